/*
 * Converts Office documents and images to PDF by automating locally installed Word and Excel
 * through COM interop. Init creates one Word and one Excel application with macros forced off,
 * after a registry check accepts only CurVer versions 12, 14, 15 or 16 of both programs. These two
 * instances serve every later conversion until RELEAZE quits and releases them. KonvertujDoPDF
 * writes the input bytes to a temporary file with the given extension, then sends it to Word for
 * text formats, Excel for workbooks, or a new Word document for images. It reads the resulting PDF
 * back into bytes and deletes both temporary files. Extension lists are matched whole,
 * case-insensitively, with or without a leading dot.
 */
using System;
using System.Collections.Generic;
using Syneza.Debug;
using Syneza.SecurePack;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Excel;
using System.IO;
using EXCEL = Microsoft.Office.Interop.Excel;
using WORD = Microsoft.Office.Interop.Word;
using Microsoft.Win32;

namespace Syneza.SecurePack.PdfConvert
{
    /// <summary>
    /// Třída pro konverzi formátů MS Office 2007 a 2010 do PDF přutomností MS Office na serveru.
    /// </summary>
    public class WMSOfficeAddin2Pdf
    {
        //-------------------------------------------------
        public const string C_SUPP_WORD_TYPES = "DOC|DOCX|HTM|HTML|RTF|TXT|MHT";
        public const string C_SUPP_XLS_TYPES = "XLS|XLSX|XLSM|XLSB|CVS|XLA";
        public const string C_SUPP_IMG_TYPES = "BMP|GIF|JPG|JPEG|PNG";
        //-------------------------------------------------

        private WORD.Application WordApp;
        private EXCEL.Application ExcelApp;
        //------------------------------------------------- 

        readonly List<string> m_DocSuppTypes = new List<string>(C_SUPP_WORD_TYPES.Split('|'));
        readonly List<string> m_XlsSuppTypes = new List<string>(C_SUPP_XLS_TYPES.Split('|'));
        readonly List<string> m_ImgSuppTypes = new List<string>(C_SUPP_IMG_TYPES.Split('|'));

        object Unknown = System.Reflection.Missing.Value;

        //-------------------------------------------------

        public bool Init(out string OutChybaText)
        {
            // Init must succeed before any conversion, because the conversion methods use WordApp
            // and ExcelApp directly. If Excel creation throws after Word was created, WordApp
            // stays set, and the message goes to OutChybaText.
            OutChybaText = "";
            bool ret = false;

            if (IsOfficeAddininstalled())
            {
                try
                {
                    WordApp = new WORD.ApplicationClass();
                    ExcelApp = new EXCEL.ApplicationClass();
                    // Forcing automation security off keeps macros in the files opened by this
                    // instance from running during conversion.
                    WordApp.AutomationSecurity = Microsoft.Office.Core.MsoAutomationSecurity.msoAutomationSecurityForceDisable;
                    ExcelApp.AutomationSecurity = Microsoft.Office.Core.MsoAutomationSecurity.msoAutomationSecurityForceDisable;
                    ret = WordApp != null && ExcelApp != null;
                }
                catch (Exception e)
                {
                    OutChybaText = e.Message;
                    ret = false;
                }
            }
            else
            {
                OutChybaText = "Nenalezen Office 2007 nebo Office 2010!";
                return false;
            }
            return ret;
        }
        //------------------------------------------------------------------------------------------
        public bool isPodporovanyTypSouboru(string extens)
        {
            // Upper-casing and removing one leading dot let ".docx", "docx" and "DOCX" all match
            // the upper-case list entries; a null extension throws here.
            string search = extens.ToUpper();
            if (search.StartsWith("."))
                search = search.Substring(1);

            return (m_DocSuppTypes.Contains(search) || m_XlsSuppTypes.Contains(search) || m_ImgSuppTypes.Contains(search));
        }

