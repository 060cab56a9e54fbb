using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Security;
using SecurePack;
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
    /// <summary>
    /// One fixture serves the whole collection, while xUnit creates a new SigningTests instance for
    /// each test, so dir is set again every time.
    /// </summary>
    readonly TestPki pki;
    readonly string dir;

    public SigningTests(TestPki pki)
    {
      this.pki = pki;
      // Each test gets a fresh subfolder of the fixture folder, so fixed names such as doc.p7s
      // never meet a file left by another test; the folder is deleted when the fixture's Dir is
      // deleted.
      dir = Path.Combine(pki.Dir, Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
    }

    /// <summary>
    /// Creates any missing parent folders first, so a name such as sub/b.txt works, and returns the
    /// full path that Sign expects.
    /// </summary>
    string NewFile(string name, string text)
    {
      string path = Path.Combine(dir, name);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllText(path, text);
      return path;
    }

    /// <summary>
    /// Verifies with the signing settings' Time and Extensions, so a custom signature extension
    /// such as .sig is also known when signatures are paired with their files.
    /// </summary>
    MultipleVerification Verify(SigningSettings s, params string[] files)
    {
      return pki.Verify(s.Time, s.Extensions, files);
    }

    /// <summary>
    /// Both Single calls throw unless there is exactly one file verification and exactly one
    /// SigVerification in it, so any extra or missing result fails the test.
    /// </summary>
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
      var s = new SigningSettings { Timestamp = timestamp ? pki.Tsa() : (TimestampConfig?)null };
      s.File.IsDetached = detached;
      string doc = NewFile("doc.txt", "text to sign");
      MultipleSigning signing = pki.Sign(pki.Valid, s, doc);
      Assert.True(signing.IsOverallOK, signing.FilesToSignAndTimestamp[0].SigningResultMsg);
      // The test expects the signature as doc.p7s next to doc.txt in both cases, because the
      // default destination is OVERRIDE_ORIGINAL.
      string p7s = Path.Combine(dir, "doc.p7s");

      // A detached signature can only be verified together with its data file, while an enveloping
      // one carries the content, so the .p7s is passed alone.
      GeneralVerification v = Only(detached ? Verify(s, doc, p7s) : Verify(s, p7s));
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, v.VerificationResult);
      TmsVerification[] stamps = ((SigVerification)v).TimestampsVerifications;
      // TimestampsVerifications is null for an unstamped signature; a stamped one must have
      // exactly one entry, and that entry must be Ok.
      Assert.Equal(timestamp, stamps != null);
      if (timestamp)
        Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, stamps.Single().VerificationResult);
    }

    [Fact]
    public void TimestampServerMustBeIssuedForItsHost()
    {
      var s = new SigningSettings();
      IWebProxy proxy = WebRequest.DefaultWebProxy;
      WebRequest.DefaultWebProxy = null;
      try
      {
        // Both fronts listen on localhost, but only the first certificate is issued for that name,
        // so signing must succeed for localhost and fail for tsa.example.com.
        foreach (string host in new[] { "localhost", "tsa.example.com" })
          using (var tls = new TlsFront(host, pki.Server.Port))
          {
            TimestampConfig tsa = pki.Tsa();
            // The URL always uses localhost and this front's port, so only the certificate's name
            // differs between the two runs.
            tsa.TimestampAuthorityServerURL = "https://localhost:" + tls.Port + "/";
            s.Timestamp = tsa;
            Assert.Equal(host == "localhost", pki.Sign(pki.Valid, s, NewFile(host + ".txt", "text")).IsOverallOK);
          }
      }
      finally
      {
        WebRequest.DefaultWebProxy = proxy;
      }
    }

    /// <summary>
    /// HTTPS in front of the stand-in server: a certificate issued to host, trusted while it runs, and each connection
    /// relayed to the server.
    /// </summary>
    sealed class TlsFront : IDisposable
    {
      /// <summary>
      /// Port 0 lets the system choose a free port; Port reads that choice from the started
      /// listener.
      /// </summary>
      readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      /// <summary>
      /// The CurrentUser Root store makes the self-signed certificate trusted for the TLS
      /// handshake, for as long as the front runs.
      /// </summary>
      readonly X509Store trust = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
      readonly X509Certificate2 cert;
      public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

      public TlsFront(string host, int serverPort)
      {
        var keys = new RsaKeyPairGenerator();
        keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
        AsymmetricCipherKeyPair key = keys.GenerateKeyPair();
        var name = new X509Name("CN=" + host);
        // Self-signed: the subject and issuer names are the same and the certificate is signed
        // with its own key, valid from a day ago to a day ahead. The PKCS#12 round trip with the
        // password "test" gives X509Certificate2 the private key that AuthenticateAsServer needs.
        cert = new X509Certificate2(TestPki.Pfx(key, TestPki.Issue(name, key.Public, name, key, 1, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(1), false)), "test", X509KeyStorageFlags.Exportable);
        trust.Open(OpenFlags.ReadWrite);
        // Only the public certificate, rebuilt from RawData, is added to the trust store; Dispose
        // removes the same bytes again.
        trust.Add(new X509Certificate2(cert.RawData));
        listener.Start();
        // A background thread accepts connections, so a thread still waiting in the accept call
        // does not keep the process alive; each client is then served on its own task.
        new Thread(() =>
        {
          try
          {
            while (true)
            {
              // After Dispose stops the listener, this call throws a SocketException, which ends
              // the loop quietly.
              TcpClient client = listener.AcceptTcpClient();
              Task.Run(() =>
              {
                using (client)
                using (var ssl = new SslStream(client.GetStream()))
                using (var server = new TcpClient("127.0.0.1", serverPort))
                {
                  ssl.AuthenticateAsServer(cert);
                  // When either direction finishes, the using blocks close the TLS stream, the
                  // client and the server connection together.
                  Task.WaitAny(ssl.CopyToAsync(server.GetStream()), server.GetStream().CopyToAsync(ssl));
                }
              });
            }
          }
          catch (SocketException)
          {
          }
        }) { IsBackground = true }.Start();
      }

      public void Dispose()
      {
        // Stopping the listener ends the accept thread, and removing the certificate makes the
        // host untrusted again.
        listener.Stop();
        trust.Remove(new X509Certificate2(cert.RawData));
        trust.Close();
      }
    }

    /// <summary>
    /// Appending text after signing changes the file's hash, so no verification may be Ok, and
    /// doc.txt is expected among the files left unpaired.
    /// </summary>
    [Fact]
    public void ChangedFileIsNotOk()
    {
      var s = new SigningSettings();
      string doc = NewFile("doc.txt", "text to sign");
      pki.Sign(pki.Valid, s, doc);
      File.AppendAllText(doc, " changed");

      MultipleVerification v = Verify(s, doc, Path.Combine(dir, "doc.p7s"));
      Assert.DoesNotContain(v.FilesVerifications.SelectMany(f => f.GeneralVerifications), g => g.VerificationResult == GeneralVerification.VerificationResultEnum.Ok);
      Assert.Contains(v.UnpairedFiles, f => f.FileName == "doc.txt");
    }

    [Fact]
    public void RevokedSignerIsReported()
    {
      // An enveloping signature with the certificates included lets the verifier build the chain
      // from the .p7s alone.
      var s = new SigningSettings { File = new FileSignatureConfig { IsDetached = false, IncludeCertificates = true } };
      pki.Sign(pki.Revoked, s, NewFile("doc.txt", "text"));

      GeneralVerification v = Only(Verify(s, Path.Combine(dir, "doc.p7s")));
      Assert.Equal(GeneralVerification.VerificationResultEnum.NotAllCertificatesAreValid, v.VerificationResult);
      // The CA's CRL, fetched through the proxy, lists serial 3, which is the Revoked signer, so
      // isNotRevoked is false.
      Assert.False(v.SigningCertValidations[0].CRLinfo.Value.isNotRevoked);
    }

    [Fact]
    public void ExpiredSignerIsReported()
    {
      var s = new SigningSettings { File = new FileSignatureConfig { IsDetached = false, IncludeCertificates = true } };
      pki.Sign(pki.Expired, s, NewFile("doc.txt", "text"));

      GeneralVerification v = Only(Verify(s, Path.Combine(dir, "doc.p7s")));
      Assert.Equal(GeneralVerification.VerificationResultEnum.NotAllCertificatesAreValid, v.VerificationResult);
      // The Expired signer was valid from two years ago until yesterday, so the time check fails
      // at the time of verification.
      Assert.False(v.SigningCertValidations[0].IsTimeValid);
    }

    [Fact]
    public void SignatureGoesToTheCustomFolderUnderTheChosenExtension()
    {
      // The output folder already holds doc.sig, so the signature takes the next free name,
      // doc(1).sig. The external time stamp goes into its own file, doc_TIMESTAMP.p7s, which keeps
      // .p7s even though .sig was chosen for signatures.
      string target = Path.Combine(dir, "out");
      Directory.CreateDirectory(target);
      var s = new SigningSettings { Timestamp = pki.Tsa(true) };
      s.Paths = new FilePathsConfig { FileDestination = FileDestinationType.USE_CUSTOM_DESTINATION, CustomDestinationFolderPath = target };
      s.Extensions.ExtensionForCreatingSignatures = ".sig";
      File.WriteAllText(Path.Combine(target, "doc.sig"), "taken");

      FileToSignAndTimestamp file = pki.Sign(pki.Valid, s, NewFile("doc.txt", "text")).FilesToSignAndTimestamp[0];
      Assert.Equal(Path.Combine(target, "doc(1).sig"), file.GetSignaturePath());
      Assert.Equal(Path.Combine(target, "doc_TIMESTAMP.p7s"), file.GetTimestampPath());
      Assert.True(File.Exists(file.GetTimestampPath()));
    }

    [Fact]
    public void MissingCustomFolderFailsTheFile()
    {
      // A custom destination that does not exist fails the file with StoreFileIOException, both
      // without a time stamp and with an external one.
      var s = new SigningSettings { Paths = new FilePathsConfig { FileDestination = FileDestinationType.ChooseCustomDestination, CustomDestinationFolderPath = Path.Combine(dir, "none") } };
      MultipleSigning signing = pki.Sign(pki.Valid, s, NewFile("doc.txt", "text"));
      Assert.False(signing.IsOverallOK);
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.StoreFileIOException, signing.FilesToSignAndTimestamp[0].SigningResult);

      s.Timestamp = pki.Tsa(true);
      signing = pki.Sign(pki.Valid, s, NewFile("stamped.txt", "text"));
      Assert.False(signing.IsOverallOK);
      Assert.Equal(FileToSignAndTimestamp.SigningResultEnum.StoreFileIOException, signing.FilesToSignAndTimestamp[0].SigningResult);
    }

    [Fact]
    public void CUZKSignsOneStatementOfTheFilesHashes()
    {
      // b.txt lies in a subfolder, so the statement must list it by its path relative to the
      // folder.
      string a = NewFile("a.txt", "first"), b = NewFile(Path.Combine("sub", "b.txt"), "second");
      var s = new SigningSettings { CUZKFolder = dir, CUZKNumber = "123-45/2024", Timestamp = pki.Tsa() };
      s.Paths.CUZKUseSourceFolderAsDestination = true;
      Assert.True(pki.Sign(pki.Valid, s, a, b).IsOverallOK);

      string[] lines = File.ReadAllLines(Path.Combine(dir, "Overeni_UOZI.txt"));
      Assert.Equal("123-45/2024", lines[1]);
      Assert.Equal("Valid Signer", lines[3]);
      string hash = BitConverter.ToString(System.Security.Cryptography.SHA512.Create().ComputeHash(File.ReadAllBytes(b))).Replace("-", "");
      Assert.Equal(Path.Combine("sub", "b.txt") + ";" + hash, lines[6]);
      // The statement is signed as an enveloping .p7s, and that signature's time-stamp response is
      // stored beside it as .tsr.
      Assert.True(File.Exists(Path.Combine(dir, "Overeni_UOZI.txt.p7s")));
      Assert.True(File.Exists(Path.Combine(dir, "Overeni_UOZI.txt.p7s.tsr")));
    }

    [Fact]
    public void DetachedSignatureIsPairedByActiveCustomExtension()
    {
      var s = new SigningSettings();
      s.Extensions.ExtensionForCreatingSignatures = ".sig";
      s.Extensions.CustomFilesExtensions = new[] { new FileExtensionConfig { FileExtension = ".sig", IsActive = true } };
      string doc = NewFile("doc.txt", "text"), sig = Path.Combine(dir, "doc.sig");
      pki.Sign(pki.Valid, s, doc);

      // While the custom .sig extension is active, doc.sig pairs with doc.txt; once it is
      // inactive, the .sig file is not recognised and nothing is verified.
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, Only(Verify(s, doc, sig)).VerificationResult);
      s.Extensions.CustomFilesExtensions[0].IsActive = false;
      Assert.Empty(Verify(s, doc, sig).FilesVerifications);
    }

    [Fact]
    public void TimeComesFromTheNtpServerOrTheLocalClock()
    {
      var s = new SigningSettings { Time = new TimeConfig { TimeType = TimeType.NTP, NTPserverHostAddr = "127.0.0.1:" + pki.NtpPort } };
      Assert.Equal(TimeType.NTP, pki.Sign(pki.Valid, s, NewFile("a.txt", "a")).TimeType);
      Assert.Equal(TimeType.NTP, Verify(s, Path.Combine(dir, "a.txt"), Path.Combine(dir, "a.p7s")).TimeType);

      // No NTP server there: the user is asked, and a no leaves the file unsigned.
      s.Time.NTPserverHostAddr = "127.0.0.1:" + pki.Server.Port;
      bool asked = false;
      // Built here rather than through pki.Sign, because Sign asserts success and this signing
      // must fail.
      var signing = new MultipleSigning("CN", "guid", "login", "test", false, false, null, null, false, new[] { NewFile("b.txt", "b") }, null,
        null, null, s.Time, new XmlSignatureConfig(), new ZfoSignatureConfig(), new ISDOCSignatureConfig(), new OOXMLSignatureConfig(),
        s.Common, s.Paths, s.File, new PDFSignatureConfig(), null, PDFConversionType.None, s.Extensions);
      // The handler only records that it was called and leaves the answer unchanged, which counts
      // as a refusal.
      signing.NTPTimeNotAvailable += (sender, e) => asked = true;
      Assert.False(signing.SignAndTimestamp());
      Assert.True(asked);
      Assert.False(File.Exists(Path.Combine(dir, "b.p7s")));

      // A yes goes on with the local clock.
      var verification = new MultipleVerification("guid", "login", "test", new[] { Path.Combine(dir, "a.txt"), Path.Combine(dir, "a.p7s") }, s.Time, s.Extensions);
      // Answering true accepts the local clock, so verification carries on with
      // TimeType.LocalMachine and a time from within the last minute.
      verification.NTPTimeNotAvailable += (sender, e) => e.Answer = true;
      Assert.True(verification.Verify(pki.CACerts));
      Assert.Equal(TimeType.LocalMachine, verification.TimeType);
      Assert.InRange(verification.VerificationTime, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
      Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, Only(verification).VerificationResult);

      // DEFAULT uses the local clock without asking, so b.txt can now be signed.
      s.Time.TimeType = TimeType.DEFAULT;
      Assert.Equal(TimeType.LocalMachine, pki.Sign(pki.Valid, s, Path.Combine(dir, "b.txt")).TimeType);
    }
  }
}
