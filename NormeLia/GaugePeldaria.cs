/*
 * Holds every setting of one gauge or alarm display in public fields, so that XmlSerializer can
 * write and read the whole object as a theme file. DeSerializeGauge does the reading. The field
 * initializers serve as defaults: a new object gets them, and so does any element that a file
 * leaves out. Fonts are held as KV_SerializableFont because Font cannot go through XmlSerializer,
 * and _attachedObject is kept out of the XML.
 */
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace NormeLia
{
    /// <summary>
    /// Paramètres d'une jauge ou d'une alarme : modèle édité par KV_F_Accueil et contenu des
    /// fichiers de thème Theme\*.xml. Les couleurs sont des entiers ARGB.
    /// </summary>
    public class GaugePeldaria
    {
        public int _jaugeType = 0;
        public int _orientationJauge = 0;
        public int _angleAffichageTotal = 270;
        public float _angleDepart = 135;
        public int _decoupeCirculaire = 1;
        public int _positionNervure = 0;

        public int _couleurFondJauge;
        public int _couleurFondTitre;
        public int _couleurPoliceTitre;
        public int _couleurZoneAlarme;
        public int _couleurZoneNormale;
        public int _couleurVoyantAlarme;
        public int _couleurVoyantInactif;
        public int _couleurVoyantOK;
        public int _couleurUnite;
        public int _couleurBordureExt1;
        public int _couleurBordureExt2;
        public int _couleurBordureInt1;
        public int _couleurBordureInt2;
        public int _couleurNervure;
        public int _couleurContour;
        public int _couleurMarquage;
        public int _couleurSousDivision;
        public int _couleurPoliceMarquage;
        public int _couleurOmbreVoyant;
        public int _couleurSeuilExt;
        public int _couleurSeuilInt;
        public int _couleurPoliceSeuil;
        public int _couleurPoliceValeur;
        public int _couleurIndicateurInt1;
        public int _couleurIndicateurInt2;
        public int _couleurIndicateurExt;
        public int _couleurAxeInterne;
        public int _couleurAxeExterne;
        public int _couleurAxeContours;

        public int _imageAlarme;
        public int _imageInactive;
        public int _imageNormale;
        public int _couleurAlarme;
        public int _couleurInactive;
        public int _couleurNormale;
        public int _nombreMarquages = 10;
        public int _nombreSousDivisionsMarquages = 5;
        public int _nombreDecimale;

        public float _valeurDepart = -100;
        public float _valeurFin = 100;
        public float _valeurSeuil1 = 30;
        public float _valeurSeuil2 = 70;

        public bool _tracerBordure = true;
        public bool _arrierePlanTransparent;
        public bool _afficherValeur = true;
        public bool _afficheUnite = true;
        public bool _tracerBarreMarquage = true;
        public bool _tracerMarquage = true;
        public bool _afficherTitre;
        public bool _utiliserSeuil1 = true;
        public bool _utiliserSeuil2 = true;
        public bool _afficherSeuil1 = true;
        public bool _afficherSeuil2 = true;
        public bool _tracerSeuil1 = true;
        public bool _tracerSeuil2 = true;
        public bool _tracerZoneNormale = true;
        public bool _tracerZoneAlarme = true;
        public bool _afficherVoyantAlarme = true;
        public bool _voyantClignotant = true;
        public bool _tracerContourAiguille = true;
        public bool _enAlarme;
        public bool _isLocked;
        public bool _isVisible = true;

        public string _codeUnite = "";
        public string _texteUnite = "";
        public string _texteTitre = "";
        public string _nomTheme = "";
        public string _pathImageFond = "";

        /// <summary>
        /// XmlSerializer skips this field in both directions, so a theme file never carries it and
        /// a deserialized gauge always starts with null here.
        /// </summary>
        [XmlIgnore]
        public object _attachedObject;
        public SizeF _taillepourcent;
        public SizeF _pospourcent;

        /// <summary>
        /// Each Font on the right passes through the implicit conversion to KV_SerializableFont, so
        /// only the family name, size and style are stored and written to XML, not the Font object
        /// itself.
        /// </summary>
        public KV_SerializableFont _policeTitre = new Font("Arial", 10, FontStyle.Regular);
        public KV_SerializableFont _policeMarquage = new Font("Arial", 6, FontStyle.Regular);
        public KV_SerializableFont _policeSeuil = new Font("Arial", 6, FontStyle.Regular);
        public KV_SerializableFont _policeValeur = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// Lit un fichier de thème (ou de paramètres) écrit au format XML de cette classe.
        /// </summary>
        public static GaugePeldaria DeSerializeGauge(string chemin)
        {
            // Deserialize builds the object through the parameterless constructor and then sets
            // only the elements found in the file, so any field the file lacks keeps its
            // initializer above (for example _nombreMarquages stays 10).
            XmlSerializer serialiseur = new XmlSerializer(typeof(GaugePeldaria));
            // FileMode.Open throws when the file does not exist, and Deserialize throws
            // InvalidOperationException on malformed XML. Neither is caught here, and the using
            // block closes the stream in both cases.
            using (FileStream fichier = new FileStream(chemin, FileMode.Open, FileAccess.Read))
            {
                return (GaugePeldaria)serialiseur.Deserialize(fichier);
            }
        }
    }
}
