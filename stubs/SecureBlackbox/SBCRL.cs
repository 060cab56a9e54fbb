// Stand-in for SecureBlackbox (not available here): certificate revocation lists, parsed and
// checked with BouncyCastle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Org.BouncyCastle.X509;
using SBPKCS7;
using SBX509;

namespace SBCRL
{
    public class TElCertificateRevocationList
    {
        // Result codes of the load and validate calls.
        const int ErrorInvalidFormat = 0x2201;
        const int ErrorNotSignedByCertificate = 0x2203;
        const int ErrorInvalidSignature = 0x2204;
        const int ErrorCertificateNotSpecified = 0x2207;

        X509Crl crl;
        readonly List<TElRevocationItem> items = new List<TElRevocationItem>();

        /// <summary>
        /// Loads a DER CRL from count bytes of the stream (0: to its end). Returns 0, or 0x2201
        /// when the data is no CRL.
        /// </summary>
        public int LoadFromStream(Stream stream, int count)
        {
            byte[] data = SignedDataHelper.Read(stream, count);
            if (data.Length == 0 || data[0] != 0x30)
                return ErrorInvalidFormat;
            return Load(data);
        }

        /// <summary>
        /// Loads a PEM ("-----BEGIN X509 CRL-----") CRL; the password is not used.
        /// </summary>
        public int LoadFromStreamPEM(Stream stream, string password, int count)
        {
            string text = Encoding.ASCII.GetString(SignedDataHelper.Read(stream, count));
            if (text.IndexOf("-----BEGIN", StringComparison.Ordinal) < 0)
                return ErrorInvalidFormat;
            return Load(Encoding.ASCII.GetBytes(text));
        }

        public DateTime ThisUpdate
        {
            get { return crl.ThisUpdate; }
        }

        /// <summary>
        /// DateTime.MinValue when the CRL names no next update.
        /// </summary>
        public DateTime NextUpdate
        {
            get { return crl.NextUpdate.HasValue ? crl.NextUpdate.Value : DateTime.MinValue; }
        }

        /// <summary>
        /// The index of the entry for the certificate's serial number, or -1 when it is not
        /// listed or the CRL is from another issuer.
        /// </summary>
        public int IndexOf(TElX509Certificate certificate)
        {
            if (!crl.IssuerDN.Equivalent(certificate.Certificate.IssuerDN))
                return -1;
            for (int i = 0; i < items.Count; i++)
                if (items[i].Entry.SerialNumber.Equals(certificate.Certificate.SerialNumber))
                    return i;
            return -1;
        }

        public TElRevocationItem get_Items(int index)
        {
            return items[index];
        }

        /// <summary>
        /// Checks that the certificate issued and signed the CRL: 0, 0x2203 when another issuer
        /// signed it, 0x2204 when the signature does not verify.
        /// </summary>
        public int Validate(TElX509Certificate certificate)
        {
            if (certificate == null)
                return ErrorCertificateNotSpecified;
            if (!crl.IssuerDN.Equivalent(certificate.Certificate.SubjectDN))
                return ErrorNotSignedByCertificate;
            try
            {
                crl.Verify(certificate.Certificate.GetPublicKey());
                return 0;
            }
            catch (Exception)
            {
                return ErrorInvalidSignature;
            }
        }

        int Load(byte[] data)
        {
            X509Crl parsed;
            try
            {
                parsed = new X509CrlParser().ReadCrl(data);
            }
            catch (Exception)
            {
                return ErrorInvalidFormat;
            }
            if (parsed == null)
                return ErrorInvalidFormat;
            crl = parsed;
            items.Clear();
            var entries = crl.GetRevokedCertificates();
            if (entries != null)
                foreach (X509CrlEntry entry in entries)
                    items.Add(new TElRevocationItem(entry));
            return 0;
        }
    }

    public class TElRevocationItem
    {
        internal readonly X509CrlEntry Entry;

        internal TElRevocationItem(X509CrlEntry entry)
        {
            Entry = entry;
        }

        public DateTime RevocationDate
        {
            get { return Entry.RevocationDate; }
        }
    }
}
