using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using iTextSharp.text.pdf;
using SecurePack.Controls;
using SecurePack.MainForms;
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

    [Fact]
    public void OnlyTheTickedFilesAreOpenedAfterTheirConversion()
    {
      string host = ChildProgram.Host(dir, typeof(ConversionDriver).GetMethod(nameof(ConversionDriver.Drive)));
      string output;
      Assert.True(ChildProgram.Run(dir, host, new string[0], out output) == 0, output);
      Assert.Contains("opened: a.pdf c.pdf\n", output);
      Assert.True(File.Exists(Path.Combine(dir, "tmp", "b.pdf")), output);
    }
  }

  /// <summary>
  /// In the child of the conversion test: starts the program as StartupDriver does. On the main window it lists a.txt,
  /// b.txt and c.txt in the PDF conversion panel, ticks a and c (a double-click each), asks for the ticked files to be
  /// opened afterwards and converts them with LibreOffice. When the panel is done it prints what was handed to
  /// xdg-open (a logging one, first on the PATH).
  /// </summary>
  public static class ConversionDriver
  {
    static BackgroundWorker worker;

    public static void Drive()
    {
      string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bin")).FullName;
      File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + Path.Combine(bin, "opened.log") + "\"\n");
      Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
      Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
      // The panel's messages show on its worker, a pool thread.
      Application.Idle += (sender, e) =>
      {
        Form box = Thread.CurrentThread.IsThreadPoolThread ? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !f.InvokeRequired) : null;
        if (box != null)
          box.DialogResult = DialogResult.OK;
      };
      StartupDriver.OnMain = Convert;
      StartupDriver.Drive();
    }

    static void Convert(MainForm main)
    {
      PDFConversionPanel panel = main.pdfConversionPanel1;
      if (worker == null)
      {
        worker = (BackgroundWorker)StartupDriver.Field(panel, "backgroundWorker1");
        var list = (SecurePack.Controls.ListView)StartupDriver.Field(panel, "listView1");
        string[] files = "abc".Select(c => Path.Combine(Path.GetTempPath(), c + ".txt")).ToArray();
        foreach (string file in files)
          File.WriteAllText(file, "Soubor " + file);
        StartupDriver.Call(list, "AddDocuments", new object[] { files });
        var view = (UltraListView)StartupDriver.Field(list, "ultraListView1");
        foreach (UltraListViewItem item in view.Items.Where(i => ((FileInfo)i.Tag).Name != "b.txt"))
          StartupDriver.Call(list, "ultraListView1_ItemDoubleClick", new object[] { view, new ItemDoubleClickEventArgs(item) });
        ((CheckEditor)StartupDriver.Field(panel, "chkOpenInViewerAfterConversion")).Value = true;
        panel._PDFConversionType = PDFConversionType.OpenOffice;
        panel._Convert(ConversionToPdfLogic.ConversionType.PDF);
      }
      else if (!worker.IsBusy)
      {
        // The xdg-open processes run on their own.
        Thread.Sleep(2000);
        string log = Path.Combine(Path.GetTempPath(), "bin", "opened.log");
        Console.WriteLine("opened: " + (File.Exists(log) ? string.Join(" ", File.ReadAllLines(log).Select(Path.GetFileName).OrderBy(name => name)) : ""));
        Console.Out.Flush();
        Environment.Exit(0);
      }
    }
  }
}
