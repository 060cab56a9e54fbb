#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DBSqlLibrary;
using DBSqlLibrary.DB;
using SecurePackLibrary;
using SecurePackLibrary.Signing;
using System.Security.Cryptography.X509Certificates;
using SecurePack.Controls.Audits;

#endregion

namespace SecurePack.Logic
{
    /// <summary>
    /// Common read-only header of a signing round. Subclasses differ in viewpoint: CreatedAudit is
    /// seen by its creator, AssignedAudit by one assignee.
    /// </summary>
    public abstract class Audit
    {
        private int uniqueID;
        private string title;
        private DateTime creationDate;
        private Guid creatorGuid;
        private string creatorFullName;


        protected Audit(int uniqueID, string title, DateTime creationDate, Guid creatorGuid, string creatorFullName)
        {
            this.uniqueID = uniqueID;
            this.title = title;
            this.creationDate = creationDate;
            this.creatorGuid = creatorGuid;
            this.creatorFullName = creatorFullName;
        }

        public int UniqueID
        {
            get { return uniqueID; }
        }

        public string Title
        {
            get { return title; }
        }

        public DateTime CreationDate
        {
            get { return creationDate; }
        }

        public Guid CreatorGuid
        {
            get { return creatorGuid; }
        }

        public string CreatorFullName
        {
            get { return creatorFullName; }
        }

        /// <summary>
        /// One assignee of a round, together with that assignee's own copy of every file and their
        /// signing state.
        /// </summary>
        public class AuditUser
        {
            private string fullName;
            private string email;
            private IList<AuditFile> auditFiles;

            public AuditUser(string fullName, string email, IList<AuditFile> auditFiles)
            {
                this.fullName = fullName;
                this.email = email;
                this.auditFiles = auditFiles;
            }

            public AuditUser(string fullName, string email)
            {
                this.fullName = fullName;
                this.email = email;
                this.auditFiles = new List<AuditFile>();
            }

            public void AddAuditFile(AuditFile auditFile)
            {
                auditFiles.Add(auditFile);
            }

            public string FullName
            {
                get { return fullName; }
            }

            public string Email
            {
                get { return email; }
            }

            public IEnumerable<AuditFile> AuditFiles
            {
                get { return auditFiles; }
            }

            /// <summary>
            /// True when the user has no files at all, because Any over an empty list is false.
            /// </summary>
            public bool AllFilesSigned
            {
                get { return !auditFiles.Any(af => !af.SigningTime.HasValue); }
            }

            /// <summary>
            /// Max over nullable dates skips nulls. It returns null when the list is empty or no
            /// file is signed yet. With files signed at 10:00, unsigned and 12:00, it gives 12:00.
            /// </summary>
            public DateTime? LastSigningDate
            {
                get { return auditFiles.Max(af => af.SigningTime); }
            }
        }

        /// <summary>
        /// A file as seen by one user. SigningTime and SigningNote belong to that user, not to the
        /// file in general.
        /// </summary>
        public class AuditFile
        {
            /// <summary>
            ///     Tento GUID v AuditFile ani v SecurePack nemusí odpovídat SigningUserGuid z databáze v prostředí, ve kterém se
            ///     dokumenty podepisují
            ///     kvůli různému zacházení s duplicitními uživateli mezi verzí 4.6 a 4.5.
            /// </summary>
            private Guid userGuid;

            private int uniqueID;
            private string name;
            private string extension;
            private string _MIMEType;
            private DateTime? signingTime;
            private string signingNote;

            public AuditFile(int uniqueID, Guid userGuid, string name, string extension, string _MIMEType,
                DateTime? signingTime, string signingNote)
            {
                this.userGuid = userGuid;
                this.uniqueID = uniqueID;
                this.name = name;
                this.extension = extension;
                this._MIMEType = _MIMEType;
                this.signingTime = signingTime;
                this.signingNote = signingNote;
            }

            public int UniqueID
            {
                get { return uniqueID; }
            }

