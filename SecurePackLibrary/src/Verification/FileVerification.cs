using System;
using System.Collections.Generic;
using System.Linq;
using SecurePack;
using SBArcZip;
using SBCryptoProv;
using SBCustomCertStorage;
using SBCustomFSAdapter;
using SBOffice;
using SBOfficeSecurity;
using SBPDF;
using SBPDFCore;
using SBPKIPDF;
using SBUtils;
using SBX509;
using SBXMLAdESIntf;
using SBXMLCore;
using SBXMLSec;
using SBXMLSig;
using SBXMLUtils;
using System.IO;
using SBTSP;

namespace SecurePackLibrary.Verification
{
    /// <summary>
    /// This class contains methods and properties for verification of file.
    /// </summary>
    public class FileVerification : SavedFile
    {
        /// <summary>
        /// List of GeneralVerification objects. Each one of them is verification of one signature in file.
        /// </summary>
        protected List<GeneralVerification> genVerifications;        

        /// <summary>
        /// Configuration for file extensions
        /// </summary>
        protected FileExtensionsConfig fileExtensions;

        /// <summary>
        /// Number of signatures handled by the last CertRequestHandlerXML call.
        /// </summary>
        private int lastXMLSignatureCount;

        /// <summary>
        /// Constructor for verification of file and its signatures.
        /// </summary>
        /// <param name="cipherFileName">Path and name of this file (with .enc file extension).</param>
        /// <param name="fileName">Path and name of decrypted file.</param>
        /// <param name="genVerifications">List of all GeneralVerification objects. Each one of them is verification of one signature in file.</param>
        /// <param name="fileExtensions">Configuration for file extensions</param>
        public FileVerification(string cipherFileName, string fileName, List<GeneralVerification> genVerifications, FileExtensionsConfig fileExtensions) : base(cipherFileName, fileName)
        {
            this.genVerifications = genVerifications;
            this.fileExtensions = fileExtensions;

            if (genVerifications != null)
                foreach (GeneralVerification genVerification in genVerifications)
                {
                    // The handlers let each verification ask this file for its content stream and
                    // for certificate details on request.
                    genVerification.CertRequest += CertRequestHandler;
                    genVerification.FileContentRequest += FileContentRequestHandler;
                }
        }

        /// <summary>
        /// Constructor for verification of file and its signatures.
        /// </summary>
        /// <param name="filePath">Path and name of this file (with original file extension).</param>
        /// <param name="fileExtensions">Configuration for file extensions</param>
        public FileVerification(string filePath, FileExtensionsConfig fileExtensions) : base(filePath)
        {
            genVerifications = new List<GeneralVerification>();
            this.fileExtensions = fileExtensions;
        }

        private void FileContentRequestHandler(object sender, GeneralVerification.FileContentRequestEventArgs e)
        {
            e.FileStream = GetFileStream();
        }

