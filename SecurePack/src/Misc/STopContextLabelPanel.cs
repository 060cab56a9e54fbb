/*
 * A header strip: a bold main label, an optional smaller sub-label and an optional button sit
 * docked left inside a gradient-filled content panel laid out by InitializeComponent. The
 * constructor applies Office 2007 navigation-pane colors on top of that layout. The
 * underscore-prefixed properties read and write the inner labels, button and button panel
 * directly, so designer values land on those controls. A click on the inner button is re-raised as
 * ExtraButtonClicked, with this control as the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace SecurePack.Misc
{
    /// <summary>
    /// Uzivatelsky control SPanel - je vystylovany 
    /// 
    /// je to Control, ktery se pouziva v starem stylu aplikace, je tezce predelavat na styly od infragistic
    /// </summary>
    public partial class STopContextLabelPanel : UserControl
    {
        #region CONSTRUCTORS AND DESTRUCTORS
        public STopContextLabelPanel()
        {
            // Must run first: every styling line below dereferences inner controls that
            // InitializeComponent creates, and they are null until then.
            InitializeComponent();
            
            // zadam do nastaveni app stylingu pro tento control

            // content panel
            pnlContentPanel.Appearance.BackColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
            // BackColor and BackColor2 are the two ends of the gradient that the GlassTop20 style
            // draws; the button panel below uses the same three settings so it blends into the
            // strip.
            pnlContentPanel.Appearance.BackColor2 = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
            pnlContentPanel.Appearance.BackGradientStyle = GradientStyle.GlassTop20;
            pnlContentPanel.Appearance.BorderColor = Office2007ColorTable.Colors.OutlookNavPaneBorder;
            
            // Label LabelText
            lblLabelText.Appearance.ForeColor = System.Drawing.Color.FromArgb(8, 55, 114);

            // Label ExtraLabelText
            lblExtraLabelText.Appearance.ForeColor = System.Drawing.Color.FromArgb(8, 55, 114);
            
            // button panel
            pnlButtonPanel.Appearance.BackColor = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
            pnlButtonPanel.Appearance.BackColor2 = Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
            pnlButtonPanel.Appearance.BackGradientStyle = GradientStyle.GlassTop20;
            // Only when DesignMode is true does the sub-label get placeholder text; otherwise its
            // text comes from _LabelSubText.
            if (this.DesignMode)
            {

                lblExtraLabelText.Text = "sub-text";
            }
        }
        #endregion RUNTIME PROPISY
        #region EVENTS
        /// <summary>
        /// Raised whenever the inner button is clicked, so a host can react without reaching the
        /// private button.
        /// </summary>
        public event EventHandler<EventArgs> ExtraButtonClicked;

        protected virtual void OnExtraButtonClicked(object sender, EventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot turn the call into a null invocation.
            EventHandler<EventArgs> handler = ExtraButtonClicked;
            if (handler != null)
            {
                // The sender argument is ignored and this control is passed instead, so
                // subscribers see the panel rather than the inner button.
                handler(this, e);
            }
        }

        #endregion EVENTS
        #region PUBLIC PROPERTIES
        /// <summary>
        /// text v prvnim velkem labelu
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Text panelu"), Category("_RTopContextLabelPanel"), DefaultValue("")]
        public string _LabelText
        {
            // The label is AutoSize and docked left, so longer text widens it and pushes the
            // sub-label and button panel further right.
            get { return lblLabelText.Text; }
            set { lblLabelText.Text = value; }
        }

        /// <summary>
        /// Velikost fontu text
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Velikost fontu"), Category("_RTopContextLabelPanel"), DefaultValue((float)11.0)]
        public float _FontSize
        {
            // Size goes through the label's Appearance FontData, not the Font property that the
            // designer layout sets to 12 points.
            get { return lblLabelText.Appearance.FontData.SizeInPoints; }
            set { lblLabelText.Appearance.FontData.SizeInPoints = value; }
        }

        /// <summary>
        /// text v druhem malem labelu
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Doplnujci text panelu"), Category("_RTopContextLabelPanel"), DefaultValue("")]
        public string _LabelSubText
        {
            get { return lblExtraLabelText.Text; }
            set { lblExtraLabelText.Text = value; }
        }

        /// <summary>
        /// Velikost fontu text
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Velikost fontu doplnujiciho labelu"), Category("_RTopContextLabelPanel"), DefaultValue((float)10.0)]
        public float _SubLabelFontSize
        {
            // Same mechanism as _FontSize, but applied to the sub-label.
            get { return lblExtraLabelText.Appearance.FontData.SizeInPoints; }
            set { lblExtraLabelText.Appearance.FontData.SizeInPoints = value; }
        }

        /// <summary>
        /// Barva textu sublabelu
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Barva textu doplnujiciho labelu"), Category("_RTopContextLabelPanel")]
        public Color _SubLabelColor
        {
            // Setting this replaces the dark blue ForeColor that the constructor gives the
            // sub-label.
            get { return lblExtraLabelText.Appearance.ForeColor; }
            set { lblExtraLabelText.Appearance.ForeColor = value; }
        }
        private System.Drawing.Color m_SubLabelColor = Office2007ColorTable.Colors.OutlookNavPaneCurrentGroupHeaderForecolor;

        /// <summary>
        /// text na tlacitko
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Text tlacitka"), Category("_RTopContextLabelPanel"), DefaultValue("")]
        public string _ButtonText
        {
            get { return btnMyButton.Text; }
            set { btnMyButton.Text = value; }
        }

        /// <summary>
        /// Zda se ma tlacitko ukazat nebo ne
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Ukazat tlacitko"), Category("_RTopContextLabelPanel"), DefaultValue(false)]
        public bool _ButtonVisible
        {
            get
            {
                // The getter copies the live Visible value back into m_ButtonVisible. WinForms
                // reports Visible as false while any parent is hidden, so this can read false even
                // after true was set.
                m_ButtonVisible = pnlButtonPanel.Visible;
                return m_ButtonVisible;
            }
            set 
            { 
                // The whole button panel is shown or hidden, not just the button, so a hidden
                // panel takes no space in the left-docked row.
                m_ButtonVisible = value;
                pnlButtonPanel.Visible = m_ButtonVisible;
            }
        }
        private bool m_ButtonVisible = false;

        /// <summary>
        /// Zda se ma text v dolnim sublabelu zobrazovat nebo ne
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Ukazat doplnujici text"), Category("_RTopContextLabelPanel"), DefaultValue(true)]
        public bool _SubTextVisible
        {
            get
            {
                // As with _ButtonVisible, the field is refreshed from the label, and the result
                // follows WinForms Visible rules for hidden parents.
                m_SubTextVisible = lblExtraLabelText.Visible;
                return m_SubTextVisible;
            }
            set
            {
                m_SubTextVisible = value;
                lblExtraLabelText.Visible = m_SubTextVisible;
            }
        }
        private bool m_SubTextVisible = true;

        /// <summary>
        /// Velikost tlacitka
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Velikost tlacitka"), Category("_RTopContextLabelPanel"), DefaultValue(false)]
        public Size _ButtonSize
        {
            // Only the button is resized; it stays at its designer offset (6, 7) inside
            // pnlButtonPanel, which has AutoSize set.
            get{ return btnMyButton.Size; }
            set { btnMyButton.Size = value; }
        }


        #endregion PUBLIC PROPERTIES
        #region HANDLERS
        private void btnMyButton_Click(object sender, EventArgs e)
        {
            // Forwards the click to the overridable raiser.
            this.OnExtraButtonClicked(sender, e);
        }
        #endregion HANDLERS
    }
}
