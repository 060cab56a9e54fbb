// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.Printing on System.Drawing.Printing and the Windows Forms preview, and the
// toolbar style enum (namespace Infragistics.Win.UltraWinToolbars) the preview and the toolbars share.
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Printing
{
    public static class Resources
    {
        private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

        public static ResourceCustomizer Customizer { get { return customizer; } }
    }

    public class UltraPrintDocument : PrintDocument
    {
    }

    /// <summary>
    /// The print preview window, captioned with the customised caption.
    /// </summary>
    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog()
        {
            Text = Resources.Customizer.GetString("PrintPreview_DialogCaption", Text);
        }

        public ToolbarStyle Style { get; set; }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle { Default, Office2007 }
}
