/*
 * Holds the shared pieces of the Portable 2007 protocol. These are the checksum routine that the
 * frame builders call last, and event argument types that read header fields out of sent and
 * received frames. It also defines the byte codes for commands, destinations and results, and the
 * unit and measurement code lists. Plain structs carry identification, campaign, channel and place
 * data. The event argument properties read the stored frame on every access and fall back to a
 * default value when the frame is too short.
 */
using System;
using Communications;

namespace Protocoles.Portable_2007
{
    public static class Module
    {
        /// <summary>
        /// Sums every byte except the last two into an int and stores the sum in those two bytes,
        /// high byte first. Example: a 6-byte frame starting 0x00, 0x06, 0xC0, 0x04 sums to 0xCA,
        /// written as 0x00, 0xCA. Only the low 16 bits of the sum reach the frame, because the high
        /// byte is cast. A frame of 2 bytes or fewer is left unchanged, and the method returns
        /// false.
        /// </summary>
        internal static bool CalculCKSUM(ref byte[] trame)
        {
            bool res = true;

            if(trame.Length > 2)
            {
                int CKSUM = 0;
                for(int index = 0; index < trame.Length - 2; index++)    // calcul du CKSUM hors les 2 octets du CKSUM
                {
                    CKSUM += trame[index];
                }

                trame[trame.Length - 2] = (byte)(CKSUM / 256);
                trame[trame.Length - 1] = (byte)(CKSUM % 256);
            }
            else
                res = false;

            return res;
        }

        #region CollectionEventArgs
        /// <summary>
        /// Wraps a sent frame and reads fields at fixed offsets: the command from byte 3, the
        /// address from byte 4 and the destination from byte 2.
        /// </summary>
        public class CommandeEnvoyerEventArgs : Communication.TrameEnvoyerEventArgs
        {
            public Commandes Commande
            {
                get
                {
                    // Falls back to Inconnue when the frame has 3 bytes or fewer.
                    Commandes commande = Commandes.Inconnue;
                    if(this._trame.Length > 3)
                        commande = (Commandes)this._trame[3];

                    return commande;
                }
            }

            public int Adresse
            {
                get
                {
                    // Returns -1 when the frame is too short to carry an address byte; otherwise
                    // the value is 0-255.
                    int adresse = -1;
                    if(this._trame.Length > 4)
                        adresse = this._trame[4];

                    return adresse;
                }
            }

            public Destinations Destinataire
            {
                get
                {
                    // Appareil is the fallback for a frame of 2 bytes or fewer.
                    Destinations destination = Destinations.Appareil;
                    if(this._trame.Length > 2)
                        destination = (Destinations)this._trame[2];

                    return destination;
                }
            }

            /// <summary>
            /// Stamps the event with DateTime.Now, local time, at construction.
            /// </summary>
            public CommandeEnvoyerEventArgs(byte[] trame) : base(trame)
            {
                this._trame = trame;
                this._dateHeure = DateTime.Now;
            }
        }

        /// <summary>
        /// Wraps a received frame, reading the command and address at the same offsets as the
        /// sent-frame arguments.
        /// </summary>
        public class ReponseRecuEventArgs : Communication.TrameRecuEventArgs
        {
            public Commandes Commande
            {
                get
                {
                    Commandes commande = Commandes.Inconnue;
                    if(this._trame.Length > 3)
                        commande = (Commandes)this._trame[3];

                    return commande;
                }
            }

            public int Adresse
            {
                get
                {
                    int adresse = -1;
                    if(this._trame.Length > 4)
                        adresse = this._trame[4];

                    return adresse;
                }
            }

            /// <summary>
            /// Runs Decode.VerifTrame on every access, checking the frame against the command code
            /// it carries itself. The result is not cached, and the starting Erreur_Inconnue is
            /// always overwritten.
            /// </summary>
            public ResultatsComm ResultatComm
            {
                get
                {
                    ResultatsComm res = ResultatsComm.Erreur_Inconnue;
                    res = Decode.VerifTrame(this._trame, this.Commande);
                    return res;
                }
            }

            /// <summary>
            /// Stamps the event with DateTime.Now, local time, when it is created.
            /// </summary>
            public ReponseRecuEventArgs(byte[] trame)
                : base(trame)
            {
                this._trame = trame;
                this._dateHeure = DateTime.Now;
            }
        }
        #endregion

