/*
 * Keeps a welding machine's job memories in two linked forms. One is a raw memory sector, loaded
 * from the machine, a file or a binary stream. The other is an array of MemoryState objects, one
 * per job number, that callers edit. Every load sorts each memory's parameters into a fixed order
 * and rebuilds the MemoryState array from the sector. Every save first copies the MemoryState
 * edits back into the sector, then writes it to a file, the machine or a stream. jobMemorySector
 * and MemoryStates are the shared state, and most members assume a read has already set
 * jobMemorySector. CSV export and per-bank process category lookups work directly on the sector's
 * banks.
 */
#pragma warning disable 1591
#region

using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

#endregion

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Implements IJobMemoryManager. jobMemorySector holds the raw data and MemoryStates is the
    /// editable view of it; the read methods fill both, and the write methods reconcile them before
    /// output.
    /// </summary>
    public class JobModeController : IJobMemoryManager
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// A parameter's position in this array is its sort rank. ID 60 ranks 0, ID 15 ranks 1, and
        /// an ID not listed ranks int.MaxValue, so it sorts after all listed IDs.
        /// </summary>
        private static readonly uint[] ParameterSortOrderGMAW = {
            60,
            15,
            21,
            58,
            1,
            5,
            6,
            7,
            61,
            8,
            13,
            23,
            62,
            24,
            29,
            31,
            32
        };
        /// <summary>
        /// Stays null until ReadJobMemories or ReadFromStream builds it; the bank accessors,
        /// CreateDefaultParameter and the write paths all dereference it.
        /// </summary>
        private UserMemorySector jobMemorySector;
        /// <summary>
        /// Template copied by AddJobMemory, chosen by SetDefaultMemory; when it is null,
        /// AddJobMemory falls back to the first non-null memory in bank 0.
        /// </summary>
        private UserMemory defaultJobMemory;

        public ModuleInfo ModuleInfo { get; set; }
        public uint NumJobMemories { get; set; }
        public uint NumMemoryBanks { get; set; }
        public byte Group { get; set; }
        /// <summary>
        /// Slot i holds the job whose MemoryIndex is i + 1; a null slot is an empty job.
        /// ConvertJobMemorySectorToMemoryStates sizes it to MaxJobMemories.
        /// </summary>
        public MemoryState[] MemoryStates { get; set; }
        public bool WireFeedSpeedUnitsMetric { get; set; }
        public int JobSequencerObject { get; set; }
        public int JobManagerObject { get; set; }
        public bool EnableMemoryProfile { get; set; }
        public byte UIGroup { get; set; }
        /// <summary>
        /// Banks of the first memory file only; First() throws when the sector has no files.
        /// </summary>
        private List<UserMemoryBank> jobMemoryBanks => jobMemorySector.MemoryFiles.First().MemoryBanks;
        private UserMemoryBank JobMemoryBank => jobMemorySector.MemoryFiles.First().MemoryBanks[0];
        public uint NumFeedHeads { get; set; } = 2;
        /// <summary>
        /// Sets the MemoryStates length, so a memory whose MemoryIndex is above this value, or is
        /// 0, cannot be placed and throws during conversion.
        /// </summary>
        public int MaxJobMemories { get; set; } = 1000;
        /// <summary>
        /// Maps a bank ID to an index into jobMemoryBanks; the MemoryBankID-keyed methods throw
        /// KeyNotFoundException for an absent key, and only DeleteParameter checks first for an
        /// empty map.
        /// </summary>
        public Dictionary<MemoryBankID, int> MemoryBankMap = new Dictionary<MemoryBankID, int>();

        /// <summary>
        /// Round-tripped through the stream header as a whole byte; nonzero reads as true.
        /// </summary>
        public bool memNamesValid { get; set; } = true;
        /// <summary>
        /// Stored as bit 0 of the flag byte in the stream header.
        /// </summary>
        public bool paramInfoValid { get; set; } = true;
        /// <summary>
        /// Stored as bit 7 (value 128) of the same flag byte; ReadFromMachine also sets it to show
        /// whether the machine gave a memory group.
        /// </summary>
        public bool UINoGroupSchedInfo { get; set; } = true;


        /// <summary>
        /// Only sets the object number; no job data exists until one of the read methods runs.
        /// </summary>
        public JobModeController(int obj = 0)
        {
            ModuleInfo = new ModuleInfo();
            JobSequencerObject = obj;
        }

        /// <summary>
        /// Reads module info and the UI memory group, then loads all job memories from the given
        /// machine object. A failure while loading memories is only logged, so MemoryStates may
        /// keep earlier content or stay null.
        /// </summary>
        public void ReadFromMachine(int obj, bool snapshot = false)
        {
            logger.Debug("ReadFromMachine obj:{0}", obj);
            ModuleInfo.ReadFromMachine(obj);
            JobSequencerObject = obj;
            JobManagerObject = GARSAREXHelper.GetObjectId(ObjectClass.WeldJobSequencerManager);

            try
            {
                // The flag is set to false only after the group read succeeds, so any exception
                // leaves it true.
                UINoGroupSchedInfo = true;
                UIGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(obj, Attributes.UserInterface.MemoryGroup);
                UINoGroupSchedInfo = false;
            }
            catch (ArcLinkError)
            {
                // 255 marks that the machine reported no memory group.
                UIGroup = 255;
                UINoGroupSchedInfo = true;
            }

            // Any exception from loading, sorting or converting is logged at debug level and not
            // rethrown.
            try
            {
                ReadJobMemories();
                SortJobMemoryParameters();
                ConvertJobMemorySectorToMemoryStates();
            }
            catch (Exception ex)
            {
                logger.Debug(ex.Message);
            }
        }

        /// <summary>
        /// A null memNumber reloads the whole sector from the file. A number replaces one memory in
        /// the sector that is already loaded, so a full read must have happened first.
        /// </summary>
        public void ReadJobMemoryFile(string filename, int? memNumber = null)
        {
            if (memNumber == null)
            {
                ReadJobMemories(filename);
            }
            else
            {
                ReadSingleMemory((int) memNumber, filename);
            }
            SortJobMemoryParameters();
            ConvertJobMemorySectorToMemoryStates();
        }

        /// <summary>
        /// Picks the template for new jobs. The active machine memory is used if its ProcessType
        /// value is GMAW, GMAW_Pulse or GMAW_STT; otherwise, or if reading it throws, the first
        /// memory of the embedded default job file is used.
        /// </summary>
        public void SetDefaultMemory()
        {
            try
            {
                var activeMemory = ReadActiveJobMemory();
                if (activeMemory.Parameters.Exists(p => p.ID == (uint)HMIMemoryParameters.ProcessType && (p.Value == (double)WeldProcessType.GMAW || p.Value == (double)WeldProcessType.GMAW_Pulse || p.Value == (double)WeldProcessType.GMAW_STT)))
                {
                    defaultJobMemory = activeMemory;
                }
                else //The active job memory is not GMAW, FCAW etc. We need to get a predefined GMAW mem from the resources file.
                {
                    defaultJobMemory = GetDefaultJobFromResourceFile();
                }
            }
            catch //Since sp does not have job support.
            {
                defaultJobMemory = GetDefaultJobFromResourceFile();
            }
        }

        /// <summary>
        /// Reads the active-job sector from JobSequencerObject and returns the first memory of its
        /// first bank; an empty file, bank or memory list makes First() throw, which
        /// SetDefaultMemory catches.
        /// </summary>
        private UserMemory ReadActiveJobMemory()
        {
            logger.Debug("Read Active Memory");
            var activeMemorySector = new UserMemorySector(FirmwareFileType.ActiveJobMemory);
            activeMemorySector.ReadFromMachine(JobSequencerObject);
            return activeMemorySector.
                    MemoryFiles.First().
                    MemoryBanks.First().
                    UserMemories.First();
        }

        /// <summary>
        /// Loads the embedded default job file into a fresh sector, which leaves jobMemorySector
        /// untouched, and returns its first memory.
        /// </summary>
        private UserMemory GetDefaultJobFromResourceFile(int jobIndex = 0)
        {
            var defaultMemorySector = new UserMemorySector(FirmwareFileType.JobMemory);
            var defaultJobFile = PWMLib.Properties.Resources.defaultjobfile;
            defaultMemorySector.AddFile(defaultJobFile);
            return defaultMemorySector.
                    MemoryFiles.First().
                    MemoryBanks.First().
                    UserMemories.First();
        }

        /// <summary>
        /// Replaces jobMemorySector completely. A null or empty path reads from the machine object
        /// and any other value from that file, then parameters are sorted and MemoryStates is
        /// rebuilt, which drops unsaved edits.
        /// </summary>
        public void ReadJobMemories(string filepath = null)
        {
            logger.Debug("Read Job Memories");
            jobMemorySector = new UserMemorySector(FirmwareFileType.JobMemory);
            if (!string.IsNullOrEmpty(filepath))
            {
                jobMemorySector.ReadFromFile(filepath);
            }
            else
            {
                jobMemorySector.ReadFromMachine(JobSequencerObject);
            }

            //to get the full size of the current job file
            NumMemoryBanks = (uint)jobMemoryBanks.Count;

            SortJobMemoryParameters();
            ConvertJobMemorySectorToMemoryStates();
        }

        /// <summary>
        /// Passes the raw file bytes and memNumber to the sector's ReplaceSingleMemory; it needs a
        /// non-null filepath and an existing jobMemorySector.
        /// </summary>
        private void ReadSingleMemory(int memNumber, string filepath = null)
        {
            logger.Debug("Read Single Memory");
            var bytes = File.ReadAllBytes(filepath);
            jobMemorySector.ReplaceSingleMemory(bytes, memNumber);
        }

        /// <summary>
        /// With a null memNumber, copies the MemoryStates edits into the sector first, so the
        /// written file contains them.
        /// </summary>
        public void WriteMemoryFile(string memfile, int? memNumber = null)
        {
            if (memNumber == null)
            {
                UpdateMemorySectorFromMemoryStates();
                jobMemorySector.WriteToFile(memfile, false, true);
            }
        }

        /// <summary>
        /// Covers every bank of the first memory file; calling it twice gives the same order.
        /// </summary>
        private void SortJobMemoryParameters()
        {
            foreach (var bank in jobMemoryBanks)
            {
                SortParametersInBankMemories(bank);
            }
        }

        /// <summary>
        /// Banks reporting zero memories are skipped even if their array holds entries. OrderBy is
        /// stable, so IDs outside the sort table keep their relative order. For example IDs [99,
        /// 15, 60] become [60, 15, 99].
        /// </summary>
        private static void SortParametersInBankMemories(UserMemoryBank bank)
        {
            if (bank.NumberOfMemories == 0) return;
            foreach (var memory in bank.UserMemories)
            {
                if (memory != null)
                {
                    memory.Parameters = memory.Parameters
                        .OrderBy(x =>
                        {
                            var index = Array.IndexOf(ParameterSortOrderGMAW, x.ID);
                            return index >= 0 ? index : int.MaxValue;
                        }).ToList();
                }
            }
        }

        /// <summary>
        /// Rebuilds MemoryStates as a new array each time, which discards earlier edits, unless the
        /// file has no banks; in that case the old array stays. Memories from every bank land in
        /// the one array, so a later bank's memory with the same MemoryIndex replaces an earlier
        /// one.
        /// </summary>
        private void ConvertJobMemorySectorToMemoryStates()
        {
            // For job files, there is only one user memory file.
            var memFile = jobMemorySector.MemoryFiles[0];
            if (memFile.MemoryBanks.Count == 0) return;
            MemoryStates = new MemoryState[MaxJobMemories];
            foreach (var memBank in memFile.MemoryBanks)
            {
                foreach (var userMemory in memBank.UserMemories)
                {
                    if (userMemory != null)
                    {
                        // MemoryIndex is 1-based: index 1 goes to slot 0 and index 1000 to slot
                        // 999.
                        var jobNum = userMemory.MemoryIndex - 1;
                        MemoryStates[jobNum] = CreateMemoryState(userMemory);
                    }
                }
            }
        }

        /// <summary>
        /// Group 0 selects the "1" bank variant and any other group selects the "2" variant; SMAW
        /// and GTAW ignore the group. A null or unlisted process type gives JobMemories.
        /// </summary>
        private MemoryBankID GetMemoryBankTypeFromProcessTypeAndGroup(WeldProcessType? procType, int group)
        {
            if (procType != null)
            {
                switch (procType)
                {
                    case WeldProcessType.FCAW:
                    case WeldProcessType.FCAW_SelfShielded:
                    case WeldProcessType.FCAW_SS:
                        return group == 0 ? MemoryBankID.FCAW1Memories : MemoryBankID.FCAW2Memories;
                    case WeldProcessType.GMAW:
                        return group == 0 ? MemoryBankID.GMAW1Memories : MemoryBankID.GMAW2Memories;
                    case WeldProcessType.SMAW:
                    case WeldProcessType.UniversalSticK:
                        return MemoryBankID.SMAWMemories;
                    case WeldProcessType.GTAW:
                        return MemoryBankID.GTAWMemories;
                }
            }
            return MemoryBankID.JobMemories;
        }

        /// <summary>
        /// Builds the editable view of one memory. paramIdList gets every parameter ID in the
        /// current sorted order, limitIdList only those whose converted parameter has limits, and
        /// enumIdList stays empty.
        /// </summary>
        private MemoryState CreateMemoryState(UserMemory userMemory)
        {
            var state = new MemoryState
            {
                name = userMemory.Name,
                valid = userMemory.Valid,
                userLimitsEnabled = false,
                paramIdList = new List<byte>(),
                limitIdList = new List<byte>(),
                enumIdList = new List<byte>(),
            };
            state.userLimitsEnabled = false;
            foreach (var param in userMemory.Parameters)
            {
                var memParam = CreateMemoryParameter(param);
                state.paramIdList.Add(memParam.paramID);

                if (memParam.hasLimits) state.limitIdList.Add(memParam.paramID);
                state.parameters.Add(memParam);
            }

           

            return state;
        }

        /// <summary>
        /// Copies one sector parameter into the editable form. paramID keeps only the low byte of
        /// the ID. hasLimits needs both HasLimits and UserLimitsAvailable. manualEnabled is true
        /// when the parameter has no auto value, or when it has one and its status is MANUAL; an
        /// auto-capable parameter in AUTO gives false.
        /// </summary>
        private MemoryParameter CreateMemoryParameter(UserMemoryParameter param)
        {
            return new MemoryParameter
            {
                isRelevant = true,
                name = param.Name,
                paramID = (byte)(param.ID),
                units = param.DataUnits,
                decimalPlaces = param.DecimalPlaces,
                hasLimits = param.HasLimits && param.UserLimitsAvailable,
                lowerLimitOff = param.LowerLimitOff,
                value = param.Value,
                automaticValue = param.AutoValue,
                manualEnabled = !param.HasAutoValue || (param.HasAutoValue && param.OperatingStatus == HMIParameterOperatingStatus.MANUAL),
                absoluteHighLimit = param.MachineHighLimit,
                absoluteLowLimit = param.MachineLowLimit,
                highLimit = param.UserHighLimit,
                lowLimit = param.UserLowLimit,
                userLimitsEnabled = param.UserLimitsEnabled,
                allowEdit = param.AllowEditing,
                OperatingStatus = param.OperatingStatus,
                automaticSupported = param.HasAutoValue,
                automaticSettable = param.IsAutoSettable,
                offSupported = param.HasOff
            };
        }

        private void AddLimitsToFirstMemoryParameter(int id)
        {
            var param = MemoryStates.First(x => x != null).parameters.FirstOrDefault(x => x.paramID == id);
            if (param == null) return;
            if (id == (int)HMIMemoryParameters.ArcLength)
            {
                param.absoluteHighLimit = 60;
                param.absoluteLowLimit = 0;
                param.highLimit = 0;
                param.lowLimit = 0;
            }
            param.isRelevant = true;
            param.hasLimits = true;
            param.lowerLimitOff = true;
            param.automaticValue = 0;
            param.manualEnabled = false;
            param.userLimitsEnabled = false;
            param.allowEdit = true;
            param.OperatingStatus = HMIParameterOperatingStatus.AUTO;
            param.automaticSupported = false;
            param.automaticSettable = true;
            param.offSupported = true;
        }

        /// <summary>
        /// Copies the editable states back into the sector. Slot i of MemoryStates is written to
        /// UserMemories[i] of every bank, so each bank must have a slot for every index that holds
        /// a state. Null states leave their slot untouched, invalid states only clear Valid, and
        /// valid states overwrite name and parameter fields. For example, a valid state in slot 0
        /// and an invalid one in slot 2 set NumberOfMemories to 1.
        /// </summary>
        private void UpdateMemorySectorFromMemoryStates()
        {
            if (MemoryStates == null) return;
            var numMemStates = MemoryStates.GetLength(0);
            foreach (var memBank in jobMemoryBanks)
            {
                var validMemCount = 0u;
                for (var i = 0; i < numMemStates; i++)
                {
                    var memState = MemoryStates[i];
                    if (memState == null) continue;
                    if (memBank.UserMemories[i] == null)
                    {
                        // An empty sector slot gets a fresh UserMemory so a job added through
                        // MemoryStates has somewhere to be stored.
                        memBank.UserMemories[i] = new UserMemory(0);
                    }
                    var memory = memBank.UserMemories[i];
                    if (!memState.valid)
                    {
                        memory.Valid = false;
                        continue;
                    }
                    memory.Valid = true;
                    validMemCount++;
                    memory.Name = memState.name;
                    foreach (var memStateParameter in memState.parameters)
                    {
                        //If the memory does not have a parameter (while the memory state has it) add it
                        if (!memory.Parameters.Exists(p => p.ID == memStateParameter.paramID))
                        {
                            var param = CreateDefaultParameter((HMIMemoryParameters)memStateParameter.paramID);
                            memory.Parameters.Add(param); 
                        }
                        var modParam = memory.Parameters.First(p => p.ID == memStateParameter.paramID);
                        modParam.OperatingStatus = memStateParameter.manualEnabled ? HMIParameterOperatingStatus.MANUAL : HMIParameterOperatingStatus.AUTO;
                        modParam.Value = memStateParameter.value;
                        modParam.UserLowLimit = memStateParameter.lowLimit;
                        modParam.UserHighLimit = memStateParameter.highLimit;
                        modParam.HasLimits = memStateParameter.hasLimits;
                        modParam.MachineLowLimit = memStateParameter.absoluteLowLimit;
                        modParam.MachineHighLimit = memStateParameter.absoluteHighLimit;
                        modParam.OperatingStatus = memStateParameter.OperatingStatus;
                        modParam.UserLimitsEnabled = memStateParameter.userLimitsEnabled;
                        // A trim parameter left in MANUAL with value 0 is stored as OFF.
                        if (modParam.DataUnits == Units.TrimUnit && modParam.OperatingStatus == HMIParameterOperatingStatus.MANUAL && modParam.Value == 0)
                        {
                            modParam.OperatingStatus = HMIParameterOperatingStatus.OFF;
                        }
                    }
                    // The count is recomputed after parameters may have been added above.
                    memory.NumberOfParameters = (uint) memory.Parameters.Count;
                }
                // Counts only valid states, not every non-null slot.
                memBank.NumberOfMemories = validMemCount;
            }
        }

        /// <summary>
        /// Sends the sector only when the connected module matches the stored ModuleInfo. The model
        /// name must match, the serial number before its first dash must match, and obj must be the
        /// object found for the stored class. For example "A12-3" and "A12" match. The
        /// stored-sequence flag is cleared whether or not the data was sent.
        /// </summary>
        public void WriteToMachine(int obj)
        {
            logger.Debug("WriteToMachine object:{0}", obj);

            GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.ModuleVersion);
            var modelName = ReadGeneral.GetModuleModelName(obj);
            var serialNum = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.General.SerialNumber);
            var jobMemObj = GARSAREXHelper.BLConnection.SearchForObject(ModuleInfo.objClass);

            // Serial number from module has dash information that should be removed, but not the dash that separates stuff
            if (ModuleInfo.modelName == modelName && ModuleInfo.sNumber.Split('-')[0] == serialNum.Split('-')[0] && obj == jobMemObj)
            {
                // in order for updated limits to be reflected when writing to the machine
                try
                {
                    // If writing the memory-profile flag fails, the error is ignored and the send
                    // still goes ahead.
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, Attributes.UserInterface.MemoryEnableMemoryProfile, EnableMemoryProfile);
                }
                catch (Exception)
                { }

                UpdateMemorySectorFromMemoryStates();
                //Send entire jobfile to machine. The FW decides what to overwrite.
                jobMemorySector.SendToMachine(obj, true);
                // Logs each bank that has memory slots, at trace level, after the send.
                foreach (var memBank in jobMemoryBanks)
                {
                    if (memBank.UserMemories.Length != 0)
                    {
                        logger.Trace(memBank.ToString());
                    }
                }
            }
            // When the flag attribute is missing nothing is written. An ArcLinkError here is
            // swallowed when NumJobMemories is 0 and rethrown otherwise.
            try
            {
                // revert flag so that validation processing takes place when the user tries to load job
                // sequence from the job sequencer menu
                if (GARSAREXHelper.BLConnection.AttributeExists(obj, Attributes.UserInterface.MemoryStoredSequenceFlag))
                {
                    GARSAREXHelper.BLConnection.WriteByteAttribute(obj, Attributes.UserInterface.MemoryStoredSequenceFlag, (byte)0);
                }
            }
            catch (ArcLinkError)
            {
                if (NumJobMemories > 0)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Reads a backup segment in this order: ModuleInfo, then the UI group byte, a padding
        /// byte, the object byte, the names-valid byte and the flag byte. Three uint32 counts
        /// follow, passed through conv_endian as WriteToStream does. Then come 64 skipped bytes per
        /// bank, the memory file, and an optional trailing boolean.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            logger.Debug("ReadFromStream");
            logger.Debug("Segment length = {0}", segmentLength);
            // The end is measured from the position before ModuleInfo; a segment that ends before
            // the trailing boolean leaves EnableMemoryProfile as it was.
            var segmentEnd = binaryReader.BaseStream.Position + segmentLength;
            ModuleInfo.ReadFromStream(binaryReader);
            UIGroup = binaryReader.ReadByte();
            binaryReader.ReadByte();
            // Stored as one byte, so the object number round-trips only within 0 to 255.
            JobSequencerObject = binaryReader.ReadByte();
            memNamesValid = binaryReader.ReadByte() != 0;
            var _bField = binaryReader.ReadByte();
            paramInfoValid = (_bField & 1) != 0;
            UINoGroupSchedInfo = (_bField & 128) != 0;
            NumFeedHeads = Functions.conv_endian(binaryReader.ReadUInt32());
            NumJobMemories = Functions.conv_endian(binaryReader.ReadUInt32());
            NumMemoryBanks = Functions.conv_endian(binaryReader.ReadUInt32());
            // For example, 2 banks skip 128 bytes; the validity flags are not read back because
            // validity comes from the memory file itself.
            binaryReader.ReadBytes(64 * (int)NumMemoryBanks); //skip 64 places per memory bank for valid memory info

            // A new sector replaces the current one, and MemoryStates is rebuilt from it without
            // the parameter sort that the other read paths apply.
            jobMemorySector = new UserMemorySector(FirmwareFileType.JobMemory);
            jobMemorySector.AddFile(binaryReader);
            ConvertJobMemorySectorToMemoryStates();
            if (binaryReader.BaseStream.Position >= segmentEnd)
            {
                return;
            }
            EnableMemoryProfile = binaryReader.ReadBoolean();
        }

        /// <summary>
        /// Produces the layout ReadFromStream expects, field for field. A null sector logs an error
        /// and writes nothing, not even ModuleInfo.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            logger.Debug("WriteToStream");
            if (jobMemorySector == null)
            {
                logger.Error("User Memory Sector is null");
                return;
            }
            ModuleInfo.WriteToStream(binaryWriter);

            binaryWriter.Write(UIGroup);
            binaryWriter.Write((byte)0);//padding
            //The job sequence child object number matches the machine aggregator object number
            binaryWriter.Write((byte)JobSequencerObject);
            binaryWriter.Write((byte)1); // force a change in the profile sent

            // Bit 0 carries paramInfoValid and bit 7 carries UINoGroupSchedInfo; for example, both
            // true give 129.
            var _bit = (byte)((paramInfoValid ? 1 : 0));
            _bit = (byte)(_bit | (UINoGroupSchedInfo ? 128 : 0));
            binaryWriter.Write(_bit);

            binaryWriter.Write(Functions.conv_endian(NumFeedHeads));
            //Number of memories must be consistent with number of memory banks
            NumJobMemories = NumMemoryBanks;
            binaryWriter.Write(Functions.conv_endian(NumJobMemories));
            binaryWriter.Write(Functions.conv_endian(NumMemoryBanks));

            // Validity bytes, memory data and the trailing boolean must stay in this order to
            // match ReadFromStream.
            WriteUserMemoriesValidToStream(binaryWriter);
            WriteJobMemoriesToStream(binaryWriter);
            binaryWriter.Write(EnableMemoryProfile);
            logger.Debug("Stream length = {0}", binaryWriter.BaseStream.Length);
        }

        /// <summary>
        /// Writes 64 validity bytes per bank, matching the 64 per bank ReadFromStream skips. Every
        /// bank gets the same flags taken from MemoryStates 0 to 63; slots with no state, or beyond
        /// the array length, are written as 0. For example, 2 banks produce 128 bytes.
        /// </summary>
        private void WriteUserMemoriesValidToStream(BinaryWriter binaryWriter)
        {
            for (var i = 0; i < NumMemoryBanks; i++)
            {
                for (var j = 0; j < 64; j++)
                {
                    if (i >= NumMemoryBanks || jobMemorySector == null || j >= MemoryStates.GetLength(0) || MemoryStates[j] == null)
                    {
                        binaryWriter.Write((byte)0);
                        continue;
                    }
                    binaryWriter.Write((byte)(MemoryStates[j].valid ? 1 : 0));
                }
            }
        }

        /// <summary>
        /// Copies edits into the sector first, then writes only the first memory file's bytes.
        /// </summary>
        private void WriteJobMemoriesToStream(BinaryWriter binaryWriter)
        {
            UpdateMemorySectorFromMemoryStates();
            binaryWriter.Write(jobMemorySector.MemoryFiles[0].ConvertToBytes());
        }

        /// <summary>
        /// Overwrites or creates the file with a header row and one row per relevant parameter of
        /// the given state, in the state's parameter order. The limit columns take the absolute
        /// (machine) limits, not the user limits.
        /// </summary>
        public void WriteToCSVFile(string csvFileName, MemoryState memState)
        {
            using (var sWriter = new StreamWriter(new FileStream(csvFileName, FileMode.Create)))
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append("Param ID");
                stringBuilder.Append(", ");
                stringBuilder.Append("Name");
                stringBuilder.Append(", ");
                stringBuilder.Append("Value");
                stringBuilder.Append(", ");
                stringBuilder.Append("Places");
                stringBuilder.Append(", ");
                stringBuilder.Append("Units");
                stringBuilder.Append(", ");
                stringBuilder.Append("Low Limit");
                stringBuilder.Append(", ");
                stringBuilder.Append("High Limit");
                stringBuilder.Append(", ");
                stringBuilder.Append("Off Value");
                stringBuilder.Append(", ");
                stringBuilder.Append("Use Off Value");
                sWriter.WriteLine(stringBuilder);
                foreach (var param in memState.parameters)
                {
                    if (!param.isRelevant) continue;
                    var line = new StringBuilder();
                    line.Append(param.paramID);
                    line.Append(", ");
                    line.Append(param.name);
                    line.Append(", ");
                    line.Append(param.value);
                    line.Append(", ");
                    line.Append(param.decimalPlaces);
                    line.Append(", ");
                    line.Append(param.units);
                    line.Append(", ");
                    line.Append(param.absoluteLowLimit);
                    line.Append(", ");
                    line.Append(param.absoluteHighLimit);
                    line.Append(", ");
                    line.Append(param.offValue);
                    line.Append(", ");
                    line.Append(param.useOffValue);
                    sWriter.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// Resolves the bank through MemoryBankMap and returns the ValueString of the
        /// ProcessCategories parameter, or null if the memory has none.
        /// </summary>
        public string GetProcessCategoryTypeForMemory(MemoryBankID processType, int memory)
        {
            var bankIndex = MemoryBankMap[processType];
            return jobMemoryBanks[bankIndex].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessCategories)?.ValueString;
        }

        /// <summary>
        /// Returns null both for an empty memory slot and for a memory without a ProcessCategories
        /// parameter.
        /// </summary>
        public string GetProcessCategoryTypeForMemory(int memoryBank, int memory)
        {
            if (jobMemoryBanks[memoryBank].UserMemories[memory] == null) return null;
            return jobMemoryBanks[memoryBank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessCategories)?.ValueString;
        }

        public void SetProcessCategoryForMemory(MemoryBankID processType, int memory, string category)
        {
            var bankIndex = MemoryBankMap[processType];
            SetProcessCategoryForMemory(bankIndex, memory, category);
        }

        /// <summary>
        /// Adds a default ProcessCategories parameter if it is missing, then sets its string.
        /// NumberOfParameters is not changed here; UpdateMemorySectorFromMemoryStates recomputes it
        /// for memories with a valid state.
        /// </summary>
        public void SetProcessCategoryForMemory(int bank, int memory, string category)
        {
            if (!jobMemoryBanks[bank].UserMemories[memory].Parameters.Exists(x =>
                x.ID == (uint) HMIMemoryParameters.ProcessCategories))
            {
                var categoryParam = CreateDefaultParameter(HMIMemoryParameters.ProcessCategories);
                jobMemoryBanks[bank].UserMemories[memory].Parameters.Add(categoryParam);
            }
            var param = jobMemoryBanks[bank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessCategories);
            param.ValueString = category;
        }

        /// <summary>
        /// The stored double is truncated to int before the enum cast, so 2.0 becomes
        /// (WeldProcessType)2; a memory without a ProcessType parameter gives null.
        /// </summary>
        public WeldProcessType? GetProcessTypeForMemory(int memoryBank, int memory)
        {
            var processType = jobMemoryBanks[memoryBank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessType)?.Value;
            if (processType == null) return null;
            return (WeldProcessType)(int)processType;
        }

        /// <summary>
        /// Does nothing while MemoryBankMap is empty. Otherwise it removes every parameter with
        /// that ID and lowers NumberOfParameters by one.
        /// </summary>
        public void DeleteParameter(MemoryBankID processType, int memory, uint paramID)
        {
            if (MemoryBankMap.Count > 0)
            {
                var memBankIdx = MemoryBankMap[processType];
                jobMemoryBanks[memBankIdx].UserMemories[memory].Parameters.RemoveAll(p => p.ID == paramID);
                jobMemoryBanks[memBankIdx].UserMemories[memory].NumberOfParameters--;
            }
        }

        private void GetCategoriesFromFile()
        {
            var categories = new Dictionary<string, int>();
            var catXml = "C:\\work\\PICategories.xml";
            var rootElem = XElement.Load(catXml);
            var catElements = rootElem.Elements();
            foreach (var cat in catElements)
            {
                var attrs = cat.Attributes();
                var catName = (from x in attrs where x.Name == "name" select x.Value).First();
                var index = (from x in attrs where x.Name == "index" select int.Parse(x.Value)).First();
                categories.Add(catName, index);
            }
        }

        /// <summary>
        /// The parameter takes the version from the first memory file's header, so a sector must be
        /// loaded. GasType is the only case that also sets TotalSize. An ID outside the listed
        /// cases gets just its ID and the constructor defaults.
        /// </summary>
        private UserMemoryParameter CreateDefaultParameter(HMIMemoryParameters id)
        {
            UserMemoryParameter parameter;
            if (id == HMIMemoryParameters.GasType)
            {
                parameter = new UserMemoryParameter(jobMemorySector.MemoryFiles[0].FileHeader.Version)
                {
                    ID = (uint) id,
                    Name = "Gas Type",
                    DataUnits = Units.ENUM,
                    DataSize = 2,
                    DataType = 2,
                    TotalSize = 31,
                    OperatingStatus = HMIParameterOperatingStatus.OFF,
                };
                return parameter;
            }

            parameter = new UserMemoryParameter(jobMemorySector.MemoryFiles[0].FileHeader.Version);
            parameter.ID = (uint) id;
            switch (id)
            {
                case HMIMemoryParameters.ProcessType:
                    parameter.Name = "Process Type";
                    parameter.DataUnits = Units.ENUM;
                    parameter.DataSize = 1;
                    parameter.DataType = 1;
                    parameter.OperatingStatus = HMIParameterOperatingStatus.OFF;
                    break;
                case HMIMemoryParameters.ProcessCategories:
                    parameter.Name = "Process Categories";
                    parameter.DataUnits = Units.ENUM;
                    parameter.DataSize = 0;
                    parameter.DataType = 14;
                    parameter.OperatingStatus = HMIParameterOperatingStatus.OFF;
                    break;
                case HMIMemoryParameters.WireType:
                    parameter.Name = "Wire Type";
                    parameter.DataUnits = Units.ENUM;
                    parameter.DataSize = 4;
                    parameter.DataType = 3;
                    parameter.OperatingStatus = HMIParameterOperatingStatus.OFF;
                    break;
                case HMIMemoryParameters.WireSize:
                    parameter.Name = "Wire Size";
                    parameter.DataUnits = Units.ENUM;
                    parameter.DataSize = 4;
                    parameter.DataType = 3;
                    parameter.OperatingStatus = HMIParameterOperatingStatus.OFF;
                    break;
            }
            return parameter;
        }

        /// <summary>
        /// Returns the mapped bank's Group widened to double; the schedule and name getters below
        /// look up the bank the same way.
        /// </summary>
        public double GetMemoryBankGroup(MemoryBankID processType)
        {
            var memBankIdx = MemoryBankMap[processType];
            return jobMemoryBanks[memBankIdx].Group;
        }

        public double GetMemoryBankSchedule(MemoryBankID processType)
        {
            var memBankIdx = MemoryBankMap[processType];
            return jobMemoryBanks[memBankIdx].Schedule;
        }

        public string GetMemoryBankName(MemoryBankID processType)
        {
            var memBankIdx = MemoryBankMap[processType];
            return jobMemoryBanks[memBankIdx].Name;


        }

        /// <summary>
        /// Copies the template into slot memoryNum under the name "Job N+1", so memoryNum 4 gives
        /// "Job 5". MemoryIndex is raised by one to fit the 1-based indexing that
        /// ConvertJobMemorySectorToMemoryStates undoes. When no template exists nothing changes,
        /// and MemoryStates must already exist.
        /// </summary>
        public void AddJobMemory(int memoryNum)
        {
            UserMemory defaultMem;
            if (defaultJobMemory != null)
                defaultMem = defaultJobMemory;
            else
                defaultMem = JobMemoryBank.UserMemories?.FirstOrDefault(x => x != null);         //Get any valid memory

            if (defaultMem != null)
            {
                var newMem = new UserMemory(defaultMem, memoryNum, $"Job {memoryNum + 1}", true);
                newMem.MemoryIndex += 1;
                JobMemoryBank.UserMemories[memoryNum] = newMem;
                var memState = CreateMemoryState(newMem);

                MemoryStates[memoryNum] = memState;
            }
        }

        /// <summary>
        /// Clears both the sector slot and the state; since UpdateMemorySectorFromMemoryStates
        /// skips null states, the slot stays empty when saved.
        /// </summary>
        public void DeleteJobMemory(int memoryNum)
        {
            JobMemoryBank.UserMemories[memoryNum] = null;
            MemoryStates[memoryNum] = null;
        }

        /// <summary>
        /// Writes one line per non-null memory. The fixed columns are index, name, process,
        /// categories, wire type, wire size and gas. After them come "name, value units" pairs for
        /// all other parameters, with OFF values shown as N/A and numbers in invariant culture.
        /// </summary>
        public void ExportJobsToCSV(string filepath)
        {
            var wset = new WeldSetHelper();
            var wireTypes = wset.GetWireTypesAndDescriptions();
            using (var sWriter = new StreamWriter(new FileStream(filepath, FileMode.Create, FileAccess.Write)))
            {
                foreach (var bank in jobMemoryBanks)
                {
                    foreach (var memory in bank.UserMemories)
                    {
                        // -- Ignore invalid memories. -------------------
                        if (memory == null) continue;

                        var memNumber = memory.Parameters.FirstOrDefault(x => x.ID == (uint) HMIMemoryParameters.MemoryNumber).Value;
                        var memNumberString = string.Empty;
                        var processCats = memory.Parameters.FirstOrDefault(p => p.ID == (uint) HMIMemoryParameters.ProcessCategories)?.ValueString;
                        var procType = memory.Parameters.FirstOrDefault(p => p.ID == (uint) HMIMemoryParameters.ProcessType);
                        WeldProcessType? processTypeValue = null;
                        if (procType != null)
                            processTypeValue = (WeldProcessType)(int)procType.Value;
                        var procTypeString = string.Empty;
                        var wireTypeString = string.Empty;
                        var wireSizeString = string.Empty;
                        var gasString = string.Empty;
                        // Only GMAW and the FCAW variants fill the process and category columns;
                        // other processes leave them empty.
                        if (processTypeValue == WeldProcessType.GMAW)
                        {
                            procTypeString = "GMAW";
                            memNumberString = $"{processCats}";
                            wireTypeString = GetWireTypeString(memory, wireTypes);
                            wireSizeString = GetWireSizeString(memory);
                            gasString = GetGasString(memory);
                        }
                        else if (processTypeValue == WeldProcessType.FCAW || processTypeValue == WeldProcessType.FCAW_SS ||
                                 processTypeValue == WeldProcessType.FCAW_SelfShielded)
                        {
                            procTypeString = "FCAW";
                            memNumberString = $"{processCats}";
                            var wireType = memory.Parameters.FirstOrDefault(x => x.ID == (uint) HMIMemoryParameters.WireType);
                            // An FCAW memory whose wire type value is 14, or that has no wire
                            // type, leaves the wire and gas columns empty.
                            if (wireType != null && (int) wireType.Value != 14)
                            {
                                wireTypeString = GetWireTypeString(memory, wireTypes);
                                wireSizeString = GetWireSizeString(memory);
                                gasString = GetGasString(memory);
                            }
                        }


                        var line = new StringBuilder();
                        var delimit = ",";
                        line.Append($"{memory.MemoryIndex}");
                        line.Append(delimit);
                        line.Append($"{memory.Name}"?? "");
                        line.Append(delimit);
                        line.Append($"{procTypeString}"?? "");
                        line.Append(delimit);
                        line.Append($"{memNumberString}"?? "");
                        line.Append(delimit);
                        line.Append($"{wireTypeString}"?? "");
                        line.Append(delimit);
                        line.Append($"{wireSizeString}"?? "");
                        line.Append(delimit);
                        line.Append($"{gasString}"?? "");
                        line.Append(delimit);

                        // The gas column already ends with a comma, so the first parameter pair is
                        // written without a leading delimiter.
                        delimit = string.Empty;
                        foreach (var param in memory.Parameters)
                        {
                            if (SkipParameter(param.ID))
                                continue;

                            line.Append(delimit);
                            // ENUM parameters are written without a unit suffix.
                            var units = param.DataUnits != Units.ENUM ? param.DataUnits.ToString() : string.Empty;
                            var valueString = param.Value.ToString(CultureInfo.InvariantCulture);
                            line.Append(
                                $"{param.Name}, {(param.OperatingStatus == HMIParameterOperatingStatus.OFF ? "N/A" : valueString)} {units}");
                            delimit = ",";
                        }
                        sWriter.WriteLine(line.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Prefers the description table from WeldSetHelper and falls back to the localized enum
        /// name; a memory without a wire type gives an empty string.
        /// </summary>
        private string GetWireTypeString(UserMemory memory, Dictionary<WireType?, string> wireTypes)
        {
            var wireTypeString = string.Empty;
            var wireType = memory.Parameters.FirstOrDefault(x => x.ID == (uint) HMIMemoryParameters.WireType);
            if (wireType != null)
            {
                var val = (WireType) (int) wireType.Value;
                if (wireTypes.ContainsKey((WireType) (int) wireType.Value))
                {
                    wireTypeString = wireTypes[val];
                }
                else
                {
                    wireTypeString = Localizer.GetLocalizedEnumString(val);
                }
            }

            return wireTypeString;
        }

        /// <summary>
        /// WireSize.NotSet and a missing parameter both give an empty string.
        /// </summary>
        private string GetWireSizeString(UserMemory memory)
        {
            var wireSizeString = string.Empty;
            var wireSize = memory.Parameters.FirstOrDefault(x => x.ID == (uint) HMIMemoryParameters.WireSize);
            if (wireSize != null)
            {
                var val = (WireSize) (int) wireSize.Value;
                if (val != WireSize.NotSet)
                {
                    wireSizeString = Localizer.GetLocalizedEnumString(val);
                }
            }

            return wireSizeString;
        }

        /// <summary>
        /// A value of 0 gives "Gas N/A", a missing parameter gives an empty string, and any other
        /// value is described by WeldSetHelper.
        /// </summary>
        private string GetGasString(UserMemory memory)
        {
            var gasString = string.Empty;
            var gasType = memory.Parameters.FirstOrDefault(x => x.ID == (uint)HMIMemoryParameters.GasType);
            if (gasType !=null)
            {
                if ((int) gasType.Value != 0)
                {
                    gasString = WeldSetHelper.GetGasBitmapDescription((GasType)(int)gasType.Value);
                }
                else
                {
                    gasString = "Gas N/A";
                }
            }

            return gasString;
        }

        /// <summary>
        /// These six IDs are either shown in the fixed CSV columns or left out of the export, so
        /// they are excluded from the name/value pairs.
        /// </summary>
        private bool SkipParameter(uint paramID)
        {
            var param = (HMIMemoryParameters)(int)paramID;
            switch (param)
            {
                case HMIMemoryParameters.MemoryNumber:
                case HMIMemoryParameters.ProcessType:
                case HMIMemoryParameters.ProcessCategories:
                case HMIMemoryParameters.WireType:
                case HMIMemoryParameters.WireSize:
                case HMIMemoryParameters.GasType:
                    return true;
                default:
                    return false;
            }
        }
    }
}
