/*
 * Adds or removes two Explorer context-menu verbs for every file type under
 * HKEY_CLASSES_ROOT\*\shell, each of which launches the running executable with the clicked file
 * and a mode letter. The Integrate and Unintegrate click handlers call the registry helpers, copy
 * the boolean result into the read-only checkbox, and store it in the user configuration held by
 * the main form's singleton, saving after each click. Read-only mode hides or disables every
 * control that could change the integration. The Load handler sets a flag so that the
 * registry-access check shows its error box only after the control has loaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;

namespace SecurePack.Controls.Settings
{
    public partial class IntegrationTabPanel : UserControl
    {
        //********************************************************************* 

        private bool m_Loaded = false;
        private bool m_ReadOnlyMode = false;

        //********************************************************************* 

        public IntegrationTabPanel()
        {
            InitializeComponent();

            // This is set after InitializeComponent because the designer code assigns an empty
            // label, which would overwrite any earlier value.
            chkIntegrateToWindows.LabelText = "Integrace MeldeVik do Windows";
        }
        
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DefaultValue(false)]
        [Category("_StorageTabPanel")]
        public bool _ReadOnlyMode
        {
            // There is no getter, so the setter both records the flag and applies it to the
            // controls at once.
            set
            {
                m_ReadOnlyMode = value;
                this.SetReadOnlyMode(m_ReadOnlyMode);
            }
        } //end of _ReadOnlyMode

        private void SetReadOnlyMode(bool readOnly)
        {
            // Disabling the panel also disables its child checkbox. The buttons and the rights
            // warning are hidden as well, so no integration action is offered.
            pnlContentPanel1.Enabled = !readOnly;
            this.btnIntegrate.Visible = !readOnly;
            this.btnUnIntegrate.Visible = !readOnly;
            this.lblRightsWarningMessage.Visible = !readOnly;
        } //end of SetReadOnlyMode

        //********************************************************************* 

        //********************************************************************* 

        public bool _IntegrateToWindows
        {
            // This only reads the checkbox and never the registry, so it reflects the last
            // assigned value or the last button outcome.
            get { return chkIntegrateToWindows.Value; }
            set { chkIntegrateToWindows.Value = value; }
        } //end of _IntegrateToWindows

        //********************************************************************* 

        private void btnIntegrate_Click(object sender, EventArgs e)
        {
            // The checkbox follows the actual result of the write. A failure unchecks it even if
            // integration was present before.
            bool ok = SetToRegistry();
            chkIntegrateToWindows.Value = ok;

            // The main form singleton must already exist. The configuration is saved on every
            // click, whether or not the registry write succeeded.
            ConfigUser configUser = SMainForm._Instance._ConfigUser;
            configUser.Config.Integration.IntegrateToWindows = ok;
            configUser.Save();
        } //end of btnIntegrate_Click

        private void btnUnIntegrate_Click(object sender, EventArgs e)
        {
            bool ok = RemoveFromRegistry();
            // The result is inverted: a successful removal means not integrated (false), and a
            // failed removal leaves the flag true.
            chkIntegrateToWindows.Value = !ok;

            ConfigUser configUser = SMainForm._Instance._ConfigUser;
            configUser.Config.Integration.IntegrateToWindows = !ok;
            configUser.Save();
        } //end of btnUnIntegrate_Click
                
        //********************************************************************* 

        private bool SetToRegistry()
        {
            string titleKeySign = "MeldeVik podepsat soubor";
            string titleKeySignCommand = "MeldeVik podepsat soubor";
            string titleKeyVerify = "MeldeVik ověřit soubor";
            string titleKeyVerifyCommand = "MeldeVik ověřit soubor";

            // For example, an executable at C:\App\x.exe gives "C:\App\x.exe" "%1" "S", and the
            // shell replaces %1 with the clicked file's path.
            string stringKeySignCommand = string.Format("\"{0}\" \"%1\" \"S\"", Application.ExecutablePath);
            string stringKeyVerifyCommand = string.Format("\"{0}\" \"%1\" \"V\"", Application.ExecutablePath);
            
            RegistryKey regShellKey = null;
            try
            {
                // The key is opened writable; if the open returns null, the key is created
                // instead.
                regShellKey = Registry.ClassesRoot.OpenSubKey("*\\shell", true);
                if (regShellKey == null)
                {
                    regShellKey = Registry.ClassesRoot.CreateSubKey("*\\shell");
                    if (regShellKey == null) { return false; }
                }

                // Passing "title\command" to CreateSubKey creates or opens both the verb key and
                // its command subkey in one call.
                string keyAccessSign = titleKeySign + "\\command";
                string keyAccessVerify = titleKeyVerify + "\\command";
                RegistryKey subSignKeyCommand = regShellKey.CreateSubKey(keyAccessSign);
                RegistryKey subVerifyKeyCommand = regShellKey.CreateSubKey(keyAccessVerify);
                
                if (subSignKeyCommand != null)
                {
                    // The unnamed default value of the command key is the command line the shell
                    // runs.
                    subSignKeyCommand.SetValue("", stringKeySignCommand);
                    subSignKeyCommand.Close();

                    RegistryKey signKey = regShellKey.OpenSubKey(titleKeySign, true);
                    if (signKey != null)
                    {
                        // The default value of the verb key holds the text shown in the menu.
                        signKey.SetValue("", titleKeySignCommand);
                        signKey.Close();
                    }
                }
                else { return false; }

                // If this branch returns false, the sign entries already written stay in the
                // registry.
                if (subVerifyKeyCommand != null)
                {
                    subVerifyKeyCommand.SetValue("", stringKeyVerifyCommand);
                    subVerifyKeyCommand.Close();

                    RegistryKey verifyKey = regShellKey.OpenSubKey(titleKeyVerify, true);
                    if (verifyKey != null)
                    {
                        verifyKey.SetValue("", titleKeyVerifyCommand);
                        verifyKey.Close();
                    }
                }
                else { return false; }
            }
            catch
            {
                // Any exception, including missing permissions, yields false without showing a
                // message.
                return false;
            }
            finally
            {
                // The finally block also runs on the early returns inside the try.
                if (regShellKey != null) { regShellKey.Close(); }
            }

            return true;
        } //end of SetToRegistry

        private bool RemoveFromRegistry()
        {
            string titleKeySign = "MeldeVik podepsat soubor";
            string titleKeyVerify = "MeldeVik ověřit soubor";

            RegistryKey regShellKey = null;
            try
            {
                regShellKey = Registry.ClassesRoot.OpenSubKey("*\\shell", true);
                if (regShellKey == null) 
                {
                    regShellKey = Registry.ClassesRoot.CreateSubKey("*\\shell");
                    // If the shell key is still null after creation, there is nothing to remove,
                    // so the method reports success.
                    if (regShellKey == null) { return true; }
                }

                // The existence check avoids DeleteSubKeyTree throwing on a missing key, so
                // removing verbs that were never added still returns true.
                if (regShellKey.OpenSubKey(titleKeySign, true) != null)
                {
                    regShellKey.DeleteSubKeyTree(titleKeySign);
                }

                if (regShellKey.OpenSubKey(titleKeyVerify, true) != null)
                {
                    regShellKey.DeleteSubKeyTree(titleKeyVerify);
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (regShellKey != null) { regShellKey.Close(); }
            }

            return true;
        } //end of RemoveFromRegistry

        //********************************************************************* 

        private bool CheckRegistryAccess()
        {
            try
            {
                // Write access is probed by opening a key writable. A null result, meaning the key
                // is absent, still counts as success.
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(".txt", true);
                if (regKey != null) { regKey.Close(); }

                return true;
            }
            catch (System.Security.SecurityException)
            {
                // The error box appears only after Load, so probes during construction stay
                // silent. Any other exception also returns false without a message.
                if (m_Loaded)
                {
                    MessageBox.Show("Nemáte práva zápisu do registru Windows!", "Chyba",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }

            return false;
        } //end of CheckRegistryAccess

        private void IntegrationTabPanel_Load(object sender, EventArgs e)
        {
            m_Loaded = true;
        } //end of IntegrationTabPanel_Load
    } //end of class IntegrationTabPanel
} //end of namespace SecurePack.Controls.Settings
