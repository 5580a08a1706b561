/*
 * Defines the data shapes and command codes used to exchange recording campaigns with the 2014
 * portable device, plus a Procedures subclass that sets up its Modbus link. The structs hold
 * decoded campaign lists, headers, channels and points. The enums give the byte values sent on the
 * wire for commands, campaign types and deletion scopes. Procedures_PF2013 reads the device
 * identification, derives a Modbus ID from the serial number, and writes it (or a speed code) into
 * a one-byte register. Each step stores its status in the shared protocol object's _result before
 * returning it.
 */
using System;
using static Protocoles.Norneren.Module;

namespace Protocoles.Norneren
{
    public static class Module_Portable2014
    {
        /* Structures et constantes */

        public struct InfosListeCampagne
        {
            /// <summary>
            /// A default entry has no named TypeCampagne, because the enum starts at 1.
            /// </summary>
            public TypeCampagne type;
            public UInt32 code;
            public DateTime date;
            public string nom;
            public byte indexMemoire;

            /// <summary>
            /// Any string conversion of an entry shows only the name, which is null for a
            /// default-constructed entry.
            /// </summary>
            public override string ToString()
            {
                return nom;
            }
        }

        #region Etendus

        /// <summary>
        /// Describes one measured channel: which probe it belongs to, its channel number on that
        /// probe, and how to display it.
        /// </summary>
        public struct InfosVoie
        {
            public byte indexSondes;
            public byte numVoie;
            public TypeMesure typeMesure;
            public Unites unite;
            public byte nbDecimal;
            public byte couleur;

            public InfosVoie(byte indexSondes, byte numVoie, TypeMesure typeMesure, Unites unite, byte nbDecimal, byte couleur)
            {
                this.indexSondes = indexSondes;
                this.numVoie = numVoie;
                this.typeMesure = typeMesure;
                this.unite = unite;
                this.nbDecimal = nbDecimal;
                this.couleur = couleur;
            }
        }

        #endregion

        /// <summary>
        /// Command bytes 112 to 118 form one contiguous block, and each fits in the single command
        /// byte of a frame.
        /// </summary>
        public enum Commandes_Portable2014 : byte
        {
            Lecture_Nombre_Campagnes = 112,
            Lecture_Liste_Campagnes = 113,
            Lecture_Entete_Campagne = 114,
            Suppression_Campagne = 115,
            Lecture_Point_Campagne = 116,
            Lecture_Plage_Points_Campagne = 117,
            Ouverture_Fermeture_Campagne = 118,
        }

        /// <summary>
        /// Fixed campaign parameters followed by the probes used and the channels recorded.
        /// nbPoints gives how many InfosPointCampagne entries the campaign holds.
        /// </summary>
        public struct EnteteCampagne
        {
            public int intervalle;
            public DateTime dateHeureDepart;
            public DateTime dateHeureFin;
            public int nbPoints;
            public InfosIdentification[] sondes;

            #region Etendus

            public InfosVoie[] voies;

            #endregion
        }

        public struct InfosPointCampagne
        {
            public DateTime dateHeure;
            public float[] valeurs;
        }

        #region Etendus

        /// <summary>
        /// Values run from 1 to 7, so a raw byte of 0 or above 7 casts to an unnamed value rather
        /// than failing.
        /// </summary>
        public enum TypeCampagne : byte
        {
            Automatique = 1,
            Manuelle = 2,
            Ponctuelle = 3,
            Moyenne_point_par_point = 4,
            Moyenne_point_par_point_auto = 5,
            Moyenne_auto = 6,
            Diag = 7
        }

        // Type de suppression de campagne
        public enum TypeSuppressionCampagne : byte
        {
            /// <summary>
            /// Campagne_unique is 0, so it is also the default value of the enum.
            /// </summary>
            Campagne_unique = 0x00,
            Campagne_date_identique = 0x01,
            Campagne_memoire_externe = 0x02,
            Campagne_memoire_interne = 0x03,
            Toutes_les_campagnes = 0x04
        }

        #endregion
    }

    public class Procedures_PF2013 : Procedures
    {
        /// <summary>
        /// Holds the same Protocole given to the base class; every method calls through it and
        /// leaves its status in protocol._result.
        /// </summary>
        private Protocole protocol = null;

        public Procedures_PF2013(Protocole protocoleUtilise)
            : base(protocoleUtilise)
        {
            protocol = protocoleUtilise;
        }

        /// <summary>
        /// Fonction qui initialise le ModBus ID a partir du numero de serie
        /// </summary>
        public ResultatsComm InitialiserNumModBus(byte adresseAppareil, Destinations destinataire, int RegistreModBus, out byte NumModBus)
        {
            protocol._result = ResultatsComm.Erreur_Inconnue;
            InfosIdentification infosIdentification = new InfosIdentification();
            NumModBus = 0;

            // On any status other than Ok, NumModBus stays 0 and nothing is written.
            protocol._result = protocol.LectureIdentification(adresseAppareil, destinataire, out infosIdentification);
            if (protocol._result == ResultatsComm.Ok)
            {
                // Calcul du num ModBus a partir du num de serie
                NumModBus = Convert.ToByte(infosIdentification.numeroSerie.Substring(infosIdentification.numeroSerie.Length - 2, 2));
                // The last two characters of the serial number must be digits, or
                // Substring/Convert.ToByte throws here instead of returning a status. For example,
                // a serial ending in "47" gives ID 47. A serial ending in "00" gives 0, which is
                // replaced by 100 so the device never gets ID 0.
                if (NumModBus == 0)
                    NumModBus = 100;

                // The status of this write becomes the method's result, so Ok means both the
                // identification read and the register write succeeded.
                protocol._result = protocol.EcritureRegistreEntier1Octet(adresseAppareil, destinataire, RegistreModBus, NumModBus);
            }
            return protocol._result;
        }

        /// <summary>
        /// The speed code is written as given, with no range check; its meaning depends on the
        /// register chosen by the caller.
        /// </summary>
        public ResultatsComm InitialiserVitesseComModbus(byte adresseAppareil, Destinations destinataire, int RegistreVitesseComModbus, byte EnumVitesseCom)
        {
            protocol._result = ResultatsComm.Erreur_Inconnue;

            protocol._result = protocol.EcritureRegistreEntier1Octet(adresseAppareil, destinataire, RegistreVitesseComModbus, EnumVitesseCom);

            return protocol._result;
        }
    }
}
