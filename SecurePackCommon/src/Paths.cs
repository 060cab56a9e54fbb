namespace SecurePackCommon
{
    using System;
    using System.IO;

    /// <summary>
    /// Each directory getter creates its folder on first use, so callers always receive a path that
    /// exists.
    /// </summary>
    public static class Paths
    {
        #region Public properties

        /// <summary>
        /// Per-user folder under local application data; each Windows user gets a separate copy.
        /// </summary>
        public static string LocalApplicationDir
        {
            get
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MeldeVik");

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Licence files live under the machine-wide folder, so every user of the computer sees the
        /// same licence.
        /// </summary>
        public static string LicenceDir
        {
            get
            {
                string path = System.IO.Path.Combine(GlobalApplicationDir, "Licence");

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        public static string LicenceFilename { get { return System.IO.Path.Combine(LicenceDir, "licence.lic"); } }
        public static string LicenceTrialFilename { get { return System.IO.Path.Combine(LicenceDir, "licence_trial.lic"); } }

        /// <summary>
        /// Common application data is shared by all users; creating it may need rights that a
        /// limited account lacks.
        /// </summary>
        public static string GlobalApplicationDir
        {
            get
            {
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MeldeVik");

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
        }

        /// <summary>
        /// Used as the log path until SetUserLogFilename replaces it.
        /// </summary>
        public static string DefaultErrorLogFilename { get { return System.IO.Path.Combine(GlobalApplicationDir, "Error.log"); } }
        #endregion
    }
}
