// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// Appearance and FontData, and how an appearance colours a Windows Forms control.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Stands in for Infragistics appearance types: an Appearance holds colours, font data, an
    /// image and alignments and raises Changed when most of them are set, and AppearanceBinding
    /// copies the back colour, fore colour and font onto a plain Windows Forms control each time
    /// that happens.
    /// </summary>
    public enum Alpha { Default, UseAlphaLevel, Transparent, Opaque }

    public enum GradientStyle { Default, None, Vertical, Horizontal, Elliptical, GlassTop20 }

    public enum GradientAlignment { Default, Element }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    public enum TextTrimming { Default, EllipsisCharacter, EllipsisWord, Word }

    public enum ImageBackgroundStyle { Default, Stretched, Centered }

    public class ImageBackgroundStretchMargins
    {
        /// <summary>
        /// The four margins are ignored in this stub, unlike Infragistics, which keeps them as the
        /// edges of a stretched background image that are left unstretched.
        /// </summary>
        public ImageBackgroundStretchMargins(int left, int top, int right, int bottom)
        {
        }
    }

    /// <summary>
    /// Font settings of an appearance; unset values leave the control's own font as it is.
    /// </summary>
    public class FontData
    {
        private string name;
        private float sizeInPoints;
        private DefaultableBoolean bold, italic, strikeout, underline;

        internal event EventHandler Changed;

        public string Name { get { return name; } set { name = value; OnChanged(); } }

        public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; OnChanged(); } }

        public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }

        public DefaultableBoolean Italic { get { return italic; } set { italic = value; OnChanged(); } }

        public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }

        public string BoldAsString { get { return bold.ToString(); } set { bold = Parse(value); OnChanged(); } }

        public string ItalicAsString { get { return italic.ToString(); } set { italic = Parse(value); OnChanged(); } }

        public string StrikeoutAsString { get { return strikeout.ToString(); } set { strikeout = Parse(value); OnChanged(); } }

        public string UnderlineAsString { get { return underline.ToString(); } set { underline = Parse(value); OnChanged(); } }

        internal bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(name) && sizeInPoints <= 0 && bold == DefaultableBoolean.Default && italic == DefaultableBoolean.Default
                    && strikeout == DefaultableBoolean.Default && underline == DefaultableBoolean.Default;
            }
        }

        /// <summary>
        /// The given font with this font data laid over it.
        /// </summary>
        internal Font CreateFont(Font baseFont)
        {
            FontStyle style = baseFont.Style;
            style = Apply(style, FontStyle.Bold, bold);
            style = Apply(style, FontStyle.Italic, italic);
            style = Apply(style, FontStyle.Strikeout, strikeout);
            style = Apply(style, FontStyle.Underline, underline);
            return new Font(string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name, sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
        }

        /// <summary>
        /// Whether the font this font data makes from the base font is the given font.
        /// </summary>
        public bool IsSameFont(Font baseFont, Font font)
        {
            using (Font own = CreateFont(baseFont))
                return own.Name == font.Name && own.SizeInPoints == font.SizeInPoints && own.Style == font.Style;
        }

        private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True) return style | flag;
            if (value == DefaultableBoolean.False) return style & ~flag;
            return style;
        }

        private static DefaultableBoolean Parse(string value)
        {
            return string.IsNullOrEmpty(value) ? DefaultableBoolean.Default : (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true);
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Colours, font, image and alignment of an element. An owner applies it to its control through
    /// <see cref="AppearanceBinding"/>, again whenever a property changes.
    /// </summary>
    public class Appearance
    {
        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private object image;
        private GradientStyle backGradientStyle;
        private HAlign textHAlign, imageHAlign;
        private VAlign textVAlign, imageVAlign;
        private FontData fontData;

        internal event EventHandler Changed;

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }

        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }

        public GradientStyle BackGradientStyle { get { return backGradientStyle; } set { backGradientStyle = value; OnChanged(); } }

        /// <summary>
        /// This and the other auto-properties here that raise no Changed are only stored in this
        /// stub. Setting them neither reapplies the appearance nor affects drawing, unlike
        /// Infragistics, where these settings take part in rendering the element.
        /// </summary>
        public GradientAlignment BackGradientAlignment { get; set; }

        public Alpha BackColorAlpha { get; set; }

        public short AlphaLevel { get; set; }

        public Color BackColorDisabled { get; set; }

        public Color BackColorDisabled2 { get; set; }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }

        public Color ForeColorDisabled { get; set; }

        public Alpha ForegroundAlpha { get; set; }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }

        public Color BorderColor3DBase { get; set; }

        public Alpha BorderAlpha { get; set; }

        public Alpha ThemedElementAlpha { get; set; }

        /// <summary>
        /// An Image, or an int index into the owner's image list.
        /// </summary>
        public object Image { get { return image; } set { image = value; OnChanged(); } }

        public Alpha ImageBackgroundAlpha { get; set; }

        public ImageBackgroundStretchMargins ImageBackgroundStretchMargins { get; set; }

        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }

        public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }

        public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; OnChanged(); } }

        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }

        public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }

        public string TextHAlignAsString { get { return textHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }

        public string TextVAlignAsString { get { return textVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }

        public TextTrimming TextTrimming { get; set; }

        public FontData FontData
        {
            get
            {
                if (fontData == null)
                {
                    fontData = new FontData();
                    fontData.Changed += delegate { OnChanged(); };
                }
                return fontData;
            }
        }

        /// <summary>
        /// The image as a bitmap, an int index being looked up in the given image list.
        /// </summary>
        internal Image GetImage(ImageList imageList)
        {
            if (image is Image) return (Image)image;
            if (image is int && imageList != null && (int)image >= 0 && (int)image < imageList.Images.Count) return imageList.Images[(int)image];
            return null;
        }

        internal static ContentAlignment ToContentAlignment(HAlign h, VAlign v, ContentAlignment fallback)
        {
            if (h == HAlign.Default && v == VAlign.Default) return fallback;
            int col = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : h == HAlign.Left ? 0 : Column(fallback);
            int row = v == VAlign.Middle ? 1 : v == VAlign.Bottom ? 2 : v == VAlign.Top ? 0 : Row(fallback);
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        private static int Column(ContentAlignment a)
        {
            int bit = (int)Math.Log((int)a, 2);
            return bit % 4;
        }

        private static int Row(ContentAlignment a)
        {
            int bit = (int)Math.Log((int)a, 2);
            return bit / 4;
        }

        internal ContentAlignment TextAlign(ContentAlignment fallback)
        {
            return ToContentAlignment(textHAlign, textVAlign, fallback);
        }

        internal ContentAlignment ImageAlign(ContentAlignment fallback)
        {
            return ToContentAlignment(imageHAlign, imageVAlign, fallback);
        }

        /// <summary>
        /// Fills the rectangle with the back colour, or the gradient to BackColor2, and draws the border;
        /// nothing without a back colour.
        /// </summary>
        internal void PaintBackground(Graphics g, Rectangle rect, UIElementBorderStyle borderStyle)
        {
            if (rect.Width <= 0 || rect.Height <= 0 || backColor.IsEmpty) return;
            if (!backColor2.IsEmpty && backGradientStyle != GradientStyle.Default && backGradientStyle != GradientStyle.None)
            {
                // Every gradient style here becomes a plain two-colour linear gradient, horizontal
                // or else vertical, so Elliptical and GlassTop20 draw as vertical gradients.
                // Infragistics draws those styles in their own shapes.
                float angle = backGradientStyle == GradientStyle.Horizontal ? 0f : 90f;
                using (var brush = new LinearGradientBrush(rect, backColor, backColor2, angle))
                    g.FillRectangle(brush, rect);
            }
            else
            {
                using (var brush = new SolidBrush(backColor))
                    g.FillRectangle(brush, rect);
            }
            if (borderStyle == UIElementBorderStyle.Solid || borderStyle == UIElementBorderStyle.Dotted)
            {
                using (var pen = new Pen(borderColor.IsEmpty ? SystemColors.ControlDark : borderColor))
                {
                    if (borderStyle == UIElementBorderStyle.Dotted) pen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
            }
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Holds the appearance of a control and applies it (back and fore colour, font, image, alignment)
    /// whenever it is replaced or changed. The owner passes how the image and alignment reach its control.
    /// </summary>
    internal class AppearanceBinding
    {
        private readonly Control control;
        private readonly Action<Appearance> applyMore;
        private Appearance appearance;
        private Font originalFont;
        private bool applying;

        internal AppearanceBinding(Control control, Action<Appearance> applyMore)
        {
            this.control = control;
            this.applyMore = applyMore;
            // A font set on the control later is the base the font data lays over.
            control.FontChanged += delegate
            {
                if (applying) return;
                originalFont = control.Font;
                if (appearance != null && !appearance.FontData.IsEmpty) Apply();
            };
        }

        internal Appearance Appearance
        {
            get
            {
                if (appearance == null) Set(new Appearance());
                return appearance;
            }
            set { Set(value ?? new Appearance()); }
        }

        internal bool HasAppearance { get { return appearance != null; } }

        private void Set(Appearance value)
        {
            if (appearance != null) appearance.Changed -= OnChanged;
            appearance = value;
            appearance.Changed += OnChanged;
            Apply();
        }

        private void OnChanged(object sender, EventArgs e)
        {
            Apply();
        }

        internal void Apply()
        {
            if (appearance == null) return;
            if (originalFont == null) originalFont = control.Font;
            applying = true;
            if (!appearance.BackColor.IsEmpty)
            {
                // Controls that cannot be transparent get the colour opaque.
                try { control.BackColor = appearance.BackColor; }
                catch (ArgumentException) { control.BackColor = Color.FromArgb(255, appearance.BackColor); }
            }
            if (!appearance.ForeColor.IsEmpty) control.ForeColor = appearance.ForeColor;
            if (!appearance.FontData.IsEmpty) control.Font = appearance.FontData.CreateFont(originalFont);
            if (applyMore != null) applyMore(appearance);
            applying = false;
            control.Invalidate();
        }
    }
}
