// Stand-in for the SOFT_DESIGNUI vendor library (not available): DesignModule drawing helpers.
// Only the members the project calls; partial so other stand-ins can add theirs.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SOFT_DESIGNUI
{
    public static partial class DesignModule
    {
        /// <summary>Rectangle aux coins arrondis (rayon : le quart du plus petit côté, 8 au plus).</summary>
        public static GraphicsPath GetRoundedRectangle(RectangleF rect)
        {
            return GetRoundedRectangle(rect, Math.Min(16f, Math.Min(rect.Width, rect.Height) / 2f));
        }

        /// <summary>Rectangle aux coins arrondis de diamètre d.</summary>
        internal static GraphicsPath GetRoundedRectangle(RectangleF rect, float d)
        {
            GraphicsPath chemin = new GraphicsPath();
            if (d <= 0)
            {
                chemin.AddRectangle(rect);
                return chemin;
            }
            chemin.AddArc(rect.X, rect.Y, d, d, 180, 90);
            chemin.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            chemin.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            chemin.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            chemin.CloseFigure();
            return chemin;
        }

        /// <summary>Remplit la moitié haute d'un dégradé vertical h1→h2 et la moitié basse d'un dégradé b1→b2.</summary>
        internal static void RemplirDeuxDegrades(Graphics g, int largeur, int hauteur, Color h1, Color h2, Color b1, Color b2)
        {
            int mi = hauteur / 2;
            using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, largeur, mi + 1), h1, h2, LinearGradientMode.Vertical))
                g.FillRectangle(b, 0, 0, largeur, mi);
            using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, mi, largeur, hauteur - mi + 1), b1, b2, LinearGradientMode.Vertical))
                g.FillRectangle(b, 0, mi, largeur, hauteur - mi);
        }
    }
}
