/*
 * Certificate helpers built on System.Security and on the TElX509Certificate type. A fixed list of
 * Base64 issuer names is combined with a private-key test and a current-time test to give
 * IsQualifiedOk and IsNotQualifiedOk. IsIssuedForHost matches a host against the certificate's DNS
 * names, allowing one-label wildcards. Certificates are found by thumbprint in the current user's
 * personal store or loaded from a password-protected PFX file, and a null location selects the
 * store. File loads first pass CheckCertificatePath, which maps load errors to
 * Constants.CertStates values, and the getters return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using SBUtils;

using SBX509;
using SBWinCertStorage;

namespace AutorizovanaKonverze.Global.Utils
{
    public static class CertUtils
    {
        /// <summary>
        /// Each constant is Base64 text compared verbatim with the Base64 of an issuer name's raw
        /// encoding, so a single changed character stops that issuer from matching.
        /// </summary>
        private const string PSQCARawData = "MF0xCzAJBgNVBAYTAkNaMSwwKgYDVQQKDCPEjGVza8OhIHBvxaF0YSwgcy5wLiBbScSMIDQ3MTE0OTgzXTEgMB4GA1UEAxMXUG9zdFNpZ251bSBRdWFsaWZpZWQgQ0E=";
        private const string PSQCA2RawData = "MF8xCzAJBgNVBAYTAkNaMSwwKgYDVQQKDCPEjGVza8OhIHBvxaF0YSwgcy5wLiBbScSMIDQ3MTE0OTgzXTEiMCAGA1UEAxMZUG9zdFNpZ251bSBRdWFsaWZpZWQgQ0EgMg==";
        private const string PSQCA3RawData = "MF8xCzAJBgNVBAYTAkNaMSwwKgYDVQQKDCPEjGVza8OhIHBvxaF0YSwgcy5wLiBbScSMIDQ3MTE0OTgzXTEiMCAGA1UEAxMZUG9zdFNpZ251bSBRdWFsaWZpZWQgQ0EgMw==";
        private const string ICARawData1 = "MGgxCzAJBgNVBAYTAkNaMSowKAYDVQQDDCFJLkNBIC0gUXVhbGlmaWVkIHJvb3QgY2VydGlmaWNhdGUxLTArBgNVBAoMJFBydm7DrSBjZXJ0aWZpa2HEjW7DrSBhdXRvcml0YSwgYS5zLg==";        
        private const string ICARawData2 = "MIG3MQswCQYDVQQGEwJDWjE6MDgGA1UEAwwxSS5DQSAtIFF1YWxpZmllZCBDZXJ0aWZpY2F0aW9uIEF1dGhvcml0eSwgMDkvMjAwOTEtMCsGA1UECgwkUHJ2bsOtIGNlcnRpZmlrYcSNbsOtIGF1dG9yaXRhLCBhLnMuMT0wOwYDVQQLDDRJLkNBIC0gQWNjcmVkaXRlZCBQcm92aWRlciBvZiBDZXJ0aWZpY2F0aW9uIFNlcnZpY2Vz";
        private const string ICARawData3 = "MIIBDTFhMF8GA1UEAwxYSS5DQSAtIFF1YWxpZmllZCByb290IGNlcnRpZmljYXRlIChrdmFsaWZpa292YW7DvSBjZXJ0aWZpa8OhdCBwb3NreXRvdmF0ZWxlKSAtIFBTRVVET05ZTTELMAkGA1UEBhMCQ1oxLzAtBgNVBAcMJlBvZHZpbm7DvSBtbMO9biAyMTc4LzYsIDE5MCAwMCBQcmFoYSA5MSwwKgYDVQQKDCNQcnZuw60gY2VydGlmaWthxI1uw60gYXV0b3JpdGEgYS5zLjE8MDoGA1UECwwzQWtyZWRpdG92YW7DvSBwb3NreXRvdmF0ZWwgY2VydGlmaWthxI1uw61jaCBzbHXFvmVi";
        private const string eIdentityRawData = "MIH7MQswCQYDVQQGEwJDWjEXMBUGA1UECgwOZUlkZW50aXR5IGEucy4xPDA6BgNVBAsMM0FrcmVkaXRvdmFuw70gcG9za3l0b3ZhdGVsIGNlcnRpZmlrYcSNbsOtY2ggc2x1xb5lYjEqMCgGA1UEBwwhVmlub2hyYWRza8OhIDE4NCwgMTMwIDAwLCBQcmFoYSAzMWkwZwYDVQQDDGBBQ0FlSUQgLSBRdWFsaWZpZWQgSXNzdWluZyBDZXJ0aWZpY2F0ZSAoa3ZhbGlmaWtvdmFuw70gc3lzdMOpbW92w70gY2VydGlmaWvDoXQgdnlkw6F2YWrDrWPDrSBDQSk=";

        /// <summary>
        /// Filled once by the static constructor and afterwards only read; a certificate's issuer
        /// passes HasTrustedIssuerForJALSAREN exactly when its encoded name equals one of these
        /// strings.
        /// </summary>
        static List<string> _trustQCA;
        /// <summary>
        /// Runs before the first use of any member, so every check sees the complete list.
        /// </summary>
        static CertUtils()
        {
            _trustQCA = new List<string>();
            Init_ThrustedQCA();
        }

        /// <summary>
        /// Toto je list důvěryhodných issuerů
        /// </summary>
        private static void Init_ThrustedQCA()
        {
            // The list is read only through Contains, so neither the order of the entries nor
            // repeated entries changes any result.
            _trustQCA.Add(PSQCARawData); //důvěryhodný
            _trustQCA.Add(PSQCA2RawData);//důvěryhodný
            _trustQCA.Add(PSQCA3RawData);//důvěryhodný
            _trustQCA.Add(ICARawData1);//důvěryhodný
            _trustQCA.Add(ICARawData2);//důvěryhodný
            _trustQCA.Add(ICARawData3);//důvěryhodný
            _trustQCA.Add(eIdentityRawData);//důvěryhodný
            _trustQCA.Add(ICARawData3);//nezáleží zda je ICA důvěryhodný je povinná část certifikátu v matematickém výpočtu ověření certifikátu
            _trustQCA.Add("MIH7MQswCQYDVQQGEwJDWjEXMBUGA1UECgwOZUlkZW50aXR5IGEucy4xPDA6BgNVBAsMM0FrcmVkaXRvdmFuw70gcG9za3l0b3ZhdGVsIGNlcnRpZmlrYcSNbsOtY2ggc2x1xb5lYjEvMC0GA1UEBwwmVmlub2hyYWRza8OhIDE4NC8yMzk2LCAxMzAgMDAsIFByYWhhIDMxZDBiBgNVBAMMW0FDQWVJRDIgLSBRdWFsaWZpZWQgUm9vdCBDZXJ0aWZpY2F0ZSAoa3ZhbGlmaWtvdmFuw70gc3lzdMOpbW92w70gY2VydGlmaWvDoXQga2/FmWVub3bDqSBDQSk=");
            _trustQCA.Add("MIGPMQswCQYDVQQGEwJDWjEXMBUGA1UECgwOZUlkZW50aXR5IGEucy4xFzAVBgNVBGEMDlZBVENaLTI3MTEyNDg5MSkwJwYDVQQLDCBRdWFsaWZpZWQgVHJ1c3QgU2VydmljZSBQcm92aWRlcjEjMCEGA1UEAwwaQUNBZUlEMyAtIFJvb3QgQ2VydGlmaWNhdGU=");

            _trustQCA.Add("MIH7MQswCQYDVQQGEwJDWjEXMBUGA1UECgwOZUlkZW50aXR5IGEucy4xPDA6BgNVBAsMM0FrcmVkaXRvdmFuw70gcG9za3l0b3ZhdGVsIGNlcnRpZmlrYcSNbsOtY2ggc2x1xb5lYjEvMC0GA1UEBwwmVmlub2hyYWRza8OhIDE4NC8yMzk2LCAxMzAgMDAsIFByYWhhIDMxZDBiBgNVBAMMW0FDQWVJRDIgLSBRdWFsaWZpZWQgUm9vdCBDZXJ0aWZpY2F0ZSAoa3ZhbGlmaWtvdmFuw70gc3lzdMOpbW92w70gY2VydGlmaWvDoXQga2/FmWVub3bDqSBDQSk=");
            _trustQCA.Add("MIGPMQswCQYDVQQGEwJDWjEXMBUGA1UECgwOZUlkZW50aXR5IGEucy4xFzAVBgNVBGEMDlZBVENaLTI3MTEyNDg5MSkwJwYDVQQLDCBRdWFsaWZpZWQgVHJ1c3QgU2VydmljZSBQcm92aWRlcjEjMCEGA1UEAwwaQUNBZUlEMyAtIFJvb3QgQ2VydGlmaWNhdGU=");

            //certifikáty root
            _trustQCA.Add("MHAxCzAJBgNVBAYTAkNaMS0wKwYDVQQKDCRQcnZuw60gY2VydGlmaWthxI1uw60gYXV0b3JpdGEsIGEucy4xGTAXBgNVBAMMEEkuQ0EgUm9vdCBDQS9SU0ExFzAVBgNVBAUTDk5UUkNaLTI2NDM5Mzk1");
            _trustQCA.Add("MFsxCzAJBgNVBAYTAkNaMSwwKgYDVQQKDCPEjGVza8OhIHBvxaF0YSwgcy5wLiBbScSMIDQ3MTE0OTgzXTEeMBwGA1UEAxMVUG9zdFNpZ251bSBSb290IFFDQSAy");
            _trustQCA.Add("MGUxCzAJBgNVBAYTAkNaMRcwFQYDVQRhEw5OVFJDWi00NzExNDk4MzEdMBsGA1UECgwUxIxlc2vDoSBwb8WhdGEsIHMucC4xHjAcBgNVBAMTFVBvc3RTaWdudW0gUm9vdCBRQ0EgNA==");
            _trustQCA.Add("MIGPMQswCQYDVQQGEwJDWjEXMBUGA1UECgwOZUlkZW50aXR5IGEucy4xFzAVBgNVBGEMDlZBVENaLTI3MTEyNDg5MSkwJwYDVQQLDCBRdWFsaWZpZWQgVHJ1c3QgU2VydmljZSBQcm92aWRlcjEjMCEGA1UEAwwaQUNBZUlEMyAtIFJvb3QgQ2VydGlmaWNhdGU=");
        }

        /// <summary>
        /// Metoda vraci, zda je vydavatel certifikatu v seznamu duveryhodnych
        /// </summary>
        /// <param name="cert"></param>
        /// <returns></returns>
        private static bool HasTrustedIssuerForJALSAREN(this X509Certificate2 cert)
        {
            // IssuerName.RawData is the DER encoding of the issuer name, so matching is
            // byte-exact: two names that read the same but use other string types or attribute
            // order do not match.
            string byteString = Convert.ToBase64String(cert.IssuerName.RawData);
            return _trustQCA.Contains(byteString);
        }

        private static bool IsTimeValid(this X509Certificate2 cert, DateTime validationDate)
        {
            // NotBefore is inclusive and NotAfter exclusive, so a certificate whose NotAfter is
            // 12:00 is already rejected at exactly 12:00; both sides are local times.
            return cert.NotBefore <= validationDate && cert.NotAfter > validationDate;
        }


        public static bool IsQualifiedOk(this X509Certificate2 cert)
        {
            // All three tests must hold: listed issuer, a private key, and validity at the current
            // local time; evaluation stops at the first false.
            return cert.HasTrustedIssuerForJALSAREN() && cert.HasPrivateKey && cert.IsTimeValid(DateTime.Now);
        }

        public static bool IsNotQualifiedOk(this X509Certificate2 cert)
        {
            // The same tests with the issuer test inverted, so for a currently valid certificate
            // with a private key exactly one of the two methods returns true; without a key or
            // outside the validity period both return false.
            return !cert.HasTrustedIssuerForJALSAREN() && cert.HasPrivateKey && cert.IsTimeValid(DateTime.Now);
        }

        /// <summary>
        /// Whether the certificate is issued for the host: a DNS name of its subject alternative
        /// name (without one, its common name) is the host, or as "*.domain" one label of it.
        /// </summary>
        public static bool IsIssuedForHost(this X509Certificate2 cert, string host)
        {
            // BouncyCastle parses the DER bytes again; a null result takes the common-name branch,
            // otherwise each entry is a two-item list of name type and value.
            var altNames = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(cert.RawData).GetSubjectAlternativeNames();
            // When the extension result exists but holds no DNS entries, names is empty and the
            // method returns false; the simple name is used only when the result is null.
            IEnumerable<string> names = altNames == null
                ? new[] { cert.GetNameInfo(X509NameType.SimpleName, false) }
                : altNames.Where(name => (int)name[0] == Org.BouncyCastle.Asn1.X509.GeneralName.DnsName).Select(name => (string)name[1]);
            // dot is the first dot in host, and a wildcard matches when the text after '*' equals
            // host from that dot on. For "*.b.c", host "a.b.c" gives ".b.c" and matches, while
            // "x.a.b.c" gives ".a.b.c" and does not. A host with no dot or with a leading dot (dot
            // <= 0) never matches a wildcard.
            int dot = host.IndexOf('.');
            return names.Any(name => string.Equals(name, host, StringComparison.OrdinalIgnoreCase)
                || (name.StartsWith("*.") && dot > 0 && string.Equals(name.Substring(1), host.Substring(dot), StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Opens the current user's personal store read-only and closes it in finally; the
        /// collection is read before Close runs.
        /// </summary>
        public static X509Certificate2Collection GetX509CertificatesFromStore()
        {
            X509Store store = new X509Store(StoreName.My);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// A null umisteni means a store lookup by the thumbprint otisk. Otherwise umisteni is a
        /// PFX path opened with heslo, and it must pass CheckCertificatePath with the same
        /// thumbprint first. A failure in the file branch returns null.
        /// </summary>
        public static TElX509Certificate GetXTElX509Certificate(string umisteni, string heslo, string otisk)
        {
            if (umisteni == null) //karta
            {
                return GetTElX509CertificateFromStore(otisk);
            }
            else
            {
                // The file is opened here once as X509Certificate2 to classify errors and compare
                // the thumbprint, and then loaded again as a TElX509Certificate.
                if (CheckCertificatePath(umisteni, heslo, otisk) == Constants.CertStates.OK)
                {
                    try
                    {
                        return GetTElX509CertificateFromFile(umisteni, heslo);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        private static TElX509Certificate GetTElX509CertificateFromFile(string FileName, string password)
        {
            TElX509Certificate cert = new TElX509Certificate();
            // Reads the whole file into memory; a read or password error propagates, and
            // GetXTElX509Certificate turns it into null.
            cert.LoadFromBufferPFX(System.IO.File.ReadAllBytes(FileName), password);
            return cert;
        }

        private static TElX509Certificate GetTElX509CertificateFromStore(string thumbprint)
        {
            // The storage is restricted to the system store named MY before scanning, so only
            // personal certificates are searched.
            TElWinCertStorage store = new TElWinCertStorage();
            try
            {
                // BeginUpdate and EndUpdate bracket the list change, and EndUpdate is in finally
                // so the update is closed even when Clear or Add throws.
                store.SystemStores.BeginUpdate();
                store.SystemStores.Clear();
                store.SystemStores.Add("MY");
            }
            finally
            {
                store.SystemStores.EndUpdate();
            }

            TElX509Certificate cert = null;
            for (int i = 0; i < store.Count; i++)
            {
                TElX509Certificate c = store.get_Certificates(i);
                // Each certificate's SHA-1 digest is turned into text and compared with the
                // lowercased thumbprint; the first match wins and null is returned when none
                // matches.
                if (__Global.DigestToStr160(c.GetHashSHA1(), true) == thumbprint.ToLower())
                {
                    cert = c;
                    break;
                }
            }
            return cert;
        }

        /// <summary>
        /// The comparison with X509Certificate2.Thumbprint is case-sensitive, and that property is
        /// upper-case hexadecimal, so the argument must be in that form; returns the first match or
        /// null.
        /// </summary>
        public static X509Certificate2 GetX509CertificateFromStore(string thumbprint)
        {
            X509Certificate2Collection certCollection = GetX509CertificatesFromStore();
            X509Certificate2Enumerator enumerator = certCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Certificate2 currentCert = enumerator.Current;
                if (currentCert.Thumbprint == thumbprint)
                    return currentCert;
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetX509CertificateFromStore; opens the standard certificate dialog for
        /// the first match and does nothing when there is none.
        /// </summary>
        public static void ShowX509CertificateFromStore(string thumbprint)
        {
            X509Certificate2Collection certCollection = GetX509CertificatesFromStore();
            X509Certificate2Enumerator enumerator = certCollection.GetEnumerator();
            while (enumerator.MoveNext())
            {
                X509Certificate2 currentCert = enumerator.Current;
                if (currentCert.Thumbprint == thumbprint)
                {
                    X509Certificate2UI.DisplayCertificate(currentCert);
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors GetXTElX509Certificate but returns an X509Certificate2; in the file branch the
        /// file is opened twice, once in CheckCertificatePath and once here.
        /// </summary>
        public static X509Certificate2 GetX509Certificate(string umisteni, string heslo, string otisk)
        {
            if (umisteni == null) //karta
            {
                return GetX509CertificateFromStore(otisk);
            }
            else
            {
                if (CheckCertificatePath(umisteni, heslo, otisk) == Constants.CertStates.OK)
                {
                    try
                    {
                        return new X509Certificate2(umisteni, heslo);
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Classifies a failure by comparing the exception message with fixed English and Czech
        /// strings, including their trailing CRLF, so a message in any other wording falls to
        /// unknownError. The thumbprint comparison is skipped when thumprint is null and is
        /// case-sensitive otherwise.
        /// </summary>
        public static string CheckCertificatePath(string path, string password, string thumprint = null)
        {
            X509Certificate2 cert;
            try
            {
                cert = new X509Certificate2(path, password);
            }
            catch (Exception e)
            {
                if (e.Message == "The system cannot find the file specified.\r\n" || e.Message == "Systém nemůže nalézt uvedený soubor.\r\n")
                    return Constants.CertStates.doesntExistInFile;
                if (e.Message == "Cannot find the requested object.\r\n" || e.Message == "Nespecifikovaná chyba\r\n")
                    return Constants.CertStates.fileCorrupted;
                if(e.Message == "The specified network password is not correct.\r\n" || e.Message == "Uvedené síťové heslo není správné.\r\n")
                    return Constants.CertStates.passwordDoesntMatch;
                return Constants.CertStates.unknownError;
            }

            if (thumprint != null && cert.Thumbprint != thumprint)
                return Constants.CertStates.thumbprintDoesntMatch;
            return Constants.CertStates.OK;
        }

        /// <summary>
        /// A load failure returns silently, so the caller gets neither a dialog nor an error.
        /// </summary>
        public static void ShowX509CertificateFromFile(string path, string password)
        {
            X509Certificate2 cert = null;
            try
            {
                /// Create certificate based on specified file information.
                cert = new X509Certificate2(path, password);
            }
            catch (Exception)
            {
                return;
            }
            X509Certificate2UI.DisplayCertificate(cert);
        }



        /// <summary>
        /// True exactly when GetXTElX509Certificate yields a certificate. For a file this includes
        /// the thumbprint check; for a null path it is the store lookup. Neither the issuer nor the
        /// validity period is checked.
        /// </summary>
        public static bool IsCertificateValid(string path, string password, string thumprint = null)
        {
            if (GetXTElX509Certificate(path, password, thumprint) == null)
                return false;
            return true;
        }
    }
}
