/*
 * Opens a FileStream that can delete its own file when disposed, which lets temporary files be
 * cleaned up by disposing the stream.
 */
using System;
using System.IO;

namespace SecurePackLibrary
{
    public class TempFileStream : FileStream
    {
        protected bool isTempFile;
        protected String filePath;

        public TempFileStream(string filePath, FileMode fileMode, FileAccess fileAccess, bool isTempFile) : base(filePath, fileMode,fileAccess)
        {
            this.isTempFile = isTempFile;
            this.filePath = filePath;
        }

        public TempFileStream(string filePath, FileMode fileMode, FileAccess fileAccess, FileShare fileShare, bool isTempFile)
            : base(filePath, fileMode, fileAccess, fileShare)
        {
            this.isTempFile = isTempFile;
            this.filePath = filePath;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            
            // The delete runs after base.Dispose has closed the handle, so the stream itself no
            // longer holds the file open.
            if (isTempFile)
            {
                File.Delete(filePath);
            }
        }
    }
}
