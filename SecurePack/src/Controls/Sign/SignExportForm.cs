/*
 * A fixed-size dialog for bulk export in which four check editors choose the kinds of files to
 * include. Clicking the button checks that at least one kind is chosen, then asks for a target
 * folder. If the user confirms, it raises ExportIncludedFiles with the checkbox states and folder
 * path, then sets DialogResult to OK. The form copies no files itself; subscribers to the event do
 * the export.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraMessageBox;

namespace SecurePack.Controls.Sign
{
    public class SignExportForm : SForm
    {
        private IContainer components;
        private CheckEditor chkIncludeTimestampFiles;
        private UltraButton2 btnSaveIncludedFiles;
        private CheckEditor chkIncludeOriginalFiles;
        private CheckEditor chkIncludeSignedFiles;
        private CheckEditor chkIncludeSignatureFiles;
        private FolderBrowserDialog fbdSaveIncludedFiles;

        public SignExportForm()
        {
            InitializeComponent();
        }
    
        #region variables

        /// <summary>
        /// Holds a snapshot of the four choices and the folder path at the time the event is
        /// raised; all values are set once in the constructor and exposed read-only.
        /// </summary>
        public class SignExportEventArgs : System.EventArgs
        {
            bool includeOriginalFiles;
            bool includeSignedFiles;
            bool includeSignatureFiles;
            bool includeTimestampFiles;
            string selectedPath;

            public bool IncludeTimestampFiles { get { return includeTimestampFiles; } }
            public bool IncludeSignatureFiles { get { return includeSignatureFiles; } }
            public bool IncludeSignedFiles { get { return includeSignedFiles; } }
            public bool IncludeOriginalFiles { get { return includeOriginalFiles; } }
            public string SelectedPath { get { return selectedPath; } }

            public SignExportEventArgs(bool includeOriginalFiles, bool includeSignedFiles, bool includeSignatureFiles, bool includeTimestampFiles, string selectedPath)
            {
                this.includeOriginalFiles = includeOriginalFiles;
                this.includeSignedFiles = includeSignedFiles;
                this.includeSignatureFiles = includeSignatureFiles;
                this.includeTimestampFiles = includeTimestampFiles;
                this.selectedPath = selectedPath;
            }
        }

        public delegate void SignExportHandler(object sender, SignExportEventArgs e);
        #endregion

        #region event
        public event SignExportHandler ExportIncludedFiles;

        /// <summary>
        /// Copies the handler to a local first so a subscriber removed between the null check and
        /// the call cannot cause a null invocation; nothing is raised in design mode.
        /// </summary>
        protected virtual void OnExportIncludedFiles()
        {
            SignExportHandler SignExportEvent = ExportIncludedFiles;
            if (SignExportEvent != null && !this.DesignMode)
            {
                // SelectedPath is read from the folder dialog here, so this call is only
                // meaningful after that dialog returned OK.
                SignExportEvent(this, new SignExportEventArgs(includeOriginalFiles: chkIncludeOriginalFiles.Value, includeSignedFiles: chkIncludeSignedFiles.Value, includeSignatureFiles: chkIncludeSignatureFiles.Value, includeTimestampFiles: chkIncludeTimestampFiles.Value, selectedPath: fbdSaveIncludedFiles.SelectedPath));
            }
        }
        #endregion

        /// <summary>
        /// With all four boxes cleared, a warning is shown and the form stays open; if the folder
        /// browser is cancelled, no event is raised and the form also stays open.
        /// </summary>
        private void btnSaveIncludedFiles_Click(object sender, EventArgs e)
        {
            if (!chkIncludeOriginalFiles.Value && !chkIncludeSignedFiles.Value && !chkIncludeSignatureFiles.Value && !chkIncludeTimestampFiles.Value)
            {
                UltraMessageBoxManager.Show("Vyberte alespoň jeden druh souborů, které chcete zahrnout do exportu.", "Hromadný export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (DialogResult.OK == fbdSaveIncludedFiles.ShowDialog())
            {
                OnExportIncludedFiles();
                // Set after the event, so handlers run while the form is still open; when shown
                // with ShowDialog, this then closes it.
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order puts the button (7) ahead of the checkboxes (8 to 11), which follow top to
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkIncludeTimestampFiles = new CheckEditor();
            this.btnSaveIncludedFiles = new UltraButton2();
            this.chkIncludeOriginalFiles = new CheckEditor();
            this.chkIncludeSignedFiles = new CheckEditor();
            this.chkIncludeSignatureFiles = new CheckEditor();
            this.fbdSaveIncludedFiles = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // chkIncludeTimestampFiles
            // 
            this.chkIncludeTimestampFiles.BackColor = Color.Transparent;
            this.chkIncludeTimestampFiles.ControlHeight = 21;
            this.chkIncludeTimestampFiles.ControlWidth = 229;
            this.chkIncludeTimestampFiles.LabelText = "Zahrnout soubory s čas. razítkem";
            this.chkIncludeTimestampFiles.Location = new Point(12, 93);
            this.chkIncludeTimestampFiles.MinimumSize = new Size(21, 21);
            this.chkIncludeTimestampFiles.Name = "chkIncludeTimestampFiles";
            this.chkIncludeTimestampFiles.Size = new Size(229, 21);
            this.chkIncludeTimestampFiles.TabIndex = 11;
            // 
            // btnSaveIncludedFiles
            // 
            this.btnSaveIncludedFiles.Location = new Point(70, 141);
            this.btnSaveIncludedFiles.Name = "btnSaveIncludedFiles";
            this.btnSaveIncludedFiles.Size = new Size(198, 23);
            this.btnSaveIncludedFiles.TabIndex = 7;
            this.btnSaveIncludedFiles.Text = "Exportovat zahrnuté soubory";
            this.btnSaveIncludedFiles.Click += new EventHandler(this.btnSaveIncludedFiles_Click);
            // 
            // chkIncludeOriginalFiles
            // 
            this.chkIncludeOriginalFiles.BackColor = Color.Transparent;
            this.chkIncludeOriginalFiles.ControlHeight = 21;
            this.chkIncludeOriginalFiles.ControlWidth = 229;
            this.chkIncludeOriginalFiles.LabelText = "Zahrnout originální soubory";
            this.chkIncludeOriginalFiles.Location = new Point(12, 12);
            this.chkIncludeOriginalFiles.MinimumSize = new Size(21, 21);
            this.chkIncludeOriginalFiles.Name = "chkIncludeOriginalFiles";
            this.chkIncludeOriginalFiles.Size = new Size(229, 21);
            this.chkIncludeOriginalFiles.TabIndex = 8;
            // 
            // chkIncludeSignedFiles
            // 
            this.chkIncludeSignedFiles.BackColor = Color.Transparent;
            this.chkIncludeSignedFiles.ControlHeight = 21;
            this.chkIncludeSignedFiles.ControlWidth = 229;
            this.chkIncludeSignedFiles.LabelText = "Zahrnout podepsané soubory";
            this.chkIncludeSignedFiles.Location = new Point(12, 39);
            this.chkIncludeSignedFiles.MinimumSize = new Size(21, 21);
            this.chkIncludeSignedFiles.Name = "chkIncludeSignedFiles";
            this.chkIncludeSignedFiles.Size = new Size(229, 21);
            this.chkIncludeSignedFiles.TabIndex = 9;
            // 
            // chkIncludeSignatureFiles
            // 
            this.chkIncludeSignatureFiles.BackColor = Color.Transparent;
            this.chkIncludeSignatureFiles.ControlHeight = 21;
            this.chkIncludeSignatureFiles.ControlWidth = 229;
            this.chkIncludeSignatureFiles.LabelText = "Zahrnout soubory s podpisem";
            this.chkIncludeSignatureFiles.Location = new Point(12, 66);
            this.chkIncludeSignatureFiles.MinimumSize = new Size(21, 21);
            this.chkIncludeSignatureFiles.Name = "chkIncludeSignatureFiles";
            this.chkIncludeSignatureFiles.Size = new Size(229, 21);
            this.chkIncludeSignatureFiles.TabIndex = 10;
            // 
            // fbdSaveIncludedFiles
            // 
            this.fbdSaveIncludedFiles.Description = "Umístění souborů";
            // 
            // SignExportForm
            // 
            this.AutoScaleDimensions = new SizeF(112F, 112F);
            this.ClientSize = new Size(337, 176);
            this.Controls.Add(this.btnSaveIncludedFiles);
            this.Controls.Add(this.chkIncludeTimestampFiles);
            this.Controls.Add(this.chkIncludeSignatureFiles);
            this.Controls.Add(this.chkIncludeSignedFiles);
            this.Controls.Add(this.chkIncludeOriginalFiles);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(230, 204);
            this.Name = "SignExportForm";
            this.Text = "Export podpisové knihy";
            this.ResumeLayout(false);
        }
    }
}
