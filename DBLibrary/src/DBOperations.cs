/*
 * Persists a user's signing and verification sessions in an SQLite database through typed table
 * adapters, and reads them back as object graphs. Writers insert each parent row immediately, and
 * the RowUpdated handlers write the new identity into it, so child rows built from it carry the
 * right key. Stored content goes through SaveFileToDBAndToStore, which encrypts it into
 * FileStoreDirectoryName and reuses rows by SHA-1 hash; that directory must be set before any
 * insert. The readers walk flattened join rows and close a group when its key changes. Custom CA
 * certificates are kept encrypted per user.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Linq;
using System.IO;
using SecurePack;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using DBLibrary.SecurePackDataSetTableAdapters;
using SecurePackDataSet = DBLibrary.SecurePackDataSet;
using SBX509;
using SBTSPClient;
using System.Security.Cryptography.X509Certificates;
using SecurePackLibrary;
using Crypto2 = AutorizovanaKonverze.Global.Utils.Crypto2;
using EncapsulatedMultipleVerificationDataTable = DBLibrary.SecurePackDataSet.EncapsulatedMultipleVerificationDataTable;


namespace DBLibrary
{
    public static class DBOperations
    {
        /// <summary>
        /// Plain holder for one certificate request, filled by SelectCertificateRequests.
        /// </summary>
        public class RequestInfo
        {
            public DateTime Date { get; set; }
            public string RequestNumber { get; set; }
        }
        /// <summary>
        /// Set through FileStoreDirectoryName; SaveFileToDBAndToStore writes its encrypted files
        /// into this folder.
        /// </summary>
        private static string fileStoreDirectoryName;
        /// <summary>
        /// Shared static instances: each RowUpdated handler calls Identity() on the same adapter
        /// that has just run the insert, and savedFileTA keeps its ClearBeforeFill setting between
        /// calls.
        /// </summary>
        static MultipleSigningTableAdapter mulSigTA = new MultipleSigningTableAdapter();
        static MultipleSigning_FileToSignTableAdapter mulSigFileToSignTA = new MultipleSigning_FileToSignTableAdapter();
        static FileToSignTableAdapter fileToSignTA = new FileToSignTableAdapter();
        static CreatedSignatureTableAdapter createdSigTA = new CreatedSignatureTableAdapter();
        static SavedFileTableAdapter savedFileTA = new SavedFileTableAdapter();
        static EncapsulatedMultipleSigningTableAdapter encMulSigTA = new EncapsulatedMultipleSigningTableAdapter();

        static MultipleVerificationTableAdapter mulVerTA = new MultipleVerificationTableAdapter();
        static VerifiedFileTableAdapter verFileTA = new VerifiedFileTableAdapter();
        static VerifiedSignatureTableAdapter verSigTA = new VerifiedSignatureTableAdapter();
        static VerifiedCertTableAdapter verCertTA = new VerifiedCertTableAdapter();
        static EncapsulatedMultipleVerificationTableAdapter encMulVerTA = new EncapsulatedMultipleVerificationTableAdapter();
        static CertificateRequestsTableAdapter verCertReqTA = new CertificateRequestsTableAdapter();



        /// <summary>
        /// Each adapter writes the new identity back into column 0 after an insert, so rows passed
        /// to child rows carry their database key.
        /// </summary>
        static DBOperations()
        {
            // Only these adapters get handlers; rows inserted through mulSigFileToSignTA are not
            // given their identity back.
            mulSigTA.Adapter.RowUpdated += mulSigTA_RowUpdated;
            fileToSignTA.Adapter.RowUpdated += fileToSignTA_RowUpdated;
            createdSigTA.Adapter.RowUpdated += createdSigTA_RowUpdated;
            savedFileTA.Adapter.RowUpdated += savedFileTA_RowUpdated;

            mulVerTA.Adapter.RowUpdated += mulVerTA_RowUpdated;
            verFileTA.Adapter.RowUpdated += verFileTA_RowUpdated;
            verSigTA.Adapter.RowUpdated += verSigTA_RowUpdated;
            verCertTA.Adapter.RowUpdated += verCertTA_RowUpdated;
            verCertReqTA.Adapter.RowUpdated += verCertReqTA_RowUpdated;
        }

        /// <summary>
        /// Brings an older database schema up to date by adding the Encrypt and CUZKNumber columns
        /// to MultipleSigning when missing; safe to call on every start.
        /// </summary>
        public static void UpdateDatabase()
        {
            SqliteConnection conn = new SqliteConnection(Properties.Settings.Default.SecurePackDBConnectionString);
            conn.Open();
            bool checkEncr = false;
            bool checkCUZK = false;
            // GetSchema("Columns") with the restriction array {null, null, table} lists the
            // columns of MultipleSigning, and each column name is checked against the two columns
            // this method can add.
            foreach (System.Data.DataRow item in conn.GetSchema("Columns", new string[] { null, null, "MultipleSigning" }).Rows)
            {
                if ("Encrypt" == (string)item["COLUMN_NAME"])
                    checkEncr = true;
                if ("CUZKNumber" == (string)item["COLUMN_NAME"])
                    checkCUZK = true;
            }
            // Each column is added only when absent, so a second call runs no ALTER statement.
            if (!checkEncr)
            {
                SqliteCommand cmd1 = new SqliteCommand(
                            "ALTER TABLE MultipleSigning ADD COLUMN Encrypt Bit DEFAULT 0 NOT NULL", conn);
                cmd1.ExecuteNonQuery();
            }
            if (!checkCUZK)
            {
                // Adding a NOT NULL column may fail on a table that already has rows, so the
                // following UPDATE fills existing rows with an empty string.
                SqliteCommand cmd2 = new SqliteCommand(
                            "ALTER TABLE MultipleSigning ADD COLUMN CUZKNumber Nvarchar(255) DEFAULT '' NOT NULL", conn);
                cmd2.ExecuteNonQuery();
                SqliteCommand cmd3 = new SqliteCommand(
                            "UPDATE MultipleSigning SET CUZKNumber = \"\"", conn);
                cmd3.ExecuteNonQuery();
            }
            conn.Close();
            conn.Dispose();
        }

        public static string FileStoreDirectoryName
        {
            get
            {
                return fileStoreDirectoryName;
            }
            // Creates the directory on assignment so SaveFileToDBAndToStore can write into it; it
            // must be set before any insert.
            set
            {
                fileStoreDirectoryName = value;
                if (!Directory.Exists(value))
                    Directory.CreateDirectory(value);

            }
        }

        /// <summary>
        /// Rebuilds every signing session of the user from EncapsulatedMultipleSigning rows, with
        /// one row per created signature or timestamp joined to its file and session. The
        /// certificates and configs passed in are not read from the database; every rebuilt file
        /// and session gets these same instances. The rows must arrive grouped by session and then
        /// by file.
        /// </summary>
        public static MultipleSigning[] SelectMultipleSigning(
            string userGuid,
            TElX509Certificate cert,
            X509Certificate2 cert2,
            TimeConfig timeConfig,
            XmlSignatureConfig XMLSignatureConfig,
            ZfoSignatureConfig ZFOSignatureConfig,
            ISDOCSignatureConfig ISDOCSignatureConfig,
            OOXMLSignatureConfig OOXMLSignatureConfig,
            CommonSignatureConfig commonSignatureConfig,
            FilePathsConfig filePathsConfig,
            FileSignatureConfig signatureSettings,
            PDFSignatureConfig PDFSignatureSettings,
            TimestampConfig? timestampSettings,
            PDFConversionType PDFConversionType,
            FileExtensionsConfig fileExtensionsConfig)
        {
            List<MultipleSigning> mulSigs = new List<MultipleSigning>();
            string signerCN = null;
            DateTime signingTime;
            TimeType timeType;
            string desc = null;
            bool convertToPDF = false;
            bool encrypt = false;
            string CUZKNumber = null;
            string createdSignatureFileName = null, createdTimestampFileName = null;
            string savedTimestampFileGuid = null, savedSignatureFileGuid = null;
            FileToSignAndTimestamp.SigningResultEnum signingResult = 0;
            FileToSignAndTimestamp.TimestampingResultEnum tmpingResult = FileToSignAndTimestamp.TimestampingResultEnum.None;
            string originalFileName = null;
            string signedFileName = null;
            string originalFileGuid = null;
            string signedFileGuid = null;
            string conversionResult = null;
            List<FileToSignAndTimestamp> files = new List<FileToSignAndTimestamp>();
            SecurePackDataSet.EncapsulatedMultipleSigningDataTable table = encMulSigTA.GetDataByUserGuid(userGuid);

            // An empty table returns before table[0] is read.
            if (table.Count == 0) return mulSigs.ToArray();

            // The group keys and the session and file fields start from row 0, so the loop sees no
            // key change on its first row and never emits an empty file or session.
            int mulSigID = table[0].MultipleSigningID;
            int fileToSignID = table[0].FileToSignID;
            signerCN = table[0].Signer;
            signingTime = table[0].Time;
            timeType = (TimeType)table[0].TimeType;
            desc = table[0].Description;
            convertToPDF = table[0].ConvertToPDF;
            encrypt = table[0].Encrypt;
            CUZKNumber = table[0].CUZKNumber;
            originalFileGuid = table[0].OriginalFileGuid;
            signedFileGuid = table[0].SignedFileGuid;
            originalFileName = table[0].OriginalFileName;
            signedFileName = table[0].SignedFileName;
            conversionResult = table[0].ConvertionResult;
            // Same sentinel pattern as the verification reader: i == table.Count only flushes the
            // last file and the last session, and rows are grouped by FileToSignID inside
            // MultipleSigningID.
            for (int i = 0; i < table.Count + 1; i++)
            {
                // The file block runs before the row is read, so a new file starts with cleared
                // signature and timestamp fields and takes the current row's values just below.
                if (table.Count == i || fileToSignID != table[i].FileToSignID)
                {

                    // For rows (session 1, file A, signature), (1, A, timestamp), (1, B,
                    // signature) and (2, C, signature), file A is emitted at i = 2. File B and
                    // session 1 with [A, B] are emitted at i = 3, and file C and session 2 at the
                    // sentinel i = 4. convertToPDF and encrypt come from the session state, which
                    // still holds the ending file's session because the session block runs later.
                    files.Add(new FileToSignAndTimestamp(
                        originalFileName,
                        signedFileName,
                        originalFileGuid,
                        signedFileGuid,
                        createdSignatureFileName,
                        savedSignatureFileGuid,
                        createdTimestampFileName,
                        savedTimestampFileGuid,
                        false,
                        null,
                        convertToPDF,
                        false,
                        encrypt,
                        conversionResult,
                        signingResult,
                        tmpingResult,
                        cert,
                        cert2,
                        commonSignatureConfig,
                        filePathsConfig,
                        XMLSignatureConfig,
                        ZFOSignatureConfig,
                        ISDOCSignatureConfig,
                        OOXMLSignatureConfig,
                        signatureSettings,
                        PDFSignatureSettings,
                        timestampSettings,
                        PDFConversionType,
                        fileExtensionsConfig));
                    // Skipped on the sentinel pass, where table[i] would be out of range.
                    if (table.Count > i)
                    {
                        savedSignatureFileGuid = null;
                        savedTimestampFileGuid = null;
                        createdSignatureFileName = null;
                        createdTimestampFileName = null;
                        signingResult = 0;
                        tmpingResult = 0;
                        originalFileGuid = table[i].OriginalFileGuid;
                        signedFileGuid = table[i].SignedFileGuid;
                        originalFileName = table[i].OriginalFileName;
                        signedFileName = table[i].SignedFileName;
                        conversionResult = table[i].ConvertionResult;
                        fileToSignID = table[i].FileToSignID;
                    }
                }
                if (table.Count > i)
                {
                    // Each row is either the signature or the timestamp of the current file; both
                    // share the CreatedSignature columns and are told apart by this flag.
                    if (table[i].IsSignatureNotTimestamp)
                    {
                        savedSignatureFileGuid = table[i].IsSavedSignatureFileGuidNull() ? null : table[i].SavedSignatureFileGuid;
                        createdSignatureFileName = table[i].IsCreatedSignatureFileNameNull() ? null : table[i].CreatedSignatureFileName;
                        signingResult = (FileToSignAndTimestamp.SigningResultEnum)table[i].SigningResult;
                    }
                    else
                    {
                        savedTimestampFileGuid = table[i].IsSavedSignatureFileGuidNull() ? null : table[i].SavedSignatureFileGuid;
                        createdTimestampFileName = table[i].IsCreatedSignatureFileNameNull() ? null : table[i].CreatedSignatureFileName;
                        tmpingResult = (FileToSignAndTimestamp.TimestampingResultEnum)table[i].SigningResult;
                    }
                }
                // The session block runs after the file block, so the file that ended on this row
                // is already in files when the session is built.
                if (table.Count == i || mulSigID != table[i].MultipleSigningID)
                {

                    // Each session receives the files collected since the previous break; the list
                    // is replaced below, so sessions never share it.
                    mulSigs.Add(new MultipleSigning(
                        signerCN,
                        userGuid,
                        String.Empty,
                        signingTime,
                        desc,
                        convertToPDF,
                        false,
                        null,
                        CUZKNumber,
                        encrypt,
                        timeType,
                        files.ToArray(),
                        cert,
                        cert2,
                        timeConfig,
                        XMLSignatureConfig,
                        ZFOSignatureConfig,
                        ISDOCSignatureConfig,
                        OOXMLSignatureConfig,
                        commonSignatureConfig,
                        filePathsConfig,
                        signatureSettings,
                        PDFSignatureSettings,
                        timestampSettings,
                        PDFConversionType,
                        fileExtensionsConfig));
                    if (table.Count > i)
                    {
                        files = new List<FileToSignAndTimestamp>();
                        signerCN = table[i].Signer;
                        signingTime = table[i].Time;
                        timeType = (TimeType)table[i].TimeType;
                        desc = table[i].Description;
                        convertToPDF = table[i].ConvertToPDF;
                        encrypt = table[i].Encrypt;
                        CUZKNumber = table[i].CUZKNumber;
                        mulSigID = table[i].MultipleSigningID;
                    }
                }
            }

            return mulSigs.ToArray();
        }

        /// <summary>
        /// AddCertificateRequestsRow places the row in a throwaway table, and Update inserts it;
        /// verCertReqTA_RowUpdated then writes the new identity into the row.
        /// </summary>
        public static void InsertCertificateRequest(String UserGuid, DateTime Date, String RequestNumber)
        {
            SecurePackDataSet.CertificateRequestsDataTable requests = new SecurePackDataSet.CertificateRequestsDataTable();
            SecurePackDataSet.CertificateRequestsRow request = requests.AddCertificateRequestsRow(UserGuid, Date, RequestNumber);
            verCertReqTA.Update(request);
        }

        /// <summary>
        /// Copies the date and number of each row into RequestInfo in the order the adapter query
        /// returns them; a user with no requests gets an empty list.
        /// </summary>
        public static List<RequestInfo> SelectCertificateRequests(String UserGuid)
        {
            SecurePackDataSet.CertificateRequestsDataTable table = verCertReqTA.GetDataByUserGuid(UserGuid);
            List<SecurePackDataSet.CertificateRequestsRow> requestInfo = new List<SecurePackDataSet.CertificateRequestsRow>();
            foreach (SecurePackDataSet.CertificateRequestsRow row in table.Rows)
            {
                requestInfo.Add(row);
            }
            List<RequestInfo> requestInfoList = new List<RequestInfo>();
            foreach (SecurePackDataSet.CertificateRequestsRow item in requestInfo)
            {
                RequestInfo reqInfo = new RequestInfo();
                reqInfo.Date = item.RequestDate;
                reqInfo.RequestNumber = item.RequestNumber;
                requestInfoList.Add(reqInfo);
            }
            return requestInfoList;
        }

        /// <summary>
        /// Rebuilds the user's verification sessions from EncapsulatedMultipleVerification rows,
        /// which join each verified certificate up through signature, file and session. Signature
        /// certificates fill the *Sig variables, and certificates of nested timestamps fill the
        /// *Tms variables. The blocks run in the order certificate, signature, file, session, so
        /// each lower group is complete before the one above it closes.
        /// </summary>
        public static MultipleVerification[] SelectMultipleVerifications(
            string userGuid, TimeConfig timeConfig, FileExtensionsConfig fileExtensions)
        {
            // The user's whole history comes from one query; with no rows the method returns
            // before row 0 is read.
            EncapsulatedMultipleVerificationDataTable mulVerDT = encMulVerTA.GetDataByUserGuid(userGuid);
            if (mulVerDT.Count == 0) return new MultipleVerification[0];
            List<MultipleVerification> mulVerList = new List<MultipleVerification>();
            List<FileVerification> filesVerList = new List<FileVerification>();
            // Files flagged unpaired carry no verifications and end up in the session's separate
            // unpaired list.
            List<SavedFile> unpairedFiles = new List<SavedFile>();
            List<GeneralVerification> genVerList = new List<GeneralVerification>();
            List<TmsVerification> tmsInTmsVerList = new List<TmsVerification>();
            List<CertValidation> certValInSigValList = new List<CertValidation>();
            List<CertValidation> certValInTmsValList = new List<CertValidation>();
            // Signer certificates kept outside the lists: certValInTms belongs to a nested
            // timestamp and certValInSig to an outer timestamp.
            CertValidation certValInTms = null;
            CertValidation certValInSig = null;
            // Starting from -1, the keys read from row 0 differ from the open keys, so row 0 opens
            // a group at every level, and the dtInd > 0 tests stop that first break from emitting
            // anything.
            int mulVerID = -1;
            int fileVerID = -1;
            int verSigID = -1;
            // Stays -1 in this method, so the certificate block runs on every row that has a
            // certificate and first flushes the certificate read on the row before.
            int verCertID = -1;
            string verDesc = null;
            DateTime verTime = DateTime.MinValue;
            TimeType timeType = (TimeType)0;
            // Flag of the open file; while it is true, the certificate and signature blocks emit
            // nothing.
            bool unpaired = false;
            string unpairedFileName = null;
            string unpairedFileGuid = null;
            bool isIsSignatureNotTimestamp = false;
            bool isIsIntegrity = false;
            bool isIsIntegrityTMS = false;
            GeneralVerification.VerificationResultEnum verResult = (GeneralVerification.VerificationResultEnum)0;
            GeneralVerification.VerificationResultEnum verResultTMS = (GeneralVerification.VerificationResultEnum)0;
            DateTime? nextVerificationTime = null;
            DateTime? nextVerificationTimeTMS = null;
            string filename = null;
            DateTime verCreationTime = DateTime.MinValue;
            DateTime verCreationTimeTMS = DateTime.MinValue;
            bool isDetached = false;
            // True after a nested timestamp row has been read and before it is turned into a
            // TmsVerification.
            bool innerTmsPending = false;
            string filenameGuidSIG = null;
            bool isCertSignerSig = false;
            bool isCertSignerTms = false;
            string certThumbprintSig = null;
            string certThumbprintTms = null;
            bool certIsIntegritySig = false;
            bool certIsIntegrityTms = false;
            bool certIsTrustedSig = false;
            bool certIsTrustedTms = false;
            bool certIsNotRevokedSig = false;
            bool certIsNotRevokedTms = false;
            bool certIsQualifiedSig = false;
            bool certIsQualifiedTms = false;
            bool certIsTimeValidSig = false;
            bool certIsTimeValidTms = false;
            DateTime? certReliableCrlUpdateTimeSig = new DateTime?(DateTime.MinValue);
            DateTime? certReliableCrlUpdateTimeTms = new DateTime?(DateTime.MinValue);
            CertValidation.CertResultEnum certResultSig = (CertValidation.CertResultEnum)0;
            CertValidation.CertResultEnum certResultTms = (CertValidation.CertResultEnum)0;
            bool isTmsCert = false;
            // Seeded from the first row so a certificate flushed before any signature row has been
            // read is still routed by the right kind.
            isIsSignatureNotTimestamp = mulVerDT[0].IsSignatureNotTimestamp;
            // One extra iteration past the last row lets every level (cert, signature, file,
            // session) emit its final group without duplicating the flush code after the loop.
            for (int dtInd = 0; dtInd < mulVerDT.Count + 1; dtInd++)
            {
                // Flattened join rows arrive ordered by session, file, signature and certificate;
                // a group ends when the key changes or at the sentinel pass dtInd == Count, which
                // only flushes pending state and never reads a row.
                if (mulVerDT.Count == dtInd || mulVerDT[dtInd].IsVerifiedCertIDNull() || verCertID != mulVerDT[dtInd].VerifiedCertID)
                {
                    // Unpaired files have no signatures or certificates, so their rows must not
                    // emit a CertValidation built from stale state left by the previous file.
                    if (dtInd > 0 && !unpaired)
                    {
                        if (isTmsCert)
                        {
                            CertValidation tmp = new CertValidation(certThumbprintTms, certIsNotRevokedTms,
                                certIsTrustedTms, certIsQualifiedTms, certIsTimeValidTms, certIsIntegrityTms,
                                certReliableCrlUpdateTimeTms, isCertSignerTms, certResultTms);
                            // The signer certificate of a nested timestamp replaces certValInTms;
                            // the other certificates collect in certValInTmsValList until the
                            // signature block builds the nested TmsVerification.
                            if (isCertSignerTms)
                                certValInTms = tmp;
                            else
                                certValInTmsValList.Add(tmp);
                        }
                        else if (certThumbprintSig != null)
                        {
                            CertValidation tmp = new CertValidation(certThumbprintSig, certIsNotRevokedSig,
                                certIsTrustedSig, certIsQualifiedSig, certIsTimeValidSig, certIsIntegritySig,
                                certReliableCrlUpdateTimeSig, isCertSignerSig, certResultSig);
                            // For a timestamp as the outer verification the signer certificate is
                            // kept apart; for a signature every certificate, the signer's
                            // included, goes into the list.
                            if (isCertSignerSig && !isIsSignatureNotTimestamp)
                                certValInSig = tmp;
                            else
                                certValInSigValList.Add(tmp);
                        }
                    }
                    if (dtInd < mulVerDT.Count)
                    {
                        if (!mulVerDT[dtInd].IsVerifiedCertIDNull())
                        {
                            // A non-null InnerSignatureID marks a certificate belonging to a
                            // timestamp nested inside a signature, so it fills the Tms set instead
                            // of the Sig set.
                            if (!mulVerDT[dtInd].IsInnerSignatureIDNull())
                            {
                                // isTmsCert decides which set the next flush emits, and it is
                                // cleared only when the outer verification is emitted.
                                isTmsCert = true;
                                certThumbprintTms = mulVerDT[dtInd].CertThumbprint;
                                certIsNotRevokedTms = mulVerDT[dtInd].CertIsNotRevoked;
                                certIsTrustedTms = mulVerDT[dtInd].CertIsTrusted;
                                certIsQualifiedTms = mulVerDT[dtInd].CertIsQualified;
                                certIsTimeValidTms = mulVerDT[dtInd].CertIsTimeValid;
                                certIsIntegrityTms = mulVerDT[dtInd].CertIsIntegrity;
                                certReliableCrlUpdateTimeTms = !mulVerDT[dtInd].IsCertReliableCRLUpdateTimeNull() ?
                                    (DateTime?)mulVerDT[dtInd].CertReliableCRLUpdateTime : null;
                                certResultTms = (CertValidation.CertResultEnum)mulVerDT[dtInd].CertResult;
                                isCertSignerTms = mulVerDT[dtInd].IsSignerCert;
                            }
                            else
                            {
                                certThumbprintSig = mulVerDT[dtInd].CertThumbprint;
                                certIsNotRevokedSig = mulVerDT[dtInd].CertIsNotRevoked;
                                certIsTrustedSig = mulVerDT[dtInd].CertIsTrusted;
                                certIsQualifiedSig = mulVerDT[dtInd].CertIsQualified;
                                certIsTimeValidSig = mulVerDT[dtInd].CertIsTimeValid;
                                certIsIntegritySig = mulVerDT[dtInd].CertIsIntegrity;
                                certReliableCrlUpdateTimeSig = !mulVerDT[dtInd].IsCertReliableCRLUpdateTimeNull() ?
                                    (DateTime?)mulVerDT[dtInd].CertReliableCRLUpdateTime : null;
                                certResultSig = (CertValidation.CertResultEnum)mulVerDT[dtInd].CertResult;
                                isCertSignerSig = mulVerDT[dtInd].IsSignerCert;
                            }
                        }
                        else
                        {
                            // A row without a certificate clears both thumbprints so the next
                            // flush skips building a CertValidation from the previous row's
                            // values.
                            certThumbprintSig = null;
                            certThumbprintTms = null;
                        }
                    }
                }
                if (mulVerDT.Count == dtInd || mulVerDT[dtInd].IsVerifiedSignatureIDNull() || verSigID != mulVerDT[dtInd].VerifiedSignatureID)
                {
                    if (dtInd > 0 && !unpaired)
                    {
                        // A nested timestamp is only collected once its own certificate rows have
                        // been flushed above, which is why the certificate block runs before this
                        // one.
                        if (innerTmsPending)
                        {
                            // A nested timestamp gets no file guid or name and is never detached;
                            // it takes the certificate list and signer collected for it.
                            tmsInTmsVerList.Add(new TmsVerification(isIsIntegrityTMS, null, null, verCreationTimeTMS, false,
                                verResultTMS, nextVerificationTimeTMS, certValInTmsValList, certValInTms));
                            certValInTmsValList = new List<CertValidation>();
                        }
                        // The outer verification is emitted only when the next row is not another
                        // nested timestamp of it; nested rows keep accumulating into
                        // tmsInTmsVerList until then.
                        if (mulVerDT.Count == dtInd || mulVerDT[dtInd].IsInnerSignatureIDNull())
                        {
                            // A signature keeps its nested timestamps, while a timestamp instead
                            // keeps its signer certificate separately in certValInSig.
                            if (isIsSignatureNotTimestamp)
                                genVerList.Add(new SigVerification(
                                    isIsIntegrity,
                                    filenameGuidSIG ?? null,
                                    filename,
                                    verCreationTime,
                                    isDetached,
                                    verResult,
                                    nextVerificationTime,
                                    certValInSigValList,
                                    tmsInTmsVerList.ToArray()));
                            else
                                genVerList.Add(new TmsVerification(
                                    isIsIntegrity,
                                    filenameGuidSIG,
                                    filename,
                                    verCreationTime,
                                    isDetached,
                                    verResult,
                                    nextVerificationTime,
                                    certValInSigValList,
                                    certValInSig));
                            tmsInTmsVerList = new List<TmsVerification>();
                            certValInSigValList = new List<CertValidation>();
                            innerTmsPending = false;
                            // Resetting isTmsCert here is what returns certificate routing to the
                            // Sig set for the next outer signature.
                            isTmsCert = false;
                        }
                    }
                    if (dtInd < mulVerDT.Count && !mulVerDT[dtInd].IsVerifiedSignatureIDNull())
                    {
                        // Outer rows overwrite the shared fields. A nested timestamp fills only
                        // the *TMS fields and sets innerTmsPending, which leaves the outer values
                        // intact until the outer verification is emitted.
                        if (mulVerDT[dtInd].IsInnerSignatureIDNull())
                        {
                            isIsSignatureNotTimestamp = mulVerDT[dtInd].IsSignatureNotTimestamp;
                            isDetached = mulVerDT[dtInd].SignatureIsDetached;
                            isIsIntegrity = mulVerDT[dtInd].SignatureIsIntegrity;
                            verResult = (GeneralVerification.VerificationResultEnum)mulVerDT[dtInd].SignatureVerificationResult;
                            nextVerificationTime = !mulVerDT[dtInd].IsSignatureNextVerificationTimeNull() ?
                                (DateTime?)mulVerDT[dtInd].SignatureNextVerificationTime : null;
                            filename = !mulVerDT[dtInd].IsSignatureFileNameNull() ?
                                mulVerDT[dtInd].SignatureFileName : null;
                            verCreationTime = mulVerDT[dtInd].SignatureVerifiedCreationTime;
                            filenameGuidSIG = !mulVerDT[dtInd].IsSignatureFileGuidNull() ?
                                mulVerDT[dtInd].SignatureFileGuid : null;
                        }
                        else
                        {
                            isIsIntegrityTMS = mulVerDT[dtInd].SignatureIsIntegrity;
                            verResultTMS = (GeneralVerification.VerificationResultEnum)mulVerDT[dtInd].SignatureVerificationResult;
                            nextVerificationTimeTMS = !mulVerDT[dtInd].IsSignatureNextVerificationTimeNull() ?
                                (DateTime?)mulVerDT[dtInd].SignatureNextVerificationTime : null;
                            verCreationTimeTMS = mulVerDT[dtInd].SignatureVerifiedCreationTime;
                            innerTmsPending = true;
                        }
                        // Also set for nested rows, so each nested timestamp row forms its own
                        // signature group.
                        verSigID = mulVerDT[dtInd].VerifiedSignatureID;
                    }
                }
                // The file and session blocks run after the signature block so a file or session
                // is only closed once its last verification has been added to genVerList.
                if (mulVerDT.Count == dtInd || fileVerID != mulVerDT[dtInd].VerifiedFileID)
                {
                    // For rows (session 1, file A, sig 5, cert 7), (1, A, 5, cert 8) and (1, B
                    // unpaired, no sig, no cert): row 1 flushes cert 7. Row 2 flushes cert 8,
                    // turns sig 5 into a verification, closes file A with it and opens B. The
                    // sentinel pass turns B into a SavedFile and emits session 1 with [A] and [B].
                    if (dtInd > 0)
                    {
                        // Unpaired files become SavedFile entries; paired files take the
                        // accumulated verifications, reusing the unpaired* variables as plain file
                        // name and guid holders.
                        if (unpaired)
                            unpairedFiles.Add(new SavedFile(unpairedFileGuid, unpairedFileName));
                        else
                        {
                            // FileVerification receives genVerList itself and a new list takes its
                            // place, so each file keeps only its own verifications.
                            filesVerList.Add(new FileVerification(unpairedFileGuid, unpairedFileName, genVerList, fileExtensions));
                            genVerList = new List<GeneralVerification>();
                        }
                    }
                    if (dtInd < mulVerDT.Count)
                    {
                        // The name, guid and unpaired flag come from the first row of the new file
                        // and are held until that file closes.
                        unpairedFileName = mulVerDT[dtInd].VerifiedFileName;
                        unpairedFileGuid = mulVerDT[dtInd].VerifiedFileGuid;
                        unpaired = mulVerDT[dtInd].VerifiedFileIsUnpaired;
                        fileVerID = mulVerDT[dtInd].VerifiedFileID;
                    }
                }
                if (mulVerDT.Count == dtInd || mulVerID != mulVerDT[dtInd].MultipleVerificationID)
                {
                    if (dtInd > 0)
                    {
                        // Both lists are handed over and then replaced, so no two sessions share a
                        // list.
                        mulVerList.Add(new MultipleVerification(userGuid, String.Empty, verDesc, verTime, timeType, timeConfig, filesVerList, unpairedFiles));
                        filesVerList = new List<FileVerification>();
                        unpairedFiles = new List<SavedFile>();
                    }
                    if (dtInd < mulVerDT.Count)
                    {
                        // The session fields come from the first row of the new session.
                        verDesc = mulVerDT[dtInd].Description;
                        verTime = mulVerDT[dtInd].Time;
                        timeType = (TimeType)mulVerDT[dtInd].TimeType;
                        mulVerID = mulVerDT[dtInd].MultipleVerificationID;
                    }
                }
            }
            return mulVerList.ToArray();
        }

        /// <summary>
        /// Appends to the caller's list rather than replacing it, keeping the order of the TSP
        /// response's certificates.
        /// </summary>
        private static void AddCertificatesFromTSPInfo(TElClientTSPInfo TSPInfo, List<TElX509Certificate> certs)
        {
            for (int i = 0; i < TSPInfo.Certificates.Count; i++)
            {
                certs.Add(TSPInfo.Certificates.Certificates[i]);
            }
            // The signer certificate is added after the bundled ones even if it is among them, so
            // it may appear twice.
            certs.Add(TSPInfo.GetSignerCertificate());
        }

        public static MultipleVerification GetLastMultipleVerification(string userGuid, TimeConfig timeConfig, FileExtensionsConfig fileExtensions)
        {
            // Last throws when the user has no verification, because SelectMultipleVerifications
            // then returns an empty array.
            return SelectMultipleVerifications(userGuid, timeConfig, fileExtensions).Last();
        }

        /// <summary>
        /// Writes one session row. Then, for each file, it writes the original and the signed
        /// content, the FileToSign row and the link row. A CreatedSignature row follows for the
        /// signature, and another for the timestamp when one exists or was attempted. Each Update
        /// runs immediately, so parent rows already carry their identity when child rows reference
        /// them.
        /// </summary>
        public static void InsertMultipleSigning(MultipleSigning mulSig)
        {
            SecurePackDataSet.MultipleSigningDataTable mulSigTable = new SecurePackDataSet.MultipleSigningDataTable();
            SecurePackDataSet.MultipleSigning_FileToSignDataTable filesToSignsTable = new SecurePackDataSet.MultipleSigning_FileToSignDataTable();
            SecurePackDataSet.FileToSignDataTable filesToSignTable = new SecurePackDataSet.FileToSignDataTable();
            SecurePackDataSet.CreatedSignatureDataTable createdSigTable = new SecurePackDataSet.CreatedSignatureDataTable();

            // Inserted at once, so mulSigRow carries its identity before any file row refers to
            // it; this row stays even when every file later fails.
            SecurePackDataSet.MultipleSigningRow mulSigRow = mulSigTable.AddMultipleSigningRow(
                mulSig.SigningTime, mulSig.Description, mulSig.ConvertToPDF, (int)mulSig.TimeType, mulSig.UserGuid,
                mulSig.SignerCN, mulSig.Encrypt, mulSig.CUZKNumber);
            mulSigTA.Update(mulSigRow);

            // Saved files go through SaveFileToDBAndToStore, which fills a fresh table, so hash
            // lookups see only rows returned for that hash.
            savedFileTA.ClearBeforeFill = true;
            foreach (FileToSignAndTimestamp fileToSign in mulSig.FilesToSignAndTimestamp)
            {
                // A failure on one file skips the rest of that file but keeps the session row and
                // the files already stored; rows written before the exception stay in the
                // database.
                try
                {
                    SecurePackDataSet.FileToSignRow fileToSignRow = null;
                    // Both streams are disposed when the block ends, even when a save inside it
                    // throws.
                    using (Stream fileToSignStream = fileToSign.GetSignedFileStream())
                    using (Stream originalFileStream = fileToSign.GetOriginalFileStream())
                    {
                        // With checkHash true, content already stored with the same SHA-1 reuses
                        // its SavedFile row, so an original and a signed file with equal bytes
                        // point to the same row.
                        SecurePackDataSet.SavedFileRow originalFileRow = SaveFileToDBAndToStore(originalFileStream, true);
                        SecurePackDataSet.SavedFileRow fileToSignFileRow = SaveFileToDBAndToStore(fileToSignStream, true);
                        // Each file's conversion message is stored here, while convertToPDF and
                        // encrypt live only on the session row; that is why SelectMultipleSigning
                        // copies them from the session.
                        fileToSignRow = filesToSignTable.AddFileToSignRow(originalFileRow, fileToSignFileRow, false, fileToSign.OriginalFileName, fileToSign.SignedFileName, fileToSign.ConversionResultMsg);
                        fileToSignTA.Update(fileToSignRow);
                        SecurePackDataSet.MultipleSigning_FileToSignRow mulSig_FileRow = filesToSignsTable.AddMultipleSigning_FileToSignRow(mulSigRow, fileToSignRow);
                        mulSigFileToSignTA.Update(mulSig_FileRow);
                    }


                    // fileToSignRow is set in the block above; if that block throws, the code
                    // jumps straight to the catch and never reaches this point.
                    using (Stream signatureStream = fileToSign.GetSignatureStream())
                    {
                        SecurePackDataSet.SavedFileRow signatureFileRow = SaveFileToDBAndToStore(signatureStream, true);
                        // The bool argument marks this row as a signature, and the timestamp below
                        // passes false; this is the IsSignatureNotTimestamp flag that
                        // SelectMultipleSigning branches on.
                        SecurePackDataSet.CreatedSignatureRow createdSigRow = createdSigTable.AddCreatedSignatureRow(
                            signatureFileRow, fileToSignRow, true, (int)fileToSign.SigningResult, mulSigRow, fileToSign.SignatureFileName);
                        // A null stream yields no saved file, so the foreign key is set to DBNull
                        // rather than left unset.
                        if (signatureFileRow == null) createdSigRow.SetSavedFileIDNull();
                        if (fileToSign.SignatureFileName == null) createdSigRow.SetFileNameNull();
                        createdSigTA.Update(createdSigRow);
                    }

                    using (Stream tsStream = fileToSign.GetTimestampStream())
                    {
                        // A timestamp row is written when there is a timestamp file or when
                        // timestamping was at least attempted, so failed attempts still leave a
                        // record with no file.
                        if (tsStream != null ||
                            fileToSign.TimestampingResult != FileToSignAndTimestamp.TimestampingResultEnum.None)
                        {
                            // Timestamps skip the hash lookup and are always stored as a new file.
                            SecurePackDataSet.SavedFileRow tsFileRow = SaveFileToDBAndToStore(tsStream, false);
                            SecurePackDataSet.CreatedSignatureRow createdTSRow = createdSigTable.AddCreatedSignatureRow(
                                tsFileRow, fileToSignRow, false, (int)fileToSign.TimestampingResult, mulSigRow, fileToSign.TimestampFileName);
                            if (tsFileRow == null) createdTSRow.SetSavedFileIDNull();
                            if (fileToSign.TimestampFileName == null) createdTSRow.SetFileNameNull();
                            createdSigTA.Update(createdTSRow);
                        }
                    }
                }
                catch (FileToSignAndTimestampException)
                {

                }
            }
        }

        public static void InsertMultipleVerification(MultipleVerification mulVer)
        {
            SecurePackDataSet.MultipleVerificationDataTable mulVerTable = new SecurePackDataSet.MultipleVerificationDataTable();
            SecurePackDataSet.VerifiedFileDataTable verFileTable = new SecurePackDataSet.VerifiedFileDataTable();
            SecurePackDataSet.VerifiedSignatureDataTable verSigTable = new SecurePackDataSet.VerifiedSignatureDataTable();
            SecurePackDataSet.VerifiedCertDataTable verCertTable = new SecurePackDataSet.VerifiedCertDataTable();

            SecurePackDataSet.MultipleVerificationRow mulVerRow = mulVerTable.AddMultipleVerificationRow(
                null, mulVer.VerificationTime, mulVer.Description, (int)mulVer.TimeType, mulVer.UserGuid);
            // Inserted at once, so every VerifiedFile row below can refer to its identity.
            mulVerTA.Update(mulVerRow);

            savedFileTA.ClearBeforeFill = true;
            // Unpaired files are written first with the unpaired flag set to true, and they get no
            // signature or certificate rows.
            foreach (SavedFile unpair in mulVer.UnpairedFiles)
            {
                SecurePackDataSet.VerifiedFileRow verFileRow = null;
                SecurePackDataSet.SavedFileRow unpairedFileRow = null;
                using (Stream unpairedFileStream = unpair.GetFileStream())
                {
                    unpairedFileRow = SaveFileToDBAndToStore(unpairedFileStream, true);
                }
                verFileRow = verFileTable.AddVerifiedFileRow(mulVerRow, unpairedFileRow,
                    unpair.FileName, true, 0);
                verFileTA.Update(verFileRow);
            }
            foreach (FileVerification verFile in mulVer.FilesVerifications)
            {
                SecurePackDataSet.VerifiedFileRow verFileRow = null;
                SecurePackDataSet.SavedFileRow savedFileRow = null;
                // SaveFileToDBAndToStore returns null for a null stream, and that null is passed
                // on as the file row.
                using (Stream fileStream = verFile.GetFileStream())
                {
                    savedFileRow = SaveFileToDBAndToStore(fileStream, true);
                }
                // Paired files pass false as the unpaired flag, and their verifications follow as
                // VerifiedSignature rows that refer to verFileRow.
                verFileRow = verFileTable.AddVerifiedFileRow(mulVerRow, savedFileRow,
                    verFile.FileName, false, 0);
                verFileTA.Update(verFileRow);
                foreach (GeneralVerification verGen in verFile.GeneralVerifications)
                {
                    // Each cast is null when verGen is not of that type.
                    SigVerification verSig = verGen as SigVerification;
                    TmsVerification verTms = verGen as TmsVerification;
                    SecurePackDataSet.SavedFileRow verSigFileRow = null;
                    // Only a non-null stream is saved, so a verification without a file of its own
                    // leaves verSigFileRow null.
                    using (Stream verGenFileStream = verGen.GetFileStream())
                    {
                        if (verGenFileStream != null)
                            verSigFileRow = SaveFileToDBAndToStore(verGenFileStream, true);
                    }
                    // Missing next-verification times are stored as DateTime.MinValue first
                    // because the row helper takes a non-nullable value, then replaced by DBNull.
                    SecurePackDataSet.VerifiedSignatureRow verSigRow = verSigTable.AddVerifiedSignatureRow(
                        verSigFileRow, verFileRow, verGen is SigVerification, verGen.IsIntegrity, (int)verGen.VerificationResult,
                        verGen.NextVerificationTime ?? DateTime.MinValue, verGen.FileName, null, verGen.VerifiedCreationTime, verGen.Detached);
                    if (verGen.NextVerificationTime == null)
                    {
                        verSigRow.SetNextVerificationTimeNull();
                    }
                    // The row is inserted without a parent signature, so the reader treats it as
                    // an outer verification; the "is SigVerification" argument becomes the
                    // signature-or-timestamp flag the reader branches on.
                    verSigTA.Update(verSigRow);
                    // For a timestamp as the outer verification only its signer certificate is
                    // written here, flagged as signer; its other certificates are written by the
                    // loop below.
                    if (verTms != null)
                    {
                        SecurePackDataSet.VerifiedCertRow verCert = verCertTable.AddVerifiedCertRow(
                            verSigRow, null, DateTime.MinValue, true, verTms.SignerCertValidation.IsIntegrity, verTms.SignerCertValidation.IsTimeValid,
                            verTms.SignerCertValidation.IsTrusted, verTms.SignerCertValidation.IsQualified, Cert.GetCertThumbprint(verTms.SignerCertValidation.Cert),
                            -1, null, true, (int)verTms.SignerCertValidation.CertResult);
                        // AddVerifiedCertRow filled these columns with placeholders such as
                        // DateTime.MinValue, -1 and null, and they are set to DBNull here before
                        // the insert.
                        verCert.SetSavedFileIDNull();
                        verCert.SetReliableCRLUpdateTimeNull();
                        verCert.SetCRLSignerCertThumbprintNull();
                        verCert.SetCRLValidationResultNull();
                        verCertTA.Update(verCert);
                    }
                    // Each nested timestamp becomes its own VerifiedSignature row with no file and
                    // no name, followed by its certificates and then its signer certificate.
                    if ((verSig != null) && (verSig.TimestampsVerifications != null))
                    {
                        foreach (TmsVerification tmsVer in verSig.TimestampsVerifications)
                        {

                            // A nested timestamp links to its outer signature through verSigRow,
                            // which is the InnerSignatureID that the reader uses to tell Tms
                            // certificates apart.
                            SecurePackDataSet.VerifiedSignatureRow verTmsRow = verSigTable.AddVerifiedSignatureRow(
                                null, verFileRow, false, tmsVer.IsIntegrity, (int)tmsVer.VerificationResult,
                                tmsVer.NextVerificationTime ?? DateTime.MinValue, null, verSigRow, tmsVer.VerifiedCreationTime, tmsVer.Detached);
                            if (tmsVer.NextVerificationTime == null)
                            {
                                verTmsRow.SetNextVerificationTimeNull();
                            }
                            verSigTA.Update(verTmsRow);

                            // The non-signer certificates of a nested timestamp are stored as not
                            // revoked, with no CRL time and with the signer flag false.
                            foreach (CertValidation par in tmsVer.SigningCertValidations)
                            {
                                SecurePackDataSet.VerifiedCertRow verParCert = verCertTable.AddVerifiedCertRow(
                                    verTmsRow, null, DateTime.MinValue, true, par.IsIntegrity, par.IsTimeValid,
                                    par.IsTrusted, par.IsQualified, Cert.GetCertThumbprint(par.Cert),
                                    -1, null, false, (int)par.CertResult);
                                verParCert.SetSavedFileIDNull();
                                verParCert.SetReliableCRLUpdateTimeNull();
                                verParCert.SetCRLSignerCertThumbprintNull();
                                verParCert.SetCRLValidationResultNull();
                                verCertTA.Update(verParCert);
                            }
                            SecurePackDataSet.VerifiedCertRow verTCert = verCertTable.AddVerifiedCertRow(
                                verTmsRow, null, DateTime.MinValue, true, tmsVer.SignerCertValidation.IsIntegrity, tmsVer.SignerCertValidation.IsTimeValid,
                                tmsVer.SignerCertValidation.IsTrusted, tmsVer.SignerCertValidation.IsQualified, Cert.GetCertThumbprint(tmsVer.SignerCertValidation.Cert),
                                -1, null, true, (int)tmsVer.SignerCertValidation.CertResult);
                            verTCert.SetSavedFileIDNull();
                            verTCert.SetReliableCRLUpdateTimeNull();
                            verTCert.SetCRLValidationResultNull();
                            verTCert.SetCRLSignerCertThumbprintNull();
                            verCertTA.Update(verTCert);
                        }
                    }
                    // Every signing certificate of the outer verification is written with its own
                    // IsSignerCert flag, together with its CRL data when that data is present.
                    foreach (CertValidation sigCert in verGen.SigningCertValidations)
                    {
                        // A certificate without CRL info is recorded as not revoked with no
                        // reliable update time.
                        DateTime? reliableCRLUpdateTime = (sigCert.CRLinfo != null) ? sigCert.CRLinfo.Value.reliableCRLUpdateTime : DateTime.MinValue;
                        SecurePackDataSet.VerifiedCertRow verSigCert = verCertTable.AddVerifiedCertRow(
                            verSigRow, null, reliableCRLUpdateTime ?? DateTime.MinValue, (sigCert.CRLinfo != null) ? sigCert.CRLinfo.Value.isNotRevoked : true, sigCert.IsIntegrity, sigCert.IsTimeValid,
                            sigCert.IsTrusted, sigCert.IsQualified, Cert.GetCertThumbprint(sigCert.Cert),
                            -1, null, sigCert.IsSignerCert, (int)sigCert.CertResult);
                        verSigCert.SetSavedFileIDNull();
                        verSigCert.SetCRLSignerCertThumbprintNull();
                        verSigCert.SetCRLValidationResultNull();
                        // DateTime.MinValue stands for "no time" here and is stored as DBNull.
                        if ((reliableCRLUpdateTime ?? DateTime.MinValue) == DateTime.MinValue)
                            verSigCert.SetReliableCRLUpdateTimeNull();

                        verCertTA.Update(verSigCert);
                    }

                }
            }
        }

        /// <summary>
        /// Stores a stream encrypted under a new GUID file name in the file store and records GUID
        /// and SHA-1 hash; returns null for a null stream.
        /// </summary>
        private static SecurePackDataSet.SavedFileRow SaveFileToDBAndToStore(Stream fileStream, bool checkHash)
        {
            // Returning null lets callers pass optional streams; they then set the SavedFileID
            // column to DBNull.
            if (fileStream == null) return null;
            SecurePackDataSet.SavedFileDataTable fileTable = new SecurePackDataSet.SavedFileDataTable();
            // The hash is taken over the plain content before encryption, so identical files match
            // regardless of their encrypted form.
            string hash = Crypto.GetSHA1Hash(fileStream);
            // The hash read the stream to the end, so it is rewound before it is encrypted and
            // written.
            fileStream.Position = 0;
            // With checkHash, content already stored under the same hash is reused and no new file
            // or row is written.
            if (checkHash)
            {
                // The table is new and empty, so countBefore is 0 and the first matching row is
                // returned.
                int countBefore = fileTable.Count;
                savedFileTA.FillByHash(fileTable, hash);
                if (fileTable.Count > countBefore)
                    return fileTable[countBefore];
            }
            // A fresh GUID names the file on disk and is stored in the row, which links the row to
            // its file.
            Guid guid = Guid.NewGuid();
            // CreateNew throws if a file with that GUID name already exists, rather than
            // overwriting stored content.
            using (FileStream savFileStream = new FileStream(Path.Combine(fileStoreDirectoryName, guid.ToString()), FileMode.CreateNew, FileAccess.Write))
            {
                Crypto2.EncryptAndWriteToStreamOneOff(fileStream, savFileStream);
            }

            // The row is added only after the encrypted file is written, so a failed write leaves
            // no row.
            SecurePackDataSet.SavedFileRow fileRow = fileTable.AddSavedFileRow(guid.ToString(), hash);
            // The insert fires savedFileTA_RowUpdated, so the returned row holds its new ID for
            // the caller's foreign keys.
            savedFileTA.Update(fileRow);
            return fileRow;
        }

        /// <summary>
        /// Returns the user's custom CA certificates for either the qualified or the non-qualified
        /// set, in table order. Every entry is decrypted with one Crypto2 instance shared by the
        /// loop, and an empty table gives an empty array.
        /// </summary>
        public static TElX509Certificate[] SelectCACerts(string userLogin, bool qualified)
        {
            // A new adapter is created per call, and the query filters by both login and the
            // qualified flag, so the two sets stay separate.
            SecurePackDataSet.CustomCACertDataTable table = new SecurePackDataSetTableAdapters.CustomCACertTableAdapter().GetDataByUserLogin(userLogin, qualified);
            // The array has one slot per table row, and each row fills exactly one slot.
            TElX509Certificate[] certificates = new TElX509Certificate[table.Count];
            using (Crypto2 crypto = new Crypto2())
            {
                int count = 0;
                foreach (SecurePackDataSet.CustomCACertRow item in table)
                {
                    // Certificates are stored as Base64 of the encrypted DER data, the same form
                    // AddCACert writes.
                    using (MemoryStream certStream = new MemoryStream(Convert.FromBase64String(item.Cert)))
                    {
                        TElX509Certificate cert = new TElX509Certificate();
                        cert.LoadFromBuffer(crypto.DecryptAndWriteToBuffer(certStream));
                        certificates[count++] = cert;
                    }
                }
            }
            return certificates;
        }

        /// <summary>
        /// Stores the certificate for the user and set. The thumbprint goes into its own column, so
        /// duplicate checks and deletes work without decryption.
        /// </summary>
        public static bool AddCACert(string userLogin, bool qualified, TElX509Certificate cert)
        {
            CustomCACertTableAdapter ta = new CustomCACertTableAdapter();
            string certThumbprint = Cert.GetCertThumbprint(cert);
            // A null count counts as zero, so the insert goes ahead.
            int? countOfThumbs = ta.GetThumbprintNum(userLogin, certThumbprint, qualified);
            // A certificate already stored for this user, thumbprint and qualified flag is not
            // added twice; false reports the duplicate.
            if (countOfThumbs != null && countOfThumbs > 0)
                return false;
            using (MemoryStream mem = new MemoryStream())
            {
                // SaveToStream writes the certificate into mem, and Position is reset so the
                // encryption reads it from the start.
                cert.SaveToStream(mem);
                mem.Position = 0;
                // The encrypted bytes are stored as Base64 text, the form that SelectCACerts
                // decodes before decrypting.
                ta.Insert(userLogin, certThumbprint, Convert.ToBase64String(Crypto2.EncryptAndWriteToBufferOneOff(mem)), qualified);
            }
            return true;
        }

        /// <summary>
        /// Deletes by thumbprint, so the stored row can be removed even though its certificate is
        /// kept only in encrypted form.
        /// </summary>
        public static bool RemoveCACert(string userLogin, TElX509Certificate cert, bool qualified)
        {
            return RemoveCACert(userLogin, Cert.GetCertThumbprint(cert), qualified);
        }

        /// <summary>
        /// Returns false when no row matched the user, the thumbprint and the qualified flag.
        /// </summary>
        public static bool RemoveCACert(string userLogin, string certThumbprint, bool qualified)
        {
            CustomCACertTableAdapter ta = new CustomCACertTableAdapter();
            // True only when at least one row was deleted.
            return ta.DeleteCert(userLogin, certThumbprint, qualified) > 0;
        }

        /// <summary>
        /// Only successful inserts take the identity; updates and failed rows keep their values.
        /// </summary>
        private static void mulSigTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {
            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = mulSigTA.Identity();
            }
        }

        /// <summary>
        /// Same rule as mulSigTA_RowUpdated, applied to FileToSign rows, whose identity the
        /// CreatedSignature and link rows refer to.
        /// </summary>
        private static void fileToSignTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {
            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = fileToSignTA.Identity();
            }
        }

        /// <summary>
        /// Same rule, applied to CreatedSignature rows.
        /// </summary>
        private static void createdSigTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {

            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = createdSigTA.Identity();
            }
        }

        /// <summary>
        /// Gives each SavedFile row the ID that FileToSign, CreatedSignature and VerifiedFile rows
        /// store as their file reference.
        /// </summary>
        private static void savedFileTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {

            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = savedFileTA.Identity();
            }
        }

        /// <summary>
        /// Same rule for MultipleVerification rows, which VerifiedFile rows refer to.
        /// </summary>
        private static void mulVerTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {

            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = mulVerTA.Identity();
            }
        }

        /// <summary>
        /// Same rule for VerifiedFile rows, which VerifiedSignature rows refer to.
        /// </summary>
        private static void verFileTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {

            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = verFileTA.Identity();
            }
        }

        /// <summary>
        /// Same rule for VerifiedSignature rows; nested timestamp rows and certificate rows refer
        /// to this identity, so it must be set before they are added.
        /// </summary>
        private static void verSigTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {

            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = verSigTA.Identity();
            }
        }

        /// <summary>
        /// Same rule for VerifiedCert rows.
        /// </summary>
        private static void verCertTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {

            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = verCertTA.Identity();
            }
        }

        /// <summary>
        /// Same rule for CertificateRequests rows written by InsertCertificateRequest.
        /// </summary>
        private static void verCertReqTA_RowUpdated(object sender, System.Data.Common.RowUpdatedEventArgs e)
        {
            if (e.StatementType == System.Data.StatementType.Insert && e.Status == System.Data.UpdateStatus.Continue)
            {
                e.Row[0] = verCertReqTA.Identity();
            }
        }
	}
}
