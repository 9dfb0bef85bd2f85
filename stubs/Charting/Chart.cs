// Plain stand-in for the chart control, written from this program's calls only.
// Mono's System.Windows.Forms.DataVisualization assembly is hollow (ChartAreas.Add,
// Series.Add, SaveImage... throw NotImplementedException), so this simple control
// draws the titles, areas, series and legend itself.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        /// <summary>
        /// Series take their colours from this fixed list in series order, repeating after eight;
        /// the library's default palette uses other colours.
        /// </summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(31, 90, 200),
            Color.FromArgb(220, 50, 40),
            Color.FromArgb(30, 150, 60),
            Color.FromArgb(240, 140, 0),
            Color.FromArgb(140, 60, 170),
            Color.FromArgb(0, 150, 160),
            Color.FromArgb(120, 90, 50),
            Color.FromArgb(110, 110, 110)
        };

        public Chart()
        {
            Series = new SeriesCollection();
            ChartAreas = new ChartNamedElementCollection<ChartArea>(a => a.Name);
            Titles = new ChartNamedElementCollection<Title>(t => t.Name);
            Legends = new ChartNamedElementCollection<Legend>(l => l.Name);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
            // The program changes points, titles and series without telling the control, so it
            // looks for changes now and then and redraws when it finds one.
            changeTimer.Tick += (s, e) =>
            {
                if (State() != paintedState)
                {
                    Invalidate();
                }
            };
            changeTimer.Start();
        }

        private readonly Timer changeTimer = new Timer { Interval = 300 };
        private int paintedState;

#pragma warning disable 0067
        /// <summary>
        /// Never raised here: this stub has no axis zooming or scrolling, while the library raises
        /// it when the user changes an axis view.
        /// </summary>
        public event EventHandler<ViewEventArgs> AxisViewChanged;
