namespace Melredor
{
    partial class FRM_ouvrirCampagne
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
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Melredor.FRM_ouvrirCampagne));
            this.BTN_ouvrir = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.CMS_operationFichier = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ouvrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ouvrirLemplacementDuDossierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SC_campagnes = new System.Windows.Forms.SplitContainer();
            this.PNL_choixFichier = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.LB_fichiersRecent = new SOFT_DESIGNUI.ListBox.GraphicListBox();
            this.LBL_fichierData = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_fichiersRecent = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.BTN_autreEmplacement = new System.Windows.Forms.Button();
            this.TV_fichiers = new System.Windows.Forms.TreeView();
            this.PNL_detail = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.PNL_aucuneCamp = new System.Windows.Forms.Panel();
            this.LBL_aucuneCamp = new System.Windows.Forms.Label();
            this.PNL_scroll = new System.Windows.Forms.Panel();
            this.BTN_modifierNom = new System.Windows.Forms.Button();
            this.BTN_supprimerFicheOperateur = new System.Windows.Forms.Button();
            this.BTN_supprimerFicheClient = new System.Windows.Forms.Button();
            this.LBL_operateur = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_client = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.TXB_intervalle = new System.Windows.Forms.TextBox();
            this.LBL_intervalle = new System.Windows.Forms.Label();
            this.LBL_appareil = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_paramCampagne = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.BTN_selectionnerFicheOperateur = new System.Windows.Forms.Button();
            this.BTN_selectionnerFicheClient = new System.Windows.Forms.Button();
            this.PB_operateur = new System.Windows.Forms.PictureBox();
            this.PB_client = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LBL_mailOperateur = new System.Windows.Forms.Label();
            this.TXB_mailOperateur = new System.Windows.Forms.TextBox();
            this.LBL_mailClient = new System.Windows.Forms.Label();
            this.TXB_mailClient = new System.Windows.Forms.TextBox();
            this.LBL_faxOperateur = new System.Windows.Forms.Label();
            this.TXB_faxOperateur = new System.Windows.Forms.TextBox();
            this.LBL_faxClient = new System.Windows.Forms.Label();
            this.TXB_faxClient = new System.Windows.Forms.TextBox();
            this.LBL_telOperateur = new System.Windows.Forms.Label();
            this.TXB_telOperateur = new System.Windows.Forms.TextBox();
            this.LBL_telClien = new System.Windows.Forms.Label();
            this.TXB_telClient = new System.Windows.Forms.TextBox();
            this.LBL_adresseOperateur = new System.Windows.Forms.Label();
            this.TXB_adresseOperateur = new System.Windows.Forms.TextBox();
            this.LBL_adresseClient = new System.Windows.Forms.Label();
            this.TXB_adresseClient = new System.Windows.Forms.TextBox();
            this.LBL_societeOperateur = new System.Windows.Forms.Label();
            this.TXB_societeOperateur = new System.Windows.Forms.TextBox();
            this.LBL_societeClient = new System.Windows.Forms.Label();
            this.TXB_societeClient = new System.Windows.Forms.TextBox();
            this.LBL_nomOperateur = new System.Windows.Forms.Label();
            this.TXB_nomOperateur = new System.Windows.Forms.TextBox();
            this.LBL_nomClient = new System.Windows.Forms.Label();
            this.TXB_nomClient = new System.Windows.Forms.TextBox();
            this.FLP_voies = new System.Windows.Forms.FlowLayoutPanel();
            this.LBL_typeArret = new System.Windows.Forms.Label();
            this.TXB_nbPoints = new System.Windows.Forms.TextBox();
            this.LBL_typeDepart = new System.Windows.Forms.Label();
            this.LBL_apercu = new System.Windows.Forms.Label();
            this.LBL_commentaire = new System.Windows.Forms.Label();
            this.TXB_typeDepart = new System.Windows.Forms.TextBox();
            this.TXB_typeArret = new System.Windows.Forms.TextBox();
            this.PB_graphique = new System.Windows.Forms.PictureBox();
            this.TXB_typeCampagne = new System.Windows.Forms.TextBox();
            this.TXB_commentaires = new System.Windows.Forms.TextBox();
            this.LBL_version = new System.Windows.Forms.Label();
            this.PB_imageAppareil = new System.Windows.Forms.PictureBox();
            this.LBL_numSerie = new System.Windows.Forms.Label();
            this.LBL_typeEnregistrement = new System.Windows.Forms.Label();
            this.TXB_numSerie = new System.Windows.Forms.TextBox();
            this.TXB_versionSoft = new System.Windows.Forms.TextBox();
            this.PNL_signatures = new System.Windows.Forms.Panel();
            this.LV_signatures = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.GLB_listeSignatures = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.PNL_actions = new System.Windows.Forms.Panel();
            this.LV_actions = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.GLB_listeActions = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.TC_onglets = new System.Windows.Forms.TabControl();
            this.BTN_modifierTitre = new System.Windows.Forms.Button();
            this.BGW_chargement = new System.ComponentModel.BackgroundWorker();
            this.CMS_operationFichier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SC_campagnes)).BeginInit();
            this.SC_campagnes.Panel1.SuspendLayout();
            this.SC_campagnes.Panel2.SuspendLayout();
            this.SC_campagnes.SuspendLayout();
            this.PNL_choixFichier.SuspendLayout();
            this.PNL_detail.SuspendLayout();
            this.PNL_aucuneCamp.SuspendLayout();
            this.PNL_scroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_operateur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_client)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_graphique)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_imageAppareil)).BeginInit();
            this.PNL_signatures.SuspendLayout();
            this.PNL_actions.SuspendLayout();
            this.SuspendLayout();

            // 
            // BTN_ouvrir
            // 
            this.BTN_ouvrir.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BTN_ouvrir.Enabled = false;
            this.BTN_ouvrir.Location = new System.Drawing.Point(902, 630);
            this.BTN_ouvrir.Name = "BTN_ouvrir";
            this.BTN_ouvrir.Size = new System.Drawing.Size(75, 23);
            this.BTN_ouvrir.TabIndex = 0;
            this.BTN_ouvrir.Text = "Ouvrir";
            this.BTN_ouvrir.UseVisualStyleBackColor = true;
            this.BTN_ouvrir.Click += new System.EventHandler(this.BTN_ouvrir_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.BTN_annuler.Location = new System.Drawing.Point(821, 630);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 4;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // CMS_operationFichier
            // 
            this.CMS_operationFichier.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ouvrirToolStripMenuItem,
            this.ouvrirLemplacementDuDossierToolStripMenuItem});
            this.CMS_operationFichier.Name = "CMS_operationFichier";
            this.CMS_operationFichier.Size = new System.Drawing.Size(243, 48);
            // 
            // ouvrirToolStripMenuItem
            // 
            this.ouvrirToolStripMenuItem.Name = "ouvrirToolStripMenuItem";
            this.ouvrirToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.ouvrirToolStripMenuItem.Text = "Ouvrir";
            this.ouvrirToolStripMenuItem.Click += new System.EventHandler(this.ouvrirToolStripMenuItem_Click);
            // 
            // ouvrirLemplacementDuDossierToolStripMenuItem
            // 
            this.ouvrirLemplacementDuDossierToolStripMenuItem.Name = "ouvrirLemplacementDuDossierToolStripMenuItem";
            this.ouvrirLemplacementDuDossierToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.ouvrirLemplacementDuDossierToolStripMenuItem.Text = "Ouvrir l\'emplacement du fichier";
            this.ouvrirLemplacementDuDossierToolStripMenuItem.Click += new System.EventHandler(this.ouvrirLemplacementDuDossierToolStripMenuItem_Click);
            // 
            // SC_campagnes
            // 
            this.SC_campagnes.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.SC_campagnes.Location = new System.Drawing.Point(0, 0);
            this.SC_campagnes.Name = "SC_campagnes";
            // 
            // SC_campagnes.Panel1
            // 
            this.SC_campagnes.Panel1.Controls.Add(this.PNL_choixFichier);
            this.SC_campagnes.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // SC_campagnes.Panel2
            // 
            this.SC_campagnes.Panel2.Controls.Add(this.PNL_detail);
            this.SC_campagnes.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.SC_campagnes.Size = new System.Drawing.Size(984, 624);
            this.SC_campagnes.SplitterDistance = 325;
            this.SC_campagnes.TabIndex = 11;
            // 
            // PNL_choixFichier
            // 
            this.PNL_choixFichier.BackColor = System.Drawing.Color.White;
            this.PNL_choixFichier.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_choixFichier.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_choixFichier.BorderColor = System.Drawing.Color.White;
            this.PNL_choixFichier.BorderWidth = 0;
            this.PNL_choixFichier.Controls.Add(this.LB_fichiersRecent);
            this.PNL_choixFichier.Controls.Add(this.LBL_fichierData);
            this.PNL_choixFichier.Controls.Add(this.LBL_fichiersRecent);
            this.PNL_choixFichier.Controls.Add(this.BTN_autreEmplacement);
            this.PNL_choixFichier.Controls.Add(this.TV_fichiers);
            this.PNL_choixFichier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_choixFichier.Image = null;
            this.PNL_choixFichier.Location = new System.Drawing.Point(3, 3);
            this.PNL_choixFichier.Name = "PNL_choixFichier";
            this.PNL_choixFichier.RayonArc = 0F;
            this.PNL_choixFichier.Shadow = false;
            this.PNL_choixFichier.ShowBorder = true;
            this.PNL_choixFichier.ShowTitle = true;
            this.PNL_choixFichier.Sizable = false;
            this.PNL_choixFichier.Size = new System.Drawing.Size(319, 618);
            this.PNL_choixFichier.TabIndex = 10;
            this.PNL_choixFichier.Tag = "";
            this.PNL_choixFichier.Title = "Choix fichier";
            this.PNL_choixFichier.TitleBottomColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_choixFichier.TitleFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.PNL_choixFichier.TitleForeColor = System.Drawing.Color.Navy;
            this.PNL_choixFichier.TitleMidColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_choixFichier.TitleTopColor = System.Drawing.Color.AliceBlue;
