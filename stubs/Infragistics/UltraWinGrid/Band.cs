// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: bands
// and their columns. Band and column keys are matched without regard to case, as the designers
// name them ("colExtension" for the property ColExtension).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly BandHeader header;
        private readonly SortedColumnsCollection sortedColumns;
        private UltraGridOverride @override = new UltraGridOverride();
        private readonly Dictionary<UltraGridColumn, string> filters = new Dictionary<UltraGridColumn, string>();
        private bool hidden;

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
            columns = new ColumnsCollection(this);
            header = new BandHeader(this);
            sortedColumns = new SortedColumnsCollection(this);
        }

        public string Key { get; private set; }

        public int Index { get; internal set; }

        public bool Hidden
        {
            get { return hidden; }
            set
            {
                hidden = value;
                OnLayoutChanged();
            }
        }

        public ColumnsCollection Columns { get { return columns; } }

        public BandHeader Header { get { return header; } }

        public SortedColumnsCollection SortedColumns { get { return sortedColumns; } }

        public UltraGridOverride Override { get { return @override; } }

        internal int ParentIndex { get; set; }

        internal UltraGrid Grid { get; set; }

        /// <summary>
        /// The properties leading from the grid's list to this band's lists; null while the data
        /// source has no such list (band 0 has an empty path).
        /// </summary>
        internal PropertyDescriptor[] ListAccessors { get; set; }

        internal UltraGridBand ParentBand
        {
            get { return Layout != null && ParentIndex >= 0 ? Layout.Bands[ParentIndex] : null; }
        }

        internal int Depth
        {
            get { return ParentBand == null ? 0 : ParentBand.Depth + 1; }
        }

        /// <summary>
        /// The shown columns in the order of their header positions.
        /// </summary>
        internal List<UltraGridColumn> VisibleColumns
        {
            get
            {
                return columns.Where(c => !c.Hidden && !c.IsChaptered)
                    .OrderBy(c => c.Header.VisiblePosition).ThenBy(c => columns.IndexOf(c)).ToList();
            }
        }

        internal DefaultableBoolean AllowUpdate { get { return Resolve(o => o.AllowUpdate, DefaultableBoolean.Default); } }

        internal CellClickAction CellClickAction { get { return Resolve(o => o.CellClickAction, CellClickAction.Default); } }

        /// <summary>
        /// The text each filtered column's cells must contain (the filter row's entries).
        /// </summary>
        internal Dictionary<UltraGridColumn, string> Filters { get { return filters; } }

        internal bool PassesFilters(UltraGridRow row)
        {
            return filters.All(f => row.Cells[f.Key].DisplayText.IndexOf(f.Value, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        internal void OnLayoutChanged()
        {
            if (Grid != null) Grid.OnLayoutChanged();
        }
    }

    public class BandHeader : HeaderBase
    {
        private readonly UltraGridBand band;
        private string caption;

        internal BandHeader(UltraGridBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// The band's key until a caption is set.
        /// </summary>
        public override string Caption { get { return caption ?? band.Key; } set { caption = value; } }

        internal override UltraGridBand Band { get { return band; } }
    }

    public class ColumnHeader : HeaderBase
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.column = column;
        }

        /// <summary>
        /// The column's key until a caption is set.
        /// </summary>
        public override string Caption
        {
            get { return caption ?? column.Key; }
            set
            {
                caption = value;
                column.OnLayoutChanged();
            }
        }

        public int VisiblePosition
        {
            get { return visiblePosition; }
            set
            {
                visiblePosition = value;
                column.OnLayoutChanged();
            }
        }

        internal override UltraGridBand Band { get { return column.Band; } }
    }

    /// <summary>
    /// A column's entry in a row layout: the sizes its cell and its label prefer.
    /// </summary>
    public class RowLayoutColumnInfo
    {
        private readonly Insets labelInsets = new Insets();
        private readonly Insets cellInsets = new Insets();

        public System.Drawing.Size PreferredCellSize { get; set; }
        public System.Drawing.Size PreferredLabelSize { get; set; }
        public Insets LabelInsets { get { return labelInsets; } }
        public Insets CellInsets { get { return cellInsets; } }
    }

    public partial class UltraGridColumn
    {
        private ColumnHeader header;
        private int width = 100;
        private bool hidden;
        private string format;
        private ColumnStyle style;
        private ValueList valueList;
        private SortIndicator sortIndicator;

        public UltraGridColumn(string key)
        {
            Key = key;
            header = new ColumnHeader(this);
        }

        /// <summary>
        /// A column the designer adds by position; one the data has no property for holds the
        /// values the code sets.
        /// </summary>
        public UltraGridColumn(string key, int index)
            : this(key)
        {
        }

        /// <summary>
        /// A column the designer saved sorted, and grouped when isGroupByColumn is set.
        /// </summary>
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool isGroupByColumn)
            : this(key)
        {
            this.valueList = valueList as ValueList;
            this.sortIndicator = sortIndicator;
            IsGroupByColumn = isGroupByColumn;
        }

        /// <summary>
        /// The key; binding gives it the spelling of the data's property.
        /// </summary>
        public string Key { get; internal set; }

        public UltraGridBand Band { get; internal set; }

        public ColumnHeader Header { get { return header; } }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                OnLayoutChanged();
            }
        }

        public int MinWidth { get; set; }

        public int MaxWidth { get; set; }

        public bool Hidden
        {
            get { return hidden; }
            set
            {
                hidden = value;
                OnLayoutChanged();
            }
        }

        public Activation CellActivation { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public CellDisplayStyle CellDisplayStyle { get; set; }

        public Type DataType { get; set; }

        public ColumnStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                OnLayoutChanged();
            }
        }

        /// <summary>
        /// Ascending or descending sorts the band by this column (it joins the band's sorted
        /// columns); None takes it out of them; Disabled also stops header clicks sorting by it.
        /// </summary>
        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set
            {
                if (Band != null && (value == SortIndicator.Ascending || value == SortIndicator.Descending))
                {
                    Band.SortedColumns.Add(this, value == SortIndicator.Descending, IsGroupByColumn);
                    return;
                }
                sortIndicator = value;
                if (Band != null) Band.SortedColumns.Remove(this);
            }
        }

        public string MaskInput { get; set; }

        public string Format
        {
            get { return format; }
            set
            {
                format = value;
                OnLayoutChanged();
            }
        }

        public DefaultableBoolean AllowGroupBy { get; set; }

        public ValueList ValueList
        {
            get { return valueList; }
            set
            {
                valueList = value;
                OnLayoutChanged();
            }
        }

        /// <summary>
        /// The data's property this column shows; null for a column that holds its own values.
        /// </summary>
        internal PropertyDescriptor Descriptor { get; set; }

        /// <summary>
        /// The column of a child list (shown as the child band, not as a cell).
        /// </summary>
        public bool IsChaptered { get; internal set; }

        public bool IsGroupByColumn { get; internal set; }

        /// <summary>
        /// Takes the width the user dragged the column to, without laying the grid out again.
        /// </summary>
        internal void SetWidth(int value)
        {
            width = value;
        }

        internal void SetSortIndicator(SortIndicator value)
        {
            sortIndicator = value;
        }

        internal Type ValueType
        {
            get { return Descriptor != null ? Descriptor.PropertyType : DataType; }
        }

        internal CellClickAction EffectiveCellClickAction
        {
            get { return CellClickAction != CellClickAction.Default || Band == null ? CellClickAction : Band.CellClickAction; }
        }

        internal void OnLayoutChanged()
        {
            if (Band != null) Band.OnLayoutChanged();
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public int Count { get { return list.Count; } }

        /// <summary>
        /// The column with the key, or null.
        /// </summary>
        public UltraGridColumn this[string key]
        {
            get { return list.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                Add(column);
            }
        }

        internal void Add(UltraGridColumn column)
        {
            column.Band = band;
            list.Add(column);
            if (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending)
            {
                band.SortedColumns.Add(column, column.SortIndicator == SortIndicator.Descending, column.IsGroupByColumn);
            }
        }

        internal int IndexOf(UltraGridColumn column)
        {
            return list.IndexOf(column);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The columns the band's rows are sorted by, group-by columns first.
    /// </summary>
    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

        internal SortedColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public void Add(UltraGridColumn column, bool descending)
        {
            Add(column, descending, false);
        }

        public void Add(string key, bool descending, bool groupBy)
        {
            Add(band.Columns[key], descending, groupBy);
        }

        internal void Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            list.Remove(column);
            column.SetSortIndicator(descending ? SortIndicator.Descending : SortIndicator.Ascending);
            column.IsGroupByColumn = groupBy;
            if (groupBy)
            {
                list.Insert(list.Count(c => c.IsGroupByColumn), column);
            }
            else
            {
                list.Add(column);
            }
            OnChanged();
        }

        internal void Remove(UltraGridColumn column)
        {
            if (!list.Remove(column)) return;
            column.IsGroupByColumn = false;
            OnChanged();
        }

        public void Clear()
        {
            foreach (UltraGridColumn column in list)
            {
                column.SetSortIndicator(SortIndicator.None);
                column.IsGroupByColumn = false;
            }
            list.Clear();
            OnChanged();
        }

        private void OnChanged()
        {
            if (band.Grid != null) band.Grid.OnSortChanged(band);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
