// Stand-in for the GARSAREX library: the number of decimal places an attribute's value is given
// with ("<attribute>#Decimal" in SimulatedMachines.ini, else 0).
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public int ReadAttributeDecimal(int objectId, object alid, bool cached)
        {
            return As<int>(Description(objectId, alid, "Decimal"));
        }

        public int ReadAttributeDecimal(int objectId, object alid)
        {
            return ReadAttributeDecimal(objectId, alid, false);
        }
    }
}
