// Stand-in for SecureBlackbox (not available here): RFC 3161 time stamps, requested, checked and
// parsed with BouncyCastle's TSP and CMS classes.
using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Tsp;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using SBCustomCertStorage;
using SBHashFunction;
using SBMessages;
using SBPKCS7;
using SBX509;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace SBTSPClient
{
    /// <summary>
    /// The result codes of a time-stamp request.
    /// </summary>
    internal static class TSPErrors
    {
        public const int Aborted = 83969;
        public const int NoReply = 83970;
        public const int NoParameters = 83971;
        public const int NoCertificates = 83972;
        public const int WrongData = 83973;
        public const int WrongImprint = 83974;
        public const int WrongNonce = 83975;
    }

    /// <summary>
    /// A time-stamp client: builds the request for a hash, gets the reply from its subclass and
    /// checks it.
    /// </summary>
    public class TElCustomTSPClient : IDisposable
    {
        static readonly SecureRandom random = new SecureRandom();

        public int HashAlgorithm { get; set; } = HashAlgorithms.SHA1;

        /// <summary>
        /// The last time stamp got, or one to parse with ParseCMS.
        /// </summary>
        public TElClientTSPInfo TSPInfo { get; } = new TElClientTSPInfo();

        /// <summary>
        /// Requests a time stamp of the hash (made with HashAlgorithm). Returns 0 and the token
        /// (a CMS ContentInfo) in reply, or an error code 83969-83975: the server refused
        /// (its PKI status and failure bits are in serverResult and failureInfo), no reply, no
        /// URL or algorithm, no TSA certificate, a reply that does not parse or verify, a wrong
        /// imprint or nonce. Connection failures throw.
        /// </summary>
        public int Timestamp(byte[] hash, out int serverResult, out int failureInfo, out byte[] reply)
        {
            serverResult = 0;
            failureInfo = 0;
            reply = null;
            DerObjectIdentifier hashOid;
            try
            {
                hashOid = HashAlgorithms.GetOid(HashAlgorithm);
            }
            catch (ArgumentException)
            {
                return TSPErrors.NoParameters;
            }
            if (!HasParameters)
                return TSPErrors.NoParameters;
            TimeStampRequestGenerator generator = new TimeStampRequestGenerator();
            generator.SetCertReq(true);
            BigInteger nonce = new BigInteger(63, random);
            byte[] responseData = GetResponse(generator.Generate(hashOid, hash, nonce).GetEncoded());
            if (responseData == null || responseData.Length == 0)
                return TSPErrors.NoReply;
            TimeStampResponse response;
            try
            {
                response = new TimeStampResponse(responseData);
            }
            catch (Exception ex) when (ex is TspException || ex is IOException || ex is ArgumentException || ex is InvalidCastException)
            {
                return TSPErrors.WrongData;
            }
            serverResult = response.Status;
            failureInfo = response.GetFailInfo() != null ? response.GetFailInfo().IntValue : 0;
            TimeStampToken token = response.TimeStampToken;
            if (token == null)
                return TSPErrors.Aborted;
            TimeStampTokenInfo info = token.TimeStampInfo;
            if (!info.MessageImprintAlgOid.Equals(hashOid.Id) || !info.GetMessageImprintDigest().SequenceEqual(hash))
                return TSPErrors.WrongImprint;
            if (!IgnoreNonce && (info.Nonce == null || !nonce.Equals(info.Nonce)))
                return TSPErrors.WrongNonce;
            reply = token.GetEncoded();
            int parsed = TSPInfo.ParseCMS(reply);
            if (parsed == MessageErrors.NoCertificate)
                return TSPErrors.NoCertificates;
            return parsed == 0 ? 0 : TSPErrors.WrongData;
        }

        /// <summary>
        /// Time-stamps the data: its hash with HashAlgorithm goes to Timestamp.
        /// </summary>
        internal int TimestampData(byte[] data, out byte[] reply)
        {
            TElHashFunction hash = new TElHashFunction(HashAlgorithm, null);
            hash.Update(data);
            int serverResult, failureInfo;
            return Timestamp(hash.Finish(), out serverResult, out failureInfo, out reply);
        }

        /// <summary>
        /// True when the imprint is the hash.
        /// </summary>
        public bool ValidateImprint(int algorithm, byte[] hash, byte[] imprint)
        {
            return hash != null && imprint != null && hash.SequenceEqual(imprint);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Whether the subclass has what it needs to send a request.
        /// </summary>
        internal virtual bool HasParameters
        {
            get { return true; }
        }

        /// <summary>
        /// Whether the reply may carry another nonce than the request's.
        /// </summary>
        internal virtual bool IgnoreNonce
        {
            get { return false; }
        }

        /// <summary>
        /// Sends the DER request and returns the DER reply, or null when there is none.
        /// </summary>
        internal virtual byte[] GetResponse(byte[] request)
        {
            return null;
        }
    }

    public delegate void TSBTimestampNeededEvent(object Sender, Stream RequestStream, Stream ReplyStream, ref bool Succeeded);

    /// <summary>
    /// A client that hands the request to its OnTimestampNeeded handler for the reply.
    /// </summary>
    public class TElFileTSPClient : TElCustomTSPClient
    {
        public event TSBTimestampNeededEvent OnTimestampNeeded;

        /// <summary>
        /// Option 4: the reply comes from a request made elsewhere, so its nonce is not checked.
        /// </summary>
        public int Options { get; set; }

        internal override bool IgnoreNonce
        {
            get { return (Options & 4) != 0; }
        }

        internal override byte[] GetResponse(byte[] request)
        {
            if (OnTimestampNeeded == null)
                return null;
            using (MemoryStream requestStream = new MemoryStream(request, false))
            using (MemoryStream replyStream = new MemoryStream())
            {
                bool succeeded = false;
                OnTimestampNeeded(this, requestStream, replyStream, ref succeeded);
                return succeeded ? replyStream.ToArray() : null;
            }
        }
    }

    /// <summary>
    /// One time-stamp token: its time, imprint, certificates and signer.
    /// </summary>
    public class TElClientTSPInfo
    {
        TElX509Certificate signerCertificate;

        /// <summary>
        /// Reads a time-stamp token (a CMS ContentInfo over a TSTInfo; later bytes are ignored)
        /// and checks its signature with the certificate it holds. Returns 0; -1 when the data
        /// is no time-stamp token; 8198 for a damaged one, 8212 for an imprint algorithm other
        /// than SHA-1/256/384/512, 8194 when the signer's certificate is not included, 8204 when
        /// the signature does not verify.
        /// </summary>
        public int ParseCMS(byte[] data)
        {
            Time = default(DateTime);
            HashAlgorithm = 0;
            MessageImprint = null;
            signerCertificate = null;
            Certificates.Clear();

            CmsSignedData signedData;
            if (!SignedDataHelper.TryParse(data, out signedData) || signedData.SignedContent == null
                || !PkcsObjectIdentifiers.IdCTTstInfo.Equals(signedData.SignedContentType))
                return -1;
            SignerInformation signer;
            try
            {
                TstInfo info = TstInfo.GetInstance(Asn1Object.FromByteArray(SignedDataHelper.GetContent(signedData)));
                Time = info.GenTime.ToDateTime();
                HashAlgorithm = HashAlgorithms.FromOid(info.MessageImprint.HashAlgorithm.Algorithm);
                MessageImprint = info.MessageImprint.GetHashedMessage();
                signer = signedData.GetSignerInfos().GetSigners().First();
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is InvalidCastException || ex is InvalidOperationException)
            {
                return MessageErrors.InvalidFormat;
            }
            foreach (BcCertificate certificate in SignedDataHelper.GetCertificates(signedData))
            {
                TElX509Certificate added = TElX509Certificate.FromBouncyCastle(certificate);
                Certificates.Add(added, false);
                if (signerCertificate == null && signer.SignerID.Match(certificate))
                    signerCertificate = Certificates.get_Certificates(Certificates.Count - 1);
            }
            if (HashAlgorithm < 0)
                return MessageErrors.UnsupportedDigestAlgorithm;
            if (signerCertificate == null)
                return MessageErrors.NoCertificate;
            try
            {
                return signer.Verify(signerCertificate.Certificate) ? 0 : MessageErrors.InvalidSignature;
            }
            catch (Exception ex) when (ex is CmsException || ex is InvalidOperationException)
            {
                return MessageErrors.InvalidSignature;
            }
        }

        /// <summary>
        /// The token's imprint is the hash of the data.
        /// </summary>
        internal bool Covers(byte[] data)
        {
            TElHashFunction hash = new TElHashFunction(HashAlgorithm, null);
            hash.Update(data);
            return hash.Finish().SequenceEqual(MessageImprint);
        }

        /// <summary>
        /// The token's generation time (UTC); default(DateTime) before a token is parsed.
        /// </summary>
        public DateTime Time { get; private set; }

        public TElX509Certificate GetSignerCertificate()
        {
            return signerCertificate;
        }

        public TElMemoryCertStorage Certificates { get; } = new TElMemoryCertStorage();

        /// <summary>
        /// The library identifier of the imprint's hash algorithm.
        /// </summary>
        public int HashAlgorithm { get; private set; }

        public byte[] MessageImprint { get; private set; }
    }
}

namespace SBHTTPTSPClient
{
    /// <summary>
    /// A client that posts the request to URL (application/timestamp-query) through its HTTP
    /// client.
    /// </summary>
    public class TElHTTPTSPClient : SBTSPClient.TElCustomTSPClient
    {
        public SBHTTPSClient.TElHTTPSClient HTTPClient { get; set; }

        public string URL { get; set; }

        internal override bool HasParameters
        {
            get { return !string.IsNullOrEmpty(URL); }
        }

        internal override byte[] GetResponse(byte[] request)
        {
            return (HTTPClient ?? new SBHTTPSClient.TElHTTPSClient()).Post(URL, "application/timestamp-query", request);
        }
    }
}

namespace SBTSPCommon { internal static class NamespaceMarker { } }
namespace SBTSP { internal static class NamespaceMarker { } }
