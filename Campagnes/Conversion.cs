/*
 * Converts numeric readings from one unit code to another with the linear rule value × coefficient
 * + offset. A private static table, built once when the type is first used, holds one Conversion
 * per ordered pair of units that can be converted. Each entry is made through Creer, which calls
 * the public constructor while the table is still null and then writes the coefficient and offset
 * directly. The public constructor later looks its pair up in that table and copies the matched
 * numbers into the new object. ConvertirValeur applies them to double or float values and passes
 * NaN through unchanged, and no member changes the numbers after construction.
 */
using System;
using System.Linq;
using static Protocoles.Norneren.Module;

namespace Campagnes
{
    // Classe permettant la conversion d'une unité en une autre
    public class Conversion
    {                                                                                                           //ARCHITECTURE DU FICHIER : 
        // 1/ Déclaration des attributs privés.
        private Unites _source = default(Unites), _destination = default(Unites);

        /// <summary>
        /// These defaults give the identity mapping x × 1 + 0. A table entry holds them until the
        /// initializer in Creer overwrites them, and a public instance keeps them whenever the
        /// table is still null, because the constructor then skips its lookup.
        /// </summary>
        private double _coefficient = 1.0, _offset = 0.0;

        /// <summary>
        /// Code of the unit that input values are read in, taken from the first constructor
        /// argument; it is the source half of the key that table entries are matched on.
        /// </summary>
        public Unites UniteSource { get { return _source; } }
        /// <summary>
        /// Code of the unit that results are expressed in; together with UniteSource it forms the
        /// ordered pair looked up in the table, so source and destination are never
        /// interchangeable.
        /// </summary>
        public Unites UniteDestination { get { return _destination; } }

        /// <summary>
        /// Multiplier applied to the input. It reads 0 when the public constructor found no table
        /// entry for the pair, and that is the visible sign of an unlisted conversion.
        /// </summary>
        public double Coefficient { get { return _coefficient; } }
        /// <summary>
        /// Value added after multiplying. In the table it is nonzero only in temperature entries,
        /// whose scales have different zero points, such as 32 for Temperature_C to Temperature_F
        /// or 273.15 for Temperature_C to Temperature_K.
        /// </summary>
        public double Offset { get { return _offset; } }

        /// <summary>
        /// Codes des sondes (Voie.CodeSonde) ; 0 : aucune sonde
        /// </summary>
        public enum CodeSonde { Aucune = 0, Interne = 1, Pression1 = 2, Pression2 = 3 }

        // Note : Ajouter les attributs de facteurs de conversions dans _tableauConversion.

