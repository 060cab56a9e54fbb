/*
 * Edits the global conversion settings: the service and check URLs, the system-menu integration
 * flag, and the input, output and backup folders for both conversion directions. LoadSettings
 * copies the stored settings into the controls and remembers the loaded integration flag. The
 * browse handlers only change text boxes. SaveChanges reads the controls back, calls the system
 * integration step only when the checkbox differs from the loaded flag, then stores the settings
 * and clears the settings cache. LoadSettings should run before SaveChanges, or the remembered
 * flag is still false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AutorizovanaKonverze.Database;

namespace AutorizovanaKonverze.GUI.Controls
{
    public partial class ConversionGlobalSettings : UserControl
    {
        /// <summary>
        /// Integration flag as last loaded. SaveChanges compares the checkbox to it, and a failed
        /// integration puts it back into the saved settings.
        /// </summary>
        bool originalIntegrationSettings;

        public ConversionGlobalSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new settings object straight from the control values, with no checks, so an
        /// empty text box is saved as an empty string.
        /// </summary>
        private Global.ConversionGlobalSettingsXml FillSettings()
        {
            Global.ConversionGlobalSettingsXml settings = new Global.ConversionGlobalSettingsXml();

            settings.integrate = integrateCheckBox.Checked;
            settings.serviceUrl = urlText.Text;
            settings.checkUrl = urlCheckText.Text;
            settings.conversionELdefaultFolder = ELDefaultFolderTxt.Text;
            settings.conversionLEdefaultFolder = LEDefaultFolderTxt.Text;
            settings.conversionELstorageFolder = ELdefaultStorageTxt.Text;
            settings.conversionELbackupFolder = ELbackupStorageTxt.Text;
            settings.conversionLEstorageFolder = LEdefaultStorageTxt.Text;
            settings.conversionLEbackupFolder = LEbackupStorageTxt.Text;

            return settings;
        }

        public void LoadSettings()
        {
            Global.ConversionGlobalSettingsXml settings = DatabaseOperation.LoadConversionGlobalSettings();
            // When nothing is stored, the controls keep their designer defaults and the remembered
            // integration flag stays false.
            if (settings != null)
            {
                originalIntegrationSettings = settings.integrate;
                integrateCheckBox.Checked = settings.integrate;
                urlText.Text = settings.serviceUrl;
                urlCheckText.Text = settings.checkUrl;
                ELDefaultFolderTxt.Text = settings.conversionELdefaultFolder;
                LEDefaultFolderTxt.Text = settings.conversionLEdefaultFolder;
                ELdefaultStorageTxt.Text = settings.conversionELstorageFolder;
                ELbackupStorageTxt.Text = settings.conversionELbackupFolder;
                LEdefaultStorageTxt.Text = settings.conversionLEstorageFolder;
                LEbackupStorageTxt.Text = settings.conversionLEbackupFolder;
            }
        }

        /// <summary>
        /// Each browse handler works the same way: it shows a folder dialog and writes the chosen
        /// path only on OK. Cancelling leaves the current text as it was.
        /// </summary>
        private void ELDefaultFolderBrowsBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Vyberte výchozí složku pro dokumenty ke konverzi z elektronické do listinné podoby";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ELDefaultFolderTxt.Text = dialog.SelectedPath;
            }
        }

        private void LEDefaultFolderBrowseBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Vyberte výchozí složku pro dokumenty ke konverzi z listinné do elektronické podoby";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LEDefaultFolderTxt.Text = dialog.SelectedPath;
            }
        }

        private void ELDefaultStorageBrowsBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Vyberte cílovou složku pro dokumenty konvertované z elektronické do listinné podoby";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ELdefaultStorageTxt.Text = dialog.SelectedPath;
            }
        }

        private void ELBackupStorageBrowsBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Vyberte cílovou složku pro zálohu dokumentů konvertovaných z elektronické do listinné podoby";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ELbackupStorageTxt.Text = dialog.SelectedPath;
            }
        }

        private void LEDefaultStorageBrowseBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Vyberte cílovou složku pro dokumenty konvertované z listinné do elektronické podoby";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LEdefaultStorageTxt.Text = dialog.SelectedPath;
            }
        }

        private void LEBackupStorageBrowseBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Vyberte cílovou složku pro zálohu dokumentů konvertovaných z listinné do elektronické podoby";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                LEbackupStorageTxt.Text = dialog.SelectedPath;
            }
        }

        public void SaveChanges()
        {
            Global.ConversionGlobalSettingsXml settings = FillSettings();

            // Integration runs only on a change. For example, loaded false and now checked calls
            // IntegrateToSystem(true), while an unchanged checkbox skips the system step.
            if (originalIntegrationSettings != settings.integrate)
                ChangeIntegrationSettings(ref settings.integrate);

            // Saving happens after the integration attempt, so a flag reverted on failure is what
            // gets stored.
            DatabaseOperation.SaveConversionGlobalSettings(settings);

            // Clears cached settings after the save, so later reads through DatabaseOperation see
            // the new values rather than the old cached ones.
            DatabaseOperation.ResetCachedSettings();
        }

        /// <summary>
        /// Passes the requested flag to IntegrateToSystem. If that returns false, the ref flag is
        /// set back to the loaded value and the user sees an info message; on success the requested
        /// value is kept.
        /// </summary>
        private void ChangeIntegrationSettings(ref bool integrate)
        {
            bool integration = Global.Tools.IntegrateToSystem(integrate);
            if (!integration)
            {
                integrate = originalIntegrationSettings;
                SystemDialogs.ShowInfo("Integrace do kontextového menu se nezdařila, aktuální uživatel pravděpodpobně nemá právo zápisu do registrů Windows.");
            }
        }
    }
}
