/*
 * Sends one e-mail to a chosen group of an audit's signers, using the mail server settings,
 * subject and body edited in the embedded mail server panel. The caller supplies both GUID lists;
 * the option set only picks which list is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SecurePack.Controls.Settings;
using SecurePack.Logic;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// E-mails the signers of an audit (all of them, or those who have not signed every file)
    /// through the mail server entered in the dialog.
    /// </summary>
    public class SendAuditEmail : SForm
    {
        private readonly IEnumerable<Guid> m_AllUsers;
        private readonly IEnumerable<Guid> m_NotSignedUsers;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optRecipients;
        private MailServerTabPanel mailServerTabPanel1;
        private UltraButton2 btnSend;
        private UltraButton2 btnCancel;

        public SendAuditEmail(IEnumerable<Guid> allUsersGuids, IEnumerable<Guid> notSignedUsersGuids, string auditTitle)
        {
            InitializeComponent();
            m_AllUsers = allUsersGuids;
            m_NotSignedUsers = notSignedUsersGuids;
            Text = "Odeslat e-mail: " + auditTitle;
            // Starts from a new MailServerConfig, which the panel shows and edits; btnSend_Click
            // reads it back from the same property.
            mailServerTabPanel1._MailServerConfiguration = new MailServerConfig();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            MailServerConfig config = mailServerTabPanel1._MailServerConfiguration;
            Cursor = Cursors.WaitCursor;
            // Index 0 is the all-signers option; the default index 1 mails only those who have not
            // signed every file.
            MailSender.SendEmailsToSelectedUsers(config, optRecipients.CheckedIndex == 0 ? m_AllUsers : m_NotSignedUsers,
                config.AuditEmailSubject, config.AuditEmailBody);
            Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.optRecipients = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.mailServerTabPanel1 = new MailServerTabPanel();
            this.btnSend = new UltraButton2();
            this.btnCancel = new UltraButton2();
            ((System.ComponentModel.ISupportInitialize)(this.optRecipients)).BeginInit();
            this.SuspendLayout();
            // 
            // optRecipients
            // 
            this.optRecipients.BackColor = System.Drawing.Color.Transparent;
            this.optRecipients.BackColorInternal = System.Drawing.Color.Transparent;
            this.optRecipients.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "all";
            valueListItem1.DisplayText = "Všem podepisujícím";
            valueListItem2.DataValue = "notSigned";
            valueListItem2.DisplayText = "Jen těm, kdo dosud nepodepsali všechny soubory";
            this.optRecipients.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.optRecipients.CheckedIndex = 1;
            this.optRecipients.ItemSpacingVertical = 6;
            this.optRecipients.Location = new System.Drawing.Point(12, 12);
            this.optRecipients.Name = "optRecipients";
            this.optRecipients.Size = new System.Drawing.Size(400, 44);
            this.optRecipients.TabIndex = 0;
            // 
            // mailServerTabPanel1
            // 
            this.mailServerTabPanel1.Location = new System.Drawing.Point(0, 60);
            this.mailServerTabPanel1.Name = "mailServerTabPanel1";
            this.mailServerTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.mailServerTabPanel1.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(570, 545);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(85, 30);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Odeslat";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(661, 545);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Zrušit";
            // 
            // SendAuditEmail
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(758, 587);
            this.Controls.Add(this.optRecipients);
            this.Controls.Add(this.mailServerTabPanel1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Name = "SendAuditEmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.optRecipients)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
