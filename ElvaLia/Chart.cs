using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;

using SOFT_DESIGNUI;
using System.Resources;

namespace ElvaLia
{
    /// <summary>
    /// Composant Graphique contenant un graphique Ki
    /// </summary>
    public partial class Chart
    {
        #region Variables

        /// <summary>
        /// picturebox de base contenant le graphique
        /// </summary>
        public PictureBox pictureBox_Chart;

        /// <summary>
        /// Attribut indiquant si ce graphique est en version lite
        /// </summary>
        private bool lightversion;

        private CampaignTypes _typecampagne;

        /// <summary>
        /// Liste des propriétés des séries
        /// </summary>
        private List<Serie> pChartSeries;

        /// <summary>
        /// Liste des propriétés des alarmes
        /// </summary>
        private List<Alarme> pChartAlarmes;

        /// <summary>
        /// Liste des propriétés des axes Y
        /// </summary>
        private List<YAxis> pChartYAxis;

        /// <summary>
        /// liste des plages de temps assignées
        /// </summary>
        private List<PlageTemps> pChartPlages;

        /// <summary>
        /// Axe horizontal du temps
        /// </summary>
        private XAxis pChartXAxis;

        /// <summary>
        /// Légende des voies & notes
        /// </summary>
        private Legend _ChartLegend;

        /// <summary>
        /// Liste des notes
        /// </summary>
        private List<NoteGraphique> pAnnotations;

        /// <summary>
        /// Liste des lieux de mesures
        /// </summary>
        private List<LieuMesure> pLieuxMesures;

        /// <summary>
        /// Liste des interruptions de campagnes
        /// </summary>
        private List<CampagneInterrompue> pCampagnesInterrompues;

        /// <summary>
        /// Liste des indexes des voies affichées
        /// </summary>
        private List<int> selectedSeries;

        /// <summary>
        /// Liste des indexes des alarmes affichées
        /// </summary>
        private List<int> selectedAlarmes;

        /// <summary>
        /// Liste des indexes des échelles affichées
        /// </summary>
        private List<int> selectedEchelles;

        /// <summary>
        /// Attribut qui informe si on affiche ou non le cadre avec les statistiques
        /// </summary>
        private bool pUseStatsAffichage = true;

        /// <summary>
        /// Attribut qui informe si un cadre est tracé ou non derrière les notes attributes sur le graphique
        /// </summary>
        private bool pUseCadreNoteGraphique = true;

        /// <summary>
        /// Attribut qui définit la transparence du cadre noté
        /// </summary>
        private byte pTransparenceCadreNoteGraphique = 100;

        /// <summary>
        /// Variable contenant l'ensemble des régions des échelles
        /// </summary>
        public Region[] echRegions;

        /// <summary>
        /// Variables contennant les différentes régions du graphique
        /// </summary>
        public Region timeLocRegion;

        private Region graphRegion;
        public Region topRegion;

        /// <summary>
        /// Largeur et hauteur du picturebox / graphique
        /// </summary>
        private float graphPictW;
        private float graphPictH;

        /// <summary>
        /// Attribut indiquant la Date du début de la Periode du graphique
        /// </summary>
        private DateTime debutPeriode;

        /// <summary>
        /// Attribut indiquant la Date de fin de la Période du graphique
        /// </summary>
        private DateTime finPeriode;

        /// <summary>
        /// Atribut indiquant la periode en secondes
        /// </summary>
        private double periodeSec;

        /// <summary>
        /// Cadre dans lequel se trouve les données à zoomer
        /// </summary>
        public Rectangle rectCadreZoomGraph;

        /// <summary>
        /// Attribut indiquant si on affiche ou non le contour du cadre de zoom (cadre rouge)
        /// </summary>
        public bool affCadreZoomGraph;

        /// <summary>
        /// attribut contenant le X de début du rectangle
        /// </summary>
        public float zoomStartX;

        /// <summary>
        /// attribut contenant le Y de début du rectangle
        /// </summary>
        public float zoomStartY;

        /// <summary>
        /// Attribut spécifiant la position du X au moment du clic
        /// </summary>
        public double clicX;

        /// <summary>
        /// Attribut spécifiant la position du Y au moment du clic
        /// </summary>
        public double clicY;

        /// <summary>
        /// Attribut spécifiant la position X du début du déplacement des courbes
        /// </summary>
        public float zoomInitX;

        /// <summary>
        /// Attribut spécifiant la position Y du début du déplacement des courbes
        /// </summary>
        public float[] zoomInitY;

        private bool pUseParametresPersos = false;
        private bool pUsePlageTemps;
        private bool pShowPlageTemps = false;
        private Color pPlageColor = Color.Orange;

        private bool pCheck3D = false;

        /// <summary>
        /// These hold the Unix epoch until ChartInit or MajDebutFinPeriode sets the real visible
        /// period, so a year of 1970 means no period has been worked out yet.
        /// </summary>
        private DateTime firstVisibleDate = DateTime.Parse("1/1/1970 00:00:00 AM");
        private DateTime lastVisibleDate = DateTime.Parse("1/1/1970 00:00:00 AM");


        /// <summary>
        /// Derniere Couleur de fond en chemin agsdegradé - utlisé en mode normal
        /// </summary>
        private LinearGradientBrush bgGradientBrush;


