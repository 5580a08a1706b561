/*
 * Builds request frames for a device as byte arrays, with one static method per command and no
 * shared state between calls. Every method allocates an array of exactly the needed size, which is
 * seven fixed bytes plus the payload. It writes a five-byte header: a big-endian total length, the
 * destination, the command code from Module.Commandes and the device address. It then places
 * payload fields at fixed offsets, using the Convertion helpers for multi-byte values.
 * Module.CalculCKSUM always runs last, after every other byte is in place, and the finished array
 * is returned.
 */
using System;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Fabrique les commandes envoyée au KY105 fonctionnant avec le protocole NORNEREN
    /// </summary>
    public static class Commande
    {
        #region Champs
        /// <summary>
        /// Constante représentant la taille des trames
        /// </summary>
        internal const int TRAME_TAILLE_FIXE = 7;
        #endregion

        #region Methodes reçues

        /// <summary>
        /// Shows the base layout every method follows: bytes 0–1 hold the frame length high byte
        /// then low byte, byte 2 the destination, byte 3 the command code, and byte 4 the device
        /// address. With no payload the array is TRAME_TAILLE_FIXE = 7 bytes, so bytes 5 and 6 are
        /// never written here and are still zero when Module.CalculCKSUM receives the array.
        /// </summary>
        public static byte[] TrameLectureIdentification(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            // The length is split big-endian by division and remainder. For a 7-byte frame this
            // gives 7 / 256 = 0 and 7 % 256 = 7, so the header starts 0x00 0x07.
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureIdentification;
            trame[4] = adresseAppareil;
            // Called after every field is written and passed by ref, so it sees the complete
            // frame. Any new field must be written before this call.
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same seven-byte layout as the identification request; only the command code in byte 3
        /// differs.
        /// </summary>
        public static byte[] TrameLectureVersionProtocole(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureVersionProtocole;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request; only the command code in byte 3 distinguishes it from the other
        /// seven-byte frames.
        /// </summary>
        public static byte[] TrameLectureNombreCertificat(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureNombreCertificat;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Adds one payload byte, the certificate index at offset 5, so the frame is 8 bytes long
        /// with length bytes 0x00 0x08.
        /// </summary>
        public static byte[] TrameLectureCertificat(byte adresseAppareil, Module.Destinations destinataire, byte indexCertif)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureCertificat;
            trame[4] = adresseAppareil;
            trame[5] = indexCertif;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Seven-byte request with no payload; the device address in byte 4 and the destination in
        /// byte 2 are the only caller-supplied bytes.
        /// </summary>
        public static byte[] TrameLectureDateHeure(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureDateHeure;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request built like the other seven-byte frames.
        /// </summary>
        public static byte[] TrameLectureListePeriph(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListePeriph;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Carries a two-byte register number, so the frame is 9 bytes.
        /// </summary>
        public static byte[] TrameLectureRegistre(byte adresseAppareil, Module.Destinations destinataire, int registre)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureRegistre;
            trame[4] = adresseAppareil;
            // The register is written big-endian by division and remainder. For registre = 4660
            // (0x1234), byte 5 = 4660 / 256 = 18 (0x12) and byte 6 = 4660 % 256 = 52 (0x34). Only
            // values from 0 to 65535 fit these two bytes.
            trame[5] = (byte)(registre / 256);
            trame[6] = (byte)(registre % 256);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// One payload byte carries the value type, giving an 8-byte frame.
        /// </summary>
        public static byte[] TrameLectureListeMesures(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListeMesures;
            trame[4] = adresseAppareil;
            trame[5] = (byte)type;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// The value type and the index share a single byte instead of taking two fields.
        /// </summary>
        public static byte[] TrameLectureMesures(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type, byte index)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureMesure;
            trame[4] = adresseAppareil;
            // The numeric value of the type acts as a base and the index is added to it. For a
            // type value T and index 3 the byte is T + 3. The sum is computed as int and cast to
            // byte in the default unchecked context, so a total above 255 wraps rather than
            // throwing.
            trame[5] = (byte)((byte)type + index);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Frame of 13 bytes: format at 5, a 32-bit start address at 6–9, and the value count at
        /// 10.
        /// </summary>
        public static byte[] TrameLectureMemoire(byte adresseAppareil, Module.Destinations destinataire, Module.Formats format, int adresse, int nbValeur)
        {           
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 6];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureMemoire;
            trame[4] = adresseAppareil;
            trame[5] = (byte)format;
            // Four bytes (6–9) are reserved for the address, since the next field is written at
            // offset 10.
            Convertion.InsertInt32InTrame(adresse, ref trame, 6);
            // The cast keeps only the low eight bits of nbValeur, so counts above 255 cannot be
            // expressed in this field.
            trame[10] = (byte)nbValeur;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request with the standard seven-byte layout.
        /// </summary>
        public static byte[] TrameLectureListeComposants(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListeComposants;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// The component index goes in the single payload byte at offset 5, making an 8-byte frame.
        /// </summary>
        public static byte[] TrameLectureComposant(byte adresseAppareil, Module.Destinations destinataire, byte index)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureComposant;
            trame[4] = adresseAppareil;
            trame[5] = index;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request; the command code is the only difference from the other seven-byte
        /// requests.
        /// </summary>
        public static byte[] TrameLectureListeLangues(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListeLangues;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Ten-byte frame: language index at 5 and a 16-bit translation index at 6–7.
        /// </summary>
        public static byte[] TrameLectureTraduction(byte adresseAppareil, Module.Destinations destinataire, byte indexLangue, ushort indexTraduction)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureTraduction;
            trame[4] = adresseAppareil;
            trame[5] = indexLangue;
            // Two bytes (6–7) are reserved for the translation index, as the frame is sized
            // TRAME_TAILLE_FIXE + 3.
            Convertion.InsertInt16InTrame(indexTraduction, ref trame, 6);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request built like the other seven-byte frames.
        /// </summary>
        public static byte[] TrameLectureTableEtalonnage(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureTableEtalonnage;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Single payload byte at offset 5 selects the calibration point.
        /// </summary>
        public static byte[] TrameLecturePointEtalonnage(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LecturePointEtalonnage;
            trame[4] = adresseAppareil;
            trame[5] = indexPoint;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request with the standard header only.
        /// </summary>
        public static byte[] TrameLectureNom(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureNom;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Variable-length write. The parameter id goes at 5, the data length at 6, and the raw
        /// bytes from 7 on. With a three-byte valeur the frame is 7 + 2 + 3 = 12 bytes. A null
        /// valeur fails at valeur.Length before any byte is written.
        /// </summary>
        public static byte[] TrameEcritureIdentification(byte adresseAppareil, Module.Destinations destinataire, Module.ParametresIdentification param, byte[] valeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2 + valeur.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureIdentification;
            trame[4] = adresseAppareil;
            trame[5] = (byte)param;
            // The length byte is a truncating cast, so a value array longer than 255 bytes is
            // recorded modulo 256, while the frame still carries every byte.
            trame[6] = (byte)valeur.Length;
            Array.Copy(valeur, 0, trame, 7, valeur.Length);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Fourteen-byte frame: certificate index at 5, type at 6, a date-only value at 7–10, and
        /// the period at 11.
        /// </summary>
        public static byte[] TrameEcritureCertificat(byte adresseAppareil, Module.Destinations destinataire, byte indexCertif, byte typeCertif, DateTime dateCertif, byte periode)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 7];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureCertificat;
            trame[4] = adresseAppareil;
            trame[5] = indexCertif;
            trame[6] = typeCertif;
            // The flags ask for the date part only, and four bytes (7–10) are reserved for it, as
            // periode follows at 11.
            Convertion.InsertDateTimeInTrame(dateCertif, true, false, ref trame, 7);
            trame[11] = periode;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sixteen-byte frame whose only payload is the date-time starting at offset 5.
        /// </summary>
        public static byte[] TrameEcritureDateHeure(byte adresseAppareil, Module.Destinations destinataire, DateTime dateHeure)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 9];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureDateHeure;
            trame[4] = adresseAppareil;
            // Both flags set request date and time. The frame size leaves nine bytes (5–13)
            // between the address and the last two bytes.
            Convertion.InsertDateTimeInTrame(dateHeure, true, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Layout: register big-endian at 5–6, format at 7, data length at 8, and raw data from 9.
        /// With a four-byte value the frame is 7 + 4 + 4 = 15 bytes.
        /// </summary>
        public static byte[] TrameEcritureRegistre(byte adresseAppareil, Module.Destinations destinataire, int registre, Module.Formats format, byte[] valeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 4 + valeur.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureRegistre;
            trame[4] = adresseAppareil;
            // Same big-endian split as the register read request, so the two frames address
            // registers identically.
            trame[5] = (byte)(registre / 256);
            trame[6] = (byte)(registre % 256);
            trame[7] = (byte)format;
            // Truncating cast: value arrays longer than 255 bytes have their length recorded
            // modulo 256.
            trame[8] = (byte)valeur.Length;
            Array.Copy(valeur, 0, trame, 9, valeur.Length);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Each measure takes a fixed 11-byte record after the type (5) and count (6). The record
        /// holds index, type and unit (one byte each), then the minimum and maximum as four-byte
        /// floats. With two measures the frame is 7 + 2 + 22 = 31 bytes.
        /// </summary>
        public static byte[] TrameEcritureListeMesures(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type, Module.InfosMesure[] mesures)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2 + 11 * mesures.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureListeMesures;
            trame[4] = adresseAppareil;
            trame[5] = (byte)type;
            // The count is cast to byte, so it is exact only for up to 255 measures.
            trame[6] = (byte)mesures.Length;
            for (int i = 0; i < mesures.Length; i++)
            {
                // Record i starts at 7 + 11·i. For i = 1, index is at 18, type at 19, unit at 20,
                // the minimum at 21–24 and the maximum at 25–28.
                trame[7 + (i * 11)] = mesures[i].index;
                trame[8 + (i * 11)] = (byte)mesures[i].type;
                trame[9 + (i * 11)] = (byte)mesures[i].unite;
                Convertion.InsertSingleInTrame(mesures[i].plageMin, ref trame, 10 + (i * 11));
                Convertion.InsertSingleInTrame(mesures[i].plageMax, ref trame, 14 + (i * 11));
            }
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Twelve-byte frame: the combined type and index byte at 5, then a four-byte value at 6–9
        /// whose encoding depends on the type.
        /// </summary>
        public static byte[] TrameEcritureMesure(byte adresseAppareil, Module.Destinations destinataire, Module.TypesValeur type, byte index, object valeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 5];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureMesure;
            trame[4] = adresseAppareil;
            // Same packing as the read request: the type value plus the index in one byte,
            // wrapping past 255 because the cast is unchecked.
            trame[5] = (byte)((byte)type + index);
            switch (type)
            {
                case Module.TypesValeur.Valeur_mesure:
                case Module.TypesValeur.Valeur_affiche:
                case Module.TypesValeur.Valeur_ajustable:
                    // Unboxing with (float) needs a boxed float exactly. A boxed double or int
                    // throws InvalidCastException here rather than being converted.
                    Convertion.InsertSingleInTrame((float)valeur, ref trame, 6);
                    break;

                case Module.TypesValeur.Comptage:
                    // Counts must be boxed as int; any other boxed type throws
                    // InvalidCastException on unboxing.
                    Convertion.InsertInt32InTrame((int)valeur, ref trame, 6);
                    break;
            }
            // For a type that no case lists, bytes 6–9 are left at zero and the frame is still
            // sent to the checksum and returned.
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Works in two passes over valeurs. The first pass sizes the payload from the format, then
        /// the array is allocated, and the second pass converts and writes each value from offset
        /// 11 on. Any exception in either pass, such as a failed conversion or an out-of-range
        /// value, is rethrown as a FormatException.
        /// </summary>
        public static byte[] TrameEcritureMemoire(byte adresseAppareil, Module.Destinations destinataire, Module.Formats format, int adresse, object[] valeurs)
        {
            try
            {
                // Running total of payload bytes. It is 0 for an empty valeurs array, which yields
                // a 13-byte frame with a count of 0.
                int nbOctetsDonnees = 0;
                // Placeholder only. It is replaced below once nbOctetsDonnees is known, because
                // the length header depends on the final size.
                byte[] trame = new byte[0];
                // Write cursor for the data. It starts just after the count byte at 10 and
                // advances by each value's encoded width.
                int index = 11;

                switch (format)
                {
                    case Module.Formats.Entier_8_bits:
                        // One byte per value.
                        nbOctetsDonnees = valeurs.Length;
                        break;

                    case Module.Formats.Entier_16_bits:
                        // Two bytes per value. For three values the payload is 6 bytes and the
                        // frame 7 + 6 + 6 = 19 bytes, with length bytes 0x00 0x13.
                        nbOctetsDonnees = 2 * valeurs.Length;
                        break;

                    case Module.Formats.Entier_32_bits:
                        // Four bytes per 32-bit integer.
                        nbOctetsDonnees = 4 * valeurs.Length;
                        break;

                    case Module.Formats.Reel_32_bits:
                        // Four bytes per 32-bit float.
                        nbOctetsDonnees = 4 * valeurs.Length;
                        break;

                    case Module.Formats.String_End0:
                        // Each string counts its character count plus one extra byte for the
                        // terminated form. For "ab" and "cde" that is 3 + 4 = 7 bytes.
                        foreach (object valeur in valeurs)
                            nbOctetsDonnees += valeur.ToString().Length + 1;
                        break;

                    case Module.Formats.String_NotEnd0:
                        // Strings without a terminator count only their character count.
                        foreach (object valeur in valeurs)
                            nbOctetsDonnees += valeur.ToString().Length;
                        break;

                    case Module.Formats.Date:
                        // A date-only value is sized at four bytes, matching the cursor step in
                        // the write pass.
                        nbOctetsDonnees = 4 * valeurs.Length;
                        break;

                    case Module.Formats.Heure:
                        // A time-only value is sized at four bytes, matching the cursor step in
                        // the write pass.
                        nbOctetsDonnees = 4 * valeurs.Length;
                        break;

                    case Module.Formats.Date_Heure:
                        // A combined date and time is sized at eight bytes per value.
                        nbOctetsDonnees = 8 * valeurs.Length;
                        break;

                    case Module.Formats.Num_Serie:
                        // Four bytes are counted per value for this format.
                        nbOctetsDonnees = 4 * valeurs.Length;
                        break;
                }
                // Header (5) + format (1) + address (4) + count (1) + trailing 2 = 13 fixed bytes,
                // which is TRAME_TAILLE_FIXE + 6, plus the data.
                trame = new byte[TRAME_TAILLE_FIXE + 6 + nbOctetsDonnees];
                trame[0] = (byte)(trame.Length / 256);
                trame[1] = (byte)(trame.Length % 256);
                trame[2] = (byte)destinataire;
                trame[3] = (byte)Module.Commandes.EcritureMemoire;
                trame[4] = adresseAppareil;
                trame[5] = (byte)format;
                Convertion.InsertInt32InTrame(adresse, ref trame, 6);
                // The value count is cast to byte, so it is exact only for up to 255 values.
                trame[10] = (byte)valeurs.Length;
                foreach (object valeur in valeurs)
                {
                    switch (format)
                    {
                        case Module.Formats.Entier_8_bits:
                            // Convert.ToByte accepts numbers and numeric strings but throws for
                            // values outside 0–255; the catch below turns that into a
                            // FormatException.
                            byte _8Bits = Convert.ToByte(valeur);
                            trame[index] = _8Bits;
                            index++;
                            break;

                        case Module.Formats.Entier_16_bits:
                            // Negative values or values above 65535 make Convert.ToUInt16 throw,
                            // which ends in the FormatException below.
                            UInt16 _16Bits = Convert.ToUInt16(valeur);
                            Convertion.InsertInt16InTrame(_16Bits, ref trame, index);
                            index += 2;
                            break;

                        case Module.Formats.Entier_32_bits:
                            // Convert.ToInt32 rounds fractional numbers and parses numeric
                            // strings, so inputs other than int can succeed here.
                            Int32 _32Bits = Convert.ToInt32(valeur);
                            Convertion.InsertInt32InTrame(_32Bits, ref trame, index);
                            index += 4;
                            break;

                        case Module.Formats.Reel_32_bits:
                            // Convert.ToSingle accepts any numeric type or a numeric string,
                            // unlike the strict unboxing used in TrameEcritureMesure.
                            float reel = Convert.ToSingle(valeur);
                            Convertion.InsertSingleInTrame(reel, ref trame, index);
                            index += 4;
                            break;

                        case Module.Formats.String_End0:
                            // Any object is accepted through ToString(), so this case cannot fail
                            // on type.
                            string stringEnd0 = valeur.ToString();
                            Convertion.InsertStringInTrame(stringEnd0, true, ref trame, index);
                            // The cursor step of Length + 1 must match the first-pass count. With
                            // "ab" then "cde", the second string starts at 11 + 3 = 14.
                            index += stringEnd0.Length + 1;
                            break;

                        case Module.Formats.String_NotEnd0:
                            string stringNotEnd0 = valeur.ToString();
                            Convertion.InsertStringInTrame(stringNotEnd0, false, ref trame, index);
                            index += stringNotEnd0.Length;
                            break;

                        case Module.Formats.Date:
                            // Convert.ToDateTime parses strings and passes DateTime through.
                            // Numbers throw InvalidCastException, which surfaces as the
                            // FormatException below.
                            DateTime date = Convert.ToDateTime(valeur);
                            Convertion.InsertDateTimeInTrame(date, true, false, ref trame, index);
                            index += 4;
                            break;

                        case Module.Formats.Heure:
                            DateTime heure = Convert.ToDateTime(valeur);
                            // The flags ask for the time part only, and the cursor moves four
                            // bytes, as sized in the first pass.
                            Convertion.InsertDateTimeInTrame(heure, false, true, ref trame, index);
                            index += 4;
                            break;

                        case Module.Formats.Date_Heure:
                            DateTime dateHeure = Convert.ToDateTime(valeur);
                            // Both date and time are written, and the cursor advances eight bytes
                            // to match the first pass.
                            Convertion.InsertDateTimeInTrame(dateHeure, true, true, ref trame, index);
                            index += 8;
                            break;

                        case Module.Formats.Num_Serie:
                            string numSerie = valeur.ToString();
                            // The serial number is taken from ToString() of each value.
                            Convertion.InsertNewNumSerieInTrame(numSerie,ref trame, index);
                            index += 1;
                            break;
                    }
                }
                // Runs inside the try, so a failure while computing the checksum is also reported
                // as a FormatException.
                Module.CalculCKSUM(ref trame);
                return trame;
            }
            catch (Exception)
            {
                // The message names the type of the first value only, whichever value actually
                // failed. The original exception is not attached.
                throw new System.FormatException("Type non valide.\n" +
                "Format = " + format.ToString() + " ,Type = " + valeurs[0].GetType().ToString() + "\n" +
                "Type accepté : int, ushort, byte, string, float, Single et DateTime.");
            }
        }

        /// <summary>
        /// Thirteen-byte frame: index at 5, state at 6, and a float value at 7–10. It takes the
        /// three fields from an InfosComposant.
        /// </summary>
        public static byte[] TrameEcritureComposant(byte adresseAppareil, Module.Destinations destinataire, Module.InfosComposant composant)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 6];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureComposant;
            trame[4] = adresseAppareil;
            trame[5] = composant.index;
            trame[6] = composant.etat;
            Convertion.InsertSingleInTrame(composant.valeur, ref trame, 7);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Writes the same bytes as the InfosComposant overload, but takes the three fields as
        /// separate arguments.
        /// </summary>
        public static byte[] TrameEcritureComposant(byte adresseAppareil, Module.Destinations destinataire, byte indexComposant, byte etatComposant, float valeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 6];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureComposant;
            trame[4] = adresseAppareil;
            trame[5] = indexComposant;
            trame[6] = etatComposant;
            Convertion.InsertSingleInTrame(valeur, ref trame, 7);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Fifteen-byte frame: language index at 5, a three-byte code at 6–8, and a float version
        /// at 9–12.
        /// </summary>
        public static byte[] TrameEcritureLangue(byte adresseAppareil, Module.Destinations destinataire, byte indexLangue, string codeLangue, float version, Module.FormatISOCodePays formatCodePays)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 8];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureLangue;
            trame[4] = adresseAppareil;
            trame[5] = indexLangue;
            // An empty code is valid and writes three zero bytes. A null code passes this test and
            // then fails on Length.
            if (codeLangue != "")
            {
                // The code length must match the chosen format: two letters for the 2-letter
                // format, three for the 3-letter format. Any other pairing, including a format
                // value outside these two, throws ArgumentException.
                if (((formatCodePays == Module.FormatISOCodePays.Code_ISO_2_Lettres) && (codeLangue.Length == 2))
                    || ((formatCodePays == Module.FormatISOCodePays.Code_ISO_3_Lettres) && (codeLangue.Length == 3)))
                {
                    switch (formatCodePays)
                    {
                        case Module.FormatISOCodePays.Code_ISO_2_Lettres:
                            // Each char is cast to byte, keeping its low eight bits, so letters
                            // below 0x100 are stored as their character codes.
                            trame[6] = (byte)codeLangue[0];
                            trame[7] = (byte)codeLangue[1];
                            // A two-letter code is padded with a zero byte so the field is always
                            // three bytes.
                            trame[8] = 0x00;
                            break;

                        case Module.FormatISOCodePays.Code_ISO_3_Lettres:
                            trame[6] = (byte)codeLangue[0];
                            trame[7] = (byte)codeLangue[1];
                            trame[8] = (byte)codeLangue[2];
                            break;
                    }
                }
                else
                    throw new ArgumentException(string.Format("Le code langue {0} n'est pas valide.",codeLangue));

            }
            else
            {
                // Empty code: all three code bytes are zero.
                trame[6] = 0x00;
                trame[7] = 0x00;
                trame[8] = 0x00;
            }
            // The version follows the three code bytes whichever branch ran, so its offset is
            // always 9.
            Convertion.InsertSingleInTrame(version, ref trame, 9);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Layout: language index at 5, a 16-bit translation index at 6–7, the text length
        /// big-endian at 8–9, then the text from 10 with no terminator. For "Bonjour" (7
        /// characters) the frame is 7 + 5 + 7 = 19 bytes.
        /// </summary>
        public static byte[] TrameEcritureTraduction(byte adresseAppareil, Module.Destinations destinataire, byte indexLangue, ushort indexTraduction, string traduction)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 5 + traduction.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureTraduction;
            trame[4] = adresseAppareil;
            trame[5] = indexLangue;
            Convertion.InsertInt16InTrame(indexTraduction, ref trame, 6);
            // The length uses the same big-endian split as the header. A 300-character text gives
            // 300 / 256 = 1 and 300 % 256 = 44.
            trame[8] = (byte)(traduction.Length / 256);
            trame[9] = (byte)(traduction.Length % 256);
            // The false flag writes no terminator. The sizing above reserves exactly
            // traduction.Length bytes, so the text ends just before the final two bytes.
            Convertion.InsertStringInTrame(traduction, false, ref trame, 10);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request with the standard seven-byte layout.
        /// </summary>
        public static byte[] TrameEcriturePaquetsKistock(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcriturePaquetsKistock;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Fourteen-byte frame: date-only at 5–8, calibration type at 9, point count at 10, and
        /// unit at 11.
        /// </summary>
        public static byte[] TrameEcritureTableEtalonnage(byte adresseAppareil, Module.Destinations destinataire, DateTime dateEtalonnage, Module.TypeEtalonnage typeEtalonnage, byte nbPoints, Module.Unites unite)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 7];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureTableEtalonnage;
            trame[4] = adresseAppareil;
            // Four bytes (5–8) are reserved for the date, because the type is written at 9.
            Convertion.InsertDateTimeInTrame(dateEtalonnage, true, false, ref trame, 5);
            trame[9] = (byte)typeEtalonnage;
            trame[10] = nbPoints;
            trame[11] = (byte)unite;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Sixteen-byte frame: point index at 5, measured value at 6–9, and reference value at
        /// 10–13, both as four-byte floats.
        /// </summary>
        public static byte[] TrameEcriturePointEtalonnage(byte adresseAppareil, Module.Destinations destinataire, byte indexPoint, float mesure, float etalon)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 9];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcriturePointEtalonnage;
            trame[4] = adresseAppareil;
            trame[5] = indexPoint;
            Convertion.InsertSingleInTrame(mesure, ref trame, 6);
            Convertion.InsertSingleInTrame(etalon, ref trame, 10);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Seventeen-byte frame: the serial number starting at 5 and a 16-bit code at 13–14.
        /// </summary>
        public static byte[] TrameDeverouillageAppareil(byte adresseAppareil, Module.Destinations destinataire, string numSerie, ushort nouveauCode)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 10];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.DeverouillageAppareil;
            trame[4] = adresseAppareil;
            // Eight bytes (5–12) lie between the address and the code field at 13, so the serial
            // number is laid out in that span.
            Convertion.InsertNewNumSerieInTrame(numSerie, ref trame, 5);
            Convertion.InsertInt16InTrame(nouveauCode, ref trame, 13);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// One payload byte at offset 5 carries the measure index; the same command code serves
        /// both start and stop.
        /// </summary>
        public static byte[] TrameDemmarerArreterModeAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.DemmarerArreterModeAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Eight-byte request with the measure index at offset 5.
        /// </summary>
        public static byte[] TrameLectureNombrePointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureNombrePointAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Nine-byte request: measure index at 5 and point index at 6.
        /// </summary>
        public static byte[] TrameLecturePointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LecturePointAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            trame[6] = indexPoint;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Ten-byte frame: measure index at 5, point index at 6, and the number of values at 7.
        /// </summary>
        public static byte[] TrameExecutionPointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, byte nbValeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.ExecutionPointAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            trame[6] = indexPoint;
            trame[7] = nbValeur;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same layout as TrameLecturePointAjustage, with a different command code.
        /// </summary>
        public static byte[] TrameLectureEtatPointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureEtatPointAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            trame[6] = indexPoint;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Eighteen-byte frame: measure index at 5, point at 6, validity flag at 7, corrected float
        /// at 8–11, and a 32-bit average count at 12–15.
        /// </summary>
        public static byte[] TrameEcritureEtatPointAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, byte valide, float valCorriger, int comptageMoyen)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 11];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureEtatPointAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            trame[6] = indexPoint;
            trame[7] = valide;
            Convertion.InsertSingleInTrame(valCorriger, ref trame, 8);
            Convertion.InsertInt32InTrame(comptageMoyen, ref trame, 12);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Nine-byte frame. The value type, coefficient type and value index are summed into the
        /// single byte at 6.
        /// </summary>
        public static byte[] TrameLectureValeurSpecAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, Module.TypeCoefficient typeCoeff, Module.TypesValeur typeVal, byte indexValeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureValeurSpecAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            // The three parts are added as ints and then cast to byte, so a total above 255 wraps
            // silently.
            trame[6] = (byte)((byte)typeVal + (byte)typeCoeff + indexValeur);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Thirteen-byte frame: measure index at 5, the packed selector at 6, and a four-byte value
        /// at 7–10. The value's encoding depends on typeValeur.
        /// </summary>
        public static byte[] TrameEcritureValeurSpecAjustage(byte adresseAppareil, Module.Destinations destinataire, byte indexMesure, byte indexPoint, Module.TypesValeur typeValeur, Module.TypeCoefficient typeCoeff, byte indexValeur, object valeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 6];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureValeurSpecAjustage;
            trame[4] = adresseAppareil;
            trame[5] = indexMesure;
            // Unlike the read request, Convert.ToByte throws OverflowException when the packed sum
            // exceeds 255, instead of wrapping.
            trame[6] = Convert.ToByte((byte)typeValeur + (byte)typeCoeff + indexValeur);
            switch (typeValeur)
            {
                case Module.TypesValeur.Valeur_mesure:
                    // The is test makes the type check explicit: only a boxed float is accepted,
                    // and anything else throws InvalidCastException with a message.
                    if (valeur is float)
                        Convertion.InsertSingleInTrame((float)valeur, ref trame, 7);
                    else
                        throw new InvalidCastException("La valeur doit être de type Float");
                    break;

                case Module.TypesValeur.Comptage:
                    // Only a boxed int is accepted for counts.
                    if (valeur is int)
                        Convertion.InsertInt32InTrame((Int32)valeur, ref trame, 7);
                    else
                        throw new InvalidCastException("La valeur doit être de type Int32");
                    break;

            }
            // For value types other than the two handled cases, bytes 7–10 remain zero.
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request with the standard seven-byte layout.
        /// </summary>
        public static byte[] TrameBootloaderInitialisation(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.BootloaderInitialisation;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request; only the command code differs from the initialisation frame.
        /// </summary>
        public static byte[] TrameBootloaderSynchronisation(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.BootloaderSynchronisation;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Fifteen-byte frame with two 32-bit addresses, the start at 5–8 and the end at 9–12.
        /// </summary>
        public static byte[] TrameBootloaderErase(byte adresseAppareil, Module.Destinations destinataire, int adresseDepart, int adresseFin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 8];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.BootloaderErase;
            trame[4] = adresseAppareil;
            Convertion.InsertInt32InTrame(adresseDepart, ref trame, 5);
            Convertion.InsertInt32InTrame(adresseFin, ref trame, 9);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same layout as the erase frame, except that the second 32-bit field at 9–12 is a length
        /// rather than an end address.
        /// </summary>
        public static byte[] TrameBootloaderRead(byte adresseAppareil, Module.Destinations destinataire, int adresseDepart, int longueur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 8];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.BootloaderRead;
            trame[4] = adresseAppareil;
            Convertion.InsertInt32InTrame(adresseDepart, ref trame, 5);
            Convertion.InsertInt32InTrame(longueur, ref trame, 9);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Layout: start address at 5–8, a 16-bit data length at 9–10, and raw bytes from 11. With
        /// 256 bytes the frame is 269 long, and the header holds 0x01 0x0D.
        /// </summary>
        public static byte[] TrameBootloaderWrite(byte adresseAppareil, Module.Destinations destinataire, int adresseDepart, byte[] valeurs)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 6 + valeurs.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.BootloaderWrite;
            trame[4] = adresseAppareil;
            Convertion.InsertInt32InTrame(adresseDepart, ref trame, 5);
            // Convert.ToUInt16 throws OverflowException for more than 65535 data bytes, so
            // oversized blocks fail before any data is copied.
            Convertion.InsertInt16InTrame(Convert.ToUInt16(valeurs.Length), ref trame, 9);
            for (int i = 0; i < valeurs.Length; i++)
            {
                trame[11 + i] = valeurs[i];
            }
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request with the standard seven-byte layout.
        /// </summary>
        public static byte[] TrameBootloaderReadInfos(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.BootloaderReadInfos;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Payload-free request returning the output adjustment point list.
        /// </summary>
        public static byte[] TrameLectureListePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListePointAjustageSortie;
            trame[4] = adresseAppareil;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Fourteen-byte frame: output index at 5, point at 6, output type at 7, and a four-byte
        /// value at 8–11.
        /// </summary>
        public static byte[] TrameEcriturePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, byte indexSortie, byte indexPoint, Module.TypeSortie typeSortie, float valeur)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 7];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcriturePointAjustageSortie;
            trame[4] = adresseAppareil;
            trame[5] = indexSortie;
            trame[6] = indexPoint;
            trame[7] = (byte)typeSortie;
            Convertion.InsertFloatInTrame(valeur, ref trame, 8);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Ten-byte frame with the same first three payload fields as the write request but no
        /// value.
        /// </summary>
        public static byte[] TrameLecturePointAjustageSortie(byte adresseAppareil, Module.Destinations destinataire, byte indexSortie, byte indexPoint, Module.TypeSortie typeSortie)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LecturePointAjustageSortie;
            trame[4] = adresseAppareil;
            trame[5] = indexSortie;
            trame[6] = indexPoint;
            trame[7] = (byte)typeSortie;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// The path is written from 5 in the terminated form. The extra 1 in the size makes room
        /// for that terminator byte, the same per-string count used for String_End0. For "/a" the
        /// frame is 7 + 1 + 2 = 10 bytes.
        /// </summary>
        public static byte[] TrameChangementRepertoire(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.ChangementRepertoire;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same layout as TrameChangementRepertoire: a terminated path from offset 5.
        /// </summary>
        public static byte[] TrameCreationRepertoire(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.CreationRepertoire;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same terminated-path layout; only the command code differs.
        /// </summary>
        public static byte[] TrameSuppressionRepertoire(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.SuppressionRepertoire;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Same terminated-path layout used by the other directory commands.
        /// </summary>
        public static byte[] TrameLectureNombreFichiersRepertoires(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureNombreFichiersRepertoires;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Terminated path from offset 5, sized as path length plus one.
        /// </summary>
        public static byte[] TrameLectureListeRepertoires(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListeRepertoires;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Terminated path from offset 5, sized as path length plus one.
        /// </summary>
        public static byte[] TrameLectureListeFichiers(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureListeFichiers;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Carries the terminated path from 5 followed by one mode byte. The size adds 2: one for
        /// the terminator and one for the mode.
        /// </summary>
        public static byte[] TrameOuvertureFermetureFichier(byte adresseAppareil, Module.Destinations destinataire, byte mode, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.OuverturefermetureFichier;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            // The mode goes right after the path and its terminator. For "ab" the path fills 5–6,
            // the terminator slot is 7, and the mode lands at 5 + 2 + 1 = 8.
            trame[5 + chemin.Length + 1] = mode;
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Terminated path from offset 5; same sizing as the directory commands.
        /// </summary>
        public static byte[] TrameSuppressionFichier(byte adresseAppareil, Module.Destinations destinataire, string chemin)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1 + chemin.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.SuppressionFichier;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(chemin, true, ref trame, 5);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Two terminated paths back to back, so the size adds one terminator byte for each path.
        /// </summary>
        public static byte[] TrameDeplacementFichier(byte adresseAppareil, Module.Destinations destinataire, string cheminSource, string cheminDestination)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2 + cheminSource.Length + cheminDestination.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.DeplacementFichier;
            trame[4] = adresseAppareil;
            Convertion.InsertStringInTrame(cheminSource, true, ref trame, 5);
            // The destination starts after the source and its terminator. For a source "ab" at 5–6
            // with its terminator at 7, the destination starts at 6 + 2 = 8.
            Convertion.InsertStringInTrame(cheminDestination, true, ref trame, 6 + cheminSource.Length);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Fifteen-byte frame: a 32-bit position at 5–8 and a 32-bit byte count at 9–12.
        /// </summary>
        public static byte[] TrameLectureFichier(byte adresseAppareil, Module.Destinations destinataire, int index, int nbOctets)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 8];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.LectureFichier;
            trame[4] = adresseAppareil;
            Convertion.InsertInt32InTrame(index, ref trame, 5);
            Convertion.InsertInt32InTrame(nbOctets, ref trame, 9);
            Module.CalculCKSUM(ref trame);
            return trame;
        }

        /// <summary>
        /// Layout: position at 5–8, data length at 9–12, and raw data from 13. With 100 bytes the
        /// frame is 7 + 8 + 100 = 115 bytes.
        /// </summary>
        public static byte[] TrameEcritureFichier(byte adresseAppareil, Module.Destinations destinataire, int index, byte[] buffer)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 8 + buffer.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (byte)destinataire;
            trame[3] = (byte)Module.Commandes.EcritureFichier;
            trame[4] = adresseAppareil;
            Convertion.InsertInt32InTrame(index, ref trame, 5);
            // The length field is four bytes wide, unlike the two-byte length in
            // TrameBootloaderWrite.
            Convertion.InsertInt32InTrame(buffer.Length, ref trame, 9);
            // Data is copied to offset 13, right after the length field, and ends just before the
            // final two bytes that the size reserves.
            Array.Copy(buffer, 0, trame, 13, buffer.Length);
            Module.CalculCKSUM(ref trame);
            return trame;
        }
        #endregion
    }
}
