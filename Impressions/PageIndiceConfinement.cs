/*
 * Prints one report page per campaign whose IndiceConfinementPossible flag is set, showing the
 * figures of that campaign's first CO2 voie and its Serie. Dessiner is called once per page. It
 * finds the current campaign, stacks five zones down the page through the shared _curseurDessin
 * rectangle, then moves _indexCampagneEnCours to the next eligible campaign and asks for another
 * page if one exists. ReinitialiserIndex must run before a fresh pass so the scan restarts from
 * the first campaign. CalculerNombrePagesReels counts the same eligible campaigns to predict the
 * page total. The three tables share one layout: a 40% label column, then two 30% value columns,
 * the first for the _p values and the second for the whole campaign.
 */
using System.Drawing;
using KiPrint;

using Campagnes;
using Protocoles.Norneren;

using ElvaLia;
using Protocoles;


namespace Impressions
{
    /// <summary>
    /// Page subclass whose state between calls lives in _indexCampagneEnCours, _voie and _serie.
    /// The fonts, font heights, alignments, _curseurDessin and _zoneDessinRestante used throughout
    /// are inherited from Page.
    /// </summary>
    public class PageIndiceConfinement : Page
    {
        /// <summary>
        /// Brush in the dark option colour, used for zone titles and table headers; it is created
        /// once in the constructor and kept for the page's life.
        /// </summary>
        Brush _brush;
        /// <summary>
        /// Dotted grey pen for title underlines; it is created and disposed anew on each Dessiner
        /// call.
        /// </summary>
        Pen _styloLigne;

        /// <summary>
        /// Gap between a zone title and its underline; it is 0 until a physical print is drawn,
        /// then 3 for later calls on this instance.
        /// </summary>
        int _espacementTrait;
        /// <summary>
        /// The start values of both gaps are replaced in Dessiner by the bold text and subtitle
        /// font heights before any zone is drawn.
        /// </summary>
        int _espacementLigne = 15;
        int _espacementZone = 40;

        /// <summary>
        /// Index into the campaign array of the campaign being printed. -1 means no scan has been
        /// made yet. A value equal to the array length means every eligible campaign has been
        /// printed.
        /// </summary>
        int _indexCampagneEnCours;

        /// <summary>
        /// Voie and Serie of the current campaign, read by every zone method; they are assigned
        /// only when a CO2 voie is found.
        /// </summary>
        Voie _voie;
        Serie _serie;

        /// <summary>
        /// These start colours are replaced in the constructor by the dark and light option
        /// colours; _couleurAlternance fills the shaded table rows.
        /// </summary>
        Color _couleurText = Color.Red;
        Color _couleurAlternance = Color.White;

        /// <summary>
        /// Reads the dark and light colours from the graphics options and marks the campaign index
        /// as not yet scanned, so the first Dessiner call searches from the start.
        /// </summary>
        public PageIndiceConfinement(Document dDocumentParent, FichierCampagnes cCampagnes)
            : base(dDocumentParent, cCampagnes)
        {
            _brush = new SolidBrush(Global.OptionsGraphiques.RecupCouleur("CouleurFonce"));
            _couleurText = Global.OptionsGraphiques.RecupCouleur("CouleurFonce");
            _couleurAlternance = Global.OptionsGraphiques.RecupCouleur("CouleurClair");
            _indexCampagneEnCours = -1;
        }

