// Stand-in for SecureBlackbox (not available here): Office Open XML documents and their package
// signatures (ECMA-376 part 2: the _xmlsignatures parts, a manifest of the signed parts with the
// relationship transform for .rels parts, as Office writes them). The package is read and written
// with System.IO.Compression; the signature is built and checked by XmlDSig.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using SBOfficeSecurity;
using SBX509;
using SBXMLAdESIntf;
using SecureBlackbox;

namespace SBOffice
{
    public class TElOfficeOpenXMLDocument : IDisposable
    {
        internal const string RelationshipsNs = "http://schemas.openxmlformats.org/package/2006/relationships";
        const string ContentTypesNs = "http://schemas.openxmlformats.org/package/2006/content-types";
        const string ContentTypesPart = "/[Content_Types].xml";
        internal const string OfficeDocumentType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";
        internal const string CorePropertiesType = "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties";
        const string OriginType = "http://schemas.openxmlformats.org/package/2006/relationships/digital-signature/origin";
        const string SignatureType = "http://schemas.openxmlformats.org/package/2006/relationships/digital-signature/signature";

        Stream stream;
        // The parts by name ("/word/document.xml"), in the order of the archive.
        readonly Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<TElOfficeOpenXMLCustomSignatureHandler> handlers = new List<TElOfficeOpenXMLCustomSignatureHandler>();

        /// <summary>
        /// Reads the package and a handler for each signature in it; a file that is no package
        /// throws.
        /// </summary>
        public void Open(Stream stream)
        {
            this.stream = stream;
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    MemoryStream data = new MemoryStream();
                    using (Stream entryStream = entry.Open())
                        entryStream.CopyTo(data);
                    parts["/" + entry.FullName] = data.ToArray();
                }
            }
            if (!parts.ContainsKey(ContentTypesPart))
                throw new InvalidDataException("The file is no Office Open XML package.");
            foreach (XmlElement origin in Relationships("/", OriginType))
            {
                string originPart = Target("/", origin);
                foreach (XmlElement signature in Relationships(originPart, SignatureType))
                    handlers.Add(new TElOfficeOpenXMLSignatureHandler(this, GetPart(Target(originPart, signature))));
            }
        }

        /// <summary>
        /// The package has a main document to sign.
        /// </summary>
        public bool Signable
        {
            get { return Relationships("/", OfficeDocumentType).Any(); }
        }

        /// <summary>
        /// ownHandler is ignored in this stub; in SecureBlackbox it decides whether the document
        /// frees the handler.
        /// </summary>
        public void AddSignature(TElOfficeOpenXMLCustomSignatureHandler handler, bool ownHandler)
        {
            handler.Document = this;
            handlers.Add(handler);
        }

        public int SignatureHandlerCount
        {
            get { return handlers.Count; }
        }

        public TElOfficeOpenXMLCustomSignatureHandler get_SignatureHandlers(int index)
        {
            return handlers[index];
        }

        /// <summary>
        /// Writes the package back into the stream it was opened from.
        /// </summary>
        public void Flush()
        {
            stream.SetLength(0);
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach (KeyValuePair<string, byte[]> part in parts)
                {
                    using (Stream entryStream = archive.CreateEntry(part.Key.Substring(1), CompressionLevel.Optimal).Open())
                        entryStream.Write(part.Value, 0, part.Value.Length);
                }
            }
        }

        public void Dispose()
        {
        }

        internal byte[] GetPart(string name)
        {
            byte[] data;
            return parts.TryGetValue(name, out data) ? data : null;
        }

        internal string ContentType(string part)
        {
            XmlElement types = XmlDSig.Load(parts[ContentTypesPart]).DocumentElement;
            XmlElement match = XmlDSig.Children(types, "Override").FirstOrDefault(o => string.Equals(o.GetAttribute("PartName"), part, StringComparison.OrdinalIgnoreCase))
                ?? XmlDSig.Children(types, "Default").FirstOrDefault(d => string.Equals("." + d.GetAttribute("Extension"), Path.GetExtension(part), StringComparison.OrdinalIgnoreCase));
            return match == null ? string.Empty : match.GetAttribute("ContentType");
        }

        internal static string RelationshipsPart(string source)
        {
            int slash = source.LastIndexOf('/');
            return source.Substring(0, slash + 1) + "_rels/" + source.Substring(slash + 1) + ".rels";
        }

        /// <summary>
        /// The relationships of a part ("/" for the package), all or those of one type.
        /// </summary>
        internal IEnumerable<XmlElement> Relationships(string source, string type = null)
        {
            byte[] data = GetPart(RelationshipsPart(source));
            if (data == null)
                return Enumerable.Empty<XmlElement>();
            return XmlDSig.Children(XmlDSig.Load(data).DocumentElement, "Relationship").Where(r => type == null || r.GetAttribute("Type") == type).ToList();
        }

        internal static string Target(string source, XmlElement relationship)
        {
            return Uri.UnescapeDataString(new Uri(new Uri("http://package" + source), relationship.GetAttribute("Target")).AbsolutePath);
        }

        /// <summary>
        /// Stores a signature part as /_xmlsignatures/sigN.xml, with the origin part, the
        /// relationships to both and their content types.
        /// </summary>
        internal void AddSignaturePart(byte[] signature)
        {
            string origin = Relationships("/", OriginType).Select(r => Target("/", r)).FirstOrDefault();
            if (origin == null)
            {
                origin = "/_xmlsignatures/origin.sigs";
                parts[origin] = new byte[0];
                AddRelationship("/", OriginType, "_xmlsignatures/origin.sigs");
                AddContentType("Default", "Extension", "sigs", "application/vnd.openxmlformats-package.digital-signature-origin");
            }
            int number = 1;
            while (parts.ContainsKey("/_xmlsignatures/sig" + number + ".xml"))
                number++;
            string name = "/_xmlsignatures/sig" + number + ".xml";
            parts[name] = signature;
            AddRelationship(origin, SignatureType, "sig" + number + ".xml");
            AddContentType("Override", "PartName", name, "application/vnd.openxmlformats-package.digital-signature-xmlsignature+xml");
        }

        void AddRelationship(string source, string type, string target)
        {
            byte[] data = GetPart(RelationshipsPart(source));
            XmlDocument doc = data != null ? XmlDSig.Load(data) : new XmlDocument();
            if (data == null)
                doc.AppendChild(doc.CreateElement("Relationships", RelationshipsNs));
            int id = 1;
            while (XmlDSig.Children(doc.DocumentElement, "Relationship").Any(r => r.GetAttribute("Id") == "rId" + id))
                id++;
            XmlElement relationship = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Relationship", RelationshipsNs));
            relationship.SetAttribute("Id", "rId" + id);
            relationship.SetAttribute("Type", type);
            relationship.SetAttribute("Target", target);
            parts[RelationshipsPart(source)] = XmlDSig.Save(doc);
        }

        void AddContentType(string kind, string keyName, string key, string contentType)
        {
            XmlDocument doc = XmlDSig.Load(parts[ContentTypesPart]);
            if (XmlDSig.Children(doc.DocumentElement, kind).Any(e => string.Equals(e.GetAttribute(keyName), key, StringComparison.OrdinalIgnoreCase)))
                return;
            XmlElement element = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(kind, ContentTypesNs));
            element.SetAttribute(keyName, key);
            element.SetAttribute("ContentType", contentType);
            parts[ContentTypesPart] = XmlDSig.Save(doc);
        }
    }
}

