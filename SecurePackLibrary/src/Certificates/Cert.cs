using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using SBX509;

namespace SecurePackLibrary
{
    /// <summary>
    /// Where a certificate is taken from. The store names are kept as the callers spell them;
    /// all of them mean the user's personal store.
    /// </summary>
    public enum CertSource
    {
        x509Store = 0,
        file = 1,
        [System.Xml.Serialization.XmlIgnore]
        systemStorage = x509Store,
        [System.Xml.Serialization.XmlIgnore]
        LocalStor = x509Store,
        [System.Xml.Serialization.XmlIgnore]
        Repository = x509Store,
        [System.Xml.Serialization.XmlIgnore]
        Microsoft = x509Store,
        [System.Xml.Serialization.XmlIgnore]
        File = file
    }

    public static class Cert
    {
        /// <summary>
        /// SHA-1 thumbprint as hex without separators, lower case unless asked otherwise.
        /// </summary>
        public static string GetCertThumbprint(this TElX509Certificate cert, bool lowerCase = true)
        {
            return SBUtils.__Global.DigestToStr160(cert.GetHashSHA1(), lowerCase);
        }

        public static string SerialNumToHexadecimalString(byte[] data)
        {
            return AutorizovanaKonverze.Global.Utils.PdfSigner.SerialNumToHexadecimalString(data);
        }

        public static void ShowCertDetailSystemDialog(TElX509Certificate cert, IntPtr hwndParent)
        {
            if (cert == null)
                return;
            X509Certificate2 certificate = new X509Certificate2(cert.CertificateBinary);
            // Mono has no system certificate dialog: the details go to a message box.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                MessageBox.Show(Control.FromHandle(hwndParent), certificate.ToString(true), "Certifikát", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                X509Certificate2UI.DisplayCertificate(certificate, hwndParent);
        }
    }
}
