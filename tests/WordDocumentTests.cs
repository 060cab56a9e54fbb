/*
 * Builds a Word document in code with a bold Czech paragraph, a 2×3 table, and a header holding a
 * page number and a picture. It saves the document as DOCX, converts it to plain text with
 * headless LibreOffice, and checks that the body text came through. It also checks that a page
 * number field is refused outside a header or footer.
 */
using System;
using System.Diagnostics;
using System.IO;
using Infragistics.Documents.Word;
using Xunit;

namespace SecurePack.Tests
{
  public class WordDocumentTests
  {
    [Fact]
    public void DocumentSavedAsDocxReadsBackInLibreOffice()
    {
      // The LibreOffice profile is placed inside this folder too, so the conversion runs with a
      // fresh profile that is deleted afterwards.
      string dir = Path.Combine(Path.GetTempPath(), "word-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      var doc = new Document();
      Font bold = doc.CreateFont();
      bold.Bold = true;
      doc.ContentBlocks.AddParagraph().ContentRuns.AddTextRun("Příliš žluťoučký kůň", bold);
      Table table = doc.ContentBlocks.AddTable();
      for (int c = 0; c < 3; c++)
        table.Columns.Add();
      for (int r = 1; r <= 2; r++)
      {
        TableRow row = table.Rows.Add();
        for (int c = 1; c <= 3; c++)
          row.Cells.Add().SetText("buňka " + r + "." + c);
      }
      Paragraph header = doc.FinalSection.HeaderAllPages.ContentBlocks.AddParagraph();
      header.ContentRuns.AddPageNumberField(PageNumberFieldFormat.Decimal);
      // A page number field belongs in a header or footer only; the body refuses it with its message.
      Exception refused = Assert.Throws<Exception>(() => doc.ContentBlocks.AddParagraph().ContentRuns.AddPageNumberField(PageNumberFieldFormat.Decimal));
      Assert.Equal("A page number field can only be added to a paragraph in a header or footer.", refused.Message);
      header.ContentRuns.AddInlinePicture(new System.Drawing.Bitmap(8, 8));
      doc.Save(Path.Combine(dir, "doc.docx"));

      var soffice = Process.Start(new ProcessStartInfo("soffice", "-env:UserInstallation=file://" + dir + "/lo --headless --convert-to txt:Text doc.docx")
        { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
      soffice.StandardOutput.ReadToEnd();
      soffice.WaitForExit();
      // Trims a byte-order mark and the surrounding line breaks and splits on either line ending.
      // The expected lines are the paragraph and then the six cells in row order, without the
      // header's contents.
      string[] lines = File.ReadAllText(Path.Combine(dir, "doc.txt")).Trim('\uFEFF', '\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
      Directory.Delete(dir, true);
      Assert.Equal(new[] { "Příliš žluťoučký kůň", "buňka 1.1", "buňka 1.2", "buňka 1.3", "buňka 2.1", "buňka 2.2", "buňka 2.3" }, lines);
    }
  }
}
