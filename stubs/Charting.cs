// Stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono does not
// implement (its Chart throws NotImplementedException) and NuGet does not serve. It is compiled in
// only where the build is not on Windows (see src/DigitalMultimeter.csproj), and holds only the
// members that Form1 calls. It draws a plain line chart: the axis titles, the X and Y ranges with
// grid lines and labels at each Interval, and the first series' points as a line.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }

    public class ChartNamedElement
    {
        internal Chart chart;

        public string Name { get; set; }

        internal void Changed()
        {
            if (chart != null)
            {
                chart.Invalidate();
            }
        }
    }

    public class ElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ElementCollection(Chart owner)
        {
            chart = owner;
        }

        public T this[string name]
        {
            get { return this.First(e => e.Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            item.chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class SeriesCollection : ElementCollection<Series>
    {
        internal SeriesCollection(Chart owner) : base(owner)
        {
        }

        public Series Add(string name)
        {
            Series series = new Series();
            series.Name = name;
            Add(series);
            return series;
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        private readonly ChartArea area;
        private string title = "";
        /// <summary>
        /// Minimum and Maximum start at 0 and 100 in this stub; in the library both start as NaN,
        /// which lets the chart fit the axis to the data.
        /// </summary>
        private double minimum = 0;
        private double maximum = 100;
        private double interval = 0;

        internal Axis(ChartArea owner)
        {
            area = owner;
        }

        public string Title { get { return title; } set { title = value; area.Changed(); } }
        public double Minimum { get { return minimum; } set { minimum = value; area.Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; area.Changed(); } }
        public double Interval { get { return interval; } set { interval = value; area.Changed(); } }
        /// <summary>
        /// Used here as the fixed font size of the labels and the title; in the library it is only
        /// the upper bound when label sizes are fitted automatically.
        /// </summary>
        public float LabelAutoFitMaxFontSize { get; set; } = 8;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid { Enabled = true, LineColor = Color.Black };
        public Grid MinorGrid { get; } = new Grid();

        // Where value v lies along a line of the given length that starts at start.
        internal float Place(float start, float length, double v)
        {
            return start + (float)((v - minimum) / (maximum - minimum) * length);
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
    }

    public class Legend : ChartNamedElement
    {
    }

    public class DataPoint
    {
        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series owner)
        {
            series = owner;
        }

        public DataPoint AddXY(double x, double y)
        {
            DataPoint point = new DataPoint(x, y);
            Add(point);
            return point;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        /// <summary>
        /// A series is blue here unless set; in the library an unset color is Color.Empty and the
        /// chart's palette chooses one.
        /// </summary>
        public Color Color { get; set; } = Color.Blue;
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ElementCollection<ChartArea>(this);
            Legends = new ElementCollection<Legend>(this);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ElementCollection<ChartArea> ChartAreas { get; }
        public ElementCollection<Legend> Legends { get; }
        public SeriesCollection Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            Axis axis_x = ChartAreas[0].AxisX;
            Axis axis_y = ChartAreas[0].AxisY;
            RectangleF plot = new RectangleF(85, 10, Width - 100, Height - 50);

            draw_axis(g, plot, axis_x, false);
            draw_axis(g, plot, axis_y, true);
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);

            // The first series, placed by X value, or by order (1, 2, ...) where every X is 0.
            if ((Series.Count == 0) || (Series[0].Points.Count < 2))
            {
                return;
            }
            bool by_order = Series[0].Points.All(p => p.XValue == 0);
            // Only the first series is drawn, always as a line of width 2. ChartType,
            // IsValueShownAsLabel, IsVisibleInLegend and the Legends collection are kept but never
            // drawn, whereas the library draws every series, their value labels and a legend.
            PointF[] line = Series[0].Points.Select((p, i) => new PointF(
                axis_x.Place(plot.X, plot.Width, by_order ? i + 1 : p.XValue),
                axis_y.Place(plot.Bottom, -plot.Height, p.YValues[0]))).ToArray();
            g.SetClip(plot);
            using (Pen pen = new Pen(Series[0].Color, 2))
            {
                g.DrawLines(pen, line);
            }
        }

        // Grid lines from Minimum to Maximum, a major line and a label at each Interval and four
        // minor lines between them, then the title, upright below the X axis and turned beside
        // the Y axis.
        private void draw_axis(Graphics g, RectangleF plot, Axis axis, bool vertical)
        {
            using (Font font = new Font(Font.FontFamily, axis.LabelAutoFitMaxFontSize))
            using (Brush label_brush = new SolidBrush(axis.LabelStyle.ForeColor))
            {
                int steps = (axis.Interval > 0) ? (int)Math.Round((axis.Maximum - axis.Minimum) / axis.Interval * 5) : -1;
                for (int k = 0; k <= steps; k++)
                {
                    double v = axis.Minimum + k * axis.Interval / 5;
                    Grid grid = (k % 5 == 0) ? axis.MajorGrid : axis.MinorGrid;
                    float at = vertical ? axis.Place(plot.Bottom, -plot.Height, v) : axis.Place(plot.X, plot.Width, v);
                    if (grid.Enabled)
                    {
                        using (Pen pen = new Pen(grid.LineColor))
                        {
                            if (vertical)
                            {
                                g.DrawLine(pen, plot.X, at, plot.Right, at);
                            }
                            else
                            {
                                g.DrawLine(pen, at, plot.Y, at, plot.Bottom);
                            }
                        }
                    }
                    if ((k % 5 == 0) && axis.LabelStyle.Enabled)
                    {
                        string label = v.ToString("0.####");
                        SizeF size = g.MeasureString(label, font);
                        if (vertical)
                        {
                            g.DrawString(label, font, label_brush, plot.X - size.Width - 2, at - size.Height / 2);
                        }
                        else
                        {
                            g.DrawString(label, font, label_brush, at - size.Width / 2, plot.Bottom + 2);
                        }
                    }
                }

                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                if (vertical)
                {
                    Drawing.Drawing2D.GraphicsState state = g.Save();
                    g.TranslateTransform(2, plot.Y + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(axis.Title, font, Brushes.Black, 0, 0, center);
                    g.Restore(state);
                }
                else
                {
                    g.DrawString(axis.Title, font, Brushes.Black, plot.X + plot.Width / 2, Height - font.Height - 2, center);
                }
            }
        }
    }
}
