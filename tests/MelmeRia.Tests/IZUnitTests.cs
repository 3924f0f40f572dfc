/*
 * Tests how a unit stores keys and selections. SetKey keeps only values from 0 to 100 at existing
 * indexes, and selections can be set one at a time or all at once, with nrSelection counting them.
 * NewKeys replaces the keys and clears the selections, and CopyUnit returns a unit whose keys,
 * name and density arrays are separate from the original's.
 */
using MelmeRia.Classes;
using System.Drawing;
using Xunit;

namespace MelmeRia.Tests
{
    public class IZUnitTests
    {
        [Fact]
        public void Unit_HoldsKeysSelectionsAndCopies()
        {
            // The arguments are ID, name, colour, ductor and the starting keys.
            IZUnit unit = new IZUnit(3, "Cyan", Color.Cyan, 40, new double[] { 10, 20, 30 });
            unit.SetKey(1, 55);
            unit.SetSelect(0, true);
            unit.SetSelect(2, true);
            unit.Densities = new double[] { 1.5, 2.5 };
            unit.Measurments = new double[] { 3.5 };

            Assert.Equal(3, unit.KeysCount);
            Assert.Equal(55, unit.GetKey(1));
            Assert.True(unit.GetSelect(2));
            Assert.False(unit.GetSelect(1));
            Assert.Equal(2, unit.nrSelection);
            // The flag-only SetSelect applies to all keys, and false leaves none selected.
            unit.SetSelect(false);
            Assert.Equal(0, unit.nrSelection);

            IZUnit copy = unit.CopyUnit();
            // The copy keeps the name, colour, ductor and side but has ID 0 instead of the
            // original's 3.
            Assert.Equal(new object[] { "Cyan", Color.Cyan, 40, true, 0 }, new object[] { copy.Name, copy.color, copy.Ductor, copy.Front, copy.ID });
            Assert.Equal(new double[] { 10, 55, 30 }, new[] { copy.GetKey(0), copy.GetKey(1), copy.GetKey(2) });
            Assert.Equal(new double[] { 1.5, 2.5 }, copy.Densities);
            Assert.Equal(new double[] { 3.5 }, copy.Measurments);
        }

        [Fact]
        public void SetKey_IgnoresNaNOutOfRangeValuesAndIndexes()
        {
            IZUnit unit = new IZUnit(1, "Black", Color.Black, 0, new double[] { 10, 20 });

            // NaN, -0.1 and 100.1 are dropped, as is index 2 of a two-key unit. GetKey(2) then
            // gives 0 and GetSelect(5) gives false instead of throwing.
            unit.SetKey(0, double.NaN);
            unit.SetKey(0, -0.1);
            unit.SetKey(1, 100.1);
            unit.SetKey(2, 50);
            unit.SetSelect(5, true);

            Assert.Equal(10, unit.GetKey(0));
            Assert.Equal(20, unit.GetKey(1));
            Assert.Equal(0, unit.GetKey(2));
            Assert.False(unit.GetSelect(5));
            // The bounds 0 and 100 are themselves accepted.
            unit.SetKey(0, 0);
            unit.SetKey(1, 100);
            Assert.Equal(new double[] { 0, 100 }, new[] { unit.GetKey(0), unit.GetKey(1) });
        }

        [Fact]
        public void NewKeys_ClearsTheSelections()
        {
            IZUnit unit = new IZUnit(1, "Black", Color.Black, 0, new double[] { 10, 20 });
            unit.SetSelect(true);

            unit.NewKeys(new double[] { 1, 2, 3 });

            Assert.Equal(3, unit.KeysCount);
            Assert.Equal(0, unit.nrSelection);
        }

        [Fact]
        public void CopyUnit_IsIndependentOfTheOriginal()
        {
            IZUnit unit = new IZUnit(1, "Black", Color.Black, 10, new double[] { 10, 20 });
            unit.Densities = new double[] { 1 };
            IZUnit copy = unit.CopyUnit();

            copy.SetKey(0, 99);
            copy.Name = "Changed";
            copy.Densities = new double[] { 7, 8 };
            // Writing into the array that Densities returns leaves the unit's densities at 1, so
            // the getter hands out a copy.
            double[] densities = unit.Densities;
            densities[0] = 42;

            Assert.Equal(10, unit.GetKey(0));
            Assert.Equal("Black", unit.Name);
            Assert.Equal(new double[] { 1 }, unit.Densities);
        }
    }
}
