// Stand-in for the GARSAREX library: the architecture of a weld controller, from its
// "Machine.Architecture" entry (NewSystem when there is none).
using System;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public PowerWaveArchitecture GetArchitecture(int objectId)
        {
            object value = Get(objectId, "Machine.Architecture");
            return value == null ? PowerWaveArchitecture.NewSystem : (PowerWaveArchitecture)Enum.Parse(typeof(PowerWaveArchitecture), value.ToString());
        }
    }
}
