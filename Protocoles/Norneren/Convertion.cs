/*
 * Converts values to and from the byte layouts used inside frames. The numeric encoders take
 * BitConverter's bytes and reverse them on little-endian hosts, so integers and singles always end
 * up big-endian. The Insert*InTrame variants copy into an existing frame at an index and return
 * false, leaving the frame unchanged, when the bytes do not fit. The Calcul*InTrame readers copy a
 * slice out of a frame and hand it to the matching BytesTo* decoder. Serial numbers and dates use
 * their own field layouts, and many decoders catch exceptions and fall back to a fixed default
 * value.
 */
using System;
using System.Collections;
using System.Text;

namespace Protocoles.Norneren
{
    public static class Convertion
    {
        #region ushort
        /// <summary>
        /// Always big-endian on output: 0x1234 becomes {0x12, 0x34}.
        /// </summary>
        public static byte[] Int16ToBytes(ushort val)
        {
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            return buffer;
        }

        /// <summary>
        /// Writes the two bytes only when index &lt;= Length − 2; otherwise trame is left untouched
        /// and false is returned. The array passed by ref is modified in place, not replaced.
        /// </summary>
        public static bool InsertInt16InTrame(ushort val, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            if (index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region int
        /// <summary>
        /// Big-endian two's complement: 258 gives 00 00 01 02, and -1 gives FF FF FF FF.
        /// </summary>
        public static byte[] Int32ToBytes(int val)
        {
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            return buffer;
        }

        /// <summary>
        /// Same fit rule as the 16-bit insert, but the copy needs four bytes from index.
        /// </summary>
        public static bool InsertInt32InTrame(int val, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            if (index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region unit
        /// <summary>
        /// Unsigned counterpart of InsertInt32InTrame, with the same byte order and fit rule.
        /// </summary>
        public static bool InsertUInt32InTrame(uint val, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            if (index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region float
        /// <summary>
        /// IEEE 754 single in big-endian order, so 1.0f gives 0x3F, 0x80, 0x00, 0x00; the bytes are
        /// the same as those from SingleToBytes.
        /// </summary>
        public static Byte[] FloatToBytes(Single val)
        {
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            return buffer;
        }

        /// <summary>
        /// Same bytes as InsertSingleInTrame; writes at bytes index to index+3 only when they fit,
        /// otherwise returns false.
        /// </summary>
        public static bool InsertFloatInTrame(Single val, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            if (index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region num serie
        /// <summary>
        /// Parses "a.b.c" (a comma also works as the separator) into a, b, then c high byte first.
        /// For example, "12.34.5678" gives 0x0C, 0x22, 0x16, 0x2E because 5678 = 22 × 256 + 46. A
        /// part count other than three, or a part that does not parse or overflows a byte, gives
        /// four zero bytes.
        /// </summary>
        public static byte[] NumSerieToBytes(string numSerie)
        {
            byte[] res = new byte[4];
            string[] buffer = numSerie.Replace(",", ".").Split('.');
            if (buffer.Length == 3)
            {
                try
                {
                    res[0] = Convert.ToByte(buffer[0]);
                    res[1] = Convert.ToByte(buffer[1]);
                    res[2] = (byte)(Convert.ToInt32(buffer[2]) / 256);
                    res[3] = (byte)(Convert.ToInt32(buffer[2]) % 256);
                }
                catch (Exception)
                {
                    //On contniue
                    res[0] = 0x00;
                    res[1] = 0x00;
                    res[2] = 0x00;
                    res[3] = 0x00;
                }
            }
            return res;
        }

        /// <summary>
        /// The string must be at least three characters long, because the indexing and Substring
        /// run before the try. Characters 0 and 1 are kept as their low byte, character 2 is
        /// skipped, and the rest is "a.b.c". Part a goes low byte first into bytes 2–3, b into byte
        /// 4, and c into bytes 5–7, low byte first. For example, "AB 12.34.56789" gives 'A', 'B',
        /// 0x0C, 0x00, 0x22, 0xD5, 0xDD, 0x00. A parse failure gives eight zero bytes.
        /// </summary>
        public static byte[] NewNumSerieToBytes(string numSerie)
        {
            byte[] res = new byte[8];
            char category = numSerie[0];
            char versionNumber = numSerie[1];
            string[] buffer = numSerie.Substring(3, numSerie.Length - 3).Replace(",", ".").Split('.');
            if (buffer.Length == 3)
            {
                try
                {
                    res[0] = (byte)category;
                    res[1] = (byte)versionNumber;
                    res[2] = (byte)(Convert.ToInt32(buffer[0]) % 256);
                    res[3] = (byte)(Convert.ToInt32(buffer[0]) / 256);
                    res[4] = (byte)(Convert.ToInt32(buffer[1]));
                    res[5] = (byte)(Convert.ToInt32(buffer[2]) % 65536 % 256);
                    res[6] = (byte)(Convert.ToInt32(buffer[2]) % 65536 / 256);
                    res[7] = (byte)(Convert.ToInt32(buffer[2]) / 65536);
                }
                catch (Exception)
                {
                    //On contniue
                    res[0] = 0x00;
                    res[1] = 0x00;
                    res[2] = 0x00;
                    res[3] = 0x00;
                    res[4] = 0x00;
                    res[5] = 0x00;
                    res[6] = 0x00;
                    res[7] = 0x00;
                }
            }
            return res;
        }

        /// <summary>
        /// Uses the same encoding as NumSerieToBytes, but a malformed serial returns false and
        /// leaves trame untouched instead of producing zeros; the copy also needs 0 &lt;= index
        /// &lt;= Length − 4.
        /// </summary>
        public static bool InsertNumSerieInTrame(string numSerie, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = new byte[4];
            string[] data = numSerie.Replace(",", ".").Split('.');
            if (data.Length == 3)
            {
                try
                {
                    buffer[0] = Convert.ToByte(data[0]);
                    buffer[1] = Convert.ToByte(data[1]);
                    buffer[2] = (byte)(Convert.ToInt32(data[2]) / 256);
                    buffer[3] = (byte)(Convert.ToInt32(data[2]) % 256);
                }
                catch (Exception)
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            if (ret == true && index >= 0 && index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }

        /// <summary>
        /// Uses the 8-byte layout of NewNumSerieToBytes and the same failure rule as
        /// InsertNumSerieInTrame, so nothing is written unless parsing succeeds and 0 &lt;= index
        /// &lt;= Length − 8.
        /// </summary>
        public static bool InsertNewNumSerieInTrame(string numSerie, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = new byte[8];
            char category = numSerie[0];
            char versionNumber = numSerie[1];
            string[] data = numSerie.Substring(3, numSerie.Length - 3).Replace(",", ".").Split('.');
            if (data.Length == 3)
            {
                try
                {
                    buffer[0] = (byte)category;
                    buffer[1] = (byte)versionNumber;
                    buffer[2] = (byte)(Convert.ToInt32(data[0]) % 256);
                    buffer[3] = (byte)(Convert.ToInt32(data[0]) / 256);
                    buffer[4] = (byte)(Convert.ToInt32(data[1]));
                    buffer[5] = (byte)(Convert.ToInt32(data[2]) % 65536 % 256);
                    buffer[6] = (byte)(Convert.ToInt32(data[2]) % 65536 / 256);
                    buffer[7] = (byte)(Convert.ToInt32(data[2]) / 65536);
                }
                catch (Exception)
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            if (ret == true && index >= 0 && index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region single
        public static byte[] SingleToBytes(Single val)
        {
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            return buffer;
        }

        public static bool InsertSingleInTrame(Single val, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            if (index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region String
        /// <summary>
        /// Encodes with Encoding.Default, so the bytes depend on the host's default encoding. With
        /// end0 the result is one byte longer and ends in 0x00 ("AB" gives 0x41, 0x42, 0x00 under
        /// an ASCII-compatible encoding); without it, the raw encoded bytes are returned.
        /// </summary>
        public static byte[] StringToBytes(string val, bool end0)
        {
            byte[] buffer = Encoding.Default.GetBytes(val);
            byte[] res = new byte[buffer.Length + 1];
            if (end0)
                Array.Copy(buffer, 0, res, 0, buffer.Length);
            else
                res = buffer;
            return res;
        }

        /// <summary>
        /// The fit check counts the terminator when end0 is set; if the bytes do not fit, trame is
        /// unchanged and false is returned.
        /// </summary>
        public static bool InsertStringInTrame(string val, bool end0, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = StringToBytes(val, end0);
            if (index >= 0 && index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region DateTime
        /// <summary>
        /// The date form is 4 bytes: day, month, year low byte, year high byte (the year 2000 gives
        /// 0xD0, 0x07). The time form is 5 bytes: hour, minute, second and two zero bytes. With
        /// both flags set the result is the 9-byte concatenation, and with neither it is an empty
        /// array.
        /// </summary>
        public static byte[] DateTimeToBytes(DateTime val, bool date, bool time)
        {
            byte[] buffer = new byte[0];
            if (date == true && time == false)
            {
                buffer = new byte[4];
                buffer[0] = (byte)val.Day;
                buffer[1] = (byte)val.Month;
                buffer[2] = (byte)(val.Year % 256);
                buffer[3] = (byte)(val.Year / 256);
            }
            else if (date == false && time == true)
            {
                buffer = new byte[5];
                buffer[0] = (byte)val.Hour;
                buffer[1] = (byte)val.Minute;
                buffer[2] = (byte)val.Second;
                buffer[3] = 0x00;
                buffer[4] = 0x00;
            }
            else if (date == true && time == true)
            {
                buffer = new byte[9];
                buffer[0] = (byte)val.Day;
                buffer[1] = (byte)val.Month;
                buffer[2] = (byte)(val.Year % 256);
                buffer[3] = (byte)(val.Year / 256);
                buffer[4] = (byte)val.Hour;
                buffer[5] = (byte)val.Minute;
                buffer[6] = (byte)val.Second;
                buffer[7] = 0x00;
                buffer[8] = 0x00;
            }
            return buffer;
        }

        /// <summary>
        /// Copies whatever length DateTimeToBytes produced (0, 4, 5 or 9 bytes). With both flags
        /// false nothing is written, and the result is true for any index from 0 to Length.
        /// </summary>
        public static bool InsertDateTimeInTrame(DateTime val, bool date, bool time, ref byte[] trame, int index)
        {
            bool ret = true;
            byte[] buffer = DateTimeToBytes(val, date, time);
            if (index >= 0 && index <= trame.Length - buffer.Length)
                Array.Copy(buffer, 0, trame, index, buffer.Length);
            else
                ret = false;
            return ret;
        }
        #endregion

        #region byte -> type
        /// <summary>
        /// Reads the first two bytes high byte first: {0x12, 0x34} gives 4660. The sum never
        /// exceeds 65535, so the conversion cannot overflow, and a short or null array is caught
        /// and gives 0.
        /// </summary>
        public static UInt16 BytesToUInt16(Byte[] val)
        {
            UInt16 res = 0;
            try
            {
                res = Convert.ToUInt16((val[0] * 256) + val[1]);
            }
            catch (Exception)
            {
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// There is no bounds check here: index + 2 must not exceed val.Length, or Array.Copy
        /// throws.
        /// </summary>
        public static UInt16 CalculInt16InTrame(Byte[] val, int index)
        {
            UInt16 res = 0;
            byte[] buffer = new Byte[2];
            Array.Copy(val, index, buffer, 0, buffer.Length);
            res = BytesToUInt16(buffer);
            return res;
        }

        /// <summary>
        /// On little-endian hosts val is reversed in place, so the caller's array is left in
        /// reversed order; the Calcul*InTrame readers pass their own copy. Fewer than four bytes
        /// makes ToInt32 throw, which is caught and gives 0.
        /// </summary>
        public static Int32 BytesToInt32(Byte[] val)
        {
            Int32 ret = 0;
            if (BitConverter.IsLittleEndian)
                Array.Reverse(val);
            try
            {
                ret = BitConverter.ToInt32(val, 0);
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Unsigned twin of BytesToInt32, and it also reverses val in place.
        /// </summary>
        public static UInt32 BytesToUInt32(Byte[] val)
        {
            UInt32 ret = 0;
            if (BitConverter.IsLittleEndian)
                Array.Reverse(val);
            try
            {
                ret = BitConverter.ToUInt32(val, 0);
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 without copying when index + 4 exceeds val.Length; otherwise it decodes the
        /// four bytes as big-endian.
        /// </summary>
        public static Int32 CalculInt32InTrame(Byte[] val, int index)
        {
            Int32 res = 0;
            byte[] buffer = new Byte[4];
            if (index + buffer.Length <= val.Length)
            {
                Array.Copy(val, index, buffer, 0, buffer.Length);
                res = BytesToInt32(buffer);
            }
            return res;
        }

        /// <summary>
        /// Same bounds rule as CalculInt32InTrame, applied to an unsigned result.
        /// </summary>
        public static UInt32 CalculUInt32InTrame(Byte[] val, int index)
        {
            UInt32 res = 0;
            byte[] buffer = new Byte[4];
            if (index + buffer.Length <= val.Length)
            {
                Array.Copy(val, index, buffer, 0, buffer.Length);
                res = BytesToUInt32(buffer);
            }
            return res;
        }

        /// <summary>
        /// Reverses val in place on little-endian hosts and then decodes a big-endian single; a
        /// short array is caught and gives 0.0f.
        /// </summary>
        public static Single BytesToSingle(Byte[] val)
        {
            Single ret = 0.0F;
            if (BitConverter.IsLittleEndian)
                Array.Reverse(val);
            try
            {
                ret = BitConverter.ToSingle(val, 0);
            }
            catch (Exception)
            {
                ret = 0.0F;
            }
            return ret;
        }

        /// <summary>
        /// Any failure of the copy, such as an index out of range or a null val, is swallowed and
        /// 0.0f is returned. Bytes 0x3F, 0x80, 0x00, 0x00 at index decode to 1.0f.
        /// </summary>
        public static Single CalculSingleInTrame(Byte[] val, int index)
        {
            Single res = 0.0F;
            byte[] buffer = new byte[4];
            try
            {
                Array.Copy(val, index, buffer, 0, buffer.Length);
                res = BytesToSingle(buffer);
            }
            catch (Exception)
            {
            }
            return res;
        }

        /// <summary>
        /// Inverse of NumSerieToBytes: {0x0C, 0x22, 0x16, 0x2E} gives "12.34.5678". The parts are
        /// zero-padded to 2, 2 and 4 digits, although the last can reach five digits (up to 65535).
        /// Any length other than four returns "00.00.0000".
        /// </summary>
        public static string BytesToNumSerie(Byte[] val)
        {
            string res = "00.00.0000";
            if (val.Length == 4)
            {
                try
                {
                    res = val[0].ToString("00") + "." + val[1].ToString("00") + "." + (val[2] * 256 + val[3]).ToString("0000");
                }
                catch (Exception)
                {
                    res = "00.00.0000";
                }
            }
            return res;
        }

        /// <summary>
        /// Inverse of NewNumSerieToBytes: two characters and a space, then a from bytes 2–3 (low
        /// byte first), b from byte 4 and c from bytes 5–7 (low byte first), padded to 2, 2 and 5
        /// digits. For example, 'A', 'B', 0x0C, 0x00, 0x22, 0xD5, 0xDD, 0x00 gives "AB
        /// 12.34.56789".
        /// </summary>
        public static string BytesToNewNumSerie(Byte[] val)
        {
            string res = "0A 00.00.00000";
            if (val.Length == 8)
            {
                try
                {
                    res = string.Format("{0}{1} {2:00}.{3:00}.{4:00000}",
                        (char)val[0], (char)val[1],
                        (val[3] * 256 + val[2]), val[4],
                        (val[7] * 65536 + val[6] * 256 + val[5]));
                }
                catch (Exception)
                {
                    res = "0A 00.00.00000";
                }
            }
            return res;
        }

        /// <summary>
        /// Always copies exactly four bytes, so BytesToNumSerie's length check passes; index + 4
        /// beyond val.Length makes Array.Copy throw.
        /// </summary>
        public static string CalculNumSerieInTrame(Byte[] val, int index)
        {
            string res = "00.00.0000";
            byte[] buffer = new Byte[4];
            Array.Copy(val, index, buffer, 0, buffer.Length);
            res = BytesToNumSerie(buffer);
            return res;
        }

        /// <summary>
        /// Always copies eight bytes, so BytesToNewNumSerie's length check passes; val must hold
        /// eight bytes from index.
        /// </summary>
        public static string CalculNewNumSerieInTrame(Byte[] val, int index)
        {
            string res = "0A 00.00.00000";
            byte[] buffer = new Byte[8];
            Array.Copy(val, index, buffer, 0, buffer.Length);
            res = BytesToNewNumSerie(buffer);
            return res;
        }

        /// <summary>
        /// Zero bytes decode to '\0' characters that stay in the string rather than ending it.
        /// </summary>
        public static string BytesToString(Byte[] val)
        {
            string res = "";
            try
            {
                res = Encoding.Default.GetString(val);
            }
            catch (Exception)
            {
                res = "";
            }
            return res;

        }

        /// <summary>
        /// Reads exactly longueur bytes from index; both must lie within val, or Array.Copy throws.
        /// </summary>
        public static string CalculStringInTrame(Byte[] val, int index, int longueur)
        {
            string res = "";
            byte[] buffer = new Byte[longueur];
            Array.Copy(val, index, buffer, 0, buffer.Length);
            res = BytesToString(buffer);
            return res;
        }

        /// <summary>
        /// Reads the DateTimeToBytes layout. Fields that do not form a valid date or time, such as
        /// month 0, make the constructor throw, and a too-short array also throws; both cases fall
        /// back to DateTime(2000, 1, 1). Time-only results carry that same date and ignore the two
        /// trailing time bytes, and with both flags false the default is returned.
        /// </summary>
        public static DateTime BytesToDateTime(Byte[] val, bool date, bool time)
        {
            DateTime res = new DateTime(2000, 01, 01);
            try
            {
                if (date == true && time == false)
                    res = new DateTime(val[3] * 256 + val[2], val[1], val[0]);
                else if (date == false && time == true)
                    res = new DateTime(2000, 01, 01, val[0], val[1], val[2]);
                else if (date == true && time == true)
                    res = new DateTime(val[3] * 256 + val[2], val[1], val[0], val[4], val[5], val[6]);
            }
            catch (Exception)
            {
                res = new DateTime(2000, 01, 01);
            }
            return res;
        }

        /// <summary>
        /// Copies 4 bytes for date-only and time-only reads and 9 when both flags are set, and
        /// time-only uses just the first three of its four bytes. val must hold that many bytes
        /// from index, or Array.Copy throws.
        /// </summary>
        public static DateTime CalculDateTimeInTrame(Byte[] val, int index, bool date, bool time)
        {
            DateTime res = new DateTime(2000, 01, 01);
            byte[] buffer = new byte[4];
            if (time == true && date == true)
                buffer = new byte[9];
            Array.Copy(val, index, buffer, 0, buffer.Length);
            res = BytesToDateTime(buffer, date, time);
            return res;
        }
        #endregion

        #region bit
        /// <summary>
        /// BitArray numbers bits least significant first, so res[0] is bit 0: 0x05 gives true,
        /// false, true, then five false values.
        /// </summary>
        public static bool[] ByteToBits(byte val)
        {
            bool[] res = new bool[8];
            BitArray ba = new BitArray(new byte[] { val });
            ba.CopyTo(res, 0);
            return res;
        }

        /// <summary>
        /// Reverses the caller's val in place before building the BitArray, so the last byte fills
        /// res[0..7] and res[i] is bit i of the bytes read as one big-endian number. For example,
        /// {0x01, 0x00} sets only res[8]. An empty array gives an empty result.
        /// </summary>
        public static bool[] BytesToBits(Byte[] val)
        {
            bool[] res = new bool[0];
            if (val.Length > 0)
            {
                res = new bool[8 * val.Length];
                Array.Reverse(val);
                BitArray ba = new BitArray(val);
                ba.CopyTo(res, 0);
            }
            return res;
        }
        #endregion
    }
}
