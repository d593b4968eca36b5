using GARSAREX.UserInterface;
using System;
using System.IO;
using System.Linq;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Backup and restore of job memories, kept apart from the user interface memories.
    /// </summary>
    public interface IJobMemoryManager
    {
        ModuleInfo ModuleInfo { get; set; }

        /// <summary>
        /// Number of job memories, which gives the length of MemoryStates.
        /// </summary>
        uint NumJobMemories { get; set; }

        /// <summary>
        /// Gets or sets the memory states
        /// </summary>
        MemoryState[] MemoryStates { get; set; }

        /// <summary>
        /// Gets or sets the object number of the JSM.
        /// </summary>
        Int32 JobSequencerObject { get; set; }

        bool EnableMemoryProfile { get; set; }

        /// <summary>
        /// Gets or sets the group number
        /// </summary>
        byte Group { get; set; }

        /// <summary>
        /// Open  Job Memory Manager connection
        /// </summary>
        void ReadFromMachine(Int32 obj, bool snapshot = false);

        /// <summary>
        /// Open JMM connection
        /// </summary>
        void WriteToMachine(Int32 obj);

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

        void WriteToCSVFile(string csvFileName, MemoryState memState);
    }
}
