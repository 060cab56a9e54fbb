using System;
using System.IO;
using System.Linq;
using SecurePack;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Signs files as the signing wizard does (the signer's certificate from the user's store, the
  /// settings' configs, one MultipleSigning) and verifies them as the verification wizard does.
  /// </summary>
  [Collection("Pki")]
  public class SigningTests
  {
    readonly TestPki pki;
    readonly string dir;

    public SigningTests(TestPki pki)
    {
      this.pki = pki;
      dir = Path.Combine(pki.Dir, Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
    }

    /// <summary>The signing settings a user picks; the defaults sign a detached PKCS#7 without time stamp.</summary>
    class Settings
    {
      public CommonSignatureConfig Common = new CommonSignatureConfig { HashAlgorithm = HashAlgorithm.SHA256 };
      public FileSignatureConfig File = new FileSignatureConfig { IsDetached = true, IncludeCertificates = true };
      public FilePathsConfig Paths = new FilePathsConfig { FileDestination = FileDestinationType.OVERRIDE_ORIGINAL };
      public TimestampConfig? Timestamp;
      public TimeConfig Time = new TimeConfig { TimeType = TimeType.DEFAULT };
      public FileExtensionsConfig Extensions;
      public string CUZKFolder, CUZKNumber;
    }

    string NewFile(string name, string text)
    {
      string path = Path.Combine(dir, name);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllText(path, text);
      return path;
    }

    TimestampConfig Tsa(bool external)
    {
      return new TimestampConfig { UseTimestamp = true, External = external, TimestampAuthorityServerURL = pki.TsaUrl, HashAlgorithm = HashAlgorithm.SHA256 };
    }

    MultipleSigning Sign(string thumbprint, Settings s, params string[] files)
    {
      SBX509.TElX509Certificate cert = CertUtils.GetTElX509StoreCertificate(CertSource.LocalStor, thumbprint, null, null);
      var signing = new MultipleSigning(cert.SubjectName.CommonName, "guid", "login", "test", false, false, s.CUZKFolder, s.CUZKNumber, false,
        files, null, cert, CertUtils.GetX509StoreCertificate(CertSource.LocalStor, thumbprint, null, null), s.Time,
        new XmlSignatureConfig(), new ZfoSignatureConfig(), new ISDOCSignatureConfig(), new OOXMLSignatureConfig(),
        s.Common, s.Paths, s.File, new PDFSignatureConfig(), s.Timestamp, PDFConversionType.None, s.Extensions);
      Assert.True(signing.SignAndTimestamp());
      return signing;
    }

    MultipleVerification Verify(Settings s, params string[] files)
    {
      var verification = new MultipleVerification("guid", "login", "test", files, s.Time, s.Extensions);
      Assert.True(verification.Verify(pki.CACerts));
      return verification;
    }

    static GeneralVerification Only(MultipleVerification v)
    {
      return v.FilesVerifications.Single().GeneralVerifications.Single(g => g is SigVerification);
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(true, true)]
    [InlineData(false, false)]
    [InlineData(false, true)]
    public void SignedFileVerifiesOk(bool detached, bool timestamp)
    {
      var s = new Settings { Timestamp = timestamp ? Tsa(false) : (TimestampConfig?)null };
      s.File.IsDetached = detached;
      string doc = NewFile("doc.txt", "text to sign");
      MultipleSigning signing = Sign(pki.Valid, s, doc);
      Assert.True(signing.IsOverallOK, signing.FilesToSignAndTimestamp[0].SigningResultMsg);
      string p7s = Path.Combine(dir, "doc.p7s");

      GeneralVerification v = Only(detached ? Verify(s, doc, p7s) : Verify(s, p7s));
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, v.VerificationResult);
      TmsVerification[] stamps = ((SigVerification)v).TimestampsVerifications;
      Assert.Equal(timestamp, stamps != null);
      if (timestamp)
        Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, stamps.Single().VerificationResult);
    }

    [Fact]
    public void ChangedFileIsNotOk()
    {
      var s = new Settings();
      string doc = NewFile("doc.txt", "text to sign");
      Sign(pki.Valid, s, doc);
      File.AppendAllText(doc, " changed");

      MultipleVerification v = Verify(s, doc, Path.Combine(dir, "doc.p7s"));
      Assert.DoesNotContain(v.FilesVerifications.SelectMany(f => f.GeneralVerifications), g => g.VerificationResult == GeneralVerification.VerificationResultEnum.Ok);
      Assert.Contains(v.UnpairedFiles, f => f.FileName == "doc.txt");
    }

    [Fact]
    public void RevokedSignerIsReported()
    {
      var s = new Settings { File = new FileSignatureConfig { IsDetached = false, IncludeCertificates = true } };
      Sign(pki.Revoked, s, NewFile("doc.txt", "text"));

      GeneralVerification v = Only(Verify(s, Path.Combine(dir, "doc.p7s")));
      Assert.Equal(GeneralVerification.VerificationResultEnum.NotAllCertificatesAreValid, v.VerificationResult);
      Assert.False(v.SigningCertValidations[0].CRLinfo.Value.isNotRevoked);
    }

    [Fact]
    public void ExpiredSignerIsReported()
    {
      var s = new Settings { File = new FileSignatureConfig { IsDetached = false, IncludeCertificates = true } };
      Sign(pki.Expired, s, NewFile("doc.txt", "text"));

      GeneralVerification v = Only(Verify(s, Path.Combine(dir, "doc.p7s")));
      Assert.Equal(GeneralVerification.VerificationResultEnum.NotAllCertificatesAreValid, v.VerificationResult);
      Assert.False(v.SigningCertValidations[0].IsTimeValid);
    }

    [Fact]
    public void SignatureGoesToTheCustomFolderUnderTheChosenExtension()
    {
      string target = Path.Combine(dir, "out");
      Directory.CreateDirectory(target);
      var s = new Settings { Timestamp = Tsa(true) };
      s.Paths = new FilePathsConfig { FileDestination = FileDestinationType.USE_CUSTOM_DESTINATION, CustomDestinationFolderPath = target };
      s.Extensions.ExtensionForCreatingSignatures = ".sig";
      File.WriteAllText(Path.Combine(target, "doc.sig"), "taken");

      FileToSignAndTimestamp file = Sign(pki.Valid, s, NewFile("doc.txt", "text")).FilesToSignAndTimestamp[0];
      Assert.Equal(Path.Combine(target, "doc(1).sig"), file.GetSignaturePath());
      Assert.Equal(Path.Combine(target, "doc_TIMESTAMP.p7s"), file.GetTimestampPath());
      Assert.True(File.Exists(file.GetTimestampPath()));
    }

    [Fact]
    public void MissingCustomFolderFailsTheFile()
    {
      var s = new Settings { Paths = new FilePathsConfig { FileDestination = FileDestinationType.ChooseCustomDestination, CustomDestinationFolderPath = Path.Combine(dir, "none") } };
      MultipleSigning signing = Sign(pki.Valid, s, NewFile("doc.txt", "text"));
      Assert.False(signing.IsOverallOK);
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.StoreFileIOException, signing.FilesToSignAndTimestamp[0].SigningResult);
    }

    [Fact]
    public void CUZKSignsOneStatementOfTheFilesHashes()
    {
      string a = NewFile("a.txt", "first"), b = NewFile(Path.Combine("sub", "b.txt"), "second");
      var s = new Settings { CUZKFolder = dir, CUZKNumber = "123-45/2024", Timestamp = Tsa(false) };
      s.Paths.CUZKUseSourceFolderAsDestination = true;
      Assert.True(Sign(pki.Valid, s, a, b).IsOverallOK);

      string[] lines = File.ReadAllLines(Path.Combine(dir, "Overeni_UOZI.txt"));
      Assert.Equal("123-45/2024", lines[1]);
      Assert.Equal("Valid Signer", lines[3]);
      string hash = BitConverter.ToString(System.Security.Cryptography.SHA512.Create().ComputeHash(File.ReadAllBytes(b))).Replace("-", "");
      Assert.Equal(Path.Combine("sub", "b.txt") + ";" + hash, lines[6]);
      Assert.True(File.Exists(Path.Combine(dir, "Overeni_UOZI.txt.p7s")));
      Assert.True(File.Exists(Path.Combine(dir, "Overeni_UOZI.txt.p7s.tsr")));
    }

    [Fact]
    public void DetachedSignatureIsPairedByActiveCustomExtension()
    {
      var s = new Settings();
      s.Extensions.ExtensionForCreatingSignatures = ".sig";
      s.Extensions.CustomFilesExtensions = new[] { new FileExtensionConfig { FileExtension = ".sig", IsActive = true } };
      string doc = NewFile("doc.txt", "text"), sig = Path.Combine(dir, "doc.sig");
      Sign(pki.Valid, s, doc);

      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, Only(Verify(s, doc, sig)).VerificationResult);
      s.Extensions.CustomFilesExtensions[0].IsActive = false;
      Assert.Empty(Verify(s, doc, sig).FilesVerifications);
    }

    [Fact]
    public void TimeComesFromTheNtpServerOrTheLocalClock()
    {
      var s = new Settings { Time = new TimeConfig { TimeType = TimeType.NTP, NTPserverHostAddr = "127.0.0.1:" + pki.NtpPort } };
      Assert.Equal(TimeType.NTP, Sign(pki.Valid, s, NewFile("a.txt", "a")).TimeType);
      Assert.Equal(TimeType.NTP, Verify(s, Path.Combine(dir, "a.txt"), Path.Combine(dir, "a.p7s")).TimeType);

      // No NTP server there: the user is asked, and a no leaves the file unsigned.
      s.Time.NTPserverHostAddr = "127.0.0.1:" + pki.Server.Port;
      bool asked = false;
      var signing = new MultipleSigning("CN", "guid", "login", "test", false, false, null, null, false, new[] { NewFile("b.txt", "b") }, null,
        null, null, s.Time, new XmlSignatureConfig(), new ZfoSignatureConfig(), new ISDOCSignatureConfig(), new OOXMLSignatureConfig(),
        s.Common, s.Paths, s.File, new PDFSignatureConfig(), null, PDFConversionType.None, s.Extensions);
      signing.NTPTimeNotAvailable += (sender, e) => asked = true;
      Assert.False(signing.SignAndTimestamp());
      Assert.True(asked);
      Assert.False(File.Exists(Path.Combine(dir, "b.p7s")));

      s.Time.TimeType = TimeType.DEFAULT;
      Assert.Equal(TimeType.LocalMachine, Sign(pki.Valid, s, Path.Combine(dir, "b.txt")).TimeType);
    }
  }
}
