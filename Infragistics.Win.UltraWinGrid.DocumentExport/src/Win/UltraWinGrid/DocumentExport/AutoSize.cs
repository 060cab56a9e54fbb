namespace Infragistics.Win.UltraWinGrid.DocumentExport
{

	/// <summary>
	/// <b>Enumeration of Grid AutoSize options.</b>
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// <i>Version "8.1"</i>
	/// <br/>
	/// This class contains a constant value that describes the AutoSize values. <i><u>NOTE: Only export properties applicable to the specified file formats are used.</u></i> <i>By default this feature is disabled.</i></p>
	/// <p class="body">
	/// Resizing columns to content does not re-size columns to a smaller size than they already are.</p>
	/// <p class="body">
	/// Resizing rows to content does not re-size a row to a smaller size than it already is.</p>
	/// </remarks>
	public enum AutoSize
	{
		/// <summary>
		/// <b>No Autosizing.</b>
		/// </summary>
		None = 0,

		/// <summary>
		/// <b>Size columns to fit context.</b>
		/// </summary>
		SizeColumnsToContent,

		/// <summary>
		/// <b>Size rows to fit context.</b>
		/// </summary>
		SizeRowsToContent,

		/// <summary>
		/// <b>Size columns and rows to fit context.</b>
		/// </summary>
		SizeColumnsAndRowsToContent
	}
}
