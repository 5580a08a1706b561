/*
 * Decodes the replies to the 2014-generation logger's campaign commands: count, list, header,
 * single point, point range, deletion and open/close. Each method first passes the frame to
 * Decode.VerifTrame with the command code it expects and resets its out values to defaults. It
 * parses the payload only when the result is Ok, so a failed check returns empty arrays or default
 * structs rather than partial data. Variable-length records such as names and software strings are
 * walked with a running index i, so each field's position depends on the lengths of everything
 * before it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Protocoles.Norneren.Module;
namespace Protocoles.Norneren
{
    public static class Decode_Portable2014
    {
        /// <summary>
        /// The count is a big-endian 16-bit value in bytes 5 and 6: 0x01 and 0x2C give 1 × 256 + 44
        /// = 300. The largest possible result, 65535, still fits the ushort conversion.
        /// </summary>
        public static ResultatsComm DecodeLectureNombreCampagnes(byte[] trame, out ushort nbCampagneTotal)
        {
            // These frames carry the payload from offset 5 onward.
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Nombre_Campagnes);
            nbCampagneTotal = 0;
            if (erreur == ResultatsComm.Ok)
                nbCampagneTotal = Convert.ToUInt16(trame[5] * Convert.ToUInt16(256) + trame[6]);
            return erreur;
        }

        public static ResultatsComm DecodeLectureListeCampagnes(byte[] trame, out Module_Portable2014.InfosListeCampagne[] campagnes)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Liste_Campagnes);
            // Callers get this empty array, not null, when the frame check fails.
            campagnes = new Module_Portable2014.InfosListeCampagne[0];
            if (erreur == ResultatsComm.Ok)
            {
                // trame[5] is the entry count; entries have variable length (type byte, 4-byte
                // code, zero-terminated name), so they are read one after another.
                campagnes = new Module_Portable2014.InfosListeCampagne[trame[5]];
                // i starts after the count byte and advances through each entry, so a name's
                // length shifts the start of every later entry.
                int i = 6;
                for (int j = 0; j < campagnes.Length; j++)
                {
                    char caractere = ' ';
                    campagnes[j] = new Module_Portable2014.InfosListeCampagne();
                    // The top bit of the type byte selects the memory index; the remaining 7 bits
                    // hold the campaign type.
                    if (trame[i] >= 128)
                    {
                        // For example, a type byte of 0x83 gives type 3 (Ponctuelle) with memory
                        // index 1, while 0x03 gives the same type with index 0.
                        campagnes[j].type = (Module_Portable2014.TypeCampagne)(trame[i] - 128);
                        campagnes[j].indexMemoire = 1;
                    }
                    else
                    {
                        campagnes[j].type = (Module_Portable2014.TypeCampagne)trame[i];
                        campagnes[j].indexMemoire = 0;
                    }

                    i++;
                    campagnes[j].code = Convertion.CalculUInt32InTrame(trame, i);
                    i = i + 4;
                    // Bytes are appended as characters until the zero terminator, which is also
                    // consumed. nom starts null, so an entry whose name is only the terminator
                    // keeps a null name. Each byte maps straight to a char with no text encoding.
                    while (caractere != 0)
                    {
                        caractere = (char)trame[i];
                        if (caractere != 0)
                            campagnes[j].nom += caractere;
                        i++;
                    }
                    try
                    {
                        // The date is packed into the code: the year is byte 3 plus 2000, the
                        // month is bits 20 to 23 and the day is bits 15 to 19. An invalid result
                        // leaves the date at its default.
                        byte[] tab = BitConverter.GetBytes(campagnes[j].code);
                        // BitConverter.GetBytes follows the host byte order. On a little-endian
                        // machine tab[3] is the high byte of code and tableaubool[n] is bit n of
                        // the value, which the bit positions below rely on.
                        System.Collections.BitArray monBitArray = new System.Collections.BitArray(tab);
                        bool[] tableaubool = new bool[32];
                        monBitArray.CopyTo(tableaubool, 0);

                        int AA = tab[3] + 2000;
                        // Month is a 4-bit field and day a 5-bit field. A month of 0 or above 12,
                        // or a day of 0 or past the month's end, makes the DateTime constructor
                        // throw, and the empty catch swallows the exception.
                        int MM = Convert.ToInt32(tableaubool[20]) + Convert.ToInt32(tableaubool[21]) * 2 + Convert.ToInt32(tableaubool[22]) * 4 + Convert.ToInt32(tableaubool[23]) * 8;
                        int JJ = Convert.ToInt32(tableaubool[15]) + Convert.ToInt32(tableaubool[16]) * 2 + Convert.ToInt32(tableaubool[17]) * 4 + Convert.ToInt32(tableaubool[18]) * 8 + Convert.ToInt32(tableaubool[19]) * 16;

                        campagnes[j].date = new DateTime(AA, MM, JJ);
                    }
                    catch (Exception)
                    { }
                }
            }
            return erreur;
        }

        public static ResultatsComm DecodeSuppressionCampagne(byte[] trame)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Suppression_Campagne);
            // The status byte is read only after the frame check passes, so a frame error is never
            // replaced by one of the deletion codes.
            if (erreur == ResultatsComm.Ok)
            {
                // A status byte in the reply turns an otherwise valid frame into one of these
                // errors; other values keep Ok.
                switch ((Module_Portable2014.TypeSuppressionCampagne)trame[5])
                {
                    case Module_Portable2014.TypeSuppressionCampagne.Campagne_date_identique:
                        erreur = ResultatsComm.Erreur_Suppression;
                        break;
                    case Module_Portable2014.TypeSuppressionCampagne.Campagne_memoire_externe:
                        erreur = ResultatsComm.Erreur_Param_Inconnue;
                        break;
                    case Module_Portable2014.TypeSuppressionCampagne.Campagne_memoire_interne:
                        erreur = ResultatsComm.Erreur_Index;
                        break;
                }
            }
            return erreur;
        }

        public static ResultatsComm DecodeLectureEnteteCampagne(byte[] trame, out Module_Portable2014.EnteteCampagne entete)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Entete_Campagne);
            entete = new Module_Portable2014.EnteteCampagne();
            if (erreur == ResultatsComm.Ok)
            {
                // The fields up to the counts have fixed offsets: start at 5, end at 14, interval
                // at 23, point count at 27, probe count at 31 and channel count at 32, so probe
                // records begin at 33.
                int i = 5;
                entete.dateHeureDepart = Convertion.CalculDateTimeInTrame(trame, i, true, true);
                // Each date-time here uses 9 bytes, although the converter is called with the same
                // flags as the 8-byte fields in Decode.
                i = i + 9;
                entete.dateHeureFin = Convertion.CalculDateTimeInTrame(trame, i, true, true);
                i = i + 9;
                entete.intervalle = Convertion.CalculInt32InTrame(trame, i);

                i = i + 4;
                entete.nbPoints = Convertion.CalculInt32InTrame(trame, i);
                i = i + 4;
                // Both counts are read before either list, because all probe records come first
                // and the channel records follow them.
                entete.sondes = new InfosIdentification[trame[i]];
                i++;
                entete.voies = new Module_Portable2014.InfosVoie[trame[i]];
                i++;
                for (int j = 0; j < entete.sondes.Length; j++)
                {
                    entete.sondes[j] = new InfosIdentification();
                    entete.sondes[j].codeProduit = Convertion.CalculInt32InTrame(trame, i);
                    i = i + 4;
                    // Each probe record has a fixed 20-byte part (4-byte code, 8-byte serial
                    // number, 4-byte version, 4-byte build) before its two strings.
                    entete.sondes[j].numeroSerie = Convertion.CalculNewNumSerieInTrame(trame, i);
                    i = i + 8;
                    entete.sondes[j].versionSoft = Convertion.CalculSingleInTrame(trame, i);
                    i = i + 4;
                    entete.sondes[j].build = Convertion.CalculInt32InTrame(trame, i);
                    i = i + 4;
                    // infosSoft and designation both start empty, so a field that is only a
                    // terminator yields an empty string rather than null.
                    entete.sondes[j].infosSoft = "";
                    // Software info and designation are zero-terminated strings; i moves past each
                    // terminator.
                    while (trame[i] != 0)
                    {
                        entete.sondes[j].infosSoft += Convert.ToChar(trame[i]);
                        i++;
                    };
                    i++;
                    string designation = "";
                    while (trame[i] != 0)
                    {
                        designation += Convert.ToChar(trame[i]);
                        i++;
                    };
                    entete.sondes[j].designation = designation;
                    i++;
                }
                for (int j = 0; j < entete.voies.Length; j++)
                {
                    // Channel records are a fixed 6 bytes each: channel number, probe index,
                    // measurement type, unit, decimals and colour. Where they start depends on the
                    // total length of the probe strings.
                    entete.voies[j] = new Module_Portable2014.InfosVoie();
                    entete.voies[j].numVoie = trame[i];
                    i++;
                    entete.voies[j].indexSondes = trame[i];
                    i++;
                    entete.voies[j].typeMesure = (TypeMesure)trame[i];
                    i++;
                    entete.voies[j].unite = (Unites)trame[i];
                    i++;
                    entete.voies[j].nbDecimal = trame[i];
                    i++;
                    entete.voies[j].couleur = trame[i];
                    i++;
                }
            }
            return erreur;
        }

        public static ResultatsComm DecodeLecturePointCampagne(byte[] trame, out Module_Portable2014.InfosPointCampagne point)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Point_Campagne);
            point = new Module_Portable2014.InfosPointCampagne();
            if (erreur == ResultatsComm.Ok)
            {
                int i = 5;
                // The date takes 9 bytes at offset 5, so the values begin at byte 14.
                point.dateHeure = Convertion.CalculDateTimeInTrame(trame, i, true, true);
                i += 9;
                point.valeurs = new float[0];
                // The reading is repeated, 4 bytes at a time, until the checksum is reached, so
                // the value count follows from the frame length.
                while (i < trame.Length - 2)
                {
                    // For example, a 32-byte frame yields values at 14, 18, 22 and 26 and then
                    // stops at 30, which is 32 - 2, giving 4 values. The array grows by one
                    // element for each value.
                    System.Array.Resize(ref point.valeurs, point.valeurs.Length + 1);
                    point.valeurs[point.valeurs.Length - 1] = Convertion.CalculSingleInTrame(trame, i);
                    i += 4;
                }
            }
            return erreur;
        }

        public static ResultatsComm DecodeLectureListePointCampagne(byte[] trame, out Module_Portable2014.InfosPointCampagne[] points)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Lecture_Plage_Points_Campagne);
            points = new Module_Portable2014.InfosPointCampagne[0];
            if (erreur == ResultatsComm.Ok)
            {
                int i = 6;
                // Byte 5 gives the number of points. When it is 0 the loop does not run, so the
                // division by points.Length below is never reached.
                points = new Module_Portable2014.InfosPointCampagne[trame[5]];

                for (int j = 0; j < points.Length; j++)
                {
                    // Assumes every point has the same size: (frame length - 6) / count, minus 9
                    // date bytes, divided by 4. For example, 3 points in a 92-byte frame give
                    // (86/3 - 9)/4 = 4 values.
                    int nbValeurs = ((trame.Length - 6) / points.Length - 9) / 4;
                    // Each point is a 9-byte date followed by nbValeurs 4-byte floats, and i runs
                    // on continuously from one point to the next.
                    points[j].dateHeure = Convertion.CalculDateTimeInTrame(trame, i, true, true);
                    points[j].valeurs = new float[nbValeurs];
                    i = i + 9;
                    for (int k = 0; k < nbValeurs; k++)
                    {
                        points[j].valeurs[k] = Convertion.CalculSingleInTrame(trame, i);
                        i += 4;
                    }
                }
            }
            return erreur;
        }

        /// <summary>
        /// The open/close reply carries no data, so only the frame check result is returned.
        /// </summary>
        public static ResultatsComm DecodeOuvertureFermetureCampagne(byte[] trame)
        {
            ResultatsComm erreur = Decode.VerifTrame(trame, (byte)Module_Portable2014.Commandes_Portable2014.Ouverture_Fermeture_Campagne);
            return erreur;
        }
    }
}
