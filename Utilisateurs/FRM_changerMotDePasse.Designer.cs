namespace Utilisateurs
{
    partial class FRM_changerMotDePasse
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
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.TXB_confirmerMDP = new System.Windows.Forms.TextBox();
            this.TXB_MDP = new System.Windows.Forms.TextBox();
            this.LBL_confirmerMDP = new System.Windows.Forms.Label();
            this.LBL_mdp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(154, 71);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 17;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.Location = new System.Drawing.Point(235, 71);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 16;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // TXB_confirmerMDP
            // 
            this.TXB_confirmerMDP.Location = new System.Drawing.Point(145, 35);
            this.TXB_confirmerMDP.MaxLength = 20;
            this.TXB_confirmerMDP.Name = "TXB_confirmerMDP";
            this.TXB_confirmerMDP.Size = new System.Drawing.Size(167, 20);
            this.TXB_confirmerMDP.TabIndex = 15;
            this.TXB_confirmerMDP.UseSystemPasswordChar = true;
            // 
            // TXB_MDP
            // 
            this.TXB_MDP.Location = new System.Drawing.Point(145, 8);
            this.TXB_MDP.MaxLength = 20;
            this.TXB_MDP.Name = "TXB_MDP";
            this.TXB_MDP.Size = new System.Drawing.Size(167, 20);
            this.TXB_MDP.TabIndex = 14;
            this.TXB_MDP.UseSystemPasswordChar = true;
            // 
            // LBL_confirmerMDP
            // 
            this.LBL_confirmerMDP.Location = new System.Drawing.Point(12, 35);
            this.LBL_confirmerMDP.Name = "LBL_confirmerMDP";
            this.LBL_confirmerMDP.Size = new System.Drawing.Size(126, 19);
            this.LBL_confirmerMDP.TabIndex = 13;
            this.LBL_confirmerMDP.Text = "Confirmer mot de passe :";
            this.LBL_confirmerMDP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBL_mdp
            // 
            this.LBL_mdp.Location = new System.Drawing.Point(12, 8);
            this.LBL_mdp.Name = "LBL_mdp";
            this.LBL_mdp.Size = new System.Drawing.Size(126, 19);
            this.LBL_mdp.TabIndex = 12;
            this.LBL_mdp.Text = "Mot de passe :";
            this.LBL_mdp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FRM_changerMotDePasse
            // 
            this.AcceptButton = this.BTN_valider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(322, 106);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.TXB_confirmerMDP);
            this.Controls.Add(this.TXB_MDP);
            this.Controls.Add(this.LBL_confirmerMDP);
            this.Controls.Add(this.LBL_mdp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_changerMotDePasse";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Changer le mot de passe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.TextBox TXB_confirmerMDP;
        private System.Windows.Forms.TextBox TXB_MDP;
        private System.Windows.Forms.Label LBL_confirmerMDP;
        private System.Windows.Forms.Label LBL_mdp;
    }
}
