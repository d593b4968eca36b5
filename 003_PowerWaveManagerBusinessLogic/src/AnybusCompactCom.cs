/*
 * Holds one device object's network settings and moves them over the ArcLink connection.
 * ReadEthernetSettings fills the properties from the device. WriteEthernetSettings packs DHCP
 * mode, or the static settings, into a 135-byte block and sends it as a single action. Both
 * methods do nothing while ObjectId is null.
 */
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Net;
using System.Text;

namespace PowerWaveManager.BusinessLogic
{
    public class AnybusCompactCom : IEthernet
    {
        /// <summary>
        /// The object number becomes ObjectId, so both methods act on it until ObjectId is set to
        /// null.
        /// </summary>
        public AnybusCompactCom(int obj)
        {
            ObjectId = obj;
        }

        public int? ObjectId { get; set; }

        public ObjectClass? ClassId { get; set; }

        public bool DHCP { get; set; }

        public bool HasDHCPTimeoutEnable { get; set; }

        public bool DHCP_TO_Enable { get; set; }

        public IPAddress IpAddress { get; set; }

        public IPAddress StaticIP { get; set; }

        public IPAddress Subnet { get; set; }

        public IPAddress Gateway { get; set; }

        public string MacAddress { get; set; }

        public string DomainName { get; set; }

        public IPAddress StaticSubnet { get; set; }

        public IPAddress StaticGateway { get; set; }

        public bool SupportsDHCPHostname { get; set; }

        public bool DHCPSendHostname { get; set; }

        public string DHCPHostname { get; set; }

        public string FQDNHostname { get; set; }

        public IPAddress DNS1 { get; set; }

        public IPAddress DNS2 { get; set; }

        public byte Port1Baud { get; set; }

        public byte Port2Baud { get; set; }

        public void ReadEthernetSettings()
        {
            if (ObjectId == null)
            {
                return;
            }

            int obj = ObjectId.Value;
            ClassId = (ObjectClass)ReadGeneral.GetClassId(obj);
            DHCP = ReadAnybusCompactCom.GetDHCP(obj);
            // Each chained assignment copies the live value into its static counterpart, so a
            // later write resends the current address, subnet and gateway unless they are edited
            // first.
            IpAddress = StaticIP = ReadAnybusCompactCom.GetIPAddress(obj);
            Subnet = StaticSubnet = ReadAnybusCompactCom.GetSubnet(obj);
            Gateway = StaticGateway = ReadAnybusCompactCom.GetGateway(obj);
            DNS1 = ReadAnybusCompactCom.GetDNS1(obj);
            DNS2 = ReadAnybusCompactCom.GetDNS2(obj);
            Port1Baud = ReadAnybusCompactCom.GetPort1Baud(obj);
            Port2Baud = ReadAnybusCompactCom.GetPort2Baud(obj);
            try
            {
                MacAddress = ReadAnybusCompactCom.GetMACAddress(obj, true);
            }
            catch (Exception)
            {
                // this is currently an unsupported attribute (will produce cmdErr exception)
            }

            // Any failure in this group sets SupportsDHCPHostname to false, but values read before
            // the failing call stay assigned.
            try
            {
                DHCPSendHostname = ReadAnybusCompactCom.GetDHCPSendHostname(obj);
                DHCPHostname = ReadAnybusCompactCom.GetDHCPHostname(obj);
                FQDNHostname = ReadAnybusCompactCom.GetFQDNHostname(obj);
                SupportsDHCPHostname = true;
            }
            catch
            {
                SupportsDHCPHostname = false;
            }
        }

        public void WriteEthernetSettings()
        {
            if (ObjectId == null)
            {
                return;
            }

            // Block layout in bytes: 0-3 IP, 4-7 subnet, 8-11 gateway, 12 mode, 13-16 DNS1, 17-20
            // DNS2, 21-84 hostname, 85-132 FQDN, 133-134 the final pair; the offsets assume 4-byte
            // IPv4 addresses.
            var actionParams = new byte[135];
            int offset = 0;
            int obj = ObjectId.Value;
            // In DHCP mode every byte except the mode flag stays zero.
            if (DHCP)
            {
                actionParams[12] = 1; // DHCP mode
                GARSAREXHelper.BLConnection.Action(obj, 512, actionParams);
            }
            else
            {
                // Static mode needs StaticIP, StaticSubnet, StaticGateway, DNS1 and DNS2 all set,
                // as ReadEthernetSettings leaves them.
                byte[] data = StaticIP.GetAddressBytes();
                Array.Copy(data, 0, actionParams, offset, data.Length);
                offset += data.Length;
                data = StaticSubnet.GetAddressBytes();
                Array.Copy(data, 0, actionParams, offset, data.Length);
                offset += data.Length;
                data = StaticGateway.GetAddressBytes();
                Array.Copy(data, 0, actionParams, offset, data.Length);
                offset += data.Length;
                actionParams[12] = 0; // static mode
                // Steps over the mode byte so that DNS1 starts at byte 13, after the three 4-byte
                // addresses.
                offset += 1;
                data = DNS1.GetAddressBytes();
                Array.Copy(data, 0, actionParams, offset, data.Length);
                offset += data.Length;
                data = DNS2.GetAddressBytes();
                Array.Copy(data, 0, actionParams, offset, data.Length);
                offset += data.Length;
                if (!string.IsNullOrEmpty(DHCPHostname))
                {
                    // The hostname goes as ASCII at the start of its field; unused bytes, or the
                    // whole field when the name is empty, stay zero.
                    Array.Copy(Encoding.ASCII.GetBytes(DHCPHostname), 0, actionParams, offset, DHCPHostname.Length);
                }

                // Advances by the full 64-byte width whatever the name length, so the FQDN always
                // starts at byte 85.
                offset += 64;
                if (!string.IsNullOrEmpty(FQDNHostname))
                {
                    Array.Copy(Encoding.ASCII.GetBytes(FQDNHostname), 0, actionParams, offset, FQDNHostname.Length);
                }

                // The FQDN field is a fixed 48 bytes and ends at byte 132, so the two final bytes
                // land at 133 and 134 and fill the 135-byte block exactly.
                offset += 48;

                actionParams[offset++] = 4;
                actionParams[offset++] = 2;
                GARSAREXHelper.BLConnection.Action(obj, 512, actionParams);
            }
        }
    }
}
