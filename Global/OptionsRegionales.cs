using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

namespace Global
{
    /// <summary>
    /// Classe pour la gestion des options regionales
    /// </summary>
    public static class OptionsRegionales
    {
        #region Variables Statiques
        /// <summary>
        /// Informations de la culture utilisée
        /// </summary>
		private static CultureInfo _culture = CultureInfo.CurrentCulture;
		/// <summary>
		/// Stays null until one of the InitialiserOptionsRegionales overloads or
		/// ChangerLangueApplication runs; RecupTraduction then returns the code itself.
		/// </summary>
		private static ResourceManager _ressourceManagerTraduction = null;

		#endregion

        const string DEFAULT_LANGUAGE = "en-GB";


        #region Propriétés

        /// <summary>
        /// Informations de culture de l'application
        /// </summary>
        public static CultureInfo CultureActuelle
        {
            get { return _culture; }
        }

        /// <summary>
        /// Recupère le séparateur décimal
        /// </summary>
        public static string SeparateurDecimal
        {
            // This is the currency separator, which can differ from the number separator in some
            // cultures.
            get { return _culture.NumberFormat.CurrencyDecimalSeparator; }
        }

        /// <summary>
        /// Recupère le séparateur de liste
        /// </summary>
        public static string SeparateurListe
        {
            get { return _culture.TextInfo.ListSeparator; }
        }


        //##############################################################################################
        // ## Variables du format des dates (SHORT : 25/07/2009, LONG Vendredi 25 juillet 2009)

        /// <summary>
        /// Recupère le format de date court
        /// </summary>
        public static string FormatDateCourte
        {
            get { return _culture.DateTimeFormat.ShortDatePattern; }
        }

        /// <summary>
        /// Recupère le format de date long
        /// </summary>
        public static string FormatDateLongue
        {
            get { return _culture.DateTimeFormat.LongDatePattern; }
        }


        //##############################################################################################
        // ## Variables du format des heures (SHORT : 23:23 LONG : 23:23:56)

        /// <summary>
        /// Recupère le format d'heure court
        /// </summary>
        public static string FormatHeureCourte
        {
            get { return _culture.DateTimeFormat.ShortTimePattern; }
        }

        /// <summary>
        /// Recupère le format d'heure long
        /// </summary>
        public static string FormatHeureLongue
        {
            get { return _culture.DateTimeFormat.LongTimePattern; }
        }



        //##############################################################################################
        // ## Variables du format des dates/heures

        /// <summary>
        /// Recupère le format de date/heure courte
        /// </summary>
        public static string FormatDateHeureCourt
        {
            get { return string.Format("{0} {1}", FormatDateCourte, FormatHeureCourte); }
        }

        /// <summary>
        /// Recupère le format de date/heure longue
        /// </summary>
        public static string FormatDateHeureLong
        {
            get { return string.Format("{0} {1}", FormatDateLongue, FormatHeureLongue); }
        }

        #endregion

        #region Méthodes Statiques

        /// <summary>
        /// Charge les traductions de la langue choisie dans les parametres
        /// </summary>
        /// <returns>Vrai si le chargement a réussi</returns>
        public static bool InitialiserOptionsRegionales()
        {
            bool bResultat = false;

            bool bFichierTrouve = false;

            try
            {
                string codeLangue = Parametres.LireParametre<string>("Langue").ToLower().Trim();

                foreach (string fichier in Directory.GetFiles(Application.StartupPath + "\\Langues", "*.resources"))
                {
                    // Only file names with exactly two dots match, for example
                    // "Melredor.fr.resources".
                    string[] cExtractionFichier = Path.GetFileName(fichier).Split('.');

                    if (cExtractionFichier.Length == 3)
                    {
                        if (cExtractionFichier[1].ToLower().Trim() == codeLangue)
                        {
                            bFichierTrouve = true;
                            break;
                        }
                    }
                }
                if (!bFichierTrouve)
                {
                    // An unknown language is reset to "en" and saved, so the fallback persists
                    // across restarts.
                    Parametres.ModifierParametre("Langue", "en");
                    Parametres.Enregistrer();
                    codeLangue = "en";
                }



                // File-based managers look for "Melredor.<code>.resources". A missing file does not
                // throw here, only at lookup, so true does not prove the file exists.
                _ressourceManagerTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\Melredor." + codeLangue, ".", null);


                bResultat = true;
            }
            catch (Exception ex)
            {
                bResultat = false;
            }
            return bResultat;
        }

