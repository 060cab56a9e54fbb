// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// text and numeric editors of namespace Infragistics.Win.UltraWinEditors on a Windows Forms TextBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;

        public UltraTextEditor()
        {
            appearance = new AppearanceBinding(this, a => TextAlign = a.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : a.TextHAlign == HAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left);
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// The edited text (never null).
        /// </summary>
        public object Value
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// TextRenderingMode, DisplayStyle and AlwaysInEditMode are only stored in this stub and
        /// change nothing on the TextBox, unlike in Infragistics.
        /// </summary>
        public TextRenderingMode TextRenderingMode { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool AlwaysInEditMode { get; set; }

        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A whole-number editor; an empty editor holds null when it is nullable.
    /// </summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private bool nullable = true;

        public UltraNumericEditor()
        {
            appearance = new AppearanceBinding(this, null);
            MinValue = int.MinValue;
            MaxValue = int.MaxValue;
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// The number as an int, or null when the editor is empty.
        /// </summary>
        public object Value
        {
            // Values are always int in this stub, while the Infragistics numeric editor also
            // handles non-integer numeric types.
            get
            {
                int number;
                if (int.TryParse(Text.Trim(), out number)) return Math.Min(Math.Max(number, MinValue), MaxValue);
                return nullable ? null : (object)Math.Max(0, MinValue);
            }
            set { Text = value == null ? string.Empty : Convert.ToInt32(value).ToString(); }
        }

        public event EventHandler ValueChanged;

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public bool Nullable { get { return nullable; } set { nullable = value; } }

        /// <summary>
        /// NullText, PromptChar, MaskInput and TabNavigation are only stored in this stub, so input
        /// is filtered by OnKeyPress below rather than by a mask and an empty editor shows no null
        /// text, while Infragistics applies all of these.
        /// </summary>
        public string NullText { get; set; }

        public char PromptChar { get; set; }

        public string MaskInput { get; set; }

        public MaskedEditTabNavigation TabNavigation { get; set; }

        public TextRenderingMode TextRenderingMode { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits, a leading minus for negative ranges and editing keys only.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '-' && MinValue < 0 && SelectionStart == 0))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            object value = Value;
            Text = value == null ? string.Empty : value.ToString();
            base.OnValidating(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskedEditTabNavigation { Default, NextControl }

    public enum AutoFillDate { Default, MonthAndYear }
}
