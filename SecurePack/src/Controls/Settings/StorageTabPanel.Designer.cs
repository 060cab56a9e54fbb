namespace SecurePack.Controls.Settings
{
    partial class StorageTabPanel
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
            this.chkUseCustomStoragePath = new CheckEditor();
            this.tbCustomStoragePath = new TextEditor();
            this.btnChooseFolder = new UltraButton2();
            this.fbdStorageFolder = new System.Windows.Forms.FolderBrowserDialog();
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
            this.ultraLabel1.Text = "Úložiště dokumentů:";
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
            this.pnlContentPanel1.ClientArea.Controls.Add(this.chkUseCustomStoragePath);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.tbCustomStoragePath);
            this.pnlContentPanel1.ClientArea.Controls.Add(this.btnChooseFolder);
            this.pnlContentPanel1.Location = new System.Drawing.Point(14, 41);
            this.pnlContentPanel1.Name = "pnlContentPanel1";
            this.pnlContentPanel1.Size = new System.Drawing.Size(672, 80);
            this.pnlContentPanel1.TabIndex = 1;
            // 
            // chkUseCustomStoragePath
            // 
            this.chkUseCustomStoragePath.BackColor = System.Drawing.Color.Transparent;
            this.chkUseCustomStoragePath.ControlHeight = 21;
            this.chkUseCustomStoragePath.ControlWidth = 458;
            this.chkUseCustomStoragePath.LabelText = "Ukládat dokumenty do vlastní složky";
            this.chkUseCustomStoragePath.Location = new System.Drawing.Point(15, 12);
            this.chkUseCustomStoragePath.Name = "chkUseCustomStoragePath";
            this.chkUseCustomStoragePath.Size = new System.Drawing.Size(458, 21);
            this.chkUseCustomStoragePath.TabIndex = 0;
            this.chkUseCustomStoragePath.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkUseCustomStoragePath_CheckStateChanged);
            // 
            // tbCustomStoragePath
            // 
            this.tbCustomStoragePath.BackColor = System.Drawing.Color.Transparent;
            this.tbCustomStoragePath.ControlHeight = 26;
            this.tbCustomStoragePath.ControlWidth = 500;
            this.tbCustomStoragePath.LabelText = "Složka:";
            this.tbCustomStoragePath.LabelWidth = 60;
            this.tbCustomStoragePath.Location = new System.Drawing.Point(15, 42);
            this.tbCustomStoragePath.Name = "tbCustomStoragePath";
            this.tbCustomStoragePath.PasswordChar = '\0';
            this.tbCustomStoragePath.Size = new System.Drawing.Size(500, 26);
            this.tbCustomStoragePath.TabIndex = 1;
            // 
            // btnChooseFolder
            // 
            this.btnChooseFolder.Location = new System.Drawing.Point(521, 43);
            this.btnChooseFolder.Name = "btnChooseFolder";
            this.btnChooseFolder.ShowFocusRect = false;
            this.btnChooseFolder.ShowOutline = false;
            this.btnChooseFolder.Size = new System.Drawing.Size(27, 23);
            this.btnChooseFolder.TabIndex = 2;
            this.btnChooseFolder.Text = "...";
            this.btnChooseFolder.Click += new System.EventHandler(this.btnChooseFolder_Click);
            // 
            // StorageTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.pnlContentPanel1);
            this.Name = "StorageTabPanel";
            this.Size = new System.Drawing.Size(718, 288);
            this.pnlContentPanel1.ClientArea.ResumeLayout(false);
            this.pnlContentPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel pnlContentPanel1;
        private CheckEditor chkUseCustomStoragePath;
        private TextEditor tbCustomStoragePath;
        private UltraButton2 btnChooseFolder;
        private System.Windows.Forms.FolderBrowserDialog fbdStorageFolder;
    }
}
