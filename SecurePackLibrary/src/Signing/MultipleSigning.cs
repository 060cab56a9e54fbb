using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SBCustomCertStorage;
using SBArrayUtils;
using SBPDFSecurity;
using SBPKCS7;
using SBRandom;
using SBPublicKeyCrypto;
using SBUtils;
using SBX509;
using SBHTTPConst;
using SBPDFConst;
using SBPKCS7Const;
using SBSharedResource;
using SBUtilsCore;
using SBWinCertStorage;
using SBHTTPCommon;
using SBHTTPSConst;
using System.IO;
using SBPDF;
using SBCustomCertStorage;
using SBX509;
using SecurePack;

namespace SecurePackLibrary.Signing
{
    /// <summary>
    /// Holds one batch of files that share a signer, settings and a single signing time. In
    /// land-survey mode it signs one hash statement instead of each file.
    /// </summary>
    public class MultipleSigning
    {
        #region variables

        protected string signerCN;
        protected string userGuid;
        protected string userLogin;
        protected DateTime signingTime;
        protected TimeType timeType;
        protected bool convertToPDF;
        protected bool convertToPDFA;

        /// <summary>
        /// Non-null switches the batch into land-survey mode, both per file and in
        /// SignAndTimestamp.
        /// </summary>
        protected string CUZKDirectoryPath;
        protected string _CUZKNumber;

        protected bool encrypt;
        protected string description;
        protected TElX509Certificate cert = null;
        protected System.Security.Cryptography.X509Certificates.X509Certificate2 cert2 = null;
        protected TimeConfig timeSettings = null;
        protected XmlSignatureConfig _XMLSignatureSettings;
        protected ZfoSignatureConfig _ZFOSignatureSettings;
        protected ISDOCSignatureConfig _ISDOCSignatureSettings;

        protected OOXMLSignatureConfig _OOXMLSignatureSettings;
        protected CommonSignatureConfig commonSignatureSettings = null;
        protected FilePathsConfig filePathsConfig = null;
        protected FileSignatureConfig signatureSettings = null;
        protected PDFSignatureConfig? _PDFSignatureSettings = null;
        protected TimestampConfig? timestampSettings = null;
        protected FileExtensionsConfig fileExtensionsConfig;
        protected PDFConversionType PDFConversionType;
        protected List<FileToSignAndTimestamp> filesToSignAndTimestamp = new List<FileToSignAndTimestamp>();

        #endregion
        #region events & delegates

        public delegate void CACertsRequestEventHandler(object sender, CACertsRequestEventArgs e);
        public event CACertsRequestEventHandler CACertsRequestAppeared;

        /// <summary>
        /// Each Event* helper raises its event only when a handler is attached. With no subscriber
        /// the call does nothing, and a question's answer keeps its default.
        /// </summary>
        protected void EventCACertsRequestAppeared(CACertsRequestEventArgs e)
        {
            if (CACertsRequestAppeared != null)
                CACertsRequestAppeared(this, e);
        }

        public class CACertsRequestEventArgs : EventArgs
        {
            protected TElCustomCertStorage storage;
            public TElCustomCertStorage Storage { set { storage = value; } get { return storage; } }
            /// <summary>
            /// Creates a memory storage when none was set, in which case clearBeforeAdd has nothing
            /// to clear. Certificates are added, never merged, so duplicates are not filtered here.
            /// </summary>
            public void AddCertsToStorage(TElX509Certificate[] certs, bool clearBeforeAdd)
            {
                if (storage == null)
                    storage = new TElMemoryCertStorage();
                else
                    if (clearBeforeAdd)
                    storage.Clear();
                foreach (TElX509Certificate cert in certs)
                    storage.Add(cert, false);
            }
        }

        public class FileContentRequiredEventArgs : EventArgs
        {
        }

        public delegate void BooleanQuestionEventHandler(object sender, BooleanQuestionEventArgs e);

        public event BooleanQuestionEventHandler CertChainNotComplete;
        public event BooleanQuestionEventHandler NTPTimeNotAvailable;

        protected void EventCertChainNotComplete(BooleanQuestionEventArgs e)
        {
            if (CertChainNotComplete != null)
                CertChainNotComplete(this, e);
        }

        protected void EventNTPTimeNotAvailable(BooleanQuestionEventArgs e)
        {
            if (NTPTimeNotAvailable != null)
                NTPTimeNotAvailable(this, e);
        }

