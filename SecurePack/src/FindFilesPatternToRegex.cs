using System.Text.RegularExpressions;

namespace SecurePack
{
    /// <summary>
    /// Turns a file name pattern with the wildcards * (any characters) and ? (one character) into
    /// a regular expression matching whole file names, ignoring case as Windows does.
    /// </summary>
    public static class FindFilesPatternToRegex
    {
        public static Regex Convert(string pattern)
        {
            return new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
        }
    }
}
