// Stand-in for SecureBlackbox (not available here): the XML-DSig work that the XML signer, the
// XAdES processor and the Office signature handler share. Canonicalization and the checking of a
// signature are handed on to System.Security.Cryptography.Xml (SignedXml), the signature value to
// BouncyCastle with the certificate's key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using Org.BouncyCastle.Security;
using SBX509;
using SBXMLCore;
using SBXMLSig;

namespace SecureBlackbox
{
    /// <summary>
    /// Canonical XML 1.1, which the framework lacks. It differs from Canonical XML 1.0 only for a
    /// document subset whose ancestors carry xml:id or xml:base; this hands on to the 1.0
    /// transform, whose output is the same wherever they don't. Public only because CryptoConfig
    /// takes public types alone.
    /// </summary>
    public class C14N11Transform : XmlDsigC14NTransform
    {
        public C14N11Transform() : this(false)
        {
        }

        protected C14N11Transform(bool includeComments) : base(includeComments)
        {
            Algorithm = includeComments ? XmlDSig.C14N11WithComments : XmlDSig.C14N11;
        }
    }

    public class C14N11WithCommentsTransform : C14N11Transform
    {
        public C14N11WithCommentsTransform() : base(true)
        {
        }
    }

    internal static class XmlDSig
    {
        public const string Ns = SignedXml.XmlDsigNamespaceUrl;
        public const string C14N11 = "http://www.w3.org/2006/12/xml-c14n11";
        public const string C14N11WithComments = C14N11 + "#WithComments";

        static XmlDSig()
        {
            CryptoConfig.AddAlgorithm(typeof(C14N11Transform), C14N11);
            CryptoConfig.AddAlgorithm(typeof(C14N11WithCommentsTransform), C14N11WithComments);
        }

        /// <summary>
        /// The library's canonicalization numbers: 1 C14N, 2 C14N with comments, 3 exclusive, 4
        /// exclusive with comments, 6 C14N 1.1, 7 C14N 1.1 with comments.
        /// </summary>
        public static string CanonicalizationUri(short method)
        {
            switch (method)
            {
                case 1: return SignedXml.XmlDsigC14NTransformUrl;
                case 2: return SignedXml.XmlDsigC14NWithCommentsTransformUrl;
                case 3: return SignedXml.XmlDsigExcC14NTransformUrl;
                case 4: return SignedXml.XmlDsigExcC14NWithCommentsTransformUrl;
                case 6: return C14N11;
                case 7: return C14N11WithComments;
                default: throw new ArgumentException("Unknown canonicalization method " + method);
            }
        }

        static readonly string[] digestUris = { null, SignedXml.XmlDsigSHA1Url, null, SignedXml.XmlDsigSHA256Url, SignedXml.XmlDsigSHA384Url, SignedXml.XmlDsigSHA512Url };

        /// <summary>
        /// The library's digest numbers: 1 SHA-1, 3 SHA-256, 4 SHA-384, 5 SHA-512.
        /// </summary>
        public static string DigestUri(short method)
        {
            string uri = method > 0 && method < digestUris.Length ? digestUris[method] : null;
            if (uri == null)
                throw new ArgumentException("Unknown digest method " + method);
            return uri;
        }

        public static short DigestMethod(string uri)
        {
            return (short)Array.IndexOf(digestUris, uri);
        }

        public static byte[] Hash(string digestUri, byte[] data)
        {
            using (HashAlgorithm hash = (HashAlgorithm)CryptoConfig.CreateFromName(digestUri))
                return hash.ComputeHash(data);
        }

        public static XmlDocument Load(byte[] data)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.Load(new MemoryStream(data));
            return doc;
        }

        public static byte[] Save(XmlDocument doc)
        {
            MemoryStream result = new MemoryStream();
            doc.Save(result);
            return result.ToArray();
        }