        public delegate void MultipleSigningProgressEventHandler(object sender, MultipleSigningProgressEventArgs e);
        public event MultipleSigningProgressEventHandler ProgressChanged;

        protected void EventProgressChanged(MultipleSigningProgressEventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, e);
        }

        public delegate void MultipleSigningFileResultHandler(object sender, MultipleSigningFileResultEventArgs e);
        public event MultipleSigningFileResultHandler FileSigned;

        protected void EventFileSigned(MultipleSigningFileResultEventArgs e)
        {
            if (FileSigned != null)
                FileSigned(this, e);
        }

        #endregion
        #region construction

        /// <summary>
        /// Only copies settings. Files are added by the public constructors.
        /// </summary>
        protected MultipleSigning(string signerCN, string userGuid, string userLogin, string description,
            bool convertToPDF, bool convertToPDFA, string CUZKDirectoryPath, string CUZKNumber, bool encrypt,
            TElX509Certificate cert, System.Security.Cryptography.X509Certificates.X509Certificate2 cert2, TimeConfig timeSettings, 
            XmlSignatureConfig XMLSignatureSettings, ZfoSignatureConfig ZFOSignatureSettings, ISDOCSignatureConfig ISDOCSignatureConfig, OOXMLSignatureConfig OOXMLSignatureSettings,
            CommonSignatureConfig commonSignatureSettings, FilePathsConfig filePathsConfig, FileSignatureConfig signatureSettings, 
            PDFSignatureConfig? PDFSignatureSettings, TimestampConfig? timestampSettings, PDFConversionType PDFConversionType, FileExtensionsConfig fileExtensionsConfig)
        {
            //basic settings
            this.signerCN = signerCN;
            this.userGuid = userGuid;
            this.userLogin = userLogin;
            this.description = description;
            this.convertToPDF = convertToPDF;
            this.convertToPDFA = convertToPDFA;
            this.CUZKDirectoryPath = CUZKDirectoryPath;
            this._CUZKNumber = CUZKNumber;
            this.encrypt = encrypt;

            //settings (PrimarniNastaveni)
            this.cert       = cert;
            this.cert2      = cert2;

            this.timeSettings               = timeSettings;
            this._XMLSignatureSettings      = XMLSignatureSettings;
            this._ZFOSignatureSettings      = ZFOSignatureSettings;
            this._ISDOCSignatureSettings    = ISDOCSignatureConfig;
            this._OOXMLSignatureSettings    = OOXMLSignatureSettings;
            this.commonSignatureSettings    = commonSignatureSettings;
            this.filePathsConfig            = filePathsConfig;
            this.signatureSettings          = signatureSettings;
            this._PDFSignatureSettings      = PDFSignatureSettings;
            this.timestampSettings          = timestampSettings;
            this.PDFConversionType          = PDFConversionType;
            this.fileExtensionsConfig       = fileExtensionsConfig;
        }

        public MultipleSigning(string signerCN, string userGuid, string userLogin, string description,
            bool convertToPDF, bool convertToPDFA, string CUZKDirectoryPath, string CUZKNumber, bool encrypt, string[] filesPaths,
            bool[] filesPermitionsToUseTimestamp, TElX509Certificate cert, System.Security.Cryptography.X509Certificates.X509Certificate2 cert2, TimeConfig timeSettings,
            XmlSignatureConfig XMLSignatureSettings, ZfoSignatureConfig ZFOSignatureSettings, ISDOCSignatureConfig ISDOCSignatureConfig, OOXMLSignatureConfig OOXMLSignatureSettings,
            CommonSignatureConfig commonSignatureSettings, FilePathsConfig filePathsConfig, 
            FileSignatureConfig signatureSettings, PDFSignatureConfig PDFSignatureSettings, TimestampConfig? timestampSettings, PDFConversionType PDFConversionType, FileExtensionsConfig fileExtensionsConfig
        ) : this(signerCN, userGuid, userLogin, description, convertToPDF, convertToPDFA, CUZKDirectoryPath, CUZKNumber, encrypt, cert, cert2,
            timeSettings, XMLSignatureSettings, ZFOSignatureSettings, ISDOCSignatureConfig, OOXMLSignatureSettings,
            commonSignatureSettings, filePathsConfig,
            signatureSettings, PDFSignatureSettings, timestampSettings, PDFConversionType, fileExtensionsConfig)
        {
            // The permission array is read in step with filesPaths, so when not null it must be at
            // least as long. A false entry sends null timestamp settings, meaning no timestamp for
            // that file.
            int i = 0;
            foreach (string path in filesPaths)
            {
                filesToSignAndTimestamp.Add(new FileToSignAndTimestamp(path, CUZKDirectoryPath != null, CUZKDirectoryPath, convertToPDF, convertToPDFA,
                    encrypt, cert, cert2, commonSignatureSettings, filePathsConfig, XMLSignatureSettings, ZFOSignatureSettings, ISDOCSignatureConfig, OOXMLSignatureSettings, signatureSettings, PDFSignatureSettings,
                    filesPermitionsToUseTimestamp != null && !filesPermitionsToUseTimestamp[i++] ? null : timestampSettings, PDFConversionType, fileExtensionsConfig));
            }
        }

