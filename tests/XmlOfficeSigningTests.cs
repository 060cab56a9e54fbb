/*
 * Round-trips inner signatures on generated documents. Each test writes a plain XML, ISDOC, ZFO,
 * ISDOCX or minimal DOCX file, signs it with the shared PKI's valid signer, verifies the result
 * and reads its reported form. Document picks the content by extension, Sign builds the settings,
 * Signed asserts success and yields the output path, and Verify returns the file's single
 * signature check. Change then alters one word inside the signed content to show the digest check
 * failing. A ZIP with its encrypted flags set shows that a ZFO is refused.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using SecurePack;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Inner signatures of XML, ZFO, ISDOC, ISDOCX and Office documents, signed as the signing wizard
  /// signs (one MultipleSigning with the settings' configs) and verified as the verification wizard
  /// verifies.
  /// </summary>
  [Collection("Pki")]
  public class XmlOfficeSigningTests
  {
    /// <summary>
    /// Every document carries the word výpis, which Change rewrites to break the signed digest.
    /// </summary>
    const string Fo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><fo:root xmlns:fo=\"http://www.w3.org/1999/XSL/Format\"><fo:block>Žádost o výpis</fo:block></fo:root>";
    const string Isdoc = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Invoice xmlns=\"http://isdoc.cz/namespace/2013\" version=\"6.0.1\">\n  <ID>FV-1</ID>\n  <Note>Žádost o výpis</Note>\n</Invoice>";
    readonly TestPki pki;
    readonly string dir;

    public XmlOfficeSigningTests(TestPki pki)
    {
      this.pki = pki;
      // Each test instance gets its own subfolder of the shared PKI folder, removed when the
      // fixture deletes that folder.
      dir = Path.Combine(pki.Dir, Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
    }

    string Document(string name)
    {
      string path = Path.Combine(dir, name);
      switch (Path.GetExtension(name))
      {
        case ".zfo":
          Zip(path, "form.fo", Fo, "attachment.txt", "příloha");
          break;
        case ".isdocx":
          Zip(path, "faktura.isdoc", Isdoc, "scan.txt", "příloha");
          break;
        case ".docx":
          Zip(path, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
              + "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>",
            "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>",
            "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t>Žádost o výpis</w:t></w:r></w:p></w:body></w:document>");
          break;
        default:
          // The plain XML holds a comment, so canonicalizations with and without comments see
          // different input.
          File.WriteAllText(path, name.EndsWith(".isdoc") ? Isdoc : "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!-- request -->\n<request>\n  <text>Žádost o výpis</text>\n</request>");
          break;
      }
      return path;
    }

    /// <summary>
    /// Takes name and text pairs: element i names an entry and element i + 1 is its text, written
    /// with StreamWriter's default UTF-8.
    /// </summary>
    static void Zip(string path, params string[] namesAndTexts)
    {
      using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        for (int i = 0; i < namesAndTexts.Length; i += 2)
          using (var writer = new StreamWriter(zip.CreateEntry(namesAndTexts[i]).Open()))
            writer.Write(namesAndTexts[i + 1]);
    }

    /// <summary>Changes the document's text, in the file or in the archive's entries.</summary>
    static void Change(string path)
    {
      // Anything but .xml or .isdoc is treated as an archive.
      if (!path.EndsWith(".xml") && !path.EndsWith(".isdoc"))
      {
        // Each matching entry is read whole, deleted and created again with the altered text;
        // ToList takes the matches first because the loop removes and adds entries.
        using (var zip = new ZipArchive(new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite), ZipArchiveMode.Update))
          foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName == "form.fo" || e.FullName.EndsWith(".isdoc") || e.FullName == "word/document.xml").ToList())
          {
            string text;
            using (var reader = new StreamReader(entry.Open()))
              text = reader.ReadToEnd();
            entry.Delete();
            using (var writer = new StreamWriter(zip.CreateEntry(entry.FullName).Open()))
              writer.Write(text.Replace("výpis", "vypis"));
          }
        return;
      }
      File.WriteAllText(path, File.ReadAllText(path).Replace("výpis", "vypis"));
    }

    FileToSignAndTimestamp Sign(string path, XmlSignatureConfig xml, bool timestamp)
    {
      var settings = new SigningSettings
      {
        Xml = xml, Zfo = new ZfoSignatureConfig { InnerSignature = true }, Isdoc = new ISDOCSignatureConfig { InnerSignature = true },
        Ooxml = new OOXMLSignatureConfig { InnerSignature = true, UseXAdESSigForm = true }, Timestamp = timestamp ? pki.Tsa() : (TimestampConfig?)null
      };
      // A single file is signed, so its result is the first entry.
      return pki.Sign(pki.Valid, settings, path).FilesToSignAndTimestamp[0];
    }

    static string Signed(FileToSignAndTimestamp file)
    {
      // The signing message becomes the failure text.
      Assert.True(file.SigningResult == FileToSignAndTimestamp.SigningResultEnum.Ok, file.SigningResultMsg);
      return file.GetSignaturePath();
    }

    SigVerification Verify(string path)
    {
      // The two Single calls assert exactly one file and one general verification; the cast
      // requires that verification to be a signature check.
      return (SigVerification)pki.Verify(new TimeConfig(), new FileExtensionsConfig(), path).FilesVerifications.Single().GeneralVerifications.Single();
    }

    [Theory]
    [InlineData("request.xml", "XAdES-T")]
    [InlineData("form.zfo", "XMLDSig")]
    [InlineData("faktura.isdoc", "XMLDSig")]
    [InlineData("faktura.isdocx", "XMLDSig")]
    [InlineData("report.docx", "XAdES-T")]
    public void SignedDocumentVerifiesAndFailsOnceChanged(string name, string form)
    {
      // The same XAdES request is made for every type, and the expected form comes from the inline
      // data. For example, form.zfo expects XMLDSig, while request.xml expects XAdES-T with
      // exactly one OK time stamp.
      var xml = new XmlSignatureConfig { InnerSignature = true, UseXAdESSigForm = true, CanonicalizationMethod = XMLCanonicalizationMethod.WithoutComments };
      string path = Signed(Sign(Document(name), xml, true));

      SigVerification signature = Verify(path);
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, signature.VerificationResult);
      Assert.Equal(form, signature.SignatureForm);
      if (form == "XAdES-T")
        Assert.Single(signature.TimestampsVerifications, t => t.VerificationResult == GeneralVerification.VerificationResultEnum.Ok);

      // Change works on the signed file itself, so the next verification sees altered content
      // under the old signature.
      Change(path);
      Assert.Equal(GeneralVerification.VerificationResultEnum.InvalidDigest, Verify(path).VerificationResult);
    }

    [Theory]
    [InlineData(XMLSignatureType.Enveloped, XMLCanonicalizationMethod.WithoutComments)]
    [InlineData(XMLSignatureType.Enveloping, XMLCanonicalizationMethod.WithComments)]
    [InlineData(XMLSignatureType.Enveloped, XMLCanonicalizationMethod.WithoutCommentsExclusive)]
    [InlineData(XMLSignatureType.Enveloping, XMLCanonicalizationMethod.WithCommentsExclusive)]
    [InlineData(XMLSignatureType.Enveloping, XMLCanonicalizationMethod.Canon1_1)]
    [InlineData(XMLSignatureType.Enveloped, XMLCanonicalizationMethod.CanonComment1_1)]
    public void XmlSignsWithEachCanonicalization(XMLSignatureType type, XMLCanonicalizationMethod method)
    {
      // With no XAdES form and no time stamp, each pairing of signature type and canonicalization
      // is expected to give plain XMLDSig.
      var xml = new XmlSignatureConfig { InnerSignature = true, SignatureType = type, CanonicalizationMethod = method };
      string path = Signed(Sign(Document("request.xml"), xml, false));

      SigVerification signature = Verify(path);
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, signature.VerificationResult);
      Assert.Equal("XMLDSig", signature.SignatureForm);
    }

    [Fact]
    public void EncryptedZfoIsRefused()
    {
      string path = Document("form.zfo");
      // The scan below looks for the bytes P, K, 1, 2 that open a central directory record, whose
      // general-purpose flag byte is at offset 8 and whose bit 0 means encrypted. The bound i + 8
      // < Length keeps that byte in range.
      byte[] zip = File.ReadAllBytes(path);
      // Sets the encrypted flag of each entry in the central directory.
      for (int i = 0; i + 8 < zip.Length; i++)
        if (zip[i] == 'P' && zip[i + 1] == 'K' && zip[i + 2] == 1 && zip[i + 3] == 2)
          zip[i + 8] |= 1;
      File.WriteAllBytes(path, zip);

      // pki.Sign still asserts overall success, so the refusal shows only in this file's result.
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.EncryptedZFO, Sign(path, new XmlSignatureConfig(), false).SigningResult);
    }
  }
}
