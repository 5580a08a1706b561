// Stand-in for the vendor control SOFT_DESIGNUI.MenuToolbar.HoverGradientButton (library not
// available): a Button painted with a two-part vertical gradient (top and bottom halves) whose
// colours follow its state (normal, hover, pressed, selected), then its Image and Text; it clicks as a Button.
using System.Drawing;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.MenuToolbar
{
    public class HoverGradientButton : Button
    {
        private bool _survole;
        private bool _appuye;

        public Color BackColorTop1 { get; set; } = Color.White;
        public Color BackColorTop2 { get; set; } = Color.Gainsboro;
        public Color BackColorBottom1 { get; set; } = Color.Gainsboro;
        public Color BackColorBottom2 { get; set; } = Color.Silver;
        public Color HoverColorTop1 { get; set; } = Color.White;
        public Color HoverColorTop2 { get; set; } = Color.LightSkyBlue;
        public Color HoverColorBottom1 { get; set; } = Color.LightSkyBlue;
        public Color HoverColorBottom2 { get; set; } = Color.SteelBlue;
        public Color ClickColorTop1 { get; set; } = Color.LightSkyBlue;
        public Color ClickColorTop2 { get; set; } = Color.SteelBlue;
        public Color ClickColorBottom1 { get; set; } = Color.SteelBlue;
        public Color ClickColorBottom2 { get; set; } = Color.SteelBlue;
        public Color SelectedColorTop1 { get; set; } = Color.LightSkyBlue;
        public Color SelectedColorTop2 { get; set; } = Color.SteelBlue;
        public Color SelectedColorBottom1 { get; set; } = Color.SteelBlue;
        public Color SelectedColorBottom2 { get; set; } = Color.SteelBlue;
        public Color SelectedHoverColorTop1 { get; set; } = Color.LightSkyBlue;
        public Color SelectedHoverColorTop2 { get; set; } = Color.SteelBlue;
        public Color SelectedHoverColorBottom1 { get; set; } = Color.SteelBlue;
        public Color SelectedHoverColorBottom2 { get; set; } = Color.SteelBlue;
        public Color HoverForeColor { get; set; } = Color.Black;
        public Color SelectedForeColor { get; set; } = Color.White;
        public bool BorderNormal { get; set; } = true;
        public bool BorderHover { get; set; } = true;
        public bool BorderSelected { get; set; } = true;

        public HoverGradientButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /* Couleurs (haut1, haut2, bas1, bas2), texte et bordure de l'état courant */
        private Color[] CouleursEtat(out Color texte, out bool bordure)
        {
            bordure = _survole ? BorderHover : BorderNormal;
            texte = _survole || _appuye ? HoverForeColor : ForeColor;
            if (Selected && !_appuye)
            {
                bordure = BorderSelected;
                texte = SelectedForeColor;
                return _survole ? new[] { SelectedHoverColorTop1, SelectedHoverColorTop2, SelectedHoverColorBottom1, SelectedHoverColorBottom2 }
                                : new[] { SelectedColorTop1, SelectedColorTop2, SelectedColorBottom1, SelectedColorBottom2 };
            }
            if (_appuye)
                return new[] { ClickColorTop1, ClickColorTop2, ClickColorBottom1, ClickColorBottom2 };
            if (_survole)
                return new[] { HoverColorTop1, HoverColorTop2, HoverColorBottom1, HoverColorBottom2 };
            return new[] { BackColorTop1, BackColorTop2, BackColorBottom1, BackColorBottom2 };
        }

        protected override void OnMouseEnter(System.EventArgs e) { _survole = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(System.EventArgs e) { _survole = false; _appuye = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { _appuye = e.Button == MouseButtons.Left; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { _appuye = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width < 2 || Height < 2)
                return;
            Graphics g = e.Graphics;
            Color texte;
            bool bordure;
            Color[] c = CouleursEtat(out texte, out bordure);
            DesignModule.RemplirDeuxDegrades(g, Width, Height, c[0], c[1], c[2], c[3]);
            Rectangle zone = new Rectangle(2, 2, Width - 4, Height - 4);
            TextFormatFlags alignement = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
            Image image = Selected && ImageSelected != null ? ImageSelected : Image;
            if (image != null)
            {
                Size t = image.Size;
                Point p = ImageAlign == ContentAlignment.MiddleLeft || ImageAlign == ContentAlignment.TopLeft || ImageAlign == ContentAlignment.BottomLeft
                    ? new Point(4, (Height - t.Height) / 2)
                    : new Point((Width - t.Width) / 2, string.IsNullOrEmpty(Text) ? (Height - t.Height) / 2 : 4);
                g.DrawImage(image, new Rectangle(p, t));
                if (p.X == 4)
                    zone = new Rectangle(t.Width + 8, 2, Width - t.Width - 10, Height - 4);
                else
                    zone = new Rectangle(2, p.Y + t.Height, Width - 4, Height - p.Y - t.Height - 2);
            }
            TextRenderer.DrawText(g, Text, Font, zone, Enabled ? texte : DisabledColor, alignement);
            if (bordure)
                using (Pen p = new Pen(ControlPaint.Dark(c[3])))
                    g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        /* État enfoncé (outil, vue ou page choisi) : couleurs Selected*, SelectedForeColor et ImageSelected */
        private bool _selectionne;
        public bool Selected
        {
            get { return _selectionne; }
            set { _selectionne = value; Invalidate(); }
        }
        public Image ImageSelected { get; set; }

        /* Bulle d'aide affichée au survol */
        private ToolTip _bulle;
        public string ToolTipText
        {
            get { return _bulle == null ? null : _bulle.GetToolTip(this); }
            set
            {
                if (_bulle == null)
                    _bulle = new ToolTip();
                _bulle.SetToolTip(this, value);
            }
        }

        /* Réglages du concepteur gardés sans effet sur le dessin : couleurs de bordure intérieure et
           extérieure, fond d'icône, ombre, rendu du texte ; DisabledColor colore le texte d'un bouton
           désactivé ; ToolTipActive montre ou non la bulle d'aide */
        public Color BorderNormalInColor { get; set; }
        public Color BorderNormalOutColor { get; set; }
        public Color BorderHoverInColor { get; set; }
        public Color BorderHoverOutColor { get; set; }
        public Color BorderSelectedInColor { get; set; }
        public Color BorderSelectedOutColor { get; set; }
        public Color CouleurFondIcone { get; set; }
        public Color DisabledColor { get; set; } = Color.Gray;
        public bool Ombre { get; set; }
        public DesignModule.TextRendering TextQuality { get; set; }
        public bool ToolTipActive
        {
            get { return _bulle == null || _bulle.Active; }
            set
            {
                if (_bulle == null)
                    _bulle = new ToolTip();
                _bulle.Active = value;
            }
        }
    }
}
