/*
 * Declares an exception type whose two constructors pass a message, and optionally an inner
 * exception, to EncapsulatingException.
 */
using System;

namespace SecurePackLibrary
{
    public class CertIQException : EncapsulatingException
    {
        public CertIQException(string message) : base(message) { }
        public CertIQException(string message, Exception innerException) : base(message, innerException) { }
    }


}
