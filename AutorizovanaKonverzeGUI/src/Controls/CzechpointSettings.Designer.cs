namespace AutorizovanaKonverze.GUI.Controls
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.commercialValidToValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.commercialValidFromValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.commercialIssuerValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.commercialIssuedForValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.showCommercialCertificateBtn = new Infragistics.Win.Misc.UltraButton();
            this.commercialValidToLbl = new Infragistics.Win.Misc.UltraLabel();
            this.commercialValidFromLbl = new Infragistics.Win.Misc.UltraLabel();
            this.certificatePanel = new Infragistics.Win.Misc.UltraPanel();
            this.ChooseCommercialCertBtn = new Infragistics.Win.Misc.UltraButton();
            this.commercialIssuerLbl = new Infragistics.Win.Misc.UltraLabel();
            this.commercialIssuedForLbl = new Infragistics.Win.Misc.UltraLabel();
            this.certificateLbl = new Infragistics.Win.Misc.UltraLabel();
            this.certificatePanel.ClientArea.SuspendLayout();
            this.certificatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // commercialValidToValueLbl
            // 
            this.commercialValidToValueLbl.AutoSize = true;
            this.commercialValidToValueLbl.Location = new System.Drawing.Point(143, 106);
            this.commercialValidToValueLbl.Name = "commercialValidToValueLbl";
            this.commercialValidToValueLbl.Size = new System.Drawing.Size(15, 14);
            this.commercialValidToValueLbl.TabIndex = 15;
            this.commercialValidToValueLbl.Text = "---";
            // 
            // commercialValidFromValueLbl
            // 
            this.commercialValidFromValueLbl.AutoSize = true;
            this.commercialValidFromValueLbl.Location = new System.Drawing.Point(143, 76);
            this.commercialValidFromValueLbl.Name = "commercialValidFromValueLbl";
            this.commercialValidFromValueLbl.Size = new System.Drawing.Size(15, 14);
            this.commercialValidFromValueLbl.TabIndex = 14;
            this.commercialValidFromValueLbl.Text = "---";
            // 
            // commercialIssuerValueLbl
            // 
            this.commercialIssuerValueLbl.AutoSize = true;
            this.commercialIssuerValueLbl.Location = new System.Drawing.Point(143, 46);
            this.commercialIssuerValueLbl.Name = "commercialIssuerValueLbl";
            this.commercialIssuerValueLbl.Size = new System.Drawing.Size(15, 14);
            this.commercialIssuerValueLbl.TabIndex = 13;
            this.commercialIssuerValueLbl.Text = "---";
            // 
            // commercialIssuedForValueLbl
            // 
            this.commercialIssuedForValueLbl.AutoSize = true;
            this.commercialIssuedForValueLbl.Location = new System.Drawing.Point(143, 15);
            this.commercialIssuedForValueLbl.Name = "commercialIssuedForValueLbl";
            this.commercialIssuedForValueLbl.Size = new System.Drawing.Size(15, 14);
            this.commercialIssuedForValueLbl.TabIndex = 12;
            this.commercialIssuedForValueLbl.Text = "---";
            // 
            // showCommercialCertificateBtn
            // 
            this.showCommercialCertificateBtn.Enabled = false;
            this.showCommercialCertificateBtn.Location = new System.Drawing.Point(14, 129);
            this.showCommercialCertificateBtn.Name = "showCommercialCertificateBtn";
            this.showCommercialCertificateBtn.Size = new System.Drawing.Size(106, 23);
            this.showCommercialCertificateBtn.TabIndex = 4;
            this.showCommercialCertificateBtn.Text = "Zobrazit certifikát";
            this.showCommercialCertificateBtn.Click += new System.EventHandler(this.ShowCommercialCertificateBtn_Click);
            // 
            // commercialValidToLbl
            // 
            this.commercialValidToLbl.AutoSize = true;
            this.commercialValidToLbl.Location = new System.Drawing.Point(30, 106);
            this.commercialValidToLbl.Name = "commercialValidToLbl";
            this.commercialValidToLbl.Size = new System.Drawing.Size(64, 14);
            this.commercialValidToLbl.TabIndex = 3;
            this.commercialValidToLbl.Text = "Platnost do:";
            // 
            // commercialValidFromLbl
            // 
            this.commercialValidFromLbl.AutoSize = true;
            this.commercialValidFromLbl.Location = new System.Drawing.Point(30, 76);
            this.commercialValidFromLbl.Name = "commercialValidFromLbl";
            this.commercialValidFromLbl.Size = new System.Drawing.Size(64, 14);
            this.commercialValidFromLbl.TabIndex = 2;
            this.commercialValidFromLbl.Text = "Platnost od:";
            // 
            // certificatePanel
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.RoyalBlue;
            this.certificatePanel.Appearance = appearance1;
            this.certificatePanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // certificatePanel.ClientArea
            // 
            this.certificatePanel.ClientArea.Controls.Add(this.commercialValidToValueLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialValidFromValueLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialIssuerValueLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialIssuedForValueLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.showCommercialCertificateBtn);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialValidToLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialValidFromLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.ChooseCommercialCertBtn);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialIssuerLbl);
            this.certificatePanel.ClientArea.Controls.Add(this.commercialIssuedForLbl);
            this.certificatePanel.Location = new System.Drawing.Point(3, 23);
            this.certificatePanel.Name = "certificatePanel";
            this.certificatePanel.Size = new System.Drawing.Size(436, 167);
            this.certificatePanel.TabIndex = 24;
            // 
            // ChooseCommercialCertBtn
            // 
            this.ChooseCommercialCertBtn.Location = new System.Drawing.Point(316, 129);
            this.ChooseCommercialCertBtn.Name = "ChooseCommercialCertBtn";
            this.ChooseCommercialCertBtn.Size = new System.Drawing.Size(105, 23);
            this.ChooseCommercialCertBtn.TabIndex = 3;
            this.ChooseCommercialCertBtn.Text = "Vybrat certifikát";
            this.ChooseCommercialCertBtn.Click += new System.EventHandler(this.ChooseCommercialCertBtn_Click);
            // 
            // commercialIssuerLbl
            // 
            this.commercialIssuerLbl.AutoSize = true;
            this.commercialIssuerLbl.Location = new System.Drawing.Point(38, 46);
            this.commercialIssuerLbl.Name = "commercialIssuerLbl";
            this.commercialIssuerLbl.Size = new System.Drawing.Size(56, 14);
            this.commercialIssuerLbl.TabIndex = 1;
            this.commercialIssuerLbl.Text = "Vystavitel:";
            // 
            // commercialIssuedForLbl
            // 
            this.commercialIssuedForLbl.AutoSize = true;
            this.commercialIssuedForLbl.Location = new System.Drawing.Point(14, 15);
            this.commercialIssuedForLbl.Name = "commercialIssuedForLbl";
            this.commercialIssuedForLbl.Size = new System.Drawing.Size(80, 14);
            this.commercialIssuedForLbl.TabIndex = 0;
            this.commercialIssuedForLbl.Text = "Vystaveno pro:";
            // 
            // certificateLbl
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.certificateLbl.Appearance = appearance2;
            this.certificateLbl.AutoSize = true;
            this.certificateLbl.Location = new System.Drawing.Point(3, 3);
            this.certificateLbl.Name = "certificateLbl";
            this.certificateLbl.Size = new System.Drawing.Size(150, 14);
            this.certificateLbl.TabIndex = 25;
            this.certificateLbl.Text = "Přiřazený komerční certifikát:";
            // 
            // CzechpointSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.certificatePanel);
            this.Controls.Add(this.certificateLbl);
            this.Name = "CzechpointSettings";
            this.Size = new System.Drawing.Size(442, 194);
            this.certificatePanel.ClientArea.ResumeLayout(false);
            this.certificatePanel.ClientArea.PerformLayout();
            this.certificatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraLabel commercialValidToValueLbl;
        private Infragistics.Win.Misc.UltraLabel commercialValidFromValueLbl;
        private Infragistics.Win.Misc.UltraLabel commercialIssuerValueLbl;
        private Infragistics.Win.Misc.UltraLabel commercialIssuedForValueLbl;
        private Infragistics.Win.Misc.UltraButton showCommercialCertificateBtn;
        private Infragistics.Win.Misc.UltraLabel commercialValidToLbl;
        private Infragistics.Win.Misc.UltraLabel commercialValidFromLbl;
        private Infragistics.Win.Misc.UltraPanel certificatePanel;
        private Infragistics.Win.Misc.UltraButton ChooseCommercialCertBtn;
        private Infragistics.Win.Misc.UltraLabel commercialIssuerLbl;
        private Infragistics.Win.Misc.UltraLabel commercialIssuedForLbl;
        private Infragistics.Win.Misc.UltraLabel certificateLbl;
    }
}
