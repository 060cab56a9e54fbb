/*
 * Converts a document file to PDF through an OpenOffice process reached over UNO. all2PDF filters
 * by extension, then file2pdf starts soffice.exe, bootstraps a Desktop component loader, loads the
 * file hidden, and saveDocument stores it with the writer_pdf_Export filter. While storeToURL
 * runs, a second thread runs Tim4OO.RunTimer, whose timer polls every 200 ms for one dialog window
 * and stops on the 50th tick or when that window appears; saveDocument then disposes the timer and
 * aborts that thread. WObecne holds registry presence checks and logs through a static WDebugSupp
 * set by its Init. Tim4OO keeps its log and current timer in static fields shared by every caller,
 * and its callbacks use the log without a null check, so Tim4OO.Init must run first, as all2PDF
 * does.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.beans;
using uno.util;

using Syneza.Debug;


namespace Syneza.SecurePack.PDFCreator
{ 
    //-----------------------------------
    internal sealed class WObecne
    {
        /// <summary>
        /// Shared by all static checks below; it stays null until Init is called, and the checks
        /// then run without logging.
        /// </summary>
        private static WDebugSupp log;

        public static void Init(WDebugSupp dbg)
        {
            log = dbg;
        }

        /// <summary>
        /// True when the ProgramFiles(x86) environment variable exists; the checks below use it to
        /// pick the Wow6432Node registry view, where a 32-bit program's keys are kept on a 64-bit
        /// OS.
        /// </summary>
        public static bool Is64bitOS
        {
            get
            {
                return System.Environment.GetEnvironmentVariable("ProgramFiles(x86)") == null ? false : true;
            }
        }

        /// <summary>
        /// Reads the default value of the Word and Excel CurVer keys and accepts only the listed
        /// suffixes 9, 10, 11, 12, 14, 15 and 16. For example "Word.Application.16" sets word to
        /// true, while "Word.Application.13" or a missing key leaves it false. Both flags must be
        /// true for the result.
        /// </summary>
        public static bool IsInstalledWordAndExcel()
        {
            bool word = false;
            bool excel = false;
            Microsoft.Win32.RegistryKey key = null;
            string strKeyName = string.Empty;

            key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Word.Application\\CurVer");
            if (key != null)
            {
                // GetValue(null, "") reads the key's default value and gives an empty string when
                // it has none; the cast throws if the stored value is not a string.
                string s = (string)key.GetValue(null, "");
                word = string.Compare(s, "Word.Application.11") == 0 || string.Compare(s, "Word.Application.12") == 0 ||
                    string.Compare(s, "Word.Application.14") == 0 || string.Compare(s, "Word.Application.10") == 0 ||
                    string.Compare(s, "Word.Application.9") == 0 || string.Compare(s, "Word.Application.15") == 0 || 
                    string.Compare(s, "Word.Application.16") == 0; 
                if (log != null) log.WriteLn("- MS Office Word verze: " + s);
            }

            key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer");
            if (key != null)
            {
                string s = (string)key.GetValue(null, "");
                excel = string.Compare(s, "Excel.Application.11") == 0 || string.Compare(s, "Excel.Application.12") == 0 || 
                    string.Compare(s, "Excel.Application.14") == 0 || string.Compare(s, "Excel.Application.10") == 0 ||
                    string.Compare(s, "Excel.Application.9") == 0 || string.Compare(s, "Excel.Application.15") == 0 ||
                    string.Compare(s, "Excel.Application.16") == 0 ;
                if (log != null) log.WriteLn("- MS Office Excel verze: " + s);
            }

            // Only the first failing product is logged: when Word fails, the state of Excel is not
            // reported.
            if (!word)
            {
                if (log != null)
                    log.WriteLn(" MS Word není nainstalován v žádné podporované verzi");
            }
            else if (!excel)
            {
                if (log != null)
                    log.WriteLn(" MS Excel není nainstalován v žádné podporované verzi");
            }
            else
            {
                if (log != null)
                    log.WriteLn(" OK");
            }

            return word && excel;
        }
        //-------------------------------------------------------------------------------------------


        public static bool IsInstalledOpenOffice()
        {
            // The presence of the key is the whole test; no version or install path is read from
            // it.
            Microsoft.Win32.RegistryKey key = null;
            string strKeyName = string.Empty;
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Is64bitOS ? @"SOFTWARE\Wow6432Node\OpenOffice.org\" : @"SOFTWARE\OpenOffice.org\");

            if (log != null)
                log.WriteLn(" Open Office:" + (key == null ? " není nainstalován" : " nainstalován OK"));

            if (key == null)
                return false;
            else
                return true;
        }

        public static bool IsPDFCreatorInstalled()
        {
            Microsoft.Win32.RegistryKey key = null;
            string strKeyName = string.Empty;
            // Same presence-only test as IsInstalledOpenOffice, against a different key and with
            // the same 64-bit view choice.
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Is64bitOS ? @"SOFTWARE\Wow6432Node\PDFCreator\" : @"SOFTWARE\PDFCreator\");


            if (log != null)
                log.WriteLn(" PDFCreator: " + (key == null ? " není nainstalován" : " nainstalován OK"));


            if (key == null)
                return false;
            else
                return true;
        }



        public static bool IsAddinInstalled()
        {
            return true;
        }
    }

    //-----------------------------------
    //-----------------------------------

    class OpenOficeTimStat
    {
        /// <summary>
        /// Count is incremented by each timer tick, EndCount is the tick at which polling stops,
        /// and Timer is set to null by the callback to release the wait loop in RunTimer.
        /// </summary>
        int count;
        int endCount;
        System.Threading.Timer timer;

        internal int Count { get { return count; } set { count = value; } }
        internal int EndCount { get { return endCount; } set { endCount = value; } }
        internal System.Threading.Timer Timer { get { return timer; } set { timer = value; } }
    }


    static class Tim4OO
    {
        /// <summary>
        /// Log shared by the timer callbacks; FindWarningWindow and DoTestWarningOODialog call it
        /// without a null check.
        /// </summary>
        private static WDebugSupp log;

        public static void Init(WDebugSupp dbg)
        {
            log = dbg;
        }

        /// <summary>
        /// Holds the most recently created timer so StopTimer can dispose it from another thread;
        /// each RunTimer call overwrites it.
        /// </summary>
        private static System.Threading.Timer m_oTimer;
                
        /// <summary>
        /// Blocks the calling thread until the callback sets el.Timer to null, which happens on the
        /// 50th tick of a 200 ms timer (about 10 seconds) or earlier if the dialog window is found.
        /// </summary>
        internal static void RunTimer() 
        {
            int TIMER_PERIOD = 50; // 50. krat casovac

            int startIntervalMs = 200; // interval casovace v ms
            OpenOficeTimStat el = new OpenOficeTimStat();

            el.EndCount = TIMER_PERIOD;

            // A due time of 0 fires the first tick at once, and ticks follow every 200 ms, so the
            // 50th tick falls at about 49 × 200 = 9800 ms.
            m_oTimer = new System.Threading.Timer(
                new System.Threading.TimerCallback(DoTestWarningOODialog),
		            el, 
                0,  //doba po kterou má objekt vyčkat, než se spustí. odpočet
                startIntervalMs); // interval


            // The timer is stored in the state only after construction, and the first tick may
            // already have run by then; that tick still counts, but the callback's null test on
            // el.Timer keeps it from stopping anything.
            el.Timer = m_oTimer;

            // blokuji tu dal, nez DoTestWarningOODialog() dokonci svuj beh  (opet pouzivam zpusobem pro LOCK objektupro vlakno

            while (el.Timer != null)
            {
                // Polls in 100 ms steps; el.Timer is cleared by the timer callback on a
                // thread-pool thread.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Reads and clears the static field first, then disposes the copy held in t, which stops
        /// further ticks of that timer.
        /// </summary>
        internal static void StopTimer()
        {    
            System.Threading.Timer t = m_oTimer;
            m_oTimer = null;
            if (t != null)
                t.Dispose();
        }


        /// <summary>
        /// Funkce ma za ulohu hledat v OpenOffice okno upozorneni
        /// </summary>
        /// <returns></returns>
        static bool FindWarningWindow()
        {
            int hwnd = 0;

            // Searches for a top-level window by class name and exact title; the code treats a
            // zero handle as no window found.
            hwnd = Win32.FindWindow("SALSUBFRAME", "Chyby během exportu PDF");

            log.WriteLn(string.Format("- handle: {0}", hwnd));

            if (hwnd == 0)
            {
                log.WriteLn("- Window handle not found");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Funkce zavolana z timeru. Ma za ukol overit jestli neco nezobrazuje dialogove okno s chybou. 
        /// Jinak se zavretim nedokonci...
        /// </summary>
        /// <param name="state"></param>
        static void DoTestWarningOODialog(object state)
        {
            // The state is the OpenOficeTimStat instance passed to the Timer constructor in
            // RunTimer.
            OpenOficeTimStat el = (OpenOficeTimStat)state;
            el.Count++;

            log.WriteLn(string.Format("Actual state timer is {0}: {1}",el.EndCount,el.Count));




            // pokud najde dialogove okna - zastavi se...
            System.Threading.Timer t = el.Timer;
            // Polling ends when the tick count reaches exactly EndCount or when the window is
            // present. With EndCount 50, tick 50 stops the timer whether or not the window was
            // seen. Because || short-circuits, FindWarningWindow runs only when the count test
            // fails.
            if (t != null && (el.Count == el.EndCount || FindWarningWindow() == true))  // odpocitava asi 10s a pri kazde detekci upozorneni se 
            {
                log.WriteLn("- timer was stoped.");
                t.Dispose();
                // Clearing el.Timer releases the wait loop in RunTimer.
                el.Timer = null;

            }
        }
    }

    //-----------------------------------

    public sealed class WOpenOfficeConvertor
    {
        //------------------------------------------------------------------
        const string m_csOpenOffice = "OpenOffice";

        //------------------------------------------------------------------
        struct SUPPORTED_TYPE
        {
            /// <summary>
            /// Searched as one string by substring in isPodporovanyTypSouboru. The list and the
            /// cases in all2PDF are separate; for example .xlsx appears here but has no case there,
            /// so all2PDF returns false for it.
            /// </summary>
            public const string m_csSUPPORTED_TYPES = ".docx|.doc|.rtf|.txt|.xls|.xlsx|.odt|.sxw|.sdw|.vor|.out|.ods|.ots|.sxc|.stc|.xlt|.odp|.otp|.sxi|.sti|.ppt|.odg|.sxd|.std|.sda|.jpg|.jpeg|.tif|.tiff|.bmp|.png|.gif|.txt|.html|.htm";
            // dokumenty
            public const string DOC = ".doc";
            public const string DOCX = ".docx";
            public const string RTF = ".rtf";    //Rich Text Format (RTF) - má tabulky
            public const string TXT = ".txt";


            //tabulky
            public const string XLS = ".xls";    //Microsoft Excel 
            public const string XLSX = ".xlsx";
        }

        //-------------------------------------------------
        public WOpenOfficeConvertor()
        {
            // Removing the handler before adding it keeps a single subscription of the static
            // _searchAssembly, even when several instances are created.
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(_searchAssembly);
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(_searchAssembly);
        }

        //-------------------------------------------------

        //---------------------------------------------------------------------
        public static bool Is64bitOS
        {
            get
            {
                return System.Environment.GetEnvironmentVariable("ProgramFiles(x86)") == null ? false : true;
            }
        }
        //---------------------------------------------------------------------


        private static System.Reflection.Assembly _searchAssembly(object o, ResolveEventArgs e)
        {
            WDebugSupp log = new WDebugSupp(m_csOpenOffice);
            log.WriteLn("- _searchAssembly");


            string assName = e.Name.Split(',')[0] + ".dll";


            // Only names that begin with cli_ are loaded, from the directory of the executing
            // assembly, and LoadFrom throws if the file is not there; returning null leaves every
            // other request to the runtime's normal resolution.
            if (assName.StartsWith("cli_"))
            {
                return System.Reflection.Assembly.LoadFrom(
                    System.IO.Path.GetDirectoryName(
                        System.Reflection.Assembly.GetExecutingAssembly().Location)
                        + '\\' + assName);
            }
            else
                return null;
        }

        /// <summary>
        /// Ignores the debug argument and logs through a new WDebugSupp. The result is only the
        /// registry presence test from WObecne.IsInstalledOpenOffice, and ErrText is set when that
        /// test fails or on any exception.
        /// </summary>
        public bool Initialise(out string ErrText, WDebugSupp debug)
        {
            ErrText = string.Empty;
            WDebugSupp log = new WDebugSupp(m_csOpenOffice);

            // Pouzito LOCK,  protoze ->  unoidl.com.sun.star.lang.XComponent -> 
            // blokovany - vracel System.AccessViolationException
            try
            {
                // Locking this makes Initialise and file2pdf run one at a time on the same
                // instance.
                lock (this)
                {
                    WObecne.Init(log);

                    // má podporované verze???
                    if (WObecne.IsInstalledOpenOffice())
                        return true;
                    else
                    {
                        ErrText = "- Open office není nainstalován";
                        return false;
                    }
                }
            }

            catch (System.Exception ex)
            {
                ErrText = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Zjistuje jestli je konverze mozna
        /// </summary>
        /// <param name="extens"></param>
        /// <returns></returns>
        public bool isPodporovanyTypSouboru(string extens)
        {
            // Any substring of the list passes, compared ignoring case: ".DOC" gives true, and so
            // do "xl" or an empty string, for which IndexOf returns 0.
            const string csTYPES = SUPPORTED_TYPE.m_csSUPPORTED_TYPES;

            return (csTYPES.IndexOf(extens, StringComparison.OrdinalIgnoreCase) >= 0);
        }



        public void KonvertujDoPDF(byte[] sourcedata, string sourcefilename, out byte[] destdata, WDebugSupp debug)
        {
            debug.WriteLn("- PDFCreator: this method is not supported. [FALSE]");
            destdata = null;
        }

        public void Do2PDFconversion(string sourcefile, string destinfile, WDebugSupp debug)
        {
            debug.WriteLn("- PDFCreator: this method is not supported. [FALSE]");
        }



        public void Done()
        {
        }

        /// <summary>
        /// Starts soffice.exe with a hidden window and does not wait for it. Any exception from
        /// Process.Start, such as the program not being found, becomes a false result with its
        /// message in errortext.
        /// </summary>
        bool StartOpenOffice(out string errortext)
        {
            errortext = string.Empty;
            WDebugSupp log = new WDebugSupp(m_csOpenOffice);
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("soffice.exe");
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                System.Diagnostics.Process.Start(psi);
                return true;
            }
            catch (Exception e)
            {
                //pokud soffice na local není spušteno ,nelze využívat openoffice
                errortext = "- OpenOffice process not running. " + e.Message;
                return false;
            }
        }


        /// <summary>
        /// Forwards to all2PDF; destinfile is passed by ref because file2pdf rewrites it into the
        /// temporary output path.
        /// </summary>
        public bool Do2PDFconversion(string sourcefile, ref string destinfile, out string errortext)
        {
            return this.all2PDF(sourcefile, ref destinfile, out errortext);
        }

        //---------------------------------------------------------------------

        public bool all2PDF(string sourcefile, ref string destinationfile, out string errortext)
        {
            // Initialises both static logs before any conversion step, since Tim4OO's callbacks
            // need their log.
            WDebugSupp log = new WDebugSupp(m_csOpenOffice);
            WObecne.Init(log);
            Tim4OO.Init(log);
            errortext = string.Empty;

            // The extension is lower-cased, so ".DOCX" takes the same case as ".docx"; a name
            // without an extension yields an empty string and reaches default.
            switch (System.IO.Path.GetExtension(sourcefile).ToLower())
            {
                case SUPPORTED_TYPE.DOC:
                case SUPPORTED_TYPE.DOCX:
                case SUPPORTED_TYPE.RTF:
                case SUPPORTED_TYPE.TXT:
                case ".odt":
                case ".sxw":
                case ".sdw":
                case ".vor":
                case ".html":


                case SUPPORTED_TYPE.XLS:
                case ".ods": // XLS
                case ".ots":
                case ".sxc":
                case ".stc": // XLStemplate

                case ".jpg":
                case ".jpeg":
                case ".tif":
                case ".tiff":
                case ".bmp":
                case ".png":
                case ".gif":

                case ".xlt":    // Microsoft Excel template  
                case ".odp":    // OpenOffice.org Impress presentation      
                case ".otp":
                case ".sxi":
                case ".sti":
                case ".ppt":    // Microsoft PowerPoint                           
                case ".odg":    // OpenOffice.org Draw drawing                          
                case ".otg":
                case ".sxd":
                case ".std":
                case ".sda":
                    // Every listed case falls through to this one call.
                    return this.file2pdf(sourcefile, ref destinationfile, out errortext);
                default:
                    errortext = "Daný typ souboru ke konverzi není podporován.";
                    return false;
            }

        }

        #region "Konverzní controler"


        /// <summary>
        /// Convert from document format to PDF.
        /// </summary>
        /// <param name="sourcefilename">name of input file</param>
        private bool file2pdf(string sourcefilename, ref string destinationfile, out string errortext)
        {
            WDebugSupp log = new WDebugSupp(m_csOpenOffice);
            errortext = string.Empty;
            // Pouzito LOCK,  protoze ->  unoidl.com.sun.star.lang.XComponent -> 
            // blokovany - vracel System.AccessViolationException
            lock (this)
            {

                try
                {
                    // The boolean result is not checked, so the steps below run whether or not the
                    // start succeeded, and any start message stays in errortext.
                    StartOpenOffice(out errortext);

                    // Get the central component loader service from the office...
                    XComponentLoader xComponentLoader = (XComponentLoader)((XMultiServiceFactory)Bootstrap.bootstrap().getServiceManager())
                        .createInstance("com.sun.star.frame.Desktop");

                    // Get the document itself...
                    XComponent xComponent = initDocument(xComponentLoader, PathConverter(sourcefilename), "_blank");
                    // A null component from loadComponentFromURL is turned into an exception, so
                    // the catch below reports it through errortext.
                    if (xComponent == null)
                    {
                        throw new Exception("- OpenOffice could not load the document.");
                    }

                    // -------


                    // Create or edit the filename of the target document...
                    destinationfile = Path.GetDirectoryName(sourcefilename) + destinationfile + ".tmp";

                    // Save the document to the target location...
                    saveDocument(xComponent, PathConverter(destinationfile));

                    // All references to the document must be released in order to close the document...
                    xComponent.dispose();
                    xComponent = null;

                    ((XDesktop)xComponentLoader).terminate();

                    // Forces a collection and waits for finalizers, so objects no longer
                    // referenced here are finalized before the method returns.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    return true;
                }
                catch (Exception e)
                {
                    // Every failure ends here as false with the message in errortext, including
                    // the null-load exception and the generic one thrown by saveDocument.
                    log.WriteLn("- OpenOffice Exc: " + e.Message);
                    errortext = e.Message;
                    return false;
                }
            }
        }
        #endregion "Konverzní controler"


        /// <summary>
        /// Loads with the Hidden property set to true so no office window is shown; file2pdf passes
        /// "_blank" as the target frame, and the search flags are 0.
        /// </summary>
        private XComponent initDocument(XComponentLoader aLoader, string file, string target)
        {
            PropertyValue[] loadProperties = new PropertyValue[1];
            loadProperties[0] = new PropertyValue();
            loadProperties[0].Name = "Hidden";
            loadProperties[0].Value.setValue(typeof(bool), true);

            return aLoader.loadComponentFromURL(file, target, 0, loadProperties);
        }


        private string PathConverter(string file)
        {
            WDebugSupp log = new WDebugSupp(m_csOpenOffice);
            try
            {
                log.WriteLn("- there is tmp file: " + file);
                file = file.Replace("\\", "/");
                return "file:///" + file;
            }
            catch (Exception e)
            {
                throw e;
            }
        }




        /// <summary>
        /// Starts the dialog-watch thread just before storeToURL, and in finally disposes its timer
        /// and aborts the thread whether the store succeeded or failed; the store itself runs on
        /// the calling thread.
        /// </summary>
        private void saveDocument(XComponent xComponent, string fileName)
        {
            Thread findAndCloseDialogsThread = null;

            WDebugSupp log = new WDebugSupp(m_csOpenOffice);
            try
            {
                PropertyValue[] propertyValues = new PropertyValue[1];

                // Setting the filter name
                propertyValues[0] = new PropertyValue();

                propertyValues[0].Name = "FilterName";
                // writer_pdf_Export is the filter passed for every source type that reaches this
                // method, including spreadsheets, presentations and images.
                propertyValues[0].Value = new uno.Any("writer_pdf_Export");


                // RunTimer blocks the thread it runs on, so it gets its own thread while
                // storeToURL blocks this one.
                findAndCloseDialogsThread = new Thread(Tim4OO.RunTimer);
                findAndCloseDialogsThread.Start();

                // Saving the document
                ((XStorable)xComponent).storeToURL(fileName, propertyValues);


            }
            catch (Exception e)
            {
                log.WriteLn(e.Message);
                // The original message is only logged; the caller receives this generic exception,
                // and file2pdf puts its text into errortext.
                throw new Exception("Exception in saveDocument.");
            }
            finally
            {
                Tim4OO.StopTimer();

                // Abort ends RunTimer's wait loop if the callback has not yet cleared el.Timer.
                findAndCloseDialogsThread.Abort();
            }
        }



    }

}
