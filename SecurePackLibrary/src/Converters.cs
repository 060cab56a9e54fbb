using System;
using System.Linq;
using System.Text;

namespace SecurePackLibrary
{
    public class Converters
    {
        /// <summary>
        /// Function returns byte array as string with byte separator.
        /// </summary>
        /// <param name="byteArray">Byte array</param>
        /// <param name="byteSeperator">Separator between bytes</param>
        /// <returns>Byte array as string </returns>
        public static string convertByteArrayToByteString(byte[] byteArray, string byteSeperator)
        {
            if (byteArray == null)
            {
                return "";
            }
            else
            {
                StringBuilder hex = new StringBuilder(byteArray.Length * 2);
                foreach (byte b in byteArray)
                {
                    // Each byte becomes two lowercase hex digits followed by the separator, e.g.
                    // {0x0a, 0xff} with " " gives "0a ff ".
                    hex.AppendFormat("{0}{1}", b.ToString("x").PadLeft(2, '0'), byteSeperator);
                }
                // Only trailing spaces are trimmed, so with any other separator the result still
                // ends with it, e.g. "0a:ff:".
                return hex.ToString().TrimEnd(' ');
            }
        }

        /// <summary>
        /// Function returns byte array as string.
        /// </summary>
        /// <param name="byteArray">Byte array</param>
        /// <returns>Byte array as string</returns>
        public static string convertByteArrayToByteString(byte[] byteArray)
        {
            return convertByteArrayToByteString(byteArray, " ");
        }

        /// <summary>
        /// Function returns byte array as string.
        /// </summary>
        /// <param name="byteArray">Byte array</param>
        /// <returns>Byte array as string</returns>
        public static string convertByteArrayToString(byte[] byteArray)
        {
            return convertByteArrayToString(byteArray, null);
        }

        private static bool isPrintableChar(byte b)
        {
            // Only bytes 33 to 126 count as printable, so 32 is replaced as well.
            return (b > 32 && b < 127);
        }

        /// <summary>
        /// Function returns byte array as string. Non printable bytes are replaced.
        /// </summary>
        /// <param name="byteArray">Byte array</param>
        /// <param name="nonPrintableCharReplacement">Non printable char replacement</param>
        /// <returns>Byte array as string</returns>
        public static string convertByteArrayToString(byte[] byteArray, string nonPrintableCharReplacement)
        {
            if (byteArray == null)
            {
                return "";
            }
            else
            {
                // Only the first character of the replacement is used. Null or empty falls back to
                // ".".
                nonPrintableCharReplacement = (String.IsNullOrEmpty(nonPrintableCharReplacement)) ? "." : nonPrintableCharReplacement.Substring(0, 1);
                StringBuilder sbString = new StringBuilder();
                foreach (byte b in byteArray)
                {
                    sbString.Append(isPrintableChar(b) ? Encoding.ASCII.GetString(new byte[] { b }) : nonPrintableCharReplacement);
                }

                return sbString.ToString();
            }
        }

