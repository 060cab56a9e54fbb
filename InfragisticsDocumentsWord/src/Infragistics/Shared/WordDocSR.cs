using System;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Infragistics.Shared
{
	#region AssemblyVersion

	internal sealed class AssemblyVersion
	{
		public const string MajorMinor = "12.1";
		public const string Build = "20121";
		public const string Revision = "2135";
		public const string Version = "12.1.20121.2135";
		public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2.";
		public const string CompanyName = "Infragistics Inc.";
		public const string EndCopyrightYear = "2012";
		public const string SatelliteContractVersion = "12.1.0.0";
		public const string Configuration = "Release";

		private AssemblyVersion()
		{
		}
	}

	#endregion //AssemblyVersion

	#region SR

	/// <summary>
	/// Provides access to the localized resources.
	/// </summary>
	internal sealed class SR
	{
		#region Private members

		private static SR loader;
		private ResourceManager[] resources;

		#endregion //Private members

		// The constructor is private since all the public methods are static.
		//
		private SR()
		{
			// The value may list several base names separated by ';'; empty entries are skipped.
			// The managers are searched in the order given.
			String filesStr = AssemblyRef.BaseResourceName;
			String[] filesList = filesStr.Split(';');

			// Counted first so the array matches the non-empty names exactly and no slot is left
			// null for the lookup loops.
			int nFiles = 0;
			foreach (String fileNm in filesList)
			{
				if (fileNm != null && fileNm.Length > 0)
				{
					nFiles++;
				}
			}

			this.resources = new ResourceManager[nFiles];

			Assembly thisAsm = this.GetType().Assembly;
			int i = 0;

			foreach (String fileNm in filesList)
			{
				if (fileNm != null && fileNm.Length > 0)
				{
					this.resources[i++] = new ResourceManager(fileNm, thisAsm);
				}
			}
		}

		#region GetLoader

		/// <summary>
		/// Gets the SR class which provides access to the localized resources.
		/// </summary>
		/// <returns>Instance of the SR class for localized retrieval</returns>
		private static SR GetLoader()
		{
			// Use double checking for performance.
			//
			if (SR.loader == null)
			{
				// Locking on the type object is a lock that other code can also take. The second
				// null check stops two threads from each building a loader.
				lock (typeof(SR))
				{
					if (SR.loader == null)
					{
						SR.loader = new SR();
					}
				}
			}

			return SR.loader;
		}

		#endregion //GetLoader

		#region GetString

		/// <summary>
		/// Returns a localized resource.
		/// </summary>
		/// <param name="name">The name of the resource. </param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetString(string name)
		{
			return SR.GetString((CultureInfo)null, name);
		}

		/// <summary>
		/// Returns a localized resource.
		/// </summary>
		/// <param name="name">The name of the resource. </param>
		/// <param name="args">Optional arguments that are injected into the string. This is done using the String.Format() formatting tokens.</param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetString(string name, params object[] args)
		{
			return SR.GetString((CultureInfo)null, name, args);
		}

		/// <summary>
		/// Returns a localized resource.
		/// </summary>
		/// <param name="culture">An instance of CultureInfo which specifies which localized resources to look in.</param>
		/// <param name="name">The name of the resource. </param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetString(CultureInfo culture, string name)
		{
			return SR.GetString(culture, name, (object[])null);
		}

		/// <summary>
		/// Returns a localized resource.
		/// </summary>
		/// <param name="culture">An instance of CultureInfo which specifies which localized resources to look in.</param>
		/// <param name="name">The name of the resource. </param>
		/// <param name="args">Optional arguments that are injected into the string. This is done using the String.Format() formatting tokens.</param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetString(CultureInfo culture, string name, params object[] args)
		{
			return SR.GetStringHelper(true, culture, name, args);
		}

		/// <summary>
		/// A customized string, when allowed, takes precedence. Otherwise the first resource
		/// manager with the name wins, and a name that is never found becomes an empty string.
		/// </summary>
		private static string GetStringHelper(bool allowCustomizedStrings, CultureInfo culture, string name, params object[] args)
		{
			String s = null;

			// attempt to load the localized string from a customizing strings object. if that
			// fails then go to the embedded strings resource
			//
			if (allowCustomizedStrings)
				s = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);

			if (s == null)
			{
				SR loader = SR.GetLoader();

				if (loader == null)
					return String.Empty;

				s = loader.GetString(name, culture);
			}

			if (s == null)
				s = String.Empty;

			// Formatting is skipped for strings of two characters or fewer, since they are too
			// short to hold a {0} token. A format error is swallowed, and the unformatted text is
			// returned.
			if (args != null && args.Length > 0 && s.Length > 2)
			{
				try
				{
					// A null provider makes String.Format use the current culture.
					s = String.Format(null, s, args);
				}

				catch 
				{
				}
			}

			return s;
		}

		private String GetString(string name, CultureInfo culture)
		{
			foreach(ResourceManager resManager in this.resources)
			{
				// A null culture makes ResourceManager use the current UI culture.
				String str = resManager.GetString(name, culture);
				if (str != null)
				{
					return str;
				}
			}

			return null;
		}

		#endregion //GetString

		#region GetUncustomizedString

		/// <summary>
		/// Returns a localized resource ignoring any resource customization that the customer may have applied. Note: in general
		/// you should call GetString instead of this method.
		/// </summary>
		/// <param name="name">The name of the resource. </param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetUncustomizedString(string name)
		{
			return SR.GetUncustomizedString((CultureInfo)null, name);
		}

		/// <summary>
		/// Returns a localized resource ignoring any resource customization that the customer may have applied. Note: in general
		/// you should call GetString instead of this method.
		/// </summary>
		/// <param name="name">The name of the resource. </param>
		/// <param name="args">Optional arguments that are injected into the string. This is done using the String.Format() formatting tokens.</param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetUncustomizedString(string name, params object[] args)
		{
			return SR.GetUncustomizedString((CultureInfo)null, name, args);
		}

		/// <summary>
		/// Returns a localized resource ignoring any resource customization that the customer may have applied. Note: in general
		/// you should call GetString instead of this method.
		/// </summary>
		/// <param name="culture">An instance of CultureInfo which specifies which localized resources to look in.</param>
		/// <param name="name">The name of the resource. </param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetUncustomizedString(CultureInfo culture, string name)
		{
			return SR.GetUncustomizedString(culture, name, (object[])null);
		}

		/// <summary>
		/// Returns a localized resource ignoring any resource customization that the customer may have applied. Note: in general
		/// you should call GetString instead of this method.
		/// </summary>
		/// <param name="culture">An instance of CultureInfo which specifies which localized resources to look in.</param>
		/// <param name="name">The name of the resource. </param>
		/// <param name="args">Optional arguments that are injected into the string. This is done using the String.Format() formatting tokens.</param>
		/// <returns>The localized version of the resource.</returns>
		public static string GetUncustomizedString(CultureInfo culture, string name, params object[] args)
		{
			return SR.GetStringHelper(false, culture, name, args);
		}
		#endregion //GetUncustomizedString

		#region GetObject

		/// <summary>
		/// Returns a localized resource.
		/// </summary>
		/// <param name="name">The name of the resource. </param>
		/// <returns>The localized version of the resource.</returns>
		public static object GetObject(string name)
		{
			return SR.GetObject((CultureInfo)null, name);
		}

		/// <summary>
		/// Returns a localized resource.
		/// </summary>
		/// <param name="culture">An instance of CultureInfo which specifies which localized resources to look in.</param>
		/// <param name="name">The name of the resource. </param>
		/// <returns>The localized version of the resource.</returns>
		public static object GetObject(CultureInfo culture, string name)
		{
			SR loader = SR.GetLoader();

			if (loader == null)
				return null;

			return loader.GetObject(name, culture);
		}

		private object GetObject(string name, CultureInfo culture)
		{
			foreach(ResourceManager resManager in this.resources)
			{
				object result = resManager.GetObject(name, culture);
				if (result != null)
				{
					return result;
				}
			}

			return null;
		}
		#endregion //GetObject
	}
	#endregion //SR
}
