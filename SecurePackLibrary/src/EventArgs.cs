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
    /// Progress of a batch: the file now processed and the share of the batch done.
    /// </summary>
    public class MultipleActionProgressEventArgs : EventArgs
    {
        public MultipleActionProgressEventArgs(string filePath, int fileCount, int fileIndex)
        {
            FilePath = filePath;
            Percent = fileCount == 0 ? 100 : fileIndex * 100 / fileCount;
        }

        public string FilePath { get; private set; }

        /// <summary>
        /// Share of the batch done before this file, 0 to 100.
        /// </summary>
        public int Percent { get; private set; }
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
