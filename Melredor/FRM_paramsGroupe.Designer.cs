namespace Melredor
{
    partial class FRM_paramsGroupe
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

        private void InitializeComponent()
        {
            this.LBL_listeDroits = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.LBL_infosGroupe = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_nom = new System.Windows.Forms.Label();
            this.LBL_description = new System.Windows.Forms.Label();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.LV_droits = new System.Windows.Forms.ListView();
            this.TXB_nom = new System.Windows.Forms.TextBox();
            this.TXB_description = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LBL_listeDroits
            // 
            this.LBL_listeDroits.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_listeDroits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_listeDroits.BackColor = System.Drawing.Color.Transparent;
            this.LBL_listeDroits.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_listeDroits.EpaisseurLigne = 2;
            this.LBL_listeDroits.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_listeDroits.ForeColor = System.Drawing.Color.Gray;
            this.LBL_listeDroits.Location = new System.Drawing.Point(2, 162);
            this.LBL_listeDroits.Name = "LBL_listeDroits";
            this.LBL_listeDroits.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_listeDroits.Size = new System.Drawing.Size(424, 43);
            this.LBL_listeDroits.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_listeDroits.TabIndex = 67;
            this.LBL_listeDroits.Text = "Liste des droits";
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.Location = new System.Drawing.Point(337, 386);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 69;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // LBL_infosGroupe
            // 
            this.LBL_infosGroupe.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_infosGroupe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_infosGroupe.BackColor = System.Drawing.Color.Transparent;
            this.LBL_infosGroupe.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_infosGroupe.EpaisseurLigne = 2;
            this.LBL_infosGroupe.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_infosGroupe.ForeColor = System.Drawing.Color.Gray;
            this.LBL_infosGroupe.Location = new System.Drawing.Point(2, 6);
            this.LBL_infosGroupe.Name = "LBL_infosGroupe";
            this.LBL_infosGroupe.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_infosGroupe.Size = new System.Drawing.Size(424, 43);
            this.LBL_infosGroupe.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_infosGroupe.TabIndex = 70;
            this.LBL_infosGroupe.Text = "Informations du groupe";
            // 
            // LBL_nom
            // 
            this.LBL_nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nom.Location = new System.Drawing.Point(35, 45);
            this.LBL_nom.Name = "LBL_nom";
            this.LBL_nom.Size = new System.Drawing.Size(100, 23);
            this.LBL_nom.TabIndex = 71;
            this.LBL_nom.Text = "Nom :";
            this.LBL_nom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_description
            // 
            this.LBL_description.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_description.Location = new System.Drawing.Point(35, 72);
            this.LBL_description.Name = "LBL_description";
            this.LBL_description.Size = new System.Drawing.Size(100, 23);
            this.LBL_description.TabIndex = 72;
            this.LBL_description.Text = "Description :";
            this.LBL_description.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(256, 386);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 73;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // LV_droits
            // 
            this.LV_droits.CheckBoxes = true;
            this.LV_droits.Location = new System.Drawing.Point(16, 208);
            this.LV_droits.Name = "LV_droits";
            this.LV_droits.Size = new System.Drawing.Size(396, 169);
            this.LV_droits.TabIndex = 74;
            this.LV_droits.UseCompatibleStateImageBehavior = false;
            this.LV_droits.View = System.Windows.Forms.View.List;
            // 
            // TXB_nom
            // 
            this.TXB_nom.Location = new System.Drawing.Point(141, 47);
            this.TXB_nom.Name = "TXB_nom";
            this.TXB_nom.Size = new System.Drawing.Size(271, 20);
            this.TXB_nom.TabIndex = 75;
            // 
            // TXB_description
            // 
            this.TXB_description.Location = new System.Drawing.Point(141, 73);
            this.TXB_description.Multiline = true;
            this.TXB_description.Name = "TXB_description";
            this.TXB_description.Size = new System.Drawing.Size(271, 83);
            this.TXB_description.TabIndex = 76;
            // 
            // FRM_paramsGroupe
            // 
            this.AcceptButton = this.BTN_valider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(429, 421);
            this.Controls.Add(this.TXB_description);
            this.Controls.Add(this.TXB_nom);
            this.Controls.Add(this.LV_droits);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.LBL_description);
            this.Controls.Add(this.LBL_nom);
            this.Controls.Add(this.LBL_infosGroupe);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.LBL_listeDroits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_paramsGroupe";
            this.ShowIcon = false;
            this.Text = "Paramètres du groupe";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SOFT_DESIGNUI.Label.GraphicLabel LBL_listeDroits;
        private System.Windows.Forms.Button BTN_valider;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_infosGroupe;
        private System.Windows.Forms.Label LBL_nom;
        private System.Windows.Forms.Label LBL_description;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.ListView LV_droits;
        private System.Windows.Forms.TextBox TXB_nom;
        private System.Windows.Forms.TextBox TXB_description;
    }
}
