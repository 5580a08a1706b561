/*
 * Login dialog that only gathers an identifier and a password and checks neither of them. It
 * closes with OK on Valider or Enter, through AcceptButton, and with Cancel on Annuler or Escape.
 * The caller reads Identifiant and MotDePasse after ShowDialog. The constructor replaces the
 * designer's icon and texts with translated ones.
 */
using System;
using System.Windows.Forms;
using Global;

namespace Utilisateurs
{
    public partial class FRM_identification : Form
    {
        public string Identifiant
        {
            get { return this.TXB_identifiant.Text; }
        }
        public string MotDePasse
        {
            get { return this.TXB_motDePasse.Text; }
        }

        public FRM_identification()
        {
            this.InitializeComponent();
            this.Traduire();
        }

        private void Traduire()
        {
            this.Icon = OptionsGraphiques.RecupIcone();
            this.Text = OptionsGenerales.NomApplication;
            this.LBL_identifiant.Text = OptionsRegionales.RecupTraduction("Trad_identifiant", "") + " : ";
            this.LBL_motDePasse.Text = OptionsRegionales.RecupTraduction("Trad_Mdp", "") + " : ";
            this.BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
            this.BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler", "");
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // No validation happens here, so empty fields still return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
