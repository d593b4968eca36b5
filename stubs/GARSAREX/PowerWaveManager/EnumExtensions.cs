// Stand-in for the GARSAREX library's helpers that name an enumeration value for display.
using System;

namespace GARSAREX
{
    public static class EnumExtensions
    {
        /// <summary>An enumeration value's name as words; any other value as its number.</summary>
        public static string GetString(object value)
        {
            return value is Enum e ? Localizer.GetLocalizedEnumString(e) : Convert.ToString(value);
        }

        /// <summary>The value's name as words, as Localizer gives it.</summary>
        public static string GetLocalizedEnumString(this Enum value)
        {
            return Localizer.GetLocalizedEnumString(value);
        }
    }
}