namespace SBOfficeSecurity
{
    public static class __Global
    {
        /// <summary>
        /// Registers the Office signature handlers; the stand-in needs no registration.
        /// </summary>
        public static void Initialize()
        {
        }
    }

    public enum TSBOfficeOpenXMLSignatureValidationStatus
    {
        ovsValid,
        ovsValidExceptReferencesOutsideManifests,
        ovsInvalid
    }

    public class TElOfficeOpenXMLCustomSignatureHandler : IDisposable
    {
        internal SBOffice.TElOfficeOpenXMLDocument Document;

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A package signature as read from its part: the signer, the XAdES form and time stamps
    /// (XAdESProcessor is a TElXAdESVerifier) and its validation.
    /// </summary>
    public class TElOfficeOpenXMLBaseSignatureHandler : TElOfficeOpenXMLCustomSignatureHandler
    {
        internal const string RelationshipTransform = "http://schemas.openxmlformats.org/package/2006/RelationshipTransform";
        internal const string PackageNs = "http://schemas.openxmlformats.org/package/2006/digital-signature";

        XmlElement signature;

        public TElXAdESProcessor XAdESProcessor { get; set; }

        public TElX509Certificate SignerCertificate { get; private set; }

        internal void Load(XmlElement signature)
        {
            this.signature = signature;
            SignerCertificate = XmlDSig.ReadCertificate(signature);
            TElXAdESVerifier verifier = new TElXAdESVerifier();
            verifier.Load(signature);
            XAdESProcessor = verifier;
        }

