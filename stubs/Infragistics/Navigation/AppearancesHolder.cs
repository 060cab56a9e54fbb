// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// appearances of a tool or an explorer bar group (large and small images).
namespace Infragistics.Win
{
    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; }

        public Appearance HeaderAppearance { get; set; }
    }
}
