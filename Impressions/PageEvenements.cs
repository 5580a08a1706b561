/*
 * Prints a landscape table of events, one row per event with date, user, translated category and
 * description, split over as many pages as the table needs. The constructor and
 * InitialiserTableaux build a new PrintTableTool around an in-memory DataGridView filled from the
 * event list. Dessiner draws a title and a dotted rule, asks the tool for the next slice of rows,
 * and reports through its ref flag whether another page must follow. The tool's indexDtLine,
 * indexDtColumn and finDtPrint carry progress from one call to the next, and ReinitialiserIndex or
 * a rebuild puts them back at the start. CalculerNombrePagesReels replays Dessiner on a measuring
 * surface to estimate the page count.
 */
using System;
using System.Collections.Generic;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing.Layout;
using KiPrint.structs;
using KiPrint;
using Utilisateurs;
using Global;

namespace Impressions
{
	public class PageEvenements : Page
	{

		#region Attributs

		/// <summary>
        /// Contient les outils de dessin des tableaux Evenements.
		/// </summary>
        private PrintTableTool _outilsDessinTableauEvenements;

		/// <summary>
		/// Couleur du texte des titres.
		/// </summary>
		private Color _couleurText = Color.Red;

		/// <summary>
		/// Couleur pour l'alternance de couleur du tableau
		/// </summary>
		private Color _couleurAlternance = Color.White;

		/// <summary>
		/// Stylo pour le trait en pointillé sous le titre.
		/// </summary>
		private Pen _styloLigne;

		/// <summary>
		/// Espacement entre les traits de chaque zone d'enregistrements.
		/// </summary>
		private int _espacementTrait;

		/// <summary>
		/// Espacement entre chaque zone d'enregistrements.
		/// </summary>
		private int _espacementZone = 40;

        /// <summary>
        /// Liste des évènements à imprimer.
        /// </summary>
        private List<Evenement> _evenements = new List<Evenement>();

        #endregion

        #region Méthodes

        #region Méthodes constructeur

        /// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="dDocumentParent"></param>
        /// <param name="eEvenements"></param>
        public PageEvenements(Document dDocumentParent, List<Evenement> eEvenements)
            : base(dDocumentParent, new Campagnes.FichierCampagnes())
		{
			// The base receives a new, empty FichierCampagnes, so the rows printed here come only
			// from eEvenements.
			_paysage = true;
            _evenements = eEvenements;

			// Titles and header text take the dark option colour; the light one fills alternate
			// rows.
			_couleurText = OptionsGraphiques.RecupCouleur("CouleurFonce");
			_couleurAlternance = OptionsGraphiques.RecupCouleur("CouleurClair");

			// Built here so that Dessiner and CalculerNombrePagesReels always find a tool and a
			// grid; Dessiner rebuilds them again whenever printing starts over.
			InitialiserTableaux();
		}

		#endregion

		#region Méthodes Public

