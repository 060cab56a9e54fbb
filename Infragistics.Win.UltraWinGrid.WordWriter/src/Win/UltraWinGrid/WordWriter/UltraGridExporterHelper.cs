using System;
using System.Collections.Generic;
using Infragistics.Documents.Word;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// Bridges the grid's export calls to the word writer. One helper exists per export, so the
	/// per-export state lives here.
	/// </summary>
	internal class UltraGridExporterHelper : IUltraGridExporterAsynch, IUltraGridExporter
	{
		private UltraGridWordWriter ultraGridWordWriter;
		private bool wordDocumentWriterWasCreatedByExporter;
		private Stack<ExportedGridRowInfo> exportedGridRowInfoStack;

		public UltraGridExporterHelper(UltraGridWordWriter ultraGridWordWriter, bool wordDocumentWriterWasCreatedByExporter)
		{
			// Every interface call forwards to this writer, so it must not be null.
			if (ultraGridWordWriter == null)
				throw new ArgumentNullException("ultraGridWordWriter");

			this.ultraGridWordWriter = ultraGridWordWriter;
			// Records whether the exporter made the writer itself, which affects who should close
			// it at the end.
			this.wordDocumentWriterWasCreatedByExporter = wordDocumentWriterWasCreatedByExporter;
		}

		/// <summary>
		/// Tracks the chain of rows currently being exported; created on first use.
		/// </summary>
		internal Stack<ExportedGridRowInfo> ExportedGridRowInfoStack
		{
			get
			{
				if (this.exportedGridRowInfoStack == null)
					this.exportedGridRowInfoStack = new Stack<ExportedGridRowInfo>();

				return this.exportedGridRowInfoStack;
			}
		}

		internal bool WordDocumentWriterWasCreatedByExporter
		{
			get { return this.wordDocumentWriterWasCreatedByExporter; }
		}

		#region IUltraGridExporter Members

		void IUltraGridExporter.BeginExport(UltraGridLayout exportLayout, RowsCollection rows)
		{
			// Each interface call passes this helper along so the writer can reach the per-export
			// state.
			this.ultraGridWordWriter.BeginExportInternal(this, exportLayout, rows);
		}

		void IUltraGridExporter.ProcessRow(UltraGridRow row, ProcessRowParams processRowParams)
		{
			this.ultraGridWordWriter.ProcessGridRowInternal(this, row, processRowParams);
		}

		void IUltraGridExporter.EndExport(bool cancelled)
		{
			this.ultraGridWordWriter.EndExportInternal(this, cancelled);
		}

		string IUltraGridExporterAsynch.ExportDocumentType
		{
			// Looks the text up in the shared string resources, not in this assembly's own
			// resources.
			get { return Infragistics.Shared.SR.GetString("AsynchronousExportDocumentType"); }
		}

		void IUltraGridExporterAsynch.InitializeExportLayout(UltraGridLayout exportLayout)
		{
			this.ultraGridWordWriter.InitializeExportLayoutInternal(exportLayout);
		}

		/// <summary>
		/// Read from the writer on each access, so it reflects the writer's current setting.
		/// </summary>
		bool IUltraGridExporterAsynch.ShouldAutoSizeColumns
		{
			get { return this.ultraGridWordWriter.AutoSizeColumns; }
		}

		#endregion
	}
}
