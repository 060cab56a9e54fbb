using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SecurePack;
using Syneza.Debug;
using Syneza.SecurePack.PdfConvert;
using Syneza.SecurePack.PDFCreator;

namespace SecurePackLibrary
{
    /// <summary>
    /// Converts documents to PDF with the convertor chosen in the settings: Microsoft Office or
    /// OpenOffice.
    /// </summary>
    public static class ConversionToPdfLogic
    {
        public enum ConversionType
        {
            PDF = 0,
            PDFA_1b = 1,
            PDFA_2b = 2,
            PDFToPDFA2a = 3,
            PDF_A1_B = PDFA_1b
        }

        /// <summary>
        /// The types OpenOffice's all2PDF converts.
        /// </summary>
        static readonly string[] openOfficeTypes = new string[] { ".doc", ".docx", ".rtf", ".txt", ".odt", ".sxw", ".sdw", ".vor", ".html",
            ".xls", ".ods", ".ots", ".sxc", ".stc", ".jpg", ".jpeg", ".tif", ".tiff", ".bmp", ".png", ".gif",
            ".xlt", ".odp", ".otp", ".sxi", ".sti", ".ppt", ".odg", ".otg", ".sxd", ".std", ".sda" };

        /// <summary>
        /// Lower-case extensions with the dot; empty when no convertor is chosen.
        /// </summary>
        public static List<string> GetSupportedFileTypes(PDFConversionType conversionType)
        {
            switch (conversionType)
            {
                case PDFConversionType.MSOffice:
                    return (WMSOfficeAddin2Pdf.C_SUPP_WORD_TYPES + "|" + WMSOfficeAddin2Pdf.C_SUPP_XLS_TYPES + "|" + WMSOfficeAddin2Pdf.C_SUPP_IMG_TYPES)
                        .Split('|').Select(t => "." + t.ToLower()).ToList();
                case PDFConversionType.OpenOffice:
                    return openOfficeTypes.ToList();
                default:
                    return new List<string>();
            }
        }

        /// <summary>
        /// A file can become PDF when the convertor takes its type; PDF/A is made from PDF files.
        /// </summary>
        public static bool _IsPdfConvertable(ConversionType conversionType, PDFConversionType pdfConversionType, string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            return conversionType == ConversionType.PDF ? GetSupportedFileTypes(pdfConversionType).Contains(extension) : extension == ".pdf";
        }

        /// <summary>
        /// Converts the content of a file of the given extension and returns the PDF bytes.
        /// Throws when the convertor is not available or fails.
        /// </summary>
        public static byte[] ConvertToPdf(PDFConversionType conversionType, string extension, Stream input)
        {
            byte[] source = Utils.CopyStreamToBuffer(input);
            WDebugSupp debug = new WDebugSupp("ConversionToPdf");
            switch (conversionType)
            {
                case PDFConversionType.MSOffice:
                    {
                        WMSOfficeAddin2Pdf convertor = new WMSOfficeAddin2Pdf();
                        string error;
                        try
                        {
                            if (!convertor.Init(out error))
                                throw new Exception(error);
                            byte[] pdf;
                            convertor.KonvertujDoPDF(source, extension, out pdf, debug);
                            if (pdf == null)
                                throw new Exception("Konverze do PDF se nezdařila.");
                            return pdf;
                        }
                        finally
                        {
                            convertor.RELEAZE();
                        }
                    }
                case PDFConversionType.OpenOffice:
                    {
                        string sourceFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + extension);
                        // all2PDF writes the PDF to the source's folder + this name + ".tmp"
                        string destinationFile = Path.DirectorySeparatorChar + Guid.NewGuid().ToString();
                        try
                        {
                            File.WriteAllBytes(sourceFile, source);
                            string error;
                            if (!new WOpenOfficeConvertor().all2PDF(sourceFile, ref destinationFile, out error))
                                throw new Exception(error);
                            return File.ReadAllBytes(destinationFile);
                        }
                        finally
                        {
                            File.Delete(sourceFile);
                            File.Delete(destinationFile);
                        }
                    }
                default:
                    throw new Exception("Není vybrán PDF konvertor.");
            }
        }

        /// <summary>
        /// Converts a file and writes the PDF to outputFile; returns outputFile.
        /// </summary>
        public static string ConvertToPdf(PDFConversionType conversionType, string filePath, string outputFile)
        {
            byte[] pdf;
            using (FileStream input = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                pdf = ConvertToPdf(conversionType, Path.GetExtension(filePath), input);
            }
            File.WriteAllBytes(outputFile, pdf);
            return outputFile;
        }
    }
}
