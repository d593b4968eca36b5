// Stand-in for the GARSAREX library: an object's fatal log, from its "FatalLog.<n> = code | time
// stamp" entries in n order (oldest first; no time stamp gives uint.MaxValue).
using System.Collections.Generic;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public List<FatalLogEntry> ReadFatalLogFull(int objectId)
        {
            return LogEntries(objectId, "FatalLog.").Select(f => new FatalLogEntry
            {
                Code = (ushort)Number(f[0]),
                TimeStamp = f.Length > 1 ? (uint)Number(f[1]) : uint.MaxValue,
            }).ToList();
        }
    }
}
