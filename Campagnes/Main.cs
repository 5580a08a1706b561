/*
 * Defines two data holders for campaigns: a logged action on a campaign file and the display
 * settings of a time axis. Each Action takes the connected user when it is built; the two-argument
 * constructor also stamps the current local time, type and details. recupTypeActionTraduction
 * turns the action type into a localized label through OptionsRegionales.RecupTraduction. AxeTemps
 * only stores grid, colour, automatic-marking and visible-date-range settings, with no logic
 * between them.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Xml.Serialization;

using Protocoles;
using Utilisateurs;
using ICSharpCode.SharpZipLib.Zip;
using Global;
using System.Data.SqlServerCe;
#endregion

namespace Campagnes
{
    public class Action
    {
        /// <summary>
        /// Explicit assignments leave gaps at 2, 7, 8, 14 and 17, so each member's number is fixed
        /// on its own rather than by its position. Inserting or reordering members must keep the
        /// existing numbers, or any stored or compared integer would map to a different action.
        /// </summary>
        public enum TypeAction
        {
            // 0
            Inconnue = 0,
            // 1
            Fichier_Creer,
            // 3
            Fichier_AjouterFichier = 3,
            // 4
            Fichier_Sauvegarder,
            // 5
            Fichier_SauvegarderPeriode,
            // 6
            Fichier_Reinitialiser,
            // 9
            Fichier_ModifierNomCampagne = 9,
            // 10
            Fichier_ModifierCommentaireCampagne,
            // 11
            Fichier_AjouterVoieCalcule,
            // 12
            Fichier_ModifierVoieCalcule,
            // 13
            Fichier_SupprimerVoieCalcule,
            // 15
            Fichier_ModifierClient = 15,
            // 16
            Fichier_SupprimerClient,
            // 18
            Fichier_ModifierOperateur = 18,
            // 19
            Fichier_SupprimerOperateur,
            // 20
            Fichier_AjouterNote,
            // 21
            Fichier_ModifierNote,
            // 22
            Fichier_SupprimerNote,
            // 23
            Fichier_ModifierTitre = 23
        }

        /// <summary>
        /// Captured once in the constructor, so it names whoever was connected when the action was
        /// created, not whoever is connected when it is read.
        /// </summary>
        private Utilisateur _utilisateur;
        private DateTime _dateHeure;
        private TypeAction _type;
        /// <summary>
        /// Starts as an empty string so a parameterless Action has non-null Details until the
        /// setter assigns something else.
        /// </summary>
        private string _details = "";

        public Utilisateur Utilisateur
        { get { return _utilisateur; } set { _utilisateur = value; } }
        public DateTime DateHeure
        { get { return _dateHeure; } set { _dateHeure = value; } }
        public TypeAction Type
        { get { return _type; } set { _type = value; } }
        public string Details
        { get { return _details; } set { _details = value; } }

        /// <summary>
        /// Leaves _dateHeure at DateTime.MinValue and _type at Inconnue (0); a caller using this
        /// constructor must set both through the properties.
        /// </summary>
        public Action()
        {
            _utilisateur = Utilisateur.UtilisateurConnecte;
        }
        /// <summary>
        /// Stamps DateTime.Now in local time, not UTC; dDetails is stored as given, so a null
        /// argument replaces the empty-string default.
        /// </summary>
        public Action(TypeAction tType, string dDetails)
        {
            _utilisateur = Utilisateur.UtilisateurConnecte;
            _dateHeure = DateTime.Now;
            _type = tType;
            _details = dDetails;
        }

        /// <summary>
        /// Starts from the enum name so that any type without a case falls back to plain text. For
        /// example, Inconnue returns "Inconnue", and a value cast from 2, which has no member,
        /// returns "2". Each matched case replaces that with the lookup result for its key, passing
        /// an empty string as the second argument.
        /// </summary>
        public string recupTypeActionTraduction()
        {
            string res = _type.ToString();
            switch (_type)
            {
                case TypeAction.Fichier_Creer:
                    res = OptionsRegionales.RecupTraduction("Trad_fichierCree", "");
                    break;
                case TypeAction.Fichier_AjouterFichier:
                    res = OptionsRegionales.RecupTraduction("Trad_fichierAjouter", "");
                    break;
                case TypeAction.Fichier_Sauvegarder:
                    res = OptionsRegionales.RecupTraduction("Cat_101", "");
                    break;
                case TypeAction.Fichier_SauvegarderPeriode:
                    res = OptionsRegionales.RecupTraduction("Trad_periodeEnregistre", "");
                    break;
                case TypeAction.Fichier_Reinitialiser:
                    res = OptionsRegionales.RecupTraduction("Cat_102", "");
                    break;
                case TypeAction.Fichier_ModifierNomCampagne:
                    res = OptionsRegionales.RecupTraduction("Trad_nomCampagneModifie", "");
                    break;
                case TypeAction.Fichier_ModifierCommentaireCampagne:
                    res = OptionsRegionales.RecupTraduction("Trad_comCampagneModifie", "");
                    break;
                case TypeAction.Fichier_AjouterVoieCalcule:
                    res = OptionsRegionales.RecupTraduction("Cat_110", "");
                    break;
                case TypeAction.Fichier_ModifierVoieCalcule:
                    res = OptionsRegionales.RecupTraduction("Cat_112", "");
                    break;
                case TypeAction.Fichier_SupprimerVoieCalcule:
                    res = OptionsRegionales.RecupTraduction("Cat_111", "");
                    break;
                case TypeAction.Fichier_ModifierClient:
                    res = OptionsRegionales.RecupTraduction("Cat_42", "");
                    break;
                case TypeAction.Fichier_SupprimerClient:
                    res = OptionsRegionales.RecupTraduction("Cat_41", "");
                    break;
                case TypeAction.Fichier_ModifierOperateur:
                    res = OptionsRegionales.RecupTraduction("Cat_52", "");
                    break;
                case TypeAction.Fichier_SupprimerOperateur:
                    res = OptionsRegionales.RecupTraduction("Cat_51", "");
                    break;
                case TypeAction.Fichier_AjouterNote:
                    res = OptionsRegionales.RecupTraduction("Cat_120", "");
                    break;
                case TypeAction.Fichier_ModifierNote:
                    res = OptionsRegionales.RecupTraduction("Cat_120", "");
                    break;
                case TypeAction.Fichier_SupprimerNote:
                    res = OptionsRegionales.RecupTraduction("Cat_121", "");
                    break;
                case TypeAction.Fichier_ModifierTitre:
                    res = OptionsRegionales.RecupTraduction("Trad_titreModifie", "");
                    break;
            }
            return res;
        }
    }

    /// <summary>
    /// Holds the time axis settings; it has no methods, so setters apply values without any checks.
    /// </summary>
    public class AxeTemps
    {
        /// <summary>
        /// Grid lines start enabled for a newly created axis.
        /// </summary>
        private bool _quadrillage = true;
        /// <summary>
        /// Color.Empty means no colour has been chosen; callers can test IsEmpty to tell this apart
        /// from a real colour.
        /// </summary>
        private Color _couleur = Color.Empty;
        /// <summary>
        /// Defaults to DateTime.MinValue until set; nothing here requires it to be earlier than
        /// DerniereDateVisible.
        /// </summary>
        private DateTime _premiereDateVisible;
        /// <summary>
        /// Automatic marking starts enabled.
        /// </summary>
        private bool _marquageAutomatique = true;
        /// <summary>
        /// Also defaults to DateTime.MinValue, so a new axis has an empty range from MinValue to
        /// MinValue.
        /// </summary>
        private DateTime _derniereDateVisible;

        public Color Couleur { get { return _couleur; } set { _couleur = value; } }
        public DateTime DerniereDateVisible { get { return _derniereDateVisible; } set { _derniereDateVisible = value; } }
        public bool MarquageAutomatique { get { return _marquageAutomatique; } set { _marquageAutomatique = value; } }
        public DateTime PremiereDateVisible { get { return _premiereDateVisible; } set { _premiereDateVisible = value; } }
        public bool Quadrillage { get { return _quadrillage; } set { _quadrillage = value; } }
    }
}
