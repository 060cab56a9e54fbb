// Stand-in for the Microsoft Office Word interop types (Microsoft.Office.Interop.Word) that
// Syneza calls. Word is a host program that is not installed here: starting it throws the
// COMException Windows gives for an unregistered COM class, which 015 reports as text.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatPDF = 17
    }

    public enum WdOriginalFormat
    {
        wdWordDocument = 0
    }

    [ComImport, Guid("d6d70471-f826-49e7-94f3-3263007a01a2")]
    public interface Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity { get; set; }
        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        /// <summary>
        /// Constructing always throws the class-not-registered COMException here, whereas the
        /// interop class starts Word and connects to it, so no member of this class is ever
        /// reached.
        /// </summary>
        public ApplicationClass()
        {
            throw NotInstalled();
        }

        public Documents Documents { get { throw NotInstalled(); } }
        public Document ActiveDocument { get { throw NotInstalled(); } }
        public Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity { get { throw NotInstalled(); } set { throw NotInstalled(); } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            throw NotInstalled();
        }

        internal static COMException NotInstalled()
        {
            return new COMException("Microsoft Word is not installed: class not registered (0x80040154).", unchecked((int)0x80040154));
        }
    }

    [ComImport, Guid("059a25a7-64e3-42cb-bf74-ee6d76379915")]
    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
        Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
    }

    [ComImport, Guid("f22cfda8-70f3-4e00-ba7f-73bea3e236cd")]
    public interface _Document
    {
        Shapes Shapes { get; }
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    [ComImport, Guid("bee408ed-9e92-486d-aa70-7673e6cc06c1")]
    public interface Document : _Document
    {
    }

    [ComImport, Guid("c890c506-835b-4ec3-873c-66b62d0a2310")]
    public interface Shapes
    {
        void AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left, ref object Top,
            ref object Width, ref object Height, ref object Anchor);
    }
}
