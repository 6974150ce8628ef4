using System;
using System.Collections.Generic;

namespace Garratix.Common.Xml
{
    /// <summary>
    /// Holds the settings of an ini text ([Section] lines, key=value lines, ; and # comments) for the whole application.
    /// </summary>
    public static class IniHelper
    {
        /// <summary>
        /// Section and key names are case-insensitive.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads the settings of the ini text; they replace the settings read before.
        /// </summary>
        public static void ReadString(ref string text)
        {
            // Everything is built in a new dictionary and swapped in at the end, so readers see
            // either the old settings or the new ones, never a half-read set.
            var sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> section = null;
            foreach (var rawLine in text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                // The BOM, NUL, spaces and tabs are trimmed from both ends of each line.
                var line = rawLine.Trim('\uFEFF', '\0', ' ', '\t');
                // ; and # start a comment only at the start of a line. After '=' they stay part of
                // the value.
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    var name = line.Substring(1, line.Length - 2).Trim();
                    // A repeated section header adds its keys to the earlier section.
                    if (!sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, section);
                    }
                    continue;
                }

                var equals = line.IndexOf('=');
                // Keys before the first section, lines without '=', and lines starting with '='
                // are ignored. A repeated key keeps the last value.
                if (section != null && equals > 0)
                    section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
            // The text is never changed, even though it is passed by ref.
            _sections = sections;
        }

        /// <summary>
        /// Gets the value of a key of a section; null when there is none.
        /// </summary>
        public static string GetSetting(string section, string key)
        {
            Dictionary<string, string> keys;
            string value;
            // A null section or key throws from the dictionary.
            if (_sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
