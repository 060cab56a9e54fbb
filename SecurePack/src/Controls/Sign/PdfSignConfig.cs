/*
 * Edits how PDF documents are signed: signature type, reason, inner PDF signature versus the P7S
 * settings, PAdES, and optional encryption of the signed file. setbuttons makes two single-item
 * option sets act as one radio pair. It runs on mouse clicks and in the _PDFSignConfiguration
 * setter. Widget and encryption settings live in fields that modal dialogs replace on OK. The
 * getter assembles fields and controls into a PDFSignatureConfig. Outside permanent mode, a chosen
 * background image is also copied and converted for signing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SecurePack.OpenJPEG;
using SecurePackCommon.Logging;
using Infragistics.Win.UltraWinGrid;

namespace SecurePack.Controls.Sign
{
    public partial class PdfSignConfig : UserControl
    {
        private bool m_ReadOnlyMode;
        /// <summary>
        /// Slouzi pro nastaveni neprocesnu obsahu obrezku v parametrech konfigurace podpisu.
        /// </summary>
        private bool m_IsPermanentSettings;
        /// <summary>
        /// Held only in this field, not in a control; replaced by the configuration setter or when
        /// the widget dialog returns OK.
        /// </summary>
        private PDFWidgetSettings widgetConfiguration;
        private PDFEncryptSettings m_encryptSettings;

        public PdfSignConfig()
        {
            InitializeComponent();

            rbUseP7sSet.DrawFilter = rbUsePdfSet.DrawFilter = SecurePack.Logic.AppUITweaks.HideFocusRect;

            FillCombo();

            // Sets the encryption settings button to match the checkbox's initial value.
            RecalculateCipherControls();
        }

        private void FillCombo()
        {
            // The keys become the combo's Value. The PDFSignatureType getter casts that value
            // straight to the enum, and the setter writes it back as an int. The keys therefore
            // have to equal the enum's numeric values.
            Dictionary<int, string> dataSource = new Dictionary<int, string>
            {
                {0, PDFSignatureType.Invisible.ToStringDescription()},
                {1, PDFSignatureType.VisibleDate.ToStringDescription()},
                {2, PDFSignatureType.VisibleName.ToStringDescription()}
            };
            cboSignatureType._SetCustomDataSource(dataSource, false);
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), Description("Polozky jen pro cteni"), DefaultValue(false), Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            set
            {
                m_ReadOnlyMode = value;
                // Disabling the UserControl also disables all of its child controls.
                Enabled = !m_ReadOnlyMode;
            }
        }

        /// <summary>
        /// Slouzi pro nastaveni neprocesnu obsahu obrezku v parametrech konfigurace podpisu.
        /// </summary>
        public bool _PermanentMode
        {
            // When true, the widget dialog skips ProcessJpegTempImage after OK.
            set { m_IsPermanentSettings = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private PDFSignatureType PDFSignatureType
        {
            get
            {
                return (PDFSignatureType)cboSignatureType.Value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string SignReason
        {
            get { return tbSignatureReason.Value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PDFSignatureConfig _PDFSignConfiguration
        {
            get
            {
                return new PDFSignatureConfig
                {
                    PDFSignatureType = PDFSignatureType,
                    SignatureReason = tbSignatureReason.Value,
                    InnerSignature = rbUsePdfSet.CheckedIndex == 0,
                    WidgetSettings = widgetConfiguration,
                    EncryptSignedPDF = chkEncryptSignedPDF.Value,
                    UsePAdES = chkUsePAdES.Value,
                    EncryptSettings = m_encryptSettings
                };
            }
            set
            {
                cboSignatureType.Value = (int)value.PDFSignatureType;
                // A null or empty reason is replaced by a fixed default text.
                tbSignatureReason.Value = string.IsNullOrEmpty(value.SignatureReason) ? "Jsem autorem tohoto dokumentu" : value.SignatureReason;
                setbuttons(value.InnerSignature);
                chkUsePAdES.Value = value.UsePAdES;
                chkEncryptSignedPDF.Value = value.EncryptSignedPDF;
                m_encryptSettings = value.EncryptSettings;
                widgetConfiguration = value.WidgetSettings;
            }
        }

        private void rbUsePdfSet_ValueChanged(object sender, EventArgs e)
        {
        }

        private void setbuttons(bool bPdfSet)
        {
            // Setting one set to 0 and the other to -1 gives radio-button behaviour across the two
            // sets. Type and reason apply only to the inner PDF signature, so they are disabled
            // for P7S.
            rbUseP7sSet.CheckedIndex = bPdfSet ? -1 : 0;
            rbUsePdfSet.CheckedIndex = bPdfSet ? 0 : -1;
            cboSignatureType.Enabled = bPdfSet;
            tbSignatureReason.Enabled = bPdfSet;
        }

        private void RecalculateCipherControls()
        {
            btnEncryptCipherWidgetSettings.Enabled = chkEncryptSignedPDF.Value;
        }

        private void rbUsePdfSet_MouseClick(object sender, MouseEventArgs e)
        {
            setbuttons(true);
        }

        private void rbUseP7sSet_MouseClick(object sender, MouseEventArgs e)
        {
            setbuttons(false);
        }

        private void cboSignatureType_SelectionChanged(object sender, EventArgs e)
        {
            // Only types above 0, the visible ones under keys 1 and 2, enable the signature frame
            // button.
            btnShowPDFWidgetSettings.Enabled = cboSignatureType.Value > 0;
        }

        private void btnShowPDFWidgetSettings_Click(object sender, EventArgs e)
        {
            using (PDFWidgetSettingsForm frm = new PDFWidgetSettingsForm())
            {
                frm.WidgetConfiguration = widgetConfiguration;

                // On cancel the previous widgetConfiguration is kept and no image is processed.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    widgetConfiguration = frm.WidgetConfiguration;
                    if (m_IsPermanentSettings == false)
                    {
                        // Neprime nastaveni - zpracovavam obrazek pozadi pro rezim signovani dokumentu.
                        ProcessJpegTempImage();
                    }
                }
            }
        }

        /// <summary>
        /// Zpracuje obrazek pozadi a ulozi jako temp obrazek pro pouziti v podepisovani.
        /// </summary>
        private void ProcessJpegTempImage()
        {
            // With no background image path there is nothing to convert.
            if (string.IsNullOrEmpty(widgetConfiguration.BackgroundImagePath) == false)
            {
                try
                {
                   ImageProcessor.CopyAndConvertTempBackgroundImage(widgetConfiguration.BackgroundImagePath);
                }
                catch (System.IO.IOException ex)
                {
                    // Only IO errors are caught here. They are logged and shown to the user, and
                    // the widget settings already stored stay in place.
                    Log.Error(ex);
                    MessageBox.Show(@"Chyba při načítání obrázku pozadí vnitřního podpisu PDF. Zkontrolujte, že soubor není poškozen.", @"Nastavení obrázku na pozadí podpisu.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void chkCipherSignedPDF_CheckStateChanged(object sender, EventArgs e)
        {
            RecalculateCipherControls();
        }

        private void btnShowCipherWidgetSettings_Click(object sender, EventArgs e)
        {
            using (PDFCipherCertSettingsForm frm = new PDFCipherCertSettingsForm())
            {
                frm.EncryptConfiguration = m_encryptSettings;

                // The current settings seed the dialog; only OK stores its result back into
                // m_encryptSettings.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_encryptSettings = frm.EncryptConfiguration;
                }
            }
        }
    }
}
