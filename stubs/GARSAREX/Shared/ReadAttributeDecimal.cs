// Stand-in for the GARSAREX library: the decimal places of an attribute's value, from the
// "Decimals.<attribute>" entry of its object (0 when there is none).
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public int ReadAttributeDecimal(int objectId, object attribute, bool useCache)
        {
            string key;
            SimulatedObject obj = Slot(objectId, attribute, out key);
            return (int)Number(SlotValue(obj, "Decimals." + AttributeName(key)));
        }
    }
}
