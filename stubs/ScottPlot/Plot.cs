// Stand-in for ScottPlot 4's WinForms plot, which the package registry does not serve.
// Only the members this program calls are provided: Plot.AddScatter, Clear, Title,
// XLabel, SetAxisLimitsY, YAxis.Ticks and MarkerShape.filledCircle.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ScottPlot
{
    /// <summary>Marker drawn at each scatter point.</summary>
    public enum MarkerShape
    {
        filledCircle,
    }

    /// <summary>Holds what is to be drawn; FormsPlot paints it.</summary>
    public class Plot
    {
        private sealed class Scatter
        {
            public double[] Xs, Ys;
            public Color Color;
            public float LineWidth, MarkerSize;
            public MarkerShape MarkerShape;
        }

        private static readonly Color[] DefaultColors =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet, Color.Goldenrod,
        };

        private readonly List<Scatter> scatters = new List<Scatter>();
        private string title, xLabel;
        private bool? titleBold;
        private Color? titleColor;
        private float? titleSize;
        private string titleFont;
        private double? yLimitMin, yLimitMax;

        public Renderable.Axis YAxis { get; } = new Renderable.Axis();

        /// <summary>Adds a scatter series. The arrays are kept, not copied, so later changes
        /// to their contents show at the next repaint.</summary>
        public void AddScatter(double[] xs, double[] ys, Color? color = null, float lineWidth = 1,
            float markerSize = 5, MarkerShape markerShape = MarkerShape.filledCircle)
        {
            if (xs == null) throw new ArgumentNullException(nameof(xs));
            if (ys == null) throw new ArgumentNullException(nameof(ys));
            scatters.Add(new Scatter
            {
                Xs = xs, Ys = ys,
                Color = color ?? DefaultColors[scatters.Count % DefaultColors.Length],
                LineWidth = lineWidth, MarkerSize = markerSize, MarkerShape = markerShape,
            });
        }

        /// <summary>Removes all series; title, labels and axis limits stay.</summary>
        public void Clear() => scatters.Clear();

        public void Title(string label, bool? bold = null, Color? color = null, float? size = null, string fontName = null)
        {
            title = label; titleBold = bold; titleColor = color; titleSize = size; titleFont = fontName;
        }

        public void XLabel(string label) => xLabel = label;

        /// <summary>Fixes the Y range. There is only one Y axis here, so yAxisIndex is ignored.</summary>
        public void SetAxisLimitsY(double yMin, double yMax, int yAxisIndex = 0)
        {
            yLimitMin = yMin; yLimitMax = yMax;
        }

        internal void Render(Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Data ranges: X always from the data, Y from the limits when set.
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            foreach (var s in scatters)
                for (int i = 0; i < Math.Min(s.Xs.Length, s.Ys.Length); i++)
                {
                    xMin = Math.Min(xMin, s.Xs[i]); xMax = Math.Max(xMax, s.Xs[i]);
                    yMin = Math.Min(yMin, s.Ys[i]); yMax = Math.Max(yMax, s.Ys[i]);
                }
            if (yLimitMin.HasValue) { yMin = yLimitMin.Value; yMax = yLimitMax.Value; }
            Widen(ref xMin, ref xMax);
            Widen(ref yMin, ref yMax);

            using (var titleFontObj = new Font(titleFont ?? font.FontFamily.Name, titleSize ?? font.Size * 1.4f,
                       titleBold == false ? FontStyle.Regular : FontStyle.Bold))
            using (var textBrush = new SolidBrush(foreColor))
            using (var axisPen = new Pen(foreColor))
            {
                int textHeight = (int)Math.Ceiling(g.MeasureString("0", font).Height);
                int titleHeight = string.IsNullOrEmpty(title) ? 0 : (int)Math.Ceiling(g.MeasureString(title, titleFontObj).Height);
                int left = YAxis.TicksVisible ? 60 : 15;
                int top = 10 + titleHeight;
                int bottom = 10 + textHeight + (string.IsNullOrEmpty(xLabel) ? 0 : textHeight + 4);
                var area = new Rectangle(bounds.Left + left, bounds.Top + top,
                    Math.Max(1, bounds.Width - left - 15), Math.Max(1, bounds.Height - top - bottom));

                Func<double, float> toX = v => Clamp(area.Left + (float)((v - xMin) / (xMax - xMin) * area.Width));
                Func<double, float> toY = v => Clamp(area.Bottom - (float)((v - yMin) / (yMax - yMin) * area.Height));

                var centered = new StringFormat { Alignment = StringAlignment.Center };
                var rightAligned = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };

                // X ticks and labels
                foreach (double v in TickValues(xMin, xMax, Math.Max(2, area.Width / 80)))
                {
                    float px = toX(v);
                    g.DrawLine(axisPen, px, area.Bottom, px, area.Bottom + 4);
                    g.DrawString(v.ToString("G6"), font, textBrush, px, area.Bottom + 5, centered);
                }
                // Y ticks and labels, unless hidden with YAxis.Ticks(false)
                if (YAxis.TicksVisible)
                    foreach (double v in TickValues(yMin, yMax, Math.Max(2, area.Height / 60)))
                    {
                        float py = toY(v);
                        g.DrawLine(axisPen, area.Left - 4, py, area.Left, py);
                        g.DrawString(v.ToString("G6"), font, textBrush, area.Left - 5, py, rightAligned);
                    }

                if (titleHeight > 0)
                    g.DrawString(title, titleFontObj, titleColor.HasValue ? new SolidBrush(titleColor.Value) : textBrush,
                        area.Left + area.Width / 2f, bounds.Top + 5, centered);
                if (!string.IsNullOrEmpty(xLabel))
                    g.DrawString(xLabel, font, textBrush, area.Left + area.Width / 2f, area.Bottom + 7 + textHeight, centered);

                // Series, clipped to the data area
                var oldClip = g.Clip;
                g.SetClip(area);
                foreach (var s in scatters)
                {
                    int n = Math.Min(s.Xs.Length, s.Ys.Length);
                    var pts = new PointF[n];
                    for (int i = 0; i < n; i++) pts[i] = new PointF(toX(s.Xs[i]), toY(s.Ys[i]));
                    if (n >= 2 && s.LineWidth > 0)
                        using (var pen = new Pen(s.Color, s.LineWidth)) g.DrawLines(pen, pts);
                    if (s.MarkerSize > 0 && s.MarkerShape == MarkerShape.filledCircle)
                        using (var brush = new SolidBrush(s.Color))
                            foreach (var p in pts)
                                g.FillEllipse(brush, p.X - s.MarkerSize / 2, p.Y - s.MarkerSize / 2, s.MarkerSize, s.MarkerSize);
                }
                g.Clip = oldClip;

                g.DrawRectangle(axisPen, area);
            }
        }

        // Gives an empty or single-valued range some height so it can be scaled.
        private static void Widen(ref double min, ref double max)
        {
            if (min > max) { min = 0; max = 1; }
            else if (min == max) { min -= 1; max += 1; }
        }

        // Keeps pixel positions of out-of-range values within what GDI+ can draw.
        private static float Clamp(float v) => float.IsNaN(v) ? 0 : Math.Max(-1e6f, Math.Min(1e6f, v));

        // Round-numbered tick positions (steps of 1, 2 or 5 times a power of ten), about `count` of them.
        private static IEnumerable<double> TickValues(double min, double max, int count)
        {
            double raw = (max - min) / count;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / mag;
            double step = (norm < 1.5 ? 1 : norm < 3 ? 2 : norm < 7 ? 5 : 10) * mag;
            for (double k = Math.Ceiling(min / step); k * step <= max + step * 1e-9; k++)
                yield return Math.Round(k * step / step) * step;
        }
    }
}

namespace ScottPlot.Renderable
{
    /// <summary>The plot's Y axis; only tick visibility can be set.</summary>
    public class Axis
    {
        internal bool TicksVisible { get; private set; } = true;

        /// <summary>Shows or hides this axis's tick marks and labels.</summary>
        public void Ticks(bool enable) => TicksVisible = enable;
    }
}
