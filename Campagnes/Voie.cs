/*
Encodage : UTF8s
*/
using System;
using System.Collections.Generic;
using System.Linq;
using Protocoles.Norneren;
using System.Data.SqlServerCe;
using System.Data;
using static Protocoles.Norneren.Module;

namespace Campagnes
{
    /// <summary>
    /// Classe voie de capteurs
    /// </summary>
    public class Voie
    {
        //Unités compatibles à la voie ( module + sonde connectés )
        internal DataTable _unitesCompatibles;

        //Configuration affichage distinctif d'un intervalle.
        /// <summary>
        /// Liste des points qui sont exclus à cause d'une incohérence du décalage horaire d'un intervalle.
        /// </summary>
        public List<Point> ExclusionsDecalagesHoraire { get { return _exclusionsDecalagesHoraire; } set { _exclusionsDecalagesHoraire = value; } }
        /// <summary>
        /// Lorsqu'un changement de configuration est apporté d'une campagne. Se dit changement d'intervalle. 
        /// </summary>
        public int IndexChangementIntervalle { get { return _indexChangementIntervalle; } set { _indexChangementIntervalle = value; } }
        /// <summary>
        /// Liste des notes graphiques associées à la voie ou la campagne.
        /// </summary>
        public List<Annotation> NotesGraphiques { get { return _notesGraphiques; } }
        /// <summary>
        /// Paramètres de seuil bas d'alarme
        /// </summary>
        public Seuil SeuilBas { get { return _seuilBas; } set { _seuilBas = value; } }
        /// <summary>
        /// Paramètres de seuil haut d'alarme
        /// </summary>
        public Seuil SeuilHaut { get { return _seuilHaut; } set { _seuilHaut = value; } }
        public System.Drawing.Color Couleur { get { return _couleur; } set { _couleur = value; } }
        /// <summary>
        /// Epaisseur de la ligne de voie lorsqu'elle est affichée en courbe sur le graphique
        /// </summary>
        public int EpaisseurLigne { get { return _epaisseurLigne; } set { _epaisseurLigne = value; } }
        /// <summary>
        /// Taille de l'espacement des points ou Nombre de pixels n'étant pas affichés sur les jeux de données
        /// </summary>
        public int EspacementPoint { get { return _espacementPoint; } set { _espacementPoint = value; } }
        /// <summary>
        /// Voie affichée en barre
        /// </summary>
        public bool Histogramme { get { return _histogramme; } set { _histogramme = value; } }
        /// <summary>
        /// Image contour fin redement appuyé
        /// </summary>
        public bool Ombre { get { return _ombre; } set { _ombre = value; } }
        /// <summary>
        /// Style ligne : découpé, three series of dashes followed by a single dash and repeats, three series of dashes followed by two dots and repeats, pointillé  
        /// </summary>
        public int StyleLigne { get { return _styleLigne; } set { _styleLigne = value; } }
        /// <summary>
        /// Style des points certains sont associés à des symboles remarquables, les voies doivent utiliser des points différents
        /// </summary>
        public int StylePoint { get { return _stylePoint; } set { _stylePoint = value; } }
        /// <summary>
        /// Type d'échelle normal ou logarithmique
        /// </summary>
        public Echelle Echelle { get { return _echelle; } set { _echelle = value; } }
        /// <summary>
        /// Valeur maximum de l'étendue de la voie si le paramètre est coché
        /// </summary>
        public float ConversionMax { get { return _conversionMax; } set { _conversionMax = value; } }
        /// <summary>
        /// Valeur minimum de l'étendue de la voie si le paramètre est coché
        /// </summary>
        public float ConversionMin { get { return _conversionMin; } set { _conversionMin = value; } }
        /// <summary>
        /// Voie convertie
        /// </summary>
        public bool Convertir { get { return _convertir; } set { _convertir = value; } }
        /// <summary>
        /// Conversion réalisée dans la navette
        /// </summary>
        public bool ConversionNavette { get { return _conversionNavette; } set { _conversionNavette = value; } }
        /// <summary>
        /// Activation de l'enregistrement de la voie
        /// </summary>
        public bool Enregistrer { get { return _enregistrer; } set { _enregistrer = value; } }
        /// <summary>
        /// Voie interne au module
        /// </summary>
        public bool Interne { get { return _interne; } set { _interne = value; } }
        /// <summary>
        /// Nom original de la voie sans ou avec le nom de l'unité de modification montré entre parenthèses
        /// </summary>
        public string Nom { get { return _nom; } set { _nom = value; } }
        /// <summary>
        /// Nom de la voie suivi de son unité d'enregistrement ou de conversion avec les entête tel que (prefAbreviation et prefIntitulé)
        /// </summary>
        public string NomComplet
        {
            get
            {
                // By default the display unit is used; a conversion unit replaces it below
                // whenever one is set, whatever the Convertir flag says.
                string lUnite = _uniteModifier.Designation;
                string lPrefixe = "";

                // Internal channels get the "int" text between the channel abbreviation and the
                // channel number, so channel 3 of campaign 2 is shown roughly as "Camp2.Vint3 Name
                // [unit]" (the real abbreviations come from the translations).
                if (_interne)
                    lPrefixe = "int";
             
                // Any conversion unit other than Unites.Null takes priority over the display unit
                // in the name.
                if (_uniteConversion.Code != Unites.Null)
                    lUnite = _uniteConversion.Designation;

                // The name uses _nomModifier, the edited name, and not _nom.
                return string.Format("{0}{1}.{2}{3}{4} {5} [{6}]",
                    RecupTraduction("Camp", Properties.Resources.Camp),
                    _numCampagne,
                    RecupTraduction("Trad_abrVoie", Properties.Resources.Trad_abrVoie),
                    lPrefixe,
                    _numVoie,
                    _nomModifier,
                    lUnite);
            }
        }
        /// <summary>
        /// Nom de la voie suivi de son unité d'enregistrement ou de conversion avec les entête tel que (prefIntitulé) sans le nom de campagne
        /// </summary>
        public string NomCompletSansNumCampagne
        {
            get
            {
                string lUnite = _uniteModifier.Designation;
                string lPrefixe = "";

                if (_interne)
                    lPrefixe = "int";

                // Same unit choice as NomComplet: a conversion unit, when set, replaces the
                // display unit.
                if (_uniteConversion.Code != Unites.Null)
                    lUnite = _uniteConversion.Designation;

                // Same layout as NomComplet but without the campaign abbreviation and number, so
                // for example "Vint3 Name [unit]".
                return string.Format("{0}{1}{2} {3} [{4}]",
                    RecupTraduction("Trad_abrVoie", Properties.Resources.Trad_abrVoie),
                    lPrefixe,
                    _numVoie,
                    _nomModifier,
                    lUnite);
            }
        }
        /// <summary>
        /// Nom de la voie après modification pas forcement enregistré dans la campagne
        /// </summary>
        public string NomModifier { get { return _nomModifier; } set { _nomModifier = value; } }
        /// <summary>
        /// Numéro de la campagne ou la voie appartient
        /// </summary>
        public int NumeroCampagne { get { return _numCampagne; } set { _numCampagne = value; } }
        /// <summary>
        /// Numéro de la voie ex : V1.1, V3.2
        /// </summary>
        public int NumeroVoie { get { return _numVoie; } set { _numVoie = value; } }
        /// <summary>
        /// Index de la voie suit l'ordre d'ajout sans prendre en compte les voies internes
        /// </summary>
        public int IndexVoie { get { return _indexVoie; } set { _indexVoie = value; } }
        /// <summary>
        /// Code de l'appareil associé
        /// </summary>
        public int CodeAppareil { get { return _codeAppareil; } set { _codeAppareil = value; } }
        /// <summary>
        /// Code de la sonde affectée à cette voie
        /// </summary>
        public int CodeSonde { get { return _codeSonde; } set { _codeSonde = value; } }
        /// <summary>
        /// Désignation de la sonde
        /// </summary>
        public string DesignationSonde { get { return _designationSonde; } set { _designationSonde = value; } }
        /// <summary>
        /// Numéro de série de la sonde
        /// </summary>
        public string NumeroSerieSonde { get { return _numSerieSonde; } set { _numSerieSonde = value; } }
        /// <summary>
        /// Version de la sonde
        /// </summary>
        public float VersionSonde { get { return _versionSonde; } set { _versionSonde = value; } }
        /// <summary>
        /// Build de la sonde
        /// </summary>
        public int BuildSonde { get { return _buildSonde; } set { _buildSonde = value; } }
        /// <summary>
        /// Informations techniques de la sonde
        /// </summary>
        public string InformationsSupplementaireSonde { get { return _infosSuppSonde; } set { _infosSuppSonde = value; } }
        /// <summary>
        /// Unité dans laquelle sont faites les mesures
        /// </summary>
        public Unite Unite { get { return _unite; } }
        /// <summary>
        /// Unité d'arrivée s'il y a une conversion
        /// </summary>
        public Unite UniteConversion { get { return _uniteConversion; } }
        /// <summary>
        /// Unité ou l'utilisateur affiche la voie sur le graphique, à utiliser pour l'affichage
        /// </summary>
        public Unite UniteModifier { get { return _uniteModifier; } }
        /// <summary>
        /// Tableau des points avec abscisse et ordonnées correspondants aux valeurs de l'ordonnée paramètrée au temps de l'abscisse
        /// </summary>
        public Point[] Valeurs { get { return _valeurs; } set { _valeurs = value; } }
        /// <summary>
        /// Visible pour l'utilisateur
        /// </summary>
        public bool Visible { get { return _visible; } set { _visible = value; } }
        /// <summary>
        /// Statistiques sur les valeurs de la voie
        /// </summary>
        public Statistiques Statistiques { get { return _statistiques; } set { _statistiques = value; } }
        public object Tag { get { return _tag; } set { _tag = value; } }
        public ParametresVoieCalculee ParametresVoieCalculee { get { return _parametresVoieCalculee; } set { _parametresVoieCalculee = value; } }
        public int NbPointsPeriode { get { return _nbPointsValidePeriode; } set { _nbPointsValidePeriode = value; } }

