/*
 * Shows the owner, issuer and validity dates of one signing certificate, and lets the user pick a
 * different certificate or open the system detail dialog for it. The _CertConfiguration setter
 * looks up a stored thumbprint in the personal store and fills the labels. The getter turns the
 * current certificate back into a thumbprint and records it in the shared list of used
 * thumbprints. Picking a certificate in the dialog refreshes the labels first and then raises
 * CertSelected.
 */
using SecurePackLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    public partial class CertDetailPanel : System.Windows.Forms.UserControl
    {
        bool m_ReadOnlyMode = false;
        /// <summary>
        /// Certificate shown in the panel. It is null when nothing is selected or when the stored
        /// thumbprint matched no certificate in the store, and in that case the labels are blank.
        /// </summary>
        SBX509.TElX509Certificate m_ActualCertificate = null;
        /// <summary>
        /// Same list instance as the one in the configuration passed to the setter, so thumbprints
        /// the getter adds also appear in the caller's list.
        /// </summary>
        private List<string> m_UsedCertificatesThumbs;
        private List<string> m_UsedCertificatesThumbsCopy;

        public event EventHandler CertSelected;

        protected virtual void OnCertSelected()
        {
            if (CertSelected != null)
                CertSelected(this, EventArgs.Empty);
        }

        public CertDetailPanel()
        {
            InitializeComponent();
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
            // Write-only, and it disables only the select button, so the detail button stays
            // usable in read-only mode.
            set
            {
                m_ReadOnlyMode = value;
                SetReadOnlyMode(m_ReadOnlyMode);
            }
        }

        private void SetReadOnlyMode(bool readOnly)
        {
            btnSelect.Enabled = !readOnly;
        }
        #endregion
        

        /// <summary>
        /// Cancelling the dialog leaves the certificate, the labels and the event untouched. On OK
        /// the labels are refreshed before CertSelected fires, so handlers can read _CertOwnerName.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (CertSelectionForm certSelectionForm = new CertSelectionForm())
            {
                if (certSelectionForm.ShowDialog() == DialogResult.OK)
                {
                    m_ActualCertificate = certSelectionForm.SelectedCertificate;

                    SetFields();
                    OnCertSelected();
                }
            }
        }

        private void btnShowDetail_Click(object sender, EventArgs e)
        {
            if (m_ActualCertificate == null)
            {
                MessageBox.Show("Není vybrán certifikát!", "Detail certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // The parent form's handle is passed as the owner of the system dialog, so the panel
            // must be hosted on a form here.
            SecurePackLibrary.Cert.ShowCertDetailSystemDialog(m_ActualCertificate, this.ParentForm.Handle);

        }

        private void SetFields()
        {
            if (m_ActualCertificate == null)
            {
                lblIssuer.Value = string.Empty;
                lblOwner.Value = string.Empty;
                lblValidFrom.Value = string.Empty;
                lblValidUntil.Value = string.Empty;
                return;
            }

            lblOwner.Value = m_ActualCertificate.SubjectName.CommonName;
            // Falls back to the issuer's organization when the issuer's common name is null or
            // empty.
            lblIssuer.Value = !string.IsNullOrEmpty(m_ActualCertificate.IssuerName.CommonName) ? m_ActualCertificate.IssuerName.CommonName : m_ActualCertificate.IssuerName.Organization;
            // Dates use the current culture's short date pattern.
            lblValidFrom.Value = m_ActualCertificate.ValidFrom.ToShortDateString();
            lblValidUntil.Value = m_ActualCertificate.ValidTo.ToShortDateString();
        }

        /// <summary>
        /// Konfigurace certifikátu používaného k podpisu
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SignerCertConfig _CertConfiguration
        {
            // The setter is expected to run first, since it supplies the list this getter hands
            // out and appends to. The current thumbprint is added only if it is absent, so
            // repeated reads don't duplicate it.
            get
            {
                SignerCertConfig config = new SignerCertConfig();

                config.UsedCertThumbprints = m_UsedCertificatesThumbs;
                if (m_ActualCertificate != null)
                {
                    string thmb = SecurePackLibrary.Cert.GetCertThumbprint(m_ActualCertificate);

                    config.CurrentCertThumbprint = thmb;
                    if (!config.UsedCertThumbprints.Contains(thmb))
                        config.UsedCertThumbprints.Add(thmb);
                }

                return config;
            }
            set
            {
                // A missing list is replaced with an empty one on the incoming object itself, so
                // the caller's configuration changes too.
                if (value.UsedCertThumbprints == null)
                    value.UsedCertThumbprints = new List<string>(1);

                m_UsedCertificatesThumbs = value.UsedCertThumbprints;
                m_UsedCertificatesThumbsCopy = value.UsedCertThumbprints.ToList<string>();

                // Each certificate in the personal store is compared by thumbprint and the first
                // match wins. With no match, including a null CurrentCertThumbprint, the panel
                // shows empty fields.
                SBX509.TElX509Certificate[] certificates = CertUtils.GetTElX509StoreCertificates("MY", true);

                m_ActualCertificate = null;
                foreach (var item in certificates)
                {
                    if (SecurePackLibrary.Cert.GetCertThumbprint(item) == value.CurrentCertThumbprint)
                    {
                        m_ActualCertificate = item;
                        break;
                    }
                }

                SetFields();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string _CertOwnerName
        {
            get
            {
                // Reads the label rather than the certificate, so it is empty after a failed
                // lookup and still shows the designer text before any configuration is set.
                return lblOwner.Value;
            }
        }
    }
}
