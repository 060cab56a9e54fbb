using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Everything a background conversion run needs, passed to it as one argument object.
    /// </summary>
    public class cBackgroundWorkFilesArgs
    {
        public string ConnectionPoint;
        public string Login;
        public string Password;
        public X509Certificate2 CommercialCert;
        public X509Certificate2 QualifiedCert;
        public List<string> GuidsToConvert;
        public Service.ConversionInfo ConversionInfo;
        public string StoragePath;
    }
}
