/*
 * Formats trace lines tagged with a fixed prefix, the local clock time, milliseconds and the
 * managed thread id, and sends them to System.Diagnostics.Trace; it also reports a 64-bit OS when
 * the ProgramFiles(x86) environment variable exists.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Syneza.Debug
{
    public class WDebugSupp
    {
        //----------------------------------------
        public bool Is64bitOS
        {
            get
            {
                return System.Environment.GetEnvironmentVariable("ProgramFiles(x86)") == null ? false : true;
            }
        }
        //----------------------------------------
        string moPrefix = "";

        public WDebugSupp(string prefix)
        {
            moPrefix = prefix;
        }

        public void WriteLn(string sDebugText)
        {
            DateTime oDateNow = DateTime.Now;
            // Trim drops leading and trailing whitespace from the text; a null text throws here.
            Trace.WriteLine("[" + moPrefix + "][" + oDateNow.ToString("hh:mm:ss", System.Globalization.CultureInfo.CurrentCulture) + "-" + oDateNow.Millisecond.ToString() + "][ thread: " + Thread.CurrentThread.ManagedThreadId.ToString() + "] " + sDebugText.Trim());
        }
    }
}
