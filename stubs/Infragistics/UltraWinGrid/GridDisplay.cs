// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: how the
// grid shows its rows, on a DataGridView. Each line of the view is one shown row: the rows of band
// 0 in the view's own columns (band 0's visible columns); group-by rows with their description;
// under an expanded row a header line naming the child band's columns, then its rows, indented and
// drawn in columns laid out for that band; and a filter row on top when row filtering is allowed.
// A first narrow column holds the expansion signs and, in its header, the column chooser button.
// A group-by box above the view takes dragged column headers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    internal class GridDisplay
    {
        internal enum CellKind { Text, Check, Image, Button }

        internal const int Indent = 16;

        private readonly UltraGrid grid;
        private readonly DataGridView view;
        private readonly GroupByBoxPanel groupByBox;
        private readonly Dictionary<UltraGridRow, DataGridViewRow> shown = new Dictionary<UltraGridRow, DataGridViewRow>();
        private Dictionary<UltraGridBand, List<UltraGridColumn>> visibleColumns = new Dictionary<UltraGridBand, List<UltraGridColumn>>();
        private List<UltraGridColumn> headerColumns = new List<UltraGridColumn>();
        private List<DataGridViewRow> lines;
        private int slotCount;
        private int firstSlot;
        private int maxDepth;
        private bool dirty, posted, syncing, selectionPosted, headerDragged;
        private UltraGridColumn dragColumn;
        private Point dragStart;

        internal GridDisplay(UltraGrid grid)
        {
            this.grid = grid;
            view = new BufferedGridView(this)
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                EnableHeadersVisualStyles = false,
                ShowCellToolTips = true
            };
            groupByBox = new GroupByBoxPanel(this) { Dock = DockStyle.Top, Visible = false };
            grid.Controls.Add(view);
            grid.Controls.Add(groupByBox);

            view.CellClick += OnCellClick;
            view.CellContentClick += OnCellContentClick;
            view.CellDoubleClick += OnCellDoubleClick;
            view.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            view.CurrentCellChanged += OnCurrentCellChanged;
            view.SelectionChanged += OnSelectionChanged;
            view.CellBeginEdit += (s, e) => e.Cancel = !CanEdit(view.Rows[e.RowIndex].Tag, e.ColumnIndex);
            view.CellValueChanged += OnCellValueChanged;
            view.ColumnWidthChanged += OnColumnWidthChanged;
            view.CellPainting += OnCellPainting;
            view.RowPostPaint += OnRowPostPaint;
            // A value the view cannot take is dropped here without notice, while UltraGrid reports
            // such data errors through its Error and CellDataError events.
            view.DataError += (s, e) => e.ThrowException = false;
            view.MouseDown += OnViewMouseDown;
            view.MouseUp += (s, e) => grid.OnViewMouse(ToGrid(e), 1);
            view.MouseClick += (s, e) => grid.OnViewMouse(ToGrid(e), 2);
            view.MouseDoubleClick += (s, e) => grid.OnViewMouse(ToGrid(e), 3);
            view.MouseMove += OnViewMouseMove;
            view.DragEnter += (s, e) => grid.OnViewDrag(e, 0);
            view.DragOver += (s, e) => grid.OnViewDrag(e, 1);
            view.DragDrop += (s, e) => grid.OnViewDrag(e, 2);
        }

        internal DataGridView View { get { return view; } }

        private UltraGridLayout Layout { get { return grid.DisplayLayout; } }

        private bool ChooserEnabled { get { return Layout.ColumnChooserEnabled == DefaultableBoolean.True; } }

        #region Building the lines

        /// <summary>
        /// Marks the view out of date and builds it again once the current event is handled.
        /// </summary>
        internal void RequestDisplay()
        {
            dirty = true;
            if (posted || grid.Disposing || grid.IsDisposed || !grid.IsHandleCreated) return;
            posted = true;
            grid.BeginInvoke((MethodInvoker)delegate
            {
                posted = false;
                if (!grid.IsDisposed) Flush();
            });
        }

        private void Flush()
        {
            if (!dirty || grid.DisplaySuspended) return;
            TakeSelection();
            dirty = false;
            Build();
        }

        private void Build()
        {
            syncing = true;
            try
            {
                int firstRow = view.FirstDisplayedScrollingRowIndex;
                view.Rows.Clear();
                view.Columns.Clear();
                shown.Clear();
                groupByBox.Visible = !Layout.GroupByBox.Hidden && Layout.ViewStyleBand == ViewStyleBand.OutlookGroupBy;
                groupByBox.Invalidate();
                if (Layout.Bands.Count == 0) return;

                UltraGridBand root = Layout.Bands[0];
                visibleColumns = new Dictionary<UltraGridBand, List<UltraGridColumn>>();
                CollectBands(root);
                headerColumns = visibleColumns[root];
                slotCount = Math.Max(1, headerColumns.Count);
                bool grouped = grid.Rows.IsGroupByRows;
                // A row-selector setting only makes room for the narrow first column, which holds
                // expansion signs and, in its header, the chooser button; no selector, number or
                // row indicator is drawn there as in UltraGrid.
                firstSlot = visibleColumns.Count > 1 || grouped || ChooserEnabled || Layout.Override.RowSelectors == DefaultableBoolean.True ? 1 : 0;
                ApplyStyles();
                AddColumns();

                lines = new List<DataGridViewRow>();
                maxDepth = 0;
                // Only band 0 gets a filter row, placed once at the top, while UltraGrid can give
                // each band its own filter row.
                if (FilterEnabled(root)) lines.Add(MakeFilterLine(root));
                AddLines(grid.Rows, 0);
                view.Rows.AddRange(lines.ToArray());
                if (firstSlot == 1) view.Columns[0].Width = 20 + maxDepth * 10;
                if (firstRow > 0 && firstRow < view.Rows.Count) view.FirstDisplayedScrollingRowIndex = firstRow;
                lines = null;
            }
            finally
            {
                syncing = false;
            }
            ApplyActiveRow();
            SyncSelection();
        }

        private void CollectBands(UltraGridBand band)
        {
            visibleColumns[band] = band.VisibleColumns;
            foreach (UltraGridBand child in grid.ChildBands(band).Where(b => !b.Hidden)) CollectBands(child);
        }

        private void AddColumns()
        {
            if (firstSlot == 1)
            {
                var lead = new DataGridViewTextBoxColumn { Width = 22, Frozen = true, Resizable = DataGridViewTriState.False, SortMode = DataGridViewColumnSortMode.NotSortable };
                if (ChooserEnabled)
                {
                    lead.HeaderText = "...";
                    lead.ToolTipText = Resources.Customizer.GetString("ColumnChooserButtonToolTip", "Click here to choose the columns shown.");
                }
                view.Columns.Add(lead);
            }
            bool fill = Layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns;
            for (int i = 0; i < slotCount; i++)
            {
                UltraGridColumn column = i < headerColumns.Count ? headerColumns[i] : null;
                int width = column != null ? column.Width : 100;
                bool fixedWidth = column != null && column.MaxWidth > 0 && column.MaxWidth == column.MinWidth;
                var slot = new DataGridViewTextBoxColumn
                {
                    HeaderText = column != null ? column.Header.Caption : string.Empty,
                    SortMode = DataGridViewColumnSortMode.Programmatic,
                    MinimumWidth = Math.Max(2, column != null ? column.MinWidth : 0)
                };
                if (fill && !fixedWidth)
                {
                    slot.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    slot.FillWeight = Math.Max(1, width);
                }
                else
                {
                    slot.Width = fixedWidth ? column.MaxWidth : Math.Max(slot.MinimumWidth, width);
                }
                if (column != null && column.SortIndicator == SortIndicator.Ascending) slot.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                if (column != null && column.SortIndicator == SortIndicator.Descending) slot.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                view.Columns.Add(slot);
            }
        }

        private void AddLines(RowsCollection rows, int depth)
        {
            if (rows.Band == null || rows.Band.Index == 0) maxDepth = Math.Max(maxDepth, depth);
            foreach (UltraGridRow row in rows.Items)
            {
                if (row.IsFilteredOut) continue;
                lines.Add(MakeLine(row, depth));
                if (!row.Expanded) continue;
                var group = row as UltraGridGroupByRow;
                if (group != null)
                {
                    AddLines(group.Rows, depth + 1);
                    continue;
                }
                foreach (RowsCollection child in row.ChildRows.Where(c => c.Count > 0 && visibleColumns.ContainsKey(c.Band)))
                {
                    lines.Add(MakeBandHeaderLine(child.Band));
                    AddLines(child, depth + 1);
                }
            }
        }

        private bool Expandable(UltraGridRow row)
        {
            return row is UltraGridGroupByRow || row.ChildRows.Any(c => c.Count > 0 && visibleColumns.ContainsKey(c.Band));
        }

        private string Sign(UltraGridRow row)
        {
            return Expandable(row) ? (row.Expanded ? "-" : "+") : string.Empty;
        }

        /// <summary>
        /// Lines the view's own cells do not show: group-by rows, band header lines and the rows
        /// of child bands, which OnRowPostPaint draws.
        /// </summary>
        private static bool Painted(object tag)
        {
            var row = tag as UltraGridRow;
            return tag is BandHeaderLine || row is UltraGridGroupByRow || (row != null && row.Band.Index > 0);
        }

        /// <summary>
        /// Where the columns of a line's band are: band 0's in the view's columns; a child band's
        /// indented by its depth and, with auto-fit, stretched over the rest of the line.
        /// </summary>
        private List<KeyValuePair<UltraGridColumn, Rectangle>> ColumnRects(UltraGridBand band, Rectangle line)
        {
            var rects = new List<KeyValuePair<UltraGridColumn, Rectangle>>();
            List<UltraGridColumn> columns = visibleColumns[band];
            if (band.Index == 0)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    Rectangle r = view.GetColumnDisplayRectangle(i + firstSlot, false);
                    rects.Add(new KeyValuePair<UltraGridColumn, Rectangle>(columns[i], new Rectangle(r.X, line.Y, r.Width, line.Height)));
                }
                return rects;
            }
            int x = LineStart(band, line);
            Rectangle last = view.GetColumnDisplayRectangle(view.Columns.Count - 1, false);
            int right = last.Width > 0 ? last.Right : line.Right;
            Func<UltraGridColumn, bool> isFixed = c => c.MaxWidth > 0 && c.MaxWidth == c.MinWidth;
            int fixedWidth = columns.Where(isFixed).Sum(c => c.MaxWidth);
            int weights = Math.Max(1, columns.Where(c => !isFixed(c)).Sum(c => c.Width));
            double scale = Layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? Math.Max(0, right - x - fixedWidth) / (double)weights : 1;
            foreach (UltraGridColumn column in columns)
            {
                int width = isFixed(column) ? column.MaxWidth : Math.Max(column.MinWidth, (int)(column.Width * scale));
                rects.Add(new KeyValuePair<UltraGridColumn, Rectangle>(column, new Rectangle(x, line.Y, width, line.Height)));
                x += width;
            }
            return rects;
        }

        private int LineStart(UltraGridBand band, Rectangle line)
        {
            int leadRight = firstSlot == 1 ? view.GetColumnDisplayRectangle(0, false).Right : line.Left;
            return leadRight + Indent * band.Depth;
        }

        /// <summary>
        /// The cell of a shown row under the given view column, or (in a child band's line) under x.
        /// </summary>
        private UltraGridCell CellAt(int rowIndex, int columnIndex, int x)
        {
            var row = view.Rows[rowIndex].Tag as UltraGridRow;
            if (row == null || row is UltraGridGroupByRow) return null;
            if (row.Band.Index == 0) return CellAt(row, columnIndex);
            foreach (KeyValuePair<UltraGridColumn, Rectangle> r in ColumnRects(row.Band, view.GetRowDisplayRectangle(rowIndex, false)))
            {
                if (x >= r.Value.Left && x < r.Value.Right) return row.Cells[r.Key];
            }
            return null;
        }

        private int MouseX { get { return view.PointToClient(Control.MousePosition).X; } }

        private DataGridViewRow MakeLine(UltraGridRow row, int depth)
        {
            var line = new DataGridViewRow { Tag = row };
            var cells = new List<DataGridViewCell>();
            bool painted = Painted(row);
            if (firstSlot == 1) cells.Add(TextCell(painted && !(row is UltraGridGroupByRow) ? string.Empty : new string(' ', depth * 2) + Sign(row)));
            List<UltraGridColumn> columns = painted ? new List<UltraGridColumn>() : visibleColumns[row.Band];
            for (int i = 0; i < slotCount; i++)
            {
                if (i >= columns.Count)
                {
                    cells.Add(new DataGridViewTextBoxCell { Value = string.Empty, ToolTipText = row.ToolTipText ?? string.Empty });
                    continue;
                }
                UltraGridCell cell = row.Cells[columns[i]];
                CellKind kind = KindOf(cell);
                DataGridViewCell viewCell = kind == CellKind.Button ? new DataGridViewButtonCell()
                    : kind == CellKind.Check ? new DataGridViewCheckBoxCell()
                    : kind == CellKind.Image ? (DataGridViewCell)new DataGridViewImageCell()
                    : new DataGridViewTextBoxCell();
                FillCell(viewCell, cell, kind);
                cells.Add(viewCell);
            }
            line.Cells.AddRange(cells.ToArray());
            StyleLine(line, row);
            shown[row] = line;
            return line;
        }

        private DataGridViewRow MakeBandHeaderLine(UltraGridBand band)
        {
            var line = new DataGridViewRow { Tag = new BandHeaderLine(band) };
            var cells = new List<DataGridViewCell>();
            if (firstSlot == 1) cells.Add(TextCell(string.Empty));
            for (int i = 0; i < slotCount; i++) cells.Add(TextCell(string.Empty));
            line.Cells.AddRange(cells.ToArray());
            DataGridViewCellStyle header = view.ColumnHeadersDefaultCellStyle;
            line.DefaultCellStyle.BackColor = line.DefaultCellStyle.SelectionBackColor = header.BackColor;
            line.DefaultCellStyle.ForeColor = line.DefaultCellStyle.SelectionForeColor = header.ForeColor;
            line.DefaultCellStyle.Font = header.Font;
            return line;
        }

        private DataGridViewRow MakeFilterLine(UltraGridBand band)
        {
            var line = new DataGridViewRow { Tag = new FilterLine() };
            var cells = new List<DataGridViewCell>();
            if (firstSlot == 1) cells.Add(TextCell(string.Empty));
            for (int i = 0; i < slotCount; i++)
            {
                string text;
                cells.Add(TextCell(i < headerColumns.Count && band.Filters.TryGetValue(headerColumns[i], out text) ? text : string.Empty));
            }
            line.Cells.AddRange(cells.ToArray());
            Color back = Or(Back(Layout.Override.FilterCellAppearance), SystemColors.Info);
            line.DefaultCellStyle.BackColor = line.DefaultCellStyle.SelectionBackColor = back;
            line.DefaultCellStyle.SelectionForeColor = SystemColors.WindowText;
            return line;
        }

        private static DataGridViewCell TextCell(string text)
        {
            return new DataGridViewTextBoxCell { Value = text };
        }

        internal static CellKind KindOf(UltraGridCell cell)
        {
            UltraGridColumn column = cell.Column;
            if (column.Style == ColumnStyle.Button) return CellKind.Button;
            object value = cell.DisplayValue;
            Type type = column.ValueType;
            if (value is Image) return CellKind.Image;
            if (column.Style == ColumnStyle.Image || (type != null && typeof(Image).IsAssignableFrom(type))) return CellKind.Text;
            return type == typeof(bool) || type == typeof(bool?) || value is bool ? CellKind.Check : CellKind.Text;
        }

        private static CellKind KindOf(DataGridViewCell cell)
        {
            return cell is DataGridViewButtonCell ? CellKind.Button
                : cell is DataGridViewCheckBoxCell ? CellKind.Check
                : cell is DataGridViewImageCell ? CellKind.Image
                : CellKind.Text;
        }

        private static void FillCell(DataGridViewCell viewCell, UltraGridCell cell, CellKind kind)
        {
            object value = cell.DisplayValue;
            viewCell.Value = kind == CellKind.Check ? (value as bool? ?? false) : kind == CellKind.Image ? value : cell.DisplayText;
            var style = new DataGridViewCellStyle();
            HAlign align = HAlign.Default;
            if (cell.HasAppearance)
            {
                Appearance appearance = cell.Appearance;
                Color back = Back(appearance);
                if (!back.IsEmpty) style.BackColor = back;
                if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
                align = kind == CellKind.Image ? appearance.ImageHAlign : appearance.TextHAlign;
            }
            if (align != HAlign.Default) style.Alignment = align == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
                : align == HAlign.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            if (cell.EffectiveActivation == Activation.Disabled) style.ForeColor = SystemColors.GrayText;
            viewCell.Style = style;
            viewCell.ToolTipText = cell.Row.ToolTipText ?? string.Empty;
        }

        private void StyleLine(DataGridViewRow line, UltraGridRow row)
        {
            var style = new DataGridViewCellStyle();
            if (row is UltraGridGroupByRow)
            {
                Appearance appearance = Layout.Override.GroupByRowAppearance;
                style.BackColor = style.SelectionBackColor = Or(Back(appearance), SystemColors.Control);
                style.ForeColor = style.SelectionForeColor = Or(appearance != null ? appearance.ForeColor : Color.Empty, SystemColors.ControlText);
            }
            else if (row.HasAppearance)
            {
                Color back = Back(row.Appearance);
                if (!back.IsEmpty) style.BackColor = back;
                if (!row.Appearance.ForeColor.IsEmpty) style.ForeColor = row.Appearance.ForeColor;
            }
            line.DefaultCellStyle = style;
        }

        /// <summary>
        /// Shows again the values and appearances of a row the code changed.
        /// </summary>
        internal void RefreshRow(UltraGridRow row)
        {
            DataGridViewRow line;
            if (dirty || row is UltraGridGroupByRow || !shown.TryGetValue(row, out line) || line.Index < 0) return;
            if (Painted(row))
            {
                view.InvalidateRow(line.Index);
                return;
            }
            List<UltraGridColumn> columns = visibleColumns[row.Band];
            for (int i = 0; i < columns.Count; i++)
            {
                if (KindOf(row.Cells[columns[i]]) != KindOf(line.Cells[i + firstSlot]))
                {
                    RequestDisplay();
                    return;
                }
            }
            bool was = syncing;
            syncing = true;
            try
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    DataGridViewCell viewCell = line.Cells[i + firstSlot];
                    FillCell(viewCell, row.Cells[columns[i]], KindOf(viewCell));
                }
                StyleLine(line, row);
            }
            finally
            {
                syncing = was;
            }
        }

        private void ApplyStyles()
        {
            UltraGridOverride o = Layout.Override;
            view.BackgroundColor = Or(Back(Layout.Appearance), SystemColors.Window);
            view.BorderStyle = Layout.BorderStyle == UIElementBorderStyle.None ? BorderStyle.None : BorderStyle.FixedSingle;
            Color back = Or(Back(o.CellAppearance), Back(o.RowAppearance), SystemColors.Window);
            Color fore = Or(Fore(o.CellAppearance), Fore(o.RowAppearance), SystemColors.WindowText);
            bool showSelection = o.SelectTypeRow != SelectType.None && o.SelectedAppearancesEnabled != DefaultableBoolean.False;
            view.DefaultCellStyle.BackColor = back;
            view.DefaultCellStyle.ForeColor = fore;
            view.DefaultCellStyle.SelectionBackColor = showSelection ? Or(Back(o.SelectedRowAppearance), Layout.DefaultSelectedBackColor, SystemColors.Highlight) : back;
            view.DefaultCellStyle.SelectionForeColor = showSelection ? Or(Fore(o.SelectedRowAppearance), Layout.DefaultSelectedForeColor, SystemColors.HighlightText) : fore;
            view.GridColor = Or(o.CellAppearance != null ? o.CellAppearance.BorderColor : Color.Empty, o.RowAppearance != null ? o.RowAppearance.BorderColor : Color.Empty, SystemColors.ControlDark);
            view.CellBorderStyle = o.BorderStyleCell == UIElementBorderStyle.None && o.BorderStyleRow == UIElementBorderStyle.None
                ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.Single;
            DataGridViewCellStyle header = view.ColumnHeadersDefaultCellStyle;
            header.BackColor = header.SelectionBackColor = Or(Back(o.HeaderAppearance), SystemColors.Control);
            header.ForeColor = header.SelectionForeColor = Or(Fore(o.HeaderAppearance), SystemColors.ControlText);
            header.Font = o.HeaderAppearance != null && !o.HeaderAppearance.FontData.IsEmpty ? o.HeaderAppearance.FontData.CreateFont(grid.Font) : null;
            HAlign align = o.HeaderAppearance != null ? o.HeaderAppearance.TextHAlign : HAlign.Default;
            header.Alignment = align == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
                : align == HAlign.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            SelectType type = o.SelectTypeRow;
            view.MultiSelect = type == SelectType.Default || type == SelectType.Extended || type == SelectType.ExtendedAutoDrag;
            view.AllowUserToResizeColumns = o.AllowColSizing != AllowColSizing.None;
            view.StandardTab = Layout.TabNavigation == TabNavigation.NextControl;
        }

        /// <summary>
        /// The colour an appearance fills with; a gradient shows as the middle of its two colours.
        /// </summary>
        private static Color Back(Appearance appearance)
        {
            if (appearance == null || appearance.BackColor.IsEmpty) return Color.Empty;
            Color a = appearance.BackColor, b = appearance.BackColor2;
            if (b.IsEmpty || appearance.BackGradientStyle == GradientStyle.Default || appearance.BackGradientStyle == GradientStyle.None) return Color.FromArgb(255, a);
            // UltraGrid paints the gradient itself, but here it becomes one flat colour: a
            // gradient from 40,120,200 to 200,40,0 fills with 120,80,100, the channel-by-channel
            // average.
            return Color.FromArgb((a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2);
        }

        private static Color Fore(Appearance appearance)
        {
            return appearance != null ? appearance.ForeColor : Color.Empty;
        }

        private static Color Or(params Color[] colors)
        {
            return colors.FirstOrDefault(c => !c.IsEmpty);
        }

        #endregion

        #region Selection and the active row

        /// <summary>
        /// Selects in the view the rows the grid has selected.
        /// </summary>
        internal void SyncSelection()
        {
            if (dirty) return;
            bool was = syncing;
            syncing = true;
            try
            {
                view.ClearSelection();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    DataGridViewRow line;
                    if (shown.TryGetValue(row, out line) && line.Index >= 0) line.Selected = true;
                }
            }
            finally
            {
                syncing = was;
            }
        }

        /// <summary>
        /// Moves the view's current row to the grid's active row, after the current event.
        /// </summary>
        internal void SyncActiveRow()
        {
            if (grid.Disposing || grid.IsDisposed || !grid.IsHandleCreated) return;
            grid.BeginInvoke((MethodInvoker)ApplyActiveRow);
        }

        private void ApplyActiveRow()
        {
            if (grid.IsDisposed || dirty) return;
            DataGridViewRow line;
            DataGridViewCell current = null;
            if (grid.ActiveRow != null && shown.TryGetValue(grid.ActiveRow, out line) && line.Index >= 0)
            {
                if (view.CurrentRow == line) return;
                current = line.Cells[firstSlot];
            }
            else if (view.CurrentCell == null)
            {
                return;
            }
            syncing = true;
            try
            {
                view.CurrentCell = current;
            }
            finally
            {
                syncing = false;
            }
            // Moving the current cell selects its row in the view.
            SyncSelection();
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing || view.CurrentRow == null) return;
            var row = view.CurrentRow.Tag as UltraGridRow;
            if (row != null && !(row is UltraGridGroupByRow)) grid.ActiveRow = row;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // The view clears its rows while the grid is disposed; nothing is left to select then.
            if (syncing || selectionPosted || grid.Disposing || grid.IsDisposed || !grid.IsHandleCreated) return;
            selectionPosted = true;
            grid.BeginInvoke((MethodInvoker)TakeSelection);
        }

        /// <summary>
        /// Gives the grid the rows the user selected in the view, once the view's event is handled;
        /// a rebuild of the view takes them first, as it shows the grid's selection again.
        /// </summary>
        private void TakeSelection()
        {
            if (!selectionPosted || grid.IsDisposed) return;
            selectionPosted = false;
            List<DataGridViewRow> lines = view.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
            List<UltraGridRow> rows = lines.Select(r => r.Tag as UltraGridRow).Where(r => r != null && !(r is UltraGridGroupByRow)).ToList();
            // A click on the filter row, a band header or a group-by row keeps the selection.
            if (rows.Count == 0 && lines.Count > 0) SyncSelection();
            else grid.ChangeSelection(Layout.Override.SelectTypeRow == SelectType.None ? new List<UltraGridRow>() : rows);
        }

        #endregion

        #region Clicks, edits and the user's layout changes

        private UltraGridCell CellAt(UltraGridRow row, int columnIndex)
        {
            List<UltraGridColumn> columns;
            if (row == null || row is UltraGridGroupByRow || !visibleColumns.TryGetValue(row.Band, out columns)) return null;
            int slot = columnIndex - firstSlot;
            return slot >= 0 && slot < columns.Count ? row.Cells[columns[slot]] : null;
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            object tag = view.Rows[e.RowIndex].Tag;
            var row = tag as UltraGridRow;
            int x = MouseX;
            if (row != null && Expandable(row) && OnExpander(row, e.RowIndex, e.ColumnIndex, x))
            {
                grid.SetExpanded(row, !row.Expanded, true);
                return;
            }
            var header = tag as BandHeaderLine;
            if (header != null)
            {
                foreach (KeyValuePair<UltraGridColumn, Rectangle> r in ColumnRects(header.Band, view.GetRowDisplayRectangle(e.RowIndex, false)))
                {
                    if (x >= r.Value.Left && x < r.Value.Right) SortBy(header.Band, r.Key);
                }
                return;
            }
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex, x);
            if (cell == null) return;
            grid.OnClickCell(cell);
            if (row.Band.Index > 0 && cell.Column.Style == ColumnStyle.Button && cell.EffectiveActivation != Activation.Disabled) grid.OnClickCellButton(cell);
        }

        /// <summary>
        /// Whether the point is on the row's expansion sign: the first column for band 0's rows,
        /// the place before a child band's line.
        /// </summary>
        private bool OnExpander(UltraGridRow row, int rowIndex, int columnIndex, int x)
        {
            if (row.Band.Index == 0 || row is UltraGridGroupByRow) return columnIndex < firstSlot;
            int start = LineStart(row.Band, view.GetRowDisplayRectangle(rowIndex, false));
            return x >= start - Indent && x < start;
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A check box takes its new value at once, not only when the user leaves the cell.
            if (e.RowIndex >= 0 && view[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell && view.IsCurrentCellInEditMode) grid.BeginInvoke((MethodInvoker)delegate { view.EndEdit(); });
            if (e.RowIndex < 0 || !(view[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell)) return;
            UltraGridCell cell = CellAt(view.Rows[e.RowIndex].Tag as UltraGridRow, e.ColumnIndex);
            if (cell != null && cell.EffectiveActivation != Activation.Disabled) grid.OnClickCellButton(cell);
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var row = view.Rows[e.RowIndex].Tag as UltraGridRow;
            if (row == null || (Expandable(row) && OnExpander(row, e.RowIndex, e.ColumnIndex, MouseX))) return;
            if (row is UltraGridGroupByRow) grid.SetExpanded(row, !row.Expanded, true);
            else grid.OnDoubleClickRow();
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || headerDragged) return;
            if (e.ColumnIndex < firstSlot)
            {
                if (ChooserEnabled) ShowColumnChooser();
                return;
            }
            int slot = e.ColumnIndex - firstSlot;
            if (slot < headerColumns.Count) SortBy(Layout.Bands[0], headerColumns[slot]);
        }

        /// <summary>
        /// A header click: sorts by the column, the other way round when it is sorted already.
        /// </summary>
        private void SortBy(UltraGridBand band, UltraGridColumn column)
        {
            HeaderClickAction action = band.Resolve(o => o.HeaderClickAction, HeaderClickAction.Default);
            if ((action != HeaderClickAction.SortSingle && action != HeaderClickAction.SortMulti) || column.SortIndicator == SortIndicator.Disabled) return;
            bool descending = column.SortIndicator == SortIndicator.Ascending;
            if (action == HeaderClickAction.SortSingle || (Control.ModifierKeys & Keys.Control) == 0)
            {
                foreach (UltraGridColumn other in band.SortedColumns.Where(c => c != column && !c.IsGroupByColumn).ToList()) other.SortIndicator = SortIndicator.None;
            }
            band.SortedColumns.Add(column, descending, column.IsGroupByColumn);
        }

        private bool CanEdit(object tag, int columnIndex)
        {
            if (tag is FilterLine) return columnIndex - firstSlot >= 0 && columnIndex - firstSlot < headerColumns.Count;
            // Child band rows and group-by rows are drawn rather than held in cells, so their
            // cells never open an editor here, while in UltraGrid the cells of every band can be
            // edited.
            UltraGridCell cell = Painted(tag) ? null : CellAt(tag as UltraGridRow, columnIndex);
            if (cell == null || cell.Column.Style == ColumnStyle.Button || cell.DisplayValue is Image) return false;
            return cell.Band.AllowUpdate != DefaultableBoolean.False && cell.EffectiveActivation == Activation.AllowEdit
                && cell.Column.EffectiveCellClickAction != CellClickAction.RowSelect
                && (cell.Column.Descriptor == null || !cell.Column.Descriptor.IsReadOnly);
        }

        /// <summary>
        /// An edit the user made: into the row's cell (then CellChange), or into the filter row.
        /// </summary>
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (syncing || e.RowIndex < 0) return;
            DataGridViewRow line = view.Rows[e.RowIndex];
            object value = line.Cells[e.ColumnIndex].Value;
            if (line.Tag is FilterLine)
            {
                UltraGridBand root = Layout.Bands[0];
                UltraGridColumn column = headerColumns[e.ColumnIndex - firstSlot];
                // The filter row keeps one plain text per band 0 column, with none of the operator
                // choices that UltraGrid's filter cells offer.
                if (string.IsNullOrEmpty(value as string)) root.Filters.Remove(column);
                else root.Filters[column] = (string)value;
                grid.OnFilterChanged(root);
                return;
            }
            UltraGridCell cell = CellAt(line.Tag as UltraGridRow, e.ColumnIndex);
            if (cell == null) return;
            syncing = true;
            try
            {
                cell.Value = ConvertValue(value, cell.Column.ValueType);
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException)
            {
                // Text that will not convert, such as "abc" in an int column, leaves the cell's
                // Value unchanged and raises no CellChange; UltraGrid reports this as a data error
                // instead.
                return;
            }
            finally
            {
                syncing = false;
            }
            grid.OnCellChange(cell);
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value is CheckState) return (CheckState)value == CheckState.Checked;
            var text = value as string;
            if (text == null || type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
            Type underlying = Nullable.GetUnderlyingType(type);
            if (text.Length == 0 && (underlying != null || !type.IsValueType)) return null;
            return TypeDescriptor.GetConverter(underlying ?? type).ConvertFromString(null, CultureInfo.CurrentCulture, text);
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (syncing || Control.MouseButtons != MouseButtons.Left) return;
            // Only band 0's columns take a width the user drags; child band columns are only drawn
            // and have no header of their own to resize, unlike in UltraGrid.
            for (int i = 0; i < headerColumns.Count; i++) headerColumns[i].SetWidth(view.Columns[i + firstSlot].Width);
        }

        private void ShowColumnChooser()
        {
            var dialog = new ColumnChooserDialog(visibleColumns.Keys.ToList()) { Location = grid.PointToScreen(Point.Empty) };
            if (!grid.OnBeforeColumnChooserDisplayed(dialog))
            {
                dialog.Dispose();
                return;
            }
            dialog.Show(grid.FindForm());
        }

        private void OnViewMouseDown(object sender, MouseEventArgs e)
        {
            grid.OnViewMouse(ToGrid(e), 0);
            headerDragged = false;
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            int slot = hit.ColumnIndex - firstSlot;
            bool onHeader = hit.Type == DataGridViewHitTestType.ColumnHeader && e.Button == MouseButtons.Left && slot >= 0 && slot < headerColumns.Count;
            // Near a header's edge the press resizes the column instead.
            int x = onHeader ? e.X - view.GetColumnDisplayRectangle(hit.ColumnIndex, false).X : 0;
            dragColumn = onHeader && x > 5 && x < view.Columns[hit.ColumnIndex].Width - 5 ? headerColumns[slot] : null;
            dragStart = Control.MousePosition;
        }

        /// <summary>
        /// Dragging a column header onto the group-by box groups by that column.
        /// </summary>
        private void OnViewMouseMove(object sender, MouseEventArgs e)
        {
            grid.OnViewMouse(ToGrid(e), 4);
            if (dragColumn == null || e.Button != MouseButtons.Left || !groupByBox.Visible) return;
            Point p = Control.MousePosition;
            if (Math.Abs(p.X - dragStart.X) + Math.Abs(p.Y - dragStart.Y) < 6) return;
            UltraGridColumn column = dragColumn;
            dragColumn = null;
            if (column.AllowGroupBy == DefaultableBoolean.False || Layout.Override.AllowGroupBy == DefaultableBoolean.False) return;
            headerDragged = true;
            view.DoDragDrop(column, DragDropEffects.Move);
        }

        private MouseEventArgs ToGrid(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);
        }

        #endregion

        #region Painting of the lines the view's cells do not show

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || !Painted(view.Rows[e.RowIndex].Tag)) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var brush = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(brush, e.CellBounds);
            if (e.ColumnIndex < firstSlot) DrawText(e.Graphics, e.Value as string, e.CellStyle.Font ?? view.Font, e.CellBounds, e.CellStyle.ForeColor, HAlign.Left);
            e.Handled = true;
        }

        /// <summary>
        /// Draws a group-by row's description, a band header line's captions, or a child band
        /// row's expansion sign and cells.
        /// </summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridViewRow line = view.Rows[e.RowIndex];
            object tag = line.Tag;
            if (!Painted(tag)) return;
            Graphics g = e.Graphics;
            DataGridViewCellStyle own = line.DefaultCellStyle, all = view.DefaultCellStyle;
            var style = new DataGridViewCellStyle
            {
                ForeColor = Or(own.ForeColor, all.ForeColor),
                SelectionForeColor = Or(own.SelectionForeColor, all.SelectionForeColor),
                Font = own.Font ?? view.Font
            };
            bool selected = line.Selected;
            Color fore = selected ? style.SelectionForeColor : style.ForeColor;
            using (var pen = new Pen(view.GridColor))
            {
                var group = tag as UltraGridGroupByRow;
                if (group != null)
                {
                    Rectangle cell = view.GetCellDisplayRectangle(firstSlot, e.RowIndex, false);
                    var text = new Rectangle(cell.X + 2, e.RowBounds.Y, e.RowBounds.Right - cell.X - 2, e.RowBounds.Height);
                    DrawText(g, group.Description, style.Font, text, fore, HAlign.Left);
                    g.DrawLine(pen, e.RowBounds.Left, e.RowBounds.Bottom - 1, e.RowBounds.Right, e.RowBounds.Bottom - 1);
                    return;
                }
                var header = tag as BandHeaderLine;
                UltraGridBand band = header != null ? header.Band : ((UltraGridRow)tag).Band;
                var row = tag as UltraGridRow;
                if (row != null && Expandable(row))
                {
                    int start = LineStart(band, e.RowBounds);
                    DrawText(g, Sign(row), view.Font, new Rectangle(start - Indent, e.RowBounds.Y, Indent, e.RowBounds.Height), fore, HAlign.Center);
                }
                foreach (KeyValuePair<UltraGridColumn, Rectangle> r in ColumnRects(band, e.RowBounds))
                {
                    if (header != null)
                    {
                        string caption = r.Key.Header.Caption + (r.Key.SortIndicator == SortIndicator.Ascending ? " \u25b2" : r.Key.SortIndicator == SortIndicator.Descending ? " \u25bc" : string.Empty);
                        DrawText(g, caption, style.Font, r.Value, fore, HAlign.Left);
                    }
                    else
                    {
                        DrawCell(g, row.Cells[r.Key], r.Value, style, selected);
                    }
                    g.DrawLine(pen, r.Value.Right - 1, r.Value.Top, r.Value.Right - 1, r.Value.Bottom - 1);
                }
                int left = LineStart(band, e.RowBounds);
                g.DrawLine(pen, left, e.RowBounds.Bottom - 1, e.RowBounds.Right, e.RowBounds.Bottom - 1);
            }
        }

        private void DrawCell(Graphics g, UltraGridCell cell, Rectangle bounds, DataGridViewCellStyle lineStyle, bool selected)
        {
            Appearance appearance = cell.HasAppearance ? cell.Appearance : null;
            Color back = Back(appearance);
            if (!back.IsEmpty && !selected)
            {
                using (var brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            }
            Color fore = selected ? lineStyle.SelectionForeColor : Or(Fore(appearance), lineStyle.ForeColor);
            if (cell.EffectiveActivation == Activation.Disabled) fore = SystemColors.GrayText;
            object value = cell.DisplayValue;
            switch (KindOf(cell))
            {
                case CellKind.Image:
                    var image = (Image)value;
                    double fit = Math.Min(1, Math.Min((bounds.Height - 2) / (double)image.Height, (bounds.Width - 2) / (double)image.Width));
                    int width = (int)(image.Width * fit), height = (int)(image.Height * fit);
                    HAlign align = appearance != null && appearance.ImageHAlign != HAlign.Default ? appearance.ImageHAlign : HAlign.Center;
                    int x = align == HAlign.Left ? bounds.X + 1 : align == HAlign.Right ? bounds.Right - width - 1 : bounds.X + (bounds.Width - width) / 2;
                    g.DrawImage(image, x, bounds.Y + (bounds.Height - height) / 2, width, height);
                    break;
                case CellKind.Check:
                    var box = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
                    ControlPaint.DrawCheckBox(g, box, (value as bool? ?? false) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    break;
                case CellKind.Button:
                    Rectangle face = Rectangle.Inflate(bounds, -1, -1);
                    ControlPaint.DrawButton(g, face, ButtonState.Normal);
                    DrawText(g, cell.DisplayText, view.Font, face, fore, HAlign.Center);
                    break;
                default:
                    DrawText(g, cell.DisplayText, lineStyle.Font, bounds, fore, appearance != null ? appearance.TextHAlign : HAlign.Default);
                    break;
            }
        }

        private static void DrawText(Graphics g, string text, Font font, Rectangle bounds, Color color, HAlign align)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine
                | (align == HAlign.Center ? TextFormatFlags.HorizontalCenter : align == HAlign.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text, font, Rectangle.Inflate(bounds, -2, 0), color, flags);
        }

        #endregion

        #region Hit tests

        /// <summary>
        /// The grid's elements: one per shown row (its context the row) holding one per cell.
        /// </summary>
        internal UIElement CreateUIElement()
        {
            Flush();
            // The elements here are plain UIElements for rows and their cells, with the row or
            // cell as context and no headers or scroll bars, while UltraGrid's tree has typed
            // elements such as RowUIElement and CellUIElement.
            var root = new UIElement(null, grid, null) { Rect = grid.ClientRectangle };
            int first = Math.Max(0, view.FirstDisplayedScrollingRowIndex);
            int last = Math.Min(view.Rows.Count, first + view.DisplayedRowCount(true));
            for (int i = first; i < last; i++)
            {
                var row = view.Rows[i].Tag as UltraGridRow;
                if (row == null) continue;
                Rectangle bounds = view.GetRowDisplayRectangle(i, false);
                bounds.Offset(view.Location);
                var element = new UIElement(root, null, row) { Rect = bounds };
                root.ChildElements.Add(element);
                if (row is UltraGridGroupByRow) continue;
                foreach (KeyValuePair<UltraGridColumn, Rectangle> r in ColumnRects(row.Band, view.GetRowDisplayRectangle(i, false)))
                {
                    Rectangle cellBounds = r.Value;
                    cellBounds.Offset(view.Location);
                    element.ChildElements.Add(new UIElement(element, null, row.Cells[r.Key]) { Rect = cellBounds });
                }
            }
            return root;
        }

        internal Rectangle GetCellScreenBounds(UltraGridCell cell)
        {
            Flush();
            DataGridViewRow line;
            if (!shown.TryGetValue(cell.Row, out line) || line.Index < 0 || !visibleColumns.ContainsKey(cell.Band)) return Rectangle.Empty;
            foreach (KeyValuePair<UltraGridColumn, Rectangle> r in ColumnRects(cell.Band, view.GetRowDisplayRectangle(line.Index, false)))
            {
                if (r.Key == cell.Column) return view.RectangleToScreen(r.Value);
            }
            return Rectangle.Empty;
        }

        #endregion

        private static bool FilterEnabled(UltraGridBand band)
        {
            return band.Resolve(o => o.AllowRowFiltering, DefaultableBoolean.Default) == DefaultableBoolean.True;
        }

        private sealed class BandHeaderLine
        {
            internal BandHeaderLine(UltraGridBand band)
            {
                Band = band;
            }

            internal UltraGridBand Band { get; private set; }
        }

        private sealed class FilterLine
        {
        }

        private sealed class BufferedGridView : DataGridView
        {
            private readonly GridDisplay display;

            internal BufferedGridView(GridDisplay display)
            {
                this.display = display;
                DoubleBuffered = true;
            }

            /// <summary>
            /// A right click leaves the selection as it is (the grid's owner decides, e.g. for a
            /// context menu); only the grid hears of it.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right) display.grid.OnViewMouse(display.ToGrid(e), 0);
                else base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// The box above the rows that names the group-by columns (a click takes one out) and takes
        /// column headers dragged onto it.
        /// </summary>
        private sealed class GroupByBoxPanel : Panel
        {
            private readonly GridDisplay display;
            private readonly List<KeyValuePair<Rectangle, UltraGridColumn>> buttons = new List<KeyValuePair<Rectangle, UltraGridColumn>>();

            internal GroupByBoxPanel(GridDisplay display)
            {
                this.display = display;
                DoubleBuffered = true;
                AllowDrop = true;
                Height = 30;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                GroupByBox box = display.Layout.GroupByBox;
                using (var brush = new SolidBrush(Or(Back(box.Appearance), SystemColors.ControlDark))) e.Graphics.FillRectangle(brush, ClientRectangle);
                buttons.Clear();
                List<UltraGridColumn> grouped = display.Layout.Bands.Count > 0
                    ? display.Layout.Bands[0].SortedColumns.Where(c => c.IsGroupByColumn).ToList()
                    : new List<UltraGridColumn>();
                if (grouped.Count == 0)
                {
                    string prompt = Resources.Customizer.GetString("GroupByBoxDefaultPrompt", "Drag a column header here to group by that column.");
                    Size size = TextRenderer.MeasureText(prompt, Font);
                    var rect = new Rectangle(6, (Height - size.Height - 6) / 2, size.Width + 8, size.Height + 6);
                    using (var brush = new SolidBrush(Or(Back(box.PromptAppearance), SystemColors.Control))) e.Graphics.FillRectangle(brush, rect);
                    TextRenderer.DrawText(e.Graphics, prompt, Font, rect, Or(box.PromptAppearance != null ? box.PromptAppearance.ForeColor : Color.Empty, SystemColors.GrayText),
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                    return;
                }
                int x = 6;
                foreach (UltraGridColumn column in grouped)
                {
                    string text = column.Header.Caption + (column.SortIndicator == SortIndicator.Descending ? " \u25bc" : " \u25b2");
                    Size size = TextRenderer.MeasureText(text, Font);
                    var rect = new Rectangle(x, (Height - size.Height - 6) / 2, size.Width + 12, size.Height + 6);
                    ControlPaint.DrawButton(e.Graphics, rect, ButtonState.Normal);
                    TextRenderer.DrawText(e.Graphics, text, Font, rect, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                    buttons.Add(new KeyValuePair<Rectangle, UltraGridColumn>(rect, column));
                    x = rect.Right + 6;
                }
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                foreach (KeyValuePair<Rectangle, UltraGridColumn> button in buttons.Where(b => b.Key.Contains(e.Location)).ToList())
                {
                    // A click here takes the column out of grouping, while in UltraGrid's group-by
                    // box a click reverses the sort and dragging the button out removes the
                    // grouping.
                    button.Value.SortIndicator = SortIndicator.None;
                }
            }

            protected override void OnDragOver(DragEventArgs e)
            {
                base.OnDragOver(e);
                e.Effect = e.Data.GetDataPresent(typeof(UltraGridColumn)) ? DragDropEffects.Move : DragDropEffects.None;
            }

            protected override void OnDragEnter(DragEventArgs e)
            {
                base.OnDragEnter(e);
                OnDragOver(e);
            }

            protected override void OnDragDrop(DragEventArgs e)
            {
                base.OnDragDrop(e);
                var column = e.Data.GetData(typeof(UltraGridColumn)) as UltraGridColumn;
                // A dropped column always groups ascending and goes after the columns already
                // grouped, wherever in the box it lands, while UltraGrid groups it at the drop
                // position.
                if (column != null) column.Band.SortedColumns.Add(column, false, true);
            }
        }
    }

    /// <summary>
    /// The dialog that shows and hides columns: one check box per column of the shown bands.
    /// </summary>
    public class ColumnChooserDialog : Form
    {
        internal ColumnChooserDialog(List<UltraGridBand> bands)
        {
            Text = Resources.Customizer.GetString("ColumnChooserDialogCaption", "Column Chooser");
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(240, 320);
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            foreach (UltraGridBand band in bands)
            {
                foreach (UltraGridColumn column in band.Columns.Where(c => !c.IsChaptered))
                {
                    list.Items.Add(new ColumnItem(column, bands.Count > 1 ? band.Header.Caption + ": " : string.Empty), !column.Hidden);
                }
            }
            list.ItemCheck += (s, e) => ((ColumnItem)list.Items[e.Index]).Column.Hidden = e.NewValue != CheckState.Checked;
            Controls.Add(list);
        }

        private sealed class ColumnItem
        {
            private readonly string text;

            internal ColumnItem(UltraGridColumn column, string prefix)
            {
                Column = column;
                text = prefix + column.Header.Caption;
            }

            internal UltraGridColumn Column { get; private set; }

            public override string ToString()
            {
                return text;
            }
        }
    }
}
