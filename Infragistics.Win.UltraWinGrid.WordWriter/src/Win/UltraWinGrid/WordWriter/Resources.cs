using System.Resources;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	/// <summary>
	/// Public wrappers so callers can reach this assembly's localized strings and its customizer.
	/// </summary>
	public class Resources
	{
		#region GetString

		/// <summary>
		/// Retrieves the relative description associated with the specified name.
		/// </summary>
		/// <param name="name">The system name to look up</param>
		/// <param name="args">Formatting arguments</param>
		/// <returns>A localized string that represents a System Name option.</returns>
		public static string GetString( string name, params object [] args )
		{
			// The args are used to format the looked-up string.
			return SR.GetString( name, args );
		}

		/// <summary>
		/// Retrieves the relative description associated with the specified name.
		/// </summary>
		/// <param name="name">The system name to look up</param>
		/// <returns>A localized string that represents a System Name option.</returns>
		public static string GetString( string name )
		{
			return SR.GetString( name );
		}

		#endregion // GetString

		/// <summary>
		/// Returns an object from embedded resources.
		/// </summary>
		/// <param name="name">Name of the resource (required)</param>
		/// <returns>An object.</returns>
		public static object GetObject( string name )
		{
			return SR.GetObject( name );
		}

		/// <summary>
		/// Resource Customizer for this assembly
		/// </summary>
		public static ResourceCustomizer Customizer
		{
			get { return ResourceCustomizerLocator.Customizer; }
		}
	}
}
