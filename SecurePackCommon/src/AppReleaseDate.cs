namespace SecurePackCommon
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Derives the release date from the link time stored in the entry executable's PE header, read
    /// once per process.
    /// </summary>
    public static class AppReleaseDate
    {
        #region Public properties

        public static string ReleaseDate
        {
            get
            {
                // The default date marks a failed header read, so a placeholder is shown instead
                // of a false date.
                if (m_ReleaseDate == m_DefaultDate)
                {
                    return "...";
                }

                return m_ReleaseDate.ToString("d.M.yyyy");
            }
        }

        #endregion

        #region Private methods

        private static DateTime GetLinkerTimestamp()
        {
            try
            {
                // Reads the entry assembly's file, so the date belongs to the host executable, not
                // to this library.
                string filePath = Assembly.GetEntryAssembly().Location;
                byte[] buffer = new byte[2048];

                Stream stream = null;
                try
                {
                    stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    stream.Read(buffer, 0, 2048);
                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }

                // Offset 60 holds the position of the PE signature; the link timestamp sits 8
                // bytes past it. Both must fall inside the 2048 bytes read, or the catch returns
                // the default.
                int headerPos = BitConverter.ToInt32(buffer, 60);
                int linkerTimestamp = BitConverter.ToInt32(buffer, headerPos + 8);

                DateTime releaseDate = new DateTime(1970, 1, 1, 0, 0, 0);
                releaseDate = releaseDate.AddSeconds(linkerTimestamp);
                // Only whole hours of the local offset are added, so a zone such as UTC+5:30 is
                // shown half an hour early.
                releaseDate = releaseDate.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(releaseDate).Hours);

                return releaseDate;
            }
            catch
            {
                return m_DefaultDate;
            }
        }
        #endregion

        #region Private static properties

        /// <summary>
        /// Must stay declared before m_ReleaseDate: static initializers run in text order, and the
        /// catch in GetLinkerTimestamp returns this field.
        /// </summary>
        private static DateTime m_DefaultDate = new DateTime(2000, 1, 1, 0, 0, 0);
        private static DateTime m_ReleaseDate = GetLinkerTimestamp();

        #endregion
    }
}
