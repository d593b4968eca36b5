// Stand-in for the GARSAREX library: the weld sequencer attribute that holds, per weld sequence
// state, the value of another module's attribute. The simulated sequencer numbers these itself,
// one for each module attribute, class, group, instance and schedule asked for.
using System;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public ushort GetCrossRefAttribute(int sequencerId, object attribute, ArcLink.ObjectClass objectClass, byte group, byte instance, byte schedule)
        {
            SimulatedObject obj = Obj(sequencerId);
            string key = string.Format("CrossRef.{0}.{1}.{2}.{3}.{4}", KeyOf(sequencerId, attribute), objectClass, group, instance, schedule);
            lock (obj)
            {
                object id;
                if (!obj.Values.TryGetValue(key, out id))
                {
                    object next;
                    int n = obj.Values.TryGetValue("CrossRef.Next", out next) ? (int)next : 0x4000;
                    obj.Values["CrossRef.Next"] = n + 1;
                    obj.Values[key] = id = (ushort)n;
                }
                return (ushort)id;
            }
        }
    }
}
