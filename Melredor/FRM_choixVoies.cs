/*
 * Shows the channels of every campaign in a loaded campaign file as a checklist grouped by
 * campaign, with a read-only summary of name, overall period, device and total point count. The
 * constructor fills the list from the file, with every channel checked. When the dialog is closed
 * with OK, the caller reads Campagnes. That getter rewrites each returned campaign's channel lists
 * so they hold only the checked channels.
 */
namespace Melredor
{
    public class FRM_choixVoies : System.Windows.Forms.Form
    {
        #region Champs privés

        /// <summary>
        /// Campaign file passed to the constructor and read once by InitialiserDonnees to build the
        /// list and the summary.
        /// </summary>
        private Campagnes.FichierCampagnes _fichier;

        #endregion
        #region Propriétes

        public Campagnes.Campagne[] Campagnes
        {
            // Builds the result from the checked items. Each item's group Tag gives its campaign
            // and its own Tag gives its channel. Campaigns with no checked channel are neither
            // returned nor modified.
            get
            {
                System.Collections.Generic.List<Campagnes.Campagne> campagnes = new System.Collections.Generic.List<Campagnes.Campagne>();
                foreach (System.Windows.Forms.ListViewItem item in LV_voies.CheckedItems)
                {
                    Campagnes.Campagne campagne = item.Group.Tag as Campagnes.Campagne;
                    Campagnes.Voie voie = item.Tag as Campagnes.Voie;

                    // The first time a campaign is met, its Voies and VoiesCalculer lists are
                    // emptied, so Voies ends up holding only the checked channels, in list order.
                    // Because the item Tags still hold the Voie objects, calling the getter again
                    // rebuilds the same lists.
                    if (!campagnes.Contains(campagne))
                    {
                        campagne.Voies.Clear();
                        campagne.VoiesCalculer.Clear();

                        campagnes.Add(campagne);
                    }

                    campagne.Voies.Add(voie);
                }
                return campagnes.ToArray();
            }
        }

        #endregion
        #region Constructeurs

        public FRM_choixVoies(Campagnes.FichierCampagnes fFichier)
        {
            // The file is stored before the controls are created. InitialiserDonnees runs last
            // because it fills controls that InitializeComponent creates.
            _fichier = fFichier;
            InitializeComponent();

            AppliquerTheme();
            AppliquerTraduction();
            AppliquerLicence();
            
            InitialiserDonnees();
        }

        #endregion
        #region Méthodes publiques

        /// <summary>Cette méthode permet d'appliquer le thème graphique en cours sur la form.</summary>
        public void AppliquerTheme()
        {
            Icon = Global.OptionsGraphiques.RecupIcone();
        }

        /// <summary>Cette méthode permet d'appliquer la langue en cours sur la form.</summary>
        public void AppliquerTraduction()
        {
            Text = Global.OptionsGenerales.NomApplication;

            CTRL_entete.Texte = Global.OptionsRegionales.RecupTraduction("Trad_SelectionVoies", "");
            LBL_campagne.Text = Global.OptionsRegionales.RecupTraduction("Trad_Campagne", "");
            LBL_nom.Text = Global.OptionsRegionales.RecupTraduction("Trad_Nom", "") + " : ";
            LBL_periode.Text = Global.OptionsRegionales.RecupTraduction("Trad_periode", "") + " : ";
            LBL_appareil.Text = Global.OptionsRegionales.RecupTraduction("Trad_Appareil", "") + " : ";
            LBL_nbEnregistrement.Text = Global.OptionsRegionales.RecupTraduction("Trad_NbPoint", "") + " : ";
            LBL_voies.Text = Global.OptionsRegionales.RecupTraduction("Trad_voies", "");
            BTN_valider.Text = Global.OptionsRegionales.RecupTraduction("Trad_Valider", "");
            BTN_annuler.Text = Global.OptionsRegionales.RecupTraduction("Trad_Annuler", "");
        }

        /// <summary>Cette méthode permet de gérer la licence.</summary>
        public void AppliquerLicence()
        {
            // Solo and Pro show Valider, while Demo and Aucune hide it, so no OK result can be
            // produced through that button. Any other value leaves the designer visibility
            // unchanged.
            switch (Global.OptionsGenerales.TypeLicence)
            {
                case Global.Licence.TypesLicence.Solo:
                case Global.Licence.TypesLicence.Pro:
                    BTN_valider.Visible = true;
                break;

                case Global.Licence.TypesLicence.Demo:
                case Global.Licence.TypesLicence.Aucune:
                    BTN_valider.Visible = false;
                break;
            }
        }

