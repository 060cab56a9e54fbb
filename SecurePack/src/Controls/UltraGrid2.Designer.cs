namespace SecurePack.Controls {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using SecurePack.Logic;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;

    partial class UltraGrid2 {
        public event EventHandler<EventArgs> GridDispose;
        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;
        protected virtual void OnGridDispose(object sender, EventArgs e) {
            if (GridDispose != null) GridDispose(this, e);
        }
        protected virtual void OnGridItemCounterValueChanged(object sender, CustomGridEventArgs e) {
            if (GridItemCounterValueChanged != null) GridItemCounterValueChanged(this, e);
        }
        public UltraGrid2() {
            InitializeComponent();
            DrawFilter = AppUITweaks.HideFocusRect;
            m_AlwaysSelectRowAfterInitMode = RowSelectionMode.none;
            m_AllowFiltering = DefaultableBoolean.True;
            m_DisableDoubleClick = false;
            m_AllowMultiselect = false;
            m_AllowColumnChooser = true;
            m_AllowContextMenu = true;
            m_ShowGroupPanel = true;
            this.MouseUp +=new MouseEventHandler(Grid_MouseUp);
            this.InitializeLayout += new InitializeLayoutEventHandler(Grid_InitializeLayout);
            this.BeforeColumnChooserDisplayed += new BeforeColumnChooserDisplayedEventHandler(Grid_BeforeColumnChooserDisplayed);
            this.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(Grid_AfterRowFilterChanged);
            this.AfterRowActivate += new EventHandler(Grid_AfterRowActivate);
        }

        private void Grid_AfterRowActivate(object sender, EventArgs e) {
            if (_SelectionDisabled) this.ActiveRow = null;
        }

        void Grid_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e) {
            OnGridItemCounterValueChanged(this, new CustomGridEventArgs(_BoundItemsCount, _VisibleItemsCount));
        }
        private void Grid_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e) {
            if (m_AllowColumnChooser) {
                UltraGrid grid = (UltraGrid)sender;
                grid.BeginInvoke(new PositionColumnChooserDialogDelegate(PositionColumnChooserDialog), new object[]{e.Dialog, grid});
            }
            else e.Cancel = true;
        }
        private void Grid_MouseUp(object sender, MouseEventArgs e) {
            Point position = e.Location;
            UIElement el = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(position);
            if (el != null) {
                UltraGridRow gridRow = (UltraGridRow)el.GetContext(typeof(UltraGridRow));
                if (gridRow != null && gridRow.ListObject == null) {
                    gridRow = null;
                }
                m_RowAreaClicked = gridRow != null;
                if (e.Button == MouseButtons.Right) {
                    if (gridRow != null && !gridRow.Selected) {
                        Selected.Rows.Clear();
                        gridRow.Selected = true;
                        gridRow.Activated = true;
                    }
                    if (m_AllowContextMenu && contextMenuStrip != null) contextMenuStrip.Show(this, position);
                }
            }
        }
        private void Grid_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            _ApplyGridRowSelectionMode();
            OnGridItemCounterValueChanged(this, new CustomGridEventArgs(_BoundItemsCount, _VisibleItemsCount));
        }
        private int _VisibleItemsCount {
            get {
                int res1 = Rows.FilteredInNonGroupByRowCount;
                int res2 = Rows.FilteredInRowCount;
                if (res1 > 0) return res1;
                else return res2;
            }
        }
        private int _BoundItemsCount {
            get {
                return DisplayLayout.Rows.Count;
            }
        }
        private int _SelectedItemsCount {
            get {
                return Selected.Rows.Count;
            }
        }
        private bool m_RowAreaClicked;
        public bool _RowAreaClicked {
            get {
                return m_RowAreaClicked;
            }
        }
        private RowSelectionMode m_AlwaysSelectRowAfterInitMode;
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Zpusob vyberu zaznamu po bindingu dat"), DefaultValue(RowSelectionMode.none), Category("_Grid")]
        public RowSelectionMode _AlwaysSelectRowAfterInitMode {
            get { return m_AlwaysSelectRowAfterInitMode; }
            set { m_AlwaysSelectRowAfterInitMode = value; }
        }
        public enum RowSelectionMode { none, select_first, select_last }
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Kontextove menu, ktere se vyvola pravym tlacitkem mysi"), DefaultValue(null), Category("_Grid")]
        public ContextMenuStrip _ContextMenuStrip {
            get {
                return contextMenuStrip;
            }
            set {
                contextMenuStrip = value;
            }
        }
        private DefaultableBoolean m_AllowFiltering;
        private bool m_DisableDoubleClick;
        private bool m_AllowColumnChooser;
        private bool m_AllowContextMenu;
        private bool m_ShowGroupPanel;
        private bool m_AllowMultiselect;
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Zakazat double click"), DefaultValue(false), Category("_RUltraGrid")]
        public bool _DisableDoubleClick {
            get {
                return m_DisableDoubleClick;
            }
            set {
                m_DisableDoubleClick = value;
            }
        }
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Povolit zobrazeni context menu"), DefaultValue(true), Category("_Grid")]
        public bool _AllowContextMenu {
            get {
                return m_AllowContextMenu;
            }
            set {
                m_AllowContextMenu = value;
            }
        }

		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Povolit column chooser"), DefaultValue(false), Category("_Grid")]
		public bool _AllowColumnChooser {
			get {
                m_AllowColumnChooser = DisplayLayout.ColumnChooserEnabled == DefaultableBoolean.True ? true : false;
				return m_AllowColumnChooser;
			}
			set {
				m_AllowColumnChooser = value;
				if (m_AllowColumnChooser) {
					DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.True;
                    DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
				}
				else {
					DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;
                    DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
				}
			}
		}
		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Zobrazit group panel nahore"), DefaultValue(true), Category("_Grid")]
		public bool _ShowGroupPanel {
			get {
				m_ShowGroupPanel = !DisplayLayout.GroupByBox.Hidden;
				return m_ShowGroupPanel;
			}
			set {
				m_ShowGroupPanel = value;
				DisplayLayout.GroupByBox.Hidden = !m_ShowGroupPanel;
			}
		}
		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Povolit vyber vice radku"), DefaultValue(false), Category("_Grid")]
		public bool _AllowMultiselect {
			get {
				if (DisplayLayout.Override.SelectTypeRow == SelectType.Extended) return m_AllowMultiselect = true;
				else return m_AllowMultiselect = false;
			}
			set {
				m_AllowMultiselect = value;
				if (m_AllowMultiselect) DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
				else DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			}
		}
		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Zakazat vyber radku"), DefaultValue(false), Category("_Grid")]
		public bool _SelectionDisabled {
			get {
				if (DisplayLayout.Override.SelectTypeRow == SelectType.None) return true;
				return false;
			}
			set {
                if (value) {
                    DisplayLayout.Override.SelectTypeRow = SelectType.None;
                }
                else {
                    if (_AllowMultiselect) DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
					else DisplayLayout.Override.SelectTypeRow = SelectType.Single;
				}
			}
		}
		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Povolit filtrovani"), DefaultValue(DefaultableBoolean.True), Category("_Grid")]
		public DefaultableBoolean _AllowFiltering {
			get {
				m_AllowFiltering = DisplayLayout.Override.AllowRowFiltering;
				return m_AllowFiltering;
			}
			set {
				m_AllowFiltering = value;
				DisplayLayout.Override.AllowRowFiltering = m_AllowFiltering;
			}
		}
		[Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Description("Zobrazovat \"row selectors\""), DefaultValue(DefaultableBoolean.Default), Category("_Grid")]
		public DefaultableBoolean _ShowRowSelectors {
			get {
				return DisplayLayout.Override.RowSelectors;
			}
			set {
				DisplayLayout.Override.RowSelectors = value;
			}
		}
		public void _DeselectAll() {
			try {
				this.BeginUpdate();
				Selected.Rows.Clear();
				ActiveRow = null;
			}
			finally {
				this.EndUpdate();
			}
		}
		public void _ApplyGridRowSelectionMode() {
			UltraGridRow row = null;
			switch (_AlwaysSelectRowAfterInitMode) {
				case RowSelectionMode.none: _DeselectAll(); break;
				case RowSelectionMode.select_first:
					row = Rows.FirstOrDefault();
					if (row != null) {
						row.Selected = true;
						ActiveRow = row;
					}
					break;
				case RowSelectionMode.select_last:
					row = Rows.LastOrDefault();
					if (row != null) {
						row.Selected = true;
						ActiveRow = row;
					}
					break;
				default: break;
			}
		}
		public delegate void PositionColumnChooserDialogDelegate(ColumnChooserDialog dialog, UltraGrid grid);
		private void PositionColumnChooserDialog(ColumnChooserDialog dialog, UltraGrid grid) {
			dialog.Location = grid.PointToScreen(grid.Location);
		}
        public virtual void _ResetGridDataSource() {
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // UltraGrid2
            this.DisplayLayout.MaxBandDepth = 1;
            this.DisplayLayout.CellHottrackInvalidationStyle = CellHottrackInvalidationStyle.Never;
            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.True;
            this.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.None;
            this.DisplayLayout.NewBandLoadStyle = NewBandLoadStyle.Hide;
            this.DisplayLayout.NewColumnLoadStyle = NewColumnLoadStyle.Hide;
            this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.DisplayLayout.Appearance.BorderColor = Colors.BorderBlueColor;
            this.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing) {
            OnGridDispose(this, EventArgs.Empty);
            base.Dispose(disposing);
        }
    }
    public class CustomGridEventArgs : EventArgs {
        public CustomGridEventArgs(int? boundItemsCount, int? visibleItemsCount, int? selectedItemsCount) {
            this.m_BoundItemsCount = boundItemsCount; this.m_VisibleItemsCount = visibleItemsCount; this.m_SelectedItemsCount = selectedItemsCount;
        }
        public CustomGridEventArgs(int? boundItemsCount, int? visibleItemsCount) {
            this.m_BoundItemsCount = boundItemsCount; this.m_VisibleItemsCount = visibleItemsCount;
        }
        public CustomGridEventArgs(int? selectedItemsCount) {
            this.m_SelectedItemsCount = selectedItemsCount;
        }
        private int? m_BoundItemsCount;
        private int? m_VisibleItemsCount;
        private int? m_SelectedItemsCount;
        public int? BoundItemsCount { get { return this.m_BoundItemsCount; } }
        public int? VisibleItemsCount { get { return this.m_VisibleItemsCount; } }
        public int? SelectedItemsCount { get { return this.m_SelectedItemsCount; } }
    }
}
