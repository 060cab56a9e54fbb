/*
 * Signs PDFs through the shared test PKI with various PDF signature settings and reads the results
 * back, both through the program's verifier and directly with iTextSharp. The tests cover a
 * visible timestamped PAdES signature and its widget box, a changed byte breaking the digest,
 * certification followed by another signature, encrypted output, and encrypted input being
 * refused. Each test works in its own subfolder of the fixture's folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SecurePack;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Signs PDFs inside the document as the signing wizard does (the PDF signature settings, one
  /// MultipleSigning) and verifies them as the verification wizard does.
  /// </summary>
  [Collection("Pki")]
  public class PdfSigningTests
  {
    readonly TestPki pki;
    readonly string dir;

    public PdfSigningTests(TestPki pki)
    {
      this.pki = pki;
      // A separate subfolder per test instance, so outputs that share names such as doc.pdf do not
      // collide across tests.
      dir = Path.Combine(pki.Dir, Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
    }

    /// <summary>A two-page A4 PDF, optionally encrypted with a password.</summary>
    string NewPdf(string name, string password = null)
    {
      string path = Path.Combine(dir, name);
      using (var file = new FileStream(path, FileMode.Create))
      {
        // A4 is 595 by 842 points; the widget and tampering tests both rely on these numbers.
        var document = new Document(PageSize.A4);
        PdfWriter writer = PdfWriter.GetInstance(document, file);
        if (password != null)
          writer.SetEncryption(PdfWriter.ENCRYPTION_AES_128, password, password, PdfWriter.AllowPrinting);
        document.Open();
        document.Add(new Paragraph("Hello, this is the first page."));
        document.NewPage();
        document.Add(new Paragraph("And the last page."));
        document.Close();
      }
      return path;
    }

    /// <summary>
    /// Inner PAdES signature saved as a signed PDF, with the widget on the last page (first page
    /// false), in the upper part and on the right (left false).
    /// </summary>
    static PDFSignatureConfig Visible(PDFSignatureType type)
    {
      return new PDFSignatureConfig
      {
        InnerSignature = true, PDFSignatureType = type, SignatureReason = "Schváleno", UsePAdES = true, SaveSignedPDF = true,
        WidgetSettings = new PDFWidgetSettings { WidgetOnFirstPageNotLastPage = false, UpperPagePosNotLower = true, LeftPagePosNotRight = false }
      };
    }

    FileToSignAndTimestamp Sign(string pdf, PDFSignatureConfig config, bool timestamp = false)
    {
      // Signs with the fixture's valid certificate as a one-file batch and returns that batch's
      // only file; the TSA is used only when asked.
      return pki.Sign(pki.Valid, new SigningSettings { Pdf = config, Timestamp = timestamp ? pki.Tsa() : (TimestampConfig?)null }, pdf).FilesToSignAndTimestamp[0];
    }

    SigVerification[] Verify(string pdf)
    {
      return pki.Verify(new TimeConfig(), new FileExtensionsConfig(), pdf).FilesVerifications.Single().GeneralVerifications.Cast<SigVerification>().ToArray();
    }

    [Fact]
    public void VisiblyTimestampedPdfVerifiesOk()
    {
      FileToSignAndTimestamp file = Sign(NewPdf("doc.pdf"), Visible(PDFSignatureType.Visible), true);
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.Ok, file.SigningResult);
      Assert.Equal(FileToSignAndTimestamp.TimestampingResultEnum.Ok, file.TimestampingResult);

      // With an inner signature, the signed output PDF is the one that gets verified.
      SigVerification v = Verify(file.GetSignaturePath()).Single();
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, v.VerificationResult);
      // A timestamped PAdES signature reports "PAdES-T Basic"; the plain invisible signature below
      // reports "Standard".
      Assert.Equal("PAdES-T Basic", v.SignatureForm);
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, v.TimestampsVerifications.Single().VerificationResult);
      // The widget sits in the upper right corner of the last page, its text in the FreeSerif font;
      // its width follows the five-point text (at least 100 points, as short names get).
      using (var reader = new PdfReader(file.GetSignaturePath()))
      {
        string name = reader.AcroFields.GetSignatureNames().Single();
        // The positions are page, lower-left x, lower-left y, upper-right x and upper-right y;
        // page 2 is the last page, and the upper right corner sits 12 points in from the A4 edges
        // at 583 and 830.
        float[] box = reader.AcroFields.GetFieldPositions(name);
        Assert.Equal(new float[] { 2, 595 - 12, 842 - 12 }, new[] { box[0], box[3], box[4] });
        Assert.InRange(box[3] - box[1], 100, 150);
        // The raw bytes are read as ASCII, so the test only needs the font name to appear
        // somewhere in the file.
        Assert.Contains("/BaseFont/FreeSerif", Encoding.ASCII.GetString(File.ReadAllBytes(file.GetSignaturePath())));
      }
    }

    [Fact]
    public void ChangedPdfFailsVerification()
    {
      // Invisible, without PAdES and without a time stamp.
      string pdf = Sign(NewPdf("doc.pdf"), new PDFSignatureConfig { InnerSignature = true, PDFSignatureType = PDFSignatureType.Invisible }).GetSignaturePath();
      byte[] bytes = File.ReadAllBytes(pdf);
      // The first page grows by one point: same length, changed content.
      bytes[Encoding.ASCII.GetString(bytes).IndexOf("595 842", StringComparison.Ordinal) + 2] = (byte)'6';
      File.WriteAllBytes(pdf, bytes);

      SigVerification v = Verify(pdf).Single();
      Assert.Equal("Standard", v.SignatureForm);
      Assert.Equal(GeneralVerification.VerificationResultEnum.InvalidDigest, v.VerificationResult);
    }

    [Fact]
    public void CertifiedPdfTakesASecondSignatureButNoSecondCertification()
    {
      // A certifying (MDP) signature that still allows form filling; a plain visible signature can
      // follow it, but a second certification is refused with MDPsignatureExist.
      PDFSignatureConfig mdp = Visible(PDFSignatureType.MDP);
      mdp.AllowFillInForms = true;
      string pdf = Sign(NewPdf("doc.pdf"), mdp).GetSignaturePath();
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.Ok, Sign(pdf, Visible(PDFSignatureType.Visible)).SigningResult);
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.MDPsignatureExist, Sign(pdf, mdp).SigningResult);

      SigVerification[] v = Verify(pdf);
      // Verification lists the certifying signature first, and both signatures still verify Ok.
      Assert.Equal(new[] { true, false }, v.Select(s => s.IsMDPSig));
      Assert.All(v, s => Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, s.VerificationResult));
    }

    [Fact]
    public void EncryptedOutputOpensWithThePassword()
    {
      PDFSignatureConfig config = Visible(PDFSignatureType.Visible);
      config.EncryptSignedPDF = true;
      config.EncryptSettings = new PDFEncryptSettings { EncryptionPassword = "heslo" };
      string pdf = Sign(NewPdf("doc.pdf"), config).GetSignaturePath();

      // Opening without a password throws, which shows the output really is encrypted.
      Assert.Throws<BadPasswordException>(() => new PdfReader(pdf));
      // The password opens the file, and iTextSharp's own check confirms the signature survived
      // the encryption.
      using (var reader = new PdfReader(pdf, Encoding.ASCII.GetBytes("heslo")))
      {
        string name = reader.AcroFields.GetSignatureNames().Single();
        Assert.True(reader.AcroFields.VerifySignature(name).Verify());
      }
    }

    [Fact]
    public void EncryptedInputIsNotSigned()
    {
      // An already encrypted input is refused with EncryptedPDFdocument, and the file is marked as
      // failed.
      FileToSignAndTimestamp file = Sign(NewPdf("doc.pdf", "heslo"), Visible(PDFSignatureType.Visible));
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.EncryptedPDFdocument, file.SigningResult);
      Assert.True(file.ErrorOccured);
    }
  }
}
