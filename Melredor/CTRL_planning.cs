using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// Planning des plages de présence : une colonne par jour, 144 cases de 10 minutes par jour.
    /// En mode semaine les colonnes sont les jours du lundi au dimanche, sinon les jours de
    /// DateDepart à DateFin. Un clic ou un glisser active ou désactive les cases ; l'en-tête de
    /// chaque jour porte un bouton d'effacement du jour et un bouton de copie vers le jour suivant.
    /// </summary>
    public class CTRL_planning : Panel
    {
        private const int NB_INDEX_JOUR = 144;
        private const int LARGEUR_HEURES = 45, HAUTEUR_ENTETE = 58, HAUTEUR_CASE = 8, LARGEUR_COLONNE = 90;
        private bool[,] _tabRegionActive = new bool[7, NB_INDEX_JOUR];
        private DateTime _dateDepart = DateTime.Today;
        private DateTime _dateFin = DateTime.Today.AddDays(7);
        private bool _modeSemaine = true;
        private string _formatJour = "ddd";
        private string _copyButtonText = "Copier";
        private Image _imageSuppression;
        private bool _etatGlisser;
        private bool _glisserEnCours;

        /// <summary>
        /// Constructeur
        /// </summary>
        public CTRL_planning()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = Color.White;
            Dimensionner();
        }

        /// <summary>
        /// Cases actives : [jour, index de 10 minutes]
        /// </summary>
        public bool[,] TabRegionActive
        {
            get { return _tabRegionActive; }
        }

        /// <summary>
        /// Premier jour du planning (hors mode semaine)
        /// </summary>
        public DateTime DateDepart
        {
            get { return _dateDepart; }
            set { _dateDepart = value; Dimensionner(); }
        }

        /// <summary>
        /// Fin du planning (hors mode semaine)
        /// </summary>
        public DateTime DateFin
        {
            get { return _dateFin; }
            set { _dateFin = value; Dimensionner(); }
        }

        /// <summary>
        /// Vrai : sept colonnes du lundi au dimanche ; faux : les jours de DateDepart à DateFin
        /// </summary>
        public bool ModeSemaine
        {
            get { return _modeSemaine; }
            set { _modeSemaine = value; Dimensionner(); }
        }

        /// <summary>
        /// Format de date de l'en-tête des jours
        /// </summary>
        public string FormatJour
        {
            get { return _formatJour; }
            set { _formatJour = value; Invalidate(); }
        }

        /// <summary>
        /// Texte du bouton de copie d'un jour
        /// </summary>
        public string CopyButtonText
        {
            get { return _copyButtonText; }
            set { _copyButtonText = value; Invalidate(); }
        }

        /// <summary>
        /// Image du bouton d'effacement d'un jour
        /// </summary>
        public Image ImageSuppression
        {
            get { return _imageSuppression; }
            set { _imageSuppression = value; Invalidate(); }
        }

        /// <summary>
        /// Désactive toutes les cases
        /// </summary>
        public void ToutEffacer()
        {
            Remplir(false);
        }

        /// <summary>
        /// Active toutes les cases
        /// </summary>
        public void ToutSelectionner()
        {
            Remplir(true);
        }

        private void Remplir(bool etat)
        {
            for (int col = 0; col < _tabRegionActive.GetLength(0); col++)
                for (int row = 0; row < NB_INDEX_JOUR; row++)
                    _tabRegionActive[col, row] = etat;
            Invalidate();
        }

        /// <summary>
        /// Recrée le tableau des cases selon le nombre de jours (cases remises à zéro)
        /// </summary>
        private void Dimensionner()
        {
            int nbJours = _modeSemaine ? 7 : Math.Max(1, (int)Math.Ceiling((_dateFin - _dateDepart).TotalDays));
            if (nbJours != _tabRegionActive.GetLength(0))
            {
                _tabRegionActive = new bool[nbJours, NB_INDEX_JOUR];
            }
            AutoScrollMinSize = new Size(LARGEUR_HEURES + nbJours * LARGEUR_COLONNE, HAUTEUR_ENTETE + NB_INDEX_JOUR * HAUTEUR_CASE);
            Invalidate();
        }

        private string TexteJour(int col)
        {
            if (_modeSemaine)
            {
                // lundi = 0 ... dimanche = 6
                return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)((col + 1) % 7));
            }
            return _dateDepart.AddDays(col).ToString(_formatJour);
        }

        private Rectangle BoutonEffacer(int col)
        {
            return new Rectangle(LARGEUR_HEURES + col * LARGEUR_COLONNE + 2, 36, 20, 20);
        }

        private Rectangle BoutonCopier(int col)
        {
            return new Rectangle(LARGEUR_HEURES + col * LARGEUR_COLONNE + 24, 36, LARGEUR_COLONNE - 26, 20);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            int nbJours = _tabRegionActive.GetLength(0);
            using (Brush actif = new SolidBrush(Color.SteelBlue))
            using (Pen trait = new Pen(Color.LightGray))
            using (Brush texte = new SolidBrush(ForeColor))
            {
                for (int row = 0; row < NB_INDEX_JOUR; row += 6)
                {
                    g.DrawString((row / 6).ToString("00") + ":00", Font, texte, 2, HAUTEUR_ENTETE + row * HAUTEUR_CASE - 2);
                }
                for (int col = 0; col < nbJours; col++)
                {
                    int x = LARGEUR_HEURES + col * LARGEUR_COLONNE;
                    g.DrawString(TexteJour(col), Font, texte, new RectangleF(x, 2, LARGEUR_COLONNE, 32));
                    Rectangle effacer = BoutonEffacer(col);
                    if (_imageSuppression != null)
                        g.DrawImage(_imageSuppression, effacer);
                    else
                        ControlPaint.DrawButton(g, effacer, ButtonState.Normal);
                    Rectangle copier = BoutonCopier(col);
                    ControlPaint.DrawButton(g, copier, ButtonState.Normal);
                    g.DrawString(_copyButtonText, Font, texte, copier);
                    for (int row = 0; row < NB_INDEX_JOUR; row++)
                    {
                        Rectangle cas = new Rectangle(x, HAUTEUR_ENTETE + row * HAUTEUR_CASE, LARGEUR_COLONNE - 1, HAUTEUR_CASE - 1);
                        if (_tabRegionActive[col, row])
                            g.FillRectangle(actif, cas);
                        g.DrawRectangle(trait, cas);
                    }
                }
            }
        }

        /// <summary>
        /// Case sous le point (coordonnées du contrôle), ou faux hors du planning
        /// </summary>
        private bool Case(Point p, out int col, out int row)
        {
            int x = p.X - AutoScrollPosition.X - LARGEUR_HEURES;
            int y = p.Y - AutoScrollPosition.Y - HAUTEUR_ENTETE;
            col = x < 0 ? -1 : x / LARGEUR_COLONNE;
            row = y < 0 ? -1 : y / HAUTEUR_CASE;
            return col >= 0 && col < _tabRegionActive.GetLength(0) && row >= 0 && row < NB_INDEX_JOUR;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Point p = new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y);
            int nbJours = _tabRegionActive.GetLength(0);
            for (int c = 0; c < nbJours; c++)
            {
                if (BoutonEffacer(c).Contains(p))
                {
                    for (int r = 0; r < NB_INDEX_JOUR; r++) _tabRegionActive[c, r] = false;
                    Invalidate();
                    return;
                }
                if (BoutonCopier(c).Contains(p))
                {
                    if (c + 1 < nbJours)
                    {
                        for (int r = 0; r < NB_INDEX_JOUR; r++) _tabRegionActive[c + 1, r] = _tabRegionActive[c, r];
                        Invalidate();
                    }
                    return;
                }
            }
            int col, row;
            if (Case(e.Location, out col, out row))
            {
                // le glisser donne à toutes les cases l'état inverse de la première
                _etatGlisser = !_tabRegionActive[col, row];
                _glisserEnCours = true;
                _tabRegionActive[col, row] = _etatGlisser;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int col, row;
            if (_glisserEnCours && e.Button == MouseButtons.Left && Case(e.Location, out col, out row) && _tabRegionActive[col, row] != _etatGlisser)
            {
                _tabRegionActive[col, row] = _etatGlisser;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _glisserEnCours = false;
        }
    }
}
