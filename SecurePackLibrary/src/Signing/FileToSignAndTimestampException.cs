using System;

namespace SecurePackLibrary.Signing
{
    /// <summary>
    /// Describes an exception that can be thrown if the file that is being signed and timestamped was already signed.
    /// </summary>
    public class FileToSignAndTimestampException : MultipleSigningException
    {
        #region Class constructors
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public FileToSignAndTimestampException(string message) : base(message)
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public FileToSignAndTimestampException(string message, Exception innerException) : base(message, innerException)
        {
        }
        #endregion
    }
}