        //------------------------------------------------------------------------------------------
        static private bool IsOfficeAddininstalled()
        {
            // Excel is checked first, and any failure returns false at once. Both CurVer values
            // must be version 12, 14, 15 or 16 after trimming and upper-casing, so
            // "Word.Application.16 " passes while "Word.Application.11" fails.
            RegistryKey key = null;
            string strKeyName = String.Empty;

            key = Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer");
            if (key == null)
                return false;
            string s = ((string)key.GetValue(null, "")).Trim().ToUpper();
            if (s != "EXCEL.APPLICATION.12" && s != "EXCEL.APPLICATION.14" && s != "EXCEL.APPLICATION.15" && s != "EXCEL.APPLICATION.16")
                return false;

            key = null;
            strKeyName = String.Empty;

            key = Registry.ClassesRoot.OpenSubKey("Word.Application\\CurVer");
            if (key == null)
                return false;
            s = ((string)key.GetValue(null, "")).Trim().ToUpper();
            if (s != "WORD.APPLICATION.12" && s != "WORD.APPLICATION.14" && s != "WORD.APPLICATION.15" && s != "WORD.APPLICATION.16")
                return false;

            return true;
        }


        /// <summary>
        /// Zkonvertuje zdroj do PDF.
        /// </summary>
        /// <param name="sourcedata"></param>
        /// <param name="destdata"></param>
        /// <param name="debug"></param>
        public void KonvertujDoPDF(byte[] sourcedata, string srcfExtension, out byte[] destdata, WDebugSupp debug)
        {
            //--------------------------
            destdata = null;


            // The type check runs before any temporary file is made, so an unsupported extension
            // throws without touching the disk.
            if (!this.isPodporovanyTypSouboru(srcfExtension))
            {
                throw new Exception("Nepodporovaný typ souboru pro konverzi " + srcfExtension);
            }

            //--------------------------

            string src_f = string.Empty;
            string dest_f = string.Empty;

            try
            {
                // CteateTmpFileName appends the extension to a new temp name, so for ".docx" src_f
                // ends in ".tmp.docx", and Word or Excel sees the type by that last extension.
                src_f = WIOSupp.CteateTmpFileName(srcfExtension);
                dest_f = WIOSupp.CteateTmpFileName(".pdf");
                WIOSupp.BytesToFile(sourcedata, src_f);

                this.Do2PDFconversion(src_f, dest_f, debug);
          
                // FileToBytes returns null if the converter wrote no file or an empty one, and
                // destdata is then null.
                destdata = WIOSupp.FileToBytes(dest_f);


            }
            catch (Exception ex)
            {
                throw ex;
            }

            // uklid po sobe 
            if (File.Exists(src_f))
                File.Delete(src_f);

            if (File.Exists(dest_f))
                File.Delete(dest_f);
            //------------
        }
        //------------------------------------------------------------------------------------------

        void Do2PDFconversion(string sourcefile, string destinfile, WDebugSupp debug)
        {
            // The extension must be longer than one character, so a bare "." is ignored. The dot
            // is removed and the rest upper-cased before the Word, Excel and image lists are tried
            // in that order. Unmatched types are only logged and leave no output file.
            FileInfo oF;

            string s;
            oF = new FileInfo(sourcefile);
            s = oF.Extension;

            if (s.Length > 1)
            {
                if (s.StartsWith("."))
                    s = s.Substring(1);
                s = s.ToUpper();
                if (m_DocSuppTypes.Contains(s))
                {
                    this.WordText2Pdf(sourcefile, destinfile, debug);
                }
                else if (m_XlsSuppTypes.Contains(s))
                {
                    this.Excel2Pdf(sourcefile, destinfile, debug);
                }
                else if (m_ImgSuppTypes.Contains(s))
                {
                    this.Image2Pdf(sourcefile, destinfile, debug);
                }
                else
                    debug.WriteLn(" Unsupported file extension ");
            }

        }

        bool Do2PDFconversion(string sourcefile, ref string destinfile, out string errortext)
        {
            errortext = string.Empty;
            return false;
        }

        //------------------------------------------------------------------------------------------
        #region Office RELEAZE

        void ReleazeCOM(object o)
        {
            // ReleaseComObject decrements the runtime wrapper's reference count, and the forced
            // collection afterwards runs pending finalizers. Setting o to null changes only the
            // parameter; the caller's variable keeps its reference.
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                o = null;
            }
        }

