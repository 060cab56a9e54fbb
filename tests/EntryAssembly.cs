using System;
using System.IO;
using System.Reflection;

namespace SecurePack.Tests
{
  /// <summary>
  /// The test domain has no entry assembly, where the program has its exe (SecurePackCommon reads the
  /// application version from it). Ensure runs an exe whose Main does nothing in the test domain, which makes it
  /// the domain's entry assembly.
  /// </summary>
  public static class EntryAssembly
  {
    public static void Ensure()
    {
      if (Assembly.GetEntryAssembly() == null)
        AppDomain.CurrentDomain.ExecuteAssembly(ChildProgram.Host(Path.Combine(Path.GetTempPath(), "SecurePack.Tests." + Guid.NewGuid().ToString("N")),
          typeof(EntryAssembly).GetMethod(nameof(Nothing))));
    }

    public static void Nothing()
    {
    }
  }
}
