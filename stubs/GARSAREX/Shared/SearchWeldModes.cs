// Stand-in for the GARSAREX library: the weld modes an object offers, from its "Mode.<number>"
// entries ("name | process | descriptor"), lowest number first.
using System.Collections.Generic;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public List<ushort> SearchWeldModes(int objectId)
        {
            SimulatedObject obj = Obj(objectId);
            lock (obj)
                return obj.Values.Keys.Where(k => k.StartsWith("Mode.")).Select(k => ushort.Parse(k.Substring(5))).OrderBy(m => m).ToList();
        }
    }
}
