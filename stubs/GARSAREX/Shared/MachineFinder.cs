// Stand-in for the GARSAREX library's machine search, which asks the network which power sources
// are there. Here the simulated machines of SimulatedMachines.ini answer, in the order of the file, except
// one whose Ethernet object says "ETHERNET.Ethernet.AnswersSearch = 0" (a machine the search does
// not reach, to be added by its address). A remote finder service (url) is not here: it finds none.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace GARSAREX
{
    public class MachineFinder
    {
        public List<MachineFinderRecord> FindMachines(string url, bool all)
        {
            var found = new List<MachineFinderRecord>();
            if (url != null)
                return found;
            foreach (SimulatedMachine m in SimulatedMachine.All.Values)
            {
                object answers = null;
                SimulatedObject ethernet = m.Objects.FirstOrDefault(o => o.Class == ArcLink.ObjectClass.ETHERNET);
                if (ethernet != null && ethernet.Values.TryGetValue("Ethernet.AnswersSearch", out answers) && answers.ToString() == "0")
                    continue;
                object model = null;
                if (m.Objects.Count > 0)
                    m.Objects[0].Values.TryGetValue("General.MODEL_NAME", out model);
                found.Add(new MachineFinderRecord { ip = IPAddress.Parse(m.Address), modelName = (model ?? "").ToString(), prodMonName = m.Name });
            }
            return found;
        }

        public Task<List<MachineFinderRecord>> FindMachinesAsync(string url, bool all = false)
        {
            return Task.Run(() => FindMachines(url, all));
        }
    }
}
