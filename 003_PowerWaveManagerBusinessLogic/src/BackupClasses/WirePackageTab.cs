/*
 * Holds the consumable wire package attributes of one or two feedheads and moves them between a
 * machine object and a backup file stream. TargetClass picks the path: PMSetupGroup goes through
 * ProductionMonitoring attributes on GARSAREXHelper.BLConnection and uses only the first set, any
 * other class goes through the WireDrive feedhead 1 helpers, and WireFeedModuleFeedhead2 adds the
 * feedhead 2 set. Every machine call addresses the shared objectId. Most single attribute reads
 * and writes catch their own exception and log a warning, so one failure leaves that property as
 * it was and the rest still run. ReadFromStream must use the TargetClass that WriteToStream used,
 * because that class decides how many fields the segment holds.
 */
using System;
using System.IO;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class WirePackageTab
    {
        #region Constructor
        /// <summary>
        /// An obj of -1 means look the object up: the lookup uses the PMSetupGroup class whatever
        /// objClass is, and a negative result falls back to the ProductionMonitoring class. Any
        /// other obj is taken as given. The two feedhead 1 strings start empty so WriteToStream has
        /// a string for them even if no read fills them.
        /// </summary>
        public WirePackageTab(GARSAREX.ArcLink.ObjectClass objClass = GARSAREX.ArcLink.ObjectClass.PMSetupGroup, int obj = -1)
        {
            ConsSerialNum1 = String.Empty;
            FeedheadName1 = String.Empty;
            TargetClass = objClass;
            objectId = (obj != -1) ? obj : GARSAREXHelper.GetObjectId(GARSAREX.ArcLink.ObjectClass.PMSetupGroup);
            if (objectId < 0) objectId = GARSAREXHelper.GetObjectId(GARSAREX.ArcLink.ObjectClass.ProductionMonitoring);
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Object number every machine read and write addresses. Set by the constructor;
        /// WriteToMachine replaces it when passed anything but -1, and the new number then also
        /// serves later ReadFromMachine calls.
        /// </summary>
        int objectId;
        /// <summary>
        /// Receives each caught attribute failure as a warning that wraps the original exception in
        /// an ApplicationException named after the attribute.
        /// </summary>
        NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the source module's info
        /// </summary>
        public ModuleInfo CurrentModule { get; set; }

        /// <summary>
        /// Set 1 fields are used for every TargetClass; on PMSetupGroup they map to
        /// ProductionMonitoring attributes, otherwise to the feedhead 1 WireDrive attributes.
        /// </summary>
        public float InitConsumableWeight1 { get; set; }

        public float CurrentConsumableWeight1 { get; set; }

        public float WarningConsumableWeight1 { get; set; }

        /// <summary>
        /// Kept as text, unlike the other values in the set, and sent with the untyped
        /// WriteAttribute on the PMSetupGroup path.
        /// </summary>
        public string CurrentWireDiameter1 { get; set; }

        /// <summary>
        /// Stored as two bytes in the stream and sent with the short attribute calls on the
        /// PMSetupGroup path.
        /// </summary>
        public ushort ConsumableDensitySel1 { get; set; }

        public float UserDefinedConsumableDensity1 { get; set; }

        /// <summary>
        /// Not read or written on the PMSetupGroup path, where ReadFromMachine clears it and the
        /// stream omits it.
        /// </summary>
        public string ConsSerialNum1 { get; set; }

        public string FeedheadName1 { get; set; }

        /// <summary>
        /// Set 2 fields are only read, written and streamed when TargetClass is
        /// WireFeedModuleFeedhead2; for other classes they keep whatever value they held.
        /// </summary>
        public float InitConsumableWeight2 { get; set; }

        public float CurrentConsumableWeight2 { get; set; }

        public float WarningConsumableWeight2 { get; set; }

        public string CurrentWireDiameter2 { get; set; }

        public ushort ConsumableDensitySel2 { get; set; }

        public float UserDefinedConsumableDensity2 { get; set; }

        /// <summary>
        /// Starts null, unlike the feedhead 1 strings, so for WireFeedModuleFeedhead2 it must hold
        /// a string, from a read or from the caller, before WriteToStream writes it.
        /// </summary>
        public string ConsSerialNum2 { get; set; }

        public string FeedheadName2 { get; set; }

        /// <summary>
        /// Chooses the attribute family in the machine paths and the segment layout in the stream
        /// paths.
        /// </summary>
        public GARSAREX.ArcLink.ObjectClass TargetClass { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Writes set 1 through one path chosen by TargetClass, then set 2 as well for
        /// WireFeedModuleFeedhead2, so a feedhead 2 target gets both sets written to the same
        /// objectId. Passing -1 keeps the current objectId.
        /// </summary>
        public void WriteToMachine(int obj)
        {
            if (obj != -1) objectId = obj;

            if (TargetClass == GARSAREX.ArcLink.ObjectClass.PMSetupGroup)
            {
                WriteProdMonConsumableAttributes();
            }
            else
            {
                WriteFeedhead1ConsumableAttributes();
            }
            // Wire Package moved to FH1, JBox only, so only write to FH2 for FH2
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.WireFeedModuleFeedhead2)
            {
                WriteFeedhead2ConsumableAttributes();
            }
        }

        /// <summary>
        /// Each of the first six writes has its own try, so a rejected attribute only logs a
        /// warning and the next one is still tried.
        /// </summary>
        private void WriteFeedhead1ConsumableAttributes()
        {
            try
            {
                WriteWireDrive.SetInitConsumWeightFeedhead1(objectId, InitConsumableWeight1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.InitConsumWeight", ex));
            }

            try
            {
                WriteWireDrive.SetCurConsumWeightFeedhead1(objectId, CurrentConsumableWeight1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.CurConsumWeight", ex));
            }

            try
            {
                WriteWireDrive.SetWarnConsumWeightFeedhead1(objectId, WarningConsumableWeight1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.WarnConsumWeight", ex));
            }

            try
            {
                WriteWireDrive.SetCurWireDiamFeedhead1(objectId, CurrentWireDiameter1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.CurWireDiam", ex));
            }

            try
            {
                WriteWireDrive.SetConsumDensSelFeedhead1(objectId, ConsumableDensitySel1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.ConsumDensSel", ex));
            }

            try
            {
                WriteWireDrive.SetUserDefConsDensFeedhead1(objectId, UserDefinedConsumableDensity1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.UserDefConsDens", ex));
            }

            // The serial number and name writes are outside any try, so an exception from them
            // leaves WriteToMachine and skips any feedhead 2 writes after it. A
            // WireFeedModuleFeedhead2 target uses the WriteWireDrive setters and returns; other
            // classes go through CommonHelpers.
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.WireFeedModuleFeedhead2)
            {
                WriteWireDrive.SetConsumSerialNumber1(objectId, ConsSerialNum1);
                WriteWireDrive.SetFeederName1(objectId, FeedheadName1);
                return;
            }

            CommonHelpers.WriteConsSerialNumber(objectId, ConsSerialNum1);
            CommonHelpers.WriteWireDriveName(objectId, FeedheadName1);
        }

        /// <summary>
        /// Mirrors the feedhead 1 write using the feedhead 2 setters and set 2 values, with the
        /// same per-attribute tries and the same unwrapped serial number and name writes at the
        /// end.
        /// </summary>
        private void WriteFeedhead2ConsumableAttributes()
        {
            try
            {
                WriteWireDrive.SetInitConsumWeightFeedhead2(objectId, InitConsumableWeight2);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.InitConsumWeight", ex));
            }

            try
            {
                WriteWireDrive.SetCurConsumWeightFeedhead2(objectId, CurrentConsumableWeight2);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.CurConsumWeight", ex));
            }

            try
            {
                WriteWireDrive.SetWarnConsumWeightFeedhead2(objectId, WarningConsumableWeight2);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.WarnConsumWeight", ex));
            }

            try
            {
                WriteWireDrive.SetCurWireDiamFeedhead2(objectId, CurrentWireDiameter2);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.CurWireDiam", ex));
            }

            try
            {
                WriteWireDrive.SetConsumDensSelFeedhead2(objectId, ConsumableDensitySel2);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.ConsumDensSel", ex));
            }

            try
            {
                WriteWireDrive.SetUserDefConsDensFeedhead2(objectId, UserDefinedConsumableDensity2);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WireDrive.UserDefConsDens", ex));
            }

            if (TargetClass == GARSAREX.ArcLink.ObjectClass.WireFeedModuleFeedhead2)
            {
                WriteWireDrive.SetConsumSerialNumber2(objectId, ConsSerialNum2);
                WriteWireDrive.SetFeederName2(objectId, FeedheadName2);
                return;
            }

            CommonHelpers.WriteConsSerialNumber(objectId, ConsSerialNum2);
            CommonHelpers.WriteWireDriveName(objectId, FeedheadName2);
        }

        /// <summary>
        /// Writes only the six set 1 values as ProductionMonitoring attributes, picking the typed
        /// call per value: float writes for weights and density, the plain write for the diameter
        /// text and the short write for the density selection. Serial number and feeder name are
        /// not sent.
        /// </summary>
        private void WriteProdMonConsumableAttributes()
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.InitConsumWeight, InitConsumableWeight1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.ProductionMonitoring.InitConsumWeight", ex));
            }

            try
            {
                GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.CurConsumWeight, CurrentConsumableWeight1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.ProductionMonitoring.CurConsumWeight", ex));
            }

            try
            {
                GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.WarnConsumWeight, WarningConsumableWeight1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.ProductionMonitoring.WarnConsumWeight", ex));
            }

            try
            {
                GARSAREXHelper.BLConnection.WriteAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.CurWireDiam, CurrentWireDiameter1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.ProductionMonitoring.CurWireDiam", ex));
            }

            try
            {
                GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.ConsumDensSel, ConsumableDensitySel1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.ProductionMonitoring.ConsumDensSel", ex));
            }

            try
            {
                GARSAREXHelper.BLConnection.WriteFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.UserDefConsDens, UserDefinedConsumableDensity1);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.ProductionMonitoring.UserDefConsDens", ex));
            }
        }

        /// <summary>
        /// Read the wire package attributes from the machine
        /// </summary>
        public void ReadFromMachine()
        {
            // A fresh ModuleInfo replaces any earlier one and is read from objectId before the
            // attributes, so a WriteToStream afterwards streams this object's module info.
            CurrentModule = new ModuleInfo();
            CurrentModule.ReadFromMachine(objectId);

            // Dispatch mirrors WriteToMachine; a failed read in any branch skips its assignment
            // and leaves that property at its earlier value, for example one loaded from a stream,
            // rather than resetting it.
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.PMSetupGroup)
            {
                ReadProdMonConsumableAttributes();
            }
            else
            {
                ReadFeedhead1ConsumableAttributes();
            }

            // Wire Package moved to FH1, JBox only, so only read FH2 for FH2
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.WireFeedModuleFeedhead2)
            {
                ReadFeedhead2ConsumableAttributes();                
            }
        }

        /// <summary>
        /// Fills set 1 from ProductionMonitoring attributes, with the typed read that matches each
        /// write.
        /// </summary>
        private void ReadProdMonConsumableAttributes()
        {
            try
            {
                InitConsumableWeight1 = GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.InitConsumWeight);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.InitConsumWeight", ex));
            }

            try
            {
                CurrentConsumableWeight1 = GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.CurConsumWeight);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.CurConsumWeight", ex));
            }

            try
            {
                WarningConsumableWeight1 = GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.WarnConsumWeight);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.WarnConsumWeight", ex));
            }

            try
            {
                CurrentWireDiameter1 = GARSAREXHelper.BLConnection.ReadAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.CurWireDiam);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.CurWireDiam", ex));
            }

            try
            {
                ConsumableDensitySel1 = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.ConsumDensSel);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.ConsumDensSel", ex));
            }

            try
            {
                UserDefinedConsumableDensity1 = GARSAREXHelper.BLConnection.ReadFloatAttribute(objectId, GARSAREX.ArcLink.Attributes.ProductionMonitoring.UserDefConsDens);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.UserDefConsDens", ex));
            }

            // These aren't populated for PMSetupGroup through module scan
            // On the PMSetupGroup, consumable material here is considered the first feedhead
            ConsSerialNum1 = string.Empty;
            FeedheadName1 = string.Empty;

        }

        /// <summary>
        /// Reads eight attributes, each in its own try; the getters' results are cast to the
        /// property types, float for weights and densities and ushort for the density selection.
        /// Unlike the write path, serial number and name failures are caught here too.
        /// </summary>
        private void ReadFeedhead1ConsumableAttributes()
        {
            try
            {
                InitConsumableWeight1 = (float)ReadWireDrive.GetInitConsumWeightFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.InitConsumWeight", ex));
            }

            try
            {
                CurrentConsumableWeight1 = (float)ReadWireDrive.GetCurConsumWeightFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.CurConsumWeight", ex));
            }

            try
            {
                WarningConsumableWeight1 = (float)ReadWireDrive.GetWarnConsumWeightFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.WarnConsumWeight", ex));
            }

            try
            {
                CurrentWireDiameter1 = ReadWireDrive.GetCurWireDiamFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.CurWireDiam", ex));
            }

            try
            {
                ConsumableDensitySel1 = (ushort)ReadWireDrive.GetConsumDensSelFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.ConsumDensSel", ex));
            }

            try
            {
                UserDefinedConsumableDensity1 = (float)ReadWireDrive.GetUserDefConsDensFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.UserDefConsDens", ex));
            }
           
            try
            {
                ConsSerialNum1 = ReadWireDrive.GetConsumSerialNumberFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.ConsumSerialNumber", ex));
            }

            try
            {
                FeedheadName1 = ReadWireDrive.GetFeederNameFeedhead1(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.WireDriveName", ex));
            }            
        }

        /// <summary>
        /// Same eight reads as feedhead 1 through the feedhead 2 getters, filling set 2.
        /// </summary>
        private void ReadFeedhead2ConsumableAttributes()
        {
            try
            {
                InitConsumableWeight2 = (float)ReadWireDrive.GetInitConsumWeightFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.InitConsumWeight", ex));
            }

            try
            {
                CurrentConsumableWeight2 = (float)ReadWireDrive.GetCurConsumWeightFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.CurConsumWeight", ex));
            }

            try
            {
                WarningConsumableWeight2 = (float)ReadWireDrive.GetWarnConsumWeightFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.WarnConsumWeight", ex));
            }

            try
            {
                CurrentWireDiameter2 = ReadWireDrive.GetCurWireDiamFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.CurWireDiam", ex));
            }

            try
            {
                ConsumableDensitySel2 = (ushort)ReadWireDrive.GetConsumDensSelFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.ConsumDensSel", ex));
            }

            try
            {
                UserDefinedConsumableDensity2 = (float)ReadWireDrive.GetUserDefConsDensFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.UserDefConsDens", ex));
            }

            try
            {
                ConsSerialNum2 = ReadWireDrive.GetConsumSerialNumberFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.ConsumSerialNumber", ex));
            }

            try
            {
                FeedheadName2 = ReadWireDrive.GetFeederNameFeedhead2(objectId);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WireDrive.WireDriveName", ex));
            }            
        }

        /// <summary>
        /// Write a wire package segment to the Workpoint backup file
        /// </summary>
        /// <param name="binaryWriter"></param>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            // Layout: the ModuleInfo block, then set 1 as three 4-byte floats, a length-prefixed
            // diameter string, a 2-byte density selection and one more float, which is 18 bytes
            // plus the string, or 19 bytes when the diameter is empty. CurrentModule must already
            // be set, by a read or by the caller.
            CurrentModule.WriteToStream(binaryWriter);

            binaryWriter.Write(InitConsumableWeight1);
            binaryWriter.Write(CurrentConsumableWeight1);
            binaryWriter.Write(WarningConsumableWeight1);
            // BinaryWriter throws on a null string, so a diameter never read is written as an
            // empty string.
            binaryWriter.Write(CurrentWireDiameter1 ?? String.Empty);
            binaryWriter.Write(ConsumableDensitySel1);
            binaryWriter.Write(UserDefinedConsumableDensity1);
            // FH1 only gets skipped for product monitoring
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.PMSetupGroup) return;
            
            // Targets other than PMSetupGroup add the feedhead 1 serial number and name as two
            // more length-prefixed strings.
            binaryWriter.Write(ConsSerialNum1);
            binaryWriter.Write(FeedheadName1);
            
            // Feedhead 2 repeats the set 1 layout with its serial number and name appended, in the
            // order ReadFromStream reads them back.
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.WireFeedModuleFeedhead2)
            {
                binaryWriter.Write(InitConsumableWeight2);
                binaryWriter.Write(CurrentConsumableWeight2);
                binaryWriter.Write(WarningConsumableWeight2);
                binaryWriter.Write(CurrentWireDiameter2 ?? String.Empty);
                binaryWriter.Write(ConsumableDensitySel2);
                binaryWriter.Write(UserDefinedConsumableDensity2);
                binaryWriter.Write(ConsSerialNum2);
                binaryWriter.Write(FeedheadName2);
            }
        }

        /// <summary>
        /// Read a wire package segment from a Workpoint backup file stream
        /// </summary>
        /// <param name="binaryReader"></param>
        public void ReadFromStream(BinaryReader binaryReader)
        {
            // Consumes exactly the fields WriteToStream emits for the current TargetClass and
            // takes no segment length, so a TargetClass that differs from the writer's stops short
            // or reads into the next segment's bytes. Example: a PMSetupGroup segment with an
            // empty diameter ends 19 bytes after the module block; reading it as a feedhead 1
            // target would then read two more strings beyond it.
            CurrentModule = new ModuleInfo();
            CurrentModule.ReadFromStream(binaryReader);

            // Reads use the writer's types in the same order: ReadSingle for each float,
            // ReadString for each string and ReadUInt16 for the density selection.
            InitConsumableWeight1 = binaryReader.ReadSingle();
            CurrentConsumableWeight1 = binaryReader.ReadSingle();
            WarningConsumableWeight1 = binaryReader.ReadSingle();
            CurrentWireDiameter1 = binaryReader.ReadString();
            ConsumableDensitySel1 = binaryReader.ReadUInt16();
            UserDefinedConsumableDensity1 = binaryReader.ReadSingle();
            // FH1 stuff skipped for product monitoring object
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.PMSetupGroup) return;
            ConsSerialNum1 = binaryReader.ReadString();
            FeedheadName1 = binaryReader.ReadString();
            
            if (TargetClass == GARSAREX.ArcLink.ObjectClass.WireFeedModuleFeedhead2)
            {
                InitConsumableWeight2 = binaryReader.ReadSingle();
                CurrentConsumableWeight2 = binaryReader.ReadSingle();
                WarningConsumableWeight2 = binaryReader.ReadSingle();
                CurrentWireDiameter2 = binaryReader.ReadString();
                ConsumableDensitySel2 = binaryReader.ReadUInt16();
                UserDefinedConsumableDensity2 = binaryReader.ReadSingle();
                ConsSerialNum2 = binaryReader.ReadString();
                FeedheadName2 = binaryReader.ReadString();
            }
        }

        #endregion

        
    }
}
