// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// status bar, tool tip manager, message box manager and scroll bar look (namespaces
// Infragistics.Win.UltraWinStatusBar, UltraWinToolTip, UltraMessageBox, UltraWinScrollBar) on Windows Forms.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum ViewStyle { Default, Office2007 }

    public enum PanelSizingMode { Default, Spring }

    /// <summary>
    /// One panel of the status bar, shown as a status label.
    /// </summary>
    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };

        public string Key { get; set; }

        public string Text { get { return Label.Text; } set { Label.Text = value; } }

        public bool Visible { get { return Label.Visible; } set { Label.Visible = value; } }

        public Size Padding
        {
            get { return new Size(Label.Padding.Left, Label.Padding.Top); }
            set { Label.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        /// <summary>
        /// A set width fixes the panel's width; otherwise it fits its text.
        /// </summary>
        public int Width
        {
            get { return Label.Width; }
            set
            {
                Label.AutoSize = false;
                Label.Width = value;
            }
        }

        public int MinWidth { get; set; }

        public PanelSizingMode SizingMode { get { return Label.Spring ? PanelSizingMode.Spring : PanelSizingMode.Default; } set { Label.Spring = value == PanelSizingMode.Spring; } }
    }

    public class StatusPanelsCollection
    {
        private readonly UltraStatusBar owner;

        internal StatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels) owner.Items.Add(panel.Label);
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly StatusPanelsCollection panels;

        public UltraStatusBar()
        {
            panels = new StatusPanelsCollection(this);
        }

        public StatusPanelsCollection Panels { get { return panels; } }

        public DefaultableBoolean SizeGripVisible
        {
            get { return base.SizingGrip ? DefaultableBoolean.True : DefaultableBoolean.False; }
            set { base.SizingGrip = value != DefaultableBoolean.False; }
        }

        /// <summary>
        /// Only stored here, so the bar's look never changes with it, while in Infragistics the
        /// view style picks how the status bar is drawn.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        /// <summary>
        /// The image and title are dropped in this stub, so only the text reaches the Windows Forms
        /// tip; Infragistics keeps both and shows the title above the text.
        /// </summary>
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            Enabled = enabled;
        }

        public string ToolTipText { get; set; }

        internal DefaultableBoolean Enabled { get; private set; }
    }

    /// <summary>
    /// Shows the tool tips set on controls through a Windows Forms ToolTip.
    /// </summary>
    public class UltraToolTipManager : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public UltraToolTipManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainingControl { get; set; }

        /// <summary>
        /// Stored but never read in this stub; in Infragistics the display style chooses how the
        /// tips are drawn.
        /// </summary>
        public ToolTipDisplayStyle DisplayStyle { get; set; }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            toolTip.SetToolTip(control, info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Infragistics.Win.UltraMessageBox
{
    public static class UltraMessageBoxManager
    {
        /// <summary>
        /// Shows the standard Windows message box, unlike Infragistics, whose manager shows its own
        /// styled dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>
    /// Scroll bar colours of a grid; kept as given.
    /// </summary>
    public class ScrollBarLook
    {
        public Appearance Appearance { get; set; }

        public Appearance AppearanceHorizontal { get; set; }

        public Appearance AppearanceVertical { get; set; }

        public Appearance TrackAppearanceHorizontal { get; set; }

        public Appearance TrackAppearanceVertical { get; set; }
    }
}
