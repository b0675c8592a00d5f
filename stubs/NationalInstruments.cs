// Stand-in for NationalInstruments Measurement Studio (NationalInstruments.UI and
// NationalInstruments.UI.WindowsForms), which no package registry serves. It holds only the
// members MeldaRio calls: a scatter graph control that draws each plot's points as lines
// against its axes, either in the axis' fixed range or in the points' own bounds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace NationalInstruments.UI
{
    public enum AxisMode { AutoScaleLoose, Fixed }

    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
    }

    public abstract class Axis
    {
        public AxisMode Mode { get; set; } = AxisMode.AutoScaleLoose;
        public Range Range { get; set; } = new Range(0, 10);

        /// <summary>The range to draw in: the fixed Range, or the values' bounds when autoscaling.</summary>
        internal Range Visible(IEnumerable<double> values)
        {
            if (Mode == AxisMode.Fixed || !values.Any())
            {
                return Range;
            }
            // Fits the data's exact bounds, where the library's loose autoscaling rounds out to
            // whole divisions.
            double min = values.Min(), max = values.Max();
            return min == max ? new Range(min - 1, max + 1) : new Range(min, max);
        }
    }

    public class XAxis : Axis { }

    public class YAxis : Axis { }

    public class ScatterPlot
    {
        private readonly List<PointF> points = new List<PointF>();

        public Color LineColor { get; set; }
        public int HistoryCapacity { get; set; } = 1000;
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        internal WindowsForms.ScatterGraph Graph { get; set; }

        /// <summary>Appends a point, dropping the oldest ones beyond HistoryCapacity.</summary>
        public void PlotXYAppend(double x, double y)
        {
            lock (points)
            {
                points.Add(new PointF((float)x, (float)y));
                if (points.Count > HistoryCapacity)
                {
                    points.RemoveRange(0, points.Count - HistoryCapacity);
                }
            }
            Graph?.Invalidate();
        }

        internal PointF[] Points()
        {
            lock (points)
            {
                return points.ToArray();
            }
        }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class PlotCollection
    {
        private readonly List<ScatterPlot> plots = new List<ScatterPlot>();
        private readonly ScatterGraph owner;

        internal PlotCollection(ScatterGraph owner)
        {
            this.owner = owner;
        }

        public ScatterPlot this[int index] => plots[index];

        /// <summary>Adds the plot to the graph and returns its index.</summary>
        public int Add(ScatterPlot plot)
        {
            plot.Graph = owner;
            plots.Add(plot);
            return plots.Count - 1;
        }

        internal IEnumerable<ScatterPlot> All => plots;
    }

    public class ScatterGraph : System.Windows.Forms.Control
    {
        public ScatterGraph()
        {
            Plots = new PlotCollection(this);
            DoubleBuffered = true;
            BackColor = Color.Black;
        }

        public List<XAxis> XAxes { get; } = new List<XAxis>();
        public List<YAxis> YAxes { get; } = new List<YAxis>();
        public PlotCollection Plots { get; }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(50, 5, Width - 55, Height - 25);
            if (area.Width < 2 || area.Height < 2)
            {
                return;
            }
            e.Graphics.DrawRectangle(Pens.Gray, area);
            // Every plot of this program shares the graph's one pair of axes.
            Dictionary<ScatterPlot, PointF[]> points = Plots.All.ToDictionary(p => p, p => p.Points());
            PointF[] all = points.Values.SelectMany(p => p).ToArray();
            Range x = (XAxes.FirstOrDefault() ?? new XAxis()).Visible(all.Select(p => (double)p.X));
            Range y = (YAxes.FirstOrDefault() ?? new YAxis()).Visible(all.Select(p => (double)p.Y));
            e.Graphics.DrawString(y.Maximum.ToString("G5"), Font, Brushes.White, 0, area.Top);
            e.Graphics.DrawString(y.Minimum.ToString("G5"), Font, Brushes.White, 0, area.Bottom - Font.Height);
            e.Graphics.DrawString(x.Minimum.ToString("G6"), Font, Brushes.White, area.Left, area.Bottom + 2);
            string xMax = x.Maximum.ToString("G6");
            e.Graphics.DrawString(xMax, Font, Brushes.White, area.Right - e.Graphics.MeasureString(xMax, Font).Width, area.Bottom + 2);
            e.Graphics.SetClip(area);
            foreach (KeyValuePair<ScatterPlot, PointF[]> plot in points.Where(p => p.Value.Length > 1))
            {
                PointF[] scaled = plot.Value.Select(p => new PointF(
                    area.Left + (float)((p.X - x.Minimum) / (x.Maximum - x.Minimum) * area.Width),
                    area.Bottom - (float)((p.Y - y.Minimum) / (y.Maximum - y.Minimum) * area.Height))).ToArray();
                using (Pen pen = new Pen(plot.Key.LineColor.IsEmpty ? Color.White : plot.Key.LineColor))
                {
                    e.Graphics.DrawLines(pen, scaled);
                }
            }
            e.Graphics.ResetClip();
        }
    }
}
