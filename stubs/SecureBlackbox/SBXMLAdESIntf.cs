// Stand-in for SecureBlackbox (not available here): XAdES (ETSI TS 101 903 v1.3.2) on top of the
// XML signatures. The signer writes the qualifying properties (signing time, signing certificate;
// for XAdES-T a signature time stamp from its TSP client); the verifier reads the form and the
// time stamps back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using SBCustomCertStorage;
using SBTSPClient;
using SBX509;
using SecureBlackbox;

namespace SBXMLAdESIntf
{
    /// <summary>
    /// The base of the XAdES signer and verifier.
    /// </summary>
    public class TElXAdESProcessor : IDisposable
    {
        internal const string Ns = "http://uri.etsi.org/01903/v1.3.2#";

        public void Dispose()
        {
        }
    }

    public class TElXAdESQualifyingProperties
    {
        public string XAdESPrefix { get; set; }
    }

    public class TElXAdESSigner : TElXAdESProcessor
    {
        const int FormT = 4;

        int form;
        XmlElement unsignedProperties, timeStamp;

        public TElXAdESSigner(object owner)
        {
        }

        /// <summary>
        /// 3: XAdES 1.3.2, the one version written.
        /// </summary>
        public int XAdESVersion { get; set; }
        public TElCustomTSPClient TSPClient { get; set; }
        public bool IgnoreTimestampFailure { get; set; }
        /// <summary>
        /// The certificates named in SigningCertificate; without them, the signer's.
        /// </summary>
        public TElCustomCertStorage SigningCertificates { get; set; }
        public DateTime SigningTime { get; set; }
        public TElXAdESQualifyingProperties QualifyingProperties { get; } = new TElXAdESQualifyingProperties();

        /// <summary>
        /// 2 XAdES-BES, 4 XAdES-T. The properties are written when the signature is built.
        /// </summary>
        public void Generate(int form)
        {
            this.form = form;
        }

        /// <summary>
        /// Adds the ds:Object with the qualifying properties and the reference to the signed ones.
        /// </summary>
        internal void Build(XmlSignatureWriter writer, TElX509Certificate signer, string digestUri)
        {
            string prefix = QualifyingProperties.XAdESPrefix ?? string.Empty;
            Func<XmlElement, string, string, XmlElement> add = (parent, name, text) => writer.Add(parent, prefix, name, Ns, text);
            XmlElement properties = add(writer.AddObject(null), "QualifyingProperties", null);
            properties.SetAttribute(prefix.Length == 0 ? "xmlns" : "xmlns:" + prefix, Ns);
            properties.SetAttribute("Target", "#" + writer.Id);
            XmlElement signed = add(properties, "SignedProperties", null);
            signed.SetAttribute("Id", "SignedProperties-" + writer.Id);
            XmlElement signatureProperties = add(signed, "SignedSignatureProperties", null);
            add(signatureProperties, "SigningTime", SigningTime.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"));
            XmlElement certificates = add(signatureProperties, "SigningCertificate", null);
            List<TElX509Certificate> named = new List<TElX509Certificate>();
            for (int i = 0; SigningCertificates != null && i < SigningCertificates.Count; i++)
                named.Add(SigningCertificates.get_Certificates(i));
            foreach (TElX509Certificate certificate in named.DefaultIfEmpty(signer))
            {
                XmlElement cert = add(certificates, "Cert", null);
                XmlElement digest = add(cert, "CertDigest", null);
                writer.Add(digest, "DigestMethod").SetAttribute("Algorithm", digestUri);
                writer.Add(digest, "DigestValue", Convert.ToBase64String(XmlDSig.Hash(digestUri, certificate.CertificateBinary)));
                XmlElement issuerSerial = add(cert, "IssuerSerial", null);
                writer.Add(issuerSerial, "X509IssuerName", certificate.Certificate.IssuerDN.ToString(true, Org.BouncyCastle.Asn1.X509.X509Name.RFC2253Symbols));
                writer.Add(issuerSerial, "X509SerialNumber", certificate.Certificate.SerialNumber.ToString());
            }
            if (form == FormT && TSPClient != null)
            {
                unsignedProperties = add(properties, "UnsignedProperties", null);
                XmlElement stamp = add(add(unsignedProperties, "UnsignedSignatureProperties", null), "SignatureTimeStamp", null);
                stamp.SetAttribute("Id", "SignatureTimeStamp-" + writer.Id);
                writer.Add(stamp, "CanonicalizationMethod").SetAttribute("Algorithm", SignedXml.XmlDsigC14NTransformUrl);
                timeStamp = add(stamp, "EncapsulatedTimeStamp", null);
            }
            writer.AddReference(writer.SignedInfo, "#" + signed.GetAttribute("Id"), "http://uri.etsi.org/01903#SignedProperties", digestUri, new[] { SignedXml.XmlDsigC14NTransformUrl });
        }

        /// <summary>
        /// For XAdES-T, time-stamps the canonical ds:SignatureValue. A failed time stamp throws
        /// (the text names the error code) unless IgnoreTimestampFailure is set; then the
        /// signature stays XAdES-BES.
        /// </summary>
        internal void Stamp(XmlSignatureWriter writer)
        {
            if (timeStamp == null)
                return;
            byte[] token;
            int result = TSPClient.TimestampData(XmlDSig.Canonicalize(writer.SignatureValue, SignedXml.XmlDsigC14NTransformUrl), out token);
            if (result == 0)
                writer.SetText(timeStamp, Convert.ToBase64String(token));
            else if (IgnoreTimestampFailure)
                unsignedProperties.ParentNode.RemoveChild(unsignedProperties);
            else
                throw new Exception("The signature time stamp failed with error " + result + ".");
        }
    }

