#region Using directives

using System;
using System.Reflection;

#endregion // Using directives

namespace Infragistics.Shared
{
	/// <summary>
	/// Class containing assembly version information
	/// </summary>
	internal sealed class AssemblyVersion
	{
		/// <summary>
		/// The 'minor' version of the assembly (Major number is determined by the assembly ID in the name)
		/// </summary>
		public const String MajorMinor = "12.1";
		/// <summary>
		/// The service release number of the assembly
		/// </summary>
		public const String Build = "20121";
		/// <summary>
		/// The QFE number.
		/// </summary>
		#region REVISION NUMBER
		public const String Revision = "2135";
		#endregion REVISION NUMBER

		/// <summary>
		/// The overall assembly version number
		/// </summary>
		public const String Version = MajorMinor + "." + Build + "." + Revision;
		/// <summary>
		/// Root folder for tool box bitmap resources
		/// </summary>
		public const String ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2.";

		/// <summary>
		/// This is the text used in the IGCopyRight attribute.
		/// </summary>
		public const string CompanyName = "Infragistics Inc.";

		/// <summary>
		/// This is the year used in the IGCopyRight attribute as the end year of the build.
		/// </summary>
		public const string EndCopyrightYear = "2012";

		/// <summary>
		/// This is the satellite contract version
		/// </summary>
		/// <remarks>
		/// The Satellite Assembly Contract Version is used to designate to the runtime what satellite assemblies will work with a particular managed assembly.
		/// This version number should change whenever the Resources are changed in they are no longer backwards compatible.  This should not be the same as the build version number.
		/// See: http://support.microsoft.com/kb/810441 for more information.
		/// </remarks>
		public const string SatelliteContractVersion = "12.1.0.0";

		/// <summary>
		/// This is the string used in the IGCopyRight attribute.
		/// </summary>
		public const string Configuration = "Release";

		/// <summary>
		/// Disable default ctor
		/// </summary>
		private AssemblyVersion()
		{
		}
	}
}

#region AssemblyRef class definition
/// <summary>
/// Class that defines consistent values for the assembly name and product titles
/// </summary>
class AssemblyRef
{
	/// <summary>
	/// The full path and base name of the resource strings
	/// </summary>
	public const string BaseResourceName = "Infragistics.Documents.Core.strings";

	/// <summary>
	/// Assembly name and product title are both built from this prefix, so changing it renames both
	/// together; the description below and BaseResourceName do not use it.
	/// </summary>
	internal const string AssemblyPrefix = "Infragistics";
	/// <summary>
	/// Compile-time concatenation gives "Infragistics.Documents.Core.v12.1"; the version part is written
	/// out here rather than taken from AssemblyVersion.MajorMinor, so the two must be kept in step
	/// by hand.
	/// </summary>
	internal const string AssemblyName = AssemblyPrefix + ".Documents.Core.v12.1";
	/// <summary>
	/// The same prefix without the version part gives "Infragistics.Documents.Core", so this title stays
	/// the same across releases.
	/// </summary>
	internal const string AssemblyProduct = AssemblyPrefix + ".Documents.Core";
	/// <summary>
	/// A plain literal, kept apart from AssemblyPrefix, so a change of prefix leaves this text as
	/// it is.
	/// </summary>
	internal const string AssemblyDescriptionBase = "Infragistics Document Core class library";
	/// <summary>
	/// Holds the same value as AssemblyVersion.Configuration, but each is its own constant and
	/// changing one does not change the other.
	/// </summary>
	internal const string Configuration = "Release";


	/// <summary>
	/// An optional suffix that is appended to the product title returned from IG_Product.GetAssemblyProductTitle(). 
	/// </summary>
	/// <remarks>
	/// <para class="note"><b>Note:</b> a hyphen should, in general, be added to the start of the suffix to attempt to ensure consistency across assemblies.</para>
	/// <para class="note"><b>Note:</b> any changes to the current value will be lost upon regeneration.</para>
	/// </remarks>
	internal const string ProductTitleSuffix = "";
}
#endregion AssemblyRef class definition
