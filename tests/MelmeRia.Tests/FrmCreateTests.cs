/*
 * Drives the job-creation form and the image combo box through their controls and events, then
 * checks the loop behind the form and the file it saves. The first test builds four units of
 * twelve keys with a back side, makes the third unit Cyan, drags a value over key columns, wheels
 * the ductor and saves to newinkkeys.xml. The others cover the starting unit, the 0 to 100 ductor
 * bounds, cutting units and rescaling the chart, and how the image box scales and paints its
 * items.
 */
using MelmeRia.Classes;
using MelmeRia.Configs;
using MelmeRia.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace MelmeRia.Tests
{
    public class FrmCreateTests
    {
        /// <summary>
        /// The index is set before the commit event is raised so that the handler sees the new
        /// selection. WinForms raises SelectionChangeCommitted only for user choices, so setting
        /// SelectedIndex alone would change nothing on the form.
        /// </summary>
        private static void Choose(ComboBox box, int index)
        {
            box.SelectedIndex = index;
            Ui.Raise(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>
        /// The x of the chart where the hit test finds the column of the key.
        /// </summary>
        private static int ColumnX(Chart chart, int key, int y)
        {
            // Scans x from 0 up to the chart width along row y and returns the first pixel that
            // hits the data point for the key. First throws if no pixel on that row does.
            return Enumerable.Range(0, chart.Width).First(x => chart.HitTest(x, y).ChartElementType == ChartElementType.DataPoint && chart.HitTest(x, y).PointIndex == key);
        }

        [Fact]
        public void CreateScreen_BuildsTheUnitsAndKeysChosen_AndWritesNewInkkeys()
        {
            frmCreate form = new frmCreate();
            // Shown so the chart has its real size, which ColumnX and PixelPositionToValue rely
            // on.
            form.Show();
            IZLoop izloop = Ui.Field<IZLoop>(form, "izloop");
            TableLayoutPanel units = Ui.Field<TableLayoutPanel>(form, "tablePanelUnits");
            Chart chart = Ui.Field<Chart>(form, "chartLoop");

            // Units index 3 gives four units with IDs 1 to 4, and keys index 4 gives twelve keys
            // each. Perfector index 1 puts the last two units on the back.
            Choose(Ui.Field<ComboBox>(form, "cmbUnits"), 3);
            Choose(Ui.Field<ComboBox>(form, "cmbKeys"), 4);
            Choose(Ui.Field<ComboBox>(form, "cmbPerfector"), 1);

            Assert.Equal(new[] { 1, 2, 3, 4 }, izloop.Units.Select(u => u.ID));
            Assert.All(izloop.Units, u => Assert.Equal(12, u.KeysCount));
            Assert.Equal(new[] { true, true, false, false }, izloop.Units.Select(u => u.Front));

            // The cell in column 2 picks the third unit, so the colour button renames and
            // recolours Units[2].
            Ui.Click(units.GetControlFromPosition(2, 0));
            Ui.Click(Ui.Field<Button>(form, "btnCyan"));
            Assert.Equal("Cyan", izloop.Units[2].Name);
            Assert.Equal(Color.Cyan, izloop.Units[2].color);
            Assert.Equal(12, chart.Series["keys"].Points.Count);

            int y = chart.Height / 2;
            double value = chart.ChartAreas[0].AxisY.PixelPositionToValue(y);
            // The mouse is pressed on column 4, dragged with the left button to 5, then moved to 6
            // with no button held. Keys 4 and 5 take the value and key 6 stays 0.
            Ui.Raise(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, ColumnX(chart, 4, y), y, 0));
            Ui.Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, ColumnX(chart, 5, y), y, 0));
            Ui.Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, ColumnX(chart, 6, y), y, 0));
            Assert.Equal(value, izloop.Units[2].GetKey(4), 6);
            Assert.Equal(value, izloop.Units[2].GetKey(5), 6);
            Assert.Equal(0, izloop.Units[2].GetKey(6));
            Assert.Equal(value, chart.Series["keys"].Points[4].YValues[0], 6);

            TextBox ductor = Ui.Field<TextBox>(form, "txtDuctor");
            ductor.Text = "42";
            // One notch, delta 120, steps 42 to 43. The leave event is raised so that the text
            // reaches the selected unit's Ductor.
            Ui.Raise(ductor, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Ui.Raise(ductor, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(43, izloop.Units[2].Ductor);

            Ui.Field<TextBox>(form, "textBox1").Text = "Hand made";
            Config.OutputPath = Ui.TempFolder();
            Ui.Click(form);

            string written = File.ReadAllText(Path.Combine(Config.OutputPath, "newinkkeys.xml"));
            Assert.Contains("DescriptiveName=\"Hand made\"", written);
            // Units[2] is the first back unit, so its Cyan row opens the Back side. Keys 0 to 3
            // print as 0.000, and key 4 prints as the value divided by 100 with three decimals, so
            // 37.5 gives 0.375.
            Assert.Contains("<InkZoneProfile Side=\"Back\"><InkZoneProfile Separation=\"Cyan\" ZoneSettingsX=\"0.000 0.000 0.000 0.000 " + (value / 100).ToString("F3"), written);
            Assert.Contains("mr:InkSweep=\"43\"", written);
            form.Close();
        }

        [Fact]
        public void CreateScreen_OpensWithTheUnitAndKeysShown_AndTheDuctorWheelStaysWithin0And100()
        {
            frmCreate form = new frmCreate();
            form.Show();
            IZLoop izloop = Ui.Field<IZLoop>(form, "izloop");
            TextBox ductor = Ui.Field<TextBox>(form, "txtDuctor");

            Assert.Single(izloop.Units);
            Assert.Equal(8, izloop.Units[0].KeysCount);
            ductor.Text = "7";
            Ui.Raise(ductor, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(7, izloop.Units[0].Ductor);

            ductor.Text = "100";
            // At 100 an upward notch keeps the text at 100, and at 0 a downward notch, delta -120,
            // keeps it at 0.
            Ui.Raise(ductor, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal("100", ductor.Text);
            ductor.Text = "0";
            Ui.Raise(ductor, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal("0", ductor.Text);
            form.Close();
        }

        [Fact]
        public void FewerUnitsAndKeysRange_CutTheUnitsAndScaleTheChart()
        {
            frmCreate form = new frmCreate();
            form.Show();
            IZLoop izloop = Ui.Field<IZLoop>(form, "izloop");
            Chart chart = Ui.Field<Chart>(form, "chartLoop");

            // A larger unit count is chosen first, then index 1 cuts the loop to two units. Keys
            // range index 1 sets the axis maximum to 250 while the selection columns stay at 100.
            Choose(Ui.Field<ComboBox>(form, "cmbUnits"), 5);
            Choose(Ui.Field<ComboBox>(form, "cmbUnits"), 1);
            Choose(Ui.Field<ComboBox>(form, "cmbKeysRange"), 1);

            Assert.Equal(2, izloop.Units.Count);
            Assert.Equal(250, chart.ChartAreas[0].AxisY.Maximum);
            Assert.All(chart.Series["selection"].Points, p => Assert.Equal(100, p.YValues[0]));
            form.Close();
        }
    }

    public class ComboBoxImageTests
    {
        [Fact]
        public void Items_ShowTheirTextOverA100By75CopyOfTheirImage()
        {
            // Read back from a PNG, as images come from files and resources (with a resolution).
            Bitmap drawn = new Bitmap(200, 150);
            using (Graphics g = Graphics.FromImage(drawn))
                g.Clear(Color.Blue);
            MemoryStream png = new MemoryStream();
            drawn.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            // The stream is left open because an image read with Image.FromStream needs its stream
            // for as long as the image is used. The 200 by 150 source ends up as a 100 by 75 Img.
            DropDownItem item = new DropDownItem("cyan", Image.FromStream(png));
            ComboBoxImage box = new ComboBoxImage();
            box.Items.Add(item);

            Assert.Equal(new Size(100, 75), item.Img.Size);
            Assert.Equal(ComboBoxStyle.DropDownList, box.DropDownStyle);
            Assert.Equal(DrawMode.OwnerDrawFixed, box.DrawMode);

            // Shown with its list open, the box paints its items itself.
            int itemsDrawn = 0;
            box.DrawItem += (sender, e) => itemsDrawn++;
            Form form = new Form();
            form.Controls.Add(box);
            form.Show();
            box.DroppedDown = true;
            Assert.True(Ui.PumpUntil(() => itemsDrawn > 0));

            Bitmap canvas = new Bitmap(120, 100);
            using (Graphics g = Graphics.FromImage(canvas))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(Color.White);
                Ui.Raise(box, "OnDrawItem", new DrawItemEventArgs(g, font, new Rectangle(0, 0, 120, 100), 0, DrawItemState.None, Color.Black, Color.White));
                // The text fills a top line one font height tall, and the 100-pixel-wide image
                // lies below it. Forty pixels under the text, x 50 is blue, while x 110 lies past
                // the image and stays white.
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(50, font.Height + 40).ToArgb());
                Assert.Equal(Color.White.ToArgb(), canvas.GetPixel(110, font.Height + 40).ToArgb());
                Assert.Contains(Enumerable.Range(0, font.Height).SelectMany(py => Enumerable.Range(0, 60).Select(px => canvas.GetPixel(px, py).ToArgb())), argb => argb == Color.Black.ToArgb());
            }
            Assert.Equal(100, box.ItemHeight);
            form.Close();
        }
    }
}
