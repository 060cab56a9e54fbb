/*
 * Gives every derived dialog a fixed-size frame with no minimize or maximize button and no taskbar
 * entry. The dialog opens centred on the form that shows it.
 */
using System.Windows.Forms;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Base of the settings dialogs (CertificateAdd, MoreDetailsDialog).
    /// </summary>
    public class SettingsBase : Form
    {
        public SettingsBase()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
