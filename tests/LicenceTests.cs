using System;
using System.IO;
using System.Xml.Linq;
using SecurePackLibrary.Authorisation;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// The licence and the update check on a prepared profile (ChildProgram): a licence file where the program looks for
  /// it, and the update information on the stand-in server at the address of the config's UpdateInfoUrl.
  /// </summary>
  [Collection("Pki")]
  public class LicenceTests
  {
    readonly TestPki pki;

    public LicenceTests(TestPki pki)
    {
      this.pki = pki;
    }

    [Fact]
    public void NewerVersionIsFoundButTheUnverifiedLicenceAllowsNoUpdate()
    {
      string dir = Path.Combine(pki.Dir, Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Path.Combine(dir, "ProgramData", "Licence"));
      File.WriteAllText(Path.Combine(dir, "ProgramData", "Licence", "licence.lic"), "licence without the vendor's signature");
      string next = new System.Version(Version.thisVersion.Major, Version.thisVersion.Minor, Version.thisVersion.Build + 1, 0).ToString();
      Directory.CreateDirectory(Path.Combine(pki.Dir, "data", "update"));
      File.WriteAllText(Path.Combine(pki.Dir, "data", "update", "version.xml"),
        "<Version><CurrentVersion>" + next + "</CurrentVersion><Date>2026-12-01</Date><Note>Opravy</Note><Link>http://127.0.0.1/setup.exe</Link></Version>");

      string host = ChildProgram.Host(dir, typeof(LicenceDriver).GetMethod(nameof(LicenceDriver.Drive)));
      XDocument config = XDocument.Load(host + ".config");
      config.Root.Add(new XElement("appSettings", new XElement("add", new XAttribute("key", "UpdateInfoUrl"),
        new XAttribute("value", "http://127.0.0.1:" + pki.Server.Port + "/update/version.xml"))));
      config.Save(host + ".config");
      string output;
      Assert.True(ChildProgram.Run(dir, host, new string[0], out output) == 0, output);
      Assert.Contains("licence: /usr/share/MeldeVik/Licence/licence.lic valid: False\nnewer: True " + next + " 2026-12-01 update allowed: False\n", output);
    }
  }

  /// <summary>
  /// In the child of LicenceTests: loads the licence as the start does, checks for a newer version and prints whether
  /// the licence allows it (as the update dialog decides).
  /// </summary>
  public static class LicenceDriver
  {
    public static void Drive()
    {
      Licence.Load(true);
      Console.WriteLine("licence: " + Licence.loadedLicence.fileName + " valid: " + Licence.loadedLicence.isValid);
      Version version;
      Exception ex;
      bool newer = Version.IsThereNewVersion(out version, out ex);
      Console.WriteLine("newer: " + newer + " " + version.CurrentVersion + " " + version.Date + " update allowed: "
        + !(Licence.loadedLicence.expirationDate != null && Licence.loadedLicence.expirationDate < DateTime.Parse(version.Date)));
    }
  }
}
