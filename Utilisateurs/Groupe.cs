/*
 * Loads, creates, updates and deletes user groups and their rights. Each method opens its own
 * BaseSQLCE on the users database and disposes it on exit. Rights are rows of Autorisations keyed
 * by group code. RecupListeGroupes rebuilds Droits from those rows, and Enregistrer rewrites them
 * by deleting the group's rows and then inserting the current list. CreerGroupe inserts a group,
 * finds it again by name to learn its generated code, then calls Enregistrer to store the rights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using Global;

namespace Utilisateurs
{
    public class Groupe
    {
        #region Déclarations

        /// <summary>
        /// Database key, filled from Groupe_Code by RecupListeGroupes and used in every WHERE
        /// clause of Enregistrer and Supprimer. A group that was never loaded keeps 0.
        /// </summary>
        internal int _code;
        internal string _nom = "";
        internal string _description = "";
        internal List<Droit> _droits = new List<Droit>();

        #endregion

        #region Accesseurs

        /// <summary>
        /// Code du groupe
        /// </summary>
        public int Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        /// <summary>
        /// Nom du groupe
        /// </summary>
        public string Nom
        {
            get
            {
                // The local copy shadows the field, so the translation is returned without
                // changing the stored name. Enregistrer writes the field, so "None" stays in the
                // database.
                string _nom = this._nom;
                //Si le nom du groupe est "Aucun", on récupère la traduction du mot "Aucun" car groupe par défaut
                if (_nom == "None") _nom = OptionsRegionales.RecupTraduction("Cat_0", "");
                return _nom;
            }
            set { this._nom = value; }
        }

        /// <summary>
        /// Description du groupe
        /// </summary>
        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        /// <summary> 
        /// Droits associés au groupe 
        /// </summary> 
        public List<Droit> Droits
        {
            // The property has only a getter, but the list itself can be changed. Callers add or
            // remove rights here and then call Enregistrer to persist them.
            get { return this._droits; }
        }

        #endregion

        #region Méthodes diverses

        /// <summary>
        /// Internal, so code outside this assembly gets groups only from RecupListeGroupes or
        /// CreerGroupe.
        /// </summary>
        internal Groupe()
        {
        }

        /// <summary>
        /// Enregistrer les modifications apportées à un groupe
        /// </summary>
        /// <returns>Renvoi vrai si l'enregistrement à réussi, sinon faux</returns>
        public bool Enregistrer()
        {
            bool resultat = false;
            bool provisoire = false;
            string requette = "UPDATE Groupes SET Groupe_Nom = @Nom, Groupe_Description = @Description WHERE Groupe_Code = " + this._code + ";";
            
            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                SqlCeParameter[] parametres =
                    {new SqlCeParameter("@Nom", this._nom ?? ""),
                    new SqlCeParameter("@Description", this._description ?? "")};

                //Modification des informations de bases du groupe
                provisoire = _base.ExecuterRequetteEcriture(requette, parametres);

                // Each step runs only if the previous one succeeded. provisoire holds the latest
                // outcome, so the first failure skips the remaining steps and becomes the return
                // value.
                if (provisoire)
                {
                    //Supprimer les autorisations pour ce groupe
                    requette = "DELETE FROM Autorisations WHERE Autorisation_Groupe_Code = " + this._code + ";";
                    // Old rights are removed first so the insert below recreates exactly the
                    // current list. With an empty Droits list, the group ends up with no
                    // authorisations.
                    provisoire = _base.ExecuterRequetteEcriture(requette, null);
                }

                if (provisoire && this._droits.Count > 0)
                {
                    //Insertion en masse dans la table autorisations
                    requette = "INSERT INTO Autorisations (Autorisation_Groupe_Code, Autorisation_Action_Code) ";
                    foreach (Droit action in this._droits)
                    {
                        // Example: code 5 with rights 1 and 3 gives "INSERT ... SELECT 5, 1 UNION
                        // SELECT 5, 3 UNION". UNION drops duplicate rows, so a right listed twice
                        // is stored once.
                        requette += " SELECT " + this._code + ", " + (int)action + " UNION";
                    }
                    // Six characters are exactly the trailing " UNION", including its leading
                    // space.
                    requette = requette.Substring(0, requette.Length - 6);

                    provisoire = _base.ExecuterRequetteEcriture(requette, null);
                }

                // Logged whatever the outcome of the writes, under the translated name returned by
                // Nom.
                Evenement.AjouterEvenement("", Evenement.TypesSources.Application,
                    Evenement.TypesEvenements.GroupeModifie, this.Nom);
                resultat = provisoire;
            }

            return resultat;
        }

        /// <summary>
        /// Supprimer le groupe
        /// </summary>
        /// <returns>Renvoi vrai si la suppression a réussi, sinon faux</returns>
        public bool Supprimer()
        {
            bool resultat = false;
            // Supprimer les autorisations pour ce groupe
            string requette = "DELETE FROM Autorisations WHERE Autorisation_Groupe_Code = " + this._code + ";";
            
            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                // Deletes run in order: authorisations, then the group's users, then the group
                // row. Each delete runs only if the previous one returned true.
                if (_base.ExecuterRequetteEcriture(requette, null))
                {
                    //Suppression des utilisateurs associés à ce groupe
                    requette = "DELETE FROM Utilisateurs WHERE Utilisateur_Groupe_Code = " + this._code + ";";

                    if (_base.ExecuterRequetteEcriture(requette, null))
                    {
                        //Suppression du groupe
                        requette = "DELETE FROM Groupes WHERE Groupe_Code = " + this._code + ";";
                        var operation = _base.ExecuterRequetteEcriture(requette, null);

                        // Logged once the first two deletes have succeeded, even if the group
                        // delete fails. The return value is the outcome of that last delete.
                        Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.GroupeSupprime, this.Nom);
                        resultat = operation;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Créer un groupe utilisateur
        /// </summary>
        /// <param name="nNom">Nom du groupe</param>
        /// <param name="dDescription">Description du groupe</param>
        /// <param name="dDroits">Droit du groupe (action autorisées)</param>
        /// <returns>Renvoi le groupe créé. Dans le cas d'un problème renvoi null</returns>
        public static Groupe CreerGroupe(string nNom, string dDescription, List<Droit> dDroits)
        {
            Groupe nouveauGroupe = null;
            bool resultat = false;

            string requette = "INSERT INTO Groupes (Groupe_Nom, Groupe_Description) VALUES (@Nom, @Description);";
                        
            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                SqlCeParameter[] parametres =
                    {new SqlCeParameter("@Nom", nNom ?? ""),
                    new SqlCeParameter("@Description", dDescription ?? "")};

                resultat = _base.ExecuterRequetteEcriture(requette, parametres);

                if (resultat)
                {
                    // The new code is found by comparing the raw _nom, not the translated Nom. If
                    // several groups share the name, the first row returned wins.
                    nouveauGroupe = RecupListeGroupes().Cast<Groupe>().Where(g => g._nom == nNom).FirstOrDefault();
                    // Rights are written only when the group was found and the list is not empty.
                    // Enregistrer then rewrites the name and description and also logs a
                    // GroupeModifie event.
                    if (nouveauGroupe != null && dDroits.Count > 0)
                    {
                        nouveauGroupe.Droits.AddRange(dDroits);
                        nouveauGroupe.Enregistrer();
                    }
                }

                // Logged even when the insert failed; in that case the method returns null.
                Evenement.AjouterEvenement("", Evenement.TypesSources.Application, Evenement.TypesEvenements.GroupeAjoute, nNom);
            }

            return nouveauGroupe;
        }

        /// <summary>
        /// Récupérer les groupes dans la base de données
        /// </summary>
        /// <returns>Renvoi la liste des groupes dans la base de données. Dans le cas d'un problème renvoi null</returns>
        public static Groupe[] RecupListeGroupes()
        {
            List<Groupe> listeGroupes = new List<Groupe>();
            DataTable tGroupes = null;

            string requette = "SELECT Groupe_Code, Groupe_Nom, Groupe_Description FROM Groupes;";
                        
            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                tGroupes = _base.ExecuterRequetteLecture(requette, null);

                // A null table gives an empty array, not null.
                if (tGroupes != null)
                {
                    foreach (DataRow drowGroupe in tGroupes.Rows)
                    {
                        Groupe groupe = new Groupe();
                        groupe._code = Convert.ToInt32(drowGroupe["Groupe_Code"]);
                        groupe._nom = drowGroupe["Groupe_Nom"].ToString();
                        groupe._description = drowGroupe["Groupe_Description"].ToString();

                        listeGroupes.Add(groupe);
                    }
                }

                // Rights are read with one query per group, on the same open connection.
                foreach (Groupe groupe in listeGroupes)
                {
                    requette = "SELECT * FROM Autorisations WHERE Autorisation_Groupe_Code = " + groupe.Code + ";";
                    tGroupes = _base.ExecuterRequetteLecture(requette, null);

                    if (tGroupes != null)
                    {
                        foreach (DataRow drowAction in tGroupes.Rows)
                        {
                            int code = Convert.ToInt32(drowAction["Autorisation_Action_Code"]);
                            // Codes that match no Droit member are skipped. Because Enregistrer
                            // rewrites Autorisations from Droits, such rows are lost on the next
                            // save.
                            if (Enum.IsDefined(typeof(Droit), code))
                            {
                                groupe.Droits.Add((Droit)code);
                            }
                        }
                    }
                }
            }

            return listeGroupes.ToArray();
        }

        public override string ToString()
        {
            // Uses Nom, so list controls show the translated name of the default group.
            return this.Nom;
        }

        #endregion
    }
}
