using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using iTextSharp.text.pdf;
using SecurePackLibrary;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Converts documents as the PDF conversion panel does: to PDF with the OpenOffice convertor (LibreOffice behind
  /// the UNO stand-in), and a PDF to PDF/A with Ghostscript.
  /// </summary>
  public class ConversionTests : IDisposable
  {
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SecurePackConversion" + Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose()
    {
      Directory.Delete(dir, true);
    }

    /// <summary>A one-paragraph OpenDocument text.</summary>
    string NewOdt(string name, string text)
    {
      string path = Path.Combine(dir, name);
      using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
      {
        Add(zip, "mimetype", "application/vnd.oasis.opendocument.text", CompressionLevel.NoCompression);
        Add(zip, "META-INF/manifest.xml", "<manifest:manifest xmlns:manifest=\"urn:oasis:names:tc:opendocument:xmlns:manifest:1.0\" manifest:version=\"1.2\">"
          + "<manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"application/vnd.oasis.opendocument.text\"/>"
          + "<manifest:file-entry manifest:full-path=\"content.xml\" manifest:media-type=\"text/xml\"/></manifest:manifest>", CompressionLevel.Optimal);
        Add(zip, "content.xml", "<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" office:version=\"1.2\">"
          + "<office:body><office:text><text:p>" + text + "</text:p></office:text></office:body></office:document-content>", CompressionLevel.Optimal);
      }
      return path;
    }

    static void Add(ZipArchive zip, string name, string content, CompressionLevel level)
    {
      using (var writer = new StreamWriter(zip.CreateEntry(name, level).Open()))
        writer.Write(content);
    }

    [Fact]
    public void DocumentBecomesAPdfAndThePdfAPdfA()
    {
      string pdf = ConversionToPdfLogic.ConvertToPdf(PDFConversionType.OpenOffice, NewOdt("Zpráva.odt", "Konverze do PDF"), Path.Combine(dir, "Zpráva.pdf"));
      using (var reader = new PdfReader(pdf))
        Assert.Equal(1, reader.NumberOfPages);

      // Ghostscript may warn about the document information it drops (then a .log is written beside).
      var code = ConversionToPDFALogic.PDFAConversionResultCode.OK;
      string pdfa = ConversionToPDFALogic.ConvertToPDFA(pdf, ConversionToPdfLogic.ConversionType.PDFA_2b, ref code);
      Assert.Equal(Path.Combine(dir, "Zpráva_PDFA.pdf"), pdfa);
      using (var reader = new PdfReader(pdfa))
        Assert.Contains("pdfaid:part='2' pdfaid:conformance='B'", Encoding.UTF8.GetString(reader.Metadata));
    }

    [Fact]
    public void UnsupportedInputIsRefused()
    {
      string other = Path.Combine(dir, "data.xyz"), text = Path.Combine(dir, "text.pdf");
      File.WriteAllText(other, "data");
      File.WriteAllText(text, "no PDF");

      Assert.False(ConversionToPdfLogic._IsPdfConvertable(ConversionToPdfLogic.ConversionType.PDF, PDFConversionType.OpenOffice, other));
      Exception e = Assert.ThrowsAny<Exception>(() => ConversionToPdfLogic.ConvertToPdf(PDFConversionType.OpenOffice, other, Path.Combine(dir, "data.pdf")));
      Assert.Equal("Daný typ souboru ke konverzi není podporován.", e.Message);
      var code = ConversionToPDFALogic.PDFAConversionResultCode.OK;
      e = Assert.ThrowsAny<Exception>(() => ConversionToPDFALogic.ConvertToPDFA(text, ConversionToPdfLogic.ConversionType.PDFA_2b, ref code));
      Assert.StartsWith("Konverze do PDF/A se nezdařila", e.Message);
    }
  }
}
