using System;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany an <see cref="UltraGridWordWriter.ExportEnded"/> event.
	/// </summary>
	public class ExportEndedEventArgs : EventArgs
	{
		/// <summary>
		/// Only reports the outcome; no writer is passed, because the document is complete by this
		/// point.
		/// </summary>
		private bool cancelled;

		public ExportEndedEventArgs(bool cancelled)
		{
			this.cancelled = cancelled;
		}

		public bool Canceled
		{
			get { return this.cancelled; }
		}
	}
}
