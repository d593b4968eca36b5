// Stand-in for the GARSAREX library: a module's whole fatal error log, oldest first
// ("Class.Log.Fatals = code:stamp, ..." in SimulatedMachines.ini).
using System.Collections.Generic;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public List<FatalLogEntry> ReadFatalLogFull(int objectId)
        {
            return Log(objectId, "Log.Fatals").Select(f => new FatalLogEntry { Code = (ushort)f[0], TimeStamp = f[1] }).Reverse().ToList();
        }
    }
}
