using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SecurePack;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using Xunit;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace SecurePack.Tests
{
  /// <summary>
  /// A test CA with three signers (valid, revoked in the CA's CRL, expired) in the per-user store of a
  /// temporary config folder, and the stand-in server as time-stamp authority, NTP server and (as
  /// the proxy) the CRL's location http://crl.example.com/testca.crl.
  /// </summary>
  public sealed class TestPki : IDisposable
  {
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "SecurePackPki" + Guid.NewGuid().ToString("N"));
    public readonly StandIn Server;
    public readonly int NtpPort;
    public readonly SBX509.TElX509Certificate[] CACerts;
    public readonly string Valid, Revoked, Expired;
    readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
    readonly X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

    public TestPki()
    {
      Directory.CreateDirectory(Dir);
      // Mono keeps the per-user store and its keys under XDG_CONFIG_HOME.
      Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
      var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
      NtpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
      udp.Close();
      Server = new StandIn("StandInServer.exe", "--ntp", NtpPort.ToString(), "--data", Path.Combine(Dir, "data"));
      WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Server.Port);
      // Keeps the library's CRL folder inside Dir, so it is removed in Dispose.
      CertValidation.CRLpath = Path.Combine(Dir, "crl");

      var keys = new RsaKeyPairGenerator();
      keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
      AsymmetricCipherKeyPair caKey = keys.GenerateKeyPair();
      var caName = new X509Name("CN=Test CA,O=SecurePack Tests,C=CZ");
      // The CA is self-signed with serial 1, valid from a day ago for a year; the signers get
      // serials 2, 3 and 4.
      BcCertificate ca = Issue(caName, caKey.Public, caName, caKey, 1, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(1), true);
      Valid = AddSigner("Valid Signer", 2, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(1), keys, ca, caKey);
      Revoked = AddSigner("Revoked Signer", 3, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddYears(1), keys, ca, caKey);
      Expired = AddSigner("Expired Signer", 4, DateTime.UtcNow.AddYears(-2), DateTime.UtcNow.AddDays(-1), keys, ca, caKey);

      var crl = new X509V2CrlGenerator();
      crl.SetIssuerDN(caName);
      crl.SetThisUpdate(DateTime.UtcNow.AddHours(-1));
      crl.SetNextUpdate(DateTime.UtcNow.AddDays(1));
      // Revokes serial 3, the Revoked signer, half an hour ago, so every signing in the tests
      // falls after the revocation.
      crl.AddCrlEntry(BigInteger.ValueOf(3), DateTime.UtcNow.AddMinutes(-30), CrlReason.KeyCompromise);
      string crlFile = Path.Combine(Dir, "data", "crl.example.com", "testca.crl");
      Directory.CreateDirectory(Path.GetDirectoryName(crlFile));
      File.WriteAllBytes(crlFile, crl.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caKey.Private)).GetEncoded());

      CACerts = new[] { Load(ca.GetEncoded()), Load(File.ReadAllBytes(Path.Combine(Dir, "data", "tsa", "ca.cer"))) };
    }

    static SBX509.TElX509Certificate Load(byte[] der)
    {
      var cert = new SBX509.TElX509Certificate();
      cert.LoadFromBuffer(der);
      return cert;
    }

    /// <summary>
    /// Both extensions are critical. A CA gets certificate and CRL signing; any other certificate
    /// gets digital signature and non-repudiation plus the CRL distribution point, and this also
    /// applies to TlsFront's certificate.
    /// </summary>
    internal static BcCertificate Issue(X509Name subject, AsymmetricKeyParameter key, X509Name issuer, AsymmetricCipherKeyPair issuerKey, long serial, DateTime from, DateTime to, bool ca)
    {
      var g = new X509V3CertificateGenerator();
      g.SetSerialNumber(BigInteger.ValueOf(serial));
      g.SetSubjectDN(subject);
      g.SetIssuerDN(issuer);
      g.SetNotBefore(from);
      g.SetNotAfter(to);
      g.SetPublicKey(key);
      g.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
      g.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(ca ? KeyUsage.KeyCertSign | KeyUsage.CrlSign : KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
      if (!ca)
        g.AddExtension(X509Extensions.CrlDistributionPoints, false, new CrlDistPoint(new[] { new DistributionPoint(new DistributionPointName(
          new GeneralNames(new GeneralName(GeneralName.UniformResourceIdentifier, "http://crl.example.com/testca.crl"))), null, null) }));
      return g.Generate(new Asn1SignatureFactory("SHA256WITHRSA", issuerKey.Private));
    }

    /// <summary>Puts a signer with its key into the user's "MY" store; returns its thumbprint.</summary>
    string AddSigner(string name, long serial, DateTime from, DateTime to, RsaKeyPairGenerator keys, BcCertificate ca, AsymmetricCipherKeyPair caKey)
    {
      AsymmetricCipherKeyPair key = keys.GenerateKeyPair();
      // The issuer is the CA's subject name, so the chain links by name to the CA certificate.
      BcCertificate cert = Issue(new X509Name("CN=" + name + ",C=CZ"), key.Public, ca.SubjectDN, caKey, serial, from, to, false);
      string file = Path.Combine(Dir, name);
      File.WriteAllBytes(file + ".pfx", Pfx(key, cert));
      File.WriteAllBytes(file + ".cer", cert.GetEncoded());
      // Mono's store keeps no key given to X509Store.Add: its certmgr imports both.
      CertMgr("-importKey -c -p test My \"" + file + ".pfx\"");
      CertMgr("-add -c My \"" + file + ".cer\"");
      string thumbprint = new X509Certificate2(cert.GetEncoded()).Thumbprint;
      // Mono's store drops a key whose RSA parameters are a byte short: such a signer is made again.
      store.Open(OpenFlags.ReadWrite);
      X509Certificate2Collection kept = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
      bool hasKey = kept.Count == 1 && kept[0].HasPrivateKey;
      if (!hasKey)
        store.RemoveRange(kept);
      store.Close();
      // A signer that lost its key is removed and issued again with a new key pair and the same
      // name and serial, until the store keeps the key.
      return hasKey ? thumbprint : AddSigner(name, serial, from, to, keys, ca, caKey);
    }

    /// <summary>The certificate with its key as a PKCS#12 file, password "test".</summary>
    internal static byte[] Pfx(AsymmetricCipherKeyPair key, BcCertificate cert)
    {
      // DER encoding is used when the PKCS#12 file is saved.
      var pfx = new Pkcs12StoreBuilder().SetUseDerEncoding(true).Build();
      pfx.SetKeyEntry("key", new AsymmetricKeyEntry(key.Private), new[] { new X509CertificateEntry(cert) });
      var bytes = new MemoryStream();
      pfx.Save(bytes, "test".ToCharArray(), new SecureRandom());
      return bytes.ToArray();
    }

    static void CertMgr(string arguments)
    {
      var info = new ProcessStartInfo("certmgr", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
      using (Process process = Process.Start(info))
      {
        // Reading all of the redirected output before WaitForExit keeps certmgr from blocking on a
        // full output pipe.
        process.StandardOutput.ReadToEnd();
        process.WaitForExit();
      }
    }

    /// <summary>The stand-in server as the settings' time-stamp authority.</summary>
    public TimestampConfig Tsa(bool external = false)
    {
      return new TimestampConfig { UseTimestamp = true, External = external, TimestampAuthorityServerURL = "http://127.0.0.1:" + Server.Port + "/", HashAlgorithm = HashAlgorithm.SHA256 };
    }

    /// <summary>Signs files as the signing wizard does: the signer's certificate from the user's store, the settings' configs, one MultipleSigning.</summary>
    public MultipleSigning Sign(string thumbprint, SigningSettings s, params string[] files)
    {
      // The same store certificate is passed in both forms the MultipleSigning constructor takes,
      // and its common name is used as the signer's name.
      SBX509.TElX509Certificate cert = CertUtils.GetTElX509StoreCertificate(CertSource.LocalStor, thumbprint, null, null);
      var signing = new MultipleSigning(cert.SubjectName.CommonName, "guid", "login", "test", false, false, s.CUZKFolder, s.CUZKNumber, s.Pdf.EncryptSignedPDF,
        files, null, cert, CertUtils.GetX509StoreCertificate(CertSource.LocalStor, thumbprint, null, null), s.Time,
        s.Xml, s.Zfo, s.Isdoc, s.Ooxml, s.Common, s.Paths, s.File, s.Pdf, s.Timestamp, PDFConversionType.None, s.Extensions);
      // SignAndTimestamp can return true while a file has failed, as
      // MissingCustomFolderFailsTheFile shows, so callers check IsOverallOK or the file's result.
      Assert.True(signing.SignAndTimestamp());
      return signing;
    }

    /// <summary>Verifies files against the CAs as the verification wizard does.</summary>
    public MultipleVerification Verify(TimeConfig time, FileExtensionsConfig extensions, params string[] files)
    {
      var verification = new MultipleVerification("guid", "login", "test", files, time, extensions);
      Assert.True(verification.Verify(CACerts));
      return verification;
    }

    public void Dispose()
    {
      WebRequest.DefaultWebProxy = oldProxy;
      Server.Dispose();
      // Removes the three signer certificates by thumbprint, then deletes Dir with its store
      // folder, CRLs and served data.
      store.Open(OpenFlags.ReadWrite);
      foreach (string thumbprint in new[] { Valid, Revoked, Expired })
        store.RemoveRange(store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false));
      store.Close();
      Directory.Delete(Dir, true);
    }
  }

  /// <summary>The signing settings a user picks; the defaults sign a detached PKCS#7 without time stamp.</summary>
  public class SigningSettings
  {
    /// <summary>
    /// Fields left null (Timestamp, Extensions, Xml, Zfo, Isdoc, Ooxml, Pdf, and the two strings)
    /// are passed to MultipleSigning as they are; a null Timestamp means no time stamp.
    /// </summary>
    public CommonSignatureConfig Common = new CommonSignatureConfig { HashAlgorithm = HashAlgorithm.SHA256 };
    public FileSignatureConfig File = new FileSignatureConfig { IsDetached = true, IncludeCertificates = true };
    public FilePathsConfig Paths = new FilePathsConfig { FileDestination = FileDestinationType.OVERRIDE_ORIGINAL };
    public TimestampConfig? Timestamp;
    public TimeConfig Time = new TimeConfig { TimeType = TimeType.DEFAULT };
    public FileExtensionsConfig Extensions;
    public XmlSignatureConfig Xml;
    public ZfoSignatureConfig Zfo;
    public ISDOCSignatureConfig Isdoc;
    public OOXMLSignatureConfig Ooxml;
    public PDFSignatureConfig Pdf;
    public string CUZKFolder, CUZKNumber;
  }

  /// <summary>Mono keeps the first store folder of the process, so every test of the PKI shares one.</summary>
  [CollectionDefinition("Pki")]
  public class PkiCollection : ICollectionFixture<TestPki>
  {
  }
}
