// Stand-in for the GARSAREX library's helper that names an enumeration value for display.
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
    }
}
