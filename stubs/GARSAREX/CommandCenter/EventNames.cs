// Stand-in for the GARSAREX library: readable names of event and fatal log codes, and the text of
// an event's data. Names come from GARSAREX.Strings.txt ("Event_<hex code>", "Fatal_<hex code>");
// an unknown code is named by its number.
using System;
using System.Linq;

namespace GARSAREX
{
    public static partial class Localizer
    {
        public static string GetEventName(ushort code)
        {
            string name = GetLocalizedUIString("Event_" + code.ToString("X"));
            return name != "" ? name : "Event 0x" + code.ToString("X");
        }

        public static string GetFatalName(ushort code)
        {
            string name = GetLocalizedUIString("Fatal_" + code.ToString("X4"));
            return name != "" ? name : "Fatal error 0x" + code.ToString("X4");
        }
    }

    public static partial class Functions
    {
        /// <summary>The event's data bytes as hex, "01 02 0A"; empty when there are none.</summary>
        public static string ParseEventData(ushort code, byte[] data)
        {
            return data == null ? "" : string.Join(" ", data.Select(b => b.ToString("X2")));
        }
    }
}
