// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: bands
// and their columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly BandHeader header = new BandHeader();
        private readonly SortedColumnsCollection sortedColumns;
        private readonly UltraGridOverride @override = new UltraGridOverride();

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
            columns = new ColumnsCollection(this);
            sortedColumns = new SortedColumnsCollection(this);
        }

        public string Key { get; private set; }

        internal int ParentIndex { get; private set; }

        public int Index { get; internal set; }

        public bool Hidden { get; set; }

        public ColumnsCollection Columns { get { return columns; } }

        public BandHeader Header { get { return header; } }

        public SortedColumnsCollection SortedColumns { get { return sortedColumns; } }

        public UltraGridOverride Override { get { return @override; } }
    }

    public class BandHeader
    {
        public string Caption { get; set; }
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }

        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header = new ColumnHeader();

        public UltraGridColumn(string key)
            : this(key, -1)
        {
        }

        public UltraGridColumn(string key, int index)
        {
            Key = key;
            Width = 100;
        }

        public UltraGridColumn(string key, int index, object valueList, int sortIndicatorIndex, SortIndicator sortIndicator, bool hidden)
            : this(key, index)
        {
            ValueList = valueList as ValueList;
            SortIndicator = sortIndicator;
            Hidden = hidden;
        }

        public string Key { get; private set; }

        public UltraGridBand Band { get; internal set; }

        public ColumnHeader Header { get { return header; } }

        public int Width { get; set; }

        public int MinWidth { get; set; }

        public int MaxWidth { get; set; }

        public bool Hidden { get; set; }

        public Activation CellActivation { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public CellDisplayStyle CellDisplayStyle { get; set; }

        public Type DataType { get; set; }

        public ColumnStyle Style { get; set; }

        public SortIndicator SortIndicator { get; set; }

        public string MaskInput { get; set; }

        public string Format { get; set; }

        public DefaultableBoolean AllowGroupBy { get; set; }

        public ValueList ValueList { get; set; }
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

        public UltraGridColumn this[int index] { get { return list[index]; } }

        public UltraGridColumn this[string key] { get { return list.FirstOrDefault(c => c.Key == key); } }

        public UltraGridColumn this[object key] { get { return key is int ? this[(int)key] : this[key as string]; } }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                column.Band = band;
                list.Add(column);
            }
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

        private void Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            list.Add(column);
        }

        public void Clear()
        {
            list.Clear();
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
