namespace SecurePackCommon
{
    using System;

    /// <summary>
    /// Describes the computer for the log context: machine name, operating system, bitness and
    /// runtime version.
    /// </summary>
    public static class MachineInfo
    {
        public static string GetMachineInfo()
        {
            return String.Format("{0}, {1}, {2}, CLR {3}",
                Environment.MachineName,
                Environment.OSVersion,
                Environment.Is64BitOperatingSystem ? "64 bit" : "32 bit",
                Environment.Version);
        }
    }
}
