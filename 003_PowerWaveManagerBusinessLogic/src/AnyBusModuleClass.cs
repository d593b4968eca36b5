/*
 * Holds a snapshot of one Anybus fieldbus module read over ArcLink, together with values from a
 * linked weld controller. ReadFromMachine fills the identity fields and the status set, and stops
 * quietly on a missing attribute. GetStatusAttribute refreshes the status set and then reads
 * network settings according to the bus type: EtherNet/IP and Profinet share one set of settings,
 * and DeviceNet has its own. Both methods write straight into the public properties, so a failed
 * read leaves earlier values in place. The weld-controller fields are read from
 * WeldControllerObjectId, which the caller assigns.
 */
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace PowerWaveManager.BusinessLogic
{
    public class AnyBusModuleClass
    {
        /// <summary>
        /// These are the bus type codes that ReadAnyBus.GetBusType returns, and GetStatusAttribute
        /// switches on them to choose which network settings to read.
        /// </summary>
        private const ushort BusTypeOutOfService = 5;
        private const ushort BusTypeDeviceNet = 37;
        private const ushort BusTypeEtherNetIP = 132;
        private const ushort BusTypeProfiNet = 150;

        /// <summary>
        /// Object ids default to -1, meaning not assigned. ReadFromMachine sets AnybusObjectId
        /// itself and reads weld-controller values only when WeldControllerObjectId is above -1.
        /// </summary>
        public int Group { get; set; } = -1;
        public int EthernetObjectId { get; set; } = -1;
        public int AnybusObjectId { get; set; } = -1;
        public int WeldControllerObjectId { get; set; } = -1;
        public int WeldSequencerObjectId { get; set; } = -1;
        public int WireDriveObjectId { get; set; } = -1;
        public int PhaseGeneratorObjectId { get; set; } = -1;
        public ushort SiliconSerialNumber { get; set; }
        public string ModuleName { get; set; }

        public string S1_IO_Stats { get; set; }
        public string S2_IO { get; set; }
        public byte WeldState { get; set; }
        public byte ReadyStatus { get; set; }
        public ushort JobNumber { get; set; }
        public byte LimitsNow { get; set; }
        public byte LimitsWeld { get; set; }
        public byte State { get; set; }
        public byte Type { get; set; }
        public bool PluggedIn { get; set; }
        public ushort BusType { get; set; }
        public byte CPULoad { get; set; }
        public ushort Workpoint { get; set; }
        public short Trim { get; set; }
        public short WC1 { get; set; }
        public short WC2 { get; set; }
        public short WC3 { get; set; }
        public short WC4 { get; set; }
        public ushort WeldMode { get; set; }
        public bool OutputCommand { get; set; }
        public bool OutputDisable { get; set; }
        public bool TouchSense { get; set; }
        public bool JMWCorrection { get; set; }
        public bool Online { get; set; }

        /// <summary>
        /// These are filled only when BusType is DeviceNet. After a failed read, DNMACID holds a
        /// marker instead of an address: 0xFF after an ArcLink error and 0xFE after a server
        /// exception.
        /// </summary>
        public byte DNMACID { get; set; }
        public byte DNBaudRate { get; set; }

        /// <summary>
        /// EtherNet/IP modules use these fields as well as Profinet modules, despite the names.
        /// They become "Unknown" or "Offline", with IPAddress.None as the address, when the read
        /// fails.
        /// </summary>
        public string ProfiNetIP { get; set; }
        public string ProfiNetStationName { get; set; }
        public string ProfiNetEthernetMACID { get; set; }

        public ushort TraceNumberofRecords { get; set; }
        public ushort TraceIndex { get; set; }
        public byte TraceLogging { get; set; }
        public byte TraceFilter { get; set; }

        public ushort WD_Set_WFS_HighLimit { get; set; }

        public ushort WD_Set_WFS_LowLimit { get; set; }

        public ushort WD_Set_WFS_Decimal { get; set; }

        #region Methods


        /// <summary>
        /// Performs a full read of the module at ArcLink object obj. The name and silicon serial
        /// are read outside the try, so a failure there propagates to the caller. The class id is
        /// read and its value discarded.
        /// </summary>
        public void ReadFromMachine(int obj)
        {
            AnybusObjectId = obj;

            ModuleName = ReadGeneral.GetModuleModelName(obj);
            SiliconSerialNumber = ReadGeneral.GetSiliconSerialNumber(obj);
            _ = ReadGeneral.GetClassId(obj);

            // An ArcLinkError on any read below ends the whole block silently. Fields already
            // assigned keep their new values, and the remaining fields keep whatever they held
            // before.
            try
            {
                S1_IO_Stats = ReadAnyBus.GetS1IOStats(obj);
                S2_IO = ReadAnyBus.GetS2_IO(obj);
                WeldState = ReadAnyBus.GetWeldState(obj);
                ReadyStatus = ReadAnyBus.GetWeldReadyStatus(obj);
                JobNumber = ReadAnyBus.GetWeldJobNumber(obj);
                LimitsNow = ReadAnyBus.GetWeldLimitStatusNow(obj);
                LimitsWeld = ReadAnyBus.GetWeldLimitStatusforWeld(obj);
                State = ReadAnyBus.GetModuleState(obj);
                Type = ReadAnyBus.GetActivePassiveType(obj);
                PluggedIn = ReadAnyBus.GetModulePluggedIn(obj);
                BusType = ReadAnyBus.GetBusType(obj);


                CPULoad = ReadAnyBus.GetCpuLoad(obj);

                // Weld-controller values are read only once a controller id has been assigned;
                // with the default -1 these fields keep their previous values.
                if (WeldControllerObjectId > -1)
                {
                    Workpoint = ReadWeldController.GetWorkpoint(WeldControllerObjectId);
                    // Each raw value is narrowed to short by a cast. In an unchecked context a
                    // value above 32767 wraps to a negative number, for example 65535 becomes -1.
                    Trim = (short)ReadWeldController.GetTrim(WeldControllerObjectId);
                    WC1 = (short)ReadWeldController.GetWaveControl1(WeldControllerObjectId);
                    WC2 = (short)ReadWeldController.GetWaveControl2(WeldControllerObjectId);
                    WC3 = (short)ReadWeldController.GetWaveControl3(WeldControllerObjectId);
                    WC4 = (short)ReadWeldController.GetWaveControl4(WeldControllerObjectId);
                    WeldMode = ReadWeldController.GetWeldMode(WeldControllerObjectId);
                    OutputCommand = ReadWeldController.GetOutputCommand(WeldControllerObjectId);
                    TouchSense = ReadWeldController.GetTouchSenseCommand(WeldControllerObjectId);
                    OutputDisable = ReadWeldController.GetOutputDisable(WeldControllerObjectId);
                }
                JMWCorrection = ReadAnyBus.GetUsingJobwCorrection(obj);
                Online = ReadAnyBus.GetModuleOnLine(obj);


                // The trace reads use AnybusObjectId, which equals obj since the first line of
                // this method.
                TraceNumberofRecords = ReadAnyBus.GetTraceNumRecs(AnybusObjectId);
                TraceIndex = ReadAnyBus.GetTraceIndex(AnybusObjectId);
                TraceLogging = ReadAnyBus.GetTraceLogging(AnybusObjectId);
                TraceFilter = ReadAnyBus.GetTraceFilter(AnybusObjectId);



            }
            catch (GARSAREX.ArcLinkError)  // The object does not have that attribute
            {
            }

        }

        /// <summary>
        /// Refreshes the status and the bus-specific network settings of the Anybus module at
        /// anybusArcLinkAddress. Unlike ReadFromMachine, it does not store that address and does
        /// not read the module name or serial.
        /// </summary>
        public void GetStatusAttribute(int anybusArcLinkAddress)
        {

            try
            {

                S1_IO_Stats = ReadAnyBus.GetS1IOStats(anybusArcLinkAddress);
                S2_IO = ReadAnyBus.GetS2_IO(anybusArcLinkAddress);
                WeldState = ReadAnyBus.GetWeldState(anybusArcLinkAddress);
                ReadyStatus = ReadAnyBus.GetWeldReadyStatus(anybusArcLinkAddress);
                JobNumber = ReadAnyBus.GetWeldJobNumber(anybusArcLinkAddress);
                LimitsNow = ReadAnyBus.GetWeldLimitStatusNow(anybusArcLinkAddress);
                LimitsWeld = ReadAnyBus.GetWeldLimitStatusforWeld(anybusArcLinkAddress);
                State = ReadAnyBus.GetModuleState(anybusArcLinkAddress);
                Type = ReadAnyBus.GetActivePassiveType(anybusArcLinkAddress);
                PluggedIn = ReadAnyBus.GetModulePluggedIn(anybusArcLinkAddress);
                BusType = ReadAnyBus.GetBusType(anybusArcLinkAddress);

                CPULoad = ReadAnyBus.GetCpuLoad(anybusArcLinkAddress);

                // These reads use whatever WeldControllerObjectId holds, so it must be set to the
                // controller's object id before this call.
                Workpoint = ReadWeldController.GetWorkpoint(WeldControllerObjectId);
                Trim = (short)ReadWeldController.GetTrim(WeldControllerObjectId);
                WC1 = (short)ReadWeldController.GetWaveControl1(WeldControllerObjectId);
                WC2 = (short)ReadWeldController.GetWaveControl2(WeldControllerObjectId);
                WC3 = (short)ReadWeldController.GetWaveControl3(WeldControllerObjectId);
                WC4 = (short)ReadWeldController.GetWaveControl4(WeldControllerObjectId);
                WeldMode = ReadWeldController.GetWeldMode(WeldControllerObjectId);
                OutputCommand = ReadWeldController.GetOutputCommand(WeldControllerObjectId);
                TouchSense = ReadWeldController.GetTouchSenseCommand(WeldControllerObjectId);
                OutputDisable = ReadWeldController.GetOutputDisable(WeldControllerObjectId);

                JMWCorrection = ReadAnyBus.GetUsingJobwCorrection(anybusArcLinkAddress);
                Online = ReadAnyBus.GetModuleOnLine(anybusArcLinkAddress);

                // BusType was read just above, so the branch follows the module's current bus
                // type. Out-of-service and unlisted codes read nothing further.
                switch (BusType)
                {
                    case BusTypeEtherNetIP: // EtherNetIP
                    case BusTypeProfiNet: // Profinet
                        {
                            try
                            {
                                ProfiNetEthernetMACID = ReadAnyBus.GetProfiNetEthernetMACID(anybusArcLinkAddress);
                                ProfiNetStationName = ReadAnyBus.GetProfiNetStationName(anybusArcLinkAddress);

                                // The raw address passes through conv_endian and then
                                // BitConverter.GetBytes before reaching IPAddress. The IPAddress
                                // byte-array constructor takes the first byte as the first octet,
                                // and the result is stored in dotted form.
                                byte[] addressData = BitConverter.GetBytes(GARSAREX.Functions.conv_endian(ReadAnyBus.GetIPAddress(anybusArcLinkAddress)));
                                var ipAddress = new IPAddress(addressData);
                                ProfiNetIP = ipAddress.ToString();


                            }
                            catch (GARSAREX.ArcLinkError)
                            {
                                // An ArcLinkError marks the settings Unknown, while a
                                // ServerException below marks them Offline. IPAddress.None renders
                                // as 255.255.255.255.
                                ProfiNetEthernetMACID = "Unknown";
                                ProfiNetStationName = "Unknown";
                                ProfiNetIP = System.Net.IPAddress.None.ToString();

                            }
                            catch (GARSAREX.ServerException)
                            {
                                ProfiNetEthernetMACID = "Offline";
                                ProfiNetStationName = "Offline";
                                ProfiNetIP = System.Net.IPAddress.None.ToString();
                            }
                        }
                        break;
                    case BusTypeDeviceNet: // DeviceNet
                        {
                            try
                            {

                                // If the MAC id read succeeds but the baud rate read fails, the
                                // catch below still replaces DNMACID with a marker, and DNBaudRate
                                // keeps its old value.
                                DNMACID = ReadAnyBus.GetEEDeviceNetMACID(anybusArcLinkAddress);

                                DNBaudRate = ReadAnyBus.GetEEDevivceNetBaudRate(anybusArcLinkAddress);

                            }
                            catch (GARSAREX.ArcLinkError)
                            {
                                DNMACID = 0xFF;
                            }
                            catch (GARSAREX.ServerException)
                            {
                                DNMACID = 0xFE;
                            }
                        }
                        break;

                    case BusTypeOutOfService:
                    default:
                        break;

                }
            }
            catch (Exception exc)
            {
                // Any exception from the status and weld-controller reads above, including
                // ArcLinkError, goes back to the caller. Only the bus-specific reads are caught
                // locally.
                throw exc;
            }


        }
        #endregion

    }
}
