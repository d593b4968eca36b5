// Stand-in for the GARSAREX library: the data an event log entry carries, as text. An event
// whose text in GARSAREX.Strings.txt ("Event.<code>.Data") holds {0} shows the data there; any
// other event shows nonzero data as a hexadecimal number.
using System.Globalization;

namespace GARSAREX
{
    public static partial class Functions
    {
        public static string ParseEventData(int code, uint data)
        {
            string format = Localizer.GetLocalizedUIString("Event." + code + ".Data");
            if (format.Length > 0)
                return string.Format(CultureInfo.CurrentCulture, format, data);
            return data == 0 ? string.Empty : "0x" + data.ToString("X", CultureInfo.InvariantCulture);
        }
    }
}
