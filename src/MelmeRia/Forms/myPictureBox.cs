using System.Drawing;
using System.Windows.Forms;

namespace MelmeRia.Forms
{
    /// <summary>
    /// Picture box of one unit in frmCreate, carrying the unit it shows.
    /// </summary>
    public class myPictureBox : PictureBox
    {
        public string unitName;
        public int unitID;
        public Color unitColor;
        public bool isFront;
    }
}