        #endregion
        #region Méthodes privées

        /// <summary>Cette méthode permet d'initialiser les controles à l'aide des champs Campagnes de la classe FichierCampagnes.Campagne.</summary>
        public void InitialiserDonnees()
        {
            // Sentinels for the period: the first campaign's start date replaces minDate and its
            // end date replaces maxDate if later. For example, campaigns running 2010-03-01 to
            // 2010-03-05 and 2010-02-20 to 2010-03-02 give the period 2010-02-20 to 2010-03-05.
            System.DateTime minDate = new System.DateTime(9999, 1, 1);
            System.DateTime maxDate = new System.DateTime(2000, 1, 1);
            uint nbPoints = 0;

            foreach (Campagnes.Campagne campagne in _fichier.Campagnes)
            {
                // The group key is the campaign code and its header is NomModifier. The Tag lets
                // the Campagnes getter map items back to their campaign.
                System.Windows.Forms.ListViewGroup vGroupe = new System.Windows.Forms.ListViewGroup(campagne.Code.ToString(), campagne.NomModifier);
                vGroupe.Tag = campagne;
                LV_voies.Groups.Add(vGroupe);

                foreach (Campagnes.Voie voie in campagne.Voies)
                {
                    System.Windows.Forms.ListViewItem vItem = new System.Windows.Forms.ListViewItem(vGroupe);
                    // With several campaigns, the full name is used so that channels from
                    // different campaigns stay distinguishable. With a single campaign, the
                    // campaign number is dropped.
                    if (_fichier.Campagnes.Length > 1)
                    {
                        vItem.Text = voie.NomComplet;
                    }
                    else
                    {
                        vItem.Text = voie.NomCompletSansNumCampagne;
                    }
                    vItem.Tag = voie;

                    // Every channel starts checked, so by default the dialog selects everything.
                    vItem.Checked = true;

                    LV_voies.Items.Add(vItem);
                }

                if (campagne.DateDepart < minDate)
                {
                    minDate = campagne.DateDepart;
                }

                if (campagne.DateFin > maxDate)
                {
                    maxDate = campagne.DateFin;
                }

                // Sums the point counts of all campaigns as a uint. For example, campaigns of 1200
                // and 800 points show 2000.
                nbPoints += campagne.NbPoints;
            }

            if (_fichier.Campagnes.Length > 1)
            {
                TXB_appareil.Text = Global.OptionsRegionales.RecupTraduction("Trad_Multi", "");
            }
            else
            {
                // This branch reads the first campaign, so it expects the file to hold at least
                // one.
                TXB_appareil.Text = _fichier.Campagnes[0].DesignationAppareil + " - " + _fichier.Campagnes[0].NumeroSerieAppareil;
            }

            TXB_nom.Text = _fichier.NomCampagnes;
            TXB_periode.Text = minDate.ToString() + " - " + maxDate.ToString();
            TXB_nbPoints.Text = nbPoints.ToString();
        }
        #endregion

        #region Evenements generes par les controles

