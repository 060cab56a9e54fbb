using System.IO;
using Crypto2 = AutorizovanaKonverze.Global.Utils.Crypto2;

namespace SecurePackLibrary.Verification
{
    /// <summary>
    /// A file taking part in verification. It is either a plain path on disk, or a stored encrypted
    /// copy named by cipherFileName inside CipherDirectoryPath.
    /// </summary>
    public class SavedFile
    {
        /// <summary>
        /// Static and shared by every instance. It must be set before any stored file is read.
        /// </summary>
        private static string cipherDirectoryPath;
        public static string CipherDirectoryPath { set { cipherDirectoryPath = value; } }
        
        protected string cipherFileName;
        protected string filePathAndName;
        protected string fileName;

        public SavedFile(string filePathAndName)
        {
            this.filePathAndName = filePathAndName;
            fileName = Path.GetFileName(filePathAndName);
        }

        public SavedFile(string cipherFileName, string fileName)
        {
            this.cipherFileName = cipherFileName;
            this.fileName = fileName;
        }

        public string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// For a stored file, a new random temporary copy is decrypted on each call. The last
        /// argument tells the TempFileStream that the file is a temporary copy.
        /// </summary>
        public FileStream GetFileStream()
        {
            var tempFilePath = GetFilePath(true);
            try
            {
                return new TempFileStream(tempFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, cipherFileName != null);                   
            }
            catch (IOException e)
            {
                throw new FileVerificationException("Chyba při čtení souboru " + tempFilePath + ".", e);
            }
        }

        public string GetFilePath()
        {
            return GetFilePath(false);
        }

        /// <summary>
        /// A plain file returns its own path with no copy. A stored file is decrypted to a new
        /// temporary path each call. With false, the temporary file keeps the original file name,
        /// made unique within the temp folder.
        /// </summary>
        public string GetFilePath(bool useRandomTempFileName)
        {
            string tempFilePath = null;
            if (cipherFileName != null)
            {
                //ulozit do souboru
                try
                {
                    using (FileStream cipherStream = new FileStream(Path.Combine(
                        cipherDirectoryPath, cipherFileName), FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            tempFilePath = useRandomTempFileName ? Path.GetTempFileName()
                                : Utils.GetNotExistedFilePath(fileName, Path.GetTempPath());
                            using (FileStream writeStream = new FileStream(
                                    tempFilePath, FileMode.Create, FileAccess.Write))
                            {
                                Crypto2.DecryptAndWriteToStreamOneOff(cipherStream, writeStream);
                            }
                        }
                        catch (IOException e)
                        {
                            // The message depends on whether the temporary path was created before
                            // the failure.
                            throw new FileVerificationException(
                                string.IsNullOrEmpty(tempFilePath) ? 
                                    "Chyba při vytváření dočasného souboru."
                                    : "Chyba při práci s dočasným souborem " + tempFilePath + ".", e);
                        }
                    }
                }
                catch (IOException e)
                {
                    throw new FileVerificationException("Chyba při práci se souborem v úložišti " + 
                        Path.Combine(cipherDirectoryPath, cipherFileName) + ".", e);
                }
            }
            else
            {
                return filePathAndName;
            }
            return tempFilePath;

        }
    }
}
