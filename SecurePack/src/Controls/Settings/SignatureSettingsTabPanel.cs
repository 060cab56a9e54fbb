using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    /// <summary>
    /// Settings tab "Podpisy": the signing certificate and the options of every kind of signature,
    /// the time stamp and where the signed files go. Also shown in the signing wizard, where it
    /// holds the settings of one signing run.
    /// </summary>
    public partial class SignatureSettingsTabPanel : UserControl
    {
        public SignatureSettingsTabPanel()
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
            set
            {
                certDetailPanel1._ReadOnlyMode = value;
                commonSignConfig1._ReadOnlyMode = value;
                timestampSignConfig1._ReadOnlyMode = value;
                pdfSignConfig1._ReadOnlyMode = value;
                fileSignConfig1._ReadOnlyMode = value;
                xmlSignConfig1._ReadOnlyMode = value;
                zfoSignConfig1._ReadOnlyMode = value;
                isdocSignConfig1._ReadOnlyMode = value;
                ooxmlSignConfig1._ReadOnlyMode = value;
                filePathsConfig1._ReadOnlyMode = value;
            }
        }

        /// <summary>
        /// Forwarded to the PDF signature options.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool _PermanentMode
        {
            set { pdfSignConfig1._PermanentMode = value; }
        }

        /// <summary>
        /// Every read builds the configuration from the panels; a write fills all of them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SignatureConfig _SignConfig
        {
            get
            {
                return new SignatureConfig
                {
                    SignerCertificate = certDetailPanel1._CertConfiguration,
                    Timestamp = timestampSignConfig1._TimestampConfig,
                    PDFSignature = pdfSignConfig1._PDFSignConfiguration,
                    FileSignature = fileSignConfig1._FileSignConfiguration,
                    XmlSignatureConfig = xmlSignConfig1._XmlSignatureConfig,
                    ZfoSignature = zfoSignConfig1._ZfoSignatureConfig,
                    ISDOCSignatureConfig = isdocSignConfig1._ISDOCSignatureConfig,
                    OOXMLSignatureConfig = ooxmlSignConfig1._OOXMLSignatureConfig,
                    CommonSignatureConfig = commonSignConfig1._CommonSignatureConfig,
                    FilePathsConfig = filePathsConfig1._FilePathsConfig
                };
            }
            set
            {
                certDetailPanel1._CertConfiguration = value.SignerCertificate;
                timestampSignConfig1._TimestampConfig = value.Timestamp;
                pdfSignConfig1._PDFSignConfiguration = value.PDFSignature;
                fileSignConfig1._FileSignConfiguration = value.FileSignature;
                xmlSignConfig1._XmlSignatureConfig = value.XmlSignatureConfig;
                zfoSignConfig1._ZfoSignatureConfig = value.ZfoSignature;
                isdocSignConfig1._ISDOCSignatureConfig = value.ISDOCSignatureConfig;
                ooxmlSignConfig1._OOXMLSignatureConfig = value.OOXMLSignatureConfig;
                commonSignConfig1._CommonSignatureConfig = value.CommonSignatureConfig;
                filePathsConfig1._FilePathsConfig = value.FilePathsConfig;
            }
        }

        /// <summary>
        /// Signing for ČÚZK keeps the signed files beside the survey records: the other
        /// destinations are locked.
        /// </summary>
        public void SetControlsVisibilityForCUZK()
        {
            filePathsConfig1.SetControlsAppearanceForCUZK();
        }
    }
}
