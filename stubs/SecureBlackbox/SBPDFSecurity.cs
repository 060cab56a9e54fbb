// Stand-in for SecureBlackbox (not available here): the PDF security handlers. The public-key
// handler signs (a detached CMS over the document's byte ranges, made with BouncyCastle, with a
// signature time stamp when it has a TSP client) and reads signatures back (checked by the CMS
// verifier of SBMessages); as an encryption handler it encrypts for recipient certificates. The
// password handler encrypts with a password. Encryption is iTextSharp's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Utilities.Collections;
using SBCustomCertStorage;
using SBHashFunction;
using SBMessages;
using SBPDF;
using SBPKCS7;
using SBTSPClient;
using SBX509;

namespace SBPDFSecurity
{
    public static class __Global
    {
        /// <summary>
        /// Registers the security handlers; the stand-in needs no registration.
        /// </summary>
        public static void Initialize()
        {
        }
    }

    public enum TSBPDFPublicKeySignatureType
    {
        sbpstPKCS7Detached = 1
    }

    public class TElPDFPublicKeySecurityHandler : TElPDFSecurityHandler
    {
        readonly List<TElPDFPublicKeyRecipientGroup> recipientGroups = new List<TElPDFPublicKeyRecipientGroup>();
        readonly List<TElClientTSPInfo> timestamps = new List<TElClientTSPInfo>();
        readonly List<TElPKCS7Issuer> certIDs = new List<TElPKCS7Issuer>();
        TElCustomCertStorage certificates = new TElMemoryCertStorage();
        bool valid;

        public TElCustomCertStorage CertStorage { get; set; }
        public TSBPDFPublicKeySignatureType SignatureType { get; set; }
        public string CustomName { get; set; }
        public int HashAlgorithm { get; set; } = HashAlgorithms.SHA1;
        public TElCustomTSPClient TSPClient { get; set; }

        public int AddRecipientGroup()
        {
            recipientGroups.Add(new TElPDFPublicKeyRecipientGroup());
            return recipientGroups.Count - 1;
        }

        public TElPDFPublicKeyRecipientGroup get_RecipientGroups(int index)
        {
            return recipientGroups[index];
        }

        /// <summary>
        /// The time stamps of a signature read from a document.
        /// </summary>
        public int TimestampCount
        {
            get { return timestamps.Count; }
        }

        public TElClientTSPInfo get_Timestamps(int index)
        {
            return timestamps[index];
        }

        /// <summary>
        /// The certificates included in a signature read from a document.
        /// </summary>
        public TElCustomCertStorage Certificates
        {
            get { return certificates; }
        }

        /// <summary>
        /// The signers of a signature read from a document.
        /// </summary>
        public int CertIDCount
        {
            get { return certIDs.Count; }
        }

        public TElPKCS7Issuer get_CertIDs(int index)
        {
            return certIDs[index];
        }

        /// <summary>
        /// The signing time given in the CMS of a signature read from a document.
        /// </summary>
        internal DateTime? SigningTime { get; private set; }

        /// <summary>
        /// The first certificate of CertStorage that has a private key signs.
        /// </summary>
        TElX509Certificate Signer
        {
            get { return CertStorage == null ? null : CertStorage.Certificates.FirstOrDefault(c => c.PrivateKey != null); }
        }

        internal void CheckSigner()
        {
            if (Signer == null)
                throw new InvalidOperationException("No signing certificate found");
        }

        /// <summary>
        /// The room to reserve in the document for the CMS: the certificates, the signature and
        /// its attributes, and a time-stamp token.
        /// </summary>
        internal int EstimatedSize
        {
            get { return 8192 + CertStorage.Certificates.Sum(c => c.CertificateBinary.Length) + (TSPClient != null ? 16384 : 0); }
        }