        /// <summary>
        /// Valid when SignedXml accepts the signature value and SignedInfo's references, the
        /// XAdES time stamps match, and every part in the manifest has its digest.
        /// </summary>
        public TSBOfficeOpenXMLSignatureValidationStatus Validate()
        {
            bool valid = SignerCertificate != null && XmlDSig.Check(signature, SignerCertificate) && ((TElXAdESVerifier)XAdESProcessor).TimestampsMatch(signature);
            foreach (XmlElement manifest in signature.GetElementsByTagName("Manifest", XmlDSig.Ns))
            {
                foreach (XmlElement reference in XmlDSig.Children(manifest, "Reference"))
                    valid &= XmlDSig.DigestValueIs(reference, PartDigest(reference));
            }
            // This stub only ever returns ovsValid or ovsInvalid, never
            // ovsValidExceptReferencesOutsideManifests, which SecureBlackbox can report.
            return valid ? TSBOfficeOpenXMLSignatureValidationStatus.ovsValid : TSBOfficeOpenXMLSignatureValidationStatus.ovsInvalid;
        }

        /// <summary>
        /// The digest of the part a manifest reference names ("/part?ContentType=..."): its bytes,
        /// or for a .rels part with the relationship transform, the canonical chosen
        /// relationships. Null for a part the package lacks.
        /// </summary>
        internal byte[] PartDigest(XmlElement reference)
        {
            byte[] data = Document.GetPart(Uri.UnescapeDataString(reference.GetAttribute("URI").Split('?')[0]));
            if (data == null)
                return null;
            XmlElement transform = reference.GetElementsByTagName("Transform", XmlDSig.Ns).OfType<XmlElement>().FirstOrDefault(t => t.GetAttribute("Algorithm") == RelationshipTransform);
            if (transform != null)
                data = SelectRelationships(data, transform);
            return XmlDSig.Hash(XmlDSig.Child(reference, "DigestMethod").GetAttribute("Algorithm"), data);
        }

        /// <summary>
        /// The relationship transform: the relationships named by Id or type, sorted by Id, with
        /// TargetMode="Internal" where it is missing and nothing between them, canonicalized.
        /// </summary>
        static byte[] SelectRelationships(byte[] relationships, XmlElement transform)
        {
            HashSet<string> ids = new HashSet<string>(XmlDSig.Children(transform, "RelationshipReference").Select(r => r.GetAttribute("SourceId")));
            HashSet<string> types = new HashSet<string>(XmlDSig.Children(transform, "RelationshipsGroupReference").Select(r => r.GetAttribute("SourceType")));
            XmlDocument result = new XmlDocument();
            XmlElement root = (XmlElement)result.AppendChild(result.CreateElement("Relationships", SBOffice.TElOfficeOpenXMLDocument.RelationshipsNs));
            root.SetAttribute("xmlns", SBOffice.TElOfficeOpenXMLDocument.RelationshipsNs);
            foreach (XmlElement relationship in XmlDSig.Children(XmlDSig.Load(relationships).DocumentElement, "Relationship")
                .Where(r => ids.Contains(r.GetAttribute("Id")) || types.Contains(r.GetAttribute("Type"))).OrderBy(r => r.GetAttribute("Id"), StringComparer.Ordinal))
            {
                XmlElement copy = (XmlElement)root.AppendChild(result.ImportNode(relationship, false));
                if (!copy.HasAttribute("TargetMode"))
                    copy.SetAttribute("TargetMode", "Internal");
            }
            XmlDsigC14NTransform c14n = new XmlDsigC14NTransform();
            c14n.LoadInput(result);
            MemoryStream output = new MemoryStream();
            ((Stream)c14n.GetOutput(typeof(Stream))).CopyTo(output);
            return output.ToArray();
        }
    }

    public class TElOfficeOpenXMLSignatureInfoV1
    {
        public bool Included { get; set; }
    }

    /// <summary>
    /// Signs the package: AddDocument and AddCoreProperties choose the parts, Sign writes the
    /// signature part. SignatureInfoV1 is kept; the Office signature-info object is not written.
    /// </summary>
    public class TElOfficeOpenXMLSignatureHandler : TElOfficeOpenXMLBaseSignatureHandler
    {
        const string PackageObject = "idPackageObject";
        const string SignatureId = "idPackageSignature";

        // The signed parts, and for each part (or "/") the Ids of its signed relationships.
        readonly List<string> signedParts = new List<string>();
        readonly Dictionary<string, List<string>> signedRelationships = new Dictionary<string, List<string>>();

        public TElOfficeOpenXMLSignatureHandler()
        {
        }

        internal TElOfficeOpenXMLSignatureHandler(SBOffice.TElOfficeOpenXMLDocument document, byte[] part)
        {
            Document = document;
            Load(XmlDSig.Load(part).DocumentElement);
        }

