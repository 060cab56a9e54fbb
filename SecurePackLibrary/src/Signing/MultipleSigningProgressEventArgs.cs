namespace SecurePackLibrary.Signing
{
    public class MultipleSigningProgressEventArgs : MultipleActionProgressEventArgs
    {
        public MultipleSigningProgressEventArgs(string filePath, int fileCount, int fileIndex) : base(filePath, fileCount, fileIndex) { }
    }

    /// <summary>
    /// Carries the outcome of one file. The index and count follow the progress event that came
    /// before it.
    /// </summary>
    public class MultipleSigningFileResultEventArgs : MultipleActionProgressEventArgs
    {
        public MultipleSigningFileResultEventArgs(string filePath, int fileCount, int fileIndex, FileToSignAndTimestamp.SigningResultEnum signingResult, string signingResultMsg)
            : base(filePath, fileCount, fileIndex)
        {
            this.signingResult = signingResult;
            this.signingResultMsg = signingResultMsg;
        }

        protected FileToSignAndTimestamp.SigningResultEnum signingResult;
        public FileToSignAndTimestamp.SigningResultEnum SigningResult { get { return signingResult; } }

        protected string signingResultMsg;
        public string SigningResultMsg { get { return signingResultMsg; } }
    }
}
