using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace SecurePack
{
    /// <summary>
    /// A release of the program as the update information describes it. The information is an
    /// XML document (root Version with CurrentVersion, Date, Note and Link) at the address the
    /// appSettings key "UpdateInfoUrl" of the program's config names; empty means no update check.
    /// </summary>
    public class Version
    {
        public string CurrentVersion;
        public string Date;
        public string Note;
        /// <summary>
        /// Where the installer of the release is downloaded from.
        /// </summary>
        public string Link;

        public static readonly System.Version thisVersion = typeof(Version).Assembly.GetName().Version;

        /// <summary>
        /// Reads the update information. True when it names a version newer than this one; version
        /// is null and ex says why when it could not be read.
        /// </summary>
        public static bool IsThereNewVersion(out Version version, out Exception ex)
        {
            version = null;
            ex = null;
            string url = ConfigurationManager.AppSettings["UpdateInfoUrl"];
            if (string.IsNullOrEmpty(url))
            {
                ex = new Exception("Adresa informací o aktualizacích není nastavena.");
                return false;
            }

            try
            {
                using (WebClient client = new WebClient())
                using (Stream stream = client.OpenRead(url))
                {
                    version = (Version)new XmlSerializer(typeof(Version)).Deserialize(stream);
                }
                return new System.Version(version.CurrentVersion) > thisVersion;
            }
            catch (Exception e)
            {
                version = null;
                ex = e;
                return false;
            }
        }
    }
}
