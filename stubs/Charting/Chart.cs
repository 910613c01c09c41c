// Stand-in for the .NET Framework chart of System.Windows.Forms.DataVisualization, used by the
// build off Windows because Mono's copy throws NotImplementedException when a ChartArea or Series
// is added. The Chart control keeps its areas, legends and series and paints them itself with
// System.Drawing: each series as a line scaled to the range of its data, with axis lines, grid
// lines, tick labels, axis titles and a legend of series names.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A control that draws line series in one or more chart areas.</summary>
    public class Chart : Control, ISupportInitialize
    {
        private const int Gap = 6;
        private const int TickLength = 4;
        private const int SwatchLength = 16;
        private static readonly StringFormat RightAligned = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        private static readonly StringFormat LeftAligned = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
        private static readonly StringFormat Centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        private bool initializing;

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new ChartElementCollection<Series>(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }

        public ChartElementCollection<Legend> Legends { get; }

        public ChartElementCollection<Series> Series { get; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Invalidate();
        }

        /// <summary>Repaints after any change to the chart's contents, except while the designer
        /// code is still setting it up.</summary>
        internal void RequestRepaint()
        {
            if (!initializing)
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bounds = Rectangle.Inflate(ClientRectangle, -Gap, -Gap);
            bounds = DrawLegends(g, bounds);

            int count = ChartAreas.ItemCount;
            if (count == 0 || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            int height = bounds.Height / count;
            int index = 0;
            foreach (ChartArea area in ChartAreas)
            {
                DrawArea(g, area, new Rectangle(bounds.X, bounds.Y + index * height, bounds.Width, height));
                index++;
            }
        }

        /// <summary>The area a series is drawn in: the one it names, or the first when it names none.</summary>
        private ChartArea AreaOf(Series series)
        {
            if (series.ChartArea.Length == 0)
            {
                return ChartAreas.ItemCount > 0 ? ChartAreas[0] : null;
            }
            return ChartAreas.Find(series.ChartArea);
        }

        /// <summary>The legend a series is listed in: the one it names, or the first when it names none.</summary>
        private Legend LegendOf(Series series)
        {
            if (series.Legend.Length == 0)
            {
                return Legends.ItemCount > 0 ? Legends[0] : null;
            }
            return Legends.Find(series.Legend);
        }

        /// <summary>
        /// A series with no colour set is drawn in the control's ForeColor, so every uncoloured
        /// series looks the same. The real Chart instead gives each such series its own colour from
        /// its palette.
        /// </summary>
        private Color ColorOf(Series series) => series.Color.IsEmpty ? ForeColor : series.Color;

        /// <summary>Draws the legends stacked at the top right and returns the room left of them.</summary>
        private Rectangle DrawLegends(Graphics g, Rectangle bounds)
        {
            int lineHeight = Font.Height + 2;
            int top = bounds.Top;
            int widest = 0;
            using (var textBrush = new SolidBrush(ForeColor))
            {
                foreach (Legend legend in Legends)
                {
                    var listed = new List<Series>();
                    foreach (Series series in Series)
                    {
                        if (LegendOf(series) == legend)
                        {
                            listed.Add(series);
                        }
                    }
                    if (listed.Count == 0)
                    {
                        continue;
                    }

                    int textWidth = 0;
                    foreach (Series series in listed)
                    {
                        textWidth = Math.Max(textWidth, (int)Math.Ceiling(g.MeasureString(series.Name, Font).Width));
                    }
                    int width = SwatchLength + Gap + textWidth;
                    int left = bounds.Right - width;
                    foreach (Series series in listed)
                    {
                        int middle = top + lineHeight / 2;
                        using (var pen = new Pen(ColorOf(series), 2))
                        {
                            g.DrawLine(pen, left, middle, left + SwatchLength, middle);
                        }
                        g.DrawString(series.Name, Font, textBrush, left + SwatchLength + Gap, top + 1);
                        top += lineHeight;
                    }
                    top += Gap;
                    widest = Math.Max(widest, width);
                }
            }
            if (widest > 0)
            {
                bounds.Width -= widest + Gap;
            }
            return bounds;
        }

        private static bool IsShown(Axis axis, bool automatic)
        {
            return axis.Enabled == AxisEnabled.True || (axis.Enabled == AxisEnabled.Auto && automatic);
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            var primary = new List<Series>();
            var secondary = new List<Series>();
            foreach (Series series in Series)
            {
                if (AreaOf(series) == area)
                {
                    (series.YAxisType == AxisType.Secondary ? secondary : primary).Add(series);
                }
            }
            var all = new List<Series>(primary);
            all.AddRange(secondary);

            AxisRange x = AxisRange.Fit(all, false);
            AxisRange y = AxisRange.Fit(primary, true);
            AxisRange y2 = AxisRange.Fit(secondary, true);

            bool showX = IsShown(area.AxisX, true);
            bool showX2 = IsShown(area.AxisX2, false);
            bool showY = IsShown(area.AxisY, true);
            bool showY2 = IsShown(area.AxisY2, secondary.Count > 0);

            // Leave room outside the plot for each shown axis: tick marks, labels and title.
            int fontHeight = Font.Height;
            int left = Gap, right = Gap, top = Gap, bottom = Gap;
            if (showY)
            {
                left = TickLength + LabelWidth(g, y) + TitleRoom(area.AxisY) + Gap;
            }
            if (showY2)
            {
                right = TickLength + LabelWidth(g, y2) + TitleRoom(area.AxisY2) + Gap;
            }
            if (showX)
            {
                bottom = TickLength + fontHeight + TitleRoom(area.AxisX) + Gap;
            }
            if (showX2)
            {
                top = TickLength + fontHeight + TitleRoom(area.AxisX2) + Gap;
            }
            var plot = Rectangle.FromLTRB(bounds.Left + left, bounds.Top + top, bounds.Right - right, bounds.Bottom - bottom);
            if (plot.Width < 2 || plot.Height < 2)
            {
                return;
            }

            using (var gridPen = new Pen(Color.FromArgb(220, 220, 220)))
            using (var axisPen = new Pen(Color.Gray))
            using (var textBrush = new SolidBrush(ForeColor))
            {
                // Horizontal grid lines follow the left axis, or the right one when only it is shown.
                AxisRange gridY = showY || !showY2 ? y : y2;
                if (showY || showY2)
                {
                    foreach (double value in gridY.Ticks())
                    {
                        float py = MapY(gridY, value, plot);
                        g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                    }
                }
                if (showX || showX2)
                {
                    foreach (double value in x.Ticks())
                    {
                        float px = MapX(x, value, plot);
                        g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                    }
                }

                if (showY)
                {
                    g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                    foreach (double value in y.Ticks())
                    {
                        float py = MapY(y, value, plot);
                        g.DrawLine(axisPen, plot.Left - TickLength, py, plot.Left, py);
                        g.DrawString(y.Label(value), Font, textBrush, plot.Left - TickLength - 1, py, RightAligned);
                    }
                    DrawTitle(g, area.AxisY.Title, textBrush, bounds.Left + fontHeight / 2f, (plot.Top + plot.Bottom) / 2f, -90);
                }
                if (showY2)
                {
                    g.DrawLine(axisPen, plot.Right, plot.Top, plot.Right, plot.Bottom);
                    foreach (double value in y2.Ticks())
                    {
                        float py = MapY(y2, value, plot);
                        g.DrawLine(axisPen, plot.Right, py, plot.Right + TickLength, py);
                        g.DrawString(y2.Label(value), Font, textBrush, plot.Right + TickLength + 1, py, LeftAligned);
                    }
                    DrawTitle(g, area.AxisY2.Title, textBrush, bounds.Right - fontHeight / 2f, (plot.Top + plot.Bottom) / 2f, 90);
                }
                if (showX)
                {
                    g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                    foreach (double value in x.Ticks())
                    {
                        float px = MapX(x, value, plot);
                        g.DrawLine(axisPen, px, plot.Bottom, px, plot.Bottom + TickLength);
                        g.DrawString(x.Label(value), Font, textBrush, px, plot.Bottom + TickLength + fontHeight / 2f, Centred);
                    }
                    DrawTitle(g, area.AxisX.Title, textBrush, (plot.Left + plot.Right) / 2f, bounds.Bottom - fontHeight / 2f, 0);
                }
                if (showX2)
                {
                    g.DrawLine(axisPen, plot.Left, plot.Top, plot.Right, plot.Top);
                    foreach (double value in x.Ticks())
                    {
                        float px = MapX(x, value, plot);
                        g.DrawLine(axisPen, px, plot.Top - TickLength, px, plot.Top);
                        g.DrawString(x.Label(value), Font, textBrush, px, plot.Top - TickLength - fontHeight / 2f, Centred);
                    }
                    DrawTitle(g, area.AxisX2.Title, textBrush, (plot.Left + plot.Right) / 2f, bounds.Top + fontHeight / 2f, 0);
                }
            }

            Region oldClip = g.Clip;
            g.SetClip(plot);
            foreach (Series series in all)
            {
                DrawLine(g, series, x, series.YAxisType == AxisType.Secondary ? y2 : y, plot);
            }
            g.Clip = oldClip;
        }

        /// <summary>Joins a series' points in the order they were added; a lone point is drawn as a dot.</summary>
        private void DrawLine(Graphics g, Series series, AxisRange x, AxisRange y, Rectangle plot)
        {
            DataPointCollection points = series.Points;
            var mapped = new List<PointF>(points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                double px = points.Xs[i], py = points.Ys[i];
                if (!double.IsNaN(px) && !double.IsInfinity(px) && !double.IsNaN(py) && !double.IsInfinity(py))
                {
                    mapped.Add(new PointF(MapX(x, px, plot), MapY(y, py, plot)));
                }
            }
            if (mapped.Count == 1)
            {
                using (var brush = new SolidBrush(ColorOf(series)))
                {
                    g.FillEllipse(brush, mapped[0].X - 2, mapped[0].Y - 2, 4, 4);
                }
            }
            else if (mapped.Count > 1)
            {
                using (var pen = new Pen(ColorOf(series), 1))
                {
                    g.DrawLines(pen, mapped.ToArray());
                }
            }
        }

        private void DrawTitle(Graphics g, string title, Brush brush, float x, float y, float angle)
        {
            if (title.Length == 0)
            {
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            g.DrawString(title, Font, brush, 0, 0, Centred);
            g.Restore(state);
        }

        private int LabelWidth(Graphics g, AxisRange scale)
        {
            float widest = 0;
            foreach (double value in scale.Ticks())
            {
                widest = Math.Max(widest, g.MeasureString(scale.Label(value), Font).Width);
            }
            return (int)Math.Ceiling(widest);
        }

        private int TitleRoom(Axis axis) => axis.Title.Length > 0 ? Font.Height + Gap : 0;

        private static float MapX(AxisRange scale, double value, Rectangle plot)
        {
            return (float)(plot.Left + (value - scale.Min) / (scale.Max - scale.Min) * plot.Width);
        }

        private static float MapY(AxisRange scale, double value, Rectangle plot)
        {
            return (float)(plot.Bottom - (value - scale.Min) / (scale.Max - scale.Min) * plot.Height);
        }

        /// <summary>An axis range rounded out to a tidy step, with about five steps across it.</summary>
        private struct AxisRange
        {
            public double Min, Max, Step;

            /// <summary>Fits the X values, or the Y values, of the given series.</summary>
            public static AxisRange Fit(List<Series> seriesList, bool useY)
            {
                double min = double.PositiveInfinity, max = double.NegativeInfinity;
                foreach (Series series in seriesList)
                {
                    foreach (double value in useY ? series.Points.Ys : series.Points.Xs)
                    {
                        if (!double.IsNaN(value) && !double.IsInfinity(value))
                        {
                            min = Math.Min(min, value);
                            max = Math.Max(max, value);
                        }
                    }
                }
                if (min > max)
                {
                    min = 0;
                    max = 1;
                }
                else if (min == max)
                {
                    double pad = min != 0 ? Math.Abs(min) * 0.1 : 1;
                    min -= pad;
                    max += pad;
                }

                double rough = (max - min) / 5;
                double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
                double fraction = rough / magnitude;
                double step = (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * magnitude;
                return new AxisRange
                {
                    Min = Math.Floor(min / step) * step,
                    Max = Math.Ceiling(max / step) * step,
                    Step = step,
                };
            }

            public IEnumerable<double> Ticks()
            {
                int count = (int)Math.Round((Max - Min) / Step);
                for (int i = 0; i <= count; i++)
                {
                    yield return Min + i * Step;
                }
            }

            public string Label(double value)
            {
                int decimals = Math.Max(0, -(int)Math.Floor(Math.Log10(Step)));
                return Math.Round(value, Math.Min(decimals, 15)).ToString("F" + decimals);
            }
        }
    }
}
