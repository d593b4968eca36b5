// Stand-in for the GARSAREX library: one entry of a machine object's fatal log (ReadFatalLogFull).
namespace GARSAREX
{
    public class FatalLogEntry
    {
        public ushort Code;
        /// <summary>Seconds since the machine's epoch; uint.MaxValue when the entry has no time.</summary>
        public uint TimeStamp;
    }
}