        /// <summary>
        /// This flag has no effect in this stub, while in SecureBlackbox it makes the handler free
        /// its XAdES processor.
        /// </summary>
        public bool OwnXAdESProcessor { get; set; }
        public TElOfficeOpenXMLSignatureInfoV1 SignatureInfoV1 { get; } = new TElOfficeOpenXMLSignatureInfoV1();

        /// <summary>
        /// The main document part and every part its relationships reach.
        /// </summary>
        public void AddDocument()
        {
            AddRelated("/", SBOffice.TElOfficeOpenXMLDocument.OfficeDocumentType);
        }

        public void AddCoreProperties()
        {
            AddRelated("/", SBOffice.TElOfficeOpenXMLDocument.CorePropertiesType);
        }

        void AddRelated(string source, string type)
        {
            foreach (XmlElement relationship in Document.Relationships(source, type))
            {
                if (!signedRelationships.ContainsKey(source))
                    signedRelationships[source] = new List<string>();
                signedRelationships[source].Add(relationship.GetAttribute("Id"));
                if (relationship.GetAttribute("TargetMode") == "External")
                    continue;
                string target = SBOffice.TElOfficeOpenXMLDocument.Target(source, relationship);
                if (!signedParts.Contains(target) && Document.GetPart(target) != null)
                {
                    signedParts.Add(target);
                    AddRelated(target, null);
                }
            }
        }

        /// <summary>
        /// Writes the signature (RSA-SHA256, SHA-256 digests) into the package: SignedInfo covers
        /// the package object (the manifest and the signing time) and, with a XAdES processor, its
        /// signed properties.
        /// </summary>
        public void Sign(TElX509Certificate certificate)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            XmlSignatureWriter writer = new XmlSignatureWriter(doc, null, SignatureId, SignedXml.XmlDsigC14NTransformUrl, certificate);
            XmlElement package = writer.AddObject(PackageObject);
            XmlElement manifest = writer.Add(package, "Manifest");
            IEnumerable<string> relationshipParts = signedRelationships.Keys.Select(SBOffice.TElOfficeOpenXMLDocument.RelationshipsPart);
            foreach (string part in signedParts.Concat(relationshipParts).OrderBy(p => p, StringComparer.Ordinal))
            {
                string source = signedRelationships.Keys.FirstOrDefault(s => SBOffice.TElOfficeOpenXMLDocument.RelationshipsPart(s) == part);
                string[] transforms = source == null ? new string[0] : new[] { RelationshipTransform, SignedXml.XmlDsigC14NTransformUrl };
                XmlElement reference = writer.AddReference(manifest, part + "?ContentType=" + Document.ContentType(part), null, SignedXml.XmlDsigSHA256Url, transforms);
                if (source != null)
                {
                    XmlElement transform = (XmlElement)reference.GetElementsByTagName("Transform", XmlDSig.Ns)[0];
                    foreach (string id in signedRelationships[source].OrderBy(i => i, StringComparer.Ordinal))
                    {
                        XmlElement selected = writer.Add(transform, "mdssi", "RelationshipReference", PackageNs);
                        selected.SetAttribute("xmlns:mdssi", PackageNs);
                        selected.SetAttribute("SourceId", id);
                    }
                }
                writer.SetText(XmlDSig.Child(reference, "DigestValue"), Convert.ToBase64String(PartDigest(reference)));
            }
            XmlElement property = writer.Add(writer.Add(package, "SignatureProperties"), "SignatureProperty");
            property.SetAttribute("Id", "idSignatureTime");
            property.SetAttribute("Target", "#" + SignatureId);
            XmlElement time = writer.Add(property, "mdssi", "SignatureTime", PackageNs);
            time.SetAttribute("xmlns:mdssi", PackageNs);
            writer.Add(time, "mdssi", "Format", PackageNs, "YYYY-MM-DDThh:mm:ssTZD");
            writer.Add(time, "mdssi", "Value", PackageNs, DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"));
            writer.AddReference(writer.SignedInfo, "#" + PackageObject, "http://www.w3.org/2000/09/xmldsig#Object", SignedXml.XmlDsigSHA256Url, new string[0]);
            TElXAdESSigner xades = XAdESProcessor as TElXAdESSigner;
            if (xades != null)
                xades.Build(writer, certificate, SignedXml.XmlDsigSHA256Url);
            doc.AppendChild(writer.Signature);
            writer.Sign(certificate);
            if (xades != null)
                xades.Stamp(writer);
            Document.AddSignaturePart(XmlDSig.Save(doc));
        }
    }
}