        //Gestion seuil alarmes
        internal Seuil _seuilBas = new Seuil();
        internal Seuil _seuilHaut = new Seuil();

        //Configuration identification
        internal string _nom = "";
        internal string _nomModifier = "";
        /// <summary>
        /// A new channel belongs to campaign 1 until NumeroCampagne is set.
        /// </summary>
        internal int _numCampagne = 1;
        internal int _numVoie;
        internal int _indexVoie;
        internal int _codeAppareil;
        internal int _codeSonde;
        internal string _designationSonde = "";
        internal string _numSerieSonde = "";
        internal float _versionSonde;
        internal int _buildSonde;
        internal string _infosSuppSonde = "";

        //Gestion des unités
        internal Unite _unite = new Unite();
        internal Unite _uniteConversion = new Unite();
        internal Unite _uniteModifier = new Unite();
        
        
        //Gestion des valeurs de la voie
        internal Point[] _valeurs = new Point[0];

        //Affichage
        internal bool _visible = true;
        /// <summary>
        /// Color.Empty means no colour has been chosen yet.
        /// </summary>
        internal System.Drawing.Color _couleur = System.Drawing.Color.Empty;
        internal int _epaisseurLigne = 2;
        internal int _espacementPoint = 1;
        
        //Type affichage voie
        internal bool _histogramme;
        internal bool _ombre;