        #region Enumerations
        /// <summary>
        /// The Commande builders place these byte values in byte 2 of a frame.
        /// </summary>
        public enum Commandes : byte
        {
            Inconnue = 0x00,
            Appairage_appareil = 0x90,
            Lecture_adresse = 0xA0,
            Ecriture_adresse = 0xA1,
            Date_heure = 0xB0,
            Synchronisation = 0xB1,
            Identification_produit = 0xC0,
            Proprietes_sonde = 0xC1,
            Listing_campagnes = 0xD0,
            Lecture_entete_campagne_temporelle = 0xD1,
            Suppression_campagnes = 0xD2,
            Lecture_valeurs_campagne_temporelle = 0xD3,
            Lecture_nombres_campagnes = 0xD4,
            Ecriture_entete_campagne_ponctuelle = 0xE0,
            Ecriture_lieux_campagne_ponctuelle = 0xE1,
            Lecture_entete_campagne_ponctuelle = 0xE2,
            Lecture_lieu_campagne_ponctuelle = 0xE3,
        };

        /// <summary>
        /// The Commande builders that take a destinataire write these values into byte 3.
        /// </summary>
        public enum Destinations : byte
        {
            Sonde_1 = 0x01,
            Sonde_2 = 0x02,
            Module_arriere = 0x03,
            Appareil = 0x04,
            Sonde_RF = 0x05,
        }

        public enum ResultatsComm : byte
        {
            Ok = 0x00,
            Erreur_CKSUM = 0x01,
            Erreur_Longueur = 0x02,
            Erreur_Commande_Inconnue = 0x03,
            Erreur_Param_Inconnue = 0x04,
            Erreur_Index = 0x05,
            Erreur_Adresse = 0x06,
            Erreur_Destination = 0x07,

            Erreur_Inconnue = 0x7F,
            Erreur_Communication_Fermer = 0xA1
        }

        /// <summary>
        /// Values start at 1, so a default value of 0 matches no member.
        /// </summary>
        public enum TypeCampagne : byte
        {
            Automatique = 0x01,
            Manuelle = 0x02,
            Ponctuelle = 0x03,
        }

        /// <summary>
        /// Backed by int so that Aucun can be -1, a value that a byte-backed enum could not hold.
        /// </summary>
        public enum TypeCalculDebit : int
        {
            Aucun = -1,
            Section_Circulaire = 0,
            Section_Rectangulaire = 1,
            Coefficient_Debit = 2,
            Facteur_K = 3,
        }

        /// <summary>
        /// Ajustage_et_Etalonnage equals Ajustage | Etalonnage, so the values combine as bits.
        /// </summary>
        public enum TypeInterventions : byte
        {
            Aucune = 0x00,
            Ajustage = 0x01,
            Etalonnage = 0x02,
            Ajustage_et_Etalonnage = 0x03,
        }

        /// <summary>
        /// Aucune is -1, so it never collides with a measurement code of 0 or above.
        /// </summary>
        public enum TypeMesure : int
        {
            Aucune = -1,
            Temperature = 0,
            Temperature_PT100 = 1,
            Temperature_PT1000 = 2,
            Temperature_TK = 3,
            Temperature_TT = 4,
            Temperature_TJ = 5,
            Vitesse_Helice = 6,
            Debit_Helice = 7,
            Vitesse_Fil_Chaud = 8,
            Debit_Fil_Chaud = 9,
            Pression_Directe = 10,
            Vitesse_Debimo = 11,
            Debit_Debimo = 12,
            Vitesse_Pitot = 13,
            Debit_Pitot = 14,
            Vitesse_Rotation = 15,
            Dioxyde_Carbone = 16,
            Monoxyde_Carbone = 17,
            Humidite_Relative = 18,
            Pression_Atmospherique = 19,
            Courant = 20,
            Tension = 21,
            Humidite_Absolue = 22,
            Point_De_Rosee_Air = 23,
            Temperature_Humide = 24,
            Enthalpie = 25,
            Intensite_Lumineuse = 26,
            Wbgt = 27,
            Delta_T = 28,
            Vitesse_Autre = 29,
            Debit_Autre = 30,
            Point_De_Rosee_Contact = 31,
            Coefficient_U = 32,
            Temperature_Ambiante = 33,
            Temperature_Surface = 34,
            Temperature_Exterieure = 35,
            Concentration_Methane = 36,
        }

        /// <summary>
        /// Codes run from 0 to 42 and from 46 to 49, with -1 for autre. Codes 43-45 have no member,
        /// so casting them gives an unnamed value.
        /// </summary>
        public enum Unites : int
        {
            autre = -1,

