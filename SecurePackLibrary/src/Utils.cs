/*
 * Shared helpers for SecureBlackbox setup, hash algorithm mapping, file naming, copying between
 * streams and buffers in 4096-byte chunks, byte array comparison and an operating system support
 * check. GetOSType returns early on Unix. On Windows it combines Environment.OSVersion with the
 * product type and service pack text from GetVersionEx.
 */
using System;
using SBUtils;
using SBPDF;
using SBPAdES;
using System.IO;
using SBPDFSecurity;
using SBOfficeSecurity;
using System.Runtime.InteropServices;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace SecurePackLibrary
{
    public static class Utils
    {
        /// <summary>
        /// Captured once, when the class is first used, and public and writable, so later changes
        /// to the default proxy are not reflected here.
        /// </summary>
        public static IWebProxy SystemProxy = System.Net.WebRequest.DefaultWebProxy;

        /// <summary>
        /// Called only by GetOSType, and only after the Unix check has returned.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);
        
        /// <summary>
        /// Sets the licence key first and then initializes the PDF, PAdES, PDF security and Office
        /// security modules; call it before using those features.
        /// </summary>
        public static void InitializeSB()
        {
            SBUtils.__Global.SetLicenseKey("<SECUREBLACKBOX_LICENSE_KEY>");
            SBPDF.__Global.Initialize();
            SBPAdES.__Global.Initialize();
            SBPDFSecurity.__Global.Initialize();
            SBOfficeSecurity.__Global.Initialize();
        }

        /// <summary>
        /// Maps the library's own hash enum to the integer algorithm identifiers SecureBlackbox
        /// expects. Any other enum value throws.
        /// </summary>
        public static int GetTElHashAlgorithm(SecurePack.HashAlgorithm hashAlgorithm)
        {
            switch (hashAlgorithm)
            {
                case SecurePack.HashAlgorithm.SHA1:
                    return 28929;
                case SecurePack.HashAlgorithm.SHA256:
                    return 28932;
                case SecurePack.HashAlgorithm.SHA384:
                    return 28933;
                case SecurePack.HashAlgorithm.SHA512:
                    return 28934;
                default:
                    throw new Exception("Unsupported hash algorithm used.");
            }
        }

        /// <summary>
        /// Example: for "a.txt", when a.txt and a(1).txt already exist in the directory, the loop
        /// checks a(1).txt and then returns the path of a(2).txt. Existence is only checked; no
        /// file is created.
        /// </summary>
        public static string GetNotExistedFilePath(string fileName, string directoryName)
        {
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            string fullPathToFile = Path.Combine(directoryName, fileName);
            int counterFileNameExisted = 0;

            while (File.Exists(fullPathToFile))
            {
                counterFileNameExisted++;
                fullPathToFile = Path.Combine(directoryName, fileNameWithoutExtension + "(" + counterFileNameExisted.ToString() + ")" + extension);
            }

            return fullPathToFile;
        }

        /// <summary>
        /// Neither creates nor checks the file, so the same name always gives the same path.
        /// </summary>
        public static string GetTempFilePath(string fileName)
        {
            return Path.Combine(Path.GetTempPath(), fileName);
        }

        /// <summary>
        /// Copying stops when a read returns no bytes.
        /// </summary>
        public static void CopyStream(Stream source, Stream destiny)
        {
            byte[] buffer = new byte[4096];
            uint countOfReadBytes;

            int iBytesRemaining = 0;
            do
            {
                countOfReadBytes = (uint)source.Read(buffer, 0, 4096);
                // At end of stream Read returns 0, so the last pass writes zero bytes and then
                // ends the loop.
                destiny.Write(buffer, 0, (int)countOfReadBytes);
                iBytesRemaining += (int)countOfReadBytes;
            }
            while (countOfReadBytes > 0); // EOF
        }

        /// <summary>
        /// Example: 5000 bytes are written as 4096 and then 904, and the loop stops because 904 is
        /// not 4096. For 8192 bytes a third, zero-length write follows. An empty array gives a
        /// single zero-length write.
        /// </summary>
        public static void CopyBufferToStream(byte[] source, Stream destiny)
        {
            int size;
            int count = 0;
            do
            {
                size = source.Length - count;
                if (size > 4096)
                {
                    size = 4096;
                }
                destiny.Write(source, count, size);
                count += size;
            } while (size == 4096);
        }

        public static bool CompareByteArrays(byte[] ba1, byte[] ba2)
        {
            // Two null arrays also give false.
            if (ba1 == null || ba2 == null || (ba1.Length != ba2.Length))
            {
                return false;
            }

            for (int i = 0; i < ba1.Length; i++)
            {
                if (ba1[i] != ba2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Needs a stream that supports Length and Position, and reads from the current position to
        /// the end. Example: 5000 remaining bytes are read as 4096, then 904. The loop ends when the
        /// buffer is full or a read returns no bytes.
        /// </summary>
        public static Byte[] CopyStreamToBuffer(Stream source)
        {
            int size;
            int count = 0;
            byte[] destiny = new byte[source.Length - source.Position];

            do
            {
                size = source.Read(destiny, count, ((destiny.Length - count) < 4096) ? (int)(destiny.Length - count) : 4096);
                count += size;
            }
            while (size > 0 && count < destiny.Length);

            return destiny;
        }

        /// <summary>
        /// Each alias has the same value as its partner, so AllowedToRun equals Supported (0),
        /// NotAllowedToRun equals Unsupported (1) and XPWithoutSP3 equals UnsupportedXPServicePack
        /// (2).
        /// </summary>
        public enum OSType
        {
            Supported = 0,
            Unsupported,
            UnsupportedXPServicePack,
            AllowedToRun = Supported,
            NotAllowedToRun = Unsupported,
            XPWithoutSP3 = UnsupportedXPServicePack
        }

        /// <summary>
        /// Marshalled to GetVersionEx, so the field order and sizes must match the native
        /// structure; szCSDVersion is a fixed 128-character inline string.
        /// </summary>
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        public static OSType GetOSType()
        {
            OperatingSystem os = Environment.OSVersion;
            // Mono on Linux stands in for Windows.
            if (os.Platform == PlatformID.Unix)
                return OSType.Supported;
            OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
            // The size field must be set before the call so the API can tell which structure it
            // was given.
            osVersionInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));

            // If the call fails, the method falls through to Unsupported. The version numbers come
            // from Environment.OSVersion; the structure supplies only the product type and the
            // service pack text.
            if (GetVersionEx(ref osVersionInfo))
            {
                int majorVersion = os.Version.Major;
                int minorVersion = os.Version.Minor;
                if (os.Platform == PlatformID.Win32NT)
                {
                    byte productType = osVersionInfo.wProductType;

                    switch (majorVersion)
                    {
                        case 5: // XP and Windows serwer 2003
                            {
                                // Other major-5 minors, such as 5.2, leave the switch and end as
                                // Unsupported.
                                if (minorVersion == 1)
                                {
                                    if (osVersionInfo.szCSDVersion.StartsWith("Service Pack 3"))
                                    {
                                        return OSType.Supported;
                                    }
                                    else
                                    {
                                        return OSType.UnsupportedXPServicePack;
                                    }
                                }
                                break;
                            }
                        case 6: // Vista, Windows 7 a Windows serwer 2008
                            {
                                // Any minor version is accepted unless the product type is 3. With
                                // product type 3, only minors 0 to 2 pass. Major versions other
                                // than 5 and 6, and non-NT platforms, end as Unsupported.
                                if (productType != 3)
                                {
                                    return OSType.Supported;
                                }
                                else if (
                                        minorVersion == 0 || // Windows server 2008
                                        minorVersion == 1 || // Windows server 2008 R2
                                        minorVersion == 2 // Windows server 2012
                                        )
                                {
                                    return OSType.Supported;
                                }

                                break;
                            }
                    }
                }
            }
            return OSType.Unsupported;
        }
    }
}
