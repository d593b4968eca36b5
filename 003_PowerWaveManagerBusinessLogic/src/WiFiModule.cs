/*
 * Mirrors a machine wireless module's Wi-Fi, Bluetooth and network settings, moving them through
 * GARSAREXHelper.BLConnection attribute reads and writes. ReadFromMachine fills the properties on
 * a thread-pool task, and ReadUIFromMachine adds the UI lockout flag. WriteConfigSettingsToMachine
 * sends chosen groups of properties back. WriteConnSettingsToMachine and WriteModeToMachine take
 * the new value as a parameter and block while waiting. Object ids come from the caller, and a
 * negative id makes either read method return without touching any property.
 */
using System;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic
{
	public class WiFiModule
	{
		private static Logger logger = LogManager.GetCurrentClassLogger();

		public ushort SiliconSerialNumber { get; set; }

		public string ModuleName { get; set; }

		public bool HasWIFI { get; set; }

		public bool HasBlueTooth { get; set; }

		public bool WiFiEnabled { get; set; }

		public bool BlueToothEnabled { get; set; }

		/// <summary>
		/// Static IPv4 settings; each must be non-null before a static write.
		/// </summary>
		public IPAddress C1StaticIP { get; set; }

		public IPAddress C1StaticSN { get; set; }

		public IPAddress C1StaticGW { get; set; }

		public IPAddress C1StaticDNS { get; set; }

		/// <summary>
		/// Mirrors the C1_DHCP attribute as read and written.
		/// </summary>
		public bool C1WiFiStaticOrDHCP { get; set; }

		/// <summary>
		/// Holds C1_DirectConn as read; WriteConnSettingsToMachine writes its parameter, not this
		/// property.
		/// </summary>
		public bool C1ConnectMethod { get; set; }

		public bool SupportsC1DisableServerAuth { get; set; }

		public bool C1DisableServerAuth { get; set; }

		public bool SupportsC1InAPMode{ get; set; }

		public bool C1InAPMode { get; set; }

		public bool C1LockoutUI { get; set; }
		
		public bool SupportsC1ConnectTO { get; set; }

		public uint C1ConnectTO { get; set; }

		public string S1_Connection_Status { get; set; }	

		public string S1_Connection_SSID { get; set; }

		public uint S1_Connection_IP { get; set; }

		public uint S1_Connection_GW { get; set; }

		public uint S1_Connection_DNS { get; set; }

		/// <summary>
		/// Signed view of a byte attribute, e.g. a raw 196 becomes -60.
		/// </summary>
		public sbyte S1_AverRSSI { get; set; }

		public byte S1_NTCP_Cxcn { get; set; }

		public byte S1_NUDP_Cxcn { get; set; }

		public ushort S1_NoDisconnects { get; set; }

		public uint S1_ValidPkts { get; set; }

		public uint S1_FCSerrs { get; set; }

		public uint S1_MMPkts { get; set; }

		public string S1_ErrStatus { get; set; }

		public byte S1_DisconnectCode { get; set; }

		public ushort S1_StatusWord { get; set; }

		public string S1_Device { get; set; }

		/// <summary>
		/// Support flags start false and are set during a read from whether the object is a
		/// connectivity hub.
		/// </summary>
		public bool Supports_S1_NWP_Ver { get; set; } = false;

		public string S1_NWP_Ver { get; set; }

		public bool Supports_S1_PHY_Ver { get; set; } = false;

		public string S1_PHY_Ver { get; set; }

		public bool Supports_S1_MAC_Ver { get; set; } = false;

		public string S1_MAC_Ver { get; set; }

		public string S1_MAC_Addr { get; set; }

        public bool SupportsDHCPHostname{ get; set; }

        public bool DHCPSendHostname { get; set; }
        
        public string DHCPHostname { get; set; }

        public string FQDNHostname { get; set; }

        public bool Supports_Cert_File_Delete { get; set; }
        
        /// <summary>
        /// Ids default to -1; no method here reads them, as ids are passed in as arguments.
        /// </summary>
        public int GroupId { get; set; } = -1;

		public int EmbeddedObjectNumber { get; set; } = -1;
		
        public int WiFiObjectId { get; set; } = -1;

        public int EthernetObjectId { get; set; } = -1;
        
        public int UserInterfaceObjectId { get; set; } = -1;

        
        /// <summary>
        /// The first reads sit outside the try, so their exceptions fault the returned Task. Inside
        /// the try, an ArcLinkError is logged and stops the remaining reads, leaving later
        /// properties at their earlier values.
        /// </summary>
        public Task ReadFromMachine(int wifiObj, int enetObj)
        {
			return Task.Run(() =>
			{
				if (wifiObj < 0) return;
				//01 Model Number
				WiFiEnabled = !GARSAREXHelper.BLConnection.ReadBooleanAttribute(wifiObj, Attributes.Wifi.C1_Disabled);
				
				ModuleName = ReadGeneral.GetModuleModelName(wifiObj);

                SiliconSerialNumber = GARSAREXHelper.BLConnection.ReadShortAttribute(wifiObj, Attributes.General.SiliconSerialNumber);

				GARSAREXHelper.BLConnection.ReadShortAttribute(wifiObj, Attributes.General.Model);

				try
				{
                    S1_Connection_Status = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Connection_Status);
                    
                    S1_Connection_SSID = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Connection_SSID);

                    S1_Connection_IP = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.S1_Connection_IP);

                    S1_Connection_GW = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.S1_Connection_GW);

                    S1_Connection_DNS = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.S1_Connection_DNS);

                    S1_AverRSSI = (sbyte)GARSAREXHelper.BLConnection.ReadByteAttribute(wifiObj, Attributes.Wifi.S1_AverRSSI);

                    S1_NTCP_Cxcn = GARSAREXHelper.BLConnection.ReadByteAttribute(wifiObj, Attributes.Wifi.S1_NTCP_Cxcn);

                    S1_NUDP_Cxcn = GARSAREXHelper.BLConnection.ReadByteAttribute(wifiObj, Attributes.Wifi.S1_NUDP_Cxcn);

                    S1_NoDisconnects = GARSAREXHelper.BLConnection.ReadShortAttribute(wifiObj, Attributes.Wifi.S1_NoDisconnects);

                    S1_ValidPkts = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.S1_ValidPkts);

                    S1_FCSerrs = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.S1_FCSerrs);

                    S1_MMPkts = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.S1_MMPkts);

                    S1_ErrStatus = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_ErrStatus);

                    S1_DisconnectCode = GARSAREXHelper.BLConnection.ReadByteAttribute(wifiObj, Attributes.Wifi.S1_DisconnectCode);

                    S1_Device = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Device);

                    S1_NWP_Ver = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Device_NWP_Version);

                    S1_PHY_Ver = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Device_PHY_Version);

                    S1_MAC_Ver = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Device_MAC_Version);

                    S1_MAC_Addr = GARSAREXHelper.BLConnection.ReadStringAttribute(wifiObj, Attributes.Wifi.S1_Device_MAC_Address);

                    // Module type 6 or 7 in either slot raises HasWIFI or HasBlueTooth; an enetObj
                    // of 0, or a missing attribute, takes the else branch. Neither flag is cleared
                    // here, so a true from an earlier read stays.
                    if (enetObj > 0 && GARSAREXHelper.BLConnection.AttributeExists(enetObj, (int)Attributes.Ethernet.S1_ModuleType))
                    {
                        byte mtype = GARSAREXHelper.BLConnection.ReadByteAttribute(enetObj, (int)Attributes.Ethernet.S1_ModuleType);
                        byte mtype2 = GARSAREXHelper.BLConnection.ReadByteAttribute(enetObj, (int)Attributes.Ethernet.S2_ModuleType);

                        if (mtype == 6 || mtype2 == 6)
                            HasWIFI = true;
                        if(mtype == 7 || mtype2 == 7)
                            HasBlueTooth = true;
                    }
                    else
                    {
                        //V1.0 doesnt have this attribute, 
                        //so it assumes it has WiFi it is V1.0 or V1.1
                        //If its RDC it doesnt have WIFi
                        HasWIFI = true;
                        //if its V1.0 V1.1 or V1.2 it doesnt have this attribute so no bluetoth
                        HasBlueTooth = GARSAREXHelper.BLConnection.AttributeExists(wifiObj, Attributes.Wifi.S1_Disabled);
                    }

                    // Bluetooth enabled state is read only when Bluetooth is present; otherwise
                    // the previous value remains.
                    if (HasBlueTooth)
                        BlueToothEnabled = !GARSAREXHelper.BLConnection.ReadBooleanAttribute(wifiObj, Attributes.Wifi.S1_Disabled);

                    //08 Customer Settings Variables
                    C1StaticIP = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.C1_StaticIP))));

                    C1StaticSN = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.C1_StaticSN))));

                    C1StaticGW = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.C1_StaticGW))));

                    C1StaticDNS = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.C1_StaticDNS))));

                    C1WiFiStaticOrDHCP = GARSAREXHelper.BLConnection.ReadBooleanAttribute(wifiObj, Attributes.Wifi.C1_DHCP);

                    C1ConnectMethod = GARSAREXHelper.BLConnection.ReadBooleanAttribute(wifiObj, Attributes.Wifi.C1_DirectConn);

                    C1DisableServerAuth = GARSAREXHelper.BLConnection.ReadBooleanAttribute(wifiObj, Attributes.Wifi.C1_DisableServerAuth);

                    C1ConnectTO = GARSAREXHelper.BLConnection.ReadLongAttribute(wifiObj, Attributes.Wifi.C1_ConnectTO);


                    C1InAPMode = GARSAREXHelper.BLConnection.ReadBooleanAttribute(wifiObj, Attributes.Wifi.C1_InAPMode);

                    // SupportsDHCPHostname records whether the hostname attributes were present
                    // and read.
                    if (GARSAREXHelper.BLConnection.AttributeExists(wifiObj, Attributes.Wifi.C1_Client_Hostname))
                    {
                        DHCPSendHostname = ReadWiFi.GetDHCPSendHostname(wifiObj);

                        DHCPHostname = ReadWiFi.GetDHCPHostname(wifiObj);

                        FQDNHostname = ReadWiFi.GetFQDNHostname(wifiObj);

                        SupportsDHCPHostname = true;
                    }
                    else
                    {
                        SupportsDHCPHostname = false;
                    }

                    //megatron-A needs newer firmware for these options
                    bool isConnHub = GARSAREXHelper.IsConnectivityHub(wifiObj);

                    // Connectivity hubs get false for these support flags and true for certificate
                    // deletion; other modules get the reverse.
                    SupportsC1InAPMode = SupportsC1ConnectTO = (!isConnHub);

                    SupportsC1DisableServerAuth = !isConnHub;
                    Supports_S1_MAC_Ver = !isConnHub;
                    Supports_S1_PHY_Ver = !isConnHub;
                    Supports_S1_NWP_Ver = !isConnHub;

                    //megatron and 0.12b don't have certificate files
                    Supports_Cert_File_Delete = isConnHub;
                }
				catch (GARSAREX.ArcLinkError ae)
				{
					logger.Error(ae);
				}
			});
        }


        /// <summary>
        /// Synchronous; any exception while reading the lockout flag yields false.
        /// </summary>
        public void ReadUIFromMachine(int uiobj)
        {
            if (uiobj < 0)
                return;
            try
            {
                C1LockoutUI = GARSAREXHelper.BLConnection.ReadBooleanAttribute(uiobj, Attributes.PowerMeterUI.C1_PU_Lockout_UI);
            }
            catch
            {
                C1LockoutUI = false;
            }
            
        }

		/// <summary>
		/// Three flags select independent groups: static addresses, main settings and hostnames.
		/// Apart from the lockout write, exceptions from the writes reach the caller, and groups
		/// already written stay written.
		/// </summary>
		public void WriteConfigSettingsToMachine(int wifiObj, int enetObj, int uiObj, bool setStatic, bool setMain, bool setDHCP)
		{
			if (setStatic)
			{
				// Reverses the read conversion: address bytes become a machine-order uint from
				// byte 0, then pass through conv_endian; only the first four address bytes are
				// used.
				GARSAREXHelper.BLConnection.WriteLongAttribute(wifiObj, Attributes.Wifi.C1_StaticIP, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(C1StaticIP.GetAddressBytes(), 0)));

				GARSAREXHelper.BLConnection.WriteLongAttribute(wifiObj, Attributes.Wifi.C1_StaticGW, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(C1StaticGW.GetAddressBytes(), 0)));

				GARSAREXHelper.BLConnection.WriteLongAttribute(wifiObj, Attributes.Wifi.C1_StaticSN, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(C1StaticSN.GetAddressBytes(), 0)));

				GARSAREXHelper.BLConnection.WriteLongAttribute(wifiObj, Attributes.Wifi.C1_StaticDNS, GARSAREX.Functions.conv_endian(BitConverter.ToUInt32(C1StaticDNS.GetAddressBytes(), 0)));
			}

			if (setMain)
			{
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(wifiObj, Attributes.Wifi.C1_DisableServerAuth, C1DisableServerAuth);

				GARSAREXHelper.BLConnection.WriteBooleanAttribute(wifiObj, Attributes.Wifi.C1_DHCP, C1WiFiStaticOrDHCP);

                GARSAREXHelper.BLConnection.WriteLongAttribute(wifiObj, Attributes.Wifi.C1_ConnectTO, C1ConnectTO);
				
				// WiFiEnabled is stored inverted as C1_Disabled, matching the read.
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(wifiObj, Attributes.Wifi.C1_Disabled, !WiFiEnabled);

                //try catch is in case this is coolchip and theres no group object with this attribute
                try
                {
                    if (uiObj > 0)
                        GARSAREXHelper.BLConnection.WriteBooleanAttribute(uiObj, Attributes.PowerMeterUI.C1_PU_Lockout_UI, C1LockoutUI);
                }
                catch { }
			}

			// Does nothing when the module lacks C1_Client_Hostname.
			if (setDHCP)
			{
                if (GARSAREXHelper.BLConnection.AttributeExists(wifiObj, Attributes.Wifi.C1_Client_Hostname))
                {
                    WriteWiFi.SetDHCPSendHostname(wifiObj, DHCPSendHostname);

                    WriteWiFi.WriteDHCPHostname(wifiObj, DHCPHostname);

                    WriteWiFi.WriteFQDNHostname(wifiObj, FQDNHostname);
                }
			}
		}

        /// <summary>
        /// Enabling direct connect also writes C1_Reboot and blocks the caller for 3 s. Returns
        /// true only if every write succeeded; a failure is logged and gives false.
        /// </summary>
        public bool WriteConnSettingsToMachine(int wifiaddr, bool setDirectConnect)
        {
            bool written = false;
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(wifiaddr, Attributes.Wifi.C1_DirectConn, setDirectConnect);

                if (setDirectConnect)
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(wifiaddr, Attributes.Wifi.C1_Reboot, true);
                    System.Threading.Thread.Sleep(3000);
                }
				written = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return written;
        }

        /// <summary>
        /// Blocks the caller about 7.5 s in all, 0.5 s before the write and 7 s after; a failed
        /// write is logged and returns false.
        /// </summary>
        public bool WriteModeToMachine(int wifiaddr, bool setAPMode)
        {
            bool written = false;
            try
            {
				System.Threading.Thread.Sleep(500);
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(wifiaddr, Attributes.Wifi.C1_InAPMode, setAPMode);
                System.Threading.Thread.Sleep(7000);
				written = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return written;
        }



	}
}
