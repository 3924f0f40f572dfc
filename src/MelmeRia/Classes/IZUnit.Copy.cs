using System;
using System.Drawing;
using System.ComponentModel;

namespace MelmeRia.Classes
{
    /// <summary>
    /// Color zones
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class IZUnit
    {
        public IZUnit CopyUnit()
        {
            IZUnit tmp = new IZUnit();
            tmp.Name = this.Name;
            tmp.Front = this.Front;
            tmp.Ductor = this.Ductor;
            // The Densities and Measurments getters return copies, so tmp shares no array with
            // this unit.
            tmp.Densities = this.Densities;
            tmp.Measurments = this.Measurments;
            tmp.NewKeys(this.Keys.ToArray());
            tmp.color = this.color;
            return tmp;
        }
    }
}
