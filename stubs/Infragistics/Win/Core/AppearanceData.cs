// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own pieces 006 and 007): the component base, resolved appearance data and the pixel to
// point conversion of the screen.
using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>
    /// Base of the suite's components.
    /// </summary>
    public abstract class UltraComponentBase : Component
    {
    }

    /// <summary>
    /// A control drawn from an element tree.
    /// </summary>
    public interface IUltraControlElement
    {
        UIElement MainUIElement { get; }
    }

    /// <summary>
    /// The appearance properties a resolution asks for; each is cleared once it is resolved.
    /// </summary>
    [Flags]
    public enum AppearancePropFlags : long
    {
        BackColor = 1,
        ForeColor = 2,
        FontData = 4,
        AllRender = BackColor | ForeColor | FontData
    }

    /// <summary>
    /// The resolved values of an appearance.
    /// </summary>
    public struct AppearanceData
    {
        private FontData fontData;

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public FontData FontData
        {
            get
            {
                if (fontData == null) fontData = new FontData();
                return fontData;
            }
        }
    }

    public static class DrawUtility
    {
        /// <summary>
        /// A length in screen pixels, across (horizontal) or down, in points.
        /// </summary>
        public static float PixelsToPoints(float pixels, bool horizontal)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                return pixels * 72f / (horizontal ? g.DpiX : g.DpiY);
        }
    }
}
