// Stand-in for SecureBlackbox (not available here): certificate storages. A storage is a list of
// certificates; Validate checks one certificate against the issuers in the list.
using System;
using System.Collections.Generic;
using Org.BouncyCastle.Asn1.X509;
using SBX509;

namespace SBCustomCertStorage
{
    public enum TSBCertificateValidity
    {
        cvOk,
        cvSelfSigned,
        cvInvalid,
        cvStorageError,
        cvChainUnvalidated
    }

    public class TElCustomCertStorage
    {
        // Reasons Validate reports in its flags.
        const int ReasonInvalidSignature = 16;
        const int ReasonNotYetValid = 4;
        const int ReasonExpired = 8;
        const int ReasonUnknownCA = 32;
        const int ReasonCAUnauthorized = 64;

        protected readonly List<TElX509Certificate> certificates = new List<TElX509Certificate>();

        public int Count
        {
            get { return certificates.Count; }
        }

        public IList<TElX509Certificate> Certificates
        {
            get { return certificates.AsReadOnly(); }
        }

        public TElX509Certificate get_Certificates(int index)
        {
            return certificates[index];
        }

        /// <summary>
        /// Adds the certificate; with copyPrivateKey false, the stored copy has no private key.
        /// </summary>
        public void Add(TElX509Certificate certificate, bool copyPrivateKey)
        {
            if (copyPrivateKey)
            {
                certificates.Add(certificate);
            }
            else
            {
                TElX509Certificate copy = new TElX509Certificate();
                copy.LoadFromBuffer(certificate.CertificateBinary);
                certificates.Add(copy);
            }
        }

        public void Clear()
        {
            certificates.Clear();
        }

        public bool IsPresent(TElX509Certificate certificate)
        {
            return IndexOf(certificate) >= 0;
        }

        /// <summary>
        /// The index of the certificate whose subject is the issuer of the given one; among
        /// several, the one whose key verifies its signature. A self-signed certificate in the
        /// storage is its own issuer. -1 when there is none.
        /// </summary>
        public int GetIssuerCertificate(TElX509Certificate certificate)
        {
            int byName = -1;
            X509Name issuer = certificate.Certificate.IssuerDN;
            for (int i = 0; i < certificates.Count; i++)
            {
                if (!certificates[i].Certificate.SubjectDN.Equivalent(issuer))
                    continue;
                if (certificate.IsSignedBy(certificates[i]))
                    return i;
                if (byName < 0)
                    byName = i;
            }
            return byName;
        }

        /// <summary>
        /// Checks the certificate at validityMoment: its time, and its signature by its issuer in
        /// this storage (or by itself when self-signed). Reasons are set as bits: 4 not yet valid,
        /// 8 expired, 16 bad signature, 32 issuer not in the storage, 64 issuer may not sign
        /// certificates. The issuer's own validity is left to the caller.
        /// </summary>
        public TSBCertificateValidity Validate(TElX509Certificate certificate, ref int reason, DateTime validityMoment)
        {
            reason = 0;
            if (validityMoment < certificate.ValidFrom)
                reason |= ReasonNotYetValid;
            if (validityMoment > certificate.ValidTo)
                reason |= ReasonExpired;
            bool selfSigned = certificate.Certificate.SubjectDN.Equivalent(certificate.Certificate.IssuerDN);
            if (selfSigned)
            {
                if (!certificate.IsSignedBy(certificate))
                    reason |= ReasonInvalidSignature;
                return reason == 0 ? TSBCertificateValidity.cvSelfSigned : TSBCertificateValidity.cvInvalid;
            }
            int issuerIndex = GetIssuerCertificate(certificate);
            if (issuerIndex < 0)
            {
                reason |= ReasonUnknownCA;
            }
            else
            {
                TElX509Certificate issuer = certificates[issuerIndex];
                if (!certificate.IsSignedBy(issuer))
                    reason |= ReasonInvalidSignature;
                bool[] keyUsage = issuer.Certificate.GetKeyUsage();
                if (keyUsage != null && !keyUsage[5])
                    reason |= ReasonCAUnauthorized;
            }
            return reason == 0 ? TSBCertificateValidity.cvOk : TSBCertificateValidity.cvInvalid;
        }

        int IndexOf(TElX509Certificate certificate)
        {
            byte[] binary = certificate.CertificateBinary;
            for (int i = 0; i < certificates.Count; i++)
            {
                byte[] other = certificates[i].CertificateBinary;
                if (other.Length == binary.Length && System.Linq.Enumerable.SequenceEqual(other, binary))
                    return i;
            }
            return -1;
        }
    }

    public class TElMemoryCertStorage : TElCustomCertStorage
    {
    }
}
