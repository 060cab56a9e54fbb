using System;
using Infragistics.Documents.Word;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany an <see cref="UltraGridWordWriter.ExportStarted"/> event.
	/// </summary>
	public class ExportStartedEventArgs : EventArgs
	{
		/// <summary>
		/// The three fields are set only in the constructor and exposed read-only, so handlers can
		/// inspect them but cannot swap them.
		/// </summary>
		private UltraGridLayout layout;
		private RowsCollection rows;
		private WordDocumentWriter wordDocumentWriter;

		/// <summary>
		/// Initializes a new <see cref="ExportStartedEventArgs"/> instance.
		/// </summary>
		/// <param name="layout">The <see cref="UltraGridLayout"/> object to be exported.</param>
		/// <param name="rows">The <see cref="RowsCollection"/> to exported.</param>
		/// <param name="wordDocumentWriter">The <see cref="WordDocumentWriter"/> just created by the export process.</param>
		public ExportStartedEventArgs(UltraGridLayout layout, RowsCollection rows, WordDocumentWriter wordDocumentWriter)
		{
			// No null checks are made; whatever the exporter passes is handed to handlers
			// unchanged.
			this.layout = layout;
			this.rows = rows;
			this.wordDocumentWriter = wordDocumentWriter;
		}

		/// <summary>
		/// Returns the <see cref="UltraGridLayout"/> object to be exported.
		/// </summary>
		public UltraGridLayout Layout
		{
			get { return this.layout; }
		}

		/// <summary>
		/// Returns the <see cref="RowsCollection"/> to be exported.
		/// </summary>
		public RowsCollection Rows
		{
			get { return this.rows; }
		}

		/// <summary>
		/// Returns the <see cref="WordDocumentWriter"/> just created by the export process.
		/// </summary>
		public WordDocumentWriter WordDocumentWriter
		{
			// Handlers may write to this writer here, for example to add content before the grid
			// tables are written.
			get { return this.wordDocumentWriter; }
		}
	}
}
