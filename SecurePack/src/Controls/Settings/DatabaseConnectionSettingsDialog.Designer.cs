namespace SecurePack.Controls.Settings
{
    partial class DatabaseConnectionSettingsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SettingsSqlServerPanel SqlServerSettings;
        private Infragistics.Win.Misc.UltraButton saveSettingsButton;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SqlServerSettings = new SecurePack.Controls.SettingsSqlServerPanel();
            this.saveSettingsButton = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // SqlServerSettings
            // 
            this.SqlServerSettings._VisiblebtnExportSettings = true;
            this.SqlServerSettings._VisiblebtnImportSettings = true;
            this.SqlServerSettings.Location = new System.Drawing.Point(12, 12);
            this.SqlServerSettings.Margin = new System.Windows.Forms.Padding(4);
            this.SqlServerSettings.Name = "SqlServerSettings";
            this.SqlServerSettings.Size = new System.Drawing.Size(619, 365);
            this.SqlServerSettings.TabIndex = 0;
            // 
            // saveSettingsButton
            // 
            this.saveSettingsButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.saveSettingsButton.Location = new System.Drawing.Point(489, 384);
            this.saveSettingsButton.Name = "saveSettingsButton";
            this.saveSettingsButton.Size = new System.Drawing.Size(96, 23);
            this.saveSettingsButton.TabIndex = 1;
            this.saveSettingsButton.Text = "Uložit";
            this.saveSettingsButton.Click += new System.EventHandler(this.SaveSettingsButton_Click);
            // 
            // DatabaseConnectionSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.saveSettingsButton;
            this.ClientSize = new System.Drawing.Size(641, 419);
            this.ControlBox = false;
            this.Controls.Add(this.saveSettingsButton);
            this.Controls.Add(this.SqlServerSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseConnectionSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Připojení k databázi";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
