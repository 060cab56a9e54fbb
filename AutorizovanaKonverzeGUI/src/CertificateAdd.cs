using System.Collections.Generic;
using System.Windows.Forms;
using AutorizovanaKonverze.Global.Utils;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverzeGUI.Controls;
using System.Security.Cryptography.X509Certificates;
using AutorizovanaKonverze.Database;
using Infragistics.Win.UltraWinGrid;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Creates form with signature certificates collection
    /// </summary>
    public partial class CertificateAdd : SettingsBase
    {
        /// <summary>
        /// Certs for listing
        /// </summary>
        List<CertificateInfo> certInfos;
        /// <summary>
        /// Login of the user the certificate is added for
        /// </summary>
        private string userLogin;
        /// <summary>
        /// If is certificate loaded from file
        /// </summary>
        private bool certFromFile;
        /// <summary>
        /// If user added qualified certificate
        /// </summary>
        private bool qualified;

        /// <summary>
        /// Constructor which initialize Control and ShowCertificate buttons
        /// </summary>
        /// <param name="userLogin">Logged username</param>
        /// <param name="qualified">Certificate qualified or commercial</param>
        public CertificateAdd(string userLogin, bool qualified)
        {
            this.certInfos = new List<CertificateInfo>();
            this.userLogin = userLogin;
            this.certFromFile = false;
            this.qualified = qualified;

            InitializeComponent();
            // The grid is filled once, when the dialog is built. Certificates added to the store
            // while it is open do not appear.
            PopulateCertificatesGrid();
            // Runs after InitializeComponent and the grid fill so that the initial enabled state
            // reflects both the checkbox and any selection.
            RecalculateControls();
        }

        /// <summary>
        /// Fills certificates grid with store collection certificates
        /// which are valid for selected type
        /// </summary>
        private void PopulateCertificatesGrid()
        {
            X509Certificate2Collection certs = CertUtils.GetX509CertificatesFromStore();
            foreach (X509Certificate2 cert in certs)
            {
                // Certificates that fail the qualified or commercial test are left out of the grid
                // entirely.
                if (!IsCertOk(cert)) continue;
                
                CertificateInfo certInfo = new CertificateInfo();
                certInfo.issuedFor = Tools.GetIssuedFor(cert.SubjectName);
                certInfo.authority = Tools.GetIssuerName(cert.IssuerName);
                certInfo.validFrom = cert.NotBefore;
                certInfo.validTo = cert.NotAfter;
                // Each listed certificate is marked OK because it already passed IsCertOk.
                certInfo.state = Constants.CertStates.OK;
                certInfo.thumbprint = cert.Thumbprint;
                this.certInfos.Add(certInfo);
            }

            // The list is complete before it is bound. A plain List raises no change
            // notifications, so later additions would not show.
            this.certificateGrid.DataSource = this.certInfos;
        }

        /// <summary>
        /// Checking thanks CertUtils if certificate meet qualified/commercial and date conditions
        /// </summary>
        /// <param name="cert">Certificate to be checked</param>
        /// <returns>Is certificate valid or no</returns>
        private bool IsCertOk(X509Certificate2 cert)
        {
            // The qualified flag picks exactly one CertUtils test; a certificate is accepted only
            // if that test passes.
            if (qualified && !CertUtils.IsQualifiedOk(cert))
                return false;
            else if (!qualified && !CertUtils.IsNotQualifiedOk(cert))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Checks if certificate is selected in control certificateGrid
        /// </summary>
        /// <returns>Is some certificate selected</returns>
        private bool CertificateSelected()
        { 
            return certificateGrid.Selected.Rows.Count > 0;
        }

        /// <summary>
        /// Gets the thumbprint of selected row in control
        /// </summary>
        /// <returns>Thumbprint of selected certificate</returns>
        private string GetSelectedCertificateThumbprint()
        {
            if (!CertificateSelected()) return null;

            // The cell key must match the hidden "thumbprint" grid column bound to
            // CertificateInfo.thumbprint. Single-row selection makes Rows[0] the only selected
            // row.
            return certificateGrid.Selected.Rows[0].Cells[Constants.CertInfoLabels.thumbprint].Value.ToString();
        }

        /// <summary>
        /// Gets the path for loaded file from control
        /// </summary>
        /// <returns>Path for loaded certificate file</returns>
        private string GetCertificatePath()
        {
            // Null and empty both mean no file chosen, so callers can test for null only.
            if (certificateFileTxt.Value == null) return null;
            if (string.IsNullOrEmpty(certificateFileTxt.Value.ToString())) return null;
            return certificateFileTxt.Value.ToString();
        }

        /// <summary>
        /// Gets the password of loaded file from control
        /// </summary>
        /// <returns>Password for loaded certificate file</returns>
        private string GetCertificatePassword()
        {
            // An empty password is passed for files opened without one, never null.
            if (certificatePasswordTxt.Value == null) return string.Empty;
            return certificatePasswordTxt.Value.ToString();
        }

        /// <summary>
        /// Shows certificate information window when ShowCertificate btn clicked
        /// </summary>
        private void ShowCertificateBtn_Click(object sender, System.EventArgs e)
        {
            if (certFromFile)
            {
                string certPath = null;
                certPath = GetCertificatePath();
                if (certPath == null) return;

                string certPwd = GetCertificatePassword();
                if (certPwd == null) certPwd = string.Empty;

                CertUtils.ShowX509CertificateFromFile(certPath, certPwd);
            }
            else
            {
                string certThumbprint = null;
                certThumbprint = GetSelectedCertificateThumbprint();
                if (certThumbprint == null) return;

                CertUtils.ShowX509CertificateFromStore(certThumbprint);
            }
        }

        /// <summary>
        /// Adds certificate to collection when AddCertificate btn clicked
        /// </summary>
        private void AddCertificateBtn_Click(object sender, System.EventArgs e)
        {
            bool success = false;
            if (certFromFile)
                success = AddCertificateFromFile();
            else
                success = AddCertificateFromStore();

            // DialogResult is set to OK only here. A failed add leaves the dialog open, and the
            // Cancel button closes it with Cancel.
            if (success)
            {
                // ukonceni dialogu s vracenim OK
                DialogResult = DialogResult.OK;
                // zavreni formu
                Close();
            }
        }

        /// <summary>
        /// Loading selected certificate to database to selected user
        /// </summary>
        /// <returns>Success</returns>
        private bool AddCertificateFromStore()
        {
            string certThumbprint = null;
            certThumbprint = GetSelectedCertificateThumbprint();
            if (certThumbprint == null) return false;

            // Store certificates are recorded by thumbprint alone, with null path and password.
            if (qualified)
                AddQualifiedCertificate(certThumbprint, null, null);
            else
                AddCommercialCertificate(certThumbprint, null, null);

            return true;
        }

        /// <summary>
        /// Loading certificate from file to database to selected user
        /// </summary>
        /// <returns>Success</returns>
        private bool AddCertificateFromFile()
        {
            // kontrola, zda byla neco vybrano
            if (certificateFileTxt.Value == null) return false;

            string password;
            // A missing password becomes an empty string, and that empty string is what gets
            // stored for the file.
            if (certificatePasswordTxt.Value == null) password = string.Empty;
            else password = certificatePasswordTxt.Value.ToString();

            string path = certificateFileTxt.Value.ToString();
            
            // Placeholder only; CheckCertificate replaces it through ref, and its Thumbprint is
            // read only after CheckCertificate returns true.
            X509Certificate2 addedCerificate = new X509Certificate2();
            // On success the path and the password exactly as typed are passed to the database
            // together with the thumbprint.
            if (!CheckCertificate(ref addedCerificate, path, password))
            {
                // Clearing the password makes the user retype it. Returning false keeps the dialog
                // open.
                DeletePassword();
                return false;
            }

            // certifikat je ok, pridame do bazy
            if (qualified)
                AddQualifiedCertificate(addedCerificate.Thumbprint, path, password);
            else
                AddCommercialCertificate(addedCerificate.Thumbprint, path, password);

            return true;
        }

        /// <summary>
        /// Loading commercial certificate to database to selected user
        /// </summary>
        /// <param name="thumbprint">Certificate thumbprint</param>
        /// <param name="path">Path to certificate file or null</param>
        /// <param name="password">Certificate password or null</param>
        private void AddCommercialCertificate(string thumbprint, string path, string password)
        {
            DatabaseOperation.AddCommercialCertificate(userLogin, thumbprint, path, password);
        }

        /// <summary>
        /// Loading qualified certificate to database to selected user
        /// </summary>
        /// <param name="thumbprint">Certificate thumbprint</param>
        /// <param name="path">Path to certificate file or null</param>
        /// <param name="password">Certificate password or null</param>
        private void AddQualifiedCertificate(string thumbprint, string path, string password)
        {
            DatabaseOperation.AddQualifiedCertificate(userLogin, thumbprint, path, password);
        }

        /// <summary>
        /// Checks if certificate exists, can be retrieved with a password and if is correct
        /// </summary>
        /// <param name="addedCerificate">X509Certificate out param</param>
        /// <param name="path">Path to certificate file or null</param>
        /// <param name="password">Certificate password or null</param>
        /// <returns>Success</returns>
        private bool CheckCertificate(ref X509Certificate2 addedCerificate, string path, string password)
        {
            // kontrola, ze existuje soubor s certifikatem a ze jde ziskat s heslem
            string certState = CertUtils.CheckCertificatePath(path, password, null);

            #region chybova hlaseni
            // These branches only inform the user; whether the method succeeds is decided by the
            // load below and by IsCertOk.
            if (certState == Constants.CertStates.doesntExistInFile)
                SystemDialogs.ShowError("Zvolený soubor neexistuje");
            else if (certState == Constants.CertStates.fileCorrupted)
                SystemDialogs.ShowError("Zvolený soubor není platný certifikát");
            else if (certState == Constants.CertStates.passwordDoesntMatch)
                SystemDialogs.ShowError("Zadané heslo není správné");
            else if (certState == Constants.CertStates.unknownError)
                SystemDialogs.ShowError("Certifikát je poškozen");
            #endregion chybova hlaseni

            // dohledani certifikatu
            try
            {
                // If this constructor throws, the method returns false with no further message;
                // the user sees only what the branches above showed.
                addedCerificate = new X509Certificate2(path, password);
            }
            catch (System.Exception)
            {
                return false;
            }

            // kontrola, ze je certifikat platny pro danou metodu
            if (IsCertOk(addedCerificate)) return true;

            SystemDialogs.ShowError("Zvolený certifikát není platný pro požadovaný účel.");
            return false;
        }

        /// <summary>
        /// Enables or disables some of buttons when another certificate is selected in control certificateGrid
        /// </summary>
        private void NewCertificateGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Both buttons follow the grid selection. With nothing selected, store mode can
            // neither show nor add.
            if (CertificateSelected())
            {
                this.addCertificateBtn.Enabled = true;
                this.showCertificateBtn.Enabled = true;
            }
            else
            {
                this.addCertificateBtn.Enabled = false;
                this.showCertificateBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Shows OFD to select certificate file
        /// </summary>
        private void ChooseFileBtn_Click(object sender, System.EventArgs e)
        {
            var ofd = new OpenFileDialog();
            
            ofd.Title = "Osobní certifikát";
            ofd.Filter = "Soubory certifikátů (*.p12)|*.p12|Všechny soubory (*.*)|*.*";
            ofd.InitialDirectory = this.certificateFileTxt.Text;
                        
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The path is replaced only when the dialog is confirmed; cancelling keeps the
                // previous text.
                this.certificateFileTxt.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Enables or disables the controls by certificateFromFileCheckBox check
        /// </summary>
        private void CertificateFromFileCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            RecalculateControls();
        }

        /// <summary>
        /// Enables or disables the controls by boolean variables certFromFile and selected certificate
        /// </summary>
        private void RecalculateControls()
        {
            // Every handler reads certFromFile rather than the checkbox, so this copy must be
            // refreshed whenever the checkbox changes.
            this.certFromFile = this.certificateFromFileCheckBox.Checked;

            this.certificateFileLbl.Enabled = this.certFromFile;
            this.certificateFileTxt.Enabled = this.certFromFile;
            this.certificatePasswordLbl.Enabled = this.certFromFile;
            this.certificatePasswordTxt.Enabled = this.certFromFile;
            this.chooseFileBtn.Enabled = this.certFromFile;
            // The grid is disabled in file mode, so the selection-change handler does not fire
            // while file controls are active.
            this.certificateGrid.Enabled = !this.certFromFile;
            // In file mode both buttons stay enabled even with no path entered; their handlers
            // return early when the path is missing.
            this.addCertificateBtn.Enabled = (this.certFromFile || this.CertificateSelected());
            this.showCertificateBtn.Enabled = (this.certFromFile || this.CertificateSelected());
        }

        /// <summary>
        /// If certificate is invalid deletes password from control certificatePasswordTxt
        /// </summary>
        private void DeletePassword()
        {
            this.certificatePasswordTxt.Value = null;
            this.certificatePasswordTxt.Text = string.Empty;
        }
    }
}
