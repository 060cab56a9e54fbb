/*
 * Lets the user choose how connections reach the network: the Internet Explorer proxy settings, no
 * proxy, or a custom proxy URL with credentials. HandleValueChange maps the option set's checked
 * index to a ConnectionType and enables the URL and credential editors only for the custom choice.
 * _ProxyConfiguration packs the state into a ConnectionConfig or restores it from one, and
 * ValidateForm checks it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    public partial class ProxyConfig : UserControl
    {
        /// <summary>
        /// Kept in step with the option set by HandleValueChange; the _ProxyConfiguration getter
        /// reads this field, not the option set.
        /// </summary>
        private ConnectionType connectionType;

        public ProxyConfig()
        {
            InitializeComponent();

            optProxySettings.DrawFilter = SecurePack.Logic.AppUITweaks.HideFocusRect;

            // Run once so connectionType and the editors' enabled state match the designer's
            // default CheckedIndex of 0 (IE proxy).
            HandleValueChange();
        }

        private void optProxySettings_ValueChanged(object sender, EventArgs e)
        {
            HandleValueChange();
        }

        private void HandleValueChange()
        {
            // Indexes follow the item order: 0 IE, 1 none, 2 custom. Any other index, such as -1
            // with nothing checked, falls to the default branch and throws.
            int selectedProxy = optProxySettings.CheckedIndex;
            switch (selectedProxy)
            {
                case 0:
                    connectionType = ConnectionType.IEProxy;
                    break;

                case 1:
                    connectionType = ConnectionType.NoProxy;
                    break;

                case 2:
                    connectionType = ConnectionType.CustomProxy;
                    break;

                default:
                    throw new NotImplementedException("Unknown option.");
            }

            tbProxyURL.Enabled = proxyCredentials1.Enabled = connectionType == ConnectionType.CustomProxy;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ConnectionConfig _ProxyConfiguration
        {
            get
            {
                // URL and credentials are read from the editors whatever the type, so a NoProxy
                // config still carries their contents.
                return new ConnectionConfig
                {
                    ConnectionType = connectionType,
                    CustomProxyURL = tbProxyURL.Value,
                    ProxySettings = proxyCredentials1._Credentials
                };
            }
            set
            {
                // Only CustomProxy loads URL and credentials into the editors; other types leave
                // them as they are. An unlisted type leaves the selection unchanged.
                switch (value.ConnectionType)
                {
                    case ConnectionType.IEProxy:
                        optProxySettings.CheckedIndex = 0;
                        break;

                    case ConnectionType.NoProxy:
                        optProxySettings.CheckedIndex = 1;
                        break;

                    case ConnectionType.CustomProxy:
                        optProxySettings.CheckedIndex = 2;

                        tbProxyURL.Value = value.CustomProxyURL;
                        proxyCredentials1._Credentials = value.ProxySettings;
                        break;
                }
                HandleValueChange();
            }
        }

        public bool ValidateForm()
        {
            // Credentials are checked first for every option; the URL is required only for index
            // 2.
            if (!proxyCredentials1.ValidateForm()) return false;

            if (optProxySettings.CheckedIndex == 2 && string.IsNullOrEmpty(tbProxyURL.Value))
            {
                MessageBox.Show("Nebyla zadána adresa proxy serveru.", "Nastavení připojení",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }
    }
}
