/*
 * Lays out part of the configuration window. InitializeComponentPart4 fills the campaign summary,
 * shuttle state, memory-erase and date/time panels, and InitializeComponentPart5 fills the channel
 * panel and the left menu band. Both only place controls and attach handlers.
 * InitialiserBoutonMenu gives every menu button the same look, and ValidateChildren limits the
 * validation run when the window closes.
 */
namespace Melredor
{
    partial class FRM_configurationAppareil
    {
        /// <summary>
        /// Part 4 of InitializeComponent: rest of the summary panel, shuttle state, memory erase
        /// (campaign list and memory pie) and date/time panels.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.PNL_resumeCampagne.Controls.Add(this.TXB_arretBoutonRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_nbEnregistrementRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_typeArretRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_typeDepartRecap);
            this.PNL_resumeCampagne.Controls.Add(this.GL_resumeCampagne);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_modeEnregistrementRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_commentaireRecap);
            this.PNL_resumeCampagne.Controls.Add(this.TXB_nomCampagneRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_dureEnregistrement);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_intervMesureRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_intervEnregistrementRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_arretBoutonRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_nbEnregistrementRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_commentaireRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_typeArretRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_typeDepartRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_nomCampagneRecap);
            this.PNL_resumeCampagne.Controls.Add(this.LBL_modeEnregistrementRecap);
            this.PNL_resumeCampagne.Location = new System.Drawing.Point(8, 6);
            this.PNL_resumeCampagne.Name = "PNL_resumeCampagne";
            this.PNL_resumeCampagne.Size = new System.Drawing.Size(991, 237);
            this.PNL_resumeCampagne.TabIndex = 58;
            // TXB_heureEteHiver
            this.TXB_heureEteHiver.BackColor = System.Drawing.Color.White;
            this.TXB_heureEteHiver.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_heureEteHiver.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_heureEteHiver.Location = new System.Drawing.Point(238, 184);
            this.TXB_heureEteHiver.Name = "TXB_heureEteHiver";
            this.TXB_heureEteHiver.ReadOnly = true;
            this.TXB_heureEteHiver.Size = new System.Drawing.Size(145, 16);
            this.TXB_heureEteHiver.TabIndex = 67;
            // LBL_heureEteHiverRecap
            this.LBL_heureEteHiverRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_heureEteHiverRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_heureEteHiverRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_heureEteHiverRecap.Location = new System.Drawing.Point(15, 184);
            this.LBL_heureEteHiverRecap.Name = "LBL_heureEteHiverRecap";
            this.LBL_heureEteHiverRecap.Size = new System.Drawing.Size(217, 16);
            this.LBL_heureEteHiverRecap.TabIndex = 66;
            this.LBL_heureEteHiverRecap.Text = "Heure été / hiver :";
            this.LBL_heureEteHiverRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // TXB_dureeEnregistrementRecap
            this.TXB_dureeEnregistrementRecap.BackColor = System.Drawing.Color.White;
            this.TXB_dureeEnregistrementRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_dureeEnregistrementRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_dureeEnregistrementRecap.Location = new System.Drawing.Point(745, 206);
            this.TXB_dureeEnregistrementRecap.Name = "TXB_dureeEnregistrementRecap";
            this.TXB_dureeEnregistrementRecap.ReadOnly = true;
            this.TXB_dureeEnregistrementRecap.Size = new System.Drawing.Size(245, 16);
            this.TXB_dureeEnregistrementRecap.TabIndex = 60;
            // TXB_intervalleMesureRecap
            this.TXB_intervalleMesureRecap.BackColor = System.Drawing.Color.White;
            this.TXB_intervalleMesureRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_intervalleMesureRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_intervalleMesureRecap.Location = new System.Drawing.Point(745, 184);
            this.TXB_intervalleMesureRecap.Name = "TXB_intervalleMesureRecap";
            this.TXB_intervalleMesureRecap.ReadOnly = true;
            this.TXB_intervalleMesureRecap.Size = new System.Drawing.Size(224, 16);
            this.TXB_intervalleMesureRecap.TabIndex = 59;
            // TXB_intervalleEnregistrementRecap
            this.TXB_intervalleEnregistrementRecap.BackColor = System.Drawing.Color.White;
            this.TXB_intervalleEnregistrementRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_intervalleEnregistrementRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_intervalleEnregistrementRecap.Location = new System.Drawing.Point(745, 162);
            this.TXB_intervalleEnregistrementRecap.Name = "TXB_intervalleEnregistrementRecap";
            this.TXB_intervalleEnregistrementRecap.ReadOnly = true;
            this.TXB_intervalleEnregistrementRecap.Size = new System.Drawing.Size(220, 16);
            this.TXB_intervalleEnregistrementRecap.TabIndex = 58;
            // TXB_arretBoutonRecap
            this.TXB_arretBoutonRecap.BackColor = System.Drawing.Color.White;
            this.TXB_arretBoutonRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_arretBoutonRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_arretBoutonRecap.Location = new System.Drawing.Point(745, 140);
            this.TXB_arretBoutonRecap.Name = "TXB_arretBoutonRecap";
            this.TXB_arretBoutonRecap.ReadOnly = true;
            this.TXB_arretBoutonRecap.Size = new System.Drawing.Size(220, 16);
            this.TXB_arretBoutonRecap.TabIndex = 57;
            // TXB_nbEnregistrementRecap
            this.TXB_nbEnregistrementRecap.BackColor = System.Drawing.Color.White;
            this.TXB_nbEnregistrementRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nbEnregistrementRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nbEnregistrementRecap.Location = new System.Drawing.Point(238, 207);
            this.TXB_nbEnregistrementRecap.Name = "TXB_nbEnregistrementRecap";
            this.TXB_nbEnregistrementRecap.ReadOnly = true;
            this.TXB_nbEnregistrementRecap.Size = new System.Drawing.Size(220, 16);
            this.TXB_nbEnregistrementRecap.TabIndex = 56;
            // TXB_typeArretRecap
            this.TXB_typeArretRecap.BackColor = System.Drawing.Color.White;
            this.TXB_typeArretRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeArretRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeArretRecap.Location = new System.Drawing.Point(745, 74);
            this.TXB_typeArretRecap.Name = "TXB_typeArretRecap";
            this.TXB_typeArretRecap.ReadOnly = true;
            this.TXB_typeArretRecap.Size = new System.Drawing.Size(226, 16);
            this.TXB_typeArretRecap.TabIndex = 55;
            // TXB_typeDepartRecap
            this.TXB_typeDepartRecap.BackColor = System.Drawing.Color.White;
            this.TXB_typeDepartRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_typeDepartRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_typeDepartRecap.Location = new System.Drawing.Point(745, 52);
            this.TXB_typeDepartRecap.Name = "TXB_typeDepartRecap";
            this.TXB_typeDepartRecap.ReadOnly = true;
            this.TXB_typeDepartRecap.Size = new System.Drawing.Size(231, 16);
            this.TXB_typeDepartRecap.TabIndex = 54;
            // GL_resumeCampagne
            this.GL_resumeCampagne.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_resumeCampagne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GL_resumeCampagne.BackColor = System.Drawing.Color.Transparent;
            this.GL_resumeCampagne.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_resumeCampagne.EpaisseurLigne = 2;
            this.GL_resumeCampagne.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GL_resumeCampagne.ForeColor = System.Drawing.Color.Gray;
            this.GL_resumeCampagne.Location = new System.Drawing.Point(8, 17);
            this.GL_resumeCampagne.Name = "GL_resumeCampagne";
            this.GL_resumeCampagne.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_resumeCampagne.Size = new System.Drawing.Size(967, 33);
            this.GL_resumeCampagne.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_resumeCampagne.TabIndex = 65;
            this.GL_resumeCampagne.Text = "Résumé de la campagne";
            // TXB_modeEnregistrementRecap
            this.TXB_modeEnregistrementRecap.BackColor = System.Drawing.Color.White;
            this.TXB_modeEnregistrementRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_modeEnregistrementRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_modeEnregistrementRecap.Location = new System.Drawing.Point(238, 162);
            this.TXB_modeEnregistrementRecap.Name = "TXB_modeEnregistrementRecap";
            this.TXB_modeEnregistrementRecap.ReadOnly = true;
            this.TXB_modeEnregistrementRecap.Size = new System.Drawing.Size(261, 16);
            this.TXB_modeEnregistrementRecap.TabIndex = 53;
            // TXB_commentaireRecap
            this.TXB_commentaireRecap.BackColor = System.Drawing.Color.White;
            this.TXB_commentaireRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_commentaireRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_commentaireRecap.Location = new System.Drawing.Point(20, 97);
            this.TXB_commentaireRecap.Multiline = true;
            this.TXB_commentaireRecap.Name = "TXB_commentaireRecap";
            this.TXB_commentaireRecap.ReadOnly = true;
            this.TXB_commentaireRecap.Size = new System.Drawing.Size(479, 52);
            this.TXB_commentaireRecap.TabIndex = 52;
            // TXB_nomCampagneRecap
            this.TXB_nomCampagneRecap.BackColor = System.Drawing.Color.White;
            this.TXB_nomCampagneRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nomCampagneRecap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_nomCampagneRecap.Location = new System.Drawing.Point(238, 54);
            this.TXB_nomCampagneRecap.Name = "TXB_nomCampagneRecap";
            this.TXB_nomCampagneRecap.ReadOnly = true;
            this.TXB_nomCampagneRecap.Size = new System.Drawing.Size(261, 16);
            this.TXB_nomCampagneRecap.TabIndex = 51;
            // LBL_dureEnregistrement
            this.LBL_dureEnregistrement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_dureEnregistrement.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_dureEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_dureEnregistrement.Location = new System.Drawing.Point(521, 207);
            this.LBL_dureEnregistrement.Name = "LBL_dureEnregistrement";
            this.LBL_dureEnregistrement.Size = new System.Drawing.Size(217, 16);
            this.LBL_dureEnregistrement.TabIndex = 50;
            this.LBL_dureEnregistrement.Text = "Durée d\'enregistrement :";
            this.LBL_dureEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_intervMesureRecap
            this.LBL_intervMesureRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_intervMesureRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervMesureRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervMesureRecap.Location = new System.Drawing.Point(521, 185);
            this.LBL_intervMesureRecap.Name = "LBL_intervMesureRecap";
            this.LBL_intervMesureRecap.Size = new System.Drawing.Size(217, 16);
            this.LBL_intervMesureRecap.TabIndex = 49;
            this.LBL_intervMesureRecap.Text = "Intervalle de mesure :";
            this.LBL_intervMesureRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_intervEnregistrementRecap
            this.LBL_intervEnregistrementRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_intervEnregistrementRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_intervEnregistrementRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_intervEnregistrementRecap.Location = new System.Drawing.Point(521, 163);
            this.LBL_intervEnregistrementRecap.Name = "LBL_intervEnregistrementRecap";
            this.LBL_intervEnregistrementRecap.Size = new System.Drawing.Size(219, 16);
            this.LBL_intervEnregistrementRecap.TabIndex = 48;
            this.LBL_intervEnregistrementRecap.Text = "Intervalle d\'enregistrement :";
            this.LBL_intervEnregistrementRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_arretBoutonRecap
            this.LBL_arretBoutonRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_arretBoutonRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_arretBoutonRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_arretBoutonRecap.Location = new System.Drawing.Point(521, 141);
            this.LBL_arretBoutonRecap.Name = "LBL_arretBoutonRecap";
            this.LBL_arretBoutonRecap.Size = new System.Drawing.Size(217, 16);
            this.LBL_arretBoutonRecap.TabIndex = 47;
            this.LBL_arretBoutonRecap.Text = "Arrêt par bouton :";
            this.LBL_arretBoutonRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_nbEnregistrementRecap
            this.LBL_nbEnregistrementRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nbEnregistrementRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nbEnregistrementRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_nbEnregistrementRecap.Location = new System.Drawing.Point(14, 207);
            this.LBL_nbEnregistrementRecap.Name = "LBL_nbEnregistrementRecap";
            this.LBL_nbEnregistrementRecap.Size = new System.Drawing.Size(216, 16);
            this.LBL_nbEnregistrementRecap.TabIndex = 46;
            this.LBL_nbEnregistrementRecap.Text = "Nombre d\'enregistrement(s) :";
            this.LBL_nbEnregistrementRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_commentaireRecap
            this.LBL_commentaireRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_commentaireRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_commentaireRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_commentaireRecap.Location = new System.Drawing.Point(15, 75);
            this.LBL_commentaireRecap.Name = "LBL_commentaireRecap";
            this.LBL_commentaireRecap.Size = new System.Drawing.Size(207, 16);
            this.LBL_commentaireRecap.TabIndex = 45;
            this.LBL_commentaireRecap.Text = "Commentaire :";
            this.LBL_commentaireRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_typeArretRecap
            this.LBL_typeArretRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_typeArretRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeArretRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeArretRecap.Location = new System.Drawing.Point(521, 75);
            this.LBL_typeArretRecap.Name = "LBL_typeArretRecap";
            this.LBL_typeArretRecap.Size = new System.Drawing.Size(207, 16);
            this.LBL_typeArretRecap.TabIndex = 44;
            this.LBL_typeArretRecap.Text = "Type d\'arrêt :";
            this.LBL_typeArretRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_typeDepartRecap
            this.LBL_typeDepartRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_typeDepartRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_typeDepartRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_typeDepartRecap.Location = new System.Drawing.Point(520, 53);
            this.LBL_typeDepartRecap.Name = "LBL_typeDepartRecap";
            this.LBL_typeDepartRecap.Size = new System.Drawing.Size(207, 16);
            this.LBL_typeDepartRecap.TabIndex = 43;
            this.LBL_typeDepartRecap.Text = "Type de départ :";
            this.LBL_typeDepartRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_nomCampagneRecap
            this.LBL_nomCampagneRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nomCampagneRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nomCampagneRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_nomCampagneRecap.Location = new System.Drawing.Point(15, 54);
            this.LBL_nomCampagneRecap.Name = "LBL_nomCampagneRecap";
            this.LBL_nomCampagneRecap.Size = new System.Drawing.Size(207, 16);
            this.LBL_nomCampagneRecap.TabIndex = 42;
            this.LBL_nomCampagneRecap.Text = "Nom de la campagne :";
            this.LBL_nomCampagneRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_modeEnregistrementRecap
            this.LBL_modeEnregistrementRecap.BackColor = System.Drawing.Color.Transparent;
            this.LBL_modeEnregistrementRecap.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_modeEnregistrementRecap.ForeColor = System.Drawing.Color.Black;
            this.LBL_modeEnregistrementRecap.Location = new System.Drawing.Point(15, 162);
            this.LBL_modeEnregistrementRecap.Name = "LBL_modeEnregistrementRecap";
            this.LBL_modeEnregistrementRecap.Size = new System.Drawing.Size(207, 16);
            this.LBL_modeEnregistrementRecap.TabIndex = 40;
            this.LBL_modeEnregistrementRecap.Text = "Mode d\'enregistrement :";
            this.LBL_modeEnregistrementRecap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PNL_etatNavette
            // 
            this.PNL_etatNavette.Controls.Add(this.LBL_campagnesNavette);
            this.PNL_etatNavette.Controls.Add(this.LBL_nombreCampagne);
            this.PNL_etatNavette.Controls.Add(this.TXB_nombreCampagne);
            this.PNL_etatNavette.Controls.Add(this.LBL_espaceUtilise);
            this.PNL_etatNavette.Controls.Add(this.TXB_espaceUtilise);
            this.PNL_etatNavette.Font = new System.Drawing.Font("Arial", 9F);
            this.PNL_etatNavette.Location = new System.Drawing.Point(8, 200);
            this.PNL_etatNavette.Name = "PNL_etatNavette";
            this.PNL_etatNavette.Size = new System.Drawing.Size(1005, 499);
            this.PNL_etatNavette.TabIndex = 63;
            // 
            // LBL_campagnesNavette
            // 
            this.LBL_campagnesNavette.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_campagnesNavette.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_campagnesNavette.EpaisseurLigne = 2;
            this.LBL_campagnesNavette.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.LBL_campagnesNavette.ForeColor = System.Drawing.Color.Gray;
            this.LBL_campagnesNavette.Location = new System.Drawing.Point(13, 23);
            this.LBL_campagnesNavette.Name = "LBL_campagnesNavette";
            this.LBL_campagnesNavette.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_campagnesNavette.Size = new System.Drawing.Size(967, 33);
            this.LBL_campagnesNavette.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_campagnesNavette.TabIndex = 0;
            this.LBL_campagnesNavette.Text = "Campagnes";
            // 
            // LBL_nombreCampagne
            // 
            this.LBL_nombreCampagne.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_nombreCampagne.Location = new System.Drawing.Point(20, 60);
            this.LBL_nombreCampagne.Name = "LBL_nombreCampagne";
            this.LBL_nombreCampagne.Size = new System.Drawing.Size(217, 16);
            this.LBL_nombreCampagne.TabIndex = 1;
            this.LBL_nombreCampagne.Text = "Nombre de campagnes :";
            // 
            // TXB_nombreCampagne
            // 
            this.TXB_nombreCampagne.BackColor = System.Drawing.Color.White;
            this.TXB_nombreCampagne.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nombreCampagne.Location = new System.Drawing.Point(243, 60);
            this.TXB_nombreCampagne.Name = "TXB_nombreCampagne";
            this.TXB_nombreCampagne.ReadOnly = true;
            this.TXB_nombreCampagne.Size = new System.Drawing.Size(261, 16);
            this.TXB_nombreCampagne.TabIndex = 2;
            // 
            // LBL_espaceUtilise
            // 
            this.LBL_espaceUtilise.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_espaceUtilise.Location = new System.Drawing.Point(20, 82);
            this.LBL_espaceUtilise.Name = "LBL_espaceUtilise";
            this.LBL_espaceUtilise.Size = new System.Drawing.Size(217, 16);
            this.LBL_espaceUtilise.TabIndex = 3;
            this.LBL_espaceUtilise.Text = "Espace utilisé :";
            // 
            // TXB_espaceUtilise
            // 
            this.TXB_espaceUtilise.BackColor = System.Drawing.Color.White;
            this.TXB_espaceUtilise.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_espaceUtilise.Location = new System.Drawing.Point(243, 82);
            this.TXB_espaceUtilise.Name = "TXB_espaceUtilise";
            this.TXB_espaceUtilise.ReadOnly = true;
            this.TXB_espaceUtilise.Size = new System.Drawing.Size(261, 16);
            this.TXB_espaceUtilise.TabIndex = 4;
            // 
            // PNL_effacerMemoire
            // 
            this.PNL_effacerMemoire.Controls.Add(this.PNL_effacerCampagnes);
            this.PNL_effacerMemoire.Controls.Add(this.PNL_memoire);
            this.PNL_effacerMemoire.Font = new System.Drawing.Font("Arial", 9F);
            this.PNL_effacerMemoire.Location = new System.Drawing.Point(8, 200);
            this.PNL_effacerMemoire.Name = "PNL_effacerMemoire";
            this.PNL_effacerMemoire.Size = new System.Drawing.Size(1005, 514);
            this.PNL_effacerMemoire.TabIndex = 64;
            // 
            // PNL_effacerCampagnes
            // 
            this.PNL_effacerCampagnes.Controls.Add(this.GL_campagnes);
            this.PNL_effacerCampagnes.Controls.Add(this.LV_effacerCampagnes);
            this.PNL_effacerCampagnes.Location = new System.Drawing.Point(5, 6);
            this.PNL_effacerCampagnes.Name = "PNL_effacerCampagnes";
            this.PNL_effacerCampagnes.Size = new System.Drawing.Size(495, 500);
            this.PNL_effacerCampagnes.TabIndex = 0;
            // 
            // GL_campagnes
            // 
            this.GL_campagnes.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_campagnes.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_campagnes.EpaisseurLigne = 2;
            this.GL_campagnes.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_campagnes.ForeColor = System.Drawing.Color.Gray;
            this.GL_campagnes.Location = new System.Drawing.Point(8, 17);
            this.GL_campagnes.Name = "GL_campagnes";
            this.GL_campagnes.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_campagnes.Size = new System.Drawing.Size(475, 33);
            this.GL_campagnes.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_campagnes.TabIndex = 0;
            this.GL_campagnes.Text = "Campagnes";
            // 
            // LV_effacerCampagnes
            // 
            this.LV_effacerCampagnes.CheckBoxes = true;
            this.LV_effacerCampagnes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.LV_effacerCampagnes.FullRowSelect = true;
            this.LV_effacerCampagnes.Location = new System.Drawing.Point(15, 56);
            this.LV_effacerCampagnes.Name = "LV_effacerCampagnes";
            this.LV_effacerCampagnes.Size = new System.Drawing.Size(465, 430);
            this.LV_effacerCampagnes.TabIndex = 1;
            this.LV_effacerCampagnes.UseCompatibleStateImageBehavior = false;
            this.LV_effacerCampagnes.View = System.Windows.Forms.View.Details;
            this.LV_effacerCampagnes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LV_effacerCampagnes_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nom";
            this.columnHeader1.Width = 320;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Taille";
            this.columnHeader2.Width = 120;
            // 
            // PNL_memoire
            // 
            this.PNL_memoire.Controls.Add(this.GL_memoireNavette);
            this.PNL_memoire.Controls.Add(this.LBL_memoireUtilise);
            this.PNL_memoire.Controls.Add(this.CHT_memoireUtilise);
            this.PNL_memoire.Controls.Add(this.PB_espaceLibre);
            this.PNL_memoire.Controls.Add(this.LBL_espaceLibre);
            this.PNL_memoire.Controls.Add(this.PB_espaceUtilise);
            this.PNL_memoire.Controls.Add(this.LBL_espaceUtil);
            this.PNL_memoire.Controls.Add(this.PB_espaceASupprimer);
            this.PNL_memoire.Controls.Add(this.LBL_espaceASupprimer);
            this.PNL_memoire.Location = new System.Drawing.Point(505, 6);
            this.PNL_memoire.Name = "PNL_memoire";
            this.PNL_memoire.Size = new System.Drawing.Size(495, 500);
            this.PNL_memoire.TabIndex = 1;
            // 
            // GL_memoireNavette
            // 
            this.GL_memoireNavette.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_memoireNavette.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_memoireNavette.EpaisseurLigne = 2;
            this.GL_memoireNavette.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_memoireNavette.ForeColor = System.Drawing.Color.Gray;
            this.GL_memoireNavette.Location = new System.Drawing.Point(8, 17);
            this.GL_memoireNavette.Name = "GL_memoireNavette";
            this.GL_memoireNavette.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_memoireNavette.Size = new System.Drawing.Size(475, 33);
            this.GL_memoireNavette.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_memoireNavette.TabIndex = 0;
            this.GL_memoireNavette.Text = "Mémoire";
            // 
            // LBL_memoireUtilise
            // 
            this.LBL_memoireUtilise.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.LBL_memoireUtilise.Location = new System.Drawing.Point(15, 56);
            this.LBL_memoireUtilise.Name = "LBL_memoireUtilise";
            this.LBL_memoireUtilise.Size = new System.Drawing.Size(300, 16);
            this.LBL_memoireUtilise.TabIndex = 1;
            this.LBL_memoireUtilise.Text = "Mémoire utilisée :";
            // 
            // CHT_memoireUtilise
            // 
            this.CHT_memoireUtilise.Location = new System.Drawing.Point(15, 80);
            this.CHT_memoireUtilise.Name = "CHT_memoireUtilise";
            this.CHT_memoireUtilise.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series());
            this.CHT_memoireUtilise.Size = new System.Drawing.Size(465, 320);
            this.CHT_memoireUtilise.TabIndex = 2;
            // 
            // PB_espaceLibre
            // 
            this.PB_espaceLibre.BackColor = System.Drawing.Color.Green;
            this.PB_espaceLibre.Location = new System.Drawing.Point(15, 410);
            this.PB_espaceLibre.Name = "PB_espaceLibre";
            this.PB_espaceLibre.Size = new System.Drawing.Size(16, 16);
            this.PB_espaceLibre.TabIndex = 3;
            this.PB_espaceLibre.TabStop = false;
            // 
            // LBL_espaceLibre
            // 
            this.LBL_espaceLibre.Location = new System.Drawing.Point(37, 410);
            this.LBL_espaceLibre.Name = "LBL_espaceLibre";
            this.LBL_espaceLibre.Size = new System.Drawing.Size(300, 16);
            this.LBL_espaceLibre.TabIndex = 4;
            this.LBL_espaceLibre.Text = "Espace libre";
            // 
            // PB_espaceUtilise
            // 
            this.PB_espaceUtilise.BackColor = System.Drawing.Color.Blue;
            this.PB_espaceUtilise.Location = new System.Drawing.Point(15, 432);
            this.PB_espaceUtilise.Name = "PB_espaceUtilise";
            this.PB_espaceUtilise.Size = new System.Drawing.Size(16, 16);
            this.PB_espaceUtilise.TabIndex = 5;
            this.PB_espaceUtilise.TabStop = false;
            // 
            // LBL_espaceUtil
            // 
            this.LBL_espaceUtil.Location = new System.Drawing.Point(37, 432);
            this.LBL_espaceUtil.Name = "LBL_espaceUtil";
            this.LBL_espaceUtil.Size = new System.Drawing.Size(300, 16);
            this.LBL_espaceUtil.TabIndex = 6;
            this.LBL_espaceUtil.Text = "Espace utilisé";
            // 
            // PB_espaceASupprimer
            // 
            this.PB_espaceASupprimer.BackColor = System.Drawing.Color.Red;
            this.PB_espaceASupprimer.Location = new System.Drawing.Point(15, 454);
            this.PB_espaceASupprimer.Name = "PB_espaceASupprimer";
            this.PB_espaceASupprimer.Size = new System.Drawing.Size(16, 16);
            this.PB_espaceASupprimer.TabIndex = 7;
            this.PB_espaceASupprimer.TabStop = false;
            // 
            // LBL_espaceASupprimer
            // 
            this.LBL_espaceASupprimer.Location = new System.Drawing.Point(37, 454);
            this.LBL_espaceASupprimer.Name = "LBL_espaceASupprimer";
            this.LBL_espaceASupprimer.Size = new System.Drawing.Size(300, 16);
            this.LBL_espaceASupprimer.TabIndex = 8;
            this.LBL_espaceASupprimer.Text = "Espace à supprimer";
            // 
            // PNL_dateHeure
            // 
            this.PNL_dateHeure.Controls.Add(this.GL_dateHeure);
            this.PNL_dateHeure.Controls.Add(this.RB_synchroPC);
            this.PNL_dateHeure.Controls.Add(this.RB_DateHeurePersonnaliser);
            this.PNL_dateHeure.Controls.Add(this.CAL_date);
            this.PNL_dateHeure.Controls.Add(this.DTP_heure);
            this.PNL_dateHeure.Font = new System.Drawing.Font("Arial", 9F);
            this.PNL_dateHeure.Location = new System.Drawing.Point(8, 200);
            this.PNL_dateHeure.Name = "PNL_dateHeure";
            this.PNL_dateHeure.Size = new System.Drawing.Size(1005, 499);
            this.PNL_dateHeure.TabIndex = 65;
            // 
            // GL_dateHeure
            // 
            this.GL_dateHeure.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_dateHeure.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_dateHeure.EpaisseurLigne = 2;
            this.GL_dateHeure.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_dateHeure.ForeColor = System.Drawing.Color.Gray;
            this.GL_dateHeure.Location = new System.Drawing.Point(13, 23);
            this.GL_dateHeure.Name = "GL_dateHeure";
            this.GL_dateHeure.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_dateHeure.Size = new System.Drawing.Size(967, 33);
            this.GL_dateHeure.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_dateHeure.TabIndex = 0;
            this.GL_dateHeure.Text = "Date et heure";
            // 
            // RB_synchroPC
            // 
            this.RB_synchroPC.Checked = true;
            this.RB_synchroPC.Location = new System.Drawing.Point(20, 66);
            this.RB_synchroPC.Name = "RB_synchroPC";
            this.RB_synchroPC.Size = new System.Drawing.Size(450, 20);
            this.RB_synchroPC.TabIndex = 1;
            this.RB_synchroPC.TabStop = true;
            this.RB_synchroPC.Text = "Synchroniser avec le PC";
            // 
            // RB_DateHeurePersonnaliser
            // 
            this.RB_DateHeurePersonnaliser.Location = new System.Drawing.Point(20, 92);
            this.RB_DateHeurePersonnaliser.Name = "RB_DateHeurePersonnaliser";
            this.RB_DateHeurePersonnaliser.Size = new System.Drawing.Size(450, 20);
            this.RB_DateHeurePersonnaliser.TabIndex = 2;
            this.RB_DateHeurePersonnaliser.Text = "Personnalisée";
            // 
            // CAL_date
            // 
            this.CAL_date.Location = new System.Drawing.Point(40, 120);
            this.CAL_date.MaxSelectionCount = 1;
            this.CAL_date.Name = "CAL_date";
            this.CAL_date.TabIndex = 3;
            // 
            // DTP_heure
            // 
            this.DTP_heure.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DTP_heure.Location = new System.Drawing.Point(40, 300);
            this.DTP_heure.Name = "DTP_heure";
            this.DTP_heure.ShowUpDown = true;
            this.DTP_heure.Size = new System.Drawing.Size(120, 20);
            this.DTP_heure.TabIndex = 4;
        }

        /// <summary>
        /// Part 5 of InitializeComponent: channel configuration panel (grid, channel, thresholds,
        /// conversion) and the left menu band, up to BTN_recapitulatif's colours.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // PNL_configVoie
            // 
            this.PNL_configVoie.AutoScroll = true;
            this.PNL_configVoie.Controls.Add(this.LBL_aucuneVoieSelectionner);
            this.PNL_configVoie.Controls.Add(this.GL_recapSelectVoie);
            this.PNL_configVoie.Controls.Add(this.LBL_selectVoiePourConfig);
            this.PNL_configVoie.Controls.Add(this.PNL_conversion);
            this.PNL_configVoie.Controls.Add(this.PNL_seuils);
            this.PNL_configVoie.Controls.Add(this.PNL_voie);
            this.PNL_configVoie.Controls.Add(this.KTC_voies);
            this.PNL_configVoie.Font = new System.Drawing.Font("Arial", 9F);
            this.PNL_configVoie.Location = new System.Drawing.Point(8, 200);
            this.PNL_configVoie.Name = "PNL_configVoie";
            this.PNL_configVoie.Size = new System.Drawing.Size(1005, 514);
            this.PNL_configVoie.TabIndex = 66;
            // 
            // GL_recapSelectVoie
            // 
            this.GL_recapSelectVoie.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_recapSelectVoie.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_recapSelectVoie.EpaisseurLigne = 2;
            this.GL_recapSelectVoie.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_recapSelectVoie.ForeColor = System.Drawing.Color.Gray;
            this.GL_recapSelectVoie.Location = new System.Drawing.Point(13, 5);
            this.GL_recapSelectVoie.Name = "GL_recapSelectVoie";
            this.GL_recapSelectVoie.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_recapSelectVoie.Size = new System.Drawing.Size(967, 26);
            this.GL_recapSelectVoie.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_recapSelectVoie.TabIndex = 0;
            this.GL_recapSelectVoie.Text = "Récapitulatif des voies";
            // 
            // LBL_selectVoiePourConfig
            // 
            this.LBL_selectVoiePourConfig.Location = new System.Drawing.Point(20, 33);
            this.LBL_selectVoiePourConfig.Name = "LBL_selectVoiePourConfig";
            this.LBL_selectVoiePourConfig.Size = new System.Drawing.Size(600, 16);
            this.LBL_selectVoiePourConfig.TabIndex = 1;
            this.LBL_selectVoiePourConfig.Text = "Sélectionnez une voie pour la configurer";
            // 
            // KTC_voies
            // 
            this.KTC_voies.ColumnsHeaderHeight = 30;
            this.KTC_voies.ColumnsHeaderSpace = 10;
            this.KTC_voies.ExtendHeaderVerticalLine = true;
            this.KTC_voies.FullRowSelect = true;
            this.KTC_voies.GridColor = System.Drawing.Color.DarkGray;
            this.KTC_voies.Location = new System.Drawing.Point(75, 52);
            this.KTC_voies.MultiSelect = false;
            this.KTC_voies.Name = "KTC_voies";
            this.KTC_voies.ReadOnly = true;
            this.KTC_voies.RoundedRadius = 5;
            this.KTC_voies.SelectedRowIndex = -1;
            this.KTC_voies.ShowEmptyVisibleRows = true;
            this.KTC_voies.Size = new System.Drawing.Size(871, 155);
            this.KTC_voies.TabIndex = 2;
            this.KTC_voies.SelectionChange += this.KTC_voies_SelectionChange;
            // 
            // LBL_aucuneVoieSelectionner
            // 
            this.LBL_aucuneVoieSelectionner.BackColor = System.Drawing.Color.White;
            this.LBL_aucuneVoieSelectionner.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Italic);
            this.LBL_aucuneVoieSelectionner.ForeColor = System.Drawing.Color.Gray;
            this.LBL_aucuneVoieSelectionner.Location = new System.Drawing.Point(5, 212);
            this.LBL_aucuneVoieSelectionner.Name = "LBL_aucuneVoieSelectionner";
            this.LBL_aucuneVoieSelectionner.Size = new System.Drawing.Size(995, 298);
            this.LBL_aucuneVoieSelectionner.TabIndex = 3;
            this.LBL_aucuneVoieSelectionner.Text = "Aucune voie sélectionnée";
            this.LBL_aucuneVoieSelectionner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_voie
            // 
            this.PNL_voie.Controls.Add(this.GL_voie);
            this.PNL_voie.Controls.Add(this.LBL_enregistrerVoie);
            this.PNL_voie.Controls.Add(this.CHB_enregistrerVoie);
            this.PNL_voie.Controls.Add(this.PB_aideEnregistrerVoie);
            this.PNL_voie.Controls.Add(this.LBL_afficher);
            this.PNL_voie.Controls.Add(this.CHB_afficherVoie);
            this.PNL_voie.Controls.Add(this.PB_aideAfficherVoie);
            this.PNL_voie.Controls.Add(this.LBL_nomVoie);
            this.PNL_voie.Controls.Add(this.TXB_nomVoie);
            this.PNL_voie.Controls.Add(this.PNL_mesure);
            this.PNL_voie.Location = new System.Drawing.Point(5, 212);
            this.PNL_voie.Name = "PNL_voie";
            this.PNL_voie.Size = new System.Drawing.Size(495, 150);
            this.PNL_voie.TabIndex = 4;
            // 
            // GL_voie
            // 
            this.GL_voie.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_voie.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_voie.EpaisseurLigne = 2;
            this.GL_voie.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_voie.ForeColor = System.Drawing.Color.Gray;
            this.GL_voie.Location = new System.Drawing.Point(8, 3);
            this.GL_voie.Name = "GL_voie";
            this.GL_voie.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_voie.Size = new System.Drawing.Size(475, 23);
            this.GL_voie.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_voie.TabIndex = 0;
            this.GL_voie.Text = "Voie";
            // 
            // LBL_enregistrerVoie
            // 
            this.LBL_enregistrerVoie.Location = new System.Drawing.Point(10, 32);
            this.LBL_enregistrerVoie.Name = "LBL_enregistrerVoie";
            this.LBL_enregistrerVoie.Size = new System.Drawing.Size(140, 16);
            this.LBL_enregistrerVoie.TabIndex = 1;
            this.LBL_enregistrerVoie.Text = "Enregistrer :";
            // 
            // CHB_enregistrerVoie
            // 
            this.CHB_enregistrerVoie.Location = new System.Drawing.Point(155, 30);
            this.CHB_enregistrerVoie.Name = "CHB_enregistrerVoie";
            this.CHB_enregistrerVoie.Size = new System.Drawing.Size(20, 20);
            this.CHB_enregistrerVoie.TabIndex = 2;
            this.CHB_enregistrerVoie.CheckedChanged += new System.EventHandler(this.CHB_enregistrerVoie_CheckedChanged);
            // 
            // PB_aideEnregistrerVoie
            // 
            this.PB_aideEnregistrerVoie.Location = new System.Drawing.Point(178, 32);
            this.PB_aideEnregistrerVoie.Name = "PB_aideEnregistrerVoie";
            this.PB_aideEnregistrerVoie.Size = new System.Drawing.Size(16, 16);
            this.PB_aideEnregistrerVoie.TabIndex = 3;
            this.PB_aideEnregistrerVoie.TabStop = false;
            // 
            // LBL_afficher
            // 
            this.LBL_afficher.Location = new System.Drawing.Point(250, 32);
            this.LBL_afficher.Name = "LBL_afficher";
            this.LBL_afficher.Size = new System.Drawing.Size(140, 16);
            this.LBL_afficher.TabIndex = 4;
            this.LBL_afficher.Text = "Afficher :";
            // 
            // CHB_afficherVoie
            // 
            this.CHB_afficherVoie.Location = new System.Drawing.Point(395, 30);
            this.CHB_afficherVoie.Name = "CHB_afficherVoie";
            this.CHB_afficherVoie.Size = new System.Drawing.Size(20, 20);
            this.CHB_afficherVoie.TabIndex = 5;
            this.CHB_afficherVoie.CheckedChanged += new System.EventHandler(this.CHB_afficherVoie_CheckedChanged);
            // 
            // PB_aideAfficherVoie
            // 
            this.PB_aideAfficherVoie.Location = new System.Drawing.Point(418, 32);
            this.PB_aideAfficherVoie.Name = "PB_aideAfficherVoie";
            this.PB_aideAfficherVoie.Size = new System.Drawing.Size(16, 16);
            this.PB_aideAfficherVoie.TabIndex = 6;
            this.PB_aideAfficherVoie.TabStop = false;
            // 
            // LBL_nomVoie
            // 
            this.LBL_nomVoie.Location = new System.Drawing.Point(10, 58);
            this.LBL_nomVoie.Name = "LBL_nomVoie";
            this.LBL_nomVoie.Size = new System.Drawing.Size(140, 16);
            this.LBL_nomVoie.TabIndex = 7;
            this.LBL_nomVoie.Text = "Nom de la voie :";
            // 
            // TXB_nomVoie
            // 
            this.TXB_nomVoie.Location = new System.Drawing.Point(155, 56);
            this.TXB_nomVoie.Name = "TXB_nomVoie";
            this.TXB_nomVoie.Size = new System.Drawing.Size(200, 20);
            this.TXB_nomVoie.TabIndex = 8;
            this.TXB_nomVoie.TextChanged += new System.EventHandler(this.TXB_nomVoie_TextChanged);
            // 
            // PNL_mesure
            // 
            this.PNL_mesure.Controls.Add(this.LBL_TypeSonde);
            this.PNL_mesure.Controls.Add(this.CMB_typeSonde);
            this.PNL_mesure.Controls.Add(this.LBL_unite);
            this.PNL_mesure.Controls.Add(this.CMB_unite);
            this.PNL_mesure.Controls.Add(this.BTN_razCompteur);
            this.PNL_mesure.Location = new System.Drawing.Point(0, 82);
            this.PNL_mesure.Name = "PNL_mesure";
            this.PNL_mesure.Size = new System.Drawing.Size(495, 66);
            this.PNL_mesure.TabIndex = 9;
            // 
            // LBL_TypeSonde
            // 
            this.LBL_TypeSonde.Location = new System.Drawing.Point(10, 6);
            this.LBL_TypeSonde.Name = "LBL_TypeSonde";
            this.LBL_TypeSonde.Size = new System.Drawing.Size(140, 16);
            this.LBL_TypeSonde.TabIndex = 0;
            this.LBL_TypeSonde.Text = "Sonde :";
            // 
            // CMB_typeSonde
            // 
            this.CMB_typeSonde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_typeSonde.Location = new System.Drawing.Point(155, 3);
            this.CMB_typeSonde.Name = "CMB_typeSonde";
            this.CMB_typeSonde.Size = new System.Drawing.Size(320, 22);
            this.CMB_typeSonde.TabIndex = 1;
            this.CMB_typeSonde.SelectedIndexChanged += new System.EventHandler(this.CMB_typeSonde_SelectedIndexChanged);
            // 
            // LBL_unite
            // 
            this.LBL_unite.Location = new System.Drawing.Point(10, 36);
            this.LBL_unite.Name = "LBL_unite";
            this.LBL_unite.Size = new System.Drawing.Size(140, 16);
            this.LBL_unite.TabIndex = 2;
            this.LBL_unite.Text = "Unité :";
            // 
            // CMB_unite
            // 
            this.CMB_unite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_unite.Location = new System.Drawing.Point(155, 33);
            this.CMB_unite.Name = "CMB_unite";
            this.CMB_unite.Size = new System.Drawing.Size(120, 22);
            this.CMB_unite.TabIndex = 3;
            this.CMB_unite.SelectedIndexChanged += new System.EventHandler(this.CMB_unite_SelectedIndexChanged);
            // 
            // BTN_razCompteur
            // 
            this.BTN_razCompteur.Location = new System.Drawing.Point(285, 31);
            this.BTN_razCompteur.Name = "BTN_razCompteur";
            this.BTN_razCompteur.Size = new System.Drawing.Size(190, 25);
            this.BTN_razCompteur.TabIndex = 4;
            this.BTN_razCompteur.Text = "Remise à zéro du compteur";
            this.BTN_razCompteur.Visible = false;
            this.BTN_razCompteur.Click += new System.EventHandler(this.BTN_razCompteur_Click);
            // 
            // PNL_seuils
            // 
            this.PNL_seuils.Controls.Add(this.GL_seuilsAlarme);
            this.PNL_seuils.Controls.Add(this.LBL_activerSeuil);
            this.PNL_seuils.Controls.Add(this.CHB_activerSeuil);
            this.PNL_seuils.Controls.Add(this.PNL_configSeuil);
            this.PNL_seuils.Controls.Add(this.CKG_seuil);
            this.PNL_seuils.Location = new System.Drawing.Point(5, 365);
            this.PNL_seuils.Name = "PNL_seuils";
            this.PNL_seuils.Size = new System.Drawing.Size(495, 145);
            this.PNL_seuils.TabIndex = 5;
            // 
            // GL_seuilsAlarme
            // 
            this.GL_seuilsAlarme.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_seuilsAlarme.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_seuilsAlarme.EpaisseurLigne = 2;
            this.GL_seuilsAlarme.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_seuilsAlarme.ForeColor = System.Drawing.Color.Gray;
            this.GL_seuilsAlarme.Location = new System.Drawing.Point(8, 3);
            this.GL_seuilsAlarme.Name = "GL_seuilsAlarme";
            this.GL_seuilsAlarme.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_seuilsAlarme.Size = new System.Drawing.Size(475, 23);
            this.GL_seuilsAlarme.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_seuilsAlarme.TabIndex = 0;
            this.GL_seuilsAlarme.Text = "Seuils d'alarme";
            // 
            // LBL_activerSeuil
            // 
            this.LBL_activerSeuil.Location = new System.Drawing.Point(10, 32);
            this.LBL_activerSeuil.Name = "LBL_activerSeuil";
            this.LBL_activerSeuil.Size = new System.Drawing.Size(140, 16);
            this.LBL_activerSeuil.TabIndex = 1;
            this.LBL_activerSeuil.Text = "Activer les seuils :";
            // 
            // CHB_activerSeuil
            // 
            this.CHB_activerSeuil.Location = new System.Drawing.Point(155, 30);
            this.CHB_activerSeuil.Name = "CHB_activerSeuil";
            this.CHB_activerSeuil.Size = new System.Drawing.Size(20, 20);
            this.CHB_activerSeuil.TabIndex = 2;
            this.CHB_activerSeuil.CheckedChanged += new System.EventHandler(this.CHB_activerSeuil_CheckedChanged);
            // 
            // PNL_configSeuil
            // 
            this.PNL_configSeuil.Controls.Add(this.LBL_tempo);
            this.PNL_configSeuil.Controls.Add(this.LBL_seuilhaut);
            this.PNL_configSeuil.Controls.Add(this.NUD_seuilHaut);
            this.PNL_configSeuil.Controls.Add(this.DUD_seuilHaut);
            this.PNL_configSeuil.Controls.Add(this.NUD_tempoSeuilHaut);
            this.PNL_configSeuil.Controls.Add(this.LBL_tempoTempsHaut);
            this.PNL_configSeuil.Controls.Add(this.LBL_seuilBas);
            this.PNL_configSeuil.Controls.Add(this.NUD_seuilBas);
            this.PNL_configSeuil.Controls.Add(this.DUD_seuilBas);
            this.PNL_configSeuil.Controls.Add(this.NUD_tempoSeuilBas);
            this.PNL_configSeuil.Controls.Add(this.LBL_tempoTempsBas);
            this.PNL_configSeuil.Location = new System.Drawing.Point(0, 52);
            this.PNL_configSeuil.Name = "PNL_configSeuil";
            this.PNL_configSeuil.Size = new System.Drawing.Size(380, 90);
            this.PNL_configSeuil.TabIndex = 3;
            // 
            // LBL_tempo
            // 
            this.LBL_tempo.Location = new System.Drawing.Point(265, 0);
            this.LBL_tempo.Name = "LBL_tempo";
            this.LBL_tempo.Size = new System.Drawing.Size(110, 16);
            this.LBL_tempo.TabIndex = 0;
            this.LBL_tempo.Text = "Temporisation";
            // 
            // LBL_seuilhaut
            // 
            this.LBL_seuilhaut.Location = new System.Drawing.Point(10, 19);
            this.LBL_seuilhaut.Name = "LBL_seuilhaut";
            this.LBL_seuilhaut.Size = new System.Drawing.Size(155, 16);
            this.LBL_seuilhaut.TabIndex = 1;
            this.LBL_seuilhaut.Text = "Seuil haut :";
            // 
            // DUD_seuilHaut
            // 
            this.DUD_seuilHaut.Location = new System.Drawing.Point(171, 17);
            this.DUD_seuilHaut.Name = "DUD_seuilHaut";
            this.DUD_seuilHaut.ReadOnly = true;
            this.DUD_seuilHaut.Size = new System.Drawing.Size(82, 21);
            this.DUD_seuilHaut.TabIndex = 2;
            this.DUD_seuilHaut.Visible = false;
            this.DUD_seuilHaut.SelectedItemChanged += new System.EventHandler(this.DUD_seuilHaut_SelectedItemChanged);
            this.DUD_seuilHaut.Enter += new System.EventHandler(this.DUD_seuilHaut_Enter);
            this.DUD_seuilHaut.Leave += new System.EventHandler(this.DUD_seuilHaut_Leave);
            this.DUD_seuilHaut.Validated += new System.EventHandler(this.DUD_seuilHaut_Validated);
            // 
            // NUD_tempoSeuilHaut
            // 
            this.NUD_tempoSeuilHaut.Location = new System.Drawing.Point(265, 17);
            this.NUD_tempoSeuilHaut.Name = "NUD_tempoSeuilHaut";
            this.NUD_tempoSeuilHaut.Size = new System.Drawing.Size(50, 21);
            this.NUD_tempoSeuilHaut.TabIndex = 3;
            this.NUD_tempoSeuilHaut.ValueChanged += new System.EventHandler(this.NUD_tempoSeuilHaut_ValueChanged);
            // 
            // LBL_tempoTempsHaut
            // 
            this.LBL_tempoTempsHaut.Location = new System.Drawing.Point(318, 19);
            this.LBL_tempoTempsHaut.Name = "LBL_tempoTempsHaut";
            this.LBL_tempoTempsHaut.Size = new System.Drawing.Size(60, 16);
            this.LBL_tempoTempsHaut.TabIndex = 4;
            // 
            // LBL_seuilBas
            // 
            this.LBL_seuilBas.Location = new System.Drawing.Point(10, 51);
            this.LBL_seuilBas.Name = "LBL_seuilBas";
            this.LBL_seuilBas.Size = new System.Drawing.Size(155, 16);
            this.LBL_seuilBas.TabIndex = 5;
            this.LBL_seuilBas.Text = "Seuil bas :";
            // 
            // DUD_seuilBas
            // 
            this.DUD_seuilBas.Location = new System.Drawing.Point(171, 49);
            this.DUD_seuilBas.Name = "DUD_seuilBas";
            this.DUD_seuilBas.ReadOnly = true;
            this.DUD_seuilBas.Size = new System.Drawing.Size(82, 21);
            this.DUD_seuilBas.TabIndex = 6;
            this.DUD_seuilBas.Visible = false;
            this.DUD_seuilBas.SelectedItemChanged += new System.EventHandler(this.DUD_seuilBas_SelectedItemChanged);
            this.DUD_seuilBas.Enter += new System.EventHandler(this.DUD_seuilBas_Enter);
            this.DUD_seuilBas.Leave += new System.EventHandler(this.DUD_seuilBas_Leave);
            this.DUD_seuilBas.Validated += new System.EventHandler(this.DUD_seuilBas_Validated);
            // 
            // NUD_tempoSeuilBas
            // 
            this.NUD_tempoSeuilBas.Location = new System.Drawing.Point(265, 49);
            this.NUD_tempoSeuilBas.Name = "NUD_tempoSeuilBas";
            this.NUD_tempoSeuilBas.Size = new System.Drawing.Size(50, 21);
            this.NUD_tempoSeuilBas.TabIndex = 7;
            this.NUD_tempoSeuilBas.ValueChanged += new System.EventHandler(this.NUD_tempoSeuilBas_ValueChanged);
            // 
            // LBL_tempoTempsBas
            // 
            this.LBL_tempoTempsBas.Location = new System.Drawing.Point(318, 51);
            this.LBL_tempoTempsBas.Name = "LBL_tempoTempsBas";
            this.LBL_tempoTempsBas.Size = new System.Drawing.Size(60, 16);
            this.LBL_tempoTempsBas.TabIndex = 8;
            // 
            // CKG_seuil
            // 
            this.CKG_seuil.Location = new System.Drawing.Point(385, 30);
            this.CKG_seuil.Name = "CKG_seuil";
            this.CKG_seuil.Size = new System.Drawing.Size(105, 105);
            this.CKG_seuil.TabIndex = 4;
            // 
            // PNL_conversion
            // 
            this.PNL_conversion.Controls.Add(this.GL_conversion);
            this.PNL_conversion.Controls.Add(this.LBL_convertir);
            this.PNL_conversion.Controls.Add(this.CHB_convertir);
            this.PNL_conversion.Controls.Add(this.PNL_configConversion);
            this.PNL_conversion.Location = new System.Drawing.Point(505, 212);
            this.PNL_conversion.Name = "PNL_conversion";
            this.PNL_conversion.Size = new System.Drawing.Size(495, 298);
            this.PNL_conversion.TabIndex = 6;
            // 
            // GL_conversion
            // 
            this.GL_conversion.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_conversion.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_conversion.EpaisseurLigne = 2;
            this.GL_conversion.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.GL_conversion.ForeColor = System.Drawing.Color.Gray;
            this.GL_conversion.Location = new System.Drawing.Point(8, 3);
            this.GL_conversion.Name = "GL_conversion";
            this.GL_conversion.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_conversion.Size = new System.Drawing.Size(475, 23);
            this.GL_conversion.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_conversion.TabIndex = 0;
            this.GL_conversion.Text = "Conversion";
            // 
            // LBL_convertir
            // 
            this.LBL_convertir.Location = new System.Drawing.Point(10, 32);
            this.LBL_convertir.Name = "LBL_convertir";
            this.LBL_convertir.Size = new System.Drawing.Size(140, 16);
            this.LBL_convertir.TabIndex = 1;
            this.LBL_convertir.Text = "Convertir :";
            // 
            // CHB_convertir
            // 
            this.CHB_convertir.Location = new System.Drawing.Point(155, 30);
            this.CHB_convertir.Name = "CHB_convertir";
            this.CHB_convertir.Size = new System.Drawing.Size(20, 20);
            this.CHB_convertir.TabIndex = 2;
            this.CHB_convertir.CheckedChanged += new System.EventHandler(this.CHB_convertir_CheckedChanged);
            // 
            // PNL_configConversion
            // 
            this.PNL_configConversion.Controls.Add(this.LBL_uniteConv);
            this.PNL_configConversion.Controls.Add(this.CMB_uniteConv);
            this.PNL_configConversion.Controls.Add(this.TXB_uniteLibre);
            this.PNL_configConversion.Controls.Add(this.DB_conversion);
            this.PNL_configConversion.Controls.Add(this.LBL_min);
            this.PNL_configConversion.Controls.Add(this.NUD_min);
            this.PNL_configConversion.Controls.Add(this.TXB_minGamme);
            this.PNL_configConversion.Controls.Add(this.LBL_maximum);
            this.PNL_configConversion.Controls.Add(this.NUD_maximum);
            this.PNL_configConversion.Controls.Add(this.TXB_maxGamme);
            this.PNL_configConversion.Controls.Add(this.LBL_precision);
            this.PNL_configConversion.Controls.Add(this.CMB_precision);
            this.PNL_configConversion.Location = new System.Drawing.Point(0, 55);
            this.PNL_configConversion.Name = "PNL_configConversion";
            this.PNL_configConversion.Size = new System.Drawing.Size(495, 240);
            this.PNL_configConversion.TabIndex = 3;
            // 
            // LBL_uniteConv
            // 
            this.LBL_uniteConv.Location = new System.Drawing.Point(10, 6);
            this.LBL_uniteConv.Name = "LBL_uniteConv";
            this.LBL_uniteConv.Size = new System.Drawing.Size(140, 16);
            this.LBL_uniteConv.TabIndex = 0;
            this.LBL_uniteConv.Text = "Unité :";
            // 
            // CMB_uniteConv
            // 
            this.CMB_uniteConv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_uniteConv.Location = new System.Drawing.Point(155, 3);
            this.CMB_uniteConv.Name = "CMB_uniteConv";
            this.CMB_uniteConv.Size = new System.Drawing.Size(150, 22);
            this.CMB_uniteConv.TabIndex = 1;
            this.CMB_uniteConv.SelectedIndexChanged += new System.EventHandler(this.CMB_uniteConv_SelectedIndexChanged);
            // 
            // TXB_uniteLibre
            // 
            this.TXB_uniteLibre.Enabled = false;
            this.TXB_uniteLibre.Location = new System.Drawing.Point(315, 3);
            this.TXB_uniteLibre.Name = "TXB_uniteLibre";
            this.TXB_uniteLibre.Size = new System.Drawing.Size(100, 20);
            this.TXB_uniteLibre.TabIndex = 2;
            this.TXB_uniteLibre.TextChanged += new System.EventHandler(this.TXB_uniteLibre_TextChanged);
            // 
            // DB_conversion
            // 
            this.DB_conversion.Location = new System.Drawing.Point(155, 30);
            this.DB_conversion.Name = "DB_conversion";
            this.DB_conversion.Size = new System.Drawing.Size(120, 40);
            this.DB_conversion.TabIndex = 3;
            this.DB_conversion.Visible = false;
            this.DB_conversion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DB_conversion_MouseClick);
            // 
            // LBL_min
            // 
            this.LBL_min.Location = new System.Drawing.Point(10, 80);
            this.LBL_min.Name = "LBL_min";
            this.LBL_min.Size = new System.Drawing.Size(140, 16);
            this.LBL_min.TabIndex = 4;
            this.LBL_min.Text = "Minimum :";
            // 
            // NUD_min
            // 
            this.NUD_min.Location = new System.Drawing.Point(155, 78);
            this.NUD_min.Name = "NUD_min";
            this.NUD_min.Size = new System.Drawing.Size(100, 20);
            this.NUD_min.TabIndex = 5;
            this.NUD_min.ValueChanged += new System.EventHandler(this.NUD_min_ValueChanged);
            // 
            // TXB_minGamme
            // 
            this.TXB_minGamme.Location = new System.Drawing.Point(265, 78);
            this.TXB_minGamme.Name = "TXB_minGamme";
            this.TXB_minGamme.ReadOnly = true;
            this.TXB_minGamme.Size = new System.Drawing.Size(200, 20);
            this.TXB_minGamme.TabIndex = 6;
            // 
            // LBL_maximum
            // 
            this.LBL_maximum.Location = new System.Drawing.Point(10, 108);
            this.LBL_maximum.Name = "LBL_maximum";
            this.LBL_maximum.Size = new System.Drawing.Size(140, 16);
            this.LBL_maximum.TabIndex = 7;
            this.LBL_maximum.Text = "Maximum :";
            // 
            // NUD_maximum
            // 
            this.NUD_maximum.Location = new System.Drawing.Point(155, 106);
            this.NUD_maximum.Name = "NUD_maximum";
            this.NUD_maximum.Size = new System.Drawing.Size(100, 20);
            this.NUD_maximum.TabIndex = 8;
            this.NUD_maximum.ValueChanged += new System.EventHandler(this.NUD_maximum_ValueChanged);
            // 
            // TXB_maxGamme
            // 
            this.TXB_maxGamme.Location = new System.Drawing.Point(265, 106);
            this.TXB_maxGamme.Name = "TXB_maxGamme";
            this.TXB_maxGamme.ReadOnly = true;
            this.TXB_maxGamme.Size = new System.Drawing.Size(200, 20);
            this.TXB_maxGamme.TabIndex = 9;
            // 
            // LBL_precision
            // 
            this.LBL_precision.Location = new System.Drawing.Point(10, 138);
            this.LBL_precision.Name = "LBL_precision";
            this.LBL_precision.Size = new System.Drawing.Size(140, 16);
            this.LBL_precision.TabIndex = 10;
            this.LBL_precision.Text = "Précision :";
            // 
            // CMB_precision
            // 
            this.CMB_precision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_precision.Items.AddRange(new object[] {
            "0",
            "0.0",
            "0.00",
            "0.000"});
            this.CMB_precision.Location = new System.Drawing.Point(155, 135);
            this.CMB_precision.Name = "CMB_precision";
            this.CMB_precision.Size = new System.Drawing.Size(100, 22);
            this.CMB_precision.TabIndex = 11;
            this.CMB_precision.SelectedIndexChanged += new System.EventHandler(this.CMB_precision_SelectedIndexChanged);
            // 
            // PNL_Boutons
            // 
            this.PNL_Boutons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PNL_Boutons.Controls.Add(this.FLP_boutons);
            this.PNL_Boutons.Location = new System.Drawing.Point(5, 5);
            this.PNL_Boutons.Name = "PNL_Boutons";
            this.PNL_Boutons.Size = new System.Drawing.Size(133, 766);
            this.PNL_Boutons.TabIndex = 5;
            // 
            // FLP_boutons
            // 
            this.FLP_boutons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FLP_boutons.AutoScroll = true;
            this.FLP_boutons.BackColor = System.Drawing.Color.Transparent;
            this.FLP_boutons.Controls.Add(this.BTN_etat);
            this.FLP_boutons.Controls.Add(this.BTN_configuration);
            this.FLP_boutons.Controls.Add(this.BTN_effacerMemoire);
            this.FLP_boutons.Controls.Add(this.BTN_dateHeure);
            this.FLP_boutons.Controls.Add(this.BTN_enregistrement);
            this.FLP_boutons.Controls.Add(this.BTN_voies);
            this.FLP_boutons.Controls.Add(this.BTN_recapitulatif);
            this.FLP_boutons.Controls.Add(this.BTN_majAppareil);
            this.FLP_boutons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FLP_boutons.Location = new System.Drawing.Point(3, 32);
            this.FLP_boutons.Name = "FLP_boutons";
            this.FLP_boutons.Size = new System.Drawing.Size(127, 731);
            this.FLP_boutons.TabIndex = 0;
            this.FLP_boutons.WrapContents = false;
            // 
            // BTN_etat .. BTN_voies, and BTN_recapitulatif up to its colours (finished in part 6)
            // 
            this.InitialiserBoutonMenu(this.BTN_etat, "BTN_etat", "ETAT", 0, this.BTN_etat_Click);
            this.InitialiserBoutonMenu(this.BTN_configuration, "BTN_configuration", "CONFIGURATION", 1, this.BTN_configuration_Click);
            this.InitialiserBoutonMenu(this.BTN_effacerMemoire, "BTN_effacerMemoire", "EFFACER MEMOIRE", 2, this.BTN_effacerMemoire_Click);
            this.InitialiserBoutonMenu(this.BTN_dateHeure, "BTN_dateHeure", "DATE ET HEURE", 3, this.BTN_dateHeure_Click);
            this.InitialiserBoutonMenu(this.BTN_enregistrement, "BTN_enregistrement", "ENREGISTREMENT", 4, this.BTN_enregistrement_Click);
            this.InitialiserBoutonMenu(this.BTN_voies, "BTN_voies", "VOIES", 5, this.BTN_voies_Click);
            this.InitialiserBoutonMenu(this.BTN_recapitulatif, "BTN_recapitulatif", "RECAPITULATIF", 6, null);
        }

        /// <summary>
        /// Closing the window validates the active control only, as on Windows: Mono's WM_CLOSE
        /// validates every child, hidden ones included (the thresholds' Validated handlers throw
        /// while their lists are empty).
        /// </summary>
        public override bool ValidateChildren()
        {
            // Validate checks only the focused control and returns false when its validation is
            // cancelled.
            return this.Validate();
        }

        /// <summary>
        /// Menu button of the left band: 110x110, picture above the text, look and selection as
        /// BTN_recapitulatif (the theme then sets the colours).
        /// </summary>
        private void InitialiserBoutonMenu(SOFT_DESIGNUI.MenuToolbar.HoverGradientButton bouton, string nom, string texte, int tabIndex, System.EventHandler clic)
        {
            bouton.BackColor = System.Drawing.Color.Transparent;
            bouton.BorderHover = false;
            bouton.BorderNormal = false;
            bouton.BorderSelected = false;
            bouton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bouton.Name = nom;
            // All menu buttons are 110x110, so the 127-wide flow panel holds them in one column.
            bouton.Size = new System.Drawing.Size(110, 110);
            bouton.TabIndex = tabIndex;
            bouton.Text = texte;
            bouton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            bouton.TextQuality = SOFT_DESIGNUI.DesignModule.TextRendering.AntiAlias;
            bouton.ToolTipActive = true;
            // Every menu button starts hidden, whatever its handler.
            bouton.Visible = false;
            // BTN_recapitulatif passes null here, so it gets no click handler from this method.
            if (clic != null)
            {
                bouton.Click += clic;
            }
        }
    }
}
