using System;
using System.Text;
using Communications;

namespace Protocoles.Modbus
{
    /// <summary> Classe de conversion de différents types de valeurs</summary>
    /// <remarks>Le protocole MODBUS envoi le poids fort en premier</remarks>
    public static class Convertion
    {

        #region Valeurs entières

        /// <summary>Converti une série d'octets en un entier</summary>
        /// <param name="val">Octets à convertir</param>
        /// <returns>Valeur en entier 16 bits non signée</returns>
        public static ushort BytesToInt16(Byte[] val)
        {
            // Big-endian: the first byte is the high byte. Example: 01 02 gives 258. An array
            // shorter than 2 is caught and gives 0.
            ushort dt = 0;
            try
            {
                dt = Convert.ToUInt16((val[0] * 0x100) + val[1]);
            }
            catch (Exception)
            {
                dt = 0;
            }
            return dt;
        }

        /// <summary> Calcul un entier non signé sur 16 bits à partir de 2 octets d'un tableau d'octet</summary>
        /// <param name="val">Tableau contenant l'information</param>
        /// <param name="index">Index du premier octet de l'entier non signé 16 bit</param>
        /// <returns>Entier « unsigned short » sur 16 bits contenu dans le tableau d'octet à la valeur d'index indiqué</returns>
        public static ushort CalculInt16InTrame(Byte[] val, int index)
        {
            ushort temp = 0;
            byte[] data = new byte[2];
            // Array.Copy throws if fewer than 2 bytes remain after index. Only the conversion
            // itself is guarded.
            Array.Copy(val, index, data, 0, data.Length);
            temp = BytesToInt16(data);
            return temp;
        }

        /// <summary>Converti un entier en tableau d'octet</summary>
        /// <param name="val">Valeur à convertir</param>
        /// <returns>Un tableau d'octet contenant l'entier</returns>
        public static Byte[] Int16ToBytes(ushort val)
        {
            // High byte first, the inverse of BytesToInt16. Example: 0x1234 gives 12 34.
            return new Byte[] { Convert.ToByte(val / 0x100), Convert.ToByte(val % 0x100) };
        }

        /// <summary>Converti une série d'octets en un entier</summary>
        /// <param name="val">Octets à convertir</param>
        /// <returns>Valeur en entier signé</returns>
        public static Int32 BytesToInt32(Byte[] val)
        {
            Int32 dt = 0;
            Byte[] temp = new Byte[4];
            // The register words arrive low word first, each word high byte first. Example: 56 78
            // 12 34 is reordered to 12 34 56 78 and gives 0x12345678.
            temp[0] = val[2];
            temp[1] = val[3];
            temp[2] = val[0];
            temp[3] = val[1];
            // The big-endian reordered buffer is reversed so BitConverter reads it natively on
            // little-endian hosts.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(temp);
            try
            {
                dt = BitConverter.ToInt32(temp, 0);
            }
            catch (Exception)
            {
                dt = 0;
            }
            return dt;
        }

        /// <summary> Calcul un entier signé sur 32 bits à partir de 4 octets  d'un tableau d'octet</summary>
        /// <param name="val">Tableau contenant l'information</param>
        /// <param name="index">Index du premier octet de l'entier 32 bit</param>
        /// <returns>Entier signé sur 32 bit contenu dans le tableau d'octet à la positoin indiquée par le paramètre index</returns>
        public static Int32 CalculInt32InTrame(Byte[] val, int index)
        {
            Int32 temp = 0;
            Byte[] data = new byte[4];
            // If fewer than 4 bytes remain, data stays all zeros and the result is 0.
            if (index + data.Length <= val.Length)
                Array.Copy(val, index, data, 0, data.Length);
            temp = BytesToInt32(data);
            return temp;
        }

