namespace Infragistics
{
	/// <summary>
	/// Feature names are grouped under the release constant that precedes them. A new feature goes
	/// below the release that introduced it. Values are compile-time constants, so they are copied
	/// into each use, and changing one changes every comparison against it.
	/// </summary>
	internal static class FeatureInfo
	{
		/// <summary>
		/// Release identifiers are text in "major.minor" form, not numbers. Compared as strings,
		/// "10.1" sorts before "9.2".
		/// </summary>
		internal const string Version_9_2 = "9.2";
		internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";
		internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";
		internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
		internal const string FeatureName_UltraTilePanel = "UltraTilePanel";
		internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";
		internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";

		internal const string Version_10_1 = "10.1";
		internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";
		internal const string FeatureName_UltraGanttView = "UltraGanttView";
		internal const string FeatureName_UltraSplitter = "UltraSplitter";
		internal const string FeatureName_ActivityIndicator = "ActivityIndicator";
		internal const string FeatureName_UltraMessageBox = "UltraMessageBox";
		/// <summary>
		/// A sub-feature value holds only its own part, without the parent's prefix. It is
		/// meaningful only together with the UltraGanttView feature name.
		/// </summary>
		internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

		internal const string Version_10_2 = "10.2";
		internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";
		internal const string FeatureName_UltraFormManager = "UltraGridWordWriter";
		internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";
		internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";

		internal const string Version_10_3 = "10.3";
		internal const string FeatureName_Office2010BackStage = "Office2010BackStage";
		internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";
		internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";

		internal const string Version_11_1 = "11.1";
		internal const string FeatureName_IGWord = "IGWord";
		internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";
		internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";
		internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";
		internal const string FeatureName_IGWordDOM = "IGWordDOM";

		internal const string Version_11_2 = "11.2";
		/// <summary>
		/// From this release on, several values contain spaces. The exact text, including spaces
		/// and letter case, is the identifier, so it must not be normalized or reformatted.
		/// </summary>
		internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";
		internal const string FeatureName_ExcelAdditions = "ExcelAdditions";
		internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";
		internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";
		internal const string FeatureName_IGGrammar = "IGGrammar";
		/// <summary>
		/// This sub-feature value repeats the full parent text, unlike TaskSettings, so sub-feature
		/// values do not follow one pattern.
		/// </summary>
		internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";

		internal const string Version_12_1 = "12.1";
		internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";
		internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
		internal const string FeatureName_ExcelTables = "ExcelTables";
		internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";
		internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";
		internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";
		internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";
	}
}
