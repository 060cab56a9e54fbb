using cw = Infragistics.Documents.Word;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Represents a document header or footer.
    /// </summary>
    /// <seealso cref="Document"/>
    /// <seealso cref="SectionHeader"/>
    /// <seealso cref="SectionFooter"/>
    public class SectionHeaderFooter : IContentBlocksCollectionOwner
    {
        private cw.SectionBase section;
        private ContentBlocksCollection contentBlocks;

        internal SectionHeaderFooter(cw.SectionBase section)
        {
            this.InitSection(section);
        }

        /// <summary>
        /// Gets the collection of the content blocks of this header or footer.
        /// </summary>
        public ContentBlocksCollection ContentBlocks
        {
            get
            {
                if (this.contentBlocks == null)
                    this.contentBlocks = new ContentBlocksCollection(section._Document, this);

                return this.contentBlocks;
            }
        }

        internal bool HasContent { get { return this.contentBlocks != null && this.contentBlocks.Count > 0; } }

        internal void InitSection(cw.SectionBase section)
        {
            this.section = section;
        }

        internal bool ShouldSerialize()
        {
            // A header or footer is emitted only when it holds at least one block.
            return HasContent;
        }

        #region IContentBlocksCollectionOwner interface implementation

        ContentBlocksCollection.OwnerType IContentBlocksCollectionOwner.OwnerType { get { return ContentBlocksCollection.OwnerType.HeaderFooter; } }

        /// <summary>
        /// Header and footer blocks can never anchor a section.
        /// </summary>
        bool IContentBlocksCollectionOwner.SupportsSection(ContentBlock contentBlock) { return false; }

        ContentBlocksCollection.ItemRemovingDelegate IContentBlocksCollectionOwner.ItemRemovingDelegate { get { return null; } }

        /// <summary>
        /// Returning null ends the owner chain here. Membership is detected through
        /// IsHeaderOrFooter instead.
        /// </summary>
        ContentBlocksCollection IContentBlocksCollectionOwner.Parent { get { return null; } }

        bool IContentBlocksCollectionOwner.IsHeaderOrFooter { get { return true; } }

        #endregion IContentBlocksCollectionOwner interface implementation
    }
}