        #region 2/ Constructeurs
        //Nécessite : deux unités existantes
        public Conversion(Unite uUniteSource, Unite uUniteDestination)
        {
            // Only the Code of each Unite is kept, and the lookup below matches on these codes.
            // The codes are set before the null check so that objects built by Creer during table
            // initialization still carry their pair even though their lookup is skipped.
            this._source = uUniteSource.Code;
            // The destination code is stored unconditionally as well, so UniteDestination is valid
            // for every instance, including an instance whose pair is unknown.
            this._destination = uUniteDestination.Code;

            //On vérifie quand on ne construit pas le tableau des conversions, sinon on se retrouve avec ceux de base vide. --> appel de constructeur en boucle.
            if (Conversion._tableauConversion != default(Conversion[]))
            {
                //Si les unités différentes, on récupère le coefficient de conversion
                if (uUniteSource != uUniteDestination)
                {
                    // Linear scan of the static table for the first entry whose source and
                    // destination codes both match. Nothing chains through an intermediate unit,
                    // so a pair converts only if it is listed explicitly in that direction. For
                    // example, Pression_Bar to Pression_kPa finds the entry with coefficient 100,
                    // while Longueur_mm to Surface_m2 finds nothing and uChoix stays null. If two
                    // entries ever shared a pair, the earlier one in the array would win.
                    Conversion uChoix = _tableauConversion.Where(conv => (conv.UniteSource == uUniteSource.Code) && (conv.UniteDestination == uUniteDestination.Code)).FirstOrDefault();
                    // Conversion is a class, so FirstOrDefault yields null when no entry matched;
                    // the comparison with default(Conversion) is that null test.
                    if (uChoix != default(Conversion))
                    {
                        // Copies the numbers rather than keeping a reference to the table entry,
                        // so each instance owns its own coefficient and offset. Traced for
                        // Temperature_F to Temperature_C: coefficient 5/9.0 ≈ 0.5556 and offset
                        // -5/9.0 × 32 ≈ -17.78, so 212 × 0.5556 - 17.78 gives 100.
                        this._coefficient = uChoix.Coefficient;
                        // The offset comes from the same entry as the coefficient. For
                        // Temperature_K to Temperature_F it is -273.15 × 1.8 + 32 = -459.67, so 0
                        // K converts to -459.67. For Temperature_F to Temperature_K it is 273.15 -
                        // 17.78 ≈ 255.37, so 32 gives 17.78 + 255.37 = 273.15.
                        this._offset = uChoix.Offset;
                    }
                    //Sinon, conversion inconnue : coefficient et offset nuls.
                    else
                    {
                        // With a zero coefficient and a zero offset, ConvertirValeur returns 0 for
                        // every finite input and NaN for NaN or infinite input. A Coefficient of 0
                        // is therefore how this case can be recognized after construction, because
                        // a result of 0 alone looks the same as a real zero reading.
                        this._coefficient = 0;
                        // The offset is zeroed together with the coefficient, so both numbers
                        // describe the unknown pair even though the field already held 0.0 from
                        // its initializer.
                        this._offset = 0;
                    }
                }
                else //Si les unités sont les mêmes, on retourne l'unité source
                {
                    // Reached when the two Unite arguments compare equal under the != operator of
                    // Unite, before any lookup. The table has no entry from a unit to itself, so
                    // this branch is the only source of the identity mapping for matching units.
                    this._coefficient = 1;
                    // With coefficient 1 and offset 0, x × 1 + 0 returns x itself, for example
                    // 12.5 stays 12.5.
                    this._offset = 0;
                }
            }
        }

        // Constructeurs privés : utiles seulement pour la construction des conversions internes
        private static Conversion Creer(Unites uUniteSource, Unites uUniteDestination, double cCoefficient, double oOffset)
        {
            // Runs only inside the initializer of _tableauConversion. At that moment the static
            // field is still null, because C# assigns it only after the whole array expression has
            // been evaluated, so the constructor skips its lookup instead of reading a half-built
            // table. The object initializer then overwrites the default coefficient and offset
            // with the given numbers. Each entry is a separate object, so the reverse direction
            // needs its own Creer call, which the table provides for every listed pair.
            return new Conversion(new Unite(uUniteSource), new Unite(uUniteDestination)) { _offset = oOffset, _coefficient = cCoefficient };
        }
        #endregion

        #region 3/ Méthode de conversion
        /// <summary>
        /// Calcule la nouvelle valeur convertie
        /// </summary>
        /// <param name="vValeur">Valeur a convertir</param>
        /// <returns>Valeur calculée. Double.NaN dans certains cas.</returns>
        public double ConvertirValeur(double vValeur)
        {
            // The result starts as NaN, so a NaN input falls through to the return unchanged.
            double valeur = Double.NaN;
            // Only a non-NaN input is converted. Infinities pass this test: with a nonzero
            // coefficient they stay infinite, while the zero coefficient of an unknown pair turns
            // Infinity × 0 into NaN.
            if (!Double.IsNaN(vValeur))
            {
                // Applies the linear rule of the table. Celsius to Fahrenheit uses 9/5.0 and 32,
                // so 25 gives 25 × 1.8 + 32 = 77. Pression_PSI to Pression_kPa uses 6.89475 and 0,
                // so 10 gives 68.9475. Temps_min to Temps_s uses 60, so 2.5 gives 150.
                valeur = vValeur * _coefficient + _offset;
            }
            // Returns NaN for NaN input and the converted value otherwise.
            return valeur;
        }

