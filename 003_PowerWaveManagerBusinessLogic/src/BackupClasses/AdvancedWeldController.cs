/*
 * Holds a set of optional weld-controller settings and moves them between the machine, over
 * GARSAREXHelper.BLConnection, and a binary backup stream. Each setting is a value paired with a
 * Has flag. ReadFromMachine sets a flag only when its read succeeds. WriteToMachine and
 * WriteToStream send only flagged values, and ReadFromStream restores both flag and value from a
 * segment. Every machine read and write uses the one objectId resolved in the constructor, and
 * CurrentModule must be filled by ReadFromMachine or ReadFromStream before WriteToStream is
 * called.
 */
using System;
using System.IO;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using NLog;
using System.Collections.Generic;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class AdvancedWeldController
    {
        /// <summary>
        /// Object id used for every attribute read and write. It is set once in the constructor and
        /// never changed afterwards.
        /// </summary>
        private int objectId;
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Module block that leads every stream segment. It stays null until ReadFromMachine or
        /// ReadFromStream replaces it with a fresh ModuleInfo.
        /// </summary>
        public ModuleInfo CurrentModule { get; set; }

        /// <summary>
        /// Each Has flag says whether its paired value is real. It becomes true after a successful
        /// machine read or when restored from a stream, and it gates both WriteToMachine and
        /// WriteToStream.
        /// </summary>
        public bool HasAmpCTWDSetting { get; set; }
        public ushort AmpCTWDSetting { get; set; }

        public bool HasSenseLeadLossSetting { get; set; }
        public ushort SenseLeadLossActionSetting { get; set; }

        public bool HasSystemTypeSelection { get; set; }
        public uint SystemTypeSelection { get; set; }

        public bool HasWeldSetSelection { get; set; }
        public ushort WeldSetSelection { get; set; }

        public bool HasWaterCoolerOnTimeSetting { get; set; }
        public ushort WaterCoolerOnTimeSetting { get; set; }

        public bool HasAutoDriveEnable { get; set; }
        public bool AutoDriveEnable { get; set; }

        public bool HasTouchRetractStartingEnable { get; set; }
        public bool TouchRetractStartingEnable { get; set; }

        public bool HasRetractRampingEnable { get; set; }
        public bool RetractRampingEnable { get; set; }
        
        public bool HasEnableAutoDriveRollSelection { get; set; }
        public bool EnableAutoDriveRollSelection { get; set; }

        /// <summary>
        /// The defaults only seed the values, and every Has flag starts false. Nothing is written
        /// to the machine or marked present in a stream until a read succeeds or the caller sets
        /// the flags. The water-cooler on-time has no parameter and always starts at 0.
        /// </summary>
        public AdvancedWeldController
                (uint systemTypeSelectionDefault = (uint) 0,
                ushort weldSetSelectionDefault = 0,
                ushort ampCTWDSettingDefault = 0,
                ushort senseLeadLossDefault = 0,
                bool autoDriveEnableDefault = false,
                bool touchRetractStartingDefault = false, 
                bool retractStartRampingDefault = false,
                bool enableAutoDriveRollSelectionDefault = false)
        {
            // Resolved from the weld-controller and machine-data object classes. Every later
            // machine call in this class relies on this id.
            objectId = GARSAREXHelper.GetObjectId(new List<ObjectClass>() { ObjectClass.WeldController, ObjectClass.MachineData });

            HasSystemTypeSelection = false;
            SystemTypeSelection = systemTypeSelectionDefault;
            
            HasWeldSetSelection = false; 
            WeldSetSelection = weldSetSelectionDefault;

            HasAmpCTWDSetting = false; 
            AmpCTWDSetting = ampCTWDSettingDefault;

            HasSenseLeadLossSetting = false; 
            SenseLeadLossActionSetting = senseLeadLossDefault;

            HasWaterCoolerOnTimeSetting = false; 
            WaterCoolerOnTimeSetting = 0;

            HasAutoDriveEnable = false; 
            AutoDriveEnable = autoDriveEnableDefault;

            HasTouchRetractStartingEnable = false; 
            TouchRetractStartingEnable = touchRetractStartingDefault;

            HasRetractRampingEnable = false; 
            RetractRampingEnable = retractStartRampingDefault;

            HasEnableAutoDriveRollSelection = false;
            EnableAutoDriveRollSelection = enableAutoDriveRollSelectionDefault;
        }
        /// <summary>
        /// Pushes each flagged setting in turn. Each write has its own try block, so a failed
        /// attribute is logged as a warning and the remaining ones are still attempted. Byte
        /// attributes take the low 8 bits of the ushort values, so an AmpCTWDSetting of 300 is sent
        /// as 44.
        /// </summary>
        public void WriteToMachine()
        {
            if (HasAmpCTWDSetting)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                        objectId, 
                        GARSAREX.ArcLink.Attributes.WeldController.CTWDAmperage,
                        (byte)AmpCTWDSetting);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.CTWDAmperage", f));
                }
            }

            if (HasWeldSetSelection)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.SelectWeldSet, 
                            (byte)WeldSetSelection);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.SelectWeldSet", f));
                }
            }

            if (HasAutoDriveEnable)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.EnableAutoDrive,
                            AutoDriveEnable);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.EnableAutoDrive", f));
                }
            }

            if (HasTouchRetractStartingEnable)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.EnableTouchRetractStarting,
                             TouchRetractStartingEnable);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.EnableTouchRetractStarting", f));
                }
            }

            if (HasEnableAutoDriveRollSelection)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.EnableAutoDriveRollSelection,
                             EnableAutoDriveRollSelection);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.EnableAutoDriveRollSelection", f));
                }
            }

            // This is the only setting written as a long attribute, and it passes the full uint
            // value.
            if (HasSystemTypeSelection)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteLongAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.SystemTypeSelection, 
                            SystemTypeSelection);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.SystemTypeSelection", f));
                }
            }

            if (HasRetractRampingEnable)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.EnableRetractRamping, 
                            RetractRampingEnable);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.EnableRetractRamping", f));
                }
            }

            if (HasSenseLeadLossSetting)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.SenseLeadLossActionSetting,
                            (byte)SenseLeadLossActionSetting);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.SenseLeadLossActionSetting", f));
                }
            }

            // This is written as a short attribute, so unlike the byte-written settings the whole
            // ushort reaches the machine.
            if (HasWaterCoolerOnTimeSetting)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteShortAttribute(
                            objectId, 
                            GARSAREX.ArcLink.Attributes.WeldController.WaterCoolerOnTime,
                            WaterCoolerOnTimeSetting);
                }
                catch (Exception f)
                {
                    logger.Warn(new ApplicationException("Error writing Attributes.WeldController.WaterCoolerOnTime", f));
                }
            }

        }

        /// <summary>
        /// Replaces CurrentModule before any attribute is read. That call sits outside every try
        /// block, so anything it throws ends the method with no settings refreshed. After it, each
        /// setting is read on its own. A success stores the value and sets its Has flag. A failure
        /// logs a warning and leaves both value and flag as they were, so a flag that was already
        /// true stays true.
        /// </summary>
        public void ReadFromMachine()
        {
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromMachine(objectId);

            try
            {
                AmpCTWDSetting = GARSAREXHelper.BLConnection.ReadByteAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.CTWDAmperage);
                HasAmpCTWDSetting = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.CTWDAmperage", f));
            }

            try
            {
                WeldSetSelection = GARSAREXHelper.BLConnection.ReadByteAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.SelectWeldSet);
                HasWeldSetSelection = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.SelectWeldSet", f));
            }

            try
            {
                AutoDriveEnable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.EnableAutoDrive);
                HasAutoDriveEnable = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableAutoDrive", f));
            }

            try
            {
                TouchRetractStartingEnable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.EnableTouchRetractStarting);
                HasTouchRetractStartingEnable = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableTouchRetractStarting", f));
            }
            
            try
            {
                // The long attribute is stored directly into the uint property.
                SystemTypeSelection = GARSAREXHelper.BLConnection.ReadLongAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.SystemTypeSelection);
                HasSystemTypeSelection = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.SystemTypeSelection", f));
            }

            try
            {
                RetractRampingEnable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.EnableRetractRamping);
                HasRetractRampingEnable = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableRetractRamping", f));
            }

            try
            {
                EnableAutoDriveRollSelection = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    objectId,
                    GARSAREX.ArcLink.Attributes.WeldController.EnableAutoDriveRollSelection);
                HasEnableAutoDriveRollSelection = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableAutoDriveRollSelection", f));
            }

            try
            {
                SenseLeadLossActionSetting = GARSAREXHelper.BLConnection.ReadByteAttribute(
                        objectId, 
                        GARSAREX.ArcLink.Attributes.WeldController.SenseLeadLossActionSetting);
                HasSenseLeadLossSetting = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.SenseLeadLossConfig", f));
            }

            try
            {
                WaterCoolerOnTimeSetting = GARSAREXHelper.BLConnection.ReadShortAttribute(
                        objectId, 
                        GARSAREX.ArcLink.Attributes.WeldController.WaterCoolerOnTime);
                HasWaterCoolerOnTimeSetting = true;
            }
            catch (Exception f)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.WaterCoolerOnTime", f));
            }
        }

        /// <summary>
        /// Writes CurrentModule, which must be non-null here, then nine flag/value pairs of one
        /// byte each, 18 bytes in all. The pair order is CTWD, weld set, auto drive, touch retract,
        /// system type, retract ramping, roll selection, sense lead loss, then water cooler. That
        /// differs from WriteToMachine's order and must match ReadFromStream exactly.
        /// </summary>
        public void WriteToStream(BinaryWriter w)
        {
            CurrentModule.WriteToStream(w);

            w.Write(HasAmpCTWDSetting);
            // An unflagged value is written as 0. Every value, including the uint system type and
            // the ushort water-cooler time, is cast to a single byte.
            w.Write((byte)(HasAmpCTWDSetting ? AmpCTWDSetting : 0));

            w.Write(HasWeldSetSelection);
            w.Write((byte)(HasWeldSetSelection ? WeldSetSelection : 0));

            w.Write(HasAutoDriveEnable);
            // Convert.ToByte(bool) gives 1 or 0, and the result is 0 whenever the Has flag is
            // clear.
            w.Write(Convert.ToByte(HasAutoDriveEnable && AutoDriveEnable));

            w.Write(HasTouchRetractStartingEnable);
            w.Write(Convert.ToByte(HasTouchRetractStartingEnable && TouchRetractStartingEnable));

            w.Write(HasSystemTypeSelection);
            w.Write((byte)(HasSystemTypeSelection ? SystemTypeSelection : 0));

            w.Write(HasRetractRampingEnable);
            w.Write(Convert.ToByte(HasRetractRampingEnable && RetractRampingEnable));
            
            w.Write(HasEnableAutoDriveRollSelection);
            w.Write(Convert.ToByte(HasEnableAutoDriveRollSelection && EnableAutoDriveRollSelection));

            w.Write(HasSenseLeadLossSetting);
            w.Write((byte)(HasSenseLeadLossSetting ? SenseLeadLossActionSetting : 0));

            w.Write(HasWaterCoolerOnTimeSetting);
            w.Write((byte)(HasWaterCoolerOnTimeSetting ? WaterCoolerOnTimeSetting : 0));
        }

        /// <summary>
        /// Reads one backup segment of segmentLength bytes. It counts the module block as 516 bytes
        /// without checking what ModuleInfo actually consumed. After that, each flag/value pair is
        /// read only if both of its bytes fit, so a shorter segment leaves the later settings at
        /// their current values. For segmentLength 520, CTWD (ending at 518) and weld set (ending
        /// at 520) are read and the rest are left alone. For 540, all nine pairs end at 534 and 6
        /// trailing bytes are discarded.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            int totalBytesRead = 0;

            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromStream(binaryReader);
            // Every offset that follows depends on this count matching what
            // ModuleInfo.ReadFromStream reads.
            totalBytesRead += 516;

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                // BinaryReader.ReadBoolean treats any nonzero byte as true.
                HasAmpCTWDSetting = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                AmpCTWDSetting = binaryReader.ReadByte();
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasWeldSetSelection = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                WeldSetSelection = binaryReader.ReadByte();
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasAutoDriveEnable = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                // Convert.ToBoolean maps any nonzero byte to true, which matches the 1/0 written
                // by WriteToStream.
                AutoDriveEnable = Convert.ToBoolean(binaryReader.ReadByte());
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasTouchRetractStartingEnable = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                TouchRetractStartingEnable = Convert.ToBoolean(binaryReader.ReadByte());
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasSystemTypeSelection = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                // Only the single stored byte is restored into the uint property.
                SystemTypeSelection = Convert.ToByte(binaryReader.ReadByte());
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasRetractRampingEnable = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                RetractRampingEnable = Convert.ToBoolean(binaryReader.ReadByte());
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasEnableAutoDriveRollSelection = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                EnableAutoDriveRollSelection = Convert.ToBoolean(binaryReader.ReadByte());
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasSenseLeadLossSetting = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                SenseLeadLossActionSetting = binaryReader.ReadByte();
                totalBytesRead += sizeof(byte);
            }

            if (totalBytesRead + (2 * sizeof(byte)) <= segmentLength)
            {
                HasWaterCoolerOnTimeSetting = binaryReader.ReadBoolean();
                totalBytesRead += sizeof(byte);
                // The single stored byte is widened back into the ushort property.
                WaterCoolerOnTimeSetting = binaryReader.ReadByte();
                totalBytesRead += sizeof(byte);
            }

            // Discards any bytes beyond the nine pairs so the reader ends at the segment boundary.
            // If segmentLength is below 516, totalBytesRead already exceeds it and nothing is
            // skipped.
            if (totalBytesRead < segmentLength)
            {
                binaryReader.ReadBytes((int)(segmentLength - totalBytesRead));
            }
        }
    }
}
