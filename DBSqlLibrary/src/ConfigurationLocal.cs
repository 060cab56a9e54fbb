/*
 * Persists SQL Server connection settings as XML in a single file inside a directory that
 * SetLocalConfigDir must set before localConfigFile, Save or Load is used. Save serializes to
 * memory, encrypts the bytes with Crypting.EncryptOneOff and overwrites the file. Load decrypts
 * and deserializes, falls back to plain XML when decryption throws, and returns defaults when no
 * file exists.
 */
using ISDSLibrary;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace DBSqlLibrary {

    // konfigurace v XML ukládaná/načítaná lokálně

    [XmlRoot(ElementName = "ConfigurationLocal")]
    public class ConfigurationLocal
    {

        /// <summary>
        /// XmlSerializer writes these public fields as a nested element, so the Password value ends
        /// up in the file only in the encrypted form that Save produces.
        /// </summary>
        public class SQLServerSettings
        {
            public string Server;
            public string UserName;
            public string Password;
            public string DatabaseName;
            public bool WindowsAuthentication = true;
        }

        /// <summary>
        /// nastavení připojení k SQL serveru
        /// </summary>
        public SQLServerSettings SqlServer = new SQLServerSettings();

        public static string localConfigFile {
            get
            {
                // Null and empty are both rejected, so any Save or Load made before
                // SetLocalConfigDir throws here.
                if (String.IsNullOrEmpty(_localConfigDir))
                {
                    throw new Exception("LocalConfigDir not set!");
                }
                return Path.Combine(_localConfigDir, "LocalConfig.cfg");
            }
        }

        private static string _localConfigDir = String.Empty;
        
        public static void SetLocalConfigDir(string localConfigDir)
        {
            _localConfigDir = localConfigDir;
        }

        public void Save()
        {
            XmlSerializer ser = new XmlSerializer(typeof(ConfigurationLocal));
            using (MemoryStream mem = new MemoryStream())
            {
                // Serializing to memory first means a serializer failure throws before
                // FileMode.Create truncates the existing file.
                ser.Serialize(mem, this);
                using (FileStream fs = new FileStream(localConfigFile, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    lock (fs)
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        // Write(byte[]) stores the raw cipher bytes with no length prefix, so Load
                        // can treat the whole file as ciphertext.
                        bw.Write(Crypting.EncryptOneOff(mem.ToArray()));
                    }
                }
            }
        }

        public static ConfigurationLocal Load()
        {
            if (File.Exists(localConfigFile))
            {
                byte[] data = File.ReadAllBytes(localConfigFile);

                XmlSerializer ser = new XmlSerializer(typeof(ConfigurationLocal));
                try
                {
                    using (StreamReader reader = Crypting.DecryptToSreamReaderOneOff(data))
                    {
                        return (ConfigurationLocal)(ser.Deserialize(reader));
                    }
                }
                catch (CryptographicException)
                {
                    // data nejsou zašifrovaná
                    using (MemoryStream mem = new MemoryStream(data))
                    {
                        // Files holding plain XML load through this path, reading the same bytes
                        // from their start.
                        return (ConfigurationLocal)(ser.Deserialize(mem));
                    }
                }

            }
            else return new ConfigurationLocal();
        }
    }
}