        /// <summary>
        /// Calcule la nouvelle valeur convertie
        /// </summary>
        /// <param name="vValeur">Valeur a convertir</param>
        /// <returns>Valeur calculée. Float.NaN dans certains cas.</returns>
        public float ConvertirValeur(float vValeur)
        {
            // Keeps the same NaN-in, NaN-out contract as the double overload, at single precision.
            float valeur = float.NaN;
            if (!float.IsNaN(vValeur))
            {
                // The float input is promoted to double because _coefficient and _offset are
                // doubles, so the product and the sum are computed in double precision. Only the
                // final result is narrowed to float. For example, 37f from Celsius to Fahrenheit
                // gives 37 × 1.8 + 32 = 98.6 in double, which is then stored as the nearest float,
                // since 98.6 has no exact binary form.
                valeur = Convert.ToSingle((vValeur * _coefficient + _offset));
            }
            // NaN when the input was NaN, otherwise the narrowed result.
            return valeur;
        }
        #endregion

        //Affichage de 1 à 4 chiffres après la virgule
        public override string ToString(){ return string.Format("Coeff : {0:0.0###} - Offset : {1:0.0###}", _coefficient, _offset); }

        #region 4/ Tableaux de conversions. 
        //ATTENTION, pour que les conversions soient réciproques, il faut créer une nouvel objet. --> Pas de référence sur l'objet
        //Pour cela, on stocke dans ce tableaux : Unite source, Unite destination, coefficient, offset

