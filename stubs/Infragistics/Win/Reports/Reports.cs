// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Documents.Reports (a report of sections of rich text). Generate lays the
// text out on A4 pages that draw on a System.Drawing graphics (print, preview); Publish writes a PDF
// through iTextSharp with a TrueType font embedded.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Infragistics.Documents.Reports.Report.Projection;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Win;
using PdfFont = iTextSharp.text.Font;

namespace Infragistics.Documents.Reports.Report
{
    public enum FileFormat { PDF }

    public class Report
    {
        /// <summary>
        /// Every section is laid out on an A4 portrait page of 595 by 842 points, whereas the suite
        /// lets a section set its own page size and orientation.
        /// </summary>
        internal const float PageWidth = 595f, PageHeight = 842f, DefaultFontSize = 10f;

        private readonly List<SectionImpl> sections = new List<SectionImpl>();

        public ISection AddSection()
        {
            var section = new SectionImpl();
            sections.Add(section);
            return section;
        }

        /// <summary>
        /// The pages of the report.
        /// </summary>
        public ProjectionPages Generate()
        {
            var pages = new List<IProjectionPage>();
            using (var measure = new Bitmap(1, 1))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(measure))
            {
                g.PageUnit = GraphicsUnit.Point;
                foreach (SectionImpl section in sections) pages.AddRange(PageLayout.Pages(section, g));
            }
            return new ProjectionPages(pages);
        }

        /// <summary>
        /// Writes the report to the stream as a PDF; the stream is left open.
        /// </summary>
        public void Publish(Stream stream, FileFormat format)
        {
            // The format argument is ignored, so the output is always PDF; the suite can also
            // publish other formats, such as XPS.
            var document = new iTextSharp.text.Document(new iTextSharp.text.Rectangle(PageWidth, PageHeight));
            var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
            writer.CloseStream = false;
            bool first = true;
            foreach (SectionImpl section in sections)
            {
                document.SetMargins(section.PageMargins.Left, section.PageMargins.Right, section.PageMargins.Top, section.PageMargins.Bottom);
                if (first) document.Open();
                else document.NewPage();
                first = false;
                foreach (FormattedParagraph paragraph in section.Paragraphs)
                {
                    var p = new iTextSharp.text.Paragraph { Alignment = paragraph.Justify ? iTextSharp.text.Element.ALIGN_JUSTIFIED : paragraph.Alignment == StringAlignment.Center ? iTextSharp.text.Element.ALIGN_CENTER : paragraph.Alignment == StringAlignment.Far ? iTextSharp.text.Element.ALIGN_RIGHT : iTextSharp.text.Element.ALIGN_LEFT };
                    float leading = DefaultFontSize;
                    foreach (FormattedRun run in paragraph.Runs)
                    {
                        p.Add(new iTextSharp.text.Chunk(run.Text, PdfFonts.Get(run)));
                        leading = System.Math.Max(leading, run.Size);
                    }
                    p.Leading = leading * 1.2f;
                    if (paragraph.Runs.Count == 0) p.Add(new iTextSharp.text.Chunk(" ", PdfFonts.Get(new FormattedRun { Size = DefaultFontSize })));
                    document.Add(p);
                }
            }
            if (first) document.Open();
            if (sections.All(s => s.Paragraphs.Count == 0)) document.Add(new iTextSharp.text.Chunk(" "));
            document.Close();
        }
    }

    /// <summary>
    /// Embedded TrueType fonts for the PDF (Debian's DejaVu: serif for serif faces, sans otherwise).
    /// </summary>
    internal static class PdfFonts
    {
        private static readonly Dictionary<string, iTextSharp.text.pdf.BaseFont> cache = new Dictionary<string, iTextSharp.text.pdf.BaseFont>();

        internal static PdfFont Get(FormattedRun run)
        {
            bool serif = run.Face != null && (run.Face.ToLowerInvariant().Contains("times") || run.Face.ToLowerInvariant().Contains("serif") && !run.Face.ToLowerInvariant().Contains("sans"));
            string file = (serif ? "DejaVuSerif" : "DejaVuSans") + (run.Bold && run.Italic ? (serif ? "-BoldItalic" : "-BoldOblique") : run.Bold ? "-Bold" : run.Italic ? (serif ? "-Italic" : "-Oblique") : "") + ".ttf";
            iTextSharp.text.pdf.BaseFont baseFont;
            if (!cache.TryGetValue(file, out baseFont))
            {
                string path = new[] { "/usr/share/fonts/truetype/dejavu/", "/usr/share/fonts/dejavu/" }.Select(d => d + file).FirstOrDefault(File.Exists);
                baseFont = path != null
                    ? iTextSharp.text.pdf.BaseFont.CreateFont(path, iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED)
                    : iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1250, iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
                cache[file] = baseFont;
            }
            int style = run.Underline ? PdfFont.UNDERLINE : PdfFont.NORMAL;
            return new PdfFont(baseFont, run.Size, style, new iTextSharp.text.BaseColor(run.Color.R, run.Color.G, run.Color.B));
        }
    }

    internal class SectionImpl : ISection, IText
    {
        internal readonly List<FormattedParagraph> Paragraphs = new List<FormattedParagraph>();
        private readonly PageMargins pageMargins = new PageMargins();

        public PageMargins PageMargins { get { return pageMargins; } }

        /// <summary>
        /// The header and footer calls add nothing in this stub and return nothing, whereas the
        /// suite's section returns a header or footer to fill.
        /// </summary>
        public void AddHeader()
        {
        }

        public void AddFooter()
        {
        }

        public IText AddText()
        {
            // AddText returns the section itself, so all rich content goes into one paragraph
            // list, whereas the suite adds a new text element on each call.
            return this;
        }

        public void AddRichContent(string content)
        {
            Paragraphs.AddRange(FormattedText.Parse(content, Report.DefaultFontSize));
        }
    }

    /// <summary>
    /// Lays paragraphs out on pages: words wrap at the margins, a page breaks when the next line does
    /// not fit.
    /// </summary>
    internal static class PageLayout
    {
        private const float LineSpacing = 1.35f;

        internal static List<IProjectionPage> Pages(SectionImpl section, System.Drawing.Graphics g)
        {
            var pages = new List<IProjectionPage>();
            PageMargins m = section.PageMargins;
            float width = Report.PageWidth - m.Left - m.Right, bottom = Report.PageHeight - m.Bottom;
            var page = new ProjectionPage();
            float y = m.Top;
            foreach (FormattedParagraph paragraph in section.Paragraphs)
            {
                foreach (List<PlacedWord> line in Lines(paragraph, g, width))
                {
                    float height = (line.Count == 0 ? Report.DefaultFontSize : line.Max(w => w.Run.Size)) * LineSpacing;
                    if (y + height > bottom && page.Words.Count > 0)
                    {
                        pages.Add(page);
                        page = new ProjectionPage();
                        y = m.Top;
                    }
                    float lineWidth = line.Count == 0 ? 0 : line.Last().X + line.Last().Width;
                    // A justified paragraph gets no spreading here and is laid out flush left,
                    // whereas the suite's report justifies it.
                    float shift = paragraph.Alignment == StringAlignment.Center ? (width - lineWidth) / 2 : paragraph.Alignment == StringAlignment.Far ? width - lineWidth : 0;
                    foreach (PlacedWord word in line)
                    {
                        word.X += m.Left + shift;
                        word.Y = y + height - word.Run.Size * LineSpacing;
                        page.Words.Add(word);
                    }
                    y += height;
                }
            }
            pages.Add(page);
            return pages;
        }

        private static IEnumerable<List<PlacedWord>> Lines(FormattedParagraph paragraph, System.Drawing.Graphics g, float width)
        {
            var line = new List<PlacedWord>();
            float x = 0;
            foreach (FormattedRun run in paragraph.Runs)
            {
                using (Font font = run.CreateFont("DejaVu Sans"))
                {
                    foreach (string part in System.Text.RegularExpressions.Regex.Split(run.Text, @"(?<= )"))
                    {
                        if (part.Length == 0) continue;
                        float w = g.MeasureString(part, font, PointF.Empty, StringFormat.GenericTypographic).Width;
                        if (x + w > width && line.Count > 0)
                        {
                            yield return line;
                            line = new List<PlacedWord>();
                            x = 0;
                        }
                        line.Add(new PlacedWord { Text = part, Run = run, X = x, Width = w });
                        x += w;
                    }
                }
            }
            yield return line;
        }
    }

    internal class PlacedWord
    {
        internal string Text;
        internal FormattedRun Run;
        internal float X, Y, Width;
    }

    internal class ProjectionPage : IProjectionPage
    {
        internal readonly List<PlacedWord> Words = new List<PlacedWord>();

        public void Draw(Infragistics.Documents.Reports.Graphics.Graphics graphics)
        {
            System.Drawing.Graphics g = graphics.Target;
            GraphicsUnit unit = g.PageUnit;
            g.PageUnit = GraphicsUnit.Point;
            foreach (PlacedWord word in Words)
            {
                using (Font font = word.Run.CreateFont("DejaVu Sans"))
                using (var brush = new SolidBrush(word.Run.Color))
                    g.DrawString(word.Text, font, brush, word.X, word.Y, StringFormat.GenericTypographic);
            }
            g.PageUnit = unit;
        }
    }
}

