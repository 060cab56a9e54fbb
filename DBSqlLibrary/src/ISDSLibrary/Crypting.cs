/*
 * Encrypts and decrypts byte arrays and Base64 strings with Rijndael, using a key and IV derived
 * from one fixed passphrase, so the same input always yields the same ciphertext. The constructor
 * derives the key material; Encrypt and Decrypt run a CryptoStream over memory; the string
 * overloads wrap them with UTF-8 and Base64. The OneOff statics build an instance, perform one
 * operation and then zero its key material with Clear.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace ISDSLibrary
{
    /// <summary>
    /// Nutné k šifrování - zjednodušeně dodatečně zašifruje a dekryptuje, víceméně jednou pro pořád
    /// použijte Encrypt/DecryptOneOff
    /// </summary>
    public class Crypting
    {
        /// <summary>
        /// The 24-byte key gives 192-bit Rijndael; Clear zeroes it together with the IV.
        /// </summary>
        protected byte[] key;
        protected byte[] IV;

        public Crypting()
        {
            SHA384Managed hashGenerator = new SHA384Managed();
            hashGenerator.ComputeHash(Encoding.ASCII.GetBytes("<encryption-passphrase>"));

            byte[] hash = hashGenerator.Hash;

            // SHA-384 yields 48 bytes: bytes 0–23 become the key, bytes 24–39 become the 16-byte
            // IV matching Rijndael's default 128-bit block, and bytes 40–47 go unused.
            key = new byte[24];
            for (int i = 0; i < 24; i++)
            {
                key[i] = hash[i];
            }
            IV = new byte[16];
            for (int i = 24; i < 40; i++)
            {
                IV[i - 24] = hash[i];
            }
        }

        public static byte[] EncryptOneOff(byte[] clearData)
        {
            Crypting crypting = new Crypting();
            byte[] returnValue = crypting.Encrypt(clearData);
            // Clear runs only after the result is built, since it zeroes the arrays this instance
            // encrypts with.
            crypting.Clear();
            return returnValue;
        }

        public static byte[] DecryptOneOff(byte[] cipherData)
        {
            Crypting crypting = new Crypting();
            byte[] returnValue = crypting.Decrypt(cipherData);
            crypting.Clear();
            return returnValue;
        }

        public static string EncryptOneOff(string clearText)
        {
            Crypting crypting = new Crypting();
            string returnValue = crypting.Encrypt(clearText);
            crypting.Clear();
            return returnValue;
        }

        public static string DecryptOneOff(string cipherText)
        {
            Crypting crypting = new Crypting();
            string returnValue = crypting.Decrypt(cipherText);
            crypting.Clear();
            return returnValue;
        }

        public static StreamReader DecryptToSreamReaderOneOff(byte[] cipherData)
        {
            Crypting crypting = new Crypting();
            // The returned reader decrypts lazily as the caller reads it, and the caller owns and
            // must dispose it.
            StreamReader returnValue = crypting.DecryptToSreamReader(cipherData);
            crypting.Clear();
            return returnValue;
        }

        public byte[] Encrypt(byte[] clearData)
        {
            MemoryStream ms = null;
            CryptoStream cs = null;
            RijndaelManaged alg = null;
            try
            {
                // Create a RijndaelManaged object
                // with the specified key and IV.
                alg = new RijndaelManaged();
                alg.Key = key;
                alg.IV = IV;

                // Create the encryptor
                ICryptoTransform encryptor = alg.CreateEncryptor(alg.Key, alg.IV);
                ms = new MemoryStream();
                cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

                // Write all data to the crypto stream.
                cs.Write(clearData, 0, clearData.Length);
            }
            finally
            {
                // Closing the CryptoStream flushes the final padded block into ms, and ToArray
                // still works on a closed MemoryStream; with the default PKCS7 padding, 10 clear
                // bytes give 16 cipher bytes and 16 give 32.
                if (cs != null)
                    cs.Close();
                if (ms != null)
                    ms.Close();
                // Clear the RijndaelManaged object.
                if (alg != null)
                    alg.Clear();
            }
            // Get encrypted array of bytes.
            return ms.ToArray();
        }

        public string Encrypt(string clearText)
        {
            byte[] clearData = Encoding.UTF8.GetBytes(clearText);
            // Base64 carries the binary ciphertext in a string; Decrypt(string) reverses both
            // steps.
            return Convert.ToBase64String(Encrypt(clearData));
        }

        public byte[] Decrypt(byte[] cipherData)
        {
            CryptoStream cs = null;
            BinaryReader reader = null;
            // Padded plaintext is always shorter than its ciphertext, so this buffer is large
            // enough, and size records how many bytes were read.
            byte[] result = new byte[cipherData.Length];
            int size = 0;
            try
            {
                cs = DecryptToCryptoStream(cipherData);
                reader = new BinaryReader(cs);
                size = reader.Read(result, 0, result.Length);
            }
            finally
            {
                // Close both the CryptoStream and the reader.
                if (cs != null)
                    cs.Close();
                if (reader != null)
                    reader.Close();
            }
            // Trims to the bytes read: 16 cipher bytes that hold 10 clear bytes give size 10 and a
            // 10-byte result.
            byte[] outData = new byte[size];
            for (int i = 0; i < size; i++)
            {
                outData[i] = result[i];
            }
            return outData;
        }

        public StreamReader DecryptToSreamReader(byte[] cipherData)
        {
            return new StreamReader(DecryptToCryptoStream(cipherData));
        }

        private CryptoStream DecryptToCryptoStream(byte[] cipherData)
        {
            CryptoStream cs = null;
            RijndaelManaged alg = null;
            try
            {
                // Create a RijndaelManaged object
                // with the specified key and IV.
                alg = new RijndaelManaged();
                alg.Key = key;
                alg.IV = IV;
                // Create the decryptor
                ICryptoTransform decryptor = alg.CreateDecryptor(alg.Key, alg.IV);
                // Create the streams used for decryption.
                cs = new CryptoStream(new MemoryStream(cipherData), decryptor, CryptoStreamMode.Read);
            }
            finally
            {
                // Clear the RijndaelManaged object.
                if (alg != null)
                    alg.Clear();
            }
            return cs;
        }


        public string Decrypt(string cipherText)
        {
            // Input that isn't valid Base64 throws FormatException here, before any decryption.
            byte[] cipherData = Convert.FromBase64String(cipherText);
            return Encoding.UTF8.GetString(Decrypt(cipherData));
        }

        public void Clear()
        {
            // The arrays are zeroed in place, so the OneOff methods call this last and then drop
            // the instance.
            for (int i = 0; i < key.Length; i++)
                key[i] = 0;
            for (int i = 0; i < IV.Length; i++)
                IV[i] = 0;
        }
    }
}
