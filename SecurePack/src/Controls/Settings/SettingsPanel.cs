/*
 * Hosts the settings tabs: it fills each tab panel from the current user's configuration and, on
 * save, collects their values into a new Config, checks it and stores it. The constructor hides
 * five tabs, opens the per-user Run registry key, and then calls _LoadSettings. _LoadSettings
 * reloads the configuration through SMainForm._Instance and sets StartWithWindows from whether the
 * "MeldeVik" Run value exists. _SaveSettings rebuilds the configuration from the panels and adds
 * or removes that Run value before its checks (signing certificate, NTP reachability, background
 * image, PDF encryption credentials). When a check fails it returns false, but by then m_Config
 * already holds the new values and the Run key has already been changed. Both methods share
 * m_Config and do nothing when SMainForm._Instance is null.
 */
using Microsoft.Win32;
using SecurePackCommon.Logging;
using SecurePackLibrary;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;


namespace SecurePack.Controls.Settings
{

    public partial class SettingsPanel : UserControl
    {

        /// <summary>
        /// Per-user Run key, opened writable in the constructor. It stays null if opening it threw
        /// SecurityException, and in that case saving forces StartWithWindows to false.
        /// </summary>
        RegistryKey rkApp;
        /// <summary>
        /// Set by _LoadSettings to the main form's ConfigUser. _SaveSettings replaces its Config
        /// and hands the object back to the main form, so _SaveSettings relies on a prior
        /// successful load.
        /// </summary>
        ConfigUser m_Config;
        private bool m_ReadOnlyMode = false;
        private bool m_IsPermanentSettings = false;

        public SettingsPanel()
        {
            InitializeComponent();

            // Hiding a tab only removes it from view. The storage panel is still filled on load
            // and still read on save.
            ultraTabControl1.Tabs["tabSqlDatabase"].Visible = false;
            ultraTabControl1.Tabs["tabStorage"].Visible = false;
            ultraTabControl1.Tabs["tabMailServer"].Visible = false;
            ultraTabControl1.Tabs["tabAuthorizedConversion"].Visible = false;
            ultraTabControl1.Tabs["tabCzechpoint"].Visible = false;

            try
            {
                // Opened writable (created where the host has no such key yet) so the save can add
                // or delete the startup value. It stays null if access throws SecurityException.
                rkApp = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            }
            catch (System.Security.SecurityException ex)
            {
                Log.Error(ex);
            }
            // Runs after rkApp is assigned because loading reads the Run value to decide
            // StartWithWindows.
            _LoadSettings();
        }

