/*
 * Moves the DeviceNet card's settings between three places: the card's attributes over
 * GARSAREXHelper.BLConnection, private fields and properties in memory, and a binary stream. The
 * constructor finds the card once and stores its object ID and the isSystemInterface flag, which
 * every later machine call relies on. ReadFromMachine fills the fields from the card and
 * WriteToStream saves them; ReadFromStream refills them in the same layout and WriteToMachine
 * sends them back to the card. Several byte fields pack flags, which the boolean properties expose
 * one bit at a time. Nearly every attribute access has its own try block, so one failed read or
 * write is logged and the rest still run.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using System;
using System.IO;
using System.Text;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Construction already queries the connection. Until ReadFromMachine or ReadFromStream runs,
    /// every field keeps its zero or false default, and those defaults are what WriteToMachine
    /// would send.
    /// </summary>
    public class DeviceNet
    {
        #region Private Members
        /// <summary>
        /// Object ID of the card found by GetObjectId, or -1 when none was found. It is used for every
        /// attribute access.
        /// </summary>
        private int objectId;

        /// <summary>
        /// Raw values in the widths the card's byte and short attributes use. The machine and
        /// stream methods read and write these fields directly, not the wider properties that wrap
        /// them.
        /// </summary>
        private byte deviceNetMacId;
        private byte deviceNetBaudRateSelect;
        /// <summary>
        /// Bits 0 to 4 back LogConnectionTimeout, LogDeallocationEvents, LogBusErrors, LogSWErrors
        /// and LogInitErrors. Each setter changes only its own bit, so bits 5 to 7 keep whatever
        /// value was read.
        /// </summary>
        private byte eventLogging;
        /// <summary>
        /// The AnalogIn*Active properties change only bits 0 to 2. The whole byte, including any
        /// other bits, is written to the machine and the stream.
        /// </summary>
        private byte deviceNetAnalogInMask;
        /// <summary>
        /// Kept as a full byte even though DNAnOut2Sel exposes it as a bool. The raw byte is what
        /// reaches the card and the stream.
        /// </summary>
        private byte deviceNetAnalogOut2Select;
        private byte blockMeterFrequency;
        private ushort meteringTimeConstant;
        private ushort analogScansBetweenUpdates;
        private ushort coldInchWireFeedSpeed;
        /// <summary>
        /// Set only in GetObjectId. When true, the TravelCarriage attribute IDs are used instead of
        /// the DeviceNet ones, for MAC ID and baud rate only.
        /// </summary>
        private bool isSystemInterface;

        /// <summary>
        /// Each failed attribute access is logged as a warning, wrapped in an ApplicationException
        /// whose message names the attribute.
        /// </summary>
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region ctor
        /// <summary>
        /// BLConnection must be usable before an instance is created. GetObjectId does not catch
        /// exceptions from SearchObjects or from the ObjectClass read, so they escape this
        /// constructor.
        /// </summary>
        public DeviceNet()
        {
            objectId = GetObjectId();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// ReadFromMachine and ReadFromStream each replace this with a new ModuleInfo.
        /// WriteToStream calls into it, so it must be set before saving.
        /// </summary>
        public ModuleInfo CurrentModule { get; set; }

        /// <summary>
        /// The getter widens the byte to 16 bits and then to uint. The setter narrows with
        /// Convert.ToByte, so 255 is stored while 256 throws OverflowException and leaves
        /// deviceNetMacId unchanged.
        /// </summary>
        public uint DNMacId
        {
            get
            {
                return Convert.ToUInt16(deviceNetMacId);
            }
            set
            {
                deviceNetMacId = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Uses the same byte narrowing as DNMacId: a value above 255 throws instead of wrapping.
        /// </summary>
        public uint DNBaudRateSelect
        {
            get
            {
                return Convert.ToUInt16(deviceNetBaudRateSelect);
            }
            set
            {
                deviceNetBaudRateSelect = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// This property and the next three have no backing logic. Each maps to one boolean
        /// attribute and takes one byte in the stream.
        /// </summary>
        public bool PassiveMode { get; set; }

        public bool RestoreMemory { get; set; }

        public bool RequirePollConnection { get; set; }

        public bool UseWaveOuterLimits { get; set; }

        /// <summary>
        /// Exposed as ushort but stored as a byte. A setter value above 255 throws
        /// OverflowException, and the getter never returns more than 255.
        /// </summary>
        public ushort BlockMeterFrequency { get => Convert.ToUInt16(blockMeterFrequency); set => blockMeterFrequency = Convert.ToByte(value); }

        /// <summary>
        /// The Convert.ToUInt16 calls on ushort values here and in the next two properties return
        /// the value unchanged; only BlockMeterFrequency narrows.
        /// </summary>
        public ushort MeteringTimeConstant { get => meteringTimeConstant; set => meteringTimeConstant = Convert.ToUInt16(value); }

        public ushort AnalogScansBetweenUpdates { get => Convert.ToUInt16(analogScansBetweenUpdates); set => analogScansBetweenUpdates = Convert.ToUInt16(value); }

        public ushort ColdInchWFS { get => Convert.ToUInt16(coldInchWireFeedSpeed); set => coldInchWireFeedSpeed = Convert.ToUInt16(value); }

        public bool DoAOControls { get; set; }

        /// <summary>
        /// Bit 0 of eventLogging. Clearing ANDs with the complement mask so the other bits survive:
        /// with eventLogging 0x0B, setting false gives 0x0B &amp; 0xFE = 0x0A.
        /// </summary>
        public bool LogConnectionTimeout
        {
            get
            {
                return (eventLogging & 0x01) != 0;
            }
            set
            {
                if (value)
                    eventLogging |= 0x01;
                else
                    eventLogging &= 0xFE;
            }
        }

        /// <summary>
        /// Bit 1. For example, 0x0A with true stays 0x0A because the bit is already set, and with
        /// false it becomes 0x0A &amp; 0xFD = 0x08.
        /// </summary>
        public bool LogDeallocationEvents
        {
            get
            {
                return (eventLogging & 0x02) != 0;
            }
            set
            {
                if (value)
                    eventLogging |= 0x02;
                else
                    eventLogging &= 0xFD;
            }
        }

        /// <summary>
        /// Bit 2, cleared with 0xFB. With 0x04, the getter computes (0x04 &amp; 0x04) != 0 and
        /// returns true.
        /// </summary>
        public bool LogBusErrors
        {
            get
            {
                return (eventLogging & 0x04) != 0;
            }
            set
            {
                if (value)
                    eventLogging |= 0x04;
                else
                    eventLogging &= 0xFB;
            }
        }

        /// <summary>
        /// Bit 3, cleared with 0xF7. Setting true on 0x00 gives 0x08 and leaves bits 0 to 2 at
        /// zero.
        /// </summary>
        public bool LogSWErrors
        {
            get
            {
                return (eventLogging & 0x08) != 0;
            }
            set
            {
                if (value)
                    eventLogging |= 0x08;
                else
                    eventLogging &= 0xF7;
            }
        }

        /// <summary>
        /// Bit 4, cleared with 0xEF. It is the highest flag these properties use.
        /// </summary>
        public bool LogInitErrors
        {
            get
            {
                return (eventLogging & 0x10) != 0;
            }
            set
            {
                if (value)
                    eventLogging |= 0x10;
                else
                    eventLogging &= 0xEF;
            }
        }

        /// <summary>
        /// The three hysteresis values are sent and read as short attributes. In the stream each
        /// takes two bytes, passed through conv_endian.
        /// </summary>
        public ushort AnalogIn1Hysteresis { get; set; }

        public ushort AnalogIn2Hysteresis { get; set; }

        public ushort AnalogIn3Hysteresis { get; set; }

        /// <summary>
        /// Bits 0, 1 and 2 of deviceNetAnalogInMask map to inputs 1, 2 and 3. For example, a mask
        /// of 0x05 means inputs 1 and 3 are active and input 2 is not.
        /// </summary>
        public bool AnalogIn1Active
        {
            get
            {
                return (deviceNetAnalogInMask & 0x01) != 0;
            }
            set
            {
                if (value)
                    deviceNetAnalogInMask |= 0x01;
                else
                    deviceNetAnalogInMask &= 0xFE;
            }
        }

        public bool AnalogIn2Active
        {
            get
            {
                return (deviceNetAnalogInMask & 0x02) != 0;
            }
            set
            {
                if (value)
                    deviceNetAnalogInMask |= 0x02;
                else
                    deviceNetAnalogInMask &= 0xFD;
            }
        }

        public bool AnalogIn3Active
        {
            get
            {
                return (deviceNetAnalogInMask & 0x04) != 0;
            }
            set
            {
                if (value)
                    deviceNetAnalogInMask |= 0x04;
                else
                    deviceNetAnalogInMask &= 0xFB;
            }
        }

        public bool UseWorkPointEngUnits { get; set; }

        public bool UseTrimEngUnits { get; set; }

        /// <summary>
        /// Convert.ToBoolean on the byte is true for any non-zero value, and the setter stores 1 or
        /// 0. A byte of 2 read from the card therefore reads as true and becomes 1 only if it is
        /// set back through this property.
        /// </summary>
        public bool DNAnOut2Sel { get => Convert.ToBoolean(deviceNetAnalogOut2Select); set => deviceNetAnalogOut2Select = Convert.ToByte(value); }
        #endregion

        #region Public methods

        /// <summary>
        /// Sends the fields to the card in the same order ReadFromMachine reads them. When
        /// enableDeviceNetSetup is false nothing is written. restoreDNMacId controls only the MAC
        /// ID write; every other attribute is still attempted.
        /// </summary>
        public void WriteToMachine(bool enableDeviceNetSetup, bool restoreDNMacId)
        {
            if (!enableDeviceNetSetup)
            {
                return;
            }

            // paramTried supplies the attribute name for the warning. The catch logs whatever
            // label it holds when the exception is raised, and the specific attribute name is
            // assigned only after the write call returns.
            string paramTried = "DNMACID";
            /*****************  Set DNMACID *****************/
            try
            {
                if (restoreDNMacId)
                {
                    // MAC ID and baud rate are the only attributes whose ID depends on
                    // isSystemInterface. All later writes use the DeviceNet attribute set either
                    // way.
                    if (isSystemInterface)
                    {
                        GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                            Attributes.TravelCarriage.DNMACID, deviceNetMacId);
                        paramTried = "Attributes.TravelCarriage.DNMACID";
                    }
                    else
                    {
                        GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                            Attributes.DeviceNet.DNMACID, deviceNetMacId);
                        paramTried = "Attributes.DeviceNet.DNMACID";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " + paramTried, ex));
            }
            /*****************  Set DNBaudRate *****************/
            paramTried = "DNBaudRate";
            // Unlike the MAC ID, the baud rate is written whenever setup is enabled, even if
            // restoreDNMacId is false.
            try
            {
                if (isSystemInterface)
                {
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                        Attributes.TravelCarriage.DNBaudRate, deviceNetBaudRateSelect);
                    paramTried = "Attributes.TravelCarriage.DNBaudRate";
                }
                else
                {
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                        Attributes.DeviceNet.DNBaudRate, deviceNetBaudRateSelect);
                    paramTried = "Attributes.DeviceNet.DNBaudRate";
                }
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " + paramTried, ex));
            }
            /*****************  Set PassiveMode *****************/
            try
            {
                // Auto-property values are sent as they stand; no range or consistency check
                // happens before writing.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.PassiveMode, PassiveMode);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.PassiveMode", ex));
            }
            /*****************  Set RestoreMemory *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.RestoreMemory, RestoreMemory);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.RestoreMemory", ex));
            }
            /*****************  Set RequirePollConnection *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.RequirePollConn, RequirePollConnection);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.RequirePollConn", ex));
            }
            /*****************  Set UseWaveOuterLimits *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.UseWaveOuterLim, UseWaveOuterLimits);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.UseWaveOuterLim", ex));
            }
            /*****************  Set BlockMeterFrequency *****************/
            try
            {
                // Sends the raw byte field rather than the ushort property, so the card receives
                // exactly the byte that was read or loaded.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                    Attributes.DeviceNet.BlockMeterFreq, blockMeterFrequency);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.BlockMeterFreq", ex));
            }
            /*****************  Set MeteringTimeConstant *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.MeteringTimeConst, meteringTimeConstant);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.MeteringTimeConst", ex));
            }
            /*****************  Set AnalogScansBetweenUpdates *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.AnlgScansBetwUpdates, analogScansBetweenUpdates);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.AnlgScansBetwUpdates", ex));
            }
            /*****************  Set ColdInchWFS *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.ColdInchWFS, coldInchWireFeedSpeed);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.ColdInchWFS", ex));
            }
            /*****************  Set EventLogging  *****************/
            try
            {
                // eventLogging is a byte but goes through WriteShortAttribute. This matches
                // ReadFromMachine, which reads it as a short and narrows it back to a byte.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.EventLogging, eventLogging);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.EventLogging", ex));
            }
            /*****************  Set AnalogIn1Hysteresis *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.ANIn1Hysteresis, AnalogIn1Hysteresis);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.ANIn1Hysteresis", ex));
            }
            /*****************  Set AnalogIn2Hysteresis *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.ANIn2Hysteresis, AnalogIn2Hysteresis);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.ANIn2Hysteresis", ex));
            }
            /*****************  Set AnalogIn3Hysteresis *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                    Attributes.DeviceNet.ANIn3Hysteresis, AnalogIn3Hysteresis);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.ANIn3Hysteresis", ex));
            }
            /*****************  Set AnalogInMask *****************/
            try
            {
                // The whole mask byte is sent, so bits that no AnalogIn*Active property covers
                // keep the value that was read or loaded.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                    Attributes.DeviceNet.AnalogInMask, deviceNetAnalogInMask);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.AnalogInMask", ex));
            }
            /*****************  Set useWorkPointEngUnits  *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.UseWPEngUnits, UseWorkPointEngUnits);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.UseWPEngUnits", ex));
            }
            /*****************  Set useTrimEngUnits  *****************/
            try
            {
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.UseTrimEngUnits, UseTrimEngUnits);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.UseTrimEngUnits", ex));
            }
            /*****************  Set Analog Out 2 Select  *****************/
            try
            {
                // Sends the raw byte, so a value of 2 read from the card goes back as 2 even
                // though DNAnOut2Sel reports it only as true.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                    Attributes.DeviceNet.ANOut2Sel, deviceNetAnalogOut2Select);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing " +
                    "Attributes.DeviceNet.ANOut2Sel", ex));
            }
            /*****************  Set DoAOControls  *****************/
            try
            {
                // Only ArcLinkError is caught here, and it is not logged. Other exception types
                // propagate to the caller, unlike the earlier blocks, which catch Exception.
                GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                    Attributes.DeviceNet.DoAOControls, DoAOControls);
            }
            catch (ArcLinkError)
            {
            }
        }

        /// <summary>
        /// Refreshes ModuleInfo, then reads every setting from the card in WriteToMachine's order.
        /// A failed read is logged and leaves that field at its previous value: the zero default,
        /// an earlier read, or a value loaded by ReadFromStream.
        /// </summary>
        public void ReadFromMachine()
        {
            // The new ModuleInfo is read outside any try block, so an exception from it ends this
            // method before any attribute is read.
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromMachine(objectId);
            // The label starts generic and becomes the exact attribute name only after the read
            // succeeds, so a failing read is logged under "DNMACID".
            string paramTried = "DNMACID";
            try
            {
                // The same isSystemInterface branch as in WriteToMachine picks TravelCarriage or
                // DeviceNet IDs for MAC ID and baud rate.
                if (isSystemInterface)
                {
                    deviceNetMacId = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadByteAttribute(
                        objectId, Attributes.TravelCarriage.DNMACID);
                    paramTried = "Attributes.TravelCarriage.DNMACID";
                }
                else
                {
                    deviceNetMacId = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadByteAttribute(
                        objectId, Attributes.DeviceNet.DNMACID);
                    paramTried = "Attributes.DeviceNet.DNMACID";
                }
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading " + paramTried, ex));
            }
            // The label is reset so a baud-rate failure is not logged under the MAC ID name left
            // from the block above.
            paramTried = "DNBaudRate";
            try
            {
                if (isSystemInterface)
                {
                    deviceNetBaudRateSelect = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadByteAttribute(
                        objectId, Attributes.TravelCarriage.DNBaudRate);
                    paramTried = "Attributes.TravelCarriage.DNBaudRate";
                }
                else
                {
                    deviceNetBaudRateSelect = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadByteAttribute(
                        objectId, Attributes.DeviceNet.DNBaudRate);
                    paramTried = "Attributes.DeviceNet.DNBaudRate";
                }
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading " + paramTried, ex));
            }
            try
            {
                PassiveMode = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId, Attributes.DeviceNet.PassiveMode);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading " +
                    "Attributes.DeviceNet.PassiveMode", ex));
            }
            try
            {
                RestoreMemory = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId, Attributes.DeviceNet.RestoreMemory);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.RestoreMemory", ex));
            }
            try
            {
                RequirePollConnection = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId, Attributes.DeviceNet.RequirePollConn);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.RequirePollConn", ex));
            }
            try
            {
                UseWaveOuterLimits = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId, Attributes.DeviceNet.UseWaveOuterLim);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.UseWaveOuterLim", ex));
            }
            try
            {
                // Reads into the byte field; BlockMeterFrequency later widens it to ushort for
                // callers.
                blockMeterFrequency = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadByteAttribute(objectId, Attributes.DeviceNet.BlockMeterFreq);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.BlockMeterFreq", ex));
            }
            try
            {
                meteringTimeConstant = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.MeteringTimeConst);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.MeteringTimeConst", ex));
            }
            try
            {
                analogScansBetweenUpdates = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.AnlgScansBetwUpdates);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.AnlgScansBetwUpdates", ex));
            }
            try
            {
                coldInchWireFeedSpeed = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.ColdInchWFS);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.ColdInchWFS", ex));
            }
            try
            {
                // Read as a short and narrowed with Convert.ToByte. A value above 255 throws
                // OverflowException, which the catch logs, and eventLogging keeps its previous
                // value.
                eventLogging = Convert.ToByte(GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.EventLogging));
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.EventLogging", ex));
            }
            try
            {
                AnalogIn1Hysteresis = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.ANIn1Hysteresis);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.ANIn1Hysteresis", ex));
            }
            try
            {
                AnalogIn2Hysteresis = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.ANIn2Hysteresis);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.ANIn2Hysteresis", ex));
            }
            try
            {
                AnalogIn3Hysteresis = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objectId, Attributes.DeviceNet.ANIn3Hysteresis);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.ANIn3Hysteresis", ex));
            }
            try
            {
                // Assigned whole, so any bits above bit 2 are kept and later written back
                // unchanged.
                deviceNetAnalogInMask = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadByteAttribute(objectId, Attributes.DeviceNet.AnalogInMask);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.AnalogInMask", ex));
            }
            try
            {
                UseWorkPointEngUnits = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadBooleanAttribute(objectId, Attributes.DeviceNet.UseWPEngUnits);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.UseWPEngUnits", ex));
            }
            try
            {
                UseTrimEngUnits = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadBooleanAttribute(objectId, Attributes.DeviceNet.UseTrimEngUnits);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.UseTrimEngUnits", ex));
            }
            try
            {
                // Stored as the raw byte; DNAnOut2Sel turns any non-zero value into true.
                deviceNetAnalogOut2Select = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadByteAttribute(objectId, Attributes.DeviceNet.ANOut2Sel);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException(
                    "Error reading Attributes.DeviceNet.ANOut2Sel", ex));
            }
            try
            {
                // As in WriteToMachine, an ArcLinkError leaves DoAOControls unchanged and is not
                // logged, while other exception types propagate.
                DoAOControls = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId, Attributes.DeviceNet.DoAOControls);
            }
            catch (ArcLinkError)
            {
            }
        }

        /// <summary>
        /// Searches for DeviceNet card
        /// </summary>
        /// <returns>Object ID of DeviceNet card.  Returns -1 if not found.</returns>
        private int GetObjectId()
        {
            // Iterates over the object IDs that SearchObjects returns, asking each one for its
            // ObjectClass.
            int[] objids = GARSAREXHelpers.GARSAREXHelper.BLConnection.SearchObjects();
            // Returns on the first match, so if several qualifying objects exist, the one earliest
            // in the SearchObjects array is chosen. Exceptions from the ObjectClass read are not
            // caught and end the search.
            for (int i = 0; i < objids.Length; i++)
            {
                var moduleType = (ObjectClass)GARSAREXHelpers.GARSAREXHelper.BLConnection.
                    ReadShortAttribute(objids[i], Attributes.General.ObjectClass);
                // Five object classes count as the card. For the two DeviceNet classes the ID is
                // returned at once and isSystemInterface keeps its current value.
                if (moduleType == ObjectClass.TravelCarriage ||
                    moduleType == ObjectClass.DeviceNet ||
                    moduleType == ObjectClass.DeviceNet_ ||
                    moduleType == ObjectClass.SystemInterface ||
                    moduleType == ObjectClass.SystemInterface2)
                {
                    // For these three classes, the SN20ModuleType attribute decides which
                    // attribute IDs are used for MAC ID and baud rate.
                    if (moduleType == ObjectClass.TravelCarriage ||
                        moduleType == ObjectClass.SystemInterface ||
                        moduleType == ObjectClass.SystemInterface2)
                    {
                        // Starting at 0 means a failed read that throws ArcLinkError sets
                        // isSystemInterface to false, so the DeviceNet IDs are used.
                        ushort sn20ModuleType = 0;
                        try
                        {
                            sn20ModuleType = GARSAREXHelpers.GARSAREXHelper.BLConnection.
                                ReadShortAttribute(objids[i], Attributes.DeviceNet.SN20ModuleType);
                        }
                        catch (ArcLinkError)
                        {
                        }
                        isSystemInterface = sn20ModuleType == 25; // Value of sias(2)
                    }
                    // The object ID is returned whether or not the SN20ModuleType read succeeded.
                    return objids[i];
                }
            }
            // This is also the result for an empty array, where the loop body never runs.
            return -1;
        }

        /// <summary>
        /// Writes ModuleInfo, then a fixed 24-byte record. The record holds MAC ID, baud rate, four
        /// bools, the block meter byte, three 16-bit values, DoAOControls, three hysteresis values,
        /// the mask, two bools and the analog out 2 byte. ReadFromStream must read the same fields
        /// in the same order and widths. eventLogging is not part of the record.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            // Throws NullReferenceException if CurrentModule was never set by a read method or
            // through the property.
            CurrentModule.WriteToStream(binaryWriter);
            // BinaryWriter writes a byte or a bool as exactly one byte, which keeps these entries
            // the same width as in ReadFromStream.
            binaryWriter.Write(deviceNetMacId);
            binaryWriter.Write(deviceNetBaudRateSelect);
            binaryWriter.Write(PassiveMode);
            binaryWriter.Write(RestoreMemory);
            binaryWriter.Write(RequirePollConnection);
            binaryWriter.Write(UseWaveOuterLimits);
            binaryWriter.Write(blockMeterFrequency);
            // Each ushort goes through conv_endian and then BitConverter.GetBytes, which returns
            // two bytes in the host's byte order; Write(byte[]) writes them as they are.
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian(
                meteringTimeConstant)));
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian(
                analogScansBetweenUpdates)));
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian(
                coldInchWireFeedSpeed)));
            // In the stream DoAOControls comes here, after the three 16-bit values, rather than
            // last as in the machine order.
            binaryWriter.Write(DoAOControls);
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian(
                AnalogIn1Hysteresis)));
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian(
                AnalogIn2Hysteresis)));
            binaryWriter.Write(BitConverter.GetBytes(Functions.conv_endian(
                AnalogIn3Hysteresis)));
            binaryWriter.Write(deviceNetAnalogInMask);
            binaryWriter.Write(UseWorkPointEngUnits);
            binaryWriter.Write(UseTrimEngUnits);
            binaryWriter.Write(deviceNetAnalogOut2Select);
        }

        /// <summary>
        /// Mirrors WriteToStream field for field, so changing one method without the other shifts
        /// every later field. If the stream ends early, BinaryReader throws EndOfStreamException
        /// partway, and fields already read stay overwritten.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader)
        {
            // A new ModuleInfo replaces the previous one before its part of the stream is read.
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromStream(binaryReader);
            // Single bytes are read straight into the byte fields, bypassing the property setters
            // and their range checks.
            deviceNetMacId = binaryReader.ReadByte();
            deviceNetBaudRateSelect = binaryReader.ReadByte();
            PassiveMode = binaryReader.ReadBoolean();
            RestoreMemory = binaryReader.ReadBoolean();
            RequirePollConnection = binaryReader.ReadBoolean();
            UseWaveOuterLimits = binaryReader.ReadBoolean();
            blockMeterFrequency = binaryReader.ReadByte();
            // ReadUInt16 reads two bytes little-endian, and the result goes through conv_endian,
            // the same function applied before GetBytes when writing. Getting the original value
            // back therefore depends on conv_endian reversing itself.
            meteringTimeConstant = Functions.conv_endian(binaryReader.ReadUInt16());
            analogScansBetweenUpdates = Functions.conv_endian(binaryReader.ReadUInt16());
            coldInchWireFeedSpeed = Functions.conv_endian(binaryReader.ReadUInt16());
            DoAOControls = binaryReader.ReadBoolean();
            AnalogIn1Hysteresis = Functions.conv_endian(binaryReader.ReadUInt16());
            AnalogIn2Hysteresis = Functions.conv_endian(binaryReader.ReadUInt16());
            AnalogIn3Hysteresis = Functions.conv_endian(binaryReader.ReadUInt16());
            deviceNetAnalogInMask = binaryReader.ReadByte();
            UseWorkPointEngUnits = binaryReader.ReadBoolean();
            UseTrimEngUnits = binaryReader.ReadBoolean();
            // eventLogging is not restored and keeps its current value. objectId and
            // isSystemInterface are also unchanged, since only the constructor sets them.
            deviceNetAnalogOut2Select = binaryReader.ReadByte();
        }
        #endregion
    }
}
