// Stand-in for SecureBlackbox (not available here): the X.509 certificate class, parsed with
// BouncyCastle; a private key comes from a PFX file or from the .NET store.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using SBX509Ext;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace SBX509
{
    public class TElX509Certificate
    {
        BcCertificate cert;
        byte[] binary;
        AsymmetricKeyParameter privateKey;
        X509Certificate2 storeCertificate;
        TElX509CertificateExtensions extensions;

        /// <summary>
        /// Loads a DER (or PEM) certificate; data that is no certificate throws.
        /// </summary>
        public void LoadFromBuffer(byte[] buffer)
        {
            BcCertificate parsed = new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(buffer);
            if (parsed == null)
                throw new ArgumentException("Invalid certificate data");
            SetCertificate(parsed, null);
        }

        /// <summary>
        /// Loads the first certificate with a private key from a PKCS#12 file. Returns 0, or a
        /// non-zero code when the data or password is wrong.
        /// </summary>
        public int LoadFromBufferPFX(byte[] buffer, string password)
        {
            Pkcs12Store store;
            try
            {
                store = new Pkcs12StoreBuilder().Build();
                store.Load(new MemoryStream(buffer), (password ?? string.Empty).ToCharArray());
            }
            catch (Exception)
            {
                return ErrorInvalidPFX;
            }
            foreach (string alias in store.Aliases)
            {
                if (store.IsKeyEntry(alias))
                {
                    SetCertificate(store.GetCertificate(alias).Certificate, store.GetKey(alias).Key);
                    return 0;
                }
            }
            foreach (string alias in store.Aliases)
            {
                if (store.IsCertificateEntry(alias))
                {
                    SetCertificate(store.GetCertificate(alias).Certificate, null);
                    return 0;
                }
            }
            return ErrorInvalidPFX;
        }

        const int ErrorInvalidPFX = 0x1D01;

        public void SaveToStream(Stream stream)
        {
            stream.Write(binary, 0, binary.Length);
        }

        public TName SubjectName
        {
            get { return new TName(cert.SubjectDN); }
        }

        public TName IssuerName
        {
            get { return new TName(cert.IssuerDN); }
        }

        /// <summary>
        /// The serial number as big-endian bytes, as DER stores it.
        /// </summary>
        public byte[] SerialNumber
        {
            get { return cert.SerialNumber.ToByteArray(); }
        }

        public DateTime ValidFrom
        {
            get { return cert.NotBefore; }
        }

        public DateTime ValidTo
        {
            get { return cert.NotAfter; }
        }

        public byte[] GetHashSHA1()
        {
            using (SHA1 sha1 = SHA1.Create())
                return sha1.ComputeHash(binary);
        }

        public byte[] CertificateBinary
        {
            get { return (byte[])binary.Clone(); }
        }

        /// <summary>
        /// Subject and issuer are the same name and the certificate's own key verifies it.
        /// </summary>
        public bool SelfSigned
        {
            get { return cert.SubjectDN.Equivalent(cert.IssuerDN) && IsSignedBy(this); }
        }

        public TElX509CertificateExtensions Extensions
        {
            get
            {
                if (extensions == null)
                    extensions = new TElX509CertificateExtensions(cert);
                return extensions;
            }
        }

        internal BcCertificate Certificate
        {
            get { return cert; }
        }

        /// <summary>
        /// The private key, read from the .NET store on first use for a store certificate; null
        /// when there is none.
        /// </summary>
        internal AsymmetricKeyParameter PrivateKey
        {
            get
            {
                if (privateKey == null && storeCertificate != null && storeCertificate.HasPrivateKey)
                {
                    try
                    {
                        AsymmetricAlgorithm key = storeCertificate.PrivateKey;
                        privateKey = key is RSA ? DotNetUtilities.GetRsaKeyPair((RSA)key).Private
                            : key is DSA ? DotNetUtilities.GetDsaKeyPair((DSA)key).Private : null;
                    }
                    catch (Exception ex) when (ex is CryptographicException || ex is NotSupportedException)
                    {
                        // A key the store can't hand out counts as none.
                    }
                }
                return privateKey;
            }
        }

        /// <summary>
        /// The .NET certificate, with the private key when there is one (e.g. a TLS client
        /// certificate).
        /// </summary>
        internal X509Certificate2 ToX509Certificate2()
        {
            if (storeCertificate != null)
                return storeCertificate;
            if (privateKey == null)
                return new X509Certificate2(binary);
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("key", new AsymmetricKeyEntry(privateKey), new[] { new X509CertificateEntry(cert) });
            string password = Guid.NewGuid().ToString("N");
            using (MemoryStream pfx = new MemoryStream())
            {
                store.Save(pfx, password.ToCharArray(), new SecureRandom());
                return new X509Certificate2(pfx.ToArray(), password, X509KeyStorageFlags.Exportable);
            }
        }

        internal bool IsSignedBy(TElX509Certificate issuer)
        {
            try
            {
                cert.Verify(issuer.cert.GetPublicKey());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static TElX509Certificate FromBouncyCastle(BcCertificate certificate)
        {
            TElX509Certificate result = new TElX509Certificate();
            result.SetCertificate(certificate, null);
            return result;
        }

        internal static TElX509Certificate FromStore(X509Certificate2 certificate)
        {
            TElX509Certificate result = new TElX509Certificate();
            result.SetCertificate(new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(certificate.RawData), null);
            result.storeCertificate = certificate;
            return result;
        }

        void SetCertificate(BcCertificate certificate, AsymmetricKeyParameter key)
        {
            cert = certificate;
            binary = certificate.GetEncoded();
            privateKey = key;
            storeCertificate = null;
            extensions = null;
        }
    }

    /// <summary>
    /// The parts of a distinguished name the program reads; a missing part is "".
    /// </summary>
    public class TName
    {
        readonly X509Name name;

        internal TName(X509Name name)
        {
            this.name = name;
        }

        public string CommonName { get { return Get(X509Name.CN); } }
        public string Organization { get { return Get(X509Name.O); } }
        public string OrganizationUnit { get { return Get(X509Name.OU); } }
        public string EMailAddress { get { return Get(X509Name.EmailAddress); } }
        public string Country { get { return Get(X509Name.C); } }

        string Get(DerObjectIdentifier oid)
        {
            var values = name.GetValueList(oid);
            return values.Count > 0 ? values[0] : string.Empty;
        }
    }
}
