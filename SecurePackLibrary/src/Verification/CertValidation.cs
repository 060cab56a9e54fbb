/*
 * Validates an X.509 certificate chain against root stores and, for signer certificates, against a
 * revocation list that is cached on disk and downloaded when stale. Validate picks a root store,
 * walks up the chain by building a new CertValidation for each issuer with this instance as its
 * issued link, and folds the results into trust, time, integrity and revocation flags. The static
 * stores, the current time, the CRL directory and the last loaded CRL are shared by every
 * instance, so DateTimeNow and CRLpath must be set before any Validate call. Failures set
 * certResult and then throw CertValidationException.
 */
using SBCustomCertStorage;
using SBCRL;
using SBPublicKeyCrypto;
using SBUtils;
using SBX509;
using SBX509Ext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace SecurePackLibrary.Verification
{
    public class CertValidation
    {
        /// <summary>
        /// Compared by exact string equality with the result of Cert.GetCertThumbprint on the
        /// issuer; a match selects a date-specific alternative CRL source in
        /// SetAlternativeCRLResource.
        /// </summary>
        private const string postSignumCAQualifiedThumbprint = "1bdb87c48102977ca27765e9cca414246c6d88a2";
        private const string postSignumCAQualified2Thumbprint = "1004e08a7e0ddfa6fd1c2cf29c490c485390bf3d";
        private const string qicaSHA2 = "d2441aa8c203aecaa96e501f124d52b68fe4c375";
        private const string qicaSHA1_1 = "6e32893f22a5e1cd9cd632e410e276ff14b766be";
        private const string qicaSHA1_2 = "986658b94448a2a085f97b060f8510acd4aad4b5";
        private const string qicaSHA1_3 = "64902ad7277af3e32cd8cc1dc79de1fd7f8069ea";

        /// <summary>
        /// certResult is set to one of these values just before each CertValidationException is
        /// thrown; Ok is the default and, like Warning, maps to an empty CertResultMsg.
        /// </summary>
        public enum CertResultEnum
        {
            Ok,
            InvalidURLFormatOfCRLAddress,
            InvalidCRLFormat,
            CannotDownloadCRL,
            CannotSaveCRL,
            CannotLoadCRL,
            CRLValidationError,
            CertError,
            StorageError,
            ChainUnvalidated,
            CannotValidateAgainstRelaibleCRL,
            UnsupportedCertCountry,
            Warning
        }

        /// <summary>
        /// Filled by SetCertSpecification from the issuer common name and the first certificate
        /// policy OID; No means the issuer was not recognised or the certificate has no policies.
        /// </summary>
        public enum CertSpecificationEnum
        {
            No,
            Personal,
            Employer,
            System
        }

        /// <summary>
        /// Shared by every instance; Validate uses the custom store when it holds the certificate
        /// or its issuer, and the qualified store otherwise.
        /// </summary>
        protected static TElMemoryCertStorage customRootCertStorage = new TElMemoryCertStorage();
        protected static TElMemoryCertStorage qualifiedRootCertStorage = new TElMemoryCertStorage();
        /// <summary>
        /// Records which countries' CA certificates are already in qualifiedRootCertStorage, so
        /// each country's roots are added only once.
        /// </summary>
        protected static List<EUTerritoryCode> addedQualifiedRootCertCountries = new List<EUTerritoryCode>();

        public class CRLdownloadEventArgs : EventArgs
        {
            protected string fileURL;

            public CRLdownloadEventArgs(string fileURL)
            {
                this.fileURL = fileURL;
            }

            public string FileURL
            {
                get { return fileURL; }
            }
        }

        public delegate void CRLdownloadEventHandler(
          object sender,
          CRLdownloadEventArgs e
        );

        /// <summary>
        /// Start is raised just before the download and Stop only after DownloadData returns, so a
        /// failed download raises Start without Stop.
        /// </summary>
        public event CRLdownloadEventHandler CRLdownloadStart;
        public event CRLdownloadEventHandler CRLdownloadStop;

        protected void EventCRLdownloadStart(CRLdownloadEventArgs e)
        {
            if (CRLdownloadStart != null)
                CRLdownloadStart(this, e);
        }

        protected void EventCRLdownloadStop(CRLdownloadEventArgs e)
        {
            if (CRLdownloadStop != null)
                CRLdownloadStop(this, e);
        }

        /// <summary>
        /// Raised by the Cert getter when only a thumbprint is known, so a handler can supply the
        /// certificate through the Cert setter before the getter returns.
        /// </summary>
        public event EventHandler CertRequest;

        protected void EventCertRequest(EventArgs e)
        {
            if (CertRequest != null)
                CertRequest(this, e);
        }

        /// <summary>
        /// Replaces the whole custom store on each assignment; assigning null makes the foreach
        /// throw after the store has already been cleared.
        /// </summary>
        public static TElX509Certificate[] CustomRootCerts
        {
            set
            {
                customRootCertStorage.Clear();
                foreach (TElX509Certificate cert in value)
                    customRootCertStorage.Add(cert, false);
            }
        }

        /// <summary>
        /// CertIQ.GetCACertificates is called only the first time a country is seen; later calls
        /// for that country do nothing.
        /// </summary>
        protected static void AddQualifiedRootCertsByCountry(EUTerritoryCode country)
        {
            if (!addedQualifiedRootCertCountries.Contains(country))
            {
                foreach (var cert in CertIQ.GetCACertificates(country))
                    qualifiedRootCertStorage.Add(cert, false);

                addedQualifiedRootCertCountries.Add(country);
            }
        }

        /// <summary>
        /// Clears both the store and the country list together, so the next Validate reloads the
        /// roots for each country.
        /// </summary>
        public static void ClearQuaifiedRootCertStorage()
        {
            addedQualifiedRootCertCountries.Clear();
            qualifiedRootCertStorage.Clear();
        }

        /// <summary>
        /// Serves as "now" for every check; Validate rejects DateTime.MinValue as unset and any
        /// validity moment later than this value.
        /// </summary>
        protected static DateTime dateTimeNow;
        public static DateTime DateTimeNow
        {
            get { return dateTimeNow; }
            set { dateTimeNow = value; }
        }

        /// <summary>
        /// Root directory for cached CRL files; write-only, and Validate throws while it is null.
        /// </summary>
        protected static string _CRLpath;
        public static string CRLpath
        {
            set { _CRLpath = value; }
        }

        /// <summary>
        /// Single-entry cache shared by all instances: the CRL last read from or written to disk,
        /// together with its file path.
        /// </summary>
        protected static CRLwithPathStruct lastLoadedCRL;

        /// <summary>
        /// Public entry point for the certificate being checked; it starts a chain with no issued
        /// certificate below it.
        /// </summary>
        public CertValidation(TElX509Certificate cert, bool isSignerCert)
            : this(cert, null, isSignerCert) { }

        /// <summary>
        /// Fields are assigned before InitCertCRLinfo and SetCertSpecification because both read
        /// cert and isSignerCert.
        /// </summary>
        protected CertValidation(TElX509Certificate cert, CertValidation issuedCertValidation, bool isSignerCert)
        {
            this.cert = cert;
            this.issuedCertValidation = issuedCertValidation;
            this.isSignerCert = isSignerCert;

            InitCertCRLinfo();
            SetCertSpecification();
        }

        /// <summary>
        /// Rebuilds a result from stored values without a certificate, so cert stays null until a
        /// CertRequest handler sets it through the Cert setter.
        /// </summary>
        public CertValidation(string certThumbprint, bool isNotRevoked, bool isTrusted, bool isQualified, bool isTimeValid, bool isIntegrity, DateTime? reliableUpdateTime,
            bool isSignerCert, CertResultEnum certResult)
        {
            this.certThumbprint = certThumbprint;
            this.certResult = certResult;
            _CRLinfo.isNotRevoked = isNotRevoked;
            _CRLinfo.reliableCRLUpdateTime = reliableUpdateTime;
            this.isTrusted = isTrusted;
            this.isQualified = isQualified;
            this.isTimeValid = isTimeValid;
            this.isIntegrity = isIntegrity;
            this.isSignerCert = isSignerCert;
        }

        /// <summary>
        /// Maps a CRL URL to a cache file under _CRLpath; returns null for a null or empty URL and
        /// throws for a URL that fails either check below.
        /// </summary>
        protected string URLtoPath(string URL)
        {
            if (string.IsNullOrEmpty(URL))
                return null;

            // Accepts only http URLs whose host ends in a two- or three-letter label, optionally
            // followed by a path that contains no whitespace.
            if (!Regex.IsMatch(URL, @"^http\://[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(/\S*)?$"))
            {
                certResult = CertResultEnum.InvalidURLFormatOfCRLAddress;
                throw new CertValidationException(@"Nesprávný URL formát adresy CRL (" + URL + ").");
            }

            // i1 points just past "://"; i2 is the start of any query, which is cut off so
            // different queries map to the same file.
            int i1 = URL.IndexOf(@"://") + @"://".Length;
            int i2 = URL.IndexOf('?');

            string path = Path.Combine(_CRLpath, (i2 > 0) ? URL.Substring(i1, i2 - i1).Replace('/', '\\') : URL.Substring(i1).Replace('/', '\\'));

            // Resolving both paths and requiring the result to begin with the CRL root plus a
            // separator rejects paths containing ".." segments that would lead outside the root.
            if (!Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar)).StartsWith(Path.GetFullPath(_CRLpath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                certResult = CertResultEnum.InvalidURLFormatOfCRLAddress;
                throw new CertValidationException(@"Nesprávný URL formát adresy CRL (" + URL + ").");
            }

            return path;
        }

        protected TElX509Certificate cert;
        /// <summary>
        /// Returns null when no certificate is known and no CertRequest handler supplies one.
        /// </summary>
        public TElX509Certificate Cert
        {
            get
            {
                if (cert == null && certThumbprint != null)
                    EventCertRequest(System.EventArgs.Empty);

                return cert;
            }
            set
            {
                // Assignment takes effect only while cert is null and a thumbprint is known; the
                // new certificate's thumbprint must match, and InitCertCRLinfo then reads its
                // distribution point.
                if (cert == null && certThumbprint != null)
                    if (SecurePackLibrary.Cert.GetCertThumbprint(value) != certThumbprint)
                        throw (new Exception("Nelze přiřadit certifikát s tímto otiskem."));
                    else
                    {
                        cert = value;
                        InitCertCRLinfo();
                    }
            }
        }

        protected string certThumbprint;
        public string CertThumbprint
        {
            get { return certThumbprint; }
        }

        protected bool isSignerCert = false;
        public bool IsSignerCert
        {
            get { return isSignerCert; }
        }

        /// <summary>
        /// Set by Validate to the validation of the issuer found in the root store; stays null for
        /// self-signed certificates and for chains whose issuer is not found.
        /// </summary>
        protected CertValidation issuerCertValidation;
        public CertValidation IssuerCertValidation
        {
            get { return issuerCertValidation; }
        }

        /// <summary>
        /// Points back toward the end-entity certificate; it is null only at the start of the
        /// chain, which is how IsOverallValid and SetLastLoadedCRLsigningCertValidation tell the
        /// leaf apart.
        /// </summary>
        protected CertValidation issuedCertValidation;
        public CertValidation IssuedCertValidation
        {
            get { return issuedCertValidation; }
        }

        protected bool isTrusted = false;
        public bool IsTrusted
        {
            get { return isTrusted; }
        }

        protected bool isQualified = false;
        public bool IsQualified
        {
            get { return isQualified; }
        }

        /// <summary>
        /// Start true and are cleared only by the flag bits Validate reads from an invalid result.
        /// </summary>
        protected bool isTimeValid = true;
        public bool IsTimeValid
        {
            get { return isTimeValid; }
        }

        protected bool isIntegrity = true;
        public bool IsIntegrity
        {
            get { return isIntegrity; }
        }

        protected CertSpecificationEnum specification;
        public CertSpecificationEnum Specification
        {
            get { return specification; }
        }

        /// <summary>
        /// Combines this certificate's flags with the issuer chain, recursing through
        /// IsOverallValid up to the top of the chain.
        /// </summary>
        public bool IsOverallValid
        {
            get
            {
                // Issuer certificates never have revocation checked, so their result ignores
                // isNotRevoked.
                if (issuedCertValidation != null)
                    return isTrusted && isTimeValid && isIntegrity && (issuerCertValidation == null || issuerCertValidation.IsOverallValid);

                // The leaf counts as not revoked when it has no CRL address; otherwise the flag
                // set from the CRL decides.
                bool iciValid = (issuerCertValidation == null || issuerCertValidation.IsOverallValid) && (_CRLinfo.CRLUniformResourceIdentifier == null
                    || _CRLinfo.isNotRevoked);

                return isTrusted && isTimeValid && isIntegrity && iciValid;
            }
        }
        protected CertResultEnum certResult;
        public CertResultEnum CertResult
        {
            get { return certResult; }
        }
        /// <summary>
        /// Ok, Warning and any other unlisted value return an empty string.
        /// </summary>
        public string CertResultMsg
        {
            get
            {
                switch (certResult)
                {
                    case CertResultEnum.CannotValidateAgainstRelaibleCRL:
                        return "Certifikát nelze zvalidovat vůči CRL.";
                    case CertResultEnum.StorageError:
                        return "Chyba úložiště při validaci.";
                    case CertResultEnum.ChainUnvalidated:
                        return "Chyba chainu certifikátů při validaci.";
                    case CertResultEnum.CertError:
                        return "Chyba certifikátu při validaci.";
                    case CertResultEnum.CRLValidationError:
                        return "Chyba validace CRL.";
                    case CertResultEnum.InvalidCRLFormat:
                        return "Nesprávný formát CRL.";
                    case CertResultEnum.InvalidURLFormatOfCRLAddress:
                        return "Nesprávný URL formát adresy CRL.";
                    case CertResultEnum.CannotSaveCRL:
                        return "Nepodařilo se uložit CRL soubor.";
                    case CertResultEnum.CannotLoadCRL:
                        return "Nepodařilo se přečíst CRL ze souboru.";
                    case CertResultEnum.CannotDownloadCRL:
                        return "Nepodařilo se stáhnout CRL.";
                    case CertResultEnum.UnsupportedCertCountry:
                        return "Certifikát pochází z nepodporované země.";
                    default: return string.Empty;
                }
            }
        }

        /// <summary>
        /// CRLcertValidation is the validation in this chain whose certificate verified the last
        /// loaded CRL, set by SetLastLoadedCRLsigningCertValidation.
        /// </summary>
        public struct CRLinfoStruct
        {
            public string CRLUniformResourceIdentifier;
            public bool isNotRevoked;
            public DateTime? reliableCRLUpdateTime;
            public CertValidation CRLcertValidation;
        }
        /// <summary>
        /// Returns null when no CRL address is known, so callers can tell "no CRL" apart from "CRL
        /// checked".
        /// </summary>
        public CRLinfoStruct? CRLinfo
        {
            get { return (_CRLinfo.CRLUniformResourceIdentifier == null ? (CRLinfoStruct?)null : _CRLinfo); }
        }
        protected CRLinfoStruct _CRLinfo;
        /// <summary>
        /// Reads only the first name of the first CRL distribution point and only for signer
        /// certificates; other certificates keep a null address.
        /// </summary>
        private void InitCertCRLinfo()
        {
            if (isSignerCert)
            {
                TElCRLDistributionPointsExtension extCRLDP = cert.Extensions.CRLDistributionPoints;

                if (extCRLDP.Count > 0)
                {
                    TElGeneralNames generalNames =
                        extCRLDP.get_DistributionPoints(0).Name;

                    if (generalNames.Count > 0)
                        _CRLinfo.CRLUniformResourceIdentifier = generalNames.get_Names(0).UniformResourceIdentifier;
                }
            }
        }

        #region Specification

        /// <summary>
        /// Exact, case-sensitive matches against four fixed issuer common names.
        /// </summary>
        private bool IsPostSignumCert()
        {
            var commonName = cert.IssuerName.CommonName;

            if (commonName == "PostSignum Qualified CA 2"
                || commonName == "PostSignum Public CA 2"
                || commonName == "PostSignum Qualified CA"
                || commonName == "PostSignum Public CA")
                return true;

            return false;
        }

        /// <summary>
        /// Exact matches against six fixed issuer common names.
        /// </summary>
        private bool IsICACert()
        {
            var commonName = cert.IssuerName.CommonName;

            if (commonName == "I.CA - Standard root certificate 01"
                || commonName == "I.CA - Standard root certificate"
                || commonName == @"I.CA - Qualified root certificate (kvalifikovaný certifikát poskytovatele) - PSEUDONYM"
                || commonName == "I.CA - Qualified root certificate"
                || commonName == "I.CA - Qualified Certification Authority, 09/2009"
                || commonName == "I.CA - Standard Certification Authority, 09/2009")
                return true;

            return false;
        }

        /// <summary>
        /// Exact matches against four fixed issuer common names.
        /// </summary>
        private bool IsEIdentityCert()
        {
            var commonName = cert.IssuerName.CommonName;

            if (commonName == "ACAeID2 - Qualified Issuing Certificate (kvalifikovaný systémový certifikát vydávající CA)"
                || commonName == @"CCAeID2 - Commercial Certificate Authority (kvalifikovaný systémový certifikát komerční CA)"
                || commonName == @"ACAeID - Qualified Issuing Certificate (kvalifikovaný systémový certifikát vydávající CA)"
                || commonName == @"CCAeID - Commercial Certificate Authority (certifikát komerční certifikační autority)")
                return true;

            return false;
        }

        /// <summary>
        /// Each branch reads the first certificate policy; without policies the specification stays
        /// No.
        /// </summary>
        private void SetCertSpecification()
        {
            var subjectName = cert.SubjectName;

            specification = CertSpecificationEnum.No;

            if (IsPostSignumCert()) // PostSignum
            {
                if (cert.Extensions.CertificatePolicies.Count > 0)
                {
                    var specificationOID = Converters.convertByteArrayToObjectIdentifierString(cert.Extensions.CertificatePolicies.get_PolicyInformation(0).PolicyIdentifier);

                    // Outside the matched policy, a non-empty subject organisation is taken as
                    // Employer and an empty one as Personal.
                    if (specificationOID == "2.23.134.1.2.1.8.200")
                        specification = CertSpecificationEnum.System;
                    else if (cert.SubjectName.Organization != "")
                        specification = CertSpecificationEnum.Employer;
                    else
                        specification = CertSpecificationEnum.Personal;
                }
            }
            else if (IsICACert()) // I.CA
            {
                if (cert.Extensions.CertificatePolicies.Count > 0)
                {
                    var specificationOID = Converters.convertByteArrayToObjectIdentifierString(cert.Extensions.CertificatePolicies.get_PolicyInformation(0).PolicyIdentifier);

                    if (specificationOID == "1.3.6.1.4.1.23624.1.4.11.3"
                        || specificationOID == "1.3.6.1.4.1.23624.1.1.60.3.0"
                        || specificationOID == "1.3.6.1.4.1.23624.1.1.40.3.0")
                        specification = CertSpecificationEnum.System;
                    else
                        specification = CertSpecificationEnum.Personal;
                }
            }
            else if (IsEIdentityCert() && cert.Extensions.CertificatePolicies.Count > 0)
            {
                var specificationOID = Converters.convertByteArrayToObjectIdentifierString(cert.Extensions.CertificatePolicies.get_PolicyInformation(0).PolicyIdentifier);

                // Appending "." makes the prefix match whole arcs: an OID ending "...10.2" becomes
                // "...10.2." and matches, while "...10.20" becomes "...10.20." and does not.
                if ((specificationOID + ".").StartsWith("1.2.203.27112489.1.10.2.", StringComparison.Ordinal))
                    specification = CertSpecificationEnum.System;
                else
                    if (cert.SubjectName.Organization == "eIdentity a,s")
                        specification = CertSpecificationEnum.Personal;
                    else
                        specification = CertSpecificationEnum.Employer;
            }
        }

        #endregion

        /// <summary>
        /// Validates this certificate at validityMoment, first recursing into the issuer at the
        /// moment this certificate became valid, then reading the CRL for signer certificates.
        /// </summary>
        public void Validate(DateTime validityMoment)
        {
            if (_CRLpath == null)
                throw new MultipleVerificationException("CRL adresář není nastaven.");

            if (dateTimeNow == DateTime.MinValue)
                throw new MultipleVerificationException("Aktuální čas není nastaven.");

            if (dateTimeNow < validityMoment)
                throw new MultipleVerificationException("Aktuální čas (" + dateTimeNow +
                    ") je menší než čas, vůči kterému se certifikát validuje (" + validityMoment + ").");

            // Reset first so a result left over from an earlier Validate call on this instance
            // cannot stay false.
            _CRLinfo.isNotRevoked = true;
            // The store choice is made once here and reused for issuer lookup, trust and the
            // qualified flag.
            TElMemoryCertStorage certRootCertStorage =
                ((customRootCertStorage.GetIssuerCertificate(cert) > -1) || (customRootCertStorage.IsPresent(cert))) ? customRootCertStorage : qualifiedRootCertStorage;

            if (certRootCertStorage == qualifiedRootCertStorage)
            {
                try
                {
                    // Enum.Parse throws ArgumentException for a country code that is empty or not
                    // in EUTerritoryCode; that case is caught below, and validation goes on
                    // without adding any country roots.
                    EUTerritoryCode country = (EUTerritoryCode)Enum.Parse(typeof(EUTerritoryCode), cert.SubjectName.Country);

                    // Only CZ, SK and UNDEFINED pass; any other parsed country ends validation
                    // with UnsupportedCertCountry.
                    if (country != EUTerritoryCode.CZ && country != EUTerritoryCode.UNDEFINED && country != EUTerritoryCode.SK)
                    {
                        certResult = CertResultEnum.UnsupportedCertCountry;
                        throw new CertValidationException($"Certifikát z nepodporované země.");
                    }

                    AddQualifiedRootCertsByCountry(country);

                }
                catch (ArgumentException) { }
            }

            // The library fills validityFlags with a bit set describing why a certificate is
            // invalid; each bit read below affects one result flag or one part of the error
            // message.
            int validityFlags = 0;
            TSBCertificateValidity certValidity = certRootCertStorage.Validate(cert, ref validityFlags, validityMoment);
            switch (certValidity)
            {
                case TSBCertificateValidity.cvOk:
                case TSBCertificateValidity.cvSelfSigned:
                case TSBCertificateValidity.cvInvalid:
                    // An invalid result with any bit above the lowest six set is not handled here
                    // and goes to ThrowOtherCertError; invalid results with only low bits set
                    // still go through the chain and CRL checks below.
                    if (!(certValidity == TSBCertificateValidity.cvInvalid && (validityFlags & ~63) != 0))
                    {
                        // Self-signed certificates skip issuer lookup, so the chain ends here.
                        int issuerIndex = (certValidity == TSBCertificateValidity.cvSelfSigned) ? -1 : certRootCertStorage.GetIssuerCertificate(cert);
                        if (issuerIndex > -1)
                        {
                            // The issuer is built with this instance as its issued link and
                            // isSignerCert false, so it gets no CRL address and no revocation
                            // check.
                            issuerCertValidation = new CertValidation(certRootCertStorage.get_Certificates(issuerIndex), this, false);
                            // The issuer is checked at this certificate's ValidFrom, i.e. when the
                            // certificate was issued, not at validityMoment.
                            issuerCertValidation.Validate(cert.ValidFrom);
                        }
                        // Trust comes from the top of the chain: with an issuer it is the issuer's
                        // result; without one the certificate must itself be in the store.
                        isTrusted = issuerCertValidation != null ? issuerCertValidation.isTrusted : certRootCertStorage.IsPresent(cert);
                        // Qualified only when the chain is trusted and was resolved through the
                        // qualified root store.
                        isQualified = isTrusted && (certRootCertStorage == qualifiedRootCertStorage);

                        // Bits 4 or 8 clear time validity, bits 16 or 1 clear integrity and bit 32
                        // clears trust; bit 2 changes no flag here.
                        if (certValidity == TSBCertificateValidity.cvInvalid)
                        {
                            if ((validityFlags & 4) > 0
                                || (validityFlags & 8) > 0)
                                isTimeValid = false;
                            if ((validityFlags & 16) > 0
                                || (validityFlags & 1) > 0)
                                isIntegrity = false;
                            if ((validityFlags & 32) > 0)
                                isTrusted = false;
                        }

                        // Only signer certificates load a CRL; LoadActualCRL can return null when
                        // no CRL address is known.
                        TElCertificateRevocationList CRlist = isSignerCert ? LoadActualCRL(validityMoment) : null;

                        if (CRlist != null)
                        {
                            int index = CRlist.IndexOf(cert);

                            // A listed certificate counts as revoked only when its revocation date
                            // is at or before validityMoment; for example one revoked after the
                            // moment of signing still counts as not revoked.
                            if (index >= 0)
                                _CRLinfo.isNotRevoked = CRlist.get_Items(index).RevocationDate > validityMoment;
                        }

                        // Runs only at the top of a chain that has certificates below it, i.e. at
                        // an issuer without an issuer of its own.
                        if (issuerCertValidation == null && issuedCertValidation != null)
                            SetLastLoadedCRLsigningCertValidation(this);
                    }
                    else
                        if (certValidity == TSBCertificateValidity.cvInvalid)
                            ThrowOtherCertError(validityFlags);
                    break;
                // Storage and chain failures always throw; other validity values fall through with
                // no change to the flags.
                case TSBCertificateValidity.cvStorageError:
                    certResult = CertResultEnum.StorageError;
                    throw (new CertValidationException("Storage error occurred during certificate validation."));
                case TSBCertificateValidity.cvChainUnvalidated:
                    certResult = CertResultEnum.ChainUnvalidated;
                    throw (new CertValidationException("Certificate chain error occurred during certificate validation."));
            }
        }

        /// <summary>
        /// Loads actual CRL from CRL list.
        /// </summary>
        /// <param name="validityMoment">Moment which validity refers.</param>
        protected TElCertificateRevocationList LoadActualCRL(DateTime validityMoment)
        {
            // A false result only records that no reliable CRL source was found; loading still
            // goes on with the current address.
            if (!SetAlternativeCRLResource(validityMoment))
                certResult = CertResultEnum.CannotValidateAgainstRelaibleCRL;

            // The address may just have been replaced by SetAlternativeCRLResource, and URLtoPath
            // throws for a malformed one.
            string path = URLtoPath(_CRLinfo.CRLUniformResourceIdentifier);

            if (path == null)
                return null;

            TElCertificateRevocationList crl = null;
            FileStream fileStream = null;

            // Reuses the cached CRL object when the path matches, without reading the file again.
            if (!string.IsNullOrEmpty(lastLoadedCRL.filePath) && (path == lastLoadedCRL.filePath))
                crl = lastLoadedCRL.CRL;
            else
                if (File.Exists(path))
            {
                try
                {
                    // Opened for writing too, so the same stream can be overwritten if the CRL
                    // turns out to be stale.
                    fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);

                    crl = new TElCertificateRevocationList();
                    // Tries DER first and, after rewinding, PEM; only when both fail is the format
                    // reported as invalid.
                    if (crl.LoadFromStream(fileStream, 0) != SBConstants.Unit.SB_ERROR_OK)
                    {
                        fileStream.Position = 0;
                        if (crl.LoadFromStreamPEM(fileStream, String.Empty, 0) != SBConstants.Unit.SB_ERROR_OK)
                        {
                            certResult = CertResultEnum.InvalidCRLFormat;
                            throw (new CertValidationException(@"Nesprávný formát CRL souboru " + path + "."));
                        }
                    }
                }
                catch (IOException e)
                {
                    if (fileStream != null)
                        fileStream.Close();

                    certResult = CertResultEnum.CannotLoadCRL;
                    throw (new CertValidationException(@"Nelze načíst CRL ze souboru " + path + ".", e));
                }
                catch (Exception e)
                {
                    if (fileStream != null)
                        fileStream.Close();

                    certResult = CertResultEnum.InvalidCRLFormat;
                    throw (new CertValidationException(@"Nesprávný formát CRL souboru " + path + ".", e));
                }
            }
            // Downloads when no CRL was found or when it predates validityMoment and its
            // NextUpdate has already passed; for example ThisUpdate before the signing moment with
            // NextUpdate before now triggers a refresh.
            if ((crl == null) || (crl.ThisUpdate < validityMoment && crl.NextUpdate <= dateTimeNow))
            {
                WebClient webClient = new WebClient();
                try
                {
                    CRLdownloadEventArgs CRLde = new CRLdownloadEventArgs(_CRLinfo.CRLUniformResourceIdentifier);
                    EventCRLdownloadStart(CRLde);
                    using (MemoryStream memStrm = new MemoryStream(webClient.DownloadData(_CRLinfo.CRLUniformResourceIdentifier)))
                    {
                        EventCRLdownloadStop(CRLde);

                        string directory = Path.GetDirectoryName(path);

                        if (!Directory.Exists(directory))
                            Directory.CreateDirectory(directory);
                        // Reuses the stream already opened on the stale file, or creates the file
                        // when none existed.
                        if (fileStream == null)
                            fileStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);
                        // Truncating first keeps a shorter download from leaving tail bytes of the
                        // old file behind.
                        fileStream.SetLength(0);
                        memStrm.WriteTo(fileStream);

                        memStrm.Position = 0;
                        if (crl == null)
                            crl = new TElCertificateRevocationList();
                        // The downloaded bytes are already on disk before parsing, so an
                        // unparsable download still replaces the cached file.
                        if (crl.LoadFromStream(memStrm, 0) != SBConstants.Unit.SB_ERROR_OK)
                        {
                            memStrm.Position = 0;
                            if (crl.LoadFromStreamPEM(memStrm, String.Empty, 0) != SBConstants.Unit.SB_ERROR_OK)
                            {
                                certResult = CertResultEnum.InvalidCRLFormat;
                                throw (new CertValidationException(@"Chyba ve stáhnutém CRL souboru " + path + "."));
                            }
                        }
                    }
                }
                catch (WebException e)
                {
                    certResult = CertResultEnum.CannotDownloadCRL;
                    throw (new CertValidationException(@"Nelze stáhnout CRL soubor z " + _CRLinfo.CRLUniformResourceIdentifier + ".", e));
                }
                catch (IOException e)
                {
                    certResult = CertResultEnum.CannotSaveCRL;
                    throw (new CertValidationException(@"Nelze uložit stáhnuté CRL do souboru " + path + ".", e));
                }
                catch (Exception e)
                {
                    certResult = CertResultEnum.InvalidCRLFormat;
                    throw (new CertValidationException(@"Chyba ve stáhnutém CRL souboru " + path + ".", e));
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
            }

            // The cache is updated only when a file was opened here; a CRL taken from the cache
            // leaves it unchanged.
            if (fileStream != null)
            {
                fileStream.Close();
                lastLoadedCRL.CRL = crl;
                lastLoadedCRL.filePath = path;
            }
            // When the CRL was issued before validityMoment, its NextUpdate is recorded as the
            // point the result can be relied on; a CRL issued after the moment records null.
            _CRLinfo.reliableCRLUpdateTime = (crl.ThisUpdate < validityMoment) ? crl.NextUpdate : (DateTime?)null;

            return crl;
        }

        /// <summary>
        /// Keeps the current address and returns true for non-signer or still-valid certificates;
        /// for an expired signer it tries to point the address at an archived CRL for
        /// validityMoment, returning false when it cannot.
        /// </summary>
        private bool SetAlternativeCRLResource(DateTime validityMoment)
        {
            if (!isSignerCert || (cert.ValidTo > dateTimeNow))
                return true;

            // A validity moment at or after now gives no archived date to ask for.
            if (validityMoment >= dateTimeNow)
                return false;

            // The issuer thumbprint decides the source, so without an issuer there is nothing to
            // match.
            if (issuerCertValidation == null)
                return false;

            string issuerCertThumbprint = SecurePackLibrary.Cert.GetCertThumbprint(issuerCertValidation.Cert);

            // The two thumbprints select different values of the qualified parameter, and the
            // moment is sent as day-month-year.
            if (issuerCertThumbprint == postSignumCAQualifiedThumbprint || issuerCertThumbprint == postSignumCAQualified2Thumbprint)
            {
                string ca = (issuerCertThumbprint == postSignumCAQualifiedThumbprint) ? "QCA" : "QCA2";
                string str = validityMoment.ToString("dd-MM-yyyy");

                _CRLinfo.CRLUniformResourceIdentifier =
                    "http://www2.postsignum.cz/icz_szng_pcu/vss?VSS_SERV=ZCU003002&VSS_METH=DATA&VSS_FORM=DATA&_content=DER&_do=%DATE%&qualified=%CA%"
                    .Replace("%CA%", ca).Replace("%DATE%", str);
                return true;
            }

            // These issuers need an HTML lookup to find the CRL link, which GetICA_URLofCRL
            // performs.
            if (issuerCertThumbprint == qicaSHA1_1 || issuerCertThumbprint == qicaSHA1_2 || issuerCertThumbprint == qicaSHA1_3 || issuerCertThumbprint == qicaSHA2)
            {
                _CRLinfo.CRLUniformResourceIdentifier = GetICA_URLofCRL(validityMoment, cert.ValidFrom, issuerCertThumbprint);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Queries a listing page for CRLs of the given day and returns the link from its last row;
        /// throws when the thumbprint is unknown or no link can be parsed from the page.
        /// </summary>
        private string GetICA_URLofCRL(DateTime validityMoment, DateTime signerCertDateOfIssue, string issuerCertThumbprint)
        {
            string date = validityMoment.ToString("dd.MM.yyyy");

            string url = string.Empty;
            string baseURL = string.Empty;

            if (issuerCertThumbprint == qicaSHA2)
            {
                baseURL = "http://q.ica.cz/cgi-bin/";
                url = baseURL + "crl_qpub09.cgi";
            }
            else if (issuerCertThumbprint == qicaSHA1_1 || issuerCertThumbprint == qicaSHA1_2 || issuerCertThumbprint == qicaSHA1_3)
            {
                // For the three older thumbprints, certificates issued before this cutoff use a
                // different listing script than later ones.
                DateTime dateICAchange = new DateTime(2005, 6, 30);

                if (signerCertDateOfIssue < dateICAchange)
                {
                    baseURL = "http://q.ica.cz/cgi-bin/";
                    url = baseURL + "crl_qpub_old.cgi";
                    /* http://q.ica.cz/cgi-bin/crl_qpub_old.cgi?action=getcrllist&id_f=&id_t=&date_f=19.5.2005&date_t=19.5.2005 */
                }
                else
                {
                    baseURL = "http://q.ica.cz/cgi-bin/";
                    url = baseURL + "crl_qpub.cgi";
                    /* http://q.ica.cz/cgi-bin/crl_qpub.cgi?action=getcrllist&id_f=&id_t=&date_f=19.10.2011&date_t=19.10.2011 */
                }
            }
            else
                throw new ArgumentException("Nesprávný otisk vydávajícího certifikátu.");

            // The same day is used as both ends of the date range, so the listing covers only that
            // day.
            url += "?action=getcrllist&id_f=&id_t=&date_f=" + date + "&date_t=" + date;

            WebClient webClient = new WebClient();
            string response = webClient.DownloadString(url);

            // Starts from the last row marker, so the last listed CRL of the day is chosen.
            int index = response.LastIndexOf("<TD CLASS='BVypis'>");

            if (index >= 0)
            {
                int index1 = response.IndexOf("<TD CLASS='BVypis' ALIGN=CENTER><A HREF=", index);

                if (index1 > index)
                {
                    int index2 = response.IndexOf(">DER</A></TD>", index1);

                    // 40 is the length of the link-cell marker searched above, so the substring is
                    // the raw href up to the DER link text, appended to the base URL.
                    if (index2 > index1)
                        return baseURL + response.Substring(index1 + 40, index2 - (index1 + 40));
                }
            }

            certResult = CertResultEnum.CRLValidationError;
            throw (new CertValidationException("Nepodařilo se sestavit alternativní URL adresu CRL od I.CA."));
        }

        /// <summary>
        /// Holds the shared cache entry; a null filePath means nothing has been cached yet.
        /// </summary>
        protected struct CRLwithPathStruct
        {
            public TElCertificateRevocationList CRL;
            public string filePath;
        }

        /// <summary>
        /// Walks from the given validation toward the end-entity certificate looking for the first
        /// certificate that verifies the cached CRL, then stores that validation in the end
        /// entity's CRL info.
        /// </summary>
        protected void SetLastLoadedCRLsigningCertValidation(CertValidation currentCertValidation)
        {
            if (lastLoadedCRL.CRL == null)
                return;

            CertValidation CRLsigningCertValidation = null;

            do
            {
                if (CRLsigningCertValidation == null)
                {
                    // Validates the CRL as it is cached at the time of the call; a result of 0
                    // means this certificate verified it.
                    int CRLvalidationResult = lastLoadedCRL.CRL.Validate(currentCertValidation.Cert);

                    // Results 8707 and 8708 move the search on to the next certificate down the
                    // chain; any other non-zero result throws.
                    if (CRLvalidationResult == 0)
                        CRLsigningCertValidation = currentCertValidation;
                    else
                        if (CRLvalidationResult != 8707 && CRLvalidationResult != 8708)
                        ThrowCRLValidationException(CRLvalidationResult);
                }
                else
                {
                    // The assignment happens only in an iteration after the match, so a match
                    // found on the last entry of the chain assigns nothing.
                    if (currentCertValidation.issuedCertValidation == null)
                        currentCertValidation._CRLinfo.CRLcertValidation = CRLsigningCertValidation;
                }

            } while ((currentCertValidation = currentCertValidation.issuedCertValidation) != null);
        }

        /// <summary>
        /// Builds one message from every set bit between 64 and 2048 and always throws with
        /// CertError.
        /// </summary>
        private void ThrowOtherCertError(int invalidityReason)
        {

            StringBuilder sb = new StringBuilder();
            if ((invalidityReason & 64) > 0)
                sb.Append("Issuer (CA) certificate was found but it's key usage fields don't allow use of this certificate for signing other certificates.\n");
            if ((invalidityReason & 128) > 0)
                sb.Append("Certificate Revocation List for this certificate could not be retrieved and/or validated.\n");
            if ((invalidityReason & 256) > 0)
                sb.Append("OCSP response for this certificate could not be retrieved and/or validated.\n");
            if ((invalidityReason & 512) > 0)
                sb.Append("Provided certificate doesn't include the specified name and / or IP address. Either the remote side in TLS or sender in S/MIME is misconfigured, or the certificate is misused by the remote side or sender, or authenticity of the remote side or sender is forged.\n");
            if ((invalidityReason & 1024) > 0)
                sb.Append("Provided certificate may not be used for chosen activity (identifying TLS server or client or S/MIME message sender)\n");
            if ((invalidityReason & 2048) > 0)
                sb.Append(@"Provided certificate has been found in the list of blocked certificates.");
            if (sb.Length == 0)
                sb.Append("Other certificate error thrown.");

            certResult = CertResultEnum.CertError;
            throw (new CertValidationException(sb.ToString()));
        }

        /// <summary>
        /// Maps library result codes to messages, always throws and sets CRLValidationError first.
        /// </summary>
        private void ThrowCRLValidationException(int CRLvalidationResult)
        {
            certResult = CertResultEnum.CRLValidationError;

            if (CRLvalidationResult == 0x00002201)
                throw (new CertValidationException(@"The format of the data buffer is not valid"));
            if (CRLvalidationResult == 0x00002202)
                throw (new CertValidationException(@"The CRL is signed with unknown or unsupported algorithm"));
            if (CRLvalidationResult == 0x00002203)
                throw (new CertValidationException(@"The CRL was not signed with the specified certificate"));
            if (CRLvalidationResult == 0x00002204)
                throw (new CertValidationException(@"The signature is invalid. The CRL has been altered or broken."));
            if (CRLvalidationResult == 0x00002205)
                throw (new CertValidationException(@"The CRL version is not supported by SecureBlackbox."));
            if (CRLvalidationResult == 0x00002206)
                throw (new CertValidationException(@"The algorithm, used to sign the CRL, was not recognized."));
            if (CRLvalidationResult == 0x00002207)
                throw (new CertValidationException(@"Certificate not specified or certificate algorithm doesn't correspond to CRL signature algorithm."));
            if (CRLvalidationResult == 0x0000220A)
                throw (new CertValidationException(@"Specified certificate doesn't have a private key, necessary to sign the CRL."));
            if (CRLvalidationResult == 0x0000220B)
                throw (new CertValidationException(@"The certificate utilizes unsupported public key algorithm."));
            if (CRLvalidationResult == 0x0000220D)
                throw (new CertValidationException(@"Specified buffer is too small to save the CRL to."));

            throw (new CertValidationException(@"Other CRL exception thrown."));
        }
    }
}
