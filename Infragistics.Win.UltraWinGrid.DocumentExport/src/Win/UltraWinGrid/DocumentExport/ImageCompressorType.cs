namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
	/// <summary>
	/// <b>Enumeration of image compression types for the UltraGridDocumentExporter class.</b>
	/// </summary>
	/// <remarks class="body">
	/// <p class="body">Version "8.1"</p>
	/// This class contains a constant value that describes the image compression types for the UltraGridDocumentExporter class.
	/// </remarks>
	public enum ImageCompressorType
	{
		/// <summary>Flate</summary>
		Flate,

		/// <summary>
		/// JPEG
		/// </summary>
		JPEG
	}
}
