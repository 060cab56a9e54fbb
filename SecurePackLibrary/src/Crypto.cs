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

        /// <summary>
        /// A password's stored form: "PBKDF2$iterations$salt$hash" (Base64), PBKDF2 with SHA-256 over a
        /// new random salt.
        /// </summary>
        public static string GetPasswordHash(string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            return GetPasswordHash(password, salt, 100000);
        }

        /// <summary>
        /// Whether the password gives the stored form: one of GetPasswordHash, or the SHA-1 hash
        /// (GetSHA1Hash) of an account stored before it.
        /// </summary>
        public static bool VerifyPasswordHash(string password, string passwordHash)
        {
            string[] parts = passwordHash.Split('$');
            if (parts.Length != 4 || parts[0] != "PBKDF2")
                return passwordHash == GetSHA1Hash(password);
            return passwordHash == GetPasswordHash(password, Convert.FromBase64String(parts[2]), int.Parse(parts[1]));
        }

        static string GetPasswordHash(string password, byte[] salt, int iterations)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations, HashAlgorithmName.SHA256))
                return "PBKDF2$" + iterations + "$" + Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(pbkdf2.GetBytes(32));
        }

        static string ToHex(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", string.Empty);
        }
    }
}
