namespace SecurePack.Controls.Settings
{
    partial class SignatureSettingsTabPanel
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.certDetailPanel1 = new CertDetailPanel();
            this.commonSignConfig1 = new CommonSignConfig();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.timestampSignConfig1 = new TimestampSignConfig();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pdfSignConfig1 = new SecurePack.Controls.Sign.PdfSignConfig();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.fileSignConfig1 = new SecurePack.Controls.Sign.FileSignConfig();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.xmlSignConfig1 = new XmlSignConfig();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zfoSignConfig1 = new ZfoSignConfig();
            this.isdocSignConfig1 = new ISDOCSignConfig();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ooxmlSignConfig1 = new OOXMLSignConfig();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.filePathsConfig1 = new FilePathsConfig();
            this.ultraTabControl1 = new UltraTabControl2();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.certDetailPanel1);
            this.ultraTabPageControl1.Controls.Add(this.commonSignConfig1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(756, 453);
            // 
            // certDetailPanel1
            // 
            this.certDetailPanel1.BackColor = System.Drawing.Color.Transparent;
            this.certDetailPanel1.Location = new System.Drawing.Point(3, 3);
            this.certDetailPanel1.Name = "certDetailPanel1";
            this.certDetailPanel1.Size = new System.Drawing.Size(643, 162);
            this.certDetailPanel1.TabIndex = 0;
            // 
            // commonSignConfig1
            // 
            this.commonSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.commonSignConfig1.Location = new System.Drawing.Point(3, 170);
            this.commonSignConfig1.Name = "commonSignConfig1";
            this.commonSignConfig1.Size = new System.Drawing.Size(640, 122);
            this.commonSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.timestampSignConfig1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(756, 453);
            // 
            // timestampSignConfig1
            // 
            this.timestampSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.timestampSignConfig1.Location = new System.Drawing.Point(3, 3);
            this.timestampSignConfig1.Name = "timestampSignConfig1";
            this.timestampSignConfig1.Size = new System.Drawing.Size(650, 300);
            this.timestampSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pdfSignConfig1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(756, 453);
            // 
            // pdfSignConfig1
            // 
            this.pdfSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.pdfSignConfig1.Location = new System.Drawing.Point(3, 3);
            this.pdfSignConfig1.Name = "pdfSignConfig1";
            this.pdfSignConfig1.Size = new System.Drawing.Size(542, 131);
            this.pdfSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.fileSignConfig1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(756, 453);
            // 
            // fileSignConfig1
            // 
            this.fileSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.fileSignConfig1.Location = new System.Drawing.Point(3, 3);
            this.fileSignConfig1.Name = "fileSignConfig1";
            this.fileSignConfig1.Size = new System.Drawing.Size(501, 141);
            this.fileSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.xmlSignConfig1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(756, 453);
            // 
            // xmlSignConfig1
            // 
            this.xmlSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.xmlSignConfig1.Location = new System.Drawing.Point(3, 3);
            this.xmlSignConfig1.Name = "xmlSignConfig1";
            this.xmlSignConfig1.Size = new System.Drawing.Size(389, 134);
            this.xmlSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.zfoSignConfig1);
            this.ultraTabPageControl6.Controls.Add(this.isdocSignConfig1);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(756, 453);
            // 
            // zfoSignConfig1
            // 
            this.zfoSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.zfoSignConfig1.Location = new System.Drawing.Point(3, 3);
            this.zfoSignConfig1.Name = "zfoSignConfig1";
            this.zfoSignConfig1.Size = new System.Drawing.Size(504, 85);
            this.zfoSignConfig1.TabIndex = 0;
            // 
            // isdocSignConfig1
            // 
            this.isdocSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.isdocSignConfig1.Location = new System.Drawing.Point(3, 95);
            this.isdocSignConfig1.Name = "isdocSignConfig1";
            this.isdocSignConfig1.Size = new System.Drawing.Size(496, 85);
            this.isdocSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.ooxmlSignConfig1);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(756, 453);
            // 
            // ooxmlSignConfig1
            // 
            this.ooxmlSignConfig1.BackColor = System.Drawing.Color.Transparent;
            this.ooxmlSignConfig1.Location = new System.Drawing.Point(3, 3);
            this.ooxmlSignConfig1.Name = "ooxmlSignConfig1";
            this.ooxmlSignConfig1.Size = new System.Drawing.Size(428, 81);
            this.ooxmlSignConfig1.TabIndex = 0;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.filePathsConfig1);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(756, 453);
            // 
            // filePathsConfig1
            // 
            this.filePathsConfig1.BackColor = System.Drawing.Color.Transparent;
            this.filePathsConfig1.Location = new System.Drawing.Point(3, 3);
            this.filePathsConfig1.Name = "filePathsConfig1";
            this.filePathsConfig1.Size = new System.Drawing.Size(492, 142);
            this.filePathsConfig1.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(758, 477);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "tabCertificate";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Certifikát";
            ultraTab2.Key = "tabTimestamp";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Časové razítko";
            ultraTab3.Key = "tabPdf";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "PDF";
            ultraTab4.Key = "tabP7s";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "P7S";
            ultraTab5.Key = "tabXml";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "XML";
            ultraTab6.Key = "tabZfoIsdoc";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "ZFO a ISDOC";
            ultraTab7.Key = "tabOoxml";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "OOXML";
            ultraTab8.Key = "tabFilePaths";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Umístění souborů";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(756, 453);
            // 
            // SignatureSettingsTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "SignatureSettingsTabPanel";
            this.Size = new System.Drawing.Size(758, 477);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private UltraTabControl2 ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private CertDetailPanel certDetailPanel1;
        private CommonSignConfig commonSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        public TimestampSignConfig timestampSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private SecurePack.Controls.Sign.PdfSignConfig pdfSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private SecurePack.Controls.Sign.FileSignConfig fileSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private XmlSignConfig xmlSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private ZfoSignConfig zfoSignConfig1;
        private ISDOCSignConfig isdocSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private OOXMLSignConfig ooxmlSignConfig1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private FilePathsConfig filePathsConfig1;
    }
}
