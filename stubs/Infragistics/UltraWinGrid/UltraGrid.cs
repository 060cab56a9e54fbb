// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the grid
// control. It keeps its data source and layout; showing rows (binding, bands, selection, events) is
// not yet written.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly UltraGridLayout displayLayout;
        private readonly RowsCollection rows = new RowsCollection();
        private readonly Selected selected = new Selected();

        public UltraGrid()
        {
            displayLayout = new UltraGridLayout(this);
        }

        public UltraGridLayout DisplayLayout { get { return displayLayout; } }

        public RowsCollection Rows { get { return rows; } }

        public Selected Selected { get { return selected; } }

        public object DataSource { get; set; }

        public UltraGridRow ActiveRow { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public IUIElementDrawFilter DrawFilter { get; set; }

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
        /// Binds the data source again (not yet written).
        /// </summary>
        public void DataBind()
        {
        }

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
