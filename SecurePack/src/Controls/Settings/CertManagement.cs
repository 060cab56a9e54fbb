/*
 * Hosts a certificate grid with two buttons. The grid is filled from the certificate store either
 * plainly through LoadCerts or with details through LoadCertsDetail or the load-details button,
 * and the detail button asks the grid to show certificate detail.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace SecurePack.Controls.Settings
{
    public partial class CertManagement : System.Windows.Forms.UserControl
    {
        public CertManagement()
        {
            InitializeComponent();
        }

        public void LoadCerts()
        {
            certSelectionGrid.BindCertificatesInStoreGrid(false);
        }

        public void LoadCertsDetail()
        {
            certSelectionGrid.BindCertificatesInStoreGrid(true);
        }

        private void LoadDetailBtn_Click(object sender, EventArgs e)
        {
            LoadCertsDetail();
        }

        private void ShowCertBtn_Click(object sender, EventArgs e)
        {
            certSelectionGrid.ShowCertDetail();
        }
    }
}
