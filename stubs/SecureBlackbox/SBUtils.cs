// Stand-in for SecureBlackbox (not available here): the general helpers the program calls
// (licence key, digest to text, constants, string and random helpers) and the namespaces the
// program imports without taking anything from them.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SBUtils
{
    public static class __Global
    {
        /// <summary>
        /// Takes the key the program passes; the stand-in makes no key and checks none.
        /// </summary>
        public static void SetLicenseKey(string key)
        {
        }

        /// <summary>
        /// A 20-byte digest as hex without separators, lower case when asked.
        /// </summary>
        public static string DigestToStr160(byte[] digest, bool lowerCase)
        {
            StringBuilder sb = new StringBuilder(digest.Length * 2);
            foreach (byte b in digest)
                sb.Append(b.ToString(lowerCase ? "x2" : "X2"));
            return sb.ToString();
        }
    }

    /// <summary>
    /// Thrown when a value can't be converted, e.g. a host name or port the time-stamp client
    /// can't use.
    /// </summary>
    public class EConvertError : Exception
    {
        public EConvertError(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace SBConstants
{
    public static class Unit
    {
        public const int SB_ERROR_OK = 0;
    }
}

namespace SBStrUtils
{
    public static class __Global
    {
        public static string IntToStr(long value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace SBRandom
{
    public static class __Global
    {
        static readonly RandomNumberGenerator rng = RandomNumberGenerator.Create();

        /// <summary>
        /// A random number from 0 to max - 1.
        /// </summary>
        public static uint SBRndGenerate(uint max)
        {
            byte[] buf = new byte[4];
            lock (rng)
                rng.GetBytes(buf);
            return BitConverter.ToUInt32(buf, 0) % max;
        }
    }
}

// Namespaces the program imports but takes nothing from. A namespace exists only with a type
// in it, so each holds one empty internal class.
namespace SBArrayUtils { internal static class NamespaceMarker { } }
namespace SBUtilsCore { internal static class NamespaceMarker { } }
namespace SBSharedResource { internal static class NamespaceMarker { } }
namespace SBPublicKeyCrypto { internal static class NamespaceMarker { } }
namespace SBMIMECommon { internal static class NamespaceMarker { } }
