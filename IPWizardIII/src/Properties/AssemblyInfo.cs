using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("IP Wizard III")]
[assembly: AssemblyProduct("IP Wizard III")]
[assembly: ComVisible(false)]
// Names the mutex that keeps a second copy of the program from starting (Program.cs).
[assembly: Guid("6b1f0c3e-52a4-4d0b-9a8e-3c5d7e2f9a41")]
[assembly: AssemblyVersion("3.0.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IPWizard.Tests")]
