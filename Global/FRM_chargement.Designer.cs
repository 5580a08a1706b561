namespace Global
{
    partial class FRM_chargement
    {
        private System.ComponentModel.IContainer components = null;
        private CTRL_chargement ctrL_chargement;
        private System.Windows.Forms.Label LBL_chargement;
        private System.Windows.Forms.Panel PNL_chargement;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LBL_chargement = new System.Windows.Forms.Label();
            this.ctrL_chargement = new CTRL_chargement();
            this.PNL_chargement = new System.Windows.Forms.Panel();
            this.PNL_chargement.SuspendLayout();
            this.SuspendLayout();
            // 
            // LBL_chargement
            // 
            this.LBL_chargement.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBL_chargement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_chargement.Location = new System.Drawing.Point(0, 0);
            this.LBL_chargement.Name = "LBL_chargement";
            this.LBL_chargement.Size = new System.Drawing.Size(351, 34);
            this.LBL_chargement.TabIndex = 1;
            this.LBL_chargement.Text = "Chargement";
            this.LBL_chargement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrL_chargement
            // 
            this.ctrL_chargement.CouleurActif = System.Drawing.Color.FromArgb(204, 0, 0);
            this.ctrL_chargement.CouleurInactif = System.Drawing.Color.FromArgb(245, 200, 190);
            this.ctrL_chargement.Division = 10;
            this.ctrL_chargement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrL_chargement.ForeColor = System.Drawing.Color.Indigo;
            this.ctrL_chargement.Location = new System.Drawing.Point(0, 34);
            this.ctrL_chargement.Margin = new System.Windows.Forms.Padding(10, 8, 3, 10);
            this.ctrL_chargement.Maximum = 100;
            this.ctrL_chargement.ModeBoucle = false;
            this.ctrL_chargement.Name = "ctrL_chargement";
            this.ctrL_chargement.Size = new System.Drawing.Size(351, 24);
            this.ctrL_chargement.TabIndex = 0;
            this.ctrL_chargement.Valeur = 0;
            // 
            // PNL_chargement
            // 
            this.PNL_chargement.Controls.Add(this.ctrL_chargement);
            this.PNL_chargement.Controls.Add(this.LBL_chargement);
            this.PNL_chargement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_chargement.Location = new System.Drawing.Point(0, 0);
            this.PNL_chargement.Name = "PNL_chargement";
            this.PNL_chargement.Size = new System.Drawing.Size(351, 65);
            this.PNL_chargement.TabIndex = 2;
            // 
            // FRM_chargement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(351, 65);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_chargement);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_chargement";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chargement";
            this.PNL_chargement.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
