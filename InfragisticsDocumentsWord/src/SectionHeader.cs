using cw = Infragistics.Documents.Word;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Represents a document header.
    /// </summary>
    public class SectionHeader : SectionHeaderFooter
    {
        /// <summary>
        /// The section is passed on to the base class, which binds the header to it.
        /// </summary>
        internal SectionHeader(cw.SectionBase section) : base(section) {}
    }
}
