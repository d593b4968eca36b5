/*
 * Reads the Ethernet settings of a connected object. Almost every method is one call on the shared
 * GARSAREXHelper.BLConnection for a single attribute of the given object id, and any read error
 * reaches the caller. A few methods reshape the value: GetMACAddress can add dashes, and the
 * subnet, gateway and DNS readers turn a 32-bit value into an IPAddress. The Has methods answer
 * first whether DNS or PHY polarity apply, so a caller can skip the matching reads.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadEthernet
    {
        public static bool IsUTCTime(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.Ethernet.UTCEnable);
        }

        public static byte GetModuleAID(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.ModuleAId);
        }
        
        public static byte GetModuleBID(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.ModuleBId);
        }

        public static string GetEmailMachineName(int objectId)
        {
            return BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.SMTPMessageCachedName);
        }

        public static byte GetDipsBank4(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.DIPS4);
        }

        public static uint GetIPAddress(int objectId)
        {
            // Returns the raw 32-bit value with its bytes in the device's order, with no IPAddress
            // conversion. GetAlternateIP and GetStaticIP do the same, so callers must order the
            // octets themselves.
            return BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.IPAddress);
        }

        public static uint GetAlternateIP(int objectId)
        {
            return BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.AltIPAddress);
        }

        public static uint GetStaticIP(int objectId)
        {
            return BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.StaticIPAddress);
        }

        public static byte GetTraceEnable(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.TraceEnable);
        }

        public static ushort GetTraceNumberOfRecords(int objectId)
        {
            return BLConnection.ReadShortAttribute(objectId, Attributes.Ethernet.TraceNumOfRecord);
        }

        public static byte GetTraceFilter(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.TraceFilter);
        }

        public static byte GetTraceLogging(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.TraceLogging);
        }

        public static long GetTraceBufferAddress(int objectId)
        {
            // The attribute value is widened to long here; the ushort and byte readers around it
            // return the read unchanged.
            return BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.TraceBufferAddr);
        }

        public static ushort GetTraceIndex(int objectId)
        {
            return BLConnection.ReadShortAttribute(objectId, Attributes.Ethernet.TraceIndex);
        }

        public static ushort GetActualWFS(int objectId)
        {
            return BLConnection.ReadShortAttribute(objectId, Attributes.Ethernet.ActualWFS);
        }

        public static bool GetDHCP(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.Ethernet.DHCP);
        }

        public static string GetMACAddress(int objectId, bool formatted = false)
        {
            var macAddress = BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.MACAddress);

            // Unformatted requests, null and empty strings come back exactly as read.
            if (!formatted || string.IsNullOrEmpty(macAddress)) return macAddress;
            
            // A value that already contains dashes is taken as formatted and returned as is.
            if (macAddress.Contains("-"))
            {
                return macAddress;
            }

            if (macAddress.Contains(":"))
            {
                const char colonChar = ':';
                macAddress = macAddress.Replace(colonChar, '-');
            }
            else
            {
                // Inserts from the right so that each insertion doesn't move the positions still
                // to be used. For example, 001122AABBCC takes dashes at 10, 8, 6, 4 and 2 and
                // becomes 00-11-22-AA-BB-CC. The string needs at least 10 characters, or
                // String.Insert throws ArgumentOutOfRangeException.
                for (var index = 10; index > 0; index -= 2)
                {
                    macAddress = macAddress.Insert(index, "-");
                }
            }
            return macAddress;
        }

        public static bool GetEnableArclinkXT(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.Ethernet.EnableArclinkXT);
        }

        public static bool HasDNS(int objectId)
        {
            // No attribute is read: the answer comes only from IsConnectivityHub, and
            // ReadSaaS.HasProxyServer uses the same rule.
            return !IsConnectivityHub(objectId);
        }

        public static IPAddress GetDNS(int objectId)
        {
            // The read is cast to int, byte-swapped by NetworkToHostOrder on a little-endian host,
            // and then laid out by BitConverter in host order. On such a host, a value of
            // 0x0A000001 gives the bytes 0A 00 00 01, so the value's high byte becomes the first
            // octet, 10.0.0.1.
            return new IPAddress(BitConverter.GetBytes(IPAddress.NetworkToHostOrder((int)BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.DNS))));
        }

        public static bool HasPHYPolarity(int objectId)
        {
            // Lets a caller test for the attribute before GetPHYPolarity reads it.
            return BLConnection.AttributeExists(objectId, Attributes.Ethernet.PHYPolarity);
        }

        public static byte GetPHYPolarity(int objectId)
        {
            return BLConnection.ReadByteAttribute(objectId, Attributes.Ethernet.PHYPolarity);
        }

        public static string GetDomainName(int objectId)
        {
            return BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.EnetDomainName);
        }

        public static string GetHostname(int objectId)
        {
            return BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.EnetHostname);
        }

        public static bool GetDHCPSendHostname(int objectId)
        {
            return BLConnection.ReadBooleanAttribute(objectId, Attributes.Ethernet.EnetDHCPSendHostName);
        }

        public static string GetDHCPHostname(int objectId)
        {
            return BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.EnetDHCPHostName);
        }
        public static string GetFQDNHostname(int objectId)
        {
            return BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.EnetFQDN);
        }
        public static IPAddress GetSubnet(int objectId)
        {
            // Unlike GetDNS, this goes through Functions.conv_endian before BitConverter.GetBytes.
            // The static subnet and the two gateway readers below share this path.
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.SubnetMask))));
        }

        public static IPAddress GetStaticSubnet(int objectId)
        {
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.StaticSubnetMask))));
        }

        public static IPAddress GetDefaultGateway(int objectId)
        {
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.GateWay))));
        }

        public static IPAddress GetStaticGateway(int objectId)
        {
            return new IPAddress(BitConverter.GetBytes(Functions.conv_endian(BLConnection.ReadLongAttribute(objectId, Attributes.Ethernet.StaticDefaultGW))));
        }

        public static string GetNTPServerName(int objectId)
        {
            return BLConnection.ReadStringAttribute(objectId, Attributes.Ethernet.NTPServerName);
        }
    }
}
