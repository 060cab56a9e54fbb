namespace SecurePack.Controls.Settings
{
    partial class MailServerTabPanel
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
            this.tbSMTPServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.tbSender = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.btnTestMail = new Infragistics.Win.Misc.UltraButton();
            this.tbBody = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulSubject = new Infragistics.Win.Misc.UltraLabel();
            this.ulBody = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tbSMTPServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubject)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(3, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(107, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "SMTP server:";
            // 
            // tbSMTPServer
            // 
            this.tbSMTPServer.Location = new System.Drawing.Point(116, 8);
            this.tbSMTPServer.Name = "tbSMTPServer";
            this.tbSMTPServer.Size = new System.Drawing.Size(294, 21);
            this.tbSMTPServer.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(416, 11);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(33, 16);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "port:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(3, 36);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(107, 17);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "login:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(3, 60);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(107, 15);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "heslo:";
            // 
            // tbLogin
            // 
            this.tbLogin.Location = new System.Drawing.Point(116, 32);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(151, 21);
            this.tbLogin.TabIndex = 6;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(116, 56);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(151, 21);
            this.tbPassword.TabIndex = 7;
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraPanel1.Appearance = appearance1;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tbSender);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbPort);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbPassword);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbSMTPServer);
            this.ultraPanel1.ClientArea.Controls.Add(this.tbLogin);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 37);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(508, 113);
            this.ultraPanel1.TabIndex = 8;
            // 
            // tbSender
            // 
            this.tbSender.Location = new System.Drawing.Point(116, 81);
            this.tbSender.Name = "tbSender";
            this.tbSender.Size = new System.Drawing.Size(151, 21);
            this.tbSender.TabIndex = 10;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(3, 85);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(107, 15);
            this.ultraLabel6.TabIndex = 9;
            this.ultraLabel6.Text = "email odesilatele:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(447, 8);
            this.tbPort.MaxValue = 99999;
            this.tbPort.MinValue = 0;
            this.tbPort.Name = "tbPort";
            this.tbPort.Nullable = true;
            this.tbPort.NullText = "25";
            this.tbPort.PromptChar = ' ';
            this.tbPort.Size = new System.Drawing.Size(57, 21);
            this.tbPort.TabIndex = 8;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(7, 15);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(137, 16);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "Nastavení SMTP serveru:";
            // 
            // btnTestMail
            // 
            this.btnTestMail.Location = new System.Drawing.Point(3, 156);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(137, 23);
            this.btnTestMail.TabIndex = 10;
            this.btnTestMail.Text = "Poslat zkušební mail ...";
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // tbBody
            // 
            this.tbBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBody.Location = new System.Drawing.Point(116, 32);
            this.tbBody.Multiline = true;
            this.tbBody.Name = "tbBody";
            this.tbBody.Size = new System.Drawing.Size(386, 131);
            this.tbBody.TabIndex = 11;
            // 
            // tbSubject
            // 
            this.tbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubject.Location = new System.Drawing.Point(116, 8);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(386, 21);
            this.tbSubject.TabIndex = 12;
            // 
            // ulSubject
            // 
            this.ulSubject.Location = new System.Drawing.Point(3, 12);
            this.ulSubject.Name = "ulSubject";
            this.ulSubject.Size = new System.Drawing.Size(107, 15);
            this.ulSubject.TabIndex = 13;
            this.ulSubject.Text = "předmět:";
            // 
            // ulBody
            // 
            this.ulBody.Location = new System.Drawing.Point(3, 35);
            this.ulBody.Name = "ulBody";
            this.ulBody.Size = new System.Drawing.Size(107, 15);
            this.ulBody.TabIndex = 14;
            this.ulBody.Text = "tělo:";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.SteelBlue;
            this.ultraPanel2.Appearance = appearance2;
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.tbBody);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulSubject);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulBody);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSubject);
            this.ultraPanel2.Location = new System.Drawing.Point(3, 207);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(508, 169);
            this.ultraPanel2.TabIndex = 15;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(3, 185);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(296, 16);
            this.ultraLabel7.TabIndex = 16;
            this.ultraLabel7.Text = "Email pro zadání dokumentů k podpisu:";
            // 
            // MailServerTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.btnTestMail);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "MailServerTabPanel";
            this.Size = new System.Drawing.Size(517, 380);
            ((System.ComponentModel.ISupportInitialize)(this.tbSMTPServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubject)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSMTPServer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLogin;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPassword;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPort;
        private Infragistics.Win.Misc.UltraButton btnTestMail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSender;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBody;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubject;
        private Infragistics.Win.Misc.UltraLabel ulSubject;
        private Infragistics.Win.Misc.UltraLabel ulBody;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    }
}
