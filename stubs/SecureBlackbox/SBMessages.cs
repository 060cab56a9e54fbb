// Stand-in for SecureBlackbox (not available here): PKCS#7/CMS signing and verifying of whole
// files, handed on to BouncyCastle's CMS classes. A signer's time stamp is added as the
// signature-time-stamp unsigned attribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Collections;
using SBCustomCertStorage;
using SBHashFunction;
using SBPKCS7;
using SBTSPClient;
using SBX509;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace SBMessages
{
    /// <summary>
    /// This stub declares only mstPublicKey, while SecureBlackbox's TSBMessageSignatureType also
    /// has mstMAC for MAC-based messages.
    /// </summary>
    public enum TSBMessageSignatureType
    {
        mstPublicKey
    }

    /// <summary>
    /// The result codes of signing and verifying.
    /// </summary>
    internal static class MessageErrors
    {
        public const int NoCertificate = 8194;
        public const int InvalidFormat = 8198;
        public const int NoSignedData = 8203;
        public const int InvalidSignature = 8204;
        public const int InvalidDigest = 8205;
        public const int UnsupportedDigestAlgorithm = 8212;
        public const int VerificationFailed = 8214;
        public const int BadTimestamp = 8218;
        public const int KeyOpFailedRSA = 8219;
        public const int KeyOpFailedDSA = 8220;
    }

    public class TElMessageSigner
    {
        public TElCustomCertStorage CertStorage { get; set; }
        /// <summary>
        /// Sign never reads this property, so every signature made here is a public-key one; in
        /// SecureBlackbox the value decides between public-key and MAC signing.
        /// </summary>
        public TSBMessageSignatureType SignatureType { get; set; }
        public bool IncludeCertificates { get; set; } = true;
        public int HashAlgorithm { get; set; } = HashAlgorithms.SHA1;
        public TElCustomTSPClient TSPClient { get; set; }

        /// <summary>
        /// Signs inCount bytes of inStream (0: to its end) by every certificate of CertStorage
        /// that has a private key and writes the DER SignedData to outStream, with the content
        /// unless detached. Returns 0 or an error code: 8194 no signing certificate, 8219/8220
        /// RSA/DSA key failure, or the time-stamp client's code.
        /// </summary>
        public int Sign(Stream inStream, Stream outStream, bool detached, long inCount)
        {
            byte[] content = SignedDataHelper.Read(inStream, inCount);
            List<TElX509Certificate> signers = new List<TElX509Certificate>();
            if (CertStorage != null)
                signers.AddRange(CertStorage.Certificates.Where(c => c.PrivateKey != null));
            if (signers.Count == 0)
                return MessageErrors.NoCertificate;

            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            string digestOid = HashAlgorithms.GetOid(HashAlgorithm).Id;
            foreach (TElX509Certificate signer in signers)
                generator.AddSigner(signer.PrivateKey, signer.Certificate, digestOid);
            if (IncludeCertificates)
                generator.AddCertificates(CollectionUtilities.CreateStore(CertStorage.Certificates.Select(c => c.Certificate).ToList()));
            CmsSignedData signedData;
            try
            {
                signedData = generator.Generate(new CmsProcessableByteArray(content), !detached);
            }
            catch (Exception ex) when (ex is CryptoException || ex is CmsException || ex is InvalidKeyException)
            {
                return signers[0].PrivateKey is DsaKeyParameters ? MessageErrors.KeyOpFailedDSA : MessageErrors.KeyOpFailedRSA;
            }

            if (TSPClient != null)
            {
                List<SignerInformation> stamped = new List<SignerInformation>();
                foreach (SignerInformation signer in signedData.GetSignerInfos().GetSigners())
                {
                    byte[] token;
                    int result = TSPClient.TimestampData(signer.GetSignature(), out token);
                    if (result != 0)
                        return result;
                    stamped.Add(SignedDataHelper.AddTimestamp(signer, token));
                }
                signedData = CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(stamped));
            }

            byte[] encoded = signedData.GetEncoded(Asn1Encodable.Der);
            outStream.Write(encoded, 0, encoded.Length);
            return 0;
        }
    }

    public class TElMessageVerifier
    {
        readonly List<TElClientTSPInfo> timestamps = new List<TElClientTSPInfo>();
        readonly List<TElPKCS7Issuer> certIDs = new List<TElPKCS7Issuer>();

        /// <summary>
        /// Bit 2 is set by default; the stand-in reads no option.
        /// </summary>
        public int VerificationOptions { get; set; } = 2;

        /// <summary>
        /// True when the data is a SignedData without its content.
        /// </summary>
        public static bool IsSignatureDetached(Stream signature, long count)
        {
            CmsSignedData signedData;
            return SignedDataHelper.TryParse(SignedDataHelper.Read(signature, count), out signedData) && signedData.SignedContent == null;
        }

        /// <summary>
        /// Verifies a SignedData that holds its content and writes the content to outStream
        /// (when given). Returns 0 or one of the codes 8194-8218.
        /// </summary>
        public int Verify(Stream inStream, Stream outStream, long inCount)
        {
            CmsSignedData signedData;
            if (!SignedDataHelper.TryParse(SignedDataHelper.Read(inStream, inCount), out signedData))
                return MessageErrors.InvalidFormat;
            if (signedData.SignedContent == null)
                return MessageErrors.NoSignedData;
            byte[] content = SignedDataHelper.GetContent(signedData);
            int result = VerifySignedData(signedData, content);
            if (outStream != null)
                outStream.Write(content, 0, content.Length);
            return result;
        }

        /// <summary>
        /// Verifies a detached SignedData over dataCount bytes of data (0: to its end).
        /// </summary>
        public int VerifyDetached(Stream data, Stream signature, long dataCount, long signatureCount)
        {
            CmsSignedData signedData;
            if (!SignedDataHelper.TryParse(SignedDataHelper.Read(signature, signatureCount), out signedData))
                return MessageErrors.InvalidFormat;
            byte[] content = SignedDataHelper.Read(data, dataCount);
            signedData = new CmsSignedData(new CmsProcessableByteArray(content), signedData.ContentInfo);
            return VerifySignedData(signedData, content);
        }

        public TElMemoryCertStorage Certificates { get; } = new TElMemoryCertStorage();

        public int TimestampCount
        {
            get { return timestamps.Count; }
        }

        public TElClientTSPInfo get_Timestamps(int index)
        {
            return timestamps[index];
        }

        public int CertIDCount
        {
            get { return certIDs.Count; }
        }

        public TElPKCS7Issuer get_CertIDs(int index)
        {
            return certIDs[index];
        }

        /// <summary>
        /// Reads the certificates, signer IDs and time stamps, then checks each signer: its
        /// certificate is in the message (8194), the content digest (8205), the signature (8204)
        /// and each time stamp's imprint of the signature (8218).
        /// </summary>
        int VerifySignedData(CmsSignedData signedData, byte[] content)
        {
            Certificates.Clear();
            timestamps.Clear();
            certIDs.Clear();
            List<BcCertificate> certificates = SignedDataHelper.GetCertificates(signedData);
            foreach (BcCertificate certificate in certificates)
                Certificates.Add(TElX509Certificate.FromBouncyCastle(certificate), false);

            List<SignerInformation> signers = signedData.GetSignerInfos().GetSigners().ToList();
            foreach (SignerInformation signer in signers)
            {
                certIDs.Add(new TElPKCS7Issuer(signer.SignerID.SerialNumber.ToByteArray()));
                foreach (Asn1Encodable token in SignedDataHelper.GetTimestampTokens(signer))
                {
                    TElClientTSPInfo info = new TElClientTSPInfo();
                    info.ParseCMS(token.GetEncoded(Asn1Encodable.Der));
                    timestamps.Add(info);
                }
            }

            foreach (SignerInformation signer in signers)
            {
                BcCertificate certificate = certificates.FirstOrDefault(c => signer.SignerID.Match(c));
                if (certificate == null)
                    return MessageErrors.NoCertificate;
                IDigest digest;
                try
                {
                    digest = DigestUtilities.GetDigest(signer.DigestAlgorithmID.Algorithm);
                }
                catch (SecurityUtilityException)
                {
                    return MessageErrors.UnsupportedDigestAlgorithm;
                }
                Org.BouncyCastle.Asn1.Cms.Attribute messageDigest = signer.SignedAttributes == null ? null : signer.SignedAttributes[CmsAttributes.MessageDigest];
                if (messageDigest != null)
                {
                    byte[] computed = DigestUtilities.DoFinal(digest, content);
                    if (!computed.SequenceEqual(Asn1OctetString.GetInstance(messageDigest.AttrValues[0]).GetOctets()))
                        return MessageErrors.InvalidDigest;
                }
                try
                {
                    if (!signer.Verify(certificate.GetPublicKey()))
                        return MessageErrors.InvalidSignature;
                }
                catch (CmsException)
                {
                    return MessageErrors.VerificationFailed;
                }
                foreach (Asn1Encodable token in SignedDataHelper.GetTimestampTokens(signer))
                {
                    TElClientTSPInfo info = new TElClientTSPInfo();
                    if (info.ParseCMS(token.GetEncoded(Asn1Encodable.Der)) != 0 || !info.Covers(signer.GetSignature()))
                        return MessageErrors.BadTimestamp;
                }
            }
            return 0;
        }
    }
}

