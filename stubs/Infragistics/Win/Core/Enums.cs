// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// enums and small value types of namespace Infragistics.Win that the program names.
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Etched, Inset, InsetSoft, Raised, RaisedSoft, Rounded1, Rounded1Etched, Rounded3, Rounded4, Rounded4Thick, TwoColor, WindowsVista }

    public enum UIElementButtonStyle { Default, Button, Button3D, Office2010Button, Office2013Button, VisualStudio2005ToolbarButton, WindowsVistaButton }

    public enum HeaderStyle { Default, Standard, WindowsVista, WindowsXPCommand, XPThemed }

    public enum TextRenderingMode { Default, GDI, GDIPlus }

    public enum EmbeddableElementDisplayStyle { Default, Office2007, VisualStudio2005 }

    public enum DropDownStyle { Default, DropDown, DropDownList }

    public enum AutoCompleteMode { Default, None, Suggest, SuggestAppend }

    public enum ButtonDisplayStyle { Default, Always }

    public enum CheckStyle { None, CheckBox }

    public enum EditCheckStyle { Default, Button }

    public enum EditorWithComboValueSource { Default, CheckedItems }

    public enum ItemCheckArea { Default, Item }

    public enum DropDownResizeHandleStyle { Default, DiagonalResize }

    public enum ToolTipDisplayStyle { Default, BoldText }

    public enum ToolTipImage { Default }

    public enum ValueListDisplayStyle { Default, DisplayText }

    public enum TextFlowDirection { Horizontal }

    /// <summary>
    /// Rotation and flow of header texts; the stand-in does not rotate them.
    /// </summary>
    public class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
        {
        }
    }

    /// <summary>
    /// The Office 2007 blue colour scheme (the program reads its navigation pane colours).
    /// </summary>
    public class Office2007ColorTable
    {
        private static readonly Office2007ColorTable colors = new Office2007ColorTable();

        public static Office2007ColorTable Colors { get { return colors; } }

        public Color OutlookNavPaneGroupHeaderGradientLight { get { return Color.FromArgb(227, 239, 255); } }

        public Color OutlookNavPaneGroupHeaderGradientDark { get { return Color.FromArgb(175, 210, 255); } }

        public Color OutlookNavPaneBorder { get { return Color.FromArgb(101, 147, 207); } }

        public Color OutlookNavPaneCurrentGroupHeaderForecolor { get { return Color.FromArgb(21, 66, 139); } }
    }
}
