namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.RowExporting"/> event.
	/// </summary>
	public class RowExportingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraGridRow gridRow;

		/// <summary>
		/// Initializes a new <see cref="RowExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="gridRow">See <see cref="GridRow"/>.</param>
		public RowExportingEventArgs(UltraGridRow gridRow)
			:base(false)
		{
			this.gridRow = gridRow;
		}

		/// <summary>
		/// Returns the row being exported.
		/// </summary>
		public UltraGridRow GridRow
		{
			get { return this.gridRow; }
		}
	}
}
