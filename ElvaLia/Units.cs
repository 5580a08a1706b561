/*
 * Defines unit codes as an enumeration grouped in numeric blocks by physical quantity, and builds
 * tables indexed by those codes. Static initializers each build one table: the ordered list for
 * the unit picker, a 255-slot array of display labels, and a 194 by 194 conversion grid whose
 * cells hold a factor in X and an offset in Y. The grid cells are read as value * X + Y, as the
 * Celsius-to-Fahrenheit cell (1.8, 32) shows. DesignUnite reads the label array.
 * GetPrecisionParDefaut picks a decimal count that Formats turns into a numeric pattern. All three
 * tables are public and mutable, so any caller's change is seen by later lookups.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ElvaLia
{
    /// <summary>
    /// Static fields are filled by their initializers in textual order when the type is first used.
    /// None of the three builders reads another field, so their declaration order does not matter.
    /// </summary>
    public static class Units
    {
        /// <summary>Enumération des unités génériques.</summary>
        public enum UnitesGenerales
        {
            /* 0  : NoUnit */
            NoUnit = 0,
            /* 1  : % - Pourcentage humidité */
            Pourcentage_Humidite = 1,
            /* 2  : W/m²/K - W.m-2.K-1 */
            W_m2K = 2,   // Edge glazing conductivity
            /* 3  : Libre */
            Libre = 3,

            /* 15 : Inconnu */
            Inconnu = 15,

            /* Échelles de température [16 - 31]*/
            C = 16,
            /// <summary>
            /// Codes 16 to 18, together with the dew-point and wet-bulb pairs 35 to 38, are the
            /// only rows with non-zero offsets in the conversion grid, because these scales do not
            /// share a zero point.
            /// </summary>
            F = 17,
            K = 18,
            /// <summary>
            /// Temperature differences convert by factor alone. 10 Δ °C becomes 10 * 1.8 + 0 = 18 Δ
            /// °F, with no 32 added as there is for code 16.
            /// </summary>
            Delta_T_C = 19,
            Delta_T_F = 20,

            /* Échelles d'humidité [32 - 47]*/
            HR = 32,
            g_Kg = 33,
            Kj_Kg = 34,
            /// <summary>
            /// The Td and Tw codes convert only within their own pair, using the same 1.8 and 32
            /// constants as plain temperatures. The cell from a Td code to a Tw code stays (0, 0).
            /// </summary>
            C_Td = 35,   // Point de rosé
            F_Td = 36,  // Dew point (temperature)
            C_Tw = 37,   // wet-bulb temperature // Thermometre humide
            F_Tw = 38,  // wet-bulb temperature

            /* Échelles de Pressions [48-79]*/
            bar = 48,
            /// <summary>
            /// The ten pressure codes 48 to 57 are fully linked in the grid, and every cell has a
            /// zero offset. For example, 2 bar gives 2 * 14.504 = 29.008 PSI.
            /// </summary>
            PSI = 49,
            kPa = 50,
            inWg = 51,
            hPa = 52,
            mbar = 53,
            mmHg = 54,
            mmH2O = 55,
            daPa = 56,
            Pa = 57,

            /* Échelles vitesses [64-79] */     
            m_s = 64,
            /// <summary>
            /// Speed codes 64 to 67 are linked in the grid with codes 99 and 100 (m/min, in/min),
            /// even though those two are numbered in the rotation block.
            /// </summary>
            fpm = 65,   // feets per minutes
            km_h = 66,
            mph = 67,
            
            /* Échelles débits [80-95]*/
            m3_h = 80,
            /// <summary>
            /// Only m³/h, l/s, cfm and m³/s convert among themselves. Nm³/h (84) and code 85 have
            /// no cells except the diagonal, so their off-diagonal cells stay (0, 0).
            /// </summary>
            l_s = 81,
            cfm = 82,
            m3_s = 83,
            Nm3_h = 84,
            dam3_h = 85,

            /* Échelles de vitesses de rotation [96-111]*/
            Hz = 96,
            tr_min = 97,
            rpm = 98,
            /// <summary>
            /// m/min and in/min have no grid cells with Hz, tr/min or rpm. They convert only with
            /// the speed codes and with each other.
            /// </summary>
            m_min = 99,
            in_min = 100,

            /* Échelles de composition [112-127]*/
            ppm = 112,
            /// <summary>
            /// Only mg/m³ with g/m³, and mg/kWh with g/kWh, have conversion cells. ppm, g/GJ and
            /// both percentages keep (0, 0) everywhere except the diagonal.
            /// </summary>
            mg_m3 = 113,
            mg_kWh = 114,
            g_kWh = 115,
            g_GJ = 116,
            g_m3 = 117,
            pourcentage = 118,
            pourcentage_LIE = 119,

            /* Échelles d'éclairement, efficacité lumineuse [128-143]*/
            lux = 128,
            /// <summary>
            /// lux and fc convert both ways with factors 0.092903 and 10.763909. W/m² (130) has no
            /// cell with either of them.
            /// </summary>
            fc = 129,
            W_m2 = 130,

            /* Échelles d'éclairement énergétique 
             * (En W/m²) */
            /* Échelles de ratios sans dimension */
            dB = 144,

            /* Échelles de grandeurs électriques */
            mV = 160,
            /// <summary>
            /// mV converts with V, and µA, mA and A convert with one another. Ohms (165) maps only
            /// to itself.
            /// </summary>
            V = 161,
            uA = 162,
            mA = 163,
            A = 164,
            ohms = 165,

            /* Confort thermique */
            wbgt = 176,

            /* Conductivité thermique */
            W_m2_K = 177,
            /// <summary>
            /// This code is distinct from code 1 but shares its "%" label and its one-decimal
            /// precision. It is left out of the unit picker list.
            /// </summary>
            pourcentage_Humidite = 193,
            /// <summary>
            /// Used as both dimensions of the conversion grid, so every code used as a grid index
            /// must be below 194. Its own label slot keeps the default "n.a.".
            /// </summary>
            max_units = 194, // limite du tableau de trad d'unites
            
            /// <summary>
            /// At 255 this code lies outside both the label array (indices 0 to 254) and the grid.
            /// DesignUnite's bounds check makes it fall back to the enum name "Comptage".
            /// </summary>
            Comptage = 255,
        }

        /// <summary>La liste des unités aussitôt définies et supposées, dans sa version ordonnée
        /// pour l'affichage de la combo-box qui permet de changer la valeur de l'unité.</summary>
        public static List<UnitesGenerales> ListeUnitesOrdonnees = MakelisteOrdonneeUnites();

        /// <summary>Le nombre des unités filaires définies dans la spécification.</summary>
        public const int MAX_UNITES_FILAIRES = 31;

        /// <summary>La liste des traductions 
        /// de la nomenclature de toutes les unites, et des unités libres,
        /// classées dans l'ordre alphabétiques, et se référencée par :<ul>
        /// <li/> l'unité aiguillée de la série concernée, si elle existe ;
        /// <li/> l'unité native de la série concernée, si l'unité aiguillée est inexistante ou = NoUnit ;
        /// <li/> l'unité depuis l'éditeur de voie, lorsqu'une unité libre est choisie par l'utilisateur ;
        /// <li/> l'unité complète de la voie, lorsque l'unité Plage des valeurs utilise le séparateur &lt; ou &gt; ;
        /// <li/> l'unité choisie pour l'axe\échelle des ordonnées, suivant les paramètres saisis dans l'éditrice de voie. </ul></summary>
        public static string[] tradUnites = InitTraductionUnites();

        /// <summary>Retourne dans un tableau de 255 éléments, la liste des traductions 
        /// de la nomenclature de toutes les unites, et des unités libres,
        /// classées dans l'ordre alphabétiques, et se référencée par :<ul>
        /// <li/> l'unité aiguillée de la série concernée, si elle existe ;
        /// <li/> l'unité native de la série concernée, si l'unité aiguillée est inexistante ou = NoUnit ;
        /// <li/> l'unité depuis l'éditeur de voie, lorsqu'une unité libre est choisie par l'utilisateur ;
        /// <li/> l'unité complète de la voie, lorsque l'unité Plage des valeurs utilise le séparateur &lt; ou &gt; ;
        /// <li/> l'unité choisie pour l'axe\échelle des ordonnées, suivant les paramètres saisis dans l'éditrice de voie. </ul></summary>
        public static string[] InitTraductionUnites()
        {
            // 255 slots allow any code from 0 to 254 as an index, which is wider than the 194 used
            // by the conversion grid.
            string[] trad = new string[255];
            for (int i = 0; i < trad.Length; i++)
            {
                // Every slot starts as "n.a.", so a code with no entry below, such as 21 or 194,
                // still yields a non-empty label rather than null. DesignUnite then shows "n.a."
                // for it instead of the enum name.
                trad[i] = "n.a.";
            }

            /* 0  : NoUnit */
            trad[(int)Units.UnitesGenerales.NoUnit] = "None";
            /* 1  : %,  %C/ % RH, % R.H */
            trad[(int)Units.UnitesGenerales.Pourcentage_Humidite] = "%";
            /* 2  : W/m²/K */
            trad[(int)Units.UnitesGenerales.W_m2K] = "W/m²/K";
            /* 3  : Libre */
            trad[(int)Units.UnitesGenerales.Libre] = "Free";

            /* 15 : n.a. */
            trad[(int)Units.UnitesGenerales.Inconnu] = "n.a.";

            /* Échelles de température */
            /* 16 : °C */
            trad[(int)Units.UnitesGenerales.C] = "°C";
            /* 17 : °F */
            trad[(int)Units.UnitesGenerales.F] = "°F";
            /* 18 : K */
            trad[(int)Units.UnitesGenerales.K] = "K";
            /* 19 : Δ °C */
            trad[(int)Units.UnitesGenerales.Delta_T_C] = "Δ °C";
            /* 20 : Δ °F */
            trad[(int)Units.UnitesGenerales.Delta_T_F] = "Δ °F";

            /* Échelles d'humidité */
            /* 32 : %RH */
            trad[(int)Units.UnitesGenerales.HR] = "%RH";   // "HR %"
            /* 33 : g/kg */
            trad[(int)Units.UnitesGenerales.g_Kg] = "g/kg";
            /* 34 : kJ/kg */
            trad[(int)Units.UnitesGenerales.Kj_Kg] = "kJ/kg";
            /*35 : °C Td */
            trad[(int)Units.UnitesGenerales.C_Td] = "°C Td";
            /*36 : °F Td */
            trad[(int)Units.UnitesGenerales.F_Td] = "°F Td";
            /*37 : °C Tw */
            trad[(int)Units.UnitesGenerales.C_Tw] = "°C Tw";
            /*38 : °F Tw */
            trad[(int)Units.UnitesGenerales.F_Tw] = "°F Tw";

            /* Échelles de pression */
            /* 48 : bar */
            trad[(int)Units.UnitesGenerales.bar] = "bar";
            /* 49 : PSI */
            trad[(int)Units.UnitesGenerales.PSI] = "PSI";
            /* 50 : kPa */
            trad[(int)Units.UnitesGenerales.kPa] = "kPa";
            /* 51 : inWg */
            trad[(int)Units.UnitesGenerales.inWg] = "inWg";
            /* 52 : hPa */
            trad[(int)Units.UnitesGenerales.hPa] = "hPa";
            /* 53 : mbar */
            trad[(int)Units.UnitesGenerales.mbar] = "mbar";
            /* 54 : mmHg */
            trad[(int)Units.UnitesGenerales.mmHg] = "mmHg";
            /* 55 : mmH2O */
            trad[(int)Units.UnitesGenerales.mmH2O] = "mmH2O";
            /* 56 : daPa */
            trad[(int)Units.UnitesGenerales.daPa] = "daPa";
            /* 57 : Pa */
            trad[(int)Units.UnitesGenerales.Pa] = "Pa";

            /* Échelles vitesses */
            /* 64 : m/s */
            trad[(int)Units.UnitesGenerales.m_s] = "m/s";
            /* 65 : fpm */
            trad[(int)Units.UnitesGenerales.fpm] = "fpm";
            /* 66 : km/h */
            trad[(int)Units.UnitesGenerales.km_h] = "km/h";
            /* 67 : mph */
            trad[(int)Units.UnitesGenerales.mph] = "mph";

            /* Échelles débits */
            /* 80 : m³/h */
            trad[(int)Units.UnitesGenerales.m3_h] = "m³/h";
            /* 81 : l/s */
            trad[(int)Units.UnitesGenerales.l_s] = "l/s";
            /* 82 : cfm */
            trad[(int)Units.UnitesGenerales.cfm] = "cfm";
            /* 83 : m³/s */
            trad[(int)Units.UnitesGenerales.m3_s] = "m³/s";
            /* 84 : Nm³/h */
            trad[(int)Units.UnitesGenerales.Nm3_h] = "Nm³/h";
            /* 85 : dm³/h */
            trad[(int)Units.UnitesGenerales.dam3_h] = "dm³/h";

            /* Nombre de tours  */
            /* 96 : */
            trad[(int)Units.UnitesGenerales.Hz] = "Hz";
            /* 97 : */
            trad[(int)Units.UnitesGenerales.tr_min] = "tr/min";
            /* 98 : */
            trad[(int)Units.UnitesGenerales.rpm] = "rpm";
            /* 99 : */
            trad[(int)Units.UnitesGenerales.m_min] = "m/min";
            /* 100 : */
            trad[(int)Units.UnitesGenerales.in_min] = "in/min";

            /* Échelles de concentration */
            /* 112 : ppm */
            trad[(int)Units.UnitesGenerales.ppm] = "ppm";
            /* 113 : mg/m3*/
            trad[(int)Units.UnitesGenerales.mg_m3] = "mg/m³";
            /* 114 : mg/kWh*/
            trad[(int)Units.UnitesGenerales.mg_kWh] = "mg/kWh";
            /* 115 : g/kWh*/
            trad[(int)Units.UnitesGenerales.g_kWh] = "g/kWh";
            /* 116 : g/GJ*/
            trad[(int)Units.UnitesGenerales.g_GJ] = "g/GJ";
            /* 117 : g/m3*/
            trad[(int)Units.UnitesGenerales.g_m3] = "g/m³";
            /* 118 : %*/
            trad[(int)Units.UnitesGenerales.pourcentage] = "%";
            /* 119 : % LIE, %LEL*/
            trad[(int)Units.UnitesGenerales.pourcentage_LIE] = "% LIE";

            /* échelles d'éclairement ( sauf thermique) */
            /* 128 : lux*/
            trad[(int)Units.UnitesGenerales.lux] = "lux";
            /* 129 : fc*/
            trad[(int)Units.UnitesGenerales.fc] = "fc";
            /* 130 : W/m²*/
            trad[(int)Units.UnitesGenerales.W_m2] = "W/m²";

            /* 144 : db*/
            trad[(int)Units.UnitesGenerales.dB] = "db";

            /* mesures électriques */
            /* 160 : mV */
            trad[(int)Units.UnitesGenerales.mV] = "mV";
            /* 161 : V */
            trad[(int)Units.UnitesGenerales.V] = "V";
            /* 162 : µA */
            trad[(int)Units.UnitesGenerales.uA] = "µA";
            /* 163 : mA */
            trad[(int)Units.UnitesGenerales.mA] = "mA";
            /* 164 : A */
            trad[(int)Units.UnitesGenerales.A] = "A";
            /* 165 : Ω */
            trad[(int)Units.UnitesGenerales.ohms] = "Ω";
            /* 176 : wbgt*/
            trad[(int)Units.UnitesGenerales.wbgt] = "wbgt";
            /* 177 : W/m².K*/
            trad[(int)Units.UnitesGenerales.W_m2_K] = "W/m².K";

            /* 193 : % %C*/
            trad[(int)Units.UnitesGenerales.pourcentage_Humidite] = "%";
            // Several codes can share one label. Codes 1, 118 and 193 all map to "%", so a label
            // alone cannot identify a unit.
            return trad;
        }

        /// <summary>Retourne le nombre de décimales affichées par défaut pour une unité.</summary>
        public static int GetPrecisionParDefaut(Units.UnitesGenerales unit)
        {
            int precision = 0;
            // Each listed code falls into exactly one group. Codes not listed, such as Pa, m³/h,
            // ppm, lux, mV, ohms, NoUnit or an undefined number, reach the default branch and get
            // 0 decimals.
            switch (unit)
            {
                // Une décimale
                case UnitesGenerales.Libre:
                // Example: °C returns 1, which Formats turns into "0.0", so 21.37 is shown as
                // 21.4.
                case UnitesGenerales.C:
                case UnitesGenerales.F:
                case UnitesGenerales.K:
                case UnitesGenerales.Delta_T_C:
                case UnitesGenerales.Delta_T_F:
                case UnitesGenerales.m_s:
                case UnitesGenerales.km_h:
                case UnitesGenerales.mph:
                case UnitesGenerales.l_s:
                case UnitesGenerales.cfm:
                case UnitesGenerales.dam3_h:
                // Both humidity percentage codes, 1 and 193, are in the one-decimal group, so they
                // display alike.
                case UnitesGenerales.Pourcentage_Humidite:
                case UnitesGenerales.pourcentage_Humidite:
                case UnitesGenerales.HR:
                case UnitesGenerales.C_Td:
                case UnitesGenerales.F_Td:
                case UnitesGenerales.C_Tw:
                case UnitesGenerales.F_Tw:
                case UnitesGenerales.g_Kg:
                case UnitesGenerales.Kj_Kg:
                case UnitesGenerales.mmH2O:
                case UnitesGenerales.daPa:
                case UnitesGenerales.g_GJ:
                case UnitesGenerales.dB:
                case UnitesGenerales.uA:
                case UnitesGenerales.A:
                case UnitesGenerales.wbgt:
                    precision = 1;
                    break;

                // Deux décimales
                case UnitesGenerales.Hz:
                case UnitesGenerales.m3_s:
                case UnitesGenerales.PSI:
                case UnitesGenerales.mmHg:
                case UnitesGenerales.hPa:
                case UnitesGenerales.mbar:
                // W/m²/K gets two decimals under both of its codes, 2 and 177.
                case UnitesGenerales.W_m2K:
                case UnitesGenerales.W_m2_K:
                    precision = 2;
                    break;

                // Trois décimales
                case UnitesGenerales.bar:
                case UnitesGenerales.inWg:
                case UnitesGenerales.kPa:
                case UnitesGenerales.g_kWh:
                case UnitesGenerales.g_m3:
                case UnitesGenerales.pourcentage_LIE:
                case UnitesGenerales.V:
                case UnitesGenerales.mA:
                    // Example: bar returns 3, and Formats(3) gives "0.000", so 1.01325 bar is
                    // shown as 1.013.
                    precision = 3;
                    break;

                // Quatre décimales
                case UnitesGenerales.pourcentage:
                    // pourcentage (118) is the only code given four decimals, while
                    // pourcentage_LIE (119) gets three.
                    precision = 4;
                    break;

                // Aucune décimale pour toutes les autres unités
                default:
                    precision = 0;
                    break;
            }
            // The result is an int while Formats takes a short, so a caller chaining the two needs
            // an explicit cast. Every value returned here is between 0 and 4, which Formats
            // covers.
            return precision;
        }

        /// <summary>Table de valeurs utilisée pour la conversion de valeurs d'unités.</summary>
        public static PointF[,] tabConversion = MakeTabConversion();

        /// <summary>Table de valeurs utilisée pour la conversion de valeurs d'unités.
        /// valeurs : conversion en (x*v1)+v2</summary>
        internal static PointF[,] MakeTabConversion()
        {
            // GetHashCode on an int-backed enum returns its numeric value, so the grid is 194 by
            // 194 and is indexed as [source, target]. Using a code of 194 or more as an index,
            // such as Comptage, throws IndexOutOfRangeException.
            PointF[,] tab = new PointF[Units.UnitesGenerales.max_units.GetHashCode(), Units.UnitesGenerales.max_units.GetHashCode()];

            // Init par défaut
            for (int unitSource = 0; unitSource < Units.UnitesGenerales.max_units.GetHashCode(); unitSource++)
            {
                // The two loops visit each of the 194 * 194 = 37636 cells once, before any
                // specific factor is written below, so the later assignments overwrite these
                // defaults.
                for (int unitCible = 0; unitCible < Units.UnitesGenerales.max_units.GetHashCode(); unitCible++)
                {
                    // The diagonal gets (1, 0), so converting a unit to itself gives v * 1 + 0 =
                    // v. Every other cell starts at (0, 0), which maps any input to 0, so an X of
                    // zero marks a pair with no defined conversion.
                    if (unitCible == unitSource)
                        tab[unitSource, unitCible] = new PointF(1, 0); // unitSource conversion vers unit identique;
                    else
                        tab[unitSource, unitCible] = new PointF(0, 0);
                }
            }

            // Personnalisation cas par cas

            // Constantes de température
            tab[(int)Units.UnitesGenerales.C, (int)Units.UnitesGenerales.F] = new PointF(1.8F, 32);
            // With the cell above, 20 °C gives 20 * 1.8 + 32 = 68 °F. This cell gives 20 * 1 +
            // 273.15 = 293.15 K.
            tab[(int)Units.UnitesGenerales.C, (int)Units.UnitesGenerales.K] = new PointF(1, 273.15F);
            // The offset is -32 / 1.8, which makes this cell the inverse of C to F. 68 *
            // 0.55555556 - 17.7777779 gives about 20, not exactly 20, because of float rounding.
            tab[(int)Units.UnitesGenerales.F, (int)Units.UnitesGenerales.C] = new PointF(0.55555556F, -17.7777779F);
            // This cell folds F to C and C to K into one pair: 32 °F gives 32 * 0.55555556 +
            // 255.37224 ≈ 273.15 K.
            tab[(int)Units.UnitesGenerales.F, (int)Units.UnitesGenerales.K] = new PointF(0.55555556F, 255.37224F);
            tab[(int)Units.UnitesGenerales.K, (int)Units.UnitesGenerales.C] = new PointF(1, -273.15F);
            // 273.15 K gives 273.15 * 1.8 - 459.67 = 32 °F, which matches the C-to-F result for 0
            // °C.
            tab[(int)Units.UnitesGenerales.K, (int)Units.UnitesGenerales.F] = new PointF(1.8F, -459.67F);

            // Differences carry no offset in either direction, so 0 Δ °C stays 0 Δ °F.
            tab[(int)Units.UnitesGenerales.Delta_T_C, (int)Units.UnitesGenerales.Delta_T_F] = new PointF(1.8F, 0);
            tab[(int)Units.UnitesGenerales.Delta_T_F, (int)Units.UnitesGenerales.Delta_T_C] = new PointF(0.55555556F, 0);

            // Dew-point values reuse the plain temperature constants, so 10 °C Td gives 50 °F Td.
            tab[(int)Units.UnitesGenerales.C_Td, (int)Units.UnitesGenerales.F_Td] = new PointF(1.8F, 32);
            tab[(int)Units.UnitesGenerales.F_Td, (int)Units.UnitesGenerales.C_Td] = new PointF(0.55555556F, -17.7777779F);

            // Wet-bulb values use the same pair of constants as dew points and have no cell toward
            // the Td codes.
            tab[(int)Units.UnitesGenerales.C_Tw, (int)Units.UnitesGenerales.F_Tw] = new PointF(1.8F, 32);
            tab[(int)Units.UnitesGenerales.F_Tw, (int)Units.UnitesGenerales.C_Tw] = new PointF(0.55555556F, -17.7777779F);

            // Constantes de pression
            // les valeurs PSI,H2O et Hg sont @ T = 60 °F.
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.PSI] = new PointF(14.504f, 0.0f);
            // Each pressure row fills all nine other pressure targets with a pure factor. For
            // example, 2 bar to kPa gives 2 * 100 + 0 = 200.
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.kPa] = new PointF(100, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.inWg] = new PointF(401.46f, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.hPa] = new PointF(1000, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.mbar] = new PointF(1000, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.mmHg] = new PointF(750.06f, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.mmH2O] = new PointF(10197.1f, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.daPa] = new PointF(10000, 0);
            tab[(int)Units.UnitesGenerales.bar, (int)Units.UnitesGenerales.Pa] = new PointF(100000, 0);

            // Forward and reverse factors are stored separately with their own rounding. 1 bar
            // gives 14.504 PSI, and 14.504 PSI gives 14.504 * 0.0689 ≈ 0.9993 bar, not exactly 1.
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.bar] = new PointF(0.0689f, 0f);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.kPa] = new PointF(6.89475f, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.inWg] = new PointF(27.68f, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.hPa] = new PointF(68.9475F, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.mbar] = new PointF(68.9475F, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.mmHg] = new PointF(51.715f, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.mmH2O] = new PointF(703.07f, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.daPa] = new PointF(689.4757f, 0);
            tab[(int)Units.UnitesGenerales.PSI, (int)Units.UnitesGenerales.Pa] = new PointF(6894.75f, 0);

            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.bar] = new PointF(1 / 100f, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.PSI] = new PointF(0.145f, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.inWg] = new PointF(4.01f, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.hPa] = new PointF(10, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.mbar] = new PointF(10, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.mmHg] = new PointF(7.5f, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.mmH2O] = new PointF(101.97f, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.daPa] = new PointF(100, 0);
            tab[(int)Units.UnitesGenerales.kPa, (int)Units.UnitesGenerales.Pa] = new PointF(1000, 0);

            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.bar] = new PointF(0.00249f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.PSI] = new PointF(0.0361f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.kPa] = new PointF(0.249089f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.hPa] = new PointF(2.49089f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.mbar] = new PointF(2.49089f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.mmHg] = new PointF(1.8683f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.mmH2O] = new PointF(25.40f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.daPa] = new PointF(24.90889f, 0);
            tab[(int)Units.UnitesGenerales.inWg, (int)Units.UnitesGenerales.Pa] = new PointF(249.089f, 0);

            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.bar] = new PointF(1 / 1000f, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.PSI] = new PointF(0.0145f, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.kPa] = new PointF(0.1f, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.inWg] = new PointF(0.401f, 0);
            // hPa and mbar are treated as equal, which is why their two rows below carry identical
            // factors.
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.mbar] = new PointF(1, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.mmHg] = new PointF(0.75f, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.mmH2O] = new PointF(10.197f, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.daPa] = new PointF(10f, 0);
            tab[(int)Units.UnitesGenerales.hPa, (int)Units.UnitesGenerales.Pa] = new PointF(100, 0);

            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.bar] = new PointF(1 / 1000f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.PSI] = new PointF(0.0145f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.kPa] = new PointF(0.1f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.inWg] = new PointF(0.401f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.hPa] = new PointF(1, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.mmHg] = new PointF(0.75f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.mmH2O] = new PointF(10.197f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.daPa] = new PointF(10f, 0);
            tab[(int)Units.UnitesGenerales.mbar, (int)Units.UnitesGenerales.Pa] = new PointF(100, 0);

            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.bar] = new PointF(0.00133f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.PSI] = new PointF(0.0193f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.kPa] = new PointF(0.133320f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.inWg] = new PointF(0.535f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.hPa] = new PointF(1.3332f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.mbar] = new PointF(1.3332f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.mmH2O] = new PointF(13.595f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.daPa] = new PointF(13.332f, 0);
            tab[(int)Units.UnitesGenerales.mmHg, (int)Units.UnitesGenerales.Pa] = new PointF(133.32f, 0);

            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.bar] = new PointF(0.000098f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.PSI] = new PointF(0.00142f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.kPa] = new PointF(0.00980665f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.inWg] = new PointF(0.039f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.hPa] = new PointF(0.0980665f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.mbar] = new PointF(0.0980665f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.mmHg] = new PointF(0.0735f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.daPa] = new PointF(0.980665f, 0);
            tab[(int)Units.UnitesGenerales.mmH2O, (int)Units.UnitesGenerales.Pa] = new PointF(9.80665f, 0);

            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.bar] = new PointF(1 / 10000f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.PSI] = new PointF(0.00145f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.kPa] = new PointF(1 / 100f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.inWg] = new PointF(0.040146f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.hPa] = new PointF(1 / 10f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.mbar] = new PointF(1 / 10f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.mmHg] = new PointF(0.075006f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.mmH2O] = new PointF(1.0197f, 0);
            tab[(int)Units.UnitesGenerales.daPa, (int)Units.UnitesGenerales.Pa] = new PointF(10f, 0);

            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.bar] = new PointF(1 / 100000f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.PSI] = new PointF(0.000145f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.kPa] = new PointF(0.001f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.inWg] = new PointF(0.00401f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.hPa] = new PointF(1 / 100f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.mbar] = new PointF(1 / 100f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.mmHg] = new PointF(0.0075f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.mmH2O] = new PointF(0.10197f, 0);
            tab[(int)Units.UnitesGenerales.Pa, (int)Units.UnitesGenerales.daPa] = new PointF(0.1f, 0);

            // constantes de vitesse m/s, fpm, km/h, mph
            tab[(int)Units.UnitesGenerales.m_s, (int)Units.UnitesGenerales.fpm] = new PointF(196.85039f, 0);
            tab[(int)Units.UnitesGenerales.m_s, (int)Units.UnitesGenerales.km_h] = new PointF(3.6F, 0);
            tab[(int)Units.UnitesGenerales.m_s, (int)Units.UnitesGenerales.mph] = new PointF(2.24f, 0);
            // m/s also feeds m/min and in/min. The six speed codes form a fully linked set of 30
            // directed cells.
            tab[(int)Units.UnitesGenerales.m_s, (int)Units.UnitesGenerales.m_min] = new PointF(60f, 0);
            tab[(int)Units.UnitesGenerales.m_s, (int)Units.UnitesGenerales.in_min] = new PointF(2362.2048f, 0);

            tab[(int)Units.UnitesGenerales.fpm, (int)Units.UnitesGenerales.m_s] = new PointF(0.00508f, 0);
            tab[(int)Units.UnitesGenerales.fpm, (int)Units.UnitesGenerales.km_h] = new PointF(0.01828F, 0);
            tab[(int)Units.UnitesGenerales.fpm, (int)Units.UnitesGenerales.mph] = new PointF(0.01136f, 0);
            // Example: 100 fpm gives 100 * 0.3048 = 30.48 m/min.
            tab[(int)Units.UnitesGenerales.fpm, (int)Units.UnitesGenerales.m_min] = new PointF(0.3048F, 0f);
            tab[(int)Units.UnitesGenerales.fpm, (int)Units.UnitesGenerales.in_min] = new PointF(12f, 0f);

            tab[(int)Units.UnitesGenerales.km_h, (int)Units.UnitesGenerales.m_s] = new PointF(0.2777f, 0);
            tab[(int)Units.UnitesGenerales.km_h, (int)Units.UnitesGenerales.fpm] = new PointF(54.6806f, 0);
            tab[(int)Units.UnitesGenerales.km_h, (int)Units.UnitesGenerales.mph] = new PointF(0.62137F, 0);
            tab[(int)Units.UnitesGenerales.km_h, (int)Units.UnitesGenerales.m_min] = new PointF(16.6666f, 0);
            tab[(int)Units.UnitesGenerales.km_h, (int)Units.UnitesGenerales.in_min] = new PointF(656.1679f, 0);

            tab[(int)Units.UnitesGenerales.mph, (int)Units.UnitesGenerales.m_s] = new PointF(0.44704f, 0);
            tab[(int)Units.UnitesGenerales.mph, (int)Units.UnitesGenerales.fpm] = new PointF(88f, 0);
            tab[(int)Units.UnitesGenerales.mph, (int)Units.UnitesGenerales.km_h] = new PointF(1.6093F, 0);
            tab[(int)Units.UnitesGenerales.mph, (int)Units.UnitesGenerales.m_min] = new PointF(26.8224f, 0);
            tab[(int)Units.UnitesGenerales.mph, (int)Units.UnitesGenerales.in_min] = new PointF(1056f, 0);



            // The m/min row starts here with no blank group before it, yet it completes the speed
            // set. Its factor toward m/s is 1 / 60, the inverse of the 60 in the m/s row.
            tab[(int)Units.UnitesGenerales.m_min, (int)Units.UnitesGenerales.fpm] = new PointF(3.28084f, 0);
            tab[(int)Units.UnitesGenerales.m_min, (int)Units.UnitesGenerales.km_h] = new PointF(0.06f, 0);
            tab[(int)Units.UnitesGenerales.m_min, (int)Units.UnitesGenerales.mph] = new PointF(0.03728f, 0);
            tab[(int)Units.UnitesGenerales.m_min, (int)Units.UnitesGenerales.m_s] = new PointF(1 / 60f, 0);
            tab[(int)Units.UnitesGenerales.m_min, (int)Units.UnitesGenerales.in_min] = new PointF(39.37008f, 0f);

            tab[(int)Units.UnitesGenerales.in_min, (int)Units.UnitesGenerales.m_s] = new PointF(0.00042333f, 0);
            tab[(int)Units.UnitesGenerales.in_min, (int)Units.UnitesGenerales.fpm] = new PointF(0.083333f, 0);
            tab[(int)Units.UnitesGenerales.in_min, (int)Units.UnitesGenerales.km_h] = new PointF(0.001524f, 0);
            tab[(int)Units.UnitesGenerales.in_min, (int)Units.UnitesGenerales.mph] = new PointF(0.00094697f, 0);
            tab[(int)Units.UnitesGenerales.in_min, (int)Units.UnitesGenerales.m_min] = new PointF(0.0254f, 0);

            // constantes de débit m3/h, l/s, cfm, m3/s, Nm3/h
            tab[(int)Units.UnitesGenerales.m3_h, (int)Units.UnitesGenerales.l_s] = new PointF(0.2777778F, 0);
            // Example: 100 m³/h gives 100 * 0.58859783 ≈ 58.86 cfm. The four flow codes 80 to 83
            // are fully linked in 12 cells.
            tab[(int)Units.UnitesGenerales.m3_h, (int)Units.UnitesGenerales.cfm] = new PointF(0.58859783f, 0);
            tab[(int)Units.UnitesGenerales.m3_h, (int)Units.UnitesGenerales.m3_s] = new PointF(0.00027777778F, 0);

            tab[(int)Units.UnitesGenerales.l_s, (int)Units.UnitesGenerales.m3_h] = new PointF(3.6F, 0);
            tab[(int)Units.UnitesGenerales.l_s, (int)Units.UnitesGenerales.cfm] = new PointF(2.1191947f, 0);
            tab[(int)Units.UnitesGenerales.l_s, (int)Units.UnitesGenerales.m3_s] = new PointF(0.001f, 0);

            tab[(int)Units.UnitesGenerales.cfm, (int)Units.UnitesGenerales.m3_h] = new PointF(1.6989529f, 0);
            tab[(int)Units.UnitesGenerales.cfm, (int)Units.UnitesGenerales.l_s] = new PointF(0.47187734f, 0);
            tab[(int)Units.UnitesGenerales.cfm, (int)Units.UnitesGenerales.m3_s] = new PointF(0.00047193136f, 0);

            // m³/s is the largest flow unit here: 0.5 m³/s gives 1800 m³/h or 500 l/s.
            tab[(int)Units.UnitesGenerales.m3_s, (int)Units.UnitesGenerales.m3_h] = new PointF(3600, 0);
            tab[(int)Units.UnitesGenerales.m3_s, (int)Units.UnitesGenerales.l_s] = new PointF(1000, 0);
            tab[(int)Units.UnitesGenerales.m3_s, (int)Units.UnitesGenerales.cfm] = new PointF(2118.9521f, 0);

            // vitesses de rotation Hz, rpm, tr/min, m/min, in/min
            tab[(int)Units.UnitesGenerales.Hz, (int)Units.UnitesGenerales.rpm] = new PointF(60f, 0);
            tab[(int)Units.UnitesGenerales.Hz, (int)Units.UnitesGenerales.tr_min] = new PointF(60f, 0);
            tab[(int)Units.UnitesGenerales.rpm, (int)Units.UnitesGenerales.Hz] = new PointF(1f / 60f, 0);
            // rpm and tr/min are treated as the same quantity with factor 1. Both relate to Hz by
            // 60 and 1 / 60.
            tab[(int)Units.UnitesGenerales.rpm, (int)Units.UnitesGenerales.tr_min] = new PointF(1f, 0);
            tab[(int)Units.UnitesGenerales.tr_min, (int)Units.UnitesGenerales.Hz] = new PointF(1f / 60f, 0);
            tab[(int)Units.UnitesGenerales.tr_min, (int)Units.UnitesGenerales.rpm] = new PointF(1f, 0);

            // concentrations mg/kWh g/kWh, g/GJ, ppm, mg/m3, g/m3
            tab[(int)Units.UnitesGenerales.mg_m3, (int)Units.UnitesGenerales.g_m3] = new PointF(1f / 1000f, 0);
            // Only mass-prefix pairs convert in the concentration block, with factors 1000 and 1 /
            // 1000 and no offset.
            tab[(int)Units.UnitesGenerales.g_m3, (int)Units.UnitesGenerales.mg_m3] = new PointF(1000f, 0);
            tab[(int)Units.UnitesGenerales.mg_kWh, (int)Units.UnitesGenerales.g_kWh] = new PointF(1f / 1000f, 0);
            tab[(int)Units.UnitesGenerales.g_kWh, (int)Units.UnitesGenerales.mg_kWh] = new PointF(1000f, 0);

            // echelle d'éclairement: lux, fc
            tab[(int)Units.UnitesGenerales.lux, (int)Units.UnitesGenerales.fc] = new PointF(0.092903f, 0);
            // This cell is the reciprocal of the lux-to-fc factor: 1 fc gives about 10.76 lux.
            tab[(int)Units.UnitesGenerales.fc, (int)Units.UnitesGenerales.lux] = new PointF(10.763909f, 0);

            // tension et intensité du courant
            tab[(int)Units.UnitesGenerales.mV, (int)Units.UnitesGenerales.V] = new PointF(1f / 1000f, 0);
            // Voltage has only the mV and V pair. Current below links µA, mA and A in all six
            // directions.
            tab[(int)Units.UnitesGenerales.V, (int)Units.UnitesGenerales.mV] = new PointF(1000f, 0);
            tab[(int)Units.UnitesGenerales.uA, (int)Units.UnitesGenerales.mA] = new PointF(1f / 1000f, 0);
            // Example: 500 µA gives 500 * 0.000001 = 0.0005 A.
            tab[(int)Units.UnitesGenerales.uA, (int)Units.UnitesGenerales.A] = new PointF(1f / 1000000f, 0);
            tab[(int)Units.UnitesGenerales.mA, (int)Units.UnitesGenerales.uA] = new PointF(1000f, 0);
            tab[(int)Units.UnitesGenerales.mA, (int)Units.UnitesGenerales.A] = new PointF(1f / 1000f, 0);
            tab[(int)Units.UnitesGenerales.A, (int)Units.UnitesGenerales.mA] = new PointF(1000f, 0);
            tab[(int)Units.UnitesGenerales.A, (int)Units.UnitesGenerales.uA] = new PointF(1000000f, 0);
            // The PointF type only serves as a pair of floats here, so every conversion is carried
            // out with float precision.
            return tab;
        }

        /// <summary>Retourne la liste des unités aussitôt définies et supposées, dans sa version ordonnée
        /// pour l'affichage de la combo-box qui permet de chanfer la valeur de l'unité.</summary>
        internal static List<UnitesGenerales> MakelisteOrdonneeUnites()
        {
            // The order of Add calls is the on-screen order in the unit picker. Entries are
            // grouped by quantity, not sorted by code value.
            List<UnitesGenerales> list = new List<UnitesGenerales>();

            // Échelles de températures
            list.Add(UnitesGenerales.C);
            list.Add(UnitesGenerales.F);
            list.Add(UnitesGenerales.K);

            list.Add(UnitesGenerales.Delta_T_C);
            list.Add(UnitesGenerales.Delta_T_F);

            // Échelles d'humidité
            list.Add(UnitesGenerales.Pourcentage_Humidite);
            // Humidity code 1 is listed but its twin 193 is not, so the picker shows only one
            // humidity "%" entry.
            list.Add(UnitesGenerales.HR);
            list.Add(UnitesGenerales.C_Td);
            list.Add(UnitesGenerales.F_Td);
            list.Add(UnitesGenerales.C_Tw);
            list.Add(UnitesGenerales.F_Tw);

            list.Add(UnitesGenerales.g_Kg);
            list.Add(UnitesGenerales.Kj_Kg);

            // Échelles de vitesse
            list.Add(UnitesGenerales.m_s);
            list.Add(UnitesGenerales.fpm);
            list.Add(UnitesGenerales.km_h);
            list.Add(UnitesGenerales.mph);

            // m/min and in/min (99, 100) are shown among the speeds, which matches how the
            // conversion grid links them.
            list.Add(UnitesGenerales.m_min);
            list.Add(UnitesGenerales.in_min);

            // Échelles de débit
            list.Add(UnitesGenerales.m3_h);
            list.Add(UnitesGenerales.l_s);
            list.Add(UnitesGenerales.cfm);
            list.Add(UnitesGenerales.m3_s);
            list.Add(UnitesGenerales.Nm3_h);
            list.Add(UnitesGenerales.dam3_h);

            // Échelles de vitesse de rotation
            list.Add(UnitesGenerales.Hz);
            list.Add(UnitesGenerales.tr_min);
            list.Add(UnitesGenerales.rpm);

            // Échelles de pressions
            list.Add(UnitesGenerales.bar);
            // Pressure entries are not in numeric order: bar and PSI come first, then mmH2O, mmHg
            // and Pa.
            list.Add(UnitesGenerales.PSI);
            list.Add(UnitesGenerales.mmH2O);
            list.Add(UnitesGenerales.mmHg);
            list.Add(UnitesGenerales.Pa);
            list.Add(UnitesGenerales.inWg);
            list.Add(UnitesGenerales.daPa);
            list.Add(UnitesGenerales.hPa);
            list.Add(UnitesGenerales.kPa);
            list.Add(UnitesGenerales.mbar);

            // Échelles électriques
            list.Add(UnitesGenerales.mV);
            list.Add(UnitesGenerales.V);
            list.Add(UnitesGenerales.mA);
            list.Add(UnitesGenerales.uA);
            list.Add(UnitesGenerales.A);
            list.Add(UnitesGenerales.ohms);

            // Échelles d'éclairement
            list.Add(UnitesGenerales.lux);
            list.Add(UnitesGenerales.fc);
            list.Add(UnitesGenerales.W_m2);
            // W/m²/K appears twice, as codes 2 and 177, whose labels are "W/m²/K" and "W/m².K".
            list.Add(UnitesGenerales.W_m2K);
            list.Add(UnitesGenerales.W_m2_K);

            // Échelles de concentration
            list.Add(UnitesGenerales.ppm);
            list.Add(UnitesGenerales.mg_m3);
            list.Add(UnitesGenerales.mg_kWh);
            list.Add(UnitesGenerales.g_kWh);
            list.Add(UnitesGenerales.g_GJ);
            list.Add(UnitesGenerales.g_m3);
            list.Add(UnitesGenerales.pourcentage);
            list.Add(UnitesGenerales.pourcentage_LIE);

            // Conformabilité acoustique
            list.Add(UnitesGenerales.dB);
            list.Add(UnitesGenerales.wbgt);

            // unité libre
            list.Add(UnitesGenerales.Libre);

            // The list holds 60 entries, with Libre last. NoUnit, Inconnu, code 193, max_units and
            // Comptage are left out.
            return list;
        }

        /// <summary>Retourne la chaîne de format numérique correspondant au nombre de décimales.</summary>
        public static string Formats(short nbDecimales)
        {
            // Maps a decimal count to a custom numeric format string. 0, negative counts and
            // anything above 5 return "0", which rounds to a whole number. Example: 2 gives
            // "0.00", so 3.14159 formats as "3.14".
            switch (nbDecimales)
            {
                case 1: return "0.0";
                case 2: return "0.00";
                case 3: return "0.000";
                case 4: return "0.0000";
                case 5: return "0.00000";
                default: return "0";
            }
        }

        /// <summary>Retourne le libellé affiché d'une unité ; pour une unité libre, le libellé saisi s'il est renseigné.</summary>
        public static string DesignUnite(Units.UnitesGenerales unit, string freeUnit, bool localization)
        {
            // The enum name is the fallback label for codes outside the label array, such as
            // Comptage. For an undefined value below 0 or above 254 it is the number's digits.
            string libelle = unit.ToString();
            // Free text is used only when the code is Libre and the text is neither null, empty
            // nor exactly "autre". Example: (Libre, "kg/j") gives "kg/j", while (Libre, "autre")
            // or (Libre, "") gives the table label "Free".
            bool libreSaisie = unit == UnitesGenerales.Libre
                && !string.IsNullOrEmpty(freeUnit) && freeUnit != "autre";

            // The array lookup is guarded by index bounds and a non-empty check, so a slot a
            // caller has set to null or empty also falls back to the enum name.
            if (libreSaisie)
                libelle = freeUnit;
            else if ((int)unit >= 0 && (int)unit < tradUnites.Length && !string.IsNullOrEmpty(tradUnites[(int)unit]))
                libelle = tradUnites[(int)unit];

            // The result is never null: each branch yields either non-empty free text, a non-empty
            // table label or the enum name.
            return libelle;
        }
    }
}
