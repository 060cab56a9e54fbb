/*
 * Finishes setup after the designer code: sets the focus-hiding draw filter, keeps the editor's
 * starting back color for _SetBackgroundColor to restore, and lays out the label and editor.
 */
using System.Windows.Forms;
using SecurePack.Logic;

namespace SecurePack.Controls
{
    public partial class DateTimePicker : System.Windows.Forms.UserControl
    {
        public DateTimePicker()
        {
            this.InitializeComponent();
            this.ultraDateTimeEditor1.DrawFilter = AppUITweaks.HideFocusRect;
            this.m_oOriginalColor = this.ultraDateTimeEditor1.Appearance.BackColor;
            this.NastavGrafiku();
        }
    }
}
