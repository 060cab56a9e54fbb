/*
 * Fills a three-level grid (audits, then the users assigned to each audit, then each user's files)
 * from AuditsOperations, and offers right-click menus that act on the active row. Each data row
 * keeps its domain object in Tag, and InitializeRow, the Get/IsActive helpers and the menu actions
 * all read it back from there. The expanded audit rows are remembered by UniqueID, so a later
 * refill reopens them. Saving writes each file plus its detached signature and timestamp files to
 * a chosen folder. Opening writes a temporary copy and launches it. Deleting an audit or a file is
 * only raised as an event for the host to handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DBSqlLibrary;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using SecurePack.Logic;
using static SecurePack.Logic.Audit;
using SecurePackLibrary;

namespace SecurePack.Controls.Audits {
    public partial class CreatedAuditsPanel: UserControl {
        /// <summary>
        ///     Contains sorted UniqueIDs of expanded Audits. It helps to know which Audits are expanded.
        /// </summary>
        private readonly SortedList<int, byte> expadedAudits = new SortedList<int, byte>();

        /// <summary>
        /// InitializeComponent wires the grid and menu handlers. The ChosenFileClicked subscription
        /// must follow, because ultraGrid1_MouseUp passes the delegate's current value to every
        /// dropdown item it creates.
        /// </summary>
        public CreatedAuditsPanel() {
            InitializeComponent();
            ChosenFileClicked += CreatedAuditsPanel_ChosenFileClicked;
        }

        /// <summary>
        ///     Fills main grid with Audits created by current logged user. Can be called after adding new Audit.
        /// </summary>
        /// <returns>Whether at least one Audit was found.</returns>
        public bool FillGridWithCreatedAudits() {
            bool adminMode = SMainForm._Instance._LoggedUser.Role == User.UserRole.administrator;

            // The sort is deferred, so it runs both in the foreach below and again in the Count()
            // at the end.
            IEnumerable<CreatedAudit> createdAudits = AuditsOperations.GetAuditsCreatedByUser(adminMode
                                                                                                  ? null
                                                                                                  : (Guid?) new Guid(SMainForm._Instance._LoggedUser.UserGuid))
                                                                      .OrderByDescending(a => a.CreationDate);

            dsCreatedAudits.SuspendBindingNotifications();

            dsCreatedAudits.Rows.Clear();

            if (!adminMode) {
                ultraGrid1.DisplayLayout.Bands[0].Columns["CreatorFullName"].Hidden = true;
            }

            foreach (CreatedAudit audit in createdAudits) {
                // The Tag holds the CreatedAudit. InitializeRow, GetActiveAudit, the menus and the
                // expansion tracking all cast it back from here.
                UltraDataRow auditRow = dsCreatedAudits.Rows.Add(false);
                auditRow.Tag = audit;
                auditRow["Title"] = audit.Title;
                auditRow["CreationDate"] = audit.CreationDate;
                auditRow["NumberOfFiles"] = audit.FilesCount;
                auditRow["CreatorFullName"] = audit.CreatorFullName;

                // The child band keys must match the UltraDataSource bands declared in the
                // designer: "AuditAssignees" under the root, and "AuditFiles" under that.
                UltraDataRowsCollection assigneesRows = auditRow.GetChildRows("AuditAssignees");

                foreach (AuditUser assignee in audit.AuditUsers) {
                    UltraDataRow assigneeRow = assigneesRows.Add(false);
                    assigneeRow.Tag = assignee;
                    assigneeRow["FullName"] = assignee.FullName;
                    assigneeRow["Email"] = assignee.Email;
                    assigneeRow["SignaturesSummary"] = CreateSignaturesSummaryString(assignee);

                    UltraDataRowsCollection filesRows = assigneeRow.GetChildRows("AuditFiles");

                    foreach (AuditFile af in assignee.AuditFiles) {
                        UltraDataRow fileRow = filesRows.Add(false);
                        fileRow.Tag = af;
                        fileRow["FileName"] = af.Name + af.Extension;
                        // An unsigned file stays null, which the SigningDate column allows. A
                        // signed file shows its SigningTime converted to local time.
                        fileRow["SigningDate"] = af.SigningTime == null
                                                     ? null
                                                     : (DateTime?) af.SigningTime.Value.ToLocalTime();
                    }
                }
            }

            dsCreatedAudits.ResumeBindingNotifications(true);
            return createdAudits.Count() > 0;
        }

        /// <summary>
        /// Counts the user's files that have a SigningTime and picks the Czech plural to suit. A
        /// count of 1 gives "soubor", 2–4 give "soubory", and 0 or 5 and above give "souborů". For
        /// example, 3 signed files produce "podepsal 3 soubory".
        /// </summary>
        private static string CreateSignaturesSummaryString(AuditUser user) {
            int userCount = user.AuditFiles.Count(af => af.SigningTime != null);

            var summary = new StringBuilder("podepsal " + userCount + " ");
            if (userCount == 0 || userCount >= 5) {
                summary.Append("souborů");
            } else if (userCount >= 2 && userCount <= 4) {
                summary.Append("soubory");
            } else if (userCount == 1) {
                summary.Append("soubor");
            } else {
                throw new Exception("Invalid user count");
            }

            return summary.ToString();
        }

        /// <summary>
        /// SignCheck, LastSigningDate and NoteInserted are grid-only columns with no matching data
        /// source column. They are filled here for each row from the Tag object, by band. Root rows
        /// whose UniqueID is in expadedAudits are re-expanded, so a refill keeps what the user had
        /// open.
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e) {
            // Expand Audits that were expanded before.
            if (e.Row.Band.Index == 0
                && expadedAudits.ContainsKey(((Audit) ((UltraDataRow) e.Row.ListObject).Tag).UniqueID)) {
                e.Row.Expanded = true;
            }

            if (e.Row.Band.Key == "AuditInfo") {
                var audit = (CreatedAudit) ((UltraDataRow)e.Row.ListObject).Tag;
                e.Row.Cells["SignCheck"].SetValue(
                    audit.AllUsersSignedAllFiles
                        ? Properties.Resources.tick1
                        : Properties.Resources.cross1,
                    false
                    );
                e.Row.Cells["LastSigningDate"].SetValue(audit.LastSigningDate, false);
            } else if(e.Row.Band.Key == "AuditAssignees") {
                var user = (AuditUser)((UltraDataRow)e.Row.ListObject).Tag;
                e.Row.Cells["SignCheck"].SetValue(
                    user.AllFilesSigned 
                        ? Properties.Resources.tick1
                        : Properties.Resources.cross1,
                    false
                    );
            } else if(e.Row.Band.Key == "AuditFiles") {
                var file = (AuditFile)((UltraDataRow)e.Row.ListObject).Tag;
                e.Row.Cells["SignCheck"].SetValue(
                    file.SigningTime != null
                        ? Properties.Resources.tick1
                        : Properties.Resources.cross1,
                    false
                    );
                    // The note icon is set only when a note exists. Otherwise the cell stays
                    // empty, and ultraGrid1_ClickCell checks the note again before showing it.
                    if (file.SigningNote != null) {
                    e.Row.Cells["NoteInserted"].SetValue(Properties.Resources.Information16, false);
                }
            }
        }

        /// <summary>
        /// Only root (audit) rows are tracked. The ContainsKey check matters because SortedList.Add
        /// throws on a duplicate key. The byte value is unused; the keys act as a set.
        /// </summary>
        private void ultraGrid1_AfterRowExpanded(object sender, RowEventArgs e) {
            if (e.Row.Band.Index == 0
                && !expadedAudits.ContainsKey(((Audit) ((UltraDataRow) e.Row.ListObject).Tag).UniqueID)) {
                expadedAudits.Add(((Audit) ((UltraDataRow) e.Row.ListObject).Tag).UniqueID, 0);
            }
        }

        /// <summary>
        /// Removes the audit's UniqueID so that a later refill leaves this audit collapsed.
        /// </summary>
        private void ultraGrid1_AfterRowCollapsed(object sender, RowEventArgs e) {
            if (e.Row.Band.Index == 0
                && expadedAudits.ContainsKey(((Audit) ((UltraDataRow) e.Row.ListObject).Tag).UniqueID)) {
                expadedAudits.Remove(((Audit) ((UltraDataRow) e.Row.ListObject).Tag).UniqueID);
            }
        }

        /// <summary>
        /// Raised after any row activation in any band. Subscribers should test IsAuditRowActive or
        /// IsFileRowActive before calling the Get methods.
        /// </summary>
        public event EventHandler RowSelected;

        private void OnRowSelected() {
            EventHandler handler = RowSelected;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Requires an active AuditInfo row. With no active row this throws NullReferenceException,
        /// and a row of another band holds a different Tag type, so the cast throws
        /// InvalidCastException.
        /// </summary>
        public CreatedAudit GetActiveAudit() {
            return (CreatedAudit) ((UltraDataRow) ultraGrid1.ActiveRow.ListObject).Tag;
        }

        public bool IsAuditRowActive() {
            UltraGridRow row = ultraGrid1.ActiveRow;
            return row != null && row.Band.Key == "AuditInfo";
        }

        /// <summary>
        /// Requires an active AuditFiles row, for the same reasons as GetActiveAudit.
        /// </summary>
        public AuditFile GetActiveAuditFile() {
            return (AuditFile) ((UltraDataRow) ultraGrid1.ActiveRow.ListObject).Tag;
        }

        public bool IsFileRowActive() {
            UltraGridRow row = ultraGrid1.ActiveRow;
            return row != null && row.Band.Key == "AuditFiles";
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e) {
            OnRowSelected();
        }

        /// <summary>
        /// Only a right-button release opens a menu. The clicked row is hit-tested from the mouse
        /// point.
        /// </summary>
        private void ultraGrid1_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) {
                return; // Handle only right mouse button up.
            }

            Point coordinates = e.Location;
            UIElement selectedElement = ((UltraGrid) sender).DisplayLayout.UIElement.ElementFromPoint(coordinates);

            if (selectedElement == null) {
                return;
            }

            // This is null when the point is on a header or on empty grid area, and then no menu
            // is shown.
            var selectedRow = (UltraGridRow) selectedElement.GetContext(typeof (UltraGridRow));

            if (selectedRow != null && selectedRow.ListObject != null) {
                // Automatically select row on which user clicked.
                if (!selectedRow.Selected) {
                    ultraGrid1.Selected.Rows.Clear();
                    selectedRow.Selected = true;
                    selectedRow.Activated = true;
                }

                switch (selectedRow.Band.Key) {
                    case "AuditInfo":
                        // The dropdown is rebuilt from the database on every right-click, so it
                        // lists the clicked audit's files and not the previous one's. Each item
                        // carries its AuditFileDetail in Tag.
                        tsmiSaveChosenFile.DropDownItems.Clear();
                        foreach (DBOperations.AuditFileDetail afDetail in 
                            DBOperations.SelectAuditFilesDetails(((CreatedAudit) ((UltraDataRow) selectedRow.ListObject).Tag).UniqueID)) {
                            tsmiSaveChosenFile.DropDownItems.Add(afDetail.FileName, null, ChosenFileClicked).Tag = afDetail;
                        }
                        cmsCreatedAudit.Show(ultraGrid1, coordinates);
                        break;
                    case "AuditFiles":
                        cmsAuditFile.Show(ultraGrid1, coordinates);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds an AuditFile from the detail stored in the clicked item's Tag, passing
        /// Guid.Empty. It then saves the file and its detached files to the chosen folder. A
        /// failure message comes from SaveFileOfAudit itself, so only success is reported here.
        /// </summary>
        private void CreatedAuditsPanel_ChosenFileClicked(object sender, EventArgs e) {
            AuditFile af
                = AuditsOperations.CreateAuditFile((DBOperations.AuditFileDetail) ((ToolStripMenuItem) sender).Tag, Guid.Empty);

            using (var folderBrowserDialog = new FolderBrowserDialog()) {
                folderBrowserDialog.Description = "Cesta pro uložení podpisu(ů) a čas. razítek.";

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                    if (SaveFileOfAudit(af, folderBrowserDialog.SelectedPath)) {
                        MessageBox.Show(
                                        "Soubor byl úspěšně uložen.",
                                        "Uložení souboru",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        ///     Returns name of file with signed or timestamped auditFileName with userFullName.
        /// </summary>
        private static string ComposeDetachedFileName(string auditFileName, string userFullName, bool isSignatureNotTimestamp) {
            // For example, "report", "First Last" and true give "report_First_Last(sig).p7s", and
            // false gives "(tms)" instead of "(sig)". Only the name is used, without the
            // extension. Spaces in the user name become underscores.
            var sb = new StringBuilder(auditFileName, auditFileName.Length + userFullName.Length + 6);

            sb.Append("_" + userFullName.Replace(' ', '_'));
            sb.Append("(" + (isSignatureNotTimestamp ? "sig" : "tms") + ").p7s");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the current content as Name+Extension, then one .p7s file per detached file.
        /// FileMode.Create overwrites files of the same name. Files written before an IOException
        /// are left in place. Only IOException is caught; any other exception propagates to the
        /// caller.
        /// </summary>
        private static bool SaveFileOfAudit(AuditFile auditFile, string path) {
            try {
                using (var file = new FileStream(
                        Path.Combine(path, auditFile.Name + auditFile.Extension),
                        FileMode.Create,
                        FileAccess.Write,
                        FileShare.None)) {
                    SecurePackLibrary.Utils.CopyBufferToStream(auditFile.GetCurrentContent(), file);
                }
                // Save "detached" files: digital signature and timestamps
                foreach (DBOperations.DetachedFile df in auditFile.GetDetachedFiles()) {
                    using (var file = new FileStream(
                            Path.Combine(path, ComposeDetachedFileName(auditFile.Name, df.UserName, df.IsSignatureNotTimestamp)),
                            FileMode.Create,
                            FileAccess.Write,
                            FileShare.None)) {
                        SecurePackLibrary.Utils.CopyBufferToStream(df.Content, file);
                    }
                }
            } catch (IOException) {
                MessageBox.Show(
                                "Soubor " + auditFile.Name + " se nepodařilo uložit.",
                                "Uložení souboru",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Private event used as the click handler of the per-file dropdown items built in
        /// ultraGrid1_MouseUp.
        /// </summary>
        private event EventHandler ChosenFileClicked;

        /// <summary>
        /// The menu is hidden first so the dialogs below don't open under it. Items are matched by
        /// the AccessibleName set in the designer. "SaveChosenFile" has no case, because its
        /// dropdown items handle their own clicks.
        /// </summary>
        private void cmsCreatedAudit_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            cmsCreatedAudit.Hide();

            switch (e.ClickedItem.AccessibleName) {
                case "DeleteAudit":
                    OnDeleteActiveAudit();
                    break;
                case "EditAuditUsers":
                    ProcessEditActiveAuditUsers();
                    break;
                case "AddAuditFiles":
                    ProcessAddActiveAuditFiles();
                    break;
                case "SendAuditEmail":
                    ProcessSendActiveAuditEmail();
                    break;
                case "SaveAllFiles":
                    ProcessSaveAllActiveAuditFiles();
                    break;
            }
        }

        /// <summary>
        /// The dialog receives every assigned user's Guid and, separately, the Guids of users who
        /// have not signed all their files.
        /// </summary>
        public void ProcessSendActiveAuditEmail() {
            CreatedAudit activeAudit = GetActiveAudit();

            using (var dialog = new SendAuditEmail(AuditsOperations.GetAuditUsersGuids(activeAudit.UniqueID),
                AuditsOperations.GetAuditNotAllSignedUsersGuids(activeAudit.UniqueID),
                activeAudit.Title)) {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Parent is cast to AuditsPanel, so this panel must sit directly inside one. Otherwise the
        /// cast throws after the files have already been added.
        /// </summary>
        public void ProcessAddActiveAuditFiles() {
            int auditUid = GetActiveAudit().UniqueID;

            using (var fileAddForm = new AddAuditFilesForm()) {
                if (fileAddForm.ShowDialog() == DialogResult.OK) {
                    AuditsOperations.AddAuditFiles(auditUid, fileAddForm.SelectedFiles);
                    ((AuditsPanel) Parent).RefreshAuditGrids();
                }
            }
        }

        /// <summary>
        /// The dialog starts with the audit's current users. On OK the selection replaces them,
        /// then the host panel's grids are refreshed.
        /// </summary>
        public void ProcessEditActiveAuditUsers() {
            int auditUid = GetActiveAudit().UniqueID;

            using (var editUsers = new EditAuditUsers(AuditsOperations.GetAuditUsersGuids(auditUid))) {
                if (editUsers.ShowDialog() == DialogResult.OK) {
                    AuditsOperations.UpdateAuditUsers(auditUid, editUsers.GetSelectedUsersGuids());
                    ((AuditsPanel) Parent).RefreshAuditGrids();
                }
            }
        }

        /// <summary>
        /// The file list is queried at once, but the AuditFile objects are created lazily, one per
        /// loop pass, after the folder is chosen.
        /// </summary>
        public void ProcessSaveAllActiveAuditFiles() {
            IEnumerable<AuditFile> auditFiles
                = DBOperations.SelectAuditFilesDetails(GetActiveAudit().UniqueID)
                              .Select(f => AuditsOperations.CreateAuditFile(f, Guid.Empty));

            using (var folderBrowserDialog = new FolderBrowserDialog()) {
                folderBrowserDialog.Description = "Cesta pro uložení podpisů a čas. razítek.";

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                    bool allOK = true;
                    foreach (AuditFile af in auditFiles) {
                        // The compound &= still calls SaveFileOfAudit for every file after a
                        // failure. Each failure shows its own message, and the summary below shows
                        // as well.
                        allOK &= SaveFileOfAudit(af, folderBrowserDialog.SelectedPath);
                    }
                    if (allOK) {
                        MessageBox.Show(
                                        "Soubory byly úspěšně uloženy.",
                                        "Uložení souborů",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    } else {
                        MessageBox.Show(
                                        "Ne vše se podařilo uložit!",
                                        "Chyba ukládání",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Saves only the file content; signatures and timestamps are not saved here. For an
        /// Extension of ".pdf" the filter becomes ".pdf|*.pdf", and the dialog starts with the bare
        /// Name.
        /// </summary>
        public void ProcessSaveActiveFile() {
            var file = (AuditFile) ((UltraDataRow) ultraGrid1.ActiveRow.ListObject).Tag;
            string fileName = file.Name + file.Extension;

            using (var saveFileDialog = new SaveFileDialog()) {
                saveFileDialog.DefaultExt = file.Extension;
                saveFileDialog.SupportMultiDottedExtensions = true;
                saveFileDialog.Filter = String.Format("{0}|*{0}", saveFileDialog.DefaultExt);
                saveFileDialog.FileName = file.Name;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = "Uložení souboru: " + fileName;
                saveFileDialog.OverwritePrompt = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    // Save file.
                    try {
                        using (
                            var fileToSave
                                = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.None)) {
                            SecurePackLibrary.Utils.CopyBufferToStream(file.GetCurrentContent(), fileToSave);
                        }
                    } catch (IOException) {
                        MessageBox.Show(
                                        "Soubor se nepodařilo uložit.",
                                        "Uložení souboru",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                        return;
                    }
                    MessageBox.Show("Soubor byl úspěšně uložen.", "Uložení souboru", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// The copy goes to the temp folder under its plain name and overwrites any earlier copy of
        /// the same name. Process.Start opens it with the shell's associated program, and its
        /// exceptions are not caught here.
        /// </summary>
        public void ProcessOpenActiveFile() {
            var file = (AuditFile) ((UltraDataRow) ultraGrid1.ActiveRow.ListObject).Tag;
            string fileName = file.Name + file.Extension;

            string fileSavePath = Path.Combine(Path.GetTempPath(), fileName);

            try {
                using (
                    var fileToSave
                        = new FileStream(fileSavePath, FileMode.Create, FileAccess.Write, FileShare.None)) {
                    SecurePackLibrary.Utils.CopyBufferToStream(file.GetCurrentContent(), fileToSave);
                }
            } catch (IOException) {
                MessageBox.Show(
                                "Soubor se nepodařilo otevřít.",
                                "Otevření souboru",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return;
            }
            System.Diagnostics.Process.Start(fileSavePath);
        }

        /// <summary>
        /// Raised from the file menu. This panel removes nothing itself; the subscriber uses
        /// GetActiveAuditFile.
        /// </summary>
        public event EventHandler DeleteActiveAuditFile;

        private void OnDeleteActiveAuditFile() {
            EventHandler handler = DeleteActiveAuditFile;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised from the audit menu. The subscriber uses GetActiveAudit to find what to delete.
        /// </summary>
        public event EventHandler DeleteActiveAudit;

        private void OnDeleteActiveAudit() {
            EventHandler handler = DeleteActiveAudit;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Dispatches on the AccessibleName values that the designer gives the file menu items.
        /// </summary>
        private void cmsAuditFile_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            cmsAuditFile.Hide();

            switch (e.ClickedItem.AccessibleName) {
                case "RemoveAuditFile":
                    OnDeleteActiveAuditFile();
                    break;
                case "OpenAuditFile":
                    ProcessOpenActiveFile();
                    break;
                case "SaveAuditFile":
                    ProcessSaveActiveFile();
                    break;
            }
        }

        /// <summary>
        /// Clicking the note icon opens a non-modal note window. Every click opens a new one.
        /// </summary>
        private void ultraGrid1_ClickCell(object sender, ClickCellEventArgs e) {
            if (e.Cell.Band.Key == "AuditFiles" && e.Cell.Column.Key == "NoteInserted") {
                var file = (AuditFile) ((UltraDataRow) e.Cell.Row.ListObject).Tag;
                if (file.SigningNote != null) {
                    Rectangle bounds = e.Cell.AccessibilityObject.Bounds;
                    var fsnr = new SigningNoteReading(file.SigningNote);
                    // AccessibleObject bounds are in screen coordinates. The window's right edge
                    // is placed at the cell's left edge: a cell at X=900 and a window 300 wide
                    // give X=600.
                    fsnr.Location = new Point(bounds.Location.X - fsnr.Width, bounds.Location.Y);
                    fsnr.Show();
                }
            }
        }

        private void cmsCreatedAudit_Opening(object sender, CancelEventArgs e) {
            // Items[0] is tsmiDeleteAudit, per the designer's item order, and it is shown only to
            // the audit's creator or an administrator. The Guids are compared as strings, using
            // Guid's default lowercase hyphenated form.
            cmsCreatedAudit.Items[0].Visible = GetActiveAudit().CreatorGuid.ToString() == SMainForm._Instance._LoggedUser.UserGuid
                                               || SMainForm._Instance._LoggedUser.Role == User.UserRole.administrator;
        }
    }
}
