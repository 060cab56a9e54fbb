/*
 * Extends the certificate panel with add and remove actions. The constructor turns on the grid's
 * management menu items and forwards its DataChangedByUser event with this panel as sender. The
 * base constructor runs first, so certOverviewGrid1 already exists when these lines run.
 */
using System;

namespace SecurePack.Controls.CA
{
    /// <summary>
    /// The user's own CA certificates: the overview with adding and removing.
    /// </summary>
    public class CustomCertManagementPanel : CertManagementPanel
    {
        public event EventHandler DataChangedByUser;

        public CustomCertManagementPanel()
        {
            certOverviewGrid1._AllowCertManagementContextMenuItems = true;
            certOverviewGrid1.DataChangedByUser += certOverviewGrid1_DataChangedByUser;
        }

        public void _ActionAddCertificate()
        {
            certOverviewGrid1._ActionAddCustomCert();
        }

        public void _ActionRemoveCertificate()
        {
            certOverviewGrid1._ActionRemoveCustomCert();
        }

        private void certOverviewGrid1_DataChangedByUser(object sender, EventArgs e)
        {
            if (DataChangedByUser != null)
                DataChangedByUser(this, e);
        }
    }
}
