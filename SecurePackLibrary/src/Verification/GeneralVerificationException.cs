using System;

namespace SecurePackLibrary.Verification
{
	/// <summary>
	/// Any exception that is thrown by a verification mechanism.
	/// </summary>
	public abstract class GeneralVerificationException : FileVerificationException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralVerificationException"/> class.
		/// </summary>
		/// <param name="message">The message of the exception.</param>
		public GeneralVerificationException(string message) : base(message)
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralVerificationException"/> class.
		/// </summary>
		/// <param name="message">The message of the exception.</param>
		/// <param name="innerException">An inner exception that was encapsulated by this one.</param>
		public GeneralVerificationException(string message, Exception innerException) : base(message, innerException)
		{

		}
	}
}
