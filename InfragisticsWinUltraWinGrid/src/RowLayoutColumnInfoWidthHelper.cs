using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Holds a width to apply later to a column's layout entry.
    /// </summary>
    internal struct RowLayoutColumnInfoWidthHelper
    {
        public bool setPreferredCellSize;
        public RowLayoutColumnInfo rowLayoutColumnInfo;
        public int newWidth;

        internal RowLayoutColumnInfoWidthHelper( bool setPreferredCellSize, RowLayoutColumnInfo rowLayoutColumnInfo, int newWidth)
        {
            this.setPreferredCellSize = setPreferredCellSize;
            this.rowLayoutColumnInfo = rowLayoutColumnInfo;
            this.newWidth = newWidth;
        }

        internal void ApplyNewWidth()
        {
            // Only the width changes; the height is read back from the same size being replaced,
            // so it stays as it was.
            if (this.setPreferredCellSize)
                this.rowLayoutColumnInfo.PreferredCellSize = new Size(this.newWidth, this.rowLayoutColumnInfo.PreferredCellSize.Height);
            else
                this.rowLayoutColumnInfo.PreferredLabelSize = new Size(this.newWidth, this.rowLayoutColumnInfo.PreferredLabelSize.Height);
        }
    }
}
