/*
 * Keeps the application's settings as name/value pairs in one static dictionary. They are saved as
 * a DataSet, schema included, in the XML file at OptionsGenerales.CheminFichierConfig.
 * InitParametres is the entry point: it creates the file with an empty table if it is absent,
 * loads it, adds every missing setting with its default and writes the result back. After that,
 * callers read values with LireParametre and change them in memory with ModifierParametre. They
 * must call Enregistrer for those changes to reach the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Global
{
    /* Classe de gestion des paramètres de l'application enregistrés dans le fichier de configuration */
    public static class Parametres
    {
        //**************************************************************************
        //                               CHAMPS
        //**************************************************************************

        /* Liste des paramètres (nom, valeur) */
        private static Dictionary<string, object> _parametres = new Dictionary<string, object>();

        //**************************************************************************
        //                               METHODES
        //**************************************************************************

        /* Crée le fichier de configuration s'il n'existe pas, puis ajoute les paramètres manquants */
        public static bool InitParametres()
        {
            // Only failures while loading, filling or saving turn this to false; the missing file
            // is created before the try, so an error there is thrown to the caller.
            bool lSuccess = true;

            //si le fichier de configuration n'existe pas
            if (!File.Exists(OptionsGenerales.CheminFichierConfig))
            {
                //le crée avec une table vide
                using (FileStream oFichier = new FileStream(OptionsGenerales.CheminFichierConfig, FileMode.Create))
                using (DataSet oDataSet = new DataSet("Parametres"))
                {
                    // The table name and the Nom/Valeur columns must match those used by Charger
                    // and Enregistrer, since Charger looks the table up by name.
                    oDataSet.Tables.Add("Parametres");
                    oDataSet.Tables["Parametres"].Columns.Add("Nom", typeof(string));
                    oDataSet.Tables["Parametres"].Columns.Add("Valeur", typeof(object));
                    // Writing the schema lets Charger rebuild the table with ReadSchema even
                    // though it holds no rows.
                    oDataSet.WriteXml(oFichier, XmlWriteMode.WriteSchema);
                }
            }

            try
            {
                //charge les paramètres existants
                Charger();

                //ajoute les paramètres manquants avec leur valeur par défaut
                if (!ContientParametre("TempoRedem")) AjouterParametre("TempoRedem", 1200);
                // Each default is added only when the loaded file lacks that name, so saved values
                // survive and new settings reach older files. The guard is needed because
                // AjouterParametre throws on an existing name. The language default comes from the
                // two-letter code of the current culture.
                if (!ContientParametre("Langue")) AjouterParametre("Langue", OptionsRegionales.CultureActuelle.TwoLetterISOLanguageName);
                if (!ContientParametre("UtiliserDossierCampagnePerso")) AjouterParametre("UtiliserDossierCampagnePerso", false);
                if (!ContientParametre("CheminDossierCampagnePerso")) AjouterParametre("CheminDossierCampagnePerso", OptionsGenerales.CheminDossierDonnees);
                if (!ContientParametre("UtiliserBaseMELREDORPerso")) AjouterParametre("UtiliserBaseMELREDORPerso", false);
                if (!ContientParametre("CheminBasePerso")) AjouterParametre("CheminBasePerso", OptionsGenerales.CheminDossierBases);
                if (!ContientParametre("ValiditeMotDePasse")) AjouterParametre("ValiditeMotDePasse", 90);
                if (!ContientParametre("DelaiDeconnexion")) AjouterParametre("DelaiDeconnexion", 600);
                if (!ContientParametre("DerniereCampagne")) AjouterParametre("DerniereCampagne", "");
                if (!ContientParametre("TypeAffichage")) AjouterParametre("TypeAffichage", "Onglet");
                if (!ContientParametre("ImageImpression")) AjouterParametre("ImageImpression", "");
                if (!ContientParametre("ImprimerArrierePlanGraphique")) AjouterParametre("ImprimerArrierePlanGraphique", true);
                if (!ContientParametre("AfficherNoteGraphique")) AjouterParametre("AfficherNoteGraphique", false);
                if (!ContientParametre("CadreNoteGraphique")) AjouterParametre("CadreNoteGraphique", true);
                if (!ContientParametre("TransparenceNoteGraphique")) AjouterParametre("TransparenceNoteGraphique", 50);
                // Colours are stored as ARGB integers from ToArgb, so the file holds plain numbers
                // rather than Color values.
                if (!ContientParametre("CouleurCourbe1")) AjouterParametre("CouleurCourbe1", Color.FromArgb(229, 136, 59).ToArgb());
                if (!ContientParametre("CouleurCourbe2")) AjouterParametre("CouleurCourbe2", Color.Blue.ToArgb());
                if (!ContientParametre("CouleurCourbe3")) AjouterParametre("CouleurCourbe3", Color.Green.ToArgb());
                if (!ContientParametre("CouleurCourbe4")) AjouterParametre("CouleurCourbe4", Color.Black.ToArgb());
                if (!ContientParametre("CouleurCourbe5")) AjouterParametre("CouleurCourbe5", Color.Red.ToArgb());
                if (!ContientParametre("CouleurCourbe6")) AjouterParametre("CouleurCourbe6", Color.Cyan.ToArgb());
                if (!ContientParametre("CouleurCourbe7")) AjouterParametre("CouleurCourbe7", Color.DarkGreen.ToArgb());
                if (!ContientParametre("CouleurCourbe8")) AjouterParametre("CouleurCourbe8", Color.DarkRed.ToArgb());
                if (!ContientParametre("CouleurCourbe9")) AjouterParametre("CouleurCourbe9", Color.DarkBlue.ToArgb());
                if (!ContientParametre("CouleurCourbe10")) AjouterParametre("CouleurCourbe10", Color.DarkMagenta.ToArgb());
                if (!ContientParametre("OmbreCourbe")) AjouterParametre("OmbreCourbe", true);
                if (!ContientParametre("CouleurAxeTemps")) AjouterParametre("CouleurAxeTemps", Color.Black.ToArgb());
                if (!ContientParametre("Quadrillage")) AjouterParametre("Quadrillage", true);
                if (!ContientParametre("TypeDegrade")) AjouterParametre("TypeDegrade", 0);
                if (!ContientParametre("CouleurDegrade1")) AjouterParametre("CouleurDegrade1", Color.White.ToArgb());
                if (!ContientParametre("CouleurDegrade2")) AjouterParametre("CouleurDegrade2", Color.White.ToArgb());
                if (!ContientParametre("UtiliserCouleurAxeTempsQuadrillage")) AjouterParametre("UtiliserCouleurAxeTempsQuadrillage", true);
                if (!ContientParametre("CouleurQuadrillage")) AjouterParametre("CouleurQuadrillage", Color.Black.ToArgb());
                if (!ContientParametre("AfficherMKT")) AjouterParametre("AfficherMKT", true);
                if (!ContientParametre("DistancePanneauFichiers")) AjouterParametre("DistancePanneauFichiers", 200);
                if (!ContientParametre("FichiersRecents")) AjouterParametre("FichiersRecents", "");
                if (!ContientParametre("AfficherNotesGraphiques")) AjouterParametre("AfficherNotesGraphiques", false);
                if (!ContientParametre("AfficherLegendeImpression")) AjouterParametre("AfficherLegendeImpression", true);

                //enregistre le fichier complété
                Enregistrer();
            }
            catch (Exception)
            {
                // Any exception, such as a malformed file or a duplicate name in it, ends the
                // filling early; the dictionary may then hold only part of the settings, and the
                // file is not rewritten.
                lSuccess = false;
            }

            return lSuccess;
        }

        /* Charge les paramètres depuis le fichier de configuration */
        public static void Charger()
        {
            // FileMode.Open throws if the file is missing, which InitParametres prevents by
            // creating it first.
            using (FileStream oFichier = new FileStream(OptionsGenerales.CheminFichierConfig, FileMode.Open))
            using (DataSet oDataSet = new DataSet("Parametres"))
            {
                XmlReaderSettings oReglages = new XmlReaderSettings();
                // The reader refuses any DTD and resolves no external resource, so only the file's
                // own content is parsed.
                oReglages.DtdProcessing = DtdProcessing.Prohibit;
                oReglages.XmlResolver = null;

                using (XmlReader oLecteur = XmlReader.Create(oFichier, oReglages))
                {
                    // ReadSchema rebuilds the Parametres table and its column types from the
                    // schema that Enregistrer or InitParametres wrote.
                    oDataSet.ReadXml(oLecteur, XmlReadMode.ReadSchema);
                }

                // Clearing first makes a reload replace the whole in-memory set instead of merging
                // into it; values changed with ModifierParametre but not saved are lost.
                _parametres.Clear();

                //pour chaque ligne de la table
                foreach (DataRow oLigne in oDataSet.Tables["Parametres"].Rows)
                {
                    // A name present twice in the file makes Add throw, and a file without a
                    // Parametres table fails on the lookup above.
                    _parametres.Add(oLigne["Nom"].ToString(), oLigne["Valeur"]);
                }
            }
        }

        /* Enregistre les paramètres dans le fichier de configuration */
        public static void Enregistrer()
        {
            // FileMode.Create truncates the file, so it is rebuilt from the dictionary alone and
            // anything not held in memory disappears from it.
            using (FileStream oFichier = new FileStream(OptionsGenerales.CheminFichierConfig, FileMode.Create))
            using (DataSet oDataSet = new DataSet("Parametres"))
            {
                oDataSet.Tables.Add("Parametres");
                oDataSet.Tables["Parametres"].Columns.Add("Nom", typeof(string));
                oDataSet.Tables["Parametres"].Columns.Add("Valeur", typeof(object));

                //pour chaque paramètre
                foreach (KeyValuePair<string, object> oParametre in _parametres)
                {
                    oDataSet.Tables["Parametres"].Rows.Add(new object[] { oParametre.Key, oParametre.Value });
                }

                // Uses the same schema-included format as the file created by InitParametres, so
                // the next Charger reads it the same way.
                oDataSet.WriteXml(oFichier, XmlWriteMode.WriteSchema);
            }
        }

        /* Indique si le paramètre existe */
        public static bool ContientParametre(string cCle)
        {
            return _parametres.ContainsKey(cCle);
        }

        /* Ajoute un nouveau paramètre */
        public static void AjouterParametre(string cCle, object vValeur)
        {
            // Throws ArgumentException if the name already exists; ModifierParametre changes an
            // existing value.
            _parametres.Add(cCle, vValeur);
        }

        /* Lit la valeur d'un paramètre */
        public static T LireParametre<T>(string cCle)
        {
            // Throws KeyNotFoundException for an unknown name and InvalidCastException when T is
            // not the exact stored type; a boxed int, for example, cannot be read as long.
            return (T)_parametres[cCle];
        }

        /* Modifie la valeur d'un paramètre */
        public static void ModifierParametre(string cCle, object vValeur)
        {
            // Adds the name if it is missing or overwrites it; the change stays in memory until
            // Enregistrer is called.
            _parametres[cCle] = vValeur;
        }
    }
}
