using Infragistics.Shared;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

using Infragistics.Documents.Word;

/// <summary>
/// Assembly-level naming constants.
/// </summary>
class AssemblyRef
{
    /// <summary>
    /// Assembly name prefix
    /// </summary>
	internal const string AssemblyPrefix = "Infragistics";

    /// <summary>
    /// The fully qualified product assembly name.
    /// </summary>
	internal const string AssemblyName		= "Infragistics.Documents.Word.v12.1";

	internal const string AssemblyProduct = "Infragistics.Documents.Word";

    /// <summary>
    /// The base name for the resources which were moved out.
    /// </summary>
    public const string BaseResourceName = "Infragistics.Documents.Word.strings";

	internal const string AssemblyDescriptionBase = "Infragistics Word class library";

	internal const string Configuration       = "Release";
	internal const string ProductTitleSuffix  = "";
}

namespace Infragistics.Documents.Word
{
	internal interface IContentBlocksCollectionOwner
	{
		ContentBlocksCollection.OwnerType OwnerType { get; }

		/// <summary>
		/// Decides whether a block held by this owner may be added to SectionsCollection; returning
		/// false makes Add throw.
		/// </summary>
		bool SupportsSection(ContentBlock contentBlock);

		ContentBlocksCollection.ItemRemovingDelegate ItemRemovingDelegate { get; }

		ContentBlocksCollection Parent { get; }

		bool IsHeaderOrFooter { get; }
	}
}
