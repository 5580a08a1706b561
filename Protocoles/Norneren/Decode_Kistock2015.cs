/*
 * Turns the reply frames of a Kistock-type logger into typed results. Each decoder first passes
 * the frame to Decode.VerifTrame with the command code it expects, and it reads payload only when
 * that check returns Ok. A failed check hands back that result with empty or default outputs.
 * Class 50 and class 200/300 devices use different header layouts, so the caller must pick the
 * decoder that matches the device class. The class 50 point decoder needs the header returned by
 * the class 50 header decoder to date each point.
 */
using System;
using Communications;

namespace Protocoles.Norneren
{
    public static class Decode_Kistock2015
    {
        /// <summary>
        /// Reads the class 50 campaign header, a fixed-width layout walked with the running offset
        /// indexOctet. entete always receives a fresh object, even when the frame check fails. A
        /// decode that throws midway leaves entete partly filled and sets the result to
        /// Erreur_Inconnue. withTempo says whether each channel record carries the two 2-byte alarm
        /// delay fields. Traced offsets: the dates are at 9 and 13, the name at 43, the info text
        /// at 75, the channel count at 148 and the first channel at 149. Each channel takes 27
        /// bytes, or 31 with withTempo.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureEnteteCampagneKistockClasse50(byte[] trame, bool withTempo, out Module_Kistock2015.EnteteCampagneKistock entete)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Lecture_Entete);
            entete = new Module_Kistock2015.EnteteCampagneKistock();
            if(res == Module.ResultatsComm.Ok)
            {
                // Header fields start at byte 5. Each read below moves indexOctet on by that
                // field's width, so changing one width shifts every later field.
                int indexOctet = 5;
                try
                {
                    // A cast from a single byte to an enum accepts any value, so an unknown code
                    // gives an enum value with no named member rather than an error.
                    entete.modeEnregistrement =                (Module_Kistock2015.ModeEnregistrement)trame[indexOctet]; indexOctet++;
                    entete.conditionDepart =                   (Module_Kistock2015.ConditionDepart)trame[indexOctet];    indexOctet++;
                    entete.conditionArret =                    (Module_Kistock2015.ConditionArret)trame[indexOctet];     indexOctet++;
                    // Convert.ToBoolean on a byte treats any non-zero value as true.
                    entete.utiliserBoutonStop =                Convert.ToBoolean(trame[indexOctet]);  indexOctet++;
                    // Dates are 4-byte counts of seconds added to 1 January 1970. The resulting
                    // DateTime has Kind Unspecified, so no time zone is applied.
                    entete.dateDepart =                        new DateTime(1970, 1, 1).AddSeconds(Convertion.CalculInt32InTrame(trame, indexOctet)); indexOctet += 4;
                    entete.dateFin =                           new DateTime(1970, 1, 1).AddSeconds(Convertion.CalculInt32InTrame(trame, indexOctet)); indexOctet += 4;
                    entete.dureeEnregistrement =               Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.nbPointAEnregistrer =               Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.intervalleEnregistrement =          Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.intervalleMesure =                  Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.modeAffichage =                     (Module_Kistock2015.ModeAffichage)trame[indexOctet];      indexOctet++;
                    entete.nbBoucle =                          trame[indexOctet];                     indexOctet++;
                    entete.nbPointEnregistrer =                Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.indexPremierPoint =                 Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    // The names sit in fixed 32- and 64-byte fields decoded with Encoding.Default,
                    // the system code page, and are cut at the first NUL. Each field must contain
                    // a NUL: without one, IndexOf returns -1, Substring throws, and the catch
                    // turns the whole decode into Erreur_Inconnue.
                    entete.nomCampagne =                       System.Text.Encoding.Default.GetString(trame, indexOctet, 32).Trim(); entete.nomCampagne = entete.nomCampagne.Substring(0, entete.nomCampagne.IndexOf('\0')); indexOctet += 32;
                    entete.infosCampagne =                     System.Text.Encoding.Default.GetString(trame, indexOctet, 64).Trim(); entete.infosCampagne = entete.infosCampagne.Substring(0, entete.infosCampagne.IndexOf('\0')); indexOctet += 64;
                    entete.etatCampagne =                      (Module_Kistock2015.EtatCampagne)trame[indexOctet];       indexOctet++;
                    entete.niveauPile =                        Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                    entete.tensionPile =                       Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                    // The channel count is one byte, so at most 255 records follow. A count of 0
                    // gives an empty array and the loop is skipped.
                    entete.voies =                             new Module_Kistock2015.InfosVoieKistock[trame[indexOctet]]; indexOctet++;
                    for(int index = 0; index < entete.voies.Length; index++)
                    {
                        entete.voies[index] =                  new Module_Kistock2015.InfosVoieKistock();
                        // The class 50 record has a single flag, so afficher mirrors enregistrer.
                        entete.voies[index].enregistrer =      Convert.ToBoolean(trame[indexOctet]); entete.voies[index].afficher = entete.voies[index].enregistrer; indexOctet++;
                        entete.voies[index].unite =            (Module.Unites)trame[indexOctet]; indexOctet++;
                        entete.voies[index].activerAlarme =    Convert.ToBoolean(trame[indexOctet]); indexOctet++;
                        entete.voies[index].seuilBasAlarme =   Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                        entete.voies[index].seuilHautAlarme =  Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;

                        // The two delay fields exist only in the withTempo layout. Without them,
                        // tempoSeuilBas and tempoSeuilHaut keep whatever a new InfosVoieKistock
                        // holds.
                        if(withTempo)
                        {
                            entete.voies[index].tempoSeuilBas =    Convertion.CalculInt16InTrame(trame, indexOctet); indexOctet += 2;
                            entete.voies[index].tempoSeuilHaut =   Convertion.CalculInt16InTrame(trame, indexOctet); indexOctet += 2;
                        }               
                        // Unlike the campaign name, a 16-byte channel name is cut only if it
                        // contains a NUL, so a name that fills all 16 bytes is kept whole.
                        entete.voies[index].nomVoie =          System.Text.Encoding.Default.GetString(trame, indexOctet, 16).Trim(); indexOctet += 16;
                        if(entete.voies[index].nomVoie.Contains("\0"))
                            entete.voies[index].nomVoie =          entete.voies[index].nomVoie.Substring(0, entete.voies[index].nomVoie.IndexOf('\0'));
                    }
                                       
                }
                catch(Exception)
                {
                    // Any exception becomes Erreur_Inconnue, such as an index past the end of a
                    // short frame. Fields read before the failure stay set in entete.
                    res = Module.ResultatsComm.Erreur_Inconnue;
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the class 200/300 header, whose layout is variable. A list of time offsets,
        /// NUL-terminated strings and an optional conversion block in each channel mean that every
        /// field's offset depends on the lengths of all the fields before it. As in the class 50
        /// decoder, entete is always assigned, and any exception during decoding becomes
        /// Erreur_Inconnue.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureEnteteCampagneKistockClasse200300(byte[] trame, out Module_Kistock2015.EnteteCampagneKistock entete)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Lecture_Entete);
            entete = new Module_Kistock2015.EnteteCampagneKistock();
            if(res == Module.ResultatsComm.Ok)
            {
                int indexOctet = 5;
                try
                {
                    entete.modeEnregistrement =                (Module_Kistock2015.ModeEnregistrement)trame[indexOctet]; indexOctet++;
                    // Byte 6 packs three settings: bits 0-2 hold the start condition, bits 3-5 the
                    // stop condition and bit 6 the stop button. The offset moves on only after the
                    // third read. Example: 0x4A gives start 2, stop 1 and the stop button set.
                    entete.conditionDepart =                   (Module_Kistock2015.ConditionDepart)((trame[indexOctet] & 0x07));
                    entete.conditionArret =                    (Module_Kistock2015.ConditionArret)((trame[indexOctet] & 0x38) >> 3);
                    entete.utiliserBoutonStop =                Convert.ToBoolean((trame[indexOctet] & 0x40) >> 6); indexOctet++;
                    // Dates here are 9-byte fields decoded by Convertion.CalculDateTimeInTrame,
                    // not the 4-byte second counts of the class 50 header.
                    entete.dateDepart =                        Convertion.CalculDateTimeInTrame(trame, indexOctet, true, true); indexOctet += 9;
                    entete.dateFin =                           Convertion.CalculDateTimeInTrame(trame, indexOctet, true, true); indexOctet += 9;
                    entete.dureeEnregistrement =               Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.nbPointAEnregistrer =               Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.intervalleEnregistrement =          Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.intervalleEnregistrementAlarme =    Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.intervalleMesure =                  Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    // A one-byte count precedes the time offset records. Each record is 10 bytes:
                    // a 9-byte date, then a 1-byte offset value.
                    entete.decalagesHoraires =                 new Module_Kistock2015.DecalageHoraire[trame[indexOctet]]; indexOctet++;
                    for(int index = 0; index < entete.decalagesHoraires.Length; index++)
                    {
                        Module_Kistock2015.DecalageHoraire decalage = new Module_Kistock2015.DecalageHoraire();
                        decalage.dateDecalage =                Convertion.CalculDateTimeInTrame(trame, indexOctet, true, true); indexOctet += 9;
                        decalage.decalage =                    trame[indexOctet]; indexOctet++;
                        entete.decalagesHoraires[index] =      decalage;
                    }
                    entete.modeAffichage =                     (Module_Kistock2015.ModeAffichage)trame[indexOctet]; indexOctet++;
                    // One byte carries both LED flags, in bits 0 and 1.
                    entete.UtiliserLedFonctionnement =         Convert.ToBoolean(trame[indexOctet] & 0x01);
                    entete.UtiliserLedAlarme =                 Convert.ToBoolean(trame[indexOctet] & 0x02); indexOctet++;
					entete.nbBoucle =                          trame[indexOctet];                     indexOctet++;
                    entete.nbPointEnregistrer =                Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    entete.indexPremierPoint =                 Convertion.CalculInt32InTrame(trame, indexOctet); indexOctet += 4;
                    // Each string is read byte by byte up to a 0x00 terminator, with each byte
                    // cast straight to a char, unlike the Encoding.Default decoding of class 50.
                    // The trailing increment skips the terminator. A missing terminator runs the
                    // loop past the end of the array, and the decode ends in Erreur_Inconnue.
                    entete.nomCampagne =                       ""; while(trame[indexOctet] != 0x00) { entete.nomCampagne += (char)trame[indexOctet]; indexOctet++; } indexOctet++;
                    entete.infosCampagne =                     ""; while(trame[indexOctet] != 0x00) { entete.infosCampagne += (char)trame[indexOctet]; indexOctet++; } indexOctet++;
                    entete.etatCampagne =                      (Module_Kistock2015.EtatCampagne)trame[indexOctet];       indexOctet++;
                    entete.niveauPile =                        Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                    entete.tensionPile =                       Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                    entete.voies =                             new Module_Kistock2015.InfosVoieKistock[trame[indexOctet]]; indexOctet++;
                    for(int index = 0; index < entete.voies.Length; index++)
                    {
                        entete.voies[index] =                  new Module_Kistock2015.InfosVoieKistock();
                        // The first channel byte packs five settings: bit 0 record, bit 1 display,
                        // bit 2 alarm, bit 3 conversion, and bits 4-6 the decimal count (0-7).
                        // Example: 0x25 gives record on, display off, alarm on, conversion off and
                        // 2 decimals.
                        entete.voies[index].enregistrer =      Convert.ToBoolean(trame[indexOctet] & 0x01);
                        entete.voies[index].afficher =         Convert.ToBoolean((trame[indexOctet] & 0x02) >> 1);
                        entete.voies[index].activerAlarme =    Convert.ToBoolean((trame[indexOctet] & 0x04) >> 2);
                        entete.voies[index].convertir =        Convert.ToBoolean((trame[indexOctet] & 0x08) >> 3);
                        entete.voies[index].nbDecimales =      Convert.ToByte((trame[indexOctet] & 0x70) >> 4); indexOctet++;
                        entete.voies[index].unite =            (Module.Unites)trame[indexOctet]; indexOctet++;
                        entete.voies[index].typeSonde =        trame[indexOctet]; indexOctet++;
                        entete.voies[index].seuilBasAlarme =   Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                        entete.voies[index].seuilHautAlarme =  Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                        entete.voies[index].tempoSeuilBas =    Convertion.CalculInt16InTrame(trame, indexOctet); indexOctet += 2;
                        entete.voies[index].tempoSeuilHaut =   Convertion.CalculInt16InTrame(trame, indexOctet); indexOctet += 2;
                        entete.voies[index].nomVoie = ""; while(trame[indexOctet] != 0x00) { entete.voies[index].nomVoie += (char)trame[indexOctet]; indexOctet++; } indexOctet++;
                        // The conversion block holds a unit code, NUL-terminated PC text, 8 raw
                        // device bytes, then min and max. It is present only when the conversion
                        // bit is set; otherwise the next channel record starts right after the
                        // name's terminator.
                        if(entete.voies[index].convertir)
                        {
                            entete.voies[index].uniteConversion = (Module.Unites)trame[indexOctet]; indexOctet++;
                            entete.voies[index].uniteLibrePC = ""; while(trame[indexOctet] != 0x00) { entete.voies[index].uniteLibrePC += (char)trame[indexOctet]; indexOctet++; } indexOctet++;
                            entete.voies[index].uniteLibreAppareil = new byte[8]; Array.Copy(trame, indexOctet, entete.voies[index].uniteLibreAppareil, 0, 8); indexOctet += 8;
                            entete.voies[index].minConversion =    Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                            entete.voies[index].maxConversion =    Convertion.CalculSingleInTrame(trame, indexOctet); indexOctet += 4;
                        }
                    }

                }
                catch(Exception)
                {
                    res = Module.ResultatsComm.Erreur_Inconnue;
                }
            }
            return res;
        }
		
        /// <summary>
        /// Beyond the frame check, byte 5 is a status byte. The value 0x01 is reported as
        /// Erreur_Inconnue, and any other value leaves the result Ok.
        /// </summary>
        public static Module.ResultatsComm DecodeDemarrerArreterCampagneKistock(byte[] trame)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Demarrer_Arreter_Campagne);
            if(res == Module.ResultatsComm.Ok)
            {
                byte etat = trame[5];
                if(etat == 0x01)
                    res = Module.ResultatsComm.Erreur_Inconnue;
            }
            return res;
        }

