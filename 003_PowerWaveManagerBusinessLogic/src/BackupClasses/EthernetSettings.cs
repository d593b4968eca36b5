/*
 * Holds one Ethernet module's network settings and moves them between a live machine connection
 * and a binary backup record. ReadFromMachine and WriteToMachine go through
 * GARSAREXHelper.BLConnection one attribute at a time. Each attribute sits in its own try block,
 * so a failed attribute is logged and the rest still proceed. ReadFromStream and WriteToStream
 * handle the backup form: a ModuleInfo header, then fixed-width fields, then optional trailing
 * fields whose presence the reader decides from the segment length. The private hasCommSetup flag
 * links the two paths, since only a stream read can set it and only then does WriteToMachine send
 * the comm settings.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class EthernetSettings
    {
        Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set only by ReadFromStream when the record is long enough to hold the comm setting byte.
        /// ReadFromMachine never touches it, so an instance filled only from a machine never writes
        /// EthernetCommSettings or PHYPolarity back.
        /// </summary>
        bool hasCommSetup = false;

        public EthernetSettings()
        {
            // Created up front so ReadFromMachine and ReadFromStream can fill the header in place
            // without a null check.
            moduleInfo = new ModuleInfo();
        }
        public ModuleInfo moduleInfo;

        public byte dhcp;
        public uint currentIP;
        public uint currentSubnetMask;
        public uint currentGateway;
        /// <summary>
        /// WriteToMachine sends only the static address triple back. Within this class the current
        /// IP, subnet and gateway only reach the stream.
        /// </summary>
        public uint staticIP;
        public uint staticSubnetMask;
        public uint staticGateway;

        /// <summary>
        /// The eight mask fields travel as one group, under the writeSecurity flag, and take 32
        /// bytes of the stream right after the six addresses.
        /// </summary>
        public uint maskHostLow;
        public uint maskHostHigh;
        public uint maskControlLow;
        public uint maskControlHigh;
        public uint maskConfigLow;
        public uint maskConfigHigh;
        public uint maskAdminLow;
        public uint maskAdminHigh;
        public String MACAddress;
        public String DomainName;
        public bool DHCPSendHostname;
        public String DHCPHostname;
        public String FQDNHostname;
        public byte commSetting;

        /// <summary>
        /// Records whether the DHCPTimeoutEnable attribute could be read, or what the stream record
        /// stored for it. WriteToMachine skips that attribute when this is false.
        /// </summary>
        public bool has_DHCP_TO_Enable = false;
        public bool DHCP_TO_Enable = false;
        public byte PHYPolarity;

        /// <summary>
        /// Fills the fields from machine object obj. The ModuleInfo read comes first and is not
        /// guarded, so its exception reaches the caller before any Ethernet attribute is read.
        /// Every later read is isolated: a failed one logs a warning and leaves its field at the
        /// previous value.
        /// </summary>
        public void ReadFromMachine(int obj)
        {
            moduleInfo.ReadFromMachine(obj);

            try
            {
                this.dhcp = GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Attributes.Ethernet.DHCP);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.DHCP", ex));
            }

            try
            {
                this.currentIP = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.IPAddress);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.IPAddress", ex));
            }

            try
            {
                this.currentSubnetMask = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.SubnetMask);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.SubnetMask", ex));
            }

            try
            {
                this.currentGateway = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.DefaultGateway);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.DefaultGateway", ex));
            }

            try
            {
                this.staticIP = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.StaticIP);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.StaticIP", ex));
            }

            try
            {
                this.staticSubnetMask = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.StaticSubnet);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.StaticSubnet", ex));
            }

            try
            {
                this.staticGateway = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.StaticGateway);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.StaticGateway", ex));
            }

            try
            {
                this.maskHostLow = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskHostLow);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskHostLow", ex));
            }

            try
            {
                this.maskHostHigh = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskHostHigh);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskHostHigh", ex));
            }

            try
            {
                this.maskControlLow = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskControlLow);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskControlLow", ex));
            }

            try
            {
                this.maskControlHigh = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskControlHigh);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskControlHigh", ex));
            }

            try
            {
                this.maskConfigLow = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskConfigLow);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskConfigLow", ex));
            }

            try
            {
                this.maskConfigHigh = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskConfigHigh);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskConfigHigh", ex));
            }

            try
            {
                this.maskAdminLow = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskAdminLow);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskAdminLow", ex));
            }

            try
            {
                this.maskAdminHigh = GARSAREXHelper.BLConnection.ReadLongAttribute(obj, Attributes.Ethernet.MaskAdminHigh);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MaskAdminHigh", ex));
            }

            try
            {
                this.MACAddress = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Ethernet.MACAddress);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.MACAddress", ex));
            }

            try
            {
                // PHYPolarity comes through the ReadEthernet helper rather than a direct attribute
                // read. On failure the old value stays.
                this.PHYPolarity = ReadEthernet.GetPHYPolarity(obj);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.PHYPolarity", ex));
            }

            // A failed comm-setting read is swallowed without a log entry, and hasCommSetup is not
            // changed on either outcome.
            try
            {
                this.commSetting = GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Attributes.Ethernet.EthernetCommSettings);
            }
            catch
            {

            }

            // Success marks the attribute as supported. Any failure treats it as absent and clears
            // the value, which later stops WriteToMachine from writing it.
            try
            {
                this.DHCP_TO_Enable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(obj, Attributes.Ethernet.DHCPTimeoutEnable);
                has_DHCP_TO_Enable = true;
            }
            catch
            {
                has_DHCP_TO_Enable = false;
                DHCP_TO_Enable = false;
            }

            try
            {
                this.DomainName = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.Ethernet.DomainName);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Ethernet.DomainName", ex));
                // Unlike the earlier fields, a failure here resets DomainName to empty instead of
                // keeping the previous value.
                DomainName = String.Empty;
            }

            try
            {
                // Both names are cleared first, so if a helper call throws, the names not yet read
                // end up empty rather than holding earlier values. DHCPSendHostname is not reset
                // and keeps its previous value if its own read fails.
                DHCPHostname = FQDNHostname = String.Empty;
                this.DHCPSendHostname = ReadEthernet.GetDHCPSendHostname(obj);
                this.DHCPHostname = ReadEthernet.GetDHCPHostname(obj);
                this.FQDNHostname = ReadEthernet.GetFQDNHostname(obj);

            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Ethernet DHCP Hostname attributes", ex));
            }
        }

        /// <summary>
        /// Pushes selected groups back to machine object obj. writeIP sends the DHCP mode, static
        /// addressing, timeout flag, domain and hostnames. communicationSetup sends the comm
        /// setting and PHY polarity, but only when hasCommSetup is also true. writeSecurity sends
        /// the eight masks. Each write is isolated, so failures are logged and skipped, and the
        /// two-second sleep at the end runs even when every flag is false.
        /// </summary>
        public void WriteToMachine(int obj, bool writeIP, bool writeSecurity, bool communicationSetup)
        {
            if (writeIP)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.DHCP, this.dhcp);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.DHCP", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.StaticIP, this.staticIP);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.StaticIP", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.StaticSubnet, this.staticSubnetMask);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.StaticSubnet", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.StaticGateway, this.staticGateway);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.StaticGateway", ex));
                }

                // DHCPTimeoutEnable is written only when an earlier read or stream load marked it
                // present. A failed write here is ignored without logging.
                if (has_DHCP_TO_Enable)
                {
                    try
                    {
                        GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.DHCPTimeoutEnable, this.DHCP_TO_Enable);
                    }
                    catch
                    {
                    }
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteStringAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.DomainName, DomainName);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.DomainName", ex));
                }

                try
                {
                    // The three hostname writes share one try block, so if one throws, the ones
                    // after it are not attempted.
                    WriteEthernet.SetDHCPSendHostname(obj, DHCPSendHostname);
                    WriteEthernet.WriteDHCPHostname(obj, DHCPHostname);
                    WriteEthernet.WriteFQDNHostname(obj, FQDNHostname);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Ethernet DHCP Hostname attributes", ex));
                }
            }

            // Both conditions are needed: the caller's request and hasCommSetup, which only
            // ReadFromStream can set.
            if (communicationSetup && hasCommSetup)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.EthernetCommSettings, this.commSetting);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.EthernetCommSetting", ex));
                }

                try
                {
                    // PHYPolarity is written by numeric attribute id inside the comm-setting
                    // group, so it is skipped whenever that group is.
                    GARSAREXHelper.BLConnection.WriteByteAttribute(obj, 30745, this.PHYPolarity);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.PHYPolarity", ex));
                }

            }

            if (writeSecurity)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskHostLow, this.maskHostLow);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskHostLow", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskHostHigh, this.maskHostHigh);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskHostHigh", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskControlLow, this.maskControlLow);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskControlLow", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskControlHigh, this.maskControlHigh);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskControlHigh", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskConfigLow, this.maskConfigLow);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskConfigLow", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskConfigHigh, this.maskConfigHigh);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskConfigHigh", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskAdminLow, this.maskAdminLow);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskAdminLow", ex));
                }

                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(obj, GARSAREX.ArcLink.Attributes.Ethernet.MaskAdminHigh, this.maskAdminHigh);
                }
                catch (Exception ex)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.Ethernet.MaskAdminHigh", ex));
                }
            }

            //Give the IP interrupt time to occur before moving on....
            Thread.Sleep(2000);
        }

        /// <summary>
        /// Rebuilds the fields from a backup record of segmentLength bytes. The fixed part is 606
        /// bytes: the 516-byte ModuleInfo header, dhcp plus a padding byte (2), six addresses (24),
        /// eight masks (32) and a 32-byte MAC field. Later fields are read only when segmentLength
        /// shows they are present, so shorter records leave those fields at their previous values.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            moduleInfo.ReadFromStream(binaryReader);

            this.dhcp = binaryReader.ReadByte();
            // Skips the padding byte so the reader stays aligned with WriteToStream, which writes
            // a zero here.
            binaryReader.ReadByte();
            // Every 32-bit value passes through Functions.conv_endian, mirroring WriteToStream,
            // which applies the same call before writing each one.
            currentIP = Functions.conv_endian(binaryReader.ReadUInt32());
            currentSubnetMask = Functions.conv_endian(binaryReader.ReadUInt32());
            currentGateway = Functions.conv_endian(binaryReader.ReadUInt32());
            staticIP = Functions.conv_endian(binaryReader.ReadUInt32());
            staticSubnetMask = Functions.conv_endian(binaryReader.ReadUInt32());
            staticGateway = Functions.conv_endian(binaryReader.ReadUInt32());

            maskHostLow = Functions.conv_endian(binaryReader.ReadUInt32());
            maskHostHigh = Functions.conv_endian(binaryReader.ReadUInt32());
            maskControlLow = Functions.conv_endian(binaryReader.ReadUInt32());
            maskControlHigh = Functions.conv_endian(binaryReader.ReadUInt32());
            maskConfigLow = Functions.conv_endian(binaryReader.ReadUInt32());
            maskConfigHigh = Functions.conv_endian(binaryReader.ReadUInt32());
            maskAdminLow = Functions.conv_endian(binaryReader.ReadUInt32());
            maskAdminHigh = Functions.conv_endian(binaryReader.ReadUInt32());

            // The MAC is a fixed 32-byte ASCII field cut at the first NUL. A zero-padded field
            // yields just the address, and a field with no NUL keeps all 32 characters.
            MACAddress = ASCIIEncoding.ASCII.GetString(binaryReader.ReadBytes(32));
            int pos = MACAddress.IndexOf((char)0);
            if (pos >= 0)
                MACAddress = MACAddress.Substring(0, pos);

            // Byte 607 holds the comm setting, and its presence is what enables the
            // communicationSetup group in WriteToMachine.
            if (segmentLength > 606)
            {
                commSetting = binaryReader.ReadByte();
                hasCommSetup = true;
            }

            // The two DHCP timeout booleans follow the comm setting. The stored presence flag
            // replaces whatever an earlier ReadFromMachine set.
            if (segmentLength > 607)
            {
                this.has_DHCP_TO_Enable = binaryReader.ReadBoolean();
                this.DHCP_TO_Enable = binaryReader.ReadBoolean();
            }

            // Records of 609 bytes or fewer end here.
            if (segmentLength <= 609)
                return;

            // DomainName is length-prefixed, as BinaryWriter.Write(string) produces. The checks
            // below count it as one prefix byte plus one byte per character, which matches ASCII
            // names under 128 characters.
            this.DomainName = binaryReader.ReadString();

            // For example, DomainName "lab" fills bytes 610 to 613, so a segmentLength above 613
            // means a PHYPolarity byte follows at 614.
            if (segmentLength > 610 + DomainName.Length)
                this.PHYPolarity = binaryReader.ReadByte();

            // This check is one byte past the PHYPolarity check. Beyond it come the send-hostname
            // flag and the two length-prefixed hostnames.
            if (segmentLength > 611 + DomainName.Length)
            {
                this.DHCPSendHostname = binaryReader.ReadBoolean();
                this.DHCPHostname = binaryReader.ReadString();
                this.FQDNHostname = binaryReader.ReadString();
            }
        }

        /// <summary>
        /// Writes the full layout every time, in exactly the order ReadFromStream reads it,
        /// including every optional field the reader checks for.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            moduleInfo.WriteToStream(binaryWriter);

            binaryWriter.Write(this.dhcp);
            binaryWriter.Write((byte)0);

            binaryWriter.Write(Functions.conv_endian(currentIP));
            binaryWriter.Write(Functions.conv_endian(currentSubnetMask));
            binaryWriter.Write(Functions.conv_endian(currentGateway));
            binaryWriter.Write(Functions.conv_endian(staticIP));
            binaryWriter.Write(Functions.conv_endian(staticSubnetMask));
            binaryWriter.Write(Functions.conv_endian(staticGateway));

            binaryWriter.Write(Functions.conv_endian(maskHostLow));
            binaryWriter.Write(Functions.conv_endian(maskHostHigh));
            binaryWriter.Write(Functions.conv_endian(maskControlLow));
            binaryWriter.Write(Functions.conv_endian(maskControlHigh));
            binaryWriter.Write(Functions.conv_endian(maskConfigLow));
            binaryWriter.Write(Functions.conv_endian(maskConfigHigh));
            binaryWriter.Write(Functions.conv_endian(maskAdminLow));
            binaryWriter.Write(Functions.conv_endian(maskAdminHigh));

            // The MAC goes into a zero-filled 32-byte field. MACAddress must be non-null and at
            // most 32 characters, or GetBytes or Array.Copy throws.
            byte[] b = new byte[32];
            Array.Clear(b, 0, 32);
            Array.Copy(Encoding.ASCII.GetBytes(MACAddress), b, MACAddress.Length);
            binaryWriter.Write(b, 0, 32);

            binaryWriter.Write(commSetting);
            binaryWriter.Write(has_DHCP_TO_Enable);
            binaryWriter.Write(DHCP_TO_Enable);

            // Null strings are written as empty, so the reader's ReadString gets a zero-length
            // string, which is a single zero prefix byte.
            binaryWriter.Write(DomainName ?? String.Empty);

            binaryWriter.Write(PHYPolarity);
            binaryWriter.Write(DHCPSendHostname);
            binaryWriter.Write(DHCPHostname ?? String.Empty);
            binaryWriter.Write(FQDNHostname ?? String.Empty);
        }
    }
}
