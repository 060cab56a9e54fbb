/*
 * Encrypts and decrypts streams with Rijndael, using a key and IV taken from the SHA-512 hash of a
 * fixed ASCII string. Every instance therefore holds the same key, so data encrypted by one
 * instance decrypts with any other. Instance methods wrap the input in a read-mode CryptoStream,
 * and the copy helpers pull it through into an output stream or a byte array. The OneOff statics
 * create a temporary instance and dispose it, which zeroes its key and IV.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AutorizovanaKonverze.Global.Utils
{
    public class Crypto2 : IDisposable
    {
        /// <summary>
        /// 24 bytes give a 192-bit key. The IV is 16 bytes, matching Rijndael's default 128-bit
        /// block.
        /// </summary>
        protected byte[] key;
        protected byte[] IV;

        /// <summary>
        /// Copies in 4096-byte chunks and stops after the first read that returns less than a full
        /// buffer, including a zero-byte read at the end of input.
        /// </summary>
        private static void CopyStream(Stream source, Stream destiny)
        {
            byte[] buffer = new byte[4096];
            int bytesRead = 0;
            int totalBytes = 0;

            do
            {
                bytesRead = source.Read(buffer, 0, 4096);
                destiny.Write(buffer, 0, bytesRead);
                totalBytes += bytesRead;
            } while (bytesRead == 4096);
        }

        public Crypto2()
        {
            string constant = "CRYPTO_PASSPHRASE_PLACEHOLDER";
            SHA512Managed sha512 = new SHA512Managed();
            sha512.ComputeHash(Encoding.ASCII.GetBytes(constant));
            byte[] hashkey = sha512.Hash;

            // Hash bytes 0–23 become the key and bytes 24–39 the IV. The remaining 24 bytes of the
            // 64-byte hash are not used.
            key = new byte[24];
            for (int index = 0; index < 24; index++)
            {
                key[index] = hashkey[index];
            }

            IV = new byte[16];
            for (int index = 24; index < 40; index++)
            {
                IV[index - 24] = hashkey[index];
            }
        }

        /// <summary>
        /// Uses the RijndaelManaged defaults, CBC mode with PKCS7 padding. The returned
        /// CryptoStream transforms lazily as the caller reads it, so inStream must stay open until
        /// the result has been fully read. The caller owns the returned stream.
        /// </summary>
        protected Stream EncryptOrDecrypt(Stream inStream, bool encryptNotDecrypt)
        {
            RijndaelManaged algorithm = null;
            ICryptoTransform transform = null;

            try
            {
                algorithm = new RijndaelManaged();
                algorithm.Key = key;
                algorithm.IV = IV;
                transform = encryptNotDecrypt ? algorithm.CreateEncryptor(algorithm.Key, algorithm.IV) : algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);
            }
            finally
            {
                if (algorithm != null) algorithm.Clear();
            }

            return new CryptoStream(inStream, transform, CryptoStreamMode.Read);
        }

        public Stream EncryptStream(Stream clearStream)
        {
            return this.EncryptOrDecrypt(clearStream, true);
        }

        /// <summary>
        /// The temporary instance is disposed, zeroing its key and IV arrays, before the caller
        /// reads the returned stream. The transform has already been created from them by then.
        /// </summary>
        public static Stream EncryptStreamOneOff(Stream clearStream)
        {
            using (Crypto2 me = new Crypto2())
            {
                return me.EncryptStream(clearStream);
            }
        }
        
        public void EncryptAndWriteToStream(Stream inClearStream, Stream outCipherStream)
        {
            CopyStream(this.EncryptStream(inClearStream), outCipherStream);
        }

        public static void EncryptAndWriteToStreamOneOff(Stream inClearStream, Stream outCipherStream)
        {
            using (Crypto2 me = new Crypto2())
            {
                me.EncryptAndWriteToStream(inClearStream, outCipherStream);
            }
        }
        
        public byte[] EncryptAndWriteToBuffer(Stream inClearStream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                this.EncryptAndWriteToStream(inClearStream, ms);
                return ms.ToArray();
            }
        }

        public static byte[] EncryptAndWriteToBufferOneOff(Stream inClearStream)
        {
            using (Crypto2 me = new Crypto2())
            {
                return me.EncryptAndWriteToBuffer(inClearStream);
            }
        }


        public Stream DecryptStream(Stream cipherStream)
        {
            return this.EncryptOrDecrypt(cipherStream, false);
        }

        public static Stream DecryptStreamOneOff(Stream cipherStream)
        {
            using (Crypto2 me = new Crypto2())
            {
                return me.DecryptStream(cipherStream);
            }
        }
        /// <summary>
        /// Dešifruje obsah ze streamu do výstuního (outClearStream) streamu
        /// </summary>
        /// <param name="inCipherStream">vstupní šifrovaný stream</param>
        /// <param name="outClearStream">výstupní dešifrovaný stream</param>
        public void DecryptAndWriteToStream(Stream inCipherStream, Stream outClearStream)
        {
            CopyStream(this.DecryptStream(inCipherStream), outClearStream);
        }

        public static void DecryptAndWriteToStreamOneOff(Stream inCipherStream, Stream outClearStream)
        {
            using (Crypto2 me = new Crypto2())
            {
                me.DecryptAndWriteToStream(inCipherStream, outClearStream);
            }
        }

        public byte[] DecryptAndWriteToBuffer(Stream inCipherStream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                this.DecryptAndWriteToStream(inCipherStream, ms);
                return ms.ToArray();
            }
        }

        public static byte[] DecryptAndWriteToBufferOneOff(Stream inCipherStream)
        {
            using (Crypto2 me = new Crypto2())
            {
                return me.DecryptAndWriteToBuffer(inCipherStream);
            }
        }

        /// <summary>
        /// Overwrites key and IV with zeros, so the instance must not be used for new transforms
        /// afterwards.
        /// </summary>
        protected void Clear()
        {
            for (int i = 0; i < this.key.Length; i++)
            {
                this.key[i] = 0;
            }

            for (int i = 0; i < this.IV.Length; i++)
            {
                this.IV[i] = 0;
            }
        }

        public void Dispose()
        {
            this.Clear();
        }
    }
}
