using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using static GARSAREX.GARSAREX_Connection;
using NLog;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    /// <summary>
    /// User memory sector.
    /// </summary>
    public class UserMemorySector
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Gets or sets the number of memory files in the user memory memory sector.
        /// </summary>
        private int NumberOfFiles { get; set; }

        /// <summary>
        /// The type of firmware file for this sector.
        /// </summary>
        public FirmwareFileType FirmwareFileType { get; set; }

        /// <summary>
        /// Gets or sets the memory files in the memory sector.
        /// </summary>
        public List<UserMemoryFile> MemoryFiles { get; set; } = new List<UserMemoryFile>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="fileType"></param>
        public UserMemorySector(FirmwareFileType fileType)
        {
            FirmwareFileType = fileType;
        }

        /// <summary>
        /// Adds a file to the memory sector.
        /// </summary>
        /// <param name="fileBytes">The bytes to populate the memory file with.</param>
        /// <param name="memNumber">The memory number.  Default is null for the to be added memory file.</param>
        public void AddFile(byte[] fileBytes, int? memNumber = null)
        {
            bool isProcessPropertiesFile = this.FirmwareFileType == FirmwareFileType.ProcessProperties;
            UserMemoryFile memoryFile = new UserMemoryFile(isProcessPropertiesFile, FirmwareFileType == FirmwareFileType.DatabaseMemory || FirmwareFileType == FirmwareFileType.DatabaseMemory1);
            memoryFile.Load(fileBytes);
            MemoryFiles.Add(memoryFile);
        }

        /// <summary>
        /// Adds a file to the memory sector.
        /// </summary>
        /// <param name="reader">The binary reader to construct the memory file from.</param>
        public void AddFile(BinaryReader reader)
        {
            bool isProcessPropertiesFile = this.FirmwareFileType == FirmwareFileType.ProcessProperties;
            UserMemoryFile memoryFile = new UserMemoryFile(isProcessPropertiesFile, FirmwareFileType == FirmwareFileType.DatabaseMemory || FirmwareFileType == FirmwareFileType.DatabaseMemory1);
            memoryFile.ConvertFromBytes(reader);
            MemoryFiles.Add(memoryFile);
        }

        /// <summary>
        /// Replaces a memory file in the memory sector.
        /// </summary>
        /// <param name="fileBytes">The bytes to replace the memory file with.</param>
        /// <param name="memNumber">The memory number to replace.</param>
        public void ReplaceSingleMemory(byte[] fileBytes, int memNumber)
        {
            var isDatabase = FirmwareFileType == FirmwareFileType.DatabaseMemory || FirmwareFileType == FirmwareFileType.DatabaseMemory1;
            UserMemoryFile tempMemFile = new UserMemoryFile(false, isDatabase);
            tempMemFile.Load(fileBytes);
            UserMemory replacementMemory = tempMemFile.MemoryBanks.First().UserMemories.First();

            replacementMemory.MemoryIndex = (uint)(isDatabase ? memNumber + 1 : memNumber); //idMemory for database files starts at 1.
            MemoryFiles.First().MemoryBanks.First().UserMemories[memNumber] = replacementMemory;
        }

        /// <summary>
        /// Read memories from the specified unit.
        /// </summary>
        /// <param name="obj">The unit to read memories from.</param>
        public void ReadFromMachine(int obj)
        {
            List<FirmwareFlashFileRecord> machineMemoryInstances;

            if (FirmwareFileType == ArcLink.FirmwareFileType.EMemory)
            {
                machineMemoryInstances = GARSAREXHelper.BLConnection.GetFirmwareFileInstances(obj, ArcLink.FirmwareFileType.EMemory);
                if (machineMemoryInstances.Count == 0)
                    machineMemoryInstances = GARSAREXHelper.BLConnection.GetFirmwareFileInstances(obj, ArcLink.FirmwareFileType.ProcessProperties);
                FirmwareFlashFileRecord mem1 = machineMemoryInstances.FirstOrDefault(f => f.Name == "e-mem");
                machineMemoryInstances = mem1 == null ? new List<FirmwareFlashFileRecord>() : new List<FirmwareFlashFileRecord> { mem1 };
            }
            else
                machineMemoryInstances = GARSAREXHelper.BLConnection.GetFirmwareFileInstances(obj, FirmwareFileType);

            MemoryFiles.Clear();

            bool isProcessPropertiesFile = this.FirmwareFileType == FirmwareFileType.ProcessProperties;
            bool isDatabaseFile = this.FirmwareFileType == FirmwareFileType.DatabaseMemory || this.FirmwareFileType == FirmwareFileType.DatabaseMemory1;
            for (int i = 0; i < machineMemoryInstances.Count; i++)
            {
                if (isProcessPropertiesFile && machineMemoryInstances[i].Name == "e-mem") // Skip E-MEM for Process Properties
                    continue;

                UserMemoryFile memoryFile = new UserMemoryFile(isProcessPropertiesFile, isDatabaseFile);
                memoryFile.Load(obj, machineMemoryInstances[i].Address);
                MemoryFiles.Add(memoryFile);
            }

        }

        /// <summary>
        /// Sends memory sector to machines.
        /// </summary>
        /// <param name="obj">The unit to send memories to.</param>
        /// <param name="addGARSAREXHeader"></param>
        public void SendToMachine(int obj, bool addGARSAREXHeader = false)
        {
            var unitMemories = GARSAREXHelper.BLConnection.GetFirmwareFileInstances(obj, FirmwareFileType);
            if (unitMemories.Count != MemoryFiles.Count)
                return;

            for (int i = 0; i < MemoryFiles.Count; i++)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryWriter writer = new BinaryWriter(ms);
                    var fileBytes = MemoryFiles[i].ConvertToBytes();
                    if (addGARSAREXHeader)
                    {
                        var garsarexFileHeader = new FileOps.FileHeader
                        {
                            type = GARSAREX.FileOps.FileType.WMMBANK,
                            size = (uint)fileBytes.Length
                        };
                        Functions.ComputeChecksum(ref garsarexFileHeader.checksum, fileBytes);
                        fileBytes = garsarexFileHeader.GetBytes().Concat(fileBytes).ToArray();
                    }
                    writer.Write(fileBytes);
                    writer.Flush();
                    ms.Position = 0;
                    GARSAREXHelper.BLConnection.SendFile(obj, ms, unitMemories[i].Address, -1, false);
                }
            }
        }

		/// <summary>
		/// Send user memory to machine as procedure memory type.
		/// </summary>
		/// <param name="obj">Unit to send the memory to.</param>
		/// <param name="index">Index of the memory file to send.</param>
		/// <param name="group">Group the procedure memory will be sent to.</param>
		/// <param name="schedule">Schedule the procedure memory will be sent to.</param>
		/// <param name="processType">The weld process the procedure memory will be sent to.</param>
		public void SendMemoryToMachineProcedureMemory(int obj, int index = 0, int group = 1, int schedule = 1, WeldProcessType processType = WeldProcessType.PWGMAW, bool addGARSAREXHeader = false)
        {
            var unitMemories = GARSAREXHelper.BLConnection.GetFirmwareFileInstances(obj, FirmwareFileType);

            if (MemoryFiles != null && MemoryFiles.Count < 1)
            {
                throw new IndexOutOfRangeException("No memory to send.");
            }

            string strProcessType = string.Empty;
            switch (processType)
            {
                case WeldProcessType.PWGMAW:
                case WeldProcessType.PWGMAW_Cold:
                case WeldProcessType.PWGMAW_CP:
                    strProcessType = "GMAW";
                    break;
                case WeldProcessType.PWSMAW:
                case WeldProcessType.PWGOUGE:
                    strProcessType = "SMAW";
                    break;
                case WeldProcessType.PWFCAW:
                case WeldProcessType.PWFCAW_Cold:
                    strProcessType = "FCAW";
                    break;
                case WeldProcessType.PWGTAW:
                case WeldProcessType.PWGTAW_Cold:
                    strProcessType = "GTAW";
                    break;
                default:
                    break;
            }

            uint sendAddress;
            if (processType == WeldProcessType.PWSMAW || processType == WeldProcessType.PWGOUGE)
            {
                string memName_noCAG = string.Format("P{0}{1}SMAW", group, schedule == 1 ? "A" : "B");
                string memName_CAG = string.Format("P{0}{1}SMAW/CAG", group, schedule == 1 ? "A" : "B");
                sendAddress = unitMemories.FirstOrDefault(fw => fw.Name == memName_noCAG || fw.Name == memName_CAG).Address;
            }
            else
            {
                string memName = string.Format("P{0}{1}{2}", group, schedule == 1 ? "A" : "B", strProcessType);
                sendAddress = unitMemories.FirstOrDefault(fw => fw.Name == memName).Address;

            }

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(ms);
                var fileBytes = MemoryFiles[index].ConvertToBytes();
                if (addGARSAREXHeader)
                {
                    var garsarexFileHeader = new FileOps.FileHeader
                    {
                        type = GARSAREX.FileOps.FileType.WMMBANK,
                        size = (uint)fileBytes.Length
                    };
                    Functions.ComputeChecksum(ref garsarexFileHeader.checksum, fileBytes);
                    fileBytes = garsarexFileHeader.GetBytes().Concat(fileBytes).ToArray();
                }
                writer.Write(fileBytes);
                writer.Flush();
                ms.Position = 0;
                GARSAREXHelper.BLConnection.SendFile(obj, ms, sendAddress, -1, false);
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="PowerWaveManager.BusinessLogic.UserMemoryClasses.UserMemorySector"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="PowerWaveManager.BusinessLogic.UserMemoryClasses.UserMemorySector"/>.</returns>
        public override string ToString()
        {
            string memString = string.Empty;

            foreach (var memFile in MemoryFiles)
            {
                foreach (UserMemoryBank memBank in memFile.MemoryBanks)
                {
                    memString += memBank.ToString();
                }
            }
            return "\r\n\r\n" + "   Memory Sector" + "\r\n"
                + "   Memory Banks = " + memString;
        }

        /// <summary>
        /// Reads user memories from a .umb file into the memory sector.
        /// </summary>
        /// <param name="filePath">The file to read the user memories from.</param>
        /// <param name="compressed">Defaults to false.</param>
        public void ReadFromFile(string filePath, bool compressed = false)
        {
            byte[] sectorBytes;
            if (compressed)
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] headerBytes = new byte[37];
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Read(headerBytes, 0, 37);
                    UserMemoryFileHeader headerToCheck = new UserMemoryFileHeader(headerBytes);

                    byte[] allBytes = System.IO.File.ReadAllBytes(filePath);
                    int memoryLength = (int)(allBytes.Length - headerToCheck.FileHeaderSize);
                    byte[] memoryBuffer = new byte[allBytes.Length - headerToCheck.FileHeaderSize];
                    Buffer.BlockCopy(allBytes, 37, memoryBuffer, 0, memoryLength);

                    var uncompressedBytes = GetUncompressedBytes(memoryBuffer, (int)headerToCheck.FileSize);

                    sectorBytes = new byte[uncompressedBytes.Length + headerToCheck.FileHeaderSize];
                    Buffer.BlockCopy(headerBytes, 0, sectorBytes, 0, (int)headerToCheck.FileHeaderSize);
                    Buffer.BlockCopy(uncompressedBytes, 0, sectorBytes, (int)headerToCheck.FileHeaderSize, uncompressedBytes.Length);
                }
            }
            else
            {
                sectorBytes = System.IO.File.ReadAllBytes(filePath);
                // WriteToFile writes the memory files of a sector one after another: each but the last is added here.
                int fileLength;
                while ((fileLength = GetFirstFileLength(sectorBytes)) < sectorBytes.Length)
                {
                    AddFile(sectorBytes.Take(fileLength).ToArray());
                    sectorBytes = sectorBytes.Skip(fileLength).ToArray();
                }
            }
            AddFile(sectorBytes);
        }

        /// <summary>
        /// Gets the length of the first memory file in the bytes, with its GARSAREX header if it has one.
        /// </summary>
        /// <param name="fileBytes">The bytes of one or more memory files.</param>
        /// <returns>The length of the first memory file, or of all the bytes when they hold no other file after it.</returns>
        private int GetFirstFileLength(byte[] fileBytes)
        {
            int garsarexHeaderSize = fileBytes.Length > 1 && fileBytes[0] == 'L' && fileBytes[1] == 'E' ? GARSAREXHelper.FileHeaderSize : 0;
            if (fileBytes.Length < garsarexHeaderSize + 37)
                return fileBytes.Length;
            long fileLength = garsarexHeaderSize + (long)new UserMemoryFileHeader(fileBytes.Skip(garsarexHeaderSize).Take(37).ToArray()).FileSize;
            return fileLength > 0 && fileLength < fileBytes.Length ? (int)fileLength : fileBytes.Length;
        }

        /// <summary>
        /// Write a .umb file of the memory sector, its memory files one after another.
        /// </summary>
        /// <param name="filePath">The file path to write the user memories to.</param>
        /// <param name="compressed">Defaults to false.</param>
        /// <param name="addGARSAREXHeader"></param>
        public void WriteToFile(string filePath, bool compressed = false, bool addGARSAREXHeader = false)
        {
            List<byte> sectorBytes = new List<byte>();
            foreach (var memFile in MemoryFiles)
            {
                FileOps.FileHeader garsarexHeader = new FileOps.FileHeader { type = GARSAREX.FileOps.FileType.WMMBANK };
                var fileBytes = memFile.ConvertToBytes();
                if (compressed)
                {
                    int memoryLength = fileBytes.Length - (int)memFile.FileHeader.FileHeaderSize;
                    byte[] memoryBuffer = new byte[memoryLength];
                    Buffer.BlockCopy(fileBytes, (int)memFile.FileHeader.FileHeaderSize, memoryBuffer, 0, memoryLength);
                    var compressedBytes = GetCompressedBytes(memoryBuffer);

                    var filewriteData = new byte[compressedBytes.Length + memFile.FileHeader.FileHeaderSize];
                    Buffer.BlockCopy(fileBytes, 0, filewriteData, 0, (int)memFile.FileHeader.FileHeaderSize);
                    Buffer.BlockCopy(compressedBytes, 0, filewriteData, (int)memFile.FileHeader.FileHeaderSize, compressedBytes.Length);

                    if (addGARSAREXHeader)
                    {
                        garsarexHeader.size = (uint)filewriteData.Length;
                        Functions.ComputeChecksum(ref garsarexHeader.checksum, filewriteData);
                        filewriteData = garsarexHeader.GetBytes().Concat(filewriteData).ToArray();
                    }

                    sectorBytes.AddRange(filewriteData);
                }
                else
                {
                    if (addGARSAREXHeader)
                    {
                        garsarexHeader.size = (uint)fileBytes.Length;
                        Functions.ComputeChecksum(ref garsarexHeader.checksum, fileBytes);
                        fileBytes = garsarexHeader.GetBytes().Concat(fileBytes).ToArray();
                    }
                    sectorBytes.AddRange(fileBytes);
                }
            }
            System.IO.File.WriteAllBytes(filePath, sectorBytes.ToArray());
        }

        /// <summary>
        /// Gets a compressed copy of the file bytes.
        /// </summary>
        /// <param name="memBytes">The memory bytes to compress.</param>
        /// <returns></returns>
        private byte[] GetCompressedBytes(byte[] memBytes)
        {
            int ulongFileSize = memBytes.Length;

            byte[] compressedFileData = new byte[ulongFileSize];
            try
            {
                Functions.Compress(compressedFileData, ref ulongFileSize, memBytes, memBytes.Length);
                Array.Resize(ref compressedFileData, ulongFileSize);
            }
            catch (Exception)
            {
                throw new DllNotFoundException(Localizer.GetLocalizedUIString("weldview_zlibNotFound"));
            }
            return compressedFileData;
        }

        /// <summary>
        /// Gets an uncompressed copy of the file bytes.
        /// </summary>
        /// <param name="inBytes">The bytes to uncompress.</param>
        /// <param name="len">The length of the uncompressed bytes.</param>
        /// <returns></returns>
        private byte[] GetUncompressedBytes(byte[] inBytes, int len)
        {
            byte[] decompressedFileData = new byte[len];
            int ulongDecompressedFileSize = len;
            try
            {
                Functions.Uncompress(decompressedFileData, ref ulongDecompressedFileSize, inBytes, inBytes.Length);
            }
            catch (Exception)
            {
                throw new DllNotFoundException(Localizer.GetLocalizedUIString("weldview_zlibNotFound"));
            }
            return decompressedFileData;
        }
    }
}
