/*
 * Plain data classes that hold the parts of a measurement campaign: dated chart markers, display
 * toggles, formula settings for computed channels, presence ranges, timestamped readings,
 * threshold settings with exceedance counters, user signatures and measurement units. Almost every
 * member is a field-backed property whose default is set at declaration, so a new instance is
 * usable without any setup call. Only a few members compute anything. PlagePresence derives a
 * duration and a validity test from its two dates. Signature and Unite fetch display text through
 * Global.OptionsRegionales.RecupTraduction, and Unite also builds an 8-byte digit pattern, a
 * measurement category and a mapping from legacy integer unit codes.
 */
using System;
using System.Drawing;
using Protocoles;

namespace Campagnes
{
    /// <summary>
    /// Représente un marqueur sur la courbe
    /// </summary>
    public class Annotation
    {
        /// <summary>
        /// Starts at DateTime's default value, the earliest representable date, until a real date
        /// is assigned; the setter accepts any date without checking it.
        /// </summary>
        private DateTime _date = new DateTime();
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so the text can be read, measured or
        /// concatenated without a null check unless null is later assigned through the setter.
        /// </summary>
        private string _texte = "";
        public string Texte
        {
            get { return _texte; }
            set { _texte = value; }
        }
        /// <summary>
        /// Index du point par rapport à la voie
        /// </summary>
        private int _indexPoint = -1;
        /// <summary>
        /// Defaults to -1, which is never a valid zero-based position, so a marker not yet tied to
        /// a point can be told apart; the setter stores any integer without a range check.
        /// </summary>
        public int IndexPoint
        {
            get { return _indexPoint; }
            set { _indexPoint = value; }
        }


    } 



    /// <summary>
    /// Classe qui centralise les options d'affichages avec des proprietes bien distinctes
    /// </summary>
    public class OptionsAffichage
    {
        /// <summary>
        /// Affichage de la légende du graphique
        /// </summary>
        private bool _afficherLegende = true;
        /// <summary>
        /// Each display toggle in this class starts true except StatLegendePeriode, so a fresh
        /// options object shows legend, overview, chart and table.
        /// </summary>
        public bool AfficherLegende
        {
            get { return _afficherLegende; }
            set { _afficherLegende = value; }
        }
        /// <summary>
        /// Affichage de la vue globale sous le graphique
        /// </summary>
        private bool _afficherVueGlobale = true;
        public bool AfficherVueGlobale
        {
            get { return _afficherVueGlobale; }
            set { _afficherVueGlobale = value; }
        }
        /// <summary>
        /// Afficher le graphique
        /// </summary>
        private bool _afficherGraphique = true;
        public bool AfficherGraphique
        {
            get { return _afficherGraphique; }
            set { _afficherGraphique = value; }
        }
        /// <summary>
        /// Affiche le tableau de donnée sur le visualisateur
        /// </summary>
        private bool _afficherTableau = true;
        public bool AfficherTableau
        {
            get { return _afficherTableau; }
            set { _afficherTableau = value; }
        }
        /// <summary>
        /// Has no initialiser, so it holds TypeTableau's zero value until assigned, unlike the bool
        /// options around it, which are all given explicit defaults.
        /// </summary>
        private TypeTableau _typeTableau;
        public TypeTableau TypeTableau
        {
            get { return _typeTableau; }
            set { _typeTableau = value; }
        }
        /// <summary>
        /// Colonne des statistiques dans la legende
        /// </summary>
        private bool _statLegendeGlobale = true;
        public bool StatLegendeGlobale
        {
            get { return _statLegendeGlobale; }
            set { _statLegendeGlobale = value; }
        }
        /// <summary>
        /// Period statistics start off while the global statistics column above starts on, so a
        /// fresh options object enables only the global column in the legend.
        /// </summary>
        private bool _statLegendePeriode = false;
        public bool StatLegendePeriode
        {
            get { return _statLegendePeriode; }
            set { _statLegendePeriode = value; }
        }

    } 

