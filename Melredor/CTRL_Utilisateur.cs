/*
 * Shows one user as a bordered row with the identifier in bold, the full name below it and a
 * delete button on the right. Double clicks on either label are passed on to the row, so listeners
 * on the row receive them; single clicks are not passed on. Delete asks for confirmation and
 * disposes the row only when the user's Supprimer reports success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melredor
{
    /// <summary>
    /// Ligne d'un utilisateur dans les options : identifiant, nom complet et bouton de
    /// suppression. Un double clic ouvre sa fiche.
    /// </summary>
    public class CTRL_Utilisateur : UserControl
    {
        private Label LBL_identifiant = new Label();
        private Label LBL_nom = new Label();
        private Button BTN_supprimer = new Button();

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="utilisateur">Utilisateur affiché</param>
        public CTRL_Utilisateur(Utilisateurs.Utilisateur utilisateur)
        {
            Utilisateur = utilisateur;
            Height = 40;
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            LBL_identifiant.Dock = DockStyle.Top;
            LBL_identifiant.Height = 18;
            LBL_identifiant.Font = new Font("Arial", 9F, FontStyle.Bold);
            LBL_identifiant.Text = utilisateur.Identifiant;
            LBL_nom.Dock = DockStyle.Fill;
            LBL_nom.Text = utilisateur.NomComplet;
            BTN_supprimer.Dock = DockStyle.Right;
            BTN_supprimer.Width = 24;
            BTN_supprimer.Text = "X";
            BTN_supprimer.Name = "BTN_supprimer";
            BTN_supprimer.Click += BTN_supprimer_Click;
            // The Fill label goes in first and the button last. Docking then gives the button the
            // right edge, the identifier the top strip, and the name the remaining space.
            Controls.Add(LBL_nom);
            Controls.Add(LBL_identifiant);
            Controls.Add(BTN_supprimer);
            foreach (Control c in new Control[] { LBL_identifiant, LBL_nom })
            {
                c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            }
        }

        /// <summary>
        /// Utilisateur affiché
        /// </summary>
        public Utilisateurs.Utilisateur Utilisateur { get; private set; }

        private void BTN_supprimer_Click(object sender, EventArgs e)
        {
            if (Global.OptionsGraphiques.AfficherMessageChoixOuiNon(Global.OptionsRegionales.RecupTraduction("Trad_confirmSuppression") + " : " + Utilisateur.Identifiant + "\n" + Global.OptionsRegionales.RecupTraduction("Trad_confirmSuppression2") + " ?") == DialogResult.Yes)
            {
                if (Utilisateur.Supprimer())
                {
                    // Disposal removes the row from its parent list. No event reports the deletion
                    // to the owner.
                    Dispose();
                }
            }
        }
    }
}
