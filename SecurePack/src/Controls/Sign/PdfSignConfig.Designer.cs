namespace SecurePack.Controls.Sign
{
    partial class PdfSignConfig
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkUsePAdES = new CheckEditor();
            this.cboSignatureType = new ComboEditor();
            this.btnEncryptCipherWidgetSettings = new UltraButton2();
            this.chkEncryptSignedPDF = new CheckEditor();
            this.btnShowPDFWidgetSettings = new UltraButton2();
            this.tbSignatureReason = new TextEditor();
            this.rbUsePdfSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.rbUseP7sSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbUsePdfSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseP7sSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.chkUsePAdES);
            this.ultraGroupBox1.Controls.Add(this.cboSignatureType);
            this.ultraGroupBox1.Controls.Add(this.btnEncryptCipherWidgetSettings);
            this.ultraGroupBox1.Controls.Add(this.chkEncryptSignedPDF);
            this.ultraGroupBox1.Controls.Add(this.btnShowPDFWidgetSettings);
            this.ultraGroupBox1.Controls.Add(this.tbSignatureReason);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(535, 90);
            this.ultraGroupBox1.TabIndex = 5;
            // 
            // chkUsePAdES
            // 
            this.chkUsePAdES.BackColor = System.Drawing.Color.Transparent;
            this.chkUsePAdES.ControlHeight = 21;
            this.chkUsePAdES.ControlWidth = 127;
            this.chkUsePAdES.LabelText = "Použít PAdES";
            this.chkUsePAdES.Location = new System.Drawing.Point(6, 62);
            this.chkUsePAdES.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkUsePAdES.Name = "chkUsePAdES";
            this.chkUsePAdES.Size = new System.Drawing.Size(127, 21);
            this.chkUsePAdES.TabIndex = 14;
            // 
            // cboSignatureType
            // 
            this.cboSignatureType.BackColor = System.Drawing.Color.Transparent;
            this.cboSignatureType.ControlHeight = 17;
            this.cboSignatureType.ControlWidth = 340;
            this.cboSignatureType.HorizontalOrientation = true;
            this.cboSignatureType.LabelText = "Typ podpisu:";
            this.cboSignatureType.LabelWidth = 110;
            this.cboSignatureType.Location = new System.Drawing.Point(6, 13);
            this.cboSignatureType.Name = "cboSignatureType";
            this.cboSignatureType.Size = new System.Drawing.Size(340, 17);
            this.cboSignatureType.TabIndex = 13;
            // 
            // btnEncryptCipherWidgetSettings
            // 
            this.btnEncryptCipherWidgetSettings.Location = new System.Drawing.Point(403, 62);
            this.btnEncryptCipherWidgetSettings.Name = "btnEncryptCipherWidgetSettings";
            this.btnEncryptCipherWidgetSettings.Size = new System.Drawing.Size(112, 23);
            this.btnEncryptCipherWidgetSettings.TabIndex = 12;
            this.btnEncryptCipherWidgetSettings.Text = "Nastavení šifrování";
            this.btnEncryptCipherWidgetSettings.Click += new System.EventHandler(this.btnShowCipherWidgetSettings_Click);
            // 
            // chkEncryptSignedPDF
            // 
            this.chkEncryptSignedPDF.BackColor = System.Drawing.Color.Transparent;
            this.chkEncryptSignedPDF.ControlHeight = 21;
            this.chkEncryptSignedPDF.ControlWidth = 236;
            this.chkEncryptSignedPDF.LabelText = "Zašifrovat podepsaný dokument";
            this.chkEncryptSignedPDF.Location = new System.Drawing.Point(139, 62);
            this.chkEncryptSignedPDF.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkEncryptSignedPDF.Name = "chkEncryptSignedPDF";
            this.chkEncryptSignedPDF.Size = new System.Drawing.Size(236, 21);
            this.chkEncryptSignedPDF.TabIndex = 11;
            this.chkEncryptSignedPDF.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkCipherSignedPDF_CheckStateChanged);
            // 
            // btnShowPDFWidgetSettings
            // 
            this.btnShowPDFWidgetSettings.Location = new System.Drawing.Point(403, 7);
            this.btnShowPDFWidgetSettings.Name = "btnShowPDFWidgetSettings";
            this.btnShowPDFWidgetSettings.Size = new System.Drawing.Size(112, 23);
            this.btnShowPDFWidgetSettings.TabIndex = 10;
            this.btnShowPDFWidgetSettings.Text = "Rámeček podpisu";
            this.btnShowPDFWidgetSettings.Click += new System.EventHandler(this.btnShowPDFWidgetSettings_Click);
            // 
            // tbSignatureReason
            // 
            this.tbSignatureReason.BackColor = System.Drawing.Color.Transparent;
            this.tbSignatureReason.ControlHeight = 21;
            this.tbSignatureReason.ControlWidth = 509;
            this.tbSignatureReason.LabelText = "Důvod podpisu:";
            this.tbSignatureReason.LabelWidth = 110;
            this.tbSignatureReason.Location = new System.Drawing.Point(6, 40);
            this.tbSignatureReason.Name = "tbSignatureReason";
            this.tbSignatureReason.PasswordChar = '\0';
            this.tbSignatureReason.Size = new System.Drawing.Size(509, 21);
            this.tbSignatureReason.TabIndex = 2;
            // 
            // rbUsePdfSet
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUsePdfSet.Appearance = appearance1;
            this.rbUsePdfSet.BackColor = System.Drawing.Color.Transparent;
            this.rbUsePdfSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUsePdfSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUsePdfSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Pro soubory PDF použít nastaveni...";
            this.rbUsePdfSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.rbUsePdfSet.Location = new System.Drawing.Point(9, 6);
            this.rbUsePdfSet.Name = "rbUsePdfSet";
            this.rbUsePdfSet.Size = new System.Drawing.Size(203, 14);
            this.rbUsePdfSet.TabIndex = 7;
            this.rbUsePdfSet.ValueChanged += new System.EventHandler(this.rbUsePdfSet_ValueChanged);
            this.rbUsePdfSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUsePdfSet_MouseClick);
            // 
            // rbUseP7sSet
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance2.BackColorDisabled2 = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.Appearance = appearance2;
            this.rbUseP7sSet.BackColor = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbUseP7sSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbUseP7sSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem2.DataValue = "";
            valueListItem2.DisplayText = "Pro soubory PDF použít nastaveni P7S podpisů";
            this.rbUseP7sSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2});
            this.rbUseP7sSet.Location = new System.Drawing.Point(9, 109);
            this.rbUseP7sSet.Name = "rbUseP7sSet";
            this.rbUseP7sSet.Size = new System.Drawing.Size(310, 14);
            this.rbUseP7sSet.TabIndex = 8;
            this.rbUseP7sSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUseP7sSet_MouseClick);
            // 
            // PdfSignConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbUseP7sSet);
            this.Controls.Add(this.rbUsePdfSet);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "PdfSignConfig";
            this.Size = new System.Drawing.Size(542, 131);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbUsePdfSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUseP7sSet)).EndInit();
            this.ResumeLayout(false);
        }

        private TextEditor tbSignatureReason;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUsePdfSet;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbUseP7sSet;
        private UltraButton2 btnShowPDFWidgetSettings;
        private UltraButton2 btnEncryptCipherWidgetSettings;
        private CheckEditor chkEncryptSignedPDF;
        private ComboEditor cboSignatureType;
        private CheckEditor chkUsePAdES;
    }
}
