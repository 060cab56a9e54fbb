using System;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using System.Windows.Forms;
using SecurePack.Logic;

namespace SecurePack.Controls.Forms
{
    public partial class UsersDlg : SForm
    {
        /// <summary>
        /// Lists every account in a grid; editing the signed-in account reloads the shared
        /// logged-in user.
        /// </summary>
        public UsersDlg()
        {
            InitializeComponent();
            PopulateUsersGrid();
        }

        private void PopulateUsersGrid()
        {
            List<User> users = UsersOperations.GetUsers().ToList<User>();
            usersGrid.DataSource = users;
        }

        private void NewUserBtn_Click(object sender, EventArgs e)
        {
            User user = new User();
            NewUserForm dlg = new NewUserForm(out user, false);
            dlg.ShowDialog();

            // Only OK adds the user; any other close discards it.
            if (dlg.DialogResult == DialogResult.OK)
            {
                UsersOperations.AddUser(user);
                PopulateUsersGrid();
            }
        }

        /// <summary>
        /// Vraci jestli je nektery ze zaznamu v seznamu vybran.
        /// </summary>
        private bool UserSelected()
        {
            return usersGrid.Selected.Rows.Count > 0;
        }

        private void EditUserBtn_Click(object sender, EventArgs e)
        {
            string userGuid = GetSelectedUserGuid();
            if (userGuid == null)
            {
                return;
            }

            User user = UsersOperations.FindUserByGuid(userGuid);
            User editedUser;

            NewUserForm dlg = new NewUserForm(out editedUser, user);
            dlg.ShowDialog();

            if (dlg.DialogResult == DialogResult.OK)
            {
                UsersOperations.UpdateUser(editedUser);
                // Saving happens before the logged-in check, and only success shows a message; a
                // failed save stays silent but the grid still refreshes.
                bool result = SMainForm._Instance._ConfigGlobal.Save();

                // pokud uživatel upraví své vlastní údaje, je nutné načíst je znova do _LoggedUser
                if (SMainForm._Instance._LoggedUser.UserGuid == editedUser.UserGuid)
                {
                    // Reload by login so the session holds the stored record, not the dialog's
                    // copy.
                    SMainForm._Instance._LoggedUser = UsersOperations.GetUser(editedUser.Login);
                }


                if (result)
                {
                    MessageBox.Show("Uživatelský účet '" + editedUser.Login + "' byl úspěšně aktualizován.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                PopulateUsersGrid();
            }
        }

        /// <summary>
        /// Vrací guid vybraneho uzivatele.
        /// </summary>
        private string GetSelectedUserGuid()
        {
            // Reads the hidden UserGuid column of the first selected row; null when nothing is
            // selected.
            return UserSelected() ? usersGrid.Selected.Rows[0].Cells["UserGuid"].Value.ToString() : null;
        }

        private void usersGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Edit stays enabled only while a row is selected, matching the null check in the
            // click handler.
            if (GetSelectedUserGuid() != null)
            {
                editUserBtn.Enabled = true;
            }
            else
            {
                editUserBtn.Enabled = false;
            }
        }
    }
}
