// Stand-in for the Infragistics document suite (v12.1), written from the callers in 006, 007 and 011:
// writes the WordprocessingML of one part (the body, a header or a footer): paragraphs and runs,
// hyperlinks, pictures (DrawingML), shapes (VML), page-number fields and tables.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using Infragistics.Documents.Word;
using Infragistics.Documents.Word.Internal;
using Infragistics.Documents.Word.Internal.Properties;
using static Infragistics.Documents.Word.Util.OpenXmlValues;
using Font = Infragistics.Documents.Word.Font;

namespace Infragistics.Documents.IO
{
    internal class PartWriter : IContentWriter
    {
        private const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private const string R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string WP = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        private const string A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private const string PIC = "http://schemas.openxmlformats.org/drawingml/2006/picture";
        private const string V = "urn:schemas-microsoft-com:vml";

        /// <summary>The part or a table cell: whether its last block is a paragraph.</summary>
        private class Container
        {
            internal bool EndsWithParagraph;
        }

        private class TableState
        {
            internal float[] Twips;
            internal int Column;
        }

        private readonly WordDocumentWriter doc;
        internal readonly string Root;
        internal readonly string PartName;
        private readonly List<string> relationships = new List<string>();
        private readonly Stack<Container> containers = new Stack<Container>();
        private readonly Stack<TableState> tables = new Stack<TableState>();
        private MemoryStream buffer;
        private XmlWriter xw;
        private ParagraphProperties paragraphProperties;
        internal string FinalSectionReferences = "";

        internal PartWriter(WordDocumentWriter doc, string root, string partName)
        {
            this.doc = doc;
            this.Root = root;
            this.PartName = partName;
        }

        internal bool IsOpen { get { return this.xw != null; } }
        internal bool InParagraph { get; private set; }
        internal bool InTable { get { return this.tables.Count > 0; } }

        public WordDocumentWriter DocumentWriter { get { return this.doc; } }
        public UnitOfMeasurement Unit { get { return this.doc.Unit; } }

        #region Part