#pragma warning restore 0067

        public SeriesCollection Series { get; private set; }
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartNamedElementCollection<Title> Titles { get; private set; }
        public ChartNamedElementCollection<Legend> Legends { get; private set; }

        /// <summary>
        /// The format argument is ignored and a PNG is always written, at the control's current
        /// size and at least 1 by 1 pixel.
        /// </summary>
        public void SaveImage(string fileName, ChartImageFormat format)
        {
            int width = Math.Max(1, Width);
            int height = Math.Max(1, Height);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, new Rectangle(0, 0, width, height));
                }
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            paintedState = State();
            Draw(e.Graphics, ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                changeTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        // A hash of everything that is drawn.
        private int State()
        {
            int h = 17;
            Action<object> add = o => h = unchecked(h * 31 + (o == null ? 0 : o.GetHashCode()));
            foreach (Series s in Series)
            {
                add(s.Name); add(s.Enabled); add(s.ChartType); add(s.ChartArea); add(s.MarkerStyle); add(s.BorderWidth); add(s.Points.Count);
                foreach (DataPoint p in s.Points)
                {
                    add(p.XValue); add(YOf(p));
                }
            }
            foreach (Title t in Titles)
            {
                add(t.Text); add(t.Visible);
            }
            foreach (Legend l in Legends)
            {
                add(l.Enabled);
            }
            foreach (ChartArea a in ChartAreas)
            {
                add(a.Position.Width);
                foreach (Axis axis in new[] { a.AxisX, a.AxisX2, a.AxisY })
                {
                    add(axis.Minimum); add(axis.Maximum); add(axis.Title); add(axis.Enabled);
                }
            }
            return h;
        }

        /// <summary>
        /// Draws no grid lines, ticks or interval labels, unlike the library: each axis is labelled
        /// only at its minimum and maximum, so Interval, MajorGrid and LabelAutoFitStyle have no
        /// effect here.
        /// </summary>
        private void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, bounds);
            Font font = Font;
            float top = bounds.Top + 4;

            using (Font bigFont = new Font(font.FontFamily, font.Size * 1.5f, FontStyle.Bold))
            using (StringFormat centred = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                bool first = true;
                foreach (Title title in Titles)
                {
                    if (!title.Visible || string.IsNullOrEmpty(title.Text))
                    {
                        continue;
                    }
                    Font f = first ? bigFont : font;
                    SizeF size = g.MeasureString(title.Text, f, bounds.Width, centred);
                    g.DrawString(title.Text, f, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, size.Height), centred);
                    top += size.Height + 2;
                    first = false;
                }
            }

            bool legendOn = false;
            foreach (Legend legend in Legends)
            {
                legendOn |= legend.Enabled;
            }
            float legendWidth = 0;
            if (legendOn)
            {
                foreach (Series s in Series)
                {
                    if (s.Enabled)
                    {
                        legendWidth = Math.Max(legendWidth, g.MeasureString(s.Name ?? "", font).Width + 30);
                    }
                }
                legendWidth = Math.Min(legendWidth, bounds.Width / 3f);
                DrawLegend(g, new RectangleF(bounds.Right - legendWidth, top, legendWidth, bounds.Bottom - top), font);
            }

            if (ChartAreas.Count == 0)
            {
                return;
            }
            float areaHeight = (bounds.Bottom - top) / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                float width = area.Position.Width > 0
                    ? bounds.Width * Math.Min(area.Position.Width, 100f) / 100f
                    : bounds.Width - legendWidth;
                DrawArea(g, area, i == 0, new RectangleF(bounds.Left, top + i * areaHeight, width, areaHeight), font);
            }
        }

        private void DrawLegend(Graphics g, RectangleF box, Font font)
        {
            float y = box.Top + 8;
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                for (int i = 0; i < Series.Count; i++)
                {
                    Series s = Series[i];
                    if (!s.Enabled)
                    {
                        continue;
                    }
                    Color color = ColorOf(i);
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, box.Left + 4, y + font.Height / 2f - 4, 16, 8);
                        g.DrawString(s.Name, font, brush, new RectangleF(box.Left + 24, y, box.Width - 26, font.Height + 2), format);
                    }
                    y += font.Height + 4;
                }
            }
        }

        private void DrawArea(Graphics g, ChartArea area, bool firstArea, RectangleF box, Font font)
        {
            List<int> shown = new List<int>();
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                bool inArea = string.IsNullOrEmpty(s.ChartArea) ? firstArea : s.ChartArea == area.Name;
                if (s.Enabled && inArea)
                {
                    shown.Add(i);
                }
            }

            // Data ranges of the enabled series of this area.
            double xMin = double.PositiveInfinity, xMax = double.NegativeInfinity;
            double yMin = double.PositiveInfinity, yMax = double.NegativeInfinity;
            double columnStep = double.PositiveInfinity;
            bool columns = false;
            foreach (int i in shown)
            {
                List<double> xs = new List<double>();
                foreach (DataPoint p in Series[i].Points)
                {
                    double x = p.XValue, y = YOf(p);
                    if (Finite(x) && Finite(y))
                    {
                        xMin = Math.Min(xMin, x);
                        xMax = Math.Max(xMax, x);
                        yMin = Math.Min(yMin, y);
                        yMax = Math.Max(yMax, y);
                        xs.Add(x);
                    }
                }
                if (Series[i].ChartType == SeriesChartType.Column)
                {
                    columns = true;
                    xs.Sort();
                    for (int k = 1; k < xs.Count; k++)
                    {
                        if (xs[k] > xs[k - 1])
                        {
                            columnStep = Math.Min(columnStep, xs[k] - xs[k - 1]);
                        }
                    }
                }
            }
            if (xMin > xMax)
            {
                xMin = 0;
                xMax = 1;
                yMin = 0;
                yMax = 1;
            }
            if (columns)
            {
                yMin = Math.Min(yMin, 0);
                yMax = Math.Max(yMax, 0);
                if (double.IsInfinity(columnStep))
                {
                    columnStep = xMax > xMin ? xMax - xMin : 1;
                }
                xMin -= columnStep / 2;
                xMax += columnStep / 2;
            }
            Limits(area.AxisX, ref xMin, ref xMax);
            Limits(area.AxisY, ref yMin, ref yMax);

            // Room for labels and axis titles around the plot frame.
            float line = font.Height;
            string yMinText = Label(yMin), yMaxText = Label(yMax);
            float labelWidth = Math.Max(g.MeasureString(yMinText, font).Width, g.MeasureString(yMaxText, font).Width);
            bool hasX2 = area.AxisX2.Enabled == AxisEnabled.True;
            float left = box.Left + 6 + labelWidth + (string.IsNullOrEmpty(area.AxisY.Title) ? 0 : line + 4);
            float right = box.Right - 10 - g.MeasureString(Label(xMax), font).Width / 2;
            float top = box.Top + 4 + line / 2 + (hasX2 ? line + 2 + (string.IsNullOrEmpty(area.AxisX2.Title) ? 0 : line) : 0);
            float bottom = box.Bottom - 6 - line - (string.IsNullOrEmpty(area.AxisX.Title) ? 0 : line + 2);
            if (right - left < 10 || bottom - top < 10)
            {
                return;
            }
            RectangleF frame = new RectangleF(left, top, right - left, bottom - top);

            using (StringFormat centred = new StringFormat())
            using (StringFormat rightAligned = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                rightAligned.Alignment = StringAlignment.Far;
                g.DrawString(yMaxText, font, Brushes.Black, left - 2, frame.Top - line / 2, rightAligned);
                g.DrawString(yMinText, font, Brushes.Black, left - 2, frame.Bottom - line / 2, rightAligned);
                g.DrawString(Label(xMin), font, Brushes.Black, frame.Left, frame.Bottom + 2, centred);
                g.DrawString(Label(xMax), font, Brushes.Black, frame.Right, frame.Bottom + 2, centred);
                g.DrawString(area.AxisX.Title, font, Brushes.Black, frame.Left + frame.Width / 2, frame.Bottom + 2 + line, centred);
                if (hasX2)
                {
                    // The X2 limits only relabel the top axis; every series in the area is still
                    // placed on the bottom X range.
                    double x2Min = double.IsNaN(area.AxisX2.Minimum) ? xMin : area.AxisX2.Minimum;
                    double x2Max = double.IsNaN(area.AxisX2.Maximum) ? xMax : area.AxisX2.Maximum;
                    g.DrawString(Label(x2Min), font, Brushes.Black, frame.Left, frame.Top - 1.5f * line - 2, centred);
                    g.DrawString(Label(x2Max), font, Brushes.Black, frame.Right, frame.Top - 1.5f * line - 2, centred);
                    g.DrawString(area.AxisX2.Title, font, Brushes.Black, frame.Left + frame.Width / 2, frame.Top - 2.5f * line - 2, centred);
                }
                if (!string.IsNullOrEmpty(area.AxisY.Title))
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(box.Left + 4, frame.Top + frame.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(area.AxisY.Title, font, Brushes.Black, 0, 0, centred);
                    g.Restore(state);
                }
            }
            g.DrawRectangle(Pens.Black, frame.X, frame.Y, frame.Width, frame.Height);

            GraphicsState clip = g.Save();
            RectangleF inflated = frame;
            inflated.Inflate(5, 5);
            g.IntersectClip(inflated);
            foreach (int i in shown)
            {
                Series s = Series[i];
                Func<double, double, PointF> map = (x, y) => new PointF(
                    Clamp(frame.Left + (x - xMin) / (xMax - xMin) * frame.Width),
                    Clamp(frame.Bottom - (y - yMin) / (yMax - yMin) * frame.Height));
                using (SolidBrush brush = new SolidBrush(ColorOf(i)))
                using (Pen pen = new Pen(ColorOf(i), Math.Max(1, s.BorderWidth)))
                {
                    if (s.ChartType == SeriesChartType.Column)
                    {
                        DrawColumns(g, s, brush, map, Math.Min(yMax, Math.Max(yMin, 0)), columnStep / (xMax - xMin) * frame.Width);
                    }
                    else
                    {
                        DrawLinesAndMarkers(g, s, brush, pen, map);
                    }
                }
            }
            g.Restore(clip);
        }

        private static void DrawColumns(Graphics g, Series s, Brush brush, Func<double, double, PointF> map, double baseY, double step)
        {
            float width = (float)Math.Max(1, Math.Min(step * 0.8, 1e5));
            foreach (DataPoint p in s.Points)
            {
                double y = YOf(p);
                if (Finite(p.XValue) && Finite(y))
                {
                    PointF top = map(p.XValue, y);
                    float bottom = map(p.XValue, baseY).Y;
                    g.FillRectangle(brush, top.X - width / 2, Math.Min(top.Y, bottom), width, Math.Max(1, Math.Abs(bottom - top.Y)));
                }
            }
        }

        private static void DrawLinesAndMarkers(Graphics g, Series s, Brush brush, Pen pen, Func<double, double, PointF> map)
        {
            bool isLine = s.ChartType == SeriesChartType.Line;
            MarkerStyle marker = s.MarkerStyle;
            if (!isLine && marker == MarkerStyle.None)
            {
                marker = MarkerStyle.Circle;
            }
            float size = isLine ? Math.Max(5, 3 + 2 * s.BorderWidth) : 5;
            List<PointF> run = new List<PointF>();
            foreach (DataPoint p in s.Points)
            {
                double y = YOf(p);
                if (!Finite(p.XValue) || !Finite(y))
                {
                    if (isLine && run.Count > 1)
                    {
                        g.DrawLines(pen, run.ToArray());
                    }
                    run.Clear();
                    continue;
                }
                PointF at = map(p.XValue, y);
                run.Add(at);
                if (marker == MarkerStyle.Circle)
                {
                    g.FillEllipse(brush, at.X - size / 2, at.Y - size / 2, size, size);
                }
                else if (marker == MarkerStyle.Triangle)
                {
                    g.FillPolygon(brush, new[]
                    {
                        new PointF(at.X, at.Y - size / 2),
                        new PointF(at.X + size / 2, at.Y + size / 2),
                        new PointF(at.X - size / 2, at.Y + size / 2)
                    });
                }
            }
            if (isLine && run.Count > 1)
            {
                g.DrawLines(pen, run.ToArray());
            }
        }

        // Uses the axis limits where set, otherwise the data range; never an empty range.
        private static void Limits(Axis axis, ref double min, ref double max)
        {
            if (!double.IsNaN(axis.Minimum))
            {
                min = axis.Minimum;
            }
            if (!double.IsNaN(axis.Maximum))
            {
                max = axis.Maximum;
            }
            if (!(max > min))
            {
                double middle = Finite(min) ? min : 0;
                min = middle - 0.5;
                max = middle + 0.5;
            }
        }

        private Color ColorOf(int seriesIndex)
        {
            return Palette[seriesIndex % Palette.Length];
        }

        private static double YOf(DataPoint p)
        {
            return p.YValues != null && p.YValues.Length > 0 ? p.YValues[0] : double.NaN;
        }

        private static bool Finite(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }

        // Keeps far off-scale points within what GDI+ can draw; the plot is clipped anyway.
        private static float Clamp(double v)
        {
            return (float)Math.Max(-1e6, Math.Min(1e6, v));
        }

        private static string Label(double v)
        {
            return v.ToString("G5", CultureInfo.CurrentCulture);
        }
    }
}
