// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// grid and navigation parts of the stand-in share the core's helpers.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Infragistics.Win.UltraWinGrid")]
[assembly: InternalsVisibleTo("Infragistics.Win.Navigation")]
