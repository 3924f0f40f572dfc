/*
 * Shows one table row for each unit of an IZLoop job, with a colour tile, a bar chart of the
 * unit's key values and a ductor panel. DrawUnits clears the table and calls DrawUnit for each
 * unit it keeps; DrawUnit builds the three controls, adds one row style and records them in
 * arControls; DrawUnits then places them, adding a red separator row at the Perfector. Clicking a
 * tile or ductor control stores the unit's zero-based index in the form's Tag and closes with
 * DialogResult.Yes. NewJobFile redraws from any thread and shows the OK tick for five seconds, and
 * clicking the form or the export button writes Inkkeys.xml.
 */
using MelmeRia.Classes;
using MelmeRia.Configs;
using MelmeRia.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace MelmeRia.Forms
{
    public partial class frmUnits : Form
    {
        /// <summary>
        /// Holds the three cells of one row, plus the unit's zero-based index (ID - 1), which
        /// decides where the separator goes.
        /// </summary>
        private struct stControl
        {
            public int UnitID;
            
            public Panel panelColor;
            public Chart chart;
            public Panel panelDuctor;
        }

        #region mvar
        /// <summary>
        /// Filled by DrawUnit in drawing order, which can skip units, so index i here need not be
        /// unit index i.
        /// </summary>
        List<stControl> arControls = new List<stControl>();
        #endregion mvar

        #region attributes
        public IZLoop izloop
        {
            get; set;
        }
        #endregion attributes

        #region constructors
        /// <summary>
        /// izloop must be set before DrawUnits, and DrawUnits must follow InitializeComponent
        /// because it fills the designer's controls.
        /// </summary>
        public frmUnits(IZLoop _izloop)
        {
            izloop = _izloop;
            InitializeComponent();
            DrawUnits();
            tablePanelUnits.Visible = true;
        }
        #endregion constructors

        #region methods
        private void frmUnits_Load(object sender, EventArgs e)
        {
        }
        
        private void DrawUnits()
        {
            // With no loop the table, title and controls from any earlier draw are left as they
            // were.
            if (izloop == null)
                return;
            // Rows, styles and the control list are cleared first so NewJobFile can rebuild the
            // table for a new job; the old controls are disposed, which takes them out of it.
            while (tablePanelUnits.Controls.Count > 0)
                tablePanelUnits.Controls[0].Dispose();
            tablePanelUnits.Controls.Clear();
            tablePanelUnits.RowStyles.Clear();
            tablePanelUnits.RowCount = izloop.Units.Count;//FW 1.0.1.5 dummycolors ignored
            arControls.Clear();
            lblJobName.Text = izloop.JobName;
            for (int i = 0; i < izloop.Units.Count; i++)
            {
                // A unit whose lower-cased name contains "dummycolor" or "empty" gets no row and
                // no row style.
                if (izloop.Units[i].Name.ToLower().Contains("dummycolor") || izloop.Units[i].Name.ToLower().Contains("empty"))
                {
                    continue;
                }
                DrawUnit(i);
            }

            //separation rubber / plate
            bool blankInserted = false;
            for (int i = 0; i < arControls.Count; i++)
            {
                // The separator goes before the first drawn unit whose UnitID is at least
                // Perfector, and only if Perfector is above zero. Example: Perfector 4 and unit
                // IDs 1 to 8 with none skipped gives UnitIDs 0 to 7, so the separator takes row 4
                // and unit 5 moves to row 5.
                if (!blankInserted && arControls[i].UnitID >= izloop.Perfector && izloop.Perfector>0)
                {
                    blankInserted = true;

                    Splitter p0 = new Splitter();
                    p0.BackColor = Color.Red;
                    p0.Dock = DockStyle.Top;
                    p0.Height = 5;
                    tablePanelUnits.RowCount++;
                    // The percent style DrawUnit added at this index becomes the 8-pixel separator
                    // style. The style added after it keeps one style per row. Only columns 0 and
                    // 1 get a red bar.
                    tablePanelUnits.RowStyles[i] = new RowStyle(SizeType.Absolute, 8);
                    tablePanelUnits.Controls.Add(p0, 0, i);
                    Splitter p1 = new Splitter();
                    p1.BackColor = Color.Red;
                    p1.Dock = DockStyle.Top;
                    p1.Height = 5;
                    tablePanelUnits.Controls.Add(p1, 1, i);
                    tablePanelUnits.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                    
                }
                // After the separator, every row moves down one.
                tablePanelUnits.Controls.Add(arControls[i].panelColor, 0, blankInserted?i+1:i);
                tablePanelUnits.Controls.Add(arControls[i].chart, 1, blankInserted ? i + 1 : i);
                tablePanelUnits.Controls.Add(arControls[i].panelDuctor, 2, blankInserted ? i + 1 : i);
            }
        }
        private void DrawUnit(int _id)
        {
            IZUnit unit = izloop.Units[_id];

            stControl ctrl = new stControl();
            Panel panelColor = new Panel();
            panelColor.Name = "panel";
            panelColor.BackColor = GetColor4Display(unit);
            panelColor.Dock = DockStyle.Fill;
            // The tags on these controls hold the zero-based unit index that ColorClick passes
            // back through the form's Tag.
            panelColor.Tag = unit.ID - 1;
            panelColor.Click += ColorClick;
            Label lblNumber = new Label();
            lblNumber.Name = "lblNumber";
            lblNumber.Dock = DockStyle.Top;
            // Text is white when the unit's own R+G+B is under 100, e.g. (30,30,30) gives 90. This
            // uses unit.color, not the GetColor4Display override.
            lblNumber.ForeColor = unit.color.R+unit.color.G+unit.color.B<100?Color.White:Color.Black;
            lblNumber.Font = new Font(new FontFamily("Verdana"), 14, FontStyle.Bold);
            lblNumber.TextAlign = ContentAlignment.MiddleCenter;
            lblNumber.Text = unit.ID.ToString();
            lblNumber.Tag = unit.ID - 1;
            lblNumber.Click += ColorClick;
            panelColor.Controls.Add(lblNumber);
            Label lblName = new Label();
            lblName.Name = "lblName";
            lblName.Dock = DockStyle.Bottom;
            lblName.ForeColor = unit.color.R + unit.color.G + unit.color.B < 100 ? Color.White : Color.Black;
            lblName.Font = new Font("Verdana", 9);
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Text = unit.Name;
            lblName.Click += ColorClick;
            lblName.Tag = unit.ID - 1;
            panelColor.Controls.Add(lblName);

            ctrl.panelColor = panelColor;

            Panel panelDuctor = new Panel();
            panelDuctor.Name = "panel";
            panelDuctor.Dock = DockStyle.Fill;
            panelDuctor.Tag = unit.ID - 1;
            panelDuctor.Click += ColorClick;
            Panel panelDuctorBar = new Panel();
            panelDuctorBar.Dock = DockStyle.Left;
            panelDuctorBar.Width = 40;
            // The tag is the ductor in percent of the bar, as the unit holds it; only the label
            // below is scaled by MaxRangeDuctor. PaintDuctorBar unboxes it as an int.
            panelDuctorBar.Tag = unit.Ductor;
            panelDuctorBar.Paint += PaintDuctorBar;

            panelDuctor.Controls.Add(panelDuctorBar);
            Panel panelDuctorValue = new Panel();
            panelDuctorValue.Dock = DockStyle.Right;
            panelDuctorValue.Width = 45;

            PictureBox pctDuctor = new PictureBox();
            pctDuctor.Dock = DockStyle.Top;
            pctDuctor.Width = 100;
            pctDuctor.SizeMode = PictureBoxSizeMode.CenterImage;
            pctDuctor.Image = Resources.ductor1;
            panelDuctorValue.Controls.Add(pctDuctor);

            Label lblDuctor = new Label();
            lblDuctor.Name = "lblDuctor";
            lblDuctor.Dock = DockStyle.Bottom;
            lblDuctor.Height = 40;
            lblDuctor.Font = new Font("Verdana", 11, FontStyle.Bold);
            lblDuctor.TextAlign = ContentAlignment.MiddleCenter;
            // The label scales the percent value by MaxRangeDuctor. Example: Ductor 50 with
            // MaxRangeDuctor 200 shows 100. The 100.0 forces floating-point division.
            lblDuctor.Text = (unit.Ductor * (Config.MaxRangeDuctor / 100.0)).ToString();
            lblDuctor.Tag = unit.ID - 1;
            lblDuctor.Click += ColorClick;
            panelDuctorValue.Controls.Add(lblDuctor);
            panelDuctor.Controls.Add(panelDuctorValue);

            ctrl.panelDuctor = panelDuctor;
            

            Chart chart = new Chart();
            chart.ChartAreas.Add("unit");
            chart.ChartAreas[0].AlignmentOrientation = AreaAlignmentOrientations.Vertical;
            chart.Visible = true;
            chart.Dock = DockStyle.Fill;
            chart.Series.Add("keys");
            chart.Series[0].Color = GetColor4Display(unit);
            chart.Series[0].ShadowColor = GetColor4Display(unit);
            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            // The Y axis tops out at MaxRangeKeys, the same scale the key values are converted to
            // below.
            chart.ChartAreas[0].AxisY.Maximum = (int)Config.MaxRangeKeys;
            chart.ChartAreas[0].AxisY.LabelStyle.IsEndLabelVisible = false;
            chart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Gray;
            chart.ChartAreas[0].AxisY.MajorGrid.Interval = 20;
            chart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            chart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            chart.ChartAreas[0].InnerPlotPosition.Auto = false;
            chart.ChartAreas[0].InnerPlotPosition.X = 4;
            chart.ChartAreas[0].InnerPlotPosition.Y = 0.5f;
            chart.ChartAreas[0].InnerPlotPosition.Width = 98;
            chart.ChartAreas[0].InnerPlotPosition.Height = 93;
            chart.Series[0].LabelFormat = "{0}";

            chart.Series[0].IsValueShownAsLabel = true;
            for (int k = 0; k < unit.KeysCount; k++)
            {
                // X labels are 1-based key numbers, and each key percent is scaled to
                // MaxRangeKeys. Example: key 40 with MaxRangeKeys 80 plots 32.
                chart.Series[0].Points.AddXY((k+1).ToString(), unit.GetKey(k) * (Config.MaxRangeKeys / 100.0));
            }
            
            // DrawUnits relies on one style per drawn unit when it replaces RowStyles[i] for the
            // separator.
            tablePanelUnits.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            ctrl.chart = chart;
            ctrl.UnitID = unit.ID - 1;
            arControls.Add(ctrl);
        }

        

        private void PaintDuctorBar(object sender, PaintEventArgs e)
        {
            Panel pnl = (Panel)sender;
            int value = (int)pnl.Tag;
            int h = pnl.Height - 10;
            // Integer math, with h = Height - 10. Example: Height 110 and value 30 give h 100, so
            // the bar runs from y 70 with height 30 and leaves 10 pixels free at the bottom.
            // Values outside 0 to 100 draw past the bar.
            e.Graphics.FillRectangle(Brushes.Green, 10, (100-value)*h/100, 20, value *h/100);
            e.Graphics.DrawRectangle(Pens.Gray, pnl.ClientRectangle);
        }
        /// <summary>
        /// Only the exact lower-cased names black, cyan, magenta and yellow get fixed display
        /// colours. Any other name, such as "Black 2", keeps the unit's colour.
        /// </summary>
        private Color GetColor4Display(IZUnit _unit)
        {
            Color result = _unit.color;
            switch (_unit.Name.ToLower())
            {
                case "black":
                    result = Color.FromArgb(40, 40, 40);
                    break;
                case "cyan":
                    result = Color.FromArgb(0, 152, 219);
                    break;
                case "magenta":
                    result = Color.FromArgb(213, 20, 121);
                    break;
                case "yellow":
                    result = Color.FromArgb(253, 216, 00);
                    break;
            }
            return result;
        }

        /// <summary>
        /// sender is dynamic so any control's Tag can be read without a cast. The caller reads this
        /// form's Tag once the result is Yes.
        /// </summary>
        private void ColorClick(dynamic sender, EventArgs e)
        {
            Tag = sender.Tag;
            DialogResult = DialogResult.Yes;
            Close();
        }
        public void NewJobFile()
        {
            // The tick runs on its own thread, so its five seconds pass no matter how long the
            // redraw takes.
            Thread t = new Thread(showTickOK);
            t.Start();

            if(tablePanelUnits.InvokeRequired)
            {
                // BeginInvoke queues the redraw on the UI thread and returns at once, so the table
                // may not be rebuilt yet when NewJobFile returns.
                tablePanelUnits.BeginInvoke((MethodInvoker)delegate () 
                {
                    DrawUnits();
                    tablePanelUnits.Visible = true; 
                });
                return;
            }
            DrawUnits();
            tablePanelUnits.Visible = true;
        }

        /// <summary>
        /// Runs off the UI thread, so the Sleep doesn't freeze the form. Overlapping calls each
        /// hide the tick five seconds after they started.
        /// </summary>
        private void showTickOK()
        {
            VisibleTickOK(true);
            Thread.Sleep(5000);
            VisibleTickOK(false);
        }
        private void VisibleTickOK(bool visible)
        {
            if(pctOK.InvokeRequired)
            {
                pctOK.BeginInvoke((MethodInvoker)delegate () 
                {
                    pctOK.Visible = visible;
                });
                return;
            }
            pctOK.Visible = visible;
        }

        #endregion methods
        #region events
        #endregion events

        /// <summary>
        /// Clicking the form's background writes the same file as the export button.
        /// </summary>
        private void frmUnits_Click(object sender, EventArgs e)
        {
            if (izloop != null)
                izloop.SaveInkkeyFile(Path.Combine(Config.OutputPath, "Inkkeys.xml"));
        }

        private void pctClose_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            Application.Exit();

        }
        private void button1_Click(object sender, EventArgs e)
        {
            if(izloop != null)
                izloop.SaveInkkeyFile(Path.Combine(Config.OutputPath, "Inkkeys.xml"));
        }
    }
}
