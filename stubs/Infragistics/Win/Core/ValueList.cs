// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: value
// lists and their items (combo editors, option sets, grid columns).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ValueListItem
    {
        private CheckState checkState;

        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                checkState = value;
                if (CheckStateChanged != null) CheckStateChanged(this, EventArgs.Empty);
            }
        }

        internal event EventHandler CheckStateChanged;

        public override string ToString()
        {
            return DisplayText ?? (DataValue != null ? DataValue.ToString() : string.Empty);
        }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> list = new List<ValueListItem>();

        internal event EventHandler Changed;

        public int Count { get { return list.Count; } }

        public ValueListItem this[int index] { get { return list[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            list.Add(item);
            OnChanged();
            return item;
        }

        public void AddRange(ValueListItem[] items)
        {
            list.AddRange(items);
            OnChanged();
        }

        public void Clear()
        {
            list.Clear();
            OnChanged();
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class ValueList
    {
        private readonly ValueListItemsCollection valueListItems = new ValueListItemsCollection();

        public ValueList(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        public ValueListItemsCollection ValueListItems { get { return valueListItems; } }

        /// <summary>
        /// DisplayStyle is only stored and is read nowhere in this stub, while in Infragistics it
        /// decides whether an item shows its text, its picture or both.
        /// </summary>
        public ValueListDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// The display text of the item holding the value, or null.
        /// </summary>
        internal string GetText(object dataValue)
        {
            foreach (ValueListItem item in valueListItems)
            {
                if (Equals(item.DataValue, dataValue)) return item.ToString();
            }
            return null;
        }
    }

    public class ValueListsCollection
    {
        private readonly List<ValueList> list = new List<ValueList>();

        public ValueList this[string key] { get { return list.Find(v => v.Key == key); } }

        public ValueList Add(string key)
        {
            var valueList = new ValueList(key);
            list.Add(valueList);
            return valueList;
        }
    }
}
