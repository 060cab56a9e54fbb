// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own pieces 006 and 007): resolved appearance data and the pixel to point conversion of
// the screen, image copies.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The appearance properties an owner resolves.
    /// </summary>
    [Flags]
    public enum AppearancePropFlags : long
    {
        BackColor = 1 << 0,
        ForeColor = 1 << 1,
        FontData = 1 << 2,
        Image = 1 << 3,
        ImageHAlign = 1 << 4,
        ImageVAlign = 1 << 5,
        TextHAlign = 1 << 6,
        TextVAlign = 1 << 7,
        AllRender = BackColor | ForeColor | FontData | Image | ImageHAlign | ImageVAlign | TextHAlign | TextVAlign
    }

    public enum TextPlacement { Left, Right, Above, Below }

    /// <summary>
    /// The appearance an element ends up with, gathered from the appearances that apply to it,
    /// the nearest first.
    /// </summary>
    public struct AppearanceData
    {
        private FontData fontData;
        private Appearance imageAppearance;

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public FontData FontData { get { return fontData ?? (fontData = new FontData()); } }

        public bool HasFontData { get { return fontData != null && !fontData.IsEmpty; } }

        public HAlign ImageHAlign { get; set; }

        public VAlign ImageVAlign { get; set; }

        public HAlign TextHAlign { get; set; }

        public VAlign TextVAlign { get; set; }

        /// <summary>
        /// Whether each of the given properties has a value (not the empty colour or default alignment).
        /// </summary>
        public bool HasPropertyBeenSet(AppearancePropFlags props)
        {
            AppearancePropFlags set = (BackColor.IsEmpty ? 0 : AppearancePropFlags.BackColor) | (ForeColor.IsEmpty ? 0 : AppearancePropFlags.ForeColor)
                | (HasFontData ? AppearancePropFlags.FontData : 0) | (imageAppearance != null ? AppearancePropFlags.Image : 0)
                | (ImageHAlign != HAlign.Default ? AppearancePropFlags.ImageHAlign : 0) | (ImageVAlign != VAlign.Default ? AppearancePropFlags.ImageVAlign : 0)
                | (TextHAlign != HAlign.Default ? AppearancePropFlags.TextHAlign : 0) | (TextVAlign != VAlign.Default ? AppearancePropFlags.TextVAlign : 0);
            return (set & props) == props;
        }

        /// <summary>
        /// The base font with the font data laid over it.
        /// </summary>
        public Font CreateFont(Font baseFont)
        {
            return FontData.CreateFont(baseFont);
        }

        /// <summary>
        /// The image of the appearance it came from, an int index being looked up in the given image list.
        /// </summary>
        public Image GetImage(ImageList imageList)
        {
            return imageAppearance != null ? imageAppearance.GetImage(imageList) : null;
        }

        /// <summary>
        /// Takes the requested properties the appearance sets and that are still missing, and
        /// clears their flags.
        /// </summary>
        internal static void Merge(ref AppearanceData data, Appearance appearance, ref AppearancePropFlags props)
        {
            if (appearance == null) return;
            if (Wants(ref props, AppearancePropFlags.BackColor, !appearance.BackColor.IsEmpty)) data.BackColor = appearance.BackColor;
            if (Wants(ref props, AppearancePropFlags.ForeColor, !appearance.ForeColor.IsEmpty)) data.ForeColor = appearance.ForeColor;
            if (Wants(ref props, AppearancePropFlags.FontData, !appearance.FontData.IsEmpty)) data.fontData = appearance.FontData;
            if (Wants(ref props, AppearancePropFlags.Image, appearance.Image != null)) data.imageAppearance = appearance;
            if (Wants(ref props, AppearancePropFlags.ImageHAlign, appearance.ImageHAlign != HAlign.Default)) data.ImageHAlign = appearance.ImageHAlign;
            if (Wants(ref props, AppearancePropFlags.ImageVAlign, appearance.ImageVAlign != VAlign.Default)) data.ImageVAlign = appearance.ImageVAlign;
            if (Wants(ref props, AppearancePropFlags.TextHAlign, appearance.TextHAlign != HAlign.Default)) data.TextHAlign = appearance.TextHAlign;
            if (Wants(ref props, AppearancePropFlags.TextVAlign, appearance.TextVAlign != VAlign.Default)) data.TextVAlign = appearance.TextVAlign;
        }

        private static bool Wants(ref AppearancePropFlags props, AppearancePropFlags prop, bool isSet)
        {
            if ((props & prop) == 0 || !isSet) return false;
            props &= ~prop;
            return true;
        }
    }

    public static class DrawUtility
    {
        /// <summary>
        /// A length in screen pixels, across (horizontal) or down, in points.
        /// </summary>
        public static float PixelsToPoints(float pixels, bool horizontal)
        {
            return pixels * 72f / PixelsPerInch(horizontal);
        }

        public static float PointsToPixels(float points, bool horizontal)
        {
            return points * PixelsPerInch(horizontal) / 72f;
        }

        private static float PixelsPerInch(bool horizontal)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                return horizontal ? g.DpiX : g.DpiY;
        }

        /// <summary>
        /// The image drawn at the given size, through the attributes when there are any.
        /// </summary>
        public static Image CopyImage(Image image, ImageAttributes attributes, Size size)
        {
            var copy = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(copy))
                g.DrawImage(image, new Rectangle(Point.Empty, size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            return copy;
        }
    }
}
