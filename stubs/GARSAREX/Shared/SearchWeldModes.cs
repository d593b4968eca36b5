// Stand-in for the GARSAREX library: the numbers of the weld modes a weld controller holds ("WeldMode.M<number>"
// in SimulatedMachines.ini), all of them or those of one process.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        /// <summary>The numbers of the weld modes the controller holds, lowest first.</summary>
        public List<ushort> SearchWeldModes(int objectId)
        {
            SimulatedObject obj = Obj(objectId);
            lock (obj)
                return obj.Values.Keys.Where(k => k.StartsWith("WeldMode.M") && k.IndexOf('.', 10) < 0).Select(k => ushort.Parse(k.Substring(10), CultureInfo.InvariantCulture)).OrderBy(m => m).ToList();
        }

        /// <summary>The numbers of the controller's weld modes of the process.</summary>
        public List<ushort> SearchWeldModes(int objectId, WeldProcessType processType)
        {
            return SearchWeldModes(objectId).Where(m => GetWeldProcedureDataExtended(objectId, m).processType == (byte)processType).ToList();
        }
    }
}
