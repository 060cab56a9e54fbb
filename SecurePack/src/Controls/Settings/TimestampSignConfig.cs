/*
 * Edits a time-stamp configuration. It covers whether a stamp is requested, the authority address,
 * the hash algorithm, separate-file storage, the way to sign in (none, certificate, or name and
 * password) and, for certificate sign-in, either a store thumbprint or a PFX file with its
 * password. The _TimestampConfig property copies a whole TimestampConfig into the controls and
 * back out. Changes to the request check box or to either option set go through Value_Changed to
 * SetEnabled, so only the fields that apply to the current choices can be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SecurePackLibrary;

namespace SecurePack.Controls.Settings
{
    /// <summary>
    /// Time stamp of the signatures: the time-stamp authority, how the program signs in to it
    /// and whether the stamp goes into the signature or into a file of its own.
    /// </summary>
    public partial class TimestampSignConfig : UserControl
    {
        public TimestampSignConfig()
        {
            InitializeComponent();

            // The combo stores each algorithm as its int value, with its description as the text.
            // This lets the getter cast back to HashAlgorithm and the setter cast to int. Only
            // these four algorithms are offered.
            Dictionary<int, string> source = new Dictionary<int, string>();
            foreach (HashAlgorithm algorithm in new[] { HashAlgorithm.SHA1, HashAlgorithm.SHA256, HashAlgorithm.SHA384, HashAlgorithm.SHA512 })
            {
                source.Add((int)algorithm, algorithm.ToStringDescription());
            }
            cboHashAlgorithm._SetCustomDataSource(source, false);
            cboHashAlgorithm.Value = (int)HashAlgorithm.SHA256;

            // The option sets work by position: the checked index is cast to and from
            // AuthentificationMode and CertSource. The item order built in InitializeComponent
            // must therefore follow the enums' numbering.
            optAuthType.CheckedIndex = (int)AuthentificationMode.none;
            optCertSource.CheckedIndex = (int)CertSource.x509Store;
            SetEnabled();
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Polozky jen pro cteni")]
        [DefaultValue(false)]
        [Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            set { this.Enabled = !value; }
        }

        /// <summary>
        /// A missing configuration shows as no time stamp.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TimestampConfig? _TimestampConfig
        {
            get
            {
                // Always builds a fresh object from the controls, so the getter never returns
                // null. The name, password and certificate fields are copied whatever AuthType is
                // chosen.
                return new TimestampConfig
                {
                    UseTimestamp = chkTimestampRequest.Value,
                    TimestampAuthorityServerURL = tbServerURL.Value,
                    HashAlgorithm = (HashAlgorithm)cboHashAlgorithm.Value,
                    External = chkExternal.Value,
                    AuthType = (AuthentificationMode)optAuthType.CheckedIndex,
                    Name = tbName.Value,
                    Password = tbPassword.Value,
                    CertificateConfig = new TmsCertConfig
                    {
                        CertSource = (CertSource)optCertSource.CheckedIndex,
                        CertThumbprint = tbCertThumbprint.Value,
                        CertFileName = tbCertFile.Value,
                        CertFilePassword = tbCertFilePassword.Value
                    }
                };
            }
            set
            {
                // A null value falls back to a new TimestampConfig with SHA-256 set explicitly,
                // which matches the algorithm the constructor selects.
                TimestampConfig config = value ?? new TimestampConfig { HashAlgorithm = HashAlgorithm.SHA256 };
                chkTimestampRequest.Value = config.UseTimestamp;
                tbServerURL.Value = config.TimestampAuthorityServerURL;
                cboHashAlgorithm.Value = (int)config.HashAlgorithm;
                chkExternal.Value = config.External;
                optAuthType.CheckedIndex = (int)config.AuthType;
                tbName.Value = config.Name;
                tbPassword.Value = config.Password;
                optCertSource.CheckedIndex = (int)config.CertificateConfig.CertSource;
                tbCertThumbprint.Value = config.CertificateConfig.CertThumbprint;
                tbCertFile.Value = config.CertificateConfig.CertFileName;
                tbCertFilePassword.Value = config.CertificateConfig.CertFilePassword;
                // Runs once after every control holds the loaded values, so the enabled state
                // reflects the whole configuration.
                SetEnabled();
            }
        }

        /// <summary>
        /// Everything follows the time-stamp request; the sign-in fields follow the chosen way of
        /// signing in.
        /// </summary>
        private void SetEnabled()
        {
            // Disabling the group disables everything inside it, so the per-field settings below
            // only take effect while a stamp is requested. For example, certificate sign-in with
            // the file source enables the file box, its browse button and its password box, and
            // disables the store selection button.
            grpTimestamp.Enabled = chkTimestampRequest.Value;
            bool basic = optAuthType.CheckedIndex == (int)AuthentificationMode.basic;
            bool certificate = optAuthType.CheckedIndex == (int)AuthentificationMode.certificate;
            bool fromFile = optCertSource.CheckedIndex == (int)CertSource.file;
            tbName.Enabled = tbPassword.Enabled = basic;
            optCertSource.Enabled = certificate;
            btnSelectCert.Enabled = certificate && !fromFile;
            tbCertFile.Enabled = btnCertFile.Enabled = tbCertFilePassword.Enabled = certificate && fromFile;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void btnSelectCert_Click(object sender, EventArgs e)
        {
            using (CertSelectionForm certSelectionForm = new CertSelectionForm())
            {
                if (certSelectionForm.ShowDialog() == DialogResult.OK)
                {
                    // The thumbprint box is read-only, so only this dialog or the _TimestampConfig
                    // setter can fill it. The using block disposes the selection form once it
                    // closes.
                    tbCertThumbprint.Value = SecurePackLibrary.Cert.GetCertThumbprint(certSelectionForm.SelectedCertificate);
                }
            }
        }

        private void btnCertFile_Click(object sender, EventArgs e)
        {
            if (ofdCertFile.ShowDialog() == DialogResult.OK)
            {
                tbCertFile.Value = ofdCertFile.FileName;
            }
        }
    }
}
