// Stand-in for a fieldbus card's network settings (the automation interface's robot link, read as
// its AnybusCompactCom attributes) as it takes them from numbered action 512: DHCP mode in byte 12
// (1: DHCP, the rest stays as it was); else IP, subnet and gateway at 0, 4 and 8, DNS 1 and 2 at
// 13 and 17 (each four address bytes), a 64-byte DHCP host name at 21 and a 48-byte FQDN at 85.
using System.Text;
using GARSAREX.ArcLink.Attributes;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        private const int CompactComSettingsSize = 133;

        private static void TakeCompactComSettings(SimulatedObject obj, byte[] data)
        {
            obj.Values[SimulatedObject.Key(AnybusCompactCom.DHCP)] = data[12] == 1;
            if (data[12] == 1)
                return;
            obj.Values[SimulatedObject.Key(AnybusCompactCom.IPAddress)] = AddressAt(data, 0);
            obj.Values[SimulatedObject.Key(AnybusCompactCom.SubNet)] = AddressAt(data, 4);
            obj.Values[SimulatedObject.Key(AnybusCompactCom.Gateway)] = AddressAt(data, 8);
            obj.Values[SimulatedObject.Key(AnybusCompactCom.DNSServer1)] = AddressAt(data, 13);
            obj.Values[SimulatedObject.Key(AnybusCompactCom.DNSServer2)] = AddressAt(data, 17);
            obj.Values[SimulatedObject.Key(AnybusCompactCom.DHCPHostname)] = Encoding.ASCII.GetString(data, 21, 64).Split('\0')[0];
            obj.Values[SimulatedObject.Key(AnybusCompactCom.FQDNHostname)] = Encoding.ASCII.GetString(data, 85, 48).Split('\0')[0];
        }

        /// <summary>Four address bytes as the attribute holds them (the first byte highest).</summary>
        private static uint AddressAt(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }
    }
}
