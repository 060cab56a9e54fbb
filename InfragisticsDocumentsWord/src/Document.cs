using System;
using System.Text;
using System.IO;
using p = Infragistics.Documents.Word.Internal.Utilities;
using System.Drawing;
using Infragistics.Documents.Word.Internal;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Represents a Word document.
    /// </summary>
    public class Document : IUnitOfMeasurementProvider, IContentBlocksCollectionOwner
    {
        #region Constants

        /// <summary>
        /// The default file extension for Word documents.
        /// </summary>
        public const string DefaultFileExtension = "docx";

        /// <summary>
        /// The default unit of measurement.
        /// </summary>
        public const UnitOfMeasurement DefaultUnitOfMeasurement = UnitOfMeasurement.Inch;

        #endregion Constants

        #region Fields

        /// <summary>
        /// Each lazily created member below stays null until its getter is first read, so the
        /// matching Has* checks can skip export without allocating anything.
        /// </summary>
        private WordDocumentProperties documentProperties;
        private Font defaultFont;
        /// <summary>
        /// Starts as DefaultUnitOfMeasurement, assigned by the constructor; Reset assigns the
        /// default again.
        /// </summary>
        private UnitOfMeasurement unit;

        private ContentBlocksCollection contentBlocks;

        private ParagraphProperties defaultParagraphProperties;
        private DefaultTableProperties defaultTableProperties;

        private DocumentFinalSection finalSection;

        private SectionsCollection sections;

        private NewLineType newLineType;

        /// <summary>
        /// Cached so the owner interface hands out the same delegate instance on every read.
        /// </summary>
        private ContentBlocksCollection.ItemRemovingDelegate itemRemovingDelegate;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Document"/> class.
        /// </summary>
        public Document()
		{
            this.unit = Document.DefaultUnitOfMeasurement;
		}

        #endregion Constructor

        /// <summary>
        /// Gets the collection of the document's content blocks.
        /// </summary>
        public ContentBlocksCollection ContentBlocks
        {
            get
            {
                // The document passes itself both as the owning document and as the collection
                // owner, which makes it the root whose Parent is null.
                if (this.contentBlocks == null)
                    this.contentBlocks = new ContentBlocksCollection(this, this);

                return this.contentBlocks;
            }
        }

        /// <summary>
        /// Reads the field rather than the property so that asking the question never creates an
        /// empty collection.
        /// </summary>
        internal bool HasContent { get { return this.contentBlocks != null && this.contentBlocks.Count > 0; } }

        /// <summary>
        /// Keeps the sections collection in step with the content: a section anchored to a removed
        /// block is dropped with it. The false argument is passed through to RemoveHelper
        /// unchanged.
        /// </summary>
        private void OnContentBlockRemoved( ContentBlock item )
        {
            if ( this.sections != null && this.sections.Contains( item ) )
                this.sections.RemoveHelper( item, false );
        }

        /// <summary>
        /// Gets the collection of the document's properties.
        /// </summary>
        public WordDocumentProperties DocumentProperties
        {
            get
            {
                if (this.documentProperties == null)
                    this.documentProperties = new WordDocumentProperties();

                return this.documentProperties;
            }
        }

        /// <summary>
        /// Determines whether the document has custom properties.
        /// </summary>
        public bool HasDocumentProperties
        {
            get
            {
                // True only when properties were created and hold something to write; merely
                // reading DocumentProperties creates an empty object but leaves this false.
                return this.documentProperties != null && this.documentProperties.ShouldSerialize();
            }
        }

        /// <summary>
        /// Returns the default document font.
        /// </summary>
        public Font DefaultFont
        {
            get
            {
                if (this.defaultFont == null)
                    this.defaultFont = new Font(this);

                return this.defaultFont;
            }
        }

        /// <summary>
        /// A default font that was read but never changed reports nothing to serialize, so export
        /// leaves the writer's own default in place.
        /// </summary>
        internal bool HasDefaultFont { get { return this.defaultFont != null && this.defaultFont.ShouldSerialize(); } }

        /// <summary>
        /// Gets the document's default paragraph properties.
        /// </summary>
        public ParagraphProperties DefaultParagraphProperties
        {
            get
            {
                if (this.defaultParagraphProperties == null)
                    this.defaultParagraphProperties = new ParagraphProperties(this);

                return this.defaultParagraphProperties;
            }
        }

        /// <summary>
        /// Determines whether the document a default paragraph properties.
        /// </summary>
        public bool HasDefaultParagraphProperties
        {
            get
            {
                return this.defaultParagraphProperties != null && this.defaultParagraphProperties.ShouldSerialize();
            }
        }

        /// <summary>
        /// Gets the document's default table properties.
        /// </summary>
        public DefaultTableProperties DefaultTableProperties
        {
            get
            {
                if (this.defaultTableProperties == null)
                    this.defaultTableProperties = new DefaultTableProperties(this);

                return this.defaultTableProperties;
            }
        }

        /// <summary>
        /// Determines whether the document a default table properties.
        /// </summary>
        public bool HasDefaultTableProperties
        {
            get
            {
                return this.defaultTableProperties != null && this.defaultTableProperties.ShouldSerialize();
            }
        }

        /// <summary>
        /// Returns the default document section.
        /// </summary>
        public DocumentFinalSection FinalSection
        {
            get
            {
                if (this.finalSection == null)
                    this.finalSection = new DocumentFinalSection(this);

                return this.finalSection;
            }
        }

        internal bool HasFinalSection
        {
            // The final section is exported only when it carries properties or a non-empty header
            // or footer.
            get { return this.finalSection != null && this.finalSection.ShouldSerialize(); }
        }

        /// <summary>
        /// Gets/sets document new line type.
        /// </summary>
        public NewLineType NewLineType
        {
            get { return this.newLineType; }
            set { this.newLineType = value; }
        }

        /// <summary>
        /// Returns the document sections.
        /// </summary>
        public SectionsCollection Sections
        {
            get
            {
                if (this.sections == null)
                    this.sections = new SectionsCollection(this);

                return this.sections;
            }
        }

        internal bool HasSections
        {
            // An empty but created sections collection counts as no sections, so export skips
            // per-block section lookups.
            get { return this.sections != null && this.sections.Count > 0; }
        }

        /// <summary>
        /// Returns or sets the unit of measurement for all measurments specified as parameters for this document.
        /// </summary>
        public UnitOfMeasurement Unit
        {
            get { return this.unit; }
            // Measurements passed after this changes are read in the new unit; values already
            // stored are not converted here.
            set { this.unit = value; }
        }

        /// <summary>
        /// Creates a new <see cref="Font"/> instance using default values from this document.
        /// </summary>
        /// <returns>The new <see cref="Font"/> instance.</returns>
        /// <seealso cref="Font"/>
        /// <seealso cref="TextRun"/>
        public Font CreateFont()
        {
            return new Font(this);
        }

        /// <summary>
        /// Creates a new <see cref="TextRun"/> object that uses default values from this document.
        /// </summary>
        /// <param name="text">The text of the run.</param>
        /// <returns>The new <see cref="TextRun"/> instance.</returns>
        public TextRun CreateTextRun(string text)
        {
            // The null third argument leaves the run without its own font.
            return new TextRun(this, text, null);
        }

        /// <summary>
        /// Creates a new <see cref="TextHyperlink"/> object that uses default values from this document.
        /// </summary>
        /// <param name="address">The address of the hyperlink.</param>
        /// <param name="text">The displayed text of the hyperlink.</param>
        /// <returns>The new <see cref="TextHyperlink"/> instance.</returns>
        public TextHyperlink CreateHyperlink(string address, string text)
        {
            return new TextHyperlink(this, address, text);
        }

        /// <summary>
        /// Creates an inline image that uses default values from this document.
        /// </summary>
        /// <param name="image">The image for the inline image.</param>
        /// <returns>The new <see cref="InlinePicture"/> instance.</returns>
        public InlinePicture CreateInlinePicture(Image image)
        {
            // The picture constructors are never reached with a null image.
            if (image == null)
                throw new ArgumentNullException("image");

            return new InlinePicture(this, image);
        }

        /// <summary>
        /// Creates an anchored image that uses default values from this document.
        /// </summary>
        /// <param name="image">The image for the anchored image.</param>
        /// <returns>The new <see cref="AnchoredPicture"/> instance.</returns>
        public AnchoredPicture CreateAnchoredPicture(Image image)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            return new AnchoredPicture(this, image);
        }

        /// <summary>
        /// Creates an inline shape that uses default values from this document.
        /// </summary>
        /// <param name="shapeType">The type of the shape.</param>
        /// <returns>The new <see cref="InlineShape"/> instance.</returns>
        public InlineShape CreateInlineShape(ShapeType shapeType)
        {
            return new InlineShape( this, shapeType );
        }

        /// <summary>
        /// Creates an inline shape that uses default values from this document.
        /// </summary>
        /// <param name="shape">The shape to create the inline shape for.</param>
        /// <returns>The new <see cref="InlineShape"/> instance.</returns>
        public InlineShape CreateInlineShape(VmlShape shape)
        {
            return new InlineShape(this, shape);
        }

        /// <summary>
        /// Creates an anchored shape that uses default values from this document.
        /// </summary>
        /// <param name="shapeType">The type of the shape.</param>
        /// <returns>The new <see cref="AnchoredShape"/> instance.</returns>
        public AnchoredShape CreateAnchoredShape(ShapeType shapeType)
        {
            return new AnchoredShape(shapeType, this);
        }

        /// <summary>
        /// Creates an anchored shape that uses default values from this document.
        /// </summary>
        /// <param name="shape">The shape to create the anchored shape for.</param>
        /// <returns>The new <see cref="AnchoredShape"/> instance.</returns>
        public AnchoredShape CreateAnchoredShape(VmlShape shape)
        {
            return new AnchoredShape(shape, this);
        }

        /// <summary>
        /// Creates a new <see cref="VmlShape"/> object that uses default values from this document.
        /// </summary>
        /// <param name="shapeType">The type of the shape</param>
        /// <returns>The new <see cref="VmlShape"/> instance.</returns>
        public VmlShape CreateVmlShape(ShapeType shapeType)
        {
            return VmlShape.Create(this, shapeType);
        }

        /// <summary>
        /// Saves the Word document to the specified file.
        /// </summary>
        /// <remarks>
        /// If the file name has no extension it will be automatically appended with the value of <see cref="Word.Document.DefaultFileExtension"/> constant.
        /// </remarks>
        /// <param name="filename">The name of the file.</param>
        public void Save(string filename)
        {
            // Empty pieces are dropped, so "report." or ".docx" yield one piece and still get
            // ".docx" appended, while "a.b" is left as is. A dot inside a directory name also
            // counts as an extension. A null filename throws NullReferenceException here, not
            // ArgumentNullException.
            string[] sa = filename.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (sa == null || sa.Length < 2)
                filename = string.Format("{0}.{1}", filename, DefaultFileExtension);

            // FileMode.Create truncates an existing file. The stream is disposed even when export
            // throws, which can leave a partial file behind.
            using (Stream streamOut = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
            {
                this.Save(streamOut);
            }
        }

        /// <summary>
        /// Saves the Word document to the specified stream.
        /// </summary>
        /// <param name="stream">The <see cref="Stream"/> to write the document to.</param>
        /// <exception cref="ArgumentNullException">The <paramref name="stream"/> is null.</exception>
        /// <exception cref="ArgumentException">The <paramref name="stream"/> is not writeable.</exception>
        public void Save(Stream stream)
        {
            this.SaveHelper(stream);
        }

        
        private void SaveHelper(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            // A non-writable stream raises a plain Exception with a localized message, not the
            // ArgumentException the Save(Stream) docs list.
            if (!stream.CanWrite)
                throw new Exception( Shared.SR.GetString( "ExceptionDocument_Save_CannotWriteToStream" ) );

            // Disposing the writer finishes the package before control returns; the caller's
            // stream is not closed by this method.
            using (WordDocumentWriter writer = WordDocumentWriter.Create(stream))
            {
                ExportManager.Export(this, writer);
            }
        }

        /// <summary>
        /// Resets this document to its default state, removing all properties.
        /// </summary>
        public void Reset()
        {
            if (this.documentProperties != null)
                this.documentProperties.Reset();

            if (this.defaultFont != null)
                this.defaultFont.Reset();

            if (this.defaultParagraphProperties != null)
                this.defaultParagraphProperties.Reset();

            if (this.defaultTableProperties != null)
                this.defaultTableProperties.Reset();

            if (this.finalSection != null)
                this.finalSection.Reset();

            // Reset also restores the unit to Inch and the new-line type to None, so this is not
            // only a clearing of content.
            this.newLineType = NewLineType.None;
            this.unit = Document.DefaultUnitOfMeasurement;

            // Content is cleared before sections. The sections are cleared explicitly afterwards
            // because ClearHelper may not raise the per-item removal callback.
            if (this.contentBlocks != null)
                this.contentBlocks.ClearHelper();

            if (this.sections != null)
                this.sections.Clear();
        }

        /// <summary>
        /// Returns the title of the document if it exists, otherwise returns the type's name.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty title falls back to the type name, just like a missing one.
            if (this.documentProperties != null && !string.IsNullOrEmpty(this.documentProperties.Title))
                return this.documentProperties.Title;

            return base.ToString();
        }

        #region IUnitOfMeasurementProvider interface implementation

        UnitOfMeasurement IUnitOfMeasurementProvider.Unit { get { return this.Unit; } }

        #endregion IUnitOfMeasurementProvider interface implementation

        #region IContentBlocksCollectionOwner interface implementation

        ContentBlocksCollection.OwnerType IContentBlocksCollectionOwner.OwnerType { get { return ContentBlocksCollection.OwnerType.Document; } }

        /// <summary>
        /// Top-level blocks may always anchor a section, unlike header and footer blocks.
        /// </summary>
        bool IContentBlocksCollectionOwner.SupportsSection(ContentBlock contentBlock) { return true; }

        ContentBlocksCollection.ItemRemovingDelegate IContentBlocksCollectionOwner.ItemRemovingDelegate
        {
            get
            {
                if ( this.itemRemovingDelegate == null )
                    this.itemRemovingDelegate = new ContentBlocksCollection.ItemRemovingDelegate( this.OnContentBlockRemoved );

                return this.itemRemovingDelegate;
            }
        }

        /// <summary>
        /// A null Parent marks the top of the owner chain that Paragraph.IsInHeaderOrFooter walks.
        /// </summary>
        ContentBlocksCollection IContentBlocksCollectionOwner.Parent { get { return null; } }

        bool IContentBlocksCollectionOwner.IsHeaderOrFooter { get { return false; } }

        #endregion IContentBlocksCollectionOwner interface implementation 
    }
}
