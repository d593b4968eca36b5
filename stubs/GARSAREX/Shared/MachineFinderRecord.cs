// Stand-in for the GARSAREX library's machine search result: one power source that answered
// the search, with the details its callers read.
using System.Net;

namespace GARSAREX
{
    public class MachineFinderRecord
    {
        public IPAddress ip;
        public string modelName = "";
        public string prodMonName = "";
        public byte[] machineMAC = new byte[6];
    }
}