        /* EXEMPLE : Fahrenheit -> Celsius (0°F -> -17,78°)
         * Celsius -> Fahrenheit (0°F -> +32°)
         * 0°F -> 0°C, 0°C -> 32°F. On a donc deux unités différentes mais une même valeur, on retrouve un produit en croix classique.
         * c est le coefficient, o l'offset
         * 
         * Celsius = (Fahrenheit -32)* (5/9) --> Unité destination/Unité source
         * Fahrenheit = Celsius * (9/5) + 32
         *              ^_____________^
         *                  c       ^offset
        * On retrouve C = Fa * c + o, avec le bon ratio, et le bon offset à ajouter, vérifié en faisant un développement
        * 
        * Le tableau s'utilisera comme ceci : SI(Unite_Source == Unite_Demandee) THEN retourner Coefficient*Source+Offset
        * Le coefficient multiplie la source (comme vu plus haut). L'offset est ajouté/soustrait/.... à la valeur.
         */
        //Initialisation du tableau de conversion. On ajoute ici les conversions.
        private static Conversion[] _tableauConversion = new[]
                                                       {
                                                           #region Conversions températures                                //http://pro-met.net/outils.php#temp
                                                           Creer(Unites.Temperature_C, Unites.Temperature_F, 9 / 5.0, 32),
                                                           Creer(Unites.Temperature_C, Unites.Temperature_K, 1, 273.15),

                                                           Creer(Unites.Temperature_F, Unites.Temperature_C, 5 / 9.0, -5 / 9.0 * 32),
                                                           Creer(Unites.Temperature_F, Unites.Temperature_K, 5 / 9.0, 273.15 - 5 / 9.0 * 32),

                                                           Creer(Unites.Temperature_K, Unites.Temperature_C, 1, -273.15),
                                                           Creer(Unites.Temperature_K, Unites.Temperature_F, 1.8, -273.15 * 1.8 + 32),
                                                           #endregion
                                                           #region Conversions écarts de températures
                                                           Creer(Unites.ETRF_C, Unites.ETRF_FD, 9/5.0, 0),
                                                           Creer(Unites.ETRF_FD, Unites.ETRF_C, 5/9.0, 0),
                                                           #endregion
                                                           #region Conversions températures point de rosée et humide
                                                           Creer(Unites.Temperature_point_rosée_C, Unites.Temperature_point_rosée_F, 9 / 5.0, 32),
                                                           Creer(Unites.Temperature_point_rosée_F, Unites.Temperature_point_rosée_C, 5 / 9.0, -5 / 9.0 * 32),

                                                           Creer(Unites.Temperature_humide_C, Unites.Temperature_humide_F, 9 / 5.0, 32),
                                                           Creer(Unites.Temperature_humide_F, Unites.Temperature_humide_C, 5 / 9.0, -5 / 9.0 * 32),
                                                           #endregion
                                                           #region Conversion Pressions                                     //http://fr.convertworld.com/conversion-unites-Pression.html
                                                           Creer(Unites.Pression_Bar,Unites.Pression_PSI,14.504,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_kPa,100,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_inH2O,401.46,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_mBar,1000,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_hPa,1000,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_MmHg,750.06,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_mmH2O,10197.1,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_daPa,10000,0),
                                                           Creer(Unites.Pression_Bar,Unites.Pression_Pascals,100000,0),

                                                           Creer(Unites.Pression_PSI,Unites.Pression_Bar,0.0689,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_kPa,6.89475,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_inH2O,27.68,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_mBar,68.9475,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_hPa,68.9475,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_MmHg,51.715,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_mmH2O,703.07,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_daPa,689.4757,0),
                                                           Creer(Unites.Pression_PSI,Unites.Pression_Pascals,6894.75,0),

                                                           Creer(Unites.Pression_kPa,Unites.Pression_Bar,0.01,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_PSI,0.145,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_inH2O,4.01,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_mBar,10,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_hPa,10,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_MmHg,7.5,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_mmH2O,101.97,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_daPa,100,0),
                                                           Creer(Unites.Pression_kPa,Unites.Pression_Pascals,1000,0),

                                                           Creer(Unites.Pression_inH2O,Unites.Pression_Bar,0.00249,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_PSI,0.0361,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_kPa,0.249089,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_mBar,2.49089,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_hPa,2.49089,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_MmHg,1.8683,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_mmH2O,25.4,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_daPa,24.90889,0),
                                                           Creer(Unites.Pression_inH2O,Unites.Pression_Pascals,249.089,0),

                                                           Creer(Unites.Pression_mBar,Unites.Pression_Bar,0.001,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_PSI,0.0145,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_kPa,0.1,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_inH2O,0.401,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_hPa,1,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_MmHg,0.75,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_mmH2O,10.197,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_daPa,10,0),
                                                           Creer(Unites.Pression_mBar,Unites.Pression_Pascals,100,0),

                                                           Creer(Unites.Pression_hPa,Unites.Pression_Bar,0.001,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_PSI,0.0145,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_kPa,0.1,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_inH2O,0.401,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_mBar,1,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_MmHg,0.75,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_mmH2O,10.197,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_daPa,10,0),
                                                           Creer(Unites.Pression_hPa,Unites.Pression_Pascals,100,0),

                                                           Creer(Unites.Pression_MmHg, Unites.Pression_Bar, 0.00133,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_PSI, 0.0193,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_kPa, 0.13332,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_inH2O, 0.535,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_mBar, 1.3332,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_hPa, 1.3332,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_mmH2O, 13.595,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_daPa, 13.332,0),
                                                           Creer(Unites.Pression_MmHg, Unites.Pression_Pascals, 133.32,0),

                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_Bar, 0.0000980,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_PSI, 0.00142,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_kPa, 0.00980665,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_inH2O, 0.039,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_mBar, 0.0980665,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_hPa, 0.0980665,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_MmHg, 0.0735,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_daPa, 0.980665,0),
                                                           Creer(Unites.Pression_mmH2O, Unites.Pression_Pascals, 9.80665,0),

                                                           Creer(Unites.Pression_daPa, Unites.Pression_Bar, 0.0001,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_PSI, 0.00145,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_kPa, 0.01,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_inH2O, 0.040146,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_mBar, 0.1,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_hPa, 0.1,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_MmHg, 0.075006,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_mmH2O, 1.0197,0),
                                                           Creer(Unites.Pression_daPa, Unites.Pression_Pascals, 10,0),

