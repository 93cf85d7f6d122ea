using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Zendetor")]
[assembly: AssemblyProduct("Zendetor")]
[assembly: AssemblyCompany("Zendetor")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Zendetor.Tests")]
