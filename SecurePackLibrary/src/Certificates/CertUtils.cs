/*
 * Gets the signer's certificate as a TElX509Certificate or as a .NET X509Certificate2. Each comes
 * from a PFX file when the source is CertSource.file, or otherwise by thumbprint. The class also
 * lists a whole Windows system store, optionally filtered through IsCertTimeValid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using SBWinCertStorage;
using SBX509;

namespace SecurePackLibrary
{
    /// <summary>
    /// Finds the signer's certificate, in the user's personal store ("MY") by its SHA-1
    /// thumbprint or in a PFX file, in both forms the signer needs.
    /// </summary>
    public static class CertUtils
    {
        /// <summary>
        /// Returns the certificates of the named system store in store order. With includeExpired
        /// false, it drops any certificate outside its validity period, including ones that are not
        /// yet valid.
        /// </summary>
        public static TElX509Certificate[] GetTElX509StoreCertificates(string storeName, bool includeExpired)
        {
            TElWinCertStorage winStorage = new TElWinCertStorage();
            try
            {
                winStorage.SystemStores.BeginUpdate();
                winStorage.SystemStores.Clear();
                winStorage.SystemStores.Add(storeName);
            }
            finally
            {
                // This sits in finally so that BeginUpdate is matched even when Clear or Add
                // throws.
                winStorage.SystemStores.EndUpdate();
            }
            List<TElX509Certificate> certs = new List<TElX509Certificate>(winStorage.Count);
            for (int i = 0; i < winStorage.Count; i++)
            {
                TElX509Certificate cert = winStorage.get_Certificates(i);
                if (includeExpired || IsCertTimeValid(cert))
                    certs.Add(cert);
            }
            return certs.ToArray();
        }

        /// <summary>
        /// null when the store holds no certificate of that thumbprint.
        /// </summary>
        public static TElX509Certificate GetTElX509StoreCertificate(string thumbprint)
        {
            return AutorizovanaKonverze.Global.Utils.CertUtils.GetXTElX509Certificate(null, null, thumbprint);
        }

        public static TElX509Certificate GetTElX509StoreCertificate(CertSource source, string thumbprint, string path = null, string password = null)
        {
            // path and password are used only for the file source. For any other source they are
            // ignored and the thumbprint decides.
            if (source == CertSource.file)
            {
                TElX509Certificate cert = new TElX509Certificate();
                cert.LoadFromBufferPFX(File.ReadAllBytes(path), password);
                return cert;
            }
            return GetTElX509StoreCertificate(thumbprint);
        }

        public static X509Certificate2 GetX509StoreCertificate(CertSource source, string thumbprint, string path = null, string password = null)
        {
            if (source == CertSource.file)
                return new X509Certificate2(path, password);

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    // The comparison is ordinal and case-insensitive, so a lowercase hex
                    // thumbprint matches the uppercase one X509Certificate2 gives. Separators such
                    // as spaces are not stripped, so a thumbprint containing them never matches.
                    if (string.Equals(cert.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase))
                        return cert;
                }
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        public static bool IsCertTimeValid(TElX509Certificate cert)
        {
            DateTime now = DateTime.UtcNow;
            // Both bounds are inclusive: a certificate whose ValidTo equals the current UTC time
            // still counts as valid.
            return cert.ValidFrom <= now && now <= cert.ValidTo;
        }
    }
}
