/*
 * Exports a short piece of markup with bold, italic, a line break and a link through the
 * formatted-text Word writer, then opens the .docx as a zip. It checks the body text, which run is
 * bold, the hyperlink text, and that the link target is in the relationships part.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Win.UltraWinFormattedText.WordWriter;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// The suite's formatted-text Word writer (007): markup exported to a .docx, read back from its document part.
  /// </summary>
  public class FormattedTextWordTests
  {
    [Fact]
    public void FormattedTextIsExportedWithItsWordsAndLink()
    {
      // A unique temporary path, removed in the finally block even when an assertion fails.
      string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".docx");
      try
      {
        // The writer is disposed before the zip is opened, so the file is complete when it is
        // read.
        using (var writer = new UltraFormattedTextWordWriter())
          writer.Export("<p>Podepsáno <b>tučně</b> a <i>kurzívou</i><br/>viz <a href=\"http://example.org/manual\">příručka</a></p>", path);
        using (ZipArchive zip = ZipFile.OpenRead(path))
        {
          XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
          XDocument document = XDocument.Load(zip.GetEntry("word/document.xml").Open());
          // The line break is no text.
          Assert.Equal("Podepsáno tučně a kurzívouviz příručka", string.Concat(document.Descendants(w + "t").Select(t => t.Value)));
          // A run counts as bold when it has a "b" element whose val is absent or neither "0" nor
          // "false"; Single requires exactly one run with that text.
          Func<string, bool> bold = text => document.Descendants(w + "r").Single(r => r.Value == text)
            .Descendants(w + "b").Any(b => (string)b.Attribute(w + "val") != "0" && (string)b.Attribute(w + "val") != "false");
          Assert.True(bold("tučně"));
          Assert.False(bold("Podepsáno "));
          // The hyperlink element holds only the link text; its target is stored in the
          // relationships part, read next.
          Assert.Equal("příručka", document.Descendants(w + "hyperlink").Single().Value);
          using (var rels = new StreamReader(zip.GetEntry("word/_rels/document.xml.rels").Open()))
            Assert.Contains("http://example.org/manual", rels.ReadToEnd());
        }
      }
      finally
      {
        File.Delete(path);
      }
    }
  }
}
