// Stand-in for the GARSAREX library's localizer: the culture of its texts and the names,
// descriptions and solutions of event and fatal error codes, from GARSAREX.Strings.txt
// ("Event.<code>.Name", ".Description", ".Solution<n>"; the same under "Fatal."). A code with no
// text has none: no name either.
using System.Globalization;

namespace GARSAREX
{
    public static partial class Localizer
    {
        public static string CultureName
        {
            get { return CultureInfo.CurrentUICulture.Name.Length > 0 ? CultureInfo.CurrentUICulture.Name : "en-US"; }
        }

        public static string GetEventName(int code) { return Text("Event", code, "Name", string.Empty); }
        public static string GetEventDescription(int code) { return Text("Event", code, "Description", string.Empty); }
        public static string GetEventSolution(int code, int number) { return Text("Event", code, "Solution" + number, string.Empty); }
        public static string GetFatalName(int code) { return Text("Fatal", code, "Name", string.Empty); }
        public static string GetFatalDescription(int code) { return Text("Fatal", code, "Description", string.Empty); }
        public static string GetFatalSolution(int code, int number) { return Text("Fatal", code, "Solution" + number, string.Empty); }

        private static string Text(string log, int code, string what, string otherwise)
        {
            string text = GetLocalizedUIString(log + "." + code + "." + what);
            return text.Length > 0 ? text : otherwise;
        }
    }
}
