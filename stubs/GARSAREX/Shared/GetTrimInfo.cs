// Stand-in for the GARSAREX library: what a weld mode allows for a trim or workpoint attribute of
// the weld controller. The simulated machine gives every mode the attribute's own limits, decimal
// places, units and "TrimName.<attribute>" entry; an attribute without limits has no trim info. Trims
// are not rescaled against the workpoint, and an unscaled value outside the limits is refused.
using System;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void GetTrimInfo(int objectId, ushort weldMode, object attribute, ref short max, ref short min, ref Units units, ref int decimalPlaces, ref string name)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            Tuple<string, string> limit;
            lock (obj)
                if (!obj.Limits.TryGetValue(key, out limit))
                    throw new ArcLinkError(ErrorCode.AttributeNotFound, "No trim info for " + key + " in mode " + weldMode + ".");
            min = (short)Number(limit.Item1);
            max = (short)Number(limit.Item2);
            decimalPlaces = ReadAttributeDecimal(objectId, attribute, false);
            units = ReadAttributeUnits(objectId, attribute, false);
            name = Convert.ToString(SlotValue(obj, "TrimName." + AttributeName(key))) ?? "";
        }

        public short GetTrimScaled(int objectId, ushort weldMode, ushort setpoint, object attribute, short value)
        {
            Obj(objectId);
            return value;
        }

        public ushort GetTrimUnscaled(int objectId, ushort weldMode, ushort setpoint, object attribute, short value)
        {
            string key;
            CheckLimits(Slot(objectId, attribute, out key), key, value);
            return unchecked((ushort)value);
        }
    }
}
