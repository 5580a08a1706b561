namespace Melredor
{
    public partial class FRM_configurationAppareil : System.Windows.Forms.Form, FenetreMelredor
    {
        private void InitializeComponentPart3()
        {
            // NUD_intervalleEnregistrement
            this.NUD_intervalleEnregistrement.Name = "NUD_intervalleEnregistrement";
            this.NUD_intervalleEnregistrement.Size = new System.Drawing.Size(78, 21);
            this.NUD_intervalleEnregistrement.TabIndex = 43;
            this.NUD_intervalleEnregistrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_intervalleEnregistrement.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_intervalleEnregistrement.ValueChanged += new System.EventHandler(this.NUD_intervalleEnregistrement_ValueChanged);
            // CMB_uniteIntervalleEnregistrment
            this.CMB_uniteIntervalleEnregistrment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_uniteIntervalleEnregistrment.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CMB_uniteIntervalleEnregistrment.FormattingEnabled = true;
            this.CMB_uniteIntervalleEnregistrment.Location = new System.Drawing.Point(343, 55);
            this.CMB_uniteIntervalleEnregistrment.Name = "CMB_uniteIntervalleEnregistrment";
            this.CMB_uniteIntervalleEnregistrment.Size = new System.Drawing.Size(81, 22);
            this.CMB_uniteIntervalleEnregistrment.TabIndex = 12;
            this.CMB_uniteIntervalleEnregistrment.SelectedIndexChanged += new System.EventHandler(this.CMB_uniteIntervalleEnregistrment_SelectedIndexChanged);
            // LBL_intervallesEnregistrement
            this.LBL_intervallesEnregistrement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_intervallesEnregistrement.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervallesEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervallesEnregistrement.Location = new System.Drawing.Point(15, 59);
            this.LBL_intervallesEnregistrement.Name = "LBL_intervallesEnregistrement";
            this.LBL_intervallesEnregistrement.Size = new System.Drawing.Size(238, 16);
            this.LBL_intervallesEnregistrement.TabIndex = 42;
            this.LBL_intervallesEnregistrement.Text = "Intervalle d\'enregistrement :";
            this.LBL_intervallesEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_intervalleMesure
            this.LBL_intervalleMesure.BackColor = System.Drawing.Color.Transparent;
            this.LBL_intervalleMesure.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervalleMesure.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervalleMesure.Location = new System.Drawing.Point(15, 93);
            this.LBL_intervalleMesure.Name = "LBL_intervalleMesure";
            this.LBL_intervalleMesure.Size = new System.Drawing.Size(238, 16);
            this.LBL_intervalleMesure.TabIndex = 40;
            this.LBL_intervalleMesure.Text = "Intervalle de mesure :";
            this.LBL_intervalleMesure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // PNL_campagne
            this.PNL_campagne.Controls.Add(this.LBL_Caract);
            this.PNL_campagne.Controls.Add(this.GL_campagne);
            this.PNL_campagne.Controls.Add(this.TXB_commentaire);
            this.PNL_campagne.Controls.Add(this.TXB_nomCampagne);
            this.PNL_campagne.Controls.Add(this.LBL_nomCampagne);
            this.PNL_campagne.Controls.Add(this.LBL_commentaire);
            this.PNL_campagne.Location = new System.Drawing.Point(8, 85);
            this.PNL_campagne.Name = "PNL_campagne";
            this.PNL_campagne.Size = new System.Drawing.Size(466, 292);
            this.PNL_campagne.TabIndex = 56;
            // LBL_Caract
            this.LBL_Caract.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Caract.ForeColor = System.Drawing.Color.Gray;
            this.LBL_Caract.Location = new System.Drawing.Point(343, 76);
            this.LBL_Caract.Name = "LBL_Caract";
            this.LBL_Caract.Size = new System.Drawing.Size(81, 16);
            this.LBL_Caract.TabIndex = 64;
            this.LBL_Caract.Text = "(0/63)";
            this.LBL_Caract.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // GL_campagne
            this.GL_campagne.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_campagne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GL_campagne.BackColor = System.Drawing.Color.Transparent;
            this.GL_campagne.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_campagne.EpaisseurLigne = 2;
            this.GL_campagne.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GL_campagne.ForeColor = System.Drawing.Color.Gray;
            this.GL_campagne.Location = new System.Drawing.Point(-3, 12);
            this.GL_campagne.Name = "GL_campagne";
            this.GL_campagne.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_campagne.Size = new System.Drawing.Size(443, 17);
            this.GL_campagne.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_campagne.TabIndex = 63;
            this.GL_campagne.Text = "Campagne";
            // TXB_commentaire
            this.TXB_commentaire.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_commentaire.Location = new System.Drawing.Point(18, 99);
            this.TXB_commentaire.MaxLength = 63;
            this.TXB_commentaire.Multiline = true;
            this.TXB_commentaire.Name = "TXB_commentaire";
            this.TXB_commentaire.Size = new System.Drawing.Size(406, 119);
            this.TXB_commentaire.TabIndex = 44;
            this.TXB_commentaire.TextChanged += new System.EventHandler(this.TXB_commentaire_TextChanged);
            // TXB_nomCampagne
            this.TXB_nomCampagne.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomCampagne.Location = new System.Drawing.Point(206, 38);
            this.TXB_nomCampagne.MaxLength = 31;
            this.TXB_nomCampagne.Name = "TXB_nomCampagne";
            this.TXB_nomCampagne.Size = new System.Drawing.Size(218, 20);
            this.TXB_nomCampagne.TabIndex = 43;
            this.TXB_nomCampagne.TextChanged += new System.EventHandler(this.TXB_nomCampagne_TextChanged);
            // LBL_nomCampagne
            this.LBL_nomCampagne.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nomCampagne.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomCampagne.ForeColor = System.Drawing.Color.Black;
            this.LBL_nomCampagne.Location = new System.Drawing.Point(15, 40);
            this.LBL_nomCampagne.Name = "LBL_nomCampagne";
            this.LBL_nomCampagne.Size = new System.Drawing.Size(185, 16);
            this.LBL_nomCampagne.TabIndex = 42;
            this.LBL_nomCampagne.Text = "Nom de la campagne :";
            this.LBL_nomCampagne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_commentaire
            this.LBL_commentaire.BackColor = System.Drawing.Color.Transparent;
            this.LBL_commentaire.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_commentaire.ForeColor = System.Drawing.Color.Black;
            this.LBL_commentaire.Location = new System.Drawing.Point(15, 74);
            this.LBL_commentaire.Name = "LBL_commentaire";
            this.LBL_commentaire.Size = new System.Drawing.Size(132, 16);
            this.LBL_commentaire.TabIndex = 40;
            this.LBL_commentaire.Text = "Commentaires :";
            this.LBL_commentaire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // PNL_etat
            this.PNL_etat.AutoScroll = true;
            this.PNL_etat.Controls.Add(this.PNL_recapVoieEtat);
            this.PNL_etat.Controls.Add(this.PNL_resumeCampagneEtat);
            this.PNL_etat.Location = new System.Drawing.Point(8, 200);
            this.PNL_etat.Name = "PNL_etat";
            this.PNL_etat.Size = new System.Drawing.Size(1005, 499);
            this.PNL_etat.TabIndex = 62;
            // PNL_recapVoieEtat
            this.PNL_recapVoieEtat.Controls.Add(this.GL_recapVoieEtat);
            this.PNL_recapVoieEtat.Controls.Add(this.KTC_recapVoieEtat);
            this.PNL_recapVoieEtat.Location = new System.Drawing.Point(5, 249);
            this.PNL_recapVoieEtat.Name = "PNL_recapVoieEtat";
            this.PNL_recapVoieEtat.Size = new System.Drawing.Size(997, 240);
            this.PNL_recapVoieEtat.TabIndex = 59;
            // GL_recapVoieEtat
            this.GL_recapVoieEtat.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_recapVoieEtat.BackColor = System.Drawing.Color.Transparent;
            this.GL_recapVoieEtat.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_recapVoieEtat.EpaisseurLigne = 2;
            this.GL_recapVoieEtat.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_recapVoieEtat.ForeColor = System.Drawing.Color.Gray;
            this.GL_recapVoieEtat.Location = new System.Drawing.Point(89, 27);
            this.GL_recapVoieEtat.Name = "GL_recapVoieEtat";
            this.GL_recapVoieEtat.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_recapVoieEtat.Size = new System.Drawing.Size(837, 23);
            this.GL_recapVoieEtat.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_recapVoieEtat.TabIndex = 64;
            this.GL_recapVoieEtat.Text = "Récapitulatif des voies";
            // KTC_recapVoieEtat
            this.KTC_recapVoieEtat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.KTC_recapVoieEtat.ColumnsHeaderHeight = 30;
            this.KTC_recapVoieEtat.ColumnsHeaderSpace = 10;
            this.KTC_recapVoieEtat.ExtendHeaderVerticalLine = true;
            this.KTC_recapVoieEtat.FirstVisibleIndex = 0;
            this.KTC_recapVoieEtat.FullRowSelect = true;
            this.KTC_recapVoieEtat.GridColor = System.Drawing.Color.DarkGray;
            this.KTC_recapVoieEtat.Location = new System.Drawing.Point(75, 58);
            this.KTC_recapVoieEtat.MultiSelect = false;
            this.KTC_recapVoieEtat.Name = "KTC_recapVoieEtat";
            this.KTC_recapVoieEtat.ReadOnly = true;
            this.KTC_recapVoieEtat.RoundedRadius = 5;
            this.KTC_recapVoieEtat.SelectedColumnCount = 0;
            this.KTC_recapVoieEtat.SelectedColumnIndex = -1;
            this.KTC_recapVoieEtat.SelectedRow = null;
            this.KTC_recapVoieEtat.SelectedRowCount = 1;
            this.KTC_recapVoieEtat.SelectedRowIndex = -1;
            this.KTC_recapVoieEtat.ShowEmptyVisibleRows = true;
            this.KTC_recapVoieEtat.Size = new System.Drawing.Size(871, 150);
            this.KTC_recapVoieEtat.TabIndex = 40;
            this.KTC_recapVoieEtat.Text = "kiTableControl1";
            this.KTC_recapVoieEtat.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // PNL_resumeCampagneEtat
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_dateFin);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_dateDepart);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_dateFin);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_dateDépart);
            this.PNL_resumeCampagneEtat.Controls.Add(this.BTN_lancerArreter);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_etatCampagne);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_etatCampagne);
            this.PNL_resumeCampagneEtat.Controls.Add(this.GL_resumeCampagneEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_dureEnregistrement);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_intervalleMesureEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_intervalleEnregistrementEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_arretBoutonEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_nbEnregistrementEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_typeArretEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_typeDepartEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_modeEnregistrementEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_commentaireEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.TXB_nomCampagneEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_dureeEnregistrement);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_intervalleMesureEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_intervalleEnregistrementEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_arretBoutonEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_nombreEnrEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_commentaireEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_typeArretEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_typeDepartEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_nomCampagneEtat);
            this.PNL_resumeCampagneEtat.Controls.Add(this.LBL_modeEnregistrementEtat);
            this.PNL_resumeCampagneEtat.Location = new System.Drawing.Point(5, 6);
            this.PNL_resumeCampagneEtat.Name = "PNL_resumeCampagneEtat";
            this.PNL_resumeCampagneEtat.Size = new System.Drawing.Size(997, 237);
            this.PNL_resumeCampagneEtat.TabIndex = 58;
            // TXB_dateFin
            this.TXB_dateFin.BackColor = System.Drawing.Color.White;
            this.TXB_dateFin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_dateFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_dateFin.Location = new System.Drawing.Point(746, 118);
            this.TXB_dateFin.Name = "TXB_dateFin";
            this.TXB_dateFin.ReadOnly = true;
            this.TXB_dateFin.Size = new System.Drawing.Size(226, 16);
            this.TXB_dateFin.TabIndex = 72;
            // TXB_dateDepart
            this.TXB_dateDepart.BackColor = System.Drawing.Color.White;
            this.TXB_dateDepart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_dateDepart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_dateDepart.Location = new System.Drawing.Point(746, 96);
            this.TXB_dateDepart.Name = "TXB_dateDepart";
            this.TXB_dateDepart.ReadOnly = true;
            this.TXB_dateDepart.Size = new System.Drawing.Size(231, 16);
            this.TXB_dateDepart.TabIndex = 71;
            // LBL_dateFin
            this.LBL_dateFin.BackColor = System.Drawing.Color.Transparent;
            this.LBL_dateFin.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_dateFin.ForeColor = System.Drawing.Color.Black;
            this.LBL_dateFin.Location = new System.Drawing.Point(521, 119);
            this.LBL_dateFin.Name = "LBL_dateFin";
            this.LBL_dateFin.Size = new System.Drawing.Size(207, 16);
            this.LBL_dateFin.TabIndex = 70;
            this.LBL_dateFin.Text = "Date de fin :";
            this.LBL_dateFin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_dateDépart
            this.LBL_dateDépart.BackColor = System.Drawing.Color.Transparent;
            this.LBL_dateDépart.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_dateDépart.ForeColor = System.Drawing.Color.Black;
            this.LBL_dateDépart.Location = new System.Drawing.Point(521, 97);
            this.LBL_dateDépart.Name = "LBL_dateDépart";
            this.LBL_dateDépart.Size = new System.Drawing.Size(207, 16);
            this.LBL_dateDépart.TabIndex = 69;
            this.LBL_dateDépart.Text = "Date de départ :";
            this.LBL_dateDépart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // BTN_lancerArreter
            this.BTN_lancerArreter.BackColor = System.Drawing.Color.Transparent;
            this.BTN_lancerArreter.BackColorBottom1 = System.Drawing.Color.Silver;
            this.BTN_lancerArreter.BackColorBottom2 = System.Drawing.Color.DarkGray;
            this.BTN_lancerArreter.BackColorTop1 = System.Drawing.Color.LightGray;
            this.BTN_lancerArreter.BackColorTop2 = System.Drawing.Color.Silver;
            this.BTN_lancerArreter.BorderHover = false;
            this.BTN_lancerArreter.BorderHoverInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_lancerArreter.BorderHoverOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_lancerArreter.BorderNormal = false;
            this.BTN_lancerArreter.BorderNormalInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_lancerArreter.BorderNormalOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_lancerArreter.BorderSelected = false;
            this.BTN_lancerArreter.BorderSelectedInColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(177)))), ((int)(((byte)(196)))));
            this.BTN_lancerArreter.BorderSelectedOutColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(112)))), ((int)(((byte)(131)))));
            this.BTN_lancerArreter.ClickColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(81)))), ((int)(((byte)(109)))));
            this.BTN_lancerArreter.ClickColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(111)))), ((int)(((byte)(135)))));
            this.BTN_lancerArreter.ClickColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(115)))), ((int)(((byte)(125)))));
            this.BTN_lancerArreter.ClickColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(124)))), ((int)(((byte)(149)))));
            this.BTN_lancerArreter.CouleurFondIcone = System.Drawing.Color.Empty;
            this.BTN_lancerArreter.DisabledColor = System.Drawing.Color.Gray;
            this.BTN_lancerArreter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_lancerArreter.HoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(100)))), ((int)(((byte)(130)))));
            this.BTN_lancerArreter.HoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(117)))), ((int)(((byte)(150)))));
            this.BTN_lancerArreter.HoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.BTN_lancerArreter.HoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(122)))), ((int)(((byte)(156)))));
            this.BTN_lancerArreter.HoverForeColor = System.Drawing.Color.White;
            this.BTN_lancerArreter.Location = new System.Drawing.Point(388, 180);
            this.BTN_lancerArreter.Name = "BTN_lancerArreter";
            this.BTN_lancerArreter.Ombre = true;
            this.BTN_lancerArreter.SelectedColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(140)))), ((int)(((byte)(210)))));
            this.BTN_lancerArreter.SelectedColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(200)))), ((int)(((byte)(225)))));
            this.BTN_lancerArreter.SelectedColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.BTN_lancerArreter.SelectedColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.BTN_lancerArreter.SelectedHoverColorBottom1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(180)))), ((int)(((byte)(210)))));
            this.BTN_lancerArreter.SelectedHoverColorBottom2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(120)))), ((int)(((byte)(200)))));
            this.BTN_lancerArreter.SelectedHoverColorTop1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BTN_lancerArreter.SelectedHoverColorTop2 = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(195)))), ((int)(((byte)(215)))));
            this.BTN_lancerArreter.Size = new System.Drawing.Size(83, 25);
            this.BTN_lancerArreter.TabIndex = 68;
            this.BTN_lancerArreter.Text = "Demarrer";
            this.BTN_lancerArreter.ToolTipActive = true;
            this.BTN_lancerArreter.Click += new System.EventHandler(this.BTN_lancerArreter_Click);
            // TXB_etatCampagne
            this.TXB_etatCampagne.BackColor = System.Drawing.Color.White;
            this.TXB_etatCampagne.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_etatCampagne.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_etatCampagne.Location = new System.Drawing.Point(238, 184);
            this.TXB_etatCampagne.Name = "TXB_etatCampagne";
            this.TXB_etatCampagne.ReadOnly = true;
            this.TXB_etatCampagne.Size = new System.Drawing.Size(145, 16);
            this.TXB_etatCampagne.TabIndex = 67;
            // LBL_etatCampagne
            this.LBL_etatCampagne.BackColor = System.Drawing.Color.Transparent;
            this.LBL_etatCampagne.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_etatCampagne.ForeColor = System.Drawing.Color.Black;
            this.LBL_etatCampagne.Location = new System.Drawing.Point(15, 184);
            this.LBL_etatCampagne.Name = "LBL_etatCampagne";
            this.LBL_etatCampagne.Size = new System.Drawing.Size(217, 16);
            this.LBL_etatCampagne.TabIndex = 66;
            this.LBL_etatCampagne.Text = "Etat de la campagne :";
            this.LBL_etatCampagne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // GL_resumeCampagneEtat
            this.GL_resumeCampagneEtat.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_resumeCampagneEtat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GL_resumeCampagneEtat.BackColor = System.Drawing.Color.Transparent;
            this.GL_resumeCampagneEtat.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_resumeCampagneEtat.EpaisseurLigne = 2;
            this.GL_resumeCampagneEtat.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GL_resumeCampagneEtat.ForeColor = System.Drawing.Color.Gray;
            this.GL_resumeCampagneEtat.Location = new System.Drawing.Point(8, 17);
            this.GL_resumeCampagneEtat.Name = "GL_resumeCampagneEtat";
            this.GL_resumeCampagneEtat.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_resumeCampagneEtat.Size = new System.Drawing.Size(967, 33);
            this.GL_resumeCampagneEtat.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_resumeCampagneEtat.TabIndex = 65;
            this.GL_resumeCampagneEtat.Text = "Résumé de la campagne";
            // TXB_dureEnregistrement
            this.TXB_dureEnregistrement.BackColor = System.Drawing.Color.White;
            this.TXB_dureEnregistrement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_dureEnregistrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_dureEnregistrement.Location = new System.Drawing.Point(745, 206);
            this.TXB_dureEnregistrement.Name = "TXB_dureEnregistrement";
            this.TXB_dureEnregistrement.ReadOnly = true;
            this.TXB_dureEnregistrement.Size = new System.Drawing.Size(245, 16);
            this.TXB_dureEnregistrement.TabIndex = 60;
            // TXB_intervalleMesureEtat
            this.TXB_intervalleMesureEtat.BackColor = System.Drawing.Color.White;
            this.TXB_intervalleMesureEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_intervalleMesureEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_intervalleMesureEtat.Location = new System.Drawing.Point(745, 184);
            this.TXB_intervalleMesureEtat.Name = "TXB_intervalleMesureEtat";
            this.TXB_intervalleMesureEtat.ReadOnly = true;
            this.TXB_intervalleMesureEtat.Size = new System.Drawing.Size(224, 16);
            this.TXB_intervalleMesureEtat.TabIndex = 59;
            // TXB_intervalleEnregistrementEtat
            this.TXB_intervalleEnregistrementEtat.BackColor = System.Drawing.Color.White;
            this.TXB_intervalleEnregistrementEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_intervalleEnregistrementEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_intervalleEnregistrementEtat.Location = new System.Drawing.Point(745, 162);
            this.TXB_intervalleEnregistrementEtat.Name = "TXB_intervalleEnregistrementEtat";
            this.TXB_intervalleEnregistrementEtat.ReadOnly = true;
            this.TXB_intervalleEnregistrementEtat.Size = new System.Drawing.Size(220, 16);
            this.TXB_intervalleEnregistrementEtat.TabIndex = 58;
            // TXB_arretBoutonEtat
            this.TXB_arretBoutonEtat.BackColor = System.Drawing.Color.White;
            this.TXB_arretBoutonEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_arretBoutonEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_arretBoutonEtat.Location = new System.Drawing.Point(745, 140);
            this.TXB_arretBoutonEtat.Name = "TXB_arretBoutonEtat";
            this.TXB_arretBoutonEtat.ReadOnly = true;
            this.TXB_arretBoutonEtat.Size = new System.Drawing.Size(220, 16);
            this.TXB_arretBoutonEtat.TabIndex = 57;
            // TXB_nbEnregistrementEtat
            this.TXB_nbEnregistrementEtat.BackColor = System.Drawing.Color.White;
            this.TXB_nbEnregistrementEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nbEnregistrementEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nbEnregistrementEtat.Location = new System.Drawing.Point(238, 207);
            this.TXB_nbEnregistrementEtat.Name = "TXB_nbEnregistrementEtat";
            this.TXB_nbEnregistrementEtat.ReadOnly = true;
            this.TXB_nbEnregistrementEtat.Size = new System.Drawing.Size(220, 16);
            this.TXB_nbEnregistrementEtat.TabIndex = 56;
            // TXB_typeArretEtat
            this.TXB_typeArretEtat.BackColor = System.Drawing.Color.White;
            this.TXB_typeArretEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeArretEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeArretEtat.Location = new System.Drawing.Point(745, 74);
            this.TXB_typeArretEtat.Name = "TXB_typeArretEtat";
            this.TXB_typeArretEtat.ReadOnly = true;
            this.TXB_typeArretEtat.Size = new System.Drawing.Size(226, 16);
            this.TXB_typeArretEtat.TabIndex = 55;
            // TXB_typeDepartEtat
            this.TXB_typeDepartEtat.BackColor = System.Drawing.Color.White;
            this.TXB_typeDepartEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeDepartEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeDepartEtat.Location = new System.Drawing.Point(745, 52);
            this.TXB_typeDepartEtat.Name = "TXB_typeDepartEtat";
            this.TXB_typeDepartEtat.ReadOnly = true;
            this.TXB_typeDepartEtat.Size = new System.Drawing.Size(231, 16);
            this.TXB_typeDepartEtat.TabIndex = 54;
            // TXB_modeEnregistrementEtat
            this.TXB_modeEnregistrementEtat.BackColor = System.Drawing.Color.White;
            this.TXB_modeEnregistrementEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_modeEnregistrementEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_modeEnregistrementEtat.Location = new System.Drawing.Point(238, 162);
            this.TXB_modeEnregistrementEtat.Name = "TXB_modeEnregistrementEtat";
            this.TXB_modeEnregistrementEtat.ReadOnly = true;
            this.TXB_modeEnregistrementEtat.Size = new System.Drawing.Size(261, 16);
            this.TXB_modeEnregistrementEtat.TabIndex = 53;
            // TXB_commentaireEtat
            this.TXB_commentaireEtat.BackColor = System.Drawing.Color.White;
            this.TXB_commentaireEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_commentaireEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_commentaireEtat.Location = new System.Drawing.Point(20, 97);
            this.TXB_commentaireEtat.Multiline = true;
            this.TXB_commentaireEtat.Name = "TXB_commentaireEtat";
            this.TXB_commentaireEtat.ReadOnly = true;
            this.TXB_commentaireEtat.Size = new System.Drawing.Size(479, 52);
            this.TXB_commentaireEtat.TabIndex = 52;
            // TXB_nomCampagneEtat
            this.TXB_nomCampagneEtat.BackColor = System.Drawing.Color.White;
            this.TXB_nomCampagneEtat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nomCampagneEtat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomCampagneEtat.Location = new System.Drawing.Point(238, 54);
            this.TXB_nomCampagneEtat.Name = "TXB_nomCampagneEtat";
            this.TXB_nomCampagneEtat.ReadOnly = true;
            this.TXB_nomCampagneEtat.Size = new System.Drawing.Size(261, 16);
            this.TXB_nomCampagneEtat.TabIndex = 51;
            // LBL_dureeEnregistrement
            this.LBL_dureeEnregistrement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_dureeEnregistrement.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_dureeEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_dureeEnregistrement.Location = new System.Drawing.Point(521, 207);
            this.LBL_dureeEnregistrement.Name = "LBL_dureeEnregistrement";
            this.LBL_dureeEnregistrement.Size = new System.Drawing.Size(217, 16);
            this.LBL_dureeEnregistrement.TabIndex = 50;
            this.LBL_dureeEnregistrement.Text = "Durée d\'enregistrement :";
            this.LBL_dureeEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_intervalleMesureEtat
            this.LBL_intervalleMesureEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_intervalleMesureEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervalleMesureEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervalleMesureEtat.Location = new System.Drawing.Point(521, 185);
            this.LBL_intervalleMesureEtat.Name = "LBL_intervalleMesureEtat";
            this.LBL_intervalleMesureEtat.Size = new System.Drawing.Size(217, 16);
            this.LBL_intervalleMesureEtat.TabIndex = 49;
            this.LBL_intervalleMesureEtat.Text = "Intervalle de mesure :";
            this.LBL_intervalleMesureEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_intervalleEnregistrementEtat
            this.LBL_intervalleEnregistrementEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_intervalleEnregistrementEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervalleEnregistrementEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervalleEnregistrementEtat.Location = new System.Drawing.Point(521, 163);
            this.LBL_intervalleEnregistrementEtat.Name = "LBL_intervalleEnregistrementEtat";
            this.LBL_intervalleEnregistrementEtat.Size = new System.Drawing.Size(219, 16);
            this.LBL_intervalleEnregistrementEtat.TabIndex = 48;
            this.LBL_intervalleEnregistrementEtat.Text = "Intervalle d\'enregistrement :";
            this.LBL_intervalleEnregistrementEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_arretBoutonEtat
            this.LBL_arretBoutonEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_arretBoutonEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_arretBoutonEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_arretBoutonEtat.Location = new System.Drawing.Point(521, 141);
            this.LBL_arretBoutonEtat.Name = "LBL_arretBoutonEtat";
            this.LBL_arretBoutonEtat.Size = new System.Drawing.Size(217, 16);
            this.LBL_arretBoutonEtat.TabIndex = 47;
            this.LBL_arretBoutonEtat.Text = "Arrêt par bouton :";
            this.LBL_arretBoutonEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_nombreEnrEtat
            this.LBL_nombreEnrEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nombreEnrEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nombreEnrEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_nombreEnrEtat.Location = new System.Drawing.Point(14, 207);
            this.LBL_nombreEnrEtat.Name = "LBL_nombreEnrEtat";
            this.LBL_nombreEnrEtat.Size = new System.Drawing.Size(216, 16);
            this.LBL_nombreEnrEtat.TabIndex = 46;
            this.LBL_nombreEnrEtat.Text = "Nombre d\'enregistrement(s) :";
            this.LBL_nombreEnrEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_commentaireEtat
            this.LBL_commentaireEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_commentaireEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_commentaireEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_commentaireEtat.Location = new System.Drawing.Point(15, 75);
            this.LBL_commentaireEtat.Name = "LBL_commentaireEtat";
            this.LBL_commentaireEtat.Size = new System.Drawing.Size(207, 16);
            this.LBL_commentaireEtat.TabIndex = 45;
            this.LBL_commentaireEtat.Text = "Commentaire :";
            this.LBL_commentaireEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_typeArretEtat
            this.LBL_typeArretEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_typeArretEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeArretEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeArretEtat.Location = new System.Drawing.Point(521, 75);
            this.LBL_typeArretEtat.Name = "LBL_typeArretEtat";
            this.LBL_typeArretEtat.Size = new System.Drawing.Size(207, 16);
            this.LBL_typeArretEtat.TabIndex = 44;
            this.LBL_typeArretEtat.Text = "Type d\'arrêt :";
            this.LBL_typeArretEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_typeDepartEtat
            this.LBL_typeDepartEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_typeDepartEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeDepartEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeDepartEtat.Location = new System.Drawing.Point(520, 53);
            this.LBL_typeDepartEtat.Name = "LBL_typeDepartEtat";
            this.LBL_typeDepartEtat.Size = new System.Drawing.Size(207, 16);
            this.LBL_typeDepartEtat.TabIndex = 43;
            this.LBL_typeDepartEtat.Text = "Type de départ :";
            this.LBL_typeDepartEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_nomCampagneEtat
            this.LBL_nomCampagneEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nomCampagneEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomCampagneEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_nomCampagneEtat.Location = new System.Drawing.Point(15, 54);
            this.LBL_nomCampagneEtat.Name = "LBL_nomCampagneEtat";
            this.LBL_nomCampagneEtat.Size = new System.Drawing.Size(207, 16);
            this.LBL_nomCampagneEtat.TabIndex = 42;
            this.LBL_nomCampagneEtat.Text = "Nom de la campagne :";
            this.LBL_nomCampagneEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_modeEnregistrementEtat
            this.LBL_modeEnregistrementEtat.BackColor = System.Drawing.Color.Transparent;
            this.LBL_modeEnregistrementEtat.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_modeEnregistrementEtat.ForeColor = System.Drawing.Color.Black;
            this.LBL_modeEnregistrementEtat.Location = new System.Drawing.Point(15, 162);
            this.LBL_modeEnregistrementEtat.Name = "LBL_modeEnregistrementEtat";
            this.LBL_modeEnregistrementEtat.Size = new System.Drawing.Size(207, 16);
            this.LBL_modeEnregistrementEtat.TabIndex = 40;
            this.LBL_modeEnregistrementEtat.Text = "Mode d\'enregistrement :";
            this.LBL_modeEnregistrementEtat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // PNL_miseAJour
            this.PNL_miseAJour.AutoScroll = true;
            this.PNL_miseAJour.Controls.Add(this.PB_progressionMaj);
            this.PNL_miseAJour.Controls.Add(this.GL_miseAjour);
            this.PNL_miseAJour.Controls.Add(this.BTN_lancerMiseJour);
            this.PNL_miseAJour.Controls.Add(this.PNL_manuelle);
            this.PNL_miseAJour.Controls.Add(this.PNL_automatique);
            this.PNL_miseAJour.Controls.Add(this.RB_manuel);
            this.PNL_miseAJour.Controls.Add(this.RB_automatique);
            this.PNL_miseAJour.Controls.Add(this.GL_methodeMiseAJour);
            this.PNL_miseAJour.Location = new System.Drawing.Point(8, 200);
            this.PNL_miseAJour.Name = "PNL_miseAJour";
            this.PNL_miseAJour.Size = new System.Drawing.Size(1005, 499);
            this.PNL_miseAJour.TabIndex = 64;
            // PB_progressionMaj
            this.PB_progressionMaj.Location = new System.Drawing.Point(41, 428);
            this.PB_progressionMaj.MarqueeAnimationSpeed = 20;
            this.PB_progressionMaj.Name = "PB_progressionMaj";
            this.PB_progressionMaj.Size = new System.Drawing.Size(667, 23);
            this.PB_progressionMaj.TabIndex = 73;
            // GL_miseAjour
            this.GL_miseAjour.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_miseAjour.BackColor = System.Drawing.Color.White;
            this.GL_miseAjour.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_miseAjour.Cursor = System.Windows.Forms.Cursors.Default;
            this.GL_miseAjour.EpaisseurLigne = 2;
            this.GL_miseAjour.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GL_miseAjour.ForeColor = System.Drawing.Color.Gray;
            this.GL_miseAjour.Location = new System.Drawing.Point(17, 358);
            this.GL_miseAjour.Name = "GL_miseAjour";
            this.GL_miseAjour.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_miseAjour.Size = new System.Drawing.Size(713, 33);
            this.GL_miseAjour.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_miseAjour.TabIndex = 72;
            this.GL_miseAjour.Text = "Mise à jour";
            // BTN_lancerMiseJour
            this.BTN_lancerMiseJour.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_lancerMiseJour.Location = new System.Drawing.Point(41, 395);
            this.BTN_lancerMiseJour.Name = "BTN_lancerMiseJour";
            this.BTN_lancerMiseJour.Size = new System.Drawing.Size(144, 23);
            this.BTN_lancerMiseJour.TabIndex = 30;
            this.BTN_lancerMiseJour.Text = "Lancer la mise à jour ";
            this.BTN_lancerMiseJour.UseVisualStyleBackColor = true;
            this.BTN_lancerMiseJour.Click += new System.EventHandler(this.BTN_lancerMiseJour_Click);
            // PNL_manuelle
            this.PNL_manuelle.Controls.Add(this.BTN_parcourir);
            this.PNL_manuelle.Controls.Add(this.TXB_cheminFichier);
            this.PNL_manuelle.Controls.Add(this.LBL_cheminFichier);
            this.PNL_manuelle.Enabled = false;
            this.PNL_manuelle.Location = new System.Drawing.Point(369, 73);
            this.PNL_manuelle.Name = "PNL_manuelle";
            this.PNL_manuelle.Size = new System.Drawing.Size(355, 276);
            this.PNL_manuelle.TabIndex = 71;
            // BTN_parcourir
            this.BTN_parcourir.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_parcourir.Location = new System.Drawing.Point(235, 129);
            this.BTN_parcourir.Name = "BTN_parcourir";
            this.BTN_parcourir.Size = new System.Drawing.Size(104, 23);
            this.BTN_parcourir.TabIndex = 29;
            this.BTN_parcourir.Text = "Parcourir";
            this.BTN_parcourir.UseVisualStyleBackColor = true;
            this.BTN_parcourir.Click += new System.EventHandler(this.BTN_parcourir_Click);
            // TXB_cheminFichier
            this.TXB_cheminFichier.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_cheminFichier.Location = new System.Drawing.Point(61, 40);
            this.TXB_cheminFichier.Multiline = true;
            this.TXB_cheminFichier.Name = "TXB_cheminFichier";
            this.TXB_cheminFichier.ReadOnly = true;
            this.TXB_cheminFichier.Size = new System.Drawing.Size(278, 82);
            this.TXB_cheminFichier.TabIndex = 28;
            // LBL_cheminFichier
            this.LBL_cheminFichier.AutoSize = true;
            this.LBL_cheminFichier.BackColor = System.Drawing.Color.White;
            this.LBL_cheminFichier.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_cheminFichier.ForeColor = System.Drawing.Color.DarkRed;
            this.LBL_cheminFichier.Location = new System.Drawing.Point(46, 14);
            this.LBL_cheminFichier.Name = "LBL_cheminFichier";
            this.LBL_cheminFichier.Size = new System.Drawing.Size(129, 16);
            this.LBL_cheminFichier.TabIndex = 27;
            this.LBL_cheminFichier.Text = "Chemin du fichier";
            this.LBL_cheminFichier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // PNL_automatique
            this.PNL_automatique.Controls.Add(this.PNL_proxy);
            this.PNL_automatique.Controls.Add(this.CHB_UtiliserServeurProxy);
            this.PNL_automatique.Location = new System.Drawing.Point(17, 73);
            this.PNL_automatique.Name = "PNL_automatique";
            this.PNL_automatique.Size = new System.Drawing.Size(319, 276);
            this.PNL_automatique.TabIndex = 70;
            // PNL_proxy
            this.PNL_proxy.Controls.Add(this.RB_proxyPersonnaliser);
            this.PNL_proxy.Controls.Add(this.RB_proxyParDefaut);
            this.PNL_proxy.Controls.Add(this.LBL_adresseProxy);
            this.PNL_proxy.Controls.Add(this.TXB_adresseProxy);
            this.PNL_proxy.Controls.Add(this.TXB_mdpProxy);
            this.PNL_proxy.Controls.Add(this.LBL_nomUtilisateurProxy);
            this.PNL_proxy.Controls.Add(this.TXB_nomUtilisateurProxy);
            this.PNL_proxy.Controls.Add(this.LBL_MotPasseProxy);
            this.PNL_proxy.Controls.Add(this.NUD_portProxy);
            this.PNL_proxy.Enabled = false;
            this.PNL_proxy.Location = new System.Drawing.Point(40, 38);
            this.PNL_proxy.Name = "PNL_proxy";
            this.PNL_proxy.Size = new System.Drawing.Size(250, 235);
            this.PNL_proxy.TabIndex = 48;
            // RB_proxyPersonnaliser
            this.RB_proxyPersonnaliser.AutoSize = true;
            this.RB_proxyPersonnaliser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_proxyPersonnaliser.Location = new System.Drawing.Point(13, 32);
            this.RB_proxyPersonnaliser.Name = "RB_proxyPersonnaliser";
            this.RB_proxyPersonnaliser.Size = new System.Drawing.Size(146, 21);
            this.RB_proxyPersonnaliser.TabIndex = 54;
            this.RB_proxyPersonnaliser.Text = "Proxy personnalisé";
            this.RB_proxyPersonnaliser.UseVisualStyleBackColor = true;
            this.RB_proxyPersonnaliser.CheckedChanged += new System.EventHandler(this.RB_proxy_CheckedChanged);
            // RB_proxyParDefaut
            this.RB_proxyParDefaut.AutoSize = true;
            this.RB_proxyParDefaut.Checked = true;
            this.RB_proxyParDefaut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_proxyParDefaut.Location = new System.Drawing.Point(13, 5);
            this.RB_proxyParDefaut.Name = "RB_proxyParDefaut";
            this.RB_proxyParDefaut.Size = new System.Drawing.Size(130, 21);
            this.RB_proxyParDefaut.TabIndex = 49;
            this.RB_proxyParDefaut.TabStop = true;
            this.RB_proxyParDefaut.Text = "Proxy par defaut";
            this.RB_proxyParDefaut.UseVisualStyleBackColor = true;
            this.RB_proxyParDefaut.CheckedChanged += new System.EventHandler(this.RB_proxy_CheckedChanged);
            // LBL_adresseProxy
            this.LBL_adresseProxy.AutoSize = true;
            this.LBL_adresseProxy.BackColor = System.Drawing.Color.White;
            this.LBL_adresseProxy.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_adresseProxy.ForeColor = System.Drawing.Color.DarkRed;
            this.LBL_adresseProxy.Location = new System.Drawing.Point(35, 64);
            this.LBL_adresseProxy.Name = "LBL_adresseProxy";
            this.LBL_adresseProxy.Size = new System.Drawing.Size(103, 16);
            this.LBL_adresseProxy.TabIndex = 26;
            this.LBL_adresseProxy.Text = "Adresse proxy";
            this.LBL_adresseProxy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // TXB_adresseProxy
            this.TXB_adresseProxy.BackColor = System.Drawing.Color.White;
            this.TXB_adresseProxy.Enabled = false;
            this.TXB_adresseProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_adresseProxy.Location = new System.Drawing.Point(39, 87);
            this.TXB_adresseProxy.Name = "TXB_adresseProxy";
            this.TXB_adresseProxy.Size = new System.Drawing.Size(107, 20);
            this.TXB_adresseProxy.TabIndex = 29;
            this.TXB_adresseProxy.Text = "192.168.12.1";
            // TXB_mdpProxy
            this.TXB_mdpProxy.BackColor = System.Drawing.Color.White;
            this.TXB_mdpProxy.Enabled = false;
            this.TXB_mdpProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_mdpProxy.Location = new System.Drawing.Point(38, 206);
            this.TXB_mdpProxy.Name = "TXB_mdpProxy";
            this.TXB_mdpProxy.Size = new System.Drawing.Size(193, 20);
            this.TXB_mdpProxy.TabIndex = 28;
            this.TXB_mdpProxy.Text = "admin";
            this.TXB_mdpProxy.UseSystemPasswordChar = true;
            // LBL_nomUtilisateurProxy
            this.LBL_nomUtilisateurProxy.AutoSize = true;
            this.LBL_nomUtilisateurProxy.BackColor = System.Drawing.Color.White;
            this.LBL_nomUtilisateurProxy.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomUtilisateurProxy.ForeColor = System.Drawing.Color.DarkRed;
            this.LBL_nomUtilisateurProxy.Location = new System.Drawing.Point(34, 122);
            this.LBL_nomUtilisateurProxy.Name = "LBL_nomUtilisateurProxy";
            this.LBL_nomUtilisateurProxy.Size = new System.Drawing.Size(121, 16);
            this.LBL_nomUtilisateurProxy.TabIndex = 24;
            this.LBL_nomUtilisateurProxy.Text = "Nom d\'utilisateur";
            this.LBL_nomUtilisateurProxy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // TXB_nomUtilisateurProxy
            this.TXB_nomUtilisateurProxy.BackColor = System.Drawing.Color.White;
            this.TXB_nomUtilisateurProxy.Enabled = false;
            this.TXB_nomUtilisateurProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomUtilisateurProxy.Location = new System.Drawing.Point(38, 145);
            this.TXB_nomUtilisateurProxy.Name = "TXB_nomUtilisateurProxy";
            this.TXB_nomUtilisateurProxy.Size = new System.Drawing.Size(193, 20);
            this.TXB_nomUtilisateurProxy.TabIndex = 27;
            this.TXB_nomUtilisateurProxy.Text = "Utilisateur";
            // LBL_MotPasseProxy
            this.LBL_MotPasseProxy.AutoSize = true;
            this.LBL_MotPasseProxy.BackColor = System.Drawing.Color.White;
            this.LBL_MotPasseProxy.Font = new System.Drawing.Font("Arial", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_MotPasseProxy.ForeColor = System.Drawing.Color.DarkRed;
            this.LBL_MotPasseProxy.Location = new System.Drawing.Point(34, 180);
            this.LBL_MotPasseProxy.Name = "LBL_MotPasseProxy";
            this.LBL_MotPasseProxy.Size = new System.Drawing.Size(94, 16);
            this.LBL_MotPasseProxy.TabIndex = 25;
            this.LBL_MotPasseProxy.Text = "Mot de passe";
            this.LBL_MotPasseProxy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // NUD_portProxy
            this.NUD_portProxy.Enabled = false;
            this.NUD_portProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_portProxy.Location = new System.Drawing.Point(152, 87);
            this.NUD_portProxy.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NUD_portProxy.Name = "NUD_portProxy";
            this.NUD_portProxy.Size = new System.Drawing.Size(79, 20);
            this.NUD_portProxy.TabIndex = 30;
            this.NUD_portProxy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_portProxy.Value = new decimal(new int[] {
            8080,
            0,
            0,
            0});
            // CHB_UtiliserServeurProxy
            this.CHB_UtiliserServeurProxy.AutoSize = true;
            this.CHB_UtiliserServeurProxy.BackColor = System.Drawing.Color.White;
            this.CHB_UtiliserServeurProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CHB_UtiliserServeurProxy.Location = new System.Drawing.Point(40, 13);
            this.CHB_UtiliserServeurProxy.Name = "CHB_UtiliserServeurProxy";
            this.CHB_UtiliserServeurProxy.Size = new System.Drawing.Size(180, 21);
            this.CHB_UtiliserServeurProxy.TabIndex = 47;
            this.CHB_UtiliserServeurProxy.Text = "Utiliser un serveur proxy";
            this.CHB_UtiliserServeurProxy.UseVisualStyleBackColor = false;
            this.CHB_UtiliserServeurProxy.CheckedChanged += new System.EventHandler(this.CHB_UtiliserServeurProxy_CheckedChanged);
            // RB_manuel
            this.RB_manuel.AutoSize = true;
            this.RB_manuel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_manuel.Location = new System.Drawing.Point(395, 45);
            this.RB_manuel.Name = "RB_manuel";
            this.RB_manuel.Size = new System.Drawing.Size(83, 20);
            this.RB_manuel.TabIndex = 69;
            this.RB_manuel.Text = "Manuelle";
            this.RB_manuel.UseVisualStyleBackColor = true;
            this.RB_manuel.CheckedChanged += new System.EventHandler(this.RB_maj_CheckedChanged);
            // RB_automatique
            this.RB_automatique.AutoSize = true;
            this.RB_automatique.Checked = true;
            this.RB_automatique.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RB_automatique.Location = new System.Drawing.Point(41, 45);
            this.RB_automatique.Name = "RB_automatique";
            this.RB_automatique.Size = new System.Drawing.Size(105, 20);
            this.RB_automatique.TabIndex = 68;
            this.RB_automatique.TabStop = true;
            this.RB_automatique.Text = "Automatique";
            this.RB_automatique.UseVisualStyleBackColor = true;
            this.RB_automatique.CheckedChanged += new System.EventHandler(this.RB_maj_CheckedChanged);
            // GL_methodeMiseAJour
            this.GL_methodeMiseAJour.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_methodeMiseAJour.BackColor = System.Drawing.Color.White;
            this.GL_methodeMiseAJour.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_methodeMiseAJour.Cursor = System.Windows.Forms.Cursors.Default;
            this.GL_methodeMiseAJour.EpaisseurLigne = 2;
            this.GL_methodeMiseAJour.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GL_methodeMiseAJour.ForeColor = System.Drawing.Color.Gray;
            this.GL_methodeMiseAJour.Location = new System.Drawing.Point(11, 9);
            this.GL_methodeMiseAJour.Name = "GL_methodeMiseAJour";
            this.GL_methodeMiseAJour.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_methodeMiseAJour.Size = new System.Drawing.Size(713, 33);
            this.GL_methodeMiseAJour.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_methodeMiseAJour.TabIndex = 67;
            this.GL_methodeMiseAJour.Text = "Méthode de mise à jour";
            // PNL_recapitulatif
            this.PNL_recapitulatif.AutoScroll = true;
            this.PNL_recapitulatif.Controls.Add(this.PNL_recapitulatifVoie);
            this.PNL_recapitulatif.Controls.Add(this.PNL_resumeCampagne);
            this.PNL_recapitulatif.Location = new System.Drawing.Point(8, 200);
            this.PNL_recapitulatif.Name = "PNL_recapitulatif";
            this.PNL_recapitulatif.Size = new System.Drawing.Size(1005, 499);
            this.PNL_recapitulatif.TabIndex = 61;
            // PNL_recapitulatifVoie
            this.PNL_recapitulatifVoie.Controls.Add(this.GL_recapVoie);
            this.PNL_recapitulatifVoie.Controls.Add(this.KTC_voiesRecap);
            this.PNL_recapitulatifVoie.Location = new System.Drawing.Point(8, 249);
            this.PNL_recapitulatifVoie.Name = "PNL_recapitulatifVoie";
            this.PNL_recapitulatifVoie.Size = new System.Drawing.Size(991, 240);
            this.PNL_recapitulatifVoie.TabIndex = 57;
            // GL_recapVoie
            this.GL_recapVoie.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_recapVoie.BackColor = System.Drawing.Color.Transparent;
            this.GL_recapVoie.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_recapVoie.EpaisseurLigne = 2;
            this.GL_recapVoie.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_recapVoie.ForeColor = System.Drawing.Color.Gray;
            this.GL_recapVoie.Location = new System.Drawing.Point(89, 27);
            this.GL_recapVoie.Name = "GL_recapVoie";
            this.GL_recapVoie.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_recapVoie.Size = new System.Drawing.Size(795, 23);
            this.GL_recapVoie.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_recapVoie.TabIndex = 64;
            this.GL_recapVoie.Text = "Récapitulatif des voies";
            // KTC_voiesRecap
            this.KTC_voiesRecap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.KTC_voiesRecap.ColumnsHeaderHeight = 30;
            this.KTC_voiesRecap.ColumnsHeaderSpace = 10;
            this.KTC_voiesRecap.ExtendHeaderVerticalLine = true;
            this.KTC_voiesRecap.FirstVisibleIndex = 0;
            this.KTC_voiesRecap.FullRowSelect = true;
            this.KTC_voiesRecap.GridColor = System.Drawing.Color.DarkGray;
            this.KTC_voiesRecap.Location = new System.Drawing.Point(92, 58);
            this.KTC_voiesRecap.MultiSelect = false;
            this.KTC_voiesRecap.Name = "KTC_voiesRecap";
            this.KTC_voiesRecap.ReadOnly = true;
            this.KTC_voiesRecap.RoundedRadius = 5;
            this.KTC_voiesRecap.SelectedColumnCount = 0;
            this.KTC_voiesRecap.SelectedColumnIndex = -1;
            this.KTC_voiesRecap.SelectedRow = null;
            this.KTC_voiesRecap.SelectedRowCount = 1;
            this.KTC_voiesRecap.SelectedRowIndex = -1;
            this.KTC_voiesRecap.ShowEmptyVisibleRows = true;
            this.KTC_voiesRecap.Size = new System.Drawing.Size(810, 150);
            this.KTC_voiesRecap.TabIndex = 40;
            this.KTC_voiesRecap.Text = "kiTableControl1";
            this.KTC_voiesRecap.TextQuality = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // PNL_resumeCampagne
            this.PNL_resumeCampagne.Controls.Add(this.TXB_heureEteHiver);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_heureEteHiverRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_dureeEnregistrementRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_intervalleMesureRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_intervalleEnregistrementRecap);
        }
    }
}
