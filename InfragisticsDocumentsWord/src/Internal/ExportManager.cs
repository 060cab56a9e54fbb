using System;
using System.Collections.Generic;
using ipp = Infragistics.Documents.Word.Internal.Properties;
using p = Infragistics.Documents.Word.Internal.Utilities;
using cw = Infragistics.Documents.Word;

namespace Infragistics.Documents.Word.Internal
{
    internal class ExportManager
    {
        /// <summary>
        /// A null document or writer makes export a silent no-op, and nothing at all is written.
        /// </summary>
        internal static void Export(Document document, WordDocumentWriter writer)
        {
            if (document == null || writer == null)
                return;

            // The unit must be set before anything is written so that every measurement is
            // converted consistently.
            writer.Unit = document.Unit;
            // The defaults are written before any content. The final section goes after all blocks
            // and before EndDocument, matching the order body content must follow.
            writer.StartDocument();

            if (document.HasDocumentProperties)
                writer.DocumentProperties.InitializeFrom(document.DocumentProperties);

            if (document.HasDefaultFont)
                writer.DefaultFont.InitializeFrom(document.DefaultFont);

            if (document.HasDefaultParagraphProperties)
                writer.DefaultParagraphProperties.InitializeFrom(document.DefaultParagraphProperties);

            if (document.HasDefaultTableProperties)
                writer.DefaultTableProperties.InitializeFrom(document.DefaultTableProperties);


            ContentBlocksCollection contentBlocks = document.HasContent 
                ? document.ContentBlocks 
                : null;

            if ( contentBlocks != null )
            {
                // Only enumerate the sections when they exist
                SectionsCollection sections = document.HasSections 
                    ? document.Sections 
                    : null;

                ExportContentBlocks( contentBlocks, writer, sections );
            }
            // This is exported even when the document has no blocks, so an empty document can
            // still carry page setup and headers.
            if ( document.HasFinalSection )
                ExportSection( document.FinalSection, writer, true );

            writer.EndDocument(true);
        }

        #region ExportContentBlocks

        private static void ExportContentBlocks( ContentBlocksCollection blocks, IContentWriter writer, SectionsCollection sections )
        {
            if (blocks == null || blocks.Count == 0)
                return;

            // The count is captured once, so blocks added to the collection during export are not
            // written.
            for (int i = 0, count = blocks.Count; i < count; i++)
            {
                ContentBlock contentBlock = blocks[i];

                Paragraph paragraph = contentBlock as Paragraph;
                // Blocks that are neither paragraphs nor tables are skipped, but their sections
                // are still looked up below.
                Table table = paragraph == null ? contentBlock as Table : null;
                if (paragraph != null)
                {
                    ExportParagraph(paragraph, writer);
                }
                else if (table != null)
                {
                    ExportTable( table, writer, sections );
                }

                // Only enumerate the sections when they exist
                if ( sections != null && sections.Count > 0 )
                {
                    Section section = null;
                    // A section is written right after the block it is anchored to, which makes
                    // that block the last one of the section.
                    if ( sections.TryGetSection( contentBlock, out section ) )
                    {
                        bool isFinalSection = false;
                        // Sections found here are always non-final, even when they occur inside a
                        // table cell or a header, because they go to the document-level writer.
                        ExportSection( section, writer.DocumentWriter, isFinalSection );
                    }
                }
            }
        }

        private static void ExportParagraph(Paragraph paragraph, IContentWriter writer)
        {
            // Paragraphs with neither runs nor anchors produce no output at all, not even an empty
            // paragraph element.
            if (paragraph == null || !paragraph.HasContent)
                return;

            ParagraphProperties paragraphProperties = paragraph.HasProperties ? paragraph.Properties : null;
            writer.StartParagraph(paragraphProperties);

            int count = 0;
            AnchorsCollection anchorsCollection = paragraph.HasAnchors ? paragraph.Anchors : null;
            count = anchorsCollection != null ? anchorsCollection.Count : 0;

            int i;
            Anchor anchor;
            AnchoredPicture anchoredPicture;
            AnchoredShape anchoredShape;
            // Anchored items are written before the text runs, whatever order the caller added
            // them in.
            for (i = 0; i < count; i++)
            {
                anchor = anchorsCollection[i];
                anchoredPicture = anchor as AnchoredPicture;
                anchoredShape = anchoredPicture == null ? anchor as AnchoredShape : null;

                if (anchoredPicture != null)
                {
                    writer.AddAnchoredPicture(anchoredPicture);
                }
                else if (anchoredShape != null)
                {
                    writer.AddAnchoredShape(anchoredShape);
                }
            }

            ContentRunsCollection contentRunsCollection = paragraph.HasContentRuns ? paragraph.ContentRuns : null;
            count = contentRunsCollection != null ? contentRunsCollection.Count : 0;
            for (i = 0; i < count; i++)
            {
                ParagraphContent paragraphContent = contentRunsCollection[i];

                TextRun textRun = paragraphContent as TextRun;
                TextHyperlink hyperLink = textRun == null ? paragraphContent as TextHyperlink : null;
                // Each type test runs only when every earlier one failed; items of any other type
                // are skipped silently.
                InlinePicture inlinePicture = textRun == null && hyperLink == null ? paragraphContent as InlinePicture : null;
                InlineShape inlineShape = textRun == null && hyperLink == null && inlinePicture == null ? paragraphContent as InlineShape : null;
                PageNumberField pageNumberField = textRun == null && hyperLink == null && inlinePicture == null && inlineShape == null ? paragraphContent as PageNumberField : null;

                if (textRun != null)
                {
                    writer.AddTextRun(textRun);
                }
                else if (hyperLink != null)
                {
                    writer.AddHyperlink(hyperLink);
                }
                else if (inlinePicture != null)
                {
                    writer.AddInlinePicture(inlinePicture);
                }
                else if (inlineShape != null)
                {
                    writer.AddInlineShape(inlineShape);
                }
                else if (pageNumberField != null)
                {
                    writer.AddPageNumberField(pageNumberField);
                }
            }
            writer.EndParagraph();
        }

