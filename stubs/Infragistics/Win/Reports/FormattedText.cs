// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// HTML-like markup the program gives its formatted-text controls and reports (p, br, b, i, u, span
// and font with face, size and colour, text-align; a, hr and img for the suite's 007), read into a
// node tree and from it into paragraphs of styled runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win
{
    internal class FormattedRun
    {
        internal string Text;
        internal bool Bold, Italic, Underline;
        internal float Size;
        internal string Face;
        internal Color Color = Color.Black;

        internal FormattedRun Clone()
        {
            return (FormattedRun)MemberwiseClone();
        }

        /// <summary>
        /// The run's font, in the given face when the run names none.
        /// </summary>
        internal Font CreateFont(string defaultFace)
        {
            FontStyle style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0);
            return new Font(Face ?? defaultFace, Size, style, GraphicsUnit.Point);
        }
    }

    internal class FormattedParagraph
    {
        internal readonly List<FormattedRun> Runs = new List<FormattedRun>();
        internal StringAlignment Alignment = StringAlignment.Near;
        internal bool Justify;
    }

    internal static class FormattedText
    {
        private static readonly Regex Token = new Regex(@"<(/?)([a-zA-Z0-9]+)([^>]*?)(/?)>|[^<]+|<", RegexOptions.Compiled);
        private static readonly Regex Attribute = new Regex(@"([a-zA-Z\-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", RegexOptions.Compiled);

        /// <summary>
        /// The markup as plain text, line breaks for br and paragraphs.
        /// </summary>
        internal static string ToPlainText(string markup)
        {
            var sb = new StringBuilder();
            foreach (FormattedParagraph paragraph in Parse(markup, 9f))
            {
                if (sb.Length > 0) sb.Append(Environment.NewLine);
                foreach (FormattedRun run in paragraph.Runs) sb.Append(run.Text);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Paragraphs of runs, read from the markup's node tree.
        /// </summary>
        internal static List<FormattedParagraph> Parse(string markup, float defaultSize)
        {
            var paragraphs = new List<FormattedParagraph> { new FormattedParagraph() };
            AddRuns(ParseTree(markup, new FormattedRun { Size = defaultSize }), paragraphs);
            if (paragraphs.Count > 1 && paragraphs[paragraphs.Count - 1].Runs.Count == 0) paragraphs.RemoveAt(paragraphs.Count - 1);
            return paragraphs;
        }

        private static void AddRuns(NodeBase parent, List<FormattedParagraph> paragraphs)
        {
            foreach (NodeBase node in parent.Children)
            {
                FormattedParagraph current = paragraphs[paragraphs.Count - 1];
                // An img node adds nothing to the paragraphs, and an hr only starts a new
                // paragraph without drawing a rule; the suite's formatted text shows the image and
                // draws the rule.
                if (node is NodeText) current.Runs.Add(node.Run);
                else if (node is NodeBreakLine || node is NodeHR) paragraphs.Add(new FormattedParagraph { Alignment = current.Alignment, Justify = current.Justify });
                else if (node is NodeParagraph)
                {
                    if (current.Runs.Count > 0) paragraphs.Add(current = new FormattedParagraph());
                    SetAlignment(current, node.LineAlignmentResolved);
                    AddRuns(node, paragraphs);
                    current = paragraphs[paragraphs.Count - 1];
                    if (current.Runs.Count > 0) paragraphs.Add(current = new FormattedParagraph());
                    SetAlignment(current, parent.LineAlignmentResolved);
                }
                else AddRuns(node, paragraphs);
            }
        }

        private static void SetAlignment(FormattedParagraph paragraph, LineAlignment alignment)
        {
            paragraph.Justify = alignment == LineAlignment.Justify;
            paragraph.Alignment = alignment == LineAlignment.Center ? StringAlignment.Center : alignment == LineAlignment.End ? StringAlignment.Far : StringAlignment.Near;
        }

        /// <summary>
        /// The markup's node tree under a root of the given style: paragraphs (p, div), anchors,
        /// texts in the style of their b, i, u, span and font, line breaks, rules and images.
        /// Whitespace collapses as in HTML.
        /// </summary>
        internal static NodeBase ParseTree(string markup, FormattedRun rootStyle)
        {
            var root = new NodeBase(rootStyle, string.Empty);
            NodeBase container = root;
            var styles = new Stack<FormattedRun>();
            styles.Push(rootStyle);
            bool lineStart = true;
            foreach (Match m in Token.Matches(markup ?? string.Empty))
            {
                if (!m.Groups[2].Success)
                {
                    string text = Regex.Replace(WebUtility.HtmlDecode(m.Value), @"\s+", " ");
                    if (lineStart) text = text.TrimStart();
                    if (text.Length == 0) continue;
                    FormattedRun run = styles.Peek().Clone();
                    run.Text = text;
                    container.Add(new NodeText(run));
                    lineStart = text.EndsWith(" ");
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                string attributes = m.Groups[3].Value;
                bool closing = m.Groups[1].Value == "/";
                if (tag == "br" || tag == "hr" || tag == "img")
                {
                    if (closing) continue;
                    if (tag == "img") container.Add(new NodeImage(styles.Peek(), attributes));
                    else container.Add(tag == "br" ? (NodeBase)new NodeBreakLine(styles.Peek()) : new NodeHR(styles.Peek()));
                    lineStart |= tag != "img";
                    continue;
                }
                if (tag == "p" || tag == "div")
                {
                    if (closing) container = Close<NodeParagraph>(container);
                    else container = container.Add(new NodeParagraph(styles.Peek(), attributes, Alignment(attributes)));
                    lineStart = true;
                    continue;
                }
                if (closing)
                {
                    if (tag == "a") container = Close<NodeAnchor>(container);
                    if (styles.Count > 1) styles.Pop();
                    continue;
                }
                if (m.Groups[4].Value == "/") continue;
                FormattedRun style = styles.Peek().Clone();
                if (tag == "b" || tag == "strong") style.Bold = true;
                else if (tag == "i" || tag == "em") style.Italic = true;
                else if (tag == "u") style.Underline = true;
                else if (tag == "a")
                {
                    // A link looks as in a browser unless its own style says otherwise.
                    style.Underline = true;
                    style.Color = Color.Blue;
                }
                ApplyAttributes(style, attributes);
                styles.Push(style);
                if (tag == "a") container = container.Add(new NodeAnchor(style, attributes, Value(attributes, "href")));
            }
            return root;
        }

        /// <summary>
        /// The container outside the innermost open node of the type, or the container itself when none is open.
        /// </summary>
        private static NodeBase Close<T>(NodeBase container) where T : NodeBase
        {
            for (NodeBase node = container; node.Parent != null; node = node.Parent)
            {
                if (node is T) return node.Parent;
            }
            return container;
        }

        private static LineAlignment? Alignment(string attributes)
        {
            string align = Style(attributes, "text-align") ?? Value(attributes, "align");
            if (align == null) return null;
            align = align.ToLowerInvariant();
            return align == "center" ? LineAlignment.Center : align == "right" ? LineAlignment.End : align == "justify" ? LineAlignment.Justify : LineAlignment.Start;
        }

        private static void ApplyAttributes(FormattedRun style, string attributes)
        {
            string face = Value(attributes, "face") ?? Style(attributes, "font-family");
            if (face != null) style.Face = face;
            float size;
            string sizeText = Value(attributes, "size") ?? Style(attributes, "font-size");
            if (sizeText != null && float.TryParse(Regex.Replace(sizeText, "[^0-9.]", ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size) && size > 0)
                style.Size = size;
            string color = Value(attributes, "color") ?? Style(attributes, "color");
            if (color != null)
            {
                if (Regex.IsMatch(color, "^[0-9a-fA-F]{8}$")) style.Color = Color.FromArgb(Convert.ToInt32(color, 16));
                else try { style.Color = ColorTranslator.FromHtml(color); }
                catch (Exception) { }
            }
            string weight = Style(attributes, "font-weight");
            if (weight != null) style.Bold = weight.ToLowerInvariant() == "bold";
            string fontStyle = Style(attributes, "font-style");
            if (fontStyle != null) style.Italic = fontStyle.ToLowerInvariant() == "italic";
        }

        internal static string Value(string attributes, string name)
        {
            foreach (Match a in Attribute.Matches(attributes))
            {
                if (string.Equals(a.Groups[1].Value, name, StringComparison.OrdinalIgnoreCase)) return a.Groups[2].Value.Trim('"', '\'');
            }
            return null;
        }

        internal static string Style(string attributes, string property)
        {
            string style = Value(attributes, "style");
            if (style == null) return null;
            foreach (string declaration in style.Split(';'))
            {
                int colon = declaration.IndexOf(':');
                if (colon > 0 && string.Equals(declaration.Substring(0, colon).Trim(), property, StringComparison.OrdinalIgnoreCase))
                    return declaration.Substring(colon + 1).Trim();
            }
            return null;
        }
    }
}
