// Stand-in for the GARSAREX library: how the simulated machine finds the value an attribute names
// when the attribute is given as a number rather than an enumeration value. A number means the
// attribute of that number in the group named after the object's class (Attributes.WeldController
// for a weld controller); a sequencer cross-reference number (GetCrossRefAttribute) leads to the
// attribute it refers to on the other object. Values kept per weld sequencer state are stored
// under "<key>@<state>" and read the plain value while no state has its own.
using System;
using System.Globalization;
using System.Linq;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        protected SimulatedObject Slot(int objectId, object attribute, out string key)
        {
            SimulatedObject obj = Obj(objectId);
            if (attribute is Enum e)
            {
                key = SimulatedObject.Key(e);
                return obj;
            }
            int id = Convert.ToInt32(attribute, CultureInfo.InvariantCulture);
            object xref;
            lock (obj) obj.Values.TryGetValue("XRef#" + id, out xref);
            if (xref is Tuple<int, string> target)
            {
                key = target.Item2;
                return Obj(target.Item1);
            }
            Type group = typeof(GARSAREX_Connection).Assembly.GetType("GARSAREX.ArcLink.Attributes." + obj.Class);
            key = group != null && Enum.IsDefined(group, id) ? SimulatedObject.Key((Enum)Enum.ToObject(group, id)) : SimulatedObject.Key(id);
            return obj;
        }

        /// <summary>The attribute's own name, without its group: "WC_Value0" for "WeldController.WC_Value0".</summary>
        protected static string AttributeName(string key) { return key.Substring(key.LastIndexOf('.') + 1); }

        protected object SlotValue(SimulatedObject obj, string key, int state = -1)
        {
            object value;
            lock (obj)
            {
                if (state >= 0 && obj.Values.TryGetValue(key + "@" + state, out value))
                    return value;
                return obj.Values.TryGetValue(key, out value) ? value : null;
            }
        }

        protected static decimal Number(object value)
        {
            if (value == null) return 0;
            if (value is bool b) return b ? 1 : 0;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (s.StartsWith("0x")) return ulong.Parse(s.Substring(2), NumberStyles.HexNumber);
            bool flag;
            if (bool.TryParse(s, out flag)) return flag ? 1 : 0;
            return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>Refuses a raw value outside the attribute's limits, as the machine answers.</summary>
        protected static void CheckLimits(SimulatedObject obj, string key, decimal value)
        {
            Tuple<string, string> limit;
            lock (obj) if (!obj.Limits.TryGetValue(key, out limit)) return;
            if (value > Number(limit.Item2))
                throw new ArcLinkError(ErrorCode.AttributeHighLimit, key + ": above the high limit " + limit.Item2 + ".");
            if (value < Number(limit.Item1))
                throw new ArcLinkError(ErrorCode.AttributeLowLimit, key + ": below the low limit " + limit.Item1 + ".");
        }

        /// <summary>The states of a mask, lowest first.</summary>
        protected static int[] States(ArcLink.WeldSeqStateMask mask)
        {
            return Enumerable.Range(0, 16).Where(s => ((int)mask & (1 << s)) != 0).ToArray();
        }
    }
}