        /// <summary>
        /// Only the frame check decides the result; no payload is read.
        /// </summary>
        public static Module.ResultatsComm DecodeEcritureEnteteCampagneKistock(byte[] trame)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Ecriture_Entete);
            return res;
        }

        /// <summary>
        /// Splits a class 50 data frame into points that hold one raw UInt16 per channel, and dates
        /// each point from the header. indexPremierPoint is the point number of this frame's first
        /// point and is used only for timing. entete must come from the class 50 header decoder.
        /// Byte 5 holds the channel count, and the samples start at byte 6.
        /// </summary>
        public static Module.ResultatsComm DecodeLecturePaquetsPointsKistockClasse50(byte[] trame, Module_Kistock2015.EnteteCampagneKistock entete, int indexPremierPoint, out Module_Kistock2015.InfosPointCampagne[] paquets)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Lecture_Paquet);
            paquets = new Module_Kistock2015.InfosPointCampagne[0];
            if(res == Module.ResultatsComm.Ok)
            {
                int indexOctet = 6;
                byte nbVoies = trame[5];
                // The point count is the number of whole channel groups that fit after byte 5.
                // With 2 channels and an 18-byte frame, (18 - 6) / 4 = 3 points; leftover bytes
                // are ignored. The channel count must be non-zero, since it divides here outside
                // any try block.
                int nbPaquet = (trame.Length - 6) / (nbVoies * 2);
                paquets = new Module_Kistock2015.InfosPointCampagne[nbPaquet];
                for(int indexPaquet = 0; indexPaquet < nbPaquet; indexPaquet++)
                {
                    paquets[indexPaquet] = new Module_Kistock2015.InfosPointCampagne();
                    paquets[indexPaquet].valeurs = new UInt16[nbVoies];
                    // Without looping, point n is dated dateDepart + n × intervalleEnregistrement
                    // seconds.
                    if(entete.nbBoucle == 0)    // pas de boucle
                        paquets[indexPaquet].dateHeure = entete.dateDepart.AddSeconds((indexPremierPoint + indexPaquet) * entete.intervalleEnregistrement);
                    else                        // boucle
                    {
                        // Points numbered below entete.indexPremierPoint are placed nbBoucle full
                        // passes after the start, and the others nbBoucle - 1 passes. Example with
                        // nbBoucle 1, nbPointEnregistrer 100, entete.indexPremierPoint 40 and a 60
                        // s interval: point 10 lands (100 + 10) × 60 = 6600 s after the start, and
                        // point 50 at 50 × 60 = 3000 s.
                        if(indexPremierPoint + indexPaquet < entete.indexPremierPoint)
                            paquets[indexPaquet].dateHeure = entete.dateDepart.AddSeconds((entete.nbBoucle * entete.nbPointEnregistrer + indexPremierPoint + indexPaquet) * entete.intervalleEnregistrement);
                        else
                            paquets[indexPaquet].dateHeure = entete.dateDepart.AddSeconds(((entete.nbBoucle - 1) * entete.nbPointEnregistrer + indexPremierPoint + indexPaquet) * entete.intervalleEnregistrement);
                    }
                        

                    for(byte indexVoie = 0; indexVoie < nbVoies; indexVoie++)
                    {
                        // Each sample is two bytes, low byte first, so bytes 0x34, 0x12 give
                        // 0x1234.
                        paquets[indexPaquet].valeurs[indexVoie] = Convert.ToUInt16(trame[indexOctet + 1] *  256 + trame[indexOctet]);
                        indexOctet += 2;
                    }
                }

            }
            return res;
        }

        /// <summary>
        /// Hands back a class 200/300 data packet undecoded. It reads a 2-byte count at bytes 5-6
        /// and copies everything from byte 7 up to, but not including, the last two bytes. Example:
        /// a 20-byte frame yields 11 bytes, indexes 7 to 17. The frame must have at least 9 bytes;
        /// otherwise the array size is negative and the allocation throws.
        /// </summary>
        public static Module.ResultatsComm DecodeLecturePaquetPointsKistockClasse200300(byte[] trame, out int nbPaquet, out byte[] paquet)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Lecture_Paquet);
            nbPaquet = 0;
            paquet = new byte[0];
            if(res == Module.ResultatsComm.Ok)
            {
                nbPaquet = Convertion.CalculInt16InTrame(trame, 5);
                paquet = new byte[trame.Length - 9];
                Array.Copy(trame, 7, paquet, 0, paquet.Length);
            }
            return res;
        }
		
        /// <summary>
        /// Reads a 2-byte packet count at byte 5 and a 2-byte date count at byte 7, then that many
        /// 9-byte dates from byte 9. Three dates take bytes 9 to 35. When the frame check fails,
        /// the outputs stay at 0 and an empty array.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureDatesAlarmesKistockClasse200300(byte[] trame, out int nbPaquets, out DateTime[] dates)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Lecture_Dates);
            nbPaquets = 0;
            dates = new DateTime[0];
            if(res == Module.ResultatsComm.Ok)
            {
                int indexOctet = 5;
                nbPaquets = Convertion.CalculInt16InTrame(trame, indexOctet); indexOctet += 2;
                dates = new DateTime[Convertion.CalculInt16InTrame(trame, indexOctet)]; indexOctet += 2;
                for(int index = 0; index < dates.Length; index++)
                {
                    dates[index] = Convertion.CalculDateTimeInTrame(trame, indexOctet, true, true); indexOctet += 9;
                }
            }
            return res;
        }

        /// <summary>
        /// Byte 5 is a mode code: 1 means enabled, and 3 means enabled and protected. Any other
        /// value, 2 included, leaves both flags false. The password is the 2-byte value at byte 6
        /// and is read whatever the mode.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureOptionsBluetoothClasse300(byte[] trame, out bool activer, out bool proteger, out Int16 mdp)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Lecture_Options_Bluetooth);
            activer = false;
            proteger = false;
            mdp = 0;
            if(res == Module.ResultatsComm.Ok)
            {
                if(trame[5] == 1)
                {
                    activer = true;
                }
                else if(trame[5] == 3)
                {
                    activer = true;
                    proteger = true;
                }

                mdp = Convert.ToInt16(Convertion.CalculInt16InTrame(trame, 6));
            }
            return res;
        }

        /// <summary>
        /// Only the frame check decides the result of writing the Bluetooth options.
        /// </summary>
        public static Module.ResultatsComm DecodeEcritureOptionsBluetoothClasse300(byte[] trame)
        {
            Module.ResultatsComm res = Decode.VerifTrame(trame, (byte)Module_Kistock2015.Commandes_Kistock2015.Ecriture_Options_Bluetooth);
            return res;
        }
    }
}
