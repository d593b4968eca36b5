// Stand-in for the GARSAREX library: the reads of a yes/no attribute by attribute id (an attribute enum
// value or its number), with a weld sequence state, a property or the cache flag. The typed reads
// by enum value are in Core/Connection.cs; KeyOf, Raw and the state values in PWMLib/Connection.cs.
using GARSAREX.ArcLink;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public bool ReadBooleanAttribute(int objectId, object alid) { return As<bool>(Raw(objectId, alid)); }
        public bool ReadBooleanAttribute(int objectId, object alid, WeldSeqState state, Property property = Property.Value, bool cached = false) { return As<bool>(RawProperty(objectId, alid, state, property)); }
        public bool ReadBooleanAttribute(int objectId, object alid, bool overrideCache) { return ReadBooleanAttribute(objectId, alid); }
    }
}