        /// <summary>
        /// Quits Word and Excel and releases each application's COM wrapper. The WordApp and
        /// ExcelApp fields keep their references after this call.
        /// </summary>
        public void RELEAZE()
        {
            if (WordApp != null)
            {
                object objFalse = false;
                // Quit takes SaveChanges, OriginalFormat and RouteDocument; false for SaveChanges
                // discards any documents still open.
                object msoWdOriginalFormat = WORD.WdOriginalFormat.wdWordDocument;
                object objFalse1 = false;
                WordApp.Quit(ref objFalse, ref msoWdOriginalFormat, ref objFalse1);
                ReleazeCOM(WordApp);
            }
            if (ExcelApp != null)
            {
                ExcelApp.Quit();
                ReleazeCOM(ExcelApp);
            }
        }
        #endregion
        //------------------------------------------------------------------------------------------
        //WORD 

        void WordText2Pdf(string sourcDoc, string destPdf, WDebugSupp debug)
        {
            try
            {

                // Word's interop takes optional arguments by ref as objects; Missing.Value leaves
                // each of them at Word's default.
                object oMissing = System.Reflection.Missing.Value;
                object oSource = sourcDoc;
                object oEndOfDoc = destPdf;

                object showwing = false;

                // Otevření zdroje
                WORD.Document worddoc = WordApp.Documents.Open(ref oSource,
                    ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing);


                // Save - saving as PDF
                object pdfTag = WORD.WdSaveFormat.wdFormatPDF;


                // The save and close act on ActiveDocument, taken to be the document just opened;
                // worddoc is used only for the final release.
                WordApp.ActiveDocument.SaveAs(ref oEndOfDoc, ref pdfTag,
                    ref oMissing, ref oMissing,
                   ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing,
                   ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing);

                // Closing with SaveChanges false keeps Word from writing back to the source file
                // after the PDF export.
                WordApp.ActiveDocument.Close(ref showwing,
                    ref oMissing, ref oMissing);


                ReleazeCOM(worddoc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        void Excel2Pdf(string sourcXls, string destPdf, WDebugSupp debug)
        {
            debug.WriteLn("Excel2Pdf");
            try
            {
                object Unknown = Type.Missing;

                string fileName = sourcXls;

                object destination = destPdf;

                Workbook workBook = ExcelApp.Workbooks.Open(fileName, Unknown, Unknown, Unknown,
                Unknown, Unknown, Unknown, Unknown, Unknown, Unknown,
                Unknown, Unknown, Unknown, Unknown, Unknown);

                try
                {
                    // Exports the workbook as PDF to destination. The finally block closes it
                    // without saving and releases it even when the export throws, and the
                    // exception still reaches the caller.
                    workBook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, destination,
                    Unknown, Unknown, Unknown, Unknown,
                    Unknown, Unknown, Unknown);
                }
                finally
                {
                    workBook.Close(false, Unknown, Unknown);
                    ReleazeCOM(workBook);
                }

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Places the image in a new blank Word document with LinkToFile set to true, then saves
        /// that document as PDF.
        /// </summary>
        void Image2Pdf(string sourcPic, string destPdf, WDebugSupp debug)
        {
            try
            {

                object oMissing = System.Reflection.Missing.Value;

                object oMissing2 = Type.Missing;
                object fileName = sourcPic;
                object oEndOfDoc = destPdf;
                object linkToFile = true; object objFalse = false;
                ((WORD._Document)WordApp.Documents
                        .Add(ref oMissing2, ref oMissing2, ref oMissing2, ref oMissing2))
                        .Shapes.AddPicture((string)fileName, ref oMissing2, ref linkToFile, ref oMissing2, ref oMissing2, ref oMissing2, ref oMissing2, ref oMissing2);



                // Save - saving as PDF
                object pdfTag = WORD.WdSaveFormat.wdFormatPDF;

                WordApp.ActiveDocument.SaveAs(ref oEndOfDoc, ref pdfTag,
                    ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing,
                     ref oMissing, ref oMissing, ref oMissing,
                    ref oMissing, ref oMissing, ref oMissing,
                     ref oMissing, ref oMissing, ref oMissing);

                // Close(false) discards the unsaved blank document once the PDF has been written.
                WordApp.ActiveDocument.Close(objFalse);

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //------------------------------------------------------------

    }
}
