using System;
using System.ComponentModel;
using SecurePackLibrary.Verification;

namespace SecurePack.Controls
{
    /// <summary>
    /// How a certificate of the store relates to the signing settings; the order is the order of
    /// the certificate list (the current signing certificate first).
    /// </summary>
    public enum CertSelectionType
    {
        Current,
        Used,
        None
    }

    public enum CertType
    {
        [Description("Běžný")]
        Other,
        [Description("Self-signed")]
        SelfSigned,
        [Description("Kvalifikovaný")]
        Qualified
    }

    /// <summary>
    /// One row of the certificate store overview. Trust, type, specification and revocation are
    /// texts, filled in by the background validation through the Set methods.
    /// </summary>
    public class CertInStore
    {
        public CertInStore(string subjectName, string issuerName, string trusted, string type, string specification, string serialNumber,
            DateTime validFrom, DateTime validUntil, string revocated, CertSelectionType selectionType, object certificate)
        {
            SubjectName = subjectName;
            IssuerName = issuerName;
            Trusted = trusted;
            Type = type;
            Specification = specification;
            SerialNumber = serialNumber;
            ValidFrom = validFrom;
            ValidUntil = validUntil;
            Revocated = revocated;
            SelectionType = selectionType;
            Certificate = certificate;
        }

        public string SubjectName { get; private set; }
        public string IssuerName { get; set; }
        public string Trusted { get; private set; }
        public string Type { get; private set; }
        public string Specification { get; private set; }
        public string SerialNumber { get; private set; }
        public DateTime ValidUntil { get; private set; }
        public DateTime ValidFrom { get; private set; }
        /// <summary>
        /// "ANO" for a revoked certificate.
        /// </summary>
        public string Revocated { get; private set; }
        public CertSelectionType SelectionType { get; private set; }
        public object Certificate { get; private set; }

        public void SetTrusted(bool trusted)
        {
            Trusted = trusted ? "ANO" : "NE";
        }

        public void SetType(CertType type)
        {
            Type = type.ToStringDescription();
        }

        public void SetSpecification(CertValidation.CertSpecificationEnum specification)
        {
            switch (specification)
            {
                case CertValidation.CertSpecificationEnum.Personal:
                    Specification = "Osobní";
                    break;
                case CertValidation.CertSpecificationEnum.Employer:
                    Specification = "Zaměstnanecký";
                    break;
                case CertValidation.CertSpecificationEnum.System:
                    Specification = "Systémový";
                    break;
                default:
                    Specification = "-";
                    break;
            }
        }

        public void SetRevocated(bool revocated)
        {
            Revocated = revocated ? "ANO" : "NE";
        }
    }

    /// <summary>
    /// What the background validation found out about one certificate, matched to its row by
    /// the thumbprint.
    /// </summary>
    public class CertValidationResult
    {
        public string thumbprint;
        public CertType type;
        public CertValidation.CertSpecificationEnum specification;
        public bool trusted;
        public bool revocated;
    }

    /// <summary>
    /// Only one validation of the store certificates runs at a time, whichever grid started it.
    /// </summary>
    public static class BackgroundWorkerLock
    {
        public static bool bwIsRunning;
    }
}