        public bool CheckCourbe = true;
        public bool CheckPoints;
        public bool RadioArrow = true;
        public bool RadioCurseur;
        public bool RadioZoom;
        public bool RadioZoomM;
        public bool RadioZoomD;
        public bool RadioHand;
        public bool RadioNote;

        public bool useCursorNote = false;

        public Color couleurStabilo = Color.Yellow;

        private int voieNote = -1;

        private int voieSurlignee = -1;

        private int indexPremierPointScan = -1;
        public ZoneAction expAction;
        public string Titre = "";

        // variables pour la présentation de la courbe
        private Color p_echellesBackGroundColor = Color.Empty;            // Couleur de fond du panneau selectionne
        private Color p_backGroundColor1 = GraphicModule.defaultBackGroundColor1;            // Couleur de fond graphique
        private Color p_backGroundColor2 = GraphicModule.defaultBackGroundColor2;            // Couleur de fond graphique
        private Color p_gridLinesColor = GraphicModule.defaultGridColor;                     // Couleur de quadrillage
        private bool p_useAxisGridColor = GraphicModule.useAxisColorForGrid;                 // Utiliser la couleur de l'axe pour le quadrillage
        private GraphicModule.sensDegrade p_orientationDegrade = GraphicModule.defaultBackGroundGradient; // Sens du dégradé
        private bool p_tracerNotes = true;                                                   // Attribut si les notes sont à afficher ou non
        private bool pTraceValTheoriques = true;                                             // Affichage des lignes de val theo
        private bool pTraceTolerances = true;                                                // Affichage des tolerances
        private bool pUseAxisColorForTheorValues = true;                                     // Utilisation de la couleur de la voie pour les val theoriques
        private Color pTheorValueColor = Color.White;                                        // Couleur des vals theo

        private HatchStyle pToleranceHatchStyle = HatchStyle.LightUpwardDiagonal;            // HatchStyle Tolerances

        private short p_alarmOpacity = 100;                                                    // Transparence des alarmes
        private Color p_alarmOnColor = Color.Red;                                                // Couleur Alarme ON
        private Color p_alarmOffColor = Color.LimeGreen;                                     // Couleur Alarme OFF

        private HatchStyle p_styleHachures = HatchStyle.ForwardDiagonal;                         // Style Hachures
        private Color p_couleurHachures = Color.Gray;                                            // Couleur Hachures

        #endregion

        #region Propriétés

        /// <summary>
        /// Changing the 3D mode also sets the shared GraphicModule.TIME_HEIGHT: 45 only when the
        /// new visual is on and 3D is off, 70 in every other case. NouveauVisuel applies the same
        /// rule, so both setters must stay in step.
        /// </summary>
        public bool Check3D
        {
            get { return pCheck3D; }
            set
            {
                pCheck3D = value;
                if (pNouveauVisuel && !pCheck3D)
                    GraphicModule.TIME_HEIGHT = 45;
                else
                    GraphicModule.TIME_HEIGHT = 70;
            }
        }

        public Color PlageColor
        {
            get { return pPlageColor; }
            set { pPlageColor = value; }
        }

        public bool UsePlageTemps
        {
            get { return pUsePlageTemps; }
            set { pUsePlageTemps = value; }
        }
        public bool ShowPlageTemps
        {
            get { return pShowPlageTemps; }
            set { pShowPlageTemps = value; }
        }

        public ContextMenu ContextMenuGraph = new ContextMenu();
        public bool DrawContextMenuIcons = true;

        public List<bool> pMenu = new List<bool>(3);

        /// <summary>
        /// Display budget per series for CalculPointsAAffiche; thinning starts only above five
        /// times this value (10000 points with the default).
        /// </summary>
        public int NbEchantillonsMax = 2000;

        /// <summary>
        /// -1 means no size has been recorded yet, so the first real size always counts as a
        /// change.
        /// </summary>
        private float oldGraphW = -1;
        private float oldGraphH = -1;

        public bool AfficherTexteNote;

        private System.DateTime datePointee;

        private ToolTip ToolTip_Echelles;
        private ToolTip ToolTip_Temps;
        public bool AfficheCadreNote { get; set; } = true;
        public int OpaciteCadreNote { get; set; } = 50;

        private bool premierTraceEffectue = false;
        

        public ResourceManager ress;

        private bool pNouveauVisuel = false;

        #endregion

        //==================================================================================================================
        //                                             ATTRIBUTS  COMPOSES
        //==================================================================================================================

        #region Attributs composés

        public bool UseCadreNoteGraphique
        {
            get { return pUseCadreNoteGraphique; }
            set { pUseCadreNoteGraphique = value; }
        }
        public byte TransparenceCadreNoteGraphique
        {
            get { return pTransparenceCadreNoteGraphique; }
            set { pTransparenceCadreNoteGraphique = value; }
        }


        public bool LightVersion
        {
            get { return lightversion; }
            set { lightversion = value; }
        }
        public CampaignTypes TypeCampagne
        {
            get { return _typecampagne; }
            set { _typecampagne = value; }
        }


        public List<PlageTemps> ChartPlages
        {
            get { return pChartPlages; }
            set { pChartPlages = value; }
        }

