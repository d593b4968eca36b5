/*
 * Moves the production-monitoring out-of-limit settings between the connected machine, through
 * GARSAREXHelper.BLConnection, and a binary backup stream. These settings are the action codes,
 * sample values, warning-level percentages and the required-limits word. The constructor finds the
 * production-monitoring object once and caches its id, along with whether the machine has WLP
 * attributes and weld score. The machine and stream methods consult these cached values, and
 * WriteToMachine can replace the id. Machine access goes one attribute at a time, each in its own
 * try block, so a failure is logged as a warning and the remaining attributes are still processed.
 * ReadFromStream consumes fields in exactly the order WriteToStream emits them.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.IO;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// When a machine read fails, or a stream segment ends early, the affected properties are not
    /// reset. They keep the value they held before.
    /// </summary>
    public class OutOfLimitActions
    {
        /// <summary>
        /// Object id used for every attribute access. It stays negative when the constructor found
        /// neither object class; ReadFromMachine then returns early, and WriteToMachine proceeds
        /// only once it is given a non-negative id.
        /// </summary>
        private int prodMonId;
        /// <summary>
        /// Revision reported by CheckProdMonVersion, refreshed at the start of each machine read or
        /// write. Weld-score attributes are touched only when it is above 4.
        /// </summary>
        private int prodMonRev;

        /// <summary>
        /// Captured once in the constructor and used by ReadFromMachine and WriteToStream.
        /// WriteToMachine instead asks MachineHasWeldScore again.
        /// </summary>
        private bool hasWeldScore;
        /// <summary>
        /// This single flag gates all reads and writes of warning-level percentages. ReadFromStream
        /// also uses it to decide whether the segment still holds those bytes.
        /// </summary>
        private bool hasWLP;

        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Queries the machine immediately, so the cached id and flags describe whichever machine
        /// is connected when the instance is created.
        /// </summary>
        public OutOfLimitActions()
        {
            prodMonId = GARSAREXHelper.GetObjectId(ObjectClass.PRODUCTION_MONITORING);
            if (prodMonId < 0)
            {
                // Found no ObjectClass.PRODUCTION_MONITORING, let's see if there is 
                // ObjectClass.PRODUCTION_MONITORING_INT_SEN
                prodMonId = GARSAREXHelper.GetObjectId(ObjectClass.PRODUCTION_MONITORING_INT_SEN);
            }

            // The presence of WLPCurrent alone is taken to mean that every WLP attribute can be
            // read and written, including time, voltage, WFS and weld score.
            hasWLP = GARSAREXHelper.BLConnection.AttributeExists(
                            prodMonId, Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPCurrent);
            hasWeldScore = GARSAREXHelper.MachineHasWeldScore();
        }

        /// <summary>
        /// Replaced by a fresh ModuleInfo on every machine read and stream read. WriteToStream
        /// dereferences it without a null check, so one of the reads must run first.
        /// </summary>
        public ModuleInfo CurrentModule { get; set; }

        /// <summary>
        /// Action codes go to and from the machine as raw 16-bit values, with no conversion.
        /// </summary>
        public UInt16 StatsTimeAction { get; set; }
        public UInt16 AmpLimitAction { get; set; }
        public UInt16 VoltLimitAction { get; set; }
        public UInt16 WfsLimitAction { get; set; }

        /// <summary>
        /// The machine attribute holds this value multiplied by 50 and truncated. For example, 0.5
        /// is sent as 25, and 25 read back becomes 0.5.
        /// </summary>
        public double AmpLimitSamples { get; set; }
        public double VoltLimitSamples { get; set; }
        public double WfsLimitSamples { get; set; }

        public UInt16 WeldScoreLimAct { get; set; }

        public double WeldScoreLimitSamples { get; set; }

        // WarningLimitsPercentages
        public byte WeldTimeWarningLevelPercent { get; set; }
        /// <summary>
        /// Read from the machine only inside the weld-score block, so it needs a revision above 4
        /// and weld score as well as WLP support. In the stream it is present only when the
        /// weld-score flag is set.
        /// </summary>
        public byte WeldScoreWarningLevelPercent { get; set; }
        /// <summary>
        /// These four percentages move as one group. Machine access happens only when hasWLP is
        /// true, and in the stream they follow RequiredLimits in the order time, current, voltage,
        /// WFS.
        /// </summary>
        public byte AmpWarningLevelPercent { get; set; }
        public byte VoltWarningLevelPercent { get; set; }
        public byte WfsWarningLevelPercent { get; set; }

        /// <summary>
        /// Read and written only when the machine reports that the RequiredLimitsConfig attribute
        /// exists; otherwise it keeps its current value.
        /// </summary>
        public UInt16 RequiredLimits { get; set; }

        /// <summary>
        /// Pushes every property to the machine, attribute by attribute. A negative pmObj aborts
        /// before anything is written. A non-negative one replaces the cached prodMonId for this
        /// call and for later calls, ReadFromMachine included.
        /// </summary>
        public void WriteToMachine(int pmObj)
        {
            if (pmObj < 0)
            {
                return;
            }

            if (pmObj != -1)
            {
                prodMonId = pmObj;
            }

            // Re-read on each call because pmObj may name a different object than the one found in
            // the constructor.
            prodMonRev = GARSAREXHelper.CheckProdMonVersion(prodMonId);

            // Errors from each write are logged and not rethrown, so one rejected attribute does
            // not stop the writes after it.
            try
            {
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_StatsTimeAction, StatsTimeAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.StatsTimeAction",
                    e));
            }
            try
            {
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_AmpLimitAction, AmpLimitAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.AmpLimitAction",
                    e));
            }
            try
            {
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_VoltLimitAction, VoltLimitAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.VoltLimitAction",
                    e));
            }
            try
            {
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WfsLimitAction, WfsLimitAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.WfsLimitAction",
                    e));
            }
            try
            {
                // The value is scaled by 50 and the cast truncates toward zero. For example, 0.51
                // becomes 25.5 and is sent as 25, which reads back as 0.5. Values above 1310.7 do
                // not fit the 16-bit attribute.
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_AmpLimitSamples,
                    (UInt16)(Convert.ToDouble(AmpLimitSamples) * 50));
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.AmpLimitSamples",
                    e));
            }
            try
            {
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_VoltLimitSamples,
                    (UInt16)(Convert.ToDouble(VoltLimitSamples) * 50));
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.VoltLimitSamples",
                    e));
            }
            try
            {
                GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WfsLimitSamples,
                    (UInt16)(Convert.ToDouble(WfsLimitSamples) * 50));
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException("Error writing Attributes.ProductionMonitoring.WfsLimitSamples",
                    e));
            }

            // In this block every WLP percentage is written as a single byte, the weld-score one
            // included, whatever the weld-score support.
            if (hasWLP)
            {
                // Warning limit percentages
                try
                {
                    GARSAREXHelper.BLConnection
                    .WriteByteAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPTime, WeldTimeWarningLevelPercent);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WLPTime", e));
                }
                try
                {
                    GARSAREXHelper.BLConnection
                    .WriteByteAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPCurrent, AmpWarningLevelPercent);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WLPCurrent", e));
                }
                try
                {
                    GARSAREXHelper.BLConnection
                    .WriteByteAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPVoltage, VoltWarningLevelPercent);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WLPVoltage", e));
                }
                try
                {
                    GARSAREXHelper.BLConnection
                    .WriteByteAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPWFS, WfsWarningLevelPercent);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WLPWFS", e));
                }
                try
                {
                    GARSAREXHelper.BLConnection
                    .WriteByteAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPWeldScore, WeldScoreWarningLevelPercent);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WLPWeldScore", e));
                }
            }

            // Besides the revision check, this asks the machine again whether it has weld score,
            // where ReadFromMachine uses the cached hasWeldScore.
            if ((prodMonRev > 4) && GARSAREXHelper.MachineHasWeldScore())
            {
                // Weld Score
                try
                {
                    GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WeldScoreLimAct, WeldScoreLimAct);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WeldScoreLimAct", e));
                }
                try
                {
                    // Same scaling by 50 as the other sample values.
                    GARSAREXHelper.BLConnection
                    .WriteShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WeldScoreLimSamp,
                    (UInt16)(Convert.ToDouble(WeldScoreLimitSamples) * 50));
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.WeldScoreLimSamp", e));
                }
                if (hasWLP)
                {
                    try
                    {
                        GARSAREXHelper.BLConnection
                        .WriteShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPWeldScore,
                        WeldScoreWarningLevelPercent);
                    }
                    catch (Exception e)
                    {
                        logger.Warn(
                            new ApplicationException(
                        "Error writing Attributes.ProductionMonitoring.WLPWeldScore", e));
                    }
                }
            }

            // Required Limits Configuration
            try
            {
                // Checking existence first lets machines without this attribute be skipped without
                // a warning. An exception from the check itself lands in the same handler.
                if (GARSAREXHelper.BLConnection.AttributeExists(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_RequiredLimitsConfig))
                {
                    GARSAREXHelper.BLConnection
                        .WriteShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_RequiredLimitsConfig,
                        RequiredLimits);
                }
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error writing Attributes.ProductionMonitoring.RequiredLimitsConfig", e));
            }
        }

        /// <summary>
        /// Fills the properties from the machine, mirroring WriteToMachine. It uses the id cached
        /// at construction or set by the last WriteToMachine.
        /// </summary>
        public void ReadFromMachine()
        {
            // Created before the early return, so CurrentModule is never null after this call.
            // WriteToStream can then still run when no production-monitoring object exists.
            CurrentModule = new ModuleInfo(null);
            if (prodMonId < 0)
            {
                // There isn't pwm with prodmon
                return;
            }

            prodMonRev = GARSAREXHelper.CheckProdMonVersion(prodMonId);

            // Module details come from the same object the limits are read from.
            CurrentModule.ReadFromMachine(prodMonId);

            // On a failed read the property keeps its earlier value, the warning is logged, and
            // reading continues with the next attribute.
            try
            {
                StatsTimeAction =
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_StatsTimeAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                "Error reading Attributes.ProductionMonitoring.StatsTimeAction", e));
            }

            try
            {
                AmpLimitAction =
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_AmpLimitAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.AmpLimitAction", e));
            }
            try
            {
                VoltLimitAction =
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_VoltLimitAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.VoltLimitAction", e));
            }
            try
            {
                WfsLimitAction =
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WfsLimitAction);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.WfsLimitAction", e));
            }
            try
            {
                // Reverses the write scaling: the raw count is divided by 50d, so 25 becomes 0.5.
                // Dividing by a double keeps the fraction that integer division would drop.
                AmpLimitSamples =
                    Convert.ToDouble(
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_AmpLimitSamples) / 50d);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.AmpLimitSamples", e));
            }
            try
            {
                VoltLimitSamples =
                    Convert.ToDouble(
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_VoltLimitSamples) / 50d);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.VoltLimitSamples", e));
            }
            try
            {
                WfsLimitSamples =
                    Convert.ToDouble(
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WfsLimitSamples) / 50d);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.WfsLimitSamples", e));
            }

            // Only four percentages are read here. The weld-score percentage is read later, under
            // the weld-score condition.
            if (hasWLP)
            {
                // Warning limit percentages
                try
                {
                    WeldTimeWarningLevelPercent =
                        GARSAREXHelper.BLConnection
                        .ReadByteAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPTime);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                        "Error reading Attributes.ProductionMonitoring.WLPTime", e));
                }
                try
                {
                    AmpWarningLevelPercent =
                        GARSAREXHelper.BLConnection
                        .ReadByteAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPCurrent);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                        "Error reading Attributes.ProductionMonitoring.WLPCurrent", e));
                }
                try
                {
                    VoltWarningLevelPercent =
                        GARSAREXHelper.BLConnection
                        .ReadByteAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPVoltage);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                        "Error reading Attributes.ProductionMonitoring.WLPVoltage", e));
                }
                try
                {
                    WfsWarningLevelPercent =
                        GARSAREXHelper.BLConnection
                        .ReadByteAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPWFS);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                        "Error reading Attributes.ProductionMonitoring.WLPWFS", e));
                }
            }

            // Combines the cached hasWeldScore from construction with the revision just read.
            if ((prodMonRev > 4) && hasWeldScore)
            {
                // Weld Score
                try
                {
                    WeldScoreLimAct =
                        GARSAREXHelper.BLConnection
                        .ReadShortAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WeldScoreLimAct);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                        "Error reading Attributes.ProductionMonitoring.WeldScoreLimAct", e));
                }
                try
                {
                    WeldScoreLimitSamples =
                        Convert.ToDouble(
                            GARSAREXHelper.BLConnection
                            .ReadShortAttribute(prodMonId,
                            Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WeldScoreLimSamp) / 50d);
                }
                catch (Exception e)
                {
                    logger.Warn(
                        new ApplicationException(
                        "Error reading Attributes.ProductionMonitoring.WeldScoreLimSamp", e));
                }
                if (hasWLP)
                {
                    try
                    {
                        WeldScoreWarningLevelPercent =
                        GARSAREXHelper.BLConnection
                        .ReadByteAttribute(prodMonId,
                        Attributes.ProductionMonitoring.ProductionMonitoring_Obj_WLPWeldScore);
                    }
                    catch (Exception e)
                    {
                        logger.Warn(
                            new ApplicationException(
                            "Error reading Attributes.ProductionMonitoring.WLPWeldScore", e));
                    }
                }
            }

            try
            {
                // When the attribute is missing, RequiredLimits is left alone, so a value from an
                // earlier read or stream load survives.
                if (GARSAREXHelper.BLConnection.AttributeExists(prodMonId, 
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_RequiredLimitsConfig))
                RequiredLimits =
                    GARSAREXHelper.BLConnection
                    .ReadShortAttribute(prodMonId,
                    Attributes.ProductionMonitoring.ProductionMonitoring_Obj_RequiredLimitsConfig);
            }
            catch (Exception e)
            {
                logger.Warn(
                    new ApplicationException(
                    "Error reading Attributes.ProductionMonitoring.RequiredLimitsConfig", e));
            }
        }

        /// <summary>
        /// Loads one backup segment of segmentLength bytes starting at the current reader position.
        /// The optional trailing fields are read only while the position is still before the
        /// segment's end.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            // Example: at position 100 with segmentLength 80, endPos is 180. Once the reads reach
            // 180 or beyond, the method returns and leaves the later fields unchanged.
            long endPos = binaryReader.BaseStream.Position + segmentLength;

            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromStream(binaryReader);

            // The fixed part is four 2-byte action codes, then three 8-byte sample values: 32
            // bytes after the module info. The samples are stored as doubles, without the factor
            // of 50.
            StatsTimeAction = binaryReader.ReadUInt16();
            AmpLimitAction = binaryReader.ReadUInt16();
            VoltLimitAction = binaryReader.ReadUInt16();
            WfsLimitAction = binaryReader.ReadUInt16();

            AmpLimitSamples = binaryReader.ReadDouble();
            VoltLimitSamples = binaryReader.ReadDouble();
            WfsLimitSamples = binaryReader.ReadDouble();

            // This flag says whether the weld-score action and samples follow, 10 more bytes. It
            // also decides below whether a weld-score percentage byte ends the segment. It does
            // not change hasWeldScore.
            bool tempIsWeldScore = binaryReader.ReadBoolean();
            if (tempIsWeldScore)
            {
                WeldScoreLimAct = binaryReader.ReadUInt16();
                WeldScoreLimitSamples = binaryReader.ReadDouble();
            }

            // A segment that stops here holds no RequiredLimits, and the property keeps its
            // current value.
            if (binaryReader.BaseStream.Position >= endPos)
            {
                return;
            }

            RequiredLimits = binaryReader.ReadUInt16();

            if (binaryReader.BaseStream.Position >= endPos)
            {
                return;
            }

            // Whether the percentage bytes are read depends on the hasWLP flag computed in the
            // constructor for the connected machine, not on anything stored in the stream.
            if (!hasWLP)
            {
                return;
            }

            WeldTimeWarningLevelPercent = binaryReader.ReadByte();
            AmpWarningLevelPercent = binaryReader.ReadByte();
            VoltWarningLevelPercent = binaryReader.ReadByte();
            WfsWarningLevelPercent = binaryReader.ReadByte();

            if (tempIsWeldScore)
            {
                WeldScoreWarningLevelPercent = binaryReader.ReadByte();
            }
        }

        /// <summary>
        /// Writes the segment that ReadFromStream parses. CurrentModule must have been set by a
        /// read first; otherwise the first line throws a NullReferenceException.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            CurrentModule.WriteToStream(binaryWriter);

            binaryWriter.Write(StatsTimeAction);
            binaryWriter.Write(AmpLimitAction);
            binaryWriter.Write(VoltLimitAction);
            binaryWriter.Write(WfsLimitAction);

            binaryWriter.Write(AmpLimitSamples);
            binaryWriter.Write(VoltLimitSamples);
            binaryWriter.Write(WfsLimitSamples);

            // The flag comes from the cached hasWeldScore, so weld-score values are saved whenever
            // the machine had weld score at construction. The revision check used for machine
            // access plays no part here.
            binaryWriter.Write(hasWeldScore);
            if (hasWeldScore)
            {
                binaryWriter.Write(WeldScoreLimAct);
                binaryWriter.Write(WeldScoreLimitSamples);
            }

            // Always written, so a segment produced here always reaches the RequiredLimits field
            // in ReadFromStream.
            binaryWriter.Write(RequiredLimits);

            // The percentage bytes are appended only when hasWLP is true. ReadFromStream uses the
            // same flag to know whether to read them.
            if (!hasWLP)
            {
                return;
            }

            binaryWriter.Write(WeldTimeWarningLevelPercent);
            binaryWriter.Write(AmpWarningLevelPercent);
            binaryWriter.Write(VoltWarningLevelPercent);
            binaryWriter.Write(WfsWarningLevelPercent);

            if (hasWeldScore)
            {
                binaryWriter.Write(WeldScoreWarningLevelPercent);
            }
        }
    }
}
