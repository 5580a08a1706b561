/*
 * Lays out an alarm report page. It starts with a period block showing the first and last visible
 * dates of the time axis and their difference. Then, for each recorded channel of each campaign,
 * it draws the channel name, measure type and probe. When a high or low threshold is enabled it
 * adds the threshold values, exceedance counts with percentages, and exceedance durations. The
 * campaign and channel indices persist between Dessiner calls, so each page resumes where the
 * previous one stopped: DessinerZoneVoies advances them, and VerifierTailleProchaineZone decides
 * whether the next channel block still fits. Each campaign after the first begins on a new page,
 * and CalculerNombrePagesReels replays the whole layout on a measuring surface to count pages.
 */
#pragma warning disable 0618 // On désactive les messages d'avertissements pour les wrappers graphiques temporaire (KiGraphics)

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Linq;

using KiPrint;
using Campagnes;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using static Protocoles.Norneren.Module_Kistock2015;

using Global;

namespace Impressions
{
    public class PageAlarmes : Page
    {
        #region Variables privées
        /// <summary>
        /// Starting value only; Dessiner replaces it with the bold text font height on every page,
        /// and it is used as the gap between rows and before separator lines.
        /// </summary>
        private int _espacementLigne = 15;
        /// <summary>
        /// Also replaced in Dessiner, by the subtitle font height; used as the gap above each
        /// section heading.
        /// </summary>
        private int _espacementZone = 40;

        /// <summary>
        /// Brush for the two section headings, built once from the "CouleurFonce" graphics option
        /// colour.
        /// </summary>
        private Brush _brush;
        /// <summary>
        /// Assigned and disposed by the using block in Dessiner, so it is only valid while
        /// DessinerZoneVoies runs from there.
        /// </summary>
        private Pen _styloLigne;

        /// <summary>
        /// Gap between a heading and its dotted underline. It is only set (to 3) for printer
        /// output; otherwise it keeps its previous value, which is 0 until a printer page has been
        /// drawn.
        /// </summary>
        private int _espacementTrait;

        /// <summary>
        /// Set once the last channel of the last campaign has been drawn; it also ends the drawing
        /// loop in Dessiner.
        /// </summary>
        private bool _finDePage;

        /// <summary>
        /// Pagination cursor into Campagnes; together with _indexVoieEnCours it marks the next
        /// channel to draw on the following page.
        /// </summary>
        private int _indexCampagneEnCours;
        /// <summary>
        /// Index into the concatenation of the campaign's Voies followed by its VoiesCalculer, so
        /// measured channels come first and calculated ones after.
        /// </summary>
        private int _indexVoieEnCours;
        #endregion

        #region Initialisation
        public PageAlarmes(Document dDocumentParent, FichierCampagnes cCampagnes)
            : base(dDocumentParent, cCampagnes)
        {
            _brush = new SolidBrush(Global.OptionsGraphiques.RecupCouleur("CouleurFonce"));
        }
        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Draws one page and reports through nNouvellePageNecessaire whether content remains. Both
        /// flags are cleared first, so the outcome depends only on this page's layout and on
        /// whatever base.Dessiner stores in the flag.
        /// </summary>
        public override void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            _finDePage = false;
            nNouvellePageNecessaire = false;

            base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

            // The spacings are taken from the font heights here, after base.Dessiner has run,
            // rather than from the field defaults.
            _espacementLigne = _hauteurPoliceTexteGras;
            _espacementZone = _hauteurPoliceSousTitre;

            // The cursor starts at the top of the free area with zero height, so the first Y +=
            // Height + spacing step in DessinerZoneVoies moves down by the spacing only.
            _curseurDessin.Y = _zoneDessinRestante.Y;
            _curseurDessin.Height = 0;

            if (gGraphics.PrintSupport == KiPrintSupport.PrinterGraphics)
            {
                _espacementTrait = 3;
            }

            // The pen is disposed when this block ends, so _styloLigne must not be used after
            // Dessiner returns.
            using (_styloLigne = new Pen(Color.Gray, 2))
            {
                _styloLigne.DashStyle = DashStyle.Dot;

                // The body returns after one pass, so DessinerZoneVoies runs at most once per
                // call, and only if base.Dessiner left the flag false.
                while (!nNouvellePageNecessaire && !_finDePage)
                {
                    DessinerZoneVoies(gGraphics, ref nNouvellePageNecessaire);

                    return;
                }
            }
        }

