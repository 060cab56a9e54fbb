namespace SecurePack.Controls
{
    partial class SettingsSqlServerPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblTitleText;
        private Infragistics.Win.Misc.UltraPanel pnlContentPanel;
        private TextEditor tbPassword;
        private TextEditor tbServer;
        private System.Windows.Forms.Button btTestConnection;
        private Infragistics.Win.Misc.UltraLabel lbAuthentification;
        private TextEditor tbUserName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddlAuthentication;

        public bool _VisiblebtnExportSettings
        {
            get
            {
                return ubExport.Visible;

            }

            set
            {
                this.ubExport.Visible = value;
            }
        }

        public bool _VisiblebtnImportSettings
        {
            get
            {
                return ubImport.Visible;

            }

            set
            {
                this.ubImport.Visible = value;
            }
        }

        public bool _ReadOnlyMode
        {
            set
            {
                this.SetReadOnly(value);
            }
        }

        private System.Windows.Forms.Button ubExport;
        private System.Windows.Forms.SaveFileDialog sfdExport;
        private System.Windows.Forms.Button ubImport;
        private System.Windows.Forms.OpenFileDialog ofdImport;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private ComboEditor ceDatabaseName;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.lblTitleText = new Infragistics.Win.Misc.UltraLabel();
            this.pnlContentPanel = new Infragistics.Win.Misc.UltraPanel();
            this.ceDatabaseName = new SecurePack.Controls.ComboEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btTestConnection = new System.Windows.Forms.Button();
            this.ubExport = new System.Windows.Forms.Button();
            this.ubImport = new System.Windows.Forms.Button();
            this.ddlAuthentication = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbUserName = new SecurePack.Controls.TextEditor();
            this.lbAuthentification = new Infragistics.Win.Misc.UltraLabel();
            this.tbPassword = new SecurePack.Controls.TextEditor();
            this.tbServer = new SecurePack.Controls.TextEditor();
            this.sfdExport = new System.Windows.Forms.SaveFileDialog();
            this.ofdImport = new System.Windows.Forms.OpenFileDialog();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.pnlContentPanel.ClientArea.SuspendLayout();
            this.pnlContentPanel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitleText
            // 
            appearance1.TextVAlignAsString = "Bottom";
            this.lblTitleText.Appearance = appearance1;
            this.lblTitleText.Location = new System.Drawing.Point(3, 3);
            this.lblTitleText.Name = "lblTitleText";
            this.lblTitleText.Size = new System.Drawing.Size(265, 23);
            this.lblTitleText.TabIndex = 10;
            this.lblTitleText.Text = "Nastavení připojení k centrální databázi:";
            // 
            // pnlContentPanel
            // 
            this.pnlContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.pnlContentPanel.Appearance = appearance2;
            this.pnlContentPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // pnlContentPanel.ClientArea
            // 
            this.pnlContentPanel.ClientArea.Controls.Add(this.ceDatabaseName);
            this.pnlContentPanel.ClientArea.Controls.Add(this.ultraPanel1);
            this.pnlContentPanel.ClientArea.Controls.Add(this.ddlAuthentication);
            this.pnlContentPanel.ClientArea.Controls.Add(this.tbUserName);
            this.pnlContentPanel.ClientArea.Controls.Add(this.lbAuthentification);
            this.pnlContentPanel.ClientArea.Controls.Add(this.tbPassword);
            this.pnlContentPanel.ClientArea.Controls.Add(this.tbServer);
            this.pnlContentPanel.Location = new System.Drawing.Point(3, 32);
            this.pnlContentPanel.Name = "pnlContentPanel";
            this.pnlContentPanel.Size = new System.Drawing.Size(406, 239);
            this.pnlContentPanel.TabIndex = 9;
            // 
            // ceDatabaseName
            // 
            this.ceDatabaseName.AlignmentRight = false;
            this.ceDatabaseName.BackColor = System.Drawing.Color.Transparent;
            this.ceDatabaseName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ceDatabaseName.ControlHeight = 17;
            this.ceDatabaseName.ControlWidth = 374;
            this.ceDatabaseName.FreeText = true;
            this.ceDatabaseName.HorizontalOrientation = true;
            this.ceDatabaseName.LabelText = "Název databáze:";
            this.ceDatabaseName.LabelWidth = 110;
            this.ceDatabaseName.Location = new System.Drawing.Point(15, 125);
            this.ceDatabaseName.Name = "ceDatabaseName";
            this.ceDatabaseName.Size = new System.Drawing.Size(374, 17);
            this.ceDatabaseName.TabIndex = 19;
            this.ceDatabaseName.TextPortionEditable = true;
            this.ceDatabaseName.BeforeDropDown += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.comboEditor1_BeforeDropDown);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btTestConnection);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubExport);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubImport);
            this.ultraPanel1.Location = new System.Drawing.Point(15, 190);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(353, 35);
            this.ultraPanel1.TabIndex = 18;
            // 
            // btTestConnection
            // 
            this.btTestConnection.Location = new System.Drawing.Point(5, 5);
            this.btTestConnection.Name = "btTestConnection";
            this.btTestConnection.Size = new System.Drawing.Size(75, 23);
            this.btTestConnection.TabIndex = 10;
            this.btTestConnection.Text = "Test spojení";
            this.btTestConnection.UseVisualStyleBackColor = true;
            this.btTestConnection.Click += new System.EventHandler(this.btTestConnection_Click);
            // 
            // ubExport
            // 
            this.ubExport.Location = new System.Drawing.Point(85, 5);
            this.ubExport.Name = "ubExport";
            this.ubExport.Size = new System.Drawing.Size(122, 23);
            this.ubExport.TabIndex = 16;
            this.ubExport.Text = "Export nastavení";
            this.ubExport.UseVisualStyleBackColor = true;
            this.ubExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // ubImport
            // 
            this.ubImport.Location = new System.Drawing.Point(212, 5);
            this.ubImport.Name = "ubImport";
            this.ubImport.Size = new System.Drawing.Size(122, 23);
            this.ubImport.TabIndex = 17;
            this.ubImport.Text = "Import nastavení";
            this.ubImport.UseVisualStyleBackColor = true;
            this.ubImport.Click += new System.EventHandler(this.ubInport_Click);
            // 
            // ddlAuthentication
            // 
            appearance5.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance5.ForeColorDisabled = System.Drawing.Color.Gray;
            this.ddlAuthentication.Appearance = appearance5;
            this.ddlAuthentication.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddlAuthentication.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ddlAuthentication.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ddlAuthentication.Location = new System.Drawing.Point(99, 44);
            this.ddlAuthentication.Name = "ddlAuthentication";
            this.ddlAuthentication.Size = new System.Drawing.Size(271, 21);
            this.ddlAuthentication.TabIndex = 1;
            this.ddlAuthentication.ValueChanged += new System.EventHandler(this.ddlAuthentication_ValueChanged);
            // 
            // tbUserName
            // 
            this.tbUserName.AlignmentRight = false;
            this.tbUserName.BackColor = System.Drawing.Color.Transparent;
            this.tbUserName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbUserName.ControlHeight = 17;
            this.tbUserName.ControlWidth = 271;
            this.tbUserName.LabelText = "UserName:";
            this.tbUserName.LabelWidth = 80;
            this.tbUserName.Location = new System.Drawing.Point(99, 71);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.PasswordChar = '\0';
            this.tbUserName.Size = new System.Drawing.Size(271, 17);
            this.tbUserName.TabIndex = 2;
            // 
            // lbAuthentification
            // 
            this.lbAuthentification.Location = new System.Drawing.Point(15, 47);
            this.lbAuthentification.Name = "lbAuthentification";
            this.lbAuthentification.Size = new System.Drawing.Size(75, 23);
            this.lbAuthentification.TabIndex = 15;
            this.lbAuthentification.Text = "Autentifikace:";
            // 
            // tbPassword
            // 
            this.tbPassword.AlignmentRight = false;
            this.tbPassword.BackColor = System.Drawing.Color.Transparent;
            this.tbPassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbPassword.ControlHeight = 17;
            this.tbPassword.ControlWidth = 271;
            this.tbPassword.LabelText = "Heslo:";
            this.tbPassword.LabelWidth = 80;
            this.tbPassword.Location = new System.Drawing.Point(99, 98);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '●';
            this.tbPassword.Size = new System.Drawing.Size(271, 17);
            this.tbPassword.TabIndex = 3;
            // 
            // tbServer
            // 
            this.tbServer.AlignmentRight = false;
            this.tbServer.BackColor = System.Drawing.Color.Transparent;
            this.tbServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbServer.ControlHeight = 17;
            this.tbServer.ControlWidth = 374;
            this.tbServer.LabelText = "Server:";
            this.tbServer.LabelWidth = 110;
            this.tbServer.Location = new System.Drawing.Point(15, 20);
            this.tbServer.Name = "tbServer";
            this.tbServer.PasswordChar = '\0';
            this.tbServer.Size = new System.Drawing.Size(374, 17);
            this.tbServer.TabIndex = 0;
            this.tbServer.ValueChanged += new System.EventHandler<System.EventArgs>(this.tbServer_ValueChanged);
            // 
            // sfdExport
            // 
            this.sfdExport.DefaultExt = "cfg";
            this.sfdExport.FileName = "ELTALIXSqlSettings.cfg";
            this.sfdExport.Filter = "Nastavení připojení k DB ELTALIX|*.cfg";
            this.sfdExport.RestoreDirectory = true;
            // 
            // ofdImport
            // 
            this.ofdImport.DefaultExt = "cfg";
            this.ofdImport.Filter = "Nastavení připojení k DB ELTALIX|*.cfg";
            this.ofdImport.RestoreDirectory = true;
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this.ultraPanel1.ClientArea;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Center;
            // 
            // SettingsSqlServerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitleText);
            this.Controls.Add(this.pnlContentPanel);
            this.Name = "SettingsSqlServerPanel";
            this.Size = new System.Drawing.Size(412, 289);
            this.pnlContentPanel.ClientArea.ResumeLayout(false);
            this.pnlContentPanel.ClientArea.PerformLayout();
            this.pnlContentPanel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddlAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
