/*
 * Base class for recorder devices. It holds the programmed campaign, class code, password, probe
 * list and battery values, and it works out which probes each channel accepts from database
 * properties and campaign state. A static search tries the concrete device types on serial ports
 * and then on removable drives. The instrumentation and campaign-programming members return a
 * failure result or an empty array by default. The update members list a server folder to find a
 * firmware zip whose name starts with the device designation, and read versions.txt inside a
 * downloaded zip to decide whether readjustment or reconfiguration is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Global;
using Norneren = Protocoles.Norneren;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
using Conversion = Campagnes.Conversion;

namespace Produits
{
    /// <summary>
    /// Kistock
    /// </summary>
    public class Kistock : Produit
    {
        /// <summary>
        /// SondesCompatibles reads this campaign's channel list at index voie - 2 to narrow the
        /// probes offered on some models, so the campaign should be loaded before that call.
        /// </summary>
        protected Campagnes.Campagne _campagne = new Campagnes.Campagne();
        /// <summary>
        /// Cache of property rows, filled on the first SondesCompatibles call and reused for every
        /// channel afterwards; while it is null the database is queried again.
        /// </summary>
        protected System.Data.DataTable _sondesCompatibles;
        protected Classe _codeClasse = Classe.Inconnue;
        protected string _motDePasse = "";
        /// <summary>
        /// Starts as an empty array, so Sondes returns an empty list rather than null before probes
        /// are assigned.
        /// </summary>
        protected Sonde[] _sondes = new Sonde[] { };
        protected bool _afficheur = true;

        /// <summary>
        /// PourcentageBatterie converts this with Convert.ToInt32, which rounds to the nearest
        /// integer and sends halves to the even one: 42.5 gives 42 and 43.5 gives 44.
        /// </summary>
        protected float _niveauPile;
        protected float _tensionPile;

        #region Proprietes

        /// <summary>
        /// Appel de la méthode pour connaître la campagne utilisée dans l'appareil
        /// </summary>
        public Campagnes.Campagne Campagne
        {
            get { return _campagne; }
            set { _campagne = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter le codeClasse de l'appareil
        /// </summary>
        public Classe CodeClasse
        {
            get { return _codeClasse; }
            set { _codeClasse = value; }
        }

        /// <summary>
        /// Permet de récupérer et d'affecter le motDePasse de l'appareil
        /// </summary>
        public string MotDePasse
        {
            get { return _motDePasse; }
            set { _motDePasse = value; }
        }

        /// <summary>
        /// Permet de récupérer le pourcentage associé a la pile
        /// </summary>
        public virtual int PourcentageBatterie
        {
            get { return Convert.ToInt32(_niveauPile); }
        }

        /// <summary>
        /// Permet de récupérer les sondes de l'appareil
        /// </summary>
        public Sonde[] Sondes 
        {
            get { return _sondes; }
        }

        /// <summary>
        /// Permet d'avoir les sondes compatible sur une voie précise
        /// </summary>
        /// <param name="voie">Le numéro de la voie cherché</param>
        /// <returns>Les sondes compatible sur cette voie</returns>
        public virtual Sonde[] SondesCompatibles(int voie)
        {
            // Builds the list in three steps: it parses the probe codes listed for this channel in
            // the cached property rows, applies model-specific narrowing based on the campaign,
            // and finally appends the "none" entry.
            System.Collections.Generic.List<Sonde> sondes = new List<Sonde>();
            if (_sondesCompatibles == null)
            {
                // Code fills both the device-code column and the key pattern, so for Code 12 the
                // query keeps rows whose key matches 'SONDES_12_%'.
                using (BaseSQLCE bdd = new BaseSQLCE(OptionsGenerales.CheminBaseGLOBAL, "<database-password>"))
                {
                    string requete = string.Format(
                        "SELECT PR_VALUE FROM PROPRIETES WHERE APPAREILSAP_CODE = '{0}' AND PR_KEY LIKE 'SONDES_{0}_%'",
                        Code);
                    _sondesCompatibles = bdd.ExecuterRequetteLecture(requete, null);
                }
            }
            if (_sondesCompatibles != null)
            {
                foreach (System.Data.DataRow r in _sondesCompatibles.Rows)
                {
                    // Only the first match per row is used. For PR_VALUE "V1:3,4;V2:7" and voie 1
                    // the match is "V1:3,4", the prefix is stripped to "3,4", and the split gives
                    // "3" and "4".
                    System.Text.RegularExpressions.Regex s = new System.Text.RegularExpressions.Regex("V" + voie + ":(\\d*,)*\\d*");
                    foreach (string c in s.Match(r["PR_VALUE"].ToString()).Value.Replace("V" + voie + ":", "").Split(','))
                    {
                        Sonde smpl = new Sonde();
                        int co = 0;
                        // Tokens that do not parse, including the single empty token left when the
                        // row has no entry for this channel, are skipped; the same code found in
                        // several rows is added several times.
                        if (int.TryParse(c, out co))
                        {
                            smpl.Code = co;
                            smpl.Designation = OptionsRegionales.RecupTraduction("Sonde_" + smpl.Code);
                            sondes.Add(smpl);
                        }
                    }
                }
            }
            // For the listed models, one channel depends on the campaign entry at index voie - 2,
            // for example Voies[2] when voie is 4. If that entry is not recording, the list is
            // left unchanged. If it records with the internal probe, only that probe is kept;
            // otherwise the list is emptied.
            switch (_code)
            {
                case (int)ModeleAppareil.Kistock2015_C150_KH:
                case (int)ModeleAppareil.Kistock2015_C150_KH_Alternatif:
                    if (voie == 4)
                    {
                        if (_campagne.Voies[voie - 2].Enregistrer)
                        {
                            if (_campagne.Voies[voie - 2].CodeSonde == (int)Conversion.CodeSonde.Interne)
                                sondes = sondes.Cast<Sonde>().Where<Sonde>(s => s.Code == _campagne.Voies[voie - 2].CodeSonde).ToList();
                            else
                                sondes.Clear();
                        }
                    }
                    break;
                case (int)ModeleAppareil.Kistock2015_C220_KH:
                case (int)ModeleAppareil.Kistock2015_C220_KH_Alternatif:
                case (int)ModeleAppareil.Kistock2015_C150_KTT:
                    if (voie == 5)
                    {
                        if (_campagne.Voies[voie - 2].Enregistrer)
                        {
                            if (_campagne.Voies[voie - 2].CodeSonde == (int)Conversion.CodeSonde.Interne)
                                sondes = sondes.Cast<Sonde>().Where<Sonde>(s => s.Code == _campagne.Voies[voie - 2].CodeSonde).ToList();
                            else
                                sondes.Clear();
                        }
                    }
                    break;
                case (int)ModeleAppareil.Kistock2015_C220_KT:
                case (int)ModeleAppareil.Kistock2015_C220_KT_Alternatif:
                case (int)ModeleAppareil.Kistock2015_C150_KT:
                case (int)ModeleAppareil.Kistock2015_C150_KT_Alternatif:
                    if (voie == 3)
                    {
                        if (_campagne.Voies[voie - 2].Enregistrer)
                        {
                            if (_campagne.Voies[voie - 2].CodeSonde == (int)Conversion.CodeSonde.Interne)
                                sondes = sondes.Cast<Sonde>().Where<Sonde>(s => s.Code == _campagne.Voies[voie - 2].CodeSonde).ToList();
                            else
                                sondes.Clear();
                        }
                    }
                    break;
                case (int)ModeleAppareil.Kistock2015_C320_KT:
                    // This model checks two channels, 3 and 5, and keeps the probe only when the
                    // entry at voie - 2 records with one of the two pressure probe codes; any
                    // other recording probe empties the list.
                    if (voie == 3 || voie == 5)
                    {
                        if (_campagne.Voies[voie - 2].Enregistrer)
                        {
                            if (_campagne.Voies[voie - 2].CodeSonde == (int)Conversion.CodeSonde.Pression1 || _campagne.Voies[voie - 2].CodeSonde == (int)Conversion.CodeSonde.Pression2)
                                sondes = sondes.Cast<Sonde>().Where<Sonde>(s => s.Code == _campagne.Voies[voie - 2].CodeSonde).ToList();
                            else
                                sondes.Clear();
                        }
                    }
                    break;
            }
            // Appended last in every case, even after the list was cleared, so callers always get
            // at least this entry and can offer "no probe" on any channel.
            Sonde not = new Sonde();
            not.Code = (int)Conversion.CodeSonde.Aucune;
            not.Designation = OptionsRegionales.RecupTraduction("Sonde_" + not.Code);
            sondes.Add(not);
            return sondes.ToArray();
        }


        public bool Afficheur
        {
            get { return _afficheur; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Méthode static permettant de rechercher et récupérer les kistocks reliés à l'ordinateur
        /// </summary>
        /// <returns>Les kistocks trouvés</returns>
        public static Kistock[] RechercherAppareils()
        {
            // Each serial port is tried first as the C50 type and then as the C220/C320 type, and
            // the loop stops at the first device that identifies, so at most one serial device is
            // returned.
            System.Collections.Generic.List<Kistock> kistocks = new List<Kistock>();
            string[] ports = Communications.Serie.RecupListePortCOM();
            foreach (string port in ports)
            {
                Kistock_2015_C50 KH_KT = new Kistock_2015_C50(port);
                Kistock_2015_C220_C320 PTROMP_KOIL_KOIL = new Kistock_2015_C220_C320(port);
                if (KH_KT.Identifier() == Resultat.Ok)
                {
                    kistocks.Add(KH_KT);
                    break;
                }
                if (PTROMP_KOIL_KOIL.Identifier() == Resultat.Ok)
                {
                    kistocks.Add(PTROMP_KOIL_KOIL);
                    break;
                }
            }
            // Only removable drives that are ready are tried, first as the C70/C120 type and then
            // as a Navette. The search also stops at the first success, so the result holds at
            // most one serial device and one drive device.
            DriveInfo[] drivers = DriveInfo.GetDrives();
            foreach (DriveInfo driver in drivers)
            {
                if (driver.IsReady && driver.DriveType == DriveType.Removable)
                {
                    Kistock_2015_C70_C120 KT_KH = new Kistock_2015_C70_C120(driver.RootDirectory.FullName);
                    Navette navette1 = new Navette(driver.RootDirectory.FullName);
                    if (KT_KH.Identifier() == Resultat.Ok)
                    {
                        kistocks.Add(KT_KH);
                        break;
                    }
                    if (navette1.Identifier() == Resultat.Ok)
                    {
                        kistocks.Add(navette1);
                        break;
                    }
                }
            }
            return kistocks.ToArray();
        }

        /// <summary>
        /// Recherche les sondes associées au kistock
        /// </summary>
        /// <returns>Le résultat de l'opération</returns>
        public virtual Resultat RechercherSondes()
        {
            // The default returns ErreurInconnue, so calling it on a type that does not override
            // it reports failure instead of changing Sondes.
            return Resultat.ErreurInconnue;
        }

        #region instrumentation

        /// <summary>
        /// The default reports 0 days of battery life.
        /// </summary>
        public virtual int AutonomiePileEnJour()
        {
            return 0;
        }

        public virtual Resultat ArreterCampagne()
        {
            return Resultat.ErreurInconnue;
        }

        public virtual Resultat EcrireConfiguration()
        {
            return Resultat.ErreurInconnue;
        }

        public virtual Resultat LancerCampagne()
        {
            return Resultat.ErreurInconnue;
        }

        public virtual Resultat LireConfiguration()
        {
            return Resultat.ErreurInconnue;
        }

        public virtual Resultat LireEtatCampagne()
        {
            return Resultat.ErreurInconnue;
        }

        public virtual Resultat EcrireDateHeure(DateTime dDateHeure)
        {
            return Resultat.ErreurInconnue;
        }

        public virtual Resultat DechargerCampagne(Norneren.Procedures.Avancement mMethodeAvancement)
        {
            return Resultat.ErreurInconnue;
        }

        /// <summary>
        /// The default returns an empty array, never null, so callers can loop over it without a
        /// check.
        /// </summary>
        public virtual Campagnes.Point[] LirePointDirect()
        {
            return new Campagnes.Point[] { };
        }

        #endregion

        #region progCampagnes

        /// <summary>
        /// The default empty array means no recording mode is offered; the start- and
        /// stop-condition lists below behave the same way.
        /// </summary>
        public virtual Norneren.Module_Kistock2015.ModeEnregistrement[] ModesEnregistrementsCompatibles()
        {
            return new Norneren.Module_Kistock2015.ModeEnregistrement[] { };
        }

        public virtual Norneren.Module_Kistock2015.ConditionDepart[] ConditionsDepartsCompatibles(Norneren.Module_Kistock2015.ModeEnregistrement mModeEnregistrement)
        {
            return new Norneren.Module_Kistock2015.ConditionDepart[] { };
        }

        public virtual Norneren.Module_Kistock2015.ConditionArret[] ConditionsArretCompatibles(Norneren.Module_Kistock2015.ModeEnregistrement mModeEnregistrement, Norneren.Module_Kistock2015.ConditionDepart dDepartSelectionne)
        {
            return new Norneren.Module_Kistock2015.ConditionArret[] { };
        }

        #endregion

        #region MiseAJour

        /// <summary>
        /// Downloads a fixed folder listing and strips brackets, quotes and backslashes, so
        /// '["a_b.zip","c.zip"]' becomes the entries a_b.zip and c.zip. It keeps the first match of
        /// the designation (spaces removed) followed by "_", anything, then "zip". eErreurConnexion
        /// is set on every path and is true only for an empty reply or an exception.
        /// </summary>
        public bool VerifierMiseAJourAppareilDisponible(IWebProxy proxy, out bool eErreurConnexion, out String cCheminTelechergement)
        {
            Boolean retour = false;
            cCheminTelechergement = "";
            try
            {
                WebClient wClient = new WebClient();
                wClient.Proxy = proxy;
                string contenu = wClient.DownloadString("http://updates.example/services/folderList.php?dossier=Kistocks_2015/firmware/");
                if (!String.IsNullOrEmpty(contenu))
                {
                    eErreurConnexion = false;
                    contenu = contenu.Replace("[", "");
                    contenu = contenu.Replace("]", "");
                    contenu = contenu.Replace("\"", "");
                    contenu = contenu.Replace("\\", "");
                    string[] lesEntree = contenu.Split(',');
                    foreach (string fichier in lesEntree)
                    {
                        List<string> lesTrouves = ChercherRegex(fichier, Designation.Replace(" ", "") + "_.*zip");
                        if (lesTrouves.Count > 0)
                        {
                            cCheminTelechergement = lesTrouves[0];
                            break;
                        }
                    }
                    if (cCheminTelechergement != "") //On a trouve un fichier zip
                    {
                        // The fourth underscore-separated part of the lowered name must read as
                        // "v<number>-<number>" with both numbers parsing as floats. A name with
                        // fewer parts or another shape throws, and the catch below reports it as a
                        // connection error with a false result.
                        String[] tabTmp = cCheminTelechergement.ToLower().Split('_');
                        float version = Convert.ToSingle(tabTmp[3].Replace("v", "").Split('-')[0]);
                        float build = Convert.ToSingle(tabTmp[3].Replace("v", "").Split('-')[1]) / 100;
                        // The returned path is the matched text appended to the firmware data
                        // root, not the whole listing entry.
                        cCheminTelechergement = "http://updates.example/data/firmwares/Kistocks_2015/firmware/" + cCheminTelechergement;
                        retour = true;
                    }
                    else //On a pas trouve de fichier zip
                    {
                        retour = false;
                    }
                }
                else //Le serveur n'a pas renvoyé de résultat
                {
                    eErreurConnexion = true;
                    retour = false;
                }
            }
            catch (Exception e)
            {//Erreur de transmission à l'host ?
                eErreurConnexion = true;
                retour = false;
            }
            return retour;
        }

        public bool VerifierMiseAJourAppareilV2Disponible(IWebProxy proxy, out bool eErreurConnexion, out String cCheminTelechergement)
        {
            Boolean retour = false;
            cCheminTelechergement = "";
            try
            {
                // The model code picks the sub-folder, with the alternate codes sharing their
                // model's folder; a code not listed leaves only the base folder, so the listing of
                // that folder is searched.
                string dossierRechercher = "/ENREGISTREURS/KISTOCKS_2015/";
                //Recherche du fichier sur le serveur
                switch (Code)
                {
                    //Kistock H&T C50
                    case (int)ModeleAppareil.Kistock2015_C50_KT:
                        dossierRechercher += "C50/KT/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C50_KH:
                        dossierRechercher += "C50/KH/";
                        break;
                    //Kistock H&T C70
                    case (int)ModeleAppareil.Kistock2015_C70_KT:
                        dossierRechercher += "C70/KT/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C70_KH:
                        dossierRechercher += "C70/KH/";
                        break;
                    //Kistock H&T C120
                    case (int)ModeleAppareil.Kistock2015_C120_KT:
                        dossierRechercher += "C120/KT/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C120_KH:
                        dossierRechercher += "C120/KH/";
                        break;
                    //Kistock H&T C150
                    case (int)ModeleAppareil.Kistock2015_C150_KT_Alternatif:
                    case (int)ModeleAppareil.Kistock2015_C150_KT:
                        dossierRechercher += "C150/KT/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C150_KH_Alternatif:
                    case (int)ModeleAppareil.Kistock2015_C150_KH:
                        dossierRechercher += "C150/KH/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C150_KTT_Alternatif:
                    case (int)ModeleAppareil.Kistock2015_C150_KTT:
                        dossierRechercher += "C150/KTT/";
                        break;
                    //Kistock H&T C220
                    case (int)ModeleAppareil.Kistock2015_C220_KT:
                    case (int)ModeleAppareil.Kistock2015_C220_KT_Alternatif:
                        dossierRechercher += "C220/KT/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C220_KH:
                    case (int)ModeleAppareil.Kistock2015_C220_KH_Alternatif:
                        dossierRechercher += "C220/KH/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C220_KTT:
                    case (int)ModeleAppareil.Kistock2015_C220_KTT_Alternatif:
                        dossierRechercher += "C220/KTT/";
                        break;
                    //Kistock H&T C320
                    case (int)ModeleAppareil.Kistock2015_C320_KT:
                        dossierRechercher += "C320/KT/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C320_KCC:
                        dossierRechercher += "C320/KCC/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C320_KP:
                        dossierRechercher += "C320/KP/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C320_KPA:
                        dossierRechercher += "C320/KPA/";
                        break;
                    case (int)ModeleAppareil.Kistock2015_C320_KTT:
                        dossierRechercher += "C320/KTT/";
                        break;
                }
                WebClient wClient = new WebClient();
                wClient.Proxy = proxy;
                string contenu = wClient.DownloadString("http://updates.example/services/folderList.php?dossier=" + dossierRechercher);

                // Apart from the folder, this follows the same steps as
                // VerifierMiseAJourAppareilDisponible: clean the listing, take the first
                // designation match, check the fourth underscore part, and report exceptions as
                // connection errors.
                if (!String.IsNullOrEmpty(contenu))
                {
                    eErreurConnexion = false;
                    contenu = contenu.Replace("[", "");
                    contenu = contenu.Replace("]", "");
                    contenu = contenu.Replace("\"", "");
                    contenu = contenu.Replace("\\", "");
                    string[] lesEntree = contenu.Split(',');
                    foreach (string fichier in lesEntree)
                    {
                        List<string> lesTrouves = ChercherRegex(fichier, Designation.Replace(" ", "") + "_.*zip");
                        if (lesTrouves.Count > 0)
                        {
                            cCheminTelechergement = lesTrouves[0];
                            break;
                        }
                    }
                    if (cCheminTelechergement != "") //On a trouve un fichier zip
                    {
                        String[] tabTmp = cCheminTelechergement.ToLower().Split('_');
                        float version = Convert.ToSingle(tabTmp[3].Replace("v", "").Split('-')[0]);
                        float build = Convert.ToSingle(tabTmp[3].Replace("v", "").Split('-')[1]) / 100;
                        // The download path repeats the chosen folder, for example the firmware
                        // data root followed by "/ENREGISTREURS/KISTOCKS_2015/C50/KT/" and the
                        // file name.
                        cCheminTelechergement = "http://updates.example/data/firmwares" + dossierRechercher + cCheminTelechergement;
                        retour = true;
                    }
                    else //On a pas trouve de fichier zip
                    {
                        retour = false;
                    }
                }
                else //Le serveur n'a pas renvoyé de résultat
                {
                    eErreurConnexion = true;
                    retour = false;
                }
            }
            catch (Exception e)
            {//Erreur de transmission à l'host ?
                eErreurConnexion = true;
                retour = false;
            }
            return retour;
        }

        /// <summary>
        /// The default returns ErreurInconnue without reading the file or calling the progress
        /// callback.
        /// </summary>
        public virtual Resultat MiseAJour(string fFichierZip, Norneren.Procedures.Avancement aAvancement)
        {
            return Resultat.ErreurInconnue;
        }

        public virtual bool VerifierAppareilIdentique()
        {
            return false;
        }

        /// <summary>
        /// Scans the zip for the first entry named versions.txt in any case. Its first line names
        /// the target device, and each later line up to the first empty one is kept as
        /// semicolon-separated columns. infosMaj starts as Erreur_lecture and versionDisponible as
        /// 0, and they stay that way if an unhandled step fails.
        /// </summary>
        public void LireInfosMaj(string cheminFichierZip, out InfosMaj infosMaj, out float versionDisponible)
        {
            List<String[]> correspondanceVersions = new List<string[]>();
            FileStream fichierZip = null;
            ZipInputStream zipIS = null;
            ZipEntry zipEntry = null;
            StreamReader lecteur = null;
            string appareilConcerne = "";
            infosMaj = InfosMaj.Erreur_lecture;
            versionDisponible = 0f;
            try
            {
                if (File.Exists(cheminFichierZip))
                {
                    fichierZip = new FileStream(cheminFichierZip, FileMode.Open, FileAccess.Read);
                    zipIS = new ZipInputStream(fichierZip);
                    // One reader wraps the zip stream, so after GetNextEntry it reads the content
                    // of the current entry only.
                    lecteur = new StreamReader(zipIS);
                    zipEntry = zipIS.GetNextEntry();
                    while (zipEntry != null)
                    {
                        if (zipEntry.Name.ToLower() == "versions.txt")
                        {
                            String lignemp = lecteur.ReadLine();
                            appareilConcerne = lignemp;
                            lignemp = lecteur.ReadLine();
                            while (!String.IsNullOrEmpty(lignemp))
                            {
                                correspondanceVersions.Add(lignemp.Split(';'));
                                lignemp = lecteur.ReadLine();
                            }
                            break;
                        }
                        zipEntry = zipIS.GetNextEntry();
                    }
                    // A missing versions.txt or one with no rows after the first line gives
                    // Fichier_version_introuvable.
                    if (zipEntry != null && correspondanceVersions.Count > 0)
                    {
                        // The device match ignores case, spaces and surrounding whitespace, so "Ab
                        // C" matches "abc"; a mismatch gives Mauvais_produit.
                        if (appareilConcerne.Trim().ToLower().Replace(" ", "") == _designation.Trim().ToLower().Replace(" ", ""))
                        {
                            infosMaj = InfosMaj.OK;
                            // The last row decides first: if column 2 is "oui" the result is
                            // Reajustage_necessaire, if column 3 is "oui" it is
                            // Reconfiguration_necessaire, and if both are "oui" it is
                            // Reajustage_et_reconfiguration_necessaire. A last row with fewer than
                            // four columns throws and ends as Erreur_lecture.
                            string[] tab = correspondanceVersions[correspondanceVersions.Count - 1];
                            tab[0] = tab[0].Replace("v", "");
                            if (tab[2].ToLower().Trim() == "oui")
                            {
                                switch (infosMaj)
                                {
                                    case InfosMaj.OK:
                                        infosMaj = InfosMaj.Reajustage_necessaire;
                                        break;
                                    case InfosMaj.Reconfiguration_necessaire:
                                        infosMaj = InfosMaj.Reajustage_et_reconfiguration_necessaire;
                                        break;
                                }
                            }
                            if (tab[3].ToLower().Trim() == "oui")
                            {
                                switch (infosMaj)
                                {
                                    case InfosMaj.OK:
                                        infosMaj = InfosMaj.Reconfiguration_necessaire;
                                        break;
                                    case InfosMaj.Reajustage_necessaire:
                                        infosMaj = InfosMaj.Reajustage_et_reconfiguration_necessaire;
                                        break;
                                }
                            }

                            // The per-row walk runs only when the last row asks for nothing;
                            // otherwise versionDisponible stays 0.
                            if (infosMaj == InfosMaj.OK)//on peut regarder si c'est un upgrade ou non
                            {
                                foreach (String[] array in correspondanceVersions)
                                {
                                    try
                                    {
                                        Single version = 0;
                                        array[0] = array[0].Replace("v", "");
                                        // The version is major + minor / 100, so "v1.12" gives 1 +
                                        // 12/100 = 1.12. Column 1 is read as four digits after its
                                        // first character, so "b0305" gives 305. A row raises the
                                        // result only when both its version and its build exceed
                                        // the device's current values.
                                        version = Convert.ToSingle(array[0].Split('.')[0]);
                                        version += Convert.ToSingle(array[0].Split('.')[1]) / 100;
                                        if ((version > _version) && Convert.ToInt32(array[1].Substring(1, 4)) > _build)
                                        {
                                            if (array[2].ToLower().Trim() == "oui")
                                            {
                                                switch (infosMaj)
                                                {
                                                    case InfosMaj.OK:
                                                        infosMaj = InfosMaj.Reajustage_necessaire;
                                                        break;
                                                    case InfosMaj.Reconfiguration_necessaire:
                                                        infosMaj = InfosMaj.Reajustage_et_reconfiguration_necessaire;
                                                        break;
                                                }
                                            }
                                            if (array[3].ToLower().Trim() == "oui")
                                            {
                                                switch (infosMaj)
                                                {
                                                    case InfosMaj.OK:
                                                        infosMaj = InfosMaj.Reconfiguration_necessaire;
                                                        break;
                                                    case InfosMaj.Reajustage_necessaire:
                                                        infosMaj = InfosMaj.Reajustage_et_reconfiguration_necessaire;
                                                        break;
                                                }
                                            }
                                        }
                                        // Set for every row that parses, so it ends as the version
                                        // of the last parsable row; rows that throw are skipped by
                                        // the empty catch and leave the previous value.
                                        versionDisponible = version;
                                    }
                                    catch (Exception eE)
                                    {
                                    }
                                }
                            }
                        }
                        else//pas le bon appareil
                        {
                            infosMaj = InfosMaj.Mauvais_produit;
                        }
                    }
                    else//version introuvable
                    {
                        infosMaj = InfosMaj.Fichier_version_introuvable;
                    }
                }
                else//fichier inexistant
                {
                    infosMaj = InfosMaj.Fichier_zip_introuvable;
                }
            }
            catch (UnauthorizedAccessException ouaE)//si on ouvre le fichier avec des droits restreints par exemple
            {
                infosMaj = InfosMaj.Erreur_droit_acces;
            }
            catch (Exception e)
            {
                infosMaj = InfosMaj.Erreur_lecture;
            }
            finally
            {
                // Runs on every path, including the early exits and exceptions above, and closes
                // the file stream and the zip stream whichever were opened.
                if (fichierZip != null)
                {
                    fichierZip.Close();
                    fichierZip.Dispose();
                    fichierZip = null;
                }
                if (zipIS != null)
                {
                    zipIS.Close();
                    zipIS.Dispose();
                    zipIS = null;
                }
            }
        }

        /// <summary>
        /// Returns every match of the pattern in texte, in order, and an empty list when there is
        /// none. The callers build the pattern from the designation without escaping, so any regex
        /// characters in it act as syntax.
        /// </summary>
        private List<string> ChercherRegex(string texte, string regex)
        {
            List<string> retour = new List<string>();
            Regex r1 = new Regex(regex);
            foreach (Match m1 in r1.Matches(texte))
            {
                retour.Add(m1.Value);
            }
            return retour;
        }

        #endregion
        #endregion
    }
}
