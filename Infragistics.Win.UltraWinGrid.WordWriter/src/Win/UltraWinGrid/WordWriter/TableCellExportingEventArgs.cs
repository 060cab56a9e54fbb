using System;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// The base class for the parameters that accompany the <see cref="UltraGridWordWriter.CellExporting"/>,
	/// <see cref="UltraGridWordWriter.HeaderCellExporting"/>, and <see cref="UltraGridWordWriter.SummaryCellExporting"/> events.
	/// </summary>
	public abstract class TableCellExportingEventArgs : EventArgs
	{
		/// <summary>
		/// The value is filled in lazily, so handlers that never read or set ExportValue do not
		/// cause the source value to be computed.
		/// </summary>
		private object exportValue;
		/// <summary>
		/// This flag is needed because null is a legal export value; it tells "set to null" apart
		/// from "not yet set".
		/// </summary>
		private bool isExportValueSet;
		private WordTableCellSettings wordTableCellSettings;

		/// <summary>
		/// Each subclass supplies its own source: the cell value, the header caption or the summary
		/// text.
		/// </summary>
		internal abstract object GetInitialExportValue { get; }

		/// <summary>
		/// Initializes a new <see cref="TableCellExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="wordTableCellSettings">See <see cref="WordTableCellSettings"/>.</param>
		public TableCellExportingEventArgs(WordTableCellSettings wordTableCellSettings)
		{
			this.wordTableCellSettings = wordTableCellSettings;
		}

		/// <summary>
		/// Returns or sets the value that will be written to the table cell.
		/// </summary>
		public object ExportValue
		{
			get
			{
				// The first read fetches the initial value and stores it through the setter. That
				// marks it as set, so later reads return the same object.
				if (this.isExportValueSet == false)
					this.ExportValue = this.GetInitialExportValue;

				return this.exportValue;
			}
			set
			{
				// Any value, including null, counts as set once assigned.
				this.exportValue = value;
				this.isExportValueSet = true;
			}
		}

		/// <summary>
		/// Returns the <see cref="WordTableCellSettings"/> that control how the table cell is written.
		/// </summary>
		public WordTableCellSettings WordTableCellSettings
		{
			get { return this.wordTableCellSettings; }
		}

		/// <summary>
		/// Lets the exporter tell whether a handler or a read has fixed the value, or whether it
		/// can fall back to the source.
		/// </summary>
		internal bool IsExportValueSet
		{
			get { return this.isExportValueSet; }
		}
	}

	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.CellExporting"/>,
	/// <see cref="UltraGridWordWriter.HeaderCellExporting"/>, and <see cref="UltraGridWordWriter.SummaryCellExporting"/> events.
	/// </summary>
	public class CellExportingEventArgs : TableCellExportingEventArgs
	{
		private UltraGridRow gridRow;
		private UltraGridColumn gridColumn;

		/// <summary>
		/// Initializes a new <see cref="CellExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="gridRow">See <see cref="GridRow"/>.</param>
		/// <param name="gridColumn">See <see cref="GridColumn"/>.</param>
		/// <param name="wordTableCellSettings">See <see cref="TableCellExportingEventArgs.WordTableCellSettings"/>.</param>
		public CellExportingEventArgs(UltraGridRow gridRow, UltraGridColumn gridColumn, WordTableCellSettings wordTableCellSettings)
			: base(wordTableCellSettings)
		{
			this.gridRow = gridRow;
			this.gridColumn = gridColumn;
		}

		/// <summary>
		/// Returns the <see cref="UltraGridRow"/> that contains the <see cref="GridColumn"/>.
		/// </summary>
		public UltraGridRow GridRow
		{
			get { return this.gridRow; }
		}

		/// <summary>
		/// Returns the <see cref="UltraGridColumn"/> of the <see cref="GridRow"/> that is being processed.
		/// </summary>
		public UltraGridColumn GridColumn
		{
			get { return this.gridColumn; }
		}

		/// <summary>
		/// Returns the value in the <see cref="GridRow"/> for <see cref="GridColumn"/>.
		/// </summary>
		public object CellValue
		{
			// Read fresh from the row on every access; it is not cached and is not changed by
			// setting ExportValue.
			get { return this.gridRow.GetCellValue(this.gridColumn); }
		}

		internal override object GetInitialExportValue
		{
			get { return this.CellValue; }
		}
	}

	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.CellExporting"/>,
	/// <see cref="UltraGridWordWriter.HeaderCellExporting"/>, and <see cref="UltraGridWordWriter.SummaryCellExporting"/> events.
	/// </summary>
	public class HeaderCellExportingEventArgs : TableCellExportingEventArgs
	{
		/// <summary>
		/// The header type is passed in separately because the same HeaderBase type serves
		/// different header kinds.
		/// </summary>
		private HeaderBase gridHeader;
		private HeaderTypes headerType;

		/// <summary>
		/// Initializes a new <see cref="HeaderCellExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="gridHeader">See <see cref="HeaderBase"/>.</param>
		/// <param name="headerType">See <see cref="HeaderType"/>.</param>
		/// <param name="wordTableCellSettings">See <see cref="TableCellExportingEventArgs.WordTableCellSettings"/>.</param>
		public HeaderCellExportingEventArgs(HeaderBase gridHeader, HeaderTypes headerType, WordTableCellSettings wordTableCellSettings)
			: base(wordTableCellSettings)
		{
			this.gridHeader = gridHeader;
			this.headerType = headerType;
		}

		/// <summary>
		/// Returns the <see cref="HeaderBase"/> instance that is being processed.
		/// </summary>
		public HeaderBase GridHeader
		{
			get { return this.gridHeader; }
		}

		/// <summary>
		/// Returns the header type of the <see cref="GridHeader"/> that is being processed.
		/// </summary>
		public HeaderTypes HeaderType
		{
			get { return this.headerType; }
		}

		internal override object GetInitialExportValue
		{
			// Starts from the caption, so a handler setting ExportValue changes only the exported
			// text, not the grid header.
			get { return this.gridHeader.Caption; }
		}
	}
}
