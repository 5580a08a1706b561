/*
 * Lays out a printed page that holds two tables: a statistics table built from the campaigns'
 * recorded channels, and a values table taken directly from an on-screen grid. Two PrintTableTool
 * instances carry the paging state between calls, which is their current column and line index and
 * whether they have finished. Dessiner draws the statistics table and then the values table below
 * it. Dessiner reports when another page is needed and resets both tools once everything is
 * printed. CalculerNombrePagesReels runs the same drawing on a throwaway graphics surface to count
 * pages, then puts the tools' column and line indexes back.
 */
using System;
using System.Linq;
using KiPrint;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Campagnes;
using ElvaLia;

namespace Impressions
{
    public class PageTableauValeurs : Page
    {
        #region Variables
        
        /// <summary>
        /// Paging state for the statistics table; it is recreated by each InitialiserTableaux call,
        /// which sets its indexes back to the start.
        /// </summary>
        private PrintTableTool _outilsDessinTableauStatistiques = null;
        /// <summary>
        /// Paging state for the values table, laid out in row bands and, within each row band, in
        /// column bands.
        /// </summary>
        private PrintTableTool _outilsDessinTableauValeurs = null;
                               
        /// <summary>
        /// The Red and White defaults are replaced in the constructor by the "CouleurFonce" and
        /// "CouleurClair" graphic options.
        /// </summary>
        private Color _couleurText = Color.Red;                                
        private Color _couleurAlternance = Color.White;

        //liaison avec les tableaux de chaque graphique
        private DataGridView _tableauValeurs = null;
        #endregion

        #region Constructeurs
        /// <summary>
        /// The grid must be assigned before InitialiserTableaux runs, because InitTableauValeurs
        /// reads its column count and prints it as is.
        /// </summary>
        public PageTableauValeurs(Document dDocumentParent, FichierCampagnes cCampagnes, DataGridView tTableauValeurs)
            : base(dDocumentParent, cCampagnes)
        {
            _tableauValeurs = tTableauValeurs;
            _couleurText = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            _couleurAlternance = Global.OptionsGraphiques.RecupCouleur("CouleurClair"); 
            InitialiserTableaux();
        }

        #endregion

        #region Méthodes Public
        /// <summary>
        /// Draws the next portion of both tables on the current page. The flag is set to true while
        /// either table still has content left, so the caller calls again with a new page.
        /// </summary>
        public override void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            int posTableauStatistiques = 0;
            int posTableauValeurs = 0;
            int hauteurTabStats =0;

            nNouvellePageNecessaire = false;

            // Si les tableaux ne sont pas encore imprimés
            if (_outilsDessinTableauStatistiques.finDtPrint == false
                & _outilsDessinTableauStatistiques.indexDtColumn == 0)
            {
                // Rebuilds both tools only when the statistics table has not started (column index
                // 0, not finished), so a print run that continues onto a later page keeps its
                // position.
                InitialiserTableaux();
            }

            base.Dessiner(gGraphics, ref nNouvellePageNecessaire);
            
            // Tests si les tableaux sont en première page
            posTableauStatistiques = _zoneDessinRestante.Y - _documentParent.TaillePageSansMarge.Y;
            // For example, a usable height of 1000 with the remaining zone starting 150 below the
            // usable top and 800 high gives 150 and 50.
            posTableauValeurs = _documentParent.TaillePageSansMarge.Height - _zoneDessinRestante.Height - posTableauStatistiques;

            // Row heights follow the current fonts: font height plus 2 for PDF output, plus 4
            // otherwise. They override the 20 set in InitialiserTableaux.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                _outilsDessinTableauStatistiques.miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 2;
                _outilsDessinTableauStatistiques.miseEnPage.hauteurLine = _hauteurPoliceTexte + 2;
                _outilsDessinTableauValeurs.miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 2;
                _outilsDessinTableauValeurs.miseEnPage.hauteurLine = _hauteurPoliceTexte + 2;
            }
            else
            {              
                _outilsDessinTableauStatistiques.miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 4;
                _outilsDessinTableauStatistiques.miseEnPage.hauteurLine = _hauteurPoliceTexte + 4;
                _outilsDessinTableauValeurs.miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 4;
                _outilsDessinTableauValeurs.miseEnPage.hauteurLine = _hauteurPoliceTexte + 4;
            }
             
