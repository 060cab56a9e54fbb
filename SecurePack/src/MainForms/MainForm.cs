/*
 * Builds and starts the main window, and handles requests to sign or verify files that come from
 * another process. The constructor that takes a user name and password only checks the login and
 * sets the storage paths. The parameterless constructor shows the splash screen, loads the global
 * config, licence and database, then calls InitializeApplicationForUser, which logs the user in
 * and builds and fills the controls. Load registers an IPC channel through which other processes
 * call RunSigninngWizard, RunVerificationWizard and ActivateInstance. Those calls move to the UI
 * thread, rewrite m_Args and enable ApplicationArgsTimer, whose tick starts the actual action.
 * WizardAllowed shares its value with AllowDrop, so one flag gates both drops and remote requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using SBMIMECommon;
using SBPDF;
using SBX509;
using SecureBlackbox;
using SecurePack.Controls;
using SecurePack.Controls.CA;
using SecurePack.Controls.Forms;
using SecurePack.Controls.Sign;
using SecurePack.Controls.Verification;
using SecurePack.Localization;
using SecurePack.Logic;
using SecurePack.Misc;
using SecurePack.Splash;
using SecurePackCommon;
using SecurePackCommon.Logging;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using DBLibrary;
using DBSqlLibrary;
using DBOperations = DBLibrary.DBOperations;
using Timer = System.Windows.Forms.Timer;
using AKTimestampConfig = AutorizovanaKonverze.Global.Utils.TimestampConfig;
using AKTmsCertConfig = AutorizovanaKonverze.Global.Utils.TmsCertConfig;

namespace SecurePack.MainForms
{
    /// <summary>
    /// Hlavní okno aplikace.
    /// </summary>
    public partial class MainForm : SMainForm
    {
        /// <summary>
        /// Argumenty u spuštění aplikace (předané teprve až po vytvoření instance a po přihlášení uživatele)
        /// </summary>
        private string[] m_Args;
        /// <summary>
        /// Filled by the drop handler and read by the drag-and-drop timer tick. It is null after a
        /// drop that delivered no names.
        /// </summary>
        private List<string> m_DragAndDropFilenames;
        /// <summary>
        /// True only when the last drop delivered at least one name. The timer tick acts only while
        /// this is true.
        /// </summary>
        private bool m_DragAndDropOk;
        /// <summary>
        /// Created and shown only when the app was started in the drag-and-drop run type.
        /// </summary>
        private SigningIsRunning signingIsRunningForm = null;

        /// <summary>
        /// SaveMainSplitterDistance clamps the explorer bar width into the range 200 to 400 before
        /// storing it.
        /// </summary>
        private const int m_MainSplitterMinDistanceAllowed = 200;
        private const int m_MainSplitterMaxDistanceAllowed = 400;

        #region Komponenty

        /// <summary>
        /// Disposed by the Dispose override when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ActionHiddenSign replaces this with a new worker before every run, so event handlers are
        /// attached only to the fresh instance.
        /// </summary>
        private BackgroundWorker hiddenBackgroudSigner = new BackgroundWorker();

        #endregion Komponenty

        #region Konstruktor

        /// <summary>
        /// Konstruktor - test přihlášení uživatele
        /// </summary>
        /// <param name="userName">login uživatele</param>
        /// <param name="userPassword">Heslo uživatele</param>
        /// <param name="authenticationError">Výsledek test přihlašení uživatele</param>
        public MainForm(string userName, string userPassword, out bool authenticationError)
        {
            // An out parameter must be assigned on every path. Setting it first means each early
            // return below only has to change it on failure.
            authenticationError = false;
            // Set before any other step, because this constructor reads the logged-in user through
            // SMainForm._Instance.
            SMainForm._Instance = this;

            // The database is checked and brought up to date before the user is looked up by
            // login. Unlike the parameterless constructor, an update failure here is not caught
            // and reaches the caller.
            LoadGlobalConfig();
            CheckDatabaseFile();
            DBOperations.UpdateDatabase();

            // An empty name or password fails at once, with no database lookup.
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userPassword))
            {
                User user = UsersOperations.FindUserByLogin(userName);
                // An unknown login and a wrong password both set the same flag, so the caller
                // cannot tell them apart. The early return also skips loading the user config and
                // setting the storage paths.
                if (user != null && Crypto.VerifyPasswordHash(userPassword, user.PasswordHash))
                    SMainForm._Instance._LoggedUser = user;
                else
                {
                    authenticationError = true;
                    return;
                }
            }
            else
            {
                authenticationError = true;
                return;
            }

            // The user config is loaded only after a successful login, because it belongs to the
            // logged-in user.
            LoadUserConfig();

            // Points signing, saved files and the database file store at the same global storage
            // folder. This constructor never calls InitializeComponent, so it only checks the
            // login and prepares paths.
            string cipherDirPath = Paths.GlobalStorageDir;
            FileToSignAndTimestamp.CipherDirectoryPath = cipherDirPath;
            SavedFile.CipherDirectoryPath = cipherDirPath;
            DBOperations.FileStoreDirectoryName = cipherDirPath;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MainForm()
        {
            // Set first so that startup errors are logged. It is set again after the user config
            // is loaded.
            Log.SetUserLogFilename(Paths.UserConfigErrorLogFileName);

            // Pri vrstvenem kliknuti na soubor nechci zobrazit uvodni obrazovku
            // - je zbytecne je rusit
            if (Utils.GetAppRunTypeFromAppArguments() != Utils.AppRunType.DragAndDrop)
                ShowSplashScreen(); //zobrazení uvodní obrazovky

            // Runs before InitializeComponent, which is where the Infragistics controls are
            // created.
            InfragisticsAssemblyLocalization.LocalizeAllResourceStrings();
            SMainForm._Instance = this;
            
            LoadGlobalConfig();
            LoadLicence();

            CheckDatabaseFile();
            // A failed update goes to ProcessDataProviderError, which ends the process.
            // Construction therefore never continues with a database that could not be updated.
            try
            {
                DBOperations.UpdateDatabase();
            }
            catch (Exception ex)
            {
                ProcessDataProviderError(ex);
            }

            SplashScreen.SetStatus("Přihlášení uživatele...");

            // Logs the user in and builds all controls. Every control used below exists only after
            // this returns.
            InitializeApplicationForUser();

            // A drag-and-drop launch shows only a small progress form and skips the version check.
            // Otherwise the check runs on a background worker, and only when the user's config
            // enables it.
            if (Utils.GetAppRunTypeFromAppArguments() == Utils.AppRunType.DragAndDrop)
            {
                signingIsRunningForm = new SigningIsRunning();
                signingIsRunningForm.Show();
            }
            else
            {
                if (SMainForm._Instance._ConfigUser.Config.Misc.CheckForNewVersionOnStartup)
                    bwCheckNewAppVersion.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Logs the error, closes the splash screen, shows a message, then calls Environment.Exit
        /// with code 0, so nothing after the failing call runs.
        /// </summary>
        private void ProcessDataProviderError(Exception ex)
        {
            Log.Error(ex);
            CloseSplashScreen();
            MessageBox.Show("Nainstalujte si komponentu SQL Compact 3.5 nebo kontaktujte zákaznickou podporu.");
            Environment.Exit(0);
        }

        /// <summary>
        /// Inicializace aplikace pro daného uživatele
        /// </summary>
        private void InitializeApplicationForUser()
        {
            //Přihlášení uživatele
            Login();

            // Comes after Login because the config, the log file name and the log context all
            // depend on the user that Login set.
            LoadUserConfig();
            Log.SetUserLogFilename(Paths.UserConfigErrorLogFileName);

            Log.SetUserContext(SMainForm._Instance._LoggedUser.UserGuid);

            SplashScreen.SetStatus("Inicializace komponent...");
            // Called only on this path, after the user config is available.
            InitializeComponent();

            //Testovací prvky - budou stále vypnuté
            MainExplorerBar.Groups["groupAuthorizedConversion"].Visible = false;

            // The tray icon text and the ribbon caption are set in code. SetWindowTitle later
            // overwrites the ribbon caption with the full title.
            SecurePackNotifyIcon.BalloonTipTitle = "MeldeVik";
            SecurePackNotifyIcon.Text = "MeldeVik";
            MainToolbarsManager.Ribbon.Caption = "MeldeVik";

            SplashScreen.SetStatus("Načítání nastavení...");

            // Taken from the real command line here. RunSigninngWizard and RunVerificationWizard
            // later replace it with a three-element array of their own.
            m_Args = Environment.GetCommandLineArgs();
            
            //overeni dostupnosti uloziste
            if (!Directory.Exists(Paths.GlobalStorageDir))
            {
                // A missing storage folder only shows a warning. Startup goes on, and the paths
                // below are still set to that folder.
                MessageBox.Show("Složka zadaná jako úložiště souborů neexistuje nebo není dostupná. Než začnete s aplikací pracovat, " +
                                "ověřte prosím, že složka je k dispozici, nebo nastavte jiné úložiště dokumentů.", "Úložiště neexistuje",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            string cipherDirPath = Paths.GlobalStorageDir;
            FileToSignAndTimestamp.CipherDirectoryPath = cipherDirPath;
            SavedFile.CipherDirectoryPath = cipherDirPath;
            DBOperations.FileStoreDirectoryName = cipherDirPath;

            // Tells certificate validation where revocation lists are stored, then hooks the
            // static events: downloaded qualified certificates are stored, and wrapped exceptions
            // are logged.
            CertValidation.CRLpath = Paths.CRLStorageDir;
            CertIQ.QualifiedCertsDownload += new CertIQ.QualifiedCertsDownloadEventHandler(QualifiedCertsDownload);
            EncapsulatingException.ExceptionAppeared += new EncapsulatingException.ExceptionAppearedEventHandler(EncapsulatingExceptionAppeared);

            // Setting this turns on AllowDrop and lets remote calls schedule the wizard straight
            // away.
            WizardAllowed = true;

            TweakUI();

            ActivateExplorerGroup(null);
            LoadMainSplitterDistance();
            SetWindowTitle();
            
            ReloadSignaturesGrid(null);
            ReloadCustomCertificatesGrid(null);
            ReloadVerificationsGrid();
            ReloadCertificatesGrid();
            ReloadCertificationManagementGrid();
            
            SetLastMainFormWindowLocation();
            
            // Pri vrstvenem kliknuti na soubor nechci menit velikost aplikace
            // ani ji zobrazovat - jen minimalizuji, aby nezobrazovala nic navic
            if (Utils.GetAppRunTypeFromAppArguments() != Utils.AppRunType.DragAndDrop)
            {
                // Window size is restored only for a normal launch. A drag-and-drop launch stays
                // minimized, with no window size restored.
                SetLastMainFormWindowSize();
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }

            // Saved column layouts are applied after the grids are filled. The first row is
            // expanded only when a grid has rows, because Rows[0] on an empty grid would fail.
            BandSerialization.LoadFromBandsSettings(signPanel1.Grid, signPanel1.Bands, SMainForm._Instance._ConfigUser.SignBandsSettings);
            BandSerialization.LoadFromBandsSettings(verificationPanel1.Grid, verificationPanel1.Bands, SMainForm._Instance._ConfigUser.VerificationBandsSettings);

            if (signPanel1.Grid.Rows.Count > 0)
                signPanel1.Grid.Rows[0].ExpandAll();
            if (verificationPanel1.Grid.Rows.Count > 0)
                verificationPanel1.Grid.Rows[0].ExpandAll();

            // Each of these grids restores the saved layout of its first band only.
            BandSerialization.LoadFromBandsSettings(conversionBookEL.conversionBookGrid,
                                                conversionBookEL.conversionBookGrid.DisplayLayout.Bands[0],
                                                SMainForm._Instance._ConfigUser.AuthorisedConversionELBandsSettings);

            BandSerialization.LoadFromBandsSettings(conversionBookLE.conversionBookGrid,
                                                conversionBookLE.conversionBookGrid.DisplayLayout.Bands[0],
                                                SMainForm._Instance._ConfigUser.AuthorisedConversionLEBandsSettings);

            // Creates the user's error log file at the path set above.
            Paths.CreateUserConfigErrorLogFile();

            //testovaci prvky - ve zjednodusene verzi, tak je nebudu vubec zobrazovat
            MainToolbarsManager.Tools["toolAccountUserGroups"].SharedProps.Visible = false;
            MainToolbarsManager.Tools["toolAccountUserGroups"].SharedProps.Visible = false;
            
            // The audits group is hidden in the explorer bar, so its panel cannot be reached from
            // there.
            MainExplorerBar.Groups["groupAudits"].Visible = false;
        }

        private void OpenNewVersionDialogIfNewVersionAvailable()
        {
            
        }
        #endregion Konstruktor

        #region Event handlery delegatu jednotlivych komponent GUI
        /// <summary>
        /// Only logs the wrapped exception and shows nothing to the user.
        /// </summary>
        private void EncapsulatingExceptionAppeared(object sender, EncapsulatingExceptionEventArgs e)
        {
            Log.Error(e.Ex);
        }

        /// <summary>
        /// Each downloaded certificate is added to the database under the logged-in user's login,
        /// one call per certificate.
        /// </summary>
        private void QualifiedCertsDownload(QualifiedCertsDownloadEventArgs e)
        {
            foreach (TElX509Certificate cert in e.Certs)
            {
                DBOperations.AddCACert(SMainForm._Instance._LoggedUser.Login, true, cert);
            }
        }

        /// <summary>
        /// Publishes this form under a fixed channel name, so another process can call its public
        /// methods such as RunSigninngWizard. Any failure is only logged, and the form then runs
        /// without taking remote calls.
        /// </summary>
        private void RegisterIpcChannel()
        {
            try
            {
                String ipcChannelName = "MeldeVikChannel";
                ChannelServices.RegisterChannel(new IpcServerChannel(ipcChannelName), false);
                RemotingServices.Marshal(this, ipcChannelName);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        #region MainForm event handlery

        /// <summary>
        /// Event handler události Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Both timers are only enabled here. Their ticks come later from the message loop, so
            // the command-line action and the welcome prompt start only after Load has returned.
            CloseSplashScreen();
            RegisterIpcChannel();
          
            ApplicationArgsTimer.Enabled = true;
            InitialConfigTimer.Enabled = true;
        }

        /// <summary>
        /// Event handler události Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs after the window is visible, so any expiry dialog appears over the shown form.
            CheckCertificateValidity();
        }

        #endregion MainForm event handlery

        private void CheckCertificateValidity()
        {
            // With no certificate chosen there is nothing to check. A thumbprint not found in the
            // store also shows nothing.
            string thumbprint = SMainForm._Instance._ConfigUser.Config.Signature.SignerCertificate.CurrentCertThumbprint;

            if (thumbprint == null)
                return;
            
            if (CertUtils.GetTElX509StoreCertificate(thumbprint) != null)
            {
                TElX509Certificate cert = CertUtils.GetTElX509StoreCertificate(thumbprint);
                DateTime validTo = cert.ValidTo;
                int daysForNotify = SMainForm._Instance._ConfigUser.Config.Misc.DaysBeforeCertInvalid;

                // TimeSpan.Days truncates toward zero before one is added. For example, 2.5 days
                // left gives 2 + 1 = 3; expiry in 5 hours gives 0 + 1 = 1; a certificate expired
                // 30 hours ago gives -1 + 1 = 0. The dialog appears when this is at most
                // DaysBeforeCertInvalid, such as 3 against 30.
                int daysLeft = (validTo - DateTime.Now).Days + 1; //zjisti pocet dnu do konce platnosti certifikatu

                if (daysLeft <= daysForNotify)
                {
                    // The dialog is disposed when it closes.
                    using (var dlg = new CertificateNotificationForm(cert, daysLeft))
                    {
                        dlg.ShowDialog();
                    }
                }
            }
        }


        #region Implementace podepisovani z explorer v pripade url parametru

        /// <summary>
        /// Provede signování předaného souboru.
        /// </summary>
        /// <param name="filename">Cesta k souboru</param>
        public void RunSigninngWizard(String filename)
        {
            //Uchlsteni proti vyjimce
            if (InvokeRequired)
            {
                // Remote calls arrive on a non-UI thread. Invoke runs this same method again on
                // the UI thread and blocks the caller until it returns.
                this.Invoke(new RemoteFunctionDelegate(RunSigninngWizard), new object[] { filename });
                return;
            }

            // Names are compared case-insensitively through ToUpper. A name already in
            // ShellFilesList, including names from earlier drops, is ignored completely.
            if (ShellFilesList.Find(s => s.ToUpper() == filename.ToUpper()) == null)
            {
                ShellFilesList.Add(filename);

                //Nastavit tuto hodnotu na true jen, kdyz je formular pripraven k prvnimu pouziti a nejsou zadna modalni okna
                if (WizardAllowed)
                {
                    // Builds an argument array in the command-line shape: the timer tick reads the
                    // run type from it, and index 1 holds the file.
                    m_Args = new string[] { string.Empty, filename, "S" };

                    // The action is deferred to the timer tick, so the blocked remote caller is
                    // released before any dialog opens. While WizardAllowed is false, the name is
                    // still recorded, so later calls for the same file do nothing.
                    ApplicationArgsTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Provede ověření daného souboru
        /// </summary>
        /// <param name="filename"></param>
        public void RunVerificationWizard(String filename)
        {
            //Uchlsteni proti vyjimce
            if (InvokeRequired)
            {
                // Same marshalling as RunSigninngWizard. Index 1 again carries the file, and only
                // the last element differs.
                this.Invoke(new RemoteFunctionDelegate(RunVerificationWizard), new object[] { filename });
                return;
            }

            if (ShellFilesList.Find(s => s.ToUpper() == filename.ToUpper()) == null)
            {
                ShellFilesList.Add(filename);

                if (WizardAllowed)
                {
                    m_Args = new string[] { string.Empty, filename, "V" };

                    ApplicationArgsTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Aktivuje tuto instanci aplikace.
        /// </summary>
        public void ActivateInstance()
        {
            // Moves to the UI thread first, then restores a minimized window before activating it.
            if (InvokeRequired)
            {
                this.Invoke(new RemoteActivationDelegate(ActivateInstance));
                return;
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            this.Activate();
        }

        // WIZZARD TO ALLOW VARIABLE
        private bool WizzardIsRunning = false;
        
        // SIGN AND VALIDATE AUTH CONVERSION IS RUNNING
        private bool ConversionIsRunning = false;

        /// <summary>
        /// Vlastnost označující zda je možné okamžitě spustit "průvodce" v případě, kdy je předán parametr aplikaci.
        /// </summary>
        private bool WizardAllowed
        {
            get
            {
                // WizardAllowed has no field of its own. It reads and writes the form's AllowDrop,
                // so switching one switches the other.
                return AllowDrop;
            }

            set
            {
                AllowDrop = value;
            }
        }
        #endregion Implementace podepisovani z explorer v pripade url parametru


        /// <summary>
        /// Event handler události FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes the closing event arguments on, so the exit action can act on this close.
            ActionExitApplication(true, e);
        }

        /// <summary>
        /// Zobrazí úvodní obrazovku
        /// </summary>
        private void ShowSplashScreen()
        {
            // The splash owner is set only if the splash form already exists. DoEvents lets the
            // splash paint before the long constructor work blocks the UI thread.
            Cursor = Cursors.WaitCursor;
            if (SplashScreen._SplashForm != null)
                SplashScreen._SplashForm.Owner = this;
            SplashScreen.ShowSplashScreen();
            Application.DoEvents(); //zajišťuje aktivování splash screenu v explorer shellu
        }

        /// <summary>
        /// Zavře uvodní obrazovku splascreen
        /// </summary>
        private void CloseSplashScreen()
        {
            // Also restores the normal cursor set by ShowSplashScreen and brings the main window
            // forward.
            SplashScreen.CloseForm();
            Cursor = Cursors.Default;
            Activate();
        }

        private void SetWindowTitle()
        {
            // For example, a user with full name A and login b gives the base title followed by "
            // - A [b]". The ribbon caption is kept the same as the title.
            SMainForm._Instance.Text = "MeldeVik";
            if (_LoggedUser != null)
                SMainForm._Instance.Text += " - " + _LoggedUser.FullName + " [" + _LoggedUser.Login + "]";
            MainToolbarsManager.Ribbon.Caption = SMainForm._Instance.Text;
        }

        private void SaveMainSplitterDistance()
        {
            // Nothing is stored while the splitter is collapsed. Otherwise, for example, 150
            // becomes 200, 450 becomes 400 and 300 stays. The clamped width is written back to the
            // bar, and the config is saved on every release.
            int width = MainExplorerBar.Width;
            if (!MainSplitter.Collapsed)
            {
                if (width < m_MainSplitterMinDistanceAllowed)
                {
                    width = m_MainSplitterMinDistanceAllowed;
                }
                else
                {
                    if (width > m_MainSplitterMaxDistanceAllowed)
                    {
                        width = m_MainSplitterMaxDistanceAllowed;
                    }
                }

                MainExplorerBar.Width = width;
                SMainForm._Instance._ConfigUser.MainFormSplitterDistance = width;
                SMainForm._Instance._ConfigUser.Save();
            }
        }

        private void LoadMainSplitterDistance()
        {
            // The stored value is applied without clamping. Values saved through
            // SaveMainSplitterDistance are already inside the range.
            MainExplorerBar.Width = SMainForm._Instance._ConfigUser.MainFormSplitterDistance;
        }

        private void MainSplitter_MouseUp(object sender, MouseEventArgs e)
        {
            // Saving on mouse-up rather than while dragging writes the config once per drag.
            SaveMainSplitterDistance();
        }

        /// <summary>
        /// Event handler Toolbar Manager ToolClick eventu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches on the tool key. Any key not listed here shows the not-implemented
            // message.
            switch (e.Tool.Key)
            {
                case "toolErrorActionShowLog":
                    ActionShowErrorLog();
                    break;
                case "toolAbout":
                    ActionShowAboutDialog();
                    break;
                case "toolHelp":
                    ActionShowHelp();
                    break;
                case "toolExit":
                    ActionExitApplication(true);
                    break;
                case "toolSettingsActionEditSettings":
                    ActionShowSettingsEditForm();
                    break;
                case "toolSignActionSign":
                    ActionSign();
                    break;
                case "toolSignForCUZK":
                    ActionSignForCUZK();
                    break;
                case "toolSignExport":
                    ActionSignExport();
                    break;
                case "toolVerificationActionStartVerification":
                    ActionVerify();
                    break;
                case "toolPdfActionStartConversion":
                    ActionConvert();
                    break;

                case "toolPdf1aConversion":
                    ActionConvertPdf1a();
                    break;

                case "toolCaManagerActionUpdate":
                    ActionUpdateCertificateOverview();
                    break;

                case "toolCertManagerActionOpenDetailCA":
                    ActionOpenCertDetailCA();
                    break;

                case "toolCertManagerActionAddCertCA":
                    ActionAddCertCA();
                    break;

                case "toolCertManagerActionRemoveCertCA":
                    ActionRemoveCertCA();
                    break;

                case "toolCertManagerActionOpenDetailQCA":
                    ActionOpenCertDetailQCA();
                    break;

                case "toolAccountActionEdit":
                    ActionAccountEdit();
                    break;

                case "toolAccountActionAdd":
                    ActionAccountAdd();
                    break;

                case "toolLicence":
                    ActionLicence();
                    break;

                case "toolActualize":
                    ActionActualize();
                    break;

                case "NewCertificateRequest":
                    PostSignumNewCertificateRequest();
                    break;

                case "RenewCertificateRequest":
                    PostSignumRenewCertificateRequest();
                    break;

                case "CertificateRequests":
                    ShowPostSignumCertificateRequestOverview();
                    break;

                case "toolLogout":
                    ActionLogout();
                    break;

                default:
                    MessageBox.Show("Funkce není implementována!");
                    break;
            }
        }

        /// <summary>
        /// Copies the app's timestamp settings into the conversion library's type, and null in
        /// gives null out. AuthType basic maps explicitly; other members and HashAlgorithm map by
        /// name through Enum.Parse, which throws if the name is missing from the target enum.
        /// CertSource is cast by numeric value, so both enums must number their members the same.
        /// </summary>
        private AKTimestampConfig? CreateAKTimestampConfig(TimestampConfig? timestampConfig)
        {
            if (timestampConfig.HasValue)
            {
                TimestampConfig origTs = timestampConfig.Value;
                AKTimestampConfig newTs = new AKTimestampConfig();

                newTs.AuthType = origTs.AuthType == AuthentificationMode.basic ? AutorizovanaKonverze.Global.Utils.AuthentificationMode.nameAndPassword : (AutorizovanaKonverze.Global.Utils.AuthentificationMode)Enum.Parse(typeof(AutorizovanaKonverze.Global.Utils.AuthentificationMode), origTs.AuthType.ToString());
                newTs.CertificateConfig = new AKTmsCertConfig();
                newTs.CertificateConfig.CertFileName = origTs.CertificateConfig.CertFileName;
                newTs.CertificateConfig.CertFilePassword = origTs.CertificateConfig.CertFilePassword;
                newTs.CertificateConfig.CertSource = (AutorizovanaKonverze.Global.Utils.CertSource)origTs.CertificateConfig.CertSource;
                newTs.CertificateConfig.CertThumbprint = origTs.CertificateConfig.CertThumbprint;
                newTs.External = origTs.External;
                newTs.HashAlgorithm = (AutorizovanaKonverze.Global.Utils.HashAlgorithm)Enum.Parse(typeof(AutorizovanaKonverze.Global.Utils.HashAlgorithm), origTs.HashAlgorithm.ToString());
                newTs.Name = origTs.Name;
                newTs.Password = origTs.Password;
                newTs.TimestampAuthorityServerURL = origTs.TimestampAuthorityServerURL;
                newTs.UseTimestamp = origTs.UseTimestamp;

                return newTs;
            }
            else
                return null;
        }

        private void ActionSignExport()
        {
            // A new form is created and its export handler attached on each call. The export runs
            // from that event while the dialog is open.
            SignExportForm signExportForm = new SignExportForm();
            signExportForm.ExportIncludedFiles += new SignExportForm.SignExportHandler(signExportForm_ExportIncludedFiles);
            signExportForm.ShowDialog();
        }

        void signExportForm_ExportIncludedFiles(object sender, SignExportForm.SignExportEventArgs e)
        {
            // The wait cursor is restored in the finally block even if saving throws.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                signPanel1.SaveIncludedFiles(e.SelectedPath, e.IncludeOriginalFiles, e.IncludeSignedFiles, e.IncludeSignatureFiles, e.IncludeTimestampFiles);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ActionActualize()
        {
            // Only an OK result closes the main form, and closing goes through FormClosing and
            // ActionExitApplication.
            DialogResult res = new CheckForNewVersionDialog(null, null).ShowDialog();
            if (res != DialogResult.OK)
                return;

            Close();
        }

        private void ActionAccountEdit()
        {
            User user;
            // NewUserForm fills the user through the out parameter. The user is updated only after
            // an OK.
            using (NewUserForm newUserForm = new NewUserForm(out user, SMainForm._Instance._LoggedUser))
            {
                if (newUserForm.ShowDialog() == DialogResult.OK)
                {
                    UsersOperations.UpdateUser(user);
                    bool configSaved = SMainForm._Instance._ConfigGlobal.Save();

                    // Reloaded by login so the title shows the updated name. The success message
                    // appears only if the global config save returned true.
                    SMainForm._Instance._LoggedUser = UsersOperations.GetUser(user.Login);
                    SetWindowTitle();

                    if (configSaved)
                        MessageBox.Show("Uživatelský účet '" + user.Login + "' byl úspěšně aktualizován.", "Info",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void ActionAccountAdd()
        {
            User user;
            // Same flow as editing, but a new account is added, and the logged-in user and title
            // stay unchanged.
            using (NewUserForm newUserForm = new NewUserForm(out user, false))
            {
                if (newUserForm.ShowDialog() == DialogResult.OK)
                {
                    UsersOperations.AddUser(user);

                    if (SMainForm._Instance._ConfigGlobal.Save())
                        MessageBox.Show("Nový uživatelský účet '" + user.Login + "' byl úspěšně založen.", "Info",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void ActionUserGroups()
        {
            using (UserGroupsForm ugf = new UserGroupsForm())
            {
                ugf.ShowDialog();
            }
        }

        private void ActionAddCertCA()
        {
            // The custom certificate actions go to the custom panel. Only the detail action exists
            // for the other certificate panel.
            customCertManagementPanel1._ActionAddCertificate();
        }

        private void ActionRemoveCertCA()
        {
            customCertManagementPanel1._ActionRemoveCertificate();
        }

        private void ActionOpenCertDetailCA()
        {
            customCertManagementPanel1._ActionOpenCertDetail();
        }

        private void ActionOpenCertDetailQCA()
        {
            certManagementPanel1._ActionOpenCertDetail();
        }

        private void ActionSign()
        {
            // Signing with no preset files. ActionSignForCUZK differs only in passing true.
            ActionSign(null, false);
        }

        private void ActionSignForCUZK()
        {
            ActionSign(null, true);
        }

        /// <summary>
        /// Signs without the wizard, as used for a drag-and-drop launch. A missing thumbprint, a
        /// certificate absent from the system store, or an expired one each shows an error and
        /// returns before any signing; the expired case also logs the certificate's details.
        /// </summary>
        private void ActionHiddenSign(IEnumerable<string> filenames)
        {
            SignatureConfig signatureConfig = SMainForm._Instance._ConfigUser.Config.Signature;

            if (string.IsNullOrEmpty(signatureConfig.SignerCertificate.CurrentCertThumbprint))
            {
                MessageBox.Show("Není vybrán certifikát pro podpis!", "Podepisování souborů", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TElX509Certificate cert = CertUtils.GetTElX509StoreCertificate(CertSource.systemStorage, signatureConfig.SignerCertificate.CurrentCertThumbprint, null, null);
            if (cert == null)
            {
                MessageBox.Show("Certifikát pro podpis nebyl nalezen!", "Podepisování souborů", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CertUtils.IsCertTimeValid(cert))
            {
                Log.Info(string.Format("Časová platnost certifikátu vypršela! CommonName: {0} ValidFrom: {1} ValidTo: {2} Thumbprint: {3}",
                                        cert.SubjectName.CommonName, cert.ValidFrom, cert.ValidTo, cert.GetCertThumbprint()), false);
                MessageBox.Show("Časová platnost certifikátu vypršela!", "Podepisování souborů", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool convertToPdf;
            // PDF conversion is used only when a converter is available and conversion is on by
            // default. For example, an available converter with the default off gives false.
            if (!ConfigUser.IsConvertorAvailable(SMainForm._Instance._ConfigUser.Config.Conversion))
                convertToPdf = false;
            else
                convertToPdf = SMainForm._Instance._ConfigUser.Config.ConvertToPdfByDefault;

            TElX509Certificate timestampCert = CertUtils.GetTElX509StoreCertificate(CertSource.systemStorage, signatureConfig.SignerCertificate.CurrentCertThumbprint, null, null);
            // filenames.ToArray() reads the input sequence once here, so the job holds a fixed
            // list before the worker starts. All other settings come from the logged-in user's
            // config.
            MultipleSigning ms = new MultipleSigning(
                                    timestampCert.SubjectName.CommonName,
                                    SMainForm._Instance._LoggedUser.UserGuid,
                                    SMainForm._Instance._LoggedUser.Login,
                                    String.Empty,
                                    convertToPdf,
                                    SMainForm._Instance._ConfigUser.Config.ConvertToPDFAByDefault,
                                    null,
                                    null,
                                    signatureConfig.PDFSignature.EncryptSignedPDF,
                                    filenames.ToArray(),
                                    null,
                                    timestampCert,
                                    CertUtils.GetX509StoreCertificate(CertSource.systemStorage, signatureConfig.SignerCertificate.CurrentCertThumbprint),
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
                                    SMainForm._Instance._ConfigUser.Config.Conversion,
                                    SMainForm._Instance._ConfigUser.Config.FileExtensions);

            // A new worker on each call, so handlers from an earlier run are not attached twice.
            // Progress reports and cancellation are off.
            hiddenBackgroudSigner = new BackgroundWorker();
            hiddenBackgroudSigner.WorkerReportsProgress = false;
            hiddenBackgroudSigner.WorkerSupportsCancellation = false;
            hiddenBackgroudSigner.DoWork += new DoWorkEventHandler(hiddenBackgroudSigner_DoWork);
            hiddenBackgroudSigner.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            // Passes both the job and the worker as one array, so DoWork can reach both through
            // its argument.
            hiddenBackgroudSigner.RunWorkerAsync(new object[] { ms, hiddenBackgroudSigner });
        }
        #endregion Event handlery delegatu jednotlivych komponent GUI
    }
}