                                                           Creer(Unites.Pression_Pascals, Unites.Pression_Bar, 0.00001,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_PSI, 0.000145,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_kPa, 0.001,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_inH2O, 0.00401,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_mBar, 0.01,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_hPa, 0.01,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_MmHg, 0.0075,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_mmH2O, 0.10197,0),
                                                           Creer(Unites.Pression_Pascals, Unites.Pression_daPa, 0.1,0),
                                                           #endregion
                                                           #region Conversion Vitesses
                                                           Creer(Unites.Vitesse_m_s,Unites.Vitesse_pi_min,196.850394,0),
                                                           Creer(Unites.Vitesse_m_s,Unites.Vitesse_km_h,3.6,0),
                                                           Creer(Unites.Vitesse_m_s,Unites.Vitesse_miles_h,2.24,0),
                                                           Creer(Unites.Vitesse_m_s,Unites.Vitesse_m_min,60.0,0),
                                                           Creer(Unites.Vitesse_m_s,Unites.Vitesse_pouces_min,2362.20472,0),

                                                           Creer(Unites.Vitesse_pi_min,Unites.Vitesse_m_s,0.00508,0),
                                                           Creer(Unites.Vitesse_pi_min,Unites.Vitesse_km_h,0.01828,0),
                                                           Creer(Unites.Vitesse_pi_min,Unites.Vitesse_miles_h,0.01136,0),
                                                           Creer(Unites.Vitesse_pi_min,Unites.Vitesse_m_min,0.3048,0),
                                                           Creer(Unites.Vitesse_pi_min,Unites.Vitesse_pouces_min,12.0,0),

                                                           Creer(Unites.Vitesse_km_h,Unites.Vitesse_m_s,0.2777,0),
                                                           Creer(Unites.Vitesse_km_h,Unites.Vitesse_pi_min,54.6806,0),
                                                           Creer(Unites.Vitesse_km_h,Unites.Vitesse_miles_h,0.62137,0),
                                                           Creer(Unites.Vitesse_km_h,Unites.Vitesse_m_min,16.6666,0),
                                                           Creer(Unites.Vitesse_km_h,Unites.Vitesse_pouces_min,656.1679,0),

                                                           Creer(Unites.Vitesse_miles_h,Unites.Vitesse_m_s,0.44704,0),
                                                           Creer(Unites.Vitesse_miles_h,Unites.Vitesse_pi_min,88,0),
                                                           Creer(Unites.Vitesse_miles_h,Unites.Vitesse_km_h,1.6093,0),
                                                           Creer(Unites.Vitesse_miles_h,Unites.Vitesse_m_min,26.8224,0),
                                                           Creer(Unites.Vitesse_miles_h,Unites.Vitesse_pouces_min,1056.0,0),

                                                           Creer(Unites.Vitesse_m_min,Unites.Vitesse_m_s,1/60.0,0),
                                                           Creer(Unites.Vitesse_m_min,Unites.Vitesse_pi_min,3.28083989,0),
                                                           Creer(Unites.Vitesse_m_min,Unites.Vitesse_km_h,0.06,0),
                                                           Creer(Unites.Vitesse_m_min,Unites.Vitesse_miles_h,0.03728,0),
                                                           Creer(Unites.Vitesse_m_min,Unites.Vitesse_pouces_min,39.3700787,0),

                                                           Creer(Unites.Vitesse_pouces_min,Unites.Vitesse_m_s,0.00042333,0),
                                                           Creer(Unites.Vitesse_pouces_min,Unites.Vitesse_pi_min,0.083333,0),
                                                           Creer(Unites.Vitesse_pouces_min,Unites.Vitesse_km_h,0.001524,0),
                                                           Creer(Unites.Vitesse_pouces_min,Unites.Vitesse_miles_h,0.00094697,0),
                                                           Creer(Unites.Vitesse_pouces_min,Unites.Vitesse_m_min,0.0254,0),
                                                           #endregion
                                                           #region Conversion Débits
                                                           Creer(Unites.Debit_m3_h,Unites.Debit_l_s,1/3.6,0),
                                                           Creer(Unites.Debit_m3_h,Unites.Debit_cfm,0.58859784284,0),
                                                           Creer(Unites.Debit_m3_h,Unites.Debit_m3_s,1/3600.0,0),

                                                           Creer(Unites.Debit_l_s,Unites.Debit_m3_h,3.6,0),
                                                           Creer(Unites.Debit_l_s,Unites.Debit_cfm,2.11919480108,0),
                                                           Creer(Unites.Debit_l_s,Unites.Debit_m3_s,0.001,0),

