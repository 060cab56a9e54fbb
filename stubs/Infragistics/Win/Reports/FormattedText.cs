// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// HTML-like markup the program gives its formatted-text controls and reports (p, br, b, i, u, span
// and font with face, size and colour, text-align), read into paragraphs of styled runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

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
        /// Paragraphs of runs; whitespace collapses as in HTML.
        /// </summary>
        internal static List<FormattedParagraph> Parse(string markup, float defaultSize)
        {
            var paragraphs = new List<FormattedParagraph>();
            var current = new FormattedParagraph();
            var styles = new Stack<FormattedRun>();
            styles.Push(new FormattedRun { Size = defaultSize });
            Action newParagraph = () =>
            {
                paragraphs.Add(current);
                current = new FormattedParagraph { Alignment = current.Alignment, Justify = current.Justify };
            };
            foreach (Match m in Token.Matches(markup ?? string.Empty))
            {
                if (!m.Groups[2].Success)
                {
                    string text = Regex.Replace(WebUtility.HtmlDecode(m.Value), @"\s+", " ");
                    if (text.Length == 0) continue;
                    if (current.Runs.Count == 0 || current.Runs[current.Runs.Count - 1].Text.EndsWith(" ")) text = text.TrimStart();
                    if (text.Length == 0) continue;
                    FormattedRun run = styles.Peek().Clone();
                    run.Text = text;
                    current.Runs.Add(run);
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool closing = m.Groups[1].Value == "/";
                bool selfClosing = m.Groups[4].Value == "/";
                if (tag == "br")
                {
                    if (!closing) newParagraph();
                    continue;
                }
                if (tag == "p" || tag == "div")
                {
                    if (current.Runs.Count > 0) newParagraph();
                    if (!closing) SetAlignment(current, m.Groups[3].Value);
                    else current.Alignment = StringAlignment.Near;
                    continue;
                }
                if (closing)
                {
                    if (styles.Count > 1) styles.Pop();
                    continue;
                }
                if (selfClosing) continue;
                FormattedRun style = styles.Peek().Clone();
                if (tag == "b" || tag == "strong") style.Bold = true;
                else if (tag == "i" || tag == "em") style.Italic = true;
                else if (tag == "u") style.Underline = true;
                ApplyAttributes(style, m.Groups[3].Value);
                styles.Push(style);
            }
            if (current.Runs.Count > 0 || paragraphs.Count == 0) paragraphs.Add(current);
            return paragraphs;
        }

        private static void SetAlignment(FormattedParagraph paragraph, string attributes)
        {
            string align = Style(attributes, "text-align") ?? Value(attributes, "align");
            if (align == null) return;
            align = align.ToLowerInvariant();
            paragraph.Justify = align == "justify";
            paragraph.Alignment = align == "center" ? StringAlignment.Center : align == "right" ? StringAlignment.Far : StringAlignment.Near;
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

        private static string Value(string attributes, string name)
        {
            foreach (Match a in Attribute.Matches(attributes))
            {
                if (string.Equals(a.Groups[1].Value, name, StringComparison.OrdinalIgnoreCase)) return a.Groups[2].Value.Trim('"', '\'');
            }
            return null;
        }

        private static string Style(string attributes, string property)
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