        /// <summary>
        /// for loading files from project file
        /// </summary>
        public MultipleSigning(string signerCN, string userGuid, string userLogin, DateTime signingTime, string description,
            bool convertToPDF, bool convertToPDFA, string CUZKDirectoryPath, string CUZKNumber, bool encrypt, TimeType timeType,
            FileToSignAndTimestamp[] filesToSignAndTimestamp, TElX509Certificate cert, System.Security.Cryptography.X509Certificates.X509Certificate2 cert2, TimeConfig timeSettings,
            XmlSignatureConfig XMLSignatureSettings, ZfoSignatureConfig ZFOSignatureSettings, ISDOCSignatureConfig ISDOCSignatureConfig, OOXMLSignatureConfig OOXMLSignatureSettings,
            CommonSignatureConfig commonSignatureSettings, FilePathsConfig filePathsConfig, FileSignatureConfig signatureSettings,
            PDFSignatureConfig? PDFSignatureSettings, TimestampConfig? timestampSettings, PDFConversionType PDFConversionType, FileExtensionsConfig fileExtensionsConfig)
            : this(signerCN, userGuid, userLogin, description, convertToPDF, convertToPDFA, CUZKDirectoryPath, CUZKNumber, encrypt, cert, cert2,
            timeSettings, XMLSignatureSettings, ZFOSignatureSettings, ISDOCSignatureConfig, OOXMLSignatureSettings,
            commonSignatureSettings, filePathsConfig, signatureSettings, PDFSignatureSettings, timestampSettings, PDFConversionType, fileExtensionsConfig)
        {
            // Time and time type come from the project file. SignAndTimestamp still replaces them
            // with a freshly taken time.
            this.signingTime = signingTime;
            this.timeType = timeType;
            this.filesToSignAndTimestamp.AddRange(filesToSignAndTimestamp);
        }

        #endregion
        #region properties

        public string SignerCN { get { return signerCN; } } 
        public string UserLogin { get { return userLogin; } }
        public string UserGuid { get { return userGuid; } }
        public DateTime SigningTime { get { return signingTime; } }
        /// <summary>
        /// signingTime is kept in UTC, so this converts it for display.
        /// </summary>
        public DateTime SigningLocalTime { get { return signingTime.ToLocalTime(); } }
        public string Description { get { return description; } }
        public bool ConvertToPDF { get { return convertToPDF; } }
        public bool Encrypt { get { return encrypt; } }
        public TimeType TimeType { get { return timeType; } }

        /// <summary>
        /// Starts true and is only ever cleared. A single failed file marks the whole batch as not
        /// OK.
        /// </summary>
        protected bool isOverallOK = true;
        public bool IsOverallOK { get { return isOverallOK; } }
        /// <summary>
        /// Never returns null, even when no number was given.
        /// </summary>
        public string CUZKNumber { get { return _CUZKNumber ?? String.Empty; } }
        public List<FileToSignAndTimestamp> FilesToSignAndTimestamp{ get { return filesToSignAndTimestamp; } }
        #endregion

