using System.Drawing;
using Infragistics.Documents.Word;
using Infragistics.Win.UltraWinFormattedText;

namespace Infragistics.Win.UltraWinFormattedText.WordWriter
{
    /// <summary>
    /// A collection of shared utility methods
    /// </summary>
    public static class Utilities
    {

        /// <summary>
        /// Only True gives true. False and Default both give false, so a Default setting is treated
        /// as off.
        /// </summary>
        internal static bool DefaultableBooleanToBool(DefaultableBoolean boolean)
        {
            bool result = false;

            if (boolean == DefaultableBoolean.True)
                result = true;

            return result;
        }

        internal static SizeF PixelsToPoints(SizeF sizeInPixels)
        {
            SizeF result;

            // The width and height are converted with different flag values, so the two axes must
            // not be swapped.
            result = new SizeF(DrawUtility.PixelsToPoints(sizeInPixels.Width, true),
                DrawUtility.PixelsToPoints(sizeInPixels.Height, false));

            return result;
        }

        internal static SizeF PixelsToWordUnits(Size sizeInPixels, WordDocumentWriter wordDocumentWriter)
        {
            SizeF result;

            // Size widens to SizeF here. Points come first because the conversions below take
            // Point as their source unit. The result ends up in whatever unit the writer is set
            // to.
            result = PixelsToPoints(sizeInPixels);
            result.Width = WordDocumentWriter.ConvertUnits(result.Width, UnitOfMeasurement.Point, wordDocumentWriter.Unit);
            result.Height = WordDocumentWriter.ConvertUnits(result.Height, UnitOfMeasurement.Point, wordDocumentWriter.Unit);
            return result;
        }


    }
}
