/*
 * Edits the connection settings for a SQL Server database: server, authentication mode, user name,
 * password and database name. It can test those settings, export them to a file or import them
 * from one, and fill the database drop-down from the server's own list. Index 0 of the
 * authentication combo means Windows and index 1 means SQL Server. The constructor sets that
 * order, and every method here reads or writes SelectedIndex rather than the bound value. Editing
 * the server text re-checks the test button, and switching authentication enables or disables the
 * credential fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBSqlLibrary;
using SecurePackCommon.Logging;

namespace SecurePack.Controls
{
    public partial class SettingsSqlServerPanel : UserControl
    {
        #region (class) ListItem
        /// <summary>
        /// Item bound to the authentication combo; the constructor sets DisplayMember "Text" and
        /// ValueMember "Value", so these property names must stay in step with those strings.
        /// </summary>
        public class ListItem
        {
            private string value;
            private string text;

            public ListItem(string text, string value)
            {
                this.text = text;
                this.value = value;
            }

            public string Value { get { return value; } }

            public string Text { get { return text; } }
        }
        #endregion

        #region (constructor) SettingsSqlServerPanel
        public SettingsSqlServerPanel()
        {
            InitializeComponent();

            // Order matters: Windows must be added first (index 0) and SQL second (index 1),
            // because the other methods map authentication by index.
            List<ListItem> authenticationTypes = new List<ListItem>();
            authenticationTypes.Add(new ListItem("Windows Autentifikace", "WINDOWS"));
            authenticationTypes.Add(new ListItem("SQL Server Autentifikace", "SQL"));

            this.ddlAuthentication.DisplayMember = "Text";
            this.ddlAuthentication.ValueMember = "Value";
            this.ddlAuthentication.DataSource = authenticationTypes;
            this.ddlAuthentication.SelectedIndex = 0;
            // Sets the test button's starting state from the current server text.
            this.SetTestButtonEnabled();
        }
        #endregion

        #region (method) _SetValues
        public void _SetValues(string server, bool windowsauthentication,
            string username, string password, String databasename)
        {
            this.tbServer.Value = server;
            // true selects index 0 (Windows) and false selects index 1 (SQL); user name and
            // password are stored whatever the mode.
            this.ddlAuthentication.SelectedIndex = windowsauthentication ? 0 : 1;
            this.tbUserName.Value = username;
            this.tbPassword.Value = password;
            this.ceDatabaseName.Value_text = databasename;
        }
        #endregion

        #region (method) _GetValues
        public void _GetValues(out string server, out bool windowsauthentication,
            out string username, out string password, out String databasename)
        {
            // All text is trimmed. In Windows mode the user name and password come back null even
            // if text was typed, e.g. index 0 with user "sa" gives username null.
            server = this.tbServer.Value.Trim();
            windowsauthentication = this.ddlAuthentication.SelectedIndex == 0;
            username = !windowsauthentication ? this.tbUserName.Value.Trim() : null;
            password = !windowsauthentication ? this.tbPassword.Value.Trim() : null;
            databasename = this.ceDatabaseName.Value_text.Trim();
        }
        #endregion

        #region (method) _TestConnection
        public bool _TestConnection()
        {
            string server, username, password, databasename;
            bool windowsauthentication;
            _GetValues(out server, out windowsauthentication, out username, out password, out databasename);

            string errorStr;
            // On failure, errorStr is added to the message shown below, and the method returns
            // false.
            bool passed = DBOperations.SetAndTestConnection(server, windowsauthentication, username, password, databasename, out errorStr);
            if (!passed)
            {
                MessageBox.Show(this, "Problém v navázání spojení s databází. " + errorStr, "Spojení s databází", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return passed;
        }
        #endregion

        #region (event handler) btTestConnection_Click
        private void btTestConnection_Click(object sender, EventArgs e)
        {
            // Only success needs a message here, because _TestConnection has already shown the
            // error box on failure.
            if (_TestConnection())
            {
                MessageBox.Show(this, "Test připojení proběhl úspěšně.", "Spojení s databází", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region (private method) ddlAuthentication_ValueChanged
        private void ddlAuthentication_ValueChanged(object sender, EventArgs e)
        {
            // Credential fields are enabled only for index 1 (SQL Server authentication).
            SqlAuthenticationEnabled(this.ddlAuthentication.SelectedIndex == 1);
        }
        #endregion

        #region (private method) SqlAuthenticationEnabled
        private void SqlAuthenticationEnabled(bool enabled)
        {
            this.tbUserName.Enabled = enabled;
            this.tbPassword.Enabled = enabled;
        }
        #endregion

        #region (private method) SetTestButtonEnabled
        /// <summary>
        /// Testing button enabled if server name is specified
        /// </summary>
        private void SetTestButtonEnabled()
        {
            // Trimming means a server text of only spaces, e.g. "  ", still leaves the button
            // disabled.
            this.btTestConnection.Enabled = !String.IsNullOrEmpty(this.tbServer.Value.Trim());
        }
        #endregion

        #region (method) SetReadOnly
        /// <summary>
        /// Leaving read-only mode sets every listed control enabled without re-checking the
        /// authentication mode or the server text.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            this.tbServer.Enabled = !readOnly;
            this.ddlAuthentication.Enabled = !readOnly;
            this.tbUserName.Enabled = !readOnly;
            this.tbPassword.Enabled = !readOnly;
            this.ceDatabaseName.Enabled = !readOnly;
            this.lbAuthentification.Enabled = !readOnly;
            this.ubImport.Enabled = !readOnly;
            this.ubExport.Enabled = !readOnly;
            this.btTestConnection.Enabled = !readOnly;
        }
        #endregion

        #region (event handler) tbServer_ValueChanged
        private void tbServer_ValueChanged(object sender, EventArgs e)
        {
            SetTestButtonEnabled();
        }
        #endregion

        #region (event handler) btExport_Click
        private void btExport_Click(object sender, EventArgs e)
        {
            if (this.sfdExport.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Uses the same mapping as _GetValues: values are trimmed and credentials are
                    // null under Windows authentication.
                    MigrateSqlSettings exportSettings = new MigrateSqlSettings()
                    {
                        Server = this.tbServer.Value.Trim(),
                        WindowsAuthentication = this.ddlAuthentication.SelectedIndex == 0,
                        UserName = this.ddlAuthentication.SelectedIndex == 0 ? null : this.tbUserName.Value.Trim(),
                        Password = this.ddlAuthentication.SelectedIndex == 0 ? null : this.tbPassword.Value.Trim(),
                        DatabaseName = this.ceDatabaseName.Value_text.Trim()
                    };

                    // Any exception from building or saving the settings is caught below and shown
                    // with its message.
                    exportSettings.Save(this.sfdExport.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Export nastavení se nezdařil. " + ex.Message, "Export nastavení", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region (event handler) ubInport_Click
        private void ubInport_Click(object sender, EventArgs e)
        {
            if (this.ofdImport.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Any exception while loading or applying the settings is caught and discarded
                    // with no message, and fields already assigned before the failure keep their
                    // new values.
                    MigrateSqlSettings importSettings = MigrateSqlSettings.Load(this.ofdImport.FileName);

                    // The authentication index is set before the credential values are written, so
                    // ValueChanged updates their enabled state first.
                    this.ddlAuthentication.SelectedIndex = importSettings.WindowsAuthentication ? 0 : 1;
                    this.tbServer.Value = importSettings.Server;
                    this.tbUserName.Value = importSettings.UserName;
                    this.tbPassword.Value = importSettings.Password;
                    this.ceDatabaseName.Value_text = importSettings.DatabaseName;
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region (private method) GetDatabasesFromSQLServer
        /// <summary>
        /// Builds a connection string with no database named and opens it. It then reads the
        /// "Databases" schema collection and returns the database_name of each row. Null arguments
        /// become empty strings.
        /// </summary>
        private List<string> GetDatabasesFromSQLServer(string Server, bool WindowsAuth, string UserName, string passwd)
        {
            List<string> retVal = new List<string>();

            SqlConnectionStringBuilder conStr = new SqlConnectionStringBuilder();
            conStr.DataSource = Server ?? String.Empty;

            if (WindowsAuth)
            {
                // With integrated security, the user name and password are not placed in the
                // connection string.
                conStr.IntegratedSecurity = true;
            }
            else
            {
                conStr.UserID = UserName ?? String.Empty;
                conStr.Password = passwd ?? String.Empty;
            }

            using (SqlConnection con = new SqlConnection(conStr.ConnectionString))
            {
                con.Open();

                DataTable dt = con.GetSchema("Databases");
                // The schema table has already been read, so the connection can be closed before
                // the rows are copied.
                con.Close();

                foreach (DataRow row in dt.Rows)
                {
                    retVal.Add(row["database_name"].ToString());
                }
            }

            return retVal;
        }
        #endregion

        #region (private method) comboEditor1_BeforeDropDown
        /// <summary>
        /// Reloads the database list every time the drop-down opens. It passes the raw, untrimmed
        /// field values, and it does not cancel the drop-down.
        /// </summary>
        private void comboEditor1_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                List<string> DatyabseList = GetDatabasesFromSQLServer(this.tbServer.Value, this.ddlAuthentication.SelectedIndex == 0, this.tbUserName.Value, this.tbPassword.Value);
                this.ceDatabaseName._SetCustomDataSource(DatyabseList, false);
            }
            catch (SqlException SqlExc)
            {
                // Only SqlException is caught and logged; the drop-down then opens with whatever
                // list it already had. Other exceptions are not caught here.
                Log.Error(SqlExc);
            }
        }
        #endregion
    }
}
