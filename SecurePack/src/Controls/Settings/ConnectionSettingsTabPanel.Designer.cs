namespace SecurePack.Controls.Settings
{
    partial class ConnectionSettingsTabPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlContentPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.proxyConfig1 = new ProxyConfig();
            this.pnlContentPanel1.ClientArea.SuspendLayout();
            this.pnlContentPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            appearance1.TextVAlignAsString = "Bottom";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(245, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Nastavení připojení:";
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
            this.pnlContentPanel1.ClientArea.Controls.Add(this.proxyConfig1);
            this.pnlContentPanel1.Location = new System.Drawing.Point(14, 41);
            this.pnlContentPanel1.Name = "pnlContentPanel1";
            this.pnlContentPanel1.Size = new System.Drawing.Size(672, 275);
            this.pnlContentPanel1.TabIndex = 1;
            // 
            // proxyConfig1
            // 
            this.proxyConfig1.BackColor = System.Drawing.Color.Transparent;
            this.proxyConfig1.Location = new System.Drawing.Point(12, 8);
            this.proxyConfig1.Name = "proxyConfig1";
            this.proxyConfig1.Size = new System.Drawing.Size(531, 257);
            this.proxyConfig1.TabIndex = 0;
            // 
            // ConnectionSettingsTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.pnlContentPanel1);
            this.Name = "ConnectionSettingsTabPanel";
            this.Size = new System.Drawing.Size(718, 330);
            this.pnlContentPanel1.ClientArea.ResumeLayout(false);
            this.pnlContentPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel pnlContentPanel1;
        private ProxyConfig proxyConfig1;
    }
}
