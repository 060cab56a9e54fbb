// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: rows,
// cells and selections of the grid. A bound cell reads and writes its item's property; a cell of
// a column the data lacks keeps the value the code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridRow
    {
        private readonly CellsCollection cells;
        private readonly List<RowsCollection> childRows = new List<RowsCollection>();
        private Appearance appearance;
        private string toolTipText;
        private bool? expanded;

        internal UltraGridRow(UltraGrid grid, UltraGridBand band, object listObject)
        {
            Grid = grid;
            Band = band;
            ListObject = listObject;
            cells = new CellsCollection(this);
        }

        public UltraGridBand Band { get; private set; }

        /// <summary>
        /// The item the row shows; null for a group-by row.
        /// </summary>
        public object ListObject { get; private set; }

        public CellsCollection Cells { get { return cells; } }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { OnChanged(); };
                }
                return appearance;
            }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set { Grid.SetRowSelected(this, value); }
        }

        public bool Activated
        {
            get { return Grid.ActiveRow == this; }
            set
            {
                if (value) Grid.ActiveRow = this;
                else if (Grid.ActiveRow == this) Grid.ActiveRow = null;
            }
        }

        /// <summary>
        /// Whether the row's child rows (a group-by row's rows) are shown.
        /// </summary>
        public bool Expanded
        {
            get { return expanded ?? ExpandedByDefault; }
            set { Grid.SetExpanded(this, value, true); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Expands the row and all rows below it.
        /// </summary>
        public void ExpandAll()
        {
            Grid.SetExpanded(this, true, false);
            foreach (RowsCollection collection in ChildCollections)
            {
                foreach (UltraGridRow row in collection.Items) row.ExpandAll();
            }
        }

        internal UltraGrid Grid { get; private set; }

        public UltraGridRow ParentRow { get; internal set; }

        /// <summary>
        /// The rows of each bound child band.
        /// </summary>
        internal List<RowsCollection> ChildRows { get { return childRows; } }

        internal virtual IEnumerable<RowsCollection> ChildCollections { get { return childRows; } }

        internal bool IsSelected { get; set; }

        internal bool FilteredOut { get; set; }

        internal virtual bool IsFilteredOut { get { return FilteredOut; } }

        internal bool HasAppearance { get { return appearance != null; } }

        /// <summary>
        /// Set once the row is expanded or collapsed; until then the layout's default applies.
        /// </summary>
        internal bool? ExplicitExpanded { get { return expanded; } }

        internal virtual bool ExpandedByDefault { get { return false; } }

        internal void SetExpanded(bool? value)
        {
            expanded = value;
        }

        /// <summary>
        /// Forgets what the code set on the row, before the data is bound again.
        /// </summary>
        internal void Reset()
        {
            appearance = null;
            toolTipText = null;
            cells.Clear();
            childRows.Clear();
        }

        internal void OnChanged()
        {
            Grid.OnRowChanged(this);
        }
    }

    /// <summary>
    /// The row over the rows that share a value of a group-by column.
    /// </summary>
    public partial class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGrid grid, UltraGridBand band, UltraGridColumn column, string valueText, string path)
            : base(grid, band, null)
        {
            Column = column;
            ValueText = valueText;
            Path = path;
            Rows = new RowsCollection(band);
        }

        internal UltraGridColumn Column { get; private set; }

        internal string ValueText { get; private set; }

        /// <summary>
        /// The group's column keys and values from the top, which finds the group again after a re-sort.
        /// </summary>
        internal string Path { get; private set; }

        internal RowsCollection Rows { get; set; }

        internal override IEnumerable<RowsCollection> ChildCollections { get { return new[] { Rows }; } }

        internal override bool ExpandedByDefault
        {
            get { return Grid.DisplayLayout.Override.GroupByRowInitialExpansionState == GroupByRowInitialExpansionState.Expanded; }
        }

        internal override bool IsFilteredOut { get { return Rows.FilteredInNonGroupByRowCount == 0; } }

        /// <summary>
        /// The text the layout's description mask gives, e.g. "Country : CZ (3)".
        /// </summary>
        internal string Description
        {
            get
            {
                string mask = Grid.DisplayLayout.Override.GroupByRowDescriptionMask ?? "[caption] : [value] ([count])";
                return mask.Replace("[caption]", Column.Header.Caption).Replace("[value]", ValueText)
                    .Replace("[count]", Rows.FilteredInNonGroupByRowCount.ToString(CultureInfo.CurrentCulture));
            }
        }
    }

    public class UltraGridCell
    {
        private Appearance appearance;
        private Activation activation;
        private object value;
        private bool hasValue;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }

        public UltraGridColumn Column { get; private set; }

        public UltraGridBand Band { get { return Row.Band; } }

        public object Value
        {
            get
            {
                if (hasValue || !IsBound) return value;
                return Column.Descriptor.GetValue(Row.ListObject);
            }
            set
            {
                if (IsBound && !Column.Descriptor.IsReadOnly)
                {
                    Column.Descriptor.SetValue(Row.ListObject, value);
                }
                else
                {
                    this.value = value;
                    hasValue = true;
                }
                Row.OnChanged();
            }
        }

        /// <summary>
        /// The value as the cell shows it: by the column's value list or format.
        /// </summary>
        public string Text { get { return Format(Value); } }

        /// <summary>
        /// The value for showing: a property that throws for this item shows empty.
        /// </summary>
        internal object DisplayValue
        {
            get
            {
                try
                {
                    return Value;
                }
                catch (TargetInvocationException)
                {
                    return null;
                }
            }
        }

        internal string DisplayText { get { return Format(DisplayValue); } }

        internal string Format(object v)
        {
            if (v == null || v is DBNull) return string.Empty;
            string listText = Column.ValueList != null ? Column.ValueList.GetText(v) : null;
            if (listText != null) return listText;
            var formattable = v as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(Column.Format)) return formattable.ToString(Column.Format, CultureInfo.CurrentCulture);
            if (v is string && Column.CellDisplayStyle == CellDisplayStyle.FormattedText) return FormattedText.ToPlainText((string)v);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        public void SetValue(object value, bool storeInUndoStatus)
        {
            Value = value;
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { Row.OnChanged(); };
                }
                return appearance;
            }
        }

        public Activation Activation
        {
            get { return activation; }
            set
            {
                activation = value;
                Row.OnChanged();
            }
        }

        /// <summary>
        /// Tells where the cell is on the screen (Bounds).
        /// </summary>
        public AccessibleObject AccessibilityObject { get { return new CellAccessibleObject(this); } }

        internal bool HasAppearance { get { return appearance != null; } }

        /// <summary>
        /// The stricter of the column's and the cell's activation.
        /// </summary>
        internal Activation EffectiveActivation
        {
            get { return (Activation)Math.Max((int)activation, (int)Column.CellActivation); }
        }

        private bool IsBound
        {
            get { return Column.Descriptor != null && Row.ListObject != null && Column.Band == Row.Band; }
        }

        private sealed class CellAccessibleObject : AccessibleObject
        {
            private readonly UltraGridCell cell;

            internal CellAccessibleObject(UltraGridCell cell)
            {
                this.cell = cell;
            }

            public override Rectangle Bounds { get { return cell.Row.Grid.GetCellScreenBounds(cell); } }
        }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<string, UltraGridCell> cells = new Dictionary<string, UltraGridCell>(StringComparer.OrdinalIgnoreCase);

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// The cell of the column with the key (a column the band lacks gives a cell of its own).
        /// </summary>
        public UltraGridCell this[string key]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(key, out cell))
                {
                    UltraGridColumn column = row.Band != null ? row.Band.Columns[key] : null;
                    cell = new UltraGridCell(row, column ?? new UltraGridColumn(key));
                    cells[key] = cell;
                }
                return cell;
            }
        }

        public UltraGridCell this[UltraGridColumn column] { get { return this[column.Key]; } }

        internal void Clear()
        {
            cells.Clear();
        }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            return row.Band.Columns.Select(c => this[c]).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The rows of one band under one parent row (or of band 0), in their sorted order; when the
    /// band is grouped, the group-by rows.
    /// </summary>
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> dataRows = new List<UltraGridRow>();
        private List<UltraGridRow> items = new List<UltraGridRow>();

        internal RowsCollection(UltraGridBand band)
        {
            Band = band;
        }

        public int Count { get { return items.Count; } }

        public UltraGridRow this[int index] { get { return items[index]; } }

        /// <summary>
        /// The rows of this collection that the row filters let through.
        /// </summary>
        public int FilteredInRowCount { get { return items.Count(r => !r.IsFilteredOut); } }

        /// <summary>
        /// The data rows the filters let through, counted inside group-by rows.
        /// </summary>
        public int FilteredInNonGroupByRowCount
        {
            get { return items.Sum(r => r is UltraGridGroupByRow ? ((UltraGridGroupByRow)r).Rows.FilteredInNonGroupByRowCount : r.IsFilteredOut ? 0 : 1); }
        }

        public UltraGridBand Band { get; private set; }

        /// <summary>
        /// The data rows in the order of the data.
        /// </summary>
        internal List<UltraGridRow> DataRows { get { return dataRows; } }

        internal List<UltraGridRow> Items { get { return items; } set { items = value; } }

        /// <summary>
        /// The row the collection's rows are under; null for band 0's.
        /// </summary>
        internal UltraGridRow ParentRow { get; set; }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridRow> list;

        internal SelectedRowsCollection(UltraGrid grid, List<UltraGridRow> list)
        {
            this.grid = grid;
            this.list = list;
        }

        public int Count { get { return list.Count; } }

        public UltraGridRow this[int index] { get { return list[index]; } }

        public void Clear()
        {
            grid.ChangeSelection(new List<UltraGridRow>());
        }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Selected
    {
        private readonly SelectedRowsCollection rows;

        internal Selected(UltraGrid grid, List<UltraGridRow> rows)
        {
            this.rows = new SelectedRowsCollection(grid, rows);
        }

        public SelectedRowsCollection Rows { get { return rows; } }
    }
}
