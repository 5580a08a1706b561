namespace NormeLia
{
    partial class KV_F_SelectionPolice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NUD_Taille = new System.Windows.Forms.NumericUpDown();
            this.LBL_Taille = new System.Windows.Forms.Label();
            this.CMB_Style = new System.Windows.Forms.ComboBox();
            this.LBL_Style = new System.Windows.Forms.Label();
            this.LBL_Police = new System.Windows.Forms.Label();
            this.BTN_Annuler = new System.Windows.Forms.Button();
            this.BTN_Valider = new System.Windows.Forms.Button();
            this.CMB_ChoixPolice = new FontCombo.FontComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Taille)).BeginInit();
            this.SuspendLayout();
            // 
            // NUD_Taille
            // 
            this.NUD_Taille.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_Taille.Location = new System.Drawing.Point(217, 83);
            this.NUD_Taille.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Taille.Name = "NUD_Taille";
            this.NUD_Taille.Size = new System.Drawing.Size(121, 20);
            this.NUD_Taille.TabIndex = 14;
            this.NUD_Taille.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // LBL_Taille
            // 
            this.LBL_Taille.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Taille.AutoSize = true;
            this.LBL_Taille.Location = new System.Drawing.Point(12, 85);
            this.LBL_Taille.Name = "LBL_Taille";
            this.LBL_Taille.Size = new System.Drawing.Size(35, 13);
            this.LBL_Taille.TabIndex = 13;
            this.LBL_Taille.Text = "label1";
            // 
            // CMB_Style
            // 
            this.CMB_Style.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_Style.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Style.FormattingEnabled = true;
            this.CMB_Style.Location = new System.Drawing.Point(217, 56);
            this.CMB_Style.Name = "CMB_Style";
            this.CMB_Style.Size = new System.Drawing.Size(121, 21);
            this.CMB_Style.TabIndex = 12;
            // 
            // LBL_Style
            // 
            this.LBL_Style.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Style.AutoSize = true;
            this.LBL_Style.Location = new System.Drawing.Point(12, 59);
            this.LBL_Style.Name = "LBL_Style";
            this.LBL_Style.Size = new System.Drawing.Size(35, 13);
            this.LBL_Style.TabIndex = 11;
            this.LBL_Style.Text = "label1";
            // 
            // LBL_Police
            // 
            this.LBL_Police.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Police.AutoSize = true;
            this.LBL_Police.Location = new System.Drawing.Point(12, 10);
            this.LBL_Police.Name = "LBL_Police";
            this.LBL_Police.Size = new System.Drawing.Size(35, 13);
            this.LBL_Police.TabIndex = 10;
            this.LBL_Police.Text = "label1";
            // 
            // BTN_Annuler
            // 
            this.BTN_Annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_Annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Annuler.Location = new System.Drawing.Point(12, 114);
            this.BTN_Annuler.Name = "BTN_Annuler";
            this.BTN_Annuler.Size = new System.Drawing.Size(121, 23);
            this.BTN_Annuler.TabIndex = 9;
            this.BTN_Annuler.Text = "button2";
            this.BTN_Annuler.UseVisualStyleBackColor = true;
            // 
            // BTN_Valider
            // 
            this.BTN_Valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Valider.Location = new System.Drawing.Point(217, 114);
            this.BTN_Valider.Name = "BTN_Valider";
            this.BTN_Valider.Size = new System.Drawing.Size(121, 23);
            this.BTN_Valider.TabIndex = 8;
            this.BTN_Valider.Text = "button1";
            this.BTN_Valider.UseVisualStyleBackColor = true;
            this.BTN_Valider.Click += new System.EventHandler(this.BTN_Valider_Click);
            // 
            // CMB_ChoixPolice
            // 
            this.CMB_ChoixPolice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_ChoixPolice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CMB_ChoixPolice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_ChoixPolice.FormattingEnabled = true;
            this.CMB_ChoixPolice.IntegralHeight = false;
            this.CMB_ChoixPolice.Location = new System.Drawing.Point(12, 29);
            this.CMB_ChoixPolice.MaxDropDownItems = 20;
            this.CMB_ChoixPolice.Name = "CMB_ChoixPolice";
            this.CMB_ChoixPolice.Size = new System.Drawing.Size(326, 21);
            this.CMB_ChoixPolice.TabIndex = 15;
            // 
            // KV_F_SelectionPolice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 149);
            this.Controls.Add(this.CMB_ChoixPolice);
            this.Controls.Add(this.NUD_Taille);
            this.Controls.Add(this.LBL_Taille);
            this.Controls.Add(this.CMB_Style);
            this.Controls.Add(this.LBL_Style);
            this.Controls.Add(this.LBL_Police);
            this.Controls.Add(this.BTN_Annuler);
            this.Controls.Add(this.BTN_Valider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KV_F_SelectionPolice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KV_F_SelectionPolice";
            this.Load += new System.EventHandler(this.F_SelectionPolice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Taille)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown NUD_Taille;
        private System.Windows.Forms.Label LBL_Taille;
        private System.Windows.Forms.ComboBox CMB_Style;
        private System.Windows.Forms.Label LBL_Style;
        private System.Windows.Forms.Label LBL_Police;
        private System.Windows.Forms.Button BTN_Annuler;
        private System.Windows.Forms.Button BTN_Valider;
        private FontCombo.FontComboBox CMB_ChoixPolice;
    }
}
