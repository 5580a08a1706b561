/*
 * Prints a chart on one landscape page and, when the AfficherLegendeImpression parameter is on,
 * follows it with pages of per-channel statistics grouped by device. Dessiner switches on
 * _graphiqueDessiner: the first call draws the chart, and later calls draw the statistics table.
 * _indexAppareil records which device comes next, so each call resumes where the previous page
 * stopped. The ref flag tells the caller whether another page is needed, and
 * CalculerNombrePagesReels counts pages by calling Dessiner on a measuring surface until the flag
 * clears. ReinitialiserIndex returns to the chart page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp;
using PdfSharp.Pdf;
using Global;
using KiPrint;
using ElvaLia;

namespace Impressions
{
    public class PageGraphique : Page
    {
        #region Attributs

        /// <summary>
        /// Graphique des courbes.
        /// </summary>
        private Chart _graphique;

        /// <summary>
        /// Booléen indiquant si le graphique a déjà été dessiné sur une page
        /// </summary>
        private bool _graphiqueDessiner;

        /// <summary>
        /// Index de l'appareil en cours d'impression.
        /// </summary>
        private int _indexAppareil;

        /// <summary>
        /// Index de la voie en cours d'impression.
        /// </summary>
        private int _indexVoie;

        /// <summary>
        /// Espacement entre chaque zone d'enregistrements.
        /// </summary>
        private int _espacementZone = 40;

        /// <summary>
        /// Espacement entre les lignes des voies.
        /// </summary>
        private int _espacementLigne = 15;

        #endregion

        #region Méthodes

        #region Méthodes constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dDocumentParent"></param>
        /// <param name="cCampagnes"></param>
        /// <param name="gGraphique"></param>
        public PageGraphique(Document dDocumentParent, Campagnes.FichierCampagnes cCampagnes, Chart gGraphique)
            : base(dDocumentParent, cCampagnes)
        {
            // Note-frame options come from parameters; the transparency percent is scaled to a
            // byte, so 50 gives 50*255/100 = 127.
            _graphique = gGraphique;
            _graphique.UseCadreNoteGraphique = Parametres.LireParametre<bool>("CadreNoteGraphique");
            _graphique.TransparenceCadreNoteGraphique = (byte) (Parametres.LireParametre<int>("TransparenceNoteGraphique")*255/100);
            _paysage = true;
        }
        #endregion

        #region Méthodes Public

        /// <summary>
        /// Dessin de la visualisation du graphique.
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
            // Spacing follows the current font heights and is recomputed on every call, replacing
            // the field defaults.
            _espacementLigne = _hauteurPoliceTexteGras;
            _espacementZone = _hauteurPoliceSousTitre;

            // Once the chart has been drawn, every later call prints statistics.
            if (_graphiqueDessiner)
            {
                DessinerLegendesEtStats(gGraphics, ref nNouvellePageNecessaire);
            }
            else
            {
                DessinerGraphique(gGraphics, ref nNouvellePageNecessaire);
            }
        }


        /// <summary>
        /// Réinitialiser les index d'impression.
        /// </summary>
        public override void ReinitialiserIndex()
        {
            // Back to the chart page and the first device.
            _indexAppareil = 0;
            _indexVoie = 0;
            _graphiqueDessiner = false;
        }

        /// <summary>
        /// Compter le nombre de pages pour l'affichage du graphique.
        /// </summary>
        /// <returns type="int">
        /// <para>
        /// Nombre de pages réelles.
        /// </para>
        /// </returns>
        public override int CalculerNombrePagesReels()
        {
            KiGraphics gGraphicsPage;
            bool isNewPageRequired = true;
            int nombreDePages = 0;

            // On récupère l'objet de dessin.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                // A throwaway PDF page serves as the measuring surface for PDF output; otherwise
                // the document supplies one.
                gGraphicsPage = new KiGraphics(XGraphics.FromPdfPage(new PdfPage(new PdfDocument())));
            }
            else
            {
                gGraphicsPage = _documentParent.CreerGraphiqueMesure();
            }

            // Starts from the chart page; the reset after the loop makes the real print start from
            // there too.
            ReinitialiserIndex();

            // Each Dessiner call stands for one page: one for the chart alone, or one plus the
            // statistics pages when legends are on.
            while (isNewPageRequired)
            {
                Dessiner(gGraphicsPage, ref isNewPageRequired);
                nombreDePages++;
            }

            ReinitialiserIndex();

            return nombreDePages;
        }
        #endregion

        #region Méthodes Private

        /// <summary>
        /// Dessin du graphique.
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
        private void DessinerGraphique(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

            _curseurDessin.X = _zoneDessinRestante.X;
            // The chart keeps one subtitle height of margin above and below: with a free area 600
            // high and a subtitle of 20, it starts 20 down and is 560 high.
            _curseurDessin.Y = _zoneDessinRestante.Y + _hauteurPoliceSousTitre;
            _curseurDessin.Height = _zoneDessinRestante.Height - 2*_hauteurPoliceSousTitre;
            _curseurDessin.Width = _zoneDessinRestante.Width;

            // The panel gets the same name that the bitmap receives as its Tag below.
            gGraphics.AddPanel("Graphic", _curseurDessin.X, _curseurDessin.Y);

            // With a GDI surface the chart is drawn straight onto it; otherwise it goes through a
            // bitmap.
            if (gGraphics.graphicsGDI != null)
            {
                // Tracer le graphique si impression directe.
                _graphique.TraceGraphique(gGraphics.graphicsGDI, _curseurDessin, true, Parametres.LireParametre<bool>("ImprimerArrierePlanGraphique"));
            }
            else
            {
                // Utilisation d'un bitmap pour dessiner l'image dans le PDF.
                Image image = new Bitmap((int)(_curseurDessin.Width * 1.4f), (int)(_curseurDessin.Height * 1.4f));
                // The bitmap is 1.4 times the target area (500 by 300 becomes 700 by 420), and
                // DrawImage scales it back into _curseurDessin, so the image carries more pixels
                // than the area has units.
                using (Graphics gImage = Graphics.FromImage(image))
                {
                    gImage.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    gImage.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gImage.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    // The chart fills the whole bitmap, starting at the bitmap's own origin.
                    _graphique.TraceGraphique(gImage, new System.Drawing.Rectangle(0,0, image.Width, image.Height), true, Parametres.LireParametre<bool>("ImprimerArrierePlanGraphique"));
                }
                image.Tag = "Graphic";
                gGraphics.DrawImage(image, _curseurDessin);
            }

            // Marks the chart as drawn so that the next Dessiner call moves on to statistics; a
            // new page follows only if legends are to be printed.
            _graphiqueDessiner = true;

            nNouvellePageNecessaire = Parametres.LireParametre<bool>("AfficherLegendeImpression");
        }

        /// <summary>
        /// Dessiner les légendes ainsi que les statistiques.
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
        private void DessinerLegendesEtStats(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            // Position of the campaign being examined in the loop below.
            int nbAppareil = 0;

            base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

            // The flag stays false unless the next device does not fit; devices without visible
            // series after the last drawn one also leave it false.
            nNouvellePageNecessaire = false;

            bool afficherMKT = Parametres.LireParametre<bool>("AfficherMKT");
            // Without MKT, the channel-name column gets 40% and five value columns share the rest;
            // with MKT, it gets 30% and six columns share the rest. A width of 1000 gives 400 and
            // 120, or 300 and 117.
            int widthNomVoie = Convert.ToInt32(_zoneDessinRestante.Width * 0.4f);
            int widthElement = Convert.ToInt32((_zoneDessinRestante.Width - widthNomVoie) / 5f);
            if (afficherMKT)
            {
                widthNomVoie = Convert.ToInt32(_zoneDessinRestante.Width * 0.3f);
                widthElement = Convert.ToInt32((_zoneDessinRestante.Width - widthNomVoie) / 6f);
            }

            // Column titles start after the name column, one zone gap below the free area, in a
            // band 2.5 bold-line heights tall.
            _curseurDessin.X = _zoneDessinRestante.X + widthNomVoie;
            _curseurDessin.Y = _zoneDessinRestante.Y + _espacementZone;
            _curseurDessin.Width = widthElement;
            _curseurDessin.Height = Convert.ToInt32(_hauteurPoliceTexteGras*2.5);

            // Dessiner les titres des colonnes.
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_NbPoint",""), _policeTexteGras, Brushes.Black,
                                 _curseurDessin, _alignementCentre);
            // Each title cell sits one element width to the right of the previous one.
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Minimum",""), _policeTexteGras, Brushes.Black,
                                 _curseurDessin, _alignementCentre);
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Maximum",""), _policeTexteGras, Brushes.Black,
                                 _curseurDessin, _alignementCentre);
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Moyenne",""), _policeTexteGras, Brushes.Black,
                                 _curseurDessin, _alignementCentre);
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_EcartType",""), _policeTexteGras, Brushes.Black,
                                 _curseurDessin, _alignementCentre);
            _curseurDessin.X += _curseurDessin.Width;
            // The MKT title is drawn only when the option is on; its column was already sized for
            // it above.
            if (afficherMKT)
            {
                gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_MKT",""), _policeTexteGras, Brushes.Black,
                                     _curseurDessin, _alignementCentre);
            }

            // Device rows start right below the title band.
            _curseurDessin.Y += _curseurDessin.Height;

            // nbAppareil tracks each campaign's position; only the one at _indexAppareil is drawn,
            // so campaigns printed on earlier pages are passed over.
            foreach (Campagnes.Campagne campagne in FichierCampagnes.Campagnes)
            {
                if (_indexAppareil == nbAppareil && HasVisibleSeries(campagne))
                {
                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    _curseurDessin.Width = _zoneDessinRestante.Width;

                    // Dessiner le fond gris pour l'appareil en cours d'impression.
                    gGraphics.FillRectangle(Brushes.LightGray, _curseurDessin);
                    // Device band: light grey fill with the designation and, in brackets, the
                    // serial number.
                    gGraphics.DrawString(string.Format("{0} [{1}]", campagne.DesignationAppareil, campagne.NumeroSerieAppareil), _policeTexteGras,
                                         Brushes.Black, _curseurDessin, _alignementGauche);
                    _curseurDessin.Y += _curseurDessin.Height;

                    _curseurDessin.Height = _hauteurPoliceTexte;
                    _curseurDessin.Width = widthNomVoie;

                    // Measured and calculated channels are listed together; only recorded channels
                    // whose series is visible get a row.
                    foreach (Campagnes.Voie voie in campagne.Voies.Concat(campagne.VoiesCalculer))
                    {
                        if (voie.Enregistrer)
                        {
                            // The series is read from the channel's Tag.
                            Serie serie = voie.Tag as Serie;
                            if (serie.IsVisible)
                            {
                                // Déterminer le format des valeurs suivant le nombre de décimales.
                                string format = "0.0";
                                // Mean, standard deviation and MKT use one more decimal than the
                                // unit: 2 decimals gives 0.000, and none gives 0.0. Minimum and
                                // maximum go through the channel's own FormateValeur instead.
                                if (voie.UniteModifier.NbDecimales > 0)
                                {
                                    format = "0." + new string('0', voie.UniteModifier.NbDecimales+1);
                                }

                                // Each channel row registers a panel named after its channel index
                                // at the row start.
                                gGraphics.AddPanel("Channel" + voie.IndexVoie, _curseurDessin.X, _curseurDessin.Y);

                                // Every text in the row uses the channel colour; the brush is
                                // disposed after the row.
                                using (Brush voieBrush = new SolidBrush(voie.Couleur))
                                {
                                    _curseurDessin.Width = widthNomVoie;
                                    gGraphics.DrawString(voie.NomCompletSansNumCampagne, _policeTexte, voieBrush, _curseurDessin, _alignementGauche);
                                    _curseurDessin.X += _curseurDessin.Width;
                                    _curseurDessin.Width = widthElement;
                                    // Afficher le nombre de points de la courbe.
                                    gGraphics.DrawString(serie.NbVal_t.ToString(), _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    _curseurDessin.X += _curseurDessin.Width;

                                    // Afficher la valeur mininimum.
                                    if (!float.IsNaN(serie.ValMin_t) && serie.ValMin_t != 98765.43f)
                                    {
                                        // A NaN or the value 98765.43f prints as --- instead of a
                                        // number; the same test guards each statistic.
                                        gGraphics.DrawString(voie.FormateValeur(serie.ValMin_t), _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    else
                                    {
                                        gGraphics.DrawString("---", _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    _curseurDessin.X += _curseurDessin.Width;
                                    // Afficher la valeur maximum.
                                    if (!float.IsNaN(serie.ValMax_t) && serie.ValMax_t != 98765.43f)
                                    {
                                        gGraphics.DrawString(voie.FormateValeur(serie.ValMax_t), _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    else
                                    {
                                        gGraphics.DrawString("---", _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    _curseurDessin.X += _curseurDessin.Width;
                                    // Afficher la valeur moyenne.
                                    if (!float.IsNaN(serie.ValMoy_t) && serie.ValMoy_t != 98765.43f)
                                    {
                                        gGraphics.DrawString(serie.ValMoy_t.ToString(format), _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    else
                                    {
                                        gGraphics.DrawString("---", _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    _curseurDessin.X += _curseurDessin.Width;
                                    // Afficher l'écart type.
                                    if (!float.IsNaN(serie.EcartType_t) && serie.EcartType_t != 98765.43f)
                                    {
                                        gGraphics.DrawString(serie.EcartType_t.ToString(format), _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    else
                                    {
                                        gGraphics.DrawString("---", _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                    }
                                    _curseurDessin.X += _curseurDessin.Width;
                                    if (afficherMKT)
                                    {
                                        // Afficher le MKT
                                        if (!float.IsNaN(serie.ValMKT_t) && serie.ValMKT_t != 98765.43f && serie.CalculPossibleMKT)
                                        {
                                            // MKT also needs CalculPossibleMKT; otherwise it
                                            // prints ---.
                                            gGraphics.DrawString(serie.ValMKT_t.ToString(format), _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                        }
                                        else
                                        {
                                            gGraphics.DrawString("---", _policeTexte, voieBrush, _curseurDessin, _alignementCentre);
                                        }
                                    }
                                    // Back to the left edge, one text line lower, for the next
                                    // channel.
                                    _curseurDessin.X = _zoneDessinRestante.X;
                                    _curseurDessin.Y += _hauteurPoliceTexte;
                                }
                                _indexVoie++;
                            }
                        }
                    }
                    // Gap after the device; the channel counter restarts and the next device
                    // becomes current.
                    _curseurDessin.Y += _espacementLigne;
                    _indexVoie = 0;
                    _indexAppareil++;

                    // Arrêter s'il ne reste plus de zone appareil.
                    if (_indexAppareil < _fichierCampagnes.Campagnes.Length)
                    {
                        // When devices remain, stop here if the next one would not fit, leaving
                        // _indexAppareil on it for the next page; otherwise keep drawing on this
                        // page.
                        VerifierTailleProchaineZone(ref nNouvellePageNecessaire);

                        if (nNouvellePageNecessaire) { break; }
                    }
                    else
                    {
                        // The last device has been drawn, so no more pages are needed.
                        nNouvellePageNecessaire = false;
                        break;
                    }
                }
                else
                {
                    // A device at the current index with no visible series is skipped by advancing
                    // the index; since nbAppareil also advances, the next campaign is checked in
                    // the same pass.
                    if (_indexAppareil == nbAppareil && !HasVisibleSeries(campagne)) _indexAppareil++;
                }
                nbAppareil++;
            }
        }

        /// <summary>
        /// Vérifier que la zone de l'appareil à imprimer n'est pas trop grande pour la place restante sur la page.
        /// </summary>
        /// <param name="nNouvellePageNecessaire">
        /// <para>
        /// Booléen réservé au résultat de l'analyse.</para>
        /// </param>
        private void VerifierTailleProchaineZone(ref bool nNouvellePageNecessaire)
        {
            // The estimate counts the band line, the spacing and one text line for every channel
            // of the device, hidden or not, so it can exceed the real height. For example, band
            // 12, spacing 12 and five channels of 10 give 74; with the cursor at 500 and the free
            // area ending at 550, 574 exceeds it and a new page is needed.
            int hauteurZoneProchain = _hauteurPoliceTexteGras + _espacementLigne;
            foreach (Campagnes.Voie voie in _fichierCampagnes.Campagnes[_indexAppareil].Voies.Concat(_fichierCampagnes.Campagnes[_indexAppareil].VoiesCalculer))
            {
                hauteurZoneProchain += _hauteurPoliceTexte;
            }
            
            if ((_curseurDessin.Y + hauteurZoneProchain) > (_zoneDessinRestante.Y + _zoneDessinRestante.Height))
            {
                nNouvellePageNecessaire = true;
            }
            else
            {
                nNouvellePageNecessaire = false;
            }
        }

        /// <summary>
        /// Teste s'il existe au moins une serie visible pour la campagne.
        /// </summary>
        /// <param name="campagne"></param>
        /// <returns></returns>
        private bool HasVisibleSeries(Campagnes.Campagne campagne)
        {
            // True when at least one recorded channel has a visible series; measured and
            // calculated channels both count.
            int visibleSeries = 0;

            foreach (Campagnes.Voie voie in campagne.Voies.Concat(campagne.VoiesCalculer))
            {
                if (voie.Enregistrer && (voie.Tag as Serie).IsVisible)
                {
                    visibleSeries++;
                }                
            }
            return (visibleSeries > 0);
        }
        #endregion

        #endregion
    }
}
