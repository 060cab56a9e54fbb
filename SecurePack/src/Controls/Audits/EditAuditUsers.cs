/*
 * Lists the users returned by the database in a checked list, checking those whose GUID was passed
 * in, and returns the GUIDs of the checked ones. Items are added in the order of m_Users, so a
 * list index maps straight to a user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DBSqlLibrary;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// Picks the users who are to sign the files of an audit, from the users of the audit
    /// database; the given ones start checked.
    /// </summary>
    public class EditAuditUsers : SForm
    {
        private readonly HashSet<Guid> m_SelectedGuids;
        private List<DBSqlLibrary.DB.User> m_Users;
        private CheckedListBox clbUsers;
        private UltraButton2 btnOk;
        private UltraButton2 btnCancel;

        public EditAuditUsers(IEnumerable<Guid> selectedUsersGuids)
        {
            InitializeComponent();
            // Filled after InitializeComponent but before Load, which reads it to set the initial
            // checks.
            m_SelectedGuids = new HashSet<Guid>(selectedUsersGuids);
        }

        public IEnumerable<Guid> GetSelectedUsersGuids()
        {
            // Needs Load to have run, since m_Users is null before that. Passed GUIDs that match
            // no listed user are not returned.
            return clbUsers.CheckedIndices.Cast<int>().Select(i => new Guid(m_Users[i].UserGuid)).ToList();
        }

        private void EditAuditUsers_Load(object sender, EventArgs e)
        {
            m_Users = DBOperations.GetUsers(true);
            foreach (DBSqlLibrary.DB.User user in m_Users)
            {
                clbUsers.Items.Add(user.FullName + " (" + user.Login + ")", m_SelectedGuids.Contains(new Guid(user.UserGuid)));
            }
        }

        private void InitializeComponent()
        {
            this.clbUsers = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.SuspendLayout();
            // 
            // clbUsers
            // 
            this.clbUsers.CheckOnClick = true;
            this.clbUsers.Location = new System.Drawing.Point(12, 12);
            this.clbUsers.Name = "clbUsers";
            this.clbUsers.Size = new System.Drawing.Size(300, 220);
            this.clbUsers.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(136, 240);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Zrušit";
            // 
            // EditAuditUsers
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 282);
            this.Controls.Add(this.clbUsers);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "EditAuditUsers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Podepisující uživatelé";
            this.Load += new System.EventHandler(this.EditAuditUsers_Load);
            this.ResumeLayout(false);
        }
    }
}
