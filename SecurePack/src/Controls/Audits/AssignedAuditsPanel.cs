/*
 * Lists every file of the audits assigned to the logged-in user in one grid and acts on the active
 * row's file through a context menu. FillGridWithAssignedAudits flattens the audits into
 * AssignedFileRow objects that hold the AuditFile itself, and GetActiveFile reads it back from the
 * active row. Open and save both go through WriteFile, and signing refills the grid once it
 * succeeds. Row activation is passed on through RowSelected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SecurePack.Logic;
using static SecurePack.Logic.Audit;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// The files of the audits assigned to the logged-in user, one row a file; a file is signed,
    /// opened or saved from its context menu.
    /// </summary>
    public class AssignedAuditsPanel : UserControl
    {
        /// <summary>
        /// One grid row; the file itself is a field, so the grid shows no column for it.
        /// </summary>
        private class AssignedFileRow
        {
            public AuditFile File;
            public string Title { get; set; }
            public string CreatorFullName { get; set; }
            public string FileName { get; set; }
            public DateTime? SigningDate { get; set; }
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private ContextMenuStrip cmsAuditFile;
        private ToolStripMenuItem tsmiSignFile;
        private ToolStripMenuItem tsmiOpenFile;
        private ToolStripMenuItem tsmiSaveFile;

        public event EventHandler RowSelected;

        public AssignedAuditsPanel()
        {
            InitializeComponent();
        }

        public void FillGridWithAssignedAudits()
        {
            // Audits come newest first, and each adds one row per file in the order of its
            // AuditFiles. SigningTime is converted to local time, and an unsigned file keeps a
            // null date.
            ultraGrid1.DataSource = AuditsOperations.GetAuditsAssignedToUser(new Guid(SMainForm._Instance._LoggedUser.UserGuid))
                .OrderByDescending(a => a.CreationDate)
                .SelectMany(a => a.AuditFiles.Select(f => new AssignedFileRow
                {
                    File = f,
                    Title = a.Title,
                    CreatorFullName = a.CreatorFullName,
                    FileName = f.Name + f.Extension,
                    SigningDate = f.SigningTime == null ? null : (DateTime?)f.SigningTime.Value.ToLocalTime()
                }))
                .ToList();
        }

        public bool IsFileRowActive()
        {
            // Guards the cast in GetActiveFile; callers outside the context menu should check it
            // first.
            return ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.ListObject is AssignedFileRow;
        }

        private AuditFile GetActiveFile()
        {
            // Throws if no row is active or if the active row is not a file row.
            return ((AssignedFileRow)ultraGrid1.ActiveRow.ListObject).File;
        }

        public void ProcessSaveActiveFile()
        {
            AuditFile file = GetActiveFile();
            using (var saveFileDialog = new SaveFileDialog())
            {
                // Limits the dialog to the file's own extension; with an Extension of ".pdf" the
                // filter becomes ".pdf|*.pdf".
                saveFileDialog.Filter = String.Format("{0}|*{0}", file.Extension);
                saveFileDialog.FileName = file.Name;
                saveFileDialog.Title = "Uložení souboru: " + file.Name + file.Extension;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    WriteFile(file, saveFileDialog.FileName);
                }
            }
        }

        public void ProcessOpenActiveFile()
        {
            AuditFile file = GetActiveFile();
            // The temporary copy is named after the file, so opening another file with the same
            // name overwrites it.
            string fileSavePath = Path.Combine(Path.GetTempPath(), file.Name + file.Extension);
            if (WriteFile(file, fileSavePath))
            {
                // Starts the program the system associates with the file's extension.
                System.Diagnostics.Process.Start(fileSavePath);
            }
        }

        private static bool WriteFile(AuditFile file, string path)
        {
            try
            {
                // Writes the file's current content. An IOException is reported to the user and
                // yields false, so callers skip their follow-up step.
                File.WriteAllBytes(path, file.GetCurrentContent());
                return true;
            }
            catch (IOException)
            {
                MessageBox.Show("Soubor se nepodařilo uložit.", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        private void ProcessSignActiveFile()
        {
            AuditFile file = GetActiveFile();
            // Refilling the grid after a successful signing brings in the new signing date.
            file.SigningSuccessfullyCompleted += (s, e) => FillGridWithAssignedAudits();
            file.StartProcessOfSigning(null);
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            if (RowSelected != null)
                RowSelected(this, EventArgs.Empty);
        }

        private void cmsAuditFile_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the menu unless a file row is active, so the menu items never run without a
            // file.
            e.Cancel = !IsFileRowActive();
        }

        private void cmsAuditFile_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is hidden before the chosen action, since each action may open a dialog or
            // another window.
            cmsAuditFile.Hide();
            if (e.ClickedItem == tsmiSignFile)
                ProcessSignActiveFile();
            else if (e.ClickedItem == tsmiOpenFile)
                ProcessOpenActiveFile();
            else if (e.ClickedItem == tsmiSaveFile)
                ProcessSaveActiveFile();
        }

        private void InitializeComponent()
        {
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsAuditFile = new System.Windows.Forms.ContextMenuStrip();
            this.tsmiSignFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.cmsAuditFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.ContextMenuStrip = this.cmsAuditFile;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            // 
            // cmsAuditFile
            // 
            this.cmsAuditFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSignFile,
            this.tsmiOpenFile,
            this.tsmiSaveFile});
            this.cmsAuditFile.Name = "cmsAuditFile";
            this.cmsAuditFile.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAuditFile_Opening);
            this.cmsAuditFile.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAuditFile_ItemClicked);
            // 
            // tsmiSignFile
            // 
            this.tsmiSignFile.Name = "tsmiSignFile";
            this.tsmiSignFile.Text = "Podepsat soubor";
            // 
            // tsmiOpenFile
            // 
            this.tsmiOpenFile.Name = "tsmiOpenFile";
            this.tsmiOpenFile.Text = "Otevřít soubor";
            // 
            // tsmiSaveFile
            // 
            this.tsmiSaveFile.Name = "tsmiSaveFile";
            this.tsmiSaveFile.Text = "Uložit soubor";
            // 
            // AssignedAuditsPanel
            // 
            this.Controls.Add(this.ultraGrid1);
            this.Name = "AssignedAuditsPanel";
            this.Size = new System.Drawing.Size(685, 516);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.cmsAuditFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
