using System.Collections.Generic;
using cw = Infragistics.Documents.Word;
using ss = Infragistics.Shared;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Represents a section of a document.
    /// </summary>
    public abstract class SectionBase
    {
        private SectionProperties properties;
        private SectionHeader headerFirstPageOnly;
        private SectionHeader headerAllPages;
        private SectionFooter footerFirstPageOnly;
        private SectionFooter footerAllPages;

        #region Abstract properties
        internal abstract Document _Document { get; }

        #endregion Abstract properties

        #region Internal properties
        /// <summary>
        /// Returns flags only for parts that have content. Parts that were created but left empty
        /// contribute nothing.
        /// </summary>
        internal SectionHeaderFooterParts HeaderFooterParts
        {
            get
            {
                SectionHeaderFooterParts headerFooterParts = SectionHeaderFooterParts.None;

                if (this.headerFirstPageOnly != null && this.headerFirstPageOnly.ShouldSerialize())
                    headerFooterParts |= SectionHeaderFooterParts.HeaderFirstPageOnly;

                if (this.headerAllPages != null && this.headerAllPages.ShouldSerialize())
                    headerFooterParts |= SectionHeaderFooterParts.HeaderAllPages;

                if (this.footerFirstPageOnly != null && this.footerFirstPageOnly.ShouldSerialize())
                    headerFooterParts |= SectionHeaderFooterParts.FooterFirstPageOnly;

                if (this.footerAllPages != null && this.footerAllPages.ShouldSerialize())
                    headerFooterParts |= SectionHeaderFooterParts.FooterAllPages;

                return headerFooterParts;
            }
        }
        #endregion Internal properties

        #region Public properties

        /// <summary>
        /// Returns the section header used for the first section page.
        /// </summary>
        public SectionHeader HeaderFirstPageOnly
        {
            get
            {
                if (this.headerFirstPageOnly == null)
                    this.headerFirstPageOnly = new SectionHeader(this);

                return this.headerFirstPageOnly;
            }
        }

        /// <summary>
        /// Returns the section header used on all section pages.
        /// </summary>
        public SectionHeader HeaderAllPages
        {
            get
            {
                if (this.headerAllPages == null)
                    this.headerAllPages = new SectionHeader(this);

                return this.headerAllPages;
            }
        }

        /// <summary>
        /// Returns the section footer used for the first section page.
        /// </summary>
        public SectionFooter FooterFirstPageOnly
        {
            get
            {
                if (this.footerFirstPageOnly == null)
                    this.footerFirstPageOnly = new SectionFooter(this);

                return this.footerFirstPageOnly;
            }
        }

        /// <summary>
        /// Returns the section footer used on all section pages.
        /// </summary>
        public SectionFooter FooterAllPages
        {
            get
            {
                if (this.footerAllPages == null)
                    this.footerAllPages = new SectionFooter(this);

                return this.footerAllPages;
            }
        }

        /// <summary>
        /// Returns the section properties.
        /// </summary>
        public SectionProperties Properties
        {
            get
            {
                if (this.properties == null)
                    this.properties = new SectionProperties(this.UnitOfMeasurementProvider);

                return this.properties;
            }
        }

        internal bool HasProperties { get { return this.properties != null && this.properties.ShouldSerialize(); } }

        #endregion Public properties

        #region IUnitOfMeasurementProvider interface implementation

        /// <summary>
        /// The document serves as the unit provider, so section measurements follow Document.Unit.
        /// </summary>
        internal IUnitOfMeasurementProvider UnitOfMeasurementProvider { get { return this._Document; } }

        #endregion IUnitOfMeasurementProvider interface implementation

        /// <summary>
        /// Rebinds any existing headers and footers to this section. The value argument is not
        /// stored here.
        /// </summary>
        internal void InitDocument(cw.Document value)
        {
            List<SectionHeaderFooter> hfs = new List<SectionHeaderFooter>();
            hfs.Add(this.headerFirstPageOnly);
            hfs.Add(this.headerAllPages);
            hfs.Add(this.footerFirstPageOnly);
            hfs.Add(this.footerAllPages);
            
            foreach(SectionHeaderFooter hf in hfs)
            {
                if (hf != null)
                    hf.InitSection(this);
            }
        }
        
        internal bool ShouldSerialize()
        {
            // A section counts as empty unless it has serializable properties or at least one
            // header or footer with content.
            if (!this.HasProperties &&
                (this.headerFirstPageOnly == null || !this.headerFirstPageOnly.ShouldSerialize()) &&
                (this.headerAllPages == null || !this.headerAllPages.ShouldSerialize()) &&
                (this.footerFirstPageOnly == null || !this.footerFirstPageOnly.ShouldSerialize()) &&
                (this.footerAllPages == null || !this.footerAllPages.ShouldSerialize())
                )
            {
                return false;
            }
            return true;
        }

        internal virtual void Reset()
        {
            // Headers and footers are dropped rather than cleared, so references held by callers
            // no longer belong to the section.
            this.headerAllPages = null;
            this.headerFirstPageOnly = null;
            this.footerAllPages = null;
            this.footerFirstPageOnly = null;

            if (this.properties != null)
                this.properties.Reset();
        }
    }

    /// <summary>
    /// Represents a document section.
    /// </summary>
    public class Section : SectionBase
    {
        private SectionsCollection collection;
        private ContentBlock contentBlock;

        internal Section(SectionsCollection collection, ContentBlock contentBlock)
        {
            this.collection = collection;
            this.contentBlock = contentBlock;
        }

        /// <summary>
        /// Returns the <see cref="ContentBlock"/> this section is anchored to.
        /// </summary>
        /// <seealso cref="ContentBlock"/>
        /// <seealso cref="Paragraph"/>
        /// <seealso cref="Table"/>
        public ContentBlock ContentBlock { get { return this.contentBlock; } }

        /// <summary>
        /// Gets the document containing this section.
        /// </summary>
        public Document Document { get { return this._Document; } }

        /// <summary>
        /// Returns the document containing this section.
        /// </summary>
        internal override Document _Document { get { return collection.Document; } }
    }

    /// <summary>
    /// Represents a final document section.
    /// </summary>
    public class DocumentFinalSection : SectionBase
    {
        private Document document;

        /// <summary>
        /// Returns the document containing this final section.
        /// </summary>
        internal override Document _Document { get { return this.document; } }

        internal DocumentFinalSection(Document document)
        {
            this.document = document;
        }
    }
}
