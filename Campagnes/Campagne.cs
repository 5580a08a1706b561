/*
 * Models a data-logger recording campaign: the device identity, start and stop conditions,
 * intervals, channels (Voie) and clock-shift list. From that configuration it derives the expected
 * duration and number of records. Samples arrive either one point at a time or as a compressed
 * byte stream, which AjouterPointsCompresse expands into timestamped points. While expanding, it
 * switches between the recording and alarm intervals and applies clock shifts, using cursors kept
 * on the campaign and on each channel. Calculated channels come from a user formula that is
 * compiled into a template at run time and evaluated over the recorded channels point by point.
 * The configuration can be written to an XML file and read back into the channels already present,
 * matched by order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using System.Xml;
using Protocoles.Norneren;
using Global;

namespace Campagnes
{
    /// <summary>
    /// A mutable campaign record: every field is reachable through a plain property, and the
    /// calculation methods read those properties at call time, so the results follow whatever was
    /// last assigned.
    /// </summary>
    public class Campagne
    {

        #region canaux communs
        /// <summary>
        /// Device type code that NbVoieInterne switches on to give the number of internal channels.
        /// </summary>
        private Int32 _codeAppareil;
        private float _versionAppareil;
        private Int32 _buildAppareil;
        /// <summary>
        /// Total number of values the device memory can hold across all recorded channels.
        /// CalculerNombreEnregistrement divides it by the number of recorded channels, so 1000
        /// values over 3 channels allow 333 records each.
        /// </summary>
        private Int32 _nbValeurMax;
        private Contact _client;
        private UInt32 _codeCampagne;
        private Protocoles.Norneren.Module_Kistock2015.ConditionArret _conditionArret;
        private Protocoles.Norneren.Module_Kistock2015.ConditionDepart _conditionDepart;
        /// <summary>
        /// Configured duration in seconds, the same unit as the intervals.
        /// CalculerNombreEnregistrement divides it by IntervalleEnregistrement to get a record
        /// count.
        /// </summary>
        private Int64 _duree;
        private Protocoles.Norneren.Module_Kistock2015.EtatCampagne _etat;
        private byte _formatDateHeure;
        private int _indexPremierPt;
        /// <summary>
        /// Seconds between two records; decoded point dates are advanced with AddSeconds by this
        /// value or by the alarm interval.
        /// </summary>
        private int _intervalleEnregistrement;
        /// <summary>
        /// Alternate interval that the alarm-check recording mode toggles to and from at each date
        /// in DatesChangementIntervalle.
        /// </summary>
        private int _intervalleAlarme;
        private int _intervalleMesure;
        private Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement _methode;
        private Protocoles.Norneren.Module_Kistock2015.ModeAffichage _modeAffichage;
        private Int32 _nbBoucle;
        private Int32 _nbPointAEnregistrer;
        /// <summary>
        /// Point count, set by AjouterPoint to the length of the channel it last extended.
        /// CalculerValeursVoieCalcule and CalculerDureeReel use it as the number of samples per
        /// channel.
        /// </summary>
        private UInt32 _nbPoints;
        private UInt32 _nbEchantillon;
        private Contact _operateur;
        private bool _utiliserBoutonStop;
        // <V3.0.8.0>
        private Int32 _indexChangementHeure = 0;
        // </V3.0.8.0>
        private bool _erreurNbEnregistrement = false;
        private bool _erreurCapaPile = false;
        // <V3.0.15.0>
        private bool _bluetoothActiver = false;
        private bool _bluetoothProteger = false;
        /// <summary>
        /// Kept as a 16-bit integer and saved to and read from the XML configuration as its decimal
        /// text.
        /// </summary>
        private Int16 _motDePasseBluetooth;
        // </V3.0.15.0>

        public Int32 CodeAppareil { get { return _codeAppareil; } set { _codeAppareil = value; } }
        /// <summary>
        /// Removes every NUL character from the stored designation, so "AB\0\0" is returned as
        /// "AB"; the setter stores the value unchanged.
        /// </summary>
        public string DesignationAppareil { get { return this._designationAppareil.Replace("\0", ""); } set { _designationAppareil = value; } }
        public string NumeroSerieAppareil { get { return _numSerieAppareil; } set { _numSerieAppareil = value; } }
        public float VersionAppareil { get { return _versionAppareil; } set { _versionAppareil = value; } }
        public Int32 BuildAppareil { get { return _buildAppareil; } set { _buildAppareil = value; } }
        public string InfosSupplementaireAppareil { get { return _infosSuppAppareil; } set { _infosSuppAppareil = value; } }
        public Int32 NombreValeursMax { get { return _nbValeurMax; } set { _nbValeurMax = value; } }
        public Contact Client { get { return _client; } set { _client = value; } }
        public UInt32 Code { get { return _codeCampagne; } set { _codeCampagne = value; } }
        public string Commentaire { get { return _commentaire; } set { _commentaire = value; } }
        public string CommentaireModifier { get { return _commentaireModifier; } set { _commentaireModifier = value; } }
        public string CommentaireIndiceConfinement { get { return _commentaireIndiceConfinement; } set { _commentaireIndiceConfinement = value; } }
        public Protocoles.Norneren.Module_Kistock2015.ConditionArret ConditionArret { get { return _conditionArret; } set { _conditionArret = value; } }
        public Protocoles.Norneren.Module_Kistock2015.ConditionDepart ConditionDepart { get { return _conditionDepart; } set { _conditionDepart = value; } }
        public DateTime DateDepart { get { return _dateDepart; } set { _dateDepart = value; } }
        public DateTime DateFin { get { return _dateFin; } set { _dateFin = value; } }
        public List<DecalageHoraire> DecalagesHoraires { get { return _decalagesHoraires; } set { _decalagesHoraires = value; } }
        public Int64 Duree { get { return _duree; } set { _duree = value; } }
        public Protocoles.Norneren.Module_Kistock2015.EtatCampagne Etat { get { return _etat; } set { _etat = value; } }
        public byte FormatDateHeure { get { return _formatDateHeure; } set { _formatDateHeure = value; } }
        public int IndexPremierPoint { get { return _indexPremierPt; } set { _indexPremierPt = value; } }
        public int IntervalleEnregistrement { get { return _intervalleEnregistrement; } set { _intervalleEnregistrement = value; } }
        public int IntervalleAlarme { get { return _intervalleAlarme; } set { _intervalleAlarme = value; } }
        public int IntervalleMesure { get { return _intervalleMesure; } set { _intervalleMesure = value; } }
        public Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement MethodeEnregistrement { get { return _methode; } set { _methode = value; } }
        public Protocoles.Norneren.Module_Kistock2015.ModeAffichage ModeAffichage { get { return _modeAffichage; } set { _modeAffichage = value; } }
        public Int32 NbBoucle { get { return _nbBoucle; } set { _nbBoucle = value; } }
        public Int32 NbPointAEnregistrer { get { return _nbPointAEnregistrer; } set { _nbPointAEnregistrer = value; } }
        public UInt32 NbPoints { get { return _nbPoints; } set { _nbPoints = value; } }
        public UInt32 NbEchantillon { get { return _nbEchantillon; } set { _nbEchantillon = value; } }
        public string Nom { get { return _nom; } set { _nom = value; } }
        public string NomModifier { get { return _nomModifier; } set { _nomModifier = value; } }
        public Contact Operateur { get { return _operateur; } set { _operateur = value; } }
        public bool UtiliserBoutonStop { get { return _utiliserBoutonStop; } set { _utiliserBoutonStop = value; } }
        public bool UtiliserLedON { get { return _utiliserLedON; } set { _utiliserLedON = value; } }
        public bool UtiliserLedAlarme { get { return _utiliserLedAlarme; } set { _utiliserLedAlarme = value; } }
        public List<Voie> Voies { get { return _voies; } set { _voies = value; } }
        public List<Voie> VoiesCalculer { get { return _voiesCalculer; } set { _voiesCalculer = value; } }
        // <V3.0.8.0>
        public List<DateTime> DatesChangementIntervalle { get { return _dateChangementIntervalle; } set { _dateChangementIntervalle = value; } }
        // </V3.0.8.0>
        public bool ErreurNbEnregistrement { get { return _erreurNbEnregistrement; } }
        public bool ErreurCapacitePile { get { return _erreurCapaPile; } set { _erreurCapaPile = value; } }
        // <V3.0.15.0>
        public bool BluetoothActiver { get { return _bluetoothActiver; } set { _bluetoothActiver = value; } }
        public bool BluetoothProteger { get { return _bluetoothProteger; } set { _bluetoothProteger = value; } }
        public Int16 MotDePasseBluetooth { get { return _motDePasseBluetooth; } set { _motDePasseBluetooth = value; } }
        /// <summary>
        /// True only when the licence type is CFR or Standard and at least one channel measures a
        /// concentration; an empty channel list gives false.
        /// </summary>
        public bool IndiceConfinementPossible
        {
            get
            {
                // Any other licence type skips the channel scan and falls through to false.
                if (
                    (OptionsGenerales.TypeLicence == Licence.TypesLicence.CFR)
                    ||
                    (OptionsGenerales.TypeLicence == Licence.TypesLicence.Standard)
                    )
                {
                    // Stops at the first concentration channel; the order of channels does not
                    // affect the result.
                    foreach (Voie vVoie in Voies)
                    {
                        if (vVoie.Unite.TypeMesure == Protocoles.Norneren.Module.TypeMesure.Concentrations)
                        {
                            // on sait jamais si il y a un ppb ou un ppm.
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        #endregion
        #region canaux privée
        private string _designationAppareil = "";
        private string _numSerieAppareil = "";
        private string _infosSuppAppareil = "";
        private string _commentaire = "";
        private string _commentaireModifier = "";
        private string _commentaireIndiceConfinement = "";
        /// <summary>
        /// Start and end dates default to 1 January 2000 until they are set or loaded; DateFin &gt;
        /// DateDepart is false for these defaults, so a Date-stop duration stays 0.
        /// </summary>
        private DateTime _dateDepart = new DateTime(2000, 1, 1);
        private DateTime _dateFin = new DateTime(2000, 1, 1);
        /// <summary>
        /// These lists are created once per instance and are not copied by Copier, so a copy shares
        /// them with the original.
        /// </summary>
        private List<DecalageHoraire> _decalagesHoraires = new List<DecalageHoraire>();
        private string _nom = "";
        private string _nomModifier = "";
        /// <summary>
        /// Both LED options start enabled; they are not part of the XML configuration written by
        /// EnregistrerConfiguration.
        /// </summary>
        private bool _utiliserLedON = true;
        private bool _utiliserLedAlarme = true;
        private List<Voie> _voies = new List<Voie>();
        private List<Voie> _voiesCalculer = new List<Voie>();
        // <V3.0.8.0>
        private List<DateTime> _dateChangementIntervalle = new List<DateTime>();
        // </V3.0.8.0>

        #endregion


        public Campagne()
        {
        }
        /// <summary>
        /// Sets only the campaign code; every other field keeps its default.
        /// </summary>
        public Campagne(UInt32 code)
        {
            _codeCampagne = code;
        }
        /// <summary>
        /// Returns the configured campaign length in seconds, chosen by the stop condition, and
        /// never returns a negative value. Any exception, such as a division by a zero interval,
        /// yields 0.
        /// </summary>
        public Int64 CalculerDureeConfigure()
        {
            Int64 vDureeReel = 0;
            try
            {
                switch (ConditionArret)
                {
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.Date:
                        // A Date stop only has a computable length when the campaign starts on its
                        // start date; any other start condition leaves the duration at 0.
                        if (ConditionDepart == Protocoles.Norneren.Module_Kistock2015.ConditionDepart.CampagneDepart)
                        {
                            if (DateFin > DateDepart)
                            {
                                // Rounds down to a whole number of intervals. For example, 3700 s
                                // between the dates with a 60 s interval gives floor(61.67) = 61,
                                // so 61 × 60 = 3660 s.
                                vDureeReel = Convert.ToInt32(Math.Floor((DateFin - DateDepart).TotalSeconds / IntervalleEnregistrement) * IntervalleEnregistrement);
                            }
                        }
                        break;
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.Duree:
                        vDureeReel = Duree;
                        break;
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.Manuel:
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.MemoireSaturee:
                        // A manual or memory-full stop lasts as long as the memory can hold. With
                        // 333 records possible at 60 s, that is 19980 s.
                        // CalculerNombreEnregistrement does not call back here for these
                        // conditions.
                        vDureeReel = IntervalleEnregistrement * CalculerNombreEnregistrement();
                        break;
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.NombreDePoints:
                        // N points span N−1 intervals, so 10 points at 60 s give 600 − 60 = 540 s.
                        vDureeReel = IntervalleEnregistrement * NbPointAEnregistrer - IntervalleEnregistrement;
                        break;
                }
            }
            catch (Exception)
            {
                vDureeReel = 0;
            }
            // Clamps results such as a zero or negative NbPointAEnregistrer product to 0.
            return Math.Max(0, vDureeReel);
        }
        /// <summary>
        /// Returns the duration actually recorded, in seconds, from the campaign state or the point
        /// count rather than from the configuration.
        /// </summary>
        public Int64 CalculerDureeReel()
        {
            Int64 vDureeReel = 0;
            // In alarm-check mode the point count does not give the elapsed time, because the
            // interval changes. A finished campaign uses the real start-to-end span, a stopped one
            // gives 0, and any other state gives −1, which the final clamp turns into 0.
            if (_methode == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.VerificationAlarme)
            {
                //ATTENTION pour le différé
                if (_etat == Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Terminée)
                    vDureeReel = Convert.ToInt64((_dateFin - _dateDepart).TotalSeconds);
                else if (_etat == Protocoles.Norneren.Module_Kistock2015.EtatCampagne.Arretée)
                    vDureeReel = 0;
                else
                    vDureeReel = -1;
            }
            else if (NbPoints > 0)
                vDureeReel = (NbPoints - 1) * _intervalleEnregistrement;
            else
                vDureeReel = 0;
            // The clamp means callers never see the −1 set for a campaign still running in
            // alarm-check mode.
            return Math.Max(0, vDureeReel);
        }
        /// <summary>
        /// Returns how many records each recorded channel will hold, capped by memory. It also sets
        /// ErreurNbEnregistrement when the configured count exceeds that cap.
        /// </summary>
        public Int64 CalculerNombreEnregistrement()
        {
            Int64 vNbEnreg = 0;
            // When no channel is recorded, the method returns 0 without touching the error flag,
            // which keeps its previous value.
            int nbVoieEnregistrer = Voies.Cast<Voie>().Where(v => v.Enregistrer == true).Count();
            if (nbVoieEnregistrer > 0)
            {
                switch (ConditionArret)
                {
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.Date:
                        // Adds one because a span of N intervals contains N+1 records. 3660 s at
                        // 60 s gives 61 + 1 = 62.
                        vNbEnreg = (CalculerDureeConfigure() / IntervalleEnregistrement) + 1;
                        break;
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.Duree:
                        // Unlike the Date case, no record is added for the start point: 3600 s at
                        // 60 s gives 60.
                        vNbEnreg = Duree / IntervalleEnregistrement;
                        break;
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.Manuel:
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.MemoireSaturee:
                        // Always true here, because the enclosing test already required at least
                        // one recorded channel.
                        if (nbVoieEnregistrer > 0)
                            vNbEnreg = NombreValeursMax / nbVoieEnregistrer;
                        else
                            vNbEnreg = 0;
                        break;
                    case Protocoles.Norneren.Module_Kistock2015.ConditionArret.NombreDePoints:
                        vNbEnreg = NbPointAEnregistrer;
                        break;
                }
                // Flags a configuration that asks for more records than fit. For example, 500
                // points requested with 1000 values over 3 channels exceeds 333, so the flag is
                // set.
                if (vNbEnreg > NombreValeursMax / nbVoieEnregistrer)
                    _erreurNbEnregistrement = true;
                else
                    _erreurNbEnregistrement = false;
                // Caps the result at the per-channel capacity, 333 in the example above, and then
                // floors it at 0.
                vNbEnreg = Math.Min(vNbEnreg, NombreValeursMax / (Int64)nbVoieEnregistrer);
                vNbEnreg = Math.Max(0, vNbEnreg);
            }
            return vNbEnreg;
        }
        /// <summary>
        /// Permet le calcul des valeurs d'un voie calculé
        /// </summary>
        /// <param name="vVoieCalcule">Voie a calculer</param>
        public void CalculerValeursVoieCalcule(Voie vVoieCalcule)
        {
            // Does nothing when the channel has no calculation parameters, leaving its values
            // untouched.
            if (vVoieCalcule.ParametresVoieCalculee != null)
            {
                object objCompile = null;
                string codeExterne = "";
                //on stock le code qui contient le finesse du calcul ici
                string codeSource = global::Campagnes.Properties.Resources.Calcul;
                // tout le tralala pour compiler un code
                //appels dynamique
                CompilerParameters pm = new CompilerParameters();
                // The compiler results stay null if the provider throws, because exceptions during
                // compilation are swallowed below.
                CompilerResults res = null;
                System.Reflection.MethodInfo method = null;
                System.Reflection.Assembly Compiled = null;
                // Compiles a library assembly in memory that references only System.dll, so the
                // formula can use only types available from there.
                pm.ReferencedAssemblies.Add("System.dll");
                pm.CompilerOptions = "/t:library";
                pm.GenerateInMemory = true;

                // Wraps the formula as the assignment statement "result = …;". Semicolons become
                // commas, so a formula written as Max(#001; #002) is passed to the compiler as
                // Max(#001, #002).
                codeExterne = "result = " + vVoieCalcule.ParametresVoieCalculee.Expression.Replace(";", ",") + ";";

                // Rewrites channel tokens #001 to #009 into parametres[0] to parametres[8]; only
                // these nine tokens are mapped.
                for (int vVoieExt = 1; vVoieExt < 10; vVoieExt++)
                {
                    codeExterne = codeExterne.Replace("#" + vVoieExt.ToString("000"), "parametres[" + (vVoieExt - 1).ToString() + "]");
                }
                // Inserts the statement at the "#CODE EXTERNE" marker of the template resource.
                // The template must define type Calcul.Calcul with a Calculer method taking the
                // parameter array.
                codeSource = codeSource.Replace("#CODE EXTERNE", codeExterne);
                try
                {
                    using (CodeDomProvider prov = CodeDomProvider.CreateProvider("C#"))
                    {
                        res = prov.CompileAssemblyFromSource(pm, codeSource);
                        Compiled = res.CompiledAssembly;
                    }
                }
                catch (Exception)
                { }
                // The channel's value array is replaced by a fresh one of NbPoints entries before
                // the error check, so after a compile error the channel keeps that unfilled array.
                vVoieCalcule.Valeurs = new Point[this.NbPoints];
                if (res.Errors.Count == 0)
                {
                    //on appel la fonction
                    objCompile = Compiled.CreateInstance("Calcul.Calcul");
                    //On appel la methode
                    method = objCompile.GetType().GetMethod("Calculer");
                    // Evaluates the formula once per sample index, from 0 to NbPoints − 1. Each
                    // recorded channel must therefore hold at least NbPoints values.
                    for (int vNumeroValeur = 0; vNumeroValeur < this.NbPoints; vNumeroValeur++)
                    {
                        //on stock les valeurs des voies dans un tableau
                        List<double> parametres = new List<double>();
                        // Only recorded channels are passed, in list order, so the tokens follow
                        // that order. With channels A (recorded), B (not recorded) and C
                        // (recorded), #001 is A and #002 is C.
                        for (int vNumeroVoie = 0; vNumeroVoie < Voies.Count; vNumeroVoie++)
                        {
                            if (Voies[vNumeroVoie].Enregistrer)
                            {
                                parametres.Add(Voies[vNumeroVoie].Valeurs[vNumeroValeur].Valeur);
                            }
                        }
                        vVoieCalcule.Valeurs[vNumeroValeur] = new Point();
                        // The timestamp is copied from the first channel that has any values, so
                        // every calculated point shares the dates of that channel.
                        for (int i = 0; i < Voies.Count; i++)
                        {
                            //Attribution de la date
                            if (Voies[i].Valeurs.Length > 0)
                            {
                                vVoieCalcule.Valeurs[vNumeroValeur].DateHeure = Voies[i].Valeurs[vNumeroValeur].DateHeure;
                                break;
                            }
                        }
                        // Any failure while running the formula, or while converting its result to
                        // float, stores NaN for that sample only; the loop continues with the next
                        // index.
                        try
                        {
                            //Attribution de la valeur
                            vVoieCalcule.Valeurs[vNumeroValeur].Valeur = Convert.ToSingle(method.Invoke(objCompile, new object[] { parametres.ToArray() }));
                        }
                        catch (Exception)
                        {
                            //En cas d'erreur dans le calcul y a une 'erreur capteur'
                            vVoieCalcule.Valeurs[vNumeroValeur].Valeur = float.NaN;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Vérifie la syntaxe d'un formule.
        /// !!! Ne vérifie que la forme, pas le sens
        /// </summary>
        /// <param name="fFormule">Formule a vérifier</param>
        public bool VerifierSyntaxFormule(string fFormule)
        {
            // Reports whether a formula compiles with the same template and token rewriting as
            // CalculerValeursVoieCalcule, and runs once without throwing.
            bool syntaxOk = false;
            object objCompile = null;
            //on stock le code qui contient le finesse du calcul ici
            string codeSource = global::Campagnes.Properties.Resources.Calcul;
            // tout le tralala pour compiler un code
            //appels dynamique
            CompilerParameters pm = new CompilerParameters();
            CompilerResults res = null;
            string codeExterne = "";
            // Supplies test values, so a formula that fails only for particular inputs may still
            // pass the check.
            Random rand = new Random();
            System.Reflection.MethodInfo method = null;
            System.Reflection.Assembly Compiled = null;
            pm.ReferencedAssemblies.Add("System.dll");
            pm.CompilerOptions = "/t:library";
            pm.GenerateInMemory = true;

            // Uses the same "result = …;" wrapping and #001 to #009 rewriting as
            // CalculerValeursVoieCalcule, so a formula that passes here compiles the same way
            // there.
            codeExterne = "result = " + fFormule.Replace(";", ",") + ";";

            for (int vVoieInt = 1; vVoieInt < 10; vVoieInt++)
            {
                codeExterne = codeExterne.Replace("#" + vVoieInt.ToString("000"), "parametres[" + (vVoieInt - 1).ToString() + "]");
            }
            codeSource = codeSource.Replace("#CODE EXTERNE", codeExterne);
            try
            {
                using (CodeDomProvider prov = CodeDomProvider.CreateProvider("C#"))
                {
                    res = prov.CompileAssemblyFromSource(pm, codeSource);
                    Compiled = res.CompiledAssembly;
                }
            }
            catch (Exception)
            { }

            // A compile error leaves the result false without running anything.
            if (res.Errors.Count == 0)
            {
                // The test array has one slot per channel, recorded or not.
                // CalculerValeursVoieCalcule passes only recorded channels, so the two arrays can
                // differ in length.
                double[] parametres = new double[Voies.Count];
                //on appel la fonction
                objCompile = Compiled.CreateInstance("Calcul.Calcul");
                //On appel la methode
                method = objCompile.GetType().GetMethod("Calculer");
                for (int i = 0; i < Voies.Count; i++)
                {
                    // Random.Next(1, 100) gives whole numbers from 1 to 99, which keeps the test
                    // values non-zero.
                    parametres[i] = rand.Next(1, 100);
                }
                try
                {
                    // The unboxing cast requires Calculer to return a double; any other return
                    // type, or any exception while it runs, makes the method return false.
                    Double resultat = (Double)method.Invoke(objCompile, new object[] { parametres });
                    syntaxOk = true;
                }
                catch (Exception)
                {
                    syntaxOk = false;
                }
            }

            return syntaxOk;
        }
        /// <summary>
        /// Returns the campaign name.
        /// </summary>
        public override string ToString()
        {
            return _nom;
        }
        /// <summary>
        /// Copie de la campagne et de ses voies (les tableaux de valeurs restent partagés jusqu'à leur remplacement)
        /// </summary>
        internal Campagne Copier()
        {
            // MemberwiseClone copies every field by reference, so the copy shares the time-shift
            // list, the interval-change dates and the calculated-channel list with the original.
            Campagne copie = (Campagne)this.MemberwiseClone();
            // Only the channel list is rebuilt, each channel being copied by its own Copier.
            copie._voies = _voies.Select((voie) => { return voie.Copier(); }).ToList();
            return copie;
        }
        /// <summary>
        /// Appends one point to a channel by growing its array by one, which copies the whole array
        /// on each call. It always returns true.
        /// </summary>
        public bool AjouterPoint(Voie vVoie, Point pPoint)
        {
            bool vReturn = true;
            // on ajoute les points au tableau
            Array.Resize(ref vVoie._valeurs, vVoie._valeurs.Length + 1);
            vVoie.Valeurs[vVoie.Valeurs.Length - 1] = pPoint;
            // on met le nb de point du voie a jour
            _nbPoints = Convert.ToUInt32(vVoie.Valeurs.Length);
            return vReturn;
        }
        /// <summary>
        /// Decodes a compressed sample stream for one channel and appends the points. On any
        /// exception nothing is appended and it returns false. It does not update NbPoints.
        /// </summary>
        public bool AjouterPointsCompresse(Voie vVoie, byte[] dDonnees)
        {

            bool vReturn = false;
            List<Point> pcollection = new List<Point>();
            try
            {
                int vNombrePoint = 0;
                int offset = 0;
                DateTime dateHeure = new DateTime();
                Single valeur = Single.MinValue;
                // Packed values are integers scaled by 10^decimals. The conversion unit's decimal
                // count takes over when conversion is on and a conversion unit is set.
                Byte nbDecimales = vVoie.Unite.NbDecimales;
                if (vVoie.Convertir && vVoie.UniteConversion.Code != Protocoles.Norneren.Module.Unites.Aucune)
                {
                    nbDecimales = vVoie.UniteConversion.NbDecimales;
                }
                // Continuing a channel that already has points resumes one interval after its last
                // date, with its last value as the base for deltas and repeats.
                if (vVoie.Valeurs.Length > 0)
                {
                    dateHeure = vVoie.Valeurs[vVoie.Valeurs.Length - 1].DateHeure.AddSeconds(vVoie._intervalle);
                    valeur = vVoie.Valeurs[vVoie.Valeurs.Length - 1].Valeur;
                }
                else
                {
                    // A channel that starts empty begins at DateDepart with the recording
                    // interval. Its interval-change cursor is reset, and so is the campaign-wide
                    // time-shift cursor shared by all channels.
                    vVoie._intervalle = _intervalleEnregistrement;
                    _indexChangementHeure = 0;
                    vVoie._indexChangementIntervalle = 0;
                    dateHeure = DateDepart;
                }
                // Each byte is a command. 0 gives one NaN point, 1 to 127 repeat the previous
                // value that many times, 128 is followed by a three-byte absolute value, and 129
                // to 255 encode a small delta.
                while (offset < dDonnees.Length)
                {
                    byte vData = dDonnees[offset];
                    offset++;
                    // In alarm-check mode, reaching the next interval-change date snaps the
                    // current date onto it and toggles the interval between recording and alarm.
                    // Each change date is consumed once per channel.
                    if (_methode == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.VerificationAlarme)
                    {
                        if (
                            (vVoie._indexChangementIntervalle < _dateChangementIntervalle.Count)
                            &&
                            (dateHeure >= _dateChangementIntervalle[vVoie._indexChangementIntervalle])
                            )
                        {
                            dateHeure = _dateChangementIntervalle[vVoie._indexChangementIntervalle];
                            if (vVoie._intervalle == _intervalleEnregistrement)
                                vVoie._intervalle = _intervalleAlarme;
                            else
                                vVoie._intervalle = _intervalleEnregistrement;
                            vVoie._indexChangementIntervalle++;
                        }
                    }
                    // If the current date falls inside [shift date, shift date + |shift| minutes),
                    // the date is moved by the shift and the cursor advances. For example, a +60
                    // shift at 02:00 turns a 02:10 point into 03:10.
                    if (_indexChangementHeure < DecalagesHoraires.Count)
                    {
                        // on vérifie que l'on a pas loupé un changement d'heure
                        if (
                            (dateHeure >= DecalagesHoraires[_indexChangementHeure].DateHeure) &&
                            (dateHeure < DecalagesHoraires[_indexChangementHeure].DateHeure.AddMinutes(Math.Abs(DecalagesHoraires[_indexChangementHeure].Decalage)))
                            )
                        {
                            dateHeure = dateHeure.AddMinutes(DecalagesHoraires[_indexChangementHeure].Decalage);
                            _indexChangementHeure++;
                        }
                    }
                    // A NaN point also becomes the base value, so any later repeat or delta stays
                    // NaN until an absolute value arrives.
                    if (vData == 0)
                    {
                        Point pt = new Point();
                        pt.DateHeure = dateHeure;
                        pt.Valeur = Single.NaN;
                        valeur = pt.Valeur;
                        vNombrePoint += 1;
                        dateHeure = dateHeure.AddSeconds(vVoie._intervalle);
                        pcollection.Add(pt);
                    }
                    else if (vData < 128)
                    {
                        // Each repeated point advances the date and rechecks interval changes and
                        // time shifts. A run of 5 at 60 s from 10:00 gives points at 10:00 to
                        // 10:04.
                        for (int i = 0; i < vData; i++)
                        {
                            Point pt = new Point();
                            pt.DateHeure = dateHeure;
                            pt.Valeur = valeur;
                            valeur = pt.Valeur;
                            vNombrePoint += 1;
                            dateHeure = dateHeure.AddSeconds(vVoie._intervalle);
                            // Unlike the check before each command, this one only toggles when the
                            // alarm and recording intervals differ.
                            if (
                                (_methode == Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement.VerificationAlarme) &&
                                (vVoie._indexChangementIntervalle < _dateChangementIntervalle.Count) &&
                                (_intervalleAlarme != _intervalleEnregistrement) &&
                                (dateHeure >= _dateChangementIntervalle[vVoie._indexChangementIntervalle])
                                )
                            {
                                dateHeure = _dateChangementIntervalle[vVoie._indexChangementIntervalle];
                                if (vVoie._intervalle == _intervalleEnregistrement)
                                    vVoie._intervalle = _intervalleAlarme;
                                else
                                    vVoie._intervalle = _intervalleEnregistrement;
                                vVoie._indexChangementIntervalle++;
                            }
                            // on vérifie que l'on a pas loupé un changement d'heure
                            if (_indexChangementHeure < DecalagesHoraires.Count)
                            {
                                if (
                                    (dateHeure >= DecalagesHoraires[_indexChangementHeure].DateHeure) &&
                                    (dateHeure < DecalagesHoraires[_indexChangementHeure].DateHeure.AddMinutes(Math.Abs(DecalagesHoraires[_indexChangementHeure].Decalage)))
                                    )
                                {
                                    dateHeure = dateHeure.AddMinutes(DecalagesHoraires[_indexChangementHeure].Decalage);
                                    _indexChangementHeure++;
                                }
                            }
                            pcollection.Add(pt);
                        }
                    }
                    else if (vData == 128)
                    {
                        // The three bytes that follow are a little-endian 24-bit magnitude. Two
                        // bytes past the current position must exist, or the exception path
                        // discards the whole batch.
                        Point pt = new Point();
                        pt.DateHeure = dateHeure;
                        pt.Valeur = (Single)dDonnees[offset];
                        pt.Valeur += ((float)dDonnees[offset + 1] * 256);
                        pt.Valeur += ((float)dDonnees[offset + 2] * 65536);
                        // Bit 23 is a sign flag, not two's complement. Bytes 10 00 80 give
                        // 0x800010, which becomes −16, and with 1 decimal −1.6.
                        if (pt.Valeur > 0x7FffFF)
                            pt.Valeur = (pt.Valeur - 0x800000) * (-1);
                        // Scales by the decimal count; for example, 1234 with 2 decimals becomes
                        // 12.34.
                        pt.Valeur = pt.Valeur / (float)Math.Pow(10, nbDecimales);
                        valeur = pt.Valeur;
                        vNombrePoint += 1;
                        offset += 3;
                        dateHeure = dateHeure.AddSeconds(vVoie._intervalle);
                        pcollection.Add(pt);
                    }
                    else if (vData > 128)
                    {
                        // After removing 128, values 64 to 127 subtract (n − 64) steps and 1 to 63
                        // add n steps of 10^−decimals. With 1 decimal, byte 197 gives −0.5 and
                        // byte 133 gives +0.5.
                        Point pt = new Point();
                        pt.DateHeure = dateHeure;
                        vData -= 128;
                        if (vData >= 64)
                        {
                            pt.Valeur = valeur - (((float)vData - 64) / (float)Math.Pow(10, nbDecimales));
                        }
                        else
                        {
                            pt.Valeur = valeur + ((float)vData / (float)Math.Pow(10, nbDecimales));
                        }
                        valeur = pt.Valeur;
                        vNombrePoint += 1;
                        dateHeure = dateHeure.AddSeconds(vVoie._intervalle);
                        pcollection.Add(pt);
                    }
                }


                // Grows the channel's array once by the decoded count and copies the new points
                // into its tail, so the append happens only after the whole stream decoded.
                Array.Resize(ref vVoie._valeurs, vVoie.Valeurs.Length + pcollection.Count);
                Array.Copy(pcollection.ToArray(), 0, vVoie._valeurs, vVoie.Valeurs.Length - pcollection.Count, pcollection.Count);
                vReturn = true;
            }
            catch (Exception)
            {
                // The point list is dropped, but the interval, the interval-change cursor and the
                // time-shift cursor advanced during decoding are not restored.
                vReturn = false;
                pcollection.Clear();
            }
            return vReturn;
        }
        /// <summary>
        /// Writes the campaign settings, the time shifts and each channel's settings as XML.
        /// Nothing here sets the return value to false; writer or file errors propagate as
        /// exceptions.
        /// </summary>
        public bool EnregistrerConfiguration(string cCheminFichier)
        {
            XmlWriterSettings param = new XmlWriterSettings();
            bool vReturn = true;
            param.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(cCheminFichier, param))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Configuration");
                // on écrit les propriété de la campagne
                writer.WriteElementString("Nom", Nom);
                writer.WriteElementString("Commentaire", Commentaire);
                // Enums are mostly written as their numeric byte value, and dates as tick counts,
                // which LireBaliseXml turns back into DateTime.
                writer.WriteElementString("ConditionDepart", ((byte)ConditionDepart).ToString());
                writer.WriteElementString("ConditionArrêt", ((byte)ConditionArret).ToString());
                writer.WriteElementString("DateDepart", DateDepart.Ticks.ToString());
                writer.WriteElementString("DateFin", DateFin.Ticks.ToString());
                writer.WriteElementString("Duree", Duree.ToString());
                writer.WriteElementString("FormatDateHeure", FormatDateHeure.ToString());
                writer.WriteElementString("IntervalleEnregistrement", IntervalleEnregistrement.ToString());
                writer.WriteElementString("IntervalleAlarme", IntervalleAlarme.ToString());
                writer.WriteElementString("IntervalleMesure", IntervalleMesure.ToString());
                writer.WriteElementString("MethodeEnregistrement", ((byte)MethodeEnregistrement).ToString());
                // ModeAffichage is written as its enum name rather than a number; Enum.Parse in
                // LireBaliseXml accepts either form.
                writer.WriteElementString("ModeAffichage", ModeAffichage.ToString());
                writer.WriteElementString("NbPointsAEnregistrer", NbPointAEnregistrer.ToString());
                writer.WriteElementString("UtiliserBoutonStop", UtiliserBoutonStop.ToString());
                // <V3.0.15.0>
                writer.WriteElementString("BluetoothActiver", BluetoothActiver.ToString());
                writer.WriteElementString("BluetoothProteger", BluetoothProteger.ToString());
                writer.WriteElementString("MotDePasseBluetooth", MotDePasseBluetooth.ToString());
                // </V3.0.15.0>
                // on écrit les infos de décallage horaire.
                foreach (DecalageHoraire dh in DecalagesHoraires)
                {
                    writer.WriteStartElement("DecalageHoraire");
                    writer.WriteElementString("DateHeure", dh.DateHeure.Ticks.ToString());
                    writer.WriteElementString("Decalage", dh.Decalage.ToString());
                    writer.WriteEndElement();
                }
                // on écrit les infos de choque voie.
                foreach (Voie voie in Voies)
                {
                    writer.WriteStartElement("Voie");
                    writer.WriteElementString("Nom", voie.Nom);
                    writer.WriteElementString("CodeAppareil", voie.CodeAppareil.ToString());
                    writer.WriteElementString("CodeSonde", voie.CodeSonde.ToString());
                    writer.WriteElementString("Unite", ((byte)voie.Unite.Code).ToString());
                    writer.WriteElementString("Enregistrer", voie.Enregistrer.ToString());
                    writer.WriteElementString("Afficher", voie.Visible.ToString());
                    // A single flag records whether either threshold is active. On load, both
                    // thresholds receive it, so one active threshold reloads as two active ones.
                    writer.WriteElementString("ActiverSeuils", (voie.SeuilBas.Activer | voie.SeuilHaut.Activer).ToString());
                    writer.WriteElementString("SeuilBas", voie.SeuilBas.Valeur.ToString());
                    writer.WriteElementString("SeuilHaut", voie.SeuilHaut.Valeur.ToString());
                    writer.WriteElementString("Convertir", voie.Convertir.ToString());
                    writer.WriteElementString("UniteConversion", ((byte)voie.UniteConversion.Code).ToString());
                    writer.WriteElementString("UniteLibrePC", voie.UniteConversion.Designation);
                    // The raw digit bytes are stored as Base64 text so they survive as XML element
                    // content.
                    writer.WriteElementString("UniteLibreAppareil", Convert.ToBase64String(voie.UniteConversion.Digits));
                    writer.WriteElementString("ConvertionMin", voie.ConversionMin.ToString());
                    writer.WriteElementString("ConvertionMax", voie.ConversionMax.ToString());
                    writer.WriteEndElement();
                }
                // Closes the Configuration root; disposing the writer ends the document and
                // flushes the file.
                writer.WriteEndElement();
            }
            return vReturn;
        }
        /// <summary>
        /// Reads a file written by EnregistrerConfiguration back into this campaign. Channel
        /// settings go into the channels already present, in order; no channel is created.
        /// </summary>
        public bool ChargerConfiguration(string cCheminFichier)
        {
            bool vReturn = true;
            int vVoieCourante = 0;
            XmlDocument fichierConfig = new XmlDocument();
            XmlNode nConfiguration = null;
            XmlNodeList nListeVoie = null;
            fichierConfig.Load(cCheminFichier);
            nConfiguration = fichierConfig.SelectSingleNode("Configuration");
            // Channel and time-shift elements are taken as direct children of Configuration,
            // matching the layout the writer produces.
            nListeVoie = nConfiguration.SelectNodes("Voie");
            XmlNodeList nListeDecalages= nConfiguration.SelectNodes("DecalageHoraire");
            // on charge les valeurs principals
            _nom = LireBaliseXml<string>(nConfiguration, "Nom");
            _commentaire = LireBaliseXml<string>(nConfiguration, "Commentaire");
            _conditionDepart = LireBaliseXml<Protocoles.Norneren.Module_Kistock2015.ConditionDepart>(nConfiguration, "ConditionDepart");
            _conditionArret = LireBaliseXml<Protocoles.Norneren.Module_Kistock2015.ConditionArret>(nConfiguration, "ConditionArrêt");
            _dateDepart = LireBaliseXml<DateTime>(nConfiguration, "DateDepart");
            _dateFin = LireBaliseXml<DateTime>(nConfiguration, "DateFin");
            _duree = LireBaliseXml<Int64>(nConfiguration, "Duree");
            _formatDateHeure = LireBaliseXml<byte>(nConfiguration, "FormatDateHeure");
            _intervalleEnregistrement = LireBaliseXml<int>(nConfiguration, "IntervalleEnregistrement");
            _intervalleAlarme = LireBaliseXml<int>(nConfiguration, "IntervalleAlarme");
            _intervalleMesure = LireBaliseXml<int>(nConfiguration, "IntervalleMesure");
            _methode = LireBaliseXml<Protocoles.Norneren.Module_Kistock2015.ModeEnregistrement>(nConfiguration, "MethodeEnregistrement");
            _modeAffichage = LireBaliseXml<Protocoles.Norneren.Module_Kistock2015.ModeAffichage>(nConfiguration, "ModeAffichage");
            _nbPointAEnregistrer = LireBaliseXml<Int32>(nConfiguration, "NbPointsAEnregistrer");
            _utiliserBoutonStop = LireBaliseXml<bool>(nConfiguration, "UtiliserBoutonStop");
            // <V3.0.15.0>
            _bluetoothActiver = LireBaliseXml<bool>(nConfiguration, "BluetoothActiver");
            _bluetoothProteger = LireBaliseXml<bool>(nConfiguration, "BluetoothProteger");
            _motDePasseBluetooth = LireBaliseXml<Int16>(nConfiguration, "MotDePasseBluetooth");
            // </V3.0.15.0>
            _decalagesHoraires.Clear();
            // The time-shift list was just cleared, so it ends up holding exactly the shifts
            // present in the file.
            foreach (XmlNode nDecalage in nListeDecalages)
            {
                DecalageHoraire dec = new DecalageHoraire();
                dec.DateHeure = LireBaliseXml<DateTime>(nDecalage, "DateHeure");
                dec.Decalage = LireBaliseXml<Int32>(nDecalage, "Decalage");
                _decalagesHoraires.Add(dec);
            }
            foreach (XmlNode nVoie in nListeVoie)
            {
                // XML channels beyond the existing count are ignored, and existing channels beyond
                // the XML count keep their current settings.
                if (vVoieCourante >= Voies.Count)
                    break;
                Voie vVoie = Voies[vVoieCourante];
                vVoie.Nom = LireBaliseXml<string>(nVoie, "Nom");
                vVoie.CodeAppareil = LireBaliseXml<Int32>(nVoie, "CodeAppareil");
                vVoie.CodeSonde = LireBaliseXml<Int32>(nVoie, "CodeSonde");
                vVoie.Unite.Code = LireBaliseXml<Protocoles.Norneren.Module.Unites>(nVoie, "Unite");
                vVoie.Enregistrer = LireBaliseXml<bool>(nVoie, "Enregistrer");
                vVoie.Visible = LireBaliseXml<bool>(nVoie, "Afficher");
                // Both thresholds take the same combined flag written by EnregistrerConfiguration.
                vVoie.SeuilBas.Activer = LireBaliseXml<bool>(nVoie, "ActiverSeuils");
                vVoie.SeuilHaut.Activer = LireBaliseXml<bool>(nVoie, "ActiverSeuils");
                vVoie.SeuilBas.Valeur = LireBaliseXml<Single>(nVoie, "SeuilBas");
                vVoie.SeuilHaut.Valeur = LireBaliseXml<Single>(nVoie, "SeuilHaut");
                vVoie.Convertir = LireBaliseXml<Boolean>(nVoie, "Convertir");
                vVoie.UniteConversion.Code = LireBaliseXml<Protocoles.Norneren.Module.Unites>(nVoie, "UniteConversion");
                vVoie.UniteConversion.Designation = LireBaliseXml<string>(nVoie, "UniteLibrePC");
                // Decodes the Base64 text back into the digit bytes.
                vVoie.UniteConversion.Digits = Convert.FromBase64String(LireBaliseXml<string>(nVoie, "UniteLibreAppareil"));
                vVoie.ConversionMin = LireBaliseXml<Single>(nVoie, "ConvertionMin");
                vVoie.ConversionMax = LireBaliseXml<Single>(nVoie, "ConvertionMax");
                vVoieCourante++;
            }
            return vReturn;
        }
        /// <summary>
        /// Reads the text of a named child element and converts it to T. A null parent or a missing
        /// element gives default(T).
        /// </summary>
        private T LireBaliseXml<T>(XmlNode nNoeudParent, string nNomBalise)
        {
            T value = default(T);
            if (nNoeudParent != null)
            {
                XmlNode node = nNoeudParent.SelectSingleNode(nNomBalise);
                if (node != null)
                {
                    // The type test runs on default(T). Value types box to a real instance that
                    // matches DateTime or Enum, while for string the null default falls through to
                    // Convert.ChangeType.
                    if (value is DateTime)
                        value = (T)Convert.ChangeType((new DateTime(Convert.ToInt64(node.InnerText))), typeof(T));
                    else if (value is Enum)
                        value = (T)Enum.Parse(typeof(T), node.InnerText);
                    else
                        value = (T)Convert.ChangeType(node.InnerText, typeof(T));
                }
            }
            return value;
        }
        /// <summary>
        /// Retourne le nombre de VOIE INTERNE d'un type d'appareil donné
        /// </summary>
        internal int NbVoieInterne()
        {
            // Codes not listed in the switch give 0 internal channels.
            int ret = 0;
            switch (_codeAppareil)
            {
                // pH--
                case 1629881280:
                    ret = 2;
                    break;
                // ph-
                case 1629799840:
                    ret = 1;
                    break;
                // ph
                case 1629799296:
                    ret = 0;
                    break;
                // LT-
                case 1629881024:
                    ret = 2;
                    break;
                // LT
                case 1629799584:
                    ret = 1;
                    break;
                // T
                case 1629799040:
                    ret = 0;
                    break;
                // HPT BARO
                case 1629618976:
                    ret = 3;
                    break;
                // HPT
                case 1629537696:
                    ret = 1;
                    break;
                // PT
                case 1629537152:
                    ret = 0;
                    break;
                // HPT BARO
                case 1629618720:
                    ret = 3;
                    break;
                // HPT
                case 1629537440:
                    ret = 1;
                    break;
                // PT
                case 1629536896:
                    ret = 0;
                    break;
                // DL oeil
                case 1630765344:
                    ret = 1;
                    break;
                // DL BuBu
                case 1630585792:
                    ret = 0;
                    break;
                // DL & ACCELEROMETRE oeil
                case 1630783424:
                    ret = 4;
                    break;
                // DL oeil
                case 1630553920:
                    ret = 1;
                    break;
                // DL oeil
                case 1630555456:
                    ret = 1;
                    break;
                // DL & ACCELEROMETRE BuBu
                case 1630782880:
                    ret = 3;
                    break;
            }
            // The result depends only on the device code, not on the channels currently in Voies.
            return ret;
        }


    }
}
