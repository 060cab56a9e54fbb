// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the grid
// control. It binds a list, a BindingSource, a DataTable or an UltraDataSource: the band layout
// the designer declared is matched with the data's properties by key, lists inside the items
// become child bands (down to MaxBandDepth levels), and the rows are sorted and grouped by the
// bands' sorted columns. A DataGridView inside shows them (GridDisplay.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : Control, ISupportInitialize
    {
        private readonly UltraGridLayout displayLayout;
        private readonly List<UltraGridRow> selectedRows = new List<UltraGridRow>();
        private readonly Selected selected;
        private readonly GridDisplay display;
        private RowsCollection rows;
        private object dataSource;
        private IBindingList boundList;
        private UltraDataSource boundDataSource;
        private UltraGridRow activeRow;
        private bool initializing;
        private int updateCount;

        public UltraGrid()
        {
            displayLayout = new UltraGridLayout(this);
            selected = new Selected(this, selectedRows);
            rows = new RowsCollection(null);
            display = new GridDisplay(this);
        }

        public UltraGridLayout DisplayLayout { get { return displayLayout; } }

        /// <summary>
        /// The rows of band 0 in their shown order (group-by rows when the band is grouped).
        /// </summary>
        public RowsCollection Rows { get { return rows; } }

        public Selected Selected { get { return selected; } }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (!initializing) Bind();
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                if (activeRow == value) return;
                activeRow = value;
                display.SyncActiveRow();
                if (AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
            }
        }

        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// Kept; the DataGridView draws its own focus.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                display.View.AllowDrop = value;
            }
        }

        public event InitializeRowEventHandler InitializeRow;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BeforeSelectChangeEventHandler BeforeSelectChange;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event EventHandler AfterRowActivate;
        public event RowEventHandler AfterRowExpanded;
        public event RowEventHandler AfterRowCollapsed;
        public event ClickCellEventHandler ClickCell;
        public event CellEventHandler CellChange;
        public event CellEventHandler ClickCellButton;
        public event BeforeColumnChooserDisplayedEventHandler BeforeColumnChooserDisplayed;
        public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;

        /// <summary>
        /// Reads the data source again: rows, InitializeLayout and InitializeRow.
        /// </summary>
        public void DataBind()
        {
            Bind();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            display.RequestDisplay();
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (dataSource != null) Bind();
            display.RequestDisplay();
        }

        internal bool DisplaySuspended { get { return initializing || updateCount > 0; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            display.RequestDisplay();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unhook();
            base.Dispose(disposing);
        }

        #region Binding

        private void Bind()
        {
            Unhook();
            display.RequestDisplay();
            BandsCollection bands = displayLayout.Bands;
            var oldRows = new Dictionary<UltraGridBand, Dictionary<object, UltraGridRow>>();
            foreach (RowsCollection collection in AllCollections(rows).Where(c => c.Band != null))
            {
                Dictionary<object, UltraGridRow> byItem;
                if (!oldRows.TryGetValue(collection.Band, out byItem)) oldRows[collection.Band] = byItem = new Dictionary<object, UltraGridRow>(ReferenceComparer.Instance);
                foreach (UltraGridRow row in collection.DataRows.Where(r => r.ListObject != null)) byItem[row.ListObject] = row;
            }
            foreach (UltraGridBand band in bands)
            {
                band.ListAccessors = null;
                foreach (UltraGridColumn column in band.Columns)
                {
                    column.Descriptor = null;
                    column.IsChaptered = false;
                }
            }

            object list = dataSource is UltraDataSource ? ((UltraDataSource)dataSource).Rows : ListBindingHelper.GetList(dataSource);
            if (bands.Count == 0) bands.Add(new UltraGridBand(ListBindingHelper.GetListName(list, null), -1));
            UltraGridBand root = bands[0];
            if (list != null)
            {
                root.ListAccessors = new PropertyDescriptor[0];
                BindBand(root, list);
            }
            rows = BuildRows(root, list != null ? AsEnumerable(list) : null, null, oldRows);
            Hook(list);

            var alive = new HashSet<UltraGridRow>(AllCollections(rows).SelectMany(c => c.DataRows));
            foreach (UltraGridRow row in selectedRows.Where(r => !alive.Contains(r))) row.IsSelected = false;
            selectedRows.RemoveAll(r => !alive.Contains(r));
            if (activeRow != null && !alive.Contains(activeRow)) activeRow = null;

            if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs());
            if (InitializeRow != null)
            {
                foreach (UltraGridRow row in AllDataRows(rows)) InitializeRow(this, new InitializeRowEventArgs(row));
            }
            display.RequestDisplay();
        }

        /// <summary>
        /// Matches the band's columns with the properties of its items, adding the ones the layout
        /// lacks, and binds the child bands of list properties.
        /// </summary>
        private void BindBand(UltraGridBand band, object list)
        {
            int maxDepth = displayLayout.MaxBandDepth > 0 ? displayLayout.MaxBandDepth : 100;
            PropertyDescriptorCollection properties = ItemProperties(list, band.ListAccessors);
            foreach (PropertyDescriptor property in properties)
            {
                UltraGridColumn column = band.Columns[property.Name];
                if (column == null)
                {
                    column = new UltraGridColumn(property.Name);
                    column.Hidden = displayLayout.NewColumnLoadStyle == NewColumnLoadStyle.Hide;
                    column.Header.VisiblePosition = band.Columns.Count;
                    band.Columns.Add(column);
                }
                column.Key = property.Name;
                column.Descriptor = property;
                if (!IsChildList(property.PropertyType) || band.Depth + 1 >= maxDepth) continue;

                column.IsChaptered = true;
                UltraGridBand child = displayLayout.Bands.FirstOrDefault(b => b.Index > 0 && string.Equals(b.Key, property.Name, StringComparison.OrdinalIgnoreCase));
                if (child == null)
                {
                    child = new UltraGridBand(property.Name, band.Index);
                    child.Hidden = displayLayout.NewBandLoadStyle == NewBandLoadStyle.Hide;
                    displayLayout.Bands.Add(child);
                }
                child.ParentIndex = band.Index;
                child.ListAccessors = band.ListAccessors.Concat(new[] { property }).ToArray();
                BindBand(child, list);
            }
        }

        /// <summary>
        /// The properties of the items of the list the accessors lead to (a typed list names its
        /// own, a generic list its item type's).
        /// </summary>
        private static PropertyDescriptorCollection ItemProperties(object list, PropertyDescriptor[] accessors)
        {
            var typedList = list as ITypedList;
            if (typedList != null) return typedList.GetItemProperties(accessors.Length == 0 ? null : accessors);
            Type type = ItemType(list.GetType());
            if (type == typeof(object)) type = ListBindingHelper.GetListItemType(list);
            foreach (PropertyDescriptor accessor in accessors) type = ItemType(accessor.PropertyType);
            return TypeDescriptor.GetProperties(type, new Attribute[] { new BrowsableAttribute(true) });
        }

        private static Type ItemType(Type listType)
        {
            if (listType.IsArray) return listType.GetElementType();
            Type enumerable = listType.GetInterfaces().Concat(new[] { listType })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable != null ? enumerable.GetGenericArguments()[0] : typeof(object);
        }

        private static bool IsChildList(Type type)
        {
            if (type.IsArray && type.GetElementType().IsPrimitive) return false;
            return typeof(IList).IsAssignableFrom(type) || typeof(IListSource).IsAssignableFrom(type) || typeof(ITypedList).IsAssignableFrom(type);
        }

        private static IEnumerable AsEnumerable(object list)
        {
            var listSource = list as IListSource;
            return listSource != null ? listSource.GetList() : list as IEnumerable;
        }

        internal IEnumerable<UltraGridBand> ChildBands(UltraGridBand band)
        {
            return displayLayout.Bands.Where(b => b.Index > 0 && b.ParentIndex == band.Index && b.ListAccessors != null);
        }

        private RowsCollection BuildRows(UltraGridBand band, IEnumerable items, UltraGridRow parent, Dictionary<UltraGridBand, Dictionary<object, UltraGridRow>> oldRows)
        {
            var collection = new RowsCollection(band) { ParentRow = parent };
            Dictionary<object, UltraGridRow> old;
            oldRows.TryGetValue(band, out old);
            List<UltraGridBand> childBands = ChildBands(band).ToList();
            if (items != null)
            {
                foreach (object item in items)
                {
                    UltraGridRow row;
                    if (old != null && item != null && old.TryGetValue(item, out row)) row.Reset();
                    else row = new UltraGridRow(this, band, item);
                    foreach (UltraGridBand child in childBands)
                    {
                        object childList = item == null ? null : ChildList(child.ListAccessors[child.ListAccessors.Length - 1], item);
                        row.ChildRows.Add(BuildRows(child, AsEnumerable(childList), row, oldRows));
                    }
                    row.FilteredOut = !band.PassesFilters(row);
                    collection.DataRows.Add(row);
                }
            }
            Arrange(collection);
            return collection;
        }

        /// <summary>
        /// An item's child list; none when its property throws for this item.
        /// </summary>
        private static object ChildList(PropertyDescriptor property, object item)
        {
            try
            {
                return property.GetValue(item);
            }
            catch (TargetInvocationException)
            {
                return null;
            }
        }

        private void Hook(object list)
        {
            boundDataSource = dataSource as UltraDataSource;
            if (boundDataSource != null) boundDataSource.DataChanged += OnDataChanged;
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
        }

        private void Unhook()
        {
            if (boundDataSource != null) boundDataSource.DataChanged -= OnDataChanged;
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundDataSource = null;
            boundList = null;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                display.RequestDisplay();
                return;
            }
            // Every list change other than ItemChanged reruns the whole Bind, so InitializeLayout
            // and InitializeRow for every row fire again on each add, remove or reset.
            // Infragistics raises InitializeLayout only when the grid binds, and InitializeRow
            // only for the rows concerned.
            Bind();
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            Bind();
        }

        #endregion

        #region Rows: sorting, grouping, filtering, expansion

        internal static IEnumerable<RowsCollection> AllCollections(RowsCollection collection)
        {
            yield return collection;
            foreach (UltraGridRow row in collection.DataRows)
            {
                foreach (RowsCollection child in row.ChildRows)
                {
                    foreach (RowsCollection descendant in AllCollections(child)) yield return descendant;
                }
            }
        }

        internal static IEnumerable<UltraGridRow> AllDataRows(RowsCollection collection)
        {
            foreach (UltraGridRow row in collection.DataRows)
            {
                yield return row;
                foreach (RowsCollection child in row.ChildRows)
                {
                    foreach (UltraGridRow descendant in AllDataRows(child)) yield return descendant;
                }
            }
        }

        /// <summary>
        /// Orders the collection's rows by the band's sorted columns and puts them under group-by
        /// rows for its group-by columns, keeping the expansion of groups that stay.
        /// </summary>
        private void Arrange(RowsCollection collection)
        {
            List<UltraGridColumn> sortColumns = collection.Band != null ? collection.Band.SortedColumns.ToList() : new List<UltraGridColumn>();
            IEnumerable<UltraGridRow> ordered = collection.DataRows;
            if (sortColumns.Count > 0)
            {
                IOrderedEnumerable<UltraGridRow> sorted = null;
                foreach (UltraGridColumn column in sortColumns)
                {
                    UltraGridColumn c = column;
                    Func<UltraGridRow, object> key = r => r.Cells[c].DisplayValue;
                    bool descending = c.SortIndicator == SortIndicator.Descending;
                    sorted = sorted == null
                        ? (descending ? ordered.OrderByDescending(key, ValueComparer.Instance) : ordered.OrderBy(key, ValueComparer.Instance))
                        : (descending ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance));
                }
                ordered = sorted;
            }
            List<UltraGridColumn> groupColumns = displayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy
                ? sortColumns.TakeWhile(c => c.IsGroupByColumn).ToList()
                : new List<UltraGridColumn>();
            var expansion = new Dictionary<string, bool?>();
            foreach (UltraGridGroupByRow group in AllGroups(collection.Items)) expansion[group.Path] = group.ExplicitExpanded;
            collection.Items = groupColumns.Count == 0 ? ordered.ToList() : Group(collection.Band, ordered.ToList(), groupColumns, 0, string.Empty, expansion);
            SetParents(collection, collection.ParentRow);
        }

        /// <summary>
        /// Tells the rows their collection and parent: a group-by row is the parent of its rows.
        /// </summary>
        private static void SetParents(RowsCollection collection, UltraGridRow parent)
        {
            foreach (UltraGridRow row in collection.Items)
            {
                row.ParentRow = parent;
                row.ParentCollection = collection;
                var group = row as UltraGridGroupByRow;
                if (group != null) SetParents(group.Rows, group);
            }
        }

        private static IEnumerable<UltraGridGroupByRow> AllGroups(IEnumerable<UltraGridRow> items)
        {
            foreach (UltraGridGroupByRow group in items.OfType<UltraGridGroupByRow>())
            {
                yield return group;
                foreach (UltraGridGroupByRow inner in AllGroups(group.Rows.Items)) yield return inner;
            }
        }

        private List<UltraGridRow> Group(UltraGridBand band, List<UltraGridRow> ordered, List<UltraGridColumn> groupColumns, int level, string parentPath, Dictionary<string, bool?> expansion)
        {
            var result = new List<UltraGridRow>();
            UltraGridColumn column = groupColumns[level];
            int i = 0;
            while (i < ordered.Count)
            {
                object value = ordered[i].Cells[column].DisplayValue;
                int end = i + 1;
                while (end < ordered.Count && ValueComparer.Instance.Compare(ordered[end].Cells[column].DisplayValue, value) == 0) end++;
                List<UltraGridRow> members = ordered.GetRange(i, end - i);
                string text = ordered[i].Cells[column].DisplayText;
                var group = new UltraGridGroupByRow(this, band, column, text, parentPath + "/" + column.Key + "=" + text);
                bool? expanded;
                if (expansion.TryGetValue(group.Path, out expanded)) group.SetExpanded(expanded);
                group.Rows.DataRows.AddRange(members);
                group.Rows.Items = level + 1 < groupColumns.Count ? Group(band, members, groupColumns, level + 1, group.Path, expansion) : members;
                result.Add(group);
                i = end;
            }
            return result;
        }

        internal void OnSortChanged(UltraGridBand band)
        {
            foreach (RowsCollection collection in AllCollections(rows).Where(c => c.Band == band).ToList()) Arrange(collection);
            display.RequestDisplay();
        }

        internal void OnLayoutChanged()
        {
            display.RequestDisplay();
        }

        /// <summary>
        /// Applies band 0's row filters and tells AfterRowFilterChanged.
        /// </summary>
        internal void OnFilterChanged(UltraGridBand band)
        {
            foreach (RowsCollection collection in AllCollections(rows).Where(c => c.Band == band))
            {
                foreach (UltraGridRow row in collection.DataRows) row.FilteredOut = !band.PassesFilters(row);
            }
            if (AfterRowFilterChanged != null) AfterRowFilterChanged(this, new AfterRowFilterChangedEventArgs());
            display.RequestDisplay();
        }

        internal void SetExpanded(UltraGridRow row, bool expanded, bool raiseEvents)
        {
            if (row.Expanded == expanded) return;
            row.SetExpanded(expanded);
            display.RequestDisplay();
            if (!raiseEvents) return;
            if (expanded && AfterRowExpanded != null) AfterRowExpanded(this, new RowEventArgs(row));
            if (!expanded && AfterRowCollapsed != null) AfterRowCollapsed(this, new RowEventArgs(row));
        }

        internal void OnRowChanged(UltraGridRow row)
        {
            display.RefreshRow(row);
        }

        #endregion

        #region Selection and events from the display

        internal void SetRowSelected(UltraGridRow row, bool value)
        {
            var rows = new List<UltraGridRow>(selectedRows);
            if (value)
            {
                if (rows.Contains(row)) return;
                SelectType type = displayLayout.Override.SelectTypeRow;
                if (type != SelectType.Default && type != SelectType.Extended && type != SelectType.ExtendedAutoDrag) rows.Clear();
                rows.Add(row);
            }
            else if (!rows.Remove(row))
            {
                return;
            }
            ChangeSelection(rows);
        }

        /// <summary>
        /// Replaces the selected rows, with BeforeSelectChange (which may cancel) and AfterSelectChange.
        /// </summary>
        internal void ChangeSelection(List<UltraGridRow> rows)
        {
            if (rows.Count == selectedRows.Count && rows.All(r => r.IsSelected))
            {
                display.SyncSelection();
                return;
            }
            var before = new BeforeSelectChangeEventArgs(new Selected(null, new List<UltraGridRow>(rows)));
            if (BeforeSelectChange != null) BeforeSelectChange(this, before);
            if (before.Cancel)
            {
                display.SyncSelection();
                return;
            }
            foreach (UltraGridRow row in selectedRows) row.IsSelected = false;
            selectedRows.Clear();
            selectedRows.AddRange(rows);
            foreach (UltraGridRow row in selectedRows) row.IsSelected = true;
            display.SyncSelection();
            if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs());
        }

        internal void OnClickCell(UltraGridCell cell)
        {
            if (ClickCell != null) ClickCell(this, new ClickCellEventArgs(cell));
        }

        internal void OnClickCellButton(UltraGridCell cell)
        {
            if (ClickCellButton != null) ClickCellButton(this, new CellEventArgs(cell));
        }

        internal void OnCellChange(UltraGridCell cell)
        {
            if (CellChange != null) CellChange(this, new CellEventArgs(cell));
        }

        internal void OnDoubleClickRow()
        {
            if (DoubleClickRow != null) DoubleClickRow(this, new DoubleClickRowEventArgs());
        }

        internal bool OnBeforeColumnChooserDisplayed(ColumnChooserDialog dialog)
        {
            var e = new BeforeColumnChooserDisplayedEventArgs(dialog);
            if (BeforeColumnChooserDisplayed != null) BeforeColumnChooserDisplayed(this, e);
            return !e.Cancel;
        }

        internal void OnViewMouse(MouseEventArgs e, int kind)
        {
            switch (kind)
            {
                case 0: OnMouseDown(e); break;
                case 1: OnMouseUp(e); break;
                case 2: OnMouseClick(e); break;
                case 3: OnMouseDoubleClick(e); break;
                default: OnMouseMove(e); break;
            }
        }

        internal void OnViewDrag(DragEventArgs e, int kind)
        {
            switch (kind)
            {
                case 0: OnDragEnter(e); break;
                case 1: OnDragOver(e); break;
                default: OnDragDrop(e); break;
            }
        }

        internal UIElement CreateUIElement()
        {
            return display.CreateUIElement();
        }

        internal System.Drawing.Rectangle GetCellScreenBounds(UltraGridCell cell)
        {
            return display.GetCellScreenBounds(cell);
        }

        #endregion

        /// <summary>
        /// Compares cell values for sorting and grouping: empty first, strings by the current
        /// culture, other values by their own order.
        /// </summary>
        private sealed class ValueComparer : IComparer<object>
        {
            internal static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object a, object b)
            {
                bool aEmpty = a == null || a is DBNull, bEmpty = b == null || b is DBNull;
                if (aEmpty || bEmpty) return aEmpty == bEmpty ? 0 : aEmpty ? -1 : 1;
                if (a.GetType() == b.GetType() && a is IComparable && !(a is string)) return ((IComparable)a).CompareTo(b);
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object a, object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
