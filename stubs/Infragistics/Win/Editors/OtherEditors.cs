// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// check editor, option set, picture box and date editor of namespace Infragistics.Win.UltraWinEditors
// on the Windows Forms CheckBox, RadioButton, PictureBox and DateTimePicker.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private EditCheckStyle style;

        public UltraCheckEditor()
        {
            appearance = new AppearanceBinding(this, a =>
            {
                Image = a.GetImage(null);
                TextAlign = a.TextAlign(ContentAlignment.MiddleLeft);
            });
        }

        public new Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// CheckedAppearance is only stored and never applied in this stub, while in Infragistics
        /// it is the appearance used while the editor is checked.
        /// </summary>
        public Appearance CheckedAppearance { get; set; }

        /// <summary>
        /// Button shows the editor as a toggle button.
        /// </summary>
        public EditCheckStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                base.Appearance = value == EditCheckStyle.Button ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal;
            }
        }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>
        /// GlyphInfo and DrawFilter are only stored in this stub, so the plain CheckBox glyph is
        /// drawn and no filter is called, unlike Infragistics, which draws the check glyph from
        /// GlyphInfo and calls the DrawFilter while painting.
        /// </summary>
        public object GlyphInfo { get; set; }

        public IUIElementDrawFilter DrawFilter { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A set of radio buttons, one per item, laid out in columns from top to bottom.
    /// </summary>
    public class UltraOptionSet : Control, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        private int checkedIndex = -1;
        private bool initializing;
        private UIElementBorderStyle borderStyle;

        public UltraOptionSet()
        {
            appearance = new AppearanceBinding(this, null);
            items.Changed += delegate { if (!initializing) CreateButtons(); };
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        public ValueListItemsCollection Items { get { return items; } }

        public int CheckedIndex
        {
            get { return checkedIndex; }
            set
            {
                if (value < -1) value = -1;
                if (checkedIndex == value) return;
                checkedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == checkedIndex;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem { get { return checkedIndex >= 0 && checkedIndex < items.Count ? items[checkedIndex] : null; } }

        /// <summary>
        /// The checked item's data value; setting it checks the item holding that value.
        /// </summary>
        public object Value
        {
            get { return CheckedItem != null ? CheckedItem.DataValue : null; }
            set
            {
                int index = -1;
                for (int i = 0; i < items.Count; i++)
                {
                    if (Equals(items[i].DataValue, value)) index = i;
                }
                CheckedIndex = index;
            }
        }

        public event EventHandler ValueChanged;

        public UIElementBorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>
        /// GlyphInfo and DrawFilter are only stored here as well, and each item is a plain Windows
        /// Forms radio button.
        /// </summary>
        public object GlyphInfo { get; set; }

        public IUIElementDrawFilter DrawFilter { get; set; }

        public int ItemSpacingVertical { get; set; }

        public int MaxColumnWidth { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            CreateButtons();
        }

        private void CreateButtons()
        {
            SuspendLayout();
            Controls.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                var button = new RadioButton { Text = items[i].ToString(), Checked = i == checkedIndex, Tag = i, BackColor = Color.Transparent };
                button.CheckedChanged += OnButtonCheckedChanged;
                button.MouseClick += OnButtonMouseClick;
                Controls.Add(button);
            }
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 2, y = 2, columnWidth = 0, itemHeight = Font.Height + 2;
            foreach (Control button in Controls)
            {
                int width = TextRenderer.MeasureText(button.Text, Font).Width + 24;
                if (MaxColumnWidth > 0 && width > MaxColumnWidth) width = MaxColumnWidth;
                if (y > 2 && y + itemHeight > Height)
                {
                    x += columnWidth + 8;
                    y = 2;
                    columnWidth = 0;
                }
                button.Bounds = new Rectangle(x, y, width, itemHeight);
                y += itemHeight + ItemSpacingVertical;
                columnWidth = Math.Max(columnWidth, width);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only Solid and Dotted borders are painted in this stub, and styles such as Inset or
            // Raised draw no border, while Infragistics draws each UIElementBorderStyle.
            if (borderStyle == UIElementBorderStyle.Solid || borderStyle == UIElementBorderStyle.Dotted)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, borderStyle == UIElementBorderStyle.Dotted ? ButtonBorderStyle.Dotted : ButtonBorderStyle.Solid);
        }

        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (button.Checked) CheckedIndex = (int)button.Tag;
        }

        private void OnButtonMouseClick(object sender, MouseEventArgs e)
        {
            var button = (Control)sender;
            OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, e.X + button.Left, e.Y + button.Top, e.Delta));
        }
    }

    /// <summary>
    /// A picture box showing its image centred, scaled down when it does not fit.
    /// </summary>
    public class UltraPictureBox : PictureBox
    {
        private readonly AppearanceBinding appearance;
        private object image;

        public UltraPictureBox()
        {
            appearance = new AppearanceBinding(this, a => { if (image == null) ShowImage(a.GetImage(null)); });
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// An Image (other values show nothing).
        /// </summary>
        public new object Image
        {
            get { return image; }
            set { image = value; ShowImage(value as Image); }
        }

        /// <summary>
        /// BorderShadowColor is only stored and this stub draws no border shadow, while
        /// Infragistics paints one in this colour.
        /// </summary>
        public Color BorderShadowColor { get; set; }

        private void ShowImage(Image value)
        {
            base.Image = value;
            UpdateSizeMode();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateSizeMode();
        }

        private void UpdateSizeMode()
        {
            if (AutoSize) SizeMode = PictureBoxSizeMode.AutoSize;
            else if (base.Image != null) SizeMode = base.Image.Width > Width || base.Image.Height > Height ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
        }
    }

    /// <summary>
    /// A date editor; a nullable editor holding null shows an empty field.
    /// </summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private readonly NullableDate date;

        public UltraDateTimeEditor()
        {
            appearance = new AppearanceBinding(this, null);
            date = new NullableDate(this);
            Format = DateTimePickerFormat.Short;
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// The date, or null for a nullable editor left empty.
        /// </summary>
        public new object Value { get { return date.Value; } set { date.Value = value; } }

        /// <summary>
        /// Nullable is only stored in this stub, and a null or unparsable Value empties the field
        /// whatever its setting, while in Infragistics this property decides whether the editor
        /// accepts null.
        /// </summary>
        public bool Nullable { get; set; }

        public bool ReadOnly { get { return date.ReadOnly; } set { date.ReadOnly = value; } }

        /// <summary>
        /// AutoFillDate, SpinIncrement, SpinWrap and DrawFilter are only stored in this stub, so
        /// typing, spinning and painting are those of the plain DateTimePicker, and none of the
        /// Infragistics behaviour these properties set applies.
        /// </summary>
        public AutoFillDate AutoFillDate { get; set; }

        public ButtonDisplayStyle SpinButtonDisplayStyle
        {
            get { return ShowUpDown ? ButtonDisplayStyle.Always : ButtonDisplayStyle.Default; }
            set { ShowUpDown = value == ButtonDisplayStyle.Always; }
        }

        public DateTimeIncrement SpinIncrement { get; set; }

        public bool SpinWrap { get; set; }

        public IUIElementDrawFilter DrawFilter { get; set; }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (date.OnPickerChanged()) base.OnValueChanged(eventargs);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// The null and read-only state a date picker lacks: null shows as an empty field, and a read-only
    /// picker turns back any change.
    /// </summary>
    internal class NullableDate
    {
        private readonly DateTimePicker picker;
        private bool isNull, setting;
        private DateTime readOnlyValue;
        private bool readOnly;

        internal NullableDate(DateTimePicker picker)
        {
            this.picker = picker;
        }

        internal object Value
        {
            get { return isNull ? null : (object)picker.Value; }
            set
            {
                setting = true;
                DateTime parsed;
                if (value is DateTime) SetDate((DateTime)value);
                else if (value != null && DateTime.TryParse(value.ToString(), out parsed)) SetDate(parsed);
                else
                {
                    isNull = true;
                    picker.Format = DateTimePickerFormat.Custom;
                    picker.CustomFormat = " ";
                }
                readOnlyValue = picker.Value;
                setting = false;
            }
        }

        internal bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; readOnlyValue = picker.Value; }
        }

        private void SetDate(DateTime value)
        {
            isNull = false;
            if (picker.Format == DateTimePickerFormat.Custom && picker.CustomFormat == " ") picker.Format = DateTimePickerFormat.Short;
            if (value < picker.MinDate) value = picker.MinDate;
            if (value > picker.MaxDate) value = picker.MaxDate;
            picker.Value = value;
        }

        /// <summary>
        /// Called when the picker's date changed; false when the change is turned back.
        /// </summary>
        internal bool OnPickerChanged()
        {
            if (setting) return true;
            if (readOnly)
            {
                if (picker.Value != readOnlyValue)
                {
                    setting = true;
                    picker.Value = readOnlyValue;
                    setting = false;
                }
                return false;
            }
            if (isNull) SetDate(picker.Value);
            return true;
        }
    }
}
