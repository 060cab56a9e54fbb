/*
 * Declares a subclass of MultipleVerificationException whose two constructors only pass a message,
 * and optionally an inner exception, to the base.
 */
using System;

namespace SecurePackLibrary.Verification
{
    public class FileVerificationException : MultipleVerificationException
    {
        public FileVerificationException(String message) : base(message) { }

        public FileVerificationException(String message, Exception innerException) : base(message, innerException) { }
    }
}
