/*
 * Parses response frames from Portable 2007 devices into typed results. Each frame has a two-byte
 * big-endian total length, a command byte at index 2, a payload, and a two-byte checksum at the
 * end. Every Decode method first calls VerifTrame with the command it expects, then extracts its
 * fields whether or not that check passed. An exception during extraction overrides the status
 * with Erreur_Inconnue; otherwise the verification status is returned. DecodeEnteteCampagne is
 * shared by both header readers, and the byte layout it walks changes with the campaign type.
 */
using System;
using static Protocoles.Portable_2007.Module;

namespace Protocoles.Portable_2007
{
    public static class Decode
    {
        /// <summary>
        /// Raw unit codes found in channel records; DecodeEnteteCampagne maps them to Unites.mV, V
        /// and A instead of casting them directly.
        /// </summary>
        public const int UNIT_0_10_mV = 43;
        public const int UNIT_0_10_V = 44;
        public const int UNIT_PINCE_AMPER = 45;

        public static ResultatsComm DecodeLectureMemoire(byte[] trame, out byte[] octetsLus)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Lecture_adresse);
            octetsLus = new byte[0];
            try
            {
                // The payload is everything between the 3-byte header and the 2-byte checksum, so
                // a 9-byte frame yields 4 bytes (indices 3 to 6). A frame shorter than 5 gives a
                // negative size, which throws; the result then becomes Erreur_Inconnue and
                // octetsLus stays empty.
                octetsLus = new byte[trame.Length - 5];
                for (int i = 3; i < trame.Length - 2; i++)
                    octetsLus[i - 3] = trame[i];
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        /// <summary>
        /// Acknowledgement frames carry nothing to extract, so the verification status is the whole
        /// result.
        /// </summary>
        public static ResultatsComm DecodeEcritureMemoire(byte[] trame)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Ecriture_adresse);
            return resultat;
        }

        public static ResultatsComm DecodeLectureIdentification(byte[] trame, out InfosIdentification identification)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Identification_produit);
            identification = new InfosIdentification();
            try
            {
                // The product code is big-endian at bytes 3-4, and the serial number is a 32-bit
                // value at byte 5.
                identification.codeProduit = trame[3] * 256 + trame[4];
                // The escaped dots are literal, so 12345678 becomes "12.34.5678".
                identification.numeroSerie = Convertion.CalculInt32InTrame(trame, 5).ToString(@"00\.00\.0000");
                identification.versionSoft = Convertion.CalculSingleInTrame(trame, 9);
                identification.infosSoft = "";
                // The software info is a fixed 10-byte field (bytes 13 to 22). Every zero byte is
                // skipped, not only trailing padding.
                for (int i = 13; i <= 22; i++)
                {
                    if (trame[i] != 0x00)
                        identification.infosSoft += Convert.ToChar(trame[i]);
                }
                identification.typeIntervention = (TypeInterventions)trame[23];
                // Without an intervention, no date bytes are read and 1970-01-01 is used as the
                // "no date" value.
                if (identification.typeIntervention != TypeInterventions.Aucune)
                    identification.dateIntervention = Convertion.CalculDateTimeInTrame(trame, 24, true, false);
                else
                    identification.dateIntervention = new DateTime(1970, 1, 1);
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static ResultatsComm DecodeEcritureDateHeure(byte[] trame)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Synchronisation);
            return resultat;
        }

        public static ResultatsComm DecodeLectureProprietesSonde(byte[] trame, out TypeMesure[] listeMesures)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Proprietes_sonde);
            listeMesures = new TypeMesure[0];
            try
            {
                // The measure count is read from byte 3, after the command code, and the codes
                // start at byte 4.
                int nbMesures = trame[3];
                if (nbMesures != 0)
                {
                    // The array is allocated before filling, so if the frame is too short, the
                    // caller receives Erreur_Inconnue with a partly filled array.
                    listeMesures = new TypeMesure[nbMesures];
                    for (int i = 0; i <= nbMesures - 1; i++)
                        listeMesures[i] = (TypeMesure)trame[4 + i];
                }
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static ResultatsComm DecodeLectureListeCampagne(byte[] trame, out InfosCampagne[] campagnes)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Listing_campagnes);
            campagnes = new InfosCampagne[0];
            try
            {
                // Layout: the campaign count is at byte 3 and a shared name length L is at byte 4.
                // Each campaign then takes one type byte plus L name bytes.
                int nbCampagnes = trame[3];
                if (nbCampagnes != 0)
                {
                    campagnes = new InfosCampagne[nbCampagnes];
                    int longNomCampagne = trame[4];
                    for (int i = 0; i <= nbCampagnes - 1; i++)
                    {
                        // Record i starts at 5 + i*(L+1); with L = 8, record 1 has its type at 14
                        // and its name at 15 to 22.
                        campagnes[i].typeCampagne = (TypeCampagne)trame[5 + i * (longNomCampagne + 1)];
                        for (int j = 0; j <= longNomCampagne - 1; j++)
                        {
                            // nomCampagne starts null, so a name made only of zero bytes stays
                            // null.
                            if (trame[5 + (i * (longNomCampagne + 1)) + 1 + j] != 0)
                                campagnes[i].nomCampagne += Convert.ToChar(trame[5 + i * (longNomCampagne + 1) + 1 + j]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static ResultatsComm DecodeLectureEnteteCampagneTemporelle(byte[] trame, out EnteteCampagne enteteCampagne)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Lecture_entete_campagne_temporelle);
            byte[] entete = new byte[0];
            enteteCampagne = new EnteteCampagne();
            try
            {
                // The header slice has trame[1] - 4 bytes, starts at index 4, and leaves byte 3
                // out.
                entete = new byte[trame[1] - 4];
                for (int i = 0; i <= entete.Length - 1; i++)
                    entete[i] = trame[4 + i];

                enteteCampagne = DecodeEnteteCampagne(entete, TypeCampagne.Automatique);
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static ResultatsComm DecodeLectureBlocCampagne(byte[] trame, out byte nbPoint, out byte[] valeursBloc)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Lecture_valeurs_campagne_temporelle);
            valeursBloc = new byte[0];
            nbPoint = 0;
            try
            {
                // The point count is at byte 4, and the value bytes run from 5 up to the checksum.
                // A 20-byte frame gives 13 bytes (indices 5 to 17).
                nbPoint = trame[4];
                valeursBloc = new byte[trame.Length - 7];
                for (int i = 0; i <= valeursBloc.Length - 1; i++)
                    valeursBloc[i] = trame[5 + i];

            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static ResultatsComm DecodeSuppressionCampagne(byte[] trame)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Suppression_campagnes);
            return resultat;
        }

        public static ResultatsComm DecodeEcritureEnteteCampagnePonctuelle(byte[] trame)
        {
            // This decoder checks against the command code of the header write.
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Ecriture_entete_campagne_ponctuelle);
            return resultat;
        }

        public static ResultatsComm DecodeEcritureLieuCampagnePonctuelle(byte[] trame)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Ecriture_lieux_campagne_ponctuelle);
            return resultat;
        }

        public static ResultatsComm DecodeLectureEnteteCampagnePonctuelle(byte[] trame, out EnteteCampagne enteteCampagne)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Lecture_adresse);
            byte[] entete = new byte[0];
            enteteCampagne = new EnteteCampagne();
            try
            {
                entete = new byte[trame[1] - 4];
                for (int i = 0; i <= entete.Length - 1; i++)
                    entete[i] = trame[4 + i];

                enteteCampagne = DecodeEnteteCampagne(entete, TypeCampagne.Ponctuelle);
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static ResultatsComm DecodeLectureLieuCampagnePonctuelle(byte[] trame, out InfosLieu lieu)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Lecture_adresse);
            byte[] lieuOctets = new byte[0];
            lieu = new InfosLieu();
            try
            {
                // The place data is copied from index 4, with Length - 7 bytes. A name-length byte
                // and the name come first, then two floats and a calculation-type byte.
                lieuOctets = new byte[trame.Length - 7];
                for (int i = 0; i <= lieuOctets.Length - 1; i++)
                    lieuOctets[i] = trame[i + 4];

                int index = 0;
                int nbCharNomLieu = lieuOctets[index];
                index++;
                for (int i = 0; i <= nbCharNomLieu - 1; i++)
                {
                    if (lieuOctets[index + i] != 0x00)
                        lieu.nomLieu += Convert.ToChar(lieuOctets[index + i]);
                }
                index += nbCharNomLieu;
                lieu.valeurTheorique = Convertion.CalculSingleInTrame(lieuOctets, index);
                index += 4;
                lieu.tolerance = Convertion.CalculSingleInTrame(lieuOctets, index);
                index += 4;
                lieu.typeCalcul = (TypeCalculDebit)lieuOctets[index];
                index++;

                // Each flow calculation type has its own tail. Circular reads the diameter and
                // then advances 8 bytes. Rectangular reads height then width. K-factor and flow
                // coefficient each skip 4 bytes before reading their float. Any other type reads
                // nothing more.
                switch (lieu.typeCalcul)
                {
                    case TypeCalculDebit.Section_Circulaire:
                        lieu.diametreConduit = Convertion.CalculSingleInTrame(lieuOctets, index);
                        index = index + 4 + 4;
                        break;
                    case TypeCalculDebit.Section_Rectangulaire:
                        lieu.hauteurConduit = Convertion.CalculSingleInTrame(lieuOctets, index);
                        index = index + 4;
                        lieu.largeurConduit = Convertion.CalculSingleInTrame(lieuOctets, index);
                        index = index + 4;
                        break;
                    case TypeCalculDebit.Facteur_K:
                        index = index + 4;
                        lieu.facteurK = Convertion.CalculSingleInTrame(lieuOctets, index);
                        index = index + 4;
                        break;
                    case TypeCalculDebit.Coefficient_Debit:
                        index = index + 4;
                        lieu.coeffDebit = Convertion.CalculSingleInTrame(lieuOctets, index);
                        index = index + 4;
                        break;
                }
            }
            catch (Exception)
            {
                resultat = ResultatsComm.Erreur_Inconnue;
            }
            return resultat;
        }

        public static EnteteCampagne DecodeEnteteCampagne(byte[] entete, TypeCampagne type)
        {
            EnteteCampagne enteteCampagne = new EnteteCampagne();
            int uneLong = 0;
            int index = 0;

            // Only automatic campaigns carry a 2-byte interval in front. Other types get an
            // interval of 1, so the date filling below spans nbPoints - 1 seconds.
            if (type == TypeCampagne.Automatique)
            {
                enteteCampagne.intervalle = Convert.ToUInt16(entete[index] * 256 + entete[index + 1]);
                index = index + 2;
            }
            else
                enteteCampagne.intervalle = 1;

            // A bad start date is not caught here and propagates to the calling decoder's catch.
            // An unreadable end date instead becomes the 1970-01-01 sentinel.
            enteteCampagne.dateHeureDepart = Convertion.CalculDateTimeInTrame(entete, index, true, true);
            index = index + 8;
            try
            {
                enteteCampagne.dateHeureFin = Convertion.CalculDateTimeInTrame(entete, index, true, true);
            }
            catch (Exception)
            {
                enteteCampagne.dateHeureFin = new DateTime(1970, 1, 1);
            }
            index = index + 8;

            // Point-by-point campaigns insert 4 bytes before the point count: method, point
            // duration, and the theoretical value's unit and decimals.
            if (type == TypeCampagne.Ponctuelle)
            {
                // methode de mesure + calcul debit
                if (entete[index] >= 128)
                    enteteCampagne.calculDebit = true;
                else
                    enteteCampagne.calculDebit = false;
                // The top bit flags flow calculation and the low 7 bits give the method, so 0x83
                // means calculDebit = true with method 3.
                enteteCampagne.methodeMesure = Convert.ToByte(entete[index] & 127);
                index += 1;

                // duree d'un point
                enteteCampagne.dureePoint = Convert.ToUInt16(entete[index] * 256 + entete[index + 1]);
                index = index + 2;

                //valeur theorique ponctuelle
                enteteCampagne.uniteValeurTheorique = (Unites)(entete[index] & 63);
                // The decimal count and the unit are both taken from the same byte: the unit from
                // the low 6 bits and the decimals from the top 2 bits.
                enteteCampagne.nbDecimalValeurTheorique = Convert.ToByte((entete[index] & 192) / 64);
                index += 1;
            }

            // Nombre de points
            enteteCampagne.nbPoints = Convert.ToUInt16(entete[index] * 256 + entete[index + 1]);
            index = index + 2;

            // calcul des dates de debut et fin de la campagne
            if (enteteCampagne.dateHeureFin == new DateTime(1970, 1, 1) & enteteCampagne.dateHeureDepart != new DateTime(1970, 1, 1))
                enteteCampagne.dateHeureFin = enteteCampagne.dateHeureDepart.AddSeconds((enteteCampagne.nbPoints - 1) * enteteCampagne.intervalle);
            else if (enteteCampagne.dateHeureDepart == new DateTime(1970, 1, 1) & enteteCampagne.dateHeureFin != new DateTime(1970, 1, 1))
                enteteCampagne.dateHeureDepart = enteteCampagne.dateHeureFin.AddSeconds(-(enteteCampagne.nbPoints - 1) * enteteCampagne.intervalle);
            // listing caracteristiques des sondes
            int nb_sondes = entete[index] / 16;
            int nb_voies = entete[index] & 15;
            index += 1;
            enteteCampagne.sondes = new InfosIdentification[nb_sondes];
            enteteCampagne.voies = new InfosVoie[nb_voies];
            for (int i = 0; i <= nb_sondes - 1; i++)
            {
                // Each probe record is 15 bytes: 2 bytes into uneLong, a 4-byte serial, a 4-byte
                // software version, an intervention byte and a 4-byte date.
                uneLong = entete[index] * 256 + entete[index + 1];
                index = index + 2;
                enteteCampagne.sondes[i].numeroSerie = Convertion.CalculInt32InTrame(entete, index).ToString();
                index = index + 4;
                enteteCampagne.sondes[i].versionSoft = Convertion.CalculSingleInTrame(entete, index);
                index = index + 4;
                enteteCampagne.sondes[i].typeIntervention = (TypeInterventions)entete[index];
                index += 1;
                if (enteteCampagne.sondes[i].typeIntervention != TypeInterventions.Aucune)
                    enteteCampagne.sondes[i].dateIntervention = Convertion.CalculDateTimeInTrame(entete, index, true, false);
                // The index advances past the date bytes even when no date is read, so the next
                // record still starts 15 bytes later. Probes without an intervention keep a
                // default DateTime.
                index = index + 4;
            }
            // listing des voies mesurees par la campagne
            for (int i = 0; i <= nb_voies - 1; i++)
            {
                // Each channel record is 3 bytes: probe index (high nibble) and channel number
                // (low nibble), then the measure type, then a unit/decimals byte.
                enteteCampagne.voies[i].indexSondes = Convert.ToByte((entete[index] & 240) / 16);
                enteteCampagne.voies[i].numVoie = Convert.ToByte(entete[index] & 15);
                index += 1;
                enteteCampagne.voies[i].typeMesure = (TypeMesure)entete[index];
                index += 1;
                // The low 6 bits give the unit code. Codes 43 to 45 and 0x3F are remapped, and any
                // other code is cast directly to Unites.
                switch (entete[index] & 63)
                {
                    case UNIT_0_10_mV:
                        enteteCampagne.voies[i].unite = Unites.mV;
                        break;
                    case UNIT_0_10_V:
                        enteteCampagne.voies[i].unite = Unites.V;
                        break;
                    case UNIT_PINCE_AMPER:
                        enteteCampagne.voies[i].unite = Unites.A;
                        break;
                    case 0x3F:
                        enteteCampagne.voies[i].unite = Unites.autre;
                        break;
                    default:
                        enteteCampagne.voies[i].unite = (Unites)(entete[index] & 63);
                        break;
                }
                // The top 2 bits give 0 to 3 decimals, so 0x85 means unit code 5 with 2 decimals.
                // A channel in inWg or kPa with 0 decimals is shown with 4 instead.
                enteteCampagne.voies[i].nbDecimal = Convert.ToByte((entete[index] & 192) / 64);
                if (enteteCampagne.voies[i].nbDecimal == 0 & (enteteCampagne.voies[i].unite == Unites.inWg | enteteCampagne.voies[i].unite == Unites.kPa))
                    enteteCampagne.voies[i].nbDecimal = 4;
                index += 1;
            }
            return enteteCampagne;
        }


        public static ResultatsComm DecodeLectureNombresCampagnes(byte[] trame, out int nbCampagnes)
        {
            ResultatsComm resultat = VerifTrame(trame, Module.Commandes.Lecture_nombres_campagnes);
            nbCampagnes = 0;
            // Unlike the other decoders, the count is read only when the frame verified, so a
            // failed frame always yields 0.
            if (resultat == ResultatsComm.Ok)
            {
                nbCampagnes = trame[3];//nb camapgne temporelles
                resultat = ResultatsComm.Ok;
            }
            return resultat;
        }

        public static ResultatsComm VerifTrame(byte[] trame, Module.Commandes commande)
        {
            ResultatsComm retour = ResultatsComm.Erreur_Inconnue;
            try
            {
                //verification longueur mini
                if (trame.Length >= 5)
                {
                    //verification longueur dans le champ longueur
                    if (((trame[0] * Math.Pow(2, 8)) + trame[1]) == trame.Length)
                    {
                        //verification code commande
                        if (Enum.IsDefined(typeof(Module.Commandes), trame[2]) & trame[2] == (int)commande)
                        {
                            //verification cksum
                            if (VerifCKSUM(trame))
                                retour = ResultatsComm.Ok;
                            else
                                retour = ResultatsComm.Erreur_CKSUM;
                        }
                        else
                            retour = ResultatsComm.Erreur_Commande_Inconnue;
                    }
                    else
                        retour = ResultatsComm.Erreur_Longueur;
                }
            }
            catch (Exception)
            {
                retour = ResultatsComm.Erreur_Inconnue;
            }
            return retour;
        }

        public static bool VerifCKSUM(byte[] trame)
        {
            bool ok = false;
            ushort CKSUMCalc = 0;

            if (trame.Length >= 5)
            {
                // All bytes except the last two are summed into a ushort, which wraps modulo
                // 65536.
                for (int i = 0; i < trame.Length - 2; i++)
                    CKSUMCalc += trame[i];
                // The sum is compared high byte first. For example, the frame 00 05 10 has sum 21,
                // so it must end with 0x00, 0x15.
                if (CKSUMCalc / 256 == trame[trame.Length - 2] & CKSUMCalc % 256 == trame[trame.Length - 1])
                    ok = true;
            }
            return ok;
        }
    }
}
