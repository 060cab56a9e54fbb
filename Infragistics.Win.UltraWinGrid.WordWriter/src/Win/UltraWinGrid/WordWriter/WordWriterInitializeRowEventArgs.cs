using System;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.InitializeRow"/> event.
	/// </summary>
	public class WordWriterInitializeRowEventArgs : EventArgs
	{
		/// <summary>
		/// The row and params are fixed at construction; only the skip flags can change.
		/// </summary>
		private UltraGridRow row;
		/// <summary>
		/// This is the exporter's own params object, not a copy, so setting the Skip and Terminate
		/// properties below steers the running export directly.
		/// </summary>
		private ProcessRowParams processRowParams;
		/// <summary>
		/// Unlike the other flags, this one lives only on the event args, so the exporter has to
		/// read it back after the event is raised.
		/// </summary>
		private bool skipRow;

		/// <summary>
		/// Initializes a new <see cref="WordWriterInitializeRowEventArgs"/> instance.
		/// </summary>
		/// <param name="exporterHelper">The <see cref="UltraGridWordWriter"/> calling this method.</param>
		/// <param name="processRowParams">Flags controling the export process being performed.</param>
		/// <param name="row">The <see cref="UltraGridRow"/> being processed.</param>
		internal WordWriterInitializeRowEventArgs(UltraGridExporterHelper exporterHelper, ProcessRowParams processRowParams, UltraGridRow row)
		{
			this.row = row;
			this.processRowParams = processRowParams;
			// Rows are exported unless a handler opts out.
			this.skipRow = false;
		}

		/// <summary>
		/// Returns the <see cref="UltraGridRow"/> being processed.
		/// </summary>
		public UltraGridRow Row
		{
			get { return this.row; }
		}

		/// <summary>
		/// Returns or sets a value indicating if the row being processed should be skipped.
		/// </summary>
		/// <value><b>true</b> to skip exporting this row</value>
		public bool SkipRow
		{
			get { return this.skipRow; }
			set { this.skipRow = value; }
		}

		/// <summary>
		/// Indicates whether the descendants of the <see cref="Row"/> being processed should be skipped.
		/// </summary>
		public bool SkipDescendants
		{
			get { return this.processRowParams.SkipDescendants; }
			// Writes straight through to the shared params object.
			set { this.processRowParams.SkipDescendants = value; }
		}

		/// <summary>
		/// Indicates whether the siblings of the <see cref="Row"/> being processed should be skipped.
		/// </summary>
		public bool SkipSiblings
		{
			get { return this.processRowParams.SkipSiblings; }
			set { this.processRowParams.SkipSiblings = value; }
		}

		/// <summary>
		/// Indicates whether the entire export process should be terminated.
		/// </summary>
		public bool TerminateExport
		{
			get { return this.processRowParams.TerminateExport; }
			// Writes straight through to the shared params object, so the exporter sees the
			// request to stop as soon as the handler returns.
			set { this.processRowParams.TerminateExport = value; }
		}
	}
}
