// Stand-in for the GARSAREX library: the architecture of the power source a module belongs to
// ("Class.Module.Architecture" in SimulatedMachines.ini, else the newest).
using System;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public PowerWaveArchitecture GetArchitecture(int objectId)
        {
            string value = Get(objectId, "Module.Architecture") as string;
            return value == null ? PowerWaveArchitecture.NewSystem : (PowerWaveArchitecture)Enum.Parse(typeof(PowerWaveArchitecture), value);
        }
    }
}
