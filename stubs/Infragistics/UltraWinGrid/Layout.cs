// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the grid
// layout (bands, override, group-by box and the other settings the designers set). The grid's
// display (GridDisplay.cs) reads the settings it can show on a DataGridView: appearances as cell
// styles, selection types, header clicks, the group-by box, row filters and the column chooser;
// the others (scroll regions, hot tracking, fixed headers, border and button styles) are kept only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private UltraGridOverride @override = new UltraGridOverride();
        private readonly GroupByBox groupByBox = new GroupByBox();
        private readonly AddNewBox addNewBox = new AddNewBox();
        private readonly EmptyRowSettings emptyRowSettings = new EmptyRowSettings();
        private readonly BandsSerializer bandsSerializer;
        private BandsCollection bands;
        private readonly ValueListsCollection valueLists = new ValueListsCollection();
        private Appearance appearance;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            bands = new BandsCollection(grid, this);
            bandsSerializer = new BandsSerializer(bands);
        }

        public UltraGridOverride Override { get { return @override; } }
        public GroupByBox GroupByBox { get { return groupByBox; } }
        public AddNewBox AddNewBox { get { return addNewBox; } }
        public EmptyRowSettings EmptyRowSettings { get { return emptyRowSettings; } }
        public BandsSerializer BandsSerializer { get { return bandsSerializer; } }
        public BandsCollection Bands { get { return bands; } }
        public ValueListsCollection ValueLists { get { return valueLists; } }
        public RowsCollection Rows { get { return exportRows ?? grid.Rows; } }

        /// <summary>
        /// The grid's element tree: the shown rows and their cells, for hit tests.
        /// </summary>
        public UIElement UIElement { get { return grid.CreateUIElement(); } }

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        /// <summary>
        /// Unlike Layout.Appearance above, this and the other Appearance properties of the layout,
        /// group-by box and add-new box are plain auto-properties that stay null until assigned. In
        /// Infragistics, reading one of them creates the appearance object. So code that sets a
        /// color through one of them without first assigning an Appearance throws a
        /// NullReferenceException in this stub.
        /// </summary>
        public Appearance CaptionAppearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public CellHottrackInvalidationStyle CellHottrackInvalidationStyle { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public Color DefaultSelectedBackColor { get; set; }
        public Color DefaultSelectedForeColor { get; set; }
        public Image FixedHeaderOffImage { get; set; }
        public Image FixedHeaderOnImage { get; set; }
        public Image FixedRowOffImage { get; set; }
        public Image FixedRowOnImage { get; set; }
        public int MaxBandDepth { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public NewBandLoadStyle NewBandLoadStyle { get; set; }
        public NewColumnLoadStyle NewColumnLoadStyle { get; set; }
        public ScrollBarLook ScrollBarLook { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public bool UseFixedHeaders { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public partial class UltraGridOverride
    {
        /// <summary>
        /// All Appearance properties of the override are null until set in this stub. Infragistics
        /// creates them when they are read.
        /// </summary>
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public DefaultableBoolean ActiveAppearancesEnabled { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleRowSelector { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance CellButtonAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public TextOrientationInfo ColumnHeaderTextOrientation { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public Appearance FilterCellAppearance { get; set; }
        public Appearance FilterClearButtonAppearance { get; set; }
        public FilterEvaluationTrigger FilterEvaluationTrigger { get; set; }
        public Appearance FilterRowPromptAppearance { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public FixedRowSortOrder FixedRowSortOrder { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance GroupByRowConnectorAppearance { get; set; }
        public string GroupByRowDescriptionMask { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderPlacement HeaderPlacement { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance HotTrackHeaderAppearance { get; set; }
        public Appearance HotTrackRowAppearance { get; set; }
        public Appearance HotTrackRowCellAppearance { get; set; }
        public MergedCellStyle MergedCellStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public Appearance RowSelectorHeaderAppearance { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public HeaderStyle RowSelectorStyle { get; set; }
        public RowSizing RowSizing { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public DefaultableBoolean SelectedAppearancesEnabled { get; set; }
        public Appearance SelectedCellAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle ButtonBorderStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance PromptAppearance { get; set; }
        public ShowBandLabels ShowBandLabels { get; set; }
    }

    public class AddNewBox
    {
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance ButtonAppearance { get; set; }
        public Color ButtonConnectorColor { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    public class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
    }

    /// <summary>
    /// Takes the bands the designer declares.
    /// </summary>
    public class BandsSerializer
    {
        private readonly BandsCollection bands;

        internal BandsSerializer(BandsCollection bands)
        {
            this.bands = bands;
        }

        public void Add(UltraGridBand band)
        {
            bands.Add(band);
        }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly UltraGrid grid;
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridBand> list = new List<UltraGridBand>();

        internal BandsCollection(UltraGrid grid, UltraGridLayout layout)
        {
            this.grid = grid;
            this.layout = layout;
        }

        public int Count { get { return list.Count; } }

        public UltraGridBand this[int index] { get { return list[index]; } }

        /// <summary>
        /// The band with the key, or null.
        /// </summary>
        public UltraGridBand this[string key]
        {
            get { return list.FirstOrDefault(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        internal void Add(UltraGridBand band)
        {
            band.Index = list.Count;
            band.Grid = grid;
            band.Layout = layout;
            list.Add(band);
        }

        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
