namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Fixed labels, state codes and messages; the values are stored or shown, so changing them
    /// breaks matching with saved data.
    /// </summary>
    public class Constants
    {
        public static class UserInfoLabels
        {
            public static string login { get { return "login"; } }
        }
        /// <summary>
        /// Key names for certificate records.
        /// </summary>
        public static class CertInfoLabels
        {
            public static string path { get { return "path"; } }
            public static string thumbprint { get { return "thumbprint"; } }
            public static string state { get { return "state"; } }
            public static string password { get { return "password"; } }
        }
        /// <summary>
        /// State codes saved with a certificate; CertErrors holds the user text for some of them.
        /// </summary>
        public static class CertStates
        {
            public static string OK { get { return "OK"; } }
            public static string doesntExistInStore { get { return "doesntExistInStore"; } }
            public static string doesntExistInFile { get { return "doesntExistInFile"; } }
            public static string passwordDoesntMatch { get { return "passwordDoesntMatch"; } }
            public static string thumbprintDoesntMatch { get { return "thumbprintDoesntMatch"; } }
            public static string fileCorrupted { get { return "fileCorrupted"; } }
            public static string timeInvalid { get { return "timeInvalid"; } }
            public static string unknownError { get { return "unknownError"; } }
        }
        /// <summary>
        /// Czech values shown in the user list.
        /// </summary>
        public static class UserHasCertificate
        {
            public static string Has { get { return "přiřazen"; } }
            public static string Hasnt { get { return "nepřiřazen"; } }
        }
        public static class CertErrors
        {
            public static string doesntExistInStore { get { return "Certifikát v úložišti certifikátů neexistuje"; } }
            public static string doesntExistInFile { get { return "Certifikát v daném umístění neexistuje"; } }
            public static string fileCorrupted { get { return "Soubor certifikátu je poškozen"; } }
            public static string timeInvalid { get { return "Platnost certifikátu vypršela"; } }
        }
        /// <summary>
        /// Row ids of settings records in the database; they must match existing rows.
        /// </summary>
        public static class SettingsDbId
        {
            public static int globalSettings { get { return 1; } }
            public static int conversionInfo { get { return 2; } }
            public static int globalConversionInfo { get { return 3; } }
        }
    }
}
