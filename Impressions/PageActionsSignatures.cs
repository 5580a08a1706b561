/*
 * Prints the file's signatures and actions as two stacked tables. Each table is drawn by a
 * PrintTableTool that remembers the next row, so a table can run across several pages.
 * InitialiserTableaux builds both tools from the current page size and loads the rows. Dessiner is
 * then called once per page and reports through its ref flag whether another page is needed.
 * ReinitialiserIndex rewinds both tools, and CalculerNombrePagesReels runs the same loop on a
 * measuring surface to count the pages.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using KiPrint;
using KiPrint.structs;
using Campagnes;
using Global;

namespace Impressions
{
    /// <summary>
    /// Page des signatures et des actions (audit trail) du fichier, en deux tableaux l'un sous
    /// l'autre, chacun pouvant continuer sur les pages suivantes.
    /// </summary>
    public class PageActionsSignatures : Page
    {
        #region Attributs
        private PrintTableTool _outilsDessinTableauSignatures;
        private PrintTableTool _outilsDessinTableauActions;
        private Color _couleurText = Color.Red;
        private Color _couleurAlternance = Color.White;
        private int _espacementZone = 40;
        /// <summary>
        /// Dessiner reads both flags on every call. A table that is switched off is still built and
        /// rewound, but it is never drawn.
        /// </summary>
        private bool _imprimerSignature = true;
        private bool _imprimerActions = true;
        #endregion

        #region Constructeur
        public PageActionsSignatures(Document dDocumentParent, FichierCampagnes cCampagnes)
            : base(dDocumentParent, cCampagnes)
        {
            _couleurText = OptionsGraphiques.RecupCouleur("CouleurFonce");
            _couleurAlternance = OptionsGraphiques.RecupCouleur("CouleurClair");

            InitialiserTableaux();
        }
        #endregion

        #region Méthodes Public
        /// <summary>
        /// Dessine la suite des tableaux choisis ; nNouvellePageNecessaire revient à true tant
        /// qu'il reste des lignes.
        /// </summary>
        public override void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            // The flag starts false on every page and is set to true below wherever a table still
            // has rows left.
            nNouvellePageNecessaire = false;
            base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

            // Place prise au-dessus (en-tête) et en dessous (pied de page) de la zone libre.
            int hauteurAuDessus = _zoneDessinRestante.Y - _documentParent.TaillePageSansMarge.Y;
            // Example: printable area at Y = 50 with height 1000, free zone at Y = 150 with height
            // 800. That gives 100 above and 1000 - 800 - 100 = 100 below. Both values are passed
            // to ImprimerPageTableau with the running offset.
            int hauteurEnDessous = _documentParent.TaillePageSansMarge.Height - _zoneDessinRestante.Height - hauteurAuDessus;
            int decalageY = 0;

            // A null slot means the table is switched off. The titles array uses the same indexes,
            // signatures first and actions second.
            PrintTableTool[] outils = { _imprimerSignature ? _outilsDessinTableauSignatures : null,
                                        _imprimerActions ? _outilsDessinTableauActions : null };
            string[] titres = { OptionsRegionales.RecupTraduction("Trad_signatures", ""),
                                OptionsRegionales.RecupTraduction("Trad_auditTrail", "") };

            using (Pen styloLigne = new Pen(Color.Gray, 2))
            using (Brush brushTitre = new SolidBrush(_couleurText))
            {
                styloLigne.DashStyle = DashStyle.Dot;

                for (int i = 0; i < outils.Length; i++)
                {
                    // A table finished on an earlier page is skipped. So when only actions spill
                    // over, the actions table restarts at the top of the next page with its title
                    // repeated.
                    if (outils[i] == null || outils[i].finDtPrint)
                    {
                        continue;
                    }

                    // Heights follow the fonts: the header is the bold text height plus 4, and a
                    // row is two text lines plus 4.
                    outils[i].miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 4;
                    outils[i].miseEnPage.hauteurLine = _hauteurPoliceTexte * 2 + 4;
                    // This covers the gap, the subtitle and the rule below it. For example, a
                    // 14-unit subtitle font gives 40 + 14 + 12 = 66.
                    int hauteurTitre = _espacementZone + _hauteurPoliceSousTitre + 12;

                    // Le second tableau passe à la page suivante si son titre et une ligne ne
                    // tiennent plus.
                    if (decalageY > 0 && _zoneDessinRestante.Height - decalageY < hauteurTitre + outils[i].miseEnPage.hauteurHeader + outils[i].miseEnPage.hauteurLine)
                    {
                        // The test runs only when something is already drawn on this page, so the
                        // first table on a page is always started. Returning here leaves that
                        // tool's row index untouched.
                        nNouvellePageNecessaire = true;
                        return;
                    }

                    _curseurDessin.Y = _zoneDessinRestante.Y + decalageY + _espacementZone;
                    _curseurDessin.Height = _hauteurPoliceSousTitre;
                    gGraphics.DrawString(titres[i], _policeSousTitre, brushTitre, _curseurDessin, _alignementGauche);
                    _curseurDessin.Y += _curseurDessin.Height + 2;
                    gGraphics.DrawLine(styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    decalageY += hauteurTitre;
                    int ligneDepart = outils[i].indexDtLine;
                    outils[i].ImprimerPageTableau(gGraphics, hauteurAuDessus, hauteurEnDessous, decalageY);

                    // Rows left over mean the table filled the page, and the next call resumes
                    // from indexDtLine.
                    if (!outils[i].finDtPrint)
                    {
                        nNouvellePageNecessaire = true;
                        return;
                    }
                    // Moves the offset past the drawn table. For example, 5 rows with a 20 header
                    // and 32-unit rows gives 20 + 5 × 32 = 180.
                    decalageY += (int)(outils[i].miseEnPage.hauteurHeader + (outils[i].indexDtLine - ligneDepart) * outils[i].miseEnPage.hauteurLine);
                }
            }

            // This is reached only once every selected table is finished, so the rows start again
            // from 0 on the next pass.
            ReinitialiserIndex();
        }

        public override void ReinitialiserIndex()
        {
            foreach (PrintTableTool outil in new[] { _outilsDessinTableauSignatures, _outilsDessinTableauActions })
            {
                outil.ResetIndexPage();
                outil.indexDtLine = 0;
                outil.finDtPrint = false;
            }
        }

        /// <summary>
        /// Compte les pages en dessinant sur une surface de mesure.
        /// </summary>
        public override int CalculerNombrePagesReels()
        {
            KiGraphics gGraphicsPage;
            bool nouvellePage = true;
            int nombreDePages = 0;

            // A PDF target is measured on a throwaway PDF page, so counting uses the same graphics
            // kind as the file output.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                gGraphicsPage = new KiGraphics(XGraphics.FromPdfPage(new PdfPage(new PdfDocument())));
            }
            else
            {
                gGraphicsPage = _documentParent.CreerGraphiqueMesure();
            }

            // Rebuilding reloads the rows and the page size, and starts both tools at row 0.
            InitialiserTableaux();

            // Each Dessiner call stands for one page. With both tables off, the first call leaves
            // the flag false, so the count is 1.
            while (nouvellePage)
            {
                Dessiner(gGraphicsPage, ref nouvellePage);
                nombreDePages++;
            }

            ReinitialiserIndex();
            return nombreDePages;
        }

        /// <summary>
        /// Initialise les tableaux des signatures et des actions sur la taille de page en cours.
        /// </summary>
        public void InitialiserTableaux()
        {
            MiseEnPage miseEnPageLocale = new MiseEnPage();
            miseEnPageLocale.hauteurPage = _documentParent.TaillePage.Height;
            miseEnPageLocale.largeurPage = _documentParent.TaillePage.Width;

            float marges = _documentParent.Marges;
            // Example for a PDF: Marges = 50 becomes 0.5 inch, which is 36 points. Other targets
            // keep the value unchanged.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                // Marges en centièmes de pouce, converties en points pour le PDF.
                marges = (float)new XUnit(_documentParent.Marges / 100f, XGraphicsUnit.Inch).Point;
            }
            miseEnPageLocale.margeBottom = marges;
            miseEnPageLocale.margeLeft = marges;
            miseEnPageLocale.margeRight = marges;
            miseEnPageLocale.margeTop = marges;
            miseEnPageLocale.hauteurHeader = 20.0f;
            miseEnPageLocale.hauteurLine = 20.0f;

            _outilsDessinTableauSignatures = NouvelOutil(miseEnPageLocale, "Trad_Nom", "Trad_Type");
            _outilsDessinTableauActions = NouvelOutil(miseEnPageLocale, "Trad_Type", "Trad_detail");

            // Cells follow the column order set in NouvelOutil: date, identifier, full name, type.
            // A signature without a user gets null in both user cells.
            foreach (Signature signature in _fichierCampagnes.Signatures)
            {
                _outilsDessinTableauSignatures.TableToPrint.Rows.Add(signature.DateHeure,
                                                                     signature.Utilisateur != null ? signature.Utilisateur.Identifiant : null,
                                                                     signature.Utilisateur != null ? signature.Utilisateur.NomComplet : null,
                                                                     signature.recupTypeSignatureTraduction());
            }

            // Action rows carry the date, identifier, action type and details; the user's full
            // name is not printed here.
            foreach (Campagnes.Action action in _fichierCampagnes.Actions)
            {
                _outilsDessinTableauActions.TableToPrint.Rows.Add(action.DateHeure,
                                                                  action.Utilisateur != null ? action.Utilisateur.Identifiant : null,
                                                                  action.recupTypeActionTraduction(),
                                                                  action.Details);
            }
        }
        #endregion

        #region Méthodes Private
        /// <summary>
        /// Outil de dessin d'un tableau à quatre colonnes : date, utilisateur et les deux colonnes
        /// données, sur 20/20/20/40 % de la largeur imprimable.
        /// </summary>
        private PrintTableTool NouvelOutil(MiseEnPage mMiseEnPage, string cColonne3, string cColonne4)
        {
            // The DataGridView is never placed on a form. It only carries the columns and rows
            // handed to the tool.
            PrintTableTool outil = new PrintTableTool(mMiseEnPage);
            DataGridView tableau = new DataGridView();

            tableau.DefaultCellStyle.NullValue = "---";
            tableau.DefaultCellStyle.ForeColor = Color.Black;
            tableau.AllowUserToAddRows = false;
            tableau.AllowUserToDeleteRows = false;

            outil.fontTabHeader = _policeReduiteGras;
            outil.fontTabCell = _policeReduite;
            outil.couleurTexteEntete = _couleurText;
            outil.couleurFondEntete = Color.White;
            outil.couleurFondLigneAlterne = _couleurAlternance;
            outil.forceLineBackColors = true;
            outil.useLineBackColors = true;

            foreach (string colonne in new[] { "Trad_DateHeure", "Trad_utilisateur", cColonne3, cColonne4 })
            {
                tableau.Columns.Add(colonne, OptionsRegionales.RecupTraduction(colonne, ""));
            }
            // Each width is floored separately. A 703-unit width gives 140, 140, 140 and 281,
            // which adds up to 701.
            foreach (double part in new[] { 0.2, 0.2, 0.2, 0.4 })
            {
                outil.largeursColonnes.Add(Convert.ToInt32(Math.Floor(_documentParent.TaillePageSansMarge.Width * part)));
            }

            outil.TableToPrint = tableau;
            return outil;
        }
        #endregion

        #region Accesseurs
        /// <summary>
        /// Imprime le tableau des signatures du fichier.
        /// </summary>
        public bool ImprimerSignature
        {
            get { return _imprimerSignature; }
            set { _imprimerSignature = value; }
        }

        /// <summary>
        /// Imprime le tableau des actions du fichier.
        /// </summary>
        public bool ImprimerActions
        {
            get { return _imprimerActions; }
            set { _imprimerActions = value; }
        }
        #endregion
    }
}