        //Pour voie internes
        internal int _styleLigne;
        internal int _stylePoint;
        internal Echelle _echelle;

        internal float _conversionMax;
        internal float _conversionMin;
        internal bool _convertir;
        internal bool _conversionNavette;
        internal bool _enregistrer;
        internal bool _interne;

        internal Statistiques _statistiques = new Statistiques();
        internal object _tag;

        internal List<Annotation> _notesGraphiques = new List<Annotation>();
        internal ParametresVoieCalculee _parametresVoieCalculee;
        internal List<Point> _exclusionsDecalagesHoraire = new List<Point>();
        internal int _indexChangementIntervalle;
        internal int _intervalle;
        internal int _nbPointsValidePeriode;  

        #region Méthodes

        /// <summary>
        /// Renvoi les unités compatibles
        /// </summary>
        public Unite[] UnitesCompatibles()
        {
            List<Unite> lListeUnites = new List<Unite>();
            if (this.CodeSonde > 0)
            {
                // Only runs when a probe is assigned (CodeSonde > 0); with no probe the result is
                // an empty array and the database is never opened.
                using (Global.BaseSQLCE lBase = new Global.BaseSQLCE(Global.OptionsGenerales.CheminBaseGLOBAL, "<MOT_DE_PASSE>"))
                {
                    // The PROPRIETES rows are cached in _unitesCompatibles on the first call and
                    // reused afterwards, so changing CodeAppareil later does not refresh them
                    // until the field is set back to null.
                    if (_unitesCompatibles == null)
                    {
                        // The key is matched as a prefix: for CodeAppareil 12 the pattern is
                        // "SONDES_12%", which also matches keys such as "SONDES_120...", so rows
                        // of other device codes sharing the same leading digits are read too.
                        string lRequette = "SELECT PR_VALUE FROM PROPRIETES WHERE PR_KEY LIKE @cle";
                        _unitesCompatibles = lBase.ExecuterRequetteLecture(lRequette, new SqlCeParameter[] { new SqlCeParameter("@cle", "SONDES_" + this.CodeAppareil + "%") });
                    }

                    // Each PR_VALUE holds several channel entries separated by '!'. Each entry
                    // starts with one character, then the channel index up to ':', then a list in
                    // square brackets of unit entries separated by '#'.
                    foreach (DataRow lLigne in _unitesCompatibles.Rows)
                    {
                        foreach (string lVoie in lLigne["PR_VALUE"].ToString().Split(new char[] { '!' }))
                        {
                            // The channel index is read from the second character up to the first
                            // ':', so an entry like "V2:[...]" gives 2. An entry without ':' or
                            // with a non-numeric index throws here and stops the whole lookup.
                            int lIndexVoie = Convert.ToInt32(lVoie.Substring(1, lVoie.IndexOf(':') - 1));
                            // Only the text between the first '[' and the first ']' of the entry
                            // is used; anything after the closing bracket is ignored.
                            foreach (string lSondeUnites in lVoie.Substring(lVoie.IndexOf('[') + 1, lVoie.IndexOf(']') - lVoie.IndexOf('[') - 1).Split(new char[] { '#' }))
                            {
                                // Each unit entry has the form key(codes|format): the unit key
                                // comes before '(', then a comma-separated list of compatible
                                // probe codes, then '|' and a display format. A missing '|' makes
                                // index [1] on the next line throw.
                                string[] lCodesSondesCompatibles = lSondeUnites.Substring(lSondeUnites.IndexOf('(') + 1, lSondeUnites.IndexOf(')') - lSondeUnites.IndexOf('(') - 1).Split(new char[] { '|' })[0].Split(new char[] { ',' });
                                string lFormat = lSondeUnites.Substring(lSondeUnites.IndexOf('(') + 1, lSondeUnites.IndexOf(')') - lSondeUnites.IndexOf('(') - 1).Split(new char[] { '|' })[1];
                                
                                foreach (string lCodeSondeCompatible in lCodesSondesCompatibles)
                                {
                                    // Codes are compared as text, so a code written with leading
                                    // zeros or spaces in the table, such as " 7" or "07", does not
                                    // match probe 7.
                                    if (lCodeSondeCompatible.ToString() == this.CodeSonde.ToString())
                                    {
                                        string lRequette = "SELECT UN_ID FROM UNITES WHERE UN_KEY = @cle";
                                        // The unit key in the UNITES table is the text before '('
                                        // with a "U" prefix, so "PH(3,5|0.00)" looks up "UPH".
                                        DataTable lTable = lBase.ExecuterRequetteLecture(lRequette, new SqlCeParameter[] { new SqlCeParameter("@cle", "U" + lSondeUnites.Substring(0, lSondeUnites.IndexOf('('))) });
                                        if (lTable != null && lTable.Rows.Count > 0)
                                        {
                                            // UN_ID must fit in a byte and be a valid Unites
                                            // value; a value above 255 throws here.
                                            Unites lUniteCompatible = (Unites)Convert.ToByte(lTable.Rows[0]["UN_ID"]);
                                            //99 valeur generique qui s'adapte à toutes les voies
                                            if (lIndexVoie == 99 || lIndexVoie == this._indexVoie + 1)
                                            {
                                                Unite lUnite = new Unite(lUniteCompatible);
                                                // The number of decimals is the length of the format
                                                // once "0." is removed: "0.00" gives 2 and "0.000"
                                                // gives 3. A format with no "0.", such as "0", gives
                                                // 0.
                                                if (lFormat.Contains("0."))
                                                {
                                                    lUnite.NbDecimales = Convert.ToByte(lFormat.Replace("0.", "").Length);
                                                }
                                                else
                                                {
                                                    lUnite.NbDecimales = 0;
                                                }
                                                lListeUnites.Add(lUnite);
                                                // Leaves the probe code loop as soon as this probe
                                                // matches, so a unit entry is added at most once
                                                // even if the same code is listed twice. The same
                                                // unit can still be added again from another entry
                                                // or row.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Empty when no probe is assigned, when no row matches, or when no listed code equals
            // CodeSonde.
            return lListeUnites.ToArray();
        }
        
        /// <summary>
        /// Renvoi le nb de décimales de l'unité en paramètre 
        /// </summary>
        public int RecupNbDecimales(Unite uUnite)
        {
            // This starting value of 1 is always replaced by one of the branches below.
            int lNbDecimales = 1;
            if (this.CodeSonde > 0)
            {
                Unite[] lUnitesCompatibles = UnitesCompatibles();
                // When compatible units exist but none has the requested code, FirstOrDefault
                // returns 0, so the result is 0 decimals and not the default from
                // recupNbDecimalesParDefaut.
                if (lUnitesCompatibles.Length > 0)
                {
                    //Extraction du nb de décimale de l'unite dont le code a été passé en paramètres
                            lNbDecimales = ( from unite in lUnitesCompatibles.Cast<Unite>()
                              where unite.Code == uUnite.Code
                              select unite.NbDecimales ).FirstOrDefault();
                }
                else //Nb decimales par défaut vehiculé par l'unité cop exe
                {
                    // Neither branch calls the database when there is no probe; the per-unit
                    // default table below is used in both fallback cases.
                    lNbDecimales = recupNbDecimalesParDefaut(uUnite);
                }
            }
            else //Nb decimales par défaut vehiculé par l'unité cop exe
            {
                lNbDecimales = recupNbDecimalesParDefaut(uUnite);
            }
            return lNbDecimales;
        }

        public String FormateValeur(float vValeur)
        {
            String lValeur = "";
            // NaN and the marker value 98765.43 are both shown as "---" and never formatted with
            // the unit's format. The comparison is exact on the float, so a value that is only
            // close to the marker is formatted as a number.
            if (float.IsNaN(vValeur) || vValeur == 98765.43f)
            {
                lValeur = "---";
            }
            else
            {
                // When Convertir is set, the value is formatted with the conversion unit's format,
                // otherwise with the display unit's format; the value itself is not converted
                // here.
                if (this.Convertir)
                {
                    lValeur = vValeur.ToString(this.UniteConversion.Format);
                }
                else
                {
                    lValeur = vValeur.ToString(this.UniteModifier.Format);
                }
            }

            return lValeur;
        }

        #endregion

        #region Override

        /// <summary>
        /// Permet d'afficher le nom de la voie, le nom du CSV permet d'enregistrer l'équivalent
        /// </summary>
        public override string ToString()
        {
            // The channel is shown by its full name, including the campaign number and the unit,
            // through the localised NomComplet.
            return NomComplet;
        }

        #endregion

        /// <summary>
        /// Copie de la voie avec sa propre liste de notes
        /// </summary>
        internal Voie Copier()
        {
            Voie copie = (Voie)this.MemberwiseClone();
            copie._notesGraphiques = new List<Annotation>(_notesGraphiques);
            return copie;
        }

        #region Méthodes privées

        /// <summary>
        /// Traduction de la clé, ou le texte par défaut des ressources quand la traduction manque
        /// </summary>
        private static string RecupTraduction(string cCle, string tTexteParDefaut)
        {
            string lTexte = Global.OptionsRegionales.RecupTraduction(cCle);
            return (string.IsNullOrEmpty(lTexte) || lTexte == cCle) ? tTexteParDefaut : lTexte;
        }

        /// <summary>
        /// Gives the default number of decimals for each unit code; any code not listed here, and
        /// Unites.Null, gives 0.
        /// </summary>
        public int recupNbDecimalesParDefaut(Unite unite){
            int nbDecimales = 0;
            switch (unite.Code) 
            {
                case Unites.Null : nbDecimales = 0;break;
                case Unites.UMPressionBarg : nbDecimales = 1;break;
                case Unites.UMConduBrut : nbDecimales = 1;break;
                case Unites.UMSal : nbDecimales = 1;break;
                case Unites.UMConduSpec : nbDecimales = 1;break;
                case Unites.UMConduSpecTemp : nbDecimales = 1;break;
                case Unites.UMConduAbso : nbDecimales = 1;break;
                case Unites.UMConduAbsoTemp : nbDecimales = 1;break;
                case Unites.UMConstDiel : nbDecimales = 0;break;
                case Unites.UMResColonne : nbDecimales = 1;break;
                case Unites.UMPOR : nbDecimales = 1;break;
                case Unites.UMPORSpec : nbDecimales = 2;break;
                case Unites.UMPORAbso : nbDecimales = 0;break;
                case Unites.UMPORSEC : nbDecimales = 0;break;
                case Unites.UMTempCelsius : nbDecimales = 0;break;
                case Unites.UMD1T1 : nbDecimales = 0;break;
                case Unites.UMD1T2 : nbDecimales = 0;break;
                case Unites.UMD2T1 : nbDecimales = 1;break;
                case Unites.UMD2T2 : nbDecimales = 1;break;
                case Unites.UMTempFahrenheit : nbDecimales = 2;break;
                case Unites.UMMasseVol : nbDecimales = 0;break;
                case Unites.UMDegresBrix : nbDecimales = 1;break;
                case Unites.UMDegresBrixCorrigee : nbDecimales = 1;break;
                case Unites.UMDegresBrixCorrigeePlato : nbDecimales = 1;break;
                case Unites.UMDegresBrixAlcool : nbDecimales = 1;break;
                case Unites.UMO2SatLiquid : nbDecimales = 1;break;
                case Unites.UMO2Solide : nbDecimales = 1;break;
                case Unites.UMO2SolideS : nbDecimales = 1;break;
                case Unites.UMO2LiquideLitre : nbDecimales = 1;break;
                case Unites.UMO2SolideKg : nbDecimales = 1;break;
                case Unites.UMH : nbDecimales = 3;break;
                case Unites.UMpHSpec : nbDecimales = 2;break;
                case Unites.UMMiliVolt : nbDecimales = 1;break;
                case Unites.UMpH2 : nbDecimales = 2;break;
                case Unites.UMrhB : nbDecimales = 0;break;
                case Unites.UMrHPt : nbDecimales = 3;break;
                case Unites.UMPPM : nbDecimales = 1;break;
                case Unites.UMNacl : nbDecimales = 0;break;
                case Unites.UMNH4 : nbDecimales = 3;break;
                case Unites.UMNH4i : nbDecimales = 2;break;
                case Unites.UMNH4Spec : nbDecimales = 0;break;
                case Unites.UMNH4k : nbDecimales = 0;break;
                case Unites.UMmgL : nbDecimales = 0;break;
                case Unites.UMper : nbDecimales = 3;break;
                case Unites.UMCHL : nbDecimales = 1;break;
                case Unites.UMmeLitre : nbDecimales = 3;break;
                case Unites.UMNTU : nbDecimales = 4;break;
                case Unites.UMmV : nbDecimales = 3;break;
                case Unites.UMmVs : nbDecimales = 0;break;
                case Unites.UMT1Volt : nbDecimales = 0;break;
                case Unites.UMT2Volt : nbDecimales = 0;break;
                case Unites.UMAmp : nbDecimales = 2;break;
                case Unites.UMmA : nbDecimales = 2;break;
                case Unites.UMK : nbDecimales = 1;break;
                case Unites.UMCelsius : nbDecimales = 0;break;

                case Protocoles.Norneren.Module.Unites.UMIIC : nbDecimales = 3;break;
                case Unites.UMPascal : nbDecimales = 3;break;
                case Unites.UMMillibar : nbDecimales = 1;break;
                case Unites.UMKiloPascal : nbDecimales = 1;break;
                case Unites.UMMmHg : nbDecimales = 0;break;
                case Unites.UMVitesseAir : nbDecimales = 1;break;

                // Units added to Unites later fall through to 0 decimals until they get their own
                // case here.
                default: nbDecimales = 0;break;
            }
            return nbDecimales;
        }
        #endregion
    }
}
