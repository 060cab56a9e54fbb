using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SecurePackLibrary.Verification;

namespace SecurePackLibrary.Verification
{
    /// <summary>
    /// Verifies a batch of files. It pairs detached signature files with their documents, lets the
    /// user pair any leftovers through an event, and collects whatever stays unpaired.
    /// </summary>
    public class MultipleVerification
    {
        private List<GeneralVerification> unpairedDetachedVerifications;
        private List<FileVerification> unpairedFilesVerifications;

        private List<FileVerification> filesVerifications;
        private List<SavedFile> unpairedFiles;

        protected string userGuid;
        protected string userLogin;
        protected DateTime verificationTime;
        protected string description;
        protected SecurePack.TimeType timeType;
        protected SecurePack.TimeConfig timeSettings;

        private string verificationErrors;

        /// <summary>
        /// genVerificationIndexes holds positions in DetachedVerifications. An event handler fills
        /// it to pair that file by hand.
        /// </summary>
        public struct FileGeneralVerificationPairs
        {
            public FileVerification fileVerification;
            public List<int> genVerificationIndexes;
            public FileGeneralVerificationPairs(FileVerification fileVerification)
            {
                this.fileVerification = fileVerification;
                this.genVerificationIndexes = new List<int>(1);
            }
        }

        public class MultipleVerificationPairingEventArgs : EventArgs
        {
            private FileGeneralVerificationPairs[] fileGeneralVerificationPairs;
            private GeneralVerification[] detachedVerifications;

            public MultipleVerificationPairingEventArgs(FileVerification[] files, GeneralVerification[] detachedVerifications)
            {
                this.detachedVerifications = detachedVerifications;
                fileGeneralVerificationPairs = new FileGeneralVerificationPairs[files.Length];
                int fi = 0;
                foreach (FileVerification file in files)
                {
                    fileGeneralVerificationPairs[fi] = new FileGeneralVerificationPairs(files[fi]);
                    fi++;
                }
            }

            public FileGeneralVerificationPairs[] FileGeneralVerificationPairs
            {
                get { return fileGeneralVerificationPairs; }
            }

            public GeneralVerification[] DetachedVerifications
            {
                get { return detachedVerifications; }
            }
        }

        public delegate void MultipleVerificationPairingEventHandler(object sender, MultipleVerificationPairingEventArgs e);

        public event MultipleVerificationPairingEventHandler UnpairedFilesAppeared;

        protected void EventUnpairedFilesAppeared(MultipleVerificationPairingEventArgs e)
        {
            if (UnpairedFilesAppeared != null)
                UnpairedFilesAppeared(this, e);
        }

        public class MultipleVerificationProgressEventArgs : MultipleActionProgressEventArgs
        {
            public MultipleVerificationProgressEventArgs
                (string filePath, int fileCount, int fileIndex)
                : base(filePath, fileCount, fileIndex)
            {
            }
        }

        public delegate void MultipleVerificationProgressEventHandler(object sender, MultipleVerificationProgressEventArgs e);

        public event MultipleVerificationProgressEventHandler ProgressChanged;

        protected void EventProgressChanged(MultipleVerificationProgressEventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, e);
        }

        public delegate void BooleanQuestionEventHandler(object sender, BooleanQuestionEventArgs e);

        public event BooleanQuestionEventHandler NTPTimeNotAvailable;

        protected void EventNTPTimeNotAvailable(BooleanQuestionEventArgs e)
        {
            if (NTPTimeNotAvailable != null)
                NTPTimeNotAvailable(this, e);
        }

        /// <summary>
        /// Starts verificationErrors empty so later messages can be appended without a null check.
        /// </summary>
        protected MultipleVerification(string userGuid, string userLogin, string description, 
            SecurePack.TimeConfig timeSettings)
        {
            this.userGuid = userGuid;
            this.userLogin = userLogin;
            this.description = description;
            this.timeSettings = timeSettings;
            verificationErrors = string.Empty;
        }

