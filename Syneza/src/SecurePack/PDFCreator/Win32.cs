// The user32 function that PDFCreator.cs calls to look for the office's export warning dialog.
using System.Runtime.InteropServices;

namespace Syneza.SecurePack.PDFCreator
{
    internal static class Win32
    {
        [DllImport("user32.dll")]
        internal static extern int FindWindow(string lpClassName, string lpWindowName);
    }
}