		/// <summary>
		/// Dessin de la visualisation des Evenements.
		/// </summary>
		/// <param name="gGraphics" type="KiPrint.KiGraphics">
		/// <para>
		/// Objet de dessin.
		/// </para>
		/// </param>
		/// <param name="nNouvellePageNecessaire" type="ref bool">
		/// <para>
		/// Booléen indiquant si une nouvelle page est nécessaire.
		/// </para>
		/// </param>
		public override void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
		{
			int tailleHeightResteOrigineY = 0;
			int tailleWidthResteOrigineX = 0;
			int hauteurTableau = 0;

			// Defaults to no further page; only an unfinished table sets it back to true at the
			// end.
			nNouvellePageNecessaire = false;
            // Réinitialiser les index d'impression Si on n'a pas toutes les données des tableaux.
            if (!_outilsDessinTableauEvenements.finDtPrint &&
                _outilsDessinTableauEvenements.indexDtLine == 0)
			{
				// The tool and grid are rebuilt only at the start of a run, when nothing has been
				// printed and the table is not finished, so events and translated titles are read
				// fresh; calls in the middle of a run keep the current indices so that rows are
				// not repeated.
				InitialiserTableaux();
			}

			// Initialiser le stylo avec lequel on dessine le trait sous le titre.
			_styloLigne = new Pen(Color.Gray, 2);
			// A new Pen starts with DashStyle Solid, so this expression always makes the rule
			// dotted.
			_styloLigne.DashStyle = ((_styloLigne.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot)
			                         ? System.Drawing.Drawing2D.DashStyle.Solid
			                         : System.Drawing.Drawing2D.DashStyle.Dot);

			// Runs before the offsets below are taken from _zoneDessinRestante.
			base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

			// Gap between the top of the printable page and the free area. The next value is the
			// page width less the free height and that gap; for example, width 1000, free height
			// 700 and gap 100 give 200. Both values are passed to ImprimerPageTableau.
			tailleHeightResteOrigineY = _zoneDessinRestante.Y - _documentParent.TaillePageSansMarge.Y;
			tailleWidthResteOrigineX = _documentParent.TaillePageSansMarge.Width -
			                           _zoneDessinRestante.Height - tailleHeightResteOrigineY;

			// Row heights are set on every call because the tool may just have been rebuilt with
			// its default of 20. A body row holds two text lines plus padding: with a text height
			// of 10 it is 22 in a PDF and 24 when printed.
			if (_documentParent.TypeImpression == PrintAction.PrintToFile)
			{
                _outilsDessinTableauEvenements.miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 2;
			    _outilsDessinTableauEvenements.miseEnPage.hauteurLine = _hauteurPoliceTexte * 2 + 2;
			}
			else
			{
                _outilsDessinTableauEvenements.miseEnPage.hauteurHeader = _hauteurPoliceTexteGras + 4;
                _outilsDessinTableauEvenements.miseEnPage.hauteurLine = _hauteurPoliceTexte * 2 + 4;
			}

			// The cursor starts at the top of the free area, and the title block below moves it
			// down.
			_curseurDessin.Y = _zoneDessinRestante.Y;

			//Dessiner journal des evenements
			if (!_outilsDessinTableauEvenements.finDtPrint)
			{
				// Espace avant le titre de la zone.
				_curseurDessin.Y += _espacementZone;
				_curseurDessin.Height = _hauteurPoliceSousTitre;
                gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_journalEvenements",""), _policeSousTitre,
				                     new SolidBrush(_couleurText), _curseurDessin, _alignementGauche);
				// The cursor moves past the title, then past the 2-unit rule below it.
				_curseurDessin.Y += _curseurDessin.Height + _espacementTrait;

				_curseurDessin.Height = 2;
				gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y,
				                   _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);
				_curseurDessin.Y += _curseurDessin.Height + _espacementTrait;

