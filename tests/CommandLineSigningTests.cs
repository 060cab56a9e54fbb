using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DBLibrary;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Signs files from the command line as the program's exe does, on a prepared profile (ChildProgram): the console
  /// batch signing (-c) and the hidden signing of files given as arguments. The account signs with the valid signer of
  /// TestPki (the child sees its store) and time-stamps at the stand-in server.
  /// </summary>
  [Collection("Pki")]
  public class CommandLineSigningTests
  {
    const string Login = "jan", Password = "heslo123";
    readonly TestPki pki;
    readonly string dir, store;

    public CommandLineSigningTests(TestPki pki)
    {
      this.pki = pki;
      dir = Path.Combine(pki.Dir, Guid.NewGuid().ToString("N"));
      store = Path.Combine(pki.Dir, "config");
    }

    /// <summary>
    /// Stores the account in the profile's global config and its settings as its config_user.dat, where the program
    /// keeps them: the signer, the time-stamp authority, no proxy, no welcome prompt pending.
    /// </summary>
    void Account(bool autoLogin)
    {
      var user = new User { Login = Login, FullName = "Jan Novak", PasswordHash = Crypto.GetSHA1Hash(Password) };
      var global = new ConfigGlobal();
      global.Users.AddUser(user);
      if (autoLogin)
        global.Users.SetUsersAutoLogging(user);
      var config = new Config();
      config.Signature.SignerCertificate.CurrentCertThumbprint = pki.Valid;
      config.Signature.Timestamp = pki.Tsa();
      config.Connection.ConnectionType = ConnectionType.NoProxy;
      Save(Path.Combine(dir, "ProgramData", "Config", Paths.GlobalConfigFileName), global);
      Save(Path.Combine(dir, "home", ".local", "share", "MeldeVik", "Users", Login, "Config", Paths.UserConfigFileName),
        new ConfigUser { InitialConfigSavedByUser = true, Config = config });
    }

    static void Save<T>(string file, T config)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(file));
      using (FileStream fs = File.Create(file))
        new XmlSerializer(typeof(T)).Serialize(fs, config);
    }

    string[] NewFiles()
    {
      string folder = Directory.CreateDirectory(Path.Combine(dir, "in")).FullName;
      string[] files = { Path.Combine(folder, "a.txt"), Path.Combine(folder, "b.txt") };
      foreach (string file in files)
        File.WriteAllText(file, "text of " + Path.GetFileName(file));
      return files;
    }

    /// <summary>Each file verifies with its detached, time-stamped signature.</summary>
    void AssertSigned(string[] files)
    {
      MultipleVerification verification = pki.Verify(new TimeConfig(), new FileExtensionsConfig(), files.Concat(files.Select(f => Path.ChangeExtension(f, ".p7s"))).ToArray());
      Assert.Equal(files.Length, verification.FilesVerifications.Count);
      foreach (SigVerification v in verification.FilesVerifications.Select(f => f.GeneralVerifications.Single()))
      {
        Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, v.VerificationResult);
        Assert.Equal(GeneralVerification.VerificationResultEnum.Ok, v.TimestampsVerifications.Single().VerificationResult);
      }
    }

    [Fact]
    public void ConsoleSignsTheMatchingFilesAndRefusesAWrongPassword()
    {
      Account(false);
      string[] files = NewFiles();
      string[] args = { "-c", "-s", "-u", Login, "-p", "wrong", "-f", Path.Combine(dir, "in", "*.txt") };
      string output;
      Assert.Equal(3, ChildProgram.Run(dir, ChildProgram.Program, args, out output, store));
      Assert.False(File.Exists(Path.ChangeExtension(files[0], ".p7s")));

      args[5] = Password;
      Assert.True(ChildProgram.Run(dir, ChildProgram.Program, args, out output, store) == 0, output);
      AssertSigned(files);
      string log = Directory.GetFiles(Path.Combine(dir, "in"), "*.ok").OrderBy(f => f).Last();
      Assert.Equal(new[] { "a.txt: Podepsáno.", "b.txt: Podepsáno." }, File.ReadAllLines(log).OrderBy(line => line));

      args[7] = Path.Combine(dir, "missing", "*.txt");
      Assert.Equal(5, ChildProgram.Run(dir, ChildProgram.Program, args, out output, store));
    }

    [Fact]
    public void FilesGivenToTheExeAreSignedHiddenIntoTheSigningBook()
    {
      Account(true);
      string[] files = NewFiles();
      string host = ChildProgram.Host(dir, typeof(HiddenSigningDriver).GetMethod(nameof(HiddenSigningDriver.Drive)));
      string output;
      Assert.True(ChildProgram.Run(dir, host, files, out output, store) == 0, output);
      Assert.Contains("signing book: Valid Signer: a.txt b.txt\nsigning book today: 1\n", output);
      AssertSigned(files);
    }
  }

  /// <summary>
  /// In the child of the hidden signing test: runs the program's entry point, which takes the files from the command
  /// line, signs them and ends its message loop; then prints the logged-in account's signing book.
  /// </summary>
  public static class HiddenSigningDriver
  {
    public static void Drive()
    {
      typeof(SMainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
      foreach (MultipleSigning batch in DBOperations.SelectMultipleSigning(SMainForm._Instance._LoggedUser.UserGuid, null, null, null,
        default(XmlSignatureConfig), default(ZfoSignatureConfig), default(ISDOCSignatureConfig), default(OOXMLSignatureConfig), null, null, null,
        default(PDFSignatureConfig), null, default(PDFConversionType), default(FileExtensionsConfig)))
        Console.WriteLine("signing book: " + batch.SignerCN + ": " + string.Join(" ", batch.FilesToSignAndTimestamp.Select(f => f.OriginalFileName)));
      // The book's date filter ticked as a user would (from today to today), then the book reloaded as after a signing.
      var main = (SecurePack.MainForms.MainForm)SMainForm._Instance;
      var filter = (SecurePack.Controls.CheckEditor)StartupDriver.Field(main.signNavigatorPanel1, "chkUseCustomDateRange");
      filter.Value = true;
      StartupDriver.Call(main, "ReloadSignaturesGrid", new object[] { null });
      Console.WriteLine("signing book today: " + main.signPanel1._MultipleSigningData.Count);
      Console.Out.Flush();
      Environment.Exit(0);
    }
  }
}
