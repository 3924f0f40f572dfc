/*
 * Holds one data series: key values with a matching selection flag for each key, density and
 * measured arrays, a name, a colour and an integer Ductor. NewKeys replaces the keys and resets
 * every flag to false, so both lists stay the same length. The key and selection accessors lock a
 * shared object, and for indexes past the end they return defaults or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace MelmeRia.Classes
{
	/// <summary>
	/// Klasa opisuje pojedynczy zestaw danych do reprezentowania na wykresie
	/// </summary>
	public partial class IZUnit
	{
		public int ID;
		/// <summary>
		/// Keys and Select are index-aligned, and Select[i] marks whether Keys[i] is selected.
		/// </summary>
		List<double> Keys = new List<double>();
		List<bool> Select = new List<bool>();
		List<double> Density = new List<double>();
		List<double> Measured = new List<double>();
		int cDuctor = 0;

		object oLock = new object();
		string cName = string.Empty;
		double _target;
		bool bFront = true;
		System.Drawing.Color cColor = Color.Orange;

		public IZUnit()
		{
			cName = string.Empty;
			cColor = System.Drawing.Color.Orange;
			cDuctor = 0;
			bFront = true;
			Keys.Clear();
			Density.Clear();
			Measured.Clear();
			Select.Clear();
		}
		/// <summary>
		/// Keys and flags come from NewKeys, while densities and measurements start empty.
		/// </summary>
		public IZUnit(int _id, string _name, System.Drawing.Color _color, int _ductor, double[] _values)
		{
			
			ID = _id;
			cName = _name;
			cColor = _color;
			cDuctor = _ductor;
			bFront = true;
			Keys.Clear();
			Density.Clear();
			Measured.Clear();
			Select.Clear();
			NewKeys(_values);
		}

		public int KeysCount { get => Keys.Count(); }

		public void NewKeys(double[] _values)
		{
			lock (oLock)
			{
				Keys.Clear();
				Keys.AddRange(_values);
				Select.Clear();
				// Adds one false flag per key, so no selection carries over from the previous key
				// set.
				Select.AddRange(Enumerable.Repeat(false, _values.Length));
			}
		}
		/// <summary>
		/// An index past the end yields 0, so a missing key can't be told apart from a stored 0.
		/// </summary>
		public double GetKey(int _index)
		{
			double _result = 0;
			lock (oLock)
			{
				if (_index < Keys.Count)
					_result = Keys[_index];
			}
			return _result;
		}
		public void SetKey(int _index, double _value)
		{
			// The negated comparisons reject NaN too. Values outside 0..100 are ignored, so
			// SetKey(0, 150) leaves the key as it was.
			if (!(_value >= 0)) return;
			if (!(_value <= 100)) return;
			lock (oLock)
				if (_index < Keys.Count)
					Keys[_index] = _value;
		}
		/// <summary>
		/// Setters copy the given array into the list. Getters return a fresh array on each call,
		/// so changing that array doesn't change the unit.
		/// </summary>
		public double[] Densities { get => Density.ToArray(); set { Density.Clear(); Density.AddRange(value);} }
		public double[] Measurments { get => Measured.ToArray(); set { Measured.Clear(); Measured.AddRange(value); } }
		public bool Front { get => bFront; set => bFront = value; }
		public bool GetSelect(int _index)
		{
			bool _result = false;
			lock (oLock)
			{
				if (_index < Select.Count)
					_result = Select[_index];
			}
			return _result;
		}
		public void SetSelect(int _index, bool _value)
		{
			lock (oLock)
			{
				if (_index < Select.Count)
					Select[_index] = _value;
			}
		}
		/// <summary>
		/// Sets every flag, so SetSelect(false) clears the whole selection.
		/// </summary>
		public void SetSelect(bool _value)
		{
			lock (oLock)
			{
				for (int i = 0; i < Select.Count; i++)
					Select[i] = _value;
			}
		}
		public int nrSelection { get => Select.Count(x => x); }
		public string Name { get => cName; set => cName = value; }
		public System.Drawing.Color color { get => cColor; set => cColor = value; }
		public int Ductor { get => cDuctor; set => cDuctor = value; }
	}
}
