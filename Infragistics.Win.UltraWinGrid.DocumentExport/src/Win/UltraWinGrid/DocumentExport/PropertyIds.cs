namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
	/// <summary>
	/// <b>Property identifier enumeration for the UltraGridDocumentExporter class.</b>
	/// </summary>
	/// <remarks class="body">
	/// This class contains constant identifier values used to set and retrieve properties of the UltraGridDocumentExporter class.
	/// </remarks>
	public enum PropertyIds
	{
		/// <summary>
		/// <b>AutoSize:</b> Gets or sets the value that determines whether the columns and/or rows are resized to fit the contents prior to export.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// This value uses the AutoSize enumeration and can also be cast to an int type.
		/// </remarks>
		AutoSize = 1,

		/// <summary>
		/// <b>FileBuffer:</b> Gets or sets the buffer to put the export document into rather than writing to the target location.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// <p class="body">Set this property to a Stream that the document will be written into. This would be useful for users that want to write to databases as binary streams.</p>
		/// <p class="body">The default for this property is null (the exporter will just write to the destination file path).</p>
		/// </remarks>
		FileBuffer,

		/// <summary>
		/// <b>ImageCompressorType:</b> Gets or sets the image compression type when exporting to the PDF format.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// <p class="body">Uses the ImageCompressorType enumeration: JPEG (where supported) or Flate.</p>
		/// </remarks>
		ImageCompressorType,

		/// <summary>
		/// <b>ImageTransparentMapColor:</b> Specifies the color that is to be designated as transparent (where transparent formats are found in an image).
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// <p class="body">This is a Color property.</p>
		/// <p class="body">This setting determines the color that is to be designated as transparent when an image is compressed (only present with certain graphics files where a transparent area can be designated). The default color is white.</p>
		/// <p class="body">Please see the auto-list member value System.Drawing.Color structure for members, properties and values of this object.</p>
		/// </remarks>
		ImageTransparentMapColor,

		/// <summary>
		/// <b>Margins:</b> Sets and retrieves the margins for the exported document.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// <p class="body">This uses the System.Drawing.Printing.Margins type.</p>
		/// </remarks>
		Margins,

		/// <summary>
		/// <b>TargetPaperOrientation:</b> Sets and retrieves the page orientation that is to be used for the document export.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// <p class="body">This uses the PrintDocument.PaperOrientation  type.</p>
		/// </remarks>
		TargetPaperOrientation,

		/// <summary>
		/// <b>TargetPaperSize:</b> Sets and retrieves the paper size that is to be exported.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// This uses the PrintDocument.PaperSize  type.
		/// </remarks>
		TargetPaperSize,

		/// <summary>
		/// <b>UseFileBuffer:</b> Sets and retrieves a value to determine whether the export document is to be created as a memory mapped image.
		/// </summary>
		/// <remarks class="body">
		/// <p class="body">Version "8.1"</p>
		/// <p class="body">This is a boolean value (optional).</p>
		/// <p class="body">This is a new property that is optional. UseFileBuffer=True creates the export document as a memory mapped image (MMF) which facilitates high-volume data exports. MMF is not supported by .NET 2.0 Compact Framework so an alternate file exporting option is used.</p>
		/// </remarks>
		UseFileBuffer

	}
}