        /// <summary>
        /// Charge les traductions de la langue passée en paramettre
        /// </summary>
        /// <returns>Vrai si le chargement a réussi</returns>
        public static bool InitialiserOptionsRegionales(string codeLangue)
        {
            bool bResultat = false;
            try
            {
                _ressourceManagerTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\Melredor." + codeLangue, ".", null);


                bResultat = true;
            }
            catch (Exception ex)
            {
                bResultat = false;
            }
            return bResultat;
        }

        /// <summary>
        /// Recupere les infos d'une langue à partir du nom de la culture (2 lettres de code)
        /// </summary>
        /// <param name="cCodeISO2Lettres"></param>
        /// <returns></returns>
        public static CultureInfo RecupInfosLangueAvecISO2Lettres(string cCodeISO2Lettres)
        {
            return CultureInfo.GetCultures(CultureTypes.NeutralCultures)
           .Cast<CultureInfo>()
           .Where(ci => string.Equals(ci.TwoLetterISOLanguageName, cCodeISO2Lettres, StringComparison.CurrentCultureIgnoreCase))
           .FirstOrDefault();
        }

        /// <summary>
        /// Recupere les infos d'une langue à partir du nom de la langue (Code s'il existe toujours ou nom regional)
        /// </summary>
        /// <param name="nNom"></param>
        /// <returns></returns>
        public static CultureInfo RecupInfosLangueAvecNom(string nNom)
        {
            return CultureInfo.GetCultures(CultureTypes.AllCultures)
           .Cast<CultureInfo>()
           .Where(ci => string.Equals(ci.Name, nNom, StringComparison.CurrentCultureIgnoreCase))
           .FirstOrDefault();
        }

        /// <summary>
        /// Recupère une traduction dans les ressources du programme
        /// </summary>
        /// <param name="cCodeTraduction">Code de la traduction</param>
        /// <param name="cCodeLangue">Code de la langue (langue courante si vide)</param>
        /// <returns></returns>
        public static string RecupTraduction(string cCodeTraduction, string cCodeLangue = "")
        {
            string cResultat = cCodeTraduction;

            try
            {
                // A specific language swaps the shared manager and then restores the setting, so
                // this is not safe to call from several threads at once.
                if (!string.IsNullOrEmpty(cCodeLangue))
                {
                    ChangerLangueApplication(cCodeLangue);
                    try
                    {
                        cResultat = _ressourceManagerTraduction.GetString(cCodeTraduction);
                    }
                    finally
                    {
                        ChangerLangueApplication(Parametres.LireParametre<string>("Langue"));
                    }
                }
                else
                {
                    cResultat = _ressourceManagerTraduction.GetString(cCodeTraduction);
                }

                // on recherche dans la langue par defaut
                if (string.IsNullOrEmpty(cResultat) && cCodeLangue != DEFAULT_LANGUAGE)
                {
                    cResultat = RecupTraduction(cCodeTraduction, DEFAULT_LANGUAGE);
                }
                else if (string.IsNullOrEmpty(cResultat))
                {
                    cResultat = "";
                }

            }
            catch (Exception ex)
            {
                // On any error the code itself is returned, so untranslated keys show up as their
                // code in the interface.
                cResultat = cCodeTraduction;
            }

            return cResultat;
        }

        /// <summary>
        /// Change la langue des traductions de l'application
        /// </summary>
        /// <param name="cCodeISO2Lettres">Code de la langue</param>
        public static void ChangerLangueApplication(string cCodeISO2Lettres)
        {
            // A null code throws here, because ToLower is called without a check.
            string cCodeLangue = cCodeISO2Lettres.ToLower().Trim();


            _ressourceManagerTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\Melredor." + cCodeLangue, ".", null);


        }

        #endregion
    }
}