namespace Infragistics.Documents.Reports.Report.Section
{
    public class PageMargins
    {
        public float Top { get; set; }
        public float Left { get; set; }
        public float Bottom { get; set; }
        public float Right { get; set; }
    }

    public interface ISection
    {
        PageMargins PageMargins { get; }

        void AddHeader();

        void AddFooter();

        IText AddText();
    }
}

namespace Infragistics.Documents.Reports.Report.Text
{
    public interface IText
    {
        void AddRichContent(string content);
    }
}

namespace Infragistics.Documents.Reports.Report.Projection
{
    public interface IProjectionPage
    {
        void Draw(Infragistics.Documents.Reports.Graphics.Graphics graphics);
    }

    public class ProjectionPages : IEnumerable<IProjectionPage>
    {
        private readonly List<IProjectionPage> pages;

        internal ProjectionPages(List<IProjectionPage> pages)
        {
            this.pages = pages;
        }

        public IProjectionPage this[int index] { get { return pages[index]; } }

        public IEnumerator<IProjectionPage> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Infragistics.Documents.Reports.Graphics
{
    /// <summary>
    /// A report's drawing surface over a System.Drawing graphics.
    /// </summary>
    public class Graphics
    {
        private System.Drawing.Drawing2D.GraphicsState state;

        public Graphics(System.Drawing.Graphics graphics)
        {
            Target = graphics;
        }

        internal System.Drawing.Graphics Target { get; private set; }

        public void SaveState()
        {
            state = Target.Save();
        }

        public void RestoreState()
        {
            if (state != null) Target.Restore(state);
        }
    }
}
