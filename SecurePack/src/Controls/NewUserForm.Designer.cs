namespace SecurePack.Controls
{
    partial class NewUserForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewUserForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tbLogin = new TextEditor();
            this.tbPasswordCheck = new TextEditor();
            this.tbUserFullName = new TextEditor();
            this.tbPassword = new TextEditor();
            this.btnOk = new UltraButton2();
            this.btnClose = new UltraButton2();
            this.pnlButtonsPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblVisualDelimiter = new Infragistics.Win.Misc.UltraLabel();
            this.tbForgottenPasswordHint = new TextEditor();
            this.pbDialogLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.roleRadioUser = new System.Windows.Forms.RadioButton();
            this.roleRadioBookAdmin = new System.Windows.Forms.RadioButton();
            this.roleRadioAdmin = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlUserRole = new System.Windows.Forms.Panel();
            this.chkAutoLogging = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ELCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.LECheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ConversionPermissionsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pnlConversionPermissions = new System.Windows.Forms.Panel();
            this.AuditPermissionCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlAuditPermission = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbEmail = new TextEditor();
            this.chkBlocked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlButtonsPanel.ClientArea.SuspendLayout();
            this.pnlButtonsPanel.SuspendLayout();
            this.pnlUserRole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LECheckBox)).BeginInit();
            this.pnlConversionPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuditPermissionCheckBox)).BeginInit();
            this.pnlAuditPermission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlocked)).BeginInit();
            this.SuspendLayout();
            // 
            // tbLogin
            // 
            this.tbLogin.BackColor = System.Drawing.Color.Transparent;
            this.tbLogin.ControlHeight = 21;
            this.tbLogin.ControlWidth = 400;
            this.tbLogin.LabelText = "Přihlašovací jméno:";
            this.tbLogin.LabelWidth = 210;
            this.tbLogin.Location = new System.Drawing.Point(0, 136);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.PasswordChar = '\0';
            this.tbLogin.Size = new System.Drawing.Size(400, 21);
            this.tbLogin.TabIndex = 2;
            // 
            // tbPasswordCheck
            // 
            this.tbPasswordCheck.BackColor = System.Drawing.Color.Transparent;
            this.tbPasswordCheck.ControlHeight = 21;
            this.tbPasswordCheck.ControlWidth = 350;
            this.tbPasswordCheck.LabelText = "Ověření hesla:";
            this.tbPasswordCheck.LabelWidth = 210;
            this.tbPasswordCheck.Location = new System.Drawing.Point(0, 190);
            this.tbPasswordCheck.Name = "tbPasswordCheck";
            this.tbPasswordCheck.PasswordChar = '●';
            this.tbPasswordCheck.Size = new System.Drawing.Size(350, 21);
            this.tbPasswordCheck.TabIndex = 4;
            // 
            // tbUserFullName
            // 
            this.tbUserFullName.BackColor = System.Drawing.Color.Transparent;
            this.tbUserFullName.ControlHeight = 21;
            this.tbUserFullName.ControlWidth = 500;
            this.tbUserFullName.LabelText = "Jméno uživatele:";
            this.tbUserFullName.LabelWidth = 210;
            this.tbUserFullName.Location = new System.Drawing.Point(0, 109);
            this.tbUserFullName.Name = "tbUserFullName";
            this.tbUserFullName.PasswordChar = '\0';
            this.tbUserFullName.Size = new System.Drawing.Size(500, 21);
            this.tbUserFullName.TabIndex = 1;
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.Transparent;
            this.tbPassword.ControlHeight = 21;
            this.tbPassword.ControlWidth = 350;
            this.tbPassword.LabelText = "Heslo:";
            this.tbPassword.LabelWidth = 210;
            this.tbPassword.Location = new System.Drawing.Point(0, 163);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '●';
            this.tbPassword.Size = new System.Drawing.Size(350, 21);
            this.tbPassword.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(361, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Potvrdit";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(467, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Zrušit";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlButtonsPanel
            // 
            // 
            // pnlButtonsPanel.ClientArea
            // 
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.lblVisualDelimiter);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnClose);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnOk);
            this.pnlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsPanel.Location = new System.Drawing.Point(0, 378);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new System.Drawing.Size(585, 50);
            this.pnlButtonsPanel.TabIndex = 10;
            // 
            // lblVisualDelimiter
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.lblVisualDelimiter.Appearance = appearance1;
            this.lblVisualDelimiter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVisualDelimiter.Location = new System.Drawing.Point(0, 0);
            this.lblVisualDelimiter.Name = "lblVisualDelimiter";
            this.lblVisualDelimiter.Size = new System.Drawing.Size(585, 1);
            this.lblVisualDelimiter.TabIndex = 7;
            // 
            // tbForgottenPasswordHint
            // 
            this.tbForgottenPasswordHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbForgottenPasswordHint.BackColor = System.Drawing.Color.Transparent;
            this.tbForgottenPasswordHint.ControlHeight = 21;
            this.tbForgottenPasswordHint.ControlWidth = 573;
            this.tbForgottenPasswordHint.LabelText = "Nápověda pro případ zapomenutí hesla:";
            this.tbForgottenPasswordHint.LabelWidth = 210;
            this.tbForgottenPasswordHint.Location = new System.Drawing.Point(1, 330);
            this.tbForgottenPasswordHint.Name = "tbForgottenPasswordHint";
            this.tbForgottenPasswordHint.PasswordChar = '\0';
            this.tbForgottenPasswordHint.Size = new System.Drawing.Size(573, 21);
            this.tbForgottenPasswordHint.TabIndex = 6;
            // 
            // pbDialogLogo
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.pbDialogLogo.Appearance = appearance2;
            this.pbDialogLogo.BackColor = System.Drawing.Color.White;
            this.pbDialogLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbDialogLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbDialogLogo.Image = resources.GetObject("pbDialogLogo.Image");
            this.pbDialogLogo.Location = new System.Drawing.Point(0, 0);
            this.pbDialogLogo.Name = "pbDialogLogo";
            this.pbDialogLogo.Size = new System.Drawing.Size(585, 100);
            this.pbDialogLogo.TabIndex = 11;
            // 
            // roleRadioUser
            // 
            this.roleRadioUser.AutoSize = true;
            this.roleRadioUser.Checked = true;
            this.roleRadioUser.Location = new System.Drawing.Point(36, 3);
            this.roleRadioUser.Name = "roleRadioUser";
            this.roleRadioUser.Size = new System.Drawing.Size(63, 17);
            this.roleRadioUser.TabIndex = 12;
            this.roleRadioUser.TabStop = true;
            this.roleRadioUser.Text = "Uživatel";
            this.roleRadioUser.UseVisualStyleBackColor = true;
            // 
            // roleRadioBookAdmin
            // 
            this.roleRadioBookAdmin.AutoSize = true;
            this.roleRadioBookAdmin.Location = new System.Drawing.Point(36, 26);
            this.roleRadioBookAdmin.Name = "roleRadioBookAdmin";
            this.roleRadioBookAdmin.Size = new System.Drawing.Size(88, 17);
            this.roleRadioBookAdmin.TabIndex = 13;
            this.roleRadioBookAdmin.Text = "Správce knih";
            this.roleRadioBookAdmin.UseVisualStyleBackColor = true;
            // 
            // roleRadioAdmin
            // 
            this.roleRadioAdmin.AutoSize = true;
            this.roleRadioAdmin.Location = new System.Drawing.Point(36, 49);
            this.roleRadioAdmin.Name = "roleRadioAdmin";
            this.roleRadioAdmin.Size = new System.Drawing.Size(85, 17);
            this.roleRadioAdmin.TabIndex = 14;
            this.roleRadioAdmin.Text = "Administrátor";
            this.roleRadioAdmin.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Role:";
            // 
            // pnlUserRole
            // 
            this.pnlUserRole.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserRole.Controls.Add(this.roleRadioUser);
            this.pnlUserRole.Controls.Add(this.label1);
            this.pnlUserRole.Controls.Add(this.roleRadioBookAdmin);
            this.pnlUserRole.Controls.Add(this.roleRadioAdmin);
            this.pnlUserRole.Location = new System.Drawing.Point(178, 253);
            this.pnlUserRole.Name = "pnlUserRole";
            this.pnlUserRole.Size = new System.Drawing.Size(160, 71);
            this.pnlUserRole.TabIndex = 16;
            // 
            // chkAutoLogging
            // 
            this.chkAutoLogging.Location = new System.Drawing.Point(214, 357);
            this.chkAutoLogging.Name = "chkAutoLogging";
            this.chkAutoLogging.Size = new System.Drawing.Size(177, 20);
            this.chkAutoLogging.TabIndex = 17;
            this.chkAutoLogging.Text = "přihlašovat automaticky";
            // 
            // ELCheckBox
            // 
            this.ELCheckBox.Checked = true;
            this.ELCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ELCheckBox.Location = new System.Drawing.Point(136, 2);
            this.ELCheckBox.Name = "ELCheckBox";
            this.ELCheckBox.Size = new System.Drawing.Size(47, 20);
            this.ELCheckBox.TabIndex = 18;
            this.ELCheckBox.Text = "EL";
            // 
            // LECheckBox
            // 
            this.LECheckBox.Checked = true;
            this.LECheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LECheckBox.Location = new System.Drawing.Point(183, 2);
            this.LECheckBox.Name = "LECheckBox";
            this.LECheckBox.Size = new System.Drawing.Size(47, 20);
            this.LECheckBox.TabIndex = 19;
            this.LECheckBox.Text = "LE";
            // 
            // ConversionPermissionsLabel
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ConversionPermissionsLabel.Appearance = appearance3;
            this.ConversionPermissionsLabel.Location = new System.Drawing.Point(3, 5);
            this.ConversionPermissionsLabel.Name = "ConversionPermissionsLabel";
            this.ConversionPermissionsLabel.Size = new System.Drawing.Size(127, 17);
            this.ConversionPermissionsLabel.TabIndex = 20;
            this.ConversionPermissionsLabel.Text = "Autorizovaná konverze:";
            // 
            // pnlConversionPermissions
            // 
            this.pnlConversionPermissions.Controls.Add(this.ConversionPermissionsLabel);
            this.pnlConversionPermissions.Controls.Add(this.ELCheckBox);
            this.pnlConversionPermissions.Controls.Add(this.LECheckBox);
            this.pnlConversionPermissions.Location = new System.Drawing.Point(344, 253);
            this.pnlConversionPermissions.Name = "pnlConversionPermissions";
            this.pnlConversionPermissions.Size = new System.Drawing.Size(230, 30);
            this.pnlConversionPermissions.TabIndex = 21;
            // 
            // AuditPermissionCheckBox
            // 
            this.AuditPermissionCheckBox.Checked = true;
            this.AuditPermissionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AuditPermissionCheckBox.Location = new System.Drawing.Point(136, 7);
            this.AuditPermissionCheckBox.Name = "AuditPermissionCheckBox";
            this.AuditPermissionCheckBox.Size = new System.Drawing.Size(24, 20);
            this.AuditPermissionCheckBox.TabIndex = 18;
            // 
            // pnlAuditPermission
            // 
            this.pnlAuditPermission.Controls.Add(this.ultraLabel1);
            this.pnlAuditPermission.Controls.Add(this.AuditPermissionCheckBox);
            this.pnlAuditPermission.Location = new System.Drawing.Point(344, 294);
            this.pnlAuditPermission.Name = "pnlAuditPermission";
            this.pnlAuditPermission.Size = new System.Drawing.Size(230, 30);
            this.pnlAuditPermission.TabIndex = 22;
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(127, 17);
            this.ultraLabel1.TabIndex = 21;
            this.ultraLabel1.Text = "Zadavatel dokumentů k podpisu:";
            // 
            // tbEmail
            // 
            this.tbEmail.BackColor = System.Drawing.Color.Transparent;
            this.tbEmail.ControlHeight = 21;
            this.tbEmail.ControlWidth = 500;
            this.tbEmail.LabelText = "Email:";
            this.tbEmail.LabelWidth = 210;
            this.tbEmail.Location = new System.Drawing.Point(0, 217);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.PasswordChar = '\0';
            this.tbEmail.Size = new System.Drawing.Size(500, 21);
            this.tbEmail.TabIndex = 5;
            // 
            // chkBlocked
            // 
            this.chkBlocked.Location = new System.Drawing.Point(397, 357);
            this.chkBlocked.Name = "chkBlocked";
            this.chkBlocked.Size = new System.Drawing.Size(177, 20);
            this.chkBlocked.TabIndex = 23;
            this.chkBlocked.Text = "blokovat přihlášení";
            this.chkBlocked.Visible = false;
            // 
            // NewUserForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(585, 428);
            this.Controls.Add(this.chkBlocked);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.pnlAuditPermission);
            this.Controls.Add(this.pnlConversionPermissions);
            this.Controls.Add(this.chkAutoLogging);
            this.Controls.Add(this.pnlUserRole);
            this.Controls.Add(this.pbDialogLogo);
            this.Controls.Add(this.tbForgottenPasswordHint);
            this.Controls.Add(this.pnlButtonsPanel);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUserFullName);
            this.Controls.Add(this.tbPasswordCheck);
            this.Controls.Add(this.tbLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewUserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Založení účtu";
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ResumeLayout(false);
            this.pnlUserRole.ResumeLayout(false);
            this.pnlUserRole.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ELCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LECheckBox)).EndInit();
            this.pnlConversionPermissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AuditPermissionCheckBox)).EndInit();
            this.pnlAuditPermission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkBlocked)).EndInit();
            this.ResumeLayout(false);
        }

        private TextEditor tbLogin;
        private TextEditor tbPasswordCheck;
        private TextEditor tbUserFullName;
        private TextEditor tbPassword;
        private Infragistics.Win.Misc.UltraPanel pnlButtonsPanel;
        private Infragistics.Win.Misc.UltraLabel lblVisualDelimiter;
        private UltraButton2 btnOk;
        private UltraButton2 btnClose;
        private TextEditor tbForgottenPasswordHint;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbDialogLogo;
        private System.Windows.Forms.RadioButton roleRadioUser;
        private System.Windows.Forms.RadioButton roleRadioBookAdmin;
        private System.Windows.Forms.RadioButton roleRadioAdmin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlUserRole;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutoLogging;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ELCheckBox;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor LECheckBox;
        private Infragistics.Win.Misc.UltraLabel ConversionPermissionsLabel;
        private System.Windows.Forms.Panel pnlConversionPermissions;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor AuditPermissionCheckBox;
        private System.Windows.Forms.Panel pnlAuditPermission;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private TextEditor tbEmail;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBlocked;
    }
}
