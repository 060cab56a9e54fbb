// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// enums, event arguments and delegates of namespace Infragistics.Win.UltraWinGrid.
using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public static class Resources
    {
        private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

        public static ResourceCustomizer Customizer { get { return customizer; } }
    }

    /// <summary>
    /// Some of these enums have fewer members than the library's: Activation here lacks
    /// ActivateOnly, and AutoFitStyle lacks ExtendLastColumn.
    /// </summary>
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, TemplateOnBottom }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand }
    public enum AllowRowSummaries { Default, False, True }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum CellClickAction { Default, RowSelect, EditAndSelectText }
    public enum CellDisplayStyle { Default, FormattedText }
    public enum CellHottrackInvalidationStyle { Default, Never, RowAndCell }
    public enum ColumnAutoSizeMode { Default, AllRowsInBand }
    public enum ColumnStyle { Default, Button, DateTime, Image }
    public enum FilterEvaluationTrigger { Default, OnCellValueChange }
    public enum FilterUIType { Default, FilterRow, HeaderIcons }
    public enum FixedHeaderIndicator { Default, Button }
    public enum FixedRowSortOrder { Default, Sorted }
    public enum GroupByRowInitialExpansionState { Default, Expanded }
    public enum GroupBySummaryDisplayStyle { Default, Text, SummaryCells }
    public enum HeaderClickAction { Default, SortSingle, SortMulti }
    public enum HeaderPlacement { Default, FixedOnTop, OncePerGroupedRowIsland, OncePerRowIsland }
    public enum MergedCellStyle { Default, Always, OnlyWhenSorted }
    public enum NewBandLoadStyle { Default, Hide }
    public enum NewColumnLoadStyle { Default, Hide }
    public enum RowFilterAction { Default, HideFilteredOutRows }
    public enum RowSelectorHeaderStyle { Default, SeparateElement, ColumnChooserButton }
    public enum RowSelectorNumberStyle { Default, RowIndex, ListIndex, VisibleIndex }
    public enum RowSizing { Default, Fixed, AutoFree }
    public enum RowSizingArea { Default, EntireRow }
    public enum ScrollBounds { Default, ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum Scrollbars { Default, Vertical }
    public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag }
    public enum ShowBandLabels { Default, None }
    public enum ShowExpansionIndicator { Default, CheckOnExpand, Never }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum TabNavigation { Default, NextControl }
    public enum ViewStyle { Default, SingleBand }
    public enum ViewStyleBand { Default, OutlookGroupBy, Vertical, Horizontal }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    /// <summary>
    /// These arguments are empty in this stub, while the library's carry the grid's Layout.
    /// </summary>
    public class InitializeLayoutEventArgs : EventArgs
    {
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell)
            : base(cell)
        {
        }
    }

    /// <summary>
    /// These arguments name no row here, while the library's give the row that was double-clicked.
    /// </summary>
    public class DoubleClickRowEventArgs : EventArgs
    {
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(Selected newSelections)
        {
            NewSelections = newSelections;
        }

        public Selected NewSelections { get; private set; }
    }

    public class AfterRowFilterChangedEventArgs : EventArgs
    {
    }

    public class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs
    {
        public BeforeColumnChooserDisplayedEventArgs(ColumnChooserDialog dialog)
        {
            Dialog = dialog;
        }

        public ColumnChooserDialog Dialog { get; private set; }
    }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);
    public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);
    public delegate void BeforeColumnChooserDisplayedEventHandler(object sender, BeforeColumnChooserDisplayedEventArgs e);
}