//
            // LB_fichiersRecent
            //
            this.LB_fichiersRecent.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LB_fichiersRecent.AutoScroll = true;
            this.LB_fichiersRecent.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_fichiersRecent.ItemsBorder = false;
            this.LB_fichiersRecent.ItemsBorderColor = System.Drawing.Color.Black;
            this.LB_fichiersRecent.ItemsBorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.LB_fichiersRecent.ItemsBorderWidth = 1;
            this.LB_fichiersRecent.ItemsBottomBackColor = System.Drawing.Color.White;
            this.LB_fichiersRecent.ItemsSelectedBottomBackColor = System.Drawing.SystemColors.Highlight;
            this.LB_fichiersRecent.ItemsSelectedTopBackColor = System.Drawing.SystemColors.Highlight;
            this.LB_fichiersRecent.ItemsSubTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.LB_fichiersRecent.ItemsSubTextForeColor = System.Drawing.SystemColors.GrayText;
            this.LB_fichiersRecent.ItemsTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.LB_fichiersRecent.ItemsTopBackColor = System.Drawing.Color.White;
            this.LB_fichiersRecent.Location = new System.Drawing.Point(21, 66);
            this.LB_fichiersRecent.Name = "LB_fichiersRecent";
            this.LB_fichiersRecent.SelectedItem = null;
            this.LB_fichiersRecent.Size = new System.Drawing.Size(295, 147);
            this.LB_fichiersRecent.TabIndex = 70;
            //
            // LBL_fichierData
            //
            this.LBL_fichierData.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_fichierData.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_fichierData.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fichierData.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_fichierData.EpaisseurLigne = 2;
            this.LBL_fichierData.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_fichierData.ForeColor = System.Drawing.Color.Gray;
            this.LBL_fichierData.Location = new System.Drawing.Point(9, 221);
            this.LBL_fichierData.Name = "LBL_fichierData";
            this.LBL_fichierData.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_fichierData.Size = new System.Drawing.Size(231, 25);
            this.LBL_fichierData.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_fichierData.TabIndex = 69;
            this.LBL_fichierData.Text = "Répertoire données";
            //
            // LBL_fichiersRecent
            //
            this.LBL_fichiersRecent.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_fichiersRecent.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_fichiersRecent.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fichiersRecent.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_fichiersRecent.EpaisseurLigne = 2;
            this.LBL_fichiersRecent.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_fichiersRecent.ForeColor = System.Drawing.Color.Gray;
            this.LBL_fichiersRecent.Location = new System.Drawing.Point(9, 35);
            this.LBL_fichiersRecent.Name = "LBL_fichiersRecent";
            this.LBL_fichiersRecent.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_fichiersRecent.Size = new System.Drawing.Size(307, 25);
            this.LBL_fichiersRecent.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_fichiersRecent.TabIndex = 68;
            this.LBL_fichiersRecent.Text = "Fichiers récents";
            //
            // BTN_autreEmplacement
            //
            this.BTN_autreEmplacement.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BTN_autreEmplacement.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_autreEmplacement.Location = new System.Drawing.Point(246, 221);
            this.BTN_autreEmplacement.Name = "BTN_autreEmplacement";
            this.BTN_autreEmplacement.Size = new System.Drawing.Size(68, 23);
            this.BTN_autreEmplacement.TabIndex = 1;
            this.BTN_autreEmplacement.Text = "Parcourir";
            this.BTN_autreEmplacement.UseVisualStyleBackColor = true;
            this.BTN_autreEmplacement.Click += new System.EventHandler(this.BTN_autreEmplacement_Click);
            //
            // TV_fichiers
            //
            this.TV_fichiers.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.TV_fichiers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TV_fichiers.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TV_fichiers.FullRowSelect = true;
            this.TV_fichiers.Location = new System.Drawing.Point(8, 252);
            this.TV_fichiers.Name = "TV_fichiers";
            this.TV_fichiers.Size = new System.Drawing.Size(308, 363);
            this.TV_fichiers.TabIndex = 0;
            this.TV_fichiers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_fichiers_AfterSelect);
            this.TV_fichiers.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_fichiers_NodeMouseClick);
            this.TV_fichiers.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TV_fichiers_NodeMouseDoubleClick);
            // 
            // PNL_detail
            // 
            this.PNL_detail.BackColor = System.Drawing.Color.White;
            this.PNL_detail.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_detail.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_detail.BorderColor = System.Drawing.Color.White;
            this.PNL_detail.BorderWidth = 0;
            this.PNL_detail.Controls.Add(this.PNL_aucuneCamp);
            this.PNL_detail.Controls.Add(this.PNL_scroll);
            this.PNL_detail.Controls.Add(this.PNL_signatures);
            this.PNL_detail.Controls.Add(this.PNL_actions);
            this.PNL_detail.Controls.Add(this.TC_onglets);
            this.PNL_detail.Controls.Add(this.BTN_modifierTitre);
            this.PNL_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_detail.Image = null;
            this.PNL_detail.Location = new System.Drawing.Point(3, 3);
            this.PNL_detail.Name = "PNL_detail";
            this.PNL_detail.RayonArc = 0F;
            this.PNL_detail.Shadow = false;
            this.PNL_detail.ShowBorder = true;
            this.PNL_detail.ShowTitle = true;
            this.PNL_detail.Sizable = false;
            this.PNL_detail.Size = new System.Drawing.Size(649, 618);
            this.PNL_detail.TabIndex = 8;
            this.PNL_detail.Tag = "";
            this.PNL_detail.Title = "Détails";
            this.PNL_detail.TitleBottomColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_detail.TitleFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.PNL_detail.TitleForeColor = System.Drawing.Color.Navy;
            this.PNL_detail.TitleMidColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_detail.TitleTopColor = System.Drawing.Color.AliceBlue;
            // 
            // PNL_aucuneCamp
            //
            this.PNL_aucuneCamp.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.PNL_aucuneCamp.Controls.Add(this.LBL_aucuneCamp);
            this.PNL_aucuneCamp.Location = new System.Drawing.Point(1, 31);
            this.PNL_aucuneCamp.Name = "PNL_aucuneCamp";
            this.PNL_aucuneCamp.Size = new System.Drawing.Size(648, 587);
            this.PNL_aucuneCamp.TabIndex = 35;
            //
            // LBL_aucuneCamp
            //
            this.LBL_aucuneCamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBL_aucuneCamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_aucuneCamp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(200)))), ((int)(((byte)(190)))));
            this.LBL_aucuneCamp.Location = new System.Drawing.Point(0, 0);
            this.LBL_aucuneCamp.Name = "LBL_aucuneCamp";
            this.LBL_aucuneCamp.Size = new System.Drawing.Size(648, 587);
            this.LBL_aucuneCamp.TabIndex = 0;
            this.LBL_aucuneCamp.Text = "Aucune campagne sélectionnée";
            this.LBL_aucuneCamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // PNL_scroll
            //
            this.PNL_scroll.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.PNL_scroll.AutoScroll = true;
            this.PNL_scroll.BackColor = System.Drawing.Color.White;
            this.PNL_scroll.Controls.Add(this.BTN_modifierNom);
            this.PNL_scroll.Controls.Add(this.BTN_supprimerFicheOperateur);
            this.PNL_scroll.Controls.Add(this.BTN_supprimerFicheClient);
            this.PNL_scroll.Controls.Add(this.LBL_operateur);
            this.PNL_scroll.Controls.Add(this.LBL_client);
            this.PNL_scroll.Controls.Add(this.TXB_intervalle);
            this.PNL_scroll.Controls.Add(this.LBL_intervalle);
            this.PNL_scroll.Controls.Add(this.LBL_appareil);
            this.PNL_scroll.Controls.Add(this.LBL_paramCampagne);
            this.PNL_scroll.Controls.Add(this.BTN_selectionnerFicheOperateur);
            this.PNL_scroll.Controls.Add(this.BTN_selectionnerFicheClient);
            this.PNL_scroll.Controls.Add(this.PB_operateur);
            this.PNL_scroll.Controls.Add(this.PB_client);
            this.PNL_scroll.Controls.Add(this.panel1);
            this.PNL_scroll.Controls.Add(this.LBL_mailOperateur);
            this.PNL_scroll.Controls.Add(this.TXB_mailOperateur);
            this.PNL_scroll.Controls.Add(this.LBL_mailClient);
            this.PNL_scroll.Controls.Add(this.TXB_mailClient);
            this.PNL_scroll.Controls.Add(this.LBL_faxOperateur);
            this.PNL_scroll.Controls.Add(this.TXB_faxOperateur);
            this.PNL_scroll.Controls.Add(this.LBL_faxClient);
            this.PNL_scroll.Controls.Add(this.TXB_faxClient);
            this.PNL_scroll.Controls.Add(this.LBL_telOperateur);
            this.PNL_scroll.Controls.Add(this.TXB_telOperateur);
            this.PNL_scroll.Controls.Add(this.LBL_telClien);
            this.PNL_scroll.Controls.Add(this.TXB_telClient);
            this.PNL_scroll.Controls.Add(this.LBL_adresseOperateur);
            this.PNL_scroll.Controls.Add(this.TXB_adresseOperateur);
            this.PNL_scroll.Controls.Add(this.LBL_adresseClient);
            this.PNL_scroll.Controls.Add(this.TXB_adresseClient);
            this.PNL_scroll.Controls.Add(this.LBL_societeOperateur);
            this.PNL_scroll.Controls.Add(this.TXB_societeOperateur);
            this.PNL_scroll.Controls.Add(this.LBL_societeClient);
            this.PNL_scroll.Controls.Add(this.TXB_societeClient);
            this.PNL_scroll.Controls.Add(this.LBL_nomOperateur);
            this.PNL_scroll.Controls.Add(this.TXB_nomOperateur);
            this.PNL_scroll.Controls.Add(this.LBL_nomClient);
            this.PNL_scroll.Controls.Add(this.TXB_nomClient);
            this.PNL_scroll.Controls.Add(this.FLP_voies);
            this.PNL_scroll.Controls.Add(this.LBL_typeArret);
            this.PNL_scroll.Controls.Add(this.TXB_nbPoints);
            this.PNL_scroll.Controls.Add(this.LBL_typeDepart);
            this.PNL_scroll.Controls.Add(this.LBL_apercu);
            this.PNL_scroll.Controls.Add(this.LBL_commentaire);
            this.PNL_scroll.Controls.Add(this.TXB_typeDepart);
            this.PNL_scroll.Controls.Add(this.TXB_typeArret);
            this.PNL_scroll.Controls.Add(this.PB_graphique);
            this.PNL_scroll.Controls.Add(this.TXB_typeCampagne);
            this.PNL_scroll.Controls.Add(this.TXB_commentaires);
            this.PNL_scroll.Controls.Add(this.LBL_version);
            this.PNL_scroll.Controls.Add(this.PB_imageAppareil);
            this.PNL_scroll.Controls.Add(this.LBL_numSerie);
            this.PNL_scroll.Controls.Add(this.LBL_typeEnregistrement);
            this.PNL_scroll.Controls.Add(this.TXB_numSerie);
            this.PNL_scroll.Controls.Add(this.TXB_versionSoft);
            this.PNL_scroll.Location = new System.Drawing.Point(3, 52);
            this.PNL_scroll.Name = "PNL_scroll";
            this.PNL_scroll.Size = new System.Drawing.Size(646, 563);
            this.PNL_scroll.TabIndex = 34;
            //
            // BTN_modifierNom
            // 
            this.BTN_modifierNom.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BTN_modifierNom.Font = new System.Drawing.Font("Arial", 8.25F);
            this.BTN_modifierNom.Location = new System.Drawing.Point(519, 3);
            this.BTN_modifierNom.Name = "BTN_modifierNom";
            this.BTN_modifierNom.Size = new System.Drawing.Size(106, 23);
            this.BTN_modifierNom.TabIndex = 77;
            this.BTN_modifierNom.Text = "Modifier nom";
            this.BTN_modifierNom.UseVisualStyleBackColor = true;
            this.BTN_modifierNom.Click += new System.EventHandler(this.BTN_modifierNom_Click);
            //
            // BTN_supprimerFicheOperateur
            //
            this.BTN_supprimerFicheOperateur.Enabled = false;
            this.BTN_supprimerFicheOperateur.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_supprimerFicheOperateur.Location = new System.Drawing.Point(393, 594);
            this.BTN_supprimerFicheOperateur.Name = "BTN_supprimerFicheOperateur";
            this.BTN_supprimerFicheOperateur.Size = new System.Drawing.Size(108, 23);
            this.BTN_supprimerFicheOperateur.TabIndex = 76;
            this.BTN_supprimerFicheOperateur.Text = "Supprimer fiche";
            this.BTN_supprimerFicheOperateur.UseVisualStyleBackColor = true;
            this.BTN_supprimerFicheOperateur.Click += new System.EventHandler(this.BTN_supprimerFicheOperateur_Click);
            //
            // BTN_supprimerFicheClient
            //
            this.BTN_supprimerFicheClient.Enabled = false;
            this.BTN_supprimerFicheClient.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_supprimerFicheClient.Location = new System.Drawing.Point(80, 594);
            this.BTN_supprimerFicheClient.Name = "BTN_supprimerFicheClient";
            this.BTN_supprimerFicheClient.Size = new System.Drawing.Size(108, 23);
            this.BTN_supprimerFicheClient.TabIndex = 75;
            this.BTN_supprimerFicheClient.Text = "Supprimer fiche";
            this.BTN_supprimerFicheClient.UseVisualStyleBackColor = true;
            this.BTN_supprimerFicheClient.Click += new System.EventHandler(this.BTN_supprimerFicheClient_Click);
            //
            // LBL_operateur
            //
            this.LBL_operateur.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_operateur.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_operateur.BackColor = System.Drawing.Color.Transparent;
            this.LBL_operateur.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_operateur.EpaisseurLigne = 2;
            this.LBL_operateur.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_operateur.ForeColor = System.Drawing.Color.Gray;
            this.LBL_operateur.Location = new System.Drawing.Point(314, 520);
            this.LBL_operateur.Name = "LBL_operateur";
            this.LBL_operateur.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_operateur.Size = new System.Drawing.Size(311, 25);
            this.LBL_operateur.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_operateur.TabIndex = 74;
            this.LBL_operateur.Text = "Opérateur";
            //
            // LBL_client
            //
            this.LBL_client.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_client.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_client.BackColor = System.Drawing.Color.Transparent;
            this.LBL_client.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_client.EpaisseurLigne = 2;
            this.LBL_client.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_client.ForeColor = System.Drawing.Color.Gray;
            this.LBL_client.Location = new System.Drawing.Point(7, 520);
            this.LBL_client.Name = "LBL_client";
            this.LBL_client.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_client.Size = new System.Drawing.Size(251, 25);
            this.LBL_client.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_client.TabIndex = 73;
            this.LBL_client.Text = "Client";
            //
            // TXB_intervalle
            //
            this.TXB_intervalle.BackColor = System.Drawing.Color.White;
            this.TXB_intervalle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_intervalle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_intervalle.Location = new System.Drawing.Point(173, 59);
            this.TXB_intervalle.Name = "TXB_intervalle";
            this.TXB_intervalle.ReadOnly = true;
            this.TXB_intervalle.Size = new System.Drawing.Size(145, 13);
            this.TXB_intervalle.TabIndex = 72;
            this.TXB_intervalle.Text = " ";
            //
            // LBL_intervalle
            //
            this.LBL_intervalle.AutoSize = true;
            this.LBL_intervalle.BackColor = System.Drawing.Color.White;
            this.LBL_intervalle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervalle.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervalle.Location = new System.Drawing.Point(170, 38);
            this.LBL_intervalle.Name = "LBL_intervalle";
            this.LBL_intervalle.Size = new System.Drawing.Size(62, 15);
            this.LBL_intervalle.TabIndex = 71;
            this.LBL_intervalle.Text = "Intervalle ";
            this.LBL_intervalle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LBL_appareil
            //
            this.LBL_appareil.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_appareil.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_appareil.BackColor = System.Drawing.Color.Transparent;
            this.LBL_appareil.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_appareil.EpaisseurLigne = 2;
            this.LBL_appareil.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_appareil.ForeColor = System.Drawing.Color.Gray;
            this.LBL_appareil.Location = new System.Drawing.Point(7, 225);
            this.LBL_appareil.Name = "LBL_appareil";
            this.LBL_appareil.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_appareil.Size = new System.Drawing.Size(618, 25);
            this.LBL_appareil.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_appareil.TabIndex = 70;
            this.LBL_appareil.Text = "Appareil : KT50";
            //
            // LBL_paramCampagne
            //
            this.LBL_paramCampagne.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_paramCampagne.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LBL_paramCampagne.BackColor = System.Drawing.Color.Transparent;
            this.LBL_paramCampagne.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_paramCampagne.EpaisseurLigne = 2;
            this.LBL_paramCampagne.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_paramCampagne.ForeColor = System.Drawing.Color.Gray;
            this.LBL_paramCampagne.Location = new System.Drawing.Point(7, 4);
            this.LBL_paramCampagne.Name = "LBL_paramCampagne";
            this.LBL_paramCampagne.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_paramCampagne.Size = new System.Drawing.Size(506, 25);
            this.LBL_paramCampagne.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_paramCampagne.TabIndex = 69;
            this.LBL_paramCampagne.Text = "Campagne : campagne test";
            //
            // BTN_selectionnerFicheOperateur
            //
            this.BTN_selectionnerFicheOperateur.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_selectionnerFicheOperateur.Location = new System.Drawing.Point(393, 569);
            this.BTN_selectionnerFicheOperateur.Name = "BTN_selectionnerFicheOperateur";
            this.BTN_selectionnerFicheOperateur.Size = new System.Drawing.Size(108, 23);
            this.BTN_selectionnerFicheOperateur.TabIndex = 66;
            this.BTN_selectionnerFicheOperateur.Text = "Sélectionner fiche";
            this.BTN_selectionnerFicheOperateur.UseVisualStyleBackColor = true;
            this.BTN_selectionnerFicheOperateur.Click += new System.EventHandler(this.BTN_selectionnerFicheOperateur_Click);
            //
            // BTN_selectionnerFicheClient
            //
            this.BTN_selectionnerFicheClient.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_selectionnerFicheClient.Location = new System.Drawing.Point(80, 568);
            this.BTN_selectionnerFicheClient.Name = "BTN_selectionnerFicheClient";
            this.BTN_selectionnerFicheClient.Size = new System.Drawing.Size(108, 23);
            this.BTN_selectionnerFicheClient.TabIndex = 65;
            this.BTN_selectionnerFicheClient.Text = "Sélectionner fiche";
            this.BTN_selectionnerFicheClient.UseVisualStyleBackColor = true;
            this.BTN_selectionnerFicheClient.Click += new System.EventHandler(this.BTN_selectionnerFicheClient_Click);
            //
            // PB_operateur
            //
            this.PB_operateur.Location = new System.Drawing.Point(323, 553);
            this.PB_operateur.Name = "PB_operateur";
            this.PB_operateur.Size = new System.Drawing.Size(64, 64);
            this.PB_operateur.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_operateur.TabIndex = 64;
            this.PB_operateur.TabStop = false;
            //
            // PB_client
            //
            this.PB_client.Location = new System.Drawing.Point(10, 553);
            this.PB_client.Name = "PB_client";
            this.PB_client.Size = new System.Drawing.Size(64, 64);
            this.PB_client.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_client.TabIndex = 63;
            this.PB_client.TabStop = false;
            //
            // panel1
            //
            this.panel1.Location = new System.Drawing.Point(611, 892);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 10);
            this.panel1.TabIndex = 61;
            //
            // LBL_mailOperateur
            //
            this.LBL_mailOperateur.AutoSize = true;
            this.LBL_mailOperateur.BackColor = System.Drawing.Color.White;
            this.LBL_mailOperateur.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_mailOperateur.ForeColor = System.Drawing.Color.Black;
            this.LBL_mailOperateur.Location = new System.Drawing.Point(320, 862);
            this.LBL_mailOperateur.Name = "LBL_mailOperateur";
            this.LBL_mailOperateur.Size = new System.Drawing.Size(42, 15);
            this.LBL_mailOperateur.TabIndex = 59;
            this.LBL_mailOperateur.Text = "E-mail";
            this.LBL_mailOperateur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // TXB_mailOperateur
            //
            this.TXB_mailOperateur.BackColor = System.Drawing.Color.White;
            this.TXB_mailOperateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_mailOperateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_mailOperateur.Location = new System.Drawing.Point(323, 881);
            this.TXB_mailOperateur.Name = "TXB_mailOperateur";
            this.TXB_mailOperateur.ReadOnly = true;
            this.TXB_mailOperateur.Size = new System.Drawing.Size(262, 13);
            this.TXB_mailOperateur.TabIndex = 60;
            this.TXB_mailOperateur.Text = " ";
            //
            // LBL_mailClient
            //
            this.LBL_mailClient.AutoSize = true;
            this.LBL_mailClient.BackColor = System.Drawing.Color.White;
            this.LBL_mailClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_mailClient.ForeColor = System.Drawing.Color.Black;
            this.LBL_mailClient.Location = new System.Drawing.Point(8, 862);
            this.LBL_mailClient.Name = "LBL_mailClient";
            this.LBL_mailClient.Size = new System.Drawing.Size(42, 15);
            this.LBL_mailClient.TabIndex = 57;
            this.LBL_mailClient.Text = "E-mail";
            this.LBL_mailClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // TXB_mailClient
            //
            this.TXB_mailClient.BackColor = System.Drawing.Color.White;
            this.TXB_mailClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_mailClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_mailClient.Location = new System.Drawing.Point(11, 881);
            this.TXB_mailClient.Name = "TXB_mailClient";
            this.TXB_mailClient.ReadOnly = true;
            this.TXB_mailClient.Size = new System.Drawing.Size(263, 13);
            this.TXB_mailClient.TabIndex = 58;
            this.TXB_mailClient.Text = " ";
            //
            // LBL_faxOperateur
            //
            this.LBL_faxOperateur.AutoSize = true;
            this.LBL_faxOperateur.BackColor = System.Drawing.Color.White;
            this.LBL_faxOperateur.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_faxOperateur.ForeColor = System.Drawing.Color.Black;
            this.LBL_faxOperateur.Location = new System.Drawing.Point(454, 811);
            this.LBL_faxOperateur.Name = "LBL_faxOperateur";
            this.LBL_faxOperateur.Size = new System.Drawing.Size(27, 15);
            this.LBL_faxOperateur.TabIndex = 55;
            this.LBL_faxOperateur.Text = "Fax";
            this.LBL_faxOperateur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_faxOperateur
            //
            this.TXB_faxOperateur.BackColor = System.Drawing.Color.White;
            this.TXB_faxOperateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_faxOperateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_faxOperateur.Location = new System.Drawing.Point(457, 833);
            this.TXB_faxOperateur.Name = "TXB_faxOperateur";
            this.TXB_faxOperateur.ReadOnly = true;
            this.TXB_faxOperateur.Size = new System.Drawing.Size(128, 13);
            this.TXB_faxOperateur.TabIndex = 56;
            this.TXB_faxOperateur.Text = " ";
            //
            // LBL_faxClient
            //
            this.LBL_faxClient.AutoSize = true;
            this.LBL_faxClient.BackColor = System.Drawing.Color.White;
            this.LBL_faxClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_faxClient.ForeColor = System.Drawing.Color.Black;
            this.LBL_faxClient.Location = new System.Drawing.Point(142, 811);
            this.LBL_faxClient.Name = "LBL_faxClient";
            this.LBL_faxClient.Size = new System.Drawing.Size(27, 15);
            this.LBL_faxClient.TabIndex = 53;
            this.LBL_faxClient.Text = "Fax";
            this.LBL_faxClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_faxClient
            //
            this.TXB_faxClient.BackColor = System.Drawing.Color.White;
            this.TXB_faxClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_faxClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_faxClient.Location = new System.Drawing.Point(145, 833);
            this.TXB_faxClient.Name = "TXB_faxClient";
            this.TXB_faxClient.ReadOnly = true;
            this.TXB_faxClient.Size = new System.Drawing.Size(129, 13);
            this.TXB_faxClient.TabIndex = 54;
            this.TXB_faxClient.Text = " ";
            //
            // LBL_telOperateur
            //
            this.LBL_telOperateur.AutoSize = true;
            this.LBL_telOperateur.BackColor = System.Drawing.Color.White;
            this.LBL_telOperateur.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_telOperateur.ForeColor = System.Drawing.Color.Black;
            this.LBL_telOperateur.Location = new System.Drawing.Point(320, 811);
            this.LBL_telOperateur.Name = "LBL_telOperateur";
            this.LBL_telOperateur.Size = new System.Drawing.Size(66, 15);
            this.LBL_telOperateur.TabIndex = 51;
            this.LBL_telOperateur.Text = "Téléphone";
            this.LBL_telOperateur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_telOperateur
            //
            this.TXB_telOperateur.BackColor = System.Drawing.Color.White;
            this.TXB_telOperateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_telOperateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_telOperateur.Location = new System.Drawing.Point(323, 833);
            this.TXB_telOperateur.Name = "TXB_telOperateur";
            this.TXB_telOperateur.ReadOnly = true;
            this.TXB_telOperateur.Size = new System.Drawing.Size(128, 13);
            this.TXB_telOperateur.TabIndex = 52;
            this.TXB_telOperateur.Text = " ";
            //
            // LBL_telClien
            //
            this.LBL_telClien.AutoSize = true;
            this.LBL_telClien.BackColor = System.Drawing.Color.White;
            this.LBL_telClien.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_telClien.ForeColor = System.Drawing.Color.Black;
            this.LBL_telClien.Location = new System.Drawing.Point(8, 811);
            this.LBL_telClien.Name = "LBL_telClien";
            this.LBL_telClien.Size = new System.Drawing.Size(66, 15);
            this.LBL_telClien.TabIndex = 49;
            this.LBL_telClien.Text = "Téléphone";
            this.LBL_telClien.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_telClient
            //
            this.TXB_telClient.BackColor = System.Drawing.Color.White;
            this.TXB_telClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_telClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_telClient.Location = new System.Drawing.Point(11, 833);
            this.TXB_telClient.Name = "TXB_telClient";
            this.TXB_telClient.ReadOnly = true;
            this.TXB_telClient.Size = new System.Drawing.Size(128, 13);
            this.TXB_telClient.TabIndex = 50;
            //
            // LBL_adresseOperateur
            //
            this.LBL_adresseOperateur.AutoSize = true;
            this.LBL_adresseOperateur.BackColor = System.Drawing.Color.White;
            this.LBL_adresseOperateur.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_adresseOperateur.ForeColor = System.Drawing.Color.Black;
            this.LBL_adresseOperateur.Location = new System.Drawing.Point(320, 727);
            this.LBL_adresseOperateur.Name = "LBL_adresseOperateur";
            this.LBL_adresseOperateur.Size = new System.Drawing.Size(55, 15);
            this.LBL_adresseOperateur.TabIndex = 47;
            this.LBL_adresseOperateur.Text = "Adresse";
            this.LBL_adresseOperateur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_adresseOperateur
            //
            this.TXB_adresseOperateur.BackColor = System.Drawing.Color.White;
            this.TXB_adresseOperateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_adresseOperateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_adresseOperateur.Location = new System.Drawing.Point(323, 749);
            this.TXB_adresseOperateur.Multiline = true;
            this.TXB_adresseOperateur.Name = "TXB_adresseOperateur";
            this.TXB_adresseOperateur.ReadOnly = true;
            this.TXB_adresseOperateur.Size = new System.Drawing.Size(262, 50);
            this.TXB_adresseOperateur.TabIndex = 48;
            this.TXB_adresseOperateur.Text = " ";
            //
            // LBL_adresseClient
            //
            this.LBL_adresseClient.AutoSize = true;
            this.LBL_adresseClient.BackColor = System.Drawing.Color.White;
            this.LBL_adresseClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_adresseClient.ForeColor = System.Drawing.Color.Black;
            this.LBL_adresseClient.Location = new System.Drawing.Point(8, 727);
            this.LBL_adresseClient.Name = "LBL_adresseClient";
            this.LBL_adresseClient.Size = new System.Drawing.Size(55, 15);
            this.LBL_adresseClient.TabIndex = 45;
            this.LBL_adresseClient.Text = "Adresse";
            this.LBL_adresseClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_adresseClient
            //
            this.TXB_adresseClient.BackColor = System.Drawing.Color.White;
            this.TXB_adresseClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_adresseClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_adresseClient.Location = new System.Drawing.Point(11, 749);
            this.TXB_adresseClient.Multiline = true;
            this.TXB_adresseClient.Name = "TXB_adresseClient";
            this.TXB_adresseClient.ReadOnly = true;
            this.TXB_adresseClient.Size = new System.Drawing.Size(263, 50);
            this.TXB_adresseClient.TabIndex = 46;
            this.TXB_adresseClient.Text = " ";
            //
            // LBL_societeOperateur
            //
            this.LBL_societeOperateur.AutoSize = true;
            this.LBL_societeOperateur.BackColor = System.Drawing.Color.White;
            this.LBL_societeOperateur.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_societeOperateur.ForeColor = System.Drawing.Color.Black;
            this.LBL_societeOperateur.Location = new System.Drawing.Point(320, 677);
            this.LBL_societeOperateur.Name = "LBL_societeOperateur";
            this.LBL_societeOperateur.Size = new System.Drawing.Size(50, 15);
            this.LBL_societeOperateur.TabIndex = 43;
            this.LBL_societeOperateur.Text = "Société";
            this.LBL_societeOperateur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_societeOperateur
            //
            this.TXB_societeOperateur.BackColor = System.Drawing.Color.White;
            this.TXB_societeOperateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_societeOperateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_societeOperateur.Location = new System.Drawing.Point(323, 699);
            this.TXB_societeOperateur.Name = "TXB_societeOperateur";
            this.TXB_societeOperateur.ReadOnly = true;
            this.TXB_societeOperateur.Size = new System.Drawing.Size(262, 13);
            this.TXB_societeOperateur.TabIndex = 44;
            this.TXB_societeOperateur.Text = " ";
            //
            // LBL_societeClient
            //
            this.LBL_societeClient.AutoSize = true;
            this.LBL_societeClient.BackColor = System.Drawing.Color.White;
            this.LBL_societeClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_societeClient.ForeColor = System.Drawing.Color.Black;
            this.LBL_societeClient.Location = new System.Drawing.Point(8, 677);
            this.LBL_societeClient.Name = "LBL_societeClient";
            this.LBL_societeClient.Size = new System.Drawing.Size(50, 15);
            this.LBL_societeClient.TabIndex = 41;
            this.LBL_societeClient.Text = "Société";
            this.LBL_societeClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_societeClient
            //
            this.TXB_societeClient.BackColor = System.Drawing.Color.White;
            this.TXB_societeClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_societeClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_societeClient.Location = new System.Drawing.Point(11, 699);
            this.TXB_societeClient.Name = "TXB_societeClient";
            this.TXB_societeClient.ReadOnly = true;
            this.TXB_societeClient.Size = new System.Drawing.Size(263, 13);
            this.TXB_societeClient.TabIndex = 42;
            this.TXB_societeClient.Text = " ";
            //
            // LBL_nomOperateur
            //
            this.LBL_nomOperateur.AutoSize = true;
            this.LBL_nomOperateur.BackColor = System.Drawing.Color.White;
            this.LBL_nomOperateur.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomOperateur.ForeColor = System.Drawing.Color.Black;
            this.LBL_nomOperateur.Location = new System.Drawing.Point(320, 628);
            this.LBL_nomOperateur.Name = "LBL_nomOperateur";
            this.LBL_nomOperateur.Size = new System.Drawing.Size(33, 15);
            this.LBL_nomOperateur.TabIndex = 39;
            this.LBL_nomOperateur.Text = "Nom";
            this.LBL_nomOperateur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_nomOperateur
            //
            this.TXB_nomOperateur.BackColor = System.Drawing.Color.White;
            this.TXB_nomOperateur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nomOperateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomOperateur.Location = new System.Drawing.Point(323, 650);
            this.TXB_nomOperateur.Name = "TXB_nomOperateur";
            this.TXB_nomOperateur.ReadOnly = true;
            this.TXB_nomOperateur.Size = new System.Drawing.Size(262, 13);
            this.TXB_nomOperateur.TabIndex = 40;
            this.TXB_nomOperateur.Text = " ";
            //
            // LBL_nomClient
            //
            this.LBL_nomClient.AutoSize = true;
            this.LBL_nomClient.BackColor = System.Drawing.Color.White;
            this.LBL_nomClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomClient.ForeColor = System.Drawing.Color.Black;
            this.LBL_nomClient.Location = new System.Drawing.Point(8, 628);
            this.LBL_nomClient.Name = "LBL_nomClient";
            this.LBL_nomClient.Size = new System.Drawing.Size(33, 15);
            this.LBL_nomClient.TabIndex = 37;
            this.LBL_nomClient.Text = "Nom";
            this.LBL_nomClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_nomClient
            //
            this.TXB_nomClient.BackColor = System.Drawing.Color.White;
            this.TXB_nomClient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nomClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomClient.Location = new System.Drawing.Point(11, 650);
            this.TXB_nomClient.Name = "TXB_nomClient";
            this.TXB_nomClient.ReadOnly = true;
            this.TXB_nomClient.Size = new System.Drawing.Size(263, 13);
            this.TXB_nomClient.TabIndex = 38;
            this.TXB_nomClient.Text = " ";
            //
            // FLP_voies
            //
            this.FLP_voies.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.FLP_voies.AutoScroll = true;
            this.FLP_voies.Location = new System.Drawing.Point(157, 314);
            this.FLP_voies.Name = "FLP_voies";
            this.FLP_voies.Size = new System.Drawing.Size(463, 194);
            this.FLP_voies.TabIndex = 34;
            //
            // LBL_typeArret
            //
            this.LBL_typeArret.AutoSize = true;
            this.LBL_typeArret.BackColor = System.Drawing.Color.White;
            this.LBL_typeArret.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeArret.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeArret.Location = new System.Drawing.Point(170, 91);
            this.LBL_typeArret.Name = "LBL_typeArret";
            this.LBL_typeArret.Size = new System.Drawing.Size(74, 15);
            this.LBL_typeArret.TabIndex = 6;
            this.LBL_typeArret.Text = "Type d\'arrêt";
            this.LBL_typeArret.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_nbPoints
            //
            this.TXB_nbPoints.BackColor = System.Drawing.Color.White;
            this.TXB_nbPoints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nbPoints.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nbPoints.Location = new System.Drawing.Point(468, 39);
            this.TXB_nbPoints.Name = "TXB_nbPoints";
            this.TXB_nbPoints.ReadOnly = true;
            this.TXB_nbPoints.Size = new System.Drawing.Size(106, 13);
            this.TXB_nbPoints.TabIndex = 11;
            this.TXB_nbPoints.Text = "0 point";
            this.TXB_nbPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // LBL_typeDepart
            //
            this.LBL_typeDepart.AutoSize = true;
            this.LBL_typeDepart.BackColor = System.Drawing.Color.White;
            this.LBL_typeDepart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeDepart.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeDepart.Location = new System.Drawing.Point(13, 91);
            this.LBL_typeDepart.Name = "LBL_typeDepart";
            this.LBL_typeDepart.Size = new System.Drawing.Size(90, 15);
            this.LBL_typeDepart.TabIndex = 5;
            this.LBL_typeDepart.Text = "Type de départ";
            this.LBL_typeDepart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LBL_apercu
            //
            this.LBL_apercu.AutoSize = true;
            this.LBL_apercu.BackColor = System.Drawing.Color.White;
            this.LBL_apercu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_apercu.ForeColor = System.Drawing.Color.Black;
            this.LBL_apercu.Location = new System.Drawing.Point(330, 38);
            this.LBL_apercu.Name = "LBL_apercu";
            this.LBL_apercu.Size = new System.Drawing.Size(48, 15);
            this.LBL_apercu.TabIndex = 33;
            this.LBL_apercu.Text = "Aperçu";
            this.LBL_apercu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // LBL_commentaire
            //
            this.LBL_commentaire.AutoSize = true;
            this.LBL_commentaire.BackColor = System.Drawing.Color.White;
            this.LBL_commentaire.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_commentaire.ForeColor = System.Drawing.Color.Black;
            this.LBL_commentaire.Location = new System.Drawing.Point(15, 142);
            this.LBL_commentaire.Name = "LBL_commentaire";
            this.LBL_commentaire.Size = new System.Drawing.Size(91, 15);
            this.LBL_commentaire.TabIndex = 7;
            this.LBL_commentaire.Text = "Commentaires";
            this.LBL_commentaire.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_typeDepart
            //
            this.TXB_typeDepart.BackColor = System.Drawing.Color.White;
            this.TXB_typeDepart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeDepart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeDepart.Location = new System.Drawing.Point(16, 112);
            this.TXB_typeDepart.Name = "TXB_typeDepart";
            this.TXB_typeDepart.ReadOnly = true;
            this.TXB_typeDepart.Size = new System.Drawing.Size(146, 13);
            this.TXB_typeDepart.TabIndex = 12;
            //
            // TXB_typeArret
            //
            this.TXB_typeArret.BackColor = System.Drawing.Color.White;
            this.TXB_typeArret.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeArret.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeArret.Location = new System.Drawing.Point(173, 112);
            this.TXB_typeArret.Name = "TXB_typeArret";
            this.TXB_typeArret.ReadOnly = true;
            this.TXB_typeArret.Size = new System.Drawing.Size(145, 13);
            this.TXB_typeArret.TabIndex = 13;
            this.TXB_typeArret.Text = " ";
            //
            // PB_graphique
            //
            this.PB_graphique.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(220)))));
            this.PB_graphique.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_graphique.Location = new System.Drawing.Point(333, 59);
            this.PB_graphique.Name = "PB_graphique";
            this.PB_graphique.Size = new System.Drawing.Size(241, 155);
            this.PB_graphique.TabIndex = 8;
            this.PB_graphique.TabStop = false;
            //
            // TXB_typeCampagne
            //
            this.TXB_typeCampagne.BackColor = System.Drawing.Color.White;
            this.TXB_typeCampagne.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeCampagne.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeCampagne.Location = new System.Drawing.Point(16, 59);
            this.TXB_typeCampagne.Name = "TXB_typeCampagne";
            this.TXB_typeCampagne.ReadOnly = true;
            this.TXB_typeCampagne.Size = new System.Drawing.Size(146, 13);
            this.TXB_typeCampagne.TabIndex = 10;
            this.TXB_typeCampagne.Text = " ";
            //
            // TXB_commentaires
            //
            this.TXB_commentaires.BackColor = System.Drawing.Color.White;
            this.TXB_commentaires.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_commentaires.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_commentaires.Location = new System.Drawing.Point(18, 167);
            this.TXB_commentaires.Multiline = true;
            this.TXB_commentaires.Name = "TXB_commentaires";
            this.TXB_commentaires.ReadOnly = true;
            this.TXB_commentaires.Size = new System.Drawing.Size(300, 47);
            this.TXB_commentaires.TabIndex = 14;
            this.TXB_commentaires.TextChanged += new System.EventHandler(this.TXB_commentaires_TextChanged);
            // 
            // LBL_version
            // 
            this.LBL_version.AutoSize = true;
            this.LBL_version.BackColor = System.Drawing.Color.White;
            this.LBL_version.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_version.ForeColor = System.Drawing.Color.Black;
            this.LBL_version.Location = new System.Drawing.Point(344, 256);
            this.LBL_version.Name = "LBL_version";
            this.LBL_version.Size = new System.Drawing.Size(92, 15);
            this.LBL_version.TabIndex = 2;
            this.LBL_version.Text = "Version de soft";
            this.LBL_version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PB_imageAppareil
            // 
            this.PB_imageAppareil.BackColor = System.Drawing.Color.White;
            this.PB_imageAppareil.Location = new System.Drawing.Point(4, 256);
            this.PB_imageAppareil.Name = "PB_imageAppareil";
            this.PB_imageAppareil.Size = new System.Drawing.Size(149, 252);
            this.PB_imageAppareil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_imageAppareil.TabIndex = 6;
            this.PB_imageAppareil.TabStop = false;
            // 
            // LBL_numSerie
            // 
            this.LBL_numSerie.AutoSize = true;
            this.LBL_numSerie.BackColor = System.Drawing.Color.White;
            this.LBL_numSerie.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_numSerie.ForeColor = System.Drawing.Color.Black;
            this.LBL_numSerie.Location = new System.Drawing.Point(182, 256);
            this.LBL_numSerie.Name = "LBL_numSerie";
            this.LBL_numSerie.Size = new System.Drawing.Size(69, 15);
            this.LBL_numSerie.TabIndex = 4;
            this.LBL_numSerie.Text = "N° de série";
            this.LBL_numSerie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_typeEnregistrement
            // 
            this.LBL_typeEnregistrement.AutoSize = true;
            this.LBL_typeEnregistrement.BackColor = System.Drawing.Color.White;
            this.LBL_typeEnregistrement.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeEnregistrement.Location = new System.Drawing.Point(13, 38);
            this.LBL_typeEnregistrement.Name = "LBL_typeEnregistrement";
            this.LBL_typeEnregistrement.Size = new System.Drawing.Size(134, 15);
            this.LBL_typeEnregistrement.TabIndex = 3;
            this.LBL_typeEnregistrement.Text = "Type d\'enregistrement";
            this.LBL_typeEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TXB_numSerie
            //
            this.TXB_numSerie.BackColor = System.Drawing.Color.White;
            this.TXB_numSerie.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_numSerie.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_numSerie.Location = new System.Drawing.Point(185, 278);
            this.TXB_numSerie.Name = "TXB_numSerie";
            this.TXB_numSerie.ReadOnly = true;
            this.TXB_numSerie.Size = new System.Drawing.Size(110, 13);
            this.TXB_numSerie.TabIndex = 17;
            this.TXB_numSerie.Text = " ";
            //
            // TXB_versionSoft
            //
            this.TXB_versionSoft.BackColor = System.Drawing.Color.White;
            this.TXB_versionSoft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_versionSoft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_versionSoft.Location = new System.Drawing.Point(347, 278);
            this.TXB_versionSoft.Name = "TXB_versionSoft";
            this.TXB_versionSoft.ReadOnly = true;
            this.TXB_versionSoft.Size = new System.Drawing.Size(110, 13);
            this.TXB_versionSoft.TabIndex = 15;
            this.TXB_versionSoft.Text = " ";
            //
            // PNL_signatures
            //
            this.PNL_signatures.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.PNL_signatures.Controls.Add(this.LV_signatures);
            this.PNL_signatures.Controls.Add(this.GLB_listeSignatures);
            this.PNL_signatures.Location = new System.Drawing.Point(0, 52);
            this.PNL_signatures.Name = "PNL_signatures";
            this.PNL_signatures.Size = new System.Drawing.Size(1097, 1084);
            this.PNL_signatures.TabIndex = 37;
            // 
            // LV_signatures
            // 
            this.LV_signatures.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.LV_signatures.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LV_signatures.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.LV_signatures.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_signatures.FullRowSelect = true;
            this.LV_signatures.Location = new System.Drawing.Point(14, 42);
            this.LV_signatures.Name = "LV_signatures";
            this.LV_signatures.Size = new System.Drawing.Size(626, 505);
            this.LV_signatures.TabIndex = 70;
            this.LV_signatures.UseCompatibleStateImageBehavior = false;
            this.LV_signatures.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Date et heure";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Signataire";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Nom complet";
            this.columnHeader7.Width = 200;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Type";
            this.columnHeader8.Width = 150;
            //
            // GLB_listeSignatures
            //
            this.GLB_listeSignatures.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GLB_listeSignatures.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.GLB_listeSignatures.BackColor = System.Drawing.Color.Transparent;
            this.GLB_listeSignatures.CouleurLigne = System.Drawing.Color.Gray;
            this.GLB_listeSignatures.EpaisseurLigne = 2;
            this.GLB_listeSignatures.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GLB_listeSignatures.ForeColor = System.Drawing.Color.Gray;
            this.GLB_listeSignatures.Location = new System.Drawing.Point(7, 10);
            this.GLB_listeSignatures.Name = "GLB_listeSignatures";
            this.GLB_listeSignatures.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GLB_listeSignatures.Size = new System.Drawing.Size(633, 25);
            this.GLB_listeSignatures.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GLB_listeSignatures.TabIndex = 69;
            this.GLB_listeSignatures.Text = "Liste des signatures";
            // 
            // PNL_actions
            //
            this.PNL_actions.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.PNL_actions.Controls.Add(this.LV_actions);
            this.PNL_actions.Controls.Add(this.GLB_listeActions);
            this.PNL_actions.Location = new System.Drawing.Point(0, 52);
            this.PNL_actions.Name = "PNL_actions";
            this.PNL_actions.Size = new System.Drawing.Size(1097, 1084);
            this.PNL_actions.TabIndex = 36;
            //
            // LV_actions
            //
            this.LV_actions.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right));
            this.LV_actions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LV_actions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.LV_actions.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_actions.FullRowSelect = true;
            this.LV_actions.Location = new System.Drawing.Point(14, 42);
            this.LV_actions.Name = "LV_actions";
            this.LV_actions.Size = new System.Drawing.Size(626, 505);
            this.LV_actions.TabIndex = 70;
            this.LV_actions.UseCompatibleStateImageBehavior = false;
            this.LV_actions.View = System.Windows.Forms.View.Details;
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "Date et heure";
            this.columnHeader1.Width = 150;
            //
            // columnHeader2
            //
            this.columnHeader2.Text = "Utilisateur";
            this.columnHeader2.Width = 100;
            //
            // columnHeader3
            //
            this.columnHeader3.Text = "Type d\'action";
            this.columnHeader3.Width = 150;
            //
            // columnHeader4
            //
            this.columnHeader4.Text = "Détails";
            this.columnHeader4.Width = 200;
            //
            // GLB_listeActions
            //
            this.GLB_listeActions.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GLB_listeActions.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.GLB_listeActions.BackColor = System.Drawing.Color.Transparent;
            this.GLB_listeActions.CouleurLigne = System.Drawing.Color.Gray;
            this.GLB_listeActions.EpaisseurLigne = 2;
            this.GLB_listeActions.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GLB_listeActions.ForeColor = System.Drawing.Color.Gray;
            this.GLB_listeActions.Location = new System.Drawing.Point(7, 10);
            this.GLB_listeActions.Name = "GLB_listeActions";
            this.GLB_listeActions.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GLB_listeActions.Size = new System.Drawing.Size(633, 25);
            this.GLB_listeActions.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GLB_listeActions.TabIndex = 69;
            this.GLB_listeActions.Text = "Liste des actions";
            // 
            // TC_onglets
            // 
            this.TC_onglets.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.TC_onglets.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TC_onglets.Location = new System.Drawing.Point(1, 30);
            this.TC_onglets.Name = "TC_onglets";
            this.TC_onglets.SelectedIndex = 0;
            this.TC_onglets.Size = new System.Drawing.Size(1093, 22);
            this.TC_onglets.TabIndex = 5;
            this.TC_onglets.SelectedIndexChanged += new System.EventHandler(this.TC_onglets_SelectedIndexChanged);
            // 
            // BTN_modifierTitre
            // 
            this.BTN_modifierTitre.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.BTN_modifierTitre.Font = new System.Drawing.Font("Arial", 8.25F);
            this.BTN_modifierTitre.Location = new System.Drawing.Point(541, 4);
            this.BTN_modifierTitre.Name = "BTN_modifierTitre";
            this.BTN_modifierTitre.Size = new System.Drawing.Size(106, 23);
            this.BTN_modifierTitre.TabIndex = 38;
            this.BTN_modifierTitre.Text = "Modifier titre";
            this.BTN_modifierTitre.UseVisualStyleBackColor = true;
            this.BTN_modifierTitre.Click += new System.EventHandler(this.BTN_modifierTitre_Click);
            // 
            // BGW_chargement
            // 
            this.BGW_chargement.WorkerSupportsCancellation = true;
            this.BGW_chargement.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGW_chargement_DoWork);
            this.BGW_chargement.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGW_chargement_RunWorkerCompleted);
            //
            // FRM_ouvrirCampagne
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.SC_campagnes);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_ouvrir);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FRM_ouvrirCampagne";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ouvrir campagne";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_ouvrirCampagne_FormClosing);
            this.Load += new System.EventHandler(this.FRM_ouvrirCampagne_Load);
            this.CMS_operationFichier.ResumeLayout(false);
            this.SC_campagnes.Panel1.ResumeLayout(false);
            this.SC_campagnes.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC_campagnes)).EndInit();
            this.SC_campagnes.ResumeLayout(false);
            this.PNL_choixFichier.ResumeLayout(false);
            this.PNL_detail.ResumeLayout(false);
            this.PNL_aucuneCamp.ResumeLayout(false);
            this.PNL_scroll.ResumeLayout(false);
            this.PNL_scroll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_operateur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_client)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_graphique)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_imageAppareil)).EndInit();
            this.PNL_signatures.ResumeLayout(false);
            this.PNL_actions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TreeView TV_fichiers;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_detail;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_choixFichier;
        private System.Windows.Forms.Label LBL_numSerie;
        private System.Windows.Forms.Label LBL_version;
        private System.Windows.Forms.PictureBox PB_imageAppareil;
        private System.Windows.Forms.Label LBL_commentaire;
        private System.Windows.Forms.Label LBL_typeArret;
        private System.Windows.Forms.Label LBL_typeDepart;
        private System.Windows.Forms.Label LBL_typeEnregistrement;
        private System.Windows.Forms.PictureBox PB_graphique;
        private System.Windows.Forms.TextBox TXB_typeDepart;
        private System.Windows.Forms.TextBox TXB_nbPoints;
        private System.Windows.Forms.TextBox TXB_typeCampagne;
        private System.Windows.Forms.TextBox TXB_commentaires;
        private System.Windows.Forms.TextBox TXB_typeArret;
        private System.Windows.Forms.TextBox TXB_numSerie;
        private System.Windows.Forms.TextBox TXB_versionSoft;
        private System.Windows.Forms.Button BTN_autreEmplacement;
        private System.Windows.Forms.Button BTN_ouvrir;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.TabControl TC_onglets;
        private System.Windows.Forms.ContextMenuStrip CMS_operationFichier;
        private System.Windows.Forms.ToolStripMenuItem ouvrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ouvrirLemplacementDuDossierToolStripMenuItem;
        private System.Windows.Forms.Label LBL_apercu;
        private System.Windows.Forms.Panel PNL_scroll;
        private System.Windows.Forms.FlowLayoutPanel FLP_voies;
        private System.Windows.Forms.Label LBL_nomOperateur;
        private System.Windows.Forms.TextBox TXB_nomOperateur;
        private System.Windows.Forms.Label LBL_nomClient;
        private System.Windows.Forms.TextBox TXB_nomClient;
        private System.Windows.Forms.Label LBL_adresseOperateur;
        private System.Windows.Forms.TextBox TXB_adresseOperateur;
        private System.Windows.Forms.Label LBL_adresseClient;
        private System.Windows.Forms.TextBox TXB_adresseClient;
        private System.Windows.Forms.Label LBL_societeOperateur;
        private System.Windows.Forms.TextBox TXB_societeOperateur;
        private System.Windows.Forms.Label LBL_societeClient;
        private System.Windows.Forms.TextBox TXB_societeClient;
        private System.Windows.Forms.Label LBL_faxClient;
        private System.Windows.Forms.TextBox TXB_faxClient;
        private System.Windows.Forms.Label LBL_telOperateur;
        private System.Windows.Forms.TextBox TXB_telOperateur;
        private System.Windows.Forms.Label LBL_telClien;
        private System.Windows.Forms.TextBox TXB_telClient;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LBL_mailOperateur;
        private System.Windows.Forms.TextBox TXB_mailOperateur;
        private System.Windows.Forms.Label LBL_mailClient;
        private System.Windows.Forms.TextBox TXB_mailClient;
        private System.Windows.Forms.Label LBL_faxOperateur;
        private System.Windows.Forms.TextBox TXB_faxOperateur;
        private System.Windows.Forms.PictureBox PB_operateur;
        private System.Windows.Forms.PictureBox PB_client;
        private System.Windows.Forms.SplitContainer SC_campagnes;
        private System.Windows.Forms.Button BTN_selectionnerFicheOperateur;
        private System.Windows.Forms.Button BTN_selectionnerFicheClient;
        private System.Windows.Forms.Panel PNL_aucuneCamp;
        private System.Windows.Forms.Label LBL_aucuneCamp;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_fichiersRecent;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_fichierData;
        private SOFT_DESIGNUI.ListBox.GraphicListBox LB_fichiersRecent;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_appareil;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_paramCampagne;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_operateur;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_client;
        private System.Windows.Forms.TextBox TXB_intervalle;
        private System.Windows.Forms.Label LBL_intervalle;
        private System.Windows.Forms.Panel PNL_actions;
        private System.Windows.Forms.ListView LV_actions;
        private SOFT_DESIGNUI.Label.GraphicLabel GLB_listeActions;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel PNL_signatures;
        private System.Windows.Forms.ListView LV_signatures;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private SOFT_DESIGNUI.Label.GraphicLabel GLB_listeSignatures;
        private System.Windows.Forms.Button BTN_modifierTitre;
        private System.Windows.Forms.Button BTN_supprimerFicheOperateur;
        private System.Windows.Forms.Button BTN_supprimerFicheClient;
        private System.Windows.Forms.Button BTN_modifierNom;
        private System.ComponentModel.BackgroundWorker BGW_chargement;
    }
}
