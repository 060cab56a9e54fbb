using System.Collections.Generic;

namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Carries the results of one verification pass to event handlers.
    /// </summary>
    public class FileVerificationEventArgs
    {
        public List<FileVerificationResult> VerificationResults;
    }
}