            public string Name
            {
                get { return name; }
            }

            public string Extension
            {
                get { return extension; }
            }

            public string MIMEType
            {
                get { return _MIMEType; }
            }

            public DateTime? SigningTime
            {
                get { return signingTime; }
            }

            public string SigningNote
            {
                get { return signingNote; }
            }

            /// <summary>
            /// Content is read from the database on every call and is never cached here. The true
            /// flag selects the original upload, false the latest stored revision.
            /// </summary>
            public byte[] GetOriginalContent()
            {
                return DBOperations.SelectAuditFileContent(uniqueID, true);
            }

            public byte[] GetCurrentContent()
            {
                return DBOperations.SelectAuditFileContent(uniqueID, false);
            }

            public void SetCurrentContent(byte[] content)
            {
                DBOperations.UpdateAuditFileCurrentContent(uniqueID, content);
            }

            /// <summary>
            /// Detached outputs, both signatures and timestamps, are stored under this file and the
            /// userGuid held here.
            /// </summary>
            public void AddDetachedFiles(FileToSignAndTimestamp.FileWithContent<byte[]>[] files)
            {
                DBOperations.InsertDetachedSignatureFiles(uniqueID, userGuid,
                    files.Select(
                        f => new DBOperations.FileWithContent
                        {
                            Content = f.Content,
                            Extension = f.Extension,
                            Name = f.NameWithoutExtension,
                            IsSignatureNotTimestamp = f.IsSignatureNotTimestamp
                        }));
            }

            public IEnumerable<DBOperations.DetachedFile> GetDetachedFiles()
            {
                return DBOperations.SelectDetachedFiles(uniqueID);
            }

            #region Podepisování

            private struct FileSigningError
            {
                public string FileName;
                public FileToSignAndTimestamp.SigningResultEnum SigningError;
                public string SigningErrorMessage;
            }

            private AuditSigningProgress signingProgressForm;

            private BackgroundWorker bwSigning;

            public event EventHandler SigningSuccessfullyCompleted;
            public event EventHandler SigningErrorOccured;

            private void OnSigningSuccessfullyCompleted(EventArgs e)
            {
                EventHandler handler = SigningSuccessfullyCompleted;
                if (handler != null) handler(this, e);
            }

            private void OnSigningErrorOccured(EventArgs e)
            {
                EventHandler handler = SigningErrorOccured;
                if (handler != null) handler(this, e);
            }

