/*
 * Works on the logged-in user's groups through UserGroupsOperations, with the owner given by the
 * UserGuid from SMainForm. On load, every user is listed once in clbMembers in the order of
 * m_Users, and that shared index order ties each check box to its user in both directions.
 * Selecting a group fills the name box and ticks its members. Add, rename and delete are written
 * at once and the list is reloaded, while membership is stored only when btnSaveMembers is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SecurePack.Logic;

namespace SecurePack.Controls.Forms
{
    /// <summary>
    /// The logged-in user's groups of users: add, rename, delete, and choose the members.
    /// </summary>
    public class UserGroupsForm : SForm
    {
        /// <summary>
        /// Same order as the clbMembers items, so index i means the same user in both.
        /// </summary>
        private User[] m_Users;
        private ListBox lbGroups;
        private TextEditor tbGroupName;
        private UltraButton2 btnAdd;
        private UltraButton2 btnRename;
        private UltraButton2 btnDelete;
        private CheckedListBox clbMembers;
        private UltraButton2 btnSaveMembers;
        private UltraButton2 btnClose;

        public UserGroupsForm()
        {
            InitializeComponent();
        }

        private string OwnerGuid
        {
            get { return SMainForm._Instance._LoggedUser.UserGuid; }
        }

        private KeyValuePair<int, string>? SelectedGroup
        {
            // The items are the pairs bound in LoadGroups: Key is the group id passed to the
            // operations, and Value is the displayed name (DisplayMember "Value").
            get { return lbGroups.SelectedItem == null ? (KeyValuePair<int, string>?)null : (KeyValuePair<int, string>)lbGroups.SelectedItem; }
        }

        private void LoadGroups()
        {
            lbGroups.DataSource = UserGroupsOperations.GetUserGroups(OwnerGuid).ToList();
        }

        private void UserGroupsForm_Load(object sender, EventArgs e)
        {
            m_Users = UsersOperations.GetUsers();
            clbMembers.Items.AddRange(m_Users.Select(u => u.FullName + " (" + u.Login + ")").ToArray());
            LoadGroups();
        }

        private void lbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedGroup == null)
                return;
            tbGroupName.Value = SelectedGroup.Value.Value;
            // Every user is either ticked or unticked, so no ticks from the previously selected
            // group are left behind.
            HashSet<string> members = new HashSet<string>(UserGroupsOperations.GetUsersInGroup(SelectedGroup.Value.Key).Select(u => u.UserGuid));
            for (int i = 0; i < m_Users.Length; i++)
            {
                clbMembers.SetItemChecked(i, members.Contains(m_Users[i].UserGuid));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A null result from CreateGroup is reported as a duplicate name; the list is reloaded
            // either way.
            if (UserGroupsOperations.CreateGroup(OwnerGuid, tbGroupName.Value) == null)
                MessageBox.Show("Skupina s tímto názvem již existuje.", "Skupiny uživatelů", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            LoadGroups();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (SelectedGroup == null)
                return;
            if (!UserGroupsOperations.UpdateGroup(OwnerGuid, SelectedGroup.Value.Key, tbGroupName.Value))
                MessageBox.Show("Skupina s tímto názvem již existuje.", "Skupiny uživatelů", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            LoadGroups();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedGroup == null)
                return;
            UserGroupsOperations.DeleteGroup(SelectedGroup.Value.Key);
            LoadGroups();
        }

        private void btnSaveMembers_Click(object sender, EventArgs e)
        {
            if (SelectedGroup == null)
                return;
            // Checked indices map back through m_Users, and the whole ticked set is passed, not
            // just the changes.
            UserGroupsOperations.SaveUsersToGroup(clbMembers.CheckedIndices.Cast<int>().Select(i => m_Users[i]).ToList(), SelectedGroup.Value.Key);
        }

        private void InitializeComponent()
        {
            this.lbGroups = new System.Windows.Forms.ListBox();
            this.tbGroupName = new TextEditor();
            this.btnAdd = new UltraButton2();
            this.btnRename = new UltraButton2();
            this.btnDelete = new UltraButton2();
            this.clbMembers = new System.Windows.Forms.CheckedListBox();
            this.btnSaveMembers = new UltraButton2();
            this.btnClose = new UltraButton2();
            this.SuspendLayout();
            // 
            // lbGroups
            // 
            this.lbGroups.DisplayMember = "Value";
            this.lbGroups.Location = new System.Drawing.Point(12, 12);
            this.lbGroups.Name = "lbGroups";
            this.lbGroups.Size = new System.Drawing.Size(220, 200);
            this.lbGroups.TabIndex = 0;
            this.lbGroups.SelectedIndexChanged += new System.EventHandler(this.lbGroups_SelectedIndexChanged);
            // 
            // tbGroupName
            // 
            this.tbGroupName.BackColor = System.Drawing.Color.Transparent;
            this.tbGroupName.ControlHeight = 26;
            this.tbGroupName.ControlWidth = 220;
            this.tbGroupName.LabelText = "Název:";
            this.tbGroupName.LabelWidth = 50;
            this.tbGroupName.Location = new System.Drawing.Point(12, 218);
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.PasswordChar = '\0';
            this.tbGroupName.Size = new System.Drawing.Size(220, 26);
            this.tbGroupName.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 250);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 30);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Přidat";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(87, 250);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(70, 30);
            this.btnRename.TabIndex = 3;
            this.btnRename.Text = "Přejmenovat";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(162, 250);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 30);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Smazat";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // clbMembers
            // 
            this.clbMembers.CheckOnClick = true;
            this.clbMembers.Location = new System.Drawing.Point(244, 12);
            this.clbMembers.Name = "clbMembers";
            this.clbMembers.Size = new System.Drawing.Size(260, 232);
            this.clbMembers.TabIndex = 5;
            // 
            // btnSaveMembers
            // 
            this.btnSaveMembers.Location = new System.Drawing.Point(244, 250);
            this.btnSaveMembers.Name = "btnSaveMembers";
            this.btnSaveMembers.Size = new System.Drawing.Size(120, 30);
            this.btnSaveMembers.TabIndex = 6;
            this.btnSaveMembers.Text = "Uložit členy";
            this.btnSaveMembers.Click += new System.EventHandler(this.btnSaveMembers_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(419, 286);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Zavřít";
            // 
            // UserGroupsForm
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(516, 328);
            this.Controls.Add(this.lbGroups);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.clbMembers);
            this.Controls.Add(this.btnSaveMembers);
            this.Controls.Add(this.btnClose);
            this.Name = "UserGroupsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Skupiny uživatelů";
            this.Load += new System.EventHandler(this.UserGroupsForm_Load);
            this.ResumeLayout(false);
        }
    }
}
