/*
 * Opens a file with its associated program and falls back to the Windows "Open With" dialog. Open
 * tries Process.Start and, on a Win32Exception such as a file with no association, calls OpenAs.
 * OpenAs fills a SHELLEXECUTEINFO struct with the "openas" verb and passes it to ShellExecuteEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ComponentModel;

namespace SecurePack.Logic
{
    public class ShellFunctions
    {
        public const uint SW_NORMAL = 1;

        /// <summary>
        /// Field order and types follow the native SHELLEXECUTEINFO layout, because the struct is
        /// passed by reference to shell32.
        /// </summary>
        [System.Serializable]
        public struct ShellExecuteInfo
        {
            public int Size;
            public uint Mask;
            public IntPtr hwnd;
            public String Verb;
            public String File;
            public String Parameters;
            public String Directory;
            public uint Show;
            public IntPtr InstApp;
            public IntPtr IDList;
            public String Class;
            public IntPtr hkeyClass;
            public uint HotKey;
            public IntPtr Icon;
            public IntPtr Monitor;
        }

        [DllImport("shell32.dll", SetLastError = true)]
        public static extern bool ShellExecuteEx(ref ShellExecuteInfo lpExecInfo);

        public static void OpenAs(string file)
        {
            ShellExecuteInfo sei = new ShellExecuteInfo();
            // ShellExecuteEx uses this size field to recognise the struct layout, so it must hold
            // the marshalled size.
            sei.Size = Marshal.SizeOf(sei);
            sei.Verb = "openas";
            sei.File = file;
            sei.Show = SW_NORMAL;
            ShellExecuteEx(ref sei);
        }

        public static void Open(string file)
        {
            try
            {
                Process.Start(file);
            }
            catch (Win32Exception)
            {
                OpenAs(file);
            }
        }
    }
}