        /// <summary>
        /// Při zavolání této funkce se projede celé pole,
        /// načtou se soubory a podepíší se.
        /// </summary>
        public bool SignAndTimestamp()
        {
            // Never filled in here, so files are signed with a null chain.
            SBX509.TElX509Certificate[] chainCerts = null;

            //get signing time
            switch (timeSettings.TimeType)
            {
                case TimeType.LocalMachine:
                    signingTime = DateTime.Now.ToUniversalTime();
                    timeType    = TimeType.LocalMachine;
                    break;
                // Unknown time types fall through to NTP. On failure the local clock is used only
                // if the user agrees.
                case TimeType.NTP:
                default:
                    timeType    = (NTPClient.GetDateTimeUTC(out signingTime, timeSettings.NTPserverHostAddr)) ? TimeType.NTP : TimeType.LocalMachine;

                    if (timeType == TimeType.LocalMachine)
                    {
                        BooleanQuestionEventArgs bqea = new BooleanQuestionEventArgs();
                        EventNTPTimeNotAvailable(bqea);
                        // With no handler attached the answer keeps its default. The result
                        // depends on BooleanQuestionEventArgs, which is not shown.
                        if(!bqea.Answer)
                            return false;
                    }
                    break;
            }


            //foreach filetosignAndTimestamp
            int fileCount = filesToSignAndTimestamp.Count;
            if (CUZKDirectoryPath == null)
            {
                int fileIndex = 0;
                foreach (FileToSignAndTimestamp fileToSignAndTimestamp in filesToSignAndTimestamp)
                {
                    // Progress is reported before signing and the result after it, both with the
                    // same zero-based index.
                    EventProgressChanged(new MultipleSigningProgressEventArgs(fileToSignAndTimestamp.OriginalFileName, fileCount, fileIndex));
                    try
                    {
                        fileToSignAndTimestamp.SignAndTimestamp(signingTime, chainCerts);
                        if (fileToSignAndTimestamp.ErrorOccured) isOverallOK = false;
                        EventFileSigned(new MultipleSigningFileResultEventArgs(fileToSignAndTimestamp.OriginalFileName, fileCount, fileIndex, fileToSignAndTimestamp.SigningResult, fileToSignAndTimestamp.SigningResultMsg));
                    }
                    catch (FileToSignAndTimestampException ex)
                    {
                        isOverallOK = false;
                        EventFileSigned(new MultipleSigningFileResultEventArgs(fileToSignAndTimestamp.OriginalFileName, fileCount, fileIndex, fileToSignAndTimestamp.SigningResult, fileToSignAndTimestamp.SigningResultMsg));
                        // The result event fires before the exception's own event. After a failure
                        // the batch goes on to the next file.
                        ex.EventExceptionAppeared();
                    }
                    finally
                    {
                        // Every file is disposed after its attempt, so a batch object can only be
                        // signed once.
                        fileToSignAndTimestamp.Dispose();
                    }
                    fileIndex++;
                }
            }
            else //cuzk value
            {
                // In land-survey mode the files themselves are only hashed, not signed.
                CreateFileForCUZK(CUZKDirectoryPath, _CUZKNumber);
            }
            
            return true;
        }

