/*
 * Writes network, clock, trace and cloud settings to a device object through the shared
 * GARSAREXHelper.BLConnection. Most methods make one typed attribute write. The two hostname
 * methods instead pack the text into a fixed 254-byte ASCII buffer and send it with Action.
 * SetCloudEnabled writes the same SaaS attribute as WriteSaaS.SetSaasEnabled.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteEthernet
    {
        /// <summary>
        /// The int is reinterpreted as uint. In an unchecked context, a negative stamp such as -1
        /// is sent as 4294967295. SetRealtimeTime uses the same cast.
        /// </summary>
        public static void SetRealtimeDate(int objectId, int datestamp)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, Attributes.Module.REALTIME_DATE_RW,
                (uint) datestamp);
        }

        public static void SetRealtimeTime(int objectId, int timestamp)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, 
                Attributes.Module.REALTIME_TIME_RW, (uint) timestamp);
        }
        
        public static void SetUsingUTTime(int objectId, bool isUtc)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.Ethernet.UTCEnable, isUtc);
        }

        public static void SetCloudEnabled(int objectId, bool isEnabled)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.SaaS.SAAS_ENABLED_RW, isEnabled);
        }

        public static void SetTraceEnable(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Ethernet.ETHERNET_INTERFACE_ETH_TRACE_ENABLE_RW, value);
        }

        public static void SetTraceFilter(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Ethernet.ETHERNET_INTERFACE_ETH_TRACE_FILTER_RW, value);
        }

        public static void SetTraceLogging(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Ethernet.ETHERNET_INTERFACE_ETH_TRACE_LOGGING_RW, value);
        }

        public static void SetEmailDisabled(int objectId, bool disabled)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.Ethernet.ETH_EMAIL_DISABLED_RW, disabled);
        }

        public static void WritePHYPolarity(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, 
                Attributes.Ethernet.PHY_POLARITY_SELECTION_RW, value);
        }

        public static void SetDHCPSendHostname(int objectId, bool sendHostname)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.Ethernet.ETH_IP_DHCP_HOSTNAME_ENABLED_RW, sendHostname);
        }

        public static void WriteDHCPHostname(int objectId, string hostname)
        {
            // The buffer is always 254 bytes, and bytes past the hostname stay zero. For example,
            // "abc" is sent as three ASCII bytes followed by 251 zeros.
            byte[] fixedLengthHostname = new byte[254];
            System.Text.ASCIIEncoding decoder = new System.Text.ASCIIEncoding();
            // Array.Copy copies hostname.Length bytes, so a hostname longer than 254 characters
            // throws ArgumentException. A null hostname throws in GetBytes. In both cases no
            // Action is sent.
            System.Array.Copy(decoder.GetBytes(hostname), 0,
                fixedLengthHostname, 0, hostname.Length);
            
            GARSAREXHelper.BLConnection.Action(objectId, 
                Actions.Ethernet.ETHERNET_INTERFACE_DHCP_HOSTNAME_RW, fixedLengthHostname);
        }

        /// <summary>
        /// Builds the same zero-padded 254-byte buffer as WriteDHCPHostname and differs only in the
        /// action id.
        /// </summary>
        public static void WriteFQDNHostname(int objectId, string hostname)
        {
            byte[] fixedLengthHostname = new byte[254];
            System.Text.ASCIIEncoding decoder = new System.Text.ASCIIEncoding();
            System.Array.Copy(decoder.GetBytes(hostname), 0,
                fixedLengthHostname, 0, hostname.Length);
            
            GARSAREXHelper.BLConnection.Action(objectId, 
                Actions.Ethernet.ETH_FQDN_HOSTNAME, fixedLengthHostname);
        }
    }
}
