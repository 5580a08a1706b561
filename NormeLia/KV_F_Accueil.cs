/*
 * Declares the child controls and a few state fields of a Windows Forms dialog, along with its
 * Dispose override. The controls include a tab control with two tab pages. Their names follow two
 * groups. One covers a label's appearance: type, orientation, theme, background colour or image,
 * range, marks, title, two thresholds, zones and an indicator light. The other covers an alarm's
 * appearance: type, border, font, title, blinking, and colours and images for each state. OK and
 * Cancel buttons complete the form. Only Dispose has code here. It releases the owned components
 * before the Form base class releases the rest.
 */
#region using
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NormeLia.Images;
#endregion

namespace NormeLia
{
	public partial class KV_F_Accueil : Form
	{
		#region contrôles
		private Panel PNL_Etiquette;
		private Panel PNL_Alarme;
		private TabControl TABC_Etiquette;
		private TabPage TABP_Apparence;
		private TabPage TABP_Alarme;
		private SplitContainer SC_Apparence_1;
		private SplitContainer SC_Apparence_3;
		private SplitContainer SC_Apparence_2;
		private GroupBox GB_Apparence_Generale;
		private GroupBox GB_Apparence_Valeur_Marquage;
		private GroupBox GB_Apparence_Titre;
		private GroupBox GB_Apparence_Apercu;
		private SplitContainer SC_Apparence_2_1;
		private GroupBox GB_Apparence_Seuils;
		private SplitContainer SC_Apparence_2_3;
		private GroupBox GB_Apparence_Voyant;
		private GroupBox GB_Apparence_Apercu_2;
		/// <summary>
		/// The label controls start here. Each option is a ComboBox, CheckBox, NumericUpDown or
		/// PictureBox, paired with a Label whose name carries the same suffix.
		/// </summary>
		private ComboBox CMB_TypeEtiquette;
		private Label LBL_TypeEtiquette;
		private ComboBox CMB_OrientationJauge;
		private Label LBL_OrientationJauge;
		private ComboBox CMB_ThemeEtiquette;
		private Label LBL_ThemeEtiquette;
		private CheckBox CHK_BordureEtiquette;
		private CheckBox CHK_TransparenceEtiquette;
		private PictureBox PB_CouleurFondEtiquette;
		private Label LBL_CouleurFondEtiquette;
		private ColorDialog CDlg_Couleur;
		private Button BTN_RetirerImage;
		private Button BTN_ChoisirPathImageFond;
		private Label LBL_PathImageFond;
		private OpenFileDialog OFDlg_ImageFond;
		private CheckBox CHK_AfficherValeurEtiquette;
		private CheckBox CHK_AfficherUniteEtiquette;
		/// <summary>
		/// The range has a minimum and a maximum, each in its own NumericUpDown. A NumericUpDown
		/// holds its value as a decimal.
		/// </summary>
		private Label LBL_Etendue;
		private Label LBL_EtendueMin;
		private Label LBL_EtendueMax;
		private NumericUpDown NUD_EtendueMax;
		private NumericUpDown NUD_EtendueMin;
		private Label LBL_NombreMarquages;
		private NumericUpDown NUD_NombreMarquages;
		private Label LBL_NombreSousDivisions;
		private NumericUpDown NUD_NombreSousDivisions;
		private CheckBox CHK_TracerBarre;
		private CheckBox CHK_TracerMarquage;
		/// <summary>
		/// Three radio buttons choose the title mode (custom, automatic or none). TXT_TitreAuto and
		/// TXT_TitrePerso hold the matching text.
		/// </summary>
		private RadioButton RDB_TitrePerso;
		private RadioButton RDB_TitreAutomatique;
		private RadioButton RDB_TitreSansTitre;
		private TextBox TXT_TitreAuto;
		private TextBox TXT_TitrePerso;
		private Button BTN_PoliceTitre;
		private Label LBL_PoliceTitre;
		private PictureBox PB_CouleurTitre;
		private Label LBL_CouleurTitre;
		private PictureBox PB_CouleurFondTitre;
		private Label LBL_CouleurFondTitre;
		/// <summary>
		/// The two thresholds use the same set of controls. Each has use, show and draw check boxes
		/// and a value NumericUpDown.
		/// </summary>
		private CheckBox CHK_UtiliserSeuil1;
		private CheckBox CHK_AfficherSeuil1;
		private CheckBox CHK_TracerSeuil1;
		private Label LBL_ValeurSeuil1;
		private NumericUpDown NUD_ValeurSeuil1;
		private Label LBL_ValeurSeuil2;
		private NumericUpDown NUD_ValeurSeuil2;
		private CheckBox CHK_TracerSeuil2;
		private CheckBox CHK_AfficherSeuil2;
		private CheckBox CHK_UtiliserSeuil2;
		private CheckBox CHK_TracerZoneAlarme;
		private CheckBox CHK_TracerZoneNormale;
		private PictureBox PB_TracerZoneAlarme;
		private PictureBox PB_TracerZoneNormale;
		private Label LBL_CouleurZone;
		private CheckBox CHK_AfficherVoyantEtiquette;
		private CheckBox CHK_VoyantAlarmeClignotant;
		private PictureBox PB_CouleurAlarme;
		private Label LBL_CouleurAlarme;
		private PictureBox PB_CouleurNormal;
		private Label LBL_CouleurNormal;
		private PictureBox PB_CouleurInactif;
		private Label LBL_CouleurInactif;
		private Panel PNLC_Alarme;
		private SplitContainer SC_Alarme;
		private SplitContainer SC_Alarme_2;
		private SplitContainer SC_Alarme_3;
		private GroupBox GB_Alarme_Apparence;
		private GroupBox GB_Alarme_Titre;
		private GroupBox GB_Alarme_Voyant;
		private GroupBox GB_Alarme_Apercu;
		/// <summary>
		/// The alarm controls start here and repeat much of the label's set. The field names carry
		/// an _Alarme suffix or an Alarme prefix to keep them apart from the label's fields.
		/// </summary>
		private ComboBox CMB_TypeAlarme;
		private Label LBL_TypeAlarme;
		private CheckBox CHK_TracerBordure;
		private CheckBox CHK_ArrierePlanTransparent;
		private PictureBox PB_CouleurFondPolice_Alarme;
		private Label LBL_CouleurPolice_Fond;
		private PictureBox PB_CouleurPolice_Alarme;
		private Label LBL_CouleurPolice_Alarme;
		private Button BTN_Police_Alarme;
		private Label LBL_Police_Alarme;
		private TextBox TXT_TitrePerso_Alarme;
		private TextBox TXT_TitreAuto_Alarme;
		private RadioButton RDB_TitrePerso_Alarme;
		private RadioButton RDB_TitreAuto_Alarme;
		private RadioButton RDB_SansTitre_Alarme;
		private CheckBox CHK_AlarmeClignotante;
		private PictureBox PB_CouleurAlarmeNormale;
		private Label LBL_CouleurAlarmeNormale;
		private PictureBox PB_CouleurAlarmeInactive;
		private Label LBL_CouleurAlarmeInactive;
		private PictureBox PB_CouleurAlarme_Alarme;
		private Label LBL_CouleurAlarme_Alarme;
		private Label LBL_ImageAlarme;
		private RadioButton RDB_Alarme_Noir;
		private RadioButton RDB_Alarme_Blanc;
		private RadioButton RDB_NoirInactive;
		private RadioButton RDB_BlancInactive;
		private Label LBL_ImageInactive;
		private RadioButton RDB_NoirNormale;
		private RadioButton RDB_BlancNormale;
		private Label LBL_ImageNormale;
		private Panel panel2;
		private Panel panel1;
		private Panel panel3;
		private Panel panel5;
		private Button BTN_Annuler;
		private Button BTN_Valider;
		private SplitContainer SC_ApercuAlarme;
		private KV_GradientPanel kV_GradientPanel1;
		/// <summary>
		/// These three image pickers, for the alarm, inactive and normal states, use ComboBoxImage
		/// from NormeLia.Images rather than the standard ComboBox. They get their behaviour from
		/// that type.
		/// </summary>
		private ComboBoxImage CMB_ImageAlarme;
		private ComboBoxImage CMB_ImageInactive;
		private ComboBoxImage CMB_ImageNormale;
		private NumericUpDown NUD_Angle;
		private Label LBL_Angle;
		private ComboBox CMB_StyleContours;
		private Label LBL_StyleContours;
		private Panel panel_Titre;
		private Label label_Titre;
		private PictureBox pictureBox_Titre;
		private NumericUpDown NUD_ApercuValeur;
		private Label LBL_ValeurApercu;
		/// <summary>
		/// These labels stand beside the check boxes that share their suffix. The check boxes and
		/// their captions are separate controls.
		/// </summary>
		private Label LBL_BordureEtiquette;
		private Label LBL_TransparenceEtiquette;
		private Label LBL_AfficherValeurEtiquette;
		private Label LBL_AfficherUniteEtiquette;
		private Label LBL_TracerBarre;
		private Label LBL_TracerMarquage;
		private Label LBL_TracerZoneAlarme;
		private Label LBL_TracerZoneNormale;
		private Label LBL_TracerSeuil2;
		private Label LBL_AfficherSeuil2;
		private Label LBL_UtiliserSeuil2;
		private Label LBL_TracerSeuil1;
		private Label LBL_AfficherSeuil1;
		private Label LBL_UtiliserSeuil1;
		private Label LBL_AfficherVoyantEtiquette;
		private Label LBL_VoyantAlarmeClignotant;
		private Label LBL_ArrierePlanTransparent;
		private Label LBL_TracerBordure;
		private Label LBL_AlarmeClignotante;
		#endregion
		
		#region variable
		/// <summary>
		/// This field has no initializer, so it holds 0 until code assigns it.
		/// </summary>
		private int orientationOrigine;
		/// <summary>
		/// This field has no initializer, so it holds Size.Empty (0 by 0) until code assigns it.
		/// </summary>
		private Size tailleOrigine;
		/// <summary>
		/// These are two separate collections of property descriptors from System.ComponentModel.
		/// Both are null until code assigns them.
		/// </summary>
		private PropertyDescriptorCollection propOrigine, propFin;
		/// <summary>
		/// This field is public and has no initializer. It stays null until assigned, and code
		/// outside the form can replace it or change its contents.
		/// </summary>
		public List<string> listeProp;
		#endregion
		
		/// <summary>
		/// Called with disposing true on an explicit Dispose and with false from the finalizer.
		/// Owned components are released only in the first case, because during finalization they
		/// may already have been collected.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components may be null, and this check avoids a NullReferenceException in that case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Runs last and regardless of disposing, so the Form base class still releases its
			// window handle and child controls after the owned components are gone.
			base.Dispose(disposing);
		}
	}
}
