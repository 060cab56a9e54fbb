/*
 * Collects a list of file paths for signing. The add button appends paths picked in a multi-select
 * file dialog, and the remove button drops the selected rows. OK closes the dialog only when at
 * least one path is listed, and the caller reads SelectedFiles after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// Picks the files to be signed in an audit.
    /// </summary>
    public class AddAuditFilesForm : SForm
    {
        private ListBox lbFiles;
        private UltraButton2 btnAdd;
        private UltraButton2 btnRemove;
        private UltraButton2 btnOk;
        private UltraButton2 btnCancel;

        public AddAuditFilesForm()
        {
            InitializeComponent();
        }

        public IEnumerable<string> SelectedFiles
        {
            // Copies the paths into a new list, so later edits to the list box do not change what
            // the caller got.
            get { return lbFiles.Items.Cast<string>().ToList(); }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Title = "Soubory k podpisu" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Paths already listed are skipped, so picking the same file twice keeps a
                    // single row.
                    lbFiles.Items.AddRange(dialog.FileNames.Where(f => !lbFiles.Items.Contains(f)).ToArray());
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Copied to a list first, because removing items while enumerating the live
            // SelectedItems collection would fail.
            foreach (object file in lbFiles.SelectedItems.Cast<object>().ToList())
            {
                lbFiles.Items.Remove(file);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lbFiles.Items.Count == 0)
            {
                MessageBox.Show("Nejsou vybrány žádné soubory.", "Soubory k podpisu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult closes the modal dialog; the empty case returns before this, so
            // the form stays open.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbFiles = new System.Windows.Forms.ListBox();
            this.btnAdd = new UltraButton2();
            this.btnRemove = new UltraButton2();
            this.btnOk = new UltraButton2();
            this.btnCancel = new UltraButton2();
            this.SuspendLayout();
            // 
            // lbFiles
            // 
            this.lbFiles.HorizontalScrollbar = true;
            this.lbFiles.Location = new System.Drawing.Point(12, 12);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbFiles.Size = new System.Drawing.Size(400, 200);
            this.lbFiles.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(418, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 30);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Přidat...";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(418, 48);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 30);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Odebrat";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(327, 222);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(418, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Zrušit";
            // 
            // AddAuditFilesForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 264);
            this.Controls.Add(this.lbFiles);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "AddAuditFilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Soubory k podpisu";
            this.ResumeLayout(false);
        }
    }
}