                                                           Creer(Unites.Debit_cfm,Unites.Debit_m3_h,1.69895287958,0),
                                                           Creer(Unites.Debit_cfm,Unites.Debit_l_s,0.47187733732,0),
                                                           Creer(Unites.Debit_cfm,Unites.Debit_m3_s,0.0004719313554444444,0),

                                                           Creer(Unites.Debit_m3_s,Unites.Debit_m3_h,3600.0,0),
                                                           Creer(Unites.Debit_m3_s,Unites.Debit_l_s,1000.0,0),
                                                           Creer(Unites.Debit_m3_s,Unites.Debit_cfm,2118.95223421,0),
                                                           #endregion
                                                           #region Conversions degré heure
                                                           Creer(Unites.Degré_heure,Unites.Minute_heure,60.0,0),
                                                           Creer(Unites.Degré_heure,Unites.Degré_minute,60.0,0),

                                                           Creer(Unites.Minute_heure,Unites.Degré_heure,1/60.0,0),
                                                           Creer(Unites.Minute_heure,Unites.Degré_minute,1,0),

                                                           Creer(Unites.Degré_minute,Unites.Degré_heure,1/60.0,0),
                                                           Creer(Unites.Degré_minute,Unites.Minute_heure,1,0),
                                                           #endregion
                                                           #region Conversions tension et courant
                                                           Creer(Unites.Tension_mV,Unites.Tension_V,0.001,0),
                                                           Creer(Unites.Tension_V,Unites.Tension_mV,1000,0),

                                                           Creer(Unites.Courant_mA,Unites.Courant_A,0.001,0),
                                                           Creer(Unites.Courant_A,Unites.Courant_mA,1000,0),
                                                           #endregion
                                                           #region Conversion Surfaces
                                                           Creer(Unites.Surface_pi2,Unites.Surface_m2,0.092903,0),
                                                           Creer(Unites.Surface_m2,Unites.Surface_pi2,10.763909,0),
                                                           #endregion
                                                           #region Conversions puissance et énergie
                                                           Creer(Unites.Puissance_W,Unites.Puissance_kW,0.001,0),
                                                           Creer(Unites.Puissance_kW,Unites.Puissance_W,1000,0),

                                                           Creer(Unites.Energie_Wh,Unites.Energie_kWh,0.001,0),
                                                           Creer(Unites.Energie_Wh,Unites.Energie_MWh,1e-06,0),
                                                           Creer(Unites.Energie_kWh,Unites.Energie_Wh,1000,0),
                                                           Creer(Unites.Energie_kWh,Unites.Energie_MWh,0.001,0),
                                                           Creer(Unites.Energie_MWh,Unites.Energie_kWh,1000,0),
                                                           Creer(Unites.Energie_MWh,Unites.Energie_Wh,1e+06,0),
                                                           #endregion
                                                           #region //Conversions secondes
                                                           Creer(Unites.Temps_s,Unites.Temps_min,0.016667,0),
                                                           Creer(Unites.Temps_s,Unites.Temps_h,0.0002778,0),

                                                           Creer(Unites.Temps_min,Unites.Temps_s,60.0,0),
                                                           Creer(Unites.Temps_min,Unites.Temps_h,0.016667,0),
                                                           
                                                           Creer(Unites.Temps_h,Unites.Temps_s,3600.0,0),
                                                           Creer(Unites.Temps_h,Unites.Temps_min,60.0,0),
                                                           #endregion
                                                           #region Conversions longueurs
                                                           Creer(Unites.Longueur_mm,Unites.Longueur_pouces,0.03937,0),
                                                           Creer(Unites.Longueur_mm,Unites.Longueur_m,0.001,0),

                                                           Creer(Unites.Longueur_pouces,Unites.Longueur_mm,25.4,0),
                                                           Creer(Unites.Longueur_pouces,Unites.Longueur_m,0.0254,0),

                                                           Creer(Unites.Longueur_m,Unites.Longueur_mm,1000.0,0),
                                                           Creer(Unites.Longueur_m,Unites.Longueur_pouces,39.37,0),
                                                           #endregion
                                                       };

        #endregion

    }

}
