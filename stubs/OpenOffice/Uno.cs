// Stand-in for the OpenOffice CLI-UNO .NET API (cli_*.dll: uno.Any, uno.util.Bootstrap and the
// unoidl.com.sun.star interfaces) with only the members Syneza calls. The office behind it is
// Debian's LibreOffice: storing a loaded document runs
// `soffice --headless --convert-to pdf:<FilterName> --outdir <dir> <file>` with a private profile.
using System;
using System.Diagnostics;
using System.IO;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.uno;

namespace uno
{
    public struct Any
    {
        private object value;

        public Any(object value)
        {
            this.value = value;
        }

        public object Value { get { return value; } }

        /// <summary>
        /// The type argument is ignored in this stub and only the value is kept, unlike uno.Any,
        /// which also stores the given type.
        /// </summary>
        public void setValue(Type type, object value)
        {
            this.value = value;
        }
    }
}

namespace uno.util
{
    public static class Bootstrap
    {
        public static XComponentContext bootstrap()
        {
            return new Office();
        }
    }

    internal sealed class Office : XComponentContext, XMultiServiceFactory, XComponentLoader, XDesktop
    {
        public XMultiServiceFactory getServiceManager()
        {
            return this;
        }

        /// <summary>
        /// This stub answers only the Desktop service and gives null for any other name, while the
        /// UNO service manager creates every registered service.
        /// </summary>
        public object createInstance(string aServiceSpecifier)
        {
            return aServiceSpecifier == "com.sun.star.frame.Desktop" ? this : null;
        }

        public XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments)
        {
            if (!File.Exists(LocalPath(URL)))
                throw new ArgumentException("Unsupported URL <" + URL + ">");
            return new OfficeDocument(this, URL);
        }

        /// <summary>
        /// This stub always returns true and shuts nothing down, unlike the UNO desktop, which asks
        /// its listeners and may refuse.
        /// </summary>
        public bool terminate()
        {
            return true;
        }

        internal static string LocalPath(string url)
        {
            return "/" + url.Substring("file:".Length).TrimStart('/');
        }

        /// <summary>
        /// Each run of soffice gets its own user profile, so that an office the user has open does
        /// not take the conversion over.
        /// </summary>
        internal void Convert(string sourceURL, string targetURL, string filterName)
        {
            string source = LocalPath(sourceURL);
            string profileDir = Path.Combine(Path.GetTempPath(), "uno-" + Guid.NewGuid().ToString("N"));
            string outDir = Path.Combine(profileDir, "out");
            Directory.CreateDirectory(outDir);
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("soffice");
                psi.Arguments = string.Format("-env:UserInstallation=\"file://{0}\" --headless --norestore --convert-to \"pdf:{1}\" --outdir \"{2}\" \"{3}\"",
                    profileDir, filterName, outDir, source);
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                string output;
                using (Process p = Process.Start(psi))
                {
                    output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }

                string result = Path.Combine(outDir, Path.GetFileNameWithoutExtension(source) + ".pdf");
                if (!File.Exists(result))
                    throw new IOException("soffice did not store " + targetURL + ": " + output.Trim());
                File.Copy(result, LocalPath(targetURL), true);
            }
            finally
            {
                Directory.Delete(profileDir, true);
            }
        }
    }

    internal sealed class OfficeDocument : XComponent, XStorable
    {
        private Office office;
        private readonly string url;

        internal OfficeDocument(Office office, string url)
        {
            this.office = office;
            this.url = url;
        }

        /// <summary>
        /// Every store is a PDF conversion in this stub, whatever the target URL's extension; UNO
        /// stores in whichever format FilterName names.
        /// </summary>
        public void storeToURL(string sURL, PropertyValue[] lArguments)
        {
            string filterName = null;
            foreach (PropertyValue arg in lArguments)
                if (arg.Name == "FilterName")
                    filterName = (string)arg.Value.Value;
            office.Convert(url, sURL, filterName);
        }

        public void dispose()
        {
            office = null;
        }
    }
}

namespace unoidl.com.sun.star.uno
{
    public interface XComponentContext
    {
        XMultiServiceFactory getServiceManager();
    }
}

namespace unoidl.com.sun.star.lang
{
    public interface XMultiServiceFactory
    {
        object createInstance(string aServiceSpecifier);
    }

    public interface XComponent
    {
        void dispose();
    }
}

namespace unoidl.com.sun.star.frame
{
    public interface XComponentLoader
    {
        XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments);
    }

    public interface XDesktop
    {
        bool terminate();
    }

    public interface XStorable
    {
        void storeToURL(string sURL, PropertyValue[] lArguments);
    }
}

namespace unoidl.com.sun.star.beans
{
    public class PropertyValue
    {
        public string Name;
        public global::uno.Any Value;
    }
}
