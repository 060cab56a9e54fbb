/*
 * Exception whose instances can announce themselves through one static event when
 * EventExceptionAppeared is called, separately from being thrown.
 */
using System;

namespace SecurePackLibrary
{
    public class EncapsulatingException : Exception
    {

        #region Constructor

        public EncapsulatingException(string message) : base(message)
        {
        }

        public EncapsulatingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion

        #region EventHandler

        public delegate void ExceptionAppearedEventHandler(object sender, EncapsulatingExceptionEventArgs e);

        /// <summary>
        /// Static, so one subscriber list is shared by every instance.
        /// </summary>
        public static event ExceptionAppearedEventHandler ExceptionAppeared;

        public void EventExceptionAppeared()
        { 
            // The null-conditional call does nothing when no handler is subscribed.
            ExceptionAppeared?.Invoke(this, new EncapsulatingExceptionEventArgs(this));
        }

        #endregion
    }
}
