using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace Campagnes
{
    /// <summary>
    /// Classe pour les contacts dans la base utilisateurs
    /// </summary>
    public class Contact
    {
        public enum Types_Contact : byte
        {
            Client = 0,
            Operateur
        }
        #region Propriétés
        private int _id;
        /// <summary>
        /// Propriété pour la valeur d'index du contact dans la base des contacts
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        private string _nom = "";
        /// <summary>
        /// Propriété pour le nom du contact
        /// </summary>
        public string Nom
        {
            get
            {
                return _nom;
            }

            set
            {
                _nom = value;
            }
        }

        private string _societe = "";
        /// <summary>
        /// Propriété pour le nom de la société du contact
        /// </summary>
        public string Societe
        {
            get
            {
                return _societe;
            }

            set
            {
                _societe = value;
            }
        }

        private string _adresse = "";
        /// <summary>
        /// Propriété pour l'adresse du contact
        /// </summary>
        public string Adresse
        {
            get
            {
                return _adresse;
            }

            set
            {
                _adresse = value;
            }
        }

        private string _telephone = "";
        /// <summary>
        /// Propriété pour le numéro de téléphone du contact
        /// </summary>
        public string Telephone
        {
            get
            {
                return _telephone;
            }

            set
            {
                _telephone = value;
            }
        }

        private string _fax;
        /// <summary>
        /// Propriété pour le numéro de Fax du contact
        /// </summary>
        public string Fax
        {
            get
            {
                return _fax;
            }

            set
            {
                _fax = value;
            }
        }

        private string _mail;
        /// <summary>
        /// Propriété pour l'adresse mail du contact
        /// </summary>
        public string Mail
        {
            get
            {
                return _mail;
            }

            set
            {
                _mail = value;
            }
        }

        private Types_Contact _type;
        /// <summary>
        /// Propriété pour le type du contact
        /// </summary>
        public Types_Contact Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }


        private string _image = "";
        /// <summary>
        /// Propriété pour le chemin vers l'image jointe au contact
        /// </summary>
        public string CheminImage
        {
            get
            {
                return _image;
            }

            set
            {
                _image = value;
            }
        }
        #endregion

        #region Attributs statiques
        #region Recupérer
        /// <summary>
        /// Méthode permettant de récupérer un contact à partir de la base en fonction de son index
        /// </summary>
        /// <param name="iIndex">Index du contact à récupérer</param>
        /// <returns>Le contact représenté par l'index fourni et null en cas d'erreur</returns>
        public static Contact RecupContact(int iIndex)
        {
            // Stays null when no row matches the index or the read returns null; callers must test
            // for null before use.
            Contact cContact = null;
            string sRequette;
            DataTable dtContacts = null;
            // The index is an int, so concatenating it into the SQL text can only produce a
            // number.
            sRequette = "SELECT * FROM Contacts WHERE Contact_Index = " + iIndex + ";";
            using (Global.BaseSQLCE bBase = new Global.BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
            {
                dtContacts = bBase.ExecuterRequetteLecture(sRequette);
                if (dtContacts != null)
                {
                    // Contact_Index is expected to be unique; if several rows came back, each
                    // would overwrite the previous contact and only the last would be returned.
                    foreach (DataRow dr in dtContacts.Rows)
                    {
                        cContact = new Contact();
                        cContact.Adresse = dr["Contact_Adresse"].ToString();
                        cContact.CheminImage = dr["Contact_Image"].ToString();
                        cContact.Fax = dr["Contact_Fax"].ToString();
                        cContact.ID = Convert.ToInt32(dr["Contact_Index"]);
                        cContact.Mail = dr["Contact_Mail"].ToString();
                        cContact.Nom = dr["Contact_Nom"].ToString();
                        cContact.Societe = dr["Contact_Societe"].ToString();
                        cContact.Telephone = dr["Contact_Telephone"].ToString();
                        // The type is stored as the enum name in text, as written by
                        // ParametresContact, and compared in upper case so any casing reads back.
                        // An unknown text leaves Type at its default, Client.
                        switch (dr["Contact_Type"].ToString().ToUpper())
                        {
                            case "CLIENT":
                                cContact.Type = Types_Contact.Client;
                                break;
                            case "OPERATEUR":
                                cContact.Type = Types_Contact.Operateur;
                                break;
                        }
                    }
                }
            }

            return cContact;
        }

        /// <summary>
        /// Méthode pour récupérer la liste des contacts stockée dans la base utilisateurs
        /// </summary>
        /// <returns>Tableau de contacts contenant la liste des contacts</returns>
        public static Contact[] RecupListeContacts()
        {
            // Yields an empty array, never null, when the table is empty or the read fails.
            List<Contact> lListeContacts = new List<Contact>();
            string sRequette;
            DataTable dtContacts = null;
            sRequette = "SELECT * FROM Contacts;";
            using (Global.BaseSQLCE bBase = new Global.BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
            {
                dtContacts = bBase.ExecuterRequetteLecture(sRequette);
                if (dtContacts != null)
                {
                    foreach (DataRow dr in dtContacts.Rows)
                    {
                        Contact c = new Contact();
                        c.Adresse = dr["Contact_Adresse"].ToString();
                        c.CheminImage = dr["Contact_Image"].ToString();
                        c.Fax = dr["Contact_Fax"].ToString();
                        c.ID = Convert.ToInt32(dr["Contact_Index"]);
                        c.Mail = dr["Contact_Mail"].ToString();
                        c.Nom = dr["Contact_Nom"].ToString();
                        c.Societe = dr["Contact_Societe"].ToString();
                        c.Telephone = dr["Contact_Telephone"].ToString();

                        // Same mapping as RecupContact: an unrecognised type string falls back to
                        // Client.
                        switch (dr["Contact_Type"].ToString().ToUpper())
                        {
                            case "CLIENT":
                                c.Type = Types_Contact.Client;
                                break;
                            case "OPERATEUR":
                                c.Type = Types_Contact.Operateur;
                                break;
                        }
                        lListeContacts.Add(c);
                    }
                }
            }
            return lListeContacts.ToArray();
        }
        #endregion

        #region Ajouter
        /// <summary>
        /// Méthode pour ajouter un contact à la base
        /// </summary>
        /// <param name="cContact">Contact à ajouter</param>
        /// <returns>Vrai en cas de succès, faux en cas d'échec</returns>
        public static bool AjouterContact(Contact cContact)
        {
            bool bReturn = false;
            // Contact_Index is not inserted; the database assigns it, and it is read back after
            // the insert.
            string sRequette = "INSERT INTO Contacts " + 
                                "(Contact_Image, Contact_Societe, Contact_Nom, " + 
                                "Contact_Prenom, Contact_Adresse, Contact_Telephone, Contact_Fax, Contact_Mail, Contact_Type) " + 
                                "VALUES " +
                                "(@Image, @Societe, @Nom, @Prenom, @Adresse, @Telephone, @Fax, @Mail, @Type);";
            SqlCeParameter[] pParametres = ParametresContact(cContact);
            using (Global.BaseSQLCE bBase = new Global.BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
            {
                // The journal entry is written before the insert runs, so it is recorded even when
                // the insert then fails.
                switch(cContact.Type)
                {
                    case Types_Contact.Client:
                        Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Campagnes, Utilisateurs.Evenement.TypesEvenements.Campagnes_Contacts_Client_Ajout, cContact.Nom);
                        break;
                    case Types_Contact.Operateur:
                        Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Campagnes, Utilisateurs.Evenement.TypesEvenements.Campagnes_Contacts_Operateur_Ajout, cContact.Nom);
                        break;
                }
                bReturn = bBase.ExecuterRequetteEcriture(sRequette, pParametres);
                if(bReturn == true)
                {
                    DataTable dtContacts = null;
                    // Takes the highest index as the new contact's ID. This holds only if indexes
                    // grow with each insert and no other insert happens between the two queries on
                    // this database.
                    sRequette = "SELECT MAX(Contact_Index) FROM Contacts;";
                    dtContacts = bBase.ExecuterRequetteLecture(sRequette);

                    if(dtContacts != null)
                    {
                        // The ID is written back onto the caller's object, so a later Enregistrer
                        // or SupprimerContact targets the new row.
                        cContact.ID = Convert.ToInt32(dtContacts.Rows[0][0]);
                    }
                }
            }

            return bReturn;
        }
        #endregion

        #region Supprimer
        /// <summary>
        /// Méthode pour supprimer un contact de la base
        /// </summary>
        /// <param name="cContact">Contact à supprimer</param>
        /// <returns>Vrai en cas de succès, faux en cas d'échec</returns>
        public static bool SupprimerContact(Contact cContact)
        {
            bool bReturn;
            // Deletes by ID only; a contact whose ID was never set keeps the default of 0.
            string sRequette = "DELETE FROM Contacts WHERE Contact_Index = " + cContact.ID + ";";
            using (Global.BaseSQLCE bBase = new Global.BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
            {
                // As with adding, the deletion is journalled before the query runs, whatever its
                // result.
                switch (cContact.Type)
                {
                    case Types_Contact.Client:
                        Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Campagnes, Utilisateurs.Evenement.TypesEvenements.Campagnes_Contacts_Client_Suppression, cContact.Nom);
                        break;
                    case Types_Contact.Operateur:
                        Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Campagnes, Utilisateurs.Evenement.TypesEvenements.Campagnes_Contacts_Operateur_Suppression, cContact.Nom);
                        break;
                }
                // A true result does not prove a row existed for that ID.
                bReturn = bBase.ExecuterRequetteEcriture(sRequette);
            }

            return bReturn;
        }
        #endregion

        /// <summary>
        /// Méthode pour construire les paramètres de requête d'un contact
        /// </summary>
        /// <param name="cContact">Contact dont on veut les paramètres</param>
        /// <returns>Tableau des paramètres du contact</returns>
        private static SqlCeParameter[] ParametresContact(Contact cContact)
        {
            // The parameter names must match the placeholders used in both the INSERT of
            // AjouterContact and the UPDATE of Enregistrer. Null strings are sent as "" so the
            // columns never receive a null value.
            return new SqlCeParameter[]
            {
                new SqlCeParameter("@Image", (object)cContact.CheminImage ?? ""),
                new SqlCeParameter("@Societe", (object)cContact.Societe ?? ""),
                new SqlCeParameter("@Nom", (object)cContact.Nom ?? ""),
                new SqlCeParameter("@Prenom", (object)cContact.Nom ?? ""),
                new SqlCeParameter("@Adresse", (object)cContact.Adresse ?? ""),
                new SqlCeParameter("@Telephone", (object)cContact.Telephone ?? ""),
                new SqlCeParameter("@Fax", (object)cContact.Fax ?? ""),
                new SqlCeParameter("@Mail", (object)cContact.Mail ?? ""),
                new SqlCeParameter("@Type", cContact.Type.ToString())
            };
        }

        #endregion
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public Contact()
        {

        }

        /// <summary>
        /// Constructeur à partir des information principales
        /// </summary>
        /// <param name="ID">ID du contact</param>
        /// <param name="Nom">Nom du contact</param>
        public Contact(int ID, string Nom)
        {
            // The other fields keep their initial values: "" for Societe, Adresse, Telephone and
            // CheminImage, and null for Fax and Mail.
            _id = ID;
            _nom = Nom;
        }

        /// <summary>
        /// Constructeur complet
        /// </summary>
        /// <param name="iIndex">Index du contact</param>
        /// <param name="nNom">Nom du contact</param>
        /// <param name="sSociete">Société du contact</param>
        /// <param name="aAdresse">Adresse du contact</param>
        /// <param name="tTelephone">Téléphone du contact</param>
        /// <param name="fFax">Fax du contact</param>
        /// <param name="mMail">Mail du contact</param>
        /// <param name="tType">Type du contact</param>
        public Contact(int iIndex, string nNom, string sSociete, string aAdresse, string tTelephone, string fFax, string mMail, Types_Contact tType)
        {
            _id = iIndex;
            _nom = nNom;
            _societe = sSociete;
            _adresse = aAdresse;
            _telephone = tTelephone;
            _fax = fFax;
            _mail = mMail;
            // CheminImage is not set here and stays "".
            _type = tType;
        }
        #endregion

        #region Méthodes
        #region Public
        /// <summary>
        /// Méthode pour enregistrer les modifications apportées
        /// </summary>
        /// <returns>Vrai si modifications enregistrées, faux en cas d'échec</returns>
        public bool Enregistrer()
        {
            bool bReturn = false;
            string sRequette = "UPDATE Contacts SET Contact_Image = @Image, Contact_Societe = @Societe, Contact_Nom = @Nom, Contact_Prenom = @Prenom, Contact_Adresse = @Adresse, Contact_Telephone = @Telephone, Contact_Fax = @Fax, Contact_Mail = @Mail, Contact_Type = @Type WHERE Contact_Index = @Index;";
            // Reuses the insert parameters, then appends @Index for the WHERE clause. The order
            // does not matter because the parameters are named.
            List<SqlCeParameter> lParametres = new List<SqlCeParameter>(ParametresContact(this));
            lParametres.Add(new SqlCeParameter("@Index", ID));
            using (Global.BaseSQLCE bBase = new Global.BaseSQLCE(Global.OptionsGenerales.CheminBaseUtilisateurs, "MOT_DE_PASSE_BASE"))
            {
                // The change is journalled with the current Nom before the update runs, even if
                // the update later fails.
                switch (Type)
                {
                    case Types_Contact.Client:
                        Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Campagnes, Utilisateurs.Evenement.TypesEvenements.Campagnes_Contacts_Client_Modification, Nom);
                        break;
                    case Types_Contact.Operateur:
                        Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Campagnes, Utilisateurs.Evenement.TypesEvenements.Campagnes_Contacts_Operateur_Modification, Nom);
                        break;
                }
                bReturn = bBase.ExecuterRequetteEcriture(sRequette, lParametres.ToArray());
            }

            return bReturn;
        }

        /// <summary>
        /// Méthode pour récupérer une description textuelle représentant le contact actuel
        /// </summary>
        /// <returns>Description textuelle du contact actuel</returns>
        public override string ToString()
        {
            // Returns only the name, presumably so lists and combo boxes show the contact by name.
            return _nom;
        }
        #endregion
        #endregion
    }
}
