// Stand-in for SecureBlackbox (not available here): the PAdES signature handler. It signs as the
// public-key handler does (sub-filter adbe.pkcs7.detached, PAdES basic) and adds the ESS
// signing-certificate-v2 attribute, which tells its signatures apart when they are read back:
// adbe.pkcs7.detached with that attribute is PAdES basic, ETSI.CAdES.detached PAdES enhanced,
// ETSI.RFC3161 a document time stamp.
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Ess;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Security;
using SBCustomCertStorage;
using SBPDFSecurity;
using SBPKCS7;
using SBPKICommon;
using SBX509;

namespace SBPAdES
{
    public static class __Global
    {
        /// <summary>
        /// Registers the PAdES handler; the stand-in needs no registration.
        /// </summary>
        public static void Initialize()
        {
        }
    }

    public enum TSBPAdESSignatureType
    {
        ptBasic,
        ptEnhanced,
        ptATSDocTS
    }

    public class TElPDFAdvancedPublicKeySecurityHandler : TElPDFPublicKeySecurityHandler
    {
        public bool AutoCollectRevocationInfo { get; set; }
        public bool IgnoreChainValidationErrors { get; set; }
        public bool DeepValidation { get; set; }

        public TSBPAdESSignatureType PAdESSignatureType { get; private set; }

        public TElSignedCMSMessage CMS
        {
            get { return new TElSignedCMSMessage(Certificates); }
        }

        /// <summary>
        /// No details when the last Validate found the signature intact.
        /// </summary>
        public TSBCMSAdvancedSignatureValidity ValidationDetails { get; private set; }

        internal override bool Validate()
        {
            bool valid = base.Validate();
            ValidationDetails = valid ? TSBCMSAdvancedSignatureValidity.adsNoDetails : TSBCMSAdvancedSignatureValidity.adsInvalidSignature;
            return valid;
        }

        internal override void AddSignedAttributes(Asn1EncodableVector attributes, TElX509Certificate signer)
        {
            byte[] hash = DigestUtilities.CalculateDigest("SHA-256", signer.CertificateBinary);
            IssuerSerial issuerSerial = new IssuerSerial(new GeneralNames(new GeneralName(signer.Certificate.IssuerDN)), new DerInteger(signer.Certificate.SerialNumber));
            attributes.Add(new Org.BouncyCastle.Asn1.Cms.Attribute(PkcsObjectIdentifiers.IdAASigningCertificateV2,
                new DerSet(new SigningCertificateV2(new EssCertIDv2(hash, issuerSerial)))));
        }

        /// <summary>
        /// The handler for a signature read from a document, by its sub-filter and CMS: PAdES
        /// (with its type) or the plain public-key handler.
        /// </summary>
        internal static TElPDFPublicKeySecurityHandler ForSignature(string subFilter, byte[] contents)
        {
            if (subFilter == "ETSI.RFC3161")
                return new TElPDFAdvancedPublicKeySecurityHandler { PAdESSignatureType = TSBPAdESSignatureType.ptATSDocTS };
            if (subFilter == "ETSI.CAdES.detached")
                return new TElPDFAdvancedPublicKeySecurityHandler { PAdESSignatureType = TSBPAdESSignatureType.ptEnhanced };
            CmsSignedData signedData;
            SignerInformation signer = SignedDataHelper.TryParse(contents, out signedData) ? signedData.GetSignerInfos().GetSigners().FirstOrDefault() : null;
            if (subFilter == "adbe.pkcs7.detached" && signer != null && signer.SignedAttributes != null
                && (signer.SignedAttributes[PkcsObjectIdentifiers.IdAASigningCertificateV2] != null || signer.SignedAttributes[PkcsObjectIdentifiers.IdAASigningCertificate] != null))
                return new TElPDFAdvancedPublicKeySecurityHandler { PAdESSignatureType = TSBPAdESSignatureType.ptBasic };
            return new TElPDFPublicKeySecurityHandler();
        }
    }

    /// <summary>
    /// The CMS structure of a PAdES signature.
    /// </summary>
    public class TElSignedCMSMessage
    {
        internal TElSignedCMSMessage(TElCustomCertStorage certificates)
        {
            Certificates = certificates;
        }

        public TElCustomCertStorage Certificates { get; }
    }
}

namespace SBPKICommon
{
    public enum TSBCMSAdvancedSignatureValidity
    {
        adsNoDetails,
        adsInvalidSignature
    }
}
