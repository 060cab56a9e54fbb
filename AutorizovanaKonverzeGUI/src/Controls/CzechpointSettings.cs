/*
 * Shows the commercial certificate assigned to a user who is loaded from the database by login,
 * and lets that certificate be viewed or replaced. SetUser loads the user and calls
 * SetCommercialCertificate, which enables the view button and fills the four value labels from the
 * certificate returned by CertUtils.GetX509Certificate. Viewing opens the certificate from a store
 * by Otisk when Umisteni is null, or otherwise from the file at Umisteni with Heslo. Choosing a
 * certificate runs the CertificateAdd dialog and, on OK, reloads the user by login. SetUser must
 * run before either button is clicked, because both handlers read the user field.
 */
using System;
using System.Windows.Forms;

namespace AutorizovanaKonverze.GUI.Controls
{
    public partial class CzechpointSettings : UserControl
    {
        /// <summary>
        /// Only SetUser assigns this field, and the other methods read its KomercniCertifikat
        /// without checking that the user itself is non-null.
        /// </summary>
        AutorizovanaKonverze.Database.Uzivatel user;
        public CzechpointSettings()
        {
            InitializeComponent();            
        }

        public void SetUser(string editedUserLogin, bool onlyCertificate = false)
        {
            this.user = AutorizovanaKonverze.Database.DatabaseOperation.GetUser(editedUserLogin);            
            SetCommercialCertificate();            
        }        

        private void ShowCommercialCertificateBtn_Click(object sender, EventArgs e)
        {
            // The two checks split on whether Umisteni is null, so at most one viewer opens; with
            // no certificate, neither runs.
            if (UserHasCommercialCertificateFromStore())
                AutorizovanaKonverze.Global.Utils.CertUtils.ShowX509CertificateFromStore(this.user.KomercniCertifikat.Otisk);            
            if (UserHasCommercialCertificateFromFile())
                AutorizovanaKonverze.Global.Utils.CertUtils.ShowX509CertificateFromFile(this.user.KomercniCertifikat.Umisteni, this.user.KomercniCertifikat.Heslo);            
        }

        private bool UserHasCommercialCertificateFromStore()
        {
            if (!UserHasCommercialCertificate())
                return false;
            else if (this.user.KomercniCertifikat.Umisteni != null)
                return false;
            else
                return true;
        }

        private bool UserHasCommercialCertificateFromFile()
        {
            if (!UserHasCommercialCertificate())
                return false;
            else if (this.user.KomercniCertifikat.Umisteni == null)
                return false;
            else
                return true;
        }

        private bool UserHasCommercialCertificate()
        {
            if (this.user.KomercniCertifikat == null)
                return false;
            else
                return true;
        }

        private void SetCommercialCertificate()
        {
            SetCommercialCertificateShowBtn();           

            // With no certificate, the button has just been disabled and the value labels are left
            // with whatever text they already show.
            if (this.user.KomercniCertifikat == null) return;

            // Location, password and thumbprint are all passed, and a null result returns before
            // any label is changed.
            System.Security.Cryptography.X509Certificates.X509Certificate2 x509Cert = AutorizovanaKonverze.Global.Utils.CertUtils.GetX509Certificate(this.user.KomercniCertifikat.Umisteni, this.user.KomercniCertifikat.Heslo, this.user.KomercniCertifikat.Otisk);

            if (x509Cert == null) return;
            
            this.commercialIssuedForValueLbl.Text = AutorizovanaKonverze.Global.Tools.GetIssuedFor(x509Cert.SubjectName);            
            this.commercialIssuerValueLbl.Text = AutorizovanaKonverze.Global.Tools.GetIssuerName(x509Cert.IssuerName);
            this.commercialValidFromValueLbl.Text = x509Cert.NotBefore.ToShortDateString();
            this.commercialValidToValueLbl.Text = x509Cert.NotAfter.ToShortDateString();
        }

        private void SetCommercialCertificateShowBtn()
        {
            if (this.user.KomercniCertifikat == null)
                showCommercialCertificateBtn.Enabled = false;
            else
                showCommercialCertificateBtn.Enabled = true;
        }

        

        private void ChooseCommercialCertBtn_Click(object sender, EventArgs e)
        {
            // The login is passed so the dialog works on the same user, and the using block
            // disposes the form once it closes.
            using (CertificateAdd formChooseCertificate = new CertificateAdd(this.user.Login, false))
            {
                if (formChooseCertificate.ShowDialog() == DialogResult.OK)
                        {
                            ReloadCertificate();
                        }
            }
            
        }

        private void ReloadCertificate()
        {           
            // Reads the user again from the database by login, then redraws the button state and
            // labels from that record.
            SetUser(this.user.Login, true);
        }
    }
}
