// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own piece 006): exporting the grid. An exporter gets a copy of the layout (bands, columns
// and settings it may change without touching the display) and the print rows, copies of the
// grid's rows on the copied bands that share the grid rows' cells, one by one in the shown order.
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public interface IUltraGridExporter
    {
        void BeginExport(UltraGridLayout exportLayout, RowsCollection rows);

        void ProcessRow(UltraGridRow row, ProcessRowParams processRowParams);

        void EndExport(bool cancelled);
    }

    public interface IUltraGridExporterAsynch : IUltraGridExporter
    {
        string ExportDocumentType { get; }

        void InitializeExportLayout(UltraGridLayout exportLayout);

        bool ShouldAutoSizeColumns { get; }
    }

    /// <summary>
    /// What the exporter asks after a row: leave out the row's descendants, its later siblings, or
    /// stop the export. SkipRow tells that the row itself was left out.
    /// </summary>
    public class ProcessRowParams
    {
        public bool SkipRow { get; set; }

        public bool SkipDescendants { get; set; }

        public bool SkipSiblings { get; set; }

        public bool TerminateExport { get; set; }
    }

    public partial class UltraGrid
    {
        /// <summary>
        /// Images that appearances name by index; the program gives its grids none.
        /// </summary>
        public ImageList ImageList { get { return null; } }

        /// <summary>
        /// Runs the exporter over a copy of the layout and all rows.
        /// </summary>
        public void Export(IUltraGridExporter exporter)
        {
            RunExport(exporter, null);
        }

        /// <summary>
        /// The same through the exporter's asynchronous interface: it prepares the layout copy
        /// (and has the columns sized to their contents if it asks to); the rows follow once the
        /// grid's window has handled its pending messages.
        /// </summary>
        public void ExportAsync(IUltraGridExporterAsynch exporter)
        {
            if (IsHandleCreated) BeginInvoke((MethodInvoker)delegate { RunExport(exporter, exporter); });
            else RunExport(exporter, exporter);
        }

        /// <summary>
        /// The grid's row a print row was copied from.
        /// </summary>
        public UltraGridRow GetRowFromPrintRow(UltraGridRow printRow)
        {
            return printRow.PrintSource ?? printRow;
        }

        internal int RowHeight { get { return display.View.RowTemplate.Height; } }

        internal int HeaderHeight { get { return display.View.ColumnHeadersHeight; } }

        private void RunExport(IUltraGridExporter exporter, IUltraGridExporterAsynch asynch)
        {
            UltraGridLayout layout = displayLayout.CopyForExport();
            if (asynch != null)
            {
                asynch.InitializeExportLayout(layout);
                if (asynch.ShouldAutoSizeColumns)
                {
                    foreach (UltraGridColumn column in layout.Bands.Where(b => !b.Hidden).SelectMany(b => b.Columns))
                        column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                }
            }
            exporter.BeginExport(layout, layout.Rows);
            bool completed = ExportRows(exporter, layout, layout.Rows);
            exporter.EndExport(!completed);
        }

        /// <summary>
        /// Hands the rows and their descendants of bands the layout still shows to the exporter;
        /// false when it stopped the export.
        /// </summary>
        private static bool ExportRows(IUltraGridExporter exporter, UltraGridLayout layout, RowsCollection rows)
        {
            foreach (UltraGridRow row in rows)
            {
                var processRowParams = new ProcessRowParams();
                exporter.ProcessRow(row, processRowParams);
                if (processRowParams.TerminateExport) return false;
                if (!processRowParams.SkipDescendants)
                {
                    foreach (RowsCollection children in row.ChildCollections.Where(c => c.Band == row.Band || layout.ShowsBand(c.Band)))
                    {
                        if (!ExportRows(exporter, layout, children)) return false;
                    }
                }
                if (processRowParams.SkipSiblings) break;
            }
            return true;
        }
    }

    public partial class UltraGridLayout
    {
        private RowsCollection exportRows;

        public UltraGrid Grid { get { return grid; } }

        /// <summary>
        /// A copy for an export: its own settings, bands, columns and print rows.
        /// </summary>
        internal UltraGridLayout CopyForExport()
        {
            var copy = (UltraGridLayout)MemberwiseClone();
            copy.@override = @override.Copy();
            copy.bands = new BandsCollection(null, copy);
            foreach (UltraGridBand band in bands) copy.bands.Add(band.CopyForExport());
            copy.exportRows = copy.CopyRows(grid.Rows, null);
            return copy;
        }

        private RowsCollection CopyRows(RowsCollection rows, UltraGridRow parent)
        {
            var copy = new RowsCollection(rows.Band != null ? bands[rows.Band.Index] : null);
            foreach (UltraGridRow row in rows)
            {
                UltraGridRow printRow = row.CopyForExport(copy.Band);
                printRow.ParentRow = parent;
                printRow.ParentCollection = copy;
                var group = printRow as UltraGridGroupByRow;
                if (group != null) group.Rows = CopyRows(((UltraGridGroupByRow)row).Rows, group);
                else printRow.ChildRows.AddRange(row.ChildRows.Select(c => CopyRows(c, printRow)));
                copy.Items.Add(printRow);
            }
            return copy;
        }

        /// <summary>
        /// Whether rows of the band are shown: the band and its parents are not hidden and it is
        /// not deeper than MaxBandDepth.
        /// </summary>
        internal bool ShowsBand(UltraGridBand band)
        {
            return !band.HiddenResolved && (MaxBandDepth <= 0 || band.Depth < MaxBandDepth);
        }
    }

    public partial class UltraGridOverride
    {
        public void ResetBorderStyleCell()
        {
            BorderStyleCell = UIElementBorderStyle.Default;
        }

        public void ResetBorderStyleRow()
        {
            BorderStyleRow = UIElementBorderStyle.Default;
        }

        internal UltraGridOverride Copy()
        {
            return (UltraGridOverride)MemberwiseClone();
        }
    }

    public partial class UltraGridBand
    {
        internal UltraGridBand CopyForExport()
        {
            var copy = new UltraGridBand(Key, ParentIndex) { hidden = hidden, @override = @override.Copy() };
            copy.Header.Caption = header.Caption;
            foreach (UltraGridColumn column in columns) copy.columns.Add(column.CopyForExport());
            foreach (UltraGridColumn column in sortedColumns)
                copy.sortedColumns.Add(copy.columns[column.Key], column.SortIndicator == SortIndicator.Descending, column.IsGroupByColumn);
            return copy;
        }
    }

    public partial class UltraGridColumn
    {
        /// <summary>
        /// A copy outside any band (the band copy sorts its copies in the band's order).
        /// </summary>
        internal UltraGridColumn CopyForExport()
        {
            var copy = (UltraGridColumn)MemberwiseClone();
            copy.Band = null;
            copy.rowLayoutColumnInfo = null;
            copy.header = new ColumnHeader(copy) { Caption = header.Caption, VisiblePosition = header.VisiblePosition };
            return copy;
        }
    }

    public partial class UltraGridRow
    {
        /// <summary>
        /// A print row: the row on the layout copy's band, with the row's cells.
        /// </summary>
        private UltraGridRow(UltraGridRow source, UltraGridBand band)
        {
            Grid = source.Grid;
            Band = band;
            ListObject = source.ListObject;
            cells = source.cells;
            PrintSource = source;
            FilteredOut = source.FilteredOut;
        }

        /// <summary>
        /// The grid's row a print row was copied from; null for the grid's rows.
        /// </summary>
        internal UltraGridRow PrintSource { get; set; }

        internal virtual UltraGridRow CopyForExport(UltraGridBand band)
        {
            return new UltraGridRow(this, band);
        }
    }

    public partial class UltraGridGroupByRow
    {
        internal override UltraGridRow CopyForExport(UltraGridBand band)
        {
            var copy = new UltraGridGroupByRow(Grid, band, band.Columns[Column.Key], ValueText, Path);
            copy.SetExpanded(ExplicitExpanded);
            copy.PrintSource = this;
            return copy;
        }
    }
}
