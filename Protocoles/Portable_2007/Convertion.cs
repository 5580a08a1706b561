using System;
using Communications;

namespace Protocoles.Portable_2007
{
    /// <summary> Classe de conversion de différents types </summary>
    public static class Convertion
    {
        #region Fonctions de conversion

        /// <summary> Calcul un entier signé sur 32 bits à partir de 4 octets d'une trame</summary>
        /// <param name="val">Trame contenant l'information</param>
        /// <param name="index">Index du premier octet de l'entier</param>
        /// <returns>Entier signé sur 32 bit contenu dans la trame à l'appel d'index indiqué</returns>
        public static Int32 CalculInt32InTrame(Byte[] val, int index)
        {
            // Decodes 4 bytes in big-endian order. Example: 00 00 01 02 gives 258. An index that
            // runs past the array is caught and yields 0.
            Int32 ret = 0;
            try
            {
                // With a first byte of 0x80 or more, the multiplication wraps past Int32 in the
                // default unchecked context, which is how negative values come out. Example: FF FF
                // FF FE gives -2.
                ret = (Int32)((val[index + 0] * 0x1000000) + (val[index + 1] * 0x10000) + (val[index + 2] * 0x100) + val[index + 3]);
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary> Calcul un entier flottant sur 32 bits à partir de 4 octets d'une trame</summary>
        /// <param name="val">Trame contenant l'information </param>
        /// <param name="index">Index du premier octet de l'entier</param>
        /// <returns>Entier flottant sur 32 bits contenu dans la tram à l'index indiqué</returns>
        public static Single CalculSingleInTrame(Byte[] val, int index)
        {
            // The wire float is big-endian. It is reversed on little-endian hosts so BitConverter
            // reads it in native order. An index out of range is not caught and throws.
            Byte[] temp = new Byte[4];
            if (BitConverter.IsLittleEndian)
            {
                temp[0] = val[index + 3];
                temp[1] = val[index + 2];
                temp[2] = val[index + 1];
                temp[3] = val[index + 0];
            }
            else
            {
                temp[0] = val[index + 0];
                temp[1] = val[index + 1];
                temp[2] = val[index + 2];
                temp[3] = val[index + 3];
            }
            return BitConverter.ToSingle(temp, 0);
        }

        /// <summary> Calcul une date et / ou une heure à partir d'une trame</summary>
        /// <param name="val">Trame contenant l'information</param>
        /// <param name="index">Index du premier octet de l'entier contenant la date ou l'heure</param>
        /// <param name="date">True : récupération de la date</param>
        /// <param name="time">True : récupération de l'heure</param>
        /// <returns>Date et / ou heure contenue dans la trame à l'index indiqué</returns>
        public static DateTime CalculDateTimeInTrame(Byte[] val, int index, Boolean date, Boolean time)
        {
            DateTime dt;
            dt = new DateTime();
            // The date is packed as a decimal integer yyyymmdd. Example: 20240315 gives year 2024,
            // month 3 and day 15.
            int ivaldate = CalculInt32InTrame(val, index);
            if (date && !time)
            {
                try
                {
                    // Zero or negative dates give the 1970-01-01 fallback, as do values DateTime
                    // cannot build.
                    if (ivaldate > 0)
                    {
                        int year = ivaldate / 1000000;
                        ivaldate = ivaldate - (year * 1000000);
                        int month = ivaldate / 10000;
                        ivaldate = ivaldate - (month * 10000);
                        int day = ivaldate;
                        dt = new DateTime(day, month, year);
                    }
                    else
                        dt = new DateTime(1970, 1, 1);
                }
                catch (Exception)
                {
                    dt = new DateTime(1970, 1, 1);
                }
            }
            else if (date && time)
            {
                // The time is packed as hhmmss in the 4 bytes after the date. Example: 143005
                // gives hour 14, minute 30 and second 5.
                int ivaltime = CalculInt32InTrame(val, index + 4);
                // A zero date gives 1970-01-01 without decoding the time.
                if (ivaldate != 0)
                {
                    int year = ivaldate / 1000000;
                    ivaldate = ivaldate - (year * 1000000);
                    int month = ivaldate / 10000;
                    ivaldate = ivaldate - (month * 10000);
                    int day = ivaldate;
                    int hour = ivaltime / 10000;
                    ivaltime = ivaltime - (hour * 10000);
                    int minute = ivaltime / 100;
                    ivaltime = ivaltime - (minute * 100);
                    int second = ivaltime;
                    try
                    {
                        dt = new DateTime(day, month, year, hour, minute, second);
                    }
                    catch (Exception)
                    {
                        dt = new DateTime(1970, 1, 1);
                    }
                }
                else
                    dt = new DateTime(1970, 1, 1);
            }
            // When date is false, neither branch runs and the result is default(DateTime), which
            // is 0001-01-01 00:00.
            return dt;
        }

        #endregion
    }
}
