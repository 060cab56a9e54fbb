// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own piece 006): the editors a grid cell is shown and exported by.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum ScaleImage { OnlyWhenNeeded, Always, Never }

    /// <summary>
    /// Shows a value as text.
    /// </summary>
    public class EditorWithText : EmbeddableEditorBase
    {
    }

    /// <summary>
    /// Shows a true, false or empty value as a check box.
    /// </summary>
    public class CheckEditor : EmbeddableEditorBase
    {
        /// <summary>
        /// The box sits in the middle of the cell.
        /// </summary>
        public ContentAlignment CheckAlign { get { return ContentAlignment.MiddleCenter; } }

        public CheckState GetOwnerCheckState(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Indeterminate;
        }
    }

    /// <summary>
    /// Shows an image value, made smaller to fit the cell when it must, keeping its proportions.
    /// </summary>
    public class EmbeddableImageRenderer : EmbeddableEditorBase
    {
        public bool MaintainAspectRatio { get { return true; } }

        public ScaleImage ScaleImage { get { return ScaleImage.OnlyWhenNeeded; } }
    }

    /// <summary>
    /// Shows a value through a control of the program's.
    /// </summary>
    public class ControlContainerEditor : EmbeddableEditorBase
    {
        public Control RenderingControl { get; set; }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    /// Shows a value as formatted text.
    /// </summary>
    public class FormattedLinkEditor : EmbeddableEditorBase
    {
    }
}
