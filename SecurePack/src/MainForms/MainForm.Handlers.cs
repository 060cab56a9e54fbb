using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SecurePack.Properties;
using SecurePack.Controls;
using Infragistics.Win.UltraWinGrid;
using Constants = SecurePackLibrary.Core.Constants;
using SecurePack.Controls.Forms;
using SecurePack.Controls.Verification;
using SecurePack.Controls.Sign;
using Infragistics.Win.UltraWinToolbars;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using SecurePackLibrary.Authorisation;
using Infragistics.Win.UltraWinStatusBar;
using System.ComponentModel;
using SecurePack.Controls.Audits;

namespace SecurePack.MainForms
{
    public partial class MainForm : SMainForm
    {
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // A fresh list for every drop, so names from an earlier drop are never signed or
            // verified again.
            m_DragAndDropFilenames = new List<string>();
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = (string[]) e.Data.GetData(DataFormats.FileDrop);
                if (files != null && files.Length > 0)
                {
                    foreach (var filename in files)
                    {
                        if (Directory.Exists(filename))
                        {
                            // It is directory
                            var dirFiles = Directory.GetFiles(filename).ToList();
                            // Directory.GetFiles without a search option lists only the top level,
                            // so files in subfolders are not added. An empty folder adds nothing,
                            // yet the drop still counts as successful.
                            foreach (var dirFile in dirFiles)
                                m_DragAndDropFilenames.Add(dirFile);
                        }
                        else
                            m_DragAndDropFilenames.Add(filename);
                    }
                    m_DragAndDropOk = true;
                }
                else
                {
                    m_DragAndDropOk = false;
                    m_DragAndDropFilenames = null;
                }
            }
            // The drop handler only collects names. Signing or verification starts later from the
            // timer tick, so this handler returns before any dialog opens.
            DragAndDropTimer.Enabled = true;
        }
        
        private void DragAndDropTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so that one drop triggers exactly one sign or verify action.
            DragAndDropTimer.Enabled = false;
            if (m_DragAndDropOk)
            {
                // Dropped files are also added to the shell files list before the action runs.
                _Instance.ShellFilesList.AddRange(m_DragAndDropFilenames);
                // Dropped files are verified only while the verification group is selected. Any
                // other group sends them to signing.
                if (MainExplorerBar.SelectedGroup.Key == "groupVerification")
                    ActionVerify(m_DragAndDropFilenames);
                else
                    ActionSign(m_DragAndDropFilenames, false);
            }
        }


        #region Signature & Verification databazove zaznamy handlers

        private List<MultipleSigning> GetSignatureDataFromDB(string userGuid)
        {
            // The all-users marker is handled first because it is not a real user and has no
            // config to load.
            if (userGuid == Constants.ALLUSERSGUID)
                return GetSignatureDataFromDBForAllUsers();

            var user = GetUserConfig(userGuid);
            // Rows are built with the chosen user's own settings, so each user's history uses that
            // user's time and signature configuration.
            return DBLibrary.DBOperations.SelectMultipleSigning(user.UserGuid, null, null, user.Config.Misc.TimeConfig, user.Config.Signature.XmlSignatureConfig, user.Config.Signature.ZfoSignature, user.Config.Signature.ISDOCSignatureConfig, user.Config.Signature.OOXMLSignatureConfig, user.Config.Signature.CommonSignatureConfig, user.Config.Signature.FilePathsConfig, user.Config.Signature.FileSignature, user.Config.Signature.PDFSignature, user.Config.Signature.Timestamp, user.Config.Conversion, user.Config.FileExtensions).ToList();
        }

        private List<MultipleSigning> GetSignatureDataFromDBForAllUsers()
        {
            var retVal = new List<MultipleSigning>();
            var users = Logic.UsersOperations.GetUsers().ToList();
            foreach (var user in users)
                retVal.AddRange(GetSignatureDataFromDB(user.UserGuid));
            // Results from every user are merged and sorted newest first. Order within a single
            // user's results is not kept once they are merged.
            return retVal.OrderByDescending(s => s.SigningTime).ToList();
        }

        private ConfigUser GetUserConfig(string userGuid)
        {
            // The logged-in user's config is already in memory and is used as is. Other users'
            // configs are loaded again on every call.
            return (userGuid == _Instance._LoggedUser.UserGuid) ? _Instance._ConfigUser : ConfigUser.Load(userGuid);
        }

        private void signPanel1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            // A null count means the grid reported no value, and the navigator keeps its last
            // number.
            if (e.VisibleItemsCount != null)
                signNavigatorPanel1._SignActionsActualView = (int)e.VisibleItemsCount;
        }

        private void signNavigatorPanel1_NavigatorPanelInfoUpdated(object sender, EventArgs e)
        {
            NavigatorPanelInfo info = signNavigatorPanel1._NavigatorPanelInfo;
            var data = this.GetSignatureDataFromDB(info.UserGuid);
            // The upper bound is the end of DateTo's day. For example, DateTo of 5 March gives 5
            // March 23:59:59, so records signed on 5 March are included.
            if (info.UseCustomDateTimeRange)
                signPanel1._MultipleSigningData = data.Where(x => x.SigningTime.Date >= info.DateFrom.Date && x.SigningTime.Date <= info.DateTo.Date.AddHours(23).AddMinutes(59).AddSeconds(59)).ToList();
            else
                signPanel1._MultipleSigningData = data;
        }

        private void verificationNavigatorPanel1_NavigatorPanelInfoUpdated(object sender, EventArgs e)
        {
            NavigatorPanelInfo info = verificationNavigatorPanel1._NavigatorPanelInfo;
            var data = this.GetVerificationDataFromDB(info.UserGuid);
            if (info.UseCustomDateTimeRange)
                verificationPanel1._MultipleVerificationData = data.Where(x => x.VerificationTime.Date >= info.DateFrom.Date && x.VerificationTime.Date <= info.DateTo.Date.AddHours(23).AddMinutes(59).AddSeconds(59)).ToList();
            else
                verificationPanel1._MultipleVerificationData = data;
        }

        private List<MultipleVerification> GetVerificationDataFromDB(string userGuid)
        {
            if (userGuid == Constants.ALLUSERSGUID)
                return GetVerificationDataFromDBForAllUsers();

            var user = GetUserConfig(userGuid);
            return DBLibrary.DBOperations.SelectMultipleVerifications(user.UserGuid, user.Config.Misc.TimeConfig, user.Config.FileExtensions).ToList();
        }

        private List<MultipleVerification> GetVerificationDataFromDBForAllUsers()
        {
            var retVal = new List<MultipleVerification>();
            var users = Logic.UsersOperations.GetUsers().ToList();
            foreach (var user in users)
                retVal.AddRange(GetVerificationDataFromDB(user.UserGuid));
            return retVal.OrderByDescending(s => s.VerificationTime).ToList();
        }

        private void verificationPanel1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            if (e.VisibleItemsCount != null)
                verificationNavigatorPanel1._VerificationActionsActualView = (int)e.VisibleItemsCount;
        }

        #endregion

        #region Cert. manag. panel events handlers

        private void certManagementPanel1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            if (e.VisibleItemsCount != null) certManagementNavigatorPanel1._CertificatesCountActualView = (int)e.VisibleItemsCount;
        }

        private void customCertManagementPanel1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            if (e.VisibleItemsCount != null) customCertManagementNavigatorPanel1._CertificatesCountActualView = (int)e.VisibleItemsCount;
        }

        private void certManagementNavigatorPanel1_NavigatorPanelInfoUpdated(object sender, EventArgs e)
        {
            NavigatorPanelInfo info = certManagementNavigatorPanel1._NavigatorPanelInfo;

            // Passing null shows all certificates. A territory code is passed only when territory
            // filtering is switched on.
            this.ReloadCertificatesGrid(info.UseCustomTerritoryFiltering ? info.TerritoryCode : null);
        }

        private void customCertManagementNavigatorPanel1_NavigatorPanelInfoUpdated(object sender, EventArgs e)
        {
            NavigatorPanelInfo info = customCertManagementNavigatorPanel1._NavigatorPanelInfo;
            this.ReloadCustomCertificatesGrid(info.UseCustomTerritoryFiltering ? info.TerritoryCode : null);
        }

        private void customCertManagementPanel1_DataChangedByUser(object sender, EventArgs e)
        {
            NavigatorPanelInfo info = customCertManagementNavigatorPanel1._NavigatorPanelInfo;
            // A user edit reloads the grid with the navigator's current filter, so the view stays
            // filtered after the change.
            this.ReloadCustomCertificatesGrid(info.UseCustomTerritoryFiltering ? info.TerritoryCode : null);
        }

        private void conversionToPdfNavigatorPanel1_NavigatorPanelInfoUpdated(object sender, EventArgs e)
        {
            pdfConversionPanel1._PDFConversionType = conversionToPdfNavigatorPanel1._PDFConversionType;
        }

        private void ApplicationArgsTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so the command-line action runs once per launch.
            this.ApplicationArgsTimer.Enabled = false;
            if (Utils.GetAppRunTypeFromAppArguments(m_Args) == Utils.AppRunType.ContextMenuSign || Utils.GetAppRunTypeFromAppArguments(m_Args) == Utils.AppRunType.ContextMenuVerify)
            {
                // ContextMenu
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                // A context-menu launch restores and activates the window so the sign or verify
                // dialog appears in front.
                Activate();
                // m_Args[1] is taken as the single file chosen from the context menu. The launch
                // therefore needs at least two arguments.
                if (Utils.GetAppRunTypeFromAppArguments(m_Args) == Utils.AppRunType.ContextMenuSign)
                    ActionSign(new List<string>() { m_Args[1] }, false);
                else if (Utils.GetAppRunTypeFromAppArguments(m_Args) == Utils.AppRunType.ContextMenuVerify)
                    ActionVerify(new List<string>() { m_Args[1] });
            }
            else if (Utils.GetAppRunTypeFromAppArguments(m_Args) == Utils.AppRunType.DragAndDrop)
            {
                // DragAndDrop action
                ActionHiddenSign(Utils.FilesAndDirsPaths2ExistingFilesOnlyPaths(Utils.GetFilePathsFromAppArguments()));
            }
        }

        private void certManagementPanel1_GridDataUpdateRequested(object sender, EventArgs e)
        {
            this.ActionUpdateCertificateOverview();
        }

        #endregion

        private void signPanel1_StartExportActionRequired(object sender, EventArgs e)
        {
            MessageBox.Show("Funkce není implementována!");
        }

        private void signPanel1_StartPrintActionRequired(object sender, EventArgs e)
        {
            MessageBox.Show("Funkce není implementována!");
        }

        private void signPanel1_StartSignWizardActionRequired(object sender, EventArgs e)
        {
            this.ActionSign();
        }

        private void verificationPanel1_StartExportActionRequired(object sender, EventArgs e)
        {
            MessageBox.Show("Funkce není implementována!");
        }

        private void verificationPanel1_StartPrintActionRequired(object sender, EventArgs e)
        {
            MessageBox.Show("Funkce není implementována!");
        }

        private void verificationPanel1_StartVerificationWizardActionRequired(object sender, EventArgs e)
        {
            this.ActionVerify();
        }

        private void InitialConfigTimer_Tick(object sender, EventArgs e)
        {
            this.InitialConfigTimer.Enabled = false;
            // The welcome prompt appears on every start until the user has saved the initial
            // settings. Answering No leaves that flag unset.
            if (!_Instance._ConfigUser.InitialConfigSavedByUser)
            {
                if (MessageBox.Show("Vítejte v aplikaci MeldeVik!" + "\n\n" + "Dříve než začnete s aplikací pracovat, doporučujeme provést nastavení několika základních parametrů..." + "\n\n" + "Přejete si nyní otevřít dialog s nastavením a nakonfigurovat aplikaci?", "Nastavení aplikace MeldeVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    this.ActionShowSettingsEditForm();
            }
        }

        private void LoadLicence()
        {
            Licence.Load(true);
        }

        private void PostSignumNewCertificateRequest()
        {
            var postSignumRequestForm = new PostSignumRequestForm(false);
            postSignumRequestForm.ShowDialog();
            // A request number exists only when the form completed a request. Only then is the
            // request recorded for the logged-in user with the current time.
            if (postSignumRequestForm.RequestNumber != null)
            {
                // Add posting date to DB
                DBLibrary.DBOperations.InsertCertificateRequest(_Instance._LoggedUser.UserGuid, DateTime.Now,
                    postSignumRequestForm.RequestNumber);
            }
        }

        private void PostSignumRenewCertificateRequest()
        {
            var postSignumRevokeRequestForm = new PostSignumRequestForm(true);
            postSignumRevokeRequestForm.ShowDialog();
        }

        private void ShowPostSignumCertificateRequestOverview()
        {
            var certificateRequestOverview = new PostSignumCertificateRequestOverview();
            certificateRequestOverview.ShowDialog();
        }

        /// <summary>
        /// Runs on a background thread, so it touches no controls. The outcome is passed through
        /// e.Result to the completed handler.
        /// </summary>
        private void bwCheckNewAppVersion_DoWork(object sender, DoWorkEventArgs e)
        {
            Exception ex;
            Version version;
            bool isNewerAppVersion = Version.IsThereNewVersion(out version, out ex);

            CheckNewAppVersionParams retVal = new CheckNewAppVersionParams();
            retVal.isNewerAppVersion = isNewerAppVersion;
            retVal.version = version;

            e.Result = retVal;
        }

        private void bwCheckNewAppVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, where the dialog can be shown.
            CheckNewAppVersionParams retVal = (CheckNewAppVersionParams)e.Result;
            // The dialog appears only when a newer version was found and its version object was
            // returned.
            if (retVal.isNewerAppVersion && retVal.version != null)
            {
                var checkForNewVersionDialog = new CheckForNewVersionDialog(retVal.isNewerAppVersion, retVal.version);
                checkForNewVersionDialog.ShowDialog();
            }
        }

        private void rbAudits_ValueChanged(object sender, EventArgs e)
        {
            // The view is switched before the ribbon is updated, because the tool states read
            // which view is now shown.
            auditsPanel.SwitchAuditsViews();
            this.SetRibbonAuditTools();
        }

        private void SetRibbonAuditTools()
        {
            // Editing users, adding files and sending email apply only to audits this user
            // created, and only when an audit row is active.
            bool editAudit = !auditsPanel.AssignedAuditsShown && auditsPanel.createdAuditsPanel1.IsAuditRowActive();
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup1"].Tools["toolEditAuditUsers"].SharedProps.Enabled = editAudit;
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup1"].Tools["toolAddAuditFiles"].SharedProps.Enabled = editAudit;
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup1"].Tools["toolSendAuditEmail"].SharedProps.Enabled = editAudit;

            bool removeFile = !auditsPanel.AssignedAuditsShown && auditsPanel.createdAuditsPanel1.IsFileRowActive();
            // Removing a file is allowed only in the created-audits view with a file row active.
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup1"].Tools["toolRemoveAuditFile"].SharedProps.Enabled = removeFile;

            // Saving or opening a file needs an active file row in whichever view is shown,
            // created or assigned.
            bool saveFileActive = (auditsPanel.AssignedAuditsShown && auditsPanel.assignedAuditsPanel1.IsFileRowActive()) || (!auditsPanel.AssignedAuditsShown && auditsPanel.createdAuditsPanel1.IsFileRowActive());
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup2"].Tools["toolSaveAuditFile"].SharedProps.Enabled = saveFileActive;
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup2"].Tools["toolOpenAuditFile"].SharedProps.Enabled = saveFileActive;

            bool saveAllEnabled = !auditsPanel.AssignedAuditsShown;
            bool saveAllFilesActive = !auditsPanel.AssignedAuditsShown && auditsPanel.createdAuditsPanel1.IsAuditRowActive();
            // Save-all is hidden in the assigned view. In the created view it is visible but
            // enabled only while an audit row is active.
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup2"].Tools["toolSaveAllAuditFiles"].SharedProps.Visible = saveAllEnabled;
            MainToolbarsManager.Ribbon.Tabs["ribbonTabAudits"].Groups["ribbonGroup2"].Tools["toolSaveAllAuditFiles"].SharedProps.Enabled = saveAllFilesActive;

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            auditsPanel.RefreshAuditGrids();
        }

        private void auditsPanel_RowSelected(object sender, EventArgs e)
        {
            // Tool states depend on the active row, so they are recomputed on every selection.
            SetRibbonAuditTools();
        }

        private void auditsPanel_DeleteActiveAuditFile(object sender, EventArgs e)
        {
            ActionRemoveAuditFile();
        }

        private void auditsPanel_DeleteActiveAudit(object sender, EventArgs e)
        {
            ActionRemoveAudit();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed when called from Dispose. The base class
            // releases the form handle either way.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
