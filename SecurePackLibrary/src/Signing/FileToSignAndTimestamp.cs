/*
 * Signs one file and can timestamp it, working either from a file on disk (a plain path or an
 * encrypted copy in a store directory) or from a byte array held in memory. SignAndTimestamp is
 * the entry point. It may first convert the input to PDF, then picks an embedded-signature routine
 * by extension (PDF, Office Open XML, ZFO/FO, ISDOC/ISDOCX, XML), or else makes a PKCS#7
 * signature. ProcessResultingFiles then names and places the output, and an external timestamp
 * token may be requested over the produced bytes. Outcomes are kept in the signingResult and
 * timestampingResult fields, which the mapping helpers fill from library messages and numeric
 * codes and which ErrorOccured and the message properties read back. Several path getters combine
 * names with output directories that the signing run fills in, so they depend on SignAndTimestamp
 * having run first.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;
using SBUtils;
using SBX509;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using SBSimpleSSL;
using SBHTTPSClient;
using SBZipEntities;
using SBArcBase;
using SBArcZip;
using SBSSLCommon;
using SBPDF;
using SBSSLClient;
using SBCustomCertStorage;
using SBOfficeSecurity;
using SBMessages;
using SBHTTPSCommon;
using SBTSPClient;
using SBCryptoProv;
using SBOffice;
using SBXMLCore;
using SBXMLSec;
using SBHTTPTSPClient;
using SBXMLTransform;
using SBPDFSecurity;
using SBXMLAdESIntf;
using SBPAdES;
using SBXMLSig;
using SBHashFunction;
using SecurePack;
using Crypto2 = AutorizovanaKonverze.Global.Utils.Crypto2;
using System.Linq;
using SBWinCertStorage;

namespace SecurePackLibrary.Signing
{
	/// <summary>
	/// Holds one file's input, settings, certificates and results across a signing run; Dispose
	/// only releases the cached buffer, and the library objects are disposed inside the methods
	/// that create them.
	/// </summary>
	public class FileToSignAndTimestamp : IDisposable
    {
		/// <summary>
		/// Chosen once by the constructor; CheckFilePathInitialization and
		/// CheckFileContentInitialization throw InvalidOperationException when a member meant for
		/// the other mode is used.
		/// </summary>
		public enum InitType
		{
			UseFilePath,
			UseFileContent
		}

		/// <summary>
		/// Outcome of signing. Ok is the default value, so a new object reads as successful until a
		/// step sets something else; SigningResultMsg turns each value into a Czech message and
		/// throws for a value it does not list.
		/// </summary>
		public enum SigningResultEnum
		{
			Ok,
			NoCertificate,
			NoRecipients,
			TSPClientNotFound,
			KeyFailedRSA,
			KeyFailedDSA,
			KeyFailedRSAPSS,
			IrregularPDFformat,
			EncryptedPDFdocument,
			CannotModifyVersionInSignedDocument,
			CannotEncryptSignedPDF,
			MDPsignatureExist,
			BadDocumentTrailer,
			TimestampError,
			IrregularXMLFormat,
			IrregularOpenXMLDocument,
			IrregularZFO,
			EncryptedZFO,
			OpenXMLDocIsUnsignable,
			CryptographicException,
			SourceFileIOException,
			StoreFileIOException,
			TempFileIOException,
			Other
		}

		/// <summary>
		/// None means no timestamp was requested or no TSP client was attached. Aborted through
		/// UnexpectedCerts correspond one to one to codes 83969 to 83976 in SetTimestampingResult.
		/// NoReply and ConnectionError10013 are also set from network exceptions in
		/// ProcessTimestampException.
		/// </summary>
		public enum TimestampingResultEnum
		{
			None,
			Ok,
			Aborted,
			NoReply,
			NoParameters,
			NoCertificates,
			WrongData,
			WrongImprint,
			WrongNonce,
			UnexpectedCerts,
			ConnectionError10013,
			Other = 1000
		}

		/// <summary>
		/// Immutable value that pairs content with a name split into stem and extension.
		/// IsSignatureNotTimestamp is true for signed documents and detached signatures and false
		/// for timestamp tokens, as ProcessResultingFiles and ProcessExternalTimestampFile set it.
		/// </summary>
		public struct FileWithContent<T>
		{
			private T content;
			private string nameWithoutExtension;
			private string extension;
			private bool isSignatureNotTimestamp;

			/// <summary>
			/// A struct constructor has to assign every field before it returns, so the name parts
			/// are nulled here and the public constructors that chain to this one then overwrite
			/// them.
			/// </summary>
			private FileWithContent(T content, bool isSignatureNotTimestamp)
			{
				this.content = content;
				this.isSignatureNotTimestamp = isSignatureNotTimestamp;
				nameWithoutExtension = null;
				extension = null;
			}

			public FileWithContent(T content, string nameWithoutExtension, string extension, bool isSignatureNotTimestamp)
				: this(content, isSignatureNotTimestamp)
            {
				this.nameWithoutExtension = nameWithoutExtension;
				this.extension = extension;
            }
			/// <summary>
			/// Splits a full name with the Path helpers: "report.pdf" gives "report" and ".pdf", a
			/// name without a dot gives an empty extension, and a null name leaves both parts null.
			/// </summary>
			public FileWithContent(T content, string name, bool isSignatureNotTimestamp)
				: this(content, isSignatureNotTimestamp)
			{
				nameWithoutExtension = Path.GetFileNameWithoutExtension(name);
				extension = Path.GetExtension(name);
			}

			public T Content => content;
			public bool IsSignatureNotTimestamp => isSignatureNotTimestamp;
			public string NameWithoutExtension => nameWithoutExtension;
			public string Extension => extension;
		}

		/// <summary>
		/// Fixed at construction; every mode-dependent branch in SignAndTimestamp,
		/// ProcessResultingFiles and ProcessExternalTimestampFile tests it.
		/// </summary>
		private InitType initType;
		/// <summary>
		/// In content mode this is the only source of input bytes; in path mode it stays default.
		/// </summary>
		protected FileWithContent<byte[]> fileWithContent; //input
		/// <summary>
		/// Set in content mode only when the signature is embedded in the document; detached
		/// signatures go to the list below instead.
		/// </summary>
		protected FileWithContent<byte[]> signedFileWithContent; //output
		/// <summary>
		/// Created lazily by the first detached signature or external timestamp in content mode, so
		/// GeneratedExternalFiles returns null until one of those has been produced.
		/// </summary>
		protected List<FileWithContent<byte[]>> generatedExternalFilesWithContent; //output

		/// <summary>
		/// Layout constants in PDF units. widgetHeight is both the signature box height and the row
		/// height limit in GetFreeSpaceRectangle, minWidgetWidth is the floor for measured text
		/// width, widgetMargin is the gap to the page edge and around occupied boxes, and
		/// widgetFontSize serves both for drawing and for measuring.
		/// </summary>
		const int widgetHeight = 41;
		const int minWidgetWidth = 100;
		const int widgetMargin = 12;
		const int widgetFontSize = 5;

		/// <summary>
		/// Static, so one store directory is shared by every instance; it has to be set before any
		/// cipher name is resolved, because GetFilePath combines the two.
		/// </summary>
		private static string cipherDirectoryPath;
		public static string CipherDirectoryPath
		{
			set { cipherDirectoryPath = value; }
		}

		/// <summary>
		/// Base name shared by three files in the Fonts folder under the application directory: the
		/// .ttf outline, the .w width table and the .ctg CID-to-glyph map.
		/// </summary>
		private string fontName = "FreeSerif";

		/// <summary>
		/// signedFileName starts out equal to the original name and is replaced by the converted
		/// PDF's name after conversion. A non-null cipher name means the file is read by decrypting
		/// the store copy instead of from a directory.
		/// </summary>
		protected string originalFileName;
		protected string originalDirectoryPath;
		protected string signedFileName;
		protected string cipherOriginalFileName;
		protected string cipherSignedFileName;

		/// <summary>
		/// Destination directories filled by ProcessResultingFiles, ProcessConvertedFile and
		/// ProcessExternalTimestampFile; they stay null until the matching step runs.
		/// </summary>
		private string outOriginalPath;
		private string outSignedPath;
		private string outSignaturePath;
		private string outTimestampPath;

		/// <summary>
		/// When set, output names and folders follow the CUZK rules, based on CUZKDirectoryPath or
		/// the configured CUZK destination, instead of FileDestination.
		/// </summary>
		protected bool useCUZKRules;
		protected string CUZKDirectoryPath;
		protected bool convertToPDF;
		protected bool convertToPDFA;
		protected bool encrypt;
		/// <summary>
		/// Null means no conversion was attempted, "OK" means the conversion succeeded, and any
		/// other text is the exception message from a failed conversion or the message returned by
		/// the PDF/A conversion.
		/// </summary>
		protected string conversionResultMsg;

		/// <summary>
		/// Working buffer for the run: converted PDF, then signed output, then the external
		/// timestamp token. GetHash also fills it. When it is non-null at the start of
		/// SignAndTimestamp, it is used as the input instead of re-reading the original.
		/// </summary>
		private byte[] fileBuffer;
		protected DateTime signingTime;
		/// <summary>
		/// cert signs and labels the widget. chainCerts is set on each SignAndTimestamp call and
		/// copied into certificate storages by AddCACerts.
		/// </summary>
		protected TElX509Certificate cert;
		protected X509Certificate2 cert2;
		protected TElX509Certificate[] chainCerts;

		protected CommonSignatureConfig commonSignatureSettings;
		protected FilePathsConfig filePathsConfig;
		protected XmlSignatureConfig XMLSignatureConfig;
		protected OOXMLSignatureConfig OOXMLSignatureConfig;
		protected ZfoSignatureConfig ZFOSignatureConfig;
		protected ISDOCSignatureConfig ISDOCSignatureConfig;
		protected FileSignatureConfig signatureConfig;
		protected PDFSignatureConfig PDFSignatureConfig;
		/// <summary>
		/// Null turns timestamping off. With UseTimestamp set, External false puts a TSP client
		/// inside the signature, and External true stamps the finished output separately.
		/// </summary>
		protected TimestampConfig? timestampConfig;
		protected PDFConversionType PDFConversionType;

		protected SigningResultEnum signingResult;
		protected TimestampingResultEnum timestampingResult;
		protected FileExtensionsConfig fileExtensionsConfig;

		protected string signingResultMsg;
		protected string timestampingResultMsg;

		protected string signatureFileName;
		protected string cipherSignatureName;
		protected string timestampFileName;
		protected string cipherTimestampName;
		/// <summary>
		/// Set when the custom destination folder is missing or when a signing routine returned no
		/// bytes. Nothing shown resets it, so once set it holds for the object's lifetime and keeps
		/// ErrorOccured true.
		/// </summary>
		private bool signatureErrorOccured = false;

		/// <summary>
		/// Client certificate for the timestamp server's TLS authentication, loaded by
		/// CreateHTTPTSPClient and handed over once by HTTPClient_OnCertificateNeededEx.
		/// </summary>
		private TElX509Certificate neededCert;

		/// <summary>
		/// Guards the members that only make sense when the object was built from a path.
		/// </summary>
		private void CheckFilePathInitialization()
        {
			if (initType != InitType.UseFilePath)
				throw new InvalidOperationException("This object is initialized to work with file path.");
        }

		/// <summary>
		/// Guards the members that read in-memory results.
		/// </summary>
		private void CheckFileContentInitialization()
        {
			if (initType != InitType.UseFileContent)
				throw new InvalidOperationException("This object is initialized to work with file content.");
		}

		/// <summary>
		/// Shared initializer for path mode. signedFileName begins as the original so that, without
		/// conversion, the signed-file getters resolve to the input file.
		/// </summary>
		protected FileToSignAndTimestamp(string originalFileName
			, string originalDirectoryName
			, bool useCUZKRules
			, string CUZKDirectoryPath
			, bool convertToPDF
			, bool convertToPDFA
			, bool encrypt
			, TElX509Certificate cert
			, X509Certificate2 cert2
			, CommonSignatureConfig commonSignatureSettings
			, FilePathsConfig filePathsConfig
			, XmlSignatureConfig XMLSignatureConfig
			, OOXMLSignatureConfig OOXMLSignatureConfig
			, ZfoSignatureConfig ZFOSignatureConfig
			, ISDOCSignatureConfig ISDOCSignatureConfig
			, FileSignatureConfig signatureConfig
			, PDFSignatureConfig PDFSignatureConfig
			, TimestampConfig? timestampConfig
			, PDFConversionType PDFConversionType
			, FileExtensionsConfig fileExtensionsConfig)
		{
			initType = InitType.UseFilePath;
			this.originalFileName = originalFileName;
			this.originalDirectoryPath = originalDirectoryName;
			this.signedFileName = originalFileName;
			this.useCUZKRules = useCUZKRules;
			this.CUZKDirectoryPath = CUZKDirectoryPath;
			this.convertToPDF = convertToPDF;
			this.convertToPDFA = convertToPDFA;
			this.encrypt = encrypt;
			this.cert = cert;
			this.cert2 = cert2;
			this.commonSignatureSettings = commonSignatureSettings;
			this.filePathsConfig = filePathsConfig;
			this.XMLSignatureConfig = XMLSignatureConfig;
			this.OOXMLSignatureConfig = OOXMLSignatureConfig;
			this.ZFOSignatureConfig = ZFOSignatureConfig;
			this.ISDOCSignatureConfig = ISDOCSignatureConfig;
			this.signatureConfig = signatureConfig;
			this.PDFSignatureConfig = PDFSignatureConfig;
			this.timestampConfig = timestampConfig;
			this.PDFConversionType = PDFConversionType;
			this.fileExtensionsConfig = fileExtensionsConfig;
		}

		/// <summary>
		/// Splits a full path into file name and directory and passes them to the shared
		/// initializer.
		/// </summary>
		public FileToSignAndTimestamp(string originalFilePath
			, bool useCUZKRules
			, string CUZKDirectoryPath
			, bool convertToPDF
			, bool convertToPDFA
			, bool encrypt
			, TElX509Certificate cert
			, X509Certificate2 cert2
			, CommonSignatureConfig commonSignatureSettings
			, FilePathsConfig filePathsConfig
			, XmlSignatureConfig XMLSignatureConfig
			, ZfoSignatureConfig ZFOSignatureConfig
			, ISDOCSignatureConfig ISDOCSignatureConfig
			, OOXMLSignatureConfig OOXMLSignatureConfig
			, FileSignatureConfig signatureConfig
			, PDFSignatureConfig PDFSignatureConfig
			, TimestampConfig? timestampConfig
			, PDFConversionType PDFConversionType
			, FileExtensionsConfig fileExtensionsConfig)
			: this(Path.GetFileName(originalFilePath)
				  , Path.GetDirectoryName(originalFilePath)
				  , useCUZKRules
				  , CUZKDirectoryPath
				  , convertToPDF
				  , convertToPDFA
				  , encrypt
				  , cert
				  , cert2
				  , commonSignatureSettings
				  , filePathsConfig
				  , XMLSignatureConfig
				  , OOXMLSignatureConfig
				  , ZFOSignatureConfig
				  , ISDOCSignatureConfig
				  , signatureConfig
				  , PDFSignatureConfig
				  , timestampConfig
				  , PDFConversionType
				  , fileExtensionsConfig)
		{ }

		/// <summary>
		/// Rebuilds an object from stored names and results without signing. The directory is an
		/// empty string, so a name without a cipher counterpart resolves relative to the working
		/// directory through Path.Combine("", name).
		/// </summary>
		public FileToSignAndTimestamp(string originalFileName
			, string signedFileName
			, string cipherOriginalFileName
			, string cipherSignedFileName
			, string signatureFileName
			, string cipherSignatureName
			, string timestampFileName
			, string cipherTimestampName
			, bool useCUZKRules
			, string CUZKDirectoryPath
			, bool convertToPDF
			, bool convertToPDFA
			, bool encrypt
			, string conversionResultMsg
			, SigningResultEnum signingResult
			, TimestampingResultEnum timestampingResult
			, TElX509Certificate cert
			, X509Certificate2 cert2
			, CommonSignatureConfig commonSignatureSettings
			, FilePathsConfig filePathsConfig
			, XmlSignatureConfig XMLSignatureConfig
			, ZfoSignatureConfig ZFOSignatureConfig
			, ISDOCSignatureConfig ISDOCSignatureConfig
			, OOXMLSignatureConfig OOXMLSignatureConfig
			, FileSignatureConfig signatureConfig
			, PDFSignatureConfig PDFSignatureConfig
			, TimestampConfig? timestampConfig
			, PDFConversionType PDFConversionType
			, FileExtensionsConfig fileExtensionsConfig)
			: this(originalFileName
				  , string.Empty
				  , useCUZKRules
				  , CUZKDirectoryPath
				  , convertToPDF
				  , convertToPDFA
				  , encrypt
				  , cert
				  , cert2
				  , commonSignatureSettings
				  , filePathsConfig
				  , XMLSignatureConfig
				  , OOXMLSignatureConfig
				  , ZFOSignatureConfig
				  , ISDOCSignatureConfig
				  , signatureConfig
				  , PDFSignatureConfig
				  , timestampConfig
				  , PDFConversionType
				  , fileExtensionsConfig)
		{
			this.signedFileName = signedFileName;
			this.cipherOriginalFileName = cipherOriginalFileName;
			this.cipherSignedFileName = cipherSignedFileName;
			this.cipherSignatureName = cipherSignatureName;
			this.cipherTimestampName = cipherTimestampName;
			this.signatureFileName = signatureFileName;
			this.timestampFileName = timestampFileName;
			this.conversionResultMsg = conversionResultMsg;
			this.signingResult = signingResult;
			this.timestampingResult = timestampingResult;
		}

		/// <summary>
		/// Content mode: conversion, encryption and the conversion type are forced off, and
		/// convertToPDFA and useCUZKRules keep their default false, so SignAndTimestamp never
		/// converts here and the CUZK naming is not used.
		/// </summary>
		public FileToSignAndTimestamp(FileWithContent<byte[]> fileWithContent
			, TElX509Certificate cert
			, X509Certificate2 cert2
			, CommonSignatureConfig commonSignatureSettings
			, FilePathsConfig filePathsConfig
			, XmlSignatureConfig XMLSignatureConfig
			, OOXMLSignatureConfig OOXMLSignatureConfig
			, ZfoSignatureConfig ZFOSignatureConfig
			, ISDOCSignatureConfig ISDOCSignatureConfig
			, FileSignatureConfig signatureConfig
			, PDFSignatureConfig PDFSignatureConfig
			, TimestampConfig? timestampConfig
			, FileExtensionsConfig fileExtensionsConfig)
        {
			initType = InitType.UseFileContent;
			this.fileWithContent = fileWithContent;
			convertToPDF = false;
			encrypt = false;
			this.cert = cert;
			this.cert2 = cert2;
			this.commonSignatureSettings = commonSignatureSettings;
			this.filePathsConfig = filePathsConfig;
			this.XMLSignatureConfig = XMLSignatureConfig;
			this.OOXMLSignatureConfig = OOXMLSignatureConfig;
			this.ZFOSignatureConfig = ZFOSignatureConfig;
			this.ISDOCSignatureConfig = ISDOCSignatureConfig;
			this.signatureConfig = signatureConfig;
			this.PDFSignatureConfig = PDFSignatureConfig;
			this.timestampConfig = timestampConfig;
			PDFConversionType = PDFConversionType.None;
			this.fileExtensionsConfig = fileExtensionsConfig;
        }

		/// <summary>
		/// Throws outside content mode; it holds a default value when the signature was detached,
		/// because then the output goes to GeneratedExternalFiles.
		/// </summary>
		public FileWithContent<byte[]> SignedFileWithContent
        {
			get
            {
				CheckFileContentInitialization();
				return signedFileWithContent;
            }
        }

		/// <summary>
		/// Returns a copy as an array, so callers cannot change the internal list; null when
		/// nothing external has been generated.
		/// </summary>
		public FileWithContent<byte[]>[] GeneratedExternalFiles
        {
			get
            {
				CheckFileContentInitialization();
				return generatedExternalFilesWithContent == null ? null : generatedExternalFilesWithContent.ToArray();
            }
        }

		public string OriginalFileName
        {
			get
            {
				CheckFilePathInitialization();
				return originalFileName;
			}

		}
		public string OriginalDirectoryPath
		{
			get
			{
				CheckFilePathInitialization();
				return originalDirectoryPath;
			}

		}
		public string SignedFileName
		{
			get
			{
				CheckFilePathInitialization();
				return signedFileName;
			}
		}

		/// <summary>
		/// True for any non-empty conversionResultMsg, which covers "OK" as well as an error text
		/// kept after a failed conversion attempt.
		/// </summary>
		public bool ConvertedToPDF
        {
			get
            {
				CheckFilePathInitialization();
				return !string.IsNullOrEmpty(conversionResultMsg);
			}
		}

		/// <summary>
		/// Decrypts a store copy into a temporary file and returns that file's path.
		/// useRandomTempFileName picks between Path.GetTempFileName and a free name derived from
		/// fileName in the temp folder. Failures opening the store file become StoreFileIOException
		/// and failures on the temporary file become TempFileIOException; both are rethrown
		/// wrapped. The temporary copy is left for the caller.
		/// </summary>
		protected string GetFilePath(string fileName, string cipherFileName, bool useRandomTempFileName)
		{
			CheckFilePathInitialization();

			string path = null;
			if (cipherFileName != null)
			{
				try
				{
					// FileMode.Open makes a missing store file throw an IOException, which the
					// outer catch turns into StoreFileIOException.
					using (FileStream cipherFile = new FileStream(Path.Combine(cipherDirectoryPath, cipherFileName), FileMode.Open, FileAccess.Read))
					{
						try
                        {
							// path is assigned before the temporary file is opened, so the error
							// message can tell a failure to create a temporary name (path still
							// empty) from a failure while writing that file.
							path = useRandomTempFileName ? Path.GetTempFileName()
								: Utils.GetNotExistedFilePath(fileName, Path.GetTempPath());
							using (FileStream tempFile = new FileStream(path, FileMode.Create, FileAccess.Write))
							{
								Crypto2.DecryptAndWriteToStreamOneOff(cipherFile, tempFile);
							}
                        }
						catch (IOException ex)
                        {
							signingResult = SigningResultEnum.TempFileIOException;
							throw new FileToSignAndTimestampException(string.IsNullOrEmpty(path) ? "Chyba při vytváření dočasného souboru."
								: "Chyba při práci s dočasným souborem " + path + ".", ex);
						}
					}
				}
				catch (IOException ex)
				{
					signingResult = SigningResultEnum.StoreFileIOException;
					throw new FileToSignAndTimestampException("Chyba při práci se souborem v úložišti " + Path.Combine(cipherDirectoryPath, cipherFileName) + ".", ex);
				}
				return path;
			}
			else throw new Exception("File name is null.");
		}

		/// <summary>
		/// With a cipher name this returns a decrypted temporary copy; otherwise it combines
		/// outOriginalPath, which ProcessResultingFiles sets, so it resolves after a signing run.
		/// </summary>
		public string GetOriginalFilePath()
		{
			return originalFileName == null ? null :
				(cipherOriginalFileName == null ? Path.Combine(outOriginalPath, originalFileName) : GetFilePath(originalFileName, cipherOriginalFileName, false));
		}

		/// <summary>
		/// Falls back to the source directory when outSignedPath is unset, so before conversion the
		/// signed path is the original file's own location.
		/// </summary>
		public string GetSignedFilePath()
		{
			return signedFileName == null ? null :
				(cipherSignedFileName == null ? Path.Combine(outSignedPath == null ? originalDirectoryPath : outSignedPath, signedFileName) : GetFilePath(signedFileName, cipherSignedFileName, false));
		}

		/// <summary>
		/// Returns null when no signature file name exists yet, as after an unrun or failed
		/// signing.
		/// </summary>
		public string GetSignaturePath()
		{
			return signatureFileName == null ? null :
				(cipherSignatureName == null ? Path.Combine(outSignaturePath, signatureFileName) : GetFilePath(signatureFileName, cipherSignatureName, false));
		}

		/// <summary>
		/// Same resolution as the signature path, applied to the external timestamp file.
		/// </summary>
		public string GetTimestampPath()
		{
			if (timestampFileName == null) return null;

			return cipherTimestampName == null ? Path.Combine(outTimestampPath, timestampFileName) : GetFilePath(timestampFileName, cipherTimestampName, false);
		}

		/// <summary>
		/// Decrypts into a randomly named temporary file and opens it for reading;
		/// FileShare.ReadWrite lets the file be opened while other handles to it exist. Errors from
		/// either step end as a FileToSignAndTimestampException, with SourceFileIOException set for
		/// errors on opening.
		/// </summary>
		protected FileStream GetFileStream(string fileName, string cipherFileName)
		{
			CheckFilePathInitialization();
			string path = GetFilePath(fileName, cipherFileName, true);
			try
			{
				return new TempFileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, cipherFileName != null);
			}
			catch (IOException ex)
			{
				signingResult = SigningResultEnum.SourceFileIOException;
				throw new FileToSignAndTimestampException("Problém při práci se souborem " + path + ".", ex);
			}
			catch (ArgumentException ex)
			{
				signingResult = SigningResultEnum.SourceFileIOException;
				throw new FileToSignAndTimestampException("Problém při práci se souborem " + path + ".", ex);
			}
		}

		/// <summary>
		/// Opens an existing plain file. ArgumentException covers empty or malformed paths and is
		/// reported the same way as I/O errors.
		/// </summary>
		protected FileStream GetFileStream(string filePathAndName)
		{
			CheckFilePathInitialization();
			try
			{
				return new TempFileStream(filePathAndName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, false);
			}
			catch (IOException ex)
			{
				signingResult = SigningResultEnum.SourceFileIOException;
				throw new FileToSignAndTimestampException("Problém při práci se souborem " + filePathAndName + ".", ex);
			}
			catch (ArgumentException ex)
			{
				signingResult = SigningResultEnum.SourceFileIOException;
				throw new FileToSignAndTimestampException("Problém při práci se souborem " + filePathAndName + ".", ex);
			}
		}

		/// <summary>
		/// Unlike GetOriginalFilePath, this falls back to the source directory while
		/// outOriginalPath is unset, so SignAndTimestamp can call it before any output directory
		/// exists.
		/// </summary>
		public FileStream GetOriginalFileStream()
		{
			return cipherOriginalFileName == null ? GetFileStream(Path.Combine(outOriginalPath == null ?
				originalDirectoryPath : outOriginalPath, originalFileName)) : GetFileStream(originalFileName, cipherOriginalFileName);
		}

		/// <summary>
		/// Before conversion it reads the same file as the original stream; after
		/// ProcessConvertedFile it reads the converted PDF from the temp folder.
		/// </summary>
		public FileStream GetSignedFileStream()
		{
			return cipherSignedFileName == null ? GetFileStream(Path.Combine(outSignedPath == null ? originalDirectoryPath : outSignedPath, signedFileName)) :
				GetFileStream(signedFileName, cipherSignedFileName);
		}

		/// <summary>
		/// Null when no signature file name is known; otherwise it opens the written signature or
		/// its decrypted store copy.
		/// </summary>
		public Stream GetSignatureStream()
		{
			CheckFilePathInitialization();
			return signatureFileName == null ? null :
				(cipherSignatureName == null ? GetFileStream(Path.Combine(outSignaturePath, signatureFileName)) : GetFileStream(signatureFileName, cipherSignatureName));
		}

		public Stream GetTimestampStream()
		{
			CheckFilePathInitialization();
			return timestampFileName == null ? null :
				(cipherTimestampName == null ? GetFileStream(Path.Combine(outTimestampPath, timestampFileName)) : GetFileStream(timestampFileName, cipherTimestampName));
		}

		/// <summary>
		/// Writes the converted PDF to the temp folder as "&lt;stem&gt;_CONVERTED.pdf", replacing
		/// any file already there, and points signedFileName and outSignedPath at it. For "a.docx"
		/// this gives "a_CONVERTED.pdf", whose ".pdf" extension then routes SignAndTimestamp to PDF
		/// signing.
		/// </summary>
		private void ProcessConvertedFile(byte[] convertedFile)
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(originalFileName) + "_CONVERTED.pdf");
			using (FileStream convertedFileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				Utils.CopyBufferToStream(convertedFile, convertedFileStream);
			}
			signedFileName = Path.GetFileName(path);
			outSignedPath = Path.GetDirectoryName(path);
		}

		/// <summary>
		/// Stores the signed file or the external signature to its destination.
		/// </summary>
		/// <param name="signedFile">Buffer of signed or converted file.</param>
		/// <param name="signedFileExtension">Source file extension.</param>
		/// <param name="externalSignature">Signature is in external file (not original file).</param>
		/// <returns>Original file name.</returns>
		private string ProcessResultingFiles(byte[] signedFile, string signedFileExtension, bool externalSignature)
		{
			string signatureFileName;

			// Captures the name before the BackupOriginal2 branch can rename originalFileName to a
			// .bak name, so the external timestamp is still named after the file the user gave.
			string originalPath = originalFileName;
			if (!externalSignature)
            {
				// Embedded signatures keep the stem and take the lowercased signing extension.
				// "report.pdf" gives "report.pdf", equal to the original, while "Report.PDF" gives
				// "Report.pdf", which fails the case-sensitive equality tests below.
				signatureFileName = Path.GetFileNameWithoutExtension(originalFileName) + signedFileExtension;
            }
			else
            {
				if (useCUZKRules)
				{
					// CUZK naming appends to the whole name: "a.pdf" gives "a.pdf.p7s".
					signatureFileName = originalFileName + ".p7s";
				}
				else
				{
					// Otherwise the configured signature extension, or ".p7s" when none is set,
					// replaces the original one: "a.pdf" gives "a.p7s".
					string ext = fileExtensionsConfig.ExtensionForCreatingSignatures == null ? ".p7s" : fileExtensionsConfig.ExtensionForCreatingSignatures;
					signatureFileName = Path.GetFileNameWithoutExtension(originalFileName) + ext;
				}
				
			}

			if (initType == InitType.UseFilePath)
			{
				if (useCUZKRules)
				{
					// The CUZK destination is either the CUZK source folder or the configured CUZK
					// folder. No free-name search is done, so the FileMode.Create write below
					// replaces a file of the same name.
					string path = Path.Combine(filePathsConfig.CUZKUseSourceFolderAsDestination ? CUZKDirectoryPath : filePathsConfig.CUZKDestinationFolderPath, signatureFileName);
					this.signatureFileName = Path.GetFileName(path);
					this.outSignaturePath = Path.GetDirectoryName(path);
					this.outOriginalPath = originalDirectoryPath;
				}
				else
				{
					switch (filePathsConfig.FileDestination)
					{
						case FileDestinationType.OverrideOriginal2:
							// Same name as the original: the original is moved into the temp
							// folder, deleting any earlier file of that name there first so
							// File.Move does not fail. That frees the original name for the signed
							// output written below.
							if (signatureFileName == originalFileName)
							{
								this.signatureFileName = signatureFileName;
								this.outSignaturePath = originalDirectoryPath;
								this.outOriginalPath = Path.GetTempPath();
								File.Delete(Path.Combine(outOriginalPath, originalFileName));
								File.Move(Path.Combine(this.outSignaturePath, this.signatureFileName), Path.Combine(outOriginalPath, originalFileName));
							}
							else
							{
								// Different name: the output gets a free name in the source
								// directory and the original stays where it is.
								string path = Utils.GetNotExistedFilePath(signatureFileName, originalDirectoryPath);
								this.signatureFileName = Path.GetFileName(path);
								this.outSignaturePath = originalDirectoryPath;
								this.outOriginalPath = originalDirectoryPath;
							}
							break;
						case FileDestinationType.BackupOriginal2:
							// Same name as the original: the original is renamed to a free
							// "<name>.bak" variant in the same directory, and both
							// originalFileName and signedFileName then point at that backup. The
							// signed output then takes the original name, so "a.pdf" leaves
							// "a.pdf.bak" next to a signed "a.pdf".
							if (signatureFileName == originalFileName)
							{
								this.signatureFileName = signatureFileName;
								this.outSignaturePath = originalDirectoryPath;
								this.outOriginalPath = this.outSignedPath = originalDirectoryPath;
								this.originalFileName = this.signedFileName = Path.GetFileName(Utils.GetNotExistedFilePath(originalFileName + ".bak", originalDirectoryPath));
								File.Move(Path.Combine(this.outSignaturePath, this.signatureFileName), Path.Combine(outOriginalPath, originalFileName));
							}
							else
							{
								string path = Utils.GetNotExistedFilePath(signatureFileName, originalDirectoryPath);
								this.signatureFileName = Path.GetFileName(path);
								this.outSignaturePath = originalDirectoryPath;
								this.outOriginalPath = originalDirectoryPath;
							}
							break;
						case FileDestinationType.ChooseCustomDestination:
							// A missing custom folder is not created. The run is marked
							// StoreFileIOException and signatureErrorOccured, so no output is
							// written and no external timestamp is requested.
							if (Directory.Exists(filePathsConfig.CustomDestinationFolderPath))
							{
								string path = Utils.GetNotExistedFilePath(signatureFileName, filePathsConfig.CustomDestinationFolderPath);
								this.signatureFileName = Path.GetFileName(path);
								this.outSignaturePath = filePathsConfig.CustomDestinationFolderPath;
								this.outOriginalPath = originalDirectoryPath;
							}
							else
							{
								signingResult = SigningResultEnum.StoreFileIOException;
								signatureErrorOccured = true;
							}
							break;
					}
				}
				if (!signatureErrorOccured)
				{
					// FileMode.Create replaces any existing file at the chosen path with the
					// signed bytes.
					using (FileStream signatureFileStream = new FileStream(Path.Combine(this.outSignaturePath, this.signatureFileName), FileMode.Create, FileAccess.Write, FileShare.None))
					{
						Utils.CopyBufferToStream(signedFile, signatureFileStream);
					}
				}
			}
			else
			{
				// Content mode writes nothing to disk: an embedded signature becomes the signed
				// file, and a detached one is appended to the external list with a "_SIGNATURE"
				// suffix before the extension.
				if (!externalSignature)
				{
					this.signedFileWithContent = new FileWithContent<byte[]>(signedFile, signatureFileName, true);
				}
				else
				{
					if (generatedExternalFilesWithContent == null)
					{
						generatedExternalFilesWithContent = new List<FileWithContent<byte[]>>();
					}
					generatedExternalFilesWithContent.Add(new FileWithContent<byte[]>(signedFile, Path.GetFileNameWithoutExtension(signedFileName)
						+ "_SIGNATURE" + signedFileExtension, true));
				}
			}

			return originalPath;
		}

		/// <summary>
		/// Stores an external timestamp token. The originalFileName parameter hides the field and
		/// carries the name ProcessResultingFiles returned, before any backup rename. In content
		/// mode the token is appended to the external list with its flag false.
		/// </summary>
		private void ProcessExternalTimestampFile(byte[] tms, string originalFileName)
		{
			if (initType == InitType.UseFilePath)
			{
				if (useCUZKRules)
				{
					// CUZK naming appends ".tsr" to the signature name, so "a.pdf.p7s" gives
					// "a.pdf.p7s.tsr"; File.WriteAllBytes replaces any file already there.
					string path = Path.Combine(filePathsConfig.CUZKUseSourceFolderAsDestination ? CUZKDirectoryPath : filePathsConfig.CUZKDestinationFolderPath, this.signatureFileName + ".tsr");
					File.WriteAllBytes(path, tms);
					this.timestampFileName = Path.GetFileName(path);
					this.outTimestampPath = Path.GetDirectoryName(path);
				}
				else
				{
					// Otherwise a free "<stem>_TIMESTAMP.p7s" name is chosen in the custom folder
					// when that destination is configured, or else in the source directory.
					string path = Utils.GetNotExistedFilePath(Path.GetFileNameWithoutExtension(originalFileName) + "_TIMESTAMP.p7s", filePathsConfig.FileDestination == FileDestinationType.ChooseCustomDestination ?
						filePathsConfig.CustomDestinationFolderPath : originalDirectoryPath);
					File.WriteAllBytes(path, tms);
					this.timestampFileName = Path.GetFileName(path);
					this.outTimestampPath = Path.GetDirectoryName(path);
				}
			}
			else
            {
				if (generatedExternalFilesWithContent == null)
				{
					generatedExternalFilesWithContent = new List<FileWithContent<byte[]>>();
				}
				generatedExternalFilesWithContent.Add(new FileWithContent<byte[]>(tms, Path.GetFileNameWithoutExtension(signedFileName) + "_TIMESTAMP.p7s", false));
			}
		}

		/// <summary>
		/// Runs one signing pass: optional conversion, input selection, a dispatch by extension,
		/// placement of the output, then an optional external timestamp. Failures either throw
		/// FileToSignAndTimestampException or leave fileBuffer null and set signatureErrorOccured;
		/// callers read ErrorOccured and the result properties afterwards.
		/// </summary>
		public void SignAndTimestamp(DateTime signingTime, TElX509Certificate[] ChainCerts, PDFAnnotationInfo? annotationInfo = null)
		{
			this.chainCerts = ChainCerts;
			// Clears the stored cipher names so the signature and timestamp getters resolve the
			// files this run writes and not store copies from an earlier state.
			cipherSignatureName = cipherTimestampName = null;
			conversionResultMsg = null;
			this.signingTime = signingTime;
			if (convertToPDF)
			{
				// Conversion needs a path, so a content-mode object with convertToPDF set would
				// throw here. Files whose extension is not in the supported list skip conversion.
				CheckFilePathInitialization();
				if (ConversionToPdfLogic.GetSupportedFileTypes(PDFConversionType).Contains(Path.GetExtension(originalFileName).ToLower()))
				{
					try
					{
						Stream convertedStream = this.initType == InitType.UseFilePath ? GetOriginalFileStream()
							: (Stream)new MemoryStream(fileWithContent.Content);
						using (Stream stream = convertedStream)
						{
							fileBuffer = ConversionToPdfLogic.ConvertToPdf(PDFConversionType, Path.GetExtension(originalFileName), stream);
						}
						if (this.initType == InitType.UseFilePath)
						{
							ProcessConvertedFile(fileBuffer);
						}
						conversionResultMsg = "OK";
					}
					catch (Exception ex)
					{
						conversionResultMsg = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
					}
				}
			}
			Stream input = null;
			bool externalSignature = false;
			string fileExtension;
			try
			{
				if (fileBuffer != null)
				{
					// CopyBufferToStream leaves the position at the end, which is why the position
					// is reset to zero before reading.
					input = new MemoryStream(fileBuffer.Length);
					Utils.CopyBufferToStream(fileBuffer, input);
				}
				else
				{
					input = this.initType == InitType.UseFilePath ? GetOriginalFileStream() : (Stream)new MemoryStream(fileWithContent.Content);
				}

				input.Position = 0;
				// In path mode the extension comes from signedFileName, so a converted file is
				// treated as ".pdf". Lowercasing lets ".PDF" or ".XML" match the branches below.
				fileExtension = (this.initType == InitType.UseFilePath ? Path.GetExtension(signedFileName) : fileWithContent.Extension).ToLower();
				// Branches are tried in order and the first match wins. A format whose
				// InnerSignature flag is off falls through to the detached PKCS#7 signature, so a
				// ".docx" with the OOXML flag off ends in CreateP7SSignature with
				// externalSignature true.
				if (PDFSignatureConfig.InnerSignature && fileExtension == ".pdf")
				{
					if (annotationInfo != null)
                    {
						// The annotation is added before signing so the signature covers it; the
						// old stream is closed and replaced by the annotated copy.
						Stream tmp = InsertPdfAnnotation(PDFSignatureConfig.WidgetSettings, input, (PDFAnnotationInfo)annotationInfo);
						input.Close();
						input = tmp;
						input.Position = 0;
					}
					if (convertToPDFA)
					{
						// When the PDF/A conversion returns null the unconverted input is signed
						// instead; either way conversionResultMsg receives the converter's
						// message.
						using (Stream convertedStream = ConversionToPDFALogic.ConvertToPDFA(input, ConversionToPdfLogic.ConversionType.PDFToPDFA2a, out conversionResultMsg))
						{
							if (convertedStream != null)
							{
								fileBuffer = CreateSignedPDF(PDFSignatureConfig, convertedStream);
							}
							else
							{
								fileBuffer = CreateSignedPDF(PDFSignatureConfig, input);
							}
						}	
					}
					else
					{
						fileBuffer = CreateSignedPDF(PDFSignatureConfig, input);
					}
				}
				else if (OOXMLSignatureConfig.InnerSignature && (fileExtension == ".docx" || fileExtension == ".xlsx" || fileExtension == ".pptx"))
				{
					fileBuffer = CreateSignedOpenXMLDocument(input, OOXMLSignatureConfig);
				}
				else if (ZFOSignatureConfig.InnerSignature && fileExtension.ToLower() == ".zfo")
				{
					fileBuffer = CreateSignedZFO(input);
				}
				else if (ZFOSignatureConfig.InnerSignature && fileExtension == ".fo")
				{
					fileBuffer = CreateSignedFO(input);
				}
				else if (ISDOCSignatureConfig.InnerSignature && fileExtension == ".isdocx")
				{
					fileBuffer = CreateSignedISDOCX(input);
				}
				else if (ISDOCSignatureConfig.InnerSignature && fileExtension == ".isdoc")
				{
					fileBuffer = CreateSignedISDOC(input);
				}
				else if (XMLSignatureConfig.InnerSignature && fileExtension == ".xml")
				{
					fileBuffer = CreateSignedXML(input, XMLSignatureConfig, XMLFileTypeConfig.GetCommonType());
				}
				else
				{
                    fileBuffer = CreateP7SSignature(input);
                    externalSignature = true;
				}
			}
			finally
			{
				// Closes the input even when a signing routine throws.
				if (input != null)
				{
					input.Close();
				}
			} 
			// A null buffer here means a routine recorded its failure in the result fields without
			// throwing, for example a non-zero code from the PKCS#7 signer or a caught PDF error,
			// so the run is marked as failed.
			if (fileBuffer != null)
			{
				string originalFileName = ProcessResultingFiles(fileBuffer, fileExtension, externalSignature);

				if (!signatureErrorOccured && timestampConfig != null && timestampConfig.Value.UseTimestamp && timestampConfig.Value.External)
				{
					// The external timestamp covers the bytes just written (signed document or
					// detached signature). The token replaces fileBuffer and is stored only when
					// the server status was 0.
					if ((fileBuffer = CreateExternalTimestamp(timestampConfig.Value, fileBuffer)) != null)
					{
						ProcessExternalTimestampFile(fileBuffer, originalFileName);
					}
				}
			}
			else signatureErrorOccured = true;
		}
		
		/// <summary>
		/// Adds a text annotation to the first or last page and returns the result as a new stream
		/// positioned at its end. The stamper runs in append mode with the version left unchanged,
		/// so the change is added as an incremental update to the existing bytes.
		/// </summary>
		private Stream InsertPdfAnnotation(PDFWidgetSettings PDFWidgetConfig, Stream input, PDFAnnotationInfo annotationInfo)
        {
			Stream output = new MemoryStream();
			using (iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(input))
			{
				using (PdfStamper stamper = new PdfStamper(reader, output, '\0', true))
				{
					((DocWriter)stamper.Writer).CloseStream = false;
					// iText pages are numbered from 1, so 1 is the first page and NumberOfPages
					// the last.
					int pageNum = PDFWidgetConfig.WidgetOnFirstPageNotLastPage ? 1 : reader.NumberOfPages;
					iTextSharp.text.Rectangle pageBounds = reader.GetPageSize(pageNum);
					PdfArray annotsArray = reader.GetPageN(pageNum).GetAsArray(PdfName.Annots);
					List<IRectangle> AnnotsRects = annotsArray == null ? null : new List<IRectangle>(annotsArray.Size);
					if (annotsArray != null)
                    {
						for (int i = 0; i < annotsArray.Size; i++)
						{
							// Each annotation whose Rect has four numbers is read as integers into
							// a margin-widened Rectangle, so the new note keeps widgetMargin away
							// from it.
							PdfArray currRectPdfArray = annotsArray.GetAsDict(i).GetAsArray(PdfName.Rect);
							if (currRectPdfArray != null && currRectPdfArray.Size == 4)
							{
								IRectangle currRect = new Rectangle(((PdfNumber)currRectPdfArray[0]).IntValue, ((PdfNumber)currRectPdfArray[1]).IntValue, ((PdfNumber)currRectPdfArray[2]).IntValue, ((PdfNumber)currRectPdfArray[3]).IntValue, true);
								AnnotsRects.Add(currRect);
							}
						}
					}

					int widgetOffsetX;
					int widgetOffsetY;
					// Explicit coordinates are clamped so the box stays on the page: on a page 595
					// wide, CoorX 580 gives 580 + 34 = 614, which is not below 595, so x becomes
					// 561. Y is clamped against 41, the widget height.
					if (PDFWidgetConfig.UseCoordinatesNotPagePos)
					{
						widgetOffsetX = PDFWidgetConfig.CoorX + 34 < pageBounds.Width ?
							(int)PDFWidgetConfig.CoorX : (int)(pageBounds.Width - 34);
						widgetOffsetY = PDFWidgetConfig.CoorY + 41 < pageBounds.Height ?
							(int)PDFWidgetConfig.CoorY : (int)(pageBounds.Height - 41);
					}
					else
					{
						// Corner placement keeps a 12-unit margin: on a 595 by 842 page, right
						// gives x = 595 - 34 - 12 = 549 and upper gives y = 842 - 41 - 12 = 789.
						widgetOffsetX = PDFWidgetConfig.LeftPagePosNotRight ?
							12 : (int)pageBounds.Width - 34 - 12;
						widgetOffsetY = PDFWidgetConfig.UpperPagePosNotLower ?
							(int)pageBounds.Height - 41 - 12 : 12;
					}
					IRectangle newWidgetRendtange = new Rectangle(widgetOffsetX, widgetOffsetY, 34, 34, false);

					// Moved only when the page has annotations; otherwise the computed corner or
					// coordinates are used as they are.
					if (AnnotsRects != null)
                    {
						newWidgetRendtange = GetFreeSpaceRectangle(newWidgetRendtange, AnnotsRects, new Size((int)pageBounds.Width,
							(int)pageBounds.Height));
                    }

					// The iText rectangle is shifted up by 17 units: a box at y 12 with height 34
					// spans 29 to 63. The note is created closed, with the given author and text
					// and the "Comment" icon.
					PdfAnnotation pdfAnnotation = PdfAnnotation.CreateText(stamper.Writer, ((Rectangle)newWidgetRendtange).ToTextSharpRectangle(0, 17),
						annotationInfo.Author, annotationInfo.Text, false, "Comment");
					stamper.AddAnnotation(pdfAnnotation, pageNum);
				}
			}
			return output;
		}

		/// <summary>
		/// True when the run was marked failed, when the timestamp result is anything other than Ok
		/// or None, or when signingResult is not Ok.
		/// </summary>
		public bool ErrorOccured
        {
			get
            {
				if (!signatureErrorOccured && (timestampingResult == TimestampingResultEnum.Ok || timestampingResult == TimestampingResultEnum.None))
				{
					return signingResult != SigningResultEnum.Ok;
				}
				else return true;
			}
		}

		public bool OriginalFileIsSignedFile
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Signs a PDF through a temporary file copy: the document is opened on that copy, the
		/// signature and optional encryption are prepared, and Close(true) saves the changes into
		/// the copy, whose bytes are then returned. Errors other than IOException are mapped by
		/// ProcessTimestampException and SetSigningResult, and the method returns null unless one
		/// of them throws.
		/// </summary>
		protected byte[] CreateSignedPDF(PDFSignatureConfig PDFSignatureConfig, Stream fileToSignStream)
		{
			byte[] result = null;
			bool documentOpened = false;
			string temp = null;
			Stream tempStream = null;
			TElPDFDocument pdfDocument = new TElPDFDocument();
			TElPDFPublicKeySecurityHandler pubKeySecurity = null;
			try
			{
				// The library works on a seekable file stream, so the input is copied to a
				// temporary file that the final finally block always deletes.
				temp = Path.GetTempFileName();
				tempStream = new FileStream(temp, FileMode.Open, FileAccess.ReadWrite);
				Utils.CopyStream(fileToSignStream, tempStream);
				tempStream.Position = 0;
				pdfDocument.Open(tempStream);
				try
				{
					// This message text is matched in SetSigningResult, which turns it into
					// EncryptedPDFdocument without rethrowing, so an encrypted PDF yields a null
					// result and not an exception.
					if (pdfDocument.Encrypted) throw new Exception("Document encrypted");
					pdfDocument.Adobe8Compatibility = false;

					TElPDFSignature sig = pdfDocument.get_Signatures(pdfDocument.AddSignature());
					if (PDFSignatureConfig.UsePAdES)
					{
						pubKeySecurity = new TElPDFAdvancedPublicKeySecurityHandler();
						((TElPDFAdvancedPublicKeySecurityHandler)pubKeySecurity).AutoCollectRevocationInfo = false;
						((TElPDFAdvancedPublicKeySecurityHandler)pubKeySecurity).IgnoreChainValidationErrors = true;
					}
					else
					{
						pubKeySecurity = new TElPDFPublicKeySecurityHandler();
					}
					sig.Handler = pubKeySecurity;

					sig.SigningTime = signingTime;
					sig.Reason = PDFSignatureConfig.SignatureReason;
					// The two permissions are separate bits, so allowing both form filling and
					// commenting gives AllowedChanges 3.
					if (PDFSignatureConfig.AllowFillInForms)
                    {
						sig.AllowedChanges |= 1;
					}
					if (PDFSignatureConfig.AllowComment)
					{
						sig.AllowedChanges |= 2;
					}
					switch (PDFSignatureConfig.PDFSignatureType)
                    {
						case PDFSignatureType.Invisible:
							sig.Invisible = true;
							break;
						case PDFSignatureType.Visible:
						case PDFSignatureType.VisibleName:
							sig.Invisible = false;
							break;
						// The MDP variant is a visible signature with its own signature type
						// value; SetSigningResult maps the library's "only one MDP signature"
						// message to MDPsignatureExist.
						case PDFSignatureType.MDP:
							sig.Invisible = false;
							sig.SignatureType = 2;
							break;
					}

					if (!sig.Invisible)
					{
						// A visible widget needs a document version of at least 130, so lower
						// versions are raised; the library's refusal to change the version of a
						// signed document maps to CannotModifyVersionInSignedDocument.
						if (pdfDocument.DocumentVersion < 130) pdfDocument.DocumentVersion = 130;
						pdfDocument.PDFFile.PromptReassemble = true;
						SetSigWidget(PDFSignatureConfig, sig, pdfDocument);
					}

					// The storage holds the signing certificate first and then any chain
					// certificates, which the handler uses to build the signature.
					TElMemoryCertStorage certStorage = new TElMemoryCertStorage();
					certStorage.Add(cert, true);
					AddCACerts(certStorage);
					pubKeySecurity.CertStorage = certStorage;
					pubKeySecurity.SignatureType = TSBPDFPublicKeySignatureType.sbpstPKCS7Detached;
					pubKeySecurity.CustomName = "Adobe.PPKMS";
					pubKeySecurity.HashAlgorithm = Utils.GetTElHashAlgorithm(commonSignatureSettings.HashAlgorithm);
					// Only the internal timestamp mode attaches a TSP client here; the external
					// mode stamps the finished file later in SignAndTimestamp.
					if (timestampConfig != null && timestampConfig.Value.UseTimestamp && !timestampConfig.Value.External)
					{
						pubKeySecurity.TSPClient = CreateHTTPTSPClient(timestampConfig.Value);
					}
					if (PDFSignatureConfig.EncryptSignedPDF)
                    {
						// Encryption uses a recipient certificate taken from the certificate store
						// by thumbprint, or a password that serves as both user and owner password
						// with all permissions enabled.
						TElPDFSecurityHandler securityHandler = PDFSignatureConfig.EncryptSettings.EncryptUsingCertificate ? (TElPDFSecurityHandler)new TElPDFPublicKeySecurityHandler()
							: (TElPDFSecurityHandler)new TElPDFPasswordSecurityHandler();
						pdfDocument.EncryptionHandler = securityHandler;
						securityHandler.EncryptMetadata = true;
						securityHandler.StreamEncryptionAlgorithm = 28679;
						securityHandler.StringEncryptionAlgorithm = 28679;
						securityHandler.StreamEncryptionKeyBits = 0;
						securityHandler.StringEncryptionKeyBits = 0;
						if (PDFSignatureConfig.EncryptSettings.EncryptUsingCertificate)
						{
							TElX509Certificate encryptCert = new TElX509Certificate();
							encryptCert = GetTElX509StoreCertificate(PDFSignatureConfig.EncryptSettings.CertificateThumbprint);
							int id = ((TElPDFPublicKeySecurityHandler)securityHandler).AddRecipientGroup();
							((TElPDFPublicKeySecurityHandler)securityHandler).get_RecipientGroups(id).AddRecipient(encryptCert);
						}
						else
						{
							((TElPDFPasswordSecurityHandler)securityHandler).UserPassword = PDFSignatureConfig.EncryptSettings.EncryptionPassword;
							((TElPDFPasswordSecurityHandler)securityHandler).OwnerPassword = PDFSignatureConfig.EncryptSettings.EncryptionPassword;
							((TElPDFPasswordSecurityHandler)securityHandler).Permissions.EnableAll();
						}
						pdfDocument.SignAndEncrypt();
					}
					// Set only after all setup succeeded, so the finally block saves (Close(true))
					// only a fully prepared document and otherwise discards changes.
					documentOpened = true;
				}
				finally
				{
					pdfDocument.Close(documentOpened);
				}
			}
			catch (IOException ex)
			{
				signingResult = SigningResultEnum.TempFileIOException;
				throw new FileToSignAndTimestampException("Chyba při práci s kopií PDF dokumentu.", ex);
			}
			catch (Exception ex)
			{
				ProcessTimestampException(ex);
				SetSigningResult(ex);
			}
			finally
			{
				// Bytes are read back only when the document was prepared and the save closed it.
				// Any document still open is closed without saving, and the temporary file is
				// removed on every path.
				if (documentOpened && !pdfDocument.Opened)
				{
					tempStream.Position = 0;
					result = new byte[tempStream.Length];
					tempStream.Read(result, 0, (int)tempStream.Length);
					// Reports Ok only when a TSP client was attached to the handler; otherwise
					// None, as no embedded timestamp was requested.
					this.timestampingResult = pubKeySecurity.TSPClient == null ? TimestampingResultEnum.None : TimestampingResultEnum.Ok;
				}
				else if (pdfDocument.Opened) pdfDocument.Close(false);
				pdfDocument.Dispose();
				if (tempStream != null) tempStream.Close();
				if (temp != null) File.Delete(temp);
			}

			return result;
		}

		/// <summary>
		/// Sizes and places the visible signature box. Width is the measured text plus 10, plus the
		/// scaled image width when a background image is used, capped at the page width. For text
		/// measuring 150 on a 595 by 842 page this gives 150 + 5 + 10 = 165, and upper right places
		/// it at x 418, y 789 before collisions are resolved.
		/// </summary>
		private void SetSigWidget(PDFSignatureConfig PDFSignatureConfig, TElPDFSignature sig, TElPDFDocument document)
        {
			PDFWidgetSettings PDFWidgetConfig = PDFSignatureConfig.WidgetSettings;
			sig.WidgetProps.AutoFontSize = sig.WidgetProps.AutoPos = sig.WidgetProps.AutoSize = sig.WidgetProps.AutoText = false;
			sig.WidgetProps.BackgroundStyle = TSBPDFWidgetBackgroundStyle.sbpwbsNone;
			if (PDFWidgetConfig.UseBackgroundImage)
			{
				AddBackgroundImage(sig.WidgetProps, PDFWidgetConfig.BackgroundImage, PDFWidgetConfig.BackgroundImageHeight, PDFWidgetConfig.BackgroundImageWidth);
			}
			// The library indexes pages from 0, so the last page is PageInfoCount - 1.
			sig.Page = PDFWidgetConfig.WidgetOnFirstPageNotLastPage ? 0 : document.PageInfoCount - 1;
			TElPDFPageInfo pageInfo = document.get_PageInfos(sig.Page);
			// With an image, text starts at its stretched width, so the text sits to the right of
			// the image.
			float textLength = SetSignatureText(sig.WidgetProps, cert, PDFWidgetConfig.UseBackgroundImage ? (int?)sig.WidgetProps.StretchX : null) + 10;
			sig.WidgetProps.Height = widgetHeight;
			int widgetWidth = (PDFWidgetConfig.UseBackgroundImage ? (int)textLength + (int)sig.WidgetProps.StretchX : (int)textLength);
			if (widgetWidth > pageInfo.Width) widgetWidth = pageInfo.Width;
			sig.WidgetProps.Width = widgetWidth;
			if (PDFWidgetConfig.UseCoordinatesNotPagePos)
			{
				sig.WidgetProps.OffsetX = PDFWidgetConfig.CoorX + widgetWidth < pageInfo.Width ?
					PDFWidgetConfig.CoorX : pageInfo.Width - widgetWidth;
				sig.WidgetProps.OffsetY = PDFWidgetConfig.CoorY + widgetHeight < pageInfo.Height ?
					PDFWidgetConfig.CoorY : pageInfo.Height - widgetHeight;
			}
			else
			{
				sig.WidgetProps.OffsetX = PDFWidgetConfig.LeftPagePosNotRight ? widgetMargin : pageInfo.Width - widgetWidth - widgetMargin;
				sig.WidgetProps.OffsetY = PDFWidgetConfig.UpperPagePosNotLower ? pageInfo.Height - widgetHeight - widgetMargin : widgetMargin;
			}

			// The new signature was appended last, so the loop stops before it and collects only
			// earlier visible widgets, each widened by the margin.
			List<Rectangle> rects = new List<Rectangle>(document.SignatureCount - 1);
			for (int i = 0; i < document.SignatureCount - 1; i++)
			{
				TElPDFSignature curSig = document.get_Signatures(i);
				if (!curSig.Invisible) rects.Add(new Rectangle(curSig.WidgetProps, true));
			}
			IRectangle newRect = GetFreeSpaceRectangle(new Rectangle(sig.WidgetProps, false), rects, new Size(pageInfo.Width, pageInfo.Height));
			sig.WidgetProps.OffsetX = newRect.X;
			sig.WidgetProps.OffsetY = newRect.Y;

			// The font is embedded after positioning; the widget text drawn by AddCustomText uses
			// this embedded font.
			AddTrueTypeFont(sig.WidgetProps);
		}

		/// <summary>
		/// Inclusive overlap test, so boxes that only touch at an edge also count as overlapping;
		/// returns the first hit in enumeration order, or null.
		/// </summary>
		private static IRectangle FindFirstSurfaceJointRectangle(IRectangle sourceRect, IEnumerable<IRectangle> rectangles)
        {
			foreach (IRectangle rect in rectangles)
            {
				if (sourceRect.X + sourceRect.Width >= rect.X && sourceRect.X <= rect.X + rect.Width
					&& sourceRect.Y + sourceRect.Height >= rect.Y && sourceRect.Y <= rect.Y + rect.Height)
                {
					return rect;
                }
            }
			return null;
        }

		/// <summary>
		/// Moves newRect in place until it overlaps no occupied box. Each hit pushes it one unit
		/// past the obstacle, away from its own page side. Past the margin it changes row, 54 down
		/// in the upper half or 52 up in the lower half, and returns to the margin column. At the
		/// page edge it pins to a corner and stops. Example: left side, width 115, obstacle
		/// spanning x 0 to 139 gives X = 140.
		/// </summary>
		private static IRectangle GetFreeSpaceRectangle(IRectangle newRect, IEnumerable<IRectangle> occupiedRects, Size pageSize)
        {
			bool leftNotRight = newRect.X <= pageSize.Width / 2;
			bool lowerNotUpper = newRect.Y <= pageSize.Height / 2;
			int x = leftNotRight ? widgetMargin : pageSize.Width - newRect.Width - widgetMargin;

			IRectangle occupiedRect;
			while ((occupiedRect = FindFirstSurfaceJointRectangle(newRect, occupiedRects)) != null)
			{
				// Left-side boxes jump to the obstacle's right edge plus 1, right-side boxes to
				// its left edge minus their width minus 1.
				newRect.X = leftNotRight ? (occupiedRect.X + occupiedRect.Width + 1) :
					occupiedRect.X - newRect.Width - 1;
				if (newRect.X - widgetMargin < 0 || newRect.X + newRect.Width + widgetMargin > pageSize.Width)
				{
					if (!lowerNotUpper)
					{
						if (newRect.Y <= 0)
						{
							newRect.X = 0;
							break;
						}
						else
						{
							newRect.Y -= 54;
							if (newRect.Y < 0) newRect.Y = 0;
						}
					}
					else
					{
						if (newRect.Y + widgetHeight >= pageSize.Height)
						{
							newRect.X = pageSize.Width - newRect.Width;
							break;
						}
						else
						{
							newRect.Y += 52;
							// Keeps the whole row inside the page: on a page 842 high, Y 810 is
							// lowered to 801.
							if (newRect.Y + widgetHeight > pageSize.Height) newRect.Y = pageSize.Height - widgetHeight;
						}
					}
					newRect.X = x;
				}
			}
			return newRect;
        }

        /// <summary>
        /// Builds up to five lines from the certificate: CN with an optional O, OU and e-mail only
        /// when present, the serial as hex, and the issuer CN. Lines start at y 26 and step down by
        /// fontSize + 1, giving 26, 20, 14, 8 and 2. Returns the widest line plus the 5-unit
        /// margin.
        /// </summary>
        private float SetSignatureText(TElPDFSignatureWidgetProps widgetProps, TElX509Certificate cert, int? imageWidth)
		{
			const int fontSize = widgetFontSize;
			const int lineOffsetY = 26;
			const int textMargin = 5;
			// Zeroing both title sizes keeps the library's own title texts from taking space, so
			// only the custom lines show.
			widgetProps.SectionTitleFontSize = widgetProps.TitleFontSize = 0;
			List<string> textLines = new List<string>();
			string line1 = "CN=" + cert.SubjectName.CommonName + (string.IsNullOrEmpty(cert.SubjectName.Organization) ? string.Empty : ", O=" + cert.SubjectName.Organization);
			textLines.Add(line1);
			string line2 = string.IsNullOrEmpty(cert.SubjectName.OrganizationUnit) ? string.Empty : "OU=" + cert.SubjectName.OrganizationUnit;
			if (!string.IsNullOrEmpty(line2)) textLines.Add(line2);
			string line3 = string.IsNullOrEmpty(cert.SubjectName.EMailAddress) ? string.Empty : "emailAddress=" + cert.SubjectName.EMailAddress;
			if (!string.IsNullOrEmpty(line3)) textLines.Add(line3);
			string line4 = "serialNumber=" + Cert.SerialNumToHexadecimalString(cert.SerialNumber);
			textLines.Add(line4);
			string line5 = "ISSUER CN=" + cert.IssuerName.CommonName;
			textLines.Add(line5);
			int lineOffsetX = imageWidth.HasValue ? imageWidth.Value : textMargin;
			AddCustomText(widgetProps, textLines, fontSize, lineOffsetY, lineOffsetX);
			return MeasureCustomText(textLines) + textMargin;
		}

		/// <summary>
		/// Measures at 72 dpi so that GDI+ pixels equal points, the unit of the PDF widget. Returns
		/// the widest line, but never less than minWidgetWidth, so short names still give a box at
		/// least 100 wide.
		/// </summary>
		private float MeasureCustomText(List<string> lines)
		{
			using (Bitmap bmp = new Bitmap(10, 10))
			{
				bmp.SetResolution(72, 72);
				using (Graphics graph = Graphics.FromImage(bmp))
				{
					string fontDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");
					System.Drawing.Font font = LoadFont(Path.Combine(fontDir, fontName + ".ttf"));
					float width = minWidgetWidth;
					foreach (string line in lines)
					{
						SizeF strSize = graph.MeasureString(line, font);
						if (strSize.Width > width) width = strSize.Width;
					}
					return width;
				}
			}
		}

		private System.Drawing.Font LoadFont(string fileName)
		{
			// Loads the bundled .ttf without installing it; the first family of the private
			// collection is the one used for measuring.
			PrivateFontCollection privateFonts = new PrivateFontCollection();
			privateFonts.AddFontFile(fileName);
			FontFamily family = privateFonts.Families[0];
			// libgdiplus measures a private-collection font at one fixed size; the same family by
			// its name (installed) measures at the size given.
			System.Drawing.Font font = Environment.OSVersion.Platform == PlatformID.Unix
				? new System.Drawing.Font(family.Name, widgetFontSize) : new System.Drawing.Font(family, widgetFontSize);
			family.Dispose();
			return font;
		}

		/// <summary>
		/// Each following line is placed fontSize + 1 units lower; with size 5 that is 6 units per
		/// line.
		/// </summary>
		private static void AddCustomText(TElPDFSignatureWidgetProps widgetProps, List<string> lines, int fontSize, int lineOffsetY, int lineOffsetX)
		{
			foreach(string line in lines)
            {
				widgetProps.CustomText.Add(line, lineOffsetX, lineOffsetY, fontSize);
				lineOffsetY -= (fontSize + 1);
            }
		}

		/// <summary>
		/// Scales the image to fit within 41 high and 100 wide while keeping its aspect ratio. 200
		/// by 82 becomes 100 by 41; 400 by 41 becomes 100 by 10.25, because the second step scales
		/// height by 100/400.
		/// </summary>
		private static void AddBackgroundImage(TElPDFSignatureWidgetProps wid, byte[] image, int imageHeight, int imageWidth)
		{
			wid.BackgroundStyle = TSBPDFWidgetBackgroundStyle.sbpwbsImage;

			wid.Background.Width = imageWidth;
			wid.Background.Height = imageHeight;
			
			wid.AutoStretchBackground = false;
			wid.StretchX = imageWidth;
			wid.StretchY = imageHeight;
			if (imageHeight > 41)
			{
				wid.StretchX = imageWidth * (41f / imageHeight);
				wid.StretchY = 41;
			}
			if (wid.StretchX > 100) 
			{
				wid.StretchY = wid.StretchY * (100f / (float)wid.StretchX);
				wid.StretchX = 100;
			}
			wid.Background.Data = image;
		}

		/// <summary>
		/// Embeds the bundled font as a composite font with Identity-H encoding and a CIDFontType2
		/// descendant, built from the .ttf bytes, the .w width table and the .ctg map. The
		/// descriptor metrics are fixed values, and the four objects are added to the widget so the
		/// text can reference the font as resource T1_0.
		/// </summary>
		private void AddTrueTypeFont(TElPDFSignatureWidgetProps Wid)
		{
			TElPDFCompositeFont Font = new TElPDFCompositeFont();
			TElPDFCIDFont CIDFont = new TElPDFCIDFont();
			TElPDFCIDSystemInfo CIDSys = new TElPDFCIDSystemInfo();
			TElPDFCIDFontDescriptor Descr = new TElPDFCIDFontDescriptor();
			string fontDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonts");

			byte[] Buf;
			FileStream sourceFile = new FileStream(Path.Combine(fontDir, fontName + ".ttf"), FileMode.Open, FileAccess.Read);
			try
			{
				Buf = new byte[sourceFile.Length];
				sourceFile.Read(Buf, 0, Buf.Length);
			}
			finally
			{
				sourceFile.Close();
			}

			Descr.FontFile2 = Buf;
			Descr.FontName = fontName;
			Descr.Ascent = 1166;
			Descr.Descent = -446;
			Descr.CapHeight = 1166;
			Descr.Flags = 32;
			Descr.FontBBoxX1 = -672;
			Descr.FontBBoxY1 = -446;
			Descr.FontBBoxX2 = 1588;
			Descr.FontBBoxY2 = 1166;
			Descr.ItalicAngle = 0;
			Descr.StemV = 70;
			Descr.MissingWidth = 700;

			// 700 is the default width for any CID that the .w file does not list.
			CIDFont.DW = 700;

			// Each non-empty .w line is either "cid width" or "cid cidEnd width": "65 722" adds
			// one width, and "32 126 500" gives every CID from 32 to 126 the width 500. A
			// malformed number makes int.Parse throw a FormatException.
			StreamReader F = new StreamReader(Path.Combine(fontDir, fontName + ".w"));
			while (true)
			{
				string line = F.ReadLine();
				if (line == null)
					break;
				line = line.Trim();
				if (line == "")
					continue;
				int p = line.IndexOf(' ');
				if (p >= 0)
				{
					int cid = int.Parse(line.Substring(0, p));
					line = line.Substring(p + 1).Trim();
					p = line.IndexOf(' ');
					if (p >= 0)
					{
						int cidEnd = int.Parse(line.Substring(0, p));
						int width = int.Parse(line.Substring(p + 1));
						CIDFont.W.AddRange(cid, cidEnd, width);
					}
					else
					{
						int width = int.Parse(line);
						CIDFont.W.Add(cid, width);
					}
				}
			}
			F.Close();

			sourceFile = new FileStream(Path.Combine(fontDir, fontName + ".ctg"), FileMode.Open, FileAccess.Read);
			Buf = new byte[sourceFile.Length];
			sourceFile.Read(Buf, 0, Buf.Length);
			sourceFile.Close();
			CIDFont.CIDToGIDMapData = Buf;

			Font.BaseFont = Descr.FontName;
			Font.Encoding = "Identity-H";
			Font.ResourceName = "T1_0";
			Font.DescendantFonts = CIDFont;

			CIDSys.Registry = "Adobe";
			CIDSys.Ordering = "UCS";
			CIDFont.Subtype = "CIDFontType2";
			CIDFont.BaseFont = Descr.FontName;
			CIDFont.CIDSystemInfo = CIDSys;
			CIDFont.FontDescriptor = Descr;

			Wid.AddFont(Font);
			Wid.AddFont(CIDFont);
			Wid.AddFontObject(CIDSys);
			Wid.AddFontObject(Descr);

		}

		/// <summary>
		/// Signs an XML document and returns its bytes. It builds one reference to the root element
		/// with the file type's transform, attaches the signing certificate, optionally adds XAdES
		/// properties and saves the signature under the root. A load failure is reported as
		/// IrregularXMLFormat, and a signing failure as a timestamp error or
		/// CryptographicException, each thrown after disposing the document.
		/// </summary>
		private byte[] CreateSignedXML(Stream fileToSignStream, XmlSignatureConfig XMLSignatureConfig, XMLFileTypeConfig XMLFileTypeConfig)
		{
			TElXMLDOMDocument doc = new TElXMLDOMDocument();
			try
			{
				doc.LoadFromStream(fileToSignStream);
			}
			catch (Exception ex)
			{
				doc.Dispose();
				signingResult = SigningResultEnum.IrregularXMLFormat;
				throw new FileToSignAndTimestampException("Nesprávný formát XML.", ex);
			}
			TElXMLReference reference = new TElXMLReference();
			reference.DigestMethod = GetTElXMLHashMethod(commonSignatureSettings.HashAlgorithm);
			reference.URINode = doc.DocumentElement;
			reference.URI = string.Empty;
			reference.TransformChain.Add(XMLFileTypeConfig.Transform);
			TElXMLReferenceList referenceList = new TElXMLReferenceList();
			referenceList.Add(reference);
			TElXMLSigner signer = new TElXMLSigner();
			TElXAdESSigner XAdESProcessor = null;
			TElXMLKeyInfoX509Data keyInfo = null;
			try
			{
				signer.SignatureType = GetTElXMLSignatureType(XMLSignatureConfig.SignatureType);
				signer.CanonicalizationMethod = GetTElXMLCanonicalizationMethod(XMLSignatureConfig.CanonicalizationMethod);
				signer.SignatureMethodType = 0;
				signer.SignatureMethod = 2;
				signer.References = referenceList;
				signer.IncludeKey = true;
				// These handlers set the whitespace of the saved signature: element indentation by
				// level and 64-character wrapping of long text.
				signer.OnFormatElement += FormatElement;
				signer.OnFormatText += FormatText;

				// For the type mapped from Enveloping, the root gets an attribute Id of "id-" plus
				// a random number, and the reference points to "#id-..." instead of the empty
				// whole-document URI.
				if (signer.SignatureType == 2 && reference != null && reference.URI == "" && reference.URINode is TElXMLDOMElement)
				{
					TElXMLDOMElement referencedElement = (TElXMLDOMElement)reference.URINode;
					referencedElement.SetAttribute("Id", "id-" + SBStrUtils.__Global.IntToStr((long)SBRandom.__Global.SBRndGenerate(uint.MaxValue)));
					reference.URI = "#" + referencedElement.GetAttribute("Id");
				}

				keyInfo = new TElXMLKeyInfoX509Data(false);
				keyInfo.Certificate = cert;
				signer.KeyData = keyInfo;

				if (XMLSignatureConfig.UseXAdESSigForm)
				{
					XAdESProcessor = CreateXAdESSigner(false);
					signer.XAdESProcessor = XAdESProcessor;
				}

				signer.UpdateReferencesDigest();
				signer.GenerateSignature();
				// Set after the signature is generated, using the prefix from the file type: "ds"
				// for plain XML, "dsig" for FO and none for ISDOC.
				signer.Signature.SignaturePrefix = XMLFileTypeConfig.CustomSigNms;

				TElXMLDOMNode newElemParent = doc.DocumentElement;
				signer.Save(ref newElemParent);
				// Ok only when a XAdES processor with a TSP client took part; otherwise no
				// timestamp was requested.
				this.timestampingResult = (XAdESProcessor == null || XAdESProcessor.TSPClient == null) ? TimestampingResultEnum.None : TimestampingResultEnum.Ok;
			}
			catch (Exception ex)
			{
				doc.Dispose();
				ProcessTimestampException(ex);
				signingResult = SigningResultEnum.CryptographicException;
				throw new FileToSignAndTimestampException("Nepodařilo se podepsat soubor XML.", ex);
			}
			finally
			{
				if (XAdESProcessor != null)
				{
					if (XAdESProcessor.TSPClient != null) XAdESProcessor.TSPClient.Dispose();
					XAdESProcessor.Dispose();
				}
				if (keyInfo != null) keyInfo.Dispose();
				signer.Dispose();
			}
			using (MemoryStream result = new MemoryStream())
			{
				doc.SaveToStream(result, 0, string.Empty);
				doc.Dispose();
				byte[] bomBytes = { 0xEF, 0xBB, 0xBF }; //UTF-8 preamble bytes
				int bomLength = bomBytes.Length;
				// When the file type must not start with a byte-order mark and the output begins
				// with EF BB BF, only the bytes after those three are returned: a 1000-byte result
				// becomes 997. Outputs of three bytes or fewer are returned unchanged.
				if (!XMLFileTypeConfig.UTF8PrefixPresent)
				{
					if (result.Length > bomLength)
					{
						result.Position = 0;
						byte[] resultStart = { (byte)result.ReadByte(), (byte)result.ReadByte(), (byte)result.ReadByte() };
						if (ByteArrayCompare(resultStart, bomBytes))
						{
							int withoutBomLength = (int)result.Length - bomLength;
							byte[] resultBuffer = new byte[withoutBomLength];
							for (int i = 0; i < withoutBomLength; i++)
							{
								resultBuffer[i] = (byte)result.ReadByte();
							}

							return resultBuffer;
						}
						else return result.ToArray();
					}
					else return result.ToArray();
				}
				else return result.ToArray();
			}
		}

		/// <summary>
		/// Element-wise comparison; arrays of different lengths compare unequal.
		/// </summary>
		private static bool ByteArrayCompare(byte[] a1, byte[] a2)
		{
			return a1.SequenceEqual(a2);
		}

		/// <summary>
		/// Maps the configured type to the library's numeric constant; any value not listed throws
		/// ArgumentException before signing starts.
		/// </summary>
		private static short GetTElXMLSignatureType(XMLSignatureType XMLSignatureType)
		{
			switch (XMLSignatureType)
			{
				case XMLSignatureType.Enveloping:
					return 2;
				case XMLSignatureType.Enveloped:
					return 4;
				default:
					throw new ArgumentException("Unknown XML signature type.");
			}
		}

		private static short GetTElXMLCanonicalizationMethod(XMLCanonicalizationMethod XMLCanonicalizationMethod)
		{
			switch (XMLCanonicalizationMethod)
			{
				case XMLCanonicalizationMethod.Canon:
					return 1;
				case XMLCanonicalizationMethod.CanonComment:
					return 2;
				case XMLCanonicalizationMethod.WithoutCommentsExclusive:
					return 3;
				case XMLCanonicalizationMethod.WithCommentsExclusive:
					return 4;
				case XMLCanonicalizationMethod.Canon1_1:
					return 6;
				case XMLCanonicalizationMethod.CanonComment1_1:
					return 7;
				default:
					throw new ArgumentException("Unknown XML canonicalization method.");
			}
		}

		/// <summary>
		/// Only the four SHA variants are mapped; any other configured hash makes XML signing throw
		/// ArgumentException.
		/// </summary>
		private static short GetTElXMLHashMethod(HashAlgorithm hashAlgorithm)
		{
			switch (hashAlgorithm)
			{
				case HashAlgorithm.SHA1:
					return 1;
				case HashAlgorithm.SHA256:
					return 3;
				case HashAlgorithm.SHA384:
					return 4;
				case HashAlgorithm.SHA512:
					return 5;
				default:
					throw new ArgumentException("Unknown XML hash algorithm.");
			}
		}

		/// <summary>
		/// Starts each tag on a new line indented by Level - 1 tabs, so the root at level 1 gets
		/// none. An element's end tag goes on its own line only when it has at least one child of
		/// node type 1, the DOM element type.
		/// </summary>
		private void FormatElement(object Sender, TElXMLDOMElement Element, int Level, string Path, ref string StartTagWhitespace, ref string EndTagWhitespace)
		{
			StartTagWhitespace = "\n";
			string indent = new string('\t', Level - 1);
			StartTagWhitespace += indent;
			if (Element.FirstChild != null)
			{
				bool hasChildElements = false;
				for (TElXMLDOMNode child = Element.FirstChild; child != null; child = child.NextSibling)
				{
					if (child.NodeType == 1)
					{
						hasChildElements = true;
						break;
					}
				}
				if (hasChildElements) EndTagWhitespace = "\n" + indent;
			}
		}

		/// <summary>
		/// Text of type 1 longer than 64 characters is split into 64-character lines, each ending
		/// in a newline, and then followed by Level - 2 tabs; 150 characters become lines of 64, 64
		/// and 22.
		/// </summary>
		private void FormatText(object Sender, ref string Text, short TextType, int Level, string Path)
		{
			if (TextType == 1 && Text.Length > 64)
			{
				string formattedText = "\n";
				while (Text.Length > 0)
				{
					if (Text.Length > 64)
					{
						formattedText += Text.Substring(0, 64) + "\n";
						Text = Text.Remove(0, 64);
					}
					else
					{
						formattedText += Text + "\n";
						Text = "";
					}
				}
				Text = formattedText + new string('\t', Level - 2);
			}
		}

		/// <summary>
		/// Signs an Office Open XML package in a memory copy of the input, which the library opens
		/// and changes in place; the copy is returned after Flush. Open failures and unsignable
		/// packages throw with their own result values. Sign errors are mapped and yield null
		/// unless the mapping throws.
		/// </summary>
		protected byte[] CreateSignedOpenXMLDocument(Stream fileToSignStream, OOXMLSignatureConfig OOXMLSignatureConfig)
		{
			using (MemoryStream inputCopy = new MemoryStream())
			{
				Utils.CopyStream(fileToSignStream, inputCopy);
				inputCopy.Position = 0;
				TElOfficeOpenXMLDocument xMLDocument = new TElOfficeOpenXMLDocument();
				TElOfficeOpenXMLSignatureHandler handler = null;
				TElXAdESSigner XAdESProcessor = null;
                try
				{
					try
                    {
                        xMLDocument.Open(inputCopy);
					}
					catch (Exception ex)
                    {
						signingResult = SigningResultEnum.IrregularOpenXMLDocument;
						throw new FileToSignAndTimestampException("Nesprávný formát Open XML dokumentu.", ex);
                    }
					if (!xMLDocument.Signable)
					{
						signingResult = SigningResultEnum.OpenXMLDocIsUnsignable;
						throw new FileToSignAndTimestampException("Dokument nelze podepsat.");
					}
					handler = new TElOfficeOpenXMLSignatureHandler();
					// The signature covers the document parts and core properties; SignatureInfoV1
					// is left out.
					xMLDocument.AddSignature(handler, true);
					handler.AddDocument();
					handler.AddCoreProperties();
                    handler.SignatureInfoV1.Included = false;

                    if (OOXMLSignatureConfig.UseXAdESSigForm)
                    {
						XAdESProcessor = CreateXAdESSigner(true);
						handler.XAdESProcessor = XAdESProcessor;
					}

					handler.OwnXAdESProcessor = true;

					try
					{
						handler.Sign(cert);
						xMLDocument.Flush();
					}
					catch (Exception ex)
					{
						ProcessTimestampException(ex);
						SetSigningResult(ex);
						return null;
					}
					// Execution reaches here only when Sign and Flush succeeded.
					this.timestampingResult = (XAdESProcessor == null || XAdESProcessor.TSPClient == null) ? TimestampingResultEnum.None : TimestampingResultEnum.Ok;
				}
				finally
				{
					if (XAdESProcessor != null)
					{
						if (XAdESProcessor.TSPClient != null) XAdESProcessor.TSPClient.Dispose();
						XAdESProcessor.Dispose();
					}
					if (handler != null) handler.Dispose();
					xMLDocument.Dispose();
				}
				inputCopy.Position = 0;
				return inputCopy.ToArray();
			}
		}

		/// <summary>
		/// Builds a PKCS#7 public-key signature, detached or enveloping as signatureConfig says,
		/// with the signing and chain certificates and an optional embedded timestamp. Sign returns
		/// a status code: 0 returns the bytes, and any other value is mapped by
		/// SetSigningResult(int) and gives null.
		/// </summary>
		protected byte[] CreateP7SSignature(Stream fileToSignStream)
		{
			TElMessageSigner signer = new TElMessageSigner();
			TElMemoryCertStorage certStorage = new TElMemoryCertStorage();
			certStorage.Add(cert, true);
			AddCACerts(certStorage);
			signer.CertStorage = certStorage;
			signer.SignatureType = TSBMessageSignatureType.mstPublicKey;
			signer.IncludeCertificates = signatureConfig.IncludeCertificates;
			signer.HashAlgorithm = Utils.GetTElHashAlgorithm(commonSignatureSettings.HashAlgorithm);
			if (timestampConfig != null && timestampConfig.Value.UseTimestamp && !timestampConfig.Value.External)
			{
				signer.TSPClient = CreateHTTPTSPClient(timestampConfig.Value);
			}
			MemoryStream resultStream = new MemoryStream();
			int sbMessageErrorCode = 0;
			try
            {
				sbMessageErrorCode = signer.Sign(fileToSignStream, resultStream, signatureConfig.IsDetached, 0);
				
			}
			catch (Exception ex)
            {
				ProcessTimestampException(ex);
				// Network and TLS errors have already been rethrown with their own messages by
				// ProcessTimestampException; anything else leaves as this generic exception.
				throw new Exception("Unknown timestamp exception.");
            }
			finally
            {
				resultStream.Close();
            }
			if (sbMessageErrorCode == 0)
			{
				this.timestampingResult = signer.TSPClient == null ? TimestampingResultEnum.None : TimestampingResultEnum.Ok;
				// MemoryStream.ToArray still works after the stream has been closed, so the
				// closing in the finally block does not lose the output.
				return resultStream.ToArray();
			}
			else
			{
				SetSigningResult(sbMessageErrorCode);
				return null;
			}
		}

		/// <summary>
		/// Creates XAdES properties for the XML and OOXML signers. With an internal timestamp it
		/// attaches a TSP client and disables IgnoreTimestampFailure, so a failed timestamp fails
		/// the signature; Generate then receives 4 in place of 2. The signing time is the current
		/// UTC time, not the signingTime field.
		/// </summary>
		private TElXAdESSigner CreateXAdESSigner(bool insertSigningCerts)
		{
			TElXAdESSigner xAdESSigner = new TElXAdESSigner(null);
			xAdESSigner.XAdESVersion = 3;
			bool timestamp = timestampConfig != null && timestampConfig.Value.UseTimestamp && !timestampConfig.Value.External;
			bool xtimestamp = timestamp;
			if (timestamp)
			{
				xAdESSigner.TSPClient = CreateHTTPTSPClient(timestampConfig.Value);
				xAdESSigner.IgnoreTimestampFailure = false;
			}
			if (insertSigningCerts)
			{
				xAdESSigner.SigningCertificates = new TElMemoryCertStorage();
				xAdESSigner.SigningCertificates.Add(cert, true);
			}
			xAdESSigner.SigningTime = DateTime.Now.ToUniversalTime();
			xAdESSigner.Generate(xtimestamp ? (short)4 : (short)2);
			xAdESSigner.QualifyingProperties.XAdESPrefix = "xades";
			
			return xAdESSigner;
		}

		/// <summary>
		/// Rethrows only for conversion and socket errors (NoReply) and for SSL or HTTPS connection
		/// errors (ConnectionError10013), setting both result fields first; any other exception
		/// returns silently so the caller can apply its own mapping.
		/// </summary>
		private void ProcessTimestampException(Exception ex)
		{
			if (ex is EConvertError || ex is SocketException)
			{
				signingResult = SigningResultEnum.TimestampError;
				timestampingResult = TimestampingResultEnum.NoReply;
				throw new FileToSignAndTimestampException("Nepodařilo se navázat spojení se službou časového razítka.", ex);
			}
			else if (ex is EElSimpleSSLClientError || ex is EElHTTPSConnectionShutdownError)
			{
				signingResult = SigningResultEnum.TimestampError;
				timestampingResult = TimestampingResultEnum.ConnectionError10013;
				throw new FileToSignAndTimestampException("Nepodařilo se navázat spojení se službou časového razítka. Chyba může být způsobena použitým firewallem nebo antivirovým softwarem.", ex);
			}
		}
		/// <summary>
		/// A null chain leaves the storage with the signing certificate alone.
		/// </summary>
		protected void AddCACerts(TElCustomCertStorage certStorage)
		{
			if (chainCerts != null)
			{
				foreach (TElX509Certificate cert in chainCerts)
				{
					certStorage.Add(cert, false);
				}
			}
		}

		/// <summary>
		/// Configures a ZIP writer for the ZFO and ISDOCX routines without encryption. Its password
		/// and private-key events throw EncryptedZFO, so an encrypted archive aborts, and archive
		/// errors throw IrregularZFO with the library's message.
		/// </summary>
		private TElZipWriter CreateZipWriter()
        {
			TElZipWriter zipWriter = new TElZipWriter();
			zipWriter.ArchiveComment = null;
			zipWriter.CompressionAlgorithm = 8;
			zipWriter.CompressionLevel = 6;
			zipWriter.CryptoProviderManager = null;
			zipWriter.DirectoryCompressed = false;
			zipWriter.DirectoryEncrypted = false;
			zipWriter.Encrypt = false;
			zipWriter.FilenamesCharset = "866";
			zipWriter.FileSystemAdapter = null;
			zipWriter.IgnorePasswordCheck = false;
			zipWriter.Password = string.Empty;
			zipWriter.StrongEncryption = false;
			zipWriter.Tag = null;
			zipWriter.UseUTF8Filenames = false;
			zipWriter.WinZipAesKeySize = 128;
			zipWriter.WinZipEncryption = false;

			zipWriter.OnArchiveError += zipWriter_OnArchiveError;
			zipWriter.OnPasswordNeeded += zipWriter_OnPasswordNeeded;
			zipWriter.OnPrivateKeyNeeded += zipWriter_OnPrivateKeyNeeded;

			return zipWriter;
		}

		private void zipWriter_OnPrivateKeyNeeded(object Sender, object Param, TElX509Certificate Certificate)
		{
			signingResult = SigningResultEnum.EncryptedZFO;
			throw new FileToSignAndTimestampException("ZFO soubor je šifrovaný.");
		}

		private void zipWriter_OnPasswordNeeded(object Sender, object Param, ref string Password, ref bool Cancel)
		{
			signingResult = SigningResultEnum.EncryptedZFO;
			throw new FileToSignAndTimestampException("ZFO soubor je šifrovaný.");
		}

		private void zipWriter_OnArchiveError(object Sender, int ErrorCode, string ErrorMessage, ref bool TryContinue)
		{
			signingResult = SigningResultEnum.IrregularZFO;
			throw new FileToSignAndTimestampException(ErrorMessage);
		}

		/// <summary>
		/// FO forms are signed with an enveloping signature, plain canonicalization and no XAdES.
		/// </summary>
		private static XmlSignatureConfig CreateXMLSignatureConfigForFO()
		{
			return new XmlSignatureConfig()
            {
				CanonicalizationMethod = XMLCanonicalizationMethod.Canon,
				InnerSignature = true,
				SignatureType = XMLSignatureType.Enveloping,
				UseXAdESSigForm = false
			};
		}
		/// <summary>
		/// ISDOC invoices are signed with an enveloped signature, plain canonicalization and no
		/// XAdES.
		/// </summary>
		private static XmlSignatureConfig CreateXMLSignatureConfigForISDOC()
		{
			return new XmlSignatureConfig()
			{
				CanonicalizationMethod = XMLCanonicalizationMethod.Canon,
				InnerSignature = true,
				SignatureType = XMLSignatureType.Enveloped,
				UseXAdESSigForm = false
			};
		}

		/// <summary>
		/// Finds the first entry named form.fo in any letter case, removes it from the directory,
		/// extracts and signs it as FO, adds the signed bytes back under the same name and
		/// compresses the whole archive into a new buffer. If no such entry is found or none can be
		/// removed, IrregularZFO is thrown.
		/// </summary>
		protected byte[] CreateSignedZFO(Stream fileToSignStream)
		{
			using (TElZipWriter zipWriter = CreateZipWriter())
			{
				zipWriter.Open(fileToSignStream);
				TElZipArchiveDirectoryEntry dir = zipWriter.Directory;
				for (int i = 0; i < dir.EntriesCount; i++)
                {
					TElZipArchiveDirectoryEntry entry = dir.get_Entries(i);
					if (entry.FileName.ToLower() == "form.fo")
                    {
						if (dir.RemoveEntry(entry))
                        {
							byte[] forFile;
							using (MemoryStream ms = new MemoryStream())
                            {
								entry.ExtractionStream = ms;
								zipWriter.Extract(entry, null);
								ms.Position = 0;
								forFile = CreateSignedXML(ms, CreateXMLSignatureConfigForFO(), XMLFileTypeConfig.GetFOType());
                            }
							using (MemoryStream ms = new MemoryStream(forFile))
                            {
								zipWriter.Add(ms, entry.FileName);
								ms.Position = 0;
								using (MemoryStream result = new MemoryStream())
								{
									zipWriter.Compress(result);
									zipWriter.Close();
									return result.ToArray();
								}
							}
						}
					}
                }
				signingResult = SigningResultEnum.IrregularZFO;
				throw new FileToSignAndTimestampException("Nevalidní ZFO soubor.");
			}
		}

		/// <summary>
		/// Same flow as ZFO for the first entry ending in ".isdoc", signed with the ISDOC settings;
		/// a missing entry is also reported as IrregularZFO.
		/// </summary>
		protected byte[] CreateSignedISDOCX(Stream fileToSignStream)
		{
			using (TElZipWriter zipWriter = CreateZipWriter())
			{
				zipWriter.Open(fileToSignStream);
				TElZipArchiveDirectoryEntry dir = zipWriter.Directory;
				for (int i = 0; i < dir.EntriesCount; i++)
				{
					TElZipArchiveDirectoryEntry entry = dir.get_Entries(i);
					if (entry.FileName.ToLower().EndsWith(".isdoc"))
					{
						if (dir.RemoveEntry(entry))
						{
							byte[] forFile;
							using (MemoryStream ms = new MemoryStream())
							{
								entry.ExtractionStream = ms;
								zipWriter.Extract(entry, null);
								ms.Position = 0;
								forFile = CreateSignedXML(ms, CreateXMLSignatureConfigForISDOC(), XMLFileTypeConfig.GetISDOCType());
							}
							using (MemoryStream ms = new MemoryStream(forFile))
							{
								zipWriter.Add(ms, entry.FileName);
								ms.Position = 0;
								using (MemoryStream result = new MemoryStream())
								{
									zipWriter.Compress(result);
									zipWriter.Close();
									return result.ToArray();
								}
							}
						}
					}
				}
				signingResult = SigningResultEnum.IrregularZFO;
				throw new FileToSignAndTimestampException("Nevalidní ISDOCX soubor.");
			}
		}

		/// <summary>
		/// A bare FO file is signed exactly like the form inside a ZFO archive.
		/// </summary>
		protected byte[] CreateSignedFO(Stream fileToSignStream)
		{
			return CreateSignedXML(fileToSignStream, CreateXMLSignatureConfigForFO(), XMLFileTypeConfig.GetFOType());
		}

		protected byte[] CreateSignedISDOC(Stream fileToSignStream)
		{
			return CreateSignedXML(fileToSignStream, CreateXMLSignatureConfigForISDOC(), XMLFileTypeConfig.GetISDOCType());
		}

		/// <summary>
		/// Returns the SHA-512 of fileBuffer as uppercase hex without dashes: BitConverter gives
		/// "AB-01" and this gives "AB01", 128 characters for the 64-byte digest. An empty buffer is
		/// first filled from the original, and that content stays cached for a later
		/// SignAndTimestamp; after a run the buffer holds the signed output or timestamp token.
		/// </summary>
		public string GetHash()
		{
			if (fileBuffer == null)
			{
				fileBuffer = this.initType == InitType.UseFilePath ? Utils.CopyStreamToBuffer(GetOriginalFileStream())
					: fileWithContent.Content;
			}
			TElHashFunction hasher = new TElHashFunction(Utils.GetTElHashAlgorithm(HashAlgorithm.SHA512), null);
			hasher.Update(fileBuffer, 0, fileBuffer.Length);
			return BitConverter.ToString(hasher.Finish()).Replace("-", string.Empty);
		}

		/// <summary>
		/// Hashes the buffer with the timestamp configuration's algorithm and sends that imprint to
		/// the timestamp server. Status 0 returns the encoded token and sets Ok; any other status
		/// is mapped by SetTimestampingResult and returns null. The returned time values are not
		/// used.
		/// </summary>
		protected byte[] CreateExternalTimestamp(TimestampConfig timestampConfig, byte[] bufferToTimestamp)
		{
			TElHTTPTSPClient client = CreateHTTPTSPClient(timestampConfig);
			TElHashFunction hasher = new TElHashFunction(Utils.GetTElHashAlgorithm(timestampConfig.HashAlgorithm), null);
			hasher.Update(bufferToTimestamp, 0, bufferToTimestamp.Length);
			byte[] hash = hasher.Finish();
			int gennalized, fraction;
			byte[] remoteTimestampInformationEncoded = null;
			int timestampStatus = 0;
			try
			{
				timestampStatus = client.Timestamp(hash, out gennalized, out fraction, out remoteTimestampInformationEncoded);
			}
			catch (Exception ex)
            {
				ProcessTimestampException(ex);
				throw new Exception("Unknown timestamp exception.");
			}
			if (timestampStatus == 0)
			{
				this.timestampingResult = TimestampingResultEnum.Ok;
				return remoteTimestampInformationEncoded;
			}
			else
			{
				SetTimestampingResult(timestampStatus);
				return null;
			}
		}

		/// <summary>
		/// Searches only the system store named MY, comparing each certificate's SHA-1 digest
		/// string with the lowercased thumbprint; returns null when none matches. EndUpdate sits in
		/// finally so the store list is not left in update mode.
		/// </summary>
		private static TElX509Certificate GetTElX509StoreCertificate(string thumbprint)
		{
			TElWinCertStorage winStorage = new TElWinCertStorage();
			try
			{
				winStorage.SystemStores.BeginUpdate();
				winStorage.SystemStores.Clear();
				winStorage.SystemStores.Add("MY");
			}
			finally
			{
				winStorage.SystemStores.EndUpdate();
			}
			TElX509Certificate neededCert = null;
			for (int i = 0; i < winStorage.Count; i++)
			{
				TElX509Certificate curCert = winStorage.get_Certificates(i);
				if (SBUtils.__Global.DigestToStr160(curCert.GetHashSHA1(), true) == thumbprint.ToLower())
				{
					neededCert = curCert;
					break;
				}
			}
			return neededCert;
		}

		/// <summary>
		/// Builds an HTTPS client for the timestamp server with server-certificate validation,
		/// optional client certificate or basic authentication, and the system default proxy. For
		/// HTTPS URLs the proxy is used as a tunnel and for HTTP as a plain proxy, with proxy
		/// credentials copied when present. neededCert is one field, so the latest call's
		/// certificate is the one handed out.
		/// </summary>
		protected TElHTTPTSPClient CreateHTTPTSPClient(TimestampConfig timestampConfig)
        {
			TElHTTPSClient httpClient = new TElHTTPSClient();
			httpClient.OnCertificateValidate += HTTPClient_OnCertificateValidate;
			if (timestampConfig.AuthType == AuthentificationMode.certificate)
			{
				if (timestampConfig.CertificateConfig.CertSource == CertSource.file)
				{
					neededCert = new TElX509Certificate();
					neededCert.LoadFromBufferPFX(File.ReadAllBytes(timestampConfig.CertificateConfig.CertFileName), timestampConfig.CertificateConfig.CertFilePassword);
				}
				else neededCert = GetTElX509StoreCertificate(timestampConfig.CertificateConfig.CertThumbprint);
				// The certificate is supplied later, when the server asks for one during the
				// handshake.
				httpClient.OnCertificateNeededEx += HTTPClient_OnCertificateNeededEx;
			}
			else if (timestampConfig.AuthType == AuthentificationMode.basic)
			{
				httpClient.RequestParameters.Username = timestampConfig.Name;
				httpClient.RequestParameters.Password = timestampConfig.Password;
			}

			if (WebRequest.DefaultWebProxy != null && !WebRequest.DefaultWebProxy.IsBypassed(new Uri(timestampConfig.TimestampAuthorityServerURL)))
			{
				IWebProxy proxy = WebRequest.DefaultWebProxy;
				Uri proxyForUrl = proxy.GetProxy(new Uri(timestampConfig.TimestampAuthorityServerURL));
				if (timestampConfig.TimestampAuthorityServerURL.ToLower().StartsWith("https"))
				{
					httpClient.UseWebTunneling = true;
					httpClient.WebTunnelAddress = proxyForUrl.Host;
					httpClient.WebTunnelPort = proxyForUrl.Port;
					if (proxy.Credentials != null)
					{
						System.Net.NetworkCredential credentials = (System.Net.NetworkCredential)proxy.Credentials;
						httpClient.WebTunnelUserId = credentials.UserName;
						httpClient.WebTunnelPassword = credentials.Password;
						httpClient.WebTunnelAuthentication = 1;
					}
				}
				else
				{
					httpClient.UseHTTPProxy = true;
					httpClient.HTTPProxyHost = proxyForUrl.Host;
					httpClient.HTTPProxyPort = proxyForUrl.Port;
					if (proxy.Credentials != null)
					{
						System.Net.NetworkCredential credentials = (System.Net.NetworkCredential)proxy.Credentials;
						httpClient.HTTPProxyUsername = credentials.UserName;
						httpClient.HTTPProxyPassword = credentials.Password;
					}
				}
			}


			TElHTTPTSPClient timestampClient = new TElHTTPTSPClient();
			timestampClient.HTTPClient = httpClient;
			timestampClient.HashAlgorithm = Utils.GetTElHashAlgorithm(timestampConfig.HashAlgorithm);
			timestampClient.URL = timestampConfig.TimestampAuthorityServerURL;

			return timestampClient;
		}

		/// <summary>
		/// Hands over the prepared certificate once and clears the field, so a further request in
		/// the same session receives null.
		/// </summary>
		private void HTTPClient_OnCertificateNeededEx(object Sender, ref TElX509Certificate Certificate)
		{
			Certificate = neededCert;
			neededCert = null;
		}

		protected virtual void HTTPClient_OnCertificateValidate(object Sender, TElX509Certificate X509Certificate, ref bool Validate)
		{
			// Converts the library certificate to a .NET one so X509Chain can build and check its
			// chain.
			X509Certificate2 serverCert = new X509Certificate2(X509Certificate.CertificateBinary);
			X509Chain chain = new X509Chain();
			// The server certificate is accepted when a chain can be built to a trusted root, no
			// certificate of the chain is revoked and it is issued for the time-stamp authority's host.
			// A chain whose revocation can't be learnt (no CRL to be had) is not refused for that alone.
			chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
			Validate = (chain.Build(serverCert) || chain.ChainStatus.All(status => (status.Status & ~(X509ChainStatusFlags.RevocationStatusUnknown | X509ChainStatusFlags.OfflineRevocation)) == 0))
				&& AutorizovanaKonverze.Global.Utils.CertUtils.IsIssuedForHost(serverCert, new Uri(timestampConfig.Value.TimestampAuthorityServerURL).Host);
		}

		/// <summary>
		/// Finds " 83" in a message and parses the five characters after the space as a code,
		/// accepted only within the timestamp range: "error 83970" gives 83970, which maps to
		/// NoReply. Returns -1 when no such code is found.
		/// </summary>
		private static int TryToParseTimestampingErrorNum(string str)
        {
			int start = str.IndexOf(" 83");
			if (start > -1)
			{
				++start;
				int num;
				if (int.TryParse(str.Substring(start, 5), out num) && IsTSPerrorCode(num))
				{
					return num;
				}
			}
			return -1;
		}

		/// <summary>
		/// Inclusive range of eight codes, the same ones SetTimestampingResult maps one to one.
		/// </summary>
		protected static bool IsTSPerrorCode(int TSPerrorCode)
		{
			return TSPerrorCode >= 83969 && TSPerrorCode <= 83976;
		}

		public string TimestampFileName
		{
			get
			{
				return this.timestampFileName;
			}
		}

		public string SignatureFileName
		{
			get
			{
				return this.signatureFileName;
			}
		}

		public SigningResultEnum SigningResult
		{
			get
			{
				return this.signingResult;
			}
		}

		/// <summary>
		/// Never null, so callers get an empty string when no conversion was attempted.
		/// </summary>
		public string ConversionResultMsg
		{
			get
			{
				return conversionResultMsg ?? string.Empty;
			}
		}

		/// <summary>
		/// TimestampError appends the timestamp message, and Other uses the stored text or a
		/// generic fallback; an enum value not listed throws.
		/// </summary>
		public string SigningResultMsg
		{
			get
			{
				switch (this.signingResult)
				{
					case SigningResultEnum.Ok:
						return "OK";
					case SigningResultEnum.NoCertificate:
						return "Nebyl nalezen žádný certifikát.";
					case SigningResultEnum.NoRecipients:
						return "Certifikát nebyl nalezen nebo není validní.";
					case SigningResultEnum.TSPClientNotFound:
						return "Chyba časového razítka.";
					case SigningResultEnum.KeyFailedRSA:
						return "Operace s RSA klíčem selhala.";
					case SigningResultEnum.KeyFailedDSA:
						return "Operace s DSA klíčem selhala.";
					case SigningResultEnum.KeyFailedRSAPSS:
						return "Operace s RSA PSS klíčem selhala.";
					case SigningResultEnum.IrregularPDFformat:
						return "Nesprávný formát PDF dokumentu.";
					case SigningResultEnum.EncryptedPDFdocument:
						return "PDF dokument je zašifrovaný.";
					case SigningResultEnum.CannotModifyVersionInSignedDocument:
						return "Nelze vytvořit viditelný podpis v již podepsaném dokumentu PDF verze 1.2.";
					case SigningResultEnum.CannotEncryptSignedPDF:
						return "Nelze šifrovat podepsaný dokument.";
					case SigningResultEnum.MDPsignatureExist:
						return "Je povolen pouze jeden MDP podpis.";
					case SigningResultEnum.BadDocumentTrailer:
						return "Špatný náhled dokumentu";
					case SigningResultEnum.IrregularXMLFormat:
						return "Nesprávný formát XML";
					case SigningResultEnum.IrregularOpenXMLDocument:
						return "Nesprávný formát Open XML dokumentu";
					case SigningResultEnum.IrregularZFO:
						return "Nevalidní ZFO soubor";
					case SigningResultEnum.EncryptedZFO:
						return "ZFO soubor je šifrovaný.";
					case SigningResultEnum.OpenXMLDocIsUnsignable:
						return "Dokument nelze podepsat.";
					case SigningResultEnum.CryptographicException:
						return "Kryptografická výjimka";
					case SigningResultEnum.SourceFileIOException:
						return "Chyba při práci se vstupním souborem.";
					case SigningResultEnum.StoreFileIOException:
						return "Chyba při práci se souborem v úložišti.";
					case SigningResultEnum.TempFileIOException:
						return "Chyba při práci s dočasným souborem.";
					case SigningResultEnum.TimestampError:
						return "Chyba časového razítka: " + TimestampingResultMsg;
					case SigningResultEnum.Other:
						return string.IsNullOrEmpty(signingResultMsg) ? "Neznámá chyba podepisování" : signingResultMsg;
					default:
						throw new Exception("Neznámá chyba podepisování");
				}
			}
		}

		public TimestampingResultEnum TimestampingResult
		{
			get
			{
				return this.timestampingResult;
			}
		}

		/// <summary>
		/// None gives an empty string so the signing message stays short; Other uses the stored
		/// text or a generic fallback.
		/// </summary>
		public string TimestampingResultMsg
		{
			get
			{
				switch (this.timestampingResult)
				{
					case TimestampingResultEnum.None:
						return string.Empty;
					case TimestampingResultEnum.Ok:
						return "OK";
					case TimestampingResultEnum.Aborted:
						return "Razítkování přerušeno";
					case TimestampingResultEnum.NoReply:
						return "Žádná odpověď";
					case TimestampingResultEnum.NoParameters:
						return "Žádné parametry";
					case TimestampingResultEnum.NoCertificates:
						return "Žádné certifikáty";
					case TimestampingResultEnum.WrongData:
						return "Nevalidní vrácená data";
					case TimestampingResultEnum.WrongImprint:
						return "Nesprávný otisk zprávy";
					case TimestampingResultEnum.WrongNonce:
						return "Nesprávná náhodná data ze serveru";
					case TimestampingResultEnum.UnexpectedCerts:
						return "Neočekávané certifikáty";
					case TimestampingResultEnum.ConnectionError10013:
						return "Chyba spojení (může být způsobena použitým firewallem nebo antivirovým softwarem)";
					case TimestampingResultEnum.Other:
						return string.IsNullOrEmpty(timestampingResultMsg) ? "Neznámá chyba razítkování" : timestampingResultMsg;
					default:
						throw new Exception("Neznámá chyba razítkování");
				}
			}
		}

		/// <summary>
		/// Matches exact library message texts first. An unmatched message is searched for a
		/// timestamp code, and if timestampingResult is then anything but None the run counts as a
		/// timestamp error. Otherwise the result becomes Other with the message kept, and a
		/// FileToSignAndTimestampException is thrown.
		/// </summary>
		protected void SetSigningResult(Exception ex)
        {
			signingResultMsg = null;
			switch (ex.Message)
			{
				case "Cannot encrypt signed document":
					signingResult = SigningResultEnum.CannotEncryptSignedPDF;
					break;
				case "No signing certificate found":
					signingResult = SigningResultEnum.NoCertificate;
					break;
				case "Unexpected character":
					signingResult = SigningResultEnum.IrregularPDFformat;
					break;
				case "Document encrypted":
					signingResult = SigningResultEnum.EncryptedPDFdocument;
					break;
				case "There is only one MDP signature allowed (it should be a first signature over a document)":
					signingResult = SigningResultEnum.MDPsignatureExist;
					break;
				case "Bad document trailer":
					signingResult = SigningResultEnum.BadDocumentTrailer;
					break;
				case "Cannot modify version in signed document":
					signingResult = SigningResultEnum.CannotModifyVersionInSignedDocument;
					break;
				default:
					SetTimestampingResult(ex);
					if (timestampingResult != TimestampingResultEnum.None)
					{
						signingResult = SigningResultEnum.TimestampError;
					}
					else
					{
						signingResult = SigningResultEnum.Other;
						signingResultMsg = ex.Message;
						throw new FileToSignAndTimestampException("Unknown sign exception", ex);
					}
					break;
			}
		}

		/// <summary>
		/// Codes in the timestamp range become TimestampError with the detailed timestamp result.
		/// Six other codes map to their enum values, and anything else becomes Other with a generic
		/// message, without throwing.
		/// </summary>
		protected void SetSigningResult(int SBMessageError)
		{
			signingResultMsg = null;
			if (IsTSPerrorCode(SBMessageError))
			{
				signingResult = SigningResultEnum.TimestampError;
				SetTimestampingResult(SBMessageError);
			}
			else
			{
				switch (SBMessageError)
				{
					case 8194:
						signingResult = SigningResultEnum.NoCertificate;
						break;

					case 8199:
						signingResult = SigningResultEnum.NoRecipients;
						break;

					case 8219:
						signingResult = SigningResultEnum.KeyFailedRSA;
						break;

					case 8220:
						signingResult = SigningResultEnum.KeyFailedDSA;
						break;

					case 8221:
						signingResult = SigningResultEnum.KeyFailedRSAPSS;
						break;

					case 8217:
						signingResult = SigningResultEnum.TSPClientNotFound;
						break;

					default:
						signingResult = SigningResultEnum.Other;
						signingResultMsg = "Neznámá chyba podepisování";
						break;
				}
			}
		}

		/// <summary>
		/// Changes timestampingResult only when the message contains a recognisable code; otherwise
		/// the earlier value stays.
		/// </summary>
		protected void SetTimestampingResult(Exception ex)
        {
			timestampingResultMsg = null;
			int errorCode = TryToParseTimestampingErrorNum(ex.Message);
			if (errorCode > -1)
			{
				SetTimestampingResult(errorCode);
			}
		}

		/// <summary>
		/// Any code outside 83969 to 83976 becomes Other with a generic message.
		/// </summary>
		protected void SetTimestampingResult(int TSPerrorCode)
		{
			timestampingResultMsg = null;
			switch (TSPerrorCode)
			{
				case 83969:
					timestampingResult = TimestampingResultEnum.Aborted;
					break;
				case 83970:
					timestampingResult = TimestampingResultEnum.NoReply;
					break;
				case 83971:
					timestampingResult = TimestampingResultEnum.NoParameters;
					break;
				case 83972:
					timestampingResult = TimestampingResultEnum.NoCertificates;
					break;
				case 83973:
					timestampingResult = TimestampingResultEnum.WrongData;
					break;
				case 83974:
					timestampingResult = TimestampingResultEnum.WrongImprint;
					break;
				case 83975:
					timestampingResult = TimestampingResultEnum.WrongNonce;
					break;
				case 83976:
					timestampingResult = TimestampingResultEnum.UnexpectedCerts;
					break;
				default:
					timestampingResult = TimestampingResultEnum.Other;
					timestampingResultMsg = "Neznámá chyba razítkování";
					break;
			}
		}

		/// <summary>
		/// Takes effect only if called before SignAndTimestamp, and the image is drawn only when
		/// UseBackgroundImage is set in the widget settings.
		/// </summary>
		public void AddWidgetBackgroundImage(byte[] image)
		{
			this.PDFSignatureConfig.WidgetSettings.BackgroundImage = image;
		}

		/// <summary>
		/// Mutable box used for collision checks. The margin variant grows it by widgetMargin on
		/// every side, so existing items keep a gap: (100, 200, 34, 34) becomes (88, 188, 58, 58).
		/// </summary>
		private class Rectangle : IRectangle
		{
			public Rectangle(int x, int y, int width, int height, bool withMargin)
            {
				X = x;
				Y = y;
				Width = width;
				Height = height;
				if (withMargin)
					AddMargin();
            }

			public Rectangle(TElPDFSignatureWidgetProps widgetProps, bool withMargin)
            {
				X = widgetProps.OffsetX;
				Y = widgetProps.OffsetY;
				Width = widgetProps.Width;
				Height = widgetProps.Height;
				if (withMargin)
					AddMargin();
            }

			private void AddMargin()
            {
				X -= widgetMargin;
				Y -= widgetMargin;
				Width += (widgetMargin + widgetMargin);
				Height += (widgetMargin + widgetMargin);
			}

			public int X { get; set; }
			public int Y { get; set; }
			public int Width { get; set; }
			public int Height { get; set; }

			/// <summary>
			/// Converts to iText's corner form with an offset: X 12, Y 12, size 34 and offset (0,
			/// 17) give (12, 29, 46, 63).
			/// </summary>
			public iTextSharp.text.Rectangle ToTextSharpRectangle(int horTrans, int verTrans)
			{
				return new iTextSharp.text.Rectangle(X + horTrans, Y + verTrans, X + Width + horTrans, Y + Height + verTrans);
			}
		}

		/// <summary>
		/// Settable members let GetFreeSpaceRectangle move a box in place, both for the iText
		/// annotation path and for the signature widget path.
		/// </summary>
		private interface IRectangle
		{
			int X { get; set; }
			int Y { get; set; }
			int Width { get; set; }
			int Height { get; set; }
        }

		/// <summary>
		/// Per-type settings for CreateSignedXML: the signature prefix, the reference transform and
		/// whether a leading byte-order mark is kept. Plain XML keeps it and uses "ds"; FO uses
		/// "dsig"; ISDOC uses no prefix with a strict enveloped-signature transform; FO and ISDOC
		/// both strip the mark.
		/// </summary>
		private struct XMLFileTypeConfig
		{
			public string CustomSigNms { get; private set; }
			public TElXMLTransform Transform { get; private set; }
			public bool UTF8PrefixPresent { get; private set; }

			public static XMLFileTypeConfig GetISDOCType()
			{
				TElXMLEnvelopedSignatureTransform trns = new TElXMLEnvelopedSignatureTransform();
				trns.StrictMode = true;
				return new XMLFileTypeConfig()
                {
					CustomSigNms = null,
					Transform = trns,
					UTF8PrefixPresent = false
				};
			}

			public static XMLFileTypeConfig GetFOType()
			{
				return new XMLFileTypeConfig()
				{
					CustomSigNms = "dsig",
					Transform = new TElXMLC14NTransform(),
					UTF8PrefixPresent = false
				};
			}

			public static XMLFileTypeConfig GetCommonType()
			{
				return new XMLFileTypeConfig()
				{
					CustomSigNms = "ds",
					Transform = new TElXMLC14NTransform(),
					UTF8PrefixPresent = true
				};
			}
		}

		/// <summary>
		/// Author and text of the optional note that SignAndTimestamp adds to a PDF before signing
		/// it.
		/// </summary>
		public struct PDFAnnotationInfo
        {
			public string Author { get; set; }
			public string Text { get; set; }
        }

		/// <summary>
		/// Drops only the cached buffer, so a later GetHash or SignAndTimestamp reloads from the
		/// original; temporary copies returned by the path getters are not removed here.
		/// </summary>
		public void Dispose()
        {
			fileBuffer = null;
        }
    }
}
