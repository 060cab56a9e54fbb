using System;

namespace SecurePackLibrary.Verification
{
	/// <summary>
	/// Thrown when more than one verification step failed for a specific file.
	/// </summary>
	public class MultipleVerificationException : EncapsulatingException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MultipleVerificationException"/> class.
		/// </summary>
		/// <param name="message">The message of the exception.</param>
		public MultipleVerificationException(string message) : base(message)
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MultipleVerificationException"/> class.
		/// </summary>
		/// <param name="message">The message of the exception.</param>
		/// <param name="innerException">The inner exception.</param>
		public MultipleVerificationException(string message, Exception innerException) : base(message, innerException)
		{

		}
	}
}
