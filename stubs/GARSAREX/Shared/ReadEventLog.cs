// Stand-in for the GARSAREX library: a module's event log, newest first. The simulated module
// logs the events given in SimulatedMachines.ini ("Class.Log.Events = code:stamp:data bytes, ...")
// and those written to it since.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public List<EventLogEntry> ReadEventLog(int objectId)
        {
            return Log(objectId, "Log.Events").Select(f => new EventLogEntry { Code = (ushort)f[0], TimeStamp = f[1], Data = f.Skip(2).Select(b => (byte)b).ToArray() }).ToList();
        }

        /// <summary>The entries of a log ("code:stamp:data bytes, ..."), newest first.</summary>
        private List<uint[]> Log(int objectId, string key)
        {
            string text = Get(objectId, key) as string ?? string.Empty;
            return text.Split(',').Select(e => e.Trim()).Where(e => e.Length > 0)
                .Select(e => e.Split(':', ' ').Where(n => n.Length > 0).Select(n => uint.Parse(n, CultureInfo.InvariantCulture)).ToArray())
                .OrderByDescending(f => f[1]).ToList();
        }
    }
}
