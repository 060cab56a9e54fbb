/*
 * Pairs an Infragistics check editor with a label in one user control, laid out either side by
 * side in a 21-pixel row or stacked in a 43-pixel block. Layout properties store their value and
 * then call NastavGrafiku, which reads them back through the public getters to rebuild docking,
 * positions and alignment. Value and ValueEditable pass straight through to the inner check
 * editor, whose CheckedChanged is re-raised as CheckStateChanged. A mouse-up near the start of the
 * label text toggles Value, but only in the side-by-side, checkbox-left layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    public class CheckEditor : UserControl
    {
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Zarovnat titulek doprava"), DefaultValue(false), Category("_CheckEditor")]
        public bool AlignmentRight
		{
			get
			{
				return m_AlignmentRight;
			}
			set
			{
				m_AlignmentRight = value;
                NastavGrafiku();
			}
		}

        /// <summary>
        /// Only the horizontal branches read it; the stacked layout always left-aligns the label.
        /// </summary>
        private bool m_AlignmentRight = false;

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Umístit titulek na stejnou úroveň"), DefaultValue(true), Category("_CheckEditor")]
        public bool HorizontalOrientation
		{
			get
			{
				return m_HorizontalOrientation;
			}
			set
			{
				m_HorizontalOrientation = value;
                NastavGrafiku();
			}
		}

        private bool m_HorizontalOrientation = true;

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Šířka titulku"), DefaultValue(100), Category("_CheckEditor")]
        public int LabelWidth
		{
			get
			{
				return m_LabelWidth;
			}
			set
			{
				m_LabelWidth = value;
				NastavGrafiku();
			}
		}

        /// <summary>
        /// Only the horizontal checkbox-left branch uses it, as the label width minus one pixel.
        /// </summary>
        private int m_LabelWidth = 100;

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Šířka celé komponenty"), DefaultValue(200), Category("_CheckEditor")]
        public int ControlWidth
        {
            // Changes only the control's Width and does not rerun NastavGrafiku, so in the stacked
            // layout the label and checkbox widths keep what the last layout pass computed.
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Výška celé komponenty"), DefaultValue(43), Category("_CheckEditor")]
        public int ControlHeight
        {
            // The next NastavGrafiku call resets Height to 21 or 43, depending on
            // HorizontalOrientation.
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Text titulku"), DefaultValue("Label"), Category("_CheckEditor")]
        public string LabelText
		{
			get 
			{
				// The label is the source of truth: until the setter runs, this returns the text
				// InitializeComponent gave the label, not the field's default.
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

        private string m_LabelText = "Label";

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Hodnota"), Category("_CheckEditor"), DefaultValue(false)]
        public bool Value
		{
            get
            {
                // Refreshed from the checkbox because user clicks change Checked without going
                // through this setter.
                m_Value = this.ultraCheckEditor1.Checked;
                return m_Value;
            }
            set
            {
                m_Value = value;
                this.ultraCheckEditor1.Checked = m_Value;
            }
        }

        private bool m_Value = false;

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Umístit checkbox doleva na stejnou úroveň jako ostatní komponenty"), DefaultValue(true), Category("_CheckEditor")]
        public bool CheckBoxOnTheLeft
        {
            get
            {
                return m_CheckBoxOnTheLeft;
            }
            set
            {
                m_CheckBoxOnTheLeft = value;
                NastavGrafiku();
            }
        }

        private bool m_CheckBoxOnTheLeft = true;

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Hodnota editovatelna uzivatelem"), DefaultValue(true), Category("_CheckEditor")]
        public bool ValueEditable
        {
            get
            {
                // Copies Enabled back into the field, which HandleLabelClick reads directly.
                m_ValueEditable = this.ultraCheckEditor1.Enabled;
                return m_ValueEditable;
            }
            set
            {
                m_ValueEditable = value;
                this.ultraCheckEditor1.Enabled = m_ValueEditable;
            }
        }

        private bool m_ValueEditable = true;

        public CheckEditor()
        {
            InitializeComponent();

            // Applies the default horizontal, checkbox-left layout, so the 200 by 43 size set in
            // InitializeComponent becomes 200 by 21.
            NastavGrafiku();
        }

        private void NastavGrafiku()
        {
            // Reset first because only the right-hand checkbox branch sets a padding; without this
            // it would persist after switching layouts.
            this.ultraLabel1.Padding = new Size(0, 0);

            if (HorizontalOrientation)
            {
                if (CheckBoxOnTheLeft)
                {
                    this.Height = 21;
                    this.ultraLabel1.Height = this.Height;
                    // These sizes and offsets are superseded once the Left and Fill docking below
                    // apply: with Width 200 the checkbox takes x 0 to 21 and the label the
                    // remaining 179 pixels.
                    this.ultraLabel1.Width = LabelWidth - 1;
                    this.ultraLabel1.Appearance.TextHAlign = AlignmentRight ?
                        Infragistics.Win.HAlign.Right :
                        Infragistics.Win.HAlign.Left;
                    this.ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.ultraLabel1.Top = 0;
                    this.ultraLabel1.Left = 21;
                    this.ultraCheckEditor1.Top = 0;
                    this.ultraCheckEditor1.Left = 0;
                    this.ultraCheckEditor1.Width = 21;
                    this.ultraCheckEditor1.Dock = DockStyle.Left;
                    this.ultraLabel1.Dock = DockStyle.Fill;
                }
                else
                {
                    this.Height = 21;
                    this.ultraCheckEditor1.Dock = DockStyle.Right;
                    this.ultraLabel1.Dock = DockStyle.Fill;
                    this.ultraLabel1.Appearance.TextHAlign = AlignmentRight ?
                        Infragistics.Win.HAlign.Right :
                        Infragistics.Win.HAlign.Left;
                    this.ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    // A horizontal padding of 5 keeps the text off the edges of the area left over
                    // by the right-docked checkbox.
                    this.ultraLabel1.Padding = new Size(5, 0);
                }
            }
            else
            {
                // Docking must be cleared first, or the layout engine would override the explicit
                // Top, Left and Width set below.
                this.ultraCheckEditor1.Dock = DockStyle.None;
                this.ultraLabel1.Dock = DockStyle.None;

                this.Height = 43;
                // The label occupies y 0 to 21 with its text bottom-aligned, and the checkbox
                // starts at y 22; both are as wide as the whole control.
                this.ultraLabel1.Height = 21;
                this.ultraLabel1.Width = this.Width;
                this.ultraLabel1.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                this.ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
                this.ultraLabel1.Top = 0;
                this.ultraLabel1.Left = 0;
                this.ultraCheckEditor1.Top = 22;
                this.ultraCheckEditor1.Left = 0;
                this.ultraCheckEditor1.Width = this.Width;
            }

        }

        private void ultraCheckEditor1_CheckedChanged(object sender, EventArgs e)
        {
            OnCheckStateChanged(e);
        }

        public event EventHandler<EventArgs> CheckStateChanged;

        protected virtual void OnCheckStateChanged(EventArgs e)
        {
            if (!DesignMode)
            {
                // The local copy keeps the null check and the call on the same delegate even if a
                // subscriber is removed in between.
                EventHandler<EventArgs> handler = CheckStateChanged;
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Treats a click within about six pixels per character from the label's left edge as a hit
        /// on the text. For a 7-character label, a mouse-up at X 42 or less toggles Value and one
        /// at X 43 does not. Other layouts and a disabled checkbox ignore label clicks.
        /// </summary>
        private void HandleLabelClick(MouseEventArgs e)
        {
            if (this.m_HorizontalOrientation && this.m_ValueEditable && this.m_CheckBoxOnTheLeft)
            {
                if (e.Location.X <= this.ultraLabel1.Text.Length * 6)
                {
                    Value = !Value;
                }
            }
        }

        private void ultraLabel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs for any mouse button, since HandleLabelClick does not check which one was
            // released.
            HandleLabelClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions and sizes set here match the stacked layout, and the constructor's
        /// NastavGrafiku call replaces them. The label is added before the checkbox, so the
        /// checkbox sits behind it in z-order and is docked first, leaving the label to fill what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance labelAppearance = new Infragistics.Win.Appearance();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007CheckBoxGlyphInfo;
            this.ultraCheckEditor1.Location = new Point(0, 22);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new Size(17, 21);
            this.ultraCheckEditor1.TabIndex = 2;
            this.ultraCheckEditor1.CheckedChanged += new EventHandler(this.ultraCheckEditor1_CheckedChanged);
            // 
            // ultraLabel1
            // 
            labelAppearance.TextHAlignAsString = "Left";
            labelAppearance.TextVAlignAsString = "Bottom";
            this.ultraLabel1.Appearance = labelAppearance;
            this.ultraLabel1.Font = new Font("Tahoma", 8.25F);
            this.ultraLabel1.Location = new Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(100, 21);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "ultraLabel1";
            this.ultraLabel1.MouseUp += new MouseEventHandler(this.ultraLabel1_MouseUp);
            // 
            // CheckEditor
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraCheckEditor1);
            this.MinimumSize = new Size(21, 21);
            this.Name = "CheckEditor";
            this.Size = new Size(200, 43);
            ((ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
