namespace SecurePack.Controls.Settings
{
    partial class TimestampSignConfig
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.chkTimestampRequest = new CheckEditor();
            this.grpTimestamp = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbServerURL = new TextEditor();
            this.cboHashAlgorithm = new ComboEditor();
            this.chkExternal = new CheckEditor();
            this.optAuthType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tbName = new TextEditor();
            this.tbPassword = new TextEditor();
            this.optCertSource = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.tbCertThumbprint = new TextEditor();
            this.btnSelectCert = new UltraButton2();
            this.tbCertFile = new TextEditor();
            this.btnCertFile = new UltraButton2();
            this.tbCertFilePassword = new TextEditor();
            this.ofdCertFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.grpTimestamp)).BeginInit();
            this.grpTimestamp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optAuthType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCertSource)).BeginInit();
            this.SuspendLayout();
            // 
            // chkTimestampRequest
            // 
            this.chkTimestampRequest.BackColor = System.Drawing.Color.Transparent;
            this.chkTimestampRequest.ControlHeight = 21;
            this.chkTimestampRequest.ControlWidth = 400;
            this.chkTimestampRequest.LabelText = "Připojit k podpisu časové razítko";
            this.chkTimestampRequest.Location = new System.Drawing.Point(3, 3);
            this.chkTimestampRequest.Name = "chkTimestampRequest";
            this.chkTimestampRequest.Size = new System.Drawing.Size(400, 21);
            this.chkTimestampRequest.TabIndex = 0;
            this.chkTimestampRequest.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.Value_Changed);
            // 
            // grpTimestamp
            // 
            this.grpTimestamp.Controls.Add(this.tbServerURL);
            this.grpTimestamp.Controls.Add(this.cboHashAlgorithm);
            this.grpTimestamp.Controls.Add(this.chkExternal);
            this.grpTimestamp.Controls.Add(this.optAuthType);
            this.grpTimestamp.Controls.Add(this.tbName);
            this.grpTimestamp.Controls.Add(this.tbPassword);
            this.grpTimestamp.Controls.Add(this.optCertSource);
            this.grpTimestamp.Controls.Add(this.tbCertThumbprint);
            this.grpTimestamp.Controls.Add(this.btnSelectCert);
            this.grpTimestamp.Controls.Add(this.tbCertFile);
            this.grpTimestamp.Controls.Add(this.btnCertFile);
            this.grpTimestamp.Controls.Add(this.tbCertFilePassword);
            this.grpTimestamp.Location = new System.Drawing.Point(3, 27);
            this.grpTimestamp.Name = "grpTimestamp";
            this.grpTimestamp.Size = new System.Drawing.Size(640, 270);
            this.grpTimestamp.TabIndex = 1;
            // 
            // tbServerURL
            // 
            this.tbServerURL.BackColor = System.Drawing.Color.Transparent;
            this.tbServerURL.ControlHeight = 26;
            this.tbServerURL.ControlWidth = 560;
            this.tbServerURL.LabelText = "Adresa serveru (TSA):";
            this.tbServerURL.LabelWidth = 130;
            this.tbServerURL.Location = new System.Drawing.Point(6, 12);
            this.tbServerURL.Name = "tbServerURL";
            this.tbServerURL.PasswordChar = '\0';
            this.tbServerURL.Size = new System.Drawing.Size(560, 26);
            this.tbServerURL.TabIndex = 0;
            // 
            // cboHashAlgorithm
            // 
            this.cboHashAlgorithm.BackColor = System.Drawing.Color.Transparent;
            this.cboHashAlgorithm.ControlHeight = 21;
            this.cboHashAlgorithm.ControlWidth = 303;
            this.cboHashAlgorithm.HorizontalOrientation = true;
            this.cboHashAlgorithm.LabelText = "Hash algoritmus:";
            this.cboHashAlgorithm.LabelWidth = 130;
            this.cboHashAlgorithm.Location = new System.Drawing.Point(6, 44);
            this.cboHashAlgorithm.Name = "cboHashAlgorithm";
            this.cboHashAlgorithm.Size = new System.Drawing.Size(303, 21);
            this.cboHashAlgorithm.TabIndex = 1;
            // 
            // chkExternal
            // 
            this.chkExternal.BackColor = System.Drawing.Color.Transparent;
            this.chkExternal.ControlHeight = 21;
            this.chkExternal.ControlWidth = 450;
            this.chkExternal.LabelText = "Uložit časové razítko do samostatného souboru";
            this.chkExternal.Location = new System.Drawing.Point(6, 72);
            this.chkExternal.Name = "chkExternal";
            this.chkExternal.Size = new System.Drawing.Size(450, 21);
            this.chkExternal.TabIndex = 2;
            // 
            // optAuthType
            // 
            this.optAuthType.BackColor = System.Drawing.Color.Transparent;
            this.optAuthType.BackColorInternal = System.Drawing.Color.Transparent;
            this.optAuthType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optAuthType.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem1.DataValue = "none";
            valueListItem1.DisplayText = "Bez přihlášení";
            valueListItem2.DataValue = "certificate";
            valueListItem2.DisplayText = "Přihlásit se certifikátem";
            valueListItem3.DataValue = "basic";
            valueListItem3.DisplayText = "Přihlásit se jménem a heslem";
            this.optAuthType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optAuthType.ItemSpacingVertical = 6;
            this.optAuthType.Location = new System.Drawing.Point(6, 102);
            this.optAuthType.Name = "optAuthType";
            this.optAuthType.Size = new System.Drawing.Size(200, 66);
            this.optAuthType.TabIndex = 3;
            this.optAuthType.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.Transparent;
            this.tbName.ControlHeight = 26;
            this.tbName.ControlWidth = 300;
            this.tbName.LabelText = "Uživatelské jméno:";
            this.tbName.LabelWidth = 135;
            this.tbName.Location = new System.Drawing.Point(180, 100);
            this.tbName.Name = "tbName";
            this.tbName.PasswordChar = '\0';
            this.tbName.Size = new System.Drawing.Size(300, 26);
            this.tbName.TabIndex = 4;
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.Transparent;
            this.tbPassword.ControlHeight = 26;
            this.tbPassword.ControlWidth = 300;
            this.tbPassword.LabelText = "Heslo:";
            this.tbPassword.LabelWidth = 135;
            this.tbPassword.Location = new System.Drawing.Point(180, 130);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(300, 26);
            this.tbPassword.TabIndex = 5;
            // 
            // optCertSource
            // 
            this.optCertSource.BackColor = System.Drawing.Color.Transparent;
            this.optCertSource.BackColorInternal = System.Drawing.Color.Transparent;
            this.optCertSource.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optCertSource.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            valueListItem4.DataValue = "store";
            valueListItem4.DisplayText = "Certifikát z úložiště";
            valueListItem5.DataValue = "file";
            valueListItem5.DisplayText = "Certifikát ze souboru";
            this.optCertSource.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.optCertSource.ItemSpacingVertical = 6;
            this.optCertSource.Location = new System.Drawing.Point(24, 172);
            this.optCertSource.Name = "optCertSource";
            this.optCertSource.Size = new System.Drawing.Size(185, 44);
            this.optCertSource.TabIndex = 6;
            this.optCertSource.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // tbCertThumbprint
            // 
            this.tbCertThumbprint.BackColor = System.Drawing.Color.Transparent;
            this.tbCertThumbprint.ControlHeight = 26;
            this.tbCertThumbprint.ControlWidth = 300;
            this.tbCertThumbprint.LabelText = "Otisk certifikátu:";
            this.tbCertThumbprint.LabelWidth = 135;
            this.tbCertThumbprint.Location = new System.Drawing.Point(180, 160);
            this.tbCertThumbprint.Name = "tbCertThumbprint";
            this.tbCertThumbprint.PasswordChar = '\0';
            this.tbCertThumbprint.ReadOnly = true;
            this.tbCertThumbprint.Size = new System.Drawing.Size(300, 26);
            this.tbCertThumbprint.TabIndex = 7;
            // 
            // btnSelectCert
            // 
            this.btnSelectCert.Location = new System.Drawing.Point(490, 161);
            this.btnSelectCert.Name = "btnSelectCert";
            this.btnSelectCert.ShowFocusRect = false;
            this.btnSelectCert.ShowOutline = false;
            this.btnSelectCert.Size = new System.Drawing.Size(60, 23);
            this.btnSelectCert.TabIndex = 8;
            this.btnSelectCert.Text = "Vybrat...";
            this.btnSelectCert.Click += new System.EventHandler(this.btnSelectCert_Click);
            // 
            // tbCertFile
            // 
            this.tbCertFile.BackColor = System.Drawing.Color.Transparent;
            this.tbCertFile.ControlHeight = 26;
            this.tbCertFile.ControlWidth = 300;
            this.tbCertFile.LabelText = "Soubor (PFX):";
            this.tbCertFile.LabelWidth = 135;
            this.tbCertFile.Location = new System.Drawing.Point(180, 190);
            this.tbCertFile.Name = "tbCertFile";
            this.tbCertFile.PasswordChar = '\0';
            this.tbCertFile.Size = new System.Drawing.Size(300, 26);
            this.tbCertFile.TabIndex = 9;
            // 
            // btnCertFile
            // 
            this.btnCertFile.Location = new System.Drawing.Point(490, 191);
            this.btnCertFile.Name = "btnCertFile";
            this.btnCertFile.ShowFocusRect = false;
            this.btnCertFile.ShowOutline = false;
            this.btnCertFile.Size = new System.Drawing.Size(27, 23);
            this.btnCertFile.TabIndex = 10;
            this.btnCertFile.Text = "...";
            this.btnCertFile.Click += new System.EventHandler(this.btnCertFile_Click);
            // 
            // tbCertFilePassword
            // 
            this.tbCertFilePassword.BackColor = System.Drawing.Color.Transparent;
            this.tbCertFilePassword.ControlHeight = 26;
            this.tbCertFilePassword.ControlWidth = 300;
            this.tbCertFilePassword.LabelText = "Heslo k souboru:";
            this.tbCertFilePassword.LabelWidth = 135;
            this.tbCertFilePassword.Location = new System.Drawing.Point(180, 220);
            this.tbCertFilePassword.Name = "tbCertFilePassword";
            this.tbCertFilePassword.PasswordChar = '*';
            this.tbCertFilePassword.Size = new System.Drawing.Size(300, 26);
            this.tbCertFilePassword.TabIndex = 11;
            // 
            // ofdCertFile
            // 
            this.ofdCertFile.Filter = "PKCS#12 (*.pfx;*.p12)|*.pfx;*.p12";
            // 
            // TimestampSignConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkTimestampRequest);
            this.Controls.Add(this.grpTimestamp);
            this.Name = "TimestampSignConfig";
            this.Size = new System.Drawing.Size(650, 300);
            ((System.ComponentModel.ISupportInitialize)(this.grpTimestamp)).EndInit();
            this.grpTimestamp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optAuthType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCertSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public CheckEditor chkTimestampRequest;
        private Infragistics.Win.Misc.UltraGroupBox grpTimestamp;
        private TextEditor tbServerURL;
        private ComboEditor cboHashAlgorithm;
        private CheckEditor chkExternal;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optAuthType;
        private TextEditor tbName;
        private TextEditor tbPassword;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optCertSource;
        private TextEditor tbCertThumbprint;
        private UltraButton2 btnSelectCert;
        private TextEditor tbCertFile;
        private UltraButton2 btnCertFile;
        private TextEditor tbCertFilePassword;
        private System.Windows.Forms.OpenFileDialog ofdCertFile;
    }
}
