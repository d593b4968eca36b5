// Stand-in for the GARSAREX library: one entry of a machine object's event log (ReadEventLog).
namespace GARSAREX
{
    public class EventLogEntry
    {
        public ushort Code;
        /// <summary>Seconds since the machine's epoch, see Functions.GetEventDateStamp.</summary>
        public uint TimeStamp;
        public byte[] Data = new byte[0];
    }
}
