/*
 * Wraps the PDF merge library for three tasks: merging two in-memory PDFs into a file, counting
 * the pages of a PDF file, and appending an image to a PDF file. Each call builds a fresh licensed
 * merger through InitLib, and failures come back as false or 0 instead of exceptions.
 */
using System;
using System.IO;
using ExpertPdf.MergePdf;

namespace AutorizovanaKonverze.Global.Utils
{
    public static class PdfOperations
    {
        /// <summary>
        /// Each operation takes a new merger from here, so no pages carry over between calls and
        /// the license key is set before any append.
        /// </summary>
        static PDFMerge InitLib()
        {
            PDFMerge lib = new PDFMerge();
            lib.LicenseKey = "EXPERTPDF_LICENSE_KEY_PLACEHOLDER";
            return lib;
        }

        /// <summary>
        /// Both inputs are required; a null array or an unreadable PDF returns false before
        /// anything is written. Pages go in the order file1 then file2, and FileMode.Create
        /// overwrites any existing Filename.
        /// </summary>
        public static bool Merge(byte[] file1, byte[] file2, string Filename)
        {
            PDFMerge lib = InitLib();

            if (file1 != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream(file1);
                    lib.AppendPDFStream(ms);
                    ms.Close();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else return false;
            if (file2 != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream(file2);
                    lib.AppendPDFStream(ms);
                    ms.Close();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else return false;

            try
            {
                FileStream fs = new FileStream(Filename, FileMode.Create);
                lib.SaveMergedPDFToStream(fs);
                fs.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 when the file cannot be loaded, so 0 also covers unreadable files.
        /// </summary>
        public static int GetNumberOfPages(string path)
        {
            PDFMerge lib = InitLib();
            try
            {
                lib.AppendPDFFile(path);
            }
            catch (Exception)
            {
                return 0;
            }

            return lib.GetCurrentPageCount();
        }

        /// <summary>
        /// An existing PDF keeps its pages first, the image follows, and the file is rewritten in
        /// place. If the PDF does not exist, a new one holding only the image is created.
        /// </summary>
        public static bool AppendImageToPdfFile(string imageFilePath, string PdfFilePath)
        {
            PDFMerge lib = InitLib();
            try
            {
                if (File.Exists(PdfFilePath))
                    lib.AppendPDFFile(PdfFilePath);

                lib.AppendImageFile(imageFilePath);
                lib.SaveMergedPDFToFile(PdfFilePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


    }
}
