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
        public CheckEditor()
        {
            CheckAlign = ContentAlignment.MiddleCenter;
        }

        public ContentAlignment CheckAlign { get; set; }

        public CheckState GetOwnerCheckState(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
        {
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Indeterminate;
        }
    }

    /// <summary>
    /// Shows an image value.
    /// </summary>
    public class EmbeddableImageRenderer : EmbeddableEditorBase
    {
        public EmbeddableImageRenderer()
        {
            MaintainAspectRatio = true;
        }

        public bool MaintainAspectRatio { get; set; }

        public ScaleImage ScaleImage { get; set; }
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