        /// <summary>
        /// Re-opens the file and re-runs verification with certificate details, walking signatures
        /// in the same order Verify() created them.
        /// </summary>
        private void CertRequestHandler(object sender, EventArgs e)
        {
            //first signature
            int firstNonDetachedSigVerificationIndex = -1;
            for (int i = 0; i < genVerifications.Count; i++)
                if (!genVerifications[i].Detached && genVerifications[i] is SigVerification)
                {
                    firstNonDetachedSigVerificationIndex = i;
                    break;
                }
            string fileExt = Path.GetExtension(fileName).ToLower();
            bool bFileNameIsPredefinedExtension = FileExtensionsConfig.PredefinedFilesExtensions.Select(fe => fe.FileExtension).Contains(fileExt);
            bool bFileNameIsExistInCustomFilesExtensions = fileExtensions.CustomFilesExtensions != null && fileExtensions.CustomFilesExtensions.Where(fe=>fe.IsActive).Select(fe => fe.FileExtension).Contains(fileExt);
            // PKCS#7 and configured extensions hold one signature for the whole file, so only the
            // first non-detached entry is refreshed.
            if (fileExt == ".p7s" || bFileNameIsPredefinedExtension || bFileNameIsExistInCustomFilesExtensions)
            {

                // Non-detached signature verifications sit in file order starting at this index,
                // so the n-th embedded signature maps to genVerifications[index + n]. If no
                // non-detached SigVerification exists the index stays -1 and the cast fails.
                SigVerification sigVerification = (SigVerification)genVerifications[firstNonDetachedSigVerificationIndex];
                sigVerification.VerifyAndSetResult(false);
                sigVerification.AdditionallySetCerts();
            }
            else if (fileExt == ".pdf")
            {
                FileStream fileStream = null;
                TElPDFDocument pdfDocument = null;
                try
                {
                    fileStream = GetFileStream();
                    pdfDocument = new TElPDFDocument();
                    pdfDocument.Open(fileStream);

                    // An encrypted PDF cannot be read, so verification stops.
                    if (pdfDocument.Encrypted)
                        throw new Exception(@"Document encrypted");
                    // Counts only non-timestamp signatures, in the same order Verify() added them.
                    int realSigIndex = 0;
                    for (int sigIndex = 0; sigIndex < pdfDocument.SignatureCount; sigIndex++)
                    {
                        TElPDFSignature pdfSignature = pdfDocument.get_Signatures(sigIndex);
                        if (pdfSignature.SignatureType != EElPDFSignatureType.ltDocumentTimestamp)
                        {
                            // Document timestamps are skipped above and also get no
                            // SigVerification in Verify(), so realSigIndex counts only real
                            // signatures; indexing with sigIndex would shift every entry after a
                            // timestamp.
                            SigVerification sigVerification = (SigVerification)genVerifications[firstNonDetachedSigVerificationIndex + realSigIndex];
                            sigVerification.SetPDFSig(pdfSignature);
                            sigVerification.VerifyAndSetResult(false);
                            sigVerification.AdditionallySetCerts();
                            realSigIndex++;
                        }
                    }
                }
                finally
                {
                    if (pdfDocument != null && pdfDocument.Opened)
                        pdfDocument.Close(false);
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            else if (fileExt == ".docx" || fileExt == ".xlsx" || fileExt == ".pptx")
            {
                TElOfficeOpenXMLDocument officeOpenXMLDocument = new TElOfficeOpenXMLDocument();                
                Stream fileStream = GetFileStream();
                try { officeOpenXMLDocument.Open(fileStream); }
                catch (Exception ex) 
                {
                    officeOpenXMLDocument.Dispose();                   
                    // If Open fails the document is disposed here before the error is raised.
                    fileStream.Close();
                    throw new FileVerificationException("Nesprávný formát OOXML souboru " + filePathAndName + ".", ex);
                }
                
                try
                {
                for (int sigHandlerIndex = 0; sigHandlerIndex < officeOpenXMLDocument.SignatureHandlerCount; sigHandlerIndex++)
                {
                    TElOfficeOpenXMLBaseSignatureHandler sigHandler = (TElOfficeOpenXMLBaseSignatureHandler)officeOpenXMLDocument.get_SignatureHandlers(sigHandlerIndex);
                    // Relies on SignatureHandlerCount and handler order being the same as when
                    // Verify() built the list.
                    SigVerification sigVerification = (SigVerification)genVerifications[firstNonDetachedSigVerificationIndex + sigHandlerIndex];
                    sigVerification.SetOOXMLSigHandler(sigHandler);
                    sigVerification.VerifyAndSetResult(false);
                    sigVerification.AdditionallySetCerts();
                }
                }
                finally
                {
                    officeOpenXMLDocument.Dispose();
                    fileStream.Close();
                }
            }
            else if (fileExt == ".xml" || fileExt == ".isdoc" || fileExt == ".fo")
            {
                using (Stream source = GetFileStream())
                    CertRequestHandlerXML(source, firstNonDetachedSigVerificationIndex, fileExt == ".isdoc");
            }
            else if (fileExt == ".isdocx" || fileExt == ".zfo")
            {
                using (TElZipReader zipReader = CreateZipReader())
                {
                    {
                        zipReader.Open(GetFileStream());
                        TElZipArchiveDirectoryEntry dir = zipReader.Directory;
                        bool bZFORead = false;
                        for (int i = 0; i < dir.EntriesCount; i++)
                        {
                            TElZipArchiveDirectoryEntry entry = dir.get_Entries(i);
                            if ((entry.FileName.ToLower() == "form.fo" && fileExt == ".zfo") || (entry.FileName.ToLower().EndsWith(".isdoc") && fileExt == ".isdocx"))
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    entry.ExtractionStream = ms;
                                    zipReader.Extract(entry, null);
                                    ms.Position = 0;
                                    {
                                        // Strict XML mode applies to ISDOC content, whether it
                                        // comes as a bare .isdoc file or packed inside .isdocx.
                                        CertRequestHandlerXML(ms, firstNonDetachedSigVerificationIndex, fileExt == ".isdocx");
                                        firstNonDetachedSigVerificationIndex += lastXMLSignatureCount;
                                        bZFORead = true;
                                    }
                                }
                            }
                        }
                        // An archive without the expected form or invoice entry is rejected rather
                        // than treated as unsigned.
                        if (!bZFORead)
                            throw new FileVerificationException("Nevalidní ZFO soubor " + filePathAndName + ".");
                    }
                }
            }
        }

