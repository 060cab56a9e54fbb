// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinDataSource, a hierarchical data source of bands, columns and
// rows. Binding it to the grid is not yet written.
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
                rows = new UltraDataRowsCollection(band.ChildBands[bandKey] ?? new UltraDataBand(bandKey));
                childRows[bandKey] = rows;
            }
            return rows;
        }
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly UltraDataBand band;
        private readonly List<UltraDataRow> list = new List<UltraDataRow>();

        internal UltraDataRowsCollection(UltraDataBand band)
        {
            this.band = band;
        }

        public UltraDataRow Add(bool raiseEvents)
        {
            var row = new UltraDataRow(band);
            list.Add(row);
            return row;
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator<UltraDataRow> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band = new UltraDataBand("Band 0");
        private readonly UltraDataRowsCollection rows;

        public UltraDataSource(IContainer container)
        {
            container.Add(this);
            rows = new UltraDataRowsCollection(band);
        }

        public UltraDataBand Band { get { return band; } }

        public UltraDataRowsCollection Rows { get { return rows; } }

        public void SuspendBindingNotifications()
        {
        }

        public void ResumeBindingNotifications(bool reset)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
