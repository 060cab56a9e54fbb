using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SecurePackLibrary
{
    public static class Crypto
    {
        /// <summary>
        /// SHA-1 of the text's UTF-8 bytes as 40 upper-case hex characters.
        /// </summary>
        public static string GetSHA1Hash(string text)
        {
            using (SHA1 sha1 = SHA1.Create())
                return ToHex(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>
        /// SHA-1 of the stream from its position to the end; the stream is left at its end.
        /// </summary>
        public static string GetSHA1Hash(Stream stream)
        {
            using (SHA1 sha1 = SHA1.Create())
                return ToHex(sha1.ComputeHash(stream));
        }

        static string ToHex(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", string.Empty);
        }
    }
}
