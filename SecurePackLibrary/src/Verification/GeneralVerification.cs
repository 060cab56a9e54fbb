using SBX509;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Schema;
using SecurePackLibrary.Verification;

namespace SecurePackLibrary.Verification
{
    /// <summary>
    /// Base for one signature or timestamp check on a file. A subclass either reads a detached
    /// signature from a path or is restored from stored results, where the file lives encrypted
    /// under a cipher name.
    /// </summary>
    public abstract class GeneralVerification : SavedFile
    {
        protected bool detached;
        protected VerificationResultEnum verificationResult;
        protected DateTime? nextVerificationTime;
        protected bool isIntegrity;
        protected List<CertValidation> signingCertValidations;

        /// <summary>
        /// MaxValue until a verified creation time is set, so certificates are validated at the
        /// latest possible moment unless a subclass supplies a trusted time.
        /// </summary>
        protected DateTime verifiedCreationTime = DateTime.MaxValue;

        public enum VerificationResultEnum
        {
            Ok = 0,
            NotAllCertificatesAreValid = 1,
            XMLDoesNotContainSigningCert = 2,
            XMLSomePartInvalid = 3,
            /// <summary>
            /// Values from 8193 up are kept as they stand and are not renumbered, because
            /// VerificationResultMsg maps each one to its message.
            /// </summary>
            NoEncryptedData = 8193,
            NoCertificate = 8194,
            KeyDecryptionFailed = 8195,
            BufferTooSmall = 8196,
            ContentDecryptionFailed = 8197,
            InvalidFormat = 8198,
            NoRecipients = 8199,
            UnsupportedAlgorithm = 8200,
            InvalidKeyLength = 8202,
            NoSignedData = 8203,
            InvalidSignature = 8204,
            InvalidDigest = 8205,
            InternalError = 8207,
            InvalidMac = 8208,
            UnsupportedSignatureType = 8209,
            InvalidCountersignature = 8210,
            DigestNotFound = 8211,
            UnsupportedDigestAlgorithm = 8212,
            VerificationFailed = 8214,
            DigestCalculationFailed = 8215,
            MacCalculationFailed = 8216,
            TSPClientNotFound = 8217,
            BadTimestamp = 8218,
            KeyOpFailedRSA = 8219,
            KeyOpFailedDSA = 8220,
            KeyOpFailedRSAPPS = 8221
        }

        public class FileContentRequestEventArgs : EventArgs
        {
            private FileStream fileStream = null;

            public FileStream FileStream
            {
                get { return fileStream; }
                set { fileStream = value; }
            }

        }

        protected abstract void CertRequestHandler(object sender, EventArgs e);

        public delegate void FileContentRequestEventHandler(object sender, FileContentRequestEventArgs e);

        public event FileContentRequestEventHandler FileContentRequest;

        protected void EventFileContentRequest(FileContentRequestEventArgs e)
        {
            if (FileContentRequest != null)
                FileContentRequest(this, e);
        }

        public event EventHandler CertRequest;

        protected void EventCertRequest(object sender, EventArgs e)
        {
            if (CertRequest != null)
                CertRequest(sender, e);
        }

        public abstract bool VerifyDetached(Stream streamToVerify, out bool isCorrupted);

        public abstract void Verify();

        public abstract void AdditionallySetProperties();

        public abstract void AdditionallySetCerts();

        /// <summary>
        /// Rebuilds a verification from saved results. Every stored certificate validation is
        /// hooked to CertRequestHandler here, so signingCertValidations must not be null, and each
        /// certificate object can be supplied later on request.
        /// </summary>
        protected GeneralVerification(bool isIntegrity, string cipherFileName, 
            string fileName, DateTime verifiedCreationTime, bool detached, VerificationResultEnum verificationResult, 
            DateTime? nextVerificationTime, List<CertValidation> signingCertValidations) : 
            base(cipherFileName, fileName)
        {
            this.isIntegrity = isIntegrity;
            this.verifiedCreationTime = verifiedCreationTime;
            this.detached = detached;
            this.verificationResult = verificationResult;
            this.nextVerificationTime = nextVerificationTime;
            this.signingCertValidations = signingCertValidations;
            foreach (CertValidation certVal in signingCertValidations)
            {
                certVal.CertRequest += new EventHandler(CertRequestHandler);
            }
        }

