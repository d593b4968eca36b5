// Stand-in for the GARSAREX library: a machine that the machine finder found on the network.
using System.Net;

namespace GARSAREX
{
    public class MachineFinderRecord
    {
        public IPAddress ip;
        public byte[] machineMAC = new byte[6];
        public string modelName = string.Empty;
        public string prodMonName = string.Empty;
    }
}
