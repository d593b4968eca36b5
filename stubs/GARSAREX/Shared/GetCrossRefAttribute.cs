// Stand-in for the GARSAREX library: the number under which a weld sequencer reaches an attribute
// of another object (by class and instance). Reads and writes of that number on the sequencer go
// to the referenced attribute (see AttributeSlot.cs); the same attribute always gets the same number.
using System;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public ushort GetCrossRefAttribute(int sequencerId, object attribute, ObjectClass objectClass, byte reserved1, byte instance, byte reserved2)
        {
            SimulatedObject seq = Obj(sequencerId);
            SimulatedObject target = machine.Objects.FirstOrDefault(o => o.Class == objectClass && o.Instance == instance);
            if (target == null)
                throw new ArcLinkError(ErrorCode.InvalidObject, "No " + objectClass + " instance " + instance + " at " + Address + ".");
            Type group = typeof(GARSAREX_Connection).Assembly.GetType("GARSAREX.ArcLink.Attributes." + objectClass);
            string key = attribute is Enum e ? SimulatedObject.Key(e)
                : group != null && Enum.IsDefined(group, Convert.ToInt32(attribute)) ? SimulatedObject.Key((Enum)Enum.ToObject(group, Convert.ToInt32(attribute)))
                : SimulatedObject.Key(Convert.ToInt32(attribute));
            var reference = Tuple.Create(target.Id, key);
            lock (seq)
            {
                var existing = seq.Values.FirstOrDefault(kv => kv.Key.StartsWith("XRef#") && reference.Equals(kv.Value));
                if (existing.Key != null)
                    return ushort.Parse(existing.Key.Substring(5));
                ushort number = (ushort)(0x1000 + seq.Values.Keys.Count(k => k.StartsWith("XRef#")));
                seq.Values["XRef#" + number] = reference;
                return number;
            }
        }
    }
}
