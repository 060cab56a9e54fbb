using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DBLibrary;
using Infragistics.Win.UltraWinGrid.WordWriter;
using SecurePack.Controls;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using Xunit;
using Crypto2 = AutorizovanaKonverze.Global.Utils.Crypto2;

namespace SecurePack.Tests
{
  /// <summary>
  /// 006's UltraGridWordWriter exports the signing book's grid, bound to the batches read back from the program's
  /// database (005), to a .docx.
  /// </summary>
  public class GridWordExportTests
  {
    [Fact]
    public void SigningBookGridIsExportedToWordWithItsCaptionsAndRows()
    {
      string dir = Path.Combine(Path.GetTempPath(), "SecurePack.Tests.GridWord." + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      try
      {
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        SecurePackDataSet.CreateDatabase();
        DBOperations.FileStoreDirectoryName = FileToSignAndTimestamp.CipherDirectoryPath = dir;
        var time = new DateTime(2024, 3, 1, 10, 30, 15);
        foreach (string description in new[] { "Smlouvy za březen", "Faktury" })
          DBOperations.InsertMultipleSigning(new MultipleSigning("Jan Novák", "user-guid", "jan", time, description, false, false, null, "ZPMZ-42",
            false, TimeType.NTP, new[] { SignedFile(dir, description + ".pdf") }, null, null, null, default(XmlSignatureConfig), default(ZfoSignatureConfig),
            default(ISDOCSignatureConfig), default(OOXMLSignatureConfig), null, null, null, null, null, default(PDFConversionType), default(FileExtensionsConfig)));

        var book = new SignedFilesOverviewGrid();
        book._Data = DBOperations.SelectMultipleSigning("user-guid", null, null, null, default(XmlSignatureConfig), default(ZfoSignatureConfig),
          default(ISDOCSignatureConfig), default(OOXMLSignatureConfig), null, null, null, default(PDFSignatureConfig), null,
          default(PDFConversionType), default(FileExtensionsConfig)).ToList();
        string docx = Path.Combine(dir, "book.docx");
        new UltraGridWordWriter().Export(book.Grid, docx);

        string[] texts;
        using (ZipArchive zip = ZipFile.OpenRead(docx))
        using (Stream xml = zip.GetEntry("word/document.xml").Open())
          texts = XDocument.Load(xml).Descendants().Where(e => e.Name.LocalName == "t").Select(e => e.Value).ToArray();
        foreach (string text in new[] { "Datum podpisové akce", "Podepisovatel (CN)", "Popis podpisové akce", "Konverze PDF", "ev. č. ZPMZ",
          "Smlouvy za březen", "Faktury", "01.03.2024 10:30:15", "Jan Novák", "ZPMZ-42" })
          Assert.Contains(text, texts);
        Assert.Equal(2, texts.Count(t => t == "Jan Novák"));
      }
      finally
      {
        Directory.Delete(dir, true);
      }
    }

    /// <summary>A signed file whose content, signed copy and signature are in the file store, encrypted as the program keeps them.</summary>
    static FileToSignAndTimestamp SignedFile(string store, string name)
    {
      Func<string, string> keep = text =>
      {
        string guid = Guid.NewGuid().ToString();
        using (var plain = new MemoryStream(Encoding.UTF8.GetBytes(text)))
        using (var cipher = File.Create(Path.Combine(store, guid)))
          Crypto2.EncryptAndWriteToStreamOneOff(plain, cipher);
        return guid;
      };
      return new FileToSignAndTimestamp(name, name, keep(name), keep(name), name + ".p7s", keep("signature"), null, null, false, null, false, false, false,
        null, FileToSignAndTimestamp.SigningResultEnum.Ok, FileToSignAndTimestamp.TimestampingResultEnum.None, null, null, null, null,
        default(XmlSignatureConfig), default(ZfoSignatureConfig), default(ISDOCSignatureConfig), default(OOXMLSignatureConfig), null,
        default(PDFSignatureConfig), null, default(PDFConversionType), default(FileExtensionsConfig));
    }
  }
}
