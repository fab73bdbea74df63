// Stand-in for the framework's Chart control (System.Windows.Forms.DataVisualization), which Mono
// does not implement and no NuGet package serves. Written from what Form1 uses: the elements of a chart.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Column, StackedColumn, StackedArea }

    public enum MarkerStyle { None, Circle }

    public enum ChartDashStyle { Solid, Dash }

    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, LabelsAngleStep30 = 4, WordWrap = 8 }

    public abstract class ChartNamedElement
    {
        internal Chart Chart;

        public string Name { get; set; }

        internal void Invalidate()
        {
            Chart?.Invalidate();
        }
    }

    /// <summary>
    /// Names are not checked on insert, so a duplicate name is accepted, and the string indexer
    /// throws InvalidOperationException from First when no name matches; the library's collection
    /// throws ArgumentException in both cases.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name] => this.First(e => e.Name == name);

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>位置と大きさ (親要素に対する%)</summary>
    public class ElementPosition
    {
        /// <summary>
        /// Setting X, Y, Width or Height leaves Auto true in this stub, so Within keeps returning
        /// the whole parent rectangle until Auto is set to false; in the library, setting any of
        /// them turns Auto off.
        /// </summary>
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;

        internal RectangleF Within(RectangleF r)
        {
            if (Auto)
                return r;
            return new RectangleF(r.X + r.Width * X / 100, r.Y + r.Height * Y / 100, r.Width * Width / 100, r.Height * Height / 100);
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            var label = new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text };
            Add(label);
            return label;
        }
    }

    public class Axis
    {
        private readonly ChartArea area;
        private readonly bool isX;
        private double minimum = double.NaN;
        private double maximum = double.NaN;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
        }

        public string Title { get; set; }
        public double Interval { get; set; } = double.NaN;
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
        public Grid MajorGrid { get; } = new Grid();
        public float LabelAutoFitMinFontSize { get; set; } = 6;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }

        /// <summary>NaN で自動 (描くデータの下端、0 を含む)</summary>
        public double Minimum
        {
            get
            {
                if (!double.IsNaN(minimum))
                    return minimum;
                var values = DataValues();
                return values.Length == 0 ? 0 : Math.Min(0, values.Min());
            }
            set { minimum = value; area.Invalidate(); }
        }

        /// <summary>NaN で自動 (描くデータの上端を目盛り間隔に切り上げた値)</summary>
        public double Maximum
        {
            get
            {
                if (!double.IsNaN(maximum))
                    return maximum;
                var values = DataValues();
                if (values.Length == 0)
                    return Minimum + 1;
                double top = values.Max();
                if (isX)
                    return top;
                double step = Step(top - Minimum);
                return Math.Max(Minimum + step, Math.Ceiling(top / step) * step);
            }
            set { maximum = value; area.Invalidate(); }
        }

        /// <summary>目盛り間隔: Interval か、範囲を5つほどに分ける 1, 2, 5 x 10^n</summary>
        internal double Step(double range)
        {
            if (!double.IsNaN(Interval))
                return Interval;
            if (range <= 0)
                return 1;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
            double n = range / 5 / magnitude;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * magnitude;
        }

        private double[] DataValues()
        {
            if (area.Chart == null)
                return new double[0];
            var points = area.Chart.Stacked(area);
            return isX ? points.Select(p => p.Point.XValue).ToArray() : points.Select(p => p.Top).ToArray();
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string Label { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>点を加え、その番号を返す</summary>
        public int AddXY(double xValue, double yValue)
        {
            var values = new double[Math.Max(1, series.YValuesPerPoint)];
            values[0] = yValue;
            Add(new DataPoint { XValue = xValue, YValues = values });
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Invalidate();
        }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>
        /// Series start SteelBlue in this stub, while the library's Series starts with an empty
        /// Color and takes one from the chart palette when drawn.
        /// </summary>
        public Color Color { get; set; } = Color.SteelBlue;
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; } = Control.DefaultFont;
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public int YValuesPerPoint { get; set; } = 1;

        internal bool IsStacked => ChartType == SeriesChartType.StackedArea || ChartType == SeriesChartType.StackedColumn;
    }
}
