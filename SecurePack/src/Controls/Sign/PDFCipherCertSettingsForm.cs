/*
 * Lets the user choose how a signed PDF is encrypted, either with a password or for a certificate.
 * The result is exchanged as PDFEncryptSettings through EncryptConfiguration: setting it loads the
 * controls, and reading it builds a new settings object. The check box decides which input is
 * active, and OK closes the dialog only once that input has a value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using SBX509;
using SecurePackLibrary;

namespace SecurePack.Controls.Sign
{
    /// <summary>
    /// How the signed PDF is encrypted: with a password or for a certificate of the user's
    /// personal store (by its thumbprint).
    /// </summary>
    public class PDFCipherCertSettingsForm : SForm
    {
        /// <summary>
        /// Holds the thumbprint of the chosen certificate. The label shows only the certificate's
        /// common name, so this field is what goes back into the settings.
        /// </summary>
        private string m_CertificateThumbprint;

        private CheckEditor chkEncryptUsingCertificate;
        private TextEditor tbPassword;
        private Label lblCertificate;
        private UltraButton2 btnSelectCertificate;
        private UltraButton2 btnOk;
        private UltraButton2 btnCancel;

        public PDFCipherCertSettingsForm()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PDFEncryptSettings EncryptConfiguration
        {
            get
            {
                // Both the thumbprint and the password are returned whichever mode is ticked;
                // EncryptUsingCertificate tells which one applies.
                PDFEncryptSettings settings = new PDFEncryptSettings();
                settings.EncryptUsingCertificate = chkEncryptUsingCertificate.Value;
                settings.CertificateThumbprint = m_CertificateThumbprint;
                settings.EncryptionPassword = tbPassword.Value;
                return settings;
            }
            set
            {
                chkEncryptUsingCertificate.Value = value.EncryptUsingCertificate;
                tbPassword.Value = value.EncryptionPassword;
                m_CertificateThumbprint = value.CertificateThumbprint;
                // The stored thumbprint is kept as given. Only the label depends on the store
                // lookup, and it stays empty when the thumbprint is empty or the lookup yields
                // null.
                TElX509Certificate cert = string.IsNullOrEmpty(m_CertificateThumbprint) ? null : CertUtils.GetTElX509StoreCertificate(m_CertificateThumbprint);
                lblCertificate.Value = cert == null ? string.Empty : cert.SubjectName.CommonName;
                SetControls();
            }
        }

        private void SetControls()
        {
            tbPassword.Enabled = !chkEncryptUsingCertificate.Value;
            btnSelectCertificate.Enabled = chkEncryptUsingCertificate.Value;
        }

        private void chkEncryptUsingCertificate_CheckStateChanged(object sender, EventArgs e)
        {
            SetControls();
        }

        private void btnSelectCertificate_Click(object sender, EventArgs e)
        {
            using (CertSelectionForm certSelectionForm = new CertSelectionForm())
            {
                if (certSelectionForm.ShowDialog(this) == DialogResult.OK)
                {
                    m_CertificateThumbprint = Cert.GetCertThumbprint(certSelectionForm.SelectedCertificate);
                    lblCertificate.Value = certSelectionForm.SelectedCertificate.SubjectName.CommonName;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks only the input for the chosen mode. If the box is ticked with no certificate
            // picked, or unticked with an empty password, a warning is shown and the dialog stays
            // open.
            if (chkEncryptUsingCertificate.Value ? string.IsNullOrEmpty(m_CertificateThumbprint) : string.IsNullOrEmpty(tbPassword.Value))
            {
                MessageBox.Show(chkEncryptUsingCertificate.Value ? "Vyberte certifikát pro šifrování!" : "Zadejte heslo pro šifrování!", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.chkEncryptUsingCertificate = new CheckEditor();
            this.tbPassword = new TextEditor();
            this.lblCertificate = new Label();
            this.btnSelectCertificate = new UltraButton2();
            this.btnOk = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.SuspendLayout();
            // 
            // chkEncryptUsingCertificate
            // 
            this.chkEncryptUsingCertificate.BackColor = Color.Transparent;
            this.chkEncryptUsingCertificate.ControlHeight = 21;
            this.chkEncryptUsingCertificate.ControlWidth = 300;
            this.chkEncryptUsingCertificate.LabelText = "Šifrovat pro certifikát (místo hesla)";
            this.chkEncryptUsingCertificate.Location = new Point(12, 12);
            this.chkEncryptUsingCertificate.MinimumSize = new Size(21, 21);
            this.chkEncryptUsingCertificate.Name = "chkEncryptUsingCertificate";
            this.chkEncryptUsingCertificate.Size = new Size(300, 21);
            this.chkEncryptUsingCertificate.TabIndex = 0;
            this.chkEncryptUsingCertificate.CheckStateChanged += new EventHandler<EventArgs>(this.chkEncryptUsingCertificate_CheckStateChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = Color.Transparent;
            this.tbPassword.ControlHeight = 21;
            this.tbPassword.ControlWidth = 400;
            this.tbPassword.LabelText = "Heslo:";
            this.tbPassword.LabelWidth = 120;
            this.tbPassword.Location = new Point(12, 45);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(400, 21);
            this.tbPassword.TabIndex = 1;
            // 
            // lblCertificate
            // 
            this.lblCertificate.BackColor = Color.Transparent;
            this.lblCertificate.ControlHeight = 21;
            this.lblCertificate.ControlWidth = 400;
            this.lblCertificate.LabelText = "Certifikát:";
            this.lblCertificate.LabelWidth = 120;
            this.lblCertificate.Location = new Point(12, 78);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new Size(400, 21);
            this.lblCertificate.TabIndex = 2;
            this.lblCertificate.Value = string.Empty;
            // 
            // btnSelectCertificate
            // 
            this.btnSelectCertificate.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnSelectCertificate.Location = new Point(418, 74);
            this.btnSelectCertificate.Name = "btnSelectCertificate";
            this.btnSelectCertificate.Size = new Size(90, 30);
            this.btnSelectCertificate.TabIndex = 3;
            this.btnSelectCertificate.Text = "Vybrat...";
            this.btnSelectCertificate.Click += new EventHandler(this.btnSelectCertificate_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnOk.Location = new Point(322, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnCancel.Location = new Point(418, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // PDFCipherCertSettingsForm
            // 
            this.ClientSize = new Size(520, 162);
            this.Controls.Add(this.chkEncryptUsingCertificate);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblCertificate);
            this.Controls.Add(this.btnSelectCertificate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDFCipherCertSettingsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Šifrování podepsaného PDF";
            this.ResumeLayout(false);
        }
    }
}
