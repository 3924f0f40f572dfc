using System;
using System.Drawing;
using System.ComponentModel;

namespace MelmeRia.Classes
{
    /// <summary>
    /// Color zones
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class IZUnit
    {
        public int ID;
        //Zone name
        public string Name;
        //Front or back side
        public bool Front;
        //Ductor
        public int Ductor;
        //Data of zones
        public double[] Densities;
        //Data of measured zones
        public double[] Measurments;
        //Data setup zones
        public double[] Keys;
        //Color zone
        public Color color;

        public IZUnit CopyUnit()
        {
            IZUnit tmp = new IZUnit();
            tmp.Name = this.Name;
            tmp.Front = this.Front;
            tmp.Ductor = this.Ductor;

            if (this.Densities != null)
            {
                tmp.Densities = new double[this.Densities.Length];
                Array.Copy(this.Densities, tmp.Densities, this.Densities.Length);
            }
            if (this.Measurments != null)
            {
                tmp.Measurments = new double[this.Measurments.Length];
                Array.Copy(this.Measurments, tmp.Measurments, this.Measurments.Length);
            }
            if (this.Keys != null)
            {
                tmp.Keys = new double[this.Keys.Length];
                Array.Copy(this.Keys, tmp.Keys, this.Keys.Length);
            }
            tmp.color = this.color;
            return tmp;
        }
        public int KeysCount
        {
            get { return (this.Keys != null ? this.Keys.Length : 0); }
        }

        public double GetKey(int _index)
        {
            return (_index >= 0 && _index < KeysCount ? this.Keys[_index] : 0);
        }

        public bool SetKey(int _index, double _value)
        {
            if (_index >= 0 && _index < KeysCount)
            {
                this.Keys[_index] = _value;
                return (true);
            }
            return (false);
        }

        public void NewKeys(double[] _keyarr)
        {
            this.Keys = _keyarr;
        }
    }
}
