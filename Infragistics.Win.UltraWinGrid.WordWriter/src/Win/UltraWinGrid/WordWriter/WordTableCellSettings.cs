using System;
using Infragistics.Documents.Word;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// A class that allows control over how each cell will be output in <see cref="UltraGridWordWriter.CellExporting"/>,
	/// <see cref="UltraGridWordWriter.HeaderCellExporting"/> and <see cref="UltraGridWordWriter.SummaryCellExporting"/> events.
	/// </summary>
	public class WordTableCellSettings
	{
		/// <summary>
		/// Wraps the word-processor cell and paragraph property objects; the setters below write
		/// straight into them.
		/// </summary>
		private TableCellProperties tableCellProperties;
		private Font font;
		private AppearanceData appData;
		private GraphicsCache graphicsCache;
		private ParagraphProperties paragraphProperties;

		/// <summary>
		/// The appearance is passed by reference only to avoid copying the struct on the call; it
		/// is copied into the field, so later changes by the caller are not seen.
		/// </summary>
		internal WordTableCellSettings(TableCellProperties tableCellProperties, ref AppearanceData appData, GraphicsCache graphicsCache, ParagraphProperties paragraphProperties)
		{
			this.graphicsCache = graphicsCache;
			this.tableCellProperties = tableCellProperties;
			this.appData = appData;
			this.paragraphProperties = paragraphProperties;
		}

		/// <summary>
		/// Sets the background color of the table cell.
		/// </summary>
		public System.Drawing.Color BackColor
		{
			get { return this.tableCellProperties.BackColor; }
			set { this.tableCellProperties.BackColor = value; }
		}

		/// <summary>
		/// Returns the <see cref="Font"/> of the cell that is being processed.
		/// </summary>
		public Font Font
		{
			get
			{
				// The font is created on first read and reused afterwards. The true argument skips
				// the shared font table, so this cell gets its own font instance and changes to it
				// reach no other cell.
				if (this.font == null)
					this.font = this.graphicsCache.GetFont(ref this.appData, true);

				return this.font;
			}
		}

		/// <summary>
		/// Sets the <see cref="ParagraphAlignment"/> of the contents of the cell. This is functionality introduced by Word itself, so the values are the same as those in Word.
		/// </summary>
		public Nullable<ParagraphAlignment> ParagraphAlignment
		{
			get { return this.paragraphProperties.Alignment; }
			// Null leaves the alignment unset on the paragraph.
			set { this.paragraphProperties.Alignment = value; }
		}

		/// <summary>
		/// Sets the <see cref="TableCellVerticalAlignment"/> of the contents of the cell. This is functionality introduced by Word itself, so the values are the same as those in Word.
		/// </summary>
		public TableCellVerticalAlignment VerticalAlignment
		{
			get { return this.tableCellProperties.VerticalAlignment; }
			set { this.tableCellProperties.VerticalAlignment = value; }
		}

		internal ParagraphProperties ParagraphProperties
		{
			get { return paragraphProperties; }
		}

		internal TableCellProperties TableCellProperties
		{
			get { return this.tableCellProperties; }
		}

		/// <summary>
		/// This returns a copy of the struct, so changing the result does not change these
		/// settings.
		/// </summary>
		internal AppearanceData AppData
		{
			get { return this.appData; }
		}
	}
}
