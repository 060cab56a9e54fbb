// Stand-in for SecureBlackbox (not available here): XML-DSig signing and verifying, references,
// transforms and key info. The work is in XmlDSig.cs (SignedXml checks, canonicalization) and
// SBXMLAdESIntf.cs (XAdES).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using SBX509;
using SBXMLAdESIntf;
using SBXMLCore;
using SBXMLTransform;
using SecureBlackbox;

namespace SBXMLSec
{
    public class TElXMLReference
    {
        /// <summary>
        /// 1 SHA-1, 3 SHA-256, 4 SHA-384, 5 SHA-512.
        /// </summary>
        public short DigestMethod { get; set; }
        public TElXMLDOMNode URINode { get; set; }
        public string URI { get; set; }
        public TElXMLTransformChain TransformChain { get; } = new TElXMLTransformChain();

        /// <summary>
        /// The ds:Reference a verifier read this from.
        /// </summary>
        internal XmlElement Element;

        internal static TElXMLReference Read(XmlElement element)
        {
            TElXMLReference result = new TElXMLReference { Element = element, URI = element.GetAttribute("URI") };
            result.DigestMethod = XmlDSig.DigestMethod(XmlDSig.Child(element, "DigestMethod").GetAttribute("Algorithm"));
            XmlElement transforms = XmlDSig.Child(element, "Transforms");
            if (transforms != null)
            {
                foreach (XmlElement transform in XmlDSig.Children(transforms, "Transform"))
                    result.TransformChain.Add(TElXMLTransform.Create(transform.GetAttribute("Algorithm")));
            }
            return result;
        }
    }

    public class TElXMLReferenceList
    {
        readonly List<TElXMLReference> references = new List<TElXMLReference>();

        public void Add(TElXMLReference reference)
        {
            references.Add(reference);
        }

        public int Count
        {
            get { return references.Count; }
        }

        public TElXMLReference get_Reference(int index)
        {
            return references[index];
        }
    }

    public class TElXMLKeyInfoData : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class TElXMLKeyInfoX509Data : TElXMLKeyInfoData
    {
        public TElXMLKeyInfoX509Data(bool ownCertificate)
        {
        }

        public TElX509Certificate Certificate { get; set; }
    }
}

namespace SBXMLSig
{
    public delegate void TSBXMLFormatElementEvent(object Sender, TElXMLDOMElement Element, int Level, string Path, ref string StartTagWhitespace, ref string EndTagWhitespace);

    /// <summary>
    /// TextType is 1 for base64 data (digests, signature value, certificates, time stamps).
    /// </summary>
    public delegate void TSBXMLFormatTextEvent(object Sender, ref string Text, short TextType, int Level, string Path);

    public class TElXMLSignature
    {
        public string SignaturePrefix { get; set; }
    }

    public class TElXMLSigner : IDisposable
    {
        const short Enveloping = 2;

        public event TSBXMLFormatElementEvent OnFormatElement;
        public event TSBXMLFormatTextEvent OnFormatText;

        /// <summary>
        /// 2 enveloping (the referenced element moves into the signature's ds:Object and the
        /// signature takes its place), 4 enveloped (the signature goes last into the element Save
        /// gets, and its references leave it out).
        /// </summary>
        public short SignatureType { get; set; }
        /// <summary>
        /// 1 C14N, 2 C14N with comments, 3 exclusive, 4 exclusive with comments, 6 C14N 1.1, 7 C14N
        /// 1.1 with comments.
        /// </summary>
        public short CanonicalizationMethod { get; set; }
        public int SignatureMethodType { get; set; }
        /// <summary>
        /// 2: RSA with SHA-256, the one method written.
        /// </summary>
        public int SignatureMethod { get; set; }
        public SBXMLSec.TElXMLReferenceList References { get; set; }
        public bool IncludeKey { get; set; }
        public SBXMLSec.TElXMLKeyInfoData KeyData { get; set; }
        public TElXAdESSigner XAdESProcessor { get; set; }
        public TElXMLSignature Signature { get; } = new TElXMLSignature();

        /// <summary>
        /// The digests depend on where the signature will stand and on its prefix, so Save
        /// computes them.
        /// </summary>
        public void UpdateReferencesDigest()
        {
        }

        /// <summary>
        /// Save builds and signs the signature, once its place and prefix are known.
        /// </summary>
        public void GenerateSignature()
        {
        }

        /// <summary>
        /// Builds the signature at its place (see SignatureType), formats it through the
        /// callbacks, computes the digests, signs and, with XAdES-T, time-stamps it; parent then
        /// holds the signature element.
        /// </summary>
        public void Save(ref TElXMLDOMNode parent)
        {
            XmlElement target = (XmlElement)parent.Node;
            TElX509Certificate certificate = ((SBXMLSec.TElXMLKeyInfoX509Data)KeyData).Certificate;
            XmlSignatureWriter writer = new XmlSignatureWriter(target.OwnerDocument, Signature.SignaturePrefix, "Signature-" + Guid.NewGuid().ToString("N"),
                XmlDSig.CanonicalizationUri(CanonicalizationMethod), IncludeKey ? certificate : null)
            {
                Sender = this,
                FormatElement = OnFormatElement,
                FormatText = OnFormatText
            };
            for (int i = 0; i < References.Count; i++)
            {
                SBXMLSec.TElXMLReference reference = References.get_Reference(i);
                List<string> transforms = reference.TransformChain.Algorithms;
                if (SignatureType != Enveloping && !transforms.Contains(SignedXml.XmlDsigEnvelopedSignatureTransformUrl))
                    transforms.Insert(0, SignedXml.XmlDsigEnvelopedSignatureTransformUrl);
                writer.AddReference(writer.SignedInfo, reference.URI, null, XmlDSig.DigestUri(reference.DigestMethod), transforms);
            }
            if (XAdESProcessor != null)
                XAdESProcessor.Build(writer, certificate, XmlDSig.DigestUri(References.get_Reference(0).DigestMethod));
            if (SignatureType == Enveloping)
            {
                XmlElement content = writer.AddObject(null);
                target.ParentNode.ReplaceChild(writer.Signature, target);
                writer.Format(writer.Signature);
                content.AppendChild(target);
            }
            else
            {
                target.AppendChild(writer.Signature);
                writer.Format(writer.Signature);
            }
            writer.Sign(certificate);
            if (XAdESProcessor != null)
                XAdESProcessor.Stamp(writer);
            parent = TElXMLDOMNode.Wrap(writer.Signature);
        }

