// Stand-in for the GARSAREX library: one entry of a module's event log.
namespace GARSAREX
{
    public class EventLogEntry
    {
        public ushort Code;
        public uint TimeStamp;
        public uint Data;
    }
}
