/*
 * Declares a signing exception whose two constructors pass a message, and optionally an inner
 * exception, to EncapsulatingException.
 */
using System;

namespace SecurePackLibrary.Signing
{
    #region Exceptions

    public class MultipleSigningException : EncapsulatingException
    {
        public MultipleSigningException(string message) : base(message) { }

        public MultipleSigningException(string message, Exception innerException) : base(message, innerException) { }
    }

    #endregion
}
