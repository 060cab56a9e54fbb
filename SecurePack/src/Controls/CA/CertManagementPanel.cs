/*
 * Hosts one certificate grid that fills the panel and exposes a small surface over it: the
 * certificate list, opening the selected certificate's detail, and two grid events raised again
 * with the panel as sender. InitializeComponent creates the grid and connects it to the forwarding
 * handlers, so the constructor must call it before anything touches certOverviewGrid1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SBX509;

namespace SecurePack.Controls.CA
{
    /// <summary>
    /// Overview of the qualified CA certificates (the QCA list) grouped by country.
    /// </summary>
    public class CertManagementPanel : UserControl
    {
        protected CertOverviewGrid certOverviewGrid1;

        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;
        public event EventHandler GridDataUpdateRequested;

        public CertManagementPanel()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<TElX509Certificate> _Certificates
        {
            // Hands back the grid's own list unchanged. Setting it rebuilds and regroups the
            // grid's rows, and null empties the grid.
            get { return certOverviewGrid1._Data; }
            set { certOverviewGrid1._Data = value; }
        }

        public void _ActionOpenCertDetail()
        {
            certOverviewGrid1._ActionOpenCertificateDetail();
        }

        private void certOverviewGrid1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            if (GridItemCounterValueChanged != null)
                GridItemCounterValueChanged(this, e);
        }

        private void certOverviewGrid1_GridDataUpdateRequested(object sender, EventArgs e)
        {
            if (GridDataUpdateRequested != null)
                GridDataUpdateRequested(this, e);
        }

        private void InitializeComponent()
        {
            this.certOverviewGrid1 = new SecurePack.Controls.CertOverviewGrid();
            this.SuspendLayout();
            // 
            // certOverviewGrid1
            // 
            this.certOverviewGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certOverviewGrid1.Location = new System.Drawing.Point(0, 0);
            this.certOverviewGrid1.Name = "certOverviewGrid1";
            this.certOverviewGrid1.Size = new System.Drawing.Size(685, 516);
            this.certOverviewGrid1.TabIndex = 0;
            this.certOverviewGrid1.GridItemCounterValueChanged += new System.EventHandler<SecurePack.Controls.CustomGridEventArgs>(this.certOverviewGrid1_GridItemCounterValueChanged);
            this.certOverviewGrid1.GridDataUpdateRequested += new System.EventHandler(this.certOverviewGrid1_GridDataUpdateRequested);
            // 
            // CertManagementPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.certOverviewGrid1);
            this.Name = "CertManagementPanel";
            this.Size = new System.Drawing.Size(685, 516);
            this.ResumeLayout(false);
        }
    }
}
