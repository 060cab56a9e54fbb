/*
 * Shows certificates in a grid, grouped by _Country, with a row counter strip underneath. Setting
 * _Data wraps each certificate in a TElX509CertificateX, binds that list and applies the grouping
 * again. The selection properties turn the selected rows back into the certificates they wrap.
 * Grid events are raised again with this control as sender, and the counter label is updated from
 * the grid's own count first. The context menu and the public _Action methods open a detail
 * dialog, import files into the database or remove the selected certificate, and then report the
 * change through events so the host can set _Data again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutorizovanaKonverzeGlobals;
using DBLibrary;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SBX509;
using SecurePackCommon;
using SecurePackCommon.Logging;

namespace SecurePack.Controls
{
    /// <summary>
    /// User control that shows certificates grouped by country, with a row counter strip at the
    /// bottom. It never reloads its own data: adding or removing a certificate raises
    /// DataChangedByUser, and "Aktualizovat" raises GridDataUpdateRequested, so the rows only
    /// change when the host sets _Data again.
    /// </summary>
    [DesignerCategory("UserControl")]
    public class CertOverviewGrid : UserControl
    {
        #region Events handlers

        /// <summary>
        /// Raised after the counter label has been updated, so listeners get the same number the
        /// strip shows.
        /// </summary>
        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;

        protected virtual void OnGridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            // The delegate is copied to a local so that a handler unsubscribed between the null
            // check and the call cannot cause a null invocation. Listeners always receive this
            // control as sender, not the sender argument.
            EventHandler<CustomGridEventArgs> h = this.GridItemCounterValueChanged;
            if (h != null)
                h(this, e);
        }

        /// <summary>
        /// The arguments carry only the number of selected rows. Listeners read _SelectionSingle or
        /// _SelectionMulti to get the certificates.
        /// </summary>
        public event EventHandler<CustomGridEventArgs> GridSelectionChanged;

        protected virtual void OnGridSelectionChanged(object sender, CustomGridEventArgs e)
        {
            EventHandler<CustomGridEventArgs> h = this.GridSelectionChanged;
            if (h != null)
                h(this, e);
        }

        /// <summary>
        /// Not raised while _DisableDoubleClick is set. The arguments are empty, so handlers find
        /// the row through _SelectionSingle.
        /// </summary>
        public event EventHandler<EventArgs> GridRowDoubleClick;

        protected virtual void OnGridRowDoubleClick(object sender, EventArgs e)
        {
            EventHandler<EventArgs> h = this.GridRowDoubleClick;
            if (h != null)
                h(this, e);
        }

        /// <summary>
        /// Raised by _ActionAddCustomCert after any confirmed file dialog and by
        /// _ActionRemoveCustomCert after a confirmed removal.
        /// </summary>
        public event EventHandler DataChangedByUser;

        protected virtual void OnDataChangedByUser()
        {
            EventHandler h = this.DataChangedByUser;
            if (h != null)
                h(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised only by the Aktualizovat menu item, and that item is shown only when the
        /// management menu items are turned off.
        /// </summary>
        public event EventHandler GridDataUpdateRequested;

        protected virtual void OnGridDataUpdateRequested()
        {
            EventHandler h = this.GridDataUpdateRequested;
            if (h != null)
                h(this, EventArgs.Empty);
        }
        #endregion


        /// <summary>
        /// Backing fields for _ShowRowCountInfo and _ShowRowCountInfoHeight. Their defaults match
        /// the DefaultValue attributes on those properties and the panel's designer height.
        /// </summary>
        private bool m_ShowRowCountInfo = true;
        private int m_ShowRowCountInfoHeight = 15;

        /// <summary>
        /// m_OriginalData is the caller's list, kept as given. m_Data holds one TElX509CertificateX
        /// per entry, in the same order, and is what the grid binds to. Both are null together.
        /// </summary>
        private List<TElX509Certificate> m_OriginalData;
        private List<TElX509CertificateX> m_Data;
        /// <summary>
        /// Read only when the context menu opens, so a change takes effect the next time the menu
        /// is shown.
        /// </summary>
        private bool m_AllowCertManagementContextMenuItems;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Most public properties of this control pass straight through to this grid and keep no
        /// copy here.
        /// </summary>
        private UltraGrid2 ultraGrid1;
        private Infragistics.Win.Misc.UltraPanel pnlCounterInfoPanel;
        private Infragistics.Win.Misc.UltraLabel lblCounterValue;
        private Infragistics.Win.Misc.UltraLabel lblCounterLabel;
        /// <summary>
        /// This is the grid's data source from construction until _Data is first set, and it gives
        /// the band its TElX509CertificateX columns. BindData and _ClearDatasource replace it with
        /// a plain list.
        /// </summary>
        private System.Windows.Forms.BindingSource tElX509CertificateXBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem itemOpenCertDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem itemAddCert;
        private System.Windows.Forms.ToolStripMenuItem itemRemoveCert;
        /// <summary>
        /// Allows several files to be selected and filters on .cer, .der and .crt.
        /// _ActionAddCustomCert imports each selected file separately.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itemUpdate;

        #region Konstruktory

        public CertOverviewGrid()
        {
            InitializeComponent();
        }
        #endregion

        #region Vlastnosti

        #region Data operace

        /// <summary>
        /// Ziskat / nastavit polozky, ktere budou zobrazeny v gridu.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TElX509Certificate> _Data
        {
            get
            {
                // Returns the caller's list, not the wrappers the grid shows.
                return this.m_OriginalData;
            }
            set
            {
                this.m_OriginalData = value;
                // Null clears the grid. An empty list binds an empty wrapper list. Grouping is
                // reapplied in both cases.
                if (value == null)
                {
                    this.m_Data = null;
                    this._ClearDatasource();
                }
                else
                {
                    // A new wrapper list is built on every set, even when the same list is passed
                    // again. For example, a list of three certificates gives three wrappers in the
                    // same order.
                    this.m_Data = new List<TElX509CertificateX>();
                    foreach (TElX509Certificate o in value)
                    {
                        var item = new TElX509CertificateX(o);
                        this.m_Data.Add(item);
                    }

                    this.BindData();
                }
                // Runs after binding so the sort and grouping apply to the new rows. It also reads
                // the selection, and that decides whether the grid's row-selection mode is
                // applied.
                this.GroupOn();
            }
        }

        /// <summary>
        /// Only the grid's binding is emptied. m_OriginalData and m_Data keep their values, so
        /// _Data still returns the previous list afterwards.
        /// </summary>
        public void _ClearDatasource()
        {
            // An empty typed list is used instead of null, so the grid stays bound to
            // TElX509CertificateX and the columns that GroupOn looks up by key remain in place.
            this.ultraGrid1.DataSource = new List<TElX509CertificateX>();
        }

        /// <summary>
        /// The grid is pointed at an empty list before m_Data is bound.
        /// </summary>
        private void BindData()
        {
            this._ClearDatasource();
            this.ultraGrid1.DataSource = this.m_Data;
        }

        #endregion

        #region Metody zobrazeni

        /// <summary>
        /// Zobrazit filtrovaci prvky
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Zobrazit filtrovaci prvky")]
        [DefaultValue(typeof (DefaultableBoolean), "Default")]
        public DefaultableBoolean _AllowFiltering
        {
            get
            {
                return this.ultraGrid1._AllowFiltering;
            }
            set
            {
                this.ultraGrid1._AllowFiltering = value;
            }
        }

        /// <summary>
        /// Kontextove menu, ktere se vyvola pravym tlacitkem mysi
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Kontextove menu, ktere se vyvola pravym tlacitkem mysi")]
        [DefaultValue(null)]
        public ContextMenuStrip _ContextMenuStrip
        {
            get
            {
                return this.ultraGrid1._ContextMenuStrip;
            }
            set
            {
                // The designer puts contextMenuStrip1 here. Setting another strip replaces it, and
                // contextMenuStrip1_Opening then no longer runs for this grid.
                this.ultraGrid1._ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// Ukazat v context menu pridani polozky pro spravu certifikatu
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Ukazat v context menu pridani polozky pro spravu certifikatu")]
        [DefaultValue(false)]
        public bool _AllowCertManagementContextMenuItems
        {
            get { return this.m_AllowCertManagementContextMenuItems; }
            // Only stored here. contextMenuStrip1_Opening reads it to choose between the
            // add/remove items and the refresh item.
            set { this.m_AllowCertManagementContextMenuItems = value; }
        }

        /// <summary>
        /// Zakazat double click, pokud muze omylem vyvolat nejakou operaci
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Zakazat double click")]
        [DefaultValue(typeof (bool), "false")]
        public bool _DisableDoubleClick
        {
            get
            {
                // ultraGrid1_DoubleClickRow also reads this value, so setting it suppresses the
                // GridRowDoubleClick event too.
                return this.ultraGrid1._DisableDoubleClick;
            }
            set
            {
                this.ultraGrid1._DisableDoubleClick = value;
            }
        }

        /// <summary>
        /// Povolit zobrazeni kontextove nabidky pro mazani / pridavani certifikatu
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Povolit zobrazeni context menu")]
        [DefaultValue(typeof (bool), "true")]
        public bool _AllowContextMenu
        {
            get
            {
                return this.ultraGrid1._AllowContextMenu;
            }
            set
            {
                this.ultraGrid1._AllowContextMenu = value;
            }
        }

        /// <summary>
        /// Zobrazit panel nahore, na kterem je take vyhledavaci policko
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Zobrazit group panel nahore")]
        [DefaultValue(typeof (bool), "true")]
        public bool _ShowGroupPanel
        {
            get
            {
                return this.ultraGrid1._ShowGroupPanel;
            }
            set
            {
                this.ultraGrid1._ShowGroupPanel = value;
            }
        }

        /// <summary>
        /// Zobrazovat prouzek informaci o poctu zaznamu
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Zobrazovat informacni prouzek s poctem zaznamu v gridu")]
        [DefaultValue(true)]
        public bool _ShowRowCountInfo
        {
            get
            {
                return this.m_ShowRowCountInfo;
            }
            set
            {
                // Showing the strip restores the height kept in m_ShowRowCountInfoHeight. Hiding
                // it zeroes the height, but the stored value is kept for the next time it is
                // shown.
                this.m_ShowRowCountInfo = value;
                if (this.m_ShowRowCountInfo)
                {
                    this.pnlCounterInfoPanel.Height = this.m_ShowRowCountInfoHeight;
                    this.pnlCounterInfoPanel.Visible = true;
                }
                else
                {
                    this.pnlCounterInfoPanel.Visible = false;
                    this.pnlCounterInfoPanel.Height = 0;
                }
            }
        }

        /// <summary>
        /// Vyska prouzku zobrazujiciho informace o poctu zaznamu
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Vyska informacniho prouzku s poctem zaznamu v gridu")]
        [DefaultValue(15)]
        public int _ShowRowCountInfoHeight
        {
            get
            {
                return this.m_ShowRowCountInfoHeight;
            }
            set
            {
                // The height is applied even while the strip is hidden, and it stays hidden.
                this.m_ShowRowCountInfoHeight = value;
                this.pnlCounterInfoPanel.Height = this.m_ShowRowCountInfoHeight;
            }
        }
        #endregion

        #region Metody a operace selekce

        /// <summary>
        /// Povolit vyber vice radku
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Povolit vyber vice radku")]
        public bool _AllowMultiselect
        {
            get
            {
                return this.ultraGrid1._AllowMultiselect;
            }
            set
            {
                this.ultraGrid1._AllowMultiselect = value;
            }
        }

        /// <summary>
        /// Zpusob vyberu radku
        /// </summary>
        [Localizable(true)]
        [Category("_CertOverviewGrid")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Zpusob vyberu radku")]
        public UltraGrid2.RowSelectionMode _AlwaysSelectRowAfterInitMode
        {
            get
            {
                return this.ultraGrid1._AlwaysSelectRowAfterInitMode;
            }
            set
            {
                this.ultraGrid1._AlwaysSelectRowAfterInitMode = value;
            }
        }

        /// <summary>
        /// Ziskat vybrany radek (v pripade vybrani vice radku se vrati prvni vybrany)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TElX509Certificate _SelectionSingle
        {
            get
            {
                // Only the first selected row counts. A selected row whose list object is not a
                // TElX509CertificateX gives null, the same as no selection.
                if (this.ultraGrid1.Selected.Rows.Count > 0)
                {
                    // ListObject is the wrapper from m_Data. The certificate comes from that
                    // wrapper's _Certificate and is not looked up in m_OriginalData.
                    TElX509CertificateX selectedItem = this.ultraGrid1.Selected.Rows[0].ListObject as TElX509CertificateX;
                    if (selectedItem == null)
                        return null;
                    return selectedItem._Certificate;
                }
                return null;
            }
        }


        /// <summary>
        /// Ziskat vybrane radky (pokud neni vybran zadny radek, vraci null)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TElX509Certificate> _SelectionMulti
        {
            get
            {
                // No selection gives null, not an empty list. Selected rows that are not
                // TElX509CertificateX are skipped, so the list can still be empty.
                if (this.ultraGrid1.Selected.Rows.Count > 0)
                {
                    List<TElX509Certificate> list = new List<TElX509Certificate>();

                    // The list follows the order of the grid's Selected.Rows. With the designer's
                    // single-row selection type it holds at most one entry unless the selection
                    // type is changed.
                    foreach (var row in this.ultraGrid1.Selected.Rows)
                    {
                        TElX509CertificateX selectedItem = row.ListObject as TElX509CertificateX;
                        if (selectedItem != null)
                            list.Add(selectedItem._Certificate);
                    }
                    return list;
                }
                return null;
            }
        }
        #endregion

        #endregion

        #region Metody

        #region Update informaci o poctu

        /// <summary>
        /// Shows the number of items the grid reports as visible, not the length of _Data.
        /// </summary>
        private void UpdateRowCounter(int value)
        {
            this.lblCounterValue.Text = value.ToString();
        }
        #endregion

        #endregion

        #region Metody - private

        #region Eventy
        private void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A suppressed double click raises nothing.
            if (this._DisableDoubleClick)
                return;

            // This control is passed as sender; the grid's own sender and row arguments are not
            // passed on.
            this.OnGridRowDoubleClick(this, EventArgs.Empty);
        }

        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            //volani udalosti
            this.OnGridSelectionChanged(sender, new CustomGridEventArgs(this.ultraGrid1.Selected.Rows.Count));
        }

        private void ultraGrid1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            //update spodni informace
            this.UpdateRowCounter(e.VisibleItemsCount.Value);

            this.OnGridItemCounterValueChanged(sender, e);

        }
        #endregion

        #region GroupOn
        /// <summary>
        /// Groups by _Country, ascending, with every group expanded. The column keys must match the
        /// designer band and the property names of TElX509CertificateX. A selection that survives
        /// the rebind is kept, and the grid's own row-selection mode is applied only when nothing
        /// is selected.
        /// </summary>
        private void GroupOn()
        {
            // Clearing first removes any sorting the user added by clicking headers (the header
            // click action is single-column sort), so each new data set starts from the same
            // layout.
            this.ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Clear();
            // The arguments are the key, descending = false and group-by = true. Example:
            // certificates from CZ, SK and CZ give two groups, CZ with 2 items and SK with 1, and
            // the designer's description mask shows those counts.
            this.ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add("_Country", false, true);
            // Setting the indicator sorts _Issuer ascending, so rows inside each country group are
            // ordered by issuer.
            this.ultraGrid1.DisplayLayout.Bands[0].Columns["_Issuer"].SortIndicator = SortIndicator.Ascending;
            // Applies to group rows created from now on, so every country group opens expanded.
            this.ultraGrid1.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;

            if (this._SelectionSingle == null)
                this.ultraGrid1._ApplyGridRowSelectionMode();
        }
        #endregion

        #region Metody ukazani detail
        private void itemOpenCertDetail_Click(object sender, EventArgs e)
        {
            this._ActionOpenCertificateDetail();
        }

        /// <summary>
        /// Akce pro otevreni systemove dialogu s detailem certifikatu
        /// </summary>
        public void _ActionOpenCertificateDetail()
        {
            try
            {
                // Without a selection the user gets a warning and no dialog is opened.
                if (this._SelectionSingle == null)
                {
                    MessageBox.Show("Vyberte certifikát!", "Upozornění", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // The dialog is owned by the parent form, so the control must sit on a form. Any
                // failure, including a missing parent form, ends in the generic error message.
                SecurePackLibrary.Cert.ShowCertDetailSystemDialog(this._SelectionSingle, this.ParentForm.Handle);
            }
            catch
            {
                MessageBox.Show("Otevření detailu certifikátu se nezdařilo!", "Detail certifikátu", MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }

        }
        #endregion

        #region ContextMenu
        /// <summary>
        /// Everything is disabled first. Detail and remove come back only with a selection, while
        /// add and refresh are always enabled. Visibility then decides which set is shown: with
        /// management allowed, add and remove are shown and refresh is hidden; otherwise detail and
        /// refresh are shown.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            //zakaz vsechny
            foreach (ToolStripItem item in this.contextMenuStrip1.Items)
            {
                // Separators are disabled as well. They are part of Items, and it has no visible
                // effect on them.
                item.Enabled = false;
            }

            //pokud je neco vybrano, povol polozky pro mazani a otevreni detailu certifikatu
            if (this._SelectionSingle != null)
            {
                // Detail and remove both act on the first selected certificate, so they are
                // enabled together.
                this.itemOpenCertDetail.Enabled = true;
                this.itemRemoveCert.Enabled = true;
            }

            //povolit obecne itemy
            this.itemAddCert.Enabled = true;
            this.itemUpdate.Enabled = true;

            //nastveni viditelnosti
            if (this.m_AllowCertManagementContextMenuItems)
            {
                // The item order is detail, separator1, add, remove, separator2, refresh.
                // Separator1 sits between detail and add, so it is shown together with the
                // management items.
                this.toolStripSeparator1.Visible = true;
                this.itemRemoveCert.Visible = true;
                this.itemAddCert.Visible = true;

                this.toolStripSeparator2.Visible = false;
                this.itemUpdate.Visible = false;
            }
            else
            {
                this.toolStripSeparator1.Visible = false;
                this.itemRemoveCert.Visible = false;
                this.itemAddCert.Visible = false;

                // Separator2 comes just before Aktualizovat and is shown only together with it.
                this.toolStripSeparator2.Visible = true;
                this.itemUpdate.Visible = true;
            }
        }
        #endregion

        #region Metody akce uzivatele

        private void itemAddCert_Click(object sender, EventArgs e)
        {
            this._ActionAddCustomCert();
        }

        private void itemRemoveCert_Click(object sender, EventArgs e)
        {
            this._ActionRemoveCustomCert();
        }

        private void itemUpdate_Click(object sender, EventArgs e)
        {
            // Only raises the event. Nothing is reloaded here, and the host decides whether to set
            // _Data again.
            this.OnGridDataUpdateRequested();
        }

        /// <summary>
        /// Akce pro pridani dalsiho certifikatu
        /// </summary>
        public void _ActionAddCustomCert()
        {
            // Cancelling the dialog changes nothing and raises no event.
            List<string> filePaths = new List<string>();

            //predvyplneni adresare pro dialog. Pokud nemame zadnou historii, dej Documents.
            string LastDirectory = SMainForm._Instance._ConfigUser.ModuleCustomCertManagementGridContextMenuLastDirectory;
            // Directory.Exists returns false for a null, empty or deleted path, so any of these
            // falls back to the Documents folder.
            this.openFileDialog1.InitialDirectory = Directory.Exists(LastDirectory)
                ? LastDirectory
                : Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // RestoreDirectory is set in the designer, so the dialog puts the current directory
            // back after closing. The chosen folder is stored in the user configuration below.
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileName is also the first entry of FileNames, and Distinct drops that repeat.
                // For a single file the list goes from 2 entries to 1.
                filePaths.Add(this.openFileDialog1.FileName);
                filePaths.AddRange(this.openFileDialog1.FileNames);
                filePaths = filePaths.Distinct().ToList();

                foreach (string file in filePaths)
                {
                    // Each file is imported on its own. An unreadable file or one that is not a
                    // certificate is logged and skipped, and the loop goes on with the next one.
                    try
                    {
                        TElX509Certificate newCert = new TElX509Certificate();
                        // AddCACert runs only after ReadAllBytes and LoadFromBuffer have returned,
                        // so a failure in either leaves the database untouched for that file.
                        newCert.LoadFromBuffer(File.ReadAllBytes(file));

                        // Stored against the logged-in user's login, the same key
                        // _ActionRemoveCustomCert passes to RemoveCACert.
                        DBOperations.AddCACert(SMainForm._Instance._LoggedUser.Login, false, newCert);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Method ActionAddCustomCert: ", ex, false);

                    }
                }

                // After OK the list holds at least one path. The folder of the first file is
                // remembered even when every import failed.
                if (filePaths.Count > 0)
                {
                    // Example: for C:\certs\a.cer and C:\certs\b.cer, the stored folder is
                    // C:\certs. Save is called at once, so the folder is kept for the next dialog.
                    SMainForm._Instance._ConfigUser.ModuleCustomCertManagementGridContextMenuLastDirectory = Path.GetDirectoryName(filePaths[0]);
                    SMainForm._Instance._ConfigUser.Save();
                }

                // Raised after every confirmed dialog, whether or not any certificate was stored.
                this.OnDataChangedByUser();
            }
        }

        /// <summary>
        /// Akce pro odebrani vybraneho certifikatu
        /// </summary>
        public void _ActionRemoveCustomCert()
        {
            // Remove works on a single certificate, the first selected one, even when several rows
            // are selected.
            if (this._SelectionSingle == null)
            {
                MessageBox.Show("Vyberte certifikát!", "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Choosing No returns without any change and raises no event.
            if (MessageBox.Show("Opravdu chcete odebrat vybraný certifikát?", "Odebrání certifikátu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Passes the certificate from the first selected row, under the same login that
                // _ActionAddCustomCert uses to add certificates.
                DBOperations.RemoveCACert(SMainForm._Instance._LoggedUser.Login, this._SelectionSingle, false);
                // Raised only after a confirmed removal. The grid's own rows stay as they are
                // until _Data is set again.
                this.OnDataChangedByUser();
            }
        }
        #endregion

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and the binding source, both created with it in
            // InitializeComponent. The base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts bound to a BindingSource typed as TElX509CertificateX, so the band and
        /// its column keys exist before any data is set. _Country is preset as a group-by column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TElX509CertificateX", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_SerialNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Thumbprint");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Subject");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Country", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Organization");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ValidFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ValidTo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Issuer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_IssuerOrganization");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Certificate");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.pnlCounterInfoPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblCounterValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblCounterLabel = new Infragistics.Win.Misc.UltraLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemOpenCertDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itemAddCert = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRemoveCert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraGrid1 = new UltraGrid2();
            this.tElX509CertificateXBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlCounterInfoPanel.ClientArea.SuspendLayout();
            this.pnlCounterInfoPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tElX509CertificateXBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCounterInfoPanel
            // 
            appearance1.BackColor = System.Drawing.Color.LightBlue;
            appearance1.BorderColor = System.Drawing.Color.LightBlue;
            this.pnlCounterInfoPanel.Appearance = appearance1;
            this.pnlCounterInfoPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // pnlCounterInfoPanel.ClientArea
            // 
            this.pnlCounterInfoPanel.ClientArea.Controls.Add(this.lblCounterValue);
            this.pnlCounterInfoPanel.ClientArea.Controls.Add(this.lblCounterLabel);
            this.pnlCounterInfoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCounterInfoPanel.Location = new System.Drawing.Point(0, 309);
            this.pnlCounterInfoPanel.MinimumSize = new System.Drawing.Size(0, 15);
            this.pnlCounterInfoPanel.Name = "pnlCounterInfoPanel";
            this.pnlCounterInfoPanel.Size = new System.Drawing.Size(767, 15);
            this.pnlCounterInfoPanel.TabIndex = 8;
            // 
            // lblCounterValue
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.lblCounterValue.Appearance = appearance2;
            this.lblCounterValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCounterValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCounterValue.Location = new System.Drawing.Point(83, 0);
            this.lblCounterValue.Name = "lblCounterValue";
            this.lblCounterValue.Size = new System.Drawing.Size(109, 13);
            this.lblCounterValue.TabIndex = 1;
            // 
            // lblCounterLabel
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.lblCounterLabel.Appearance = appearance3;
            this.lblCounterLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCounterLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCounterLabel.Location = new System.Drawing.Point(0, 0);
            this.lblCounterLabel.Name = "lblCounterLabel";
            this.lblCounterLabel.Size = new System.Drawing.Size(83, 13);
            this.lblCounterLabel.TabIndex = 0;
            this.lblCounterLabel.Text = "Počet položek:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemOpenCertDetail,
            this.toolStripSeparator1,
            this.itemAddCert,
            this.itemRemoveCert,
            this.toolStripSeparator2,
            this.itemUpdate});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // itemOpenCertDetail
            // 
            this.itemOpenCertDetail.Name = "itemOpenCertDetail";
            this.itemOpenCertDetail.Size = new System.Drawing.Size(166, 22);
            this.itemOpenCertDetail.Text = "Otevřít detail";
            this.itemOpenCertDetail.Click += new System.EventHandler(this.itemOpenCertDetail_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // itemAddCert
            // 
            this.itemAddCert.Name = "itemAddCert";
            this.itemAddCert.Size = new System.Drawing.Size(166, 22);
            this.itemAddCert.Text = "Přidat certifikát";
            this.itemAddCert.Click += new System.EventHandler(this.itemAddCert_Click);
            // 
            // itemRemoveCert
            // 
            this.itemRemoveCert.Name = "itemRemoveCert";
            this.itemRemoveCert.Size = new System.Drawing.Size(166, 22);
            this.itemRemoveCert.Text = "Odebrat certifikát";
            this.itemRemoveCert.Click += new System.EventHandler(this.itemRemoveCert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
            // 
            // itemUpdate
            // 
            this.itemUpdate.Name = "itemUpdate";
            this.itemUpdate.Size = new System.Drawing.Size(166, 22);
            this.itemUpdate.Text = "Aktualizovat";
            this.itemUpdate.Click += new System.EventHandler(this.itemUpdate_Click);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1._AllowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1._ContextMenuStrip = this.contextMenuStrip1;
            this.ultraGrid1._ShowGroupPanel = false;
            this.ultraGrid1._ShowRowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DataSource = this.tElX509CertificateXBindingSource;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance4;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Sériové číslo";
            ultraGridColumn1.Header.VisiblePosition = 6;
            ultraGridColumn1.Width = 79;
            ultraGridColumn2.Header.Caption = "Miniatura";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Width = 172;
            ultraGridColumn3.Header.Caption = "Vystaveno pro";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 129;
            ultraGridColumn4.Header.Caption = "Kód země";
            ultraGridColumn4.Header.VisiblePosition = 8;
            ultraGridColumn4.Width = 113;
            ultraGridColumn5.Header.Caption = "Organizace";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.Width = 111;
            ultraGridColumn6.Header.Caption = "Platnost od";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Width = 75;
            ultraGridColumn7.Header.Caption = "Platnost do";
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Width = 72;
            ultraGridColumn8.Header.Caption = "Vystavitel";
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Width = 112;
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.ultraGrid1.DisplayLayout.GroupByBox.ShowBandLabels = Infragistics.Win.UltraWinGrid.ShowBandLabels.None;
            this.ultraGrid1.DisplayLayout.MaxBandDepth = 1;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.ultraGrid1.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.ultraGrid1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.LightGray;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ultraGrid1.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance11.BackColor = System.Drawing.Color.LightBlue;
            appearance11.BackColor2 = System.Drawing.Color.White;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.LightBlue;
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowConnectorAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowDescriptionMask = "\"[caption] : [value]   (počet položek: [count])\"";
            this.ultraGrid1.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.Text;
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.Color.LightGray;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.FontData.Name = "Tahoma";
            appearance13.FontData.SizeInPoints = 10F;
            appearance13.TextHAlignAsString = "Center";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance14.BackColor2 = System.Drawing.Color.SkyBlue;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.HotTrackHeaderAppearance = appearance14;
            appearance15.AlphaLevel = ((short)(75));
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance15.ForegroundAlpha = Infragistics.Win.Alpha.Opaque;
            this.ultraGrid1.DisplayLayout.Override.HotTrackRowAppearance = appearance15;
            this.ultraGrid1.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BorderColor = System.Drawing.Color.LightGray;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance16;
            this.ultraGrid1.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.Color.LightGray;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColor2 = System.Drawing.Color.LightGray;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance18;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid1.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColor2 = System.Drawing.Color.LightSkyBlue;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.Color.SkyBlue;
            appearance19.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance19;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(767, 324);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.GridItemCounterValueChanged += new System.EventHandler<CustomGridEventArgs>(this.ultraGrid1_GridItemCounterValueChanged);
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            // 
            // tElX509CertificateXBindingSource
            // 
            this.tElX509CertificateXBindingSource.DataSource = typeof(TElX509CertificateX);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.CheckPathExists = false;
            this.openFileDialog1.DefaultExt = "cer";
            this.openFileDialog1.Filter = "Certifikáty |*.cer;*.der;*.crt";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Vyberte certifikát";
            // 
            // CertOverviewGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCounterInfoPanel);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "CertOverviewGrid";
            this.Size = new System.Drawing.Size(767, 324);
            this.pnlCounterInfoPanel.ClientArea.ResumeLayout(false);
            this.pnlCounterInfoPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tElX509CertificateXBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
