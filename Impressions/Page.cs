/*
 * Base page model used by Document for printing and PDF export. Each Dessiner call rebuilds the
 * fonts from the parent document's current font name and measures their line heights on the
 * surface it is given. It then lays out a header (optional scaled logo, campaign name, date) at
 * the top and a footer (file path, page number) at the bottom of the margin-less page area. The
 * body area left between them is stored in _zoneDessinRestante and _curseurDessin. Document calls
 * ReinitialiserIndex and CalculerNombrePagesReels before drawing, then Dessiner once per produced
 * sheet, advancing its page number after each call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using KiPrint;

namespace Impressions
{
    public class Page : IDisposable
    {
        #region Constructeurs / Destructeur

        /// <summary>
        /// Fonts and formats made here are rebuilt by every Dessiner call, so a font name set on
        /// the document after construction, such as the one ExportPDF may choose for Asian
        /// languages, still applies when drawing.
        /// </summary>
        public Page(Document dDocumentParent, Campagnes.FichierCampagnes cCampagnes)
        {
            this._documentParent = dDocumentParent;
            this._fichierCampagnes = cCampagnes;

            //Polices
            this._policeTitre       = new Font(this._documentParent.Police,  18, System.Drawing.FontStyle.Bold);
            this._policeSousTitre   = new Font(this._documentParent.Police,  15, System.Drawing.FontStyle.Bold);
            this._policeTexteGras   = new Font(this._documentParent.Police,  10, System.Drawing.FontStyle.Bold);
            this._policeTexte       = new Font(this._documentParent.Police,  10, System.Drawing.FontStyle.Regular);
            this._policeReduite     = new Font(this._documentParent.Police,  8, System.Drawing.FontStyle.Regular);
            this._policeReduiteGras = new Font(this._documentParent.Police, 8, System.Drawing.FontStyle.Bold);

            //Formatteurs
            this._alignementDroite              = new StringFormat();
            this._alignementDroite.LineAlignment= StringAlignment.Center;
            this._alignementDroite.Alignment    = StringAlignment.Far;

            this._alignementGauche              = new StringFormat();
            this._alignementGauche.LineAlignment= StringAlignment.Near;
            this._alignementGauche.Alignment    = StringAlignment.Near;

            this._alignementCentre                  = new StringFormat();
            this._alignementCentre.LineAlignment    = StringAlignment.Center;
            this._alignementCentre.Alignment        = StringAlignment.Center;
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Draws the header and footer and leaves the body rectangle in _curseurDessin. The base
        /// version never assigns nNouvellePageNecessaire, so the value the caller passed in stays
        /// unchanged.
        /// </summary>
        public virtual void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            //Polices
            this._policeTitre       = new Font(this._documentParent.Police,  18, System.Drawing.FontStyle.Bold);
            this._policeSousTitre   = new Font(this._documentParent.Police,  15, System.Drawing.FontStyle.Bold);
            this._policeTexteGras   = new Font(this._documentParent.Police,  10, System.Drawing.FontStyle.Bold);
            this._policeTexte       = new Font(this._documentParent.Police,  10, System.Drawing.FontStyle.Regular);
            this._policeReduite     = new Font(this._documentParent.Police,  8, System.Drawing.FontStyle.Regular);
            this._policeReduiteGras = new Font(this._documentParent.Police, 8, System.Drawing.FontStyle.Bold);

            // Heights are measured on the surface being drawn, so they are in the same unit as its
            // layout coordinates. Page layout uses hundredths of an inch when printing and points
            // when exporting to PDF, so cached heights from another surface would misplace text.
            this._hauteurPoliceTitre        = (int)gGraphics.MeasureString("Titre",     this._policeTitre).Height;
            this._hauteurPoliceSousTitre    = (int)gGraphics.MeasureString("Sous titre",this._policeSousTitre).Height;
            this._hauteurPoliceTexteGras    = (int)gGraphics.MeasureString("Texte gras",this._policeTexteGras).Height;
            this._hauteurPoliceTexte        = (int)gGraphics.MeasureString("Texte",     this._policeTexte).Height;
            this._hauteurPoliceReduite      = (int)gGraphics.MeasureString("Texte",     this._policeReduite).Height;
            this._hauteurPoliceReduiteGras  = (int)gGraphics.MeasureString("Texte",     this._policeReduiteGras).Height;

            gGraphics.SmoothingMode = SmoothingMode.HighQuality;
            gGraphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // These quality settings exist only on a GDI+ Graphics, so they are applied only when
            // one is wrapped.
            if(gGraphics.graphicsGDI != null)
            {
                gGraphics.graphicsGDI.CompositingQuality = CompositingQuality.HighQuality;
                gGraphics.graphicsGDI.InterpolationMode = InterpolationMode.HighQualityBicubic;
            }

            // Rectangle is a value type, so this copies the document's frame and later shrinking
            // never touches it. In landscape the size is swapped but X and Y are kept: with a 100
            // margin on an 850×1100 page, 650×900 becomes 900×650.
            this._zoneDessinRestante = this._documentParent.TaillePageSansMarge;

            if (this._paysage == true)
            {
                this._zoneDessinRestante.Width  = this._documentParent.TaillePageSansMarge.Height;
                this._zoneDessinRestante.Height = this._documentParent.TaillePageSansMarge.Width;
            }

            // The header must run first: it moves Y down and reduces Height by the same amount, so
            // the bottom edge the footer relies on is unchanged.
            this.DessinerEntete(gGraphics);
            this.DessinerPiedDePage(gGraphics);

            this._curseurDessin = this._zoneDessinRestante;
        }

        /// <summary>
        /// Hook called by Document before counting and before drawing; the base page has no
        /// position to rewind.
        /// </summary>
        public virtual void ReinitialiserIndex()
        {
        }

        /// <summary>
        /// Document adds these counts into its page total, which the footer prints as
        /// "current/total".
        /// </summary>
        public virtual int CalculerNombrePagesReels()
        {
            return 1;
        }

        public void Dispose()
        {
            if(this._policeTitre != null)
            {
                this._policeTitre.Dispose();
            }

            if(this._policeSousTitre != null)
            {
                this._policeSousTitre.Dispose();
            }

            if (this._policeTexte != null)
            {
                this._policeTexte.Dispose();
            }
            if(this._policeTexteGras != null)
            {
                this._policeTexteGras.Dispose();
            }
            if(this._alignementDroite != null)
            {
                this._alignementDroite.Dispose();
            }
            if(this._alignementGauche != null)
            {
                this._alignementGauche.Dispose();
            }
        }
        #endregion

        #region Methodes privees
        private void DessinerEntete(KiGraphics gGraphics)
        {
            // The header block is at least one title line plus one text line high; local grows if
            // the logo needs more height.
            int largeur = 0, hauteur = 0, local = this._hauteurPoliceTitre + this._hauteurPoliceTexte;

            gGraphics.AddPanel("Header", this._zoneDessinRestante.X, this._zoneDessinRestante.Y);

            if (this._documentParent.ImageEntete != null)
            {
                Image imageEntete;

                // The logo is drawn from a clone, while the sizes below are computed from the
                // document's image.
                imageEntete = this._documentParent.ImageEntete.Clone() as Image;

                // The logo is scaled to height local with its aspect ratio kept. Example: a
                // 200×100 image with local 45 gives 90×45.
                float multiplicateur = (float)local / (float)this._documentParent.ImageEntete.Height;

                 largeur = System.Convert.ToInt32(this._documentParent.ImageEntete.Width * multiplicateur);
                 hauteur = System.Convert.ToInt32(this._documentParent.ImageEntete.Height * multiplicateur);

                // Height grows one unit at a time until the drawn area reaches 5800. For the
                // 200×100 image this stops at local 54 (108×54 = 5832), which becomes the header
                // height.
                while (largeur * hauteur < 5800)
                {
                    local++;
                    multiplicateur = (float)local / (float)this._documentParent.ImageEntete.Height;

                     largeur = System.Convert.ToInt32(this._documentParent.ImageEntete.Width * multiplicateur);
                     hauteur = System.Convert.ToInt32(this._documentParent.ImageEntete.Height * multiplicateur);
                }

                this._curseurDessin.X       = this._zoneDessinRestante.X;
                this._curseurDessin.Y       = this._zoneDessinRestante.Y;
                this._curseurDessin.Width   = largeur;
                this._curseurDessin.Height  = local;

                if(largeur > 0 && hauteur > 0)
                {
                    imageEntete.Tag = "LogoImpression";
                    gGraphics.DrawImage(imageEntete, this._curseurDessin);
                }
            }

            if(this.FichierCampagnes.Campagnes.Length > 0)
            {
                this._curseurDessin.X       = this._zoneDessinRestante.X + largeur;
                // The title is placed so that it and the date line end together at the bottom of
                // the header block, to the right of the logo.
                this._curseurDessin.Y       = this._zoneDessinRestante.Y + local - this._hauteurPoliceTitre - this._hauteurPoliceTexte;
                this._curseurDessin.Width   = this._zoneDessinRestante.Width - largeur;
                this._curseurDessin.Height  = this._hauteurPoliceTitre;

                gGraphics.DrawString(this._fichierCampagnes.NomCampagnes,
                                     this._policeTitre,
                                     System.Drawing.Brushes.Black,
                                     this._curseurDessin,
                                     this._alignementDroite);
            }


            if (this._documentParent.ImprimerDateEtHeure == true)
            {
                this._curseurDessin.X       = this._zoneDessinRestante.X + largeur;
                // The date line sits on the last text line of the header block, right-aligned.
                this._curseurDessin.Y       = this._zoneDessinRestante.Y + local - this._hauteurPoliceTexte;
                this._curseurDessin.Width   = this._zoneDessinRestante.Width - largeur;
                this._curseurDessin.Height  = this._hauteurPoliceTexte;
                gGraphics.DrawString(DateTime.Now.ToString(),
                                     this._policeTexte,
                                     System.Drawing.Brushes.Black,
                                     this._curseurDessin,
                                     this._alignementDroite);
            }


            // Everything below the header block remains for the footer and the body.
            this._zoneDessinRestante.Y      += local;
            this._zoneDessinRestante.Height -= local;
        }

        private void DessinerPiedDePage(KiGraphics gGraphics)
        {
            bool dessinerQuelqueChose = false;

            // The footer panel starts two text lines above the bottom of the remaining zone,
            // whether or not anything is drawn in it.
            gGraphics.AddPanel("Footer", this._zoneDessinRestante.X, this._zoneDessinRestante.Y + this._zoneDessinRestante.Height - (this._hauteurPoliceTexte * 2));

            if (this._documentParent.ImprimerCheminFichier == true && this.FichierCampagnes.Campagnes.Length > 0)
            {
                this._curseurDessin.X       = this._zoneDessinRestante.X;
                this._curseurDessin.Y       = this._zoneDessinRestante.Y + this._zoneDessinRestante.Height - (this._hauteurPoliceTexte * 2);
                // The file path gets the whole width except the last 70 units, which are kept for
                // the page number.
                this._curseurDessin.Width   = this._zoneDessinRestante.Width - 70;
                this._curseurDessin.Height  = this._hauteurPoliceTexte * 2;

                gGraphics.DrawString(this._fichierCampagnes.CheminFichier,
                                     this._policeTexte,
                                     System.Drawing.Brushes.Black,
                                     this._curseurDessin,
                                     this._alignementGauche);

                dessinerQuelqueChose = true;
            }

            if (this._documentParent.ImprimerNumeroPageEnCours == true)
            {
                string numeroPage = this._documentParent.NumeroPageEnCours.ToString();

                if (this._documentParent.ImprimerNombrePageTotale == true)
                {
                    // With the total enabled, sheet 3 of 12 prints "3/12". The total is the sum
                    // Document computed from CalculerNombrePagesReels.
                    numeroPage = numeroPage + "/" + this._documentParent._nbPages.ToString();
                }

                this._curseurDessin.X       = this._zoneDessinRestante.X + this._zoneDessinRestante.Width - 70;
                this._curseurDessin.Y       = this._zoneDessinRestante.Y + this._zoneDessinRestante.Height - (this._hauteurPoliceTexte * 2);
                this._curseurDessin.Width   = 70;
                this._curseurDessin.Height  = this._hauteurPoliceTexte * 2;

                gGraphics.DrawString(numeroPage, 
                                     this._policeTexte, 
                                     System.Drawing.Brushes.Black, 
                                     this._curseurDessin,
                                     this._alignementDroite);

                dessinerQuelqueChose = true;
            }

            // The two-line footer band is taken from the body only when something was drawn in it.
            if (dessinerQuelqueChose == true)
            {
                this._zoneDessinRestante.Height -= this._hauteurPoliceTexte * 2;
            }
        }
        #endregion

        #region Accesseurs/mutateurs


        /// <summary>
        /// Gere le fichier de campagnes de la page
        /// </summary>
        public Campagnes.FichierCampagnes FichierCampagnes
        {
            get
            {
                return this._fichierCampagnes;
            }
            set
            {
                this._fichierCampagnes = value;
            }
        }

        /// <summary>
        /// Ecriture/Lecture à la propriété documentParent
        /// pour tous types de pages.
        /// </summary>
        public Document DocumentParent
        {
            get { return this._documentParent; }
            set { this._documentParent = value; }
        }

        /// <summary>
        /// Accesseur à la propriété paysage de la page.
        /// </summary>
        public bool Paysage
        {
            get { return this._paysage; }
            set { this._paysage = value; }
        }
        #endregion

        #region Variables privées
        internal Campagnes.FichierCampagnes _fichierCampagnes = new Campagnes.FichierCampagnes();
        internal StringFormat _alignementDroite;
        internal StringFormat _alignementGauche;
        internal StringFormat _alignementCentre;
        /// <summary>
        /// Working rectangle reused by the header and footer for each item. After Dessiner it holds
        /// the body area left for content.
        /// </summary>
        internal Rectangle  _curseurDessin;
        internal Document   _documentParent;
        internal bool       _paysage;
        internal Font       _policeSousTitre;
        internal Font       _policeTexte;
        internal Font       _policeTexteGras;
        internal Font       _policeTitre;
        internal Font       _policeReduite;
        internal Font       _policeReduiteGras;
        internal int        _hauteurPoliceTitre;
        internal int        _hauteurPoliceSousTitre;
        internal int        _hauteurPoliceTexteGras;
        internal int        _hauteurPoliceTexte;
        internal int        _hauteurPoliceReduite;
        internal int        _hauteurPoliceReduiteGras;
        /// <summary>
        /// Area still free on the current sheet. It starts as the margin-less page and shrinks by
        /// the header height and, when anything is drawn, by the footer band.
        /// </summary>
        internal Rectangle  _zoneDessinRestante;
        #endregion
    }
}
