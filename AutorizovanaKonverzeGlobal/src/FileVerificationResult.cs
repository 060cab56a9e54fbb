using System;
using System.Collections.Generic;

namespace AutorizovanaKonverze.Global
{
    public class FileVerificationResult
    {
        public string guid;
        public string FullFilePath;
        public DateTime? verificationTime;
        /// <summary>
        /// The signature list always starts empty, so callers can add without a null check.
        /// </summary>
        public FileVerificationResult()
        {
            signatureInfos = new List<SignatureInfoForAK>();
        }
        public List<SignatureInfoForAK> signatureInfos;
    }
}