        private void CertRequestHandlerXML(Stream source, int firstNonDetachedSigVerificationIndex, bool useXMLStrictMode)
        {
            TElXMLDOMDocument xmlDocument = new TElXMLDOMDocument();
            try { xmlDocument.LoadFromStream(source); }
            catch (Exception e)
            {
                xmlDocument.Dispose();
                throw new FileVerificationException("Nesprávný formát XML souboru " + filePathAndName + ".", e);
            }

            try
            {
                int sigIndex = 0;
                foreach (TElXMLDOMElement signatureElement in GetAllXMLSignatureElements(xmlDocument))
                {
                    TElXMLVerifier verifier = new TElXMLVerifier();
                    verifier.XAdESProcessor = new TElXAdESVerifier();
                    verifier.Load(signatureElement);

                    // Signatures are paired by the breadth-first order of
                    // GetAllXMLSignatureElements, the same order VerifyXML used to add them.
                    SigVerification sigVerification = (SigVerification)genVerifications[firstNonDetachedSigVerificationIndex + sigIndex];
                    sigVerification.SetXMLSig(verifier, useXMLStrictMode);
                    sigVerification.VerifyAndSetResult(false);
                    sigVerification.AdditionallySetCerts();
                    sigIndex++;
                }
                lastXMLSignatureCount = sigIndex;
            }
            finally
            {
                xmlDocument.Dispose();
            }
        }

        private static void AdditionallySetVerifiedCreationTime(GeneralVerification tmsVerification, GeneralVerification sigVerification)
        {
            if (tmsVerification is TmsVerification && sigVerification is SigVerification)
                ((SigVerification)sigVerification).SetSmallerVerifiedCreationTime(tmsVerification.VerifiedCreationTime);
        }