        internal void Begin()
        {
            if (this.IsOpen)
                return;
            this.buffer = new MemoryStream();
            this.xw = XmlWriter.Create(this.buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            this.xw.WriteStartDocument(true);
            this.Start(this.Root);
            this.xw.WriteAttributeString("xmlns", "r", null, R);
            this.xw.WriteAttributeString("xmlns", "wp", null, WP);
            this.xw.WriteAttributeString("xmlns", "a", null, A);
            this.xw.WriteAttributeString("xmlns", "pic", null, PIC);
            this.xw.WriteAttributeString("xmlns", "v", null, V);
            if (this.Root == "document")
                this.Start("body");
            this.containers.Push(new Container());
        }

        internal void Finish()
        {
            this.EndParagraph();
            Container part = this.containers.Pop();
            if (this.Root == "document")
            {
                this.Start("sectPr");
                this.xw.WriteRaw(this.FinalSectionReferences);
                this.End();
                this.End();
            }
            else if (!part.EndsWithParagraph)
            {
                this.Empty("p");
            }
            this.End();
            this.xw.WriteEndDocument();
            this.xw.Close();
            this.xw = null;
        }

        internal string AddRelationship(string type, string target, bool external)
        {
            string id = "rId" + (this.relationships.Count + 1);
            this.relationships.Add(string.Format("<Relationship Id=\"{0}\" Type=\"{1}/{2}\" Target=\"{3}\"{4}/>", id, R, type,
                System.Security.SecurityElement.Escape(target), external ? " TargetMode=\"External\"" : ""));
            return id;
        }

        internal void WriteTo(ZipArchive zip)
        {
            using (Stream entry = zip.CreateEntry("word/" + this.PartName + ".xml").Open())
                this.buffer.WriteTo(entry);
            if (this.relationships.Count > 0)
            {
                WordDocumentWriter.Add(zip, "word/_rels/" + this.PartName + ".xml.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + string.Concat(this.relationships) + "</Relationships>");
            }
        }

        /// <summary>The document's default font and paragraph properties.</summary>
        internal string StylesXml()
        {
            StringBuilder text = new StringBuilder();
            using (this.xw = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                this.Start("styles");
                this.Start("docDefaults");
                this.Start("rPrDefault");
                this.WriteRunProperties(this.doc.DefaultFont, null, false);
                this.End();
                this.Start("pPrDefault");
                this.WriteParagraphProperties(this.doc.DefaultParagraphProperties);
                this.End();
                this.End();
                this.End();
            }
            this.xw = null;
            return text.ToString();
        }

        internal void WriteSectionBreak(string references)
        {
            this.EndParagraph();
            this.Start("p");
            this.Start("pPr");
            this.Start("sectPr");
            this.xw.WriteRaw(references);
            this.End();
            this.End();
            this.End();
            this.containers.Peek().EndsWithParagraph = true;
        }

        private void EnsureParagraph()
        {
            if (!this.InParagraph)
                this.StartParagraph(null);
        }

        #endregion Part

        #region XML helpers

        private void Start(string name) { this.xw.WriteStartElement("w", name, W); }
        private void End() { this.xw.WriteEndElement(); }
        private void Attr(string name, string value) { this.xw.WriteAttributeString("w", name, W, value); }

        private void Empty(string name)
        {
            this.Start(name);
            this.End();
        }

        private void Val(string name, string value)
        {
            this.Start(name);
            this.Attr("val", value);
            this.End();
        }

        private void WriteShading(Color color)
        {
            this.Start("shd");
            this.Attr("val", "clear");
            this.Attr("color", "auto");
            this.Attr("fill", Hex(color));
            this.End();
        }

        #endregion XML helpers

        #region Paragraphs and runs

        public void StartParagraph(ParagraphProperties properties)
        {
            this.Begin();
            this.EndParagraph();
            this.Start("p");
            this.WriteParagraphProperties(properties);
            this.paragraphProperties = properties;
            this.InParagraph = true;
        }

        private void WriteParagraphProperties(ParagraphProperties properties)
        {
            // Only the alignment reaches the XML in this stub; the library's paragraph properties
            // also carry indents and spacing, which are dropped here.
            if (properties == null || properties.Alignment == null)
                return;
            this.Start("pPr");
            this.Val("jc", new[] { "left", "center", "right", "both" }[(int)properties.Alignment.Value]);
            this.End();
        }

        public void EndParagraph()
        {
            if (!this.InParagraph)
                return;
            this.End();
            this.InParagraph = false;
            this.containers.Peek().EndsWithParagraph = true;
        }

        public void AddTextRun(string text)
        {
            this.AddTextRun(new TextRun(this.doc, text, null));
        }

        /// <summary>A new line in the text is a line break, or a new paragraph for NewParagraph.</summary>
        public void AddTextRun(TextRun run)
        {
            string[] lines = (run.Text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            NewLineType newLine = run.NewLineType != NewLineType.None ? run.NewLineType : this.doc.NewLineType;
            for (int i = 0; i < lines.Length; i++)
            {
                bool lineBreak = i > 0 && newLine != NewLineType.NewParagraph;
                if (i > 0 && !lineBreak)
                    this.StartParagraph(this.paragraphProperties);
                if (lineBreak || lines[i].Length > 0)
                    this.WriteRun(run.Font, run.CheckSpellingAndGrammar, false, lineBreak, lines[i]);
            }
        }

        private void WriteRun(Font font, bool? checkSpelling, bool link, bool lineBreak, string text)
        {
            this.EnsureParagraph();
            this.Start("r");
            this.WriteRunProperties(font, checkSpelling, link);
            if (lineBreak)
                this.Empty("br");
            if (text.Length > 0)
            {
                this.Start("t");
                this.xw.WriteAttributeString("xml", "space", null, "preserve");
                this.xw.WriteString(text);
                this.End();
            }
            this.End();
        }

        /// <summary>Only what the font sets; a hyperlink's text is blue and underlined unless set.</summary>
        private void WriteRunProperties(Font font, bool? checkSpelling, bool link)
        {
            if ((font == null || !font.ShouldSerialize()) && checkSpelling != false && !link)
                return;
            Font f = font ?? new Font(this.doc);
            this.Start("rPr");
            if (f.Name != null)
            {
                this.Start("rFonts");
                this.Attr("ascii", f.Name);
                this.Attr("hAnsi", f.Name);
                this.Attr("cs", f.Name);
                this.End();
            }
            if (f.Bold != null)
                this.Val("b", f.Bold.Value ? "1" : "0");
            if (f.Italic != null)
                this.Val("i", f.Italic.Value ? "1" : "0");
            if (f.Effects.StrikeThrough != null)
                this.Val("strike", f.Effects.StrikeThrough == StrikeThrough.Single ? "1" : "0");
            if (checkSpelling == false)
                this.Empty("noProof");
            if (f.ForeColor.A != 0)
                this.Val("color", Hex(f.ForeColor));
            else if (link)
                this.Val("color", "0563C1");
            if (f.Size != null)
            {
                string halfPoints = Number(f.ToPoints(f.Size.Value) * 2);
                this.Val("sz", halfPoints);
                this.Val("szCs", halfPoints);
            }
            // Every underline other than Single is written as none in this stub, while the
            // library's underline values include other styles, such as double.
            Underline? underline = f.Underline ?? (link ? Underline.Single : (Underline?)null);
            if (underline != null)
                this.Val("u", underline == Underline.Single ? "single" : "none");
            if (f.BackColor.A != 0)
                this.WriteShading(f.BackColor);
            this.End();
        }

        public void AddHyperlink(TextHyperlink hyperlink)
        {
            this.EnsureParagraph();
            bool link = !string.IsNullOrEmpty(hyperlink.Address);
            if (link)
            {
                this.Start("hyperlink");
                this.xw.WriteAttributeString("r", "id", R, this.AddRelationship("hyperlink", hyperlink.Address, true));
                if (hyperlink.ToolTipText != null)
                    this.Attr("tooltip", hyperlink.ToolTipText);
            }
            foreach (TextRun run in hyperlink.TextRuns)
                this.WriteRun(run.Font, run.CheckSpellingAndGrammar, link, false, run.Text ?? "");
            if (link)
                this.End();
        }

        public void AddPageNumberField(PageNumberField field)
        {
            this.EnsureParagraph();
            this.Start("fldSimple");
            this.Attr("instr", " PAGE \\* Arabic ");
            this.WriteRun(null, null, false, false, "1");
            this.End();
        }

        #endregion Paragraphs and runs

        #region Pictures and shapes

        public void AddInlinePicture(InlinePicture picture)
        {
            this.EnsureParagraph();
            SizeF size = this.PictureSize(picture.Image, picture.Size, picture);
            this.Start("r");
            this.Start("drawing");
            this.xw.WriteStartElement("wp", "inline", WP);
            foreach (string side in new[] { "distT", "distB", "distL", "distR" })
                this.xw.WriteAttributeString(side, "0");
            this.WritePicture(picture.Image, size, picture.Hyperlink.Address, null);
            this.End();
            this.End();
            this.End();
        }

        public void AddAnchoredPicture(AnchoredPicture picture)
        {
            this.EnsureParagraph();
            SizeF size = this.PictureSize(picture.Image, picture.Size, picture);
            this.Start("r");
            this.Start("drawing");
            this.xw.WriteStartElement("wp", "anchor", WP);
            this.xw.WriteAttributeString("distT", Emu(picture.ToPoints(picture.TextPadding.Top)).ToString());
            this.xw.WriteAttributeString("distB", Emu(picture.ToPoints(picture.TextPadding.Bottom)).ToString());
            this.xw.WriteAttributeString("distL", Emu(picture.ToPoints(picture.TextPadding.Left)).ToString());
            this.xw.WriteAttributeString("distR", Emu(picture.ToPoints(picture.TextPadding.Right)).ToString());
            this.xw.WriteAttributeString("simplePos", "0");
            this.xw.WriteAttributeString("relativeHeight", this.doc.NextId().ToString());
            this.xw.WriteAttributeString("behindDoc", picture.TextWrapping == AnchorTextWrapping.TextInBackground ? "1" : "0");
            this.xw.WriteAttributeString("locked", "0");
            this.xw.WriteAttributeString("layoutInCell", "1");
            this.xw.WriteAttributeString("allowOverlap", "1");
            this.xw.WriteStartElement("wp", "simplePos", WP);
            this.xw.WriteAttributeString("x", "0");
            this.xw.WriteAttributeString("y", "0");
            this.End();
            // Every horizontal reference except RightMargin is written as column, and the vertical
            // one is always the paragraph, though the library's anchors can also be placed
            // relative to the page or the margins.
            this.WritePosition("positionH", picture.RelativeHorizontalPosition == AnchorRelativeHorizontalPosition.RightMargin ? "rightMargin" : "column",
                picture.HorizontalAlignment == null ? null : picture.HorizontalAlignment.ToString(), picture.ToPoints(picture.HorizontalOffset));
            this.WritePosition("positionV", "paragraph",
                picture.VerticalAlignment == null ? null : picture.VerticalAlignment.ToString(), picture.ToPoints(picture.VerticalOffset));
            // Only TextInBackground gets its own wrapping here; every other text wrapping, such as
            // top and bottom, is written as square.
            this.WritePicture(picture.Image, size, picture.Hyperlink.Address,
                picture.TextWrapping == AnchorTextWrapping.TextInBackground ? "wrapNone" : "wrapSquare");
            this.End();
            this.End();
            this.End();
        }

        private void WritePosition(string name, string relativeFrom, string align, float offset)
        {
            this.xw.WriteStartElement("wp", name, WP);
            this.xw.WriteAttributeString("relativeFrom", relativeFrom);
            if (align != null)
                this.xw.WriteElementString("wp", "align", WP, align.ToLowerInvariant());
            else
                this.xw.WriteElementString("wp", "posOffset", WP, Emu(offset).ToString());
            this.End();
        }

        /// <summary>In points: the size set, else the image's pixels at 96 dpi.</summary>
        private SizeF PictureSize(Image image, SizeF? size, WordObject owner)
        {
            if (size == null)
                return new SizeF(image.Width * 0.75f, image.Height * 0.75f);
            return new SizeF(owner.ToPoints(size.Value.Width), owner.ToPoints(size.Value.Height));
        }

        /// <summary>The extent, an anchor's wrapping (null inline), the name and the picture itself.</summary>
        private void WritePicture(Image image, SizeF size, string address, string wrap)
        {
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                png = stream.ToArray();
            }
            int id = this.doc.NextId();
            string name = "media/image" + id + ".png";
            this.doc.media[name] = png;
            string embed = this.AddRelationship("image", name, false);
            string cx = Emu(size.Width).ToString(), cy = Emu(size.Height).ToString();

            this.xw.WriteStartElement("wp", "extent", WP);
            this.xw.WriteAttributeString("cx", cx);
            this.xw.WriteAttributeString("cy", cy);
            this.End();
            if (wrap != null)
            {
                this.xw.WriteStartElement("wp", wrap, WP);
                if (wrap == "wrapSquare")
                    this.xw.WriteAttributeString("wrapText", "bothSides");
                this.End();
            }
            this.xw.WriteStartElement("wp", "docPr", WP);
            this.xw.WriteAttributeString("id", id.ToString());
            this.xw.WriteAttributeString("name", "Picture " + id);
            if (!string.IsNullOrEmpty(address))
            {
                this.xw.WriteStartElement("a", "hlinkClick", A);
                this.xw.WriteAttributeString("r", "id", R, this.AddRelationship("hyperlink", address, true));
                this.End();
            }
            this.End();
            this.xw.WriteStartElement("a", "graphic", A);
            this.xw.WriteStartElement("a", "graphicData", A);
            this.xw.WriteAttributeString("uri", PIC);
            this.xw.WriteStartElement("pic", "pic", PIC);
            this.xw.WriteStartElement("pic", "nvPicPr", PIC);
            this.xw.WriteStartElement("pic", "cNvPr", PIC);
            this.xw.WriteAttributeString("id", "0");
            this.xw.WriteAttributeString("name", "image" + id + ".png");
            this.End();
            this.xw.WriteElementString("pic", "cNvPicPr", PIC, null);
            this.End();
            this.xw.WriteStartElement("pic", "blipFill", PIC);
            this.xw.WriteStartElement("a", "blip", A);
            this.xw.WriteAttributeString("r", "embed", R, embed);
            this.End();
            this.xw.WriteStartElement("a", "stretch", A);
            this.xw.WriteElementString("a", "fillRect", A, null);
            this.End();
            this.End();
            this.xw.WriteStartElement("pic", "spPr", PIC);
            this.xw.WriteStartElement("a", "xfrm", A);
            this.xw.WriteStartElement("a", "off", A);
            this.xw.WriteAttributeString("x", "0");
            this.xw.WriteAttributeString("y", "0");
            this.End();
            this.xw.WriteStartElement("a", "ext", A);
            this.xw.WriteAttributeString("cx", cx);
            this.xw.WriteAttributeString("cy", cy);
            this.End();
            this.End();
            this.xw.WriteStartElement("a", "prstGeom", A);
            this.xw.WriteAttributeString("prst", "rect");
            this.xw.WriteElementString("a", "avLst", A, null);
            this.End();
            this.End();
            this.End();
            this.End();
            this.End();
        }

        public void AddInlineShape(InlineShape shape)
        {
            this.WriteShape(shape.Shape, null);
        }

        public void AddAnchoredShape(AnchoredShape shape)
        {
            this.WriteShape(shape.Shape, string.Format(CultureInfo.InvariantCulture, "position:absolute;margin-left:{0}pt;margin-top:{1}pt;z-index:{2}",
                shape.ToPoints(shape.HorizontalOffset), shape.ToPoints(shape.VerticalOffset), this.doc.NextId()));
        }

        /// <summary>A line drawn in VML from its top left to its size (72 points across if unset).</summary>
        private void WriteShape(VmlShape shape, string style)
        {
            this.EnsureParagraph();
            SizeF size = shape.Size == null ? new SizeF(72, 0) : new SizeF(shape.ToPoints(shape.Size.Value.Width), shape.ToPoints(shape.Size.Value.Height));
            this.Start("r");
            this.Start("pict");
            this.xw.WriteStartElement("v", "line", V);
            if (style != null)
                this.xw.WriteAttributeString("style", style);
            this.xw.WriteAttributeString("from", "0,0");
            this.xw.WriteAttributeString("to", string.Format(CultureInfo.InvariantCulture, "{0}pt,{1}pt", size.Width, size.Height));
            this.xw.WriteAttributeString("strokeweight", "1pt");
            this.End();
            this.End();
            this.End();
        }

        #endregion Pictures and shapes

        #region Tables

        public void StartTable(IList<float> columnWidths, TableProperties properties)
        {
            this.Begin();
            this.EndParagraph();
            TableState table = new TableState { Twips = new float[columnWidths.Count] };
            for (int i = 0; i < columnWidths.Count; i++)
            {
                table.Twips[i] = columnWidths[i] > 0
                    ? WordUtilities.ConvertToTwips(this.doc.Unit, columnWidths[i])
                    : 9360f / columnWidths.Count;
            }
            this.Start("tbl");
            this.Start("tblPr");
            this.Start("tblW");
            if (properties != null && properties.PreferredWidthAsPercentage != null)
            {
                this.Attr("w", Number(properties.PreferredWidthAsPercentage.Value * 50));
                this.Attr("type", "pct");
            }
            else if (properties != null && properties.PreferredWidth != null)
            {
                this.Attr("w", Number(properties.ToPoints(properties.PreferredWidth.Value) * 20));
                this.Attr("type", "dxa");
            }
            else
            {
                this.Attr("w", "0");
                this.Attr("type", "auto");
            }
            this.End();
            TableBorderProperties borders = properties != null && properties.BorderProperties.ShouldSerialize()
                ? properties.BorderProperties
                : this.doc.DefaultTableProperties.BorderProperties;
            this.WriteBorders("tblBorders", borders, 6);
            if (properties != null && properties.Layout == TableLayout.Fixed)
            {
                this.Start("tblLayout");
                this.Attr("type", "fixed");
                this.End();
            }
            this.End();
            this.Start("tblGrid");
            foreach (float twips in table.Twips)
            {
                this.Start("gridCol");
                this.Attr("w", Number(twips));
                this.End();
            }
            this.End();
            this.tables.Push(table);
        }

        /// <summary>Top, left, bottom, right and, for a table, the inside borders, as the sides say.</summary>
        private void WriteBorders(string name, TableBorderProperties borders, int count)
        {
            if (!borders.ShouldSerialize())
                return;
            TableBorderStyle style = borders.Style ?? TableBorderStyle.Single;
            TableBorderSides sides = borders.Sides ?? TableBorderSides.All;
            string[] names = { "top", "left", "bottom", "right", "insideH", "insideV" };
            this.Start(name);
            for (int i = 0; i < count; i++)
            {
                bool drawn = style != TableBorderStyle.None && ((int)sides & (1 << i)) != 0;
                this.Start(names[i]);
                this.Attr("val", drawn ? style.ToString().ToLowerInvariant() : "nil");
                if (drawn)
                {
                    // Every drawn border is the same half-point line in automatic colour in this
                    // stub; the library's border properties also set the colour and width.
                    this.Attr("sz", "4");
                    this.Attr("space", "0");
                    this.Attr("color", "auto");
                }
                this.End();
            }
            this.End();
        }

        public void EndTable()
        {
            this.End();
            this.tables.Pop();
            this.containers.Peek().EndsWithParagraph = false;
        }

        public void StartTableRow(TableRowProperties properties)
        {
            this.Start("tr");
            this.tables.Peek().Column = 0;
            if (properties == null || !properties.ShouldSerialize())
                return;
            this.Start("trPr");
            if (properties.AllowPageBreak == false)
                this.Empty("cantSplit");
            if (properties.Height != null)
            {
                this.Start("trHeight");
                this.Attr("val", Number(properties.ToPoints(properties.Height.Value) * 20));
                this.Attr("hRule", "atLeast");
                this.End();
            }
            if (properties.IsHeaderRow)
                this.Empty("tblHeader");
            this.End();
        }

        public void EndTableRow()
        {
            this.End();
        }

        /// <summary>The cell is as wide as the grid columns it spans.</summary>
        public void StartTableCell(TableCellProperties properties)
        {
            TableState table = this.tables.Peek();
            int span = properties != null && properties.ColumnSpan > 1 ? properties.ColumnSpan.Value : 1;
            float width = 0;
            for (int i = table.Column; i < table.Column + span && i < table.Twips.Length; i++)
                width += table.Twips[i];
            table.Column += span;

            this.Start("tc");
            this.Start("tcPr");
            this.Start("tcW");
            this.Attr("w", Number(width));
            this.Attr("type", "dxa");
            this.End();
            if (span > 1)
                this.Val("gridSpan", span.ToString());
            if (properties != null)
            {
                if (properties.VerticalMerge == TableCellVerticalMerge.Start)
                    this.Val("vMerge", "restart");
                else if (properties.VerticalMerge == TableCellVerticalMerge.Continue)
                    this.Empty("vMerge");
                this.WriteBorders("tcBorders", properties.BorderProperties, 4);
                if (properties.BackColor.A != 0)
                    this.WriteShading(properties.BackColor);
                if (properties.Margins != null)
                {
                    Padding margins = properties.Margins.Value;
                    this.Start("tcMar");
                    this.WriteMargin("top", properties.ToPoints(margins.Top));
                    this.WriteMargin("left", properties.ToPoints(margins.Left));
                    this.WriteMargin("bottom", properties.ToPoints(margins.Bottom));
                    this.WriteMargin("right", properties.ToPoints(margins.Right));
                    this.End();
                }
                if (properties.HasVerticalAlignment)
                    this.Val("vAlign", new[] { "top", "center", "bottom" }[(int)properties.VerticalAlignment]);
            }
            this.End();
            this.containers.Push(new Container());
        }

        private void WriteMargin(string side, float points)
        {
            this.Start(side);
            this.Attr("w", Number(points * 20));
            this.Attr("type", "dxa");
            this.End();
        }

        /// <summary>A cell ends with a paragraph, an empty one if it has none after its last table.</summary>
        public void EndTableCell()
        {
            this.EndParagraph();
            if (!this.containers.Pop().EndsWithParagraph)
                this.Empty("p");
            this.End();
        }

        #endregion Tables
    }
}
