/*
 * Draws a horizontal bar of equal squares and colours part of it. In the normal mode the coloured
 * part is a fill that grows with Valeur out of Maximum. In ModeBoucle it is instead a single
 * square-wide block that sweeps from left to right. Every property setter stores its field and
 * calls Invalidate, so all drawing is done in OnPaint from the current field values. In ModeBoucle
 * a thread-pool timer advances _valeur and wraps it at Maximum, and Dispose stops that timer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace Global
{
    /* Contrôle affichant une barre de progression composée de carrés */
    public class CTRL_chargement : Control
    {
        //**************************************************************************
        //                               CHAMPS
        //**************************************************************************

        /* Minuterie utilisée en mode boucle */
        private System.Threading.Timer _timerActualisation;
        /* Valeur actuelle de la barre */
        private int _valeur;
        /* Indique si la barre défile sans se remplir */
        private bool _modeBoucle;
        /* Espace entre deux carrés */
        private int _margeInterieur = 3;
        /* Valeur maximale de la barre */
        private int _maximum = 100;
        /* Nombre de carrés */
        private int _division = 10;
        /* Couleur des carrés inactifs */
        private Color _couleurCarreInactif = Color.FromArgb(245, 200, 190);
        /* Couleur des carrés actifs */
        private Color _couleurCarreActif = Color.FromArgb(204, 0, 0);

        private System.ComponentModel.IContainer components;

        //**************************************************************************
        //                               PROPRIETES
        //**************************************************************************

        /* Couleur des carrés inactifs */
        public Color CouleurInactif
        {
            get { return _couleurCarreInactif; }
            set { _couleurCarreInactif = value; Invalidate(); }
        }

        /* Couleur des carrés actifs */
        public Color CouleurActif
        {
            get { return _couleurCarreActif; }
            set { _couleurCarreActif = value; Invalidate(); }
        }

        /* Valeur de la barre */
        public int Valeur
        {
            get { return _valeur; }
            // No clamping is done here; the clip in OnPaint keeps any fill inside the squares.
            set { _valeur = value; Invalidate(); }
        }

        /* Valeur maximale de la barre */
        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Invalidate(); }
        }

        /* Nombre de carrés de la barre */
        public int Division
        {
            get { return _division; }
            // OnPaint divides by this value, so it must stay above zero.
            set { _division = value; Invalidate(); }
        }

        /* En ce mode, la barre défile sans jamais se remplir */
        public bool ModeBoucle
        {
            get { return _modeBoucle; }
            set
            {
                _modeBoucle = value;

                //arrête la minuterie existante
                if (_timerActualisation != null)
                {
                    // The old timer is disposed before any new one is made, so at most one timer
                    // runs; setting true again restarts the sweep rather than adding a second
                    // timer.
                    _timerActualisation.Dispose();
                }

                if (_modeBoucle)
                {
                    // First tick after 20 ms, then every 20 ms; with Maximum 100 the block crosses
                    // the bar in 100 ticks, about two seconds.
                    _timerActualisation = new System.Threading.Timer(new TimerCallback(Timer_tick), null, 20, 20);
                }
                else
                {
                    // Turning the mode off leaves _valeur where the sweep stopped, and the plain
                    // fill shows that value until Valeur is set.
                    _timerActualisation = null;
                }
                Invalidate();
            }
        }

        //**************************************************************************
        //                               METHODES
        //**************************************************************************

        /* Constructeur du contrôle */
        public CTRL_chargement()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        /* Fait avancer la barre en mode boucle */
        private void Timer_tick(object pParametre)
        {
            // Runs on a thread-pool thread, not the UI thread; the wrap keeps _valeur between 0
            // and Maximum-1.
            _valeur++;
            if (_valeur >= _maximum)
            {
                _valeur = 0;
            }

            // Any exception from Invalidate on this thread is swallowed, so the callback never
            // throws.
            try
            {
                Invalidate();
            }
            catch (Exception)
            {
            }
        }

        /* Dessine les carrés de la barre */
        protected override void OnPaint(PaintEventArgs e)
        {
            using (GraphicsPath oChemin = new GraphicsPath())
            using (Brush oPinceauActif = new SolidBrush(_couleurCarreActif))
            using (Brush oPinceauInactif = new SolidBrush(_couleurCarreInactif))
            {
                // The control's Margin serves as inner padding and _margeInterieur as the gap
                // between squares. With the form's 351x24 size, margins 10/8/3/10 and 10 squares:
                // (351-10-3-9*3)/10 = 31 px wide and 24-8-10 = 6 px high.
                int nLargeurCarre = (Width - Margin.Left - Margin.Right - (_division - 1) * _margeInterieur) / _division;
                int nHauteurCarre = Height - Margin.Top - Margin.Bottom;
                int nDebut = 0;
                int nLargeur = 0;

                //ajoute chaque carré au chemin
                for (int i = 0; i < _division; i++)
                {
                    oChemin.AddRectangle(new Rectangle(Margin.Left + i * (nLargeurCarre + _margeInterieur), Margin.Top, nLargeurCarre, nHauteurCarre));
                }

                using (Region oRegion = new Region(oChemin))
                {
                    // With Maximum at zero or below, nDebut and nLargeur stay 0, so only the
                    // inactive squares are drawn.
                    if (_maximum > 0)
                    {
                        if (_modeBoucle)
                        {
                            // The integer division happens first: (351+31+31)/100 = 4, so the
                            // block starts at 4*_valeur-31. That runs from -31, hidden on the
                            // left, at 0 to 365, past the right edge, at 99.
                            nDebut = (Width + nLargeurCarre + nLargeurCarre) / _maximum * _valeur - nLargeurCarre;
                            nLargeur = nLargeurCarre;
                        }
                        else
                        {
                            nDebut = Margin.Left;
                            // The fill width is the pitch of all squares scaled by Valeur/Maximum:
                            // (31+3)*10 = 340, so Valeur 50 of 100 gives 170 px, exactly five
                            // squares from Margin.Left.
                            nLargeur = Convert.ToInt32((float)((nLargeurCarre + _margeInterieur) * _division) / (float)_maximum * _valeur);
                        }
                    }

                    // Clipping to the squares' region makes the active rectangle, which spans the
                    // gaps, colour only the inside of the squares.
                    e.Graphics.Clip = oRegion;
                    e.Graphics.FillPath(oPinceauInactif, oChemin);
                    e.Graphics.FillRectangle(oPinceauActif, nDebut, Margin.Top, nLargeur, nHauteurCarre);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Stops the loop timer so that no further tick calls Invalidate on a disposed control.
            if (disposing && _timerActualisation != null)
            {
                _timerActualisation.Dispose();
                _timerActualisation = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ForeColor = Color.Indigo;
            this.Size = new Size(404, 200);
            this.ResumeLayout(false);
        }
    }
}