        public override void ReinitialiserIndex()
        {
            _indexCampagneEnCours = 0;
            _indexVoieEnCours = 0;
            _finDePage = false;
        }

        /// <summary>
        /// Counts pages by drawing the whole report onto a measuring surface until a page reports
        /// nothing left. For example, two campaigns that each fit on one page give 2, because the
        /// second campaign forces a page break.
        /// </summary>
        public override int CalculerNombrePagesReels()
        {
            int nbPages = 0;
            bool nouvellePageNecessaire = true;

            KiPrint.KiGraphics gGr = null;

            // Printing to file measures against a throwaway PDF page; any other action uses the
            // document's own measuring graphics.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                gGr = new KiPrint.KiGraphics(XGraphics.FromPdfPage(new PdfPage(new PdfDocument())));
            }
            else
            {
                gGr = _documentParent.CreerGraphiqueMesure();
            }

            #region Calcul nombre pages
            // Only the channel index is saved and restored. The last measured page makes
            // DessinerZoneVoies reset the campaign index to 0, so the campaign index stays at 0
            // afterwards.
            int indexCampagneCalcule = _indexVoieEnCours;
            ReinitialiserIndex();
            // Ends only once a Dessiner call leaves the flag false.
            while (nouvellePageNecessaire)
            {
                Dessiner(gGr, ref nouvellePageNecessaire);
                nbPages++;
            }
            _indexVoieEnCours = indexCampagneCalcule;
            #endregion

