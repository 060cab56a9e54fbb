namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class containing the parameters that accompany the <see cref="UltraGridWordWriter.HeaderRowExporting"/> event.
	/// </summary>
	public class HeaderRowExportingEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		/// Setting Cancel skips the band's header row.
		/// </summary>
		private UltraGridBand band;

		/// <summary>
		/// Initializes a new <see cref="HeaderRowExportingEventArgs"/> instance.
		/// </summary>
		/// <param name="band">See <see cref="Band"/>.</param>
		public HeaderRowExportingEventArgs(UltraGridBand band)
		{
			this.band = band;
		}

		/// <summary>
		/// Returns the band of the row being processed.
		/// </summary>
		public UltraGridBand Band
		{
			get { return this.band; }
		}
	}
}