        private void BTN_valider_Click(object sender, System.EventArgs e)
        {
            // Closing with OK lets the caller of ShowDialog read Campagnes after the dialog is
            // gone.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void BTN_annuler_Click(object sender, System.EventArgs e)
        {
            // The designer also gives BTN_annuler a Cancel DialogResult and makes it the form's
            // CancelButton, so the Escape key ends the same way.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void LV_voies_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Valider starts disabled in the designer and is enabled only while at least one
            // channel is checked. An OK result therefore yields at least one campaign.
            BTN_valider.Enabled = (LV_voies.CheckedItems.Count > 0);
        }

        #endregion
        #region Génie
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button BTN_valider;
        private System.Windows.Forms.Button BTN_annuler;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_campagne;
        private SOFT_DESIGNUI.Label.GraphicLabel LBL_voies;
        private System.Windows.Forms.Label LBL_nom;
        private System.Windows.Forms.Label LBL_periode;
        private System.Windows.Forms.Label LBL_appareil;
        private System.Windows.Forms.Label LBL_nbEnregistrement;
        private System.Windows.Forms.TextBox TXB_nom;
        private System.Windows.Forms.TextBox TXB_periode;
        private System.Windows.Forms.TextBox TXB_appareil;
        private System.Windows.Forms.TextBox TXB_nbPoints;
        /// <summary>
        /// Check-box list in List view. Items are grouped per campaign and carry their Voie in Tag.
        /// </summary>
        private System.Windows.Forms.ListView LV_voies;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Melredor.Controles.CTRL_entete CTRL_entete;

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.LBL_campagne = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_voies = new SOFT_DESIGNUI.Label.GraphicLabel();
            this.LBL_nom = new System.Windows.Forms.Label();
            this.LBL_periode = new System.Windows.Forms.Label();
            this.LBL_appareil = new System.Windows.Forms.Label();
            this.LBL_nbEnregistrement = new System.Windows.Forms.Label();
            this.TXB_nom = new System.Windows.Forms.TextBox();
            this.TXB_periode = new System.Windows.Forms.TextBox();
            this.TXB_appareil = new System.Windows.Forms.TextBox();
            this.TXB_nbPoints = new System.Windows.Forms.TextBox();
            this.LV_voies = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.CTRL_entete = new Melredor.Controles.CTRL_entete();
            this.SuspendLayout();
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.Enabled = false;
            this.BTN_valider.Location = new System.Drawing.Point(347, 475);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 15;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(266, 475);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 16;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // LBL_campagne
            // 
            this.LBL_campagne.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_campagne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_campagne.BackColor = System.Drawing.Color.Transparent;
            this.LBL_campagne.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_campagne.EpaisseurLigne = 2;
            this.LBL_campagne.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_campagne.ForeColor = System.Drawing.Color.Gray;
            this.LBL_campagne.Location = new System.Drawing.Point(0, 72);
            this.LBL_campagne.Name = "LBL_campagne";
            this.LBL_campagne.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_campagne.Size = new System.Drawing.Size(434, 45);
            this.LBL_campagne.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_campagne.TabIndex = 67;
            this.LBL_campagne.Text = "Campagne";
            // 
            // LBL_voies
            // 
            this.LBL_voies.AlignementTexte = System.Drawing.StringAlignment.Near;
            this.LBL_voies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_voies.BackColor = System.Drawing.Color.Transparent;
            this.LBL_voies.CouleurLigne = System.Drawing.Color.Gray;
            this.LBL_voies.EpaisseurLigne = 2;
            this.LBL_voies.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_voies.ForeColor = System.Drawing.Color.Gray;
            this.LBL_voies.Location = new System.Drawing.Point(0, 231);
            this.LBL_voies.Name = "LBL_voies";
            this.LBL_voies.OrientationTexte = System.Windows.Forms.Orientation.Horizontal;
            this.LBL_voies.Size = new System.Drawing.Size(434, 45);
            this.LBL_voies.StyleLigne = System.Drawing.Drawing2D.DashStyle.Dot;
            this.LBL_voies.TabIndex = 68;
            this.LBL_voies.Text = "Voies";
            // 
            // LBL_nom
            // 
            this.LBL_nom.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nom.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nom.ForeColor = System.Drawing.Color.Black;
            this.LBL_nom.Location = new System.Drawing.Point(25, 115);
            this.LBL_nom.Name = "LBL_nom";
            this.LBL_nom.Size = new System.Drawing.Size(163, 16);
            this.LBL_nom.TabIndex = 69;
            this.LBL_nom.Text = "Nom :";
            this.LBL_nom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_periode
            // 
            this.LBL_periode.BackColor = System.Drawing.Color.Transparent;
            this.LBL_periode.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_periode.ForeColor = System.Drawing.Color.Black;
            this.LBL_periode.Location = new System.Drawing.Point(25, 147);
            this.LBL_periode.Name = "LBL_periode";
            this.LBL_periode.Size = new System.Drawing.Size(163, 16);
            this.LBL_periode.TabIndex = 70;
            this.LBL_periode.Text = "Période :";
            this.LBL_periode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_appareil
            // 
            this.LBL_appareil.BackColor = System.Drawing.Color.Transparent;
            this.LBL_appareil.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_appareil.ForeColor = System.Drawing.Color.Black;
            this.LBL_appareil.Location = new System.Drawing.Point(25, 179);
            this.LBL_appareil.Name = "LBL_appareil";
            this.LBL_appareil.Size = new System.Drawing.Size(163, 16);
            this.LBL_appareil.TabIndex = 71;
            this.LBL_appareil.Text = "Appareil :";
            this.LBL_appareil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBL_nbEnregistrement
            // 
            this.LBL_nbEnregistrement.BackColor = System.Drawing.Color.Transparent;
            this.LBL_nbEnregistrement.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_nbEnregistrement.ForeColor = System.Drawing.Color.Black;
            this.LBL_nbEnregistrement.Location = new System.Drawing.Point(25, 212);
            this.LBL_nbEnregistrement.Name = "LBL_nbEnregistrement";
            this.LBL_nbEnregistrement.Size = new System.Drawing.Size(163, 16);
            this.LBL_nbEnregistrement.TabIndex = 72;
            this.LBL_nbEnregistrement.Text = "Nombre de points :";
            this.LBL_nbEnregistrement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TXB_nom
            // 
            this.TXB_nom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TXB_nom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nom.Location = new System.Drawing.Point(192, 117);
            this.TXB_nom.Name = "TXB_nom";
            this.TXB_nom.ReadOnly = true;
            this.TXB_nom.Size = new System.Drawing.Size(227, 13);
            this.TXB_nom.TabIndex = 73;
            // 
            // TXB_periode
            // 
            this.TXB_periode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TXB_periode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_periode.Location = new System.Drawing.Point(192, 149);
            this.TXB_periode.Name = "TXB_periode";
            this.TXB_periode.ReadOnly = true;
            this.TXB_periode.Size = new System.Drawing.Size(227, 13);
            this.TXB_periode.TabIndex = 74;
            // 
            // TXB_appareil
            // 
            this.TXB_appareil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TXB_appareil.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_appareil.Location = new System.Drawing.Point(192, 181);
            this.TXB_appareil.Name = "TXB_appareil";
            this.TXB_appareil.ReadOnly = true;
            this.TXB_appareil.Size = new System.Drawing.Size(227, 13);
            this.TXB_appareil.TabIndex = 75;
            // 
            // TXB_nbPoints
            // 
            this.TXB_nbPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TXB_nbPoints.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXB_nbPoints.Location = new System.Drawing.Point(192, 214);
            this.TXB_nbPoints.Name = "TXB_nbPoints";
            this.TXB_nbPoints.ReadOnly = true;
            this.TXB_nbPoints.Size = new System.Drawing.Size(227, 13);
            this.TXB_nbPoints.TabIndex = 76;
            // 
            // LV_voies
            // 
            this.LV_voies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_voies.CheckBoxes = true;
            this.LV_voies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.LV_voies.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LV_voies.Location = new System.Drawing.Point(45, 272);
            this.LV_voies.Name = "LV_voies";
            this.LV_voies.Size = new System.Drawing.Size(339, 185);
            this.LV_voies.TabIndex = 77;
            this.LV_voies.UseCompatibleStateImageBehavior = false;
            this.LV_voies.View = System.Windows.Forms.View.List;
            this.LV_voies.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LV_voies_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 300;
            // 
            // CTRL_entete
            // 
            this.CTRL_entete.Dock = System.Windows.Forms.DockStyle.Top;
            this.CTRL_entete.Image = null;
            this.CTRL_entete.Location = new System.Drawing.Point(0, 0);
            this.CTRL_entete.Name = "CTRL_entete";
            this.CTRL_entete.Size = new System.Drawing.Size(434, 72);
            this.CTRL_entete.TabIndex = 78;
            this.CTRL_entete.Texte = "Options de l\'application";
            // 
            // FRM_choixVoies
            // 
            this.AcceptButton = this.BTN_valider;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(434, 512);
            this.Controls.Add(this.CTRL_entete);
            this.Controls.Add(this.LV_voies);
            this.Controls.Add(this.TXB_nbPoints);
            this.Controls.Add(this.TXB_appareil);
            this.Controls.Add(this.TXB_periode);
            this.Controls.Add(this.TXB_nom);
            this.Controls.Add(this.LBL_nbEnregistrement);
            this.Controls.Add(this.LBL_appareil);
            this.Controls.Add(this.LBL_periode);
            this.Controls.Add(this.LBL_nom);
            this.Controls.Add(this.LBL_voies);
            this.Controls.Add(this.LBL_campagne);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_choixVoies";
            this.ShowIcon = false;
            this.Text = "Sélection des voies";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
