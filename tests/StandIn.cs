/*
 * Launches a helper server under mono on a free loopback port. It waits for the server to start
 * before returning, and kills the server on Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SecurePack.Tests
{
  /// <summary>Starts a stand-in server program of stubs/ from the test output folder and stops it on Dispose.</summary>
  public sealed class StandIn : IDisposable
  {
    readonly Process process;
    public readonly int Port;

    public StandIn(string exe, params string[] args)
    {
      Port = FreePort();
      var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + Port + " " + string.Join(" ", args))
      {
        UseShellExecute = false,
        RedirectStandardOutput = true,
      };
      process = Process.Start(info);
      // Blocks until the server prints its first line, so the constructor returns only once the
      // server is up.
      process.StandardOutput.ReadLine();
    }

    /// <summary>
    /// Binds port 0 so the OS picks a free loopback port, then releases it; the server gets it as
    /// its first argument.
    /// </summary>
    static int FreePort()
    {
      var l = new TcpListener(IPAddress.Loopback, 0);
      l.Start();
      int port = ((IPEndPoint)l.LocalEndpoint).Port;
      l.Stop();
      return port;
    }

    public void Dispose()
    {
      if (!process.HasExited)
        process.Kill();
      process.WaitForExit();
    }
  }
}
