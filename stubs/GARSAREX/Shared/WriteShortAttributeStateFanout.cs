// Stand-in for the GARSAREX library: writes an attribute's value in each weld sequence state of
// the mask, one value for all of them or one a state; a value outside the
// attribute's limits is refused before any is written.
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteShortAttributeStateFanout(int objectId, object attribute, ushort value, WeldSeqStateMask mask)
        {
            WriteShortAttributeStateFanout(objectId, attribute, Enumerable.Repeat(value, 16).ToArray(), mask);
        }

        public void WriteShortAttributeStateFanout(int objectId, object attribute, short value, WeldSeqStateMask mask)
        {
            WriteShortAttributeStateFanout(objectId, attribute, unchecked((ushort)value), mask);
        }

        public void WriteShortAttributeStateFanout(int objectId, object attribute, ushort[] values, WeldSeqStateMask mask)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            for (int state = 0; state < 16 && state < values.Length; state++)
                if (((int)mask & (1 << state)) != 0)
                    CheckLimits(obj, key, unchecked((short)values[state]));
            for (int state = 0; state < 16 && state < values.Length; state++)
                if (((int)mask & (1 << state)) != 0)
                    SetStateValue(objectId, attribute, (WeldSeqState)state, values[state]);
        }
    }
}
