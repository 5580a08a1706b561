/*
 * Builds the gauge properties dialog for an alarm. A constructor copies the alarm's settings into
 * a new GaugePeldaria held in ObjGauge and into the alarm-page controls. The Load handler then
 * loads themes, sizes the layout, fills the combo boxes and sets French captions, all by reading
 * what the constructor left in ObjGauge. ChargerTheme reads _nomTheme, AfficheEcranParam and
 * Traduction switch on _jaugeType, and typeGauge decides which type combo gets filled. So ObjGauge
 * must exist, with those fields set, before the form is shown.
 */
namespace NormeLia
{
	public partial class KV_F_Accueil : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies the alarm's state into ObjGauge and into the dialog's controls. Only
		/// Panel_GarriMex and LED_GarriMex set the gauge type and indicator colours; any other alarm
		/// leaves both alarm fields null.
		/// </summary>
		public KV_F_Accueil (NormeLia.Alarms.Base_GarriMex UneAlarme)
		{
			
			this.InitializeComponent();
			
			// Every constructor shown sets typeGauge to 1, so Load fills the alarm-type combo
			// rather than the label-type one.
			this.typeGauge = 1;
			
			// ObjGauge is created before the type test, so it exists even for an alarm that
			// matches neither branch; the copies after the if/else always run.
			this.ObjGauge = new GaugePeldaria();
			// Panel_GarriMex is tested first, and the else-if makes the two branches exclusive, so
			// at most one of alarmeRectangulaireEnCours and alarmeRondeEnCours is assigned.
			if (UneAlarme is NormeLia.Alarms.Panel_GarriMex)
			{
				this.alarmeRectangulaireEnCours = (NormeLia.Alarms.Panel_GarriMex)UneAlarme;
				this.typeGauge = 1;
				this.ObjGauge._jaugeType = (short)(5);
				
				// ObjGauge stores colours as packed ARGB integers, while the picture boxes below
				// take the Color itself; for example, opaque red gives ToArgb() = 0xFFFF0000,
				// which is -65536 as an int.
				this.ObjGauge._couleurVoyantAlarme = this.alarmeRectangulaireEnCours.CouleurVoyantAlarme.ToArgb();
				this.ObjGauge._couleurVoyantInactif = this.alarmeRectangulaireEnCours.CouleurVoyantInactif.ToArgb();
				this.ObjGauge._couleurVoyantOK = this.alarmeRectangulaireEnCours.CouleurVoyantOK.ToArgb();
				this.PB_CouleurAlarme_Alarme.BackColor = this.alarmeRectangulaireEnCours.CouleurVoyantAlarme;
				this.PB_CouleurAlarmeInactive.BackColor = this.alarmeRectangulaireEnCours.CouleurVoyantInactif;
				this.PB_CouleurAlarmeNormale.BackColor = this.alarmeRectangulaireEnCours.CouleurVoyantOK;
				this.CHK_AlarmeClignotante.Checked = this.alarmeRectangulaireEnCours.AlarmeClignotante;
			}
			else if (UneAlarme is NormeLia.Alarms.LED_GarriMex)
			{
				this.alarmeRondeEnCours = (NormeLia.Alarms.LED_GarriMex)UneAlarme;
				this.typeGauge = 1;
				// The LED branch mirrors the panel branch, differing only in the field it fills
				// and in gauge type 4 instead of 5.
				this.ObjGauge._jaugeType = (short)(4);
				
				this.ObjGauge._couleurVoyantAlarme = this.alarmeRondeEnCours.CouleurVoyantAlarme.ToArgb();
				this.ObjGauge._couleurVoyantInactif = this.alarmeRondeEnCours.CouleurVoyantInactif.ToArgb();
				this.ObjGauge._couleurVoyantOK = this.alarmeRondeEnCours.CouleurVoyantOK.ToArgb();
				this.PB_CouleurAlarme_Alarme.BackColor = this.alarmeRondeEnCours.CouleurVoyantAlarme;
				this.PB_CouleurAlarmeInactive.BackColor = this.alarmeRondeEnCours.CouleurVoyantInactif;
				this.PB_CouleurAlarmeNormale.BackColor = this.alarmeRondeEnCours.CouleurVoyantOK;
				this.CHK_AlarmeClignotante.Checked = this.alarmeRondeEnCours.AlarmeClignotante;
			}
			
			// From here on, only members of the Base_GarriMex base type are read, so these copies
			// do not depend on which branch ran.
			this.ObjGauge._isLocked = UneAlarme.IsLocked;
			this.ObjGauge._texteTitre = UneAlarme.TexteTitre;
			this.ObjGauge._couleurFondTitre = UneAlarme.CouleurFondTitre.ToArgb();
			this.ObjGauge._couleurPoliceTitre = UneAlarme.CouleurPoliceTitre.ToArgb();
			this.ObjGauge._tracerBordure = UneAlarme.TracerBordure;
			this.ObjGauge._arrierePlanTransparent = UneAlarme.EnableTransparentBackground;
			this.ObjGauge._afficherTitre = UneAlarme.AfficherTitre;
			this.ObjGauge._voyantClignotant = UneAlarme.AlarmeClignotante;
			
			// The image kinds and image colours are stored as plain integers;
			// RemplirCMBImageAlarme later uses _imageAlarme, _imageInactive and _imageNormale
			// directly as combo indices.
			this.ObjGauge._imageAlarme = (int)(UneAlarme.TypeImageAlarme);
			this.ObjGauge._imageInactive = (int)(UneAlarme.TypeImageInactive);
			this.ObjGauge._imageNormale = (int)(UneAlarme.TypeImageNormale);
			this.ObjGauge._couleurAlarme = (int)(UneAlarme.CouleurImageAlarme);
			this.ObjGauge._couleurInactive = (int)(UneAlarme.CouleurImageInactive);
			this.ObjGauge._couleurNormale = (int)(UneAlarme.CouleurImageNormale);
			this.ObjGauge._attachedObject = UneAlarme.attachedObject;
			this.ObjGauge._enAlarme = UneAlarme.EnAlarme;
			this.ObjGauge._couleurBordureExt1 = UneAlarme.CouleurBordureExt1.ToArgb();
			this.ObjGauge._couleurBordureExt2 = UneAlarme.CouleurBordureExt2.ToArgb();
			this.ObjGauge._couleurBordureInt1 = UneAlarme.CouleurBordureInt1.ToArgb();
			this.ObjGauge._couleurBordureInt2 = UneAlarme.CouleurBordureInt2.ToArgb();
			this.ObjGauge._positionNervure = (int)(UneAlarme.PositionNervure);
			this.ObjGauge._couleurNervure = UneAlarme.CouleurNervure.ToArgb();
			this.ObjGauge._couleurContour = UneAlarme.CouleurContours.ToArgb();
			// The title font is cast to KV_SerializableFont; Traduction later reads
			// ObjGauge._policeTitre.FontValue to write the font button caption.
			this.ObjGauge._policeTitre =(KV_SerializableFont) UneAlarme.PoliceTitre;
			
			// The size and position percentages are copied unchanged, with no range check.
			this.ObjGauge._taillepourcent = UneAlarme.taillePourcent;
			this.ObjGauge._pospourcent = UneAlarme.posPourcent;
			
			// Both the automatic-title box and the custom-title box start with the alarm's current
			// title text.
			this.TXT_TitreAuto_Alarme.Text = UneAlarme.TexteTitre;
			this.TXT_TitrePerso_Alarme.Text = UneAlarme.TexteTitre;
			this.PB_CouleurFondPolice_Alarme.BackColor = UneAlarme.CouleurFondTitre;
			this.PB_CouleurPolice_Alarme.BackColor = UneAlarme.CouleurPoliceTitre;
			this.CHK_TracerBordure.Checked = UneAlarme.TracerBordure;
			this.CHK_ArrierePlanTransparent.Checked = UneAlarme.EnableTransparentBackground;
			// The two radio buttons are set from the same flag, so exactly one of "no title" and
			// "automatic title" is checked; the custom-title radio is not touched here.
			this.RDB_SansTitre_Alarme.Checked = !UneAlarme.AfficherTitre;
			this.RDB_TitreAuto_Alarme.Checked = UneAlarme.AfficherTitre;
			// The button shows the font's family and style at a fixed size of 8, while its caption
			// states the real size; a 12-point bold Arial reads "Arial 12 Bold" in an 8-point bold
			// face.
			this.BTN_Police_Alarme.Font = new System.Drawing.Font(UneAlarme.PoliceTitre.FontFamily, 8, UneAlarme.PoliceTitre.Style);
			this.BTN_Police_Alarme.Text = UneAlarme.PoliceTitre.FontFamily.Name + " " + UneAlarme.PoliceTitre.Size + " " + UneAlarme.PoliceTitre.Style;
			// An image colour of 0 checks the black radio; any other value checks white. The white
			// radios are then set as the negation, so each pair has exactly one checked.
			this.RDB_Alarme_Noir.Checked = ((int)UneAlarme.CouleurImageAlarme == 0) ? true : false;
			this.RDB_NoirInactive.Checked = ((int)UneAlarme.CouleurImageInactive == 0) ? true : false;
			this.RDB_NoirNormale.Checked = ((int)UneAlarme.CouleurImageNormale == 0) ? true : false;
			this.RDB_Alarme_Blanc.Checked = !this.RDB_Alarme_Noir.Checked;
			this.RDB_BlancInactive.Checked = !this.RDB_NoirInactive.Checked;
			this.RDB_BlancNormale.Checked = !this.RDB_NoirNormale.Checked;
			
			// _nomTheme is copied last but before the form loads, which matters because
			// ChargerTheme selects the theme entry from this value during Load.
			ObjGauge._nomTheme = UneAlarme.NomTheme;
			// laGaugeRecue keeps a reference to the alarm that was passed in, not a copy of it.
			laGaugeRecue = UneAlarme;
		}
		#region Constructeurs selon type d'alarme
		/// <summary>
		/// Fills only the title, indicator colour and image fields; the lock flag, borders, title
		/// font, sizes and theme name stay as GaugePeldaria sets them, and Load and Traduction read the
		/// font and theme name.
		/// </summary>
		private KV_F_Accueil(NormeLia.Alarms.Panel_GarriMex alarmeRectangulaire)
		{
			this.InitializeComponent();
			this.alarmeRectangulaireEnCours = alarmeRectangulaire;
			this.typeGauge = 1;
			
			this.ObjGauge = new GaugePeldaria();
			this.ObjGauge._jaugeType = (short)(5);
			this.ObjGauge._texteTitre = alarmeRectangulaire.TexteTitre;
			this.ObjGauge._couleurFondTitre = alarmeRectangulaire.CouleurFondTitre.ToArgb();
			this.ObjGauge._couleurPoliceTitre = alarmeRectangulaire.CouleurPoliceTitre.ToArgb();
			this.ObjGauge._couleurVoyantAlarme = alarmeRectangulaire.CouleurVoyantAlarme.ToArgb();
			this.ObjGauge._couleurVoyantInactif = alarmeRectangulaire.CouleurVoyantInactif.ToArgb();
			this.ObjGauge._couleurVoyantOK = alarmeRectangulaire.CouleurVoyantOK.ToArgb();
			this.ObjGauge._tracerBordure = alarmeRectangulaire.TracerBordure;
			this.ObjGauge._arrierePlanTransparent = alarmeRectangulaire.EnableTransparentBackground;
			this.ObjGauge._afficherTitre = alarmeRectangulaire.AfficherTitre;
			this.ObjGauge._voyantClignotant = alarmeRectangulaire.AlarmeClignotante;
			
			this.ObjGauge._imageAlarme = (int)(alarmeRectangulaire.TypeImageAlarme);
			this.ObjGauge._imageInactive = (int)(alarmeRectangulaire.TypeImageInactive);
			this.ObjGauge._imageNormale = (int)(alarmeRectangulaire.TypeImageNormale);
			this.ObjGauge._couleurAlarme = (int)(alarmeRectangulaire.CouleurImageAlarme);
			this.ObjGauge._couleurInactive = (int)(alarmeRectangulaire.CouleurImageInactive);
			this.ObjGauge._couleurNormale = (int)(alarmeRectangulaire.CouleurImageNormale);
		}
		/// <summary>
		/// Same field copies as the rectangular constructor, but it records the alarm in
		/// alarmeRondeEnCours and sets gauge type 4.
		/// </summary>
		private KV_F_Accueil(NormeLia.Alarms.LED_GarriMex alarmeRonde)
		{
			this.InitializeComponent();
			this.alarmeRondeEnCours = alarmeRonde;
			this.typeGauge = 1;
			
			this.ObjGauge = new GaugePeldaria();
			this.ObjGauge._jaugeType = (short)(4);
			this.ObjGauge._texteTitre = alarmeRonde.TexteTitre;
			this.ObjGauge._couleurFondTitre = alarmeRonde.CouleurFondTitre.ToArgb();
			this.ObjGauge._couleurPoliceTitre = alarmeRonde.CouleurPoliceTitre.ToArgb();
			this.ObjGauge._couleurVoyantAlarme = alarmeRonde.CouleurVoyantAlarme.ToArgb();
			this.ObjGauge._couleurVoyantInactif = alarmeRonde.CouleurVoyantInactif.ToArgb();
			this.ObjGauge._couleurVoyantOK = alarmeRonde.CouleurVoyantOK.ToArgb();
			this.ObjGauge._tracerBordure = alarmeRonde.TracerBordure;
			this.ObjGauge._arrierePlanTransparent = alarmeRonde.EnableTransparentBackground;
			this.ObjGauge._afficherTitre = alarmeRonde.AfficherTitre;
			this.ObjGauge._voyantClignotant = alarmeRonde.AlarmeClignotante;
			
			this.ObjGauge._imageAlarme = (int)(alarmeRonde.TypeImageAlarme);
			this.ObjGauge._imageInactive = (int)(alarmeRonde.TypeImageInactive);
			this.ObjGauge._imageNormale = (int)(alarmeRonde.TypeImageNormale);
			this.ObjGauge._couleurAlarme = (int)(alarmeRonde.CouleurImageAlarme);
			this.ObjGauge._couleurInactive = (int)(alarmeRonde.CouleurImageInactive);
			this.ObjGauge._couleurNormale = (int)(alarmeRonde.CouleurImageNormale);
		}
		#endregion
		/// <summary>
		/// The order matters: the theme is loaded first, the correct page is brought to the front
		/// from _jaugeType, the combos are filled from ObjGauge, and Traduction runs last so its
		/// captions, including the font button text, overwrite earlier ones.
		/// </summary>
		void KV_F_Accueil_Load(object sender, System.EventArgs e)
		{
			this.ChargerTheme();
			this.ReglageTailles();
			this.AfficheEcranParam();
			// typeGauge 0 means a label gauge; any other value, including the 1 set by every
			// constructor here, fills the alarm-type combo.
			if (this.typeGauge == 0)
			{
				this.RemplirCMBTypeEtiquette(this.CMB_TypeEtiquette);
			}
			else
			{
				this.RemplirCMBTypeAlarme(this.CMB_TypeAlarme);
			}
			
			this.RemplirCMBImageAlarme(this.CMB_ImageAlarme);
			this.RemplirCMBImageAlarme(this.CMB_ImageInactive);
			this.RemplirCMBImageAlarme(this.CMB_ImageNormale);
			this.RemplirCMBDecoupage(this.CMB_StyleContours);
			this.AppliquerTheme();
			AppliquerParamsOblevo();
			
			Traduction();
			
			// listeProp is created fresh on each load, replacing any earlier list.
			listeProp = new  System.Collections.Generic.List<string>();
			
			
		}
		