        /// <summary>Converti un entier en tableau d'octet</summary>
        /// <param name="val">Valeur à convertir</param>
        /// <returns>Tableau de 4 octets contenanr l'entier en paramètre</returns>
        public static Byte[] Int32ToBytes(Int32 val)
        {
            Byte[] dt = new Byte[4];
            Byte[] temp = new byte[4];
            temp = BitConverter.GetBytes(val);

            // GetBytes is host order, which is little-endian on common hosts. Swapping inside each
            // word gives the low-word-first layout that BytesToInt32 reads. Example: 0x12345678
            // gives 56 78 12 34.
            dt[0] = temp[1];
            dt[1] = temp[0];
            dt[2] = temp[3];
            dt[3] = temp[2];

            return dt;
        }
        #endregion

        #region Valeurs flottantes

        /// <summary>Converti une série d'octets en une valeur flottante</summary>
        /// <param name="val">Octets à convertir</param>
        /// <returns>Valeur en 32 bits flottante</returns>
        public static Single BytesToSingle(Byte[] val)
        {
            Single dt = 0;
            Byte[] temp = new Byte[4];
            // Uses the same word-swapped layout as BytesToInt32, but read directly as
            // little-endian, so there is no host-order check here. This is the inverse of
            // SingleToBytes on a little-endian host.
            temp[0] = val[1];
            temp[1] = val[0];
            temp[2] = val[3];
            temp[3] = val[2];
            try
            {
                dt = BitConverter.ToSingle(temp, 0);
            }
            catch (Exception)
            {
                dt = 0;
            }
            return dt;
        }

        /// <summary> Calcul un entier flottant sur 32 bits à partir de 4 octets d'un tableau d'octet</summary>
        /// <param name="val">Tableau contenant l'information</param>
        /// <param name="index">Index du premier octet de l'entier flottant</param>
        /// <returns>Entier flottant sur 32 bits contenu dans la tram à l'index indiqué</returns>
        public static Single CalculSingleInTrame(Byte[] val, int index)
        {
            Single temp = 0;
            Byte[] data = new byte[4];
            // There is no length check here. Fewer than 4 bytes after index makes Array.Copy
            // throw.
            Array.Copy(val, index, data, 0, data.Length);
            temp = BytesToSingle(data);
            return temp;
        }

        /// <summary>Converti un flottant en tableau d'octet</summary>
        /// <param name="val">Valeur à convertir</param>
        /// <returns>Tableau de 4 octets contenant la valeur flottante</returns>
        public static Byte[] SingleToBytes(Single val)
        {
            Byte[] dt = new Byte[4];
            Byte[] temp = new byte[4];
            temp = BitConverter.GetBytes(val);
            // Bytes are swapped within each 16-bit word of the host-order float, mirroring
            // BytesToSingle.
            dt[0] = temp[1];
            dt[1] = temp[0];
            dt[2] = temp[3];
            dt[3] = temp[2];
            return dt;
        }

        #endregion

        #region Date/heure

        /// <summary>Converti un tableau d'octet en un numéro de série de type"XY YY.XX.XXXXX"</summary>
        /// <param name="val">Tableau d'octet à convertir</param>
        /// <returns>Une chaine au format  "XY YY.XX.XXXXX"</returns>
        public static string BytesToNewNumSerie(Byte[] val)
        {
            // Fallback text returned when the input is not exactly 8 bytes or formatting fails.
            string ret = "0A 00.00.00000";
            Byte[] dt = new Byte[8];
            if (val.Length == 8)
            {
                // Bytes are swapped within each 16-bit register before the fields are read.
                dt[0] = val[1];
                dt[1] = val[0];
                dt[2] = val[3];
                dt[3] = val[2];
                dt[4] = val[5];
                dt[5] = val[4];
                dt[6] = val[7];
                dt[7] = val[6];
                try
                {
                    // Fields are two characters, a 16-bit number, one byte and a 24-bit number.
                    // Example: val 42 41 00 0C 39 05 00 30 gives "AB 12.05.12345".
                    ret = String.Format("{0}{1} {2:00}.{3:00}.{4:00000}", (char)dt[0], (char)dt[1], dt[3] * 256 + dt[2], dt[4], dt[7] * 65536 + dt[6] * 256 + dt[5]);
                }
                catch (Exception)
                {
                    ret = "0A 00.00.00000";
                }
            }
            return ret;
        }

