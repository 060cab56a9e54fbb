/*
 * Lists certificates in a grid, preselects the configured signer certificate by thumbprint on
 * load, and hands the single chosen row back through SelectedCertificate. The OK button and a grid
 * row double-click share one handler, which refuses to close without a selection. Any close stops
 * the grid's background worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using SBX509;

namespace SecurePack.Controls
{
    /// <summary>
    /// Picks a certificate of the user's personal store; the current signing certificate is
    /// preselected. OK needs a selected row.
    /// </summary>
    public class CertSelectionForm : SForm
    {
        private CertSelectionGrid certSelectionGrid1;
        private UltraPanel pnlButtonsPanel;
        private UltraButton2 btnDetail;
        private UltraButton2 btnOk;
        private UltraButton2 btnCancel;

        public CertSelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen certificate, set when the dialog closes with OK.
        /// </summary>
        public TElX509Certificate SelectedCertificate { get; private set; }

        private void CertSelectionForm_Load(object sender, EventArgs e)
        {
            certSelectionGrid1.BindCertificatesInStoreGrid(true);
            certSelectionGrid1._PreSelectCertificate(SMainForm._Instance._ConfigUser.Config.Signature.SignerCertificate.CurrentCertThumbprint);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A grid double-click is routed here too, so the warning also applies to a
            // double-click that leaves no selected row.
            if (certSelectionGrid1._SelectionSingle == null)
            {
                MessageBox.Show("Vyberte certifikát!", "Výběr certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SelectedCertificate = (TElX509Certificate)certSelectionGrid1._SelectionSingle.Certificate;
            // When the form is shown modally, setting DialogResult closes it and raises
            // FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing, unlike OK, which warns.
            if (certSelectionGrid1._SelectionSingle != null)
                certSelectionGrid1.ShowCertDetail();
        }

        private void CertSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The validation of the listed certificates is not needed any more.
            certSelectionGrid1.StopBackgroundWorker();
        }

        private void InitializeComponent()
        {
            this.certSelectionGrid1 = new CertSelectionGrid();
            this.pnlButtonsPanel = new UltraPanel();
            this.btnDetail = new UltraButton2();
            this.btnOk = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.pnlButtonsPanel.ClientArea.SuspendLayout();
            this.pnlButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // certSelectionGrid1
            // 
            this.certSelectionGrid1._AllowContextMenu = false;
            this.certSelectionGrid1._AllowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.certSelectionGrid1._AllowMultiselect = false;
            this.certSelectionGrid1._AlwaysSelectRowAfterInitMode = UltraGrid2.RowSelectionMode.none;
            this.certSelectionGrid1._ShowGroupPanel = false;
            this.certSelectionGrid1.Dock = DockStyle.Fill;
            this.certSelectionGrid1.Location = new Point(0, 0);
            this.certSelectionGrid1.Name = "certSelectionGrid1";
            this.certSelectionGrid1.Size = new Size(784, 361);
            this.certSelectionGrid1.TabIndex = 0;
            this.certSelectionGrid1.GridRowDoubleClick += new EventHandler<EventArgs>(this.btnOk_Click);
            // 
            // pnlButtonsPanel.ClientArea
            // 
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnDetail);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnOk);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnCancel);
            // 
            // pnlButtonsPanel
            // 
            this.pnlButtonsPanel.Dock = DockStyle.Bottom;
            this.pnlButtonsPanel.Location = new Point(0, 361);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new Size(784, 50);
            this.pnlButtonsPanel.TabIndex = 1;
            // 
            // btnDetail
            // 
            this.btnDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDetail.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnDetail.Location = new Point(12, 8);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new Size(120, 30);
            this.btnDetail.TabIndex = 2;
            this.btnDetail.Text = "Zobrazit certifikát";
            this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnOk.Location = new Point(586, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Vybrat";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.ButtonStyle = UIElementButtonStyle.Office2010Button;
            this.btnCancel.Location = new Point(682, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Zrušit";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CertSelectionForm
            // 
            this.ClientSize = new Size(784, 411);
            this.Controls.Add(this.certSelectionGrid1);
            this.Controls.Add(this.pnlButtonsPanel);
            this.MinimizeBox = false;
            this.Name = "CertSelectionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Výběr certifikátu";
            this.FormClosing += new FormClosingEventHandler(this.CertSelectionForm_FormClosing);
            this.Load += new EventHandler(this.CertSelectionForm_Load);
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
