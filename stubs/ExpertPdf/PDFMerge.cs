// Stand-in for ExpertPdf's PDFMerge (namespace ExpertPdf.MergePdf) with only the members that
// AutorizovanaKonverzeGlobal (Utils/PdfOperations.cs) calls. The merge is done by
// iTextSharp.LGPLv2.Core: every appended PDF or image is kept as PDF bytes and the pages are
// copied into one document on save.
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ExpertPdf.MergePdf
{
    public class PDFMerge
    {
        private readonly List<byte[]> documents = new List<byte[]>();

        public string LicenseKey { get; set; }

        /// <summary>
        /// The stream is read at once: the caller may close it before saving.
        /// </summary>
        public void AppendPDFStream(Stream pdfStream)
        {
            MemoryStream ms = new MemoryStream();
            pdfStream.CopyTo(ms);
            Append(ms.ToArray());
        }

        public void AppendPDFFile(string pdfFilePath)
        {
            Append(File.ReadAllBytes(pdfFilePath));
        }

        /// <summary>
        /// The image becomes one page of its own size.
        /// </summary>
        public void AppendImageFile(string imageFilePath)
        {
            Image image = Image.GetInstance(imageFilePath);
            image.SetAbsolutePosition(0, 0);
            MemoryStream ms = new MemoryStream();
            Document document = new Document(new Rectangle(image.Width, image.Height), 0, 0, 0, 0);
            PdfWriter.GetInstance(document, ms);
            document.Open();
            document.Add(image);
            document.Close();
            Append(ms.ToArray());
        }

        public int GetCurrentPageCount()
        {
            int count = 0;
            foreach (byte[] pdf in documents)
                count += new PdfReader(pdf).NumberOfPages;
            return count;
        }

        public void SaveMergedPDFToStream(Stream outStream)
        {
            Document document = new Document();
            PdfCopy copy = new PdfCopy(document, outStream);
            copy.CloseStream = false;
            document.Open();
            foreach (byte[] pdf in documents)
            {
                PdfReader reader = new PdfReader(pdf);
                for (int i = 1; i <= reader.NumberOfPages; i++)
                    copy.AddPage(copy.GetImportedPage(reader, i));
            }
            document.Close();
        }

        public void SaveMergedPDFToFile(string outFilePath)
        {
            using (FileStream fs = new FileStream(outFilePath, FileMode.Create))
                SaveMergedPDFToStream(fs);
        }

        /// <summary>
        /// Parses the PDF once so that a damaged one fails where it is appended.
        /// </summary>
        private void Append(byte[] pdf)
        {
            new PdfReader(pdf).Close();
            documents.Add(pdf);
        }
    }
}
