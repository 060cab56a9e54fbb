// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinListView on the Windows Forms list view. The items, columns
// and settings the program sets are shown by the list view's own items and columns; sub-item
// values that are images are drawn into their cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum AutoFitColumns { Default, ListViewPreferred, ResizeAllColumns }
    public enum ColumnAutoSizeMode { Default, Header, MaximumPreferred, AllItemsAndHeader }
    public enum LassoSelectMode { Default, ScrollingOnly, LeftMouseButton }
    public enum SelectionType { Default, Single, Extended }
    public enum Sorting { Default, Ascending }
    public enum UltraListViewStyle { Details, SmallIcon, List }

    /// <summary>
    /// A column of the list view; a change of what it shows redraws the columns.
    /// </summary>
    public abstract class UltraListViewColumnBase
    {
        private string text;
        private int width = 100;
        private int visiblePosition;

        internal UltraListView Owner;

        public string Key { get; set; }
        public string Text { get { return text; } set { text = value; Update(); } }
        public int Width { get { return width; } set { width = value; Update(); } }
        public int VisiblePositionInDetailsView { get { return visiblePosition; } set { visiblePosition = value; Update(); } }
        /// <summary>
        /// DataType, AllowSizing and AutoSizeMode are stored but never read in this stub. A column
        /// keeps its Width, and the user can resize it even when AllowSizing is False, unlike in
        /// Infragistics.
        /// </summary>
        public Type DataType { get; set; }
        public DefaultableBoolean AllowSizing { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }

        internal string HeaderText { get { return text ?? Key; } }

        internal void Update()
        {
            if (Owner != null) Owner.UpdateColumns();
        }
    }

    public class UltraListViewMainColumn : UltraListViewColumnBase
    {
        private Sorting sorting;

        /// <summary>
        /// Never read in this stub, like ShowSortIndicators below: clicking a header does not sort
        /// and no sort arrow is drawn. Infragistics sorts on header clicks where sorting is
        /// allowed.
        /// </summary>
        public DefaultableBoolean AllowMoving { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
        public DefaultableBoolean ShowSortIndicators { get; set; }
        public Sorting Sorting { get { return sorting; } set { sorting = value; Update(); } }
    }

    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        private readonly Appearance subItemAppearance = new Appearance();
        private DefaultableBoolean visibleInDetailsView;

        public UltraListViewSubItemColumn(string key)
        {
            Key = key;
        }

        public string Format { get; set; }
        public Appearance SubItemAppearance { get { return subItemAppearance; } }
        public DefaultableBoolean VisibleInDetailsView { get { return visibleInDetailsView; } set { visibleInDetailsView = value; Update(); } }
    }

    public class SubItemColumnsCollection : IEnumerable<UltraListViewSubItemColumn>
    {
        private readonly UltraListView owner;
        private readonly List<UltraListViewSubItemColumn> list = new List<UltraListViewSubItemColumn>();

        internal SubItemColumnsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        internal int IndexOf(string key)
        {
            return list.FindIndex(c => c.Key == key);
        }

        public UltraListViewSubItemColumn Add(string key)
        {
            var column = new UltraListViewSubItemColumn(key);
            AddRange(new[] { column });
            return column;
        }

        public void AddRange(UltraListViewSubItemColumn[] columns)
        {
            foreach (UltraListViewSubItemColumn column in columns) column.Owner = owner;
            list.AddRange(columns);
            owner.UpdateColumns();
        }

        public bool Contains(UltraListViewSubItemColumn column)
        {
            return list.Contains(column);
        }

        public void Remove(UltraListViewSubItemColumn column)
        {
            list.Remove(column);
            column.Owner = null;
            owner.UpdateColumns();
        }

        public IEnumerator<UltraListViewSubItemColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraListViewSubItem
    {
        private readonly UltraListViewItem item;
        private object value;

        internal UltraListViewSubItem(UltraListViewItem item, object value)
        {
            this.item = item;
            this.value = value;
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                item.Update();
            }
        }

        public object Tag { get; set; }
    }

    public class SubItemsCollection
    {
        private readonly UltraListViewItem item;
        private readonly Dictionary<string, UltraListViewSubItem> subItems = new Dictionary<string, UltraListViewSubItem>();

        internal SubItemsCollection(UltraListViewItem item)
        {
            this.item = item;
        }

        /// <summary>
        /// The sub-item of the column; its first value is the one given for the column's position when the item was made.
        /// </summary>
        public UltraListViewSubItem this[string key]
        {
            get
            {
                UltraListViewSubItem subItem;
                if (!subItems.TryGetValue(key, out subItem)) subItems[key] = subItem = new UltraListViewSubItem(item, item.GetInitialValue(key));
                return subItem;
            }
        }
    }

    public class UltraListViewItem
    {
        private readonly SubItemsCollection subItems;
        private readonly Appearance appearance = new Appearance();
        private readonly object[] subItemValues;
        private object value;

        public UltraListViewItem(object value, object[] subItemValues)
        {
            this.value = value;
            this.subItemValues = subItemValues;
            subItems = new SubItemsCollection(this);
            appearance.Changed += delegate { Update(); };
        }

        internal UltraListView ListView;

        internal readonly ListViewItem View = new ListViewItem();

        public object Value { get { return value; } set { this.value = value; Update(); } }
        public string Text { get { return value == null ? string.Empty : value.ToString(); } }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get { return subItems; } }
        public Appearance Appearance { get { return appearance; } }
        public bool IsSelected { get { return View.Selected; } }
        public UltraListView Control { get { return ListView; } }

        internal object GetInitialValue(string key)
        {
            int index = ListView != null ? ListView.SubItemColumns.IndexOf(key) : -1;
            return subItemValues != null && index >= 0 && index < subItemValues.Length ? subItemValues[index] : null;
        }

        /// <summary>
        /// Shows the value, the image (an index into the view's image list) and the sub-items of the shown columns.
        /// </summary>
        internal void Update()
        {
            if (ListView == null) return;
            View.Tag = this;
            View.Text = value == null ? string.Empty : value.ToString();
            // Only an integer image index is shown. An Image object set as the appearance's Image
            // leaves the item without an image in this stub, unlike Infragistics, which draws it.
            View.ImageIndex = appearance.Image is int ? (int)appearance.Image : -1;
            List<UltraListViewSubItemColumn> columns = ListView.ShownColumns;
            while (View.SubItems.Count > columns.Count + 1) View.SubItems.RemoveAt(View.SubItems.Count - 1);
            while (View.SubItems.Count < columns.Count + 1) View.SubItems.Add(string.Empty);
            for (int i = 0; i < columns.Count; i++)
            {
                object v = subItems[columns[i].Key].Value;
                string format = columns[i].Format;
                View.SubItems[i + 1].Text = v == null || v is Image ? string.Empty : format != null && v is IFormattable ? ((IFormattable)v).ToString(format, null) : v.ToString();
            }
        }
    }

    public class ItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView owner;
        private readonly List<UltraListViewItem> list = new List<UltraListViewItem>();

        internal ItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        public UltraListViewItem this[int index] { get { return list[index]; } }

        public UltraListViewItem Add(UltraListViewItem item)
        {
            item.ListView = owner;
            list.Add(item);
            item.Update();
            owner.ShowItem(item);
            return item;
        }

        public UltraListViewItem Add(string key)
        {
            return Add(key, key);
        }

        public UltraListViewItem Add(string key, object value)
        {
            // The key is dropped, since items here have no Key. Infragistics gives the new item
            // this key.
            return Add(new UltraListViewItem(value, null));
        }

        public void Clear()
        {
            list.Clear();
            owner.ClearItems();
        }

        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The selected items, as the list view shows them.
    /// </summary>
    public class SelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView owner;

        internal SelectedItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        private IList<UltraListViewItem> List
        {
            get { return owner.Items.Where(i => i.View.Selected).ToList(); }
        }

        public int Count { get { return List.Count; } }

        public UltraListViewItem this[int index] { get { return List[index]; } }

        public void Add(UltraListViewItem item)
        {
            owner.ChangeSelection(() => item.View.Selected = true);
        }

        public void Clear()
        {
            owner.ChangeSelection(() =>
            {
                foreach (UltraListViewItem item in List) item.View.Selected = false;
            });
        }

        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ViewSettingsDetails
    {
        private readonly UltraListView owner;
        private bool subItemColumnsVisibleByDefault = true;

        internal ViewSettingsDetails(UltraListView owner)
        {
            this.owner = owner;
        }

        public bool AllowColumnMoving { get { return owner.AllowColumnReorder; } set { owner.AllowColumnReorder = value; } }
        /// <summary>
        /// Of these settings only AllowColumnMoving, FullRowSelect, ImageList and
        /// SubItemColumnsVisibleByDefault take effect here. AutoFitColumns, for one, leaves every
        /// column at its Width, whereas Infragistics resizes the columns to fit.
        /// </summary>
        public bool AllowColumnSorting { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public Size ColumnHeaderImageSize { get; set; }
        public HeaderStyle ColumnHeaderStyle { get; set; }
        public bool FullRowSelect { get { return owner.FullRowSelect; } set { owner.FullRowSelect = value; } }
        public ImageList ImageList { get { return owner.SmallImageList; } set { owner.SmallImageList = value; } }
        public Size ImageSize { get; set; }

        public bool SubItemColumnsVisibleByDefault
        {
            get { return subItemColumnsVisibleByDefault; }
            set
            {
                subItemColumnsVisibleByDefault = value;
                owner.UpdateColumns();
            }
        }
    }

    public class ViewSettingsIcons
    {
        private readonly UltraListView owner;

        internal ViewSettingsIcons(UltraListView owner)
        {
            this.owner = owner;
        }

        public ImageList ImageList { get { return owner.LargeImageList; } set { owner.LargeImageList = value; } }
        /// <summary>
        /// ImageSize and MaxLines are never read; icons show at the image list's own size, unlike
        /// Infragistics, which uses ImageSize.
        /// </summary>
        public Size ImageSize { get; set; }
        public int MaxLines { get; set; }
    }

    public class ViewSettingsTiles
    {
        /// <summary>
        /// Never read: this stub has no tiles view.
        /// </summary>
        public bool SubItemsVisibleByDefault { get; set; }
    }

    public class ItemSettings
    {
        private readonly UltraListView owner;
        private SelectionType selectionType;

        internal ItemSettings(UltraListView owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// AllowEdit, LassoSelectMode, SelectedAppearance and SubItemsVisibleInToolTipByDefault are
        /// never read. Items cannot be edited in place and selected items are drawn with the system
        /// highlight, whereas Infragistics applies SelectedAppearance.
        /// </summary>
        public DefaultableBoolean AllowEdit { get; set; }
        public bool HideSelection { get { return owner.HideSelection; } set { owner.HideSelection = value; } }
        public LassoSelectMode LassoSelectMode { get; set; }
        public Appearance SelectedAppearance { get; set; }
        public bool SubItemsVisibleInToolTipByDefault { get; set; }

        public SelectionType SelectionType
        {
            get { return selectionType; }
            set
            {
                selectionType = value;
                owner.MultiSelect = value != SelectionType.Single;
            }
        }
    }

    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item)
        {
            Item = item;
        }

        public UltraListViewItem Item { get; private set; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
    public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);

    /// <summary>
    /// Derives from the Windows Forms ListView and hides or replaces Items, SelectedItems, View and
    /// ItemSelectionChanged, while the base's other members stay public. The Infragistics
    /// UltraListView is not a ListView.
    /// </summary>
    public class UltraListView : System.Windows.Forms.ListView, ISupportInitialize
    {
        private readonly ItemsCollection items;
        private readonly SelectedItemsCollection selectedItems;
        private readonly SubItemColumnsCollection subItemColumns;
        private readonly UltraListViewMainColumn mainColumn = new UltraListViewMainColumn();
        private readonly ViewSettingsDetails viewSettingsDetails;
        private readonly ViewSettingsIcons viewSettingsIcons;
        private readonly ViewSettingsTiles viewSettingsTiles = new ViewSettingsTiles();
        private readonly ItemSettings itemSettings;
        private UltraListViewStyle view;
        private bool changingSelection;
        private List<UltraListViewItem> reportedSelection = new List<UltraListViewItem>();

        public UltraListView()
        {
            items = new ItemsCollection(this);
            selectedItems = new SelectedItemsCollection(this);
            subItemColumns = new SubItemColumnsCollection(this);
            viewSettingsDetails = new ViewSettingsDetails(this);
            viewSettingsIcons = new ViewSettingsIcons(this);
            itemSettings = new ItemSettings(this);
            mainColumn.Owner = this;
            base.View = System.Windows.Forms.View.Details;
            OwnerDraw = true;
            UpdateColumns();
        }

        public new ItemsCollection Items { get { return items; } }
        public new SelectedItemsCollection SelectedItems { get { return selectedItems; } }
        public SubItemColumnsCollection SubItemColumns { get { return subItemColumns; } }
        public UltraListViewMainColumn MainColumn { get { return mainColumn; } }
        public ViewSettingsDetails ViewSettingsDetails { get { return viewSettingsDetails; } }
        public ViewSettingsIcons ViewSettingsIcons { get { return viewSettingsIcons; } }
        public ViewSettingsTiles ViewSettingsTiles { get { return viewSettingsTiles; } }
        public ItemSettings ItemSettings { get { return itemSettings; } }
        /// <summary>
        /// Never called in this stub, whereas Infragistics lets the draw filter take over the
        /// drawing of the control's elements.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }

        public UltraListViewItem ActiveItem
        {
            get { return FocusedItem != null ? (UltraListViewItem)FocusedItem.Tag : null; }
            set
            {
                FocusedItem = value.View;
                value.View.EnsureVisible();
            }
        }

        /// <summary>
        /// The element of the list view's area, with one child element per item shown.
        /// </summary>
        public UIElement UIElement
        {
            get
            {
                var root = new UIElement(null, this, null) { Rect = ClientRectangle };
                foreach (ListViewItem item in base.Items)
                {
                    if (item.Bounds.IntersectsWith(ClientRectangle)) root.ChildElements.Add(new UIElement(root, null, item.Tag) { Rect = item.Bounds });
                }
                return root;
            }
        }

        public new UltraListViewStyle View
        {
            get { return view; }
            set
            {
                if (view == value) return;
                view = value;
                base.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : value == UltraListViewStyle.SmallIcon ? System.Windows.Forms.View.SmallIcon : System.Windows.Forms.View.List;
                if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ViewChanged;
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public new event ItemSelectionChangedEventHandler ItemSelectionChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The sub-item columns shown in the details view, by their position.
        /// </summary>
        internal List<UltraListViewSubItemColumn> ShownColumns
        {
            get
            {
                return subItemColumns.Where(c => c.VisibleInDetailsView == DefaultableBoolean.True || (c.VisibleInDetailsView == DefaultableBoolean.Default && viewSettingsDetails.SubItemColumnsVisibleByDefault))
                    .OrderBy(c => c.VisiblePositionInDetailsView).ToList();
            }
        }

        internal void UpdateColumns()
        {
            BeginUpdate();
            Columns.Clear();
            Columns.Add(new ColumnHeader { Text = mainColumn.HeaderText, Width = mainColumn.Width });
            foreach (UltraListViewSubItemColumn column in ShownColumns)
                Columns.Add(new ColumnHeader { Text = column.HeaderText, Width = column.Width, Tag = column, TextAlign = column.SubItemAppearance.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left });
            foreach (UltraListViewItem item in items) item.Update();
            Sorting = mainColumn.Sorting == UltraWinListView.Sorting.Ascending ? SortOrder.Ascending : SortOrder.None;
            EndUpdate();
        }

        internal void ShowItem(UltraListViewItem item)
        {
            base.Items.Add(item.View);
        }

        internal void ClearItems()
        {
            base.Items.Clear();
        }

        /// <summary>
        /// Shows the items' current values.
        /// </summary>
        public override void Refresh()
        {
            foreach (UltraListViewItem item in items) item.Update();
            base.Refresh();
        }

        /// <summary>
        /// Makes a change of the selection by code; the list view reports it once if the selection changed.
        /// </summary>
        internal void ChangeSelection(Action change)
        {
            List<UltraListViewItem> before = selectedItems.ToList();
            changingSelection = true;
            try
            {
                change();
            }
            finally
            {
                changingSelection = false;
            }
            reportedSelection = selectedItems.ToList();
            if (!before.SequenceEqual(reportedSelection)) OnItemSelectionChanged();
        }

        private void OnItemSelectionChanged()
        {
            if (ItemSelectionChanged != null) ItemSelectionChanged(this, new ItemSelectionChangedEventArgs());
        }

        /// <summary>
        /// A change by the user is reported once the mouse or key message is handled, and only if the
        /// selection then differs from the one reported last: a click on another item passes through an
        /// empty selection.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (changingSelection) return;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)ReportUserSelection);
            else ReportUserSelection();
        }

        private void ReportUserSelection()
        {
            if (IsDisposed || reportedSelection.SequenceEqual(selectedItems)) return;
            reportedSelection = selectedItems.ToList();
            OnItemSelectionChanged();
        }

        /// <summary>
        /// Lays the list out again when it shows: Mono's list view, laid out while hidden, leaves its
        /// column header under the items.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            BeginUpdate();
            EndUpdate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item != null && ItemDoubleClick != null) ItemDoubleClick(this, new ItemDoubleClickEventArgs((UltraListViewItem)item.Tag));
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = view != UltraListViewStyle.Details;
            base.OnDrawItem(e);
        }

        /// <summary>
        /// An image value is drawn into its cell, aligned as the column's sub-item appearance says; other values draw as text.
        /// </summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var column = Columns[e.ColumnIndex].Tag as UltraListViewSubItemColumn;
            var image = column != null ? ((UltraListViewItem)e.Item.Tag).SubItems[column.Key].Value as Image : null;
            if (image == null)
            {
                e.DrawDefault = true;
            }
            else
            {
                if (e.Item.Selected && (Focused || !HideSelection)) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                else e.DrawBackground();
                HAlign align = column.SubItemAppearance.ImageHAlign;
                int x = align == HAlign.Center ? e.Bounds.X + (e.Bounds.Width - image.Width) / 2 : align == HAlign.Right ? e.Bounds.Right - image.Width - 2 : e.Bounds.X + 2;
                e.Graphics.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
            }
            base.OnDrawSubItem(e);
        }
    }
}
