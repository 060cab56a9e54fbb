using System;
using System.ComponentModel;
using System.Drawing;

namespace SecurePack.Controls
{
    partial class DateTimePicker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Bottom";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "ultraLabel1";
            // 
            // ultraDateTimeEditor1
            // 
            this.ultraDateTimeEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance3.ForeColorDisabled = System.Drawing.Color.Gray;
            this.ultraDateTimeEditor1.Appearance = appearance3;
            this.ultraDateTimeEditor1.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.ultraDateTimeEditor1.Location = new System.Drawing.Point(0, 22);
            this.ultraDateTimeEditor1.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.Nullable = false;
            this.ultraDateTimeEditor1.Size = new System.Drawing.Size(200, 21);
            this.ultraDateTimeEditor1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dateTimeIncrement1.Days = 1;
            this.ultraDateTimeEditor1.SpinIncrement = dateTimeIncrement1;
            this.ultraDateTimeEditor1.SpinWrap = true;
            this.ultraDateTimeEditor1.TabIndex = 3;
            this.ultraDateTimeEditor1.ValueChanged += new System.EventHandler(this.ultraDateTimeEditor1_ValueChanged);
            this.ultraDateTimeEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDateTimeEditor1_KeyDown);
            // 
            // DateTimePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraDateTimeEditor1);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "DateTimePicker";
            this.Size = new System.Drawing.Size(200, 43);
            this.Load += new System.EventHandler(this.DateTimePicker_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Drawing.Color m_oOriginalColor;
        private bool m_ReadOnly;
        private bool m_Disabled;
        private bool m_AlignmentRight = true;
        private bool m_HorizontalOrientation = true;
        private int m_LabelWidth = 100;        
        private string m_LabelText = "Label";
        private System.DateTime m_Value = System.DateTime.Now;
        private bool m_Required;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;

        public event System.EventHandler<System.EventArgs> ValueChanged;

        protected virtual void OnValueChanged(System.EventArgs e)
        {
            EventHandler<System.EventArgs> handler = this.ValueChanged;
            if (handler != null) handler(this, e);
        }

        public event System.EventHandler<System.EventArgs> EnterKeyPressed;

        protected virtual void OnEnterKeyPressed(System.EventArgs e)
        {
            EventHandler<System.EventArgs> handler = this.EnterKeyPressed;
            if (handler != null) handler(this, e);
        }

        #region Public properties

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Hodnota editovatelna uzivatelem")]
        [DefaultValue(false)]
        [Category("_DateTimePicker")]
        public bool ReadOnly
        {
            get
            {
                m_ReadOnly = this.ultraDateTimeEditor1.ReadOnly;
                return m_ReadOnly;
            }
            set
            {
                m_ReadOnly = value;
                this.ultraDateTimeEditor1.ReadOnly = m_ReadOnly;
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("disabled")]
        [DefaultValue(false)]
        [Category("_DateTimePicker")]
        public bool Disabled
        {
            get
            {
                m_Disabled = !this.ultraDateTimeEditor1.Enabled;
                return m_Disabled;
            }
            set
            {
                m_Disabled = value;
                this.ultraDateTimeEditor1.Enabled = !value;
            }
        }

        /// <summary>
        /// Titulek bude zarovnan doprav (jinak doleva)
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Zarovnat titulek doprava")]
        [DefaultValue(true)]
        [Category("_DateTimePicker")]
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
        /// Ostatní prvky nebudou mít odsazen titulek
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Umístit titulek na stejnou úroveň jako ostatní komponenty")]
        [DefaultValue(true)]
        [Category("_DateTimePicker")]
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

        /// <summary>
        /// Šířka titulku v případě že je na stejné výšce jako ostatní prvky
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Šířka titulku")]
        [DefaultValue(100)]
        [Category("_DateTimePicker")]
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
        /// Šířka celé komponenty
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Šířka celé komponenty")]
        [DefaultValue(200)]
        [Category("_DateTimePicker")]
        public int ControlWidth
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        /// <summary>
        /// Výška celé komponenty
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Výška celé komponenty")]
        [DefaultValue(43)]
        [Category("_DateTimePicker")]
        public int ControlHeight
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        /// <summary>
        /// Požadovaný titulek
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Text titulku")]
        [DefaultValue("Label")]
        [Category("_DateTimePicker")]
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

        /// <summary>
        /// Přiřazená hodnota
        /// </summary>
        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Hodnota")]        
        [Category("_DateTimePicker")]
        [DefaultValue(null)]
        public System.DateTime Value
        {
            get
            {
                m_Value = (System.DateTime)this.ultraDateTimeEditor1.Value;
                return m_Value;
            }
            set
            {
                m_Value = value;
                this.ultraDateTimeEditor1.Value = m_Value;
            }
        }

        [Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description(" ")]
        [DefaultValue(false)]
        [Category("_DateTimePicker")]
        public bool Required
        {
            get
            {
                return m_Required;
            }
            set
            {
                m_Required = value;
                SetCaptionFont();
            }
        }

        #endregion

        #region Private methods
        private void SetCaptionFont()
        {
            if (Required)
            {
                ultraLabel1.Font = new System.Drawing.Font(ultraLabel1.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                ultraLabel1.Font = new System.Drawing.Font(ultraLabel1.Font, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Metoda která podle požadavku nastaví komponenty
        /// </summary>
        private void NastavGrafiku()
        {
            if (HorizontalOrientation)
            {
                this.Height = 21;
                this.ultraLabel1.Height = this.Height;
                this.ultraLabel1.Width = LabelWidth;
                this.ultraLabel1.Appearance.TextHAlign = AlignmentRight ? Infragistics.Win.HAlign.Right : Infragistics.Win.HAlign.Left;
                this.ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                this.ultraLabel1.Top = 0;
                this.ultraLabel1.Left = 0;
                this.ultraDateTimeEditor1.Top = 0;
                this.ultraDateTimeEditor1.Left = LabelWidth + 3;
                this.ultraDateTimeEditor1.Width = this.Width - this.ultraDateTimeEditor1.Left;
            }
            else
            {
                this.Height = 43;
                this.ultraLabel1.Height = 21;
                this.ultraLabel1.Width = this.Width;
                this.ultraLabel1.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                this.ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
                this.ultraLabel1.Top = 0;
                this.ultraLabel1.Left = 0;
                this.ultraDateTimeEditor1.Top = 22;
                this.ultraDateTimeEditor1.Left = 0;
                this.ultraDateTimeEditor1.Width = this.Width;
            }
        }

        private void CheckBackColor()
        {
        }

        /// <summary>
        /// Metoda pro nastaveni barvy pozadi ovladaciho prvku prvku podle toho jeslti jsou zadane hodnoty spravne
        /// </summary>
        /// <param name="color"></param>
        public void _SetBackgroundColor(System.Nullable<Color> color)
        {
            this.ultraDateTimeEditor1.Appearance.BackColor = color.HasValue ? color.Value : this.m_oOriginalColor;
        }
        #endregion

        private void DateTimePicker_Load(object sender, EventArgs e)
        {
            CheckBackColor();
            NastavGrafiku();
        }

        public void _Focus()
        {
            this.ultraDateTimeEditor1.Focus();
        }

        private void ultraDateTimeEditor1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OnEnterKeyPressed(e);
            }
        }

        private void ultraDateTimeEditor1_ValueChanged(object sender, EventArgs e)
        {
            CheckBackColor();
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                OnValueChanged(e);
            }
        }
    }
}
