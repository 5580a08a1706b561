/*
 * A Panel whose background is repainted as a vertical linear gradient. Setting either colour
 * invalidates the panel, so the new gradient appears on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NormeLia
{
    /// <summary>
    /// Panneau dont le fond est un dégradé vertical de StartColor à EndColor.
    /// </summary>
    public class KV_GradientPanel : Panel
    {
        private Color _startColor = Color.White;
        private Color _endColor = Color.Gainsboro;

        public Color StartColor
        {
            get { return _startColor; }
            set { _startColor = value; this.Invalidate(); }
        }

        public Color EndColor
        {
            get { return _endColor; }
            set { _endColor = value; this.Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // LinearGradientBrush throws on a rectangle of zero width or height, so a collapsed
            // panel keeps only the base background.
            if (this.Width <= 0 || this.Height <= 0) return;
            using (LinearGradientBrush pinceau = new LinearGradientBrush(this.ClientRectangle, StartColor, EndColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(pinceau, this.ClientRectangle);
            }
        }
    }
}