            /// <summary>
            /// Runs on the UI thread. It returns at once, and the outcome arrives later through
            /// SigningSuccessfullyCompleted or SigningErrorOccured. Without a configured
            /// certificate it raises the error event synchronously and shows no progress form.
            /// </summary>
            public void StartProcessOfSigning(string signingNote)
            {
                if (
                    SMainForm._Instance._ConfigUser.Config.Signature.SignerCertificate.CurrentCertThumbprint ==
                    null)
                {
                    System.Windows.Forms.MessageBox.Show("Není nastaven podepisovací certifikát.",
                        "Podepisování nespuštěno",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    OnSigningErrorOccured(EventArgs.Empty);
                    return;
                }
                // The progress form must exist before the worker starts, because ProgressChanged
                // and RunWorkerCompleted use it unconditionally.
                signingProgressForm = new AuditSigningProgress();
                signingProgressForm.Description = "Probíhá podepisování.";
                signingProgressForm.Show();
                bwSigning = new BackgroundWorker
                {
                    WorkerReportsProgress = true
                };
                bwSigning.DoWork += bwSigning_DoWork;
                bwSigning.ProgressChanged += bwSigning_ProgressChanged; 
                bwSigning.RunWorkerCompleted += bwSigning_RunWorkerCompleted;
                bwSigning.RunWorkerAsync(signingNote);
            }

            /// <summary>
            /// e.Result is null only on success. Otherwise it holds a FileSigningError (signing
            /// failed) or a string (lock held by someone else). Any other value throws.
            /// </summary>
            private void bwSigning_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                // The worker and progress form are released before any message box, so the form
                // never stays open behind a modal dialog.
                bwSigning.Dispose();
                signingProgressForm.Close();
                signingProgressForm.Dispose();

                if (e.Error != null)
                {
                    System.Windows.Forms.MessageBox.Show(e.Error.Message, "Chyba podepisování",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    OnSigningErrorOccured(EventArgs.Empty);
                }
                else if (e.Result != null)
                {
                    // The struct is boxed in e.Result, so an as-cast to the nullable type tests
                    // for it without throwing.
                    FileSigningError? fileSigningError = e.Result as FileSigningError?;
                    if (fileSigningError != null)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "Soubor " + fileSigningError.Value.FileName + ": " +
                            fileSigningError.Value.SigningErrorMessage, "Chyba podepisování",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                    {
                        string lockOwnerFullname = e.Result as string;
                        if (lockOwnerFullname != null)
                        {
                            System.Windows.Forms.MessageBox.Show(
                                "Uživatel " + lockOwnerFullname + " uzamknul dokument, zkuste to později. ",
                                "Podepisování zastaveno",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        else
                        {
                            throw new Exception("Unknown result.");
                        }
                    }
                    OnSigningErrorOccured(EventArgs.Empty);
                }
                else
                {
                    // Subscribers are notified before the confirmation box. They run even while
                    // the box is still unanswered.
                    OnSigningSuccessfullyCompleted(EventArgs.Empty);
                    System.Windows.Forms.MessageBox.Show("Podepisování dokumentu dokončeno",
                        "Podepisování dokončeno", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }

            private void bwSigning_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                signingProgressForm.Action = (string) e.UserState;
                signingProgressForm.Progress = e.ProgressPercentage;
            }

            /// <summary>
            ///     Vrací true, pokud má být podepisovaný soubor verze po přidání nepodepsané revize, nebo false, pokud má být
            ///     podepisován znovu originální soubor.
            /// </summary>
            private bool DetermineFileVersionToSign(SignatureConfig cfg, string signedFileExtension)
            {
                signedFileExtension = signedFileExtension.ToLowerInvariant();
                return (cfg.PDFSignature.InnerSignature && signedFileExtension == ".pdf") ||
                       (cfg.OOXMLSignatureConfig.InnerSignature &&
                         (signedFileExtension == ".docx" || signedFileExtension == ".xlsx" ||
                          signedFileExtension == ".pptx")) ||
                       (cfg.ZfoSignature.InnerSignature && signedFileExtension.ToLower() == ".zfo") ||
                       (cfg.ZfoSignature.InnerSignature && signedFileExtension == ".fo") ||
                       (cfg.ISDOCSignatureConfig.InnerSignature && signedFileExtension == ".isdocx") ||
                       (cfg.ISDOCSignatureConfig.InnerSignature && signedFileExtension == ".isdoc") ||
                       (cfg.XmlSignatureConfig.InnerSignature && signedFileExtension == ".xml");
            }

            /// <summary>
            /// Runs on a worker thread. The lock call returns null when this user obtained the
            /// lock, otherwise the full name of the current holder, who is then reported via
            /// e.Result.
            /// </summary>
            private void bwSigning_DoWork(object sender, DoWorkEventArgs e)
            {
                string lockOwnerFullname = DBOperations.SetLockOfAuditFileIfPossible(uniqueID, userGuid, true);
                if (lockOwnerFullname == null)
                {
                    // Both certificate forms are looked up by the same thumbprint in the Windows
                    // store, because the signing class needs the SecureBlackbox and the .NET
                    // variant together.
                    SignatureConfig signatureConfig = SMainForm._Instance._ConfigUser.Config.Signature;

                    SBX509.TElX509Certificate minimumApiCert = CertUtils.GetTElX509StoreCertificate(
                    CertSource.Microsoft,
                    signatureConfig.SignerCertificate.CurrentCertThumbprint);
                    X509Certificate2 dotNetCert = CertUtils.GetX509StoreCertificate(
                        CertSource.Microsoft,
                        signatureConfig.SignerCertificate.CurrentCertThumbprint);
                    bool hasError = false;
                    try
                    {
                        // Progress 0 only shows the file name; no further percentages are
                        // reported.
                        bwSigning.ReportProgress(0, Name + Extension);

                        
                        FileToSignAndTimestamp fileToSign = new FileToSignAndTimestamp(
                            new FileToSignAndTimestamp.FileWithContent<byte[]>(
                                DetermineFileVersionToSign(signatureConfig, Extension)
                                    ? GetCurrentContent()
                                    : GetOriginalContent(), Name, Extension, true),
                            minimumApiCert, dotNetCert,
                            signatureConfig.CommonSignatureConfig,
                            signatureConfig.FilePathsConfig,
                            signatureConfig.XmlSignatureConfig,
                            signatureConfig.OOXMLSignatureConfig,
                            signatureConfig.ZfoSignature,
                            signatureConfig.ISDOCSignatureConfig,
                            signatureConfig.FileSignature,
                            signatureConfig.PDFSignature,
                            signatureConfig.Timestamp,
                            SMainForm._Instance._ConfigUser.Config.FileExtensions);
                        // Exceptions thrown by the signer are ignored here. Success or failure is
                        // judged solely from SigningResult afterwards.
                        try
                        {
                            fileToSign.SignAndTimestamp(DateTime.UtcNow, null,
                                annotationInfo:
                                    (e.Argument != null
                                        ? new FileToSignAndTimestamp.PDFAnnotationInfo
                                        {
                                            Author =
                                                SMainForm._Instance._LoggedUser.FullName,
                                            Text = ((string) e.Argument)
                                        }
                                        : (FileToSignAndTimestamp.PDFAnnotationInfo?) null));
                        }
                        catch (FileToSignAndTimestampException)
                        {
                        }

                        if (fileToSign.SigningResult == FileToSignAndTimestamp.SigningResultEnum.Ok)
                        {
                            FileToSignAndTimestamp.FileWithContent<byte[]> signedFWC = fileToSign.SignedFileWithContent;
                            // A signing run may produce only detached files, in which case the
                            // stored content is left unchanged.
                            if (signedFWC.Content != null)
                            {
                                SetCurrentContent(signedFWC.Content);
                            }
                            FileToSignAndTimestamp.FileWithContent<byte[]>[] generatedFWC =
                                fileToSign.GeneratedExternalFiles;
                            if (generatedFWC != null)
                            {
                                AddDetachedFiles(generatedFWC);
                            }
                        }
                        else
                        {
                            hasError = true;
                            e.Result = new FileSigningError
                            {
                                FileName = Name + Extension,
                                SigningError = fileToSign.SigningResult,
                                SigningErrorMessage = fileToSign.SigningResultMsg
                            };
                        }

                        fileToSign.Dispose();

                        // The signing time is written only after content and detached files are
                        // saved, so a recorded time always has its results stored. The time is UTC
                        // and is taken after signing, not the one passed to the signer.
                        if (!hasError)
                        {
                            signingTime = DateTime.UtcNow;
                            DBOperations.UpdateAuditFileSigningTime(uniqueID, userGuid,
                                signingTime.Value, (string)e.Argument);
                        }
                    }
                    finally
                    {
                        // Always released, even when signing or a database write throws, so the
                        // file never stays locked by this user.
                        DBOperations.SetLockOfAuditFileIfPossible(uniqueID, userGuid, false); //odemknout
                    }
                    return;
                }
                e.Result = lockOwnerFullname;
            }

            #endregion
        }
    }

    /// <summary>
    /// Round as seen by its creator: all assignees and their per-file state. FilesCount comes from
    /// the database, not from the user lists.
    /// </summary>
    public class CreatedAudit : Audit
    {
        private int filesCount;
        private AuditUser[] auditUsers;

        public CreatedAudit(Guid creatorGuid, string creatorFullName, int uniqueID, string title,
            AuditUser[] auditUsers, int filesCount, DateTime creationDate) :
                base(uniqueID, title, creationDate, creatorGuid, creatorFullName)
        {
            this.auditUsers = auditUsers;
            this.filesCount = filesCount;
        }

        public AuditUser[] AuditUsers
        {
            get { return auditUsers; }
        }

        /// <summary>
        /// True for a round with no users, since Any over an empty array is false.
        /// </summary>
        public bool AllUsersSignedAllFiles
        {
            get { return !auditUsers.Any(au => !au.AllFilesSigned); }
        }

        /// <summary>
        /// Null when there are no users or nobody has signed anything yet.
        /// </summary>
        public DateTime? LastSigningDate
        {
            get { return auditUsers.Max(au => au.LastSigningDate); }
        }

        public int FilesCount
        {
            get { return filesCount; }
        }

        public bool IsSigned
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Round as seen by one assignee. Its files carry that assignee's GUID, so signing from here
    /// writes under the assignee.
    /// </summary>
    public class AssignedAudit : Audit
    {
        private AuditFile[] auditFiles;
        private Guid assigneeGuid;

        public AssignedAudit(Guid creatorGuid, string creatorFullName, int uniqueID, string title,
            AuditFile[] auditFiles, Guid assigneeGuid, DateTime creationDate) :
                base(uniqueID, title, creationDate, creatorGuid, creatorFullName)
        {
            this.auditFiles = auditFiles;
            this.assigneeGuid = assigneeGuid;
        }

        public AuditFile[] AuditFiles
        {
            get { return auditFiles; }
        }

        public bool AllFilesSigned
        {
            get { return !auditFiles.Any(af => !af.SigningTime.HasValue); }
        }

        public Guid AssigneeGuid
        {
            get { return assigneeGuid; }
        }
    }

    public static class AuditsOperations
    {
        /// <summary>
        /// Every call goes straight to DBOperations. This class only adapts DB rows into Audit
        /// objects and normalizes arguments.
        /// </summary>
        public static void AddAudit(Guid creatorGuid, string title, string[] filesPaths, IEnumerable<Guid> users,
            DateTime creationDate)
        {
            DBOperations.AddAudit(creatorGuid, title, filesPaths, users, creationDate);
        }

        public static void UpdateAuditUsers(int auditID, IEnumerable<Guid> usersGuids)
        {
            // SortedSet drops duplicate GUIDs and passes them in ascending order.
            DBOperations.UpdateAuditUsers(auditID, new SortedSet<Guid>(usersGuids));
        }

        public static void AddAuditFiles(int auditID, IEnumerable<string> newFilesPaths)
        {
            DBOperations.AddAuditFiles(auditID, newFilesPaths);
        }

        public static void RemoveAuditFile(int auditFileID)
        {
            DBOperations.RemoveAuditFile(auditFileID);
        }

        public static void RemoveAudit(int auditID)
        {
            DBOperations.RemoveAudit(auditID);
        }

        public static IEnumerable<CreatedAudit> GetAuditsCreatedByUser(Guid? creatorGuid)
        {
            IEnumerable<DBOperations.AuditOfCreator> auditsFromDB = DBOperations.SelectAuditsCreatedByUser(creatorGuid);
            IList<CreatedAudit> audits = new List<CreatedAudit>(auditsFromDB.Count());
            foreach (DBOperations.AuditOfCreator auditFromDb in auditsFromDB)
            {
                audits.Add(CreateAudit(auditFromDb));
            }
            return audits;
        }

        public static IEnumerable<AssignedAudit> GetAuditsAssignedToUser(Guid assigneeGuid)
        {
            IEnumerable<DBOperations.AssignedAudit> auditsFromDB = DBOperations.SelectAuditsAssignedToUser(assigneeGuid);
            IList<AssignedAudit> audits = new List<AssignedAudit>(auditsFromDB.Count());
            foreach (DBOperations.AssignedAudit auditFromDb in auditsFromDB)
            {
                audits.Add(CreateAudit(auditFromDb, assigneeGuid));
            }
            return audits;
        }

        /// <summary>
        /// The user map is built from the first file only, and later files look their users up by
        /// GUID. Every file must therefore list the same users as the first, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private static CreatedAudit CreateAudit(DBOperations.AuditOfCreator auditFromDb)
        {
            Dictionary<Guid, Audit.AuditUser> auditUsersMap = null;

            bool firstUpdate = true;
            foreach (DBOperations.AuditFileWithUsersDetail auditFileFromDb in auditFromDb.AuditFileDetails)
            {
                if (firstUpdate)
                {
                    auditUsersMap = new Dictionary<Guid, Audit.AuditUser>(auditFileFromDb.Users.Count());
                }
                foreach (DBOperations.AuditUserDetail auditUserFromDb in auditFileFromDb.Users)
                {
                    Guid userGuid = new Guid(auditUserFromDb.User.UserGuid);
                    Audit.AuditUser auditUser;
                    if (firstUpdate)
                    {
                        auditUser = new Audit.AuditUser(auditUserFromDb.User.FullName, auditUserFromDb.User.Email);
                        auditUsersMap.Add(userGuid, auditUser);
                    }
                    else
                    {
                        auditUser = auditUsersMap[userGuid];
                    }
                    // Guid.Empty as user: these file objects serve the creator's overview and
                    // carry no user for signing or detached-file writes.
                    auditUser.AddAuditFile(new Audit.AuditFile(auditFileFromDb.FileID, Guid.Empty, auditFileFromDb.FileName,
                        auditFileFromDb.FileExtension, auditFileFromDb.MIMEType,
                        auditUserFromDb.SigningTime, auditUserFromDb.SigningNote));
                }
                firstUpdate = false;
            }
            // A round with no files ends up with no users here, never a null array.
            if (auditUsersMap == null)
            {
                auditUsersMap = new Dictionary<Guid, Audit.AuditUser>(0);
            }
            return new CreatedAudit(auditFromDb.CreatorGuid, auditFromDb.CreatorFullName, auditFromDb.Audit.ID,
                auditFromDb.Audit.Title, auditUsersMap.Values.ToArray(), auditFromDb.FilesCount,
                auditFromDb.Audit.CreationDate);
        }

        private static AssignedAudit CreateAudit(DBOperations.AssignedAudit auditFromDb, Guid assigneeGuid)
        {
            IList<Audit.AuditFile> auditFiles = new List<Audit.AuditFile>(auditFromDb.AuditFiles.Count());
            foreach (DBOperations.AuditFileDetail auditFileFromDb in auditFromDb.AuditFiles)
            {
                auditFiles.Add(CreateAuditFile(auditFileFromDb, assigneeGuid));
            }

            return new AssignedAudit(new Guid(auditFromDb.Audit.UserGuid), auditFromDb.CreatorFullName,
                auditFromDb.Audit.ID, auditFromDb.Audit.Title,
                auditFiles.ToArray(), assigneeGuid, auditFromDb.Audit.CreationDate);
        }

        /// <summary>
        /// The MIME type is left empty because AuditFileDetail supplies none.
        /// </summary>
        public static Audit.AuditFile CreateAuditFile(DBOperations.AuditFileDetail auditFileFromDb, Guid userGuid)
        {
            return new Audit.AuditFile(auditFileFromDb.FileID, userGuid, auditFileFromDb.FileName,
                auditFileFromDb.FileExtension, string.Empty,
                auditFileFromDb.SigningTime, auditFileFromDb.SigningNote);
        }

        public static IEnumerable<Guid> GetAuditUsersGuids(int auditID)
        {
            return DBOperations.SelectAuditUsersGuids(auditID);
        }

        public static IEnumerable<Guid> GetAuditNotAllSignedUsersGuids(int auditID)
        {
            return DBOperations.SelectAuditNotAllSignedUsersGuids(auditID);
        }
    }
}
