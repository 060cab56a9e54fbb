namespace Infragistics
{
    /// <summary>
    /// Feature and version name constants. The values are plain identifiers compared as strings, so
    /// changing one changes the key it matches.
    /// </summary>
    internal static class FeatureInfo
    {
        #region Available Features

        #region Version 9.2

        /// <summary>
        /// Each version constant heads the feature names in the region that follows it.
        /// </summary>
        internal const string Version_9_2 = "9.2";

        #region ColumnMovingIndicators

        internal const string FeatureName_ColumnMovingIndicators = "ColumnMovingIndicators";

        #endregion // ColumnMovingIndicators

        #region ControlContainerEditor

        internal const string FeatureName_ControlContainerEditor = "ControlContainerEditor";

        #endregion // ControlContainerEditor

        #region RowSelectorStateSpecificImages

        internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";

        #endregion // RowSelectorStateSpecificImages

        #region UltraTilePanel

        internal const string FeatureName_UltraTilePanel = "UltraTilePanel";

        #endregion // UltraTilePanel

        #region UltraTimeLineView

        internal const string FeatureName_UltraTimeLineView = "UltraTimeLineView";

        #endregion // UltraTimeLineView

		#region CellActiveAppearance

		internal const string FeatureName_CellActiveAppearance = "CellActiveAppearance";

		#endregion // CellActiveAppearance

        #endregion // Version 9.2

        #region Version 10.1

        internal const string Version_10_1 = "10.1";

        #region Filter Mode Auto Suggest

        internal const string FeatureName_AutoSuggestFilterMode = "AutoSuggestFilterMode";

        #endregion // Filter Mode Auto Suggest

        #region UltraGanttView

        internal const string FeatureName_UltraGanttView = "UltraGanttView";

        #endregion // UltraGanttView

        #region UltraSplitter

        internal const string FeatureName_UltraSplitter = "UltraSplitter";

        #endregion // UltraSplitter

        #region ActivityIndicator

        internal const string FeatureName_ActivityIndicator = "ActivityIndicator";

        #endregion // ActivityIndicator

        #region UltraMessageBox

        internal const string FeatureName_UltraMessageBox = "UltraMessageBox";

        #endregion // UltraMessageBox

        #region UltraGanttView SubFeatures

        #region SubFeature - TaskSettings

        /// <summary>
        /// A sub-feature name is scoped under its parent feature, so this short value is distinct
        /// from top-level names only in that context.
        /// </summary>
        internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

        #endregion // SubFeature - TaskSettings

        #endregion // UltraGanttView SubFeatures

        #endregion // Version 10.1

        #region Version 10.2

        internal const string Version_10_2 = "10.2";

        #region FeatureName_UltraGanttView_TaskWorkingHourMode

        internal const string FeatureName_UltraGanttView_TaskWorkingHourMode = "UltraGanttView_TaskWorkingHourMode";

        #endregion // FeatureName_UltraGanttView_TaskWorkingHourMode

		#region FeatureName_UltraFormManager

		/// <summary>
		/// The value differs from the constant's name. Anything keyed on it matches the string
		/// "UltraGridWordWriter", not the name.
		/// </summary>
		internal const string FeatureName_UltraFormManager = "UltraGridWordWriter";

		#endregion // FeatureName_UltraFormManager

        #region RuntimeDialogRestyling
        internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";
        #endregion // RuntimeDialogRestyling

        #region TimeSpanEditor
        internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";
        #endregion // TimeSpanEditor

        #endregion // Version 10.2

        #region Version 10.3

        internal const string Version_10_3 = "10.3";

        #region Office2010BackStage

        internal const string FeatureName_Office2010BackStage = "Office2010BackStage";

        #endregion // Office2010BackStage

        #region Editors_WindowsMessages

        internal const string FeatureName_Editors_WindowsMessages = "Editors_WindowsMessages";

        #endregion // Editors_WindowsMessages

        #region Office2010Ribbon

        internal const string FeatureName_Office2010Ribbon = "Office2010Ribbon";

        #endregion // Office2010Ribbon

        #endregion // Version 10.3

        #region Version 11.1

        internal const string Version_11_1 = "11.1";

        #region IGWord

        internal const string FeatureName_IGWord = "IGWord";

        #endregion // IGWord

        #region WinGridWordWriter

        internal const string FeatureName_WinGridWordWriter = "WinGridWordWriter";

        #endregion // WinGridWordWriter

        #region Office2010 RibbonCustomization

        internal const string FeatureName_RibbonCustomizaton = "RibbonCustomization";

        #endregion // Office2010 RibbonCustomization

        #region FormattedTextWordWriter

        internal const string FeatureName_FormattedTextWordWriter = "FormattedTextWordWriter";

        #endregion // FormattedTextWordWriter

        #region IGWordDOM

        internal const string FeatureName_IGWordDOM = "IGWordDOM";

        #endregion // IGWordDOM

        #endregion // Version 11.1

        #region Version 11.2

        internal const string Version_11_2 = "11.2";

        #region WinGridAsynchronousExporting

        /// <summary>
        /// Some values contain spaces, so they must be matched exactly, including the spaces.
        /// </summary>
        internal const string FeatureName_WinGridAsynchronousExporting = "WinGrid Asynchronous Exporting";

        #endregion // WinGridAsynchronousExporting

        #region ExcelAdditions

        internal const string FeatureName_ExcelAdditions = "ExcelAdditions";

        #endregion // ExcelAdditions

        #region GanttViewCustomColumns

        internal const string FeatureName_GanttViewCustomColumns = "GanttView Custom Columns";

        #endregion // GanttViewCustomColumns

        #region ExcelShapesSupport

        internal const string FeatureName_ExcelShapesSupport = "ExcelShapesSupport";

        #endregion // ExcelShapesSupport

        #region GrammarChecking

        internal const string FeatureName_IGGrammar = "IGGrammar";

        #endregion // GrammarChecking

        #region SubFeature_GanttViewCustomColumns_Sorting

        internal const string SubFeatureName_GanttViewCustomColumns_Sorting = "GanttView Custom Columns Sorting";

        #endregion // SubFeature_GanttViewCustomColumns_Sorting

        #endregion // Version 11.2

        #region Version 12.1

        internal const string Version_12_1 = "12.1";

        #region GanttViewPrinting

        internal const string FeatureName_GanttViewPrinting = "UltraGanttView Printing";

        #endregion // GanttViewPrinting

        #region WinGridExternalSummaryCalculations

        internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";

        #endregion // WinGridExternalSummaryCalculations

        #region ExcelTables

        internal const string FeatureName_ExcelTables = "ExcelTables";

        #endregion // ExcelTables

        #region ExcelCellFormats

        internal const string FeatureName_ExcelCellFormats = "ExcelCellFormats";

        #endregion // ExcelCellFormats

        #region ExcelGetCellByName

        internal const string FeatureName_ExcelGetCellByName = "ExcelGetCellByName";

        #endregion // ExcelGetCellByName

        #region WinGridEmptyMessage

        internal const string FeatureName_WinGridEmptyMessage = "WinGrid Empty Message";

        #endregion // WinGridEmptyMessage

        #region WinGridExternalFiltering

        internal const string FeatureName_WinGridExternalFiltering = "WinGrid External Filtering";

        #endregion // WinGridExternalFiltering

        #endregion // Version 12.1

        #endregion // Available Features


    }
}
