/*
 * Defines the user's settings tree, with defaults set in field initializers so that a newly built
 * Config can be used at once. SignatureConfig and SignerCertConfig are structs, so copying one
 * copies its fields, but UsedCertThumbprints remains one list shared by reference.
 * ConnectionConfig.Apply is the only behaviour here: it writes the chosen proxy into the
 * process-wide default that WebRequest uses.
 */
using System.Collections.Generic;
using System.Net;

namespace SecurePack
{
    // The user's settings as the settings panel edits them; stored with the user's ConfigUser
    // (XmlSerializer: public fields, parameterless construction).

    public class Config
    {
        /// <summary>
        /// Defaults are SHA256 hashing with the certificate chain included, detached file
        /// signatures that embed certificates, and an empty list of used thumbprints; Timestamp
        /// stays null and the other members keep their default values.
        /// </summary>
        public SignatureConfig Signature = new SignatureConfig
        {
            SignerCertificate = new SignerCertConfig { UsedCertThumbprints = new List<string>() },
            CommonSignatureConfig = new CommonSignatureConfig { HashAlgorithm = HashAlgorithm.SHA256, IncludeCertChain = true },
            FileSignature = new FileSignatureConfig { IsDetached = true, IncludeCertificates = true },
            FilePathsConfig = new FilePathsConfig(),
            PDFSignature = new PDFSignatureConfig { SignatureReason = "Jsem autorem tohoto dokumentu" }
        };
        public ConnectionConfig Connection = new ConnectionConfig();
        public MiscConfig Misc = new MiscConfig();
        public PDFConversionType Conversion;
        public bool ConvertToPdfByDefault;
        public bool ConvertToPDFAByDefault;
        public bool ConvertToPdfa_1bAutomatically;
        public bool UseCustomStoragePath;
        public string CustomStoragePath;
        public IntegrationConfig Integration = new IntegrationConfig();
        public FileExtensionsConfig FileExtensions;
    }

    public struct SignatureConfig
    {
        public SignerCertConfig SignerCertificate;
        /// <summary>
        /// Nullable, so "no timestamp settings" can be told apart from a default TimestampConfig.
        /// </summary>
        public TimestampConfig? Timestamp;
        public PDFSignatureConfig PDFSignature;
        public FileSignatureConfig FileSignature;
        public XmlSignatureConfig XmlSignatureConfig;
        public ZfoSignatureConfig ZfoSignature;
        public ISDOCSignatureConfig ISDOCSignatureConfig;
        public OOXMLSignatureConfig OOXMLSignatureConfig;
        public CommonSignatureConfig CommonSignatureConfig;
        public FilePathsConfig FilePathsConfig;
    }

    public struct SignerCertConfig
    {
        public string CurrentCertThumbprint;
        public List<string> UsedCertThumbprints;
    }

    public class MiscConfig
    {
        public bool CheckForNewVersionOnStartup = true;
        public bool StartMaximized;
        public bool StartWithWindows;
        public TimeConfig TimeConfig = new TimeConfig();
        public int DaysBeforeCertInvalid = 30;
    }

    /// <summary>
    /// IEProxy is 0, so a new ConnectionConfig falls into the default branch of Apply and uses the
    /// system proxy.
    /// </summary>
    public enum ConnectionType
    {
        IEProxy = 0,
        NoProxy = 1,
        CustomProxy = 2
    }

    public class ConnectionConfig
    {
        public ConnectionType ConnectionType;
        public string CustomProxyURL;
        /// <summary>
        /// Has no initializer and may be null; Apply then sets no proxy credentials.
        /// </summary>
        public ProxyCredentialsConfig ProxySettings;

        /// <summary>
        /// Makes the chosen proxy the one every web request of the process goes through.
        /// </summary>
        public void Apply()
        {
            switch (ConnectionType)
            {
                case ConnectionType.NoProxy:
                    // A null default proxy makes later WebRequest calls connect directly.
                    WebRequest.DefaultWebProxy = null;
                    break;
                case ConnectionType.CustomProxy:
                    var proxy = new WebProxy(CustomProxyURL);
                    // Credentials are attached only when ProxySettings exists and UseCredentials
                    // is true; otherwise the custom proxy is used without them.
                    if (ProxySettings != null && ProxySettings.UseCredentials)
                        proxy.Credentials = new NetworkCredential(ProxySettings.UserName, ProxySettings.Password);
                    // The default is static, so this proxy applies to every request the process
                    // creates through WebRequest after this point.
                    WebRequest.DefaultWebProxy = proxy;
                    break;
                // Covers IEProxy and any enum value outside the three that are defined.
                default:
                    WebRequest.DefaultWebProxy = SecurePackLibrary.Utils.SystemProxy;
                    break;
            }
        }
    }

    /// <summary>
    /// Credentials for a custom proxy, as the ProxyCredentials control edits them.
    /// </summary>
    public class ProxyCredentialsConfig
    {
        public bool UseCredentials;
        public string UserName;
        public string Password;
    }

    public class IntegrationConfig
    {
        public bool IntegrateToWindows;
    }

    public class MailServerConfig
    {
        public string Smtp;
        public int Port;
        public string Login;
        public string Password;
        public string SenderAddress;
        public string AuditEmailSubject;
        public string AuditEmailBody;
    }
}
