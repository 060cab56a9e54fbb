/*
 * Defines a separate verification failure that callers can catch by itself or together with other
 * GeneralVerificationException errors, with or without a wrapped cause.
 */
namespace SecurePackLibrary.Verification
{
    using System;

    public class SigVerificationException : GeneralVerificationException
    {
        public SigVerificationException(string message) : base(message)
        {
        }

        public SigVerificationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
