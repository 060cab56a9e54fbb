/*
 * Exposes the PDF conversion settings as plain properties over the child controls. The conversion
 * program comes from pdfConversionTypeSelectionPanel1, and three booleans map one-to-one onto
 * check editors. Each getter reads the control's current state, so it reflects user edits at once.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    /// <summary>
    /// Settings tab "Konverze PDF": the program that converts documents to PDF and the conversions
    /// the signing wizard offers by default.
    /// </summary>
    public partial class ConversionToPdfTabPanel : UserControl
    {
        public ConversionToPdfTabPanel()
        {
            InitializeComponent();
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DefaultValue(false)]
        [Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            // This property can only be set. True disables pnlContentPanel1, which holds the
            // selector and all three check boxes.
            set { pnlContentPanel1.Enabled = !value; }
        }

        /// <summary>
        /// Hidden from the designer, so it is never written into InitializeComponent and the value
        /// lives only in the child selector.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PDFConversionType _ConversionType
        {
            get { return pdfConversionTypeSelectionPanel1._ConversionType; }
            set { pdfConversionTypeSelectionPanel1._ConversionType = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _ConvertToPdfByDefault
        {
            get { return chkConvertToPdfByDefault.Value; }
            set { chkConvertToPdfByDefault.Value = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _ConvertToPDFAByDefault
        {
            get { return chkConvertToPDFAByDefault.Value; }
            set { chkConvertToPDFAByDefault.Value = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _ConvertToPdfa_1bAutomatically
        {
            // When checked, PDF/A conversion produces PDF/A-1b, otherwise PDF/A-2b. The value is
            // returned even when _ConvertToPDFAByDefault is false.
            get { return chkConvertToPdfa_1b.Value; }
            set { chkConvertToPdfa_1b.Value = value; }
        }
    }
}