    /// <summary>
    /// Stock des parametres de formules employés lors de l'ajout d'une voie calculée
    /// </summary>
    public class ParametresVoieCalculee
    {
        /// <summary>
        /// Byte-backed, so every value fits in one byte; the formula kinds run from 0 to 8 and
        /// Aucune sits apart at 255. Since default(TypeFonctionCalcule) is Personnaliser (0), not
        /// Aucune, any field of this type needs an explicit initialiser to mean "no function", as
        /// done further down.
        /// </summary>
        public enum TypeFonctionCalcule : byte
        {
            Personnaliser = 0,
            HumiditeAbsolue = 1,
            PointRosee=2,
            TemperatureHumide=3,
            Enthalpie=4,
            WBGTinterieur=5,
            WBGTexterieur=6,
            Conversion=7,
            RapportMelange=8,
            Aucune=255
        }

        /// <summary>
        /// Starts empty rather than null; the class stores the text as given and neither parses nor
        /// checks it.
        /// </summary>
        private string _expression = "";
        public string Expression
        {
            get { return _expression; }
            set { _expression = value; }
        }
        /// <summary>
        /// This and the three channel-number fields below all start at -1 so that a fresh parameter
        /// set names no channel; the class does not tie any of these numbers to a particular
        /// TypeFonction.
        /// </summary>
        private int _numeroVoieBouleNoir=-1;
        public int NumeroVoieBouleNoir
        {
            get { return _numeroVoieBouleNoir; }
            set { _numeroVoieBouleNoir = value; }
        }
        private int _numeroVoieConversion=-1;
        public int NumeroVoieConversion
        {
            get { return _numeroVoieConversion; }
            set { _numeroVoieConversion = value; }
        }
        private int _numeroVoieHumidite = -1;
        public int NumeroVoieHumidite
        {
            get { return _numeroVoieHumidite; }
            set { _numeroVoieHumidite = value; }
        }
        private int _numeroVoieTemperature=-1;
        public int NumeroVoieTemperature
        {
            get { return _numeroVoieTemperature; }
            set { _numeroVoieTemperature = value; }
        }
        /// <summary>
        /// Initialised explicitly to Aucune because leaving it unset would give the enum's zero
        /// value, Personnaliser.
        /// </summary>
        private TypeFonctionCalcule _typeFonctionCalcule = TypeFonctionCalcule.Aucune;
        public TypeFonctionCalcule TypeFonction
        {
            get { return _typeFonctionCalcule; }
            set { _typeFonctionCalcule = value; }
        }
        
    }
    public class PlagePresence
    {
        /// <summary>
        /// Both dates start at DateTime's default value, so a new range has a zero Duree and
        /// IsValid returns false until both dates are set.
        /// </summary>
        private DateTime _dateDebut = new DateTime();
        private DateTime _dateFin = new DateTime();
        public DateTime DateDebut
        {
            get { return _dateDebut; }
            set { _dateDebut = value; }
        }
        public DateTime DateFin
        {
            get { return _dateFin; }
            set { _dateFin = value; }
        }
        /// <summary>
        /// Recomputed on each read from the current dates and never stored. Start 08:00, end 10:30
        /// on the same day gives 02:30:00; swapping the two dates gives -02:30:00, since nothing
        /// keeps them in order.
        /// </summary>
        public TimeSpan Duree
        {
            get { return (_dateFin - _dateDebut); }
        }
        public bool IsValid
        {
            get
            {
                // All three tests must hold. "Year > 2000" means a date in the year 2000 itself
                // fails, so both dates need year 2001 or later. End must be strictly after start,
                // so a zero-length range (equal dates) is invalid, as is a fresh instance whose
                // dates are both year 1.
                if (_dateDebut.Year>2000 && _dateFin.Year>2000 && _dateFin>_dateDebut)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Leaves both dates at their defaults, so the range reads as invalid until DateDebut and
        /// DateFin are assigned.
        /// </summary>
        public PlagePresence() { }
        /// <summary>
        /// Chains to the parameterless constructor, then stores the two dates exactly as given; it
        /// does not check their order or years, so a reversed pair is accepted and only IsValid
        /// reports it.
        /// </summary>
        public PlagePresence(DateTime dateDebut, DateTime dateFin)
            : this()
        {
            _dateDebut = dateDebut;
            _dateFin = dateFin;
        }
    }
    /// <summary>
    /// Classe qui stock une mesure sous forme DateHeure et Valeur
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Starts at new DateTime(2000, 1, 1) rather than DateTime.MinValue; that year would still
        /// fail the "Year &gt; 2000" test that PlagePresence.IsValid applies to its own dates.
        /// </summary>
        private DateTime _date = new DateTime(2000, 1, 1);
        /// <summary>
        /// No initialiser, so a new point holds 0, which cannot be told apart from a real zero
        /// reading.
        /// </summary>
        private float _valeur;
        public DateTime DateHeure
        {
            get { return _date; }
            set { _date = value; }
        }
        public float Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }
    }

