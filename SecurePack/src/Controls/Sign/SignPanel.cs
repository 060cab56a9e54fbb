/*
 * Wraps one SignedFilesOverviewGrid docked over the whole panel and exposes its grid, its bands
 * and its list of signing batches as the panel's own members. InitializeComponent subscribes to
 * the grid's four events, and small relays re-raise them with the panel as sender, so a host only
 * has to subscribe to the panel. SaveIncludedFiles asks the grid for every batch and copies the
 * chosen kinds of each file into one folder through SaveIncludedFile. It logs each failure and
 * ends with a single message box giving the number of copied files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using SecurePackCommon.Logging;
using SecurePackLibrary.Signing;

namespace SecurePack.Controls.Sign
{
    /// <summary>
    /// The signing book: the grid of signing batches and their files, with its events passed on.
    /// </summary>
    public class SignPanel : UserControl
    {
        /// <summary>
        /// The only child control; every property below reads or writes through it.
        /// </summary>
        private SignedFilesOverviewGrid signedFilesOverviewGrid1;

        public event EventHandler<CustomGridEventArgs> GridItemCounterValueChanged;
        public event EventHandler StartSignWizardActionRequired;
        public event EventHandler StartPrintActionRequired;
        public event EventHandler StartExportActionRequired;

        public SignPanel()
        {
            InitializeComponent();
        }

        public UltraGrid Grid
        {
            get { return signedFilesOverviewGrid1.Grid; }
        }

        public UltraGridBand[] Bands
        {
            get { return signedFilesOverviewGrid1.Bands; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<MultipleSigning> _MultipleSigningData
        {
            // Passes the list straight to the grid; the panel keeps no reference of its own.
            get { return signedFilesOverviewGrid1._Data; }
            set { signedFilesOverviewGrid1._Data = value; }
        }

        /// <summary>
        /// Copies the chosen kinds of files of every batch shown in the book into the folder; a
        /// name already there gets a number, e.g. "a(1).pdf".
        /// </summary>
        public void SaveIncludedFiles(string path, bool includeOriginalFiles, bool includeSignedFiles, bool includeSignatureFiles, bool includeTimestampFiles)
        {
            // savedCount counts copied files; errorCount counts file entries whose copying threw.
            int savedCount = 0;
            int errorCount = 0;
            foreach (MultipleSigning multipleSigning in signedFilesOverviewGrid1.GetAllMultipleSignings())
            {
                foreach (FileToSignAndTimestamp file in multipleSigning.FilesToSignAndTimestamp)
                {
                    // There is one try per entry. If, say, the signed copy throws after the
                    // original was copied, the original stays in savedCount and that entry's
                    // signature and time stamp are not tried. errorCount then rises by one and the
                    // loop goes on with the next entry.
                    try
                    {
                        if (includeOriginalFiles)
                            savedCount += SaveIncludedFile(file.GetOriginalFilePath(), file.OriginalFileName, path);
                        if (includeSignedFiles)
                            savedCount += SaveIncludedFile(file.GetSignedFilePath(), file.SignedFileName, path);
                        if (includeSignatureFiles)
                            savedCount += SaveIncludedFile(file.GetSignaturePath(), file.SignatureFileName, path);
                        if (includeTimestampFiles)
                            savedCount += SaveIncludedFile(file.GetTimestampPath(), file.TimestampFileName, path);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        errorCount++;
                    }
                }
            }

            // Any failure switches the summary to the error icon and warning text, which still
            // report how many files were copied.
            if (errorCount > 0)
                MessageBox.Show(string.Format("Uloženo souborů: {0}. Některé soubory se nezdařilo uložit!", savedCount), "Hromadný export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(string.Format("Uloženo souborů: {0}.", savedCount), "Hromadný export", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A file the batch does not have (no signature or time stamp file) is skipped.
        /// </summary>
        private static int SaveIncludedFile(string filePath, string fileName, string path)
        {
            if (filePath == null)
                return 0;
            // The target name comes from the stored file name, not from the source path. File.Copy
            // here does not overwrite, and anything it throws goes to the caller's catch.
            File.Copy(filePath, SecurePackLibrary.Utils.GetNotExistedFilePath(fileName, path));
            return 1;
        }

        /// <summary>
        /// The null check lets a panel with no subscriber drop the event; the grid's event
        /// arguments are passed on unchanged.
        /// </summary>
        private void signedFilesOverviewGrid1_GridItemCounterValueChanged(object sender, CustomGridEventArgs e)
        {
            if (GridItemCounterValueChanged != null)
                GridItemCounterValueChanged(this, e);
        }

        private void signedFilesOverviewGrid1_StartSignWizardActionRequired(object sender, EventArgs e)
        {
            if (StartSignWizardActionRequired != null)
                StartSignWizardActionRequired(this, e);
        }

        private void signedFilesOverviewGrid1_StartPrintActionRequired(object sender, EventArgs e)
        {
            if (StartPrintActionRequired != null)
                StartPrintActionRequired(this, e);
        }

        private void signedFilesOverviewGrid1_StartExportActionRequired(object sender, EventArgs e)
        {
            if (StartExportActionRequired != null)
                StartExportActionRequired(this, e);
        }

        /// <summary>
        /// Besides layout, this wires the grid's four events to the relays above; without these
        /// subscriptions the panel's events would never fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.signedFilesOverviewGrid1 = new SecurePack.Controls.SignedFilesOverviewGrid();
            this.SuspendLayout();
            // 
            // signedFilesOverviewGrid1
            // 
            this.signedFilesOverviewGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signedFilesOverviewGrid1.Location = new System.Drawing.Point(0, 0);
            this.signedFilesOverviewGrid1.Name = "signedFilesOverviewGrid1";
            this.signedFilesOverviewGrid1.Size = new System.Drawing.Size(685, 516);
            this.signedFilesOverviewGrid1.TabIndex = 0;
            this.signedFilesOverviewGrid1.GridItemCounterValueChanged += new System.EventHandler<SecurePack.Controls.CustomGridEventArgs>(this.signedFilesOverviewGrid1_GridItemCounterValueChanged);
            this.signedFilesOverviewGrid1.StartSignWizardActionRequired += new System.EventHandler(this.signedFilesOverviewGrid1_StartSignWizardActionRequired);
            this.signedFilesOverviewGrid1.StartPrintActionRequired += new System.EventHandler(this.signedFilesOverviewGrid1_StartPrintActionRequired);
            this.signedFilesOverviewGrid1.StartExportActionRequired += new System.EventHandler(this.signedFilesOverviewGrid1_StartExportActionRequired);
            // 
            // SignPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.signedFilesOverviewGrid1);
            this.Name = "SignPanel";
            this.Size = new System.Drawing.Size(685, 516);
            this.ResumeLayout(false);
        }
    }
}
