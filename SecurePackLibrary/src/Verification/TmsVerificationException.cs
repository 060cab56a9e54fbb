/*
 * Defines another GeneralVerificationException subtype, so this failure can be caught apart from
 * its siblings or through the shared base type.
 */
namespace SecurePackLibrary.Verification
{
    using System;

    public class TmsVerificationException : GeneralVerificationException
    {
        public TmsVerificationException(string message) : base(message)
        {
        }

        public TmsVerificationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
