using System;
using System.Text;
using System.Data;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Global
{
    /* Classe regroupant les informations et les méthodes permettant de vérifier la licence de l'application */
    public class Licence
    {
        //définition des chaines de caractère des clés dans la licence
        private const string REG_CLE_LICENCE = @"LicenseKey";
        private const string REG_CLE_INSTALL = @"InstallKey";
        private const string REG_CTL_LICENCE = @"CkSumCtl";
        private const string REG_CLE_AJUSTAGE = @"AccessCode";

        //définition des types de licence
        public enum TypesLicence : byte
        {
            Lite        = (byte)0,
            Standard    = (byte)1,
            CFR         = (byte)2,
            Developpeur = (byte)3,      // valeur propre : aucune clé (VerifierCleLicence), aucun démarrage ni paramètre ne la donne
            Aucune      = (byte)255,
            // Noms des fenêtres de configuration : démonstration / étudiant / commune = Lite (voir sans modifier),
            // Client1 = Standard, ProSerial = CFR, Client2 / aucune = Aucune (masqué)
            Demo = Lite, DEMO = Lite, Student = Lite, Commune = Lite, Client1 = Standard, ProSerial = CFR, Client2 = Aucune, aucune = Aucune,
            // Fenêtre principale : Demo = Lite, Utilisateur = Standard, Administrateur = CFR
            Utilisateur = Standard, Administrateur = CFR,
            // Fenêtres de dialogue (ouverture, contacts, ajustage, choix des voies, options) : sans droits = Lite,
            // droits sans comptes = Standard, comptes utilisateurs et audit = CFR, sans licence = Aucune
            KILOGLITE = Lite, Demonstration = Lite, KILOGVIEWER = Standard, Limitee = Standard, Solo = Standard,
            KILOGPRO = CFR, Complete = CFR, Pro = CFR, Reseau = CFR, Sans = Aucune, Invalide = Aucune,
            // Fenêtre des campagnes : sans licence = Aucune (graphique allégé, menus de fichier masqués)
            DEMO_Presence_Securité = Aucune, MELREDOR_MAINTENANCE = Aucune
        }

        //**************************************************************************
        //                               CHAMPS
        //**************************************************************************

        /* Code unique correspondant à la licence */
        private string _codeInstallation = "";

        /* Clé de la licence (éventuellement "UNREGISTERED" */
        private string _cleLicence = "";

        /* CLé d'ajustage de la licence */
        private string _cleAjustage = "";

        /* Code de contrôle de la licence */
        private string _codeControl = "";

        /* Type de la licence */
        private TypesLicence _type = TypesLicence.Aucune;

        //**************************************************************************
        //                               PROPRIETES
        //**************************************************************************

        /* Accesseurs sur les champs de la licence */
        public string CodeInstallation
        {
            get { return _codeInstallation; }
        }
        public string CleLicence
        {
            get { return _cleLicence; }
        }
        public string CleAjustage
        {
            get { return _cleAjustage; }
        }
        public string CodeControl
        {
            get { return _codeControl; }
        }
        public TypesLicence Type
        {
            get { return _type; }
            set { _type = value; }
        }

        //**************************************************************************
        //                               METHODES
        //**************************************************************************
        
        /* Constructeur de la Licence */
        private Licence()
        {
        }

        /* Recherche la licence de l'application (dans les clé de registre ou dans le fichier de licence) */
        public static Licence RechercherLicence()
        {
            Licence oLicence = null;
            MD5 oMD5Hasher = MD5.Create();
            String nFichierLicence = "";

            try
            {
                //si l'utilisation de la licence n'est pas désactivée par paramétrage
                if (OptionsGraphiques.RecupTexte("UtiliserLicence") == "true")
                {
                    //lit les informations dans les clefs de registre
                    oLicence = LireAncienneLicence();

                    //si la licence existe dans la base de registre
                    if (oLicence != null)
                    {
                        //détermine le nom du fichier à créer en fonction du type de licence
                        switch (oLicence.Type)
                        {
                            case TypesLicence.Lite: nFichierLicence = OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.Lite) + @"\Licence.key"; break;
                            case TypesLicence.Standard: nFichierLicence = OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.Standard) + @"\Licence.key"; break;
                            case TypesLicence.CFR: nFichierLicence = OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.CFR) + @"\Licence.key"; break;
                        }

                        //si le type est Lite
                        if (oLicence.Type == TypesLicence.Lite)
                        {
                            //si la version CFR est installée, prend le dossier de licence de CFR
                            if (File.Exists(OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.CFR) + @"\Licence.key"))
                                nFichierLicence = OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.CFR) + @"\Licence.key";
                            //si la version Standard est installée, prend le dossier de licence de Standard
                            else if (File.Exists(OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.Standard) + @"\Licence.key"))
                                nFichierLicence = OptionsGenerales.RecupCheminDossierPartageSpecifique(TypesLicence.Standard) + @"\Licence.key";
                        }

                        //si le fichier de licence n'existe pas
                        if (!File.Exists(nFichierLicence))
                        {
                            //le crée s'il n'existe pas (premier démarrage : le dossier partagé n'existe pas encore)
                            Directory.CreateDirectory(OptionsGenerales.RecupCheminDossierPartageSpecifique(oLicence.Type));
                            using (FileStream oFichier = new FileStream(nFichierLicence, FileMode.Create, FileAccess.Write))
                            using (StreamWriter oStreamWriter = new StreamWriter(oFichier))
                            {
                                //crée le code de control
                                oLicence._codeControl = CreerCodeControl(oLicence._codeInstallation);

                                //puis le rempli
                                oStreamWriter.WriteLine(REG_CLE_LICENCE + ":" + oLicence._cleLicence);
                                oStreamWriter.WriteLine(REG_CTL_LICENCE + ":" + oLicence._codeControl);
                                oStreamWriter.WriteLine(REG_CLE_AJUSTAGE + ":" + oLicence._cleAjustage);
                            }
                        }
                        //sinon
                        else
                        {
                            //ouvre le fichier de licence
                            using (FileStream oFichier = new FileStream(nFichierLicence, FileMode.Open, FileAccess.Read))
                            using (StreamReader oStreamReader = new StreamReader(oFichier))
                            {
                                //pour chaque ligne de la licence
                                while (!oStreamReader.EndOfStream)
                                {
                                    //lit une ligne
                                    string[] arValeurs = oStreamReader.ReadLine().Split(':');
                                    
                                    //si la ligne est correcte
                                    if (arValeurs.Length == 2)
                                    {
                                        //selon sa clé
                                        switch (arValeurs[0])
                                        {
                                                //récupère la clé de licence
                                            case REG_CLE_LICENCE: oLicence._cleLicence = arValeurs[1]; break;
                                                //récupère le code de contrôle
                                            case REG_CTL_LICENCE: oLicence._codeControl = arValeurs[1]; break;
                                                //récupère la clé d'ajustage
                                            case REG_CLE_AJUSTAGE: oLicence._cleAjustage = arValeurs[1]; break;
                                        }
                                    }
                                }

                            }
                        }

                        //si le code d'installation est valide
                        if (oLicence.CodeInstallation.Length == 17)
                        {
                            //calcule son code de contrôle
                            string sBuff = "";

                            //pour chaque caractère du tableau
                            foreach (byte c in oMD5Hasher.ComputeHash(Encoding.ASCII.GetBytes(oLicence.CodeInstallation + LireIDProcesseur())))
                            {
                                //construit la chaine de caractère qui sera comparée au code de contrôle
                                sBuff += c.ToString("X2");
                            }

                            //si le code de contrôle est différent de celui existant dans le fichier de licence
                            if (sBuff.ToUpper() != oLicence.CodeControl.ToUpper())
                            {
                                oLicence = null;
                            }

                            if (oLicence != null)
                            {
                                //calcule le type de licence
                                oLicence._type = oLicence.VerifierCleLicence(oLicence.CleLicence);
                            }
                        }
                        //sinon
                        else
                        {
                            //détruit la licence
                            oLicence = null;
                        }
                    }
                    //sinon
                    else
                    {
                        //détruit la licence
                        oLicence = null;
                    }
                }
                //sinon
                else
                {
                    //crée une licence aucune licence
                    oLicence = new Licence();
                    oLicence._type = TypesLicence.Aucune;
                }
            }
            catch (Exception)
            {
                oLicence = null;
            }

            return oLicence;
        }

        /* Permet de modifier la clé de licence existante */
        public bool ModifierLicence(String nNouvelleCle)
        {
            bool lSuccess = false;

            try
            {
                //vérifie le type de la licence
                TypesLicence tLicence = VerifierCleLicence(nNouvelleCle);

                //crée ou remplace le fichier de licence
                using (FileStream oFichier = new FileStream(OptionsGenerales.RecupCheminDossierPartageSpecifique(OptionsGenerales.TypeLicence) + @"\Licence.key", FileMode.Create, FileAccess.Write))
                using (StreamWriter oStreamWriter = new StreamWriter(oFichier))
                {
                    //puis le rempli
                    oStreamWriter.WriteLine(REG_CLE_LICENCE + ":" + nNouvelleCle);
                    oStreamWriter.WriteLine(REG_CTL_LICENCE + ":" + _codeControl);
                    oStreamWriter.WriteLine(REG_CLE_AJUSTAGE + ":" + this._cleAjustage);
                }

                //modifie les informations de la licence
                this._cleLicence = nNouvelleCle;
                this._type = tLicence;

                lSuccess = true;
            }

            catch (Exception)
            {
                lSuccess = false;
            }

            return lSuccess;
        }

        /* Permet de modifier la clé d'ajustage de la licence */
        public bool ModifierCleAjustage(String nNouvelleCle)
        {
            bool lSuccess = false;

            try
            {
                //crée ou remplace le fichier de licence
                using (FileStream oFichier = new FileStream(OptionsGenerales.RecupCheminDossierPartageSpecifique(OptionsGenerales.TypeLicence) + @"\Licence.key", FileMode.Create, FileAccess.Write))
                using (StreamWriter oStreamWriter = new StreamWriter(oFichier))
                {
                    //puis le rempli
                    oStreamWriter.WriteLine(REG_CLE_LICENCE + ":" + this._cleLicence);
                    oStreamWriter.WriteLine(REG_CTL_LICENCE + ":" + _codeControl);
                    oStreamWriter.WriteLine(REG_CLE_AJUSTAGE + ":" + nNouvelleCle);
                }

                //modifie les informations de la licence
                this._cleAjustage = nNouvelleCle;

                lSuccess = true;
            }

            catch (Exception)
            {
                lSuccess = false;
            }

            return lSuccess;
        }

        /* Vérifie un nouveau code de licence et en déduit le type */
        public TypesLicence VerifierCleLicence(String cCle)
        {
            TypesLicence typeLicence = TypesLicence.Lite;

            //supprime les espaces du code d'installation
            string nCodeInstallationFiltre = _codeInstallation.Replace(" ", "");

            try
            {
                //si la clé n'est pas UNREGISTERED
                if (cCle != "UNREGISTERED")
                {
                    //si la clé n'est pas CFR
                    if (cCle != "CFR")
                    {
                        //variables utilisées pour la vérification du code de licence
                        bool bValide = true;
                        Int32 nNombre = 0;
                        bool bValeurCorrecte = true;

                        //si la longueur de la clé n'est pas de 16 caractères comme attendu
                        if (cCle.Length != 16)
                        {
                            bValeurCorrecte = false;
                        }
                        else
                        {
                            //pour chaque caractère de la clé de licence
                            for (int i = 0; i < cCle.Length; i++)
                            {
                                //si son code est en dehors des limites utilisées
                                if ((byte)cCle[i] < (byte)'0' || (byte)cCle[i] > (byte)'Z' || ((byte)cCle[i] < (byte)'A' && (byte)cCle[i] > (byte)'9'))
                                {
                                    //interdit la conversion
                                    bValeurCorrecte = false;
                                    //et sort de la boucle
                                    break;
                                }
                            }
                        }

                        //si la clé de licence à des caractères corrects
                        if (bValeurCorrecte)
                        {
                            for (int i = 0; i < nCodeInstallationFiltre.Length; i++)
                            {
                                nNombre += Convert.ToInt32(nCodeInstallationFiltre[i].ToString());
                            }

                            //initialise le calcul du code de licence
                            Int32 nCodeCalcule = 0;
                            //pour les 2 types de code licence possible
                            for (int i = 1; i < 3; i++)
                            {
                                //si la licence est toujours correcte
                                if (bValide)
                                {
                                    nCodeCalcule = Math.Abs(nNombre - (Car2Int(cCle[1]) + Car2Int(cCle[2]) + Car2Int(cCle[3]) + i)) % 36;

                                    //si les lettres cryptées ne correspondent pas
                                    if (Car2Int(cCle[0]) != nCodeCalcule)
                                    {
                                        //la licence n'est plus considérée comme correcte
                                        bValide = false;
                                    }
                                }

                                //si la licence est toujours correcte
                                if (bValide)
                                {
                                    nCodeCalcule = Math.Abs(nNombre - (Car2Int(cCle[4]) + Car2Int(cCle[6]) + Car2Int(cCle[7]) + i * 2)) % 36;

                                    //si les lettres cryptées ne correspondent pas
                                    if (Car2Int(cCle[5]) != nCodeCalcule)
                                    {
                                        //la licence n'est plus considérée comme correcte
                                        bValide = false;
                                    }
                                }

                                //si la licence est toujours correcte
                                if (bValide)
                                {
                                    nCodeCalcule = Math.Abs(nNombre - (Car2Int(cCle[8]) + Car2Int(cCle[9]) + Car2Int(cCle[11]) + i * 3)) % 36;

                                    //si les lettres cryptées ne correspondent pas
                                    if (Car2Int(cCle[10]) != nCodeCalcule)
                                    {
                                        //la licence n'est plus considérée comme correcte
                                        bValide = false;
                                    }
                                }

                                //si la licence est toujours correcte
                                if (bValide)
                                {
                                    nCodeCalcule = Math.Abs(nNombre - (Car2Int(cCle[12]) + Car2Int(cCle[13]) + Car2Int(cCle[14]) + i * 4)) % 36;

                                    //si les lettres cryptées ne correspondent pas
                                    if (Car2Int(cCle[15]) != nCodeCalcule)
                                    {
                                        //la licence n'est plus considérée comme correcte
                                        bValide = false;
                                    }
                                }
                                //si la licence est toujours correcte
                                if (bValide)
                                {
                                    switch (i)
                                    {
                                        //en mode CFR
                                        case 1: typeLicence = TypesLicence.CFR; break;
                                        //en mode standard
                                        case 2: typeLicence = TypesLicence.Standard; break;
                                        //en mode lite
                                        default: break;
                                    }

                                    //et sort de la boucle
                                    break;
                                }
                                //sinon, passe au type de licence suivant
                                else
                                {
                                    bValide = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        typeLicence = TypesLicence.CFR;
                    }
                }
            }

            catch (Exception)
            {
                typeLicence = TypesLicence.Lite;
            }

            return typeLicence;
        }

        /* Vérifie un code d'accès en fonction du code d'installation */
        public bool VerifierCodeAccesAjustage(String cCodeAcces)
        {
            bool bIdentique = false;

            //construit la chaine de cractère correspondant au code d'accès
            String cChaineCalcule = "";

            //supprime les espaces du code d'installation
            string cCodeInstallationFiltre = _codeInstallation.Replace(" ", "");

            int[] nCodes = new int[3];

            //utilise de la 5ème à la 1ère lettre du code d'installation
            for (int i = 4; i >= 0; i--)
            {
                nCodes[0] = Convert.ToInt32(cCodeInstallationFiltre[10 + i].ToString());
                nCodes[1] = Convert.ToInt32(cCodeInstallationFiltre[0 + i].ToString());
                nCodes[2] = Convert.ToInt32(cCodeInstallationFiltre[5 + i].ToString());

                cChaineCalcule += ((char)(Convert.ToByte((nCodes[0] * nCodes[2] + nCodes[1]) % 26 + 65))).ToString();
            }

            //teste la chaine de caractère avec celle donnée en paramêtre
            if (cCodeAcces == cChaineCalcule)
            {
                bIdentique = true;
            }

            //renvoie le code d'accès calculé - correct
            return bIdentique;
        }

        /* fonction privée */
        private static string Int2Car(int charCode)
        {
            char sChaine = '0';

            if (charCode <= 9)
            {
                sChaine = (char)(charCode + '0');
            }
            else
            {
                sChaine = (char)(charCode - 10 + 'A');
            }
            return sChaine.ToString();
        }

        /* fonction privée */
        private static Int32 Car2Int(char caractere)
        {
            Int32 nRetour = 0;

            if ((byte)caractere >= (byte)'A')
            {
                nRetour = ((byte)caractere - (byte)'A' + 10);
            }
            else
            {
                nRetour = ((byte)caractere - (byte)'0');
            }

            return nRetour;
        }

        /* fonction privée */
        private static Int32 CarHasard()
        {
            Random oRandom = new Random();
            return oRandom.Next() % 36;
        }

        /* fonction privée */
        private static string LireIDProcesseur()
        {
            string sRetour = "1234567890";

            try
            {
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");

                foreach (ManagementObject Mo in oSearcher.Get())
                {
                    sRetour = Mo["ProcessorId"].ToString();
                    break;
                }
            }
            catch (Exception)
            {
                sRetour = "1234567890";
            }

            return sRetour;
        }

        /* fonction privée */
        private static Licence LireAncienneLicence()
        {
            Licence oLicence = null;
            RegistryKey pLicence = null;

            //ouvre la clé de registre existant dans LocalMachine (utilise la version CFR si elle existe)
            pLicence = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + OptionsGenerales.NomFabricant + "\\" + OptionsGenerales.NomApplicationSansLicence + " CFR", false);
            //sinon la version standard si elle existe
            if (pLicence == null)
            {
                pLicence = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + OptionsGenerales.NomFabricant + "\\" + OptionsGenerales.NomApplicationSansLicence, false);
            }
            //sinon la version Lite
            if (pLicence == null)
            {
                pLicence = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + OptionsGenerales.NomFabricant + "\\" + OptionsGenerales.NomApplicationSansLicence + " Lite", false);
            }

            //si la clé existe
            if (pLicence != null)
            {
                //crée une nouvelle structure licence
                oLicence = new Licence();

                //puis l'initialise
                oLicence._codeInstallation = pLicence.GetValue(REG_CLE_INSTALL).ToString();

                //si il y a une clé de licence
                if (pLicence.GetValue(REG_CLE_LICENCE) != null)
                {
                    oLicence._cleLicence = pLicence.GetValue(REG_CLE_LICENCE).ToString();
                }
                else
                {
                    oLicence._cleLicence = "UNREGISTERED";
                }

                //si il y a une clé d'ajustage
                if (pLicence.GetValue(REG_CLE_AJUSTAGE) != null)
                {
                    oLicence._cleAjustage = pLicence.GetValue(REG_CLE_AJUSTAGE).ToString();
                }
                else
                {
                    oLicence._cleAjustage = ("");
                }

                //crée le type de licence
                oLicence._type = oLicence.VerifierCleLicence(oLicence._cleLicence);
            }

            //renvoie la nouvelle licence
            return oLicence;
        }

        /* fonction privée */
        private static string CreerCodeControl(string codeInstallation)
        {
            string sChaine = "";

            //calcule son code de contrôle
            MD5 oMD5Hasher = MD5.Create();
            string sIDProcesseur = LireIDProcesseur();

            //pour chaque caractère du tableau
            foreach (byte c in oMD5Hasher.ComputeHash(Encoding.ASCII.GetBytes(codeInstallation + sIDProcesseur)))
            {
                //construit la chaine de caractère qui sera comparée au code de contrôle
                sChaine += c.ToString("X2");
            }

            return sChaine;
        }
    }
}
