// Stand-in for OpenJPEG's image_to_j2k.exe, which 017 (OpenJPEG/ImageProcessor.cs) runs to encode the signature
// background image as JPEG 2000: the same arguments go to Debian's OpenJPEG encoder opj_compress (package
// libopenjp2-tools), whose exit code this returns.
using System.Diagnostics;
using System.Linq;

static class ImageToJ2k
{
    static int Main(string[] args)
    {
        var info = new ProcessStartInfo("opj_compress", string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false };
        using (Process process = Process.Start(info))
        {
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