        /// <summary>
        /// Function converts HEX byte string to byte array.
        /// 
        /// Example: 
        /// "6f626a656374" to byte array equals ['o','b','j','e','c','t']
        /// </summary>
        /// <param name="byteString">HEX byte string</param>
        /// <returns>Byte array</returns>
        public static byte[] convertByteStringToByteArray(string byteString)
        {
            // Expects an even number of hex digits without separators. An odd length makes the
            // last Substring throw, and null throws here. Example: "0aff" gives {0x0a, 0xff}.
            byte[] data = new byte[byteString.Length / 2];

            for (int i = 0; i < byteString.Length; i += 2)
            {
                string bs = byteString.Substring(i, 2);
                data[i / 2] = byte.Parse(bs, System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return data;
        }

        /// <summary>
        /// Reads one base-128 value in which a set high bit means another byte follows, and moves
        /// position past it. Example: 0x86 0x48 gives 6 * 128 + 72 = 840. Running past the array
        /// end throws.
        /// </summary>
        private static int readVariableLength(byte[] byteArray, ref int position)
        {
            int buf = 0;
            while ((byteArray[position] & 0x80) > 0)
            {
                buf <<= 7;
                buf += byteArray[position++] & 0x7f;
            }

            return (buf <<= 7) + byteArray[position++];
        }
        
        /// <summary>
        /// Function returns object identifier as string.
        /// </summary>
        /// <param name="byteArray">Byte array from which is the object identifier extracted.</param>
        /// <returns>Object identifier as string</returns>
        public static string convertByteArrayToObjectIdentifierString(byte[] byteArray)
        {
            int pos = 0;

            int X = readVariableLength(byteArray, ref pos);
            // The first value packs two arcs as 40 * first + second. Example: bytes 2A 86 48 give
            // 42, so "1.2", then 840, so "1.2.840". An empty array throws.
            string oid = string.Format("{0}.{1}", (X - X % 40) / 40, X % 40);

            while (pos < byteArray.Length)
            {
                oid += string.Format(".{0}", readVariableLength(byteArray, ref pos));
            }

            return oid;
        }

        /// <summary>
        /// Digits become their numeric values and any other character keeps its raw byte value. For
        /// UTCTime the year is always 2000 plus the first two digits; for GeneralizedTime the first
        /// four digits give the year. Not counting the two extra year digits of GeneralizedTime, a
        /// length of 13 or 17 means seconds are present, and 17 also carries a sign and a four-digit
        /// offset.
        /// </summary>
        public static DateTime GetDateTime(byte[] content, bool isGeneralizedTime)
        {

            var test = Encoding.ASCII.GetString(content);

            int[] codedContent = new int[test.Length];

            for(var i=0; i< test.Length; i++)
            {
                codedContent[i] = "0123456789".Contains(test.Substring(i, 1))
                    ? Convert.ToInt32(test.Substring(i, 1))
                    : content[i];
            }

            int century = 0;
            if (isGeneralizedTime)
            {
                century = codedContent[0] * 10 + codedContent[1];
                codedContent = codedContent.Skip(2).ToArray();
            }

            int year = (isGeneralizedTime ? century * 100 : 2000) + codedContent[0] * 10 + codedContent[1];
            int month = codedContent[2] * 10 + codedContent[3];
            int day = codedContent[4] * 10 + codedContent[5];
            int hour = codedContent[6] * 10 + codedContent[7];
            int minute = codedContent[8] * 10 + codedContent[9];
            bool secondIsDefined = ((codedContent.Length == 13) || (codedContent.Length == 17));
            int seconds = (secondIsDefined) ? codedContent[10] * 10 + codedContent[11] : 0;
            int milisec = codedContent[(codedContent.Length == 13) ? 12: (codedContent.Length == 11) ? 10 : 0];
            
            bool IsTimezone = codedContent.Length == 17;
            bool TimezonePlus;
            int TimezoneHours = 0;
            int TimezoneMinutes = 0;
            // Out-of-range fields such as month 13 make this constructor throw.
            DateTime dateTime = new DateTime(year, month, day, hour, minute, seconds, DateTimeKind.Utc); 

            if (IsTimezone)
            {
                TimezonePlus = codedContent[secondIsDefined ? 12 : 10] == 43;
                TimezoneHours = codedContent[secondIsDefined ? 13 : 11] * 10 + codedContent[secondIsDefined ? 14 : 12];
                TimezoneMinutes = codedContent[secondIsDefined ? 15 : 13] * 10 + codedContent[secondIsDefined ? 16 : 14];
                // The offset is added for the plus sign and subtracted otherwise. Example:
                // "240115103000+0130" gives 2024-01-15 12:00:00 with kind Utc.
                dateTime = dateTime.AddHours((TimezonePlus ? 1 : -1) * TimezoneHours);
                dateTime = dateTime.AddMinutes((TimezonePlus ? 1 : -1) * TimezoneMinutes);
            }


            return dateTime;
        }
    }
}
