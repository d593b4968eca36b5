/*
 * Reads one equipment object's Ethernet configuration into properties and writes it back through
 * the GARSAREX read/write helpers and GARSAREXHelper.BLConnection. ReadEthernetSettings fills the
 * fields for ObjectId, and WriteEthernetSettings pushes the DHCP flag, static addressing and
 * optional attributes. Both return at once when ObjectId is null. Reading sets
 * HasDHCPTimeoutEnable, which decides whether writing sends the DHCP timeout flag, so reading
 * should come before writing.
 */
using GARSAREX;
using GARSAREX.ArcLink;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Net;
using System.Text;


namespace PowerWaveManager.BusinessLogic
{
    public class TCPSettings : IEthernet
    {
        /// <summary>
        /// Convert.ToInt32 leaves the int unchanged, so ObjectId has a value after construction;
        /// only assigning null later makes the read and write methods do nothing.
        /// </summary>
        public TCPSettings(int obj)
        {
            this.ObjectId = Convert.ToInt32(obj);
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

        /// <summary>
        /// Gets the Ethernet settings for this object.  Use this when you've already selected the object and are browsing settings
        /// </summary>
        public void ReadEthernetSettings()
        {
            // Make sure this objects got a node ID
            if (!this.ObjectId.HasValue) return;

            // Save some typing ...
            int oid = this.ObjectId.Value;
                        
            this.ClassId = (ObjectClass)ReadGeneral.GetClassId(oid);
            this.DHCP = ReadEthernet.GetDHCP(oid);

            // IP and static IP arrive as integers: each passes through conv_endian, then
            // BitConverter.GetBytes gives the byte array IPAddress expects. Subnet and gateway
            // come back from the helpers already as IPAddress objects.
            this.IpAddress = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(ReadEthernet.GetIPAddress(oid))));
            this.StaticIP = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(ReadEthernet.GetStaticIP(oid))));
            this.Subnet = ReadEthernet.GetSubnet(oid);
            this.StaticSubnet = ReadEthernet.GetStaticSubnet(oid);
            this.Gateway = ReadEthernet.GetDefaultGateway(oid);
            this.StaticGateway = ReadEthernet.GetStaticGateway(oid);

            // Try to read the DHC_TO_EN attribute which isn't available for TDS/TDU.  Default it all as required except for mac
            try
            {
                // Any exception here is treated as the attribute being absent;
                // HasDHCPTimeoutEnable then becomes false, and WriteEthernetSettings skips
                // DHCP_TO_EN.
                this.DHCP_TO_Enable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(oid, Attributes.Ethernet.DHCP_TO_EN);
                this.HasDHCPTimeoutEnable = true;
            }
            catch (Exception)
            {
                this.HasDHCPTimeoutEnable = false;
                this.DHCP_TO_Enable = false;
            }

            try
            {
                // A failed read is swallowed, so MacAddress keeps its earlier value, which is null
                // on a fresh instance.
                this.MacAddress = ReadEthernet.GetMACAddress(oid, true);
            }
            catch (Exception) { }

            try
            {
                // The three hostname values are read in order; if one throws, SupportsDHCPHostname
                // becomes false while values read before it stay assigned.
                this.DHCPSendHostname = ReadEthernet.GetDHCPSendHostname(oid);
                this.DHCPHostname = ReadEthernet.GetDHCPHostname(oid);
                this.FQDNHostname = ReadEthernet.GetFQDNHostname(oid);
                this.SupportsDHCPHostname = true;
            }
            catch (Exception)
            {
                this.SupportsDHCPHostname = false;
                return;
            }
        }

        /// <summary>
        /// Pushes the network settings for this object to the connected equipment
        /// </summary>
        public void WriteEthernetSettings()
        {
            // Make sure this objects got a node ID
            if (!this.ObjectId.HasValue) return;

            // Save some typing ...
            int oid = this.ObjectId.Value;

            // These four writes are not wrapped in try, so an exception ends the method before the
            // optional attributes below. StaticIP, StaticSubnet and StaticGateway must be
            // non-null, for example filled by ReadEthernetSettings.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(oid, Attributes.Ethernet.DHCP_EN, this.DHCP);
            // Each write reverses the read conversion: GetAddressBytes gives four bytes for IPv4,
            // ToUInt32 packs them from offset 0, and conv_endian is applied before the long
            // attribute is written.
            GARSAREXHelper.BLConnection.WriteLongAttribute(oid, Attributes.Ethernet.STATIC_IP, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(this.StaticIP.GetAddressBytes(), 0)));
            GARSAREXHelper.BLConnection.WriteLongAttribute(oid, Attributes.Ethernet.STATIC_SUBNET, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(this.StaticSubnet.GetAddressBytes(), 0)));
            GARSAREXHelper.BLConnection.WriteLongAttribute(oid, Attributes.Ethernet.STATIC_GATEWAY, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(this.StaticGateway.GetAddressBytes(), 0)));


            // only set this for ethernet cards that actually support it
            if (this.HasDHCPTimeoutEnable)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(oid, Attributes.Ethernet.DHCP_TO_EN, this.DHCP_TO_Enable);
                }
                catch { }
            }
            // Hostname writes are gated by EXT_DHCP_OPT existing on the device, not by
            // SupportsDHCPHostname, and their exceptions propagate.
            if (GARSAREXHelper.BLConnection.AttributeExists(oid, Attributes.Ethernet.EXT_DHCP_OPT))
            {
                WriteEthernet.SetDHCPSendHostname(oid, this.DHCPSendHostname);
                WriteEthernet.WriteDHCPHostname(oid, this.DHCPHostname);
                WriteEthernet.WriteFQDNHostname(oid, this.FQDNHostname);
            }
        }
    }
}
