/*
 * Shows the details of one conversion record in a fixed-size dialog. The constructor builds the
 * controls, fetches the record by id and picks the window title from the conversion type. The Load
 * handler then copies the record's fields into read-only text boxes. If the record can't be
 * fetched, every action button except Close is disabled and an error is reported. The buttons act
 * on the record's result GUID: they open a check URL, show or print the HTML clause, and view,
 * export or print the stored file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AutorizovanaKonverze.Database;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverzeGlobals.Utils;
using System.Xml;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace AutorizovanaKonverze.GUI {
    public class ConversionDetailDlg : FormBase {
        /// <summary>
        /// Null when loading failed. SetTitle and the Load handler test for null, but the click
        /// handlers dereference it directly and depend on DisableDialog having disabled their
        /// buttons.
        /// </summary>
        private Konverze1 conversion;
        private UltraButton btnPrint;
        private UltraButton btnPDF;
        private UltraButton btnView;
        private UltraButton btnShow;
        private UltraLabel ultraLabel1;
        private UltraTextEditor tbGUID;
        private UltraLabel ultraLabel2;
        private UltraTextEditor tbSerialNumber;
        private UltraLabel ultraLabel3;
        private UltraTextEditor tbFileName;
        private UltraTextEditor tbDateOfConversion;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel4;
        private UltraTextEditor tbDateOfCreation;
        private UltraTextEditor tbUser;
        private UltraTextEditor tbOU;
        private UltraTextEditor tbNote;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel8;
        private UltraButton btnCancel;
        private UltraButton exportBtn;
        private UltraButton btnPrintPdf;
        private IContainer components = null;

        public delegate void ShowMessageDeleagate(string Message);


        /// <summary>
        /// Occurs when is error mesage for Controller
        /// </summary>
        public event ShowMessageDeleagate OnErrorMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="conversionId"></param>
        public ConversionDetailDlg(int conversionId)
        {
            // InitializeComponent must run first, because LoadConversion may call DisableDialog,
            // which uses the buttons created there.
            InitializeComponent();
            LoadConversion(conversionId);
            // Runs after loading because it reads the record; on success it replaces the
            // designer's default title "Detail konverze".
            SetTitle();
        }

        private void SetTitle() {
            if (conversion != null) {
                // Type 1 gives the electronic-to-paper title. Any other value gives the
                // paper-to-electronic title.
                if (conversion.IdTypKonverze == 1) {
                    Text = "Detail konverze dokumentu z elektronické do listinné podoby";
                }
                else {
                    Text = "Detail konverze dokumentu z listinné do elektronické podoby";
                }
            }
        }
        private void LoadConversion(int conversionId) {
            conversion = DatabaseOperation.GetConversion(conversionId);
            if (conversion == null)
            {
                DisableDialog();
                if (OnErrorMessage == null)
                    SystemDialogs.ShowError("Chyba při načítání detailu");
                else
                    OnErrorMessage("Chyba při načítání detailu");
            }
        }

        private void DisableDialog()
        {
            // btnCancel is left enabled so the dialog can still be closed.
            btnPDF.Enabled = false;
            btnPrint.Enabled = false;
            btnShow.Enabled = false;
            btnView.Enabled = false;
            exportBtn.Enabled = false;
            btnPrintPdf.Enabled = false;
        }

        private void ConversionDetailDlg_Load(object sender, EventArgs e) {
            // With no record, the text boxes keep their empty designer state.
            if (conversion == null) return;
            tbGUID.Text = conversion.VysledekKonverze.GUID;
            tbSerialNumber.Text = conversion.PoradoveCislo.ToString();
            tbFileName.Text = conversion.VstupniDokument;
            tbUser.Text = conversion.LoginUzivatel.Jmeno;
            // Day, month and hour fields are two digits with a 24-hour clock, so a minute past
            // nine in the evening on the fourth of July renders as "04.07.yyyy, 21:01".
            tbDateOfConversion.Text = conversion.DatumKonverze.ToString("dd.MM.yyyy, HH:mm");
            
            // The source date is nullable; without a value the box stays empty.
            if (conversion.DatumVstupnihoDokumentu.HasValue) {
                tbDateOfCreation.Text = ((DateTime)conversion.DatumVstupnihoDokumentu).ToString("dd.MM.yyyy");
            }
            tbNote.Text = conversion.Poznamka;
            tbOU.Text = conversion.OrganizacniJednotka;
        }

        /// <summary>
        /// Returns the InnerText of the first node matching the XPath in path, or null when nothing
        /// matches. LoadXml throws XmlException on malformed source.
        /// </summary>
        private string GetFromXml(string source, string path) {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities while
            // loading.
            doc.XmlResolver = null;
            doc.LoadXml(source);
            XmlNode node = doc.SelectSingleNode(path);
            if (node == null) return null;

            return node.InnerText;
        }

        private void btnShow_Click(object sender, EventArgs e) {
            string URL = DatabaseOperation.GetCzechpointCheckUrl();
            if (String.IsNullOrEmpty(URL))
                SystemDialogs.ShowError("Není nastaveno URL služby na ověřování konverzí.");
            else
                Process.Start(DatabaseOperation.GetCzechpointCheckUrl() + "?guid=" + conversion.VysledekKonverze.GUID);
        }


        private string GetDolozka() {
            return conversion.VysledekKonverze.Dolozka_HTML;
        }

        private void btnPrint_Click(object sender, EventArgs e) {
            string text = GetDolozka();
            // A record without a clause makes the button do nothing, with no message.
            if (text == null) return;
            DocumentUtils.ShowPrintDialog(text, "Doložka");
        }

        private void btnView_Click(object sender, EventArgs e) {
            string text = GetDolozka();
            if (text == null) return;
            DocumentUtils.ShowPreviewWindow(text);
        }

        private void btnPDF_Click(object sender, EventArgs e) {
            string guid = conversion.VysledekKonverze.GUID;
            string path = Paths.GetDocumentStorePath();
            DocumentUtils.ShowFile(path, guid);
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            string guid = conversion.VysledekKonverze.GUID;
            string path = Paths.GetDocumentStorePath();
            // TrimEnd with an empty array strips trailing whitespace, so the export gets the input
            // document's name without trailing spaces.
            DocumentUtils.ExportFile(path, guid, conversion.VstupniDokument.TrimEnd(new char[0]));
        }

        private void btnPrintPdf_Click(object sender, EventArgs e) {
            string guid = conversion.VysledekKonverze.GUID;
            string path = Paths.GetDocumentStorePath();
            // A null return means the stored file for this GUID could not be prepared for
            // printing.
            string filepath = DocumentUtils.GetDecipheredFile(path, guid);
            if (filepath != null) {                
                PrintingUtils.PrintDocumentOnDefaultPrinter(filepath);                
                // The printed flag is stored only after the print call returns without throwing.
                DatabaseOperation.SetDocumentPrinted(guid);
            } else {                
                SystemDialogs.ShowError("Soubor " + guid + ".pdf nelze otevřít");
            }
            }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnCancel has DialogResult.Cancel and is also the form's CancelButton, so both a click
        /// and Esc close the dialog.
        /// </summary>
        private void InitializeComponent() {
            this.btnPrint = new UltraButton();
            this.btnPDF = new UltraButton();
            this.btnView = new UltraButton();
            this.btnShow = new UltraButton();
            this.ultraLabel1 = new UltraLabel();
            this.tbGUID = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.tbSerialNumber = new UltraTextEditor();
            this.ultraLabel3 = new UltraLabel();
            this.tbFileName = new UltraTextEditor();
            this.tbDateOfConversion = new UltraTextEditor();
            this.ultraLabel7 = new UltraLabel();
            this.ultraLabel4 = new UltraLabel();
            this.tbDateOfCreation = new UltraTextEditor();
            this.tbUser = new UltraTextEditor();
            this.tbOU = new UltraTextEditor();
            this.tbNote = new UltraTextEditor();
            this.ultraLabel5 = new UltraLabel();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel8 = new UltraLabel();
            this.btnCancel = new UltraButton();
            this.exportBtn = new UltraButton();
            this.btnPrintPdf = new UltraButton();
            ((ISupportInitialize)(this.tbGUID)).BeginInit();
            ((ISupportInitialize)(this.tbSerialNumber)).BeginInit();
            ((ISupportInitialize)(this.tbFileName)).BeginInit();
            ((ISupportInitialize)(this.tbDateOfConversion)).BeginInit();
            ((ISupportInitialize)(this.tbDateOfCreation)).BeginInit();
            ((ISupportInitialize)(this.tbUser)).BeginInit();
            ((ISupportInitialize)(this.tbOU)).BeginInit();
            ((ISupportInitialize)(this.tbNote)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(222, 252);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(102, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Tisk doložky";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new Point(14, 290);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new Size(98, 23);
            this.btnPDF.TabIndex = 2;
            this.btnPDF.Text = "Zobrazit soubor";
            this.btnPDF.Click += new EventHandler(this.btnPDF_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new Point(118, 252);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(98, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "Zobrazit doložku";
            this.btnView.Click += new EventHandler(this.btnView_Click);
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(330, 252);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "Ověřit";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new Point(12, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(99, 16);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "GUID:";
            // 
            // tbGUID
            // 
            this.tbGUID.Location = new Point(118, 6);
            this.tbGUID.Name = "tbGUID";
            this.tbGUID.ReadOnly = true;
            this.tbGUID.Size = new Size(287, 21);
            this.tbGUID.TabIndex = 6;
            this.tbGUID.TabStop = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new Point(12, 38);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(100, 16);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "Pořadové číslo:";
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new Point(118, 34);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.ReadOnly = true;
            this.tbSerialNumber.Size = new Size(287, 21);
            this.tbSerialNumber.TabIndex = 9;
            this.tbSerialNumber.TabStop = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new Point(11, 94);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(100, 16);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "Název souboru:";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new Point(118, 90);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new Size(287, 21);
            this.tbFileName.TabIndex = 11;
            this.tbFileName.TabStop = false;
            // 
            // tbDateOfConversion
            // 
            this.tbDateOfConversion.Location = new Point(118, 62);
            this.tbDateOfConversion.Name = "tbDateOfConversion";
            this.tbDateOfConversion.ReadOnly = true;
            this.tbDateOfConversion.Size = new Size(287, 21);
            this.tbDateOfConversion.TabIndex = 18;
            this.tbDateOfConversion.TabStop = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new Point(12, 66);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new Size(100, 16);
            this.ultraLabel7.TabIndex = 19;
            this.ultraLabel7.Text = "Datum konverze:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new Point(12, 122);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(83, 14);
            this.ultraLabel4.TabIndex = 20;
            this.ultraLabel4.Text = "Datum sepsání:";
            // 
            // tbDateOfCreation
            // 
            this.tbDateOfCreation.Location = new Point(118, 118);
            this.tbDateOfCreation.Name = "tbDateOfCreation";
            this.tbDateOfCreation.ReadOnly = true;
            this.tbDateOfCreation.Size = new Size(287, 21);
            this.tbDateOfCreation.TabIndex = 21;
            // 
            // tbUser
            // 
            this.tbUser.Location = new Point(118, 146);
            this.tbUser.Name = "tbUser";
            this.tbUser.ReadOnly = true;
            this.tbUser.Size = new Size(287, 21);
            this.tbUser.TabIndex = 22;
            // 
            // tbOU
            // 
            this.tbOU.Location = new Point(118, 174);
            this.tbOU.Name = "tbOU";
            this.tbOU.ReadOnly = true;
            this.tbOU.Size = new Size(287, 21);
            this.tbOU.TabIndex = 23;
            // 
            // tbNote
            // 
            this.tbNote.Location = new Point(118, 202);
            this.tbNote.Name = "tbNote";
            this.tbNote.ReadOnly = true;
            this.tbNote.Size = new Size(287, 21);
            this.tbNote.TabIndex = 24;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new Point(12, 150);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new Size(45, 14);
            this.ultraLabel5.TabIndex = 25;
            this.ultraLabel5.Text = "Uživatel";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new Point(12, 178);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new Size(45, 14);
            this.ultraLabel6.TabIndex = 26;
            this.ultraLabel6.Text = "Žadatel:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new Point(12, 206);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new Size(58, 14);
            this.ultraLabel8.TabIndex = 27;
            this.ultraLabel8.Text = "Poznámka";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(330, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Zavřít";
            // 
            // exportBtn
            // 
            this.exportBtn.Location = new Point(222, 290);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new Size(102, 23);
            this.exportBtn.TabIndex = 29;
            this.exportBtn.Text = "Export souboru";
            this.exportBtn.Click += new EventHandler(this.ExportBtn_Click);
            // 
            // btnPrintPdf
            // 
            this.btnPrintPdf.Location = new Point(118, 290);
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.Size = new Size(98, 23);
            this.btnPrintPdf.TabIndex = 2;
            this.btnPrintPdf.Text = "Tisknout soubor";
            this.btnPrintPdf.Click += new EventHandler(this.btnPrintPdf_Click);
            // 
            // ConversionDetailDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(426, 327);
            this.Controls.Add(this.exportBtn);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbOU);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.tbDateOfCreation);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.tbDateOfConversion);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.tbSerialNumber);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.tbGUID);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnPrintPdf);
            this.Controls.Add(this.btnPDF);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConversionDetailDlg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Detail konverze";
            this.Load += new EventHandler(this.ConversionDetailDlg_Load);
            ((ISupportInitialize)(this.tbGUID)).EndInit();
            ((ISupportInitialize)(this.tbSerialNumber)).EndInit();
            ((ISupportInitialize)(this.tbFileName)).EndInit();
            ((ISupportInitialize)(this.tbDateOfConversion)).EndInit();
            ((ISupportInitialize)(this.tbDateOfCreation)).EndInit();
            ((ISupportInitialize)(this.tbUser)).EndInit();
            ((ISupportInitialize)(this.tbOU)).EndInit();
            ((ISupportInitialize)(this.tbNote)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
