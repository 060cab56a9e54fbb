using System.Collections;
using System.Runtime.InteropServices;
using Infragistics.Shared;
using sr = Infragistics.Shared.SR;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Provides access to resources for the Word Document Framework.
    /// </summary>
    [ComVisible(false)]
    public static class Resources
    {
        /// <summary>
        /// Gets the <see cref="WordResourceCustomizer"/> that be used to customize resources used by the Word Document Library.
        /// </summary>
        public static WordResourceCustomizer Customizer { get { return ResourceCustomizerLocator.Customizer; } }

        /// <summary>
        /// Returns a string that has been formatted using String.Format() for the current culture.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string GetString(string name, params object[] args)
        {
            // Both overloads delegate to the shared resource lookup. The customizer is not
            // consulted in the code shown here.
            return sr.GetString(name, args);
        }

        /// <summary>
        /// Returns a non-formatted string for the current culture.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetString(string name)
        {
            return sr.GetString(name);
        }

        /// <summary>
        /// Returns the object from the resource file.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static object GetObject(string name)
        {
            return sr.GetObject(name);
        }
    }

    /// <summary>
    /// Provides access to customize string resources used by Word Library.
    /// </summary>
    [ComVisible(false)]
    public sealed class WordResourceCustomizer
    {
        private Hashtable customizedStrings;

        /// <summary>
        /// Creates a new instance of the <see cref="WordResourceCustomizer"/> class.
        /// </summary>
        public WordResourceCustomizer()
        {
        }

        private Hashtable CustomizedStrings
        {
            get
            {
                if (this.customizedStrings == null)
                    this.customizedStrings = new Hashtable();

                return this.customizedStrings;
            }
        }

            /// <summary>
            /// Gets the customized string associated with the specified resource name, null if no customized string exists.
            /// </summary>
            /// <param name="name">Resource name to find the value for.</param>
            /// <returns>Customized string associated with the specified resource name or null if no value exists.</returns>
            public string GetCustomizedString(string name)
            {
                // Stored values are always strings, because only SetCustomizedString adds entries.
                if (this.CustomizedStrings.Contains(name))
                    return this.CustomizedStrings[name] as string;
                else
                    return null;
            }

            /// <summary>
            /// Resets all customized values.
            /// </summary>
            public void ResetAllCustomizedStrings()
            {
                if (this.customizedStrings != null)
                    this.customizedStrings.Clear();
            }

            /// <summary>
            /// Resets the customized value, if exists, associated with the specified resource name.
            /// </summary>
            /// <param name="name">Resource name for which any customized value will no longer be used.</param>
            public void ResetCustomizedString(string name)
            {
                this.SetCustomizedString(name, null);
            }

            /// <summary>
            /// Sets the customized value for the specified resource.
            /// </summary>
            /// <param name="name">The resource name for the customized string.</param>
            /// <param name="customizedText">The customized text or null to reset the resource.</param>
            public void SetCustomizedString(string name, string customizedText)
            {
                // Any existing entry is removed first, so the later Add cannot throw on a
                // duplicate key. A null customizedText just removes it. A null name throws
                // ArgumentNullException from Hashtable.
                if (this.CustomizedStrings.Contains(name))
                    this.CustomizedStrings.Remove(name);

                if (customizedText != null)
                    this.CustomizedStrings.Add(name, customizedText);
            }
    }
}

internal static class ResourceCustomizerLocator
{
    #region Member Variables

    /// <summary>
    /// A single process-wide instance, so customizations affect every document.
    /// </summary>
    internal static readonly Infragistics.Documents.Word.WordResourceCustomizer Customizer = new Infragistics.Documents.Word.WordResourceCustomizer();

    #endregion
}