        /// <summary>
        /// Draws the page for the current campaign and sets nNouvellePageNecessaire to true only
        /// when another eligible campaign remains. Example with flags [false, true, false, true]:
        /// the first call scans to index 1, draws it, steps past index 2 to 3 and asks for a page.
        /// The second call draws index 3, runs the index to 4 and leaves the flag false. If no
        /// campaign is eligible, the index stays -1 and nothing is drawn.
        /// </summary>
        public override void Dessiner(KiGraphics gGraphics, ref bool nNouvellePageNecessaire)
        {
            // On suppose ne pas avoir de nouvelle page
            nNouvellePageNecessaire = false;

            // Si l'index de campagne en cours n'est pas encore initialisé
            if (_indexCampagneEnCours == -1)
            {
                // On initialise cette valeur
                for (int i = 0; i < _fichierCampagnes.Campagnes.Length; i++)
                {
                    // Si indice de confinement possible
                    if (_fichierCampagnes.Campagnes[i].IndiceConfinementPossible == true)
                    {
                        // The first eligible campaign becomes the current one. The scan runs only
                        // while the index is -1, so later calls keep the index left at the end of
                        // the previous call.
                        _indexCampagneEnCours = i;

                        break;
                    }
                }
            }

            // This fails once the index has run past the last campaign, or when no campaign is
            // eligible, so an extra call draws nothing and leaves the flag false.
            if (_indexCampagneEnCours > -1 && _indexCampagneEnCours < _fichierCampagnes.Campagnes.Length)
            {
                // On recherche parmis les voies, celle en mode confinement
                foreach (Voie voie in _fichierCampagnes.Campagnes[_indexCampagneEnCours].Voies)
                {
                    // Si ce type de mesure est confinement (3)
                    if (voie.Unite.TypeMesure == Module.TypeMesure.CO2)
                    {
                        // Only the first CO2 voie of the campaign is used. The "as" cast yields
                        // null when Tag is not a Serie, and the check before the zones then skips
                        // all drawing.
                        _voie = voie;
                        _serie = voie.Tag as Serie;
                        break;
                    }
                }

                //----------------------

                // On dessine les éléments de bases de la page, les informations en pieds
                base.Dessiner(gGraphics, ref nNouvellePageNecessaire);

                // On prepare l'espacement
                _espacementLigne = _hauteurPoliceTexteGras;
                // Spacing follows the font heights prepared by the base page, so the layout scales
                // with those fonts.
                _espacementZone = _hauteurPoliceSousTitre;

                // Starts the cursor at the top of the area left free by the base drawing. Height 0
                // makes the first zone's step down equal to the zone gap alone.
                _curseurDessin.Y = _zoneDessinRestante.Y;
                _curseurDessin.Height = 0;

                // Si impression, on ajuste les épaisseurs
                if (gGraphics.PrintSupport == KiPrintSupport.Physique)
                {
                    // Only output on a physical printer gets a gap below titles; other supports
                    // keep the field at its previous value.
                    _espacementTrait = 3;
                }

                // Si une campagne est trouvée avec un voie de confine active)
                if (_voie != null && _serie != null)
                {
                    

                    // On prépare le style de ligne
                    _styloLigne = new Pen(Color.Gray, 2);
                    // The pen is disposed when this block ends, so every zone method that draws an
                    // underline must be called inside it.
                    using (_styloLigne)
                    {
                        _styloLigne.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                        // Order matters: each zone starts from the cursor Y and Height left by the
                        // one before, so reordering these calls moves the zones and changes their
                        // spacing.
                        DessinerZoneIndiceConfinement(gGraphics);
                        DessinerZoneStatistiques(gGraphics);
                        DessinerZoneRepartitionsValeurs(gGraphics);

                        DessinerZoneCampagne(gGraphics);
                        DessinerZoneCommentaires(gGraphics);

                    } // End styloLigne



                } // End _voie/serie found

                // On prépare assez de page en prévision
                _indexCampagneEnCours++;
                // Moves to the next eligible campaign so the next call draws it; when none
                // remains, the index ends equal to the array length.
                while (_indexCampagneEnCours < _fichierCampagnes.Campagnes.Length)
                {
                    // Si indice de confinement possible
                    if (_fichierCampagnes.Campagnes[_indexCampagneEnCours].IndiceConfinementPossible == true)
                    {
                        // On demande une nouvelle page au document père
                        nNouvellePageNecessaire = true;

                        // Stops on the eligible campaign. The next call skips the initial scan and
                        // uses this index directly.
                        break;
                    }
                    else
                    {
                        _indexCampagneEnCours++;
                    }
                } // End while

            } // End _indexCampagneEnCours is valid

        } // End Dessiner()


        /// <summary>
        /// Returns the index to the unscanned state, so the next Dessiner call starts again from
        /// the first eligible campaign.
        /// </summary>
        public override void ReinitialiserIndex()
        {
            _indexCampagneEnCours = -1;
        } // End ReinitialiserIndex()

        /// <summary>
        /// Counts eligible campaigns, which matches the pages Dessiner requests: one per campaign
        /// with IndiceConfinementPossible true. Flags [false, true, false, true] give 2, and an
        /// empty array gives 0.
        /// </summary>
        public override int CalculerNombrePagesReels()
        {
            int nNbPage = 0;

            foreach (Campagne campagne in _fichierCampagnes.Campagnes)
            {
                if (campagne.IndiceConfinementPossible == true)
                {
                    nNbPage++;
                }
            }

            return nNbPage;
        } // End CalculerNombrePagesReels()


