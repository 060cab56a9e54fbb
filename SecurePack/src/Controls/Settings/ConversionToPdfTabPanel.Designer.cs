namespace SecurePack.Controls.Settings
{
    partial class ConversionToPdfTabPanel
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
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.pdfConversionTypeSelectionPanel1 = new SecurePack.Controls.PDF.PDFConversionTypeSelectionPanel();
            this.chkConvertToPdfByDefault = new CheckEditor();
            this.chkConvertToPDFAByDefault = new CheckEditor();
            this.chkConvertToPdfa_1b = new CheckEditor();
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
            this.ultraLabel1.Text = "Nastavení konverze do PDF:";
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
            this.pnlContentPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.pdfConversionTypeSelectionPanel1);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.chkConvertToPdfByDefault);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.chkConvertToPDFAByDefault);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.chkConvertToPdfa_1b);
            this.pnlContentPanel1.Location = new System.Drawing.Point(14, 41);
            this.pnlContentPanel1.Name = "pnlContentPanel1";
            this.pnlContentPanel1.Size = new System.Drawing.Size(672, 200);
            this.pnlContentPanel1.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(15, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(245, 20);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Program pro konverzi do PDF:";
            // 
            // pdfConversionTypeSelectionPanel1
            // 
            this.pdfConversionTypeSelectionPanel1.Location = new System.Drawing.Point(15, 35);
            this.pdfConversionTypeSelectionPanel1.Name = "pdfConversionTypeSelectionPanel1";
            this.pdfConversionTypeSelectionPanel1.Size = new System.Drawing.Size(287, 70);
            this.pdfConversionTypeSelectionPanel1.TabIndex = 1;
            // 
            // chkConvertToPdfByDefault
            // 
            this.chkConvertToPdfByDefault.BackColor = System.Drawing.Color.Transparent;
            this.chkConvertToPdfByDefault.ControlHeight = 21;
            this.chkConvertToPdfByDefault.ControlWidth = 600;
            this.chkConvertToPdfByDefault.LabelText = "Při podepisování konvertovat podporované typy souborů do formátu PDF";
            this.chkConvertToPdfByDefault.Location = new System.Drawing.Point(15, 112);
            this.chkConvertToPdfByDefault.Name = "chkConvertToPdfByDefault";
            this.chkConvertToPdfByDefault.Size = new System.Drawing.Size(600, 21);
            this.chkConvertToPdfByDefault.TabIndex = 2;
            // 
            // chkConvertToPDFAByDefault
            // 
            this.chkConvertToPDFAByDefault.BackColor = System.Drawing.Color.Transparent;
            this.chkConvertToPDFAByDefault.ControlHeight = 21;
            this.chkConvertToPDFAByDefault.ControlWidth = 600;
            this.chkConvertToPDFAByDefault.LabelText = "Při podepisování konvertovat PDF do PDF/A-2a";
            this.chkConvertToPDFAByDefault.Location = new System.Drawing.Point(15, 139);
            this.chkConvertToPDFAByDefault.Name = "chkConvertToPDFAByDefault";
            this.chkConvertToPDFAByDefault.Size = new System.Drawing.Size(600, 21);
            this.chkConvertToPDFAByDefault.TabIndex = 3;
            // 
            // chkConvertToPdfa_1b
            // 
            this.chkConvertToPdfa_1b.BackColor = System.Drawing.Color.Transparent;
            this.chkConvertToPdfa_1b.ControlHeight = 21;
            this.chkConvertToPdfa_1b.ControlWidth = 600;
            this.chkConvertToPdfa_1b.LabelText = "Při konverzi do PDF/A vytvářet PDF/A-1b (jinak PDF/A-2b)";
            this.chkConvertToPdfa_1b.Location = new System.Drawing.Point(15, 166);
            this.chkConvertToPdfa_1b.Name = "chkConvertToPdfa_1b";
            this.chkConvertToPdfa_1b.Size = new System.Drawing.Size(600, 21);
            this.chkConvertToPdfa_1b.TabIndex = 4;
            // 
            // ConversionToPdfTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.pnlContentPanel1);
            this.Name = "ConversionToPdfTabPanel";
            this.Size = new System.Drawing.Size(718, 288);
            this.pnlContentPanel1.ClientArea.ResumeLayout(false);
            this.pnlContentPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel pnlContentPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private SecurePack.Controls.PDF.PDFConversionTypeSelectionPanel pdfConversionTypeSelectionPanel1;
        private CheckEditor chkConvertToPdfByDefault;
        private CheckEditor chkConvertToPDFAByDefault;
        private CheckEditor chkConvertToPdfa_1b;
    }
}
