// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Shared (customised resource strings, date spin increments; the design-time
// attributes of the suite's own components).
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Shared
{
    /// <summary>
    /// Customised resource strings of one assembly of the suite, by resource name.
    /// </summary>
    public sealed class ResourceCustomizer
    {
        private readonly Hashtable customizedStrings = new Hashtable();

        /// <summary>
        /// Sets the customised string of the resource; null resets it.
        /// </summary>
        public void SetCustomizedString(string name, string customizedText)
        {
            customizedStrings[name] = customizedText;
        }

        /// <summary>
        /// The customised string of the resource, or the built-in text.
        /// </summary>
        internal string GetString(string name, string builtIn)
        {
            return customizedStrings[name] as string ?? builtIn;
        }
    }

    /// <summary>
    /// How far one spin of a date editor moves.
    /// </summary>
    public class DateTimeIncrement
    {
        public int Days { get; set; }
    }

    /// <summary>
    /// A description given by its resource name.
    /// </summary>
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string resourceName)
            : base(resourceName)
        {
        }
    }

    /// <summary>
    /// A property category given by its resource name.
    /// </summary>
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string resourceName)
            : base(resourceName)
        {
        }
    }

    /// <summary>
    /// The design-time editor of a component's About property.
    /// </summary>
    public class AboutDialogEditor : UITypeEditor
    {
    }
}
