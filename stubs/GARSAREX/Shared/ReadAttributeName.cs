// Stand-in for the GARSAREX library: an attribute's name ("<attribute>#Name" in
// SimulatedMachines.ini, else the attribute's own name).
namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public string ReadAttributeName(int objectId, object alid, bool localized = false)
        {
            string name = Description(objectId, alid, "Name") as string;
            if (name != null)
                return name;
            string key;
            Slot(objectId, alid, out key);
            return key.Substring(key.IndexOf('.') + 1);
        }
    }
}
