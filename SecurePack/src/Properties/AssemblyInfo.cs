using System.Reflection;

[assembly: AssemblyTitle("MeldeVik")]
[assembly: AssemblyProduct("MeldeVik")]
[assembly: AssemblyVersion("2.0.51.0")]
[assembly: AssemblyFileVersion("2.0.51.0")]
