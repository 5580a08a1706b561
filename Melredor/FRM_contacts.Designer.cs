namespace Melredor
{
    partial class FRM_contacts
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

        /// <summary>
        /// La fermeture valide le seul contrôle actif, comme sous Windows : Mono valide tous les champs,
        /// qui enregistreraient les détails effacés dans la fiche sélectionnée.
        /// </summary>
        public override bool ValidateChildren()
        {
            return this.Validate();
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_contacts));
            this.BTN_fermer = new System.Windows.Forms.Button();
            this.BTN_selectionnerFiche = new System.Windows.Forms.Button();
            this.SC_clienOperateur = new System.Windows.Forms.SplitContainer();
            this.PNL_ListeClient = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.FLP_clients = new System.Windows.Forms.FlowLayoutPanel();
            this.BTN_ajouterClient = new System.Windows.Forms.Button();
            this.PNL_listeOperateur = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.FLP_operateur = new System.Windows.Forms.FlowLayoutPanel();
            this.BTN_ajouterOperateur = new System.Windows.Forms.Button();
            this.FLP_menu = new System.Windows.Forms.FlowLayoutPanel();
            this.BTN_clients = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.BTN_operateur = new SOFT_DESIGNUI.MenuToolbar.HoverGradientButton();
            this.LBL_titre = new System.Windows.Forms.Label();
            this.PNL_detailsContact = new SOFT_DESIGNUI.Panel.GraphicPanel();
            this.BTN_effacerImage = new System.Windows.Forms.Button();
            this.PB_ImageContact = new System.Windows.Forms.PictureBox();
            this.TXB_fax = new System.Windows.Forms.TextBox();
            this.TXB_mail = new System.Windows.Forms.TextBox();
            this.LBL_fixeMail = new System.Windows.Forms.Label();
            this.LBL_fixeFax = new System.Windows.Forms.Label();
            this.TXB_telephone = new System.Windows.Forms.TextBox();
            this.LBL_fixeTelephone = new System.Windows.Forms.Label();
            this.TXB_adresse = new System.Windows.Forms.TextBox();
            this.LBL_fixeAdresse = new System.Windows.Forms.Label();
            this.TXB_societe = new System.Windows.Forms.TextBox();
            this.LBL_fixeSociete = new System.Windows.Forms.Label();
            this.TXB_nom = new System.Windows.Forms.TextBox();
            this.LBL_fixeNom = new System.Windows.Forms.Label();
            this.PB_image = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CTRL_entete = new Melredor.Controles.CTRL_entete();
            ((System.ComponentModel.ISupportInitialize)(this.SC_clienOperateur)).BeginInit();
            this.SC_clienOperateur.Panel1.SuspendLayout();
            this.SC_clienOperateur.Panel2.SuspendLayout();
            this.SC_clienOperateur.SuspendLayout();
            this.PNL_ListeClient.SuspendLayout();
            this.PNL_listeOperateur.SuspendLayout();
            this.FLP_menu.SuspendLayout();
            this.PNL_detailsContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ImageContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_image)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_fermer
            // 
            this.BTN_fermer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_fermer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_fermer.Location = new System.Drawing.Point(701, 5);
            this.BTN_fermer.Name = "BTN_fermer";
            this.BTN_fermer.Size = new System.Drawing.Size(75, 23);
            this.BTN_fermer.TabIndex = 4;
            this.BTN_fermer.Tag = "Trad_Fermer";
            this.BTN_fermer.Text = "Fermer";
            this.BTN_fermer.UseVisualStyleBackColor = true;
            this.BTN_fermer.Click += new System.EventHandler(this.BTN_fermer_Click);
            // 
            // BTN_selectionnerFiche
            // 
            this.BTN_selectionnerFiche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_selectionnerFiche.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_selectionnerFiche.Location = new System.Drawing.Point(569, 5);
            this.BTN_selectionnerFiche.Name = "BTN_selectionnerFiche";
            this.BTN_selectionnerFiche.Size = new System.Drawing.Size(124, 23);
            this.BTN_selectionnerFiche.TabIndex = 5;
            this.BTN_selectionnerFiche.Tag = "Trad_SelectFiche";
            this.BTN_selectionnerFiche.Text = "Sélectionner fiche";
            this.BTN_selectionnerFiche.UseVisualStyleBackColor = true;
            this.BTN_selectionnerFiche.Visible = false;
            this.BTN_selectionnerFiche.Click += new System.EventHandler(this.BTN_selectionnerFiche_Click);
            // 
            // SC_clienOperateur
            // 
            this.SC_clienOperateur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SC_clienOperateur.Location = new System.Drawing.Point(123, 78);
            this.SC_clienOperateur.Name = "SC_clienOperateur";
            this.SC_clienOperateur.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SC_clienOperateur.Panel1
            // 
            this.SC_clienOperateur.Panel1.Controls.Add(this.PNL_ListeClient);
            this.SC_clienOperateur.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 1);
            // 
            // SC_clienOperateur.Panel2
            // 
            this.SC_clienOperateur.Panel2.Controls.Add(this.PNL_listeOperateur);
            this.SC_clienOperateur.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 1);
            this.SC_clienOperateur.Size = new System.Drawing.Size(380, 452);
            this.SC_clienOperateur.SplitterDistance = 211;
            this.SC_clienOperateur.TabIndex = 2;
            // 
            // PNL_ListeClient
            // 
            this.PNL_ListeClient.BackColor = System.Drawing.Color.White;
            this.PNL_ListeClient.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_ListeClient.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_ListeClient.BorderColor = System.Drawing.Color.Transparent;
            this.PNL_ListeClient.BorderWidth = 0;
            this.PNL_ListeClient.Controls.Add(this.FLP_clients);
            this.PNL_ListeClient.Controls.Add(this.BTN_ajouterClient);
            this.PNL_ListeClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_ListeClient.Image = null;
            this.PNL_ListeClient.Location = new System.Drawing.Point(0, 0);
            this.PNL_ListeClient.Name = "PNL_ListeClient";
            this.PNL_ListeClient.RayonArc = 0F;
            this.PNL_ListeClient.Shadow = false;
            this.PNL_ListeClient.ShowBorder = true;
            this.PNL_ListeClient.ShowTitle = true;
            this.PNL_ListeClient.Sizable = false;
            this.PNL_ListeClient.Size = new System.Drawing.Size(378, 210);
            this.PNL_ListeClient.TabIndex = 2;
            this.PNL_ListeClient.Tag = "";
            this.PNL_ListeClient.Title = "Liste des clients";
            this.PNL_ListeClient.TitleBottomColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_ListeClient.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.PNL_ListeClient.TitleForeColor = System.Drawing.Color.Navy;
            this.PNL_ListeClient.TitleMidColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_ListeClient.TitleTopColor = System.Drawing.Color.AliceBlue;
            // 
            // FLP_clients
            // 
            this.FLP_clients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_clients.AutoScroll = true;
            this.FLP_clients.BackColor = System.Drawing.Color.White;
            this.FLP_clients.Location = new System.Drawing.Point(4, 33);
            this.FLP_clients.Margin = new System.Windows.Forms.Padding(0);
            this.FLP_clients.Name = "FLP_clients";
            this.FLP_clients.Size = new System.Drawing.Size(372, 172);
            this.FLP_clients.TabIndex = 4;
            // 
            // BTN_ajouterClient
            // 
            this.BTN_ajouterClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ajouterClient.Location = new System.Drawing.Point(343, 5);
            this.BTN_ajouterClient.Name = "BTN_ajouterClient";
            this.BTN_ajouterClient.Size = new System.Drawing.Size(32, 23);
            this.BTN_ajouterClient.TabIndex = 2;
            this.BTN_ajouterClient.UseVisualStyleBackColor = true;
            this.BTN_ajouterClient.Click += new System.EventHandler(this.BTN_ajouterClient_Click);
            // 
            // PNL_listeOperateur
            // 
            this.PNL_listeOperateur.BackColor = System.Drawing.Color.White;
            this.PNL_listeOperateur.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_listeOperateur.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_listeOperateur.BorderColor = System.Drawing.Color.Transparent;
            this.PNL_listeOperateur.BorderWidth = 0;
            this.PNL_listeOperateur.Controls.Add(this.FLP_operateur);
            this.PNL_listeOperateur.Controls.Add(this.BTN_ajouterOperateur);
            this.PNL_listeOperateur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_listeOperateur.Image = null;
            this.PNL_listeOperateur.Location = new System.Drawing.Point(0, 0);
            this.PNL_listeOperateur.Name = "PNL_listeOperateur";
            this.PNL_listeOperateur.RayonArc = 0F;
            this.PNL_listeOperateur.Shadow = false;
            this.PNL_listeOperateur.ShowBorder = true;
            this.PNL_listeOperateur.ShowTitle = true;
            this.PNL_listeOperateur.Sizable = false;
            this.PNL_listeOperateur.Size = new System.Drawing.Size(378, 236);
            this.PNL_listeOperateur.TabIndex = 6;
            this.PNL_listeOperateur.Tag = "";
            this.PNL_listeOperateur.Title = "Liste des opérateurs";
            this.PNL_listeOperateur.TitleBottomColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_listeOperateur.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.PNL_listeOperateur.TitleForeColor = System.Drawing.Color.Navy;
            this.PNL_listeOperateur.TitleMidColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_listeOperateur.TitleTopColor = System.Drawing.Color.AliceBlue;
            // 
            // FLP_operateur
            // 
            this.FLP_operateur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_operateur.AutoScroll = true;
            this.FLP_operateur.BackColor = System.Drawing.Color.White;
            this.FLP_operateur.Location = new System.Drawing.Point(4, 33);
            this.FLP_operateur.Margin = new System.Windows.Forms.Padding(0);
            this.FLP_operateur.Name = "FLP_operateur";
            this.FLP_operateur.Size = new System.Drawing.Size(370, 203);
            this.FLP_operateur.TabIndex = 5;
            // 
            // BTN_ajouterOperateur
            // 
            this.BTN_ajouterOperateur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_ajouterOperateur.Location = new System.Drawing.Point(343, 5);
            this.BTN_ajouterOperateur.Name = "BTN_ajouterOperateur";
            this.BTN_ajouterOperateur.Size = new System.Drawing.Size(32, 23);
            this.BTN_ajouterOperateur.TabIndex = 2;
            this.BTN_ajouterOperateur.UseVisualStyleBackColor = true;
            this.BTN_ajouterOperateur.Click += new System.EventHandler(this.BTN_ajouterOperateur_Click);
            // 
            // FLP_menu
            // 
            this.FLP_menu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.FLP_menu.BackColor = System.Drawing.Color.White;
            this.FLP_menu.Controls.Add(this.BTN_clients);
            this.FLP_menu.Controls.Add(this.BTN_operateur);
            this.FLP_menu.Location = new System.Drawing.Point(0, 78);
            this.FLP_menu.Name = "FLP_menu";
            this.FLP_menu.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.FLP_menu.Size = new System.Drawing.Size(117, 452);
            this.FLP_menu.TabIndex = 11;
            // 
            // BTN_clients
            // 
            this.BTN_clients.BackColor = System.Drawing.Color.Transparent;
            this.BTN_clients.BackColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(110)))), ((int)(((byte)(145)))));
            this.BTN_clients.BackColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(127)))), ((int)(((byte)(160)))));
            this.BTN_clients.BackColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.BTN_clients.BackColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(150)))), ((int)(((byte)(180)))));
            this.BTN_clients.BorderHover = false;
            this.BTN_clients.BorderHoverInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_clients.BorderHoverOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_clients.BorderNormal = false;
            this.BTN_clients.BorderNormalInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_clients.BorderNormalOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_clients.BorderSelected = false;
            this.BTN_clients.BorderSelectedInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_clients.BorderSelectedOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_clients.ClickColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(81)))), ((int)(((byte)(109)))));
            this.BTN_clients.ClickColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(111)))), ((int)(((byte)(135)))));
            this.BTN_clients.ClickColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(115)))), ((int)(((byte)(125)))));
            this.BTN_clients.ClickColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(124)))), ((int)(((byte)(149)))));
            this.BTN_clients.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_clients.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_clients.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_clients.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_clients.HoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(100)))), ((int)(((byte)(130)))));
            this.BTN_clients.HoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(117)))), ((int)(((byte)(150)))));
            this.BTN_clients.HoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.BTN_clients.HoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(122)))), ((int)(((byte)(156)))));
            this.BTN_clients.HoverForeColor = System.Drawing.Color.White;
            this.BTN_clients.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BTN_clients.Location = new System.Drawing.Point(3, 9);
            this.BTN_clients.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.BTN_clients.Name = "BTN_clients";
            this.BTN_clients.Ombre = true;
            this.BTN_clients.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.BTN_clients.Selected = true;
            this.BTN_clients.SelectedColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(210)))));
            this.BTN_clients.SelectedColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(200)))), ((int)(((byte)(225)))));
            this.BTN_clients.SelectedColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.BTN_clients.SelectedColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BTN_clients.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(180)))), ((int)(((byte)(210)))));
            this.BTN_clients.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(120)))), ((int)(((byte)(200)))));
            this.BTN_clients.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BTN_clients.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(195)))), ((int)(((byte)(215)))));
            this.BTN_clients.Size = new System.Drawing.Size(110, 110);
            this.BTN_clients.TabIndex = 0;
            this.BTN_clients.Tag = "";
            this.BTN_clients.Text = "CLIENTS";
            this.BTN_clients.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_clients.ToolTipActive = true;
            this.BTN_clients.Click += new System.EventHandler(this.BTN_clients_Click);
            // 
            // BTN_operateur
            // 
            this.BTN_operateur.BackColor = System.Drawing.Color.Transparent;
            this.BTN_operateur.BackColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(110)))), ((int)(((byte)(145)))));
            this.BTN_operateur.BackColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(127)))), ((int)(((byte)(160)))));
            this.BTN_operateur.BackColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.BTN_operateur.BackColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(150)))), ((int)(((byte)(180)))));
            this.BTN_operateur.BorderHover = false;
            this.BTN_operateur.BorderHoverInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_operateur.BorderHoverOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_operateur.BorderNormal = false;
            this.BTN_operateur.BorderNormalInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_operateur.BorderNormalOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_operateur.BorderSelected = false;
            this.BTN_operateur.BorderSelectedInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_operateur.BorderSelectedOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_operateur.ClickColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(81)))), ((int)(((byte)(109)))));
            this.BTN_operateur.ClickColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(111)))), ((int)(((byte)(135)))));
            this.BTN_operateur.ClickColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(115)))), ((int)(((byte)(125)))));
            this.BTN_operateur.ClickColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(124)))), ((int)(((byte)(149)))));
            this.BTN_operateur.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_operateur.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_operateur.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_operateur.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_operateur.HoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(100)))), ((int)(((byte)(130)))));
            this.BTN_operateur.HoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(117)))), ((int)(((byte)(150)))));
            this.BTN_operateur.HoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.BTN_operateur.HoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(122)))), ((int)(((byte)(156)))));
            this.BTN_operateur.HoverForeColor = System.Drawing.Color.White;
            this.BTN_operateur.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BTN_operateur.Location = new System.Drawing.Point(3, 125);
            this.BTN_operateur.Name = "BTN_operateur";
            this.BTN_operateur.Ombre = true;
            this.BTN_operateur.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.BTN_operateur.SelectedColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(210)))));
            this.BTN_operateur.SelectedColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(200)))), ((int)(((byte)(225)))));
            this.BTN_operateur.SelectedColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.BTN_operateur.SelectedColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BTN_operateur.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(180)))), ((int)(((byte)(210)))));
            this.BTN_operateur.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(120)))), ((int)(((byte)(200)))));
            this.BTN_operateur.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BTN_operateur.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(195)))), ((int)(((byte)(215)))));
            this.BTN_operateur.Size = new System.Drawing.Size(110, 110);
            this.BTN_operateur.TabIndex = 1;
            this.BTN_operateur.Tag = "";
            this.BTN_operateur.Text = "OPERATEURS";
            this.BTN_operateur.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_operateur.ToolTipActive = true;
            this.BTN_operateur.Click += new System.EventHandler(this.BTN_operateur_Click);
            // 
            // LBL_titre
            // 
            this.LBL_titre.AutoSize = true;
            this.LBL_titre.BackColor = System.Drawing.Color.Transparent;
            this.LBL_titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_titre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(73)))), ((int)(((byte)(154)))));
            this.LBL_titre.Location = new System.Drawing.Point(26, 28);
            this.LBL_titre.Name = "LBL_titre";
            this.LBL_titre.Size = new System.Drawing.Size(377, 24);
            this.LBL_titre.TabIndex = 1;
            this.LBL_titre.Tag = "";
            this.LBL_titre.Text = "Gestion des fiches clients et opérateurs";
            // 
            // PNL_detailsContact
            // 
            this.PNL_detailsContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_detailsContact.BackColor = System.Drawing.Color.White;
            this.PNL_detailsContact.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_detailsContact.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_detailsContact.BorderColor = System.Drawing.Color.Transparent;
            this.PNL_detailsContact.BorderWidth = 0;
            this.PNL_detailsContact.Controls.Add(this.BTN_effacerImage);
            this.PNL_detailsContact.Controls.Add(this.PB_ImageContact);
            this.PNL_detailsContact.Controls.Add(this.TXB_fax);
            this.PNL_detailsContact.Controls.Add(this.TXB_mail);
            this.PNL_detailsContact.Controls.Add(this.LBL_fixeMail);
            this.PNL_detailsContact.Controls.Add(this.LBL_fixeFax);
            this.PNL_detailsContact.Controls.Add(this.TXB_telephone);
            this.PNL_detailsContact.Controls.Add(this.LBL_fixeTelephone);
            this.PNL_detailsContact.Controls.Add(this.TXB_adresse);
            this.PNL_detailsContact.Controls.Add(this.LBL_fixeAdresse);
            this.PNL_detailsContact.Controls.Add(this.TXB_societe);
            this.PNL_detailsContact.Controls.Add(this.LBL_fixeSociete);
            this.PNL_detailsContact.Controls.Add(this.TXB_nom);
            this.PNL_detailsContact.Controls.Add(this.LBL_fixeNom);
            this.PNL_detailsContact.Image = null;
            this.PNL_detailsContact.Location = new System.Drawing.Point(509, 78);
            this.PNL_detailsContact.Name = "PNL_detailsContact";
            this.PNL_detailsContact.RayonArc = 0F;
            this.PNL_detailsContact.Shadow = false;
            this.PNL_detailsContact.ShowBorder = true;
            this.PNL_detailsContact.ShowTitle = true;
            this.PNL_detailsContact.Sizable = false;
            this.PNL_detailsContact.Size = new System.Drawing.Size(268, 452);
            this.PNL_detailsContact.TabIndex = 3;
            this.PNL_detailsContact.Tag = "Trad_DetailContact";
            this.PNL_detailsContact.Title = "Détail du contact";
            this.PNL_detailsContact.TitleBottomColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_detailsContact.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.PNL_detailsContact.TitleForeColor = System.Drawing.Color.Navy;
            this.PNL_detailsContact.TitleMidColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_detailsContact.TitleTopColor = System.Drawing.Color.AliceBlue;
            // 
            // BTN_effacerImage
            // 
            this.BTN_effacerImage.Enabled = false;
            this.BTN_effacerImage.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_effacerImage.Location = new System.Drawing.Point(79, 80);
            this.BTN_effacerImage.Name = "BTN_effacerImage";
            this.BTN_effacerImage.Size = new System.Drawing.Size(115, 23);
            this.BTN_effacerImage.TabIndex = 32;
            this.BTN_effacerImage.Text = "Effacer image";
            this.BTN_effacerImage.UseVisualStyleBackColor = true;
            this.BTN_effacerImage.Click += new System.EventHandler(this.BTN_effacerImage_Click);
            // 
            // PB_ImageContact
            // 
            this.PB_ImageContact.BackColor = System.Drawing.Color.White;
            this.PB_ImageContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PB_ImageContact.Location = new System.Drawing.Point(9, 39);
            this.PB_ImageContact.Name = "PB_ImageContact";
            this.PB_ImageContact.Size = new System.Drawing.Size(64, 64);
            this.PB_ImageContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_ImageContact.TabIndex = 31;
            this.PB_ImageContact.TabStop = false;
            this.PB_ImageContact.Click += new System.EventHandler(this.PB_ImageContact_Click);
            // 
            // TXB_fax
            // 
            this.TXB_fax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_fax.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_fax.Location = new System.Drawing.Point(144, 343);
            this.TXB_fax.MaxLength = 20;
            this.TXB_fax.Name = "TXB_fax";
            this.TXB_fax.Size = new System.Drawing.Size(119, 20);
            this.TXB_fax.TabIndex = 15;
            this.TXB_fax.TextChanged += new System.EventHandler(this.TXB_TextChanged);
            this.TXB_fax.Validated += new System.EventHandler(this.TXB_detailsContact_Validated);
            // 
            // TXB_mail
            // 
            this.TXB_mail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_mail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_mail.Location = new System.Drawing.Point(9, 392);
            this.TXB_mail.MaxLength = 50;
            this.TXB_mail.Name = "TXB_mail";
            this.TXB_mail.Size = new System.Drawing.Size(254, 20);
            this.TXB_mail.TabIndex = 17;
            this.TXB_mail.TextChanged += new System.EventHandler(this.TXB_TextChanged);
            this.TXB_mail.Validated += new System.EventHandler(this.TXB_detailsContact_Validated);
            // 
            // LBL_fixeMail
            // 
            this.LBL_fixeMail.AutoSize = true;
            this.LBL_fixeMail.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeMail.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeMail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(12)))), ((int)(((byte)(27)))));
            this.LBL_fixeMail.Location = new System.Drawing.Point(11, 373);
            this.LBL_fixeMail.Name = "LBL_fixeMail";
            this.LBL_fixeMail.Size = new System.Drawing.Size(49, 16);
            this.LBL_fixeMail.TabIndex = 16;
            this.LBL_fixeMail.Tag = "";
            this.LBL_fixeMail.Text = "E-Mail";
            this.LBL_fixeMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_fixeFax
            // 
            this.LBL_fixeFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_fixeFax.AutoSize = true;
            this.LBL_fixeFax.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeFax.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(12)))), ((int)(((byte)(27)))));
            this.LBL_fixeFax.Location = new System.Drawing.Point(146, 320);
            this.LBL_fixeFax.Name = "LBL_fixeFax";
            this.LBL_fixeFax.Size = new System.Drawing.Size(32, 16);
            this.LBL_fixeFax.TabIndex = 14;
            this.LBL_fixeFax.Tag = "";
            this.LBL_fixeFax.Text = "Fax";
            this.LBL_fixeFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_telephone
            // 
            this.TXB_telephone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_telephone.Location = new System.Drawing.Point(10, 343);
            this.TXB_telephone.MaxLength = 20;
            this.TXB_telephone.Name = "TXB_telephone";
            this.TXB_telephone.Size = new System.Drawing.Size(128, 20);
            this.TXB_telephone.TabIndex = 13;
            this.TXB_telephone.TextChanged += new System.EventHandler(this.TXB_TextChanged);
            this.TXB_telephone.Validated += new System.EventHandler(this.TXB_detailsContact_Validated);
            // 
            // LBL_fixeTelephone
            // 
            this.LBL_fixeTelephone.AutoSize = true;
            this.LBL_fixeTelephone.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeTelephone.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeTelephone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(12)))), ((int)(((byte)(27)))));
            this.LBL_fixeTelephone.Location = new System.Drawing.Point(12, 320);
            this.LBL_fixeTelephone.Name = "LBL_fixeTelephone";
            this.LBL_fixeTelephone.Size = new System.Drawing.Size(33, 16);
            this.LBL_fixeTelephone.TabIndex = 12;
            this.LBL_fixeTelephone.Tag = "";
            this.LBL_fixeTelephone.Text = "Tél.";
            this.LBL_fixeTelephone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_adresse
            // 
            this.TXB_adresse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_adresse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_adresse.Location = new System.Drawing.Point(8, 235);
            this.TXB_adresse.MaxLength = 200;
            this.TXB_adresse.Multiline = true;
            this.TXB_adresse.Name = "TXB_adresse";
            this.TXB_adresse.Size = new System.Drawing.Size(255, 75);
            this.TXB_adresse.TabIndex = 11;
            this.TXB_adresse.TextChanged += new System.EventHandler(this.TXB_TextChanged);
            this.TXB_adresse.Validated += new System.EventHandler(this.TXB_detailsContact_Validated);
            // 
            // LBL_fixeAdresse
            // 
            this.LBL_fixeAdresse.AutoSize = true;
            this.LBL_fixeAdresse.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeAdresse.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeAdresse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(12)))), ((int)(((byte)(27)))));
            this.LBL_fixeAdresse.Location = new System.Drawing.Point(9, 216);
            this.LBL_fixeAdresse.Name = "LBL_fixeAdresse";
            this.LBL_fixeAdresse.Size = new System.Drawing.Size(62, 16);
            this.LBL_fixeAdresse.TabIndex = 10;
            this.LBL_fixeAdresse.Tag = "";
            this.LBL_fixeAdresse.Text = "Adresse";
            this.LBL_fixeAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_societe
            // 
            this.TXB_societe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_societe.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_societe.Location = new System.Drawing.Point(9, 186);
            this.TXB_societe.MaxLength = 50;
            this.TXB_societe.Name = "TXB_societe";
            this.TXB_societe.Size = new System.Drawing.Size(254, 20);
            this.TXB_societe.TabIndex = 9;
            this.TXB_societe.TextChanged += new System.EventHandler(this.TXB_TextChanged);
            this.TXB_societe.Validated += new System.EventHandler(this.TXB_detailsContact_Validated);
            // 
            // LBL_fixeSociete
            // 
            this.LBL_fixeSociete.AutoSize = true;
            this.LBL_fixeSociete.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeSociete.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeSociete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(12)))), ((int)(((byte)(27)))));
            this.LBL_fixeSociete.Location = new System.Drawing.Point(10, 164);
            this.LBL_fixeSociete.Name = "LBL_fixeSociete";
            this.LBL_fixeSociete.Size = new System.Drawing.Size(58, 16);
            this.LBL_fixeSociete.TabIndex = 8;
            this.LBL_fixeSociete.Tag = "";
            this.LBL_fixeSociete.Text = "Société";
            this.LBL_fixeSociete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_nom
            // 
            this.TXB_nom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXB_nom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nom.Location = new System.Drawing.Point(9, 134);
            this.TXB_nom.MaxLength = 50;
            this.TXB_nom.Name = "TXB_nom";
            this.TXB_nom.Size = new System.Drawing.Size(254, 20);
            this.TXB_nom.TabIndex = 7;
            this.TXB_nom.TextChanged += new System.EventHandler(this.TXB_TextChanged);
            this.TXB_nom.Validated += new System.EventHandler(this.TXB_detailsContact_Validated);
            // 
            // LBL_fixeNom
            // 
            this.LBL_fixeNom.AutoSize = true;
            this.LBL_fixeNom.BackColor = System.Drawing.Color.Transparent;
            this.LBL_fixeNom.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeNom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(12)))), ((int)(((byte)(27)))));
            this.LBL_fixeNom.Location = new System.Drawing.Point(10, 115);
            this.LBL_fixeNom.Name = "LBL_fixeNom";
            this.LBL_fixeNom.Size = new System.Drawing.Size(37, 16);
            this.LBL_fixeNom.TabIndex = 6;
            this.LBL_fixeNom.Tag = "";
            this.LBL_fixeNom.Text = "Nom";
            this.LBL_fixeNom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PB_image
            // 
            this.PB_image.BackColor = System.Drawing.Color.Transparent;
            this.PB_image.Location = new System.Drawing.Point(20, 1);
            this.PB_image.Name = "PB_image";
            this.PB_image.Size = new System.Drawing.Size(80, 80);
            this.PB_image.TabIndex = 0;
            this.PB_image.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BTN_selectionnerFiche);
            this.panel1.Controls.Add(this.BTN_fermer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 530);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 32);
            this.panel1.TabIndex = 13;
            // 
            // CTRL_entete
            // 
            this.CTRL_entete.Dock = System.Windows.Forms.DockStyle.Top;
            this.CTRL_entete.Image = null;
            this.CTRL_entete.Location = new System.Drawing.Point(0, 0);
            this.CTRL_entete.Name = "CTRL_entete";
            this.CTRL_entete.Size = new System.Drawing.Size(784, 72);
            this.CTRL_entete.TabIndex = 14;
            this.CTRL_entete.Texte = "Options de l\'application";
            // 
            // FRM_contacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.CTRL_entete);
            this.Controls.Add(this.FLP_menu);
            this.Controls.Add(this.SC_clienOperateur);
            this.Controls.Add(this.PNL_detailsContact);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FRM_contacts";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contact";
            this.Load += new System.EventHandler(this.FRM_Contacts_Load);
            this.SC_clienOperateur.Panel1.ResumeLayout(false);
            this.SC_clienOperateur.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SC_clienOperateur)).EndInit();
            this.SC_clienOperateur.ResumeLayout(false);
            this.PNL_ListeClient.ResumeLayout(false);
            this.PNL_listeOperateur.ResumeLayout(false);
            this.FLP_menu.ResumeLayout(false);
            this.PNL_detailsContact.ResumeLayout(false);
            this.PNL_detailsContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ImageContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_image)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LBL_titre;
        private System.Windows.Forms.PictureBox PB_image;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_ListeClient;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_detailsContact;
        private System.Windows.Forms.Button BTN_fermer;
        private System.Windows.Forms.Button BTN_ajouterClient;
        private System.Windows.Forms.TextBox TXB_nom;
        private System.Windows.Forms.Label LBL_fixeNom;
        private System.Windows.Forms.TextBox TXB_societe;
        private System.Windows.Forms.Label LBL_fixeSociete;
        private System.Windows.Forms.TextBox TXB_adresse;
        private System.Windows.Forms.Label LBL_fixeAdresse;
        private System.Windows.Forms.TextBox TXB_telephone;
        private System.Windows.Forms.Label LBL_fixeTelephone;
        private System.Windows.Forms.TextBox TXB_fax;
        private System.Windows.Forms.Label LBL_fixeFax;
        private System.Windows.Forms.TextBox TXB_mail;
        private System.Windows.Forms.Label LBL_fixeMail;
        private System.Windows.Forms.Button BTN_selectionnerFiche;
        private SOFT_DESIGNUI.Panel.GraphicPanel PNL_listeOperateur;
        private System.Windows.Forms.Button BTN_ajouterOperateur;
        private System.Windows.Forms.FlowLayoutPanel FLP_clients;
        private System.Windows.Forms.FlowLayoutPanel FLP_operateur;
        private System.Windows.Forms.PictureBox PB_ImageContact;
        private System.Windows.Forms.SplitContainer SC_clienOperateur;
        private System.Windows.Forms.FlowLayoutPanel FLP_menu;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_clients;
        private SOFT_DESIGNUI.MenuToolbar.HoverGradientButton BTN_operateur;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BTN_effacerImage;
        private Melredor.Controles.CTRL_entete CTRL_entete;
    }
}