        private void VerifyDetached(List<GeneralVerification> detachedVerifications, Stream signedStream, GeneralVerification genVerification)
        {
            for (int i = 0; i < detachedVerifications.Count; i++)
            {
                // Every candidate reads the same stream, so it is rewound before each attempt.
                signedStream.Position = 0;
                bool verifiedAndVerificationOK;
                bool valid = detachedVerifications[i].VerifyDetached(signedStream, out verifiedAndVerificationOK);
                // A candidate that was checked against this content but failed leaves the pool
                // without being kept; one that was not checked stays for the next file.
                if (valid || verifiedAndVerificationOK)
                {
                    if (valid) 
                    {
                        // Only a timestamp paired with a SigVerification can lower that
                        // signature's verified creation time; with a null partner nothing changes.
                        AdditionallySetVerifiedCreationTime(detachedVerifications[i], genVerification);
                        genVerifications.Add(detachedVerifications[i]);
                    }
                    // Decrementing i keeps the loop on the element that moved into the freed slot.
                    detachedVerifications.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Check if this file match with detachedVerifications list and all valid verifications adds to genVerifications.
        /// </summary>
        /// <param name="detachedVerifications">List of detached GeneralVerification object</param>
        /// <param name="verifyDetached">If true find detached signatures inside files, false find detached signatures outside files</param>
        public void VerifyDetached(List<GeneralVerification> detachedVerifications, bool verifyDetached)
        {
            // In this branch each verification supplies its own stream, since signatures in one
            // file may point to different files inside a zip; otherwise the whole file is the
            // signed content and there is no signature to link timestamps to.
            if (verifyDetached)
            {
                for (int i = 0; i < genVerifications.Count; i++)
                {
                    //разные sig verifications могут ссылаться на разные файлы изнутри zip!
                    using (Stream sourceStream = genVerifications[i].GetFileStream())
                        VerifyDetached(detachedVerifications, sourceStream, genVerifications[i]);
                }
            }
            else
            {
                using (Stream sourceStream = GetFileStream())
                    VerifyDetached(detachedVerifications, sourceStream, null);
            }
        }

        /// <summary>
        /// Verify all general verifications in this file.
        /// </summary>
        /// <returns>true if file is a PKCS#7 file or a signed PDF document and false otherwise</returns>
        /// <exception cref="FileVerificationException">When verification of file containing signatures and verifications caused error.</exception>
        public bool Verify()
        {
            string fileExt = Path.GetExtension(fileName).ToLower();
            bool bFileNameIsPredefinedExtension = FileExtensionsConfig.PredefinedFilesExtensions.Select(fe => fe.FileExtension).Contains(fileExt);
            bool bFileNameIsExistInCustomFilesExtensions = fileExtensions.CustomFilesExtensions != null && fileExtensions.CustomFilesExtensions.Where(fe => fe.IsActive).Select(fe => fe.FileExtension).Contains(fileExt);

            // PKCS#7 and configured signature extensions are checked as a single signature over
            // the whole file; only active custom extensions count.
            if (fileExt == ".p7s" || bFileNameIsPredefinedExtension || bFileNameIsExistInCustomFilesExtensions)
            {
                SigVerification sigVerification = new SigVerification(filePathAndName);
                sigVerification.Verify();
                genVerifications.Add(sigVerification);
                return true;
            }
            if (fileExt == ".pdf")
            {
                FileStream fileStream = null;
                TElPDFDocument pdfDocument = null;
                try
                {
                    fileStream = GetFileStream();
                    pdfDocument = new TElPDFDocument();
                    pdfDocument.Open(fileStream);

                    if (pdfDocument.Encrypted)
                        throw new FileVerificationException("Dokument " + filePathAndName + " je zašifrován. ");

                    // An unsigned PDF yields no verifications and reports false.
                    if (!pdfDocument.Signed)
                        return false;

                    for (int i = 0; i < pdfDocument.SignatureCount; i++)
                    {
                        TElPDFSignature pdfSignature = pdfDocument.get_Signatures(i);
                        // Document timestamps do not get a SigVerification of their own.
                        if (pdfSignature.SignatureType != EElPDFSignatureType.ltDocumentTimestamp)
                        {
                            SigVerification sigVerification = new SigVerification(pdfSignature, filePathAndName);
                            sigVerification.Verify();
                            genVerifications.Add(sigVerification);
                        }
                    }
                }
                catch (EElPDFParseError e)
                {
                    throw new FileVerificationException("Nesprávný formát PDF souboru " + filePathAndName + ".", e);
                }
                finally
                {
                    if (pdfDocument != null && pdfDocument.Opened)
                        pdfDocument.Close(false);
                    if (fileStream != null)
                        fileStream.Close();
                }
                // Returns true for any PDF that is signed, even if every signature is a document
                // timestamp.
                return true;
            }
            else if (fileExt == ".docx" || fileExt == ".xlsx" || fileExt == ".pptx")
            {
                TElOfficeOpenXMLDocument officeOpenXMLDocument = new TElOfficeOpenXMLDocument();
                Stream fileStream = GetFileStream();
                try
                {
                    officeOpenXMLDocument.Open(fileStream);
                }
                catch (Exception e)
                {
                    officeOpenXMLDocument.Dispose();
                    fileStream.Close();
                    throw new FileVerificationException("Nesprávný formát OOXML souboru " + filePathAndName + ".", e);
                }
               
                for (int sigHandlerIndex = 0; sigHandlerIndex < officeOpenXMLDocument.SignatureHandlerCount; sigHandlerIndex++)
                {
                    TElOfficeOpenXMLBaseSignatureHandler sigHandler = (TElOfficeOpenXMLBaseSignatureHandler)officeOpenXMLDocument.get_SignatureHandlers(sigHandlerIndex);
                    SigVerification sigVerification = new SigVerification(sigHandler, filePathAndName);
                    sigVerification.Verify();
                    genVerifications.Add(sigVerification);
                }
            }
            // No else before this test, so an OOXML file also falls through here and ends with
            // false; the extension tests do not overlap, so only one branch does work.
            if (fileExt == ".xml" || fileExt == ".isdoc" || fileExt == ".fo")
            {
                using (Stream source = GetFileStream())
                    VerifyXML(source, fileExt == ".isdoc");
            }
            if (fileExt == ".zfo" || fileExt == ".isdocx")
            {
                using (TElZipReader zipReader = CreateZipReader())
                {
                    {
                        zipReader.Open(GetFileStream());
                        TElZipArchiveDirectoryEntry dir = zipReader.Directory;
                        bool bZFORead = false;
                        for (int i = 0; i < dir.EntriesCount; i++)
                        {
                            TElZipArchiveDirectoryEntry entry = dir.get_Entries(i);
                            if ((entry.FileName.ToLower() == "form.fo" && fileExt == ".zfo") || (entry.FileName.ToLower().EndsWith(".isdoc") && fileExt == ".isdocx"))
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    entry.ExtractionStream = ms;
                                    zipReader.Extract(entry, null);
                                    ms.Position = 0;
                                    {
                                        // Each matching entry adds its own signatures; several
                                        // .isdoc entries in one .isdocx all feed genVerifications
                                        // in archive order.
                                        VerifyXML(ms, fileExt == ".isdocx");
                                        bZFORead = true;
                                    }
                                }
                            }
                        }
                        // An archive without the expected form or invoice entry is rejected rather
                        // than treated as unsigned.
                        if(!bZFORead)
                            throw new FileVerificationException("Nevalidní ZFO soubor " + filePathAndName + ".");
                    }
                }
            }
            // OOXML, XML and archive files report false even when signatures were added; callers
            // read the results from genVerifications.
            return false;
        }

        private bool VerifyXML(Stream source, bool useXMLStrictMode)
        {          
            TElXMLDOMDocument xmlDocument = new TElXMLDOMDocument();
            try { xmlDocument.LoadFromStream(source); }
            catch (Exception e)
            {
                xmlDocument.Dispose();
                throw new FileVerificationException("Nesprávný formát XML souboru " + filePathAndName + ".", e);
            }

            try
            {
                // Tells the caller whether the XML held at least one signature.
                bool bSigVerfied = false; //verify at least one signature in xml 
                foreach (TElXMLDOMElement signatureElement in GetAllXMLSignatureElements(xmlDocument))
                {
                    bSigVerfied = true;
                    TElXMLVerifier verifier = new TElXMLVerifier();
                    verifier.XAdESProcessor = new TElXAdESVerifier();

                    verifier.Load(signatureElement);

                    // References with no bound node are bound to the document here: an empty URI
                    // means the whole document element, and "#id" is resolved by element Id.
                    for (int i = 0; i < verifier.References.Count; i++)
                    {
                        TElXMLReference reference = verifier.References.get_Reference(i);
                        if (reference.URINode == null)
                        {
                            // Relies on an empty URI being compared with "", not null.
                            if (reference.URI == "")
                                reference.URINode = xmlDocument.DocumentElement;
                            else
                            {
                                try
                                {
                                    string id = SBXMLUtils.__Global.ExtractIdFromLocalURI(reference.URI);
                                    if (id != "") reference.URINode = SBXMLUtils.__Global.FindElementById(xmlDocument.DocumentElement, id);
                                }
                                catch { }
                            }
                        }
                    }

                    SigVerification sigVerification = new SigVerification(verifier, useXMLStrictMode, filePathAndName);
                    sigVerification.Verify();
                    genVerifications.Add(sigVerification);
                }
                return bSigVerfied;
            }
            finally
            {
                xmlDocument.Dispose();
            }          
        }

        private static TElZipReader CreateZipReader()
        {
            TElZipReader zipReader = new TElZipReader
            {
                ArchiveComment = null,
                CryptoProviderManager = null,
                DirectoryCompressed = false,
                DirectoryEncrypted = false,
                FilenamesCharset = "866",
                FileSystemAdapter = null,
                IgnorePasswordCheck = false,
                Password = string.Empty,
            };
            zipReader.Tag = null;
            // Every error and every request for a password or key throws, so encrypted or damaged
            // archives fail instead of continuing.
            zipReader.OnArchiveError += zipReader_OnArchiveError;
            zipReader.OnPasswordNeeded += zipReader_OnPasswordNeeded;
            zipReader.OnPrivateKeyNeeded += zipReader_OnPrivateKeyNeeded;
            return zipReader;
        }

        /// <summary>
        /// Certificate-encrypted archives cannot be read, so the key request aborts extraction.
        /// </summary>
        private static void zipReader_OnPrivateKeyNeeded(object Sender, object Param, TElX509Certificate Certificate)
        {
            throw new FileVerificationException("ZFO soubor je šifrovaný");
        }

        private static void zipReader_OnPasswordNeeded(object Sender, object Param, ref string Password, ref bool Cancel)
        {
            throw new FileVerificationException("ZFO soubor je šifrovaný");
        }

        /// <summary>
        /// Setting TryContinue would allow a partial read; throwing ends the archive read instead.
        /// </summary>
        private static void zipReader_OnArchiveError(object Sender, int ErrorCode, string ErrorMessage, ref bool TryContinue)
        {
            throw new FileVerificationException(ErrorMessage);
        }

        private static bool IsXMLSignatureElement(TElXMLDOMNode node)
        {
            // Matches only XML-DSig Signature elements by local name and namespace, whatever
            // prefix they use.
            return node is TElXMLDOMElement && node.LocalName == @"Signature" && node.NamespaceURI == @"http://www.w3.org/2000/09/xmldsig#";
        }

        /// <summary>
        /// Breadth-first from the document node, so signatures come in level order, then document
        /// order; both passes rely on this order to pair entries.
        /// </summary>
        private static IEnumerable<TElXMLDOMElement> GetAllXMLSignatureElements(TElXMLDOMDocument document)
        {
            List<TElXMLDOMElement> result = new List<TElXMLDOMElement>();
            Queue<TElXMLDOMNode> nodeQueue = new Queue<TElXMLDOMNode>();
            nodeQueue.Enqueue(document);
            while (nodeQueue.Count > 0)
            {
                var node = nodeQueue.Dequeue();
                if (IsXMLSignatureElement(node))
                    result.Add((TElXMLDOMElement)node);
                var childNodes = node.ChildNodes;
                for (int i = 0; i < childNodes.Length; i++)
                    nodeQueue.Enqueue(childNodes[i]);
            }
            return result;
        }

        /// <summary>
        /// This property returns list of GeneralVerifications
        /// </summary>
        public List<GeneralVerification> GeneralVerifications
        {
            get
            {
                return genVerifications;
            }
        }
        /// <summary>
        /// This property returns list of SigVerifications.
        /// </summary>
        public List<SigVerification> SignaturesVerifications
        {
            get
            {
                List<SigVerification> sigVerifications = new List<SigVerification>();
                foreach (GeneralVerification genVerification in genVerifications)
                {
                    SigVerification sigVerification = genVerification as SigVerification;
                    if (sigVerification != null)
                        sigVerifications.Add(sigVerification);
                }
                return sigVerifications;
            }
        }

        /// <summary>
        /// This property returns list of TmsVerifications.
        /// </summary>
        public List<TmsVerification> TimestampsVerifications
        {
            get
            {
                List<TmsVerification> tmsVerifications = new List<TmsVerification>();
                foreach (GeneralVerification genVerification in genVerifications)
                {
                    TmsVerification tmsVerification = genVerification as TmsVerification;
                    if (tmsVerification != null)
                        tmsVerifications.Add(tmsVerification);
                }
                return tmsVerifications;
            }
        }
    }

}
