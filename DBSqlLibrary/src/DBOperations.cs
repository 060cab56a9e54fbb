/*
 * Stores and reloads the records of a signing and verification application through the LINQ to SQL
 * context MeldeVik, and keeps the binary files those records point to as encrypted files in a
 * directory store. Batch signing and verification results are written as trees of rows, with every
 * file passing first through SaveFileToDBAndToStore. They are read back into MultipleSigning and
 * MultipleVerification objects, with store paths rebuilt from the saved file GUIDs. Users, groups,
 * custom CA certificates, settings, logs and audits are handled by short methods that each query
 * or update a few tables. Audits are files assigned to users for signing, with per-user locks,
 * signing times and detached signatures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using SecurePackLibrary;
using SBX509;
using SecurePack;
using SecurePackLibrary.Signing;
using SecurePackLibrary.Verification;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Transactions;
using MeldeVik = DBSqlLibrary.DB.MeldeVik;
using User = DBSqlLibrary.DB.User;
using UserGroup = DBSqlLibrary.DB.UserGroup;
using UserGroupUser = DBSqlLibrary.DB.UserGroupUser;
using Audit = DBSqlLibrary.DB.Audit;
using AuditFile = DBSqlLibrary.DB.AuditFile;
using UserAuditFile = DBSqlLibrary.DB.UserAuditFile;
using DetachedSignatureFile = DBSqlLibrary.DB.DetachedSignatureFile;
using Log = DBSqlLibrary.DB.Log;
using Crypto2 = AutorizovanaKonverze.Global.Utils.Crypto2;

namespace DBSqlLibrary
{
    /// <summary>
    /// All state here is static and shared by the whole process. The connection string must be set
    /// through SetAndTestConnection, and FileStoreDirectoryName must be set before any method that
    /// builds store paths. Each method opens and disposes its own MeldeVik context.
    /// </summary>
    public static class DBOperations
    {
        /// <summary>
        /// Filled only by CreateConnectionString. It stays empty until SetAndTestConnection has run
        /// once, and every later MeldeVik context in the process is built from whatever value it
        /// holds.
        /// </summary>
        private static string _connectionString = string.Empty;
        /// <summary>
        /// Private read-only alias that every method passes to the MeldeVik constructor.
        /// GetCurrentConnectionString hands the same value to callers outside the class.
        /// </summary>
        private static string connectionString
        {
            get { return _connectionString; }
        }
        public static string GetCurrentConnectionString()
        {
            return _connectionString;
        }
        /// <summary>
        /// Root of the encrypted file store. Each stored file sits directly in this directory under
        /// the GUID kept in its SavedFile row, and read paths are rebuilt as Path.Combine of this
        /// value and that GUID.
        /// </summary>
        private static string fileStoreDirectoryName;

        #region "KONSTRUKTORY TŘÍD S PARAMETRY V PODOBĚ KOLEKCÍ"
        /// <summary>
        /// Na základě výsledků z výběru z databáze vrací pole objektů představující
        /// hromadné podepisování. Každý objekt pole obsahuje kolekci podepisovaných souborů.
        /// <para>FunctionReliabilityState: 0</para>
        /// </summary>
        /// <param name="userGuid">GUID udávající, k jakému uživateli jsou získávány informace o
        /// podepsaných souborech.</param>
        /// <returns></returns>
        /// <remarks>
        /// <para>Ve funkci je proveden SELECT do databáze.</para>
        /// </remarks>
        public static MultipleSigning[] SelectMultipleSigning(string userGuid,
                                                              TElX509Certificate cert,
                                                              System.Security.Cryptography.X509Certificates.X509Certificate2 cert2,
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
                                                              FileExtensionsConfig fileExtensionsConfig
                                                                )
        {
            // The signature and timestamp names, paths and results are declared once for the whole
            // method. They are reset at the start of every file below, so one file's values never
            // carry over to the next.
            List<MultipleSigning> LMulSig = new List<MultipleSigning>();
            string tstFileName = null;
            string sigFileName = null;
            FileToSignAndTimestamp.SigningResultEnum sigResult = 0;
            FileToSignAndTimestamp.TimestampingResultEnum timResult = 0;
            string sigFilePath = null;
            string tstFilePath = null;

            using (MeldeVik DB = new MeldeVik(connectionString))
            {
                List<DB.MultipleSigning> milts =
                    (from m in DB.MultipleSigning
                     where m.UserGuid == userGuid
                     select m).ToList();
                // With no batches, the method returns an empty array before GetUserLogin runs. A
                // GUID that has no batches therefore yields an empty result even if no User row
                // exists for it.
                if (milts.Count == 0)
                    return LMulSig.ToArray();
                // GetUserLogin uses Single, so from here on the call throws unless exactly one
                // User row has this GUID.
                string userLogin = GetUserLogin(DB, userGuid);

                foreach (var milt in milts)
                {
                    //naplnŕní pole souborů
                    var filesToSign = milt.MultipleSigning_FileToSign;
                    List<FileToSignAndTimestamp> arFiToSign = new List<FileToSignAndTimestamp>();
                    foreach (var fileToSign in filesToSign)
                    {
                        DB.FileToSign f = fileToSign.FileToSign;
                        sigFilePath = null;
                        tstFilePath = null;
                        sigFileName = null;
                        tstFileName = null;
                        sigResult = 0;
                        timResult = 0;
                        // Each CreatedSignature row of a file is either its signature or its
                        // timestamp. If several rows of one kind exist, the last one enumerated
                        // supplies the name, path and result. A row without a SavedFile gives a
                        // null path but still sets the name and result.
                        foreach (var signature in f.CreatedSignature)
                        {
                            if (signature.IsSignatureNotTimestamp)
                            {
                                sigFilePath = (signature.SavedFile != null) ? Path.Combine(fileStoreDirectoryName, signature.SavedFile.FileGuid) : null;
                                sigFileName = signature.FileName;
                                sigResult = (FileToSignAndTimestamp.SigningResultEnum)signature.SigningResult;
                            }
                            else
                            {
                                tstFilePath = (signature.SavedFile != null) ? Path.Combine(fileStoreDirectoryName, signature.SavedFile.FileGuid) : null;
                                tstFileName = signature.FileName;
                                timResult = (FileToSignAndTimestamp.TimestampingResultEnum)signature.SigningResult;
                            }
                        }
                        // The original and signed paths are combined without a null check, so both
                        // SavedFile and SavedSignedFile must be present on every FileToSign row.
                        // The certificates and configuration objects passed to this method are
                        // handed unchanged to every file object, and the PDF conversion and
                        // encryption flags come from the batch row.
                        arFiToSign.Add(new FileToSignAndTimestamp(f.OriginalFileName, f.SignedFileName,
                            Path.Combine(fileStoreDirectoryName, f.SavedFile.FileGuid),
                            Path.Combine(fileStoreDirectoryName, f.SavedSignedFile.FileGuid),
                            sigFileName, sigFilePath, tstFileName, tstFilePath,
                            false,null,
                            milt.ConvertToPDF, false, milt.Encrypt, f.ConvertionResult,
                            sigResult, timResult,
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
                            fileExtensionsConfig
                            ));
                    }

                    // The batch object gets the same certificates and configuration, plus
                    // timeConfig and the TimeType cast back from its int column. It is given no
                    // post file.
                    LMulSig.Add(new MultipleSigning(milt.Signer,
                                             userGuid,
                                             userLogin,
                                             milt.Time, milt.Description, milt.ConvertToPDF, false,
                                             null, //postFile
                                             milt.CUZKNumber,
                                             milt.Encrypt,
                                             (TimeType)milt.TimeType,
                                             arFiToSign.ToArray(),
                                             cert,
                                             cert2,
                                             timeConfig, XMLSignatureConfig, ZFOSignatureConfig, ISDOCSignatureConfig, OOXMLSignatureConfig,
                                             commonSignatureConfig,
                                             filePathsConfig,
                                             signatureSettings,
                                             PDFSignatureSettings,
                                             timestampSettings,
                                             PDFConversionType,
                                             fileExtensionsConfig
                                             ));
                }
            }
            return LMulSig.ToArray();
        }
        /// <summary>
        /// Resolves a user GUID to its login. Single throws both when no user matches and when
        /// several do.
        /// </summary>
        private static string GetUserLogin(MeldeVik db, string userGuid)
        {
            return (from u in db.User
                    where u.UserGuid == userGuid
                    select u).Single().Login;
        }
        public static MultipleVerification[] SelectMultipleVerifications(string userGuid,
                                                                         TimeConfig timeConfig,
                                                                         FileExtensionsConfig fileExtensions)
        {
            // Reassembles each stored verification batch. The rows form the tree batch, then
            // VerifiedFile, then VerifiedSignature, then VerifiedCert. Timestamps nested inside a
            // signature are child VerifiedSignature rows that the parent reaches through
            // VerifiedSignatureVerifiedSignature1.
            List<MultipleVerification> lMultVer = new List<MultipleVerification>();

            using (MeldeVik db = new MeldeVik(connectionString))
            {
                List<DB.MultipleVerification> mvts =
                    (from m in db.MultipleVerification
                     where m.UserGuid == userGuid
                     select m).ToList();
                // Returns before the login lookup, so a user with no batches gets an empty array
                // without any User query.
                if (mvts.Count == 0)
                    return new MultipleVerification[] { };

                string userLogin = GetUserLogin(db, userGuid);

                foreach (var mvt in mvts)
                {
                    List<SecurePackLibrary.Verification.SavedFile> savedFiles = new List<SecurePackLibrary.Verification.SavedFile>();
                    List<FileVerification> lVerFile = new List<FileVerification>();
                    foreach (var vtf in mvt.VerifiedFile)
                    {
                        List<GeneralVerification> lGenVer = new List<GeneralVerification>();
                        foreach (var vts in vtf.VerifiedSignature)
                        {
                            List<TmsVerification>lTstVer = new List<TmsVerification>();
                            // The children are the nested timestamps that
                            // InsertMultipleVerification writes under a signature. Each one
                            // becomes a TmsVerification with no file GUID and no name, not
                            // detached.
                            foreach (var vsc in vts.VerifiedSignatureVerifiedSignature1) //vsc: verified signature of child
                            {
                                CertValidation signatureCertFromTms = null;
                                List<CertValidation> tmsCertValidations = new List<CertValidation>();
                                foreach (var vct in vsc.VerifiedCert) //vct: verified cert of child
                                {
                                    CertValidation certtemp = new CertValidation(
                                        vct.Thumbprint.Trim(),//douska: z databaze se doplnuji 0x20
                                        vct.IsNotRevoked,
                                        vct.IsTrusted, vct.IsQualified, vct.IsTimeValid, vct.IsIntegrity, vct.ReliableCRLUpdateTime,
                                        vct.IsSignerCert,
                                        (CertValidation.CertResultEnum)vct.CertResult);
                                    // Inside a child timestamp, the cert flagged IsSignerCert
                                    // becomes that timestamp's signer cert and all others go to
                                    // its validation list. If several are flagged, the last one
                                    // wins; if none is flagged, the signer cert stays null.
                                    if(vct.IsSignerCert)
                                        signatureCertFromTms = certtemp;
                                    else
                                        tmsCertValidations.Add(certtemp);
                                }
                                lTstVer.Add(new TmsVerification(vsc.IsIntegrity,
                                    null,
                                    null,
                                    vsc.VerifiedCreationTime,
                                    false,
                                    (TmsVerification.VerificationResultEnum)vsc.VerificationResult,
                                    vsc.NextVerificationTime,
                                    tmsCertValidations,
                                    signatureCertFromTms
                                    ));
                            }

                            //naplneni signature Certu
                            CertValidation signatureCert = null;
                            // For a top-level row, the split below mirrors the write side. A
                            // timestamp row keeps its signer cert separately, while a signature
                            // row keeps all its certs, signer flag included, in one list.
                            List<CertValidation> signCertValidations = new List<CertValidation>();
                            foreach (var vc in vts.VerifiedCert)//vc: verified cert 
                            {
                                CertValidation cert = new CertValidation(
                                    vc.Thumbprint.Trim(),
                                    vc.IsNotRevoked,
                                    vc.IsTrusted, vc.IsQualified, vc.IsTimeValid, vc.IsIntegrity, vc.ReliableCRLUpdateTime,
                                    vc.IsSignerCert,
                                    (CertValidation.CertResultEnum)vc.CertResult);

                                // pokud se jedna o cert podpisu a nejedna se o cert TMS pak ho plni do signatureCert
                                // pokud se jedna o cert podpisu a jedna se o TMS pak se plni do signCertValidations
                                // v podmince je tanky predpoklad, ze v jednom podpisu ma byt cert podpisu nebo cert TSS, ale nemaji byt oba dva
                                if (vc.IsSignerCert && !vts.IsSignatureNotTimestamp)
                                    signatureCert = cert;
                                else
                                    signCertValidations.Add(cert);
                            }

                            // Rows with a parent ID are the nested timestamps already folded in by
                            // the child loop, so only top-level rows become entries here. A
                            // signature gets the child timestamp list, and a top-level timestamp
                            // gets its signer cert.
                            if (!vts.VerifiedSignatureID.HasValue)
                            {
                                if (vts.IsSignatureNotTimestamp)
                                    lGenVer.Add(new SigVerification(vts.IsIntegrity,
                                                                    (vts.SavedFile != null) ? vts.SavedFile.FileGuid : null,
                                                                    vts.FileName,
                                                                    vts.VerifiedCreationTime,
                                                                    vts.IsDetached,
                                                                    (GeneralVerification.VerificationResultEnum)vts.VerificationResult,
                                                                    vts.NextVerificationTime,
                                                                    signCertValidations, lTstVer.ToArray()
                                                                ));
                                else
                                    lGenVer.Add(new TmsVerification(vts.IsIntegrity,
                                                                    (vts.SavedFile != null) ? vts.SavedFile.FileGuid : null,
                                                                    vts.FileName,
                                                                    vts.VerifiedCreationTime,
                                                                    vts.IsDetached,
                                                                    (GeneralVerification.VerificationResultEnum)vts.VerificationResult,
                                                                    vts.NextVerificationTime,
                                                                    signCertValidations, signatureCert
                                                                ));
                            }
                        }



                        // An unpaired file becomes only a SavedFile with its GUID and name. The
                        // verification list built for it is not carried into the result.
                        if (vtf.IsUnpaired)
                        {
                            savedFiles.Add(new SecurePackLibrary.Verification.SavedFile(
                                vtf.SavedFile.FileGuid, vtf.FileName));
                        }
                        else
                        {
                            // A paired file carries its top-level verifications together with the
                            // extension configuration used to classify it.
                            lVerFile.Add(new FileVerification(vtf.SavedFile.FileGuid,
                                                         vtf.FileName,
                                                         lGenVer, fileExtensions));
                        }
                    }
                    // Each batch keeps the user GUID and login, and its TimeType cast back from
                    // the stored int.
                    lMultVer.Add(
                        new MultipleVerification(
                            userGuid, userLogin, mvt.Description, mvt.Time, (TimeType)mvt.TimeType,
                            timeConfig,
                            lVerFile, savedFiles));
                }
            }
            return lMultVer.ToArray();
        }

        /// <summary>
        /// Inserts one request row for the user and submits it at once. Nothing checks whether the
        /// same request number already exists.
        /// </summary>
        public static void InsertCertificateRequest(string UserGuid, DateTime Date, string RequestNumber)
        {

            using (MeldeVik DB = new MeldeVik(connectionString))
            {


                DB.CertificateRequests dbRequest = new DB.CertificateRequests();
                dbRequest.RequestDate = Date;
                dbRequest.RequestNumber = RequestNumber;
                dbRequest.UserGuid_FK = UserGuid;

                DB.CertificateRequests.InsertOnSubmit(dbRequest);
                DB.SubmitChanges();
            }
        }

        /// <summary>
        /// Plain holder for one request, returned by SelectCertificateRequests in place of the
        /// database entity.
        /// </summary>
        public class RequestInfo
        {
            public DateTime Date { get; set; }
            public string RequestNumber { get; set; }
        }
        /// <summary>
        /// The rows are materialized with ToList while the context is open and converted after it
        /// is disposed. RequestDate.Value throws InvalidOperationException for any row whose date
        /// is null.
        /// </summary>
        public static List<RequestInfo> SelectCertificateRequests(string UserGuid)
        {
            List<DB.CertificateRequests> dbReqs;
            using (MeldeVik DB = new MeldeVik(connectionString))
            {
                dbReqs = (from req in DB.CertificateRequests
                          where req.UserGuid_FK == UserGuid
                          select req).ToList();
            }
            List<RequestInfo> reqs = new List<RequestInfo>();
            foreach (DB.CertificateRequests dbReq in dbReqs)
            {
                RequestInfo newInfo = new RequestInfo();
                newInfo.Date = dbReq.RequestDate.Value;
                newInfo.RequestNumber = dbReq.RequestNumber;
                reqs.Add(newInfo);
            }
            return reqs;
        }

        /// <summary>
        /// Get the last multi - verification for the user
        /// </summary>
        /// <param name="userGuid">user for which it shoult get the verif</param>
        /// <returns>multi-verification</returns>
        public static MultipleVerification GetLastMultipleVerification(string userGuid,
                                                                       TimeConfig timeConfig,
                                                                       FileExtensionsConfig fileExtensions)
        {
            // Last throws InvalidOperationException when the user has no batches.
            // SelectMultipleVerifications has no orderby, so "last" means the last row in the
            // order the database returns.
            return SelectMultipleVerifications(userGuid, timeConfig,fileExtensions).Last();
        }
        #endregion

        #region "KONSTRUKTORY OBJEKTŮ V TABULCE DB.cs A EVENTUÁLNÍ SERIALIZACE"

        /// <summary>
        /// Vloží do databáze záznam z dávky podepisovaných souborů.
        /// Vloží také jednotlivé podepisované soubory.
        /// <para>FunctionReliabilityState: 2</para>
        /// </summary>
        /// <param name="mulSig"></param>
        /// <seealso cref="MultipleSigning"/>
        public static void InsertMultipleSigning(MultipleSigning mulSig)
        {
            // The batch row is submitted first so that it exists before files are linked to it.
            // After that, every file, signature and timestamp is submitted one at a time. Unless
            // an ambient transaction surrounds the call, a failure part-way leaves all rows and
            // store files written up to that point.
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                DB.MultipleSigning mtSgn = new DB.MultipleSigning();
                mtSgn.Time = mulSig.SigningTime;
                mtSgn.Description = mulSig.Description;
                mtSgn.ConvertToPDF = mulSig.ConvertToPDF;
                mtSgn.TimeType = (int)mulSig.TimeType;
                mtSgn.UserGuid = mulSig.UserGuid;
                mtSgn.Signer = mulSig.SignerCN;
                mtSgn.CUZKNumber = mulSig.CUZKNumber;
                mtSgn.Encrypt = mulSig.Encrypt;

                db.MultipleSigning.InsertOnSubmit(mtSgn);
                db.SubmitChanges();

                foreach (FileToSignAndTimestamp stfFile in mulSig.FilesToSignAndTimestamp)
                {
                    DB.FileToSign fileToSign = null;
                    // Original and signed contents are each encrypted into a new store file.
                    // Identical content is therefore stored twice under two GUIDs, and both
                    // streams are disposed once their rows exist.
                    using (Stream sgStream = stfFile.GetSignedFileStream())
                    {
                        using (Stream orStream = stfFile.GetOriginalFileStream())
                        {
                            DB.SavedFile sfOr = SaveFileToDBAndToStore(db, orStream, true);
                            DB.SavedFile sfSg = SaveFileToDBAndToStore(db, sgStream, true);

                            fileToSign = new DB.FileToSign();
                            fileToSign.SavedFile = sfOr;
                            fileToSign.SavedSignedFile = sfSg;
                            fileToSign.Public = false;
                            fileToSign.OriginalFileName = stfFile.OriginalFileName;
                            fileToSign.SignedFileName = stfFile.SignedFileName;
                            fileToSign.ConvertionResult = stfFile.ConversionResultMsg;

                            // The FileToSign row is reached only through this link row added to
                            // the batch. The submit inserts the file row, the link and the two
                            // SavedFile references together.
                            DB.MultipleSigning_FileToSign mtSgn_FiToSn = new DB.MultipleSigning_FileToSign();
                            mtSgn_FiToSn.FileToSign = fileToSign;
                            mtSgn.MultipleSigning_FileToSign.Add(mtSgn_FiToSn);
                            db.SubmitChanges();
                        }
                    }

                    // A signature row is added for every file, even when GetSignatureStream
                    // returns null. In that case SaveFileToDBAndToStore returns null and the row
                    // has no SavedFile, which SelectMultipleSigning later reads as a null
                    // signature path.
                    using (Stream sgnStream = stfFile.GetSignatureStream())
                    {
                        {
                            DB.SavedFile sf = SaveFileToDBAndToStore(db, sgnStream, true);
                            DB.CreatedSignature cs = new DB.CreatedSignature();
                            cs.SavedFile = sf;
                            cs.FileToSign = fileToSign;
                            cs.IsSignatureNotTimestamp = true;
                            cs.SigningResult = (int)stfFile.SigningResult;
                            cs.FileName = stfFile.SignatureFileName;
                            mtSgn.CreatedSignature.Add(cs);
                            db.SubmitChanges();
                        }
                    }

                    using (Stream tmstmpStream = stfFile.GetTimestampStream())
                    {
                        // A timestamp row is written when there is a token stream or when the
                        // result is anything other than None. A timestamping attempt that produced
                        // no token is therefore still recorded, with its result and no file.
                        if (tmstmpStream != null || stfFile.TimestampingResult != FileToSignAndTimestamp.TimestampingResultEnum.None)
                        {
                            DB.SavedFile sf = SaveFileToDBAndToStore(db, tmstmpStream, false);
                            DB.CreatedSignature cs = new DB.CreatedSignature();
                            cs.SavedFile = sf;
                            cs.FileToSign = fileToSign;
                            cs.IsSignatureNotTimestamp = false;
                            cs.SigningResult = (int)stfFile.TimestampingResult;
                            cs.FileName = stfFile.TimestampFileName;
                            mtSgn.CreatedSignature.Add(cs);
                            db.SubmitChanges();
                        }
                    }
                }
                // Final submit for anything still pending after the loop. With no files, this and
                // the batch insert are the only writes.
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Vloží do databáze záznam z dávky ověřovaných souborů.
        /// Vloží také jednotlivé ověřované soubory.
        /// <para>FunctionReliabilityState: 2</para>
        /// </summary>
        /// <param name="mulVer"></param>
        /// <seealso cref="MultipleVerification"/>
        public static void InsertMultipleVerification(MultipleVerification mulVer)
        {
            // Writes the tree that SelectMultipleVerifications reads back: the batch row, then
            // unpaired files, then each paired file with its signature rows, nested timestamp rows
            // and cert rows. Every level is submitted before the next one links to it. The method
            // opens no transaction of its own.
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                DB.MultipleVerification mtVer = new DB.MultipleVerification();
                // A null parent marks this as a top-level batch.
                mtVer.MultipleVerificationMultipleVerification = null;
                mtVer.Time = mulVer.VerificationTime;
                mtVer.Description = mulVer.Description;
                mtVer.TimeType = (int)mulVer.TimeType;
                mtVer.UserGuid = mulVer.UserGuid;

                db.MultipleVerification.InsertOnSubmit(mtVer);
                db.SubmitChanges();

                // An unpaired file gets only a stored file and a VerifiedFile row with IsUnpaired
                // true and FileResult 0. No signatures are written for it.
                foreach (SecurePackLibrary.Verification.SavedFile upFl in mulVer.UnpairedFiles)
                {
                    DB.SavedFile sf = null;
                    DB.VerifiedFile vf = null;
                    using (Stream fileStream = upFl.GetFileStream())
                    {
                        sf = SaveFileToDBAndToStore(db, fileStream, true);
                    }
                    vf = new DB.VerifiedFile();
                    vf.SavedFile = sf;
                    vf.FileName = upFl.FileName;
                    vf.IsUnpaired = true;
                    vf.FileResult = 0;

                    mtVer.VerifiedFile.Add(vf);
                    db.SubmitChanges();
                }
                foreach (FileVerification fleVer in mulVer.FilesVerifications)
                {
                    DB.SavedFile sf = null;
                    DB.VerifiedFile vf = null;
                    using (Stream fileStream = fleVer.GetFileStream())
                    {
                        sf = SaveFileToDBAndToStore(db, fileStream, true);
                    }
                    vf = new DB.VerifiedFile();
                    vf.SavedFile = sf;
                    vf.FileName = fleVer.FileName;
                    vf.IsUnpaired = false;
                    vf.FileResult = 0;

                    mtVer.VerifiedFile.Add(vf);
                    db.SubmitChanges();

                    // For each verification, the file is stored first if GetFileStream returns
                    // one. The row is marked as a signature when genVer is a SigVerification and
                    // as a timestamp otherwise, and VerifiedSignatureID null marks it as
                    // top-level.
                    foreach (GeneralVerification genVer in fleVer.GeneralVerifications)
                    {
                        DB.SavedFile sfVs = null;
                        using (Stream verSigStream = genVer.GetFileStream())
                        {
                            if (verSigStream != null)
                            {
                                sfVs = SaveFileToDBAndToStore(db, verSigStream, true);
                            }
                        }
                        DB.VerifiedSignature dbVs = new DB.VerifiedSignature();
                        dbVs.SavedFile = sfVs;
                        dbVs.IsSignatureNotTimestamp = (genVer is SigVerification);
                        dbVs.IsIntegrity = genVer.IsIntegrity;
                        dbVs.VerificationResult = (int)genVer.VerificationResult;
                        dbVs.NextVerificationTime = genVer.NextVerificationTime;
                        dbVs.FileName = genVer.FileName;
                        dbVs.VerifiedSignatureID = null;
                        dbVs.VerifiedCreationTime = genVer.VerifiedCreationTime;
                        dbVs.IsDetached = genVer.Detached;

                        vf.VerifiedSignature.Add(dbVs);
                        db.SubmitChanges();

                        TmsVerification tmsver = genVer as TmsVerification;
                        // A top-level timestamp gets its signer cert as a VerifiedCert with
                        // IsSignerCert true. IsNotRevoked is written as true and the CRL fields as
                        // null here rather than taken from the validation. Its remaining certs are
                        // added by the loop over SigningCertValidations further down.
                        if (genVer is TmsVerification)
                        {
                            DB.VerifiedCert dbTssCert = new DB.VerifiedCert();
                            dbTssCert.SavedFileID = null;
                            dbTssCert.ReliableCRLUpdateTime = null;
                            dbTssCert.IsNotRevoked = true;
                            dbTssCert.IsIntegrity = tmsver.SignerCertValidation.IsIntegrity;
                            dbTssCert.IsTimeValid = tmsver.SignerCertValidation.IsTimeValid;
                            dbTssCert.IsTrusted = tmsver.SignerCertValidation.IsTrusted;
                            dbTssCert.IsQualified = tmsver.SignerCertValidation.IsQualified;
                            dbTssCert.Thumbprint = SecurePackLibrary.Cert.GetCertThumbprint(tmsver.SignerCertValidation.Cert);
                            dbTssCert.CRLValidationResult = null;
                            dbTssCert.CRLSignerCertThumbprint = null;
                            dbTssCert.IsSignerCert = true;
                            dbTssCert.CertResult = (int)tmsver.SignerCertValidation.CertResult;
                            dbVs.VerifiedCert.Add(dbTssCert);
                            db.SubmitChanges();
                        }
                        // vnorene certifikaty v timestampech
                        SigVerification sigver = genVer as SigVerification;
                        // Timestamps embedded in a signature become child VerifiedSignature rows
                        // that point at dbVs and have no file. Each child gets its non-signer
                        // certs first and then its signer cert, matching how the reading code
                        // splits them by IsSignerCert.
                        if (sigver is SigVerification && sigver.TimestampsVerifications != null)
                        {
                            foreach (TmsVerification tmsVer in sigver.TimestampsVerifications)
                            {
                                DB.VerifiedSignature verSigTemp = new DB.VerifiedSignature();
                                verSigTemp.SavedFileID = null;
                                verSigTemp.IsSignatureNotTimestamp = false; //vnoren jen v timestampech
                                verSigTemp.IsIntegrity = tmsVer.IsIntegrity;
                                verSigTemp.VerificationResult = (int)tmsVer.VerificationResult;
                                verSigTemp.NextVerificationTime = tmsVer.NextVerificationTime;
                                verSigTemp.FileName = null;
                                verSigTemp.VerifiedSignatureVerifiedSignature = dbVs;
                                verSigTemp.VerifiedCreationTime = tmsVer.VerifiedCreationTime;
                                verSigTemp.IsDetached = tmsVer.Detached;

                                // The child row goes into the same VerifiedFile collection as the
                                // top-level rows. Only its parent link tells them apart when
                                // reading.
                                vf.VerifiedSignature.Add(verSigTemp);
                                db.SubmitChanges();

                                foreach (CertValidation cv in tmsVer.SigningCertValidations)
                                {
                                    DB.VerifiedCert dbCert = new DB.VerifiedCert();
                                    dbCert.SavedFileID = null;
                                    dbCert.ReliableCRLUpdateTime = null;
                                    dbCert.IsNotRevoked = true;
                                    dbCert.IsIntegrity = cv.IsIntegrity;
                                    dbCert.IsTimeValid = cv.IsTimeValid;
                                    dbCert.IsTrusted = cv.IsTrusted;
                                    dbCert.IsQualified = cv.IsQualified;
                                    dbCert.Thumbprint = SecurePackLibrary.Cert.GetCertThumbprint(cv.Cert);
                                    dbCert.CRLValidationResult = null;
                                    dbCert.CRLSignerCertThumbprint = null;
                                    dbCert.IsSignerCert = false;
                                    dbCert.CertResult = (int)cv.CertResult;
                                    verSigTemp.VerifiedCert.Add(dbCert);
                                    db.SubmitChanges();
                                }
                                DB.VerifiedCert dbTmsCert = new DB.VerifiedCert();
                                dbTmsCert.SavedFileID = null;
                                dbTmsCert.ReliableCRLUpdateTime = null;
                                dbTmsCert.IsNotRevoked = true;
                                dbTmsCert.IsIntegrity = tmsVer.SignerCertValidation.IsIntegrity;
                                dbTmsCert.IsTimeValid = tmsVer.SignerCertValidation.IsTimeValid;
                                dbTmsCert.IsTrusted = tmsVer.SignerCertValidation.IsTrusted;
                                dbTmsCert.IsQualified = tmsVer.SignerCertValidation.IsQualified;
                                dbTmsCert.Thumbprint = SecurePackLibrary.Cert.GetCertThumbprint(tmsVer.SignerCertValidation.Cert);
                                dbTmsCert.CRLValidationResult = null;
                                dbTmsCert.CRLSignerCertThumbprint = null;
                                dbTmsCert.IsSignerCert = true;
                                dbTmsCert.CertResult = (int)tmsVer.SignerCertValidation.CertResult;
                                verSigTemp.VerifiedCert.Add(dbTmsCert);
                                db.SubmitChanges();
                            }
                        }

                        // These certs carry CRL data when it exists. IsNotRevoked comes from the
                        // CRL info or defaults to true, and ReliableCRLUpdateTime is set only when
                        // that info has a time. The signer flag is copied from the validation.
                        foreach (CertValidation cv in genVer.SigningCertValidations)
                        {
                            DateTime? reliableUpdateTime = null;
                            if (cv.CRLinfo != null && cv.CRLinfo.Value.reliableCRLUpdateTime != null)
                                reliableUpdateTime = cv.CRLinfo.Value.reliableCRLUpdateTime.Value;

                            DB.VerifiedCert dbCert = new DB.VerifiedCert();
                            dbCert.SavedFileID = null;
                            dbCert.ReliableCRLUpdateTime = reliableUpdateTime;
                            dbCert.IsNotRevoked = (cv.CRLinfo != null) ? cv.CRLinfo.Value.isNotRevoked : true;
                            dbCert.IsIntegrity = cv.IsIntegrity;
                            dbCert.IsTimeValid = cv.IsTimeValid;
                            dbCert.IsTrusted = cv.IsTrusted;
                            dbCert.IsQualified = cv.IsQualified;
                            dbCert.Thumbprint = SecurePackLibrary.Cert.GetCertThumbprint(cv.Cert);
                            dbCert.CRLValidationResult = null;
                            dbCert.CRLSignerCertThumbprint = null;
                            dbCert.IsSignerCert = cv.IsSignerCert;
                            dbCert.CertResult = (int)cv.CertResult;
                            dbVs.VerifiedCert.Add(dbCert);
                            db.SubmitChanges();
                        }
                    }
                }
                db.SubmitChanges();
            }
        }

        #endregion

        #region "Metody pro práci s databází a souborovým úložištěm"
        /// <summary>
        /// Stores one stream. The hash is taken from the unencrypted content, and Position is reset
        /// to 0 so encryption reads from the start, which means the stream must be seekable. The
        /// encrypted copy goes to a new file named by a fresh GUID; FileMode.CreateNew throws if
        /// that name already exists. The row is then submitted at once so the caller can link it. A
        /// null stream gives null and writes nothing.
        /// </summary>
        private static DB.SavedFile SaveFileToDBAndToStore(MeldeVik dataContext,
            Stream fileStream, bool checkHash)
        {
            if (fileStream == null)
                return null;

            string hash = Crypto.GetSHA1Hash(fileStream);
            fileStream.Position = 0;

            // The directory is created again here, so a store directory removed after
            // FileStoreDirectoryName was set does not stop the write.
            if (!Directory.Exists(fileStoreDirectoryName))
                Directory.CreateDirectory(fileStoreDirectoryName);
            Guid guid = Guid.NewGuid();
            using (FileStream fstream = new FileStream(Path.Combine(fileStoreDirectoryName, guid.ToString()), FileMode.CreateNew, FileAccess.Write))
            {
                Crypto2.EncryptAndWriteToStreamOneOff(fileStream, fstream);
            }

            DB.SavedFile dbSf = new DB.SavedFile();
            dbSf.FileGuid = guid.ToString();
            dbSf.Hash = hash;
            dataContext.SavedFile.InsertOnSubmit(dbSf);
            dataContext.SubmitChanges();

            return dbSf;
        }

        /// <summary>
        /// Setting the path also creates the directory when it is missing. The value is kept
        /// exactly as given, and every later store path is built from it.
        /// </summary>
        public static string FileStoreDirectoryName
        {
            get
            {
                return fileStoreDirectoryName;
            }
            set
            {
                fileStoreDirectoryName = value;
                if (!Directory.Exists(value))
                    Directory.CreateDirectory(value);
            }
        }

        /// <summary>
        /// selectCACerts metoda
        /// </summary>
        /// <param name="userLogin">uživatelské jméno</param>
        /// <returns></returns>
        public static TElX509Certificate[] SelectCACerts(string userLogin, bool qualified)
        {
            // Loads the user's custom CA certificates of one kind, qualified or not. Each Cert
            // column is Base64 of an encrypted certificate, the reverse of AddCACert. It is
            // decoded, decrypted by one Crypto2 instance shared across the loop, and loaded into a
            // TElX509Certificate. With no rows the result is an empty array.
            using (MeldeVik DB = new MeldeVik(connectionString))
            {
                List<DB.CustomCACert> lDBCrts =
                    (from c in DB.CustomCACert
                     where c.UserLogin == userLogin && c.IsQualified == qualified
                     select c).ToList();

                TElX509Certificate[] certs = new TElX509Certificate[lDBCrts.Count];
                using (Crypto2 crypto = new Crypto2())
                {
                    int i = 0;
                    foreach (var dbc in lDBCrts)
                    {
                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dbc.Cert)))
                        {
                            TElX509Certificate cert = new TElX509Certificate();
                            cert.LoadFromBuffer(crypto.DecryptAndWriteToBuffer(ms));
                            certs[i++] = cert;
                        }
                    }
                    return certs;
                }
            }
        }


        /// <summary>
        /// Returns false without writing when this login already has the same thumbprint stored
        /// with the same qualified flag. The same certificate may be stored once as qualified and
        /// once as not. Otherwise it is serialized, encrypted with Crypto2 and saved as Base64 next
        /// to its thumbprint.
        /// </summary>
        public static bool AddCACert(string userLogin, bool qualified, TElX509Certificate cert)
        {
            string certThumbprint;
            using (MeldeVik DB = new MeldeVik(connectionString))
            {
                certThumbprint = SecurePackLibrary.Cert.GetCertThumbprint(cert);
                int? certCount =
                    (from c in DB.CustomCACert
                     where c.UserLogin == userLogin && c.Thumbprint == certThumbprint && c.IsQualified == qualified
                     select c).Count();

                if (certCount != null && certCount > 0)
                    return false;

                using (MemoryStream ms = new MemoryStream())
                {
                    cert.SaveToStream(ms);
                    ms.Position = 0;
                    DB.CustomCACert newDbc = new DB.CustomCACert();
                    newDbc.UserLogin = userLogin;
                    newDbc.Thumbprint = certThumbprint;
                    newDbc.Cert = Convert.ToBase64String(Crypto2.EncryptAndWriteToBufferOneOff(ms));
                    newDbc.IsQualified = qualified;
                    DB.CustomCACert.InsertOnSubmit(newDbc);
                    DB.SubmitChanges();
                }
                return true;
            }
        }

        /// <summary>
        /// Computes the thumbprint the same way AddCACert does, so a certificate added there can be
        /// found and removed here.
        /// </summary>
        public static bool RemoveCACert(string userLogin, TElX509Certificate cert, bool qualified)
        {
            return RemoveCACert(userLogin, SecurePackLibrary.Cert.GetCertThumbprint(cert), qualified);
        }

        /// <summary>
        /// Deletes the first row that matches login, thumbprint and kind. Returns false when
        /// nothing matches.
        /// </summary>
        public static bool RemoveCACert(string userLogin, string certThumbprint, bool qualified)
        {
            using (MeldeVik DB = new MeldeVik(connectionString))
            {
                DB.CustomCACert dbc =
                    (from c in DB.CustomCACert
                     where c.Thumbprint == certThumbprint && c.UserLogin == userLogin && c.IsQualified == qualified
                     select c).FirstOrDefault();

                if (dbc == null)
                    return false;

                DB.CustomCACert.DeleteOnSubmit(dbc);
                DB.SubmitChanges();
                return true;
            }
        }

        /// <summary>
        /// The row with the highest Id is taken as the current schema version. Returns null when
        /// the version table is empty.
        /// </summary>
        public static DbVer GetDatabaseVersion()
        {
            using (MeldeVik DB = new MeldeVik(connectionString))
            {
                var dbver = (from v in DB.Database_version
                             orderby v.Id descending
                             select v).FirstOrDefault();
                if (dbver == null)
                    return null;
                return new DbVer(dbver.Main_version, dbver.Secondary_version);
            }
        }

        /// <summary>
        /// Otestuje, zda je možné se připojit k databázi na specifikovaném serveru, s specifikovaným způsobe ověřování v specifikovanou databázi
        /// <para>FunctionReliabilityState: 1</para>
        /// </summary>
        /// <param name="server">url serveru</param>
        /// <param name="windowsauthentication">true, pokud je použito windows authentication</param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="databasename"></param>
        /// <param name="error">Parametr, do kterého je vrácen text chyby (pokud je chyba)</param>
        /// <returns>True, pokud se je možné připojit k databázi</returns>
        /// <remarks>Testuje připojení pouze za předpokladu, že je možné otevřít objekt typu SqlConnection.</remarks>
       public static bool SetAndTestConnection(string server, bool windowsauthentication, string username, string password, string databasename, out string error)
        {
            // The connection string is replaced before the test runs. After a failed test, the
            // static state already holds the new, unusable string.
            error = string.Empty;


            CreateConnectionString( server,  windowsauthentication,  username,  password,  databasename);

            try
            {
                //test spojeni
                using (MeldeVik DB = new MeldeVik(connectionString))
                {
                    // Reading one row is enough to open the connection and run a query. Any
                    // exception, including a missing table, is reported as the same fixed message
                    // and false.
                    DB.MultipleSigning_FileToSign msi = DB.MultipleSigning_FileToSign.FirstOrDefault();
                }
                return true;
            }
            catch (Exception)
            {
                error = "Nelze se připojit k DB";
                return false;
            }
        }

        /// <summary>
        /// Null arguments become empty strings. With Windows authentication, IntegratedSecurity is
        /// set and the user name and password are ignored; otherwise SQL login credentials are
        /// used. The builder quotes the values, so special characters in a password stay inside
        /// that field.
        /// </summary>
        private static void CreateConnectionString(string server, bool windowsAuthentification, string userName, string password, string databaseName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server ?? string.Empty;
            builder.InitialCatalog = databaseName ?? string.Empty;
            if (windowsAuthentification)
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = userName ?? string.Empty;
                builder.Password = password ?? string.Empty;
            }
            _connectionString = builder.ConnectionString;

        }
        #endregion

        #region "USERS"

        public static int GetUserCount()
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Counts every user, blocked or not.
                return db.User.Count();
            }
        }

        public static List<User> GetUsers(bool unblockedOnly)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // The filter is added to the query before ToList, so blocked users are excluded by
                // the database.
                IQueryable<User> users = db.User;
                if (unblockedOnly)
                    users = users.Where(u => u.IsBlocked == false);
                return users.ToList();
            }
        }

        public static IEnumerable<User> GetSelectedUsers(IEnumerable<Guid> usersGuids)
        {
            // The GUIDs are compared as strings, and the Contains call becomes an SQL IN list. The
            // array is built before the context is disposed. An empty input returns no users.
            IEnumerable<string> strGuids = usersGuids.Select(g => g.ToString());
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                return db.User.Where(u => strGuids.Contains(u.UserGuid)).ToArray();
            }
        }

        public static void AddUser(User addedUser)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // The caller's object is inserted as it is, so all required columns must already
                // be set on it.
                db.User.InsertOnSubmit(addedUser);
                db.SubmitChanges();
            }
        }

        public static bool ExistsUser(string login)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // True when at least one user has this login. The check cannot tell one match from
                // several.
                return db.User.Where(u => u.Login == login).FirstOrDefault() != null;
            }
        }

        public static void UpdateUser(string userGuid, string fullName, string login, string passwordHash, string passwordHint, string email, int role, bool isAuditor, bool isBlocked)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Single throws unless exactly one user has the GUID. Every listed field is
                // overwritten, and the update date is set to local time.
                User user = db.User.Where(u => u.UserGuid == userGuid).Single();
                user.FullName = fullName;
                user.Login = login;
                user.PasswordHash = passwordHash;
                user.ForgottenPasswordHint = passwordHint;
                user.Email = email;
                user.IdRole = role;
                user.IsAuditor = isAuditor;
                user.IsBlocked = isBlocked;
                user.AccountLastUpdateDate = DateTime.Now;
                db.SubmitChanges();
            }
        }

        public static User FindUserByLogin(string login)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Returns null when no user matches. Throws when several users share the login.
                return db.User.Where(u => u.Login == login).SingleOrDefault();
            }
        }

        public static User FindUserByGuid(string guid)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Same contract as FindUserByLogin, keyed by GUID.
                return db.User.Where(u => u.UserGuid == guid).SingleOrDefault();
            }
        }

        public static bool UserInRoleExists(string excludeGuid, int userRole)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Pass the GUID of the user being changed as excludeGuid to learn whether any
                // other user still holds the role.
                return db.User.Where(u => u.UserGuid != excludeGuid && u.IdRole == userRole).Count() > 0;
            }
        }

        public static void DeleteUser(string guid)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Single throws when the GUID is missing. Only the User row is deleted here.
                db.User.DeleteOnSubmit(db.User.Where(u => u.UserGuid == guid).Single());
                db.SubmitChanges();
            }
        }
        #endregion

        #region "USERGROUPS"
        public static List<UserGroup> GetGroupsForUser(string userGuid)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Groups are owned by a user through UserGroup.UserGuid. This returns every group
                // the user owns.
                return db.UserGroup.Where(g => g.UserGuid == userGuid).ToList();
            }
        }

        public static bool GroupExists(string userGuid, string groupName, int excludeId = -1)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Pass a group's own ID as excludeId to ignore that group, for example when
                // renaming it, so its current name does not count as a clash.
                return db.UserGroup.Where(g => g.UserGuid == userGuid
                                               && g.Name == groupName
                                               && g.ID != excludeId).Count() > 0;
            }
        }

        public static int CreateGroup(string userGuid, string groupName)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                UserGroup userGroup = new UserGroup();
                userGroup.UserGuid = userGuid;
                userGroup.Name = groupName;
                db.UserGroup.InsertOnSubmit(userGroup);
                db.SubmitChanges();
                // The ID is read after SubmitChanges, when the database has assigned it.
                return userGroup.ID;
            }
        }

        public static void DeleteGroup(int groupId)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // The membership rows and the group row are queued together and sent in one
                // SubmitChanges. Single throws when the group does not exist.
                db.UserGroupUser.DeleteAllOnSubmit(db.UserGroupUser.Where(ugu => ugu.UserGroup.ID == groupId));
                db.UserGroup.DeleteOnSubmit(db.UserGroup.Where(g => g.ID == groupId).Single());
                db.SubmitChanges();
            }
        }

        public static List<User> GetUsersInGroup(int groupId)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // UserGroupUser links a group to a user. This returns the User entity of every
                // link of the group.
                return db.UserGroupUser.Where(ugu => ugu.UserGroup.ID == groupId)
                                       .Select(ugu => ugu.User).ToList();
            }
        }

        public static void UpdateUsersInGroup(int groupId, List<string> usersToAdd, List<string> usersToRemove)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Removals and additions are sent in one SubmitChanges. In UserGroupUser, the ID
                // column holds the group's ID, as the assignment below shows.
                db.UserGroupUser.DeleteAllOnSubmit(db.UserGroupUser.Where(ugu => ugu.UserGroup.ID == groupId
                                                && usersToRemove.Contains(ugu.UserGuid)));
                foreach (string userToAdd in usersToAdd)
                {
                    UserGroupUser ugu = new UserGroupUser();
                    ugu.ID = groupId;
                    ugu.UserGuid = userToAdd;
                    db.UserGroupUser.InsertOnSubmit(ugu);
                }
                db.SubmitChanges();
            }
        }

        public static void UpdateGroup(int groupid, string newName)
        {
            using (MeldeVik db = new MeldeVik(connectionString))
            {
                // Renames the group without checking name uniqueness; GroupExists is the check for
                // that. Single throws when the ID is missing.
                db.UserGroup.Where(g => g.ID == groupid).Single().Name = newName;
                db.SubmitChanges();
            }
        }
        #endregion

        #region "AUDIT"
        /// <summary>
        /// Starts a new transaction that is independent of any surrounding one and returns it as a
        /// plain object. While it is open on this thread, contexts and the Required scopes in the
        /// methods below join it until CloseTransactionScope is called.
        /// </summary>
        public static object CreateTransactionScope()
        {
            return new TransactionScope(TransactionScopeOption.RequiresNew);
        }
        /// <summary>
        /// With complete true the work is committed on Dispose; with false the scope is disposed
        /// without Complete and the work is rolled back. The object must be the one returned by
        /// CreateTransactionScope, or the as-cast yields null and the call throws.
        /// </summary>
        public static void CloseTransactionScope(object transactionScope, bool complete)
        {
            if (complete)
                (transactionScope as TransactionScope).Complete();
            (transactionScope as TransactionScope).Dispose();
        }

        /// <summary>
        /// Reads the rest of the stream in chunks of at most 4096 bytes and stops at the first read
        /// shorter than a full chunk. Example for a 10000-byte stream at position 0: reads of 4096,
        /// 4096 and 1808. For 8192 bytes, a final read of 0 ends the loop.
        /// </summary>
        private static byte[] CopyStreamToBuffer(Stream source)
        {
            int read;
            int Count = 0;
            int towrite = 4096;
            byte[] buffer = new byte[source.Length - source.Position];
            do
            {
                long a = source.Length - Count;
                read = source.Read(buffer, Count, a < towrite ? (int)a : towrite);
                Count += read;
            } while (read == towrite);
            return buffer;
        }


        /// <summary>
        /// An audit as seen by its creator: every file with every assigned user and their signing
        /// state.
        /// </summary>
        public struct AuditOfCreator
        {
            public string CreatorFullName { get; set; }
            public Guid CreatorGuid { get; set; }
            public DB.Audit Audit { get; set; }
            public IEnumerable<AuditFileWithUsersDetail> AuditFileDetails { get; set; }
            public int FilesCount { get; set; }
        }
        /// <summary>
        /// One assigned user of one audit file, with that user's signing time and note, both null
        /// until signed.
        /// </summary>
        public struct AuditUserDetail
        {
            public User User { get; set; }
            public DateTime? SigningTime { get; set; }
            public string SigningNote { get; set; }

        }
        public struct AuditFileWithUsersDetail
        {
            public IEnumerable<AuditUserDetail> Users { get; set; }
            public int FileID { get; set; }
            public string FileName { get; set; }
            public string FileExtension { get; set; }
            public string MIMEType { get; set; }
        }

        /// <summary>
        /// An audit as seen by an assignee: only the files assigned to that user.
        /// </summary>
        public struct AssignedAudit
        {
            public string CreatorFullName { get; set; }
            public DB.Audit Audit { get; set; }
            public IEnumerable<AuditFileDetail> AuditFiles { get; set; }
        }
        public struct AuditFileDetail
        {
            public DateTime? SigningTime { get; set; }
            public string SigningNote { get; set; }

            public int FileID { get; set; }
            public string FileName { get; set; }
            public string FileExtension { get; set; }
            public string MIMEType { get; set; }
        }
        /// <summary>
        /// A stored detached signature or timestamp, with the full name of the user who added it.
        /// </summary>
        public struct DetachedFile
        {
            public byte[] Content { get; set; }
            public string UserName { get; set; }
            public bool IsSignatureNotTimestamp { get; set; }
        }
        /// <summary>
        /// Content handed in to InsertDetachedSignatureFiles. Only Content and
        /// IsSignatureNotTimestamp are stored there.
        /// </summary>
        public struct FileWithContent
        {
            public byte[] Content { get; set; }
            public string Name { get; set; }
            public string Extension { get; set; }
            public bool IsSignatureNotTimestamp { get; set; }
        }

        /// <summary>
        /// One entry of the combined history built by GetAuditLogs. AuditFileName is null for
        /// Created entries.
        /// </summary>
        public class AuditLog
        {
            public string AuditFileName;
            public string AuditName;
            public DateTime ActionDate;
            public AuditAction Action;
            public string UserName;
        }

        public enum AuditAction
        {
            Created, Signed
        }

        /// <summary>
        /// Add audit to db
        /// </summary>
        /// <param name="creatorGuid">user guid for which the audit is created for</param>
        /// <param name="title">audit name</param>
        /// <param name="filesPaths">file paths for audit files to add</param>
        /// <param name="usersGuids">file's assigned users guids</param>
        public static void AddAudit(Guid creatorGuid, string title, string[] filesPaths, IEnumerable<Guid> usersGuids, DateTime creationDate)
        {
            // The whole audit is built in memory and sent with one InsertOnSubmit and one
            // SubmitChanges. Each file is read fully into memory, and its original and current
            // content start as the same bytes. Every file is assigned to every user in usersGuids,
            // and MIMEType is left empty.
            using (var db = new MeldeVik(connectionString))
            {
                var newAudit = new DB.Audit();

                newAudit.Title = title;
                newAudit.UserGuid = creatorGuid.ToString();
                newAudit.CreationDate = creationDate;

                foreach (var filePath in filesPaths)
                {
                    var newAuditFile = new DB.AuditFile();
                    newAuditFile.Audit = newAudit;
                    newAuditFile.FileName = Path.GetFileNameWithoutExtension(filePath);
                    newAuditFile.FileExtension = Path.GetExtension(filePath);
                    newAuditFile.MIMEType = string.Empty;
                    using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        newAuditFile.ContentCurrent = newAuditFile.ContentOriginal = (Binary)CopyStreamToBuffer(fileStream);
                    }

                    // Each link row is attached to the file only through its AuditFile reference.
                    // No separate InsertOnSubmit is called for it.
                    foreach (var userGuid in usersGuids)
                    {
                        var newUserAuditFile = new DB.UserAuditFile();
                        newUserAuditFile.AuditFile = newAuditFile;
                        newUserAuditFile.UserGuid = userGuid.ToString();
                    }
                }

                db.Audit.InsertOnSubmit(newAudit);
                db.SubmitChanges();
            }
        }

        public static void AddAuditFiles(int auditID, IEnumerable<string> newFilesPaths)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // New files get the set of users already assigned to the audit's existing files,
                // with Distinct so each user is added once. If the audit's files have no users
                // yet, the new files get none either.
                var auditUsersGuids = SelectUsersAuditFiles(auditID, db).Select(uaf => new Guid(uaf.UserGuid)).Distinct().ToArray();

                foreach (var filePath in newFilesPaths)
                {
                    var newAuditFile = new DB.AuditFile();
                    // The file is linked by setting IDAudit directly instead of through an Audit
                    // object, so it needs its own InsertOnSubmit below.
                    newAuditFile.IDAudit = auditID;
                    newAuditFile.FileName = Path.GetFileNameWithoutExtension(filePath);
                    newAuditFile.FileExtension = Path.GetExtension(filePath);
                    newAuditFile.MIMEType = string.Empty;
                    using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        newAuditFile.ContentCurrent = newAuditFile.ContentOriginal = (Binary)CopyStreamToBuffer(fileStream);
                    }
                    foreach (var userGuid in auditUsersGuids)
                    {
                        var newUserAuditFile = new DB.UserAuditFile();
                        newUserAuditFile.AuditFile = newAuditFile;
                        newUserAuditFile.UserGuid = userGuid.ToString();
                    }
                    db.AuditFile.InsertOnSubmit(newAuditFile);
                }

                db.SubmitChanges();
            }
        }

        public static void RemoveAuditFile(int auditFileID)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // The user links, matched on UserAuditFile.ID equal to the file ID, and the
                // detached signatures are queued for deletion before the file itself. Single
                // throws when no such file exists.
                db.UserAuditFile.DeleteAllOnSubmit(db.UserAuditFile.Where(uaf => uaf.ID == auditFileID));
                db.DetachedSignatureFile.DeleteAllOnSubmit(db.DetachedSignatureFile.Where(dsf => dsf.IDAuditFile == auditFileID));
                db.AuditFile.DeleteOnSubmit(db.AuditFile.Where(af => af.ID == auditFileID).Single());
                db.SubmitChanges();
            }
        }

        public static void RemoveAudit(int auditID)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // The link and signature rows of every file of the audit are found with joins and
                // materialized first. All deletes are then queued and sent in one SubmitChanges.
                // Single on Audit throws when the audit is missing.
                var forDeleteUAFS = db.UserAuditFile.Join(
                    db.AuditFile.Where(af => af.IDAudit == auditID),
                    uaf => uaf.ID,
                    af => af.ID,
                    (uaf, af) => uaf).ToArray();

                var forDeleteDSFS = db.DetachedSignatureFile.Join(
                    db.AuditFile.Where(af => af.IDAudit == auditID),
                    dsf => dsf.IDAuditFile,
                    af => af.ID,
                    (dsf, af) => dsf).ToArray();

                db.UserAuditFile.DeleteAllOnSubmit(forDeleteUAFS);
                db.DetachedSignatureFile.DeleteAllOnSubmit(forDeleteDSFS);
                db.AuditFile.DeleteAllOnSubmit(db.AuditFile.Where(af => af.IDAudit == auditID));

                db.Audit.DeleteOnSubmit(db.Audit.Single(a => a.ID == auditID));

                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Example: current users {A, B} and new users {B, C}. A's links are deleted, B's links
        /// stay as they are, and C gets one link for each existing file.
        /// </summary>
        public static void UpdateAuditUsers(int auditID, ISet<Guid> newUsersGuids)
        {
            using (var db = new MeldeVik(connectionString))
            {
                var auditFilesQuery = SelectAuditFiles(auditID, db);
                // ToArray fixes one snapshot of the grouped links, used both for the deletions and
                // for currentUsersGuidSet.
                var auditUsersFilesGrouping = SelectUsersAuditFiles(auditID, db).GroupBy(uaf => uaf.UserGuid).ToArray();

                foreach (var auditUserFileGroup in auditUsersFilesGrouping)
                {
                    if (!newUsersGuids.Contains(new Guid(auditUserFileGroup.Key)))
                        db.UserAuditFile.DeleteAllOnSubmit(auditUserFileGroup);
                }

                var currentUsersGuidSet = new SortedSet<Guid>(auditUsersFilesGrouping.Select(ug => new Guid(ug.Key)));
                var auditFilesIDs = auditFilesQuery.Select(af => af.ID).ToArray();

                foreach (var newUserGuid in newUsersGuids)
                {
                    if (!currentUsersGuidSet.Contains(newUserGuid))
                    {
                        // Each new link row uses the audit file's ID as its ID. If the audit has
                        // no files, nothing is inserted.
                        var insertedUAFS = auditFilesIDs.Select(afid => new DB.UserAuditFile() { ID = afid, UserGuid = newUserGuid.ToString() });
                        db.UserAuditFile.InsertAllOnSubmit(insertedUAFS);
                    }
                }

                db.SubmitChanges();
            }
        }

        public static IEnumerable<AssignedAudit> SelectAuditsAssignedToUser(Guid assigneeGuid)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Joins audits, their files and this user's link rows, then groups by audit. Each
                // result therefore lists only the files assigned to the user, with that user's
                // signing time and note; MIMEType is not set. The ToArray runs inside the context,
                // and audits left with no files are dropped.
                return (from a in db.Audit
                        join af in db.AuditFile
                            on a.ID equals af.IDAudit
                        join uaf in db.UserAuditFile
                            on af.ID equals uaf.ID
                        where uaf.UserGuid == assigneeGuid.ToString()
                        group new { uaf, af.FileName, af.FileExtension, af.IDAudit }
                            by a into afuafg
                        select new AssignedAudit
                            {
                                CreatorFullName = afuafg.Key.User.FullName,
                                Audit = afuafg.Key,
                                AuditFiles = from afuaf in afuafg
                                             select new AuditFileDetail
                                             {
                                                 FileID = afuaf.uaf.ID,
                                                 FileName = afuaf.FileName,
                                                 FileExtension = afuaf.FileExtension,

                                                 SigningTime = afuaf.uaf.SigningTime,
                                                 SigningNote = afuaf.uaf.SigningNote
                                             }
                            }).Where(a=>a.AuditFiles.Count()>0).ToArray();
            }
        }

        /// <summary>
        /// With a null creatorGuid, the audits of all creators are returned. Files and their users
        /// are read while the context is open.
        /// </summary>
        public static IEnumerable<AuditOfCreator> SelectAuditsCreatedByUser(Guid? creatorGuid)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Without a GUID, every audit is returned.
                IQueryable<Audit> audits = db.Audit;
                if (creatorGuid != null)
                    audits = audits.Where(a => a.UserGuid == creatorGuid.Value.ToString());

                // The audits are fetched first, then the projection walks the User, AuditFile and
                // UserAuditFile associations in memory. The inner ToArray calls force that loading
                // now; without them, the nested sequences would be evaluated after the context is
                // disposed.
                return audits.ToArray().Select(a => new AuditOfCreator
                    {
                        CreatorFullName = a.User.FullName,
                        CreatorGuid = new Guid(a.UserGuid),
                        Audit = a,
                        AuditFileDetails = a.AuditFile.Select(af => new AuditFileWithUsersDetail
                            {
                                FileID = af.ID,
                                FileName = af.FileName,
                                FileExtension = af.FileExtension,
                                MIMEType = af.MIMEType,
                                Users = af.UserAuditFile.Select(uaf => new AuditUserDetail
                                    {
                                        User = uaf.User,
                                        SigningTime = uaf.SigningTime,
                                        SigningNote = uaf.SigningNote
                                    }).ToArray()
                            }).ToArray(),
                        FilesCount = a.AuditFile.Count
                    }).ToArray();
            }
        }

        public static void UpdateAuditFileSigningTime(int fileID, Guid userGuid, DateTime signingTime, string signingNote)
        {
            // The Required scope joins an ambient transaction such as one from
            // CreateTransactionScope, or otherwise creates its own. Single throws unless exactly
            // one link row exists for this file and user.
            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                using (var db = new MeldeVik(connectionString))
                {
                    var signingFile = db.UserAuditFile.Single(uaf => uaf.ID == fileID && uaf.UserGuid == userGuid.ToString());
                    signingFile.SigningTime = signingTime;
                    signingFile.SigningNote = signingNote;
                    db.SubmitChanges();
                    scope.Complete();
                }
            }
        }

        public static byte[] SelectAuditFileContent(int ID, bool original)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // The original flag chooses between the stored original bytes and the current
                // bytes. Single throws when the file ID is missing.
                return db.AuditFile.Where(af => af.ID == ID).Select(af => original ? af.ContentOriginal : af.ContentCurrent).Single().ToArray();
            }
        }

        public static IEnumerable<AuditFileDetail> SelectAuditFilesDetails(int auditID)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Only the ID, name, extension and MIME type are filled; the signing fields stay
                // null.
                return SelectAuditFiles(auditID, db).Select(af => new AuditFileDetail()
                {
                    FileID = af.ID,
                    FileName = af.FileName,
                    FileExtension = af.FileExtension,
                    MIMEType = af.MIMEType
                }).ToArray();
            }
        }

        /// <summary>
        /// Returns a query that has not run yet and is bound to the given context. It must be
        /// enumerated before that context is disposed.
        /// </summary>
        public static IEnumerable<AuditFile> SelectAuditFiles(int auditID, MeldeVik db)
        {
            return db.AuditFile.Where(af => af.IDAudit == auditID);
        }

        /// <summary>
        /// All link rows of all files of the audit, joined on UserAuditFile.ID equal to
        /// AuditFile.ID. Like SelectAuditFiles, it is deferred and tied to the given context.
        /// </summary>
        private static IEnumerable<UserAuditFile> SelectUsersAuditFiles(int auditID, MeldeVik db)
        {
            return (from af in db.AuditFile
                    join uaf in db.UserAuditFile
                    on af.ID
                    equals uaf.ID
                    where af.IDAudit == auditID
                    select uaf);
        }

        public static IEnumerable<Guid> SelectAuditUsersGuids(int auditID)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Each user appears once, however many files of the audit they are assigned.
                var users = SelectUsersAuditFiles(auditID, db).Select(uaf => new Guid(uaf.UserGuid)).Distinct().ToArray();
                return users;
            }
        }

        public static IEnumerable<Guid> SelectAuditNotAllSignedUsersGuids(int auditID)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Keeps users with at least one file still unsigned. Example: A signed 2 of 3
                // files and is returned; B signed all files and is not.
                var users =
                    SelectUsersAuditFiles(auditID, db)
                        .GroupBy(uaf => uaf.UserGuid)
                        .Where(g => g.Any(uaf => uaf.SigningTime == null))
                        .Select(g => new Guid(g.Key))
                        .ToArray();
                return users;
            }
        }

        public static void UpdateAuditFileCurrentContent(int ID, byte[] content)
        {
            // Only the current content is replaced. The original content keeps the bytes stored
            // when the file was added.
            using (var transScope = new TransactionScope(TransactionScopeOption.Required))
            {
                using (var db = new MeldeVik(connectionString))
                {
                    var updatedFile = db.AuditFile.Where(af => af.ID == ID).Single();
                    updatedFile.ContentCurrent = new Binary(content);
                    db.SubmitChanges();
                    transScope.Complete();
                }
            }
        }

        public static void InsertDetachedSignatureFiles(int fileID, Guid userGuid, IEnumerable<FileWithContent> detachedFiles)
        {
            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                // Every row is inserted in one SubmitChanges inside the scope. Existing signatures
                // are not removed, so repeated calls add more rows.
                using (var db = new MeldeVik(connectionString))
                {
                    foreach (var file in detachedFiles)
                    {
                        var detachedFile = new DetachedSignatureFile();
                        detachedFile.IDAuditFile = fileID;
                        detachedFile.UserGuid = userGuid.ToString();
                        detachedFile.Content = new Binary(file.Content);
                        detachedFile.SignatureNotTimestamp = file.IsSignatureNotTimestamp;
                        db.DetachedSignatureFile.InsertOnSubmit(detachedFile);
                    }
                    db.SubmitChanges();
                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Signatures and timestamps stored for the audit file, each with the full name of the
        /// user who made it.
        /// </summary>
        public static IEnumerable<DetachedFile> SelectDetachedFiles(int fileID)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // The content and the signer's full name are materialized before the context is
                // disposed.
                return db.DetachedSignatureFile.Where(dsf => dsf.IDAuditFile == fileID).Select(dsf => new DetachedFile
                {
                    Content = dsf.Content.ToArray(),
                    UserName = dsf.User.FullName,
                    IsSignatureNotTimestamp = dsf.SignatureNotTimestamp
                }).ToArray();
            }
        }

        public static string SetLockOfAuditFileIfPossible(int fileID, Guid userGuid, bool doLock)
        {
            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                using (var db = new MeldeVik(connectionString))
                {
                    // Locks are kept per link row. SingleOrDefault throws if more than one
                    // assignee of the file is marked as locked.
                    var userWithLock = (from uaf in db.UserAuditFile
                                        join u in db.User
                                            on uaf.UserGuid equals u.UserGuid
                                        select new { uaf, u }).Where(uaf => uaf.uaf.ID == fileID && uaf.uaf.Locked).SingleOrDefault();

                    // Returns null on success. When a lock is requested and someone already holds
                    // it, the holder's full name is returned and nothing changes, even when the
                    // holder is the caller. Example: B holds the lock; A asking to lock gets B's
                    // name, and A asking to unlock throws.
                    if (userWithLock == null)
                    {
                        if (doLock)
                        {
                            // Single throws when the caller is not assigned this file.
                            db.UserAuditFile.Where(uaf => uaf.ID == fileID && uaf.UserGuid == userGuid.ToString()).Single().Locked = true;
                            db.SubmitChanges();
                            scope.Complete();
                            return null;
                        }
                        else
                            throw new Exception("No user is locked."); //douska: tohle by nemělo nastat, ale musí to být nějak ošetřeno
                    }
                    else //some user has the file locked
                    {
                        if (doLock)
                            return userWithLock.u.FullName;
                        else
                        {
                            if (userWithLock.uaf.UserGuid == userGuid.ToString())
                            {
                                userWithLock.uaf.Locked = false;
                                db.SubmitChanges();
                                scope.Complete();
                                return null;
                            }
                            else
                                throw new Exception("Some other user is locked."); //douska: tohle by nemělo nastat, ale musí to být nějak ošetřeno
                        }
                    }
                }
            }
        }

        public static void SaveSettings(string userGuid, string settings)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Settings are kept as one string on the user's row. Single throws when the GUID
                // is missing.
                db.User.Where(u => u.UserGuid == userGuid).Single().Settings = settings;
                db.SubmitChanges();
            }
        }

        public static string LoadSettings(string userGuid)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // Returns the string last written by SaveSettings for this user.
                return db.User.Where(u => u.UserGuid == userGuid).Single().Settings;
            }
        }

        public static List<Log> GetLogs(string userGuid)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // The user's log entries, oldest first.
                return db.Log.Where(l => l.UserGuid == userGuid).OrderBy(l => l.Date).ToList();
            }
        }

        public static IEnumerable<AuditLog> GetAuditLogs(string userGuid)
        {
            using (var db = new MeldeVik(connectionString))
            {
                // The cast makes the later Where and Select on audits run in memory over every
                // Audit row. uafs stays a database query, so its filter runs on the server. A null
                // userGuid keeps every user's entries.
                var audits = (IEnumerable<Audit>)db.Audit;
                var uafs = from uaf in db.UserAuditFile
                           join af in db.AuditFile
                           on uaf.ID equals af.ID
                           where uaf.SigningTime != null
                           select new { uaf, af };

                if (userGuid != null)
                {
                    audits = audits.Where(a => a.UserGuid == userGuid);
                    uafs = uafs.Where(o => o.uaf.UserGuid == userGuid);
                }

                // One Created entry per audit, with the creator's full name loaded through its
                // User association.
                var res = audits.Select(a => new AuditLog()
                {
                    AuditFileName = null,
                    AuditName = a.Title,
                    ActionDate = a.CreationDate,
                    Action = AuditAction.Created,
                    UserName = a.User.FullName
                }).ToList();


                // One Signed entry per link row that has a signing time, naming the file, its
                // audit and the signer.
                res.AddRange(uafs.Select(uaf => new AuditLog()
                {
                    AuditFileName = uaf.af.FileName,
                    AuditName = uaf.af.Audit.Title,
                    ActionDate = uaf.uaf.SigningTime.Value,
                    Action = AuditAction.Signed,
                    UserName = uaf.uaf.User.FullName
                }));

                // Both kinds are merged newest first. Example: an audit created on day 1 whose
                // file was signed on day 3 lists the Signed entry before the Created entry.
                return res.OrderByDescending(a => a.ActionDate).ToList();
            }
        }
        #endregion
    }
}
