/*
 * Settings page that hosts a single ConversionGlobalSettings panel and adds only a read-only
 * switch on top of it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AutorizovanaKonverze.GUI.Controls;

namespace SecurePack.Controls.Settings
{
    /// <summary>
    /// Settings tab "Autorizovaná konverze" (hidden): the conversion's global settings, edited by
    /// the conversion's own panel.
    /// </summary>
    public class AuthorizedConversionSettings : UserControl
    {
        private ConversionGlobalSettings conversionGlobalSettings1;

        public AuthorizedConversionSettings()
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
            // The property is write-only: read-only mode disables the whole panel, and setting
            // false enables it again.
            set { conversionGlobalSettings1.Enabled = !value; }
        }

        private void InitializeComponent()
        {
            this.conversionGlobalSettings1 = new ConversionGlobalSettings();
            this.SuspendLayout();
            // 
            // conversionGlobalSettings1
            // 
            this.conversionGlobalSettings1.Location = new System.Drawing.Point(3, 3);
            this.conversionGlobalSettings1.Name = "conversionGlobalSettings1";
            this.conversionGlobalSettings1.Size = new System.Drawing.Size(790, 249);
            this.conversionGlobalSettings1.TabIndex = 0;
            // 
            // AuthorizedConversionSettings
            // 
            this.Controls.Add(this.conversionGlobalSettings1);
            this.Name = "AuthorizedConversionSettings";
            this.Size = new System.Drawing.Size(796, 255);
            this.ResumeLayout(false);
        }
    }
}
