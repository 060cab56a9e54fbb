namespace Infragistics.Win.UltraWinGrid.DocumentExport
{	
	/// <summary>
	/// Specifies header types.
	/// </summary>
	/// <remarks>
	/// The HeaderTypes enumeration contains constant values specifying the various header situations that can control a grid when it is exported. The HeaderTypes enumeration is found under the Win.UltraWinGrid.DocumentExport namespace.
	/// </remarks>
	public enum HeaderTypes
	{
		/// <summary>
		/// Sets whether the bands are displayed in the header. Active only where bands exist.
		/// </summary>
		BandHeader,

		/// <summary>
		/// Sets whether the groups are displayed in the header. Active only when grouping is used.
		/// </summary>
		GroupHeader,

		/// <summary>
		/// Sets whether the column header is visible.
		/// </summary>
		ColumnHeader
	}
}
