namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.CellExporting"/>,
	/// <see cref="UltraGridWordWriter.HeaderCellExporting"/>, and <see cref="UltraGridWordWriter.SummaryCellExporting"/> events.
	/// </summary>
	public class SummaryCellExportingEventArgs : TableCellExportingEventArgs
	{
		private SummaryValue summaryValue;
		/// <summary>
		/// The level is stored exactly as the exporter passed it; no range check is made here.
		/// </summary>
		private int summaryLevel;

		/// <summary>
		/// Initializes a new <see cref="SummaryCellExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="summaryValue">See <see cref="Infragistics.Win.UltraWinGrid.WordWriter.SummaryCellExportingEventArgs.SummaryValue"/>.</param>
		/// <param name="summaryLevel">See <see cref="Infragistics.Win.UltraWinGrid.WordWriter.SummaryCellExportingEventArgs.SummaryLevel"/>.</param>
		/// <param name="wordTableCellSettings">See <see cref="Infragistics.Win.UltraWinGrid.WordWriter.TableCellExportingEventArgs.WordTableCellSettings"/>.</param>
		public SummaryCellExportingEventArgs(SummaryValue summaryValue, int summaryLevel, WordTableCellSettings wordTableCellSettings)
			: base(wordTableCellSettings)
		{
			this.summaryValue = summaryValue;
			this.summaryLevel = summaryLevel;
		}

		/// <summary>
		/// Returns the <see cref="SummaryValue"/> of the <see cref="UltraGridSummaryRow"/> that is being processed.
		/// </summary>
		public SummaryValue SummaryValue
		{
			get { return this.summaryValue; }
		}

		/// <summary>
		/// Returns the summary level of the <see cref="SummaryValue"/> that is being processed.
		/// </summary>
		public int SummaryLevel
		{
			get { return summaryLevel; }
		}

		internal override object GetInitialExportValue
		{
			// Starts from the text the grid formatted for display, not the raw summary value, so
			// the export matches what the grid shows.
			get { return this.summaryValue.SummaryText; }
		}
	}
}