        public List<Serie> ChartSeries
        {
            get { return pChartSeries; }
            set { pChartSeries = value; }
        }
        public List<Alarme> ChartAlarmes
        {
            get { return pChartAlarmes; }
            set { pChartAlarmes = value; }
        }

        public List<YAxis> ChartYAxis
        {
            get { return pChartYAxis; }
            set { pChartYAxis = value; }
        }

        public List<int> ListeVoiesAffichees
        {
            get { return selectedSeries; }
        }
        public List<int> ListeAlarmesAffichees
        {
            get { return selectedAlarmes; }
        }
        public List<int> ListeEchellesAffichees
        {
            get { return selectedEchelles; }
        }

        public XAxis ChartXAxis
        {
            get { return pChartXAxis; }
            set { pChartXAxis = value; }
        }
        public Legend ChartLegend
        {
            get { return _ChartLegend; }
            set { _ChartLegend = value; }
        }
        public List<NoteGraphique> Annotations
        {
            get { return pAnnotations; }
            set { pAnnotations = value; }
        }
        public List<LieuMesure> LieuxMesures
        {
            get { return pLieuxMesures; }
            set { pLieuxMesures = value; }
        }
        public List<CampagneInterrompue> CampagnesInterrompues
        {
            get { return pCampagnesInterrompues; }
            set { pCampagnesInterrompues = value; }
        }
        public bool Graph3D
        {
            get { return Check3D; }
        }
        public bool UseStatsAffichage
        {
            get { return pUseStatsAffichage; }
            set { pUseStatsAffichage = value; }
        }


        /// <summary>
        /// The double-click hint is shown only while the built-in property dialogs are in use; with
        /// custom parameters the hint is cleared.
        /// </summary>
        public bool UseParametresPersos
        {
            get { return pUseParametresPersos; }
            set
            {
                pUseParametresPersos = value;
                if (!this.UseParametresPersos)
                {
                    ToolTip_Echelles.SetToolTip(this.pictureBox_Chart, Traductions.trad_BelneVia_DoubleClic_Axe);
                    ToolTip_Temps.SetToolTip(this.pictureBox_Chart, Traductions.trad_BelneVia_DoubleClic_Axe);
                }
                else
                {
                    ToolTip_Echelles.SetToolTip(this.pictureBox_Chart, "");
                    ToolTip_Temps.SetToolTip(this.pictureBox_Chart, "");
                }

            }
        }

        /// <summary>
        /// Same TIME_HEIGHT rule as Check3D, read from the other side.
        /// </summary>
        public bool NouveauVisuel
        {
            get { return pNouveauVisuel; }
            set
            {
                pNouveauVisuel = value;
                if (pNouveauVisuel && !Graph3D)
                    GraphicModule.TIME_HEIGHT = 45;
                else
                    GraphicModule.TIME_HEIGHT = 70;
            }
        }

        public Color EchellesBackGroundColor
        {
            get { return p_echellesBackGroundColor; }
            set { p_echellesBackGroundColor = value; }
        }

        public Color BackGroundColor1
        {
            get { return p_backGroundColor1; }
            set { p_backGroundColor1 = value; }
        }
        public Color BackGroundColor2
        {
            get { return p_backGroundColor2; }
            set { p_backGroundColor2 = value; }
        }
        public Color GridLinesColor
        {
            get { return p_gridLinesColor; }
            set { p_gridLinesColor = value; }
        }
        public bool UseAxisGridColor
        {
            get { return p_useAxisGridColor; }
            set { p_useAxisGridColor = value; }
        }
        public GraphicModule.sensDegrade OrientationDegrade
        {
            get { return p_orientationDegrade; }
            set { p_orientationDegrade = value; }
        }
        public bool TracerNotes
        {
            get { return p_tracerNotes; }
            set { p_tracerNotes = value; }
        }

        private int pUniteValTheoriques = 0;
        public int UniteValTheoriques
        {
            get { return pUniteValTheoriques; }
            set { pUniteValTheoriques = value; }
        }
        public bool TraceValTheoriques
        {
            get { return pTraceValTheoriques; }
            set { pTraceValTheoriques = value; }
        }
        public bool TraceTolerances
        {
            get { return pTraceTolerances; }
            set { pTraceTolerances = value; }
        }

        public bool UseAxisColorForTheorValues
        {
            get { return pUseAxisColorForTheorValues; }
            set { pUseAxisColorForTheorValues = value; }
        }
        public Color CouleurValeursTheoriques
        {
            get { return pTheorValueColor; }
            set { pTheorValueColor = value; }
        }


        public HatchStyle ToleranceHatchStyle
        {
            get { return pToleranceHatchStyle; }
            set { pToleranceHatchStyle = value; }
        }

        public short opaciteAlarmes
        {
            get { return p_alarmOpacity; }
            set { p_alarmOpacity = value; }
        }
        public Color CouleurAlarmeON
        {
            get { return p_alarmOnColor; }
            set { p_alarmOnColor = value; }
        }
        public Color CouleurAlarmeOFF
        {
            get { return p_alarmOffColor; }
            set { p_alarmOffColor = value; }
        }

