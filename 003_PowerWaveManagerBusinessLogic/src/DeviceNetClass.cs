using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UtilityClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;



namespace PowerWaveManager.BusinessLogic
{

    /// <summary>
    /// Public class for managing the DeviceNet attributes and Trace Records.
    /// </summary>
    public class DeviceNetClass
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set up data structure for a DeviceNet trace record.
        /// </summary>
        public class DNTraceRecord
        {
            /// <summary>
            /// Timestamp
            /// </summary>
            public ushort Timestamp { get; set; }
            /// <summary>
            /// Type
            /// </summary>
            public byte Type { get; set; }
            /// <summary>
            /// Arb Id
            /// </summary>
            public uint Arb { get; set; }
            /// <summary>
            /// Data
            /// </summary>
            public Byte[] Data { get; set; }

            /// <summary>
            /// Byte Length
            /// </summary>
            public static int byteLength { get; } = 16;
        }

        //  List of Trace RX records that can be read from GARSAREX
        private List<DNTraceRecord> traceRecords;

        //  Status data for the welding power supply
        private StatusData statusData;

        //  Monitored data for the welding power supply
        private MonitoredData monitoredData;

        //
        // Constructor
        //
        /// <summary>
        /// Constructor that initializes data objects used to talk to the PS.
        /// </summary>
        public DeviceNetClass()
        {
            this.Modules = new List<PowerWaveManagerDeviceNetModule>();
            traceRecords = new List<DNTraceRecord>();
            this.Config = new ConfigData();
        }

        //
        // Define get method properties associated with member variables
        //

        /// <summary>
        /// Config Data
        /// </summary>
        public ConfigData Config { get; set; }

        /// <summary>
        /// Module Count
        /// </summary>
        public int ModuleCount => this.Modules.Count;

        /// <summary>
        /// PowerWave Modules
        /// </summary>
        public List<PowerWaveManagerDeviceNetModule> Modules { get; set; }

        //
        // Public methods
        //

        /// <summary>
        /// Initialize the DeviceNet Class.
        /// </summary>
        public void Initialize()
        {
            // Modules is rebuilt from scratch on every call, so earlier module objects are
            // dropped.
            Modules.Clear();

            int[] searchArray = GARSAREXHelper.BLConnection.SearchObjects();
            int weldController = -1;
            int weldSequencer = -1;

            // Initialize the master device and fanout device back pointers
            for (int i = 0; i < searchArray.Length; i++)
            {
                // Check device type
                ushort deviceType = GARSAREXHelper.BLConnection.ReadShortAttribute(i, Attributes.General.DeviceType);

                switch (deviceType)
                {
                    case (ushort)DeviceType.WeldController:
                    // Virtual device types are handled the same as their physical counterparts.
                    case 0x8001: // virtual weld controller
                        // Only the first controller of each kind found is kept.
                        if (weldController == -1)
                            weldController = i;
                        break;

                    case (ushort)DeviceType.WeldSequenceController:
                    case 0x8000: // virtual weld sequence controller
                        if (weldSequencer == -1)
                            weldSequencer = i;
                        break;

                        case (ushort)DeviceType.DeviceNetModule:
                    case (ushort)DeviceType.DTNet:
                    case 0x8006: // virtual system interface
                        PowerWaveManagerDeviceNetModule dnMod = new PowerWaveManagerDeviceNetModule();
                        // A module that fails to read is logged and left out of the list, and the
                        // scan continues.
                        try
                        {
                            dnMod.ReadFromMachine(i);
                            Modules.Add(dnMod);
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }
                        break;
                }

                // This assignment runs on every pass, so all modules end up with the values found
                // by the final pass.
                foreach (PowerWaveManagerDeviceNetModule module in Modules)
                {
                    module.WeldControllerObject = weldController;
                    module.WeldSequencerObject = weldSequencer;
                }

                // New status and monitored objects are created here and are reused by the
                // Get...DataAsync methods afterwards.
                statusData = new StatusData();
                monitoredData = new MonitoredData();
            }

            // Limits are reset to their defaults after every scan.
            InitializeLimits();
        }

        /// <summary>
        /// Initialize hardcoded attribute limits as reported from GARSAREX except for AnalogOut2.Select.
        /// --- Low limit is one less than acceptable value so lower limit check is skipped.
        /// --- High limit is one greater than acceptable value so upper limit check is skipped.
        /// </summary>
        public void InitializeLimits()
        {
            // Defaults used until the device limits are read, and kept for any group whose limit
            // read fails.
            Config.Limits.MacIDLow = -1;
            Config.Limits.MacIDHigh = 64;
            Config.Limits.ScansBetweenUpdatesLow = -1;
            Config.Limits.ScansBetweenUpdatesHigh = 65536;
            Config.Limits.Hysteresis1Low = -32767;
            Config.Limits.Hysteresis1High = 32767;
            Config.Limits.Hysteresis2Low = -32767;
            Config.Limits.Hysteresis2High = 32767;
            Config.Limits.Hysteresis3Low = -32767;
            Config.Limits.Hysteresis3High = 32767;
            Config.Limits.ColdInchWFSLow = 0;
            Config.Limits.ColdInchWFSHigh = 2001;
            Config.Limits.TASTLow = -1;
            Config.Limits.TASTHigh = 101;
            Config.Limits.MeteringTimeConstantLow = 0;
            Config.Limits.MeteringTimeConstantHigh = 15001;
        }

