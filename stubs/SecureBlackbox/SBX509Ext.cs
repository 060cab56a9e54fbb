// Stand-in for SecureBlackbox (not available here): the certificate extensions the program reads
// (CRL distribution points, certificate policies), decoded with BouncyCastle.
using System.Collections.Generic;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using SBASN1Tree;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace SBX509Ext
{
    /// <summary>
    /// Wraps a BouncyCastle certificate and parses each extension only when its property is first
    /// read, caching the wrapper so later reads reuse it. Each wrapper copies the decoded entries
    /// into a list that is read by index. A certificate without the extension yields a null value,
    /// and the constructors turn that into an empty list. A distribution point whose name is
    /// missing, or is not a full name, gets an empty name list. Policy entries keep only their OID.
    /// </summary>
    public class TElX509CertificateExtensions
    {
        readonly BcCertificate cert;
        TElCRLDistributionPointsExtension crlDistributionPoints;
        TElCertificatePoliciesExtension certificatePolicies;

        internal TElX509CertificateExtensions(BcCertificate cert)
        {
            this.cert = cert;
        }

        /// <summary>
        /// Empty (Count 0) when the certificate has no such extension.
        /// </summary>
        public TElCRLDistributionPointsExtension CRLDistributionPoints
        {
            get
            {
                if (crlDistributionPoints == null)
                    crlDistributionPoints = new TElCRLDistributionPointsExtension(
                        CrlDistPoint.GetInstance(cert.GetExtensionParsedValue(X509Extensions.CrlDistributionPoints)));
                return crlDistributionPoints;
            }
        }

        public TElCertificatePoliciesExtension CertificatePolicies
        {
            get
            {
                if (certificatePolicies == null)
                    certificatePolicies = new TElCertificatePoliciesExtension(
                        Org.BouncyCastle.Asn1.X509.CertificatePolicies.GetInstance(cert.GetExtensionParsedValue(X509Extensions.CertificatePolicies)));
                return certificatePolicies;
            }
        }
    }

    public class TElCRLDistributionPointsExtension
    {
        readonly List<TElDistributionPoint> points = new List<TElDistributionPoint>();

        internal TElCRLDistributionPointsExtension(CrlDistPoint value)
        {
            if (value == null)
                return;
            foreach (DistributionPoint point in value.GetDistributionPoints())
            {
                DistributionPointName name = point.DistributionPointName;
                points.Add(new TElDistributionPoint(new TElGeneralNames(
                    name != null && name.Type == DistributionPointName.FullName ? GeneralNames.GetInstance(name.Name) : null)));
            }
        }

        public int Count
        {
            get { return points.Count; }
        }

        public TElDistributionPoint get_DistributionPoints(int index)
        {
            return points[index];
        }
    }

    public class TElDistributionPoint
    {
        readonly TElGeneralNames name;

        internal TElDistributionPoint(TElGeneralNames name)
        {
            this.name = name;
        }

        public TElGeneralNames Name
        {
            get { return name; }
        }
    }

    public class TElGeneralNames
    {
        readonly List<TElGeneralName> names = new List<TElGeneralName>();

        internal TElGeneralNames(GeneralNames value)
        {
            if (value == null)
                return;
            foreach (GeneralName name in value.GetNames())
                names.Add(new TElGeneralName(name));
        }

        public int Count
        {
            get { return names.Count; }
        }

        public TElGeneralName get_Names(int index)
        {
            return names[index];
        }
    }

    public class TElGeneralName
    {
        readonly GeneralName name;

        internal TElGeneralName(GeneralName name)
        {
            this.name = name;
        }

        /// <summary>
        /// The URI of a uniformResourceIdentifier name; "" for other kinds of name.
        /// </summary>
        public string UniformResourceIdentifier
        {
            get { return name.TagNo == GeneralName.UniformResourceIdentifier ? DerIA5String.GetInstance(name.Name).GetString() : string.Empty; }
        }
    }

    public class TElCertificatePoliciesExtension
    {
        readonly List<TElSinglePolicyInformation> policies = new List<TElSinglePolicyInformation>();

        internal TElCertificatePoliciesExtension(CertificatePolicies value)
        {
            if (value == null)
                return;
            foreach (PolicyInformation info in value.GetPolicyInformation())
                policies.Add(new TElSinglePolicyInformation(info.PolicyIdentifier));
        }

        public int Count
        {
            get { return policies.Count; }
        }

        public TElSinglePolicyInformation get_PolicyInformation(int index)
        {
            return policies[index];
        }
    }

    public class TElSinglePolicyInformation
    {
        readonly DerObjectIdentifier oid;

        internal TElSinglePolicyInformation(DerObjectIdentifier oid)
        {
            this.oid = oid;
        }

        /// <summary>
        /// The policy OID as its DER content bytes (without tag and length).
        /// </summary>
        public byte[] PolicyIdentifier
        {
            get { return new TElASN1SimpleTag(oid).Content; }
        }
    }
}