        public HatchStyle styleHachures
        {
            get { return p_styleHachures; }
            set { p_styleHachures = value; }
        }
        public Color couleurHachures
        {
            get { return p_couleurHachures; }
            set { p_couleurHachures = value; }
        }

        // Attributs en lecture seule

        /// <summary>
        /// Attribut contenant le début de la période actuellement visible sur le graphique
        /// </summary>
        public DateTime PremiereDateVisible
        {
            get { return firstVisibleDate; }
        }

        /// <summary>
        /// Attribut contenant fin de la période actuellement visible sur le graphique
        /// </summary>
        public DateTime DerniereDateVisible
        {
            get { return lastVisibleDate; }
        }


        /// <summary>
        /// Attribut contenant la période en secondes
        /// </summary>
        public double PeriodeEnSecondes
        {
            get { return periodeSec; }
        }

        /// <summary>
        /// Attribut contenant le début de la période globale
        /// </summary>
        public DateTime DebutDePeriode
        {
            get { return this.debutPeriode; }
        }

        /// <summary>
        /// Attribut contenant la fin de la période globale
        /// </summary>
        public DateTime FinDePeriode
        {
            get { return this.finPeriode; }
        }

        /// <summary>
        /// Attribut contenant la date pointée par le curseur
        /// Double click sur un point du graphique
        /// </summary>
        public DateTime DateCurseur
        {
            get { return datePointee; }
        }

        /// <summary>
        /// Attribut indiquant à partir de quel index scan a démarré les acquisitions
        /// </summary>
        public int IndexPremierPointScan
        {
            get { return indexPremierPointScan; }
        }

        /// <summary>
        /// Attribut informant quelle est la série à surligner
        /// </summary>
        public int SerieSurlignee
        {
            get { return voieSurlignee; }
        }


        public Region GraphRegion
        {
            get { return graphRegion; }
            set { graphRegion = value; }
        }
        #endregion

        //==================================================================================================================
        //                                               EVENEMENTS
        //==================================================================================================================
        #region EvenementsRessources

        /// <summary>
        /// Evenement indiquant que l'on veut accéder aux propriétés du graphique
        /// </summary>
        public event ChartHandler DoubleClickArrierePlan;

        public event ChartHandler DoubleClickAbscisse;

        public event ChartHandler DoubleClickEchelle;

        public event ChartHandler DoubleClickSerie;

        public event EventHandler RightClickMenu;

        public event EventHandler ValidDoubleClickSerie;
        #endregion

        #region EvenementsRessources
        public event PaintEventHandler ChartPaint;
        #endregion
        #region EvenementsRessources

        public event EventHandler ChartScan;
        #endregion

        #region EvenementsRessources
        public event EventHandler ChartStatsChanged;

        #endregion

        #region EvenementsRessources

        /// <summary>
        /// Evenement au clic sur le Graphique
        /// </summary>
        public event EventHandler ChartClick;
        #endregion

        #region EvenementsRessources
        public event MouseEventHandler RightMouseDown;
        #endregion

        #region EvenementsRessources

        /// <summary>
        /// Evenement sur modif des Annotations
        /// </summary>
        public event EventHandler AnnotationsChanged;

        public event EventHandler AnnotationsAdd;
        public event EventHandler AnnotationsDelete;


        #endregion



        #region delegate méthodes
        protected void OnValidDoubleClickSerie(EventArgs e)
        {
            if (ValidDoubleClickSerie != null)
                ValidDoubleClickSerie(this, e);
        }
        protected void OnRightClickMenu(EventArgs me)
        {
            if (RightClickMenu != null)
                RightClickMenu(this, me);
        }

        /// <summary>
        /// Méthode appelant l'evenement DoubleClickArrierePlan sur le double clic de l'arrière-plan
        /// </summary>
        /// <param name="e">argument de l'évenement du double clic sur l'arrière-plan</param>
        protected void OnDoubleClickArrierePlan(ChartEventArgs e)
        {
            if (!this.pUseParametresPersos)
                AfficherProprietesArrierePlan();
            pictureBox_Chart.Refresh();
            if (this.DoubleClickArrierePlan != null)
                this.DoubleClickArrierePlan(this, e);
        }

        /// <summary>
        /// Méthode appelant l'evenement DoubleClickSerie sur le double clic d'une série
        /// </summary>
        /// <param name="e">argument de l'évenement du double clic sur la série</param>
        protected void OnDoubleClickSerie(ChartEventArgs e)
        {
            if (!this.pUseParametresPersos)
                AfficheProprietesSerie();
            pictureBox_Chart.Refresh();
            if (this.DoubleClickSerie != null)
                this.DoubleClickSerie(this, e);
        }


        /// <summary>
        /// Méthode appelant l'evenement DoubleClickAbscisse sur le double clic de l'abscisse(temps)
        /// </summary>
        /// <param name="e">argument de l'évenement du double clic sur l'abscisse</param>
        protected void OnDoubleClickAbscisse(ChartEventArgs e)
        {
            if (!this.pUseParametresPersos)
                AfficherProprietesAbcisse();

            pictureBox_Chart.Refresh();
            if (this.DoubleClickAbscisse != null)
                this.DoubleClickAbscisse(this, e);
        }

