/*
 * Lets the user create a new user group or edit an existing one in a modal dialog. The constructor
 * fills the name and description from the given group. It then builds a checkable list with one
 * entry per value of the Droit enum, ticking the rights the group already holds. On validation, a
 * new group needs a name longer than three characters that no existing group uses and at least one
 * checked right before Groupe.CreerGroupe is called. An existing group is updated in place and
 * saved through Enregistrer. After an OK result, GroupeCreer returns the created or edited group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilisateurs;
using Global;
using System.Drawing.Drawing2D;

namespace Melredor
{
    /// <summary>
    /// Formulaire de paramétrage des groupes.
    /// </summary>
    public partial class FRM_paramsGroupe : Form
    {
        /// <summary>
        /// Holds the group passed to the constructor, or null for a new group until CreerGroupe
        /// returns one.
        /// </summary>
        private Groupe _groupe;
        /// <summary>
        /// True only when the constructor received null; it selects the creation path instead of
        /// the update path in BTN_valider_Click.
        /// </summary>
        private bool _nouveauGroupe;

        /// <summary>
        /// Récupère le groupe créé ou en modification.
        /// </summary>
        public Groupe GroupeCreer
        {
            get
            {
                return _groupe;
            }
        }

        #region Constructeur

        /// <summary>
        /// Constructeur du formulaire
        /// </summary>
        /// <param name="gGroupe">groupe d'utilisateurs à modifier. null s'il est à créer</param>
        public FRM_paramsGroupe(Groupe gGroupe = null)
        {
            _groupe = gGroupe;
            InitializeComponent();
            if (gGroupe != null)
            {
                TXB_nom.Text = gGroupe.Nom;
                TXB_description.Text = gGroupe.Description;
            }
            else
            {
                _nouveauGroupe = true;
            }

            AppliquerTraduction();
            
            // Each item's caption comes from the key "Droit_" plus the enum's numeric value, so a
            // value of 2 reads "Droit_2". The Tag keeps the enum value so validation can read it
            // back.
            foreach (Droit d in Enum.GetValues(typeof(Droit)))
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = OptionsRegionales.RecupTraduction("Droit_" + (int)d);
                lvi.Tag = d;
                // The flag is tested first, so gGroupe.Droits is never read when gGroupe is null.
                if (!_nouveauGroupe && gGroupe.Droits.Contains(d))
                {
                    lvi.Checked = true;
                }
                else
                {
                    lvi.Checked = false;
                }
                LV_droits.Items.Add(lvi);
            }
        }
        #endregion
        #region Outils

        /// <summary>
        /// Applique la traduction du formulaire
        /// </summary>
        private void AppliquerTraduction()
        {
            // The window title becomes the application name, replacing the designer text.
            Text = OptionsGenerales.NomApplication;
            LBL_infosGroupe.Text = OptionsRegionales.RecupTraduction("Trad_Informations");
            LBL_nom.Text = OptionsRegionales.RecupTraduction("Trad_Nom") + " : ";
            LBL_description.Text = OptionsRegionales.RecupTraduction("Trad_description") + " : ";
            LBL_listeDroits.Text = OptionsRegionales.RecupTraduction("Trad_listDroit");
            BTN_valider.Text = OptionsRegionales.RecupTraduction("Trad_Valider");
            BTN_annuler.Text = OptionsRegionales.RecupTraduction("Trad_Annuler");
        }

        #endregion
        #region Evènements

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();            
        }

        private void BTN_valider_Click(object sender, EventArgs e)
        {
            if (_nouveauGroupe)
            {
                bool test = false;
                // The name must have at least four characters, so "abc" is rejected. The duplicate
                // check is an exact, case-sensitive match against every name from
                // RecupListeGroupes.
                if (TXB_nom.Text.Length > 3)
                {
                    var count = (from Groupe g in Groupe.RecupListeGroupes()
                                 where g.Nom == TXB_nom.Text
                                 select g).Count();
                    if (count > 0)
                    {
                        OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_GroupExists"));
                    }
                    else
                    {
                        test = true;
                    }
                }
                else
                {
                    OptionsGraphiques.AfficherMessageAvertissement(OptionsRegionales.RecupTraduction("Trad_InvalidName"));
                }

                if (test)
                {
                    List<Droit> listDroits = new List<Droit>();
                    foreach (var item in LV_droits.CheckedItems)
                    {
                        Droit d = (Droit)((ListViewItem)item).Tag;
                        listDroits.Add(d);
                    }
                    var resultat = false;
                    // With no right checked, no group is created and the error message is shown
                    // while the dialog stays open.
                    if (listDroits.Count > 0)
                    {
                        // Storing the new group here is what lets GroupeCreer return it to the
                        // caller.
                        _groupe = Groupe.CreerGroupe(TXB_nom.Text, TXB_description.Text, listDroits);
                        resultat = true;
                    }
                    if (resultat)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_erreurEnrInfoGroupe"));
                    }
                }
            }
            else
            {
                // The group object passed by the caller is changed directly, before the save is
                // attempted.
                _groupe.Nom = TXB_nom.Text;
                _groupe.Description = TXB_description.Text;
                // Clearing and then re-adding drops rights that were unchecked, and keeps the
                // checked ones in list order.
                _groupe.Droits.Clear();
                foreach (ListViewItem lvi in LV_droits.CheckedItems)
                {
                    _groupe.Droits.Add((Droit)lvi.Tag);
                }
                // The result of Enregistrer decides whether the dialog closes with OK or stays
                // open with an error.
                var resultat = _groupe.Enregistrer();
                if (resultat)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    OptionsGraphiques.AfficherMessageErreur(OptionsRegionales.RecupTraduction("Trad_erreurEnrInfoGroupe"));
                }

            }


         
        }
        #endregion
    }
}
