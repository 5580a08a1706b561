using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Windows.Forms;
using KiPrint;

namespace Impressions
{
    /// <summary>
    /// Classe qui gère un document devant servir à une impression ou à un export PDF.
    /// </summary>
    public class Document : IDisposable
    {
        #region Constructeurs, destructeur ...

        /// <summary>
        /// Constructeur de la classe, initialise le documentPrinter
        /// interne avec la taille par défaut de page et les marges déjà
        /// calculées.
        /// </summary>
        /// <param name="fFichier">Fichier à imprimer</param>
        public Document(Campagnes.FichierCampagnes fFichier)
        {
            this._fichier = fFichier;
            this._documentImpression = new PrintDocument();

            
            this._documentImpression.BeginPrint += new PrintEventHandler(Document_BeginPrint);
            this._documentImpression.PrintPage  += new PrintPageEventHandler(Document_PrintPage);
            this._documentImpression.EndPrint   += new PrintEventHandler(Document_EndPrint);

            // The top margin is used as a single value for all four sides, in hundredths of an
            // inch, as with the PrintDocument margins.
            this._margesUtilisateur = this._documentImpression.DefaultPageSettings.Margins.Top;

            // Reading Bounds can throw when no printer is installed; the page sizes then stay
            // empty until BeginPrint or ExportPDF sets them.
            try
            {
                this._taillePage            = this._documentImpression.DefaultPageSettings.Bounds;
                this._taillePageSansMarge   = new Rectangle(this._margesUtilisateur,
                                                            this._margesUtilisateur,
                                                            this._taillePage.Width - (this._margesUtilisateur * 2),
                                                            this._taillePage.Height - (this._margesUtilisateur * 2));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Imprime le document et ajoute le type 103 aux evenements.
        /// </summary>
        /// <returns></returns>
        public bool Imprimer()
        {
            /*==========================Evenement===================================*/
            bool ok = true;
            this._documentImpression.Print();
            Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Fichier, Utilisateurs.Evenement.TypesEvenements.FichierImprime, this._fichier.CheminFichier);
            /*======================================================================*/
            return ok;
        }
        #endregion

        /// <summary>
        /// Exporte un pdf.
        /// </summary>
        /// <param name="cCheminFichier"></param>
        /// <returns></returns>
        public bool ExportPDF(string cCheminFichier)
        {
            bool ok = true;
            this._typeImpression = PrintAction.PrintToFile;

            try
            {
                // Asian languages need a font with CJK glyphs; "Arial Unicode MS" is tried first,
                // then "Droid Sans Fallback", otherwise the current font is kept.
                if(this._languesAsiatiques.Contains(Global.Parametres.LireParametre<string>("Langue").ToLower()))
                {
                    bool fontExiste = false;

                    //Chinois/Japonais/Coreen

                    //Recherche format Windows
                    if (fontExiste == false)
                    {
                        foreach (FontFamily ff in FontFamily.Families)
                        {
                            if (ff.Name == "Arial Unicode MS")
                            {
                                fontExiste = true;
                                this._police = ff.Name;
                                break;
                            }
                        }
                    }

                    //Recherche format Linux
                    if (fontExiste == false)
                    {
                        foreach (FontFamily ff in FontFamily.Families)
                        {
                            if (ff.Name == "Droid Sans Fallback")
                            {
                                fontExiste = true;
                                this._police = ff.Name;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception) { this._police = "Arial"; }

            using (PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument())
            {
                PdfPage pageTmp = new PdfPage();

                // Margins are in hundredths of an inch; for example, 100 becomes 1 inch, which is
                // 72 points in the PDF.
                XUnit marges = new XUnit(this._margesUtilisateur / 100f, XGraphicsUnit.Inch);

                this._nbPages = 0;
                this._numeroPageEnCours = 1;

                // The PDF page size comes from a default PdfPage, in points, in place of the
                // printer bounds, so pages are laid out on the PDF page format.
                this._taillePage = new Rectangle(0, 
                                                 0,
                                                 (int)pageTmp.Width.Point,
                                                 (int)pageTmp.Height.Point);

                this._taillePageSansMarge = new Rectangle((int)marges.Point,
                                                          (int)marges.Point,
                                                          this._taillePage.Width - (int)(marges.Point * 2),
                                                          this._taillePage.Height - (int)(marges.Point * 2));

                foreach (Page pModele in this.PagesModeles)
                {
                    // The total is summed first so the progress bar and the "n/total" footer know
                    // the page count before drawing.
                    this._nbPages += pModele.CalculerNombrePagesReels();

                    if (pModele is PageTableauValeurs)
                    {
                        (pModele as PageTableauValeurs).InitialiserTableaux();
                    }

                    else if (pModele is PageActionsSignatures)
                    {
                        (pModele as PageActionsSignatures).InitialiserTableaux();
                    }

                    
                    // Each model is reset after its tables are initialized so that the export
                    // starts from its first row.
                    pModele.ReinitialiserIndex();
                }
                

                Global.OptionsGraphiques.AfficherFenetreProgression(Global.OptionsGenerales.NomApplication,
                                                                    Global.OptionsRegionales.RecupTraduction("Trad_genPDF"),
                                                                    0,
                                                                    this._nbPages);
                for (int i = 0; i < this.PagesModeles.Count; i++)
                {
                    Page p = this.PagesModeles[i];
                    bool pEncore = true;

                    p.ReinitialiserIndex();

                    // Dessiner sets pEncore to true while the model still has content, so a single
                    // model can produce several PDF pages.
                    while (pEncore)
                    {
                        PdfPage page = new PdfPage(document);
                        // Orientation is set before the XGraphics is created from the page and
                        // before the model draws.
                        if (p.Paysage)
                        {
                            page.Orientation = PdfSharp.PageOrientation.Landscape;
                        }
                        KiGraphics gr = new KiGraphics(XGraphics.FromPdfPage(page));

                        p.Dessiner(gr, ref pEncore);
                        document.AddPage(page);

                        // Incremented after each page so that the footer of the next page shows
                        // its own number.
                        this._numeroPageEnCours++;


                        Global.OptionsGraphiques.ChangerProgression(this._numeroPageEnCours);

                    }

                }


                document.Save(cCheminFichier);

                Global.OptionsGraphiques.ChangerProgression(this._nbPages);
                Global.OptionsGraphiques.MasquerFenetreChargement();
            }

            if(ok == true)
            {
                Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Fichier, Utilisateurs.Evenement.TypesEvenements.FichierExporte, this._fichier.CheminFichier);
            }

            // The font is put back to Arial after the export so that a later print does not keep
            // the Asian fallback font.
            this._police = "Arial";
            return ok;
        }

        /// <summary>
        /// Only the PrintDocument is disposed; the model pages are not disposed here.
        /// </summary>
        public void Dispose()
        {
            if(this._documentImpression != null)
            {
                this._documentImpression.Dispose();
            }
        }


        private readonly Bitmap _imageMesure = new Bitmap(1, 1);

        /// <summary>
        /// Surface de mesure de l'imprimante. Mono n'implémente pas CreateMeasurementGraphics :
        /// une image la remplace (gardée par le document : libgdiplus libère ses pixels avec elle),
        /// qui mesure dans la même unité que le graphique de l'impression.
        /// </summary>
        internal KiGraphics CreerGraphiqueMesure()
        {
            try
            {
                return new KiGraphics(this._documentImpression.PrinterSettings.CreateMeasurementGraphics());
            }
            catch (NotImplementedException)
            {
                return new KiGraphics(Graphics.FromImage(_imageMesure));
            }
        }

        #region Evenements documentPrinter

        /// <summary>
        /// Préparation de l'impression avant le rajout des pages
        /// par dessin.
        /// </summary>
        /// <param name="sende"></param>
        /// <param name="e"></param>
        private void Document_BeginPrint(object sende, PrintEventArgs e)
        {
            // In full preview, TypeImpression reports PrintToPrinter, so the preview window limits
            // in PrintPage are not applied.
            if (this._apercuComplet == true)
            {
                this._typeImpression = PrintAction.PrintToPrinter;
            }

            else
            {
                // Only printing and preview come here, never the PDF export; on Mono
                // e.PrintAction reads PrintToFile for every job, so the controller tells a preview.
                this._typeImpression = this._documentImpression.PrintController.IsPreview ? PrintAction.PrintToPreview : PrintAction.PrintToPrinter;
            }

            // Counters are reset at every print so that a second call to Print or a preview
            // refresh starts from the first page.
            this._nbPages           = 0;
            this._indexPageModeleEnCour = 0;
            this._numeroPageEnCours     = 1;
            this._impressionEnCours = true;
            // Landscape is forced off before the bounds are read, so the margin frame is always
            // computed for portrait; the page swaps width and height itself.
            this._documentImpression.DefaultPageSettings.Landscape = false;
            if(this.PagesModeles != null)
            {
                if (this.PagesModeles.Count > 0)
                {
                    // The page is the paper, as Bounds gives it on Windows; Mono's Bounds leaves out the margins.
                    this._taillePage = new Rectangle(0, 0, this._documentImpression.DefaultPageSettings.PaperSize.Width, this._documentImpression.DefaultPageSettings.PaperSize.Height);

                    this._taillePageSansMarge = new Rectangle(this._margesUtilisateur,
                                                              this._margesUtilisateur,
                                                              this._taillePage.Width - (this._margesUtilisateur * 2),
                                                              this._taillePage.Height - (this._margesUtilisateur * 2)
                                                              );

                    // Total pages are summed before anything is drawn so the footer can show
                    // "n/total" from the first page; each model is also reset to its start.
                    foreach (Page pagePreparation in this.PagesModeles)
                    {
                        this._nbPages += pagePreparation.CalculerNombrePagesReels();

                        pagePreparation.ReinitialiserIndex();
                    }

                    // The document name carries the page total.
                    this._documentImpression.DocumentName = this._nbPages.ToString();

                    if (this.TypeImpression == PrintAction.PrintToPreview)
                    {
                        KiPrint.KiGraphics gDocument = this.CreerGraphiqueMesure();
                        bool nePrendRienEnChargePourLaSuite = true;

                        // The loop runs while model pages remain or the last Dessiner call asked
                        // for another page, and stops once the counter reaches NumeroPageVisible,
                        // so the real print starts at that page.
                        while (this._indexPageModeleEnCour < this.PagesModeles.Count || nePrendRienEnChargePourLaSuite)
                        {
                            if (this._numeroPageEnCours == this._numeroPageVisible)
                            {
                                break;
                            }

                            else
                            {
                                // Pages before the visible one are drawn on a measurement surface
                                // only, so each model's internal index moves on just as in a real
                                // print.
                                this.PagesModeles[this._indexPageModeleEnCour].Dessiner(gDocument, ref nePrendRienEnChargePourLaSuite);

                                if (!nePrendRienEnChargePourLaSuite)
                                {
                                    this._indexPageModeleEnCour++;
                                }

                                this._numeroPageEnCours++;
                            }
                        }
                    }

                    // The first sheet takes the orientation of the model page at which printing
                    // will actually start.
                    if (this._indexPageModeleEnCour < this.PagesModeles.Count)
                    {
                        if (this.PagesModeles[this._indexPageModeleEnCour].Paysage == true)
                        {
                            this._documentImpression.DefaultPageSettings.Landscape = true;
                        }
                        else
                        {
                            this._documentImpression.DefaultPageSettings.Landscape = false;
                        }
                    }
                }
                else
                {
                    // With no model pages, the print is cancelled so that no empty sheet is
                    // produced.
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// MAJ des pages pour l'aperçu / impression à
        /// chaque nouvelle page demandée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The index is checked on both sides because BeginPrint may have moved past the last
            // model while skipping pages for the preview.
            if (this._indexPageModeleEnCour < this.PagesModeles.Count && this._indexPageModeleEnCour > -1)
            {
                // Pages are laid out in hundredths of an inch, a printer's Display unit, given to the
                // printer as points: Mono's PostScript job scales shapes but not text in Display.
                if (!this._documentImpression.PrintController.IsPreview)
                {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.Transform = new Matrix(0.72f, 0, 0, 0.72f, 0, 0);
                }
                KiPrint.KiGraphics gDocument = new KiPrint.KiGraphics(e.Graphics);
                Page dessin = this.PagesModeles[this._indexPageModeleEnCour];
                bool plusDePages = false;

                dessin.Dessiner(gDocument, ref plusDePages);

                // When the model reports more content, the same model is drawn again on the next
                // sheet; the index only moves on once the model is done.
                if (plusDePages == true)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    this._indexPageModeleEnCour++;

                    if (this._indexPageModeleEnCour < this.PagesModeles.Count)
                    {
                        // The orientation is set on the settings of the next sheet, because the
                        // current sheet has already been drawn.
                        e.PageSettings.Landscape    = this.PagesModeles[this._indexPageModeleEnCour].Paysage;
                        e.HasMorePages              = true;
                    }
                }

                this._numeroPageEnCours++;

                if(this.TypeImpression == PrintAction.PrintToPreview)
                {
                    // In preview, printing stops once the page number leaves the window from
                    // NumeroPageVisible to NumeroPageVisible + NombrePageVisible; for example,
                    // with 3 and 2, pages after 5 are not produced.
                    if(this.NumeroPageEnCours < this.NumeroPageVisible ||
                       this.NumeroPageEnCours > this.NumeroPageVisible + this.NombrePageVisible)
                    {
                        e.HasMorePages = false;
                    }
                }
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Réinitialise la page présentée pour une future impression
        /// et passe l'état impressionEnCours à false.
        /// </summary>
        /// <param name="sende"></param>
        /// <param name="e"></param>
        private void Document_EndPrint(object sende, PrintEventArgs e)
        {
            //Variables
            this._indexPageModeleEnCour = 0;
            this._numeroPageEnCours     = 1;
            this._impressionEnCours     = false;

            // The loop returns as soon as it finds a PageRapport and does nothing in any other
            // case.
            foreach(Page pPage in this._pagesModeles)
            {
                if(pPage is PageRapport)
                {
                    return;
                }
            }
        }
        #endregion

        #region Accesseurs

        /// <summary>
        /// Accesseur à l'objet PrintDocument renseigné
        /// dans la classe.
        /// </summary>
        public PrintDocument DocumentImpression
        {
            get { return this._documentImpression; }
        }
        /// <summary>
        /// Accesseur en lecture au type d'impression choisi
        /// par l'utilisateur.
        /// </summary>
        public PrintAction TypeImpression
        {
            get { return this._typeImpression; }
        }

        /// <summary>
        /// Permet de stocker une image pour l'en-tête du
        /// document. Cette image est affichée en haut à
        /// gauche du document et occupe une zone de
        /// hauteur minimale identique à la ligne :
        /// - Titre
        /// + Date / Heure de création.
        /// </summary>
        public System.Drawing.Image ImageEntete
        {
            get { return this._imageEntete; }
            set
            {
                this._imageEntete = value;
            }
        }


        /// <summary>
        /// Accesseur en lecture au List de pages
        /// servant de modèles à l'impression.
        /// </summary>
        public List<Page> PagesModeles
        {
            get { return this._pagesModeles; }
        }

        /// <summary>
        /// Accesseur en lecture à la zone de la page
        /// à visualiser/imprimer.
        /// </summary>
        public Rectangle TaillePage
        {
            get { return this._taillePage; }
        }
        /// <summary>
        /// Accesseur à la propriété marges
        /// renseigné dans la classe.
        /// </summary>
        public int Marges
        {
            get { return this._margesUtilisateur; }
            set
            {
                this._margesUtilisateur = value;

            }
        }
        /// <summary>
        /// Accesseur en lecture au cadre imprimable
        /// de page.
        /// </summary>
        public Rectangle TaillePageSansMarge
        {
            get { return this._taillePageSansMarge; }
        }

        /// <summary>
        /// Permet de renseigner la police à utiliser
        /// pour le document en lecture/écriture
        /// </summary>
        public string Police
        {
            get { return this._police; }
            set { this._police = value; }
        }
        /// <summary>
        /// Renvoi le numéro de page actuellement dessinée.
        /// </summary>
        public int NumeroPageEnCours
        {
            get { return this._numeroPageEnCours; }
        }
        /// <summary>
        /// écriture/lecture du numéro de page visible
        /// à afficher dans l'aperçu avant impression.
        /// </summary>
        public int NumeroPageVisible
        {
            get { return this._numeroPageVisible; }
            set { this._numeroPageVisible = value; }
        }
        /// <summary>
        /// Lecture au nombre de page total pour ce document.
        /// </summary>
        public int NombrePages
        {
            get { return this._nbPages; }
        }
        /// <summary>
        /// Ecriture/Lecture au nombre de page visible devant être
        /// prévisualisé.
        /// </summary>
        public int NombrePageVisible
        {
            get { return this._nbPagesVisibles; }
            set { this._nbPagesVisibles = value; }
        }
        /// <summary>
        /// Permet d'écrire/lire si il faut imprimer la
        /// date et l'heure dans l'entête du document.
        /// </summary>
        public bool ImprimerDateEtHeure
        {
            get { return this._imprimerDateEtHeure; }
            set { this._imprimerDateEtHeure = value; }
        }

        /// <summary>
        /// Permet d'écrire/lire si il faut imprimer le
        /// chemin du fichier dans le pied de page du docuement.
        /// </summary>
        public bool ImprimerCheminFichier
        {
            get { return this._imprimerCheminDuFichier; }
            set { this._imprimerCheminDuFichier = value; }
        }
        /// <summary>
        /// Permet d'écrire/lire le fait d'imprimer les numeros de page
        /// en cours dans le pied de page.
        /// </summary>
        public bool ImprimerNumeroPageEnCours
        {
            get { return this._imprimerNumeroPageEnCours; }
            set { this._imprimerNumeroPageEnCours = value; }
        }
        /// <summary>
        /// Permet d'écrire/lire le fait d'imprimer le nombre total de pages
        /// dans le pied de page.
        /// </summary>
        public bool ImprimerNombrePageTotale
        {
            get { return this._imprimerNombrePageTotale; }
            set { this._imprimerNombrePageTotale = value; }
        }
        #endregion

        #region Accesseur/Mutateur booleen
        /// <summary>
        /// Gestion de l'Aperçu Complet
        /// </summary>
        public bool ApercuComplet
        {
            get
            {
                return this._apercuComplet;
            }

            set
            {
                this._apercuComplet = value;
            }
        }
        #endregion

        #region Variables privées
        /// <summary>
        /// Codes are compared with the lower-cased "Langue" setting, so entries must stay
        /// lower-case.
        /// </summary>
        internal string[] _languesAsiatiques = {"zh-chs" , "zh-cht", "ko", "ja"};
        internal Campagnes.FichierCampagnes _fichier;
        internal PrintDocument _documentImpression;
        internal PrintAction _typeImpression        = PrintAction.PrintToPrinter;
        internal List<Page> _pagesModeles           = new List<Page>();
        internal Image _imageEntete;
        internal Rectangle _taillePage;
        internal Rectangle _taillePageSansMarge;
        internal int _margesUtilisateur;
        internal string _police                     = "Arial";
        internal int _numeroPageEnCours             = 1;
        internal int _indexPageModeleEnCour         = 0;
        internal int _numeroPageVisible             = 1;
        internal int _nbPages                       = 0;
        internal int _nbPagesVisibles               = 1;
        internal bool _impressionEnCours            = false;
        internal bool _imprimerDateEtHeure          = true;
        internal bool _imprimerCheminDuFichier      = true;
        internal bool _imprimerNumeroPageEnCours    = true;
        internal bool _imprimerNombrePageTotale     = true;
        internal bool _apercuComplet                = false;
        #endregion
    }
}
