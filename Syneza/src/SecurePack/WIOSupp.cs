/*
 * Static file helpers used by the conversion code. They read and write whole files as byte arrays,
 * build temporary file names with an optional extension, and return the entry assembly's directory
 * with a trailing backslash.
 */
using System;
using System.IO;
using System.Reflection;

namespace Syneza.SecurePack
{
    public class WIOSupp
    {
        //------------------------------------------------------------

        static public string GetCurrentExeDir()
        {
            try
            {
                // Any failure, such as having no entry assembly when called from unmanaged code,
                // gives an empty string instead of an exception.
                FileInfo fi = new FileInfo(Assembly.GetEntryAssembly().Location);
                string result = fi.DirectoryName;
                if (!(result.EndsWith(@"\")))
                    result += @"\";
                return result;
            }
            catch { return ""; }
        }

        static public byte[] FileToBytes(string SourceFile)
        {
            byte[] result = null;

            // Returns null for a missing or zero-length file; otherwise the array length equals
            // the file length, which is cast to int for the single Read call.
            if (File.Exists(SourceFile))
                using (FileStream fs = File.OpenRead(SourceFile))
                {
                    if (fs.Length > 0)
                    {
                        result = new byte[fs.Length];
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.Read(result, 0, (int)fs.Length);
                    }
                }
            return result;
        }

        static public bool BytesToFile(byte[] Output, string DestFile)
        {
            if (File.Exists(DestFile))
                File.Delete(DestFile);

            if (File.Exists(DestFile))
                File.Delete(DestFile);

            // CreateNew fails if the file exists, so the file is deleted first; a null Output
            // throws here.
            using (FileStream fs = new FileStream(DestFile, System.IO.FileMode.CreateNew, System.IO.FileAccess.ReadWrite))
            {
                fs.Write(Output, 0, Output.Length);
            }

            return File.Exists(DestFile);
        }

        static public string CteateTmpFileName()
        {
            return CteateTmpFileName(null);
        }

        static public string CteateTmpFileName(string extension)
        {
            // GetTempFileName creates an empty .tmp file on disk, and the extension is appended to
            // its name: "pdf" and ".pdf" both give a name ending in ".tmp.pdf", and that extended
            // name is not created.
            string s = Path.GetTempFileName();

            if (extension != null && extension.Trim().Length > 0)
            {
                if (extension.StartsWith("."))
                    s += extension;
                else
                    s = s + "." + extension;
            }

            return s;
        }

        //------------------------------------------------------------
    }
}