        private static void ExportTable( Table table, IContentWriter writer, SectionsCollection sections )
        {
            if (table == null || !table.HasContent)
                return;

            // Widths are computed in the writer's unit, which Export has already set from the
            // document.
            IList<float> columnWidths = GetColumnWidths(table, writer.Unit);
            // A table without defined columns is skipped entirely, rows included.
            if (columnWidths == null)
                return;

            TableProperties tableProperties = table.HasProperties ? table.Properties : null;
            writer.StartTable(columnWidths, tableProperties);

            TableRowsCollection rowsCollection = table.Rows;
            foreach (TableRow row in rowsCollection)
            {
                TableCellsCollection tableCellsCollection = row.HasCells ? row.Cells : null;
                // Rows without cells are skipped, so the number of rows written may be lower than
                // Rows.Count.
                if (tableCellsCollection == null || tableCellsCollection.Count == 0)
                    continue;

                TableRowProperties rowProperties = row.HasProperties ? row.Properties : null;
                writer.StartTableRow(rowProperties);

                foreach (TableCell cell in tableCellsCollection)
                {
                    TableCellProperties cellProperties = cell.HasProperties ? cell.Properties : null;
                    writer.StartTableCell(cellProperties);

                    ContentBlocksCollection cbc = null;
                    string text = null;
                    // A cell holds either nested blocks or plain text. Plain text is wrapped in a
                    // single default paragraph.
                    if (cell.HasContent(out cbc, out text))
                    {
                        if (cbc != null)
                        {
                            // Nested blocks receive the same sections, so a section anchored to a
                            // block inside a cell is also written out.
                            ExportContentBlocks( cbc, writer, sections );
                        }
                        else
                        {
                            writer.StartParagraph(null);
                            writer.AddTextRun(text);
                            writer.EndParagraph();
                        }
                    }
                    writer.EndTableCell();
                }

                writer.EndTableRow();
            }

            writer.EndTable();
        }

        #endregion ExportContentBlocks

        #region ExportSection

        private static void ExportSection( SectionBase section, WordDocumentWriter writer, bool isFinalSection )
        {
            if (section == null)
                return;

            // The final section's properties always go to FinalSectionProperties, whether or not
            // they are serialized.
            if (isFinalSection)
                writer.FinalSectionProperties.InitializeFrom(section.Properties);

            SectionHeaderFooterParts headerFooterParts = section.HeaderFooterParts;
            if (headerFooterParts != SectionHeaderFooterParts.None)
            {
                // The final section passes null here because its properties were already handed
                // over above.
                SectionProperties sectionProperties = isFinalSection ? null : section.Properties;
                SectionHeaderFooterWriterSet writers = writer.AddSectionHeaderFooter(headerFooterParts, sectionProperties);

                if (section.HeaderAllPages != null)
                {
                    // Header and footer content is written with no sections, because their owner
                    // rejects section anchors.
                    ExportContentBlocks(section.HeaderAllPages.ContentBlocks, writers.HeaderWriterAllPages, null);
                    CloseHeaderFooterWriter(writers.HeaderWriterAllPages);
                }
                if (section.HeaderFirstPageOnly != null)
                {
                    ExportContentBlocks(section.HeaderFirstPageOnly.ContentBlocks, writers.HeaderWriterFirstPageOnly, null);
                    CloseHeaderFooterWriter(writers.HeaderWriterFirstPageOnly);
                }
                if (section.FooterAllPages != null)
                {
                    ExportContentBlocks(section.FooterAllPages.ContentBlocks, writers.FooterWriterAllPages, null);
                    CloseHeaderFooterWriter(writers.FooterWriterAllPages);
                }
                if (section.FooterFirstPageOnly != null)
                {
                    ExportContentBlocks(section.FooterFirstPageOnly.ContentBlocks, writers.FooterWriterFirstPageOnly, null);
                    CloseHeaderFooterWriter(writers.FooterWriterFirstPageOnly);
                }
            }
            else if (section.HasProperties && !isFinalSection )
            {
                writer.DefineSection(section.Properties);
            }
        }

        private static void CloseHeaderFooterWriter(WordHeaderFooterWriter writer)
        {
            if (writer == null)
                return;

                // A header or footer writer that was never opened is opened first so that Close
                // always finds an open part, even when there was no content.
                WriterStateVerification.WriterState writerState = writer.StateVerification.CurrentState;
            if ( writerState.DocumentOpened == false )
                writer.Open( );

            writer.Close();
        }

        #endregion ExportSection

        private static IList<float> GetColumnWidths(Table table, UnitOfMeasurement unit)
        {
            if (!table.HasColumns)
                return null;

            List<float> columnWidths = new List<float>();

            TableColumnsCollection columnsCollection = table.Columns;
            for (int i = 0, count = columnsCollection.Count; i < count; i++)
            {
                TableColumn column = columnsCollection[i];

                // Convert 1 inch into the appropriate unit
                float width = column.PreferredWidth.HasValue
                              ? column.PreferredWidth.Value
                              : WordUtilities.ConvertFromTwips( unit, 1440 );

                columnWidths.Add(width);
            }
            return columnWidths;
        }
    }
}
