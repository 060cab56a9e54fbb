using ipp = Infragistics.Documents.Word.Internal.Properties;
using p = Infragistics.Documents.Word.Internal.Utilities;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Represents a paragraph.
    /// </summary>
    public class Paragraph : ContentBlock
    {
        #region Fields

        private ContentRunsCollection contentRuns;
        private AnchorsCollection anchors;

        private ParagraphProperties properties;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Paragraph"/> class.
        /// </summary>
        /// <param name="document">The <see cref="Document"/> that this paragraph will belong to.</param>
        public Paragraph(Document document) : base(document){}

        internal Paragraph(ContentBlocksCollection collection) : base(collection) {}

        #endregion Constructor

        /// <summary>
        /// An empty paragraph is skipped on export, even when it has properties.
        /// </summary>
        internal override bool HasContent { get { return this.HasContentRuns || HasAnchors; } }

        /// <summary>
        /// Gets the anchors in the paragraph.
        /// </summary>
        public AnchorsCollection Anchors
        {
            get
            {
                if (this.anchors == null)
                    this.anchors = new AnchorsCollection(this);

                return this.anchors;
            }
        }

        internal bool HasAnchors { get { return this.anchors != null && this.anchors.Count > 0; } }

        /// <summary>
        /// Gets the paragraph-level content in the paragraph.
        /// </summary>
        public ContentRunsCollection ContentRuns
        {
            get
            {
                if (this.contentRuns == null)
                    this.contentRuns = new ContentRunsCollection(this);

                return this.contentRuns;
            }
        }

        internal bool HasContentRuns { get { return this.contentRuns != null && this.contentRuns.Count > 0; } }

        /// <summary>
        /// Gets the properties of this paragraph.
        /// </summary>
        public ParagraphProperties Properties
        {
            get
            {
                // Uses the unit provider taken from the paragraph's document, so measurements
                // follow Document.Unit.
                if ( this.properties == null )
                    this.properties = new ParagraphProperties( this.UnitOfMeasurementProvider );
                return this.properties;
            }
        }

        internal bool HasProperties
        {
            get { return this.properties != null && this.properties.ShouldSerialize(); }
        }

        internal bool IsInHeaderOrFooter
        {
            get
            {
                // Walks up through the owners' parents. A cell block in a header is found through
                // the chain, while the document root ends it with a null parent.
                for (ContentBlocksCollection collection = this._Collection; collection != null; collection = collection != null ? collection.Owner.Parent : null)
                {
                    if (collection.Owner.IsHeaderOrFooter)
                        return true;
                }

                return false;
            }
        }
    }
}
