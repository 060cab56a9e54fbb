namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// Defines constants that specify PropertyIds for serialization.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>
		/// Specifies the AutoSize property.
		/// </summary>
		AutoSize = 1,

		/// <summary>
		/// Specifies the Layout property.
		/// </summary>
		TableLayout = 2,

		/// <summary>
		/// Specifies the PreferredWidth property.
		/// </summary>
		PreferredWidth = 3,

		/// <summary>
		/// Specifies the PreferredWidthAsPercentage property.
		/// </summary>
		PreferredWidthAsPercentage = 4,

		/// <summary>
		/// Specifies the WordTableSettings property.
		/// </summary>
		WordTableSettings = 5,

		/// <summary>
		/// Specifies the CheckBoxExportStyle property.
		/// </summary>
		CheckBoxExportStyle = 6
	}


	/// <summary>
	/// Defines constants that specify how CheckBox cells are exported using an Infragistics.Win.UltraWinGrid.UltraGridWordExporter object.
	/// </summary>
	public enum CheckBoxExportStyle
	{
		/// <summary>
		/// Indicates that the cell will be export as an image.
		/// </summary>
		Image = 0,

		/// <summary>
		/// Indicates that the cell will be exported as a character.  This style is mimic's Excel's export behavior.
		/// For example, if a CheckBox cell is in the Checked state, it will be export as an upper case X character.  An unchecked CheckBox cell will be exported
		/// as a space (blank) character.
		/// 
		/// Exporting as Text can be useful if you are dealing with a large number of CheckBox cells and just want to show that it has a checked or unchecked state,
		/// rather than showing a very small image.
		/// </summary>
		Text = 1
	}

	/// <summary>
	/// Defines constants that specify the types of headers.
	/// </summary>
	public enum HeaderTypes
	{
		/// <summary>
		/// The band header.
		/// </summary>
		BandHeader = 0,

		/// <summary>
		/// The group header.
		/// </summary>
		GroupHeader = 1,

		/// <summary>
		/// The column header.
		/// </summary>
		ColumnHeader = 2
	}


	/// <summary>
	/// Defines constants that specify how columns are auto-sized when exporting to Word.
	/// </summary>
	public enum AutoSize
	{
		/// <summary>
		/// No AutoSize should happen when exporting to Word.
		/// </summary>
		None = 0,

		/// <summary>
		/// The SizeColumnsToContent features does not work exactly like it does when exporting to Excel, but the intent is the same.
		/// </summary>
		SizeColumnsToContent = 1
	}
}
