// Stand-in for the GARSAREX library: how the simulated machine finds the value an attribute names
// when the attribute is given as a number rather than an enumeration value (see KeyOf); a sequencer
// cross-reference number (GetCrossRefAttribute) leads to the attribute it refers to on the other object. Values kept per weld sequencer state are stored
// under "<key>@<state>" and read the plain value while no state has its own.
using System;
using System.Globalization;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        protected SimulatedObject Slot(int objectId, object attribute, out string key)
        {
            SimulatedObject obj = Obj(objectId);
            object xref = null;
            if (!(attribute is Enum))
                lock (obj) obj.Values.TryGetValue("XRef#" + Convert.ToInt32(attribute, CultureInfo.InvariantCulture), out xref);
            if (xref is Tuple<int, string> target)
            {
                key = target.Item2;
                return Obj(target.Item1);
            }
            key = KeyOf(objectId, attribute);
            return obj;
        }

        /// <summary>Stores a value, and lets the machine act on it.</summary>
        protected void Put(SimulatedObject obj, string key, object value)
        {
            CheckLimits(obj, key, value);
            lock (obj) obj.Values[key] = value;
            machine.AfterWrite(obj, key);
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

        /// <summary>
        /// Refuses a raw value outside the attribute's limits, as the machine answers. An enumerated
        /// attribute's limits are masks of the values it offers, not a range.
        /// </summary>
        protected static void CheckLimits(SimulatedObject obj, string key, object value)
        {
            Tuple<string, string> limit;
            lock (obj) if (!obj.Limits.TryGetValue(key, out limit) || obj.Values.ContainsKey(key + "#Enum")) return;
            decimal raw = Number(value);
            // A byte, short or long of an attribute whose range goes below zero holds a signed value.
            if (Number(limit.Item1) < 0)
                raw = unchecked(value is byte b ? (sbyte)b : value is ushort u ? (short)u : value is uint l ? (int)l : raw);
            if (raw > Number(limit.Item2))
                throw new ArcLinkError(ErrorCode.AttributeHighLimit, key + ": above the high limit " + limit.Item2 + ".");
            if (raw < Number(limit.Item1))
                throw new ArcLinkError(ErrorCode.AttributeLowLimit, key + ": below the low limit " + limit.Item1 + ".");
        }
    }
}
