/*
 * Runs a two-tab wizard that collects files to sign, lets the user adjust signature settings, and
 * signs them on a BackgroundWorker. The constructor presets the list, settings and checkboxes from
 * the main form's user configuration, and _SignForCUZK can switch the panel into a folder-only
 * mode that Sign later validates. Sign checks the certificate and the mode's requirements, swaps
 * the second tab to the progress view, builds a MultipleSigning and hands it to the worker with
 * the no-record flag. DoWork runs it, ProgressChanged feeds the progress panel, and
 * RunWorkerCompleted reports the outcome and raises ActionCompleted. The navigation methods move
 * between tabs by index and refuse to move forward while the file list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SecurePackLibrary.Signing;
using SecurePack.Controls.Settings;
using SecurePackLibrary;
using SecurePackCommon.Logging;
using SBX509;
using Infragistics.Win.Misc;
using ListView = SecurePack.Controls.ListView;

namespace SecurePack.Controls
{
    /// <summary>
    /// Hosts the file list on the first tab, and the signature settings and progress panel on the
    /// second. Only one of the last two is visible at a time, and the panel's own code switches
    /// between them.
    /// </summary>
    public class WizardNewSignPanel : UserControl
    {
        /// <summary>
        /// The flag in ActionEventArgs tells subscribers whether signing ended without an
        /// exception.
        /// </summary>
        public event EventHandler<ActionEventArgs> ActionCompleted;

        /// <summary>
        /// Passed unchanged to each MultipleSigningDefaultGUISetter that backgroundWorker1_DoWork
        /// creates.
        /// </summary>
        private MultipleSigningDefaultGUISetter.CACertPhase _CACertPhase;
        /// <summary>
        /// Raised on the UI thread once signing ends. The flag is false only after an error.
        /// </summary>
        protected void OnActionCompleted(object sender, ActionEventArgs e)
        {
            // With no subscribers the event field is null, so the check avoids a
            // NullReferenceException.
            if(ActionCompleted != null)
            {
                ActionCompleted(sender, e);
            }
        }
        /// <summary>
        /// Configuration is read in two guarded steps. Without a main form only the PDF column is
        /// synced, and without a user configuration only the tab style is added as well.
        /// </summary>
        public WizardNewSignPanel()
        {
            InitializeComponent();
            // Runs before any configuration is read, so the PDF column matches the designer
            // default of the checkbox.
            listView1._ShowPDFColumn = chkConvertToPDF.Value;
            // Without a main form instance no user configuration is read, and the panel keeps its
            // designer defaults.
            if (SMainForm._Instance == null)
            {
                return;

            }
            ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            if (SMainForm._Instance._ConfigUser == null)
            {
                return;
            }
            // The last directory and the signature configuration come from the user configuration.
            // Sign writes the directory back to that configuration.
            listView1._LastDirectory = SMainForm._Instance._ConfigUser.ModuleSignWizardLastDirectory;
            signatureSettings._SignConfig = SMainForm._Instance._ConfigUser.Config.Signature;
            // Shows the settings view on the second tab and hides the progress view. Sign reverses
            // this, and a failed run restores it.
            signProgressPanel1.Visible = false;
            signatureSettings.Visible = true;
            pnlHeaderPanel2.Visible = true;
            // PDF conversion is preselected only when the configured convertor is available and
            // the configuration asks for it.
            chkConvertToPDF.Value = ConfigUser.IsConvertorAvailable(SMainForm._Instance._ConfigUser.Config.Conversion) && SMainForm._Instance._ConfigUser.Config.ConvertToPdfByDefault;
            // PDF/A is taken from the configuration as is, without the convertor check used for
            // plain PDF conversion.
            chkConvertToPDFA.Value = SMainForm._Instance._ConfigUser.Config.ConvertToPDFAByDefault;
            // A missing timestamp configuration counts as "no timestamp".
            chkUseTimestamp.Value = SMainForm._Instance._ConfigUser.Config.Signature.Timestamp.HasValue && SMainForm._Instance._ConfigUser.Config.Signature.Timestamp.Value.UseTimestamp;
        }

        /// <summary>
        /// The sender must be a TimestampConfig, or the cast throws.
        /// </summary>
        private void Value_UseTimestampChanged(object sender, EventArgs e)
        {
            // Mirrors the configuration's timestamp choice into this panel's checkbox.
            TimestampConfig config = (TimestampConfig)sender;
            chkUseTimestamp.Value = config.UseTimestamp;
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _Count
        {
            // Counts the list's selected files, so a freshly constructed panel with no files
            // returns 0.
            get { return listView1._SelectedFiles.Count; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _CUZKNumberValid
        {
            get
            {
                // True only when the text has at least one non-whitespace character. For example,
                // "  " gives false and "12" gives true.
                return !string.IsNullOrWhiteSpace(tbCUZKNumber.Value) && tbCUZKNumber.Value.Length > 0;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string[] _Filenames
        {
            set
            {
                // Copies the caller's array into a new list, so later changes to the array do not
                // reach the list view.
                List<string> selectedFiles = new List<string>();
                // A null array clears the list.
                if (value != null)
                {
                    selectedFiles.AddRange(value);
                }
                listView1._SelectedFiles = selectedFiles;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SignatureConfig _SignatureConfigOverride
        {
            get { return  signatureSettings._SignConfig; }
            set { signatureSettings._SignConfig = value;  }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _LastTabActive
        {
            // Compares indices with the last tab. A tab must be selected, otherwise SelectedTab is
            // null.
            get { return ultraTabControl1.SelectedTab.Index == ((UltraTab)ultraTabControl1.Tabs.All.Last()).Index; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _FirstTabActive
        {
            // Compares indices with the first tab. The same selected-tab requirement applies.
            get { return ultraTabControl1.SelectedTab.Index == ((UltraTab)ultraTabControl1.Tabs.All.First()).Index; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _SelectedTabIndex
        {
            // Throws when no tab is selected, like _LastTabActive.
            get { return ultraTabControl1.SelectedTab.Index; }
        }
        /// <summary>
        /// Index 0 is always in range while the tab control has at least one tab. The designer adds
        /// two.
        /// </summary>
        public bool _NavigateToFirst()
        {
            return _NavigateToTabOnIndex(0);
        }
        /// <summary>
        /// Returns false for an index outside the tab range. It returns true only when a tab with
        /// that index was selected. For example, going back from tab 0 asks for index -1 and
        /// returns false.
        /// </summary>
        public bool _NavigateToTabOnIndex(int index)
        {
            bool result = false;
            if (index < 0)
            {
                return result;
            }
            if (index > ultraTabControl1.Tabs.Count - 1)
            {
                return result;
            }
            // Tabs are searched by their Index property rather than by position, and the loop
            // stops at the first match.
            foreach (UltraTab tab in ultraTabControl1.Tabs)
            {
                if (tab.Index == index)
                {
                    // Sets both Selected and Active so the chosen tab is highlighted and its page
                    // shown.
                    tab.Selected = true;
                    tab.Active = true;
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Moving forward is blocked while the file list is empty.
        /// </summary>
        public bool _NavigateToNextTab()
        {
            if (listView1._SelectedFiles.Count == 0)
            {
                return false;
            }
            // With the two designer tabs, calling this on tab 0 selects tab 1, while calling it on
            // tab 1 asks for index 2 and returns false.
            return _NavigateToTabOnIndex(_SelectedTabIndex + 1);
        }
        public bool _NavigateToPreviousTab()
        {
            // Depends on _NavigateToTabOnIndex rejecting -1 when the first tab is active.
            return _NavigateToTabOnIndex(_SelectedTabIndex - 1);
        }
        /// <summary>
        /// Runs on the worker thread. The argument array must match what Sign passes to
        /// RunWorkerAsync: [0] is the MultipleSigning, [1] is the "no signing-book record" flag.
        /// The same MultipleSigning is returned through e.Result for RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.DoEvents();
            Object[] arguments = (Object[])e.Argument;
            MultipleSigning multiSigning = (MultipleSigning)arguments[0];
            // The GUI setter gets the worker, the signer certificate configuration, _CACertPhase
            // and the no-record flag from the argument array.
            MultipleSigningDefaultGUISetter guiSetter =
                    new MultipleSigningDefaultGUISetter(
                        multiSigning,
                        backgroundWorker1,
                        signatureSettings._SignConfig.SignerCertificate,
                        _CACertPhase,
                        (bool)arguments[1]);


            // Any exception thrown here ends DoWork, and the BackgroundWorker hands it to
            // RunWorkerCompleted as e.Error.
            guiSetter.SetAndRunMultipleSigning();
            e.Result = multiSigning;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the file path that MultipleSigningProgressChanged passes to
            // ReportProgress, so it must stay a string.
            signProgressPanel1._Action = (string)e.UserState;
            // The percentage comes straight from MultipleSigningProgressEventArgs.Percent, through
            // ReportProgress.
            signProgressPanel1._ProgressValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread. On error the settings view is restored and the action is reported
        /// as unsuccessful. Cancellation and normal completion both report success, and the
        /// progress view stays shown.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reset first so that every exit path below leaves the default cursor.
            Cursor = Cursors.Default;
            if (e.Error != null)
            {
                Log.Error(e.Error);
                // The message includes the full exception text, stack trace included, not just the
                // message.
                MessageBox.Show("Při podepisování nastala chyba: " + e.Error.ToString(),
                    "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                signProgressPanel1.Visible = false;
                signatureSettings.Visible = true;
                pnlHeaderPanel2.Visible = true;
                OnActionCompleted(this, new ActionEventArgs(false, string.Empty));
                return;
            }
            // Error and Cancelled are checked before e.Result is read, because reading Result
            // throws when either one is set.
            if (e.Cancelled)
            {
                MessageBox.Show("Operace zrušena uživatelem!",
                    "Průvodce podepisováním souborů", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                OnActionCompleted(this, new ActionEventArgs(true, string.Empty));
                return;
            }
            // DoWork stored the same MultipleSigning it received, so IsOverallOK reflects the run
            // that just finished.
            MultipleSigning multipleSigning = (MultipleSigning)e.Result;
            string caption = "Průvodce podepisováním souborů";
            // A partial failure still counts as a completed action. The per-file results are only
            // pointed to in the signing book.
            if (multipleSigning.IsOverallOK)
            {
                MessageBox.Show("Podepisování dokončeno!", caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Ne vše se podařilo úspěšně podepsat. Podrobnosti najdete v podpisové knize.", caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            OnActionCompleted(this, new ActionEventArgs(true, string.Empty));
        }
        /// <summary>
        /// Forwards signing progress to the worker so the UI update happens on the UI thread.
        /// </summary>
        private void MultipleSigningProgressChanged(object sender, MultipleSigningProgressEventArgs e)
        {
            // ReportProgress works here because the designer sets WorkerReportsProgress to true,
            // and it raises ProgressChanged on the thread that started the worker.
            backgroundWorker1.ReportProgress(e.Percent, e.FilePath);
        }
        /// <summary>
        /// Returns an empty string once signing has started in the background. Otherwise it returns
        /// the message to show the user. The last directory is saved before any validation, so it
        /// persists even when validation fails.
        /// </summary>
        public string Sign()
        {
            // Save runs before any check, so Sign needs the main form instance and its user
            // configuration.
            SMainForm._Instance._ConfigUser.ModuleSignWizardLastDirectory = listView1._LastDirectory;
            SMainForm._Instance._ConfigUser.Save();
            ConfigUser configUser = SMainForm._Instance._ConfigUser;
            SignatureConfig signatureConfig = signatureSettings._SignConfig;
            // An empty thumbprint means no certificate is selected, and the lookup below is never
            // attempted.
            if (string.IsNullOrEmpty(signatureConfig.SignerCertificate.CurrentCertThumbprint))
            {
                return "Není vybrán certifikát pro podpis!";
            }
            // The survey-record mode needs an existing destination folder, unless the source
            // folder is used as the destination. It also needs a timestamp server URL.
            if (_signForCUZK)
            {
                // When CUZKUseSourceFolderAsDestination is true, both folder checks are skipped
                // and an empty path is allowed.
                if (!signatureConfig.FilePathsConfig.CUZKUseSourceFolderAsDestination &&
                    string.IsNullOrEmpty(signatureConfig.FilePathsConfig.CUZKDestinationFolderPath))
                {
                    return "Není vybrána výstupní složka pro ZPMZ!";
                }
                if (!signatureConfig.FilePathsConfig.CUZKUseSourceFolderAsDestination &&
                    !System.IO.Directory.Exists(signatureConfig.FilePathsConfig.CUZKDestinationFolderPath))
                {
                    return "Výstupní složka pro ZPMZ neexistuje!";
                }
                // A configured timestamp with an empty server URL is rejected just like a missing
                // one.
                if (!signatureConfig.Timestamp.HasValue || string.IsNullOrEmpty(signatureConfig.Timestamp.Value.TimestampAuthorityServerURL))
                {
                    return "Není nastaveno časové razítko pro ZPMZ!";
                }
            }
            
            // The certificate is looked up in the local store by thumbprint, only to check its
            // validity period.
            TElX509Certificate secPackTSCert = CertUtils.GetTElX509StoreCertificate(
                CertSource.LocalStor,
                signatureConfig.SignerCertificate.CurrentCertThumbprint,
                null,
                null);

            // Signing with a certificate outside its validity period is refused. The details are
            // logged and a short message is returned.
            if (!CertUtils.IsCertTimeValid(secPackTSCert))
            {
                Log.Info(string.Format("Časová platnost certifikátu vypršela! CommonName: {0} ValidFrom: {1} ValidTo: {2} Thumbprint: {3}",
                    secPackTSCert.SubjectName.CommonName, secPackTSCert.ValidFrom, secPackTSCert.ValidTo, Cert.GetCertThumbprint(secPackTSCert)), false);
                return "Časová platnost certifikátu vypršela!";
            }
            // Does nothing when no files are selected. The panel is then switched to the progress
            // view on the current tab.
            _NavigateToNextTab();
            // The progress view replaces the settings view before the worker starts.
            // RunWorkerCompleted switches back only on error.
            signProgressPanel1.Visible = true;
            signatureSettings.Visible = false;
            pnlHeaderPanel2.Visible = false;
            // _SignatureConfig stays null until a signing run gets this far.
            m_SignatureConfig = signatureConfig;
            // Passes two forms of the same store certificate to MultipleSigning: an SBX509
            // TElX509Certificate and a certificate from GetX509StoreCertificate.
            TElX509Certificate elX509Certificate = CertUtils.GetTElX509StoreCertificate(CertSource.LocalStor, signatureConfig.SignerCertificate.CurrentCertThumbprint, null, null);
            // The folder and the CUZK number are passed only in CUZK mode, otherwise null. The
            // per-file timestamp flags follow the order of the selected files. For example, files
            // [a, b, c] with _UseTimestampItems {b} give [false, true, false], and null items give
            // null.
            MultipleSigning signing = new MultipleSigning(
                elX509Certificate.SubjectName.CommonName,
                SMainForm._Instance._LoggedUser.UserGuid,
                SMainForm._Instance._LoggedUser.Login,
                tbDescription.Value,
                chkConvertToPDF.Value,
                chkConvertToPDFA.Value,
                _signForCUZK ? listView1._SelectedFolder : null,
                _signForCUZK ? tbCUZKNumber.Value : null,
                signatureConfig.PDFSignature.EncryptSignedPDF,
                listView1._SelectedFiles.ToArray(),
                listView1._UseTimestampItems == null ? null : listView1._SelectedFiles.ConvertAll(c => listView1._UseTimestampItems.Contains(c)).ToArray(),
                elX509Certificate,
                CertUtils.GetX509StoreCertificate(CertSource.LocalStor, signatureConfig.SignerCertificate.CurrentCertThumbprint, null, null),
                SMainForm._Instance._ConfigUser.Config.Misc.TimeConfig,
                signatureConfig.XmlSignatureConfig,
                signatureConfig.ZfoSignature,
                signatureConfig.ISDOCSignatureConfig,
                signatureConfig.OOXMLSignatureConfig,
                signatureConfig.CommonSignatureConfig,
                signatureConfig.FilePathsConfig,
                signatureConfig.FileSignature,
                signatureConfig.PDFSignature,
                signatureConfig.Timestamp,
                configUser.Config.Conversion,
                configUser.Config.FileExtensions);

            // The view switch and m_SignatureConfig above take effect even if the worker is
            // already busy and this returns a message.
            if (!backgroundWorker1.IsBusy)
            {
                Cursor = Cursors.WaitCursor;
                // The "no record" flag travels as the second argument of the worker.
                backgroundWorker1.RunWorkerAsync(new object[]{signing, chkSignActionWithNoDbRecord.Value});
            }
            else
            {
                return "Operace probíhá!";
            }
            // The empty string tells the caller that signing has started. All other returns carry
            // a message to show.
            return string.Empty;
        }
        /// <summary>
        /// Adding, removing selected and removing all are delegated entirely to the list view's own
        /// actions.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            listView1._ActionAddDocuments();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            listView1._ActionDeleteAll();
        }

        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            listView1._ActionDelete();
        }

        /// <summary>
        /// Leaves the PDF column untouched when there is no main form, matching the constructor's
        /// early return.
        /// </summary>
        private void chkConvertToPDF_CheckStateChanged(object sender, EventArgs e)
        {
            if (SMainForm._Instance == null)
            {
                return;
            }
            // The PDF column follows the checkbox before availability is checked, so a rejected
            // check also hides the column again when the reset re-enters this handler.
            listView1._ShowPDFColumn = chkConvertToPDF.Value;
            if (chkConvertToPDF.Value && !ConfigUser.IsConvertorAvailable(SMainForm._Instance._ConfigUser.Config.Conversion))
            {
                // The dialog appears only after Load. This keeps the constructor's defaulting from
                // showing it. The checkbox is reset to false either way.
                if (m_IsLoaded)
                {
                    // PDFConversionType.None gets its own message, and any other unavailable
                    // convertor gets the generic one.
                    if (SMainForm._Instance._ConfigUser.Config.Conversion == PDFConversionType.None)
                    {
                        MessageBox.Show("Není vybrán PDF konvertor.", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("PDF konvertor není k dispozici.", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Re-entering this handler with a false value skips this branch, so the reset does
                // not loop.
                chkConvertToPDF.Value = false;
            }
        }
        /// <summary>
        /// Backing field for _SignatureConfig, assigned only in Sign.
        /// </summary>
        private SignatureConfig m_SignatureConfig;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SignatureConfig _SignatureConfig
        {
            get { return m_SignatureConfig; }
        }
        /// <summary>
        /// Defaults to false. Sign reads it to choose the CUZK checks and the extra MultipleSigning
        /// arguments.
        /// </summary>
        private bool _signForCUZK;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _SignForCUZK
        {
            // Requires a main form instance with user configuration, which is dereferenced below.
            // In survey-record mode the per-file timestamp column and the PDF column are hidden,
            // the list accepts folders only, and the timestamp checkbox is locked.
            set
            {
                // Stored first, because Sign reads the field later. Switching the mode off does
                // not undo the control changes made when it was switched on.
                _signForCUZK = value;
                if (value)
                {
                    // These controls are changed only when the mode is switched on.
                    SetControlsAppearanceForCUZK();
                    signatureSettings.SetControlsVisibilityForCUZK();
                }
                // Runs for both values, so these list settings always match the current mode.
                listView1._ShowUseTimestamps = !value;
                // Files added to the list get the configured timestamp default.
                listView1._UseTimestampsImplicitValue = SMainForm._Instance._ConfigUser.Config.Signature.Timestamp.HasValue &&
                    SMainForm._Instance._ConfigUser.Config.Signature.Timestamp.Value.UseTimestamp;
                listView1._ShowPDFColumn = !value;
                listView1.FolderOnly = value;
                chkUseTimestamp.Enabled = !value;
            }
        }

        /// <summary>
        /// With no signing-book record, the action description has no use, so its editor is
        /// disabled.
        /// </summary>
        private void chkSignActionWithNoDbRecord_CheckStateChanged(object sender, EventArgs e)
        {
            // Sign still passes tbDescription.Value to MultipleSigning while the editor is
            // disabled.
            tbDescription.Enabled = !chkSignActionWithNoDbRecord.Value;
        }

        private void WizardNewSignPanel_Load(object sender, EventArgs e)
        {
            // Marks that the panel is shown, so later convertor errors can be reported to the
            // user.
            m_IsLoaded = true;
        }

        /// <summary>
        /// False until the Load event fires. chkConvertToPDF_CheckStateChanged reads it to decide
        /// whether to show its dialog.
        /// </summary>
        private bool m_IsLoaded;
        /// <summary>
        /// Hides the remove buttons and both PDF checkboxes and shows the CUZK number editor.
        /// Nothing in this panel restores them.
        /// </summary>
        void SetControlsAppearanceForCUZK()
        {
            btnDeleteSelected.Visible = false;
            btnDeleteAll.Visible = false;
            chkConvertToPDF.Visible = false;
            chkConvertToPDFA.Visible = false;
            tbCUZKNumber.Visible = true;
        }

        private void listView1_ListViewFilesCountChanged(object sender, ListView.ListViewFilesCountEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the timestamp request in the signature settings in step with this checkbox.
        /// </summary>
        private void chkUseTimestamp_CheckStateChanged(object sender, EventArgs e)
        {
            // Writes straight into a nested control of the settings panel, so that control must
            // exist after InitializeComponent.
            signatureSettings.timestampSignConfig1.chkTimestampRequest.Value = chkUseTimestamp.Value;
        }

        /// <summary>
        /// The components container is disposed only on explicit disposal, and the base call then
        /// disposes the child controls.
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
        /// Builds the two tabs: file selection with the list and options, and signing with the
        /// settings, header and progress panel stacked in one page. It also wires the worker and
        /// the checkbox event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkUseTimestamp = new SecurePack.Controls.CheckEditor();
            this.chkConvertToPDFA = new SecurePack.Controls.CheckEditor();
            this.tbCUZKNumber = new SecurePack.Controls.TextEditor();
            this.chkSignActionWithNoDbRecord = new SecurePack.Controls.CheckEditor();
            this.chkConvertToPDF = new SecurePack.Controls.CheckEditor();
            this.tbDescription = new SecurePack.Controls.TextEditor();
            this.pnlHeaderPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblHeaderText1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnDeleteAll = new SecurePack.Controls.UltraButton2();
            this.btnDeleteSelected = new SecurePack.Controls.UltraButton2();
            this.btnAdd = new SecurePack.Controls.UltraButton2();
            this.listView1 = new SecurePack.Controls.ListView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.signatureSettings = new SecurePack.Controls.Settings.SignatureSettingsTabPanel();
            this.pnlHeaderPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lblHeaderText2 = new Infragistics.Win.Misc.UltraLabel();
            this.signProgressPanel1 = new SecurePack.Controls.SignProgressPanel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ultraTabControl1 = new SecurePack.Controls.UltraTabControl2();
            this.ultraTabPageControl1.SuspendLayout();
            this.pnlHeaderPanel1.ClientArea.SuspendLayout();
            this.pnlHeaderPanel1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.pnlHeaderPanel2.ClientArea.SuspendLayout();
            this.pnlHeaderPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.chkUseTimestamp);
            this.ultraTabPageControl1.Controls.Add(this.chkConvertToPDFA);
            this.ultraTabPageControl1.Controls.Add(this.tbCUZKNumber);
            this.ultraTabPageControl1.Controls.Add(this.chkSignActionWithNoDbRecord);
            this.ultraTabPageControl1.Controls.Add(this.chkConvertToPDF);
            this.ultraTabPageControl1.Controls.Add(this.tbDescription);
            this.ultraTabPageControl1.Controls.Add(this.pnlHeaderPanel1);
            this.ultraTabPageControl1.Controls.Add(this.btnDeleteAll);
            this.ultraTabPageControl1.Controls.Add(this.btnDeleteSelected);
            this.ultraTabPageControl1.Controls.Add(this.btnAdd);
            this.ultraTabPageControl1.Controls.Add(this.listView1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(797, 547);
            // 
            // chkUseTimestamp
            // 
            this.chkUseTimestamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUseTimestamp.BackColor = System.Drawing.Color.Transparent;
            this.chkUseTimestamp.ControlHeight = 21;
            this.chkUseTimestamp.ControlWidth = 349;
            this.chkUseTimestamp.LabelText = "Přidat časové razítko";
            this.chkUseTimestamp.Location = new System.Drawing.Point(436, 447);
            this.chkUseTimestamp.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkUseTimestamp.Name = "chkUseTimestamp";
            this.chkUseTimestamp.Size = new System.Drawing.Size(349, 21);
            this.chkUseTimestamp.TabIndex = 15;
            this.chkUseTimestamp.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkUseTimestamp_CheckStateChanged);
            // 
            // chkConvertToPDFA
            // 
            this.chkConvertToPDFA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkConvertToPDFA.BackColor = System.Drawing.Color.Transparent;
            this.chkConvertToPDFA.ControlHeight = 21;
            this.chkConvertToPDFA.ControlWidth = 349;
            this.chkConvertToPDFA.LabelText = "Konvertovat PDF do PDF/A-2a";
            this.chkConvertToPDFA.Location = new System.Drawing.Point(436, 420);
            this.chkConvertToPDFA.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkConvertToPDFA.Name = "chkConvertToPDFA";
            this.chkConvertToPDFA.Size = new System.Drawing.Size(349, 21);
            this.chkConvertToPDFA.TabIndex = 14;
            // 
            // tbCUZKNumber
            // 
            this.tbCUZKNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCUZKNumber.BackColor = System.Drawing.Color.Transparent;
            this.tbCUZKNumber.ControlHeight = 21;
            this.tbCUZKNumber.ControlWidth = 446;
            this.tbCUZKNumber.LabelText = "Číslo z evidence ověřovaných výsledků:";
            this.tbCUZKNumber.LabelWidth = 230;
            this.tbCUZKNumber.Location = new System.Drawing.Point(3, 474);
            this.tbCUZKNumber.Name = "tbCUZKNumber";
            this.tbCUZKNumber.PasswordChar = '\0';
            this.tbCUZKNumber.Size = new System.Drawing.Size(446, 21);
            this.tbCUZKNumber.TabIndex = 13;
            this.tbCUZKNumber.Visible = false;
            // 
            // chkSignActionWithNoDbRecord
            // 
            this.chkSignActionWithNoDbRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSignActionWithNoDbRecord.BackColor = System.Drawing.Color.Transparent;
            this.chkSignActionWithNoDbRecord.ControlHeight = 21;
            this.chkSignActionWithNoDbRecord.ControlWidth = 417;
            this.chkSignActionWithNoDbRecord.LabelText = "Neukládat záznam o akci do podpisové knihy";
            this.chkSignActionWithNoDbRecord.Location = new System.Drawing.Point(3, 447);
            this.chkSignActionWithNoDbRecord.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkSignActionWithNoDbRecord.Name = "chkSignActionWithNoDbRecord";
            this.chkSignActionWithNoDbRecord.Size = new System.Drawing.Size(417, 21);
            this.chkSignActionWithNoDbRecord.TabIndex = 12;
            this.chkSignActionWithNoDbRecord.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkSignActionWithNoDbRecord_CheckStateChanged);
            // 
            // chkConvertToPDF
            // 
            this.chkConvertToPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkConvertToPDF.BackColor = System.Drawing.Color.Transparent;
            this.chkConvertToPDF.ControlHeight = 21;
            this.chkConvertToPDF.ControlWidth = 417;
            this.chkConvertToPDF.LabelText = "Konvertovat podporované typy souborů do formátu PDF";
            this.chkConvertToPDF.Location = new System.Drawing.Point(3, 420);
            this.chkConvertToPDF.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkConvertToPDF.Name = "chkConvertToPDF";
            this.chkConvertToPDF.Size = new System.Drawing.Size(417, 21);
            this.chkConvertToPDF.TabIndex = 11;
            this.chkConvertToPDF.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkConvertToPDF_CheckStateChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.BackColor = System.Drawing.Color.Transparent;
            this.tbDescription.ControlWidth = 695;
            this.tbDescription.HorizontalOrientation = false;
            this.tbDescription.LabelText = "Popis podpisové akce:";
            this.tbDescription.LabelWidth = 120;
            this.tbDescription.Location = new System.Drawing.Point(3, 499);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.PasswordChar = '\0';
            this.tbDescription.Size = new System.Drawing.Size(695, 43);
            this.tbDescription.TabIndex = 10;
            // 
            // pnlHeaderPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.pnlHeaderPanel1.Appearance = appearance1;
            this.pnlHeaderPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnlHeaderPanel1.ClientArea
            // 
            this.pnlHeaderPanel1.ClientArea.Controls.Add(this.lblHeaderText1);
            this.pnlHeaderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderPanel1.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderPanel1.Name = "pnlHeaderPanel1";
            this.pnlHeaderPanel1.Size = new System.Drawing.Size(797, 70);
            this.pnlHeaderPanel1.TabIndex = 9;
            // 
            // lblHeaderText1
            // 
            this.lblHeaderText1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.lblHeaderText1.Appearance = appearance2;
            this.lblHeaderText1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHeaderText1.Location = new System.Drawing.Point(14, 3);
            this.lblHeaderText1.Name = "lblHeaderText1";
            this.lblHeaderText1.Size = new System.Drawing.Size(780, 64);
            this.lblHeaderText1.TabIndex = 0;
            this.lblHeaderText1.Text = "Výběr souborů k podepsání...";
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToolbarButton;
            this.btnDeleteAll.Location = new System.Drawing.Point(704, 170);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(90, 30);
            this.btnDeleteAll.TabIndex = 8;
            this.btnDeleteAll.Text = "Odebrat vše";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSelected.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToolbarButton;
            this.btnDeleteSelected.Location = new System.Drawing.Point(704, 134);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(90, 30);
            this.btnDeleteSelected.TabIndex = 7;
            this.btnDeleteSelected.Text = "Odebrat";
            this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005ToolbarButton;
            this.btnAdd.Location = new System.Drawing.Point(704, 76);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 30);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Přidat";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Location = new System.Drawing.Point(3, 76);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(695, 338);
            this.listView1.TabIndex = 3;
            this.listView1.UseGlobalShellList = true;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.signatureSettings);
            this.ultraTabPageControl2.Controls.Add(this.pnlHeaderPanel2);
            this.ultraTabPageControl2.Controls.Add(this.signProgressPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(797, 547);
            // 
            // signatureSettings
            // 
            this.signatureSettings.BackColor = System.Drawing.Color.Transparent;
            this.signatureSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signatureSettings.Location = new System.Drawing.Point(0, 70);
            this.signatureSettings.Margin = new System.Windows.Forms.Padding(4);
            this.signatureSettings.Name = "signatureSettings";
            this.signatureSettings.Size = new System.Drawing.Size(797, 477);
            this.signatureSettings.TabIndex = 11;
            // 
            // pnlHeaderPanel2
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.pnlHeaderPanel2.Appearance = appearance3;
            this.pnlHeaderPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnlHeaderPanel2.ClientArea
            // 
            this.pnlHeaderPanel2.ClientArea.Controls.Add(this.lblHeaderText2);
            this.pnlHeaderPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderPanel2.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderPanel2.Name = "pnlHeaderPanel2";
            this.pnlHeaderPanel2.Size = new System.Drawing.Size(797, 70);
            this.pnlHeaderPanel2.TabIndex = 10;
            // 
            // lblHeaderText2
            // 
            this.lblHeaderText2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.lblHeaderText2.Appearance = appearance4;
            this.lblHeaderText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHeaderText2.Location = new System.Drawing.Point(14, 3);
            this.lblHeaderText2.Name = "lblHeaderText2";
            this.lblHeaderText2.Size = new System.Drawing.Size(780, 64);
            this.lblHeaderText2.TabIndex = 1;
            this.lblHeaderText2.Text = "Nastavení parametrů podpisu...";
            // 
            // signProgressPanel1
            // 
            this.signProgressPanel1.BackColor = System.Drawing.Color.Transparent;
            this.signProgressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signProgressPanel1.Location = new System.Drawing.Point(0, 0);
            this.signProgressPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.signProgressPanel1.MinimumSize = new System.Drawing.Size(250, 100);
            this.signProgressPanel1.Name = "signProgressPanel1";
            this.signProgressPanel1.Size = new System.Drawing.Size(797, 547);
            this.signProgressPanel1.TabIndex = 12;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(799, 570);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Výběr souborů";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Podepsání";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(797, 547);
            // 
            // WizardNewSignPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "WizardNewSignPanel";
            this.Size = new System.Drawing.Size(799, 570);
            this.Load += new System.EventHandler(this.WizardNewSignPanel_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.pnlHeaderPanel1.ClientArea.ResumeLayout(false);
            this.pnlHeaderPanel1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.pnlHeaderPanel2.ClientArea.ResumeLayout(false);
            this.pnlHeaderPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Holds the selected files, the last directory and the per-file timestamp choices that
        /// Sign reads.
        /// </summary>
        private ListView listView1;
        private Infragistics.Win.Misc.UltraPanel pnlHeaderPanel1;
        private Infragistics.Win.Misc.UltraPanel pnlHeaderPanel2;
        private Infragistics.Win.Misc.UltraLabel lblHeaderText1;
        private Infragistics.Win.Misc.UltraLabel lblHeaderText2;
        /// <summary>
        /// Source of the SignatureConfig that Sign validates and the worker's GUI setter reads.
        /// </summary>
        private Settings.SignatureSettingsTabPanel signatureSettings;
        private TextEditor tbDescription;
        private CheckEditor chkConvertToPDF;
        private CheckEditor chkSignActionWithNoDbRecord;
        /// <summary>
        /// Shares the second tab page with signatureSettings, and the code toggles visibility
        /// between them.
        /// </summary>
        private SignProgressPanel signProgressPanel1;
        private SecurePack.Controls.UltraTabControl2 ultraTabControl1;
        private UltraButton2 btnDeleteAll;
        private UltraButton2 btnDeleteSelected;
        private UltraButton2 btnAdd;
        /// <summary>
        /// Configured to report progress and support cancellation, and runs one signing at a time,
        /// as Sign checks IsBusy.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Hidden by the designer and shown only by SetControlsAppearanceForCUZK. Its value is
        /// passed to MultipleSigning only in CUZK mode.
        /// </summary>
        private TextEditor tbCUZKNumber;
        private CheckEditor chkConvertToPDFA;
        /// <summary>
        /// Disabled in CUZK mode, and kept in step with the timestamp request checkbox in the
        /// settings panel.
        /// </summary>
        private CheckEditor chkUseTimestamp;
    }
}
