using System;
using System.IO;
using System.Linq;
using System.Net;
using SecurePackLibrary;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Reads a territory's qualified CAs from its EU trusted list as the QCA list update does, with the program's proxy
  /// setting pointing at the stand-in server, which serves the list at the location the pointer list names.
  /// </summary>
  [Collection("Pki")]
  public class TrustedListTests
  {
    readonly TestPki pki;

    public TrustedListTests(TestPki pki)
    {
      this.pki = pki;
    }

    [Fact]
    public void CzechListGivesItsCAAndAMissingListFails()
    {
      new ConnectionConfig { ConnectionType = ConnectionType.CustomProxy, CustomProxyURL = "http://127.0.0.1:" + pki.Server.Port }.Apply();
      string list = Path.Combine(pki.Dir, "data", "tsl.gov.cz", "publ", "TSL_CZ.xtsl");
      Directory.CreateDirectory(Path.GetDirectoryName(list));
      // A qualified CA whose service is granted, and one whose service is withdrawn.
      File.WriteAllText(list, "<tsl:TrustServiceStatusList xmlns:tsl=\"http://uri.etsi.org/02231/v2#\"><tsl:TrustServiceProviderList><tsl:TrustServiceProvider>"
        + "<tsl:TSPServices>" + Service(0, "granted") + Service(1, "withdrawn") + "</tsl:TSPServices>"
        + "</tsl:TrustServiceProvider></tsl:TrustServiceProviderList></tsl:TrustServiceStatusList>");
      try
      {
        Assert.Equal(pki.CACerts[0].GetCertThumbprint(), CertIQ.GetCACertificates(EUTerritoryCode.CZ).Single().GetCertThumbprint());
        Assert.Empty(CertIQ.GetCACertificates(EUTerritoryCode.CZ, "Other Organisation"));
        Assert.Throws<WebException>(() => CertIQ.GetCACertificates(EUTerritoryCode.SK));
      }
      finally
      {
        // Verification tests of the collection read the Czech list too.
        File.Delete(list);
      }
    }

    string Service(int ca, string status)
    {
      return "<tsl:TSPService><tsl:ServiceInformation><tsl:ServiceTypeIdentifier>http://uri.etsi.org/TrstSvc/Svctype/CA/QC</tsl:ServiceTypeIdentifier>"
        + "<tsl:ServiceDigitalIdentity><tsl:DigitalId><tsl:X509Certificate>" + Convert.ToBase64String(pki.CACerts[ca].CertificateBinary)
        + "</tsl:X509Certificate></tsl:DigitalId></tsl:ServiceDigitalIdentity>"
        + "<tsl:ServiceStatus>http://uri.etsi.org/TrstSvc/TrustedList/Svcstatus/" + status + "</tsl:ServiceStatus></tsl:ServiceInformation></tsl:TSPService>";
    }
  }
}
