// Stand-in for the GARSAREX library's localizer: the names PowerWaveManager asks for.
using System;

namespace GARSAREX
{
    public static partial class Localizer
    {
        /// <summary>The enumeration value's name as words; other values as their text.</summary>
        public static string GetLocalizedEnumString(object value)
        {
            Enum e = value as Enum;
            return e != null ? GetLocalizedEnumString(e) : Convert.ToString(value);
        }
    }

    /// <summary>The enumeration value's name as words, as an extension: "units.GetLocalizedEnumString()".</summary>
    public static class LocalizerExtensions
    {
        public static string GetLocalizedEnumString(this Enum value)
        {
            return Localizer.GetLocalizedEnumString(value);
        }
    }
}
