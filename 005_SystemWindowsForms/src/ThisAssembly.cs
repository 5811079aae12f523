using System;
using System.Diagnostics.CodeAnalysis;
#pragma warning disable 1591
[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.231.31994")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyName = "ReactiveUI.Events.Winforms";
    internal const string AssemblyTitle = "ReactiveUI.Events.Winforms";
    internal const string AssemblyVersion = "15.1.0.0";
    internal const string AssemblyFileVersion = "15.1.1.16107";
    internal const string RootNamespace = "ReactiveUI.Events";
    internal const string GitCommitId = "eb3e4b47aa9e3ca15368607af396bf3c9bd7c140";
    internal static readonly DateTime GitCommitDate = new DateTime(637649476670000000, DateTimeKind.Utc);
    internal const string AssemblyInformationalVersion = "15.1.1+eb3e4b47aa";
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = true;
}
#pragma warning restore 1591