		/// <summary>
		/// Lists every file in dossierTheme, whatever its extension, with ".xml" removed from the
		/// name, then adds "Aucun" as the last entry; nomTheme becomes the full path of the chosen
		/// theme, or just the folder when none is chosen.
		/// </summary>
		void ChargerTheme()
		{
			this.CMB_ThemeEtiquette.Items.Clear();
			foreach (string fichier in System.IO.Directory.GetFiles(this.dossierTheme)){
				System.IO.FileInfo fi = new System.IO.FileInfo(fichier);
				// Replace removes every ".xml" in the name, not only a trailing one; for example,
				// "a.xml.bak" is listed as "a.bak".
				this.CMB_ThemeEtiquette.Items.Add(fi.Name.Replace(".xml", ""));
			}
			this.CMB_ThemeEtiquette.Items.Add("Aucun");
			// An empty _nomTheme selects the last entry, "Aucun", which was added after all the
			// files.
			if (ObjGauge._nomTheme != ""){
				this.CMB_ThemeEtiquette.SelectedItem = ObjGauge._nomTheme.Replace(".xml", "");
				// nomTheme is rebuilt by plain concatenation, so dossierTheme needs its trailing
				// separator for this to form a valid path.
				this.nomTheme = this.dossierTheme + this.CMB_ThemeEtiquette.SelectedItem + ".xml";
			}else{
				this.CMB_ThemeEtiquette.SelectedIndex = this.CMB_ThemeEtiquette.Items.Count - 1;
				this.nomTheme = this.dossierTheme;
			}
		}
		/// <summary>
		/// Fixes the form at 760×684, docks both pages to fill it, and then places each splitter
		/// relative to the control sizes at that moment.
		/// </summary>
		void ReglageTailles()
		{
			// Réglages généraux
			this.Size = new System.Drawing.Size(760, 684);
			this.PNL_Etiquette.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_Alarme.Dock = System.Windows.Forms.DockStyle.Fill;
			// Réglages page "Apparence"
			this.SC_Apparence_1.SplitterDistance = (int)(this.SC_Apparence_1.Width / 2);
			this.SC_Apparence_2.SplitterDistance = (int)(this.SC_Apparence_1.Height / 2);
			this.SC_Apparence_3.SplitterDistance = (int)(this.SC_Apparence_1.Height / 2);
			this.SC_Apparence_2_1.SplitterDistance = (int)(this.SC_Apparence_2_1.Width / 2);
			this.SC_Apparence_2_3.SplitterDistance = (int)(this.SC_Apparence_2_1.Height / 2);
			// Réglages page Alarme
			this.SC_Alarme.SplitterDistance = this.SC_Alarme.Height - 150;
			this.SC_Alarme_2.SplitterDistance = (int)(this.SC_Alarme.Width / 2);
			this.SC_Alarme_3.SplitterDistance = 100;
			this.SC_ApercuAlarme.SplitterDistance = (int)(this.SC_ApercuAlarme.Width / 2);
			
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		}
		/// <summary>
		/// Shows the label page for the four label gauge types and the alarm page for the two alarm
		/// types; any other value falls back to the label page.
		/// </summary>
		void AfficheEcranParam()
		{
			switch (this.ObjGauge._jaugeType){
				case (short)(Module_KiGauges.JaugeType.Simple):
				case (short)(Module_KiGauges.JaugeType.Lineaire):
				case (short)(Module_KiGauges.JaugeType.Circulaire):
				case (short)(Module_KiGauges.JaugeType.Carroussel):
					this.PNL_Etiquette.BringToFront();
					this.PNL_Etiquette.Dock = System.Windows.Forms.DockStyle.Fill;
					break;
				case (short)(Module_KiGauges.JaugeType.AlarmeCirculaire):
				case (short)(Module_KiGauges.JaugeType.AlarmeRectangulaire):
					this.PNL_Alarme.BringToFront();
					this.PNL_Alarme.Dock = System.Windows.Forms.DockStyle.Fill;
					break;
				default:
					this.PNL_Etiquette.BringToFront();
					this.PNL_Etiquette.Dock = System.Windows.Forms.DockStyle.Fill;
					break;
			}
		}
		/// <summary>
		/// Sets French captions for whichever page _jaugeType selects; for an unknown type, only
		/// the two buttons and the preview label are captioned.
		/// </summary>
		public void Traduction()
		{
			this.BTN_Annuler.Text = "Annuler";
			this.BTN_Valider.Text = "Valider";
			this.LBL_ValeurApercu.Text = "Valeur :";
			// The preview label is placed 2 pixels from the right edge of GB_Apparence_Apercu,
			// after its text is set; with a group width of 300 and a label width of 50, X is 248,
			// and Y is unchanged.
			this.LBL_ValeurApercu.Location = new System.Drawing.Point(this.GB_Apparence_Apercu.Width - this.LBL_ValeurApercu.Width - 2, this.LBL_ValeurApercu.Location.Y);
			switch (this.ObjGauge._jaugeType)
			{
				case (short)(Module_KiGauges.JaugeType.Simple):
				case (short)(Module_KiGauges.JaugeType.Lineaire):
				case (short)(Module_KiGauges.JaugeType.Circulaire):
				case (short)(Module_KiGauges.JaugeType.Carroussel):
					this.Text = "Propriétés de l'étiquette";
					this.TABP_Apparence.Text = "Apparence";
					this.TABP_Alarme.Text = "Alarmes";
					this.GB_Apparence_Generale.Text = "Apparence générale";
					this.GB_Apparence_Valeur_Marquage.Text = "Valeur et marquages";
					this.GB_Apparence_Titre.Text = "Titre";
					this.GB_Apparence_Apercu.Text = "Aperçu";
					this.GB_Apparence_Seuils.Text = "Seuils";
					this.GB_Apparence_Voyant.Text = "Voyant";
					this.GB_Apparence_Apercu_2.Text = "Aperçu";
					this.LBL_TypeEtiquette.Text = "Type :";
					this.LBL_OrientationJauge.Text = "Orientation :";
					this.LBL_ThemeEtiquette.Text = "Thème :";
					this.LBL_BordureEtiquette.Text = "Tracer les bordures :";
					this.LBL_TransparenceEtiquette.Text = "Arrière plan transparent :";
					this.LBL_CouleurFondEtiquette.Text = "Couleur de fond :";
					this.LBL_PathImageFond.Text = "Image de fond :";
					this.BTN_ChoisirPathImageFond.Text = "Parcourir...";
					this.BTN_RetirerImage.Text = "Effacer";
					this.LBL_Angle.Text = "Angle";
					this.LBL_StyleContours.Text = "Style de contours :";
					this.LBL_AfficherValeurEtiquette.Text = "Afficher la valeur :";
					this.LBL_AfficherUniteEtiquette.Text = "Afficher l'unité :";
					this.LBL_Etendue.Text = "Etendue :";
					this.LBL_EtendueMin.Text = "Min.";
					this.LBL_EtendueMax.Text = "Max.";
					this.LBL_NombreMarquages.Text = "Nombre de marquages :";
					this.LBL_NombreSousDivisions.Text = "Nombre de sous-divisions";
					this.LBL_TracerBarre.Text = "Tracer barre :";
					this.LBL_TracerMarquage.Text = "Tracer le marquage :";
					this.RDB_TitreSansTitre.Text = "Sans titre";
					this.RDB_TitreAutomatique.Text = "Titre automatique :";
					this.RDB_TitrePerso.Text = "Titre personnalisé :";
					this.LBL_PoliceTitre.Text = "Police du titre :";
					this.BTN_PoliceTitre.Text = this.ObjGauge._policeTitre.FontValue.FontFamily.Name + " " + this.ObjGauge._policeTitre.FontValue.Size + " " + this.ObjGauge._policeTitre.FontValue.Style;
					this.LBL_CouleurTitre.Text = "Couleur de la police du titre :";
					this.LBL_CouleurFondTitre.Text = "Couleur de fond du titre :";
					this.LBL_UtiliserSeuil1.Text = "Utiliser le seuil 1";
					this.LBL_AfficherSeuil1.Text = "Afficher le seuil 1";
					this.LBL_TracerSeuil1.Text = "Tracer le seuil 1";
					this.LBL_ValeurSeuil1.Text = "Valeur du seuil 1 :";
					this.LBL_UtiliserSeuil2.Text = "Utiliser le seuil 2";
					this.LBL_AfficherSeuil2.Text = "Afficher le seuil 2";
					this.LBL_TracerSeuil2.Text = "Tracer le seuil 2";
					this.LBL_ValeurSeuil2.Text = "Valeur du seuil 2 :";
					this.LBL_TracerZoneNormale.Text = "Tracer la zone normale";
					this.LBL_TracerZoneAlarme.Text = "Tracer la zone alarme";
					this.LBL_CouleurZone.Text = "Couleur";
					this.LBL_AfficherVoyantEtiquette.Text = "Afficher le voyant";
					this.LBL_VoyantAlarmeClignotant.Text = "Voyant alarme clignotant";
					this.LBL_CouleurAlarme.Text = "Couleur alarme :";
					this.LBL_CouleurInactif.Text = "Couleur inactif :";
					this.LBL_CouleurNormal.Text = "Couleur normal :";
					break;
				case (short)(Module_KiGauges.JaugeType.AlarmeCirculaire):
				case (short)(Module_KiGauges.JaugeType.AlarmeRectangulaire):
					this.Text = "Propriétés de l'alarme";
					this.GB_Alarme_Apparence.Text = "Apparence générale";
					this.GB_Alarme_Titre.Text = "Titre";
					this.GB_Alarme_Voyant.Text = "Voyant d'alarme";
					this.GB_Alarme_Apercu.Text = "Aperçu";
					this.LBL_TypeAlarme.Text = "Type :";
					this.LBL_TracerBordure.Text = "Tracer la bordure";
					this.LBL_ArrierePlanTransparent.Text = "Arrière plan transparent";
					this.RDB_SansTitre_Alarme.Text = "Sans titre";
					this.RDB_TitreAuto_Alarme.Text = "Titre automatique :";
					this.RDB_TitrePerso_Alarme.Text = "Titre personnalisé :";
					this.LBL_Police_Alarme.Text = "Police du titre :";
					// The font button caption is rebuilt from ObjGauge._policeTitre rather than
					// from the alarm, replacing the text the public constructor set.
					this.BTN_Police_Alarme.Text = this.ObjGauge._policeTitre.FontValue.FontFamily.Name + " " + this.ObjGauge._policeTitre.FontValue.Size + " " + this.ObjGauge._policeTitre.FontValue.Style;
					this.LBL_CouleurPolice_Alarme.Text = "Couleur de la police du titre :";
					this.LBL_CouleurPolice_Fond.Text = "Couleur de fond du titre :";
					this.LBL_AlarmeClignotante.Text = "Alarme clignotante";
					this.LBL_CouleurAlarme_Alarme.Text = "Couleur alarme :";
					this.LBL_CouleurAlarmeInactive.Text = "Couleur inactive :";
					this.LBL_CouleurAlarmeNormale.Text = "Couleur normale :";
					this.LBL_ImageAlarme.Text = "Image alarme";
					this.RDB_Alarme_Noir.Text = "Noir";
					this.RDB_Alarme_Blanc.Text = "Blanc";
					this.LBL_ImageInactive.Text = "Image alarme inactive";
					this.RDB_NoirInactive.Text = "Noir";
					this.RDB_BlancInactive.Text = "Blanc";
					this.LBL_ImageNormale.Text = "Image alarme normale";
					this.RDB_NoirNormale.Text = "Noir";
					this.RDB_BlancNormale.Text = "Blanc";
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// The selection uses _jaugeType directly as an index, so the four entries must stay in the
		/// same order as the label gauge type values, starting at index 0.
		/// </summary>
		void RemplirCMBTypeEtiquette(System.Windows.Forms.ComboBox cmb)
		{
			cmb.Items.Clear();
			cmb.Items.Add("Simple");
			cmb.Items.Add("Linéaire");
			cmb.Items.Add("Circulaire");
			cmb.Items.Add("Carroussel");
			cmb.SelectedIndex = this.ObjGauge._jaugeType;
		}
		/// <summary>
		/// The combo starts disabled and is enabled only for the linear, circular and carousel
		/// types; for Simple it is emptied and stays disabled.
		/// </summary>
		void RemplirCMBOrientationJauge(System.Windows.Forms.ComboBox cmb)
		{
			cmb.Enabled = false;
			switch (this.CMB_TypeEtiquette.SelectedIndex)
			{
				case (short)(Module_KiGauges.JaugeType.Simple):
					cmb.Items.Clear();
					break;
				case (short)(Module_KiGauges.JaugeType.Lineaire):
					cmb.Enabled = true;
					cmb.Items.Clear();
					cmb.Items.Add("Horizontal");
					cmb.Items.Add("Vertical");
					cmb.SelectedIndex = this.ObjGauge._orientationJauge;
					break;
				case (short)(Module_KiGauges.JaugeType.Circulaire):
					cmb.Enabled = true;
					cmb.Items.Clear();
					cmb.Items.Add("360°");
					cmb.Items.Add("270°");
					cmb.Items.Add("180°");
					cmb.Items.Add("120°");
					cmb.Items.Add("90°");
					// The circular case selects by text rather than by index; an angle of 270
					// selects the entry "270°".
					cmb.SelectedItem = this.ObjGauge._angleAffichageTotal + "°";
					break;
				case (short)(Module_KiGauges.JaugeType.Carroussel):
					cmb.Enabled = true;
					cmb.Items.Clear();
					cmb.Items.Add("Horizontal");
					cmb.Items.Add("Vertical");
					cmb.SelectedIndex = this.ObjGauge._orientationJauge;
					break;
				default:
					break;
			}
		}
		void RemplirCMBTypeAlarme(System.Windows.Forms.ComboBox cmb)
		{
			cmb.Items.Clear();
			cmb.Items.Add("Circulaire");
			cmb.Items.Add("Rectangulaire");
			// The index is the offset of _jaugeType from AlarmeCirculaire: equal selects
			// "Circulaire", and one above selects "Rectangulaire".
			cmb.SelectedIndex = this.ObjGauge._jaugeType - (short)(Module_KiGauges.JaugeType.AlarmeCirculaire);
		}
		void RemplirCMBImageAlarme(System.Windows.Forms.ComboBox cmb)
		{
			cmb.Items.Clear();
			// The entries come from the ImagesAlarme values in the order Enum.GetValues returns
			// them (sorted by value), so using the stored integer as the index picks the matching
			// name only while those values run 0, 1, 2 and so on.
			foreach (Module_KiGauges.ImagesAlarme image in System.Enum.GetValues(typeof(Module_KiGauges.ImagesAlarme))){
				cmb.Items.Add(image.ToString());
			}
			// Which stored image index is used depends on the control's Name; a combo with any
			// other name is left with no selection after Clear.
			switch(cmb.Name){
				case "CMB_ImageAlarme":
					cmb.SelectedIndex = this.ObjGauge._imageAlarme;
					break;
				case "CMB_ImageInactive":
					cmb.SelectedIndex = this.ObjGauge._imageInactive;
					break;
				case "CMB_ImageNormale":
					cmb.SelectedIndex = this.ObjGauge._imageNormale;
					break;
			}
		}
		void RemplirCMBDecoupage(System.Windows.Forms.ComboBox cmb)
		{
			cmb.Items.Clear();
			cmb.Items.Add("Plein");
			cmb.Items.Add("Détouré");
			// Always selects "Détouré" at index 1, without reading any value from ObjGauge.
			cmb.SelectedIndex = 1;
		}
		void EffacerControls(System.Windows.Forms.Control ctrl)
		{
			//On supprime tous les contrôles de Kiseuils
			foreach(System.Windows.Forms.Control item in new System.Collections.ArrayList(ctrl.Controls)){
				if (item is System.Windows.Forms.NumericUpDown || item is System.Windows.Forms.Label){
					continue;
				}
				ctrl.Controls.Remove(item);
			}
		}
	}
}
