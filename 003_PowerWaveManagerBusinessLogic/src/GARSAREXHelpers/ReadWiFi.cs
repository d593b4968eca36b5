/*
 * Reads Wi-Fi and Bluetooth status, network settings and counters of one object through the shared
 * GARSAREXHelper.BLConnection. Each method is a single live read with no catching, so ArcLink
 * errors reach the caller. Values come back as the connection's raw typed results: addresses,
 * counters and bitmaps as 32-bit numbers, status words and reasons as shorts or bytes, names as
 * strings. Only GetBluetoothPairdID1 lets the caller choose the attribute id; every other method
 * is tied to one Att.Wifi member.
 */
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Att = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadWiFi
    {
        public static bool GetWiFiDisabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetWiFiDisabled);
        }

        public static string GetConnectionStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetConnectionStatus);
        }

        
        public static string GetSSID(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetSSID);
        }

        
        public static string GetErrorStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetErrorStatus);
        }
                
        /// <summary>
        /// The address arrives as one 32-bit value; nothing here converts it to dotted form or
        /// reorders its bytes.
        /// </summary>
        public static uint GetIPAddress(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetIPAddress);
        }
               
        /// <summary>
        /// Same raw 32-bit form as GetIPAddress, for the static address attribute.
        /// </summary>
        public static uint GetStaticIPAddress(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetStaticIPAddress);
        }
        
        /// <summary>
        /// The gateway and DNS readers return the same raw 32-bit form as the other address
        /// readers.
        /// </summary>
        public static uint GetGatewayAddress(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetGatewayAddress);
        }
        
        public static uint GetDNS(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetDNS);
        }
        
        /// <summary>
        /// Each counter is the value at the moment of the read; nothing here resets, samples or
        /// accumulates it.
        /// </summary>
        public static uint GetValidPackets(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetValidPackets);
        }
        
        public static uint GetFCSErrors(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetFCSErrors);
        }
        
        public static uint GetMismatchedPackets(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetMismatchedPackets);
        }

        public static ushort GetNumberDisconnects(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.Wifi.GetNumberDisconnects);
        }

        /// <summary>
        /// The status word is returned as raw bits and is not decoded here.
        /// </summary>
        public static ushort GetStatusWrd(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.Wifi.GetStatusWrd);
        }

        /// <summary>
        /// The byte is returned exactly as read, with no sign or unit conversion.
        /// </summary>
        public static byte GetAverageRSSI(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.Wifi.GetAverageRSSI);
        }

        public static byte GetNumOpenTCPConn(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.Wifi.GetNumOpenTCPConn);
        }

        
        public static byte GetNumOpenUDPConn(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.Wifi.GetNumOpenUDPConn);
        }

        
        public static byte GetDisconnectReason(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.Wifi.GetDisconnectReason);
        }

        public static bool GetDHCP(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetDHCP);
        }

        public static bool GetWiFiInAPMode(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetWiFiInAPMode);
        }

        public static bool GetDHCPSendHostname(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetDHCPSendHostname);
        }

        public static string GetDHCPHostname(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetDHCPHostname);
        }

        public static string GetFQDNHostname(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetFQDNHostname);
        }

        /// <summary>
        /// The bitmap is returned whole; the meaning of its individual bits is not decoded here.
        /// </summary>
        public static uint GetSupportedConnectionMethodsBitmap(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.Wifi.GetSupportedConnectionMethodsBitmap);
        }

        public static string GetDevice(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetDevice);
        }

        /// <summary>
        /// The Bluetooth readers use the same object id and the same Att.Wifi attribute set as the
        /// Wi-Fi readers.
        /// </summary>
        public static bool GetBlueToothDisabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetBlueToothDisabled);
        }
        public static bool GetBluetoothInitialized(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetBluetoothInitialized);
        }


        public static bool GetBlueToothServerOpen(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.Wifi.GetBlueToothServerOpen);
        }

        public static string GetBluetoothBoardID(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetBluetoothBoardID);
        }

        public static string GetBlueToothStatistics(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetBlueToothStatistics);
        }

        public static string GetBluetoothStack(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.Wifi.GetBluetoothStack);
        }

        /// <summary>
        /// The attribute id comes from the caller as an object and goes straight to
        /// ReadStringAttribute. Any string attribute of the object can be read this way, not only
        /// the one the method name mentions.
        /// </summary>
        public static string GetBluetoothPairdID1(int objectId, object alid)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, alid);
        }

        /// <summary>
        /// Returned as the raw status byte; no mapping to named states happens here.
        /// </summary>
        public static byte GetBlueToothConnectionStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.Wifi.GetBlueToothConnectionStatus);
        }


    }
}
