using System;
using System.Collections.Generic;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Documents.Word;
using System.Drawing.Drawing2D;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// Reuses drawing fonts, word-processor fonts and checkbox bitmaps for the length of one
	/// export. Dispose releases only the cached drawing fonts.
	/// </summary>
	internal class GraphicsCache: IDisposable
	{
		private Dictionary<System.Windows.Forms.CheckState, Bitmap> checkBoxBitmaps;
		/// <summary>
		/// The cache is checked before each insert, so the list can hold up to MaxCachedFonts + 1
		/// entries.
		/// </summary>
		private const int MaxCachedFonts = 5;
		private List<System.Drawing.Font> fontCache;
		private Dictionary<System.Drawing.Font, Infragistics.Documents.Word.Font> fontTable;
		private System.Drawing.Font baseFont;
		private ImageList imageList;
		private WordDocumentWriter wordDocumentWriter;

		internal GraphicsCache(WordDocumentWriter wordDocumentWriter, UltraGrid grid)
		{
			this.baseFont = grid.Font;
			this.imageList = grid.ImageList;
			this.wordDocumentWriter = wordDocumentWriter;
		}

		private Dictionary<System.Windows.Forms.CheckState, Bitmap> CheckBoxBitmaps
		{
			get
			{
				if (this.checkBoxBitmaps == null)
					this.checkBoxBitmaps = new Dictionary<System.Windows.Forms.CheckState, Bitmap>(Enum.GetValues(typeof(System.Windows.Forms.CheckState)).Length);

				return this.checkBoxBitmaps;
			}
		}

		private List<System.Drawing.Font> FontCache
		{
			get
			{
				if (this.fontCache == null)
					this.fontCache = new List<System.Drawing.Font>(MaxCachedFonts - 1);

				return this.fontCache;
			}
		}

		private Dictionary<System.Drawing.Font, Infragistics.Documents.Word.Font> FontTable
		{
			get
			{
				if (this.fontTable == null)
					this.fontTable = new Dictionary<System.Drawing.Font, Infragistics.Documents.Word.Font>();

				return this.fontTable;
			}
		}

		private static Bitmap CreateCheckboxBitmap(System.Windows.Forms.CheckState checkState)
		{
			// A 13-pixel square, drawn inside a 12-pixel frame so the right and bottom edges fit
			// in the bitmap.
			const int Size = 13;
			Rectangle bounds = new Rectangle(0, 0, Size - 1, Size - 1);
			Bitmap bmp = new Bitmap(Size, Size);

			using(Graphics graphics = Graphics.FromImage(bmp))
			{
				Pen checkPen;
				Pen rectPen;

				// Indeterminate swaps the colours, giving a black frame and a grey mark, so it can
				// be told apart from Checked.
				if (checkState == System.Windows.Forms.CheckState.Indeterminate)
				{
					rectPen = Pens.Black;
					checkPen = Pens.Gray;
				}
				else
				{
					rectPen = Pens.Gray;
					checkPen = Pens.Black;
				}

				graphics.DrawRectangle(rectPen, bounds);

				if (checkState == System.Windows.Forms.CheckState.Checked || checkState == System.Windows.Forms.CheckState.Indeterminate)
				{
					const int Margin = 2;
					int left = Margin;
					int bottom = Size - (Margin + 1);
					// With Size 13 this gives 6, and bottom is 10; the points draw a tick from
					// (2,6) to (6,10) to (10,2).
					int right = ( Size - 1) / 2;

					Point[] points = new Point[]
					{
						new Point(left, right),
						new Point(right, bottom),
						new Point(right, bottom),
						new Point(bottom, left),
					};

					graphics.DrawCurve(checkPen, points);
				}
			}

			return bmp;
		}

		private Infragistics.Documents.Word.Font CreateFont(System.Drawing.Font font)
		{
			Infragistics.Documents.Word.Font wordFont = this.wordDocumentWriter.CreateFont();
			wordFont.Bold = font.Bold;
			wordFont.Effects.StrikeThrough = (font.Strikeout == true ? StrikeThrough.Single : StrikeThrough.None);
			wordFont.Italic = font.Italic;
			wordFont.Name = font.Name;

			float size = font.Size;
			// Drawing font sizes are in points, while the writer may use another unit, so the size
			// is converted to the writer's Unit.
			float size2 = WordDocumentWriter.ConvertUnits(size, UnitOfMeasurement.Point, this.wordDocumentWriter.Unit);
			wordFont.Size = size2;

			wordFont.Underline = (font.Underline == true ? Infragistics.Documents.Word.Underline.Single : Infragistics.Documents.Word.Underline.None);
			return wordFont;
		}

		private System.Drawing.Font GetCachedFont(ref AppearanceData appData)
		{
			// Appearances without their own font data share the grid's font, which is never cached
			// or disposed here.
			if (!appData.HasFontData)
				return this.baseFont;

			if (this.fontCache != null)
			{
				int i=0,cnt = fontCache.Count;

				for (; i < cnt; ++i)
				{
					System.Drawing.Font cachedFont = this.fontCache[i];

					// Matching is by the font the appearance would produce from the base font, not
					// by reference.
					if (appData.FontData.IsSameFont(this.baseFont, cachedFont) == true)
						return cachedFont;
				}
			}

			System.Drawing.Font font = appData.CreateFont(this.baseFont);

			// Falls back to the grid font when no font can be built.
			if (font == null)
				return this.baseFont;

			// The list is most-recently-created first, so the last entry is the oldest and is
			// disposed before eviction.
			if (this.FontCache.Count > MaxCachedFonts)
			{
				// Any word-processor font kept in FontTable for the evicted font is not removed.
				this.fontCache[this.fontCache.Count - 1].Dispose();
				this.fontCache.RemoveAt(this.fontCache.Count - 1);
			}

			this.FontCache.Insert(0, font);

			return font;
		}

		internal Bitmap GetCheckBoxBitmap(System.Windows.Forms.CheckState checkState)
		{
			Bitmap bitmap;
			// One bitmap per CheckState, built on first use and reused for every cell.
			if (this.CheckBoxBitmaps.TryGetValue(checkState, out bitmap))
				return bitmap;

			bitmap = CreateCheckboxBitmap(checkState);
			this.CheckBoxBitmaps[checkState] = bitmap;
			return bitmap;
		}

		internal Infragistics.Documents.Word.Font GetFont(ref AppearanceData appData)
		{
			return GetFont(ref appData, false);
		}

		internal Infragistics.Documents.Word.Font GetFont(ref AppearanceData appData, bool forceCreate)
		{
			System.Drawing.Font font = this.GetCachedFont(ref appData);

			Infragistics.Documents.Word.Font wordFont = null;
			// Fonts made with forceCreate are never stored, so a caller may change them without
			// affecting other cells.
			if (forceCreate == true || this.FontTable.TryGetValue(font, out wordFont) == false)
			{
				wordFont = CreateFont(font);

				if (forceCreate == false)
					this.FontTable[font] = wordFont;
			}

			// Colour is set on every call, even on a shared font, so the last caller's ForeColor
			// wins for any earlier holder.
			wordFont.ForeColor = appData.ForeColor;

			return wordFont;
		}

		internal Image GetImage(ref AppearanceData appData)
		{
			return appData.GetImage(this.imageList);
		}

		#region IDisposable Members

		/// <summary>
		/// The checkbox bitmaps and word-processor fonts are not released here.
		/// </summary>
		public void Dispose()
		{
			if (fontCache != null)
			{
				foreach (System.Drawing.Font font in fontCache)
				{
					font.Dispose();
				}

				this.fontCache.Clear();
			}
		}

		#endregion
	}
}
