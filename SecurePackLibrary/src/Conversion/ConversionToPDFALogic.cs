using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SecurePackLibrary
{
    /// <summary>
    /// Makes PDF/A from a PDF with Ghostscript ("gs", pdfwrite device) and its sRGB output
    /// intent. Ghostscript makes conformance level B; PDFToPDFA2a gets PDF/A-2b.
    /// </summary>
    public static class ConversionToPDFALogic
    {
        public enum PDFAConversionResultCode
        {
            OK = 0,
            /// <summary>
            /// Written, but Ghostscript reported parts it could not make conform.
            /// </summary>
            Warnings = 1
        }

        const string ghostscriptDir = "/usr/share/ghostscript";

        /// <summary>
        /// Returns the PDF/A, or null with the reason in msg when the conversion failed.
        /// </summary>
        public static Stream ConvertToPDFA(Stream input, ConversionToPdfLogic.ConversionType conversionType, out string msg)
        {
            string inputFile = Path.GetTempFileName();
            string outputFile = Path.GetTempFileName();
            try
            {
                using (FileStream inputStream = new FileStream(inputFile, FileMode.Create, FileAccess.Write))
                {
                    input.CopyTo(inputStream);
                }
                string report;
                if (!RunGhostscript(inputFile, outputFile, conversionType, out report))
                {
                    msg = report;
                    return null;
                }
                msg = "OK";
                return new MemoryStream(File.ReadAllBytes(outputFile));
            }
            finally
            {
                File.Delete(inputFile);
                File.Delete(outputFile);
            }
        }

        /// <summary>
        /// Writes "&lt;name&gt;_PDFA.pdf" beside the file and returns its path. Ghostscript's
        /// warnings, if any, go to "&lt;name&gt;_PDFA.log" beside it. Throws when no PDF/A was made.
        /// </summary>
        public static string ConvertToPDFA(string filePath, ConversionToPdfLogic.ConversionType conversionType, ref PDFAConversionResultCode resultCode)
        {
            string directory = Path.GetDirectoryName(filePath);
            string outputFile = Utils.GetNotExistedFilePath(Path.GetFileNameWithoutExtension(filePath) + "_PDFA.pdf", directory);
            string report;
            if (!RunGhostscript(filePath, outputFile, conversionType, out report))
                throw new Exception("Konverze do PDF/A se nezdařila: " + report);
            resultCode = PDFAConversionResultCode.OK;
            if (report.Length > 0)
            {
                resultCode = PDFAConversionResultCode.Warnings;
                File.WriteAllText(Path.ChangeExtension(outputFile, ".log"), report);
            }
            return outputFile;
        }

        public static string GetPDFAErrorMessage(PDFAConversionResultCode resultCode, string fileName)
        {
            switch (resultCode)
            {
                case PDFAConversionResultCode.OK:
                    return string.Empty;
                default:
                    return "Soubor " + fileName + " byl převeden, ale nemusí plně odpovídat normě PDF/A.";
            }
        }

        /// <summary>
        /// Runs in the folder of Ghostscript's colour profiles, where its PDFA_def.ps finds
        /// srgb.icc. report holds what Ghostscript printed.
        /// </summary>
        static bool RunGhostscript(string inputFile, string outputFile, ConversionToPdfLogic.ConversionType conversionType, out string report)
        {
            string profileDir = Directory.GetDirectories(ghostscriptDir)
                .Select(d => Path.Combine(d, "iccprofiles"))
                .First(d => File.Exists(Path.Combine(d, "srgb.icc")));
            ProcessStartInfo psi = new ProcessStartInfo("gs", string.Format(
                "-q -dPDFA={0} -dBATCH -dNOPAUSE -dPDFACompatibilityPolicy=1 -sColorConversionStrategy=RGB -sDEVICE=pdfwrite --permit-file-read=srgb.icc -sOutputFile=\"{1}\" PDFA_def.ps \"{2}\"",
                conversionType == ConversionToPdfLogic.ConversionType.PDFA_1b ? 1 : 2, outputFile, inputFile));
            psi.WorkingDirectory = profileDir;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.CreateNoWindow = true;
            using (Process gs = Process.Start(psi))
            {
                var error = gs.StandardError.ReadToEndAsync();
                report = (gs.StandardOutput.ReadToEnd() + error.Result).Trim();
                gs.WaitForExit();
                return gs.ExitCode == 0 && File.Exists(outputFile) && new FileInfo(outputFile).Length > 0;
            }
        }
    }
}
