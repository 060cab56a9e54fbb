/*
 * Exception type deriving from GeneralVerificationException; its constructors only forward the
 * message to the base.
 */
using System;

namespace SecurePackLibrary.Verification
{
    public class CertValidationException : GeneralVerificationException
    {
        public CertValidationException(string message) : base(message)
        {
        }
        /// <summary>
        /// Also keeps the underlying exception as the inner cause.
        /// </summary>
        public CertValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
