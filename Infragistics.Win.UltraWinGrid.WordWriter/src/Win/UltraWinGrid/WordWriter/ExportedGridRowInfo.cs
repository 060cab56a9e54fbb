namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// Holds one exported row for the helper's row stack.
	/// </summary>
	internal class ExportedGridRowInfo
	{
		private UltraGridRow row;

		public ExportedGridRowInfo(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridRow Row
		{
			get { return this.row; }
		}
	}
}
