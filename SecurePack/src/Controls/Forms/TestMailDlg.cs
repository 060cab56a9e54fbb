/*
 * Dialog that sends one test e-mail. Before showing it, the caller hands in the server settings
 * with SetSmtpServerConfig and a starting address with SetEmailAddres. btnSend_Click then passes
 * the current text of the address box and those settings to MailSender.SendTestMail, and shows a
 * message box with either success or the error text returned through the out parameter.
 */
using System;
using System.Windows.Forms;
using SecurePack.Logic;

namespace SecurePack.Controls.Forms
{
    /// <summary>
    /// Sends a test e-mail through the given mail server to an address the user may change.
    /// </summary>
    public class TestMailDlg : SForm
    {
        private MailServerConfig m_SmtpServerConfig;
        private TextEditor tbEmailAddress;
        private UltraButton2 btnSend;
        private UltraButton2 btnClose;

        public TestMailDlg()
        {
            InitializeComponent();
        }

        public void SetSmtpServerConfig(MailServerConfig config)
        {
            m_SmtpServerConfig = config;
        }

        public void SetEmailAddres(string emailAddress)
        {
            tbEmailAddress.Value = emailAddress;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string error;
            // The wait cursor covers the synchronous send and is reset before either message box
            // opens.
            Cursor = Cursors.WaitCursor;
            bool sent = MailSender.SendTestMail(tbEmailAddress.Value, m_SmtpServerConfig, out error);
            Cursor = Cursors.Default;
            if (sent)
                MessageBox.Show("Testovací e-mail byl odeslán.", "Test mail serveru", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Testovací e-mail se nepodařilo odeslat." + Environment.NewLine + error, "Test mail serveru", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void InitializeComponent()
        {
            this.tbEmailAddress = new TextEditor();
            this.btnSend = new UltraButton2();
            this.btnClose = new UltraButton2();
            this.SuspendLayout();
            // 
            // tbEmailAddress
            // 
            this.tbEmailAddress.BackColor = System.Drawing.Color.Transparent;
            this.tbEmailAddress.ControlHeight = 26;
            this.tbEmailAddress.ControlWidth = 400;
            this.tbEmailAddress.LabelText = "Adresa příjemce:";
            this.tbEmailAddress.LabelWidth = 110;
            this.tbEmailAddress.Location = new System.Drawing.Point(12, 12);
            this.tbEmailAddress.Name = "tbEmailAddress";
            this.tbEmailAddress.PasswordChar = '\0';
            this.tbEmailAddress.Size = new System.Drawing.Size(400, 26);
            this.tbEmailAddress.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(231, 50);
            this.btnSend.Name = "btnSend";
            this.btnSend.ShowFocusRect = false;
            this.btnSend.ShowOutline = false;
            this.btnSend.Size = new System.Drawing.Size(85, 30);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Odeslat";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(322, 50);
            this.btnClose.Name = "btnClose";
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Zavřít";
            // 
            // TestMailDlg
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 92);
            this.Controls.Add(this.tbEmailAddress);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestMailDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test mail serveru";
            this.ResumeLayout(false);
        }
    }
}
