namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.SummaryRowExporting"/> event.
	/// </summary>
	public class SummaryRowExportingEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// Setting Cancel skips this summary row.
		/// </summary>
		private UltraGridSummaryRow gridSummaryRow;

		/// <summary>
		/// Initializes a new <see cref="SummaryRowExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="gridSummaryRow">See <see cref="GridSummaryRow"/>.</param>
		public SummaryRowExportingEventArgs(UltraGridSummaryRow gridSummaryRow)
		{
			this.gridSummaryRow = gridSummaryRow;
		}

		/// <summary>
		/// Returns the <see cref="UltraGridSummaryRow"/> being processed.
		/// </summary>
		public UltraGridSummaryRow GridSummaryRow
		{
			get { return this.gridSummaryRow; }
		}
	}
}
