// Stand-in for the managed half of the PostSignum token library (namespace klicnikDLL): the
// structures that PostSignumRequestForm passes to the native klicnikdll functions, whose
// stand-in is in winstub.c (no token is present, so nothing ever fills them). Compiled into
// MeldeVik through winstub.targets.
using System.Runtime.InteropServices;

namespace klicnikDLL
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tSlot_Info
    {
        [MarshalAs(UnmanagedType.Bool)]
        public bool present;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string name;
        public int slottype;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct tContainer_Info
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] cn;
        public int certcount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string serial;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tRequest_Result
    {
        public int httpresult;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string result;
    }
}
