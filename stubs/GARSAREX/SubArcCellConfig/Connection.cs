// Stand-in for the GARSAREX library's connection: the members only the sub-arc cell set-up calls.
// An attribute given by its number is stored where a read of that number finds it (KeyOf).

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteLongAttribute(int objectId, int attribute, uint value) { Set(objectId, KeyOf(objectId, attribute), value); }
        public void WriteLongAttribute(int objectId, int attribute, int value) { WriteLongAttribute(objectId, attribute, unchecked((uint)value)); }

        /// <summary>The ids of the objects of one class, from the given id on; a fresh search either way.</summary>
        public int[] SearchObjects(int startId, ArcLink.ObjectClass objectClass, bool refresh)
        {
            return SearchObjects(startId, objectClass);
        }

    }
}
