using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

namespace SecurePack.Tests
{
  /// <summary>
  /// The test domain has no entry assembly, where the program has its exe (SecurePackCommon reads the
  /// application version from it). Ensure runs an empty exe in the test domain, which makes it the
  /// domain's entry assembly.
  /// </summary>
  static class EntryAssembly
  {
    static readonly object sync = new object();

    public static void Ensure()
    {
      lock (sync)
      {
        if (Assembly.GetEntryAssembly() != null)
          return;
        string dir = Path.Combine(Path.GetTempPath(), "SecurePack.Tests." + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("TestHost"), AssemblyBuilderAccess.Save, dir);
        var type = builder.DefineDynamicModule("TestHost", "TestHost.exe").DefineType("Program", TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);
        var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
        main.GetILGenerator().Emit(OpCodes.Ret);
        type.CreateType();
        builder.SetEntryPoint(main);
        builder.Save("TestHost.exe");
        AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "TestHost.exe"));
      }
    }
  }
}
