/*
 * This is the application entry point. It initializes the library, routes log entries to message
 * boxes and stops on operating systems reported as unsupported. It then takes a named mutex to
 * learn whether it is the first instance, loads the Office 2010 Blue style and installs global
 * exception handlers. Finally it runs either as a console program with -c or as a Windows Forms
 * application through SingleApplication.Run. UI-thread and AppDomain exceptions end in
 * HandleException, which logs them, can open the error log in Notepad and exits.
 */
using SecurePack.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using SecurePackLibrary;
using SecurePackCommon.Logging;
using System.Diagnostics;
using SecurePackCommon;
using System.Threading;
using Infragistics.Win.AppStyling;

namespace SecurePack
{
    static class Program
    {
        /// <summary>
        /// A static field keeps the owned named mutex referenced for as long as the process runs.
        /// </summary>
        private static Mutex m;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 
        [STAThread]
        private static void Main(string[] args)
        {
            SecurePackLibrary.Utils.InitializeSB();
            
            // Subscribed before the OS check, so the Log.Error calls below already appear as
            // message boxes via Log_LogAppeared.
            Log.LogAppeared += Log_LogAppeared; // at the beginning of the application run

            // Code for check if won't run on a prohibited operating system
            SecurePackLibrary.Utils.OSType opType = SecurePackLibrary.Utils.GetOSType();
            // Any result other than AllowedToRun ends Main. The two known refusals log a message
            // first; any other value returns without one.
            if (opType != SecurePackLibrary.Utils.OSType.AllowedToRun)
            {
                // Unsupported operating system
                if (opType == SecurePackLibrary.Utils.OSType.NotAllowedToRun)
                {
                    Log.Error("Tento operační systém není podporován. (Pouze Windows 7, Windows Vista a Windows XP SP3)", true);
                    return;
                }
                // Windows XP without Service Pack 3
                else if (opType == SecurePackLibrary.Utils.OSType.XPWithoutSP3)
                {
                    Log.Error("Systém Windows XP je podporován pouze s Service Pack 3.", true);
                }
                return;
            }

            try
            {
                bool createdNew = false;
                // With initiallyOwned true, createdNew comes back true only if this call created
                // the mutex; if another process already holds the name, it is false.
                m = new Mutex(true, "meldeVikmutex", out createdNew);
                // Mono keeps a named mutex within its process, so a running instance is also looked
                // for as SingleApplication does.
                bool isNotRunning = createdNew && !SingleApplication.IsAlreadyRunning();
                if (isNotRunning)
                {
                    // Only the first instance creates this named semaphore, with initial count 0
                    // and maximum 1.
                    new Semaphore(0, 1, "sem1_47B6495A-74E7-4589-8FD6-4AD02CE23F14");
                }

                // Load the Application's appearance
                using (MemoryStream ms = new MemoryStream(Resources.Office2010Blue))
                {
                    // The style is loaded before SingleApplication.Run creates any form.
                    StyleManager.Load(ms);
                }

                Application.ApplicationExit += Application_ApplicationExit;
                Application.ThreadException += Application_ThreadException;
                // CatchException sends UI-thread exceptions to the ThreadException handler.
                // WinForms allows this mode to be set only before any window exists.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                // Covers exceptions on other threads, which ThreadException does not receive.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                // run as console app
                if (args.Length > 0 && args[0] == "-c")
                {
                    // IsConsole is set before the console run so that error handling skips message
                    // boxes.
                    IsConsole = true;
                    NativeMethods.AllocConsole();
                    // The process exit code is the value ConsoleApplication.Run returns.
                    Environment.Exit(ConsoleApplication.Run(args));
                    return;
                }

                Application.EnableVisualStyles();
                // Both calls must come before the first window is created;
                // SetCompatibleTextRenderingDefault throws if it is called later.
                Application.SetCompatibleTextRenderingDefault(false);

                // Tells SingleApplication whether this process is the first instance.
                SingleApplication.Run(isNotRunning);
            }
            finally
            {
                Application.ThreadException -= Application_ThreadException;
            }
        }

        static void Application_ApplicationExit(object sender, EventArgs e)
        {
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // If HandleException itself throws, for example because logging fails, the catch
                // below shows the raw exception text instead.
                HandleException((Exception)e.ExceptionObject);
            }
            catch (Exception exc)
            {
                try
                {
                    try
                    {
                        // The inner empty catch swallows a failing message box, so
                        // Application.Exit in the finally is still reached.
                        if (!IsConsole)
                            MessageBox.Show("Nastala neočekávaná fatální chyba! Aplikace MeldeVik bude ukončena... \nInformace o chybě nemohla být zapsána do logovacího souboru. Informace o chybě: " + exc.ToString(),
                                            "Neočekávaná fatální chyba!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    catch { }
                }
                finally
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// True only on the -c console path.
        /// </summary>
        private static bool IsConsole = false;

        private static void HandleException(Exception ex)
        {
            try
            {
                Log.Error("GlobalExceptionHandler!", ex, false);
                // Button2 (No) is the default, so pressing Enter closes the dialog without opening
                // the log file.
                if (!IsConsole && MessageBox.Show(
                                         "Nastala neočekávaná chyba! Aplikace MeldeVik bude ukončena... \nInformace o chybě byla zapsána do logovacího souboru.\n\nPřejete si nyní otevřít log soubor?",
                                         "Neočekávaná chyba!",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Hand,
                                         MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    Process.Start("notepad.exe", Paths.UserConfigErrorLogFileName);

            }
            finally
            {
                // Application.Exit runs even if logging or the dialog throws; that exception then
                // propagates to the caller.
                Application.Exit();
            }
        }



        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        /// <summary>
        /// Zobrazení zprávy z logu uživateli podle typu záznamu.
        /// </summary>
        /// <param name="e"></param>
        static void Log_LogAppeared(Log.LogEventArgs e)
        {
            // Co se má ukázat uživateli pžii pádu aplikace
            string messageText  = String.IsNullOrEmpty(e.Message) ? 
                "V aplikaci došlo k neočekávané chybě! Záznam o této události byl zaznamenán do logovacího souboru.\n"
                + "K protokolu o chybách se dostanete přes hlavní menu aplikace.\n"
                + "Soubor se záznamy o chybách nám prosím zašlete e-mailem.\n\n"
                + "Pokud se při další práci znovu objeví chybová zpráva, doporučujeme restart aplikace." 
                : e.Message;
            // When the entry has no message, the generic text above is used instead.
            string captionText  = String.Empty;
            MessageBoxIcon icon = MessageBoxIcon.None;
            // Error and Fatal both use the Hand icon and differ only in caption; an unknown type
            // gets a generic caption and no icon.
            switch (e.LogType)
            {
                case Log.LogType.Info:
                    icon = MessageBoxIcon.Asterisk;
                    captionText = "MeldeVik Info";
                    break;
                case Log.LogType.Warning:
                    icon = MessageBoxIcon.Exclamation;
                    captionText = "MeldeVik Upozornění";
                    break;
                case Log.LogType.Error:
                    icon = MessageBoxIcon.Hand;
                    captionText = "MeldeVik Chyba";
                    break;
                case Log.LogType.Fatal:
                    icon = MessageBoxIcon.Hand;
                    captionText = "MeldeVik Fatální chyba";
                    break;
                default:
                    captionText = "MeldeVik Neznámá chyba";
                    icon = MessageBoxIcon.None;
                    break;
            }
            // The box is shown whether or not the application runs as a console.
            MessageBox.Show(messageText, captionText, MessageBoxButtons.OK, icon);
        }
    }
}
