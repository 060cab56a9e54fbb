/*
 * Lists the certificates of the "MY" store in a grid, marks the configured current and previously
 * used signing certificates, and fills in trust, type, specification and revocation later from a
 * background validation. BindCertificatesInStoreGrid builds one CertInStore per certificate and
 * assigns _DataSource; it then hands that list to the BackgroundWorker. DoWork validates each
 * certificate off the UI thread and reports one CertValidationResult per certificate.
 * ProgressChanged finds the matching row object by thumbprint, updates it and rebinds the grid.
 * The static BackgroundWorkerLock.bwIsRunning flag lets only one such validation run at a time
 * across all instances, and RunWorkerCompleted releases it. Most public properties simply forward
 * to the inner UltraGrid2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SBX509;
using SecurePack.Controls;
using SecurePackLibrary;
using SecurePackLibrary.Verification;

namespace SecurePack.Controls
{
    public partial class CertSelectionGrid : UserControl
    {
        /// <summary>
        /// Tooltip used by ultraGrid1_InitializeRow for rows whose certificate fails
        /// CertUtils.IsCertTimeValid.
        /// </summary>
        const string certExpiratedMsg = "Certifikát není časově platný";
        /// <summary>
        /// Tooltip used by ultraGrid1_InitializeRow for rows whose Revocated value equals "ANO".
        /// </summary>
        const string certRevocated = "Certifikát byl revokován";
        /// <summary>
        /// Built on every read, so it always shows the current configured DaysBeforeCertInvalid,
        /// the same value InitializeRow uses for the pink near-expiry highlight.
        /// </summary>
        string certExpirationWarningMsg
        {
            get
            {
                return "Certifikát expiruje před uplynutím " + SMainForm._Instance._ConfigUser.Config.Misc.DaysBeforeCertInvalid.ToString() + " dní.";
            }
        }


        /// <summary> Událost, která nastane při změně poètu zobrazených prvkù v gridu </summary>
        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;
        /// <summary>
        /// Raised from ultraGrid1_GridItemCounterValueChanged after the counter label is updated;
        /// subscribers receive this control as sender, not the inner grid.
        /// </summary>
        protected virtual void OnGridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            EventHandler<CustomGridEventArgs> handler = GridItemCounterValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary> Událost, která nastane pøi zmìnì vybraných prvkù v gridu </summary>
        public event EventHandler<CustomGridEventArgs> GridSelectionChanged;
        /// <summary>
        /// Besides raising the event, this caches the certificate of the first selected row in
        /// m_SelectedCert, or null when nothing is selected; ShowCertDetail relies on this cache.
        /// </summary>
        protected virtual void OnGridSelectionChanged(object sender, CustomGridEventArgs e)
        {
            EventHandler<CustomGridEventArgs> handler = GridSelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }

            // Runs after the subscribers, so a handler that calls ShowCertDetail during the event
            // still sees the certificate from the previous selection.
            if (_SelectionSingle != null)
            {
                this.m_SelectedCert = _SelectionSingle.Certificate as TElX509Certificate;
            }
            else
                this.m_SelectedCert = null;
        }


        /// <summary> Událost, která nastane pøi double-clicku na nìkterý ze záznamù v gridu </summary>
        public event EventHandler<EventArgs> GridRowDoubleClick;
        /// <summary>
        /// Only reached when _DisableDoubleClick is false; see ultraGrid1_DoubleClickRow.
        /// </summary>
        protected virtual void OnGridRowDoubleClick(object sender, EventArgs e)
        {
            EventHandler<EventArgs> handler = GridRowDoubleClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Captured once in UTC when the control is created; every later near-expiry check in
        /// InitializeRow measures from this moment, not from the time the row is drawn.
        /// </summary>
        private DateTime now = DateTime.Now.ToUniversalTime();

        public CertSelectionGrid()
        {
            InitializeComponent();
            // Hides the indicator and its label until a validation run starts.
            InitActivityIndicator();
        }


        #region Standard properties
        #region grid

        /// <summary>
        /// Forwards to the inner grid, like the other designer properties in this region except the
        /// two row-count ones, which keep their own state.
        /// </summary>
        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Zobrazit filtrovaci prvky"),
        DefaultValue(Infragistics.Win.DefaultableBoolean.False),
        Category("_CertSelectionGrid")
        ]
        public Infragistics.Win.DefaultableBoolean _AllowFiltering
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


        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Kontextove menu, ktere se vyvola pravym tlacitkem mysi"),
        DefaultValue(null),
        Category("_CertSelectionGrid")
        ]
        public ContextMenuStrip _ContextMenuStrip
        {
            get
            {
                return ultraGrid1._ContextMenuStrip;
            }
            set
            {
                ultraGrid1._ContextMenuStrip = value;
            }
        }


        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Zakazat double click"),
        DefaultValue(false),
        Category("_CertSelectionGrid")
        ]
        public bool _DisableDoubleClick
        {
            get
            {
                return this.ultraGrid1._DisableDoubleClick;
            }
            set
            {
                this.ultraGrid1._DisableDoubleClick = value;
            }
        }

        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Povolit zobrazeni context menu"),
        DefaultValue(true),
        Category("_CertSelectionGrid")
        ]
        public bool _AllowContextMenu
        {
            get
            {
                return ultraGrid1._AllowContextMenu;
            }
            set
            {
                this.ultraGrid1._AllowContextMenu = value;
            }
        }


        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Zobrazit group panel nahore"),
        DefaultValue(true),
        Category("_CertSelectionGrid")
        ]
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


        bool m_ShowRowCountInfo = true;
        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Zobrazovat informacni prouzek s poctem zaznamu v gridu"),
        DefaultValue(true),
        Category("_CertSelectionGrid")
        ]
        public bool _ShowRowCountInfo
        {
            get
            {
                return this.m_ShowRowCountInfo;
            }
            // Hiding sets the panel height to 0, and showing restores the stored
            // _ShowRowCountInfoHeight, so the height survives a hide/show cycle.
            set
            {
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


        int m_ShowRowCountInfoHeight = 15;
        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Vyska informacniho prouzku s poctem zaznamu v gridu"),
        DefaultValue(15),
        Category("_CertSelectionGrid")
        ]
        public int _ShowRowCountInfoHeight
        {
            get
            {
                return m_ShowRowCountInfoHeight;
            }
            // Applied to the panel immediately, even while it is hidden.
            set
            {
                m_ShowRowCountInfoHeight = value;
                this.pnlCounterInfoPanel.Height = this.m_ShowRowCountInfoHeight;
            }
        }


        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Povolit vyber vice radku"),
        Category("_CertSelectionGrid")
        ]
        public bool _AllowMultiselect
        {
            get
            {
                return ultraGrid1._AllowMultiselect;
            }
            set
            {
                ultraGrid1._AllowMultiselect = value;
            }
        }


        [
        Localizable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true),
        Description("Zpusob vyberu radku"),
        Category("_CertSelectionGrid")
        ]
        public UltraGrid2.RowSelectionMode _AlwaysSelectRowAfterInitMode
        {
            get { return this.ultraGrid1._AlwaysSelectRowAfterInitMode; }
            set { this.ultraGrid1._AlwaysSelectRowAfterInitMode = value; }
        }

        #endregion


        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public CertInStore _SelectionSingle
        {
            // Returns the first selected row's object, or null when no row is selected or the row
            // object is not a CertInStore.
            get
            {
                if (this.ultraGrid1.Selected.Rows.Count > 0)
                {
                    return this.ultraGrid1.Selected.Rows[0].ListObject as CertInStore;
                }
                else
                    return null;
            }
        }


        /// <summary>
        /// Vybere v gridu certifikat se zadanym otisku
        /// </summary>
        /// <param name="thumbprint">malym pismem hexadecimalnim zapisem, bez oddelovacu</param>
        public void _PreSelectCertificate(string thumbprint)
        {
            // A null or empty thumbprint leaves the selection unchanged.
            if (String.IsNullOrEmpty(thumbprint))
                return;


            // Lowercasing lets callers pass upper-case hex. The grid side is produced by
            // GetCertThumbprint(cert, true), and the match is an exact string comparison.
            string reqThumbprint = thumbprint.ToLower();

            // Scans top-level rows in grid order and selects only the first match. It sets
            // Selected on that row without clearing other rows explicitly.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ultraGrid1.DisplayLayout.Rows)
            {
                CertInStore cis = row.ListObject as CertInStore;
                if (cis != null)
                {
                    string acThumprint = SecurePackLibrary.Cert.GetCertThumbprint((TElX509Certificate)cis.Certificate, true);
                    if (acThumprint == reqThumbprint)
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public List<CertInStore> _SelectionMulti
        {
            // Returns null rather than an empty list when nothing is selected, so callers must
            // check for null.
            get
            {
                if (this.ultraGrid1.Selected.Rows.Count > 0)
                {
                    List<CertInStore> l = new List<CertInStore>();

                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ultraGrid1.Selected.Rows)
                    {
                        CertInStore cis = row.ListObject as CertInStore;
                        if (cis != null)
                        {
                            l.Add(cis);
                        }
                    }

                    return l;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Funkce vytvori seznamovou objektu z certifikatu uloziste
        /// </summary>
        public void BindCertificatesInStoreGrid(bool complete = true)
        {
            // Read from the user config on every bind, so rebinding picks up changes to the
            // current and used certificates.
            string currentCertThumbprint = SMainForm._Instance._ConfigUser.Config.Signature.SignerCertificate.CurrentCertThumbprint;
            List<string> usedCertThumbprints = SMainForm._Instance._ConfigUser.Config.Signature.SignerCertificate.UsedCertThumbprints;

            List<CertInStore> cisList = new List<CertInStore>();

            // projdu certifikáty v úložišti
            SBX509.TElX509Certificate[] certs = CertUtils.GetTElX509StoreCertificates("MY", true);

            // Only the first certificate whose thumbprint equals the current one becomes Current.
            // A later certificate with the same thumbprint falls through to the used-list check
            // and can become Used.
            bool isCurrentCertFinded = false;
            foreach (SBX509.TElX509Certificate cert in certs)
            {
                string thumbPrint = SecurePackLibrary.Cert.GetCertThumbprint(cert);

                CertSelectionType type = CertSelectionType.None;

                if (!isCurrentCertFinded && thumbPrint == currentCertThumbprint)
                {
                    type = CertSelectionType.Current;
                    isCurrentCertFinded = true;
                }
                else
                {
                    // Linear scan of the used list. The first equal thumbprint marks the
                    // certificate Used; with no match it stays None.
                    for (int i = 0; i < usedCertThumbprints.Count; i++)
                    {
                        if (usedCertThumbprints[i] == thumbPrint)
                        {
                            type = CertSelectionType.Used;
                            break;
                        }
                    }
                }
                
                string serialNum = SecurePackLibrary.Cert.SerialNumToHexadecimalString(cert.SerialNumber);
                // Trust, type, specification and revocation start as null here; the background
                // worker fills them in later through the
                // SetTrusted/SetType/SetSpecification/SetRevocated calls in ProgressChanged.
                CertInStore tempCertInStore = new CertInStore(
                    cert.SubjectName.CommonName,
                    cert.IssuerName.CommonName,
                    null,
                    null,
                    null,
                    serialNum,
                    cert.ValidFrom,
                    cert.ValidTo,
                    null,
                    type,
                    cert);
                // When the issuer has no common name, the issuer's organization is shown instead.
                if (string.IsNullOrEmpty(tempCertInStore.IssuerName))
                    tempCertInStore.IssuerName = cert.IssuerName.Organization;
                cisList.Add(tempCertInStore);
            }

            // serad dle SubjectName a pak podle selectiontype
            _DataSource = cisList.OrderBy(s => s.SubjectName).OrderBy(s => s.SelectionType).ToList();

            // With complete false, the grid shows only the store data without the validation
            // columns.
            if (complete)
            {
                // Validace certifikatu probíhá na pozadí
                if (!certValidationBackgroundWorker.IsBusy && !BackgroundWorkerLock.bwIsRunning)
                {
                    // Set before starting so that another grid calling this method in the meantime
                    // sees the flag and shows the message instead of starting a second run.
                    BackgroundWorkerLock.bwIsRunning = true;
                    StartActivityIndicator();
                    // The getter of _DataSource is called here, after the assignment above, so the
                    // worker receives a fresh list of the same CertInStore objects that the grid
                    // rows hold.
                    certValidationBackgroundWorker.RunWorkerAsync(_DataSource);
                }
                else
                    Infragistics.Win.UltraMessageBox.UltraMessageBoxManager
                        .Show("Proces získávání informací o certifikátech již běží na jiném místě. " +
                        "Nyní proto nebudou zobrazeny všechny informace k jednotlivým certifikátům.",
                        "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public List<CertInStore> _DataSource
        {
            // Builds a new list from the grid's rows on each call, in the grid's current row
            // order. Adding or removing items in the returned list does not change the grid, but
            // the CertInStore objects themselves are shared with it.
            get
            {
                List<CertInStore> l = new List<CertInStore>();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ultraGrid1.DisplayLayout.Rows)
                {
                    CertInStore cis = row.ListObject as CertInStore;
                    if (cis != null)
                    {
                        l.Add(cis);
                    }
                }
                return l;
            }
            set
            {
                this.ultraGrid1.DataSource = new List<CertInStore>();    // toto je tu pro pøegenerování gridu
                this.ultraGrid1.DataSource = value;
            }
        }


        #endregion


        #region handlers

        /// <summary>
        /// The event argument carries the number of selected rows.
        /// </summary>
        private void ultraGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            OnGridSelectionChanged(sender, new CustomGridEventArgs(this.ultraGrid1.Selected.Rows.Count));
        }

        private void ultraGrid1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            // Reads VisibleItemsCount.Value, so it assumes the grid always supplies a count with
            // this event.
            UpdateRowCounter(e.VisibleItemsCount.Value);
            OnGridItemCounterValueChanged(sender, e);
        }


        /// <summary>
        /// Aktualizuje hodnotu poètu zobrazených záznamù
        /// </summary>
        void UpdateRowCounter(int value)
        {
            this.lblCounterValue.Text = value.ToString();
        }

        private void ultraGrid1_GridDispose(object sender, EventArgs e)
        {
            SMainForm _smf = SMainForm._Instance;
        }


        /// <summary>
        /// Edit and delete are enabled only when exactly one row is selected; zero or several
        /// selected rows disable both.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.ultraGrid1.Selected.Rows.Count == 1)
            {
                this.itemDeleteRole.Enabled = true;
                this.itemEditRole.Enabled = true;
            }
            else
            {
                this.itemDeleteRole.Enabled = false;
                this.itemEditRole.Enabled = false;
            }
        }


        /// <summary>
        /// The same flag is also forwarded to the inner grid by the _DisableDoubleClick property.
        /// </summary>
        private void ultraGrid1_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (_DisableDoubleClick)
                return;
            OnGridRowDoubleClick(this, new EventArgs());
        }


        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A direct cast, so it assumes every row is bound to a CertInStore.
            var cist = (CertInStore) e.Row.ListObject;
            // Base colour comes from the selection type: Current is steel blue and Used is light
            // blue, while None keeps the grid default.
            switch (cist.SelectionType)
            {
                case CertSelectionType.Current:
                    e.Row.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
                    break;
                case CertSelectionType.Used:
                    e.Row.Appearance.BackColor = System.Drawing.Color.LightBlue;
                    break;
            }

            // Revocation takes precedence: the whole row turns red, over any selection-type
            // colour, and the time checks below are skipped.
            if (cist.Revocated == "ANO")
            {
                e.Row.Appearance.BackColor = System.Drawing.Color.Red;
                e.Row.ToolTipText = certRevocated;
            }
            else if (!CertUtils.IsCertTimeValid((TElX509Certificate)cist.Certificate))
            {
                e.Row.Cells["ValidFrom"].Appearance.BackColor =
                    e.Row.Cells["ValidUntil"].Appearance.BackColor =
                        System.Drawing.Color.Red;
                e.Row.ToolTipText = certExpiratedMsg;
            }
            else
            {
                // testuju, jestli certifikat platnost brzo vyprsi
                if (cist.ValidUntil < now.AddDays(SMainForm._Instance._ConfigUser.Config.Misc.DaysBeforeCertInvalid))
                {
                    e.Row.Cells["ValidUntil"].Appearance.BackColor = System.Drawing.Color.Pink;
                    e.Row.ToolTipText = certExpirationWarningMsg;
                }
            }
        }

        #endregion

        #region dialogs

        /// <summary>
        /// Set only by OnGridSelectionChanged. It stays null until a selection change occurs.
        /// </summary>
        TElX509Certificate m_SelectedCert;

        /// <summary>
        /// Zobrazi dialog Details daneho aktivniho certifikatu
        /// </summary>
        public void ShowCertDetail()
        {
            // Passes m_SelectedCert as cached at the last selection change, together with this
            // control's window handle.
            SecurePackLibrary.Cert.ShowCertDetailSystemDialog(m_SelectedCert, this.Handle);            
        }

        /// <summary>
        /// Runs off the UI thread. It only reads each row's certificate and sends results through
        /// ReportProgress, leaving all grid and row updates to ProgressChanged.
        /// </summary>
        private void CertValidationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (CertInStore whateverVariableName in (List<CertInStore>)e.Argument)
            {
                TElX509Certificate cert = (SBX509.TElX509Certificate)whateverVariableName.Certificate;

                // ziskam info jestli je duveryhodny a jestli je kvalifikovany
                CertValidationResult progressArgs = new CertValidationResult();

                // The thumbprint is the key that ProgressChanged uses to find the row this result
                // belongs to.
                string thumbprint = SecurePackLibrary.Cert.GetCertThumbprint(cert);
                progressArgs.thumbprint = thumbprint;
                // Self-signed is set first, so a later Qualified result overwrites it.
                if (cert.SelfSigned)
                {
                    progressArgs.type = CertType.SelfSigned;
                }

                CertValidation validation = null;
                validation = new CertValidation(cert, true);
                // Specification is taken right after construction, before Validate runs, so it is
                // reported even when validation fails.
                progressArgs.specification = validation.Specification;
                
                DateTime referenceDateTime = DateTime.Now;
                // Sets a static value on CertValidation. The same instant is also passed to
                // Validate, so both use one reference time.
                CertValidation.DateTimeNow = referenceDateTime;
 
                try
                {
                    // A CertValidationException is swallowed; the result is then decided only by
                    // CertResult below.
                    validation.Validate(referenceDateTime);
                }
                catch (CertValidationException)
                {
                } 

                // Trust, revocation and the Qualified type are reported only when the result is
                // Ok; otherwise those fields keep the CertValidationResult defaults.
                if (validation.CertResult == CertValidation.CertResultEnum.Ok)
                {
                    //certifikát je důvěryhodný
                    progressArgs.trusted = validation.IsTrusted;

                    //informace o revokaci
                    progressArgs.revocated = !validation.CRLinfo?.isNotRevoked ?? false;

                    if (validation.IsQualified)
                    {
                        progressArgs.type = CertType.Qualified;
                    }
                }


                // Cancellation is checked after validating a certificate but before reporting it,
                // so that certificate's result is dropped. The loop also stops before the
                // remaining certificates.
                if (certValidationBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // The percentage is always 0; the actual data travels in UserState.
                certValidationBackgroundWorker.ReportProgress(0, progressArgs);
            }
        }

        /// <summary>
        /// Runs on the thread that started the worker, so it may touch the grid. It is called once
        /// per certificate reported by DoWork.
        /// </summary>
        private void CertValidationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.ultraGrid1.DisplayLayout == null)
                return;

            UltraGridRow selectedRow = null;
            // The selection is remembered before rebinding so it can be restored after DataBind.
            if (this.ultraGrid1.Selected.Rows.Count > 0) selectedRow = this.ultraGrid1.Selected.Rows[0];


            var validationResult = (CertValidationResult)e.UserState;
            // _DataSource rebuilds its list from the grid rows on every report and computes each
            // row's thumbprint until a match is found. Only the first row with a matching
            // thumbprint is updated.
            foreach (CertInStore certificate in _DataSource)
            {
                if (SecurePackLibrary.Cert.GetCertThumbprint((TElX509Certificate)certificate.Certificate) == validationResult.thumbprint)
                {
                    certificate.SetTrusted(validationResult.trusted);
                    certificate.SetType(validationResult.type);
                    certificate.SetSpecification(validationResult.specification);
                    certificate.SetRevocated(validationResult.revocated);

                    // Rebinds so the grid shows the new values of the updated CertInStore object.
                    this.ultraGrid1.DataBind();
                    break;
                }
            }

            if (selectedRow != null)
                selectedRow.Selected = true;
        }

        private void CertValidationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run leaves the indicator as it is; only a normal finish stops and hides
            // it.
            if (!e.Cancelled && validationActivityIndicator != null)
            {
                StopActivityIndicator();
            }

            // Always cleared, even after cancellation, so that another grid can start its own
            // validation run.
            BackgroundWorkerLock.bwIsRunning = false;
        }

        #region validation activity indicator 
        private void StartActivityIndicator()
        {
            // The indicator and its label are made visible together here and hidden together in
            // StopActivityIndicator.
            validationActivityIndicator.Start(true);
            validationActivityIndicator.Visible = true;
            activityIndicatorLbl.Visible = true;
        }

        private void StopActivityIndicator()
        {
            activityIndicatorLbl.Visible = false;
            validationActivityIndicator.Stop();
            // Resets the animation so the next Start begins from its initial state.
            validationActivityIndicator.ResetAnimation();
            validationActivityIndicator.Visible = false;
        }

        private void InitActivityIndicator()
        {
            validationActivityIndicator.Visible = false;
            activityIndicatorLbl.Visible = false;
        }

        /// <summary>
        /// Only requests cancellation. DoWork notices it after the certificate it is currently
        /// validating, and RunWorkerCompleted then releases the lock without stopping the
        /// indicator.
        /// </summary>
        public void StopBackgroundWorker()
        {
            certValidationBackgroundWorker.CancelAsync();
        }
#endregion

        #endregion

    }
}
