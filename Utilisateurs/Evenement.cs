using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Global;

namespace Utilisateurs
{
    /// <summary>
    /// Classe générique pour gérer les événements d'application
    /// </summary>
    public class Evenement
    {
        #region "Déclarations"

        /// <summary>
        /// Only set when the event is read from the database.
        /// </summary>
        private long _code;
        /// <summary>
        /// Defaults to construction time. Both helper overloads reset it just before writing.
        /// </summary>
        private DateTime _date = DateTime.Now;
        private string _description = "";
        private string _detail = "";
        private string _produit = "";
        private TypesSources _source;
        private TypesEvenements _type;
        private string _idUtilisateur = "";

        #endregion

        #region "Accesseurs"

        /// <summary>
        /// Code de l'événement
        /// </summary>
        public long Code
        {
            get { return this._code; }
        }

        /// <summary>
        /// Date de l'événement
        /// </summary>
        public DateTime Date
        {
            get { return this._date; }
            set { this._date = value; }
        }

        /// <summary>
        /// Description de l'événement
        /// </summary>
        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        /// <summary>
        /// Description détaillée de l'événement
        /// </summary>
        public string Detail
        {
            get { return this._detail; }
            set { this._detail = value; }
        }

        /// <summary>
        /// Produit en rapport avec l'événement
        /// </summary>
        public string Produit
        {
            get { return this._produit; }
            set { this._produit = value; }
        }

        /// <summary>
        /// Source de l'événement
        /// </summary>
        public TypesSources Source
        {
            get { return this._source; }
            set { this._source = value; }
        }

        /// <summary>
        /// Type d'événement
        /// </summary>
        public TypesEvenements Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        /// <summary>
        /// Utilisateur ayant effectué l'action
        /// </summary>
        public string IdentifiantUtilisateur
        {
            get { return this._idUtilisateur; }
            set { this._idUtilisateur = value; }
        }

        #endregion

        public Evenement()
        {
        }

        #region "Méthodes statiques"

        /// <summary>
        /// Writes one row to Evenements. Code is not sent, so the database assigns it. Opens its
        /// own BaseSQLCE, which is disposed on return, and returns the write result.
        /// </summary>
        public static bool AjouterEvenement(Evenement eEvenement)
        {
            bool resultat = false;

            string requette = "";
            requette = @"INSERT INTO Evenements
                        ( Evenement_Date
                        , Evenement_Utilisateur
                        , Evenement_Type
                        , Evenement_Source
                        , Evenement_Produit
                        , Evenement_Description
                        , Evenement_Details)
                        VALUES
                        ( @Date
                        , @Utilisateur
                        , @Type
                        , @Source
                        , @Produit
                        , @Description
                        , @Detail );";

            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                SqlCeParameter[] parametres =
                    {new SqlCeParameter("@Date", eEvenement.Date),
                    new SqlCeParameter("@Utilisateur", !string.IsNullOrEmpty(eEvenement.IdentifiantUtilisateur) ? eEvenement.IdentifiantUtilisateur : "---"),
                    new SqlCeParameter("@Type", eEvenement.Type),
                    new SqlCeParameter("@Source", eEvenement.Source),
                    new SqlCeParameter("@Produit", eEvenement.Produit),
                    new SqlCeParameter("@Description", eEvenement.Description),
                    new SqlCeParameter("@Detail", eEvenement.Detail)};

                resultat = _base.ExecuterRequetteEcriture(requette, parametres);
            }

            return resultat;
        }

        /// <summary>
        /// Ajouter un événement à la base 
        /// </summary>
        /// <param name="pProduit">Produit en rapport avec l'événement</param>
        /// <param name="sSource">Source de l'événement</param>
        /// <param name="cCategorie">Type d'événement</param>
        /// <param name="dDescription">Description de l'événement</param>
        /// <returns>Vrai si l'ajout a été réussi</returns>
        public static bool AjouterEvenement(string pProduit, TypesSources sSource, TypesEvenements cCategorie, string dDescription)
        {
            // With no connected user the identifier stays empty, which the base overload stores as
            // "---". Detail is always empty here.
            Evenement eEvenement = new Evenement();
            
            if (Utilisateur.UtilisateurConnecte != null)
                eEvenement.IdentifiantUtilisateur = Utilisateur.UtilisateurConnecte.Identifiant;
            else
                eEvenement.IdentifiantUtilisateur = "";

            eEvenement.Produit = pProduit;
            eEvenement.Source = sSource;
            eEvenement.Type = cCategorie;
            eEvenement.Description = dDescription;
            eEvenement.Detail = "";
            eEvenement.Date = DateTime.Now;

            return AjouterEvenement(eEvenement);
        }

