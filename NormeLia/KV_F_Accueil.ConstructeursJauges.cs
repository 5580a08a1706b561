/*
 * Wraps the form around an existing gauge so it can be edited. Each constructor keeps the gauge in
 * the typed field that matches its kind and copies its settings into a new GaugePeldaria held in
 * ObjGauge. Colours are stored there as ARGB integers and fonts as KV_SerializableFont. The public
 * constructor takes any BaseKiGauge, sorts it by runtime type, copies the widest set of settings,
 * fills the form's controls from the gauge, and records its size, orientation and property
 * descriptors. The four private constructors copy a narrower set and write to no control. Every
 * constructor calls InitializeComponent before touching any control or setting.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Reflection;

namespace NormeLia {
	public partial class KV_F_Accueil : Form {
		/// <summary>
		/// Container for components the designer adds; it starts null and none of these
		/// constructors assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Each gauge path in these constructors sets this to 0, which is also its initial value.
		/// </summary>
		public short typeGauge = 0;
		public int numTheme = 0;

		/// <summary>
		/// A constructor here sets at most one of these four fields, the one matching the gauge's
		/// runtime type. The field holds the very object the caller passed, so a change made
		/// through it, such as the start-angle adjustment in the public constructor, is seen by the
		/// caller.
		/// </summary>
		private Gauges.Circular_KiGauge jaugeCirculaireEnCours = null;
		private Gauges.Digital_DalsaTia jaugeSimpleEnCours = null;
		private Gauges.Linear_DalsaTia jaugeLineaireEnCours = null;
		private Gauges.SlidingScale_DalsaTia jaugeCarousselEnCours = null;
		/// <summary>
		/// No constructor in this file assigns the four alarm fields, so they stay null after any
		/// of these constructors.
		/// </summary>
		private Alarms.LED_GarriMex alarmeRondeEnCours = null;
		private Alarms.Panel_GarriMex alarmeRectangulaireEnCours = null;
		private Alarms.LED_GarriMex alarmeRondeEnCours2 = null;
		private Alarms.Panel_GarriMex alarmeRectangulaireEnCours2 = null;

		/// <summary>
		/// Flat copy of the gauge's settings. Each constructor that takes a gauge creates and fills
		/// it, while the parameterless constructor leaves it null.
		/// </summary>
		private GaugePeldaria ObjGauge = null;
		private GaugePeldaria ObjTheme = null;
		private bool isDansPictureBox = false;
		/// <summary>
		/// Field initializers run before every constructor body, so each form instance gets its own
		/// selector, whichever constructor builds it.
		/// </summary>
		private KV_F_SelectionPolice selPol = new KV_F_SelectionPolice();
		/// <summary>
		/// Folder under the executable's directory. Joined with nomTheme it gives a path of the
		/// form "&lt;startup folder&gt;\Theme\Classique.xml".
		/// </summary>
		private string dossierTheme = Application.StartupPath + "\\Theme\\";
		private string nomTheme = "Classique.xml";

		/// <summary>
		/// Neither result field is written by these constructors; both start null.
		/// </summary>
		public object GaugeResult = null;
		public object AlarmeResult = null;

		/// <summary>
		/// Only the public BaseKiGauge constructor fills this, with the object it received. It
		/// stays null after the other constructors.
		/// </summary>
		private object laGaugeRecue = null;

		/// <summary>
		/// Builds only the controls, leaving ObjGauge, the typed gauge fields and laGaugeRecue
		/// null, so any code reading them must cope with that.
		/// </summary>
		public KV_F_Accueil() {
			InitializeComponent();
		}

		/// <summary>
		/// The only constructor reachable from outside the class. It copies the type-specific
		/// settings, then the shared ones, then mirrors the gauge into the form's controls, and
		/// finally keeps the descriptors and the gauge itself.
		/// </summary>
		public KV_F_Accueil(BaseKiGauge UneGauge) {
			InitializeComponent();

			// Created before the type tests because every branch writes into it.
			ObjGauge = new GaugePeldaria();

			// If the gauge matches none of the four types, no type-specific field is set and
			// _jaugeType keeps GaugePeldaria's default, but the common copy below still runs. A
			// null gauge fails every test here and then throws NullReferenceException in the common copy below.
			if (UneGauge is Gauges.Digital_DalsaTia) {
				jaugeSimpleEnCours = (Gauges.Digital_DalsaTia)UneGauge;
				typeGauge = 0;
				ObjGauge._jaugeType = 0;
				// Size as it was on entry, kept in tailleOrigine for every matched type.
				tailleOrigine = jaugeSimpleEnCours.Size;
			} else if (UneGauge is Gauges.Linear_DalsaTia) {
				jaugeLineaireEnCours = (Gauges.Linear_DalsaTia)UneGauge;
				typeGauge = 0;
				ObjGauge._jaugeType = 1;
				// The orientation enum is stored as its integer value, and the same number is kept
				// in orientationOrigine for the linear and sliding-scale types only.
				ObjGauge._orientationJauge = (int)jaugeLineaireEnCours.Orientation;
				orientationOrigine = ObjGauge._orientationJauge;
				tailleOrigine = jaugeLineaireEnCours.Size;
			} else if (UneGauge is Gauges.Circular_KiGauge) {
				jaugeCirculaireEnCours = (Gauges.Circular_KiGauge)UneGauge;
				typeGauge = 0;
				ObjGauge._jaugeType = 2;
				// The type code written just above tells what the settings object describes: 0
				// digital, 1 linear, 2 circular, 3 sliding scale. The angle fields are filled only
				// for the circular type.
				ObjGauge._angleAffichageTotal = (int)jaugeCirculaireEnCours.AngleAffichageTotal;
				ObjGauge._angleDepart = jaugeCirculaireEnCours.AngleDepart;
				ObjGauge._decoupeCirculaire = (int)jaugeCirculaireEnCours.StyleDecoupage;
				tailleOrigine = jaugeCirculaireEnCours.Size;
				// A negative start angle is moved to its positive equivalent by adding 360, so -30 becomes 330.
				// This happens after the copy into ObjGauge._angleDepart above, so ObjGauge._angleDepart keeps the angle as
				// received, while the gauge itself and NUD_Angle get the adjusted one.
				if (jaugeCirculaireEnCours.AngleDepart < 0)
					jaugeCirculaireEnCours.AngleDepart = 360 + jaugeCirculaireEnCours.AngleDepart;
				// NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the
				// control's Minimum to Maximum range, so that range must admit the angle as
				// adjusted just above.
				NUD_Angle.Value = (decimal)jaugeCirculaireEnCours.AngleDepart;
			} else if (UneGauge is Gauges.SlidingScale_DalsaTia) {
				jaugeCarousselEnCours = (Gauges.SlidingScale_DalsaTia)UneGauge;
				typeGauge = 0;
				ObjGauge._jaugeType = 3;
				ObjGauge._orientationJauge = (int)jaugeCarousselEnCours.Orientation;
				tailleOrigine = jaugeCarousselEnCours.Size;
				orientationOrigine = ObjGauge._orientationJauge;
			}

			// The copy from here on runs for every gauge, whatever its type, because each property
			// read comes from BaseKiGauge.
			ObjGauge._isLocked = UneGauge.IsLocked;
			ObjGauge._texteTitre = UneGauge.TexteTitre;
			ObjGauge._codeUnite = UneGauge.UniteCode;
			ObjGauge._texteUnite = UneGauge.UniteTexte;
			ObjGauge._nombreDecimale = UneGauge.Decimales;
			// ToArgb packs alpha, red, green and blue into one int. For example, opaque pure red
			// gives 0xFFFF0000, which is -65536 as a signed int.
			ObjGauge._couleurFondJauge = UneGauge.CouleurFondJauge.ToArgb();
			ObjGauge._couleurFondTitre = UneGauge.CouleurFondTitre.ToArgb();
			ObjGauge._couleurPoliceTitre = UneGauge.CouleurPoliceTitre.ToArgb();
			ObjGauge._couleurZoneAlarme = UneGauge.CouleurZoneAlarme.ToArgb();
			ObjGauge._couleurZoneNormale = UneGauge.CouleurZoneNormale.ToArgb();
			ObjGauge._couleurVoyantAlarme = UneGauge.CouleurVoyantAlarme.ToArgb();
			ObjGauge._couleurVoyantInactif = UneGauge.CouleurVoyantInactif.ToArgb();
			ObjGauge._couleurVoyantOK = UneGauge.CouleurVoyantOK.ToArgb();

			ObjGauge._valeurDepart = UneGauge.ValeurDepart;
			ObjGauge._valeurFin = UneGauge.ValeurFin;
			ObjGauge._tracerBordure = UneGauge.TracerBordure;
			ObjGauge._arrierePlanTransparent = UneGauge.EnableTransparentBackground;
			ObjGauge._afficherValeur = UneGauge.AfficherValeur;
			ObjGauge._afficheUnite = UneGauge.AfficherUnite;
			ObjGauge._nombreMarquages = UneGauge.NombreMarquages;
			ObjGauge._nombreSousDivisionsMarquages = UneGauge.SousDivisions;
			ObjGauge._tracerBarreMarquage = UneGauge.TracerBarreMarquages;
			ObjGauge._tracerMarquage = UneGauge.TracerMarquages;
			ObjGauge._policeTitre = (KV_SerializableFont)UneGauge.PoliceTitre;
			ObjGauge._afficherTitre = UneGauge.AfficherTitre;
			ObjGauge._utiliserSeuil1 = UneGauge.UtiliserSeuil1;
			ObjGauge._afficherSeuil1 = UneGauge.AfficherSeuil1;
			ObjGauge._tracerSeuil1 = UneGauge.TracerSeuil1;
			ObjGauge._valeurSeuil1 = UneGauge.ValeurSeuil1;

			ObjGauge._utiliserSeuil2 = UneGauge.UtiliserSeuil2;
			ObjGauge._afficherSeuil2 = UneGauge.AfficherSeuil2;
			ObjGauge._tracerSeuil2 = UneGauge.TracerSeuil2;
			ObjGauge._valeurSeuil2 = UneGauge.ValeurSeuil2;

			ObjGauge._tracerZoneNormale = UneGauge.TracerZoneNormale;
			ObjGauge._tracerZoneAlarme = UneGauge.TracerZoneAlarme;
			ObjGauge._afficherVoyantAlarme = UneGauge.AfficherVoyantAlarme;
			ObjGauge._voyantClignotant = UneGauge.VoyantClignotant;

			ObjGauge._attachedObject = UneGauge.attachedObject;
			ObjGauge._enAlarme = UneGauge.EnAlarme;

			ObjGauge._couleurUnite = UneGauge.CouleurPoliceUnite.ToArgb();
			ObjGauge._couleurBordureExt1 = UneGauge.CouleurBordureExt1.ToArgb();
			ObjGauge._couleurBordureExt2 = UneGauge.CouleurBordureExt2.ToArgb();
			ObjGauge._couleurBordureInt1 = UneGauge.CouleurBordureInt1.ToArgb();
			ObjGauge._couleurBordureInt2 = UneGauge.CouleurBordureInt2.ToArgb();
			ObjGauge._positionNervure = (int)UneGauge.PositionNervure;
			ObjGauge._couleurNervure = UneGauge.CouleurNervure.ToArgb();
			ObjGauge._couleurContour = UneGauge.CouleurContours.ToArgb();
			ObjGauge._tracerBarreMarquage = UneGauge.TracerBarreMarquages;
			ObjGauge._couleurMarquage = UneGauge.CouleurMarquage.ToArgb();
			ObjGauge._couleurSousDivision = UneGauge.CouleurSousDiv.ToArgb();
			ObjGauge._policeMarquage = (KV_SerializableFont)UneGauge.PoliceMarquages;
			ObjGauge._couleurPoliceMarquage = UneGauge.CouleurPoliceMarquages.ToArgb();
			ObjGauge._couleurOmbreVoyant = UneGauge.CouleurOmbreVoyant.ToArgb();
			ObjGauge._couleurSeuilExt = UneGauge.CouleurSeuilExt.ToArgb();
			ObjGauge._couleurSeuilInt = UneGauge.CouleurSeuilInt.ToArgb();
			ObjGauge._policeSeuil = (KV_SerializableFont)UneGauge.PoliceSeuils;
			ObjGauge._couleurPoliceSeuil = UneGauge.CouleurPoliceSeuils.ToArgb();
			ObjGauge._policeValeur = (KV_SerializableFont)UneGauge.PoliceValeur;
			ObjGauge._couleurPoliceValeur = UneGauge.CouleurPoliceValeur.ToArgb();
			ObjGauge._couleurIndicateurInt1 = UneGauge.CouleurIntIndicateur1.ToArgb();
			ObjGauge._couleurIndicateurInt2 = UneGauge.CouleurIntIndicateur2.ToArgb();
			ObjGauge._couleurIndicateurExt = UneGauge.CouleurExtIndicateur.ToArgb();
			ObjGauge._tracerContourAiguille = UneGauge.TracerContoursAiguille;
			ObjGauge._couleurAxeInterne = UneGauge.CouleurAxeInterne.ToArgb();
			ObjGauge._couleurAxeExterne = UneGauge.CouleurAxeExterne.ToArgb();
			ObjGauge._couleurAxeContours = UneGauge.CouleurAxeContours.ToArgb();
			ObjGauge._couleurFondJauge = UneGauge.CouleurFondJauge.ToArgb();
			ObjGauge._taillepourcent = UneGauge.taillePourcent;
			ObjGauge._pospourcent = UneGauge.posPourcent;
			// Both title boxes receive the same text whichever title mode the gauge uses.
			TXT_TitreAuto.Text = UneGauge.TexteTitre;
			TXT_TitrePerso.Text = UneGauge.TexteTitre;
			CHK_BordureEtiquette.Checked = UneGauge.TracerBordure;
			CHK_TransparenceEtiquette.Checked = UneGauge.EnableTransparentBackground;
			CHK_AfficherValeurEtiquette.Checked = UneGauge.AfficherValeur;
			CHK_AfficherUniteEtiquette.Checked = UneGauge.AfficherUnite;
			PB_CouleurFondEtiquette.BackColor = UneGauge.CouleurFondJauge;
			PB_CouleurFondTitre.BackColor = UneGauge.CouleurFondTitre;
			PB_CouleurTitre.BackColor = UneGauge.CouleurPoliceTitre;
			PB_TracerZoneNormale.BackColor = UneGauge.CouleurZoneNormale;
			PB_TracerZoneAlarme.BackColor = UneGauge.CouleurZoneAlarme;
			PB_CouleurAlarme.BackColor = UneGauge.CouleurVoyantAlarme;
			PB_CouleurInactif.BackColor = UneGauge.CouleurVoyantInactif;
			PB_CouleurNormal.BackColor = UneGauge.CouleurVoyantOK;
			// Each NumericUpDown assignment here throws ArgumentOutOfRangeException if the gauge's
			// value falls outside that control's range, which stops the form from being built.
			NUD_EtendueMin.Value = (decimal)UneGauge.ValeurDepart;
			NUD_EtendueMax.Value = (decimal)UneGauge.ValeurFin;
			NUD_NombreMarquages.Value = (decimal)UneGauge.NombreMarquages;
			NUD_NombreSousDivisions.Value = (decimal)UneGauge.SousDivisions;
			CHK_TracerBarre.Checked = UneGauge.TracerBarreMarquages;
			CHK_TracerMarquage.Checked = UneGauge.TracerMarquages;
			// The button's font uses the title's family and style at a fixed 8 points, so the
			// button keeps a fixed size. Its text still reports the real size: a 12-point bold
			// title font reads as the family name followed by "12 Bold".
			BTN_PoliceTitre.Font = new System.Drawing.Font(UneGauge.PoliceTitre.FontFamily, 8, UneGauge.PoliceTitre.Style);
			BTN_PoliceTitre.Text = UneGauge.PoliceTitre.FontFamily.Name + " "
				+ UneGauge.PoliceTitre.Size + " "
				+ UneGauge.PoliceTitre.Style;
			// The two radio buttons get opposite values, so the form opens with the title either
			// hidden or automatic, matching AfficherTitre.
			RDB_TitreSansTitre.Checked = !UneGauge.AfficherTitre;
			RDB_TitreAutomatique.Checked = UneGauge.AfficherTitre;
			CHK_UtiliserSeuil1.Checked = UneGauge.UtiliserSeuil1;
			CHK_AfficherSeuil1.Checked = UneGauge.AfficherSeuil1;
			CHK_TracerSeuil1.Checked = UneGauge.TracerSeuil1;
			NUD_ValeurSeuil1.Value = (decimal)UneGauge.ValeurSeuil1;
			CHK_UtiliserSeuil2.Checked = UneGauge.UtiliserSeuil2;
			CHK_AfficherSeuil2.Checked = UneGauge.AfficherSeuil2;
			CHK_TracerSeuil2.Checked = UneGauge.TracerSeuil2;
			NUD_ValeurSeuil2.Value = (decimal)UneGauge.ValeurSeuil2;
			CHK_TracerZoneNormale.Checked = UneGauge.TracerZoneNormale;
			CHK_TracerZoneAlarme.Checked = UneGauge.TracerZoneAlarme;
			CHK_AfficherVoyantEtiquette.Checked = UneGauge.AfficherVoyantAlarme;
			CHK_VoyantAlarmeClignotant.Checked = UneGauge.VoyantClignotant;
			PB_CouleurFondEtiquette.BackColor = UneGauge.CouleurFondJauge;
			PB_CouleurFondTitre.BackColor = UneGauge.CouleurFondTitre;
			PB_CouleurTitre.BackColor = UneGauge.CouleurPoliceTitre;
			PB_TracerZoneNormale.BackColor = UneGauge.CouleurZoneNormale;
			PB_TracerZoneAlarme.BackColor = UneGauge.CouleurZoneAlarme;
			PB_CouleurAlarme.BackColor = UneGauge.CouleurVoyantAlarme;
			PB_CouleurInactif.BackColor = UneGauge.CouleurVoyantInactif;
			PB_CouleurNormal.BackColor = UneGauge.CouleurVoyantOK;
			// The alarm-side swatches start with the gauge's title colours and indicator colours,
			// so both tabs show the same palette at first.
			PB_CouleurFondPolice_Alarme.BackColor = UneGauge.CouleurFondTitre;
			PB_CouleurPolice_Alarme.BackColor = UneGauge.CouleurPoliceTitre;
			PB_CouleurAlarme_Alarme.BackColor = UneGauge.CouleurVoyantAlarme;
			PB_CouleurAlarmeInactive.BackColor = UneGauge.CouleurVoyantInactif;
			PB_CouleurAlarmeNormale.BackColor = UneGauge.CouleurVoyantOK;


			// ObjGauge._nomTheme is copied here for every gauge type. Among the private
			// constructors, only the circular one copies the theme name.
			ObjGauge._pathImageFond = UneGauge.PathImageFond;
			ObjGauge._nomTheme = UneGauge.NomTheme;
			ObjGauge._isVisible = UneGauge.IsVisible;

			// The collection holds descriptors, not values. GetValue on them reads the gauge's
			// current state at that moment, including the start angle adjusted above.
			propOrigine = TypeDescriptor.GetProperties(UneGauge);
			// Kept as a plain object. These constructors never read it back.
			laGaugeRecue = UneGauge;
		}

		/// <summary>
		/// Private, so only code inside this class can use it. Unlike the public constructor, it
		/// copies no lock state, border, needle or axis colours, secondary fonts, size or theme
		/// name, and it writes to no control. laGaugeRecue stays null and tailleOrigine is left as
		/// it is.
		/// </summary>
		private KV_F_Accueil(Gauges.Digital_DalsaTia SimpleAfficheur) {
			InitializeComponent();
			jaugeSimpleEnCours = SimpleAfficheur;
			typeGauge = 0;

			ObjGauge = new GaugePeldaria();
			ObjGauge._jaugeType = 0;
			// These shared settings are read the same way as in the public constructor, so a
			// setting added there must be added here by hand if these constructors are to keep it.
			ObjGauge._texteTitre = SimpleAfficheur.TexteTitre;
			ObjGauge._codeUnite = SimpleAfficheur.UniteCode;
			ObjGauge._texteUnite = SimpleAfficheur.UniteTexte;
			ObjGauge._nombreDecimale = SimpleAfficheur.Decimales;
			ObjGauge._couleurFondJauge = SimpleAfficheur.CouleurFondJauge.ToArgb();
			ObjGauge._couleurFondTitre = SimpleAfficheur.CouleurFondTitre.ToArgb();
			ObjGauge._couleurPoliceTitre = SimpleAfficheur.CouleurPoliceTitre.ToArgb();
			ObjGauge._couleurZoneAlarme = SimpleAfficheur.CouleurZoneAlarme.ToArgb();
			ObjGauge._couleurZoneNormale = SimpleAfficheur.CouleurZoneNormale.ToArgb();
			ObjGauge._couleurVoyantAlarme = SimpleAfficheur.CouleurVoyantAlarme.ToArgb();
			ObjGauge._couleurVoyantInactif = SimpleAfficheur.CouleurVoyantInactif.ToArgb();
			ObjGauge._couleurVoyantOK = SimpleAfficheur.CouleurVoyantOK.ToArgb();

			ObjGauge._valeurDepart = SimpleAfficheur.ValeurDepart;
			ObjGauge._valeurFin = SimpleAfficheur.ValeurFin;
			ObjGauge._tracerBordure = SimpleAfficheur.TracerBordure;
			ObjGauge._arrierePlanTransparent = SimpleAfficheur.EnableTransparentBackground;
			ObjGauge._afficherValeur = SimpleAfficheur.AfficherValeur;
			ObjGauge._afficheUnite = SimpleAfficheur.AfficherUnite;
			ObjGauge._nombreMarquages = SimpleAfficheur.NombreMarquages;
			ObjGauge._nombreSousDivisionsMarquages = SimpleAfficheur.SousDivisions;
			ObjGauge._tracerBarreMarquage = SimpleAfficheur.TracerBarreMarquages;
			ObjGauge._tracerMarquage = SimpleAfficheur.TracerMarquages;
			ObjGauge._policeTitre = (KV_SerializableFont)SimpleAfficheur.PoliceTitre;
			ObjGauge._afficherTitre = SimpleAfficheur.AfficherTitre;
			ObjGauge._utiliserSeuil1 = SimpleAfficheur.UtiliserSeuil1;
			ObjGauge._afficherSeuil1 = SimpleAfficheur.AfficherSeuil1;
			ObjGauge._tracerSeuil1 = SimpleAfficheur.TracerSeuil1;
			ObjGauge._valeurSeuil1 = SimpleAfficheur.ValeurSeuil1;
			ObjGauge._utiliserSeuil2 = SimpleAfficheur.UtiliserSeuil2;
			ObjGauge._afficherSeuil2 = SimpleAfficheur.AfficherSeuil2;
			ObjGauge._tracerSeuil2 = SimpleAfficheur.TracerSeuil2;
			ObjGauge._valeurSeuil2 = SimpleAfficheur.ValeurSeuil2;

			ObjGauge._tracerZoneNormale = SimpleAfficheur.TracerZoneNormale;
			ObjGauge._tracerZoneAlarme = SimpleAfficheur.TracerZoneAlarme;
			ObjGauge._afficherVoyantAlarme = SimpleAfficheur.AfficherVoyantAlarme;
			ObjGauge._voyantClignotant = SimpleAfficheur.VoyantClignotant;

			// Background image path and visibility end the copy, the same as in the other typed
			// constructors.
			ObjGauge._pathImageFond = SimpleAfficheur.PathImageFond;
			ObjGauge._isVisible = SimpleAfficheur.IsVisible;
		}

		/// <summary>
		/// Same narrower copy as the digital constructor, with type code 1. It does not record
		/// Orientation into ObjGauge or orientationOrigine, unlike the public constructor's linear
		/// branch.
		/// </summary>
		private KV_F_Accueil(Gauges.Linear_DalsaTia jaugeLineaire) {
			InitializeComponent();
			jaugeLineaireEnCours = jaugeLineaire;
			typeGauge = 0;

			ObjGauge = new GaugePeldaria();
			ObjGauge._jaugeType = 1;
			ObjGauge._texteTitre = jaugeLineaire.TexteTitre;
			ObjGauge._codeUnite = jaugeLineaire.UniteCode;
			ObjGauge._texteUnite = jaugeLineaire.UniteTexte;
			ObjGauge._nombreDecimale = jaugeLineaire.Decimales;
			ObjGauge._couleurFondJauge = jaugeLineaire.CouleurFondJauge.ToArgb();
			ObjGauge._couleurFondTitre = jaugeLineaire.CouleurFondTitre.ToArgb();
			ObjGauge._couleurPoliceTitre = jaugeLineaire.CouleurPoliceTitre.ToArgb();
			ObjGauge._couleurZoneAlarme = jaugeLineaire.CouleurZoneAlarme.ToArgb();
			ObjGauge._couleurZoneNormale = jaugeLineaire.CouleurZoneNormale.ToArgb();
			ObjGauge._couleurVoyantAlarme = jaugeLineaire.CouleurVoyantAlarme.ToArgb();
			ObjGauge._couleurVoyantInactif = jaugeLineaire.CouleurVoyantInactif.ToArgb();
			ObjGauge._couleurVoyantOK = jaugeLineaire.CouleurVoyantOK.ToArgb();

			ObjGauge._valeurDepart = jaugeLineaire.ValeurDepart;
			ObjGauge._valeurFin = jaugeLineaire.ValeurFin;
			ObjGauge._tracerBordure = jaugeLineaire.TracerBordure;
			ObjGauge._arrierePlanTransparent = jaugeLineaire.EnableTransparentBackground;
			ObjGauge._afficherValeur = jaugeLineaire.AfficherValeur;
			ObjGauge._afficheUnite = jaugeLineaire.AfficherUnite;
			ObjGauge._nombreMarquages = jaugeLineaire.NombreMarquages;
			ObjGauge._nombreSousDivisionsMarquages = jaugeLineaire.SousDivisions;
			ObjGauge._tracerBarreMarquage = jaugeLineaire.TracerBarreMarquages;
			ObjGauge._tracerMarquage = jaugeLineaire.TracerMarquages;
			ObjGauge._policeTitre = (KV_SerializableFont)jaugeLineaire.PoliceTitre;
			ObjGauge._afficherTitre = jaugeLineaire.AfficherTitre;
			ObjGauge._utiliserSeuil1 = jaugeLineaire.UtiliserSeuil1;
			ObjGauge._afficherSeuil1 = jaugeLineaire.AfficherSeuil1;
			ObjGauge._tracerSeuil1 = jaugeLineaire.TracerSeuil1;
			ObjGauge._valeurSeuil1 = jaugeLineaire.ValeurSeuil1;
			ObjGauge._utiliserSeuil2 = jaugeLineaire.UtiliserSeuil2;
			ObjGauge._afficherSeuil2 = jaugeLineaire.AfficherSeuil2;
			ObjGauge._tracerSeuil2 = jaugeLineaire.TracerSeuil2;
			ObjGauge._valeurSeuil2 = jaugeLineaire.ValeurSeuil2;
			ObjGauge._tracerZoneNormale = jaugeLineaire.TracerZoneNormale;
			ObjGauge._tracerZoneAlarme = jaugeLineaire.TracerZoneAlarme;
			ObjGauge._afficherVoyantAlarme = jaugeLineaire.AfficherVoyantAlarme;
			ObjGauge._voyantClignotant = jaugeLineaire.VoyantClignotant;

			ObjGauge._pathImageFond = jaugeLineaire.PathImageFond;
			ObjGauge._isVisible = jaugeLineaire.IsVisible;
		}

		/// <summary>
		/// Type code 2. It copies AngleDepart exactly as received, so a negative start angle is not
		/// moved into 0 to 360 here, and NUD_Angle keeps its designer value. It is the only typed
		/// constructor that copies NomTheme and StyleDecoupage.
		/// </summary>
		private KV_F_Accueil(Gauges.Circular_KiGauge jaugeCirculaire) {
			InitializeComponent();
			jaugeCirculaireEnCours = jaugeCirculaire;
			typeGauge = 0;

			ObjGauge = new GaugePeldaria();
			ObjGauge._jaugeType = 2;
			ObjGauge._texteTitre = jaugeCirculaire.TexteTitre;
			ObjGauge._codeUnite = jaugeCirculaire.UniteCode;
			ObjGauge._texteUnite = jaugeCirculaire.UniteTexte;
			ObjGauge._nombreDecimale = jaugeCirculaire.Decimales;
			ObjGauge._couleurFondJauge = jaugeCirculaire.CouleurFondJauge.ToArgb();
			ObjGauge._couleurFondTitre = jaugeCirculaire.CouleurFondTitre.ToArgb();
			ObjGauge._couleurPoliceTitre = jaugeCirculaire.CouleurPoliceTitre.ToArgb();
			ObjGauge._couleurZoneAlarme = jaugeCirculaire.CouleurZoneAlarme.ToArgb();
			ObjGauge._couleurZoneNormale = jaugeCirculaire.CouleurZoneNormale.ToArgb();
			ObjGauge._couleurVoyantAlarme = jaugeCirculaire.CouleurVoyantAlarme.ToArgb();
			ObjGauge._couleurVoyantInactif = jaugeCirculaire.CouleurVoyantInactif.ToArgb();
			ObjGauge._couleurVoyantOK = jaugeCirculaire.CouleurVoyantOK.ToArgb();

			ObjGauge._valeurDepart = jaugeCirculaire.ValeurDepart;
			ObjGauge._valeurFin = jaugeCirculaire.ValeurFin;
			// The total display angle is cast to int like in the public constructor, so both paths
			// store the same integer form.
			ObjGauge._angleAffichageTotal = (int)jaugeCirculaire.AngleAffichageTotal;
			ObjGauge._angleDepart = jaugeCirculaire.AngleDepart;
			ObjGauge._tracerBordure = jaugeCirculaire.TracerBordure;
			ObjGauge._arrierePlanTransparent = jaugeCirculaire.EnableTransparentBackground;
			ObjGauge._afficherValeur = jaugeCirculaire.AfficherValeur;
			ObjGauge._afficheUnite = jaugeCirculaire.AfficherUnite;
			ObjGauge._nombreMarquages = jaugeCirculaire.NombreMarquages;
			ObjGauge._nombreSousDivisionsMarquages = jaugeCirculaire.SousDivisions;
			ObjGauge._tracerBarreMarquage = jaugeCirculaire.TracerBarreMarquages;
			ObjGauge._tracerMarquage = jaugeCirculaire.TracerMarquages;
			ObjGauge._policeTitre = (KV_SerializableFont)jaugeCirculaire.PoliceTitre;
			ObjGauge._afficherTitre = jaugeCirculaire.AfficherTitre;
			ObjGauge._utiliserSeuil1 = jaugeCirculaire.UtiliserSeuil1;
			ObjGauge._afficherSeuil1 = jaugeCirculaire.AfficherSeuil1;
			ObjGauge._tracerSeuil1 = jaugeCirculaire.TracerSeuil1;
			ObjGauge._valeurSeuil1 = jaugeCirculaire.ValeurSeuil1;
			ObjGauge._utiliserSeuil2 = jaugeCirculaire.UtiliserSeuil2;
			ObjGauge._afficherSeuil2 = jaugeCirculaire.AfficherSeuil2;
			ObjGauge._tracerSeuil2 = jaugeCirculaire.TracerSeuil2;
			ObjGauge._valeurSeuil2 = jaugeCirculaire.ValeurSeuil2;

			ObjGauge._tracerZoneNormale = jaugeCirculaire.TracerZoneNormale;
			ObjGauge._tracerZoneAlarme = jaugeCirculaire.TracerZoneAlarme;
			ObjGauge._afficherVoyantAlarme = jaugeCirculaire.AfficherVoyantAlarme;
			ObjGauge._voyantClignotant = jaugeCirculaire.VoyantClignotant;

			ObjGauge._nomTheme = jaugeCirculaire.NomTheme;
			ObjGauge._decoupeCirculaire = (int)jaugeCirculaire.StyleDecoupage;

			ObjGauge._pathImageFond = jaugeCirculaire.PathImageFond;
			ObjGauge._isVisible = jaugeCirculaire.IsVisible;
		}

		/// <summary>
		/// Type code 3. Like the linear constructor, it leaves _orientationJauge at the default set
		/// by GaugePeldaria and records no original size or orientation.
		/// </summary>
		private KV_F_Accueil(Gauges.SlidingScale_DalsaTia jaugeCarroussel) {
			InitializeComponent();
			jaugeCarousselEnCours = jaugeCarroussel;
			typeGauge = 0;

			ObjGauge = new GaugePeldaria();
			ObjGauge._jaugeType = 3;
			ObjGauge._texteTitre = jaugeCarroussel.TexteTitre;
			ObjGauge._codeUnite = jaugeCarroussel.UniteCode;
			ObjGauge._texteUnite = jaugeCarroussel.UniteTexte;
			ObjGauge._nombreDecimale = jaugeCarroussel.Decimales;
			ObjGauge._couleurFondJauge = jaugeCarroussel.CouleurFondJauge.ToArgb();
			ObjGauge._couleurFondTitre = jaugeCarroussel.CouleurFondTitre.ToArgb();
			ObjGauge._couleurPoliceTitre = jaugeCarroussel.CouleurPoliceTitre.ToArgb();
			ObjGauge._couleurZoneAlarme = jaugeCarroussel.CouleurZoneAlarme.ToArgb();
			ObjGauge._couleurZoneNormale = jaugeCarroussel.CouleurZoneNormale.ToArgb();
			ObjGauge._couleurVoyantAlarme = jaugeCarroussel.CouleurVoyantAlarme.ToArgb();
			ObjGauge._couleurVoyantInactif = jaugeCarroussel.CouleurVoyantInactif.ToArgb();
			ObjGauge._couleurVoyantOK = jaugeCarroussel.CouleurVoyantOK.ToArgb();

			ObjGauge._valeurDepart = jaugeCarroussel.ValeurDepart;
			ObjGauge._valeurFin = jaugeCarroussel.ValeurFin;
			ObjGauge._tracerBordure = jaugeCarroussel.TracerBordure;
			ObjGauge._arrierePlanTransparent = jaugeCarroussel.EnableTransparentBackground;
			ObjGauge._afficherValeur = jaugeCarroussel.AfficherValeur;
			ObjGauge._afficheUnite = jaugeCarroussel.AfficherUnite;
			ObjGauge._nombreMarquages = jaugeCarroussel.NombreMarquages;
			ObjGauge._nombreSousDivisionsMarquages = jaugeCarroussel.SousDivisions;
			ObjGauge._tracerBarreMarquage = jaugeCarroussel.TracerBarreMarquages;
			ObjGauge._tracerMarquage = jaugeCarroussel.TracerMarquages;
			ObjGauge._policeTitre = (KV_SerializableFont)jaugeCarroussel.PoliceTitre;
			ObjGauge._afficherTitre = jaugeCarroussel.AfficherTitre;
			ObjGauge._utiliserSeuil1 = jaugeCarroussel.UtiliserSeuil1;
			ObjGauge._afficherSeuil1 = jaugeCarroussel.AfficherSeuil1;
			ObjGauge._tracerSeuil1 = jaugeCarroussel.TracerSeuil1;
			ObjGauge._valeurSeuil1 = jaugeCarroussel.ValeurSeuil1;
			ObjGauge._utiliserSeuil2 = jaugeCarroussel.UtiliserSeuil2;
			ObjGauge._afficherSeuil2 = jaugeCarroussel.AfficherSeuil2;
			ObjGauge._tracerSeuil2 = jaugeCarroussel.TracerSeuil2;
			ObjGauge._valeurSeuil2 = jaugeCarroussel.ValeurSeuil2;

			// Zone, alarm-indicator and blink flags are copied last among the shared settings, the
			// same as in each typed constructor.
			ObjGauge._tracerZoneNormale = jaugeCarroussel.TracerZoneNormale;
			ObjGauge._tracerZoneAlarme = jaugeCarroussel.TracerZoneAlarme;
			ObjGauge._afficherVoyantAlarme = jaugeCarroussel.AfficherVoyantAlarme;
			ObjGauge._voyantClignotant = jaugeCarroussel.VoyantClignotant;

			ObjGauge._pathImageFond = jaugeCarroussel.PathImageFond;
			ObjGauge._isVisible = jaugeCarroussel.IsVisible;
		}
	}
}
