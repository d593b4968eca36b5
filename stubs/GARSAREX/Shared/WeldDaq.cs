// Stand-in for the GARSAREX library: weld data acquisition on a machine's ethernet object. The
// channels a machine offers are its object's "DaqChannel.<n> = name" entries; setting channels and
// starting or stopping the acquisition is stored on the object ("WeldDaq.*"), where it can be read
// back. The simulated machine records no samples.
using System.Collections.Generic;
using System.Linq;

namespace GARSAREX
{
    public class WeldDaqChannel
    {
        public int number;
        public string name = "";
    }

    public class WeldDaq
    {
        public static List<WeldDaqChannel> GetWeldDaqChannels(GARSAREX_Connection cnx, int objectId)
        {
            SimulatedObject obj = cnx.Machine.Object(objectId);
            if (obj == null)
                throw new ArcLinkError(ErrorCode.InvalidObject, "Object " + objectId + " does not exist on " + cnx.Address + ".");
            lock (obj)
                return obj.Values.Where(kv => kv.Key.StartsWith("DaqChannel."))
                    .Select(kv => new WeldDaqChannel { number = int.Parse(kv.Key.Substring(11)), name = kv.Value.ToString() })
                    .OrderBy(c => c.number).ToList();
        }

        public void SetWeldDaqChannels(GARSAREX_Connection cnx, int objectId, List<WeldDaqChannel> channels, uint frequency, bool enable, bool wraparound)
        {
            SimulatedObject obj = cnx.Machine.Object(objectId);
            lock (obj)
            {
                obj.Values["WeldDaq.Channels"] = string.Join(",", channels.Select(c => c.name));
                obj.Values["WeldDaq.Frequency"] = frequency;
                obj.Values["WeldDaq.Wraparound"] = wraparound;
            }
        }

        public void StartWeldDaq(GARSAREX_Connection cnx, int objectId, bool start)
        {
            SimulatedObject obj = cnx.Machine == null ? null : cnx.Machine.Object(objectId);
            if (obj == null)
                throw new ArcLinkError(ErrorCode.InvalidObject, "Object " + objectId + " does not exist on " + cnx.Address + ".");
            lock (obj) obj.Values["WeldDaq.Running"] = start;
        }
    }
}
