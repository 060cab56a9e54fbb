/*
 * Builds a composite control that shows a caption in ultraLabel1 and a value in lblTextValue,
 * placed side by side or stacked, with an option to make the value clickable. Layout properties
 * store their value and then call NastavGrafiku, which repositions both child labels from the
 * current Width, Height and LabelWidth. Text and colour properties write straight to the child
 * labels, and their getters read back from them. When _HyperLink is true, clicking the value
 * passes a target to Logic.ShellFunctions.Open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

namespace SecurePack.Controls
{
    public partial class Label : UserControl
    {
        /// <summary>
        /// When true, NastavGrafiku gives the value label a hand cursor and clicks open a target.
        /// </summary>
        private bool m_HyperLink;
        private bool m_Emphasized;

        public Label()
        {
            // Creates both child labels, so it must run before NastavGrafiku, which dereferences
            // them.
            InitializeComponent();

            // Field initializers run before this body, so the first layout uses the defaults:
            // horizontal, right-aligned and a 100-pixel caption.
            NastavGrafiku();
        }

        #region Vlastnosti
        [Description("Zarovnat titulek doprava")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(bool), "true")]
        public bool AlignmentRight
        {
            get { return m_AlignmentRight; }
            set
            {
                m_AlignmentRight = value;

                // Every change re-runs the full layout. Designer deserialization therefore lays
                // the control out once for each layout property it sets.
                NastavGrafiku();
            }
        }
        private bool m_AlignmentRight = true;

        [Description("Umístit titulek na stejnou úroveň jako ostatní komponenty")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(bool), "true")]
        public bool HorizontalOrientation
        {
            get { return m_HorizontalOrientation; }
            set
            {
                m_HorizontalOrientation = value;

                NastavGrafiku();
            }
        }
        private bool m_HorizontalOrientation = true;

        [Description("Šířka titulku")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(int), "100")]
        public int LabelWidth
        {
            get { return m_LabelWidth; }
            set
            {
                m_LabelWidth = value;

                NastavGrafiku();
            }
        }
        private int m_LabelWidth = 100;

        [Description("Šířka celé komponenty")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(int), "200")]
        public int ControlWidth
        {
            // Only resizes the control and does not re-run NastavGrafiku, so child widths follow
            // the new Width only at the next layout call.
            get { return Width; }
            set { Width = value; }
        }

        [Description("Zda se hodnota chova jako odkaz")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(bool), "false")]
        public bool _HyperLink
        {
            get { return m_HyperLink; }
            set
            {
                // Does not re-run NastavGrafiku, so the cursor changes only when another layout
                // property is set afterwards.
                m_HyperLink = value;
            }
        }

        [Description("Zda se hodnota chova jako odkaz")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue("")]
        public string _HyperLinkValue
        {
            get { return m_HyperLinkValue; }
            set
            {
                m_HyperLinkValue = value;
            }
        }
        /// <summary>
        /// Empty means a click opens the displayed value text instead.
        /// </summary>
        private string m_HyperLinkValue = string.Empty;

        [Description("Výška celé komponenty")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(int), "43")]
        public int ControlHeight
        {
            get { return Height; }
            set { Height = value; }
        }

        [Description("Text titulku")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(string), "Label")]
        public string LabelText
        {
            get
            {
                // The backing field is refreshed from the child label, so the label's own text is
                // always the value returned.
                m_LabelText = ultraLabel1.Text;

                return m_LabelText;
            }
            set
            {
                m_LabelText = value;
                ultraLabel1.Text = m_LabelText;

                NastavGrafiku();
            }
        }
        private string m_LabelText = "Label";

        [Description("Barva titulku")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        public Color LabelColor
        {
            get
            {
                // Reads the live appearance colour, so the field's initial Black is returned only
                // if the appearance still holds it.
                m_LabelColor = ultraLabel1.Appearance.ForeColor;

                return m_LabelColor;
            }
            set
            {
                m_LabelColor = value;

                ultraLabel1.Appearance.ForeColor = m_LabelColor;
            }
        }
        private Color m_LabelColor = System.Drawing.Color.Black;

        [Description("Barva textu")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        public Color ValueColor
        {
            get
            {
                m_ValueColor = lblTextValue.Appearance.ForeColor;

                return m_ValueColor;
            }
            set
            {
                m_ValueColor = value;

                lblTextValue.Appearance.ForeColor = m_ValueColor;
            }
        }
        private Color m_ValueColor = System.Drawing.Color.Black;

        [Description("Hodnota")]
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(string), "")]
        public string Value
        {
            get
            {
                m_Value = lblTextValue.Text;

                return m_Value;
            }
            set
            {
                m_Value = value;

                // No relayout here; text that is too long for the width is cut at a word with an
                // ellipsis by the designer appearance.
                lblTextValue.Text = m_Value;
            }
        }
        private string m_Value = "";

        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_Label")]
        [DefaultValue(typeof(bool), "false")]
        public bool Emphasized {
            get { return m_Emphasized; }
            set
            {
                m_Emphasized = value;
                // The font is rebuilt immediately rather than in NastavGrafiku, so layout changes
                // never reset the weight.
                SetCaptionFont();
            }
        }


        private void SetCaptionFont() 
        {
            // The new Font takes only Bold or Regular as its style, so any italic or underline on
            // the caption is dropped.
            if (this.Emphasized)
                ultraLabel1.Font = new System.Drawing.Font(ultraLabel1.Font, System.Drawing.FontStyle.Bold);
            else
                ultraLabel1.Font = new System.Drawing.Font(ultraLabel1.Font, System.Drawing.FontStyle.Regular); 
        }
        #endregion

        #region Metody
        private void NastavGrafiku()
        {
            // In horizontal mode the caption sits on the left and both labels fill the full
            // control height, so the texts centre vertically side by side.
            if (HorizontalOrientation)
            {
                ultraLabel1.Height = Height;
                ultraLabel1.Width = LabelWidth;
                ultraLabel1.Appearance.TextHAlign = AlignmentRight ? HAlign.Right : HAlign.Left;
                ultraLabel1.Appearance.TextVAlign = VAlign.Middle;
                ultraLabel1.Top = 0;
                ultraLabel1.Left = 0;

                lblTextValue.Height = Height;
                lblTextValue.Appearance.TextVAlign = VAlign.Middle;
                lblTextValue.Top = 0;
                // Leaves a 3-pixel gap after the caption. With LabelWidth 100 and Width 200, Left
                // is 103 and Width is 200 - 103 - 1 = 96.
                lblTextValue.Left = LabelWidth + 3;
                lblTextValue.Width = Width - lblTextValue.Left - 1;
            }
            else
            {
                // In stacked mode the caption fills rows 0–20 and is bottom-aligned toward the
                // value, which fills rows 22–42. The two labels fit exactly in the default
                // 43-pixel height, and AlignmentRight and LabelWidth are ignored.
                ultraLabel1.Height = 21;
                ultraLabel1.Width = Width;
                ultraLabel1.Appearance.TextHAlign = HAlign.Left;
                ultraLabel1.Appearance.TextVAlign = VAlign.Bottom;
                ultraLabel1.Top = 0;
                ultraLabel1.Left = 0;

                // The value label's vertical alignment is not changed in this branch, so it keeps
                // Middle from the designer or from an earlier horizontal pass.
                lblTextValue.Height = 21;
                lblTextValue.Top = 22;
                lblTextValue.Left = 0;
                lblTextValue.Width = Width;
            }

            // Reads the field, not the property, and runs at the end of every layout pass
            // regardless of orientation.
            if (m_HyperLink)
            {
                lblTextValue.Cursor = Cursors.Hand;
            }
            else
            {
                lblTextValue.Cursor = Cursors.Default;
            }
        }
        #endregion

        private void lblTextValue_Click(object sender, EventArgs e)
        {
            // With _HyperLink false the click does nothing, even though the designer always wires
            // this handler.
            if (m_HyperLink)
            {
                // The empty catch discards any exception raised while opening, so a failed open
                // gives the user no feedback.
                try
                {
                    if (string.IsNullOrEmpty(m_HyperLinkValue))
                    {
                        // The shell opens a link in the browser or a document in its associated
                        // program.
                        Logic.ShellFunctions.Open(lblTextValue.Text);
                    }
                    else
                    {
                        // A non-empty _HyperLinkValue takes precedence, so the shown text can
                        // differ from what is opened.
                        Logic.ShellFunctions.Open(m_HyperLinkValue);
                    }
                }
                catch { }
            }
        }
    }
}