        /// <summary>
        /// Ajouter un événement à la base 
        /// </summary>
        /// <param name="dDescription">Description de l'événement</param>
        /// <param name="eException">Erreur ayant provoqué cet événement</param>
        /// <returns>Vrai si l'ajout a été réussi</returns>
        public static bool AjouterEvenement(string dDescription, Exception eException)
        {
            // Logs an error against the connected user if there is one. Produit is empty, Source
            // is Application and Type is Erreur.
            Evenement eEvenement = new Evenement();
                        
            if (Utilisateur.UtilisateurConnecte != null)
                eEvenement.IdentifiantUtilisateur = Utilisateur.UtilisateurConnecte.Identifiant;
            else
                eEvenement.IdentifiantUtilisateur = "";

            eEvenement.Produit = "";
            eEvenement.Source = TypesSources.Application;
            eEvenement.Type = TypesEvenements.Erreur;
            eEvenement.Description = dDescription;

            // Detail is the message, a blank line, then the stack trace, e.g. "Échec\r\n\r\n   at
            // X.Y()". A null StackTrace concatenates as empty text.
            if (eException != null)
                eEvenement.Detail = eException.Message + Environment.NewLine + Environment.NewLine + eException.StackTrace;
            else
                eEvenement.Detail = "";

            eEvenement.Date = DateTime.Now;            

            return AjouterEvenement(eEvenement);
        }

        /// <summary>
        /// Returns null when no row matches. If several rows match, the last one read wins. Produit
        /// and Detail are not loaded and keep their empty defaults.
        /// </summary>
        public static Evenement RecupEvenement(int cCode)
        {
            Evenement evenement = null;
            string requette = "SELECT * FROM Evenements WHERE Evenement_Code = " + cCode + ";";

            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                foreach (DataRow drevenement in _base.ExecuterRequetteLecture(requette, null).Rows)
                {
                    evenement = new Evenement();
                    evenement._code = Convert.ToInt32(drevenement["Evenement_Code"]);
                    evenement.Date = Convert.ToDateTime(drevenement["Evenement_Date"]);
                    // Type and Source are stored as the numbers of their enum members. Renumbering
                    // a member changes how existing rows read back. Convert.ToByte throws
                    // OverflowException above 255.
                    evenement.Type = (TypesEvenements)Convert.ToByte(drevenement["Evenement_Type"]);
                    evenement.Source = (TypesSources)Convert.ToByte(drevenement["Evenement_Source"]);
                    evenement.Description = drevenement["Evenement_Description"].ToString();
                    evenement.IdentifiantUtilisateur = drevenement["Evenement_Utilisateur"].ToString();
                }
            }

