/*
 * Keeps a group of measurement campaigns together with the document-level settings around them
 * (title, time axis, background colours, display options, notes, presence ranges, signatures and
 * action log) and moves all of it between memory and disk. Saving writes a password-protected ZIP
 * archive with three entries in a fixed order: a compact binary data entry, an XML configuration
 * entry and an XML entry of signatures and actions. Loading walks the entries in archive order, so
 * the data entry must come first, because the configuration reader indexes into the campaigns it
 * created and derives default dates from them. Files without the ZIP signature are read as a bare
 * data stream, and ChargerAncienFichier parses a much older layout made of 32-bit integers.
 * LireBaliseXml and TexteTailleFixeBytes are the shared helpers that keep the XML and fixed-width
 * binary fields readable in both directions.
 */
using Global;
using ICSharpCode.SharpZipLib.Zip;
using Protocoles.Norneren;
using static Protocoles.Norneren.Module;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Campagnes
{
    /// <summary>
    /// One instance is one document: the public properties expose its state to the rest of the
    /// program, and the load and save methods below replace or serialize all of it at once.
    /// </summary>
    public class FichierCampagnes
    {
        #region Proprietes

        /// <summary>
        /// Explicit document title, written to and read from the Titre element. While it is empty,
        /// NomCampagnes builds a name from the campaign names instead, so an empty value means the
        /// title is derived.
        /// </summary>
        private string _titreFichier = "";
        private string _cheminFichier = "";
        /// <summary>
        /// Starts as an empty array rather than null so Length, foreach and AjouterCampagne work
        /// before anything is loaded. Every loader replaces the whole array, and
        /// ChargerFichierConfig then looks campaigns up in it by their Index attribute, which is
        /// why the data must already be in place when the configuration is read.
        /// </summary>
        private Campagne[] _campagnes = new Campagne[0];
        private AxeTemps _axeTemps = new AxeTemps();
        private List<Action> _actions = new List<Action>();
        private List<Signature> _signatures = new List<Signature>();
        /// <summary>
        /// -1 is the starting value and also the value restored by ReinitialiserCampagnes and by
        /// the configuration loader when OrientDegrader is missing.
        /// </summary>
        private int _orientationDegrader = -1;
        /// <summary>
        /// Both background colours stay Color.Empty until a configuration is loaded or a reset
        /// happens; both of those paths fall back to white.
        /// </summary>
        private Color _couleurFond1 = Color.Empty;
        private Color _couleurFond2 = Color.Empty;
        /// <summary>
        /// Notes attached to the document as a whole; each voie keeps its own list of notes as
        /// well, which the configuration entry stores nested under that voie.
        /// </summary>
        private List<Annotation> _notesGraphiques = new List<Annotation>();
        private List<PlagePresence> _plagesPresences = new List<PlagePresence>();
        private OptionsAffichage _optionsAffichage = new OptionsAffichage();
        /// <summary>
        /// Set only for the duration of ReinitialiserCampagnes. While true, EnregistrerCampagnes
        /// leaves out the configuration entry and logs a reset event instead of a save event.
        /// </summary>
        private bool _resetFichier;
        /// <summary>
        /// Shared by both directions of the data entry. EnregistrerFichierDonnees sets it once per
        /// save and may switch it off while walking the campaigns; ChargerFichierDonnees overwrites
        /// it from each campaign's flag byte, so after a load it reflects the last campaign read.
        /// </summary>
        private bool _compression;

        #endregion

        #region Accesseurs

        /// <summary>
        /// The setter stores the caller's list itself, not a copy; EnregistrerPeriodeCampagnes
        /// replaces the field with a new list before clearing it so that this document's notes
        /// survive.
        /// </summary>
        public List<Annotation> NotesGraphiques
        {
            get { return _notesGraphiques; }
            set { _notesGraphiques = value; }
        }

        /// <summary>
        /// Read-only access to the live array: changing an element changes this document, while
        /// replacing or growing the array happens only inside this class, in AjouterCampagne and
        /// the loaders.
        /// </summary>
        public Campagne[] Campagnes
        {
            get { return _campagnes; }
        }

        /// <summary>
        /// Returns the explicit title when there is one; otherwise joins the campaign names with '
        /// + '. For campaigns named 'Salle A' and 'Salle B' the loop builds 'Salle A + Salle B + '
        /// and the Substring below removes the last three characters to give 'Salle A + Salle B'.
        /// </summary>
        public string NomCampagnes
        {
            get
            {
                string resultat = "";
                try
                {
                    if (string.IsNullOrEmpty(_titreFichier))
                    {
                        foreach (Campagne campagne in _campagnes)
                        { resultat += campagne.Nom + " + "; }
                        // With no campaigns the string is empty and Substring(0, -3) throws; the
                        // catch turns that, or a null entry in the array, into an empty result.
                        resultat = resultat.Substring(0, resultat.Length - 3);
                    }
                    else { resultat = _titreFichier; }
                }
                catch (Exception) { resultat = ""; }
                return resultat;
            }
            // The title is accepted only once at least one campaign exists. ChargerFichierConfig
            // sets it through this setter, which is one more reason the data entry has to be
            // loaded before the configuration entry.
            set
            {
                if (_campagnes.Length != 0)
                {
                    _titreFichier = value;
                }
            }
        }
        /// <summary>
        /// Builds a file name from NomCampagnes by replacing every invalid path character, plus
        /// backslash, slash, question mark, exclamation mark, colon and dot, with an underscore.
        /// With the dot replaced the result carries no extension of its own: 'Essai 1.2: Salle A'
        /// becomes 'Essai 1_2_ Salle A'.
        /// </summary>
        public string NomFichierParDefaut
        {
            //Renvoie l'objet avec nettoyage du nom de fichier par défaut
            get
            {
                string nom = NomCampagnes;
                // Path.GetInvalidPathChars does not contain the directory separators, the colon or
                // the question mark, so those and the other listed characters are added by hand.
                List<char> invalidChars = Path.GetInvalidPathChars().ToList();
                invalidChars.Add('\\');
                invalidChars.Add('/');
                invalidChars.Add('?');
                invalidChars.Add('!');
                invalidChars.Add(':');
                invalidChars.Add('.');
                foreach (char caractere in invalidChars)
                {
                    nom = nom.Replace(caractere, '_');
                }
                return nom;
            }
        }
        public string CheminFichier
        {
            get { return _cheminFichier; }
            set { _cheminFichier = value; }
        }
        public List<Action> Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }
        public AxeTemps AxeTemps
        {
            get { return _axeTemps; }
            set { _axeTemps = value; }
        }
        public List<Signature> Signatures
        {
            get { return _signatures; }
            set { _signatures = value; }
        }
        public int OrientationDegrader
        {
            get { return _orientationDegrader; }
            set { _orientationDegrader = value; }
        }
        public Color CouleurFond1
        {
            get { return _couleurFond1; }
            set { _couleurFond1 = value; }
        }
        public Color CouleurFond2
        {
            get { return _couleurFond2; }
            set { _couleurFond2 = value; }
        }
        public List<PlagePresence> PlagesPresences
        {
            get { return _plagesPresences; }
            set { _plagesPresences = value; }
        }

        /// <summary>
        /// True as soon as one campaign reports IndiceConfinementPossible; false for a document
        /// without campaigns.
        /// </summary>
        public bool IndiceConfinementPossible
        {
            get
            {
                foreach (Campagne campagne in Campagnes)
                {
                    if (campagne.IndiceConfinementPossible)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Never returns null: if the field was set to null, a fresh OptionsAffichage with its
        /// default values is created and kept on the next read.
        /// </summary>
        public OptionsAffichage OptionsAffichage
        {
            get
            {
                if (_optionsAffichage == null)
                {
                    _optionsAffichage = new OptionsAffichage();
                }
                return _optionsAffichage;
            }
            set { _optionsAffichage = value; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Empty document with no campaigns and no path; fields keep their initial values until a
        /// load or AjouterCampagne fills them.
        /// </summary>
        public FichierCampagnes() { }

        /// <summary>
        /// Loads the given path straight away. The boolean result of ChargerCampagnes is not kept,
        /// so this constructor cannot report a failed load; for a missing file the document simply
        /// stays empty.
        /// </summary>
        public FichierCampagnes(string fFichier)
        {
            ChargerCampagnes(fFichier);
        }

        /// <summary>
        /// Stores the caller's array itself, not a copy, until AjouterCampagne or a loader replaces
        /// it with a new array.
        /// </summary>
        public FichierCampagnes(Campagne[] cCampagnes)
        {
            _campagnes = cCampagnes;
        }
        /// <summary>
        /// Wraps a single campaign in a one-element array.
        /// </summary>
        public FichierCampagnes(Campagne cCampagne)
        {
            _campagnes = new Campagne[1] { cCampagne };
        }

        #endregion

        #region Méthodes

        #region Ouverture - Sauvegarde

        /// <summary>
        /// Loads a saved document. A ZIP file is walked entry by entry and each known entry goes to
        /// its loader; any other file is read as a bare data stream. Returns the result of the last
        /// loader that ran, false if the file does not exist, and false as soon as one entry fails
        /// to load.
        /// </summary>
        public bool ChargerCampagnes(string fFichier)
        {
            bool resultat = false;
            // Cleared first so a missing or unreadable file does not leave the previous document's
            // campaigns behind; notes, actions and signatures are not reset here.
            _campagnes = new Campagne[0];

            //Chargement du fichier en test ZIP
            if (File.Exists(fFichier))
            {
                // FileShare.None keeps other readers and writers off the file while it is parsed.
                using (FileStream fs = new FileStream(fFichier, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    //Charger en format étendu ZIP
                    if (VerifierZipFormat(fs))
                    {
                        // Entries come back in the order they were stored. EnregistrerCampagnes
                        // stores Donnees, then Configuration, then Signatures, and that order is
                        // required: ChargerFichierConfig indexes _campagnes and computes default
                        // dates from campaigns that only exist once the data entry has been read.
                        using (ZipInputStream zis = new ZipInputStream(fs))
                        {

                            // Must be the same phrase EnregistrerCampagnes sets on the output
                            // stream, otherwise the entries cannot be decrypted.
                            zis.Password = "<ZIP_PASSWORD>"; //phrase secrête

                            ZipEntry entree = zis.GetNextEntry();
                            while (entree != null)
                            {
                                // Directory entries are skipped and do not affect resultat.
                                if (entree.IsFile)
                                {
                                    //decompression du fichier
                                    //chargement dans un stream memoire
                                    using (MemoryStream ms = new MemoryStream())
                                    {
                                        // Each entry is copied whole into memory and rewound
                                        // because the loaders expect a stream positioned at its
                                        // start, and ChargerFichierDonnees disposes its
                                        // BinaryReader, which closes the stream it reads; reading
                                        // straight from zis would let that reader close the
                                        // archive stream before the next entry.
                                        zis.CopyTo(ms);
                                        ms.Position = 0;
                                        // Names not listed here leave resultat unchanged, so an
                                        // unknown entry neither fails nor rescues the load.
                                        switch (entree.Name)
                                        {
                                            case "Campagnes/Donnees":
                                                resultat = ChargerFichierDonnees(ms);
                                                break;
                                            case "Campagnes/Configuration":
                                                resultat = ChargerFichierConfig(ms);
                                                break;
                                            case "Campagnes/Signatures":
                                                resultat = ChargerFichierLogsEtSignatures(ms);
                                                break;
                                        }
                                    }
                                    // The first failing loader stops the walk and later entries
                                    // are never read. When all entries succeed, the value returned
                                    // is that of the last loader that ran.
                                    if (!resultat)
                                    {
                                        break;
                                    }
                                }
                                entree = zis.GetNextEntry();
                            }
                        }
                    }
                    //SINON => Charger sans ZIP -> ancienne version
                    else
                    {
                        // Bare stream: the whole file is one data entry. Passing the FileStream
                        // itself matters, because ChargerFichierDonnees renumbers voies only when
                        // it receives a FileStream. ChargerFichierConfig(null) then runs on an
                        // empty XML document, so every display setting takes its default.
                        resultat = ChargerFichierDonnees(fs);
                        ChargerFichierConfig(null);
                    }

                }
                // The path is remembered whenever the file exists, even when loading failed, so a
                // later EnregistrerCampagnes() without argument writes back to it.
                _cheminFichier = fFichier;
            }

            return resultat;
        }

        /// <summary>
        /// Same walk as ChargerCampagnes, but the Signatures entry is ignored, so Signatures and
        /// Actions keep whatever this instance held before the call.
        /// </summary>
        public bool ChargerFichierSansLogsEtSignatures(string fFichier)
        {
            bool resultat = false;
            _campagnes = new Campagne[0];

            //Chargement du fichier en test ZIP
            if (File.Exists(fFichier))
            {
                using (FileStream fs = new FileStream(fFichier, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    //Charger en format étendu ZIP
                    if (VerifierZipFormat(fs))
                    {
                        using (ZipInputStream zis = new ZipInputStream(fs))
                        {
                            zis.Password = "<ZIP_PASSWORD>"; //phrase secrête
                            ZipEntry entree = zis.GetNextEntry();
                            while (entree != null)
                            {
                                if (entree.IsFile)
                                {
                                    //decompression du fichier
                                    //chargement dans un stream memoire
                                    using (MemoryStream ms = new MemoryStream())
                                    {
                                        zis.CopyTo(ms);
                                        ms.Position = 0;
                                        switch (entree.Name)
                                        {
                                            case "Campagnes/Donnees":
                                                resultat = ChargerFichierDonnees(ms);
                                                break;
                                            case "Campagnes/Configuration":
                                                resultat = ChargerFichierConfig(ms);
                                                break;
                                        }
                                    }
                                    if (!resultat)
                                    {
                                        break;
                                    }
                                }
                                entree = zis.GetNextEntry();
                            }
                        }
                    }
                    //SINON => Charger sans ZIP -> ancienne version
                    else
                    {
                        resultat = ChargerFichierDonnees(fs);
                        ChargerFichierConfig(null);
                    }
                }
                _cheminFichier = fFichier;
            }

            return resultat;
        }

        /// <summary>
        /// Reads the oldest binary layout, in which almost every field, even a single character, is
        /// a 32-bit integer. Many fields are read only to move past them, and every one of those
        /// reads is needed: dropping one shifts all following fields and the next campaign.
        /// voieCalc becomes true when any campaign holds calculated channels, whose definitions are
        /// skipped rather than loaded. Returns true once all campaigns were read, false if the file
        /// does not exist.
        /// </summary>
        public bool ChargerAncienFichier(string fFichier, out bool voieCalc)
        {
            bool resultat = false;
            voieCalc = false;
            if (File.Exists(fFichier))
            {
                using (FileStream fs = new FileStream(fFichier, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader leBinaryReader = new BinaryReader(fs))
                    {
                        int version = 0;
                        _titreFichier = "";
                        int nbCampagne;

                        // The title occupies 200 integers, each one character code; zero slots are
                        // padding and are skipped, so the codes for 'Hi' followed by 198 zeros
                        // yield 'Hi'.
                        for (int i = 0; i < 200; i++)
                        {
                            int valeur = leBinaryReader.ReadInt32();
                            if (valeur != 0)
                            {
                                _titreFichier += ((char)valeur).ToString();
                            }
                        }
                        // 500 integers follow that are not used here and are only skipped.
                        for (int u = 0; u < 500; u++)
                        {
                            leBinaryReader.ReadInt32();
                        }

                        //Nombre de campagnes (cad chemin dans le cas d'un fichier regroupant)
                        nbCampagne = leBinaryReader.ReadInt32();

                        // A zero where the campaign count is expected marks a versioned file, and
                        // the real version and count follow. Any other value is the count itself
                        // and the file is taken as version 1.
                        if (nbCampagne == 0)
                        {
                            version = leBinaryReader.ReadInt32();
                            nbCampagne = leBinaryReader.ReadInt32();
                        }
                        else { version = 1; }

                        _campagnes = new Campagne[nbCampagne];

                        // Campaign bodies are parsed only for versions below 15; for other
                        // versions the loop is skipped and the array keeps its empty slots.
                        if (version < 15)
                        {
                            //chargement des campagnes
                            for (int i = 0; i < _campagnes.Length; i++)
                            {
                                Campagne campagne = new Campagne();

                                // Each campaign starts with a fixed header of 293 integers. Header
                                // positions are used both for decoding and later to decide how
                                // many per-channel trailer fields to read, so the array stays in
                                // use for the whole campaign.
                                int[] tabEntierTemporaire = new int[293];
                                int code = 0;

                                for (int j = 0; j < tabEntierTemporaire.Length; j++)
                                {
                                    tabEntierTemporaire[j] = leBinaryReader.ReadInt32();
                                }
                                // The first header integer selects the layout: 0 for the
                                // five-channel layout decoded below, 2 for the two-channel layout
                                // further down. With any other value no header field is used, but
                                // the trailer reads that follow still run.
                                code = tabEntierTemporaire[0];
                                if (code == 0)
                                {

                                    // Device code from two header slots, high part first: [1] = 2
                                    // and [2] = 5 give 2 * 256 + 5 = 517.
                                    campagne.CodeAppareil = tabEntierTemporaire[1] * 256 + tabEntierTemporaire[2];
                                    campagne.DesignationAppareil = "";
                                    // Serial number from three slots, high first, printed on eight
                                    // digits with dots after the second and fourth digit. For [3]
                                    // = 1, [4] = 2, [5] = 3: 65536 + 512 + 3 = 66051, then
                                    // '00066051', '00.066051' and finally '00.06.6051'.
                                    campagne.NumeroSerieAppareil = ((tabEntierTemporaire[3] * 65536) +
                                        (tabEntierTemporaire[4] * 256) + (tabEntierTemporaire[5])).ToString("00000000").Insert(2, ".").Insert(5, ".");
                                    // Start date from separate slots: day in [31], month in [32],
                                    // year offset from 2000 in [33], then hour, minute and second
                                    // in [34] to [36]. Out-of-range values make the DateTime
                                    // constructor throw ArgumentOutOfRangeException, which ends
                                    // the whole load.
                                    campagne.DateDepart = new DateTime(2000 + tabEntierTemporaire[33], tabEntierTemporaire[32], tabEntierTemporaire[31], tabEntierTemporaire[34],tabEntierTemporaire[35], tabEntierTemporaire[36]);

                                    // Recording method codes 1 to 5 map to the five known modes;
                                    // any other code becomes Inconnu.
                                    switch (tabEntierTemporaire[15])
                                    {
                                        case 0x01:
                                            campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Demarrage_Immediat;
                                            break;
                                        case 0x02:
                                            campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Demarrage_Differe;
                                            break;
                                        case 0x03:
                                            campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Demarrage_Alarme;
                                            break;
                                        case 0x04:
                                            campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Fonction_BoucleFermee;
                                            break;
                                        case 0x05:
                                            campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Mode_Interruption;
                                            break;
                                        default:
                                            campagne.MethodeEnregistrement = Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Inconnu;
                                            break;
                                    }

                                    // The recording interval is a 24-bit value over three slots,
                                    // high first: 0, 1, 44 gives 256 + 44 = 300.
                                    campagne.IntervalleEnregistrement = tabEntierTemporaire[21] * 65536 + tabEntierTemporaire[22] * 256 + tabEntierTemporaire[23];

                                    // In interruption mode slots 24 to 26 hold the alarm interval
                                    // and the measurement interval is forced to 1; in every other
                                    // mode the same slots are the measurement interval and the
                                    // alarm interval is 0.
                                    if (campagne.MethodeEnregistrement == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Mode_Interruption)
                                    {
                                        campagne.IntervalleAlarme = (tabEntierTemporaire[24] * 65536 + tabEntierTemporaire[25] * 256 + tabEntierTemporaire[26]);
                                        campagne.IntervalleMesure = 1;
                                    }
                                    else
                                    {
                                        campagne.IntervalleAlarme = 0;
                                        campagne.IntervalleMesure = (tabEntierTemporaire[24] * 65536 + tabEntierTemporaire[25] * 256 + tabEntierTemporaire[26]);
                                    }

                                    int voieRelative = 0;
                                    // Slots 49 to 53 describe five channels, and a positive value
                                    // means the channel exists. IndexVoie counts only existing
                                    // channels while NumeroVoie keeps the slot number, so with
                                    // slots 1 and 3 present the voies get indexes 0 and 1 and
                                    // numbers 1 and 3.
                                    for (int j = 0; j < 5; j++)
                                    {
                                        if (tabEntierTemporaire[49 + j] > 0)
                                        {
                                            Voie voie = new Voie() { Enregistrer = true, Visible = true, IndexVoie = voieRelative, NumeroVoie = j + 1, NumeroCampagne = (i + 1) };

                                            //Recuperation de lunité
                                            voie.Unite.Code = Unite.convertirAncienneUnite(tabEntierTemporaire[49 + j] & 0x1F);
                                            //Recuperation du nombre de décimales
                                            voie.Unite.NbDecimales = Convert.ToByte(voie.recupNbDecimalesParDefaut(voie.Unite));

                                            // Both thresholds are always enabled in this layout;
                                            // their raw values sit in four slots per channel
                                            // starting at 54 + 4 * j.
                                            voie.SeuilBas.Activer = true;
                                            voie.SeuilHaut.Activer = true;
                                            // Each threshold is a 16-bit value, high part first,
                                            // offset by 10000 and then scaled. With the pair 39
                                            // and 56: 39 * 256 + 56 = 10040, minus 10000 gives 40,
                                            // which becomes 4.0 for hour-type units (fixed
                                            // division by 10) and 0.40 for a unit with two
                                            // decimals.
                                            if (voie.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.TypeDeMesure_Heure)
                                            {
                                                //temporisation sur les seuils
                                                voie.SeuilBas.Valeur = ((tabEntierTemporaire[54 + (j * 4)] * 256) + tabEntierTemporaire[55 + (j * 4)] - 10000f) / 10f;
                                                voie.SeuilHaut.Valeur = ((tabEntierTemporaire[56 + (j * 4)] * 256) + tabEntierTemporaire[57 + (j * 4)] - 10000f) / 10f;
                                            }
                                            else
                                            {
                                                voie.SeuilBas.Valeur = ((tabEntierTemporaire[54 + (j * 4)] * 256) + tabEntierTemporaire[55 + (j * 4)] - 10000f) / (float)Math.Pow(10, voie.Unite.NbDecimales);
                                                voie.SeuilHaut.Valeur = ((tabEntierTemporaire[56 + (j * 4)] * 256) + tabEntierTemporaire[57 + (j * 4)] - 10000f) / (float)Math.Pow(10, voie.Unite.NbDecimales);
                                            }
                                            // The probe code is a base value from slot 102 plus
                                            // the channel slot.
                                            voie._codeSonde = tabEntierTemporaire[102] + j;

                                            voieRelative++;

                                            campagne.Voies.Add(voie);
                                        }
                                    }

                                    // Slots 46 to 48 hold the total number of stored values across
                                    // all channels; dividing by the channel count gives points per
                                    // channel, so 3000 values over 3 channels gives 1000 points
                                    // each. Integer division drops any remainder.
                                    int taillePoints = tabEntierTemporaire[46] * 65536 + tabEntierTemporaire[47] * 256 + tabEntierTemporaire[48];
                                    taillePoints = taillePoints / campagne.Voies.Count;
                                    campagne.NbPoints = (uint)taillePoints;

                                    for (int taille = 0; taille < taillePoints; taille++)
                                    {
                                        bool intervalleVariable = false;
                                        int variationIntervalle = 0;
                                        DateTime datePoint = campagne.DateDepart;
                                        // In interruption mode, or when header slot 14 is 3, each
                                        // row of values is preceded by an integer giving its
                                        // offset in seconds from the start date; otherwise each
                                        // date is DateDepart plus interval times row index.
                                        if (campagne.MethodeEnregistrement == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.Mode_Interruption || tabEntierTemporaire[14] == 3)
                                        {
                                            intervalleVariable = true;
                                            variationIntervalle = leBinaryReader.ReadInt32();
                                            datePoint = datePoint.AddSeconds(variationIntervalle);
                                        }
                                        for (int v = 0; v < campagne.Voies.Count; v++)
                                        {
                                            // Arrays are allocated on the first row, once
                                            // taillePoints is known; values are stored row by row,
                                            // one float per channel in channel order.
                                            if (taille == 0)
                                            {
                                                campagne.Voies[v].Valeurs = new Point[taillePoints];
                                            }
                                            campagne.Voies[v].Valeurs[taille] = new Point();

                                            campagne.Voies[v].Valeurs[taille].Valeur = leBinaryReader.ReadSingle();
                                            if (intervalleVariable)
                                            { campagne.Voies[v].Valeurs[taille].DateHeure = datePoint; }
                                            else
                                            { campagne.Voies[v].Valeurs[taille].DateHeure = campagne.DateDepart.AddSeconds(campagne.IntervalleEnregistrement * taille); }
                                        }
                                    }

                                }
                                else if (code == 2)
                                {
                                    // Layout 2 stores no device code; the designation and the
                                    // serial number are each 16 character codes with zero slots
                                    // skipped.
                                    campagne.CodeAppareil = 0;
                                    campagne.DesignationAppareil = "";
                                    for (int j = 0; j < 16; j++)
                                    {
                                        if (tabEntierTemporaire[1 + j] != 0)
                                        {
                                            campagne.DesignationAppareil += ((char)tabEntierTemporaire[1 + j]).ToString();
                                        }
                                    }
                                    campagne.NumeroSerieAppareil = "";
                                    for (int j = 0; j < 16; j++)
                                    {
                                        if (tabEntierTemporaire[17 + j] != 0)
                                        {
                                            campagne.NumeroSerieAppareil += ((char)tabEntierTemporaire[17 + j]).ToString();
                                        }
                                    }
                                    // The date order differs from layout 0: day in [33], month in
                                    // [34], year offset in [35], then time in [36] to [38].
                                    int debutAn = tabEntierTemporaire[35], debutMois = tabEntierTemporaire[34], debutJour = tabEntierTemporaire[33];
                                    int debutHeure = tabEntierTemporaire[36], debutMinute = tabEntierTemporaire[37], debutSeconde = tabEntierTemporaire[38];
                                    campagne.DateDepart = new DateTime(2000 + debutAn, debutMois, debutJour, debutHeure, debutMinute, debutSeconde);
                                    campagne.IntervalleEnregistrement = tabEntierTemporaire[39] * 65536 + tabEntierTemporaire[40] * 256 + tabEntierTemporaire[41];
                                    int voieRelative = 0;
                                    // Only two channel slots, 42 and 43, with thresholds in four
                                    // slots starting at 48 + 4 * j; the same offset-10000 decoding
                                    // as layout 0 applies.
                                    for (int j = 0; j < 2; j++)
                                    {
                                        if (tabEntierTemporaire[42 + j] > 0)
                                        {
                                            Voie voie = new Voie() { IndexVoie = voieRelative, NumeroVoie = j + 1, NumeroCampagne = (i + 1) };
                                            //Recuperation de lunité
                                            voie.Unite.Code = Unite.convertirAncienneUnite(tabEntierTemporaire[42 + j] & 0x1F);

                                            voie.SeuilBas.Activer = true;
                                            voie.SeuilHaut.Activer = true;
                                            if (voie.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.TypeDeMesure_Heure)
                                            {
                                                //temporisation sur les seuils
                                                voie.SeuilBas.Valeur = ((tabEntierTemporaire[48 + (j * 4)] * 256) + tabEntierTemporaire[49 + (j * 4)] - 10000f) / 10f;
                                                voie.SeuilHaut.Valeur = ((tabEntierTemporaire[50 + (j * 4)] * 256) + tabEntierTemporaire[51 + (j * 4)] - 10000f) / 10f;
                                            }
                                            else
                                            {
                                                voie.SeuilBas.Valeur = ((tabEntierTemporaire[48 + (j * 4)] * 256) + tabEntierTemporaire[49 + (j * 4)] - 10000f) / (float)Math.Pow(10, voie.Unite.NbDecimales);
                                                voie.SeuilHaut.Valeur = ((tabEntierTemporaire[50 + (j * 4)] * 256) + tabEntierTemporaire[51 + (j * 4)] - 10000f) / (float)Math.Pow(10, voie.Unite.NbDecimales);
                                            }
                                            voieRelative++;

                                            campagne.Voies.Add(voie);
                                        }
                                    }
                                    // Total values in slots 44 to 46 divided by channel count, as
                                    // in layout 0. This layout always uses a fixed interval, so
                                    // each date is computed from its row index; NbPoints is not
                                    // set here.
                                    int taillePoints = tabEntierTemporaire[44] * 65536 + tabEntierTemporaire[45] * 256 + tabEntierTemporaire[46];
                                    taillePoints = taillePoints / campagne.Voies.Count;
                                    for (int taille = 0; taille < taillePoints; taille++)
                                    {
                                        for (int v = 0; v < campagne.Voies.Count; v++)
                                        {
                                            if (taille == 0)
                                            {
                                                campagne.Voies[v].Valeurs = new Point[taillePoints];
                                            }
                                            campagne.Voies[v].Valeurs[taille] = new Point();

                                            campagne.Voies[v].Valeurs[taille].Valeur = leBinaryReader.ReadSingle();
                                            campagne.Voies[v].Valeurs[taille].DateHeure = campagne.DateDepart.AddSeconds(campagne.IntervalleEnregistrement * taille);
                                        }
                                    }
                                }
                                //lit la 3eme voie virtuelle indice
                                leBinaryReader.ReadInt32();
                                //lit la 4eme voie virtuelle indice
                                leBinaryReader.ReadInt32();

                                // The two integers just before this are skipped. Name and comment
                                // are stored as 200 and 500 integers; zeros and values outside
                                // -32768 to 65535 (both excluded) are skipped. Name characters are
                                // appended to campagne.Nom, comment characters to
                                // CommentaireModifier.
                                campagne.NomModifier = "";
                                for (int j = 0; j < 200; j++)
                                {
                                    int valeur = leBinaryReader.ReadInt32();
                                    if (valeur != 0 && valeur > -32768 && valeur < 65535)
                                    {
                                        campagne.Nom += ((char)valeur).ToString();
                                    }
                                }
                                campagne.CommentaireModifier = "";
                                for (int j = 0; j < 500; j++)
                                {
                                    int valeur = leBinaryReader.ReadInt32();
                                    if (valeur != 0 && valeur > -32768 && valeur < 65535)
                                    {
                                        campagne.CommentaireModifier += ((char)valeur).ToString();
                                    }
                                }

                                // Calculated channels are not rebuilt; their definitions are read
                                // only to move past them and their presence is reported through
                                // voieCalc. Each one holds a formula code, a unit and two
                                // temporisations stored as integers; Convert.ToInt16 throws
                                // OverflowException for a value outside the short range, which
                                // ends the load.
                                int nbVoieCalc = leBinaryReader.ReadInt32();
                                for (int j = 0; j < nbVoieCalc; j++)
                                {
                                    int codeFormule = 0;
                                    string formule = "";
                                    voieCalc = true;
                                    codeFormule = leBinaryReader.ReadInt32();
                                    Unites unite = Unite.convertirAncienneUnite(leBinaryReader.ReadInt32() & 0x1F);
                                    short tempo1 = Convert.ToInt16(leBinaryReader.ReadInt32());
                                    short tempo2 = Convert.ToInt16(leBinaryReader.ReadInt32());
                                    // The variable tail depends on the formula code: 100 character
                                    // integers for code -1, 20 for code 5, none otherwise; an
                                    // hour-type unit adds 8 more integers.
                                    if (codeFormule == -1)
                                    {
                                        for (int l = 0; l < 100; l++)
                                        {
                                            int lecture = leBinaryReader.ReadInt32();
                                            if (lecture != 0)
                                            {
                                                formule += ((char)lecture).ToString();
                                            }
                                        }
                                    }
                                    else if (codeFormule == 5)
                                    {
                                        for (int l = 0; l < 20; l++)
                                        {
                                            int lecture = leBinaryReader.ReadInt32();
                                            if (lecture != 0)
                                            {
                                                formule += ((char)lecture).ToString();
                                            }
                                        }
                                    }
                                    if (unite == Unites.Unite_Heure)
                                    {
                                        for (int l = 0; l < 8; l++)
                                        {
                                            int temporisation = leBinaryReader.ReadInt32();
                                        }

                                    }
                                }
                                // User units exist only for measured channel slots: four slots
                                // starting at 49 for layout 0 and two starting at 42 for layout 2.
                                // For any other layout both stay 0 and no unit is read.
                                int nombreVoiesMesureVraie = 0;
                                int indexDebutVoieCalc = 0;
                                if (code == 0)
                                {
                                    nombreVoiesMesureVraie = 4;
                                    indexDebutVoieCalc = 49;
                                }
                                else if (code == 2)
                                {
                                    nombreVoiesMesureVraie = 2;
                                    indexDebutVoieCalc = 42;
                                }
                                //recupere les unites utilisateurs
                                int indexVoie = 0;
                                // One integer is read for each non-zero slot and indexVoie
                                // advances only then, matching the order in which the voies were
                                // added: with slots 49 and 51 set, the first unit goes to Voies[0]
                                // and the second to Voies[1]. The low five bits hold the legacy
                                // unit code.
                                for (int j = 0; j < nombreVoiesMesureVraie; j++)
                                {
                                    if (tabEntierTemporaire[indexDebutVoieCalc + j] != 0)
                                    {
                                        campagne.Voies[indexVoie].UniteModifier.Code = Unite.convertirAncienneUnite(leBinaryReader.ReadInt32() & 0x1F);
                                        campagne.Voies[indexVoie].UniteModifier.NbDecimales = Convert.ToByte(campagne.Voies[indexVoie].recupNbDecimalesParDefaut(campagne.Voies[indexVoie].UniteModifier));
                                        indexVoie++;
                                    }
                                }
                                // Each voie name is 100 character integers with zeros skipped; the
                                // result replaces NomModifier, not Nom.
                                for (int j = 0; j < campagne.Voies.Count; j++)
                                {
                                    campagne.Voies[j].NomModifier = "";
                                    for (int u = 0; u < 100; u++)
                                    {
                                        int valeurEnCour = leBinaryReader.ReadInt32();
                                        if (valeurEnCour != 0)
                                        {
                                            campagne.Voies[j].NomModifier += ((char)valeurEnCour).ToString();
                                        }
                                    }
                                }
                                // Calculated channel names have the same size and are skipped.
                                for (int j = 0; j < nbVoieCalc; j++)
                                {
                                    for (int u = 0; u < 100; u++)
                                    {
                                        leBinaryReader.ReadInt32();
                                    }
                                }
                                // Statistics limits: two floats for every one of the Voies.Count +
                                // nbVoieCalc slots whose header entry is non-zero or whose index
                                // exceeds nombreVoiesMesureVraie.
                                for (int j = 0; j < (campagne.Voies.Count + nbVoieCalc); j++)
                                {
                                    //lecture float pour limite de statistiques.
                                    if (tabEntierTemporaire[indexDebutVoieCalc + j] != 0 || j > nombreVoiesMesureVraie)
                                    {
                                        leBinaryReader.ReadSingle();
                                        leBinaryReader.ReadSingle();
                                    }
                                }
                                // The next blocks are fixed-size per slot and are skipped only to
                                // keep the position right: three integers per slot, then one
                                // integer per slot in each of three further passes, then six
                                // single integers.
                                for (int j = 0; j < (campagne.Voies.Count + nbVoieCalc); j++)
                                {
                                    //lecture int pour temporisation.
                                    leBinaryReader.ReadInt32();
                                    leBinaryReader.ReadInt32();
                                    leBinaryReader.ReadInt32();
                                }

                                for (int j = 0; j < (campagne.Voies.Count + nbVoieCalc); j++)
                                {
                                    //lecture int  decimal arrondi
                                    leBinaryReader.ReadInt32();
                                }
                                for (int j = 0; j < (campagne.Voies.Count + nbVoieCalc); j++)
                                {
                                    //lecture int de nombre de decimal
                                    leBinaryReader.ReadInt32();
                                }
                                for (int j = 0; j < (campagne.Voies.Count + nbVoieCalc); j++)
                                {
                                    //lecture int de nombre de decimal
                                    leBinaryReader.ReadInt32();
                                }
                                //lecture int decimal arroui limite basses
                                leBinaryReader.ReadInt32();
                                //lecture int decimal arroui limite hautesp
                                leBinaryReader.ReadInt32();
                                //lecture int decimal nomnbre decimal limite basses
                                leBinaryReader.ReadInt32();
                                //lecture int decimal nombre decimal limite hautesp
                                leBinaryReader.ReadInt32();
                                //lecture int decimal nombre decimal limite *25
                                leBinaryReader.ReadInt32();
                                //lecture int decimal nombre decimal limite *25
                                leBinaryReader.ReadInt32();

                                // Per slot a flag, two doubles and another flag, all skipped; then
                                // one flag and two doubles for the whole campaign, and two blocks
                                // of 440 four-byte values.
                                for (int j = 0; j < (campagne.Voies.Count + nbVoieCalc); j++)
                                {
                                    //lecture bool pour limitée activées
                                    //lecture double pour statistique
                                    //lecture double pour statistique
                                    //lecture bool pour limitée visible
                                    leBinaryReader.ReadBoolean();
                                    leBinaryReader.ReadDouble();
                                    leBinaryReader.ReadDouble();
                                    leBinaryReader.ReadBoolean();
                                }
                                //lecture bool limite activé
                                leBinaryReader.ReadBoolean();
                                //lecture double limite
                                leBinaryReader.ReadDouble();
                                //lecture double limite
                                leBinaryReader.ReadDouble();
                                {
                                    //lecture de 440 valeurs
                                    leBinaryReader.ReadBytes(440 * 4);
                                    //lecture de 440 valeurs
                                    leBinaryReader.ReadBytes(440 * 4);
                                }
                                // Presence ranges exist from version 2 on; each takes 8 + 4 + 8 +
                                // 120 + 4 bytes, and none of them is added to PlagesPresences.
                                if (version > 1)
                                {
                                    //lecture du nb de plage de presence
                                    int nbPlagePresence = leBinaryReader.ReadInt32();
                                    for (int l = 0; l < nbPlagePresence; l++)
                                    {
                                        leBinaryReader.ReadInt64();
                                        leBinaryReader.ReadInt32();
                                        leBinaryReader.ReadInt64();
                                        leBinaryReader.ReadBytes(120);
                                        leBinaryReader.ReadInt32();
                                    }
                                }
                                // Only version 3 has this length-prefixed character field; it is
                                // read and discarded.
                                if (version == 3)
                                {
                                    int longueurLitteral = 0;
                                    longueurLitteral = leBinaryReader.ReadInt32();
                                    if (longueurLitteral > 0)
                                    {
                                        string litteral = new string(leBinaryReader.ReadChars(longueurLitteral));
                                    }
                                }
                                // Each campaign ends with 80 unused bytes; only after them is the
                                // campaign stored at its index.
                                leBinaryReader.ReadBytes(80);
                                _campagnes[i] = campagne;
                            }
                            // Reached only when every campaign was read without an exception.
                            resultat = true;
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Saves to the path remembered from the last load or save; with no path set, the
        /// FileStream constructor rejects the empty string.
        /// </summary>
        public bool EnregistrerCampagnes()
        {
            return this.EnregistrerCampagnes(_cheminFichier);
        }

        /// <summary>
        /// Writes the whole document as a ZIP archive at cChemin. An action is appended to Actions
        /// before writing, so the save itself is part of the log stored in this archive. Returns
        /// true when the data entry was written; the configuration and log entries do not change
        /// the result.
        /// </summary>
        public bool EnregistrerCampagnes(string cChemin)
        {
            bool resultat = false;


            // Creation versus save is decided from _cheminFichier: when the remembered path names
            // an existing file the action is a save, even if cChemin is a different file.
            if (!File.Exists(_cheminFichier))
            {
                //Action "Creation"
                Actions.Add(new Action(Action.TypeAction.Fichier_Creer, cChemin));
            }
            else
            {
                //Action "Enregistrement"
                Actions.Add(new Action(Action.TypeAction.Fichier_Sauvegarder, cChemin));
            }

            // FileMode.Create truncates an existing file at cChemin before anything is written.
            using (FileStream fs = new FileStream(cChemin, FileMode.Create, FileAccess.Write))
            {
                //chargement dans un zip
                using (ZipOutputStream zos = new ZipOutputStream(fs))
                {
                    // Same phrase that ChargerCampagnes and ChargerFichierSansLogsEtSignatures set
                    // before reading; every entry is written with it.
                    zos.Password = "<ZIP_PASSWORD>"; //phrase secrête

                    //Donnees
                    ZipEntry entreeDonnees = new ZipEntry("Campagnes/Donnees");
                    // Data must be the first entry because the loaders process entries in archive
                    // order and the configuration loader depends on the campaigns read from it.
                    zos.PutNextEntry(entreeDonnees);
                    if (EnregistrerFichierDonnees(zos))
                    {
                        resultat = true;
                    }

                    //Configuration
                    if (resultat)
                    {
                        // During a reset the configuration entry is omitted. On the next load
                        // ChargerFichierConfig is then never called, so titles, colours, scales
                        // and notes come only from the data entry and the field defaults.
                        if (!_resetFichier)
                        {
                            ZipEntry entreeConfig = new ZipEntry("Campagnes/Configuration");
                            zos.PutNextEntry(entreeConfig);
                            EnregistrerFichierConfig(zos);
                        }

                        //Logs et Signatures
                        ZipEntry entreeLogsEtSignatures = new ZipEntry("Campagnes/Signatures");
                        // The log entry is written after every successful data entry, reset or
                        // not, so the action recorded above is kept.
                        zos.PutNextEntry(entreeLogsEtSignatures);
                        EnregistrerFichierLogsEtSignatures(zos);
                    }
                }
            }
            // The remembered path moves to cChemin only when the data was written, so a failed
            // save keeps the previous path for the next EnregistrerCampagnes().
            if (resultat)
            {
                _cheminFichier = cChemin;
            }


            // A successful save also raises an application event carrying the path; the reset flag
            // chooses between the reset and the save event type.
            if (resultat)
            {
                //Enregistrement fichier réussi
                if (_resetFichier)
                {
                    Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Fichier, Utilisateurs.Evenement.TypesEvenements.FichierReinitialiser, _cheminFichier);
                }
                else
                {
                    Utilisateurs.Evenement.AjouterEvenement("", Utilisateurs.Evenement.TypesSources.Fichier, Utilisateurs.Evenement.TypesEvenements.FichierSauvegarder, _cheminFichier);
                }
            }


            return resultat;
        }

        /// <summary>
        /// Saves only the part of the data between two dates to another path without touching the
        /// shown document. Cutting happens on a shallow copy of this instance whose campaigns and
        /// document notes are replaced by copies first.
        /// </summary>
        public bool EnregistrerPeriodeCampagnes(string cChemin, DateTime dDateDebutPeriode, DateTime dDateFinPeriode)
        {
            // MemberwiseClone copies field references only: Actions, Signatures, PlagesPresences,
            // AxeTemps and the display options stay shared with this instance. Because of that,
            // the action added below and the one the copy's own save adds both end up in this
            // document's Actions too.
            FichierCampagnes fichier = this.MemberwiseClone() as FichierCampagnes;
            // La période est découpée dans des copies : les campagnes affichées restent entières
            fichier._notesGraphiques = new List<Annotation>(_notesGraphiques);
            fichier._campagnes = _campagnes.Select((campagne) => { return campagne.Copier(); }).ToArray();
            // Logged on the shared list before saving, so the period appears in the archive's log;
            // DateTime.ToString formats both dates with the current culture.
            Actions.Add(new Action(Action.TypeAction.Fichier_SauvegarderPeriode, dDateDebutPeriode.ToString() + " - " + dDateFinPeriode.ToString()));

            // The copy's document-level notes are cleared, and below each voie's notes too, so the
            // period file carries no notes. The clear acts on the new list made above, leaving
            // this document's notes in place.
            fichier.NotesGraphiques.Clear();
            foreach (Campagne campagne in fichier._campagnes)
            {
                // Start and end are first clamped to the period; for each voie that still has
                // points they are then set to its first and last kept dates, so the last voie with
                // points decides.
                if (campagne.DateDepart < dDateDebutPeriode)
                {
                    campagne.DateDepart = dDateDebutPeriode;
                }
                if (campagne.DateFin > dDateFinPeriode)
                {
                    campagne.DateFin = dDateFinPeriode;
                }

                foreach (Voie voie in campagne.Voies)
                {
                    voie.NotesGraphiques.Clear();
                    // Both bounds are inclusive. With points every 10 minutes from 9:00 to 12:00
                    // and a period of 10:00 to 11:00, seven points remain: 10:00, 10:10 and so on
                    // up to 11:00.
                    voie.Valeurs = voie.Valeurs.Where((point) => { return point.DateHeure >= dDateDebutPeriode && point.DateHeure <= dDateFinPeriode; }).ToArray();
                    if (voie.Valeurs.Length > 0)
                    {
                        campagne.DateDepart = voie.Valeurs[0].DateHeure;
                        campagne.DateFin = voie.Valeurs[voie.Valeurs.Length - 1].DateHeure;
                    }
                    // NbPoints is overwritten for every voie, so the value kept is the count of
                    // the last voie in the list.
                    campagne.NbPoints = Convert.ToUInt32(voie.Valeurs.Length);
                }
            }

            // The copy saves itself, so only its own path field changes; this instance keeps its
            // path and its campaigns.
            return fichier.EnregistrerCampagnes(cChemin);
        }
        #endregion

        #region Gestion campagne et voies

        /// <summary>
        /// Appends a campaign by growing the array by one. Array.Resize allocates a new array, so
        /// an array handed to the constructor is no longer the one used here. Every measured and
        /// calculated voie of the added campaign gets a transparent colour.
        /// </summary>
        public bool AjouterCampagne(Campagne cCampagne)
        {
            bool resultat = false;

            Array.Resize<Campagne>(ref _campagnes, _campagnes.Length + 1);
            _campagnes[_campagnes.Length - 1] = cCampagne;

            foreach (Voie voie in cCampagne.Voies.Concat(cCampagne.VoiesCalculer))
            {
                voie.Couleur = Color.Transparent;
            }

            return resultat;
        }

        /// <summary>
        /// Rewrites the current file with reset display settings. The flag is set for the duration
        /// of the save, which drops the configuration entry and logs a reset event, then cleared
        /// again so later saves are normal.
        /// </summary>
        public bool ReinitialiserCampagnes()
        {
            _resetFichier = true;
            CouleurFond1 = Color.White;
            CouleurFond2 = Color.White;
            OrientationDegrader = -1;
            // Clearing the explicit title makes NomCampagnes fall back to the joined campaign
            // names.
            _titreFichier = "";
            // Must stay between setting and clearing _resetFichier; the flag is cleared after a
            // failed save, but stays set if the save throws.
            bool resultat = EnregistrerCampagnes();
            _resetFichier = false;
            return resultat;
        }

        #endregion

        #region Enregistrement / Chargement des fichiers

        //--------------------------------------------------------------------------------
        //Enregistre les parametres dans le fichier Config
        private bool EnregistrerFichierConfig(Stream sStream)
        {
            // Writes the configuration entry as indented XML under a Fichier root: document
            // settings, document notes, presence ranges, then one Campagne element per campaign
            // with its recorded voies followed by its calculated voies. Dates are stored as ticks
            // and colours as ARGB integers, the forms LireBaliseXml turns back into DateTime and
            // Color.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            bool resultat = false;

            // Position of the campaign in _campagnes, written as the Index attribute;
            // ChargerFichierConfig uses it directly as an array index.
            int index = 0;

            xmlWriterSettings.Indent = true;
            // Disposing the XmlWriter flushes it but leaves sStream open, since
            // XmlWriterSettings.CloseOutput defaults to false; the ZipOutputStream is closed by
            // its own using.
            using (XmlWriter configWriter = XmlWriter.Create(sStream, xmlWriterSettings))
            {
                configWriter.WriteStartDocument();
                configWriter.WriteStartElement("Fichier");

                // The raw field is written, not NomCampagnes, so a title derived from campaign
                // names is not stored and stays derived after a reload.
                configWriter.WriteElementString("Titre", _titreFichier);

                configWriter.WriteElementString("Quadrillage", this.AxeTemps.Quadrillage.ToString());
                configWriter.WriteElementString("PremDateVisible", this.AxeTemps.PremiereDateVisible.Ticks.ToString());
                configWriter.WriteElementString("DernDateVisible", this.AxeTemps.DerniereDateVisible.Ticks.ToString());
                configWriter.WriteElementString("CouleurFond1", CouleurFond1.ToArgb().ToString());
                configWriter.WriteElementString("CouleurFond2", CouleurFond2.ToArgb().ToString());
                configWriter.WriteElementString("OrientDegrader", OrientationDegrader.ToString());
                configWriter.WriteElementString("CouleurAxeTemps", this.AxeTemps.Couleur.ToArgb().ToString());
                configWriter.WriteElementString("MarquageAutomatique", this.AxeTemps.MarquageAutomatique.ToString());

                // The OptionsAffichage getter recreates the object when it is null, so this
                // condition is always met.
                if (OptionsAffichage != null)
                {
                    configWriter.WriteElementString("AfficherLegende", this.OptionsAffichage.AfficherLegende.ToString());
                    configWriter.WriteElementString("AfficherVueGlobale", this.OptionsAffichage.AfficherVueGlobale.ToString());
                    configWriter.WriteElementString("AfficherGraphique", this.OptionsAffichage.AfficherGraphique.ToString());
                    configWriter.WriteElementString("AfficherTableau", this.OptionsAffichage.AfficherTableau.ToString());
                    configWriter.WriteElementString("TypeTableau", this.OptionsAffichage.TypeTableau.ToString());
                    configWriter.WriteElementString("StatLegendeGlobale", this.OptionsAffichage.StatLegendeGlobale.ToString());
                    configWriter.WriteElementString("StatLegendePeriode", this.OptionsAffichage.StatLegendePeriode.ToString());
                }

                // Document-level notes. On loading, notes whose date is not after 1 January 2000
                // are dropped, as are presence ranges whose years are not after 2000.
                foreach (Annotation note in NotesGraphiques)
                {
                    configWriter.WriteStartElement("Note");
                    configWriter.WriteElementString("Date", note.Date.Ticks.ToString());
                    configWriter.WriteElementString("IndexPoint", note.IndexPoint.ToString());
                    configWriter.WriteElementString("Texte", note.Texte);
                    configWriter.WriteEndElement();
                }

                foreach (PlagePresence plage in PlagesPresences)
                {
                    configWriter.WriteStartElement("Plage");
                    configWriter.WriteElementString("DateDebut", plage.DateDebut.Ticks.ToString());
                    configWriter.WriteElementString("DateFin", plage.DateFin.Ticks.ToString());
                    configWriter.WriteEndElement();
                }

                foreach (Campagne campagne in this.Campagnes)
                {
                    // Only voies flagged Enregistrer are counted and written, matching the data
                    // entry, which also keeps only those. After a reload the campaign's Voies list
                    // holds exactly those voies, so each Voie element lines up with Voies[j].
                    int nombreVoies = campagne.Voies.Where((v) => { return v.Enregistrer; }).Cast<Voie>().Count();
                    configWriter.WriteStartElement("Campagne");
                    configWriter.WriteAttributeString("Index", index.ToString());

                    // RemoveXmlChars turns characters XML cannot hold into underscores, on which
                    // XmlWriter would otherwise throw. For the two comments a failure, such as a
                    // null string, produces an empty element instead.
                    configWriter.WriteElementString("NomModifier", this.RemoveXmlChars(campagne.NomModifier));
                    try { configWriter.WriteElementString("CommentaireModifier", this.RemoveXmlChars(campagne.CommentaireModifier)); }
                    catch (Exception) { configWriter.WriteElementString("CommentaireModifier", ""); }
                    try { configWriter.WriteElementString("CommentaireIndice", this.RemoveXmlChars(campagne.CommentaireIndiceConfinement)); }
                    catch (Exception) { configWriter.WriteElementString("CommentaireIndice", ""); }
                    configWriter.WriteElementString("NbVoies", nombreVoies.ToString());
                    configWriter.WriteElementString("NbVoiesCalculer", campagne.VoiesCalculer.Count.ToString());

                    // Contacts are optional; the loader rebuilds one only when its name element is
                    // present and non-empty, so a contact with an empty name disappears after a
                    // reload.
                    if (campagne.Client != null)
                    {
                        configWriter.WriteElementString("NomClient", campagne.Client.Nom);
                        configWriter.WriteElementString("SocieteClient", campagne.Client.Societe);
                        configWriter.WriteElementString("AdresseClient", campagne.Client.Adresse);
                        configWriter.WriteElementString("TelephoneClient", campagne.Client.Telephone);
                        configWriter.WriteElementString("FaxClient", campagne.Client.Fax);
                        configWriter.WriteElementString("MailClient", campagne.Client.Mail);
                    }

                    if (campagne.Operateur != null)
                    {
                        configWriter.WriteElementString("NomOperateur", campagne.Operateur.Nom);
                        configWriter.WriteElementString("SocieteOperateur", campagne.Operateur.Societe);
                        configWriter.WriteElementString("AdresseOperateur", campagne.Operateur.Adresse);
                        configWriter.WriteElementString("TelephoneOperateur", campagne.Operateur.Telephone);
                        configWriter.WriteElementString("FaxOperateur", campagne.Operateur.Fax);
                        configWriter.WriteElementString("MailOperateur", campagne.Operateur.Mail);
                    }

                    // Each recorded voie becomes one Voie element: number, visibility, units,
                    // colours, thresholds, line and point styles and optional scale are written as
                    // text, and its notes are nested inside it.
                    foreach (Voie voie in campagne.Voies)
                    {
                        if (voie.Enregistrer)
                        {
                            configWriter.WriteStartElement("Voie");
                            configWriter.WriteElementString("NumeroVoie", voie.NumeroVoie.ToString());
                            configWriter.WriteElementString("Interne", voie.Interne.ToString());
                            configWriter.WriteElementString("NomModifier", voie.NomModifier);
                            configWriter.WriteElementString("Visible", voie.Visible.ToString());
                            configWriter.WriteElementString("TypeMesure", voie.Unite.TypeMesure.ToString());
                            configWriter.WriteElementString("NbDecimales", voie.Unite.NbDecimales.ToString());
                            // The modified unit is stored by enum name; the free unit text is
                            // taken from Unite.Designation but read back into
                            // UniteModifier.Designation.
                            configWriter.WriteElementString("UniteModifier", voie.UniteModifier.Code.ToString());
                            configWriter.WriteElementString("UniteLibre", voie.Unite.Designation);
                            configWriter.WriteElementString("Couleur", voie.Couleur.ToArgb().ToString());
                            configWriter.WriteElementString("AfficherLimiteBasse", voie.SeuilBas.Activer.ToString());
                            configWriter.WriteElementString("AfficherLimiteHaute", voie.SeuilHaut.Activer.ToString());
                            configWriter.WriteElementString("CouleurLimiteBasse", voie.SeuilBas.Couleur.ToArgb().ToString());
                            configWriter.WriteElementString("CouleurLimiteHaute", voie.SeuilHaut.Couleur.ToArgb().ToString());
                            // Floats use ToString with the current culture; LireBaliseXml reads
                            // them back through Convert.ChangeType, which also uses the current
                            // culture.
                            configWriter.WriteElementString("ValeurLimiteBasse", voie.SeuilBas.Valeur.ToString());
                            configWriter.WriteElementString("ValeurLimiteHaute", voie.SeuilHaut.Valeur.ToString());
                            configWriter.WriteElementString("Ombre", voie.Ombre.ToString());
                            configWriter.WriteElementString("Histogramme", voie.Histogramme.ToString());
                            configWriter.WriteElementString("StyleLigne", voie.StyleLigne.ToString());
                            configWriter.WriteElementString("EpaisseurLigne", voie.EpaisseurLigne.ToString());
                            configWriter.WriteElementString("StylePoint", voie.StylePoint.ToString());
                            configWriter.WriteElementString("EspacementPoint", voie.EspacementPoint.ToString());
                            configWriter.WriteElementString("UtiliserHachureLimiteBasse", voie.SeuilBas.Hachure.ToString());
                            configWriter.WriteElementString("UtiliserHachureLimiteHaute", voie.SeuilHaut.Hachure.ToString());

                            // Scale settings are optional; the loader creates an Echelle only when
                            // IndexEchelle is read back above -1.
                            if (voie.Echelle != null)
                            {
                                configWriter.WriteElementString("CouleurEchelle", voie.Echelle.Couleur.ToArgb().ToString());
                                configWriter.WriteElementString("EchelleDedie", voie.Echelle.EchelleDedie.ToString());
                                configWriter.WriteElementString("IndexEchelle", voie.Echelle.Index.ToString());
                                configWriter.WriteElementString("IntervalleEchelle", voie.Echelle.Intervalle.ToString());
                                configWriter.WriteElementString("IntervalleEchelleAuto", voie.Echelle.IntervalleAuto.ToString());
                                configWriter.WriteElementString("MinimumEchelle", voie.Echelle.Minimum.ToString());
                                configWriter.WriteElementString("MaximumEchelle", voie.Echelle.Maximum.ToString());
                                configWriter.WriteElementString("NombreSousDivisionEchelle", voie.Echelle.NombreSousDivision.ToString());
                                configWriter.WriteElementString("QuadrillageEchelle", voie.Echelle.Quadrillage.ToString());
                            }

                            foreach (Annotation note in voie.NotesGraphiques)
                            {
                                configWriter.WriteStartElement("Note");
                                configWriter.WriteElementString("Date", note.Date.Ticks.ToString());
                                configWriter.WriteElementString("IndexPoint", note.IndexPoint.ToString());
                                configWriter.WriteElementString("Texte", note.Texte);
                                configWriter.WriteEndElement();
                            }
                            configWriter.WriteEndElement();
                        }
                    }

                    // Calculated voies follow the recorded ones inside the same Campagne element.
                    // The loader treats the first NbVoies Voie elements as measured and the rest
                    // as calculated, so this order has to be kept. Interne is not written for
                    // them.
                    foreach (Voie voie in campagne.VoiesCalculer)
                    {
                        configWriter.WriteStartElement("Voie");
                        configWriter.WriteElementString("NumeroVoie", voie.NumeroVoie.ToString());
                        configWriter.WriteElementString("NomModifier", voie.NomModifier);
                        configWriter.WriteElementString("Visible", voie.Visible.ToString());
                        configWriter.WriteElementString("TypeMesure", voie.Unite.TypeMesure.ToString());
                        configWriter.WriteElementString("NbDecimales", voie.Unite.NbDecimales.ToString());
                        configWriter.WriteElementString("UniteModifier", voie.UniteModifier.Code.ToString());
                        configWriter.WriteElementString("UniteLibre", voie.Unite.Designation);
                        configWriter.WriteElementString("Couleur", voie.Couleur.ToArgb().ToString());
                        configWriter.WriteElementString("AfficherLimiteBasse", voie.SeuilBas.Activer.ToString());
                        configWriter.WriteElementString("AfficherLimiteHaute", voie.SeuilHaut.Activer.ToString());
                        configWriter.WriteElementString("CouleurLimiteBasse", voie.SeuilBas.Couleur.ToArgb().ToString());
                        configWriter.WriteElementString("CouleurLimiteHaute", voie.SeuilHaut.Couleur.ToArgb().ToString());
                        configWriter.WriteElementString("ValeurLimiteBasse", voie.SeuilBas.Valeur.ToString());
                        configWriter.WriteElementString("ValeurLimiteHaute", voie.SeuilHaut.Valeur.ToString());
                        configWriter.WriteElementString("Ombre", voie.Ombre.ToString());
                        configWriter.WriteElementString("Histogramme", voie.Histogramme.ToString());
                        configWriter.WriteElementString("StyleLigne", voie.StyleLigne.ToString());
                        configWriter.WriteElementString("EpaisseurLigne", voie.EpaisseurLigne.ToString());
                        configWriter.WriteElementString("StylePoint", voie.StylePoint.ToString());
                        configWriter.WriteElementString("EspacementPoint", voie.EspacementPoint.ToString());
                        configWriter.WriteElementString("UtiliserHachureLimiteBasse", voie.SeuilBas.Hachure.ToString());
                        configWriter.WriteElementString("UtiliserHachureLimiteHaute", voie.SeuilHaut.Hachure.ToString());

                        if (voie.Echelle != null)
                        {
                            configWriter.WriteElementString("CouleurEchelle", voie.Echelle.Couleur.ToArgb().ToString());
                            configWriter.WriteElementString("EchelleDedie", voie.Echelle.EchelleDedie.ToString());
                            configWriter.WriteElementString("IndexEchelle", voie.Echelle.Index.ToString());
                            configWriter.WriteElementString("IntervalleEchelle", voie.Echelle.Intervalle.ToString());
                            configWriter.WriteElementString("IntervalleEchelleAuto", voie.Echelle.IntervalleAuto.ToString());
                            configWriter.WriteElementString("MinimumEchelle", voie.Echelle.Minimum.ToString());
                            configWriter.WriteElementString("MaximumEchelle", voie.Echelle.Maximum.ToString());
                            configWriter.WriteElementString("NombreSousDivisionEchelle", voie.Echelle.NombreSousDivision.ToString());
                            configWriter.WriteElementString("QuadrillageEchelle", voie.Echelle.Quadrillage.ToString());
                        }

                        // ParametresVoieCalculee is used without a null check, so each calculated
                        // voie must have one. The loader restores these parameters only when
                        // Expression is non-empty.
                        configWriter.WriteElementString("Expression", voie.ParametresVoieCalculee.Expression.ToString());
                        configWriter.WriteElementString("NumeroVoieTemperature", voie.ParametresVoieCalculee.NumeroVoieTemperature.ToString());
                        configWriter.WriteElementString("NumeroVoieHumidite", voie.ParametresVoieCalculee.NumeroVoieHumidite.ToString());
                        configWriter.WriteElementString("NumeroVoieBouleNoir", voie.ParametresVoieCalculee.NumeroVoieBouleNoir.ToString());
                        configWriter.WriteElementString("NumeroVoieConversion", voie.ParametresVoieCalculee.NumeroVoieConversion.ToString());
                        configWriter.WriteElementString("ConversionMin", voie.ConversionMin.ToString());
                        configWriter.WriteElementString("ConversionMax", voie.ConversionMax.ToString());

                        foreach (Annotation note in voie.NotesGraphiques)
                        {
                            configWriter.WriteStartElement("Note");
                            configWriter.WriteElementString("Date", note.Date.Ticks.ToString());
                            configWriter.WriteElementString("IndexPoint", note.IndexPoint.ToString());
                            configWriter.WriteElementString("Texte", note.Texte);
                            configWriter.WriteEndElement();
                        }
                        configWriter.WriteEndElement();
                    }
                    // Incremented for every campaign whatever its content, so the written indexes
                    // always equal array positions.
                    index++;
                    configWriter.WriteEndElement();
                }
                configWriter.WriteEndElement();
                configWriter.WriteEndDocument();
                resultat = true;
            }
            return resultat;
        }

        //--------------------------------------------------------------------------------
        //Enregistre les donnees dans le fichier Donnee
        private bool EnregistrerFichierDonnees(Stream sStream)
        {
            // Writes the binary data entry: a campaign count byte, then per campaign a version-7
            // header, probe identification blocks, one fixed block per recorded voie,
            // interval-change dates, and the values either delta-compressed per voie or as plain
            // dated rows. Field order and sizes must mirror ChargerFichierDonnees exactly, since
            // the stream has no field markers to resynchronize on.
            bool resultat = false;

            //versions :  1 = Lecture/Modification inchangée.
            //            2 = Lecture/Modification Ajoute Beacons.
            //            3 = Lecture/Modification Ajoute CommentaireNom.
            //            4 = Lecture/Modification Ajoute ValeurMao.
            //            5 = Lecture/Modification Ajoute IntervalleLoggerAlarme
            //            6 = Lecture/Modification Ajoute NbEchantillon
            //            7 = Lecture/Modification Ajoute ConversionNavette

            _compression = true;
            // Not wrapped in using: disposing a BinaryWriter also closes its underlying stream,
            // which here is the ZipOutputStream that still has entries to receive.
            BinaryWriter bw = new BinaryWriter(sStream);

            // The count is a single byte; Convert.ToByte throws OverflowException for more than
            // 255 campaigns.
            bw.Write(Convert.ToByte(_campagnes.Length));

            foreach (Campagne campagne in _campagnes)
            {
                //On cherche les sondes
                Dictionary<String, InfosIdentification> listeInfosIdentification = new Dictionary<string, InfosIdentification>();
                // Compressed storage writes values only, no dates, so campaigns with a
                // date-and-time start condition or with samples are written as dated rows. The
                // flag is set to true only once before the loop, so after one campaign switches it
                // off every later campaign is written uncompressed as well; each campaign's header
                // records its own flag for the reader.
                if (campagne.ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.Date_Heure || campagne.NbEchantillon > 0)
                {
                    _compression = false;
                }
                // Probe identification is collected for every voie, recorded or not, keyed by
                // NomComplet. Dictionary.Add throws ArgumentException on a repeated key, so
                // NomComplet must be unique among the campaign's voies.
                foreach (Voie voie in campagne.Voies)
                {
                    InfosIdentification infosIdentification = new InfosIdentification()
                    {
                        codeProduit = voie.CodeSonde,
                        designation = voie.DesignationSonde,
                        numeroSerie = voie.NumeroSerieSonde,
                        versionSoft = voie.VersionSonde,
                        build = voie.BuildSonde,
                        infosSoft = voie.InformationsSupplementaireSonde
                    };
                    listeInfosIdentification.Add(voie.NomComplet, infosIdentification);
                }

                // Format version written for every campaign; the reader enables optional fields by
                // comparing against it, and 7 includes all of them.
                bw.Write((byte)7);
                bw.Write(Convert.ToByte(_compression));
                bw.Write(campagne.CodeAppareil);
                // TexteTailleFixeBytes pads or cuts to the exact width the reader consumes. If the
                // serial number cannot be converted, eight zero bytes keep the layout intact.
                bw.Write(TexteTailleFixeBytes(campagne.DesignationAppareil, 10));
                try { bw.Write(Protocoles.Norneren.Convertion.NewNumSerieToBytes(campagne.NumeroSerieAppareil)); }
                catch (Exception) { bw.Write(new byte[8]); }
                bw.Write(campagne.VersionAppareil);
                bw.Write(Convert.ToUInt16(campagne.BuildAppareil));
                bw.Write(TexteTailleFixeBytes(campagne.InfosSupplementaireAppareil, 32));
                // Name and comment are variable length; the reader collects bytes up to the first
                // zero byte.
                bw.Write(Protocoles.Norneren.Convertion.StringToBytes(campagne.Nom, true));
                bw.Write(Protocoles.Norneren.Convertion.StringToBytes(campagne.Commentaire, true));
                // Three intervals, the duration as an int, then method, start and stop conditions
                // as single bytes, the start date in a 9-byte form and the state byte. The reader
                // reads IntervalleAlarme from version 5 and Etat from version 2, both covered by
                // version 7.
                bw.Write(campagne.IntervalleEnregistrement);
                bw.Write(campagne.IntervalleMesure);
                bw.Write(campagne.IntervalleAlarme);
                bw.Write((int)campagne.Duree);
                bw.Write((byte)campagne.MethodeEnregistrement);
                bw.Write((byte)campagne.ConditionDepart);
                bw.Write((byte)campagne.ConditionArret);
                bw.Write(Protocoles.Norneren.Convertion.DateTimeToBytes(campagne.DateDepart, true, true));
                bw.Write((byte)campagne.Etat);
                // Identification count, recorded voie count, NbPoints and NbEchantillon. The
                // identification count covers all voies, while only recorded voies get a voie
                // block below.
                bw.Write(Convert.ToByte(listeInfosIdentification.Count));
                int nb = campagne.Voies.Where((v) => { return v.Enregistrer; }).Cast<Voie>().Count();
                bw.Write(Convert.ToByte(nb));
                bw.Write(campagne.NbPoints);
                bw.Write(campagne.NbEchantillon);
                // Each time-shift entry is a 9-byte date and a signed byte; their count must fit
                // in one byte.
                bw.Write(Convert.ToByte(campagne.DecalagesHoraires.Count));
                foreach (DecalageHoraire horaire in campagne.DecalagesHoraires)
                {
                    byte[] dateTimeDecalage = Protocoles.Norneren.Convertion.DateTimeToBytes(horaire.DateHeure, true, true);
                    bw.Write(dateTimeDecalage);
                    bw.Write(Convert.ToSByte(horaire.Decalage));
                }
                // A zero note length: the reader reads this byte and then skips that many bytes.
                bw.Write((byte)0); //nombre de notes

                // Identification blocks in dictionary enumeration order. The leading index byte is
                // ignored by the reader, which relies on the block's position instead.
                for (byte i = 0; i < listeInfosIdentification.Count; i++)
                {
                    InfosIdentification infosIdentification = listeInfosIdentification[listeInfosIdentification.Keys.ElementAt(i)];
                    bw.Write(i);
                    bw.Write(infosIdentification.codeProduit);
                    bw.Write(TexteTailleFixeBytes(infosIdentification.designation, 10));
                    try { bw.Write(Protocoles.Norneren.Convertion.NewNumSerieToBytes(infosIdentification.numeroSerie)); }
                    catch (Exception) { bw.Write(new byte[8]); }
                    bw.Write(infosIdentification.versionSoft);
                    bw.Write(Convert.ToUInt16(infosIdentification.build));
                    bw.Write(TexteTailleFixeBytes(infosIdentification.infosSoft, 32));
                }

                // The first byte of a voie block is its position in Voies, counting non-recorded
                // voies too; the reader adds 1 and stores it as NumeroVoie. The identification
                // index comes from the same Keys enumeration that ordered the blocks above, so it
                // points at the right block; a missing key falls back to 0.
                for (byte i = 0; i < campagne.Voies.Count; i++)
                {
                    Voie voie = campagne.Voies[i];
                    if (voie.Enregistrer)
                    {
                        bw.Write(i);
                        if (voie != null)
                        {
                            if (listeInfosIdentification.ContainsKey(voie.NomComplet))
                            {
                                bw.Write(Convert.ToByte(listeInfosIdentification.Keys.ToList().IndexOf(voie.NomComplet)));
                            }
                            else
                            {
                                bw.Write((byte)0);
                            }
                            bw.Write(TexteTailleFixeBytes(voie.Nom, 32));
                            bw.Write((byte)voie.Unite.TypeMesure);
                            bw.Write((byte)voie.Unite.Code);
                            bw.Write(voie.Unite.NbDecimales);
                            // Both thresholds share one enable flag, true if either is on. On
                            // reading both thresholds get that flag, so a voie with only the high
                            // threshold on comes back with both enabled.
                            bw.Write(voie.SeuilBas.Activer || voie.SeuilHaut.Activer);
                            bw.Write(voie.SeuilHaut.Valeur);
                            bw.Write(voie.SeuilBas.Valeur);
                            bw.Write(Convert.ToUInt16(voie.SeuilHaut.Temporisation));
                            bw.Write(Convert.ToUInt16(voie.SeuilBas.Temporisation));
                            bw.Write(voie.Statistiques.Minimum);
                            bw.Write(voie.Statistiques.Maximum);
                            bw.Write(voie.Statistiques.Moyenne);
                            bw.Write(voie.Statistiques.EcartType);
                            bw.Write(voie.Statistiques.MKT);

                            // A zero note length followed by a false conversion flag, which the
                            // reader consumes from version 7 on; with the flag false no conversion
                            // data follows.
                            bw.Write((byte)0);
                            bw.Write((bool)false);
                        }
                        else
                        {
                            bw.Write(new byte[72]);
                        }
                    }
                }

                // Interval-change dates are written as one block: the block count 1, then the date
                // count, then a 9-byte date each. The reader accepts several blocks, each with its
                // own count.
                bw.Write(1U);
                bw.Write(campagne.DatesChangementIntervalle.Count);
                foreach (DateTime d in campagne.DatesChangementIntervalle)
                {
                    byte[] dateTimeDecalage = Protocoles.Norneren.Convertion.DateTimeToBytes(d, true, true);
                    bw.Write(dateTimeDecalage);
                }
                // Number of compressed blocks, read back from version 4 on. One block holds the
                // whole series of every recorded voie; the count is written whether or not this
                // campaign is compressed.
                bw.Write(1U);

                //compression a zero 2 fois 
                if (_compression)
                {
                    // Compressed form, one length-prefixed byte stream per recorded voie. Each
                    // value is scaled to an integer by 10 to the power NbDecimales and compared
                    // with the previous one: repeats become run bytes 1 to 127, small changes one
                    // byte, large changes a 128 marker plus three bytes, and missing values a zero
                    // byte. The reader takes the voies in the same order.
                    foreach (Voie voie in campagne.Voies)
                    {
                        if (voie.Enregistrer)
                        {

                            // Int32.MinValue serves both as no previous value and as a missing
                            // value; repeated MinValue values are never run-coded because of the
                            // check below.
                            int dernierEnregistrement = Int32.MinValue;
                            int dernierePrisePoint = 0;
                            List<byte> listePointsCompresses = new List<byte>();
                            foreach (Point point in voie.Valeurs)
                            {
                                // With one decimal, 21.5 becomes 215. NaN, or a value whose scaled
                                // form does not fit in an int, stays Int32.MinValue.
                                int tempPointInt = Int32.MinValue;
                                if (!float.IsNaN(point.Valeur))
                                {
                                    try { tempPointInt = Convert.ToInt32(point.Valeur * Math.Pow(10d, voie.Unite.NbDecimales)); }
                                    catch (Exception) { tempPointInt = Int32.MinValue; }
                                }
                                // Same scaled value as the previous point: the current run is
                                // extended and nothing is written yet.
                                if (tempPointInt == dernierEnregistrement && tempPointInt != Int32.MinValue)
                                {
                                    // A run byte holds at most 127. When a 128th repeat arrives,
                                    // 127 is written and the new run starts at 1, so 130 repeats
                                    // give the bytes 127 and 3.
                                    if (dernierePrisePoint < 127)
                                    {
                                        dernierePrisePoint++;
                                    }
                                    else
                                    {
                                        //zero avec plus de 127 points
                                        listePointsCompresses.Add(Convert.ToByte(dernierePrisePoint));
                                        dernierePrisePoint = 1;
                                    }
                                }
                                else
                                {
                                    // A change ends any pending run; its count is written before
                                    // the new value's bytes.
                                    if (dernierePrisePoint > 0)
                                    {
                                        //ecriture du/des bytes pour la reprise des zero
                                        listePointsCompresses.Add(Convert.ToByte(dernierePrisePoint));
                                        dernierePrisePoint = 0;
                                    }
                                    if (!float.IsNaN(point.Valeur))
                                    {
                                        //ecriture du/des bytes pour la nouvelle prise
                                        int diffint = tempPointInt - dernierEnregistrement;
                                        // For the first point the previous value is
                                        // Int32.MinValue; in the default unchecked arithmetic the
                                        // difference wraps to a value far outside ±63, so the
                                        // first point is always written in full, as is the first
                                        // value after a missing one.
                                        if ((diffint) > 63 || (diffint) < -63)
                                        {
                                            // Full value: marker 128, then the magnitude in three
                                            // bytes, low byte first, with 8388608 (bit 23) added
                                            // for negatives. 215 gives 128, 215, 0, 0 and -215
                                            // gives 128, 215, 0, 128. Values too large for three
                                            // bytes make Convert.ToByte throw OverflowException.
                                            int envoiDiffint = tempPointInt;
                                            if (point.Valeur < 0)
                                            {
                                                envoiDiffint = Math.Abs(envoiDiffint) + 8388608;
                                            }
                                            listePointsCompresses.Add(Convert.ToByte(128));
                                            listePointsCompresses.Add(Convert.ToByte((envoiDiffint % 65536) % 256));
                                            listePointsCompresses.Add(Convert.ToByte((envoiDiffint % 65536) / 256));
                                            listePointsCompresses.Add(Convert.ToByte(envoiDiffint / 65536));
                                        }
                                        else
                                        {
                                            // Small change: +1 to +63 becomes 129 to 191 and -1 to
                                            // -63 becomes 193 to 255. From 215 to 217 the byte is
                                            // 130; from 217 to 214 it is 195.
                                            if (diffint < 0)
                                            {
                                                diffint = Math.Abs(diffint) + 192;
                                            }
                                            else
                                            {
                                                diffint = diffint + 128;
                                            }
                                            listePointsCompresses.Add(Convert.ToByte(diffint));
                                        }
                                    }
                                    else
                                    {
                                        // A missing value is a single zero byte.
                                        listePointsCompresses.Add(Convert.ToByte(0));
                                    }
                                }
                                // The previous value is updated even for a missing point, so the
                                // next real value after a gap is compared with Int32.MinValue and
                                // written in full.
                                dernierEnregistrement = tempPointInt;
                            }
                            // A run still open at the end of the series is flushed. The series
                            // 21.5, 21.5, 21.7 with one decimal gives 128, 215, 0, 0 for the first
                            // point, a run byte 1 for the repeat, then 130.
                            if (dernierePrisePoint > 0)
                            {
                                //ecriture du/des bytes pour la reprise des zero
                                listePointsCompresses.Add(Convert.ToByte(dernierePrisePoint));
                                dernierePrisePoint = 0;
                            }

                            // Byte count first, so the reader can take exactly this voie's bytes
                            // before moving on to the next voie.
                            bw.Write((UInt32)listePointsCompresses.Count);
                            bw.Write(listePointsCompresses.ToArray());
                        }
                    }
                }
                else
                {
                    //pour chaque mesure
                    for (int j = 0; j < campagne.NbPoints; j++)
                    {
                        //recuperation de la date sur une voie car meme date pour tous les enregistrements.
                        DateTime dateMesure = new DateTime();
                        // Uncompressed rows: each of NbPoints rows is a 9-byte date followed by
                        // one float per recorded voie. The date comes from the first recorded voie
                        // that has values, or DateTime's default if none has. Each recorded voie
                        // must hold at least NbPoints values, otherwise Valeurs[j] throws
                        // IndexOutOfRangeException.
                        foreach (Voie voie in campagne.Voies)
                        {
                            if (voie.Enregistrer && voie.Valeurs.Length > 0)
                            {
                                dateMesure = voie.Valeurs[j].DateHeure;
                                break;
                            }
                        }
                        // Only the first 9 bytes of the converted date are written, the size the
                        // reader takes for each row.
                        bw.Write(Protocoles.Norneren.Convertion.DateTimeToBytes(dateMesure, true, true), 0, 9);
                        foreach (Voie voie in campagne.Voies)
                        {
                            if (voie.Enregistrer)
                            {
                                bw.Write(voie.Valeurs[j].Valeur);
                            }
                        }
                    }
                }
                resultat = true;

            }
            return resultat;
        }

        //--------------------------------------------------------------------------------
        //Enregistre les logs et les signatures
        private bool EnregistrerFichierLogsEtSignatures(Stream sStream)
        {
            // Writes the log entry as XML under ActionsEtSignatures: every signature, then every
            // action, each with its date in ticks, the user's Identifiant or '---' when there is
            // no user, the type name and the free text.
            bool resultat = false;

            // As with the configuration writer, disposing this XmlWriter leaves sStream open for
            // the ZipOutputStream to close.
            using (XmlWriter configWriter = XmlWriter.Create(sStream))
            {
                configWriter.WriteStartDocument();
                configWriter.WriteStartElement("ActionsEtSignatures");


                foreach (Signature signature in Signatures)
                {
                    configWriter.WriteStartElement("Signature");

                    configWriter.WriteElementString("Date", signature.DateHeure.Ticks.ToString());

                    // On loading, the identifier is matched against the known users; '---' gives a
                    // null user unless some user has that identifier.
                    if (signature.Utilisateur != null)
                    {
                        configWriter.WriteElementString("Utilisateur", signature.Utilisateur.Identifiant);
                    }
                    else
                    {
                        configWriter.WriteElementString("Utilisateur", "---");
                    }

                    configWriter.WriteElementString("Type", signature.Type.ToString());
                    configWriter.WriteElementString("Details", signature.Commentaire);

                    configWriter.WriteEndElement();
                }

                foreach (Action action in Actions)
                {
                    configWriter.WriteStartElement("Action");

                    configWriter.WriteElementString("Date", action.DateHeure.Ticks.ToString());

                    if (action.Utilisateur != null)
                    {
                        configWriter.WriteElementString("Utilisateur", action.Utilisateur.Identifiant);
                    }
                    else
                    {
                        configWriter.WriteElementString("Utilisateur", "---");
                    }

                    configWriter.WriteElementString("Type", action.Type.ToString());
                    configWriter.WriteElementString("Details", action.Details);

                    configWriter.WriteEndElement();
                }
                configWriter.WriteEndElement();
                configWriter.WriteEndDocument();
            }
            return resultat;
        }

        //--------------------------------------------------------------------------------
        //Chargement des fichiers
        //Config / Donnees
        private bool ChargerFichierConfig(Stream sStream)
        {
            // Applies the configuration entry to the campaigns already loaded from the data entry.
            // Every setting goes through LireBaliseXml, so a missing or unreadable element falls
            // back to the default given here; with a null stream every element is missing and all
            // defaults apply. Returns true; errors in the XML document itself propagate as
            // exceptions.
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources referenced from the document, such as a DTD,
            // are not fetched while loading.
            xmlDoc.XmlResolver = null;
            XmlNodeList campagnesXml = null;
            XmlNodeList notesGraphiques = null;
            XmlNodeList plagesPresences = null;
            XmlNode xmlNodeFichier = null;

            XmlNode xmlNode;

            if (sStream != null)
            {
                xmlDoc.Load(sStream);
            }

            // On an empty document SelectSingleNode returns null; LireBaliseXml accepts a null
            // parent and returns the default, and the node lists below stay null and are skipped.
            xmlNodeFichier = xmlDoc.SelectSingleNode("Fichier");
            if (xmlNodeFichier != null)
            {
                campagnesXml = xmlNodeFichier.SelectNodes("Campagne");
                notesGraphiques = xmlNodeFichier.SelectNodes("Note");
                plagesPresences = xmlNodeFichier.SelectNodes("Plage");
            }

            // Goes through the NomCampagnes setter, which ignores the value when no campaign is
            // loaded.
            this.NomCampagnes = LireBaliseXml<string>(xmlNodeFichier, "Titre", "");

            this.AxeTemps.Quadrillage = LireBaliseXml<bool>(xmlNodeFichier, "Quadrillage", true);
            // The visible range defaults to the earliest start and the latest end over all
            // campaigns, then the stored ticks override it. Enumerable.Min and Max throw
            // InvalidOperationException on an empty array, so at least one campaign must be loaded
            // before this runs.
            this.AxeTemps.PremiereDateVisible = Campagnes.Min((campagne) => { return campagne.DateDepart; });
            this.AxeTemps.PremiereDateVisible = LireBaliseXml<DateTime>(xmlNodeFichier, "PremDateVisible", this.AxeTemps.PremiereDateVisible);
            this.AxeTemps.DerniereDateVisible = Campagnes.Max((campagne) => { return campagne.DateFin; });
            this.AxeTemps.DerniereDateVisible = LireBaliseXml<DateTime>(xmlNodeFichier, "DernDateVisible", this.AxeTemps.DerniereDateVisible);
            CouleurFond1 = LireBaliseXml<Color>(xmlNodeFichier, "CouleurFond1", Color.White);
            CouleurFond2 = LireBaliseXml<Color>(xmlNodeFichier, "CouleurFond2", Color.White);
            OrientationDegrader = LireBaliseXml<int>(xmlNodeFichier, "OrientDegrader", -1);
            this.AxeTemps.Couleur = LireBaliseXml<Color>(xmlNodeFichier, "CouleurAxeTemps", Color.Empty);
            this.AxeTemps.MarquageAutomatique = LireBaliseXml<bool>(xmlNodeFichier, "MarquageAutomatique", false);
            // Display options are rebuilt from scratch, so options absent from the entry take the
            // defaults given here rather than previous values.
            this.OptionsAffichage = new OptionsAffichage();
            this.OptionsAffichage.AfficherLegende = LireBaliseXml<bool>(xmlNodeFichier, "AfficherLegende", true);
            this.OptionsAffichage.AfficherVueGlobale = LireBaliseXml<bool>(xmlNodeFichier, "AfficherVueGlobale", true);
            this.OptionsAffichage.AfficherGraphique = LireBaliseXml<bool>(xmlNodeFichier, "AfficherGraphique", true);
            this.OptionsAffichage.AfficherTableau = LireBaliseXml<bool>(xmlNodeFichier, "AfficherTableau", true);
            this.OptionsAffichage.TypeTableau = LireBaliseXml<TypeTableau>(xmlNodeFichier, "TypeTableau", TypeTableau.Valeur);
            this.OptionsAffichage.StatLegendeGlobale = LireBaliseXml<bool>(xmlNodeFichier, "StatLegendeGlobale", true);
            this.OptionsAffichage.StatLegendePeriode = LireBaliseXml<bool>(xmlNodeFichier, "StatLegendePeriode", false);
            // Document notes are replaced, not merged; a note whose date is missing or not after 1
            // January 2000 is dropped.
            this.NotesGraphiques.Clear();
            if (notesGraphiques != null)
            {
                foreach (XmlNode note in notesGraphiques)
                {
                    Annotation annotation = new Annotation();
                    annotation.Date = LireBaliseXml<DateTime>(note, "Date", new DateTime(2000, 1, 1));
                    if (annotation.Date > new DateTime(2000, 1, 1))
                    {
                        annotation.IndexPoint = LireBaliseXml<int>(note, "IndexPoint", -1);
                        annotation.Texte = LireBaliseXml<string>(note, "Texte", "");
                        NotesGraphiques.Add(annotation);
                    }
                }
            }
            if (plagesPresences != null)
            {
                foreach (XmlNode plage in plagesPresences)
                {
                    PlagePresence plagePresence = new PlagePresence();
                    plagePresence.DateDebut = LireBaliseXml<DateTime>(plage, "DateDebut", new DateTime(2000, 1, 1));
                    plagePresence.DateFin = LireBaliseXml<DateTime>(plage, "DateFin", new DateTime(2000, 1, 1));
                    // A presence range is kept only when both dates fall in a year after 2000.
                    // PlagesPresences is not cleared first, so ranges are added to the ones
                    // already held.
                    if (plagePresence.DateDebut.Year > 2000)
                    {
                        if (plagePresence.DateFin.Year > 2000)
                        {
                            PlagesPresences.Add(plagePresence);
                        }
                    }
                }
            }
            if (campagnesXml != null)
            {
                foreach (XmlNode campagneXml in campagnesXml)
                {
                    //chargement des voies
                    XmlNodeList xmlNodeVoies = campagneXml.SelectNodes("Voie");
                    Campagne campagne = null;
                    // The Index attribute selects the campaign by array position and is also
                    // stored as its Code. A missing attribute or an index beyond the loaded
                    // campaigns throws.
                    xmlNode = campagneXml.Attributes["Index"];
                    campagne = _campagnes[Convert.ToInt32(xmlNode.InnerText)];
                    campagne.Code = Convert.ToUInt32(xmlNode.InnerText);
                    // Modified name and comment default to the values read from the data entry, so
                    // an entry without them shows the stored name and comment.
                    campagne.NomModifier = LireBaliseXml<string>(campagneXml, "NomModifier", campagne.Nom);

                    campagne.CommentaireModifier = LireBaliseXml<string>(campagneXml, "CommentaireModifier", campagne.Commentaire);
                    campagne.CommentaireIndiceConfinement = LireBaliseXml<string>(campagneXml, "CommentaireIndice", "");

                    string nomContact = LireBaliseXml<string>(campagneXml, "NomClient", "");
                    // A contact is rebuilt only when its name element is non-empty; otherwise any
                    // existing contact is removed.
                    if (!string.IsNullOrEmpty(nomContact))
                    {
                        campagne.Client = new Contact()
                        {
                            Nom = nomContact,
                            Societe = LireBaliseXml<string>(campagneXml, "SocieteClient", ""),
                            Adresse = LireBaliseXml<string>(campagneXml, "AdresseClient", ""),
                            Telephone = LireBaliseXml<string>(campagneXml, "TelephoneClient", ""),
                            Fax = LireBaliseXml<string>(campagneXml, "FaxClient", ""),
                            Mail = LireBaliseXml<string>(campagneXml, "MailClient", "")
                        };
                    }
                    else
                    {
                        campagne.Client = null;
                    }

                    nomContact = LireBaliseXml<string>(campagneXml, "NomOperateur", "");
                    if (!string.IsNullOrEmpty(nomContact))
                    {
                        campagne.Operateur = new Contact()
                        {
                            Nom = nomContact,
                            Societe = LireBaliseXml<string>(campagneXml, "SocieteOperateur", ""),
                            Adresse = LireBaliseXml<string>(campagneXml, "AdresseOperateur", ""),
                            Telephone = LireBaliseXml<string>(campagneXml, "TelephoneOperateur", ""),
                            Fax = LireBaliseXml<string>(campagneXml, "FaxOperateur", ""),
                            Mail = LireBaliseXml<string>(campagneXml, "MailOperateur", "")
                        };
                    }
                    else
                    {
                        campagne.Operateur = null;
                    }

                    // The campaign is padded with new voies up to the stored counts; a campaign
                    // already holding more voies keeps them as they are.
                    int nbVoies = LireBaliseXml<int>(campagneXml, "NbVoies", 0);
                    int nbVoiesCalculs = LireBaliseXml<int>(campagneXml, "NbVoiesCalculer", 0);
                    while (campagne.Voies.Count < nbVoies)
                    {
                        campagne.Voies.Add(new Voie());
                    }
                    while (campagne.VoiesCalculer.Count < nbVoiesCalculs)
                    {
                        campagne.VoiesCalculer.Add(new Voie());
                    }

                    // Voie element j maps to Voies[j] for the first nbVoies elements and to
                    // VoiesCalculer[j - nbVoies] after that: with NbVoies 3 and NbVoiesCalculer 1,
                    // elements 0 to 2 set measured voies and element 3 the calculated one. Fewer
                    // Voie elements than the two counts make Item(j) return null and the next line
                    // throw.
                    for (int j = 0; j < (nbVoies + nbVoiesCalculs); j++)
                    {
                        XmlNode xmlNodeVoie = xmlNodeVoies.Item(j);
                        Voie voie = null;
                        notesGraphiques = xmlNodeVoie.SelectNodes("Note");
                        if (j < nbVoies)
                        {
                            voie = campagne.Voies.ElementAt(j);
                        }
                        else if (j >= (nbVoies + nbVoiesCalculs))
                        {
                            break;
                        }
                        else
                        {
                            voie = campagne.VoiesCalculer.ElementAt(j - nbVoies);
                        }

                        if (voie == null)
                        {
                            voie = new Voie();
                        }

                        // Every voie described here is marked as recorded, so it is written again
                        // on the next save.
                        voie.Enregistrer = true;
                        voie.NumeroVoie = LireBaliseXml<int>(xmlNodeVoie, "NumeroVoie", j + 1);
                        voie.Interne = LireBaliseXml<bool>(xmlNodeVoie, "Interne", false);
                        voie.NomModifier = LireBaliseXml<string>(xmlNodeVoie, "NomModifier", voie.Nom);
                        voie.Visible = LireBaliseXml<bool>(xmlNodeVoie, "Visible", true);
                        TypeMesure typeMesure = LireBaliseXml<TypeMesure>(xmlNodeVoie, "TypeMesure", (TypeMesure)0xFF);

                        // The same NbDecimales element feeds both the base and the modified unit.
                        voie.Unite.NbDecimales = LireBaliseXml<byte>(xmlNodeVoie, "NbDecimales", (byte)1);
                        voie.UniteModifier.NbDecimales = LireBaliseXml<byte>(xmlNodeVoie, "NbDecimales", (byte)1);
                        voie.UniteModifier.Code = LireBaliseXml<Unites>(xmlNodeVoie, "UniteModifier", voie.Unite.Code);
                        voie.UniteModifier.Designation = LireBaliseXml<string>(xmlNodeVoie, "UniteLibre", "");

                        // A voie whose base unit is unknown takes the modified unit as its base as
                        // well.
                        if (voie.Unite.Code == Unites.Unite_Inconnue)
                        {
                            voie.Unite.Code = voie.UniteModifier.Code;
                        }

                        Color couleur = Color.Empty;
                        try
                        {
                            // The default curve colour comes from the application parameter
                            // 'CouleurCourbe' followed by (j + 1) % 9, so the ninth voie (j = 8)
                            // uses 'CouleurCourbe0'. If reading the parameter throws, the default
                            // stays Color.Empty.
                            couleur = Color.FromArgb(Parametres.LireParametre<int>("CouleurCourbe" + ((j + 1) % 9)));
                        }
                        catch (Exception) { }
                        voie.Couleur = LireBaliseXml<Color>(xmlNodeVoie, "Couleur", couleur);
                        voie.SeuilBas.Activer = LireBaliseXml<bool>(xmlNodeVoie, "AfficherLimiteBasse", false);
                        voie.SeuilHaut.Activer = LireBaliseXml<bool>(xmlNodeVoie, "AfficherLimiteHaute", false);
                        // Threshold colours default to the voie's colour as just read.
                        voie.SeuilBas.Couleur = LireBaliseXml<Color>(xmlNodeVoie, "CouleurLimiteBasse", voie.Couleur);
                        voie.SeuilHaut.Couleur = LireBaliseXml<Color>(xmlNodeVoie, "CouleurLimiteHaute", voie.Couleur);

                        voie.SeuilBas.Valeur = LireBaliseXml<float>(xmlNodeVoie, "ValeurLimiteBasse", 0f);
                        voie.SeuilHaut.Valeur = LireBaliseXml<float>(xmlNodeVoie, "ValeurLimiteHaute", 0f);
                        voie.Ombre = LireBaliseXml<bool>(xmlNodeVoie, "Ombre", false);
                        voie.Histogramme = LireBaliseXml<bool>(xmlNodeVoie, "Histogramme", false);
                        voie.StyleLigne = LireBaliseXml<int>(xmlNodeVoie, "StyleLigne", 1);
                        voie.EpaisseurLigne = LireBaliseXml<int>(xmlNodeVoie, "EpaisseurLigne", 1);
                        voie.StylePoint = LireBaliseXml<int>(xmlNodeVoie, "StylePoint", 1);
                        voie.EspacementPoint = LireBaliseXml<int>(xmlNodeVoie, "EspacementPoint", 1);
                        voie.SeuilBas.Hachure = LireBaliseXml<bool>(xmlNodeVoie, "UtiliserHachureLimiteBasse", false);
                        voie.SeuilHaut.Hachure = LireBaliseXml<bool>(xmlNodeVoie, "UtiliserHachureLimiteHaute", false);

                        // A scale exists only when IndexEchelle is present and above -1.
                        int indexEchelle = LireBaliseXml<int>(xmlNodeVoie, "IndexEchelle", -1);
                        if (indexEchelle > -1)
                        {
                            voie.Echelle = new Echelle()
                            {
                                Index = indexEchelle,
                                Couleur = LireBaliseXml<Color>(xmlNodeVoie, "CouleurEchelle", voie.Couleur),
                                EchelleDedie = LireBaliseXml<bool>(xmlNodeVoie, "EchelleDedie", false)
                            };

                            // A missing or negative interval is taken as automatic with an
                            // interval of 0.
                            float intervalle = LireBaliseXml<float>(xmlNodeVoie, "IntervalleEchelle", -1.0f);
                            if (intervalle > -1)
                            {
                                voie.Echelle.Intervalle = intervalle;
                                voie.Echelle.IntervalleAuto = LireBaliseXml<bool>(xmlNodeVoie, "IntervalleEchelleAuto", true);
                            }
                            else
                            {
                                voie.Echelle.Intervalle = 0;
                                voie.Echelle.IntervalleAuto = true;
                            }
                            voie.Echelle.Minimum = LireBaliseXml<float>(xmlNodeVoie, "MinimumEchelle", 0f);
                            voie.Echelle.Maximum = LireBaliseXml<float>(xmlNodeVoie, "MaximumEchelle", 0f);
                            voie.Echelle.NombreSousDivision = LireBaliseXml<int>(xmlNodeVoie, "NombreSousDivisionEchelle", 0);
                            voie.Echelle.Quadrillage = LireBaliseXml<bool>(xmlNodeVoie, "QuadrillageEchelle", true);
                        }

                        //Parametres pour les voies calcule
                        string expression = LireBaliseXml<string>(xmlNodeVoie, "Expression", "");
                        // A non-empty Expression marks the voie as calculated and restores its
                        // source voie numbers, -1 where missing, and its conversion bounds.
                        if (!string.IsNullOrEmpty(expression))
                        {
                            voie.ParametresVoieCalculee = new ParametresVoieCalculee()
                            {
                                Expression = expression,
                                NumeroVoieTemperature = LireBaliseXml<int>(xmlNodeVoie, "NumeroVoieTemperature", -1),
                                NumeroVoieHumidite = LireBaliseXml<int>(xmlNodeVoie, "NumeroVoieHumidite", -1),
                                NumeroVoieBouleNoir = LireBaliseXml<int>(xmlNodeVoie, "NumeroVoieBouleNoir", -1),
                                NumeroVoieConversion = LireBaliseXml<int>(xmlNodeVoie, "NumeroVoieConversion", -1)
                            };
                            voie.ConversionMin = LireBaliseXml<float>(xmlNodeVoie, "ConversionMin", 0);
                            voie.ConversionMax = LireBaliseXml<float>(xmlNodeVoie, "ConversionMax", 0);
                        }

                        // Voie notes are appended, not replaced, and need both a date after 1
                        // January 2000 and an IndexPoint of at least 0.
                        foreach (XmlNode note in notesGraphiques)
                        {
                            Annotation annotation = new Annotation();
                            annotation.Date = LireBaliseXml<DateTime>(note, "Date", new DateTime(2000, 1, 1));
                            if (annotation.Date > new DateTime(2000, 1, 1))
                            {
                                annotation.IndexPoint = LireBaliseXml<int>(note, "IndexPoint", -1);
                                if (annotation.IndexPoint > -1)
                                {
                                    annotation.Texte = LireBaliseXml<string>(note, "Texte", "");
                                    voie.NotesGraphiques.Add(annotation);
                                }
                            }
                        }

                    }
                }
            }
            return true;
        }
        private bool ChargerFichierDonnees(Stream sStream)
        {
            // Reads the binary data entry written by EnregistrerFichierDonnees and replaces
            // _campagnes with the campaigns it holds. Each campaign carries its own format version
            // and compression flag, and optional fields are read only when that version includes
            // them. Values are rebuilt either through campagne.AjouterPointsCompresse or from
            // dated rows, and fixed-interval series are then padded to NbPoints. nbBlocsCompresses
            // starts at 1 because data before version 4 does not store it.
            bool resultat = false;
            uint nbBlocsCompresses = 1;
            uint nbBlocsChangements = 0;

            // Disposing the reader also closes sStream.
            using (BinaryReader lectureFichier = new BinaryReader(sStream))
            {
                //lecture des campagnes dans le fichier
                byte nbCampagnes = lectureFichier.ReadByte();
                // At most 255 campaigns, since the count is a single byte.
                _campagnes = new Campagne[nbCampagnes];
                for (int i = 0; i < _campagnes.Length; i++)
                {
                    // versionFormat is a scratch byte reused for single-byte reads below, not a
                    // version.
                    byte versionFormat = 1;
                    byte version = lectureFichier.ReadByte();
                    _compression = Convert.ToBoolean(lectureFichier.ReadByte());

                    Campagne campagne = new Campagne();
                    InfosIdentification[] listeInfosIdentification = new InfosIdentification[0];
                    campagne.CodeAppareil = lectureFichier.ReadInt32();
                    // The device designation is 10 bytes decoded with Encoding.Default; trailing
                    // zero padding is kept here, while probe designations below are trimmed.
                    campagne.DesignationAppareil = Encoding.Default.GetString(lectureFichier.ReadBytes(10));
                    campagne.NumeroSerieAppareil = Convertion.BytesToNewNumSerie(lectureFichier.ReadBytes(8));
                    campagne.VersionAppareil = lectureFichier.ReadSingle();
                    campagne.BuildAppareil = lectureFichier.ReadUInt16();
                    campagne.InfosSupplementaireAppareil = new String(lectureFichier.ReadChars(32));
                    //nom campagne
                    campagne.Nom = "";
                    // Name bytes up to a terminating zero, each byte taken as one character; the
                    // stored name also becomes the initial modified name, and the comment below is
                    // handled the same way.
                    do
                    {
                        versionFormat = lectureFichier.ReadByte();
                        if (versionFormat != 0)
                        {
                            campagne.Nom += ((char)versionFormat).ToString();
                        }
                    } while (versionFormat != 0);
                    campagne.NomModifier = campagne.Nom;
                    //commentaire campagne
                    campagne.Commentaire = "";
                    versionFormat = 1;
                    do
                    {
                        versionFormat = lectureFichier.ReadByte();
                        if (versionFormat != 0)
                        {
                            campagne.Commentaire += ((char)versionFormat).ToString();
                        }
                    } while (versionFormat != 0);
                    campagne.CommentaireModifier = campagne.Commentaire;

                    campagne.IntervalleEnregistrement = lectureFichier.ReadInt32();
                    campagne.IntervalleMesure = lectureFichier.ReadInt32();
                    // IntervalleAlarme exists from version 5, Etat from version 2, NbEchantillon
                    // from version 6 and time shifts from version 3; older campaigns leave those
                    // fields at their defaults.
                    if (version >= 5)
                    {
                        campagne.IntervalleAlarme = lectureFichier.ReadInt32();
                    }
                    campagne.Duree = lectureFichier.ReadInt32();
                    campagne.MethodeEnregistrement = (Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement)lectureFichier.ReadByte();
                    campagne.ConditionDepart = (Protocoles.Norneren.Module_Kistock2015.ConditionDepart)lectureFichier.ReadByte();
                    campagne.ConditionArret = (Protocoles.Norneren.Module_Kistock2015.ConditionArret)lectureFichier.ReadByte();
                    campagne.DateDepart = Protocoles.Norneren.Convertion.BytesToDateTime(lectureFichier.ReadBytes(9), true, true);
                    if (version >= 2)
                    {
                        campagne.Etat = (Protocoles.Norneren.Module_Kistock2015.EtatCampagne)lectureFichier.ReadByte();
                    }
                    listeInfosIdentification = new InfosIdentification[lectureFichier.ReadByte()];
                    int nbVoieCour = ((byte)lectureFichier.ReadByte());
                    campagne.NbPoints = lectureFichier.ReadUInt32();
                    if (version >= 6)
                    {
                        campagne.NbEchantillon = lectureFichier.ReadUInt32();
                    }

                    if (version >= 3)
                    {
                        byte nbDecalageHoraire = lectureFichier.ReadByte();
                        for (int k = 0; k < nbDecalageHoraire; k++)
                        {
                            DecalageHoraire decalageHoraire = new DecalageHoraire()
                            {
                                DateHeure = Protocoles.Norneren.Convertion.BytesToDateTime(lectureFichier.ReadBytes(9), true, true),
                                Decalage = lectureFichier.ReadSByte()
                            };
                            campagne.DecalagesHoraires.Add(decalageHoraire);
                        }
                    }

                    // Provisional end date from the fixed interval: 100 points every 60 s starting
                    // at 8:00 end at 8:00 plus 99 * 60 s, that is 9:39. It is replaced later by
                    // the last point's date.
                    if (campagne.NbPoints > 0)
                    {
                        campagne.DateFin = campagne.DateDepart.AddSeconds((campagne.NbPoints - 1) * campagne.IntervalleEnregistrement);
                    }
                    else
                    {
                        campagne.DateFin = campagne.DateDepart;
                    }

                    //Lecture des notes
                    versionFormat = lectureFichier.ReadByte();//taille note sans text
                    // Note bytes are skipped; their count is the byte just read.
                    for (int j = 0; j < versionFormat; j++)
                    {
                        lectureFichier.ReadByte();
                    }
                    // Identification blocks: the leading index byte goes into the scratch byte and
                    // is ignored, and the block's position gives its index.
                    for (int j = 0; j < listeInfosIdentification.Length; j++)
                    {
                        InfosIdentification infos = new InfosIdentification();
                        versionFormat = lectureFichier.ReadByte();
                        infos.codeProduit = lectureFichier.ReadInt32();
                        infos.designation = Encoding.Default.GetString(lectureFichier.ReadBytes(10)).TrimEnd('\0');
                        infos.numeroSerie = Convertion.BytesToNewNumSerie(lectureFichier.ReadBytes(8));
                        infos.versionSoft = lectureFichier.ReadSingle();
                        infos.build = lectureFichier.ReadUInt16();
                        infos.infosSoft = Encoding.Default.GetString(lectureFichier.ReadBytes(32));
                        listeInfosIdentification[j] = infos;
                    }

                    for (int j = 0; j < nbVoieCour; j++)
                    {
                        Voie voie = new Voie() { Enregistrer = true };
                        voie.NumeroVoie = (lectureFichier.ReadByte() + 1);
                        // Only a bare data file renumbers voies, since the non-ZIP path hands over
                        // the FileStream while ZIP entries arrive as a MemoryStream. Numbers above
                        // campagne.NbVoieInterne() are shifted down by that count; the others are
                        // marked internal.
                        if (sStream is FileStream)
                        {
                            int nbVoiesMesureReel = campagne.NbVoieInterne();
                            if (voie.NumeroVoie > nbVoiesMesureReel)
                            {
                                voie.NumeroVoie -= nbVoiesMesureReel;
                            }
                            else
                            {
                                voie.Interne = true;
                            }
                        }
                        voie.IndexVoie = j;
                        versionFormat = lectureFichier.ReadByte();
                        // The identification index links the voie to a probe block; an index
                        // beyond the blocks leaves the probe fields unset.
                        if (listeInfosIdentification.Length > versionFormat)
                        {
                            voie.CodeAppareil = campagne.CodeAppareil;
                            voie.CodeSonde = listeInfosIdentification[versionFormat].codeProduit;
                            voie.DesignationSonde = listeInfosIdentification[versionFormat].designation;
                            voie.NumeroSerieSonde = listeInfosIdentification[versionFormat].numeroSerie;
                            voie.VersionSonde = listeInfosIdentification[versionFormat].versionSoft;
                            voie.BuildSonde = listeInfosIdentification[versionFormat].build;
                            voie.InformationsSupplementaireSonde = listeInfosIdentification[versionFormat].infosSoft;
                        }
                        versionFormat = 1; //nom de voie
                        // The voie name is always 32 bytes, with zero bytes skipped.
                        for (int k = 0; k < 32; k++)
                        {
                            versionFormat = lectureFichier.ReadByte();
                            if (versionFormat != 0)
                            {
                                voie.Nom += ((char)versionFormat).ToString();
                            }
                        }
                        voie.NomModifier = voie.Nom;
                        // The type-of-measure byte is read only to advance.
                        versionFormat = lectureFichier.ReadByte();//type de mesure

                        //unite
                        voie.Unite.Code = (Unites)lectureFichier.ReadByte();
                        voie.UniteModifier.Code = voie.Unite.Code;
                        byte nbDecimale = lectureFichier.ReadByte();//nb decimal

                        //correction du bug ancien format et type de mesure non recu a l'époque
                        if (nbDecimale == 255 && voie.NumeroVoie > 0)
                        {
                            // A decimals byte of 255 marks a record without that information:
                            // IndexVoie is recomputed from the voie number plus NbVoieInterne(),
                            // then the decimals come from RecupNbDecimales, or from
                            // recupNbDecimalesParDefaut if that throws.
                            voie.IndexVoie = voie.NumeroVoie - 1 + campagne.NbVoieInterne();
                            try { nbDecimale = Convert.ToByte(voie.RecupNbDecimales(voie.Unite)); }
                            catch (Exception) { nbDecimale = Convert.ToByte(voie.recupNbDecimalesParDefaut(voie.Unite)); }
                        }

                        voie.Unite.NbDecimales = nbDecimale;
                        voie.UniteModifier.NbDecimales = voie.Unite.NbDecimales;

                        // One stored flag enables both thresholds; the high value comes before the
                        // low one, mirroring the writer.
                        voie.SeuilBas.Activer = lectureFichier.ReadBoolean();
                        voie.SeuilHaut.Activer = voie.SeuilBas.Activer;
                        voie.SeuilHaut.Valeur = lectureFichier.ReadSingle();
                        voie.SeuilBas.Valeur = lectureFichier.ReadSingle();
                        voie.SeuilHaut.Temporisation = lectureFichier.ReadUInt16();
                        voie.SeuilBas.Temporisation = lectureFichier.ReadUInt16();
                        voie.Statistiques.Minimum = lectureFichier.ReadSingle();
                        voie.Statistiques.Maximum = lectureFichier.ReadSingle();
                        voie.Statistiques.Moyenne = lectureFichier.ReadSingle();
                        voie.Statistiques.EcartType = lectureFichier.ReadSingle();
                        voie.Statistiques.MKT = lectureFichier.ReadSingle();
                        // Per-voie note bytes, skipped by count.
                        versionFormat = lectureFichier.ReadByte();
                        for (int k = 0; k < versionFormat; k++)
                        {
                            lectureFichier.ReadByte();
                        }

                        // From version 7 a conversion flag follows; when set, a replacement unit
                        // code, a zero-terminated unit label, 8 skipped bytes and the two
                        // conversion bounds come after it.
                        if (version >= 7)
                        {
                            voie.ConversionNavette = lectureFichier.ReadByte() > 0;
                            if (voie.ConversionNavette)
                            {
                                voie.Unite.Code = (Unites)lectureFichier.ReadByte();
                                voie.UniteModifier.Code = voie.Unite.Code;
                                voie.Unite.Designation = "";
                                versionFormat = 1; // designation de l'unite
                                while (versionFormat != 0)
                                {
                                    versionFormat = lectureFichier.ReadByte();
                                    if (versionFormat != 0)
                                    {
                                        voie.Unite.Designation += ((char)versionFormat).ToString();
                                    }
                                }
                                voie.UniteModifier.Designation = voie.Unite.Designation;
                                lectureFichier.ReadBytes(8);
                                voie.ConversionMin = lectureFichier.ReadSingle();
                                voie.ConversionMax = lectureFichier.ReadSingle();
                            }
                        }

                        // Arrays are sized for the samples when NbEchantillon is set, otherwise
                        // for NbPoints; the row readers below fill them by index.
                        if (campagne.NbEchantillon > 0)
                        {
                            voie.Valeurs = new Point[campagne.NbEchantillon];
                        }
                        else
                        {
                            voie.Valeurs = new Point[campagne.NbPoints];
                        }


                        campagne.Voies.Add(voie);
                    }
                    // For these device codes a campaign is limited to 50000 values over all
                    // recorded voies, keeping the most recent ones: DateFin is computed from the
                    // full count, then DateDepart is moved back so that exactly nbPointsMax points
                    // end there.
                    if (campagne.CodeAppareil == 1628751168 |
                        campagne.CodeAppareil == 1628832640 |
                        campagne.CodeAppareil == 1628489024 |
                        campagne.CodeAppareil == 1628570496)
                    {
                        int nbVoiesAffichees = campagne.Voies.Cast<Voie>().Where((v) => { return v.Enregistrer; }).Count();
                        // With 3 recorded voies nbPointsMax is 16666; for 20000 points at 60 s the
                        // start moves to DateFin minus 16665 * 60 s and NbPoints becomes 16666.
                        // The Valeurs arrays keep the size allocated above.
                        int nbPointsMax = 50000 / nbVoiesAffichees;
                        if (campagne.NbPoints > nbPointsMax)
                        {
                            campagne.DateFin = campagne.DateDepart.AddSeconds(campagne.IntervalleEnregistrement * (campagne.NbPoints - 1));
                            campagne.DateDepart = campagne.DateFin.AddSeconds(campagne.IntervalleEnregistrement * (nbPointsMax - 1) * -1);
                            campagne.NbPoints = (uint)nbPointsMax;
                        }
                    }

                    if (version >= 5)
                    {
                        // Interval-change dates are read in blocks, each with its own count of
                        // 9-byte dates; the list is cleared first.
                        nbBlocsChangements = lectureFichier.ReadUInt32();
                        campagne.DatesChangementIntervalle.Clear();
                        for (int j = 0; j < nbBlocsChangements; ++j)
                        {
                            uint nbChangements = lectureFichier.ReadUInt32();
                            for (int k = 0; k < nbChangements; ++k)
                            {
                                DateTime dateChangement = Protocoles.Norneren.Convertion.BytesToDateTime(lectureFichier.ReadBytes(9), true, true);
                                campagne.DatesChangementIntervalle.Add(dateChangement);
                            }
                        }
                    }

                    if (version >= 4)
                    {
                        // Number of compressed blocks, stored from version 4; older data keeps the
                        // default of 1.
                        nbBlocsCompresses = lectureFichier.ReadUInt32();
                    }

                    if (_compression)
                    {
                        // Each voie starts empty with its interval-change index at 0;
                        // campagne.AjouterPointsCompresse then receives, block by block and voie
                        // by voie, that voie's raw bytes in the order the writer produced them.
                        // Every voie here was created as recorded, so the order matches the
                        // writer's recorded voies.
                        foreach (Voie voie in campagne.Voies)
                        {
                            //init
                            voie.IndexChangementIntervalle = 0;
                            voie._valeurs = new Point[0];
                        }

                        for (int j = 0; j < nbBlocsCompresses; j++)
                        {
                            foreach (Voie voie in campagne.Voies)
                            {
                                uint nbValeursBlocs = lectureFichier.ReadUInt32();
                                byte[] lesValeurs = lectureFichier.ReadBytes(Convert.ToInt32(nbValeursBlocs));
                                campagne.AjouterPointsCompresse(voie, lesValeurs);
                            }
                        }
                    }
                    else if (campagne.NbEchantillon > 0)
                    {
                        // Sampled campaigns: each of NbEchantillon rows is a 9-byte date followed
                        // by one float per voie; DateFin is then taken from the first voie's last
                        // sample.
                        for (long j = 0; j < campagne.NbEchantillon; j++)
                        {
                            //recuperation de la date sur une voie car meme date pour tous les enregistrements.
                            byte[] trame = new byte[9];
                            DateTime dateMesure = new DateTime();
                            trame = lectureFichier.ReadBytes(trame.Length);
                            dateMesure = Protocoles.Norneren.Convertion.CalculDateTimeInTrame(trame, 0, true, true);
                            for (int z = 0; z < campagne.Voies.Count; z++)
                            {
                                Point point = new Point() { DateHeure = dateMesure, Valeur = lectureFichier.ReadSingle() };
                                campagne.Voies[z].Valeurs[j] = point;
                            }
                        }
                        campagne.DateFin = campagne.Voies[0].Valeurs[campagne.Voies[0].Valeurs.Length - 1].DateHeure;
                    }
                    else
                    {
                        // Plain rows in the same form, NbPoints of them.
                        for (long j = 0; j < campagne.NbPoints; j++)
                        {
                            //recuperation de la date sur une voie car meme date pour tous les enregistrements.
                            byte[] trame = new byte[9];
                            DateTime dateMesure = new DateTime();
                            trame = lectureFichier.ReadBytes(trame.Length);
                            dateMesure = Protocoles.Norneren.Convertion.CalculDateTimeInTrame(trame, 0, true, true);
                            for (int z = 0; z < campagne.Voies.Count; z++)
                            {
                                Point point = new Point() { DateHeure = dateMesure, Valeur = lectureFichier.ReadSingle() };
                                campagne.Voies[z].Valeurs[j] = point;
                            }
                        }
                    }

                    // Fixed-interval series are brought to exactly NbPoints values by repeating
                    // the last value at IntervalleEnregistrement steps: with 3 values ending at
                    // 10:00, NbPoints 5 and 60 s, points at 10:01 and 10:02 get the last value.
                    // Array.Resize also shortens a longer array, keeping its first NbPoints
                    // values.
                    if (campagne.NbEchantillon == 0)
                    {
                        foreach (Voie voie in campagne.Voies)
                        {
                            if (voie.Valeurs.Length > 0)
                            {
                                Point[] v = voie.Valeurs;
                                DateTime d = voie.Valeurs[voie.Valeurs.Length - 1].DateHeure;
                                float f = voie.Valeurs[voie.Valeurs.Length - 1].Valeur;
                                int t = v.Length;
                                Array.Resize(ref v, Convert.ToInt32(campagne.NbPoints));
                                for (uint j = (uint)t; j < campagne.NbPoints; j++)
                                {
                                    d = d.AddSeconds(campagne.IntervalleEnregistrement);
                                    v[j] = new Point() { Valeur = f, DateHeure = d };
                                }
                                voie.Valeurs = v;
                            }
                        }
                    }

                    // The end date comes from the first voie's last point; a campaign with no voie
                    // makes Voies[0] throw.
                    if (campagne.Voies[0].Valeurs.Length > 0)
                    {
                        //date fin de la campagne
                        campagne.DateFin = campagne.Voies[0].Valeurs[campagne.Voies[0].Valeurs.Length - 1].DateHeure;
                    }

                    _campagnes[i] = campagne;
                }
                resultat = true;
            }

            return resultat;
        }

        //Logs et signatures
        private bool ChargerFichierLogsEtSignatures(Stream sStream)
        {
            // Replaces Signatures and Actions with those of the log entry. Users are resolved by
            // matching the stored identifier against the list from
            // Utilisateurs.Utilisateur.RecupListeUtilisateurs, so an identifier without a matching
            // user gives a null user. Entries with a missing or unreadable date are dropped.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlNodeList signaturesXml = null;
            XmlNodeList actionsXml = null;
            List<Utilisateurs.Utilisateur> listeUtilisateurs = Utilisateurs.Utilisateur.RecupListeUtilisateurs().ToList();

            xmlDoc.Load(sStream);
            // A document without an ActionsEtSignatures root makes SelectSingleNode return null
            // and the chained call throw.
            signaturesXml = xmlDoc.SelectSingleNode("ActionsEtSignatures").SelectNodes("Signature");
            actionsXml = xmlDoc.SelectSingleNode("ActionsEtSignatures").SelectNodes("Action");

            Signatures.Clear();
            foreach (XmlNode signatureXml in signaturesXml)
            {
                Signature signature = new Signature();
                signature.DateHeure = LireBaliseXml<DateTime>(signatureXml, "Date", new DateTime(2000, 1, 1));
                if (signature.DateHeure != new DateTime(2000, 1, 1))
                {
                    string loginUtilisateur = LireBaliseXml<string>(signatureXml, "Utilisateur", "---");
                    // First user whose Identifiant equals the stored text, or null.
                    signature.Utilisateur = listeUtilisateurs.Where((utilisateur) => { return utilisateur.Identifiant == loginUtilisateur; }).FirstOrDefault();
                    // Types are stored by enum name; an unknown name falls back to Inconnue
                    // through LireBaliseXml.
                    signature.Type = LireBaliseXml<Signature.TypeSignature>(signatureXml, "Type", Signature.TypeSignature.Inconnue);
                    signature.Commentaire = LireBaliseXml<string>(signatureXml, "Details", "");
                    Signatures.Add(signature);
                }
            }

            Actions.Clear();
            foreach (XmlNode ActionXml in actionsXml)
            {
                Action action = new Action();
                action.DateHeure = LireBaliseXml<DateTime>(ActionXml, "Date", new DateTime(2000, 1, 1));
                if (action.DateHeure != new DateTime(2000, 1, 1))
                {
                    string loginUtilisateur = LireBaliseXml<string>(ActionXml, "Utilisateur", "---");
                    action.Utilisateur = listeUtilisateurs.Where((utilisateur) => { return utilisateur.Identifiant == loginUtilisateur; }).FirstOrDefault();
                    action.Type = LireBaliseXml<Action.TypeAction>(ActionXml, "Type", Action.TypeAction.Inconnue);
                    action.Details = LireBaliseXml<string>(ActionXml, "Details", "");
                    Actions.Add(action);
                }
            }
            return true;
        }

        #endregion

        #region Outils

        //--------------------------------------------------------------------------------
        //outils pour les enregistrement des fichiers
        //methode pour agrandir un tableau a taille fixe d'une chaine de caractere
        // doit impérativement faire exactement cette taille
        private byte[] TexteTailleFixeBytes(string tTexte, int tTaille)
        {
            // Returns exactly tTaille bytes for a text field: shorter text is padded with NUL
            // characters, longer text is cut, and null or empty text becomes tTaille NULs. 'ABC'
            // with size 10 gives the three letter bytes followed by seven zeros.
            string nTexteFixe = new String('\0', tTaille);
            try
            {
                if (!string.IsNullOrEmpty(tTexte))
                {
                    if (tTexte.Length == tTaille)
                    {
                        nTexteFixe = tTexte;
                    }
                    else if (tTexte.Length > tTaille)
                    {
                        nTexteFixe = tTexte.Substring(0, tTaille);
                    }
                    else if (tTexte.Length < tTaille)
                    {
                        nTexteFixe = tTexte + new String('\0', tTaille - tTexte.Length);
                    }
                }
            }
            catch (Exception) { }
            // A character that Encoding.Default maps to several bytes makes the byte count differ
            // from the character count; Array.Resize then cuts or zero-pads the result to tTaille.
            byte[] nResultat = System.Text.Encoding.Default.GetBytes(nTexteFixe);
            if (nResultat.Length != tTaille)
            {
                Array.Resize(ref nResultat, tTaille);
            }
            return nResultat;
        }

        //--------------------------------------------------------------------------------
        //methode pour la lecture des balises xml
        private T LireBaliseXml<T>(XmlNode nNoeudParent, string nNomBalise, T vValeurParDefaut)
        {
            // Reads the text of child element nNomBalise and converts it according to the type of
            // the default value: ticks for DateTime, an ARGB integer for Color, an enum name or
            // number for enums, Convert.ChangeType for everything else. The default is returned
            // when the parent or element is missing or when any conversion throws, so callers
            // never see a parse error.
            T nValeurBalise = vValeurParDefaut;
            try
            {
                if (nNoeudParent != null)
                {
                    XmlNode nNoeudBalise = nNoeudParent.SelectSingleNode(nNomBalise);
                    if (nNoeudBalise != null)
                    {
                        // The type test uses the default value's runtime type, so a null default
                        // for a reference type goes to the general branch.
                        if (nValeurBalise is DateTime)
                        {
                            nValeurBalise = (T)Convert.ChangeType(new DateTime(Convert.ToInt64(nNoeudBalise.InnerText)), typeof(T));
                        }
                        else if (nValeurBalise is Color)
                        {
                            nValeurBalise = (T)Convert.ChangeType(Color.FromArgb(Convert.ToInt32(nNoeudBalise.InnerText)), typeof(T));
                        }
                        else if (nValeurBalise is Enum)
                        {
                            // Enum.Parse accepts the names written by Enum.ToString as well as
                            // numeric text, and is case-sensitive.
                            nValeurBalise = (T)Enum.Parse(typeof(T), nNoeudBalise.InnerText);
                        }
                        else
                        {
                            // Booleans parse the 'True' and 'False' written by bool.ToString;
                            // numbers are parsed with the current culture.
                            nValeurBalise = (T)Convert.ChangeType(nNoeudBalise.InnerText, typeof(T));
                        }
                    }
                }
            }
            catch (Exception) { }
            return nValeurBalise;
        }

        //--------------------------------------------------------------------------------
        //test sur le stream du fichier si il est au format zip ou pas
        private bool VerifierZipFormat(Stream sStream)
        {
            // Checks for the two bytes every ZIP archive starts with, 0x50 and 0x4B. Streams of
            // two bytes or fewer are treated as not ZIP, and a read error also gives false.
            bool resultat = false;
            byte[] entete = new byte[2];
            try
            {
                if (sStream.Length > 2)
                {
                    sStream.Read(entete, 0, 2);
                    if (entete[0] == 0x50 && entete[1] == 0x4b)
                    {
                        resultat = true;
                    }
                }
            }
            catch (Exception)
            {
                resultat = false;
            }
            // Rewound in every case so the caller's reader, ZIP or plain, starts at the first
            // byte.
            sStream.Position = 0;
            return resultat;
        }

        private string RemoveXmlChars(string value)
        {
            // Copies value while replacing each character that XmlConvert.IsXmlChar rejects, such
            // as control characters other than tab, newline and carriage return, with '_', so the
            // length stays the same. A null value throws NullReferenceException on value.Length.
            string newValue = "";
            for (int i = 0; i < value.Length; i++)
            {
                if (System.Xml.XmlConvert.IsXmlChar(value[i]))
                { newValue += value[i].ToString(); }
                else
                { newValue += "_"; }
            }
            return newValue;
        }

        #endregion

        #endregion
    }
}