            if (_outilsDessinTableauStatistiques.finDtPrint == false)
            {
                if (_documentParent.TypeImpression == PrintAction.PrintToFile)
                {
                   // PDF output uses the raw offsets, while other output adds 20 to the second
                   // offset and passes 20 as the last argument.
                   _outilsDessinTableauStatistiques.ImprimerPageTableau(gGraphics, posTableauStatistiques, posTableauValeurs, 0);
                }
                else
                {
                    _outilsDessinTableauStatistiques.ImprimerPageTableau(gGraphics, posTableauStatistiques, posTableauValeurs + 20, 20);
                }

                // Reserves room for the statistics table as six line heights so the values table
                // starts below it; this stays 0 once statistics are finished.
                hauteurTabStats = System.Convert.ToInt32(_outilsDessinTableauStatistiques.miseEnPage.hauteurLine * 6);
            }

            if (_outilsDessinTableauValeurs.finDtPrint == false)
            {
                if (_documentParent.TypeImpression == PrintAction.PrintToFile)
                {
                    // The values table is offset by the reserved statistics height plus 10 for PDF
                    // output, or plus 40 otherwise, matching the extra 20 used above.
                    _outilsDessinTableauValeurs.ImprimerPageTableau(gGraphics, posTableauStatistiques, posTableauValeurs, hauteurTabStats + 10);
                }
                else
                {
                    _outilsDessinTableauValeurs.ImprimerPageTableau(gGraphics, posTableauStatistiques, posTableauValeurs + 20, hauteurTabStats + 40);
                }
            }

            // Si les tableaux s'imprimment sur une deuxième page, on le signale
            if ((_outilsDessinTableauStatistiques.finDtPrint == false)
                |(_outilsDessinTableauValeurs.finDtPrint == false))
            {
                nNouvellePageNecessaire = true;
                return;
            }

