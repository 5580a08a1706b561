/*
 * Builds GP500 command frames as byte arrays, with one static builder per command. Every builder
 * uses the same layout: bytes 0–1 hold the total frame length high byte first, byte 2 the
 * destination, byte 3 the command code from Module_GP500.Commandes_GP500 and byte 4 the device
 * address, followed by command-specific fields. In every builder the last two bytes are still zero
 * when the array is passed by ref to Module.CalculCKSUM and then returned. Multibyte fields are
 * written through the Convertion helpers. Gestion_Sequence and Gestion_Palier frames choose their
 * operation with a sub-code byte.
 */
using System;
using Protocoles.Norneren;

namespace Protocoles.Norneren
{
    public static class Commande_GP500
    {
        #region Commandes de lecture

        /// <summary>
        /// Parameterless read: the frame is 7 bytes, so bytes 0–1 are 0x00, 0x07, and bytes 5–6 are
        /// still zero when CalculCKSUM receives the array.
        /// </summary>
        public static byte[] TrameLectureNombreSequence(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[7];
            // The high length byte is Length / 256, which is 0 for every fixed-size frame here
            // because each is shorter than 256 bytes; the next line stores Length % 256.
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Lecture_Nombre_Sequences;
            trame[4] = adresseAppareil;

            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same header as the sequence-count read, plus the sequence index at byte 5, which makes
        /// the frame 8 bytes long (length bytes 0x00, 0x08).
        /// </summary>
        public static byte[] TrameLectureSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence)
        {
            byte[] trame = new byte[8];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Lecture_Sequence;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;

            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Parameterless 7-byte read that differs from the sequence-count read only in the command
        /// code at byte 3.
        /// </summary>
        public static byte[] TrameLectureTableEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[7];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Lecture_Table_Etalonnage;
            trame[4] = adresseAppareil;

            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// 8-byte read with the calibration point index at byte 5, which leaves bytes 6–7 zero.
        /// </summary>
        public static byte[] TrameLecturePointEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint)
        {
            byte[] trame = new byte[8];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Lecture_Point_Etalonnage;
            trame[4] = adresseAppareil;
            trame[5] = indexPoint;

            Module.CalculCKSUM(ref trame);
            return trame;
        }

        #endregion

        #region Commandes d'écriture