        /// <summary>Converti une série d'octets en un numero de série de l'appareil</summary>
        /// <param name="val">Octets à convertir</param>
        /// <param name="index"></param>
        /// <returns>Chaine de caractère représentant le numéro de série</returns>
        public static string CalculNewNumSerieInTrame(Byte[] val, int index)
        {
            string ret = "0A 00.00.00000";
            Byte[] data = new byte[8];
            Array.Copy(val, index, data, 0, data.Length);
            ret = BytesToNewNumSerie(data);
            return ret;
        }

        /// <summary>Converti une chaine de caractère en tableau d'octet</summary>
        /// <param name="numSerie">Chaine de caractère à convertir</param>
        /// <returns>Tableau d'octet représentant le numéro de série en chaine de caractère</returns>
        public static Byte[] NewNumSerieToBytes(String numSerie)
        {
            Byte[] dt = new Byte[8];
            // Expects the form "AB 12.05.12345": one space, then three dot-separated numbers. Any
            // other shape, or a prefix that is not exactly 2 characters, returns 8 zero bytes.
            string[] temp = numSerie.Split(' ');
            if (temp.Length == 2)
            {
                string[] temp2 = temp[1].Split('.');
                if (temp2.Length == 3)
                {
                    string str1 = temp[0];
                    string str2 = temp2[0];
                    string str3 = temp2[1];
                    string str4 = temp2[2];
                    int val1 = 0;
                    int val2 = 0;
                    int val3 = 0;
                    if (str1.Length == 2 && int.TryParse(str2, out val1) && int.TryParse(str3, out val2) && int.TryParse(str4, out val3))
                    {
                        // Each number is cut to the bytes it is given here: the first keeps its
                        // low byte only, and the last is split across dt[4], dt[6] and dt[7].
                        // Example: "AB 12.05.12345" gives 42 41 00 0C 39 05 00 30.
                        dt[0] = (byte)str1[1];
                        dt[1] = (byte)str1[0];
                        dt[2] = 0x00;
                        dt[3] = (byte)val1;
                        dt[4] = (byte)(val3 % 65536 %  256);
                        dt[5] = (byte)val2;
                        dt[6] = (byte)(val3 / 65536);
                        dt[7] = (byte)((val3 % 65536) / 256);

                    }

                }
            }
            return dt;
        }

        /// <summary>Converti une série d'octets en une date/heure</summary>
        /// <param name="val">Octets à convertir</param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns>Tableau d'octet représentant la date heure</returns>
        public static DateTime BytesToDateTime(Byte[] val, Boolean date, Boolean time)
        {
            // Date layout: month, day, then the year high byte and low byte. Time bytes follow at
            // 4..6. Time alone is read from bytes 0..2 and placed on 2000-01-01.
            DateTime dt = new DateTime(2000, 1, 1);
            try
            {
                if (date && !time)
                    dt = new DateTime(val[2] * 0x100 + val[3], val[0], val[1]);
                else if (!date && time)
                    dt = new DateTime(2000, 1, 1, val[0], val[1], val[2]);
                else if (date && time)
                    dt = new DateTime(val[2] * 0x100 + val[3], val[0], val[1], val[4], val[5], val[6]);
            }
            catch (Exception)
            {
                // Any invalid field, or a buffer too short, gives 2000-01-01. Asking for neither
                // date nor time also gives that value.
                dt = new DateTime(2000, 1, 1);
            }
            return dt;
        }

        /// <summary>Converti une série d'octets en une date et/ou heure de l'appareil</summary>
        /// <param name="val">Octets à convertir</param>
        /// <param name="index"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns>Tableau d'octet représentant la date et/ou heure</returns>
        public static DateTime CalculDateTimeInTrame(Byte[] val, int index, Boolean date, Boolean time)
        {
            DateTime dt = new DateTime(2000, 1, 1);
            // 4 bytes cover a date alone or a time alone. A combined date and time needs at least
            // 7, and 9 are copied. The source must hold that many bytes after index, or Array.Copy
            // throws.
            Byte[] data = new byte[4];
            if (time && date)
                data = new byte[9];
            Array.Copy(val, index, data, 0, data.Length);
            dt = BytesToDateTime(data, date, time);
            return dt;
        }
        #endregion

    }
}
