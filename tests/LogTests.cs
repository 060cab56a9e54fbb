/*
 * Checks that the logger writes to the file set at login and tags each line with the user GUID set
 * as context. Switching users moves later entries to the new user's file. After the logger is shut
 * down, the file deleted and the logger started again, a new file holds only the later entries.
 * Each login gets its own Config/Error.log under the temporary folder, and that file is deleted
 * before each test.
 */
using System;
using System.IO;
using SecurePackCommon.Logging;
using Xunit;

namespace SecurePack.Tests
{
  public class LogTests
  {
    /// <summary>
    /// The file is deleted first, so content left over from an earlier run cannot satisfy the
    /// assertions.
    /// </summary>
    static string UserLogFile(string login)
    {
      string dir = Path.Combine(Path.GetTempPath(), "SecurePack.Tests.Log", login, "Config");
      Directory.CreateDirectory(dir);
      string file = Path.Combine(dir, "Error.log");
      File.Delete(file);
      return file;
    }

    static string Read(string file)
    {
      // FileShare.ReadWrite lets the test read while the logger may still hold the file open for
      // writing.
      using (var f = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      using (var r = new StreamReader(f))
        return r.ReadToEnd();
    }

    /// <summary>
    /// Does what login does: set the file first, then the user context that is written into each
    /// line.
    /// </summary>
    static void LogIn(string logFile, string userGuid)
    {
      EntryAssembly.Ensure();
      Log.SetUserLogFilename(logFile);
      Log.SetUserContext(userGuid);
    }

    [Fact]
    public void EachUserLogsToTheirOwnFile()
    {
      string alice = UserLogFile("alice"), bob = UserLogFile("bob");
      string aliceGuid = Guid.NewGuid().ToString(), bobGuid = Guid.NewGuid().ToString();

      LogIn(alice, aliceGuid);
      Log.Error("signing failed", false);
      Log.Error(new InvalidOperationException("no certificate"), false);
      LogIn(bob, bobGuid);
      Log.Info("verification done", false);

      string aliceLog = Read(alice), bobLog = Read(bob);
      Assert.Contains("ERROR", aliceLog);
      // An error line carries the user's GUID, then "Message: " and the text; an exception is
      // logged with its type name and message.
      Assert.Contains(aliceGuid + " Message: signing failed", aliceLog);
      Assert.Contains("System.InvalidOperationException: no certificate", aliceLog);
      // Entries made after the user switch go only to the second file.
      Assert.DoesNotContain("verification done", aliceLog);
      Assert.Contains(bobGuid + " verification done", bobLog);
      Assert.DoesNotContain("signing failed", bobLog);
    }

    [Fact]
    public void DeletedLogIsStartedAgainAfterRestart()
    {
      string carol = UserLogFile("carol");
      LogIn(carol, Guid.NewGuid().ToString());
      Log.Warning("before delete", false);

      // As the error log window deletes the log: stop the logger, delete the file, start again.
      Log.ShutDownLogger();
      File.Delete(carol);
      Log.StartUpLogger();
      Log.Error("after delete", false);

      string log = Read(carol);
      // The recreated file holds nothing from before the deletion.
      Assert.DoesNotContain("before delete", log);
      Assert.Contains("Message: after delete", log);
    }
  }
}