    public class Seuil
    {
        /// <summary>
        /// Thresholds start disabled; the class never reads this flag itself, so any gating on it
        /// happens in the code that uses Seuil.
        /// </summary>
        private bool _activer = false;
        /// <summary>
        /// NaN makes every &lt;, &gt; or == comparison false, so a reading tested against an unset
        /// threshold value never compares as above, below or equal; float.IsNaN is the way to
        /// detect that no value was set.
        /// </summary>
        private float _valeur = float.NaN;
        private int _temporisation = 0;
        /// <summary>
        /// Color.Empty is not a drawable colour; its IsEmpty flag lets a caller tell that no colour
        /// was ever chosen.
        /// </summary>
        private System.Drawing.Color _couleur = System.Drawing.Color.Empty;
        private bool _hachure = false;
        /// <summary>
        /// Kept even while Hachure is false, so turning hatching on later reuses this style unless
        /// it was changed.
        /// </summary>
        private System.Drawing.Drawing2D.HatchStyle _styleHachure = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
        /// <summary>
        /// Both counters start at 0 and are plain stored values: nothing in this class increments
        /// or resets them, and the setters accept any integer, including negatives.
        /// </summary>
        private int _nbDepassement = 0;
        private int _nbDepassementLePlusLong = 0;
        /// <summary>
        /// Relies wholly on the field initialisers above: disabled, NaN value, zero delay, empty
        /// colour, no hatching, zero counts.
        /// </summary>
        public Seuil() { }

