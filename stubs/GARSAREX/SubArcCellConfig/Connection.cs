// Stand-in for the GARSAREX library's connection: the members only the sub-arc cell set-up calls.
// An attribute given by its number is stored under that number; a weld controller's modes of a
// process type are the list "WeldModes.<type> = 12, 13" in SimulatedMachines.ini.
using System.Collections.Generic;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteLongAttribute(int objectId, int attribute, uint value) { Set(objectId, SimulatedObject.Key(attribute), value); }
        public void WriteLongAttribute(int objectId, int attribute, int value) { WriteLongAttribute(objectId, attribute, unchecked((uint)value)); }

        /// <summary>The ids of the objects of one class, from the given id on; a fresh search either way.</summary>
        public int[] SearchObjects(int startId, ArcLink.ObjectClass objectClass, bool refresh)
        {
            return SearchObjects(startId, objectClass);
        }

        public List<ushort> SearchWeldModes(int objectId, ArcLink.WeldProcessType processType)
        {
            string modes = Get(objectId, "WeldModes." + processType) as string ?? "";
            return modes.Split(',').Where(s => s.Trim().Length > 0).Select(s => ushort.Parse(s.Trim())).ToList();
        }
    }
}
