/*
 * Backs up and restores Anybus settings by moving them between the machine, reached through
 * GARSAREXHelper.BLConnection, and a binary backup stream. Each setting has a paired Has flag that
 * becomes true only when the value was actually obtained. That flag decides whether WriteToMachine
 * sends the value and what WriteToStream records. A backup runs ReadFromMachine then
 * WriteToStream, and a restore runs ReadFromStream then WriteToMachine. ReadFromStream uses the
 * segment length to accept shorter records that lack trailing settings and to skip bytes past the
 * known ones.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Class to backup and restore the Anybus settings.
    /// </summary>
    public class Anybus
    {
        /// <summary>
        /// Object id of the Anybus object on the connection, looked up once in the constructor and
        /// passed to every attribute read and write.
        /// </summary>
        private int objectId;
        private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Raw high and low bytes of the wire feed speed user adjustment. They are copied between
        /// machine and stream as they are and are not exposed as properties; HasWFSUserAdjust tells
        /// whether they hold read data.
        /// </summary>
        private byte wfsAdjHigh;
        private byte wfsAdjLow;
        /// <summary>
        /// Raw high and low bytes of the voltage trim adjustment, handled like the wire feed speed
        /// pair and guarded by HasVoltTrimAdj.
        /// </summary>
        private byte voltAdjHigh;
        private byte voltAdjLow;

        /// <summary>
        /// Creates an instance of the Anybus with an ObjectId.
        /// </summary>
        public Anybus(bool wireFeedSpeedFeedbackUnitsDefault = false,
                      bool wireStickCheckDefault = false,
                      bool setProductionMonitoringProfileDefault = false,
                      bool burnBackOnFaultEnableDefault = false,
                      bool setProductionMonitoringProfileMethodDefault = false,
                      UInt16 profibusNodeAddressDefault = 0,
                      UInt16 deviceNetMacAddressDefault = 0,
                      UInt16 deviceNetBaudRateDefault = 0)
        {
            // Resolved once here from the Anybus object class, and every later machine read or
            // write reuses it instead of looking it up again.
            this.objectId = GARSAREXHelper.GetObjectId(new List<ObjectClass> { ObjectClass.Anybus });
            // Every Has flag starts false, so the default values passed in are kept. Until a read
            // from the machine or stream sets the flags, WriteToMachine sends nothing and
            // WriteToStream records the absent-value markers.
            this.HasWireStickCheck = false;
            this.WireStickCheck = wireStickCheckDefault;
            this.HasWFSFeedbackUnits = false;
            this.WFSFeedbackUnits = wireFeedSpeedFeedbackUnitsDefault;
            this.HasSetProductionMonitoringProfile = false;
            this.SetProductionMonitoringProfile = setProductionMonitoringProfileDefault;
            this.HasBurnBackOnFaultEnable = false;
            this.BurnBackOnFaultEnable = burnBackOnFaultEnableDefault;
            this.HasSetProductionMonitoringProfileMethod = false;
            this.SetProductionMonitoringProfileMethod = setProductionMonitoringProfileMethodDefault;
            this.HasProfibusNodeAddress = false;
            this.ProfibusNodeAddress = profibusNodeAddressDefault;
            this.HasDevicenetMacAddress = false;
            this.DevicenetMacAddress = deviceNetMacAddressDefault;
            this.HasDevicenetBaudRate = false;
            this.DevicenetBaudRate = deviceNetBaudRateDefault;
            this.HasWFSUserAdjust = false;
            this.HasVoltTrimAdj = false;
        }

        /// <summary>
        /// Module header for the Anybus object. It stays null until ReadFromMachine or
        /// ReadFromStream creates it, and WriteToStream dereferences it, so one of those must run
        /// first.
        /// </summary>
        public ModuleInfo CurrentModule { get; set; }
        /// <summary>
        /// Each Has property records whether the value beside it was obtained from the machine or a
        /// stream. The value alone cannot tell, since it may still be the constructor default.
        /// </summary>
        public bool HasWireStickCheck { get; set; }
        public bool WireStickCheck { get; set; }
        public bool HasWFSFeedbackUnits { get; set; }
        public bool WFSFeedbackUnits { get; set; }
        public bool HasBurnBackOnFaultEnable { get; set; }
        public bool BurnBackOnFaultEnable { get; set; }
        public bool HasSetProductionMonitoringProfile { get; set; }
        public bool SetProductionMonitoringProfile { get; set; }
        public bool HasSetProductionMonitoringProfileMethod { get; set; }
        public bool SetProductionMonitoringProfileMethod { get; set; }
        public bool HasProfibusNodeAddress { get; set; }
        /// <summary>
        /// The address and baud rate properties are 16-bit, but they are read from the machine,
        /// written to it and serialized as single bytes.
        /// </summary>
        public UInt16 ProfibusNodeAddress { get; set; }
        public bool HasDevicenetMacAddress { get; set; }
        public UInt16 DevicenetMacAddress { get; set; }
        public bool HasDevicenetBaudRate { get; set; }
        public UInt16 DevicenetBaudRate { get; set; }
        public bool HasWFSUserAdjust { get; set; }
        public bool HasVoltTrimAdj { get; set; }

        /// <summary>
        /// Write the stored Anybus settings to the machine.
        /// </summary>
        public void WriteToMachine()
        {
            // Each setting is written in its own try block and only when its Has flag is set, so a
            // setting the machine did not report is never pushed back. One failed write does not
            // stop the rest.
            if (this.HasWireStickCheck)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                        this.objectId, Attributes.Anybus.EEWireStickReq, this.WireStickCheck);
                }
                catch (Exception exc)
                {
                    // Failures are wrapped in an ApplicationException and logged as warnings.
                    // Callers of WriteToMachine get no exception or result telling them that a
                    // setting was not restored.
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.WeldController.CTWDAmperage", exc));
                }
            }

            if (this.HasSetProductionMonitoringProfile)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                        this.objectId,
                        Attributes.Anybus.EEUseProdMonitoring,
                        this.SetProductionMonitoringProfile);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.WeldController.SelectWeldSet", exc));
                }
            }

            if (this.HasBurnBackOnFaultEnable)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                        this.objectId, Attributes.Anybus.EEStickAnyErrHandling, this.BurnBackOnFaultEnable);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.WeldController.EnableAutoDrive", exc));
                }
            }

            if (this.HasSetProductionMonitoringProfileMethod)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                        this.objectId, Attributes.Anybus.EEProdMonitoringProf, this.SetProductionMonitoringProfileMethod);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.WeldController.EnableSetProductionMonitoringProfileMethod", exc));
                }
            }

            if (this.HasWFSFeedbackUnits)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                        this.objectId, Attributes.Anybus.EEWFSFdbkUnits, this.WFSFeedbackUnits);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.WeldController.WFSFeedbackUnits", exc));
                }
            }

            if (this.HasProfibusNodeAddress)
            {
                try
                {
                    // The cast keeps only the low 8 bits of the 16-bit value, so for example 300
                    // would be sent as 44.
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEProfiBusNodeAddress, (byte)this.ProfibusNodeAddress);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.AnyBus.EEProfiBusNodeAddress", exc));
                }
            }

            if (this.HasDevicenetMacAddress)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEDeviceNetMACID, (byte)this.DevicenetMacAddress);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.AnyBus.EEDeviceNetMACID", exc));
                }
            }

            if (this.HasDevicenetBaudRate)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEDeviceNetBaudRate, (byte)this.DevicenetBaudRate);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.AnyBus.EEDeviceNetBaudRate", exc));
                }
            }

            if (this.HasWFSUserAdjust)
            {
                try
                {
                    // The high byte is written before the low byte. If the high write throws, the
                    // low write is skipped and one warning covers both.
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEWFSUserAdjHigh, this.wfsAdjHigh);
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEWFSUserAdjLow, this.wfsAdjLow);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.Anybus.WFSUserAdjHigh and/or Attributes.Anybus.WFSUserAdjLow",
                            exc));
                }
            }

            if (this.HasVoltTrimAdj)
            {
                try
                {
                    // Same ordering as the wire feed speed pair: high byte first, and low byte
                    // only if the high write succeeded.
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEVoltsAdjHigh, this.voltAdjHigh);
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        this.objectId, Attributes.Anybus.EEVoltsAdjLow, this.voltAdjLow);
                }
                catch (Exception exc)
                {
                    logger.Warn(
                        new ApplicationException(
                            "Error writing Attributes.Anybus.VoltsUserAdjHigh and/or Attributes.Anybus.VoltsUserAdjLow",
                            exc));
                }
            }
        }

        /// <summary>
        /// Gets the current Anybus settings from the machine.
        /// </summary>
        public void ReadFromMachine()
        {
            // A fresh ModuleInfo is created on every read and filled from the same object id,
            // replacing any module loaded earlier.
            this.CurrentModule = new ModuleInfo(null);
            this.CurrentModule.ReadFromMachine(this.objectId);

            // Each attribute is read in its own try block, so a failure affects only that setting,
            // and its flag is set true only after the value is stored. No flag is cleared here, so
            // a flag already true from an earlier load stays true if this read fails.
            try
            {
                bool blNotUsed = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, Attributes.Anybus.EEWireStickReq);
                this.WireStickCheck = blNotUsed;
                this.HasWireStickCheck = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.CTWDAmperage", exc));
            }

            try
            {
                bool blNotUsed = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, Attributes.Anybus.EEUseProdMonitoring);
                this.SetProductionMonitoringProfile = blNotUsed;
                this.HasSetProductionMonitoringProfile = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.SelectWeldSet", exc));
            }

            try
            {
                bool blNotUsed = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    this.objectId, Attributes.Anybus.EEStickAnyErrHandling);
                this.BurnBackOnFaultEnable = blNotUsed;
                this.HasBurnBackOnFaultEnable = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableAutoDrive", exc));
            }

            try
            {
                bool redundant = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, Attributes.Anybus.EEProdMonitoringProf);
                this.SetProductionMonitoringProfileMethod = redundant;
                this.HasSetProductionMonitoringProfileMethod = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableSetProductionMonitoringProfileMethod", exc));
            }

            try
            {
                bool blNotUsed = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.objectId, Attributes.Anybus.EEWFSFdbkUnits);
                this.WFSFeedbackUnits = blNotUsed;
                this.HasWFSFeedbackUnits = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.WFSFeedbackUnits", exc));
            }

            try
            {
                this.ProfibusNodeAddress = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEProfiBusNodeAddress);
                this.HasProfibusNodeAddress = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Anybus.EEProfibusNodeAddress", exc));
            }

            try
            {
                this.DevicenetMacAddress = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEDeviceNetMACID);
                this.HasDevicenetMacAddress = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Anybus.EEDeviceNetMACID", exc));
            }

            try
            {
                this.DevicenetBaudRate = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEDeviceNetBaudRate);
                this.HasDevicenetBaudRate = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Anybus.EEDeviceNetBaudRate", exc));
            }

            try
            {
                // If the high byte reads but the low byte throws, wfsAdjHigh already holds the new
                // value while this call leaves HasWFSUserAdjust unchanged.
                this.wfsAdjHigh = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEWFSUserAdjHigh);
                this.wfsAdjLow = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEWFSUserAdjLow);
                this.HasWFSUserAdjust = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Anybus.WFSUserAdjHigh and/or Attributes.Anybus.WFSUserAdjLow", exc));
            }

            try
            {
                // Same partial-read behaviour as the wire feed speed pair: voltAdjHigh may be
                // updated even when the low read fails.
                this.voltAdjHigh = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEVoltsAdjHigh);
                this.voltAdjLow = GARSAREXHelper.BLConnection.ReadByteAttribute(this.objectId, Attributes.Anybus.EEVoltsAdjLow);
                this.HasVoltTrimAdj = true;
            }
            catch (Exception exc)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.Anybus.VoltsUserAdjHigh and/or VoltsUserAdjLow", exc));
            }
        }

        /// <summary>
        /// Write the Anybus settings to a memory stream.
        /// </summary>
        /// <param name="binaryWriter">Stream to write to.</param>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            // After the module header comes a Has byte and one value byte for each of eight
            // settings: wire stick check, production monitoring, burn back on fault, monitoring
            // profile method, WFS feedback units, Profibus node address, DeviceNet MAC ID and
            // DeviceNet baud rate. Then come a Has byte and two bytes each for the WFS and volt
            // adjustments, 22 bytes in all, and ReadFromStream must read them in exactly this
            // order.
            this.CurrentModule.WriteToStream(binaryWriter);
            binaryWriter.Write(this.HasWireStickCheck);
            // An absent boolean setting is stored as 0 whatever its current value, because the Has
            // flag is false.
            binaryWriter.Write(Convert.ToByte(this.HasWireStickCheck && this.WireStickCheck));
            binaryWriter.Write(this.HasSetProductionMonitoringProfile);
            binaryWriter.Write(Convert.ToByte(this.HasSetProductionMonitoringProfile && this.SetProductionMonitoringProfile));
            binaryWriter.Write(this.HasBurnBackOnFaultEnable);
            binaryWriter.Write(Convert.ToByte(this.HasBurnBackOnFaultEnable && this.BurnBackOnFaultEnable));
            binaryWriter.Write(this.HasSetProductionMonitoringProfileMethod);
            binaryWriter.Write(Convert.ToByte(this.HasSetProductionMonitoringProfileMethod && this.SetProductionMonitoringProfileMethod));
            binaryWriter.Write(this.HasWFSFeedbackUnits);
            binaryWriter.Write(Convert.ToByte(this.HasWFSFeedbackUnits && this.WFSFeedbackUnits));
            binaryWriter.Write(this.HasProfibusNodeAddress);
            // An absent address or baud rate is stored as 255. A present value above 255 makes
            // Convert.ToByte throw an OverflowException, which is not caught here.
            binaryWriter.Write(Convert.ToByte(this.HasProfibusNodeAddress == false ? 255 : ProfibusNodeAddress));
            binaryWriter.Write(this.HasDevicenetMacAddress);
            binaryWriter.Write(Convert.ToByte(this.HasDevicenetMacAddress == false ? 255 : DevicenetMacAddress));
            binaryWriter.Write(this.HasDevicenetBaudRate);
            binaryWriter.Write(Convert.ToByte(this.HasDevicenetBaudRate == false ? 255 : DevicenetBaudRate));
            binaryWriter.Write(this.HasWFSUserAdjust);
            // Absent adjustment pairs are stored as two zero bytes, so the record length stays the
            // same whether or not the values exist.
            binaryWriter.Write(this.HasWFSUserAdjust ? this.wfsAdjHigh : Convert.ToByte(0));
            binaryWriter.Write(this.HasWFSUserAdjust ? this.wfsAdjLow : Convert.ToByte(0));
            binaryWriter.Write(this.HasVoltTrimAdj);
            binaryWriter.Write(this.HasVoltTrimAdj ? this.voltAdjHigh : Convert.ToByte(0));
            binaryWriter.Write(this.HasVoltTrimAdj ? this.voltAdjLow : Convert.ToByte(0));
        }

        /// <summary>
        /// Reads the Anybus settings from a memory stream.
        /// </summary>
        /// <param name="binaryReader">Stream to read from.</param>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            // Running count of bytes consumed from this segment, compared against segmentLength to
            // decide which trailing settings the record contains.
            int tempSegmentLength = 0;
            // The module header is replaced by one read from the stream before any settings are
            // read.
            this.CurrentModule = new ModuleInfo(null);
            this.CurrentModule.ReadFromStream(binaryReader);
            // The module header is counted as 516 bytes without checking how much
            // ModuleInfo.ReadFromStream actually read, so the header must stay 516 bytes long for
            // the later checks to line up.
            tempSegmentLength += 516;
            // A setting is read only if the segment still holds its Has byte and value byte, and a
            // setting that is not read keeps the value and flag it had before this call. For
            // example, a 530-byte segment covers 516 plus seven pairs, so the DeviceNet baud rate
            // and both adjustment groups are skipped. A full record is 538 bytes.
            if (segmentLength >= tempSegmentLength + 2)
            {
                // ReadBoolean and Convert.ToBoolean treat any non-zero byte as true, matching the
                // 0 or 1 bytes that WriteToStream produces.
                this.HasWireStickCheck = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.WireStickCheck = Convert.ToBoolean(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasSetProductionMonitoringProfile = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.SetProductionMonitoringProfile = Convert.ToBoolean(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasBurnBackOnFaultEnable = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.BurnBackOnFaultEnable = Convert.ToBoolean(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasSetProductionMonitoringProfileMethod = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.SetProductionMonitoringProfileMethod = Convert.ToBoolean(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasWFSFeedbackUnits = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.WFSFeedbackUnits = Convert.ToBoolean(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasProfibusNodeAddress = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                // Only one byte is stored per address, so the restored value is at most 255.
                this.ProfibusNodeAddress = Convert.ToUInt16(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasDevicenetMacAddress = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.DevicenetMacAddress = Convert.ToUInt16(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            if (segmentLength >= tempSegmentLength + 2)
            {
                this.HasDevicenetBaudRate = binaryReader.ReadBoolean();
                tempSegmentLength = tempSegmentLength + 1;
                this.DevicenetBaudRate = Convert.ToUInt16(binaryReader.ReadByte());
                tempSegmentLength = tempSegmentLength + 1;
            }

            // Each adjustment group needs three bytes, the Has byte plus a high and a low byte, so
            // the check adds 3 instead of 2.
            if (segmentLength >= tempSegmentLength + 3)
            {
                this.HasWFSUserAdjust = binaryReader.ReadBoolean();
                tempSegmentLength++;
                this.wfsAdjHigh = binaryReader.ReadByte();
                tempSegmentLength++;
                this.wfsAdjLow = binaryReader.ReadByte();
                tempSegmentLength++;
            }

            if (segmentLength >= tempSegmentLength + 3)
            {
                this.HasVoltTrimAdj = binaryReader.ReadBoolean();
                tempSegmentLength++;
                this.voltAdjHigh = binaryReader.ReadByte();
                tempSegmentLength++;
                this.voltAdjLow = binaryReader.ReadByte();
                tempSegmentLength++;
            }

            // Bytes past the known settings are read and discarded so the reader ends at the end
            // of this segment, where the next section begins. For example, a 540-byte segment has
            // 2 bytes skipped after the 538 known ones. A segment shorter than the counted length
            // skips nothing.
            if (segmentLength > tempSegmentLength)
            {
                binaryReader.ReadBytes((int)segmentLength - tempSegmentLength);
            }
        }
    }
}