        /// <summary>
        /// A detached CMS over data by the signer, with the signing time, all certificates of
        /// CertStorage and, with a TSP client, a time stamp of the signature value. A time-stamp
        /// error is thrown with its code in the message.
        /// </summary>
        internal byte[] Sign(byte[] data, DateTime signingTime)
        {
            TElX509Certificate signer = Signer;
            Asn1EncodableVector attributes = new Asn1EncodableVector(new Org.BouncyCastle.Asn1.Cms.Attribute(CmsAttributes.SigningTime,
                new DerSet(new Time(DateTime.SpecifyKind(signingTime.Kind == DateTimeKind.Local ? signingTime.ToUniversalTime() : signingTime, DateTimeKind.Utc)))));
            AddSignedAttributes(attributes, signer);
            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            generator.AddSigner(signer.PrivateKey, signer.Certificate, HashAlgorithms.GetOid(HashAlgorithm).Id, new AttributeTable(attributes), null);
            generator.AddCertificates(CollectionUtilities.CreateStore(CertStorage.Certificates.Select(c => c.Certificate).ToList()));
            CmsSignedData signedData = generator.Generate(new CmsProcessableByteArray(data), false);
            if (TSPClient != null)
            {
                SignerInformation signerInfo = signedData.GetSignerInfos().GetSigners().First();
                byte[] token;
                int error = TSPClient.TimestampData(signerInfo.GetSignature(), out token);
                if (error != 0)
                    throw new InvalidOperationException("Time stamping failed with error " + error);
                signedData = CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(SignedDataHelper.AddTimestamp(signerInfo, token)));
            }
            return signedData.GetEncoded(Asn1Encodable.Der);
        }

        internal virtual void AddSignedAttributes(Asn1EncodableVector attributes, TElX509Certificate signer)
        {
        }

        /// <summary>
        /// Reads a signature of a document: the CMS in contents over the signed bytes, or for a
        /// document time stamp the time-stamp token, and checks it.
        /// </summary>
        internal void Load(byte[] signedBytes, byte[] contents, string subFilter)
        {
            if (subFilter == "ETSI.RFC3161")
            {
                TElClientTSPInfo info = new TElClientTSPInfo();
                valid = info.ParseCMS(contents) == 0;
                if (valid)
                {
                    valid = info.Covers(signedBytes);
                    SigningTime = info.Time;
                }
                timestamps.Add(info);
                certificates = info.Certificates;
                return;
            }
            TElMessageVerifier verifier = new TElMessageVerifier();
            valid = verifier.VerifyDetached(new MemoryStream(signedBytes), new MemoryStream(contents), 0, 0) == 0;
            certificates = verifier.Certificates;
            for (int i = 0; i < verifier.TimestampCount; i++)
                timestamps.Add(verifier.get_Timestamps(i));
            for (int i = 0; i < verifier.CertIDCount; i++)
                certIDs.Add(verifier.get_CertIDs(i));
            CmsSignedData signedData;
            if (SignedDataHelper.TryParse(contents, out signedData))
            {
                SignerInformation signer = signedData.GetSignerInfos().GetSigners().FirstOrDefault();
                Org.BouncyCastle.Asn1.Cms.Attribute time = signer == null || signer.SignedAttributes == null ? null : signer.SignedAttributes[CmsAttributes.SigningTime];
                if (time != null)
                    SigningTime = Time.GetInstance(time.AttrValues[0]).ToDateTime();
            }
        }

        internal virtual bool Validate()
        {
            return valid;
        }

        /// <summary>
        /// Encrypts for the certificates of the recipient groups, each with every permission.
        /// </summary>
        internal override void Encrypt(PdfStamper stamper)
        {
            List<TElX509Certificate> recipients = recipientGroups.SelectMany(g => g.Recipients).ToList();
            if (recipients.Count == 0 || recipients.Contains(null))
                throw new InvalidOperationException("No recipient certificate");
            stamper.SetEncryption(recipients.Select(c => c.Certificate).ToArray(), recipients.Select(c => TElPDFPermissions.All).ToArray(), EncryptionType);
        }
    }

    public class TElPDFPublicKeyRecipientGroup
    {
        internal readonly List<TElX509Certificate> Recipients = new List<TElX509Certificate>();

        public void AddRecipient(TElX509Certificate certificate)
        {
            Recipients.Add(certificate);
        }
    }

    public class TElPDFPasswordSecurityHandler : TElPDFSecurityHandler
    {
        public string UserPassword { get; set; }
        public string OwnerPassword { get; set; }
        public TElPDFPermissions Permissions { get; } = new TElPDFPermissions();

        internal override void Encrypt(PdfStamper stamper)
        {
            stamper.SetEncryption(EncryptionType, UserPassword, OwnerPassword, Permissions.Flags);
        }
    }

    /// <summary>
    /// What a reader of the encrypted document may do; nothing until EnableAll.
    /// </summary>
    public class TElPDFPermissions
    {
        internal static readonly int All = PdfWriter.AllowPrinting | PdfWriter.AllowModifyContents | PdfWriter.AllowCopy | PdfWriter.AllowModifyAnnotations
            | PdfWriter.AllowFillIn | PdfWriter.AllowScreenReaders | PdfWriter.AllowAssembly | PdfWriter.AllowDegradedPrinting;

        internal int Flags { get; private set; }

        public void EnableAll()
        {
            Flags = All;
        }
    }
}
