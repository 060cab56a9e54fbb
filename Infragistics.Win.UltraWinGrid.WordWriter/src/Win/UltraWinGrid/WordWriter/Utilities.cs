using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.ComponentModel;
using Infragistics.Documents.Word;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;
using System.Xml;
using System.Text.RegularExpressions;
using System.Text;


namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// Methods for converting Infragistics WinForming types to equivalent types used in the IGWord API.
	/// </summary>
	public static class Utilities
	{
		/// <summary>
		/// Marker that stands in for non-breaking space entities while the markup is parsed as XML,
		/// since &amp;nbsp; is not a predefined XML entity and would make the load fail. It has a
		/// leading real space plus five '\x80' characters, so it is unlikely to collide with real
		/// text.
		/// </summary>
		private static string SPACE_REPLACEMENT_CODE = " " + new string('\x80', 5);

		/// <summary>
		/// Appends this node's opening tag, with all its attributes, to the open chain and prepends
		/// its closing tag to the close chain. For parents a then b this gives "&lt;a &gt;&lt;b
		/// &gt;" and "&lt;/b&gt;&lt;/a&gt;", so the nesting stays balanced.
		/// </summary>
		private static void BuildParentTags(XmlNode parentNode, ref string openParentTags, ref string closeParentTags)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < parentNode.Attributes.Count; i++)
				sb.Append(parentNode.Attributes[i].OuterXml);

			openParentTags += string.Format("<{0} {1}>", parentNode.Name, sb.ToString());
			closeParentTags = string.Format("</{0}>", parentNode.Name) + closeParentTags;
		}

		/// <summary>
		/// Emits the accumulated fragment only when something beyond the inherited opening tags was
		/// added. This keeps a block break from producing empty wrapper-only entries.
		/// </summary>
		private static void FlushCurrentContent(ref List<string> content, ref StringBuilder sbCurrentContent, string baseSBContent,
			string closeTags, bool resetCurrentContent)
		{
			if (sbCurrentContent.Length > baseSBContent.Length)
			{
				string cellContent = string.Format("{0}{1}", sbCurrentContent.ToString(), closeTags);
				content.Add(cellContent);

				// The final flush passes false, because the builder is not used after it.
				if (resetCurrentContent)
					sbCurrentContent = new StringBuilder(baseSBContent);
			}
		}

		/// <summary>
		/// Splits formatted markup into a list of fragments. Each paragraph or horizontal rule
		/// becomes its own entry, and every entry is rewrapped in the tags of its ancestors, so
		/// each entry can be written as a separate block. Input that is not well-formed XML after
		/// the entity swap throws from Load.
		/// </summary>
		private static List<string> SplitContent(string formattedText)
		{
			// Must run before the XML load, because both entities are undefined in XML and would
			// make the parse throw.
			formattedText = Regex.Replace(formattedText, "&nbsp;|&edsp;", SPACE_REPLACEMENT_CODE);

			// Wraps the markup in a single root so that text with several top-level nodes is still
			// one document. xml:space keeps whitespace-only runs between inline tags.
			string xmlInput = string.Format("<root xml:space=\"preserve\">{0}</root>", formattedText);
			XmlTextReader xmlReader = new XmlTextReader(xmlInput, XmlNodeType.Document, null);
			// With no resolver, external DTDs and entities are never fetched while parsing.
			xmlReader.XmlResolver = null;
			XmlDocument doc = new XmlDocument();

			doc.Load(xmlReader);

			return SplitContentHelper(doc.ChildNodes[0], string.Empty, string.Empty);
		}

		private static List<string> SplitContentHelper(XmlNode node, string openParentTags, string closeParentTags)
		{
			List<string> retVal = new List<string>();
			StringBuilder sbCurrentContent = new StringBuilder(openParentTags);
			// Matches any descendant p or hr tag in the serialized child, not just the child
			// itself. Any node that contains a block must therefore be descended into rather than
			// appended whole.
			Regex htmlTags = new Regex("<\\s*p|<\\s*hr");	// permits whitespace after the '<'
			XmlNodeList childNodes = node.ChildNodes;

			for (int i = 0; i < childNodes.Count; i++)
			{
				XmlNode childNode = childNodes[i];

				// Puts the &nbsp; text back in place of the marker before the node is serialized.
				// For an element, each descendant text node is updated so its child elements stay.
				if (childNode.NodeType == XmlNodeType.Text)
					childNode.InnerText = childNode.InnerText.Replace(SPACE_REPLACEMENT_CODE, "&nbsp;");
				else if (childNode.NodeType == XmlNodeType.Element)
				{
					foreach (XmlNode textNode in childNode.SelectNodes(".//text()"))
						textNode.InnerText = textNode.InnerText.Replace(SPACE_REPLACEMENT_CODE, "&nbsp;");
				}

				// A container holding blocks is split. Content gathered so far is emitted first so
				// output order follows document order, then the children are processed with this
				// node added to the wrapper tags.
				if (htmlTags.IsMatch(childNode.InnerXml))
				{
					FlushCurrentContent(ref retVal, ref sbCurrentContent, openParentTags, closeParentTags, true);

					string newOpenParentTags = openParentTags;
					string newCloseParentTags = closeParentTags;

					BuildParentTags(childNode, ref newOpenParentTags, ref newCloseParentTags);
					retVal.AddRange(SplitContentHelper(childNode, newOpenParentTags, newCloseParentTags));
				}
				else
				{
					string lowercaseNodeName = childNode.Name.ToLower();

					if (lowercaseNodeName == "hr")
					{
						FlushCurrentContent(ref retVal, ref sbCurrentContent, openParentTags, closeParentTags, true);
						retVal.Add("<hr/>");
					}
					else if (lowercaseNodeName == "p")
					{
						FlushCurrentContent(ref retVal, ref sbCurrentContent, openParentTags, closeParentTags, true);
						retVal.Add(string.Format("{0}{1}{2}", openParentTags, childNode.OuterXml, closeParentTags));
					}
					else
						sbCurrentContent.Append(childNode.OuterXml);
				}
			}

			FlushCurrentContent(ref retVal, ref sbCurrentContent, openParentTags, closeParentTags, false);

			return retVal;
		}

        /// <summary>
        /// Returns null when the resolved padding is zero or the band is null, so callers can leave
        /// cell margins unset instead of writing zero margins. Otherwise one value is used on all
        /// four sides.
        /// </summary>
        internal static Padding? GetCellMargins(UltraGridBand band)
        {
            int marginPaddingResolved = band != null ? band.CellPaddingResolved : 0;

            return marginPaddingResolved != 0
                    ?
                    new Padding((float)marginPaddingResolved,
                                (float)marginPaddingResolved,
                                (float)marginPaddingResolved,
                                (float)marginPaddingResolved)
                    :
                    (Padding?)null;
        }


        internal static Win.HAlign GetHAlign(System.Drawing.ContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case System.Drawing.ContentAlignment.TopLeft:
                case System.Drawing.ContentAlignment.MiddleLeft:
                case System.Drawing.ContentAlignment.BottomLeft:
                    return Win.HAlign.Left;

                case System.Drawing.ContentAlignment.TopCenter:
                case System.Drawing.ContentAlignment.MiddleCenter:
                case System.Drawing.ContentAlignment.BottomCenter:
                    return Win.HAlign.Center;

                case System.Drawing.ContentAlignment.TopRight:
                case System.Drawing.ContentAlignment.MiddleRight:
                case System.Drawing.ContentAlignment.BottomRight:
                    return Win.HAlign.Right;

                // Values outside the nine named alignments fall back to centered.
                default:
                    return Win.HAlign.Center;
            }
        }


		/// <summary>
		/// Drops partial transparency, since fractional alpha is not carried through. Fully
		/// transparent and fully opaque colors pass through unchanged, as does Color.Empty, which
		/// still tests as empty afterwards.
		/// </summary>
		internal static Color GetOpaqueColor(Color color)
		{
			if (color.A == 0 || color.A == 255 || color.IsEmpty)
				return color;

			return Color.FromArgb(color.R, color.G, color.B);
		}


		internal static ParagraphAlignment GetParagraphAlignment(Win.HAlign hAlign)
		{
			switch (hAlign)
			{
				case Win.HAlign.Left:
					return ParagraphAlignment.Left;

				case Win.HAlign.Center:
					return ParagraphAlignment.Center;

				case Win.HAlign.Right:
					return ParagraphAlignment.Right;

				default:
					return ParagraphAlignment.Left;
			}
		}


		internal static ParagraphProperties GetParagraphProperties(WordDocumentWriter wordDocumentWriter, ref Win.AppearanceData appData, ParagraphAlignment paragraphAlignment)
		{
			ParagraphProperties paragraphProperties = wordDocumentWriter.CreateParagraphProperties();

			paragraphProperties.Alignment = paragraphAlignment;

			return paragraphProperties;
		}


		/// <summary>
		/// Counts ancestors, so a top-level row is 0 and a child of a top-level row is 1.
		/// </summary>
		internal static int GetRowDepth(UltraGridRow row)
		{
			int depth = 0;

			for (UltraGridRow parentRow = row.ParentRow; null != parentRow; parentRow = parentRow.ParentRow)
				depth++;

			return depth;
		}


		internal static Size GetScaledImageSize(Size originalSize, Size maxSize)
		{
			return GetScaledImageSize(originalSize, maxSize, true, false);
		}

		/// <summary>
		/// When scaleUp is false, an image already within both limits keeps its size. Otherwise,
		/// with the aspect ratio kept, the smaller of the two axis ratios is used: 400x200 into
		/// 100x100 gives ratio 0.25 and 100x50. Casting to int truncates. A zero original dimension
		/// gives an infinite ratio.
		/// </summary>
		internal static Size GetScaledImageSize(Size originalSize, Size maxSize, bool maintainAspectRatio, bool scaleUp)
		{
			if (false == scaleUp && originalSize.Width <= maxSize.Width && originalSize.Height <= maxSize.Height)
				return originalSize;

			Size scaledSize;

			if (maintainAspectRatio)
			{
				double ratio = Math.Min((double)maxSize.Height / (double)originalSize.Height, (double)maxSize.Width / (double)originalSize.Width);

				scaledSize = new Size((int)(originalSize.Width * ratio), (int)(originalSize.Height * ratio));
			}
			else
				scaledSize = new Size(maxSize.Width, maxSize.Height);

			return scaledSize;
		}


		internal static Image GetScaledImage(Image originalImage, Size maxSize)
		{
			return GetScaledImage(originalImage, maxSize, true, false);
		}

		/// <summary>
		/// Returns the same instance when no resize is needed, so callers must not assume the
		/// result is a new image they may dispose independently.
		/// </summary>
		internal static Image GetScaledImage(Image originalImage, Size maxSize, bool maintainAspectRatio, bool scaleUp)
		{
			Size scaledSize = GetScaledImageSize(originalImage.Size, maxSize, maintainAspectRatio, scaleUp);
			if (originalImage.Size == scaledSize)
				return originalImage;

			Image scaledImage = DrawUtility.CopyImage(originalImage, null, scaledSize);

			return scaledImage;
		}


		/// <summary>
		/// Border styles with no direct table equivalent, including the rounded and two-color
		/// styles, are drawn as a single line.
		/// </summary>
		internal static TableBorderStyle GetTableBorderStyle(Win.UIElementBorderStyle uIElementBorderStyle)
		{
			switch (uIElementBorderStyle)
			{
				case UIElementBorderStyle.Solid:
					return TableBorderStyle.Single;

				case UIElementBorderStyle.Dotted:
					return TableBorderStyle.Dotted;

				case UIElementBorderStyle.Dashed:
					return TableBorderStyle.Dashed;

				case UIElementBorderStyle.None:
					return TableBorderStyle.None;

				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.InsetSoft:
					return TableBorderStyle.Inset;

				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.RaisedSoft:
				case UIElementBorderStyle.Etched:
				case UIElementBorderStyle.Rounded1:
				case UIElementBorderStyle.Rounded1Etched:
				case UIElementBorderStyle.Rounded4:
				case UIElementBorderStyle.Rounded4Thick:
				case UIElementBorderStyle.TwoColor:
				case UIElementBorderStyle.WindowsVista:
				case UIElementBorderStyle.Rounded3:
					return TableBorderStyle.Single;
				case UIElementBorderStyle.Default:
				default:
					return TableBorderStyle.Single;
			}
		}


		internal static TableCellVerticalAlignment GetTableCellVerticalAlignment(Win.VAlign vAlign)
		{
			switch (vAlign)
			{
				case Win.VAlign.Top:
					return TableCellVerticalAlignment.Top;

				case Win.VAlign.Middle:
					return TableCellVerticalAlignment.Middle;

				case Win.VAlign.Bottom:
					return TableCellVerticalAlignment.Bottom;

				case Win.VAlign.Default:
				default:
					return TableCellVerticalAlignment.Top;
			}
		}


		internal static Win.VAlign GetVAlign(System.Drawing.ContentAlignment contentAlignment)
		{
			switch (contentAlignment)
			{
				case System.Drawing.ContentAlignment.TopLeft:
				case System.Drawing.ContentAlignment.TopCenter:
				case System.Drawing.ContentAlignment.TopRight:
					return Win.VAlign.Top;

				case System.Drawing.ContentAlignment.MiddleLeft:
				case System.Drawing.ContentAlignment.MiddleCenter:
				case System.Drawing.ContentAlignment.MiddleRight:
					return Win.VAlign.Middle;

				case System.Drawing.ContentAlignment.BottomLeft:
				case System.Drawing.ContentAlignment.BottomCenter:
				case System.Drawing.ContentAlignment.BottomRight:
					return Win.VAlign.Bottom;

				default:
					return Win.VAlign.Middle;
			}
		}


		internal static SizeF PixelsToPoints(SizeF sizeInPixels)
		{
			float floatWidthInPoints = DrawUtility.PixelsToPoints(sizeInPixels.Width, true);
			float floatHeightInPoints = DrawUtility.PixelsToPoints(sizeInPixels.Height, false);
			SizeF sizeInPoints = new SizeF(floatWidthInPoints, floatHeightInPoints);

			return sizeInPoints;
		}


		/// <summary>
		/// Summaries wrap onto their own line unless they sit inside the group-by row as summary
		/// cells and the leftmost summary starts at or beyond the end of the description. Otherwise
		/// they would overlap the description text.
		/// </summary>
		internal static bool ShouldSummariesBeWrapped(UltraGridGroupByRow row, UltraGridSummaryRow summariesInsideGroupByRow)
		{
			bool shouldSummariesBeWrapped = true;
			UltraGridBand band = row.Band;

			if (summariesInsideGroupByRow != null && GroupBySummaryDisplayStyle.SummaryCells == band.GroupBySummaryDisplayStyleResolved)
			{
				int leftOfLeftMostSummary = band.Summaries.GetLeftOfLeftMostSummary(summariesInsideGroupByRow);
				Size size = row.GetDescriptionSize(true);
				shouldSummariesBeWrapped = leftOfLeftMostSummary < size.Width;
			}

			// With a row layout whose labels are shown with the cell data, the summaries
			// need to be wrapped.
			if (!shouldSummariesBeWrapped && RowLayoutStyle.None != band.RowLayoutStyle &&
				RowLayoutLabelStyle.WithCellData == band.RowLayoutLabelStyle)
			{
				shouldSummariesBeWrapped = true;
			}

			return shouldSummariesBeWrapped;
		}

		#region Enum Validation

		/// <summary>
		/// Flags enums are accepted without IsDefined, because combined bit values are not
		/// individually defined.
		/// </summary>
		private static bool IsEnumFlags(Type enumType)
		{
			object[] attributes = enumType.GetCustomAttributes(typeof(FlagsAttribute), true);

			return attributes != null && attributes.Length > 0;
		}

		internal static void ValidateEnum(Type enumType, object enumVal)
		{
			// The cast to int throws for enums whose underlying type is not int.
			if (!Enum.IsDefined(enumType, enumVal) && !IsEnumFlags(enumType))
				throw new InvalidEnumArgumentException(enumType.Name, (int)enumVal, enumType);
		}

		internal static void ValidateEnum(string argumentName, Type enumType, object enumVal)
		{
			if (!Enum.IsDefined(enumType, enumVal) && !IsEnumFlags(enumType))
				throw new InvalidEnumArgumentException(argumentName, (int)enumVal, enumType);
		}
		#endregion Enum Validation

		/// <summary>
		/// Converts pixels to points.
		/// </summary>
		/// <param name="pixels">Pixels to convert.</param>
		/// <param name="horizontal">If true, uses horizontal display resolution.  Otherwise, uses vertical display resolution.</param>
		/// <returns>Pixels translated to points.</returns>
		public static float PixelsToPoints(int pixels, bool horizontal)
		{
			return DrawUtility.PixelsToPoints(pixels, horizontal);
		}

		internal static float PointsToPixels(float points, bool horizontal)
		{
			return DrawUtility.PointsToPixels(points, horizontal);
		}

		/// <summary>
		/// Converts inches to points.
		/// </summary>
		/// <param name="inches">Inches to convert.</param>
		/// <returns>Inches translated to points.</returns>
		public static float InchesToPoints(float inches)
		{
			// 72 points per inch, so 1.5 inches is 108 points.
			return inches * 72f;
		}

		/// <summary>
		/// Converts points to inches.
		/// </summary>
		/// <param name="points">Points to convert.</param>
		/// <returns>Points translated to inches.</returns>
		public static float PointsToInches(float points)
		{
			return points / 72f;
		}
	}
}
