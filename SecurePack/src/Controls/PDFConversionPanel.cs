/*
 * Lets the user collect documents in a list and convert the selected ones to PDF or PDF/A on a
 * background worker, with per-file progress and a closing summary message. _PDFConversionType
 * supplies the converter for plain PDF and rechecks the listed items for support. _Convert
 * validates the selection, filters it to convertible files, saves the list's last folder to the
 * user config and starts the worker. The worker loop reads the fields _Convert filled (m_Files,
 * m_CheckedFiles, m_ConversionType), reports progress to the bar and label, and can open the
 * converted files that are marked for timestamps. When the worker completes, the controls locked
 * by _Convert are enabled again.
 */
using Infragistics.Win.Misc;
using SecurePackCommon.Logging;
using SecurePackLibrary;
using ConversionType = SecurePackLibrary.ConversionToPdfLogic.ConversionType;
using PDFAConversionResultCode = SecurePackLibrary.ConversionToPDFALogic.PDFAConversionResultCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    public class PDFConversionPanel : UserControl
    {
        #region Member variables

        /// <summary>
        /// Converter used for plain PDF. It goes to the list view's support check, to each
        /// convertibility test and to each conversion, and is written only through
        /// _PDFConversionType.
        /// </summary>
        private PDFConversionType m_PDFConversionType;
        /// <summary>
        /// Files from the last _Convert call that passed the convertibility test, in selection
        /// order. The worker loop and GetPdfAConversionWarnings both index into it, so its indexes
        /// line up with the progress reports and the PDF/A result codes.
        /// </summary>
        private List<string> m_Files;
        /// <summary>
        /// Paths the list view reports as timestamp items, taken just before the worker starts.
        /// DoWork treats null as an empty list and matches entries against m_Files with
        /// List.Contains, which compares whole strings exactly.
        /// </summary>
        private List<string> m_CheckedFiles;

        /// <summary>
        /// Target format of the current run. It starts as plain PDF and each _Convert call
        /// overwrites it before any validation runs.
        /// </summary>
        private ConversionType m_ConversionType = ConversionType.PDF;

        #endregion

        #region Constructors and destructors

        public PDFConversionPanel()
        {
            InitializeComponent();

            // Without a main form instance, the runtime setup below is skipped and the progress
            // area stays visible.
            if (SMainForm._Instance == null)
            {
                return;
            }

            // Hides the progress label and panel until a conversion starts. RunWorkerCompleted
            // hides them again after a normal finish.
            HandleProgressInfoVisibility(false);

            // Restores the folder remembered in the user config. _Convert writes the list's
            // current folder back before each run.
            this.listView1._LastDirectory = SMainForm._Instance._ConfigUser.ModuleConversionToPdfLastDirectory;
        }
        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public PDFConversionType _PDFConversionType
        {
            set
            {
                m_PDFConversionType = value;
                // Setting the type rechecks the listed items for support. The property has no
                // getter.
                this.listView1._CheckItemsForPdfConversionSupport(m_PDFConversionType);
            }
        }
        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Shows or hides the progress label and the panel that holds the bar, the file label and
        /// the abort button, always together.
        /// </summary>
        private void HandleProgressInfoVisibility(bool visible)
        {
            this.lblProgressLabel.Visible = visible;
            this.pnlProgressPanel.Visible = visible;
        }

        /// <summary>
        /// Checks run in order, and each failure shows an error box and returns without starting
        /// the worker: no converter for plain PDF, then no selected files, then no selected file
        /// convertible to the requested type. For example, three selected files of which one is
        /// unsupported leave two in m_Files, and the run converts only those two.
        /// </summary>
        public void _Convert(ConversionType conversionType)
        {
            m_ConversionType = conversionType;

            // Only plain PDF needs a converter type. The PDF/A path does not check it.
            if (m_ConversionType == ConversionType.PDF && m_PDFConversionType == PDFConversionType.Undefined)
            {
                MessageBox.Show("Není k dispozici žádný konvertor!", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.listView1._SelectedFiles.Count == 0)
            {
                MessageBox.Show("Není vybrán žádný soubor ke konverzi!", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Rebuilt on every call. Selected files that cannot be converted are dropped without a
            // message.
            m_Files = new List<string>();
            foreach (string f in this.listView1._SelectedFiles)
            {
                if (ConversionToPdfLogic._IsPdfConvertable(m_ConversionType, m_PDFConversionType, f))
                {
                    m_Files.Add(f);
                }
            }

            if (m_Files.Count == 0)
            {
                string msgText;
                if (m_ConversionType == ConversionType.PDF)
                {
                    msgText = "Není vybrán žádný soubor konvertovatelný do formátu PDF!";
                }
                else
                {
                    msgText = "Není vybrán žádný soubor konvertovatelný do formátu PDF/A!";
                }
                MessageBox.Show(msgText, "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The folder is saved before the worker starts.
            SMainForm._Instance._ConfigUser.ModuleConversionToPdfLastDirectory = this.listView1._LastDirectory;
            SMainForm._Instance._ConfigUser.Save();

            // A call made while a run is in progress starts nothing new.
            if (!this.backgroundWorker1.IsBusy)
            {
                // The wait cursor stays until RunWorkerCompleted sets it back to the default.
                Cursor = Cursors.WaitCursor;

                // Editing is locked so the list cannot change while the worker runs.
                this.btnAdd.Enabled = false;
                this.btnDeleteAll.Enabled = false;
                this.btnDeleteSelected.Enabled = false;
                this.listView1.Enabled = false;

                HandleProgressInfoVisibility(true);

                // The timestamp items are read here on the UI thread, before the worker starts.
                m_CheckedFiles = listView1._UseTimestampItems;

                // Returns at once. DoWork runs on a thread-pool thread, and ProgressChanged and
                // RunWorkerCompleted are raised back through the worker.
                this.backgroundWorker1.RunWorkerAsync();
            }
        }
        #endregion

        #region Event methods

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.listView1._ActionAddDocuments();
        }

        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            this.listView1._ActionDelete();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            this.listView1._ActionDeleteAll();
        }

        /// <summary>
        /// Converts each file in m_Files in order on the worker thread. A failure in one file is
        /// logged and clears success but does not stop the loop. The summary message box and the
        /// optional viewer step are run from this thread after the loop.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            bool success = true;

            // Holds one code per file converted in PDF/A mode and stays empty in plain PDF mode.
            List<PDFAConversionResultCode> pdfaConversionResultCodeList = new List<PDFAConversionResultCode>(m_Files.Count);
            // Output paths of files in the timestamp list, later handed to OpenAfterConversion.
            List<string> convertedFilenamesCollection = new List<string>();

            // Passed by ref to every PDF/A call, so this one variable carries each file's code
            // into the list.
            PDFAConversionResultCode pdfaConversionResultCode = default(PDFAConversionResultCode);

            for (int i = 0; i < m_Files.Count; i++)
            {
                // Cancellation is checked only between files, so a file already being converted
                // always finishes. Returning here skips the summary message and the viewer step,
                // and RunWorkerCompleted then sees Cancelled.
                if (backgroundWorker1.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                if (i == 0)
                {
                    backgroundWorker1.ReportProgress(0, m_Files[i]);
                }
                else
                {
                    // Integer division. With 3 files the steps are 100/3 = 33, so the reports are
                    // 0, 33 and 66. With more than 100 files, 100/Count is 0 and the bar stays at
                    // 0 until the final 100.
                    backgroundWorker1.ReportProgress((100 / m_Files.Count) * i, m_Files[i]);
                }

                // With one file the bar would jump from 0 straight to 100, so 25 is reported
                // before the conversion starts to show some movement.
                if (m_Files.Count == 1)
                {
                    backgroundWorker1.ReportProgress(25, m_Files[i]);
                }

                // Only files in the timestamp list are collected for opening afterwards. A null
                // list means no file is collected.
                bool useTimestamp = m_CheckedFiles != null ? m_CheckedFiles.Contains(m_Files[i]) : false;

                try
                {
                    // The default output is the input path with a .pdf extension. The converter's
                    // returned name replaces it.
                    string resultFilename = System.IO.Path.ChangeExtension(m_Files[i], ".pdf");
                    // The inner catch logs the raw exception and rethrows. The outer catch logs it
                    // again with the file name and marks the run as failed. The loop then goes on
                    // with the next file.
                    try
                    {
                        if (m_ConversionType == ConversionType.PDF)
                        {
                            resultFilename = ConversionToPdfLogic.ConvertToPdf(m_PDFConversionType, m_Files[i], resultFilename);
                        }
                        else
                        {
                            resultFilename = ConversionToPDFALogic.ConvertToPDFA(
                                m_Files[i],
                                SMainForm._Instance._ConfigUser.Config.ConvertToPdfa_1bAutomatically ? ConversionType.PDFA_1b : ConversionType.PDFA_2b,
                                ref pdfaConversionResultCode);
                            // Codes are appended in file order, one for each file whose conversion
                            // returned without throwing.
                            pdfaConversionResultCodeList.Add(pdfaConversionResultCode);
                        }

                        if (useTimestamp)
                        {
                            convertedFilenamesCollection.Add(resultFilename);
                        }
                    }
                    catch (Exception ex)
                    {
                        SecurePackCommon.Logging.Log.Error(ex);
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Konverze PDF: Chyba při konverzi souboru: " + m_Files[i], ex, false);

                    success = false;
                }

                // On the last iteration 100 is always reported, so the bar ends full even if that
                // file failed.
                if (i == m_Files.Count - 1)
                {
                    backgroundWorker1.ReportProgress(100, m_Files[i]);
                }
            }

            // success stays true only if no file threw. In PDF/A mode that means every file added
            // a code.
            if (success)
            {
                string message = "Konverze byla úspěšně dokončena.";
                if (m_ConversionType != ConversionType.PDF)
                {
                    // Warnings are collected only on the success path, so a partly failed run
                    // shows the generic failure message instead.
                    string innerError = GetPdfAConversionWarnings(pdfaConversionResultCodeList);
                    if (!String.IsNullOrEmpty(innerError))
                    {
                        message += " Varování: " + innerError + "\nPodrobnosti najdete v logu, který byl vytvořen ve stejné složce jako konvertované soubory.";
                    }
                }


                MessageBox.Show(message, "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Některé soubory se nezdařilo zkonvertovat!", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs whether or not every file succeeded, and only for the files collected above.
            if (chkOpenInViewerAfterConversion.Value)
            {
                OpenAfterConversion(convertedFilenamesCollection);
            }
        }

        /// <summary>
        /// Opens each path with Logic.ShellFunctions.Open and is called from DoWork on the worker
        /// thread. An empty list opens nothing and shows no message.
        /// </summary>
        private void OpenAfterConversion(List<string> convertedFilenamesCollection)
        {
            // Each file is opened on its own, so one failure does not stop the rest. A single
            // message follows at the end.
            bool errorOccured = false;
            foreach (string openFile in convertedFilenamesCollection)
            {
                try
                {
                    Logic.ShellFunctions.Open(openFile);
                }
                catch
                {
                    errorOccured = true;
                }
            }

            if (errorOccured)
            {
                MessageBox.Show("Některé zkonvertované PDF soubory se nepodařilo otevřít v asociovaném programu.", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one entry per code that is not OK, naming the file without its folder. Example:
        /// codes OK and then a non-OK code C for a.docx and b.docx give "\n", then the message for
        /// b.docx, then " (result code = C).".
        /// </summary>
        private string GetPdfAConversionWarnings(List<PDFAConversionResultCode> resultCodeList)
        {
            // Returns an empty string when every code is OK. Each warning starts on a new line.
            string warningsFound = string.Empty;
            for (int fileNumber = 0; fileNumber < resultCodeList.Count; fileNumber++)
            {
                PDFAConversionResultCode resultCode = resultCodeList[fileNumber];
                if (resultCode != PDFAConversionResultCode.OK)
                {
                    // The indexes line up because this runs only when every file converted without
                    // an exception, so code i belongs to m_Files[i].
                    string filename = Path.GetFileName(m_Files[fileNumber]);
                    warningsFound += "\n" + ConversionToPDFALogic.GetPDFAErrorMessage(resultCode, filename);
                    warningsFound += " (result code = " + resultCode.ToString() + ").";
                }
            }

            return warningsFound;
        }
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each ReportProgress in DoWork passes the current file path as state, so the cast
            // holds and the label shows the file being converted.
            this.ultraProgressBar1.Value = e.ProgressPercentage;
            this.lblProcessedFile.Value = (string)e.UserState;
        }

        /// <summary>
        /// Controls are re-enabled in every outcome. The progress panel is hidden only after a
        /// normal finish, so it stays visible after an error or a cancel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Default;

            this.btnAdd.Enabled = true;
            this.btnDeleteAll.Enabled = true;
            this.btnDeleteSelected.Enabled = true;
            this.listView1.Enabled = true;

            // Per-file exceptions are caught inside the loop and show up as the failure message
            // instead. e.Error is set only when something escapes DoWork.
            if (e.Error != null)
            {
                Log.Error(e.Error);
                MessageBox.Show("Chyba při konverzi souboru.", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.Cancelled)
            {
                MessageBox.Show("Konverze přezrušena uživatelem.", "Konverze PDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                HandleProgressInfoVisibility(false);
            }
        }

        private void btnAbortConversion_Click(object sender, EventArgs e)
        {
            // This only raises the flag that DoWork checks before each file.
            this.backgroundWorker1.CancelAsync();
        }
        #endregion

        /// <summary>
        /// The component container is released only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this.lblSelectedFilesLabel = new Infragistics.Win.Misc.UltraLabel();
            this.lblProgressLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProgressPanel = new Infragistics.Win.Misc.UltraPanel();
            this.btnAbortConversion = new SecurePack.Controls.UltraButton2();
            this.lblProcessedFile = new SecurePack.Controls.Label();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.chkOpenInViewerAfterConversion = new SecurePack.Controls.CheckEditor();
            this.btnDeleteAll = new SecurePack.Controls.UltraButton2();
            this.btnDeleteSelected = new SecurePack.Controls.UltraButton2();
            this.btnAdd = new SecurePack.Controls.UltraButton2();
            this.listView1 = new SecurePack.Controls.ListView();
            this.pnlProgressPanel.ClientArea.SuspendLayout();
            this.pnlProgressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectedFilesLabel
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextVAlignAsString = "Bottom";
            this.lblSelectedFilesLabel.Appearance = appearance1;
            this.lblSelectedFilesLabel.Location = new System.Drawing.Point(3, 3);
            this.lblSelectedFilesLabel.Name = "lblSelectedFilesLabel";
            this.lblSelectedFilesLabel.Size = new System.Drawing.Size(139, 23);
            this.lblSelectedFilesLabel.TabIndex = 16;
            this.lblSelectedFilesLabel.Text = "Vybrané dokumenty:";
            // 
            // lblProgressLabel
            // 
            this.lblProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextVAlignAsString = "Bottom";
            this.lblProgressLabel.Appearance = appearance2;
            this.lblProgressLabel.Location = new System.Drawing.Point(3, 383);
            this.lblProgressLabel.Name = "lblProgressLabel";
            this.lblProgressLabel.Size = new System.Drawing.Size(139, 23);
            this.lblProgressLabel.TabIndex = 18;
            this.lblProgressLabel.Text = "Průběh konverze:";
            // 
            // pnlProgressPanel
            // 
            this.pnlProgressPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BorderColor = System.Drawing.Color.SteelBlue;
            this.pnlProgressPanel.Appearance = appearance31;
            this.pnlProgressPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            // 
            // pnlProgressPanel.ClientArea
            // 
            this.pnlProgressPanel.ClientArea.Controls.Add(this.btnAbortConversion);
            this.pnlProgressPanel.ClientArea.Controls.Add(this.lblProcessedFile);
            this.pnlProgressPanel.ClientArea.Controls.Add(this.ultraProgressBar1);
            this.pnlProgressPanel.Location = new System.Drawing.Point(3, 412);
            this.pnlProgressPanel.Name = "pnlProgressPanel";
            this.pnlProgressPanel.Size = new System.Drawing.Size(677, 87);
            this.pnlProgressPanel.TabIndex = 17;
            // 
            // btnAbortConversion
            // 
            this.btnAbortConversion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbortConversion.Location = new System.Drawing.Point(569, 56);
            this.btnAbortConversion.Name = "btnAbortConversion";
            this.btnAbortConversion.Size = new System.Drawing.Size(75, 23);
            this.btnAbortConversion.TabIndex = 20;
            this.btnAbortConversion.Text = "Storno";
            this.btnAbortConversion.Click += new System.EventHandler(this.btnAbortConversion_Click);
            // 
            // lblProcessedFile
            // 
            this.lblProcessedFile.AlignmentRight = false;
            this.lblProcessedFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcessedFile.BackColor = System.Drawing.Color.Transparent;
            this.lblProcessedFile.ControlHeight = 21;
            this.lblProcessedFile.ControlWidth = 630;
            this.lblProcessedFile.LabelColor = System.Drawing.Color.Empty;
            this.lblProcessedFile.LabelText = "Zpracovávaný soubor:";
            this.lblProcessedFile.LabelWidth = 160;
            this.lblProcessedFile.Location = new System.Drawing.Point(14, 2);
            this.lblProcessedFile.MaximumSize = new System.Drawing.Size(5000, 21);
            this.lblProcessedFile.Name = "lblProcessedFile";
            this.lblProcessedFile.Size = new System.Drawing.Size(630, 21);
            this.lblProcessedFile.TabIndex = 1;
            this.lblProcessedFile.Value = "-- neznámý --";
            this.lblProcessedFile.ValueColor = System.Drawing.Color.Blue;
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraProgressBar1.Location = new System.Drawing.Point(14, 29);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(630, 21);
            this.ultraProgressBar1.TabIndex = 0;
            this.ultraProgressBar1.Text = "[Formatted]";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // chkOpenInViewerAfterConversion
            // 
            this.chkOpenInViewerAfterConversion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOpenInViewerAfterConversion.BackColor = System.Drawing.Color.Transparent;
            this.chkOpenInViewerAfterConversion.ControlHeight = 21;
            this.chkOpenInViewerAfterConversion.ControlWidth = 677;
            this.chkOpenInViewerAfterConversion.LabelText = "Po dokončení konverze otevřít zaškrtnuté soubory v asociovaném programu";
            this.chkOpenInViewerAfterConversion.Location = new System.Drawing.Point(3, 356);
            this.chkOpenInViewerAfterConversion.MaximumSize = new System.Drawing.Size(5000, 21);
            this.chkOpenInViewerAfterConversion.MinimumSize = new System.Drawing.Size(21, 21);
            this.chkOpenInViewerAfterConversion.Name = "chkOpenInViewerAfterConversion";
            this.chkOpenInViewerAfterConversion.Size = new System.Drawing.Size(677, 21);
            this.chkOpenInViewerAfterConversion.TabIndex = 19;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAll.Location = new System.Drawing.Point(686, 126);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(90, 30);
            this.btnDeleteAll.TabIndex = 11;
            this.btnDeleteAll.Text = "Odebrat vše";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSelected.Location = new System.Drawing.Point(686, 90);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(90, 30);
            this.btnDeleteSelected.TabIndex = 10;
            this.btnDeleteSelected.Text = "Odebrat";
            this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(686, 32);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 30);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "Přidat";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listView1
            // 
            this.listView1._ShowPDFColumn = true;
            this.listView1._ShowUseTimestamps = true;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.listView1.Location = new System.Drawing.Point(3, 32);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(677, 318);
            this.listView1.TabIndex = 0;
            // 
            // PDFConversionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkOpenInViewerAfterConversion);
            this.Controls.Add(this.lblProgressLabel);
            this.Controls.Add(this.pnlProgressPanel);
            this.Controls.Add(this.lblSelectedFilesLabel);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnDeleteSelected);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listView1);
            this.MinimumSize = new System.Drawing.Size(550, 360);
            this.Name = "PDFConversionPanel";
            this.Size = new System.Drawing.Size(779, 511);
            this.pnlProgressPanel.ClientArea.ResumeLayout(false);
            this.pnlProgressPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the selected files, the timestamp items and the last folder.
        /// InitializeComponent turns on its PDF and timestamp columns.
        /// </summary>
        private ListView listView1;
        private Infragistics.Win.Misc.UltraLabel lblSelectedFilesLabel;
        private Infragistics.Win.Misc.UltraLabel lblProgressLabel;
        private Infragistics.Win.Misc.UltraPanel pnlProgressPanel;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
        private Label lblProcessedFile;
        /// <summary>
        /// DoWork reads its value when the loop ends, not when the run starts. _Convert does not
        /// disable it.
        /// </summary>
        private CheckEditor chkOpenInViewerAfterConversion;
        /// <summary>
        /// InitializeComponent sets it to report progress and accept cancellation, and wires
        /// DoWork, ProgressChanged and RunWorkerCompleted to this panel's handlers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private UltraButton2 btnDeleteAll;
        private UltraButton2 btnDeleteSelected;
        private UltraButton2 btnAdd;
        /// <summary>
        /// Sits inside the progress panel, so it can be clicked only while that panel is shown.
        /// </summary>
        private UltraButton2 btnAbortConversion;
        #endregion
        #endregion
    }
}
