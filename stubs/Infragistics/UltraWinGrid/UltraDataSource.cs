// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinDataSource, a hierarchical data source of bands, columns and
// rows. Its rows collections describe their items' columns and child bands as properties
// (ITypedList), which is how the grid binds it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        public DefaultableBoolean AllowDBNull { get; set; }

        public DefaultableBoolean ReadOnly { get; set; }

        public Type DataType { get; set; }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly List<UltraDataColumn> list = new List<UltraDataColumn>();

        public void AddRange(object[] columns)
        {
            list.AddRange(columns.Cast<UltraDataColumn>());
        }

        public IEnumerator<UltraDataColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns = new UltraDataColumnsCollection();
        private readonly UltraDataBandsCollection childBands = new UltraDataBandsCollection();

        public UltraDataBand(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public UltraDataColumnsCollection Columns { get { return columns; } }

        public UltraDataBandsCollection ChildBands { get { return childBands; } }

        /// <summary>
        /// The band's columns, then its child bands, as properties of its rows.
        /// </summary>
        internal PropertyDescriptorCollection GetProperties()
        {
            IEnumerable<PropertyDescriptor> properties = columns.Select(c => (PropertyDescriptor)new ColumnDescriptor(c))
                .Concat(childBands.Select(b => (PropertyDescriptor)new ChildBandDescriptor(b)));
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        private sealed class ColumnDescriptor : PropertyDescriptor
        {
            private readonly UltraDataColumn column;

            internal ColumnDescriptor(UltraDataColumn column)
                : base(column.Key, null)
            {
                this.column = column;
            }

            public override Type ComponentType { get { return typeof(UltraDataRow); } }

            public override bool IsReadOnly { get { return column.ReadOnly == DefaultableBoolean.True; } }

            public override Type PropertyType { get { return column.DataType ?? typeof(string); } }

            public override object GetValue(object component)
            {
                return ((UltraDataRow)component)[column.Key];
            }

            public override void SetValue(object component, object value)
            {
                ((UltraDataRow)component)[column.Key] = value;
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }

        private sealed class ChildBandDescriptor : PropertyDescriptor
        {
            private readonly UltraDataBand band;

            internal ChildBandDescriptor(UltraDataBand band)
                : base(band.Key, null)
            {
                this.band = band;
            }

            public override Type ComponentType { get { return typeof(UltraDataRow); } }

            public override bool IsReadOnly { get { return true; } }

            public override Type PropertyType { get { return typeof(UltraDataRowsCollection); } }

            public override object GetValue(object component)
            {
                return ((UltraDataRow)component).GetChildRows(band.Key);
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }
        }
    }

    public class UltraDataBandsCollection : IEnumerable<UltraDataBand>
    {
        private readonly List<UltraDataBand> list = new List<UltraDataBand>();

        public UltraDataBand this[string key] { get { return list.FirstOrDefault(b => b.Key == key); } }

        public void AddRange(object[] bands)
        {
            list.AddRange(bands.Cast<UltraDataBand>());
        }

        public IEnumerator<UltraDataBand> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraDataRow
    {
        private readonly UltraDataBand band;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<string, UltraDataRowsCollection> childRows = new Dictionary<string, UltraDataRowsCollection>();

        internal UltraDataRow(UltraDataBand band)
        {
            this.band = band;
        }

        public object Tag { get; set; }

        public object this[string column]
        {
            get { object value; return values.TryGetValue(column, out value) ? value : null; }
            set { values[column] = value; }
        }

        public UltraDataRowsCollection GetChildRows(string bandKey)
        {
            UltraDataRowsCollection rows;
            if (!childRows.TryGetValue(bandKey, out rows))
            {
                rows = new UltraDataRowsCollection(band.ChildBands[bandKey] ?? new UltraDataBand(bandKey), null);
                childRows[bandKey] = rows;
            }
            return rows;
        }
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>, ITypedList
    {
        private readonly UltraDataBand band;
        private readonly UltraDataSource owner;
        private readonly List<UltraDataRow> list = new List<UltraDataRow>();

        internal UltraDataRowsCollection(UltraDataBand band, UltraDataSource owner)
        {
            this.band = band;
            this.owner = owner;
        }

        /// <summary>
        /// The raiseEvents argument is ignored in this stub, whereas Infragistics uses it to choose
        /// whether row events fire. Here the owner's DataChanged notice goes out on every add
        /// unless notifications are suspended, and the bound grid then rebinds.
        /// </summary>
        public UltraDataRow Add(bool raiseEvents)
        {
            var row = new UltraDataRow(band);
            list.Add(row);
            if (owner != null) owner.OnDataChanged();
            return row;
        }

        public void Clear()
        {
            list.Clear();
            if (owner != null) owner.OnDataChanged();
        }

        public IEnumerator<UltraDataRow> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            UltraDataBand target = band;
            if (listAccessors != null)
            {
                foreach (PropertyDescriptor accessor in listAccessors) target = target.ChildBands[accessor.Name];
            }
            return target.GetProperties();
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return band.Key;
        }
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band = new UltraDataBand("Band 0");
        private readonly UltraDataRowsCollection rows;
        private bool suspended;

        public UltraDataSource(IContainer container)
        {
            container.Add(this);
            rows = new UltraDataRowsCollection(band, this);
        }

        public UltraDataBand Band { get { return band; } }

        public UltraDataRowsCollection Rows { get { return rows; } }

        /// <summary>
        /// The bound grid reads the rows again after each change, while notifications are not suspended.
        /// </summary>
        internal event EventHandler DataChanged;

        public void SuspendBindingNotifications()
        {
            suspended = true;
        }

        public void ResumeBindingNotifications(bool reset)
        {
            suspended = false;
            if (reset) OnDataChanged();
        }

        internal void OnDataChanged()
        {
            if (!suspended && DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
