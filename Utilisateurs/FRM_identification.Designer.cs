namespace Utilisateurs
{
    partial class FRM_identification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_identification));
            this.LBL_identifiant = new System.Windows.Forms.Label();
            this.LBL_motDePasse = new System.Windows.Forms.Label();
            this.TXB_identifiant = new System.Windows.Forms.TextBox();
            this.TXB_motDePasse = new System.Windows.Forms.TextBox();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_identifiant
            // 
            this.LBL_identifiant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_identifiant.Location = new System.Drawing.Point(6, 17);
            this.LBL_identifiant.Name = "LBL_identifiant";
            this.LBL_identifiant.Size = new System.Drawing.Size(159, 23);
            this.LBL_identifiant.TabIndex = 0;
            this.LBL_identifiant.Text = "Identifiant :";
            this.LBL_identifiant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_motDePasse
            // 
            this.LBL_motDePasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_motDePasse.Location = new System.Drawing.Point(3, 52);
            this.LBL_motDePasse.Name = "LBL_motDePasse";
            this.LBL_motDePasse.Size = new System.Drawing.Size(162, 23);
            this.LBL_motDePasse.TabIndex = 1;
            this.LBL_motDePasse.Text = "Mot de passe :";
            this.LBL_motDePasse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXB_identifiant
            // 
            this.TXB_identifiant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_identifiant.Location = new System.Drawing.Point(171, 17);
            this.TXB_identifiant.Name = "TXB_identifiant";
            this.TXB_identifiant.Size = new System.Drawing.Size(163, 23);
            this.TXB_identifiant.TabIndex = 2;
            // 
            // TXB_motDePasse
            // 
            this.TXB_motDePasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXB_motDePasse.Location = new System.Drawing.Point(171, 52);
            this.TXB_motDePasse.Name = "TXB_motDePasse";
            this.TXB_motDePasse.Size = new System.Drawing.Size(163, 23);
            this.TXB_motDePasse.TabIndex = 3;
            this.TXB_motDePasse.UseSystemPasswordChar = true;
            // 
            // BTN_valider
            // 
            this.BTN_valider.Location = new System.Drawing.Point(258, 90);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 4;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(177, 90);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 5;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // FRM_identification
            // 
            this.AcceptButton = this.BTN_valider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(350, 125);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.TXB_motDePasse);
            this.Controls.Add(this.TXB_identifiant);
            this.Controls.Add(this.LBL_motDePasse);
            this.Controls.Add(this.LBL_identifiant);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_identification";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Identification";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LBL_identifiant;
        private System.Windows.Forms.Label LBL_motDePasse;
        private System.Windows.Forms.TextBox TXB_identifiant;
        private System.Windows.Forms.TextBox TXB_motDePasse;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Button BTN_annuler;
    }
}