        /// <summary>
        /// Méthode détectant quel est le double clic sur une échelle
        /// </summary>
        /// <param name="e">argument de l'évenement du double clic sur les échelles</param>
        protected void OnDoubleClickEchelle(ChartEventArgs e)
        {
            if (!this.pUseParametresPersos)
                AfficherProprietesEchelle(e);

            pictureBox_Chart.Refresh();
            if (this.DoubleClickEchelle != null)
                this.DoubleClickEchelle(this, e);
        }

        protected void OnChartPaint(PaintEventArgs e)
        {
            if (ChartPaint != null)
                ChartPaint(this, e);
        }

        protected void OnChartScan(EventArgs e)
        {
            if (ChartScan != null)
                ChartScan(this, e);
        }
        protected void OnChartStatsChanged(EventArgs e)
        {
            if (ChartStatsChanged != null)
                ChartStatsChanged(this, e);
        }



        /// <summary>
        /// The menu is rebuilt on every right click, so its entries reflect the current state and
        /// pMenu.
        /// </summary>
        protected void OnRightMouseDown(MouseEventArgs e)
        {
            MakeContextMenu();
            ContextMenuGraph.Show(pictureBox_Chart, new Point(e.X, e.Y));
        }

        protected void OnAnnotationsChanged(EventArgs e)
        {
            if (AnnotationsChanged != null)
                AnnotationsChanged(this, e);
        }
        public event EventHandler DisplayedPeriodChanged;
        /// <summary>
        /// Subscribers are notified first, and the displayed points are rebuilt afterwards, so a
        /// handler still sees the previous pointsAAffiche.
        /// </summary>
        protected void OnDisplayedPeriodChanged(EventArgs e)
        {
            if (DisplayedPeriodChanged != null)
                DisplayedPeriodChanged(this, e);
            this.CalculPointsAAffiche();
        }

        public event EventHandler GraphicPropertiesChanged;
        protected void OnGraphicPropertiesChanged(EventArgs e)
        {
            if (GraphicPropertiesChanged != null)
                GraphicPropertiesChanged(this, e);
        }

        #endregion

        //==================================================================================================================
        //                                               CONSTRUCTEURS
        //==================================================================================================================
        /**********************************************************************************************//**
        * \fn	public Chart()
        *
        * \brief	Default constructor
        **************************************************************************************************/
        public Chart()
        {
            // Exactly three flags, all on by default; the menu code reads them by position.
            pMenu = new List<bool>(3);
            pMenu.Add(true); pMenu.Add(true); pMenu.Add(true);

            pChartPlages = new List<PlageTemps>();
            pChartSeries = new List<Serie>();
            pChartAlarmes = new List<Alarme>();
            pChartYAxis = new List<YAxis>();
            pChartXAxis = new XAxis();
            _ChartLegend = new Legend();
            pAnnotations = new List<NoteGraphique>();
            pLieuxMesures = new List<LieuMesure>();
            pCampagnesInterrompues = new List<CampagneInterrompue>();
            selectedSeries = new List<int>();
            selectedAlarmes = new List<int>();
            selectedEchelles = new List<int>();

            pictureBox_Chart = new PictureBox();
            this.pictureBox_Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Chart.BackColor = System.Drawing.Color.White;
            this.pictureBox_Chart.Paint += new PaintEventHandler(pictureBox_Chart_Paint);
            this.pictureBox_Chart.Resize += new EventHandler(pictureBox_Chart_Resize);
            this.pictureBox_Chart.MouseDown += new MouseEventHandler(pictureBox_Chart_MouseDown);
            this.pictureBox_Chart.MouseUp += new MouseEventHandler(pictureBox_Chart_MouseUp);
            this.pictureBox_Chart.MouseMove += new MouseEventHandler(pictureBox_Chart_MouseMove);
            this.pictureBox_Chart.DoubleClick += new EventHandler(pictureBox_Chart_DoubleClick);

            // Both tooltips start inactive; only their text is set here.
            ToolTip_Echelles = new ToolTip();
            ToolTip_Echelles.AutomaticDelay = 100;
            ToolTip_Echelles.AutoPopDelay = 5000;
            ToolTip_Echelles.InitialDelay = 100;
            ToolTip_Echelles.ReshowDelay = 20;
            ToolTip_Echelles.Active = false;

            ToolTip_Temps = new ToolTip();
            ToolTip_Temps.AutomaticDelay = 100;
            ToolTip_Temps.AutoPopDelay = 5000;
            ToolTip_Temps.InitialDelay = 100;
            ToolTip_Temps.ReshowDelay = 20;
            ToolTip_Temps.Active = false;

            if (!this.UseParametresPersos)
            {
                ToolTip_Echelles.SetToolTip(this.pictureBox_Chart, Traductions.trad_BelneVia_DoubleClic_Axe);
                ToolTip_Temps.SetToolTip(this.pictureBox_Chart, Traductions.trad_BelneVia_DoubleClic_Axe);
            }

            // This runs last, once all the lists it may fill exist.
            this.CreerEchelleAlarmes();
        }

        //==================================================================================================================
        //                                               METHODES
        //==================================================================================================================

        #region Methodes


        #region Vue des tolerances

