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
    /// Shows formatted text (the markup of its value); read-only here.
    /// </summary>
    public class UltraFormattedTextEditor : Label
    {
        private string value = string.Empty;

        public UltraFormattedTextEditor()
        {
            BackColor = SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value == null ? string.Empty : value.ToString();
                Text = FormattedText.ToPlainText(this.value);
            }
        }

        public bool ReadOnly { get; set; }

        public TextRenderingMode TextRenderingMode { get; set; }

        public TextSmoothingMode TextSmoothingMode { get; set; }
    }

    /// <summary>
    /// A label showing formatted text.
    /// </summary>
    public class UltraFormattedLinkLabel : Label
    {
        private readonly AppearanceBinding appearance;
        private object value;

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

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Text = FormattedText.ToPlainText(value == null ? null : value.ToString());
            }
        }

        public IUIElementDrawFilter DrawFilter { get; set; }
    }
}
