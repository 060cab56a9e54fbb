/*
 * Shows verification batches in a three-band grid (batch, then file, then single signature or time
 * stamp) bound to m_Data. Beside the grid, a SignatureVerificationDetail lists the verifications
 * under the selected row, and a counter bar sits below. HandleColumns sets the column captions,
 * date formats and the TimeType value list after the designer has built the bands. Selecting a row
 * feeds the detail. The context menu either raises events asking the host to start a new
 * verification, print or export, or opens the selected file; replacing the data through
 * _MultipleVerificationData rebinds the grid and clears the detail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SecurePackCommon.Logging;
using SecurePackLibrary.Verification;

namespace SecurePack.Controls.Verification
{
    /// <summary>
    /// The verification book: verification batches with their files and the signatures and time
    /// stamps found in them, and beside it the detail of the selected row's signatures.
    /// </summary>
    public class VerificationPanel : UserControl
    {
        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;
        public event EventHandler StartVerificationWizardActionRequired;
        public event EventHandler StartPrintActionRequired;
        public event EventHandler StartExportActionRequired;

        private List<MultipleVerification> m_Data;
        private UltraGridBand[] bands;
        /// <summary>
        /// Read by the context menu's Opening handler each time the menu opens.
        /// </summary>
        private bool m_AllowContextMenuGlobalItems = true;

        public VerificationPanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because HandleColumns looks up bands and columns
            // that are created there.
            HandleColumns();
        }

        public UltraGrid Grid
        {
            get { return ultraGrid1; }
        }

        public UltraGridBand[] Bands
        {
            get
            {
                // Built on first read and cached; that first read also overwrites each band's
                // header caption with its key.
                if (bands == null)
                {
                    bands = new UltraGridBand[3];
                    bands[0] = ultraGrid1.DisplayLayout.Bands["MultipleVerification"];
                    bands[0].Header.Caption = "MultipleVerification";
                    bands[1] = ultraGrid1.DisplayLayout.Bands["FilesVerifications"];
                    bands[1].Header.Caption = "FilesVerifications";
                    bands[2] = ultraGrid1.DisplayLayout.Bands["GeneralVerifications"];
                    bands[2].Header.Caption = "GeneralVerifications";
                }
                return bands;
            }
        }

        /// <summary>
        /// The batches shown; null empties the book.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<MultipleVerification> _MultipleVerificationData
        {
            get { return m_Data; }
            set
            {
                m_Data = value;
                // The grid is first bound to a new empty list, so null leaves it empty instead of
                // showing the old rows; a non-null list then replaces that empty one.
                ultraGrid1.DataSource = new List<MultipleVerification>();
                if (m_Data != null)
                    ultraGrid1.DataSource = m_Data;
                // The detail showed rows of the old data, so it is emptied whatever the new value
                // is.
                signatureVerificationDetail1._VerificationData = null;
            }
        }

        /// <summary>
        /// Offers the items that act on the whole book (new verification, print, export) in the
        /// context menu.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(true)]
        public bool _AllowContextMenuGlobalItems
        {
            get { return m_AllowContextMenuGlobalItems; }
            set { m_AllowContextMenuGlobalItems = value; }
        }

        private void HandleColumns()
        {
            UltraGridBand bandMultipleVerification = ultraGrid1.DisplayLayout.Bands["MultipleVerification"];
            UltraGridBand bandFiles = ultraGrid1.DisplayLayout.Bands["FilesVerifications"];
            UltraGridBand bandVerifications = ultraGrid1.DisplayLayout.Bands["GeneralVerifications"];

            bandMultipleVerification.Columns["VerificationLocalTime"].Header.Caption = "Datum ověřovací akce";
            bandMultipleVerification.Columns["VerificationLocalTime"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            bandMultipleVerification.Columns["VerificationLocalTime"].Format = "dd.MM.yyyy HH:mm:ss";
            bandMultipleVerification.Columns["TimeType"].Header.Caption = "Zdroj času";
            bandMultipleVerification.Columns["Description"].Header.Caption = "Popis ověřovací akce";
            // Kept in the band but never shown.
            bandMultipleVerification.Columns["UserLogin"].Hidden = true;

            bandFiles.Columns["FileIcon"].Header.Caption = string.Empty;
            bandFiles.Columns["FileName"].Header.Caption = "Ověřovaný soubor";

            bandVerifications.Columns["VerificationResultMsg"].Header.Caption = "Výsledek ověření";
            bandVerifications.Columns["IsIntegrity"].Header.Caption = "Integrita zachována";
            bandVerifications.Columns["Detached"].Header.Caption = "Externí podpis";
            bandVerifications.Columns["VerifiedCreationLocalTime"].Header.Caption = "Čas podpisu";
            bandVerifications.Columns["VerifiedCreationLocalTime"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            bandVerifications.Columns["VerifiedCreationLocalTime"].Format = "dd.MM.yyyy HH:mm:ss";

            // Each TimeType value is paired with its ToStringDescription text, and DisplayText
            // makes the cell show that text instead of the enum name.
            ultraGrid1.DisplayLayout.ValueLists.Add("TimeType");
            foreach (TimeType type in Enum.GetValues(typeof(TimeType)))
            {
                ultraGrid1.DisplayLayout.ValueLists["TimeType"].ValueListItems.Add(type, type.ToStringDescription());
            }
            ultraGrid1.DisplayLayout.ValueLists["TimeType"].DisplayStyle = ValueListDisplayStyle.DisplayText;
            bandMultipleVerification.Columns["TimeType"].ValueList = ultraGrid1.DisplayLayout.ValueLists["TimeType"];
        }

        /// <summary>
        /// The object of the first selected row: a batch, a file or a signature; null when none.
        /// </summary>
        private object SelectedObject
        {
            // Rows are selected singly (SelectTypeRow is Single in InitializeComponent), so the
            // first selected row is the only one.
            get { return ultraGrid1.Selected.Rows.Count > 0 ? ultraGrid1.Selected.Rows[0].ListObject : null; }
        }

        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            object selected = SelectedObject;
            List<GeneralVerification> verifications = null;
            // A batch row collects the verifications of all its files: with two files holding 2
            // and 1 verifications, the detail gets 3. A file row passes its own list and a
            // verification row a list of one. Anything else, including no selection, passes null,
            // which empties the detail.
            if (selected is MultipleVerification)
                verifications = ((MultipleVerification)selected).FilesVerifications.SelectMany(x => x.GeneralVerifications).ToList();
            else if (selected is FileVerification)
                verifications = ((FileVerification)selected).GeneralVerifications;
            else if (selected is GeneralVerification)
                verifications = new List<GeneralVerification>() { (GeneralVerification)selected };
            signatureVerificationDetail1._VerificationData = verifications;
        }

        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            FileVerification file = e.Row.ListObject as FileVerification;
            if (file != null)
            {
                // The extension is lower-cased so that .PDF and .pdf get the same icon; the cell
                // is an image column with a fixed 25-pixel width.
                e.Row.Cells["FileIcon"].Value = SignedFilesOverviewGrid.GetIconForExtension(Path.GetExtension(file.FileName).ToLower());
                e.Row.Cells["FileIcon"].Appearance.ImageHAlign = HAlign.Center;
            }
        }

        private void ultraGrid1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            // The bottom counter is updated before the event is passed on, so it changes even with
            // no subscriber.
            lblCounterValue.Text = e.VisibleItemsCount.Value.ToString();
            if (GridItemCounterValueChanged != null)
                GridItemCounterValueChanged(this, e);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // One chained assignment gives the three global items and their separator the same
            // visibility. The open-file item is enabled only on a file row, which is what makes
            // the cast in itemOpenFile_Click hold.
            itemStartVerificationWizard.Visible = itemStartPrint.Visible = itemStartExport.Visible = toolStripSeparator1.Visible = m_AllowContextMenuGlobalItems;
            itemOpenFile.Enabled = SelectedObject is FileVerification;
        }

        private void itemStartVerificationWizard_Click(object sender, EventArgs e)
        {
            // Like the other menu handlers, raises the event with the panel as sender and no data;
            // the host does the work.
            if (StartVerificationWizardActionRequired != null)
                StartVerificationWizardActionRequired(this, EventArgs.Empty);
        }

        private void itemStartPrint_Click(object sender, EventArgs e)
        {
            if (StartPrintActionRequired != null)
                StartPrintActionRequired(this, EventArgs.Empty);
        }

        private void itemStartExport_Click(object sender, EventArgs e)
        {
            if (StartExportActionRequired != null)
                StartExportActionRequired(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the verified file, from the storage a decrypted copy, in its associated program.
        /// </summary>
        private void itemOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure of the open is logged and reported in a message box rather than
                // thrown.
                Logic.ShellFunctions.Open(((FileVerification)SelectedObject).GetFilePath());
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.Show("Otevření souboru se nezdařilo!", "Otevření souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Component Designer generated code

        private IContainer components = null;
        private SplitContainer splitContainer1;
        private UltraGrid2 ultraGrid1;
        private BindingSource multipleVerificationBindingSource;
        private SignatureVerificationDetail signatureVerificationDetail1;
        private Infragistics.Win.Misc.UltraPanel pnlCounterInfoPanel;
        private Infragistics.Win.Misc.UltraLabel lblCounterValue;
        private Infragistics.Win.Misc.UltraLabel lblCounterLabel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem itemStartVerificationWizard;
        private ToolStripMenuItem itemStartPrint;
        private ToolStripMenuItem itemStartExport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem itemOpenFile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// HandleColumns, Bands and InitializeRow look up the band keys MultipleVerification,
        /// FilesVerifications and GeneralVerifications and the column keys created here, so
        /// renaming one here means renaming it there too. Batches start sorted by
        /// VerificationLocalTime descending, newest first. Editing, adding and deleting rows are
        /// turned off, and the context menu reaches the grid through _ContextMenuStrip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MultipleVerification", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VerificationLocalTime", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TimeType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserLogin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FilesVerifications");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FilesVerifications", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileIcon", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeneralVerifications");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GeneralVerifications", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VerificationResultMsg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsIntegrity");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Detached");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VerifiedCreationLocalTime");
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ultraGrid1 = new SecurePack.Controls.UltraGrid2();
            this.multipleVerificationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.signatureVerificationDetail1 = new SecurePack.Controls.SignatureVerificationDetail();
            this.pnlCounterInfoPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblCounterValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblCounterLabel = new Infragistics.Win.Misc.UltraLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemStartVerificationWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.itemStartPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.itemStartExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multipleVerificationBindingSource)).BeginInit();
            this.pnlCounterInfoPanel.ClientArea.SuspendLayout();
            this.pnlCounterInfoPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ultraGrid1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.signatureVerificationDetail1);
            this.splitContainer1.Size = new System.Drawing.Size(685, 501);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 0;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1._AllowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1._ContextMenuStrip = this.contextMenuStrip1;
            this.ultraGrid1._ShowGroupPanel = false;
            this.ultraGrid1._ShowRowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DataSource = this.multipleVerificationBindingSource;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 120;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 100;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 200;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridColumn6.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn6.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.MaxWidth = 25;
            ultraGridColumn6.MinWidth = 25;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn6.Width = 25;
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 300;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Width = 200;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Width = 60;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Width = 60;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 120;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGrid1.DisplayLayout.MaxBandDepth = 3;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(330, 501);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.GridItemCounterValueChanged += new System.EventHandler<CustomGridEventArgs>(this.ultraGrid1_GridItemCounterValueChanged);
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            // 
            // multipleVerificationBindingSource
            // 
            this.multipleVerificationBindingSource.DataSource = typeof(SecurePackLibrary.Verification.MultipleVerification);
            // 
            // signatureVerificationDetail1
            // 
            this.signatureVerificationDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signatureVerificationDetail1.Location = new System.Drawing.Point(0, 0);
            this.signatureVerificationDetail1.Name = "signatureVerificationDetail1";
            this.signatureVerificationDetail1.Size = new System.Drawing.Size(351, 501);
            this.signatureVerificationDetail1.TabIndex = 0;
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
            this.pnlCounterInfoPanel.Location = new System.Drawing.Point(0, 501);
            this.pnlCounterInfoPanel.MinimumSize = new System.Drawing.Size(0, 15);
            this.pnlCounterInfoPanel.Name = "pnlCounterInfoPanel";
            this.pnlCounterInfoPanel.Size = new System.Drawing.Size(685, 15);
            this.pnlCounterInfoPanel.TabIndex = 1;
            // 
            // lblCounterValue
            // 
            this.lblCounterValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCounterValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCounterValue.Location = new System.Drawing.Point(83, 0);
            this.lblCounterValue.Name = "lblCounterValue";
            this.lblCounterValue.Size = new System.Drawing.Size(109, 13);
            this.lblCounterValue.TabIndex = 1;
            // 
            // lblCounterLabel
            // 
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
            this.itemStartVerificationWizard,
            this.itemStartPrint,
            this.itemStartExport,
            this.toolStripSeparator1,
            this.itemOpenFile});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(260, 106);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // itemStartVerificationWizard
            // 
            this.itemStartVerificationWizard.Name = "itemStartVerificationWizard";
            this.itemStartVerificationWizard.Size = new System.Drawing.Size(259, 24);
            this.itemStartVerificationWizard.Text = "Ověřit";
            this.itemStartVerificationWizard.Click += new System.EventHandler(this.itemStartVerificationWizard_Click);
            // 
            // itemStartPrint
            // 
            this.itemStartPrint.Name = "itemStartPrint";
            this.itemStartPrint.Size = new System.Drawing.Size(259, 24);
            this.itemStartPrint.Text = "Tisk";
            this.itemStartPrint.Click += new System.EventHandler(this.itemStartPrint_Click);
            // 
            // itemStartExport
            // 
            this.itemStartExport.Name = "itemStartExport";
            this.itemStartExport.Size = new System.Drawing.Size(259, 24);
            this.itemStartExport.Text = "Export";
            this.itemStartExport.Click += new System.EventHandler(this.itemStartExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(256, 6);
            // 
            // itemOpenFile
            // 
            this.itemOpenFile.Name = "itemOpenFile";
            this.itemOpenFile.Size = new System.Drawing.Size(259, 24);
            this.itemOpenFile.Text = "Otevřít ověřovaný soubor";
            this.itemOpenFile.Click += new System.EventHandler(this.itemOpenFile_Click);
            // 
            // VerificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlCounterInfoPanel);
            this.Name = "VerificationPanel";
            this.Size = new System.Drawing.Size(685, 516);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multipleVerificationBindingSource)).EndInit();
            this.pnlCounterInfoPanel.ClientArea.ResumeLayout(false);
            this.pnlCounterInfoPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