            return nbPages;
        }
        #endregion

        #region Méthodes Privées
        /// <summary>
        /// Draws the period block and the alarm-details heading, then as many channel blocks of the
        /// current campaign as fit, advancing the indices. Because the headings are drawn on every
        /// call, they repeat on each page.
        /// </summary>
        private void DessinerZoneVoies(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            // Resets the current panel, then opens a "ChannelTitle" panel at the cursor for the
            // headings; each channel below opens its own "Channel" + index panel.
            gGraphics.SetCurrentPanel("");

            gGraphics.AddPanel("ChannelTitle", _curseurDessin.X, _curseurDessin.Y);

            #region Titres
            _curseurDessin.X = _zoneDessinRestante.X;
            // Height is 0 on entry, so this first step moves down by the zone gap only.
            _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceSousTitre;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_periode"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
            // Three equal columns hold the start date, the end date and the stop condition.
            _curseurDessin.Width = _zoneDessinRestante.Width / 3;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_DateDepart"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_DateFin"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_conditionArret2"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
            
            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;
            _curseurDessin.Height = _hauteurPoliceTexte;
            // Dates are written as the regional short date format followed by the long time
            // format.
            gGraphics.DrawString(_fichierCampagnes.AxeTemps.PremiereDateVisible.ToString(Global.OptionsRegionales.FormatDateCourte + " " + Global.OptionsRegionales.FormatHeureLongue), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            gGraphics.DrawString(_fichierCampagnes.AxeTemps.DerniereDateVisible.ToString(Global.OptionsRegionales.FormatDateCourte + " " + Global.OptionsRegionales.FormatHeureLongue), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            // The third column shows the span between the two visible dates as TimeSpan text; for
            // example, 2 days and 3 hours gives "2.03:00:00".
            gGraphics.DrawString((_fichierCampagnes.AxeTemps.DerniereDateVisible - _fichierCampagnes.AxeTemps.PremiereDateVisible).ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
           
            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceSousTitre;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_detailsAlarme"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);
            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);
            #endregion

            #region Détails voies
            // The count covers both lists. For a campaign with no channels the loop never runs and
            // the flag stays false, so the call ends as if the report were finished.
            while (_indexVoieEnCours < _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + _fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count)
            {
                gGraphics.AddPanel("Channel" + _indexVoieEnCours, _curseurDessin.X, _curseurDessin.Y);

                // The concatenation is rebuilt on each pass; its order (Voies then VoiesCalculer)
                // matches the count above and the lookup in VerifierTailleProchaineZone.
                Campagnes.Voie voieCourante = _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Concat(_fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer).ToList()[_indexVoieEnCours]; ;
                object tag = voieCourante.Tag;
                // The durations below multiply point counts by this interval, which in
                // Surveillance mode is the alarm interval instead of the recording interval.
                int intervalleEnregistrement = _fichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleEnregistrement;
                if (_fichierCampagnes.Campagnes[_indexCampagneEnCours].MethodeEnregistrement == ModeEnregistrement.Surveillance)
                {
                    intervalleEnregistrement = _fichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleAlarme;
                }
                // Channels that are not recorded are skipped without drawing, consuming space or a
                // size check, but the index still advances below.
                if (voieCourante.Enregistrer)
                {
                    #region Titres
                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 3;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Voie"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_mesure"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_sonde"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(voieCourante.NomCompletSansNumCampagne, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    // The label key is "Mes_" plus the numeric enum value; a channel whose
                    // TypeMesure is Aucune gets the calculated-channel label instead.
                    string strTypeMesure = Global.OptionsRegionales.RecupTraduction("Mes_" + ((byte)voieCourante.Unite.TypeMesure).ToString());
                    if (voieCourante.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Aucune)
                    {
                        strTypeMesure = Global.OptionsRegionales.RecupTraduction("Trad_VoieCalculer");
                    }
                    gGraphics.DrawString(strTypeMesure, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    _curseurDessin.X += _curseurDessin.Width;
                    // The probe cell is two text lines tall, and the next Y step uses this height,
                    // so the following row clears a probe name that wraps onto two lines.
                    _curseurDessin.Height = _hauteurPoliceTexte * 2;
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Sonde_" + voieCourante.CodeSonde.ToString()), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    #endregion

                    if (voieCourante.SeuilBas.Activer || voieCourante.SeuilHaut.Activer)
                    {
                        #region Alarmes configurées
                        // The threshold area uses five equal columns: the labels span the first
                        // two, then come high, low and total. The headers start at the third
                        // column so they sit above the values.
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5;
                        _curseurDessin.X = _zoneDessinRestante.X + _curseurDessin.Width * 2;
                        _curseurDessin.Y += _curseurDessin.Height;
                        _curseurDessin.Height = _hauteurPoliceTexte * 2;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_seuilHaut"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_seuilBas"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_totalDepassement"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                        _curseurDessin.X = _zoneDessinRestante.X;
                        _curseurDessin.Y += _curseurDessin.Height;
                        _curseurDessin.Height = _hauteurPoliceTexte;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5 * 2;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_seuilsAlarme"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5;
                        // The threshold row fills only the high and low columns; the total column
                        // stays empty.
                        gGraphics.DrawString(voieCourante.FormateValeur(voieCourante.SeuilHaut.Valeur), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        gGraphics.DrawString(voieCourante.FormateValeur(voieCourante.SeuilBas.Valeur), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                        _curseurDessin.X = _zoneDessinRestante.X;
                        _curseurDessin.Y += _curseurDessin.Height;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5 * 2;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_nbDepassement"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5;

                        // Percentages are shown only when the period has points, which avoids
                        // dividing by zero; otherwise only raw counts appear. For example, 6 high
                        // and 12 low out of 1200 points give "6 (0.5%)", "12 (1.0%)" and "18
                        // (1.5%)".
                        if (voieCourante.NbPointsPeriode > 0)
                        {
                            float pourcentageHaut = (float)voieCourante.SeuilHaut.NombreDepassement / (float)voieCourante.NbPointsPeriode * 100;
                            gGraphics.DrawString(voieCourante.SeuilHaut.NombreDepassement.ToString() + " (" + formatPourcentage(pourcentageHaut) + ")", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                            _curseurDessin.X += _curseurDessin.Width;
                            float pourcentageBas = (float)voieCourante.SeuilBas.NombreDepassement / (float)voieCourante.NbPointsPeriode * 100;
                            gGraphics.DrawString(voieCourante.SeuilBas.NombreDepassement.ToString() + " (" + formatPourcentage(pourcentageBas) + ")", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                            _curseurDessin.X += _curseurDessin.Width;
                            // The total percentage is the sum of the two percentages, not a
                            // recomputation from the summed count.
                            gGraphics.DrawString((voieCourante.SeuilHaut.NombreDepassement + voieCourante.SeuilBas.NombreDepassement).ToString() + " (" + formatPourcentage(pourcentageBas + pourcentageHaut) + ")", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        }
                        else
                        {
                            gGraphics.DrawString(voieCourante.SeuilHaut.NombreDepassement.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                            _curseurDessin.X += _curseurDessin.Width;
                            gGraphics.DrawString(voieCourante.SeuilBas.NombreDepassement.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                            _curseurDessin.X += _curseurDessin.Width;
                            gGraphics.DrawString((voieCourante.SeuilHaut.NombreDepassement + voieCourante.SeuilBas.NombreDepassement).ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        }

                        _curseurDessin.X = _zoneDessinRestante.X;
                        _curseurDessin.Y += _curseurDessin.Height;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5 * 2;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_dureeDepassement"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5;
                        // Each duration is count × interval in seconds; for example, 6 exceedances
                        // at a 60-second interval show "00:06:00". The total column uses the
                        // summed counts.
                        gGraphics.DrawString(calculDureeDepassement(voieCourante.SeuilHaut.NombreDepassement, intervalleEnregistrement), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        gGraphics.DrawString(calculDureeDepassement(voieCourante.SeuilBas.NombreDepassement, intervalleEnregistrement), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        gGraphics.DrawString(calculSommeDureeDepassement(voieCourante.SeuilHaut.NombreDepassement, voieCourante.SeuilBas.NombreDepassement, intervalleEnregistrement), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                        _curseurDessin.X = _zoneDessinRestante.X;
                        _curseurDessin.Y += _curseurDessin.Height;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5 * 2;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_depassementPlusLong"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5;
                        gGraphics.DrawString(calculDureeDepassement(voieCourante.SeuilHaut.NombreDepassementLePlusLong, intervalleEnregistrement), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        gGraphics.DrawString(calculDureeDepassement(voieCourante.SeuilBas.NombreDepassementLePlusLong, intervalleEnregistrement), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        _curseurDessin.X += _curseurDessin.Width;
                        // The total column for the longest exceedance shows the longer of the two
                        // runs, not their sum.
                        gGraphics.DrawString(calculDureeDepassement(Math.Max(voieCourante.SeuilHaut.NombreDepassementLePlusLong, voieCourante.SeuilBas.NombreDepassementLePlusLong), intervalleEnregistrement), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);                        
                        #endregion
                    }
                    else
                    {
                        // With no threshold enabled, a full-width centred message replaces the
                        // whole threshold area.
                        _curseurDessin.Width = _zoneDessinRestante.Width;
                        _curseurDessin.X = _zoneDessinRestante.X;
                        _curseurDessin.Y += _curseurDessin.Height;
                        _curseurDessin.Height = _hauteurPoliceSousTitre;
                        gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_pasAlarmeConf"), _policeSousTitre, Brushes.Gray, _curseurDessin, _alignementCentre);
                    }

                    // Height is set to one text line so that the step to the separator clears the
                    // last row plus a line gap.
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = 2;
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    // Consumes the drawn height from the free area and moves its top under the
                    // separator. For example, with zone Y 100, Height 900 and the line at Y 340
                    // with height 2, Height becomes 658 and Y becomes 342.
                    _zoneDessinRestante.Height -= (_curseurDessin.Y + _curseurDessin.Height - _zoneDessinRestante.Y);
                    _zoneDessinRestante.Y = _curseurDessin.Y + _curseurDessin.Height;

                    // Decides from the size of the next channel's block, not this one, whether the
                    // page ends here.
                    VerifierTailleProchaineZone(ref nNouvellePageNecessaire);
                }

                _indexVoieEnCours++;

                // A finished campaign forces a page break when another campaign follows, so every
                // later campaign starts on a new page.
                if (!nNouvellePageNecessaire && _indexVoieEnCours >= _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + _fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count && _indexCampagneEnCours + 1 < _fichierCampagnes.Campagnes.Length)
                {
                    nNouvellePageNecessaire = true;
                }

                if (nNouvellePageNecessaire)
                {
                    break;
                }
            }
            #endregion

            // A flag still false means every campaign is done: the indices are reset for the next
            // full run, and _finDePage stops the loop in Dessiner.
            if (!nNouvellePageNecessaire)
            {
                _indexCampagneEnCours = 0;
                _indexVoieEnCours = 0;
                _finDePage = true;
            }
            else
            {
                // A break at the end of a campaign moves to the first channel of the next
                // campaign; otherwise the next page resumes at _indexVoieEnCours in the same
                // campaign.
                if (_indexVoieEnCours >= _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + _fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count)
                {
                    _indexCampagneEnCours++;
                    _indexVoieEnCours = 0;
                }
            }
        }

        /// <summary>
        /// Turns a point count into seconds using the interval and returns TimeSpan's default text;
        /// for example, 90 points at 10 s give "00:15:00".
        /// </summary>
        private string calculDureeDepassement(int nbPoint, int intervalle)
        {
            TimeSpan ts = TimeSpan.FromSeconds(nbPoint * intervalle);
            return ts.ToString();
        }

        /// <summary>
        /// Same conversion applied to the sum of the two counts, giving the combined duration above
        /// and below the thresholds.
        /// </summary>
        private string calculSommeDureeDepassement(int nbPoint1, int nbPoint2, int intervalle)
        {
            TimeSpan ts = TimeSpan.FromSeconds((nbPoint1 + nbPoint2) * intervalle);
            return ts.ToString();
        }

        /// <summary>
        /// Formats with one decimal and the current culture's separator. Values strictly between 0
        /// and 0.1 become "0.1%", and values strictly between 99.9 and 100 become "99.9%", so a
        /// nonzero share never reads 0.0% and a partial one never reads 100.0%; exactly 0 and 100
        /// are unchanged.
        /// </summary>
        private string formatPourcentage(float pourcentage)
        {
            if (pourcentage > 0 && pourcentage < 0.1f)
            {
                pourcentage = 0.1f;
            }
            else if (pourcentage < 100 && pourcentage > 99.9f)
            {
                pourcentage = 99.9f;
            }

            return pourcentage.ToString("0.0") + "%";
        }

        /// <summary>
        /// Estimates the height of the next channel's block and requests a new page if it exceeds
        /// the free height. For example, with text 14, bold 16, line gap 16 and subtitle 20, a
        /// channel with thresholds needs 160 and one without needs 96.
        /// </summary>
        private void VerifierTailleProchaineZone(ref bool nNouvellePageNecessaire)
        {

            if (_indexVoieEnCours + 1 < _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + _fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count)
            {
                int hauteurDemande = 0;

                // The next channel is measured even if it is not recorded, in which case it would
                // draw nothing.
                Campagnes.Voie prochaineVoie = _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Concat(_fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer).ToArray()[_indexVoieEnCours + 1];

                hauteurDemande += _hauteurPoliceTexteGras;
                hauteurDemande += _hauteurPoliceTexte + _espacementLigne;

                // These terms follow the rows drawn for the threshold area: the two-line header,
                // the values, the counts, the durations and the longest run plus a gap.
                if (prochaineVoie.SeuilBas.Activer || prochaineVoie.SeuilHaut.Activer)
                {
                    hauteurDemande += _hauteurPoliceTexte * 2;
                    hauteurDemande += _hauteurPoliceTexte;
                    hauteurDemande += _hauteurPoliceTexte;
                    hauteurDemande += _hauteurPoliceTexte;
                    hauteurDemande += _hauteurPoliceTexte + _espacementLigne;
                }
                else
                {
                    hauteurDemande += _hauteurPoliceSousTitre + _espacementLigne;
                }

                // This extra text line covers the step to the separator drawn after each block.
                hauteurDemande += _hauteurPoliceTexte;

                if (hauteurDemande > _zoneDessinRestante.Height)
                {
                    nNouvellePageNecessaire = true;
                }
            }
            else
            {
                // After a campaign's last channel, the flag is set to break the page when another
                // campaign follows and cleared otherwise, overriding any earlier value.
                if (_indexCampagneEnCours + 1 < _fichierCampagnes.Campagnes.Length)
                {
                    nNouvellePageNecessaire = true;
                }
                else
                {
                    nNouvellePageNecessaire = false;
                }
            }
        }
        #endregion
    }
}
