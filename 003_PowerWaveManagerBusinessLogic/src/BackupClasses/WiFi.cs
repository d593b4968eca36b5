/*
 * Holds a machine's WiFi settings for backup and restore: static addressing, connection options,
 * DHCP hostnames, and the wireless credentials that travel to and from the machine as a 183-byte
 * action buffer. ReadFromMachine fills the properties from attributes and from the configuration
 * query. WriteToStream and ReadFromStream serialise the same properties in one fixed order behind
 * a module-info block. WriteToMachine pushes them back, but only after ReadFromStream has
 * completed, so a restore must load a backup stream first. The array properties are reused across
 * calls, so bytes that a later read does not overwrite keep their earlier content.
 */
using System;
using System.IO;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX.ArcLink;
using GARSAREX;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class WiFi
    {
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        #region MembersAndProperties
        /// <summary>
        /// Written out as StreamFormat by default; ReadFromStream stores whatever value the stream
        /// carries without checking it.
        /// </summary>
        private const uint CurrentSteamFormat = 0;
        /// <summary>
        /// Byte count of the fixed fields after the module block: 4 for StreamFormat, 16 for the
        /// four addresses, 3 booleans, 4 timeout, 1 filler, 2 SSID length, 4 length and type bytes,
        /// 4 EAP method, 2 flag and index bytes, and 166 array bytes, which makes 206.
        /// </summary>
        private const int StreamFormat0000DataLength = 206;
        public uint StreamFormat { get; set; }

        // saving class member static IP params
        private int objId;

        /// <summary>
        /// Addresses are kept as raw 32-bit attribute values and are only sent when WriteToMachine
        /// is called with useStatic.
        /// </summary>
        public uint C1_staticIP { get; set; }
        public uint C1_staticSN { get; set; }
        public uint C1_staticGW { get; set; }
        public uint C1_staticDNS { get; set; }
        public bool C1_wifiStatic_or_DHCP { get; set; }

        // data for Action 50 C1 command
        public bool C1_ConnectMethod { get; set; }

        public bool C1_DisalberSerAuthen { get; set; }
        public uint C1_ConnectTO { get; set; }
        public bool C1_filler_NA { get; set; }

        // parameters for Action 51 (0x33) C1 command
        public ushort SSID_Len { get; set; }

        /// <summary>
        /// Fixed-size buffers: WriteToStream writes their full length and ReadFromStream reads back
        /// exactly 32, 64, 32, 32 and 6 bytes, so arrays of another size would shift every later
        /// field in the stream; the matching length property says how many leading bytes are
        /// meaningful.
        /// </summary>
        public byte[] SSID { get; set; } = new byte[32];
        public byte Key_Len { get; set; }
        public byte[] Key { get; set; } = new byte[64];
        public byte User_Len { get; set; }
        public byte[] User { get; set; } = new byte[32];
        public byte AU_Len { get; set; }
        public byte[] AnonUser { get; set; } = new byte[32];
        /// <summary>
        /// Only carried through the backup stream; nothing here reads it from or writes it to the
        /// machine.
        /// </summary>
        public byte[] MacID { get; set; } = new byte[6];

        public byte Sec_Type { get; set; }
        public uint EAP_Method { get; set; }
        public bool Use_EP { get; set; }
        /// <summary>
        /// Saved and restored with the stream, but ReadFromMachine does not fill it.
        /// </summary>
        public byte CertIndex { get; set; }

        public ModuleInfo CurrentModule { get; set; }

        //beIndex is not stored or used

        public bool DHCPSendHostname;
        public string DHCPHostname;
        public string FQDNHostname;

        #endregion

        /// <summary>
        /// Set only at the end of ReadFromStream, and it gates WriteToMachine, so constructor
        /// defaults or values that came only from ReadFromMachine are never sent to the machine.
        /// </summary>
        private bool readfromStreamOK;

        public WiFi()
        {
            // The WiFi control object is looked up once here; every later attribute read,
            // attribute write and action uses this id.
            objId = ReadHelpers.SearchForObject(ObjectClass.TYPE_WNET_CTL);
            readfromStreamOK = false;

            // we read backup stream when ReadFromStream is called. Just prepare some default values
            StreamFormat = CurrentSteamFormat;
            C1_staticIP = 0;
            C1_staticSN = 0;
            C1_staticGW = 0;
            C1_staticDNS = 0;
            C1_wifiStatic_or_DHCP = true;
            C1_ConnectMethod = true;
            C1_DisalberSerAuthen = true;
            C1_ConnectTO = 30;
            C1_filler_NA = false;
            SSID_Len = 0;
            Key_Len = 0;
            User_Len = 0;
            AU_Len = 0;
            Sec_Type = 0;
            EAP_Method = 0;
            Use_EP = false;
            CertIndex = 0;  
        }

        /// <summary>
        /// Restores the loaded settings in up to three groups chosen by the flags. An exception in
        /// the static group or in the boolean and timeout writes reaches the outer handler, which
        /// logs it and skips every group after it. Hostname and credential failures are caught
        /// locally instead.
        /// </summary>
        public void WriteToMachine(bool useStatic, bool useConfig, bool useConnection)
        {
            // Zero-filled on allocation, so any field that is not explicitly set goes out as
            // zeros.
            byte[] data = new byte[183];

            if (!readfromStreamOK)
                return;

            try
            {
                //read all stream data, Keep in mind that class was designed to be a long life class
                if (useStatic)
                {
                    //set static IP, gateway, netmask, DNS
                    WriteWiFi.SetWiFiStaticIP(objId, this.C1_staticIP);

                    //set static Gateway           
                    WriteWiFi.SetWifiStaticGateway(objId, this.C1_staticGW);

                    //set static Mask
                    WriteWiFi.SetWiFiStaticSubnet(objId, this.C1_staticSN);

                    //set static DNS           
                    WriteWiFi.SetWiFiStaticDNS(objId, this.C1_staticDNS);
                }

                if (useConfig)
                {

                    //write WiFi Config Action50
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objId, Attributes.Wifi.connect, this.C1_ConnectMethod);

                    //write disable authentication
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objId, Attributes.Wifi.DisSerA, this.C1_DisalberSerAuthen);

                    //write Connection DHCP/Static
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objId, Attributes.Wifi.DHCP, this.C1_wifiStatic_or_DHCP);

                    //Write Connection Time Out
                    uint Value = this.C1_ConnectTO;
                    // The timeout is written as a 32-bit attribute; the constructor default is 30.
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteLongAttribute(objId, Attributes.Wifi.TimeOut, Value);

                    // The hostname writes have their own try, so a failure there only logs a
                    // warning and the connection group still runs.
                    try
                    {
                        PowerWaveManager.BusinessLogic.GARSAREXHelpers.WriteWiFi.SetDHCPSendHostname(objId, DHCPSendHostname);
                        WriteWiFi.WriteDHCPHostname(objId, DHCPHostname);
                        WriteWiFi.WriteFQDNHostname(objId, FQDNHostname);
                    }
                    catch (Exception err)
                    {
                        this.logger.Warn(new ApplicationException("Error writing WiFi DHCP Hostname attributes.", err));
                    }
                }


                // When SSID_Len is zero the whole credentials upload is skipped and nothing is
                // sent.
                if (useConnection && SSID_Len > 0)
                {
                    //write stream Action 512 (0x200)
                    //data needs to be SSID(32)+Key(64)+User(32)+AnonUser(32)+Pad(6)+SSIDLen(2)+KeyLen(1)+UserLen(1)+AULen(1)+ExLen(1)+
                    //          Sec_Type(1)+Rfu(3)+EAPMeth(1)+Rfu(3)+Auth(1)+Rfu(3)+UsePEAP(1)+Rfu(1)+CertIndex(1)
                    //          The total is 32+64+32+32+6+2+1+1+1+1+1+3+1+3+1+3+1+1+1 = 183

                    try
                    {
                        if (SSID_Len > 0)
                        {
                            // SSID_Len must not exceed 32, the SSID array's size; a larger value
                            // makes Array.Copy throw, the inner catch logs it and no action is
                            // sent. The length passes through conv_endian into bytes 166 and 167,
                            // and ReadFromMachine reads 166 as the high byte.
                            Array.Copy(SSID, 0, data, 0, SSID_Len);//Source->Destination	>[166]-SSID_Length [167]
                            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(SSID_Len)), 0, data, 166, 2);
                        }
                        else
                        {
                            data[166] = 0;
                            data[167] = 0;
                        }

                        if (Key_Len > 0)
                        {
                            // The key starts at offset 32 and may be up to 64 bytes; its length
                            // byte is at 168.
                            Array.Copy(Key, 0, data, 32, Key_Len);
                            data[168] = Key_Len;//[168]-Key_Length
                        }
                        else
                        {
                            data[168] = 0;
                        }

                        if (User_Len > 0)
                        {
                            // The user field occupies 96..127 and the anonymous user 128..159,
                            // each at most 32 bytes, with length bytes at 169 and 170.
                            Array.Copy(User, 0, data, 96, User_Len);
                            data[169] = User_Len;//[169]-User_Length
                        }
                        else
                        {
                            data[169] = 0;
                        }

                        if (AU_Len > 0)
                        {
                            Array.Copy(AnonUser, 0, data, 128, AU_Len);
                            data[170] = AU_Len;//[170]-AU_Length
                        }
                        else
                        {
                            data[170] = 0;
                        }

                        // Bytes 160..165 are padding between the anonymous user field and the SSID
                        // length.
                        for (int i = 160; i < 166; i++)
                            data[i] = 0; //not used bytes between KeyLength and SSID_Length
                                         
                        data[171] = Sec_Type;//[171]-Security Type

                        //[172],[173],[174]-not used
                        data[172] = 0;
                        data[173] = 0;
                        data[174] = 0;

                        // Only the low byte of EAP_Method fits, e.g. 0x105 is sent as 0x05.
                        data[175] = (byte)EAP_Method;//[175]-EAPMethod

                        //[176],[177],[178],[179]-Auth, not used
                        data[176] = 0;
                        data[177] = 0;
                        data[178] = 0;
                        data[179] = 0;

                        // ReadFromMachine treats any nonzero byte at 180 as true, so 1 and 0
                        // round-trip.
                        data[180] = (byte)(this.Use_EP == true ? 1 : 0);//[180]-Use_EP flag

                        data[181] = 0;//[181]-_, not used

                        data[182] = 1;//[182]-CertIndex

                        // Sends the assembled buffer as the configuration upload action on the
                        // WiFi object.
                        GARSAREXHelper.BLConnection.Action(objId, (int)Actions.Wifi.ConfigUpload, data);
                    }
                    catch (Exception err)
                    {
                        logger.Error(new ApplicationException("Error writing WiFi connection settings.", err));
                    }

                }//Connection
            }
            catch (Exception err)
            { logger.Error(err); }
        }

        /// <summary>
        /// Refreshes the properties from the machine. Each read has its own try, so a failed read
        /// logs a warning, leaves that field's previous value and moves on. It does not set
        /// readfromStreamOK.
        /// </summary>
        public void ReadFromMachine()
        {
            // Replaces any module info loaded from a stream, so a later WriteToStream saves what
            // the machine reports.
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromMachine(objId);


            //read all stream data, Keep in mind that class was designed to be a long life class

            //StaticIP, GW, SN, DNS will be useful just when value is set to use it

            try
            {
                //read Static IP
                this.C1_staticIP = GARSAREXHelper.BLConnection.ReadLongAttribute(objId, Attributes.Wifi.StaticIP);

            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0203", err)); }

            try
            {
                //read Static Gateway
                this.C1_staticGW = GARSAREXHelper.BLConnection.ReadLongAttribute(objId, Attributes.Wifi.StaticGW);

            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0204", err)); }


            try
            {
                //read Static Subnet
                this.C1_staticSN = GARSAREXHelper.BLConnection.ReadLongAttribute(objId, Attributes.Wifi.StaticSN);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0205", err)); }

            try
            {

                //read Static DNS
                this.C1_staticDNS = GARSAREXHelper.BLConnection.ReadLongAttribute(objId, Attributes.Wifi.StaticDNS);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0206", err)); }

            try
            {
                //read Dhcp
                this.C1_wifiStatic_or_DHCP = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, Attributes.Wifi.DHCP);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0202", err)); }

            try
            {
                //read connect method
                this.C1_ConnectMethod = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, Attributes.Wifi.connect);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0200", err)); }

            try
            {
                //read disable Authentication
                this.C1_DisalberSerAuthen = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objId, Attributes.Wifi.DisSerA);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0201", err)); }

            try
            {
                //read Connection Time Out
                this.C1_ConnectTO = GARSAREXHelper.BLConnection.ReadLongAttribute(objId, Attributes.Wifi.TimeOut);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading Wifi 0x0207e", err)); }

            try
            {
                //Read DHCP Hostnames
                this.DHCPHostname = this.FQDNHostname = string.Empty;
                // The hostnames were cleared just before, so if one of these reads fails the
                // remaining hostnames end up empty rather than keeping earlier values.
                this.DHCPSendHostname = ReadWiFi.GetDHCPSendHostname(objId);
                this.DHCPHostname = ReadWiFi.GetDHCPHostname(objId);
                this.FQDNHostname = ReadWiFi.GetFQDNHostname(objId);
            }
            catch (Exception err)
            { this.logger.Warn(new ApplicationException("Error reading WiFi DHCP Hostname attributes", err)); }

            //Read Wifi Action 513 (0x201)
            try
            {
                //check attribute 0x7808 first and only wipe/read fields if we don't have any object in connection:
                short attrResult = (short)GARSAREXHelper.BLConnection.ReadShortAttribute(objId, Attributes.Wifi.SecAccessInfoFlag);

                // Returning here leaves SSID, Key and the other credential fields exactly as they
                // were, for example from an earlier stream load.
                if ((attrResult & 0x0001) == 0)
                    return; //status is 0 so we don't have any object in connection:


                //Action 513 (0x201) is returned in 183 bytes response
                byte[] data = GARSAREXHelper.BLConnection.Action(objId, (int)Actions.Wifi.ConfigQuery);

                // An empty reply likewise leaves the credential fields untouched.
                if (data.Length == 0)
                    return;

                // Byte 166 is the high byte, e.g. 0x00 then 0x0C gives 12.
                SSID_Len = (ushort)((data[167]) + (data[166] << 8));

                // this was getting read first to prevent a string length bug
                if (SSID_Len > 0)
                {
                    // Copies at most SSID_Len bytes and stops early at the first zero byte.
                    // SSID_Len still keeps the reported count, and the rest of the array is not
                    // cleared. An SSID_Len above 32 with no zero byte runs past the array, and the
                    // outer catch logs it.
                    for (int i = 0, j = 0; i < SSID_Len && data[j] != 0; j++, i++)
                        SSID[i] = data[j];
                }

                Key_Len = data[168];

                if (Key_Len > 0)
                {
                    // The same bounded copy, stopping at a zero byte, is used for the key, which
                    // starts at offset 32.
                    for (int i = 0, j = 32; i < Key_Len && data[j] != 0; j++, i++)
                        Key[i] = data[j];
                }
                Sec_Type = (byte)data[171];
                byte par1 = (byte)(data[180]); //read uses PEAP
                Use_EP = (par1 == 0) ? false : true;

                // Without the PEAP flag the user, anonymous user and EAP method are not read and
                // keep their previous values.
                if (!this.Use_EP)
                    return;

                AU_Len = data[170];
                if (AU_Len > 0)
                {
                    for (int i = 0, j = 128; i < AU_Len && data[j] != 0; j++, i++)
                        AnonUser[i] = data[j];
                }
                User_Len = data[169];
                if (User_Len > 0)
                {
                    for (int i = 0, j = 96; i < User_Len && data[j] != 0; j++, i++)
                        User[i] = data[j];
                }
                // Only the single byte at 175 is read, so the value ranges from 0 to 255.
                EAP_Method = (ushort)data[175];

            }catch(Exception err)
            { logger.Warn(new ApplicationException("Error Wifi Action 513 in ReadFromMachine", err)); }

        }
        
        /// <summary>
        /// Writes CurrentModule and then each field in the order ReadFromStream reads them back, so
        /// any change on one side needs the same change on the other. CurrentModule must first have
        /// been set by ReadFromMachine or ReadFromStream. BinaryWriter writes the numbers
        /// little-endian.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            CurrentModule.WriteToStream(binaryWriter);
            binaryWriter.Write(StreamFormat);
            binaryWriter.Write(C1_staticIP);
            binaryWriter.Write(C1_staticSN);
            binaryWriter.Write(C1_staticGW);
            binaryWriter.Write(C1_staticDNS);
            binaryWriter.Write(C1_wifiStatic_or_DHCP);
            binaryWriter.Write(C1_ConnectMethod);
            binaryWriter.Write(C1_DisalberSerAuthen);
            binaryWriter.Write(C1_ConnectTO);
            binaryWriter.Write(C1_filler_NA);
            binaryWriter.Write(SSID_Len);
            binaryWriter.Write(Key_Len);
            binaryWriter.Write(User_Len);
            binaryWriter.Write(AU_Len);
            binaryWriter.Write(Sec_Type);
            binaryWriter.Write(EAP_Method);
            binaryWriter.Write(Use_EP);
            binaryWriter.Write(CertIndex);
            binaryWriter.Write(SSID);
            binaryWriter.Write(Key);
            binaryWriter.Write(User);
            binaryWriter.Write(AnonUser);
            binaryWriter.Write(MacID);

            // The hostname fields follow the 206 fixed bytes as a boolean and two length-prefixed
            // strings. A null hostname becomes an empty string, because BinaryWriter.Write rejects
            // a null string.
            binaryWriter.Write(DHCPSendHostname);
            binaryWriter.Write(DHCPHostname ?? string.Empty);
            binaryWriter.Write(FQDNHostname ?? string.Empty);
        }

        /// <summary>
        /// Loads a segment written by WriteToStream and marks the instance ready for
        /// WriteToMachine, using segmentLength to decide whether the hostname fields are present.
        /// If a read runs past the end of the stream, the exception propagates and readfromStreamOK
        /// keeps its earlier value.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            int length = 0;
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromStream(binaryReader);

            // 516 is the byte count this code assigns to the module info block; it is used only
            // for the hostname check below.
            length = length + 516;

            StreamFormat = binaryReader.ReadUInt32();
            C1_staticIP = binaryReader.ReadUInt32();
            C1_staticSN = binaryReader.ReadUInt32();
            C1_staticGW = binaryReader.ReadUInt32();
            C1_staticDNS = binaryReader.ReadUInt32();
            C1_wifiStatic_or_DHCP = binaryReader.ReadBoolean();
            C1_ConnectMethod = binaryReader.ReadBoolean();
            C1_DisalberSerAuthen = binaryReader.ReadBoolean();
            C1_ConnectTO = binaryReader.ReadUInt32();
            C1_filler_NA = binaryReader.ReadBoolean();
            SSID_Len = binaryReader.ReadUInt16();
            Key_Len = binaryReader.ReadByte();
            User_Len = binaryReader.ReadByte();
            AU_Len = binaryReader.ReadByte();
            Sec_Type = binaryReader.ReadByte();
            EAP_Method = binaryReader.ReadUInt32();
            Use_EP = binaryReader.ReadBoolean();
            CertIndex = binaryReader.ReadByte();
            // ReadBytes replaces the arrays with new ones and returns fewer bytes if the stream
            // ends early, which would leave a shorter array.
            SSID = binaryReader.ReadBytes(32);
            Key = binaryReader.ReadBytes(64);
            User = binaryReader.ReadBytes(32);
            AnonUser = binaryReader.ReadBytes(32);
            MacID = binaryReader.ReadBytes(6);

            // The hostname fields are read only when the segment is longer than 516 + 206 = 722
            // bytes. A 722-byte segment skips them and keeps the hostname values the instance
            // already had. A 725-byte segment, holding a boolean and two empty strings, reads
            // them.
            if (length + StreamFormat0000DataLength < segmentLength)
            {
                DHCPSendHostname = binaryReader.ReadBoolean();
                DHCPHostname = binaryReader.ReadString();
                FQDNHostname = binaryReader.ReadString();
            }

            this.readfromStreamOK = true;
        }

    }

}