            // grandeurs sans unité
            aucune = 0,
            // température
            C = 1,      // °C
            F = 2,      // °F
            K = 3,      // K
            // vitesse
            m_s = 4,    // m/s
            fpm = 5,    // ft/min
            kmh = 6,    // km/h
            mph = 7,    // miles/h
            // frequence
            Hz = 8,     // Hz
            // rotation
            tr_min = 9,     // tr/min
            rpm = 10,       // rpm
            // vitesse linéaire
            m_min = 11,     // m/min
            in_min = 12,    // in/min
            // débit volumétrique
            m3_h = 13,  // m3/h
            L_s = 14,   // L/s
            cfm = 15,   // cfm
            m3_s = 16,  // m3/s
            // humidite
            RH = 17,    // RH %
            C_td = 18,  // Td °C
            F_td = 19,  // Td °F
            C_tw = 20,  // Tw °C
            F_tw = 21,  // Tw °F
            g_kg = 22,  // g/kg
            kJ_kg = 23, // kJ/kg
            // pression
            bar = 24,   // bar
            PSI = 25,   // PSI
            mmH2O = 26, // mmH2O
            mmHg = 27,  // mmHg
            Pa = 28,    // Pa
            inWg = 29,  // inWg
            daPa = 30,  // daPa
            hPa = 31,   // hPa
            kPa = 32,   // kPa
            mbar = 33,  // mbar
            // concentration
            ppm = 34,   // ppm
            // intensite lumineuse
            lux = 35,   // lux
            // intensite sonore
            dB = 36,    // dB
            // tension
            mV = 37,    // mV
            V = 38,     // V
            // courant
            mA = 39,    // mA
            A = 40,     // A
            // resistance
            ohms = 41,  // ohms
            // wbgt
            wbgt = 42,

            W_m2K = 46,

            ppm_CH4 = 47,
            p_vol = 48,
            p_lel = 49,
        };
        #endregion

        #region InfosIdentification
        /// <summary>
        /// The constructor sets every field at once.
        /// </summary>
        public struct InfosIdentification
        {
            public int codeProduit;
            public string numeroSerie;
            public float versionSoft;
            public string infosSoft;
            public DateTime dateIntervention;
            public TypeInterventions typeIntervention;

            public InfosIdentification(int codeProduit, string numeroSerie, float versionSoft, string infosSoft, DateTime dateIntervention, TypeInterventions typeIntervention)
            {
                this.codeProduit = codeProduit;
                this.numeroSerie = numeroSerie;
                this.versionSoft = versionSoft;
                this.infosSoft = infosSoft;
                this.dateIntervention = dateIntervention;
                this.typeIntervention = typeIntervention;
            }
        }
        #endregion

        #region InfosCampagne
        public struct InfosCampagne
        {
            public TypeCampagne typeCampagne;
            public string nomCampagne;

            public InfosCampagne(TypeCampagne type, string nom)
            {
                this.typeCampagne = type;
                this.nomCampagne = nom;
            }
        }
        #endregion

        #region EnteteCampagne
        /// <summary>
        /// Has no constructor, so a default instance holds zeros, default dates and null arrays for
        /// sondes and voies.
        /// </summary>
        public struct EnteteCampagne
        {
            public UInt16 intervalle;
            public DateTime dateHeureDepart;
            public DateTime dateHeureFin;
            public bool calculDebit;
            public byte methodeMesure;
            public UInt16 dureePoint;
            public Unites uniteValeurTheorique;
            public byte nbDecimalValeurTheorique;
            public UInt16 nbPoints;
            public InfosIdentification[] sondes;
            public InfosVoie[] voies;
        }
        #endregion

        #region InfosVoie
        public struct InfosVoie
        {
            public byte indexSondes;
            public byte numVoie;
            public TypeMesure typeMesure;
            public Unites unite;
            public byte nbDecimal;

            public InfosVoie(byte indexSondes, byte numVoie, TypeMesure typeMesure, Unites unite, byte nbDecimal)
            {
                this.indexSondes = indexSondes;
                this.numVoie = numVoie;
                this.typeMesure = typeMesure;
                this.unite = unite;
                this.nbDecimal = nbDecimal;
            }
        }
        #endregion

        #region InfosLieu
        /// <summary>
        /// Has no constructor, so a default instance has typeCalcul 0, which is Section_Circulaire,
        /// not Aucun.
        /// </summary>
        public struct InfosLieu
        {
            public String nomLieu;
            public TypeCalculDebit typeCalcul;
            public float hauteurConduit;
            public float largeurConduit;
            public float diametreConduit;
            public float coeffDebit;
            public float facteurK;
            public float valeurTheorique;
            public float tolerance;

        }
        #endregion

    }
}
