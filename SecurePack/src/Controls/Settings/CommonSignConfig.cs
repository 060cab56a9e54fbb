/*
 * Edits the common signing settings, a hash algorithm and a certificate-chain flag, and converts
 * them to and from a CommonSignatureConfig. The combo holds four algorithms keyed by their enum
 * values and starts on SHA512. Each change of selection re-evaluates a red warning and two icons,
 * which are shown only while SHA1 is chosen. The chain checkbox is hidden by the designer, but its
 * value is still read and written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SecurePack.Controls.Settings
{
    public partial class CommonSignConfig : System.Windows.Forms.UserControl
    {
        bool m_ReadOnlyMode = false;
        public CommonSignConfig()
        {
            InitializeComponent();
            // Filling must come before the warning check so the combo already holds its SHA512
            // default, which keeps the warning hidden at start.
            FillCombo();
            CheckSelectedAlgorithm();
        }

        private void FillCombo()
        {
            // Keys are the enum values cast to int, which _HashAlgorithm maps back to the enum.
            // Values are the display descriptions.
            Dictionary<int, string> source = new Dictionary<int, string>();

            source.Add((int)HashAlgorithm.SHA1, ((HashAlgorithm)HashAlgorithm.SHA1).ToStringDescription());
            source.Add((int)HashAlgorithm.SHA512, ((HashAlgorithm)HashAlgorithm.SHA512).ToStringDescription());
            source.Add((int)HashAlgorithm.SHA384, ((HashAlgorithm)HashAlgorithm.SHA384).ToStringDescription());
            source.Add((int)HashAlgorithm.SHA256, ((HashAlgorithm)HashAlgorithm.SHA256).ToStringDescription());

            cboHashAlgorithm._SetCustomDataSource(source, false);
            cboHashAlgorithm.Value = (int)HashAlgorithm.SHA512;
        }

        #region "DESIGNER VLASTNOSTI"
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("_SettingsPanel")]
        [Localizable(true)]
        [DefaultValue(false)]
        public bool _ReadOnlyMode
        {
            set
            {
                m_ReadOnlyMode = value;
                // Disabling the whole control already blocks input, and the combo is also disabled
                // explicitly.
                this.Enabled = !m_ReadOnlyMode;
                cboHashAlgorithm.Enabled = !m_ReadOnlyMode;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CommonSignatureConfig _CommonSignatureConfig
        {
            get
            {
                CommonSignatureConfig config = new CommonSignatureConfig();

                config.IncludeCertChain = chkIncludeCertChain.Value;
                config.HashAlgorithm = this._HashAlgorithm;

                return config;
            }
            set
            {
                chkIncludeCertChain.Value = value.IncludeCertChain;
                cboHashAlgorithm.Value = (int)value.HashAlgorithm;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public HashAlgorithm _HashAlgorithm
        {
            get
            {
                // Any combo value outside the four listed algorithms falls back to SHA512, the
                // same default FillCombo selects.
                switch (cboHashAlgorithm.Value)
                {
                    case (int)HashAlgorithm.SHA512:
                        return HashAlgorithm.SHA512;
                    case (int)HashAlgorithm.SHA384:
                        return HashAlgorithm.SHA384;
                    case (int)HashAlgorithm.SHA256:
                        return HashAlgorithm.SHA256;
                    case (int)HashAlgorithm.SHA1:
                        return HashAlgorithm.SHA1;
                    default:
                        return HashAlgorithm.SHA512;
                }
            }
        }
        #endregion

        #region "SELECTED ALGORITHM WARNING"
        private void CheckSelectedAlgorithm()
        {
            // Only SHA1 shows the warning, and every other value hides it.
            if (cboHashAlgorithm.Value == (int)HashAlgorithm.SHA1)
            {
                ShowAlgorithmWarning(true);
                return;
            }

            ShowAlgorithmWarning(false);
        }

        private void ShowAlgorithmWarning(bool show)
        {
            lblAlgorithmWarning.Visible = show;
            pbWarningIcon1.Visible = show;
            pbWarningIcon2.Visible = show;
        }

        #endregion

        private void cboHashAlgorithm_SelectionChanged(object sender, EventArgs e)
        {
            CheckSelectedAlgorithm();
        }

    }
}