        public MultipleVerification(string userGuid, string userLogin, string description, DateTime verificationTime, 
            SecurePack.TimeType timeType, SecurePack.TimeConfig timeSettings, 
            List<FileVerification> filesVerifications, List<SavedFile> unpairedFiles) : 
            this(userGuid, userLogin, description, timeSettings)
        {
            this.timeType = timeType;
            this.verificationTime = verificationTime;
            this.filesVerifications = filesVerifications;
            this.unpairedFiles = unpairedFiles;
        }

        /// <summary>
        /// Sorts the input paths. A .p7s file or a known extension is first tried as a detached
        /// signature, and if it does not parse as one, it is verified as an ordinary file instead.
        /// </summary>
        public MultipleVerification(string userGuid, string userLogin, string description, string[] filePaths,
            SecurePack.TimeConfig timeSettings, SecurePack.FileExtensionsConfig fileExtensions) : 
            this(userGuid, userLogin, description, timeSettings)
        {
            unpairedDetachedVerifications = new List<GeneralVerification>();
            filesVerifications = new List<FileVerification>();
            unpairedFilesVerifications = new List<FileVerification>();
            foreach (string filePath in filePaths)
            {
                string extenstion = Path.GetExtension(filePath).ToLower();
                bool isCustomExtension = SecurePack.FileExtensionsConfig
                    .PredefinedFilesExtensions.Select(fe => fe.FileExtension).Contains(extenstion) ||
                    (fileExtensions.CustomFilesExtensions != null &&
                    fileExtensions.CustomFilesExtensions.Where(fe => fe.IsActive).Select(fe => fe.FileExtension).Contains(extenstion));

                if (extenstion == ".p7s" || isCustomExtension)
                {
                    GeneralVerification generalVerification = GeneralVerification.CreateDetachedInstance(filePath);
                    if (generalVerification != null)
                    {
                        unpairedDetachedVerifications.Add(generalVerification);
                        continue;
                    }
                }
                filesVerifications.Add(new FileVerification(filePath, fileExtensions));
            }
        }

