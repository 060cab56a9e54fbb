using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using SecurePack.Controls;
using SecurePack.MainForms;
using Xunit;

namespace SecurePack.Tests
{
  /// <summary>
  /// Starts the program through its entry point, as its exe starts, on a fresh profile (ChildProgram). In the child,
  /// Drive answers the start's dialogs as a user would and reports the main window.
  /// </summary>
  public class StartupTests
  {
    internal const string Login = "jan", Password = "heslo123", FullName = "Jan Novak";

    [Fact]
    public void FirstStartMakesTheAccountAndEachStartLogsInToTheMainWindowWithItsGroups()
    {
      string dir = Path.Combine(Path.GetTempPath(), "SecurePack.Tests.Startup." + Guid.NewGuid().ToString("N"));
      string host = ChildProgram.Host(dir, typeof(StartupDriver).GetMethod(nameof(StartupDriver.Drive)));
      string main = "main window: MeldeVik - " + FullName + " [" + Login + "]\n"
        + "groups: groupSign groupVerification groupCustomCaManager groupCaManager groupCertificationManagement groupPdf\n"
        + "books: 0 0\n";

      try
      {
        string first = Run(host, dir);
        Assert.Contains("new account: " + Login + "\nlogin: " + Login + "\n" + main, first);
        Assert.True(File.Exists(Path.Combine(dir, "ProgramData", "Database", "SecurePackDB.mdb")), first);
        // The account keeps a salted hash of its password, not its plain SHA-1.
        Assert.DoesNotContain(SecurePackLibrary.Crypto.GetSHA1Hash(Password), File.ReadAllText(Path.Combine(dir, "ProgramData", "Config", "config_global.dat")));

        string second = Run(host, dir);
        Assert.DoesNotContain("new account", second);
        Assert.Contains("login: " + Login + "\n" + main, second);
      }
      finally
      {
        Directory.Delete(dir, true);
      }
    }

    static string Run(string host, string dir)
    {
      string output;
      Assert.True(ChildProgram.Run(dir, host, new string[0], out output) == 0, output);
      return output;
    }
  }

  /// <summary>
  /// In the child of StartupTests: runs the program's entry point and answers its dialogs on the program's UI thread
  /// whenever the thread is idle: the new-account form, the login dialog; on the main window it prints what the window
  /// shows and exits.
  /// </summary>
  public static class StartupDriver
  {
    static Thread ui;
    static bool accountMade, loggedIn;
    /// <summary>What is done on the main window, whenever the UI thread is idle; by default Report.</summary>
    internal static Action<MainForm> OnMain = Report;

    public static void Drive()
    {
      ui = Thread.CurrentThread;
      Application.Idle += (sender, e) => Step();
      typeof(SMainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
    }

    static void Step()
    {
      if (Thread.CurrentThread != ui)
        return;
      Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
      NewUserForm newUser = forms.OfType<NewUserForm>().FirstOrDefault();
      LoginDialog login = forms.OfType<LoginDialog>().FirstOrDefault();
      MainForm main = SMainForm._Instance as MainForm;
      if (newUser != null && !accountMade)
      {
        accountMade = true;
        Set(newUser, "tbUserFullName", StartupTests.FullName);
        Set(newUser, "tbLogin", StartupTests.Login);
        Set(newUser, "tbPassword", StartupTests.Password);
        Set(newUser, "tbPasswordCheck", StartupTests.Password);
        Console.WriteLine("new account: " + StartupTests.Login);
        Click(newUser, "btnOk_Click");
      }
      else if (newUser == null && login != null && !loggedIn && Get(login, "tbLogin") == StartupTests.Login)
      {
        loggedIn = true;
        Set(login, "tbPassword", StartupTests.Password);
        Console.WriteLine("login: " + StartupTests.Login);
        Click(login, "btnLogin_Click");
      }
      else if (main != null && main.Visible)
        OnMain(main);
    }

    static void Report(MainForm main)
    {
      Console.WriteLine("main window: " + main.Text);
      Console.WriteLine("groups: " + string.Join(" ", main.MainExplorerBar.Groups.Cast<UltraExplorerBarGroup>().Where(g => g.Visible).Select(g => g.Key)));
      Console.WriteLine("books: " + main.signPanel1.Grid.Rows.Count + " " + main.verificationPanel1.Grid.Rows.Count);
      Console.Out.Flush();
      Environment.Exit(0);
    }

    internal static object Field(object owner, string name)
    {
      return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static string Get(Form form, string editor)
    {
      return ((TextEditor)Field(form, editor)).Value;
    }

    static void Set(Form form, string editor, string value)
    {
      ((TextEditor)Field(form, editor)).Value = value;
    }

    static void Click(Form form, string handler)
    {
      Call(form, handler, new object[] { null, EventArgs.Empty });
    }

    internal static object Call(object owner, string method, object[] arguments)
    {
      return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
    }
  }
}
