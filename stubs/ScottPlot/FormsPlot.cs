// Stand-in for ScottPlot 4's WinForms plot, which the package registry does not serve.
// Only the members this program calls are provided: FormsPlot.Plot and Refresh.
using System.Drawing;
using System.Windows.Forms;

namespace ScottPlot
{
    /// <summary>A control that paints its Plot with System.Drawing.</summary>
    public class FormsPlot : UserControl
    {
        public Plot Plot { get; } = new Plot();

        public FormsPlot()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        /// <summary>Repaints now; both flags are accepted and ignored.</summary>
        public void Refresh(bool lowQuality, bool skipIfCurrentlyRendering) => Refresh();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Plot.Render(e.Graphics, ClientRectangle, Font, ForeColor);
        }
    }
}
