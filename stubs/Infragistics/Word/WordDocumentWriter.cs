// Stand-in for the Infragistics document suite (v12.1), written from the callers in 006, 007 and 011:
// the streaming Word writer. The body and each header or footer are written as WordprocessingML
// parts; EndDocument packs them with the pictures (PNG), styles and properties into a .docx.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using Infragistics.Documents.IO;
using Infragistics.Documents.Word.Internal;
using Infragistics.Documents.Word.Internal.Utilities;

namespace Infragistics.Documents.Word.Internal
{
    internal interface IContentWriter
    {
        WordDocumentWriter DocumentWriter { get; }
        UnitOfMeasurement Unit { get; }
        void StartParagraph(ParagraphProperties properties);
        void EndParagraph();
        void AddTextRun(string text);
        void AddTextRun(TextRun textRun);
        void AddHyperlink(TextHyperlink hyperlink);
        void AddInlinePicture(InlinePicture picture);
        void AddInlineShape(InlineShape shape);
        void AddAnchoredPicture(AnchoredPicture picture);
        void AddAnchoredShape(AnchoredShape shape);
        void AddPageNumberField(PageNumberField field);
        void StartTable(IList<float> columnWidths, TableProperties properties);
        void EndTable();
        void StartTableRow(TableRowProperties properties);
        void EndTableRow();
        void StartTableCell(TableCellProperties properties);
        void EndTableCell();
    }

    internal class WriterStateVerification
    {
        internal class WriterState
        {
            internal bool DocumentOpened;
        }

        internal readonly WriterState CurrentState = new WriterState();
    }
}

namespace Infragistics.Documents.Word
{
    internal class SectionHeaderFooterWriterSet
    {
        internal WordHeaderFooterWriter HeaderWriterAllPages;
        internal WordHeaderFooterWriter HeaderWriterFirstPageOnly;
        internal WordHeaderFooterWriter FooterWriterAllPages;
        internal WordHeaderFooterWriter FooterWriterFirstPageOnly;
    }

    /// <summary>A header or footer part, opened by its first content or by Open; 011 closes each one it made.</summary>
    internal class WordHeaderFooterWriter : PartWriter
    {
        internal readonly WriterStateVerification StateVerification = new WriterStateVerification();

        /// <summary>"header" or "footer".</summary>
        internal readonly string Kind;

        internal WordHeaderFooterWriter(WordDocumentWriter doc, string kind, int number) : base(doc, kind == "header" ? "hdr" : "ftr", kind + number)
        {
            this.Kind = kind;
        }

        internal void Open()
        {
            this.Begin();
            this.StateVerification.CurrentState.DocumentOpened = true;
        }

        internal void Close()
        {
            this.Finish();
            this.StateVerification.CurrentState.DocumentOpened = false;
        }
    }

    public class WordDocumentWriter : IContentWriter, IUnitOfMeasurementProvider, IDisposable
    {
        private readonly Stream stream;
        private readonly bool ownsStream;
        private readonly PartWriter body;
        private readonly List<WordHeaderFooterWriter> headersFooters = new List<WordHeaderFooterWriter>();
        internal readonly Dictionary<string, byte[]> media = new Dictionary<string, byte[]>();
        private int lastId;

        private WordDocumentWriter(Stream stream, bool ownsStream)
        {
            this.stream = stream;
            this.ownsStream = ownsStream;
            this.body = new PartWriter(this, "document", "document");
            this.DocumentProperties = new WordDocumentProperties();
            this.DefaultFont = new Font(this);
            this.DefaultParagraphProperties = new ParagraphProperties(this);
            this.DefaultTableProperties = new DefaultTableProperties(this);
            this.FinalSectionProperties = new SectionProperties(this);
        }

