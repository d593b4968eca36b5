// Stand-in for the GARSAREX library: the units of an attribute's value, from the
// "Units.<attribute>" entry of its object (Units.none when there is none).
using System;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public Units ReadAttributeUnits(int objectId, object attribute, bool useCache)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            object units = SlotValue(obj, "Units." + AttributeName(key));
            return units == null ? Units.none : (Units)Enum.Parse(typeof(Units), units.ToString());
        }
    }
}
