/*
 * Decodes the pressure calibrator's reply frames for sequence settings, the calibration table and
 * setpoint readings. Each method checks the frame with Decode.VerifTrame against the command code
 * it expects and sets its out values to defaults. It reads the payload only when the check returns
 * Ok; otherwise the caller gets those defaults along with the error code. The write methods return
 * only that check, because their replies carry no data to decode.
 */
using System;
using static Protocoles.Norneren.Module;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Decoders for the pressure calibrator's replies: sequences, calibration table and setpoint
    /// readings.
    /// </summary>
    public static class Decode_GP500
    {

        #region Paramètrage de l'appareil

        /// <summary>
        /// The count is a single byte at offset 5, so it ranges from 0 to 255 and stays 0 if the
        /// frame check fails.
        /// </summary>
        public static ResultatsComm DecodeLectureNombreSequence(byte[] trame, out byte nbSequence)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Lecture_Nb_Sequence);
            nbSequence = 0;
            if (erreur == ResultatsComm.Ok)
                nbSequence = trame[5];
            return erreur;
        }

        public static ResultatsComm DecodeLectureSequence(byte[] trame, out Module_GP500.Sequence sequence)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Lecture_Sequence);
            // A default Sequence is returned on error, with no name, delay, unit or steps filled
            // in.
            sequence = new Module_GP500.Sequence();
            int i = 0;
            if (erreur == ResultatsComm.Ok)
            {
                // trame[5] is the name length; every later field is offset by it.
                sequence.nom = Convertion.CalculStringInTrame(trame, 6, trame[5]);
                // Big-endian 16-bit delay, followed by the unit byte, the step count and 4 bytes
                // per step.
                sequence.delai = Convert.ToUInt16((trame[6 + trame[5]] * 256) + trame[6 + trame[5] + 1]);
                sequence.unite = (Unites)trame[6 + trame[5] + 2];
                // The step count comes from one byte; a count of 0 gives an empty array and the
                // loop below does not run.
                sequence.paliers = new float[trame[6 + trame[5] + 3]];
                // For example, with a 3-byte name at bytes 6 to 8, the delay is at 9 and 10, the
                // unit at 11, the step count at 12, and step j starts at 13 + 4j.
                i = 6 + trame[5] + 4;
                for (int j = 0; j < sequence.paliers.Length; j++)
                {
                    sequence.paliers[j] = Convertion.CalculSingleInTrame(trame, i);
                    i = i + 4;
                }
            }
            return erreur;
        }

        public static ResultatsComm DecodeEcritureSequence(byte[] trame)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Ecriture_Sequence);
            return erreur;
        }

        public static ResultatsComm DecodeEcriturePalier(byte[] trame)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Ecriture_Palier);
            return erreur;
        }

        #endregion

        #region Etalonnage de l'appareil

        public static ResultatsComm DecodeLectureTableEtalonnageGP500(byte[] trame, out DateTime dateEtalonnage, out TypeEtalonnage typeEtalonnage, out Unites unite, out byte nbPoint)
        {
            ResultatsComm retour = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Lecture_InfosEtalonnage);
            // On a failed check the caller gets these defaults: DateTime's minimum value,
            // TypeEtalonnage.Aucun, zero points and NoUnit.
            dateEtalonnage = new DateTime();
            typeEtalonnage = TypeEtalonnage.Aucun;
            nbPoint = 0;
            unite = Unites.NoUnit;
            if (retour == ResultatsComm.Ok)
            {
                // The calibration date occupies bytes 5 to 8, and the type follows at byte 9.
                dateEtalonnage = Convertion.CalculDateTimeInTrame(trame, 5, true, false);
                typeEtalonnage = (TypeEtalonnage)trame[9];
                // Byte 10 is the number of calibration points and byte 11 their unit, directly
                // after the type byte.
                nbPoint = trame[10];
                unite = (Unites)trame[11];
            }
            return retour;
        }

        public static ResultatsComm DecodeLecturePointEtalonnageGP500(byte[] trame, out  float mesure, out float etalon)
        {
            ResultatsComm retour = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Lecture_PointEtalonnage);
            mesure = 0;
            etalon = 0;
            if (retour == ResultatsComm.Ok)
            {
                // Values start at offset 6.
                mesure = Convertion.CalculSingleInTrame(trame, 6);
                // The reference value takes the four bytes after the measured value, bytes 10 to
                // 13.
                etalon = Convertion.CalculSingleInTrame(trame, 10);
            }
            return retour;
        }

        public static ResultatsComm DecodeEcritureTableEtalonnageGP500(byte[] trame)
        {
            ResultatsComm retour = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Ecriture_InfosEtalonnage);
            return retour;
        }

        public static ResultatsComm DecodeEcriturePointEtalonnageGP500(byte[] trame)
        {
            ResultatsComm retour = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Ecriture_PointEtalonnage);
            return retour;
        }

        #endregion

        #region Pilotage de l'appareil

        /// <summary>
        /// The reply is checked against the Ecriture_Mode command code, and only that result is
        /// returned.
        /// </summary>
        public static ResultatsComm DecodeEcritureModeEtFuite(byte[] trame)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Ecriture_Mode);
            return erreur;
        }

        public static ResultatsComm DecodeLectureValeurConsigne(byte[] trame, out float pression, out int comptage, out ushort consigneDAC)
        {
            ResultatsComm retour = Decode.VerifTrame(trame, (byte)Module_GP500.Commandes_GP500.Lecture_ValeurConsigne);
            // All three outputs stay 0 when the frame check fails.
            pression = 0;
            comptage = 0;
            consigneDAC = 0;
            if (retour == ResultatsComm.Ok)
            {
                pression = Convertion.CalculSingleInTrame(trame, 5);
                comptage = Convertion.CalculInt32InTrame(trame, 9);
                // Bytes 5 to 8 hold the pressure, 9 to 12 the count and 13 to 14 the DAC setpoint.
                consigneDAC = Convertion.CalculInt16InTrame(trame, 13);

            }
            return retour;
        }

        #endregion
    }
}