        /// <summary>
        /// Draws the campaign name, voie name, start date and end date in two half-width columns
        /// under a titled, underlined heading.
        /// </summary>
        void DessinerZoneCampagne(KiGraphics gGraphics)
        {
            // Ref. Cl. T_ParamCamp : "Paramètres de la campagne"
            _curseurDessin.X = _zoneDessinRestante.X;
            // Steps down past whatever Height the previous zone left, plus the zone gap.
            _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceSousTitre;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_ParamCamp", ""), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

            // Trait sous le titre
            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
            // Height 2 reserves room for the underline before the next step down.
            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

            // Caractéristiques de la campagne

            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

            // Each column gets half the free width: labels go in the left half, and moving X by
            // Width reaches the right half.
            _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.5f);
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            // Ref. Cl. T_NomCamp : "Nom"
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_NomCamp", ""), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            // Ref. Cl. T_Voie : "Voie"
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Voie", ""), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;

            _curseurDessin.Height = _hauteurPoliceTexte;
            // The campaign name goes in the left column and the voie name in the right one, each
            // below its grey label.
            gGraphics.DrawString(_fichierCampagnes.Campagnes[_indexCampagneEnCours].Nom, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexte;
            
            gGraphics.DrawString(_voie.NomCompletSansNumCampagne, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_DateDepart", ""), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);
            _curseurDessin.X += _curseurDessin.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_DateFin", ""), _policeTexteGras, Brushes.Gray, _curseurDessin, _alignementGauche);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height;

            _curseurDessin.Height = _hauteurPoliceTexte;
            // A date with a year of 2000 or earlier, such as a default DateTime (year 1), prints
            // "---" instead of the date.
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

            // Retour position double en X double en Y
            _curseurDessin.X = _zoneDessinRestante.X;
            // Restores full width and a bold-text height, so the comments zone's step down starts
            // from a known row height.
            _curseurDessin.Y += _curseurDessin.Height;

            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceTexteGras;

        } // End DessinerZoneCampagne()


        /// <summary>
        /// Draws the statistics table: minimum, maximum, mean and standard deviation formatted by
        /// the voie, over the range (_p fields) and over the whole campaign.
        /// </summary>
        void DessinerZoneStatistiques(KiGraphics gGraphics)
        {
            // The brush and format are disposed when this method ends and are created anew on each
            // call.
            SolidBrush brushAlternance = new SolidBrush(_couleurAlternance);

            // LineAlignment Center vertically centres each label in its row, which is 1.5 text
            // heights tall; the value cells use _alignementCentre instead.
            StringFormat format = new StringFormat();
            using (brushAlternance)
            {
                using (format)
                {
                    // Centre en Y double en X
                    format.LineAlignment = StringAlignment.Center;


                    _curseurDessin.X = _zoneDessinRestante.X;
                    // This zone follows the confinement index table with a line gap rather than a
                    // zone gap.
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = _hauteurPoliceSousTitre;
                    // Ref. Cl. T_Stat : "Statistiques"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Stat", ""), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

                    // Trait sous le titre
                    _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
                    _curseurDessin.Height = 2;
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    // The column headers skip the 40% label column. With a free width of 1000, the
                    // headers sit at 400–700 and 700–1000.
                    _curseurDessin.X = _zoneDessinRestante.X + (int)(_zoneDessinRestante.Width * 0.4f);
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    // Header cells are two reduced bold lines tall.
                    _curseurDessin.Height = _hauteurPoliceReduiteGras * 2;
                    // Ref. Cl. T_SurPlage : "Sur plage"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_SurPlage", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    // Ref. Cl. T_EnsembleCamp : "Ensemble de la campagne"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_EnsembleCamp", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);

                    //----------------------

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    // Rows 1 and 3 get the alternate colour painted across the full width before
                    // their text, while rows 2 and 4 stay unfilled, which gives the striped rows.
                    gGraphics.FillRectangle(brushAlternance, _curseurDessin);

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // Ref. Cl. T_Minimum : "Minimum"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Minimum", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    // Values go through _voie.FormateValeur, so their display follows the voie
                    // rather than a fixed format.
                    gGraphics.DrawString(_voie.FormateValeur(_serie.ValMin_p), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_voie.FormateValeur(_serie.ValMin), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    // Ref. Cl. T_Maximum : "Maximum"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Maximum", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    gGraphics.DrawString(_voie.FormateValeur(_serie.ValMax_p), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_voie.FormateValeur(_serie.ValMax), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    gGraphics.FillRectangle(brushAlternance, _curseurDessin);

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // Ref. Cl. T_Moyenne : "Moyenne"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Moyenne", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    gGraphics.DrawString(_voie.FormateValeur(_serie.ValMoy_p), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_voie.FormateValeur(_serie.ValMoy), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    // Ref. Cl. T_EcartType : "Ecart-type"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_EcartType", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    gGraphics.DrawString(_voie.FormateValeur(_serie.EcartType_p), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    // Height stays at this row's height, which the next zone steps past.
                    gGraphics.DrawString(_voie.FormateValeur(_serie.EcartType), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);



                } // End format
            } // End brushAlternance
        }


        /// <summary>
        /// Draws the count table: the total number of values and the counts in the bands named by
        /// the Serie fields, each over the range and over the whole campaign.
        /// </summary>
        void DessinerZoneRepartitionsValeurs(KiGraphics gGraphics)
        {
            SolidBrush brushAlternance = new SolidBrush(_couleurAlternance);

            StringFormat format = new StringFormat();
            using (brushAlternance)
            {
                using (format)
                {
                    // Centre en Y double en X
                    format.LineAlignment = StringAlignment.Center;

                    // Ref. Cl. T_RepartCO2 : "Répartition des mesures de la CO2"
                    _curseurDessin.X = _zoneDessinRestante.X;
                    // Starts a new zone with the full zone gap after the statistics table's last
                    // row.
                    _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = _hauteurPoliceSousTitre;
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_RepartCO2", ""), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

                    // Trait sous le titre
                    _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
                    _curseurDessin.Height = 2;
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // In this table the header row also fills the first 40% column with a header,
                    // unlike the two tables drawn before it.
                    _curseurDessin.Height = _hauteurPoliceReduiteGras * 2;
                    // Ref. Cl. T_NbMes : "Nb de mesures" 
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_NbMes", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    // Ref. Cl. T_SurPlage : "Sur plage"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_SurPlage", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    // Ref. Cl. T_EnsembleCamp : "Ensemble de la campagne"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_EnsembleCamp", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);

                    //----------------------

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    gGraphics.FillRectangle(brushAlternance, _curseurDessin);

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // Ref. Cl. T_total : "total"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_total", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    // Counts are printed with plain ToString, without the voie formatting used for
                    // measured values.
                    gGraphics.DrawString(_serie.NbVal_p.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_serie.NbVal.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    // Ref. Cl. T_MesInf1000 : "Mesure < 1000"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_MesInf1000", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    gGraphics.DrawString(_serie.NbValInfEgal1000_p.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_serie.NbValInfEgal1000.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    
                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    gGraphics.FillRectangle(brushAlternance, _curseurDessin);

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // Ref. Cl. T_MesSup1000 : "Mesure > 1000"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_MesSup1000", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    gGraphics.DrawString(_serie.NbValSup1000InfEgal1700_p.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_serie.NbValSup1000InfEgal1700.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    // Ref. Cl. T_MesSup1700 : "Mesure > 1700"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_MesSup1700", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    gGraphics.DrawString(_serie.NbValSup1700_p.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_serie.NbValSup1700.ToString(), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);


                } // End format
            } // End brushAlternance
        }


        /// <summary>
        /// Draws the first zone of the page: the ICONE value and the confinement index, each over
        /// the range and over the whole campaign.
        /// </summary>
        void DessinerZoneIndiceConfinement(KiGraphics gGraphics)
        {
            SolidBrush brushAlternance = new SolidBrush(_couleurAlternance);

            StringFormat format = new StringFormat();
            using (brushAlternance)
            {
                using (format)
                {
                    // Centre en Y double en X
                    format.LineAlignment = StringAlignment.Center;

                    // Ref. Cl. T_DetermIndice : "Détermination de l'indice de confinement"
                    _curseurDessin.X = _zoneDessinRestante.X;
                    // As the first zone, this step uses the Height of 0 set in Dessiner, so the
                    // title sits one zone gap below the top of the free area.
                    _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = _hauteurPoliceSousTitre;
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_DetermIndice", ""), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

                    // Trait sous le titre
                    _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
                    _curseurDessin.Height = 2;
                    gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

                    _curseurDessin.X = _zoneDessinRestante.X + (int)(_zoneDessinRestante.Width * 0.4f);
                    _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    _curseurDessin.Height = _hauteurPoliceReduiteGras * 2;
                    // Ref. Cl. T_SurPlage : "Sur plage"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_SurPlage", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    // Ref. Cl. T_EnsembleCamp : "Ensemble de la campagne" 
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_EnsembleCamp", ""), _policeReduiteGras, _brush, _curseurDessin, _alignementCentre);

                    //----------------------

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;
                    _curseurDessin.Width = _zoneDessinRestante.Width;
                    _curseurDessin.Height = (int)(_hauteurPoliceTexte * 1.5f);
                    gGraphics.FillRectangle(brushAlternance, _curseurDessin);

                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // Ref. Cl. T_CalcICONE : "Calcul de l'ICONE"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_CalcICONE", ""), _policeTexte, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    // ICONE values are printed with two decimals; for example, 1.236 becomes
                    // "1.24".
                    gGraphics.DrawString(_serie.ICONE_p.ToString("0.00"), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_serie.ICONE.ToString("0.00"), _policeTexte, Brushes.Black, _curseurDessin, _alignementCentre);

                    //+++++++++++++++++++++++++++++++++++++++

                    _curseurDessin.X = _zoneDessinRestante.X;
                    _curseurDessin.Y += _curseurDessin.Height;   
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.4f);
                    // The last row uses the bold font and a row 1.5 bold-text heights tall, which
                    // sets the Height the statistics zone steps past.
                    _curseurDessin.Height = (int)(_hauteurPoliceTexteGras * 1.5f);
                    // Ref. Cl. T_IndiceConfinement : "Indice de confinement"
                    gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_IndiceConfinement", ""), _policeTexteGras, Brushes.Black, _curseurDessin, format);
                    _curseurDessin.X += _curseurDessin.Width;
                    _curseurDessin.Width = (int)(_zoneDessinRestante.Width * 0.3f);
                    // Confinement index values are printed with plain ToString, with no fixed
                    // number of decimals.
                    gGraphics.DrawString(_serie.IndiceConfinement_p.ToString(), _policeTexteGras, Brushes.Black, _curseurDessin, _alignementCentre);
                    _curseurDessin.X += _curseurDessin.Width;
                    gGraphics.DrawString(_serie.IndiceConfinement.ToString(), _policeTexteGras, Brushes.Black, _curseurDessin, _alignementCentre);

                   

                } // End format
            } // En brushAlternance



        }

        /// <summary>
        /// Draws the comments title, its underline and the campaign's CommentaireIndiceConfinement
        /// text as the last zone of the page.
        /// </summary>
        void DessinerZoneCommentaires(KiGraphics gGraphics)
        {
            // Commentaires
            // Ref. Cl. T_Comment : "Commentaires"
            _curseurDessin.X = _zoneDessinRestante.X;
            // Steps past the bold-text height left by the campaign zone, plus the zone gap.
            _curseurDessin.Y += _curseurDessin.Height + _espacementZone;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            _curseurDessin.Height = _hauteurPoliceSousTitre;
            gGraphics.DrawString(Global.OptionsRegionales.RecupTraduction("Trad_Comment", ""), _policeSousTitre, _brush, _curseurDessin, _alignementGauche);

            // Trait sous le titre
            _curseurDessin.Y += _curseurDessin.Height + _espacementTrait;
            _curseurDessin.Height = 2;
            gGraphics.DrawLine(_styloLigne, _curseurDessin.X, _curseurDessin.Y, _curseurDessin.X + _curseurDessin.Width, _curseurDessin.Y);

            _curseurDessin.X = _zoneDessinRestante.X;
            _curseurDessin.Y += _curseurDessin.Height + _espacementLigne;
            _curseurDessin.Width = _zoneDessinRestante.Width;
            // The comment box spans the full free width and is five text lines tall.
            _curseurDessin.Height = _hauteurPoliceTexte * 5;
            gGraphics.DrawString(_fichierCampagnes.Campagnes[_indexCampagneEnCours].CommentaireIndiceConfinement, _policeTexte, Brushes.Black, _curseurDessin, _alignementGauche);
                    
        }

    } // End Class
} // End NameSpace
