#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using DBSqlLibrary;
using DBSqlLibrary.DB;
using SecurePackCommon;
using SecurePackCommon.Logging;
using Log = SecurePackCommon.Logging.Log;

#endregion

namespace SecurePack.Logic
{
    public class MailSender
    {
        private const string APP_NAME = "MeldeVik";
        private const string AUDIT_EMAIL_FROM = "podepisovani@signing.example";
        public const string AUDIT_EMAIL_SUBJECT = "Nové dokumenty k podpisu";
        public const string AUDIT_EMAIL_BODY = "V aplikaci MeldeVik vám byl přiřazeny nové dokumenty k podpisu.";
        private const string TEST_SUBJECT = "Testovací email";
        private const string TEST_MESSAGE = "Toto je testovací email z aplikace MeldeVik.";

        public static string GetDefaultSenderAddress()
        {
            return AUDIT_EMAIL_FROM;
        }

        public static bool SendTestMail(string emailAddress, MailServerConfig smtpConfig, out string error)
        {
            return SendEmail(smtpConfig, emailAddress, TEST_SUBJECT, TEST_MESSAGE, out error);
        }

        /// <summary>
        /// Returns false instead of throwing. On failure, error holds the full exception text; on
        /// success it is empty.
        /// </summary>
        public static bool SendEmail(MailServerConfig smtpConfig, string emailTo, string subject, string body, out string error)
        {
            string smtpServer = smtpConfig.Smtp;
            int smtpPort = smtpConfig.Port;
            string smtpLogin = smtpConfig.Login;
            string smtpPassword = smtpConfig.Password;
            string emailFrom;
            // A sender address in the config wins. With a null or empty one, the built-in default
            // is used.
            if (!String.IsNullOrEmpty(smtpConfig.SenderAddress)) {
                emailFrom = smtpConfig.SenderAddress;
            } else {
                emailFrom = AUDIT_EMAIL_FROM;
            }
            error = string.Empty;

            SmtpClient mailClient = new SmtpClient(smtpServer, smtpPort);
            mailClient.Credentials = new NetworkCredential(smtpLogin, smtpPassword);
            try
            {
                // The body is sent as HTML, so any text inserted into it must be HTML-safe.
                MailMessage mailMessage = new MailMessage(emailFrom, emailTo, subject, body) { IsBodyHtml = true };
                mailClient.Send(mailMessage);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                error = ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Odešle uživatelům email.
        /// </summary>
        public static void SendEmailsToSelectedUsers(MailServerConfig config, IEnumerable<Guid> selectedUserGuids, string subject, string body)
        {
            List<string> failedUsersEmails = new List<string>();
            foreach (Guid userGuid in selectedUserGuids)
            {
                string error;
                DBSqlLibrary.DB.User um = DBOperations.FindUserByGuid(userGuid.ToString());
                // Failures are listed by full name, not by address.
                if (!SendEmail(config, um.Email, subject, body, out error))
                    failedUsersEmails.Add(um.FullName);
            }
            if (failedUsersEmails.Count() > 0)
            {
                StringBuilder failed = new StringBuilder();
                foreach (string fr in failedUsersEmails)
                    failed.Append(fr + ", ");
                // Removes the trailing ", ". This runs only when the list is non-empty, so the
                // length never goes below zero.
                failed = failed.Remove(failed.Length - ", ".Length, ", ".Length);
                MessageBox.Show("Odeslání emailu se nezdařilo u následujících uživatelů: " + failed + ".", "Odeslání emailu se nezdařilo",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
    }
}
