// Stand-in for the GARSAREX library: the units of an attribute's value ("<attribute>#Units" in
// SimulatedMachines.ini, else none).
using System;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public Units ReadAttributeUnits(int objectId, object alid, bool cached = false)
        {
            object units = Description(objectId, alid, "Units");
            return units == null ? Units.None : (Units)Enum.Parse(typeof(Units), Convert.ToString(units));
        }
    }
}