        /// <summary>
        /// Tries the timestamp reader first and the signature reader second. Each one parses the
        /// file in its constructor, and the first that finds a detached signature wins. Returns
        /// null when neither does, and the caller then treats the path as an ordinary file.
        /// </summary>
        public static GeneralVerification CreateDetachedInstance(string filePath)
        {
            GeneralVerification verification;
            verification = new TmsVerification(filePath);
            if (verification.detached)
                return verification;
            verification = new SigVerification(filePath);
            if (verification.detached)
                return verification;
            return null;
        }

        protected GeneralVerification(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Used when a detached signature is paired with a file by hand. The digest was never
        /// matched against that file, so the result is forced to InvalidDigest.
        /// </summary>
        public void SetInvalidDigest()
        {
            verificationResult = VerificationResultEnum.InvalidDigest;
        }

        public VerificationResultEnum VerificationResult
        {
            get
            {
                return verificationResult;
            }
        }

        public bool Detached
        {
            get
            {
                return detached;
            }
        }

        /// <summary>
        /// Codes that are not listed, including any later additions to the enum, fall through to a
        /// generic unknown-error message.
        /// </summary>
        public string VerificationResultMsg
        {
            get
            {
                switch (verificationResult)
                {
                    case VerificationResultEnum.Ok:
                        return "OK";
                    case VerificationResultEnum.NotAllCertificatesAreValid:
                        return "Některé certifikáty nejsou zcela validní.";
                    case VerificationResultEnum.XMLDoesNotContainSigningCert:
                        return "Dokument XML neobsahuje podepisující certifikát.";
                    case VerificationResultEnum.XMLSomePartInvalid:
                        return "Integrita zachována, ale některé části podpisu jsou nevalidní.";
                    case VerificationResultEnum.NoEncryptedData:
                        return "Zpráva neobsahuje šifrovaná data.";
                    case VerificationResultEnum.NoCertificate:
                        return "Nebyl nalezen podepisující certifikát.";
                    case VerificationResultEnum.KeyDecryptionFailed:
                        return "Nelze dešifrovat klíč. Vysoká možnost, že se zprávou bylo manipulováno.";
                    case VerificationResultEnum.BufferTooSmall:
                        return "Bufer pro výstupní data je malý.";
                    case VerificationResultEnum.ContentDecryptionFailed:
                        return "Nelze dešifrovat obsah. Vysoká možnost, že se zprávou bylo manipulováno.";
                    case VerificationResultEnum.InvalidFormat:
                        return "Verifikovaná zpráva není validní PKCS7 zpráva.";
                    case VerificationResultEnum.NoRecipients:
                        return "Úložiště certifikátů je prázdné nebo obsahuje nevalidní certifikáty.";
                    case VerificationResultEnum.UnsupportedAlgorithm:
                        return "Zpráva obsahuje data šifrovaná nepodporovaným algoritmem.";
                    case VerificationResultEnum.InvalidKeyLength:
                        return "Nesprávná délka klíče.";
                    case VerificationResultEnum.NoSignedData:
                        return "Nebyla nalezena žádná podepsaná data.";
                    case VerificationResultEnum.InvalidSignature:
                        return "Podepsaná zpráva obsahuje nevalidní podpis. Vysoká možnost, že s podpisem bylo manipulováno.";
                    case VerificationResultEnum.InvalidDigest:
                        return "Podepsaná zpráva obsahuje nevalidní otisk zprávy. Vysoká možnost, že s originální zprávou bylo manipulováno.";
                    case VerificationResultEnum.InternalError:
                        return "Vyskytla se vnitřní chyba.";
                    case VerificationResultEnum.InvalidMac:
                        return "Podepsaná zpráva obsahuje nevalidní MAC podpis. Vysoká možnost, že s podpisem bylo manipulováno.";
                    case VerificationResultEnum.UnsupportedSignatureType:
                        return "Podpis zprávy je nepodporovaného typu.";
                    case VerificationResultEnum.InvalidCountersignature:
                        return "Spolupodpis není validní.";
                    case VerificationResultEnum.DigestNotFound:
                        return "Nelze získat otisk zprávy.";
                    case VerificationResultEnum.UnsupportedDigestAlgorithm:
                        return "Otisk zprávy je vytvořen nepodporovaným algoritmem.";
                    case VerificationResultEnum.VerificationFailed:
                        return "Nastala chyba při ověřování zprávy.";
                    case VerificationResultEnum.DigestCalculationFailed:
                        return "Nastala chyba při počítání otisku zprávy.";
                    case VerificationResultEnum.MacCalculationFailed:
                        return "Výpočet MAC podpisu selhal.";
                    case VerificationResultEnum.TSPClientNotFound:
                        return "Neexistuje žádný objekt spojený s TSP klientem.";
                    case VerificationResultEnum.BadTimestamp:
                        return "Časové razítko zprávy není správné.";
                    case VerificationResultEnum.KeyOpFailedRSA:
                        return "Operace s RSA klíčem se nezdařila.";
                    case VerificationResultEnum.KeyOpFailedDSA:
                        return "Operace s DSA klíčem se nezdařila.";
                    case VerificationResultEnum.KeyOpFailedRSAPPS:
                        return "Operace s RSA PPS klíčem se nezdařila.";
                    default:
                        return "Neznámá chyba ověřování";
                }
            }
        }

        public bool IsIntegrity
        {
            get { return isIntegrity; }
        }

        public DateTime? NextVerificationTime
        {
            get
            {
                return nextVerificationTime;
            }
        }

        /// <summary>
        /// Stays null when no next verification time is known.
        /// </summary>
        public DateTime? NextVerificationLocalTime
        {
            get
            {
                if (nextVerificationTime.HasValue)
                    return nextVerificationTime.Value.ToLocalTime();
                return null;
            }
        }

        public List<CertValidation> SigningCertValidations
        {
            get { return signingCertValidations; }
        }

        public DateTime VerifiedCreationTime
        {
            get
            {
                return verifiedCreationTime;
            }
        }

        public DateTime VerifiedCreationLocalTime
        {
            get
            {
                return verifiedCreationTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Restores the certificate objects into validations loaded from storage, matching them by
        /// thumbprint. A thumbprint missing from the storage throws KeyNotFoundException, and two
        /// certificates with the same thumbprint throw on Add.
        /// </summary>
        protected void SetUpSigningCerts(SBCustomCertStorage.TElCustomCertStorage certStorage)
        {
            Dictionary<string, TElX509Certificate> certTable = new Dictionary<string, TElX509Certificate>(certStorage.Count);
            for (int i = 0; i < certStorage.Count; i++)
            {
                TElX509Certificate cert = certStorage.get_Certificates(i);
                certTable.Add(Cert.GetCertThumbprint(cert), cert);
            }
            foreach (CertValidation certVal in signingCertValidations)
            {
                certVal.Cert = certTable[certVal.CertThumbprint];
            }
        }

        /// <summary>
        /// signerCertIDs must be in ascending order, because they are walked with a single cursor
        /// alongside the storage index. For example, IDs {1,3} over a storage of 4 certificates
        /// pick indexes 1 and 3. A null array treats every certificate as a signer.
        /// </summary>
        protected void SetUpSigningCertValidations(SBCustomCertStorage.TElCustomCertStorage certStorage, int[] signerCertIDs)
        {
            int signerCertIDi = 0;
            if (signerCertIDs != null)
                Debug.Assert(signerCertIDs.Length <= certStorage.Count);
            signingCertValidations = new List<CertValidation>(certStorage.Count);
            for (int i = 0; i < certStorage.Count; i++)
            {
                bool signingCert = false;
                if ((signerCertIDs != null && signerCertIDi < signerCertIDs.Length && i == signerCertIDs[signerCertIDi]) || signerCertIDs == null)
                {
                    signingCert = true;
                    CertValidation certVal = null;
                    try
                    {
                        certVal = new CertValidation(certStorage.get_Certificates(i), signingCert);
                        certVal.Validate(verifiedCreationTime);
                        // nextVerificationTime only moves later. A first CRL time is taken while
                        // the value is still null.
                        if (certVal.CRLinfo.HasValue)
                        {
                            if (!nextVerificationTime.HasValue || certVal.CRLinfo.Value.reliableCRLUpdateTime > nextVerificationTime)
                                nextVerificationTime = certVal.CRLinfo.Value.reliableCRLUpdateTime;
                        }
                    }
                    catch (CertValidationException e)
                    {
                        // When validation throws, the exception is reported through its event and
                        // a null, or partly built, validation is still added, so the list stays
                        // aligned with the signer IDs.
                        e.EventExceptionAppeared();
                    }
                    signingCertValidations.Add(certVal);
                    signerCertIDi++;
                }
            }
        }

        /// <summary>
        /// Only downgrades a result that is still Ok, so an earlier, more specific failure code is
        /// kept.
        /// </summary>
        public virtual void SetCertificateValidation()
        {
            if (verificationResult != VerificationResultEnum.Ok)
                return;
            foreach (CertValidation certVal in signingCertValidations)
            {
                if (!certVal.IsOverallValid)
                {
                    verificationResult = VerificationResultEnum.NotAllCertificatesAreValid;
                    break;
                }
            }
        }
    }
}
