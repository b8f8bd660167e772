// Stand-in for System.Windows.Forms.DataVisualization, which Mono does not implement (Chart.BeginInit
// throws). A plain chart with only the members Form1 and its designer use: it paints each series as
// a line in its points' colours under its title, and HitTest finds the point under the mouse.
// Compiled in only where the build is not on Windows.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartElementType { Nothing, DataPoint }

    public enum MarkerStyle { None, Circle }

    public enum SeriesChartType { Line }

    public class Chart : Control, ISupportInitialize
    {
        // Pixels between the chart's edge and its plotting area, and the reach of HitTest.
        private const int PlotMargin = 30;
        private const int HitRadius = 6;

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public TitleCollection Titles { get; }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// The data point under (x, y), or a result of type Nothing with PointIndex -1.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            HitTestResult result = new HitTestResult();
            if (ChartAreas.Count == 0)
                return result;
            ChartArea area = ChartAreas[0];
            area.RecalculateAxesScale();
            foreach (Series series in Series)
            {
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    double px = area.AxisX.ValueToPixelPosition(point.XValue);
                    double py = area.AxisY.ValueToPixelPosition(point.YValues[0]);
                    if (Math.Abs(px - x) <= HitRadius && Math.Abs(py - y) <= HitRadius)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.PointIndex = i;
                        result.Object = point;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This stub ignores ignoreTransparent and requestedElement and always returns the single
        /// result of the two-argument HitTest, whereas the library limits the test to the requested
        /// element types.
        /// </summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            return new HitTestResult[] { HitTest(x, y) };
        }

        internal Rectangle PlotArea
        {
            get { return new Rectangle(PlotMargin, PlotMargin, Math.Max(1, Width - 2 * PlotMargin), Math.Max(1, Height - 2 * PlotMargin)); }
        }

        /// <summary>
        /// This stub raises GetToolTipText on every mouse move, over a data point or not, and never
        /// shows a tooltip itself, whereas the library asks for tooltip text when the mouse rests
        /// on a chart element and then displays it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (GetToolTipText != null)
                GetToolTipText(this, new ToolTipEventArgs(e.X, e.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Titles.Count > 0)
                e.Graphics.DrawString(Titles[0].Text, Font, Brushes.Black, PlotMargin, 5);
            if (ChartAreas.Count == 0)
                return;
            ChartArea area = ChartAreas[0];
            area.RecalculateAxesScale();
            e.Graphics.DrawRectangle(Pens.Gray, PlotArea);
            foreach (Series series in Series)
            {
                PointF previous = PointF.Empty;
                for (int i = 0; i < series.Points.Count; i++)
                {
                    DataPoint point = series.Points[i];
                    PointF here = new PointF((float)area.AxisX.ValueToPixelPosition(point.XValue),
                                             (float)area.AxisY.ValueToPixelPosition(point.YValues[0]));
                    Color color = point.Color.IsEmpty ? series.Color : point.Color;
                    using (Pen pen = new Pen(color, 2))
                    {
                        if (i > 0)
                            e.Graphics.DrawLine(pen, previous, here);
                        if (series.MarkerStyle == MarkerStyle.Circle)
                            e.Graphics.DrawEllipse(pen, here.X - 3, here.Y - 3, 6, 6);
                    }
                    previous = here;
                }
            }
        }
    }

    public class ChartArea
    {
        internal Chart Chart;

        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();

        /// <summary>
        /// Fits both axes to the points of every series and to the chart's plotting area.
        /// </summary>
        public void RecalculateAxesScale()
        {
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (Series series in Chart.Series)
            {
                foreach (DataPoint point in series.Points)
                {
                    minX = Math.Min(minX, point.XValue);
                    maxX = Math.Max(maxX, point.XValue);
                    minY = Math.Min(minY, point.YValues[0]);
                    maxY = Math.Max(maxY, point.YValues[0]);
                }
            }
            Rectangle plot = Chart.PlotArea;
            AxisX.Scale(minX, maxX, plot.Left, plot.Right);
            // The Y axis grows upwards, so its pixels run from the bottom to the top.
            AxisY.Scale(minY, maxY, plot.Bottom, plot.Top);
        }
    }

    public class Axis
    {
        private double minimum, maximum;
        private double pixelStart, pixelEnd;

        internal void Scale(double minimum, double maximum, double pixelStart, double pixelEnd)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.pixelStart = pixelStart;
            this.pixelEnd = pixelEnd;
        }

        public double ValueToPixelPosition(double axisValue)
        {
            if (maximum <= minimum)
                return (pixelStart + pixelEnd) / 2;
            return pixelStart + (axisValue - minimum) * (pixelEnd - pixelStart) / (maximum - minimum);
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public bool IsXValueIndexed { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; }

        public Series()
        {
            Points = new DataPointCollection(this);
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; }
        public Color Color { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point from the text Form1 reads from the workbook. An X that is not a number, such
        /// as a time, becomes the point's label; it and an indexed series place the point by its
        /// position, from 1. Y is parsed as a number.
        /// </summary>
        public DataPoint AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint { YValues = new double[] { Convert.ToDouble(yValue[0]) } };
            double x;
            if (series.IsXValueIndexed || !double.TryParse(Convert.ToString(xValue), out x))
                x = Count + 1;
            point.XValue = x;
            point.AxisLabel = Convert.ToString(xValue);
            Add(point);
            return point;
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class Title
    {
        public string Text { get; set; }
    }

    public class TitleCollection : Collection<Title>
    {
        private readonly Chart chart;

        internal TitleCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            Add(title);
            chart.Invalidate();
            return title;
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; } = ChartElementType.Nothing;
        public int PointIndex { get; set; } = -1;
        public object Object { get; set; }
    }

    /// <summary>
    /// This stub carries only the mouse position, while the library's ToolTipEventArgs also has a
    /// HitTestResult and a settable Text that the handler fills in to supply the tooltip.
    /// </summary>
    public class ToolTipEventArgs : EventArgs
    {
        public int X { get; }
        public int Y { get; }

        public ToolTipEventArgs(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
