// Stand-in for the vendor control SOFT_DESIGNUI.Switch.Switch (library not available): an ON/OFF
// slide switch. A click flips Etat (when ActiverClick) before Click is raised, so handlers read the
// new state. Painting: background and button gradients of the current state, TexteON/TexteOFF.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SOFT_DESIGNUI.Switch
{
    public class Switch : Control
    {
        public enum PositionTexte { Left, Right }

        private bool _etat;

        public bool Etat
        {
            get { return _etat; }
            set { _etat = value; Invalidate(); }
        }

        public bool ActiverClick { get; set; } = true;
        public bool LargeurBoutonAutomatique { get; set; }
        public Color CouleurBoutonONHaut { get; set; } = Color.LightGray;
        public Color CouleurBoutonONBas { get; set; } = Color.Gray;
        public Color CouleurBoutonOFFHaut { get; set; } = Color.LightGray;
        public Color CouleurBoutonOFFBas { get; set; } = Color.Gray;
        public Color CouleurFondONHaut { get; set; } = Color.White;
        public Color CouleurFondONBas { get; set; } = Color.White;
        public Color CouleurFondOFFHaut { get; set; } = Color.White;
        public Color CouleurFondOFFBas { get; set; } = Color.White;
        public Color CouleurTexteON { get; set; } = Color.Black;
        public Color CouleurTexteOFF { get; set; } = Color.Black;
        public int EspacementExterieur { get; set; }
        public int EspacementInterieur { get; set; }
        public int EspacementTraitCentral { get; set; }
        public int LargeurBouton { get; set; } = 30;
        public byte IntensiteOblique { get; set; }
        public byte RayonArc { get; set; }
        public byte TransparenceTexteEtatInverse { get; set; }
        public string TexteON { get; set; } = "ON";
        public string TexteOFF { get; set; } = "OFF";
        public PositionTexte PositionTexteEtatActuel { get; set; } = PositionTexte.Right;
        public PositionTexte PositionTexteEtatInverse { get; set; } = PositionTexte.Left;

        public Switch()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (ActiverClick)
            {
                Etat = !Etat;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(EspacementExterieur, EspacementExterieur, Width - 1 - 2 * EspacementExterieur, Height - 1 - 2 * EspacementExterieur);
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush fond = new LinearGradientBrush(r, Etat ? CouleurFondONHaut : CouleurFondOFFHaut, Etat ? CouleurFondONBas : CouleurFondOFFBas, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(fond, r);
            }
            e.Graphics.DrawRectangle(Pens.Gray, r);
            // Le bouton glisse du côté de l'état : à droite pour ON, à gauche pour OFF
            int largeur = LargeurBoutonAutomatique ? r.Width / 2 : System.Math.Min(LargeurBouton, r.Width);
            Rectangle bouton = new Rectangle(Etat ? r.Right - largeur : r.Left, r.Top, largeur, r.Height);
            bouton.Inflate(-EspacementInterieur, -EspacementInterieur);
            if (bouton.Width > 0 && bouton.Height > 0)
            {
                using (LinearGradientBrush b = new LinearGradientBrush(bouton, Etat ? CouleurBoutonONHaut : CouleurBoutonOFFHaut, Etat ? CouleurBoutonONBas : CouleurBoutonOFFBas, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(b, bouton);
                }
            }
            Rectangle zoneTexte = new Rectangle(Etat ? r.Left : r.Left + largeur, r.Top, r.Width - largeur, r.Height);
            TextRenderer.DrawText(e.Graphics, Etat ? TexteON : TexteOFF, Font, zoneTexte, Etat ? CouleurTexteON : CouleurTexteOFF, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
