// Stand-in for the Microsoft Office Excel interop types (Microsoft.Office.Interop.Excel) that
// Syneza calls. Excel is a host program that is not installed here: starting it throws the
// COMException Windows gives for an unregistered COM class, which 015 reports as text.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    [ComImport, Guid("d49fdcf8-ac2d-4f11-baf3-54757accb8b4")]
    public interface Application
    {
        Workbooks Workbooks { get; }
        Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity { get; set; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        /// <summary>
        /// Constructing always throws the class-not-registered COMException here, whereas the
        /// interop class starts Excel and connects to it.
        /// </summary>
        public ApplicationClass()
        {
            throw NotInstalled();
        }

        public Workbooks Workbooks { get { throw NotInstalled(); } }
        public Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity { get { throw NotInstalled(); } set { throw NotInstalled(); } }

        public void Quit()
        {
            throw NotInstalled();
        }

        internal static COMException NotInstalled()
        {
            return new COMException("Microsoft Excel is not installed: class not registered (0x80040154).", unchecked((int)0x80040154));
        }
    }

    [ComImport, Guid("89d33714-4699-44d2-8eb6-8cf664b480ed")]
    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
    }

    [ComImport, Guid("b59d645d-2d42-4263-a1db-db8a27bdc498")]
    public interface Workbook
    {
        void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr);
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }
}
