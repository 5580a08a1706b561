/*
 * Builds the request frames sent to a Portable 2007 device. All frames share one layout: bytes 0-1
 * hold the total length, high byte first, and byte 2 holds a Module.Commandes code. The parameters
 * follow from byte 3, and the last two bytes hold a checksum. Multi-byte parameters are also
 * written high byte first. Module.CalculCKSUM must run after every other byte is set, since it
 * sums all the bytes before the checksum.
 */
using System;

namespace Protocoles.Portable_2007
{
    public static class Commande
    {
        /// <summary>
        /// Six bytes: two for length, one for the command, one for the destination or index, and
        /// two for the checksum. Each builder adds its parameter sizes to this.
        /// </summary>
        private const int TRAME_TAILLE_FIXE = 6;

        public static byte[] TrameLectureIdentification(Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Identification_produit;
            trame[3] = (byte)destinataire;
            // Called last because it sums bytes 0-3 into bytes 4-5.
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// The start address goes into bytes 4-5, high byte first, so 0x1234 becomes 0x12, 0x34.
        /// The byte count goes into byte 6. The frame is 9 bytes, with the checksum in bytes 7-8.
        /// </summary>
        public static byte[] TrameLectureMemoire(Module.Destinations destinataire, UInt16 adresseDebut, byte nbOctet)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Lecture_adresse;
            trame[3] = (byte)destinataire;
            trame[4] = (byte)(adresseDebut / 256);
            trame[5] = (byte)(adresseDebut % 256);
            trame[6] = nbOctet;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameEcritureMemoire(Module.Destinations destinataire, UInt16 adresseDebut, byte[] valeurs)
        {
            // valeurs must hold at most 255 bytes, because its length is written into the single
            // byte 6 and only the low 8 bits would survive the cast. The values follow from byte
            // 7, and the checksum takes the two bytes after them.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3 + valeurs.Length];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Ecriture_adresse;
            trame[3] = (byte)destinataire;
            trame[4] = (byte)(adresseDebut / 256);
            trame[5] = (byte)(adresseDebut % 256);
            trame[6] = (byte)valeurs.Length;
            Array.Copy(valeurs, 0, trame, 7, valeurs.Length);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        /// <summary>
        /// Has no destination byte. Bytes 3-6 hold the date as day × 1000000 + month × 10000 +
        /// year, and bytes 7-10 hold the time as hour × 10000 + minute × 100 + second. Each value
        /// is split into four bytes, high first. Example: 14:30:05 gives 143005, written 0x00,
        /// 0x02, 0x2E, 0x9D. The checksum is in bytes 11-12.
        /// </summary>
        public static byte[] TrameEcritureDateHeure(DateTime dateHeure)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 7];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Synchronisation;

            int val = (dateHeure.Day * 1000000) + (dateHeure.Month * 10000) + dateHeure.Year;
            int rem = val;

            trame[3] = Convert.ToByte(rem / 16777216);
            rem = rem % 16777216;
            trame[4] = Convert.ToByte(rem / 65536);
            rem = rem % 65536;
            trame[5] = Convert.ToByte(rem / 256);
            rem = rem % 256;
            trame[6] = Convert.ToByte(rem);

            val = (dateHeure.Hour * 10000) + (dateHeure.Minute * 100) + dateHeure.Second;
            rem = val;

            trame[7] = Convert.ToByte(rem / 16777216);
            rem = rem % 16777216;
            trame[8] = Convert.ToByte(rem / 65536);
            rem = rem % 65536;
            trame[9] = Convert.ToByte(rem / 256);
            rem = rem % 256;
            trame[10] = Convert.ToByte(rem);

            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureProprietesSonde(Module.Destinations destinataire)
        {
            // Same 6-byte shape as the identification request; only the command code differs.
            byte[] trame = new byte[TRAME_TAILLE_FIXE];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Proprietes_sonde;
            trame[3] = (byte)destinataire;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureListeCampagne()
        {
            // Has no destination byte, so the frame is 5 bytes: length, command and checksum.
            byte[] trame = new byte[TRAME_TAILLE_FIXE - 1];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Listing_campagnes;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureEnteteCampagneTemporelle(byte indexCampagne)
        {
            // The campaign index takes the destination's place in byte 3.
            byte[] trame = new byte[TRAME_TAILLE_FIXE];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Lecture_entete_campagne_temporelle;
            trame[3] = indexCampagne;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureBlocCampagne(byte indexCampagne, byte indexBloc)
        {
            // Byte 4 selects the block, so the frame is 7 bytes with the checksum in bytes 5-6.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Lecture_valeurs_campagne_temporelle;
            trame[3] = indexCampagne;
            trame[4] = indexBloc;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameSupprimerCampagne(byte indexCampagne)
        {
            // The campaign index in byte 3 selects what is removed, with the same 6-byte shape as
            // the header read.
            byte[] trame = new byte[TRAME_TAILLE_FIXE];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Suppression_campagnes;
            trame[3] = indexCampagne;
            Module.CalculCKSUM(ref trame);

            return trame;
        }
        #region Campagne ponctuelle

        public static byte[] TrameEcritureEnteteCampagnePonctuelle(byte indexCampagne, byte[] paramCampagne)
        {
            // paramCampagne is copied from byte 4, and the frame is 6 bytes longer than it. That
            // leaves exactly the last two bytes for the checksum.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + (paramCampagne.Length)];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Ecriture_entete_campagne_ponctuelle;
            trame[3] = indexCampagne;
            Array.Copy(paramCampagne, 0, trame, 4, paramCampagne.Length);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameEcritureLieuCampagnePonctuelle(byte indexCampagne, UInt16 indexLieu, byte[] paramLieu)
        {
            // The place index goes into bytes 4-5, high byte first, and paramLieu follows from
            // byte 6. The frame is 8 bytes plus the parameters.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2 + (paramLieu.Length)];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Ecriture_lieux_campagne_ponctuelle;
            trame[3] = indexCampagne;
            trame[4] = (byte)(indexLieu / 256);
            trame[5] = (byte)(indexLieu % 256);
            Array.Copy(paramLieu, 0, trame, 6, paramLieu.Length);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureEnteteCampagnePonctuelle(byte indexCampagne)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Lecture_entete_campagne_ponctuelle;
            trame[3] = indexCampagne;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureLieuxCampagnePonctuelle(byte indexCampagne, UInt16 indexLieu)
        {
            // Uses the same index encoding as the place write but carries no parameters, so the
            // frame is 8 bytes in all.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Lecture_lieu_campagne_ponctuelle;
            trame[3] = indexCampagne;
            trame[4] = (byte)(indexLieu / 256);
            trame[5] = (byte)(indexLieu % 256);
            Module.CalculCKSUM(ref trame);

            return trame;
        }
        #endregion

        public static byte[] TrameAppairage(String numSerie)
        {
            // Expects three dot-separated numbers. The first two go into bytes 3 and 4, and the
            // third goes into bytes 5-6, high byte first. Example: "12.34.5678" gives 12, 34,
            // 0x16, 0x2E. Convert.ToByte throws on a first or second part above 255 or not
            // numeric. The third part should fit in 16 bits, since its high byte is cast.
            String[] valeurs = numSerie.Split('.');
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];             // longueur minimale trame

            if(valeurs.Length == 3)           // si format OK
            {
                trame[0] = (byte)((trame.Length) / 256);    // octet fort longueur
                trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
                trame[2] = (byte)Module.Commandes.Appairage_appareil;
                trame[3] = Convert.ToByte(valeurs[0]);                                              //  valeur 1
                trame[4] = Convert.ToByte(valeurs[1]);                                              //  valeur 2
                trame[5] = (byte)(Convert.ToInt32(valeurs[2]) / 256);     // octet fort valeur 3
                trame[6] = (byte)(Convert.ToInt32(valeurs[2]) % 256);     // octet faible valeur 3

                Module.CalculCKSUM(ref trame);
            }
            else
                throw new FormatException("Le format du N° de série n'est pas valide. Format attendu : 00.00.0000");

            return trame;
        }

        public static byte[] TrameLectureNombresCampagnes()
        {
            // Same 5-byte shape as the campaign listing frame, with no destination byte.
            byte[] trame = new byte[TRAME_TAILLE_FIXE - 1];

            trame[0] = (byte)((trame.Length) / 256);     // octet fort longueur
            trame[1] = (byte)((trame.Length) % 256);     // octet faible longueur
            trame[2] = (byte)Module.Commandes.Lecture_nombres_campagnes;
            Module.CalculCKSUM(ref trame);

            return trame;
        }
    }
}
