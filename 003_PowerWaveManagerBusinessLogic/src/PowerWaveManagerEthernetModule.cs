/*
 * Mirrors the Ethernet settings of one device object. ReadFromMachine fills the properties from
 * device attributes, the caller edits them, and WriteSettingsToMachineAsync writes them back on a
 * worker thread. Optional attributes are probed inside try blocks during the read, and the
 * resulting Has and Can flags decide which attributes the write touches, so ReadFromMachine must
 * run before any write. The serial number captured during the read is used at write time to find
 * the device again when the stored object id no longer matches it. IPv4 values travel as 32-bit
 * attributes converted through conv_endian and BitConverter in both directions.
 */
using GARSAREX;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Net;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
	public class PowerWaveManagerEthernetModule
	{
		private static Logger logger = LogManager.GetCurrentClassLogger();
		public int connectProtectionLevel { get; set; }
		public int controlProtectionLevel { get; set; }
		/// <summary>
		/// Object id used for every attribute access. ReadFromMachine sets it, and
		/// WriteSettingsToMachineAsync may replace it after a serial-number search.
		/// </summary>
		public int MasterObject { get; set; }
		public string moduleName { get; set; }

		/// <summary>
		/// Serial number captured by ReadFromMachine. Before writing, it is compared with the
		/// device at MasterObject, and when they differ it is used to locate the device again.
		/// </summary>
		private string moduleSNumber;
		public byte comm_setting { get; set; }

		public bool XT_setting { get; set; }
		public bool XT_enable_BC { get; set; }
		/// <summary>
		/// Direct-send XT values. They are read only when CanSetXTSetting is true, and fall back to
		/// defaults when their attribute is missing.
		/// </summary>
		public IPAddress XT_direct_IP { get; set; }
		public ushort XT_direct_HWrd { get; set; }
		public uint XT_direct_LLng { get; set; }
		public ushort XT_Snd_Port { get; set; }
		public bool XT_has_Snd_Port_attrib { get; set; }
		public bool XT_has_direct_send_attrib { get; set; }

		public byte firewallSetting { get; set; }

		public bool is_g8814 { get; set; }
		public bool DHCP_TO_Enable { get; set; }

		public IPAddress IpAddress { get; set; }
		public IPAddress StaticIP { get; set; }
		public IPAddress Subnet { get; set; }
		public IPAddress Gateway { get; set; }
		public string MacAddress { get; set; }
		public string DomainName { get; set; }
		public string Hostname { get; set; }

		public IPAddress StaticSubnet { get; set; }			//Static Subnet Mask Address
		public IPAddress StaticGateway { get; set; }

		/// <summary>
		/// Low/high address pairs for the protection ranges. They are written back only when
		/// HasEnetSecurity is true.
		/// </summary>
		public IPAddress ConnectLow { get; set; }
		public IPAddress ConnectHigh { get; set; }
		public IPAddress ConfigLow { get; set; }
		public IPAddress ConfigHigh { get; set; }
		public IPAddress ControlLow { get; set; }
		public IPAddress ControlHigh { get; set; }
		public IPAddress AdminLow { get; set; }
		public IPAddress AdminHigh { get; set; }
		public IPAddress PmLow { get; set; }
		public IPAddress PmHigh { get; set; }

		/// <summary>
		/// Capability flags set by ReadFromMachine according to whether the probing reads
		/// succeeded. The write path skips attributes whose flag is false.
		/// </summary>
		public bool HasEnetSecurity { get; set; }
		public bool CanSetCommSetting { get; set; }
		public bool CanSetXTSetting { get; set; }
		public bool HasDHCPTimeoutEnable { get; set; }

		public bool HasFirewall { get; set; }
		public bool DHCP { get; set; }
		public bool HasPHYPolarity { get; set; }
		public byte PHYPolarity { get; set; }
		public bool SupportsDHCPHostname { get; set; }
		public bool DHCPSendHostname { get; set; }
		public string DHCPHostname { get; set; }
		public string FQDNHostname { get; set; }

		/// <summary>
		/// Reads every setting from object obj. The model name, serial, model string, DHCP flag and
		/// six address attributes are read outside any try, so a failure there propagates to the
		/// caller. Each optional group is wrapped so that an unsupported attribute only clears its
		/// flag or leaves a default.
		/// </summary>
		public void ReadFromMachine(int obj)
		{
			MasterObject = obj;
			this.moduleName = ReadGeneral.GetModuleModelName(MasterObject);

			moduleSNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(MasterObject, ArcLink.Attributes.General.GENERAL_SERIAL_NUMBER);
			// Only the model string's text before the first dash is compared. For example,
			// "G8814-ABC" sets is_g8814, while a string with no dash is compared whole.
			is_g8814 = GARSAREXHelper.BLConnection.ReadStringAttribute(MasterObject, ArcLink.Attributes.General.GENERAL_DEV_MODEL_STRING).Split('-')[0] == "G8814" ? true : false;
			DHCP = GARSAREXHelper.BLConnection.ReadBooleanAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_USE_DHCP);
			// Each 32-bit attribute goes through conv_endian and BitConverter.GetBytes to build
			// the four IPv4 bytes. The write path reverses this with GetAddressBytes, ToUInt32 and
			// conv_endian.
			IpAddress = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_IP))));
			StaticIP = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_STATIC_IP))));
			Subnet = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_SUBNET_MASK))));
			StaticSubnet = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_STATIC_SUBNET_MASK))));
			Gateway = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_GATEWAY))));
			StaticGateway = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_STATIC_GATEWAY))));

			// The eight range reads are all or nothing for the flag. If any read throws,
			// HasEnetSecurity becomes false; ranges read before the failure keep their new values,
			// and later ones keep their old values.
			try
			{
				ControlLow = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONTROL_PROT_LOW_ADDR))));
				ControlHigh = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONTROL_PROT_HIGH_ADDR))));
				AdminLow = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_ADMIN_PROT_LOW_ADDR))));
				AdminHigh = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_ADMIN_PROT_HIGH_ADDR))));
				ConnectLow = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONNECT_PROT_LOW_ADDR))));
				ConnectHigh = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONNECT_PROT_HIGH_ADDR))));
				ConfigLow = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONFIG_PROT_LOW_ADDR))));
				ConfigHigh = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONFIG_PROT_HIGH_ADDR))));
				HasEnetSecurity = true;
			}
			catch
			{
				HasEnetSecurity = false;
			}

			try
			{
				comm_setting = GARSAREXHelper.BLConnection.ReadByteAttribute(obj, ArcLink.Attributes.Ethernet.ENET_ENET_COMM_SETTING);
				CanSetCommSetting = true;
			}
			catch
			{
				CanSetCommSetting = false;
			}

			//See if any of the firewall attributes exist, then read any that are available
			try
			{
				firewallSetting = GARSAREXHelper.BLConnection.ReadByteAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_PASSWORD_AUTHENTICATION);
				HasFirewall = true;
			}
			catch
			{
				// Reset to 0 so a stale value cannot remain after a failed probe.
				HasFirewall = false;
				firewallSetting = 0;
			}

			try
			{
				XT_setting = GARSAREXHelper.BLConnection.ReadBooleanAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ARCXT_ENABLE);
				// Even when the enable attribute is readable, CanSetXTSetting stays false on a
				// connectivity hub. That also skips reading the remaining XT attributes below.
				CanSetXTSetting = !GARSAREXHelper.IsConnectivityHub(MasterObject);
			}
			catch
			{
				CanSetXTSetting = false;
			}

			try
			{
				DHCP_TO_Enable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_DHCP_TO_ENABLE);
				HasDHCPTimeoutEnable = true;
			}
			catch
			{
				HasDHCPTimeoutEnable = false;
				DHCP_TO_Enable = false;
			}

			//If we couldn't read the XT setting, then we can't set it. So only look for the rest of the XT settings if we can set it.
			if (CanSetXTSetting)
			{
				XT_has_Snd_Port_attrib = true;
				try
				{
					// The remaining XT attributes are addressed by numeric id. Each failed read
					// falls back to a fixed default, and only the send-port and broadcast failures
					// also clear a Has flag.
					XT_Snd_Port = GARSAREXHelper.BLConnection.ReadShortAttribute(MasterObject, 31248);
				}
				catch
				{
					XT_Snd_Port = 4323;
					XT_has_Snd_Port_attrib = false;//cannot change value if attribute does not exist!
				}
				XT_has_direct_send_attrib = true;
				try
				{
					XT_enable_BC = GARSAREXHelper.BLConnection.ReadBooleanAttribute(MasterObject, 31241);
				}
				catch
				{
					XT_enable_BC = false;//if atrib not found do not set a XT direct destination
					XT_has_direct_send_attrib = false;//cannot change value if attribute does not exist!
				}
				try
				{
					XT_direct_IP = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, 31242))));
				}
				catch
				{
					XT_direct_IP = IPAddress.Parse("255.255.255.255");
				}
				try
				{
					XT_direct_HWrd = GARSAREXHelper.BLConnection.ReadShortAttribute(MasterObject, 31243);
				}
				catch
				{
					XT_direct_HWrd = 65535;
				}
				try
				{
					XT_direct_LLng = GARSAREXHelper.BLConnection.ReadLongAttribute(MasterObject, 31244);
				}
				catch
				{
					XT_direct_LLng = uint.MaxValue;
				}
			}

			try
			{
				// Failures reading the MAC, PHY polarity, domain name and hostname are swallowed.
				// The property keeps its prior value, which is null (or 0 for PHYPolarity) on a
				// first read.
				MacAddress = GARSAREXHelper.BLConnection.ReadStringAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_MAC);
			}
			catch (Exception)
			{
			}

			try
			{
				HasPHYPolarity = ReadEthernet.HasPHYPolarity(MasterObject);
				if (HasPHYPolarity)
				{
					PHYPolarity = ReadEthernet.GetPHYPolarity(MasterObject);
				}
			}
			catch (Exception)
			{
			}

			try
			{
				DomainName = ReadEthernet.GetDomainName(MasterObject);
			}
			catch
			{
				// This attribute is not supported
			}
			try
			{
				Hostname = ReadEthernet.GetHostname(MasterObject);
			}
			catch
			{
				// This attribute is not supported
			}

			try
			{
				// The three DHCP hostname reads form one group: SupportsDHCPHostname is true only
				// if all three succeed.
				DHCPSendHostname = ReadEthernet.GetDHCPSendHostname(MasterObject);
				DHCPHostname = ReadEthernet.GetDHCPHostname(MasterObject);
				FQDNHostname = ReadEthernet.GetFQDNHostname(MasterObject);
				SupportsDHCPHostname = true;
			}
			catch
			{
				SupportsDHCPHostname = false;
			}

			if (!string.IsNullOrEmpty(MacAddress))
			{
				// Dashes are inserted from the right so earlier offsets stay valid. Inserting at
				// 10, 8, 6, 4 and 2 turns 0011223344FF into 00-11-22-33-44-FF. A MAC shorter than
				// 10 characters makes Insert throw, and this step is outside any try, so the
				// exception reaches the caller.
				for (int i = 10; i > 0; i = i - 2)
				{
					MacAddress = MacAddress.Insert(i, "-");
				}
			}
		}

		/// <summary>
		/// Runs all writes on a thread-pool task. Exceptions from the unguarded writes fault the
		/// returned task, while failures inside the final try block are only logged.
		/// </summary>
		public Task WriteSettingsToMachineAsync()
		{
			return Task.Run(() =>
			{
				// If the device at MasterObject no longer reports the saved serial, every object
				// is scanned for device type 0x08, 0xFFFD or 0xFFFF with the same serial, and the
				// first match becomes MasterObject. If nothing matches, MasterObject is left
				// unchanged and the writes still go to it.
				if (moduleSNumber != GARSAREXHelper.BLConnection.ReadStringAttribute(MasterObject, ArcLink.Attributes.General.GENERAL_SERIAL_NUMBER))
				{
					foreach (int obj in GARSAREXHelper.BLConnection.SearchObjects())
					{
						ushort deviceTypeId = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, ArcLink.Attributes.General.GENERAL_DEV_TYPE);

						if (deviceTypeId != 0x08
							&& deviceTypeId != 0xFFFD
							&& deviceTypeId != 0xFFFF)
							continue;

						// Make sure it supports this attribute before continuing
						if (deviceTypeId == 0xFFFF)
						{
							// A 0xFFFF object must also name its IP attribute "IP Address". A
							// failed name lookup is logged and leaves the name empty, so that
							// object is skipped.
							string attributeName = string.Empty;
							try
							{
								attributeName = GARSAREXHelper.BLConnection.ReadAttributeName(obj, ArcLink.Attributes.Ethernet.ENET_ENET_IP, false);
							}
							catch (Exception ex)
							{
								logger.Error(ex);
							}
							if (attributeName != "IP Address")
								continue;
						}

						if (moduleSNumber != GARSAREXHelper.BLConnection.ReadStringAttribute(obj, ArcLink.Attributes.General.GENERAL_SERIAL_NUMBER))
							continue;

						MasterObject = obj;
						break;
					}
				}

				// DHCP and the static address, mask and gateway are written unconditionally.
				// IpAddress, Subnet and Gateway are never written back.
				GARSAREXHelper.BLConnection.WriteBooleanAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_USE_DHCP, DHCP);

				GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_STATIC_IP, Functions.conv_endian(BitConverter.ToUInt32(StaticIP.GetAddressBytes(), 0)));
				
				// Only the static needs to be set
				GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_STATIC_SUBNET_MASK, Functions.conv_endian(BitConverter.ToUInt32(StaticSubnet.GetAddressBytes(), 0)));
				
				GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_STATIC_GATEWAY, Functions.conv_endian(BitConverter.ToUInt32(StaticGateway.GetAddressBytes(), 0)));
				// Domain name and hostname go through the text action helpers, which skip empty
				// values.
				WriteDomainName(MasterObject, DomainName);
				WriteHostname(MasterObject, Hostname);

				if (HasEnetSecurity)
				{
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONTROL_PROT_LOW_ADDR, Functions.conv_endian(BitConverter.ToUInt32(ControlLow.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONTROL_PROT_HIGH_ADDR, Functions.conv_endian(BitConverter.ToUInt32(ControlHigh.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_ADMIN_PROT_LOW_ADDR, Functions.conv_endian(BitConverter.ToUInt32(AdminLow.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_ADMIN_PROT_HIGH_ADDR, Functions.conv_endian(BitConverter.ToUInt32(AdminHigh.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONNECT_PROT_LOW_ADDR, Functions.conv_endian(BitConverter.ToUInt32(ConnectLow.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONNECT_PROT_HIGH_ADDR, Functions.conv_endian(BitConverter.ToUInt32(ConnectHigh.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONFIG_PROT_LOW_ADDR, Functions.conv_endian(BitConverter.ToUInt32(ConfigLow.GetAddressBytes(), 0)));
					GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_CONFIG_PROT_HIGH_ADDR, Functions.conv_endian(BitConverter.ToUInt32(ConfigHigh.GetAddressBytes(), 0)));
				}

				// PHY support is queried on the current MasterObject rather than taken from
				// HasPHYPolarity.
				if (ReadEthernet.HasPHYPolarity(MasterObject))
				{
					WriteEthernet.WritePHYPolarity(MasterObject, PHYPolarity);
				}

				// From here on, a failure is logged and swallowed. The XT, firewall and
				// DHCP-timeout writes each have their own inner try, so one failing attribute does
				// not stop the others. A failing comm setting, XT enable or hostname write,
				// however, ends the rest of this block.
				try
				{
					if (CanSetCommSetting)
						GARSAREXHelper.BLConnection.WriteByteAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_COMM_SETTING, comm_setting);

					if (CanSetXTSetting)
					{
						GARSAREXHelper.BLConnection.WriteBooleanAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ARCXT_ENABLE, XT_setting);
						try
						{
							GARSAREXHelper.BLConnection.WriteShortAttribute(MasterObject, 31248, XT_Snd_Port);
						}
						catch { }
						try
						{
							GARSAREXHelper.BLConnection.WriteBooleanAttribute(MasterObject, 31241, XT_enable_BC);
						}
						catch { }
						try
						{
							GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, 31242, Functions.conv_endian(BitConverter.ToUInt32(XT_direct_IP.GetAddressBytes(), 0)));
						}
						catch { }
						try
						{
							GARSAREXHelper.BLConnection.WriteShortAttribute(MasterObject, 31243, XT_direct_HWrd);
						}
						catch { }
						try
						{
							GARSAREXHelper.BLConnection.WriteLongAttribute(MasterObject, 31244, XT_direct_LLng);
						}
						catch { }
					}

					if (HasFirewall)
					{
						try
						{
							GARSAREXHelper.BLConnection.WriteByteAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_PASSWORD_AUTHENTICATION, firewallSetting);
						}
						catch { }
					}
					if(HasDHCPTimeoutEnable)
					{
						try
						{
							GARSAREXHelper.BLConnection.WriteBooleanAttribute(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_DHCP_TO_ENABLE, DHCP_TO_Enable);
						}
						catch { }
					  
					}
					// The DHCP hostname values are written whenever the send-name attribute exists
					// on the device, regardless of SupportsDHCPHostname.
					if (GARSAREXHelper.BLConnection.AttributeExists(MasterObject, ArcLink.Attributes.Ethernet.ENET_ENET_DHCP_SEND_NAME))
					{
						WriteEthernet.SetDHCPSendHostname(MasterObject, this.DHCPSendHostname);
						WriteEthernet.WriteDHCPHostname(MasterObject, this.DHCPHostname);
						WriteEthernet.WriteFQDNHostname(MasterObject, this.FQDNHostname);
					}
				}
				catch (Exception ex) 
				{
					logger.Error(ex);
				}
			});
		}

		/// <summary>
		/// Sends text through the write-device-text action as a 62-byte buffer: the ASCII text from
		/// offset 0, zero padding, and attrIndex at byte 60. Null or empty text is skipped, which
		/// leaves the device value unchanged.
		/// </summary>
		private void WriteDomainName(int obj, string domainName)
		{
			byte attrIndex = 18;


			if (string.IsNullOrEmpty(domainName))
				return;

			try
			{
				byte[] data = new byte[62];
				// Text longer than 60 characters overwrites the index byte. Beyond 62 characters
				// Array.Copy throws ArgumentException, which the ArcLinkError catch does not
				// handle, so the exception faults the write task.
				Array.Copy(System.Text.Encoding.ASCII.GetBytes(domainName), 0, data, 0, domainName.Length);
				data[60] = attrIndex;
				// A non-positive object id skips the action without any error.
				if (obj > 0)
				{
					GARSAREXHelper.BLConnection.Action(obj, ArcLink.Actions.Ethernet.ENET_ACTION_WRITE_DEVICE_TEXT_1, data);
				}
			}
			catch (GARSAREX.ArcLinkError ex)
			{
				logger.Error(ex);
			}
		}

		/// <summary>
		/// Uses the same 62-byte layout and rules as WriteDomainName, but with attrIndex 19 at byte
		/// 60.
		/// </summary>
		private void WriteHostname(int obj, string hostname)
		{
			byte attrIndex = 19;

			if (string.IsNullOrEmpty(hostname))
				return;

			try
			{
				byte[] data = new byte[62];
				Array.Copy(System.Text.Encoding.ASCII.GetBytes(hostname), 0, data, 0, hostname.Length);
				data[60] = attrIndex;
				if (obj > 0)
				{
					GARSAREXHelper.BLConnection.Action(obj, ArcLink.Actions.Ethernet.ENET_ACTION_WRITE_DEVICE_TEXT_1, data);
				}
			}
			catch (GARSAREX.ArcLinkError ex)
			{
				logger.Error(ex);
			}
		}
	}
}
