using System.Diagnostics;
using System.Drawing.Printing;

namespace AutorizovanaKonverzeGlobals.Utils
{
    public static class PrintingUtils
    {
        /// <summary>
        /// Tisknout dokument na výchozí tiskárnu
        /// </summary>
        /// <param name="documentPath">Cesta k dokumentu</param>
        public static void PrintDocumentOnDefaultPrinter(string documentPath)
        {
            // The printer name is read once per call, so a change of the Windows default between
            // calls is picked up on the next print.
            PrintDocument(documentPath, GetDefaultPrinterName());
        }

        /// <summary>
        /// Tisknout dokument na specifikovanou tiskárnu.
        /// </summary>
        /// <param name="documentPath">Cesta k dokumentu</param>
        /// <param name="printerName">Název tiskárny</param>
        public static void PrintDocument(string documentPath, string printerName)
        {
            Process
               process = new Process();

            // The document path is given as the file to start, so the application registered for
            // its file type does the printing.
            process.StartInfo.FileName = documentPath;
            process.StartInfo.Verb = "printto";
            // The printer name is quoted so names that contain spaces reach the handler as a
            // single argument.
            process.StartInfo.Arguments = "\"" + printerName + "\"";
            process.Start();
        }

        /// <summary>
        /// Získá název výchozí tiskárny
        /// </summary>
        /// <returns>Název tiskárny</returns>
        private static string GetDefaultPrinterName()
        {
            System.Drawing.Printing.PrintDocument pd = new PrintDocument();
            return pd.PrinterSettings.PrinterName;
        }
    }
}
