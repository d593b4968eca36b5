// Stand-in for the GARSAREX library's localizer: the library's own interface strings (from
// GARSAREX.Strings.txt, "id = text" a line, embedded in this assembly) and readable names of
// its enumerations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GARSAREX
{
    public static partial class Localizer
    {
        private static Dictionary<string, string> strings;

        private static Dictionary<string, string> Strings
        {
            get
            {
                if (strings == null)
                {
                    var table = new Dictionary<string, string>();
                    using (Stream s = typeof(Localizer).Assembly.GetManifestResourceStream("GARSAREX.Strings.txt"))
                    using (var reader = new StreamReader(s, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            int eq = line.IndexOf('=');
                            if (eq > 0 && !line.StartsWith(";"))
                                table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
                        }
                    }
                    strings = table;
                }
                return strings;
            }
        }

        /// <summary>The library's text for the id, or the empty string for an unknown id.</summary>
        public static string GetLocalizedUIString(string id)
        {
            string text;
            return id != null && Strings.TryGetValue(id, out text) ? text : string.Empty;
        }

        /// <summary>
        /// The enumeration value's name as words: "WeldController" and "WELD_CONTROLLER" both
        /// give "Weld Controller".
        /// </summary>
        public static string GetLocalizedEnumString(Enum value)
        {
            string name = value.ToString();
            string text;
            if (Strings.TryGetValue(value.GetType().Name + "." + name, out text))
                return text;
            var sb = new StringBuilder();
            bool upper = name.ToUpperInvariant() == name;
            foreach (string word in name.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string w = upper && word.Length > 1 ? word.Substring(0, 1) + word.Substring(1).ToLowerInvariant() : word;
                for (int i = 0; i < w.Length; i++)
                {
                    if (sb.Length > 0 && (i == 0 || (char.IsUpper(w[i]) && !char.IsUpper(w[i - 1]))))
                        sb.Append(' ');
                    sb.Append(w[i]);
                }
            }
            return sb.ToString();
        }
    }
}
