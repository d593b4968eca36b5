// Stand-in for the GARSAREX library: the writes of a 16-bit attribute by attribute id (an attribute enum
// value or its number), with a weld sequence state, a property or the cache flag. The typed reads
// by enum value are in Core/Connection.cs; KeyOf, Raw and the state values in PWMLib/Connection.cs.
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteShortAttribute(int objectId, object alid, ushort value) { Store(objectId, alid, value); }
        public void WriteShortAttribute(int objectId, object alid, short value) { Store(objectId, alid, unchecked((ushort)value)); }
        public void WriteShortAttribute(int objectId, object alid, ushort value, WeldSeqState state) { SetStateValue(objectId, alid, state, value); }
        public void WriteShortAttribute(int objectId, object alid, short value, WeldSeqState state) { SetStateValue(objectId, alid, state, unchecked((ushort)value)); }
    }
}
