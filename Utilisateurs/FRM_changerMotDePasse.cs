/*
 * Collects a new password twice and closes with OK only when the entry has more than three
 * characters and matches the confirmation; otherwise it shows a translated error and stays open.
 * The caller reads NouveauMotDePasse after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using Global;

namespace Utilisateurs
{
    /// <summary>
    /// Fenêtre de changement de mot de passe
    /// </summary>
    public partial class FRM_changerMotDePasse : Form
    {
        /// <summary>
        /// Obtenir le nouveau mot de passe
        /// </summary>
        public string NouveauMotDePasse
        {
            // Raw text of the first box. It is only checked against the confirmation when Valider
            // is clicked, so read it only after an OK result.
            get { return this.TXB_MDP.Text; }
        }

        public FRM_changerMotDePasse()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the designer texts of
            // controls that only exist once that call has run.
            this.Traduire();
        }

        private void Traduire()
        {
            this.Text = OptionsGenerales.NomApplication;
            this.LBL_mdp.Text = OptionsRegionales.RecupTraduction("Trad_Mdp", "") + " : ";
            this.LBL_confirmerMDP.Text = OptionsRegionales.RecupTraduction("Trad_confirmSuppression2", "") + " : ";
            this.BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider", "");
            this.BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler", "");
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            // More than three means at least four characters: "abcd" passes and "abc" is rejected.
            if (this.TXB_MDP.Text.Length > 3)
            {
                // String equality here is ordinal and case-sensitive, so "Abcd" and "abcd" do not
                // match.
                if (this.TXB_MDP.Text == this.TXB_confirmerMDP.Text)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                    OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_motDePasseIncorrect", ""));
            }
            else
            {
                // A password that is too short gets the same message as a mismatch.
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_motDePasseIncorrect", ""));
            }
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
