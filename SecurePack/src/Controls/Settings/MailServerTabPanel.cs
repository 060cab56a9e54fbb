/*
 * A settings panel that edits SMTP connection data plus the subject and body of an email about
 * documents awaiting signature, converting between its editor controls and a MailServerConfig. The
 * setter calls SetData to fill the controls, substituting defaults for a non-positive port and an
 * empty sender, subject or body. The getter calls LoadData to read the controls back into a new
 * config. The test-mail button builds a config from the current field values and passes it, with
 * the logged-in user's email, to a modal dialog.
 */
using Infragistics.Win;
using SecurePack.Controls.Forms;
using SecurePack.Logic;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    public partial class MailServerTabPanel : UserControl
    {
        private const int DEFAULT_SMTP_PORT = 25;

        #region Inicializace
        public MailServerTabPanel()
        {
            InitializeComponent();
        }

        #endregion Inicializace

        #region Vlastnosti
        private bool m_ReadOnlyMode;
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
                m_ReadOnlyMode = value;
                // Disabling the whole control also disables the test-mail button. The property has
                // no getter, so the flag can only be written.
                Enabled = !m_ReadOnlyMode;
            }
        }

        public MailServerConfig _MailServerConfiguration
        {
            get
            {
                // Each read builds a new object, so edits to the returned config never reach the
                // controls until it is assigned back through the setter.
                return LoadData();
            }

            set
            {
                SetData(value);
            }
        }

        #endregion Vlastnosti

        #region Udalosti

        private void btnTestMail_Click(object sender, EventArgs e)
        {
            using (var dlg = new TestMailDlg())
            {
                // The dialog gets the on-screen values, so a test can be sent before the settings
                // are stored.
                dlg.SetSmtpServerConfig(LoadData());

                // This requires SMainForm._Instance and its logged-in user to exist when the
                // button is clicked.
                dlg.SetEmailAddres(SMainForm._Instance._LoggedUser.Email);

                dlg.ShowDialog();
            }
        }


        #endregion Udalosti

        #region Metody

        private MailServerConfig LoadData()
        {
            var config = new MailServerConfig();

            config.Smtp = tbSMTPServer.Text;
            int port;
            // Any text that does not parse as an integer, such as an empty string, yields port 25.
            config.Port = int.TryParse(tbPort.Text, out port) ? port : DEFAULT_SMTP_PORT;
            config.Login = tbLogin.Text;
            config.Password = tbPassword.Text;
            config.SenderAddress = tbSender.Text;
            config.AuditEmailSubject = tbSubject.Text;
            config.AuditEmailBody = tbBody.Text;

            return config;
        }

        private void SetData(MailServerConfig config)
        {
            tbSMTPServer.Text = config.Smtp;
            // A port of 0 or below is shown as "25".
            tbPort.Text = (config.Port > 0) ? config.Port.ToString() : DEFAULT_SMTP_PORT.ToString();
            tbLogin.Text = config.Login;
            tbPassword.Text = config.Password;
            // An empty sender is replaced by MailSender's default address, so saving without edits
            // stores that default.
            tbSender.Text = !String.IsNullOrEmpty(config.SenderAddress) ? config.SenderAddress : MailSender.GetDefaultSenderAddress();

            tbSubject.Text = !String.IsNullOrEmpty(config.AuditEmailSubject) ? config.AuditEmailSubject : "Nové dokumenty k podpisu";
            tbBody.Text = !String.IsNullOrEmpty(config.AuditEmailBody) ? config.AuditEmailBody : "V aplikaci MeldeVik vám byl přiřazeny nové dokumenty k podpisu.";

        }

        #endregion Metody
    }
}