            return evenement;
        }

        /// <summary>
        /// Récupérer les événements dans la base de données
        /// </summary>
        /// <returns>Renvoi la liste des événements</returns>
        public static Evenement[] RecupListeEvenements()
        {
            // Rows come back newest first. Returns an empty array, never null, when there are no
            // rows or the read returns null.
            List<Evenement> lstevenements = new List<Evenement>();
            DataTable _table = null;

            string requette = @"SELECT *
                                FROM Evenements
                                ORDER BY Evenement_Date DESC;";

            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                _table = _base.ExecuterRequetteLecture(requette, null);

                if (_table != null)
                {
                    foreach (DataRow drevenement in _table.Rows)
                    {
                        Evenement evenement = new Evenement();
                        evenement._code = Convert.ToInt32(drevenement["Evenement_Code"]);
                        evenement.Date = Convert.ToDateTime(drevenement["Evenement_Date"]);
                        evenement.Type = (TypesEvenements)Convert.ToInt32(drevenement["Evenement_Type"]);
                        evenement.Source = (TypesSources)Convert.ToInt32(drevenement["Evenement_Source"]);
                        evenement.Description = drevenement["Evenement_Description"].ToString();
                        evenement.IdentifiantUtilisateur = drevenement["Evenement_Utilisateur"].ToString();

                        lstevenements.Add(evenement);
                    }
                }
            }

            return lstevenements.ToArray();
        }

        /// <summary>
        /// Supprimer un évenement
        /// </summary>
        /// <param name="eEvenement">Evènement à supprimer</param>
        /// <returns>Vrai si la suppression a été réussie</returns>
        public static bool SupprimerEvenement(Evenement eEvenement)
        {
            // Matches on Code alone. An instance built in code and never read from the database
            // has Code 0.
            bool resultat = false;
            string requette = "DELETE FROM Evenements WHERE Evenement_Code = '" + eEvenement.Code + "';";

            using (BaseSQLCE _base = new BaseSQLCE(OptionsGenerales.CheminBaseUtilisateurs, "<mot_de_passe_base>"))
            {
                resultat = _base.ExecuterRequetteEcriture(requette, null);
            }

            return resultat;
        }

        #endregion

        #region "Enumérations"

        /// <summary>
        /// Type de l'événement
        /// </summary>
        public enum TypesEvenements : int
        {
            /// <summary>
            /// Aucun
            /// </summary>
            Aucun = 0,

            /// <summary>
            /// Changement d'un paramètre de l'application
            /// </summary>
            ChangementParametresApplication = 10,

            /// <summary>
            /// Utilisateur ajouté
            /// </summary>
            UtilisateurAjoute = 20,

            /// <summary>
            /// Utilisateur supprimé
            /// </summary>
            UtilisateurSupprime = 21,

            /// <summary>
            /// Utilisateur modifié
            /// </summary>
            UtilisateurModifie = 22,
               
            /// <summary>
            /// Connexion au logiciel
            /// </summary>
            UtilisateurConnecte = 23,

            /// <summary>
            /// Déconnexion du logiciel
            /// </summary>
            UtilisateurDeconnecte = 24,

            /// <summary>
            /// Groupe ajouté
            /// </summary>
            GroupeAjoute = 30,

            /// <summary>
            /// Groupe supprimé
            /// </summary>
            GroupeSupprime = 31,

            /// <summary>
            /// Groupe modifié
            /// </summary>
            GroupeModifie = 32,

            /// <summary>
            /// Client ajouté
            /// </summary>
            ClientAjoute = 40,

            /// <summary>
            /// Client supprimé
            /// </summary>
            ClientSupprime = 41,

            /// <summary>
            /// Client modifié
            /// </summary>
            ClientModifie = 42,

            /// <summary>
            /// Opérateur ajouté
            /// </summary>
            OperateurAjoute = 50,

            /// <summary>
            /// Opérateur supprimé
            /// </summary>
            OperateurSupprime = 51,

            /// <summary>
            /// Opérateur modifié
            /// </summary>
            OperateurModifie = 52,
            Campagnes_Contacts_Client_Ajout = ClientAjoute, Campagnes_Contacts_Client_Suppression = ClientSupprime, Campagnes_Contacts_Client_Modification = ClientModifie,
            Campagnes_Contacts_Operateur_Ajout = OperateurAjoute, Campagnes_Contacts_Operateur_Suppression = OperateurSupprime, Campagnes_Contacts_Operateur_Modification = OperateurModifie,

            /// <summary>
            /// Produit ajouté
            /// </summary>
            ProduitAjoute = 60,

            /// <summary>
            /// Produit supprimé
            /// </summary>
            ProduitSupprime = 61,

            /// <summary>
            /// Produit modifié
            /// </summary>
            ProduitModifie = 62,

            /// <summary>
            /// Appareil configuré
            /// </summary>
            AppareilConfigure = 70,

            /// <summary>
            /// Appareil déchargé
            /// </summary>
            AppareilDecharge = 71,
                
            /// <summary>
            /// Appareil ajusté
            /// </summary>
            AppareilAjuste = 72,

            /// <summary>
            /// Campagne lancée
            /// </summary>
            CampagneLance = 80,

            /// <summary>
            /// Campagne arrêtée
            /// </summary>
            CampagneArrete = 81,
            // Noms employés par les Produits
            EcrireCampagne = AppareilConfigure, EnvoieCampagne = AppareilConfigure,
            Decharger = AppareilDecharge, LectureCampagne = AppareilDecharge, TelechargementCampagne = AppareilDecharge,
            LancerCampagne = CampagneLance, DemarrerCampagne = CampagneLance, DemarrerCampagneMagnetique = CampagneLance,
            ArretCampagne = CampagneArrete, ArreterCampagne = CampagneArrete, ArreterCampagneMagnetique = CampagneArrete,

            /// <summary>
            /// Mode on-line lancé
            /// </summary>
            ModeOnlineLance = 90,

            /// <summary>
            /// Mode on-line arrêté
            /// </summary>
            ModeOnlineArrete = 91,

            /// <summary>
            /// Fichier ouvert
            /// </summary>
            FichierOuvert = 100,

            /// <summary>
            /// Fichier enregistré
            /// </summary>
            FichierEnregistre = 101,

            /// <summary>
            /// Fichier réinitialisé
            /// </summary>
            FichierReinitialise = 102,
            FichierSauvegarder = FichierEnregistre, FichierReinitialiser = FichierReinitialise,

            /// <summary>
            /// Fichier imprimé
            /// </summary>
            FichierImprime = 103,

            /// <summary>
            /// Fichier exporté
            /// </summary>
            FichierExporte = 104,

            /// <summary>
            /// Informations du fichier modifiées
            /// </summary>
            FichierInformationsModifie = 105,

            /// <summary>
            /// Signature du fichier
            /// </summary>
            FichierSigne = 106,

            /// <summary>
            /// Voie calculée ajoutée
            /// </summary>
            VoieCalculeAjoute = 110,

            /// <summary>
            /// Voie calculée supprimée
            /// </summary>
            VoieCalculeSupprime = 111,

            /// <summary>
            /// Voie calculée modifiée
            /// </summary>
            VoieCalculeModifie = 112,

            /// <summary>
            /// Annotation ajoutée
            /// </summary>
            AnnotationAjoute = 120,

            /// <summary>
            /// Annotation supprimée
            /// </summary>
            AnnotationSupprime = 121,

            /// <summary>
            /// Application lancé
            /// </summary>
            ApplicationLance = 130,

            /// <summary>
            /// Application fermée
            /// </summary>
            ApplicationFerme = 131,

            /// <summary>
            /// Erreur produite
            /// </summary>
            Erreur = 150,
            // Noms employés par le journal des événements (FRM_evenements) : alias quand un type existant dit la même chose,
            // sinon une valeur propre jusqu'à 255 (la catégorie "Cat_" lit le type comme un octet)
            NouvelleCampagne = CampagneLance, OuvertureCampagne = FichierOuvert,
            V800_ModbusDemarrerEnregistrement = 160, V800_ModbusArreterEnregistrement = 161, V800_ModbusActiverVoyants = 162, V800_ModbusEteindreVoyants = 163,
            V800_AppliquerMutation = 164, V800_ProblemeMutation = 165, V800_ReinitialiserMutation = 166, V800_InitialisationMutation = 167,
            V800_InterrogationMutation = 168, V800_ArretMutation = 169, V800_CommandeArretEnregistrement = 170,
            V800_ChargementPreconditionnement = 171, V800_ChargementEnregistrement = 172, V800_ChargementPilotageValves = 173,
            V800_ChargementPhase = 174, V800_PhasesTerminees = 175, V800_OuvertureValvesOxymetrie = 176,
            V800_SchemaProportionnelbusPompeInitialisee = 177, V800_SchemaProportionnelbusPompeDemarree = 178, V800_SchemaProportionnelbusPompeArretee = 179,
            V800_SchemaTRSbusPompeDemarree = 180, V800_SchemaTRSbusPompeArretee = 181, V800_SchemaTRSbusPompeInitialisee = 182,
            V800_SchemaTRSbusPompeACycle = 183, V800_SchemaTRSbusPompeLCycle = 184, StartArretEnregistrement = 185, StopArretEnregistrement = 186,
            V800_ExecuterPlanification = 187, V800_ChoixProtocole = 188, V800_DebutPeriodeSansAcquisition = 189, V800_FinPeriodeSansAcquisition = 190,
            V800_ListeMemorisationModifiee = 191, V800_StandByActif = 192, V800_PileFaible = 193, V800_PileHorsTension = 194,
            V800_PlanificationNonExecutee = 195,
        }

        /// <summary>
        /// Source de l'événement
        /// </summary>
        public enum TypesSources : int
        {
            /// <summary>
            /// Provient de l'application
            /// </summary>
            Application = 0,
            Campagnes = Application, Fichier = Application, ApplicationPC = Application,

            /// <summary>
            /// Provient d'un appareil
            /// </summary>
            Appareil = 1
        }

        #endregion
    }
}
