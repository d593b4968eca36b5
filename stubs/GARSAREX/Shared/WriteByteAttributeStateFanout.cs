// Stand-in for the GARSAREX library: writes an attribute's byte value in each weld sequence
// state of the mask, one value for all of them or one a state; a value outside the
// attribute's limits is refused before any is written.
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteByteAttributeStateFanout(int objectId, object attribute, byte value, WeldSeqStateMask mask)
        {
            WriteByteAttributeStateFanout(objectId, attribute, Enumerable.Repeat(value, 16).ToArray(), mask);
        }

        public void WriteByteAttributeStateFanout(int objectId, object attribute, byte[] values, WeldSeqStateMask mask)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            for (int state = 0; state < 16 && state < values.Length; state++)
                if (((int)mask & (1 << state)) != 0)
                    CheckLimits(obj, key, values[state]);
            for (int state = 0; state < 16 && state < values.Length; state++)
                if (((int)mask & (1 << state)) != 0)
                    SetStateValue(objectId, attribute, (WeldSeqState)state, values[state]);
        }
    }
}
