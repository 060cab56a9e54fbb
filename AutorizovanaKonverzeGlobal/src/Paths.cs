using System;
using System.IO;

namespace AutorizovanaKonverze.Global
{
    public static class Paths
    {
        private static string remoteDBConnectionString = string.Empty;
        private static string documentStorePath = string.Empty;
        public static string BackupFolderName = "backup";

        /// <summary>
        /// All local data live in the roaming application data folder of the current user.
        /// </summary>
        private static string GetDataPathBase()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        private static string GetLocalDBConnectionString()
        {
            string dbLocation = Path.Combine(GetDataPathBase(), "AutorizovanaKonverze.Net/Konverze.sdf");
            return "Data Source=" + dbLocation + ";Persist Security Info=False;Password=<DB_PASSWORD>;";
        }
        /// <summary>
        /// Metoda vrátí připojovací řetězec ke vzdálené databázi, pokud je nastaven, jinak k lokální databázi
        /// </summary>
        /// <returns>Připojovací řetězec</returns>
        public static string GetConnectionString() 
        {
            // An empty or null remote string means the local database is used.
            if (string.IsNullOrEmpty(remoteDBConnectionString))
                return GetLocalDBConnectionString();
            else
                return remoteDBConnectionString;
        }
        public static void SetRemoteDBConnectionString(string connectionString) 
        {
            remoteDBConnectionString = connectionString;
        }

        public static string GetDocumentStorePath()
        {
            // A store path that was set wins over the default Documents folder under application
            // data.
            return Path.Combine(
                string.IsNullOrEmpty(documentStorePath)
                ? Path.Combine(GetDataPathBase(), "AutorizovanaKonverze.Net/Documents/")
                : documentStorePath);
        }

        /// <summary>
        /// The slash is always appended, so a value already ending in a slash gets a second one.
        /// </summary>
        public static void SetDocumentStorePath(string remoteDocumentStorePath)
        {
            //If there is only folder, without '/' after, upload file fails
            documentStorePath = remoteDocumentStorePath + "/";
        }

        public static string GetScanStorePath()
        {
            return Path.Combine(GetDataPathBase(), "AutorizovanaKonverze.Net/Scan/");
        }

        public static string GetLogFilePath()
        {
            return Path.Combine(GetDataPathBase(), "AutorizovanaKonverze.Net/AKlog.txt");
        }

        public static string GetDebugLogFilePath()
        {
            return Path.Combine(GetDataPathBase(), "AutorizovanaKonverze.Net/AKdebugLog.txt");
        }
    }
}
