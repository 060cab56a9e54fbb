using System;
using System.IO;

namespace SecurePackLibrary.Authorisation
{
    /// <summary>
    /// The program's licence: licence.lic, else licence_trial.lic, in the machine-wide Licence
    /// folder (SecurePackCommon.Paths names the same files; this assembly cannot reference it).
    /// A licence file is accepted only when it verifies against the vendor's key. That key is not
    /// part of this build, so no file verifies: the loaded licence is always "no valid licence",
    /// whose expiration date (DateTime.MinValue) allows no update.
    /// </summary>
    public static class Licence
    {
        public class LoadedLicence
        {
            /// <summary>
            /// The licence file found, or null when there is none.
            /// </summary>
            public string fileName;
            /// <summary>
            /// Last release date the licence entitles to; null would mean no limit.
            /// </summary>
            public DateTime? expirationDate;
            public bool isValid;
        }

        /// <summary>
        /// True until the main window has logged a user in.
        /// </summary>
        public static bool beforeLogin = true;

        public static LoadedLicence loadedLicence = new LoadedLicence { expirationDate = DateTime.MinValue };

        public static string LicenceFilename
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MeldeVik", "Licence", "licence.lic"); }
        }

        public static string LicenceTrialFilename
        {
            get { return Path.Combine(Path.GetDirectoryName(LicenceFilename), "licence_trial.lic"); }
        }

        /// <summary>
        /// Reads the licence state again: at start-up (true) and after the licence dialog (false).
        /// </summary>
        public static void Load(bool startUp)
        {
            LoadedLicence licence = new LoadedLicence { expirationDate = DateTime.MinValue };
            if (File.Exists(LicenceFilename))
                licence.fileName = LicenceFilename;
            else if (File.Exists(LicenceTrialFilename))
                licence.fileName = LicenceTrialFilename;
            licence.isValid = licence.fileName != null && Verify(licence.fileName);
            loadedLicence = licence;
        }

        /// <summary>
        /// Whether the file is a licence signed by the vendor. Without the vendor's key no file
        /// can be verified, so none is.
        /// </summary>
        public static bool Verify(string fileName)
        {
            return false;
        }
    }
}
