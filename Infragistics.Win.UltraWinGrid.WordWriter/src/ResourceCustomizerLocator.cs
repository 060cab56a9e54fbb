using Infragistics.Shared;

internal class ResourceCustomizerLocator
{
	/// <summary>
	/// Created once per AppDomain; Resources.Customizer exposes this same instance.
	/// </summary>
	internal readonly static ResourceCustomizer Customizer = new ResourceCustomizer();
}
