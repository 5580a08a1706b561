using System;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Types and codes for the GP500 frames. The enum values are byte values on the wire, so
    /// renumbering them changes the protocol.
    /// </summary>
    public static class Module_GP500
    {
        /// <summary>
        /// Command
        /// Identification
        /// Lecture_Nombre_Sequences = 0x70
        /// Lecture_Sequence = 0x71
        /// Gestion_Sequence = 0x72
        /// Gestion_Palier = 0x73
        /// Lecture_Table_Etalonnage = 0x75
        /// Lecture_Point_Etalonnage = 0x76
        /// Ecriture_Table_Etalonnage = 0x77
        /// Ecriture_Point_Etalonnage = 0x78
        /// Ecriture_Mode_Et_Fuite = 0x79
        /// Lecture_Valeur_Consigne = 0x7A
        /// </summary>
        public enum Commandes_GP500 : byte
        {
            /// <summary>
            /// These are byte-3 command codes of the frames that ExecuterCommande checks.
            /// </summary>
            Lecture_Nombre_Sequences = 0x70,
            Lecture_Sequence = 0x71,
            /// <summary>
            /// Shared by the name, delay and unit writes.
            /// </summary>
            Gestion_Sequence = 0x72,
            /// <summary>
            /// Shared by the clear, add, insert, modify and delete step calls.
            /// </summary>
            Gestion_Palier = 0x73,
            Lecture_Table_Etalonnage = 0x75,
            Lecture_Point_Etalonnage = 0x76,
            Ecriture_Table_Etalonnage = 0x77,
            Ecriture_Point_Etalonnage = 0x78,
            Ecriture_Mode_Et_Fuite = 0x79,
            Lecture_Valeur_Consigne = 0x7A,
            Lecture_Nb_Sequence = Lecture_Nombre_Sequences,
            Ecriture_Sequence = Gestion_Sequence,
            Ecriture_Palier = Gestion_Palier,
            Lecture_InfosEtalonnage = Lecture_Table_Etalonnage,
            Ecriture_InfosEtalonnage = Ecriture_Table_Etalonnage,
            Lecture_PointEtalonnage = Lecture_Point_Etalonnage,
            Ecriture_PointEtalonnage = Ecriture_Point_Etalonnage,
            Ecriture_Mode = Ecriture_Mode_Et_Fuite,
            Lecture_ValeurConsigne = Lecture_Valeur_Consigne
        }
    
        /// <summary>
        /// Type de fuite
        /// Grosse_fuite
        /// Moyenne_fuite
        /// Petite_fuite
        /// </summary>
        public enum TypeFuite : byte
        {
            /// <summary>Grosse fuite</summary>
            Grosse_fuite = 0,
            /// <summary>Moyenne fuite</summary>
            Moyenne_fuite = 1,
            /// <summary>Petite fuite</summary>
            Petite_fuite = 2
        };
        /// <summary>
        /// Type de mode
        /// Mesure
        /// Generation_pression_positive
        /// Generation_pression_negative
        /// </summary>
        public enum TypeMode : byte
        {
            /// <summary>Mesure</summary>
            Mesure = 0,
            /// <summary>Generation de pression positive</summary>
            Generation_pression_positive = 1,
            /// <summary>Generation de pression negative</summary>
            Generation_pression_negative = 2
        };

        /// <summary>
        /// Sequence du GP500
        /// </summary>
        public struct Sequence
        {
            /// <summary>
            /// Null in a default Sequence, which is what a failed read returns.
            /// </summary>
            public String nom;
            /// <summary>
            /// Delay between steps in seconds, from 0 to 65535.
            /// </summary>
            public UInt16 delai;
            public Module.Unites unite;
            /// <summary>
            /// Step values as percentages. Null in a default Sequence.
            /// </summary>
            public float[] paliers;

            /// <summary>
            /// Stores the array reference as given, so later changes to the caller's array show
            /// through here.
            /// </summary>
            public Sequence(string nom, ushort delai, Module.Unites unite, float[] paliers)
            {
                this.nom = nom;
                this.delai = delai;
                this.unite = unite;
                this.paliers = paliers;
            }
        }
    }
}
