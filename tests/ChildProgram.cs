using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

// The programs the tests start share one X display and the temp folder, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SecurePack.Tests
{
  /// <summary>
  /// Runs an exe of the test output as the program runs on a fresh profile under dir: in a child process with its own
  /// HOME (dir/home) and temp folder and, in a mount namespace of its own (unshare), dir/ProgramData over the
  /// machine-wide folder (/usr/share/MeldeVik on Mono). The exe is the program itself or a host whose Main calls a
  /// driver of these tests.
  /// </summary>
  static class ChildProgram
  {
    /// <summary>An exe in dir whose Main calls driver, with the tests' config (the program's log4net section).</summary>
    public static string Host(string dir, MethodInfo driver)
    {
      Directory.CreateDirectory(dir);
      var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Host"), AssemblyBuilderAccess.Save, dir);
      var type = builder.DefineDynamicModule("Host", "Host.exe").DefineType("Program", TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);
      var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
      main.SetCustomAttribute(new CustomAttributeBuilder(typeof(STAThreadAttribute).GetConstructor(Type.EmptyTypes), new object[0]));
      var il = main.GetILGenerator();
      il.Emit(OpCodes.Call, driver);
      il.Emit(OpCodes.Ret);
      type.CreateType();
      builder.SetEntryPoint(main);
      builder.Save("Host.exe");
      File.Copy(typeof(ChildProgram).Assembly.Location + ".config", Path.Combine(dir, "Host.exe.config"));
      return Path.Combine(dir, "Host.exe");
    }

    /// <summary>The program's exe in the test output.</summary>
    public static string Program
    {
      get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeldeVik.exe"); }
    }

    /// <summary>
    /// Runs exe with args; returns its exit code and its output. configHome, if given, is the child's XDG_CONFIG_HOME
    /// (where Mono keeps the user's certificate store).
    /// </summary>
    public static int Run(string dir, string exe, string[] args, out string output, string configHome = null)
    {
      string programData = Path.Combine(dir, "ProgramData");
      Directory.CreateDirectory(programData);
      var info = new ProcessStartInfo("unshare", "-rm sh -c 'mkdir -p /usr/share/MeldeVik && mount --bind \"$0\" /usr/share/MeldeVik && exec mono --debug \"$@\"' \""
        + programData + "\" " + string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\"")))
      {
        UseShellExecute = false,
        RedirectStandardOutput = true,
      };
      info.EnvironmentVariables["HOME"] = Path.Combine(dir, "home");
      info.EnvironmentVariables["TMPDIR"] = Directory.CreateDirectory(Path.Combine(dir, "tmp")).FullName;
      info.EnvironmentVariables["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory;
      info.EnvironmentVariables.Remove("XDG_DATA_HOME");
      info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
      if (configHome != null)
        info.EnvironmentVariables["XDG_CONFIG_HOME"] = configHome;
      using (Process process = Process.Start(info))
      {
        var read = process.StandardOutput.ReadToEndAsync();
        if (!process.WaitForExit(180000))
          process.Kill();
        process.WaitForExit();
        output = read.Result;
        return process.ExitCode;
      }
    }
  }
}
