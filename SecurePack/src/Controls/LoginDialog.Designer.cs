using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace SecurePack.Controls
{
    public partial class LoginDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TextEditor tbPassword;
        private Infragistics.Win.Misc.UltraLabel lblForgottenPassword;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbxHelp;
        private Infragistics.Win.Misc.UltraPanel pnlButtonsPanel;
        private Infragistics.Win.Misc.UltraLabel lblVisualDelimiter;
        private UltraButton2 btnLogin;
        private System.Windows.Forms.Timer NewAccountWizardTimer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutoLogging;
        public Infragistics.Win.UltraWinEditors.UltraPictureBox pbDialogLogo;
        private TextEditor tbLogin;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginDialog));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tbPassword = new TextEditor();
            this.btnLogin = new UltraButton2();
            this.lblForgottenPassword = new Infragistics.Win.Misc.UltraLabel();
            this.pnlButtonsPanel = new Infragistics.Win.Misc.UltraPanel();
            this.lblVisualDelimiter = new Infragistics.Win.Misc.UltraLabel();
            this.pbxHelp = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.NewAccountWizardTimer = new System.Windows.Forms.Timer(this.components);
            this.chkAutoLogging = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pbDialogLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tbLogin = new TextEditor();
            this.pnlButtonsPanel.ClientArea.SuspendLayout();
            this.pnlButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogging)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassword.BackColor = System.Drawing.Color.Transparent;
            this.tbPassword.ControlHeight = 21;
            this.tbPassword.ControlWidth = 327;
            this.tbPassword.LabelText = "Heslo:";
            this.tbPassword.LabelWidth = 140;
            this.tbPassword.Location = new System.Drawing.Point(12, 142);
            this.tbPassword.MaximumSize = new System.Drawing.Size(5000, 21);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '●';
            this.tbPassword.Size = new System.Drawing.Size(327, 21);
            this.tbPassword.TabIndex = 2;
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnLogin.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.btnLogin.Location = new System.Drawing.Point(162, 8);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ShowFocusRect = false;
            this.btnLogin.Size = new System.Drawing.Size(100, 30);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Přihlásit";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblForgottenPassword
            // 
            this.lblForgottenPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.ForeColor = System.Drawing.Color.Blue;
            this.lblForgottenPassword.Appearance = appearance1;
            this.lblForgottenPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblForgottenPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblForgottenPassword.Location = new System.Drawing.Point(268, 20);
            this.lblForgottenPassword.Name = "lblForgottenPassword";
            this.lblForgottenPassword.Size = new System.Drawing.Size(123, 17);
            this.lblForgottenPassword.TabIndex = 5;
            this.lblForgottenPassword.Text = "Zapomenuté heslo?";
            this.lblForgottenPassword.Click += new System.EventHandler(this.lblForgottenPassword_Click);
            // 
            // pnlButtonsPanel
            // 
            // 
            // pnlButtonsPanel.ClientArea
            // 
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.lblVisualDelimiter);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.pbxHelp);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.btnLogin);
            this.pnlButtonsPanel.ClientArea.Controls.Add(this.lblForgottenPassword);
            this.pnlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsPanel.Location = new System.Drawing.Point(0, 195);
            this.pnlButtonsPanel.Name = "pnlButtonsPanel";
            this.pnlButtonsPanel.Size = new System.Drawing.Size(419, 50);
            this.pnlButtonsPanel.TabIndex = 9;
            // 
            // lblVisualDelimiter
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.lblVisualDelimiter.Appearance = appearance2;
            this.lblVisualDelimiter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVisualDelimiter.Location = new System.Drawing.Point(0, 0);
            this.lblVisualDelimiter.Name = "lblVisualDelimiter";
            this.lblVisualDelimiter.Size = new System.Drawing.Size(419, 1);
            this.lblVisualDelimiter.TabIndex = 8;
            // 
            // pbxHelp
            // 
            this.pbxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxHelp.AutoSize = true;
            this.pbxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pbxHelp.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxHelp.Image = resources.GetObject("pbxHelp.Image");
            this.pbxHelp.Location = new System.Drawing.Point(391, 20);
            this.pbxHelp.Name = "pbxHelp";
            this.pbxHelp.Size = new System.Drawing.Size(16, 16);
            this.pbxHelp.TabIndex = 5;
            this.pbxHelp.Click += new System.EventHandler(this.pbxHelp_Click);
            // 
            // NewAccountWizardTimer
            // 
            this.NewAccountWizardTimer.Interval = 1000;
            this.NewAccountWizardTimer.Tick += new System.EventHandler(this.NewAccountWizardTimer_Tick);
            // 
            // chkAutoLogging
            // 
            this.chkAutoLogging.Location = new System.Drawing.Point(154, 169);
            this.chkAutoLogging.Name = "chkAutoLogging";
            this.chkAutoLogging.Size = new System.Drawing.Size(177, 20);
            this.chkAutoLogging.TabIndex = 3;
            this.chkAutoLogging.Text = "přihlašovat automaticky";
            // 
            // pbDialogLogo
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.pbDialogLogo.Appearance = appearance3;
            this.pbDialogLogo.BackColor = System.Drawing.Color.White;
            this.pbDialogLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbDialogLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbDialogLogo.Location = new System.Drawing.Point(0, 0);
            this.pbDialogLogo.Name = "pbDialogLogo";
            this.pbDialogLogo.Size = new System.Drawing.Size(419, 100);
            this.pbDialogLogo.TabIndex = 10;
            // 
            // tbLogin
            // 
            this.tbLogin.BackColor = System.Drawing.Color.Transparent;
            this.tbLogin.ControlHeight = 21;
            this.tbLogin.ControlWidth = 327;
            this.tbLogin.LabelText = "Přihlašovací jméno:";
            this.tbLogin.LabelWidth = 140;
            this.tbLogin.Location = new System.Drawing.Point(12, 115);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.PasswordChar = '\0';
            this.tbLogin.Size = new System.Drawing.Size(327, 21);
            this.tbLogin.TabIndex = 1;
            // 
            // LoginDialog
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(419, 245);
            this.Controls.Add(this.tbLogin);
            this.Controls.Add(this.chkAutoLogging);
            this.Controls.Add(this.pbDialogLogo);
            this.Controls.Add(this.pnlButtonsPanel);
            this.Controls.Add(this.tbPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(425, 250);
            this.Name = "LoginDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Přihlášení";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginDialog_FormClosing);
            this.Load += new System.EventHandler(this.LoginDialog_Load);
            this.Shown += new System.EventHandler(this.LoginDialog_Shown);
            this.pnlButtonsPanel.ClientArea.ResumeLayout(false);
            this.pnlButtonsPanel.ClientArea.PerformLayout();
            this.pnlButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoLogging)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
