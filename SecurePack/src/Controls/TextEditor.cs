/*
 * A labelled single-line text input for WinForms that wraps an Infragistics text editor and label,
 * arranges them side by side or stacked, and colours the editor's background when a required value
 * passes or fails length checks. Property setters keep the inner controls in step and call
 * NastavGrafiku to redo the layout or SetCaptionFont to restyle the caption. Each edit runs
 * CheckBackColor, which uses IsValid, and then raises ValueChanged; pressing Enter raises
 * EnterKeyPressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace SecurePack.Controls
{
    /// <summary>
    /// TextEditor
    /// </summary>
    public partial class TextEditor : UserControl
    {
        /// <summary>
        /// Background colour the editor had right after InitializeComponent; CheckBackColor
        /// restores it whenever the control is not required.
        /// </summary>
        private Color m_oOriginalColor;

        private string m_LabelText = "Label";
        private string m_Value = string.Empty;
        private int m_MinimumTextLength = 1;
        private int m_MaximumTextLength = 1000;

        /// <summary>
        /// Used only by the horizontal layout; the stacked layout always left-aligns the caption.
        /// </summary>
        private bool m_AlignmentRight = true;
        private bool m_HorizontalOrientation = true;
        private bool m_ReadOnly;
        private bool m_Disabled;
        private bool m_Required;
        private int m_LabelWidth = 100;


#region Events
        public event EventHandler<EventArgs> ValueChanged;
        public event EventHandler<EventArgs> EnterKeyPressed;

        /// <summary>
        /// Protected and virtual so a subclass can intercept the event; it is a no-op when no
        /// handler is attached.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected virtual void OnEnterKeyPressed(EventArgs e)
        {
            if (EnterKeyPressed != null)
            {
                EnterKeyPressed(this, e);
            }
        }
#endregion

#region Section 1: Properties
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Hodnota editovatelna uzivatelem")]
        [DefaultValue(false)]
        [Category("_TextEditor")]
        public bool ReadOnly
        {
            get
            {
                // The inner editor is the source of truth, so the field is refreshed from it on
                // every read.
                m_ReadOnly = this.ultraTextEditor1.ReadOnly;
                return m_ReadOnly;
            }
            set
            { 
                m_ReadOnly = value;
                this.ultraTextEditor1.ReadOnly = m_ReadOnly; 
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("disabled")]
        [DefaultValue(false)]
        [Category("_TextEditor")]
        public bool Disabled
        {
            get
            {
                // Inverts the inner editor's Enabled flag, so Disabled = true greys the editor but
                // leaves the caption enabled.
                m_Disabled = !this.ultraTextEditor1.Enabled;
                return m_Disabled;
            }
            set
            {
                m_Disabled = value;
                this.ultraTextEditor1.Enabled = !value; 
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Zarovnat titulek doprava")]
        [DefaultValue(true)]
        [Category("_TextEditor")]
        public bool AlignmentRight
        {
            get { return m_AlignmentRight; }
            set { m_AlignmentRight = value; NastavGrafiku(); }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Umístit titulek na stejnou úroveň jako ostatní komponenty")]
        [DefaultValue(true)]
        [Category("_TextEditor")]
        public bool HorizontalOrientation
        {
            get { return m_HorizontalOrientation; }
            set { m_HorizontalOrientation = value; NastavGrafiku(); }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Šířka titulku")]
        [DefaultValue(100)]
        [Category("_TextEditor")]
        public int LabelWidth
        {
            get { return m_LabelWidth; }
            // Takes effect only while HorizontalOrientation is true, because the stacked layout
            // sizes the caption to the full control width.
            set { m_LabelWidth = value; NastavGrafiku(); }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Šířka celé komponenty")]
        [DefaultValue(200)]
        [Category("_TextEditor")]
        public int ControlWidth
        {
            get { return this.Width; }
            // Unlike LabelWidth, this does not call NastavGrafiku, so the editor width is only
            // recomputed the next time a setter that calls it runs.
            set { this.Width = value; }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Výška celé komponenty")]
        [DefaultValue(43)]
        [Category("_TextEditor")]
        public int ControlHeight
        {
            get { return this.Height; }
            set { this.Height = value; }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Text titulku")]
        [DefaultValue("Label")]
        [Category("_TextEditor")]
        public string LabelText
        {
            get
            {
                m_LabelText = this.ultraLabel1.Text;
                return m_LabelText;
            }
            set
            { 
                m_LabelText = value;
                this.ultraLabel1.Text = m_LabelText;
                NastavGrafiku();
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Hodnota")]
        [Category("_TextEditor")]
        [DefaultValue("")]
        public string Value
        {
            get
            {
                // Reads trim surrounding spaces, so Value can be shorter than the raw text that
                // IsValid measures.
                m_Value = ultraTextEditor1.Text.Trim();
                return m_Value;
            }
            set
            {
                m_Value = value;
                // A null value skips trimming and is passed straight to the editor's Text.
                if (!string.IsNullOrEmpty(m_Value))
                {
                    m_Value = m_Value.Trim();
                }
                ultraTextEditor1.Text = m_Value;
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Maskovani znaku")]
        [Category("_TextEditor")]
        [DefaultValue(null)]
        public char PasswordChar
        {
            get
            {
                return ultraTextEditor1.PasswordChar;
            }
            set
            {
                ultraTextEditor1.PasswordChar = value;
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description(" ")]
        [DefaultValue(false)]
        [Category("_TextEditor")]
        public bool Required
        {
            get { return m_Required; }
            // Only the caption font changes here; the background colour is refreshed on the next
            // edit or on Load.
            set { m_Required = value; SetCaptionFont(); }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("minimální délka textu která se kontroluje když se validuje")]
        [DefaultValue(1)]
        [Category("_TextEditor")]
        public int MinimumTextLength
        {
            get { return m_MinimumTextLength; }
            set { m_MinimumTextLength = value; }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true),
         Description("Maximální délka textu pro validaci")]
        [DefaultValue(1000)]
        [Category("_TextEditor")]
        public int MaximumTextLength
        {
            get { return m_MaximumTextLength; }
            set { m_MaximumTextLength = value; }
        }
        #endregion Section 1: Properties

        #region Section 2: Control Events
        public TextEditor()
        {
            // The designer places the caption above the editor, and NastavGrafiku then replaces
            // that with the side-by-side layout because HorizontalOrientation starts true.
            InitializeComponent();
            // Captured after InitializeComponent so it reflects the designer's appearance, and
            // before any validation colouring is applied.
            m_oOriginalColor = ultraTextEditor1.Appearance.BackColor;
            NastavGrafiku();
        }
        #endregion Section 2: Control Events

        #region Section 3: Private - methods
        private void SetCaptionFont()
        {
            if (Required)
            {
                ultraLabel1.Font = new Font(ultraLabel1.Font, FontStyle.Bold);
            }
            else
            {
                ultraLabel1.Font = new Font(ultraLabel1.Font, FontStyle.Regular);
            }
        }

        private void NastavGrafiku()
        {
            if (HorizontalOrientation)
            {
                ultraLabel1.Height = Height;
                ultraLabel1.Width = LabelWidth;
                // Caption fills the control's height and LabelWidth, and the editor starts 3
                // pixels to its right with a 1-pixel right margin: with Width 200 and LabelWidth
                // 100, the editor's Left is 103 and its Width is 200 - 103 - 1 = 96.
                ultraLabel1.Appearance.TextHAlign = AlignmentRight ? HAlign.Right : HAlign.Left;
                ultraLabel1.Appearance.TextVAlign = VAlign.Middle;
                ultraLabel1.Top = 0;
                ultraLabel1.Left = 0;

                ultraTextEditor1.Top = 0;
                ultraTextEditor1.Left = LabelWidth + 3;
                ultraTextEditor1.Width = Width - ultraTextEditor1.Left - 1;
            }
            else
            { // vertical orientation
                // Stacked layout: a 21-pixel caption row across the full width, with the editor
                // one pixel below it at Top 22 and also full width.
                ultraLabel1.Height = 21;
                ultraLabel1.Width = Width;
                ultraLabel1.Appearance.TextHAlign = HAlign.Left;
                ultraLabel1.Appearance.TextVAlign = VAlign.Bottom;
                ultraLabel1.Top = 0 ;
                ultraLabel1.Left = 0 ;

                ultraTextEditor1.Top = 22 ;
                ultraTextEditor1.Left = 0;
                ultraTextEditor1.Width = Width;
            }
        }
        private void CheckBackColor()
        {
            // Only required controls are coloured green or red; others go back to the captured
            // original colour.
            if (m_Required)
            {
                if (IsValid())
                    ultraTextEditor1.Appearance.BackColor = Colors.ValidGreen;
                else
                    ultraTextEditor1.Appearance.BackColor = Colors.InvalidRed;
            }
            else
            {
                ultraTextEditor1.Appearance.BackColor = m_oOriginalColor;
            }
        }

        private bool IsValid()
        {
            bool valid = true;
            if (Required)
            {
                // With Required set, MinimumTextLength must be positive, so a minimum of 0 makes
                // every value invalid. Example: minimum 1 and text "   " gives length 3, which is
                // valid, because the raw untrimmed text is counted.
                valid = (ultraTextEditor1.Text.Length >= MinimumTextLength) && (MinimumTextLength > 0);
            }

            // A MaximumTextLength of zero or less removes the upper bound; otherwise, with a
            // maximum of 1000, text of 1001 characters fails.
            valid = valid && ((ultraTextEditor1.Text.Length <= MaximumTextLength) || !(MaximumTextLength > 0));
            return valid;
        }
#endregion Section 3: Private - methods

        #region Section 4: Event Handlers
        private void RTextEditor_Load(object sender, EventArgs e)
        {
            // Applies the initial colouring once, after all designer-set properties such as
            // Required are in place.
            CheckBackColor();
        }

        private void ultraTextEditor1_ValueChanged(object sender, EventArgs e)
        {
            CheckBackColor();
            // Colouring still updates in the designer, but subscribers to ValueChanged are only
            // notified at run time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                OnValueChanged(e);
            }
        }
#endregion Section 4: Event Handlers

        #region Section 5: Public Methods

        public void _Focus()
        {
            ultraTextEditor1.Focus();
        }

        private void ultraTextEditor1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The KeyEventArgs is forwarded as plain EventArgs, and the key press is not
                // marked handled, so the inner editor still receives it.
                OnEnterKeyPressed(e);
            }
        }

        /// <summary>
        /// Does the same as _Focus: both move input focus to the inner editor rather than to the
        /// UserControl.
        /// </summary>
        public void SetInputFocus()
        {
            this.ultraTextEditor1.Focus();
        }
        #endregion Section 5: Public Methods
    }
}