        /// <summary>
        /// The frame is 10 + nom.Length bytes: byte 7 holds the character count and the encoded
        /// name starts at byte 8 with no terminator (end0 is false). For the name "AB" that gives a
        /// 12-byte frame (0x00, 0x0C), with the name at bytes 8–9 and zeros at bytes 10–11. A null
        /// nom throws at nom.Length.
        /// </summary>
        public static byte[] TrameEcritureNomSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, string nom)
        {
            byte[] trame = new byte[10 + nom.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Sequence;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            // Gestion_Sequence sub-code at byte 6: the builders here use 0x00 for name, 0x01 for
            // delay and 0x02 for unit.
            trame[6] = 0x00;
            trame[7] = (byte)nom.Length;
            Convertion.InsertStringInTrame(nom, false, ref trame, 8);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sub-code 0x01: the ushort delay is split high byte first into bytes 7–8, so 1000 gives
        /// 0x03, 0xE8; bytes 9–10 stay zero.
        /// </summary>
        public static byte[] TrameEcritureDelaiSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, ushort delai)
        {
            byte[] trame = new byte[11];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Sequence;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = 0x01;
            trame[7] = (byte)(delai / 256);
            trame[8] = (byte)(delai % 256);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sub-code 0x02: the unit enum is truncated to one byte at byte 7, which makes a 10-byte
        /// frame.
        /// </summary>
        public static byte[] TrameEcritureUniteSequence(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, Module.Unites unite)
        {
            byte[] trame = new byte[10];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Sequence;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = 0x02;
            trame[7] = (byte)unite;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Gestion_Palier with 0x3 at byte 6 and no step index, giving a 9-byte frame. The
        /// single-step builders below put the step index at byte 6 and their sub-code at byte 7
        /// instead.
        /// </summary>
        public static byte[] TrameSupprimerPaliers(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence)
        {
            byte[] trame = new byte[9];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Palier;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = 0x3;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sub-code 0x00 at byte 7, with byte 6 fixed at 0. The level is written as a big-endian
        /// IEEE 754 single at bytes 8–11, so 1.0f becomes 0x3F, 0x80, 0x00, 0x00.
        /// </summary>
        public static byte[] TrameAjoutPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, float palier)
        {
            byte[] trame = new byte[14];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Palier;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = 0x00;
            trame[7] = 0x00;
            Convertion.InsertFloatInTrame(palier, ref trame, 8);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sub-code 0x01, with the target step index at byte 6 and the level at bytes 8–11, in the
        /// same layout as the add frame.
        /// </summary>
        public static byte[] TrameInsertionPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier, float palier)
        {
            byte[] trame = new byte[14];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Palier;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = indexPalier;
            trame[7] = 0x01;
            Convertion.InsertFloatInTrame(palier, ref trame, 8);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sub-code 0x02, with the step index at byte 6 and the new level at bytes 8–11.
        /// </summary>
        public static byte[] TrameModificationPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier, float palier)
        {
            byte[] trame = new byte[14];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Palier;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = indexPalier;
            trame[7] = 0x02;
            Convertion.InsertFloatInTrame(palier, ref trame, 8);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sub-code 0x03 for a single step, with no value field, so the frame is only 10 bytes.
        /// </summary>
        public static byte[] TrameSuppressionPalier(byte adresseAppareil, Module.Destinations destinataire, byte indexSequence, byte indexPalier)
        {
            byte[] trame = new byte[10];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Gestion_Palier;
            trame[4] = adresseAppareil;
            trame[5] = indexSequence;
            trame[6] = indexPalier;
            trame[7] = 0x03;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Because date is true and time is false, InsertDateTimeInTrame writes four bytes at 5–8:
        /// day, month, then the year low byte first, so the year 2000 becomes 0xD0, 0x07. The time
        /// of day is not sent. The calibration type, point count and unit follow at bytes 9–11,
        /// each cast to one byte.
        /// </summary>
        public static byte[] TrameEcritureTableEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, DateTime dateEtalonnage, Module.TypeEtalonnage typeEtalonnage, byte nbPoints, Module.Unites unite)
        {
            byte[] trame = new byte[14];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Ecriture_Table_Etalonnage;
            trame[4] = adresseAppareil;
            Convertion.InsertDateTimeInTrame(dateEtalonnage, true, false, ref trame, 5);
            trame[9] = (byte)typeEtalonnage;
            trame[10] = nbPoints;
            trame[11] = (byte)unite;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Two big-endian singles: the measured value at bytes 6–9 and the reference value at bytes
        /// 10–13, which leaves bytes 14–15 zero in the 16-byte frame.
        /// </summary>
        public static byte[] TrameEcriturePointEtalonnageGP500(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint, float mesure, float etalon)
        {
            byte[] trame = new byte[16];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Ecriture_Point_Etalonnage;
            trame[4] = adresseAppareil;
            trame[5] = indexPoint;
            Convertion.InsertSingleInTrame(mesure, ref trame, 6);
            Convertion.InsertSingleInTrame(etalon, ref trame, 10);

            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// The mode and leak enums are each cast to one byte at bytes 5 and 6, giving a 9-byte
        /// frame.
        /// </summary>
        public static byte[] TrameEcritureModeEtFuite(byte adresseAppareil, Module.Destinations destinataire, Module_GP500.TypeMode mode, Module_GP500.TypeFuite fuite)
        {
            byte[] trame = new byte[9];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Ecriture_Mode_Et_Fuite;
            trame[4] = adresseAppareil;
            trame[5] = (byte)mode;
            trame[6] = (byte)fuite;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Parameterless 7-byte read with the same layout as the other header-only reads.
        /// </summary>
        public static byte[] TrameLectureValeurConsigne(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[7];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module_GP500.Commandes_GP500.Lecture_Valeur_Consigne;
            trame[4] = adresseAppareil;

            Module.CalculCKSUM(ref trame);
            return trame;
        }

        #endregion
    }
}