        /// <summary>
        /// Méthode appelée à la génération du fichier graphique
        /// </summary>
        public void ChartInit()
        {
            // The order matters. The period has to be known before the visible points, the visible
            // points before the statistics, and the statistics before the scales are sized.
            MajDebutFinPeriode(); // enregistrement du debut et du fin de période sur le graphique

            // This overrides the window computed inside MajDebutFinPeriode, so a freshly
            // initialised chart shows the whole period.
            firstVisibleDate = debutPeriode;
            lastVisibleDate = finPeriode;
            FindVisiblePoints();

            CalculStatsGlobales();
            CalculStatsAffichage();

            // Copies the statistics into the _t fields, so both sets start out equal after
            // initialisation.
            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                pChartSeries[i].pValMax_t = pChartSeries[i].pValMax;
                pChartSeries[i].pValMin_t = pChartSeries[i].pValMin;
                pChartSeries[i].pValMoy_t = pChartSeries[i].pValMoy;
                pChartSeries[i].pEcartType_t = pChartSeries[i].pEcartType;
            }

            // The X axis zoom and pan are reset only after the scales are built, because
            // GestionEchelles runs with the old X zoom values.
            GestionEchelles(true, true);

            // Reinitialisation des zooms
            pChartXAxis.decalageDeb = debutPeriode;
            pChartXAxis.decalageFin = finPeriode;

            pChartXAxis.CouleurAxe = Color.Black;
            pChartXAxis.decalageX = 0;
            pChartXAxis.ancienX = 0;
            pChartXAxis.originX = 0;
            pChartXAxis.zoomX = 1;
            pChartXAxis.debut = debutPeriode;
            pChartXAxis.fin = finPeriode;
            pChartXAxis.IntervalleAuto = true;
            pChartXAxis.GridLines = true;
            pChartXAxis.TempsRelatif = false;
        }

