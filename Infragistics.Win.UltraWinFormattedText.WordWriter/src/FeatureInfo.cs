#region Using directives

using System.Runtime.Serialization.Formatters;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win;
using Infragistics.Shared;







#endregion // Using directives

namespace Infragistics
{
	/// <summary>
	/// Description of a given feature.
	/// </summary>
	internal static class FeatureInfo
	{
		// 9.2

		/// <summary>
		/// The version corresponding to the v9.2 assemblies.
		/// </summary>
		internal const string Version_9_2							= "9.2";
		/// <summary>
		/// These feature names mark the release in Version_9_2. Each new feature goes beneath the
		/// version constant of the release that introduced it, so the grouping carries the meaning.
		/// </summary>
		internal const string FeatureName_ColumnMovingIndicators	= "ColumnMovingIndicators";
		internal const string FeatureName_ControlContainerEditor	= "ControlContainerEditor";
		internal const string FeatureName_RowSelectorStateSpecificImages = "RowSelectorStateSpecificImages";
		internal const string FeatureName_UltraTilePanel			= "UltraTilePanel";
		internal const string FeatureName_UltraTimeLineView			= "UltraTimeLineView";
		internal const string FeatureName_CellActiveAppearance		= "CellActiveAppearance";

		// 10.1

		/// <summary>
		/// The version corresponding to the v10.1 assemblies.
		/// </summary>
		internal const string Version_10_1						= "10.1";
		internal const string FeatureName_AutoSuggestFilterMode	= "AutoSuggestFilterMode";
		internal const string FeatureName_UltraGanttView		= "UltraGanttView";
		internal const string FeatureName_UltraSplitter			= "UltraSplitter";
		internal const string FeatureName_ActivityIndicator		= "ActivityIndicator";
		internal const string FeatureName_UltraMessageBox		= "UltraMessageBox";

		/// <summary>
		/// A sub-feature name identifies a part of the feature named in its constant, here
		/// UltraGanttView. Its value is short and does not repeat that feature's name.
		/// </summary>
		internal const string SubFeatureName_UltraGanttView_TaskSettings = "TaskSettings";

		// 10.2
		
        /// <summary>
		/// The version corresponding to the v10.2 assemblies.
		/// </summary>
		internal const string Version_10_2						= "10.2";

		internal const string FeatureName_UltraGanttView_TaskWorkingHourMode	= "UltraGanttView_TaskWorkingHourMode";
		internal const string FeatureName_UltraFormManager = "UltraGridWordWriter";

        // Runtime Dialog restyling
        internal const string FeatureName_RuntimeDialogRestyling = "RuntimeDialogRestyling";

        internal const string FeatureName_TimeSpanEditor = "TimeSpanEditor";

		// 10.3

		/// <summary>
		/// The version corresponding to the v10.3 assemblies.
		/// </summary>
		internal const string Version_10_3									= "10.3";

        internal const string FeatureName_Office2010BackStage = "Office2010BackStage";

		internal const string FeatureName_Editors_WindowsMessages			= "Editors_WindowsMessages";
		
		internal const string FeatureName_Office2010Ribbon					= "Office2010Ribbon";

		// 11.1

		/// <summary>
		/// The version corresponding to the v11.1 assemblies.
		/// </summary>
		internal const string Version_11_1									= "11.1";

		internal const string FeatureName_IGWord							= "IGWord";
		internal const string FeatureName_WinGridWordWriter					= "WinGridWordWriter";
		internal const string FeatureName_RibbonCustomizaton				= "RibbonCustomization";
		internal const string FeatureName_FormattedTextWordWriter			= "FormattedTextWordWriter";
		internal const string FeatureName_IGWordDOM							= "IGWordDOM";

		// 11.2

		/// <summary>
		/// The version corresponding to the v11.2 assemblies.
		/// </summary>
		internal const string Version_11_2									= "11.2";

		/// <summary>
		/// Some identifiers contain spaces while others are joined words. The string value is the
		/// identifier, so changing an existing value, even only its spacing, changes which feature
		/// it names.
		/// </summary>
		internal const string FeatureName_WinGridAsynchronousExporting		= "WinGrid Asynchronous Exporting";
		internal const string FeatureName_ExcelAdditions					= "ExcelAdditions";
		internal const string FeatureName_GanttViewCustomColumns			= "GanttView Custom Columns";
		internal const string FeatureName_ExcelShapesSupport				= "ExcelShapesSupport";
		internal const string FeatureName_IGGrammar							= "IGGrammar";

		/// <summary>
		/// This sub-feature belongs to the custom columns feature of the same release. Its value
		/// repeats the parent name in full, unlike the 10.1 sub-feature.
		/// </summary>
		internal const string SubFeatureName_GanttViewCustomColumns_Sorting	= "GanttView Custom Columns Sorting";

		// 12.1

		/// <summary>
		/// The version corresponding to the v12.1 assemblies.
		/// </summary>
		internal const string Version_12_1									= "12.1";

		/// <summary>
		/// Names from here on mark the 12.1 release.
		/// </summary>
		internal const string FeatureName_GanttViewPrinting					= "UltraGanttView Printing";
		internal const string FeatureName_WinGridExternalSummaryCalculations = "WinGrid External Summary Calculations";
		internal const string FeatureName_ExcelTables						= "ExcelTables";
		internal const string FeatureName_ExcelCellFormats					= "ExcelCellFormats";
		internal const string FeatureName_ExcelGetCellByName				= "ExcelGetCellByName";
		internal const string FeatureName_WinGridEmptyMessage				= "WinGrid Empty Message";
		internal const string FeatureName_WinGridExternalFiltering			= "WinGrid External Filtering";
    }
}
