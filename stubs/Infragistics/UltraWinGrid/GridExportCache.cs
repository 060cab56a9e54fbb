// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own piece 006): how an export lays out each band's headers, cells and summaries in
// table columns, from the band's shown columns in their order and widths: one column and one
// logical row each (the grid has no column groups or row layouts), after one indentation column
// per group-by level.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class GridExportCache : IDisposable
    {
        public enum CacheType { Document }

        public enum PlaceholderType { ColumnHeaders, Values, SummaryValues }

        public enum DocumentHeaderInfoType { Blank, Cell, Header, Summary }

        private readonly Dictionary<UltraGridBand, Dictionary<PlaceholderType, DocumentBandInfo>> bandInfos = new Dictionary<UltraGridBand, Dictionary<PlaceholderType, DocumentBandInfo>>();
        private readonly HashSet<RowsCollection> islandsWithHeader = new HashSet<RowsCollection>();

        public GridExportCache(CacheType cacheType)
        {
        }

        /// <summary>
        /// Lays out every band of the layout as it is now.
        /// </summary>
        public void BuildReportInfoCache(UltraGridLayout layout)
        {
            foreach (UltraGridBand band in layout.Bands)
            {
                var infos = new Dictionary<PlaceholderType, DocumentBandInfo>();
                foreach (PlaceholderType type in Enum.GetValues(typeof(PlaceholderType))) infos[type] = new DocumentBandInfo(band, type);
                bandInfos[band] = infos;
            }
        }

        /// <summary>
        /// Forgets the layout and the islands whose headers were given out.
        /// </summary>
        public void ClearGridBagLayoutManagerCache()
        {
            bandInfos.Clear();
            islandsWithHeader.Clear();
        }

        public void Dispose()
        {
            ClearGridBagLayoutManagerCache();
        }

        public DocumentBandInfo GetDocumentBandInfo(UltraGridBand band, PlaceholderType placeholderType)
        {
            Dictionary<PlaceholderType, DocumentBandInfo> infos;
            return bandInfos.TryGetValue(band, out infos) ? infos[placeholderType] : null;
        }

        public DocumentBandInfo GetDocumentBandInfo(UltraGridSummaryRow summaryRow)
        {
            return GetDocumentBandInfo(summaryRow.Band, PlaceholderType.SummaryValues);
        }

        /// <summary>
        /// The tops of the header's logical rows and the bottom of the last.
        /// </summary>
        public int[] GetRowDimsForHeader(UltraGridBand band)
        {
            return new[] { 0, band.Header.Height };
        }

        public int[] GetRowDimsForRow(UltraGridRow row)
        {
            return new[] { 0, row.Height };
        }

        public bool HasVisibleGroupsOrColumnHeadersOnTop(UltraGridBand band)
        {
            return band.ColHeadersVisible && band.VisibleColumns.Count > 0;
        }

        /// <summary>
        /// Whether the island's header was asked for before in this export.
        /// </summary>
        public bool DoesIslandHaveHeader(RowsCollection rows)
        {
            return !islandsWithHeader.Add(rows);
        }

        public static Image GetImageRendererImage(UltraGridRow row, UltraGridColumn column, object value)
        {
            return value as Image;
        }

        /// <summary>
        /// None: no cell of the grid is shown through a control (GetEditorResolved gives no
        /// ControlContainerEditor).
        /// </summary>
        public static Image GetControlContainerEditorImage(Size size, UltraGridRow row, UltraGridColumn column, object value)
        {
            return null;
        }

        /// <summary>
        /// The owner that shows the cell with its editor, and the cell as its context.
        /// </summary>
        public static void GetOwnerInfo(UltraGridRow row, UltraGridColumn column, out EmbeddableEditorOwnerBase owner, out object ownerContext)
        {
            owner = CellOwner.Instance;
            ownerContext = row.Cells[column];
        }

        /// <summary>
        /// One header, cell or summary of a band in the table: its column, in the first logical
        /// row, one column and one logical row wide.
        /// </summary>
        public class DocumentHeaderInfo
        {
            internal DocumentHeaderInfo(UltraGridColumn column, DocumentHeaderInfoType type)
            {
                Column = column;
                DocumentHeaderInfoType = type;
            }

            public UltraGridColumn Column { get; private set; }

            public HeaderBase Header { get { return Column.Header; } }

            public DocumentHeaderInfoType DocumentHeaderInfoType { get; private set; }

            public int OriginY { get { return 0; } }

            public int SpanX { get { return 1; } }

            public int SpanY { get { return 1; } }
        }

        /// <summary>
        /// A band laid out for one kind of row: the column edges in pixels and the items.
        /// </summary>
        public class DocumentBandInfo
        {
            private readonly List<DocumentHeaderInfo> items = new List<DocumentHeaderInfo>();

            internal DocumentBandInfo(UltraGridBand band, PlaceholderType placeholderType)
            {
                Band = band;
                DocumentHeaderInfoType type = placeholderType == PlaceholderType.ColumnHeaders ? DocumentHeaderInfoType.Header
                    : placeholderType == PlaceholderType.Values ? DocumentHeaderInfoType.Cell : DocumentHeaderInfoType.Summary;
                List<UltraGridColumn> columns = band.VisibleColumns;
                var edges = new List<int> { 0 };
                foreach (UltraGridColumn column in columns)
                {
                    items.Add(new DocumentHeaderInfo(column, type));
                    edges.Add(edges[edges.Count - 1] + column.Width);
                }
                ColDims = edges.ToArray();
                GroupByColumnCount = band.Layout.ViewStyleBand == ViewStyleBand.OutlookGroupBy ? band.SortedColumns.Count(c => c.IsGroupByColumn) : 0;
            }

            public UltraGridBand Band { get; private set; }

            public int[] ColDims { get; private set; }

            public int GroupByColumnCount { get; private set; }

            public bool HasGroups { get { return false; } }

            public IList<UltraGridGroup> GroupList { get { return Band.Groups; } }

            /// <summary>
            /// The items from the left: all are in the one logical row the grid's rows have.
            /// </summary>
            public List<DocumentHeaderInfo> GetItemsInLogicalRow(int row)
            {
                return items;
            }
        }

        private sealed class CellOwner : EmbeddableEditorOwnerBase
        {
            internal static readonly CellOwner Instance = new CellOwner();
        }
    }
}
