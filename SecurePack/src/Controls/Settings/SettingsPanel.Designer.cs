namespace SecurePack.Controls.Settings
{
    partial class SettingsPanel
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.SettingsTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mainSettingsTabPanel1 = new MainSettingsTabPanel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.signatureSettingsTabPanel1 = new SignatureSettingsTabPanel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.connectionSettingsTabPanel1 = new ConnectionSettingsTabPanel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.storageTabPanel1 = new StorageTabPanel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.conversionToPdfTabPanel1 = new ConversionToPdfTabPanel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.integrationTabPanel1 = new IntegrationTabPanel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.authorizedConversionSettings = new AuthorizedConversionSettings();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.czechpointSettings = new CzechpointSettings();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lbRestartNotification = new System.Windows.Forms.Label();
            this.settingsSqlServerPanel1 = new SettingsSqlServerPanel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.fileExtensions1 = new FileExtensions();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mailServerTabPanel1 = new MailServerTabPanel();
            this.ultraTabControl1 = new UltraTabControl2();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.SettingsTabControl.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SettingsTabControl
            // 
            this.SettingsTabControl.Controls.Add(this.mainSettingsTabPanel1);
            this.SettingsTabControl.Location = new System.Drawing.Point(-10000, -10000);
            this.SettingsTabControl.Name = "SettingsTabControl";
            this.SettingsTabControl.Size = new System.Drawing.Size(758, 477);
            // 
            // mainSettingsTabPanel1
            // 
            this.mainSettingsTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.mainSettingsTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSettingsTabPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mainSettingsTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.mainSettingsTabPanel1.Name = "mainSettingsTabPanel1";
            this.mainSettingsTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.mainSettingsTabPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.signatureSettingsTabPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(758, 477);
            // 
            // signatureSettingsTabPanel1
            // 
            this.signatureSettingsTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.signatureSettingsTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signatureSettingsTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.signatureSettingsTabPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.signatureSettingsTabPanel1.Name = "signatureSettingsTabPanel1";
            this.signatureSettingsTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.signatureSettingsTabPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.connectionSettingsTabPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(758, 477);
            // 
            // connectionSettingsTabPanel1
            // 
            this.connectionSettingsTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.connectionSettingsTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionSettingsTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.connectionSettingsTabPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.connectionSettingsTabPanel1.Name = "connectionSettingsTabPanel1";
            this.connectionSettingsTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.connectionSettingsTabPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.storageTabPanel1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(758, 477);
            // 
            // storageTabPanel1
            // 
            this.storageTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.storageTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storageTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.storageTabPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.storageTabPanel1.Name = "storageTabPanel1";
            this.storageTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.storageTabPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.conversionToPdfTabPanel1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(758, 477);
            // 
            // conversionToPdfTabPanel1
            // 
            this.conversionToPdfTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.conversionToPdfTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionToPdfTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.conversionToPdfTabPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.conversionToPdfTabPanel1.Name = "conversionToPdfTabPanel1";
            this.conversionToPdfTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.conversionToPdfTabPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.integrationTabPanel1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(758, 477);
            // 
            // integrationTabPanel1
            // 
            this.integrationTabPanel1._IntegrateToWindows = false;
            this.integrationTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.integrationTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.integrationTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.integrationTabPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.integrationTabPanel1.Name = "integrationTabPanel1";
            this.integrationTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.integrationTabPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.authorizedConversionSettings);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 31);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(758, 477);
            // 
            // authorizedConversionSettings
            // 
            this.authorizedConversionSettings.AutoScroll = true;
            this.authorizedConversionSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authorizedConversionSettings.Location = new System.Drawing.Point(0, 0);
            this.authorizedConversionSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.authorizedConversionSettings.Name = "authorizedConversionSettings";
            this.authorizedConversionSettings.Size = new System.Drawing.Size(758, 477);
            this.authorizedConversionSettings.TabIndex = 0;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.czechpointSettings);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(758, 477);
            // 
            // czechpointSettings
            // 
            this.czechpointSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.czechpointSettings.Location = new System.Drawing.Point(0, 0);
            this.czechpointSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.czechpointSettings.Name = "czechpointSettings";
            this.czechpointSettings.Size = new System.Drawing.Size(758, 477);
            this.czechpointSettings.TabIndex = 0;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.lbRestartNotification);
            this.ultraTabPageControl8.Controls.Add(this.settingsSqlServerPanel1);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(758, 477);
            // 
            // lbRestartNotification
            // 
            this.lbRestartNotification.AutoSize = true;
            this.lbRestartNotification.Location = new System.Drawing.Point(31, 293);
            this.lbRestartNotification.Name = "lbRestartNotification";
            this.lbRestartNotification.Size = new System.Drawing.Size(426, 13);
            this.lbRestartNotification.TabIndex = 1;
            this.lbRestartNotification.Text = "Upozornění: Aby se změna nastavení SQL serveru projevila, je nutno restartovat aplikaci";
            // 
            // settingsSqlServerPanel1
            // 
            this.settingsSqlServerPanel1._VisiblebtnExportSettings = true;
            this.settingsSqlServerPanel1._VisiblebtnImportSettings = true;
            this.settingsSqlServerPanel1.Location = new System.Drawing.Point(3, 3);
            this.settingsSqlServerPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.settingsSqlServerPanel1.Name = "settingsSqlServerPanel1";
            this.settingsSqlServerPanel1.Size = new System.Drawing.Size(752, 342);
            this.settingsSqlServerPanel1.TabIndex = 0;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.fileExtensions1);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(758, 477);
            // 
            // fileExtensions1
            // 
            this.fileExtensions1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fileExtensions1.BackColor = System.Drawing.Color.Transparent;
            this.fileExtensions1.Location = new System.Drawing.Point(0, 0);
            this.fileExtensions1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.fileExtensions1.Name = "fileExtensions1";
            this.fileExtensions1.Size = new System.Drawing.Size(547, 477);
            this.fileExtensions1.TabIndex = 0;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.mailServerTabPanel1);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-7500, -8125);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(758, 477);
            // 
            // mailServerTabPanel1
            // 
            this.mailServerTabPanel1.BackColor = System.Drawing.Color.Transparent;
            this.mailServerTabPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailServerTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.mailServerTabPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mailServerTabPanel1.Name = "mailServerTabPanel1";
            this.mailServerTabPanel1.Size = new System.Drawing.Size(758, 477);
            this.mailServerTabPanel1.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.SettingsTabControl);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl9);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl10);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(760, 509);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "tabCommon";
            ultraTab1.TabPage = this.SettingsTabControl;
            ultraTab1.Text = "Obecné";
            ultraTab2.Key = "tabSignatureSettings";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Podpisy";
            ultraTab3.Key = "tabConnection";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Připojení";
            ultraTab4.Key = "tabStorage";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Úložiště";
            ultraTab5.Key = "tabConversion";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "Konverze PDF";
            ultraTab6.Key = "tabIntegration";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Integrace";
            ultraTab7.Key = "tabAuthorizedConversion";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Autorizovaná konverze";
            ultraTab8.Key = "tabCzechpoint";
            ultraTab8.TabPage = this.ultraTabPageControl7;
            ultraTab8.Text = "Czechpoint";
            ultraTab9.Key = "tabSqlDatabase";
            ultraTab9.TabPage = this.ultraTabPageControl8;
            ultraTab9.Text = "Databáze";
            ultraTab10.Key = "tabFileExtensions";
            ultraTab10.TabPage = this.ultraTabPageControl9;
            ultraTab10.Text = "Přípony souborů";
            ultraTab11.Key = "tabMailServer";
            ultraTab11.TabPage = this.ultraTabPageControl10;
            ultraTab11.Text = "Mail server";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11});
            this.ultraTabControl1.TabSize = new System.Drawing.Size(0, 30);
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(758, 477);
            // 
            // SettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "SettingsPanel";
            this.Size = new System.Drawing.Size(760, 509);
            this.SettingsTabControl.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl SettingsTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private MainSettingsTabPanel mainSettingsTabPanel1;
        private SignatureSettingsTabPanel signatureSettingsTabPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private ConnectionSettingsTabPanel connectionSettingsTabPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private ConversionToPdfTabPanel conversionToPdfTabPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private StorageTabPanel storageTabPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private UltraTabControl2 ultraTabControl1;
        private IntegrationTabPanel integrationTabPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private AuthorizedConversionSettings authorizedConversionSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private CzechpointSettings czechpointSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private SettingsSqlServerPanel settingsSqlServerPanel1;
        private System.Windows.Forms.Label lbRestartNotification;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private FileExtensions fileExtensions1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private MailServerTabPanel mailServerTabPanel1;
    }
}
