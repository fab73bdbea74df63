// Stand-in for the framework's Chart control (System.Windows.Forms.DataVisualization). Mono does not
// implement that control (Chart.BeginInit throws NotImplementedException) and no NuGet package serves it,
// so this small chart, written from what Form1 uses, keeps what it is given and draws it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        internal struct StackedPoint
        {
            public Series Series;
            public DataPoint Point;
            public double Bottom;
            public double Top;
        }

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Title> Titles { get; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
            Invalidate();
        }

        /// <summary>領域の各点の下端と上端: 積み上げ系列は同じXの前の積み上げ系列の上に積む</summary>
        internal List<StackedPoint> Stacked(ChartArea area)
        {
            var stack = new Dictionary<double, double>();
            var list = new List<StackedPoint>();
            foreach (Series s in Series.Where(s => s.ChartArea == area.Name))
            {
                foreach (DataPoint p in s.Points)
                {
                    double bottom = 0;
                    if (s.IsStacked)
                    {
                        stack.TryGetValue(p.XValue, out bottom);
                        stack[p.XValue] = bottom + p.YValues[0];
                    }
                    list.Add(new StackedPoint { Series = s, Point = p, Bottom = bottom, Top = bottom + p.YValues[0] });
                }
            }
            return list;
        }

        /// <summary>
        /// Only titles and chart areas are painted here; Legends are kept but never drawn, whereas
        /// the library's Chart draws each enabled legend.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            RectangleF client = ClientRectangle;
            using (var titleFont = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold))
            {
                float y = 2;
                foreach (Title title in Titles)
                {
                    SizeF size = g.MeasureString(title.Text, titleFont);
                    g.DrawString(title.Text, titleFont, Brushes.Black, (client.Width - size.Width) / 2, y);
                    y += size.Height;
                }
            }
            foreach (ChartArea area in ChartAreas)
                PaintArea(g, area, area.InnerPlotPosition.Within(area.Position.Within(client)));
        }

        /// <summary>
        /// LabelAutoFitStyle and LabelAutoFitMinFontSize are stored but ignored in this stub, while
        /// the library's Chart uses them to fit axis labels.
        /// </summary>
        private void PaintArea(Graphics g, ChartArea area, RectangleF plot)
        {
            double xMin = area.AxisX.Minimum, xMax = area.AxisX.Maximum;
            double yMin = area.AxisY.Minimum, yMax = area.AxisY.Maximum;
            Func<double, float> px = x => plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => plot.Bottom - (float)((y - yMin) / (yMax - yMin) * plot.Height);

            g.FillRectangle(Brushes.White, plot);

            // 目盛り線と目盛りラベル
            var center = new StringFormat { Alignment = StringAlignment.Center };
            var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            float labelHeight = Font.GetHeight(g);
            Func<Axis, Pen> gridPen = a => new Pen(Color.Gray) { DashStyle = a.MajorGrid.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid };
            using (Pen xGrid = gridPen(area.AxisX), yGrid = gridPen(area.AxisY))
            {
                // The X axis gets grid lines but no number labels here, only its CustomLabels; the
                // library's Chart labels an axis automatically when it has no custom labels.
                double xStep = area.AxisX.Step(xMax - xMin);
                for (double x = xMin; x <= xMax + xStep / 1000; x += xStep)
                    g.DrawLine(xGrid, px(x), plot.Top, px(x), plot.Bottom);
                double yStep = area.AxisY.Step(yMax - yMin);
                for (double y = yMin; y <= yMax + yStep / 1000; y += yStep)
                {
                    g.DrawLine(yGrid, plot.Left, py(y), plot.Right, py(y));
                    g.DrawString(y.ToString(), Font, Brushes.Black, new RectangleF(0, py(y) - labelHeight, plot.Left - 2, labelHeight * 2), right);
                }
            }
            foreach (CustomLabel label in area.AxisX.CustomLabels)
            {
                float x = px((label.FromPosition + label.ToPosition) / 2);
                if (x >= plot.Left - 1 && x <= plot.Right + 1)
                    g.DrawString(label.Text, Font, Brushes.Black, x, plot.Bottom + 2, center);
            }
            g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + labelHeight + 4, center);
            GraphicsState state = g.Save();
            g.TranslateTransform(0, plot.Top + plot.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 0, 0, center);
            g.Restore(state);

            // 系列
            state = g.Save();
            g.SetClip(plot);
            List<StackedPoint> points = Stacked(area);
            var columns = Series.Where(s => s.ChartArea == area.Name && s.ChartType == SeriesChartType.Column && s.Points.Count > 0).ToList();
            foreach (var group in points.GroupBy(p => p.Series))
            {
                Series s = group.Key;
                var list = group.ToList();
                using (var brush = new SolidBrush(s.Color))
                using (var pen = new Pen(s.Color, s.BorderWidth))
                {
                    switch (s.ChartType)
                    {
                        case SeriesChartType.StackedArea:
                            if (list.Count > 1)
                            {
                                var outline = list.Select(p => new PointF(px(p.Point.XValue), py(p.Top)))
                                    .Concat(list.AsEnumerable().Reverse().Select(p => new PointF(px(p.Point.XValue), py(p.Bottom))));
                                g.FillPolygon(brush, outline.ToArray());
                            }
                            break;
                        case SeriesChartType.Line:
                            if (list.Count > 1)
                                g.DrawLines(pen, list.Select(p => new PointF(px(p.Point.XValue), py(p.Top))).ToArray());
                            break;
                        case SeriesChartType.Column:
                        case SeriesChartType.StackedColumn:
                            // 棒の幅は点の最小間隔の8割
                            var xs = list.Select(p => p.Point.XValue).Distinct().OrderBy(x => x).ToList();
                            double width = (xs.Count < 2 ? 1 : xs.Zip(xs.Skip(1), (a, b) => b - a).Min()) * 0.8;
                            double offset = -width / 2;
                            if (s.ChartType == SeriesChartType.Column)
                            {
                                width /= columns.Count;
                                offset += width * columns.IndexOf(s);
                            }
                            foreach (StackedPoint p in list)
                            {
                                float left = px(p.Point.XValue + offset), top = py(Math.Max(p.Top, p.Bottom));
                                g.FillRectangle(brush, left, top, px(p.Point.XValue + offset + width) - left, py(Math.Min(p.Top, p.Bottom)) - top);
                            }
                            break;
                        case SeriesChartType.Point:
                            using (var marker = new SolidBrush(s.MarkerColor))
                            {
                                foreach (StackedPoint p in list)
                                {
                                    float x = px(p.Point.XValue), y = py(p.Top);
                                    if (s.MarkerStyle == MarkerStyle.Circle)
                                        g.FillEllipse(marker, x - s.MarkerSize / 2f, y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                                    if (!string.IsNullOrEmpty(p.Point.Label))
                                        g.DrawString(p.Point.Label, s.Font, brush, x, y - s.MarkerSize - s.Font.GetHeight(g), center);
                                }
                            }
                            break;
                    }
                }
            }
            g.Restore(state);
            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
        }
    }
}
