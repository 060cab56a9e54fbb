namespace SecurePack.Controls
{
    partial class CertManagementNavigatorPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkUseCustomTerritoryFiltering = new CheckEditor();
            this.lblCertificatesCountActualView = new Label();
            this.lblCertificatesCountTotal = new Label();
            this.cboTerritoryCode = new ComboEditor();
            this.SuspendLayout();
            // 
            // chkUseCustomTerritoryFiltering
            // 
            this.chkUseCustomTerritoryFiltering.BackColor = System.Drawing.Color.Transparent;
            this.chkUseCustomTerritoryFiltering.ControlHeight = 21;
            this.chkUseCustomTerritoryFiltering.ControlWidth = 210;
            this.chkUseCustomTerritoryFiltering.LabelText = "Filtrovat pohled dle kódu země";
            this.chkUseCustomTerritoryFiltering.Location = new System.Drawing.Point(12, 66);
            this.chkUseCustomTerritoryFiltering.MaximumSize = new System.Drawing.Size(5000, 21);
            this.chkUseCustomTerritoryFiltering.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkUseCustomTerritoryFiltering.Name = "chkUseCustomTerritoryFiltering";
            this.chkUseCustomTerritoryFiltering.Size = new System.Drawing.Size(210, 21);
            this.chkUseCustomTerritoryFiltering.TabIndex = 11;
            this.chkUseCustomTerritoryFiltering.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkUseCustomTerritoryFiltering_CheckStateChanged);
            // 
            // lblCertificatesCountActualView
            // 
            this.lblCertificatesCountActualView.AlignmentRight = false;
            this.lblCertificatesCountActualView.BackColor = System.Drawing.Color.Transparent;
            this.lblCertificatesCountActualView.ControlHeight = 21;
            this.lblCertificatesCountActualView.ControlWidth = 210;
            this.lblCertificatesCountActualView.Emphasized = true;
            this.lblCertificatesCountActualView.LabelColor = System.Drawing.Color.Empty;
            this.lblCertificatesCountActualView.LabelText = "Certifikátů v pohledu:";
            this.lblCertificatesCountActualView.LabelWidth = 170;
            this.lblCertificatesCountActualView.Location = new System.Drawing.Point(12, 39);
            this.lblCertificatesCountActualView.Name = "lblCertificatesCountActualView";
            this.lblCertificatesCountActualView.Size = new System.Drawing.Size(210, 21);
            this.lblCertificatesCountActualView.TabIndex = 10;
            this.lblCertificatesCountActualView.Value = "0";
            this.lblCertificatesCountActualView.ValueColor = System.Drawing.Color.Empty;
            // 
            // lblCertificatesCountTotal
            // 
            this.lblCertificatesCountTotal.AlignmentRight = false;
            this.lblCertificatesCountTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblCertificatesCountTotal.ControlHeight = 21;
            this.lblCertificatesCountTotal.ControlWidth = 210;
            this.lblCertificatesCountTotal.Emphasized = true;
            this.lblCertificatesCountTotal.LabelColor = System.Drawing.Color.Empty;
            this.lblCertificatesCountTotal.LabelText = "Certifikátů celkem:";
            this.lblCertificatesCountTotal.LabelWidth = 170;
            this.lblCertificatesCountTotal.Location = new System.Drawing.Point(12, 12);
            this.lblCertificatesCountTotal.Name = "lblCertificatesCountTotal";
            this.lblCertificatesCountTotal.Size = new System.Drawing.Size(210, 21);
            this.lblCertificatesCountTotal.TabIndex = 7;
            this.lblCertificatesCountTotal.Value = "0";
            this.lblCertificatesCountTotal.ValueColor = System.Drawing.Color.Empty;
            // 
            // cboTerritoryCode
            // 
            this.cboTerritoryCode.BackColor = System.Drawing.Color.Transparent;
            this.cboTerritoryCode.ControlHeight = 17;
            this.cboTerritoryCode.ControlWidth = 161;
            this.cboTerritoryCode.HorizontalOrientation = true;
            this.cboTerritoryCode.LabelText = "Kód země:";
            this.cboTerritoryCode.LabelWidth = 80;
            this.cboTerritoryCode.Location = new System.Drawing.Point(12, 93);
            this.cboTerritoryCode.Name = "cboTerritoryCode";
            this.cboTerritoryCode.Size = new System.Drawing.Size(161, 17);
            this.cboTerritoryCode.TabIndex = 12;
            this.cboTerritoryCode.SelectionChanged += new System.EventHandler<System.EventArgs>(this.cboTerritoryCode_SelectionChanged);
            // 
            // CertManagementNavigatorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cboTerritoryCode);
            this.Controls.Add(this.chkUseCustomTerritoryFiltering);
            this.Controls.Add(this.lblCertificatesCountActualView);
            this.Controls.Add(this.lblCertificatesCountTotal);
            this.MinimumSize = new System.Drawing.Size(220, 220);
            this.Name = "CertManagementNavigatorPanel";
            this.Size = new System.Drawing.Size(277, 347);
            this.ResumeLayout(false);

        }

        #endregion

        private CheckEditor chkUseCustomTerritoryFiltering;
        private Label lblCertificatesCountActualView;
        private Label lblCertificatesCountTotal;
        private ComboEditor cboTerritoryCode;
    }
}
