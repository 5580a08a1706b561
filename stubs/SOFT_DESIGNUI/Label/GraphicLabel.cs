// Stand-in for the vendor control SOFT_DESIGNUI.Label.GraphicLabel (library not available): a Label
// used as a section title, drawing its Text followed by a line (colour, width, dash style) across the
// rest of its width; in vertical orientation the same layout is turned a quarter turn.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.Label
{
    public class GraphicLabel : System.Windows.Forms.Label
    {
        public StringAlignment AlignementTexte { get; set; } = StringAlignment.Near;
        public Color CouleurLigne { get; set; } = Color.Gray;
        public int EpaisseurLigne { get; set; } = 1;
        public Orientation OrientationTexte { get; set; } = Orientation.Horizontal;
        public DashStyle StyleLigne { get; set; } = DashStyle.Solid;

        public GraphicLabel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool horizontal = OrientationTexte == Orientation.Horizontal;
            int longueur = horizontal ? Width : Height;
            int epaisseur = horizontal ? Height : Width;
            SizeF t = g.MeasureString(Text, Font);
            float debutTexte = AlignementTexte == StringAlignment.Near ? 0 : AlignementTexte == StringAlignment.Center ? (longueur - t.Width) / 2 : longueur - t.Width;
            GraphicsState etat = g.Save();
            if (!horizontal)
            {
                g.TranslateTransform(0, Height);
                g.RotateTransform(-90);
            }
            using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                g.DrawString(Text, Font, b, debutTexte, (epaisseur - t.Height) / 2);
            if (EpaisseurLigne > 0)
            {
                using (Pen p = new Pen(CouleurLigne, EpaisseurLigne) { DashStyle = StyleLigne })
                {
                    float y = epaisseur / 2f;
                    float marge = string.IsNullOrEmpty(Text) ? 0 : 4;
                    if (debutTexte - marge > 0)
                        g.DrawLine(p, 0, y, debutTexte - marge, y);
                    if (debutTexte + t.Width + marge < longueur)
                        g.DrawLine(p, debutTexte + t.Width + marge, y, longueur, y);
                }
            }
            g.Restore(etat);
        }
    }
}
