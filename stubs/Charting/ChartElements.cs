// Plain stand-in for the chart control's data and settings classes, written from this
// program's calls only. Mono's System.Windows.Forms.DataVisualization assembly is hollow
// (its members throw NotImplementedException), so the program's charts use these instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Line is the first member, so a new Series draws as a line here; in the library a series
    /// defaults to Column, and the numeric values differ.
    /// </summary>
    public enum SeriesChartType
    {
        Line,
        Point,
        Column
    }

    public enum MarkerStyle
    {
        None,
        Circle,
        Triangle
    }

    public enum ChartImageFormat
    {
        Png
    }

    public enum AxisEnabled
    {
        Auto,
        True,
        False
    }

    public enum ChartDashStyle
    {
        Solid,
        Dot
    }

    public enum LabelAutoFitStyles
    {
        None,
        DecreaseFont
    }

    public class ViewEventArgs : EventArgs
    {
    }

    // A list of chart elements that can also be looked up by name.
    public class ChartNamedElementCollection<T> : IEnumerable<T> where T : class
    {
        private readonly List<T> items = new List<T>();
        private readonly Func<T, string> nameOf;

        internal ChartNamedElementCollection(Func<T, string> nameOf)
        {
            this.nameOf = nameOf;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            get { return items[index]; }
        }

        public T this[string name]
        {
            get
            {
                int index = IndexOf(name);
                if (index < 0)
                {
                    throw new ArgumentException("No chart element named '" + name + "'.", "name");
                }
                return items[index];
            }
        }

        /// <summary>
        /// Accepts a name already in the collection, whereas the library throws ArgumentException
        /// for a duplicate name.
        /// </summary>
        public void Add(T item)
        {
            items.Add(item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal int IndexOf(string name)
        {
            if (name != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (nameOf(items[i]) == name)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection()
            : base(s => s.Name)
        {
        }

        public Series Add(string name)
        {
            if (IndexOf(name) >= 0)
            {
                throw new ArgumentException("A series named '" + name + "' already exists.", "name");
            }
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class Series
    {
        public Series()
        {
            Name = "";
            Points = new DataPointCollection();
            ChartArea = "";
            Enabled = true;
            ToolTip = "";
            BorderWidth = 1;
        }

        public Series(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Stored but never shown here; the library shows it as a tooltip over the series' points.
        /// </summary>
        public string ToolTip { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int BorderWidth { get; set; }
    }

    public class DataPoint
    {
        public DataPoint()
        {
            YValues = new double[1];
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : IEnumerable<DataPoint>
    {
        private readonly List<DataPoint> points = new List<DataPoint>();

        internal DataPointCollection()
        {
        }

        public int Count
        {
            get { return points.Count; }
        }

        public DataPoint this[int index]
        {
            get { return points[index]; }
        }

        public void AddXY(double x, double y)
        {
            DataPoint point = new DataPoint();
            point.XValue = x;
            point.YValues[0] = y;
            points.Add(point);
        }

        public void AddY(double y)
        {
            // Stores one more than the current count as the X value, so the first point gets X =
            // 1; the library leaves XValue at 0 for such points.
            AddXY(points.Count + 1, y);
        }

        public void Clear()
        {
            points.Clear();
        }

        public IEnumerator<DataPoint> GetEnumerator()
        {
            return points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            Name = "";
            AxisX = new Axis();
            AxisX2 = new Axis();
            AxisY = new Axis();
            CursorX = new AxisCursor();
            Position = new ElementPosition();
        }

        public ChartArea(string name)
            : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public AxisCursor CursorX { get; private set; }
        public ElementPosition Position { get; private set; }

        // Scales are worked out each time the chart is drawn, so there is nothing to do here.
        public void RecalculateAxesScale()
        {
        }
    }

    public class Axis
    {
        public Axis()
        {
            Minimum = double.NaN;
            Maximum = double.NaN;
            Title = "";
            MajorGrid = new AxisGrid();
        }

        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public string Title { get; set; }
        public AxisEnabled Enabled { get; set; }
        public AxisGrid MajorGrid { get; private set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
    }

    public class AxisGrid
    {
        public AxisGrid()
        {
            LineColor = Color.Gray;
        }

        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public double Interval { get; set; }
    }

    public class AxisCursor
    {
        public AxisCursor()
        {
            Position = double.NaN;
        }

        public double Position { get; set; }
    }

    public class ElementPosition
    {
        // Percent of the chart's width; 0 means automatic.
        public float Width { get; set; }
    }

    public class Title
    {
        public Title()
        {
            Name = "";
            Text = "";
            Visible = true;
        }

        public Title(string text)
            : this()
        {
            Text = text;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class Legend
    {
        public Legend()
        {
            Name = "";
            Enabled = true;
        }

        public string Name { get; set; }
        public bool Enabled { get; set; }
    }
}
