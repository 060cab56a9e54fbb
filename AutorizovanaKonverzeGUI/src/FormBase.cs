using System.Windows.Forms;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Base of the conversion windows (ConversionDialog, ConversionDetailDlg).
    /// </summary>
    public class FormBase : Form
    {
        public FormBase()
        {
            this.ShowInTaskbar = false;
        }
    }
}
