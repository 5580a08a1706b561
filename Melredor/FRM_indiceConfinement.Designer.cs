namespace Melredor
{
    partial class FRM_indiceConfinement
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
            this.PLN_indice = new Melredor.CTRL_planning();
            this.PNL_boutons = new System.Windows.Forms.Panel();
            this.BTN_gestionModele = new System.Windows.Forms.Button();
            this.BTN_chargerModele = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.PNL_outils = new System.Windows.Forms.Panel();
            this.BTN_selectionnerTout = new System.Windows.Forms.Button();
            this.BTN_effacer = new System.Windows.Forms.Button();
            this.PNL_planning = new System.Windows.Forms.Panel();
            this.PNL_commentaires = new System.Windows.Forms.Panel();
            this.GL_Commentaires = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.TC_commentaires = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.PNL_boutons.SuspendLayout();
            this.PNL_outils.SuspendLayout();
            this.PNL_planning.SuspendLayout();
            this.PNL_commentaires.SuspendLayout();
            this.TC_commentaires.SuspendLayout();
            this.SuspendLayout();
            // 
            // PLN_indice
            // 
            this.PLN_indice.CopyButtonText = "Copier";
            this.PLN_indice.DateDepart = new System.DateTime(2017, 7, 28, 0, 0, 0, 0);
            this.PLN_indice.DateFin = new System.DateTime(2017, 8, 4, 0, 0, 0, 0);
            this.PLN_indice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PLN_indice.FormatJour = "ddd\ndd/MM/yy";
            this.PLN_indice.ImageSuppression = null;
            this.PLN_indice.Location = new System.Drawing.Point(0, 0);
            this.PLN_indice.ModeSemaine = true;
            this.PLN_indice.Name = "PLN_indice";
            this.PLN_indice.Size = new System.Drawing.Size(779, 346);
            this.PLN_indice.TabIndex = 0;
            // 
            // PNL_boutons
            // 
            this.PNL_boutons.Controls.Add(this.BTN_gestionModele);
            this.PNL_boutons.Controls.Add(this.BTN_chargerModele);
            this.PNL_boutons.Controls.Add(this.BTN_annuler);
            this.PNL_boutons.Controls.Add(this.BTN_valider);
            this.PNL_boutons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_boutons.Location = new System.Drawing.Point(0, 520);
            this.PNL_boutons.Name = "PNL_boutons";
            this.PNL_boutons.Size = new System.Drawing.Size(779, 37);
            this.PNL_boutons.TabIndex = 1;
            // 
            // BTN_gestionModele
            // 
            this.BTN_gestionModele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_gestionModele.Location = new System.Drawing.Point(139, 8);
            this.BTN_gestionModele.Name = "BTN_gestionModele";
            this.BTN_gestionModele.Size = new System.Drawing.Size(126, 23);
            this.BTN_gestionModele.TabIndex = 3;
            this.BTN_gestionModele.Text = "Gestion modèle";
            this.BTN_gestionModele.UseVisualStyleBackColor = true;
            this.BTN_gestionModele.Visible = false;
            this.BTN_gestionModele.Click += new System.EventHandler(this.BTN_gestionModele_Click);
            // 
            // BTN_chargerModele
            // 
            this.BTN_chargerModele.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_chargerModele.Location = new System.Drawing.Point(7, 8);
            this.BTN_chargerModele.Name = "BTN_chargerModele";
            this.BTN_chargerModele.Size = new System.Drawing.Size(126, 23);
            this.BTN_chargerModele.TabIndex = 2;
            this.BTN_chargerModele.Text = "Charger modèle";
            this.BTN_chargerModele.UseVisualStyleBackColor = true;
            this.BTN_chargerModele.Click += new System.EventHandler(this.BTN_chargerModele_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(615, 8);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 1;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.Location = new System.Drawing.Point(696, 8);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 0;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // PNL_outils
            // 
            this.PNL_outils.Controls.Add(this.BTN_selectionnerTout);
            this.PNL_outils.Controls.Add(this.BTN_effacer);
            this.PNL_outils.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_outils.Location = new System.Drawing.Point(0, 0);
            this.PNL_outils.Name = "PNL_outils";
            this.PNL_outils.Size = new System.Drawing.Size(779, 33);
            this.PNL_outils.TabIndex = 2;
            // 
            // BTN_selectionnerTout
            // 
            this.BTN_selectionnerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_selectionnerTout.Location = new System.Drawing.Point(580, 5);
            this.BTN_selectionnerTout.Name = "BTN_selectionnerTout";
            this.BTN_selectionnerTout.Size = new System.Drawing.Size(110, 23);
            this.BTN_selectionnerTout.TabIndex = 5;
            this.BTN_selectionnerTout.Text = "Sélectionner tout";
            this.BTN_selectionnerTout.UseVisualStyleBackColor = true;
            this.BTN_selectionnerTout.Click += new System.EventHandler(this.BTN_selectionnerTout_Click);
            // 
            // BTN_effacer
            // 
            this.BTN_effacer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_effacer.Location = new System.Drawing.Point(696, 5);
            this.BTN_effacer.Name = "BTN_effacer";
            this.BTN_effacer.Size = new System.Drawing.Size(75, 23);
            this.BTN_effacer.TabIndex = 4;
            this.BTN_effacer.Text = "Effacer";
            this.BTN_effacer.UseVisualStyleBackColor = true;
            this.BTN_effacer.Click += new System.EventHandler(this.BTN_effacer_Click);
            // 
            // PNL_planning
            // 
            this.PNL_planning.Controls.Add(this.PLN_indice);
            this.PNL_planning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_planning.Location = new System.Drawing.Point(0, 33);
            this.PNL_planning.Name = "PNL_planning";
            this.PNL_planning.Size = new System.Drawing.Size(779, 346);
            this.PNL_planning.TabIndex = 3;
            // 
            // PNL_commentaires
            // 
            this.PNL_commentaires.Controls.Add(this.TC_commentaires);
            this.PNL_commentaires.Controls.Add(this.GL_Commentaires);
            this.PNL_commentaires.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_commentaires.Location = new System.Drawing.Point(0, 379);
            this.PNL_commentaires.Name = "PNL_commentaires";
            this.PNL_commentaires.Size = new System.Drawing.Size(779, 141);
            this.PNL_commentaires.TabIndex = 1;
            this.PNL_commentaires.Visible = false;
            // 
            // GL_Commentaires
            // 
            this.GL_Commentaires.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.GL_Commentaires.BackColor = System.Drawing.Color.White;
            this.GL_Commentaires.CouleurLigne = System.Drawing.Color.Gray;
            this.GL_Commentaires.Cursor = System.Windows.Forms.Cursors.Default;
            this.GL_Commentaires.Dock = System.Windows.Forms.DockStyle.Top;
            this.GL_Commentaires.EpaisseurLigne = 2;
            this.GL_Commentaires.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GL_Commentaires.ForeColor = System.Drawing.Color.Gray;
            this.GL_Commentaires.Location = new System.Drawing.Point(0, 0);
            this.GL_Commentaires.Margin = new System.Windows.Forms.Padding(4);
            this.GL_Commentaires.Name = "GL_Commentaires";
            this.GL_Commentaires.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.GL_Commentaires.Size = new System.Drawing.Size(779, 28);
            this.GL_Commentaires.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.GL_Commentaires.TabIndex = 67;
            this.GL_Commentaires.Text = "Commentaires";
            // 
            // TC_commentaires
            // 
            this.TC_commentaires.Controls.Add(this.tabPage1);
            this.TC_commentaires.Controls.Add(this.tabPage2);
            this.TC_commentaires.Location = new System.Drawing.Point(7, 35);
            this.TC_commentaires.Name = "TC_commentaires";
            this.TC_commentaires.SelectedIndex = 0;
            this.TC_commentaires.Size = new System.Drawing.Size(760, 100);
            this.TC_commentaires.TabIndex = 68;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 74);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(192, 74);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // FRM_indiceConfinement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(779, 557);
            this.Controls.Add(this.PNL_planning);
            this.Controls.Add(this.PNL_commentaires);
            this.Controls.Add(this.PNL_outils);
            this.Controls.Add(this.PNL_boutons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_indiceConfinement";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indice de confinement";
            this.PNL_boutons.ResumeLayout(false);
            this.PNL_outils.ResumeLayout(false);
            this.PNL_planning.ResumeLayout(false);
            this.PNL_commentaires.ResumeLayout(false);
            this.TC_commentaires.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CTRL_planning PLN_indice;
        private System.Windows.Forms.Panel PNL_boutons;
        private System.Windows.Forms.Button BTN_annuler;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Panel PNL_outils;
        private System.Windows.Forms.Panel PNL_planning;
        private System.Windows.Forms.Button BTN_gestionModele;
        private System.Windows.Forms.Button BTN_chargerModele;
        private System.Windows.Forms.Button BTN_selectionnerTout;
        private System.Windows.Forms.Button BTN_effacer;
        private System.Windows.Forms.Panel PNL_commentaires;
        private SOFT_DESIGNUI.Label.GraphicLabel GL_Commentaires;
        private System.Windows.Forms.TabControl TC_commentaires;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
    }
}
