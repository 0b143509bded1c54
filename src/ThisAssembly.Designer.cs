[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.4.216.537")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[global::System.Runtime.CompilerServices.CompilerGenerated]
static partial class ThisAssembly {
	internal const string AssemblyConfiguration = "Release";
	internal const string AssemblyFileVersion = "4.0.8.45037";
	internal const string AssemblyInformationalVersion = "4.0.8+edaff5d226";
	internal const string AssemblyName = "Ixdalin.Map.Domain";
	internal const string AssemblyTitle = "Ixdalin.Map.Domain";
	internal const string AssemblyVersion = "4.0.8.45037";

	internal const string GitCommitId = "edaff5d226ae9598d2cb6e60b647fe991d7c6a21";
	internal static readonly global::System.DateTime GitCommitDate = new global::System.DateTime(637721502490000000, global::System.DateTimeKind.Utc);
	internal const bool IsPrerelease = false;
	internal const bool IsPublicRelease = false;
	internal const string RootNamespace = "Ixdalin.Map.Domain";
}
