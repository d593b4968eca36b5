// Stand-in for the GARSAREX library: an attribute's values in each weld sequence state of the
// mask (16 states; states outside the mask read 0).
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public short[] ReadShortAttributeStateFanout(int objectId, object attribute, WeldSeqStateMask mask)
        {
            var values = new short[16];
            for (int state = 0; state < 16; state++)
                if (((int)mask & (1 << state)) != 0)
                    values[state] = unchecked((short)As<ushort>(StateValue(objectId, attribute, (WeldSeqState)state)));
            return values;
        }
    }
}
