/*
 * Reads network settings of an Anybus CompactCom object through GARSAREXHelper.BLConnection.
 * IP-type attributes arrive as 32-bit values that pass through conv_endian before their bytes
 * become an IPAddress. The MAC address can be returned in hyphenated form. Errors from the
 * connection propagate.
 */
using System;
using System.Net;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadAnybusCompactCom
    {
        /// <summary>
        /// With formatted set, an address already containing hyphens is returned unchanged, and
        /// colons become hyphens. Otherwise hyphens are inserted at 10, 8, 6, 4 and 2, working
        /// backwards so earlier inserts do not shift later positions: "001122334455" becomes
        /// "00-11-22-33-44-55". A plain string shorter than 10 characters makes Insert throw. Null
        /// or empty is returned as is.
        /// </summary>
        public static string GetMACAddress(int objectId, bool formatted = false)
        {
            var address = GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, (int)Attributes.AnybusCompactCom.MACAddress);
            if (formatted && !string.IsNullOrEmpty(address))
            {
                if (address.Contains("-"))
                    return address;

                if (address.Contains(":"))
                {
                    address = address.Replace(':', '-');
                }
                else
                {
                    for (int i = 10; i > 0; i-=2)
                        address = address.Insert(i, "-");
                }
            }
            return address;
        }

        public static bool GetDHCP(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, (int)Attributes.AnybusCompactCom.DHCP);
        }

        public static IPAddress GetIPAddress(int objectId)
        {
            var address = GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, (int)Attributes.AnybusCompactCom.IPAddress);
            // The value goes through conv_endian before BitConverter splits it into the four
            // address bytes; subnet, gateway and both DNS servers use the same steps.
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(address)));
        }

        public static IPAddress GetSubnet(int objectId)
        {
            var subnet = GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, (int)Attributes.AnybusCompactCom.SubNet);
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(subnet)));
        }

        public static IPAddress GetGateway(int objectId)
        {
            var gateway = GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, (int)Attributes.AnybusCompactCom.Gateway);
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(gateway)));
        }

        public static IPAddress GetDNS1(int objectId)
        {
            var dns1 = GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, (int)Attributes.AnybusCompactCom.DNSServer1);
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(dns1)));
        }

        public static IPAddress GetDNS2(int objectId)
        {
            var dns2 = GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, (int)Attributes.AnybusCompactCom.DNSServer2);
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(dns2)));
        }

        public static byte GetPort1Baud(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, (int)Attributes.AnybusCompactCom.NetworkPort1Baud);
        }

        public static byte GetPort2Baud(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, (int)Attributes.AnybusCompactCom.NetworkPort2Baud);
        }

        public static bool GetDHCPSendHostname(int objectId)
        {
            // Reads the Ethernet class's DHCPSendHostname attribute on this object, while the
            // neighbouring methods use AnybusCompactCom attributes.
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.Ethernet.DHCPSendHostname);
        }

        public static string GetDHCPHostname(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, (int)Attributes.AnybusCompactCom.DHCPHostname);
        }

        public static string GetFQDNHostname(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, (int)Attributes.AnybusCompactCom.FQDNHostname);
        }
    }
}
