// Stand-in for SecureBlackbox (not available here): hashing by the library's numeric algorithm
// identifiers, handed on to BouncyCastle digests.
using System;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.Oiw;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using SBCryptoProv;

namespace SBHashFunction
{
    public class TElHashFunction
    {
        readonly IDigest digest;

        /// <summary>
        /// The one constructor: callers pass a bare null provider.
        /// </summary>
        public TElHashFunction(int algorithm, TElCustomCryptoProvider cryptoProvider)
        {
            digest = DigestUtilities.GetDigest(HashAlgorithms.GetOid(algorithm));
        }

        public void Update(byte[] buffer)
        {
            digest.BlockUpdate(buffer, 0, buffer.Length);
        }

        public void Update(byte[] buffer, int offset, int count)
        {
            digest.BlockUpdate(buffer, offset, count);
        }

        public byte[] Finish()
        {
            byte[] result = new byte[digest.GetDigestSize()];
            digest.DoFinal(result, 0);
            return result;
        }
    }

    /// <summary>
    /// The library's hash identifiers the program uses (SHA-1, SHA-256, SHA-384, SHA-512) and
    /// their OIDs.
    /// </summary>
    internal static class HashAlgorithms
    {
        public const int SHA1 = 28929;
        public const int SHA256 = 28932;
        public const int SHA384 = 28933;
        public const int SHA512 = 28934;

        public static DerObjectIdentifier GetOid(int algorithm)
        {
            switch (algorithm)
            {
                case SHA1:
                    return OiwObjectIdentifiers.IdSha1;
                case SHA256:
                    return NistObjectIdentifiers.IdSha256;
                case SHA384:
                    return NistObjectIdentifiers.IdSha384;
                case SHA512:
                    return NistObjectIdentifiers.IdSha512;
                default:
                    throw new ArgumentException("Unsupported hash algorithm " + algorithm);
            }
        }

        /// <summary>
        /// The identifier of a digest OID; -1 for one the program does not use.
        /// </summary>
        public static int FromOid(DerObjectIdentifier oid)
        {
            if (OiwObjectIdentifiers.IdSha1.Equals(oid))
                return SHA1;
            if (NistObjectIdentifiers.IdSha256.Equals(oid))
                return SHA256;
            if (NistObjectIdentifiers.IdSha384.Equals(oid))
                return SHA384;
            if (NistObjectIdentifiers.IdSha512.Equals(oid))
                return SHA512;
            return -1;
        }
    }
}

namespace SBCryptoProv
{
    /// <summary>
    /// A crypto provider; the stand-in uses BouncyCastle, so callers pass null.
    /// </summary>
    public class TElCustomCryptoProvider
    {
    }

    public class TElCustomCryptoProviderManager
    {
    }
}
