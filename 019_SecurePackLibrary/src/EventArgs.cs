using System;

namespace SecurePackLibrary
{
    /// <summary>
    /// A yes/no question put to the caller through an event; the answer stays false unless a
    /// handler says yes.
    /// </summary>
    public class BooleanQuestionEventArgs : EventArgs
    {
        public bool Answer { get; set; }
    }

    /// <summary>
    /// Progress of a batch: the file now processed, its zero-based index and the count.
    /// </summary>
    public class MultipleActionProgressEventArgs : EventArgs
    {
        public MultipleActionProgressEventArgs(string filePath, int fileCount, int fileIndex)
        {
            FilePath = filePath;
            FileCount = fileCount;
            FileIndex = fileIndex;
        }

        public string FilePath { get; private set; }
        public int FileCount { get; private set; }
        public int FileIndex { get; private set; }

        /// <summary>
        /// Share of the batch done before this file, 0 to 100.
        /// </summary>
        public int Percent
        {
            get { return FileCount == 0 ? 100 : FileIndex * 100 / FileCount; }
        }
    }

    public class EncapsulatingExceptionEventArgs : EventArgs
    {
        public EncapsulatingExceptionEventArgs(EncapsulatingException ex)
        {
            Ex = ex;
        }

        public EncapsulatingException Ex { get; private set; }
    }
}
