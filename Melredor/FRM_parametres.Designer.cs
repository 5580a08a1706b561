namespace Melredor
{
	partial class FRM_parametres
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_parametres));
			this.FLP_onglets = new System.Windows.Forms.FlowLayoutPanel();
			this.BTN_general = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.BTN_impression = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.BTN_graphique = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.BTN_utilisateurs = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.PNL_validerAnnuler = new System.Windows.Forms.Panel();
			this.BTN_annuler = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.BTN_valider = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.PNL_general = new System.Windows.Forms.Panel();
			this.BTN_supprimerHistorique = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.LBL_historique = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.CHB_afficherMKT = new System.Windows.Forms.CheckBox();
			this.LBL_MKT = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.BTN_parcourir = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.TXB_cheminFichiersDonnees = new System.Windows.Forms.TextBox();
			this.LBL_emplacementFichiersDonnees = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.RB_emplacementPerso = new System.Windows.Forms.RadioButton();
			this.RB_emplacementDefaut = new System.Windows.Forms.RadioButton();
			this.PNL_impression = new System.Windows.Forms.Panel();
			this.CHB_imprimerLegendeGraphique = new System.Windows.Forms.CheckBox();
			this.LBL_pourcent = new System.Windows.Forms.Label();
			this.LBL_optionImpression = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.NUD_opaciterCadre = new System.Windows.Forms.NumericUpDown();
			this.BTN_effacerLogoPrint = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.LBL_OpaciteCadre = new System.Windows.Forms.Label();
			this.LBL_logoImpression = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.CHB_encadrerNoteGraph = new System.Windows.Forms.CheckBox();
			this.BTN_parcourirLogoImp = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.CHB_impArrPlan = new System.Windows.Forms.CheckBox();
			this.TXB_cheminImageImp = new System.Windows.Forms.TextBox();
			this.LBL_fichierImage = new System.Windows.Forms.Label();
			this.LBL_apercuLogoImp = new System.Windows.Forms.Label();
			this.PB_imageImpression = new System.Windows.Forms.PictureBox();
			this.PNL_graphique = new System.Windows.Forms.Panel();
			this.CHB_afficherNote = new System.Windows.Forms.CheckBox();
			this.BTN_couleurQuadrillage = new System.Windows.Forms.Button();
			this.LBL_couleurQuadrillage = new System.Windows.Forms.Label();
			this.CHB_UtiliseCouleurAxeTempsQuadrillage = new System.Windows.Forms.CheckBox();
			this.BTN_couleur2Degrade = new System.Windows.Forms.Button();
			this.BTN_couleur1Degrade = new System.Windows.Forms.Button();
			this.CMB_typeDegrade = new System.Windows.Forms.ComboBox();
			this.LBL_degrade = new System.Windows.Forms.Label();
			this.CHB_quadrillage = new System.Windows.Forms.CheckBox();
			this.BTN_couleurTemps = new System.Windows.Forms.Button();
			this.LBL_couleurTemps = new System.Windows.Forms.Label();
			this.CHB_ombre = new System.Windows.Forms.CheckBox();
			this.BTN_couleurCourbe = new System.Windows.Forms.Button();
			this.CMB_courbes = new System.Windows.Forms.ComboBox();
			this.LBL_couleur = new System.Windows.Forms.Label();
			this.LBL_propDefArrPlan = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.LBL_propDefAxeTemp = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.LBL_propDefCourbes = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.PNL_utilisateurs = new System.Windows.Forms.Panel();
			this.TLP_utilisateurs = new System.Windows.Forms.TableLayoutPanel();
			this.PNL_groupe = new System.Windows.Forms.Panel();
			this.BTN_ajouterGroupe = new System.Windows.Forms.Button();
			this.FLP_listeGroupe = new System.Windows.Forms.FlowLayoutPanel();
			this.LBL_groupes = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.PNL_utilisateursUtilisateur = new System.Windows.Forms.Panel();
			this.BTN_ajouterUtilisateur = new System.Windows.Forms.Button();
			this.FLP_listeUtilisateur = new System.Windows.Forms.FlowLayoutPanel();
			this.LBL_utilisateurs = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.PNL_generalUtilisateur = new System.Windows.Forms.Panel();
			this.LBL_minutes = new System.Windows.Forms.Label();
			this.NUD_deconnexionAuto = new System.Windows.Forms.NumericUpDown();
			this.LBL_generalUtilisateur = new SOFT_DESIGNUI.Label.GraphicLabel();
			this.LBL_jours = new System.Windows.Forms.Label();
			this.NUD_dureeValMDP = new System.Windows.Forms.NumericUpDown();
			this.LBL_cheminBaseUtilisateur = new System.Windows.Forms.Label();
			this.LBL_delaiDeconnexionAuto = new System.Windows.Forms.Label();
			this.TXB_cheminBaseUtilisateur = new System.Windows.Forms.TextBox();
			this.LBL_dureeMDP = new System.Windows.Forms.Label();
			this.BTN_parcourirBaseUtilisateur = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
			this.CTRL_entete = new Melredor.Controles.CTRL_entete();
			this.FLP_onglets.SuspendLayout();
			this.PNL_validerAnnuler.SuspendLayout();
			this.PNL_general.SuspendLayout();
			this.PNL_impression.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_opaciterCadre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_imageImpression)).BeginInit();
			this.PNL_graphique.SuspendLayout();
			this.PNL_utilisateurs.SuspendLayout();
			this.TLP_utilisateurs.SuspendLayout();
			this.PNL_groupe.SuspendLayout();
			this.PNL_utilisateursUtilisateur.SuspendLayout();
			this.PNL_generalUtilisateur.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_deconnexionAuto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_dureeValMDP)).BeginInit();
			this.SuspendLayout();
			// 
			// FLP_onglets
			// 
			this.FLP_onglets.AutoScroll = true;
			this.FLP_onglets.BackColor = System.Drawing.Color.White;
			this.FLP_onglets.Controls.Add(this.BTN_general);
			this.FLP_onglets.Controls.Add(this.BTN_impression);
			this.FLP_onglets.Controls.Add(this.BTN_graphique);
			this.FLP_onglets.Controls.Add(this.BTN_utilisateurs);
			this.FLP_onglets.Dock = System.Windows.Forms.DockStyle.Left;
			this.FLP_onglets.Location = new System.Drawing.Point(0, 72);
			this.FLP_onglets.Name = "FLP_onglets";
			this.FLP_onglets.Size = new System.Drawing.Size(123, 468);
			this.FLP_onglets.TabIndex = 1;
			// 
			// BTN_general
			// 
			this.BTN_general.BackColor = System.Drawing.Color.Transparent;
			this.BTN_general.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_general.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_general.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_general.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_general.BorderHover = false;
			this.BTN_general.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_general.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_general.BorderNormal = false;
			this.BTN_general.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_general.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_general.BorderSelected = false;
			this.BTN_general.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_general.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_general.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_general.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_general.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_general.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_general.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_general.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_general.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_general.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_general.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_general.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_general.HoverForeColor = System.Drawing.Color.White;
			this.BTN_general.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BTN_general.Location = new System.Drawing.Point(5, 3);
			this.BTN_general.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.BTN_general.Name = "BTN_general";
			this.BTN_general.Ombre = true;
			this.BTN_general.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_general.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_general.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_general.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_general.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_general.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_general.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_general.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_general.Size = new System.Drawing.Size(110, 110);
			this.BTN_general.TabIndex = 0;
			this.BTN_general.Text = "GENERAL";
			this.BTN_general.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BTN_general.ToolTipActive = true;
			this.BTN_general.Click += new System.EventHandler(this.BTN_general_Click);
			// 
			// BTN_impression
			// 
			this.BTN_impression.BackColor = System.Drawing.Color.Transparent;
			this.BTN_impression.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_impression.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_impression.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_impression.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_impression.BorderHover = false;
			this.BTN_impression.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_impression.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_impression.BorderNormal = false;
			this.BTN_impression.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_impression.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_impression.BorderSelected = false;
			this.BTN_impression.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_impression.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_impression.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_impression.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_impression.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_impression.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_impression.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_impression.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_impression.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_impression.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_impression.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_impression.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_impression.HoverForeColor = System.Drawing.Color.White;
			this.BTN_impression.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BTN_impression.Location = new System.Drawing.Point(5, 119);
			this.BTN_impression.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.BTN_impression.Name = "BTN_impression";
			this.BTN_impression.Ombre = true;
			this.BTN_impression.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_impression.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_impression.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_impression.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_impression.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_impression.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_impression.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_impression.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_impression.Size = new System.Drawing.Size(110, 110);
			this.BTN_impression.TabIndex = 1;
			this.BTN_impression.Text = "IMPRESSION";
			this.BTN_impression.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BTN_impression.ToolTipActive = true;
			this.BTN_impression.Click += new System.EventHandler(this.BTN_impression_Click);
			// 
			// BTN_graphique
			// 
			this.BTN_graphique.BackColor = System.Drawing.Color.Transparent;
			this.BTN_graphique.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_graphique.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_graphique.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_graphique.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_graphique.BorderHover = false;
			this.BTN_graphique.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_graphique.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_graphique.BorderNormal = false;
			this.BTN_graphique.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_graphique.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_graphique.BorderSelected = false;
			this.BTN_graphique.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_graphique.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_graphique.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_graphique.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_graphique.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_graphique.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_graphique.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_graphique.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_graphique.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_graphique.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_graphique.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_graphique.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_graphique.HoverForeColor = System.Drawing.Color.White;
			this.BTN_graphique.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BTN_graphique.Location = new System.Drawing.Point(5, 235);
			this.BTN_graphique.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.BTN_graphique.Name = "BTN_graphique";
			this.BTN_graphique.Ombre = true;
			this.BTN_graphique.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_graphique.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_graphique.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_graphique.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_graphique.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_graphique.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_graphique.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_graphique.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_graphique.Size = new System.Drawing.Size(110, 110);
			this.BTN_graphique.TabIndex = 2;
			this.BTN_graphique.Text = "GRAPHIQUE";
			this.BTN_graphique.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BTN_graphique.ToolTipActive = true;
			this.BTN_graphique.Click += new System.EventHandler(this.BTN_graphique_Click);
			// 
			// BTN_utilisateurs
			// 
			this.BTN_utilisateurs.BackColor = System.Drawing.Color.Transparent;
			this.BTN_utilisateurs.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_utilisateurs.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_utilisateurs.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_utilisateurs.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_utilisateurs.BorderHover = false;
			this.BTN_utilisateurs.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_utilisateurs.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_utilisateurs.BorderNormal = false;
			this.BTN_utilisateurs.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_utilisateurs.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_utilisateurs.BorderSelected = false;
			this.BTN_utilisateurs.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_utilisateurs.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_utilisateurs.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_utilisateurs.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_utilisateurs.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_utilisateurs.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_utilisateurs.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_utilisateurs.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_utilisateurs.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_utilisateurs.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_utilisateurs.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_utilisateurs.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_utilisateurs.HoverForeColor = System.Drawing.Color.White;
			this.BTN_utilisateurs.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BTN_utilisateurs.Location = new System.Drawing.Point(5, 351);
			this.BTN_utilisateurs.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.BTN_utilisateurs.Name = "BTN_utilisateurs";
			this.BTN_utilisateurs.Ombre = true;
			this.BTN_utilisateurs.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_utilisateurs.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_utilisateurs.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_utilisateurs.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_utilisateurs.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_utilisateurs.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_utilisateurs.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_utilisateurs.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_utilisateurs.Size = new System.Drawing.Size(110, 110);
			this.BTN_utilisateurs.TabIndex = 3;
			this.BTN_utilisateurs.Text = "UTILISATEURS";
			this.BTN_utilisateurs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BTN_utilisateurs.ToolTipActive = true;
			this.BTN_utilisateurs.Click += new System.EventHandler(this.BTN_utilisateurs_Click);
			// 
			// PNL_validerAnnuler
			// 
			this.PNL_validerAnnuler.Controls.Add(this.BTN_annuler);
			this.PNL_validerAnnuler.Controls.Add(this.BTN_valider);
			this.PNL_validerAnnuler.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PNL_validerAnnuler.Location = new System.Drawing.Point(0, 540);
			this.PNL_validerAnnuler.Name = "PNL_validerAnnuler";
			this.PNL_validerAnnuler.Size = new System.Drawing.Size(784, 37);
			this.PNL_validerAnnuler.TabIndex = 2;
			// 
			// BTN_annuler
			// 
			this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_annuler.BackColor = System.Drawing.Color.Transparent;
			this.BTN_annuler.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_annuler.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_annuler.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_annuler.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_annuler.BorderHover = false;
			this.BTN_annuler.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_annuler.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_annuler.BorderNormal = false;
			this.BTN_annuler.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_annuler.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_annuler.BorderSelected = false;
			this.BTN_annuler.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_annuler.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_annuler.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_annuler.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_annuler.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_annuler.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_annuler.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_annuler.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_annuler.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_annuler.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_annuler.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_annuler.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_annuler.HoverForeColor = System.Drawing.Color.White;
			this.BTN_annuler.Location = new System.Drawing.Point(578, 6);
			this.BTN_annuler.Name = "BTN_annuler";
			this.BTN_annuler.Ombre = true;
			this.BTN_annuler.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_annuler.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_annuler.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_annuler.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_annuler.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_annuler.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_annuler.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_annuler.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_annuler.Size = new System.Drawing.Size(96, 25);
			this.BTN_annuler.TabIndex = 1;
			this.BTN_annuler.Text = "Annuler";
			this.BTN_annuler.ToolTipActive = true;
			this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
			// 
			// BTN_valider
			// 
			this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_valider.BackColor = System.Drawing.Color.Transparent;
			this.BTN_valider.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_valider.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_valider.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_valider.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_valider.BorderHover = false;
			this.BTN_valider.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_valider.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_valider.BorderNormal = false;
			this.BTN_valider.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_valider.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_valider.BorderSelected = false;
			this.BTN_valider.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_valider.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_valider.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_valider.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_valider.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_valider.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_valider.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_valider.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_valider.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_valider.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_valider.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_valider.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_valider.HoverForeColor = System.Drawing.Color.White;
			this.BTN_valider.Location = new System.Drawing.Point(680, 6);
			this.BTN_valider.Name = "BTN_valider";
			this.BTN_valider.Ombre = true;
			this.BTN_valider.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_valider.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_valider.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_valider.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_valider.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_valider.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_valider.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_valider.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_valider.Size = new System.Drawing.Size(96, 25);
			this.BTN_valider.TabIndex = 0;
			this.BTN_valider.Text = "Valider";
			this.BTN_valider.ToolTipActive = true;
			this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
			// 
			// PNL_general
			// 
			this.PNL_general.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PNL_general.BackColor = System.Drawing.Color.White;
			this.PNL_general.Controls.Add(this.BTN_supprimerHistorique);
			this.PNL_general.Controls.Add(this.LBL_historique);
			this.PNL_general.Controls.Add(this.CHB_afficherMKT);
			this.PNL_general.Controls.Add(this.LBL_MKT);
			this.PNL_general.Controls.Add(this.BTN_parcourir);
			this.PNL_general.Controls.Add(this.TXB_cheminFichiersDonnees);
			this.PNL_general.Controls.Add(this.LBL_emplacementFichiersDonnees);
			this.PNL_general.Controls.Add(this.RB_emplacementPerso);
			this.PNL_general.Controls.Add(this.RB_emplacementDefaut);
			this.PNL_general.Location = new System.Drawing.Point(129, 72);
			this.PNL_general.Name = "PNL_general";
			this.PNL_general.Size = new System.Drawing.Size(655, 468);
			this.PNL_general.TabIndex = 3;
			// 
			// BTN_supprimerHistorique
			// 
			this.BTN_supprimerHistorique.BackColor = System.Drawing.Color.Transparent;
			this.BTN_supprimerHistorique.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_supprimerHistorique.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_supprimerHistorique.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_supprimerHistorique.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_supprimerHistorique.BorderHover = false;
			this.BTN_supprimerHistorique.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_supprimerHistorique.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_supprimerHistorique.BorderNormal = false;
			this.BTN_supprimerHistorique.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_supprimerHistorique.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_supprimerHistorique.BorderSelected = false;
			this.BTN_supprimerHistorique.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_supprimerHistorique.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_supprimerHistorique.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_supprimerHistorique.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_supprimerHistorique.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_supprimerHistorique.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_supprimerHistorique.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_supprimerHistorique.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_supprimerHistorique.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_supprimerHistorique.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_supprimerHistorique.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_supprimerHistorique.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_supprimerHistorique.HoverForeColor = System.Drawing.Color.White;
			this.BTN_supprimerHistorique.Location = new System.Drawing.Point(50, 291);
			this.BTN_supprimerHistorique.Name = "BTN_supprimerHistorique";
			this.BTN_supprimerHistorique.Ombre = true;
			this.BTN_supprimerHistorique.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_supprimerHistorique.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_supprimerHistorique.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_supprimerHistorique.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_supprimerHistorique.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_supprimerHistorique.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_supprimerHistorique.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_supprimerHistorique.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_supprimerHistorique.Size = new System.Drawing.Size(184, 25);
			this.BTN_supprimerHistorique.TabIndex = 3;
			this.BTN_supprimerHistorique.Text = "Supprimer historique";
			this.BTN_supprimerHistorique.ToolTipActive = true;
			this.BTN_supprimerHistorique.Click += new System.EventHandler(this.BTN_supprimerHistorique_Click);
			// 
			// LBL_historique
			// 
			this.LBL_historique.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_historique.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_historique.BackColor = System.Drawing.Color.Transparent;
			this.LBL_historique.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_historique.EpaisseurLigne = 2;
			this.LBL_historique.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_historique.ForeColor = System.Drawing.Color.Gray;
			this.LBL_historique.Location = new System.Drawing.Point(6, 255);
			this.LBL_historique.Name = "LBL_historique";
			this.LBL_historique.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_historique.Size = new System.Drawing.Size(637, 25);
			this.LBL_historique.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_historique.TabIndex = 64;
			this.LBL_historique.Text = "Historique fichiers récents";
			// 
			// CHB_afficherMKT
			// 
			this.CHB_afficherMKT.AutoSize = true;
			this.CHB_afficherMKT.Location = new System.Drawing.Point(50, 201);
			this.CHB_afficherMKT.Name = "CHB_afficherMKT";
			this.CHB_afficherMKT.Size = new System.Drawing.Size(280, 17);
			this.CHB_afficherMKT.TabIndex = 1;
			this.CHB_afficherMKT.Text = "Afficher la valeur du MKT (Mean Kinetic Temperature)";
			this.CHB_afficherMKT.UseVisualStyleBackColor = true;
			// 
			// LBL_MKT
			// 
			this.LBL_MKT.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_MKT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_MKT.BackColor = System.Drawing.Color.Transparent;
			this.LBL_MKT.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_MKT.EpaisseurLigne = 2;
			this.LBL_MKT.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_MKT.ForeColor = System.Drawing.Color.Gray;
			this.LBL_MKT.Location = new System.Drawing.Point(6, 163);
			this.LBL_MKT.Name = "LBL_MKT";
			this.LBL_MKT.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_MKT.Size = new System.Drawing.Size(637, 25);
			this.LBL_MKT.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_MKT.TabIndex = 63;
			this.LBL_MKT.Text = "MKT";
			// 
			// BTN_parcourir
			// 
			this.BTN_parcourir.BackColor = System.Drawing.Color.Transparent;
			this.BTN_parcourir.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_parcourir.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_parcourir.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_parcourir.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_parcourir.BorderHover = false;
			this.BTN_parcourir.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourir.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourir.BorderNormal = false;
			this.BTN_parcourir.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourir.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourir.BorderSelected = false;
			this.BTN_parcourir.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourir.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourir.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_parcourir.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_parcourir.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_parcourir.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_parcourir.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_parcourir.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_parcourir.Enabled = false;
			this.BTN_parcourir.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_parcourir.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_parcourir.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_parcourir.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_parcourir.HoverForeColor = System.Drawing.Color.White;
			this.BTN_parcourir.Location = new System.Drawing.Point(85, 106);
			this.BTN_parcourir.Name = "BTN_parcourir";
			this.BTN_parcourir.Ombre = true;
			this.BTN_parcourir.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_parcourir.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_parcourir.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_parcourir.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_parcourir.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_parcourir.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_parcourir.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_parcourir.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_parcourir.Size = new System.Drawing.Size(96, 25);
			this.BTN_parcourir.TabIndex = 2;
			this.BTN_parcourir.Text = "Parcourir";
			this.BTN_parcourir.ToolTipActive = true;
			this.BTN_parcourir.Click += new System.EventHandler(this.BTN_parcourir_Click);
			// 
			// TXB_cheminFichiersDonnees
			// 
			this.TXB_cheminFichiersDonnees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.TXB_cheminFichiersDonnees.Location = new System.Drawing.Point(235, 50);
			this.TXB_cheminFichiersDonnees.Multiline = true;
			this.TXB_cheminFichiersDonnees.Name = "TXB_cheminFichiersDonnees";
			this.TXB_cheminFichiersDonnees.ReadOnly = true;
			this.TXB_cheminFichiersDonnees.Size = new System.Drawing.Size(404, 81);
			this.TXB_cheminFichiersDonnees.TabIndex = 2;
			// 
			// LBL_emplacementFichiersDonnees
			// 
			this.LBL_emplacementFichiersDonnees.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_emplacementFichiersDonnees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_emplacementFichiersDonnees.BackColor = System.Drawing.Color.Transparent;
			this.LBL_emplacementFichiersDonnees.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_emplacementFichiersDonnees.EpaisseurLigne = 2;
			this.LBL_emplacementFichiersDonnees.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_emplacementFichiersDonnees.ForeColor = System.Drawing.Color.Gray;
			this.LBL_emplacementFichiersDonnees.Location = new System.Drawing.Point(6, 6);
			this.LBL_emplacementFichiersDonnees.Name = "LBL_emplacementFichiersDonnees";
			this.LBL_emplacementFichiersDonnees.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_emplacementFichiersDonnees.Size = new System.Drawing.Size(637, 25);
			this.LBL_emplacementFichiersDonnees.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_emplacementFichiersDonnees.TabIndex = 62;
			this.LBL_emplacementFichiersDonnees.Text = "Emplacement des fichiers de données";
			// 
			// RB_emplacementPerso
			// 
			this.RB_emplacementPerso.AutoSize = true;
			this.RB_emplacementPerso.Location = new System.Drawing.Point(50, 83);
			this.RB_emplacementPerso.Name = "RB_emplacementPerso";
			this.RB_emplacementPerso.Size = new System.Drawing.Size(151, 17);
			this.RB_emplacementPerso.TabIndex = 1;
			this.RB_emplacementPerso.Text = "Emplacement personnalisé";
			this.RB_emplacementPerso.UseVisualStyleBackColor = true;
			// 
			// RB_emplacementDefaut
			// 
			this.RB_emplacementDefaut.AutoSize = true;
			this.RB_emplacementDefaut.Checked = true;
			this.RB_emplacementDefaut.Location = new System.Drawing.Point(50, 51);
			this.RB_emplacementDefaut.Name = "RB_emplacementDefaut";
			this.RB_emplacementDefaut.Size = new System.Drawing.Size(140, 17);
			this.RB_emplacementDefaut.TabIndex = 0;
			this.RB_emplacementDefaut.TabStop = true;
			this.RB_emplacementDefaut.Text = "Emplacement par défaut";
			this.RB_emplacementDefaut.UseVisualStyleBackColor = true;
			this.RB_emplacementDefaut.CheckedChanged += new System.EventHandler(this.RB_emplacementDefaut_CheckedChanged);
			// 
			// PNL_impression
			// 
			this.PNL_impression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PNL_impression.BackColor = System.Drawing.Color.White;
			this.PNL_impression.Controls.Add(this.CHB_imprimerLegendeGraphique);
			this.PNL_impression.Controls.Add(this.LBL_pourcent);
			this.PNL_impression.Controls.Add(this.LBL_optionImpression);
			this.PNL_impression.Controls.Add(this.NUD_opaciterCadre);
			this.PNL_impression.Controls.Add(this.BTN_effacerLogoPrint);
			this.PNL_impression.Controls.Add(this.LBL_OpaciteCadre);
			this.PNL_impression.Controls.Add(this.LBL_logoImpression);
			this.PNL_impression.Controls.Add(this.CHB_encadrerNoteGraph);
			this.PNL_impression.Controls.Add(this.BTN_parcourirLogoImp);
			this.PNL_impression.Controls.Add(this.CHB_impArrPlan);
			this.PNL_impression.Controls.Add(this.TXB_cheminImageImp);
			this.PNL_impression.Controls.Add(this.LBL_fichierImage);
			this.PNL_impression.Controls.Add(this.LBL_apercuLogoImp);
			this.PNL_impression.Controls.Add(this.PB_imageImpression);
			this.PNL_impression.Location = new System.Drawing.Point(129, 72);
			this.PNL_impression.Name = "PNL_impression";
			this.PNL_impression.Size = new System.Drawing.Size(655, 468);
			this.PNL_impression.TabIndex = 4;
			// 
			// CHB_imprimerLegendeGraphique
			// 
			this.CHB_imprimerLegendeGraphique.AutoSize = true;
			this.CHB_imprimerLegendeGraphique.Location = new System.Drawing.Point(50, 209);
			this.CHB_imprimerLegendeGraphique.Name = "CHB_imprimerLegendeGraphique";
			this.CHB_imprimerLegendeGraphique.Size = new System.Drawing.Size(182, 17);
			this.CHB_imprimerLegendeGraphique.TabIndex = 71;
			this.CHB_imprimerLegendeGraphique.Text = "Imprimer la légende du graphique";
			this.CHB_imprimerLegendeGraphique.UseVisualStyleBackColor = true;
			// 
			// LBL_pourcent
			// 
			this.LBL_pourcent.AutoSize = true;
			this.LBL_pourcent.Location = new System.Drawing.Point(414, 283);
			this.LBL_pourcent.Name = "LBL_pourcent";
			this.LBL_pourcent.Size = new System.Drawing.Size(15, 13);
			this.LBL_pourcent.TabIndex = 4;
			this.LBL_pourcent.Text = "%";
			// 
			// LBL_optionImpression
			// 
			this.LBL_optionImpression.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_optionImpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_optionImpression.BackColor = System.Drawing.Color.Transparent;
			this.LBL_optionImpression.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_optionImpression.EpaisseurLigne = 2;
			this.LBL_optionImpression.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_optionImpression.ForeColor = System.Drawing.Color.Gray;
			this.LBL_optionImpression.Location = new System.Drawing.Point(12, 178);
			this.LBL_optionImpression.Name = "LBL_optionImpression";
			this.LBL_optionImpression.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_optionImpression.Size = new System.Drawing.Size(626, 25);
			this.LBL_optionImpression.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_optionImpression.TabIndex = 70;
			this.LBL_optionImpression.Text = "Options d'impression";
			// 
			// NUD_opaciterCadre
			// 
			this.NUD_opaciterCadre.Location = new System.Drawing.Point(330, 280);
			this.NUD_opaciterCadre.Name = "NUD_opaciterCadre";
			this.NUD_opaciterCadre.Size = new System.Drawing.Size(77, 20);
			this.NUD_opaciterCadre.TabIndex = 3;
			this.NUD_opaciterCadre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// BTN_effacerLogoPrint
			// 
			this.BTN_effacerLogoPrint.BackColor = System.Drawing.Color.Transparent;
			this.BTN_effacerLogoPrint.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_effacerLogoPrint.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_effacerLogoPrint.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_effacerLogoPrint.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_effacerLogoPrint.BorderHover = false;
			this.BTN_effacerLogoPrint.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_effacerLogoPrint.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_effacerLogoPrint.BorderNormal = false;
			this.BTN_effacerLogoPrint.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_effacerLogoPrint.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_effacerLogoPrint.BorderSelected = false;
			this.BTN_effacerLogoPrint.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_effacerLogoPrint.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_effacerLogoPrint.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_effacerLogoPrint.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_effacerLogoPrint.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_effacerLogoPrint.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_effacerLogoPrint.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_effacerLogoPrint.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_effacerLogoPrint.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_effacerLogoPrint.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_effacerLogoPrint.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_effacerLogoPrint.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_effacerLogoPrint.HoverForeColor = System.Drawing.Color.White;
			this.BTN_effacerLogoPrint.Location = new System.Drawing.Point(497, 88);
			this.BTN_effacerLogoPrint.Name = "BTN_effacerLogoPrint";
			this.BTN_effacerLogoPrint.Ombre = true;
			this.BTN_effacerLogoPrint.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_effacerLogoPrint.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_effacerLogoPrint.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_effacerLogoPrint.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_effacerLogoPrint.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_effacerLogoPrint.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_effacerLogoPrint.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_effacerLogoPrint.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_effacerLogoPrint.Size = new System.Drawing.Size(96, 25);
			this.BTN_effacerLogoPrint.TabIndex = 5;
			this.BTN_effacerLogoPrint.Text = "Effacer";
			this.BTN_effacerLogoPrint.ToolTipActive = true;
			this.BTN_effacerLogoPrint.Click += new System.EventHandler(this.BTN_effacerLogoPrint_Click);
			// 
			// LBL_OpaciteCadre
			// 
			this.LBL_OpaciteCadre.Location = new System.Drawing.Point(76, 275);
			this.LBL_OpaciteCadre.Name = "LBL_OpaciteCadre";
			this.LBL_OpaciteCadre.Size = new System.Drawing.Size(248, 26);
			this.LBL_OpaciteCadre.TabIndex = 2;
			this.LBL_OpaciteCadre.Text = "Opacité du cadre des notes graphiques :";
			this.LBL_OpaciteCadre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LBL_logoImpression
			// 
			this.LBL_logoImpression.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_logoImpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_logoImpression.BackColor = System.Drawing.Color.Transparent;
			this.LBL_logoImpression.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_logoImpression.EpaisseurLigne = 2;
			this.LBL_logoImpression.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_logoImpression.ForeColor = System.Drawing.Color.Gray;
			this.LBL_logoImpression.Location = new System.Drawing.Point(12, 6);
			this.LBL_logoImpression.Name = "LBL_logoImpression";
			this.LBL_logoImpression.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_logoImpression.Size = new System.Drawing.Size(626, 25);
			this.LBL_logoImpression.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_logoImpression.TabIndex = 69;
			this.LBL_logoImpression.Text = "Logo d'impression";
			// 
			// CHB_encadrerNoteGraph
			// 
			this.CHB_encadrerNoteGraph.AutoSize = true;
			this.CHB_encadrerNoteGraph.Location = new System.Drawing.Point(50, 256);
			this.CHB_encadrerNoteGraph.Name = "CHB_encadrerNoteGraph";
			this.CHB_encadrerNoteGraph.Size = new System.Drawing.Size(169, 17);
			this.CHB_encadrerNoteGraph.TabIndex = 1;
			this.CHB_encadrerNoteGraph.Text = "Encadrer les notes graphiques";
			this.CHB_encadrerNoteGraph.UseVisualStyleBackColor = true;
			// 
			// BTN_parcourirLogoImp
			// 
			this.BTN_parcourirLogoImp.BackColor = System.Drawing.Color.Transparent;
			this.BTN_parcourirLogoImp.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_parcourirLogoImp.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_parcourirLogoImp.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_parcourirLogoImp.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_parcourirLogoImp.BorderHover = false;
			this.BTN_parcourirLogoImp.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourirLogoImp.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourirLogoImp.BorderNormal = false;
			this.BTN_parcourirLogoImp.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourirLogoImp.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourirLogoImp.BorderSelected = false;
			this.BTN_parcourirLogoImp.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourirLogoImp.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourirLogoImp.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_parcourirLogoImp.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_parcourirLogoImp.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_parcourirLogoImp.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_parcourirLogoImp.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_parcourirLogoImp.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_parcourirLogoImp.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_parcourirLogoImp.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_parcourirLogoImp.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_parcourirLogoImp.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_parcourirLogoImp.HoverForeColor = System.Drawing.Color.White;
			this.BTN_parcourirLogoImp.Location = new System.Drawing.Point(497, 57);
			this.BTN_parcourirLogoImp.Name = "BTN_parcourirLogoImp";
			this.BTN_parcourirLogoImp.Ombre = true;
			this.BTN_parcourirLogoImp.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_parcourirLogoImp.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_parcourirLogoImp.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_parcourirLogoImp.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_parcourirLogoImp.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_parcourirLogoImp.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_parcourirLogoImp.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_parcourirLogoImp.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_parcourirLogoImp.Size = new System.Drawing.Size(96, 25);
			this.BTN_parcourirLogoImp.TabIndex = 4;
			this.BTN_parcourirLogoImp.Text = "Parcourir";
			this.BTN_parcourirLogoImp.ToolTipActive = true;
			this.BTN_parcourirLogoImp.Click += new System.EventHandler(this.BTN_parcourirLogoImp_Click);
			// 
			// CHB_impArrPlan
			// 
			this.CHB_impArrPlan.AutoSize = true;
			this.CHB_impArrPlan.Location = new System.Drawing.Point(50, 233);
			this.CHB_impArrPlan.Name = "CHB_impArrPlan";
			this.CHB_impArrPlan.Size = new System.Drawing.Size(189, 17);
			this.CHB_impArrPlan.TabIndex = 0;
			this.CHB_impArrPlan.Text = "Imprimer l'arrière plan du graphique";
			this.CHB_impArrPlan.UseVisualStyleBackColor = true;
			// 
			// TXB_cheminImageImp
			// 
			this.TXB_cheminImageImp.Location = new System.Drawing.Point(209, 57);
			this.TXB_cheminImageImp.Multiline = true;
			this.TXB_cheminImageImp.Name = "TXB_cheminImageImp";
			this.TXB_cheminImageImp.ReadOnly = true;
			this.TXB_cheminImageImp.Size = new System.Drawing.Size(277, 82);
			this.TXB_cheminImageImp.TabIndex = 3;
			// 
			// LBL_fichierImage
			// 
			this.LBL_fichierImage.AutoSize = true;
			this.LBL_fichierImage.Location = new System.Drawing.Point(206, 38);
			this.LBL_fichierImage.Name = "LBL_fichierImage";
			this.LBL_fichierImage.Size = new System.Drawing.Size(75, 13);
			this.LBL_fichierImage.TabIndex = 2;
			this.LBL_fichierImage.Text = "Fichier image :";
			// 
			// LBL_apercuLogoImp
			// 
			this.LBL_apercuLogoImp.AutoSize = true;
			this.LBL_apercuLogoImp.Location = new System.Drawing.Point(47, 38);
			this.LBL_apercuLogoImp.Name = "LBL_apercuLogoImp";
			this.LBL_apercuLogoImp.Size = new System.Drawing.Size(47, 13);
			this.LBL_apercuLogoImp.TabIndex = 0;
			this.LBL_apercuLogoImp.Text = "Aperçu :";
			// 
			// PB_imageImpression
			// 
			this.PB_imageImpression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PB_imageImpression.Location = new System.Drawing.Point(50, 57);
			this.PB_imageImpression.Name = "PB_imageImpression";
			this.PB_imageImpression.Size = new System.Drawing.Size(145, 82);
			this.PB_imageImpression.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_imageImpression.TabIndex = 1;
			this.PB_imageImpression.TabStop = false;
			// 
			// PNL_graphique
			// 
			this.PNL_graphique.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PNL_graphique.BackColor = System.Drawing.Color.White;
			this.PNL_graphique.Controls.Add(this.CHB_afficherNote);
			this.PNL_graphique.Controls.Add(this.BTN_couleurQuadrillage);
			this.PNL_graphique.Controls.Add(this.LBL_couleurQuadrillage);
			this.PNL_graphique.Controls.Add(this.CHB_UtiliseCouleurAxeTempsQuadrillage);
			this.PNL_graphique.Controls.Add(this.BTN_couleur2Degrade);
			this.PNL_graphique.Controls.Add(this.BTN_couleur1Degrade);
			this.PNL_graphique.Controls.Add(this.CMB_typeDegrade);
			this.PNL_graphique.Controls.Add(this.LBL_degrade);
			this.PNL_graphique.Controls.Add(this.CHB_quadrillage);
			this.PNL_graphique.Controls.Add(this.BTN_couleurTemps);
			this.PNL_graphique.Controls.Add(this.LBL_couleurTemps);
			this.PNL_graphique.Controls.Add(this.CHB_ombre);
			this.PNL_graphique.Controls.Add(this.BTN_couleurCourbe);
			this.PNL_graphique.Controls.Add(this.CMB_courbes);
			this.PNL_graphique.Controls.Add(this.LBL_couleur);
			this.PNL_graphique.Controls.Add(this.LBL_propDefArrPlan);
			this.PNL_graphique.Controls.Add(this.LBL_propDefAxeTemp);
			this.PNL_graphique.Controls.Add(this.LBL_propDefCourbes);
			this.PNL_graphique.Location = new System.Drawing.Point(129, 72);
			this.PNL_graphique.Name = "PNL_graphique";
			this.PNL_graphique.Size = new System.Drawing.Size(655, 468);
			this.PNL_graphique.TabIndex = 5;
			// 
			// CHB_afficherNote
			// 
			this.CHB_afficherNote.AutoSize = true;
			this.CHB_afficherNote.Location = new System.Drawing.Point(156, 85);
			this.CHB_afficherNote.Name = "CHB_afficherNote";
			this.CHB_afficherNote.Size = new System.Drawing.Size(185, 17);
			this.CHB_afficherNote.TabIndex = 84;
			this.CHB_afficherNote.Text = "Afficher les notes sur le graphique";
			this.CHB_afficherNote.UseVisualStyleBackColor = true;
			// 
			// BTN_couleurQuadrillage
			// 
			this.BTN_couleurQuadrillage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_couleurQuadrillage.Location = new System.Drawing.Point(243, 390);
			this.BTN_couleurQuadrillage.Name = "BTN_couleurQuadrillage";
			this.BTN_couleurQuadrillage.Size = new System.Drawing.Size(74, 21);
			this.BTN_couleurQuadrillage.TabIndex = 83;
			this.BTN_couleurQuadrillage.UseVisualStyleBackColor = true;
			this.BTN_couleurQuadrillage.Click += new System.EventHandler(this.BTN_couleur_Click);
			// 
			// LBL_couleurQuadrillage
			// 
			this.LBL_couleurQuadrillage.Location = new System.Drawing.Point(9, 394);
			this.LBL_couleurQuadrillage.Name = "LBL_couleurQuadrillage";
			this.LBL_couleurQuadrillage.Size = new System.Drawing.Size(228, 13);
			this.LBL_couleurQuadrillage.TabIndex = 82;
			this.LBL_couleurQuadrillage.Text = "Couleur prédéfinie pour le quadrillage :";
			this.LBL_couleurQuadrillage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CHB_UtiliseCouleurAxeTempsQuadrillage
			// 
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.AutoSize = true;
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.Location = new System.Drawing.Point(59, 350);
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.Name = "CHB_UtiliseCouleurAxeTempsQuadrillage";
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.Size = new System.Drawing.Size(285, 17);
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.TabIndex = 81;
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.Text = "Utiliser la couleur de l'axe des temps pour le quadrillage";
			this.CHB_UtiliseCouleurAxeTempsQuadrillage.UseVisualStyleBackColor = true;
			// 
			// BTN_couleur2Degrade
			// 
			this.BTN_couleur2Degrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_couleur2Degrade.Location = new System.Drawing.Point(323, 307);
			this.BTN_couleur2Degrade.Name = "BTN_couleur2Degrade";
			this.BTN_couleur2Degrade.Size = new System.Drawing.Size(74, 21);
			this.BTN_couleur2Degrade.TabIndex = 80;
			this.BTN_couleur2Degrade.UseVisualStyleBackColor = true;
			this.BTN_couleur2Degrade.Click += new System.EventHandler(this.BTN_couleur_Click);
			// 
			// BTN_couleur1Degrade
			// 
			this.BTN_couleur1Degrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_couleur1Degrade.Location = new System.Drawing.Point(243, 307);
			this.BTN_couleur1Degrade.Name = "BTN_couleur1Degrade";
			this.BTN_couleur1Degrade.Size = new System.Drawing.Size(74, 21);
			this.BTN_couleur1Degrade.TabIndex = 79;
			this.BTN_couleur1Degrade.UseVisualStyleBackColor = true;
			this.BTN_couleur1Degrade.Click += new System.EventHandler(this.BTN_couleur_Click);
			// 
			// CMB_typeDegrade
			// 
			this.CMB_typeDegrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CMB_typeDegrade.FormattingEnabled = true;
			this.CMB_typeDegrade.Location = new System.Drawing.Point(108, 307);
			this.CMB_typeDegrade.Name = "CMB_typeDegrade";
			this.CMB_typeDegrade.Size = new System.Drawing.Size(121, 21);
			this.CMB_typeDegrade.TabIndex = 78;
			// 
			// LBL_degrade
			// 
			this.LBL_degrade.Location = new System.Drawing.Point(9, 310);
			this.LBL_degrade.Name = "LBL_degrade";
			this.LBL_degrade.Size = new System.Drawing.Size(96, 13);
			this.LBL_degrade.TabIndex = 77;
			this.LBL_degrade.Text = "Dégradé :";
			this.LBL_degrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CHB_quadrillage
			// 
			this.CHB_quadrillage.AutoSize = true;
			this.CHB_quadrillage.Location = new System.Drawing.Point(59, 216);
			this.CHB_quadrillage.Name = "CHB_quadrillage";
			this.CHB_quadrillage.Size = new System.Drawing.Size(79, 17);
			this.CHB_quadrillage.TabIndex = 76;
			this.CHB_quadrillage.Text = "Quadrillage";
			this.CHB_quadrillage.UseVisualStyleBackColor = true;
			// 
			// BTN_couleurTemps
			// 
			this.BTN_couleurTemps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_couleurTemps.Location = new System.Drawing.Point(108, 173);
			this.BTN_couleurTemps.Name = "BTN_couleurTemps";
			this.BTN_couleurTemps.Size = new System.Drawing.Size(74, 21);
			this.BTN_couleurTemps.TabIndex = 75;
			this.BTN_couleurTemps.UseVisualStyleBackColor = true;
			this.BTN_couleurTemps.Click += new System.EventHandler(this.BTN_couleur_Click);
			// 
			// LBL_couleurTemps
			// 
			this.LBL_couleurTemps.Location = new System.Drawing.Point(9, 177);
			this.LBL_couleurTemps.Name = "LBL_couleurTemps";
			this.LBL_couleurTemps.Size = new System.Drawing.Size(96, 13);
			this.LBL_couleurTemps.TabIndex = 74;
			this.LBL_couleurTemps.Text = "Couleur :";
			this.LBL_couleurTemps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CHB_ombre
			// 
			this.CHB_ombre.AutoSize = true;
			this.CHB_ombre.Location = new System.Drawing.Point(59, 85);
			this.CHB_ombre.Name = "CHB_ombre";
			this.CHB_ombre.Size = new System.Drawing.Size(57, 17);
			this.CHB_ombre.TabIndex = 73;
			this.CHB_ombre.Text = "Ombre";
			this.CHB_ombre.UseVisualStyleBackColor = true;
			// 
			// BTN_couleurCourbe
			// 
			this.BTN_couleurCourbe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BTN_couleurCourbe.Location = new System.Drawing.Point(243, 46);
			this.BTN_couleurCourbe.Name = "BTN_couleurCourbe";
			this.BTN_couleurCourbe.Size = new System.Drawing.Size(74, 21);
			this.BTN_couleurCourbe.TabIndex = 72;
			this.BTN_couleurCourbe.UseVisualStyleBackColor = true;
			this.BTN_couleurCourbe.Click += new System.EventHandler(this.BTN_couleurCourbe_Click);
			// 
			// CMB_courbes
			// 
			this.CMB_courbes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CMB_courbes.FormattingEnabled = true;
			this.CMB_courbes.Location = new System.Drawing.Point(108, 46);
			this.CMB_courbes.Name = "CMB_courbes";
			this.CMB_courbes.Size = new System.Drawing.Size(121, 21);
			this.CMB_courbes.TabIndex = 71;
			this.CMB_courbes.SelectedIndexChanged += new System.EventHandler(this.CMB_courbes_SelectedIndexChanged);
			// 
			// LBL_couleur
			// 
			this.LBL_couleur.Location = new System.Drawing.Point(9, 49);
			this.LBL_couleur.Name = "LBL_couleur";
			this.LBL_couleur.Size = new System.Drawing.Size(96, 13);
			this.LBL_couleur.TabIndex = 70;
			this.LBL_couleur.Text = "Couleur :";
			this.LBL_couleur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LBL_propDefArrPlan
			// 
			this.LBL_propDefArrPlan.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_propDefArrPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_propDefArrPlan.BackColor = System.Drawing.Color.Transparent;
			this.LBL_propDefArrPlan.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_propDefArrPlan.EpaisseurLigne = 2;
			this.LBL_propDefArrPlan.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_propDefArrPlan.ForeColor = System.Drawing.Color.Gray;
			this.LBL_propDefArrPlan.Location = new System.Drawing.Point(6, 263);
			this.LBL_propDefArrPlan.Name = "LBL_propDefArrPlan";
			this.LBL_propDefArrPlan.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_propDefArrPlan.Size = new System.Drawing.Size(626, 25);
			this.LBL_propDefArrPlan.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_propDefArrPlan.TabIndex = 69;
			this.LBL_propDefArrPlan.Text = "Propriétés par défaut de l'arrière plan";
			// 
			// LBL_propDefAxeTemp
			// 
			this.LBL_propDefAxeTemp.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_propDefAxeTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_propDefAxeTemp.BackColor = System.Drawing.Color.Transparent;
			this.LBL_propDefAxeTemp.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_propDefAxeTemp.EpaisseurLigne = 2;
			this.LBL_propDefAxeTemp.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_propDefAxeTemp.ForeColor = System.Drawing.Color.Gray;
			this.LBL_propDefAxeTemp.Location = new System.Drawing.Point(6, 133);
			this.LBL_propDefAxeTemp.Name = "LBL_propDefAxeTemp";
			this.LBL_propDefAxeTemp.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_propDefAxeTemp.Size = new System.Drawing.Size(626, 25);
			this.LBL_propDefAxeTemp.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_propDefAxeTemp.TabIndex = 68;
			this.LBL_propDefAxeTemp.Text = "Propriétés par défaut de l'axe des temps";
			// 
			// LBL_propDefCourbes
			// 
			this.LBL_propDefCourbes.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_propDefCourbes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_propDefCourbes.BackColor = System.Drawing.Color.Transparent;
			this.LBL_propDefCourbes.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_propDefCourbes.EpaisseurLigne = 2;
			this.LBL_propDefCourbes.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_propDefCourbes.ForeColor = System.Drawing.Color.Gray;
			this.LBL_propDefCourbes.Location = new System.Drawing.Point(6, 6);
			this.LBL_propDefCourbes.Name = "LBL_propDefCourbes";
			this.LBL_propDefCourbes.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_propDefCourbes.Size = new System.Drawing.Size(626, 25);
			this.LBL_propDefCourbes.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_propDefCourbes.TabIndex = 67;
			this.LBL_propDefCourbes.Text = "Propriétés par défaut des courbes";
			// 
			// PNL_utilisateurs
			// 
			this.PNL_utilisateurs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PNL_utilisateurs.BackColor = System.Drawing.Color.White;
			this.PNL_utilisateurs.Controls.Add(this.TLP_utilisateurs);
			this.PNL_utilisateurs.Location = new System.Drawing.Point(129, 72);
			this.PNL_utilisateurs.Name = "PNL_utilisateurs";
			this.PNL_utilisateurs.Size = new System.Drawing.Size(655, 468);
			this.PNL_utilisateurs.TabIndex = 6;
			// 
			// TLP_utilisateurs
			// 
			this.TLP_utilisateurs.ColumnCount = 2;
			this.TLP_utilisateurs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_utilisateurs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_utilisateurs.Controls.Add(this.PNL_groupe, 0, 1);
			this.TLP_utilisateurs.Controls.Add(this.PNL_utilisateursUtilisateur, 1, 1);
			this.TLP_utilisateurs.Controls.Add(this.PNL_generalUtilisateur, 0, 0);
			this.TLP_utilisateurs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TLP_utilisateurs.Location = new System.Drawing.Point(0, 0);
			this.TLP_utilisateurs.Name = "TLP_utilisateurs";
			this.TLP_utilisateurs.RowCount = 2;
			this.TLP_utilisateurs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.TLP_utilisateurs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TLP_utilisateurs.Size = new System.Drawing.Size(655, 468);
			this.TLP_utilisateurs.TabIndex = 0;
			// 
			// PNL_groupe
			// 
			this.PNL_groupe.Controls.Add(this.BTN_ajouterGroupe);
			this.PNL_groupe.Controls.Add(this.FLP_listeGroupe);
			this.PNL_groupe.Controls.Add(this.LBL_groupes);
			this.PNL_groupe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_groupe.Location = new System.Drawing.Point(3, 143);
			this.PNL_groupe.Name = "PNL_groupe";
			this.PNL_groupe.Size = new System.Drawing.Size(321, 322);
			this.PNL_groupe.TabIndex = 4;
			// 
			// BTN_ajouterGroupe
			// 
			this.BTN_ajouterGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_ajouterGroupe.Location = new System.Drawing.Point(273, 7);
			this.BTN_ajouterGroupe.Name = "BTN_ajouterGroupe";
			this.BTN_ajouterGroupe.Size = new System.Drawing.Size(41, 23);
			this.BTN_ajouterGroupe.TabIndex = 67;
			this.BTN_ajouterGroupe.UseVisualStyleBackColor = true;
			this.BTN_ajouterGroupe.Click += new System.EventHandler(this.BTN_ajouterGroupe_Click);
			// 
			// FLP_listeGroupe
			// 
			this.FLP_listeGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.FLP_listeGroupe.AutoScroll = true;
			this.FLP_listeGroupe.Location = new System.Drawing.Point(9, 36);
			this.FLP_listeGroupe.Name = "FLP_listeGroupe";
			this.FLP_listeGroupe.Size = new System.Drawing.Size(305, 282);
			this.FLP_listeGroupe.TabIndex = 0;
			// 
			// LBL_groupes
			// 
			this.LBL_groupes.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_groupes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_groupes.BackColor = System.Drawing.Color.Transparent;
			this.LBL_groupes.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_groupes.EpaisseurLigne = 2;
			this.LBL_groupes.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_groupes.ForeColor = System.Drawing.Color.Gray;
			this.LBL_groupes.Location = new System.Drawing.Point(3, 5);
			this.LBL_groupes.Name = "LBL_groupes";
			this.LBL_groupes.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_groupes.Size = new System.Drawing.Size(264, 25);
			this.LBL_groupes.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_groupes.TabIndex = 66;
			this.LBL_groupes.Text = "Groupes";
			// 
			// PNL_utilisateursUtilisateur
			// 
			this.PNL_utilisateursUtilisateur.Controls.Add(this.BTN_ajouterUtilisateur);
			this.PNL_utilisateursUtilisateur.Controls.Add(this.FLP_listeUtilisateur);
			this.PNL_utilisateursUtilisateur.Controls.Add(this.LBL_utilisateurs);
			this.PNL_utilisateursUtilisateur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_utilisateursUtilisateur.Location = new System.Drawing.Point(330, 143);
			this.PNL_utilisateursUtilisateur.Name = "PNL_utilisateursUtilisateur";
			this.PNL_utilisateursUtilisateur.Size = new System.Drawing.Size(322, 322);
			this.PNL_utilisateursUtilisateur.TabIndex = 5;
			// 
			// BTN_ajouterUtilisateur
			// 
			this.BTN_ajouterUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_ajouterUtilisateur.Location = new System.Drawing.Point(279, 7);
			this.BTN_ajouterUtilisateur.Name = "BTN_ajouterUtilisateur";
			this.BTN_ajouterUtilisateur.Size = new System.Drawing.Size(41, 23);
			this.BTN_ajouterUtilisateur.TabIndex = 69;
			this.BTN_ajouterUtilisateur.UseVisualStyleBackColor = true;
			this.BTN_ajouterUtilisateur.Click += new System.EventHandler(this.BTN_ajouterUtilisateur_Click);
			// 
			// FLP_listeUtilisateur
			// 
			this.FLP_listeUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.FLP_listeUtilisateur.AutoScroll = true;
			this.FLP_listeUtilisateur.Location = new System.Drawing.Point(6, 36);
			this.FLP_listeUtilisateur.Name = "FLP_listeUtilisateur";
			this.FLP_listeUtilisateur.Size = new System.Drawing.Size(307, 282);
			this.FLP_listeUtilisateur.TabIndex = 1;
			// 
			// LBL_utilisateurs
			// 
			this.LBL_utilisateurs.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_utilisateurs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_utilisateurs.BackColor = System.Drawing.Color.Transparent;
			this.LBL_utilisateurs.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_utilisateurs.EpaisseurLigne = 2;
			this.LBL_utilisateurs.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_utilisateurs.ForeColor = System.Drawing.Color.Gray;
			this.LBL_utilisateurs.Location = new System.Drawing.Point(2, 5);
			this.LBL_utilisateurs.Name = "LBL_utilisateurs";
			this.LBL_utilisateurs.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_utilisateurs.Size = new System.Drawing.Size(271, 25);
			this.LBL_utilisateurs.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_utilisateurs.TabIndex = 67;
			this.LBL_utilisateurs.Text = "Utilisateurs";
			// 
			// PNL_generalUtilisateur
			// 
			this.TLP_utilisateurs.SetColumnSpan(this.PNL_generalUtilisateur, 2);
			this.PNL_generalUtilisateur.Controls.Add(this.LBL_minutes);
			this.PNL_generalUtilisateur.Controls.Add(this.NUD_deconnexionAuto);
			this.PNL_generalUtilisateur.Controls.Add(this.LBL_generalUtilisateur);
			this.PNL_generalUtilisateur.Controls.Add(this.LBL_jours);
			this.PNL_generalUtilisateur.Controls.Add(this.NUD_dureeValMDP);
			this.PNL_generalUtilisateur.Controls.Add(this.LBL_cheminBaseUtilisateur);
			this.PNL_generalUtilisateur.Controls.Add(this.LBL_delaiDeconnexionAuto);
			this.PNL_generalUtilisateur.Controls.Add(this.TXB_cheminBaseUtilisateur);
			this.PNL_generalUtilisateur.Controls.Add(this.LBL_dureeMDP);
			this.PNL_generalUtilisateur.Controls.Add(this.BTN_parcourirBaseUtilisateur);
			this.PNL_generalUtilisateur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PNL_generalUtilisateur.Location = new System.Drawing.Point(3, 3);
			this.PNL_generalUtilisateur.Name = "PNL_generalUtilisateur";
			this.PNL_generalUtilisateur.Size = new System.Drawing.Size(649, 134);
			this.PNL_generalUtilisateur.TabIndex = 3;
			// 
			// LBL_minutes
			// 
			this.LBL_minutes.AutoSize = true;
			this.LBL_minutes.Location = new System.Drawing.Point(332, 105);
			this.LBL_minutes.Name = "LBL_minutes";
			this.LBL_minutes.Size = new System.Drawing.Size(221, 13);
			this.LBL_minutes.TabIndex = 9;
			this.LBL_minutes.Text = "Minutes d'inactivité (0 si pas de déconnexion)";
			// 
			// NUD_deconnexionAuto
			// 
			this.NUD_deconnexionAuto.Location = new System.Drawing.Point(251, 101);
			this.NUD_deconnexionAuto.Maximum = new decimal(new int[] {
			600,
			0,
			0,
			0});
			this.NUD_deconnexionAuto.Name = "NUD_deconnexionAuto";
			this.NUD_deconnexionAuto.Size = new System.Drawing.Size(75, 20);
			this.NUD_deconnexionAuto.TabIndex = 8;
			this.NUD_deconnexionAuto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LBL_generalUtilisateur
			// 
			this.LBL_generalUtilisateur.AlignementTexte = System.Drawing.StringAlignment.Near;
			this.LBL_generalUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LBL_generalUtilisateur.BackColor = System.Drawing.Color.Transparent;
			this.LBL_generalUtilisateur.CouleurLigne = System.Drawing.Color.Gray;
			this.LBL_generalUtilisateur.EpaisseurLigne = 2;
			this.LBL_generalUtilisateur.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.LBL_generalUtilisateur.ForeColor = System.Drawing.Color.Gray;
			this.LBL_generalUtilisateur.Location = new System.Drawing.Point(3, 7);
			this.LBL_generalUtilisateur.Name = "LBL_generalUtilisateur";
			this.LBL_generalUtilisateur.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
			this.LBL_generalUtilisateur.Size = new System.Drawing.Size(637, 25);
			this.LBL_generalUtilisateur.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
			this.LBL_generalUtilisateur.TabIndex = 65;
			this.LBL_generalUtilisateur.Text = "Général";
			// 
			// LBL_jours
			// 
			this.LBL_jours.AutoSize = true;
			this.LBL_jours.Location = new System.Drawing.Point(332, 81);
			this.LBL_jours.Name = "LBL_jours";
			this.LBL_jours.Size = new System.Drawing.Size(130, 13);
			this.LBL_jours.TabIndex = 7;
			this.LBL_jours.Text = "jours (0 si pas d'éxpiration)";
			// 
			// NUD_dureeValMDP
			// 
			this.NUD_dureeValMDP.Location = new System.Drawing.Point(251, 79);
			this.NUD_dureeValMDP.Maximum = new decimal(new int[] {
			365,
			0,
			0,
			0});
			this.NUD_dureeValMDP.Name = "NUD_dureeValMDP";
			this.NUD_dureeValMDP.Size = new System.Drawing.Size(75, 20);
			this.NUD_dureeValMDP.TabIndex = 6;
			this.NUD_dureeValMDP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// LBL_cheminBaseUtilisateur
			// 
			this.LBL_cheminBaseUtilisateur.AutoSize = true;
			this.LBL_cheminBaseUtilisateur.Location = new System.Drawing.Point(34, 42);
			this.LBL_cheminBaseUtilisateur.Name = "LBL_cheminBaseUtilisateur";
			this.LBL_cheminBaseUtilisateur.Size = new System.Drawing.Size(211, 13);
			this.LBL_cheminBaseUtilisateur.TabIndex = 1;
			this.LBL_cheminBaseUtilisateur.Text = "Chemin de la base de données utilisateurs :";
			// 
			// LBL_delaiDeconnexionAuto
			// 
			this.LBL_delaiDeconnexionAuto.Location = new System.Drawing.Point(15, 105);
			this.LBL_delaiDeconnexionAuto.Name = "LBL_delaiDeconnexionAuto";
			this.LBL_delaiDeconnexionAuto.Size = new System.Drawing.Size(230, 13);
			this.LBL_delaiDeconnexionAuto.TabIndex = 5;
			this.LBL_delaiDeconnexionAuto.Text = "Déconnexion automatique après :";
			this.LBL_delaiDeconnexionAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TXB_cheminBaseUtilisateur
			// 
			this.TXB_cheminBaseUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.TXB_cheminBaseUtilisateur.Location = new System.Drawing.Point(251, 39);
			this.TXB_cheminBaseUtilisateur.Name = "TXB_cheminBaseUtilisateur";
			this.TXB_cheminBaseUtilisateur.ReadOnly = true;
			this.TXB_cheminBaseUtilisateur.Size = new System.Drawing.Size(278, 20);
			this.TXB_cheminBaseUtilisateur.TabIndex = 2;
			// 
			// LBL_dureeMDP
			// 
			this.LBL_dureeMDP.Location = new System.Drawing.Point(15, 81);
			this.LBL_dureeMDP.Name = "LBL_dureeMDP";
			this.LBL_dureeMDP.Size = new System.Drawing.Size(230, 13);
			this.LBL_dureeMDP.TabIndex = 4;
			this.LBL_dureeMDP.Text = "Durée de validité du mot de passe :";
			this.LBL_dureeMDP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BTN_parcourirBaseUtilisateur
			// 
			this.BTN_parcourirBaseUtilisateur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTN_parcourirBaseUtilisateur.BackColor = System.Drawing.Color.Transparent;
			this.BTN_parcourirBaseUtilisateur.BackColorBottom1 = System.Drawing.Color.FromArgb(15, 110, 145);
			this.BTN_parcourirBaseUtilisateur.BackColorBottom2 = System.Drawing.Color.FromArgb(54, 127, 160);
			this.BTN_parcourirBaseUtilisateur.BackColorTop1 = System.Drawing.Color.FromArgb(150, 230, 230);
			this.BTN_parcourirBaseUtilisateur.BackColorTop2 = System.Drawing.Color.FromArgb(80, 150, 180);
			this.BTN_parcourirBaseUtilisateur.BorderHover = false;
			this.BTN_parcourirBaseUtilisateur.BorderHoverInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourirBaseUtilisateur.BorderHoverOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourirBaseUtilisateur.BorderNormal = false;
			this.BTN_parcourirBaseUtilisateur.BorderNormalInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourirBaseUtilisateur.BorderNormalOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourirBaseUtilisateur.BorderSelected = false;
			this.BTN_parcourirBaseUtilisateur.BorderSelectedInColor = System.Drawing.Color.FromArgb(146, 177, 196);
			this.BTN_parcourirBaseUtilisateur.BorderSelectedOutColor = System.Drawing.Color.FromArgb(83, 112, 131);
			this.BTN_parcourirBaseUtilisateur.ClickColorBottom1 = System.Drawing.Color.FromArgb(12, 81, 109);
			this.BTN_parcourirBaseUtilisateur.ClickColorBottom2 = System.Drawing.Color.FromArgb(49, 111, 135);
			this.BTN_parcourirBaseUtilisateur.ClickColorTop1 = System.Drawing.Color.FromArgb(88, 115, 125);
			this.BTN_parcourirBaseUtilisateur.ClickColorTop2 = System.Drawing.Color.FromArgb(63, 124, 149);
			this.BTN_parcourirBaseUtilisateur.CouleurFondIcone = System.Drawing.Color.Empty;
			this.BTN_parcourirBaseUtilisateur.DisabledColor = System.Drawing.Color.Gray;
			this.BTN_parcourirBaseUtilisateur.HoverColorBottom1 = System.Drawing.Color.FromArgb(10, 100, 130);
			this.BTN_parcourirBaseUtilisateur.HoverColorBottom2 = System.Drawing.Color.FromArgb(54, 117, 150);
			this.BTN_parcourirBaseUtilisateur.HoverColorTop1 = System.Drawing.Color.FromArgb(242, 250, 255);
			this.BTN_parcourirBaseUtilisateur.HoverColorTop2 = System.Drawing.Color.FromArgb(60, 122, 156);
			this.BTN_parcourirBaseUtilisateur.HoverForeColor = System.Drawing.Color.White;
			this.BTN_parcourirBaseUtilisateur.Location = new System.Drawing.Point(540, 39);
			this.BTN_parcourirBaseUtilisateur.Name = "BTN_parcourirBaseUtilisateur";
			this.BTN_parcourirBaseUtilisateur.Ombre = true;
			this.BTN_parcourirBaseUtilisateur.SelectedColorBottom1 = System.Drawing.Color.FromArgb(80, 140, 210);
			this.BTN_parcourirBaseUtilisateur.SelectedColorBottom2 = System.Drawing.Color.FromArgb(100, 200, 225);
			this.BTN_parcourirBaseUtilisateur.SelectedColorTop1 = System.Drawing.Color.FromArgb(250, 250, 250);
			this.BTN_parcourirBaseUtilisateur.SelectedColorTop2 = System.Drawing.Color.FromArgb(170, 225, 225);
			this.BTN_parcourirBaseUtilisateur.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(80, 180, 210);
			this.BTN_parcourirBaseUtilisateur.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(60, 120, 200);
			this.BTN_parcourirBaseUtilisateur.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(255, 255, 255);
			this.BTN_parcourirBaseUtilisateur.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(140, 195, 215);
			this.BTN_parcourirBaseUtilisateur.Size = new System.Drawing.Size(96, 20);
			this.BTN_parcourirBaseUtilisateur.TabIndex = 3;
			this.BTN_parcourirBaseUtilisateur.Text = "Parcourir";
			this.BTN_parcourirBaseUtilisateur.ToolTipActive = true;
			this.BTN_parcourirBaseUtilisateur.Click += new System.EventHandler(this.BTN_parcourirBaseUtilisateur_Click);
			// 
			// CTRL_entete
			// 
			this.CTRL_entete.Dock = System.Windows.Forms.DockStyle.Top;
			this.CTRL_entete.Image = null;
			this.CTRL_entete.Location = new System.Drawing.Point(0, 0);
			this.CTRL_entete.Name = "CTRL_entete";
			this.CTRL_entete.Size = new System.Drawing.Size(784, 72);
			this.CTRL_entete.TabIndex = 7;
			this.CTRL_entete.Texte = "Options de l'application";
			// 
			// FRM_parametres
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.ClientSize = new System.Drawing.Size(784, 577);
			this.Controls.Add(this.FLP_onglets);
			this.Controls.Add(this.CTRL_entete);
			this.Controls.Add(this.PNL_impression);
			this.Controls.Add(this.PNL_validerAnnuler);
			this.Controls.Add(this.PNL_utilisateurs);
			this.Controls.Add(this.PNL_general);
			this.Controls.Add(this.PNL_graphique);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(700, 500);
			this.Name = "FRM_parametres";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Options";
			this.FLP_onglets.ResumeLayout(false);
			this.PNL_validerAnnuler.ResumeLayout(false);
			this.PNL_general.ResumeLayout(false);
			this.PNL_general.PerformLayout();
			this.PNL_impression.ResumeLayout(false);
			this.PNL_impression.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_opaciterCadre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_imageImpression)).EndInit();
			this.PNL_graphique.ResumeLayout(false);
			this.PNL_graphique.PerformLayout();
			this.PNL_utilisateurs.ResumeLayout(false);
			this.TLP_utilisateurs.ResumeLayout(false);
			this.PNL_groupe.ResumeLayout(false);
			this.PNL_utilisateursUtilisateur.ResumeLayout(false);
			this.PNL_generalUtilisateur.ResumeLayout(false);
			this.PNL_generalUtilisateur.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_deconnexionAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NUD_dureeValMDP)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel FLP_onglets;
		private System.Windows.Forms.Panel PNL_validerAnnuler;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_annuler;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_valider;
		private System.Windows.Forms.Panel PNL_general;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_general;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_impression;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_graphique;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_utilisateurs;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_supprimerHistorique;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_parcourir;
		private System.Windows.Forms.TextBox TXB_cheminFichiersDonnees;
		private System.Windows.Forms.RadioButton RB_emplacementPerso;
		private System.Windows.Forms.RadioButton RB_emplacementDefaut;
		private System.Windows.Forms.CheckBox CHB_afficherMKT;
		private System.Windows.Forms.Panel PNL_impression;
		private System.Windows.Forms.Panel PNL_graphique;
		private System.Windows.Forms.Panel PNL_utilisateurs;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_effacerLogoPrint;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_parcourirLogoImp;
		private System.Windows.Forms.TextBox TXB_cheminImageImp;
		private System.Windows.Forms.Label LBL_fichierImage;
		private System.Windows.Forms.PictureBox PB_imageImpression;
		private System.Windows.Forms.Label LBL_apercuLogoImp;
		private System.Windows.Forms.Label LBL_pourcent;
		private System.Windows.Forms.NumericUpDown NUD_opaciterCadre;
		private System.Windows.Forms.Label LBL_OpaciteCadre;
		private System.Windows.Forms.CheckBox CHB_encadrerNoteGraph;
		private System.Windows.Forms.CheckBox CHB_impArrPlan;
		private System.Windows.Forms.TableLayoutPanel TLP_utilisateurs;
		private System.Windows.Forms.FlowLayoutPanel FLP_listeUtilisateur;
		private System.Windows.Forms.FlowLayoutPanel FLP_listeGroupe;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_emplacementFichiersDonnees;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_historique;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_MKT;
		private System.Windows.Forms.Panel PNL_generalUtilisateur;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_generalUtilisateur;
		private System.Windows.Forms.Panel PNL_groupe;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_groupes;
		private System.Windows.Forms.Panel PNL_utilisateursUtilisateur;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_utilisateurs;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_propDefArrPlan;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_propDefAxeTemp;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_propDefCourbes;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_logoImpression;
		private SOFT_DESIGNUI.Label.GraphicLabel LBL_optionImpression;
		private System.Windows.Forms.Button BTN_couleurQuadrillage;
		private System.Windows.Forms.Label LBL_couleurQuadrillage;
		private System.Windows.Forms.CheckBox CHB_UtiliseCouleurAxeTempsQuadrillage;
		private System.Windows.Forms.Button BTN_couleur2Degrade;
		private System.Windows.Forms.Button BTN_couleur1Degrade;
		private System.Windows.Forms.ComboBox CMB_typeDegrade;
		private System.Windows.Forms.Label LBL_degrade;
		private System.Windows.Forms.CheckBox CHB_quadrillage;
		private System.Windows.Forms.Button BTN_couleurTemps;
		private System.Windows.Forms.Label LBL_couleurTemps;
		private System.Windows.Forms.CheckBox CHB_ombre;
		private System.Windows.Forms.Button BTN_couleurCourbe;
		private System.Windows.Forms.ComboBox CMB_courbes;
		private System.Windows.Forms.Label LBL_couleur;
		private System.Windows.Forms.CheckBox CHB_afficherNote;
		private System.Windows.Forms.Label LBL_minutes;
		private System.Windows.Forms.NumericUpDown NUD_deconnexionAuto;
		private System.Windows.Forms.Label LBL_jours;
		private System.Windows.Forms.NumericUpDown NUD_dureeValMDP;
		private System.Windows.Forms.Label LBL_cheminBaseUtilisateur;
		private System.Windows.Forms.Label LBL_delaiDeconnexionAuto;
		private System.Windows.Forms.TextBox TXB_cheminBaseUtilisateur;
		private System.Windows.Forms.Label LBL_dureeMDP;
		private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_parcourirBaseUtilisateur;
		private System.Windows.Forms.Button BTN_ajouterGroupe;
		private System.Windows.Forms.Button BTN_ajouterUtilisateur;
		private Melredor.Controles.CTRL_entete CTRL_entete;
		private System.Windows.Forms.CheckBox CHB_imprimerLegendeGraphique;
	}
}
