namespace Melredor
{
    partial class FRM_paramsUtilisateur
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.LBL_infosUtilisateurs = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_Identifiant = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_groupe = new System.Windows.Forms.Label();
            this.LBL_ID = new System.Windows.Forms.Label();
            this.TXB_ID = new System.Windows.Forms.TextBox();
            this.CMB_groupe = new System.Windows.Forms.ComboBox();
            this.BTN_modifierMotDePasse = new System.Windows.Forms.Button();
            this.BTN_reinitMotDePasse = new System.Windows.Forms.Button();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.LBL_prenom = new System.Windows.Forms.Label();
            this.LBL_nom = new System.Windows.Forms.Label();
            this.TXB_nom = new System.Windows.Forms.TextBox();
            this.TXB_prenom = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LBL_infosUtilisateurs
            // 
            this.LBL_infosUtilisateurs.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_infosUtilisateurs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_infosUtilisateurs.BackColor = System.Drawing.Color.Transparent;
            this.LBL_infosUtilisateurs.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_infosUtilisateurs.EpaisseurLigne = 2;
            this.LBL_infosUtilisateurs.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_infosUtilisateurs.ForeColor = System.Drawing.Color.Gray;
            this.LBL_infosUtilisateurs.Location = new System.Drawing.Point(4, 5);
            this.LBL_infosUtilisateurs.Name = "LBL_infosUtilisateurs";
            this.LBL_infosUtilisateurs.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_infosUtilisateurs.Size = new System.Drawing.Size(364, 43);
            this.LBL_infosUtilisateurs.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_infosUtilisateurs.TabIndex = 71;
            this.LBL_infosUtilisateurs.Text = "Informations utilisateur";
            // 
            // LBL_Identifiant
            // 
            this.LBL_Identifiant.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_Identifiant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_Identifiant.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Identifiant.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_Identifiant.EpaisseurLigne = 2;
            this.LBL_Identifiant.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_Identifiant.ForeColor = System.Drawing.Color.Gray;
            this.LBL_Identifiant.Location = new System.Drawing.Point(4, 111);
            this.LBL_Identifiant.Name = "LBL_Identifiant";
            this.LBL_Identifiant.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_Identifiant.Size = new System.Drawing.Size(364, 43);
            this.LBL_Identifiant.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_Identifiant.TabIndex = 72;
            this.LBL_Identifiant.Text = "Identifiants";
            // 
            // LBL_groupe
            // 
            this.LBL_groupe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_groupe.Location = new System.Drawing.Point(12, 184);
            this.LBL_groupe.Name = "LBL_groupe";
            this.LBL_groupe.Size = new System.Drawing.Size(100, 23);
            this.LBL_groupe.TabIndex = 74;
            this.LBL_groupe.Text = "Groupe :";
            this.LBL_groupe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_ID
            // 
            this.LBL_ID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ID.Location = new System.Drawing.Point(12, 157);
            this.LBL_ID.Name = "LBL_ID";
            this.LBL_ID.Size = new System.Drawing.Size(100, 23);
            this.LBL_ID.TabIndex = 73;
            this.LBL_ID.Text = "ID :";
            this.LBL_ID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXB_ID
            // 
            this.TXB_ID.Location = new System.Drawing.Point(118, 159);
            this.TXB_ID.Name = "TXB_ID";
            this.TXB_ID.Size = new System.Drawing.Size(196, 20);
            this.TXB_ID.TabIndex = 75;
            // 
            // CMB_groupe
            // 
            this.CMB_groupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_groupe.FormattingEnabled = true;
            this.CMB_groupe.Location = new System.Drawing.Point(118, 186);
            this.CMB_groupe.Name = "CMB_groupe";
            this.CMB_groupe.Size = new System.Drawing.Size(196, 21);
            this.CMB_groupe.TabIndex = 76;
            // 
            // BTN_modifierMotDePasse
            // 
            this.BTN_modifierMotDePasse.Location = new System.Drawing.Point(219, 213);
            this.BTN_modifierMotDePasse.Name = "BTN_modifierMotDePasse";
            this.BTN_modifierMotDePasse.Size = new System.Drawing.Size(95, 40);
            this.BTN_modifierMotDePasse.TabIndex = 77;
            this.BTN_modifierMotDePasse.Text = "Modifier mot de passe";
            this.BTN_modifierMotDePasse.UseVisualStyleBackColor = true;
            this.BTN_modifierMotDePasse.Click += new System.EventHandler(this.BTN_modifierMotDePasse_Click);
            // 
            // BTN_reinitMotDePasse
            // 
            this.BTN_reinitMotDePasse.Location = new System.Drawing.Point(118, 213);
            this.BTN_reinitMotDePasse.Name = "BTN_reinitMotDePasse";
            this.BTN_reinitMotDePasse.Size = new System.Drawing.Size(95, 40);
            this.BTN_reinitMotDePasse.TabIndex = 78;
            this.BTN_reinitMotDePasse.Text = "Reinitialiser mot de passe";
            this.BTN_reinitMotDePasse.UseVisualStyleBackColor = true;
            this.BTN_reinitMotDePasse.Click += new System.EventHandler(this.BTN_reinitMotDePasse_Click);
            // 
            // BTN_valider
            // 
            this.BTN_valider.Location = new System.Drawing.Point(285, 294);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 79;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(204, 294);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 80;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // LBL_prenom
            // 
            this.LBL_prenom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_prenom.Location = new System.Drawing.Point(12, 78);
            this.LBL_prenom.Name = "LBL_prenom";
            this.LBL_prenom.Size = new System.Drawing.Size(100, 23);
            this.LBL_prenom.TabIndex = 82;
            this.LBL_prenom.Text = "Prénom :";
            this.LBL_prenom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_nom
            // 
            this.LBL_nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nom.Location = new System.Drawing.Point(12, 51);
            this.LBL_nom.Name = "LBL_nom";
            this.LBL_nom.Size = new System.Drawing.Size(100, 23);
            this.LBL_nom.TabIndex = 81;
            this.LBL_nom.Text = "Nom :";
            this.LBL_nom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXB_nom
            // 
            this.TXB_nom.Location = new System.Drawing.Point(118, 53);
            this.TXB_nom.Name = "TXB_nom";
            this.TXB_nom.Size = new System.Drawing.Size(196, 20);
            this.TXB_nom.TabIndex = 83;
            // 
            // TXB_prenom
            // 
            this.TXB_prenom.Location = new System.Drawing.Point(118, 80);
            this.TXB_prenom.Name = "TXB_prenom";
            this.TXB_prenom.Size = new System.Drawing.Size(196, 20);
            this.TXB_prenom.TabIndex = 84;
            // 
            // FRM_paramsUtilisateur
            // 
            this.AcceptButton = this.BTN_valider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(372, 329);
            this.Controls.Add(this.TXB_prenom);
            this.Controls.Add(this.TXB_nom);
            this.Controls.Add(this.LBL_prenom);
            this.Controls.Add(this.LBL_nom);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.BTN_reinitMotDePasse);
            this.Controls.Add(this.BTN_modifierMotDePasse);
            this.Controls.Add(this.CMB_groupe);
            this.Controls.Add(this.TXB_ID);
            this.Controls.Add(this.LBL_groupe);
            this.Controls.Add(this.LBL_ID);
            this.Controls.Add(this.LBL_Identifiant);
            this.Controls.Add(this.LBL_infosUtilisateurs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_paramsUtilisateur";
            this.ShowIcon = false;
            this.Text = "Paramètres de l'utilisateur";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SOFT_DESIGNUI.Label.GraphicLabel LBL_infosUtilisateurs;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_Identifiant;
        private System.Windows.Forms.Label LBL_groupe;
        private System.Windows.Forms.Label LBL_ID;
        private System.Windows.Forms.TextBox TXB_ID;
        private System.Windows.Forms.ComboBox CMB_groupe;
        private System.Windows.Forms.Button BTN_modifierMotDePasse;
        private System.Windows.Forms.Button BTN_reinitMotDePasse;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.Label LBL_prenom;
        private System.Windows.Forms.Label LBL_nom;
        private System.Windows.Forms.TextBox TXB_nom;
        private System.Windows.Forms.TextBox TXB_prenom;
    }
}