        /// <summary>
        /// The header holds a fixed statement, then the registration number, date, name and a
        /// "----" separator. After that comes one "relative path;hash" line per file, with no
        /// trailing newline after the last one.
        /// </summary>
        private string BuildCUZKFileContent(string CUZKDirectoryPath, FileToSignAndTimestamp[] files, string name, string regNum, DateTime date)
        {
            // Capacity is only a guess of 80 characters of header plus 100 per file. The builder
            // grows if that is exceeded.
            StringBuilder sb = new StringBuilder(80 + 100 * files.Length);
            sb.AppendLine("Náležitostmi a přesností odpovídá právním předpisům.");
            sb.AppendLine(regNum);
            sb.AppendLine(date.ToString("dd. MM. yyyy"));
            sb.AppendLine(name);
            sb.AppendLine("----");

            int i = 0;
            foreach (FileToSignAndTimestamp fileToSignAndTimestamp in files)
            {
                EventProgressChanged(new MultipleSigningProgressEventArgs(fileToSignAndTimestamp.OriginalFileName, files.Length, i));
                sb.Append(BuildRelativeFilePathAndName(Path.Combine(fileToSignAndTimestamp.OriginalDirectoryPath, fileToSignAndTimestamp.OriginalFileName), CUZKDirectoryPath) + ";" + fileToSignAndTimestamp.GetHash());
                
                if (++i < files.Length) sb.AppendLine();

                // Each file is disposed once its hash is taken.
                fileToSignAndTimestamp.Dispose();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Walks up from the file until the parent equals directoryPath exactly, building
        /// "sub\file". For example, "C:\d\a\b.pdf" with "C:\d" gives "a\b.pdf". The file must lie
        /// under directoryPath with the same spelling. Otherwise the loop reaches a null parent and
        /// never matches.
        /// </summary>
        private static string BuildRelativeFilePathAndName(string filePathAndName, string directoryPath)
        {
            string path = filePathAndName;
            StringBuilder sb = new StringBuilder();
            do
            {
                sb.Insert(0, Path.DirectorySeparatorChar + Path.GetFileName(path));
                path = Path.GetDirectoryName(path);
            } while (path != directoryPath);
            // Drops the leading separator added by the first Insert.
            return sb.Remove(0, 1).ToString();
        }

        private void CreateFileForCUZK(string CUZKDirectoryPath, string CUZKNumber)
        {
            // An existing statement file of this name is overwritten.
            string statementPath = Path.Combine(filePathsConfig.CUZKUseSourceFolderAsDestination ? CUZKDirectoryPath : filePathsConfig.CUZKDestinationFolderPath, "Overeni_UOZI.txt");
            // Uses the local UTC clock, not the time chosen in SignAndTimestamp. The same value is
            // printed in the statement and used for signing.
            DateTime signingTime = DateTime.UtcNow;
            File.WriteAllText(statementPath, BuildCUZKFileContent(CUZKDirectoryPath,
                filesToSignAndTimestamp.ToArray(), cert.SubjectName.CommonName, CUZKNumber, signingTime));

            // The statement is always signed with SHA-512 and without the certificate chain,
            // whatever the batch settings are.
            CommonSignatureConfig _commonSignatureSettings = new CommonSignatureConfig { HashAlgorithm = HashAlgorithm.SHA512, IncludeCertChain = false };

            //timestamp settings
            TimestampConfig tsConfig = timestampSettings.Value; tsConfig.UseTimestamp = true; tsConfig.External = true; //UseTimestampForCUZK

            FileToSignAndTimestamp fileToSignAndTimestamp = new FileToSignAndTimestamp(statementPath, true, CUZKDirectoryPath, false, false,
                false /*encrypt*/, cert, cert2, _commonSignatureSettings, filePathsConfig, _XMLSignatureSettings, _ZFOSignatureSettings, _ISDOCSignatureSettings, _OOXMLSignatureSettings, signatureSettings, _PDFSignatureSettings.Value,
                tsConfig, SecurePack.PDFConversionType.None, fileExtensionsConfig);
            try
            {
                fileToSignAndTimestamp.SignAndTimestamp(signingTime, null);
                // Overwrites the overall flag with the statement's result alone.
                isOverallOK = !fileToSignAndTimestamp.ErrorOccured;
            }
            catch (FileToSignAndTimestampException ex)
            {
                isOverallOK = false;
                ex.EventExceptionAppeared();
            }
            finally
            {
                fileToSignAndTimestamp.Dispose();
            }
        }

        /// <summary>
        /// Follows issuers up from the signer certificate through the given storage. The signer
        /// itself is not included. Returns null rather than an empty array when no issuer is found.
        /// The loop ends when an issuer is missing or when a certificate is found to be its own
        /// issuer, so a self-signed root is added only once.
        /// </summary>
        public TElX509Certificate[] FindChainCerts(TElCustomCertStorage storage)
        {
            int index = -1;
            int prevIndex = -1;
            List<TElX509Certificate> chainCertsList = null;

            TElX509Certificate cert = this.cert;
            do
            {
                index = storage.GetIssuerCertificate(cert);
                if (index == prevIndex)
                    break;
                if (index >= 0)
                {
                    prevIndex = index;
                    cert = storage.Certificates[index];
                    if (chainCertsList == null)
                        chainCertsList = new List<TElX509Certificate>(1);
                    chainCertsList.Add(cert);
                }
            } while (index >= 0);

            return chainCertsList != null ? chainCertsList.ToArray() : null;
        }

        /// <summary>
        /// Passes the same image array to every file in the batch.
        /// </summary>
        public void AddWidgetBackgroundImage(byte[] image)
        {
            foreach (var fileToSignAndTimestamp in filesToSignAndTimestamp)
            {
                fileToSignAndTimestamp.AddWidgetBackgroundImage(image);
            }
        }
    }
}
