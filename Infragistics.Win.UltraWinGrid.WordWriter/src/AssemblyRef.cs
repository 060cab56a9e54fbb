/// <summary>
/// Compile-time constants naming this assembly, its resources and its design-time assembly.
/// </summary>
internal class AssemblyRef
{
	/// <summary>
	/// The base name of the string resource file (localization)
	/// </summary>
	public const string BaseResourceName = @"Infragistics.Win.UltraWinGrid.WordWriter.strings";

	/// <summary>
	/// Both prefixes are the same, so runtime and design assemblies share one naming root.
	/// </summary>
	internal const string AssemblyPrefix = "Infragistics";
	internal const string DesignAssemblyPrefix = "Infragistics";

	/// <summary>
	/// A full strong name; the version and token here must match the deployed design assembly or
	/// loading it fails.
	/// </summary>
	public const string Design = "Infragistics.Win.v12.1.Design, Version=12.1.20121.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	/// <summary>
	/// The name of the assembly as it is displayed for localization and Help.
	/// </summary>
	internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.WordWriter.v12.1";

	/// <summary>
	/// The product name displayed in the resources for the Assembly.
	/// </summary>
	internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid.WordWriter";

	/// <summary>
	/// This text and the prefix constants above name different roots; change them together only on
	/// purpose.
	/// </summary>
	internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Word Writer class library";

	internal const string Configuration = "Release";

	/// <summary>
	/// Left empty so nothing is appended to the product title.
	/// </summary>
	internal const string ProductTitleSuffix = "";
}
