/*
 * Holds one user interface's memory and setup data and moves it between the machine connection,
 * binary display-file streams, single memory files and CSV output. Data read from the machine or a
 * stream first lands in UserMemorySector objects. Their parameters are re-sorted into a
 * per-process display order and then converted into the MemoryStates and ProcedureMemoryStates
 * grids. Edits made in those grids are copied back into the sector by
 * UpdateMemorySectorFromMemoryStates before any write. MemoryBankMap ties each MemoryBankID to
 * both a grid row and a bank index, so it must be loaded before the grid is read or written. A
 * fixed array of SetupAttribute slots carries setup and security values alongside the memories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using NLog;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using PowerWaveManager.BusinessLogic.UtilityClasses;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// This class has all the functions required to get data from the GUI
    /// It also does all the reading with the User Memories, Proc Memories etc
    /// </summary>
    public class GUIDisplay : IUserInterface
    {
        /// <summary>
        /// Model Name – BipM (eg Partner 350), MulT-Processr 450 etc
        /// </summary>
        public ModuleInfo ModuleInfo { get; set; }

        /// <summary>
        /// The number of User memories / Presets this UI can have
        /// </summary>
        public uint NumUserMemories { get; set; }

        /// <summary>
        /// The number of memory banks
        /// </summary>
        public uint NumMemoryBanks { get; set; }

        /// <summary>
        /// This is the border cells count for memory banks(rows) and memories(coloumns)
        /// </summary>
        public int MaxNumUIMemoryPresets { get; set; }

        /// <summary>
        /// A grid of saved memory states. User memories are stored in rows, with one column for each UI in the group.
        /// </summary>
        public MemoryState[,] MemoryStates { get; set; }

        /// <summary>
        /// This map holds the index of the memories in all the banks
        /// </summary>
        public int?[,] UserMemoryIDMap { get; private set; }

        /// <summary>
        /// The number of procedure memories this user interface supports
        /// </summary>
        public uint NumProcedureMemories { get; set; }

        /// <summary>
        /// A grid of saved Procedure Memory states.
        /// </summary>
        public MemoryState[,] ProcedureMemoryStates { get; set; }

        /// <summary>
        /// This identifies the User Interface that we are viewing. Necessary because a single module may have up to 4 groups of User Memories contained within it.
        /// </summary>
        public int ObjAddress { get; set; }
        /// <summary>
        /// Refreshed from ReadUserInterface.IsDeviceMetric on every ReadFromMachine call, including
        /// setup-only reads, so it tracks the device rather than any loaded file.
        /// </summary>
        public bool WireFeedSpeedUnitsMetric { get; set; }

        /// <summary>
        /// Array of Setup & Security attributes
        /// </summary>
        public SetupAttribute[] SetupSecurityAttributes { get; set; }

        public bool HeadlessUI { get; set; }

        /// <summary>
        /// Starts at 2. A machine read replaces it with 1 or 2 depending on the object's class
        /// attribute, and a stream read takes whatever 32-bit count the file holds.
        /// </summary>
        public uint NumFeedHeads { get; set; } = 2;

        public bool EnableMemoryProfile { get; set; }

        /// <summary>
        /// Whether the notes has been loaded correctly from file or not
        /// </summary>
        public bool memNamesValid { get; set; } = true;
        /// <summary>
        /// Stored in bit 0 of the flags byte of the display-file stream; ReadFromStream sets it
        /// from that bit and WriteToStream writes it back to the same bit.
        /// </summary>
        public bool paramInfoValid { get; set; } = true;
        /// <summary>
        /// True when no UI group could be read: either the UIGroup attribute read failed, or bit 7
        /// of the stream flags byte was set. WriteToStream stores it back into bit 7.
        /// </summary>
        public bool UINoGroupSchedInfo { get; set; } = true;


        /// <summary>
        /// True if this GUI display was loaded from a file on USB
        /// </summary>
        public bool IsUSBContent { get; set; } = false;

        /// <summary>
        /// Holds 255 when the UIGroup attribute read fails on the machine. Otherwise it is the byte
        /// read from the machine or from the stream header.
        /// </summary>
        public byte UIGroup { get; set; }

        /// <summary>
        /// Determines whether this User Interface is used to read/write Job Memories
        /// </summary>
        public bool JobMode { get; private set; }

        /// <summary>
        /// User memories stored on the PI
        /// </summary>
        private List<UserMemoryBank> userMemoryBanks => userMemorySector.MemoryFiles.First().MemoryBanks;

        /// <summary>
        /// User Memory data read from the machine
        /// </summary>
        private UserMemorySector userMemorySector;

        /// <summary>
        /// Procedures Data read from the machine
        /// </summary>
        private UserMemorySector procedureMemorySector;

        /// <summary>
        /// Sample Data read from the machine
        /// </summary>
        private UserMemorySector sampleMemorySector;

        /// <summary>
        /// Shared by every instance; used for debug tracing of read and write paths and for logging
        /// swallowed errors.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each sort-order array lists parameter IDs in the position they should take on screen.
        /// SortParametersInBankMemories maps an ID to its array index, and IDs not in the array
        /// sort after all listed ones.
        /// </summary>
        private static readonly uint[] ParameterSortOrderGMAW = new uint[] { 60, 15, 21, 58, 1, 5, 6, 7, 61, 8, 13, 23, 62, 24, 29, 31, 32 };
        private static readonly uint[] ParameterSortOrderFCAW = new uint[] { 60, 15, 21, 58, 1, 5, 6, 7, 8, 61, 13, 23, 24, 62, 29, 31, 32 };
        private static readonly uint[] ParameterSortOrderSMAW = new uint[] { 60, 1, 2, 58, 68, 64, 63, 60, 58 };
        private static readonly uint[] ParameterSortOrderGTAW = new uint[] { 60, 58, 5, 32, 68, 69, 7, 61, 23, 62 };

        /// <summary>
        /// This map holds the indecies of Memory bank mapping to memory states.
        /// </summary>
        public Dictionary<MemoryBankID, int> MemoryBankMap = new Dictionary<MemoryBankID, int>();

        /// <summary>
        /// New Display constructor that requires jobmode and adress arguments, loads the general requirments without M=user memeory and procedures
        /// </summary>
        /// <param name="jobMode"></param>
        /// <param name="obj"></param>
        public GUIDisplay(int? obj = null, bool jobMode = false)
        {
            // JobMode changes how the grid is keyed: LoadMemoryBankMap then maps only JobMemories
            // to row 0, and job memory indices are shifted down by one when placed in columns.
            this.JobMode = jobMode;
            // When no address is given, ObjAddress keeps its default of 0 until ReadFromMachine,
            // ReadFromStream or ReadSetupParameters assigns one.
            if (obj.HasValue)
            {
                this.ObjAddress = obj.Value;
            }

            ModuleInfo = new ModuleInfo();
            // The stream reader and writer both walk the whole array, so this length fixes how
            // many setup records a display file holds. A file written from an instance with a
            // different array length would not read back in step.
            this.SetupSecurityAttributes = new SetupAttribute[50];
            for (int i = 0; i < SetupSecurityAttributes.Length; i++)
            {
                SetupSecurityAttributes[i] = new SetupAttribute();
            }
        }

        /// <summary>
        /// This function reads the User Interface display file using the parameters passed
        /// </summary>
        /// <param name="uiObj">The object address for the UI</param>
        /// <param name="wdObj">The object address for the wire drive</param>
        /// <param name="setupParametersOnly">A boolean value stating whether to read the setup parameters only</param>
        public void ReadFromMachine(int uiObj, int wdObj, bool setupParametersOnly, bool snapshot = false)
        {
            logger.Debug("ReadFromMachine obj:{0} wdObj:{1} setupParametersOnly:{2}", uiObj, wdObj, setupParametersOnly);

            this.WireFeedSpeedUnitsMetric = ReadUserInterface.IsDeviceMetric(uiObj);

            // A setup-only read skips module info, UI group, memories and the profile flag, and
            // refreshes only the metric flag and the setup attributes.
            if (!setupParametersOnly)
            {
                this.ModuleInfo.ReadFromMachine(uiObj);

                // The class attribute is compared with a single value: a match gives 2 feed heads,
                // and any other class gives 1.
                NumFeedHeads = (UInt32)(GARSAREXHelper.BLConnection.ReadShortAttribute(uiObj, Attributes.General.Class) == 14 ? 2 : 1);

                ObjAddress = uiObj;

                // UINoGroupSchedInfo is set true before the read and cleared only after the read
                // succeeds. A failed read therefore leaves it true, and the catch also sets
                // UIGroup to 255.
                try
                {
                    UINoGroupSchedInfo = true;
                    this.UIGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, Attributes.UserInterface.UIGroup);
                    UINoGroupSchedInfo = false;
                }
                catch (ArcLinkError)
                {
                    this.UIGroup = 255;
                    UINoGroupSchedInfo = true;
                }

                // The order matters. Procedure memories must be read before
                // FillEmptyUserMemoriesWithProcedureMemory, which returns early without them.
                // SetMaxMemoryPresets must run before the fill, because the fill and the grid size
                // both use MaxNumUIMemoryPresets. Sorting must happen before conversion so the
                // grid columns follow display order.
                this.ReadUserMemories();
                this.ReadProcedureMemories();
                this.SortProcedureMemoryParameters();
                this.ConvertProcedureMemoriesToMemoryStates();
                this.SetMaxMemoryPresets();
                this.FillEmptyUserMemoriesWithProcedureMemory();
                this.SortUserMemoryParameters();
                this.ConvertUserMemorySectorToMemoryStates();

                // Any failure reading the memory-profile flag, not only a link error, leaves the
                // feature off instead of aborting the read.
                try
                {
                    this.EnableMemoryProfile = GARSAREXHelper.BLConnection.ReadBooleanAttribute(uiObj, Attributes.UserInterface.MemoryProfilesEnable);
                }
                catch (Exception)
                {
                    this.EnableMemoryProfile = false;
                }
            }
            // Runs for both full and setup-only reads. It may overwrite ObjAddress with the
            // wire-drive address when uiObj is not positive.
            this.ReadSetupParameters(uiObj, wdObj);
        }

        /// <summary>
        /// Either reloads the whole user memory sector from the file or swaps one memory in the
        /// sector already loaded. Both paths then rebuild the grid from the sector. The procedure
        /// sector is not reread here, so the fill step uses whatever procedures are already held.
        /// </summary>
        public void ReadUserMemoryFile(string memfile, int? memNumber = null)
        {
            if (!memNumber.HasValue)
                this.ReadUserMemories(memfile);
            else
            {
                this.ReadSingleMemory(memNumber.Value, memfile);
            }
            this.SetMaxMemoryPresets();
            this.FillEmptyUserMemoriesWithProcedureMemory();
            this.SortUserMemoryParameters();
            this.ConvertUserMemorySectorToMemoryStates();
        }

        /// <summary>
        /// A new sector replaces any earlier one, so unsaved grid edits not yet pushed back by
        /// UpdateMemorySectorFromMemoryStates are lost. Reading from a file uses AddFile with the
        /// raw bytes; otherwise the sector is pulled from the machine at ObjAddress.
        /// </summary>
        private void ReadUserMemories(string memfile = null)
        {
            logger.Debug("Read User Memories");

            userMemorySector = new UserMemorySector(FirmwareFileType.EncoreDisplayFile);

            if (!string.IsNullOrEmpty(memfile))
            {
                byte[] memoryFileData = File.ReadAllBytes(memfile);
                userMemorySector.AddFile(memoryFileData);
            }
            else
            {
                userMemorySector.ReadFromMachine(ObjAddress);
            }
            // The bank count is taken from the first memory file only, the same file that
            // userMemoryBanks exposes.
            NumMemoryBanks = (uint)userMemoryBanks.Count;
        }

        /// <summary>
        /// Needs a sector already loaded, because ReplaceSingleMemory is called on the existing
        /// userMemorySector. With a null or empty path nothing changes, but the caller still
        /// rebuilds the grid.
        /// </summary>
        private void ReadSingleMemory(int memNumber, string memfile = null)
        {
            logger.Debug("Read Single Memory");
            if (!string.IsNullOrEmpty(memfile))
            {
                byte[] memoryFileData = File.ReadAllBytes(memfile);
                userMemorySector.ReplaceSingleMemory(memoryFileData, memNumber);
            }
        }

        /// <summary>
        /// This function assumes the data has been read from the file system
        /// </summary>
        /// <param name="memfile"></param>
        public void WriteUserMemoryFile(string memfile, int? memNumber = null)
        {
            // Grid edits are first copied into the sector so the file reflects what the user sees.
            // That step returns early when MemoryStates is null, in which case the sector is
            // written as it stands.
            if (!memNumber.HasValue)
            {
                UpdateMemorySectorFromMemoryStates();
                userMemorySector.WriteToFile(memfile);
            }
        }

        /// <summary>
        /// Sorts the parameters from machine order to UI defined order.
        /// </summary>
        private void SortProcedureMemoryParameters()
        {
            // Walks every bank of every procedure file, because each procedure file carries its
            // own bank.
            foreach (var file in procedureMemorySector.MemoryFiles)
            {
                foreach (var bank in file.MemoryBanks)
                {
                    SortParametersInBankMemories(bank);
                }
            }
        }

        /// <summary>
        /// Sorts the parameters from machine order to UI defined order.
        /// </summary>
        private void SortUserMemoryParameters()
        {
            foreach (var bank in userMemoryBanks)
            {
                SortParametersInBankMemories(bank);
            }
        }

        /// <summary>
        /// Sorts the parameters from machine order to UI defined order
        /// </summary>
        private static void SortParametersInBankMemories(UserMemoryBank bank)
        {
            // Example with a GMAW memory whose parameter IDs are 5, 99, 60 and 1. The keys are 5,
            // int.MaxValue, 0 and 4, so the new order is 60, 1, 5, 99. OrderBy is stable, so IDs
            // missing from the array keep their machine order at the end.
            if (bank.NumberOfMemories == 0)
                return;

            foreach (var memory in bank.UserMemories)
            {
                // Null slots are unfilled memory positions; they stay null and are skipped.
                if (memory == null)
                    continue;

                // The key is the bank's process type, not each memory's own ProcessType parameter.
                // Process types without a case, such as PMIG or RMD, keep the machine order.
                switch (bank.ProcessType)
                {
                    case WeldProcessType.SMAW:
                    case WeldProcessType.CAC:
                        // According to UI 920.60.02 press UP  & DOWN ARROW keys.
                        memory.Parameters = memory.Parameters.OrderBy(x =>
                        {
                            int smawIndex = Array.IndexOf(ParameterSortOrderSMAW, x.ID);
                            return smawIndex >= 0 ? smawIndex : int.MaxValue;
                        }
                        ).ToList();
                        break;
                    case WeldProcessType.GMAW:
                        memory.Parameters = memory.Parameters.OrderBy(x =>
                        {
                            int gmawIndex = Array.IndexOf(ParameterSortOrderGMAW, x.ID);
                            return gmawIndex >= 0 ? gmawIndex : int.MaxValue;
                        }
                        ).ToList();
                        break;
                    case WeldProcessType.GTAW:
                        memory.Parameters = memory.Parameters.OrderBy(x =>
                        {
                            int gtawIndex = Array.IndexOf(ParameterSortOrderGTAW, x.ID);
                            return gtawIndex >= 0 ? gtawIndex : int.MaxValue;
                        }
                        ).ToList();
                        break;
                    case WeldProcessType.FCAW:
                    case WeldProcessType.FCAWGS:
                    case WeldProcessType.SAA:
                        memory.Parameters = memory.Parameters.OrderBy(x =>
                        {
                            int fcawIndex = Array.IndexOf(ParameterSortOrderFCAW, x.ID);
                            return fcawIndex >= 0 ? fcawIndex : int.MaxValue;
                        }
                        ).ToList();
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the maximum number of presets for user memory banks based on process type(eg GMAW = 17 presets)
        /// </summary>
        private void SetMaxMemoryPresets()
        {
            // The first bank's process type acts as the switch. When present, the widest bank
            // decides the preset count, so banks allowing 17, 10 and 10 memories give 17. When
            // absent, the previous value is kept.
            try
            {
                if (userMemorySector.MemoryFiles[0].MemoryBanks[0].ProcessType.HasValue)
                {
                    uint max = userMemorySector.MemoryFiles[0].MemoryBanks.Max(b => b.MaxNumberOfMemories);
                    MaxNumUIMemoryPresets = (int)max;
                }
            }
            catch
            {
                MaxNumUIMemoryPresets = 10;
            }
        }

        /// <summary>
        /// Fill any uninitialized user memories with procedure memories so we have a complete set of
        /// tables for saving User Memories later.
        /// </summary>
        public void FillEmptyUserMemoriesWithProcedureMemory()
        {
            // we need to save a memory for every memory location and have all our memory tables filled out to be 10 memories long.
            // load our procedure memories for each FCAW and GMAW for each process
            if (this.procedureMemorySector == null)
                return;

            // Only banks holding fewer memories than the preset count are topped up. Fully
            // populated banks are left as read.
            for (int k = 0; k < this.userMemoryBanks.Count; k++)
            {
                if (this.userMemoryBanks[k].NumberOfMemories < MaxNumUIMemoryPresets)
                {
                    // A bank with memories present but no process type would give no matching
                    // procedure template, so its type is first inferred from its position.
                    if (!userMemoryBanks[k].ProcessType.HasValue)
                    {
                        SetMemoryBankProcessTypeIfNull(k);
                    }
                    for (int j = 0; j < MaxNumUIMemoryPresets; j++)
                    {
                        // Indexes every slot up to MaxNumUIMemoryPresets, so each bank's
                        // UserMemories array must be at least that long.
                        if (this.userMemoryBanks[k].UserMemories[j] == null)
                        {
                            WeldProcessType? bankProcessType = userMemoryBanks[k].ProcessType;
                            // Each empty slot gets a memory built from the first procedure memory
                            // for the same process family, positioned at j, so every slot has a
                            // full parameter set for later saving.
                            UserMemory userMemory = new UserMemory(GetFirstProcMemoryWithMatchingProcessType(bankProcessType), j, "", false, 0);
                            userMemoryBanks[k].UserMemories[j] = userMemory;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// will retrieve the first memory it finds with a process type
        /// </summary>
        /// <param name="weldProcessType">process type</param>
        /// <returns></returns>
        private UserMemory GetFirstProcMemoryWithMatchingProcessType(WeldProcessType? weldProcessType)
        {
            // Procedure banks are searched across all procedure files in order, and the first bank
            // in the family provides its first memory. A null or unlisted process type returns
            // null without searching.
            UserMemory procMemory = null;
            try
            {
                if (weldProcessType.HasValue)
                {
                    switch (weldProcessType.Value)
                    {
                        case WeldProcessType.FCAW:

                            // FCAW banks accept FCAW, FCAWGS or SAA procedures; GMAW also accepts
                            // PMIG and RMD; GTAW accepts PULSETIG; SMAW accepts CAC.
                            procMemory =
                                this.procedureMemorySector.MemoryFiles.SelectMany(f => f.MemoryBanks)
                                    .First(
                                        b =>
                                            b.ProcessType == WeldProcessType.FCAW ||
                                            b.ProcessType == WeldProcessType.FCAWGS ||
                                            b.ProcessType == WeldProcessType.SAA)
                                    .UserMemories.First();
                            break;

                        case WeldProcessType.GMAW:
                            procMemory =
                                this.procedureMemorySector.MemoryFiles.SelectMany(f => f.MemoryBanks)
                                    .First(
                                        b =>
                                            b.ProcessType == WeldProcessType.GMAW ||
                                            b.ProcessType == WeldProcessType.PMIG ||
                                            b.ProcessType == WeldProcessType.RMD)
                                    .UserMemories.First();
                            break;

                        case WeldProcessType.GTAW:
                            procMemory =
                                this.procedureMemorySector.MemoryFiles.SelectMany(f => f.MemoryBanks)
                                    .First(
                                        b =>
                                            b.ProcessType == WeldProcessType.GTAW ||
                                            b.ProcessType == WeldProcessType.PULSETIG)
                                    .UserMemories.First();
                            break;

                        case WeldProcessType.SMAW:
                            procMemory =
                                this.procedureMemorySector.MemoryFiles.SelectMany(f => f.MemoryBanks)
                                    .First(
                                        b =>
                                            b.ProcessType == WeldProcessType.SMAW || b.ProcessType == WeldProcessType.CAC)
                                    .UserMemories.First();
                            break;
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                logger.Error(e);
                // First throws InvalidOperationException when no bank of the family exists or the
                // found bank has no memories. That case is logged and rethrown as a general
                // Exception naming the process type.
                throw new Exception(string.Format("No procedure memory found for {0}", weldProcessType));
            }

            return procMemory;
        }

        /// <summary>
        /// Set the memory bank process type if it is not filled in. This can happen with dual-head
        /// memories that exist in the file, but aren't actually setup properly for their bank.
        /// </summary>
        /// <param name="bankIndex"></param>
        private void SetMemoryBankProcessTypeIfNull(int bankIndex)
        {
            // Relies on the bank's index matching the numeric value of its MemoryBankID. Any index
            // that does not map to one of the listed bank IDs throws InvalidDataException.
            var bank = this.userMemoryBanks[bankIndex];
            switch ((MemoryBankID)bankIndex)
            {
                case MemoryBankID.FCAW1Memories:
                case MemoryBankID.FCAW2Memories:
                    bank.ProcessType = WeldProcessType.FCAW;
                    break;

                case MemoryBankID.GMAW1Memories:
                case MemoryBankID.GMAW2Memories:
                    bank.ProcessType = WeldProcessType.GMAW;
                    break;

                case MemoryBankID.SMAWMemories:
                    bank.ProcessType = WeldProcessType.SMAW;
                    break;

                case MemoryBankID.GTAWMemories:
                    bank.ProcessType = WeldProcessType.GTAW;
                    break;

                default:
                    throw new InvalidDataException("Invalid memory bank");
            }
        }

        /// <summary>
        /// Read all procedure memories from the machine
        /// </summary>
        public void ReadProcedureMemories()
        {
            logger.Debug("Read Procedure Memories");
            procedureMemorySector = new UserMemorySector(FirmwareFileType.EncoreProcedureFile);
            // Replaces any earlier procedure sector and reads from ObjAddress, so ObjAddress must
            // already point at the UI object.
            procedureMemorySector.ReadFromMachine(ObjAddress);
        }

        /// <summary>
        /// Sends the procedure memories back to the machine
        /// </summary>
        public void SendProcedureMemories()
        {
            // Does nothing when no procedure sector has been read or loaded.
            procedureMemorySector?.SendToMachine(ObjAddress);
        }

        /// <summary>
        /// Convert the procedure memories read from the machine to the MemoryStates array for
        /// display to the user and outputting to file on USB.
        /// </summary>
        private void ConvertProcedureMemoriesToMemoryStates()
        {
            // Procedures form a single grid row with one column per procedure file. The column for
            // a file that is not a single valid memory is null.
            NumProcedureMemories = (uint)procedureMemorySector.MemoryFiles.Count;
            ProcedureMemoryStates = new MemoryState[1, NumProcedureMemories];

            for (int k = 0; k < procedureMemorySector.MemoryFiles.Count; k++)
            {
                ProcedureMemoryStates[0, k] = ConvertProcedureMemoryCollectionToMemoryState(procedureMemorySector.MemoryFiles[k]);
            }
        }

        /// <summary>
        /// Converts user memories read from the machine  to the MemoryStates array for
        /// display to the user and outputting to file on USB, user memories can have different number of parameters
        /// </summary>
        private void ConvertUserMemorySectorToMemoryStates()
        {
            // initialize our memories array to the current memory bank configuration.
            UserMemoryFile memoryFile = this.userMemorySector.MemoryFiles[0];

            // if we don't have any memories there is nothing to do.
            if (memoryFile.MemoryBanks.Count == 0)
                return;

            // Rows come from the file header's bank count and columns from MaxNumUIMemoryPresets,
            // so presets must be set before this call. With no banks the method returns before
            // this line, leaving any earlier grid and map in place.
            this.MemoryStates = new MemoryState[memoryFile.FileHeader.NumberOfMemoryBanks, MaxNumUIMemoryPresets];
            // Sized to match the grid but not filled by this class.
            UserMemoryIDMap = new int?[MemoryStates.GetLength(0), MemoryStates.GetLength(1)];
            // The bank map is rebuilt before the conversion, because each memory is placed by
            // looking up its bank's row there.
            this.LoadMemoryBankMap();

            foreach (var bank in memoryFile.MemoryBanks)
            {
                this.ConvertMemoryBankMemoriesToMemoryStates(bank);
            }
        }

        /// <summary>
        /// Converts user memories read from the machine to the MemoryStates array for
        /// display to the user and outputting to file on USB
        /// </summary>
        /// <param name="bank"></param>
        private void ConvertMemoryBankMemoriesToMemoryStates(UserMemoryBank bank)
        {
            // convert our usermemory bank to our memories array for use with the encore ui.
            foreach (UserMemory mem in bank.UserMemories)
            {
                if (mem == null)
                    continue;

                // The row is found by classifying the bank's process type and group and looking it
                // up in MemoryBankMap. A bank type missing from the map throws
                // KeyNotFoundException.
                MemoryBankID bankType = GetMemoryBankTypeFromProcessTypeAndGroup(bank.ProcessType, bank.Group);
                if (this.MemoryBankMap[bankType] > this.MemoryStates.GetLength(0))
                {
                    logger.Error("Cannot map memory bank to memory state. Memory file may be invalid.");
                    continue;
                }
                // Job memory indices are shifted down by one, so job memory 3 lands in column 2.
                // Other banks use MemoryIndex directly as the column.
                uint index = bankType == MemoryBankID.JobMemories ? (mem.MemoryIndex - 1) : mem.MemoryIndex;
                this.MemoryStates[MemoryBankMap[bankType], (int)index] = this.CreateMemoryState(mem, bank.ProcessType);
            }
        }

        /// <summary>
        /// Creates a map for the memory states matching bank indexes to memory banks.
        /// </summary>
        private void LoadMemoryBankMap()
        {
            // Cleared first because the map is rebuilt on every grid conversion. In job mode only
            // JobMemories is mapped, to row 0.
            this.MemoryBankMap.Clear();

            if (JobMode)
            {
                MemoryBankMap.Add(MemoryBankID.JobMemories, 0);
                return;
            }

            for (int i = 0; i < userMemorySector.MemoryFiles[0].MemoryBanks.Count; ++i)
            {
                UserMemoryBank bank = userMemorySector.MemoryFiles[0].MemoryBanks[i];
                MemoryBankID bankType = GetMemoryBankTypeFromProcessTypeAndGroup(bank.ProcessType, bank.Group);
                // Each bank's position becomes its row. Dictionary.Add throws if two banks
                // classify to the same ID, for example two group-0 GMAW banks.
                MemoryBankMap.Add(bankType, i);
            }
        }

        /// <summary>
        /// Group 0 selects the first bank of the FCAW or GMAW family, and any other group selects
        /// the second; FCAWGS with group 1 gives FCAW2Memories. SMAW, CAC and GTAW ignore the
        /// group. A null type or an unlisted one such as PMIG maps to JobMemories.
        /// </summary>
        private MemoryBankID GetMemoryBankTypeFromProcessTypeAndGroup(WeldProcessType? procType, int group)
        {
            if (procType.HasValue)
            {
                switch (procType.Value)
                {
                    case WeldProcessType.SAA:
                    case WeldProcessType.FCAW:
                    case WeldProcessType.FCAWGS:
                        return group == 0 ? MemoryBankID.FCAW1Memories : MemoryBankID.FCAW2Memories;

                    case WeldProcessType.GMAW:
                        return group == 0 ? MemoryBankID.GMAW1Memories : MemoryBankID.GMAW2Memories;

                    case WeldProcessType.SMAW:
                    case WeldProcessType.CAC:
                        return MemoryBankID.SMAWMemories;

                    case WeldProcessType.GTAW:
                        return MemoryBankID.GTAWMemories;
                }
            }
            return MemoryBankID.JobMemories;
        }

        /// <summary>
        /// Take a user memory file and create a memory state from it for export to USB file.
        /// </summary>
        /// <param name="userMemory"></param>
        /// <returns></returns>
        private MemoryState CreateMemoryState(UserMemory userMemory, WeldProcessType? processType)
        {
            // Builds the display form of one memory. Every parameter ID goes into paramIdList, and
            // IDs with usable user limits also go into limitIdList. The Trigger and
            // RemoteAccessory parameters additionally get fixed enumeration lists.
            MemoryState curMemState = new MemoryState
            {
                name = userMemory.Name,
                valid = userMemory.Valid,
                userLimitsEnabled = false,
                paramIdList = new List<byte>(),
                limitIdList = new List<byte>(),
                enumIdList = new List<byte>()
            };

            curMemState.userLimitsEnabled = false;

            foreach (var param in userMemory.Parameters)
            {
                MemoryParameter convertedParam = CreateMemoryParameter(param);

                curMemState.paramIdList.Add(convertedParam.paramID);
                if (convertedParam.hasLimits)
                    curMemState.limitIdList.Add(convertedParam.paramID);

                // The Trigger parameter always gets enumerations. For GTAW memories, the
                // high-frequency flag and remote accessory are worked out first and passed along.
                if (convertedParam.paramID == (int)HMIMemoryParameters.Trigger)
                {
                    if (processType == WeldProcessType.GTAW)
                    {
                        // find out the remote accessory first
                        RemoteAccessory remoteType = RemoteAccessory.None;
                        //the GTAW law will allow us to set up high frequency from a GMAW memory(it will then save the GTAW memory with us in TIG mode but settings i
                        // in MIG wire feed so we have to be a bit crafty. 
                        bool highFreqTIG = false;
                        try
                        {
                            // The memory's WeldMode value selects the weld procedure data.
                            // High-frequency TIG is set when its mode descriptor has every bit of
                            // WeldMode_GTAW_HighFrequencyWithNoPot set.
                            int firstProcessType = (int)userMemory.Parameters.First(x => x.ID == (uint)HMIMemoryParameters.WeldMode).Value;
                            highFreqTIG = ((int)((WeldProcedureDataCommon)PowerWaveManager.BusinessLogic.GARSAREXHelpers.ReadWeldController.GetWeldProcedureData(1, firstProcessType)).modeDescriptor & (int)ModeDescriptor.WeldMode_GTAW_HighFrequencyWithNoPot)
                                == (int)ModeDescriptor.WeldMode_GTAW_HighFrequencyWithNoPot;

                        remoteType = (RemoteAccessory)(byte)userMemory.Parameters.First(x => x.ID == (int)HMIMemoryParameters.RemoteAccessory).Value;
                        }
                        catch (Exception e)
                        {
                            // A missing WeldMode or RemoteAccessory parameter, or a failed
                            // procedure lookup, is logged only. The defaults stay: no high
                            // frequency and no remote accessory.
                            logger.Error(e);
                        }

                        ConfigureTriggerModeParameter(processType, convertedParam, highFreqTIG, remoteType);
                    }
                    else
                    {
                        ConfigureTriggerModeParameter(processType, convertedParam);
                    }
                }
                else if (processType == WeldProcessType.GTAW && convertedParam.paramID == (int)HMIMemoryParameters.RemoteAccessory)
                {
                    ConfigureRemoteAccessoryParameter(convertedParam);
                }

                curMemState.parameters.Add(convertedParam);
            }

            return curMemState;
        }

        /// <summary>
        /// Configures the Trigger Mode parameter enumerations for various process types
        /// </summary>
        /// <param name="processType"></param>
        /// <param name="parameter"></param>
        private static void ConfigureTriggerModeParameter(WeldProcessType? processType, MemoryParameter parameter, bool highFreqTIG = false, RemoteAccessory remoteType = RemoteAccessory.None)
        {
            // The list is rebuilt on every call, so any earlier enumerations on the parameter are
            // dropped. Value 2 is listed first as Automatic, followed by 0 and 1 for the step
            // modes.
            parameter.hasEnumerations = true;
            parameter.enumerationType = UIFunctions.ParamEnumType.Normal;
            parameter.enumerations = new List<AttributeEnumeration>();

            if (processType == WeldProcessType.GTAW)
            {
                parameter.enumerations.Add(new AttributeEnumeration(2, "Automatic"));    // show automatic value
                parameter.enumerations.Add(new AttributeEnumeration(0, "2-Step"));       // and real value
                parameter.enumerations.Add(new AttributeEnumeration(1, "4-Step"));       // and real value
            }
            else
            {
                parameter.enumerations.Add(new AttributeEnumeration(2, "Automatic"));    // show automatic value
                parameter.enumerations.Add(new AttributeEnumeration(0, "2-Step"));
                parameter.enumerations.Add(new AttributeEnumeration(1, "4-Step"));
            }
        }

        /// <summary>
        /// Configure remote accessory parameter enumerations
        /// </summary>
        /// <param name="parameter"></param>
        private static void ConfigureRemoteAccessoryParameter(MemoryParameter parameter)
        {
            // Five fixed choices are offered, each using the RemoteAccessory enum value as the
            // stored number.
            parameter.hasEnumerations = true;
            parameter.allowEdit = true; // do not allow debind of remote parameter
            parameter.enumerationType = UIFunctions.ParamEnumType.Normal;
            parameter.enumerations = new List<AttributeEnumeration>();

            parameter.enumerations.Add(new AttributeEnumeration((int)RemoteAccessory.None, "None"));
            parameter.enumerations.Add(new AttributeEnumeration((int)RemoteAccessory.RemotePotentiometer, "Remote Pot"));
            parameter.enumerations.Add(new AttributeEnumeration((int)RemoteAccessory.ArcStart, "Arc Start"));
            parameter.enumerations.Add(new AttributeEnumeration((int)RemoteAccessory.Amptrol, "Amptrol"));
            parameter.enumerations.Add(new AttributeEnumeration((int)RemoteAccessory.Weldline, "Weldline"));
        }

        /// <summary>
        /// Converts a user memory parameter to the subset of parameter data for display on the encore-style UIs.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private MemoryParameter CreateMemoryParameter(UserMemoryParameter param)
        {
            // Copies one sector parameter into the display form. hasLimits needs both HasLimits
            // and UserLimitsAvailable. manualEnabled is true when no automatic value exists or the
            // welder set it by hand, so a parameter with an automatic value and status
            // AutomaticallySetByMachine gets false.
            return new MemoryParameter
            {
                isRelevant = true,
                name = param.Name,
                paramID = (byte)param.ID,
                units = param.DataUnits,
                decimalPlaces = param.DecimalPlaces,

                hasLimits = param.HasLimits && param.UserLimitsAvailable,

                lowerLimitOff = param.LowerLimitOff,
                value = param.Value,
                automaticValue = param.AutoValue,
                manualEnabled = param.HasAutoValue == false || (param.HasAutoValue && param.OperatingStatus == HMIParameterOperatingStatus.ManuallySetByWelder),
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

        /// <summary>
        /// Convert a procedure memory collection to a memory state for export to USB file or display to
        /// the user.
        /// </summary>
        /// <param name="procMemoryFile"></param>
        /// <returns></returns>
        private MemoryState ConvertProcedureMemoryCollectionToMemoryState(UserMemoryFile procMemoryFile)
        {
            // Only a file holding exactly one bank whose first memory is present is converted.
            // Anything else yields null, which the stream writer later skips.
            if (procMemoryFile.MemoryBanks.Count != 1 || procMemoryFile.MemoryBanks[0].UserMemories[0] == null)
                return null;

            MemoryState curMemState = new MemoryState();
            curMemState = new MemoryState();
            curMemState.name = procMemoryFile.MemoryBanks[0].UserMemories[0].Name;
            // The same field mapping as CreateMemoryParameter, written inline. Procedure
            // parameters get none of the Trigger or RemoteAccessory enumeration handling.
            curMemState.valid = true;   // procedures should always be valid.
            curMemState.userLimitsEnabled = false;
            curMemState.paramIdList = new List<byte>();
            curMemState.limitIdList = new List<byte>();
            curMemState.enumIdList = new List<byte>();

            curMemState.userLimitsEnabled = false;


            foreach (var param in procMemoryFile.MemoryBanks[0].UserMemories[0].Parameters)
            {
                MemoryParameter curParam = new MemoryParameter();

                curParam.isRelevant = true;
                curParam.name = param.Name;
                curParam.paramID = (byte)param.ID;

                curParam.units = param.DataUnits;
                curParam.decimalPlaces = param.DecimalPlaces;

                //*** NOTE - This is a weird one to understand that Memory Parameters with "HasLimits" == true does not automatically
                // mean they have limits for this machine.  Eg. WireSpeed has limits only on Powerwave M450
                curParam.hasLimits = param.HasLimits && param.UserLimitsAvailable;
                curParam.value = param.Value;

                curParam.automaticValue = param.AutoValue;
                curParam.manualEnabled = param.HasAutoValue == false || (param.HasAutoValue && param.OperatingStatus == HMIParameterOperatingStatus.ManuallySetByWelder);

                curParam.absoluteHighLimit = param.MachineHighLimit;
                curParam.absoluteLowLimit = param.MachineLowLimit;
                curParam.highLimit = param.UserHighLimit;
                curParam.lowLimit = param.UserLowLimit;
                curParam.allowEdit = param.AllowEditing;
                curParam.userLimitsEnabled = param.UserLimitsEnabled;
                curParam.OperatingStatus = param.OperatingStatus;
                curParam.automaticSupported = param.HasAutoValue;
                curParam.automaticSettable = param.IsAutoSettable;
                curParam.offSupported = param.HasOff;

                // The ID lists are kept in step with the parameters list, one entry per parameter
                // and in the same order.
                curMemState.paramIdList.Add(curParam.paramID);
                if (curParam.hasLimits)
                    curMemState.limitIdList.Add(curParam.paramID);

                curMemState.parameters.Add(curParam);
            }

            return curMemState;
        }

        /// <summary>
        /// Migrate Memory States back into the sector to be sent to the machine.
        /// </summary>
        private void UpdateMemorySectorFromMemoryStates()
        {
            // Copies the grid back into the sector before sending or saving. Each bank reads its
            // own row through MemoryBankMap, so the map and grid must come from the same
            // conversion.
            if (MemoryStates == null)
                return;

            int bankLength = MemoryStates.GetLength(1);

            foreach (var bank in userMemoryBanks)
            {
                uint memoryCount = 0;
                var bankType = GetMemoryBankTypeFromProcessTypeAndGroup(bank.ProcessType, bank.Group);
                for (int i = 0; i < bankLength; ++i)
                {
                    // Null grid cells leave the sector memory untouched and are not counted.
                    var state = MemoryStates[MemoryBankMap[bankType], i];
                    if (state == null)
                        continue;
                    var memory = bank.UserMemories[i];
                    // An invalid state only clears the Valid flag. The memory's name and
                    // parameters are kept but not counted in NumberOfMemories.
                    if (!state.valid)
                    {
                        memory.Valid = false;
                        continue;
                    }
                    memory.Valid = true;
                    memoryCount++;
                    memory.Name = state.name;
                    foreach (var memStateParameter in state.parameters)
                    {
                        // Add parameter to the memory if we're trying to change one that didn't previously exist.
                        if (memory.Parameters.Exists(p => p.ID == memStateParameter.paramID) == false)
                        {
                            var newParam = CreateDefaultParameter((HMIMemoryParameters)memStateParameter.paramID); // Create the parameter with default values
                            memory.Parameters.Add(newParam);
                        }

                        // After the add above this lookup always finds a match; when IDs repeat,
                        // only the first parameter with the ID is updated.
                        var param = memory.Parameters.First(p => p.ID == memStateParameter.paramID);
                        param.OperatingStatus = memStateParameter.manualEnabled ? HMIParameterOperatingStatus.ManuallySetByWelder : HMIParameterOperatingStatus.AutomaticallySetByMachine;
                        param.Value = memStateParameter.value;
                        param.UserLowLimit = memStateParameter.lowLimit;
                        param.UserHighLimit = memStateParameter.highLimit;
                        // This later assignment takes the state's own OperatingStatus, so that is
                        // the status the sector keeps; the manualEnabled mapping above only sets
                        // an interim value.
                        param.OperatingStatus = memStateParameter.OperatingStatus;
                        param.UserLimitsEnabled = memStateParameter.userLimitsEnabled;

                        // A welder-set Amps parameter with value 0 is stored as OffByFront.
                        if (param.DataUnits == Units.Amps && param.OperatingStatus == HMIParameterOperatingStatus.ManuallySetByWelder && param.Value == 0)
                        {
                            param.OperatingStatus = HMIParameterOperatingStatus.OffByFront;
                        }
                    }

                    // The parameter count is refreshed after any default parameters were added.
                    memory.NumberOfParameters = (uint)memory.Parameters.Count;
                }
                // The bank count is the number of valid states. For example, 10 columns with 3
                // null, 2 invalid and 5 valid give 5.
                bank.NumberOfMemories = memoryCount;
            }
        }

        /// <summary>
        /// Read the setup and security attributes from the machine.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="wdObj"></param>
        private void ReadSetupParameters(int obj, int wdObj)
        {
            // Fills the setup slots either from the setup-and-security list reported by the module
            // or, when that action fails on a UI object, from the defaults in
            // SetupParametersController. It then reads each filled slot's current value.
            int attributeCount;

            // Resets the ID and valid flag of as many leading slots as there are default setup
            // parameters; other fields, and any slots beyond that count, keep earlier values.
            for (int i = 0; i < SetupParametersController.SetupParams.Count; i++)
            {
                SetupSecurityAttributes[i].alid = 0;
                SetupSecurityAttributes[i].valid = false;
            }

            attributeCount = 0;
            try
            {
                bool isOnUiobject = false;
                // A positive UI address selects the UI object and its action; otherwise the
                // wire-drive address and wire-drive action are used. In both cases ObjAddress is
                // overwritten with the chosen address.
                if (obj > 0)
                {
                    isOnUiobject = true;
                    this.ObjAddress = obj;
                }
                else
                {
                    isOnUiobject = false;
                    this.ObjAddress = wdObj;
                }
                byte[] Actionresponse = null;
                if (isOnUiobject)
                {
                    Actionresponse = GARSAREXHelper.BLConnection.Action(this.ObjAddress, Actions.UserInterface.SetupAndSecurityList);
                }
                else
                {
                    Actionresponse = GARSAREXHelper.BLConnection.Action(this.ObjAddress, Actions.WireDrive.SetupAndSecurityList);
                }
                // The response is a packed list of 16-bit attribute IDs, each passed through
                // Functions.conv_endian; an 8-byte response fills 4 slots.
                for (int i = 0; i < (Actionresponse.Length / 2); i++)
                {
                    SetupSecurityAttributes[i].alid = Functions.conv_endian(BitConverter.ToUInt16(Actionresponse, i * 2));

                    // Attempt to read attributes.
                    try
                    {
                        // A link error here leaves the slot's type, name and class as they were,
                        // but the slot is still counted and read below.
                        SetupSecurityAttributes[i].attrType = GARSAREXHelper.BLConnection.ReadAttributeType(this.ObjAddress, SetupSecurityAttributes[i].alid);
                        SetupSecurityAttributes[i].attrName = GARSAREXHelper.BLConnection.ReadAttributeName(this.ObjAddress, SetupSecurityAttributes[i].alid);
                        // The class recorded is that of the object being queried, which later
                        // decides whether a write goes to the UI or the wire-drive address.
                        SetupSecurityAttributes[i].objClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(this.ObjAddress, Attributes.General.Class);
                    }
                    catch (ArcLinkError)
                    {
                        // SetupAttribute not supported for this module/server
                    }
                    attributeCount++;
                }
            }
            catch (ArcLinkError)
            {
                // The fallback to default parameters applies only when the UI object was queried.
                // A failed wire-drive query leaves no slots to read.
                if (this.ObjAddress == obj)
                {
                    attributeCount = SetupParametersController.SetupParams.Count;

                    for (int i = 0; i < SetupParametersController.SetupParams.Count; i++)
                    {
                        SetupSecurityAttributes[i].attrName = SetupParametersController.SetupParams[i].attrName;
                        SetupSecurityAttributes[i].attrType = SetupParametersController.SetupParams[i].attrType;
                        SetupSecurityAttributes[i].alid = SetupParametersController.SetupParams[i].alid;
                        SetupSecurityAttributes[i].objClass = SetupParametersController.SetupParams[i].objClass;
                    }
                }
                else
                {
                    attributeCount = 0;
                }
            }

            // Reads the current value of each filled slot from the object chosen above.
            for (int i = 0; i < attributeCount; i++)
            {
                SetupSecurityAttributes[i].Read(this.ObjAddress);
            }
        }

        /// <summary>
        /// Writes the display file to the machine
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="wdObj"></param>
        /// <param name="writeSetupSecurity"></param>
        /// <param name="writeUserMemories"></param>
        /// <param name="writeProcedureMemories"></param>
        public void WriteToMachine(int obj, int wdObj, bool writeSetupSecurity, bool writeUserMemories = false, bool writeProcedureMemories = false)
        {
            // Memories are sent only when the connected module matches the loaded data. Setup
            // attributes are written regardless of that check, and a commit is always attempted
            // last.
            logger.Debug("WriteToMachine object:{0}", obj);

            GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.Category);
            string memModelName = ReadGeneral.GetModuleModelName(obj);
            string sNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.General.Serial);

            int uiObj = GARSAREXHelper.BLConnection.SearchForObject(ModuleInfo.objClass);

            // The check requires the same model name, the same serial text before the first hyphen
            // (so U123-A matches U123), and obj being the object found for the stored class.
            if (ModuleInfo.modelName == memModelName && ModuleInfo.sNumber.Split('-')[0] == sNumber.Split('-')[0] && obj == uiObj)
            {
                // write to attribute list
                try
                {
                    // Any failure writing the memory-profile flag is ignored, so older modules
                    // without the attribute still receive memories.
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, Attributes.UserInterface.MemoryProfilesEnable, this.EnableMemoryProfile);
                    //Set the machine function memory profile enable feature
                }
                catch (Exception) { }

                if (writeUserMemories)
                {
                    // Grid edits are copied into the sector before it is sent. The banks are then
                    // traced to the log for diagnosis.
                    this.UpdateMemorySectorFromMemoryStates();
                    userMemorySector.SendToMachine(obj);

                    if (userMemoryBanks != null)
                    {
                        foreach (UserMemoryBank bank in userMemoryBanks.Where(bank => bank.UserMemories.Length > 0))
                        {
                            logger.Trace(bank.ToString());
                        }
                    }
                }
                if (writeProcedureMemories)
                {
                    // Sends the loaded procedures when requested and present; a null sector is
                    // skipped.
                    procedureMemorySector?.SendToMachine(obj);
                }
            }
            if (writeSetupSecurity)
            {
                foreach (SetupAttribute item in SetupSecurityAttributes)
                {
                    // Only slots flagged valid are written. Each write targets the UI object for
                    // UI-class attributes and the wire-drive object for all others.
                    if (item.valid)
                    {
                        try
                        {
                            PropertyType type;
                            type = GARSAREXHelper.BLConnection.ReadAttributeType(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid);

                            // String attributes are given 4 decimal points so they take the
                            // decimal branch, where the non-USB path writes currentValue as text.
                            // An unsupported decimal query leaves 0, and any other link error is
                            // rethrown to the catch below.
                            int decimalPoints = 0;

                            //prevent exception if the attribute type is a string, since strings don't have decimal points.
                            if (type == PropertyType.String)
                                decimalPoints = 4;
                            else
                            {
                                try { decimalPoints = GARSAREXHelper.BLConnection.ReadAttributeDecimal(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid); }
                                catch (ArcLinkError ex)
                                {
                                    if (ex.error != ErrorCode.AttributeNotSupported)
                                    {
                                        throw;
                                    }
                                }
                            }

                            if (decimalPoints > 0)
                            {
                                // Display files from USB restore the raw integer value sized to
                                // the attribute type. Other sources write the stored text value,
                                // and types outside the four listed only log an error.
                                if (this.IsUSBContent)
                                {
                                    switch (type)
                                    {
                                        case PropertyType.UnsignedCharWithDecimal:
                                            GARSAREXHelper.BLConnection.WriteByteAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, (byte)(item.value));
                                            break;
                                        case PropertyType.CharWithDecimal:
                                            GARSAREXHelper.BLConnection.WriteByteAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, (byte)(item.value));
                                            break;
                                        case PropertyType.ShortWithDecimal:
                                            GARSAREXHelper.BLConnection.WriteShortAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, (ushort)(item.value));
                                            break;
                                        case PropertyType.UnsignedShortWithDecimal:
                                            GARSAREXHelper.BLConnection.WriteShortAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, (ushort)(item.value));
                                            break;
                                        default:
                                            ErrorUtilities.LogError("Could not restore " + item.objClass.ToString() + " attribute id " + item.alid, "Value conversion with decimal places is not supported for this attribute type.");
                                            break;
                                    }
                                }
                                else
                                {
                                    GARSAREXHelper.BLConnection.WriteAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, item.currentValue);
                                }
                            }
                            else
                            {
                                // Attributes without decimals are written from the integer value
                                // converted to text.
                                GARSAREXHelper.BLConnection.WriteAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, item.value.ToString());
                            }
                        }
                        catch (ArcLinkError) { }
                        catch (OverflowException oe)
                        {
                            // On overflow the type and decimal places are read again. Byte and
                            // short values are then reinterpreted as signed and scaled by ten to
                            // the decimal places. For a CharWithDecimal with 1 decimal and value
                            // 250, the signed byte is -6, scaled to -60, and written as byte 196.
                            PropertyType type;
                            type = GARSAREXHelper.BLConnection.ReadAttributeType(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid);

                            int decimalPoints = 0;
                            try { decimalPoints = GARSAREXHelper.BLConnection.ReadAttributeDecimal(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid); }
                            catch (ArcLinkError) { }

                            switch (type)
                            {
                                case PropertyType.CharWithDecimal:
                                    try { sbyte SByteTemp = (sbyte)((byte)item.value); GARSAREXHelper.BLConnection.WriteByteAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, (byte)Convert.ToSByte(SByteTemp * Math.Pow(10, decimalPoints))); }
                                    catch (ArcLinkError) { } break;
                                case PropertyType.ShortWithDecimal:
                                    try { short ShortTemp = (short)((ushort)item.value); GARSAREXHelper.BLConnection.WriteShortAttribute(item.objClass == ObjectClass.UserInterface ? obj : wdObj, item.alid, (ushort)Convert.ToInt16(ShortTemp * Math.Pow(10, (decimalPoints)))); }
                                    catch (ArcLinkError) { } break;
                                default:
                                    ErrorUtilities.LogError("Could not restore " + item.objClass.ToString() + " attribute id " + item.alid, oe.Message);
                                    break;
                            }
                        }

                    }
                }
            }
            // The commit is always attempted. Its failure is rethrown only when NumUserMemories is
            // above zero, so a module with no user memories ignores commit errors.
            try
            {
                // commit
                GARSAREXHelper.BLConnection.WriteByteAttribute(obj, Attributes.UserInterface.Commit, 0);
            }
            catch (ArcLinkError ex)
            {
                if (NumUserMemories > 0)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Read the display and setup from a display file.
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="segmentLength"></param>
        public void ReadFromStream(BinaryReader binaryReader, uint segmentLength)
        {
            // Reads one display segment in a fixed order: module info, UI group, a spare byte,
            // address, names flag, flags byte, three 32-bit counts, then valid arrays, memories,
            // procedures and setup records. The order must match WriteToStream byte for byte.
            logger.Debug("ReadFromStream");

            logger.Debug("Segment length = {0}", segmentLength);

            // Marks where the segment ends so the optional trailing profile flag can be detected.
            long expectedEndPos = binaryReader.BaseStream.Position + segmentLength;

            this.ModuleInfo.ReadFromStream(binaryReader);

            this.UIGroup = binaryReader.ReadByte();

            // skip spare byte
            binaryReader.ReadByte();

            this.ObjAddress = binaryReader.ReadByte(); // read module address

            byte data = binaryReader.ReadByte();  // valid Memory Names indicator
            this.memNamesValid = data != 0;
            // valid param info indicator
            data = binaryReader.ReadByte();
            // Bit 0 carries paramInfoValid and bit 7 carries UINoGroupSchedInfo, so a flags byte
            // of 0x81 sets both.
            this.paramInfoValid = (data & 0x01) != 0;
            this.UINoGroupSchedInfo = (data & 0x80) != 0;

            // Each 32-bit count is passed through Functions.conv_endian to match the writer, which
            // applies the same conversion.
            NumFeedHeads = Functions.conv_endian(binaryReader.ReadUInt32()); // this is a 32 - bit value for a sake of maintaining optimal memory alignment

            NumUserMemories = Functions.conv_endian(binaryReader.ReadUInt32());

            this.NumMemoryBanks = Functions.conv_endian(binaryReader.ReadUInt32());

            // next is the memory Valid #banks x 64
            byte[][] validArray = new byte[NumMemoryBanks][];
            // Every bank has 64 valid bytes regardless of how many presets it uses.
            for (int i = 0; i < NumMemoryBanks; i++)
            {
                validArray[i] = binaryReader.ReadBytes(64);
            }

            // read the user memory data
            userMemorySector = new UserMemorySector(FirmwareFileType.EncoreDisplayFile);
            // The user memory file follows the valid arrays directly; its presets and grid are
            // derived at once, without the sort or fill steps used on machine reads.
            userMemorySector.AddFile(binaryReader);

            this.SetMaxMemoryPresets();
            this.ConvertUserMemorySectorToMemoryStates();

            // set up the valid flags based on what came from the file.
            for (int i = 0; i < MemoryStates.GetLength(0); ++i)
            {
                // Valid flags from the file override those derived from the sector, but only for
                // cells that hold a memory.
                for (int j = 0; j < MemoryStates.GetLength(1); ++j)
                {
                    if (MemoryStates[i, j] == null)
                        continue;
                    MemoryStates[i, j].valid = validArray[i][j] != 0;
                }
            }

            // read the procedure memory data. - used to be fixed but now it is variable
            byte[] validProcMemories;

            // read how many procedure memories we have
            NumProcedureMemories = Functions.conv_endian(binaryReader.ReadUInt32());

            // now have the number of data structures ready, and assign them
            // read the data

            validProcMemories = new byte[NumProcedureMemories];

            // The count read here is the number of non-null procedures the writer saved, so the
            // valid bytes and files that follow are packed with no gaps.
            for (int i = 0; i < NumProcedureMemories; i++)
                validProcMemories[i] = binaryReader.ReadByte();

            this.procedureMemorySector = new UserMemorySector(FirmwareFileType.EncoreProcedureFile);
            this.ProcedureMemoryStates = new MemoryState[1, NumProcedureMemories];

            // Each procedure file is appended to the sector and converted at once, so the file
            // index and column index stay equal.
            for (int i = 0; i < NumProcedureMemories; i++)
            {
                this.procedureMemorySector.AddFile(binaryReader);
                this.ProcedureMemoryStates[0, i] = this.ConvertProcedureMemoryCollectionToMemoryState(procedureMemorySector.MemoryFiles[i]);
                if (this.ProcedureMemoryStates[0, i] != null)
                    this.ProcedureMemoryStates[0, i].valid = validProcMemories[i] != 0;
            }

            // now we've got the setup/security parameters
            ReadSetupAndSecurityAttributesFromStream(binaryReader);

            // Streams that end at the setup records leave EnableMemoryProfile unchanged.
            if (binaryReader.BaseStream.Position >= expectedEndPos)
            {
                // Files generated before newer firmware versions may not include this value. 
                return;
            }

            this.EnableMemoryProfile = binaryReader.ReadBoolean();
        }

        private void ReadSetupAndSecurityAttributesFromStream(BinaryReader binaryReader)
        {
            // Each record is a 4-byte value, a 63-byte ASCII current value cut at the first NUL,
            // and a marker byte. A marker of 0x7B (the 123 the writer emits) adds a 2-byte ID and
            // a 63-byte name, so records are 68 or 133 bytes long.
            for (int i = 0; i < this.SetupSecurityAttributes.Length; i++)
            {
                this.SetupSecurityAttributes[i].value = (int)Functions.conv_endian(binaryReader.ReadUInt32());
                this.SetupSecurityAttributes[i].currentValue = Encoding.ASCII.GetString(binaryReader.ReadBytes(63));
                int strendIndex = this.SetupSecurityAttributes[i].currentValue.IndexOf('\0');
                if (strendIndex >= 0)
                    this.SetupSecurityAttributes[i].currentValue = this.SetupSecurityAttributes[i].currentValue.Substring(0, strendIndex);

                byte valid = binaryReader.ReadByte();
                if (valid == 0x7B)
                {
                    this.SetupSecurityAttributes[i].alid = Functions.conv_endian(binaryReader.ReadUInt16());
                    this.SetupSecurityAttributes[i].attrName = Encoding.ASCII.GetString(binaryReader.ReadBytes(63));
                    strendIndex = this.SetupSecurityAttributes[i].attrName.IndexOf('\0');
                    if (strendIndex >= 0)
                        this.SetupSecurityAttributes[i].attrName = this.SetupSecurityAttributes[i].attrName.Substring(0, strendIndex);
                }
                else if (valid != 0)
                {
                    // Any other non-zero marker takes the name of the default setup parameter at
                    // the same index but keeps the slot's existing ID.
                    this.SetupSecurityAttributes[i].attrName = SetupParametersController.SetupParams[i].attrName;
                }

                this.SetupSecurityAttributes[i].valid = valid != 0;
            }
        }

        /// <summary>
        /// Writes the display file to the stream
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            logger.Debug("WriteToStream");
            // Without a user memory sector nothing is written at all, not even the module info.
            if (userMemorySector == null)
            {
                logger.Error("User Memory Sector is null");
                return;
            }

            // Fields are written in the exact order ReadFromStream reads them back.
            ModuleInfo.WriteToStream(binaryWriter);//Writes UI info to the buffer

            // write the user interface group
            binaryWriter.Write(this.UIGroup);

            //spare
            binaryWriter.Write((byte)0);

            // write the ui motor address
            binaryWriter.Write((byte)ObjAddress);

            // have a flag to do stuff.
            binaryWriter.Write((byte)1);

            // write the param info valid and group schedule flags
            int data = (byte)((this.paramInfoValid ? 1 : 0));
            // Bit 0 carries paramInfoValid and bit 7 carries UINoGroupSchedInfo, the same bits the
            // reader tests.
            data = data | (this.UINoGroupSchedInfo ? 0x80 : 0);
            binaryWriter.Write((byte)data);

            // write number of feed heads
            binaryWriter.Write(Functions.conv_endian(this.NumFeedHeads));

            // write number of memory banks same as number of user memories
            NumUserMemories = NumMemoryBanks;
            // The user memory count in the file is taken from the bank count, and the property is
            // updated to match before writing.
            binaryWriter.Write(Functions.conv_endian(this.NumUserMemories));

            // write # memory banks
            binaryWriter.Write(Functions.conv_endian(this.NumMemoryBanks));

            // write valid combos
            this.WriteUserMemoriesValidToStream(binaryWriter);

            // write the user memory data to stream
            this.WriteUserMemoriesToStream(binaryWriter);

            // write procedure memories
            this.WriteProcedureMemoryStatesToStream(binaryWriter);

            //writes Setup attributes
            this.WriteSetupAndSecurityAttributesToStream(binaryWriter);
            //Write the machine function enable memory profile
            binaryWriter.Write(this.EnableMemoryProfile);

            logger.Debug("Stream length = {0}", binaryWriter.BaseStream.Length);
        }

        private void WriteUserMemoriesValidToStream(BinaryWriter binaryWriter)
        {
            // Each bank gets 64 bytes: 1 for a valid memory, and 0 for an invalid or missing
            // memory or a column beyond the grid. With 17 presets, bytes 17 to 63 are always 0.
            for (int i = 0; i < this.NumMemoryBanks; ++i)
            {
                for (int j = 0; j < 64; ++j)
                {
                    if ((i < this.NumMemoryBanks) && (this.userMemorySector != null)
                        && j < this.MemoryStates.GetLength(1) && this.MemoryStates[i, j] != null)
                    {
                        binaryWriter.Write((byte)(this.MemoryStates[i, j].valid ? 1 : 0));
                    }
                    else
                    {
                        binaryWriter.Write((byte)0);
                    }
                }
            }
        }

        private void WriteUserMemoriesToStream(BinaryWriter binaryWriter)
        {
            // The sector is synced from the grid before its first file is serialized.
            this.UpdateMemorySectorFromMemoryStates();

            binaryWriter.Write(userMemorySector.MemoryFiles[0].ConvertToBytes());
        }

        private void WriteSetupAndSecurityAttributesToStream(BinaryWriter binaryWriter)
        {
            // The buffer is cleared before each copy so text shorter than 63 bytes is NUL-padded,
            // which the reader's NUL search relies on. The text must fit in 63 ASCII bytes.
            byte[] barr = new byte[63];

            foreach (SetupAttribute it in this.SetupSecurityAttributes)
            {
                binaryWriter.Write(Functions.conv_endian((UInt32)it.value));

                Array.Clear(barr, 0, 63);
                Array.Copy(Encoding.ASCII.GetBytes(it.currentValue), barr, it.currentValue.Length);
                binaryWriter.Write(barr, 0, 63);

                // Valid records get the 123 marker and an ID and name. Invalid ones get 0 and stop
                // after the marker.
                binaryWriter.Write((byte)(it.valid == true ? 123 : 0));
                if (it.valid == true)
                {
                    binaryWriter.Write(Functions.conv_endian(Convert.ToUInt16(it.alid)));

                    Array.Clear(barr, 0, 63);
                    Array.Copy(Encoding.ASCII.GetBytes(it.attrName), barr, it.attrName.Length);
                    binaryWriter.Write(barr, 0, 63);
                }
            }
        }

        private void WriteProcedureMemoryStatesToStream(BinaryWriter binaryWriter)
        {
            // save procedures
            int numProceduresToSave = 0;
            // Only procedures with a non-null state are counted, and the valid bytes and files
            // below follow the same filter, so the reader's packed layout lines up.
            for (int i = 0; i < this.NumProcedureMemories; ++i)
            {
                if (ProcedureMemoryStates[0, i] != null)
                    numProceduresToSave++;
            }

            binaryWriter.Write(Functions.conv_endian(numProceduresToSave));

            for (int i = 0; i < this.NumProcedureMemories; ++i)
            {
                if (ProcedureMemoryStates[0, i] != null)
                    binaryWriter.Write((byte)(ProcedureMemoryStates[0, i].valid == true ? 1 : 0));
            }

            for (int i = 0; i < this.NumProcedureMemories; ++i)
            {
                // Only files with a non-null state are written, matching the count above, so
                // NumProcedureMemories must not exceed the files in the sector.
                if (ProcedureMemoryStates[0, i] != null)
                    binaryWriter.Write(procedureMemorySector.MemoryFiles[i].ConvertToBytes());
            }
        }

        /// <summary>
        /// Write out all memory states in this group into a CSV file.
        /// </summary>
        /// <param name="csvFileName"></param>
        /// <param name="memState"></param>
        public void WriteToCSVFile(string csvFileName, MemoryState memState)
        {
            // FileMode.Create replaces any existing file. Fields are joined with comma and space
            // and not quoted, so a name containing a comma adds a column.
            using (StreamWriter outputFile = new StreamWriter(new FileStream(csvFileName, FileMode.Create)))
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("Param ID");
                builder.Append(", ");
                builder.Append("Name");
                builder.Append(", ");
                builder.Append("Value");
                builder.Append(", ");
                builder.Append("Places");
                builder.Append(", ");
                builder.Append("Units");
                builder.Append(", ");
                builder.Append("Low Limit");
                builder.Append(", ");
                builder.Append("High Limit");
                builder.Append(", ");
                builder.Append("Off Value");
                builder.Append(", ");
                builder.Append("Use Off Value");
                outputFile.WriteLine(builder);

                // The Low Limit and High Limit columns hold the machine's absolute limits, not the
                // user limits.
                foreach (var param in memState.parameters)
                {
                    // not all parameters apply in all processes
                    if (!param.isRelevant)
                        continue;

                    StringBuilder prmBuilder = new StringBuilder();
                    prmBuilder.Append(param.paramID.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.name);
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.value.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.decimalPlaces.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.units.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.absoluteLowLimit.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.absoluteHighLimit.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.offValue.ToString());
                    prmBuilder.Append(", ");
                    prmBuilder.Append(param.useOffValue.ToString());

                    outputFile.WriteLine(prmBuilder);
                }
            }
        }

        public string GetProcessCategoryTypeForMemory(MemoryBankID processType, int memory)
        {
            // The bank ID is first resolved to its bank index through the map, which throws
            // KeyNotFoundException for an unmapped bank. The result is null when the memory has no
            // ProcessCategory parameter.
            int bank = this.MemoryBankMap[processType];
            var param = this.userMemoryBanks[bank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessCategory);
            return param?.ValueString;
        }

        /// <summary>
        /// Gets process category type i.e.Industrial/Industrial digital network/Construction/Pipe
        /// </summary>
        /// <param name="memoryBank"></param>
        /// <param name="memory"></param>
        /// <returns></returns>
        public string GetProcessCategoryTypeForMemory(int memoryBank, int memory)
        {
            // Indexes the sector bank directly, so memoryBank is a position in userMemoryBanks,
            // not a MemoryBankID.
            var parameter = this.userMemoryBanks[memoryBank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessCategory);
            return parameter?.ValueString;
        }

        /// <summary>
        /// Gets processType for display purpose.No need to worry about procType used to display numbers.
        /// This is pretty specific to memories created as Manual or (Digital/waveform/mix)
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        public WeldProcessType? GetMemoryBankProcessType(WeldProcessType? process)
        {
            // Collapses detailed process types to the four bank families. Types without a case,
            // such as PMIG, return null.
            if (process == null)
                return null;

            switch (process)
            {
                case WeldProcessType.SAA:
                case WeldProcessType.FCAW:
                case WeldProcessType.FCAWGS:
                    // Flux cored Memory
                    return WeldProcessType.FCAW;
                case WeldProcessType.GMAW:
                    // MIG Memory
                    return WeldProcessType.GMAW;
                case WeldProcessType.SMAW:
                case WeldProcessType.CAC:
                    //Stick Memory
                    return WeldProcessType.SMAW;
                case WeldProcessType.GTAW:
                    //TIG Memory
                    return WeldProcessType.GTAW;
            }

            return null;
        }

        public void SetProcessCategoryForMemory(MemoryBankID processType, int memory, string category)
        {
            // Resolves the bank through MemoryBankMap, then defers to the index-based overload.
            int bank = this.MemoryBankMap[processType];
            this.SetProcessCategoryForMemory(bank, memory, category);
        }

        public void SetProcessCategoryForMemory(int bank, int memory, string category)
        {
            // A missing category parameter is first added with default settings so the assignment
            // below always finds one.
            if (this.userMemoryBanks[bank].UserMemories[memory].Parameters.Exists(x => x.ID == (uint)HMIMemoryParameters.ProcessCategory) == false)
            {
                var newParam = CreateDefaultParameter(HMIMemoryParameters.ProcessCategory);
                this.userMemoryBanks[bank].UserMemories[memory].Parameters.Add(newParam);
            }

            this.userMemoryBanks[bank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessCategory).ValueString = category;
        }

        public WeldProcessType? GetProcessTypeForMemory(int memoryBank, int memory)
        {
            // A memory without a ProcessType parameter yields null; otherwise the numeric value is
            // cast to WeldProcessType.
            var processType = this.userMemoryBanks[memoryBank].UserMemories[memory].Parameters.FirstOrDefault(p => p.ID == (uint)HMIMemoryParameters.ProcessType)?.Value;
            if (processType == null)
                return null;
            return (WeldProcessType)(int)processType;
        }

        public void DeleteParameter(MemoryBankID processType, int memory, uint paramID)
        {
            // RemoveAll drops every parameter with the ID, and NumberOfParameters is lowered by
            // one per call.
            int bank = this.MemoryBankMap[processType];
            this.userMemoryBanks[bank].UserMemories[memory].Parameters.RemoveAll(p => p.ID == paramID);
            this.userMemoryBanks[bank].UserMemories[memory].NumberOfParameters -= 1;
        }

        private void GetCategoriesFromFile()
        {
            var cats = new Dictionary<string, int>();
            //Get our custom categories
            var xelem = XElement.Load(@"C:\work\PICategories.xml");
            foreach (var element in xelem.Elements())
            {
                var attributes = element.Attributes();
                string name = attributes.Where(x => x.Name == "name").Select(x => x.Value).First();
                int index = attributes.Where(x => x.Name == "index").Select(x => int.Parse(x.Value)).First();
                cats.Add(name, index);
            }
        }

        private UserMemoryParameter CreateDefaultParameter(HMIMemoryParameters id)
        {
            UserMemoryParameter param;
            // Defaults use the version of the first memory file's header. Gas type and the four
            // listed IDs get fixed names, units and sizes; any other ID gets only its ID set.
            if (id == HMIMemoryParameters.GasType)
            {
                // Default GasType = 31 (Mild Steel, C25)
                param = new UserMemoryParameter(this.userMemorySector.MemoryFiles[0].FileHeader.Version)
                {
                    ID = (uint)id,
                    Name = "Gas Type",
                    DataUnits = Units.None,
                    DataSize = 2,
                    DataType = 2,
                    TotalSize = 31,
                    OperatingStatus = HMIParameterOperatingStatus.OffByFront
                };
            }
            else
            {
                param = new UserMemoryParameter(this.userMemorySector.MemoryFiles[0].FileHeader.Version);
                param.ID = (uint)id;
                switch (id)
                {
                    case HMIMemoryParameters.ProcessType:
                        param.Name = "Process Type";
                        param.DataUnits = Units.None;
                        param.DataSize = 1;
                        param.DataType = 1;
                        param.OperatingStatus = HMIParameterOperatingStatus.OffByFront;
                        break;

                    case HMIMemoryParameters.ProcessCategory:
                        // Default 1 for Industrial/Industrial Network
                        param.Name = "Process Categories";
                        param.DataUnits = Units.None;
                        param.DataSize = 0;// Hack. Allow the instance to determine it.
                        param.DataType = 14;
                        param.OperatingStatus = HMIParameterOperatingStatus.OffByFront;
                        break;

                    case HMIMemoryParameters.WireType:
                        param.Name = "Wire Type";
                        param.DataUnits = Units.None;
                        param.DataSize = 4;
                        param.DataType = 3;
                        param.OperatingStatus = HMIParameterOperatingStatus.OffByFront;
                        break;

                    case HMIMemoryParameters.WireSize:
                        param.Name = "Wire Size";
                        param.DataUnits = Units.None;
                        param.DataSize = 4;
                        param.DataType = 3;
                        param.OperatingStatus = HMIParameterOperatingStatus.OffByFront;
                        break;
                }
            }
            return param;
        }
        public double GetMemoryBankGroup(MemoryBankID processType)
        {
            // Looks up the bank for the given ID and returns its group; KeyNotFoundException if
            // the bank is not mapped.
            int memoryBank = this.MemoryBankMap[processType];
            return this.userMemoryBanks[memoryBank].Group;
        }

        public double GetMemoryBankSchedule(MemoryBankID processType)
        {
            int memoryBank = this.MemoryBankMap[processType];
            // Same lookup as the group getter, returning the bank's schedule.
            return this.userMemoryBanks[memoryBank].Schedule;
        }
        /// <summary>
        /// Get memory bank name
        /// </summary>
        /// <param name="processType"></param>
        /// <returns></returns>
        public string GetMemoryBankName(MemoryBankID processType)
        {
            int memoryBank = this.MemoryBankMap[processType];
            return this.userMemoryBanks[memoryBank].Name;
        }

        /// <summary>
        /// Sends a SetupMemory action for the given mode and remote accessory, trying each
        /// TriggerMode value in enum order until one is accepted. The 12-byte payload holds the
        /// mode in bytes 0–1, the accessory in bytes 2–5, two UseDefault override bytes, then the
        /// trigger mode in bytes 8–11.
        /// </summary>
        public void GUISetupMemory(int? mode, RemoteAccessory remote = RemoteAccessory.None)
        {
            byte[] actiondata;
            TriggerMode trigmode = TriggerMode.None;
            foreach (TriggerMode testTrigMode in Enum.GetValues(typeof(TriggerMode)))
            {
                try
                {
                    actiondata = new byte[12];
                    Array.Copy(BitConverter.GetBytes(Functions.conv_endian((UInt16)mode.Value)), 0, actiondata, 0, 2);
                    Array.Copy(BitConverter.GetBytes(Functions.conv_endian((Int32)(byte)remote)), 0, actiondata, 2, 4);
                    actiondata[6] = (byte)TriState.UseDefault;
                    actiondata[7] = (byte)TriState.UseDefault;
                    Array.Copy(BitConverter.GetBytes(Functions.conv_endian((Int32)(byte)testTrigMode)), 0, actiondata, 8, 4);
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.Action(ObjAddress, GARSAREX.ArcLink.Actions.UserInterface.SetupMemory, actiondata);
                    return;
                }
                catch (ArcLinkError e)
                {
                    logger.Error("Memory compatability error: " + e.Message);

                    switch (e.error)
                    {
                        case ErrorCode.MemInvalid_TrigModeNotSupported:
                        case ErrorCode.MemInvalid_ConflictingOverridesWithTriggerMode:
                            // For the two trigger-mode errors, the next trigger mode is tried
                            // unless the rejected mode equals trigmode, which stays None. Other
                            // errors fall through to the checks below.
                            if (testTrigMode != trigmode)
                                continue;// try again with a lower trigger mode.
                            break;
                    }
                    // error codes 128 to 131 report an invalid memory
                    int errorCode = (int)e.error;
                    // Error codes 128 to 131 become InvalidOperationException with the link error
                    // inside. Any other error is rethrown unchanged.
                    if (errorCode >= 128 && errorCode <= 131)
                        throw new InvalidOperationException("Memory cannot be loaded", e);
                    throw;
                }

            }
        }
        /// <summary>
        /// check memory compatibility
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="accessory"></param>
        /// <param name="potOverride"></param>
        /// <param name="triggerOverride"></param>
        /// <param name="triggerMode"></param>
        /// <exception cref="ArcLinkError"></exception>
        public void CheckMemoryCompatibility(ushort mode, RemoteAccessory accessory, TriState potOverride, TriState triggerOverride, TriggerMode triggerMode)
        {
            // Same 12-byte layout as GUISetupMemory, but the caller supplies both override bytes
            // and one trigger mode. It makes a single attempt, and any link error reaches the
            // caller.
            byte[] data = new byte[12];

            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(mode)), 0, data, 0, 2);
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((int)(byte)accessory)), 0, data, 2, 4);
            data[6] = (byte)potOverride;
            data[7] = (byte)triggerOverride;
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian((int)(byte)triggerMode)), 0, data, 8, 4);

            GARSAREXHelpers.GARSAREXHelper.BLConnection.Action(ObjAddress, GARSAREX.ArcLink.Actions.UserInterface.SetupMemory, data);
        }

        public UserMemorySector ReadSampleMemory()
        {
            logger.Debug("Read Sample Memory");

            // The samples sector is kept on the instance and also returned.
            sampleMemorySector = new UserMemorySector(FirmwareFileType.EncoreSamplesFile);
            sampleMemorySector.ReadFromMachine(ObjAddress);
            return sampleMemorySector;
        }

        public void ReplaceMemoryWithSample(int memoryNum, WeldProcessType? targetProcessType, int group)
        {
            // The sample bank's type is collapsed to its family and must equal the requested type,
            // otherwise an exception is thrown before anything changes.
            UserMemorySector sample = ReadSampleMemory();
            var sampleBank = sample.MemoryFiles[0].MemoryBanks[0];
            var sampleBankType = GetMemoryBankProcessType(sampleBank.ProcessType);
            if (sampleBankType != targetProcessType)
            {
                logger.Error("Sample memory process type differed from selected UI memory bank.");
                throw new Exception("Unable to setup memory.");
            }
            // When every bank is group 0, the requested group is ignored so single-head layouts
            // still find a bank.
            if (userMemoryBanks.All(b => b.Group == 0))
            {
                group = 0;
            }
            var targetMemoryBank =
                userMemoryBanks.FirstOrDefault(b => b.ProcessType == sampleBankType && b.Group == group);
            if (targetMemoryBank == null)
            {
                throw new Exception("Unable to setup memory.");
            }
            // The sample memory object is placed directly into the bank at memoryNum, with its
            // index updated to that slot.
            sampleBank.UserMemories[0].MemoryIndex = (uint)memoryNum;
            targetMemoryBank.UserMemories[memoryNum] = sampleBank.UserMemories[0];
            SortParametersInBankMemories(targetMemoryBank);
            // Only this bank is re-sorted and written into the grid, so MemoryStates and
            // MemoryBankMap must already exist from an earlier conversion.
            this.ConvertMemoryBankMemoriesToMemoryStates(targetMemoryBank);
        }
    }
}
