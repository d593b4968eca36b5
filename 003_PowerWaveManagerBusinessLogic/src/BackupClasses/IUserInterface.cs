using GARSAREX.UserInterface;
using System.IO;
using PowerWaveManager.BusinessLogic.Feedhead;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Backup and restore of the user interface memories, setup security and feeder settings for
    /// one machine.
    /// </summary>
    public interface IUserInterface
    {
        /// <summary>
        /// Gets or sets the source module's info
        /// </summary>
        ModuleInfo ModuleInfo { get; set; }

        /// <summary>
        /// Gets or sets the number of user memories
        /// </summary>
        uint NumUserMemories { get; set; }

        /// <summary>
        /// Gets or sets the number of procedure memories, only valid for power waves capable of storing procedure memories
        /// </summary>
        uint NumProcedureMemories { get; set; }

        /// <summary>
        /// Gets or sets the memory states
        /// </summary>
        MemoryState[,] MemoryStates { get; set; }

        /// <summary>
        /// Gets or sets the procedure memory states (only valid for power waves that support procedures
        /// </summary>
        MemoryState[,] ProcedureMemoryStates { get; set; }

        /// <summary>
        /// Gets or sets the number of configured wire feeders for backup/restore
        /// </summary>
        uint NumFeedHeads { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the wire feed speeds are in metric or english units
        /// </summary>
        bool WireFeedSpeedUnitsMetric { get; set; }

        /// <summary>
        /// Gets or sets the setup security attributes
        /// </summary>
        SetupAttribute[] SetupSecurityAttributes { get; set; }

        /// <summary>
        /// Object number of the user interface on the machine.
        /// </summary>
        int ObjAddress { get; set; }

        bool HeadlessUI { get; set; }

        bool EnableMemoryProfile { get; set; }

        byte UIGroup { get; set; }

        /// <summary>
        /// Marks content that came from USB rather than from the machine or a backup file.
        /// </summary>
        bool IsUSBContent { get; set; }

        /// <summary>
        /// Open User Interface connection
        /// </summary>
        void ReadFromMachine(int uiObj, int wdObj, bool setupParametersOnly = false, bool snapshot = false);

        /// <summary>
        /// Open User Interface connection
        /// </summary>
        void WriteToMachine(int obj, int wdObj, bool writeSetupSecurity, bool writeUserMemories = false, bool writeProcedureMemories = false);

        /// <summary>
        /// Read a UI segment from a Workpoint backup file stream
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="segmentLength"></param>
        void ReadFromStream(BinaryReader binaryReader, uint segmentLength);

        /// <summary>
        /// Write a UI segment to the Workpoint backup file
        /// </summary>
        void WriteToStream(BinaryWriter binaryWriter);

        /// <summary>
        /// Exports only the memories whose state matches memState.
        /// </summary>
        void WriteToCSVFile(string csvFileName, MemoryState memState);
    }
}