        /// <summary>
        /// Rebuilds pointsAAffiche for every series from its visible range indiceMin..indiceMax,
        /// skipping NaN values. Small ranges are copied as they are. Large ranges are cut into
        /// buckets of "pas" points, and each bucket keeps its first point plus its minimum and
        /// maximum in time order, so peaks stay visible after thinning.
        /// </summary>
        public void CalculPointsAAffiche()
        {
            try
            {
                foreach (Serie s in this.ChartSeries)
                {
                    bool RessampleMax = false;
                    int counter = 0;
                    // Worked example: 25000 visible points with NbEchantillonsMax = 2000 gives pas
                    // = ceil(12.5) = 13. Thinning starts because 25000 > 10000, and each bucket of
                    // 13 points turns into at most 3 points.
                    int nbtotalpointsvisibles = s.indiceMax - s.indiceMin + 1;
                    int pas = Convert.ToInt32(Math.Ceiling((float)nbtotalpointsvisibles / (float)this.NbEchantillonsMax));
                    GraphicModule.PointMesure MinPoint = new GraphicModule.PointMesure();
                    GraphicModule.PointMesure MaxPoint = new GraphicModule.PointMesure();
                    s.pointsAAffiche = new List<GraphicModule.PointMesure>();
                    if (s.pointsEnregistres.Count > 0)
                    {
                        // Because thinning needs more than 5 × NbEchantillonsMax points, pas is at
                        // least 6 whenever buckets are used.
                        if (nbtotalpointsvisibles > this.NbEchantillonsMax * 5)
                            RessampleMax = true;

                        // Affichage uniquement des points visibles
                        for (int j = s.indiceMin; j <= s.indiceMax; j++)
                        {
                            GraphicModule.PointMesure pointactuel = (GraphicModule.PointMesure)s.pointsEnregistres[j];
                            if (!float.IsNaN(pointactuel.p))
                            {
                                if (RessampleMax)
                                {
                                    // The first point of a bucket is added straight away and seeds
                                    // both the minimum and the maximum.
                                    if (counter == 0)
                                    {
                                        s.pointsAAffiche.Add(pointactuel);
                                        MinPoint = pointactuel;
                                        MaxPoint = pointactuel;
                                    }
                                    else
                                    {
                                        if (pointactuel.p <= MinPoint.p)
                                            MinPoint = pointactuel;
                                        if (pointactuel.p >= MaxPoint.p)
                                            MaxPoint = pointactuel;
                                    }

                                    // The last index also closes a bucket, so a partial final
                                    // bucket is still flushed.
                                    if ((counter == pas - 1) || (j == s.indiceMax))
                                    {
                                        counter = 0;
                                        // A year of 1970 or earlier is treated as an unset point,
                                        // and the current point is added instead of the minimum
                                        // and maximum.
                                        if ((MinPoint.d.Year > 1970) && (MaxPoint.d.Year > 1970))
                                        {
                                            // When the minimum and maximum share the same
                                            // timestamp, neither of them is added.
                                            if (MinPoint.d < MaxPoint.d)
                                            {
                                                s.pointsAAffiche.Add(MinPoint);
                                                s.pointsAAffiche.Add(MaxPoint);
                                            }
                                            else if (MinPoint.d > MaxPoint.d)
                                            {
                                                s.pointsAAffiche.Add(MaxPoint);
                                                s.pointsAAffiche.Add(MinPoint);
                                            }
                                        }
                                        else
                                            s.pointsAAffiche.Add(pointactuel);
                                        // The counter was reset to 0 just above, and "continue"
                                        // skips the increment, so the next point opens a new
                                        // bucket.
                                        continue;
                                    }
                                }
                                else
                                    s.pointsAAffiche.Add(pointactuel);
                                counter++;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                foreach (Serie s in this.ChartSeries)
                {
                    s.pointsAAffiche = new List<GraphicModule.PointMesure>();
                    if (s.pointsEnregistres.Count > 0)
                    {
                        // Affichage uniquement des points visibles
                        for (int j = s.indiceMin; j <= s.indiceMax; j++)
                        {
                            GraphicModule.PointMesure pointactuel = (GraphicModule.PointMesure)s.pointsEnregistres[j];
                            if (!float.IsNaN(pointactuel.p))
                                s.pointsAAffiche.Add(pointactuel);

                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Methode se chargeant de mettre à jour les zones de statistiques (Min/Max/Moy/Ect)
        /// </summary>
        public void MiseAJourStatistiquesAndGraphique(bool withMAJGraphique)
        {
            // Rebuilds the list of selected series first, because the period, the statistics and
            // the scale bounds all read from it.
            this.MakeTabSelectedSeries();
            this.MajDebutFinPeriode();
            this.CalculStatsGlobales();
            this.CalculStatsAffichage();
            if (withMAJGraphique)
            {
                this.GestionEchelles(false, false);

                for (int i = 0; i <= pChartYAxis.Count - 1; i++)
                {
                    double OldMin = pChartYAxis[i].Min;
                    double OldMax = pChartYAxis[i].Max;

                    // Recomputes the bounds of every scale, so the zoom block below compares the
                    // new bounds with the old ones.
                    this.MajMinMaxEchelle(i);

                    // Protection lorsque les événements choc, arrivent à la suite sans que l'array des minmax soit défini
                    try
                    {
                        if (OldMin != OldMax && pChartYAxis[i].zoomY != 1f)
                        {
                            if (pChartYAxis[i].Min != OldMin || pChartYAxis[i].Max != OldMax)
                            {
                                // The new zoom is the ratio of the full range to the range shown
                                // on the axis, and originY keeps the top visible value at the same
                                // pixel height.
                                pChartYAxis[i].zoomY = (float)((pChartYAxis[i].Max - pChartYAxis[i].Min) / (pChartYAxis[i].ValHauteAxe - pChartYAxis[i].ValBasseAxe));
                                Graphics g = pictureBox_Chart.CreateGraphics();
                                pChartYAxis[i].originY = ((pChartYAxis[i].Max - pChartYAxis[i].ValHauteAxe) * (GraphRegion.GetBounds(g).Height * pChartYAxis[i].zoomY / (pChartYAxis[i].Max - pChartYAxis[i].Min)));
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // An unzoomed scale shows its new bounds, as GestionEchelles sets them: the
                    // first paint reads ValHauteAxe and ValBasseAxe as the window to keep.
                    if (pChartYAxis[i].zoomY == 1f)
                    {
                        pChartYAxis[i].ValHauteAxe = pChartYAxis[i].Max;
                        pChartYAxis[i].ValBasseAxe = pChartYAxis[i].Min;
                    }
                }
                pictureBox_Chart.Refresh();
            }
        }

        #region Gestion échelles et statistiques

        /// <summary>
        /// Méthode permettant de récupérer le début et la fin de la période des courbes affichées
        /// </summary>
        private void MajDebutFinPeriode()
        {
            // With no recorded points at all, the period falls back to "now", and the ±1 s
            // widening below makes it two seconds long.
            DateTime defDate = DateTime.Now;
            debutPeriode = defDate;
            finPeriode = defDate;


            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].pointsEnregistres.Count > 0)
                {
                    // Only series with points get start and end refreshed; the others keep their
                    // previous values but are left out of the overall period.
                    pChartSeries[i].start = pChartSeries[i].pointsEnregistres.Min(a => a.d);
                    pChartSeries[i].end = pChartSeries[i].pointsEnregistres.Max(a => a.d);
                }
            }

            var SelectChartSeries = pChartSeries.Where(b => b.pointsEnregistres.Count() > 0);

            if (SelectChartSeries.Count() > 0)
            {
                debutPeriode = SelectChartSeries.Min(a => a.start);
                finPeriode = SelectChartSeries.Max(a => a.end);
            }

            // A single timestamp would give periodeSec = 0 and a division by zero further down, so
            // the period is widened to 2 s. The catch covers DateTime.MinValue or MaxValue, where
            // adding a second throws.
            if (debutPeriode == finPeriode)
            {
                try
                {
                    debutPeriode = debutPeriode.AddSeconds(-1);
                    finPeriode = finPeriode.AddSeconds(1);
                }
                catch
                {
                }
            }

            // Seconds per graph width at zoom 1. The visible window below maps pixels to seconds
            // as offset × periodeSec / (graphPictW × zoomX).
            periodeSec = finPeriode.Subtract(debutPeriode).TotalSeconds;

            // Worked example: periodeSec = 3600, graphPictW = 1000, zoomX = 2 and originX +
            // decalageX = 500 give a start at 500 × 3600 / 2000 = 900 s and an end at 1500 × 3600
            // / 2000 = 2700 s, so 30 minutes are visible. If graphPictW is 0 the result is NaN or
            // infinite. NaN is replaced by the period bounds, and an infinite value makes
            // AddSeconds throw, which falls into the catch.
            try
            {
                //  On calcule le début de la fenêtre visible à l'origine
                double originX = (this.pChartXAxis.originX + this.pChartXAxis.decalageX)
                    * periodeSec / (graphPictW * pChartXAxis.zoomX);
                //  On calcule la fin de la fenêtre visible à l'origine
                double finX = ((this.pChartXAxis.originX
                    + this.pChartXAxis.decalageX + this.graphPictW)
                    * periodeSec) / (graphPictW * pChartXAxis.zoomX);
                if (!double.IsNaN(originX))
                    this.firstVisibleDate = debutPeriode.AddSeconds(originX); else
                    this.firstVisibleDate = debutPeriode;

                if (!double.IsNaN(finX))
                    this.lastVisibleDate = debutPeriode.AddSeconds(finX); else
                    lastVisibleDate = finPeriode;
            }
            catch (Exception)
            {
                firstVisibleDate = debutPeriode;
                lastVisibleDate = finPeriode;

            }
            // The visible indices depend on the window just computed, so this call has to stay
            // last.
            this.FindVisiblePoints();
        }

        /// <summary>
        /// Methode chargée de récupérer les objets gérant les échelles
        /// </summary>
        /// <param name="idEchelle">id de l'échelle dans la liste</param>
        private void MajMinMaxEchelle(int idEchelle)
        {

            // The first matching series seeds the bounds. If no visible series uses this scale,
            // the earlier Min and Max stay and only the clean-up below changes them.
            for (int i = 0; i <= selectedSeries.Count - 1; i++)
            {
                if (pChartSeries[this.selectedSeries[i]].Ech == idEchelle && pChartSeries[this.selectedSeries[i]].IsVisible)
                {
                    pChartYAxis[idEchelle].Min = pChartSeries[this.selectedSeries[i]].pValMin;
                    pChartYAxis[idEchelle].Max = pChartSeries[this.selectedSeries[i]].pValMax;
                    break;
                }
            }

            for (int i = 0; i <= this.selectedSeries.Count - 1; i++)
            {
                if (pChartSeries[this.selectedSeries[i]].Ech == idEchelle && pChartSeries[this.selectedSeries[i]].IsVisible)
                {
                    // 98765.43f marks an undefined series statistic. Stored as a float and widened
                    // to a double it becomes exactly 98765.4296875, which is why the axis checks
                    // compare against that value. A seeded sentinel is always replaced by the next
                    // defined value.
                    if ((pChartSeries[this.selectedSeries[i]].pValMin != 98765.43f & pChartSeries[this.selectedSeries[i]].pValMin < pChartYAxis[idEchelle].Min) || pChartYAxis[idEchelle].Min == 98765.4296875)
                    {
                        pChartYAxis[idEchelle].Min = pChartSeries[this.selectedSeries[i]].pValMin;
                    }

                    if ((pChartSeries[this.selectedSeries[i]].pValMax != 98765.43f & pChartSeries[this.selectedSeries[i]].pValMax > pChartYAxis[idEchelle].Max) || pChartYAxis[idEchelle].Max == 98765.4296875)
                    {
                        pChartYAxis[idEchelle].Max = pChartSeries[this.selectedSeries[i]].pValMax;
                    }
                }
            }

            // protection en cas de bornes undefined
            if (pChartYAxis[idEchelle].Min == 98765.4296875)
                pChartYAxis[idEchelle].Min = 0;

            if (pChartYAxis[idEchelle].Max == 98765.4296875)
                pChartYAxis[idEchelle].Max = 0;

            // au cas ou une limite d'échelle n'est pas évaluée (NaN)
            if (double.IsNaN(pChartYAxis[idEchelle].Min) || double.IsInfinity(pChartYAxis[idEchelle].Min))
            {
                pChartYAxis[idEchelle].Min = 0;
            }
            if (double.IsNaN(pChartYAxis[idEchelle].Max) || double.IsInfinity(pChartYAxis[idEchelle].Max))
            {
                pChartYAxis[idEchelle].Max = 0;
            }

            // au cas ou Min == Max
            if (pChartYAxis[idEchelle].Min == pChartYAxis[idEchelle].Max)
            {
                pChartYAxis[idEchelle].Min -= 0.01;
                pChartYAxis[idEchelle].Max += 0.01;
            }

            // Rounding outward keeps every value inside the bounds.
            pChartYAxis[idEchelle].Min = Math.Floor(pChartYAxis[idEchelle].Min);
            pChartYAxis[idEchelle].Max = Math.Ceiling(pChartYAxis[idEchelle].Max);

            // Pour que les lignes verticales soient bien espacées
            while (pChartYAxis[idEchelle].Min % 2 != 0)
                pChartYAxis[idEchelle].Min -= 1;
            while (pChartYAxis[idEchelle].Max % 2 != 0)
                pChartYAxis[idEchelle].Max += 1;
        }

        #endregion

        #endregion

    }
}