        public static WordDocumentWriter Create(string fileName)
        {
            return new WordDocumentWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite), true);
        }

        /// <summary>The stream stays open when the writer closes.</summary>
        public static WordDocumentWriter Create(Stream stream)
        {
            return new WordDocumentWriter(stream, false);
        }

        public static float ConvertUnits(float value, UnitOfMeasurement from, UnitOfMeasurement to)
        {
            return value * Units.PointsPer(from) / Units.PointsPer(to);
        }

        public UnitOfMeasurement Unit { get; set; }
        public NewLineType NewLineType { get; set; }
        public WordDocumentProperties DocumentProperties { get; private set; }
        public Font DefaultFont { get; private set; }
        public ParagraphProperties DefaultParagraphProperties { get; private set; }
        public DefaultTableProperties DefaultTableProperties { get; private set; }
        public SectionProperties FinalSectionProperties { get; private set; }

        public WriterState WriterState
        {
            get
            {
                WriterState state = 0;
                if (this.body.IsOpen)
                    state |= WriterState.DocumentOpen;
                if (this.body.InParagraph)
                    state |= WriterState.InParagraph;
                if (this.body.InTable)
                    state |= WriterState.TableOpen;
                return state;
            }
        }

        WordDocumentWriter IContentWriter.DocumentWriter { get { return this; } }

        internal int NextId()
        {
            return ++this.lastId;
        }

        public Font CreateFont() { return new Font(this); }
        public ParagraphProperties CreateParagraphProperties() { return new ParagraphProperties(this); }
        public TableProperties CreateTableProperties() { return new TableProperties(this); }
        public TableRowProperties CreateTableRowProperties() { return new TableRowProperties(this); }
        public TableCellProperties CreateTableCellProperties() { return new TableCellProperties(this); }
        public InlinePicture CreateInlinePicture(Image image) { return new InlinePicture(this, image); }
        public AnchoredPicture CreateAnchoredPicture(Image image) { return new AnchoredPicture(this, image); }

        public void StartDocument()
        {
            this.body.Begin();
        }

        public void StartParagraph() { this.body.StartParagraph(null); }
        public void StartParagraph(ParagraphProperties properties) { this.body.StartParagraph(properties); }
        public void EndParagraph() { this.body.EndParagraph(); }
        public void AddTextRun(string text) { this.body.AddTextRun(text); }
        public void AddTextRun(string text, Font font) { this.body.AddTextRun(new TextRun(this, text, font)); }

        public void AddTextRun(string text, Font font, bool? checkSpellingAndGrammar)
        {
            TextRun run = new TextRun(this, text, font);
            run.CheckSpellingAndGrammar = checkSpellingAndGrammar;
            this.body.AddTextRun(run);
        }

        public void AddTextRun(TextRun textRun) { this.body.AddTextRun(textRun); }

        public void AddNewLine(NewLineType newLineType)
        {
            TextRun run = new TextRun(this, "\n", null);
            run.NewLineType = newLineType;
            this.body.AddTextRun(run);
        }

        public void AddHyperlink(string address, string text, Font font, string toolTipText)
        {
            TextHyperlink hyperlink = new TextHyperlink(this, address, null);
            hyperlink.TextRuns.Add(new TextRun(this, text, font));
            hyperlink.ToolTipText = toolTipText;
            this.body.AddHyperlink(hyperlink);
        }

        public void AddHyperlink(TextHyperlink hyperlink) { this.body.AddHyperlink(hyperlink); }
        public void AddInlinePicture(InlinePicture picture) { this.body.AddInlinePicture(picture); }

        public void AddInlinePicture(Image image, SizeF? size)
        {
            InlinePicture picture = new InlinePicture(this, image);
            picture.Size = size;
            this.body.AddInlinePicture(picture);
        }

        public void AddInlineShape(InlineShape shape) { this.body.AddInlineShape(shape); }
        public void AddInlineShape(VmlShape shape) { this.body.AddInlineShape(new InlineShape(shape.provider, shape)); }
        public void AddAnchoredPicture(AnchoredPicture picture) { this.body.AddAnchoredPicture(picture); }
        public void AddAnchoredShape(AnchoredShape shape) { this.body.AddAnchoredShape(shape); }
        public void AddPageNumberField(PageNumberField field) { this.body.AddPageNumberField(field); }

        /// <summary>Columns of equal width, 6.5 inches across together (a page less its margins).</summary>
        public void StartTable(int columnCount, TableProperties properties) { this.body.StartTable(new float[columnCount], properties); }

        public void StartTable(IList<float> columnWidths, TableProperties properties) { this.body.StartTable(columnWidths, properties); }
        public void EndTable() { this.body.EndTable(); }
        public void StartTableRow(TableRowProperties properties) { this.body.StartTableRow(properties); }
        public void EndTableRow() { this.body.EndTableRow(); }
        public void StartTableCell(TableCellProperties properties) { this.body.StartTableCell(properties); }
        public void EndTableCell() { this.body.EndTableCell(); }

        /// <summary>
        /// Makes the writers of a section's headers and footers. With properties the section ends
        /// here (a section break); without, they belong to the document's final section.
        /// </summary>
        internal SectionHeaderFooterWriterSet AddSectionHeaderFooter(SectionHeaderFooterParts parts, SectionProperties properties)
        {
            SectionHeaderFooterWriterSet set = new SectionHeaderFooterWriterSet();
            StringBuilder references = new StringBuilder();
            set.HeaderWriterAllPages = this.AddHeaderFooter(parts, SectionHeaderFooterParts.HeaderAllPages, "header", "default", references);
            set.HeaderWriterFirstPageOnly = this.AddHeaderFooter(parts, SectionHeaderFooterParts.HeaderFirstPageOnly, "header", "first", references);
            set.FooterWriterAllPages = this.AddHeaderFooter(parts, SectionHeaderFooterParts.FooterAllPages, "footer", "default", references);
            set.FooterWriterFirstPageOnly = this.AddHeaderFooter(parts, SectionHeaderFooterParts.FooterFirstPageOnly, "footer", "first", references);
            if ((parts & (SectionHeaderFooterParts.HeaderFirstPageOnly | SectionHeaderFooterParts.FooterFirstPageOnly)) != 0)
                references.Append("<w:titlePg/>");

            if (properties == null)
                this.body.FinalSectionReferences = references.ToString();
            else
                this.body.WriteSectionBreak(references.ToString());
            return set;
        }

        private WordHeaderFooterWriter AddHeaderFooter(SectionHeaderFooterParts parts, SectionHeaderFooterParts part, string kind, string type, StringBuilder references)
        {
            if ((parts & part) == 0)
                return null;
            WordHeaderFooterWriter writer = new WordHeaderFooterWriter(this, kind, this.headersFooters.Count + 1);
            this.headersFooters.Add(writer);
            string id = this.body.AddRelationship(kind, writer.PartName + ".xml", false);
            references.AppendFormat("<w:{0}Reference w:type=\"{1}\" r:id=\"{2}\"/>", kind, type, id);
            return writer;
        }

        /// <summary>
        /// The properties argument is ignored in this stub, so the section break carries no page
        /// settings, while Infragistics writes the given section properties.
        /// </summary>
        internal void DefineSection(SectionProperties properties)
        {
            this.body.WriteSectionBreak("");
        }

        public void EndDocument()
        {
            this.EndDocument(true);
        }

        /// <summary>Writes the package; flush: flush the stream after it.</summary>
        public void EndDocument(bool flush)
        {
            this.body.Finish();
            this.WritePackage();
            if (flush)
                this.stream.Flush();
        }

        private void WritePackage()
        {
            using (ZipArchive zip = new ZipArchive(this.stream, ZipArchiveMode.Create, true))
            {
                StringBuilder types = new StringBuilder("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/><Default Extension=\"png\" ContentType=\"image/png\"/>"
                    + "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/>"
                    + "<Override PartName=\"/word/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.styles+xml\"/>"
                    + "<Override PartName=\"/docProps/core.xml\" ContentType=\"application/vnd.openxmlformats-package.core-properties+xml\"/>");
                foreach (WordHeaderFooterWriter part in this.headersFooters)
                {
                    types.AppendFormat("<Override PartName=\"/word/{0}.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.{1}+xml\"/>",
                        part.PartName, part.Kind);
                }
                Add(zip, "[Content_Types].xml", types.Append("</Types>").ToString());
                Add(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/>"
                    + "<Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties\" Target=\"docProps/core.xml\"/>"
                    + "</Relationships>");
                // Only the title of DocumentProperties goes into core.xml in this stub, while
                // Infragistics also writes the document's other properties.
                Add(zip, "docProps/core.xml", "<cp:coreProperties xmlns:cp=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\""
                    + " xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title>" + System.Security.SecurityElement.Escape(this.DocumentProperties.Title) + "</dc:title></cp:coreProperties>");
                Add(zip, "word/styles.xml", this.body.StylesXml());
                this.body.AddRelationship("styles", "styles.xml", false);
                this.body.WriteTo(zip);
                foreach (WordHeaderFooterWriter part in this.headersFooters)
                    part.WriteTo(zip);
                foreach (KeyValuePair<string, byte[]> picture in this.media)
                {
                    using (Stream entry = zip.CreateEntry("word/" + picture.Key).Open())
                        entry.Write(picture.Value, 0, picture.Value.Length);
                }
            }
        }

        internal static void Add(ZipArchive zip, string name, string xml)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                writer.Write(xml);
            }
        }

        public void Flush()
        {
            this.stream.Flush();
        }

        /// <summary>Closes the file the writer made; a stream handed to Create stays open.</summary>
        public void Close()
        {
            if (this.ownsStream)
                this.stream.Close();
        }

        public void Dispose()
        {
            this.Close();
        }
    }
}
