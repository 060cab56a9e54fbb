/*
 * Holds one grid band's saved column layout in public fields, with parameterless constructors as
 * XML serialization needs. Each ColumnSettings records one column's key, hidden flag, visible
 * position, width and Infragistics sort indicator.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace SecurePack
{
    /// <summary>
    /// The saved layout of one grid band: its columns in band order.
    /// </summary>
    public class BandSettings
    {
        /// <summary>
        /// Null after the parameterless constructor; the other constructor keeps a reference to the
        /// list it is given.
        /// </summary>
        public List<ColumnSettings> BandColumns;

        public BandSettings()
        {
        }

        public BandSettings(List<ColumnSettings> bandColumns)
        {
            BandColumns = bandColumns;
        }
    }

    public class ColumnSettings
    {
        public string Key;
        public bool Hidden;
        public int VisiblePosition;
        public int Width;
        public SortIndicator Sort;

        public ColumnSettings()
        {
        }

        public ColumnSettings(string key, bool hidden, int visiblePosition, int width, SortIndicator sort)
        {
            Key = key;
            Hidden = hidden;
            VisiblePosition = visiblePosition;
            Width = width;
            Sort = sort;
        }
    }
}
