/*
 * Checks the units overview form built from a loop that a fake CouchDB fills. The form shows one
 * row per unit with a name panel, key chart and ductor control, puts a red splitter before the
 * back side, and shows no rows for dummy or empty units. The tests also cover the dialog result of
 * clicking a unit and the Inkkeys.xml written by export or by a background click. The last test
 * refreshes the form from another thread and checks that a tick shows for about five seconds.
 */
using MelmeRia.Classes;
using MelmeRia.Configs;
using MelmeRia.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace MelmeRia.Tests
{
    public class FrmUnitsTests
    {
        /// <summary>
        /// The units screen as the start makes it: the loop filled from CouchDB, then the form.
        /// </summary>
        private static frmUnits Open(out IZLoop izloop, double keysRange = 100, double ductorRange = 100)
        {
            // The fake server is alive only while fillCouch2Struct runs, and the form is then
            // built from the loop alone. The two ranges go into the scale_range answer and so
            // scale the chart axis and the ductor values.
            using (CouchDBTests.Couch(keysRange, ductorRange))
            {
                izloop = new IZLoop(null);
                izloop.fillCouch2Struct();
            }
            return new frmUnits(izloop);
        }

        [Fact]
        public void UnitsScreen_ShowsARowPerUnit_ScaledByTheRanges_WithARedRowBeforeTheBackSide()
        {
            frmUnits form = Open(out IZLoop izloop, 250, 50);
            TableLayoutPanel table = Ui.Field<TableLayoutPanel>(form, "tablePanelUnits");

            Assert.Equal("Brochure", Ui.Field<Label>(form, "lblJobName").Text);
            // A row's Tag is the unit's index in Units. Row 2 is the splitter because Cyan and
            // Black are on the front and Yellow is on the back.
            Assert.Equal(0, table.GetControlFromPosition(0, 0).Tag);
            Assert.Equal(1, table.GetControlFromPosition(0, 1).Tag);
            Splitter separator = Assert.IsType<Splitter>(table.GetControlFromPosition(0, 2));
            Assert.Equal(Color.Red, separator.BackColor);
            Assert.Equal(2, table.GetControlFromPosition(0, 3).Tag);
            Assert.Equal("Yellow", table.GetControlFromPosition(0, 3).Controls["lblName"].Text);

            Chart chart = (Chart)table.GetControlFromPosition(1, 0);
            Assert.Equal(250, chart.ChartAreas[0].AxisY.Maximum);
            // Cyan's zone settings 0.1 and 0.5 become keys 10 and 50. Scaled by 250/100, they are
            // drawn as 25 and 125 on an axis reaching 250.
            Assert.Equal(new double[] { 25, 125 }, chart.Series[0].Points.Select(p => System.Math.Round(p.YValues[0], 6)));

            Control ductor = table.GetControlFromPosition(2, 0);
            // ductor_press 0.45 is kept as 45, and the label shows it scaled by 50/100, giving
            // 22.5 for a ductor range of 50.
            Assert.Equal(45, ductor.Controls[0].Tag);
            Assert.Equal("22.5", ductor.Controls[1].Controls["lblDuctor"].Text);
        }

        [Fact]
        public void UnitsScreen_SkipsDummyAndEmptyUnits_AndHasNoRedRowWithoutABackSide()
        {
            IZLoop izloop = new IZLoop(null);
            izloop.Units.Add(new IZUnit(1, "DummyColor", Color.Gray, 0, new double[] { 0 }));
            izloop.Units.Add(new IZUnit(2, "Cyan", Color.Cyan, 10, new double[] { 10 }));
            izloop.Units.Add(new IZUnit(3, "Empty2", Color.Gray, 0, new double[] { 0 }));

            frmUnits form = new frmUnits(izloop);
            TableLayoutPanel table = Ui.Field<TableLayoutPanel>(form, "tablePanelUnits");

            // Only Cyan gets a row, and its Tag is 1, its place in Units, not its row number.
            Assert.Equal(1, table.GetControlFromPosition(0, 0).Tag);
            Assert.Null(table.GetControlFromPosition(0, 1));
            Assert.Empty(table.Controls.OfType<Splitter>());
        }

        [Fact]
        public void ClickOnAUnit_ClosesWithYesAndTheUnitIndex()
        {
            frmUnits form = Open(out IZLoop izloop);
            Control yellow = Ui.Field<TableLayoutPanel>(form, "tablePanelUnits").GetControlFromPosition(0, 3);

            Ui.Click(yellow.Controls["lblName"]);

            Assert.Equal(DialogResult.Yes, form.DialogResult);
            // Tag 2 is Yellow's index in Units.
            Assert.Equal(2, form.Tag);
        }

        [Fact]
        public void ExportButtonAndBackgroundClick_WriteInkkeysIntoTheOutputFolder()
        {
            frmUnits form = Open(out IZLoop izloop);
            Config.OutputPath = Ui.TempFolder();
            string file = Path.Combine(Config.OutputPath, "Inkkeys.xml");

            Ui.Click(Ui.Field<Button>(form, "btnExport"));
            Assert.Contains("DescriptiveName=\"Brochure\"", File.ReadAllText(file));
            File.Delete(file);

            // The file was deleted first, so this second Inkkeys.xml can only come from the
            // background click.
            Ui.Click(form);
            Assert.Contains("Separation=\"Yellow\" ZoneSettingsX=\"0.700 0.800\"", File.ReadAllText(file));
        }

        [Fact]
        public void NewJobFile_RedrawsFromAnotherThreadAndShowsTheTickForFiveSeconds()
        {
            frmUnits form = Open(out IZLoop izloop);
            form.Show();
            PictureBox tick = Ui.Field<PictureBox>(form, "pctOK");
            Assert.False(tick.Visible);
            Control oldChart = Ui.Field<TableLayoutPanel>(form, "tablePanelUnits").GetControlFromPosition(1, 0);

            izloop.JobName = "Next job";
            izloop.Units.RemoveAt(2);
            // NewJobFile runs on a worker thread, so the form must pass its redraw to the UI
            // thread that owns its controls.
            new Thread(form.NewJobFile).Start();

            Assert.True(Ui.PumpUntil(() => Ui.Field<Label>(form, "lblJobName").Text == "Next job" && tick.Visible));
            Assert.Empty(Ui.Field<TableLayoutPanel>(form, "tablePanelUnits").Controls.OfType<Splitter>());
            // The rows are rebuilt and the old chart disposed. With Yellow removed there is no
            // back unit, so no splitter remains.
            Assert.True(oldChart.IsDisposed);
            // After four seconds of sleep, the tick should hide within about one more second,
            // which the pumping assert waits for.
            Thread.Sleep(4000);
            Assert.True(Ui.PumpUntil(() => !tick.Visible));
            form.Close();
        }
    }
}
