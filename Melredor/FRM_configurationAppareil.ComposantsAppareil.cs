namespace Melredor
{
	public partial class FRM_configurationAppareil : global::System.Windows.Forms.Form, global::Melredor.FenetreMelredor
	{
		private void InitializeComponentPart6()
		{
			this.BTN_recapitulatif.SelectedColorTop1 = global::System.Drawing.Color.White;
			this.BTN_recapitulatif.SelectedColorTop2 = global::System.Drawing.Color.White;
			this.BTN_recapitulatif.SelectedForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.BTN_recapitulatif.SelectedHoverColorBottom1 = global::System.Drawing.Color.White;
			this.BTN_recapitulatif.SelectedHoverColorBottom2 = global::System.Drawing.Color.White;
			this.BTN_recapitulatif.SelectedHoverColorTop1 = global::System.Drawing.Color.White;
			this.BTN_recapitulatif.SelectedHoverColorTop2 = global::System.Drawing.Color.White;
			this.BTN_recapitulatif.Size = new global::System.Drawing.Size(110, 110);
			this.BTN_recapitulatif.TabIndex = 5;
			this.BTN_recapitulatif.Text = "RECAPITULATIF";
			this.BTN_recapitulatif.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
			this.BTN_recapitulatif.TextQuality = global::SOFT_DESIGNUI.DesignModule.TextRendering.AntiAlias;
			this.BTN_recapitulatif.ToolTipActive = true;
			this.BTN_recapitulatif.Visible = false;
			this.BTN_recapitulatif.Click += new global::System.EventHandler(this.BTN_recapitulatif_Click);
			//
			// BTN_majAppareil
			//
			this.BTN_majAppareil.Anchor = (global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right));
			this.BTN_majAppareil.BackColor = global::System.Drawing.Color.Transparent;
			this.BTN_majAppareil.BackColorBottom1 = global::System.Drawing.Color.Silver;
			this.BTN_majAppareil.BackColorBottom2 = global::System.Drawing.Color.DarkGray;
			this.BTN_majAppareil.BackColorTop1 = global::System.Drawing.Color.LightGray;
			this.BTN_majAppareil.BackColorTop2 = global::System.Drawing.Color.Silver;
			this.BTN_majAppareil.BorderHover = false;
			this.BTN_majAppareil.BorderHoverInColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
			this.BTN_majAppareil.BorderHoverOutColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
			this.BTN_majAppareil.BorderNormal = false;
			this.BTN_majAppareil.BorderNormalInColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
			this.BTN_majAppareil.BorderNormalOutColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
			this.BTN_majAppareil.BorderSelected = false;
			this.BTN_majAppareil.BorderSelectedInColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
			this.BTN_majAppareil.BorderSelectedOutColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
			this.BTN_majAppareil.ClickColorBottom1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(81)))), ((int)(((byte)(109)))));
			this.BTN_majAppareil.ClickColorBottom2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(111)))), ((int)(((byte)(135)))));
			this.BTN_majAppareil.ClickColorTop1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(115)))), ((int)(((byte)(125)))));
			this.BTN_majAppareil.ClickColorTop2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(124)))), ((int)(((byte)(149)))));
			this.BTN_majAppareil.CouleurFondIcone = global::System.Drawing.Color.Empty;
			this.BTN_majAppareil.DisabledColor = global::System.Drawing.Color.Gray;
			this.BTN_majAppareil.HoverColorBottom1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(100)))), ((int)(((byte)(130)))));
			this.BTN_majAppareil.HoverColorBottom2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(117)))), ((int)(((byte)(150)))));
			this.BTN_majAppareil.HoverColorTop1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
			this.BTN_majAppareil.HoverColorTop2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(122)))), ((int)(((byte)(156)))));
			this.BTN_majAppareil.HoverForeColor = global::System.Drawing.Color.White;
			this.BTN_majAppareil.ImageAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.BTN_majAppareil.Location = new global::System.Drawing.Point(3, 815);
			this.BTN_majAppareil.Name = "BTN_majAppareil";
			this.BTN_majAppareil.Ombre = true;
			this.BTN_majAppareil.SelectedColorBottom1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(210)))));
			this.BTN_majAppareil.SelectedColorBottom2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(200)))), ((int)(((byte)(225)))));
			this.BTN_majAppareil.SelectedColorTop1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.BTN_majAppareil.SelectedColorTop2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
			this.BTN_majAppareil.SelectedHoverColorBottom1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(180)))), ((int)(((byte)(210)))));
			this.BTN_majAppareil.SelectedHoverColorBottom2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(120)))), ((int)(((byte)(200)))));
			this.BTN_majAppareil.SelectedHoverColorTop1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.BTN_majAppareil.SelectedHoverColorTop2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(195)))), ((int)(((byte)(215)))));
			this.BTN_majAppareil.Size = new global::System.Drawing.Size(110, 110);
			this.BTN_majAppareil.TabIndex = 2;
			this.BTN_majAppareil.Text = "MISE A JOUR";
			this.BTN_majAppareil.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
			this.BTN_majAppareil.TextQuality = global::SOFT_DESIGNUI.DesignModule.TextRendering.AntiAlias;
			this.BTN_majAppareil.ToolTipActive = true;
			this.BTN_majAppareil.Click += new global::System.EventHandler(this.BTN_majAppareil_Click);
			//
			// TIM_mesures
			//
			this.TIM_mesures.Interval = 2000;
			this.TIM_mesures.Tick += new global::System.EventHandler(this.TIM_mesures_Tick);
			//
			// BGW_mesures
			//
			this.BGW_mesures.WorkerSupportsCancellation = true;
			this.BGW_mesures.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BGW_mesures_DoWork);
			this.BGW_mesures.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BGW_mesures_RunWorkerCompleted);
			//
			// TT_aide
			//
			this.TT_aide.AutoPopDelay = 20000;
			this.TT_aide.InitialDelay = 500;
			this.TT_aide.ReshowDelay = 100;
			//
			// PB_aidePDF
			//
			this.PB_aidePDF.Location = new global::System.Drawing.Point(386, 266);
			this.PB_aidePDF.Name = "PB_aidePDF";
			this.PB_aidePDF.Size = new global::System.Drawing.Size(16, 16);
			this.PB_aidePDF.TabIndex = 77;
			this.PB_aidePDF.TabStop = false;
			//
			// PNL_detailsAppareil
			//
			this.PNL_detailsAppareil.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right));
			this.PNL_detailsAppareil.Controls.Add(this.PNL_warning);
			this.PNL_detailsAppareil.Controls.Add(this.PNL_pile);
			this.PNL_detailsAppareil.Controls.Add(this.PB_imageMelredor);
			this.PNL_detailsAppareil.Controls.Add(this.LBL_versFirm);
			this.PNL_detailsAppareil.Controls.Add(this.LBL_versionFirmTitre);
			this.PNL_detailsAppareil.Controls.Add(this.LBL_numSerie);
			this.PNL_detailsAppareil.Controls.Add(this.LBL_numSerieTitre);
			this.PNL_detailsAppareil.Controls.Add(this.LBL_nomAppareil);
			this.PNL_detailsAppareil.Controls.Add(this.LBL_NomAppareilTitre);
			this.PNL_detailsAppareil.Controls.Add(this.GL_Titre);
			this.PNL_detailsAppareil.Controls.Add(this.PB_appareil);
			this.PNL_detailsAppareil.CouleurDegradeBas1 = global::System.Drawing.Color.White;
			this.PNL_detailsAppareil.CouleurDegradeBas2 = global::System.Drawing.Color.White;
			this.PNL_detailsAppareil.CouleurDegradeHaut1 = global::System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.PNL_detailsAppareil.CouleurDegradeHaut2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(208)))), ((int)(((byte)(210)))));
			this.PNL_detailsAppareil.Location = new global::System.Drawing.Point(2, 32);
			this.PNL_detailsAppareil.Name = "PNL_detailsAppareil";
			this.PNL_detailsAppareil.Size = new global::System.Drawing.Size(1054, 162);
			this.PNL_detailsAppareil.TabIndex = 1;
			//
			// PNL_warning
			//
			this.PNL_warning.Anchor = (((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right));
			this.PNL_warning.Controls.Add(this.LBL_warning);
			this.PNL_warning.Controls.Add(this.PB_warning);
			this.PNL_warning.Location = new global::System.Drawing.Point(146, 132);
			this.PNL_warning.Name = "PNL_warning";
			this.PNL_warning.Size = new global::System.Drawing.Size(740, 26);
			this.PNL_warning.TabIndex = 23;
			this.PNL_warning.Visible = false;
			//
			// LBL_warning
			//
			this.LBL_warning.AutoSize = true;
			this.LBL_warning.Font = new global::System.Drawing.Font("Arial", 8.25f, global::System.Drawing.FontStyle.Bold);
			this.LBL_warning.ForeColor = global::System.Drawing.Color.DarkRed;
			this.LBL_warning.Location = new global::System.Drawing.Point(28, 6);
			this.LBL_warning.Name = "LBL_warning";
			this.LBL_warning.Size = new global::System.Drawing.Size(432, 14);
			this.LBL_warning.TabIndex = 1;
			this.LBL_warning.Text = "La capacité de l\'appareil n\'est pas suffisante pour la durée d\'enregistrement.";
			//
			// PB_warning
			//
			this.PB_warning.Location = new global::System.Drawing.Point(3, 3);
			this.PB_warning.Name = "PB_warning";
			this.PB_warning.Size = new global::System.Drawing.Size(20, 20);
			this.PB_warning.TabIndex = 0;
			this.PB_warning.TabStop = false;
			//
			// PNL_pile
			//
			this.PNL_pile.BackColor = global::System.Drawing.Color.Transparent;
			this.PNL_pile.Controls.Add(this.LBL_pileTitre);
			this.PNL_pile.Controls.Add(this.PB_pile);
			this.PNL_pile.Controls.Add(this.LBL_pourcentPile);
			this.PNL_pile.Location = new global::System.Drawing.Point(580, 51);
			this.PNL_pile.Name = "PNL_pile";
			this.PNL_pile.Size = new global::System.Drawing.Size(72, 79);
			this.PNL_pile.TabIndex = 22;
			//
			// LBL_pileTitre
			//
			this.LBL_pileTitre.AutoSize = true;
			this.LBL_pileTitre.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_pileTitre.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_pileTitre.ForeColor = global::System.Drawing.Color.Gray;
			this.LBL_pileTitre.Location = new global::System.Drawing.Point(2, 3);
			this.LBL_pileTitre.Name = "LBL_pileTitre";
			this.LBL_pileTitre.Size = new global::System.Drawing.Size(36, 18);
			this.LBL_pileTitre.TabIndex = 13;
			this.LBL_pileTitre.Text = "Pile";
			//
			// PB_pile
			//
			this.PB_pile.BackColor = global::System.Drawing.Color.Transparent;
			this.PB_pile.Location = new global::System.Drawing.Point(5, 24);
			this.PB_pile.Name = "PB_pile";
			this.PB_pile.Size = new global::System.Drawing.Size(46, 26);
			this.PB_pile.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_pile.TabIndex = 21;
			this.PB_pile.TabStop = false;
			//
			// LBL_pourcentPile
			//
			this.LBL_pourcentPile.AutoSize = true;
			this.LBL_pourcentPile.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_pourcentPile.Font = new global::System.Drawing.Font("Arial", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_pourcentPile.ForeColor = global::System.Drawing.Color.Black;
			this.LBL_pourcentPile.Location = new global::System.Drawing.Point(7, 54);
			this.LBL_pourcentPile.Name = "LBL_pourcentPile";
			this.LBL_pourcentPile.Size = new global::System.Drawing.Size(48, 16);
			this.LBL_pourcentPile.TabIndex = 20;
			this.LBL_pourcentPile.Text = "100 %";
			//
			// PB_imageMelredor
			//
			this.PB_imageMelredor.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.PB_imageMelredor.BackColor = global::System.Drawing.Color.Transparent;
			this.PB_imageMelredor.Location = new global::System.Drawing.Point(946, 107);
			this.PB_imageMelredor.Name = "PB_imageMelredor";
			this.PB_imageMelredor.Size = new global::System.Drawing.Size(48, 48);
			this.PB_imageMelredor.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_imageMelredor.TabIndex = 17;
			this.PB_imageMelredor.TabStop = false;
			//
			// LBL_versFirm
			//
			this.LBL_versFirm.AutoSize = true;
			this.LBL_versFirm.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_versFirm.Font = new global::System.Drawing.Font("Arial", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_versFirm.ForeColor = global::System.Drawing.Color.Black;
			this.LBL_versFirm.Location = new global::System.Drawing.Point(480, 78);
			this.LBL_versFirm.Name = "LBL_versFirm";
			this.LBL_versFirm.Size = new global::System.Drawing.Size(66, 16);
			this.LBL_versFirm.TabIndex = 10;
			this.LBL_versFirm.Text = "1.0 (192)";
			//
			// LBL_versionFirmTitre
			//
			this.LBL_versionFirmTitre.AutoSize = true;
			this.LBL_versionFirmTitre.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_versionFirmTitre.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_versionFirmTitre.ForeColor = global::System.Drawing.Color.Gray;
			this.LBL_versionFirmTitre.Location = new global::System.Drawing.Point(480, 54);
			this.LBL_versionFirmTitre.Name = "LBL_versionFirmTitre";
			this.LBL_versionFirmTitre.Size = new global::System.Drawing.Size(66, 18);
			this.LBL_versionFirmTitre.TabIndex = 9;
			this.LBL_versionFirmTitre.Text = "Version";
			//
			// LBL_numSerie
			//
			this.LBL_numSerie.AutoSize = true;
			this.LBL_numSerie.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_numSerie.Font = new global::System.Drawing.Font("Arial", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_numSerie.ForeColor = global::System.Drawing.Color.Black;
			this.LBL_numSerie.Location = new global::System.Drawing.Point(332, 78);
			this.LBL_numSerie.Name = "LBL_numSerie";
			this.LBL_numSerie.Size = new global::System.Drawing.Size(109, 16);
			this.LBL_numSerie.TabIndex = 8;
			this.LBL_numSerie.Text = "3F 15.02.00001";
			//
			// LBL_numSerieTitre
			//
			this.LBL_numSerieTitre.AutoSize = true;
			this.LBL_numSerieTitre.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_numSerieTitre.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_numSerieTitre.ForeColor = global::System.Drawing.Color.Gray;
			this.LBL_numSerieTitre.Location = new global::System.Drawing.Point(332, 54);
			this.LBL_numSerieTitre.Name = "LBL_numSerieTitre";
			this.LBL_numSerieTitre.Size = new global::System.Drawing.Size(89, 18);
			this.LBL_numSerieTitre.TabIndex = 7;
			this.LBL_numSerieTitre.Text = "N° de série";
			//
			// LBL_nomAppareil
			//
			this.LBL_nomAppareil.AutoSize = true;
			this.LBL_nomAppareil.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_nomAppareil.Font = new global::System.Drawing.Font("Arial", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_nomAppareil.ForeColor = global::System.Drawing.Color.Black;
			this.LBL_nomAppareil.Location = new global::System.Drawing.Point(166, 78);
			this.LBL_nomAppareil.Name = "LBL_nomAppareil";
			this.LBL_nomAppareil.Size = new global::System.Drawing.Size(42, 16);
			this.LBL_nomAppareil.TabIndex = 6;
			this.LBL_nomAppareil.Text = "KT50";
			//
			// LBL_NomAppareilTitre
			//
			this.LBL_NomAppareilTitre.AutoSize = true;
			this.LBL_NomAppareilTitre.BackColor = global::System.Drawing.Color.Transparent;
			this.LBL_NomAppareilTitre.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBL_NomAppareilTitre.ForeColor = global::System.Drawing.Color.Gray;
			this.LBL_NomAppareilTitre.Location = new global::System.Drawing.Point(166, 54);
			this.LBL_NomAppareilTitre.Name = "LBL_NomAppareilTitre";
			this.LBL_NomAppareilTitre.Size = new global::System.Drawing.Size(107, 18);
			this.LBL_NomAppareilTitre.TabIndex = 5;
			this.LBL_NomAppareilTitre.Text = "Nom appareil";
			//
			// GL_Titre
			//
			this.GL_Titre.AlignementTexte = global::System.Drawing.StringAlignment.Near;
			this.GL_Titre.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right));
			this.GL_Titre.BackColor = global::System.Drawing.Color.Transparent;
			this.GL_Titre.CouleurLigne = global::System.Drawing.Color.Gray;
			this.GL_Titre.EpaisseurLigne = 2;
			this.GL_Titre.Font = new global::System.Drawing.Font("Arial", 19f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GL_Titre.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.GL_Titre.Location = new global::System.Drawing.Point(151, 16);
			this.GL_Titre.Margin = new global::System.Windows.Forms.Padding(0, 3, 3, 3);
			this.GL_Titre.Name = "GL_Titre";
			this.GL_Titre.OrientationTexte = global::System.Windows.Forms.Orientation.Horizontal;
			this.GL_Titre.Size = new global::System.Drawing.Size(875, 26);
			this.GL_Titre.StyleLigne = global::System.Drawing.Drawing2D.DashStyle.Dot;
			this.GL_Titre.TabIndex = 4;
			this.GL_Titre.Text = "Configuration de l\'appareil";
			//
			// PB_appareil
			//
			this.PB_appareil.Anchor = (((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left));
			this.PB_appareil.BackColor = global::System.Drawing.Color.Transparent;
			this.PB_appareil.Location = new global::System.Drawing.Point(13, 9);
			this.PB_appareil.Name = "PB_appareil";
			this.PB_appareil.Size = new global::System.Drawing.Size(130, 150);
			this.PB_appareil.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_appareil.TabIndex = 2;
			this.PB_appareil.TabStop = false;
			//
			// NUD_pass4
			//
			this.NUD_pass4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_pass4.Location = new global::System.Drawing.Point(367, 53);
			this.NUD_pass4.Maximum = new global::System.Decimal(new global::System.Int32[] {9, 0, 0, 0});
			this.NUD_pass4.Name = "NUD_pass4";
			this.NUD_pass4.Size = new global::System.Drawing.Size(34, 20);
			this.NUD_pass4.TabIndex = 25;
			this.NUD_pass4.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_pass4.Value = new global::System.Decimal(new global::System.Int32[] {0, 0, 0, 0});
			//
			// NUD_pass3
			//
			this.NUD_pass3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_pass3.Location = new global::System.Drawing.Point(329, 53);
			this.NUD_pass3.Maximum = new global::System.Decimal(new global::System.Int32[] {9, 0, 0, 0});
			this.NUD_pass3.Name = "NUD_pass3";
			this.NUD_pass3.Size = new global::System.Drawing.Size(34, 20);
			this.NUD_pass3.TabIndex = 24;
			this.NUD_pass3.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_pass3.Value = new global::System.Decimal(new global::System.Int32[] {0, 0, 0, 0});
			//
			// NUD_pass2
			//
			this.NUD_pass2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_pass2.Location = new global::System.Drawing.Point(291, 53);
			this.NUD_pass2.Maximum = new global::System.Decimal(new global::System.Int32[] {9, 0, 0, 0});
			this.NUD_pass2.Name = "NUD_pass2";
			this.NUD_pass2.Size = new global::System.Drawing.Size(34, 20);
			this.NUD_pass2.TabIndex = 23;
			this.NUD_pass2.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_pass2.Value = new global::System.Decimal(new global::System.Int32[] {0, 0, 0, 0});
			//
			// NUD_pass1
			//
			this.NUD_pass1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NUD_pass1.Location = new global::System.Drawing.Point(253, 53);
			this.NUD_pass1.Maximum = new global::System.Decimal(new global::System.Int32[] {9, 0, 0, 0});
			this.NUD_pass1.Name = "NUD_pass1";
			this.NUD_pass1.Size = new global::System.Drawing.Size(34, 20);
			this.NUD_pass1.TabIndex = 22;
			this.NUD_pass1.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_pass1.Value = new global::System.Decimal(new global::System.Int32[] {0, 0, 0, 0});
			//
			// NUD_seuilHaut
			//
			this.NUD_seuilHaut.DecimalPlaces = 1;
			this.NUD_seuilHaut.Font = new global::System.Drawing.Font("Arial", 9f);
			this.NUD_seuilHaut.Location = new global::System.Drawing.Point(171, 17);
			this.NUD_seuilHaut.Maximum = new global::System.Decimal(new global::System.Int32[] {99999999, 0, 0, 0});
			this.NUD_seuilHaut.Name = "NUD_seuilHaut";
			this.NUD_seuilHaut.Size = new global::System.Drawing.Size(82, 21);
			this.NUD_seuilHaut.TabIndex = 32;
			this.NUD_seuilHaut.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_seuilHaut.Value = new global::System.Decimal(new global::System.Int32[] {0, 0, 0, 0});
			this.NUD_seuilHaut.ValueChanged += new global::System.EventHandler(this.NUD_seuilHaut_ValueChanged);
			this.NUD_seuilHaut.Enter += new global::System.EventHandler(this.NUD_seuilHaut_Enter);
			this.NUD_seuilHaut.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
			this.NUD_seuilHaut.Leave += new global::System.EventHandler(this.NUD_seuilHaut_Leave);
			//
			// NUD_seuilBas
			//
			this.NUD_seuilBas.DecimalPlaces = 1;
			this.NUD_seuilBas.Font = new global::System.Drawing.Font("Arial", 9f);
			this.NUD_seuilBas.Location = new global::System.Drawing.Point(171, 49);
			this.NUD_seuilBas.Name = "NUD_seuilBas";
			this.NUD_seuilBas.Size = new global::System.Drawing.Size(82, 21);
			this.NUD_seuilBas.TabIndex = 33;
			this.NUD_seuilBas.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.NUD_seuilBas.Value = new global::System.Decimal(new global::System.Int32[] {0, 0, 0, 0});
			this.NUD_seuilBas.ValueChanged += new global::System.EventHandler(this.NUD_seuilBas_ValueChanged);
			this.NUD_seuilBas.Enter += new global::System.EventHandler(this.NUD_seuilBas_Enter);
			this.NUD_seuilBas.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.NUD_keyPress);
			this.NUD_seuilBas.Leave += new global::System.EventHandler(this.NUD_seuilBas_Leave);
			//
			// FRM_configurationAppareil
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(1199, 776);
			this.ControlBox = false;
			this.Controls.Add(this.PNL_appareil);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FRM_configurationAppareil";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configuration appareil";
			this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FRM_configurationAppareil_FormClosing);
			this.Load += new global::System.EventHandler(this.FRM_configurationAppareil_Load);
			this.PNL_appareil.ResumeLayout(false);
			this.PNL_configAppareil.ResumeLayout(false);
			this.FLP_boutonConfig.ResumeLayout(false);
			this.PNL_enregistrement.ResumeLayout(false);
			this.PNL_bluetooth.ResumeLayout(false);
			this.PNL_bluetooth.PerformLayout();
			this.PNL_avertissementBluetooth.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.PB_warningBluetooth).EndInit();
			this.PNL_affichage.ResumeLayout(false);
			this.PNL_affichage.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideAffichage).EndInit();
			this.PNL_leds.ResumeLayout(false);
			this.PNL_leds.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideLeds).EndInit();
			this.PNL_dureeEnregistrement.ResumeLayout(false);
			this.PNL_dureeEnregistrement.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideCapaPile).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_seconde).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_minute).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_heure).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_jour).EndInit();
			this.PNL_configurationCampagne.ResumeLayout(false);
			this.PNL_configurationCampagne.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideArretBouton).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideTypeArret).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideTypeDepart).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideModeEnr).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_nombreEnregistrement).EndInit();
			this.PNL_intervalles.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.NUD_intervalleMesure).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_intervalleEnregistrement).EndInit();
			this.PNL_campagne.ResumeLayout(false);
			this.PNL_campagne.PerformLayout();
			this.PNL_etat.ResumeLayout(false);
			this.PNL_recapVoieEtat.ResumeLayout(false);
			this.PNL_resumeCampagneEtat.ResumeLayout(false);
			this.PNL_resumeCampagneEtat.PerformLayout();
			this.PNL_miseAJour.ResumeLayout(false);
			this.PNL_miseAJour.PerformLayout();
			this.PNL_manuelle.ResumeLayout(false);
			this.PNL_manuelle.PerformLayout();
			this.PNL_automatique.ResumeLayout(false);
			this.PNL_automatique.PerformLayout();
			this.PNL_proxy.ResumeLayout(false);
			this.PNL_proxy.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_portProxy).EndInit();
			this.PNL_recapitulatif.ResumeLayout(false);
			this.PNL_recapitulatifVoie.ResumeLayout(false);
			this.PNL_resumeCampagne.ResumeLayout(false);
			this.PNL_resumeCampagne.PerformLayout();
			this.PNL_etatNavette.ResumeLayout(false);
			this.PNL_etatNavette.PerformLayout();
			this.PNL_effacerMemoire.ResumeLayout(false);
			this.PNL_effacerCampagnes.ResumeLayout(false);
			this.PNL_memoire.ResumeLayout(false);
			this.PNL_memoire.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_espaceASupprimer).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_espaceUtilise).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_espaceLibre).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.CHT_memoireUtilise).EndInit();
			this.PNL_dateHeure.ResumeLayout(false);
			this.PNL_dateHeure.PerformLayout();
			this.PNL_configVoie.ResumeLayout(false);
			this.PNL_configVoie.PerformLayout();
			this.PNL_conversion.ResumeLayout(false);
			this.PNL_conversion.PerformLayout();
			this.PNL_configConversion.ResumeLayout(false);
			this.PNL_configConversion.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_min).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_maximum).EndInit();
			this.PNL_seuils.ResumeLayout(false);
			this.PNL_seuils.PerformLayout();
			this.PNL_configSeuil.ResumeLayout(false);
			this.PNL_configSeuil.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_tempoSeuilBas).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_tempoSeuilHaut).EndInit();
			this.PNL_voie.ResumeLayout(false);
			this.PNL_voie.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideAfficherVoie).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_aideEnregistrerVoie).EndInit();
			this.PNL_mesure.ResumeLayout(false);
			this.PNL_Boutons.ResumeLayout(false);
			this.FLP_boutons.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.PB_aidePDF).EndInit();
			this.PNL_detailsAppareil.ResumeLayout(false);
			this.PNL_detailsAppareil.PerformLayout();
			this.PNL_warning.ResumeLayout(false);
			this.PNL_warning.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_warning).EndInit();
			this.PNL_pile.ResumeLayout(false);
			this.PNL_pile.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.PB_pile).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_imageMelredor).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.PB_appareil).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_pass4).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_pass3).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_pass2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_pass1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_seuilHaut).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.NUD_seuilBas).EndInit();
			this.ResumeLayout(false);
		}
	}
}
