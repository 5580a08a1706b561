using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Global
{
    /// <summary>
    /// Classe pour la gestion des options generales d'un programme
    /// </summary>
    public static class OptionsGenerales
    {
        public const string VERSION = "2015.1.8.7";

        #region Variables locales

        private static Licence _licence = null;

        #endregion

        #region Propriétés

        /// <summary>
        /// Recupere la licence CFR (si me fichier a été trouvé)
        /// </summary>
        public static Global.Licence Licence
        {
            get { return _licence; }
        }

        /// <summary>
        /// Recupere le type de licence
        /// </summary>
        public static Global.Licence.TypesLicence TypeLicence
        {
            get {
                // _licence must be set by InitialiserOptionsGenerales before this is read,
                // otherwise this throws. An application code beginning with K0 returns Aucune; any
                // other code also returns Type, which here is Aucune as well.
                if (_licence.Type == Global.Licence.TypesLicence.Aucune
                    && OptionsGraphiques.RecupTexte("CodeApplication").StartsWith("K0"))
                {
                    return Global.Licence.TypesLicence.Aucune;
                }
                return _licence.Type; 
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier dans lequel est sauvegardé la configuration de MELREDOR
        /// </summary>
        public static string CheminDossierPartages
        {
            get
            {
                // The folder name depends on the licence type, so Lite and CFR installs keep
                // separate data, settings and databases.
                return RecupCheminDossierPartageSpecifique(_licence.Type);
            }
        }

        /// <summary>
        /// Recupere le chemin du fichier de backup de la configuration de MELREDOR
        /// </summary>
        public static string CheminFichierConfig
        {
            get
            {
                return CheminDossierPartages + "\\MelredorConfig.cfg";
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier de données de MELREDOR
        /// </summary>
        public static string CheminDossierDonnees
        {
            get
            {
                string cCheminTemp = CheminDossierPartages + "\\Data";
                try
                {
                    // The custom campaign folder is used only when the flag exists, is true and
                    // the folder exists; anything else falls back to Data under the shared folder.
                    if (Parametres.ContientParametre("UtiliserDossierCampagnePerso"))
                    {
                        if (Parametres.LireParametre<bool>("UtiliserDossierCampagnePerso"))
                        {
                            cCheminTemp = Parametres.LireParametre<string>("CheminDossierCampagnePerso");

                            // si personalisé n'existe pas on revien à la normale
                            if (!Directory.Exists(cCheminTemp))
                            {
                                cCheminTemp = CheminDossierPartages + "\\Data";
                            }
                        }
                    }
                }
                catch (Exception ex)
                { }
                return cCheminTemp;
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier de configuration appareils de MELREDOR
        /// </summary>
        public static string CheminDossierConfigAppareils
        {
            get
            {
                return CheminDossierPartages + "\\Configurations";
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier des bases de MELREDOR
        /// </summary>
        public static string CheminDossierBases
        {
            get
            {
                string cChemin = CheminDossierPartages + "\\Bases";
                try
                {

                    // The custom base folder is used only when it exists, so a missing network
                    // drive silently reverts to the default Bases folder.
                    if (Parametres.LireParametre<bool>("UtiliserBaseMELREDORPerso"))
                    {
                        string cCheminTemp = Parametres.LireParametre<string>("CheminBasePerso");
                        if (Directory.Exists(cCheminTemp))
                        {
                            cChemin = cCheminTemp;
                        }

                    }
                }
                catch (Exception ex)
                {
                    cChemin = CheminDossierPartages + "\\Bases";
                }

                return cChemin;
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier des modeles de MELREDOR
        /// </summary>
        public static string CheminDossierModeles
        {
            get
            {
                return CheminDossierPartages + "\\Modeles";
            }
        }

        /// <summary>
        /// Recupère le chemin du fichier de base de données MELREDOR
        /// </summary>
        public static string CheminBaseUtilisateurs
        {
            get
            {
                // This follows CheminDossierBases, so changing CheminBasePerso moves the user
                // database without moving the file.
                return CheminDossierBases + "\\MELREDOR.sdf";
            }
        }

        /// <summary>
        /// Recupère le chemin du fichier de base de données GLOBAL
        /// </summary>
        public static string CheminBaseGLOBAL
        {
            get
            {
                return CheminDossierBases + "\\GLOBAL.sdf";
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier de langues del'application
        /// </summary>
        public static string CheminDossierLangue
        {
            get
            {
                return Application.StartupPath + "\\Langues\\";
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier de ressources (icones et images de MELREDOR)
        /// </summary>
        public static string CheminDossierRessources
        {
            get
            {
                return Application.StartupPath + "\\Ressources\\";
            }
        }

        /// <summary>
        /// Recupère le chemin du dossier de transfert des fichiers de mise a jour
        /// </summary>
        public static string CheminDossierMaj
        {
            get
            {
                return CheminDossierPartages + "\\Maj\\";
            }
        }

        /// <summary>
        /// Recupère l'extenssion des fichiers exportés ou importés par MELREDOR
        /// </summary>
        public static string ExtensionFichier
        {
            get
            {
                return "kfk";
            }
        }

        /// <summary>
        /// Recupère la version de l'application
        /// </summary>
        public static string VersionApplication
        {
            get
            {
                 return Application.ProductVersion;
            }
        }

        /// <summary>
        /// Recupère le nom complet du programme
        /// </summary>
        public static string NomApplication
        {
            get
            {
                string cNom = NomApplicationSansLicence;

                // The Licence null check must come first because TypeLicence dereferences
                // _licence.
                if (Licence != null && TypeLicence != Global.Licence.TypesLicence.Aucune)
                {
                    switch (TypeLicence)
                    {
                        case Global.Licence.TypesLicence.Lite:
                            cNom += " Lite";
                            break;
                        case Global.Licence.TypesLicence.CFR:
                            cNom += " CFR";
                            break;
                    }
                }

                return cNom;
            }
        }

        /// <summary>
        /// Recupere le nom complet du programme sans spécifié le type de licence
        /// </summary>
        public static string NomApplicationSansLicence
        {
            get
            {
                return OptionsGraphiques.RecupTexte("NomApplication");
            }
        }

        /// <summary>
        /// Recupère le nom du fabricant du programme
        /// </summary>
        public static string NomFabricant
        {
            get
            {
                return OptionsGraphiques.RecupTexte("NomFabricant");
            }
        }

        /// <summary>
        /// Recupère le nom du site internet du constructeur
        /// </summary>
        public static string SiteFabricant
        {
            get
            {
                return OptionsGraphiques.RecupTexte("SiteConstructeur");
            }
        }

        /// <summary>
        /// Recupère le nom du site internet de la licence
        /// </summary>
        public static string SiteLicence
        {
            get { return OptionsGraphiques.RecupTexte("SiteLicence"); }
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Returns true only when a licence was found and, with a personal configuration, the user
        /// database verifies. Without a personal configuration it returns false even though the
        /// folders are created.
        /// </summary>
        public static bool InitialiserOptionsGenerales()
        {
            bool bResultat = false;
            bool bVerifierBase = false;


            // Initialisation de la configuration de melredor (emplacements des fichiers)

            _licence = Global.Licence.RechercherLicence();

            // si une licence a été reconnue
            if (_licence != null)
            {
                // Creation du dossier de backup de parametres si il n'existe pas
                if (!Directory.Exists(CheminDossierPartages))
                {
                    Directory.CreateDirectory(CheminDossierPartages);
                }
                // Settings are loaded only after the shared folder exists, because the settings
                // file lives there.
                bool bConfigPerso = Parametres.InitParametres();

                // Creation du dossier de données si il n'existe pas
                if (!Directory.Exists(CheminDossierPartages + "\\Data"))
                {
                    Directory.CreateDirectory(CheminDossierDonnees);

                }

                // Creation du dossier de backup de bases si il n'existe pas
                if (!Directory.Exists(CheminDossierBases))
                {
                    Directory.CreateDirectory(CheminDossierBases);
                }

                // Creation du dossier de config appareils si il n'existe pas
                if (!Directory.Exists(CheminDossierConfigAppareils))
                {
                    Directory.CreateDirectory(CheminDossierConfigAppareils);
                }

                // Creation du dossier de config modele si il n'existe pas
                if (!Directory.Exists(CheminDossierModeles))
                {
                    Directory.CreateDirectory(CheminDossierModeles);

                }

                if (bConfigPerso)
                {
                    if (File.Exists(CheminBaseUtilisateurs))
                    {

                        using (BaseSQLCE baseMelredor = new BaseSQLCE(CheminBaseUtilisateurs, "<DATABASE_PASSWORD>"))
                        {
                            // on teste si la base fonctionne
                            bVerifierBase = baseMelredor.VerifierBase();


                            // Si la base n'est pas correcte on la répare
                            if (!bVerifierBase)
                            {
                                // The repair result is stored in bResultat and bVerifierBase, so
                                // the folder prompt below appears only when the repair fails.
                                bResultat = bVerifierBase = baseMelredor.ReparerBase();
                            }

                            // Si la base est toujours incorrecte, (Disque corrompu ?) 
                            // on en demande un autre disque ou dossier dans lequel la base est enregistré
                            if (!bVerifierBase)
                            {
                                using (FolderBrowserDialog fenetreChoixDossier = new FolderBrowserDialog())
                                {
                                    if (fenetreChoixDossier.ShowDialog() == DialogResult.OK)
                                    {
                                        // The chosen folder takes effect right away, because
                                        // CheminDossierBases re-reads these settings on each
                                        // access.
                                        Parametres.ModifierParametre("UtiliserBaseMELREDORPerso", true);
                                        Parametres.ModifierParametre("CheminBasePerso", fenetreChoixDossier.SelectedPath);
                                        Parametres.Enregistrer();
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // Si il n'existe pas de base à l'emplacement choisit, on en demande un autre emplacement
                        using (FolderBrowserDialog fenetreChoixDossier = new FolderBrowserDialog())
                        {
                            if (fenetreChoixDossier.ShowDialog() == DialogResult.OK)
                            {
                                Parametres.ModifierParametre("UtiliserBaseMELREDORPerso", true);
                                Parametres.ModifierParametre("CheminBasePerso", fenetreChoixDossier.SelectedPath);
                                Parametres.Enregistrer();
                            }
                        }
                    }

                    // on teste si la base du nouvel emplacement fonctionne
                    using (BaseSQLCE baseMelredor = new BaseSQLCE(CheminBaseUtilisateurs, "<DATABASE_PASSWORD>"))
                    {
                        // A final check is made at whatever location is now configured, whether or
                        // not the user picked a folder.
                        bVerifierBase = baseMelredor.VerifierBase();
                    }
                }

                if (bVerifierBase)
                {
                    bResultat = true;
                }
            }
            return bResultat;
        }


        /// <summary>
        /// Recupère le dossier de partages en fonction du type de licence
        /// </summary>
        /// <param name="typeLicence"></param>
        /// <returns></returns>
        public static string RecupCheminDossierPartageSpecifique(Global.Licence.TypesLicence typeLicence)
        {
            string cResultat = "";
            string cEmplacementDocs = "";
            string cNomDossierFabricant = NomFabricant;
            string cNomDossierApplication = NomApplicationSansLicence;
            switch (typeLicence)
            {
                case Global.Licence.TypesLicence.Lite:
                    cNomDossierApplication += " Lite";
                    break;
                case Global.Licence.TypesLicence.CFR:
                    cNomDossierApplication += " CFR";
                    break;
            }

            // on spécifie l'année pour MELREDOR
            if (cNomDossierApplication.StartsWith("Melredor"))
            {
                cNomDossierApplication += " 2015";
            }

            // on recherche l'emplacement "Mes documents" de l'ordinateur
            try
            {
                // The shared Documents folder is read from the registry. A missing key gives a
                // null subkey, and the resulting exception falls back to CommonApplicationData.
                cEmplacementDocs = Convert.ToString(Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", false).GetValue("Common Documents"));
                if (string.IsNullOrEmpty(cEmplacementDocs))
                {
                    cEmplacementDocs = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                }
            }
            catch (Exception ex)
            {
                cEmplacementDocs = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }

            // Emplacement de mes documents non trouvé, on met dans le bon dossier 
            // (mode restrcit d'accès aux fichier sur vista et seven)
            if (string.IsNullOrEmpty(cEmplacementDocs))
            {
                // This is reached only if CommonApplicationData also comes back empty, so the
                // result can be a path starting at a separator.
                cResultat = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + cNomDossierFabricant + "\\" + cNomDossierApplication;
            }
            else
            {
                cResultat = cEmplacementDocs + "\\" + cNomDossierFabricant + "\\" + cNomDossierApplication;
            }

            return cResultat;
        }

        #endregion
    }
}
