using System.Xml.Serialization;

namespace SecurePack
{
    // Settings the signer, the verifier and the books take from the user's configuration.
    // Stored with XmlSerializer: public fields, parameterless construction.

    public class TimeConfig
    {
        public TimeType TimeType;
        /// <summary>
        /// Host name or address, optionally with ":port".
        /// </summary>
        public string NTPserverHostAddr;
    }

    public class CommonSignatureConfig
    {
        public HashAlgorithm HashAlgorithm;
        public bool IncludeCertChain;
    }

    public class FileSignatureConfig
    {
        public bool IsDetached;
        public bool IncludeCertificates;
    }

    public class FilePathsConfig
    {
        public FileDestinationType FileDestination;
        public string CustomDestinationFolderPath;
        public bool CUZKUseSourceFolderAsDestination;
        public string CUZKDestinationFolderPath;
    }

    public struct XmlSignatureConfig
    {
        public bool InnerSignature;
        public XMLSignatureType SignatureType;
        public XMLCanonicalizationMethod CanonicalizationMethod;
        public bool UseXAdESSigForm;
    }

    public struct ZfoSignatureConfig
    {
        public bool InnerSignature;
    }

    public struct ISDOCSignatureConfig
    {
        public bool InnerSignature;
    }

    public struct OOXMLSignatureConfig
    {
        public bool InnerSignature;
        public bool UseXAdESSigForm;
    }

    public struct PDFSignatureConfig
    {
        public PDFSignatureType PDFSignatureType;
        public string SignatureReason;
        public bool InnerSignature;
        public bool UsePAdES;
        public bool AllowFillInForms;
        public bool AllowComment;
        public bool EncryptSignedPDF;
        public PDFEncryptSettings EncryptSettings;
        public PDFWidgetSettings WidgetSettings;
        public bool SaveSignedPDF;
    }

    public struct PDFWidgetSettings
    {
        public bool WidgetOnFirstPageNotLastPage;
        public bool UseCoordinatesNotPagePos;
        public int CoorX;
        public int CoorY;
        public bool UpperPagePosNotLower;
        public bool LeftPagePosNotRight;
        public bool UseBackgroundImage;
        public int BackgroundImageHeight;
        public int BackgroundImageWidth;
        public string BackgroundImagePath;
        /// <summary>
        /// The image itself is kept in a file beside the settings and set before signing.
        /// </summary>
        [XmlIgnore]
        public byte[] BackgroundImage;
    }

    public struct PDFEncryptSettings
    {
        public bool EncryptUsingCertificate;
        public string CertificateThumbprint;
        public string EncryptionPassword;
    }

    public struct TimestampConfig
    {
        public bool UseTimestamp;
        public string TimestampAuthorityServerURL;
        public AuthentificationMode AuthType;
        public TmsCertConfig CertificateConfig;
        public string Name;
        public string Password;
        public bool External;
        public HashAlgorithm HashAlgorithm;
    }

    public struct TmsCertConfig
    {
        public SecurePackLibrary.CertSource CertSource;
        public string CertThumbprint;
        public string CertFileName;
        public string CertFilePassword;
    }

    public struct FileExtensionsConfig
    {
        /// <summary>
        /// Extension (with the dot) of created detached signatures; null means ".p7s".
        /// </summary>
        public string ExtensionForCreatingSignatures;
        public FileExtensionConfig[] CustomFilesExtensions;

        /// <summary>
        /// Extensions always read as signature files: detached and attached PKCS#7 and the
        /// RFC 3161 time-stamp replies written beside signatures for CUZK.
        /// </summary>
        public static readonly FileExtensionConfig[] PredefinedFilesExtensions = new FileExtensionConfig[]
        {
            new FileExtensionConfig { FileExtension = ".p7s", IsActive = true },
            new FileExtensionConfig { FileExtension = ".p7m", IsActive = true },
            new FileExtensionConfig { FileExtension = ".tsr", IsActive = true }
        };
    }

    public struct FileExtensionConfig
    {
        public string FileExtension;
        public bool IsActive;
    }
}
