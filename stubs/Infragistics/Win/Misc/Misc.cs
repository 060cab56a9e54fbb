// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.Misc (labels, buttons, panels, group boxes, splitter, flow layout) on
// the Windows Forms controls of the same kind.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, HeaderSolid }

    public enum GroupBoxCaptionAlignment { Default, Near }

    public enum GroupBoxHeaderPosition { Default, TopOutsideBorder }

    public class UltraLabel : Label
    {
        private readonly AppearanceBinding appearance;
        private UIElementBorderStyle borderStyleOuter;

        public UltraLabel()
        {
            appearance = new AppearanceBinding(this, a =>
            {
                Image = a.GetImage(null);
                TextAlign = a.TextAlign(ContentAlignment.TopLeft);
                ImageAlign = a.ImageAlign(ContentAlignment.MiddleLeft);
                AutoEllipsis = a.TextTrimming != TextTrimming.Default;
            });
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// Horizontal and vertical space between the border and the text.
        /// </summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        public UIElementBorderStyle BorderStyleOuter
        {
            get { return borderStyleOuter; }
            set { borderStyleOuter = value; Invalidate(); }
        }

        /// <summary>
        /// Under a back colour that is not opaque the parent's background shows.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!appearance.HasAppearance || appearance.Appearance.BackColor.A < 255) base.OnPaintBackground(e);
            if (appearance.HasAppearance) appearance.Appearance.PaintBackground(e.Graphics, ClientRectangle, borderStyleOuter);
        }
    }

    public class UltraButton : Button
    {
        private readonly AppearanceBinding appearance;

        public UltraButton()
        {
            appearance = new AppearanceBinding(this, a =>
            {
                Image = a.GetImage(null);
                TextAlign = a.TextAlign(ContentAlignment.MiddleCenter);
                ImageAlign = a.ImageAlign(ContentAlignment.MiddleCenter);
                TextImageRelation = Image != null && a.ImageHAlign == HAlign.Default ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
            });
            ShowFocusRect = true;
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// ButtonStyle and ShowOutline are only stored in this stub and change nothing that is
        /// drawn, whereas in the suite they set the button's look.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }

        public bool ShowFocusRect { get; set; }

        public bool ShowOutline { get; set; }

        /// <summary>
        /// The draw filter is never called here, and setting one only turns the focus cues off; the
        /// suite calls it while drawing the button's elements.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }

        protected override bool ShowFocusCues { get { return ShowFocusRect && DrawFilter == null && base.ShowFocusCues; } }

        /// <summary>
        /// Mono lays a button's text out 4 px inside its edges and leaves out a line that does not fit
        /// there: a low button's text is drawn here over its whole height.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null && TextRenderer.MeasureText(Text, Font).Height > ClientSize.Height - 8)
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>
    /// A panel whose client area is the panel itself.
    /// </summary>
    public class UltraPanel : Panel
    {
        private readonly AppearanceBinding appearance;
        private UIElementBorderStyle borderStyle;

        public UltraPanel()
        {
            appearance = new AppearanceBinding(this, a => BackgroundImage = a.GetImage(null));
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// Children go straight into the panel here, unlike the suite, where the client area is a
        /// separate inner control that holds them.
        /// </summary>
        public Control ClientArea { get { return this; } }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!appearance.HasAppearance || appearance.Appearance.BackColor.A < 255) base.OnPaintBackground(e);
            if (appearance.HasAppearance) appearance.Appearance.PaintBackground(e.Graphics, ClientRectangle, borderStyle);
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private Appearance headerAppearance;

        public UltraGroupBox()
        {
            appearance = new AppearanceBinding(this, null);
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// The caption's appearance; its font data sets the caption's font.
        /// </summary>
        public Appearance HeaderAppearance
        {
            get { return headerAppearance ?? (headerAppearance = new Appearance()); }
            set { headerAppearance = value; Invalidate(); }
        }

        /// <summary>
        /// BorderStyle, CaptionAlignment and HeaderPosition are only stored here and do not change
        /// the painting, unlike the suite, where they set the frame and the caption's place.
        /// </summary>
        public GroupBoxBorderStyle BorderStyle { get; set; }

        public GroupBoxCaptionAlignment CaptionAlignment { get; set; }

        public GroupBoxHeaderPosition HeaderPosition { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Draws the frame and the caption in the header appearance's font and colour when it has them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (headerAppearance == null || (headerAppearance.FontData.IsEmpty && headerAppearance.ForeColor.IsEmpty))
            {
                base.OnPaint(e);
                return;
            }
            using (Font font = headerAppearance.FontData.CreateFont(Font))
            {
                Size text = TextRenderer.MeasureText(Text, font);
                int top = text.Height / 2;
                ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, top, Width, Height - top), SystemColors.ControlDark, ButtonBorderStyle.Solid);
                var caption = new Rectangle(6, 0, text.Width, text.Height);
                using (var brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, caption);
                TextRenderer.DrawText(e.Graphics, Text, font, caption, headerAppearance.ForeColor.IsEmpty ? ForeColor : headerAppearance.ForeColor);
            }
        }
    }

    public class UltraSplitter : Splitter
    {
        private readonly AppearanceBinding appearance;

        public UltraSplitter()
        {
            appearance = new AppearanceBinding(this, null);
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        public Appearance ButtonAppearance { get; set; }

        /// <summary>
        /// Whether the splitter has collapsed the control it sizes; this splitter does not collapse.
        /// </summary>
        public bool Collapsed { get { return false; } }

        /// <summary>
        /// Collapsed is always false here, and RestoreExtent and ButtonAppearance are only stored;
        /// the suite's splitter can collapse and expand the control it sizes.
        /// </summary>
        public int RestoreExtent { get; set; }
    }

    /// <summary>
    /// Lays the controls of its container out in rows, each row aligned as set.
    /// </summary>
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        private Control containerControl;
        private bool initializing;

        public UltraFlowLayoutManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ContainerControl
        {
            get { return containerControl; }
            set
            {
                if (containerControl != null) containerControl.Layout -= OnContainerLayout;
                containerControl = value;
                if (containerControl != null) containerControl.Layout += OnContainerLayout;
            }
        }

        public DefaultableFlowLayoutAlignment HorizontalAlignment { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (containerControl != null) containerControl.PerformLayout();
        }

        private void OnContainerLayout(object sender, LayoutEventArgs e)
        {
            if (initializing) return;
            // The gap is fixed at 5 pixels, both around and between the controls; the suite's
            // manager sets its horizontal and vertical gaps through properties.
            const int gap = 5;
            Rectangle area = containerControl.DisplayRectangle;
            int y = area.Top + gap;
            int i = 0;
            var controls = containerControl.Controls;
            while (i < controls.Count)
            {
                // One row: as many visible controls as fit side by side.
                int start = i, width = 0, height = 0;
                while (i < controls.Count && (i == start || width + gap + controls[i].Width <= area.Width - 2 * gap))
                {
                    if (controls[i].Visible)
                    {
                        width += (width > 0 ? gap : 0) + controls[i].Width;
                        height = Math.Max(height, controls[i].Height);
                    }
                    i++;
                }
                int x = area.Left + gap;
                if (HorizontalAlignment == DefaultableFlowLayoutAlignment.Center) x = area.Left + (area.Width - width) / 2;
                for (int j = start; j < i; j++)
                {
                    if (!controls[j].Visible) continue;
                    controls[j].Location = new Point(x, y);
                    x += controls[j].Width + gap;
                }
                y += height + gap;
            }
        }
    }

    /// <summary>
    /// The element of a button control placed among another control's elements.
    /// </summary>
    public class UltraButtonControlUIElement : UIElement
    {
        public UltraButtonControlUIElement(UltraButton button)
            : base(null, button, button)
        {
            Button = button;
        }

        public UltraButton Button { get; private set; }
    }
}

namespace Infragistics.Win.Layout
{
    public enum DefaultableFlowLayoutAlignment { Default, Center }
}
