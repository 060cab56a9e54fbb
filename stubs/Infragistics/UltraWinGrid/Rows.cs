// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: rows,
// cells and selections of the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        private readonly CellsCollection cells;
        private Appearance appearance;

        internal UltraGridRow(UltraGridBand band, object listObject)
        {
            Band = band;
            ListObject = listObject;
            cells = new CellsCollection(this);
        }

        public UltraGridBand Band { get; private set; }

        public object ListObject { get; private set; }

        public CellsCollection Cells { get { return cells; } }

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } }

        public bool Selected { get; set; }

        public bool Activated { get; set; }

        public bool Expanded { get; set; }

        public string ToolTipText { get; set; }
    }

    public class UltraGridCell
    {
        private Appearance appearance;
        private object value;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }

        public UltraGridColumn Column { get; private set; }

        public UltraGridBand Band { get { return Row.Band; } }

        public object Value { get { return value; } set { this.value = value; } }

        public string Text { get { return value == null ? string.Empty : value.ToString(); } }

        public void SetValue(object value, bool storeInUndoStatus)
        {
            Value = value;
        }

        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } }

        public Activation Activation { get; set; }

        /// <summary>
        /// Not yet written.
        /// </summary>
        public AccessibleObject AccessibilityObject { get { throw new NotImplementedException("not yet written"); } }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<string, UltraGridCell> cells = new Dictionary<string, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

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

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            return cells.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> list = new List<UltraGridRow>();

        public int Count { get { return list.Count; } }

        public UltraGridRow this[int index] { get { return list[index]; } }

        public int FilteredInRowCount { get { return list.Count; } }

        public int FilteredInNonGroupByRowCount { get { return list.Count; } }

        public IEnumerator<UltraGridRow> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> list = new List<UltraGridRow>();

        public int Count { get { return list.Count; } }

        public UltraGridRow this[int index] { get { return list[index]; } }

        public void Clear()
        {
            list.Clear();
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
        private readonly SelectedRowsCollection rows = new SelectedRowsCollection();

        public SelectedRowsCollection Rows { get { return rows; } }
    }

    /// <summary>
    /// The dialog that shows and hides columns.
    /// </summary>
    public class ColumnChooserDialog : Form
    {
    }
}
