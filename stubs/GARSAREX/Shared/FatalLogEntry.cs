// Stand-in for the GARSAREX library: one entry of a module's fatal error log.
namespace GARSAREX
{
    public class FatalLogEntry
    {
        public ushort Code;
        public uint TimeStamp;
        public string Text = string.Empty;
    }
}
