/*
 * Shows the qualified certificate assigned to a user and lets the operator choose a new one or
 * open the current one. SetUser loads the user record and fills the labels. Choosing a certificate
 * opens the CertificateAdd dialog, and on OK it reloads the user from the database. The user field
 * stays null until SetUser runs, so the button handlers expect SetUser to have been called first.
 */
using System;
using System.Windows.Forms;
using AutorizovanaKonverze.Database;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverze.Global.Utils;
using Infragistics.Win.Misc;
using System.Security.Cryptography.X509Certificates;

namespace AutorizovanaKonverze.GUI.Controls
{
    public partial class CzechpointQualifiedCertSettings : UserControl
    {
        /// <summary>
        /// Set only by SetUser; all other members read the certificate data from this record.
        /// </summary>
        private Uzivatel user;

        public CzechpointQualifiedCertSettings()
        {
            InitializeComponent();
        }

        public void SetUser(string editedUserLogin)
        {
            user = DatabaseOperation.GetUser(editedUserLogin);
            SetQualifiedCertificate();
        }

        private void SetQualifiedCertificateShowBtn()
        {
            if (user.KvalifikovanyCertifikat == null)
                showQualifiedCertificateBtn.Enabled = false;
            else
                showQualifiedCertificateBtn.Enabled = true;
        }

        /// <summary>
        /// If the user has no certificate, or CertUtils returns null, the method returns early and
        /// the labels keep their current text ("---" at first).
        /// </summary>
        private void SetQualifiedCertificate()
        {
            SetQualifiedCertificateShowBtn();

            if (user.KvalifikovanyCertifikat == null)
                return;

            // The certificate is resolved from its stored location, password and thumbprint.
            X509Certificate2 qualifiedCertificate = CertUtils.GetX509Certificate(user.KvalifikovanyCertifikat.Umisteni, user.KvalifikovanyCertifikat.Heslo, user.KvalifikovanyCertifikat.Otisk);
            if (qualifiedCertificate == null)
                return;

            qualifiedIssuedForValueLbl.Text = Tools.GetIssuedFor(qualifiedCertificate.SubjectName);
            qualifiedIssuerValueLbl.Text = Tools.GetIssuerName(qualifiedCertificate.IssuerName);
            qualifiedValidFromValueLbl.Text = qualifiedCertificate.NotBefore.ToShortDateString();
            qualifiedValidToValueLbl.Text = qualifiedCertificate.NotAfter.ToShortDateString();
        }


        private void ChooseQualifiedCertBtn_Click(object sender, EventArgs e)
        {
            using (CertificateAdd certificateAddForm = new CertificateAdd(user.Login, true))
            {
                if (certificateAddForm.ShowDialog() == DialogResult.OK)
                {
                    ReloadCertificate();
                }
            }
        }

        private void ReloadCertificate()
        {
            // Fetches the user record again by login, so the panel shows what is stored after the
            // dialog closes.
            SetUser(user.Login);
        }

        private bool UserHasQualifiedCertificate()
        {
            if (user.KvalifikovanyCertifikat == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// A non-null location (Umisteni) means a file-based certificate; a null location means a
        /// store certificate found by thumbprint (Otisk).
        /// </summary>
        private bool UserHasQualifiedCertificateFromFile()
        {
            if (UserHasQualifiedCertificate() == true)
                if (user.KvalifikovanyCertifikat.Umisteni != null)
                    return true;
                else
                    return false;
            else
                return false;
        }

        private bool UserHasQualifiedCertificateFromStore()
        {
            if (UserHasQualifiedCertificate() == true)
                if (user.KvalifikovanyCertifikat.Umisteni == null)
                    return true;
                else
                    return false;
            else
                return false;
        }

        /// <summary>
        /// The two checks exclude each other, so at most one viewer opens. With no certificate,
        /// nothing happens.
        /// </summary>
        private void ShowQualifiedCertificateBtn_Click(object sender, EventArgs e)
        {
            if (UserHasQualifiedCertificateFromStore())
            {
                CertUtils.ShowX509CertificateFromStore(user.KvalifikovanyCertifikat.Otisk);
            }

            if (UserHasQualifiedCertificateFromFile())
            {
                CertUtils.ShowX509CertificateFromFile(user.KvalifikovanyCertifikat.Umisteni, user.KvalifikovanyCertifikat.Heslo);
            }
        }

    }
}
