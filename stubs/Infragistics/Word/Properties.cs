// Stand-in for the Infragistics document suite (v12.1), written from the callers in 006, 007 and 011:
// fonts and the paragraph, table, row, cell, section and document properties. A value left null
// is not written; measurements are in the unit of the provider each object was made for.
using System.Drawing;
using Infragistics.Documents.Word.Internal.Properties;

namespace Infragistics.Documents.Word.Internal.Properties
{
    public class FontEffects
    {
        public StrikeThrough? StrikeThrough { get; set; }
    }

    public class TableBorderProperties
    {
        public TableBorderStyle? Style { get; set; }
        public TableBorderSides? Sides { get; set; }

        internal bool ShouldSerialize()
        {
            return this.Style != null || this.Sides != null;
        }
    }
}

namespace Infragistics.Documents.Word
{
    /// <summary>The base of the objects whose measurements follow a provider's unit.</summary>
    public abstract class WordObject
    {
        internal IUnitOfMeasurementProvider provider;

        internal WordObject(IUnitOfMeasurementProvider provider)
        {
            this.provider = provider;
        }

        /// <summary>Without a provider a value is in points.</summary>
        internal float ToPoints(float value)
        {
            return this.provider == null ? value : WordDocumentWriter.ConvertUnits(value, this.provider.Unit, UnitOfMeasurement.Point);
        }
    }

    public class Font : WordObject
    {
        public Font(IUnitOfMeasurementProvider provider) : base(provider)
        {
            this.Effects = new FontEffects();
        }

        public string Name { get; set; }
        public float? Size { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public Underline? Underline { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public FontEffects Effects { get; private set; }

        public bool ShouldSerialize()
        {
            return this.Name != null || this.Size != null || this.Bold != null || this.Italic != null || this.Underline != null
                || !this.ForeColor.IsEmpty || !this.BackColor.IsEmpty || this.Effects.StrikeThrough != null;
        }

        public void Reset()
        {
            this.InitializeFrom(new Font(this.provider));
        }

        public void InitializeFrom(Font source)
        {
            this.Name = source.Name;
            this.Size = source.Size;
            this.Bold = source.Bold;
            this.Italic = source.Italic;
            this.Underline = source.Underline;
            this.ForeColor = source.ForeColor;
            this.BackColor = source.BackColor;
            this.Effects.StrikeThrough = source.Effects.StrikeThrough;
        }
    }

    public class ParagraphProperties : WordObject
    {
        public ParagraphProperties(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        public static ParagraphProperties Create(IUnitOfMeasurementProvider provider)
        {
            return new ParagraphProperties(provider);
        }

        public ParagraphAlignment? Alignment { get; set; }

        public bool ShouldSerialize()
        {
            return this.Alignment != null;
        }

        public void Reset()
        {
            this.Alignment = null;
        }

        public void InitializeFrom(ParagraphProperties source)
        {
            this.Alignment = source.Alignment;
        }
    }

    /// <summary>The borders every table of a document has unless its own properties say otherwise.</summary>
    public class DefaultTableProperties : WordObject
    {
        public DefaultTableProperties(IUnitOfMeasurementProvider provider) : base(provider)
        {
            this.BorderProperties = new TableBorderProperties();
        }

        public TableBorderProperties BorderProperties { get; private set; }

        public virtual bool ShouldSerialize()
        {
            return this.BorderProperties.ShouldSerialize();
        }

        public void Reset()
        {
            this.BorderProperties = new TableBorderProperties();
        }

        public void InitializeFrom(DefaultTableProperties source)
        {
            this.BorderProperties.Style = source.BorderProperties.Style;
            this.BorderProperties.Sides = source.BorderProperties.Sides;
        }
    }

    public class TableProperties : DefaultTableProperties
    {
        public TableProperties(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        public TableLayout? Layout { get; set; }
        public float? PreferredWidth { get; set; }
        public float? PreferredWidthAsPercentage { get; set; }

        public override bool ShouldSerialize()
        {
            return base.ShouldSerialize() || this.Layout != null || this.PreferredWidth != null || this.PreferredWidthAsPercentage != null;
        }
    }

    public class TableRowProperties : WordObject
    {
        public TableRowProperties(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        public float? Height { get; set; }
        public bool IsHeaderRow { get; set; }
        public bool? AllowPageBreak { get; set; }

        public bool ShouldSerialize()
        {
            return this.Height != null || this.IsHeaderRow || this.AllowPageBreak != null;
        }
    }

    public class TableCellProperties : WordObject
    {
        public TableCellProperties(IUnitOfMeasurementProvider provider) : base(provider)
        {
            this.BorderProperties = new TableBorderProperties();
        }

        private TableCellVerticalAlignment? verticalAlignment;

        /// <summary>Color.Empty: no shading.</summary>
        public Color BackColor { get; set; }
        public int? ColumnSpan { get; set; }
        /// <summary>Top until it is set; only a set alignment is written.</summary>
        public TableCellVerticalAlignment VerticalAlignment
        {
            get { return this.verticalAlignment ?? TableCellVerticalAlignment.Top; }
            set { this.verticalAlignment = value; }
        }
        internal bool HasVerticalAlignment { get { return this.verticalAlignment != null; } }
        public TableCellVerticalMerge? VerticalMerge { get; set; }
        public Padding? Margins { get; set; }
        public TableBorderProperties BorderProperties { get; private set; }

        public bool ShouldSerialize()
        {
            return this.BackColor.A != 0 || this.ColumnSpan != null || this.HasVerticalAlignment || this.VerticalMerge != null
                || this.Margins != null || this.BorderProperties.ShouldSerialize();
        }
    }

    /// <summary>A section's page setup: the callers set none, so a section keeps Word's defaults.</summary>
    public class SectionProperties : WordObject
    {
        public SectionProperties(IUnitOfMeasurementProvider provider) : base(provider)
        {
        }

        public bool ShouldSerialize()
        {
            return false;
        }

        public void Reset()
        {
        }

        public void InitializeFrom(SectionProperties source)
        {
        }
    }

    public class WordDocumentProperties
    {
        public string Title { get; set; }

        public bool ShouldSerialize()
        {
            return !string.IsNullOrEmpty(this.Title);
        }

        public void Reset()
        {
            this.Title = null;
        }

        public void InitializeFrom(WordDocumentProperties source)
        {
            this.Title = source.Title;
        }
    }
}
