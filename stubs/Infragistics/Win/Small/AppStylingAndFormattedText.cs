// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// application style loader (namespace Infragistics.Win.AppStyling) and the formatted-text controls
// (namespace Infragistics.Win.FormattedLinkLabel), which show their markup as styled plain text.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
    /// <summary>
    /// Loads an application style library. The stand-in keeps the style's bytes; its controls keep
    /// their Windows Forms look.
    /// </summary>
    public static class StyleManager
    {
        internal static byte[] Style { get; private set; }

        public static void Load(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                Style = copy.ToArray();
            }
        }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TextSmoothingMode { Default, AntiAlias }

    /// <summary>
    /// A control showing formatted text (the markup of its value) as styled plain text.
    /// </summary>
    public abstract class UltraFormattedTextEditorBase : Label, IUltraControlElement
    {
        private object value = string.Empty;

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value ?? string.Empty;
                Text = FormattedText.ToPlainText(this.value.ToString());
            }
        }

        /// <summary>
        /// The control's element with the element of its text.
        /// </summary>
        public UIElement MainUIElement
        {
            get
            {
                var main = new UIElement(null, this, null) { Rect = ClientRectangle };
                main.ChildElements.Add(new FormattedTextUIElement(main) { Rect = ClientRectangle });
                return main;
            }
        }
    }

    /// <summary>
    /// Shows formatted text; read-only here.
    /// </summary>
    public class UltraFormattedTextEditor : UltraFormattedTextEditorBase
    {
        public UltraFormattedTextEditor()
        {
            BackColor = SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public bool ReadOnly { get; set; }

        public TextRenderingMode TextRenderingMode { get; set; }

        public TextSmoothingMode TextSmoothingMode { get; set; }
    }

    /// <summary>
    /// A label showing formatted text.
    /// </summary>
    public class UltraFormattedLinkLabel : UltraFormattedTextEditorBase
    {
        private readonly AppearanceBinding appearance;

        public UltraFormattedLinkLabel()
        {
            appearance = new AppearanceBinding(this, null);
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        public new UIElementBorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; }
            set { base.BorderStyle = value == UIElementBorderStyle.Solid || value == UIElementBorderStyle.Dotted ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        }

        public IUIElementDrawFilter DrawFilter { get; set; }
    }
}
