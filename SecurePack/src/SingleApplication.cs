/*
 * Starts the program either as the window-owning instance or as a short-lived second process that
 * hands a context-menu sign or verify request to the running instance. A lone "wait" argument
 * makes the process poll once a second until IsAlreadyRunning reports no other instance, then open
 * its own MainForm. A second instance takes turns on a named semaphore, connects over an IPC
 * remoting channel to the MainForm published by the running instance, retries the connect and the
 * wizard call, then removes its channel and releases the semaphore. IsAlreadyRunning checks
 * process names first and then a one-byte file lock kept in a static field.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using SecurePack.MainForms;
using SecurePack;
using System.Windows.Forms;

public class SingleApplication
{
    /// <summary>
    /// The caller decides first_instance; only the "wait" argument overrides it, and a first
    /// instance reaches the final Application.Run.
    /// </summary>
    public static void Run(bool first_instance)
    {
        string[] args = Environment.GetCommandLineArgs();
        // IsAlreadyRunning takes the file lock on the call where it finds no other instance, so
        // the waiting process holds that lock while its own window runs.
        if (args.Length == 2 && args[1] == "wait")
        {
            while (SingleApplication.IsAlreadyRunning())
            {
                Thread.Sleep(1000);
            }
            Application.Run(new MainForm());
            return;
        }
        if (first_instance == false)
        {
            try
            {
                // Waiting here makes concurrent second instances forward one at a time; if the
                // semaphore cannot be opened, the exception is swallowed and the code goes on
                // without waiting.
                System.Threading.Semaphore s = System.Threading.Semaphore.OpenExisting("sem1_47B6495A-74E7-4589-8FD6-4AD02CE23F14");
                s.WaitOne();
            }
            catch (Exception e)
            {

            }

            string channelName = "MeldeVikChannel";

            IpcClientChannel ipcCh = new IpcClientChannel(channelName, new BinaryClientFormatterSinkProvider());
            ChannelServices.RegisterChannel(ipcCh, false);

            MainForm mf = null;
            // Each attempt that throws waits 5 seconds, so 20 attempts give the running instance
            // about 100 seconds to publish its object.
            for (int l = 0; l < 20; l++)
            {
                try
                {
                    mf = (MainForm)(RemotingServices.Connect(typeof(MainForm), $"ipc://{channelName}/{channelName}"));
                }
                catch
                {
                    Thread.Sleep(5000);
                    continue;
                }
                break;
            }

            // If no attempt connected, the process ends with exit code -1 and never releases the
            // semaphore.
            if (mf == null)
            {
                Environment.Exit(-1);
            }

            var runType = SecurePack.Utils.GetAppRunTypeFromAppArguments();
            if (runType == SecurePack.Utils.AppRunType.ContextMenuSign || runType == SecurePack.Utils.AppRunType.ContextMenuVerify)
            {
                // args[1] holds the file path; a failing remote call is retried on the same
                // schedule as the connect, and after 20 failures the request is dropped.
                for (int l = 0; l < 20; l++)
                {
                    try
                    {
                        if (runType == SecurePack.Utils.AppRunType.ContextMenuSign)
                            mf.RunSigninngWizard(args[1]);
                        else
                            mf.RunVerificationWizard(args[1]);
                    }
                    catch
                    {
                        Thread.Sleep(5000);
                        continue;
                    }
                    break;
                }
            }
            // The channel is removed before the semaphore is released, so the next waiting
            // instance registers its own channel afterwards.
            ChannelServices.UnregisterChannel(ipcCh);
            mf = null;
            try
            {
                System.Threading.Semaphore s = System.Threading.Semaphore.OpenExisting("sem1_47B6495A-74E7-4589-8FD6-4AD02CE23F14");
                s.Release();
            }
            catch (Exception e)
            {
            }

            return;
        }

        Application.Run(new MainForm());
    }


    /// <summary>
    /// Matches by process name, across every process on the machine, so another user's session
    /// or a copy started from another folder also counts. Mono names other Mono processes after
    /// the runtime and keeps named mutexes within a process, so there the running instance is the
    /// one holding the lock on a file in the user's own folder: a start that gets the lock keeps it.
    /// </summary>
    public static bool IsAlreadyRunning()
    {
        Process current_process = Process.GetCurrentProcess();

        foreach (Process process in Process.GetProcesses())
        {
            try
            {
                if (process.ProcessName == current_process.ProcessName && process.Id != current_process.Id)
                {
                    return true;
                }
            }
            catch (InvalidOperationException)
            {
                // The process ended while the loop looked at it.
            }
        }
        // With no other process of the same name, the lock decides: the stream stays in
        // instanceLock, so the lock lasts as long as this process.
        try
        {
            // Once this process holds the lock, later calls skip the file and return false.
            if (instanceLock == null)
            {
                instanceLock = new FileStream(Path.Combine(SecurePackCommon.Paths.LocalApplicationDir, "meldeVikmutex.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                instanceLock.Lock(0, 1);
            }
        }
        catch (IOException)
        {
            // A failed lock means another process holds it; the stream is closed and cleared so
            // the next call tries again.
            instanceLock?.Dispose();
            instanceLock = null;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Null until this process wins the lock, then kept open for the rest of the process.
    /// </summary>
    private static FileStream instanceLock;
}
