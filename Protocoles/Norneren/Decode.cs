/*
 * Turns reply frames received from a device into typed results. Each Decode method first calls
 * VerifTrame with the command it expects, and reads fields at fixed offsets through the Convertion
 * helpers only when that call returns Ok. VerifTrame checks the frame in a fixed order: minimum
 * size, the high nibble of byte 2, the 0xFF error marker in byte 3, the length field in bytes 0
 * and 1, the echoed command, and the two trailing checksum bytes checked by VerifCKSUM. It then
 * maps a status byte specific to the command onto an error code. Out parameters get a default
 * before any field is read. The class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;

namespace Protocoles.Norneren
{
    public static class Decode
    {

        #region Lecture identification

        public static Module.ResultatsComm DecodeLectureIdentification(Byte[] trame, out Module.InfosIdentification infosIdentification)
        {
            Module.ResultatsComm resultatsComm;
            bool nouveauFormat = true;
            // Erreur_Commande_Inconnue comes back both when byte 3 holds another defined command
            // and when it holds an undefined code, so either kind of reply triggers the second
            // check against the older command.
            resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Identification);
            if (resultatsComm == Module.ResultatsComm.Erreur_Commande_Inconnue)
            {
                resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Identification_ancien_format);
                // The flag is cleared even if the second check also fails; it only matters on the
                // Ok path below.
                nouveauFormat = false;
            }
            // Created before the Ok test so the out value is an empty structure, not an unassigned
            // one, on every error path.
            infosIdentification = new Module.InfosIdentification();
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // The product code sits at byte 5 in both layouts, so it is read before the layout
                // branch.
                infosIdentification.codeProduit = Convertion.CalculInt32InTrame(trame, 5);
                if (nouveauFormat)
                {
                    // The newer layout keeps 8 bytes from byte 9 for the serial number, so every
                    // later field lies 4 bytes further on than in the older layout: version at 17
                    // instead of 13, build at 21 instead of 17, text length at 23 instead of 19.
                    infosIdentification.versionSoft = Convertion.CalculSingleInTrame(trame, 17);
                    infosIdentification.build = Convertion.CalculInt16InTrame(trame, 21);
                    // Byte 23 gives the number of characters that follow from byte 24.
                    infosIdentification.infosSoft = Convertion.CalculStringInTrame(trame, 24, trame[23]);
                    // The serial number spans bytes 9 to 16 and goes through the same helper used
                    // for Num_Serie values in memory and register reads.
                    infosIdentification.numeroSerie = Convertion.CalculNewNumSerieInTrame(trame, 9);
                }
                else
                {
                    infosIdentification.versionSoft = Convertion.CalculSingleInTrame(trame, 13);
                    infosIdentification.build = Convertion.CalculInt16InTrame(trame, 17);
                    infosIdentification.infosSoft = Convertion.CalculStringInTrame(trame, 20, trame[19]);
                    // The older layout packs the serial into bytes 9 to 12: two single bytes, then
                    // a 16-bit word with byte 11 as the high part. Example: bytes 3, 12, 0x01,
                    // 0x2C give 0x012C = 300 and the text "03.12.0300".
                    infosIdentification.numeroSerie = String.Format("{0:00}.{1:00}.{2:0000}",
                        trame[9], trame[10], trame[11] * 0x100 + trame[12]);
                }
            }
            // Returns the result of whichever check was last run; when the fallback also fails,
            // its error is the one reported.
            return resultatsComm;
        }
    
        #endregion

        #region Lecture et ecriture memoire

        /// <summary>
        /// Décode la trame de réponse d'une lecture mémoire
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="valeurs">Valeurs lues</param>
        public static Module.ResultatsComm DecodeLectureMemoire(Byte[] trame, out object[] valeurs )
        {

            // Reply layout after the check: byte 5 is the data format and byte 6 the number of
            // values. From byte 7, each value is a record made of one leading byte, which is
            // skipped, followed by the value itself. The record stride is therefore the value size
            // plus one.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Memoire);

            // Empty rather than null on failure, so callers can read Length without a null test.
            valeurs = new object[0];

            if (resultatsComm == Module.ResultatsComm.Ok)
            {

                // The format byte drives both the record stride and the conversion used below.
                Module.Formats formatDonnees = (Module.Formats)trame[5];

                // The array size comes from byte 6, while the loops below stop on the frame
                // length. The frame must hold exactly that many records, because a record beyond
                // the announced count makes the store throw IndexOutOfRangeException out of this
                // method.
                valeurs = new object[trame[6]];


                // Formats without a case here, such as Adresse_IP and Adresse_MAC, leave every
                // element null while the result stays Ok.
                switch (formatDonnees)
                {
                    case Module.Formats.Entier_8_bits:
                    case Module.Formats.Enum:
                    case Module.Formats.Boolean:
                        // Two-byte records with the value at i + 1. Example: three 8-bit values in
                        // a 15-byte frame (7 header bytes, 6 data bytes, 2 checksum bytes) give i
                        // = 7, 9 and 11 and indices 0, 1 and 2. The loop then ends because i = 13
                        // is not below Length - 2 = 13.
                        for (int i = 7; i < trame.Length - 2; i += 2)
                            valeurs[(i - 7) / 2] = trame[i + 1];
                        break;

                    case Module.Formats.Entier_16_bits:
                        // Three-byte records carry a 16-bit value. Example: the second record
                        // starts at 10, stores index (10 - 7) / 3 = 1 and reads its value at 11.
                        for (int i = 7; i < trame.Length - 2; i += 3)
                            valeurs[(i - 7) / 3] = Convertion.CalculInt16InTrame(trame, i + 1);
                        break;

                    case Module.Formats.Entier_32_bits:
                        // Five-byte records carry a 4-byte value; the Reel_32_bits, Date, Heure
                        // and Num_Serie cases use the same stride.
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculInt32InTrame(trame, i + 1);
                        break;

                    case Module.Formats.Reel_32_bits:
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculSingleInTrame(trame, i + 1);
                        break;
                    case Module.Formats.Date:
                        // Date and Heure share the 5-byte record; only the two boolean flags
                        // passed to CalculDateTimeInTrame differ between these cases and
                        // Date_Heure.
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculDateTimeInTrame(trame, i + 1, true, false);
                        break;
                    case Module.Formats.Heure:
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculDateTimeInTrame(trame, i + 1, false, true);
                        break;

                    case Module.Formats.Date_Heure:
                        // Date_Heure records are 9 bytes: one leading byte plus 8 bytes handed to
                        // CalculDateTimeInTrame with both flags set.
                        for (int i = 7; i < trame.Length - 2; i += 9)
                            valeurs[(i - 7) / 9] = Convertion.CalculDateTimeInTrame(trame, i + 1, true, true);
                        break;

                    case Module.Formats.Num_Serie:
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculNewNumSerieInTrame(trame, i + 1);
                        break;

                    case Module.Formats.String_End0:
                        // String formats are rejected with an exception rather than a result code,
                        // so callers get a FormatException even though VerifTrame returned Ok.
                        throw new FormatException("Format String_End0 non valide pour une lecture memoire.");

                    case Module.Formats.String_NotEnd0:
                        throw new FormatException("Format String_NotEnd0 non valide pour une lecture memoire.");
                }
            }
            // The VerifTrame result is returned unchanged; values are only filled when it is Ok.
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture mémoire
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="nbValeurEcrite">Nombre de valeurs écrites</param>
        public static Module.ResultatsComm DecodeEcritureMemoire(Byte[] trame, out int nbValeurEcrite)
        {
            // Only byte 5 is read, giving the number of values the device reports as written; it
            // stays 0 on any error.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Memoire);
            nbValeurEcrite = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
                nbValeurEcrite = trame[5];
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture registre
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="format">Format réel des valeurs du registre</param>
        /// <param name="valeur">Valeurs du registre lu</param>
        public static Module.ResultatsComm DecodeLectureRegistre(Byte[] trame, out object valeur, out Module.Formats format)
        {
            // For this command, VerifTrame has already turned a status of 1 in byte 7 into
            // Erreur_Config_switch and 0xFF into Erreur_Registre_Inexistant. The Ok branch is
            // therefore only reached for other status values. The format is at byte 8 and the
            // value starts at byte 10.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Registre);

            // Defaults returned when the check fails: format Entier_8_bits and a boxed int 0.
            format = Module.Formats.Entier_8_bits;
            valeur = 0;

            if (resultatsComm == Module.ResultatsComm.Ok)
            {

                // Byte 8 holds the format the device reports for the register; byte 9 is not read.
                format = (Module.Formats)trame[8];

                // Boolean and Enum are reported back as Entier_8_bits, so the format out value
                // never holds either of those two. Their single byte at 10 is returned the same
                // way as an 8-bit integer.
                if (format == Module.Formats.Boolean | format == Module.Formats.Enum)
                    format = Module.Formats.Entier_8_bits;

                switch (format)
                {
                    case Module.Formats.Entier_8_bits:
                        // Boxed as a byte, whereas the default on failure is a boxed int, so the
                        // runtime type of valeur differs between the two paths.
                        valeur = trame[10];
                        break;

                    case Module.Formats.Entier_16_bits:
                        valeur = Convertion.CalculInt16InTrame(trame, 10);
                        break;

                    case Module.Formats.Entier_32_bits:
                        valeur = Convertion.CalculInt32InTrame(trame, 10);
                        break;

                    case Module.Formats.Reel_32_bits:
                        // Every value starts at byte 10 whatever its size; the size follows from
                        // the format alone.
                        valeur = Convertion.CalculSingleInTrame(trame, 10);
                        break;

                    case Module.Formats.Date:
                        valeur = Convertion.CalculDateTimeInTrame(trame, 10, true, false);
                        break;

                    case Module.Formats.Heure:
                        valeur = Convertion.CalculDateTimeInTrame(trame, 10, false, true);
                        break;

                    case Module.Formats.Date_Heure:
                        valeur = Convertion.CalculDateTimeInTrame(trame, 10, true, true);
                        break;

                    case Module.Formats.Num_Serie:
                        valeur = Convertion.CalculNewNumSerieInTrame(trame, 10);
                        break;

                    case Module.Formats.Adresse_IP:
                        {
                            // Four bytes from offset 10 become an IPAddress, taken in frame order.
                            Byte[] Adresse = new Byte[4];
                            Array.Copy(trame, 10, Adresse, 0, 4);
                            valeur = new IPAddress(Adresse);
                        }
                        break;

                    case Module.Formats.Adresse_MAC:
                        {
                            // Six bytes from offset 10 become a PhysicalAddress, taken in frame
                            // order.
                            Byte[] Adresse = new Byte[6];
                            Array.Copy(trame, 10, Adresse, 0, 6);
                            valeur = new PhysicalAddress(Adresse);
                        }
                        break;

                    case Module.Formats.String_End0:
                        throw new FormatException("Format String_End0 non valide pour une lecture registre.");

                    case Module.Formats.String_NotEnd0:
                        throw new FormatException("Format String_NotEnd0 non valide pour une lecture registre.");

                }

            }
            // The result is the VerifTrame code; string formats leave this method through the
            // exceptions above instead.
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture registre
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcritureRegistre(Byte[] trame)
        {
            // This reply carries no data. VerifTrame maps its byte 5 to Erreur_Config_switch (1),
            // Erreur_Hors_Range (2) or Erreur_Registre_Inexistant (0xFF).
            return VerifTrame(trame, Module.Commandes.Ecriture_Registre);
        }

        #endregion

        #region Composants

        /// <summary>
        /// Décode la trame de réponse d'une lecture de la liste des composants
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="composants">Liste des composants</param>
        public static Module.ResultatsComm DecodeLectureListeComposants(Byte[] trame, out Module.InfosLectureListeComposant[] composants)
        {
            // Byte 5 gives the number of components, and from byte 6 each one takes 3 bytes: a
            // leading byte that is skipped, the type at i + 1 and the number at i + 2. Example:
            // two components give a 14-byte frame read at i = 6 and i = 9.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Liste_Composant);
            composants = new Module.InfosLectureListeComposant[0];
            int pos = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // As with memory reads, the array size comes from byte 5 and the loop count from
                // the frame length, so the two must agree or the store past the end throws.
                composants = new Module.InfosLectureListeComposant[trame[5]];
                for (int i = 6; i < trame.Length - 2; i += 3)
                {
                    Module.InfosLectureListeComposant infosLectureListeComposant = new Module.InfosLectureListeComposant();
                    // The index stored is the position in the list, counted from 0, not a byte of
                    // the frame.
                    infosLectureListeComposant.index = (Byte)pos;
                    infosLectureListeComposant.type = (Module.TypeComposant)trame[i + 1];
                    infosLectureListeComposant.numero = trame[i + 2];
                    composants[pos] = infosLectureListeComposant;
                    pos++;
                }
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture d'un composant
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="composant">Index, type, état et valeur du composant</param>
        public static Module.ResultatsComm DecodeLectureComposant(Byte[] trame, out Module.InfosComposant composant)
        {
            // Fixed layout: index at byte 5, type at 6, state at 7 and a 4-byte real value from 8
            // to 11.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Composant);
            composant = new Module.InfosComposant();
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                composant.type = (Module.TypeComposant)trame[6];
                composant.index = trame[5];
                composant.etat = trame[7];
                composant.valeur = Convertion.CalculSingleInTrame(trame, 8);
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'un composant
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcritureComposant(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Composant);
            return resultatsComm;
        }

        #endregion

        #region Mesures

        public static Module.ResultatsComm DecodeLectureListeMesures(Byte[] trame, out Module.InfosMesure[] mesures)
        {
            // Byte 6 gives the number of measures and byte 5 is not read. From byte 7, each
            // measure is an 11-byte record: index, type byte, unit, then the low and high range
            // limits as two 4-byte reals.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Liste_Mesure);
            mesures = new Module.InfosMesure[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                int pos = 0;
                // Sized from byte 6 while the loop runs to the frame length, so the frame must
                // hold exactly that many records.
                mesures = new Module.InfosMesure[trame[6]];
                for (int i = 7; i < trame.Length - 2; i += 11)
                {
                    mesures[pos].index = trame[i];
                    // The type byte packs two things: its low 7 bits give the measure type and its
                    // top bit marks an external measure. Example: 0x83 gives type 3 with
                    // mesureInterne false, and 0x03 gives type 3 with mesureInterne true.
                    mesures[pos].type = (Module.TypeMesure)((int)trame[i + 1] & 0x7F); // On masque stype
                    mesures[pos].mesureInterne = !Convert.ToBoolean((int)trame[i + 1] & 0x80); // On determine si la mesure est externe ou interne à partir du bit de poids fort de stype
                    mesures[pos].unite = (Module.Unites)trame[i + 2];
                    // Offsets for the first record: index 7, type 8, unit 9, minimum 10 to 13 and
                    // maximum 14 to 17, so the second record starts at 18.
                    mesures[pos].plageMin = Convertion.CalculSingleInTrame(trame, i + 3);
                    mesures[pos].plageMax = Convertion.CalculSingleInTrame(trame, i + 7);
                    pos++;
                }
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureMesure(Byte[] trame, out Module.InfosValeur[] mesure)
        {
            // Byte 5 gives the number of values, and from byte 6 each one takes 6 bytes: a type
            // byte, a status byte and a 4-byte value at i + 2.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Mesure);
            mesure = new Module.InfosValeur[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                int pos = 0;
                // Sized from byte 5 while the loop is driven by the frame length; the two must
                // match.
                mesure = new Module.InfosValeur[trame[5]];
                for (int i = 6; i < trame.Length - 2; i += 6)
                {
                    // BitArray numbers bit 0 as the least significant bit of the byte, so clearing
                    // indices 0 to 4 keeps only bits 5 to 7. The result equals trame[i] & 0xE0;
                    // for example, 0x27 becomes 0x20.
                    BitArray bitArray = new BitArray(new Byte[] { trame[i] });
                    //mise a 0 des bit de 0 a 4
                    bitArray[0] = false;
                    bitArray[1] = false;
                    bitArray[2] = false;
                    bitArray[3] = false;
                    bitArray[4] = false;
                    byte[] bytetmp = new byte[1];
                    bitArray.CopyTo(bytetmp, 0);
                    mesure[pos] = new Module.InfosValeur();
                    mesure[pos].type = (Module.TypesValeur)bytetmp[0];
                    // The status byte is stored as received, without interpretation.
                    mesure[pos].status = trame[i + 1];
                    // A placeholder that every branch of the switch below replaces with a real, a
                    // 32-bit count or null, unless the branch throws.
                    mesure[pos].valeur = new byte[4];
                    switch (mesure[pos].type)
                    {
                        case Module.TypesValeur.Valeur_mesure:
                        case Module.TypesValeur.Valeur_affiche:
                        case Module.TypesValeur.Valeur_configure:
                            // Measured, displayed and configured values are all read as a 4-byte
                            // real.
                            mesure[pos].valeur = Convertion.CalculSingleInTrame(trame, i + 2);
                            break;

                        case Module.TypesValeur.Comptage:
                            mesure[pos].valeur = Convertion.CalculInt32InTrame(trame, i + 2);
                            break;

                        case Module.TypesValeur.Valeur_ajustable:
                        case Module.TypesValeur.Valeur_corrigeable:
                            // These two types are refused with an exception, which reaches the
                            // caller after earlier entries were already filled.
                            throw new FormatException("Type non valide");

                        default:
                            // Any other type, including a masked byte that matches no listed
                            // value, yields a null value while the decode still returns Ok.
                            mesure[pos].valeur = null;
                            break;

                    }
                    pos++;
                }
            }
            return resultatsComm;
        }

        #endregion

        #region Ajustage

        public static Module.ResultatsComm DecodeDemmarageArretModeAjustage(Byte[] trame)
        {
            // A command-only reply: the result is whatever VerifTrame reports, as with the other
            // short decoders below.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Marche_Arret_Mode_Ajustage);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureNombrePointAjustage(Byte[] trame, out int nbPointAjustage, out int nbCoeffMemoire, out int nbCoeffCalcule)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Nombre_Point_Ajustage);
            nbPointAjustage = 0;
            nbCoeffMemoire = 0;
            nbCoeffCalcule = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // Three single-byte counts in a fixed order: points at 5, stored coefficients at 6
                // and calculated coefficients at 7.
                nbPointAjustage = trame[5];
                nbCoeffMemoire = trame[6];
                nbCoeffCalcule= trame[7];
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLecturePointAjustage(Byte[] trame, out float valeur, out Module.Unites unite, out Module.InfosParam[] parametres, out int tempo)
        {
            // Layout: a 4-byte real at 7 (bytes 5 and 6 are not read), the unit at 11 and the
            // parameter count at 12. That many 5-byte parameters follow from 13, each a 32-bit
            // value and a unit byte. The 16-bit delay is the last field before the checksum.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Point_Ajustage);
            valeur = 0;
            unite = Module.Unites.NoUnit;
            tempo = 0;
            parametres = new Module.InfosParam[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {                
                valeur = Convertion.CalculSingleInTrame(trame, 7);
                unite = (Module.Unites)trame[11];
                // Read from the end of the frame rather than after the parameters. Example: with 2
                // parameters the list ends at byte 22, the delay fills 23 and 24 and the checksum
                // 25 and 26. Length is then 27, and Length - 4 is 23.
                tempo = Convertion.CalculInt16InTrame(trame, trame.Length - 4);
                parametres = new Module.InfosParam[trame[12]];
                int pos = 0;
                // The bound comes from the count byte, so the loop runs exactly as many times as
                // the array has elements. A frame too short for the announced count throws when a
                // read passes its end.
                for (int i = 13; i < trame[12] * 5 + 13; i += 5)
                {
                    // Each parameter pairs the 32-bit value at i with the unit byte at i + 4.
                    parametres[pos] = new Module.InfosParam(Convertion.CalculInt32InTrame(trame, i), (Module.Unites)trame[i + 4]);
                    pos++;
                }
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeExecutionPointAjustage(Byte[] trame, out int comptageMoyen)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Execute_Point_Ajustage);
            comptageMoyen = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // A single 32-bit average count at byte 5.
                comptageMoyen = Convertion.CalculInt32InTrame(trame, 5);
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureEtatPointAjustage(Byte[] trame, out Boolean etat, out int comptage, out float valeur)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Etat_Point_Ajustage);
            etat = false;
            comptage = 0;
            valeur = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // Any non-zero byte 5 gives true. The real value occupies bytes 6 to 9 and the
                // 32-bit count bytes 10 to 13, even though the count is read first.
                etat = Convert.ToBoolean(trame[5]);
                comptage = Convertion.CalculInt32InTrame(trame, 10);
                valeur = Convertion.CalculSingleInTrame(trame, 6);
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeEcritureEtatPointAjustage(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Etat_Point_Ajustage);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureValeurSpecAjustage(Byte[] trame, out Object valeur)
        {
            // Byte 5 is not read. Bit 7 (0x80) of byte 6 selects how the 4 bytes from 7 are read:
            // set gives a boxed 32-bit integer and clear gives a boxed real. Example: 0x80 or 0x81
            // gives an integer, 0x01 gives a real.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lire_Valeur_Defaut);
            // Null, not zero, when the check fails.
            valeur = null;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                byte[] masque = { trame[6] };
                BitArray bitArray = new BitArray(masque);
                // BitArray index 7 is the most significant bit of the single byte.
                if (bitArray[7])
                {
                    valeur = Convertion.CalculInt32InTrame(trame, 7);
                }
                else
                {
                    valeur = Convertion.CalculSingleInTrame(trame, 7);
                }
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeEcritureValeurSpecAjustage(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecrire_Valeur_Defaut);
            return resultatsComm;
        } 

        #endregion

        #region Bootloader

        public static Module.ResultatsComm DecodeBootloaderSynchro(Byte[] trame)
        {
            // For this command VerifTrame turns any non-zero byte 5 into Erreur_Inconnue, so Ok
            // means the device sent a zero status.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Bootloader_Check_Synchro);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeBootloaderErase(Byte[] trame)
        {
            // VerifTrame maps status byte 5 here: 1 becomes Erreur_Mauvaise_Adresse_Bootloader and
            // 2 becomes Erreur_Erase_Bootloader.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Bootloader_Erase);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeBootloaderRead(Byte[] trame, out Byte[] valeurs )
        {
            // VerifTrame has an empty case for this command, so Ok depends only on the frame
            // checks.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Bootloader_Read);

            valeurs = new Byte[0];

            if (resultatsComm == Module.ResultatsComm.Ok)
            {

                // Once VerifTrame returns Ok, the length field equals trame.Length, so the data
                // size is the frame length minus 5 header bytes and 2 checksum bytes. Example: a
                // 23-byte frame yields 16 data bytes.
                valeurs = new Byte[Convertion.CalculInt16InTrame(trame, 0) - 7];

                // The copy starts at byte 5, where the header ends.
                Array.Copy(trame, 5, valeurs, 0, valeurs.Length);
            }

            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeBootloaderWrite(Byte[] trame)
        {
            // VerifTrame maps status byte 5 here: 1, 2 and 3 become Erreur_Ecriture_Bootloader,
            // Erreur_Verification_Bootloader and Erreur_Secteur_Proteger.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Bootloader_Write);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeBootloaderReadInfo(Byte[] trame, out Module.InfosBootloader infos)
        {
            // Fixed layout from byte 5: the version as a 4-byte real, a 20-character name from 9,
            // then four 32-bit values at 29, 33, 37 and 41 for sector count, sector size, start
            // address and end address.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Bootloader_Info);

            infos = new Module.InfosBootloader();

            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                infos.version       = Convertion.CalculSingleInTrame(trame, 5);
                infos.nomUC         = Convertion.CalculStringInTrame(trame, 9, 20);
                infos.nbSecteurFlash = Convertion.CalculInt32InTrame(trame, 29);
                infos.tailleSecteur = Convertion.CalculInt32InTrame(trame, 33);
                infos.adresseDepart = Convertion.CalculInt32InTrame(trame, 37);
                infos.adresseFin    = Convertion.CalculInt32InTrame(trame, 41);
                // Replies with a version below 0.3 are not read for a buffer size, so 96 is used.
                // Later versions give it as a 16-bit value at byte 45.
                if (infos.version < (float)0.3)
                    infos.tailleBuffer = 96;
                else
                    infos.tailleBuffer = Convert.ToInt32(Convertion.CalculInt16InTrame(trame, 45));
            }          
            return resultatsComm;
        }

        #endregion

        #region Divers

        public static Module.ResultatsComm DecodeLectureDateHeure(Byte[] trame, out DateTime dateHeure)
        {
            // Date and time are read from byte 5. On failure the out value keeps the fixed default
            // set here rather than DateTime.MinValue.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Date_Heure);
            dateHeure = new DateTime(2000, 1, 1);
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                dateHeure = Convertion.CalculDateTimeInTrame(trame, 5, true, true);
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeEcritureDateHeure(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Date_Heure);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureListePeripherique(Byte[] trame, out Module.InfosPeripherique[] peripheriques)
        {
            // Byte 5 gives the number of peripherals, and from byte 6 each takes 5 bytes. As in
            // the other list decoders, the array size and the frame length must agree.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Peripherique);
            peripheriques = new Module.InfosPeripherique[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                peripheriques = new Module.InfosPeripherique[trame[5]];
                int pos = 0;
                for (int i = 6; i < trame.Length - 2; i += 5)
                {
                    // The peripheral byte is at i and its 32-bit value starts at i + 1.
                    peripheriques[pos] = new Module.InfosPeripherique(trame[i], Convertion.CalculInt32InTrame(trame, i + 1));
                    pos++;
                }
            }
            return resultatsComm;
        }

        #endregion

        #region Identification

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'identification
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcritureIdentification(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Identification);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureVersionProtocole(Byte[] trame, out Module.TypeProtocole type, out float version)
        {
            // The protocol type is at byte 5 and the version is a real from 6; Protocole_Autre and
            // 0 are the defaults on failure.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Version_Protocole);
            type = Module.TypeProtocole.Protocole_Autre;
            version = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                type = (Module.TypeProtocole)trame[5];
                version = Convertion.CalculSingleInTrame(trame, 6);
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureNombreCertificat(Byte[] trame, out Int32 nbCertificat)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Nombre_Certificat);
            nbCertificat = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // A single byte, so the reported count ranges from 0 to 255.
                nbCertificat = Convert.ToInt32(trame[5]);
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeLectureCertificat(Byte[] trame, out Module.InfosCertificat certificat)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Certificat);
            certificat = new Module.InfosCertificat();
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // Byte 5 is not read. The type is at 6, a date-only value starts at 7 and one more
                // byte at 11 is passed to the constructor.
                certificat = new Module.InfosCertificat((Module.TypeCertif)trame[6], Convertion.CalculDateTimeInTrame(trame, 7, true, false), trame[11]);
            }
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeEcritureCertificat(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Certificat);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeEcritureListeMesure(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Liste_Mesure);
            return resultatsComm;
        }

        public static Module.ResultatsComm DecodeEcritureMesure(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Mesure);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture de la liste des points d'ajustage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="comptages">Liste des comptages</param>
        public static Module.ResultatsComm DecodeLectureListePointAjustageSortie(Byte[] trame, out Int32[] comptages)
        {
            // Byte 5 gives the number of counts, and the 32-bit counts follow from byte 6, 4 bytes
            // each. The loop bound is derived from that count, so the array and the loop agree.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Liste_Point_Ajustage_Sortie);
            comptages = new Int32[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                comptages = new Int32[trame[5]];
                int i = 0;
                // Example: a count of 3 reads counts at 6, 10 and 14 and stops at 18.
                for (int j = 6; j < 6 + trame[5] * 4; j += 4)
                {
                    comptages[i] = Convertion.CalculInt32InTrame(trame, j);
                    i++;
                }
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'un point d'ajustage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcriturePointAjustageSortie(Byte[] trame)
        {
            // For this command VerifTrame turns a byte 5 of 1 into Erreur_Enregistrement.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Point_Ajustage_Sortie);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture d'un point d'ajustage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="comptage">Comptage</param>
        /// <param name="valeur">Valeur</param>
        public static Module.ResultatsComm DecodeLecturePointAjustageSortie(Byte[] trame, out Int32 comptage, out float valeur)
        {
            // VerifTrame has already turned a byte 5 of 1 into Erreur_Lecture. The count is then
            // read at 6 and the real value at 10.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Point_Ajustage_Sortie);
            comptage = 0;
            valeur = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                comptage = Convertion.CalculInt32InTrame(trame, 6);
                valeur = Convertion.CalculSingleInTrame(trame, 10);
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture de la liste des langues
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="pays">Liste des abréviations langues</param>
        /// <param name="nbMots">Nombre de mots dans le fichier</param>
        /// <param name="nbMaxMots">Nombre de mots maximum dans le fichier</param>
        public static Module.ResultatsComm DecodeLectureListeLangues(Byte[] trame, out String[] pays, out int nbMots, out int nbMaxMots)
        {
            // Byte 5 gives the number of languages, and from byte 7 each entry takes 4 bytes. The
            // first 3 bytes form the code and the fourth is skipped. The two 16-bit word counts
            // sit just before the checksum, high byte first.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Liste_Langue);
            pays = new String[0];
            nbMots = 0;
            nbMaxMots = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                int k = 7;
                // Example: two languages occupy bytes 7 to 14, with codes read from 7 to 9 and
                // from 11 to 13.
                pays = new String[trame[5]];
                for (int i = 0; i < pays.Length; i++)
                {
                    // Each byte becomes the char with the same code, which matches ISO-8859-1 but
                    // not multi-byte encodings.
                    pays[i] = ((char)trame[k]).ToString() +
                        ((char)trame[k + 1]).ToString() +
                        ((char)trame[k + 2]).ToString();
                    k += 4;
                }
                // Example: with 0x01 and 0x2C at Length - 6 and Length - 5, nbMots is 0x012C =
                // 300. nbMaxMots uses the pair at Length - 4 and Length - 3 in the same way.
                nbMots = trame[trame.Length - 6] * 0x100 + trame[trame.Length - 5];
                nbMaxMots = trame[trame.Length - 4] * 0x100 + trame[trame.Length - 3];
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture de la traduction dans une langue
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="traduction">Liste des traductions</param>
        public static Module.ResultatsComm DecodeLectureTraduction(Byte[] trame, out String traduction)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Traduction);
            traduction = "";
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // The text runs from byte 7 up to Length - 5, leaving out the last 4 bytes: the
                // two word-sized bytes before the checksum and the checksum itself. Example: a
                // 15-byte frame gives 4 characters from bytes 7 to 10.
                for (int i = 7; i < trame.Length - 4; i++)
                {
                    // Each byte becomes the char with the same code, appended one at a time.
                    traduction += (char)trame[i];
                }
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'une langue
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="versionAttendue">Version du fichier attendue</param>
        public static Module.ResultatsComm DecodeEcritureLangue(Byte[] trame, out float versionAttendue)
        {
            // Only an Erreur_Version result carries data: the device then sends the version it
            // expects as a real at byte 6. VerifTrame gives that result when byte 5 is 3.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Langue);
            versionAttendue = 0;
            // Any other result, Ok included, leaves versionAttendue at 0.
            if (resultatsComm == Module.ResultatsComm.Erreur_Version)
            {
                versionAttendue = Convertion.CalculSingleInTrame(trame, 6);
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'une traduction
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcritureTraduction(Byte[] trame)
        {
            // VerifTrame has no case for this command, so the status in byte 5 is mapped here,
            // using the same table as for Ecriture_Langue. Values 0 and above 5 leave Ok.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Traduction);

            // This is only reached after the frame checks passed, so the frame holds at least 6
            // bytes and byte 5 exists.
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                switch (trame[5])
                {
                    case 1:
                        resultatsComm = Module.ResultatsComm.Erreur_Langue_Protege;
                        break;
                    case 2:
                        resultatsComm = Module.ResultatsComm.Erreur_Ecriture;
                        break;
                    case 3:
                        resultatsComm = Module.ResultatsComm.Erreur_Version;
                        break;

                    case 4:
                        resultatsComm = Module.ResultatsComm.Erreur_Index;
                        break;

                    // Codes 4 and 5 both map to Erreur_Index.
                    case 5:
                        resultatsComm = Module.ResultatsComm.Erreur_Index;
                        break;
                }
            }

            return resultatsComm;
        }

        #endregion

        #region Table d'étalonnage

        /// <summary>
        /// Décode la trame de réponse d'une lecture d'une table d'étalonnage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="dateEtalonnage">Date étalonnage</param>
        /// <param name="unite">Unité</param>
        /// <param name="nbPoint">Nombre de points</param>
        public static Module.ResultatsComm DecodeLectureTableEtalonnage(Byte[] trame, 
            out DateTime dateEtalonnage, out Module.TypeEtalonnage typeEtalonnage, out Module.Unites unite, out Byte nbPoint)
        {
            // A date-only value is read from byte 5, then the type at 9, the number of points at
            // 10 and the unit at 11.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Table_Etalonnage);
            dateEtalonnage = new DateTime();
            typeEtalonnage = Module.TypeEtalonnage.Aucun;
            nbPoint = 0;
            unite = Module.Unites.NoUnit;

            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                dateEtalonnage = Convertion.CalculDateTimeInTrame(trame, 5, true, false);
                typeEtalonnage = (Module.TypeEtalonnage)trame[9];
                nbPoint = trame[10];
                unite = (Module.Unites)trame[11];
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture d'un point d'étalonnage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="mesure">Valeur mesurée</param>
        /// <param name="etalon">Valeur Etalonnée</param>
        public static Module.ResultatsComm DecodeLecturePointEtalonnage(Byte[] trame, out float mesure, out float etalon)
        {
            // Byte 5 is not read. The measured value is a real at 6 and the reference value a real
            // at 10.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Etalonnage);
            mesure = 0;
            etalon = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                mesure = Convertion.CalculSingleInTrame(trame, 6);
                etalon = Convertion.CalculSingleInTrame(trame, 10);
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'une table d'étalonnage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcritureTableEtalonnage(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Table_Etalonnage);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture d'un point d'étalonnage
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcriturePointEtalonnage(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Etalonnage);
            return resultatsComm;
        }
        
        #endregion

        #region Nom

        /// <summary>
        /// Décode la trame de réponse d'une lecture du nom d'un produit
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="nom">Nom du produit</param>
        public static Module.ResultatsComm DecodeLectureNom(Byte[] trame, out String nom)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Nom_Produit);
            nom = "";
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // Byte 5 gives the character count, and the name follows from byte 6.
                Byte longueur = trame[5];
                nom = Convertion.CalculStringInTrame(trame, 6, longueur);
            }
            return resultatsComm;
        }

        #endregion

        #region Fichier

        /// <summary>
        /// Décode la trame de réponse d'un changement de repertoire courant
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeChangementRepertoireCourant(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Changement_Repertoire_Courant);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une création de répertoire
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeCreationRepertoire(Byte[] trame)
        {
            // VerifTrame turns any non-zero byte 5 into Erreur_Creation_Repertoire for this
            // command.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Creation_Repertoire);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une suppression de répertoire
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeSuppressionRepertoire(Byte[] trame)
        {
            // VerifTrame turns any non-zero byte 5 into Erreur_Suppression for this command.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Supprimer_Repertoire);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture du nombre de fichiers et de répertoires du directory courant
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="nbFichiers">Nombre de fichier dans le directory courant</param>
        /// <param name="nbRepertoires">Nombre de répertoires dans le directory courant</param>
        public static Module.ResultatsComm DecodeLectureNombreFichiersEtRepertoires(Byte[] trame, out Int32 nbFichiers, out Int32 nbRepertoires)
        {
            // Two 32-bit counts: files at 5 and directories at 9.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Nb_Fichiers_et_Directories);
            nbFichiers = 0;
            nbRepertoires = 0;
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                nbFichiers = Convertion.CalculInt32InTrame(trame, 5);
                nbRepertoires = Convertion.CalculInt32InTrame(trame, 9);
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture du nom des répertoires dans le repertoire courant
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="repertoires">Liste des noms de répertoires dans le diretory courant</param>
        public static Module.ResultatsComm DecodeLectureListeRepertoires(Byte[] trame, out String[] repertoires)
        {
            // Byte 5 starts a 32-bit count of names. The names follow from byte 9 as
            // zero-terminated bytes, up to the checksum.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Noms_Repertoires);
            repertoires = new String[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                int nb = Convertion.CalculInt32InTrame(trame, 5);
                // A count below zero or above the frame length cannot fit in the frame, so
                // decoding stops with Erreur_Longueur and the out array stays empty.
                if (nb < 0 || nb > trame.Length)
                    return Module.ResultatsComm.Erreur_Longueur;
                // Holds the characters of the current name until a zero byte closes it.
                string repertoire = "";
                int i = 0;
                repertoires = new String[nb];
                if (nb > 0)
                {
                    // Runs of zeros are skipped because an empty name is never stored. Example:
                    // the bytes 'A', 'B', 0, 0, 'C', 0 give "AB" and "C". A name with no zero
                    // after it before the checksum is not stored. Names beyond the count make the
                    // store throw, and fewer names leave trailing null entries.
                    for (int j = 9; j < trame.Length - 2; j++)
                    {
                        if (trame[j] == 0)
                        {
                            if (repertoire != "")
                            {
                                repertoires[i] = repertoire;
                                repertoire = "";
                                i++;
                            }
                        }
                        else
                        {
                            repertoire += ((char)trame[j]).ToString();
                        }
                    }
                }
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture du list de fichiers dans le répertoire courant
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="fichiers">Liste des noms de fichiers dans le diretory courant</param>
        public static Module.ResultatsComm DecodeLectureListeFichiers(Byte[] trame, out String[] fichiers)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Noms_Fichiers);
            fichiers = new String[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // The same count check and zero-terminated parsing as for directory names, applied
                // to file names.
                int nb = Convertion.CalculInt32InTrame(trame, 5);
                if (nb < 0 || nb > trame.Length)
                    return Module.ResultatsComm.Erreur_Longueur;
                string fichier = "";
                int i = 0;
                fichiers = new String[nb];
                if (nb > 0)
                {
                    for (int j = 9; j < trame.Length - 2; j++)
                    {
                        if (trame[j] == 0)
                        {
                            if (fichier != "")
                            {
                                fichiers[i] = fichier;
                                fichier = "";
                                i++;
                            }
                        }
                        else
                        {
                            fichier += ((char)trame[j]).ToString();
                        }
                    }
                }
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une suppression de fichier
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeSuppressionFichier(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Supprimer_Fichier);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une ouverture/fermeture de fichier
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="taille">Taille du fichier</param>
        /// <param name="md5">Md5 du fichier</param>
        public static Module.ResultatsComm DecodeOuvertureFermetureFichier(Byte[] trame, out int taille, out Byte[] md5)
        {
            // VerifTrame maps byte 5 for this command: 1 is Erreur_Aucun_Fichier_Ouvert, 2
            // Erreur_Fermeture, 3 Erreur_Fichier_Deja_Ouvert and 4 Erreur_Ouverture. On Ok, the
            // frame length then decides which payload is present.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ouverture_Fermeture_Fichier);
            taille = 0;
            md5 = new Byte[16];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                // A frame longer than 12 bytes carries a 16-byte MD5 from byte 6 (6 + 16 + 2 = 24
                // bytes). Otherwise it carries the 32-bit file size at 6 (6 + 4 + 2 = 12 bytes).
                // Only one out value is filled; the other keeps 0 or sixteen zero bytes.
                if (trame.Length > 12)
                {
                    Array.Copy(trame, 6, md5, 0, 16);
                }
                else
                {
                    taille = Convertion.CalculInt32InTrame(trame, 6);
                }
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une lecture de fichier
        /// </summary>
        /// <param name="trame">Trame trame</param>
        /// <param name="buffer">Buffer de données</param>
        public static Module.ResultatsComm DecodeLectureFichier(Byte[] trame, out Byte[] buffer)
        {
            // A 32-bit length at byte 5 is followed by the data from byte 9.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Lecture_Fichier);
            buffer = new Byte[0];
            if (resultatsComm == Module.ResultatsComm.Ok)
            {
                int longueur = Convertion.CalculInt32InTrame(trame, 5);
                // 9 header bytes plus 2 checksum bytes leave Length - 11 bytes for data. Example:
                // a 30-byte frame accepts lengths 0 to 19, and any larger length returns
                // Erreur_Longueur with an empty buffer.
                if (longueur < 0 || longueur > trame.Length - 11)
                    return Module.ResultatsComm.Erreur_Longueur;
                buffer = new Byte[longueur];
                Array.Copy(trame, 9, buffer, 0, buffer.Length);
            }
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'une écriture de fichier
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeEcritureFichier(Byte[] trame)
        {
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Ecriture_Fichier);
            return resultatsComm;
        }

        /// <summary>
        /// Décode la trame de réponse d'un déplacement de fichier
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeDeplacementFichier(Byte[] trame)
        {
            // VerifTrame maps status byte 5 here: 1 becomes Erreur_Fichier_Source and 2 becomes
            // Erreur_Fichier_Destination.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Deplacer_Fichier);
            return resultatsComm;
        }

        #endregion

        #region Protections

        /// <summary>
        /// Décode la trame de réponse d'une déverouillage appareil
        /// </summary>
        /// <param name="trame">Trame trame</param>
        public static Module.ResultatsComm DecodeDeverouillageAppareil(Byte[] trame)
        {
            // The result is whatever VerifTrame reports; there is no status mapping for this
            // command.
            Module.ResultatsComm resultatsComm = VerifTrame(trame, Module.Commandes.Deverouillage_Appareil);
            return resultatsComm;
        }

        #endregion

        #region Verifications de la trame

        /// <summary>
        /// Vérifie si les adresse, longeur, checksum, commande et statut d'une trame est correct,
        /// et renvoie le résultat commande
        /// </summary>
        /// <param name="trame">Trame</param>
        /// <param name="codeCommande">Code de la commande</param>
        /// <returns>Renvoi le resultat commande correspondant à la non conformité si elle existe
        /// Sinon renvoi le resultat commande renvoyer par l'appareil</returns>        
        public static Module.ResultatsComm VerifTrame(Byte[] trame, Byte codeCommande)
        {
            // Verif de la commande renvoyée
            Module.Commandes commande = (Module.Commandes)codeCommande;
            // An overload for callers holding a raw command code: the byte is cast to
            // Module.Commandes and checked by the other overload.
            return VerifTrame(trame, commande);
        }

        /// <summary>
        /// Returns the first failing check in this order: size, destination nibble, device error
        /// marker, length field, command echo, checksum, then the command's own status byte. Any
        /// exception raised while reading, such as a null frame or a status byte past the end of a
        /// short frame, becomes Erreur_Inconnue.
        /// </summary>
        public static Module.ResultatsComm VerifTrame(Byte[] trame, Module.Commandes commande)
        {
            // Also the result for frames shorter than 6 bytes, since no branch assigns a value for
            // them.
            Module.ResultatsComm resultatsComm = Module.ResultatsComm.Erreur_Inconnue;
            try
            {

                if (trame.Length >= 6)
                {
                    // A non-zero high nibble in byte 2 gives Erreur_Destination. Example: 0x05
                    // passes and 0x15 fails.
                    if ((trame[2] & 0xF0) == 0)
                    {
                        // 0xFF in byte 3 marks an error reply. The device's own code in byte 5 is
                        // returned when it names a ResultatsComm value, otherwise Erreur_Inconnue.
                        // Length and checksum are not checked on that path.
                        if (!(trame[3] == 0xFF))
                        {
                            // The 16-bit length in bytes 0 and 1 counts the whole frame, checksum
                            // included, and must equal the array length.
                            if (Convertion.CalculInt16InTrame(trame, 0) == trame.Length)
                            {
                                // Both an undefined code and a defined but different command give
                                // Erreur_Commande_Inconnue. DecodeLectureIdentification relies on
                                // this to try the older format.
                                if (Enum.IsDefined(typeof(Module.Commandes), trame[3]) && trame[3] == (Byte)commande)
                                {
                                    // Status bytes are only interpreted after the checksum passes.
                                    // Ok is set first, and each case below may replace it.
                                    if (VerifCKSUM(trame))
                                    {
                                        resultatsComm = Module.ResultatsComm.Ok;
                                        // Commands without a case keep Ok. Decoders for such
                                        // commands map status bytes themselves where needed, as
                                        // DecodeEcritureTraduction does.
                                        switch (commande)
                                        {
                                            // Verif du retour

                                            case Module.Commandes.Ecriture_Langue:
                                                // The same table as in DecodeEcritureTraduction.
                                                // Code 3 gives Erreur_Version, which
                                                // DecodeEcritureLangue uses to read the expected
                                                // version.
                                                switch (trame[5])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Langue_Protege; break;
                                                    case 2: resultatsComm = Module.ResultatsComm.Erreur_Ecriture; break;
                                                    case 3: resultatsComm = Module.ResultatsComm.Erreur_Version; break;
                                                    case 4: resultatsComm = Module.ResultatsComm.Erreur_Index; break;
                                                    case 5: resultatsComm = Module.ResultatsComm.Erreur_Index; break;
                                                }
                                                break;

                                            // Directory creation and removal report a single
                                            // status, and any non-zero byte 5 is an error.
                                            case Module.Commandes.Creation_Repertoire:
                                                if (trame[5] != 0)
                                                    resultatsComm = Module.ResultatsComm.Erreur_Creation_Repertoire;
                                                break;

                                            case Module.Commandes.Supprimer_Repertoire:
                                                if (trame[5] != 0)
                                                    resultatsComm = Module.ResultatsComm.Erreur_Suppression;
                                                break;

                                            case Module.Commandes.Ouverture_Fermeture_Fichier:
                                                switch (trame[5])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Aucun_Fichier_Ouvert; break;
                                                    case 2: resultatsComm = Module.ResultatsComm.Erreur_Fermeture; break;
                                                    case 3: resultatsComm = Module.ResultatsComm.Erreur_Fichier_Deja_Ouvert; break;
                                                    case 4: resultatsComm = Module.ResultatsComm.Erreur_Ouverture; break;
                                                }
                                                break;

                                            case Module.Commandes.Deplacer_Fichier:
                                                switch (trame[5])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Fichier_Source; break;
                                                    case 2: resultatsComm = Module.ResultatsComm.Erreur_Fichier_Destination; break;
                                                }
                                                break;

                                            case Module.Commandes.Lecture_Registre:
                                                // Register reads carry their status in byte 7, not
                                                // 5; a frame shorter than 8 bytes throws here and
                                                // ends as Erreur_Inconnue.
                                                switch (trame[7])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Config_switch; break;
                                                    case 0xFF: resultatsComm = Module.ResultatsComm.Erreur_Registre_Inexistant; break;
                                                }
                                                break;

                                            // Register writes carry their status in byte 5, and
                                            // share 0xFF as Erreur_Registre_Inexistant with
                                            // register reads.
                                            case Module.Commandes.Ecriture_Registre:
                                                switch (trame[5])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Config_switch; break;
                                                    case 2: resultatsComm = Module.ResultatsComm.Erreur_Hors_Range; break;
                                                    case 0xFF: resultatsComm = Module.ResultatsComm.Erreur_Registre_Inexistant; break;
                                                }
                                                break;

                                            case Module.Commandes.Ecriture_Point_Ajustage_Sortie:
                                                if (trame[5] == 1)
                                                    resultatsComm = Module.ResultatsComm.Erreur_Enregistrement;
                                                break;

                                            case Module.Commandes.Lecture_Point_Ajustage_Sortie:
                                                if (trame[5] == 1)
                                                    resultatsComm = Module.ResultatsComm.Erreur_Lecture;
                                                break;

                                            // Every non-zero status for this command maps to the
                                            // generic Erreur_Inconnue.
                                            case Module.Commandes.Bootloader_Check_Synchro:
                                                if (trame[5] != 0)
                                                    resultatsComm = Module.ResultatsComm.Erreur_Inconnue;
                                                break;

                                            case Module.Commandes.Bootloader_Erase:
                                                switch (trame[5])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Mauvaise_Adresse_Bootloader; break;
                                                    case 2: resultatsComm = Module.ResultatsComm.Erreur_Erase_Bootloader; break;
                                                }
                                                break;

                                            case Module.Commandes.Bootloader_Write:
                                                switch (trame[5])
                                                {
                                                    case 1: resultatsComm = Module.ResultatsComm.Erreur_Ecriture_Bootloader; break;
                                                    case 2: resultatsComm = Module.ResultatsComm.Erreur_Verification_Bootloader; break;
                                                    case 3: resultatsComm = Module.ResultatsComm.Erreur_Secteur_Proteger; break;
                                                }
                                                break;

                                            // An explicit no-op, so read replies keep Ok.
                                            case Module.Commandes.Bootloader_Read:
                                                break;

                                        }

                                    }
                                    else
                                    {
                                        resultatsComm = Module.ResultatsComm.Erreur_CKSUM;
                                    }
                                }
                                else
                                {
                                    resultatsComm = Module.ResultatsComm.Erreur_Commande_Inconnue;
                                }
                            }
                            else
                            {
                                // Reported when bytes 0 and 1 give a size other than the received
                                // one, for example 20 when 18 bytes arrived.
                                resultatsComm = Module.ResultatsComm.Erreur_Longueur;
                            }
                        }
                        else
                        {
                            if (Enum.IsDefined(typeof(Module.ResultatsComm), trame[5]))
                                resultatsComm = (Module.ResultatsComm)trame[5];
                            else
                                resultatsComm = Module.ResultatsComm.Erreur_Inconnue;
                        }
                    }
                    else
                    {
                        resultatsComm = Module.ResultatsComm.Erreur_Destination;
                    }
                }
            }
            catch (Exception)
            {
                // Every exception raised by the checks above is turned into this code, so callers
                // of VerifTrame get a result rather than an exception.
                resultatsComm = Module.ResultatsComm.Erreur_Inconnue;
            }
            return resultatsComm;
        }

        /// <summary>
        /// Sums every byte except the last two into an int and compares the sum modulo 0x10000 with
        /// the last two bytes, high byte first. Example: bytes summing to 0x11234 keep 0x1234, so
        /// the frame must end with 0x12 then 0x34.
        /// </summary>
        public static Boolean VerifCKSUM(Byte[] trame)
        {
            Boolean vcksum = false;
            int calculcksum = 0;
            // Frames of 6 bytes or fewer always fail. VerifTrame accepts 6 bytes as a minimum, so
            // a frame of exactly 6 that passes the earlier checks ends as Erreur_CKSUM.
            if (trame.Length > 6)
            {
                for (int i = 0; i < trame.Length - 2; i++)
                {
                    calculcksum = calculcksum + trame[i];
                }
                // Both comparisons use &, so both are evaluated; the result is the same as with
                // &&.
                if ((calculcksum % 0x10000) / 0x100 == trame[trame.Length - 2] &
                    (calculcksum % 0x10000) % 0x100 == trame[trame.Length - 1])
                {
                    vcksum = true;
                }
            }
            return vcksum;
        }

        #endregion

    }

}
