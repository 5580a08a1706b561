/*
 * Edits one Utilisateur in a modal dialog. The constructor fills the fields from it and from the
 * group list, then replaces the designer texts with translations. Valider accepts an identifier
 * only if it is new or unchanged, copies the fields into _utilisateur and saves through
 * Enregistrer. The two password buttons save _utilisateur at once, apart from Valider and Annuler,
 * and they save only what was already stored on it, not unsaved text box edits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SOFT_DESIGNUI.Label;
using Global;
using Utilisateurs;

namespace Melredor
{
    public partial class FRM_paramsUtilisateur : Form
    {
        /* MEMBRES */
        Utilisateur _utilisateur;

        /* CONSTRUCTEURS */
        public FRM_paramsUtilisateur(Utilisateur uUtilisateur)
        {
            Groupe[] groupes = Groupe.RecupListeGroupes();
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to controls that method creates
            // and overwrites their designer texts.
            AppliquerTraduction();

            _utilisateur = uUtilisateur;
            TXB_nom.Text    = uUtilisateur.Nom;
            TXB_prenom.Text = uUtilisateur.Prenom;
            TXB_ID.Text     = uUtilisateur.Identifiant;

            foreach (Groupe g in groupes)
                CMB_groupe.Items.Add(g);

            // Matches on Nom, not on the object itself, so the user's group is found among the
            // listed items. If no name matches, FirstOrDefault gives null and nothing is selected.
            CMB_groupe.SelectedItem = (from Groupe g in CMB_groupe.Items where uUtilisateur.Groupe.Nom == g.Nom select g).FirstOrDefault();

            // Only the identifier and group are locked for this account. Names and password stay
            // editable.
            if (uUtilisateur.Identifiant == "admin") // Verrouillage du compte admin
            {
                TXB_ID.Enabled = false;
                CMB_groupe.Enabled = false;
            }
        }
        
        /* METHODES */
        private void AppliquerTraduction()
        {
            // Ecran
            this.Text                           = OptionsGenerales.NomApplication;
            this.LBL_infosUtilisateurs.Text     = OptionsRegionales.RecupTraduction("Trad_Informations");
            this.LBL_nom.Text                   = OptionsRegionales.RecupTraduction("Trad_Nom")+" : ";
            this.LBL_prenom.Text                = OptionsRegionales.RecupTraduction("Trad_prenom") + " : ";
            this.LBL_Identifiant.Text           = OptionsRegionales.RecupTraduction("Trad_identifiant");
            this.LBL_ID.Text                    = OptionsRegionales.RecupTraduction("Trad_id") + " : ";
            this.LBL_groupe.Text                = OptionsRegionales.RecupTraduction("Trad_group") + " : ";
            this.BTN_modifierMotDePasse.Text    = OptionsRegionales.RecupTraduction("Trad_modifMDP");
            this.BTN_reinitMotDePasse.Text      = OptionsRegionales.RecupTraduction("Trad_resetMDP");
            this.BTN_valider.Text               = OptionsRegionales.RecupTraduction("Trad_Valider");
            this.BTN_annuler.Text               = OptionsRegionales.RecupTraduction("Trad_Annuler");
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            bool uValidationIdentifiant = false;
            // At least four characters are needed, so "abc" is rejected. Spaces count toward the
            // length.
            if (TXB_ID.Text.Length > 3)
            {
                // An unchanged identifier passes even though the lookup finds this same user.
                if (Utilisateur.RecupUtilisateur(TXB_ID.Text) == null || TXB_ID.Text == _utilisateur.Identifiant)
                    uValidationIdentifiant = true;
                else
                    OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_identifiantExistant"));
            }
            else
                OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_identifiantInvalide"));

            if (uValidationIdentifiant == true)
            {
                // Fields are assigned before saving. If Enregistrer fails, _utilisateur keeps the
                // new values and the dialog stays open.
                _utilisateur.Identifiant = TXB_ID.Text;
                _utilisateur.Nom = TXB_nom.Text;
                _utilisateur.Prenom = TXB_prenom.Text;
                // Gives null when nothing is selected, for example when the group match in the
                // constructor failed.
                _utilisateur.Groupe = CMB_groupe.SelectedItem as Groupe;

                if (_utilisateur.Enregistrer() == true)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_erreurEnrInfoUtilisateur"));
            }
        }

        private void BTN_modifierMotDePasse_Click(object sender, EventArgs e)
        {
            using (Utilisateurs.FRM_changerMotDePasse uchgmdp = new FRM_changerMotDePasse())
            {
                if (uchgmdp.ShowDialog() == DialogResult.OK)
                {
                    _utilisateur.MotDePasse = uchgmdp.NouveauMotDePasse;
                    // Saves at once. Cancelling the dialog afterwards does not undo the password
                    // change.
                    if (_utilisateur.Enregistrer() == true)
                        OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_enregReussi"));
                    else
                        OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_erreurModifPassword"));
                }
            }
            
        }

        private void BTN_reinitMotDePasse_Click(object sender, EventArgs e)
        {
            // Uses the identifier stored on _utilisateur, not TXB_ID, lowercased: "JDupont"
            // becomes "jdupont".
            _utilisateur.MotDePasse = _utilisateur.Identifiant.ToLower();
            if (_utilisateur.Enregistrer() == true)
                OptionsGraphiques.AfficherMessageInformation(OptionsRegionales.RecupTraduction("Trad_enregReussi"));
            else
                OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_erreurModifPassword"));
        }
    }
}
