// Stand-in for SecureBlackbox (not available here): the XML DOM the XML signatures work on, handed
// on to System.Xml's XmlDocument (whitespace kept, no external resources fetched).
using System;
using System.IO;
using System.Xml;

namespace SBXMLCore
{
    public class TElXMLDOMNode
    {
        internal readonly XmlNode Node;

        internal TElXMLDOMNode(XmlNode node)
        {
            Node = node;
        }

        internal static TElXMLDOMNode Wrap(XmlNode node)
        {
            if (node == null)
                return null;
            return node is XmlElement ? new TElXMLDOMElement((XmlElement)node) : new TElXMLDOMNode(node);
        }

        public TElXMLDOMNode FirstChild
        {
            get { return Wrap(Node.FirstChild); }
        }

        public TElXMLDOMNode NextSibling
        {
            get { return Wrap(Node.NextSibling); }
        }

        /// <summary>
        /// The DOM node type: 1 for an element, 3 for text, 9 for the document.
        /// </summary>
        public int NodeType
        {
            get { return (int)Node.NodeType; }
        }

        public string LocalName
        {
            get { return Node.LocalName; }
        }

        public string NamespaceURI
        {
            get { return Node.NamespaceURI; }
        }

        public TElXMLDOMNodeList ChildNodes
        {
            get { return new TElXMLDOMNodeList(Node.ChildNodes); }
        }
    }

    public class TElXMLDOMNodeList
    {
        readonly XmlNodeList nodes;

        internal TElXMLDOMNodeList(XmlNodeList nodes)
        {
            this.nodes = nodes;
        }

        public int Length
        {
            get { return nodes.Count; }
        }

        public TElXMLDOMNode this[int index]
        {
            get { return TElXMLDOMNode.Wrap(nodes[index]); }
        }
    }

    public class TElXMLDOMElement : TElXMLDOMNode
    {
        internal TElXMLDOMElement(XmlElement element) : base(element)
        {
        }

        public void SetAttribute(string name, string value)
        {
            ((XmlElement)Node).SetAttribute(name, value);
        }

        public string GetAttribute(string name)
        {
            return ((XmlElement)Node).GetAttribute(name);
        }
    }

    public class TElXMLDOMDocument : TElXMLDOMNode, IDisposable
    {
        public TElXMLDOMDocument() : base(new XmlDocument { PreserveWhitespace = true, XmlResolver = null })
        {
        }

        public void LoadFromStream(Stream stream)
        {
            ((XmlDocument)Node).Load(stream);
        }

        /// <summary>
        /// Writes the document as it stands, in the encoding its declaration names (UTF-8 without
        /// one).
        /// </summary>
        public void SaveToStream(Stream stream, int options, string encoding)
        {
            ((XmlDocument)Node).Save(stream);
        }

        public TElXMLDOMElement DocumentElement
        {
            get { return (TElXMLDOMElement)Wrap(((XmlDocument)Node).DocumentElement); }
        }

        public void Dispose()
        {
        }
    }
}
