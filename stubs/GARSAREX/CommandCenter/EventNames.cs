// Stand-in for the GARSAREX library: the text of an event's data, as CommandCenter shows it.
using System;
using System.Linq;

namespace GARSAREX
{
    public static partial class Functions
    {
        /// <summary>The event's data bytes as hex, "01 02 0A"; empty when there are none.</summary>
        public static string ParseEventData(ushort code, byte[] data)
        {
            return data == null ? "" : string.Join(" ", data.Select(b => b.ToString("X2")));
        }
    }
}
