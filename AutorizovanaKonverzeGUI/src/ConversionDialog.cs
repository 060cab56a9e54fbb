/*
 * Lets a user gather PDF files into a grid and convert them through a remote conversion service,
 * one file at a time on a BackgroundWorker, in the direction fixed by the constructor. Files come
 * from the default folder, a file dialog, drag and drop, scanning or the host, and each becomes a
 * cFileInfo keyed by a fresh GUID in fileInfos, from which the grid is rebound. Starting a run
 * first copies the detail control's edits back into fileInfos and validates the chosen files. For
 * paper conversions it can also ask the host to verify signatures through an event, and then it
 * hands credentials, settings and GUIDs to the worker. For each file the worker authenticates,
 * previews the clause, merges, signs and encrypts the document into the store, registers the
 * conversion and saves it to the database, reporting each step to the UI thread through Invoke.
 * RunWorkerCompleted re-enables the form and reports how the batch went.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AutorizovanaKonverze.Database;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverze.Global.Service;
using AutorizovanaKonverze.Global.Utils;
using AutorizovanaKonverze.GUI.Controls;
using AutorizovanaKonverze.Service;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Dialog that lists PDF files and converts them one by one on a background worker. The
    /// conversion type is fixed in the constructor.
    /// </summary>
    public class ConversionDialog : FormBase
    {
        /// <summary>
        /// Raised before conversion so the host can verify the electronic signature of each file.
        /// </summary>
        public delegate void FileVerificationEventHandler(FileVerificationEventArgs args);
        /// <summary>
        /// Raised synchronously on the UI thread from VerificateInputFiles. The handler edits
        /// args.VerificationResults in place, and the dialog reads that list back as soon as the
        /// call returns.
        /// </summary>
        public event FileVerificationEventHandler FileVerificationRequired;

        /// <summary>
        /// Raised to ask the host to show the signature verification results.
        /// </summary>
        public event EventHandler FileVerificationResultRequired;
        /// <summary>
        /// Cleared only by the single-file constructor and read once, when the form is first shown.
        /// </summary>
        bool loadDefaultFolder = true;
        /// <summary>
        /// Set by MarkNonVerifiedFiles when any chosen file fails signature verification.
        /// RunWorkerCompleted reads it to pick the success message and to decide whether to ask for
        /// the verification results, and then resets it.
        /// </summary>
        bool nonVerifiedFilesExist = false;

        /// <summary>
        /// Set once in a constructor. It selects the default folder, storage and backup paths, the
        /// settings dialog type, whether the stored document is signed, and which clause heading is
        /// sent.
        /// </summary>
        private eConversionType _conversionType;
        public eConversionType ConversionType
        {
            get { return _conversionType; }
        }

        /// <summary>
        /// Public field the host sets. It has an effect only for ToListinna conversions, where it
        /// makes ConvertSelectedFiles verify signatures before the worker starts.
        /// </summary>
        public bool IsFileVerificationRequired;

        /// <summary>
        /// Keyed by the GUID that AppendNewfile generates and also writes into the hidden GUID grid
        /// column. The worker reads entries and changes their state on its own thread during a run.
        /// </summary>
        private Dictionary<string, cFileInfo> fileInfos;
        /// <summary>
        /// Its IsBusy flag is checked before a run starts, before a drop is accepted and when the
        /// form is about to close.
        /// </summary>
        private BackgroundWorker _bwConvertFiles;
        /// <summary>
        /// Lives as long as the dialog, so the values entered in it are read again by every later
        /// run through GetInfo.
        /// </summary>
        private MoreDetailsDialog globalSettingsDlg;
        /// <summary>
        /// Captured in the constructor. It is used to look up the user's certificates and service
        /// credentials in the database and is passed to SaveConversion.
        /// </summary>
        private string LoggedUserLogin;

        /// <summary>
        /// Reset to null at the start of each ConvertSelectedFiles call and filled only when
        /// verification runs. The worker looks up each file's entry by GUID only while it is
        /// non-null and the conversion is ToListinna.
        /// </summary>
        List<FileVerificationResult> fileVerificationResults;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel FormBase_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnAddFile;
        private Infragistics.Win.Misc.UltraButton btnDelete;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFiles;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbConversion;
        private Infragistics.Win.Misc.UltraButton btnStartConversionAll;
        private Infragistics.Win.Misc.UltraButton btnConvert;
        private AutorizovanaKonverze.GUI.Controls.FileDetailCtrl fileDetail;
        private Infragistics.Win.Misc.UltraButton btnGlobalSettings;
        private Infragistics.Win.Misc.UltraPanel pnFileDetail;
        private Infragistics.Win.Misc.UltraPanel pnFiles;
        private System.Windows.Forms.ContextMenuStrip conversionDialogContextMenu;
        private System.Windows.Forms.ToolStripMenuItem konvertovatToolStripMenuItem;
        private Infragistics.Win.Misc.UltraButton btnScanFile;
        private Infragistics.Win.Misc.UltraButton showFileBtn;
        private System.Windows.Forms.ToolStripMenuItem zobrazitSouborToolStripMenuItem;
        private Infragistics.Win.Misc.UltraButton btnClose;

        /// <summary>
        /// Normal entry point. The dialog loads the default folder when it is first shown.
        /// </summary>
        public ConversionDialog(eConversionType conversionType)
        {
            LoggedUserLogin = LoggedUser.GetLogin();
            _conversionType = conversionType;
            Init();
        }

        /// <summary>
        /// Opens the dialog with one file handed in by the caller.
        /// </summary>
        public ConversionDialog(eConversionType conversionType, string filePath)
        {
            LoggedUserLogin = AutorizovanaKonverze.Global.LoggedUser.GetLogin();
            // A dialog opened for one file shows only that file and skips the default folder.
            loadDefaultFolder = false;
            _conversionType = conversionType;
            Init();
            // Runs after Init, so fileInfos, the grid and the settings dialog already exist when
            // the file goes through AppendNewfile.
            AddFileToConversion(filePath);
        }

        /// <summary>
        /// InitializeComponent must come first because every later step touches its controls. The
        /// window title and the scan button are then set according to the direction.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            fileInfos = new Dictionary<string, cFileInfo>();
            // The settings dialog must exist before InitializeFileDialog, which reads it through
            // GetConversionForApplicant.
            InitializeGlobalSettingsDialog();
            InitializeFileDialog();
            InitializeBackgroundWorker();
            if (ConversionType == eConversionType.ToListinna)
            {
                this.Text = "Konverze z elektronické do listinné podoby";
                btnScanFile.Visible = false;
            }
            else
            {
                this.Text = "Konverze z listinné do elektronické podoby";
            }
            
        }

        private bool GetConversionForApplicant()
        {
            // Read once during Init. Changing the conversion type in global settings later does
            // not update the detail control.
            if (globalSettingsDlg.GetInfo().Dolozka.Typ_konverze == "na žádost")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Passes the direction and the on-request flag to the detail control, and only then calls
        /// SetVisibleItems, so the visible fields are chosen after both values are in place.
        /// </summary>
        private void InitializeFileDialog()
        {
            fileDetail.ConversionType = _conversionType;
            fileDetail.SetConversionForApplicant(GetConversionForApplicant());
            fileDetail.SetVisibleItems();
        }

        /// <summary>
        /// Creates the settings dialog for the same direction as this dialog. The two branches
        /// differ only in the enum value passed.
        /// </summary>
        private void InitializeGlobalSettingsDialog()
        {
            if (_conversionType == eConversionType.ToListinna)
                globalSettingsDlg = new MoreDetailsDialog(eConversionType.ToListinna);
            else
                globalSettingsDlg = new MoreDetailsDialog(eConversionType.ToElektronicka);
        }

        /// <summary>
        /// Wired once per dialog. DoWork runs on a thread-pool thread, and RunWorkerCompleted is
        /// raised back on the UI thread that called RunWorkerAsync.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            _bwConvertFiles = new BackgroundWorker();
            _bwConvertFiles.WorkerSupportsCancellation = true;
            _bwConvertFiles.DoWork += _bwConvertFiles_DoWork;
            _bwConvertFiles.RunWorkerCompleted += _bwConvertFiles_RunWorkerCompleted;
        }

        /// <summary>
        /// Sets a 0 to 100 range, which matches the percentages DoWork reports through
        /// UpdateStatus.
        /// </summary>
        private void InitProgressBar()
        {
            pbConversion.Minimum = 0;
            pbConversion.Maximum = 100;
            pbConversion.Step = 1;
        }

        private void ConversionDialog_Shown(object sender, EventArgs e)
        {
            if (loadDefaultFolder)
            {
                // Lets the form paint before the default folder is read. Reading it opens every
                // PDF to count its pages.
                Application.DoEvents();
                LoadDefaultFolder();
            }
        }

        /// <summary>
        /// Converts only the rows that are currently selected.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            ConvertSelectedFiles(false);
        }
        /// <summary>
        /// Converts every row in the grid whose file is still NotProcessed or Error, whatever is
        /// selected.
        /// </summary>
        private void btnStartConversionAll_Click(object sender, EventArgs e)
        {
            ConvertSelectedFiles(true);
        }

        /// <summary>
        /// Each chosen path goes through AppendNewfile, so duplicates and unreadable PDFs are
        /// reported and left out. After the rebind, ShowFile fills the detail control for whichever
        /// row is then selected.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "pdf soubory (*.pdf)|*.pdf";
            fileDialog.Multiselect = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadFilesToGrid(fileDialog.FileNames);
                ShowFile();
            }
        }

        /// <summary>
        /// Removes the file of the first selected row only, and only if it has no register GUID
        /// yet.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!IsFileSelected())
                return;

            string guid = GetSelectedFileGuid();
            if (fileInfos.ContainsKey(guid))
            {
                // A file with a register GUID has already been registered with the service and is
                // kept in the list.
                if (string.IsNullOrEmpty(fileInfos[guid].registerGuid))
                {
                    fileInfos.Remove(guid);
                    // Rebuilds the rows from fileInfos without the removed file. The detail
                    // control is then emptied, because the file it showed is gone.
                    GridDataBind();
                    ClearForm();
                }
                else
                {
                    SystemDialogs.ShowError("Tento soubor je již zkonvertován a nelze ho odstranit");
                }
            }
        }

        /// <summary>
        /// Shown modally. Its values are read again by each later run through GetInfo.
        /// </summary>
        private void btnGlobalSettings_Click(object sender, EventArgs e)
        {
            globalSettingsDlg.ShowDialog();
        }

        /// <summary>
        /// The scanned file goes through AppendNewfile, so it gets the same duplicate and
        /// page-count checks as files from any other source.
        /// </summary>
        private void btnScanFile_Click(object sender, EventArgs e)
        {
            using (ScanningDialog dialog = new ScanningDialog(null))
            {
                DialogResult dr = dialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    LoadFileToGrid(dialog.FullFilePath);
                    GridDataBind();
                }
            }
        }

        /// <summary>
        /// Opens the selected file's source document. For a file that has already been stored, this
        /// is the copy in the backup folder.
        /// </summary>
        private void showFileBtn_Click(object sender, EventArgs e)
        {
            ShowOriginalFile();
        }
       
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while the worker runs, because it still updates the grid and
            // progress bar on this form.
            if (_bwConvertFiles.IsBusy == true)
            {
                SystemDialogs.ShowError("Právě probíhá konverze, počkejte než se dokončí");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on a pool thread. For each GUID in order, it authenticates, previews the clause,
        /// stores the document, registers the conversion with the service and saves it to the
        /// database, reporting each step through UpdateStatus. A failed step marks only that file
        /// as Error, and the loop moves on.
        /// </summary>
        void _bwConvertFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts as true, so RunWorkerCompleted can always cast Result to bool. Any failed
            // file sets it to false, and the loop still goes on to the remaining files.
            e.Result = true;
            
            // RunConversion builds this argument. If it is anything else, the method does nothing
            // and Result stays true.
            cBackgroundWorkFilesArgs args = e.Argument as cBackgroundWorkFilesArgs;
            if (args != null)
            {
                // The bar starts at 10 for the first step and moves to 20 once the login XML has
                // been prepared.
                int progress = 10;
                UpdateReport rep = new UpdateReport();
                rep.Message = "Probíhá výpočet podpisu";
                rep.ProgressPercentage = progress;
                UpdateStatus(rep);

                int fileProgress = 0;
                int numberOfFiles = args.GuidsToConvert.Count();
                // Each file gets four steps of this size. 1 file: 20 per step, 20 + 4*20 = 100. 3
                // files: 6 per step, 20 + 3*24 = 92. With more than 20 files the share rounds down
                // to 0 and the bar stays at 20. The caller never starts the worker with an empty
                // list, so the division never sees zero.
                fileProgress = (int)(20.0 / numberOfFiles);
                // One service session object is created per batch and reused for every file. The
                // login XML is prepared once, but authentication is requested again for each file.
                Service.Konverze curentConversion = new Service.Konverze(args.ConnectionPoint, args.Login, args.Password, args.CommercialCert, _conversionType);
                AutorizovanaKonverze.Global.Service.cReport report = curentConversion.PrepareLoginXML();
                // If login preparation fails, Result becomes false and no file is touched, so
                // every row keeps its previous state.
                e.Result = report.IsOk == true;
                if (report.IsOk == true)
                {
                    progress = progress + 10;
                    // Files are processed in the order of GuidsToConvert. That is grid row order,
                    // or the verified subset of it when verification ran.
                    foreach (string guid in args.GuidsToConvert)
                    {
                        // A GUID that is no longer in fileInfos is skipped without any report.
                        if (fileInfos.ContainsKey(guid))
                        {
                            cFileInfo curentFile = fileInfos[guid];

                            //kontrola elektronického podpisu
                            FileVerificationResult verificationResult = null;
                            // Only ToListinna batches carry verification results. Otherwise null
                            // is passed to the preview and register calls.
                            if (fileVerificationResults != null && ConversionType == eConversionType.ToListinna)
                                verificationResult = fileVerificationResults.Where(r => r.guid == guid).First();

                            // The first of this file's four increments. Successful files advance
                            // the bar at authentication, conversion, store and database, in that
                            // order.
                            progress = progress + fileProgress;
                            rep.RowGuid = guid;
                            rep.FileState = eFileState.ToProcess;
                            rep.ProgressPercentage = progress;
                            rep.Message = "Zasílání požadavku na autentizaci";
                            UpdateStatus(rep);
                            // Each file gets its own authentication request, and the GUID in a
                            // successful reply becomes that file's register GUID.
                            report = curentConversion.SendAuthentificationRequest();
                            if (report.IsOk == true)
                            {
                                // The register GUID has to be set before saving, because the
                                // stored file is named after it. Once it is set, the row can no
                                // longer be removed, and ShowOriginalFile looks for the source in
                                // the backup folder.
                                curentFile.registerGuid = report.GUID;
                                progress = progress + fileProgress;
                                rep.Message = "Probíhá konverze dokumentu " + curentFile.FileName;
                                rep.ProgressPercentage = progress;
                                UpdateStatus(rep);
                                // The register number is taken from the database and then written
                                // into both the clause and the register record below.
                                curentFile.registerNumber = DatabaseOperation.GetNextIdFromDb().ToString();
                                //vypocet poctu listu a stran pro prevod
                                args.ConversionInfo.DetailSouboru = new FileDetails();
                                // One ConversionInfo object is shared by every file in the batch.
                                // Every per-file field the service reads must be overwritten here
                                // on each pass, or values from the previous file leak into the
                                // next.
                                args.ConversionInfo.DetailSouboru.FileName = curentFile.FileName;
                                args.ConversionInfo.DetailSouboru.PageCount = curentFile.PagesCount.ToString();
                                args.ConversionInfo.Dolozka.pocet_listu = curentFile.SheetsCount.ToString();
                                args.ConversionInfo.Dolozka.Poradove_cislo = curentFile.registerNumber;
                                args.ConversionInfo.Dolozka.Datum_vyhotoveni_overovaci_dolozky = curentFile.ConversionDate;
                                // The conversion type is read from the settings dialog itself on
                                // the worker thread, not from args.
                                args.ConversionInfo.Dolozka.Typ_konverze = globalSettingsDlg.GetInfo().Dolozka.Typ_konverze;
                                args.ConversionInfo.Evidence.Poradove_cislo = curentFile.registerNumber;
                                args.ConversionInfo.Evidence.Oznaceni_vstupu = curentFile.InputLabel;
                                args.ConversionInfo.Evidence.Datum_sepsani = curentFile.SignitureDate;
                                args.ConversionInfo.Evidence.Datum_provedeni_konverze = curentFile.ConversionDate;
                                if (_conversionType == eConversionType.ToElektronicka)
                                {
                                    // Protective marks are filled in only for conversions to
                                    // electronic form.
                                    args.ConversionInfo.Dolozka.Ochrane_prvky = curentFile.GetMarks();
                                    args.ConversionInfo.Dolozka.Overovaci_dolozka = "Ověřovací doložka konverze do dokumentu obsaženého v datové zprávě";
                                }
                                else
                                    args.ConversionInfo.Dolozka.Overovaci_dolozka = "Ověřovací doložka konverze do dokumentu obsaženého v listinné podobě";
                                // This is a preview of the clause, which is merged into the PDF
                                // before the conversion is registered. After a successful
                                // registration it is replaced by the clause text the service
                                // returns.
                                curentFile.Dolozka = curentConversion.PreviewDolozka(args.ConversionInfo, _conversionType, verificationResult);

                                string ErrorMessage;
                                // The document is stored before the conversion is registered. If
                                // registration or the database save fails afterwards, the
                                // encrypted store copy is deleted again.
                                if (SaveConvertedDocumentToStore(curentFile, out ErrorMessage, curentConversion, args.StoragePath) == false)
                                {
                                    curentFile.State = eFileState.Error;
                                    curentFile.sState = "Chyba";
                                    curentFile.ErrorMessage = ErrorMessage;
                                    rep.FileState = eFileState.Error;
                                    UpdateStatus(rep);
                                    e.Result = false;
                                    // continue skips the write-back at the end of the loop body.
                                    // curentFile is the same object the dictionary holds, so its
                                    // new Error state is still visible.
                                    continue;
                                }

                                // Registration happens only after the document has been stored. If
                                // it fails, the else branch below removes the encrypted store
                                // copy.
                                report = curentConversion.RegisterConversion(args.ConversionInfo, args.QualifiedCert, verificationResult);
                                if (report.IsOk == true)
                                {
                                    XmlDocument xmlDoc = new XmlDocument();
                                    // With no resolver, loading the service response never fetches
                                    // external DTDs or entities.
                                    xmlDoc.XmlResolver = null;
                                    xmlDoc.LoadXml(report.XML);
                                    // The register response has to contain root/dolozka/overeni
                                    // and root/evidence_provedenych_konverzi. SelectSingleNode
                                    // returns null for a missing node, and the dereference then
                                    // throws. That ends the worker with e.Error set.
                                    curentFile.Dolozka = xmlDoc.SelectSingleNode("//root/dolozka/overeni").InnerText;
                                    

                                    // Both the store and the database steps are reported here,
                                    // back to back. The store save already happened before
                                    // registration, and the database save follows.
                                    progress = progress + fileProgress;
                                    rep.Message = "Probíhá ukládání dokumentu do úložiště";
                                    rep.ProgressPercentage = progress;
                                    UpdateStatus(rep);
                                    progress = progress + fileProgress;
                                    rep.Message = "Probíhá ukládání konverze do databáze";
                                    rep.ProgressPercentage = progress;
                                    UpdateStatus(rep);

                                    string errMessage = null;
                                    // The response is parsed a second time to take out the whole
                                    // clause element, its verification text and the register
                                    // element for the database.
                                    XmlDocument xmlDoc1 = new XmlDocument();
                                    xmlDoc1.XmlResolver = null;
                                    xmlDoc1.LoadXml(report.XML);
                                    // OuterXml keeps the element with its tags, while InnerText
                                    // below returns only its text.
                                    string xmlDolozka = xmlDoc1.SelectSingleNode("//root/dolozka").OuterXml;
                                    string dolozkaDoc = xmlDoc1.SelectSingleNode("//root/dolozka/overeni").InnerText;
                                    string xmlEvidence = xmlDoc1.SelectSingleNode("//root/evidence_provedenych_konverzi").OuterXml;

                                    // Saves the conversion together with the clause XML, the
                                    // clause text and the register XML from the service response,
                                    // plus the shared settings and the file record.
                                    bool saveConvSuccess = DatabaseOperation.SaveConversion(_conversionType,
                                                                args.ConversionInfo,
                                                                LoggedUserLogin,
                                                                curentFile,
                                                                xmlDolozka,
                                                                dolozkaDoc,
                                                                xmlEvidence,
                                                                args.StoragePath,
                                                                out errMessage);
                                    if (!saveConvSuccess)
                                    {
                                        // Only the encrypted .pdf.dbf copy in the document store
                                        // is removed. Copies already written to the storage and
                                        // backup folders stay where they are.
                                        DeleteFileFromStore(curentFile.registerGuid);
                                        curentFile.State = eFileState.Error;
                                        curentFile.sState = "Chyba";
                                        curentFile.ErrorMessage = errMessage;
                                        rep.FileState = eFileState.Error;
                                        UpdateStatus(rep);
                                        e.Result = false;
                                        continue;
                                    }
                                    // This is the only path that marks a file Converted. After it,
                                    // GetValidSelectedGuids no longer offers the file for
                                    // conversion.
                                    curentFile.State = eFileState.Converted;
                                    curentFile.sState = "Konvertováno";
                                    rep.FileState = eFileState.Converted;
                                    UpdateStatus(rep);
                                }
                                else
                                {
                                    // Registration failed after the store save succeeded, so the
                                    // encrypted copy is removed. The register GUID set earlier
                                    // stays on the file.
                                    DeleteFileFromStore(curentFile.registerGuid);
                                    curentFile.State = eFileState.Error;
                                    curentFile.sState = "Chyba";
                                    curentFile.ErrorMessage = report.ErrorMessage;
                                    // This branch moves the bar one more increment before
                                    // reporting the error.
                                    progress = progress + fileProgress;
                                    rep.FileState = eFileState.Error;
                                    rep.ProgressPercentage = progress;
                                    UpdateStatus(rep);
                                    e.Result = false;
                                }
                            }
                            else
                            {
                                // Authentication failed. Nothing has been written for this file,
                                // and registerGuid keeps whatever value it had before.
                                curentFile.State = eFileState.Error;
                                curentFile.sState = "Chyba";
                                curentFile.ErrorMessage = report.ErrorMessage;
                                rep.FileState = eFileState.Error;
                                UpdateStatus(rep);
                                e.Result = false;
                            }
                            // Writes the same object back under its GUID.
                            fileInfos[guid] = curentFile;
                        }
                    }
                }
            }
        }

        void _bwConvertFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so controls are touched directly. The buttons and detail
            // control disabled by RunConversion are turned back on here.
            EnableForm();
            pbConversion.Value = 0;
            // Resets the bar text to the bare placeholder, dropping the last step message.
            pbConversion.Text = "[Formatted]";
            // Refreshes the detail control, so the selected file shows its new state and clause
            // text.
            ShowFile();

            if (e.Cancelled)
            {
                SystemDialogs.ShowInfo("Konverze přerušena");
            }
            else if (e.Error != null)
            {
                SystemDialogs.ShowError("Při konverzi došlo k chybě: " + e.Error.Message);
            }
            else
            {
                // Cancelled and faulted runs never read Result. Only a completed run reaches the
                // cast.
                if ((bool)e.Result == true)
                {
                    if (nonVerifiedFilesExist)
                        SystemDialogs.ShowInfo("Konverze proběhla v pořádku, některé soubory však nebyly zkonvertovány, protože se nepodařilo ověřit jejich elektronický podpis.");
                    else
                        SystemDialogs.ShowInfo("Konverze proběhla v pořádku");
                }
                else
                    SystemDialogs.ShowError("Konverze některých souborů se nezdařila");

                //zobrazeni vysledku kontroly podpisu
                if (IsFileVerificationRequired && nonVerifiedFilesExist)
                {

                    // Raises FileVerificationResultRequired, so the host can show which files
                    // failed verification.
                    ShowFileVerificationResult();
                   
                }
            }

            // Cleared after every run, so the next batch starts without the previous verification
            // outcome.
            nonVerifiedFilesExist = false;
        }

        /// <summary>
        /// The grid is rebound once, after all paths have been added, not once per file.
        /// </summary>
        private void LoadFilesToGrid(string[] filePaths)
        {
            foreach (string filePath in filePaths)
            {
                LoadFileToGrid(filePath);
            }
            GridDataBind();
        }

        private void LoadFilesToGrid(List<FileInfo> fileInfos)
        {
            foreach (FileInfo fileInfo in fileInfos)
            {
                LoadFileToGrid(fileInfo);
            }
            GridDataBind();
        }

        /// <summary>
        /// FileInfo.Name is the file name with its extension, and FullName the absolute path. Both
        /// are plain strings taken from the path, and the file is first opened later, when the
        /// pages are counted.
        /// </summary>
        private void LoadFileToGrid(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            AppendNewfile(fileInfo.Name, fileInfo.FullName);
        }

        private void LoadFileToGrid(FileInfo fileInfo)
        {
            AppendNewfile(fileInfo.Name, fileInfo.FullName);
        }

        /// <summary>
        /// Fills the detail control from the newly selected file, after BeforeSelectChange has
        /// saved the one being left.
        /// </summary>
        private void gridFiles_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            ShowFile();
        }

        protected void DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                FileList = RemoveNonPdfsFromFileList(FileList);

                // A null list means no PDFs in the drop, so the drop is refused. DragDrop then
                // never gets a null list.
                if (FileList != null)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A drop while a run is in progress is ignored, so fileInfos is not changed under the
        /// worker.
        /// </summary>
        protected void DragDrop(object sender, DragEventArgs e)
        {
            if (_bwConvertFiles.IsBusy)
                return;
            string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            FileList = RemoveNonPdfsFromFileList(FileList);
            // Unlike the file dialog path, this does not call ShowFile after loading.
            LoadFilesToGrid(FileList);
        }

        private void gridFiles_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // The detail control can edit only one file at a time, so it is disabled while several
            // rows are selected.
            if (e.NewSelections.Rows.Count > 1)
            {
                fileDetail.Disable();
                showFileBtn.Enabled = false;
            }
            else
            {
                fileDetail.Enable();
                showFileBtn.Enabled = true;
            }

            // In BeforeSelectChange the old selection is still current. This stores the detail
            // control's edits into the file being left, before AfterSelectChange fills the control
            // with the new one.
            LoadFileDetailInformation();
        }

        /// <summary>
        /// Scans the grid rows linearly, comparing the hidden GUID cell. Returns the first matching
        /// index, or -1 when no row matches.
        /// </summary>
        private int GetGridIndexByGuid(string guid)
        {
            for (int i = 0; i < gridFiles.Rows.Count; i++)
            {
                string rowGuid = gridFiles.Rows[i].Cells["GUID"].Value.ToString();
                if (guid.Equals(rowGuid))
                    return i;
            }

            // Callers that index Rows with the result check for -1 first, except
            // MarkNonVerifiedFiles, whose GUIDs come from grid rows.
            return -1;
        }

        private void GridDataBind()
        {
            // The grid is rebound to a fresh list of the dictionary values. Row order follows the
            // dictionary's enumeration order.
            List<cFileInfo> filesList = new List<cFileInfo>(fileInfos.Values);
            // A new list is passed each time, so the grid does not see later dictionary changes
            // until the next rebind.
            gridFiles.DataSource = filesList;
            gridFiles.DataBind();
        }

        private bool IsFileSelected()
        {
            if(gridFiles.Selected.Rows.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Compares the GUID text of each selected row. It decides whether the context menu opens
        /// over the clicked row.
        /// </summary>
        private bool IsFileSelected(string guid)
        {
            for (int i = 0; i < gridFiles.Selected.Rows.Count; i++)
            {
                if (gridFiles.Selected.Rows[i].Cells["GUID"].Value.ToString() == guid)
                    return true;
            }

            return false;
        }

        private string GetSelectedFileGuid()
        {
            if (!IsFileSelected())
                return null;

            // With several rows selected, this returns the first one.
            return gridFiles.Selected.Rows[0].Cells["GUID"].Value.ToString();
        }

        /// <summary>
        /// Returns the file's current FullPath. After a successful save with a storage folder set,
        /// that path already points to the backup copy.
        /// </summary>
        private string GetSelectedFilePath()
        {
            if (!IsFileSelected())
                return null;

            string guid = GetSelectedFileGuid();
            if (fileInfos.ContainsKey(guid))
                return fileInfos[guid].FullPath;
            else
                return null;
        }

        /// <summary>
        /// Same lookup as GetSelectedFilePath, but returns the display name.
        /// </summary>
        private string GetSelectedFileName()
        {
            if (!IsFileSelected())
                return null;

            string guid = GetSelectedFileGuid();
            if (fileInfos.ContainsKey(guid))
                return fileInfos[guid].FileName;
            else
                return null;
        }

        private void gridFiles_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(gridFiles, conversionDialogContextMenu, e.Location);
            }
        }

        /// <summary>
        /// Hit-tests the grid's UI element tree at the click point and asks the element found there
        /// for its row context.
        /// </summary>
        private void ShowContextMenu(UltraGrid grid, ContextMenuStrip contextMenu, Point Location)
        {
            UIElement elementUnderMouse = grid.DisplayLayout.UIElement.ElementFromPoint(Location);
            UltraGridRow rowUnderMouse = elementUnderMouse.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            // No row is under the point, for example on a header or empty space, so no menu opens.
            if (rowUnderMouse == null)
                return;

            // Reads the cell's display text instead of its Value. Both hold the GUID string set in
            // AppendNewfile.
            string guid = rowUnderMouse.Cells["GUID"].Text;
            if (!string.IsNullOrEmpty(guid))
            {
                if (IsFileSelected(guid))
                {
                    // The menu is shown only over a selected row, so its commands act on the rows
                    // it was opened over.
                    contextMenu.Show(grid, Location);
                    
                }
            }
        }

        private void konvertovatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConvertSelectedFiles(false);
        }

        private void zobrazitSouborToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOriginalFile();
        }

        /// <summary>
        /// The EL database settings serve ToListinna and the LE settings the other direction. The
        /// storage and backup path getters below use the same split.
        /// </summary>
        private string GetDefaultFolderPath()
        {
            string folderPath;

            if (_conversionType == eConversionType.ToListinna)
                folderPath = DatabaseOperation.GetDefaultFolderEL();
            else
                folderPath = DatabaseOperation.GetDefaultFolderLE();

            return folderPath;
        }

        private string GetDefaultStoragePath()
        {
            string storagePath;

            if (_conversionType == eConversionType.ToListinna)
                storagePath = DatabaseOperation.GetDefaultStorageEL();
            else
                storagePath = DatabaseOperation.GetDefaultStorageLE();

            return storagePath;
        }

        private string GetDefaultBackupPath()
        {
            string backupPath;

            if (_conversionType == eConversionType.ToListinna)
                backupPath = DatabaseOperation.GetDefaultBackupEL();
            else
                backupPath = DatabaseOperation.GetDefaultBackupLE();

            return backupPath;
        }

        /// <summary>
        /// Example: with no backup path stored and a storage folder set, the result is that storage
        /// folder combined with Paths.BackupFolderName.
        /// </summary>
        private string GetDefaultStorageBackupPath()
        {
            string backupPath = GetDefaultBackupPath();

            //kdyz je zaznam, vrat ho
            if (!String.IsNullOrEmpty(backupPath))
                return backupPath;
            
            // Falls back to the backup subfolder of the storage folder when no backup path is
            // stored.
            return Path.Combine(GetDefaultStoragePath(), Paths.BackupFolderName);

        }

        /// <summary>
        /// Files already in the list are rejected as duplicates by AppendNewfile, with one message
        /// for each.
        /// </summary>
        public void LoadDefaultFolder()
        {
            string[] dirs;
            string folderPath = GetDefaultFolderPath();
            // An empty path means no default folder is set, and the list starts empty.
            if (string.IsNullOrEmpty(folderPath))
                return;

            try
            {
                // Searches only the top folder, with the *.pdf pattern. Subfolders are not
                // searched.
                dirs = System.IO.Directory.GetFiles(folderPath, "*.pdf");
            }
            catch (Exception)
            {
                // Any failure, such as a missing folder or denied access, shows one message and
                // leaves the list as it was.
                SystemDialogs.ShowInfo("Nelze načíst výchozí složku pro dokumenty ke konverzi (" + folderPath + ").");
                return;
            }

            // Newest files come first in this list. The grid itself still shows rows in the
            // dictionary's order.
            List<FileInfo> sortedFileInfos = SortFilesByDate(dirs);

            LoadFilesToGrid(sortedFileInfos);
        }

        /// <summary>
        /// Turns each path into a FileInfo and inserts it into a list that is already in
        /// newest-first order.
        /// </summary>
        private List<FileInfo> SortFilesByDate(string[] filePaths)
        {
            List<FileInfo> sortedFileInfos = new List<FileInfo>();

            foreach (string filePath in filePaths)
            {
                FileInfo fileInfo = new FileInfo(filePath);
                bool inserted = false;
                for (int i = 0; i < sortedFileInfos.Count; i++)
                {
                    // Inserts before the first strictly older file, giving newest-first order.
                    // Files with equal times keep their directory order. Write times 3, 5, 5, 1
                    // give 5, 5, 3, 1.
                    if (sortedFileInfos[i].LastWriteTimeUtc < fileInfo.LastWriteTimeUtc)
                    {
                        sortedFileInfos.Insert(i, fileInfo);
                        inserted = true;
                        break;
                    }
                }
                // A file that is not newer than any entry in the list goes at the end.
                if (!inserted)
                    sortedFileInfos.Add(fileInfo);
            }

            return sortedFileInfos;
        }

        private string GetLastOU()
        {
            return DatabaseOperation.GetLastUsedOU();
        }

        private void FillFileInfoFromGlobalSettings(ref cFileInfo info)
        {
            // Only the input label is copied from the settings into the new file.
            info.InputLabel = globalSettingsDlg.GetInfo().Evidence.Oznaceni_vstupu;
        }

        protected void AppendNewfile(string FileName, string Fullpath)
        {
            // Duplicates are detected by an exact, case-sensitive comparison of the full path
            // string.
            if (!ValidateSameFileAppend(Fullpath))
            {
                SystemDialogs.ShowError("Soubor " + FileName + " je již přítomen.\n\n" + Fullpath);
                return;
            }

            cFileInfo info = new cFileInfo();
            info.FileName = FileName;
            info.FullPath = Fullpath;
            info.State = eFileState.NotProcessed;
            info.sState = "Připraveno";
            // A new GUID keys the file in fileInfos and in the hidden GUID grid column. Every
            // lookup between grid and data goes through it.
            info.GUID = Guid.NewGuid().ToString();

            // Opens the PDF to count its pages. The count decides below whether the file is
            // accepted at all.
            info.PagesCount = AutorizovanaKonverze.Global.Utils.PdfOperations.GetNumberOfPages(Fullpath);
            // Two pages per sheet, rounded up: 5 pages give 3 sheets, 4 pages give 2.
            info.SheetsCount = (int)Math.Ceiling((float)info.PagesCount / 2);

            // The last used OU is read from the database for each file added.
            info.OU = GetLastOU();
            // The signing date starts empty. The conversion date is the moment the file was added,
            // and DoWork later copies both into the clause and register fields.
            info.SignitureDate = null;
            info.ConversionDate = DateTime.Now;

            // The input label is copied from global settings when the file is added. Later changes
            // in the settings do not reach files already in the list.
            FillFileInfoFromGlobalSettings(ref info);

            // A page count of 0 means the PDF could not be read. Such a file is reported and never
            // added.
            if (info.PagesCount == 0)
                SystemDialogs.ShowError("Soubor " + info.FileName + " nelze načíst.");
            else
                fileInfos.Add(info.GUID, info);
        }

        private delegate void UpdateStatusDelegate(UpdateReport rep);
        /// <summary>
        /// Called from the worker thread, it marshals itself to the UI thread. There it sets the
        /// bar value and text, and the state and colour of the row for rep.RowGuid.
        /// </summary>
        private void UpdateStatus(UpdateReport rep)
        {
            if (this.InvokeRequired)
            {
                UpdateStatusDelegate di = new UpdateStatusDelegate(UpdateStatus);
                // Invoke blocks until the UI thread has applied the report. That is what lets the
                // worker keep reusing and changing the same rep object after the call returns.
                this.Invoke(di, new object[] { rep });
            }
            else
            {
                // ProgressPercentage has to stay within the 0 to 100 range set by InitProgressBar.
                pbConversion.Value = rep.ProgressPercentage;
                // [Formatted] is the progress bar's placeholder for its formatted value. It is
                // appended after the step message.
                pbConversion.Text = rep.Message + " ([Formatted])";
                // The first report of a batch has no RowGuid, so it moves only the bar. Later
                // reports keep the last row GUID and state until they are overwritten.
                if (!String.IsNullOrEmpty(rep.RowGuid))
                {
                    // A row that is no longer in the grid is skipped without any error.
                    int rowIndex = GetGridIndexByGuid(rep.RowGuid);
                    if (rowIndex != -1)
                    {
                        // NotProcessed has no case here, so such a report leaves the row as it is.
                        switch (rep.FileState)
                        {
                            case eFileState.Converted:
                                gridFiles.Rows[rowIndex].Cells["sState"].Value = "Konvertováno";
                                gridFiles.Rows[rowIndex].Appearance.BackColor = Color.LightGreen;
                                break;
                            case eFileState.ToProcess:
                                gridFiles.Rows[rowIndex].Cells["sState"].Value = "Zpracovává se";
                                gridFiles.Rows[rowIndex].Appearance.BackColor = Color.Yellow;
                                break;
                            case eFileState.Error:
                                gridFiles.Rows[rowIndex].Cells["sState"].Value = "Chyba";
                                gridFiles.Rows[rowIndex].Appearance.BackColor = Color.LightPink;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called on the UI thread before the worker starts. Failed files get the Error state,
        /// which keeps them eligible for a later run.
        /// </summary>
        private void MarkNonVerifiedFiles(List<string> nonVerifiedGuids)
        {
            if (nonVerifiedGuids.Count > 0)
                nonVerifiedFilesExist = true;

            // These GUIDs come from grid rows, so GetGridIndexByGuid finds a row for each.
            foreach (string guid in nonVerifiedGuids)
            {
                fileInfos[guid].State = eFileState.Error;
                fileInfos[guid].ErrorMessage = "Elektronický podpis souboru se nepodařilo ověřit.";

                int rowIndex = GetGridIndexByGuid(guid);
                gridFiles.Rows[rowIndex].Cells["sState"].Value = "Chyba";
                gridFiles.Rows[rowIndex].Appearance.BackColor = Color.LightPink;
            }
        }

        private void ShowFile()
        {
            if (!IsFileSelected())
                return;

            string guid = GetSelectedFileGuid();
            if (fileInfos.ContainsKey(guid))
            {
                fileDetail.FillControl(fileInfos[guid]);
            }
        }

        private void ClearForm()
        {
            fileDetail.ClearControl();
        }

        private void LoadFileDetailInformation()
        {
            if (!IsFileSelected())
                return;

            string guid = GetSelectedFileGuid();
            // Uses the selected row's GUID, so it has to run while the edited file is still the
            // selection.
            if (fileInfos.ContainsKey(guid))
                fileInfos[guid] = fileDetail.LoadFromControl();
        }

        // zprava, pres kterou predavam info "z venku"
        public void AddFileToConversion(String Path)
        {
            // The single path goes through AppendNewfile, so a duplicate or unreadable file is
            // reported and not added. Refresh then repaints the form right away.
            LoadFileToGrid(Path);
            this.GridDataBind();
            this.Refresh();
        }
        
        private string[] RemoveNonPdfsFromFileList(string[] fileList)
        {
            List<string> pdfList = new List<string>();

            foreach (string file in fileList)
            {
                // The extension check ignores case, so both a.pdf and a.PDF are kept.
                if (file.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase))
                    pdfList.Add(file);
            }

            // An empty result is returned as null, which DragEnter treats as a drop with no PDFs.
            if (pdfList.Count == 0)
                return null;

            return pdfList.ToArray();
        }

        private void ShowOriginalFile()
        {
            string path = GetSelectedFilePath();
            if (!String.IsNullOrEmpty(path))
            {   
                // True when the file has no register GUID yet. The source is then still at its own
                // path. After registration, it is looked up in the backup folder by the name it was moved under.
                bool convertedFile = String.IsNullOrEmpty(fileInfos[GetSelectedFileGuid()].registerGuid);
                // After a successful save, FullPath already names the backup copy, so joining its
                // file name with the backup folder gives that same path.
                string showFilePath = (convertedFile || string.IsNullOrEmpty(GetDefaultStoragePath())) ? path : Path.Combine(GetDefaultStorageBackupPath(), Path.GetFileName(path));
                DocumentUtils.ShowFilePath(showFilePath);
            }
        }

        private void ConvertSelectedFiles(bool convertAllFiles)
        {
            if (_bwConvertFiles.IsBusy)
                return;
            // Saves pending edits of the selected file before validation reads the file infos.
            LoadFileDetailInformation();
            // Cleared so that results from an earlier run never reach this batch's worker.
            fileVerificationResults = null;
            // Only files that are not processed yet or that failed are taken, so a failed file can
            // be retried but a converted one is never converted twice.
            List<string> fileGuids = GetValidSelectedGuids(convertAllFiles);
            if (fileGuids.Count == 0)
            {
                SystemDialogs.ShowError("Vyberte prosím soubor ke konverzi. Tento soubor nesmí být již konvertovaný.");
                return;
            }
            else
            {
                // Every chosen file has to pass IsValid, or nothing is converted.
                if (ValidateInputFiles(fileGuids))
                {
                    // For conversions to electronic form, IsFileVerificationRequired has no effect
                    // here.
                    if (IsFileVerificationRequired && _conversionType == eConversionType.ToListinna)
                    {
                        List<string> nonVerifiedGuids = new List<string>();
                        fileVerificationResults = VerificateInputFiles(ref fileGuids, ref nonVerifiedGuids);

                        // Failed files are marked before the empty check, so they show as errors
                        // even when the run is called off.
                        MarkNonVerifiedFiles(nonVerifiedGuids);

                        if (fileGuids.Count == 0)
                        {
                            SystemDialogs.ShowError("Elektronický podpis vybraných souborů se nepodařilo ověřit. Konverzi nelze spustit.");
                            // No conversion runs, so the flag is cleared here. The verification
                            // result is shown right away, not from RunWorkerCompleted.
                            nonVerifiedFilesExist = false;
                            ShowFileVerificationResult();
                            return;
                        }
                    }

                    // Gets at least one GUID here, so DoWork never divides by a zero count.
                    RunConversion(fileGuids);
                }
                else
                {
                    SystemDialogs.ShowError("U některého souboru nejsou vyplněny údaje o počtu stran, počtu listů nebo o označení vstupu.");
                    return;
                }
                
            }
        }

        //forcne zoraziti formulaze verifikace
        public void ShowFileVerificationResult()
        {
            // Does nothing when no handler is attached.
            if (FileVerificationResultRequired != null)
            {
                FileVerificationResultRequired(this, new EventArgs());
            }

        }

        /// <summary>
        /// Both branches apply the same state filter, NotProcessed or Error. They differ only in
        /// reading all rows or just the selected ones, and both keep grid order.
        /// </summary>
        private List<string> GetValidSelectedGuids(bool convertAllFiles)
        {
            List<string> selectedGuids = new List<string>();
            if (convertAllFiles)
            {
                for (int i = 0; i < gridFiles.Rows.Count; i++)
                {
                    string guid = gridFiles.Rows[i].Cells["GUID"].Value.ToString();
                    if (fileInfos.ContainsKey(guid))
                    {
                        cFileInfo info = fileInfos[guid];
                        if (info.State == eFileState.Error || info.State == eFileState.NotProcessed)
                        {
                            selectedGuids.Add(guid);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < gridFiles.Selected.Rows.Count; i++)
                {
                    string guid = gridFiles.Selected.Rows[i].Cells["GUID"].Value.ToString();
                    if (fileInfos.ContainsKey(guid))
                    {
                        cFileInfo info = fileInfos[guid];
                        if (info.State == eFileState.Error || info.State == eFileState.NotProcessed)
                        {
                            selectedGuids.Add(guid);
                        }
                    }
                }
            }
            return selectedGuids;
        }

        private void RunConversion(List<string> guids)
        {
            // A second start while a batch is running is ignored.
            if (_bwConvertFiles.IsBusy == false)
            {
                InitProgressBar();
                // Disables the buttons and detail control. Only RunWorkerCompleted turns them back
                // on.
                DisableForm();
                // The user record supplies both certificates and the service credentials below.
                Uzivatel user = DatabaseOperation.GetUser(LoggedUserLogin);
                cBackgroundWorkFilesArgs args = new cBackgroundWorkFilesArgs();
                // The credentials and certificates are read on the UI thread before the worker
                // starts. The qualified certificate is loaded only for conversions to electronic
                // form, where it is used for signing.
                args.CommercialCert = CertUtils.GetX509Certificate(user.KomercniCertifikat.Umisteni, user.KomercniCertifikat.Heslo, user.KomercniCertifikat.Otisk);
                if (_conversionType == eConversionType.ToElektronicka)
                    args.QualifiedCert = CertUtils.GetX509Certificate(user.KvalifikovanyCertifikat.Umisteni, user.KvalifikovanyCertifikat.Heslo, user.KvalifikovanyCertifikat.Otisk);
                else
                    args.QualifiedCert = null;
                // The service login and password come from the user's stored record.
                args.Login = user.CzechpointLogin; 
                args.Password = user.CzechpointHeslo;
                args.ConnectionPoint = GetConnectionPointAddress();
                args.GuidsToConvert = guids;
                // The settings object is handed to the worker, which overwrites its per-file
                // fields for each file in turn.
                args.ConversionInfo = globalSettingsDlg.GetInfo();
                // Read once here for the database save. SaveConvertedDocumentToStore reads the
                // default storage path again itself.
                args.StoragePath = GetDefaultStoragePath();

                _bwConvertFiles.RunWorkerAsync(args);
            }
        }

        private string GetConnectionPointAddress()
        {
            return DatabaseOperation.GetCzechpointUrl();
        }

        /// <summary>
        /// The scan, show and close buttons are not part of this set.
        /// </summary>
        private void SetButtons(bool state)
        {
            btnStartConversionAll.Enabled = state;
            btnAddFile.Enabled = state;
            btnDelete.Enabled = state;
            btnConvert.Enabled = state;
            btnGlobalSettings.Enabled = state;
        }
        
        private bool ValidateInputFiles(List<string> SelectedGuids)
        {
            foreach (string guid in SelectedGuids)
            {
                if (fileInfos.ContainsKey(guid))
                {
                    // An invalid file returns false with no message here. The caller then shows
                    // one message covering all the required fields.
                    if (!fileInfos[guid].IsValid())
                        return false;
                }
                else
                {
                    SystemDialogs.ShowError("Chyba při kontrole vstupních souborů (guid error)");
                    // The check stops at the first file that fails it.
                    return false;
                }
            }

            return true;
        }

        //vraci verifikovane podpisy
        private List<FileVerificationResult> VerificateInputFiles(ref List<string> verifiedGuids, ref List<string> nonVerifiedGuids)
        {
            // One entry per file is built, carrying its GUID and full path for the handler.
            FileVerificationEventArgs args = new FileVerificationEventArgs();
            args.VerificationResults = new List<FileVerificationResult>();
            // Returns null as soon as any GUID is missing from fileInfos, without raising the
            // event.
            foreach (string guid in verifiedGuids)
            {
                if (fileInfos.ContainsKey(guid))
                {
                    FileVerificationResult fRes = new FileVerificationResult();
                    fRes.guid = guid;
                    fRes.FullFilePath = fileInfos[guid].FullPath;
                    args.VerificationResults.Add(fRes);
                }
                else
                {
                    SystemDialogs.ShowError("Chyba při kontrole vstupních souborů( guid error)");
                    return null;
                }
            }

            // The event is raised without a null check, so a handler must be attached whenever
            // IsFileVerificationRequired is set. The handler gets one entry per file and is
            // expected to remove the entries whose signature could not be verified. A file counts
            // as verified only if its FullPath is still among the returned entries.
            FileVerificationRequired(args);

            List<string> verifiedGuidsRes = new List<string>();
            List<string> nonVerifiedGuidsRes = new List<string>();
            List<FileVerificationResult> verifiedResults = new List<FileVerificationResult>();

            // Each input GUID counts as verified if any returned entry carries its file's path.
            foreach (string guid in verifiedGuids)
            {
                bool fileVerified = false;
                foreach (FileVerificationResult res in args.VerificationResults)
                {
                    string path = res.FullFilePath;
                    // Entries are matched by path, but the result kept for a file is then taken by
                    // GUID. Each entry therefore has to keep the guid it was created with.
                    if (fileInfos[guid].FullPath == path)
                    {
                        fileVerified = true;
                        break;
                    }
                }

                if (fileVerified)
                {
                    verifiedGuidsRes.Add(guid);
                    // The kept entry is the one the handler returned for this GUID, so whatever
                    // the handler stored on it reaches the worker.
                    verifiedResults.Add(args.VerificationResults.Where(r => r.guid == guid).First());
                }
                else
                {
                    nonVerifiedGuidsRes.Add(guid);
                }
            }

            // Both ref lists are replaced. The caller's fileGuids then holds only the verified
            // files, in their original order.
            verifiedGuids = verifiedGuidsRes;
            nonVerifiedGuids = nonVerifiedGuidsRes;
            return verifiedResults;
        }

        /// <summary>
        /// The grid itself stays enabled during a run.
        /// </summary>
        private void DisableForm()
        {
            SetButtons(false);
            fileDetail.Disable();
        }

        private void EnableForm()
        {
            SetButtons(true);
            fileDetail.Enable();
        }

        /// <summary>
        /// Builds the stored document in order: merge the clause, sign it for electronic
        /// conversions, encrypt it to .pdf.dbf, copy it to the storage folder and move the source
        /// to backup, then delete the plain temporary file. Each step runs only while every step
        /// before it has succeeded.
        /// </summary>
        private bool SaveConvertedDocumentToStore(cFileInfo file, out string ErrorMessage, Service.Konverze curentConversion, string storagePath)
        {
            ErrorMessage = null;
            if (file == null)
            {
                ErrorMessage = "Soubor nelze sloučit a podepsat, protože došlo k chybě při jeho čtení.";
                return false;
            }

            // The clause is rendered into a separate stream and merged behind the source bytes.
            // The merged file is written to the document store as <registerGuid>.pdf.
            MemoryStream doložkaStream = (MemoryStream)DocumentUtils.GetDolozka(file.Dolozka, 50);
            // The store path is joined by plain concatenation, so it has to end with a directory
            // separator.
            string targetFile = Paths.GetDocumentStorePath() + file.registerGuid + ".pdf";
            bool success = true;

            // The whole source file is read into memory and merged with the rendered clause into
            // targetFile.
            bool mergeSuccess = Global.Utils.PdfOperations.Merge(File.ReadAllBytes(file.FullPath), doložkaStream.ToArray(), targetFile);
            if (!mergeSuccess)
            {
                ErrorMessage = "Došlo k chybě při připojování doložky k dokumentu.";
                success = false;
            }

            // Only conversions to electronic form are signed. The qualified certificate is checked
            // first, so an unreadable certificate is reported as its own error, not as a signing
            // failure.
            if (_conversionType == eConversionType.ToElektronicka && success)
            {
                // The user record is read from the database again here, on the worker thread.
                Uzivatel user = DatabaseOperation.GetUser(LoggedUserLogin);
                if (Global.Utils.CertUtils.IsCertificateValid(user.KvalifikovanyCertifikat.Umisteni,
                                                              user.KvalifikovanyCertifikat.Heslo,
                                                              user.KvalifikovanyCertifikat.Otisk) == false)
                {
                    ErrorMessage = "Došlo k chybě při čtení certifikátu pro podpis.";
                    success = false;
                }
                else
                {
                    // The signer takes the current conversion through a static property, so it is
                    // set right before the signing call.
                    PdfSigner.CurrentConversion = curentConversion;
                    // targetFile is the only path passed, so the signature goes onto the merged
                    // file in the document store.
                    bool SignSucessDocument = PdfSigner.AppendSignitureToPDF(
                                              PdfSigner.GetConfig(),
                                              PdfSigner.GetTimestampConfig(),
                                              targetFile,
                                              user.KvalifikovanyCertifikat.Umisteni,
                                              user.KvalifikovanyCertifikat.Heslo, user.KvalifikovanyCertifikat.Otisk);

                    if (SignSucessDocument == false)
                    {
                        ErrorMessage = "Došlo k chybě při podepisování PDF souboru.";
                        success = false;
                    }
                }
            }

            // Entered even after an earlier failure, but encryption is done only while success
            // still holds.
            try
            {
                // The encrypted copy is named <registerGuid>.pdf.dbf. DeleteFileFromStore builds
                // the same name to remove it.
                string fileXML = targetFile + ".dbf";
                if (success)
                {
                    using (StreamReader sr = new StreamReader(targetFile))
                    using (StreamWriter sw = new StreamWriter(fileXML))
                    {
                        // Reads the plain merged PDF through the reader's base stream and writes
                        // the encrypted bytes through the writer's base stream.
                        Global.Utils.Crypto2.EncryptAndWriteToStreamOneOff(sr.BaseStream, sw.BaseStream);
                    }
                }
            }
            catch (Exception e)
            {
                // The plain targetFile is left in place when encryption fails.
                ErrorMessage = "Došlo k chybě při šifrování PDF souboru.";
                success = false;
            }

            // Skipped when no storage folder is configured. The source then stays where it is, and
            // FullPath does not change.
            if (success && !string.IsNullOrEmpty(GetDefaultStoragePath()))
            {
                try
                {
                    string fileName = file.FileName;
                    // The plain signed PDF goes to the storage folder under the source file name.
                    // If that name is taken, the first free "(n)" suffix is used.
                    if (File.Exists(Path.Combine(GetDefaultStoragePath(), fileName)))
                    {
                        // Example: if a.pdf and a(1).pdf both exist in the storage folder, the
                        // copy is saved as a(2).pdf.
                        fileName = GenerateNextFileName(GetDefaultStoragePath(), fileName);
                    }
                    // The same name, suffixed or not, is used for the source's copy in the backup
                    // folder.
                    File.Copy(targetFile, Path.Combine(GetDefaultStoragePath(), fileName));

                    //backup source
                    string backupDirectory = GetDefaultStorageBackupPath();
                    if (!Directory.Exists(backupDirectory))
                    {
                        Directory.CreateDirectory(backupDirectory);
                    }
                    // The source is moved, not copied, into the backup folder. After a successful
                    // save FullPath points to the moved copy.
                    File.Move(file.FullPath, Path.Combine(backupDirectory, fileName));
                    file.FullPath = Path.Combine(backupDirectory, fileName);
                }
                catch (IOException e)
                {
                    // A copy or move failure that raises IOException marks the whole save as
                    // failed.
                    success = false;
                }
            }

            if (success)
            {
                // The unencrypted <registerGuid>.pdf in the document store is removed last. If it
                // cannot be deleted, the whole save counts as failed.
                if (!DeleteTempFile(targetFile))
                {
                    ErrorMessage = "Došlo k chybě při mazání nešifrovaného dokumentu.";
                    success = false;
                }
            }
            return success;
        }

        private string GenerateNextFileName(string fileDirectory, string originalFileName)
        {
            int fileIndex = 1;
            // "zprava.pdf" becomes "zprava(1)". The loop then replaces the last "(1)" with "(2)",
            // and so on, until the name is free. Names reaching here come from .pdf filters, so
            // they contain a '.'. Without one, Substring would throw.
            string newFileName = originalFileName.Substring(0, originalFileName.LastIndexOf('.')) + "(" + fileIndex++ + ")" + originalFileName.Substring(originalFileName.LastIndexOf('.'));
            // The folder is checked again on each pass, so the result is the first free index.
            while (File.Exists(Path.Combine(fileDirectory, newFileName)))
            {
                // fileIndex - 1 is the number now in the name, so it is swapped for the next one.
                newFileName = Tools.ReplaceLastOccurrence(newFileName, "(" + (fileIndex - 1) + ")", "(" + fileIndex++ + ")");
            }
            return newFileName;
        }

        /// <summary>
        /// File.Delete does not throw for a missing file in an existing folder, so that case also
        /// returns true.
        /// </summary>
        private bool DeleteTempFile(string FileName)
        {
            try
            {
                // Any error is swallowed and reported only as false.
                File.Delete(FileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes only the encrypted store copy, which is named &lt;guid&gt;.pdf.dbf.
        /// </summary>
        private void DeleteFileFromStore(string guid)
        {
            // The outcome of the delete is not passed back to the caller.
            string storePath = Paths.GetDocumentStorePath();
            DeleteTempFile(storePath + guid + ".pdf.dbf");
        }

        /// <summary>
        /// Returns true when no listed file has exactly this path. A stored file whose FullPath
        /// moved to the backup folder no longer matches its original path.
        /// </summary>
        private bool ValidateSameFileAppend(string FullPath)
        {
            foreach (KeyValuePair<string, cFileInfo> item in fileInfos)
            {
                if (item.Value.FullPath.Equals(FullPath))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu. base.Dispose then releases
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with three docked panels: the settings button bar at the top, the file
        /// detail control under it, and the file grid with its buttons and progress bar filling the
        /// rest. The grid has FileName, sState and a hidden GUID column. Its selection,
        /// drag-and-drop and mouse-click events are wired to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sState");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GUID");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.FormBase_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pnFiles = new Infragistics.Win.Misc.UltraPanel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.showFileBtn = new Infragistics.Win.Misc.UltraButton();
            this.btnScanFile = new Infragistics.Win.Misc.UltraButton();
            this.btnAddFile = new Infragistics.Win.Misc.UltraButton();
            this.btnDelete = new Infragistics.Win.Misc.UltraButton();
            this.btnStartConversionAll = new Infragistics.Win.Misc.UltraButton();
            this.btnConvert = new Infragistics.Win.Misc.UltraButton();
            this.pbConversion = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.gridFiles = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnFileDetail = new Infragistics.Win.Misc.UltraPanel();
            this.fileDetail = new AutorizovanaKonverze.GUI.Controls.FileDetailCtrl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnGlobalSettings = new Infragistics.Win.Misc.UltraButton();
            this.conversionDialogContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.konvertovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zobrazitSouborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FormBase_Fill_Panel.ClientArea.SuspendLayout();
            this.FormBase_Fill_Panel.SuspendLayout();
            this.pnFiles.ClientArea.SuspendLayout();
            this.pnFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).BeginInit();
            this.pnFileDetail.ClientArea.SuspendLayout();
            this.pnFileDetail.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.conversionDialogContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormBase_Fill_Panel
            // 
            this.FormBase_Fill_Panel.ClientArea.Controls.Add(this.pnFiles);
            this.FormBase_Fill_Panel.ClientArea.Controls.Add(this.pnFileDetail);
            this.FormBase_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FormBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBase_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormBase_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FormBase_Fill_Panel.Name = "FormBase_Fill_Panel";
            this.FormBase_Fill_Panel.Size = new System.Drawing.Size(639, 537);
            this.FormBase_Fill_Panel.TabIndex = 1;
            // 
            // pnFiles
            // 
            this.pnFiles.ClientArea.Controls.Add(this.btnClose);
            this.pnFiles.ClientArea.Controls.Add(this.showFileBtn);
            this.pnFiles.ClientArea.Controls.Add(this.btnScanFile);
            this.pnFiles.ClientArea.Controls.Add(this.btnAddFile);
            this.pnFiles.ClientArea.Controls.Add(this.btnDelete);
            this.pnFiles.ClientArea.Controls.Add(this.btnStartConversionAll);
            this.pnFiles.ClientArea.Controls.Add(this.btnConvert);
            this.pnFiles.ClientArea.Controls.Add(this.pbConversion);
            this.pnFiles.ClientArea.Controls.Add(this.gridFiles);
            this.pnFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFiles.Location = new System.Drawing.Point(0, 315);
            this.pnFiles.Name = "pnFiles";
            this.pnFiles.Size = new System.Drawing.Size(639, 222);
            this.pnFiles.TabIndex = 17;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(527, 191);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Ukončit";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // showFileBtn
            // 
            this.showFileBtn.Location = new System.Drawing.Point(527, 67);
            this.showFileBtn.Name = "showFileBtn";
            this.showFileBtn.Size = new System.Drawing.Size(100, 25);
            this.showFileBtn.TabIndex = 14;
            this.showFileBtn.Text = "Zobrazit soubor";
            this.showFileBtn.Click += new System.EventHandler(this.showFileBtn_Click);
            // 
            // btnScanFile
            // 
            this.btnScanFile.Location = new System.Drawing.Point(527, 160);
            this.btnScanFile.Name = "btnScanFile";
            this.btnScanFile.Size = new System.Drawing.Size(100, 25);
            this.btnScanFile.TabIndex = 13;
            this.btnScanFile.Text = "Skenovat";
            this.btnScanFile.Click += new System.EventHandler(this.btnScanFile_Click);
            // 
            // btnAddFile
            // 
            this.btnAddFile.Location = new System.Drawing.Point(527, 5);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(100, 25);
            this.btnAddFile.TabIndex = 2;
            this.btnAddFile.Text = "Přidat soubor";
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(527, 36);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 25);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Odebrat soubor";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnStartConversionAll
            // 
            this.btnStartConversionAll.Location = new System.Drawing.Point(527, 129);
            this.btnStartConversionAll.Name = "btnStartConversionAll";
            this.btnStartConversionAll.Size = new System.Drawing.Size(100, 25);
            this.btnStartConversionAll.TabIndex = 5;
            this.btnStartConversionAll.Text = "Konvertovat vše";
            this.btnStartConversionAll.Click += new System.EventHandler(this.btnStartConversionAll_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(527, 98);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(100, 25);
            this.btnConvert.TabIndex = 4;
            this.btnConvert.Text = "Konvertovat";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // pbConversion
            // 
            this.pbConversion.Location = new System.Drawing.Point(10, 191);
            this.pbConversion.Name = "pbConversion";
            this.pbConversion.Size = new System.Drawing.Size(500, 25);
            this.pbConversion.TabIndex = 12;
            this.pbConversion.Text = "[Formatted]";
            // 
            // gridFiles
            // 
            this.gridFiles.AllowDrop = true;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.gridFiles.DisplayLayout.Appearance = appearance1;
            this.gridFiles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Název souboru";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 306;
            ultraGridColumn2.Header.Caption = "Stav";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 175;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.gridFiles.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridFiles.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFiles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFiles.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridFiles.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFiles.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFiles.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridFiles.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFiles.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridFiles.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridFiles.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFiles.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFiles.DisplayLayout.Override.ActiveAppearancesEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.gridFiles.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridFiles.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridFiles.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridFiles.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridFiles.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridFiles.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.gridFiles.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridFiles.DisplayLayout.Override.CellAppearance = appearance6;
            this.gridFiles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridFiles.DisplayLayout.Override.CellPadding = 0;
            this.gridFiles.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.gridFiles.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.gridFiles.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.gridFiles.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridFiles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.gridFiles.DisplayLayout.Override.RowAppearance = appearance9;
            this.gridFiles.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridFiles.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.gridFiles.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gridFiles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFiles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFiles.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridFiles.Location = new System.Drawing.Point(10, 5);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.Size = new System.Drawing.Size(500, 180);
            this.gridFiles.TabIndex = 7;
            this.gridFiles.Text = "ultraGrid1";
            this.gridFiles.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridFiles_AfterSelectChange);
            this.gridFiles.BeforeSelectChange += new Infragistics.Win.UltraWinGrid.BeforeSelectChangeEventHandler(this.gridFiles_BeforeSelectChange);
            this.gridFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDrop);
            this.gridFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnter);
            this.gridFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridFiles_MouseClick);
            // 
            // pnFileDetail
            // 
            this.pnFileDetail.ClientArea.Controls.Add(this.fileDetail);
            this.pnFileDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFileDetail.Location = new System.Drawing.Point(0, 35);
            this.pnFileDetail.Name = "pnFileDetail";
            this.pnFileDetail.Size = new System.Drawing.Size(639, 280);
            this.pnFileDetail.TabIndex = 16;
            // 
            // fileDetail
            // 
            this.fileDetail.ConversionType = eConversionType.ToElektronicka;
            this.fileDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileDetail.Location = new System.Drawing.Point(0, 0);
            this.fileDetail.Name = "fileDetail";
            this.fileDetail.Size = new System.Drawing.Size(639, 280);
            this.fileDetail.TabIndex = 15;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnGlobalSettings);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(639, 35);
            this.ultraPanel1.TabIndex = 5;
            // 
            // btnGlobalSettings
            // 
            this.btnGlobalSettings.Location = new System.Drawing.Point(15, 5);
            this.btnGlobalSettings.Name = "btnGlobalSettings";
            this.btnGlobalSettings.Size = new System.Drawing.Size(115, 25);
            this.btnGlobalSettings.TabIndex = 1;
            this.btnGlobalSettings.Text = "Globální nastavení";
            this.btnGlobalSettings.Click += new System.EventHandler(this.btnGlobalSettings_Click);
            // 
            // conversionDialogContextMenu
            // 
            this.conversionDialogContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.konvertovatToolStripMenuItem,
            this.zobrazitSouborToolStripMenuItem});
            this.conversionDialogContextMenu.Name = "conversionDialogContextMenu";
            this.conversionDialogContextMenu.Size = new System.Drawing.Size(158, 48);
            // 
            // konvertovatToolStripMenuItem
            // 
            this.konvertovatToolStripMenuItem.Name = "konvertovatToolStripMenuItem";
            this.konvertovatToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.konvertovatToolStripMenuItem.Text = "Konvertovat";
            this.konvertovatToolStripMenuItem.Click += new System.EventHandler(this.konvertovatToolStripMenuItem_Click);
            // 
            // zobrazitSouborToolStripMenuItem
            // 
            this.zobrazitSouborToolStripMenuItem.Name = "zobrazitSouborToolStripMenuItem";
            this.zobrazitSouborToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.zobrazitSouborToolStripMenuItem.Text = "Zobrazit soubor";
            this.zobrazitSouborToolStripMenuItem.Click += new System.EventHandler(this.zobrazitSouborToolStripMenuItem_Click);
            // 
            // ConversionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 537);
            this.Controls.Add(this.FormBase_Fill_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConversionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konverze z listinné do elektronické podoby";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dialog_FormClosing);
            this.Shown += new System.EventHandler(this.ConversionDialog_Shown);
            this.FormBase_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormBase_Fill_Panel.ResumeLayout(false);
            this.pnFiles.ClientArea.ResumeLayout(false);
            this.pnFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFiles)).EndInit();
            this.pnFileDetail.ClientArea.ResumeLayout(false);
            this.pnFileDetail.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.conversionDialogContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
