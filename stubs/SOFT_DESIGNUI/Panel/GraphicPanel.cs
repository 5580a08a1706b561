// Stand-in for the vendor control SOFT_DESIGNUI.Panel.GraphicPanel (library not available): a Panel
// with rounded corners, a vertical background gradient, a border and a title bar (three-colour
// gradient) showing Text in Font. Properties are plain auto-properties; painting reads them.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.Panel
{
    public class GraphicPanel : System.Windows.Forms.Panel
    {
        public Color TitleTopColor { get; set; } = Color.Gray;
        public Color TitleMidColor { get; set; } = Color.DimGray;
        public Color TitleBottomColor { get; set; } = Color.Gray;
        public Color TitleForeColor { get; set; } = Color.White;
        public Color BackGradientColor1 { get; set; } = Color.White;
        public Color BackGradientColor2 { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Gray;
        public int BorderWidth { get; set; } = 1;
        public float RayonArc { get; set; }

        public GraphicPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /* Hauteur de la barre de titre (aucune sans texte) */
        private int HauteurTitre
        {
            get { return !ShowTitle || string.IsNullOrEmpty(Text) ? 0 : (TitleFont ?? Font).Height + 8; }
        }

        private GraphicsPath Contour(Rectangle r)
        {
            return DesignModule.GetRoundedRectangle(r, System.Math.Min((int)(2 * RayonArc), System.Math.Min(r.Width, r.Height)));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width < 2 || Height < 2)
                return;
            Graphics gr = e.Graphics;
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            if (Parent != null)
                gr.Clear(Parent.BackColor);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath contour = Contour(r))
            {
                using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), BackGradientColor1, BackGradientColor2, LinearGradientMode.Vertical))
                    gr.FillPath(b, contour);
                if (BackgroundImage != null)
                    gr.DrawImage(BackgroundImage, ClientRectangle);
                int h = HauteurTitre;
                if (h > 0)
                {
                    Region ancienne = gr.Clip;
                    gr.SetClip(contour);
                    using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(0, 0, Width, h), TitleTopColor, TitleBottomColor, LinearGradientMode.Vertical))
                    {
                        ColorBlend cb = new ColorBlend();
                        cb.Colors = new[] { TitleTopColor, TitleMidColor, TitleBottomColor };
                        cb.Positions = new[] { 0f, 0.5f, 1f };
                        b.InterpolationColors = cb;
                        gr.FillRectangle(b, 0, 0, Width, h);
                    }
                    gr.Clip = ancienne;
                    TextRenderer.DrawText(gr, Text, TitleFont ?? Font, new Rectangle(6, 0, Width - 12, h), TitleForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                if (ShowBorder && BorderWidth > 0)
                    using (Pen p = new Pen(BorderColor, BorderWidth))
                        gr.DrawPath(p, contour);
            }
        }

        /* Titre affiché dans la barre de titre */
        public string Title
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        /* Police, affichage de la barre de titre et de la bordure ; image, ombre et redimensionnement gardés sans effet */
        public Font TitleFont { get; set; }
        public bool ShowTitle { get; set; } = true;
        public bool ShowBorder { get; set; } = true;
        public Image Image { get; set; }
        public bool Shadow { get; set; }
        public bool Sizable { get; set; }
    }
}
