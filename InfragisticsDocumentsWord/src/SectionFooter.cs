namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Represents a document footer.
    /// </summary>
    public class SectionFooter : SectionHeaderFooter
    {
        /// <summary>
        /// The section is passed on to the base class, which binds the footer to it.
        /// </summary>
        internal SectionFooter(SectionBase section) : base(section) { }
    }
}
