namespace SecurePack.Controls.Settings
{
    partial class IntegrationTabPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlContentPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnUnIntegrate = new UltraButton2();
            this.btnIntegrate = new UltraButton2();
            this.lblRightsWarningMessage = new Label();
            this.chkIntegrateToWindows = new CheckEditor();
            this.pnlContentPanel1.ClientArea.SuspendLayout();
            this.pnlContentPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel2
            // 
            appearance1.TextVAlignAsString = "Bottom";
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(245, 23);
            this.ultraLabel2.TabIndex = 14;
            this.ultraLabel2.Text = "Nastavení integrace:";
            // 
            // pnlContentPanel1
            // 
            this.pnlContentPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.pnlContentPanel1.Appearance = appearance2;
            this.pnlContentPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // pnlContentPanel1.ClientArea
            // 
            this.pnlContentPanel1.ClientArea.Controls.Add(this.btnUnIntegrate);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.btnIntegrate);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.lblRightsWarningMessage);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.chkIntegrateToWindows);
            this.pnlContentPanel1.Location = new System.Drawing.Point(14, 41);
            this.pnlContentPanel1.Name = "pnlContentPanel1";
            this.pnlContentPanel1.Size = new System.Drawing.Size(672, 91);
            this.pnlContentPanel1.TabIndex = 13;
            // 
            // btnUnIntegrate
            // 
            this.btnUnIntegrate.Location = new System.Drawing.Point(121, 48);
            this.btnUnIntegrate.Name = "btnUnIntegrate";
            this.btnUnIntegrate.ShowFocusRect = false;
            this.btnUnIntegrate.ShowOutline = false;
            this.btnUnIntegrate.Size = new System.Drawing.Size(100, 30);
            this.btnUnIntegrate.TabIndex = 3;
            this.btnUnIntegrate.Text = "Zrušit integraci";
            this.btnUnIntegrate.Click += new System.EventHandler(this.btnUnIntegrate_Click);
            // 
            // btnIntegrate
            // 
            this.btnIntegrate.Location = new System.Drawing.Point(15, 48);
            this.btnIntegrate.Name = "btnIntegrate";
            this.btnIntegrate.ShowFocusRect = false;
            this.btnIntegrate.ShowOutline = false;
            this.btnIntegrate.Size = new System.Drawing.Size(100, 30);
            this.btnIntegrate.TabIndex = 2;
            this.btnIntegrate.Text = "Integrovat";
            this.btnIntegrate.Click += new System.EventHandler(this.btnIntegrate_Click);
            // 
            // lblRightsWarningMessage
            // 
            this.lblRightsWarningMessage.AlignmentRight = false;
            this.lblRightsWarningMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRightsWarningMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblRightsWarningMessage.ControlHeight = 21;
            this.lblRightsWarningMessage.ControlWidth = 441;
            this.lblRightsWarningMessage.LabelColor = System.Drawing.Color.Empty;
            this.lblRightsWarningMessage.LabelText = "<---";
            this.lblRightsWarningMessage.LabelWidth = 32;
            this.lblRightsWarningMessage.Location = new System.Drawing.Point(227, 53);
            this.lblRightsWarningMessage.Name = "lblRightsWarningMessage";
            this.lblRightsWarningMessage.Size = new System.Drawing.Size(441, 21);
            this.lblRightsWarningMessage.TabIndex = 1;
            this.lblRightsWarningMessage.Value = "Vyžaduje administrátorská oprávnění!";
            this.lblRightsWarningMessage.ValueColor = System.Drawing.Color.Red;
            // 
            // chkIntegrateToWindows
            // 
            this.chkIntegrateToWindows.BackColor = System.Drawing.Color.Transparent;
            this.chkIntegrateToWindows.ControlHeight = 21;
            this.chkIntegrateToWindows.ControlWidth = 458;
            this.chkIntegrateToWindows.LabelText = "";
            this.chkIntegrateToWindows.Location = new System.Drawing.Point(15, 16);
            this.chkIntegrateToWindows.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkIntegrateToWindows.Name = "chkIntegrateToWindows";
            this.chkIntegrateToWindows.Size = new System.Drawing.Size(458, 21);
            this.chkIntegrateToWindows.TabIndex = 0;
            this.chkIntegrateToWindows.ValueEditable = false;
            // 
            // IntegrationTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.pnlContentPanel1);
            this.Name = "IntegrationTabPanel";
            this.Size = new System.Drawing.Size(718, 288);
            this.Load += new System.EventHandler(this.IntegrationTabPanel_Load);
            this.pnlContentPanel1.ClientArea.ResumeLayout(false);
            this.pnlContentPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel pnlContentPanel1;
        private CheckEditor chkIntegrateToWindows;
        private Label lblRightsWarningMessage;
        private UltraButton2 btnIntegrate;
        private UltraButton2 btnUnIntegrate;
    }
}
