// Stand-in for the GARSAREX library: the trim (limits, units, decimal places and name) of a weld
// controller attribute in a weld mode. The simulated module gives the attribute's limits, units,
// decimals and name as it holds them. Callers ask with "out" or with "ref" arguments.
using System;
using System.Globalization;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void GetTrimInfo(int objectId, int weldMode, object attribute, out short high, out short low, out Units units, out int decimalPlaces, out string name)
        {
            high = (short)Math.Min(short.MaxValue, decimal.Parse(ReadAttributeHighLimit(objectId, attribute), CultureInfo.InvariantCulture));
            low = (short)Math.Max(short.MinValue, decimal.Parse(ReadAttributeLowLimit(objectId, attribute), CultureInfo.InvariantCulture));
            units = ReadAttributeUnits(objectId, attribute, false);
            decimalPlaces = ReadAttributeDecimal(objectId, attribute, false);
            name = ReadAttributeName(objectId, attribute);
        }

        public void GetTrimInfo(int objectId, long weldMode, object attribute, ref short high, ref short low, ref Units units, ref int decimalPlaces, ref string name)
        {
            GetTrimInfo(objectId, (int)weldMode, attribute, out high, out low, out units, out decimalPlaces, out name);
        }
    }
}
