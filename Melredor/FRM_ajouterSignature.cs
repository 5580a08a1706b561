/*
 * Lets the signed-in user pick a signature type and write a comment. The Signature is built only
 * when the validate button is clicked, and cancelling leaves it null. The combo lists the types in
 * the order of TYPES, so the selected index maps straight back to a type.
 */
using System;
using System.Windows.Forms;
using Campagnes;
using Global;
using Utilisateurs;

namespace Melredor
{
    /// <summary>
    /// Signature du fichier par l'utilisateur connecté : type de signature et commentaire.
    /// </summary>
    public class FRM_ajouterSignature : Form
    {
        private static readonly Signature.TypeSignature[] TYPES = { Signature.TypeSignature.Examen, Signature.TypeSignature.Approbation, Signature.TypeSignature.Responsabilite, Signature.TypeSignature.Auteur };

        private Label LBL_utilisateur;
        private ComboBox CMB_type;
        private TextBox TXB_commentaire;
        private Button BTN_valider;
        private Button BTN_annuler;

        public FRM_ajouterSignature()
        {
            InitializeComponent();
            this.Icon = OptionsGraphiques.RecupIcone();
            this.Text = OptionsRegionales.RecupTraduction("Droit_1012");
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler");
            LBL_utilisateur.Text = Utilisateur.UtilisateurConnecte.Nom + " " + Utilisateur.UtilisateurConnecte.Prenom;
            foreach (Signature.TypeSignature type in TYPES)
                CMB_type.Items.Add(new Signature() { Type = type }.recupTypeSignatureTraduction());
            // Because the first type is preselected in a drop-down list, validation always finds a
            // valid index into TYPES.
            CMB_type.SelectedIndex = 0;
        }

        /// <summary>
        /// Signature de l'utilisateur connecté, datée de la validation.
        /// </summary>
        public Signature Signature { get; private set; }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // The timestamp is taken at validation, not when the form opened. The comment is
            // stored as typed, including when it is empty.
            Signature = new Signature()
            {
                Utilisateur = Utilisateur.UtilisateurConnecte,
                DateHeure = DateTime.Now,
                Type = TYPES[CMB_type.SelectedIndex],
                Commentaire = TXB_commentaire.Text
            };
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.LBL_utilisateur = new Label();
            this.CMB_type = new ComboBox();
            this.TXB_commentaire = new TextBox();
            this.BTN_valider = new Button();
            this.BTN_annuler = new Button();
            this.SuspendLayout();
            this.LBL_utilisateur.Location = new System.Drawing.Point(12, 12);
            this.LBL_utilisateur.Size = new System.Drawing.Size(316, 20);
            this.CMB_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CMB_type.Location = new System.Drawing.Point(12, 38);
            this.CMB_type.Size = new System.Drawing.Size(316, 24);
            this.TXB_commentaire.Multiline = true;
            this.TXB_commentaire.Location = new System.Drawing.Point(12, 70);
            this.TXB_commentaire.Size = new System.Drawing.Size(316, 80);
            this.BTN_valider.Location = new System.Drawing.Point(152, 160);
            this.BTN_valider.Size = new System.Drawing.Size(85, 28);
            this.BTN_valider.Click += new EventHandler(this.BTN_valider_Click);
            this.BTN_annuler.DialogResult = DialogResult.Cancel;
            this.BTN_annuler.Location = new System.Drawing.Point(243, 160);
            this.BTN_annuler.Size = new System.Drawing.Size(85, 28);
            this.Controls.Add(this.LBL_utilisateur);
            this.Controls.Add(this.CMB_type);
            this.Controls.Add(this.TXB_commentaire);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.BTN_annuler);
            this.CancelButton = this.BTN_annuler;
            this.ClientSize = new System.Drawing.Size(340, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FRM_ajouterSignature";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
