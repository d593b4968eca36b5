using System.IO;
using PowerWaveManager.BusinessLogic.Feedhead;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// Common contract for one backup segment; ReadFromStream and WriteToStream must handle the
    /// same fields in the same order.
    /// </summary>
    public interface IBackup
    {
        /// <summary>
        /// Read the backup data from the machine
        /// </summary>
        /// <param name="obj"></param>
        void ReadFromMachine(int obj);

        /// <summary>
        /// Write the backup data to the machine
        /// </summary>
        /// <param name="obj"></param>
        void WriteToMachine(int obj);

        /// <summary>
        /// Read the backup data from the backup file's binary stream
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <param name="segmentLength"></param>
        void ReadFromStream(BinaryReader binaryReader, uint segmentLength);

        /// <summary>
        /// Write the backup data to the backup file's binary stream
        /// </summary>
        /// <param name="binaryWriter"></param>
        void WriteToStream(BinaryWriter binaryWriter);

        /// <summary>
        /// Writes the backup data to a CSV file
        /// </summary>
        /// <param name="csvFileName"></param>
        void WriteToCSVFile(string csvFileName);
    }
}