        /// <summary>
        /// Get list of module names.
        /// </summary>
        /// <returns>List of module names</returns>
        public List<string> GetModuleList()
        {
            List<string> moduleNames = new List<string>();
            string roleText = string.Empty;

            foreach (PowerWaveManagerDeviceNetModule module in Modules)
            {
                if (module.IsAcDc)
                {
                    int dnMasterIndex = 0;

                    //If your at this point you should no longer be checking for active machines since we are not supporting plural machines
                    if (!CommonHelpers.IsMachineACDC1000RedMachine())
                    {
                        // NumSources is used as an offset back to the master device index. For
                        // example, object 7 with an offset of 2 gives master index 5.
                        byte offset = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, Attributes.General.NumSources);

                        //Assuming there are multiple powers sources, the lowest device index is the master
                        dnMasterIndex = module.DeviceNetObject - offset;
                    }
                    // The role text is appended directly to the module name, and it is empty for
                    // modules that are not AC/DC.
                    roleText = CommonHelpers.GetMachinePowerSourceRole(dnMasterIndex, -1);
                }
                else
                {
                    roleText = string.Empty;
                }

                moduleNames.Add(module.ModuleName + roleText);
            }

            return moduleNames;
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">byte value to write</param>
        /// <param name="exData">Error Data</param>
        public void ApplySetting(int obj, object arclinkID, byte value, DevNetSettingExceptionData exData)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteByteAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // The error is rethrown only when HandleAttributeError returns true. Otherwise the
                // failed write is silently ignored.
                if (ErrorUtilities.HandleAttributeError(ref dnError, exData.Description, value, exData.LowLimit, exData.HighLimit, exData.IgnoreFail, exData.IgnoreLimits))
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">byte value to write</param>
        public void ApplySetting(int obj, object arclinkID, byte value, bool ignoreNotFound = true)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteByteAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // An unsupported attribute is ignored only when ignoreNotFound is true. Every
                // other ArcLink error is rethrown.
                if ((!ignoreNotFound) || dnError.error != ErrorCode.ErrorUnsupported)
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">ushort value to write</param>
        public void ApplySetting(int obj, object arclinkID, ushort value, DevNetSettingExceptionData exData)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteShortAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // The error is rethrown only when HandleAttributeError returns true.
                if (ErrorUtilities.HandleAttributeError(ref dnError, exData.Description, value, exData.LowLimit, exData.HighLimit, exData.IgnoreFail, exData.IgnoreLimits))
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">ushort value to write</param>
        public void ApplySetting(int obj, object arclinkID, ushort value, bool ignoreNotFound = true)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteShortAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // Same rule as the byte overload: only ErrorUnsupported can be ignored.
                if ((!ignoreNotFound) || dnError.error != ErrorCode.ErrorUnsupported)
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">true/false</param>
        /// <param name="exData">Error Data</param>
        public void ApplySetting(int obj, object arclinkID, bool value, DevNetSettingExceptionData exData)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // A value of 0 is passed because a boolean has no numeric value to report.
                if (ErrorUtilities.HandleAttributeError(ref dnError, exData.Description, 0, exData.LowLimit, exData.HighLimit, exData.IgnoreFail, exData.IgnoreLimits))
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">true/false</param>
        public void ApplySetting(int obj, object arclinkID, bool value)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // No flag is available here, so an unsupported attribute is always ignored and any
                // other error is rethrown.
                if (dnError.error != ErrorCode.ErrorUnsupported)
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Applies an attribute data value obtained from the passed in value for the specified attributes, synchronously.
        /// After applying the setting, uses the result of the operation to store a Error Message in the database.
        /// </summary>
        /// <param name="obj">DeviceNetObject Index</param>
        /// <param name="arclinkID">Arclink attribute object</param>
        /// <param name="value">string value (text)</param>
        public void ApplySetting(int obj, object arclinkID, string value, DevNetSettingExceptionData exData)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteAttribute(obj, arclinkID, value);
            }
            catch (ArcLinkError dnError)
            {
                // A value of 0 is passed because text has no numeric value to report.
                if (ErrorUtilities.HandleAttributeError(ref dnError, exData.Description, 0, exData.LowLimit, exData.HighLimit, exData.IgnoreFail, exData.IgnoreLimits))
                    throw dnError;
                else
                    return;
            }
        }

        /// <summary>
        /// Get the DeviceNet data from GARSAREX asynchronously.
        /// </summary>
        /// <returns>StatusData class that the DeviceNet data was read into</returns>
        public Task<StatusData> GetStatusDataAsync(int devIndex)
        {
            // The module is looked up before the task starts, so a bad index throws to the caller
            // instead of faulting the task.
            PowerWaveManagerDeviceNetModule dnMod = Modules[devIndex];

            return Task.Run(() =>
            {
                try
                {
                    // These three reads share one try block. A failure leaves the remaining fields
                    // with the values from the previous call, because statusData is reused.
                    statusData.ProductCode = GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.FirmwareRev : Attributes.DeviceNet.ProductCode);
                    statusData.VendorRev   = GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.HardwareRev : Attributes.DeviceNet.VendorRev);
                    statusData.PolledEPR   = GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.DNState : Attributes.DeviceNet.PolledEPR);
                }
                catch (ArcLinkError dnError)
                {
                    //silent error
                }

                // Reads outside the try are not caught, and an ArcLinkError here faults the
                // returned task.
                statusData.ScansPerSecond = GARSAREXHelper.BLConnection.ReadLongAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.ProtocolDefFuncsNVDev : Attributes.DeviceNet.ScansPerSecond);
                statusData.PolledConnState = (DeviceNetConnState)GARSAREXHelper.BLConnection.ReadByteAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.MacID : Attributes.DeviceNet.ConnState);
                statusData.ExplicitConnState = (DeviceNetConnState)GARSAREXHelper.BLConnection.ReadByteAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.MACState : Attributes.DeviceNet.MSCState);
                // System interface modules report no error code here, so 0 is stored instead.
                statusData.ErrorCode = dnMod.IsSystemInterface ? (ushort)0 : GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, Attributes.DeviceNet.ErrorCode);

                // The same StatusData instance, created in Initialize, is returned on every call.
                // Initialize must run first, and callers see later updates to it.
                return statusData;
            });
        }

        /// <summary>
        /// Get monitored data from GARSAREX asynchronously.
        /// </summary>
        /// <param name="devIndex">DeviceNet device index</param>
        /// <returns>A MonitoredData containing the monitored data</returns>
        public Task<MonitoredData> GetMonitoredDataAsync(int devIndex)
        {
            // The module is resolved before Task.Run, so an index error is raised synchronously.
            PowerWaveManagerDeviceNetModule dnMod = Modules[devIndex];

            return Task.Run(() =>
            {
                try
                {
                    monitoredData.PolledIOData = GARSAREXHelper.BLConnection.ReadStringAttribute(dnMod.DeviceNetObject, dnMod.IsSystemInterface ? Attributes.TravelCarriage.PolledIOData : Attributes.DeviceNet.PolledIOData);

                    // An empty string leaves IOData holding its last parsed contents.
                    if (monitoredData.PolledIOData != string.Empty)
                    {
                        if (monitoredData.IOData == null)
                        {
                            monitoredData.IOData = new DNIOData();
                        }

                        monitoredData.IOData.Parse(monitoredData.PolledIOData);
                    }
                }
                catch (ArcLinkError ex)
                {
                }

                ushort fanout;

                try
                {
                    // System interface modules skip the read and produce empty flag text from a
                    // mask of 0.
                    fanout = (dnMod.IsSystemInterface) ? (ushort)0 : GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, Attributes.DeviceNet.ExtraFanout1);
                    monitoredData.AIFanout1 = GetAIFanoutFlagText(fanout);
                }
                catch (ArcLinkError ex)
                {
                    // "----" marks a value that could not be read, which keeps it distinct from an
                    // empty mask.
                    monitoredData.AIFanout1 = "----";
                }

                try
                {
                    fanout = (dnMod.IsSystemInterface) ? (ushort)0 : GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, Attributes.DeviceNet.ExtraFanout2);
                    monitoredData.AIFanout2 = GetAIFanoutFlagText(fanout);
                }
                catch (ArcLinkError ex)
                {
                    monitoredData.AIFanout2 = "----";
                }

                try
                {
                    fanout = (dnMod.IsSystemInterface) ? (ushort)0 : GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, Attributes.DeviceNet.ExtraFanout3);
                    monitoredData.AIFanout3 = GetAIFanoutFlagText(fanout);
                }
                catch (ArcLinkError ex)
                {
                    monitoredData.AIFanout3 = "----";
                }

                try
                {
                    fanout = (dnMod.IsSystemInterface) ? (ushort)0 : GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, Attributes.DeviceNet.StateEnable1);
                    monitoredData.StateEnable1 = GetStateEnableFlagText(fanout);
                }
                catch (ArcLinkError ex)
                {
                    monitoredData.StateEnable1 = "----";
                }

                try
                {
                    fanout = (dnMod.IsSystemInterface) ? (ushort)0 : GARSAREXHelper.BLConnection.ReadShortAttribute(dnMod.DeviceNetObject, Attributes.DeviceNet.StateEnable2);
                    monitoredData.StateEnable2 = GetStateEnableFlagText(fanout);
                }
                catch (ArcLinkError ex)
                {
                    monitoredData.StateEnable2 = "----";
                }

                // monitoredData is a single shared instance created in Initialize and refilled on
                // each call.
                return monitoredData;
            });
        }

        private string GetAIFanoutFlagText(ushort fanout)
        {
            string fanoutText = string.Empty;

            // Bit i of the mask maps to WeldSeqState i. For example, 0x0005 lists states 0 and 2,
            // joined with ", ". A mask of 0 gives an empty string.
            for (int i = 0; i < 16; i++)
            {
                ushort fanoutBit = (ushort)(0x01 << i);

                if ((fanout & fanoutBit) != 0)
                {
                    if (fanoutText != string.Empty)
                    {
                        fanoutText += ", ";
                    }

                    fanoutText += Localizer.GetLocalizedEnumString((WeldSeqState)i);
                }
            }

            return fanoutText;
        }

        private string GetStateEnableFlagText(ushort stateEnable)
        {
            string stateEnableText = string.Empty;

            // Same bit-to-WeldSeqState mapping as the fanout text. For example, 0x8001 lists
            // states 0 and 15.
            for (int i = 0; i < 16; i++)
            {
                ushort stateEnableBits = (ushort)(0x01 << i);

                if ((stateEnable & stateEnableBits) != 0)
                {
                    if (stateEnableText != string.Empty)
                    {
                        stateEnableText += ", ";
                    }

                    stateEnableText += Localizer.GetLocalizedEnumString((WeldSeqState)i);
                }
            }

            return stateEnableText;
        }

        /// <summary>
        /// Retrieve the number of DeviceNet records stored in the Power Supply.
        /// </summary>
        /// <returns>Number of records</returns>
        public uint ReadNumberOfTraceRecords(int devIndex)
        {
            try
            {
                // Any ArcLinkError is reported as 0 records.
                return Convert.ToUInt32(GARSAREXHelper.BLConnection.ReadAttribute(Modules[devIndex].DeviceNetObject, Modules[devIndex].IsSystemInterface ? Attributes.TravelCarriage.TraceBufSize : Attributes.DeviceNet.TraceBufSize));
            }
            catch (ArcLinkError dnError)
            {
                return 0;
            }
        }

        /// <summary>
        /// Start DeviceNet blinking to identify which physical node is connected to this software instance.
        /// </summary>
        /// <param name="dnObj">DeviceNet object index</param>
        public void StartBlinkingIndicator(int dnObj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(dnObj, Attributes.General.Identify, true);
        }

        /// <summary>
        /// Stop DeviceNet blinking to identify which physical node is connected to this software instance.
        /// </summary>
        /// <param name="dnObj">DeviceNet object index</param>
        public void StopBlinkingIndicator(int dnObj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(dnObj, Attributes.General.Identify, false);
        }

        /// <summary>
        /// Set the Device Net Receive Trace Filter.
        /// </summary>
        /// <param name="devIndex">The index in the modules collection that refers to the device that should have its receive Trace Filter set</param>
        /// <param name="filter">The receive Trace Filter to be set</param>
        public void SetTraceRxFilter(int devIndex, int filter)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            // The filter is truncated to a byte, so only its low 8 bits are written.
            GARSAREXHelper.BLConnection.WriteByteAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.DNRttt1 : Attributes.DeviceNet.DNRttt1,
                                                               (byte)filter);

        }

        /// <summary>
        /// Set the Device Net Receive Trace Filter.
        /// </summary>
        /// <param name="devIndex">The index in the modules collection that refers to the device that should have its receive Trace Filter set</param>
        /// <param name="filter">The receive Trace Filter to be set</param>
        /// <param name="careMask">The value of the care mask to be set</param>
        /// <param name="matchMask">The value of the match mask to be set</param>
        public void SetTraceRxFilter(int devIndex, int filter, uint careMask, uint matchMask)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            GARSAREXHelper.BLConnection.WriteByteAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.DNRttt1 : Attributes.DeviceNet.DNRttt1,
                                                               (byte)filter);
            // The care mask and match mask are written after the filter. If an earlier write
            // throws, the later ones are skipped.
            GARSAREXHelper.BLConnection.WriteLongAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.CompareMask : Attributes.DeviceNet.CompareMask,
                                                               careMask);
            GARSAREXHelper.BLConnection.WriteLongAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.MatchData : Attributes.DeviceNet.MatchData,
                                                               matchMask);
        }

        /// <summary>
        /// Set the Device Net Transmit Trace Filter.
        /// </summary>
        /// <param name="devIndex">The index in the modules collection that refers to the device that should have its transmit Trace Filter set</param>
        /// <param name="filter">The transmit Trace Filter to be set</param>
        public void SetTraceTxFilter(int devIndex, int filter)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            GARSAREXHelper.BLConnection.WriteByteAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.DNTttt1 : Attributes.DeviceNet.DNTttt1,
                                                               (byte)filter);
        }

        /// <summary>
        /// Set the Device Net Transmit Trace Filter.
        /// </summary>
        /// <param name="devIndex">The index in the modules collection that refers to the device that should have its transmit Trace Filter set</param>
        /// <param name="filter">The transmit Trace Filter to be set</param>
        /// <param name="careMask">The value of the care mask to be set</param>
        /// <param name="matchMask">The value of the match mask to be set</param>
        public void SetTraceTxFilter(int devIndex, int filter, uint careMask, uint matchMask)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            GARSAREXHelper.BLConnection.WriteByteAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.DNTttt1 : Attributes.DeviceNet.DNTttt1,
                                                               (byte)filter);
            // This uses the Tx-specific care and match mask attributes.
            GARSAREXHelper.BLConnection.WriteLongAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.CompareMaskTx : Attributes.DeviceNet.CompareMaskTx,
                                                               careMask);
            GARSAREXHelper.BLConnection.WriteLongAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.MatchDataTx : Attributes.DeviceNet.MatchDataTx,
                                                               matchMask);
        }

        /// <summary>
        /// Set the Device Net bus monitoring mode.
        /// </summary>
        /// <param name="devIndex">The index in the modules collection that refers to the device that should have its match mask set</param>
        /// <param name="enabled">The Monitor DeviceNet Bus setting</param>
        public void SetMonitorDeviceNetBus(int devIndex, bool enabled)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            // This always uses the DeviceNet attribute, even for system interface modules.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.MonitorDNBus, enabled);
        }

        /// <summary>
        /// Turn ON tracing so that DeviceNet messages TX/RX that meet the TX/RX Filter setting get logged in the Power Supply.
        /// </summary>
        /// <param name="devIndex">The DeviceNet index</param>
        /// <param name="setting">how should tracing start</param>
        public void TraceStart(int devIndex, byte setting)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            GARSAREXHelper.BLConnection.WriteByteAttribute(module.DeviceNetObject, 
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.DNTraceControl : Attributes.DeviceNet.DNTraceControl, 
                                                               setting);
        }

        /// <summary>
        /// Turn OFF tracing so that DeviceNet messages TX/RX are NOT logged in the Power Supply.
        /// </summary>
        /// <param name="devIndex">The DeviceNet index</param>
        public void TraceStop(int devIndex)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            // Tracing is stopped by writing TraceControl.StopTrace to the same control attribute
            // used for starting it.
            GARSAREXHelper.BLConnection.WriteByteAttribute(module.DeviceNetObject,
                                                               module.IsSystemInterface ? Attributes.TravelCarriage.DNTraceControl : Attributes.DeviceNet.DNTraceControl,
                                                               (byte)TraceControl.StopTrace);
        }

        /// <summary>
        /// Check for valid trace records.
        /// </summary>
        /// <param name="devIndex">The DeviceNet index</param>
        /// <returns>True if there are trace records, false if there are no trace records</returns>
        public bool TraceRecordsExist(int devIndex)
        {
            PowerWaveManagerDeviceNetModule module = Modules[devIndex];
            // Returns true whenever the device reports a non-zero record count.
            return Convert.ToUInt32(GARSAREXHelper.BLConnection.ReadAttribute(module.DeviceNetObject,
                                                                          module.IsSystemInterface ? Attributes.TravelCarriage.TraceBufSize : Attributes.DeviceNet.TraceBufSize)) != 0;
        }

        /// <summary>
        /// Read all trace records to get logged info from Power Supply.
        /// With kickoff of trace records read, this method will gather all trace records into the Trace Records card set
        /// </summary>
        /// <param name="devIndex">The DeviceNet index</param>
        public Task ReadTraceRecords(int devIndex)
        {
            return Task.Run(() =>
            {
                PowerWaveManagerDeviceNetModule module = Modules[devIndex];

                uint bufAddr  = GARSAREXHelper.BLConnection.ReadLongAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.TraceBufAddr : Attributes.DeviceNet.TraceBufAddr);
                uint bufCount = Convert.ToUInt32(GARSAREXHelper.BLConnection.ReadAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.TraceBufSize : Attributes.DeviceNet.TraceBufSize));
                uint bufStart = Convert.ToUInt32(GARSAREXHelper.BLConnection.ReadAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.TraceBufStart : Attributes.DeviceNet.TraceBufStart));

                // A start index beyond the record count cannot describe a valid ring position, so
                // nothing is read. The previous records are kept because the list is not cleared
                // first.
                if (bufStart > bufCount)
                {
                    return;
                }

                traceRecords.Clear();

                // Calculate beginning to end part (FIFO)
                uint readBytes = (uint)(DNTraceRecord.byteLength * (bufCount - bufStart));
                if (readBytes > 0)
                {
                    AddTraceRecords(GARSAREXHelper.BLConnection.ReadMemory(module.DeviceNetObject, (uint)(bufAddr + (DNTraceRecord.byteLength * bufStart)), readBytes));
                }

                // Calculate beginning of buffer
                readBytes = (uint)(DNTraceRecord.byteLength * (bufStart));
                // When bufStart is 0, the whole buffer was already read above and this read is
                // skipped.
                if (readBytes > 0)
                {
                    AddTraceRecords(GARSAREXHelper.BLConnection.ReadMemory(module.DeviceNetObject, bufAddr, readBytes));
                }
            });
        }

        /// <summary>
        /// Add a set of trace records from the passed in bytes array to the trace record list.
        /// </summary>
        /// <param name="bytes">CAN ID bytes</param>
        private void AddTraceRecords(byte[] bytes)
        {
            if (bytes == null)
            {
                return;
            }

            // Each record occupies 16 bytes: 2 timestamp, 1 type, 1 data length, 2 reserved, 2
            // arbitration ID, and 8 data bytes. Index advances by the full 8 data bytes even when
            // fewer are copied, so the next record stays aligned.
            for (int Index = 0; Index < bytes.Length; ) // Don't increment with every loop.
            {
                DNTraceRecord record = new DNTraceRecord();

                // The timestamp is byte-swapped, but the arbitration ID below is read in the
                // machine's native order.
                record.Timestamp = Functions.conv_endian(BitConverter.ToUInt16(bytes, Index));
                Index += 2;

                record.Type = bytes[Index++];

                int len = bytes[Index++];
                // Clamped to 8 so Array.Copy never reads past this record's 8-byte data field.
                if (len > 8) len = 8;

                // Skips the 2 reserved bytes at offsets 4 and 5.
                Index += 2; // For reserved byte

                record.Arb = BitConverter.ToUInt16(bytes, Index);
                Index += 2;

                record.Data = new Byte[len];
                Array.Copy(bytes, Index, record.Data, 0, len);
                Index += 8;

                traceRecords.Add(record);
            }
        }

        /// <summary>
        /// Get trace record at the index value.
        /// </summary>
        /// <param name="index">Index value</param>
        /// <returns>DeviceNet trace record</returns>
        public DNTraceRecord GetTraceRecord(int index)
        {
            return traceRecords[index];
        }

        /// <summary>
        /// Write Trace Records to a file.
        /// </summary>
        /// <param name="filename">The name of the file containing the Trace Records.</param>
        /// <param name="columntext">The text representing a row/line for a file</param>
        public void WriteTraceFile(string filename, string columntext)
        {
            // File.Create truncates an existing file. Disposing the FileStream closes it, and the
            // Flush below pushes the writer's buffered text out before that happens.
            using (FileStream fs = File.Create(filename))
            {
                StreamWriter file = new StreamWriter(fs);

                // Print column headers
                string outputstring = columntext ?? string.Empty;
                file.WriteLine(outputstring);

                // Print the records
                for (int recordIndex = 0; recordIndex < GetTraceRecordCount(); recordIndex++)
                {
                    DNTraceRecord record = GetTraceRecord(recordIndex);

                    String transStr = String.Empty;
                    String macStr = String.Empty;
                    // Each record gets fresh empty strings, so no text carries over between rows.
                    GetTraceItemTranslation(record, ref macStr, ref transStr);

                    // Each row is tab-separated in the trace list's column order: timestamp, type,
                    // MAC ID (transStr), arbitration ID as 3 hex digits, data bytes as space-separated
                    // hex pairs, then the translation (macStr), as the call above fills the two.
                    outputstring = record.Timestamp.ToString() + "\t";
                    outputstring += record.Type.ToString() + "\t";

                    String data = String.Empty;
                    for (int i = 0; i < record.Data.Length; i++)
                    {
                        if (i > 0)
                        {
                            data += " ";
                        }

                        data += record.Data[i].ToString("X2");
                    }
                    outputstring += transStr + "\t";
                    outputstring += record.Arb.ToString("X3") + "\t";
                    outputstring += data + "\t";
                    outputstring += macStr;

                    file.WriteLine(outputstring);
                }

                // Without this flush, text buffered in the StreamWriter would be lost when only
                // the underlying stream is disposed.
                file.Flush();
            }
        }

        /// <summary>
        /// Get number of trace records.
        /// </summary>
        /// <returns>Number of trace records</returns>
        public int GetTraceRecordCount()
        {
            return traceRecords.Count;
        }

        /// <summary>
        /// Read the key settings from the PS with one asynchronous call.
        /// This initializes the ConfigData class.
        /// </summary>
        /// <returns>Task</returns>
        public Task ReadConfigData(PowerWaveManagerDeviceNetModule module)
        {
            // Module fields are copied before the task starts so the background read uses these
            // values.
            int dn = module.DeviceNetObject;
            bool isSystemInterface = module.IsSystemInterface;
            bool isAcDc = module.IsAcDc;

            return Task.Run(() =>
            {
                Config.MacID = GARSAREXHelper.BLConnection.ReadByteAttribute(dn, isSystemInterface ? Attributes.TravelCarriage.MacID : Attributes.DeviceNet.MacID);
                Config.BaudIndex = GARSAREXHelper.BLConnection.ReadByteAttribute(dn, isSystemInterface ? Attributes.TravelCarriage.BaudRate : Attributes.DeviceNet.BaudRate);
                Config.ScansBetweenUpdates = GARSAREXHelper.BLConnection.ReadShortAttribute(dn, isSystemInterface ? Attributes.TravelCarriage.ScansSendHnd : Attributes.DeviceNet.ScansSendHnd);

                try
                {
                    // Device limits are widened by 1 to match the exclusive checks. A reported
                    // 0..63 is stored as -1 and 64. If a read fails partway, limits already read
                    // keep their new values and later ones keep their defaults.
                    Config.Limits.MacIDLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(dn, isSystemInterface ? Attributes.TravelCarriage.MacID : Attributes.DeviceNet.MacID)) - 1;
                    Config.Limits.MacIDHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(dn, isSystemInterface ? Attributes.TravelCarriage.MacID : Attributes.DeviceNet.MacID)) + 1;
                    Config.Limits.ScansBetweenUpdatesLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(dn, isSystemInterface ? Attributes.TravelCarriage.ScansSendHnd : Attributes.DeviceNet.ScansSendHnd)) - 1;
                    Config.Limits.ScansBetweenUpdatesHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(dn, isSystemInterface ? Attributes.TravelCarriage.ScansSendHnd : Attributes.DeviceNet.ScansSendHnd)) + 1;
                }
                catch (ArcLinkError dnError)
                {
                    //errors are ignored so the config read continues
                }

                try
                {
                    // Short-circuit evaluation means non-AC/DC modules get false without a read.
                    // Null means the read failed.
                    Config.AOSupported = isAcDc && GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.AOSupported);
                }
                catch (ArcLinkError dnError)
                {
                    Config.AOSupported = null;
                }

                try
                {
                    Config.MonitorDNBus = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.MonitorDNBus);
                }
                catch (ArcLinkError dnError)
                {
                    // Null marks the setting as unreadable, which keeps it distinct from false.
                    Config.MonitorDNBus = null;
                }
                try
                {
                    Config.Limits.Hysteresis1Low = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis1)) - 1;
                    Config.Limits.Hysteresis1High = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis1)) + 1;
                    Config.Limits.Hysteresis2Low = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis2)) - 1;
                    Config.Limits.Hysteresis2High = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis2)) + 1;
                    Config.Limits.Hysteresis3Low = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis3)) - 1;
                    Config.Limits.Hysteresis3High = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis3)) + 1;
                }
                catch (ArcLinkError dnError)
                {
                    //errors are ignored so the config read continues
                }

                // These reads are not guarded, so an error here faults the task and skips every
                // later read.
                Config.Hysteresis1 = GARSAREXHelper.BLConnection.ReadShortAttribute(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis1);
                Config.Hysteresis2 = GARSAREXHelper.BLConnection.ReadShortAttribute(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis2);
                Config.Hysteresis3 = GARSAREXHelper.BLConnection.ReadShortAttribute(module.DeviceNetObject, Attributes.DeviceNet.Hysteresis3);

                try
                {
                    Config.Limits.ColdInchWFSLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.ColdInchWFS)) - 1;
                    Config.Limits.ColdInchWFSHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(module.DeviceNetObject, Attributes.DeviceNet.ColdInchWFS)) + 1;
                    Config.Limits.TASTLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.TAST)) - 1;
                    Config.Limits.TASTHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(module.DeviceNetObject, Attributes.DeviceNet.TAST)) + 1;
                    Config.Limits.MeteringTimeConstantLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.MTC)) - 1;
                    Config.Limits.MeteringTimeConstantHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(module.DeviceNetObject, Attributes.DeviceNet.MTC)) + 1;
                }
                catch (ArcLinkError dnError)
                {
                    //errors are ignored so the config read continues
                }

                try
                {
                    // One failure in this block skips every remaining read in it, and those Config
                    // fields keep their earlier values.
                    Config.AnalogInputMask      = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, Attributes.DeviceNet.AnalogInMask);
                    Config.PassiveMode          = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.PassiveMode);
                    Config.RequiredPollConn     = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.RequiredConn);
                    Config.UseWPEngUnits        = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.UseWPEngUnits);
                    Config.UseWaveOuterLimits   = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.UseWaveOuterLimits);
                    Config.ColdInchWFS          = Convert.ToInt32(GARSAREXHelper.BLConnection.ReadAttribute(module.DeviceNetObject, Attributes.DeviceNet.ColdInchWFS));
                    Config.TAST                 = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, Attributes.DeviceNet.TAST);
                    Config.MeteringTimeConstant = GARSAREXHelper.BLConnection.ReadShortAttribute(module.DeviceNetObject, Attributes.DeviceNet.MTC);
                    Config.EventLoggingFlags    = GARSAREXHelper.BLConnection.ReadShortAttribute(module.DeviceNetObject, Attributes.DeviceNet.EventLogging);
                }
                catch (ArcLinkError dnError)
                {
                    //errors are ignored so the config read continues
                }

                Config.UseTrimEngUnits = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.UseTrimEngUnits);
                // Unlike the other limits, this one is stored as reported, without the -1
                // adjustment.
                Config.Limits.AnalogOut2SelectLow = GARSAREXHelper.BLConnection.ReadAttributeLowLimit(module.DeviceNetObject, Attributes.DeviceNet.TranspAux1); // can exceed int range!
                Config.AnalogOut2Select = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, Attributes.DeviceNet.TranspAux1);

                try
                {
                    Config.RestoreMemory = GARSAREXHelper.BLConnection.ReadBooleanAttribute(module.DeviceNetObject, Attributes.DeviceNet.NvByteCountType);
                }
                catch (ArcLinkError dnError)
                {
                    //errors are ignored so the config read continues
                }

                Config.TraceStartType = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.DNTraceControl : Attributes.DeviceNet.DNTraceControl);
                Config.TraceRxFilter  = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.DNRttt1        : Attributes.DeviceNet.DNRttt1);
                // The 32-bit masks are stored as 8-digit uppercase hex. For example, 0x1F is
                // stored as "0000001F".
                Config.TraceRxCareMask  = String.Format("{0:X8}", GARSAREXHelper.BLConnection.ReadLongAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.CompareMask : Attributes.DeviceNet.CompareMask));
                Config.TraceRxMatchMask = String.Format("{0:X8}", GARSAREXHelper.BLConnection.ReadLongAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.MatchData   : Attributes.DeviceNet.MatchData));
                Config.TraceTxFilter    = GARSAREXHelper.BLConnection.ReadByteAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.DNTttt1       : Attributes.DeviceNet.DNTttt1);
                Config.TraceTxCareMask  = String.Format("{0:X8}", GARSAREXHelper.BLConnection.ReadLongAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.CompareMaskTx : Attributes.DeviceNet.CompareMaskTx));
                Config.TraceTxMatchMask = String.Format("{0:X8}", GARSAREXHelper.BLConnection.ReadLongAttribute(module.DeviceNetObject, module.IsSystemInterface ? Attributes.TravelCarriage.MatchDataTx   : Attributes.DeviceNet.MatchDataTx));
            });
        }

        /// <summary>
        /// Translate a trace record into strings.
        /// The MessageID is recorded in the 11-bit CAN_ID
        /// The source MAC ID is recorded in the last six bits of the CAN_ID
        /// </summary>
        /// <param name="transStr">The string that will contain the records message ID translation.</param>
        /// <param name="macStr">The string that will contain the records Mac ID translation.</param>
        public void GetTraceItemTranslation(DNTraceRecord rec, ref String transStr, ref String macStr)
        {
            uint messageID = 0;

            // Identify Message Type
            if (rec.Arb <= 0x3FF) // Group 1 message
            {
                macStr = (rec.Arb & 0x3F).ToString();
                messageID = (rec.Arb & 0x3C0) >> 6;
                switch ((Group1MessageType)messageID)
                {
                    case Group1MessageType.SlaveChangeOfStateCyclicMessage:
                        transStr += "Slave's I/O Change of State/Cyclic Message.";
                        break;
                    case Group1MessageType.SlaveBitStrobeResponse:
                        transStr += "Slave's I/O Bit-Strobe Response.";
                        break;
                    case Group1MessageType.SlavePollCOSCyclicAck:
                        transStr += "Slave's I/O Poll Response/Change of State/Cyclic Acknowledge.";
                        break;
                    default:
                        transStr += "Group 1 message (0x" + messageID.ToString("X") + ").";
                        break;
                }
            }
            else if (rec.Arb >= 0x400 && rec.Arb <= 0x5FF) // Group 2 message
            {
                macStr = ((rec.Arb & 0x1F8) >> 3).ToString();
                messageID = rec.Arb & 0x7;
                switch ((Group2MessageType)messageID)
                {
                    case Group2MessageType.MasterBitStrobeCommand:
                        transStr += "Master's I/O Bit-Strobe Command.";
                        break;
                    case Group2MessageType.MasterReserved:
                        transStr += "Reserved for Master's Use.";
                        break;
                    case Group2MessageType.MasterCOSCyclicAck:
                        transStr += "Master's Change of State/Cyclic Acknowledge.";
                        break;
                    case Group2MessageType.SlaveExplicitUnconnectedResponse:
                        transStr += "Slave's Explicit/Unconnected Response.";
                        break;
                    case Group2MessageType.MasterExplicitRequest:
                        transStr += "Master's Explicit Request.";
                        break;
                    case Group2MessageType.MasterPollCOSCyclicMessage:
                        transStr += "Master's I/O Poll Command/Change of State/Cyclic Message.";
                        break;
                    case Group2MessageType.UnconnectedExplicitRequest:
                        transStr += "Unconnected Explicit Request.";
                        break;
                    case Group2MessageType.DuplicateMacIDCheck:
                        transStr += "Duplicate MAC ID Check.";
                        break;
                    // All eight values of a 3-bit ID are listed above, so transStr is left
                    // unchanged here.
                    default:  //It should never come here
                        break;
                }
            }
            else if (rec.Arb >= 0x600 && rec.Arb <= 0x7BF) // Group 3 message
            {
                macStr = (rec.Arb & 0x3F).ToString();
                messageID = (rec.Arb & 0x1C0) >> 6;
                // For messages 5-7, only the three most significant bits identify an unconnected
                // explicit response.
                switch (messageID)
                {
                    // Unconnected explicit response - 3 most significant bits only
                    case 0x05:
                    case 0x06:
                    case 0x07:
                        transStr += "Unconnected Explicit Response.";
                        break;

                    default:
                        transStr += "Group 3 message (0x" + messageID.ToString("X") + ").";
                        break;
                }
            }
            else if (rec.Arb >= 0x7C0 && rec.Arb <= 0x7EF) // Group 4 message
            {
                messageID = rec.Arb & 0x3F;
                switch (messageID)
                {
                    case (uint)Group4MessageType.COFLFaultedResponse:
                        transStr += "Communication Faulted Response.";
                        break;
                    case (uint)Group4MessageType.COFLFaultedRequest:
                        transStr += "Communication Faulted Request.";
                        break;
                    case (uint)Group4MessageType.OfflineOwnershipResponse:
                        transStr += "Offline Ownership Response.";
                        break;
                    case (uint)Group4MessageType.OfflineOwnershipRequest:
                        transStr += "Offline Ownership Request.";
                        break;
                    default:
                        transStr += "Group 4 message (0x" + messageID.ToString("X") + ").";
                        break;
                }
            }
            else
            {
                // This assigns rather than appends, replacing any text the caller passed in.
                transStr = "Invalid CAN identifier.";
            }
        }
    }
}
