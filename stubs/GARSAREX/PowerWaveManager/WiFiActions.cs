// Stand-in for a WiFi module taking a connection from the WiFi screen's Add Connection dialog: the
// connection SetConnectionData carries (SSID, key and users, their lengths at 166 to 170, type at
// 171, ... the direct-setting flag at 182) is answered by the reply the settings file gives
// ("WiFi.WiFi.SetConnectionData = 00 00": taken); a direct setting becomes the one GetDirectSettings
// answers afterwards, and bit 0 of the module's status word then says one is set.
using System;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public byte[] Action(int objectId, ArcLink.Actions.WiFi action, params byte[] data)
        {
            if (action == ArcLink.Actions.WiFi.SetConnectionData && data != null && data.Length >= 183 && data[182] == 1)
            {
                Set(objectId, "Reply." + SimulatedObject.Key(ArcLink.Actions.WiFi.GetDirectSettings), (byte[])data.Clone());
                string statusWord = SimulatedObject.Key(ArcLink.Attributes.Wifi.GetStatusWrd);
                Set(objectId, statusWord, (ushort)(Convert.ToUInt16(Get(objectId, statusWord) ?? 0) | 1));
            }
            return Action(objectId, (Enum)action, data);
        }
    }
}
