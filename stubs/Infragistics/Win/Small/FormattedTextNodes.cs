// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own piece 007): the parse tree of a formatted-text value (paragraphs, anchors, texts, line
// breaks, rules and images) with the appearance of each node, as the formatted-text controls read it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum LineAlignment { Start, Center, End, Justify, Baseline }

    public enum FloatType { None, Left, Right }

    /// <summary>
    /// A formatted-text value read into its node tree.
    /// </summary>
    public class ParsedFormattedTextValue
    {
        public ParsedFormattedTextValue(string formattedText)
        {
            RootNode = FormattedText.ParseTree(formattedText, new FormattedRun { Color = Color.Empty });
        }

        public NodeBase RootNode { get; private set; }
    }

    /// <summary>
    /// Float and size of a node as its attributes give them (width and height in pixels).
    /// </summary>
    public class NodeStyle
    {
        internal NodeStyle(string attributes)
        {
            string floatType = FormattedText.Style(attributes, "float");
            FloatType = floatType == "left" ? FloatType.Left : floatType == "right" ? FloatType.Right : FloatType.None;
            Width = Pixels(FormattedText.Value(attributes, "width") ?? FormattedText.Style(attributes, "width"));
            Height = Pixels(FormattedText.Value(attributes, "height") ?? FormattedText.Style(attributes, "height"));
        }

        public FloatType FloatType { get; private set; }

        public int? Width { get; internal set; }

        public int? Height { get; internal set; }

        private static int? Pixels(string text)
        {
            int pixels;
            return text != null && int.TryParse(text.Replace("px", "").Trim(), out pixels) ? pixels : (int?)null;
        }
    }

    /// <summary>
    /// A node of the tree, in the style of the markup around it.
    /// </summary>
    public class NodeBase
    {
        private readonly List<NodeBase> children = new List<NodeBase>();
        private readonly string title;
        private readonly NodeStyle style;

        internal NodeBase(FormattedRun run, string attributes)
        {
            Run = run;
            title = FormattedText.Value(attributes, "title");
            style = new NodeStyle(attributes);
        }

        internal FormattedRun Run { get; private set; }

        internal NodeBase Parent { get; private set; }

        internal IEnumerable<NodeBase> Children { get { return children; } }

        internal T Add<T>(T node) where T : NodeBase
        {
            node.Parent = this;
            children.Add(node);
            return node;
        }

        public NodeBase FirstChildNode { get { return children.Count > 0 ? children[0] : null; } }

        public virtual NodeStyle Style { get { return style; } }

        /// <summary>
        /// The title of the node or of the nearest node around it that has one.
        /// </summary>
        public string TitleResolved
        {
            get
            {
                for (NodeBase node = this; node != null; node = node.Parent)
                {
                    if (node.title != null) return node.title;
                }
                return null;
            }
        }

        /// <summary>
        /// The alignment of the paragraph the node is in.
        /// </summary>
        public LineAlignment LineAlignmentResolved
        {
            get
            {
                for (NodeBase node = this; node != null; node = node.Parent)
                {
                    var paragraph = node as NodeParagraph;
                    if (paragraph != null && paragraph.Alignment != null) return paragraph.Alignment.Value;
                }
                return LineAlignment.Start;
            }
        }

        /// <summary>
        /// The next node in document order: the first child, else the next sibling of the node or of a node around it.
        /// </summary>
        public NodeBase GetSuccessor()
        {
            if (children.Count > 0) return children[0];
            for (NodeBase node = this; node.Parent != null; node = node.Parent)
            {
                int index = node.Parent.children.IndexOf(node);
                if (index + 1 < node.Parent.children.Count) return node.Parent.children[index + 1];
            }
            return null;
        }

        /// <summary>
        /// The node before this one in document order.
        /// </summary>
        public NodeBase GetPredecessor()
        {
            if (Parent == null) return null;
            int index = Parent.children.IndexOf(this);
            if (index == 0) return Parent;
            NodeBase node = Parent.children[index - 1];
            while (node.children.Count > 0) node = node.children[node.children.Count - 1];
            return node;
        }

        /// <summary>
        /// The node's text, followed by its descendants' if asked.
        /// </summary>
        public string GetText(bool includeDescendants)
        {
            var text = new StringBuilder(this is NodeText ? Run.Text : string.Empty);
            if (includeDescendants)
            {
                foreach (NodeBase child in children) text.Append(child.GetText(true));
            }
            return text.ToString();
        }

        /// <summary>
        /// Fills the asked properties the data lacks from the node's style, then from the font and
        /// colour of the control that owns the context, and clears the flags of what it filled.
        /// </summary>
        public void ResolveAppearance(ref AppearanceData appData, ref ResolveAppearanceContext context)
        {
            var element = context.Owner as FormattedTextUIElement;
            Control control = element != null ? element.Control : null;
            if ((context.flags & AppearancePropFlags.ForeColor) != 0 && appData.ForeColor.IsEmpty)
            {
                appData.ForeColor = !Run.Color.IsEmpty ? Run.Color : control != null ? control.ForeColor : Color.Empty;
                if (!appData.ForeColor.IsEmpty) context.flags &= ~AppearancePropFlags.ForeColor;
            }
            if ((context.flags & AppearancePropFlags.FontData) != 0)
            {
                FontData font = appData.FontData;
                Font controlFont = control != null ? control.Font : null;
                if (font.Name == null) font.Name = Run.Face ?? (controlFont != null ? controlFont.Name : null);
                if (font.SizeInPoints == 0) font.SizeInPoints = Run.Size > 0 ? Run.Size : controlFont != null ? controlFont.SizeInPoints : 0;
                if (font.Bold == DefaultableBoolean.Default) font.Bold = Run.Bold || controlFont != null && controlFont.Bold ? DefaultableBoolean.True : DefaultableBoolean.False;
                if (font.Italic == DefaultableBoolean.Default) font.Italic = Run.Italic || controlFont != null && controlFont.Italic ? DefaultableBoolean.True : DefaultableBoolean.False;
                if (font.Underline == DefaultableBoolean.Default) font.Underline = Run.Underline || controlFont != null && controlFont.Underline ? DefaultableBoolean.True : DefaultableBoolean.False;
                context.flags &= ~AppearancePropFlags.FontData;
            }
        }
    }

    public class NodeText : NodeBase
    {
        internal NodeText(FormattedRun run)
            : base(run, string.Empty)
        {
        }
    }

    public class NodeParagraph : NodeBase
    {
        internal NodeParagraph(FormattedRun run, string attributes, LineAlignment? alignment)
            : base(run, attributes)
        {
            Alignment = alignment;
        }

        internal LineAlignment? Alignment { get; private set; }
    }

    public class NodeBreakLine : NodeBase
    {
        internal NodeBreakLine(FormattedRun run)
            : base(run, string.Empty)
        {
        }
    }

    public class NodeHR : NodeBase
    {
        internal NodeHR(FormattedRun run)
            : base(run, string.Empty)
        {
        }
    }

    public class NodeAnchor : NodeBase
    {
        internal NodeAnchor(FormattedRun run, string attributes, string href)
            : base(run, attributes)
        {
            HRef = href;
        }

        public string HRef { get; private set; }
    }

    /// <summary>
    /// An image: a file named by its source, or embedded in it as a base64 data address.
    /// </summary>
    public class NodeImage : NodeBase
    {
        private readonly string source;
        private Image image;

        internal NodeImage(FormattedRun run, string attributes)
            : base(run, attributes)
        {
            source = FormattedText.Value(attributes, "src") ?? string.Empty;
        }

        public bool ImageEmbedded { get { return source.StartsWith("data:", StringComparison.OrdinalIgnoreCase); } }

        public string ImageURI { get { return ImageEmbedded ? null : source; } }

        public Image Image
        {
            get
            {
                if (image == null && ImageEmbedded)
                    image = Image.FromStream(new MemoryStream(Convert.FromBase64String(source.Substring(source.IndexOf(',') + 1))));
                return image;
            }
        }

        /// <summary>
        /// The style, a size the markup leaves out being the image's own.
        /// </summary>
        public override NodeStyle Style
        {
            get
            {
                NodeStyle style = base.Style;
                if (style.Width == null || style.Height == null)
                {
                    Image shown = ImageEmbedded ? Image : Image.FromFile(ImageURI);
                    style.Width = style.Width ?? shown.Width;
                    style.Height = style.Height ?? shown.Height;
                    if (!ImageEmbedded) shown.Dispose();
                }
                return style;
            }
        }
    }

    /// <summary>
    /// The owner of a formatted text shown by no control.
    /// </summary>
    public class FormattedLinkLabelOwner
    {
    }

    /// <summary>
    /// The element a formatted-text control shows its text in.
    /// </summary>
    public class FormattedTextUIElement : UIElement
    {
        internal FormattedTextUIElement(UIElement parent)
            : base(parent)
        {
        }
    }

    /// <summary>
    /// What an appearance is resolved for: the owner of the formatted text and the properties asked for.
    /// </summary>
    public struct ResolveAppearanceContext
    {
        public AppearancePropFlags flags;

        public ResolveAppearanceContext(FormattedLinkLabelOwner owner)
            : this()
        {
            Owner = owner;
        }

        public ResolveAppearanceContext(FormattedTextUIElement element)
            : this()
        {
            Owner = element;
        }

        public object Owner { get; private set; }
    }
}