                // Height of the title block (zone gap, subtitle, spacing and the 2-unit rule),
                // plus 10 for PDF or 20 otherwise, is passed to the tool along with the two
                // offsets.
                hauteurTableau = _espacementZone + _hauteurPoliceSousTitre + _espacementTrait + 2;
				if (_documentParent.TypeImpression == PrintAction.PrintToFile)
				{
                    _outilsDessinTableauEvenements.ImprimerPageTableau(gGraphics, tailleHeightResteOrigineY, tailleWidthResteOrigineX, hauteurTableau + 10);
				}
				else
				{
                    _outilsDessinTableauEvenements.ImprimerPageTableau(gGraphics, tailleHeightResteOrigineY, tailleWidthResteOrigineX, hauteurTableau + 20);
				}
                int hauteurTotale = Convert.ToInt32(_outilsDessinTableauEvenements.miseEnPage.hauteurLine * (_fichierCampagnes.Signatures.Count + 1));
			}
			// Until finDtPrint is set, the caller is told to add a page. Once the table is
			// finished, the indices are reset so that the next print starts at row 0, which also
			// makes the next Dessiner call rebuild the table.
			if (!_outilsDessinTableauEvenements.finDtPrint)
			{
				nNouvellePageNecessaire = true;
			}
			else
			{
			    ReinitialiserIndex();
			}
		}

		/// <summary>
        /// Réinitialiser les index d'impression des tableaux.
		/// </summary>
        public override void ReinitialiserIndex()
        {
            // With indexDtLine at 0 and finDtPrint false, the next Dessiner call rebuilds the
            // table from the event list.
            _outilsDessinTableauEvenements.ResetIndexPage();
            _outilsDessinTableauEvenements.indexDtLine = 0;
            _outilsDessinTableauEvenements.finDtPrint = false;
        }

		/// <summary>
		/// Calculer le nombre de pages pour l'affichage des enregistrements.
		/// </summary>
		/// <returns type="int">
		/// <para>
		/// Nombre de pages réelles.
		/// </para>
		/// </returns>
		public override int CalculerNombrePagesReels()
		{
			// Counts pages by drawing the first one or two pages on a measuring surface and
			// extrapolating from the number of rows that fit on the second.
			int nombreDePages = 0;
			bool isNewPageRequired = true;
            KiGraphics gGraphicsPage = null;

			// On récupère l'objet de dessin.
			if (_documentParent.TypeImpression == PrintAction.PrintToFile)
			{
				// A page of a throwaway PdfDocument serves as the measuring surface for PDF
				// output; otherwise the document supplies one.
				gGraphicsPage = new KiGraphics(XGraphics.FromPdfPage(new PdfPage(new PdfDocument())));
			}
			else
			{
				gGraphicsPage = _documentParent.CreerGraphiqueMesure();
			}

			// The rebuilt tool's indices are saved just after this and written back at the end, so
			// the measuring draws leave no progress behind.
			InitialiserTableaux();

			// On mémorise les index du tableau.
            int indexDtColumn = _outilsDessinTableauEvenements.indexDtColumn;
            int indexDtLine = _outilsDessinTableauEvenements.indexDtLine;

			ReinitialiserIndex();

			// Variables pour évaluer le nombre d'enregistrements par page.
			int indexDtLinefinHeadersList = 0;
			int indexDtLinefinLinesList = 0;
			// Counts how many column slices one band of rows needs when the table is wider than a
			// page.
			int zoneDessinPerPage = 1;

			// Dessiner page headers list.
            Dessiner(gGraphicsPage, ref isNewPageRequired);
			// The first page counts even when there are no events.
			nombreDePages++;
			if (isNewPageRequired)
			{
                // A non-zero indexDtColumn means the same rows continue in further columns on
                // another page; each such slice is counted as a page.
                while (_outilsDessinTableauEvenements.indexDtColumn != 0)
				{
					// Dessiner la suite du tableau headers list.
                    Dessiner(gGraphicsPage, ref isNewPageRequired);
					zoneDessinPerPage++;
					nombreDePages++;
				}
                // Rows consumed by the first page and its column slices.
                indexDtLinefinHeadersList = _outilsDessinTableauEvenements.indexDtLine;
				if (isNewPageRequired)
				{
					// Dessiner page lines list.
                    Dessiner(gGraphicsPage, ref isNewPageRequired);
					// The second page is counted.
					nombreDePages++;
					if (isNewPageRequired)
					{
                        // Further column slices of the second band are drawn but not counted,
                        // because the final formula multiplies by zoneDessinPerPage.
                        while (_outilsDessinTableauEvenements.indexDtColumn != 0)
						{
							// Dessiner la suite du tableau lines list.
                            Dessiner(gGraphicsPage, ref isNewPageRequired);
						}

                        // Rows that fit on the second page, taken as the capacity of every later
                        // page.
                        indexDtLinefinLinesList = _outilsDessinTableauEvenements.indexDtLine - indexDtLinefinHeadersList;

						// Calcul du reste
                        if (indexDtLinefinLinesList != 0)
						{
                            // Rows left after the first page are divided by that capacity and
                            // rounded up, one is added for the first page, and the result is
                            // multiplied by the column slices. For example, 100 rows with 20 on
                            // page one and 30 on page two give ceil(80/30) = 3, plus 1 = 4 pages,
                            // or 8 if each band needs two slices. If the second page holds no
                            // rows, the count from the draws stands.
                            nombreDePages = Convert.ToInt32(Math.Ceiling((float) (_outilsDessinTableauEvenements.TableToPrint.Rows.Count - indexDtLinefinHeadersList)/(float) indexDtLinefinLinesList)) + 1;
							nombreDePages *= zoneDessinPerPage;
						}
					}
				}
			}

			// On replace les index du tableau.
            _outilsDessinTableauEvenements.indexDtColumn = indexDtColumn;
            _outilsDessinTableauEvenements.indexDtLine = indexDtLine;

			return nombreDePages;
		}

		#endregion

		#region Méthodes Private

		/// <summary>
        /// Initialisation du tableau des évènements.
		/// </summary>
        public void InitialiserTableaux()
        {
            // Page height and width are swapped relative to the document's TaillePage.
            MiseEnPage miseEnPageLocale = new MiseEnPage();
            miseEnPageLocale.hauteurPage = (float)_documentParent.TaillePage.Width;
            miseEnPageLocale.largeurPage = (float)_documentParent.TaillePage.Height;

            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                // For PDF, Marges is read as hundredths of an inch and turned into points, so 50
                // gives 0.5 in and 36 pt. For printing, it is passed unchanged.
                XUnit marges = new XUnit((double)(_documentParent.Marges / 100f), XGraphicsUnit.Inch);
                miseEnPageLocale.margeBottom = Convert.ToSingle(marges.Point);
                miseEnPageLocale.margeLeft = Convert.ToSingle(marges.Point);
                miseEnPageLocale.margeRight = Convert.ToSingle(marges.Point);
                miseEnPageLocale.margeTop = Convert.ToSingle(marges.Point);
            }
            else
            {
                miseEnPageLocale.margeBottom = _documentParent.Marges;
                miseEnPageLocale.margeLeft = _documentParent.Marges;
                miseEnPageLocale.margeRight = _documentParent.Marges;
                miseEnPageLocale.margeTop = _documentParent.Marges;
            }

            // Placeholder heights; Dessiner replaces both from the font sizes before drawing.
            miseEnPageLocale.hauteurHeader = 20.0f;
            miseEnPageLocale.hauteurLine = 20.0f;

            // Replaces any previous tool together with its progress.
            _outilsDessinTableauEvenements = new PrintTableTool(miseEnPageLocale);

            // Fills the grid from the current event list and attaches it as TableToPrint.
            InitTableauEvenements();
        }
        /// <summary>
        /// Intialisation du tableau "Evènements".
        /// </summary>
        private void InitTableauEvenements()
        {
            // The grid is built in memory only, as the data source for the print tool.
            DataGridView dtEvenements = new DataGridView();

            // Cells left null print as ---.
            dtEvenements.DefaultCellStyle.NullValue = "---";
            dtEvenements.DefaultCellStyle.ForeColor = Color.Black;
            // Désactiver les entrées par l'utilisateur.
            dtEvenements.AllowUserToAddRows = false;
            dtEvenements.AllowUserToDeleteRows = false;
            dtEvenements.EnableHeadersVisualStyles = false;

            _outilsDessinTableauEvenements.fontTabHeader = _policeTexteGras;
            _outilsDessinTableauEvenements.fontTabCell = _policeTexte;

            // Header text takes the dark colour on a white background; rows alternate with the
            // light colour.
            _outilsDessinTableauEvenements.couleurTexteEntete = _couleurText;
            _outilsDessinTableauEvenements.couleurFondEntete = Color.White;

            _outilsDessinTableauEvenements.couleurFondLigneAlterne = _couleurAlternance;
            _outilsDessinTableauEvenements.forceLineBackColors = true;
            _outilsDessinTableauEvenements.useLineBackColors = true;

            _outilsDessinTableauEvenements.useCustomHeaderColors = false;
            _outilsDessinTableauEvenements.useGridLine = false;

            // Définition de la grille
            dtEvenements.Columns.Add(OptionsRegionales.RecupTraduction("Trad_DateHeure", ""),
                                     OptionsRegionales.RecupTraduction("Trad_DateHeure", ""));
            // Like the date column, this column and the next two use the translated text as both
            // name and header.
            dtEvenements.Columns.Add(OptionsRegionales.RecupTraduction("Trad_utilisateur", ""),
                                     OptionsRegionales.RecupTraduction("Trad_utilisateur", ""));
            dtEvenements.Columns.Add(OptionsRegionales.RecupTraduction("Trad_categorie", ""),
                                     OptionsRegionales.RecupTraduction("Trad_categorie", ""));
            dtEvenements.Columns.Add(OptionsRegionales.RecupTraduction("Trad_detail", ""),
                                     OptionsRegionales.RecupTraduction("Trad_detail", ""));

            // attribuer automatiquement les largeurs de colonnes suivant leurs pourcentage
            _outilsDessinTableauEvenements.largeursColonnes.Add(
                Convert.ToInt32(Math.Floor(_documentParent.TaillePageSansMarge.Height*0.15)));
            // Widths are 15, 25, 25 and 35 percent of TaillePageSansMarge.Height, which add up to
            // 100. With 1000 units they are 150, 250, 250 and 350; flooring can leave a few units
            // short of the full width.
            _outilsDessinTableauEvenements.largeursColonnes.Add(
                Convert.ToInt32(Math.Floor(_documentParent.TaillePageSansMarge.Height*0.25)));
            _outilsDessinTableauEvenements.largeursColonnes.Add(
                Convert.ToInt32(Math.Floor(_documentParent.TaillePageSansMarge.Height*0.25)));
            _outilsDessinTableauEvenements.largeursColonnes.Add(
                Convert.ToInt32(Math.Floor(_documentParent.TaillePageSansMarge.Height*0.35)));

            // The reduced fonts are the ones left on the tool for headers and cells.
            _outilsDessinTableauEvenements.fontTabHeader = _policeReduiteGras;
            _outilsDessinTableauEvenements.fontTabCell = _policeReduite;

            dtEvenements.Columns[0].HeaderCell.Style.ForeColor = Color.Black;

            foreach (Evenement evenement in _evenements)
            {
                // One row per event, in list order; the newly added row is always the last one,
                // which is why it is reached through Count - 1.
                dtEvenements.Rows.Add();

				dtEvenements.Rows[dtEvenements.Rows.Count - 1].Cells[0].Value = evenement.Date;
				// A missing or empty user id prints as ---.
				if (!String.IsNullOrEmpty(evenement.IdentifiantUtilisateur))
				{
					dtEvenements.Rows[dtEvenements.Rows.Count - 1].Cells[1].Value = evenement.IdentifiantUtilisateur;
				}
				else
				{
					dtEvenements.Rows[dtEvenements.Rows.Count - 1].Cells[1].Value = "---";
				}
				// The category text comes from a translation key built from the type's integer
				// value ("d" format), so a type of 3 gives Cat_3.
				dtEvenements.Rows[dtEvenements.Rows.Count - 1].Cells[2].Value = OptionsRegionales.RecupTraduction("Cat_" + evenement.Type.ToString("d"), "");
                dtEvenements.Rows[dtEvenements.Rows.Count - 1].Cells[3].Value = evenement.Description;
            }

            // The grid is attached only after every row has been filled.
            _outilsDessinTableauEvenements.TableToPrint = dtEvenements;
        }
		#endregion

		#endregion
    }
}
