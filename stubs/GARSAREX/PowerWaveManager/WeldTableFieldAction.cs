// Stand-in for the GARSAREX library's numbered actions as the ECO test probe calls them: action 556
// asks the weld controller for one field of a weld mode's table (request: mode, field id, count,
// each two bytes big-endian) and answers the field's value big-endian, as SimulatedMachines.ini
// gives it ("WeldModeField.M<mode>_<id> = value"). Other numbers, and fields the file doesn't
// give, run as before. An action given by its number stays numbered this way, also one whose number
// is 0, which would otherwise be taken for the first action of an enum overload.
using System;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public byte[] Action(int objectId, int action, params byte[] data)
        {
            if (action == 556 && data != null && data.Length >= 4)
            {
                object field = Get(objectId, string.Format("WeldModeField.M{0}_{1}", data[0] << 8 | data[1], data[2] << 8 | data[3]));
                if (field != null)
                {
                    ushort value = Convert.ToUInt16(field);
                    return new[] { (byte)(value >> 8), (byte)value };
                }
            }
            return Action(objectId, (object)action, data);
        }
    }
}
