/*
 * Creates and nests the form's controls and wires their change handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace NormeLia {
    public partial class KV_F_Accueil : Form {

        /// <summary>
        /// Layout stays suspended until every child is added and sized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KV_F_Accueil));
            this.PNL_Etiquette = new System.Windows.Forms.Panel();
            this.TABC_Etiquette = new System.Windows.Forms.TabControl();
            this.TABP_Apparence = new System.Windows.Forms.TabPage();
            this.SC_Apparence_1 = new System.Windows.Forms.SplitContainer();
            this.SC_Apparence_3 = new System.Windows.Forms.SplitContainer();
            this.GB_Apparence_Generale = new System.Windows.Forms.GroupBox();
            this.LBL_TransparenceEtiquette = new System.Windows.Forms.Label();
            this.LBL_BordureEtiquette = new System.Windows.Forms.Label();
            this.LBL_StyleContours = new System.Windows.Forms.Label();
            this.CMB_StyleContours = new System.Windows.Forms.ComboBox();
            this.NUD_Angle = new System.Windows.Forms.NumericUpDown();
            this.LBL_Angle = new System.Windows.Forms.Label();
            this.BTN_RetirerImage = new System.Windows.Forms.Button();
            this.PB_CouleurFondEtiquette = new System.Windows.Forms.PictureBox();
            this.BTN_ChoisirPathImageFond = new System.Windows.Forms.Button();
            this.CHK_TransparenceEtiquette = new System.Windows.Forms.CheckBox();
            this.LBL_PathImageFond = new System.Windows.Forms.Label();
            this.LBL_CouleurFondEtiquette = new System.Windows.Forms.Label();
            this.CHK_BordureEtiquette = new System.Windows.Forms.CheckBox();
            this.CMB_ThemeEtiquette = new System.Windows.Forms.ComboBox();
            this.LBL_ThemeEtiquette = new System.Windows.Forms.Label();
            this.CMB_OrientationJauge = new System.Windows.Forms.ComboBox();
            this.LBL_OrientationJauge = new System.Windows.Forms.Label();
            this.CMB_TypeEtiquette = new System.Windows.Forms.ComboBox();
            this.LBL_TypeEtiquette = new System.Windows.Forms.Label();
            this.GB_Apparence_Valeur_Marquage = new System.Windows.Forms.GroupBox();
            this.LBL_TracerMarquage = new System.Windows.Forms.Label();
            this.LBL_TracerBarre = new System.Windows.Forms.Label();
            this.LBL_AfficherUniteEtiquette = new System.Windows.Forms.Label();
            this.LBL_AfficherValeurEtiquette = new System.Windows.Forms.Label();
            this.CHK_TracerMarquage = new System.Windows.Forms.CheckBox();
            this.CHK_TracerBarre = new System.Windows.Forms.CheckBox();
            this.LBL_NombreSousDivisions = new System.Windows.Forms.Label();
            this.NUD_NombreSousDivisions = new System.Windows.Forms.NumericUpDown();
            this.LBL_NombreMarquages = new System.Windows.Forms.Label();
            this.NUD_NombreMarquages = new System.Windows.Forms.NumericUpDown();
            this.NUD_EtendueMin = new System.Windows.Forms.NumericUpDown();
            this.NUD_EtendueMax = new System.Windows.Forms.NumericUpDown();
            this.LBL_Etendue = new System.Windows.Forms.Label();
            this.LBL_EtendueMin = new System.Windows.Forms.Label();
            this.LBL_EtendueMax = new System.Windows.Forms.Label();
            this.CHK_AfficherUniteEtiquette = new System.Windows.Forms.CheckBox();
            this.CHK_AfficherValeurEtiquette = new System.Windows.Forms.CheckBox();
            this.SC_Apparence_2 = new System.Windows.Forms.SplitContainer();
            this.GB_Apparence_Titre = new System.Windows.Forms.GroupBox();
            this.PB_CouleurFondTitre = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurFondTitre = new System.Windows.Forms.Label();
            this.PB_CouleurTitre = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurTitre = new System.Windows.Forms.Label();
            this.BTN_PoliceTitre = new System.Windows.Forms.Button();
            this.LBL_PoliceTitre = new System.Windows.Forms.Label();
            this.TXT_TitrePerso = new System.Windows.Forms.TextBox();
            this.TXT_TitreAuto = new System.Windows.Forms.TextBox();
            this.RDB_TitrePerso = new System.Windows.Forms.RadioButton();
            this.RDB_TitreAutomatique = new System.Windows.Forms.RadioButton();
            this.RDB_TitreSansTitre = new System.Windows.Forms.RadioButton();
            this.GB_Apparence_Apercu = new System.Windows.Forms.GroupBox();
            this.LBL_ValeurApercu = new System.Windows.Forms.Label();
            this.NUD_ApercuValeur = new System.Windows.Forms.NumericUpDown();
            this.TABP_Alarme = new System.Windows.Forms.TabPage();
            this.SC_Apparence_2_1 = new System.Windows.Forms.SplitContainer();
            this.GB_Apparence_Seuils = new System.Windows.Forms.GroupBox();
            this.LBL_TracerZoneAlarme = new System.Windows.Forms.Label();
            this.LBL_TracerZoneNormale = new System.Windows.Forms.Label();
            this.LBL_TracerSeuil2 = new System.Windows.Forms.Label();
            this.LBL_AfficherSeuil2 = new System.Windows.Forms.Label();
            this.LBL_UtiliserSeuil2 = new System.Windows.Forms.Label();
            this.LBL_TracerSeuil1 = new System.Windows.Forms.Label();
            this.LBL_AfficherSeuil1 = new System.Windows.Forms.Label();
            this.LBL_UtiliserSeuil1 = new System.Windows.Forms.Label();
            this.LBL_CouleurZone = new System.Windows.Forms.Label();
            this.CHK_TracerZoneAlarme = new System.Windows.Forms.CheckBox();
            this.CHK_TracerZoneNormale = new System.Windows.Forms.CheckBox();
            this.PB_TracerZoneAlarme = new System.Windows.Forms.PictureBox();
            this.LBL_ValeurSeuil2 = new System.Windows.Forms.Label();
            this.PB_TracerZoneNormale = new System.Windows.Forms.PictureBox();
            this.NUD_ValeurSeuil2 = new System.Windows.Forms.NumericUpDown();
            this.CHK_TracerSeuil2 = new System.Windows.Forms.CheckBox();
            this.CHK_AfficherSeuil2 = new System.Windows.Forms.CheckBox();
            this.CHK_UtiliserSeuil2 = new System.Windows.Forms.CheckBox();
            this.LBL_ValeurSeuil1 = new System.Windows.Forms.Label();
            this.NUD_ValeurSeuil1 = new System.Windows.Forms.NumericUpDown();
            this.CHK_TracerSeuil1 = new System.Windows.Forms.CheckBox();
            this.CHK_AfficherSeuil1 = new System.Windows.Forms.CheckBox();
            this.CHK_UtiliserSeuil1 = new System.Windows.Forms.CheckBox();
            this.SC_Apparence_2_3 = new System.Windows.Forms.SplitContainer();
            this.GB_Apparence_Voyant = new System.Windows.Forms.GroupBox();
            this.LBL_VoyantAlarmeClignotant = new System.Windows.Forms.Label();
            this.LBL_AfficherVoyantEtiquette = new System.Windows.Forms.Label();
            this.PB_CouleurNormal = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurNormal = new System.Windows.Forms.Label();
            this.PB_CouleurInactif = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurInactif = new System.Windows.Forms.Label();
            this.PB_CouleurAlarme = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurAlarme = new System.Windows.Forms.Label();
            this.CHK_VoyantAlarmeClignotant = new System.Windows.Forms.CheckBox();
            this.CHK_AfficherVoyantEtiquette = new System.Windows.Forms.CheckBox();
            this.GB_Apparence_Apercu_2 = new System.Windows.Forms.GroupBox();
            this.PNL_Alarme = new System.Windows.Forms.Panel();
            this.PNLC_Alarme = new System.Windows.Forms.Panel();
            this.SC_Alarme = new System.Windows.Forms.SplitContainer();
            this.SC_Alarme_2 = new System.Windows.Forms.SplitContainer();
            this.SC_Alarme_3 = new System.Windows.Forms.SplitContainer();
            this.GB_Alarme_Apparence = new System.Windows.Forms.GroupBox();
            this.LBL_ArrierePlanTransparent = new System.Windows.Forms.Label();
            this.LBL_TracerBordure = new System.Windows.Forms.Label();
            this.CHK_ArrierePlanTransparent = new System.Windows.Forms.CheckBox();
            this.CHK_TracerBordure = new System.Windows.Forms.CheckBox();
            this.CMB_TypeAlarme = new System.Windows.Forms.ComboBox();
            this.LBL_TypeAlarme = new System.Windows.Forms.Label();
            this.GB_Alarme_Titre = new System.Windows.Forms.GroupBox();
            this.PB_CouleurFondPolice_Alarme = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurPolice_Fond = new System.Windows.Forms.Label();
            this.PB_CouleurPolice_Alarme = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurPolice_Alarme = new System.Windows.Forms.Label();
            this.BTN_Police_Alarme = new System.Windows.Forms.Button();
            this.LBL_Police_Alarme = new System.Windows.Forms.Label();
            this.TXT_TitrePerso_Alarme = new System.Windows.Forms.TextBox();
            this.TXT_TitreAuto_Alarme = new System.Windows.Forms.TextBox();
            this.RDB_TitrePerso_Alarme = new System.Windows.Forms.RadioButton();
            this.RDB_TitreAuto_Alarme = new System.Windows.Forms.RadioButton();
            this.RDB_SansTitre_Alarme = new System.Windows.Forms.RadioButton();
            this.GB_Alarme_Voyant = new System.Windows.Forms.GroupBox();
            this.LBL_AlarmeClignotante = new System.Windows.Forms.Label();
            this.CMB_ImageNormale = new NormeLia.Images.ComboBoxImage();
            this.CMB_ImageInactive = new NormeLia.Images.ComboBoxImage();
            this.CMB_ImageAlarme = new NormeLia.Images.ComboBoxImage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RDB_Alarme_Blanc = new System.Windows.Forms.RadioButton();
            this.RDB_Alarme_Noir = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RDB_BlancInactive = new System.Windows.Forms.RadioButton();
            this.RDB_NoirInactive = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RDB_BlancNormale = new System.Windows.Forms.RadioButton();
            this.RDB_NoirNormale = new System.Windows.Forms.RadioButton();
            this.LBL_ImageNormale = new System.Windows.Forms.Label();
            this.LBL_ImageInactive = new System.Windows.Forms.Label();
            this.LBL_ImageAlarme = new System.Windows.Forms.Label();
            this.PB_CouleurAlarmeNormale = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurAlarmeNormale = new System.Windows.Forms.Label();
            this.PB_CouleurAlarmeInactive = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurAlarmeInactive = new System.Windows.Forms.Label();
            this.PB_CouleurAlarme_Alarme = new System.Windows.Forms.PictureBox();
            this.LBL_CouleurAlarme_Alarme = new System.Windows.Forms.Label();
            this.CHK_AlarmeClignotante = new System.Windows.Forms.CheckBox();
            this.GB_Alarme_Apercu = new System.Windows.Forms.GroupBox();
            this.SC_ApercuAlarme = new System.Windows.Forms.SplitContainer();
            this.CDlg_Couleur = new System.Windows.Forms.ColorDialog();
            this.OFDlg_ImageFond = new System.Windows.Forms.OpenFileDialog();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.label_Titre = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            this.kV_GradientPanel1 = new NormeLia.KV_GradientPanel();
            this.BTN_Annuler = new System.Windows.Forms.Button();
            this.BTN_Valider = new System.Windows.Forms.Button();
            this.PNL_Etiquette.SuspendLayout();
            this.TABC_Etiquette.SuspendLayout();
            this.TABP_Apparence.SuspendLayout();
            this.SC_Apparence_1.Panel1.SuspendLayout();
            this.SC_Apparence_1.Panel2.SuspendLayout();
            this.SC_Apparence_1.SuspendLayout();
            this.SC_Apparence_3.Panel1.SuspendLayout();
            this.SC_Apparence_3.Panel2.SuspendLayout();
            this.SC_Apparence_3.SuspendLayout();
            this.GB_Apparence_Generale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurFondEtiquette)).BeginInit();
            this.GB_Apparence_Valeur_Marquage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NombreSousDivisions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NombreMarquages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_EtendueMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_EtendueMax)).BeginInit();
            this.SC_Apparence_2.Panel1.SuspendLayout();
            this.SC_Apparence_2.Panel2.SuspendLayout();
            this.SC_Apparence_2.SuspendLayout();
            this.GB_Apparence_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurFondTitre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurTitre)).BeginInit();
            this.GB_Apparence_Apercu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ApercuValeur)).BeginInit();
            this.TABP_Alarme.SuspendLayout();
            this.SC_Apparence_2_1.Panel1.SuspendLayout();
            this.SC_Apparence_2_1.Panel2.SuspendLayout();
            this.SC_Apparence_2_1.SuspendLayout();
            this.GB_Apparence_Seuils.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TracerZoneAlarme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TracerZoneNormale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ValeurSeuil2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ValeurSeuil1)).BeginInit();
            this.SC_Apparence_2_3.Panel1.SuspendLayout();
            this.SC_Apparence_2_3.Panel2.SuspendLayout();
            this.SC_Apparence_2_3.SuspendLayout();
            this.GB_Apparence_Voyant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurInactif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarme)).BeginInit();
            this.PNL_Alarme.SuspendLayout();
            this.PNLC_Alarme.SuspendLayout();
            this.SC_Alarme.Panel1.SuspendLayout();
            this.SC_Alarme.Panel2.SuspendLayout();
            this.SC_Alarme.SuspendLayout();
            this.SC_Alarme_2.Panel1.SuspendLayout();
            this.SC_Alarme_2.Panel2.SuspendLayout();
            this.SC_Alarme_2.SuspendLayout();
            this.SC_Alarme_3.Panel1.SuspendLayout();
            this.SC_Alarme_3.Panel2.SuspendLayout();
            this.SC_Alarme_3.SuspendLayout();
            this.GB_Alarme_Apparence.SuspendLayout();
            this.GB_Alarme_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurFondPolice_Alarme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurPolice_Alarme)).BeginInit();
            this.GB_Alarme_Voyant.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarmeNormale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarmeInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarme_Alarme)).BeginInit();
            this.GB_Alarme_Apercu.SuspendLayout();
            this.SC_ApercuAlarme.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.kV_GradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_Etiquette
            // 
            this.PNL_Etiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Etiquette.Controls.Add(this.TABC_Etiquette);
            this.PNL_Etiquette.Location = new System.Drawing.Point(12, 15);
            this.PNL_Etiquette.Name = "PNL_Etiquette";
            this.PNL_Etiquette.Size = new System.Drawing.Size(833, 553);
            this.PNL_Etiquette.TabIndex = 0;
            // 
            // TABC_Etiquette
            // 
            this.TABC_Etiquette.Controls.Add(this.TABP_Apparence);
            this.TABC_Etiquette.Controls.Add(this.TABP_Alarme);
            this.TABC_Etiquette.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TABC_Etiquette.Location = new System.Drawing.Point(0, 0);
            this.TABC_Etiquette.Name = "TABC_Etiquette";
            this.TABC_Etiquette.SelectedIndex = 0;
            this.TABC_Etiquette.Size = new System.Drawing.Size(833, 553);
            this.TABC_Etiquette.TabIndex = 0;
            this.TABC_Etiquette.SelectedIndexChanged += new System.EventHandler(this.TABC_Etiquette_SelectedIndexChanged);
            // 
            // TABP_Apparence
            // 
            this.TABP_Apparence.BackColor = System.Drawing.Color.Transparent;
            this.TABP_Apparence.Controls.Add(this.SC_Apparence_1);
            this.TABP_Apparence.Location = new System.Drawing.Point(4, 22);
            this.TABP_Apparence.Name = "TABP_Apparence";
            this.TABP_Apparence.Padding = new System.Windows.Forms.Padding(3);
            this.TABP_Apparence.Size = new System.Drawing.Size(825, 527);
            this.TABP_Apparence.TabIndex = 0;
            this.TABP_Apparence.Text = "tabPage1";
            this.TABP_Apparence.UseVisualStyleBackColor = true;
            // 
            // SC_Apparence_1
            // 
            this.SC_Apparence_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Apparence_1.IsSplitterFixed = true;
            this.SC_Apparence_1.Location = new System.Drawing.Point(3, 3);
            this.SC_Apparence_1.Name = "SC_Apparence_1";
            // 
            // SC_Apparence_1.Panel1
            // 
            this.SC_Apparence_1.Panel1.Controls.Add(this.SC_Apparence_3);
            // 
            // SC_Apparence_1.Panel2
            // 
            this.SC_Apparence_1.Panel2.Controls.Add(this.SC_Apparence_2);
            this.SC_Apparence_1.Size = new System.Drawing.Size(819, 521);
            this.SC_Apparence_1.SplitterDistance = 370;
            this.SC_Apparence_1.TabIndex = 0;
            // 
            // SC_Apparence_3
            // 
            this.SC_Apparence_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Apparence_3.IsSplitterFixed = true;
            this.SC_Apparence_3.Location = new System.Drawing.Point(0, 0);
            this.SC_Apparence_3.Name = "SC_Apparence_3";
            this.SC_Apparence_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SC_Apparence_3.Panel1
            // 
            this.SC_Apparence_3.Panel1.Controls.Add(this.GB_Apparence_Generale);
            // 
            // SC_Apparence_3.Panel2
            // 
            this.SC_Apparence_3.Panel2.Controls.Add(this.GB_Apparence_Valeur_Marquage);
            this.SC_Apparence_3.Size = new System.Drawing.Size(370, 521);
            this.SC_Apparence_3.SplitterDistance = 233;
            this.SC_Apparence_3.TabIndex = 0;
            // 
            // GB_Apparence_Generale
            // 
            this.GB_Apparence_Generale.Controls.Add(this.LBL_TransparenceEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_BordureEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_StyleContours);
            this.GB_Apparence_Generale.Controls.Add(this.CMB_StyleContours);
            this.GB_Apparence_Generale.Controls.Add(this.NUD_Angle);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_Angle);
            this.GB_Apparence_Generale.Controls.Add(this.BTN_RetirerImage);
            this.GB_Apparence_Generale.Controls.Add(this.PB_CouleurFondEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.BTN_ChoisirPathImageFond);
            this.GB_Apparence_Generale.Controls.Add(this.CHK_TransparenceEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_PathImageFond);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_CouleurFondEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.CHK_BordureEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.CMB_ThemeEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_ThemeEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.CMB_OrientationJauge);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_OrientationJauge);
            this.GB_Apparence_Generale.Controls.Add(this.CMB_TypeEtiquette);
            this.GB_Apparence_Generale.Controls.Add(this.LBL_TypeEtiquette);
            this.GB_Apparence_Generale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Generale.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Generale.Name = "GB_Apparence_Generale";
            this.GB_Apparence_Generale.Size = new System.Drawing.Size(370, 233);
            this.GB_Apparence_Generale.TabIndex = 0;
            this.GB_Apparence_Generale.TabStop = false;
            this.GB_Apparence_Generale.Text = "groupBox1";
            // 
            // LBL_TransparenceEtiquette
            // 
            this.LBL_TransparenceEtiquette.AutoSize = true;
            this.LBL_TransparenceEtiquette.Location = new System.Drawing.Point(6, 153);
            this.LBL_TransparenceEtiquette.Name = "LBL_TransparenceEtiquette";
            this.LBL_TransparenceEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_TransparenceEtiquette.TabIndex = 46;
            this.LBL_TransparenceEtiquette.Text = "label2";
            // 
            // LBL_BordureEtiquette
            // 
            this.LBL_BordureEtiquette.AutoSize = true;
            this.LBL_BordureEtiquette.Location = new System.Drawing.Point(6, 130);
            this.LBL_BordureEtiquette.Name = "LBL_BordureEtiquette";
            this.LBL_BordureEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_BordureEtiquette.TabIndex = 45;
            this.LBL_BordureEtiquette.Text = "label1";
            // 
            // LBL_StyleContours
            // 
            this.LBL_StyleContours.AutoSize = true;
            this.LBL_StyleContours.Location = new System.Drawing.Point(6, 105);
            this.LBL_StyleContours.Name = "LBL_StyleContours";
            this.LBL_StyleContours.Size = new System.Drawing.Size(35, 13);
            this.LBL_StyleContours.TabIndex = 44;
            this.LBL_StyleContours.Text = "label1";
            // 
            // CMB_StyleContours
            // 
            this.CMB_StyleContours.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_StyleContours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_StyleContours.FormattingEnabled = true;
            this.CMB_StyleContours.Location = new System.Drawing.Point(175, 100);
            this.CMB_StyleContours.Name = "CMB_StyleContours";
            this.CMB_StyleContours.Size = new System.Drawing.Size(131, 21);
            this.CMB_StyleContours.TabIndex = 42;
            this.CMB_StyleContours.SelectedIndexChanged += new System.EventHandler(this.CMB_StyleContours_SelectedIndexChanged);
            // 
            // NUD_Angle
            // 
            this.NUD_Angle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_Angle.DecimalPlaces = 1;
            this.NUD_Angle.Enabled = false;
            this.NUD_Angle.Increment = new decimal(new int[] {
            225,
            0,
            0,
            65536});
            this.NUD_Angle.Location = new System.Drawing.Point(312, 46);
            this.NUD_Angle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NUD_Angle.Name = "NUD_Angle";
            this.NUD_Angle.Size = new System.Drawing.Size(52, 20);
            this.NUD_Angle.TabIndex = 41;
            this.NUD_Angle.Value = new decimal(new int[] {
            270,
            0,
            0,
            0});
            this.NUD_Angle.ValueChanged += new System.EventHandler(this.NUD_Angle_ValueChanged);
            // 
            // LBL_Angle
            // 
            this.LBL_Angle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Angle.AutoSize = true;
            this.LBL_Angle.Location = new System.Drawing.Point(321, 22);
            this.LBL_Angle.Name = "LBL_Angle";
            this.LBL_Angle.Size = new System.Drawing.Size(35, 13);
            this.LBL_Angle.TabIndex = 40;
            this.LBL_Angle.Text = "label1";
            // 
            // BTN_RetirerImage
            // 
            this.BTN_RetirerImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_RetirerImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_RetirerImage.Location = new System.Drawing.Point(271, 201);
            this.BTN_RetirerImage.Name = "BTN_RetirerImage";
            this.BTN_RetirerImage.Size = new System.Drawing.Size(93, 20);
            this.BTN_RetirerImage.TabIndex = 39;
            this.BTN_RetirerImage.Text = "button1";
            this.BTN_RetirerImage.UseVisualStyleBackColor = true;
            this.BTN_RetirerImage.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.BTN_RetirerImage.Click += new System.EventHandler(this.BTN_RetirerImage_Click);
            this.BTN_RetirerImage.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            // 
            // PB_CouleurFondEtiquette
            // 
            this.PB_CouleurFondEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurFondEtiquette.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurFondEtiquette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurFondEtiquette.Location = new System.Drawing.Point(175, 175);
            this.PB_CouleurFondEtiquette.Name = "PB_CouleurFondEtiquette";
            this.PB_CouleurFondEtiquette.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurFondEtiquette.TabIndex = 36;
            this.PB_CouleurFondEtiquette.TabStop = false;
            this.PB_CouleurFondEtiquette.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurFondEtiquette.Click += new System.EventHandler(this.PB_CouleurFondEtiquette_Click);
            this.PB_CouleurFondEtiquette.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurFondEtiquette.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // BTN_ChoisirPathImageFond
            // 
            this.BTN_ChoisirPathImageFond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ChoisirPathImageFond.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_ChoisirPathImageFond.Location = new System.Drawing.Point(175, 201);
            this.BTN_ChoisirPathImageFond.Name = "BTN_ChoisirPathImageFond";
            this.BTN_ChoisirPathImageFond.Size = new System.Drawing.Size(90, 20);
            this.BTN_ChoisirPathImageFond.TabIndex = 38;
            this.BTN_ChoisirPathImageFond.Text = "button1";
            this.BTN_ChoisirPathImageFond.UseVisualStyleBackColor = true;
            this.BTN_ChoisirPathImageFond.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.BTN_ChoisirPathImageFond.Click += new System.EventHandler(this.BTN_ChoisirPathImageFond_Click);
            this.BTN_ChoisirPathImageFond.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            // 
            // CHK_TransparenceEtiquette
            // 
            this.CHK_TransparenceEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TransparenceEtiquette.AutoSize = true;
            this.CHK_TransparenceEtiquette.Checked = true;
            this.CHK_TransparenceEtiquette.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TransparenceEtiquette.Location = new System.Drawing.Point(175, 152);
            this.CHK_TransparenceEtiquette.Name = "CHK_TransparenceEtiquette";
            this.CHK_TransparenceEtiquette.Size = new System.Drawing.Size(15, 14);
            this.CHK_TransparenceEtiquette.TabIndex = 7;
            this.CHK_TransparenceEtiquette.UseVisualStyleBackColor = true;
            this.CHK_TransparenceEtiquette.CheckedChanged += new System.EventHandler(this.CHK_TransparenceEtiquette_CheckedChanged);
            // 
            // LBL_PathImageFond
            // 
            this.LBL_PathImageFond.AutoSize = true;
            this.LBL_PathImageFond.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PathImageFond.Location = new System.Drawing.Point(6, 205);
            this.LBL_PathImageFond.Name = "LBL_PathImageFond";
            this.LBL_PathImageFond.Size = new System.Drawing.Size(35, 13);
            this.LBL_PathImageFond.TabIndex = 37;
            this.LBL_PathImageFond.Text = "label1";
            // 
            // LBL_CouleurFondEtiquette
            // 
            this.LBL_CouleurFondEtiquette.AutoSize = true;
            this.LBL_CouleurFondEtiquette.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurFondEtiquette.Location = new System.Drawing.Point(6, 179);
            this.LBL_CouleurFondEtiquette.Name = "LBL_CouleurFondEtiquette";
            this.LBL_CouleurFondEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurFondEtiquette.TabIndex = 35;
            this.LBL_CouleurFondEtiquette.Text = "label1";
            // 
            // CHK_BordureEtiquette
            // 
            this.CHK_BordureEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_BordureEtiquette.AutoSize = true;
            this.CHK_BordureEtiquette.Checked = true;
            this.CHK_BordureEtiquette.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_BordureEtiquette.Location = new System.Drawing.Point(175, 129);
            this.CHK_BordureEtiquette.Name = "CHK_BordureEtiquette";
            this.CHK_BordureEtiquette.Size = new System.Drawing.Size(15, 14);
            this.CHK_BordureEtiquette.TabIndex = 6;
            this.CHK_BordureEtiquette.UseVisualStyleBackColor = true;
            this.CHK_BordureEtiquette.CheckedChanged += new System.EventHandler(this.CHK_BordureEtiquette_CheckedChanged);
            // 
            // CMB_ThemeEtiquette
            // 
            this.CMB_ThemeEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_ThemeEtiquette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_ThemeEtiquette.FormattingEnabled = true;
            this.CMB_ThemeEtiquette.Location = new System.Drawing.Point(175, 73);
            this.CMB_ThemeEtiquette.Name = "CMB_ThemeEtiquette";
            this.CMB_ThemeEtiquette.Size = new System.Drawing.Size(131, 21);
            this.CMB_ThemeEtiquette.TabIndex = 5;
            this.CMB_ThemeEtiquette.SelectedIndexChanged += new System.EventHandler(this.CMB_ThemeEtiquette_SelectedIndexChanged);
            // 
            // LBL_ThemeEtiquette
            // 
            this.LBL_ThemeEtiquette.AutoSize = true;
            this.LBL_ThemeEtiquette.Location = new System.Drawing.Point(6, 76);
            this.LBL_ThemeEtiquette.Name = "LBL_ThemeEtiquette";
            this.LBL_ThemeEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_ThemeEtiquette.TabIndex = 4;
            this.LBL_ThemeEtiquette.Text = "label1";
            // 
            // CMB_OrientationJauge
            // 
            this.CMB_OrientationJauge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_OrientationJauge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_OrientationJauge.FormattingEnabled = true;
            this.CMB_OrientationJauge.Location = new System.Drawing.Point(175, 46);
            this.CMB_OrientationJauge.Name = "CMB_OrientationJauge";
            this.CMB_OrientationJauge.Size = new System.Drawing.Size(131, 21);
            this.CMB_OrientationJauge.TabIndex = 3;
            this.CMB_OrientationJauge.SelectedIndexChanged += new System.EventHandler(this.CMB_OrientationJauge_SelectedIndexChanged);
            // 
            // LBL_OrientationJauge
            // 
            this.LBL_OrientationJauge.AutoSize = true;
            this.LBL_OrientationJauge.Location = new System.Drawing.Point(6, 49);
            this.LBL_OrientationJauge.Name = "LBL_OrientationJauge";
            this.LBL_OrientationJauge.Size = new System.Drawing.Size(35, 13);
            this.LBL_OrientationJauge.TabIndex = 2;
            this.LBL_OrientationJauge.Text = "label1";
            // 
            // CMB_TypeEtiquette
            // 
            this.CMB_TypeEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_TypeEtiquette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_TypeEtiquette.FormattingEnabled = true;
            this.CMB_TypeEtiquette.Location = new System.Drawing.Point(175, 19);
            this.CMB_TypeEtiquette.Name = "CMB_TypeEtiquette";
            this.CMB_TypeEtiquette.Size = new System.Drawing.Size(131, 21);
            this.CMB_TypeEtiquette.TabIndex = 1;
            this.CMB_TypeEtiquette.SelectedIndexChanged += new System.EventHandler(this.CMB_TypeEtiquette_SelectedIndexChanged);
            // 
            // LBL_TypeEtiquette
            // 
            this.LBL_TypeEtiquette.AutoSize = true;
            this.LBL_TypeEtiquette.Location = new System.Drawing.Point(6, 22);
            this.LBL_TypeEtiquette.Name = "LBL_TypeEtiquette";
            this.LBL_TypeEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_TypeEtiquette.TabIndex = 0;
            this.LBL_TypeEtiquette.Text = "label1";
            // 
            // GB_Apparence_Valeur_Marquage
            // 
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_TracerMarquage);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_TracerBarre);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_AfficherUniteEtiquette);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_AfficherValeurEtiquette);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.CHK_TracerMarquage);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.CHK_TracerBarre);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_NombreSousDivisions);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.NUD_NombreSousDivisions);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_NombreMarquages);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.NUD_NombreMarquages);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.NUD_EtendueMin);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.NUD_EtendueMax);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_Etendue);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_EtendueMin);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.LBL_EtendueMax);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.CHK_AfficherUniteEtiquette);
            this.GB_Apparence_Valeur_Marquage.Controls.Add(this.CHK_AfficherValeurEtiquette);
            this.GB_Apparence_Valeur_Marquage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Valeur_Marquage.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Valeur_Marquage.Name = "GB_Apparence_Valeur_Marquage";
            this.GB_Apparence_Valeur_Marquage.Size = new System.Drawing.Size(370, 284);
            this.GB_Apparence_Valeur_Marquage.TabIndex = 0;
            this.GB_Apparence_Valeur_Marquage.TabStop = false;
            this.GB_Apparence_Valeur_Marquage.Text = "groupBox1";
            // 
            // LBL_TracerMarquage
            // 
            this.LBL_TracerMarquage.AutoSize = true;
            this.LBL_TracerMarquage.Location = new System.Drawing.Point(6, 198);
            this.LBL_TracerMarquage.Name = "LBL_TracerMarquage";
            this.LBL_TracerMarquage.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerMarquage.TabIndex = 49;
            this.LBL_TracerMarquage.Text = "label1";
            // 
            // LBL_TracerBarre
            // 
            this.LBL_TracerBarre.AutoSize = true;
            this.LBL_TracerBarre.Location = new System.Drawing.Point(6, 175);
            this.LBL_TracerBarre.Name = "LBL_TracerBarre";
            this.LBL_TracerBarre.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerBarre.TabIndex = 48;
            this.LBL_TracerBarre.Text = "label1";
            // 
            // LBL_AfficherUniteEtiquette
            // 
            this.LBL_AfficherUniteEtiquette.AutoSize = true;
            this.LBL_AfficherUniteEtiquette.Location = new System.Drawing.Point(6, 45);
            this.LBL_AfficherUniteEtiquette.Name = "LBL_AfficherUniteEtiquette";
            this.LBL_AfficherUniteEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_AfficherUniteEtiquette.TabIndex = 47;
            this.LBL_AfficherUniteEtiquette.Text = "label1";
            // 
            // LBL_AfficherValeurEtiquette
            // 
            this.LBL_AfficherValeurEtiquette.AutoSize = true;
            this.LBL_AfficherValeurEtiquette.Location = new System.Drawing.Point(6, 23);
            this.LBL_AfficherValeurEtiquette.Name = "LBL_AfficherValeurEtiquette";
            this.LBL_AfficherValeurEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_AfficherValeurEtiquette.TabIndex = 46;
            this.LBL_AfficherValeurEtiquette.Text = "label1";
            // 
            // CHK_TracerMarquage
            // 
            this.CHK_TracerMarquage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerMarquage.AutoSize = true;
            this.CHK_TracerMarquage.Checked = true;
            this.CHK_TracerMarquage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerMarquage.Location = new System.Drawing.Point(175, 198);
            this.CHK_TracerMarquage.Name = "CHK_TracerMarquage";
            this.CHK_TracerMarquage.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerMarquage.TabIndex = 21;
            this.CHK_TracerMarquage.UseVisualStyleBackColor = true;
            this.CHK_TracerMarquage.CheckedChanged += new System.EventHandler(this.CHK_TracerMarquage_CheckedChanged);
            // 
            // CHK_TracerBarre
            // 
            this.CHK_TracerBarre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerBarre.AutoSize = true;
            this.CHK_TracerBarre.Checked = true;
            this.CHK_TracerBarre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerBarre.Location = new System.Drawing.Point(175, 175);
            this.CHK_TracerBarre.Name = "CHK_TracerBarre";
            this.CHK_TracerBarre.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerBarre.TabIndex = 20;
            this.CHK_TracerBarre.UseVisualStyleBackColor = true;
            this.CHK_TracerBarre.CheckedChanged += new System.EventHandler(this.CHK_TracerBarre_CheckedChanged);
            // 
            // LBL_NombreSousDivisions
            // 
            this.LBL_NombreSousDivisions.AutoSize = true;
            this.LBL_NombreSousDivisions.Location = new System.Drawing.Point(6, 141);
            this.LBL_NombreSousDivisions.Name = "LBL_NombreSousDivisions";
            this.LBL_NombreSousDivisions.Size = new System.Drawing.Size(35, 13);
            this.LBL_NombreSousDivisions.TabIndex = 19;
            this.LBL_NombreSousDivisions.Text = "label1";
            // 
            // NUD_NombreSousDivisions
            // 
            this.NUD_NombreSousDivisions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_NombreSousDivisions.Location = new System.Drawing.Point(239, 140);
            this.NUD_NombreSousDivisions.Name = "NUD_NombreSousDivisions";
            this.NUD_NombreSousDivisions.Size = new System.Drawing.Size(55, 20);
            this.NUD_NombreSousDivisions.TabIndex = 18;
            this.NUD_NombreSousDivisions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NombreSousDivisions.ValueChanged += new System.EventHandler(this.NUD_NombreSousDivisions_ValueChanged);
            // 
            // LBL_NombreMarquages
            // 
            this.LBL_NombreMarquages.AutoSize = true;
            this.LBL_NombreMarquages.Location = new System.Drawing.Point(6, 115);
            this.LBL_NombreMarquages.Name = "LBL_NombreMarquages";
            this.LBL_NombreMarquages.Size = new System.Drawing.Size(35, 13);
            this.LBL_NombreMarquages.TabIndex = 17;
            this.LBL_NombreMarquages.Text = "label1";
            // 
            // NUD_NombreMarquages
            // 
            this.NUD_NombreMarquages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_NombreMarquages.Location = new System.Drawing.Point(239, 114);
            this.NUD_NombreMarquages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NombreMarquages.Name = "NUD_NombreMarquages";
            this.NUD_NombreMarquages.Size = new System.Drawing.Size(55, 20);
            this.NUD_NombreMarquages.TabIndex = 16;
            this.NUD_NombreMarquages.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_NombreMarquages.ValueChanged += new System.EventHandler(this.NUD_NombreMarquages_ValueChanged);
            // 
            // NUD_EtendueMin
            // 
            this.NUD_EtendueMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_EtendueMin.Location = new System.Drawing.Point(175, 88);
            this.NUD_EtendueMin.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.NUD_EtendueMin.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.NUD_EtendueMin.Name = "NUD_EtendueMin";
            this.NUD_EtendueMin.Size = new System.Drawing.Size(55, 20);
            this.NUD_EtendueMin.TabIndex = 15;
            this.NUD_EtendueMin.ValueChanged += new System.EventHandler(this.NUD_EtendueMin_ValueChanged);
            // 
            // NUD_EtendueMax
            // 
            this.NUD_EtendueMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_EtendueMax.Location = new System.Drawing.Point(239, 88);
            this.NUD_EtendueMax.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.NUD_EtendueMax.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.NUD_EtendueMax.Name = "NUD_EtendueMax";
            this.NUD_EtendueMax.Size = new System.Drawing.Size(55, 20);
            this.NUD_EtendueMax.TabIndex = 14;
            this.NUD_EtendueMax.ValueChanged += new System.EventHandler(this.NUD_EtendueMax_ValueChanged);
            // 
            // LBL_Etendue
            // 
            this.LBL_Etendue.AutoSize = true;
            this.LBL_Etendue.Location = new System.Drawing.Point(6, 90);
            this.LBL_Etendue.Name = "LBL_Etendue";
            this.LBL_Etendue.Size = new System.Drawing.Size(35, 13);
            this.LBL_Etendue.TabIndex = 13;
            this.LBL_Etendue.Text = "label1";
            // 
            // LBL_EtendueMin
            // 
            this.LBL_EtendueMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_EtendueMin.Location = new System.Drawing.Point(170, 72);
            this.LBL_EtendueMin.Name = "LBL_EtendueMin";
            this.LBL_EtendueMin.Size = new System.Drawing.Size(60, 13);
            this.LBL_EtendueMin.TabIndex = 12;
            this.LBL_EtendueMin.Text = "label1";
            this.LBL_EtendueMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LBL_EtendueMax
            // 
            this.LBL_EtendueMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_EtendueMax.Location = new System.Drawing.Point(236, 72);
            this.LBL_EtendueMax.Name = "LBL_EtendueMax";
            this.LBL_EtendueMax.Size = new System.Drawing.Size(58, 13);
            this.LBL_EtendueMax.TabIndex = 11;
            this.LBL_EtendueMax.Text = "label1";
            this.LBL_EtendueMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CHK_AfficherUniteEtiquette
            // 
            this.CHK_AfficherUniteEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_AfficherUniteEtiquette.AutoSize = true;
            this.CHK_AfficherUniteEtiquette.Checked = true;
            this.CHK_AfficherUniteEtiquette.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_AfficherUniteEtiquette.Location = new System.Drawing.Point(175, 45);
            this.CHK_AfficherUniteEtiquette.Name = "CHK_AfficherUniteEtiquette";
            this.CHK_AfficherUniteEtiquette.Size = new System.Drawing.Size(15, 14);
            this.CHK_AfficherUniteEtiquette.TabIndex = 8;
            this.CHK_AfficherUniteEtiquette.UseVisualStyleBackColor = true;
            this.CHK_AfficherUniteEtiquette.CheckedChanged += new System.EventHandler(this.CHK_AfficherUniteEtiquette_CheckedChanged);
            // 
            // CHK_AfficherValeurEtiquette
            // 
            this.CHK_AfficherValeurEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_AfficherValeurEtiquette.AutoSize = true;
            this.CHK_AfficherValeurEtiquette.Checked = true;
            this.CHK_AfficherValeurEtiquette.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_AfficherValeurEtiquette.Location = new System.Drawing.Point(175, 22);
            this.CHK_AfficherValeurEtiquette.Name = "CHK_AfficherValeurEtiquette";
            this.CHK_AfficherValeurEtiquette.Size = new System.Drawing.Size(15, 14);
            this.CHK_AfficherValeurEtiquette.TabIndex = 7;
            this.CHK_AfficherValeurEtiquette.UseVisualStyleBackColor = true;
            this.CHK_AfficherValeurEtiquette.CheckedChanged += new System.EventHandler(this.CHK_AfficherValeurEtiquette_CheckedChanged);
            // 
            // SC_Apparence_2
            // 
            this.SC_Apparence_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Apparence_2.IsSplitterFixed = true;
            this.SC_Apparence_2.Location = new System.Drawing.Point(0, 0);
            this.SC_Apparence_2.Name = "SC_Apparence_2";
            this.SC_Apparence_2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SC_Apparence_2.Panel1
            // 
            this.SC_Apparence_2.Panel1.Controls.Add(this.GB_Apparence_Titre);
            // 
            // SC_Apparence_2.Panel2
            // 
            this.SC_Apparence_2.Panel2.Controls.Add(this.GB_Apparence_Apercu);
            this.SC_Apparence_2.Size = new System.Drawing.Size(445, 521);
            this.SC_Apparence_2.SplitterDistance = 233;
            this.SC_Apparence_2.TabIndex = 0;
            // 
            // GB_Apparence_Titre
            // 
            this.GB_Apparence_Titre.Controls.Add(this.PB_CouleurFondTitre);
            this.GB_Apparence_Titre.Controls.Add(this.LBL_CouleurFondTitre);
            this.GB_Apparence_Titre.Controls.Add(this.PB_CouleurTitre);
            this.GB_Apparence_Titre.Controls.Add(this.LBL_CouleurTitre);
            this.GB_Apparence_Titre.Controls.Add(this.BTN_PoliceTitre);
            this.GB_Apparence_Titre.Controls.Add(this.LBL_PoliceTitre);
            this.GB_Apparence_Titre.Controls.Add(this.TXT_TitrePerso);
            this.GB_Apparence_Titre.Controls.Add(this.TXT_TitreAuto);
            this.GB_Apparence_Titre.Controls.Add(this.RDB_TitrePerso);
            this.GB_Apparence_Titre.Controls.Add(this.RDB_TitreAutomatique);
            this.GB_Apparence_Titre.Controls.Add(this.RDB_TitreSansTitre);
            this.GB_Apparence_Titre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Titre.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Titre.Name = "GB_Apparence_Titre";
            this.GB_Apparence_Titre.Size = new System.Drawing.Size(445, 233);
            this.GB_Apparence_Titre.TabIndex = 0;
            this.GB_Apparence_Titre.TabStop = false;
            this.GB_Apparence_Titre.Text = "groupBox1";
            // 
            // PB_CouleurFondTitre
            // 
            this.PB_CouleurFondTitre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurFondTitre.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurFondTitre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurFondTitre.Location = new System.Drawing.Point(306, 155);
            this.PB_CouleurFondTitre.Name = "PB_CouleurFondTitre";
            this.PB_CouleurFondTitre.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurFondTitre.TabIndex = 43;
            this.PB_CouleurFondTitre.TabStop = false;
            this.PB_CouleurFondTitre.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurFondTitre.Click += new System.EventHandler(this.PB_CouleurFondTitre_Click);
            this.PB_CouleurFondTitre.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurFondTitre.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurFondTitre
            // 
            this.LBL_CouleurFondTitre.AutoSize = true;
            this.LBL_CouleurFondTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurFondTitre.Location = new System.Drawing.Point(6, 158);
            this.LBL_CouleurFondTitre.Name = "LBL_CouleurFondTitre";
            this.LBL_CouleurFondTitre.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurFondTitre.TabIndex = 42;
            this.LBL_CouleurFondTitre.Text = "label1";
            // 
            // PB_CouleurTitre
            // 
            this.PB_CouleurTitre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurTitre.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurTitre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurTitre.Location = new System.Drawing.Point(306, 129);
            this.PB_CouleurTitre.Name = "PB_CouleurTitre";
            this.PB_CouleurTitre.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurTitre.TabIndex = 41;
            this.PB_CouleurTitre.TabStop = false;
            this.PB_CouleurTitre.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurTitre.Click += new System.EventHandler(this.PB_CouleurTitre_Click);
            this.PB_CouleurTitre.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurTitre.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurTitre
            // 
            this.LBL_CouleurTitre.AutoSize = true;
            this.LBL_CouleurTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurTitre.Location = new System.Drawing.Point(6, 132);
            this.LBL_CouleurTitre.Name = "LBL_CouleurTitre";
            this.LBL_CouleurTitre.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurTitre.TabIndex = 40;
            this.LBL_CouleurTitre.Text = "label1";
            // 
            // BTN_PoliceTitre
            // 
            this.BTN_PoliceTitre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_PoliceTitre.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.BTN_PoliceTitre.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BTN_PoliceTitre.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gray;
            this.BTN_PoliceTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_PoliceTitre.Location = new System.Drawing.Point(306, 100);
            this.BTN_PoliceTitre.Name = "BTN_PoliceTitre";
            this.BTN_PoliceTitre.Size = new System.Drawing.Size(133, 23);
            this.BTN_PoliceTitre.TabIndex = 19;
            this.BTN_PoliceTitre.Text = "button1";
            this.BTN_PoliceTitre.UseVisualStyleBackColor = true;
            this.BTN_PoliceTitre.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.BTN_PoliceTitre.Click += new System.EventHandler(this.BTN_PoliceValeur_Click);
            this.BTN_PoliceTitre.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            // 
            // LBL_PoliceTitre
            // 
            this.LBL_PoliceTitre.AutoSize = true;
            this.LBL_PoliceTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_PoliceTitre.Location = new System.Drawing.Point(6, 105);
            this.LBL_PoliceTitre.Name = "LBL_PoliceTitre";
            this.LBL_PoliceTitre.Size = new System.Drawing.Size(35, 13);
            this.LBL_PoliceTitre.TabIndex = 18;
            this.LBL_PoliceTitre.Text = "label1";
            // 
            // TXT_TitrePerso
            // 
            this.TXT_TitrePerso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_TitrePerso.Location = new System.Drawing.Point(306, 74);
            this.TXT_TitrePerso.Name = "TXT_TitrePerso";
            this.TXT_TitrePerso.Size = new System.Drawing.Size(133, 20);
            this.TXT_TitrePerso.TabIndex = 4;
            this.TXT_TitrePerso.TextChanged += new System.EventHandler(this.TXT_TitrePerso_TextChanged);
            // 
            // TXT_TitreAuto
            // 
            this.TXT_TitreAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_TitreAuto.Location = new System.Drawing.Point(306, 47);
            this.TXT_TitreAuto.Name = "TXT_TitreAuto";
            this.TXT_TitreAuto.ReadOnly = true;
            this.TXT_TitreAuto.Size = new System.Drawing.Size(133, 20);
            this.TXT_TitreAuto.TabIndex = 3;
            // 
            // RDB_TitrePerso
            // 
            this.RDB_TitrePerso.AutoSize = true;
            this.RDB_TitrePerso.Location = new System.Drawing.Point(6, 74);
            this.RDB_TitrePerso.Name = "RDB_TitrePerso";
            this.RDB_TitrePerso.Size = new System.Drawing.Size(85, 17);
            this.RDB_TitrePerso.TabIndex = 2;
            this.RDB_TitrePerso.Text = "radioButton1";
            this.RDB_TitrePerso.UseVisualStyleBackColor = true;
            this.RDB_TitrePerso.CheckedChanged += new System.EventHandler(this.RDB_TitrePerso_CheckedChanged);
            // 
            // RDB_TitreAutomatique
            // 
            this.RDB_TitreAutomatique.AutoSize = true;
            this.RDB_TitreAutomatique.Location = new System.Drawing.Point(6, 47);
            this.RDB_TitreAutomatique.Name = "RDB_TitreAutomatique";
            this.RDB_TitreAutomatique.Size = new System.Drawing.Size(85, 17);
            this.RDB_TitreAutomatique.TabIndex = 1;
            this.RDB_TitreAutomatique.Text = "radioButton1";
            this.RDB_TitreAutomatique.UseVisualStyleBackColor = true;
            this.RDB_TitreAutomatique.CheckedChanged += new System.EventHandler(this.RDB_TitreAutomatique_CheckedChanged);
            // 
            // RDB_TitreSansTitre
            // 
            this.RDB_TitreSansTitre.AutoSize = true;
            this.RDB_TitreSansTitre.Checked = true;
            this.RDB_TitreSansTitre.Location = new System.Drawing.Point(6, 20);
            this.RDB_TitreSansTitre.Name = "RDB_TitreSansTitre";
            this.RDB_TitreSansTitre.Size = new System.Drawing.Size(85, 17);
            this.RDB_TitreSansTitre.TabIndex = 0;
            this.RDB_TitreSansTitre.TabStop = true;
            this.RDB_TitreSansTitre.Text = "radioButton1";
            this.RDB_TitreSansTitre.UseVisualStyleBackColor = true;
            this.RDB_TitreSansTitre.CheckedChanged += new System.EventHandler(this.RDB_TitreSansTitre_CheckedChanged);
            // 
            // GB_Apparence_Apercu
            // 
            this.GB_Apparence_Apercu.BackColor = System.Drawing.Color.Transparent;
            this.GB_Apparence_Apercu.Controls.Add(this.LBL_ValeurApercu);
            this.GB_Apparence_Apercu.Controls.Add(this.NUD_ApercuValeur);
            this.GB_Apparence_Apercu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Apercu.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Apercu.Name = "GB_Apparence_Apercu";
            this.GB_Apparence_Apercu.Size = new System.Drawing.Size(445, 284);
            this.GB_Apparence_Apercu.TabIndex = 0;
            this.GB_Apparence_Apercu.TabStop = false;
            this.GB_Apparence_Apercu.Text = "groupBox1";
            // 
            // LBL_ValeurApercu
            // 
            this.LBL_ValeurApercu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_ValeurApercu.AutoSize = true;
            this.LBL_ValeurApercu.Location = new System.Drawing.Point(404, 16);
            this.LBL_ValeurApercu.Name = "LBL_ValeurApercu";
            this.LBL_ValeurApercu.Size = new System.Drawing.Size(35, 13);
            this.LBL_ValeurApercu.TabIndex = 1;
            this.LBL_ValeurApercu.Text = "label1";
            // 
            // NUD_ApercuValeur
            // 
            this.NUD_ApercuValeur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_ApercuValeur.DecimalPlaces = 1;
            this.NUD_ApercuValeur.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NUD_ApercuValeur.Location = new System.Drawing.Point(390, 32);
            this.NUD_ApercuValeur.Name = "NUD_ApercuValeur";
            this.NUD_ApercuValeur.Size = new System.Drawing.Size(49, 20);
            this.NUD_ApercuValeur.TabIndex = 0;
            this.NUD_ApercuValeur.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NUD_ApercuValeur.ValueChanged += new System.EventHandler(this.NUD_ApercuValeur_ValueChanged);
            // 
            // TABP_Alarme
            // 
            this.TABP_Alarme.BackColor = System.Drawing.Color.Transparent;
            this.TABP_Alarme.Controls.Add(this.SC_Apparence_2_1);
            this.TABP_Alarme.Location = new System.Drawing.Point(4, 22);
            this.TABP_Alarme.Name = "TABP_Alarme";
            this.TABP_Alarme.Padding = new System.Windows.Forms.Padding(3);
            this.TABP_Alarme.Size = new System.Drawing.Size(825, 527);
            this.TABP_Alarme.TabIndex = 1;
            this.TABP_Alarme.Text = "tabPage2";
            this.TABP_Alarme.UseVisualStyleBackColor = true;
            // 
            // SC_Apparence_2_1
            // 
            this.SC_Apparence_2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Apparence_2_1.IsSplitterFixed = true;
            this.SC_Apparence_2_1.Location = new System.Drawing.Point(3, 3);
            this.SC_Apparence_2_1.Name = "SC_Apparence_2_1";
            // 
            // SC_Apparence_2_1.Panel1
            // 
            this.SC_Apparence_2_1.Panel1.Controls.Add(this.GB_Apparence_Seuils);
            // 
            // SC_Apparence_2_1.Panel2
            // 
            this.SC_Apparence_2_1.Panel2.Controls.Add(this.SC_Apparence_2_3);
            this.SC_Apparence_2_1.Size = new System.Drawing.Size(819, 521);
            this.SC_Apparence_2_1.SplitterDistance = 370;
            this.SC_Apparence_2_1.TabIndex = 1;
            // 
            // GB_Apparence_Seuils
            // 
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_TracerZoneAlarme);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_TracerZoneNormale);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_TracerSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_AfficherSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_UtiliserSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_TracerSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_AfficherSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_UtiliserSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_CouleurZone);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_TracerZoneAlarme);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_TracerZoneNormale);
            this.GB_Apparence_Seuils.Controls.Add(this.PB_TracerZoneAlarme);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_ValeurSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.PB_TracerZoneNormale);
            this.GB_Apparence_Seuils.Controls.Add(this.NUD_ValeurSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_TracerSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_AfficherSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_UtiliserSeuil2);
            this.GB_Apparence_Seuils.Controls.Add(this.LBL_ValeurSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.NUD_ValeurSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_TracerSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_AfficherSeuil1);
            this.GB_Apparence_Seuils.Controls.Add(this.CHK_UtiliserSeuil1);
            this.GB_Apparence_Seuils.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Seuils.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Seuils.Name = "GB_Apparence_Seuils";
            this.GB_Apparence_Seuils.Size = new System.Drawing.Size(370, 521);
            this.GB_Apparence_Seuils.TabIndex = 0;
            this.GB_Apparence_Seuils.TabStop = false;
            this.GB_Apparence_Seuils.Text = "groupBox1";
            // 
            // LBL_TracerZoneAlarme
            // 
            this.LBL_TracerZoneAlarme.AutoSize = true;
            this.LBL_TracerZoneAlarme.Location = new System.Drawing.Point(6, 264);
            this.LBL_TracerZoneAlarme.Name = "LBL_TracerZoneAlarme";
            this.LBL_TracerZoneAlarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerZoneAlarme.TabIndex = 58;
            this.LBL_TracerZoneAlarme.Text = "label2";
            // 
            // LBL_TracerZoneNormale
            // 
            this.LBL_TracerZoneNormale.AutoSize = true;
            this.LBL_TracerZoneNormale.Location = new System.Drawing.Point(6, 238);
            this.LBL_TracerZoneNormale.Name = "LBL_TracerZoneNormale";
            this.LBL_TracerZoneNormale.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerZoneNormale.TabIndex = 57;
            this.LBL_TracerZoneNormale.Text = "label1";
            // 
            // LBL_TracerSeuil2
            // 
            this.LBL_TracerSeuil2.AutoSize = true;
            this.LBL_TracerSeuil2.Location = new System.Drawing.Point(6, 160);
            this.LBL_TracerSeuil2.Name = "LBL_TracerSeuil2";
            this.LBL_TracerSeuil2.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerSeuil2.TabIndex = 56;
            this.LBL_TracerSeuil2.Text = "label3";
            // 
            // LBL_AfficherSeuil2
            // 
            this.LBL_AfficherSeuil2.AutoSize = true;
            this.LBL_AfficherSeuil2.Location = new System.Drawing.Point(6, 137);
            this.LBL_AfficherSeuil2.Name = "LBL_AfficherSeuil2";
            this.LBL_AfficherSeuil2.Size = new System.Drawing.Size(35, 13);
            this.LBL_AfficherSeuil2.TabIndex = 55;
            this.LBL_AfficherSeuil2.Text = "label2";
            // 
            // LBL_UtiliserSeuil2
            // 
            this.LBL_UtiliserSeuil2.AutoSize = true;
            this.LBL_UtiliserSeuil2.Location = new System.Drawing.Point(6, 115);
            this.LBL_UtiliserSeuil2.Name = "LBL_UtiliserSeuil2";
            this.LBL_UtiliserSeuil2.Size = new System.Drawing.Size(35, 13);
            this.LBL_UtiliserSeuil2.TabIndex = 54;
            this.LBL_UtiliserSeuil2.Text = "label1";
            // 
            // LBL_TracerSeuil1
            // 
            this.LBL_TracerSeuil1.AutoSize = true;
            this.LBL_TracerSeuil1.Location = new System.Drawing.Point(6, 61);
            this.LBL_TracerSeuil1.Name = "LBL_TracerSeuil1";
            this.LBL_TracerSeuil1.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerSeuil1.TabIndex = 53;
            this.LBL_TracerSeuil1.Text = "label3";
            // 
            // LBL_AfficherSeuil1
            // 
            this.LBL_AfficherSeuil1.AutoSize = true;
            this.LBL_AfficherSeuil1.Location = new System.Drawing.Point(6, 38);
            this.LBL_AfficherSeuil1.Name = "LBL_AfficherSeuil1";
            this.LBL_AfficherSeuil1.Size = new System.Drawing.Size(35, 13);
            this.LBL_AfficherSeuil1.TabIndex = 52;
            this.LBL_AfficherSeuil1.Text = "label2";
            // 
            // LBL_UtiliserSeuil1
            // 
            this.LBL_UtiliserSeuil1.AutoSize = true;
            this.LBL_UtiliserSeuil1.Location = new System.Drawing.Point(6, 16);
            this.LBL_UtiliserSeuil1.Name = "LBL_UtiliserSeuil1";
            this.LBL_UtiliserSeuil1.Size = new System.Drawing.Size(35, 13);
            this.LBL_UtiliserSeuil1.TabIndex = 51;
            this.LBL_UtiliserSeuil1.Text = "label1";
            // 
            // LBL_CouleurZone
            // 
            this.LBL_CouleurZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_CouleurZone.Location = new System.Drawing.Point(216, 219);
            this.LBL_CouleurZone.Name = "LBL_CouleurZone";
            this.LBL_CouleurZone.Size = new System.Drawing.Size(58, 13);
            this.LBL_CouleurZone.TabIndex = 50;
            this.LBL_CouleurZone.Text = "label1";
            this.LBL_CouleurZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CHK_TracerZoneAlarme
            // 
            this.CHK_TracerZoneAlarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerZoneAlarme.AutoSize = true;
            this.CHK_TracerZoneAlarme.Checked = true;
            this.CHK_TracerZoneAlarme.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerZoneAlarme.Location = new System.Drawing.Point(187, 264);
            this.CHK_TracerZoneAlarme.Name = "CHK_TracerZoneAlarme";
            this.CHK_TracerZoneAlarme.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerZoneAlarme.TabIndex = 49;
            this.CHK_TracerZoneAlarme.UseVisualStyleBackColor = true;
            this.CHK_TracerZoneAlarme.CheckedChanged += new System.EventHandler(this.CHK_TracerZoneAlarme_CheckedChanged);
            // 
            // CHK_TracerZoneNormale
            // 
            this.CHK_TracerZoneNormale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerZoneNormale.AutoSize = true;
            this.CHK_TracerZoneNormale.Checked = true;
            this.CHK_TracerZoneNormale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerZoneNormale.Location = new System.Drawing.Point(187, 238);
            this.CHK_TracerZoneNormale.Name = "CHK_TracerZoneNormale";
            this.CHK_TracerZoneNormale.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerZoneNormale.TabIndex = 48;
            this.CHK_TracerZoneNormale.UseVisualStyleBackColor = true;
            this.CHK_TracerZoneNormale.CheckedChanged += new System.EventHandler(this.CHK_TracerZoneNormale_CheckedChanged);
            // 
            // PB_TracerZoneAlarme
            // 
            this.PB_TracerZoneAlarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TracerZoneAlarme.BackColor = System.Drawing.Color.LightBlue;
            this.PB_TracerZoneAlarme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_TracerZoneAlarme.Location = new System.Drawing.Point(223, 261);
            this.PB_TracerZoneAlarme.Name = "PB_TracerZoneAlarme";
            this.PB_TracerZoneAlarme.Size = new System.Drawing.Size(39, 20);
            this.PB_TracerZoneAlarme.TabIndex = 47;
            this.PB_TracerZoneAlarme.TabStop = false;
            this.PB_TracerZoneAlarme.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_TracerZoneAlarme.Click += new System.EventHandler(this.PB_TracerZoneAlarme_Click);
            this.PB_TracerZoneAlarme.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_TracerZoneAlarme.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_ValeurSeuil2
            // 
            this.LBL_ValeurSeuil2.AutoSize = true;
            this.LBL_ValeurSeuil2.Location = new System.Drawing.Point(6, 189);
            this.LBL_ValeurSeuil2.Name = "LBL_ValeurSeuil2";
            this.LBL_ValeurSeuil2.Size = new System.Drawing.Size(35, 13);
            this.LBL_ValeurSeuil2.TabIndex = 26;
            this.LBL_ValeurSeuil2.Text = "label1";
            // 
            // PB_TracerZoneNormale
            // 
            this.PB_TracerZoneNormale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_TracerZoneNormale.BackColor = System.Drawing.Color.LightBlue;
            this.PB_TracerZoneNormale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_TracerZoneNormale.Location = new System.Drawing.Point(223, 238);
            this.PB_TracerZoneNormale.Name = "PB_TracerZoneNormale";
            this.PB_TracerZoneNormale.Size = new System.Drawing.Size(39, 20);
            this.PB_TracerZoneNormale.TabIndex = 45;
            this.PB_TracerZoneNormale.TabStop = false;
            this.PB_TracerZoneNormale.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_TracerZoneNormale.Click += new System.EventHandler(this.PB_TracerZoneNormale_Click);
            this.PB_TracerZoneNormale.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_TracerZoneNormale.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // NUD_ValeurSeuil2
            // 
            this.NUD_ValeurSeuil2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_ValeurSeuil2.Location = new System.Drawing.Point(187, 187);
            this.NUD_ValeurSeuil2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_ValeurSeuil2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.NUD_ValeurSeuil2.Name = "NUD_ValeurSeuil2";
            this.NUD_ValeurSeuil2.Size = new System.Drawing.Size(51, 20);
            this.NUD_ValeurSeuil2.TabIndex = 25;
            this.NUD_ValeurSeuil2.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.NUD_ValeurSeuil2.ValueChanged += new System.EventHandler(this.NUD_ValeurSeuil2_ValueChanged);
            // 
            // CHK_TracerSeuil2
            // 
            this.CHK_TracerSeuil2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerSeuil2.AutoSize = true;
            this.CHK_TracerSeuil2.Checked = true;
            this.CHK_TracerSeuil2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerSeuil2.Location = new System.Drawing.Point(187, 160);
            this.CHK_TracerSeuil2.Name = "CHK_TracerSeuil2";
            this.CHK_TracerSeuil2.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerSeuil2.TabIndex = 24;
            this.CHK_TracerSeuil2.UseVisualStyleBackColor = true;
            this.CHK_TracerSeuil2.CheckedChanged += new System.EventHandler(this.CHK_TracerSeuil2_CheckedChanged);
            // 
            // CHK_AfficherSeuil2
            // 
            this.CHK_AfficherSeuil2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_AfficherSeuil2.AutoSize = true;
            this.CHK_AfficherSeuil2.Checked = true;
            this.CHK_AfficherSeuil2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_AfficherSeuil2.Location = new System.Drawing.Point(187, 137);
            this.CHK_AfficherSeuil2.Name = "CHK_AfficherSeuil2";
            this.CHK_AfficherSeuil2.Size = new System.Drawing.Size(15, 14);
            this.CHK_AfficherSeuil2.TabIndex = 23;
            this.CHK_AfficherSeuil2.UseVisualStyleBackColor = true;
            this.CHK_AfficherSeuil2.CheckedChanged += new System.EventHandler(this.CHK_AfficherSeuil2_CheckedChanged);
            // 
            // CHK_UtiliserSeuil2
            // 
            this.CHK_UtiliserSeuil2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_UtiliserSeuil2.AutoSize = true;
            this.CHK_UtiliserSeuil2.Checked = true;
            this.CHK_UtiliserSeuil2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_UtiliserSeuil2.Location = new System.Drawing.Point(187, 114);
            this.CHK_UtiliserSeuil2.Name = "CHK_UtiliserSeuil2";
            this.CHK_UtiliserSeuil2.Size = new System.Drawing.Size(15, 14);
            this.CHK_UtiliserSeuil2.TabIndex = 22;
            this.CHK_UtiliserSeuil2.UseVisualStyleBackColor = true;
            this.CHK_UtiliserSeuil2.CheckedChanged += new System.EventHandler(this.CHK_UtiliserSeuil2_CheckedChanged);
            // 
            // LBL_ValeurSeuil1
            // 
            this.LBL_ValeurSeuil1.AutoSize = true;
            this.LBL_ValeurSeuil1.Location = new System.Drawing.Point(6, 90);
            this.LBL_ValeurSeuil1.Name = "LBL_ValeurSeuil1";
            this.LBL_ValeurSeuil1.Size = new System.Drawing.Size(35, 13);
            this.LBL_ValeurSeuil1.TabIndex = 21;
            this.LBL_ValeurSeuil1.Text = "label1";
            // 
            // NUD_ValeurSeuil1
            // 
            this.NUD_ValeurSeuil1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_ValeurSeuil1.Location = new System.Drawing.Point(187, 88);
            this.NUD_ValeurSeuil1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_ValeurSeuil1.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.NUD_ValeurSeuil1.Name = "NUD_ValeurSeuil1";
            this.NUD_ValeurSeuil1.Size = new System.Drawing.Size(51, 20);
            this.NUD_ValeurSeuil1.TabIndex = 20;
            this.NUD_ValeurSeuil1.Value = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.NUD_ValeurSeuil1.ValueChanged += new System.EventHandler(this.NUD_ValeurSeuil1_ValueChanged);
            // 
            // CHK_TracerSeuil1
            // 
            this.CHK_TracerSeuil1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerSeuil1.AutoSize = true;
            this.CHK_TracerSeuil1.Checked = true;
            this.CHK_TracerSeuil1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerSeuil1.Location = new System.Drawing.Point(187, 61);
            this.CHK_TracerSeuil1.Name = "CHK_TracerSeuil1";
            this.CHK_TracerSeuil1.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerSeuil1.TabIndex = 9;
            this.CHK_TracerSeuil1.UseVisualStyleBackColor = true;
            this.CHK_TracerSeuil1.CheckedChanged += new System.EventHandler(this.CHK_TracerSeuil1_CheckedChanged);
            // 
            // CHK_AfficherSeuil1
            // 
            this.CHK_AfficherSeuil1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_AfficherSeuil1.AutoSize = true;
            this.CHK_AfficherSeuil1.Checked = true;
            this.CHK_AfficherSeuil1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_AfficherSeuil1.Location = new System.Drawing.Point(187, 38);
            this.CHK_AfficherSeuil1.Name = "CHK_AfficherSeuil1";
            this.CHK_AfficherSeuil1.Size = new System.Drawing.Size(15, 14);
            this.CHK_AfficherSeuil1.TabIndex = 8;
            this.CHK_AfficherSeuil1.UseVisualStyleBackColor = true;
            this.CHK_AfficherSeuil1.CheckedChanged += new System.EventHandler(this.CHK_AfficherSeuil1_CheckedChanged);
            // 
            // CHK_UtiliserSeuil1
            // 
            this.CHK_UtiliserSeuil1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_UtiliserSeuil1.AutoSize = true;
            this.CHK_UtiliserSeuil1.Checked = true;
            this.CHK_UtiliserSeuil1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_UtiliserSeuil1.Location = new System.Drawing.Point(187, 15);
            this.CHK_UtiliserSeuil1.Name = "CHK_UtiliserSeuil1";
            this.CHK_UtiliserSeuil1.Size = new System.Drawing.Size(15, 14);
            this.CHK_UtiliserSeuil1.TabIndex = 7;
            this.CHK_UtiliserSeuil1.UseVisualStyleBackColor = true;
            this.CHK_UtiliserSeuil1.CheckedChanged += new System.EventHandler(this.CHK_UtiliserSeuil1_CheckedChanged);
            // 
            // SC_Apparence_2_3
            // 
            this.SC_Apparence_2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Apparence_2_3.IsSplitterFixed = true;
            this.SC_Apparence_2_3.Location = new System.Drawing.Point(0, 0);
            this.SC_Apparence_2_3.Name = "SC_Apparence_2_3";
            this.SC_Apparence_2_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SC_Apparence_2_3.Panel1
            // 
            this.SC_Apparence_2_3.Panel1.Controls.Add(this.GB_Apparence_Voyant);
            // 
            // SC_Apparence_2_3.Panel2
            // 
            this.SC_Apparence_2_3.Panel2.Controls.Add(this.GB_Apparence_Apercu_2);
            this.SC_Apparence_2_3.Size = new System.Drawing.Size(445, 521);
            this.SC_Apparence_2_3.SplitterDistance = 244;
            this.SC_Apparence_2_3.TabIndex = 0;
            // 
            // GB_Apparence_Voyant
            // 
            this.GB_Apparence_Voyant.Controls.Add(this.LBL_VoyantAlarmeClignotant);
            this.GB_Apparence_Voyant.Controls.Add(this.LBL_AfficherVoyantEtiquette);
            this.GB_Apparence_Voyant.Controls.Add(this.PB_CouleurNormal);
            this.GB_Apparence_Voyant.Controls.Add(this.LBL_CouleurNormal);
            this.GB_Apparence_Voyant.Controls.Add(this.PB_CouleurInactif);
            this.GB_Apparence_Voyant.Controls.Add(this.LBL_CouleurInactif);
            this.GB_Apparence_Voyant.Controls.Add(this.PB_CouleurAlarme);
            this.GB_Apparence_Voyant.Controls.Add(this.LBL_CouleurAlarme);
            this.GB_Apparence_Voyant.Controls.Add(this.CHK_VoyantAlarmeClignotant);
            this.GB_Apparence_Voyant.Controls.Add(this.CHK_AfficherVoyantEtiquette);
            this.GB_Apparence_Voyant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Voyant.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Voyant.Name = "GB_Apparence_Voyant";
            this.GB_Apparence_Voyant.Size = new System.Drawing.Size(445, 244);
            this.GB_Apparence_Voyant.TabIndex = 0;
            this.GB_Apparence_Voyant.TabStop = false;
            this.GB_Apparence_Voyant.Text = "groupBox1";
            // 
            // LBL_VoyantAlarmeClignotant
            // 
            this.LBL_VoyantAlarmeClignotant.AutoSize = true;
            this.LBL_VoyantAlarmeClignotant.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_VoyantAlarmeClignotant.Location = new System.Drawing.Point(6, 38);
            this.LBL_VoyantAlarmeClignotant.Name = "LBL_VoyantAlarmeClignotant";
            this.LBL_VoyantAlarmeClignotant.Size = new System.Drawing.Size(35, 13);
            this.LBL_VoyantAlarmeClignotant.TabIndex = 44;
            this.LBL_VoyantAlarmeClignotant.Text = "label1";
            // 
            // LBL_AfficherVoyantEtiquette
            // 
            this.LBL_AfficherVoyantEtiquette.AutoSize = true;
            this.LBL_AfficherVoyantEtiquette.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_AfficherVoyantEtiquette.Location = new System.Drawing.Point(6, 16);
            this.LBL_AfficherVoyantEtiquette.Name = "LBL_AfficherVoyantEtiquette";
            this.LBL_AfficherVoyantEtiquette.Size = new System.Drawing.Size(35, 13);
            this.LBL_AfficherVoyantEtiquette.TabIndex = 43;
            this.LBL_AfficherVoyantEtiquette.Text = "label1";
            // 
            // PB_CouleurNormal
            // 
            this.PB_CouleurNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurNormal.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurNormal.Location = new System.Drawing.Point(262, 110);
            this.PB_CouleurNormal.Name = "PB_CouleurNormal";
            this.PB_CouleurNormal.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurNormal.TabIndex = 42;
            this.PB_CouleurNormal.TabStop = false;
            this.PB_CouleurNormal.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurNormal.Click += new System.EventHandler(this.PB_CouleurNormal_Click);
            this.PB_CouleurNormal.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurNormal.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurNormal
            // 
            this.LBL_CouleurNormal.AutoSize = true;
            this.LBL_CouleurNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurNormal.Location = new System.Drawing.Point(6, 114);
            this.LBL_CouleurNormal.Name = "LBL_CouleurNormal";
            this.LBL_CouleurNormal.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurNormal.TabIndex = 41;
            this.LBL_CouleurNormal.Text = "label1";
            // 
            // PB_CouleurInactif
            // 
            this.PB_CouleurInactif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurInactif.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurInactif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurInactif.Location = new System.Drawing.Point(262, 84);
            this.PB_CouleurInactif.Name = "PB_CouleurInactif";
            this.PB_CouleurInactif.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurInactif.TabIndex = 40;
            this.PB_CouleurInactif.TabStop = false;
            this.PB_CouleurInactif.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurInactif.Click += new System.EventHandler(this.PB_CouleurInactif_Click);
            this.PB_CouleurInactif.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurInactif.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurInactif
            // 
            this.LBL_CouleurInactif.AutoSize = true;
            this.LBL_CouleurInactif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurInactif.Location = new System.Drawing.Point(6, 88);
            this.LBL_CouleurInactif.Name = "LBL_CouleurInactif";
            this.LBL_CouleurInactif.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurInactif.TabIndex = 39;
            this.LBL_CouleurInactif.Text = "label1";
            // 
            // PB_CouleurAlarme
            // 
            this.PB_CouleurAlarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurAlarme.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurAlarme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurAlarme.Location = new System.Drawing.Point(262, 58);
            this.PB_CouleurAlarme.Name = "PB_CouleurAlarme";
            this.PB_CouleurAlarme.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurAlarme.TabIndex = 38;
            this.PB_CouleurAlarme.TabStop = false;
            this.PB_CouleurAlarme.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurAlarme.Click += new System.EventHandler(this.PB_CouleurAlarme_Click);
            this.PB_CouleurAlarme.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurAlarme.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurAlarme
            // 
            this.LBL_CouleurAlarme.AutoSize = true;
            this.LBL_CouleurAlarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurAlarme.Location = new System.Drawing.Point(6, 62);
            this.LBL_CouleurAlarme.Name = "LBL_CouleurAlarme";
            this.LBL_CouleurAlarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurAlarme.TabIndex = 37;
            this.LBL_CouleurAlarme.Text = "label1";
            // 
            // CHK_VoyantAlarmeClignotant
            // 
            this.CHK_VoyantAlarmeClignotant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_VoyantAlarmeClignotant.AutoSize = true;
            this.CHK_VoyantAlarmeClignotant.Checked = true;
            this.CHK_VoyantAlarmeClignotant.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_VoyantAlarmeClignotant.Location = new System.Drawing.Point(262, 38);
            this.CHK_VoyantAlarmeClignotant.Name = "CHK_VoyantAlarmeClignotant";
            this.CHK_VoyantAlarmeClignotant.Size = new System.Drawing.Size(15, 14);
            this.CHK_VoyantAlarmeClignotant.TabIndex = 9;
            this.CHK_VoyantAlarmeClignotant.UseVisualStyleBackColor = true;
            this.CHK_VoyantAlarmeClignotant.CheckedChanged += new System.EventHandler(this.CHK_VoyantAlarmeClignotant_CheckedChanged);
            // 
            // CHK_AfficherVoyantEtiquette
            // 
            this.CHK_AfficherVoyantEtiquette.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_AfficherVoyantEtiquette.AutoSize = true;
            this.CHK_AfficherVoyantEtiquette.Checked = true;
            this.CHK_AfficherVoyantEtiquette.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_AfficherVoyantEtiquette.Location = new System.Drawing.Point(262, 15);
            this.CHK_AfficherVoyantEtiquette.Name = "CHK_AfficherVoyantEtiquette";
            this.CHK_AfficherVoyantEtiquette.Size = new System.Drawing.Size(15, 14);
            this.CHK_AfficherVoyantEtiquette.TabIndex = 8;
            this.CHK_AfficherVoyantEtiquette.UseVisualStyleBackColor = true;
            this.CHK_AfficherVoyantEtiquette.CheckedChanged += new System.EventHandler(this.CHK_AfficherVoyantEtiquette_CheckedChanged);
            // 
            // GB_Apparence_Apercu_2
            // 
            this.GB_Apparence_Apercu_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Apparence_Apercu_2.Location = new System.Drawing.Point(0, 0);
            this.GB_Apparence_Apercu_2.Name = "GB_Apparence_Apercu_2";
            this.GB_Apparence_Apercu_2.Size = new System.Drawing.Size(445, 273);
            this.GB_Apparence_Apercu_2.TabIndex = 0;
            this.GB_Apparence_Apercu_2.TabStop = false;
            this.GB_Apparence_Apercu_2.Text = "groupBox1";
            // 
            // PNL_Alarme
            // 
            this.PNL_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Alarme.Controls.Add(this.PNLC_Alarme);
            this.PNL_Alarme.Location = new System.Drawing.Point(503, 15);
            this.PNL_Alarme.Name = "PNL_Alarme";
            this.PNL_Alarme.Size = new System.Drawing.Size(711, 553);
            this.PNL_Alarme.TabIndex = 1;
            // 
            // PNLC_Alarme
            // 
            this.PNLC_Alarme.BackColor = System.Drawing.SystemColors.Window;
            this.PNLC_Alarme.Controls.Add(this.SC_Alarme);
            this.PNLC_Alarme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLC_Alarme.Location = new System.Drawing.Point(0, 0);
            this.PNLC_Alarme.Name = "PNLC_Alarme";
            this.PNLC_Alarme.Size = new System.Drawing.Size(711, 553);
            this.PNLC_Alarme.TabIndex = 0;
            // 
            // SC_Alarme
            // 
            this.SC_Alarme.BackColor = System.Drawing.SystemColors.Window;
            this.SC_Alarme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Alarme.IsSplitterFixed = true;
            this.SC_Alarme.Location = new System.Drawing.Point(0, 0);
            this.SC_Alarme.Name = "SC_Alarme";
            this.SC_Alarme.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SC_Alarme.Panel1
            // 
            this.SC_Alarme.Panel1.Controls.Add(this.SC_Alarme_2);
            // 
            // SC_Alarme.Panel2
            // 
            this.SC_Alarme.Panel2.Controls.Add(this.GB_Alarme_Apercu);
            this.SC_Alarme.Size = new System.Drawing.Size(711, 553);
            this.SC_Alarme.SplitterDistance = 410;
            this.SC_Alarme.TabIndex = 0;
            // 
            // SC_Alarme_2
            // 
            this.SC_Alarme_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Alarme_2.Location = new System.Drawing.Point(0, 0);
            this.SC_Alarme_2.Name = "SC_Alarme_2";
            // 
            // SC_Alarme_2.Panel1
            // 
            this.SC_Alarme_2.Panel1.Controls.Add(this.SC_Alarme_3);
            // 
            // SC_Alarme_2.Panel2
            // 
            this.SC_Alarme_2.Panel2.Controls.Add(this.GB_Alarme_Voyant);
            this.SC_Alarme_2.Size = new System.Drawing.Size(711, 410);
            this.SC_Alarme_2.SplitterDistance = 357;
            this.SC_Alarme_2.TabIndex = 0;
            // 
            // SC_Alarme_3
            // 
            this.SC_Alarme_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Alarme_3.IsSplitterFixed = true;
            this.SC_Alarme_3.Location = new System.Drawing.Point(0, 0);
            this.SC_Alarme_3.Name = "SC_Alarme_3";
            this.SC_Alarme_3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SC_Alarme_3.Panel1
            // 
            this.SC_Alarme_3.Panel1.Controls.Add(this.GB_Alarme_Apparence);
            // 
            // SC_Alarme_3.Panel2
            // 
            this.SC_Alarme_3.Panel2.Controls.Add(this.GB_Alarme_Titre);
            this.SC_Alarme_3.Size = new System.Drawing.Size(357, 410);
            this.SC_Alarme_3.SplitterDistance = 203;
            this.SC_Alarme_3.TabIndex = 0;
            // 
            // GB_Alarme_Apparence
            // 
            this.GB_Alarme_Apparence.BackColor = System.Drawing.Color.Transparent;
            this.GB_Alarme_Apparence.Controls.Add(this.LBL_ArrierePlanTransparent);
            this.GB_Alarme_Apparence.Controls.Add(this.LBL_TracerBordure);
            this.GB_Alarme_Apparence.Controls.Add(this.CHK_ArrierePlanTransparent);
            this.GB_Alarme_Apparence.Controls.Add(this.CHK_TracerBordure);
            this.GB_Alarme_Apparence.Controls.Add(this.CMB_TypeAlarme);
            this.GB_Alarme_Apparence.Controls.Add(this.LBL_TypeAlarme);
            this.GB_Alarme_Apparence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Alarme_Apparence.Location = new System.Drawing.Point(0, 0);
            this.GB_Alarme_Apparence.Name = "GB_Alarme_Apparence";
            this.GB_Alarme_Apparence.Size = new System.Drawing.Size(357, 203);
            this.GB_Alarme_Apparence.TabIndex = 0;
            this.GB_Alarme_Apparence.TabStop = false;
            this.GB_Alarme_Apparence.Text = "groupBox1";
            // 
            // LBL_ArrierePlanTransparent
            // 
            this.LBL_ArrierePlanTransparent.AutoSize = true;
            this.LBL_ArrierePlanTransparent.Location = new System.Drawing.Point(6, 69);
            this.LBL_ArrierePlanTransparent.Name = "LBL_ArrierePlanTransparent";
            this.LBL_ArrierePlanTransparent.Size = new System.Drawing.Size(35, 13);
            this.LBL_ArrierePlanTransparent.TabIndex = 10;
            this.LBL_ArrierePlanTransparent.Text = "label1";
            // 
            // LBL_TracerBordure
            // 
            this.LBL_TracerBordure.AutoSize = true;
            this.LBL_TracerBordure.Location = new System.Drawing.Point(6, 46);
            this.LBL_TracerBordure.Name = "LBL_TracerBordure";
            this.LBL_TracerBordure.Size = new System.Drawing.Size(35, 13);
            this.LBL_TracerBordure.TabIndex = 9;
            this.LBL_TracerBordure.Text = "label1";
            // 
            // CHK_ArrierePlanTransparent
            // 
            this.CHK_ArrierePlanTransparent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_ArrierePlanTransparent.AutoSize = true;
            this.CHK_ArrierePlanTransparent.Checked = true;
            this.CHK_ArrierePlanTransparent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_ArrierePlanTransparent.Location = new System.Drawing.Point(218, 69);
            this.CHK_ArrierePlanTransparent.Name = "CHK_ArrierePlanTransparent";
            this.CHK_ArrierePlanTransparent.Size = new System.Drawing.Size(15, 14);
            this.CHK_ArrierePlanTransparent.TabIndex = 8;
            this.CHK_ArrierePlanTransparent.UseVisualStyleBackColor = true;
            this.CHK_ArrierePlanTransparent.CheckedChanged += new System.EventHandler(this.CHK_ArrierePlanTransparent_CheckedChanged);
            // 
            // CHK_TracerBordure
            // 
            this.CHK_TracerBordure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_TracerBordure.AutoSize = true;
            this.CHK_TracerBordure.Checked = true;
            this.CHK_TracerBordure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_TracerBordure.Location = new System.Drawing.Point(218, 46);
            this.CHK_TracerBordure.Name = "CHK_TracerBordure";
            this.CHK_TracerBordure.Size = new System.Drawing.Size(15, 14);
            this.CHK_TracerBordure.TabIndex = 7;
            this.CHK_TracerBordure.UseVisualStyleBackColor = true;
            this.CHK_TracerBordure.CheckedChanged += new System.EventHandler(this.CHK_TracerBordure_CheckedChanged);
            // 
            // CMB_TypeAlarme
            // 
            this.CMB_TypeAlarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_TypeAlarme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_TypeAlarme.FormattingEnabled = true;
            this.CMB_TypeAlarme.Location = new System.Drawing.Point(218, 19);
            this.CMB_TypeAlarme.Name = "CMB_TypeAlarme";
            this.CMB_TypeAlarme.Size = new System.Drawing.Size(133, 21);
            this.CMB_TypeAlarme.TabIndex = 1;
            this.CMB_TypeAlarme.SelectedIndexChanged += new System.EventHandler(this.CMB_TypeAlarme_SelectedIndexChanged);
            // 
            // LBL_TypeAlarme
            // 
            this.LBL_TypeAlarme.AutoSize = true;
            this.LBL_TypeAlarme.Location = new System.Drawing.Point(6, 22);
            this.LBL_TypeAlarme.Name = "LBL_TypeAlarme";
            this.LBL_TypeAlarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_TypeAlarme.TabIndex = 0;
            this.LBL_TypeAlarme.Text = "label1";
            // 
            // GB_Alarme_Titre
            // 
            this.GB_Alarme_Titre.BackColor = System.Drawing.Color.Transparent;
            this.GB_Alarme_Titre.Controls.Add(this.PB_CouleurFondPolice_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.LBL_CouleurPolice_Fond);
            this.GB_Alarme_Titre.Controls.Add(this.PB_CouleurPolice_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.LBL_CouleurPolice_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.BTN_Police_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.LBL_Police_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.TXT_TitrePerso_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.TXT_TitreAuto_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.RDB_TitrePerso_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.RDB_TitreAuto_Alarme);
            this.GB_Alarme_Titre.Controls.Add(this.RDB_SansTitre_Alarme);
            this.GB_Alarme_Titre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Alarme_Titre.Location = new System.Drawing.Point(0, 0);
            this.GB_Alarme_Titre.Name = "GB_Alarme_Titre";
            this.GB_Alarme_Titre.Size = new System.Drawing.Size(357, 203);
            this.GB_Alarme_Titre.TabIndex = 0;
            this.GB_Alarme_Titre.TabStop = false;
            this.GB_Alarme_Titre.Text = "groupBox1";
            // 
            // PB_CouleurFondPolice_Alarme
            // 
            this.PB_CouleurFondPolice_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurFondPolice_Alarme.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurFondPolice_Alarme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurFondPolice_Alarme.Location = new System.Drawing.Point(218, 155);
            this.PB_CouleurFondPolice_Alarme.Name = "PB_CouleurFondPolice_Alarme";
            this.PB_CouleurFondPolice_Alarme.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurFondPolice_Alarme.TabIndex = 54;
            this.PB_CouleurFondPolice_Alarme.TabStop = false;
            this.PB_CouleurFondPolice_Alarme.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurFondPolice_Alarme.Click += new System.EventHandler(this.PB_CouleurFondPolice_Alarme_Click);
            this.PB_CouleurFondPolice_Alarme.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurFondPolice_Alarme.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurPolice_Fond
            // 
            this.LBL_CouleurPolice_Fond.AutoSize = true;
            this.LBL_CouleurPolice_Fond.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurPolice_Fond.Location = new System.Drawing.Point(9, 159);
            this.LBL_CouleurPolice_Fond.Name = "LBL_CouleurPolice_Fond";
            this.LBL_CouleurPolice_Fond.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurPolice_Fond.TabIndex = 53;
            this.LBL_CouleurPolice_Fond.Text = "label1";
            // 
            // PB_CouleurPolice_Alarme
            // 
            this.PB_CouleurPolice_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurPolice_Alarme.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurPolice_Alarme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurPolice_Alarme.Location = new System.Drawing.Point(218, 129);
            this.PB_CouleurPolice_Alarme.Name = "PB_CouleurPolice_Alarme";
            this.PB_CouleurPolice_Alarme.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurPolice_Alarme.TabIndex = 52;
            this.PB_CouleurPolice_Alarme.TabStop = false;
            this.PB_CouleurPolice_Alarme.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurPolice_Alarme.Click += new System.EventHandler(this.PB_CouleurPolice_Alarme_Click);
            this.PB_CouleurPolice_Alarme.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurPolice_Alarme.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurPolice_Alarme
            // 
            this.LBL_CouleurPolice_Alarme.AutoSize = true;
            this.LBL_CouleurPolice_Alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurPolice_Alarme.Location = new System.Drawing.Point(9, 133);
            this.LBL_CouleurPolice_Alarme.Name = "LBL_CouleurPolice_Alarme";
            this.LBL_CouleurPolice_Alarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurPolice_Alarme.TabIndex = 51;
            this.LBL_CouleurPolice_Alarme.Text = "label1";
            // 
            // BTN_Police_Alarme
            // 
            this.BTN_Police_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Police_Alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_Police_Alarme.Location = new System.Drawing.Point(218, 100);
            this.BTN_Police_Alarme.Name = "BTN_Police_Alarme";
            this.BTN_Police_Alarme.Size = new System.Drawing.Size(133, 23);
            this.BTN_Police_Alarme.TabIndex = 50;
            this.BTN_Police_Alarme.Text = "button1";
            this.BTN_Police_Alarme.UseVisualStyleBackColor = true;
            this.BTN_Police_Alarme.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.BTN_Police_Alarme.Click += new System.EventHandler(this.BTN_Police_Alarme_Click);
            this.BTN_Police_Alarme.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            // 
            // LBL_Police_Alarme
            // 
            this.LBL_Police_Alarme.AutoSize = true;
            this.LBL_Police_Alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Police_Alarme.Location = new System.Drawing.Point(9, 106);
            this.LBL_Police_Alarme.Name = "LBL_Police_Alarme";
            this.LBL_Police_Alarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_Police_Alarme.TabIndex = 49;
            this.LBL_Police_Alarme.Text = "label1";
            // 
            // TXT_TitrePerso_Alarme
            // 
            this.TXT_TitrePerso_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_TitrePerso_Alarme.Location = new System.Drawing.Point(218, 74);
            this.TXT_TitrePerso_Alarme.Name = "TXT_TitrePerso_Alarme";
            this.TXT_TitrePerso_Alarme.Size = new System.Drawing.Size(133, 20);
            this.TXT_TitrePerso_Alarme.TabIndex = 48;
            this.TXT_TitrePerso_Alarme.TextChanged += new System.EventHandler(this.TXT_TitrePerso_Alarme_TextChanged);
            // 
            // TXT_TitreAuto_Alarme
            // 
            this.TXT_TitreAuto_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_TitreAuto_Alarme.Location = new System.Drawing.Point(218, 47);
            this.TXT_TitreAuto_Alarme.Name = "TXT_TitreAuto_Alarme";
            this.TXT_TitreAuto_Alarme.ReadOnly = true;
            this.TXT_TitreAuto_Alarme.Size = new System.Drawing.Size(133, 20);
            this.TXT_TitreAuto_Alarme.TabIndex = 47;
            // 
            // RDB_TitrePerso_Alarme
            // 
            this.RDB_TitrePerso_Alarme.AutoSize = true;
            this.RDB_TitrePerso_Alarme.Location = new System.Drawing.Point(9, 75);
            this.RDB_TitrePerso_Alarme.Name = "RDB_TitrePerso_Alarme";
            this.RDB_TitrePerso_Alarme.Size = new System.Drawing.Size(85, 17);
            this.RDB_TitrePerso_Alarme.TabIndex = 46;
            this.RDB_TitrePerso_Alarme.Text = "radioButton1";
            this.RDB_TitrePerso_Alarme.UseVisualStyleBackColor = true;
            this.RDB_TitrePerso_Alarme.CheckedChanged += new System.EventHandler(this.RDB_TitrePerso_Alarme_CheckedChanged);
            // 
            // RDB_TitreAuto_Alarme
            // 
            this.RDB_TitreAuto_Alarme.AutoSize = true;
            this.RDB_TitreAuto_Alarme.Location = new System.Drawing.Point(9, 48);
            this.RDB_TitreAuto_Alarme.Name = "RDB_TitreAuto_Alarme";
            this.RDB_TitreAuto_Alarme.Size = new System.Drawing.Size(85, 17);
            this.RDB_TitreAuto_Alarme.TabIndex = 45;
            this.RDB_TitreAuto_Alarme.Text = "radioButton1";
            this.RDB_TitreAuto_Alarme.UseVisualStyleBackColor = true;
            this.RDB_TitreAuto_Alarme.CheckedChanged += new System.EventHandler(this.RDB_TitreAuto_Alarme_CheckedChanged);
            // 
            // RDB_SansTitre_Alarme
            // 
            this.RDB_SansTitre_Alarme.AutoSize = true;
            this.RDB_SansTitre_Alarme.Checked = true;
            this.RDB_SansTitre_Alarme.Location = new System.Drawing.Point(9, 21);
            this.RDB_SansTitre_Alarme.Name = "RDB_SansTitre_Alarme";
            this.RDB_SansTitre_Alarme.Size = new System.Drawing.Size(85, 17);
            this.RDB_SansTitre_Alarme.TabIndex = 44;
            this.RDB_SansTitre_Alarme.TabStop = true;
            this.RDB_SansTitre_Alarme.Text = "radioButton1";
            this.RDB_SansTitre_Alarme.UseVisualStyleBackColor = true;
            this.RDB_SansTitre_Alarme.CheckedChanged += new System.EventHandler(this.RDB_SansTitre_Alarme_CheckedChanged);
            // 
            // GB_Alarme_Voyant
            // 
            this.GB_Alarme_Voyant.BackColor = System.Drawing.Color.Transparent;
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_AlarmeClignotante);
            this.GB_Alarme_Voyant.Controls.Add(this.CMB_ImageNormale);
            this.GB_Alarme_Voyant.Controls.Add(this.CMB_ImageInactive);
            this.GB_Alarme_Voyant.Controls.Add(this.CMB_ImageAlarme);
            this.GB_Alarme_Voyant.Controls.Add(this.panel3);
            this.GB_Alarme_Voyant.Controls.Add(this.panel2);
            this.GB_Alarme_Voyant.Controls.Add(this.panel1);
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_ImageNormale);
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_ImageInactive);
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_ImageAlarme);
            this.GB_Alarme_Voyant.Controls.Add(this.PB_CouleurAlarmeNormale);
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_CouleurAlarmeNormale);
            this.GB_Alarme_Voyant.Controls.Add(this.PB_CouleurAlarmeInactive);
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_CouleurAlarmeInactive);
            this.GB_Alarme_Voyant.Controls.Add(this.PB_CouleurAlarme_Alarme);
            this.GB_Alarme_Voyant.Controls.Add(this.LBL_CouleurAlarme_Alarme);
            this.GB_Alarme_Voyant.Controls.Add(this.CHK_AlarmeClignotante);
            this.GB_Alarme_Voyant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Alarme_Voyant.Location = new System.Drawing.Point(0, 0);
            this.GB_Alarme_Voyant.Name = "GB_Alarme_Voyant";
            this.GB_Alarme_Voyant.Size = new System.Drawing.Size(350, 410);
            this.GB_Alarme_Voyant.TabIndex = 0;
            this.GB_Alarme_Voyant.TabStop = false;
            this.GB_Alarme_Voyant.Text = "groupBox1";
            // 
            // LBL_AlarmeClignotante
            // 
            this.LBL_AlarmeClignotante.AutoSize = true;
            this.LBL_AlarmeClignotante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_AlarmeClignotante.Location = new System.Drawing.Point(6, 20);
            this.LBL_AlarmeClignotante.Name = "LBL_AlarmeClignotante";
            this.LBL_AlarmeClignotante.Size = new System.Drawing.Size(35, 13);
            this.LBL_AlarmeClignotante.TabIndex = 61;
            this.LBL_AlarmeClignotante.Text = "label1";
            // 
            // CMB_ImageNormale
            // 
            this.CMB_ImageNormale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_ImageNormale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CMB_ImageNormale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_ImageNormale.FormattingEnabled = true;
            this.CMB_ImageNormale.Location = new System.Drawing.Point(194, 228);
            this.CMB_ImageNormale.Name = "CMB_ImageNormale";
            this.CMB_ImageNormale.Size = new System.Drawing.Size(150, 21);
            this.CMB_ImageNormale.TabIndex = 60;
            this.CMB_ImageNormale.withImage = true;
            this.CMB_ImageNormale.SelectedIndexChanged += new System.EventHandler(this.CMB_ImageNormale_SelectedIndexChanged);
            // 
            // CMB_ImageInactive
            // 
            this.CMB_ImageInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_ImageInactive.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CMB_ImageInactive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_ImageInactive.FormattingEnabled = true;
            this.CMB_ImageInactive.Location = new System.Drawing.Point(194, 173);
            this.CMB_ImageInactive.Name = "CMB_ImageInactive";
            this.CMB_ImageInactive.Size = new System.Drawing.Size(150, 21);
            this.CMB_ImageInactive.TabIndex = 59;
            this.CMB_ImageInactive.withImage = true;
            this.CMB_ImageInactive.SelectedIndexChanged += new System.EventHandler(this.CMB_ImageInactive_SelectedIndexChanged);
            // 
            // CMB_ImageAlarme
            // 
            this.CMB_ImageAlarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_ImageAlarme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CMB_ImageAlarme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_ImageAlarme.FormattingEnabled = true;
            this.CMB_ImageAlarme.Location = new System.Drawing.Point(194, 118);
            this.CMB_ImageAlarme.Name = "CMB_ImageAlarme";
            this.CMB_ImageAlarme.Size = new System.Drawing.Size(150, 21);
            this.CMB_ImageAlarme.TabIndex = 58;
            this.CMB_ImageAlarme.withImage = true;
            this.CMB_ImageAlarme.SelectedIndexChanged += new System.EventHandler(this.CMB_ImageAlarme_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.RDB_Alarme_Blanc);
            this.panel3.Controls.Add(this.RDB_Alarme_Noir);
            this.panel3.Location = new System.Drawing.Point(9, 145);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(335, 22);
            this.panel3.TabIndex = 57;
            // 
            // RDB_Alarme_Blanc
            // 
            this.RDB_Alarme_Blanc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RDB_Alarme_Blanc.AutoSize = true;
            this.RDB_Alarme_Blanc.Location = new System.Drawing.Point(248, 3);
            this.RDB_Alarme_Blanc.Name = "RDB_Alarme_Blanc";
            this.RDB_Alarme_Blanc.Size = new System.Drawing.Size(85, 17);
            this.RDB_Alarme_Blanc.TabIndex = 45;
            this.RDB_Alarme_Blanc.Text = "radioButton1";
            this.RDB_Alarme_Blanc.UseVisualStyleBackColor = true;
            this.RDB_Alarme_Blanc.CheckedChanged += new System.EventHandler(this.RDB_Alarme_Blanc_CheckedChanged);
            // 
            // RDB_Alarme_Noir
            // 
            this.RDB_Alarme_Noir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RDB_Alarme_Noir.AutoSize = true;
            this.RDB_Alarme_Noir.Checked = true;
            this.RDB_Alarme_Noir.Location = new System.Drawing.Point(157, 3);
            this.RDB_Alarme_Noir.Name = "RDB_Alarme_Noir";
            this.RDB_Alarme_Noir.Size = new System.Drawing.Size(85, 17);
            this.RDB_Alarme_Noir.TabIndex = 46;
            this.RDB_Alarme_Noir.TabStop = true;
            this.RDB_Alarme_Noir.Text = "radioButton1";
            this.RDB_Alarme_Noir.UseVisualStyleBackColor = true;
            this.RDB_Alarme_Noir.CheckedChanged += new System.EventHandler(this.RDB_Alarme_Noir_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.RDB_BlancInactive);
            this.panel2.Controls.Add(this.RDB_NoirInactive);
            this.panel2.Location = new System.Drawing.Point(9, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(335, 22);
            this.panel2.TabIndex = 56;
            // 
            // RDB_BlancInactive
            // 
            this.RDB_BlancInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RDB_BlancInactive.AutoSize = true;
            this.RDB_BlancInactive.Location = new System.Drawing.Point(247, 3);
            this.RDB_BlancInactive.Name = "RDB_BlancInactive";
            this.RDB_BlancInactive.Size = new System.Drawing.Size(85, 17);
            this.RDB_BlancInactive.TabIndex = 49;
            this.RDB_BlancInactive.Text = "radioButton1";
            this.RDB_BlancInactive.UseVisualStyleBackColor = true;
            this.RDB_BlancInactive.CheckedChanged += new System.EventHandler(this.RDB_BlancInactive_CheckedChanged);
            // 
            // RDB_NoirInactive
            // 
            this.RDB_NoirInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RDB_NoirInactive.AutoSize = true;
            this.RDB_NoirInactive.Checked = true;
            this.RDB_NoirInactive.Location = new System.Drawing.Point(156, 3);
            this.RDB_NoirInactive.Name = "RDB_NoirInactive";
            this.RDB_NoirInactive.Size = new System.Drawing.Size(85, 17);
            this.RDB_NoirInactive.TabIndex = 11;
            this.RDB_NoirInactive.TabStop = true;
            this.RDB_NoirInactive.Text = "radioButton1";
            this.RDB_NoirInactive.UseVisualStyleBackColor = true;
            this.RDB_NoirInactive.CheckedChanged += new System.EventHandler(this.RDB_NoirInactive_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.RDB_BlancNormale);
            this.panel1.Controls.Add(this.RDB_NoirNormale);
            this.panel1.Location = new System.Drawing.Point(9, 255);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(335, 22);
            this.panel1.TabIndex = 55;
            // 
            // RDB_BlancNormale
            // 
            this.RDB_BlancNormale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RDB_BlancNormale.AutoSize = true;
            this.RDB_BlancNormale.Location = new System.Drawing.Point(247, 3);
            this.RDB_BlancNormale.Name = "RDB_BlancNormale";
            this.RDB_BlancNormale.Size = new System.Drawing.Size(85, 17);
            this.RDB_BlancNormale.TabIndex = 53;
            this.RDB_BlancNormale.Text = "radioButton1";
            this.RDB_BlancNormale.UseVisualStyleBackColor = true;
            this.RDB_BlancNormale.CheckedChanged += new System.EventHandler(this.RDB_BlancNormale_CheckedChanged);
            // 
            // RDB_NoirNormale
            // 
            this.RDB_NoirNormale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RDB_NoirNormale.AutoSize = true;
            this.RDB_NoirNormale.Checked = true;
            this.RDB_NoirNormale.Location = new System.Drawing.Point(156, 3);
            this.RDB_NoirNormale.Name = "RDB_NoirNormale";
            this.RDB_NoirNormale.Size = new System.Drawing.Size(85, 17);
            this.RDB_NoirNormale.TabIndex = 54;
            this.RDB_NoirNormale.TabStop = true;
            this.RDB_NoirNormale.Text = "radioButton1";
            this.RDB_NoirNormale.UseVisualStyleBackColor = true;
            this.RDB_NoirNormale.CheckedChanged += new System.EventHandler(this.RDB_NoirNormale_CheckedChanged);
            // 
            // LBL_ImageNormale
            // 
            this.LBL_ImageNormale.AutoSize = true;
            this.LBL_ImageNormale.Location = new System.Drawing.Point(6, 231);
            this.LBL_ImageNormale.Name = "LBL_ImageNormale";
            this.LBL_ImageNormale.Size = new System.Drawing.Size(35, 13);
            this.LBL_ImageNormale.TabIndex = 51;
            this.LBL_ImageNormale.Text = "label1";
            // 
            // LBL_ImageInactive
            // 
            this.LBL_ImageInactive.AutoSize = true;
            this.LBL_ImageInactive.Location = new System.Drawing.Point(6, 176);
            this.LBL_ImageInactive.Name = "LBL_ImageInactive";
            this.LBL_ImageInactive.Size = new System.Drawing.Size(35, 13);
            this.LBL_ImageInactive.TabIndex = 47;
            this.LBL_ImageInactive.Text = "label1";
            // 
            // LBL_ImageAlarme
            // 
            this.LBL_ImageAlarme.AutoSize = true;
            this.LBL_ImageAlarme.Location = new System.Drawing.Point(6, 121);
            this.LBL_ImageAlarme.Name = "LBL_ImageAlarme";
            this.LBL_ImageAlarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_ImageAlarme.TabIndex = 43;
            this.LBL_ImageAlarme.Text = "label1";
            // 
            // PB_CouleurAlarmeNormale
            // 
            this.PB_CouleurAlarmeNormale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurAlarmeNormale.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurAlarmeNormale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurAlarmeNormale.Location = new System.Drawing.Point(194, 93);
            this.PB_CouleurAlarmeNormale.Name = "PB_CouleurAlarmeNormale";
            this.PB_CouleurAlarmeNormale.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurAlarmeNormale.TabIndex = 42;
            this.PB_CouleurAlarmeNormale.TabStop = false;
            this.PB_CouleurAlarmeNormale.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurAlarmeNormale.Click += new System.EventHandler(this.PB_CouleurAlarmeNormale_Click);
            this.PB_CouleurAlarmeNormale.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurAlarmeNormale.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurAlarmeNormale
            // 
            this.LBL_CouleurAlarmeNormale.AutoSize = true;
            this.LBL_CouleurAlarmeNormale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurAlarmeNormale.Location = new System.Drawing.Point(6, 96);
            this.LBL_CouleurAlarmeNormale.Name = "LBL_CouleurAlarmeNormale";
            this.LBL_CouleurAlarmeNormale.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurAlarmeNormale.TabIndex = 41;
            this.LBL_CouleurAlarmeNormale.Text = "label1";
            // 
            // PB_CouleurAlarmeInactive
            // 
            this.PB_CouleurAlarmeInactive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurAlarmeInactive.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurAlarmeInactive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurAlarmeInactive.Location = new System.Drawing.Point(194, 67);
            this.PB_CouleurAlarmeInactive.Name = "PB_CouleurAlarmeInactive";
            this.PB_CouleurAlarmeInactive.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurAlarmeInactive.TabIndex = 40;
            this.PB_CouleurAlarmeInactive.TabStop = false;
            this.PB_CouleurAlarmeInactive.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurAlarmeInactive.Click += new System.EventHandler(this.PB_CouleurAlarmeInactive_Click);
            this.PB_CouleurAlarmeInactive.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurAlarmeInactive.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurAlarmeInactive
            // 
            this.LBL_CouleurAlarmeInactive.AutoSize = true;
            this.LBL_CouleurAlarmeInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurAlarmeInactive.Location = new System.Drawing.Point(6, 70);
            this.LBL_CouleurAlarmeInactive.Name = "LBL_CouleurAlarmeInactive";
            this.LBL_CouleurAlarmeInactive.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurAlarmeInactive.TabIndex = 39;
            this.LBL_CouleurAlarmeInactive.Text = "label1";
            // 
            // PB_CouleurAlarme_Alarme
            // 
            this.PB_CouleurAlarme_Alarme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_CouleurAlarme_Alarme.BackColor = System.Drawing.Color.LightBlue;
            this.PB_CouleurAlarme_Alarme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_CouleurAlarme_Alarme.Location = new System.Drawing.Point(194, 41);
            this.PB_CouleurAlarme_Alarme.Name = "PB_CouleurAlarme_Alarme";
            this.PB_CouleurAlarme_Alarme.Size = new System.Drawing.Size(39, 20);
            this.PB_CouleurAlarme_Alarme.TabIndex = 38;
            this.PB_CouleurAlarme_Alarme.TabStop = false;
            this.PB_CouleurAlarme_Alarme.MouseLeave += new System.EventHandler(this.PB_MouseLeave);
            this.PB_CouleurAlarme_Alarme.Click += new System.EventHandler(this.PB_CouleurAlarme_Alarme_Click);
            this.PB_CouleurAlarme_Alarme.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB_CouleurAlarme_Alarme.MouseEnter += new System.EventHandler(this.PB_MouseEnter);
            // 
            // LBL_CouleurAlarme_Alarme
            // 
            this.LBL_CouleurAlarme_Alarme.AutoSize = true;
            this.LBL_CouleurAlarme_Alarme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CouleurAlarme_Alarme.Location = new System.Drawing.Point(6, 44);
            this.LBL_CouleurAlarme_Alarme.Name = "LBL_CouleurAlarme_Alarme";
            this.LBL_CouleurAlarme_Alarme.Size = new System.Drawing.Size(35, 13);
            this.LBL_CouleurAlarme_Alarme.TabIndex = 37;
            this.LBL_CouleurAlarme_Alarme.Text = "label1";
            // 
            // CHK_AlarmeClignotante
            // 
            this.CHK_AlarmeClignotante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CHK_AlarmeClignotante.AutoSize = true;
            this.CHK_AlarmeClignotante.Checked = true;
            this.CHK_AlarmeClignotante.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_AlarmeClignotante.Location = new System.Drawing.Point(194, 19);
            this.CHK_AlarmeClignotante.Name = "CHK_AlarmeClignotante";
            this.CHK_AlarmeClignotante.Size = new System.Drawing.Size(15, 14);
            this.CHK_AlarmeClignotante.TabIndex = 8;
            this.CHK_AlarmeClignotante.UseVisualStyleBackColor = true;
            this.CHK_AlarmeClignotante.CheckedChanged += new System.EventHandler(this.CHK_AlarmeClignotante_CheckedChanged);
            // 
            // GB_Alarme_Apercu
            // 
            this.GB_Alarme_Apercu.BackColor = System.Drawing.Color.Transparent;
            this.GB_Alarme_Apercu.Controls.Add(this.SC_ApercuAlarme);
            this.GB_Alarme_Apercu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_Alarme_Apercu.Location = new System.Drawing.Point(0, 0);
            this.GB_Alarme_Apercu.Name = "GB_Alarme_Apercu";
            this.GB_Alarme_Apercu.Size = new System.Drawing.Size(711, 139);
            this.GB_Alarme_Apercu.TabIndex = 0;
            this.GB_Alarme_Apercu.TabStop = false;
            this.GB_Alarme_Apercu.Text = "groupBox1";
            // 
            // SC_ApercuAlarme
            // 
            this.SC_ApercuAlarme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_ApercuAlarme.IsSplitterFixed = true;
            this.SC_ApercuAlarme.Location = new System.Drawing.Point(3, 16);
            this.SC_ApercuAlarme.Name = "SC_ApercuAlarme";
            this.SC_ApercuAlarme.Size = new System.Drawing.Size(705, 120);
            this.SC_ApercuAlarme.SplitterDistance = 232;
            this.SC_ApercuAlarme.TabIndex = 0;
            // 
            // CDlg_Couleur
            // 
            this.CDlg_Couleur.AnyColor = true;
            this.CDlg_Couleur.FullOpen = true;
            // 
            // OFDlg_ImageFond
            // 
            this.OFDlg_ImageFond.Filter = "Image File | *.jpg;*.png;*.jpeg;*.gif";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.PNL_Alarme);
            this.panel5.Controls.Add(this.PNL_Etiquette);
            this.panel5.Location = new System.Drawing.Point(0, 90);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1246, 598);
            this.panel5.TabIndex = 3;
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(30)))), ((int)(((byte)(60)))));
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.pictureBox_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(1246, 84);
            this.panel_Titre.TabIndex = 44;
            // 
            // label_Titre
            // 
            this.label_Titre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Titre.Font = new System.Drawing.Font("Waukegan LDO", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.White;
            this.label_Titre.Location = new System.Drawing.Point(82, 10);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(1152, 64);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Propriétés de l\'étiquette";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Titre
            // 
            this.pictureBox_Titre.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_Titre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.BackgroundImage")));
            this.pictureBox_Titre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Titre.Location = new System.Drawing.Point(10, 10);
            this.pictureBox_Titre.Name = "pictureBox_Titre";
            this.pictureBox_Titre.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Titre.TabIndex = 0;
            this.pictureBox_Titre.TabStop = false;
            // 
            // kV_GradientPanel1
            // 
            this.kV_GradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.kV_GradientPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kV_GradientPanel1.BackgroundImage")));
            this.kV_GradientPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.kV_GradientPanel1.Controls.Add(this.BTN_Annuler);
            this.kV_GradientPanel1.Controls.Add(this.BTN_Valider);
            this.kV_GradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kV_GradientPanel1.EndColor = System.Drawing.Color.Empty;
            this.kV_GradientPanel1.Location = new System.Drawing.Point(0, 688);
            this.kV_GradientPanel1.Name = "kV_GradientPanel1";
            this.kV_GradientPanel1.Size = new System.Drawing.Size(1246, 42);
            this.kV_GradientPanel1.StartColor = System.Drawing.Color.Gainsboro;
            this.kV_GradientPanel1.TabIndex = 4;
            // 
            // BTN_Annuler
            // 
            this.BTN_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Annuler.Location = new System.Drawing.Point(1159, 10);
            this.BTN_Annuler.Name = "BTN_Annuler";
            this.BTN_Annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_Annuler.TabIndex = 1;
            this.BTN_Annuler.Text = "button2";
            this.BTN_Annuler.UseVisualStyleBackColor = true;
            this.BTN_Annuler.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.BTN_Annuler.Click += new System.EventHandler(this.BTN_Annuler_Click);
            this.BTN_Annuler.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            // 
            // BTN_Valider
            // 
            this.BTN_Valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Valider.Location = new System.Drawing.Point(1078, 10);
            this.BTN_Valider.Name = "BTN_Valider";
            this.BTN_Valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_Valider.TabIndex = 0;
            this.BTN_Valider.Text = "button1";
            this.BTN_Valider.UseVisualStyleBackColor = true;
            this.BTN_Valider.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.BTN_Valider.Click += new System.EventHandler(this.BTN_Valider_Click);
            this.BTN_Valider.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            // 
            // KV_F_Accueil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1246, 730);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.kV_GradientPanel1);
            this.Controls.Add(this.panel5);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "KV_F_Accueil";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.KV_F_Accueil_Load);
            this.PNL_Etiquette.ResumeLayout(false);
            this.TABC_Etiquette.ResumeLayout(false);
            this.TABP_Apparence.ResumeLayout(false);
            this.SC_Apparence_1.Panel1.ResumeLayout(false);
            this.SC_Apparence_1.Panel2.ResumeLayout(false);
            this.SC_Apparence_1.ResumeLayout(false);
            this.SC_Apparence_3.Panel1.ResumeLayout(false);
            this.SC_Apparence_3.Panel2.ResumeLayout(false);
            this.SC_Apparence_3.ResumeLayout(false);
            this.GB_Apparence_Generale.ResumeLayout(false);
            this.GB_Apparence_Generale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurFondEtiquette)).EndInit();
            this.GB_Apparence_Valeur_Marquage.ResumeLayout(false);
            this.GB_Apparence_Valeur_Marquage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NombreSousDivisions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_NombreMarquages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_EtendueMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_EtendueMax)).EndInit();
            this.SC_Apparence_2.Panel1.ResumeLayout(false);
            this.SC_Apparence_2.Panel2.ResumeLayout(false);
            this.SC_Apparence_2.ResumeLayout(false);
            this.GB_Apparence_Titre.ResumeLayout(false);
            this.GB_Apparence_Titre.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurFondTitre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurTitre)).EndInit();
            this.GB_Apparence_Apercu.ResumeLayout(false);
            this.GB_Apparence_Apercu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ApercuValeur)).EndInit();
            this.TABP_Alarme.ResumeLayout(false);
            this.SC_Apparence_2_1.Panel1.ResumeLayout(false);
            this.SC_Apparence_2_1.Panel2.ResumeLayout(false);
            this.SC_Apparence_2_1.ResumeLayout(false);
            this.GB_Apparence_Seuils.ResumeLayout(false);
            this.GB_Apparence_Seuils.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TracerZoneAlarme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_TracerZoneNormale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ValeurSeuil2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ValeurSeuil1)).EndInit();
            this.SC_Apparence_2_3.Panel1.ResumeLayout(false);
            this.SC_Apparence_2_3.Panel2.ResumeLayout(false);
            this.SC_Apparence_2_3.ResumeLayout(false);
            this.GB_Apparence_Voyant.ResumeLayout(false);
            this.GB_Apparence_Voyant.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurInactif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarme)).EndInit();
            this.PNL_Alarme.ResumeLayout(false);
            this.PNLC_Alarme.ResumeLayout(false);
            this.SC_Alarme.Panel1.ResumeLayout(false);
            this.SC_Alarme.Panel2.ResumeLayout(false);
            this.SC_Alarme.ResumeLayout(false);
            this.SC_Alarme_2.Panel1.ResumeLayout(false);
            this.SC_Alarme_2.Panel2.ResumeLayout(false);
            this.SC_Alarme_2.ResumeLayout(false);
            this.SC_Alarme_3.Panel1.ResumeLayout(false);
            this.SC_Alarme_3.Panel2.ResumeLayout(false);
            this.SC_Alarme_3.ResumeLayout(false);
            this.GB_Alarme_Apparence.ResumeLayout(false);
            this.GB_Alarme_Apparence.PerformLayout();
            this.GB_Alarme_Titre.ResumeLayout(false);
            this.GB_Alarme_Titre.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurFondPolice_Alarme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurPolice_Alarme)).EndInit();
            this.GB_Alarme_Voyant.ResumeLayout(false);
            this.GB_Alarme_Voyant.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarmeNormale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarmeInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_CouleurAlarme_Alarme)).EndInit();
            this.GB_Alarme_Apercu.ResumeLayout(false);
            this.SC_ApercuAlarme.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel_Titre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.kV_GradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
