using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using AutorizovanaKonverze.Global.Utils;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Projection;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// The print, preview and attestation paths share static state. contentToPrint is set before
    /// each operation and read later by the PrintPage handler, so two operations must not overlap.
    /// </summary>
    public static class DocumentUtils
    {
        /// <summary>
        /// Obsah, ktery se bude tisknout
        /// </summary>
        private static string contentToPrint;

        /// <summary>
        /// Hodnota offsetu pro text - protoze pri jednosouboroe konverzi je poceatecni pozice textu jiana nez pri do dolozky
        /// </summary>
        private static int offsetOfText;

        /// <summary>
        /// Signalizuje, jestli se bude pouzivat hodnota offsetu z jednosours nebo jina - dolozky
        /// </summary>
        private static bool useDefaultOffset = true;

        /// <summary>
        /// Index of the page drawn by the next PrintPage call, and the page count of the last generation.
        /// </summary>
        private static int pageToPrintIndex;

        private static int generatedPageCount;

        /// <summary>
        /// Nastaveni rozvrzeni
        /// </summary>
        /// <param name="section"></param>
        private static void SetLayout(ref Infragistics.Documents.Reports.Report.Section.ISection section)
        {            
            // Attestation pages start their text at the caller's offset. All other output uses the
            // default top margin of 25.
            if (useDefaultOffset)            
                section.PageMargins.Top = 25;            
            else
                section.PageMargins.Top = offsetOfText;

            section.PageMargins.Left = 25;
            section.PageMargins.Bottom = 25;
            section.PageMargins.Right = 60;
        }

        /// <summary>
        /// Nastaveni hlavicky
        /// </summary>
        /// <param name="section"></param>
        private static void SetHeader(ref Infragistics.Documents.Reports.Report.Section.ISection section)
        {
            section.AddHeader();
        }

        /// <summary>
        /// Nastaveni paticky
        /// </summary>
        /// <param name="section"></param>
        private static void SetFooter(ref Infragistics.Documents.Reports.Report.Section.ISection section)
        {
            section.AddFooter();
        }

        /// <summary>
        /// Pro nastaveni vlastnosti jednosouboroe konverze kdy se provadi konverze rich editboxu:
        /// 1. je nutne nastavit fonty z toolstripu a bold, italic atd, )nize
        /// 2. je nutne vsechny velikosti fontu prenastavit na cislo vetsi nez 7 proto mimikruji tady ten implicitni roztusteni
        /// ktery se provadi v widndows forms.
        /// http://social.msdn.microsoft.com/Forums/en-US/infragistics/thread/82FB89F7-B274-4684-BEAA-DB092DA1F7B2
        /// </summary>
        /// <param name="content"></param>
        private static void FormatContent(ref string content)
        {
            //http://msdn.microsoft.com/en-us/library/system.windows.controls.richtextbox(VS.85).aspx
            //http://www.w3schools.com/html/html_fonts.asp
            if (content == null)
                return;


            // Replacements run in ascending order of source size. Each target is at least 9, so a
            // value already replaced is never matched again. For example, size="3" becomes 13, and
            // no later pattern matches "13".
            content = content.Replace("size=\"1\"", "size=\"9\"");
            content = content.Replace("size=\"2\"", "size=\"10\"");
            content = content.Replace("size=\"3\"", "size=\"13\"");
            content = content.Replace("size=\"4\"", "size=\"16\"");
            content = content.Replace("size=\"5\"", "size=\"18\"");
            content = content.Replace("size=\"6\"", "size=\"24\"");
            content = content.Replace("size=\"7\"", "size=\"30\"");
        }

        /// <summary>
        /// Vytvari report ze zadaneho obsahu pro dalsi tisk
        /// </summary>
        /// <param name="richContent"></param>
        /// <returns></returns>
        public static Report CreateReport(string richContent)
        {
            Report report = new Report();
            var section = report.AddSection();
            // Layout runs first because it reads useDefaultOffset, which GetDolozka sets only
            // around this call.
            SetLayout(ref section);
            SetHeader(ref section);
            SetFooter(ref section);
            // richContent is only formatted when it is not null. A null value is passed to
            // AddRichContent as it is.
            FormatContent(ref richContent);

            IText text = section.AddText();
            text.AddRichContent(richContent);   
        
            return report;
        }

        public static IProjectionPage GenerateReportPage()
        {
            var report = CreateReport(contentToPrint);

            if (report == null)
                return null;

            var pageCollection = report.Generate();
            // An empty generation gives null, and the PrintPage handler then draws nothing.
            if (pageCollection == null || pageCollection.Count() == 0)
                return null;

            // The page at pageToPrintIndex is returned, so content that spans several pages is
            // printed and previewed page by page.
            generatedPageCount = pageCollection.Count();
            if (pageToPrintIndex >= generatedPageCount)
                pageToPrintIndex = 0;
            return pageCollection[pageToPrintIndex];
        }

        #region Tisk
         
        /// <summary>
        /// Vygeneruje report pro dalsi tisk
        /// </summary>
        public static Report GenerateReport()
        {
            var report = CreateReport(contentToPrint);
            return report;
        }

        /// <summary>
        /// Otevre dialog pro tisk
        /// </summary>        
        public static void ShowPrintDialog(string content, string documentName)
        {
            contentToPrint = content;
            pageToPrintIndex = 0;

            var printDialog = new PrintDialog();        
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                //http://devsupport.infragistics.com/Support/KnowledgeBase/Solutions/2011/2011_2_Q/NA10559_Report_when_printing_Infragistics4_Win_Printing_UltraPrintDocument_document_with_N
                UltraPrintDocument up = new UltraPrintDocument();                
                // The handler regenerates the report from contentToPrint for each page, so this
                // must be set before Print is called.
                up.PrintPage += printDocument_PrintPage;                
                up.DocumentName = documentName;                
                up.PrinterSettings = printDialog.PrinterSettings;
                up.Print();
            }
        }

        /// <summary>
        /// Zobrazi okno pro preview
        /// </summary>
        /// <param name="content"></param>
        public static void ShowPreviewWindow(string content)
        {
            contentToPrint = content;
            pageToPrintIndex = 0;
            
            UltraPrintDocument printDocument = new UltraPrintDocument();

            UltraPrintPreviewDialog printPreviewDialog = new UltraPrintPreviewDialog();            
            
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);

            printPreviewDialog.Document = printDocument;
            printPreviewDialog.FindForm().WindowState = FormWindowState.Maximized;
            printPreviewDialog.Style = ToolbarStyle.Default;
            printPreviewDialog.ShowDialog();            
        }

        /// <summary>
        /// Pro kreslení dokumnetu na strance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {         
            var pageToPrint = GenerateReportPage();            
            if (pageToPrint == null)
                return;

            Infragistics.Documents.Reports.Graphics.Graphics graphics = new Infragistics.Documents.Reports.Graphics.Graphics(e.Graphics);
            // The graphics state is saved and restored around Draw so that the report's drawing
            // settings do not carry over to the printer graphics.
            graphics.SaveState();           
            pageToPrint.Draw(graphics);
            graphics.RestoreState();

            pageToPrintIndex++;
            e.HasMorePages = pageToPrintIndex < generatedPageCount;
            if (!e.HasMorePages)
                pageToPrintIndex = 0;
        }
        #endregion

        /// <summary>
        /// Vstupem je pdf soubor. Generuje se stranka se spravnym offsetem.
        /// Vygeneruje se dolozka pro pdf.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="offsetY"></param>
        /// <returns></returns>
        public static Stream GetDolozka(string content, int offsetY)
        {
            contentToPrint = content;
            offsetOfText = offsetY;
            // The custom offset is enabled only for this single generation and then switched back,
            // so later prints use the default margin again.
            useDefaultOffset = false;
            var report = GenerateReport();
            useDefaultOffset = true;

            if (report == null)
                return null;
            
            MemoryStream stream = new MemoryStream();
            // The stream is returned positioned at its end after Publish. Callers must rewind it
            // before reading, and they are responsible for disposing it.
            report.Publish(stream, FileFormat.PDF);
            return stream;
        }

        /// <summary>
        /// Otevre zadany soubor v instalovanem applikaci, dle typu souboru
        /// </summary>
        /// <param name="storagePath"></param>
        /// <param name="guid"></param>
        public static void ShowFile(string storagePath, string guid)
        {
            try
            {
                // The temp file name comes from the guid alone. Opening the same guid again
                // overwrites the earlier decrypted copy.
                string decipheredTempFilePath = Path.Combine(Path.GetTempPath(), guid + ".pdf");
                DecipherFile(storagePath, guid, decipheredTempFilePath);                                                

                System.Diagnostics.Process.Start(decipheredTempFilePath);                
            }
            catch
            {
                SystemDialogs.ShowError("Soubor " + guid + ".pdf nelze otevřít");
            }
        }

        /// <summary>
        /// Returns the path of the decrypted temp file, or null if decryption fails for any reason.
        /// </summary>
        public static string GetDecipheredFile(string storagePath, string guid)
        {
            string decipheredTempFilePath = null;
            try
            {
                decipheredTempFilePath = Path.Combine(Path.GetTempPath(), guid + ".pdf");
                DecipherFile(storagePath, guid, decipheredTempFilePath);
                
                return decipheredTempFilePath;
            }
            catch
            {
                return null;
            }
        }

        private static void DecipherFile(string storagePath, string guid, string tempLocation)
        {
            try
            {
                // Encrypted files are stored as "<guid>.pdf.dbf" inside storagePath. Decryption
                // reads and writes the raw base streams of the reader and writer.
                using (StreamReader reader = new StreamReader(storagePath + "/" + guid + ".pdf.dbf"))
                {
                    using (StreamWriter writer = new StreamWriter(tempLocation))
                    {
                        Crypto2.DecryptAndWriteToStreamOneOff(reader.BaseStream, writer.BaseStream);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Nabitne save file dialog a exportuje soubor na zvolene misto.
        /// </summary>
        /// <param name="nameOfFile"></param>
        public static void ExportFile(string storagePath, string guid, string nameOfFile)
        {
            try
            {
                using (SaveFileDialog save = new SaveFileDialog())
                {
                    save.Filter = "pdf soubory (*.pdf)|*.pdf";
                    save.AddExtension = true;
                    save.DefaultExt = "pdf";
                    save.Title = "Export konvertovaného souboru";
                    save.FileName = nameOfFile;

                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        // This path is computed but never used. The export decrypts straight to
                        // the file the user chose.
                        string decipheredTempFilePath = Path.Combine(Path.GetTempPath(), guid + ".pdf");

                        using (StreamReader reader = new StreamReader(storagePath + "/" + guid + ".pdf.dbf"))
                        {
                            using (StreamWriter writer = new StreamWriter(save.FileName))
                            {
                                Crypto2.DecryptAndWriteToStreamOneOff(reader.BaseStream, writer.BaseStream);
                            }
                        }
                    }
                }
            }
            catch
            {
                SystemDialogs.ShowError("Soubor " + guid + ".pdf nelze exportovat");
            }
        }

        public static void ShowFilePath(string path)
        {
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch 
            {
                SystemDialogs.ShowError("Soubor " + path + " nelze otevřít");
            }
        }
    }
}
