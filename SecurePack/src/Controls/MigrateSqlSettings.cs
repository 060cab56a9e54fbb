/*
 * Holds a SQL Server connection as public fields that XmlSerializer writes and reads. Save
 * serializes to XML in memory and writes the result encrypted with Crypting.EncryptOneOff. Load
 * first tries to decrypt the same bytes. If that raises a CryptographicException, it parses the
 * raw bytes as plain XML instead.
 */
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using ISDSLibrary;

namespace SecurePack.Controls
{
    /// <summary>
    /// SQL Server connection exported to a file for another installation, encrypted the way
    /// DBSqlLibrary.ConfigurationLocal stores its own (an unencrypted file is read as well).
    /// </summary>
    public class MigrateSqlSettings
    {
        public string Server;
        public bool WindowsAuthentication;
        public string UserName;
        public string Password;
        public string DatabaseName;

        public void Save(string fileName)
        {
            using (MemoryStream mem = new MemoryStream())
            {
                new XmlSerializer(typeof(MigrateSqlSettings)).Serialize(mem, this);
                File.WriteAllBytes(fileName, Crypting.EncryptOneOff(mem.ToArray()));
            }
        }

        public static MigrateSqlSettings Load(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            XmlSerializer ser = new XmlSerializer(typeof(MigrateSqlSettings));
            try
            {
                using (StreamReader reader = Crypting.DecryptToSreamReaderOneOff(data))
                {
                    return (MigrateSqlSettings)ser.Deserialize(reader);
                }
            }
            catch (CryptographicException)
            {
                using (MemoryStream mem = new MemoryStream(data))
                {
                    return (MigrateSqlSettings)ser.Deserialize(mem);
                }
            }
        }
    }
}
