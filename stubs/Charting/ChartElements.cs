// Stand-in for the .NET Framework chart of System.Windows.Forms.DataVisualization, used by the
// build off Windows because Mono's copy throws NotImplementedException when a ChartArea or Series
// is added. Only what this program's trend forms use is provided: chart areas with four axes
// (Enabled, Title), legends, and line series with X/Y points, colour and primary/secondary Y axis.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Whether an axis is drawn. Auto, the default, draws a primary axis always and a
    /// secondary one only when a series is plotted against it.</summary>
    public enum AxisEnabled
    {
        Auto,
        True,
        False,
    }

    /// <summary>Which Y axis a series is scaled to. Primary is the default.</summary>
    public enum AxisType
    {
        Primary,
        Secondary,
    }

    /// <summary>How a series is drawn; the trend forms only use lines.</summary>
    public enum SeriesChartType
    {
        Line,
    }

    /// <summary>Something the chart holds by name: a chart area, a legend or a series.</summary>
    public abstract class ChartElement
    {
        private string name = "";

        public string Name
        {
            get => name;
            set { name = value ?? ""; Changed(); }
        }

        /// <summary>The chart this element was added to, or null before that.</summary>
        internal Chart Owner { get; set; }

        /// <summary>Asks the owning chart, if any, to repaint.</summary>
        internal void Changed() => Owner?.RequestRepaint();
    }

    /// <summary>The chart's list of areas, legends or series, reachable by position or name.</summary>
    public class ChartElementCollection<T> : IEnumerable<T> where T : ChartElement
    {
        private readonly List<T> items = new List<T>();
        private readonly Chart owner;

        internal ChartElementCollection(Chart owner)
        {
            this.owner = owner;
        }

        public T this[int index] => items[index];

        public T this[string name]
        {
            get
            {
                T item = Find(name);
                if (item == null)
                {
                    throw new ArgumentException("No chart element is named '" + name + "'.", nameof(name));
                }
                return item;
            }
        }

        public void Add(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            item.Owner = owner;
            items.Add(item);
            owner.RequestRepaint();
        }

        /// <summary>The element with this name, or null.</summary>
        internal T Find(string name) => items.Find(item => item.Name == name);

        internal int ItemCount => items.Count;

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>One axis of a chart area.</summary>
    public class Axis
    {
        private readonly ChartArea area;
        private AxisEnabled enabled = AxisEnabled.Auto;
        private string title = "";

        internal Axis(ChartArea area)
        {
            this.area = area;
        }

        public AxisEnabled Enabled
        {
            get => enabled;
            set { enabled = value; area.Changed(); }
        }

        /// <summary>Text drawn beside the axis.</summary>
        public string Title
        {
            get => title;
            set { title = value ?? ""; area.Changed(); }
        }
    }

    /// <summary>A plotting rectangle with a primary and a secondary axis in each direction.</summary>
    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisX2 = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
        }

        /// <summary>The bottom axis.</summary>
        public Axis AxisX { get; }

        /// <summary>The top axis.</summary>
        public Axis AxisX2 { get; }

        /// <summary>The left axis.</summary>
        public Axis AxisY { get; }

        /// <summary>The right axis.</summary>
        public Axis AxisY2 { get; }
    }

    /// <summary>A box listing series names beside a swatch of their colour.</summary>
    public class Legend : ChartElement
    {
    }

    /// <summary>A named run of points drawn in one colour.</summary>
    public class Series : ChartElement
    {
        private string chartArea = "";
        private string legend = "";
        private SeriesChartType chartType = SeriesChartType.Line;
        private Color color = Color.Empty;
        private AxisType yAxisType = AxisType.Primary;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>Name of the chart area to draw in; empty means the first one.</summary>
        public string ChartArea
        {
            get => chartArea;
            set { chartArea = value ?? ""; Changed(); }
        }

        /// <summary>Name of the legend that lists this series; empty means the first one.</summary>
        public string Legend
        {
            get => legend;
            set { legend = value ?? ""; Changed(); }
        }

        public SeriesChartType ChartType
        {
            get => chartType;
            set { chartType = value; Changed(); }
        }

        public Color Color
        {
            get => color;
            set { color = value; Changed(); }
        }

        /// <summary>Whether the points are scaled to AxisY or to AxisY2.</summary>
        public AxisType YAxisType
        {
            get => yAxisType;
            set { yAxisType = value; Changed(); }
        }

        public DataPointCollection Points { get; }
    }

    /// <summary>The X and Y values of a series, in the order they were added.</summary>
    public class DataPointCollection
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        internal List<double> Xs { get; } = new List<double>();

        internal List<double> Ys { get; } = new List<double>();

        public int Count => Xs.Count;

        public void AddXY(double x, double y)
        {
            Xs.Add(x);
            Ys.Add(y);
            series.Changed();
        }

        public void Clear()
        {
            Xs.Clear();
            Ys.Clear();
            series.Changed();
        }
    }
}
