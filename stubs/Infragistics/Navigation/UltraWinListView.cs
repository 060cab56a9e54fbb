// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinListView. Items, columns and settings are kept; showing them is
// not yet written.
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

    public class UltraListViewMainColumn
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
        public Type DataType { get; set; }
        public DefaultableBoolean AllowMoving { get; set; }
        public DefaultableBoolean AllowSizing { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public DefaultableBoolean ShowSortIndicators { get; set; }
        public Sorting Sorting { get; set; }
        public int VisiblePositionInDetailsView { get; set; }
    }

    public class UltraListViewSubItemColumn
    {
        private readonly Appearance subItemAppearance = new Appearance();

        public UltraListViewSubItemColumn(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
        public Type DataType { get; set; }
        public string Format { get; set; }
        public Appearance SubItemAppearance { get { return subItemAppearance; } }
        public DefaultableBoolean VisibleInDetailsView { get; set; }
        public int VisiblePositionInDetailsView { get; set; }
        public DefaultableBoolean AllowSizing { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
    }

    public class SubItemColumnsCollection : IEnumerable<UltraListViewSubItemColumn>
    {
        private readonly List<UltraListViewSubItemColumn> list = new List<UltraListViewSubItemColumn>();

        public UltraListViewSubItemColumn Add(string key)
        {
            var column = new UltraListViewSubItemColumn(key);
            list.Add(column);
            return column;
        }

        public void AddRange(UltraListViewSubItemColumn[] columns)
        {
            list.AddRange(columns);
        }

        public bool Contains(UltraListViewSubItemColumn column)
        {
            return list.Contains(column);
        }

        public void Remove(UltraListViewSubItemColumn column)
        {
            list.Remove(column);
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
        public object Value { get; set; }
        public object Tag { get; set; }
    }

    public class SubItemsCollection
    {
        private readonly Dictionary<string, UltraListViewSubItem> subItems = new Dictionary<string, UltraListViewSubItem>();

        public UltraListViewSubItem this[string key]
        {
            get
            {
                UltraListViewSubItem subItem;
                if (!subItems.TryGetValue(key, out subItem)) subItems[key] = subItem = new UltraListViewSubItem();
                return subItem;
            }
        }
    }

    public class UltraListViewItem
    {
        private readonly SubItemsCollection subItems = new SubItemsCollection();
        private readonly Appearance appearance = new Appearance();

        public UltraListViewItem(object value, object[] subItemValues)
        {
            Value = value;
            SubItemValues = subItemValues;
        }

        internal object[] SubItemValues;

        internal UltraListView ListView;

        public object Value { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get { return subItems; } }
        public Appearance Appearance { get { return appearance; } }
        public bool IsSelected { get { return ListView != null && ListView.SelectedItems.Contains(this); } }
        public UltraListView Control { get { return ListView; } }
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
            return item;
        }

        public UltraListViewItem Add(string key)
        {
            return Add(key, key);
        }

        public UltraListViewItem Add(string key, object value)
        {
            return Add(new UltraListViewItem(value, null) { Tag = null });
        }

        public void Clear()
        {
            list.Clear();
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

    public class SelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly List<UltraListViewItem> list = new List<UltraListViewItem>();

        public int Count { get { return list.Count; } }

        public UltraListViewItem this[int index] { get { return list[index]; } }

        public void Add(UltraListViewItem item)
        {
            if (!list.Contains(item)) list.Add(item);
        }

        public void Clear()
        {
            list.Clear();
        }

        internal bool Contains(UltraListViewItem item)
        {
            return list.Contains(item);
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

    public class ViewSettingsDetails
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnSorting { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public Size ColumnHeaderImageSize { get; set; }
        public HeaderStyle ColumnHeaderStyle { get; set; }
        public bool FullRowSelect { get; set; }
        public ImageList ImageList { get; set; }
        public Size ImageSize { get; set; }
        public bool SubItemColumnsVisibleByDefault { get; set; }
    }

    public class ViewSettingsIcons
    {
        public ImageList ImageList { get; set; }
        public Size ImageSize { get; set; }
        public int MaxLines { get; set; }
    }

    public class ViewSettingsTiles
    {
        public bool SubItemsVisibleByDefault { get; set; }
    }

    public class ItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }
        public bool HideSelection { get; set; }
        public LassoSelectMode LassoSelectMode { get; set; }
        public Appearance SelectedAppearance { get; set; }
        public SelectionType SelectionType { get; set; }
        public bool SubItemsVisibleInToolTipByDefault { get; set; }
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

    public class UltraListView : Control, ISupportInitialize
    {
        private readonly ItemsCollection items;
        private readonly SelectedItemsCollection selectedItems = new SelectedItemsCollection();
        private readonly SubItemColumnsCollection subItemColumns = new SubItemColumnsCollection();
        private readonly UltraListViewMainColumn mainColumn = new UltraListViewMainColumn();
        private readonly ViewSettingsDetails viewSettingsDetails = new ViewSettingsDetails();
        private readonly ViewSettingsIcons viewSettingsIcons = new ViewSettingsIcons();
        private readonly ViewSettingsTiles viewSettingsTiles = new ViewSettingsTiles();
        private readonly ItemSettings itemSettings = new ItemSettings();
        private UltraListViewStyle view;

        public UltraListView()
        {
            items = new ItemsCollection(this);
        }

        public ItemsCollection Items { get { return items; } }
        public SelectedItemsCollection SelectedItems { get { return selectedItems; } }
        public SubItemColumnsCollection SubItemColumns { get { return subItemColumns; } }
        public UltraListViewMainColumn MainColumn { get { return mainColumn; } }
        public ViewSettingsDetails ViewSettingsDetails { get { return viewSettingsDetails; } }
        public ViewSettingsIcons ViewSettingsIcons { get { return viewSettingsIcons; } }
        public ViewSettingsTiles ViewSettingsTiles { get { return viewSettingsTiles; } }
        public ItemSettings ItemSettings { get { return itemSettings; } }
        public UltraListViewItem ActiveItem { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }

        /// <summary>
        /// The list view's element tree (not yet written: an element without children).
        /// </summary>
        public UIElement UIElement { get { return new UIElement(null, this, null); } }

        public UltraListViewStyle View
        {
            get { return view; }
            set
            {
                view = value;
                if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ViewChanged;
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
