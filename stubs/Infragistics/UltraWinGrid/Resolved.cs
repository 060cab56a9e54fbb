// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own piece 006): the resolved settings, sizes, editors and appearances of bands, headers,
// columns and rows, answered from the grid's columns, rows, values and appearances. The grid has no
// card view, row layouts, column groups or summaries: those answer none, empty or false.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win.UltraWinGrid
{
    public enum BandOrigin { PreRowArea, RowSelector }
    public enum PerformAutoSizeType { VisibleRows }
    public enum RowLayoutLabelStyle { Separate, WithCellData }
    public enum RowLayoutStyle { None }
    public enum SummaryPosition { UseSummaryPositionColumn, Left, Center, Right }

    /// <summary>
    /// The kind of element an appearance is resolved for (callers ask for headers) and the
    /// properties still wanted.
    /// </summary>
    public struct ResolveAppearanceContext
    {
        public ResolveAppearanceContext(Type objectType, AppearancePropFlags requestedProps)
            : this()
        {
            RequestedProps = requestedProps;
        }

        public AppearancePropFlags RequestedProps { get; set; }
    }

    /// <summary>
    /// Space around a label or cell in a row layout; the grid has no row layouts, so none.
    /// </summary>
    public class Insets
    {
        public void Reset()
        {
        }
    }

    /// <summary>
    /// A column scroll region a header can be kept to.
    /// </summary>
    public class ColScrollRegion
    {
    }

    public abstract class HeaderBase
    {
        public abstract string Caption { get; set; }

        /// <summary>
        /// The scroll region the header alone is shown in; null for all of them.
        /// </summary>
        public ColScrollRegion ExclusiveColScrollRegion { get; set; }

        public int Height
        {
            get { return Band.Layout.Grid.HeaderHeight; }
        }

        public void ResolveAppearance(ref AppearanceData appData, AppearancePropFlags props)
        {
            Band.ResolveHeaderAppearance(ref appData, ref props);
        }

        internal abstract UltraGridBand Band { get; }
    }

    /// <summary>
    /// Columns under one group header; the grid has none.
    /// </summary>
    public abstract class UltraGridGroup
    {
        public abstract IEnumerable<UltraGridColumn> Columns { get; }

        public abstract HeaderBase Header { get; }
    }

    /// <summary>
    /// A row of summaries; the grid has none.
    /// </summary>
    public class UltraGridSummaryRow : UltraGridRow
    {
        private UltraGridSummaryRow()
            : base(null, null, null)
        {
        }

        public static UltraGridSummaryRow GetInGroupByRowSummaryContext(UltraGridGroupByRow groupByRow)
        {
            return null;
        }
    }

    /// <summary>
    /// One summary's value; the grid has none.
    /// </summary>
    public abstract class SummaryValue
    {
        public abstract SummaryValuesCollection ParentCollection { get; }

        public abstract string SummaryText { get; }

        public abstract void ResolveAppearance(UltraGridSummaryRow summaryRow, ref AppearanceData appData, ref AppearancePropFlags props);
    }

    /// <summary>
    /// The summary values of a rows collection: none, in no area.
    /// </summary>
    public class SummaryValuesCollection
    {
        internal static readonly SummaryValuesCollection Empty = new SummaryValuesCollection();

        private SummaryValuesCollection()
        {
        }

        public string SummaryFooterCaptionResolved { get { return string.Empty; } }

        public int GetCaptionAreaHeight(UltraGridSummaryRow summaryRow)
        {
            return 0;
        }

        public int GetFixedFooterAreaHeight(UltraGridSummaryRow summaryRow)
        {
            return 0;
        }

        public int GetFreeFormFooterAreaHeight(UltraGridSummaryRow summaryRow)
        {
            return 0;
        }

        public int GetFreeFormSummaryLineHeight(int line, UltraGridSummaryRow summaryRow)
        {
            return 0;
        }

        public SummaryValue GetSummaryValueFromPosition(SummaryPosition position, UltraGridColumn column, int index)
        {
            return null;
        }

        public SummaryValue GetSummaryValueFromPosition(SummaryPosition position, UltraGridColumn column, int index, UltraGridSummaryRow summaryRow)
        {
            return null;
        }

        public void ResolveSummaryFooterAppearance(UltraGridSummaryRow summaryRow, ref AppearanceData appData, ref AppearancePropFlags props)
        {
        }

        public void ResolveSummaryFooterCaptionAppearance(ref AppearanceData appData, ref AppearancePropFlags props)
        {
        }
    }

    /// <summary>
    /// The summaries of a band: none.
    /// </summary>
    public class SummariesCollection
    {
        internal static readonly SummariesCollection Empty = new SummariesCollection();

        private SummariesCollection()
        {
        }

        public int GetLeftOfLeftMostSummary(UltraGridSummaryRow summaryRow)
        {
            return 0;
        }
    }

    public partial class UltraGridBand
    {
        private static readonly UltraGridGroup[] NoGroups = new UltraGridGroup[0];

        public UltraGridLayout Layout { get; internal set; }

        /// <summary>
        /// Kept; the grid shows rows, not cards.
        /// </summary>
        public bool CardView { get; set; }

        public bool UseRowLayout { get { return false; } }

        public RowLayoutStyle RowLayoutStyle { get { return RowLayoutStyle.None; } }

        public RowLayoutLabelStyle RowLayoutLabelStyle { get { return RowLayoutLabelStyle.Separate; } }

        public IList<UltraGridGroup> Groups { get { return NoGroups; } }

        public bool GroupHeadersVisible { get { return false; } }

        public SummariesCollection Summaries { get { return SummariesCollection.Empty; } }

        /// <summary>
        /// The grid shows no band captions, only the column captions.
        /// </summary>
        public bool HeaderVisible { get { return false; } }

        public bool ColHeadersVisible { get { return true; } }

        public bool HiddenResolved { get { return Hidden || (ParentBand != null && ParentBand.HiddenResolved); } }

        /// <summary>
        /// As set, else as the grid shows them: band 0's once above all rows, a child band's above
        /// each island of its rows.
        /// </summary>
        public HeaderPlacement HeaderPlacementResolved
        {
            get { return Resolve(o => o.HeaderPlacement, Index == 0 ? HeaderPlacement.FixedOnTop : HeaderPlacement.OncePerRowIsland); }
        }

        public UIElementBorderStyle BorderStyleCellResolved { get { return Resolve(o => o.BorderStyleCell, UIElementBorderStyle.Solid); } }

        public UIElementBorderStyle BorderStyleHeaderResolved { get { return Resolve(o => o.BorderStyleHeader, UIElementBorderStyle.Solid); } }

        public UIElementBorderStyle BorderStyleSummaryValueResolved { get { return BorderStyleCellResolved; } }

        public UIElementBorderStyle BorderStyleSummaryFooterCaptionResolved { get { return BorderStyleHeaderResolved; } }

        public int CellPaddingResolved { get { return Resolve(o => o.CellPadding, 0); } }

        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyleResolved { get { return Resolve(o => o.GroupBySummaryDisplayStyle, GroupBySummaryDisplayStyle.Text); } }

        /// <summary>
        /// How far each group-by level is indented.
        /// </summary>
        public int IndentationGroupByRowResolved { get { return GridDisplay.Indent; } }

        public bool HasChildBands(bool excludeHidden)
        {
            return Layout.Bands.Any(b => b.ParentIndex == Index && b.Index > 0 && !(excludeHidden && b.HiddenResolved));
        }

        /// <summary>
        /// Where the band's rows start: child bands are indented by their depth.
        /// </summary>
        public int GetOrigin(BandOrigin origin)
        {
            return GridDisplay.Indent * Depth;
        }

        /// <summary>
        /// The width of the band's rows from the origin: its shown columns.
        /// </summary>
        public int GetExtent(BandOrigin origin)
        {
            return VisibleColumns.Sum(c => c.Width);
        }

        /// <summary>
        /// The band's appearance for headers, the one kind callers resolve through the band.
        /// </summary>
        public void ResolveAppearance(ref AppearanceData appData, ref ResolveAppearanceContext context)
        {
            AppearancePropFlags props = context.RequestedProps;
            ResolveHeaderAppearance(ref appData, ref props);
            context.RequestedProps = props;
        }

        internal void ResolveHeaderAppearance(ref AppearanceData appData, ref AppearancePropFlags props)
        {
            Merge(ref appData, ref props, o => o.HeaderAppearance);
        }

        internal void ResolveGroupByRowAppearance(ref AppearanceData appData, ref AppearancePropFlags props)
        {
            Merge(ref appData, ref props, o => o.GroupByRowAppearance);
        }

        /// <summary>
        /// The cell and row appearances of the band's and the layout's override, then the layout's.
        /// </summary>
        internal void ResolveCellAppearance(ref AppearanceData appData, ref AppearancePropFlags props)
        {
            Merge(ref appData, ref props, o => o.CellAppearance);
            Merge(ref appData, ref props, o => o.RowAppearance);
            Layout.ResolveLayoutAppearance(ref appData, ref props, false);
        }

        private void Merge(ref AppearanceData appData, ref AppearancePropFlags props, Func<UltraGridOverride, Appearance> appearance)
        {
            AppearanceData.Merge(ref appData, appearance(@override), ref props);
            AppearanceData.Merge(ref appData, appearance(Layout.Override), ref props);
        }

        /// <summary>
        /// The band override's setting, else the layout's, else the given default.
        /// </summary>
        internal T Resolve<T>(Func<UltraGridOverride, T> setting, T defaultValue)
        {
            T value = setting(@override);
            if (EqualityComparer<T>.Default.Equals(value, default(T))) value = setting(Layout.Override);
            return EqualityComparer<T>.Default.Equals(value, default(T)) ? defaultValue : value;
        }
    }

    public partial class UltraGridColumn
    {
        private RowLayoutColumnInfo rowLayoutColumnInfo;

        /// <summary>
        /// Kept; the grid has no row layouts.
        /// </summary>
        public RowLayoutColumnInfo RowLayoutColumnInfo { get { return rowLayoutColumnInfo ?? (rowLayoutColumnInfo = new RowLayoutColumnInfo()); } }

        /// <summary>
        /// The grid shows each cell on one line.
        /// </summary>
        public DefaultableBoolean CellMultiLineResolved { get { return DefaultableBoolean.False; } }

        public bool HiddenResolved { get { return Hidden || IsChaptered || (Band != null && Band.HiddenResolved); } }

        /// <summary>
        /// The value as a cell of the column shows it.
        /// </summary>
        public string GetCellText(UltraGridRow row, object value)
        {
            return row.Cells[this].Format(value);
        }

        /// <summary>
        /// Makes the column as wide as its caption and the texts (or images) of the band's rows
        /// the filters let through need.
        /// </summary>
        public void PerformAutoResize(PerformAutoSizeType type)
        {
            UltraGrid grid = Band.Layout.Grid;
            Font font = grid.Font;
            int width = TextRenderer.MeasureText(Header.Caption, font).Width;
            foreach (UltraGridRow row in UltraGrid.AllDataRows(grid.Rows).Where(r => r.Band.Index == Band.Index && !r.IsFilteredOut))
            {
                object value = row.GetCellValue(this);
                width = Math.Max(width, value is Image ? ((Image)value).Width : TextRenderer.MeasureText(GetCellText(row, value), font).Width);
            }
            width += 2 * Band.CellPaddingResolved + 8;
            Width = Math.Max(MinWidth, MaxWidth > 0 ? Math.Min(MaxWidth, width) : width);
        }
    }

    public partial class UltraGridRow
    {
        private static readonly EditorWithText TextEditor = new EditorWithText();
        private static readonly CheckEditor CheckEditor = new CheckEditor();
        private static readonly EmbeddableImageRenderer ImageRenderer = new EmbeddableImageRenderer();
        private static readonly FormattedLinkEditor FormattedTextEditor = new FormattedLinkEditor();
        private int? height;

        public RowsCollection ParentCollection { get; internal set; }

        public bool IsGroupByRow { get { return this is UltraGridGroupByRow; } }

        public bool IsSummaryRow { get { return this is UltraGridSummaryRow; } }

        /// <summary>
        /// Whether the row filters hide the row.
        /// </summary>
        public bool HiddenResolved { get { return IsFilteredOut; } }

        /// <summary>
        /// As set, else the grid's row height.
        /// </summary>
        public int Height
        {
            get { return height ?? Grid.RowHeight; }
            set { height = value; }
        }

        public UIElementBorderStyle BorderStyleCellResolved { get { return Band.BorderStyleCellResolved; } }

        public object GetCellValue(UltraGridColumn column)
        {
            return Cells[column].DisplayValue;
        }

        public Size GetCellSizeResolved(UltraGridColumn column)
        {
            return new Size(column.Width, Height);
        }

        /// <summary>
        /// The editor the grid shows the cell with: an image, a check box, formatted text or text.
        /// </summary>
        public EmbeddableEditorBase GetEditorResolved(UltraGridColumn column)
        {
            GridDisplay.CellKind kind = GridDisplay.KindOf(Cells[column]);
            if (kind == GridDisplay.CellKind.Image) return ImageRenderer;
            if (kind == GridDisplay.CellKind.Check) return CheckEditor;
            if (column.CellDisplayStyle == CellDisplayStyle.FormattedText) return FormattedTextEditor;
            return TextEditor;
        }

        /// <summary>
        /// Makes the row as high as its tallest cell text needs.
        /// </summary>
        public void PerformAutoSize()
        {
            Font font = Grid.Font;
            Height = Band.VisibleColumns.Select(c => TextRenderer.MeasureText(c.GetCellText(this, GetCellValue(c)), font).Height + 4)
                .DefaultIfEmpty(Grid.RowHeight).Max();
        }

        /// <summary>
        /// The cell's appearance, then the row's, then the band's and the layout's.
        /// </summary>
        public void ResolveCellAppearance(UltraGridColumn column, ref AppearanceData appData, AppearancePropFlags props)
        {
            UltraGridCell cell = Cells[column];
            if (cell.HasAppearance) AppearanceData.Merge(ref appData, cell.Appearance, ref props);
            UltraGridRow row = PrintSource ?? this;
            if (row.HasAppearance) AppearanceData.Merge(ref appData, row.Appearance, ref props);
            Band.ResolveCellAppearance(ref appData, ref props);
        }
    }

    public partial class UltraGridGroupByRow
    {
        public string DescriptionWithSummaries { get { return Description; } }

        public Size GetDescriptionSize(bool includeSummaries)
        {
            return TextRenderer.MeasureText(Description, Grid.Font);
        }

        public void ResolveAppearance(ref AppearanceData appData, AppearancePropFlags props)
        {
            Band.ResolveGroupByRowAppearance(ref appData, ref props);
        }
    }

    public partial class RowsCollection
    {
        public bool IsGroupByRows { get { return items.Any(r => r is UltraGridGroupByRow); } }

        public SummaryValuesCollection SummaryValues { get { return SummaryValuesCollection.Empty; } }
    }

    public partial class UltraGridLayout
    {
        public void ResolveLayoutAppearance(ref AppearanceData appData, ref AppearancePropFlags props, bool forHeader)
        {
            AppearanceData.Merge(ref appData, appearance, ref props);
        }
    }
}
