namespace AutorizovanaKonverze.GUI
{
    partial class CertificateAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("issuedFor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("authority");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("validFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("validTo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("state");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("thumbprint");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("password");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("userLogin");
            this.cancelBtn = new Infragistics.Win.Misc.UltraButton();
            this.certificateFromFileCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.certificatePasswordTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.certificatePasswordLbl = new Infragistics.Win.Misc.UltraLabel();
            this.chooseFileBtn = new Infragistics.Win.Misc.UltraButton();
            this.certificateFileTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.certificateFileLbl = new Infragistics.Win.Misc.UltraLabel();
            this.addCertificateBtn = new Infragistics.Win.Misc.UltraButton();
            this.showCertificateBtn = new Infragistics.Win.Misc.UltraButton();
            this.certificateGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.certificateFromFileCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificatePasswordTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificateFileTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificateGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(390, 319);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Zavřít";
            // 
            // certificateFromFileCheckBox
            // 
            this.certificateFromFileCheckBox.Enabled = false;
            this.certificateFromFileCheckBox.Location = new System.Drawing.Point(13, 219);
            this.certificateFromFileCheckBox.Name = "certificateFromFileCheckBox";
            this.certificateFromFileCheckBox.Size = new System.Drawing.Size(137, 20);
            this.certificateFromFileCheckBox.TabIndex = 10;
            this.certificateFromFileCheckBox.Text = "Certifikát ze souboru";
            this.certificateFromFileCheckBox.CheckedChanged += new System.EventHandler(this.CertificateFromFileCheckBox_CheckedChanged);
            // 
            // certificatePasswordTxt
            // 
            this.certificatePasswordTxt.Location = new System.Drawing.Point(130, 276);
            this.certificatePasswordTxt.Name = "certificatePasswordTxt";
            this.certificatePasswordTxt.PasswordChar = '*';
            this.certificatePasswordTxt.Size = new System.Drawing.Size(156, 21);
            this.certificatePasswordTxt.TabIndex = 9;
            // 
            // certificatePasswordLbl
            // 
            this.certificatePasswordLbl.AutoSize = true;
            this.certificatePasswordLbl.Location = new System.Drawing.Point(26, 280);
            this.certificatePasswordLbl.Name = "certificatePasswordLbl";
            this.certificatePasswordLbl.Size = new System.Drawing.Size(97, 14);
            this.certificatePasswordLbl.TabIndex = 8;
            this.certificatePasswordLbl.Text = "Heslo k certifikátu:";
            // 
            // chooseFileBtn
            // 
            this.chooseFileBtn.Location = new System.Drawing.Point(398, 246);
            this.chooseFileBtn.Name = "chooseFileBtn";
            this.chooseFileBtn.Size = new System.Drawing.Size(75, 23);
            this.chooseFileBtn.TabIndex = 7;
            this.chooseFileBtn.Text = "Procházet";
            this.chooseFileBtn.Click += new System.EventHandler(this.ChooseFileBtn_Click);
            // 
            // certificateFileTxt
            // 
            this.certificateFileTxt.Location = new System.Drawing.Point(130, 247);
            this.certificateFileTxt.Name = "certificateFileTxt";
            this.certificateFileTxt.Size = new System.Drawing.Size(262, 21);
            this.certificateFileTxt.TabIndex = 6;
            // 
            // certificateFileLbl
            // 
            this.certificateFileLbl.AutoSize = true;
            this.certificateFileLbl.Location = new System.Drawing.Point(12, 251);
            this.certificateFileLbl.Name = "certificateFileLbl";
            this.certificateFileLbl.Size = new System.Drawing.Size(111, 14);
            this.certificateFileLbl.TabIndex = 5;
            this.certificateFileLbl.Text = "Certifikát ze souboru:";
            // 
            // addCertificateBtn
            // 
            this.addCertificateBtn.Enabled = false;
            this.addCertificateBtn.Location = new System.Drawing.Point(286, 319);
            this.addCertificateBtn.Name = "addCertificateBtn";
            this.addCertificateBtn.Size = new System.Drawing.Size(97, 23);
            this.addCertificateBtn.TabIndex = 1;
            this.addCertificateBtn.Text = "Přidat certifikát";
            this.addCertificateBtn.Click += new System.EventHandler(this.AddCertificateBtn_Click);
            // 
            // showCertificateBtn
            // 
            this.showCertificateBtn.Location = new System.Drawing.Point(13, 319);
            this.showCertificateBtn.Name = "showCertificateBtn";
            this.showCertificateBtn.Size = new System.Drawing.Size(104, 23);
            this.showCertificateBtn.TabIndex = 3;
            this.showCertificateBtn.Text = "Zobrazit certifikát";
            this.showCertificateBtn.Click += new System.EventHandler(this.ShowCertificateBtn_Click);
            // 
            // certificateGrid
            // 
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Vystaveno pro";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 150;
            ultraGridColumn3.Header.Caption = "Vystavitel";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 150;
            ultraGridColumn4.Header.Caption = "Platnost od";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 80;
            ultraGridColumn5.Header.Caption = "Platnost do";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 80;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.certificateGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.certificateGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.certificateGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.certificateGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.certificateGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.certificateGrid.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.certificateGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.certificateGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.certificateGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.certificateGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.certificateGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.certificateGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.certificateGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.certificateGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.certificateGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.certificateGrid.Location = new System.Drawing.Point(12, 12);
            this.certificateGrid.Name = "certificateGrid";
            this.certificateGrid.Size = new System.Drawing.Size(480, 191);
            this.certificateGrid.TabIndex = 0;
            this.certificateGrid.TabStop = false;
            this.certificateGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.NewCertificateGrid_AfterSelectChange);
            // 
            // CertificateAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(524, 362);
            this.Controls.Add(this.certificateFromFileCheckBox);
            this.Controls.Add(this.certificatePasswordTxt);
            this.Controls.Add(this.certificatePasswordLbl);
            this.Controls.Add(this.chooseFileBtn);
            this.Controls.Add(this.certificateFileTxt);
            this.Controls.Add(this.certificateFileLbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.addCertificateBtn);
            this.Controls.Add(this.showCertificateBtn);
            this.Controls.Add(this.certificateGrid);
            this.Name = "CertificateAdd";
            this.Text = "Přidání certifikátu";
            ((System.ComponentModel.ISupportInitialize)(this.certificateFromFileCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificatePasswordTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificateFileTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certificateGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid certificateGrid;
        private Infragistics.Win.Misc.UltraButton showCertificateBtn;
        private Infragistics.Win.Misc.UltraButton addCertificateBtn;
        private Infragistics.Win.Misc.UltraButton cancelBtn;
        private Infragistics.Win.Misc.UltraLabel certificateFileLbl;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor certificateFileTxt;
        private Infragistics.Win.Misc.UltraButton chooseFileBtn;
        private Infragistics.Win.Misc.UltraLabel certificatePasswordLbl;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor certificatePasswordTxt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor certificateFromFileCheckBox;
    }
}
