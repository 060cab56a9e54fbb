namespace SecurePack.Controls
{
    partial class ProxyConfig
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.optProxySettings = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbProxyURL = new TextEditor();
            this.proxyCredentials1 = new ProxyCredentials();
            ((System.ComponentModel.ISupportInitialize)(this.optProxySettings)).BeginInit();
            this.SuspendLayout();
            // 
            // optProxySettings
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.optProxySettings.Appearance = appearance1;
            this.optProxySettings.BackColor = System.Drawing.Color.Transparent;
            this.optProxySettings.BackColorInternal = System.Drawing.Color.Transparent;
            this.optProxySettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optProxySettings.CheckedIndex = 0;
            this.optProxySettings.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem1.DataValue = "rbIEProxy";
            valueListItem1.DisplayText = "Použít nastavení z Internet Exploreru";
            valueListItem2.DataValue = "rbNoProxy";
            valueListItem2.DisplayText = "Nepoužívat proxy";
            valueListItem3.DataValue = "rbCustomProxy";
            valueListItem3.DisplayText = "Vlastní nastavení";
            this.optProxySettings.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optProxySettings.ItemSpacingVertical = 10;
            this.optProxySettings.Location = new System.Drawing.Point(3, 3);
            this.optProxySettings.Name = "optProxySettings";
            this.optProxySettings.Size = new System.Drawing.Size(375, 71);
            this.optProxySettings.TabIndex = 2;
            this.optProxySettings.Text = "Použít nastavení z Internet Exploreru";
            this.optProxySettings.ValueChanged += new System.EventHandler(this.optProxySettings_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = System.Drawing.Color.DimGray;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(161, 106);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(152, 16);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "např.: http://proxyserver:8080";
            // 
            // tbProxyURL
            // 
            this.tbProxyURL.BackColor = System.Drawing.Color.Transparent;
            this.tbProxyURL.ControlHeight = 26;
            this.tbProxyURL.ControlWidth = 519;
            this.tbProxyURL.LabelText = "Adresa proxy serveru:";
            this.tbProxyURL.LabelWidth = 130;
            this.tbProxyURL.Location = new System.Drawing.Point(3, 80);
            this.tbProxyURL.Name = "tbProxyURL";
            this.tbProxyURL.PasswordChar = '\0';
            this.tbProxyURL.Size = new System.Drawing.Size(519, 26);
            this.tbProxyURL.TabIndex = 1;
            // 
            // proxyCredentials1
            // 
            this.proxyCredentials1.BackColor = System.Drawing.Color.Transparent;
            this.proxyCredentials1.Location = new System.Drawing.Point(38, 121);
            this.proxyCredentials1.Margin = new System.Windows.Forms.Padding(4);
            this.proxyCredentials1.Name = "proxyCredentials1";
            this.proxyCredentials1.Size = new System.Drawing.Size(381, 134);
            this.proxyCredentials1.TabIndex = 0;
            // 
            // ProxyConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbProxyURL);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.optProxySettings);
            this.Controls.Add(this.proxyCredentials1);
            this.Name = "ProxyConfig";
            this.Size = new System.Drawing.Size(531, 257);
            ((System.ComponentModel.ISupportInitialize)(this.optProxySettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ProxyCredentials proxyCredentials1;
        private TextEditor tbProxyURL;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optProxySettings;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
