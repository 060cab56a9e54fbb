/*
 * Shows signing batches as parent rows and their files as child rows in an Infragistics grid, with
 * a row counter strip below the grid and a context menu on the rows. The constructor builds the
 * designer layout first. HandleColumns then hides every column and shows a chosen set with
 * captions, positions and widths, and it binds TimeType to a value list of enum descriptions.
 * Callers assign a list to _Data, which rebinds the grid through an empty list; InitializeRow then
 * puts an icon into each file row. Selection, double-click and item-count changes from the inner
 * grid are raised again as this control's own events. Each time the context menu opens, it shows
 * batch or file items according to the first selected row, and those items call Open, Save or
 * SaveAll, which find the storage path, then open the file or move it to a folder the user picks
 * and remember that folder in the user configuration.
 */
namespace SecurePack.Controls
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Resources = Properties.Resources;
    using System.Drawing;
    using SecurePackCommon.Logging;
    using SecurePackLibrary.Signing;

    /// <summary>
    /// A grid of signing batches with their files as child rows, plus a row counter strip and a
    /// context menu to open or save files and to start a signing.
    /// </summary>
    public class SignedFilesOverviewGrid : UserControl
    {
        /// <summary>
        /// Selects which of the four files of a signed item an open or save action works on.
        /// </summary>
        private enum ActionFileType
        {
            /// <summary>
            /// The four members match the switch cases in Open, Save and SaveAll one to one; a
            /// value that none of those switches handles leaves the path empty in all three.
            /// </summary>
            originalFile,
            signedFile,
            signatureFile,
            timestampFile
        };

        #region Events



        #region Events for internal usage only

        /// <summary>
        /// Raised after the inner grid reports a new visible item count, and only after the counter
        /// label shows that count.
        /// </summary>
        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;
        /// <summary>
        /// A derived control can override this to change or suppress the forwarding of the grid's
        /// count.
        /// </summary>
        protected virtual void OnGridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot cause a null call.
            EventHandler<CustomGridEventArgs> handler = GridItemCounterValueChanged;
            if (handler != null)
            {
                // The sender is always this control, whatever sender the caller passed in.
                handler(this, e);
            }
        }

        /// <summary>
        /// Raised from ultraGrid1_AfterSelectChange with the number of selected rows, batch rows
        /// and file rows counted together.
        /// </summary>
        public event EventHandler<CustomGridEventArgs> GridSelectionChanged;
        protected virtual void OnGridSelectionChanged(object sender, CustomGridEventArgs e)
        {
            EventHandler<CustomGridEventArgs> handler = GridSelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The event carries no row data, so a subscriber has only this control's selection
        /// properties to find out which row was meant.
        /// </summary>
        public event EventHandler<EventArgs> GridRowDoubleClick;
        protected virtual void OnGridRowDoubleClick(object sender, EventArgs e)
        {
            EventHandler<EventArgs> handler = GridRowDoubleClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Events for ContextMenu Action

        /// <summary>
        /// Raised by the sign item, which the Opening handler makes visible and enabled every time
        /// the menu opens.
        /// </summary>
        public event EventHandler StartSignWizardActionRequired;
        protected virtual void OnStartSignWizardActionRequired()
        {
            var handler = StartSignWizardActionRequired;

            // These three events use the non-generic EventHandler and are raised only from their
            // menu item click handlers.
            if (handler != null)
            {
                // These events pass null EventArgs, so handlers must not dereference e.
                handler(this, null);
            }
        }

        /// <summary>
        /// Raised only through itemStartPrint_Click.
        /// </summary>
        public event EventHandler StartPrintActionRequired;
        
        protected virtual void OnStartPrintActionRequired()
        {
            var handler = StartPrintActionRequired;

            if (handler != null)
            {
                handler(this, null);
            }
        }

        /// <summary>
        /// Raised only through itemStartExport_Click.
        /// </summary>
        public event EventHandler StartExportActionRequired;

        protected virtual void OnStartExportActionRequired()
        {
            var handler = StartExportActionRequired;

            if (handler != null)
            {
                handler(this, null);
            }
        }

        #endregion
        #endregion Events

        #region Designer properties

        /// <summary>
        /// Holds the list last given to _Data; BindData binds the grid to this same instance, so
        /// the getter and the grid share one list object.
        /// </summary>
        private List<MultipleSigning> m_Data;
        /// <summary>
        /// Lazy cache filled by FillBands, null until the Bands getter is first read.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridBand[] bands;

        /// <summary>
        /// Exposes the inner grid directly, so a caller can set its data source without going
        /// through _Data, and m_Data then no longer matches what the grid shows.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid Grid
        {
            get { return this.ultraGrid1; }
        }

        /// <summary>
        /// Getter fills the cache on first access.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGridBand[] Bands
        {
            get 
            {
                FillBands();
                // Element 0 is the batch band and element 1 the file band, in the order FillBands
                // assigns them.
                return bands; 
            }
        }

        /// <summary>
        /// Caches the two bands on first use and never refreshes them. Band 0 is taken by index and
        /// gets a caption, and the file band is taken by key.
        /// </summary>
        private void FillBands()
        {
            if(bands == null)
            { 
                // The size of two matches the two bands that InitializeComponent adds to
                // BandsSerializer, with MaxBandDepth 2.
                bands = new UltraGridBand[2];

                bands[0] = ultraGrid1.DisplayLayout.Bands[0];
                // This caption is set as a side effect of the first Bands read, not during
                // construction.
                bands[0].Header.Caption = "MultipleSigning";

                // Taken by key, so this element does not depend on the order of bands in the
                // layout collection.
                bands[1] = ultraGrid1.DisplayLayout.Bands["FilesToSignAndTimestamp"];
            }
        }

        /// <summary>
        /// Hides every band and column first, then shows only those listed below. A property added
        /// to MultipleSigning or FileToSignAndTimestamp stays hidden until it is configured here.
        /// This must run after InitializeComponent, because it reads the bands and columns defined
        /// there.
        /// </summary>
        private void HandleColumns()
        {
            /* Podpisova akce */
            foreach (UltraGridBand band in ultraGrid1.DisplayLayout.Bands)
            {
                // For example, UserGuid, SigningTime and IsOverallOK in the batch band, and
                // OriginalDirectoryPath or ErrorOccured in the file band, are never switched on
                // below, so they stay hidden.
                foreach (UltraGridColumn col in band.Columns)
                {
                    col.Hidden = true;
                }

                // Both bands are shown again by key just below. Without that step, the hidden
                // batch band would also hide every row.
                band.Hidden = true;
            }

            // Bands and columns are looked up by string keys throughout. A key must match the band
            // or column key in InitializeComponent, so renaming a property of the bound types
            // means renaming its key here as well.
            UltraGridBand bandMultipleSigning = ultraGrid1.DisplayLayout.Bands["MultipleSigning"];

            /* Soubory v podpisove akci */
            UltraGridBand bandFilesToSignAndTimestamp = ultraGrid1.DisplayLayout.Bands["FilesToSignAndTimestamp"];

            /* MultipleSigning */
            /* ###################################################################################################################################### */
            bandMultipleSigning.Hidden = false;
            // The file band appears under each batch row. Of its sixteen columns, nine are made
            // visible below, and seven of the twelve batch columns are.
            bandFilesToSignAndTimestamp.Hidden = false;

            /* SigningLocalTime */
            bandMultipleSigning.Columns["SigningLocalTime"].Header.Caption = "Datum podpisové akce";
            // Visible order comes from VisiblePosition, not from the order of these blocks: date
            // 1, time source 2, signer 4, description 5, PDF 6, encrypted 7, number 8. Position 3
            // stays unused.
            bandMultipleSigning.Columns["SigningLocalTime"].Header.VisiblePosition = 1;
            // With the ResizeAllColumns auto-fit set in InitializeComponent, these widths act as
            // proportions scaled to the grid width.
            bandMultipleSigning.Columns["SigningLocalTime"].Width = 100;
            // DateTime style together with the format below fixes how the local signing time is
            // displayed; AllowUpdate False in InitializeComponent keeps the cell read-only.
            bandMultipleSigning.Columns["SigningLocalTime"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            // MM is the month and mm the minutes, and HH gives a 24-hour clock, so times after
            // noon show as 13 to 23.
            bandMultipleSigning.Columns["SigningLocalTime"].Format = "dd.MM.yyyy HH:mm:ss";
            bandMultipleSigning.Columns["SigningLocalTime"].Hidden = false;

            /* TimeType */
            bandMultipleSigning.Columns["TimeType"].Header.Caption = "Zdroj času";
            bandMultipleSigning.Columns["TimeType"].Header.VisiblePosition = 2;
            bandMultipleSigning.Columns["TimeType"].Width = 120;
            // The cells show description text only after the value list is attached at the end of
            // this method. Before that they show the enum member name.
            bandMultipleSigning.Columns["TimeType"].Hidden = false;

            /* UserLogin */
            bandMultipleSigning.Columns["UserLogin"].Hidden = true;

            /* SignerCN */
            bandMultipleSigning.Columns["SignerCN"].Header.Caption = "Podepisovatel (CN)";
            bandMultipleSigning.Columns["SignerCN"].Header.VisiblePosition = 4;
            bandMultipleSigning.Columns["SignerCN"].Width = 120;
            bandMultipleSigning.Columns["SignerCN"].Hidden = false;

            /* Description */
            bandMultipleSigning.Columns["Description"].Header.Caption = "Popis podpisové akce";
            bandMultipleSigning.Columns["Description"].Header.VisiblePosition = 5;
            // Example: the visible batch widths add up to 100+120+120+360+50+50+80 = 880, so on a
            // grid about 440 pixels wide auto-fit gives the description roughly 180 and the date
            // roughly 50.
            bandMultipleSigning.Columns["Description"].Width = 360;
            bandMultipleSigning.Columns["Description"].Hidden = false;

            /* ConvertToPDF */
            bandMultipleSigning.Columns["ConvertToPDF"].Header.Caption = "Konverze PDF";
            bandMultipleSigning.Columns["ConvertToPDF"].Header.VisiblePosition = 6;
            bandMultipleSigning.Columns["ConvertToPDF"].Width = 50;
            bandMultipleSigning.Columns["ConvertToPDF"].Hidden = false;

            /* Encrypt */
            bandMultipleSigning.Columns["Encrypt"].Header.Caption = "Zašifrováno";
            bandMultipleSigning.Columns["Encrypt"].Header.VisiblePosition = 7;
            bandMultipleSigning.Columns["Encrypt"].Width = 50;
            bandMultipleSigning.Columns["Encrypt"].Hidden = false;

            /* CUZKNumber */
            bandMultipleSigning.Columns["CUZKNumber"].Header.Caption = "ev. č. ZPMZ";
            // The caption and position here replace those set in InitializeComponent, which
            // already gave this column the same caption but position 10.
            bandMultipleSigning.Columns["CUZKNumber"].Header.VisiblePosition = 8;
            bandMultipleSigning.Columns["CUZKNumber"].Width = 80;
            bandMultipleSigning.Columns["CUZKNumber"].Hidden = false;


            /* FilesToSignAndTimestamp */
            /* ###################################################################################################################################### */

            /* FileIcon */
            bandFilesToSignAndTimestamp.Columns["FileIcon"].Header.Caption = string.Empty;
            // File band order by VisiblePosition: icon 1, original 2, signed 3, signature 4,
            // signing status 5, timestamp 6, timestamp status 7, PDF conversion 8, conversion
            // status 9.
            bandFilesToSignAndTimestamp.Columns["FileIcon"].AllowGroupBy = DefaultableBoolean.False;
            // Image style makes the cell draw the Bitmap that ultraGrid1_InitializeRow stores in
            // it; InitializeComponent also gives this column the Bitmap data type.
            bandFilesToSignAndTimestamp.Columns["FileIcon"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            bandFilesToSignAndTimestamp.Columns["FileIcon"].SortIndicator = SortIndicator.Disabled;
            bandFilesToSignAndTimestamp.Columns["FileIcon"].Width = 25;
            // Equal minimum and maximum pin the icon column at 25 pixels, so auto-fit does not
            // stretch it.
            bandFilesToSignAndTimestamp.Columns["FileIcon"].MinWidth = 25;
            bandFilesToSignAndTimestamp.Columns["FileIcon"].MaxWidth = 25;
            // In the designer layout, SignedFileWithContent held position 0, but the first loop
            // hid it, so the icon is the first column shown.
            bandFilesToSignAndTimestamp.Columns["FileIcon"].Header.VisiblePosition = 1;
            bandFilesToSignAndTimestamp.Columns["FileIcon"].Hidden = false;

            /* OriginalFileName */
            bandFilesToSignAndTimestamp.Columns["OriginalFileName"].Header.Caption = "Originální soubor";
            // Shows the stored name only; Open and Save get the full path from GetOriginalFilePath
            // instead.
            bandFilesToSignAndTimestamp.Columns["OriginalFileName"].Header.VisiblePosition = 2;
            bandFilesToSignAndTimestamp.Columns["OriginalFileName"].Width = 200;
            bandFilesToSignAndTimestamp.Columns["OriginalFileName"].Hidden = false;

            /* SignedFileName */
            bandFilesToSignAndTimestamp.Columns["SignedFileName"].Header.Caption = "Podepisovaný soubor";
            bandFilesToSignAndTimestamp.Columns["SignedFileName"].Header.VisiblePosition = 3;
            bandFilesToSignAndTimestamp.Columns["SignedFileName"].Width = 200;
            bandFilesToSignAndTimestamp.Columns["SignedFileName"].Hidden = false;

            /* TimestampFileName */
            bandFilesToSignAndTimestamp.Columns["TimestampFileName"].Header.Caption = "Soubor s časovým razítkem";
            bandFilesToSignAndTimestamp.Columns["TimestampFileName"].Header.VisiblePosition = 6;
            bandFilesToSignAndTimestamp.Columns["TimestampFileName"].Width = 200;
            bandFilesToSignAndTimestamp.Columns["TimestampFileName"].Hidden = false;

            /* ConvertedToPDF */
            bandFilesToSignAndTimestamp.Columns["ConvertedToPDF"].Header.Caption = "Konverze PDF";
            bandFilesToSignAndTimestamp.Columns["ConvertedToPDF"].Header.VisiblePosition = 8;
            bandFilesToSignAndTimestamp.Columns["ConvertedToPDF"].Width = 100;
            bandFilesToSignAndTimestamp.Columns["ConvertedToPDF"].Hidden = false;

            /* ConversionResultMsg */
            bandFilesToSignAndTimestamp.Columns["ConversionResultMsg"].Header.Caption = "Stav konverze";
            bandFilesToSignAndTimestamp.Columns["ConversionResultMsg"].Header.VisiblePosition = 9;
            bandFilesToSignAndTimestamp.Columns["ConversionResultMsg"].Width = 150;
            bandFilesToSignAndTimestamp.Columns["ConversionResultMsg"].Hidden = false;

            /* SigningResultMsg */
            bandFilesToSignAndTimestamp.Columns["SigningResultMsg"].Header.Caption = "Stav podepsání";
            // Status message columns get 150 and file name columns 200, so under auto-fit each
            // name column stays about a third wider than a status column.
            bandFilesToSignAndTimestamp.Columns["SigningResultMsg"].Header.VisiblePosition = 5;
            bandFilesToSignAndTimestamp.Columns["SigningResultMsg"].Width = 150;
            bandFilesToSignAndTimestamp.Columns["SigningResultMsg"].Hidden = false;

            /* TimestampingResultMsg */
            bandFilesToSignAndTimestamp.Columns["TimestampingResultMsg"].Header.Caption = "Stav časového razítka";
            bandFilesToSignAndTimestamp.Columns["TimestampingResultMsg"].Header.VisiblePosition = 7;
            bandFilesToSignAndTimestamp.Columns["TimestampingResultMsg"].Width = 150;
            bandFilesToSignAndTimestamp.Columns["TimestampingResultMsg"].Hidden = false;

            /* SignatureFileName */
            bandFilesToSignAndTimestamp.Columns["SignatureFileName"].Header.Caption = "Soubor s podpisem";
            bandFilesToSignAndTimestamp.Columns["SignatureFileName"].Header.VisiblePosition = 4;
            bandFilesToSignAndTimestamp.Columns["SignatureFileName"].Width = 200;
            bandFilesToSignAndTimestamp.Columns["SignatureFileName"].Hidden = false;

            // This adds the list under a fixed key and runs once, from the constructor. Calling
            // HandleColumns again would add the key a second time.
            ultraGrid1.DisplayLayout.ValueLists.Add("TimeType");
            // Enum.GetValues returns the members sorted by their numeric value, and the list items
            // are added in that order.
            foreach (TimeType type in Enum.GetValues(typeof(TimeType)))
            {
                // Each enum value is stored with its description text. The grid then shows the
                // text but keeps the enum value in the cell.
                ultraGrid1.DisplayLayout.ValueLists["TimeType"].ValueListItems.Add(type, type.ToStringDescription());
            }

            ultraGrid1.DisplayLayout.ValueLists["TimeType"].DisplayStyle = ValueListDisplayStyle.DisplayText;

            // The TimeType column shows the description through this value list instead of the
            // enum member name.
            bandMultipleSigning.Columns["TimeType"].ValueList = ultraGrid1.DisplayLayout.ValueLists["TimeType"];

        }

        #endregion


        /// <summary>
        /// Stavovy radek s poctem zaznamu v gridu zobrazen.
        /// </summary>
        private bool m_ShowRowCountInfo = true;
        /// <summary>
        /// Vyska stavoveho radku s poctem zaznamu v gridu.
        /// </summary>
        private int m_ShowRowCountInfoHeight = 15;

        /// <summary>
        /// InitializeComponent must run first, because HandleColumns reads the bands and columns it
        /// creates.
        /// </summary>
        public SignedFilesOverviewGrid()
        {
            InitializeComponent();
            HandleColumns();
        }

        /// <summary>
        /// Hidden from the designer and never serialized, so the data can only be set in code at
        /// run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<SecurePackLibrary.Signing.MultipleSigning> _Data
        {
            // Returns the assigned list itself, not a copy. List<T> raises no change
            // notifications, so changes to it reach the grid only when the list is assigned again.
            get { return m_Data; }
            set
            {
                m_Data = value;
                // Null shows an empty list of the same type instead of unbinding the grid, while
                // m_Data stays null.
                if (m_Data == null)
                {
                    _ClearDatasource();
                    return;
                }
                // Any non-null list, even an empty one, goes through BindData.
                BindData();
            }
        }

        /// <summary>
        /// Public, so a caller can empty the grid without touching _Data; afterwards _Data still
        /// returns the previous list.
        /// </summary>
        public void _ClearDatasource()
        {
            // An empty list of the batch type, rather than null, keeps the grid bound to the same
            // item type.
            this.ultraGrid1.DataSource = new List<SecurePackLibrary.Signing.MultipleSigning>();
        }

        /// <summary>
        /// The grid is first pointed at an empty list and then at m_Data, so assigning the list
        /// again always goes through a change of data source.
        /// </summary>
        private void BindData()
        {
            _ClearDatasource();
            // The grid now refers to m_Data itself, so _SelectionSingle and GetAllMultipleSignings
            // return objects from that same list.
            this.ultraGrid1.DataSource = m_Data;
        }

        #region Public vlastnosti designeru

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Zobrazit filtrovaci prvky")]
        [DefaultValue(DefaultableBoolean.Default)]
        public Infragistics.Win.DefaultableBoolean _AllowFiltering
        {
            // Stored in the inner grid, not in this control, so the getter returns whatever value
            // ultraGrid1 holds at that moment.
            get { return this.ultraGrid1._AllowFiltering; }
            set { this.ultraGrid1._AllowFiltering = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Kontextove menu, ktere se vyvola pravym tlacitkem mysi")]
        [DefaultValue(null)]
        public ContextMenuStrip _ContextMenuStrip
        {
            // InitializeComponent assigns contextMenuStrip1 here. After another strip is assigned,
            // contextMenuStrip1_Opening and the menu item handlers in this class no longer decide
            // what the user sees.
            get { return ultraGrid1._ContextMenuStrip; }
            set { ultraGrid1._ContextMenuStrip = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Zakazat double click")]
        [DefaultValue(false)]
        public bool _DisableDoubleClick
        {
            // ultraGrid1_DoubleClickRow reads this same inner value before it forwards a
            // double-click.
            get { return ultraGrid1._DisableDoubleClick; }
            set { ultraGrid1._DisableDoubleClick = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Povolit zobrazeni context menu")]
        [DefaultValue(true)]
        public bool _AllowContextMenu
        {
            get { return ultraGrid1._AllowContextMenu; }
            set { ultraGrid1._AllowContextMenu = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Zobrazit group panel nahore")]
        [DefaultValue(true)]
        public bool _ShowGroupPanel
        {
            // InitializeComponent sets the inner value to false and also sets GroupByBox.Hidden to
            // true.
            get { return ultraGrid1._ShowGroupPanel; }
            set { ultraGrid1._ShowGroupPanel = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Zobrazovat informacni prouzek s poctem zaznamu v gridu")]
        [DefaultValue(true)]
        public bool _ShowRowCountInfo
        {
            get
            {
                return m_ShowRowCountInfo;
            }
            set
            {
                m_ShowRowCountInfo = value;

                // The stored height is applied before the panel is shown again, so it comes back
                // at the configured height.
                if (m_ShowRowCountInfo)
                {
                    pnlCounterInfoPanel.Height = m_ShowRowCountInfoHeight;
                    pnlCounterInfoPanel.Visible = true;
                }
                else
                {
                    // The panel is hidden first and then collapsed to zero height, so it takes no
                    // space in the docked layout.
                    pnlCounterInfoPanel.Visible = false;
                    pnlCounterInfoPanel.Height = 0;
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Vyska informacniho prouzku s poctem zaznamu v gridu")]
        [DefaultValue(15)]
        public int _ShowRowCountInfoHeight
        {
            get
            {
                return m_ShowRowCountInfoHeight;
            }
            set
            {
                m_ShowRowCountInfoHeight = value;
                // The height is applied even while the panel is hidden, and it is kept for the
                // next time the panel is shown.
                pnlCounterInfoPanel.Height = m_ShowRowCountInfoHeight;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Povolit vyber vice radku")]
        public bool _AllowMultiselect
        {
            get { return ultraGrid1._AllowMultiselect; }
            set { ultraGrid1._AllowMultiselect = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [Category("_SignedFilesOverviewGrid"), Description("Zpusob vyberu radku")]
        public UltraGrid2.RowSelectionMode _AlwaysSelectRowAfterInitMode
        {
            get { return ultraGrid1._AlwaysSelectRowAfterInitMode; }
            set { ultraGrid1._AlwaysSelectRowAfterInitMode = value; }
        }

        /// <summary>
        /// Aktuálně vybraný MultipleSigning v GridControlu
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultipleSigning _SelectionSingle
        {
            get
            {
                if (ultraGrid1.Selected.Rows.Count > 0)
                {
                    // With several rows selected, only the first one counts. A selected file row
                    // gives null, because only batch rows are MultipleSigning.
                    return ultraGrid1.Selected.Rows[0].ListObject as MultipleSigning;
                }

                // Nothing selected also gives null, so a caller gets null both for an empty
                // selection and for a selected file row.
                return null;
            }
        }

        /// <summary>
        /// Aktuálně vybrané MultipleSigning v GridControlu
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MultipleSigning> _SelectionMulti
        {
            get
            {
                // Returns null, not an empty list, when nothing is selected. Selected file rows
                // are skipped.
                if (ultraGrid1.Selected.Rows.Count > 0)
                {
                    // A new list on each read, so a caller can keep or change it without affecting
                    // the grid's selection.
                    var selectedList = new List<MultipleSigning>();

                    foreach (UltraGridRow row in ultraGrid1.Selected.Rows)
                    {
                        var p = row.ListObject as MultipleSigning;
                        // When only file rows are selected, the result is an empty list, not null,
                        // unlike the case where nothing is selected.
                        if (p != null) selectedList.Add(p);
                    }
                    return selectedList;
                }

                // Callers must check for null. An empty selection never gives an empty list.
                return null;
            }
        }

        /// <summary>
        /// Kolekce vybraných MultipleSigning/FileToSignAndTimestamp v GridControlu
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<object> _Selection
        {
            get
            {
                // Returns both batch rows and file rows in selection order, or null when nothing
                // is selected. Rows without a list object are left out.
                if (ultraGrid1.Selected.Rows.Count > 0)
                {
                    var selectedList = new List<object>();

                    foreach (UltraGridRow row in ultraGrid1.Selected.Rows)
                    {
                        // ListObject is the bound item: MultipleSigning for batch rows and
                        // FileToSignAndTimestamp for file rows. contextMenuStrip1_Opening, Open,
                        // Save and SaveAll all test for these two types.
                        var p = row.ListObject;
                        if (p != null) selectedList.Add(p);
                    }
                    return selectedList;
                }

                return null;
            }
        }

        /// <summary>
        /// Vrati vsechny MultipleSigning z ultraGrid1
        /// </summary>
        /// <returns>MultipleSigning[]</returns>
        public MultipleSigning[] GetAllMultipleSignings()
        {
            // Walks only the top-level rows, so the files inside each batch are not visited.
            var signings = new List<MultipleSigning>(this.ultraGrid1.Rows.Count);

            foreach (UltraGridRow row in this.ultraGrid1.Rows)
            {
                var p = row.ListObject as MultipleSigning;
                if (p != null)
                {
                    signings.Add(p);
                }
                else
                {
                    // Any top-level row that is not a MultipleSigning stops the whole call, and
                    // nothing is returned.
                    throw new Exception("Object's type is not " + typeof(MultipleSigning).FullName + ".");
                }
            }
            // ToArray copies the references into a new array, so resizing the array does not
            // affect m_Data, while the batch objects themselves are shared. Example: three batch
            // rows give a three-element array in the order of the grid's rows.
            return signings.ToArray();
        }
        #endregion

        private void UpdateRowCounter(int value)
        {
            // int.ToString uses no group separators, so a count of 1500 shows as 1500 next to the
            // fixed label text.
            lblCounterValue.Text = value.ToString();
        }

        private void ultraGrid1_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // The value is read back from the inner grid on every double-click, so a change takes
            // effect on the next double-click.
            if (_DisableDoubleClick)
            {
                return;
            }

            // The double-click is dropped here whenever _DisableDoubleClick is set, before any
            // subscriber sees it.
            OnGridRowDoubleClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// The grid's own event args are not passed on, only the count of selected rows taken from
        /// them.
        /// </summary>
        private void ultraGrid1_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            // Subscribers receive the number of selected rows, which counts batch rows and file
            // rows together.
            OnGridSelectionChanged(sender, new CustomGridEventArgs(ultraGrid1.Selected.Rows.Count));
        }

        private void ultraGrid1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            // VisibleItemsCount is read with .Value, so the grid must always send a count. A null
            // count would throw here before the event is passed on.
            UpdateRowCounter(e.VisibleItemsCount.Value);
            // Passed on with the grid's own args object, after the label has been updated.
            OnGridItemCounterValueChanged(sender, e);
        }

        /// <summary>
        /// Runs for each row the grid initializes, in both bands; this is the only place the
        /// FileIcon cell gets a value.
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Batch rows get no icon. Only file rows fill the FileIcon cell.
            if (e.Row.ListObject is MultipleSigning)
            {
            }
            else if (e.Row.ListObject is FileToSignAndTimestamp)
            {
                // SignedFileName must not be null here: Path.GetExtension returns null for a null
                // path and ToLower would then throw. Lower-casing lets ".PDF" match the ".pdf"
                // branch in GetIconForExtension.
                string ext = Path.GetExtension((e.Row.ListObject as FileToSignAndTimestamp).SignedFileName).ToLower();
                UltraGridCell imgCell = e.Row.Cells["FileIcon"];
                // The icon depends only on SignedFileName. Example: an original named plan.docx
                // with signed name plan.pdf gets the PDF icon.
                imgCell.Value = GetIconForExtension(ext);
                imgCell.Appearance.ImageHAlign = HAlign.Center;
            }
        }

        /// <summary>
        /// Example: ".zfo" returns zfo16, ".txt" returns New16, and "" (no extension) also returns
        /// New16. The comparison is ordinal and case-sensitive.
        /// </summary>
        internal static System.Drawing.Bitmap GetIconForExtension(string ext)
        {
            // Expects a lower-case extension with its leading dot. Any other extension, including
            // an empty one, gets the generic icon.
            if (ext == ".pdf") return Resources.PdfLogo16;
            else if (ext == ".fo") return Resources.fo16;
            else if (ext == ".zfo") return Resources.zfo16;
            
            return Resources.New16;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Read once, so the whole menu layout follows a single snapshot of the selection.
            var selections = _Selection;

            if (selections != null && selections.Count > 0)
            {
                /* schovat vsechno */
                foreach (ToolStripItem item in contextMenuStrip1.Items)
                {
                    // Separators are left out of the hide loop, so toolStripSeparator3 is never
                    // hidden here. Only separators 1 and 2 are set explicitly below.
                    if (item.GetType() == typeof(ToolStripSeparator)) continue;
                    item.Visible = false;
                }

                // The menu is chosen by the first selected row alone: a batch row offers the
                // batch-wide save items, and a file row offers the single-file open and save
                // items.
                if (selections[0] is MultipleSigning)
                {
                    itemSaveAllOriginalFiles.Visible = true;
                    itemSaveAllSignedFiles.Visible = true;
                    itemSaveAllSignatureFiles.Visible = true;
                    itemSaveAllTimestampFiles.Visible = true;

                    // Enabled is set again because the nothing-selected branch disables items, and
                    // that disabled state would otherwise carry over into this opening.
                    itemSaveAllOriginalFiles.Enabled = true;
                    itemSaveAllSignedFiles.Enabled = true;
                    itemSaveAllSignatureFiles.Enabled = true;
                    itemSaveAllTimestampFiles.Enabled = true;

                    // Both file separators are hidden for a batch row, because only the batch save
                    // items are shown.
                    toolStripSeparator1.Visible = false;
                    toolStripSeparator2.Visible = false;
                }
                else if (selections[0] is FileToSignAndTimestamp)
                {
                    itemOpenOriginalFile.Visible = true;
                    itemOpenSignatureFile.Visible = true;
                    itemOpenSignedFile.Visible = true;
                    itemOpenTimestampFile.Visible = true;
                    itemSaveOriginalFile.Visible = true;
                    itemSaveSignatureFile.Visible = true;
                    itemSaveSignedFile.Visible = true;
                    itemSaveTimestampFile.Visible = true;

                    // Same reason as in the batch branch: items disabled by an earlier opening
                    // with nothing selected are enabled again.
                    itemOpenOriginalFile.Enabled = true;
                    itemOpenSignatureFile.Enabled = true;
                    itemOpenSignedFile.Enabled = true;
                    itemOpenTimestampFile.Enabled = true;
                    itemSaveOriginalFile.Enabled = true;
                    itemSaveSignatureFile.Enabled = true;
                    itemSaveSignedFile.Enabled = true;
                    itemSaveTimestampFile.Enabled = true;

                    // On a file row, the separator between the open and save groups is shown. The
                    // separator before the batch items stays hidden, because those items are
                    // hidden.
                    toolStripSeparator1.Visible = true;
                    toolStripSeparator2.Visible = false;
                }
            }
            else
            {
                // With nothing selected, items are only disabled, not hidden, so they keep the
                // visibility left by the previous opening.
                foreach (ToolStripItem item in contextMenuStrip1.Items)
                {
                    if (item.GetType() == typeof(ToolStripSeparator)) continue;
                    item.Enabled = false;
                }
            }

            // These lines run after both branches, so even with nothing selected the sign item
            // ends up visible and enabled.
            itemStartSignWizard.Enabled = true;
            itemStartPrint.Enabled = true;
            itemStartExport.Enabled = true;
            itemStartSignWizard.Visible = true;
            itemStartPrint.Visible = true;
            itemStartExport.Visible = true;

            // Print and export are made visible above and then hidden again here, so they never
            // appear. Only the sign wizard item is always shown and enabled.
            itemStartExport.Visible = false;
            itemStartPrint.Visible = false;
        }

        /// <summary>
        /// Opens one file of the first selected file row. A storage exception from the path getters
        /// is reported as an unavailable file, and any other launch failure as a failed open.
        /// </summary>
        private void Open(ActionFileType actionFileType, List<object> selections)
        {
            // A null or empty selection does nothing and shows no message.
            if (selections == null || selections.Count == 0) return;

            // Stays empty when the switch handles no case, and an empty path then goes to the
            // shell call as it is.
            string filepath = string.Empty;

            try
            {
                switch (actionFileType)
                {
                    case ActionFileType.originalFile:
                        // Only the first selected row is used, and it is expected to be a file
                        // row. The menu shows the open and save items only when that row is a
                        // FileToSignAndTimestamp.
                        filepath = (selections[0] as FileToSignAndTimestamp).GetOriginalFilePath();
                        break;
                    case ActionFileType.signedFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetSignedFilePath();
                        break;
                    case ActionFileType.signatureFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetSignaturePath();
                        break;
                    case ActionFileType.timestampFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetTimestampPath();
                        // A file without a timestamp gets an empty path. The user is warned and
                        // nothing is started.
                        if (string.IsNullOrEmpty(filepath))
                        {
                            MessageBox.Show("Soubor s časovým razítkem neexistuje!", "Otevření souboru", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                }
            }
            catch (FileToSignAndTimestampException ex)
            {
                // Logged before the message, so the cause is recorded even though the user sees
                // only the generic text.
                Log.Error(ex);
                MessageBox.Show("V nastaveném úložišti není soubor dostupný.", "Detail souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The file opens in the application associated with its extension. Any failure,
                // such as having no association, is logged and reported.
                Logic.ShellFunctions.Open(filepath);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.Show("Otevření souboru se nezdařilo!", "Otevření souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user save one file of the first selected file row through a save dialog. Path
        /// lookup and the file operation each report failure in their own message.
        /// </summary>
        private void Save(ActionFileType actionFileType, List<object> selections)
        {
            if (selections == null || selections.Count == 0) return;

            string filepath = string.Empty;
            // filename is the stored name and is used for the suggested name, title and extension
            // of the dialog; filepath is where the file is now.
            string filename = string.Empty;

            try
            {
                switch (actionFileType)
                {
                    case ActionFileType.originalFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetOriginalFilePath();
                        filename = (selections[0] as FileToSignAndTimestamp).OriginalFileName;
                        break;
                    case ActionFileType.signedFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetSignedFilePath();
                        filename = (selections[0] as FileToSignAndTimestamp).SignedFileName;
                        break;
                    case ActionFileType.signatureFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetSignaturePath();
                        filename = (selections[0] as FileToSignAndTimestamp).SignatureFileName;
                        break;
                    case ActionFileType.timestampFile:
                        filepath = (selections[0] as FileToSignAndTimestamp).GetTimestampPath();
                        filename = (selections[0] as FileToSignAndTimestamp).TimestampFileName;
                        // Only the timestamp file is allowed to be missing. An empty path or name
                        // is taken to mean the batch has no timestamp, and a warning is shown
                        // instead of the dialog.
                        if (string.IsNullOrEmpty(filepath) || string.IsNullOrEmpty(filename))
                        {
                            MessageBox.Show("Soubor s časovým razítkem neexistuje!", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                }
            }
            catch (FileToSignAndTimestampException ex)
            {
                Log.Error(ex);
                MessageBox.Show("V nastaveném úložišti není soubor dostupný.", "Detail souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The using block disposes the dialog whether the user confirms or cancels.
                using (var sf = new SaveFileDialog())
                {
                    // The remembered folder is shared by single and batch saves, and by every file
                    // type.
                    string lastDirForSignedFiles = SMainForm._Instance._ConfigUser.ModuleSignGridContextMenuLastDirectory;

                    sf.DefaultExt = Path.GetExtension(filename);
                    sf.SupportMultiDottedExtensions = true;
                    // Builds a filter with a single entry from the source extension. Example:
                    // ".pdf" gives ".pdf|*.pdf".
                    sf.Filter = string.Format("{0}|*{1}", sf.DefaultExt, sf.DefaultExt);
                    // Falls back to the user's Documents folder when the remembered directory is
                    // empty or no longer exists.
                    sf.InitialDirectory = Directory.Exists(lastDirForSignedFiles) ? lastDirForSignedFiles : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // GetFileName drops any folder part the stored name carries, so the dialog
                    // suggests only the bare name.
                    sf.FileName = Path.GetFileName(filename);
                    // RestoreDirectory puts the process current directory back after the dialog
                    // closes, so relative paths elsewhere are not affected by the folder the user
                    // browsed to.
                    sf.RestoreDirectory = true;
                    sf.Title = "Uložení souboru: " + filename;
                    // The dialog asks the user before it accepts the name of a file that already
                    // exists.
                    sf.OverwritePrompt = true;

                    // Cancel skips everything below, and no message is shown.
                    if (sf.ShowDialog() == DialogResult.OK)
                    {
                        // Appends the source extension when the chosen name lacks it. Example:
                        // source "a.pdf" and a typed name "b" give "b.pdf".
                        if (!sf.FileName.EndsWith(sf.DefaultExt))
                        {
                            sf.FileName += Path.GetExtension(filename);
                        }

                        // The last directory is stored and saved before the file operation, so it
                        // is remembered even when that operation then fails.
                        SMainForm._Instance._ConfigUser.ModuleSignGridContextMenuLastDirectory = Path.GetDirectoryName(sf.FileName);
                        // Save is called after every accepted dialog, so the folder is stored even
                        // when the user saves only one file.
                        SMainForm._Instance._ConfigUser.Save();

                        // A failure here, after the folder has been remembered, goes to the catch
                        // below and shows the failure message instead of the success one.
                        File.Move(filepath, sf.FileName);
                        MessageBox.Show("Soubor byl úspěšně uložen.", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.Show("Uložení souboru se nezdařilo!", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves one file type for every file in the first selected batch, with one dialog per
        /// file, then shows a single summary.
        /// </summary>
        private void SaveAll(ActionFileType actionFileType, List<object> selections)
        {
            // The two flags decide the single summary at the end: somethingWasSaved turns true on
            // the first completed save, and noErrorHappened turns false on the first failed one.
            var somethingWasSaved = false;
            var 
                noErrorHappened = true;

            if (selections == null || 
                selections.Count == 0) return;

            // Runs only for a batch row. A file row selected here does nothing.
            if(!(selections[0] is MultipleSigning))
            {
                return;
            }

            // The cast cannot give null here, because the type check above has already passed.
            var multipleSigning = selections[0] as MultipleSigning;

            // A batch with a null or empty file list returns without any message.
            if(multipleSigning.FilesToSignAndTimestamp == null ||
                multipleSigning.FilesToSignAndTimestamp.Count == 0)
            {
                // A null file list and an empty one are handled alike.
                return;
            }

            // Files are visited in list order, so the dialogs appear one after another in that
            // order.
            foreach (FileToSignAndTimestamp file in multipleSigning.FilesToSignAndTimestamp)
            {
                string filepath = string.Empty;
                string filename = string.Empty;

                try
                {
                    switch (actionFileType)
                    {
                        case ActionFileType.originalFile:
                            filepath = file.GetOriginalFilePath();
                            filename = file.OriginalFileName;
                            break;
                        case ActionFileType.signedFile:
                            filepath = file.GetSignedFilePath();
                            filename = file.SignedFileName;
                            break;
                        case ActionFileType.signatureFile:
                            filepath = file.GetSignaturePath();
                            filename = file.SignatureFileName;
                            break;
                        case ActionFileType.timestampFile:
                            filepath = file.GetTimestampPath();
                            filename = file.TimestampFileName;
                            break;
                    }
                }
                catch (FileToSignAndTimestampException ex)
                {
                    Log.Error(ex);
                    MessageBox.Show("V nastaveném úložišti nejsou soubory dostupné.", "Detail souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A storage failure on any file ends the whole loop at once and skips the
                    // summary message. Files handled before it keep their result.
                    return;
                }

                // Files with an empty path or name are skipped without a dialog or message. A
                // batch whose files have no timestamp therefore saves nothing for the timestamp
                // action and shows no summary.
                if (!string.IsNullOrEmpty(filepath) && !string.IsNullOrEmpty(filename))
                {
                    try
                    {
                        using (var sf = new SaveFileDialog())
                        {
                            // The remembered folder is read again for each file, so the folder the
                            // user chose for one file becomes the starting folder of the next
                            // dialog.
                            string lastDirForSignedFiles = SMainForm._Instance._ConfigUser.ModuleSignGridContextMenuLastDirectory;

                            sf.DefaultExt = Path.GetExtension(filename);
                            sf.SupportMultiDottedExtensions = true;
                            sf.Filter = string.Format("{0}|*{1}", sf.DefaultExt, sf.DefaultExt);
                            sf.InitialDirectory = Directory.Exists(lastDirForSignedFiles) ? lastDirForSignedFiles : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                            sf.FileName = Path.GetFileName(filename);
                            sf.RestoreDirectory = true;
                            sf.Title = "Uložení souboru: " + filename;
                            sf.OverwritePrompt = true;

                            // Each file gets its own dialog. Cancelling one skips only that file,
                            // and the loop moves on to the next.
                            if (sf.ShowDialog() == DialogResult.OK)
                            {
                                if (!sf.FileName.EndsWith(sf.DefaultExt))
                                {
                                    sf.FileName += Path.GetExtension(filename);
                                }

                                SMainForm._Instance._ConfigUser.ModuleSignGridContextMenuLastDirectory = Path.GetDirectoryName(sf.FileName);
                                SMainForm._Instance._ConfigUser.Save();

                                File.Move(filepath, sf.FileName);
                                // Set only after the move returns, so a failed move does not count
                                // as saved.
                                somethingWasSaved = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // One failed file switches the summary to the partial-failure text, but
                        // the loop continues with the remaining files.
                        noErrorHappened = false;
                        // The message names the file, because several files can fail in one run.
                        MessageBox.Show(string.Format("Uložení souboru {0} se nezdařilo!", filename), "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // The summary shows only if at least one file was saved. Example: three files, one
            // dialog cancelled and two saved shows the success text. One failed and one saved
            // shows the partial-failure text. All cancelled shows nothing.
            if (somethingWasSaved)
            {
                if (noErrorHappened)
                {
                    MessageBox.Show("Všechny soubory byly úspěšně uloženy.", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Shown when at least one file was saved and at least one failed. Storage
                    // errors never reach this point, because they return earlier.
                    MessageBox.Show("Některé soubory se nezdařilo uložit!", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void itemOpenOriginalFile_Click(object sender, EventArgs e)
        {
            // Each menu handler reads _Selection again when clicked and passes it, with its file
            // type, to the shared helper.
            Open(ActionFileType.originalFile, _Selection);
        }

        private void itemSaveOriginalFile_Click(object sender, EventArgs e)
        {
            Save(ActionFileType.originalFile, _Selection);
        }

        private void itemSaveAllOriginalFiles_Click(object sender, EventArgs e)
        {
            // SaveAll returns at once unless the first selected row is a batch row, which matches
            // the menu showing this item only for batch rows.
            SaveAll(ActionFileType.originalFile, _Selection);
        }

        private void itemOpenSignedFile_Click(object sender, EventArgs e)
        {
            Open(ActionFileType.signedFile, _Selection);
        }

        private void itemSaveSignedFile_Click(object sender, EventArgs e)
        {
            Save(ActionFileType.signedFile, _Selection);
        }

        private void itemSaveAllSignedFiles_Click(object sender, EventArgs e)
        {
            SaveAll(ActionFileType.signedFile, _Selection);
        }

        private void itemOpenSignatureFile_Click(object sender, EventArgs e)
        {
            Open(ActionFileType.signatureFile, _Selection);
        }

        private void itemSaveSignatureFile_Click(object sender, EventArgs e)
        {
            Save(ActionFileType.signatureFile, _Selection);
        }

        private void itemSaveAllSignatureFiles_Click(object sender, EventArgs e)
        {
            SaveAll(ActionFileType.signatureFile, _Selection);
        }

        private void itemOpenTimestampFile_Click(object sender, EventArgs e)
        {
            Open(ActionFileType.timestampFile, _Selection);
        }

        private void itemSaveTimestampFile_Click(object sender, EventArgs e)
        {
            Save(ActionFileType.timestampFile, _Selection);
        }

        private void itemSaveAllTimestampFiles_Click(object sender, EventArgs e)
        {
            SaveAll(ActionFileType.timestampFile, _Selection);
        }

        private void itemStartSignWizard_Click(object sender, EventArgs e)
        {
            // The sign, print and export items only raise events; subscribers to those events
            // decide what happens next.
            OnStartSignWizardActionRequired();
        }

        private void itemStartPrint_Click(object sender, EventArgs e)
        {
            OnStartPrintActionRequired();
        }

        private void itemStartExport_Click(object sender, EventArgs e)
        {
            OnStartExportActionRequired();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which InitializeComponent made the owner of the
        /// context menu and the binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two bands by key, MultipleSigning with twelve columns and FilesToSignAndTimestamp
        /// with sixteen, the last of them being the FileIcon image column. HandleColumns later
        /// replaces their captions, widths, positions and visibility. The counter panel is docked
        /// at the bottom and the grid fills the rest. The grid starts bound to a BindingSource
        /// typed on MultipleSigning, uses single row selection and no editing, and has its counter,
        /// row, selection and double-click events wired to this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MultipleSigning", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignerCN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserLogin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserGuid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SigningTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SigningLocalTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConvertToPDF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Encrypt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TimeType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsOverallOK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CUZKNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FilesToSignAndTimestamp");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FilesToSignAndTimestamp", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignedFileWithContent");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeneratedExternalFiles");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OriginalFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OriginalDirectoryPath");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignedFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConvertedToPDF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErrorOccured");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OriginalFileIsSignedFile");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TimestampFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignatureFileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SigningResult");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConversionResultMsg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SigningResultMsg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TimestampingResult");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TimestampingResultMsg");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileIcon", 0);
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemStartSignWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.itemStartPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.itemStartExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itemOpenOriginalFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemOpenSignedFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemOpenSignatureFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemOpenTimestampFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itemSaveOriginalFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveSignedFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveSignatureFile = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveTimestampFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemSaveAllOriginalFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveAllSignedFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveAllSignatureFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaveAllTimestampFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCounterInfoPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblCounterValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblCounterLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGrid1 = new UltraGrid2();
            this.multipleSigningBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.pnlCounterInfoPanel.ClientArea.SuspendLayout();
            this.pnlCounterInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multipleSigningBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemStartSignWizard,
            this.itemStartPrint,
            this.itemStartExport,
            this.toolStripSeparator3,
            this.itemOpenOriginalFile,
            this.itemOpenSignedFile,
            this.itemOpenSignatureFile,
            this.itemOpenTimestampFile,
            this.toolStripSeparator1,
            this.itemSaveOriginalFile,
            this.itemSaveSignedFile,
            this.itemSaveSignatureFile,
            this.itemSaveTimestampFile,
            this.toolStripSeparator2,
            this.itemSaveAllOriginalFiles,
            this.itemSaveAllSignedFiles,
            this.itemSaveAllSignatureFiles,
            this.itemSaveAllTimestampFiles});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(416, 382);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // itemStartSignWizard
            // 
            this.itemStartSignWizard.Name = "itemStartSignWizard";
            this.itemStartSignWizard.Size = new System.Drawing.Size(415, 24);
            this.itemStartSignWizard.Text = "Podepsat";
            this.itemStartSignWizard.Click += new System.EventHandler(this.itemStartSignWizard_Click);
            // 
            // itemStartPrint
            // 
            this.itemStartPrint.Name = "itemStartPrint";
            this.itemStartPrint.Size = new System.Drawing.Size(415, 24);
            this.itemStartPrint.Text = "Tisk";
            this.itemStartPrint.Click += new System.EventHandler(this.itemStartPrint_Click);
            // 
            // itemStartExport
            // 
            this.itemStartExport.Name = "itemStartExport";
            this.itemStartExport.Size = new System.Drawing.Size(415, 24);
            this.itemStartExport.Text = "Export";
            this.itemStartExport.Click += new System.EventHandler(this.itemStartExport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(412, 6);
            // 
            // itemOpenOriginalFile
            // 
            this.itemOpenOriginalFile.Name = "itemOpenOriginalFile";
            this.itemOpenOriginalFile.Size = new System.Drawing.Size(415, 24);
            this.itemOpenOriginalFile.Text = "Otevřít originální soubor";
            this.itemOpenOriginalFile.Click += new System.EventHandler(this.itemOpenOriginalFile_Click);
            // 
            // itemOpenSignedFile
            // 
            this.itemOpenSignedFile.Name = "itemOpenSignedFile";
            this.itemOpenSignedFile.Size = new System.Drawing.Size(415, 24);
            this.itemOpenSignedFile.Text = "Otevřít podepisovaný soubor";
            this.itemOpenSignedFile.Click += new System.EventHandler(this.itemOpenSignedFile_Click);
            // 
            // itemOpenSignatureFile
            // 
            this.itemOpenSignatureFile.Name = "itemOpenSignatureFile";
            this.itemOpenSignatureFile.Size = new System.Drawing.Size(415, 24);
            this.itemOpenSignatureFile.Text = "Otevřít soubor s podpisem";
            this.itemOpenSignatureFile.Click += new System.EventHandler(this.itemOpenSignatureFile_Click);
            // 
            // itemOpenTimestampFile
            // 
            this.itemOpenTimestampFile.Name = "itemOpenTimestampFile";
            this.itemOpenTimestampFile.Size = new System.Drawing.Size(415, 24);
            this.itemOpenTimestampFile.Text = "Otevřít soubor s časovým razítkem";
            this.itemOpenTimestampFile.Click += new System.EventHandler(this.itemOpenTimestampFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(412, 6);
            // 
            // itemSaveOriginalFile
            // 
            this.itemSaveOriginalFile.Name = "itemSaveOriginalFile";
            this.itemSaveOriginalFile.Size = new System.Drawing.Size(415, 24);
            this.itemSaveOriginalFile.Text = "Uložit originální soubor";
            this.itemSaveOriginalFile.Click += new System.EventHandler(this.itemSaveOriginalFile_Click);
            // 
            // itemSaveSignedFile
            // 
            this.itemSaveSignedFile.Name = "itemSaveSignedFile";
            this.itemSaveSignedFile.Size = new System.Drawing.Size(415, 24);
            this.itemSaveSignedFile.Text = "Uložit podepisovaný soubor";
            this.itemSaveSignedFile.Click += new System.EventHandler(this.itemSaveSignedFile_Click);
            // 
            // itemSaveSignatureFile
            // 
            this.itemSaveSignatureFile.Name = "itemSaveSignatureFile";
            this.itemSaveSignatureFile.Size = new System.Drawing.Size(415, 24);
            this.itemSaveSignatureFile.Text = "Uložit soubor s podpisem";
            this.itemSaveSignatureFile.Click += new System.EventHandler(this.itemSaveSignatureFile_Click);
            // 
            // itemSaveTimestampFile
            // 
            this.itemSaveTimestampFile.Name = "itemSaveTimestampFile";
            this.itemSaveTimestampFile.Size = new System.Drawing.Size(415, 24);
            this.itemSaveTimestampFile.Text = "Uložit soubor s časovým razítkem";
            this.itemSaveTimestampFile.Click += new System.EventHandler(this.itemSaveTimestampFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(412, 6);
            // 
            // itemSaveAllOriginalFiles
            // 
            this.itemSaveAllOriginalFiles.Name = "itemSaveAllOriginalFiles";
            this.itemSaveAllOriginalFiles.Size = new System.Drawing.Size(415, 24);
            this.itemSaveAllOriginalFiles.Text = "Uložit originální soubory celé podpisové akce";
            this.itemSaveAllOriginalFiles.Click += new System.EventHandler(this.itemSaveAllOriginalFiles_Click);
            // 
            // itemSaveAllSignedFiles
            // 
            this.itemSaveAllSignedFiles.Name = "itemSaveAllSignedFiles";
            this.itemSaveAllSignedFiles.Size = new System.Drawing.Size(415, 24);
            this.itemSaveAllSignedFiles.Text = "Uložit podepisované soubory celé podpisové akce";
            this.itemSaveAllSignedFiles.Click += new System.EventHandler(this.itemSaveAllSignedFiles_Click);
            // 
            // itemSaveAllSignatureFiles
            // 
            this.itemSaveAllSignatureFiles.Name = "itemSaveAllSignatureFiles";
            this.itemSaveAllSignatureFiles.Size = new System.Drawing.Size(415, 24);
            this.itemSaveAllSignatureFiles.Text = "Uložit soubory s podpisem celé podpisové akce";
            this.itemSaveAllSignatureFiles.Click += new System.EventHandler(this.itemSaveAllSignatureFiles_Click);
            // 
            // itemSaveAllTimestampFiles
            // 
            this.itemSaveAllTimestampFiles.Name = "itemSaveAllTimestampFiles";
            this.itemSaveAllTimestampFiles.Size = new System.Drawing.Size(415, 24);
            this.itemSaveAllTimestampFiles.Text = "Uložit soubory s časovým razítkem celé podpisové akce";
            this.itemSaveAllTimestampFiles.Click += new System.EventHandler(this.itemSaveAllTimestampFiles_Click);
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
            this.pnlCounterInfoPanel.Location = new System.Drawing.Point(0, 323);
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
            // ultraGrid1
            // 
            this.ultraGrid1._AllowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1._ContextMenuStrip = this.contextMenuStrip1;
            this.ultraGrid1._ShowGroupPanel = false;
            this.ultraGrid1._ShowRowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DataSource = this.multipleSigningBindingSource;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance4;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 8;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 24;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 181;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 65;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 57;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 73;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 51;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 57;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 63;
            ultraGridColumn11.Header.Caption = "ev. č. ZPMZ";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 97;
            ultraGridColumn12.Header.VisiblePosition = 11;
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
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Width = 31;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Width = 150;
            ultraGridColumn15.Header.VisiblePosition = 3;
            ultraGridColumn15.Width = 8;
            ultraGridColumn16.Header.VisiblePosition = 4;
            ultraGridColumn16.Width = 134;
            ultraGridColumn17.Header.VisiblePosition = 5;
            ultraGridColumn17.Width = 31;
            ultraGridColumn18.Header.VisiblePosition = 6;
            ultraGridColumn18.Width = 46;
            ultraGridColumn19.Header.VisiblePosition = 7;
            ultraGridColumn19.Width = 51;
            ultraGridColumn20.Header.VisiblePosition = 8;
            ultraGridColumn20.Width = 70;
            ultraGridColumn21.Header.VisiblePosition = 9;
            ultraGridColumn21.Width = 27;
            ultraGridColumn22.Header.VisiblePosition = 10;
            ultraGridColumn22.Width = 26;
            ultraGridColumn23.Header.VisiblePosition = 11;
            ultraGridColumn23.Width = 19;
            ultraGridColumn24.Header.VisiblePosition = 12;
            ultraGridColumn24.Width = 27;
            ultraGridColumn25.Header.VisiblePosition = 13;
            ultraGridColumn25.Width = 24;
            ultraGridColumn26.Header.VisiblePosition = 14;
            ultraGridColumn26.Width = 27;
            ultraGridColumn27.Header.VisiblePosition = 15;
            ultraGridColumn27.Width = 31;
            ultraGridColumn28.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn28.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn28.Header.VisiblePosition = 1;
            ultraGridColumn28.MaxWidth = 25;
            ultraGridColumn28.MinWidth = 25;
            ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn28.Width = 25;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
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
            this.ultraGrid1.DisplayLayout.MaxBandDepth = 2;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.ultraGrid1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.LightGray;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ultraGrid1.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.ultraGrid1.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowDescriptionMask = "\"[caption] : [value] (počet položek: [count])\"";
            this.ultraGrid1.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.Text;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.LightGray;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.FontData.Name = "Tahoma";
            appearance12.FontData.SizeInPoints = 10F;
            appearance12.TextHAlignAsString = "Center";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerGroupedRowIsland;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance13.BackColor2 = System.Drawing.Color.SkyBlue;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.HotTrackHeaderAppearance = appearance13;
            appearance14.AlphaLevel = ((short)(75));
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance14.ForegroundAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraGrid1.DisplayLayout.Override.HotTrackRowAppearance = appearance14;
            this.ultraGrid1.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.OnlyWhenSorted;
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BorderColor = System.Drawing.Color.LightGray;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance15;
            this.ultraGrid1.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.Color.LightGray;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance16;
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.Color.LightGray;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance17;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid1.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColor2 = System.Drawing.Color.LightSkyBlue;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.Color.SkyBlue;
            appearance18.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance18;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(767, 323);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.GridItemCounterValueChanged += new System.EventHandler<CustomGridEventArgs>(this.ultraGrid1_GridItemCounterValueChanged);
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            // 
            // multipleSigningBindingSource
            // 
            this.multipleSigningBindingSource.DataSource = typeof(SecurePackLibrary.Signing.MultipleSigning);
            // 
            // SignedFilesOverviewGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.pnlCounterInfoPanel);
            this.Name = "SignedFilesOverviewGrid";
            this.Size = new System.Drawing.Size(767, 338);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlCounterInfoPanel.ClientArea.ResumeLayout(false);
            this.pnlCounterInfoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multipleSigningBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Provides the underscore-prefixed properties this control forwards and the
        /// GridItemCounterValueChanged event that updates the counter label.
        /// </summary>
        private UltraGrid2 ultraGrid1;
        /// <summary>
        /// Set as the grid's first data source, typed on MultipleSigning; the first call to
        /// _ClearDatasource or BindData replaces it.
        /// </summary>
        private System.Windows.Forms.BindingSource multipleSigningBindingSource;
        /// <summary>
        /// Docked at the bottom; its height and visibility follow _ShowRowCountInfo and
        /// _ShowRowCountInfoHeight.
        /// </summary>
        private UltraPanel pnlCounterInfoPanel;
        /// <summary>
        /// Its text is set only by UpdateRowCounter.
        /// </summary>
        private UltraLabel lblCounterValue;
        private UltraLabel lblCounterLabel;
        /// <summary>
        /// Items in order: the three start items, separator 3, four open items, separator 1, four
        /// save items, separator 2, then four batch save items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem itemOpenOriginalFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveOriginalFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveAllOriginalFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem itemOpenSignedFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveSignedFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveAllSignedFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem itemOpenSignatureFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveSignatureFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveAllSignatureFiles;
        private System.Windows.Forms.ToolStripMenuItem itemOpenTimestampFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveTimestampFile;
        private System.Windows.Forms.ToolStripMenuItem itemSaveAllTimestampFiles;
        private System.Windows.Forms.ToolStripMenuItem itemStartSignWizard;
        private System.Windows.Forms.ToolStripMenuItem itemStartPrint;
        private System.Windows.Forms.ToolStripMenuItem itemStartExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        #endregion
    }
}
