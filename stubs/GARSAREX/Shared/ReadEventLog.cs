// Stand-in for the GARSAREX library: an object's event log, from its "EventLog.<n> = code | time
// stamp | data bytes" entries in n order (the machine lists the newest first).
using System.Collections.Generic;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public List<EventLogEntry> ReadEventLog(int objectId)
        {
            return LogEntries(objectId, "EventLog.").Select(f => new EventLogEntry
            {
                Code = (ushort)Number(f[0]),
                TimeStamp = f.Length > 1 ? (uint)Number(f[1]) : 0,
                Data = f.Length > 2 ? f[2].Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Select(b => (byte)Number(b)).ToArray() : new byte[0],
            }).ToList();
        }

        /// <summary>The fields of the object's log entries under the prefix, by entry number.</summary>
        protected List<string[]> LogEntries(int objectId, string prefix)
        {
            SimulatedObject obj = Obj(objectId);
            lock (obj)
                return obj.Values.Where(kv => kv.Key.StartsWith(prefix)).OrderBy(kv => int.Parse(kv.Key.Substring(prefix.Length)))
                    .Select(kv => kv.Value.ToString().Split('|').Select(s => s.Trim()).ToArray()).ToList();
        }
    }
}
