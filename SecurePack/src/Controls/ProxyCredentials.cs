/*
 * Edits whether a proxy needs a login and with which user name and password, exchanged as a
 * ProxyCredentialsConfig through _Credentials. The getter always builds a new object from the
 * current fields. The setter fills the fields and re-applies the enabled state, which the check
 * box also does on every change. ValidateForm is the only check: a user name is required while
 * login is on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    /// <summary>
    /// User name and password of a custom proxy server.
    /// </summary>
    public class ProxyCredentials : UserControl
    {
        private CheckEditor chkUseCredentials;
        private TextEditor tbUserName;
        private TextEditor tbPassword;

        public ProxyCredentials()
        {
            InitializeComponent();
            // Matches the text boxes to the check box's initial value before any config is set.
            SetEnabled();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ProxyCredentialsConfig _Credentials
        {
            get
            {
                return new ProxyCredentialsConfig
                {
                    UseCredentials = chkUseCredentials.Value,
                    UserName = tbUserName.Value,
                    Password = tbPassword.Value
                };
            }
            set
            {
                // No stored credentials means none are used.
                ProxyCredentialsConfig credentials = value ?? new ProxyCredentialsConfig();
                chkUseCredentials.Value = credentials.UseCredentials;
                tbUserName.Value = credentials.UserName;
                tbPassword.Value = credentials.Password;
                SetEnabled();
            }
        }

        /// <summary>
        /// Credentials that are used need a user name.
        /// </summary>
        public bool ValidateForm()
        {
            if (chkUseCredentials.Value && string.IsNullOrEmpty(tbUserName.Value))
            {
                MessageBox.Show("Nebylo zadáno uživatelské jméno pro proxy server.", "Nastavení připojení",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void SetEnabled()
        {
            // User name and password are editable only while login is on; their contents stay when
            // disabled and are still returned by the getter.
            tbUserName.Enabled = tbPassword.Enabled = chkUseCredentials.Value;
        }

        private void chkUseCredentials_CheckStateChanged(object sender, EventArgs e)
        {
            SetEnabled();
        }

        private void InitializeComponent()
        {
            this.chkUseCredentials = new CheckEditor();
            this.tbUserName = new TextEditor();
            this.tbPassword = new TextEditor();
            this.SuspendLayout();
            // 
            // chkUseCredentials
            // 
            this.chkUseCredentials.BackColor = System.Drawing.Color.Transparent;
            this.chkUseCredentials.ControlHeight = 21;
            this.chkUseCredentials.ControlWidth = 300;
            this.chkUseCredentials.LabelText = "Proxy server vyžaduje přihlášení";
            this.chkUseCredentials.Location = new System.Drawing.Point(3, 3);
            this.chkUseCredentials.Name = "chkUseCredentials";
            this.chkUseCredentials.Size = new System.Drawing.Size(300, 21);
            this.chkUseCredentials.TabIndex = 0;
            this.chkUseCredentials.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkUseCredentials_CheckStateChanged);
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.Color.Transparent;
            this.tbUserName.ControlHeight = 26;
            this.tbUserName.ControlWidth = 370;
            this.tbUserName.LabelText = "Uživatelské jméno:";
            this.tbUserName.LabelWidth = 120;
            this.tbUserName.Location = new System.Drawing.Point(3, 32);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.PasswordChar = '\0';
            this.tbUserName.Size = new System.Drawing.Size(370, 26);
            this.tbUserName.TabIndex = 1;
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.Transparent;
            this.tbPassword.ControlHeight = 26;
            this.tbPassword.ControlWidth = 370;
            this.tbPassword.LabelText = "Heslo:";
            this.tbPassword.LabelWidth = 120;
            this.tbPassword.Location = new System.Drawing.Point(3, 64);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(370, 26);
            this.tbPassword.TabIndex = 2;
            // 
            // ProxyCredentials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkUseCredentials);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.tbPassword);
            this.Name = "ProxyCredentials";
            this.Size = new System.Drawing.Size(381, 134);
            this.ResumeLayout(false);
        }
    }
}
