/*
 * Builds a press job interactively: the user picks how many units and keys there are, edits each
 * unit's key values by clicking or dragging on a bar chart, and sets each unit's colour, name,
 * front or back side and ductor value. The unit list in izloop is the single model; the table of
 * painted unit tiles and the chart are views rebuilt from it. DrawUnits recreates one picture tile
 * and one name box per unit, and btnUnit_Click sets ActiveUnit and reloads the chart. Chart edits,
 * colour buttons and ductor changes all write back to the unit at ActiveUnit, and clicking the
 * form background saves the loop to newinkkeys.xml.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MelmeRia.Classes;
using System.IO;

namespace MelmeRia.Forms
{
    public partial class frmCreate : Form
    {
        #region INITIALIZE

        /// <summary>
        /// The model every handler reads and writes; units are iterated both through Units and by
        /// enumerating izloop itself.
        /// </summary>
        IZLoop izloop = new IZLoop(null);

        /// <summary>
        /// Zero-based index of the unit shown in the chart, so unit ID 3 is ActiveUnit 2.
        /// </summary>
        int ActiveUnit;
        /// <summary>
        /// Current top of the Y axis, also used as the height of every selection bar.
        /// </summary>
        int Range ;
        /// <summary>
        /// Number of leading units marked as front; it starts at 0, so all units start as back.
        /// </summary>
        int Perfector;

        public frmCreate()
        {
            InitializeComponent();

        } // -- frmCreate

        private void frmCreate_Load(object sender, EventArgs e)
        {
            // -- NUMBER OF UNITS
            cmbUnits.Items.AddRange(Enumerable.Range(1, 12).Cast<object>().ToArray());

            // -- KEYS PER UNIT
            cmbKeys.Items.AddRange(Enumerable.Range(8, 56).Cast<object>().ToArray());

            // Index 0 selects 1 unit, 8 keys and a range of 100.
            cmbUnits.SelectedIndex  = 0;
            cmbKeys.SelectedIndex = 0;
            cmbKeysRange.SelectedIndex = 0;

            // Matches the "100" that index 0 selects in cmbKeysRange.
            Range = 100;
            // Setting SelectedIndex raises no SelectionChangeCommitted, so the unit chosen above is
            // built here.
            cmbUnits_SelectionChangeCommitted(cmbUnits, EventArgs.Empty);

            // Registered in code because the wheel handler is not wired in the designer.
            this.txtDuctor.MouseWheel += new MouseEventHandler(Ductor_MouseWheel);

        } // -- frmCreate_Load

        private void frmCreate_FormClosed(object sender, FormClosedEventArgs e)
        {

        } // -- frmCreate_FormClosed

        //
        // INK UNITS
        //
        private void cmbUnits_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Both combos are drop-down lists filled with integers, so the parses get numeric
            // text.
            int unitsCount = int.Parse(cmbUnits.Text);
            int keysCount = int.Parse(cmbKeys.Text) ;
            cmbPerfector.Items.Clear ();
            // Offers 1 to unitsCount, so the front count cannot exceed the unit count.
            cmbPerfector.Items.AddRange(Enumerable.Range(1, unitsCount).Cast<object>().ToArray());
            cmbPerfector.Text  = Perfector.ToString();

            //
            // add units
            //
            if (izloop.Units.Count < unitsCount)
            {
                // New units start with all keys at 0, sized to the current key count.
                double[] keys = Enumerable.Repeat(0.0, keysCount).ToArray();
                for (int i = izloop.Units.Count; i < unitsCount; i++)
                {
                    // Units get 1-based IDs matching their position, so unit i+1 sits at Units[i].
                    izloop.Units.Add(new IZUnit(i + 1, "Dummy", Color.Gray, 0, keys));
                    if (izloop.Units.Count > 1)
                    {
                        // A new unit takes the side of the unit before it, so growing 3 back units
                        // to 5 adds two more back units.
                        izloop.Units[izloop.Units.Count - 1].Front = izloop.Units[izloop.Units.Count - 2].Front;
                    }
                }
            }

            //
            // -- remove units
            //
            if (izloop.Units.Count > unitsCount)
            {
                // Shrinking keeps the first units; going from 5 to 2 drops IDs 3 to 5 with their
                // keys and colours.
                izloop.Units.RemoveRange(unitsCount, izloop.Units.Count - unitsCount);
            }

            DrawUnits();
        } // -- cmbUnits_SelectionChangeCommitted

        private void cmbKeys_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int keysCount = int.Parse(cmbKeys.Text);
            double[] keys = Enumerable.Repeat(0.0, keysCount).ToArray();

            for (int i = 0; i < izloop.Units.Count; i++)
            {
                // Every unit's keys are reset to zeros of the new count, so earlier key values are
                // lost.
                izloop.Units[i].NewKeys(keys);
            }
            
            // Controls[0] is unit 1's tile, so this recharts the first unit and makes it active.
            if (this.tablePanelUnits.Controls.Count > 0)
                btnUnit_Click(this.tablePanelUnits.Controls[0],EventArgs.Empty);

        } // -- cmbKeys_SelectionChangeCommitted

        private void cmbKeysRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Range = int.Parse(cmbKeysRange.Text);
            // Only the axis changes here; the selection bars keep their old height until the next
            // btnUnit_Click.
            this.chartLoop.ChartAreas[0].AxisY.Maximum = Range;
        } // -- cmbKeysRange_SelectionChangeCommitted

        private void cmbPerfector_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Perfector = int.Parse(this.cmbPerfector.Text);

            for(int i = 0; i < izloop.Units.Count; i++){
                // Example: Perfector 2 with 4 units makes units 1 and 2 front and units 3 and 4
                // back.
                izloop.Units[i].Front = (i < Perfector);
            }
            
            DrawUnits();

        } // -- cmbPerfector_SelectionChangeCommitted

        //
        // DRAW
        //
        public void DrawUnits()
        {
            //
            // clear screen (disposing a control takes it out of the table)
            //
            while (tablePanelUnits.Controls.Count > 0)
                tablePanelUnits.Controls[0].Dispose();
            // Table is empty by now; a new column count follows from the unit list.
            tablePanelUnits.Controls.Clear();

            int unitsCount = int.Parse(cmbUnits.Text);
            tablePanelUnits.ColumnCount = unitsCount;

            //
            // draw units
            //
            tablePanelUnits.ColumnCount = izloop.Units.Count();

            // Draws units in list order, so tile columns match unit IDs.
            foreach (IZUnit u in izloop )
            {
                if (u.Front == true)
                {
                    DrawUnit(u.ID, u.Name, u.color, u.Front);
                }
                else
                {
                    DrawUnit(u.ID, u.Name, u.color, u.Front);
                }
            }
            
           
            // Shows the first unit's keys after every redraw, which also resets ActiveUnit to 0.
            btnUnit_Click(this.tablePanelUnits.Controls[0], EventArgs.Empty);
        } // -- DrawUnits

        /// <summary>
        /// Adds one unit as a painted tile in row 0 and a name box in row 1, both in column _id -
        /// 1.
        /// </summary>
        private void DrawUnit(int _id, string _name, Color _color, bool _front)
        {
            myPictureBox mpb = new myPictureBox();
            mpb.Name = "unit" + _id.ToString();
            mpb.Height = tablePanelUnits.Height;
            mpb.Width = 100;
            mpb.Visible = true;
            mpb.Paint += new PaintEventHandler(Unit_Paint);
            mpb.Click += new EventHandler(btnUnit_Click);
            // Encodes ID, name and colour name separated by '#', as in "3#Cyan#Cyan".
            mpb.Tag = $"{_id}#{_name}#{_color.Name}";
            mpb.Location = new Point(100 * (_id - 1) + 20, 0);
            mpb.unitName = _name;
            mpb.unitID = _id;
            mpb.unitColor = _color;
            mpb.isFront = _front;
            // Column styles are indexed by the unit's 1-based ID minus one.
            tablePanelUnits.ColumnStyles[_id - 1].SizeType = SizeType.Percent;
            tablePanelUnits.ColumnStyles[_id - 1].Width = 1 * 100;

            tablePanelUnits.Controls.Add(mpb, _id - 1, 0);

            TextBox mtxt = new TextBox();
            mtxt.Name = "txt" + _id.ToString();
            mtxt.Width = mpb.Width;
            mtxt.Visible = true;
            // Stores the 1-based ID so the name handler can find the unit.
            mtxt.Tag = _id;
            mtxt.Text = _name;
            mtxt.TextChanged += new EventHandler(txtName_TextChanged);
            mtxt.Location = new Point(0, tablePanelUnits.Height - mtxt.Height);

            tablePanelUnits.Controls.Add(mtxt, _id - 1, 1);

        } // -- DrawUnit

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            int index = (int)txt.Tag;
            // Any edit, including text set by AsignColor_Click, renames the unit in the model
            // immediately.
            izloop.Units[index - 1].Name = txt.Text;
        } // -- txtName_TextChanged

        private void Unit_Paint(object sender, PaintEventArgs e)
        {
            myPictureBox mpb = (myPictureBox)sender;

            // Marks the boundary between sides: the first back unit has index Perfector, so with
            // Perfector 3, unit 4 gets a red left edge.
            if (!mpb.isFront && mpb.unitID -1 == Perfector)
            {
                using (Pen pen = new Pen(Brushes.Red, 4))
                    e.Graphics.DrawLine(pen, 0, 0, 0, mpb.Height);
            }

            // triangle
            List<Point> points = new List<Point>();
            // Five points make a house shape with a peak at the top centre; with width 100 the
            // peak sits at (50, 20) and the right wall starts at y 50.
            points.Add(new Point(20, 20));
            points.Add(new Point(20, mpb.Height -20));
            points.Add(new Point(mpb.Width - 20, mpb.Height - 20));
            points.Add(new Point(mpb.Width - 20, 50));
            points.Add(new Point(mpb.Width/2, 20));

            using (SolidBrush brush = new SolidBrush(mpb.unitColor))
                e.Graphics.FillPolygon(brush, points.ToArray());

            // number 
            Font numberFont = new Font("Verdana", 28f, FontStyle.Bold);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(mpb.unitID.ToString(), numberFont, Brushes.White, mpb.ClientRectangle, format);

            // name
            Font nameFont = new Font("Verdana", 8f, FontStyle.Regular);
            // A name of "DummyColor" in any case is shown as "Dummy"; the second line shows F for
            // front or B for back.
            e.Graphics.DrawString($"{(mpb.unitName.ToUpper() == "DUMMYCOLOR"?"Dummy":mpb.unitName)}\n{(mpb.isFront?"F":"B")}", nameFont, Brushes.White, new PointF(22, mpb.Height *2 /3));
            numberFont.Dispose();
            format.Dispose();
            nameFont.Dispose();

        } // -- Unit_Paint

        private void btnUnit_Click(object sender, EventArgs e)
        {
            // Only a unit tile may be passed here; callers pass tiles from the table's first row.
            myPictureBox mpb = (myPictureBox)sender;
            this.ActiveUnit = mpb.unitID - 1;
            IZUnit u = izloop.Units[ActiveUnit];

            //
            // Draw Graphic
            //
            this.chartLoop.Series["keys"].Points.Clear();
            this.chartLoop.Series["selection"].Points.Clear();
            this.chartLoop.Series["keys"].Color = u.color;
            this.chartLoop.Series["keys"].ShadowColor = u.color;
            // Ductor is shown as text; it is written back only when the pointer leaves the box.
            txtDuctor.Text = u.Ductor.ToString();

            for (int i = 0; i < u.KeysCount; i++)
            {
                // Both series get one point per key in the same order, so a hit on either series
                // gives the same key index.
                chartLoop.Series["selection"].Points.AddXY((i + 1).ToString(), Range);
                chartLoop.Series["keys"].Points.AddXY((i + 1).ToString(), u.GetKey(i));
            }

        } // -- btnUnit_Click

        private void chartLoop_MouseClick(object sender, MouseEventArgs e)
        {
            var pos = this.chartLoop.HitTest(e.X, e.Y);
            
                if (pos.ChartElementType == ChartElementType.DataPoint)
                {
                    int index = pos.PointIndex;
                    // Converts the click height to an axis value, giving the new key value
                    // directly.
                    double d = chartLoop.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                chartLoop.Series["keys"].Points[index].YValues[0] = d;
                    // Chart point and model are updated together so the view and saved data stay
                    // in step.
                    izloop.Units[ActiveUnit].SetKey(index, d);
                    
                chartLoop.Invalidate();
            }
            
        } // -- chartLoop_MouseClick

        private void AsignColor_Click(object sender, EventArgs e)
        {
            // Row 0 of the active column holds the tile and row 1 its name box.
            myPictureBox mpb = (myPictureBox)tablePanelUnits.GetControlFromPosition(ActiveUnit, 0);
            mpb.unitColor = ((Button)sender).BackColor;
            mpb.Invalidate();
            TextBox mtxt = (TextBox)tablePanelUnits.GetControlFromPosition(ActiveUnit, 1);
            // Setting the text raises txtName_TextChanged, so the unit is renamed to the button's
            // tag, such as "Magenta".
            mtxt.Text = ((Button)sender).Tag.ToString();
            izloop.Units[mpb.unitID-1].color = mpb.unitColor;

            // Recharts the unit so the bars take the new colour.
            btnUnit_Click(mpb, EventArgs.Empty);

        } // -- AsignColor_Click

        private void selectColor_MouseClick(object sender, MouseEventArgs e)
        {
            // Right-click recolours the spot button; left-click reaches AsignColor_Click through
            // Click instead.
            if (e.Button == MouseButtons.Right)
            {
                if (this.colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.btnSelectColor.BackColor = colorDialog1.Color;
                }
            }
        } // -- selectColor_MouseClick

        private void chartLoop_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging with the left button held keeps setting whichever key column the pointer
            // crosses.
            if (e.Button == MouseButtons.Left)
            {
                var pos = this.chartLoop.HitTest(e.X, e.Y);
                if (pos.ChartElementType == ChartElementType.DataPoint)
                {
                    int index = pos.PointIndex;
                    double d = chartLoop.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                    chartLoop.Series["keys"].Points[index].YValues[0] = d;
                    izloop.Units[ActiveUnit].SetKey(index, d);

                    chartLoop.Invalidate();
                }
            }
        } // -- chartLoop_MouseMove

        private void frmCreate_Click(object sender, EventArgs e)
        {
            // Clicking empty form area writes the whole loop to the configured output folder.
            izloop.SaveInkkeyFile(Path.Combine(Configs.Config.OutputPath, "newinkkeys.xml"));
        }

        #endregion

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke updates the job name in the model.
            izloop.JobName = this.textBox1.Text;
        }

        private void txtDuctor_MouseHover(object sender, EventArgs e)
        {
            ((TextBox)sender).Focus();
        }

        private void txtDuctor_MouseLeave(object sender, EventArgs e)
        {
            // Text that does not parse is stored as 0.
            int ductor = 0;
            int.TryParse (this.txtDuctor.Text, out ductor);
            izloop.Units[ActiveUnit].Ductor = ductor;
            // Moves focus off the box so the wheel stops changing the value once the pointer
            // leaves.
            this.picDuctor.Focus();

        }

        private void Ductor_MouseWheel(object sender, MouseEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            int ductor = 0;
            int.TryParse(txt.Text, out ductor);

            // Only a single notch (±120) counts; other deltas leave the value unchanged.
            if (e.Delta == -120)
            {
                ductor--;
                if (ductor < 0) ductor = 0;
                // Clamped to 0 to 100; a wheel up at 100 gives 101, which becomes 100.
                if (ductor > 100) ductor = 100;
            }

            if (e.Delta == 120)
            {
                ductor++;
                if (ductor < 0) ductor = 0;
                if (ductor > 100) ductor = 100;
            }

            // Only the text changes; the unit gets the value on MouseLeave.
            txt.Text = $"{ductor}";
        }
    }
}
