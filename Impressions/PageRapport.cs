/*
 * Lays out the "report" page of a print document: for each campaign in the campaign file it draws
 * four zones in a fixed order. The zones are the device, the campaign settings, client and
 * operator, and then every channel, spread over as many physical pages as needed. Progress is kept
 * in the campaign, zone and channel index fields, so each Dessiner call resumes where the previous
 * page stopped. All zone methods share one cursor rectangle and shrink the remaining drawing area
 * as they go. After each block, VerifierTailleProchaineZone estimates the height of the next block
 * and asks for a new page when it won't fit; each campaign after the first starts on a fresh page.
 * CalculerNombrePagesReels counts pages by running the same drawing loop on a measuring surface.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using KiPrint;
using ElvaLia;
using Utilisateurs;
using Global;
using Campagnes;
using static Protocoles.Norneren.Module_Kistock2015;

namespace Impressions
{
    /// <summary>
    /// Classe d'une page de type rapport du document d'impression d'affichage d'un kistock
    /// </summary>
    public class PageRapport:Page
    {
        /// <summary>
        /// Row and zone gaps; Dessiner overwrites both with font heights before any zone reads
        /// them, so these initial values only hold until the first Dessiner call.
        /// </summary>
        int _espacementLigne = 15;
        int _espacementZone = 40;

        /// <summary>
        /// Gap between a zone subtitle and the dotted line under it. It is set to 3 only when
        /// drawing on screen; on any other support it keeps its previous value, which starts at 0.
        /// </summary>
        int _espacementTrait;
        
        /// <summary>
        /// Resume point of the layout. These three indexes survive between Dessiner calls and are
        /// how a new physical page continues exactly where the last one broke off: which campaign,
        /// which zone (0 device, 1 campaign, 2 client/operator, 3 channels) and which channel in
        /// the concatenated channel list.
        /// </summary>
        int _indexCampagneEnCours;
        int _indexZoneEnCours;
        int _indexVoieEnCours;

        /// <summary>
        /// Set when the whole report has been laid out; it ends the zone loop in Dessiner even when
        /// no new page is requested.
        /// </summary>
        bool _finDePage;

        /// <summary>
        /// Brush for zone subtitles; the pen is created per Dessiner call and only valid inside its
        /// using block.
        /// </summary>
        Brush _brush;
        Pen _styloLigne;

        /// <summary>
        /// Constructeur de la page de type rapport d'impression d'affichage d'un kistock
        /// </summary>
        /// <param name="dDocumentParent">Document parent contenant la page de type rapport</param>
        /// <param name="cCampagnes">Fichier de campagnes de mesures du document d'affichage d'un kistock</param>
        public PageRapport(Document dDocumentParent, FichierCampagnes cCampagnes)
            : base(dDocumentParent, cCampagnes)
        {
            // The subtitle colour is read once from the graphic options, so a later change of
            // "CouleurFonce" is not seen by an existing page.
            _brush = new SolidBrush(OptionsGraphiques.RecupCouleur("CouleurFonce"));
        }

        /// <summary>
        /// Dessine la page à partir des informations de l'index courant
        /// </summary>
        /// <param name="gGraphics">Support de dessin</param>
        /// <param name="nNouvellePageNecessaire">Mis à vrai si une page suivante est nécessaire, faux si toutes les pages sont dessinées</param>
        public override void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            // Both flags are cleared first: _finDePage can still be true from the page that ended
            // the report, and the caller's flag from the previous page's request.
            _finDePage = false;
            nNouvellePageNecessaire = false;
            // The base drawing runs before any zone, and the cursor and remaining area read below
            // are the state it leaves behind.
            base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

            // Gaps scale with the fonts: one bold-text height between rows and one subtitle height
            // between zones.
            _espacementLigne = _hauteurPoliceTexteGras;
            _espacementZone = _hauteurPoliceSousTitre;

            // The cursor starts at the top of the remaining area with zero height. Zones that
            // begin with "Y += Height + gap" then start one gap below that top when a page resumes
            // on them; e.g. remaining Y = 120 and a zone gap of 18 puts the campaign subtitle at
            // 138.
            _curseurDessin.Y = _zoneDessinRestante.Y;
            _curseurDessin.Height = 0;

            // Only the screen gets the 3-unit gap between subtitle and dotted line.
            if (gGraphics.PrintSupport == KiPrintSupport.kiScreen)
            {
                _espacementTrait = 3;
            }

            
           
            // The dotted grey pen lives only for this call; every zone method draws with it, so
            // they must only run from inside this block.
            using (_styloLigne = new Pen(Color.Gray, 2))
            {
                _styloLigne.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                // Each pass draws one zone and advances _indexZoneEnCours. The loop stops when a
                // zone asks for a new page or marks the end, and the next call picks up at the
                // stored zone.
                while (!nNouvellePageNecessaire && !_finDePage)
                {
                    // Zones follow each other 0, 1, 2, 3; zone 3 can stay current over several
                    // pages while channels remain, and sets the zone back to 0 when it moves to
                    // the next campaign.
                    switch (_indexZoneEnCours)
                    {
                        case 0:
                            DessinerZoneAppareil(gGraphics, ref nNouvellePageNecessaire);
                            break;
                        case 1:
                            DessinerZoneCampagne(gGraphics, ref nNouvellePageNecessaire);
                            break;
                        case 2:
                            DessinerZoneClientOperateur(gGraphics, ref nNouvellePageNecessaire);
                            break;
                        case 3:
                            DessinerZoneVoies(gGraphics, ref nNouvellePageNecessaire);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Remet les index de la page à zéro
        /// </summary>
        public override void ReinitialiserIndex()
        {
            // Resets the resume point to the first zone of the first campaign and clears the end
            // flag, so the next Dessiner starts the report from the beginning.
            _indexCampagneEnCours = 0;
            _indexVoieEnCours = 0;
            _indexZoneEnCours = 0;
            _finDePage = false;
        }

        /// <summary>
        /// Calcul le nombre de pages réelles composant la page courante en simulant un affichage
        /// </summary>
        /// <returns>Nombre de pages réelles composant la page logique courante</returns>
        public override int CalculerNombrePagesReels()
        {
            // Starts at true so the loop below draws at least one page; every Dessiner call clears
            // the flag itself before deciding.
            int nNombrePages = 0;
            bool nNouvellePageNecessaire = true;
            KiGraphics gGraphics = null;

            // When printing to a file, text is measured with a PdfSharp graphics on a new blank
            // page of a new PDF document; otherwise the parent document supplies its own measuring
            // graphics.
            if (_documentParent.TypeImpression == PrintAction.PrintToFile)
            {
                gGraphics = new KiPrint.KiGraphics(PdfSharp.Drawing.XGraphics.FromPdfPage(new PdfSharp.Pdf.PdfPage(new PdfSharp.Pdf.PdfDocument())));
            }
            else
            {
                gGraphics = _documentParent.CreerGraphiqueMesure();
            }

            // Only the zone and channel indexes are saved; the campaign index is left as the last
            // simulated pass leaves it, which is 0 once the report ends normally.
            int nIndexZoneEncours = _indexZoneEnCours;
            int nIndexVoieEncours = _indexVoieEnCours;
            ReinitialiserIndex();
                         
            // Each Dessiner call lays out one physical page and reports whether another is needed;
            // e.g. passes returning true, true, false give 3 pages.
            while (nNouvellePageNecessaire)
            {
                Dessiner(gGraphics, ref nNouvellePageNecessaire);
                nNombrePages++;
            }

            // Restores the saved zone and channel position so that counting does not move the real
            // drawing position.
            _indexZoneEnCours = nIndexZoneEncours;
            _indexVoieEnCours = nIndexVoieEncours;

            return nNombrePages;
        }

        /// <summary>
        /// Dessine la zone du rapport contenant les informations sur l'appareil kistock d'enregistrement de la campagne
        /// </summary>
        /// <param name="gGraphics">Support de dessin</param>
        /// <param name="nNouvellePageNecessaire">Mis à vrai si il existe une prochaine zone à dessiner, faux si il faut passer à la page suivante</param>
        private void DessinerZoneAppareil(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {        
            // Panels are registered on the graphics at fixed points of the layout: the title panel
            // is taken at the cursor before it moves, the content panel at the dotted line.
            gGraphics.SetCurrentPanel("");
            gGraphics.AddPanel("DeviceTitle", _curseurDessin.X, _curseurDessin.Y);
            // Y is set from the remaining area's top rather than advanced, so this zone always
            // starts one zone gap below the top of what is left, whether on a fresh page or after
            // a previous campaign.
            _curseurDessin.Y = _zoneDessinRestante.Y + _espacementZone;
            _curseurDessin.Height = _hauteurPoliceSousTitre;         
  
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Appareil"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

            // The dotted line sits _espacementTrait below the subtitle; the cursor height of 2
            // matches the line height the size estimates in VerifierTailleProchaineZone count.
            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;

            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

            gGraphics.AddPanel("Device", _curseurDessin.X, _curseurDessin.Y);

            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

            // Three equal columns: labels in grey bold on one row, values in black on the next,
            // each cell moved right by one column width.
            _curseurDessin.Width = _zoneDessinRestante.Width / 3;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_TypeApp"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_NumSerie"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_VersionSoft"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);            

            // Back to the left edge of the remaining area for the value row.
            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;
            _curseurDessin.Height = _hauteurPoliceTexte;
            gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].DesignationAppareil, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexte;
            gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].NumeroSerieAppareil, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexte;
            // Firmware version shown with two decimals; e.g. 2.5 prints as "2.50".
            gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].VersionAppareil.ToString("0.00"), _policeTexte, Brushes.Black , _curseurDessin, _alignementGauche);              

            // On n'a plus besoin de cette zone et on prépare la zone suivante
            _zoneDessinRestante.Height -= _curseurDessin.Y + _curseurDessin.Height - _zoneDessinRestante.Y;
            // Height must be reduced before Y moves because the subtraction uses the old top.
            // Example: remaining area at Y = 100 with height 900, bottom of the last row at 250:
            // height becomes 900 - 150 = 750 and Y becomes 250.
            _zoneDessinRestante.Y = _curseurDessin.Y + _curseurDessin.Height;

            // Vérifier si une nouvelle page est nécessaire
            VerifierTailleProchaineZone(ref nNouvellePageNecessaire);
            // VerifierTailleProchaineZone runs while the zone index still names this zone, since
            // it estimates the zone that follows. The index then moves on, so if a page break was
            // requested the next page resumes at the campaign zone.
            _indexZoneEnCours = 1;
        }

        /// <summary>
        /// Dessine la zone du rapport contenant les informations sur la campagne
        /// </summary>
        /// <param name="gGraphics">Support de dessin</param>
        /// <param name="nNouvellePageNecessaire">Mis à vrai si il existe une prochaine zone à dessiner, faux si il faut passer à la page suivante</param>
        private void DessinerZoneCampagne(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {     
            gGraphics.SetCurrentPanel("");
            gGraphics.AddPanel("CampaignTitle", _curseurDessin.X, _curseurDessin.Y);
            // This zone can start a page after a break, so X and the full width are reset here
            // rather than inherited from the device zone's columns.
            _curseurDessin.X = _zoneDessinRestante.X;
            // Advances from the current cursor bottom plus a zone gap; on a resumed page the
            // cursor height is 0, so the title lands one gap below the remaining area's top.
            _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceSousTitre;           
    
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_ParamCamp"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;

            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

            gGraphics.AddPanel("Campaign", _curseurDessin.X, _curseurDessin.Y);

            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

            // Two columns of half the width each, reused for all label/value rows of this zone
            // until the comment row widens it again.
            _curseurDessin.Width = _zoneDessinRestante.Width / 2;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_NomCamp"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_TypeCampagne"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;
            _curseurDessin.Height = _hauteurPoliceTexte;
            gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].NomModifier, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexte;
            // The recording mode label comes from a translation key built from the mode's numeric
            // value.
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_modEnre" + ((byte)FichierCampagnes.Campagnes[_indexCampagneEnCours].MethodeEnregistrement).ToString()), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_NbPoint"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Interval"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;
            _curseurDessin.Height = _hauteurPoliceTexte;
            // A positive sample count shows as "samples/points", e.g. NbEchantillon 120 and
            // NbPoints 4000 give "120/4000"; otherwise only the point count is printed.
            if (FichierCampagnes.Campagnes[_indexCampagneEnCours].NbEchantillon > 0)
            {
                gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].NbEchantillon.ToString() + "/" + FichierCampagnes.Campagnes[_indexCampagneEnCours].NbPoints.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            }
            else
            {
                gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].NbPoints.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            }
            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexte;

            // The recording interval is read in seconds and shown in the largest unit that divides
            // it exactly: 7200 gives "2" hours, 120 gives "2" minutes, 90 stays "90" seconds. A
            // value of 0 is divisible by 3600 and so prints as "0" hours.
            string sChaineIntervalle = "";
            if (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleEnregistrement % 3600 == 0)
            {
                sChaineIntervalle = (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleEnregistrement / 3600).ToString() + "  " + OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule");
            }
            else if (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleEnregistrement % 60 == 0)
            {
                sChaineIntervalle = (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleEnregistrement / 60).ToString() + "  " + OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
            }
            else
            {
                sChaineIntervalle = FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleEnregistrement.ToString() + "  " + OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule");
            }
            // In alarm mode the alarm interval is appended after " / " using the same hours,
            // minutes or seconds choice, e.g. 600 and 60 give "10 minutes / 1 minutes".
            if (FichierCampagnes.Campagnes[_indexCampagneEnCours].MethodeEnregistrement == ModeEnregistrement.Alarme)
            {
                if (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleAlarme % 3600 == 0)
                {
                    sChaineIntervalle += " / " + (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleAlarme / 3600).ToString() + "  " + OptionsRegionales.RecupTraduction("Trad_BelneVia_Heures_Minuscule");
                }
                else if (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleAlarme % 60 == 0)
                {
                    sChaineIntervalle += " / " + (FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleAlarme / 60).ToString() + "  " + OptionsRegionales.RecupTraduction("Trad_BelneVia_Minutes_Minuscule");
                }
                else
                {
                    sChaineIntervalle += " / " + FichierCampagnes.Campagnes[_indexCampagneEnCours].IntervalleAlarme.ToString() + "  " + OptionsRegionales.RecupTraduction("Trad_BelneVia_Secondes_Minuscule");
                }
            }
            gGraphics.DrawString(sChaineIntervalle, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_DateDepart"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_DateFin"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;
            _curseurDessin.Height = _hauteurPoliceTexte;

            // Dates whose year is 2000 or earlier, including an unset DateTime, print as "---";
            // later ones use the default DateTime formatting of the current culture.
            if (FichierCampagnes.Campagnes[_indexCampagneEnCours].DateDepart.Year > 2000)
            {
                gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].DateDepart.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            }
            else
            {
                gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            }            

            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexte;

            if (FichierCampagnes.Campagnes[_indexCampagneEnCours].DateFin.Year > 2000)
            {
                gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].DateFin.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            }
            else
            {
                gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            }

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Comment"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.Y += _curseurDessin.Height;
            // The comment gets a fixed four-line box across the full width; longer text is not
            // given more height.
            _curseurDessin.Height = _hauteurPoliceTexte * 4;
            gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].CommentaireModifier.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            // On n'a plus besoin de cette zone et on prépare la zone suivante
            _zoneDessinRestante.Height -= _curseurDessin.Y + _curseurDessin.Height - _zoneDessinRestante.Y;
            // Same area consumption as in the device zone: the bottom of the comment box becomes
            // the new top of the remaining area.
            _zoneDessinRestante.Y = _curseurDessin.Y + _curseurDessin.Height;

            // Vérifier si une nouvelle page est nécessaire
            VerifierTailleProchaineZone(ref nNouvellePageNecessaire);
            // Zone 2 is next; when a page break was just requested, the next Dessiner call starts
            // with the client/operator zone.
            _indexZoneEnCours = 2;
        }

        /// <summary>
        /// Dessine la zone du rapport contenant les informations sur le client et l'opérateur de la campagne
        /// </summary>
        /// <param name="gGraphics">Support de dessin</param>
        /// <param name="nNouvellePageNecessaire">Mis à vrai si il existe une prochaine zone à dessiner, faux si il faut passer à la page suivante</param>
        private void DessinerZoneClientOperateur(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            // The whole zone, space included, is skipped when the campaign has neither client nor
            // operator; the size check and the move to zone 3 still happen below.
            if (FichierCampagnes.Campagnes[_indexCampagneEnCours].Client != null || FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur != null)
            {
                int nYDebutColonne = 0;

                _curseurDessin.X = _zoneDessinRestante.X;                
                _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
                _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                _curseurDessin.Height = _hauteurPoliceSousTitre;                
                // Top of the two columns, remembered so the operator column can start at the same
                // height as the client column.
                nYDebutColonne = _curseurDessin.Y;
                
                if (FichierCampagnes.Campagnes[_indexCampagneEnCours].Client != null)
                {
                    // Client column on the left half: subtitle, dotted line, then name, company, a
                    // three-line address, phone, fax and e-mail, each as a grey label above a
                    // black value.
                    gGraphics.SetCurrentPanel("");
                    gGraphics.AddPanel("CustomerTitle", _curseurDessin.X, _curseurDessin.Y);
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Client"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
                    _curseurDessin.Height = 2;
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    gGraphics.AddPanel("Customer", _curseurDessin.X, _curseurDessin.Y);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Nom"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Client.Nom, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Societe"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Client.Societe, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Adresse"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    // The address box is three text lines high, matching the three lines the size
                    // estimates allow for it.
                    _curseurDessin.Height = _hauteurPoliceTexte * 3;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Client.Adresse, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Tel"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    // The phone value's height comes from the font object itself rather than from
                    // _hauteurPoliceTexte like the other values.
                    _curseurDessin.Height = _policeTexte.Height;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Client.Telephone, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;                
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Fax"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Client.Fax, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_EMail"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Client.Mail, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    // Shifts the cursor to the right half so the operator column, if any, is drawn
                    // beside the client column.
                    _curseurDessin.X += _curseurDessin.Width;                             
                }
                
                // With no client, X is still the left edge, so the operator column takes the left
                // half instead.
                if (FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur != null)
                {
                   
                    gGraphics.SetCurrentPanel("");
                    gGraphics.AddPanel("OperatorTitle", _curseurDessin.X, _curseurDessin.Y);

                    // Back to the top of the columns; the operator block is drawn beside the
                    // client block, not below it.
                    _curseurDessin.Y = nYDebutColonne;
                    _curseurDessin.Height = _hauteurPoliceSousTitre;
                  
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Operateur2"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
                    _curseurDessin.Height = 2;                  
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);
                    
                    gGraphics.AddPanel("Operator", _curseurDessin.X, _curseurDessin.Y);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Nom"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur.Nom, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width /2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Societe"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur.Societe, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Adresse"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte * 3;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur.Adresse, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width /2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Tel"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur.Telephone, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Fax"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur.Fax, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 2;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_EMail"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur.Mail, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                }  
                
                // The cursor moves down by the last row height once more before the area is
                // consumed, so the zone ends one text line below the last value.
                _curseurDessin.Y += _curseurDessin.Height;                

                // On n'a plus besoin de cette zone et on prépare la zone suivante
                _zoneDessinRestante.Height -= _curseurDessin.Y + _curseurDessin.Height - _zoneDessinRestante.Y;
                // Only consumed when at least one of the two columns was drawn; otherwise the
                // remaining area is untouched.
                _zoneDessinRestante.Y = _curseurDessin.Y + _curseurDessin.Height;
            }

            // Vérifier si une nouvelle page est nécessaire
            VerifierTailleProchaineZone(ref nNouvellePageNecessaire);
            // Zone 3 is next, also when a page break was requested, so the next page resumes with
            // the channels.
            _indexZoneEnCours = 3;
        }

        /// <summary>
        /// Dessine la zone du rapport contenant les informations sur la voie de la campagne
        /// </summary>
        /// <param name="gGraphics">Support de dessin</param>
        /// <param name="nNouvellePageNecessaire">Mis à vrai si il existe une prochaine zone à dessiner, faux si il faut passer à la page suivante</param>
        private void DessinerZoneVoies(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {          
            // Entered again on every page that resumes inside the channel list, so the channels
            // subtitle and its line are drawn at the top of each such page.
            gGraphics.SetCurrentPanel("");
            gGraphics.AddPanel("ChannelTitle", _curseurDessin.X, _curseurDessin.Y);

            bool bAfficherMKT = false;

            // The MKT column is off unless the global parameter exists and is true; it changes the
            // statistics row from four to five columns.
            if (Global.Parametres.ContientParametre("AfficherMKT"))
            {
                bAfficherMKT = Global.Parametres.LireParametre<bool>("AfficherMKT");
            }
            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceSousTitre;           
  
            // The title follows from the cursor, with a zone gap, like the campaign and client
            // zones.
            gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_voiesEnregistre"), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

            // Channels are numbered across the recorded channels followed by the calculated
            // channels; e.g. 3 recorded and 2 calculated give indexes 0 to 4. The loop resumes
            // from the stored index on a new page.
            while (_indexVoieEnCours < FichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + FichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count)
            {
                gGraphics.AddPanel("Channel" + _indexVoieEnCours.ToString(), _curseurDessin.X, _curseurDessin.Y);
                // The concatenated list is rebuilt on each pass and indexed by position, so the
                // order is always the recorded channels first, then the calculated ones.
                Voie v = FichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Concat(FichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer).ToList()[_indexVoieEnCours];
                // The statistics come from a Serie kept in the channel's Tag; the drawing below
                // reads its members directly.
                Serie s = v.Tag as Serie;

                // Mean, standard deviation and MKT use one more decimal than the unit: two unit
                // decimals give "0.000", and a unit with none gives "0.0". Minimum, maximum and
                // thresholds use the channel's own formatting instead.
                string sFormat = "0.0";

                // Only channels marked for recording are drawn; others draw nothing and only the
                // last one of the list runs the page check.
                if (v.Enregistrer == true)
                {
                    if (v.UniteModifier.NbDecimales > 0)
                    {
                        sFormat = "0." + new string('0', v.UniteModifier.NbDecimales + 1);
                    }

                    _curseurDessin.X = _zoneDessinRestante.X; 
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 3;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Voie"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_mesure"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_sonde"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(v.NomCompletSansNumCampagne, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    // The measure type is looked up by a key built from its numeric value; a
                    // channel with no measure type is labelled as a calculated channel instead.
                    string sTypeMesure = OptionsRegionales.RecupTraduction("Mes_" + ((byte)v.Unite.TypeMesure).ToString());
                    if (v.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Aucune)
                    {
                        sTypeMesure = OptionsRegionales.RecupTraduction("Trad_VoieCalculer");
                    }
                    gGraphics.DrawString(sTypeMesure, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    // The probe name gets two lines of height so a long name can wrap, but the
                    // cursor height is set back to one line right after, so the next row advances
                    // by one line only.
                    _curseurDessin.Height = _hauteurPoliceTexte * 2;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Sonde_" + v.CodeSonde.ToString()), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    _curseurDessin.Height = _hauteurPoliceTexte;

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width / 3;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;                    
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_seuilBas"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_seuilHaut"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;

                    if (v.SeuilBas.Activer == true)
                    {
                        gGraphics.DrawString(v.FormateValeur(v.SeuilBas.Valeur), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    }
                    else
                    {
                        gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    }                    

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexte;

                    if (v.SeuilHaut.Activer == true)
                    {
                        gGraphics.DrawString(v.FormateValeur(v.SeuilHaut.Valeur), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    }
                    else
                    {
                        gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    }  


                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    // Statistics columns are a quarter of the width, or a fifth when the MKT
                    // column is shown.
                    _curseurDessin.Width = _zoneDessinRestante.Width / 4;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;

                    if (bAfficherMKT)
                    {
                        _curseurDessin.Width = _zoneDessinRestante.Width / 5;
                    }
                    
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Minimum"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Maximum"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
                    
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_Moyenne"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexteGras;
                    gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_EcartType"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche); 
                   
                    if(bAfficherMKT)
                    {
                        _curseurDessin.X += _curseurDessin.Width;
                        _curseurDessin.Height = _hauteurPoliceTexteGras;
                        gGraphics.DrawString(OptionsRegionales.RecupTraduction("Trad_MKT"), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche); 
                    }   
                    

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(v.FormateValeur(s.ValMin_t), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    gGraphics.DrawString(v.FormateValeur(s.ValMax_t), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexte;

                    // The mean prints as "---" when it is NaN or equals 98765.43f; the standard
                    // deviation below uses the same test.
                    if (float.IsNaN(s.ValMoy_t) || (s.ValMoy_t == 98765.43f))
                    {
                        gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche); 
                    }
                    else
                    {
                        gGraphics.DrawString(s.ValMoy_t.ToString(sFormat), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    } 
                   
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Height = _hauteurPoliceTexte;
                    if (float.IsNaN(s.EcartType_t) || (s.EcartType_t == 98765.43f))
                    {
                        gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    }
                    else
                    {
                        gGraphics.DrawString(s.EcartType_t.ToString(sFormat), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    }

                    if (bAfficherMKT)
                    {
                        _curseurDessin.X += _curseurDessin.Width;
                        _curseurDessin.Height = _hauteurPoliceTexte;
                        // MKT prints as "---" when it is NaN, or when it equals 98765.43f while
                        // CalculPossibleMKT is false.
                        if (float.IsNaN(s.ValMKT_t) || ((s.ValMKT_t == 98765.43f) && (s.CalculPossibleMKT == false)))
                        {
                            gGraphics.DrawString("---", _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        }
                        else
                        {
                            gGraphics.DrawString(s.ValMKT_t.ToString(sFormat), _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                        }   
                    }
                   

                    // Each drawn channel is closed by a full-width dotted line, whose 2-unit
                    // height is counted in the channel size estimate.
                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = 2;
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    // On n'a plus besoin de cette zone et on prépare la zone suivante
                    _zoneDessinRestante.Height -= _curseurDessin.Y + _curseurDessin.Height - _zoneDessinRestante.Y;
                    _zoneDessinRestante.Y = _curseurDessin.Y + _curseurDessin.Height;

                    // Run after each drawn channel while the zone index is still 3: it estimates
                    // the next channel or moves on to the next campaign, and may set the
                    // page-break flag.
                    VerifierTailleProchaineZone(ref nNouvellePageNecessaire);
                }
                else if (_indexVoieEnCours == FichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + FichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count - 1)
                {
                    VerifierTailleProchaineZone(ref nNouvellePageNecessaire);
                }

                // The index advances even for channels with Enregistrer false. Those channels are
                // skipped without drawing anything, and only the last one of a campaign runs the page check.
                _indexVoieEnCours++;

                // Vérifier si une nouvelle page est nécessaire
                if (nNouvellePageNecessaire == true)
                {
                    break;
                }
            }

            // Reached with no page request only when the channel list ran out: the indexes go back
            // to the start and _finDePage stops the Dessiner loop, so a later Dessiner begins the
            // report again from the first campaign.
            if (nNouvellePageNecessaire == false)
            {
                _indexCampagneEnCours = 0;
                _indexZoneEnCours = 0;
                _indexVoieEnCours = 0;
                _finDePage = true;
            }
        }

        /// <summary>
        /// Vérifie si une nouvelle zone peut être dessiner dans la page courante, indique si on doit passer à la page suivante
        /// </summary>
        /// <param name="nNouvellePageNecessaire">Mis à vrai si il existe une prochaine zone à dessiner, faux si il faut passer à la page suivante</param>
        private void VerifierTailleProchaineZone(ref bool nNouvellePageNecessaire)
        {
            // Estimates, from font heights and gaps, the height of the block that follows the
            // current zone. It then only ever sets the flag to true and never clears it; on the
            // last channel it marks the end of the report instead.
            int nHauteurProchainePartie = 0;            

            // The zone index is still that of the zone just drawn, so each case sizes the
            // following zone: case 0 sizes the campaign zone, case 1 the client/operator zone,
            // case 2 one channel block.
            switch (_indexZoneEnCours)
            {
                // Campaign zone estimate: zone gap, subtitle, 2-unit line, then four rows of gap,
                // bold label and value, with the last value counted as four lines for the comment.
                case 0: // Informations sur l'appareil
                    nHauteurProchainePartie += _espacementZone;
                    nHauteurProchainePartie += _hauteurPoliceSousTitre;
                    nHauteurProchainePartie += 2;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += _hauteurPoliceTexte;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += _hauteurPoliceTexte;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += _hauteurPoliceTexte;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += (_hauteurPoliceTexte * 4);
                    break;
                case 1: // Informations sur les paramètres de la campagne
                    // The client/operator zone is only sized when both client and operator exist;
                    // with one or none the estimate stays 0 and no page break is forced here.
                    if (FichierCampagnes.Campagnes[_indexCampagneEnCours].Client != null && FichierCampagnes.Campagnes[_indexCampagneEnCours].Operateur != null)
                    {
                        nHauteurProchainePartie += _espacementZone;
                        nHauteurProchainePartie += _hauteurPoliceSousTitre;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += (_hauteurPoliceTexte * 3);
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                    }
                    break;
                // One channel block: zone gap, subtitle, 2-unit line, three label/value rows, and
                // the closing dotted line with its gaps.
                case 2: // Informations sur les paramètres du client et de l'opérateur
                    nHauteurProchainePartie += _espacementZone;
                    nHauteurProchainePartie += _hauteurPoliceSousTitre;
                    nHauteurProchainePartie += 2;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += _hauteurPoliceTexte;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += _hauteurPoliceTexte;                
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += _hauteurPoliceTexteGras;
                    nHauteurProchainePartie += _hauteurPoliceTexte;
                    nHauteurProchainePartie += _espacementLigne;
                    nHauteurProchainePartie += 2;
                    nHauteurProchainePartie += _espacementLigne;
                    break;
                case 3: // Informations sur les paramètres des voies          
                    // Another channel follows in the current campaign, so one more channel block
                    // must fit.
                    if (_indexVoieEnCours < FichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + FichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count - 1)  // la voie suivante
                    {
                        nHauteurProchainePartie += _espacementZone;
                        nHauteurProchainePartie += _hauteurPoliceSousTitre;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                    }
                    else if (_indexCampagneEnCours < _fichierCampagnes.Campagnes.Length - 1)  // Information sur la prochaine campagne
                    {
                        // Last channel of a campaign with more campaigns left: the position moves
                        // to the device zone of the next campaign.
                        _indexCampagneEnCours++;
                        _indexZoneEnCours = 0;
                        // Set to -1 because DessinerZoneVoies increments the channel index right
                        // after this check, bringing it to 0 for the new campaign.
                        _indexVoieEnCours = -1;

                        // The branch is only entered when the old campaign index was below Length
                        // - 1, so this test holds and every new campaign starts on a fresh page.
                        if (FichierCampagnes.Campagnes.Length > _indexCampagneEnCours)
                        {
                            nNouvellePageNecessaire = true;
                        }

                        nHauteurProchainePartie += _espacementZone;
                        nHauteurProchainePartie += _hauteurPoliceSousTitre;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                    }
                    else if (_indexVoieEnCours < _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies.Count + _fichierCampagnes.Campagnes[_indexCampagneEnCours].VoiesCalculer.Count - 1)  // Informations sur la prochaine voie de la campaigne courante
                    {
                        nHauteurProchainePartie += _espacementZone;
                        nHauteurProchainePartie += _hauteurPoliceSousTitre;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += _hauteurPoliceTexteGras;
                        nHauteurProchainePartie += _hauteurPoliceTexte;
                        nHauteurProchainePartie += _espacementLigne;
                        nHauteurProchainePartie += 2;
                        nHauteurProchainePartie += _espacementLigne;
                    }
                    else  // Il n'y a plus a dessiner 
                    {
                        // No channel or campaign left: the report is complete and the Dessiner
                        // loop stops after this zone.
                        _finDePage = true;
                    }
                    break;
            }

            // Example: an estimate of 180 with 150 left requests a new page; with 200 left the
            // current page continues.
            if (nHauteurProchainePartie > _zoneDessinRestante.Height)
            {
                nNouvellePageNecessaire = true;
            }
        }
    }
}