        [DefaultValue(false)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [Category("_SettingsPanel")]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool _ReadOnlyMode
        {
            get
            {
                return m_ReadOnlyMode;
            }
            set
            {
                m_ReadOnlyMode = value;
                // Pushes the flag to every panel. Any assignment, true or false, also hides the
                // restart notice on the database tab.
                SetReadOnlyMode(m_ReadOnlyMode);
            }
        }

        public bool _PermanentMode
        {
            get
            {
                return m_IsPermanentSettings;
            }
            set
            {
                m_IsPermanentSettings = value;
                // Only the signature panel receives this flag.
                SetPermanentMode(m_IsPermanentSettings);
            }
        }
        private void SetReadOnlyMode(bool readOnly)
        {
            mainSettingsTabPanel1._ReadOnlyMode = readOnly;
            signatureSettingsTabPanel1._ReadOnlyMode = readOnly;
            connectionSettingsTabPanel1._ReadOnlyMode = readOnly;
            conversionToPdfTabPanel1._ReadOnlyMode = readOnly;
            storageTabPanel1._ReadOnlyMode = readOnly;
            integrationTabPanel1._ReadOnlyMode = readOnly;
            authorizedConversionSettings._ReadOnlyMode = readOnly;
            czechpointSettings._ReadOnlyMode = readOnly;
            fileExtensions1._ReadOnlyMode = readOnly;
            mailServerTabPanel1._ReadOnlyMode = readOnly;
            settingsSqlServerPanel1._ReadOnlyMode = readOnly;
            lbRestartNotification.Visible = false;
        }

        private void SetPermanentMode(bool permanent)
        {
            signatureSettingsTabPanel1._PermanentMode = permanent;
        }

        public bool _SaveSettings()
        {
            // Without a main form, nothing is gathered, validated or saved.
            if (SMainForm._Instance == null)
            {
                return false;
            }

            var result = false;
            // Only the members assigned below come from the panels; any other Config member keeps
            // what the Config constructor gives it. Integration is dereferenced, so that
            // constructor must create it.
            Config configTemp = new Config();


            configTemp.Signature = signatureSettingsTabPanel1._SignConfig;
            configTemp.Connection = connectionSettingsTabPanel1._ProxyConfiguration;
            configTemp.Misc = mainSettingsTabPanel1._GlobalConf;
            configTemp.Conversion = conversionToPdfTabPanel1._ConversionType;
            configTemp.ConvertToPdfByDefault = conversionToPdfTabPanel1._ConvertToPdfByDefault;
            configTemp.ConvertToPDFAByDefault = conversionToPdfTabPanel1._ConvertToPDFAByDefault;
            configTemp.ConvertToPdfa_1bAutomatically = conversionToPdfTabPanel1._ConvertToPdfa_1bAutomatically;
            configTemp.UseCustomStoragePath = storageTabPanel1._UseCustomStoragePath;
            configTemp.CustomStoragePath = storageTabPanel1._CustomStoragePath;
            configTemp.Integration.IntegrateToWindows = integrationTabPanel1._IntegrateToWindows;
            configTemp.FileExtensions = fileExtensions1.FileExtensionsConfig;

            //ulozi novou konfiguraci
            m_Config.Config = configTemp;
            
            //uprava podle nastaveni o spousteni po startu windows
            if (rkApp != null)
            {
                // The Run value is written only when absent, so an existing value is left as it
                // is. When StartWithWindows is off, DeleteValue with false does not throw if the
                // value is already missing.
                if (m_Config.Config.Misc.StartWithWindows == true)
                {
                    if (rkApp.GetValue("MeldeVik") == null)
                    {
                        rkApp.SetValue("MeldeVik", Application.ExecutablePath.ToString());
                    }
                }
                else
                {
                    rkApp.DeleteValue("MeldeVik", false);
                }
            }
            else
            {
                // Startup cannot be recorded without the key, so the flag is cleared and an error
                // is shown, but saving continues.
                m_Config.Config.Misc.StartWithWindows = false;
                MessageBox.Show("Nemáte práva zápisu do registru Windows!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            if (string.IsNullOrEmpty(m_Config.Config.Signature.SignerCertificate.CurrentCertThumbprint))
            {
                // Switches to the signature tab before asking, so the user sees where the
                // certificate is chosen. Answering No aborts the save, and Yes continues.
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["tabSignatureSettings"];
                ultraTabControl1.ActiveTab = ultraTabControl1.SelectedTab;
                if (MessageBox.Show("Není vybrán certifikát pro podpis! Přesto uložit nastavení?",
                    "Nastavení", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            // NTP Server address validation
            if (m_Config.Config.Misc.TimeConfig.TimeType == TimeType.NTP)
            {
                // An address of only spaces is rejected before any network call.
                if (m_Config.Config.Misc.TimeConfig.NTPserverHostAddr.Trim() == "")
                {
                    MessageBox.Show("Není zadána validní adresa serveru", "MeldeVik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                Cursor = Cursors.WaitCursor;
                DateTime time;
                // Performs a live NTP query during the save. The wait cursor is reset on both the
                // failure and the success path.
                if (!NTPClient.GetDateTimeUTC(out time, m_Config.Config.Misc.TimeConfig.NTPserverHostAddr))
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Nelze získat čas z NTP serveru, ověřte prosím zda je dobře zadána adresa, nebo vypněte získávání času z NTP", "MeldeVik", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                Cursor = Cursors.Default;
            }

            // kontrola zda je nastaven obrazek na pozad a zda soubor existuje, prip. kopirovani do nastaveni aplikace - for printing PDF
            string imagePath = configTemp.Signature.PDFSignature.WidgetSettings.BackgroundImagePath;
            if (!string.IsNullOrEmpty(imagePath))
            {
                try
                {
                    // Only IOException is caught here; any other exception from the copy
                    // propagates to the caller.
                    SecurePack.OpenJPEG.ImageProcessor.CopyAndConvertBackgroundImage(imagePath);
                }
                catch (IOException ex)
                {
                    Log.Error(ex);
                    MessageBox.Show("Chyba při načítání obrázku pozadí vnitřního podpisu PDF. Zkontrolujte, že soubor není poškozen.", "Nastavení obrázku na pozadí podpisu.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }

            //Kontrola nastaveny zpusob sifrovani. Pokud je povoleno sifrovani podepisovanych PDF, ale neni zadan zpusob sifrovani, neda se zvolena operace dokoncit.
            PDFSignatureConfig pdfCfg = configTemp.Signature.PDFSignature;
            // Encryption needs at least one credential. For example, EncryptSignedPDF true with
            // both an empty thumbprint and an empty password aborts, while a password alone
            // passes.
            if (pdfCfg.EncryptSignedPDF && String.IsNullOrEmpty(pdfCfg.EncryptSettings.CertificateThumbprint) && String.IsNullOrEmpty(pdfCfg.EncryptSettings.EncryptionPassword))
            {
                MessageBox.Show("Byla zvolena možnost šifrovat podepisované soubory PDF. Je nutno zvolit heslo, nebo certifikát, kterým mají být soubory šifrovány.");
                return false;
            }

            // Set before Save so the stored configuration records that the user saved it.
            m_Config.InitialConfigSavedByUser = true;
            // Saved only once every check above has passed.
            result = m_Config.Save();
            // The main form receives m_Config even when Save returned false.
            SMainForm._Instance._ConfigUser = m_Config;

            return result;
        }

        public void _LoadSettings()
        {
            if (SMainForm._Instance == null)
            {
                return;
            }

            // Reloads from storage by the current user's GUID, replacing the main form's in-memory
            // configuration and dropping unsaved edits. This requires _ConfigUser to be non-null.
            SMainForm._Instance._ConfigUser = SecurePack.ConfigUser.Load(SMainForm._Instance._ConfigUser.UserGuid);
            m_Config = SMainForm._Instance._ConfigUser;

            // Any load without the Run key sets StartWithWindows to false.
            if (rkApp != null && rkApp.GetValue("MeldeVik") != null)
            {
                // The registry wins over the stored flag, so the General tab shows the actual
                // startup state.
                m_Config.Config.Misc.StartWithWindows = true;
            }
            else
            {
                m_Config.Config.Misc.StartWithWindows = false;
            }

            // Copies each configuration section into its panel; _SaveSettings reads back the same
            // properties.
            mainSettingsTabPanel1._GlobalConf = m_Config.Config.Misc;
            signatureSettingsTabPanel1._SignConfig = m_Config.Config.Signature;
            connectionSettingsTabPanel1._ProxyConfiguration = m_Config.Config.Connection;
            conversionToPdfTabPanel1._ConversionType = m_Config.Config.Conversion;
            conversionToPdfTabPanel1._ConvertToPdfa_1bAutomatically = m_Config.Config.ConvertToPdfa_1bAutomatically;
            conversionToPdfTabPanel1._ConvertToPdfByDefault = m_Config.Config.ConvertToPdfByDefault;
            conversionToPdfTabPanel1._ConvertToPDFAByDefault = m_Config.Config.ConvertToPDFAByDefault;
            storageTabPanel1._CustomStoragePath = m_Config.Config.CustomStoragePath;
            storageTabPanel1._UseCustomStoragePath = m_Config.Config.UseCustomStoragePath;
            integrationTabPanel1._IntegrateToWindows = m_Config.Config.Integration.IntegrateToWindows;
            fileExtensions1.FileExtensionsConfig = m_Config.Config.FileExtensions;
        }
    }
}
