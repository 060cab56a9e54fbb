using System;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany an <see cref="UltraGridWordWriter.ExportEnding"/> event.
	/// </summary>
	public class ExportEndingEventArgs : EventArgs
	{
		/// <summary>
		/// Raised before ExportEnded while the writer is still usable, so handlers can add trailing
		/// content.
		/// </summary>
		private bool cancelled;
		private Infragistics.Documents.Word.WordDocumentWriter wordDocumentWriter;

		/// <summary>
		/// Both values are fixed at construction; this args class cannot change whether the export
		/// is treated as cancelled.
		/// </summary>
		public ExportEndingEventArgs(bool cancelled, Infragistics.Documents.Word.WordDocumentWriter wordDocumentWriter)
		{
			this.cancelled = cancelled;
			this.wordDocumentWriter = wordDocumentWriter;
		}

		/// <summary>
		/// Indicates if the export process was canceled.
		/// </summary>
		public bool Canceled
		{
			get { return this.cancelled; }
		}

		/// <summary>
		/// Returns the <see cref="WordDocumentWriter"/> that was populated by the export process.
		/// </summary>
		public Infragistics.Documents.Word.WordDocumentWriter WordDocumentWriter
		{
			get { return this.wordDocumentWriter; }
		}
	}
}
