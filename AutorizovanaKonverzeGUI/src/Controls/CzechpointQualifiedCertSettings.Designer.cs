namespace AutorizovanaKonverze.GUI.Controls
{
    partial class CzechpointQualifiedCertSettings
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
            this.qualifiedValidToValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.qualifiedValidFromValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.qualifiedIssuerValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.qualifiedIssuedForValueLbl = new Infragistics.Win.Misc.UltraLabel();
            this.showQualifiedCertificateBtn = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.qualifiedValidToLbl = new Infragistics.Win.Misc.UltraLabel();
            this.qualifiedValidFromLbl = new Infragistics.Win.Misc.UltraLabel();
            this.choseQualifiedCertificateBtn = new Infragistics.Win.Misc.UltraButton();
            this.qualifiedIssuerLbl = new Infragistics.Win.Misc.UltraLabel();
            this.qualifiedIssuedForLbl = new Infragistics.Win.Misc.UltraLabel();
            this.qualifiedCertificateLbl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // qualifiedValidToValueLbl
            // 
            this.qualifiedValidToValueLbl.AutoSize = true;
            this.qualifiedValidToValueLbl.Location = new System.Drawing.Point(143, 106);
            this.qualifiedValidToValueLbl.Name = "qualifiedValidToValueLbl";
            this.qualifiedValidToValueLbl.Size = new System.Drawing.Size(15, 14);
            this.qualifiedValidToValueLbl.TabIndex = 15;
            this.qualifiedValidToValueLbl.Text = "---";
            // 
            // qualifiedValidFromValueLbl
            // 
            this.qualifiedValidFromValueLbl.AutoSize = true;
            this.qualifiedValidFromValueLbl.Location = new System.Drawing.Point(143, 76);
            this.qualifiedValidFromValueLbl.Name = "qualifiedValidFromValueLbl";
            this.qualifiedValidFromValueLbl.Size = new System.Drawing.Size(15, 14);
            this.qualifiedValidFromValueLbl.TabIndex = 14;
            this.qualifiedValidFromValueLbl.Text = "---";
            // 
            // qualifiedIssuerValueLbl
            // 
            this.qualifiedIssuerValueLbl.AutoSize = true;
            this.qualifiedIssuerValueLbl.Location = new System.Drawing.Point(143, 46);
            this.qualifiedIssuerValueLbl.Name = "qualifiedIssuerValueLbl";
            this.qualifiedIssuerValueLbl.Size = new System.Drawing.Size(15, 14);
            this.qualifiedIssuerValueLbl.TabIndex = 13;
            this.qualifiedIssuerValueLbl.Text = "---";
            // 
            // qualifiedIssuedForValueLbl
            // 
            this.qualifiedIssuedForValueLbl.AutoSize = true;
            this.qualifiedIssuedForValueLbl.Location = new System.Drawing.Point(143, 15);
            this.qualifiedIssuedForValueLbl.Name = "qualifiedIssuedForValueLbl";
            this.qualifiedIssuedForValueLbl.Size = new System.Drawing.Size(15, 14);
            this.qualifiedIssuedForValueLbl.TabIndex = 12;
            this.qualifiedIssuedForValueLbl.Text = "---";
            // 
            // showQualifiedCertificateBtn
            // 
            this.showQualifiedCertificateBtn.Enabled = false;
            this.showQualifiedCertificateBtn.Location = new System.Drawing.Point(14, 129);
            this.showQualifiedCertificateBtn.Name = "showQualifiedCertificateBtn";
            this.showQualifiedCertificateBtn.Size = new System.Drawing.Size(106, 23);
            this.showQualifiedCertificateBtn.TabIndex = 2;
            this.showQualifiedCertificateBtn.Text = "Zobrazit certifikát";
            this.showQualifiedCertificateBtn.Click += new System.EventHandler(this.ShowQualifiedCertificateBtn_Click);
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.RoyalBlue;
            this.ultraPanel1.Appearance = appearance1;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedValidToValueLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedValidFromValueLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedIssuerValueLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedIssuedForValueLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.showQualifiedCertificateBtn);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedValidToLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedValidFromLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.choseQualifiedCertificateBtn);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedIssuerLbl);
            this.ultraPanel1.ClientArea.Controls.Add(this.qualifiedIssuedForLbl);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 23);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(436, 167);
            this.ultraPanel1.TabIndex = 22;
            // 
            // qualifiedValidToLbl
            // 
            this.qualifiedValidToLbl.AutoSize = true;
            this.qualifiedValidToLbl.Location = new System.Drawing.Point(30, 106);
            this.qualifiedValidToLbl.Name = "qualifiedValidToLbl";
            this.qualifiedValidToLbl.Size = new System.Drawing.Size(64, 14);
            this.qualifiedValidToLbl.TabIndex = 3;
            this.qualifiedValidToLbl.Text = "Platnost do:";
            // 
            // qualifiedValidFromLbl
            // 
            this.qualifiedValidFromLbl.AutoSize = true;
            this.qualifiedValidFromLbl.Location = new System.Drawing.Point(30, 76);
            this.qualifiedValidFromLbl.Name = "qualifiedValidFromLbl";
            this.qualifiedValidFromLbl.Size = new System.Drawing.Size(64, 14);
            this.qualifiedValidFromLbl.TabIndex = 2;
            this.qualifiedValidFromLbl.Text = "Platnost od:";
            // 
            // choseQualifiedCertificateBtn
            // 
            this.choseQualifiedCertificateBtn.Location = new System.Drawing.Point(316, 129);
            this.choseQualifiedCertificateBtn.Name = "choseQualifiedCertificateBtn";
            this.choseQualifiedCertificateBtn.Size = new System.Drawing.Size(105, 23);
            this.choseQualifiedCertificateBtn.TabIndex = 1;
            this.choseQualifiedCertificateBtn.Text = "Vybrat certifikát";
            this.choseQualifiedCertificateBtn.Click += new System.EventHandler(this.ChooseQualifiedCertBtn_Click);
            // 
            // qualifiedIssuerLbl
            // 
            this.qualifiedIssuerLbl.AutoSize = true;
            this.qualifiedIssuerLbl.Location = new System.Drawing.Point(38, 46);
            this.qualifiedIssuerLbl.Name = "qualifiedIssuerLbl";
            this.qualifiedIssuerLbl.Size = new System.Drawing.Size(56, 14);
            this.qualifiedIssuerLbl.TabIndex = 1;
            this.qualifiedIssuerLbl.Text = "Vystavitel:";
            // 
            // qualifiedIssuedForLbl
            // 
            this.qualifiedIssuedForLbl.AutoSize = true;
            this.qualifiedIssuedForLbl.Location = new System.Drawing.Point(14, 15);
            this.qualifiedIssuedForLbl.Name = "qualifiedIssuedForLbl";
            this.qualifiedIssuedForLbl.Size = new System.Drawing.Size(80, 14);
            this.qualifiedIssuedForLbl.TabIndex = 0;
            this.qualifiedIssuedForLbl.Text = "Vystaveno pro:";
            // 
            // qualifiedCertificateLbl
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.qualifiedCertificateLbl.Appearance = appearance2;
            this.qualifiedCertificateLbl.AutoSize = true;
            this.qualifiedCertificateLbl.Location = new System.Drawing.Point(3, 3);
            this.qualifiedCertificateLbl.Name = "qualifiedCertificateLbl";
            this.qualifiedCertificateLbl.Size = new System.Drawing.Size(168, 14);
            this.qualifiedCertificateLbl.TabIndex = 23;
            this.qualifiedCertificateLbl.Text = "Přiřazený kvalifikovaný certifikát:";
            // 
            // CzechpointQualifiedCertSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.qualifiedCertificateLbl);
            this.Name = "CzechpointQualifiedCertSettings";
            this.Size = new System.Drawing.Size(443, 197);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraLabel qualifiedValidToValueLbl;
        private Infragistics.Win.Misc.UltraLabel qualifiedValidFromValueLbl;
        private Infragistics.Win.Misc.UltraLabel qualifiedIssuerValueLbl;
        private Infragistics.Win.Misc.UltraLabel qualifiedIssuedForValueLbl;
        private Infragistics.Win.Misc.UltraButton showQualifiedCertificateBtn;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel qualifiedValidToLbl;
        private Infragistics.Win.Misc.UltraLabel qualifiedValidFromLbl;
        private Infragistics.Win.Misc.UltraButton choseQualifiedCertificateBtn;
        private Infragistics.Win.Misc.UltraLabel qualifiedIssuerLbl;
        private Infragistics.Win.Misc.UltraLabel qualifiedIssuedForLbl;
        private Infragistics.Win.Misc.UltraLabel qualifiedCertificateLbl;
    }
}
