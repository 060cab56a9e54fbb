/*
 * Modal dialog that edits SQL Server connection settings in an embedded panel, saves them and
 * reports in ConnectionOK whether a test connection succeeded.
 */
using Infragistics.Win.Misc;
using System;
using System.Windows.Forms;

namespace SecurePack.Controls.Settings
{
    public partial class DatabaseConnectionSettingsDialog : SForm
    {
        public bool ConnectionOK = false;
        public DatabaseConnectionSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Settings are saved before the connection test, so they are kept even when the test
        /// fails. The button carries DialogResult.Cancel and is the form's CancelButton, so this
        /// click also closes the dialog. Callers read ConnectionOK rather than the dialog result.
        /// </summary>
        private void SaveSettingsButton_Click(object sender, EventArgs e)
        {
            DBSqlLibrary.ConfigurationLocal clocal = new DBSqlLibrary.ConfigurationLocal();
            string server, userName, password, databaseName;
            bool windowsAuthentication;

            SqlServerSettings._GetValues(out server, out windowsAuthentication, out userName, out password, out databaseName);

            clocal.SqlServer.Server = server;
            clocal.SqlServer.WindowsAuthentication = windowsAuthentication;
            clocal.SqlServer.UserName = userName;
            clocal.SqlServer.Password = password;
            clocal.SqlServer.DatabaseName = databaseName;

            clocal.Save();

            if (SqlServerSettings._TestConnection())
            {
                this.ConnectionOK = true;
            }
            else
            {
                
                this.ConnectionOK = false;
            }
        }

        /// <summary>
        /// Copies an existing configuration into the panel so the user starts from the stored
        /// values.
        /// </summary>
        public void SetConfig(DBSqlLibrary.ConfigurationLocal config)
        {
            SqlServerSettings._SetValues(config.SqlServer.Server, config.SqlServer.WindowsAuthentication, config.SqlServer.UserName, config.SqlServer.Password, config.SqlServer.DatabaseName);
        }


    }
}