            // Sinon pas de pages necessaires à l'impression
            ReinitialiserIndex();
        }

        public override void ReinitialiserIndex()
        {
            // Resets the page position of both tools and clears their end flags. It does not
            // rebuild the tables or change their content.
            _outilsDessinTableauStatistiques.ResetIndexPage();
            _outilsDessinTableauValeurs.ResetIndexPage();

            _outilsDessinTableauStatistiques.finDtPrint = false;
            _outilsDessinTableauValeurs.finDtPrint = false;       
        }

        /// <summary>
        /// Estimates the page count by drawing for real on a measuring surface: it counts the first
        /// row band fully, then the second, and extrapolates the rest from the rows per page.
        /// </summary>
        public override int CalculerNombrePagesReels()
        {
            int rslt = 0;
            bool nouvellePageNecessaireDetails = false;
            KiGraphics gPageEssai = null;

            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                // For PDF output the measurements come from a page of a throwaway PdfSharp
                // document, so text sizes match the file that is produced.
                gPageEssai = new KiGraphics(PdfSharp.Drawing.XGraphics.FromPdfPage(new PdfSharp.Pdf.PdfPage(new PdfSharp.Pdf.PdfDocument())));
            }
            else
            {            
               gPageEssai = _documentParent.CreerGraphiqueMesure();
            }

            InitialiserTableaux();

            // Sauvagarde des indexs de départ
            int indexColStats = _outilsDessinTableauStatistiques.indexDtColumn;
            int indexLstats = _outilsDessinTableauStatistiques.indexDtLine;
            int indexColVal = _outilsDessinTableauValeurs.indexDtColumn;
            int indexLVal = _outilsDessinTableauValeurs.indexDtLine;

            // On place tous les index dans leurs premières valeurs possibles
            ReinitialiserIndex();

            // La valeur du nb voie max correspond à la dernière ligne imprimée lors du premier dessin.
            int nbVoiesMax = 0;
            int nbLignesParPage = 0;
            // Counts the column bands per row band, starting with the first page, and multiplies
            // the final estimate.
            int diviseurPages = 1;

            // Dessin des tableaux, si le contenu ne tiens pas sur une page, on boucle
            Dessiner(gPageEssai, ref nouvellePageNecessaireDetails);
            rslt++;

            if (nouvellePageNecessaireDetails)
            {
                // Each extra Dessiner moves to the next column band. The column index returns to 0
                // once every column of the current row band has been drawn.
                while (_outilsDessinTableauValeurs.indexDtColumn != 0)
                {
                    Dessiner(gPageEssai, ref nouvellePageNecessaireDetails);
                    diviseurPages += 1;
                    rslt++;
                }

                // The line index reached after the whole first row band, so it is the number of
                // data rows printed on the first page.
                nbVoiesMax = _outilsDessinTableauValeurs.indexDtLine;

                if (nouvellePageNecessaireDetails)
                {
                    // Starts the second row band, which is the first full-height page of values.
                    Dessiner(gPageEssai, ref nouvellePageNecessaireDetails);

                    rslt++;
                    
                    if (nouvellePageNecessaireDetails)
                    {
                        // Walk through the column bands of the second row band, so the line index
                        // advances by one full page of rows.
                        while (_outilsDessinTableauValeurs.indexDtColumn != 0)
                        {
                            Dessiner(gPageEssai, ref nouvellePageNecessaireDetails);
                            rslt++;
                        }

                        // Nombre de ligne d'une page
                        nbLignesParPage = _outilsDessinTableauValeurs.indexDtLine - nbVoiesMax;
                        // Guards the division below. If nothing advanced, or the table ended in
                        // this row band, the page count counted so far is kept.
                        if (nbLignesParPage > 0)
                        {
                            // Calcul du nombre de pages en théorie
                            rslt = Convert.ToInt32(Math.Ceiling((double)((float)(_tableauValeurs.Rows.Count - nbVoiesMax) / (float)nbLignesParPage ))) + 1;

                            // ajout du nombre de pages éventuelles correspondantes aux colonnes imprimées sur d'autres pages
                            rslt *= diviseurPages;
                        }
                    }
                }
            }

            // Only the column and line indexes are restored here; the end flags keep whatever the
            // last trial draw left.
            _outilsDessinTableauStatistiques.indexDtColumn = indexColStats;
            _outilsDessinTableauStatistiques.indexDtLine = indexLstats;
            _outilsDessinTableauValeurs.indexDtColumn = indexColVal;
            _outilsDessinTableauValeurs.indexDtLine = indexLVal;

            return rslt;
        }
        #endregion

        #region Méthodes Private

        /// <summary>
        /// Builds a standalone grid with one label column and one column per recorded channel of
        /// every campaign, measured and computed. It then hands that grid to the statistics tool.
        /// </summary>
        private void InitTableauStatistiques()
        {
            // When this option is set, the table has a fifth MKT row; rows and cells at index 4
            // only exist in that case.
            bool addMKT = Global.Parametres.LireParametre<bool>("AfficherMKT");

            DataGridView tTabStats = new DataGridView();

            // Cells left empty, such as channels without a Serie tag, print as "---".
            tTabStats.DefaultCellStyle.NullValue = "---";

            tTabStats.DefaultCellStyle.ForeColor = Color.Black;         
            tTabStats.AllowUserToAddRows = false;
            tTabStats.AllowUserToDeleteRows = false;
            tTabStats.EnableHeadersVisualStyles = false;

            // These fonts are replaced a few lines below by the reduced fonts, which are the ones
            // in effect for printing.
            _outilsDessinTableauStatistiques.fontTabHeader = _policeTexteGras;
            _outilsDessinTableauStatistiques.fontTabCell = _policeTexte;
            _outilsDessinTableauStatistiques.couleurTexteEntete = _couleurText;
            _outilsDessinTableauStatistiques.couleurFondEntete = Color.White;
            _outilsDessinTableauStatistiques.couleurFondLigneAlterne = _couleurAlternance;        
            _outilsDessinTableauStatistiques.forceLineBackColors = true;
            _outilsDessinTableauStatistiques.useLineBackColors = true;
            _outilsDessinTableauStatistiques.useCustomHeaderColors = false;
            _outilsDessinTableauStatistiques.useGridLine = false;

            // Première colonne.
            tTabStats.Columns.Add(Global.OptionsRegionales.RecupTraduction("Trad_Stat", ""),
                Global.OptionsRegionales.RecupTraduction("Trad_Stat", ""));

            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                // Widths are added in column order and must stay parallel to the grid's columns.
                // Column 0 is listed in colonnesFixes.
                _outilsDessinTableauStatistiques.largeursColonnes.Add(140);
                _outilsDessinTableauStatistiques.colonnesFixes.Add(0);
            }
            else
            {
                _outilsDessinTableauStatistiques.largeursColonnes.Add(210);
                _outilsDessinTableauStatistiques.colonnesFixes.Add(0);
            }
            
            _outilsDessinTableauStatistiques.fontTabHeader = _policeReduiteGras;
            _outilsDessinTableauStatistiques.fontTabCell = _policeReduite;

            
            tTabStats.Columns[0].HeaderCell.Style.ForeColor = Color.Black;
            
            // On ajoute les trads

            if (addMKT == true)
            {
                // Rows are created before any channel column, so each column added later already
                // has a cell in every row.
                tTabStats.Rows.Add(5);
                tTabStats.Rows[0].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_Minimum", "");
                tTabStats.Rows[1].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_Maximum", "");
                tTabStats.Rows[2].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_Moyenne", "");
                tTabStats.Rows[3].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_EcartType", "");
                tTabStats.Rows[4].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_MKT", "");                
            }
            else
            {
                tTabStats.Rows.Add(4);
                tTabStats.Rows[0].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_Minimum", "");
                tTabStats.Rows[1].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_Maximum", "");
                tTabStats.Rows[2].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_Moyenne", "");
                tTabStats.Rows[3].Cells[0].Value = Global.OptionsRegionales.RecupTraduction("Trad_EcartType", "");
            }

            #region Ajout des colonnes pour chaque courbes
            foreach (Campagne c in _fichierCampagnes.Campagnes)
            {
                foreach (Voie v in c.Voies.Concat(c.VoiesCalculer))
                {
                    //Affichage 1 décimale de plus.
                    string format = "0.0";
                    // Statistics show one more decimal than the channel unit; for example, 2
                    // decimals gives "0.000", while 0 decimals stays "0.0".
                    if (v.UniteModifier.NbDecimales > 0)
                    {
                        format = "0." + new string('0', v.UniteModifier.NbDecimales + 1);
                    }

                    // Channels not marked for recording get no column and no width entry, keeping
                    // widths and columns aligned.
                    if (v.Enregistrer == true)
                    {
                        Serie serieTemp = v.Tag as Serie;

                        int indexColonne = tTabStats.Columns.Add(v.NomCompletSansNumCampagne, v.NomCompletSansNumCampagne);

                        if (_documentParent.TypeImpression == PrintAction.PrintToFile)
                        {
                            _outilsDessinTableauStatistiques.largeursColonnes.Add(70);
                        }
                        else
                        {
                            _outilsDessinTableauStatistiques.largeursColonnes.Add(100);
                        }

                        // The header text takes the channel's own color, so each column matches
                        // its curve.
                        tTabStats.Columns[indexColonne].HeaderCell.Style.ForeColor = v.Couleur;

                        if (serieTemp != null)
                        {
                            // Min and max go through the channel's own formatter, while mean,
                            // deviation and MKT use the extra-decimal format.
                            tTabStats.Rows[0].Cells[indexColonne].Value = v.FormateValeur(serieTemp.ValMin);
                            tTabStats.Rows[1].Cells[indexColonne].Value = v.FormateValeur(serieTemp.ValMax);

                            // NaN and the constant 98765.43f are both printed as "---" instead of
                            // a number.
                            if (float.IsNaN(serieTemp.ValMoy) == false && serieTemp.ValMoy != 98765.43f)
                            {
                                tTabStats.Rows[2].Cells[indexColonne].Value = serieTemp.ValMoy.ToString(format);
                            }
                            else
                            {
                                tTabStats.Rows[2].Cells[indexColonne].Value = "---";
                            }

                            if (float.IsNaN(serieTemp.EcartType) == false && serieTemp.EcartType != 98765.43f)
                            {
                                tTabStats.Rows[3].Cells[indexColonne].Value = serieTemp.EcartType.ToString(format);
                            }
                            else
                            {
                                tTabStats.Rows[3].Cells[indexColonne].Value = "---";
                            }

                            if (addMKT == true)
                            {
                                // MKT is also shown as "---" when the series reports that the
                                // calculation is not possible.
                                if (float.IsNaN(serieTemp.ValMKT) == false && serieTemp.ValMKT != 98765.43f && serieTemp.CalculPossibleMKT == true)
                                {
                                    tTabStats.Rows[4].Cells[indexColonne].Value = serieTemp.ValMKT.ToString(format);
                                }
                                else
                                {
                                    tTabStats.Rows[4].Cells[indexColonne].Value = "---";
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            _outilsDessinTableauStatistiques.TableToPrint = tTabStats;
        }

        /// <summary>
        /// Configures the values tool to print the screen grid itself. The grid's first two columns
        /// are fixed and each other column gets a standard width.
        /// </summary>
        private void InitTableauValeurs()
        {       
            _outilsDessinTableauValeurs.fontTabHeader = _policeTexteGras;
            _outilsDessinTableauValeurs.fontTabCell = _policeTexte;
            _outilsDessinTableauValeurs.couleurTexteEntete = _couleurText;
            _outilsDessinTableauValeurs.couleurFondEntete = Color.White;
            _outilsDessinTableauValeurs.couleurFondLigneAlterne = _couleurAlternance;          
            _outilsDessinTableauValeurs.forceLineBackColors = true;
            _outilsDessinTableauValeurs.useLineBackColors = true;
            _outilsDessinTableauValeurs.useCustomHeaderColors = false;
            _outilsDessinTableauValeurs.useGridLine = false;

            _outilsDessinTableauValeurs.fontTabHeader = _policeReduiteGras;
            _outilsDessinTableauValeurs.fontTabCell = _policeReduite;

            // Première colonne.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                // The first two widths belong to grid columns 0 and 1, and both are listed in
                // colonnesFixes.
                _outilsDessinTableauValeurs.largeursColonnes.Add(40);
                _outilsDessinTableauValeurs.colonnesFixes.Add(0);
                _outilsDessinTableauValeurs.largeursColonnes.Add(100);
                _outilsDessinTableauValeurs.colonnesFixes.Add(1);
            }
            else
            {
                _outilsDessinTableauValeurs.largeursColonnes.Add(60);
                _outilsDessinTableauValeurs.colonnesFixes.Add(0);
                _outilsDessinTableauValeurs.largeursColonnes.Add(150);
                _outilsDessinTableauValeurs.colonnesFixes.Add(1);
            }

            // Starts at 2 because the first two columns already have widths, so there is one width
            // per grid column.
            for (int i = 2; i < _tableauValeurs.Columns.Count ; i++)
            {
                if (_documentParent.TypeImpression == PrintAction.PrintToFile)
                {
                    _outilsDessinTableauValeurs.largeursColonnes.Add(70);
                }
                else
                {
                    _outilsDessinTableauValeurs.largeursColonnes.Add(100);
                }
            }
            _outilsDessinTableauValeurs.TableToPrint = _tableauValeurs;            
        }

        /// <summary>
        /// Creates both tools anew from the document's page size and margins, and discards any
        /// paging position. It then fills both tables, so it is called before counting pages and at
        /// the start of each print run.
        /// </summary>
        public void InitialiserTableaux()
        {
            KiPrint.structs.MiseEnPage miseEnPageTest = new KiPrint.structs.MiseEnPage();

            miseEnPageTest.hauteurPage = _documentParent.TaillePage.Height;
            miseEnPageTest.largeurPage = _documentParent.TaillePage.Width;
            miseEnPageTest.margeBottom = _documentParent.Marges;
            miseEnPageTest.margeLeft = _documentParent.TaillePageSansMarge.Left;
            miseEnPageTest.margeRight = _documentParent.Marges;
            miseEnPageTest.margeTop = _documentParent.Marges;
            // Temporary row heights; Dessiner overrides them from the font heights before each
            // draw.
            miseEnPageTest.hauteurHeader = 20;
            miseEnPageTest.hauteurLine = 20;

            _outilsDessinTableauStatistiques = new PrintTableTool(miseEnPageTest);
            _outilsDessinTableauValeurs = new PrintTableTool(miseEnPageTest);

            InitTableauStatistiques();
            InitTableauValeurs();
        }
        #endregion
    }
}
