using DBSqlLibrary;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using SBXML;
using SecurePack.Controls;
using SecurePack.Controls.Audits;
using SecurePack.Logic;
using static SecurePack.Logic.Audit;
using SecurePackCommon.Logging;
using SecurePackLibrary;
using SecurePackLibrary.Authorisation;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SecurePack.MainForms
{
    public partial class MainForm : SMainForm
    {
        /// <summary>
        /// Runs on a worker thread, so it must not touch form controls directly. All UI work is
        /// left to the completion handler, which runs back on the UI thread.
        /// </summary>
        private void hiddenBackgroudSigner_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.DoEvents();

            // The caller must pass object[] { MultipleSigning, BackgroundWorker }, in that order.
            // Any other shape makes these casts throw, and RunWorkerCompleted then receives the
            // error in e.Error.
            object[] params2 = (object[])e.Argument;

            BackgroundWorker worker = (BackgroundWorker)params2[1];
            MultipleSigning multipleSigning = (MultipleSigning)params2[0];

            // Uses the signer certificate from the user's saved configuration rather than one
            // picked in a dialog, because this signing runs hidden without a wizard.
            MultipleSigningDefaultGUISetter setter = new MultipleSigningDefaultGUISetter(multipleSigning, worker, _Instance._ConfigUser.Config.Signature.SignerCertificate, MultipleSigningDefaultGUISetter.CACertPhase.CCA, false);

            setter.SetAndRunMultipleSigning();

            // The same MultipleSigning instance is handed back so that the completion handler can
            // read IsOverallOK after the run.
            e.Result = multipleSigning;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. The finally block disposes the worker and sets the
        /// field to null on every path, including error and cancel, which marks that no hidden
        /// signing is active any more.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress form is closed before any message box appears, so the message is
                // not hidden behind it.
                signingIsRunningForm.Close();
                signingIsRunningForm.Dispose();
                this.Cursor = Cursors.Default;

                // Error is checked before Cancelled and before e.Result. Reading e.Result when the
                // worker failed would rethrow the worker's exception.
                if (e.Error != null)
                {
                    Log.Error(e.Error);
                    MessageBox.Show("Při podepisování nastala chyba: " + e.Error.ToString(), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (e.Cancelled)
                {
                    MessageBox.Show("Operace zrušena uživatelem!", "Průvodce podepisováním souborů", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                MultipleSigning MultipleSigning = (MultipleSigning)e.Result;

                string title = "Podepisování souborů";

                // When everything was signed, the application exits right away and the window is
                // never shown. Only a partial failure restores the window and shows the signing
                // book.
                if (MultipleSigning.IsOverallOK) //if signing was OK, we close the app
                    Application.Exit();
                else //otherwise reload signatures and inform the user
                {
                    // The window size is applied here because after a hidden run this is the point
                    // where the window first becomes relevant to the user.
                    SetLastMainFormWindowSize();
                    ReloadSignaturesGrid(_Instance._ConfigUser.Config.Signature);
                    MessageBox.Show("Ne vše se podařilo úspěšně podepsat. Záznam o chybě najdete v podpisové knize.", title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally
            {
                hiddenBackgroudSigner.Dispose();
                hiddenBackgroudSigner = null;
            }
        }

        /// <summary>
        /// With filenames null, the wizard starts empty. Otherwise it starts preloaded with files
        /// from the context menu. On both paths the wizard flags are reset only after the dialog
        /// closes, whatever its result.
        /// </summary>
        private void ActionSign(List<string> filenames, bool signForCUZK)
        {
            WizardAllowed = false;
            if (filenames == null)
            {
                using (WizardNewSignForm form = new WizardNewSignForm(signForCUZK))
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // The certificate grid is reloaded as well, because a signing run can add
                        // CA certificates. The current territory filter is kept.
                        ReloadSignaturesGrid(form._SignatureConfig);
                        NavigatorPanelInfo panelInfo = certManagementNavigatorPanel1._NavigatorPanelInfo;
                        ReloadCertificatesGrid(panelInfo.UseCustomTerritoryFiltering ? panelInfo.TerritoryCode : null);
                    }
                    WizardAllowed = true;
                    WizzardIsRunning = false;
                }
            }
            else//situace, kdy prišel požadavek z kontextového menu na konkrétní soubory
            {
                using (WizardNewSignForm form = new WizardNewSignForm(filenames, signForCUZK))
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        ReloadSignaturesGrid(form._SignatureConfig);
                        NavigatorPanelInfo panelInfo = certManagementNavigatorPanel1._NavigatorPanelInfo;
                        ReloadCertificatesGrid(panelInfo.UseCustomTerritoryFiltering ? panelInfo.TerritoryCode : null);
                    }
                    WizardAllowed = true;
                    WizzardIsRunning = false;
                }
            }
        }

        private void ActionConvert()
        {
            pdfConversionPanel1._Convert(SecurePackLibrary.ConversionToPdfLogic.ConversionType.PDF);
        }

        private void ActionConvertPdf1a()
        {
            pdfConversionPanel1._Convert(SecurePackLibrary.ConversionToPdfLogic.ConversionType.PDF_A1_B);
        }

        private void ActionLicence()
        {
            using (LicenceDialog licenceDialog = new LicenceDialog(false))
            {
                // This is cleared before the dialog opens, so the licence dialog treats the call
                // as coming from inside a logged-in session.
                Licence.beforeLogin = false;
                switch (licenceDialog.ShowDialog())
                {
                    case DialogResult.OK:
                        // The window title is refreshed only after the new licence has loaded, so
                        // it shows the loaded licence state.
                        Licence.Load(false);
                        SetWindowTitle();
                        break;
                    default:
                        break;
                }
            }
        }

        private void ActionUpdateCertificateOverview()
        {
            NavigatorPanelInfo panelInfo = certManagementNavigatorPanel1._NavigatorPanelInfo;
            ReloadCertificatesGrid(panelInfo.UseCustomTerritoryFiltering ? panelInfo.TerritoryCode : null);
        }

        private void ReloadVerificationsGrid()
        {
            List<MultipleVerification> mvdata = GetVerificationDataFromDB(_Instance._LoggedUser.UserGuid);

            // The navigator total always counts every record for the user, even when the grid
            // below shows only a date-filtered subset.
            verificationNavigatorPanel1._VerificationActionsTotal = mvdata.Count;

            NavigatorPanelInfo panelInfo = verificationNavigatorPanel1._NavigatorPanelInfo;

            // The comparison is on dates only, and both ends are inclusive. For example, DateFrom
            // = DateTo = one day shows every record from that whole day.
            if (panelInfo.UseCustomDateTimeRange)
                verificationPanel1._MultipleVerificationData = mvdata.Where(x => x.VerificationTime.Date >= panelInfo.DateFrom.Date && x.VerificationTime.Date <= panelInfo.DateTo.Date).ToList();
            else
                verificationPanel1._MultipleVerificationData = mvdata;
        }

        /// <summary>
        /// With a config given, that config temporarily replaces the user's signature config so the
        /// query uses its signer certificate, and the saved one is put back afterwards. Without a
        /// config, the certificate arguments are null.
        /// </summary>
        private void ReloadSignaturesGrid(SignatureConfig? signatureConfig)
        {
            ConfigUser configUser = _Instance._ConfigUser;

            MultipleSigning[] multipleSigningData;

            if (!signatureConfig.HasValue)
            {
                multipleSigningData = DBLibrary.DBOperations.SelectMultipleSigning(configUser.UserGuid, null, null,
                                                        configUser.Config.Misc.TimeConfig, configUser.Config.Signature.XmlSignatureConfig,
                                                        configUser.Config.Signature.ZfoSignature, configUser.Config.Signature.ISDOCSignatureConfig,
                                                        configUser.Config.Signature.OOXMLSignatureConfig, configUser.Config.Signature.CommonSignatureConfig,
                                                        configUser.Config.Signature.FilePathsConfig, configUser.Config.Signature.FileSignature,
                                                        configUser.Config.Signature.PDFSignature, configUser.Config.Signature.Timestamp, configUser.Config.Conversion,
                                                        default(FileExtensionsConfig));
            }
            else
            {
                SignatureConfig oldConfig = configUser.Config.Signature;

                // This change is visible on the shared user config until the restore below runs.
                // If the query throws, the restore is skipped and the passed config stays in
                // place.
                configUser.Config.Signature = signatureConfig.Value;

                multipleSigningData = DBLibrary.DBOperations.SelectMultipleSigning(configUser.UserGuid,
                                                        CertUtils.GetTElX509StoreCertificate(CertSource.x509Store, configUser.Config.Signature.SignerCertificate.CurrentCertThumbprint, null, null),
                                                        CertUtils.GetX509StoreCertificate(CertSource.x509Store, configUser.Config.Signature.SignerCertificate.CurrentCertThumbprint, null, null),
                                                        configUser.Config.Misc.TimeConfig, configUser.Config.Signature.XmlSignatureConfig,
                                                        configUser.Config.Signature.ZfoSignature, configUser.Config.Signature.ISDOCSignatureConfig,
                                                        configUser.Config.Signature.OOXMLSignatureConfig, configUser.Config.Signature.CommonSignatureConfig,
                                                        configUser.Config.Signature.FilePathsConfig, configUser.Config.Signature.FileSignature,
                                                        configUser.Config.Signature.PDFSignature, configUser.Config.Signature.Timestamp, configUser.Config.Conversion,
                                                        default(FileExtensionsConfig));

                configUser.Config.Signature = oldConfig;
            }

            // A null result is treated as an empty book, so the grid is cleared instead of keeping
            // stale rows.
            if (multipleSigningData == null)
            {
                signNavigatorPanel1._SignActionsTotal = 0;
                signPanel1._MultipleSigningData = new List<MultipleSigning>();
                return;
            }
            else
            {
                signNavigatorPanel1._SignActionsTotal = multipleSigningData.Length;

                NavigatorPanelInfo panelInfo = signNavigatorPanel1._NavigatorPanelInfo;

                if (panelInfo.UseCustomDateTimeRange)
                    signPanel1._MultipleSigningData = multipleSigningData.Where(x => x.SigningTime.Date >= panelInfo.DateFrom.Date && x.SigningTime.Date <= panelInfo.DateTo.Date).ToList();
                else
                    signPanel1._MultipleSigningData = multipleSigningData.ToList();

            }
        }

        private void ReloadCertificatesGrid()
        {
            ReloadCertificatesGrid(null);
        }

        private void ReloadCertificatesGrid(string territoryCode)
        {
            // true selects the built-in CA list. ReloadCustomCertificatesGrid passes false for the
            // user's own CA certificates.
            List<SBX509.TElX509Certificate> certs = DBLibrary.DBOperations.SelectCACerts(_Instance._LoggedUser.Login, true).ToList();

            certManagementNavigatorPanel1._CertificatesCountTotal = certs.Count;

            // A null or empty territory means no filter. Otherwise the certificate's subject
            // country must match, ignoring case. For example, "cz" matches "CZ".
            if (string.IsNullOrEmpty(territoryCode))
                certManagementPanel1._Certificates = certs;
            else
                certManagementPanel1._Certificates = certs.Where(x => x.SubjectName.Country.ToLower() == territoryCode.ToLower()).ToList();
        }

        private void ReloadCustomCertificatesGrid(string territoryCode)
        {
            List<SBX509.TElX509Certificate> certs = DBLibrary.DBOperations.SelectCACerts(_Instance._LoggedUser.Login, false).ToList();

            customCertManagementNavigatorPanel1._CertificatesCountTotal = certs.Count;

            if (string.IsNullOrEmpty(territoryCode))
                customCertManagementPanel1._Certificates = certs;
            else
                customCertManagementPanel1._Certificates = certs.Where(x => x.SubjectName.Country.ToLower() == territoryCode.ToLower()).ToList();
        }

        private void ReloadCertificationManagementGrid()
        {
            certManagement.LoadCerts();
        }

        private void ActionVerify()
        {
            ActionVerify(null);
        }

        private void ActionCreateAudit()
        {
            using (WizardNewAuditForm wnaf = new WizardNewAuditForm())
            {
                if (wnaf.ShowDialog() == DialogResult.OK)
                {
                    auditsPanel.UpdateAssignedAuditsGrid();
                    auditsPanel.UpdateCreatedAuditsGrid();
                }
            }
        }

        private void ActionShowAuditLog()
        {
            using (AuditLogOverviewForm alof = new AuditLogOverviewForm())
            {
                alof.ShowDialog();
            }
        }

        private void ActionShowEditAuditUsers()
        {
            auditsPanel.createdAuditsPanel1.ProcessEditActiveAuditUsers();
        }

        private void ActionShowAddAuditFiles()
        {
            auditsPanel.createdAuditsPanel1.ProcessAddActiveAuditFiles();
        }

        private void ActionShowSendAuditEmail()
        {
            auditsPanel.createdAuditsPanel1.ProcessSendActiveAuditEmail();
        }

        private void ActionRemoveAuditFile()
        {
            AuditFile af = auditsPanel.createdAuditsPanel1.GetActiveAuditFile();

            // The user confirms before the file is removed. The default button is Yes. Both grids
            // are refreshed because one file can appear in more than one view.
            if (MessageBox.Show("Odstranit soubor " + af.Name + af.Extension + " z dokumentů k podpisu?", "Odstranit soubor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                AuditsOperations.RemoveAuditFile(af.UniqueID);
                auditsPanel.RefreshAuditGrids();
            }
        }

        private void ActionRemoveAudit()
        {
            Audit a = auditsPanel.createdAuditsPanel1.GetActiveAudit();
            if (MessageBox.Show("Odstranit dokumenty " + a.Title + "?", "Odstranění dokumentů", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                AuditsOperations.RemoveAudit(a.UniqueID);
                auditsPanel.RefreshAuditGrids();
            }
        }

        private void ActionSaveAllAuditFiles()
        {
            auditsPanel.createdAuditsPanel1.ProcessSaveAllActiveAuditFiles();
        }

        /// <summary>
        /// The action goes to whichever audit list is currently shown, assigned or created.
        /// </summary>
        private void ActionSaveAuditFile()
        {
            if (auditsPanel.AssignedAuditsShown)
                auditsPanel.assignedAuditsPanel1.ProcessSaveActiveFile();
            else
                auditsPanel.createdAuditsPanel1.ProcessSaveActiveFile();
        }

        private void ActionOpenAuditFile()
        {
            if (auditsPanel.AssignedAuditsShown)
                auditsPanel.assignedAuditsPanel1.ProcessOpenActiveFile();
            else
                auditsPanel.createdAuditsPanel1.ProcessOpenActiveFile();
        }

        private void ActionVerify(List<string> filenames)
        {
            WizardAllowed = false;
            // The form is built outside the using statement so that one using statement covers
            // both constructors.
            WizardNewVerificationForm form = (filenames != null) ? new WizardNewVerificationForm(filenames) : new WizardNewVerificationForm();

            using (WizardNewVerificationForm wizardForm = form)
            {
                if (wizardForm.ShowDialog() == DialogResult.OK)
                {
                    List<MultipleVerification> mvdata = GetVerificationDataFromDB(_Instance._LoggedUser.UserGuid);

                    verificationNavigatorPanel1._VerificationActionsTotal = mvdata.Count();

                    NavigatorPanelInfo panelInfo = verificationNavigatorPanel1._NavigatorPanelInfo;

                    if (panelInfo.UseCustomDateTimeRange)
                        verificationPanel1._MultipleVerificationData = mvdata.Where(x => x.VerificationTime.Date >= panelInfo.DateFrom.Date && x.VerificationTime.Date <= panelInfo.DateTo.Date).ToList();
                    else
                        verificationPanel1._MultipleVerificationData = mvdata;

                    NavigatorPanelInfo panelInfoCert = certManagementNavigatorPanel1._NavigatorPanelInfo;
                    ReloadCertificatesGrid(panelInfoCert.UseCustomTerritoryFiltering ? panelInfoCert.TerritoryCode : null);
                }

                // These flags are reset whether the wizard ended with OK or Cancel, so a new
                // wizard can be started.
                WizardAllowed = true;
                WizzardIsRunning = false;
            }
        }

        private void ActionShowAboutDialog()
        {
            using (AboutDialogForm form = new AboutDialogForm())
            {
                form.ShowDialog();
            }
        }

        private void ActionShowErrorLog()
        {
            using (ErrorLogOverviewForm elof = new ErrorLogOverviewForm())
            {
                elof.ShowDialog();
            }
        }

        private void ActionShowSettingsEditForm()
        {
            using (SettingsEditForm settingsEditForm = new SettingsEditForm())
            {
                // Settings are reloaded after Cancel as well, so the panel reflects what is
                // stored. The conversion navigator reloads only after OK.
                if (settingsEditForm.ShowDialog() == DialogResult.OK)
                {
                    settingsPanel1._LoadSettings();
                    conversionToPdfNavigatorPanel1._LoadSettings();
                    return;
                }

                settingsPanel1._LoadSettings();
            }
        }

        private void ActivateExplorerGroup(string key)
        {
            // A null key selects the first group. An unknown key leaves the active group
            // unchanged.
            if (key == null) //activate first tab
            {
                MainExplorerBar.ActiveGroup = MainExplorerBar.Groups[0];
                return;
            }

            foreach (UltraExplorerBarGroup ueg in MainExplorerBar.Groups)
            {
                if (ueg.Key == key)
                {
                    MainExplorerBar.ActiveGroup = ueg;
                    break;
                }
            }
        }

        /// <summary>
        /// Every known group shows its own ribbon tab plus the common tab, and activates the
        /// matching main tab. A null or unlisted key throws, so a new explorer group needs a case
        /// here.
        /// </summary>
        private void ExplorerGroupActivated(string key)
        {
            if (key != null)
            {
                switch (key)
                {
                    case "groupVerification":
                        HandleRibbonTabs("ribbonTabVerification", "ribbonTabCommon", "ribbonTabVerification");
                        HandleMainTabControlTabs(MainTabControl, "tabVerification", true);
                        return;
                    case "groupSign":
                        HandleRibbonTabs("ribbonTabSign", "ribbonTabCommon", "ribbonTabSign");
                        HandleMainTabControlTabs(MainTabControl, "tabSign", true);
                        return;
                    case "groupAudits":
                        HandleRibbonTabs("ribbonTabAudits", "ribbonTabCommon", "ribbonTabAudits");
                        HandleMainTabControlTabs(MainTabControl, "tabAudits", true);
                        return;
                    case "groupSettings":
                        HandleRibbonTabs("ribbonTabSettings", "ribbonTabCommon", "ribbonTabSettings");
                        HandleMainTabControlTabs(MainTabControl, "tabSettings", true);
                        return;
                    case "groupPdf":
                        HandleRibbonTabs("ribbonTabPdf", "ribbonTabCommon", "ribbonTabPdf");
                        HandleMainTabControlTabs(MainTabControl, "tabPdf", true);
                        return;
                    case "groupCaManager":
                        HandleRibbonTabs("ribbonTabCaManager", "ribbonTabCommon", "ribbonTabCaManager");
                        HandleMainTabControlTabs(MainTabControl, "tabCaManager", true);
                        return;
                    case "groupCustomCaManager":
                        HandleRibbonTabs("ribbonTabCustomCaManager", "ribbonTabCommon", "ribbonTabCustomCaManager");
                        HandleMainTabControlTabs(MainTabControl, "tabCustomCaManager", true);
                        return;
                    case "groupAuthorizedConversion":
                        HandleRibbonTabs("ribbonTabAuthorizedConversion", "ribbonTabCommon", "ribbonTabAuthorizedConversion");
                        HandleMainTabControlTabs(MainTabControl, "tabAuthorizedConversion", true);
                        return;
                    case "groupCertificationManagement":
                        HandleRibbonTabs("ribbonTabCertificationManagement", "ribbonTabCommon", "ribbonTabCertificationManagement");
                        HandleMainTabControlTabs(MainTabControl, "tabCertificationManagement", true);
                        return;
                }
            }

            throw new Exception("UnknownExplorerBarGroupException");
        }

        private void HandleMainTabControlTabs(UltraTabControl control, string key, bool activate)
        {
            // The tab is selected before the activate branch, so a call with activate false still
            // selects it.
            control.Tabs[key].Selected = true;

            if (activate)
            {
                control.Tabs[key].Active = true;
                control.Tabs[key].Selected = true;
            }
        }

        private void HandleRibbonTabs(string selectTabKey, params string[] visibleTabKeys)
        {
            // BeginUpdate and EndUpdate wrap the visibility changes so the ribbon repaints once.
            // The finally block ensures EndUpdate runs even if a tab key is missing.
            MainToolbarsManager.BeginUpdate();

            try
            {
                foreach (RibbonTab rt in MainToolbarsManager.Ribbon.Tabs)
                {
                    if (visibleTabKeys.Contains(rt.Key))
                        rt.Visible = true;
                    else
                        rt.Visible = false;
                }

                MainToolbarsManager.Ribbon.SelectedTab = MainToolbarsManager.Ribbon.Tabs[selectTabKey];

                // The tab being selected is made visible even when it was not listed among the
                // visible keys.
                if (!MainToolbarsManager.Ribbon.SelectedTab.Visible)
                    MainToolbarsManager.Ribbon.SelectedTab.Visible = true;
            }
            finally
            {
                MainToolbarsManager.EndUpdate(true);
            }
        }

        private void MainExplorerBar_ActiveGroupChanged(object sender, GroupEventArgs e)
        {
            ExplorerGroupActivated(e.Group.Key);
        }

        private void ActionExitApplication(bool confirm)
        {
            if (confirm)//if user click the X button - confirm = true, if ESC is pressed, confirm = false (no need to show confirmation that he wants to shut down)
            {
                if (MessageBox.Show("Přejete si ukončit aplikaci?", "Ukončení aplikace", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return;
            }

            Application.Exit();
        }

        /// <summary>
        /// The application exits and the same executable is started again with "wait". Because
        /// auto-login is read again at start, this path returns to the login flow.
        /// </summary>
        private void ActionLogout()
        {
            Application.Exit();
            Process.Start(Application.ExecutablePath, "wait");
        }

        private void ActionExitApplication(bool confirm, FormClosingEventArgs e)
        {
            // Only a close by the user asks for confirmation and saves settings. Closes for other
            // reasons, such as Windows shutdown, pass through without saving.
            if (e.CloseReason == CloseReason.UserClosing) //only when the user closes the window
            {
                if (confirm)//if user click the X button - confirm = true, if ESC is pressed, confirm = false (no need to show confirmation that he wants to shut down)
                {
                    if (MessageBox.Show("Přejete si ukončit aplikaci?", "Ukončení aplikace", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // Settings are saved before Application.Exit, while the window still has its
                // current size, position and grid layout.
                SaveGUISettings();

                Application.Exit();
            }
        }

        private void ActionShowHelp()
        {
            // The manual is looked up next to the executable, not in the working directory.
            string filename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manual.pdf");

            if (!File.Exists(filename))
            {
                MessageBox.Show("Nápověda není k dispozici! Soubor s nápovědou nebyl nalezen!", "Nápověda", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The PDF opens in the program associated with PDF files; a failure to start it is
                // reported below.
                Logic.ShellFunctions.Open(filename);
            }
            catch
            {
                MessageBox.Show("Nápověda není k dispozici! Soubor s nápovědou se nepodařilo otevřít!", "Nápověda", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Login()
        {
            string autoLoggingUserGuid = SecurePack.Logic.UsersOperations.GetAutoLoggingUserGuid();

            User user = null;

            if (autoLoggingUserGuid != null)
                user = SecurePack.Logic.UsersOperations.FindUserByGuid(autoLoggingUserGuid);

            // An auto-login user is used only if that user still exists and is not blocked.
            // Otherwise the login dialog is shown, and cancelling it ends the process.
            if (user == null || user.IsBlocked)//automatic login user does not exist or the user is blocked -> we have to log in manually
            {
                using (LoginDialog loginDialog = new LoginDialog())
                {
                    loginDialog.ShowHelpRequest += new EventHandler<EventArgs>(LoginDialogShowHelpRequest);
                    DialogResult loginDialogResult = loginDialog.ShowDialog();
                    // The handler is removed after the dialog closes, before the dialog is
                    // disposed.
                    loginDialog.ShowHelpRequest -= new EventHandler<EventArgs>(LoginDialogShowHelpRequest);

                    if (loginDialogResult == DialogResult.OK)
                        user = loginDialog.UserToLog;
                    else
                        Environment.Exit(0);
                }
            }

            // The user guid is set on the error log only after login, so later errors are recorded
            // against this user.
            _Instance._LoggedUser = user; //login completed
            Log.SetUserGuidForLog(user.UserGuid); //set user guid to error log
        }

        private void LoginDialogShowHelpRequest(object sender, EventArgs e)
        {
            ActionShowHelp();
        }

        private void TweakUI()
        {
            MainTabControl.Style = UltraTabControlStyle.Office2010;

            MainExplorerBar.CreationFilter = new DisabledQuickCustomizeButtonCreationFilter();
        }

        private void SetLastMainFormWindowSize()
        {
            // StartMaximized wins over any saved size. A saved size of 0 by 0 means nothing was
            // stored yet, so the designer size is kept.
            if (_Instance._ConfigUser.Config.Misc.StartMaximized)
            {
                WindowState = FormWindowState.Maximized;
                return;
            }

            WindowState = FormWindowState.Normal;

            if (_Instance._ConfigUser.MainFormWindowWidth == 0 && _Instance._ConfigUser.MainFormWindowHeight == 0)
                return;

            Size = new Size(_Instance._ConfigUser.MainFormWindowWidth, _Instance._ConfigUser.MainFormWindowHeight);

            if (_Instance._ConfigUser.MainFormWindowMaximized)
                WindowState = FormWindowState.Maximized;
        }

        private void SetLastMainFormWindowLocation()
        {
            // Must run after SetLastMainFormWindowSize, because it reads the WindowState set
            // there.
            if (WindowState == FormWindowState.Maximized)
            {
                StartPosition = FormStartPosition.CenterScreen;
                return;
            }

            // A saved position of (0,0) means nothing was stored, and the window is centred. It is
            // also centred when the saved rectangle would run past the primary screen's width or
            // height. For example, X = 1500 with width 800 on a 1920-pixel screen gives 2300, so
            // the window is centred.
            if (_Instance._ConfigUser.MainFormWindowPositionX == 0 && _Instance._ConfigUser.MainFormWindowPositionY == 0 ||
                _Instance._ConfigUser.MainFormWindowPositionX + _Instance._ConfigUser.MainFormWindowWidth > Screen.PrimaryScreen.Bounds.Width ||
                _Instance._ConfigUser.MainFormWindowPositionY + _Instance._ConfigUser.MainFormWindowHeight > Screen.PrimaryScreen.Bounds.Height)
            {
                StartPosition = FormStartPosition.CenterScreen;
                return;
            }

            StartPosition = FormStartPosition.Manual;

            if (_Instance._ConfigUser.MainFormWindowPositionX < 0)
                _Instance._ConfigUser.MainFormWindowPositionX = 0;

            if (_Instance._ConfigUser.MainFormWindowPositionY < 0)
                _Instance._ConfigUser.MainFormWindowPositionY = 0;

            Location = new Point(_Instance._ConfigUser.MainFormWindowPositionX, _Instance._ConfigUser.MainFormWindowPositionY);
        }

        private void SaveGUISettings()
        {
            // Size is stored only in the normal state, so a maximized or minimized window does not
            // overwrite the saved normal size.
            if (WindowState == FormWindowState.Normal) //only when not maximized, because then we would save the size of the screen and not our actual size
            {
                _Instance._ConfigUser.MainFormWindowWidth = Width;
                _Instance._ConfigUser.MainFormWindowHeight = Height;
            }

            _Instance._ConfigUser.MainFormWindowMaximized = (WindowState == FormWindowState.Maximized);

            // Negative coordinates are clamped to 0 before they are stored, for example when the
            // window sits partly off to the left.
            _Instance._ConfigUser.MainFormWindowPositionX = Location.X >= 0 ? Location.X : 0;
            _Instance._ConfigUser.MainFormWindowPositionY = Location.Y >= 0 ? Location.Y : 0;

            _Instance._ConfigUser.SignBandsSettings = BandSerialization.GetBandsSettings(this.signPanel1.Bands);

            _Instance._ConfigUser.VerificationBandsSettings = BandSerialization.GetBandsSettings(verificationPanel1.Bands);

            // Only the first band of each conversion book grid is saved.
            _Instance._ConfigUser.AuthorisedConversionELBandsSettings = BandSerialization.GetBandsSettings(conversionBookEL.conversionBookGrid.DisplayLayout.Bands[0]);

            _Instance._ConfigUser.AuthorisedConversionLEBandsSettings = BandSerialization.GetBandsSettings(conversionBookLE.conversionBookGrid.DisplayLayout.Bands[0]);

            _Instance._ConfigUser.Save();
        }

        #region notifyicon

        private void itemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void itemRestore_Click(object sender, EventArgs e)
        {
            SetLastMainFormWindowSize();
        }

        private void itemExit_Click(object sender, EventArgs e)
        {
            ActionExitApplication(true);
        }

        private void itemLogout_Click(object sender, EventArgs e)
        {
            ActionLogout();
        }

        /// <summary>
        /// Restore is offered only while the window is minimized, and Minimize only while it is not
        /// minimized. Exit is always offered.
        /// </summary>
        private void NotifyIconMenu_Opening(object sender, CancelEventArgs e)
        {
            itemRestore.Visible = false;
            itemMinimize.Visible = false;
            itemExit.Visible = true;

            if (WindowState == FormWindowState.Minimized)
                itemRestore.Visible = true;

            if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)//if not minimized
                itemMinimize.Visible = true;
        }

        private void SecurePackNotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                SetLastMainFormWindowSize();
        }

        #endregion
    }
}
