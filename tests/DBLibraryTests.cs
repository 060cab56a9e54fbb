/*
 * Runs the program's database layer end to end against a new database for each test. The
 * constructor points the data directory at a temporary folder and creates the database there. It
 * then aims the database layer's file store and the cipher directories of signed files and saved
 * files at one shared store folder, so content that Store writes encrypted can be read back
 * through the entities' stream getters. Tests insert batches, certificates and requests through
 * DBOperations, read them back through its select methods, and compare fields, stored contents and
 * certificate thumbprints. Dispose removes the folder, database and store included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DBLibrary;
using Infragistics.Win.UltraWinGrid.WordWriter;
using Mono.Data.Sqlite;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SecurePack.Controls;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using Xunit;
using Crypto2 = AutorizovanaKonverze.Global.Utils.Crypto2;

namespace SecurePack.Tests
{
  /// <summary>
  /// The program's database (005) through DBOperations as the main window calls it; each test has a
  /// new database in a temporary data directory and a file store beside it.
  /// </summary>
  public class DBLibraryTests : IDisposable
  {
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder; the "N" format
    /// gives 32 hex digits with no hyphens, which is safe inside a file name.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "SecurePackDB" + Guid.NewGuid().ToString("N"));
    readonly string store;
    /// <summary>
    /// A fixed time with a 250 ms part, so the equality checks after reading back also cover
    /// sub-second precision, and later tests can add minutes or years to it.
    /// </summary>
    readonly DateTime time = new DateTime(2024, 3, 1, 10, 30, 15, 250);

    public DBLibraryTests()
    {
      store = Path.Combine(dir, "store");
      Directory.CreateDirectory(dir);
      // DataDirectory must be set before CreateDatabase runs; the upgrade test relies on the
      // database file, SecurePackDB.mdb, ending up directly in this folder.
      AppDomain.CurrentDomain.SetData("DataDirectory", dir);
      SecurePackDataSet.CreateDatabase();
      // All three of these paths are static and so shared by the whole process; they point at the
      // same folder so that a name returned by Store resolves for every reader of stored content.
      DBOperations.FileStoreDirectoryName = store;
      FileToSignAndTimestamp.CipherDirectoryPath = store;
      SavedFile.CipherDirectoryPath = store;
    }

    public void Dispose()
    {
      // The recursive delete removes the database file and the file store together.
      Directory.Delete(dir, true);
    }

    /// <summary>Puts text into the file store encrypted, as the program keeps files there; returns its name.</summary>
    string Store(string text)
    {
      // A fresh GUID as the file name, so the same text stored twice (a.txt appears in two
      // batches) gets two separate store entries.
      string name = Guid.NewGuid().ToString();
      using (var plain = new MemoryStream(Encoding.UTF8.GetBytes(text)))
      using (var cipher = File.Create(Path.Combine(store, name)))
        Crypto2.EncryptAndWriteToStreamOneOff(plain, cipher);
      return name;
    }

    static string Read(Stream stream)
    {
      using (var reader = new StreamReader(stream))
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Builds a file record whose two stored contents are both the file name itself and whose
    /// signature content is "signature of " plus the name. With timestamped set it also gets a .tsr
    /// name, stored time stamp content and result Ok; without it, the time stamp name and content
    /// are null and the result is None.
    /// </summary>
    FileToSignAndTimestamp SignedFile(string name, bool timestamped)
    {
      return new FileToSignAndTimestamp(name, name, Store(name), Store(name), name + ".p7s", Store("signature of " + name),
        timestamped ? name + ".tsr" : null, timestamped ? Store("time stamp of " + name) : null, false, null, false, false, false, null,
        FileToSignAndTimestamp.SigningResultEnum.Ok, timestamped ? FileToSignAndTimestamp.TimestampingResultEnum.Ok : FileToSignAndTimestamp.TimestampingResultEnum.None,
        null, null, null, null, default(XmlSignatureConfig), default(ZfoSignatureConfig), default(ISDOCSignatureConfig), default(OOXMLSignatureConfig),
        null, default(PDFSignatureConfig), null, default(PDFConversionType), default(FileExtensionsConfig));
    }

    /// <summary>
    /// Inserts one batch for the user "user-guid" at the fixed time; encrypt and CUZKNumber are the
    /// two columns the upgrade test removes and restores.
    /// </summary>
    void InsertSigning(string description, bool encrypt, string CUZKNumber, params FileToSignAndTimestamp[] files)
    {
      DBOperations.InsertMultipleSigning(new MultipleSigning("Signer", "user-guid", "user", time, description, false, false, null, CUZKNumber, encrypt,
        TimeType.DEFAULT, files, null, null, null, default(XmlSignatureConfig), default(ZfoSignatureConfig), default(ISDOCSignatureConfig),
        default(OOXMLSignatureConfig), null, null, null, null, null, default(PDFConversionType), default(FileExtensionsConfig)));
    }

    /// <summary>
    /// Only the user GUID filters the batches; every config is null or default, as the reader needs
    /// none of them to rebuild the rows.
    /// </summary>
    static MultipleSigning[] SelectSigning(string userGuid)
    {
      return DBOperations.SelectMultipleSigning(userGuid, null, null, null, default(XmlSignatureConfig), default(ZfoSignatureConfig),
        default(ISDOCSignatureConfig), default(OOXMLSignatureConfig), null, null, null, default(PDFSignatureConfig), null,
        default(PDFConversionType), default(FileExtensionsConfig));
    }

    /// <summary>
    /// Returns a self-signed certificate, with issuer equal to subject and serial number 1, valid
    /// from one day back to one year ahead. Each call makes a new random 256-bit EC key, so two
    /// certificates from this helper always differ in thumbprint. The BouncyCastle certificate is
    /// DER-encoded and loaded into the certificate type the database methods take.
    /// </summary>
    static SBX509.TElX509Certificate NewCert(string commonName)
    {
      var keys = new ECKeyPairGenerator();
      keys.Init(new KeyGenerationParameters(new SecureRandom(), 256));
      AsymmetricCipherKeyPair key = keys.GenerateKeyPair();
      var g = new X509V3CertificateGenerator();
      g.SetSerialNumber(BigInteger.One);
      g.SetIssuerDN(new X509Name("CN=" + commonName));
      g.SetSubjectDN(new X509Name("CN=" + commonName));
      g.SetNotBefore(DateTime.UtcNow.AddDays(-1));
      g.SetNotAfter(DateTime.UtcNow.AddYears(1));
      g.SetPublicKey(key.Public);
      var cert = new SBX509.TElX509Certificate();
      cert.LoadFromBuffer(g.Generate(new Asn1SignatureFactory("SHA256WITHECDSA", key.Private)).GetEncoded());
      return cert;
    }

    [Fact]
    public void SigningBatchIsReadBackWithItsFilesAndSignatures()
    {
      // The first batch is encrypted, has a CUZK number and holds two files with only the first
      // timestamped; the second has a null number and reuses the name a.txt.
      InsertSigning("first", true, "CUZK-7", SignedFile("a.txt", true), SignedFile("b.txt", false));
      InsertSigning("second", false, null, SignedFile("a.txt", false));

      MultipleSigning[] batches = SelectSigning("user-guid");
      // Batches come back for this user in the order they were inserted.
      Assert.Equal(new[] { "first", "second" }, batches.Select(batch => batch.Description));
      Assert.Equal(time, batches[0].SigningTime);
      Assert.Equal("Signer", batches[0].SignerCN);
      Assert.True(batches[0].Encrypt);
      Assert.Equal("CUZK-7", batches[0].CUZKNumber);
      // A null CUZK number is read back as an empty string, not as null.
      Assert.Equal("", batches[1].CUZKNumber);
      Assert.Equal(new[] { "a.txt", "b.txt" }, batches[0].FilesToSignAndTimestamp.Select(f => f.OriginalFileName));
      // Files keep their insertion order inside a batch.
      FileToSignAndTimestamp a = batches[0].FilesToSignAndTimestamp[0], b = batches[0].FilesToSignAndTimestamp[1];
      Assert.Equal("a.txt", Read(a.GetOriginalFileStream()));
      Assert.Equal("signature of a.txt", Read(a.GetSignatureStream()));
      Assert.Equal("time stamp of a.txt", Read(a.GetTimestampStream()));
      Assert.Equal(FileToSignAndTimestamp.TimestampingResultEnum.Ok, a.TimestampingResult);
      Assert.Equal("signature of b.txt", Read(b.GetSignatureStream()));
      // A file inserted without a time stamp still has a null time stamp name after reading back.
      Assert.Null(b.TimestampFileName);
      Assert.Single(batches[1].FilesToSignAndTimestamp);
      // A GUID with no rows yields an empty array rather than null.
      Assert.Empty(SelectSigning("other-guid"));
    }

    [Fact]
    public void VerificationBatchIsReadBackWithSignaturesCertificatesAndInnerTimeStamps()
    {
      // The two certificates differ in key and so in thumbprint, which lets the checks below tell
      // the signer's validation apart from the TSA's.
      SBX509.TElX509Certificate signer = NewCert("Signer"), tsa = NewCert("TSA");
      // The nested time stamp has a null next verification time, an empty list of signing
      // validations and the TSA certificate as its signer validation; each of these is checked
      // again after reading back.
      var timestamp = new TmsVerification(true, null, null, time.AddMinutes(1), false, GeneralVerification.VerificationResultEnum.Ok, null,
        new List<CertValidation>(), new CertValidation(tsa, true));
      // The signature is detached, its result is NotAllCertificatesAreValid, its next verification
      // is one year after the fixed time, and it carries one signer validation and the time stamp
      // above.
      var signature = new SigVerification(true, Store("signature"), "doc.pdf.p7s", time, true, GeneralVerification.VerificationResultEnum.NotAllCertificatesAreValid,
        time.AddYears(1), new List<CertValidation> { new CertValidation(signer, true) }, new[] { timestamp });
      var file = new FileVerification(Store("document"), "doc.pdf", new List<GeneralVerification> { signature }, default(FileExtensionsConfig));
      // Besides the verified file, the batch holds one unpaired saved file whose content is
      // "extra".
      DBOperations.InsertMultipleVerification(new MultipleVerification("user-guid", "user", "checked", time, TimeType.DEFAULT, null,
        new List<FileVerification> { file }, new List<SavedFile> { new SavedFile(Store("extra"), "extra.txt") }));

      // With a single batch inserted, the last one for this user is that batch.
      MultipleVerification read = DBOperations.GetLastMultipleVerification("user-guid", null, default(FileExtensionsConfig));
      Assert.Equal("checked", read.Description);
      Assert.Equal(time, read.VerificationTime);
      Assert.Equal("extra", Read(read.UnpairedFiles.Single().GetFileStream()));
      FileVerification readFile = read.FilesVerifications.Single();
      Assert.Equal("document", Read(readFile.GetFileStream()));
      // The general verification comes back as its concrete SigVerification type, so the cast does
      // not throw.
      var readSignature = (SigVerification)readFile.GeneralVerifications.Single();
      Assert.Equal("signature", Read(readSignature.GetFileStream()));
      Assert.True(readSignature.Detached);
      Assert.Equal(GeneralVerification.VerificationResultEnum.NotAllCertificatesAreValid, readSignature.VerificationResult);
      Assert.Equal(time.AddYears(1), readSignature.NextVerificationTime);
      CertValidation readSigner = readSignature.SigningCertValidations.Single();
      // Certificates are compared by thumbprint, because the read-back validation holds the
      // thumbprint.
      Assert.Equal(signer.GetCertThumbprint(), readSigner.CertThumbprint);
      Assert.True(readSigner.IsSignerCert);
      TmsVerification readTimestamp = readSignature.TimestampsVerifications.Single();
      Assert.Equal(time.AddMinutes(1), readTimestamp.VerifiedCreationTime);
      Assert.Null(readTimestamp.NextVerificationTime);
      Assert.Equal(tsa.GetCertThumbprint(), readTimestamp.SignerCertValidation.CertThumbprint);
      Assert.Empty(readTimestamp.SigningCertValidations);
    }

    [Fact]
    public void CustomCACertsAreAddedListedAndRemovedPerUser()
    {
      SBX509.TElX509Certificate ca = NewCert("Custom CA");
      // Adding returns true for a new certificate and false for the same certificate added again
      // under the same user and flag.
      Assert.True(DBOperations.AddCACert("alice", false, ca));
      Assert.False(DBOperations.AddCACert("alice", false, ca));
      // The same certificate is still new for another user, so lists are kept per user.
      Assert.True(DBOperations.AddCACert("bob", false, ca));
      Assert.Equal(ca.GetCertThumbprint(), DBOperations.SelectCACerts("alice", false).Single().GetCertThumbprint());
      // The boolean selects a separate list; the certificate was added with false, so the true
      // list stays empty.
      Assert.Empty(DBOperations.SelectCACerts("alice", true));

      // Removing returns true once and false when nothing is left to remove, and it leaves the
      // other user's copy in place.
      Assert.True(DBOperations.RemoveCACert("alice", ca, false));
      Assert.False(DBOperations.RemoveCACert("alice", ca, false));
      Assert.Empty(DBOperations.SelectCACerts("alice", false));
      Assert.Single(DBOperations.SelectCACerts("bob", false));
    }

    [Fact]
    public void CertificateRequestIsListedForItsUser()
    {
      DBOperations.InsertCertificateRequest("user-guid", time, "1234567");
      // Single fails unless exactly one request is listed, and it must keep its time and number.
      DBOperations.RequestInfo request = DBOperations.SelectCertificateRequests("user-guid").Single();
      Assert.Equal(time, request.Date);
      Assert.Equal("1234567", request.RequestNumber);
      Assert.Empty(DBOperations.SelectCertificateRequests("other-guid"));
    }

    [Fact]
    public void UpdateDatabaseAddsTheColumnsAnOlderDatabaseLacks()
    {
      // A row is inserted before the columns are dropped, so the upgrade must keep existing data.
      InsertSigning("before the upgrade", true, "CUZK-7", SignedFile("a.txt", false));
      // The database file is opened directly with SQLite, bypassing DBOperations, to give it the
      // shape of an older database without the Encrypt and CUZKNumber columns.
      using (var conn = new SqliteConnection("Data Source=" + Path.Combine(dir, "SecurePackDB.mdb")))
      {
        conn.Open();
        new SqliteCommand("ALTER TABLE MultipleSigning DROP COLUMN Encrypt; ALTER TABLE MultipleSigning DROP COLUMN CUZKNumber", conn).ExecuteNonQuery();
      }

      // Called twice: the second call must not fail on columns that the first call already added
      // back.
      DBOperations.UpdateDatabase();
      DBOperations.UpdateDatabase();
      InsertSigning("after the upgrade", true, "CUZK-8", SignedFile("b.txt", false));

      MultipleSigning[] batches = SelectSigning("user-guid");
      // The old row gets false and an empty string in the restored columns, while a row inserted
      // after the upgrade keeps both values.
      Assert.False(batches[0].Encrypt);
      Assert.Equal("", batches[0].CUZKNumber);
      Assert.True(batches[1].Encrypt);
      Assert.Equal("CUZK-8", batches[1].CUZKNumber);
    }

    /// <summary>006's UltraGridWordWriter exports the signing book's grid, bound to the batches read back, to a .docx.</summary>
    [Fact]
    public void SigningBookGridIsExportedToWordWithItsCaptionsAndRows()
    {
      // The description has non-ASCII letters, so the export is also checked to keep them intact.
      InsertSigning("Smlouvy za březen", false, "ZPMZ-42", SignedFile("a.pdf", false));
      InsertSigning("Faktury", false, null, SignedFile("b.pdf", false));
      var book = new SignedFilesOverviewGrid();
      book._Data = SelectSigning("user-guid").ToList();
      string docx = Path.Combine(dir, "book.docx");
      new UltraGridWordWriter().Export(book.Grid, docx);

      string[] texts;
      // A .docx is a zip archive whose body is word/document.xml; every text run's text sits in a
      // "t" element, found here by local name so the namespace does not matter.
      using (ZipArchive zip = ZipFile.OpenRead(docx))
      using (Stream xml = zip.GetEntry("word/document.xml").Open())
        texts = XDocument.Load(xml).Descendants().Where(e => e.Name.LocalName == "t").Select(e => e.Value).ToArray();
      // Contains on the array needs a whole "t" element equal to each string: the column captions,
      // both descriptions, the CUZK number, and the signing time formatted day first to the
      // second, without the 250 ms.
      foreach (string text in new[] { "Datum podpisové akce", "Podepisovatel (CN)", "Popis podpisové akce", "Konverze PDF", "ev. č. ZPMZ",
        "Smlouvy za březen", "Faktury", "01.03.2024 10:30:15", "ZPMZ-42" })
        Assert.Contains(text, texts);
      // The signer's name appears once per row, and both batches share the same signer.
      Assert.Equal(2, texts.Count(t => t == "Signer"));
    }
  }
}
