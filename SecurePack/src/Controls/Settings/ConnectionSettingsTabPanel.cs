/*
 * Turns proxyConfig1 into a settings tab. _ProxyConfiguration passes reads and writes straight
 * through to that child, and _ReadOnlyMode locks the content panel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    /// <summary>
    /// Settings tab "Připojení": the proxy server used for time stamps, CRLs and updates.
    /// </summary>
    public partial class ConnectionSettingsTabPanel : UserControl
    {
        public ConnectionSettingsTabPanel()
        {
            InitializeComponent();
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DefaultValue(false)]
        [Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            // This property can only be set. True disables pnlContentPanel1 and all its children,
            // and callers cannot read the mode back.
            set { pnlContentPanel1.Enabled = !value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ConnectionConfig _ProxyConfiguration
        {
            // The value goes to proxyConfig1 with no checks here, so any validation lives in that
            // control.
            get { return proxyConfig1._ProxyConfiguration; }
            set { proxyConfig1._ProxyConfiguration = value; }
        }
    }
}
