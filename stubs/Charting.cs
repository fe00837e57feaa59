// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws on
// ChartAreas.Add: a chart that draws its first chart area with axes, grid and titles, its series
// as lines and a legend, zooms to a mouse selection and shows point tooltips, with the members
// that Form1 calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }

    public enum ChartDashStyle
    {
        Solid,
        Dash
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = new Color[]
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet, Color.Goldenrod, Color.Teal
        };

        private readonly ToolTip toolTip = new ToolTip();

        private string toolTipText;

        private RectangleF plot;

        private double[] viewX;

        private double[] viewY;

        private Point selectionStart;

        private Point? selectionEnd;

        public Chart()
        {
            this.ChartAreas = new ChartElementCollection<ChartArea>(this);
            this.Legends = new List<Legend>();
            this.Series = new SeriesCollection(this);
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }

        public List<Legend> Legends { get; }

        public SeriesCollection Series { get; }

        public Color BorderlineColor { get; set; }

        public ChartDashStyle BorderlineDashStyle { get; set; }

        public int BorderlineWidth { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Pen border = Chart.CreatePen(this.BorderlineColor, this.BorderlineWidth, this.BorderlineDashStyle))
            {
                float half = this.BorderlineWidth / 2f;
                g.DrawRectangle(border, half, half, this.Width - 2 * half - 1, this.Height - 2 * half - 1);
            }
            if (this.ChartAreas.Count == 0)
            {
                return;
            }
            // Only the first chart area is drawn, and every series goes into it as a polyline
            // whatever its ChartType or ChartArea name says; the library draws each chart area and
            // puts each series in the area it names.
            ChartArea area = this.ChartAreas[0];
            // The legend lists every series in a fixed place at the top right, whatever Legend
            // each series names; the library builds each legend from the series assigned to it.
            float legendWidth = this.Legends.Count == 0 ? 0f : this.DrawLegend(g);
            this.viewX = this.ViewRange(area.AxisX, point => point.XValue);
            this.viewY = this.ViewRange(area.AxisY, point => point.YValues[0]);
            List<double> ticksX = Chart.Ticks(area.AxisX.Interval, this.viewX);
            List<double> ticksY = Chart.Ticks(area.AxisY.Interval, this.viewY);
            float labelWidth = ticksY.Max(tick => g.MeasureString(tick.ToString("G6"), this.Font).Width);
            float labelHeight = this.Font.GetHeight(g);
            float titleY = Chart.TitleFont(area.AxisY, this.Font).GetHeight(g);
            float titleX = Chart.TitleFont(area.AxisX, this.Font).GetHeight(g);
            this.plot = RectangleF.FromLTRB(10 + titleY + labelWidth + 6, 15, this.Width - legendWidth - 20, this.Height - 10 - titleX - labelHeight - 6);
            if (this.plot.Width <= 0 || this.plot.Height <= 0)
            {
                return;
            }
            using (Pen gridX = new Pen(area.AxisX.MajorGrid.LineColor))
            using (Pen gridY = new Pen(area.AxisY.MajorGrid.LineColor))
            using (Brush labelX = new SolidBrush(area.AxisX.LabelStyle.ForeColor))
            using (Brush labelY = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
            {
                foreach (double tick in ticksX)
                {
                    float x = this.ToPixelX(tick);
                    string text = tick.ToString("G6");
                    g.DrawLine(gridX, x, this.plot.Top, x, this.plot.Bottom);
                    g.DrawString(text, this.Font, labelX, x - g.MeasureString(text, this.Font).Width / 2, this.plot.Bottom + 4);
                }
                foreach (double tick in ticksY)
                {
                    float y = this.ToPixelY(tick);
                    string text = tick.ToString("G6");
                    g.DrawLine(gridY, this.plot.Left, y, this.plot.Right, y);
                    g.DrawString(text, this.Font, labelY, this.plot.Left - 4 - g.MeasureString(text, this.Font).Width, y - labelHeight / 2);
                }
            }
            using (Pen axisX = new Pen(area.AxisX.LineColor))
            using (Pen axisY = new Pen(area.AxisY.LineColor))
            {
                g.DrawLine(axisX, this.plot.Left, this.plot.Bottom, this.plot.Right, this.plot.Bottom);
                g.DrawLine(axisY, this.plot.Left, this.plot.Top, this.plot.Left, this.plot.Bottom);
            }
            this.DrawTitle(g, area.AxisX, this.plot.Left + this.plot.Width / 2, this.Height - 10 - titleX / 2, 0f);
            this.DrawTitle(g, area.AxisY, 10 + titleY / 2, this.plot.Top + this.plot.Height / 2, -90f);
            g.SetClip(this.plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < this.Series.Count; i++)
            {
                PointF[] points = this.Series[i].Points.Select(point => new PointF(this.ToPixelX(point.XValue), this.ToPixelY(point.YValues[0]))).ToArray();
                if (points.Length > 1)
                {
                    using (Pen pen = Chart.CreatePen(Chart.Palette[i % Chart.Palette.Length], this.Series[i].BorderWidth, this.Series[i].BorderDashStyle))
                    {
                        g.DrawLines(pen, points);
                    }
                }
            }
            if (this.selectionEnd.HasValue)
            {
                using (Brush selection = new SolidBrush(Color.FromArgb(60, Color.SteelBlue)))
                {
                    g.FillRectangle(selection, this.Selection(area));
                }
            }
        }

        /// <summary>
        /// Starts a selection on the plot with the left button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && this.plot.Contains(e.Location))
            {
                this.selectionStart = e.Location;
                this.selectionEnd = e.Location;
            }
        }

        /// <summary>
        /// Drags the selection, or shows the tooltip of the series point under the mouse with its
        /// #VALX and #VALY replaced by the point's X and Y.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.selectionEnd.HasValue)
            {
                this.selectionEnd = e.Location;
                this.Invalidate();
                return;
            }
            string text = null;
            foreach (Series series in this.Series.Where(series => !string.IsNullOrEmpty(series.ToolTip)))
            {
                foreach (DataPoint point in series.Points)
                {
                    if (this.viewX != null && Math.Abs(this.ToPixelX(point.XValue) - e.X) <= 4 && Math.Abs(this.ToPixelY(point.YValues[0]) - e.Y) <= 4)
                    {
                        // Only #VALX and #VALY are replaced here, using the default ToString; the
                        // library also replaces other keywords such as #SERIESNAME and accepts
                        // format strings such as #VALY{N2}.
                        text = series.ToolTip.Replace("#VALX", point.XValue.ToString()).Replace("#VALY", point.YValues[0].ToString());
                    }
                }
            }
            if (text != this.toolTipText)
            {
                this.ShowToolTip(text, e.Location);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ShowToolTip(null, Point.Empty);
        }

        /// <summary>
        /// Zooms each axis whose cursor allows a selection and whose scale view is zoomable to the
        /// selected range, on top of the zoom levels before it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!this.selectionEnd.HasValue)
            {
                return;
            }
            ChartArea area = this.ChartAreas[0];
            RectangleF selection = this.Selection(area);
            this.selectionEnd = null;
            if (area.CursorX.IsUserSelectionEnabled && area.AxisX.ScaleView.Zoomable && selection.Width > 2)
            {
                area.AxisX.ScaleView.Views.Add(new double[] { this.ToValueX(selection.Left), this.ToValueX(selection.Right) });
            }
            if (area.CursorY.IsUserSelectionEnabled && area.AxisY.ScaleView.Zoomable && selection.Height > 2)
            {
                area.AxisY.ScaleView.Views.Add(new double[] { this.ToValueY(selection.Bottom), this.ToValueY(selection.Top) });
            }
            this.Invalidate();
        }

        private void ShowToolTip(string text, Point location)
        {
            this.toolTipText = text;
            if (text == null)
            {
                this.toolTip.Hide(this);
            }
            else
            {
                this.toolTip.Show(text, this, location.X + 12, location.Y + 12);
            }
        }

        private static Pen CreatePen(Color color, int width, ChartDashStyle dashStyle)
        {
            Pen pen = new Pen(color, width);
            pen.DashStyle = dashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;
            return pen;
        }

        private static Font TitleFont(Axis axis, Font font)
        {
            return axis.TitleFont ?? font;
        }

        /// <summary>
        /// Grid lines and labels at every multiple of the interval in the range; an interval of 0
        /// takes a step of 1, 2 or 5 times a power of ten that gives about five to ten of them.
        /// </summary>
        private static List<double> Ticks(double interval, double[] range)
        {
            double span = range[1] - range[0];
            if (interval <= 0)
            {
                double step = Math.Pow(10, Math.Floor(Math.Log10(span / 5)));
                interval = span / step > 25 ? step * 5 : span / step > 10 ? step * 2 : step;
            }
            List<double> ticks = new List<double>();
            double first = Math.Ceiling(range[0] / interval);
            for (double k = first; k * interval <= range[1] + interval * 1e-9; k++)
            {
                ticks.Add(k * interval);
            }
            return ticks;
        }

        /// <summary>
        /// The range drawn on an axis: the last zoom level, else the axis Minimum and Maximum,
        /// each taken from the data where it is not set.
        /// </summary>
        private double[] ViewRange(Axis axis, Func<DataPoint, double> value)
        {
            if (axis.ScaleView.Views.Count > 0)
            {
                return axis.ScaleView.Views[axis.ScaleView.Views.Count - 1];
            }
            List<double> values = this.Series.SelectMany(series => series.Points).Select(value).ToList();
            // Where Minimum or Maximum is NaN, the exact extreme of the data is used; the library
            // rounds an automatic axis range outward to round values.
            double min = !double.IsNaN(axis.Minimum) ? axis.Minimum : values.Count > 0 ? values.Min() : 0;
            double max = !double.IsNaN(axis.Maximum) ? axis.Maximum : values.Count > 0 ? values.Max() : 0;
            return new double[] { min, max > min ? max : min + 1 };
        }

        private float DrawLegend(Graphics g)
        {
            float width = this.Series.Select(series => g.MeasureString(series.Name, this.Font).Width).DefaultIfEmpty(0f).Max() + 30;
            float height = this.Font.GetHeight(g) + 4;
            float left = this.Width - width - 10;
            for (int i = 0; i < this.Series.Count; i++)
            {
                float y = 15 + i * height + height / 2;
                using (Pen pen = Chart.CreatePen(Chart.Palette[i % Chart.Palette.Length], Math.Max(2, this.Series[i].BorderWidth), this.Series[i].BorderDashStyle))
                {
                    g.DrawLine(pen, left, y, left + 20, y);
                }
                g.DrawString(this.Series[i].Name, this.Font, Brushes.Black, left + 25, y - height / 2 + 2);
            }
            return width;
        }

        private void DrawTitle(Graphics g, Axis axis, float x, float y, float angle)
        {
            if (string.IsNullOrEmpty(axis.Title))
            {
                return;
            }
            Font font = Chart.TitleFont(axis, this.Font);
            SizeF size = g.MeasureString(axis.Title, font);
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            using (Brush brush = new SolidBrush(axis.TitleForeColor))
            {
                g.DrawString(axis.Title, font, brush, -size.Width / 2, -size.Height / 2);
            }
            g.Restore(state);
        }

        /// <summary>
        /// The selected rectangle, across the whole plot on an axis whose cursor does not select.
        /// </summary>
        private RectangleF Selection(ChartArea area)
        {
            Point end = this.selectionEnd.Value;
            float left = Math.Max(this.plot.Left, Math.Min(this.selectionStart.X, end.X));
            float right = Math.Min(this.plot.Right, Math.Max(this.selectionStart.X, end.X));
            float top = Math.Max(this.plot.Top, Math.Min(this.selectionStart.Y, end.Y));
            float bottom = Math.Min(this.plot.Bottom, Math.Max(this.selectionStart.Y, end.Y));
            return RectangleF.FromLTRB(
                area.CursorX.IsUserSelectionEnabled ? left : this.plot.Left,
                area.CursorY.IsUserSelectionEnabled ? top : this.plot.Top,
                area.CursorX.IsUserSelectionEnabled ? right : this.plot.Right,
                area.CursorY.IsUserSelectionEnabled ? bottom : this.plot.Bottom);
        }

        private float ToPixelX(double value)
        {
            return this.plot.Left + (float)((value - this.viewX[0]) / (this.viewX[1] - this.viewX[0]) * this.plot.Width);
        }

        private float ToPixelY(double value)
        {
            return this.plot.Bottom - (float)((value - this.viewY[0]) / (this.viewY[1] - this.viewY[0]) * this.plot.Height);
        }

        private double ToValueX(float pixel)
        {
            return this.viewX[0] + (pixel - this.plot.Left) / this.plot.Width * (this.viewX[1] - this.viewX[0]);
        }

        private double ToValueY(float pixel)
        {
            return this.viewY[0] + (this.plot.Bottom - pixel) / this.plot.Height * (this.viewY[1] - this.viewY[0]);
        }
    }

    /// <summary>
    /// A named part of a chart that redraws the chart it was added to.
    /// </summary>
    public class ChartElement
    {
        internal Chart Chart;

        public string Name { get; set; }

        internal void Invalidate()
        {
            if (this.Chart != null)
            {
                this.Chart.Invalidate();
            }
        }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            item.Invalidate();
        }
    }

    /// <summary>
    /// Series are found by index and by their current name.
    /// </summary>
    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        public Series this[string name]
        {
            get
            {
                // A missing name makes First throw InvalidOperationException here, whereas the
                // library throws ArgumentException.
                return this.First(series => series.Name == name);
            }
        }

        public Series Add(string name)
        {
            Series series = new Series();
            series.Name = name;
            // Names are not checked here, unlike the library, which throws ArgumentException when
            // a series with that name is already in the collection.
            this.Add(series);
            return series;
        }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            this.AxisX = new Axis(this);
            this.AxisY = new Axis(this);
            this.CursorX = new Cursor();
            this.CursorY = new Cursor();
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        public Cursor CursorX { get; }

        public Cursor CursorY { get; }
    }

    public class Axis
    {
        private readonly ChartArea area;

        private double interval;

        private double minimum = double.NaN;

        private double maximum = double.NaN;

        internal Axis(ChartArea area)
        {
            this.area = area;
            this.MajorGrid = new Grid();
            this.LabelStyle = new LabelStyle();
            this.ScaleView = new AxisScaleView(area);
        }

        public Color LineColor { get; set; }

        public Grid MajorGrid { get; }

        public LabelStyle LabelStyle { get; }

        public AxisScaleView ScaleView { get; }

        public string Title { get; set; }

        public Color TitleForeColor { get; set; }

        public Font TitleFont { get; set; }

        /// <summary>
        /// The spacing of grid lines and labels; 0 chooses one from the range.
        /// </summary>
        public double Interval
        {
            get
            {
                return this.interval;
            }
            set
            {
                this.interval = value;
                this.area.Invalidate();
            }
        }

        /// <summary>
        /// The lower end of the axis; NaN takes the smallest value of the data.
        /// </summary>
        public double Minimum
        {
            get
            {
                return this.minimum;
            }
            set
            {
                this.minimum = value;
                this.area.Invalidate();
            }
        }

        /// <summary>
        /// The upper end of the axis; NaN takes the largest value of the data.
        /// </summary>
        public double Maximum
        {
            get
            {
                return this.maximum;
            }
            set
            {
                this.maximum = value;
                this.area.Invalidate();
            }
        }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; }
    }

    public class AxisScaleView
    {
        private readonly ChartArea area;

        /// <summary>
        /// The zoom levels as {minimum, maximum}, the last one drawn.
        /// </summary>
        internal readonly List<double[]> Views = new List<double[]>();

        internal AxisScaleView(ChartArea area)
        {
            this.area = area;
        }

        public bool Zoomable { get; set; }

        /// <summary>
        /// Undoes the last numberOfViews zoom levels; 0 undoes them all.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            int keep = numberOfViews > 0 ? Math.Max(0, this.Views.Count - numberOfViews) : 0;
            this.Views.RemoveRange(keep, this.Views.Count - keep);
            this.area.Invalidate();
        }
    }

    public class Cursor
    {
        public bool IsUserSelectionEnabled { get; set; }

        /// <summary>
        /// AutoScroll is stored and never read, so the view never scrolls; in the library the
        /// cursor scrolls the view when a selection runs past the edge of the chart area.
        /// </summary>
        public bool AutoScroll { get; set; }
    }

    public class Legend : ChartElement
    {
    }

    public class Series : ChartElement
    {
        public Series()
        {
            this.Points = new DataPointCollection(this);
            this.BorderWidth = 1;
        }

        public string ChartArea { get; set; }

        public string Legend { get; set; }

        public SeriesChartType ChartType { get; set; }

        public DataPointCollection Points { get; }

        public int BorderWidth { get; set; }

        public ChartDashStyle BorderDashStyle { get; set; }

        public string ToolTip { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            this.XValue = xValue;
            this.YValues = new double[] { yValue };
        }

        public double XValue { get; }

        public double[] YValues { get; }
    }

    /// <summary>
    /// Adding or clearing points redraws the chart.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public void AddXY(double xValue, double yValue)
        {
            // Returns nothing here; the library's AddXY returns the index of the new point.
            this.Add(new DataPoint(xValue, yValue));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            this.series.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.series.Invalidate();
        }
    }
}
