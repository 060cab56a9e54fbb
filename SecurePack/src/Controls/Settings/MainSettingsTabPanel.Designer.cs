namespace SecurePack.Controls.Settings
{
	partial class MainSettingsTabPanel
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
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.pnlGeneralPanel = new Infragistics.Win.Misc.UltraPanel();
			this.pnlCertificateManagement = new Infragistics.Win.Misc.UltraPanel();
			this.txtEmailAdress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtDaysBeforeInvalidCertificate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.chkSendEmail = new CheckEditor();
			this.cboHostList = new ComboEditor();
			this.btnTestNTP = new UltraButton2();
			this.chkUseNTPTime = new CheckEditor();
			this.chkStartWithWindows = new CheckEditor();
			this.chkCheckForUpdatesAfterStartUp = new CheckEditor();
			this.chkMaximizeAfterStartUp = new CheckEditor();
			this.pnlGeneralPanel.ClientArea.SuspendLayout();
			this.pnlGeneralPanel.SuspendLayout();
			this.pnlCertificateManagement.ClientArea.SuspendLayout();
			this.pnlCertificateManagement.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAdress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDaysBeforeInvalidCertificate)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			appearance1.TextVAlignAsString = "Bottom";
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.Location = new System.Drawing.Point(14, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(139, 23);
			this.ultraLabel1.TabIndex = 6;
			this.ultraLabel1.Text = "Obecná nastavení:";
			// 
			// pnlGeneralPanel
			// 
			this.pnlGeneralPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.Color.SteelBlue;
			this.pnlGeneralPanel.Appearance = appearance2;
			this.pnlGeneralPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// pnlGeneralPanel.ClientArea
			// 
			this.pnlGeneralPanel.ClientArea.Controls.Add(this.cboHostList);
			this.pnlGeneralPanel.ClientArea.Controls.Add(this.btnTestNTP);
			this.pnlGeneralPanel.ClientArea.Controls.Add(this.chkUseNTPTime);
			this.pnlGeneralPanel.ClientArea.Controls.Add(this.chkStartWithWindows);
			this.pnlGeneralPanel.ClientArea.Controls.Add(this.chkCheckForUpdatesAfterStartUp);
			this.pnlGeneralPanel.ClientArea.Controls.Add(this.chkMaximizeAfterStartUp);
			this.pnlGeneralPanel.Location = new System.Drawing.Point(14, 41);
			this.pnlGeneralPanel.Name = "pnlGeneralPanel";
			this.pnlGeneralPanel.Size = new System.Drawing.Size(662, 135);
			this.pnlGeneralPanel.TabIndex = 5;
			// 
			// pnlCertificateManagement
			// 
			this.pnlCertificateManagement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BorderColor = System.Drawing.Color.SteelBlue;
			this.pnlCertificateManagement.Appearance = appearance3;
			this.pnlCertificateManagement.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// pnlCertificateManagement.ClientArea
			// 
			this.pnlCertificateManagement.ClientArea.Controls.Add(this.txtEmailAdress);
			this.pnlCertificateManagement.ClientArea.Controls.Add(this.chkSendEmail);
			this.pnlCertificateManagement.ClientArea.Controls.Add(this.txtDaysBeforeInvalidCertificate);
			this.pnlCertificateManagement.ClientArea.Controls.Add(this.ultraLabel3);
			this.pnlCertificateManagement.Location = new System.Drawing.Point(14, 233);
			this.pnlCertificateManagement.Name = "pnlCertificateManagement";
			this.pnlCertificateManagement.Size = new System.Drawing.Size(662, 120);
			this.pnlCertificateManagement.TabIndex = 7;
			// 
			// txtEmailAdress
			// 
			this.txtEmailAdress.Location = new System.Drawing.Point(277, 48);
			this.txtEmailAdress.Name = "txtEmailAdress";
			this.txtEmailAdress.Size = new System.Drawing.Size(215, 22);
			this.txtEmailAdress.TabIndex = 4;
			this.txtEmailAdress.Visible = false;
			// 
			// txtDaysBeforeInvalidCertificate
			// 
			appearance4.TextHAlignAsString = "Center";
			this.txtDaysBeforeInvalidCertificate.Appearance = appearance4;
			this.txtDaysBeforeInvalidCertificate.Location = new System.Drawing.Point(319, 12);
			this.txtDaysBeforeInvalidCertificate.Name = "txtDaysBeforeInvalidCertificate";
			this.txtDaysBeforeInvalidCertificate.Size = new System.Drawing.Size(31, 22);
			this.txtDaysBeforeInvalidCertificate.TabIndex = 2;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(15, 16);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(238, 15);
			this.ultraLabel3.TabIndex = 0;
			this.ultraLabel3.Text = "Počet dnů upozoňování na vypršení certifikátu:";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(14, 212);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(95, 15);
			this.ultraLabel2.TabIndex = 8;
			this.ultraLabel2.Text = "Správa certifikátů:";
			// 
			// chkSendEmail
			// 
			this.chkSendEmail.BackColor = System.Drawing.Color.Transparent;
			this.chkSendEmail.ControlHeight = 22;
			this.chkSendEmail.ControlWidth = 256;
			this.chkSendEmail.LabelText = "Zasílat upozorňující email na adresu:";
			this.chkSendEmail.Location = new System.Drawing.Point(15, 48);
			this.chkSendEmail.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkSendEmail.Name = "chkSendEmail";
			this.chkSendEmail.Size = new System.Drawing.Size(256, 22);
			this.chkSendEmail.TabIndex = 3;
			this.chkSendEmail.Visible = false;
			// 
			// cboHostList
			// 
			this.cboHostList.BackColor = System.Drawing.Color.Transparent;
			this.cboHostList.ControlHeight = 21;
			this.cboHostList.ControlWidth = 303;
			this.cboHostList.FreeText = true;
			this.cboHostList.HorizontalOrientation = true;
			this.cboHostList.LabelText = "NTP server:";
			this.cboHostList.LabelWidth = 80;
			this.cboHostList.Location = new System.Drawing.Point(312, 97);
			this.cboHostList.MaximumSize = new System.Drawing.Size(5000, 21);
			this.cboHostList.Name = "cboHostList";
			this.cboHostList.Size = new System.Drawing.Size(303, 21);
			this.cboHostList.TabIndex = 5;
			this.cboHostList.TextPortionEditable = true;
			// 
			// btnTestNTP
			// 
			this.btnTestNTP.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
			this.btnTestNTP.Location = new System.Drawing.Point(395, 70);
			this.btnTestNTP.Name = "btnTestNTP";
			this.btnTestNTP.Size = new System.Drawing.Size(148, 21);
			this.btnTestNTP.TabIndex = 4;
			this.btnTestNTP.Text = "Test spojení na NTP";
			this.btnTestNTP.Click += new System.EventHandler(this.btnTestNTP_Click);
			// 
			// chkUseNTPTime
			// 
			this.chkUseNTPTime.BackColor = System.Drawing.Color.Transparent;
			this.chkUseNTPTime.ControlHeight = 21;
			this.chkUseNTPTime.ControlWidth = 298;
			this.chkUseNTPTime.LabelText = "Použít čas z NTP serveru";
			this.chkUseNTPTime.Location = new System.Drawing.Point(15, 97);
			this.chkUseNTPTime.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkUseNTPTime.Name = "chkUseNTPTime";
			this.chkUseNTPTime.Size = new System.Drawing.Size(298, 21);
			this.chkUseNTPTime.TabIndex = 3;
			// 
			// chkStartWithWindows
			// 
			this.chkStartWithWindows.BackColor = System.Drawing.Color.Transparent;
			this.chkStartWithWindows.ControlHeight = 21;
			this.chkStartWithWindows.ControlWidth = 474;
			this.chkStartWithWindows.LabelText = "Spustit po startu Windows";
			this.chkStartWithWindows.Location = new System.Drawing.Point(15, 16);
			this.chkStartWithWindows.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkStartWithWindows.Name = "chkStartWithWindows";
			this.chkStartWithWindows.Size = new System.Drawing.Size(474, 21);
			this.chkStartWithWindows.TabIndex = 0;
			// 
			// chkCheckForUpdatesAfterStartUp
			// 
			this.chkCheckForUpdatesAfterStartUp.BackColor = System.Drawing.Color.Transparent;
			this.chkCheckForUpdatesAfterStartUp.ControlHeight = 21;
			this.chkCheckForUpdatesAfterStartUp.ControlWidth = 474;
			this.chkCheckForUpdatesAfterStartUp.LabelText = "Po spuštění zjistit dostupnost nové verze";
			this.chkCheckForUpdatesAfterStartUp.Location = new System.Drawing.Point(15, 43);
			this.chkCheckForUpdatesAfterStartUp.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkCheckForUpdatesAfterStartUp.Name = "chkCheckForUpdatesAfterStartUp";
			this.chkCheckForUpdatesAfterStartUp.Size = new System.Drawing.Size(474, 21);
			this.chkCheckForUpdatesAfterStartUp.TabIndex = 2;
			// 
			// chkMaximizeAfterStartUp
			// 
			this.chkMaximizeAfterStartUp.BackColor = System.Drawing.Color.Transparent;
			this.chkMaximizeAfterStartUp.ControlHeight = 21;
			this.chkMaximizeAfterStartUp.ControlWidth = 474;
			this.chkMaximizeAfterStartUp.LabelText = "Maximalizovat okno aplikace po startu";
			this.chkMaximizeAfterStartUp.Location = new System.Drawing.Point(15, 70);
			this.chkMaximizeAfterStartUp.MinimumSize = new System.Drawing.Size(21, 21);
			this.chkMaximizeAfterStartUp.Name = "chkMaximizeAfterStartUp";
			this.chkMaximizeAfterStartUp.Size = new System.Drawing.Size(474, 21);
			this.chkMaximizeAfterStartUp.TabIndex = 1;
			// 
			// MainSettingsTabPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.pnlCertificateManagement);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.pnlGeneralPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Name = "MainSettingsTabPanel";
			this.Size = new System.Drawing.Size(690, 420);
			this.Load += new System.EventHandler(this.MainSettingsTabPanel_Load);
			this.pnlGeneralPanel.ClientArea.ResumeLayout(false);
			this.pnlGeneralPanel.ResumeLayout(false);
			this.pnlCertificateManagement.ClientArea.ResumeLayout(false);
			this.pnlCertificateManagement.ClientArea.PerformLayout();
			this.pnlCertificateManagement.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAdress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDaysBeforeInvalidCertificate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraPanel pnlGeneralPanel;
		private CheckEditor chkStartWithWindows;
		private CheckEditor chkCheckForUpdatesAfterStartUp;
		private CheckEditor chkMaximizeAfterStartUp;
		private CheckEditor chkUseNTPTime;
		private UltraButton2 btnTestNTP;
		private ComboEditor cboHostList;
		private Infragistics.Win.Misc.UltraPanel pnlCertificateManagement;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDaysBeforeInvalidCertificate;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailAdress;
		private CheckEditor chkSendEmail;
	}
}
