/*
 * Holds a configuration window for one connected Kistock device and ties its many controls to the
 * channels of that device's campaign. The constructor stores the device first. It then builds the
 * controls, applies the theme, translation and licence, and loads data last, so each step can rely
 * on the ones before it. VoieEnCours turns the integer _currentChannelIndex into a channel by
 * reading _appareilConnecte.Campagne.Voies on every access, and gives null when the index is out
 * of range. Two timing sources sit beside the controls: a BackgroundWorker whose DoWork runs off
 * the UI thread, and a Windows Forms timer that ticks on it.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Campagnes;
using Global;
using NormeLia.Gauges;
using KiTable;
using Produits;
using Protocoles;
using SOFT_DESIGNUI;
using Utilisateurs;

namespace Melredor
{
    public partial class FRM_configurationAppareil : Form, FenetreMelredor
    {
        #region ATTRIBUTS

        /// <summary>
        /// Assigned in the constructor without a null check. VoieEnCours reads its Campagne, so it
        /// must stay non-null while a channel is selected.
        /// </summary>
        private Kistock _appareilConnecte;
        /// <summary>
        /// The inline initialiser runs before the constructor body, so the window state is already
        /// EtatAppareil when InitializeComponent and the later setup steps run. It stays so until
        /// some code assigns another EtatsFenetre value.
        /// </summary>
        private EtatsFenetre _etatActuel = EtatsFenetre.EtatAppareil;
        /// <summary>
        /// C# zero-initialises fields, so this flag and the two below start false until some code
        /// sets them. The constructor body assigns none of them directly.
        /// </summary>
        private bool _mesureEnCours;
        private bool _chargementEnCours;
        private bool _capaPileInsuffsante;
        /// <summary>
        /// Defaults to 0, so VoieEnCours gives the first channel as soon as the campaign has one.
        /// Any negative value makes VoieEnCours return null without reading the campaign.
        /// </summary>
        private int _currentChannelIndex;

        #endregion

        #region COMPOSANTS

        /// <summary>
        /// IContainer and BackgroundWorker both come from System.ComponentModel, which is why that
        /// namespace is imported. A container like this can hold components that have no visual
        /// place on the form, such as timers or tooltips.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Panel PNL_appareil;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_configAppareil;
        private FlowLayoutPanel FLP_boutonConfig;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_retour;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_chargerConfig;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_Decharger;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_nouvelleConfig;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_precedent;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_suivant;
        private System.Windows.Forms.Panel PNL_recapitulatif;
        private System.Windows.Forms.Panel PNL_recapitulatifVoie;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_recapVoie;
        /// <summary>
        /// KiTableControl backs three separate fields: KTC_voiesRecap here, KTC_voies and
        /// KTC_recapVoieEtat. A change to one instance does not touch the others.
        /// </summary>
        private KiTableControl KTC_voiesRecap;
        private System.Windows.Forms.Panel PNL_resumeCampagne;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_resumeCampagne;
        private TextBox TXB_dureeEnregistrementRecap;
        private TextBox TXB_intervalleMesureRecap;
        private TextBox TXB_intervalleEnregistrementRecap;
        private TextBox TXB_arretBoutonRecap;
        private TextBox TXB_nbEnregistrementRecap;
        private TextBox TXB_typeArretRecap;
        private TextBox TXB_typeDepartRecap;
        private TextBox TXB_modeEnregistrementRecap;
        private TextBox TXB_commentaireRecap;
        private TextBox TXB_nomCampagneRecap;
        private System.Windows.Forms.Label LBL_dureEnregistrement;
        private System.Windows.Forms.Label LBL_intervMesureRecap;
        private System.Windows.Forms.Label LBL_intervEnregistrementRecap;
        private System.Windows.Forms.Label LBL_arretBoutonRecap;
        private System.Windows.Forms.Label LBL_nbEnregistrementRecap;
        private System.Windows.Forms.Label LBL_commentaireRecap;
        private System.Windows.Forms.Label LBL_typeArretRecap;
        private System.Windows.Forms.Label LBL_typeDepartRecap;
        private System.Windows.Forms.Label LBL_nomCampagneRecap;
        private System.Windows.Forms.Label LBL_modeEnregistrementRecap;
        private System.Windows.Forms.Panel PNL_enregistrement;
        private System.Windows.Forms.Panel PNL_dureeEnregistrement;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_duree;
        private System.Windows.Forms.Label LBL_seconde;
        private System.Windows.Forms.Label LBL_minute;
        private System.Windows.Forms.Label LBL_heure;
        private System.Windows.Forms.Label LBL_jour;
        /// <summary>
        /// The duration is split over four NumericUpDown controls for days, hours, minutes and
        /// seconds, and each Value is a decimal. As a total in seconds it is days times 86400 plus
        /// hours times 3600 plus minutes times 60 plus seconds. For example, 1 day, 2 hours, 0
        /// minutes and 30 seconds gives 86400 + 7200 + 0 + 30 = 93630.
        /// </summary>
        private NumericUpDown NUD_seconde;
        private NumericUpDown NUD_minute;
        private NumericUpDown NUD_heure;
        private NumericUpDown NUD_jour;
        private System.Windows.Forms.Label LBL_valeurCapacitePile;
        private System.Windows.Forms.Label LBL_dureeCampagne;
        private System.Windows.Forms.Label LBL_capacitePile;
        private System.Windows.Forms.Panel PNL_configurationCampagne;
        private CheckBox CHB_heureEteHiver;
        private System.Windows.Forms.Label LBL_heureEteHiver;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_configuration;
        private CheckBox CHB_arretBouton;
        private System.Windows.Forms.Label LBL_arretBouton;
        private DateTimePicker DTP_arretDate;
        private DateTimePicker DTP_departDate;
        /// <summary>
        /// NumericUpDown.Value is a decimal. An explicit cast to int drops the fraction and throws
        /// OverflowException outside the int range, so any such conversion of this count depends on
        /// the control's Maximum staying inside that range.
        /// </summary>
        private NumericUpDown NUD_nombreEnregistrement;
        private System.Windows.Forms.Label LBL_nbEnregistrement;
        private ComboBox CMB_typeArret;
        private System.Windows.Forms.Label LBL_typeArret;
        private ComboBox CMB_typeDepart;
        private ComboBox CMB_modeEnregistrement;
        private System.Windows.Forms.Label LBL_modeEnregistrement;
        private System.Windows.Forms.Label LBL_typeDepart;
        private System.Windows.Forms.Panel PNL_intervalles;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_intervalles;
        /// <summary>
        /// Each interval pairs a NumericUpDown with a unit ComboBox, and the number means nothing
        /// without the unit chosen beside it. The same 5 read as minutes or as seconds differs by a
        /// factor of 60.
        /// </summary>
        private ComboBox CMB_uniteIntervalleMesure;
        private NumericUpDown NUD_intervalleMesure;
        private NumericUpDown NUD_intervalleEnregistrement;
        private ComboBox CMB_uniteIntervalleEnregistrment;
        private System.Windows.Forms.Label LBL_intervallesEnregistrement;
        private System.Windows.Forms.Label LBL_intervalleMesure;
        private System.Windows.Forms.Panel PNL_campagne;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_campagne;
        private TextBox TXB_commentaire;
        private TextBox TXB_nomCampagne;
        private System.Windows.Forms.Label LBL_nomCampagne;
        private System.Windows.Forms.Label LBL_commentaire;
        private System.Windows.Forms.Panel PNL_configVoie;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_recapSelectVoie;
        private System.Windows.Forms.Label LBL_selectVoiePourConfig;
        private System.Windows.Forms.Panel PNL_seuils;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_seuilsAlarme;
        private System.Windows.Forms.Panel PNL_configSeuil;
        /// <summary>
        /// CTRL_numericUpDown is used for the high and low thresholds here and again for the four
        /// NUD_pass fields. The threshold delays use the standard NumericUpDown.
        /// </summary>
        private CTRL_numericUpDown NUD_seuilBas;
        private CTRL_numericUpDown NUD_seuilHaut;
        private System.Windows.Forms.Label LBL_tempoTempsHaut;
        private System.Windows.Forms.Label LBL_tempoTempsBas;
        private System.Windows.Forms.Label LBL_seuilBas;
        private System.Windows.Forms.Label LBL_tempo;
        private NumericUpDown NUD_tempoSeuilBas;
        private System.Windows.Forms.Label LBL_seuilhaut;
        private NumericUpDown NUD_tempoSeuilHaut;
        private CheckBox CHB_activerSeuil;
        private System.Windows.Forms.Label LBL_activerSeuil;
        private Circular_KiGauge CKG_seuil;
        private System.Windows.Forms.Panel PNL_conversion;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_conversion;
        private System.Windows.Forms.Panel PNL_configConversion;
        private System.Windows.Forms.Label LBL_uniteConv;
        private System.Windows.Forms.Label LBL_min;
        private TextBox TXB_minGamme;
        private NumericUpDown NUD_min;
        private TextBox TXB_maxGamme;
        private TextBox TXB_uniteLibre;
        private NumericUpDown NUD_maximum;
        private System.Windows.Forms.Label LBL_maximum;
        private ComboBox CMB_uniteConv;
        private CheckBox CHB_convertir;
        private System.Windows.Forms.Label LBL_convertir;
        private System.Windows.Forms.Panel PNL_voie;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_voie;
        private System.Windows.Forms.Panel PNL_mesure;
        private ComboBox CMB_unite;
        private ComboBox CMB_typeSonde;
        private System.Windows.Forms.Label LBL_unite;
        private System.Windows.Forms.Label LBL_TypeSonde;
        private System.Windows.Forms.Label LBL_nomVoie;
        private CheckBox CHB_afficherVoie;
        private System.Windows.Forms.Label LBL_enregistrerVoie;
        private CheckBox CHB_enregistrerVoie;
        private System.Windows.Forms.Label LBL_afficher;
        private TextBox TXB_nomVoie;
        private System.Windows.Forms.Label LBL_aucuneVoieSelectionner;
        private KiTableControl KTC_voies;
        private System.Windows.Forms.Panel PNL_etat;
        private System.Windows.Forms.Panel PNL_recapVoieEtat;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_recapVoieEtat;
        private KiTableControl KTC_recapVoieEtat;
        private System.Windows.Forms.Panel PNL_resumeCampagneEtat;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_resumeCampagneEtat;
        private TextBox TXB_dureEnregistrement;
        private TextBox TXB_intervalleMesureEtat;
        private TextBox TXB_intervalleEnregistrementEtat;
        private TextBox TXB_arretBoutonEtat;
        private TextBox TXB_nbEnregistrementEtat;
        private TextBox TXB_typeArretEtat;
        private TextBox TXB_typeDepartEtat;
        private TextBox TXB_modeEnregistrementEtat;
        private TextBox TXB_commentaireEtat;
        private TextBox TXB_nomCampagneEtat;
        private System.Windows.Forms.Label LBL_dureeEnregistrement;
        private System.Windows.Forms.Label LBL_intervalleMesureEtat;
        private System.Windows.Forms.Label LBL_intervalleEnregistrementEtat;
        private System.Windows.Forms.Label LBL_arretBoutonEtat;
        private System.Windows.Forms.Label LBL_nombreEnrEtat;
        private System.Windows.Forms.Label LBL_commentaireEtat;
        private System.Windows.Forms.Label LBL_typeArretEtat;
        private System.Windows.Forms.Label LBL_typeDepartEtat;
        private System.Windows.Forms.Label LBL_nomCampagneEtat;
        private System.Windows.Forms.Label LBL_modeEnregistrementEtat;
        private Melredor.Controls.CTRL_doubleBandeau PNL_detailsAppareil;
        private PictureBox PB_pile;
        private System.Windows.Forms.Label LBL_pourcentPile;
        private PictureBox PB_imageMelredor;
        private System.Windows.Forms.Label LBL_pileTitre;
        private System.Windows.Forms.Label LBL_versFirm;
        private System.Windows.Forms.Label LBL_versionFirmTitre;
        private System.Windows.Forms.Label LBL_numSerie;
        private System.Windows.Forms.Label LBL_numSerieTitre;
        private System.Windows.Forms.Label LBL_nomAppareil;
        private System.Windows.Forms.Label LBL_NomAppareilTitre;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_Titre;
        private PictureBox PB_appareil;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_Boutons;
        private FlowLayoutPanel FLP_boutons;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_etat;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_configuration;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_voies;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_enregistrement;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_recapitulatif;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_majAppareil;
        private TextBox TXB_etatCampagne;
        private System.Windows.Forms.Label LBL_etatCampagne;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_lancerArreter;
        private System.Windows.Forms.Panel PNL_etatNavette;
        private TextBox TXB_espaceUtilise;
        private System.Windows.Forms.Label LBL_espaceUtilise;
        private TextBox TXB_nombreCampagne;
        private System.Windows.Forms.Label LBL_nombreCampagne;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_campagnesNavette;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_effacerMemoire;
        private System.Windows.Forms.Panel PNL_effacerMemoire;
        private System.Windows.Forms.Panel PNL_effacerCampagnes;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_campagnes;
        private System.Windows.Forms.Panel PNL_memoire;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_memoireNavette;
        private System.Windows.Forms.Label LBL_memoireUtilise;
        /// <summary>
        /// In Details view a ListView shows one column per ColumnHeader. columnHeader1 and
        /// columnHeader2 are the two ColumnHeader fields declared in this form.
        /// </summary>
        private ListView LV_effacerCampagnes;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Chart lives in System.Windows.Forms.DataVisualization.Charting, which no using directive
        /// here imports, so it is referenced by its full name.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart CHT_memoireUtilise;
        private PictureBox PB_espaceLibre;
        private System.Windows.Forms.Label LBL_espaceUtil;
        private PictureBox PB_espaceUtilise;
        private System.Windows.Forms.Label LBL_espaceLibre;
        private System.Windows.Forms.Label LBL_espaceASupprimer;
        private PictureBox PB_espaceASupprimer;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_dateHeure;
        private System.Windows.Forms.Panel PNL_dateHeure;
        private MonthCalendar CAL_date;
        /// <summary>
        /// WinForms RadioButtons that share a parent container clear each other when one is
        /// checked. Whether RB_synchroPC and RB_DateHeurePersonnaliser exclude each other therefore
        /// depends on where they are placed, and the same holds for RB_manuel with RB_automatique
        /// and for the two proxy choices.
        /// </summary>
        private RadioButton RB_synchroPC;
        private DateTimePicker DTP_heure;
        private RadioButton RB_DateHeurePersonnaliser;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_dateHeure;
        private ComboBox CMB_formatHeure;
        private ComboBox CMB_formatDate;
        private System.Windows.Forms.Label LBL_formatDateHeure;
        private System.Windows.Forms.Panel PNL_affichage;
        private System.Windows.Forms.Label LBL_affichageTitre;
        private SOFT_DESIGNUI.Switch.Switch SW_affichage;
        private System.Windows.Forms.Panel PNL_leds;
        private System.Windows.Forms.Label LBL_LedsTitre;
        private SOFT_DESIGNUI.Switch.Switch SW_ledAlarm;
        private SOFT_DESIGNUI.Switch.Switch SW_ledON;
        private System.Windows.Forms.Label LBL_Caract;
        private System.Windows.Forms.Panel PNL_pile;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_HeuresEteHiver;
        private SOFT_DESIGNUI.DigitBox DB_conversion;
        private ComboBox CMB_precision;
        private System.Windows.Forms.Label LBL_precision;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_enregistrerConfig;
        private System.Windows.Forms.Label LBL_on;
        private System.Windows.Forms.Label LBL_alarme;
        /// <summary>
        /// DoWork runs on a thread-pool thread, so it must not touch controls directly. Updates go
        /// through ReportProgress, RunWorkerCompleted or Invoke.
        /// </summary>
        private BackgroundWorker BGW_mesures;
        private System.Windows.Forms.Label LBL_protege;
        private SOFT_DESIGNUI.Switch.Switch SW_protege;
        private System.Windows.Forms.Label LBL_active;
        private TextBox TXB_heureEteHiver;
        private System.Windows.Forms.Label LBL_heureEteHiverRecap;
        private System.Windows.Forms.Panel PNL_warning;
        private System.Windows.Forms.Label LBL_warning;
        private PictureBox PB_warning;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_razCompteur;
        private TextBox TXB_dateFin;
        private TextBox TXB_dateDepart;
        private System.Windows.Forms.Label LBL_dateFin;
        private System.Windows.Forms.Label LBL_dateDépart;
        private System.Windows.Forms.Panel PNL_miseAJour;
        private RadioButton RB_manuel;
        private RadioButton RB_automatique;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_methodeMiseAJour;
        private ProgressBar PB_progressionMaj;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_miseAjour;
        private System.Windows.Forms.Button BTN_lancerMiseJour;
        private System.Windows.Forms.Panel PNL_manuelle;
        private System.Windows.Forms.Button BTN_parcourir;
        private TextBox TXB_cheminFichier;
        private System.Windows.Forms.Label LBL_cheminFichier;
        private System.Windows.Forms.Panel PNL_automatique;
        private System.Windows.Forms.Panel PNL_proxy;
        private RadioButton RB_proxyPersonnaliser;
        private RadioButton RB_proxyParDefaut;
        private System.Windows.Forms.Label LBL_adresseProxy;
        private TextBox TXB_adresseProxy;
        private TextBox TXB_mdpProxy;
        private System.Windows.Forms.Label LBL_nomUtilisateurProxy;
        private TextBox TXB_nomUtilisateurProxy;
        private System.Windows.Forms.Label LBL_MotPasseProxy;
        private NumericUpDown NUD_portProxy;
        private CheckBox CHB_UtiliserServeurProxy;
        private PictureBox PB_aideAffichage;
        private PictureBox PB_aideLeds;
        private PictureBox PB_aideArretBouton;
        private PictureBox PB_aideTypeArret;
        private PictureBox PB_aideTypeDepart;
        private PictureBox PB_aideModeEnr;
        private PictureBox PB_aideCapaPile;
        private PictureBox PB_aideAfficherVoie;
        private PictureBox PB_aideEnregistrerVoie;
        /// <summary>
        /// One ToolTip instance can attach text to many controls through SetToolTip, so a single
        /// field is enough for the PB_aide picture boxes.
        /// </summary>
        private System.Windows.Forms.ToolTip TT_aide;
        /// <summary>
        /// A DomainUpDown steps through a list of items rather than a numeric range. Its
        /// SelectedItem is an object, not a number, so reading a threshold from it needs a
        /// conversion, unlike NUD_seuilBas and NUD_seuilHaut.
        /// </summary>
        private DomainUpDown DUD_seuilBas;
        private DomainUpDown DUD_seuilHaut;
        private System.Windows.Forms.Panel PNL_bluetooth;
        private System.Windows.Forms.Label LBL_bluetoothProteger;
        private System.Windows.Forms.Label LBL_activerBluetooth;
        private System.Windows.Forms.Label LBL_titreBluetooth;
        private SOFT_DESIGNUI.Switch.Switch SW_activeBluetooth;
        private SOFT_DESIGNUI.Switch.Switch SW_protegerBluetooth;
        /// <summary>
        /// NUD_pass1 to NUD_pass4 are four distinct fields, declared here in reverse order. Field
        /// declaration order has no effect on how the controls are laid out or on the order they
        /// are read in.
        /// </summary>
        private CTRL_numericUpDown NUD_pass4;
        private CTRL_numericUpDown NUD_pass3;
        private CTRL_numericUpDown NUD_pass2;
        private CTRL_numericUpDown NUD_pass1;
        private System.Windows.Forms.Label LBL_codeBlue;
        private System.Windows.Forms.Panel PNL_avertissementBluetooth;
        private System.Windows.Forms.Label LBL_avertissementBluetooth;
        private PictureBox PB_warningBluetooth;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, unlike BGW_mesures, so its handler
        /// may touch controls but blocks the window while it runs. Internal, so other types in this
        /// assembly can start or stop it.
        /// </summary>
        internal System.Windows.Forms.Timer TIM_mesures;
        private System.Windows.Forms.Label LBL_genPdf;
        private CheckBox CHB_genPdf;
        private PictureBox PB_aidePDF;

        #endregion

        #region PROPRIETES

        /// <summary>
        /// Channel being edited, or null when _currentChannelIndex falls outside the campaign's
        /// channel list, so callers must handle null. For a non-negative index, reading it
        /// dereferences _appareilConnecte, its Campagne and Voies, so none of them may be null
        /// then.
        /// </summary>
        public Voie VoieEnCours
        {
            // The getter works the result out on every read instead of caching it. A change to
            // _currentChannelIndex or to the Voies list therefore shows at the next read, and two
            // reads in a row can return different channels if the list changes between them.
            get
            {
                // The negative test runs first, so Voies is never touched for a negative index.
                // The upper bound keeps a stale index from throwing. With 3 channels, indices 0 to
                // 2 return a channel, while -1 or 3 return null.
                return _currentChannelIndex >= 0 && _currentChannelIndex < _appareilConnecte.Campagne.Voies.Count 
                    ? _appareilConnecte.Campagne.Voies[_currentChannelIndex] : null;
            }
        }

        #endregion

        #region CONSTRUCTEUR

        /// <summary>
        /// The device is stored before InitializeComponent, so every later step in this constructor
        /// can already read it.
        /// </summary>
        public FRM_configurationAppareil(Kistock aAppareilConnecte)
        {
            _appareilConnecte = aAppareilConnecte;

            // The control fields stay null until this runs, so the theme, translation, licence and
            // data steps must come after it.
            InitializeComponent();                          // Initialisation des composants graphiques
            // These three calls run once per form instance, from this constructor, in this fixed
            // order, and each works on controls InitializeComponent has already created.
            AppliquerTheme();                               // Application du theme
            AppliquerTraduction();                          // Application de la traduction
            // If any of these setup calls throws, the exception leaves the constructor. The new
            // expression then yields no form, and the caller never receives a half-initialised
            // window.
            AppliquerLicence();                             // Application de la licence
            // Data is loaded last, once the controls exist and the theme, translation and licence
            // have been applied.
            InitialiserDonnees();                           // Initialisation des donnees
        }

        #endregion
    }
}