        public bool Activer
        {
            get { return _activer; }
            set { _activer = value; }
        }
        public float Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }
        /// <summary>
        /// Stored as a bare integer with no unit fixed by this class; defaults to 0.
        /// </summary>
        public int Temporisation
        {
            get { return _temporisation; }
            set { _temporisation = value; }
        }
        public Color Couleur
        {
            get { return _couleur; }
            set { _couleur = value; }
        }
        public bool Hachure
        {
            get { return _hachure; }
            set { _hachure = value; }
        }
        public System.Drawing.Drawing2D.HatchStyle StyleHachure
        {
            get { return _styleHachure; }
            set { _styleHachure = value; }
        }
        /// <summary>
        /// Le nombre de temps de depassement du seuil
        /// </summary>
        public int NombreDepassement
        {
            get { return _nbDepassement; }
            set { _nbDepassement = value; }
        }
        /// <summary>
        /// Aprés tempo 
        /// </summary>
        public int NombreDepassementLePlusLong
        {
            get { return _nbDepassementLePlusLong; }
            set { _nbDepassementLePlusLong = value; }
        }
    }
    /// <summary>
    /// Une signature sur la campagne
    /// </summary>
    public class Signature
    {
        public Signature() { }
        /// <summary>
        /// Null until assigned; nothing in this class reads it.
        /// </summary>
        private Utilisateurs.Utilisateur _utilisateur;
        public Utilisateurs.Utilisateur Utilisateur
        {
            get { return _utilisateur; }
            set { _utilisateur = value; }
        }
        /// <summary>
        /// No initialiser, so it holds DateTime's default value until the signing time is set.
        /// </summary>
        private DateTime _dateHeure;
        public DateTime DateHeure
        {
            get { return _dateHeure; }
            set { _dateHeure = value; }
        }
        /// <summary>
        /// No initialiser, so it holds the enum's zero value, Inconnue, until a signature kind is
        /// set.
        /// </summary>
        private TypeSignature _type;
        public TypeSignature Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public enum TypeSignature
        {
            Inconnue = 0,
            Examen = 1,
            Approbation = 2,
            Responsabilite = 3,
            Auteur = 4,
        }
        /// <summary>
        /// Reccuperation de la bonne traduction par globalization d'une signature
        /// </summary>
        /// <returns></returns>
        public string recupTypeSignatureTraduction()
        {
            // Starts from the enum's own name, so Inconnue is returned as the untranslated word
            // "Inconnue", and a number cast to TypeSignature that matches no member comes back as
            // its digits, because Enum.ToString falls back to the numeric value.
            string strTypeSignature = _type.ToString();
            // Only the four named kinds are replaced by a translation lookup, each with its own
            // key and an empty string as the second argument; for every other value the name or
            // digits from the line above stand.
            switch (_type)
            {
                case TypeSignature.Examen:
                    strTypeSignature = Global.OptionsRegionales.RecupTraduction("Trad_examen","");
                    break;
                case TypeSignature.Approbation:
                    strTypeSignature = Global.OptionsRegionales.RecupTraduction("Trad_approbation","");
                    break;
                case TypeSignature.Responsabilite:
                    strTypeSignature = Global.OptionsRegionales.RecupTraduction("Trad_responsabilite","");
                    break;
                case TypeSignature.Auteur:
                    strTypeSignature = Global.OptionsRegionales.RecupTraduction("Trad_auteur","");
                    break;
            }
            return strTypeSignature;

        }
        /// <summary>
        /// Starts empty rather than null, so the comment can be read or displayed without a null
        /// check.
        /// </summary>
        private string _commentaire="";
        public string Commentaire
        {
            get { return _commentaire; }
            set { _commentaire = value; }
        }

    } 
    /// <summary>
    /// Une unité et son formatage
    /// </summary>
    public class Unite
    {
        /// <summary>
        /// Internal, so code in the same assembly can set the code directly; with no initialiser it
        /// holds the Unites enum's zero value.
        /// </summary>
        internal Protocoles.Norneren.Module.Unites _codeUnite;
        public Protocoles.Norneren.Module.Unites Code
        {
            get { return _codeUnite; }
            set { _codeUnite = value; }
        }
        /// <summary>
        /// Always sized to 8 bytes, here and after every Digits assignment; the Digits getter
        /// returns this array only when the code is Libre.
        /// </summary>
        internal byte[] _digits=new byte[8];
        /// <summary>
        /// Written by the Designation setter whatever the current code, but read only when the code
        /// is Libre.
        /// </summary>
        internal string _designationLibre="";
        public string Designation
        {
            get
            {
                string strDesignation="";
                // A Libre unit returns its free text when non-empty and otherwise falls back to
                // the same lookup as every other code. The key is "Unit_" followed by the code's
                // numeric byte value, so a code with byte value 12 looks up "Unit_12". Text set on
                // a non-Libre unit is stored but not returned until Code becomes Libre.
                if (_codeUnite == Protocoles.Norneren.Module.Unites.Libre)
                {
                    strDesignation = _designationLibre;
                    if (string.IsNullOrEmpty(strDesignation))
                        strDesignation = Global.OptionsRegionales.RecupTraduction("Unit_" + ((byte)_codeUnite), "").ToString();
                }
                else
                    strDesignation = Global.OptionsRegionales.RecupTraduction("Unit_" + ((byte)_codeUnite), "").ToString();
                return strDesignation;
            }
            set { _designationLibre = value; }
        }
        internal byte _nbDecimal;
        public byte NbDecimales
        {
            get { return _nbDecimal; }
            // Caps the value at 4 through Math.Min: assigning 6 stores 4, assigning 2 stores 2.
            // The internal field itself can still be written directly from within the assembly
            // without going through this cap.
            set { _nbDecimal = (byte)Math.Min((byte)4, value); }
        }
        /// <summary>
        /// Reccupere la forme utilisable par tostring
        /// </summary>
        public string Format
        {
            get
            {
                // Builds a custom numeric format for ToString: 0 decimals gives "0", 3 gives
                // "0.000", and the cap above limits it to "0.0000". With "0.00", 12.3456 formats
                // as 12.35, using the current culture's decimal separator.
                string format = "0";
                if (NbDecimales > 0)
                    format = "0." + new string('0', NbDecimales);
                return format;
            }

        }
        public byte[] Digits
        {
            get
            {
                // A fresh array is zero-filled, so any code not matched below, such as Aucune, V
                // or W, yields eight zero bytes.
                byte[] tabDigits = new byte[8];
                // For Libre the stored array itself is returned, not a copy, so writing into the
                // returned array changes the unit's stored digits.
                if (_codeUnite == Protocoles.Norneren.Module.Unites.Libre)
                    tabDigits = _digits;
                else
                {
                    // Each listed code writes four 16-bit values through InsertInt16InTrame at
                    // byte offsets 0, 2, 4 and 6, which fills all 8 bytes. The values are fixed
                    // per code, are not derived from any other member, and are not explained here.
                    switch (_codeUnite)
                    {
                        case Protocoles.Norneren.Module.Unites.WH2:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4407, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.Pascal:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4387, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(57, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4152, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2614, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.KPA:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4387, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4401, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4152, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2614, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.CHI:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4406, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2185, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.BO:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1728, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.PSI:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1728, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(30, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1728, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(317, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.mm:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4397, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1088, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.m:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.g:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2224, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.ML:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4412, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4112, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.F:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4376, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4401, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.RPM:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4382, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.km_h:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4145, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.bar:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(317, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2176, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1728, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(317, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.MM3:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5168, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.N:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1024, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5136, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2614, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(317, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.Oh:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1728, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.K:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(56, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2176, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4397, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.C:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4367, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2176, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5168, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.R:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4367, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2176, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4397, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.WH:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4407, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.Wh:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2224, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.m_s:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2176, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4397, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.PH:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4412, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5144, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4112, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.lux:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(20790, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(63, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.PA:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4406, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(317, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.A:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.g3aur:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(0, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4915, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4403, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 6);
                            break;
                        case Protocoles.Norneren.Module.Unites.g3:
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(4152, ref tabDigits, 0);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(2176, ref tabDigits, 2);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(5396, ref tabDigits, 4);
                            Protocoles.Norneren.Convertion.InsertInt16InTrame(1300, ref tabDigits, 6);
                            break;
                    }
                }
                return tabDigits;

            }
            set
            {
                // The stored array is then resized to exactly 8 bytes: a 5-byte array gains three
                // zero bytes at the end, a 10-byte array loses its last two. Array.Resize also
                // turns a null value into a new 8-byte zero array. What is stored only shows
                // through the getter while the code is Libre.
                _digits = value;
                Array.Resize(ref _digits, 8);
            }

        }
        public Protocoles.Norneren.Module.TypeMesure TypeMesure
        {
            get
            {
                // Starts at Inconnue, so any code without a case below, including Libre and
                // Aucune, maps to Inconnue. Several codes share one category, for example Pascal
                // and KPA both give Absolue, and C, K, F, R and mC all give Temperature.
                Protocoles.Norneren.Module.TypeMesure typeMesure = Protocoles.Norneren.Module.TypeMesure.Inconnue;
                switch (_codeUnite)
                {
                    case Protocoles.Norneren.Module.Unites.FOI:
                    case Protocoles.Norneren.Module.Unites.WH:
                    case Protocoles.Norneren.Module.Unites.WH2:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Energie;
                        break;
                    case Protocoles.Norneren.Module.Unites.CW:
                    case Protocoles.Norneren.Module.Unites.WBGT:
                    case Protocoles.Norneren.Module.Unites.BO:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Thermique;
                        break;
                    case Protocoles.Norneren.Module.Unites.kba:
                    case Protocoles.Norneren.Module.Unites.mbar:
                    case Protocoles.Norneren.Module.Unites.Pascal:
                    case Protocoles.Norneren.Module.Unites.KPA:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Absolue;
                        break;
                    case Protocoles.Norneren.Module.Unites.µg:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Masse;
                        break;
                    case Protocoles.Norneren.Module.Unites.CHI:
                    case Protocoles.Norneren.Module.Unites.g3:
                    case Protocoles.Norneren.Module.Unites.g3aur:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Humidite;
                        break;
                    case Protocoles.Norneren.Module.Unites.ML:
                    case Protocoles.Norneren.Module.Unites.mm:
                    case Protocoles.Norneren.Module.Unites.Oh:
                    case Protocoles.Norneren.Module.Unites.N:
                    case Protocoles.Norneren.Module.Unites.PH:
                    case Protocoles.Norneren.Module.Unites.PA:
                    case Protocoles.Norneren.Module.Unites.lux:
                    case Protocoles.Norneren.Module.Unites.RPM:
                    case Protocoles.Norneren.Module.Unites.m:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Aeraulique;
                        break;
                    case Protocoles.Norneren.Module.Unites.Bq:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Nucleaire;
                        break;
                    case Protocoles.Norneren.Module.Unites.Wh:
                    case Protocoles.Norneren.Module.Unites.g:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Colorimetrie;
                        break;
                    case Protocoles.Norneren.Module.Unites.A_m:
                    case Protocoles.Norneren.Module.Unites.k_kg:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Fumee;
                        break;
                    case Protocoles.Norneren.Module.Unites.MM3:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Debit;
                        break;
                    case Protocoles.Norneren.Module.Unites.m_s:
                    case Protocoles.Norneren.Module.Unites.km_h:
                    case Protocoles.Norneren.Module.Unites.fpm:
                    case Protocoles.Norneren.Module.Unites.mph:
                    case Protocoles.Norneren.Module.Unites.m3_h:
                    case Protocoles.Norneren.Module.Unites.l_s:
                    case Protocoles.Norneren.Module.Unites.m3_s:
                    case Protocoles.Norneren.Module.Unites.cfm:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Vitesse;
                        break;
                    case Protocoles.Norneren.Module.Unites.C:
                    case Protocoles.Norneren.Module.Unites.K:
                    case Protocoles.Norneren.Module.Unites.F:
                    case Protocoles.Norneren.Module.Unites.R:
                    case Protocoles.Norneren.Module.Unites.mC:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Temperature;
                        break;
                    case Protocoles.Norneren.Module.Unites.V:
                    case Protocoles.Norneren.Module.Unites.mV:
                    case Protocoles.Norneren.Module.Unites.mA:
                    case Protocoles.Norneren.Module.Unites.kA:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Electrique;
                        break;
                    case Protocoles.Norneren.Module.Unites.A:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Courant;
                        break;
                    case Protocoles.Norneren.Module.Unites.SQ:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.SQ;
                        break;
                    case Protocoles.Norneren.Module.Unites.ppm:
                        typeMesure = Protocoles.Norneren.Module.TypeMesure.Concentrations;
                        break;
                    // W is matched explicitly but only breaks, so it returns Inconnue like the
                    // codes that have no case at all.
                    case Protocoles.Norneren.Module.Unites.W:
                        break;
                }
                return typeMesure;
            }
        }
        /// <summary>
        /// Leaves the code at the enum's zero value, 0 decimals, an empty free designation and an
        /// all-zero digit array.
        /// </summary>
        public Unite() { }
        public Unite(Protocoles.Norneren.Module.Unites cCode)
        {
            // Writes the field directly and leaves the decimal count at 0, so Format is "0" until
            // NbDecimales is set.
            _codeUnite = cCode;
        }
        /// <summary>
        /// Creation d'une unité en connaissant le code et le nb de décimales
        /// </summary>
        /// <param name="cCode">Code de l'unité</param>
        /// <param name="nNbDecimales">Nombre de décimales</param>
        public Unite(Protocoles.Norneren.Module.Unites cCode, byte nNbDecimales)
        {
            // Goes through the properties, so the NbDecimales cap applies: Unite(code, 6) ends up
            // with 4 decimals.
            Code = cCode;
            NbDecimales = nNbDecimales;
        }
        public static Protocoles.Norneren.Module.Unites convertirAncienneUnite(int val)
        {
            // Starts at Aucune, which is what every value without a case below returns.
            Protocoles.Norneren.Module.Unites unite = Protocoles.Norneren.Module.Unites.Aucune;
            // Values 1 to 28 map one-to-one onto fixed codes, and 31 maps to Libre. Values 29 and
            // 30, 0, negatives and anything above 31 fall through to Aucune; for example 17 gives
            // bar while 29 gives Aucune.
            switch (val)
            {
                case 1: unite = Protocoles.Norneren.Module.Unites.m_s; break;
                case 2: unite = Protocoles.Norneren.Module.Unites.km_h; break;
                case 3: unite = Protocoles.Norneren.Module.Unites.C; break;
                case 4: unite = Protocoles.Norneren.Module.Unites.K; break;
                case 5: unite = Protocoles.Norneren.Module.Unites.F; break;
                case 6: unite = Protocoles.Norneren.Module.Unites.R; break;
                case 7: unite = Protocoles.Norneren.Module.Unites.CW; break;
                case 8: unite = Protocoles.Norneren.Module.Unites.WBGT; break;
                case 9: unite = Protocoles.Norneren.Module.Unites.µg; break;
                case 10: unite = Protocoles.Norneren.Module.Unites.mm; break;
                case 11: unite = Protocoles.Norneren.Module.Unites.m; break;
                case 12: unite = Protocoles.Norneren.Module.Unites.lux; break;
                case 13: unite = Protocoles.Norneren.Module.Unites.N; break;
                case 14: unite = Protocoles.Norneren.Module.Unites.Oh; break;
                case 15: unite = Protocoles.Norneren.Module.Unites.PA; break;
                case 16: unite = Protocoles.Norneren.Module.Unites.PH; break;
                case 17: unite = Protocoles.Norneren.Module.Unites.bar; break;
                case 18: unite = Protocoles.Norneren.Module.Unites.kba; break;
                case 19: unite = Protocoles.Norneren.Module.Unites.mbar; break;
                case 20: unite = Protocoles.Norneren.Module.Unites.Pascal; break;
                case 21: unite = Protocoles.Norneren.Module.Unites.KPA; break;
                case 22: unite = Protocoles.Norneren.Module.Unites.PSI; break;
                case 23: unite = Protocoles.Norneren.Module.Unites.WH; break;
                case 24: unite = Protocoles.Norneren.Module.Unites.WH2; break;
                case 25: unite = Protocoles.Norneren.Module.Unites.Wh; break;
                case 26: unite = Protocoles.Norneren.Module.Unites.g; break;
                case 27: unite = Protocoles.Norneren.Module.Unites.V; break;
                case 28: unite = Protocoles.Norneren.Module.Unites.A; break;
                case 31: unite = Protocoles.Norneren.Module.Unites.Libre; break;

            }
            return unite;
        }
        
        public override string ToString()
        {
            // Returns Designation, so every call runs a translation lookup, except for a Libre
            // unit that has non-empty free text.
            return this.Designation;
        }
    }
}
