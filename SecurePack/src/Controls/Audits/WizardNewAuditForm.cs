/*
 * Builds a new audit from a title, a file list picked in AddAuditFilesForm and a signer list
 * picked in EditAuditUsers. It then stores the audit through AuditsOperations.AddAudit, with the
 * logged-in user as creator. Each picker replaces its list only when closed with OK, and the
 * labels show the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SecurePack.Logic;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// Creates an audit: its title, the files to be signed and the users who sign them.
    /// </summary>
    public class WizardNewAuditForm : SForm
    {
        private List<string> m_Files = new List<string>();
        private List<Guid> m_Users = new List<Guid>();
        private TextEditor tbTitle;
        private UltraButton2 btnFiles;
        private UltraButton2 btnUsers;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.Label lblUsers;
        private UltraButton2 btnOk;
        private UltraButton2 btnCancel;

        public WizardNewAuditForm()
        {
            InitializeComponent();
        }

        private void btnFiles_Click(object sender, EventArgs e)
        {
            using (AddAuditFilesForm dialog = new AddAuditFilesForm())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The file picker starts empty, so the new selection replaces any earlier one
                    // rather than adding to it.
                    m_Files = dialog.SelectedFiles.ToList();
                    lblFiles.Text = "Vybráno souborů: " + m_Files.Count;
                }
            }
        }

        private void btnUsers_Click(object sender, EventArgs e)
        {
            // Passing the current GUIDs keeps the earlier choice checked when the dialog reopens.
            using (EditAuditUsers dialog = new EditAuditUsers(m_Users))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_Users = dialog.GetSelectedUsersGuids().ToList();
                    lblUsers.Text = "Vybráno uživatelů: " + m_Users.Count;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // All three parts are required; a title made only of spaces passes this check.
            if (string.IsNullOrEmpty(tbTitle.Value) || m_Files.Count == 0 || m_Users.Count == 0)
            {
                MessageBox.Show("Zadejte název a vyberte soubory a podepisující uživatele.", "Nové dokumenty k podpisu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The creation time is the local DateTime.Now.
            AuditsOperations.AddAudit(new Guid(SMainForm._Instance._LoggedUser.UserGuid), tbTitle.Value, m_Files.ToArray(), m_Users, DateTime.Now);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tbTitle = new TextEditor();
            this.btnFiles = new UltraButton2();
            this.btnUsers = new UltraButton2();
            this.lblFiles = new System.Windows.Forms.Label();
            this.lblUsers = new System.Windows.Forms.Label();
            this.btnOk = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.SuspendLayout();
            // 
            // tbTitle
            // 
            this.tbTitle.BackColor = System.Drawing.Color.Transparent;
            this.tbTitle.ControlHeight = 26;
            this.tbTitle.ControlWidth = 400;
            this.tbTitle.LabelText = "Název:";
            this.tbTitle.LabelWidth = 60;
            this.tbTitle.Location = new System.Drawing.Point(12, 12);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.PasswordChar = '\0';
            this.tbTitle.Size = new System.Drawing.Size(400, 26);
            this.tbTitle.TabIndex = 0;
            // 
            // btnFiles
            // 
            this.btnFiles.Location = new System.Drawing.Point(12, 48);
            this.btnFiles.Name = "btnFiles";
            this.btnFiles.Size = new System.Drawing.Size(120, 30);
            this.btnFiles.TabIndex = 1;
            this.btnFiles.Text = "Soubory...";
            this.btnFiles.Click += new System.EventHandler(this.btnFiles_Click);
            // 
            // lblFiles
            // 
            this.lblFiles.Location = new System.Drawing.Point(140, 56);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(270, 18);
            this.lblFiles.Text = "Vybráno souborů: 0";
            // 
            // btnUsers
            // 
            this.btnUsers.Location = new System.Drawing.Point(12, 84);
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.Size = new System.Drawing.Size(120, 30);
            this.btnUsers.TabIndex = 2;
            this.btnUsers.Text = "Podepisující...";
            this.btnUsers.Click += new System.EventHandler(this.btnUsers_Click);
            // 
            // lblUsers
            // 
            this.lblUsers.Location = new System.Drawing.Point(140, 92);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(270, 18);
            this.lblUsers.Text = "Vybráno uživatelů: 0";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(236, 126);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Vytvořit";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Zrušit";
            // 
            // WizardNewAuditForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 168);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.btnFiles);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.btnUsers);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "WizardNewAuditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nové dokumenty k podpisu";
            this.ResumeLayout(false);
        }
    }
}