        /// <summary>
        /// Returns false only when NTP time is unavailable and the user declines to continue with
        /// the local clock. The chosen time is set as the global "now" for certificate validation
        /// before any file is checked.
        /// </summary>
        public bool Verify(SBX509.TElX509Certificate[] customCACerts)
        {
            timeType = timeSettings.TimeType;
            bool timeOk = false;
            switch (timeType)
            {
                case SecurePack.TimeType.LocalMachine:
                    verificationTime = DateTime.Now.ToUniversalTime();
                    timeOk = true;
                    break;
                case SecurePack.TimeType.NTP:
                default:
                    timeOk = NTPClient.GetDateTimeUTC(out verificationTime, timeSettings.NTPserverHostAddr);
                    // Records the local clock as the time source when NTP fails, even if the user
                    // then cancels.
                    timeType = timeOk ? SecurePack.TimeType.NTP : SecurePack.TimeType.LocalMachine;
                    if (!timeOk)
                    {
                        BooleanQuestionEventArgs e = new BooleanQuestionEventArgs();
                        EventNTPTimeNotAvailable(e);
                        if (!e.Answer)
                            return false;
                    }
                    break;
            }
            CertValidation.DateTimeNow = verificationTime;
            CertValidation.ClearQuaifiedRootCertStorage();
            CertValidation.CustomRootCerts = customCACerts;
            // Runs two passes. The first pass only pairs files with detached signatures. The
            // second pass allows the remaining pairing, verifies each file, and drops files that
            // have no signature at all. Progress counts both passes, so the total is twice the
            // number of files.
            for (int i = 0; i < 2; i++)
            {
                for (int fi = 0; fi < filesVerifications.Count; fi++)
                {
                    EventProgressChanged(new MultipleVerificationProgressEventArgs(
                        filesVerifications[fi].FileName, filesVerifications.Count * 2, fi + i*filesVerifications.Count));
                    filesVerifications[fi].VerifyDetached(unpairedDetachedVerifications, i>0);
                    if (i > 0)
                    {
                        bool founded = false;
                        bool exception = false;
                        try
                        {
                            founded = filesVerifications[fi].Verify();
                        }
                        catch (FileVerificationException e)
                        {
                            exception = true;
                            verificationErrors += e.Message;
                        }
                        // A file with no signature is removed from the verified list, and the
                        // index steps back so the next file is not skipped. A file whose
                        // verification threw is not listed as unpaired either; it is reported only
                        // through VerificationErrors.
                        if (!founded && filesVerifications[fi].GeneralVerifications.Count == 0)
                        {
                                if (!exception)
                                    unpairedFilesVerifications.Add(filesVerifications[fi]);
                                filesVerifications.RemoveAt(fi--);
                        }
                    }
                }
            }
            if (unpairedDetachedVerifications.Count > 0)
            {
                // Asks for manual pairing only when both leftover signatures and candidate files
                // exist. The array holds paired files first and unpaired files after them, and the
                // event indexes refer to this order.
                if (filesVerifications.Count > 0 || unpairedFilesVerifications.Count > 0)
                {
                    FileVerification[] files = new FileVerification[filesVerifications.Count + unpairedFilesVerifications.Count];
                    for (int filesI = 0; filesI < filesVerifications.Count; filesI++)
                    {
                        files[filesI] = filesVerifications[filesI];
                    }
                    for (int filesI = 0; filesI < unpairedFilesVerifications.Count; filesI++)
                    {
                        files[filesI + filesVerifications.Count] = unpairedFilesVerifications[filesI];
                    }

                    MultipleVerificationPairingEventArgs multipleVerificationPairingEventArgs =
                        new MultipleVerificationPairingEventArgs(files, unpairedDetachedVerifications.ToArray());
                    EventUnpairedFilesAppeared(multipleVerificationPairingEventArgs);
                    foreach (FileGeneralVerificationPairs p in multipleVerificationPairingEventArgs.FileGeneralVerificationPairs)
                    {
                        if (p.genVerificationIndexes.Count > 0)
                        {
                            //aktualizace nově přiřazené položky
                            for (int i = 0; i < p.genVerificationIndexes.Count; i++)
                            {
                                p.fileVerification.GeneralVerifications.Add(unpairedDetachedVerifications[p.genVerificationIndexes[i]]);
                                unpairedDetachedVerifications[p.genVerificationIndexes[i]].SetInvalidDigest();
                                // The used slot is set to null instead of removed, so the indexes
                                // the handler gave for other files stay valid. Null slots are
                                // skipped when unpaired files are collected.
                                unpairedDetachedVerifications[p.genVerificationIndexes[i]] = null;
                            }
                            int unpairedFileVerificationIndex;
                            if ((unpairedFileVerificationIndex = unpairedFilesVerifications.IndexOf(
                                p.fileVerification)) > -1)
                            {
                                unpairedFilesVerifications.RemoveAt(unpairedFileVerificationIndex);
                                filesVerifications.Add(p.fileVerification);
                            }
                        }
                    }
                }
            }
            unpairedFiles = new List<SavedFile>(unpairedFilesVerifications.Count + unpairedDetachedVerifications.Count);
            foreach (SavedFile uf in unpairedFilesVerifications)
            {
                unpairedFiles.Add(uf);
            }
            foreach (SavedFile uv in unpairedDetachedVerifications)
            {
                if (uv != null)
                    unpairedFiles.Add(uv);
            }
            // The working lists are released after this point; only filesVerifications and
            // unpairedFiles remain meaningful.
            unpairedDetachedVerifications = null;
            unpairedFilesVerifications = null;
            foreach (FileVerification fv in filesVerifications)
            {
                foreach (GeneralVerification gv in fv.GeneralVerifications)
                {
                    gv.AdditionallySetProperties();
                }
            }
            return true;
        }

        public string UserGuid
        {
            get { return userGuid; }
        }

        public string UserLogin
        {
            get { return userLogin; }
        }

        public DateTime VerificationTime
        {
            get { return verificationTime; }
        }

        public DateTime VerificationLocalTime
        {
            get { return verificationTime.ToLocalTime(); }
        }

        public string Description
        {
            get { return description; }
        }

        public SecurePack.TimeType TimeType
        {
            get { return timeType; }
        }

        public List<FileVerification> FilesVerifications
        {
            get { return filesVerifications; }
        }

        public List<SavedFile> UnpairedFiles
        {
            get { return unpairedFiles; }
        }

        public string VerificationErrors
        {
            get
            {
                return verificationErrors;
            }
        }
    }
}
