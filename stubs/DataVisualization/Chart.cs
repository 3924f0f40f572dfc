// Stand-in for the chart control of System.Windows.Forms.DataVisualization. That library is not
// served by any package registry here, and Mono's build of it (Debian's
// libmono-system-windows-forms-datavisualization4.0a-cil) throws NotImplementedException as soon
// as a chart area or a series is added. This is not that library: it holds only the members that
// MelmeRia calls and draws a plain column chart (one column a point; the series of the chart drawn
// over each other in the first chart area), with the hit test and the pixel-to-value conversion
// that frmCreate uses to set keys by clicking and dragging. Settings it does not draw are kept.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AreaAlignmentOrientations { None, Vertical, Horizontal, All }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum DateTimeIntervalType { Auto, Number }
    public enum ChartImageAlignmentStyle { TopLeft, Top }
    public enum ChartValueType { Auto, Double, Int32 }
    public enum ChartElementType { Nothing, PlottingArea, DataPoint }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        /// <summary>
        /// Legends are kept here but never drawn, whereas the library draws each legend in the
        /// collection.
        /// </summary>
        public LegendCollection Legends { get; } = new LegendCollection();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The column under (x, y); of columns over each other, the last series drawn (the top one)
        /// wins. A point in the plot but on no column is the plotting area.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Off the plot this gives Nothing, whereas the library reports the axis, label, title
            // or legend found under the point.
            HitTestResult result = new HitTestResult();
            if (ChartAreas.Count == 0 || !ChartAreas[0].PlotRectangle.Contains(x, y))
                return result;
            result.ChartElementType = ChartElementType.PlottingArea;
            for (int s = Series.Count - 1; s >= 0; s--)
            {
                for (int i = 0; i < Series[s].Points.Count; i++)
                {
                    if (ChartAreas[0].ColumnRectangle(i, Series[s].Points[i].YValues[0]).Contains(x, y))
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = Series[s];
                        result.PointIndex = i;
                        return result;
                    }
                }
            }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count > 0)
                ChartAreas[0].Paint(e.Graphics);
        }
    }

    public class ChartArea
    {
        internal Chart chart;

        public ChartArea()
        {
            // Only AxisY is read for scaling and drawing, so settings made on AxisX change nothing
            // here, while the library applies them to the category axis.
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

        /// <summary>
        /// The plot in pixels: InnerPlotPosition in percent of the chart, or, while it is Auto, the
        /// chart less room for the labels.
        /// </summary>
        internal RectangleF PlotRectangle
        {
            get
            {
                Rectangle c = chart.ClientRectangle;
                if (!InnerPlotPosition.Auto)
                    return new RectangleF(c.Width * InnerPlotPosition.X / 100, c.Height * InnerPlotPosition.Y / 100, c.Width * InnerPlotPosition.Width / 100, c.Height * InnerPlotPosition.Height / 100);
                return RectangleF.FromLTRB(40, 10, Math.Max(41, c.Width - 10), Math.Max(11, c.Height - 25));
            }
        }

        private int Columns
        {
            get { return chart.Series.Select(s => s.Points.Count).DefaultIfEmpty(0).Max(); }
        }

        /// <summary>
        /// Column of point index with the value, from the axis minimum up; values past the axis
        /// are cut at its ends.
        /// </summary>
        internal RectangleF ColumnRectangle(int index, double value)
        {
            RectangleF plot = PlotRectangle;
            float width = plot.Width / Math.Max(1, Columns);
            value = Math.Min(Math.Max(value, AxisY.ViewMinimum), AxisY.ViewMaximum);
            return RectangleF.FromLTRB(plot.X + width * (index + 0.1f), AxisY.ValueToPixelPosition(value), plot.X + width * (index + 0.9f), plot.Bottom);
        }

        internal void Paint(Graphics g)
        {
            RectangleF plot = PlotRectangle;
            if (plot.Width <= 0 || plot.Height <= 0)
                return;

            double min = AxisY.ViewMinimum;
            double max = AxisY.ViewMaximum;
            double step = AxisY.MajorGrid.Interval > 0 ? AxisY.MajorGrid.Interval : (max - min) / 5;
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            using (Pen gridPen = new Pen(AxisY.MajorGrid.LineColor) { DashStyle = DashStyleOf(AxisY.MajorGrid.LineDashStyle) })
            using (Brush labelBrush = new SolidBrush(AxisY.LabelStyle.ForeColor))
            {
                for (double v = min; v <= max + step / 1000; v += step)
                {
                    float y = AxisY.ValueToPixelPosition(v);
                    if (AxisY.MajorGrid.Enabled)
                        g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    bool endLabel = v <= min || v + step > max + step / 1000;
                    if (AxisY.LabelStyle.IsEndLabelVisible || !endLabel)
                        g.DrawString(v.ToString("0.##"), font, labelBrush, plot.Left - 2, y, right);
                }

                foreach (Series series in chart.Series)
                {
                    using (Brush fill = new SolidBrush(series.Color.IsEmpty ? Color.SteelBlue : series.Color))
                    {
                        for (int i = 0; i < series.Points.Count; i++)
                        {
                            RectangleF column = ColumnRectangle(i, series.Points[i].YValues[0]);
                            g.FillRectangle(fill, column);
                            if (series.IsValueShownAsLabel)
                                g.DrawString(series.FormatValue(series.Points[i].YValues[0]), font, Brushes.Black, column.X + column.Width / 2, Math.Max(column.Top, plot.Top + font.Height), centre);
                        }
                    }
                }

                Series labelled = chart.Series.OrderByDescending(s => s.Points.Count).FirstOrDefault();
                float width = plot.Width / Math.Max(1, Columns);
                for (int i = 0; labelled != null && i < labelled.Points.Count; i++)
                    g.DrawString(labelled.Points[i].AxisLabel, font, Brushes.Black, plot.X + width * (i + 0.5f), plot.Bottom + font.Height + 2, centre);
            }
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
        }

        private static DashStyle DashStyleOf(ChartDashStyle _style)
        {
            switch (_style)
            {
                case ChartDashStyle.Dash: return DashStyle.Dash;
                case ChartDashStyle.DashDot: return DashStyle.DashDot;
                case ChartDashStyle.DashDotDot: return DashStyle.DashDotDot;
                case ChartDashStyle.Dot: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }
    }

    /// <summary>
    /// A value axis: its scale runs from Minimum to Maximum, or from 0 to the largest value of the
    /// chart where they are not set.
    /// </summary>
    public class Axis
    {
        private readonly ChartArea area;

        internal Axis(ChartArea _area)
        {
            area = _area;
        }

        private double maximum = double.NaN;

        /// <summary>
        /// A new maximum redraws the chart.
        /// </summary>
        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; area.chart?.Invalidate(); }
        }
        public double Minimum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();

        internal double ViewMinimum
        {
            get { return double.IsNaN(Minimum) ? 0 : Minimum; }
        }

        internal double ViewMaximum
        {
            get
            {
                // With Maximum unset, the top of the scale is the largest Y value itself, and at
                // least ViewMinimum + 1, whereas the library rounds its automatic maximum up to a
                // whole interval.
                if (!double.IsNaN(Maximum))
                    return Maximum;
                double largest = area.chart.Series.SelectMany(s => s.Points).Select(p => p.YValues[0]).DefaultIfEmpty(0).Max();
                return Math.Max(ViewMinimum + 1, largest);
            }
        }

        /// <summary>
        /// The value at a vertical pixel position of the chart; past the plot it lies past the
        /// axis ends.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            RectangleF plot = area.PlotRectangle;
            return ViewMaximum - (position - plot.Top) / plot.Height * (ViewMaximum - ViewMinimum);
        }

        internal float ValueToPixelPosition(double value)
        {
            RectangleF plot = area.PlotRectangle;
            return (float)(plot.Bottom - (value - ViewMinimum) / (ViewMaximum - ViewMinimum) * plot.Height);
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; } = double.NaN;
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public double Interval { get; set; }
        public bool IsEndLabelVisible { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class AxisScaleBreakStyle
    {
        public double Spacing { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        internal Chart chart;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public Color Color { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public string CustomProperties { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        /// <summary>
        /// A number format in braces, such as "{0.00}".
        /// </summary>
        public string LabelFormat { get; set; } = string.Empty;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; }

        internal string FormatValue(double value)
        {
            string format = LabelFormat.Trim('{', '}');
            return format == string.Empty ? value.ToString() : value.ToString(format);
        }
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>
    /// Points added, replaced or removed redraw the chart of their series.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series _series)
        {
            series = _series;
        }

        /// <summary>
        /// Adds a column labelled with xValue; returns its index.
        /// </summary>
        public int AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValues = new double[] { yValue } });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.chart?.Invalidate();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            series.chart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.chart?.Invalidate();
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart _chart)
        {
            chart = _chart;
        }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea(name);
            Add(area);
            return area;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart _chart)
        {
            chart = _chart;
        }

        public Series this[string name]
        {
            get { return this.First(s => s.Name == name); }
        }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class LegendCollection : Collection<Legend>
    {
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }
}
