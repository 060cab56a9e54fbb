// Stand-in for the Infragistics document suite (v12.1), written from the callers in 006, 007 and 011:
// the Word writer's enums, Padding, units and their conversions.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("InfragisticsDocumentsWord")]

namespace Infragistics.Documents.Word.Internal.Utilities
{
    internal static class Units
    {
        internal static float PointsPer(UnitOfMeasurement unit)
        {
            switch (unit)
            {
                case UnitOfMeasurement.Inch: return 72f;
                case UnitOfMeasurement.PointsDotOne: return 0.1f;
                default: return 1f;
            }
        }
    }
}

namespace Infragistics.Documents.Word.Util
{
    /// <summary>How numbers and colours are written in WordprocessingML.</summary>
    internal static class OpenXmlValues
    {
        internal static string Number(double value)
        {
            return Math.Round(value).ToString(CultureInfo.InvariantCulture);
        }

        internal static string Hex(Color color)
        {
            return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>English metric units (12,700 to the point) of drawings.</summary>
        internal static long Emu(float points)
        {
            return (long)Math.Round(points * 12700);
        }
    }
}

namespace Infragistics.Documents.Word
{
    internal static class WordUtilities
    {
        internal static float ConvertToTwips(UnitOfMeasurement unit, float value)
        {
            return WordDocumentWriter.ConvertUnits(value, unit, UnitOfMeasurement.Point) * 20f;
        }

        internal static float ConvertFromTwips(UnitOfMeasurement unit, float value)
        {
            return WordDocumentWriter.ConvertUnits(value / 20f, UnitOfMeasurement.Point, unit);
        }
    }
}

namespace Infragistics.Documents.Word
{
    /// <summary>Point is the writer's default; PointsDotOne is a tenth of a point.</summary>
    public enum UnitOfMeasurement
    {
        Point = 0,
        Points = Point,
        Inch = 1,
        Inches = Inch,
        PointsDotOne = 2,
    }

    public interface IUnitOfMeasurementProvider
    {
        UnitOfMeasurement Unit { get; }
    }

    [Flags]
    public enum WriterState
    {
        DocumentOpen = 1,
        InParagraph = 2,
        TableOpen = 4,
    }

    /// <summary>How a new line in a run's text is written: a line break, or a new paragraph; a run's None
    /// takes the writer's type.</summary>
    public enum NewLineType
    {
        None,
        CarriageReturnAndLineFeed,
        NewLine,
        NewParagraph,
    }

    public enum Underline { None, Single }

    public enum StrikeThrough { None, Single }

    public enum ParagraphAlignment { Left, Center, Centered = Center, Right, Justified }

    public enum TableLayout { AutoFit, Fixed }

    public enum TableBorderStyle { None, Single, Dotted, Dashed, Inset }

    /// <summary>All: the top, left, bottom, right, inside horizontal and inside vertical borders (bits 0 to 5).</summary>
    [Flags]
    public enum TableBorderSides
    {
        None = 0,
        All = 63,
    }

    public enum TableCellVerticalAlignment { Top, Middle, Bottom }

    public enum TableCellVerticalMerge { None, Start, Continue }

    public enum RowHeightRule { AtLeast }

    public enum AnchorHorizontalAlignment { Left, Center, Right }

    public enum AnchorVerticalAlignment { Top, Center, Bottom }

    /// <summary>Square (the default) makes the text flow around the anchor.</summary>
    public enum AnchorTextWrapping { Square, TextInBackground }

    /// <summary>Column (the default) measures the offset from the column's left edge.</summary>
    public enum AnchorRelativeHorizontalPosition { Column, RightMargin }

    public enum ShapeType { Line }

    public enum PageNumberFieldFormat { Decimal }

    [Flags]
    public enum SectionHeaderFooterParts
    {
        None = 0,
        HeaderAllPages = 1,
        HeaderFirstPageOnly = 2,
        FooterAllPages = 4,
        FooterFirstPageOnly = 8,
    }

    /// <summary>Space around a cell's content or an anchor, in the writer's unit.</summary>
    public struct Padding
    {
        public static readonly Padding Empty = new Padding();

        public Padding(float left, float top, float right, float bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public float Left { get; }
        public float Top { get; }
        public float Right { get; }
        public float Bottom { get; }
    }
}
