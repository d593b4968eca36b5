// Stand-in for the GARSAREX library: the trim (limits, units, decimal places and name) of a weld
// controller attribute in a weld mode. A mode that SimulatedMachines.ini describes on the object
// ("Class.WeldModeTrim.M<mode>_<attribute> = name|units|decimals ; low ; high", the attribute by
// its name or number) answers its own trims and refuses the attributes it has not, and a module
// that describes its modes' trims refuses a mode it gives none for; a module that describes none
// gives the attribute's limits, units, decimals and name as it holds them. Callers ask with "out"
// or with "ref" arguments.
using System;
using System.Globalization;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void GetTrimInfo(int objectId, int weldMode, object attribute, out short high, out short low, out Units units, out int decimalPlaces, out string name)
        {
            string prefix = string.Format(CultureInfo.InvariantCulture, "WeldModeTrim.M{0}_", weldMode);
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            string trimKey = prefix + AttributeName(key);
            string trim;
            Tuple<string, string> limits;
            lock (obj)
            {
                if (!obj.Values.Keys.Any(k => k.StartsWith("WeldModeTrim.")))
                {
                    high = (short)Math.Min(short.MaxValue, decimal.Parse(ReadAttributeHighLimit(objectId, attribute), CultureInfo.InvariantCulture));
                    low = (short)Math.Max(short.MinValue, decimal.Parse(ReadAttributeLowLimit(objectId, attribute), CultureInfo.InvariantCulture));
                    units = ReadAttributeUnits(objectId, attribute, false);
                    decimalPlaces = ReadAttributeDecimal(objectId, attribute, false);
                    name = ReadAttributeName(objectId, attribute);
                    return;
                }
                trim = SlotValue(obj, trimKey) as string;
                if (trim == null || !obj.Limits.TryGetValue(trimKey, out limits))
                    throw new ArcLinkError(ErrorCode.AttributeNotFound, string.Format("Weld mode {0} has no trim {1}.", weldMode, AttributeName(key)));
            }
            string[] fields = trim.Split('|');
            name = fields[0];
            units = (Units)Enum.Parse(typeof(Units), fields[1]);
            decimalPlaces = int.Parse(fields[2], CultureInfo.InvariantCulture);
            low = short.Parse(limits.Item1, CultureInfo.InvariantCulture);
            high = short.Parse(limits.Item2, CultureInfo.InvariantCulture);
        }

        public void GetTrimInfo(int objectId, long weldMode, object attribute, ref short high, ref short low, ref Units units, ref int decimalPlaces, ref string name)
        {
            GetTrimInfo(objectId, (int)weldMode, attribute, out high, out low, out units, out decimalPlaces, out name);
        }
    }
}
