namespace SecurePack.Controls.Settings
{
	partial class CzechpointSettings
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
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.czechpointCommercialCertSettings = new AutorizovanaKonverze.GUI.Controls.CzechpointSettings();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.czechpointQualifiedCertSettings = new AutorizovanaKonverze.GUI.Controls.CzechpointQualifiedCertSettings();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.czechpointLoginSettings = new AutorizovanaKonverzeGUI.Controls.CzechpointLoginSettings();
			this.pnlContentPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.pnlContentPanel1.ClientArea.SuspendLayout();
			this.pnlContentPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.czechpointCommercialCertSettings);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 31);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(473, 234);
			// 
			// czechpointCommercialCertSettings
			// 
			this.czechpointCommercialCertSettings.Location = new System.Drawing.Point(15, 25);
			this.czechpointCommercialCertSettings.Name = "czechpointCommercialCertSettings";
			this.czechpointCommercialCertSettings.Size = new System.Drawing.Size(446, 206);
			this.czechpointCommercialCertSettings.TabIndex = 0;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.czechpointQualifiedCertSettings);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(473, 234);
			// 
			// czechpointQualifiedCertSettings
			// 
			this.czechpointQualifiedCertSettings.Location = new System.Drawing.Point(15, 25);
			this.czechpointQualifiedCertSettings.Name = "czechpointQualifiedCertSettings";
			this.czechpointQualifiedCertSettings.Size = new System.Drawing.Size(443, 197);
			this.czechpointQualifiedCertSettings.TabIndex = 0;
			// 
			// ultraLabel2
			// 
			appearance1.TextVAlignAsString = "Bottom";
			this.ultraLabel2.Appearance = appearance1;
			this.ultraLabel2.Location = new System.Drawing.Point(14, 12);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(245, 23);
			this.ultraLabel2.TabIndex = 18;
			this.ultraLabel2.Text = "Nastavení přistupu k Czechpoint:";
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 128);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(475, 266);
			this.ultraTabControl1.TabIndex = 21;
			appearance2.Image = global::SecurePack.Properties.Resources.CertificateEdit16;
			ultraTab1.Appearance = appearance2;
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Komerční certifikát";
			appearance3.Image = global::SecurePack.Properties.Resources.CertificateEdit16;
			ultraTab2.Appearance = appearance3;
			ultraTab2.TabPage = this.ultraTabPageControl1;
			ultraTab2.Text = "Kvalifikovaný certifikát";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2});
			this.ultraTabControl1.TabSize = new System.Drawing.Size(0, 30);
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(473, 234);
			// 
			// czechpointLoginSettings
			// 
			this.czechpointLoginSettings.Location = new System.Drawing.Point(12, 17);
			this.czechpointLoginSettings.Name = "czechpointLoginSettings";
			this.czechpointLoginSettings.Size = new System.Drawing.Size(282, 53);
			this.czechpointLoginSettings.TabIndex = 22;
			// 
			// pnlContentPanel1
			// 
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BorderColor = System.Drawing.Color.SteelBlue;
			this.pnlContentPanel1.Appearance = appearance4;
			this.pnlContentPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// pnlContentPanel1.ClientArea
			// 
			this.pnlContentPanel1.ClientArea.Controls.Add(this.czechpointLoginSettings);
			this.pnlContentPanel1.Location = new System.Drawing.Point(14, 41);
			this.pnlContentPanel1.Name = "pnlContentPanel1";
			this.pnlContentPanel1.Size = new System.Drawing.Size(360, 81);
			this.pnlContentPanel1.TabIndex = 23;
			// 
			// CzechpointSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlContentPanel1);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.ultraLabel2);
			this.Name = "CzechpointSettings";
			this.Size = new System.Drawing.Size(475, 394);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.pnlContentPanel1.ClientArea.ResumeLayout(false);
			this.pnlContentPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private AutorizovanaKonverzeGUI.Controls.CzechpointLoginSettings czechpointLoginSettings;
		private AutorizovanaKonverze.GUI.Controls.CzechpointQualifiedCertSettings czechpointQualifiedCertSettings;
		private AutorizovanaKonverze.GUI.Controls.CzechpointSettings czechpointCommercialCertSettings;
		private Infragistics.Win.Misc.UltraPanel pnlContentPanel1;
	}
}
