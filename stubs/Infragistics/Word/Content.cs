// Stand-in for the Infragistics document suite (v12.1), written from the callers in 006, 007 and 011:
// what a paragraph holds (text runs, hyperlinks, pictures, shapes, page-number fields) and the
// pictures and shapes anchored to it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Documents.Word
{
    public abstract class ParagraphContent : WordObject
    {
        internal ParagraphContent(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        internal void InitUnitOfMeasurementProvider(IUnitOfMeasurementProvider provider)
        {
            this.provider = provider;
        }
    }

    public class TextRun : ParagraphContent
    {
        public TextRun(string text, Font font) : this(null, text, font)
        {
        }

        public TextRun(IUnitOfMeasurementProvider provider, string text, Font font) : base(provider)
        {
            this.Text = text;
            this.Font = font;
        }

        public string Text { get; set; }
        public Font Font { get; set; }
        public bool? CheckSpellingAndGrammar { get; set; }
        public NewLineType NewLineType { get; set; }
    }

    public class Hyperlink
    {
        public string Address { get; set; }

        /// <summary>Throws for a missing address (the callers allow no empty one); trims the address.</summary>
        internal static void VerifyAddress(ref string address, bool allowEmpty)
        {
            address = address == null ? null : address.Trim();
            if (string.IsNullOrEmpty(address))
                throw new ArgumentNullException("address");
        }
    }

    public class TextHyperlink : ParagraphContent
    {
        public TextHyperlink(IUnitOfMeasurementProvider provider, string address, string text) : base(provider)
        {
            this.Address = address;
            this.TextRuns = new List<TextRun>();
            if (text != null)
                this.TextRuns.Add(new TextRun(provider, text, null));
        }

        public string Address { get; set; }
        public IList<TextRun> TextRuns { get; set; }
        public string ToolTipText { get; set; }
    }

    public class InlinePicture : ParagraphContent
    {
        public InlinePicture(IUnitOfMeasurementProvider provider, Image image) : base(provider)
        {
            this.Image = image;
        }

        public static InlinePicture Create(IUnitOfMeasurementProvider provider, Image image)
        {
            return new InlinePicture(provider, image);
        }

        public Image Image { get; set; }

        /// <summary>Null: the image's own size at 96 dpi.</summary>
        public SizeF? Size { get; set; }

        public Hyperlink Hyperlink { get; } = new Hyperlink();
    }

    /// <summary>A drawn shape, a line (the one shape type); its size is in the unit of the provider it was made for.</summary>
    public class VmlShape : WordObject
    {
        private VmlShape(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        public static VmlShape Create(IUnitOfMeasurementProvider provider, ShapeType shapeType)
        {
            return new VmlShape(provider);
        }

        public SizeF? Size { get; set; }
    }

    public class InlineShape : ParagraphContent
    {
        public InlineShape(IUnitOfMeasurementProvider provider, ShapeType shapeType) : this(provider, VmlShape.Create(provider, shapeType))
        {
        }

        public InlineShape(IUnitOfMeasurementProvider provider, VmlShape shape) : base(provider)
        {
            this.Shape = shape;
        }

        public VmlShape Shape { get; private set; }

        public SizeF? Size
        {
            get { return this.Shape.Size; }
            set { this.Shape.Size = value; }
        }
    }

    /// <summary>The page number in decimal, the one format.</summary>
    public class PageNumberField : ParagraphContent
    {
        public PageNumberField(IUnitOfMeasurementProvider provider, PageNumberFieldFormat format) : base(provider)
        {
        }
    }

    /// <summary>A picture or shape placed relative to its paragraph rather than in its text.</summary>
    public abstract class Anchor : WordObject
    {
        internal Anchor(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        public AnchorHorizontalAlignment? HorizontalAlignment { get; set; }
        public AnchorVerticalAlignment? VerticalAlignment { get; set; }
        public float HorizontalOffset { get; set; }
        public float VerticalOffset { get; set; }
        public AnchorRelativeHorizontalPosition RelativeHorizontalPosition { get; set; }
        public AnchorTextWrapping TextWrapping { get; set; }
        public Padding TextPadding { get; set; }
    }

    public class AnchoredPicture : Anchor
    {
        public AnchoredPicture(IUnitOfMeasurementProvider provider, Image image) : base(provider)
        {
            this.Image = image;
        }

        public Image Image { get; set; }
        public SizeF? Size { get; set; }
        public Hyperlink Hyperlink { get; } = new Hyperlink();
    }

    public class AnchoredShape : Anchor
    {
        public AnchoredShape(ShapeType shapeType, IUnitOfMeasurementProvider provider) : this(VmlShape.Create(provider, shapeType), provider)
        {
        }

        public AnchoredShape(VmlShape shape, IUnitOfMeasurementProvider provider) : base(provider)
        {
            this.Shape = shape;
        }

        public VmlShape Shape { get; private set; }
    }
}