    public class TElXAdESVerifier : TElXAdESProcessor
    {
        readonly List<KeyValuePair<XmlElement, TElClientTSPInfo>> timestamps = new List<KeyValuePair<XmlElement, TElClientTSPInfo>>();
        readonly List<int> parseResults = new List<int>();

        /// <summary>
        /// 0 XMLDSig, 1 XAdES, 2 BES, 3 EPES, 4 T, 5 C, 6 X, 7 X-L, 8 A: the highest form whose
        /// property the signature holds.
        /// </summary>
        public int XAdESForm { get; private set; }

        public int SignatureTimestampCount
        {
            get { return timestamps.Count; }
        }

        public TElClientTSPInfo get_SignatureTimestamps(int index)
        {
            return timestamps[index].Value;
        }

        internal void Load(XmlElement signature)
        {
            timestamps.Clear();
            parseResults.Clear();
            XmlElement properties = signature.SelectNodes("*[local-name()='Object']/*[local-name()='QualifyingProperties']").OfType<XmlElement>()
                .FirstOrDefault(e => e.NamespaceURI.StartsWith("http://uri.etsi.org/01903/"));
            XAdESForm = properties == null ? 0 : Form(properties);
            if (properties == null)
                return;
            foreach (XmlElement stamp in properties.GetElementsByTagName("SignatureTimeStamp", properties.NamespaceURI))
            {
                foreach (XmlElement encapsulated in XmlDSig.Children(stamp, "EncapsulatedTimeStamp"))
                {
                    TElClientTSPInfo info = new TElClientTSPInfo();
                    parseResults.Add(info.ParseCMS(Convert.FromBase64String(encapsulated.InnerText)));
                    timestamps.Add(new KeyValuePair<XmlElement, TElClientTSPInfo>(stamp, info));
                }
            }
        }

        static int Form(XmlElement properties)
        {
            string[] forms = { "ArchiveTimeStamp", "CertificateValues", "SigAndRefsTimeStamp", "CompleteCertificateRefs", "SignatureTimeStamp", "SignaturePolicyIdentifier", "SigningCertificate" };
            for (int i = 0; i < forms.Length; i++)
            {
                if (properties.GetElementsByTagName(forms[i], properties.NamespaceURI).Count > 0)
                    return 8 - i;
            }
            return 1;
        }

        /// <summary>
        /// Every time stamp parses and its imprint is the hash of the canonical ds:SignatureValue.
        /// </summary>
        internal bool TimestampsMatch(XmlElement signature)
        {
            XmlElement signatureValue = XmlDSig.Child(signature, "SignatureValue");
            for (int i = 0; i < timestamps.Count; i++)
            {
                if (parseResults[i] != 0)
                    return false;
                XmlElement method = XmlDSig.Child(timestamps[i].Key, "CanonicalizationMethod");
                if (!timestamps[i].Value.Covers(XmlDSig.Canonicalize(signatureValue, method == null ? SignedXml.XmlDsigC14NTransformUrl : method.GetAttribute("Algorithm"))))
                    return false;
            }
            return true;
        }
    }
}