namespace SBPKCS7
{
    /// <summary>
    /// The issuer and serial number that name a signer's certificate.
    /// </summary>
    public class TElPKCS7Issuer
    {
        readonly byte[] serialNumber;

        internal TElPKCS7Issuer(byte[] serialNumber)
        {
            this.serialNumber = serialNumber;
        }

        /// <summary>
        /// Big-endian bytes, as TElX509Certificate.SerialNumber gives them.
        /// </summary>
        public byte[] SerialNumber
        {
            get { return serialNumber; }
        }
    }

    /// <summary>
    /// Reading SignedData structures with BouncyCastle.
    /// </summary>
    internal static class SignedDataHelper
    {
        /// <summary>
        /// count bytes of the stream, or all of the rest when count is 0.
        /// </summary>
        public static byte[] Read(Stream stream, long count)
        {
            MemoryStream data = new MemoryStream();
            byte[] buffer = new byte[65536];
            long left = count > 0 ? count : long.MaxValue;
            int n;
            while (left > 0 && (n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0)
            {
                data.Write(buffer, 0, n);
                left -= n;
            }
            return data.ToArray();
        }

        /// <summary>
        /// Reads a ContentInfo holding SignedData from the start of the data (later bytes are
        /// ignored); false for anything else.
        /// </summary>
        public static bool TryParse(byte[] data, out CmsSignedData signedData)
        {
            signedData = null;
            try
            {
                Asn1Object value;
                using (Asn1InputStream input = new Asn1InputStream(data))
                    value = input.ReadObject();
                if (!(value is Asn1Sequence))
                    return false;
                Org.BouncyCastle.Asn1.Cms.ContentInfo contentInfo = Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(value);
                if (!CmsObjectIdentifiers.SignedData.Equals(contentInfo.ContentType))
                    return false;
                signedData = new CmsSignedData(contentInfo);
                signedData.GetSignerInfos();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is InvalidCastException
                || ex is CmsException || ex is InvalidOperationException)
            {
                return false;
            }
        }

        public static byte[] GetContent(CmsSignedData signedData)
        {
            using (MemoryStream content = new MemoryStream())
            {
                signedData.SignedContent.Write(content);
                return content.ToArray();
            }
        }

        public static List<BcCertificate> GetCertificates(CmsSignedData signedData)
        {
            return signedData.GetCertificates().EnumerateMatches(null).ToList();
        }

        /// <summary>
        /// The signer with the token added as a signature-time-stamp unsigned attribute.
        /// </summary>
        public static SignerInformation AddTimestamp(SignerInformation signer, byte[] token)
        {
            Org.BouncyCastle.Asn1.Cms.Attribute attribute = new Org.BouncyCastle.Asn1.Cms.Attribute(
                PkcsObjectIdentifiers.IdAASignatureTimeStampToken, new DerSet(Asn1Object.FromByteArray(token)));
            AttributeTable unsigned = signer.UnsignedAttributes == null ? new AttributeTable(new Asn1EncodableVector(attribute))
                : signer.UnsignedAttributes.Add(attribute.AttrType, attribute.AttrValues[0]);
            return SignerInformation.ReplaceUnsignedAttributes(signer, unsigned);
        }

        /// <summary>
        /// The tokens of the signer's signature-time-stamp unsigned attributes.
        /// </summary>
        public static IEnumerable<Asn1Encodable> GetTimestampTokens(SignerInformation signer)
        {
            if (signer.UnsignedAttributes == null)
                yield break;
            foreach (Org.BouncyCastle.Asn1.Cms.Attribute attribute in signer.UnsignedAttributes.GetAll(PkcsObjectIdentifiers.IdAASignatureTimeStampToken))
                foreach (Asn1Encodable value in attribute.AttrValues)
                    yield return value;
        }
    }
}

namespace SBPKCS7Const { internal static class NamespaceMarker { } }
