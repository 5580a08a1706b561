/*
 * Provides the abstract Windows Forms base for gauge controls: it holds every appearance setting,
 * the displayed value, the alarm thresholds and the alarm-light state, while derived classes do
 * the actual drawing by overriding DrawKiGauge and CreerRegions. Almost every property setter
 * stores its value and invalidates the control, and a few layout-related setters also raise the
 * redecoupageNecessaire flag so geometry can be rebuilt on the next paint. Setting ValeurActuelle
 * either applies the value at once or, for animated gauge types, starts timerJauge, which walks
 * the value to its target in nbEvo steps. timerAlarme advances the alarm light between its
 * flashing states. InitializeKiGauge creates both timers and sets the control styles, so it must
 * run before ValeurActuelle is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using SOFT_DESIGNUI;
using System.ComponentModel;
using System.ComponentModel.Design;
using KiGauges.Design;
namespace NormeLia
{
    /// <summary>
    /// Abstract gauge base: OnPaint clamps rectJauge and then calls the virtual DrawKiGauge, and
    /// OnResize calls the virtual CreerRegions, so a derived gauge supplies its look through those
    /// two overrides.
    /// </summary>
    [Designer(typeof(SurfaceComponentDesigner))]
    public abstract class BaseKiGauge : UserControl
    {
        #region //-------- VARIABLES SPECIFIQUE USER --------
        #region VARIABLES
        /// <summary>
        /// When true, and the gauge type is not simpleAfficheur, a new ValeurActuelle is reached
        /// through timer-driven steps instead of in one jump; it starts false, so values jump
        /// unless a derived class turns it on.
        /// </summary>
        protected bool refreshEvolutif = false;
        /// <summary>
        /// Numeric format string rebuilt by SetFormatValeurs from Decimales, for example "0.00" for
        /// two decimals.
        /// </summary>
        protected string formatValeurs = "0";
        /// <summary>
        /// Outline of the title frame, slightly larger than the drawn frame, saved by DrawTitre on
        /// every call; it stays null until a title has been drawn.
        /// </summary>
        protected GraphicsPath titreContoursPath = null;
        /// <summary>
        /// Starts true and is set back to true on resize and by the setters that change layout
        /// (TracerBordure, AfficherVoyantAlarme, AfficherTitre, TexteTitre, PoliceTitre), telling
        /// drawing code that its geometry is out of date.
        /// </summary>
        protected bool redecoupageNecessaire = true;
        /// <summary>
        /// Caller-supplied object carried along with the gauge; this class only stores it and
        /// exposes it through AttachedObject.
        /// </summary>
        public object attachedObject = null;
        #endregion
        /// <summary>
        /// With 5 steps, moving from 0 to 50 gives increments of 10: the setter shows 10 and
        /// timerJauge shows 20, 30, 40, then lands on exactly 50.
        /// </summary>
        private const float nbEvo = 5; // nb d'étapes pour l'évolution
        #region //-------- RECTANGLES DE CONTRUCTION --------
        /// <summary>
        /// Area where DrawTitre centres the title text and sizes its rounded frame.
        /// </summary>
        protected RectangleF rectTitre = new RectangleF();
        /// <summary>
        /// ForcerTaille keeps this at least 10 by 10 before every paint, so drawing code never
        /// receives a smaller rectangle.
        /// </summary>
        protected RectangleF rectJauge = new RectangleF(); // Rectangle contour global du UserControl
        #endregion
        #region //-------- VARIABLES POUR EVOLUTION JAUGE -------
        /// <summary>
        /// Animation state shared by the ValeurActuelle setter and timerJauge_Tick: valTemp is the
        /// starting value, valAdd the per-step increment, valFinale the target and idxEvo the index
        /// of the step currently shown.
        /// </summary>
        float valTemp;
        float valAdd;
        float valFinale;
        float idxEvo;
        #endregion
        #endregion
        #region //-------- PROPRIETES --------
        /// <summary>
        /// Property wrapper over the public attachedObject field; both give access to the same
        /// reference.
        /// </summary>
        public object AttachedObject
        {
            get { return attachedObject; }
            set { attachedObject = value; }
        }

        /// <summary>
        /// Derived classes choose their gauge kind by assigning this field, because JaugeType has
        /// no setter; the value simpleAfficheur turns off the stepped value animation.
        /// </summary>
        protected Module_KiGauges.TypesJauges _jaugeType = Module_KiGauges.TypesJauges.simpleAfficheur;
        [Description("Type de représentation")]
        [Category("Apparence-1-Generalites")]
        [Browsable(true)]
        public Module_KiGauges.TypesJauges JaugeType
        {
            // Read-only in the property grid; changes go through _jaugeType.
            get { return _jaugeType; }
        }

        /// <summary>
        /// The start and end of the scale are stored as given; neither setter checks that the start
        /// lies below the end.
        /// </summary>
        private float _valeurDepart = -100;
        [Category("Apparence-1-Generalites")]
        [Description("Valeur du premier marquage de la jauge")]
        [Browsable(true)]
        public float ValeurDepart
        {
            get { return _valeurDepart; }
            set { _valeurDepart = value; this.Invalidate(); }
        }

        private float _valeurFin = 100;
        [Category("Apparence-1-Generalites")]
        [Description("Valeur du dernier marquage de la jauge")]
        [Browsable(true)]
        public float ValeurFin
        {
            get { return _valeurFin; }
            set { _valeurFin = value; this.Invalidate(); }
        }

        private string _uniteCode = "U0";
        [Category("Apparence-1-Generalites")]
        [Description("Code de l'unité")]
        [Browsable(true)]
        public string UniteCode
        {
            get { return _uniteCode; }
            set { _uniteCode = value; this.Invalidate(); }
        }

        private string _uniteTexte = "";
        [Category("Apparence-1-Generalites")]
        [Description("Texte de l'unité")]
        [Browsable(true)]
        public string UniteTexte
        {
            get { return _uniteTexte; }
            set { _uniteTexte = value; this.Invalidate(); }
        }

        private Color _couleurPoliceUnite = Color.RoyalBlue;
        [Category("Apparence-1-Generalites")]
        [Description("Police d'écriture de l'unité")]
        [Browsable(true)]
        public Color CouleurPoliceUnite
        {
            get { return _couleurPoliceUnite; }
            set { _couleurPoliceUnite = value; this.Invalidate(); }
        }

        private bool _afficherUnite = true;
        [Category("Apparence-1-Generalites")]
        [Description("Tracer l'unité")]
        [Browsable(true)]
        public bool AfficherUnite
        {
            get { return _afficherUnite; }
            set { _afficherUnite = value; this.Invalidate(); }
        }

        private bool _isVisible = true;
        [Category("Apparence-1-Generalites")]
        [Description("Visibilité de l'étiquette")]
        [Browsable(true)]
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; this.Invalidate(); }
        }

        private int _decimales = 0;
        [Category("Apparence-1-Generalites")]
        [Description("Nombre de décimales de la valeur")]
        [Browsable(true)]
        public int Decimales
        {
            get { return _decimales; }
            // The format string is rebuilt before invalidating so the repaint already uses the new
            // number of decimals; zero or a negative count gives plain "0".
            set { _decimales = value; SetFormatValeurs(); this.Invalidate(); }
        }

        protected bool _enableTransparentBackground = false;
        [DefaultValue(false)]
        [Description("")]
        [Category("Apparence-1-Generalites")]
        [Browsable(true)]
        public bool EnableTransparentBackground
        {
            get { return _enableTransparentBackground; }
            set
            {
                _enableTransparentBackground = value;
                // Unlike the other setters, this uses Refresh, so the control repaints
                // synchronously instead of waiting for the next paint message.
                this.Refresh();
            }
        }

        private Color _couleurFondJauge = Color.WhiteSmoke;
        [Category("Apparence-1-Generalites")]
        [Description("Couleur de fond de la jauge")]
        [Browsable(true)]
        public Color CouleurFondJauge
        {
            get { return _couleurFondJauge; }
            set { _couleurFondJauge = value; this.Invalidate(); }
        }

        private string _pathImageFond = "";
        [Category("Apparence-1-Generalites")]
        [Description("Chemin du fichier d'image de fond de la jauge")]
        [Browsable(true)]
        public string PathImageFond
        {
            get { return _pathImageFond; }
            set
            {
                // The path is stored even if loading fails.
                _pathImageFond = value;
                // A null or empty path clears the image; otherwise the file is loaded at once.
                if (!string.IsNullOrEmpty(_pathImageFond))
                {
                    try
                    {
                        // If Image.FromFile throws (missing file, unsupported format), the
                        // exception is swallowed and _imageFond keeps whatever image it held
                        // before.
                        _imageFond = Image.FromFile(_pathImageFond);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    _imageFond = null;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Read-only; the only way to change the background image is through PathImageFond or
        /// InitializeKiGauge.
        /// </summary>
        private Image _imageFond = null;
        [Category("Apparence-1-Generalites")]
        [Description("Image de fond de la jauge")]
        [Browsable(true)]
        public Image ImageFond
        {
            get { return _imageFond; }
        }

        private string _nomTheme = "";
        [Category("Apparence-1-Generalites")]
        [Description("Nom du theme")]
        [Browsable(true)]
        public string NomTheme
        {
            get { return _nomTheme; }
            set { _nomTheme = value; this.Invalidate(); }
        }

        /// <summary>
        /// Changing the lock flag does not invalidate, because it affects design-time behaviour
        /// rather than appearance.
        /// </summary>
        private bool islocked = false;
        [Browsable(true)]
        [Category("Apparence-1-Generalites")]
        [Description("Control bloqué en mode design")]
        public bool IsLocked
        {
            get
            {
                return this.islocked;
            }
            set
            {
                islocked = value;
            }
        }
        #region Bordure
        private bool _tracerBordure = true;
        [Category("Apparence-2-Bordure")]
        [Description("Tracer la bordure")]
        [Browsable(true)]
        public bool TracerBordure
        {
            get { return _tracerBordure; }
            // The border changes the space left for the other parts, so the layout flag is raised
            // as well as invalidating.
            set { _tracerBordure = value; redecoupageNecessaire = true; this.Invalidate(); }
        }

        private Color _couleurBordureExt1 = Color.FromArgb(220, 225, 230);
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 1 de la bordure extérieure de la bordure")]
        [Browsable(true)]
        public Color CouleurBordureExt1
        {
            get { return _couleurBordureExt1; }
            set { _couleurBordureExt1 = value; this.Invalidate(); }
        }

        private Color _couleurBordureExt2 = Color.FromArgb(180, 185, 190);
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 2 de la bordure extérieure de la bordure")]
        [Browsable(true)]
        public Color CouleurBordureExt2
        {
            get { return _couleurBordureExt2; }
            set { _couleurBordureExt2 = value; this.Invalidate(); }
        }

        private Color _couleurBordureInt1 = Color.FromArgb(140, 150, 165);
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 1 de la bordure intérieure de la bordure")]
        [Browsable(true)]
        public Color CouleurBordureInt1
        {
            get { return _couleurBordureInt1; }
            set { _couleurBordureInt1 = value; this.Invalidate(); }
        }

        private Color _couleurBordureInt2 = Color.FromArgb(220, 220, 230);
        [Category("Apparence-2-Bordure")]
        [Description("Couleur 2 de la bordure intérieure de la bordure")]
        [Browsable(true)]
        public Color CouleurBordureInt2
        {
            get { return _couleurBordureInt2; }
            set { _couleurBordureInt2 = value; this.Invalidate(); }
        }

        private Module_KiGauges.Nervure _positionNervure = Module_KiGauges.Nervure.interne;
        [Category("Apparence-2-Bordure")]
        [Description("Position de la nervure")]
        [Browsable(true)]
        public Module_KiGauges.Nervure PositionNervure
        {
            get { return _positionNervure; }
            set { _positionNervure = value; this.Invalidate(); }
        }

        private Color _couleurNervure = Color.FromArgb(240, 240, 240);
        [Category("Apparence-2-Bordure")]
        [Description("Couleur du trait de cassure de la bordure")]
        [Browsable(true)]
        public Color CouleurNervure
        {
            get { return _couleurNervure; }
            set { _couleurNervure = value; this.Invalidate(); }
        }

        private Color _couleurContours = Color.DarkSlateGray;
        [Category("Apparence-2-Bordure")]
        [Description("Couleur du trait de contours de la bordure")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "15,20,30")]
        public Color CouleurContours
        {
            get { return _couleurContours; }
            set { _couleurContours = value; this.Invalidate(); }
        }
        #endregion
        #region Marquages
        /// <summary>
        /// The counts of marks and subdivisions are stored without any range check; zero or
        /// negative values reach the drawing code unchanged.
        /// </summary>
        private int _nombreMarquages = 10;
        [Category("Apparence-3-Marquages")]
        [Description("Nombre de marquages principaux")]
        [Browsable(true)]
        public int NombreMarquages
        {
            get { return _nombreMarquages; }
            set { _nombreMarquages = value; this.Invalidate(); }
        }

        private int _sousDivisions = 5;
        [Category("Apparence-3-Marquages")]
        [Description("Nombre de sous-divisions entre 2 marquages principaux")]
        [Browsable(true)]
        public int SousDivisions
        {
            get { return _sousDivisions; }
            set { _sousDivisions = value; this.Invalidate(); }
        }

        private bool _tracerMarquages = true;
        [Category("Apparence-3-Marquages")]
        [Description("Afficher les marquages")]
        [Browsable(true)]
        public bool TracerMarquages
        {
            get { return _tracerMarquages; }
            set { _tracerMarquages = value; this.Invalidate(); }
        }

        private bool _tracerBarreMarquages = true;
        [Category("Apparence-3-Marquages")]
        [Description("Afficher la barre de marquages")]
        [Browsable(true)]
        public bool TracerBarreMarquages
        {
            get { return _tracerBarreMarquages; }
            set { _tracerBarreMarquages = value; this.Invalidate(); }
        }

        private Color _couleurMarquage = Color.DarkSlateGray;
        [Category("Apparence-3-Marquages")]
        [Description("Couleur des marquages principaux")]
        [Browsable(true)]
        public Color CouleurMarquage
        {
            get { return _couleurMarquage; }
            set { _couleurMarquage = value; this.Invalidate(); }
        }

        private Color _couleurSousDiv = Color.DarkSlateGray;
        [Category("Apparence-3-Marquages")]
        [Description("Couleur des sous-divisions")]
        [Browsable(true)]
        public Color CouleurSousDiv
        {
            get { return _couleurSousDiv; }
            set { _couleurSousDiv = value; this.Invalidate(); }
        }

        private Font _policeMarquages = new Font("Arial", 6, FontStyle.Regular);
        [Category("Apparence-3-Marquages")]
        [Description("Police d'écriture des marquages (la taille n'est pas prise en compte)")]
        [Browsable(true)]
        public Font PoliceMarquages
        {
            get { return _policeMarquages; }
            set { _policeMarquages = value; this.Invalidate(); }
        }

        private Color _couleurPoliceMarquages = Color.DarkSlateGray;
        [Category("Apparence-3-Marquages")]
        [Description("Police d'écriture des marquages")]
        [Browsable(true)]
        public Color CouleurPoliceMarquages
        {
            get { return _couleurPoliceMarquages; }
            set { _couleurPoliceMarquages = value; this.Invalidate(); }
        }
        #endregion
        #region Alarmes
        private bool _enAlarme = false;
        [Category("Apparence-4-Alarmes")]
        [Description("Indicateur d'état de l'alarme")]
        [Browsable(true)]
        public bool EnAlarme
        {
            get { return _enAlarme; }
            set
            {
                // Only a real change updates the light, so re-assigning the same alarm state
                // leaves a blinking light in its current phase.
                if (_enAlarme != value)
                {
                    _enAlarme = value;
                    // _enAlarme has already been updated, so EnAlarme below reads the new value;
                    // deactivation takes priority, then alarm, then normal. Example: switching to
                    // true while not deactivated sets alarmeFlash.
                    if (AlarmeDesactivee)
                        _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
                    else if (EnAlarme)
                        _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                    else
                        _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.normal;
                    this.Invalidate();
                }
            }
        }

        private bool _alarmeDesactivee = false;
        [Category("Apparence-4-Alarmes")]
        [Description("Indicateur de désactivation de l'alarme")]
        [Browsable(true)]
        public bool AlarmeDesactivee
        {
            get { return _alarmeDesactivee; }
            set
            {
                _alarmeDesactivee = value;
                // Turning deactivation on forces the light inactive; turning it off leaves the
                // light unchanged until EnAlarme changes or timerAlarme ticks.
                if (_alarmeDesactivee) _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Current light phase, written by the EnAlarme and AlarmeDesactivee setters and by
        /// timerAlarme_Tick; derived drawing code reads it to pick the light colour.
        /// </summary>
        protected Module_KiGauges.EtatVoyantAlarme _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
        [Category("Apparence-4-Alarmes")]
        [Description("Indicateur d'état du voyant d'alarme")]
        [Browsable(true)]
        public Module_KiGauges.EtatVoyantAlarme EtatLedAlarme
        {
            get { return _etatLedAlarme; }
            set
            {
                // A value set here is overwritten by the next timerAlarme tick or alarm-state
                // change.
                _etatLedAlarme = value;
                this.Invalidate();
            }
        }

        private bool _tracerZoneAlarme = true;
        [Category("Apparence-4-Alarmes")]
        [Description("Tracer la barre de zone hors-seuils")]
        [Browsable(true)]
        public bool TracerZoneAlarme
        {
            get { return _tracerZoneAlarme; }
            set { _tracerZoneAlarme = value; this.Invalidate(); }
        }

        private bool _tracerZoneNormale = true;
        [Category("Apparence-4-Alarmes")]
        [Description("Tracer la barre de zone état normal")]
        [Browsable(true)]
        public bool TracerZoneNormale
        {
            get { return _tracerZoneNormale; }
            set { _tracerZoneNormale = value; this.Invalidate(); }
        }

        private Color _couleurZoneAlarme = Color.FromArgb(255, 90, 90);
        [Category("Apparence-4-Alarmes")]
        [Description("Couleur de zone d'alarme")]
        [Browsable(true)]
        public Color CouleurZoneAlarme
        {
            get { return _couleurZoneAlarme; }
            set { _couleurZoneAlarme = value; this.Invalidate(); }
        }

        private Color _couleurZoneNormale = Color.PaleGreen;
        [Category("Apparence-4-Alarmes")]
        [Description("Couleur de zone normale")]
        [Browsable(true)]
        public Color CouleurZoneNormale
        {
            get { return _couleurZoneNormale; }
            set { _couleurZoneNormale = value; this.Invalidate(); }
        }

        private bool _afficherVoyantAlarme = true;
        [Category("Apparence-4-Alarmes")]
        [Description("Tracer le voyant indiquant l'état de l'alarme")]
        [Browsable(true)]
        public bool AfficherVoyantAlarme
        {
            get { return _afficherVoyantAlarme; }
            set { _afficherVoyantAlarme = value; redecoupageNecessaire = true; this.Invalidate(); }
        }

        private Color _couleurVoyantAlarme = Color.Red;
        [Category("Apparence-4-Alarmes")]
        [Description("Couleur du voyant lorsque l'alarme est activée")]
        [Browsable(true)]
        public Color CouleurVoyantAlarme
        {
            get { return _couleurVoyantAlarme; }
            set { _couleurVoyantAlarme = value; this.Invalidate(); }
        }

        private Color _couleurVoyantOK = Color.LimeGreen;
        [Category("Apparence-4-Alarmes")]
        [Description("Couleur du voyant lorsque l'état est normal")]
        [Browsable(true)]
        public Color CouleurVoyantOK
        {
            get { return _couleurVoyantOK; }
            set { _couleurVoyantOK = value; this.Invalidate(); }
        }

        private Color _couleurVoyantInactif = Color.Gray;
        [Category("Apparence-4-Alarmes")]
        [Description("Couleur du voyant lorsque l'état est inconnu")]
        [Browsable(true)]
        public Color CouleurVoyantInactif
        {
            get { return _couleurVoyantInactif; }
            set { _couleurVoyantInactif = value; this.Invalidate(); }
        }

        private bool _voyantClignotant = true;
        [Category("Apparence-4-Alarmes")]
        [Description("Valeur indiquant si le voyant doit clignoter en alarme")]
        [Browsable(true)]
        public bool VoyantClignotant
        {
            get { return _voyantClignotant; }
            set { _voyantClignotant = value; this.Invalidate(); }
        }

        private Color _couleurOmbreVoyant = Color.DarkGray;
        [Category("Apparence-4-Alarmes")]
        [Description("Couleur de l'ombre du voyant")]
        [Browsable(true)]
        public Color CouleurOmbreVoyant
        {
            get { return _couleurOmbreVoyant; }
            set { _couleurOmbreVoyant = value; this.Invalidate(); }
        }
        #endregion
        #region Seuils
        /// <summary>
        /// Both thresholds are stored as given; nothing checks that threshold 1 stays below
        /// threshold 2 or inside the scale range.
        /// </summary>
        private float _valeurSeuil1 = 30;
        [Category("Apparence-5-Seuils")]
        [Description("Valeur du seuil 1 (ou seuil bas)")]
        [Browsable(true)]
        public float ValeurSeuil1
        {
            get { return _valeurSeuil1; }
            set { _valeurSeuil1 = value; this.Invalidate(); }
        }

        private float _valeurSeuil2 = 70;
        [Category("Apparence-5-Seuils")]
        [Description("Valeur du seuil 2 (ou seuil haut)")]
        [Browsable(true)]
        public float ValeurSeuil2
        {
            get { return _valeurSeuil2; }
            set { _valeurSeuil2 = value; this.Invalidate(); }
        }

        private bool _utiliserSeuil1 = true;
        [Category("Apparence-5-Seuils")]
        [Description("Utiliser le seuil 1")]
        [Browsable(true)]
        public bool UtiliserSeuil1
        {
            get { return _utiliserSeuil1; }
            set { _utiliserSeuil1 = value; this.Invalidate(); }
        }

        private bool _utiliserSeuil2 = true;
        [Category("Apparence-5-Seuils")]
        [Description("Utiliser le seuil 2")]
        [Browsable(true)]
        public bool UtiliserSeuil2
        {
            get { return _utiliserSeuil2; }
            set { _utiliserSeuil2 = value; this.Invalidate(); }
        }

        private bool _tracerSeuil1 = true;
        [Category("Apparence-5-Seuils")]
        [Description("Tracer la marque du seuil 1")]
        [Browsable(true)]
        public bool TracerSeuil1
        {
            get { return _tracerSeuil1; }
            set { _tracerSeuil1 = value; this.Invalidate(); }
        }

        private bool _tracerSeuil2 = true;
        [Category("Apparence-5-Seuils")]
        [Description("Tracer la marque du seuil 2")]
        [Browsable(true)]
        public bool TracerSeuil2
        {
            get { return _tracerSeuil2; }
            set { _tracerSeuil2 = value; this.Invalidate(); }
        }

        private bool _afficherSeuil1 = true;
        [Category("Apparence-5-Seuils")]
        [Description("Afficher la valeur du seuil 1")]
        [Browsable(true)]
        public bool AfficherSeuil1
        {
            get { return _afficherSeuil1; }
            set { _afficherSeuil1 = value; this.Invalidate(); }
        }

        private bool _afficherSeuil2 = true;
        [Category("Apparence-5-Seuils")]
        [Description("Afficher la valeur du seuil 2")]
        [Browsable(true)]
        public bool AfficherSeuil2
        {
            get { return _afficherSeuil2; }
            set { _afficherSeuil2 = value; this.Invalidate(); }
        }

        private Color _couleurSeuilExt = Color.Black;
        [Category("Apparence-5-Seuils")]
        [Description("Couleur extérieure des seuils")]
        [Browsable(true)]
        public Color CouleurSeuilExt
        {
            get { return _couleurSeuilExt; }
            set { _couleurSeuilExt = value; this.Invalidate(); }
        }

        private Color _couleurSeuilInt = Color.Gold;
        [Category("Apparence-5-Seuils")]
        [Description("Couleur intérieure des seuils")]
        [Browsable(true)]
        public Color CouleurSeuilInt
        {
            get { return _couleurSeuilInt; }
            set { _couleurSeuilInt = value; this.Invalidate(); }
        }

        private Font _policeSeuils = new Font("Arial", 6, FontStyle.Regular);
        [Category("Apparence-5-Seuils")]
        [Description("Police d'écriture des seuils (la taille n'est pas prise en compte)")]
        [Browsable(true)]
        public Font PoliceSeuils
        {
            get { return _policeSeuils; }
            set { _policeSeuils = value; this.Invalidate(); }
        }

        private Color _couleurPoliceSeuils = Color.Maroon;
        [Category("Apparence-5-Seuils")]
        [Description("Couleur de la police d'écriture des seuils")]
        [Browsable(true)]
        public Color CouleurPoliceSeuils
        {
            get { return _couleurPoliceSeuils; }
            set { _couleurPoliceSeuils = value; this.Invalidate(); }
        }
        #endregion
        #region Valeur
        private float _valeurActuelle = 0;
        [Category("Apparence-6-Valeur")]
        [Description("Valeur à représenter")]
        [Browsable(true)]
        public float ValeurActuelle
        {
            get { return _valeurActuelle; }
            set
            {
                // Stops any animation still running, so the new target replaces the old one
                // instead of racing with it.
                if (timerJauge.Enabled) timerJauge.Enabled = false;

                // Comparison is against the value currently shown, which during an animation is an
                // intermediate step; if the new value equals that step, the timer stays stopped
                // and the gauge remains at that step.
                if (_valeurActuelle != value)
                {
                    // Stepping only applies to animated gauge types with refreshEvolutif on;
                    // otherwise the value is applied in one go.
                    if (_jaugeType != Module_KiGauges.TypesJauges.simpleAfficheur && refreshEvolutif)
                    {
                        valTemp = _valeurActuelle;
                        valFinale = value;
                        idxEvo = 1;
                        // Each increment is a fifth of the distance; example from 20 to 70 gives
                        // valAdd 10, so the first step shown is 30.
                        valAdd = (valFinale - _valeurActuelle) / nbEvo;
                        // The first step is applied immediately rather than waiting for the first
                        // tick.
                        _valeurActuelle = valTemp + valAdd * idxEvo;
                        this.Invalidate();
                        // Refresh paints the first step synchronously before the timer starts, so
                        // the move begins visibly at once.
                        this.Refresh();
                        timerJauge.Enabled = true;
                    }
                    else
                    {
                        // Direct update with no animation; repainting happens on the next paint
                        // message.
                        _valeurActuelle = value;
                        this.Invalidate();
                    }
                }
            }
        }

        private bool _afficherValeur = true;
        [Category("Apparence-6-Valeur")]
        [Description("Tracer la valeur digitale")]
        [Browsable(true)]
        public bool AfficherValeur
        {
            get { return _afficherValeur; }
            set { _afficherValeur = value; this.Invalidate(); }
        }

        private Font _policeValeur = new Font("Arial", 10, FontStyle.Regular);
        [Category("Apparence-6-Valeur")]
        [Description("Police d'écriture de la valeur (la taille n'est pas prise en compte)")]
        [Browsable(true)]
        public Font PoliceValeur
        {
            get { return _policeValeur; }
            set { _policeValeur = value; this.Invalidate(); }
        }

        private Color _couleurPoliceValeur = Color.Black;
        [Category("Apparence-6-Valeur")]
        [Description("Couleur de la police d'écriture de la valeur")]
        [Browsable(true)]
        public Color CouleurPoliceValeur
        {
            get { return _couleurPoliceValeur; }
            set { _couleurPoliceValeur = value; this.Invalidate(); }
        }
        #endregion
        #region Titre
        private bool _afficherTitre = false;
        [Category("Apparence-8-Titre")]
        [Description("Afficher le titre")]
        [Browsable(true)]
        public bool AfficherTitre
        {
            get { return _afficherTitre; }
            // Showing or hiding the title changes the space available to the gauge, hence the
            // layout flag.
            set { _afficherTitre = value; redecoupageNecessaire = true; this.Invalidate(); }
        }

        private string _texteTitre = "";
        [Category("Apparence-8-Titre")]
        [Description("Texte du titre")]
        [Browsable(true)]
        public string TexteTitre
        {
            get { return _texteTitre; }
            set { _texteTitre = value; redecoupageNecessaire = true; this.Invalidate(); }
        }

        private Font _policeTitre = new Font("Arial", 10, FontStyle.Regular);
        [Category("Apparence-8-Titre")]
        [Description("Police d'écriture du titre")]
        [Browsable(true)]
        public Font PoliceTitre
        {
            get { return _policeTitre; }
            set { _policeTitre = value; redecoupageNecessaire = true; this.Invalidate(); }
        }

        private Color _couleurPoliceTitre = Color.Black;
        [Category("Apparence-8-Titre")]
        [Description("Couleur de la police d'écriture du titre")]
        [Browsable(true)]
        public Color CouleurPoliceTitre
        {
            get { return _couleurPoliceTitre; }
            set { _couleurPoliceTitre = value; this.Invalidate(); }
        }

        private Color _couleurFondTitre = Color.WhiteSmoke;
        [Category("Apparence-8-Titre")]
        [Description("Couleur de fond du titre")]
        [Browsable(true)]
        public Color CouleurFondTitre
        {
            get { return _couleurFondTitre; }
            set { _couleurFondTitre = value; this.Invalidate(); }
        }
        #endregion
        #region Indicateur
        private Color _couleurIntIndicateur1 = Color.FromArgb(55, 140, 160);
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Couleur 1 du dégradé de l'aiguille ou de la jauge")]
        [Browsable(true)]
        public Color CouleurIntIndicateur1
        {
            get { return _couleurIntIndicateur1; }
            set { _couleurIntIndicateur1 = value; this.Invalidate(); }
        }

        private Color _couleurIntIndicateur2 = Color.FromArgb(150, 190, 200);
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Couleur 2 du dégradé de l'aiguille ou de la jauge (inutile pour SlidingScale)")]
        [Browsable(true)]
        public Color CouleurIntIndicateur2
        {
            get { return _couleurIntIndicateur2; }
            set { _couleurIntIndicateur2 = value; this.Invalidate(); }
        }

        private Color _couleurExtIndicateur = Color.FromArgb(60, 120, 150);
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Couleur des contours de l'aiguille ou de la jauge (uniquement pour Circular)")]
        [Browsable(true)]
        public Color CouleurExtIndicateur
        {
            get { return _couleurExtIndicateur; }
            set { _couleurExtIndicateur = value; this.Invalidate(); }
        }

        private bool _tracerContoursAiguille = true;
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Tracer le contours de l'aiguille (uniquement pour Circular)")]
        [Browsable(true)]
        public bool TracerContoursAiguille
        {
            get { return _tracerContoursAiguille; }
            set { _tracerContoursAiguille = value; this.Invalidate(); }
        }

        private Color _couleurAxeExterne = Color.Gainsboro;
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Couleur exterieure de l'axe de la jauge (inutile pour SlidingScale)")]
        [Browsable(true)]
        public Color CouleurAxeExterne
        {
            get { return _couleurAxeExterne; }
            set { _couleurAxeExterne = value; this.Invalidate(); }
        }

        private Color _couleurAxeInterne = Color.FromArgb(30, 50, 60);
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Couleur interieure de l'axe de la jauge")]
        [Browsable(true)]
        public Color CouleurAxeInterne
        {
            get { return _couleurAxeInterne; }
            set { _couleurAxeInterne = value; this.Invalidate(); }
        }

        private Color _couleurAxeContours = Color.Black;
        [Category("Apparence-9-Jauge/Aiguille")]
        [Description("Couleur du contours de l'axe de la jauge (uniquement pour Circular)")]
        [Browsable(true)]
        public Color CouleurAxeContours
        {
            get { return _couleurAxeContours; }
            set { _couleurAxeContours = value; this.Invalidate(); }
        }
        #endregion
        /// <summary>
        /// These public fields are also exposed through TaillePourcent and PosPourcent; neither
        /// path invalidates the control when they change.
        /// </summary>
        public SizeF taillePourcent = new SizeF(10, 15);
        public SizeF posPourcent = new SizeF(10, 15);
        public SizeF TaillePourcent
        {
            set { taillePourcent = value; }
            get { return taillePourcent; }
        }

        public SizeF PosPourcent
        {
            set { posPourcent = value; }
            get { return posPourcent; }
        }
        #endregion
        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region Paramètres de création
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Extended window style flag asking Windows to paint the windows beneath this one
                // first, which the transparent-background option relies on.
                cp.ExStyle |= 0x20;  // WS_EX_TRANSPARENT
                return cp;
            }
        }
        #endregion
        #region Initialisation des composants
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerAlarme = new System.Windows.Forms.Timer(this.components);
            this.timerJauge = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerAlarme
            // 
            this.timerAlarme.Interval = 500;
            this.timerAlarme.Tick += new System.EventHandler(this.timerAlarme_Tick);
            // 
            // timerJauge
            // 
            this.timerJauge.Interval = 20;
            this.timerJauge.Tick += new System.EventHandler(this.timerJauge_Tick);
            // 
            // BaseKiGauge
            // 
            this.Name = "BaseKiGauge";
            this.ResumeLayout(false);
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Drives the alarm-light phases every 500 ms through timerAlarme_Tick.
        /// </summary>
        protected System.Windows.Forms.Timer timerAlarme;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drives the value animation every 20 ms through timerJauge_Tick; it is only enabled by
        /// the ValeurActuelle setter.
        /// </summary>
        protected System.Windows.Forms.Timer timerJauge;

        /// <summary>
        /// Sets up painting styles, creates both timers and reloads the background image. Because
        /// the ValeurActuelle setter reads timerJauge on its first line, this must run before any
        /// value is assigned.
        /// </summary>
        protected void InitializeKiGauge()
        {
            // User painting with AllPaintingInWmPaint and OptimizedDoubleBuffer gives flicker-free
            // drawing done entirely in OnPaint; ResizeRedraw repaints the whole control on every
            // resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = System.Drawing.Color.White;

            // Both timers start disabled; timerJauge is turned on only by an animated value
            // change.
            timerAlarme = new Timer();
            timerAlarme.Interval = 500;
            timerAlarme.Enabled = false;
            timerAlarme.Tick += new System.EventHandler(timerAlarme_Tick);

            timerJauge = new Timer();
            timerJauge.Interval = 20;
            timerJauge.Enabled = false;
            timerJauge.Tick += new System.EventHandler(timerJauge_Tick);

            try
            {
                // Reloads the image if a path was assigned before initialisation; load failures
                // are ignored and leave the image null.
                if (_pathImageFond != "") _imageFond = Image.FromFile(_pathImageFond);
            }
            catch (Exception) { }

            this.Visible = true;
            // Builds formatValeurs from the current Decimales so the first paint uses the right
            // format.
            SetFormatValeurs();
        }
        /// <summary>
        /// Called every 500 ms while timerAlarme is enabled, it updates the light phase and then
        /// repaints at once.
        /// </summary>
        protected void timerAlarme_Tick(object sender, EventArgs e)
        {
            // In alarm and not deactivated, this branch sets the light state.
            if (EnAlarme && !AlarmeDesactivee)
            {
                // With blinking on, the light alternates between alarmeFlash and alarmeBlink each
                // tick, so a full blink cycle takes 1 s; any other phase restarts the cycle at
                // alarmeFlash.
                if(VoyantClignotant)
                {
                    switch (EtatLedAlarme)
                    {
                        case Module_KiGauges.EtatVoyantAlarme.inactif:
                            _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                            break;
                        case Module_KiGauges.EtatVoyantAlarme.normal:
                            _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                            break;
                        case Module_KiGauges.EtatVoyantAlarme.alarmeFlash:
                            _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeBlink;
                            break;
                        case Module_KiGauges.EtatVoyantAlarme.alarmeBlink:
                            _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                            break;
                        default:
                            _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                            break;
                    }
                }
                else
                {
                    _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.alarmeFlash;
                }
            }
            else
            {
                // Outside an active alarm, the tick resets the light to inactive when deactivated,
                // and to normal otherwise.
                if (AlarmeDesactivee)
                    _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.inactif;
                else
                    _etatLedAlarme = Module_KiGauges.EtatVoyantAlarme.normal;
            }
            // Synchronous repaint so each phase is visible for its full 500 ms interval.
            this.Refresh();
        }
        /// <summary>
        /// Builds a format string with one "0" per decimal. Example: Decimales = 3 gives "0."
        /// followed by three zeros, "0.000"; Decimales = 0 or negative keeps "0".
        /// </summary>
        protected void SetFormatValeurs()
        {
            formatValeurs = "0";
            if (Decimales > 0)
            {
                formatValeurs = "0.";
                for (int i = 0; i <= Decimales - 1; i++) formatValeurs += "0";
            }
        }
        /// <summary>
        /// base.OnPaint is not called, so handlers attached to the Paint event are not raised; all
        /// drawing comes from DrawKiGauge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The size is clamped before the derived drawing code runs, so it always receives a
            // rectangle of at least 10 by 10.
            ForcerTaille();
            DrawKiGauge(e);
        }
        /// <summary>
        /// Raises width or height to 10 when they are 10 or smaller, for example a 4 by 30
        /// rectangle becomes 10 by 30; the position is left unchanged.
        /// </summary>
        public void ForcerTaille()
        {
            if (rectJauge.Width <= 10)
                rectJauge.Width = 10;
            if (rectJauge.Height <= 10)
                rectJauge.Height = 10;
        }
        /// <summary>
        /// Base resize handling runs first, then derived regions are rebuilt for the new size, then
        /// the layout flag is raised so the next paint recomputes its geometry.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CreerRegions();
            redecoupageNecessaire = true;
        }
        /// <summary>
        /// Hook for derived classes to rebuild size-dependent regions; the base version does
        /// nothing.
        /// </summary>
        protected virtual void CreerRegions()
        {
        }
        /// <summary>
        /// Trace le fond de la jauge
        /// </summary>
        /// <param name="e">paramètre Graphics de la classe PaintEventArgs</param>
        protected virtual void DrawKiGauge(PaintEventArgs e)
        {
        }
        /// <summary>
        /// Draws the title centred in rectTitre inside a rounded frame sized to the text, then
        /// keeps a slightly larger copy of that frame in titreContoursPath.
        /// </summary>
        protected void DrawTitre(Graphics jGr)
        {
            // Frame width is the measured text width plus 2, capped at rectTitre.Width - 4 so the
            // frame never overruns the title area. Example: a 40 px text in a 100 px area gives
            // largT = 42.
            float largT = jGr.MeasureString(TexteTitre, PoliceTitre).Width + 2;
            largT = (float)Math.Min(largT, rectTitre.Width - 4);
            StringFormat sFrmt = Module_KiGauges.GetStringFormat(StringAlignment.Center, StringAlignment.Center);
            // The frame is centred on rectTitre with 2 px extra on each side; with rectTitre.X =
            // 0, width 100 and largT = 42, it starts at 27 and is 46 wide.
            RectangleF rectContours = new RectangleF(rectTitre.X + rectTitre.Width / 2 - largT / 2 - 2,
                                                     rectTitre.Y + 1, largT + 4, rectTitre.Height - 2);
            GraphicsPath gP = DesignModule.GetRoundedRectangle(rectContours);
            Pen pCntrs = new Pen(CouleurContours);
            SolidBrush sBrTControur = new SolidBrush(CouleurFondTitre);
            SolidBrush sBrT = new SolidBrush(CouleurPoliceTitre);
            jGr.FillPath(sBrTControur, gP);
            jGr.DrawPath(pCntrs, gP);
            // Text is laid out in the whole of rectTitre, centred both ways, so it lines up with
            // the frame centred above.
            jGr.DrawString(TexteTitre, PoliceTitre, sBrT, rectTitre, sFrmt);

            // The saved outline is 1 px wider on each side and 1 px taller than the drawn frame,
            // so it fully encloses the frame's stroke.
            rectContours = new RectangleF(rectTitre.X + rectTitre.Width / 2 - largT / 2 - 3,
                                                     rectTitre.Y + 1, largT + 6, rectTitre.Height - 1);
            gP = DesignModule.GetRoundedRectangle(rectContours);
            // A new path is built on every call; AddPath copies the figure, so disposing gP below
            // does not affect titreContoursPath.
            titreContoursPath = new GraphicsPath();
            titreContoursPath.AddPath(gP, false); // Sauvegarde le rectArrondi pour plus tard (détails dans rectTitre)

            // The path, pen and brushes are created on every call and released here after drawing.
            gP.Dispose();
            pCntrs.Dispose();
            sBrTControur.Dispose();
            sBrT.Dispose();
        }
        /// <summary>
        /// Advances the value animation by one step every 20 ms until step nbEvo is reached.
        /// </summary>
        private void timerJauge_Tick(object sender, EventArgs e)
        {
            idxEvo += 1;
            // On the last step the exact target is applied instead of valTemp + 5 * valAdd, so
            // float rounding cannot leave the gauge slightly off target; the timer then stops and
            // the index resets.
            if (idxEvo >= nbEvo)
            {
                timerJauge.Enabled = false;
                idxEvo = 0;
                _valeurActuelle = valFinale;
            }
            else
            {
                // Intermediate step measured from the start value. Example from 20 to 70: steps 2,
                // 3 and 4 show 40, 50 and 60.
                _valeurActuelle = valTemp + valAdd * idxEvo;
            }
            // Each step is painted synchronously so the animation advances visibly with every
            // tick.
            this.Refresh();
        }
        #endregion
        #region Parametrage
        /// <summary>
        /// Méthode appelée pour changer le theme du control
        /// </summary>
        /// <param name="nomTheme">Nom du theme de palette de couleurs</param>
        public virtual void AppliquerTheme(string nomTheme)
        {
            // The base version only records the theme name, and the NomTheme setter invalidates;
            // derived classes can override this to apply the theme's colours.
            NomTheme = nomTheme;
        }
        /// <summary>
        /// Ouvrir le formulaire de paramétrage de KiGauges
        /// </summary>
        /// <param name="param">Liste contenant la liste des propriétés dans l'ordre défini</param>
        /// <returns>Retourne la nouvelle KiGauge configurée (ou la jauge actuelle si annulé)</returns>
        public object OuvrirParametres(ref List<string> param)
        {
            // The settings dialog is given this gauge, and on OK it supplies both the resulting
            // gauge and the ordered property list.
            KV_F_Accueil nForm = new KV_F_Accueil(this);
            // Only an OK result changes anything; on cancel the caller's list is left untouched
            // and the current gauge is returned.
            if (nForm.ShowDialog() == DialogResult.OK)
            {
                // The caller's list reference is replaced by the form's list rather than filled
                // in.
                param = nForm.listeProp;
                return nForm.GaugeResult;
            }
            else
                return this;
        }
        #endregion
    }
}