        public void Dispose()
        {
        }
    }

    public class TElXMLVerifier
    {
        XmlElement signature;

        /// <summary>
        /// Filled by Load with the signature's XAdES form and time stamps.
        /// </summary>
        public TElXAdESVerifier XAdESProcessor { get; set; }

        public void Load(TElXMLDOMElement signature)
        {
            this.signature = (XmlElement)signature.Node;
            References = new SBXMLSec.TElXMLReferenceList();
            foreach (XmlElement reference in XmlDSig.Children(XmlDSig.Child(this.signature, "SignedInfo"), "Reference"))
                References.Add(SBXMLSec.TElXMLReference.Read(reference));
            SignerCertificate = XmlDSig.ReadCertificate(this.signature);
            if (XAdESProcessor == null)
                XAdESProcessor = new TElXAdESVerifier();
            XAdESProcessor.Load(this.signature);
        }

        public SBXMLSec.TElXMLReferenceList References { get; private set; }

        /// <summary>
        /// The first certificate of KeyInfo; null when there is none.
        /// </summary>
        public TElX509Certificate SignerCertificate { get; private set; }

        /// <summary>
        /// The signature value with the included certificate (SignedXml checks its references
        /// too) and the imprints of the XAdES time stamps.
        /// </summary>
        public bool ValidateSignature()
        {
            return SignerCertificate != null && XmlDSig.Check(signature, SignerCertificate) && XAdESProcessor.TimestampsMatch(signature);
        }

        /// <summary>
        /// Each reference's digest, computed again from the document.
        /// </summary>
        public bool ValidateReferences()
        {
            for (int i = 0; i < References.Count; i++)
            {
                XmlElement reference = References.get_Reference(i).Element;
                if (!XmlDSig.DigestValueIs(reference, XmlDSig.ReferenceDigest(signature, reference)))
                    return false;
            }
            return true;
        }
    }
}

namespace SBXMLTransform
{
    public class TElXMLTransform
    {
        internal string Algorithm;

        internal static TElXMLTransform Create(string algorithm)
        {
            if (algorithm == SignedXml.XmlDsigEnvelopedSignatureTransformUrl)
                return new TElXMLEnvelopedSignatureTransform();
            if (algorithm == SignedXml.XmlDsigC14NTransformUrl)
                return new TElXMLC14NTransform();
            return new TElXMLTransform { Algorithm = algorithm };
        }
    }

    /// <summary>
    /// Canonical XML 1.0 without comments.
    /// </summary>
    public class TElXMLC14NTransform : TElXMLTransform
    {
        public TElXMLC14NTransform()
        {
            Algorithm = SignedXml.XmlDsigC14NTransformUrl;
        }
    }

    /// <summary>
    /// Leaves out the signature that holds it. StrictMode is kept; the transform always works as
    /// XML-DSig says.
    /// </summary>
    public class TElXMLEnvelopedSignatureTransform : TElXMLTransform
    {
        public TElXMLEnvelopedSignatureTransform()
        {
            Algorithm = SignedXml.XmlDsigEnvelopedSignatureTransformUrl;
        }

        public bool StrictMode { get; set; }
    }

    public class TElXMLTransformChain
    {
        readonly List<TElXMLTransform> transforms = new List<TElXMLTransform>();

        public void Add(TElXMLTransform transform)
        {
            transforms.Add(transform);
        }

        public int Count
        {
            get { return transforms.Count; }
        }

        public TElXMLTransform get_Transforms(int index)
        {
            return transforms[index];
        }

        internal List<string> Algorithms
        {
            get { return transforms.Select(t => t.Algorithm).ToList(); }
        }
    }
}

namespace SBXMLUtils
{
    public static class __Global
    {
        /// <summary>
        /// "#id" and "#xpointer(id('id'))" give id; any other URI gives "".
        /// </summary>
        public static string ExtractIdFromLocalURI(string uri)
        {
            if (!uri.StartsWith("#"))
                return string.Empty;
            string id = uri.Substring(1);
            if (id.StartsWith("xpointer(id(") && id.EndsWith("))"))
                id = id.Substring(12, id.Length - 14).Trim('\'', '"');
            return id;
        }

        /// <summary>
        /// The element or descendant whose Id (or id, ID) attribute is id; null when none is.
        /// </summary>
        public static TElXMLDOMElement FindElementById(TElXMLDOMElement element, string id)
        {
            return (TElXMLDOMElement)TElXMLDOMNode.Wrap(XmlDSig.FindById((XmlElement)element.Node, id));
        }
    }
}

namespace SBXML { internal static class NamespaceMarker { } }