        public static IEnumerable<XmlElement> Children(XmlNode parent, string localName)
        {
            return parent.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == localName);
        }

        public static XmlElement Child(XmlNode parent, string localName)
        {
            return Children(parent, localName).FirstOrDefault();
        }

        public static XmlElement FindById(XmlElement scope, string id)
        {
            return (XmlElement)scope.SelectSingleNode("descendant-or-self::*[@Id='" + id + "' or @id='" + id + "' or @ID='" + id + "']");
        }

        /// <summary>
        /// The canonical octets of an element where it stands: a copy of it gets the namespace and
        /// xml: attributes it inherits, as SignedXml does when it checks a signature.
        /// </summary>
        public static byte[] Canonicalize(XmlElement element, string canonicalizationUri)
        {
            return Output(Detach(element, false), new[] { canonicalizationUri });
        }

        static XmlDocument Detach(XmlElement element, bool discardComments)
        {
            XmlDocument copy = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            copy.LoadXml(element.OuterXml);
            XmlElement apex = copy.DocumentElement;
            bool defaultNamespace = true;
            for (XmlElement ancestor = element.ParentNode as XmlElement; ancestor != null; ancestor = ancestor.ParentNode as XmlElement)
            {
                foreach (XmlAttribute attribute in ancestor.Attributes)
                {
                    bool isDefault = attribute.Name == "xmlns";
                    if (isDefault ? !defaultNamespace : attribute.Prefix != "xmlns" && attribute.Prefix != "xml")
                        continue;
                    defaultNamespace &= !isDefault;
                    if (!apex.HasAttribute(attribute.Name) && !(isDefault && apex.Prefix.Length == 0))
                        apex.SetAttribute(attribute.Name, attribute.Value);
                }
            }
            if (discardComments)
                DiscardComments(copy);
            return copy;
        }

        static void DiscardComments(XmlDocument doc)
        {
            foreach (XmlNode comment in doc.SelectNodes("//comment()").Cast<XmlNode>().ToList())
                comment.ParentNode.RemoveChild(comment);
        }

        /// <summary>
        /// The octets a reference of the signature covers: the whole document ("") or the element
        /// of an Id ("#id"), put through the reference's transforms; XML left over is
        /// canonicalized (C14N), as SignedXml does.
        /// </summary>
        public static byte[] ReferenceOctets(XmlElement signature, XmlElement reference)
        {
            string uri = reference.GetAttribute("URI");
            XmlDocument input;
            if (uri.Length == 0)
            {
                input = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                input.LoadXml(signature.OwnerDocument.OuterXml);
                DiscardComments(input);
            }
            else
            {
                XmlElement target = FindById(signature.OwnerDocument.DocumentElement, SBXMLUtils.__Global.ExtractIdFromLocalURI(uri));
                if (target == null)
                    throw new CryptographicException("The reference " + uri + " points to no element.");
                input = Detach(target, true);
            }
            List<string> transforms = new List<string>();
            XmlElement transformsElement = Child(reference, "Transforms");
            if (transformsElement != null)
                transforms.AddRange(Children(transformsElement, "Transform").Select(t => t.GetAttribute("Algorithm")));
            if (transforms.Remove(SignedXml.XmlDsigEnvelopedSignatureTransformUrl))
            {
                // The signature holding the transform goes, found by its place among the document's
                // signatures, as the framework's transform finds it.
                XmlNamespaceManager ns = new XmlNamespaceManager(input.NameTable);
                ns.AddNamespace("ds", Ns);
                int position = signature.OwnerDocument.SelectNodes("//ds:Signature", ns).Cast<XmlNode>().ToList().IndexOf(signature);
                XmlNode enveloped = input.SelectNodes("//ds:Signature", ns)[position];
                enveloped.ParentNode.RemoveChild(enveloped);
            }
            return Output(input, transforms);
        }

        static byte[] Output(XmlDocument input, IEnumerable<string> transforms)
        {
            object data = input;
            foreach (string uri in transforms.DefaultIfEmpty(SignedXml.XmlDsigC14NTransformUrl))
            {
                Transform transform = (Transform)CryptoConfig.CreateFromName(uri);
                transform.LoadInput(data);
                data = transform.GetOutput(typeof(Stream));
            }
            MemoryStream result = new MemoryStream();
            ((Stream)data).CopyTo(result);
            return result.ToArray();
        }

        public static byte[] ReferenceDigest(XmlElement signature, XmlElement reference)
        {
            return Hash(Child(reference, "DigestMethod").GetAttribute("Algorithm"), ReferenceOctets(signature, reference));
        }

        public static bool DigestValueIs(XmlElement reference, byte[] digest)
        {
            return digest != null && Convert.FromBase64String(Child(reference, "DigestValue").InnerText).SequenceEqual(digest);
        }

        public static TElX509Certificate ReadCertificate(XmlElement signature)
        {
            XmlElement data = (XmlElement)signature.GetElementsByTagName("X509Certificate", Ns).Item(0);
            if (data == null)
                return null;
            TElX509Certificate certificate = new TElX509Certificate();
            certificate.LoadFromBuffer(Convert.FromBase64String(data.InnerText));
            return certificate;
        }

        /// <summary>
        /// Checks the signature value and the references of SignedInfo with the framework's
        /// SignedXml and the certificate's key; a reference that no longer resolves fails too.
        /// </summary>
        public static bool Check(XmlElement signature, TElX509Certificate certificate)
        {
            SignedXml signed = new SignedXml(signature.OwnerDocument);
            signed.SafeCanonicalizationMethods.Add(C14N11);
            signed.SafeCanonicalizationMethods.Add(C14N11WithComments);
            try
            {
                signed.LoadXml(signature);
                return signed.CheckSignature(new X509Certificate2(certificate.CertificateBinary), true);
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        /// <summary>
        /// RSA with SHA-256 over the canonical SignedInfo, with the certificate's private key.
        /// </summary>
        public static byte[] Sign(TElX509Certificate certificate, byte[] signedInfo)
        {
            if (certificate.PrivateKey == null)
                throw new Exception("No signing certificate found");
            Org.BouncyCastle.Crypto.ISigner signer = SignerUtilities.GetSigner("SHA256WITHRSA");
            signer.Init(true, certificate.PrivateKey);
            signer.BlockUpdate(signedInfo, 0, signedInfo.Length);
            return signer.GenerateSignature();
        }
    }

    /// <summary>
    /// Builds one ds:Signature: its elements first, then, once it stands in its document, the
    /// reference digests and the signature value. Text goes through the XML signer's formatting
    /// callbacks when they are set.
    /// </summary>
    internal class XmlSignatureWriter
    {
        static readonly string[] base64Elements = { "DigestValue", "SignatureValue", "X509Certificate", "EncapsulatedTimeStamp" };

        readonly XmlDocument doc;
        readonly string prefix;
        readonly string canonicalizationUri;
        public readonly XmlElement Signature, SignedInfo, SignatureValue;
        public object Sender;
        public TSBXMLFormatElementEvent FormatElement;
        public TSBXMLFormatTextEvent FormatText;

        public XmlSignatureWriter(XmlDocument doc, string prefix, string id, string canonicalizationUri, TElX509Certificate keyCertificate)
        {
            this.doc = doc;
            this.prefix = prefix ?? string.Empty;
            this.canonicalizationUri = canonicalizationUri;
            Signature = doc.CreateElement(this.prefix, "Signature", XmlDSig.Ns);
            Signature.SetAttribute(this.prefix.Length == 0 ? "xmlns" : "xmlns:" + this.prefix, XmlDSig.Ns);
            Signature.SetAttribute("Id", id);
            SignedInfo = Add(Signature, "SignedInfo");
            Add(SignedInfo, "CanonicalizationMethod").SetAttribute("Algorithm", canonicalizationUri);
            Add(SignedInfo, "SignatureMethod").SetAttribute("Algorithm", SignedXml.XmlDsigRSASHA256Url);
            SignatureValue = Add(Signature, "SignatureValue");
            if (keyCertificate != null)
                Add(Add(Add(Signature, "KeyInfo"), "X509Data"), "X509Certificate", Convert.ToBase64String(keyCertificate.CertificateBinary));
        }

        public string Id
        {
            get { return Signature.GetAttribute("Id"); }
        }

        public XmlElement Add(XmlElement parent, string localName, string text = null)
        {
            return Add(parent, prefix, localName, XmlDSig.Ns, text);
        }

        public XmlElement Add(XmlElement parent, string elementPrefix, string localName, string ns, string text = null)
        {
            XmlElement element = doc.CreateElement(elementPrefix, localName, ns);
            if (text != null)
                element.AppendChild(doc.CreateTextNode(text));
            return (XmlElement)parent.AppendChild(element);
        }

        public XmlElement AddObject(string id)
        {
            XmlElement result = Add(Signature, "Object");
            if (id != null)
                result.SetAttribute("Id", id);
            return result;
        }

        public XmlElement AddReference(XmlElement parent, string uri, string type, string digestUri, IEnumerable<string> transforms)
        {
            XmlElement reference = Add(parent, "Reference");
            if (type != null)
                reference.SetAttribute("Type", type);
            reference.SetAttribute("URI", uri);
            if (transforms.Any())
            {
                XmlElement transformsElement = Add(reference, "Transforms");
                foreach (string transform in transforms)
                    Add(transformsElement, "Transform").SetAttribute("Algorithm", transform);
            }
            Add(reference, "DigestMethod").SetAttribute("Algorithm", digestUri);
            Add(reference, "DigestValue");
            return reference;
        }

        /// <summary>
        /// Calls the formatting callbacks for the element and everything below it: the whitespace
        /// they give goes before the start tag and before the end tag; text they may rewrite.
        /// </summary>
        public void Format(XmlElement element)
        {
            List<XmlNode> children = element.ChildNodes.Cast<XmlNode>().ToList();
            if (FormatElement != null)
            {
                string start = string.Empty, end = string.Empty;
                FormatElement(Sender, (TElXMLDOMElement)TElXMLDOMNode.Wrap(element), Level(element), Path(element), ref start, ref end);
                if (start.Length > 0 && element.ParentNode is XmlElement)
                    element.ParentNode.InsertBefore(doc.CreateTextNode(start), element);
                if (end.Length > 0)
                    element.AppendChild(doc.CreateTextNode(end));
            }
            foreach (XmlNode child in children)
            {
                if (child is XmlElement)
                    Format((XmlElement)child);
                else if (child is XmlText)
                    child.Value = Formatted(element, child.Value);
            }
        }

        string Formatted(XmlElement owner, string text)
        {
            if (FormatText != null)
                FormatText(Sender, ref text, (short)(base64Elements.Contains(owner.LocalName) ? 1 : 0), Level(owner) + 1, Path(owner));
            return text;
        }

        public void SetText(XmlElement element, string text)
        {
            element.AppendChild(doc.CreateTextNode(Formatted(element, text)));
        }

        static int Level(XmlNode node)
        {
            int level = 0;
            for (; node is XmlElement; node = node.ParentNode)
                level++;
            return level;
        }

        static string Path(XmlNode node)
        {
            string path = string.Empty;
            for (; node is XmlElement; node = node.ParentNode)
                path = "/" + node.Name + path;
            return path;
        }

        /// <summary>
        /// Digests the references of SignedInfo and signs it; the signature must stand where it
        /// will be saved.
        /// </summary>
        public void Sign(TElX509Certificate certificate)
        {
            foreach (XmlElement reference in XmlDSig.Children(SignedInfo, "Reference"))
                SetText(XmlDSig.Child(reference, "DigestValue"), Convert.ToBase64String(XmlDSig.ReferenceDigest(Signature, reference)));
            SetText(SignatureValue, Convert.ToBase64String(XmlDSig.Sign(certificate, XmlDSig.Canonicalize(SignedInfo, canonicalizationUri))));
        }
    }
}
