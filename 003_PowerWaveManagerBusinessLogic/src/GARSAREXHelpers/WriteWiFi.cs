/*
 * Each setter writes exactly one attribute, using the write call that matches its width: booleans
 * for flags and long writes for the uint addresses and timeout. Host names and the NTP server name
 * go out as actions carrying a fixed 254-byte buffer.
 */
using System;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    /// <summary>
    /// Thin wrappers over the shared GARSAREXHelper.BLConnection; each call writes one Wi-Fi attribute
    /// or runs one action on the given object, and connection errors are not caught here.
    /// </summary>
    public static class WriteWiFi
    {
        public static void SetBluetoothDisabled(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Wifi.BluetoothDisabled, value);
        }

        public static void SetWiFiReset(int objectId)
        {
            // Takes no value and always writes true to the ApplySettings attribute.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Wifi.ApplySettings, true);
        }
        public static void SetWiFiStaticIP(int objectId, UInt32 value)
        {
            // The uint is written unchanged, so the caller decides how the address octets are
            // packed into it.
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, Attributes.Wifi.StaticIP, value);
        }
        public static void SetWifiStaticGateway(int objectId, UInt32 value)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, Attributes.Wifi.StaticGateway, value);
        }
        public static void SetWiFiStaticSubnet(int objectId, UInt32 value)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, Attributes.Wifi.StaticSubnet, value);
        }
        public static void SetWiFiStaticDNS(int objectId, UInt32 value)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, Attributes.Wifi.StaticDNS, value);
        }
        public static void SetWiFiUseDirectConnection(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Wifi.UseDirectConnection, value);
        }
        public static void SetDisableServerAuthentication(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Wifi.DisableServerAuthentication, value);
        }
        public static void SetUsingDHCP(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Wifi.UsingDHCP, value);
        }
        public static void SetInactivityTimeout(int objectId, uint value)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, Attributes.Wifi.InactivityTimeout, value);
        }
        public static void SetDHCPSendHostname(int objectId, bool sendHostname)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Wifi.SendHostName, sendHostname);
        }
        public static void WriteDHCPHostname(int objectId, string hostname)
        {
            // The ASCII bytes fill the start of a zeroed 254-byte buffer, and the rest stays zero.
            // For example, "weld1" fills bytes 0 to 4. Non-ASCII characters become '?'. A null
            // string throws, and a name longer than 254 characters makes Array.Copy throw.
            byte[] buf = new byte[254];
            Array.Copy(Encoding.ASCII.GetBytes(hostname), 0, buf, 0, hostname.Length);
            GARSAREXHelper.BLConnection.Action(objectId, Actions.WiFi.SetDHCPHostName, buf);
        }
        public static void WriteFQDNHostname(int objectId, string hostname)
        {
            // Same buffer layout and limits as WriteDHCPHostname.
            byte[] buf = new byte[254];
            Array.Copy(Encoding.ASCII.GetBytes(hostname), 0, buf, 0, hostname.Length);
            GARSAREXHelper.BLConnection.Action(objectId, Actions.WiFi.SetFQDNHostName, buf);
        }
        public static void WriteNTPServerName(int objectId, string ntpserver)
        {
            byte[] buf = new byte[254];
            Array.Copy(Encoding.ASCII.GetBytes(ntpserver), 0, buf, 0, ntpserver.Length);
            // Same buffer layout, sent with the Ethernet ConfigNTP action id instead of a WiFi
            // one.
            GARSAREXHelper.BLConnection.Action(objectId, Actions.Ethernet.ConfigNTP, buf);
        }
    }
}
