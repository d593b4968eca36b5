// Stand-in for the GARSAREX library: the reads of a 16-bit attribute by attribute id (an attribute enum
// value or its number), with a weld sequence state, a property or the cache flag. The typed reads
// by enum value are in Core/Connection.cs; KeyOf, Raw and the state values in PWMLib/Connection.cs.
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public ushort ReadShortAttribute(int objectId, object alid) { return As<ushort>(Raw(objectId, alid)); }
        public ushort ReadShortAttribute(int objectId, object alid, WeldSeqState state, Property property = Property.Value, bool cached = false) { return As<ushort>(RawProperty(objectId, alid, state, property)); }
        public ushort ReadShortAttribute(int objectId, object alid, bool overrideCache) { return ReadShortAttribute(objectId, alid); }
    }
}
