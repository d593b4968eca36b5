/*
 * Reads and writes a user memory collection: an optional block beginning with the bytes 'L','E', a
 * fixed 37-byte file header, then memory banks with their filters, memories and parameters. Both
 * Load overloads and ConvertFromBytes parse the header into FileHeader and check sizes; the Load
 * paths also check checksums. PopulateMemoryBanks then walks the body with one running offset and
 * rebuilds MemoryBanks. ConvertToBytes goes the other way from FileHeader and MemoryBanks,
 * recalculating file size and collection checksum. The constructor flags decide where decoded
 * memories land in each bank and whether job limits or process types are applied.
 */
using System;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.BackupClasses;

using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using GARSAREX.UserInterface;

using NLog;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    public class UserMemoryFile
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public GARSAREX.FileOps.FileHeader LE_FileHeader;
        public UserMemoryFileHeader FileHeader;

        public List<UserMemoryBank> MemoryBanks = new List<UserMemoryBank>();

        /// <summary>
        /// Header bytes kept from the last Load, used for the checksum comparisons there.
        /// </summary>
        private byte[] memFileHeaderBytes;

        private byte[] memoryFileBytes;

        private uint memoryAddress;

        private const uint MemoryFileHeaderSize = 37;
        /// <summary>
        /// Offsets of the size field read to slice each record before decoding: 8 in a bank header
        /// after two four-byte counts, 4 in a filter after the entry index, and 10 in a memory
        /// header after the index, two flags and parameter count.
        /// </summary>
        private const int MemoryBankHeaderSizeOffset = 8;
        private const int MemoryFilterSizeOffset = 4;
        private const int MemoryHeaderSizeOffset = 10;
        private const int MemoryParamSizeOffset = 9;

        /// <summary>
        /// When set, every memory goes to slot 0 of its bank. The jobs flag shifts indices down by
        /// one, applies machine limits and skips process-type detection.
        /// </summary>
        private bool isProcedureMemoryFile;
        private bool isJobsFile;

        /// <summary>
        /// UserMemoryFile Constructor.
        /// </summary>
        /// <param name="isProcedureMemory">Indicates if this instance is for Procedure Memories. Procedure Memories store all active values in the first memory in each bank.</param> 
        public UserMemoryFile(bool isProcedureMemory = false, bool isJobsMemory = false)
        {
            isProcedureMemoryFile = isProcedureMemory;
            isJobsFile = isJobsMemory;
        }

        #region Load from Firmware

        /// <summary>
        /// Loads the macro memory bytes that also contain the file header bytes at address specified.
        /// </summary>
        /// <param name="obj">BackupRestoreObject Identifier.</param>
        /// <param name="firmwareAddress">Address where the macro user memories get loaded.</param>
        public void Load(int obj, uint firmwareAddress)
        {
            // Reads from the device in steps: two bytes to detect the 'L','E' block, the 64-byte
            // block if present, the 37 header bytes, then FileSize minus FileHeaderSize body bytes
            // starting right after those 37. Every size or checksum mismatch throws
            // InvalidDataException with the localized failure text, and parse errors are wrapped
            // the same way. MemoryBanks is rebuilt only after all checks pass.
            memoryAddress = firmwareAddress;

            uint fileHeaderOffset = firmwareAddress;
            GARSAREX.FileOps.FileHeader LEFileHeader = null;

            byte[] header = GARSAREXHelper.BLConnection.ReadMemory(obj, firmwareAddress, 2);

            if (header[0] == 'L' && header[1] == 'E')
            {
                LEFileHeader = new GARSAREX.FileOps.FileHeader();

                byte[] garsarexHeaderBytes = GARSAREXHelper.BLConnection.ReadMemory(obj, firmwareAddress, 64);
                LEFileHeader.SetBytes(garsarexHeaderBytes);
                fileHeaderOffset += 64;

                logger.Debug(BitConverter.ToString(garsarexHeaderBytes));
            }

            memFileHeaderBytes = GARSAREXHelper.BLConnection.ReadMemory(obj, fileHeaderOffset, MemoryFileHeaderSize);

            if (memFileHeaderBytes.Length < MemoryFileHeaderSize)
            {
                throw UserMemoryException();
            }

            SetMemoryFileHeader(memFileHeaderBytes);
            logger.Debug(FileHeader.ToString());

            if (FileHeader.FileSize < FileHeader.FileHeaderSize)
            {
                throw UserMemoryException();
            }

            uint memoryStartOffset = fileHeaderOffset + (uint)memFileHeaderBytes.Length;
            byte[] memoryBytes = GARSAREXHelper.BLConnection.ReadMemory(obj, memoryStartOffset, FileHeader.FileSize - FileHeader.FileHeaderSize);

            if (memoryBytes == null)
            {
                throw UserMemoryException();
            }

            // The block's size must equal the body plus the 37 header bytes; a 1000-byte body
            // needs a size of 1037.
            if((LEFileHeader != null) && (LEFileHeader.size != memoryBytes.Length + memFileHeaderBytes.Length))
            {
                throw UserMemoryException();
            }

            // A plain signed total with no complement, unlike CalculateFileChecksum, and compared
            // only when the block is present.
            int checksum = 0;
            for (int i = 0; i < MemoryFileHeaderSize; i++)
            {
                checksum += memFileHeaderBytes[i];
            }
            foreach (byte b in memoryBytes)
            {
                checksum += b;
            }

            if (LEFileHeader != null && LEFileHeader.checksum != checksum)
            {
                throw UserMemoryException();
            }

            // Independent check of the header's own checksum field over both header and body.
            if (FileHeader.CollectionChecksum != CalculateFileChecksum(memFileHeaderBytes,memoryBytes))
            {
                throw UserMemoryException(Localizer.GetLocalizedUIString("msg_BadChecksum"));
            }

            try
            {
                PopulateMemoryBanks(memoryBytes);
            }
            catch (Exception ex)
            {
                throw UserMemoryException(inner: ex);
            }
        }
        #endregion

        #region Load from File
        /// <summary>
        /// Loads the macro memory bytes that also contain the file header bytes at address specified.
        /// </summary>
        /// <param name="fileBytes">Bytes from the File.</param>
        public void Load(byte[] fileBytes)
        {
            // Same checks as the device path but on an in-memory array, skipping a verified
            // 'L','E' block of GARSAREXHelper.FileHeaderSize bytes. The body starts FileHeaderSize
            // bytes after the file header. Exceptions from PopulateMemoryBanks are not wrapped
            // here.
            int currentIndex = 0;
            if (fileBytes[0] == 'L' && fileBytes[1] == 'E')
            {
                try
                {
                    GARSAREXHelper.VerifyGarsarexHeader(fileBytes);
                }
                catch
                {
                    throw UserMemoryException();
                }

                currentIndex += GARSAREXHelper.FileHeaderSize;
            }

            if (fileBytes.Length < currentIndex + MemoryFileHeaderSize)
            {
                throw UserMemoryException();
            }

            memFileHeaderBytes = new byte[MemoryFileHeaderSize];
            Array.Copy(fileBytes, currentIndex, memFileHeaderBytes, 0, memFileHeaderBytes.Length);

            SetMemoryFileHeader(memFileHeaderBytes);

            // Adding as long keeps a huge FileSize from wrapping around, so it is rejected
            // instead.
            if (FileHeader.FileSize < FileHeader.FileHeaderSize ||
                currentIndex + (long)FileHeader.FileSize > fileBytes.Length)
            {
                throw UserMemoryException();
            }

            byte[] memoryBytes = new byte[FileHeader.FileSize - FileHeader.FileHeaderSize];
            Array.Copy(fileBytes, currentIndex + FileHeader.FileHeaderSize, memoryBytes, 0, memoryBytes.Length);

            if (memoryBytes == null)
            {
                throw UserMemoryException();
            }

            if (FileHeader.CollectionChecksum != CalculateFileChecksum(memFileHeaderBytes, memoryBytes))
            {
                throw UserMemoryException(Localizer.GetLocalizedUIString("msg_BadChecksum"));
            }

            PopulateMemoryBanks(memoryBytes);
        }

        #endregion

        /// <summary>
        /// Sums every header byte outside a four-byte window, and every body byte, as uint, then
        /// returns the bitwise complement. The window lies just past the first zero byte plus four.
        /// If the first zero sits at index 10, headerCheckSumOffset is 14 and indices 15 to 18 are
        /// skipped. With no zero byte, IndexOf gives -1 and indices 4 to 7 are skipped. Whatever
        /// the window holds never changes the result.
        /// </summary>
        private uint CalculateFileChecksum(byte[] headerBytes, byte[] memoryBytes)
        {
            uint checksum = 0;
            int headerCheckSumOffset = Array.IndexOf(headerBytes, (byte)0) + 4;
            int bytesCounted = 0;

            for (int i = 0; i < headerBytes.Length; i++)
            {
                // Don't count the header checksum bytes
                if (i <= headerCheckSumOffset || i >= headerCheckSumOffset + 5)
                {
                    ++bytesCounted;
                    checksum += (uint)headerBytes[i];
                }
            }

            foreach (byte b in memoryBytes)
            {
                ++bytesCounted;
                checksum += (uint)b;
            }
            return ~checksum;
        }

        /// <summary>
        /// Treats each entry as taking at least one byte. A declared count larger than the bytes
        /// left after offset fails early instead of driving a long loop.
        /// </summary>
        private void EnsureCountFits(long count, byte[] bytes, int offset)
        {
            if (count > (long)bytes.Length - offset)
            {
                throw UserMemoryException();
            }
        }

        /// <summary>
        /// Returns rather than throws, so callers write throw. The message is the localized failure
        /// text followed by the optional detail, which leaves a trailing space when no detail is
        /// given.
        /// </summary>
        private InvalidDataException UserMemoryException(string message = null, Exception inner = null)
        {
            return new InvalidDataException(string.Format("{0} {1}", Localizer.GetLocalizedUIString("msg_ReadUserMemoryFailed"), message), inner);
        }

        /// <summary>
        /// Convert raw bytes to a memory file class.
        /// </summary>
        /// <param name="fileHeaderBytes"></param>
        private void SetMemoryFileHeader(byte[] fileHeaderBytes)
        {
            FileHeader = new UserMemoryFileHeader(fileHeaderBytes);
        }

        /// <summary>
        /// Convert raw bytes to memory banks and populate the MemoryBanks class array.
        /// </summary>
        /// <param name="memoryBytes"></param>
        private void PopulateMemoryBanks(byte[] memoryBytes)
        {
            // Parses the body in order with one offset: for each bank its header, then FilterCount
            // filters, then NumberOfMemories memories, each followed by its parameters. Each
            // record is sliced by the size read from its own header, then the offset advances by
            // the decoded size. A bank's or memory's HeaderSize must therefore cover exactly the
            // bytes before its filters or parameters. MemoryBanks is cleared first, so a failure
            // leaves only the banks already finished.
            int offset = 0;

            MemoryBanks.Clear();

            EnsureCountFits((long)FileHeader.NumberOfMemoryBanks, memoryBytes, offset);

            for (int i = 0; i < FileHeader.NumberOfMemoryBanks; i++)
            {
                UserMemoryBank memoryBank = new UserMemoryBank(FileHeader.Version);

                int bankSize = (int)Functions.conv_endian(BitConverter.ToUInt32(memoryBytes, offset + MemoryBankHeaderSizeOffset));

                ArraySegment<byte> bankSegment = new ArraySegment <byte>(memoryBytes, offset, bankSize);
                memoryBank.DecodeHeader(bankSegment.ToArray(), FileHeader.Version);

                offset += (int)memoryBank.HeaderSize;

                memoryBank.Filters = new List<UserMemoryBankFilter>();

                EnsureCountFits(memoryBank.FilterCount, memoryBytes, offset);

                for (int j = 0; j < memoryBank.FilterCount; j++)
                {
                    int filterSize = (int)Functions.conv_endian(BitConverter.ToUInt32(memoryBytes, offset + MemoryFilterSizeOffset));
                    ArraySegment<byte> filterSegment = new ArraySegment<byte>(memoryBytes, offset, filterSize);

                    UserMemoryBankFilter filter = new UserMemoryBankFilter();
                    filter.Decode(filterSegment.ToArray());

                    offset += (int)filter.EntrySize;

                    memoryBank.Filters.Add(filter);
                }

                EnsureCountFits(memoryBank.NumberOfMemories, memoryBytes, offset);

                // Relies on DecodeHeader keeping MaxNumberOfMemories at least 1, so slot 0 exists.
                memoryBank.UserMemories = new UserMemory[memoryBank.MaxNumberOfMemories];

                for (int j = 0; j < memoryBank.NumberOfMemories; j++)
                {
                    UserMemory memory = new UserMemory(FileHeader.Version);

                    int memorySize = (int)Functions.conv_endian(BitConverter.ToUInt32(memoryBytes, offset + MemoryHeaderSizeOffset));
                    ArraySegment<byte> memorySegment = new ArraySegment<byte>(memoryBytes, offset, memorySize);

                    memory.DecodeHeader(memorySegment.ToArray());

                    // Out-of-range indices fall back to slot 0. Job files accept an index equal to
                    // MaxNumberOfMemories because it is lowered by one below. With 10 slots, job
                    // index 10 lands in slot 9, while in other files index 10 becomes 0.
                    if (isJobsFile)
                    {
                        if (memory.MemoryIndex > memoryBank.MaxNumberOfMemories)
                        {
                            memory.MemoryIndex = 0;
                        }
                    }
                    else
                    {
                        if (memory.MemoryIndex >= memoryBank.MaxNumberOfMemories)
                        {
                            memory.MemoryIndex = 0;
                        }
                    }

                    offset += (int)memory.HeaderSize;

                    EnsureCountFits(memory.NumberOfParameters, memoryBytes, offset);

                    for (int k = 0; k < memory.NumberOfParameters; k++)
                    {
                        UserMemoryParameter parameter = new UserMemoryParameter(FileHeader.Version);

                        int parameterSize = (int)Functions.conv_endian(BitConverter.ToUInt32(memoryBytes, offset + MemoryParamSizeOffset));
                        ArraySegment<byte> parameterSegment = new ArraySegment<byte>(memoryBytes, offset, parameterSize);

                        parameter.Decode(parameterSegment.ToArray());

                        // Parameters without a usable name get one derived from their ID.
                        if (parameter.Name == "Undefined" || parameter.Name == string.Empty)
                        {
                            parameter.Name = GetParameterNameIfUndefined(parameter);
                        }

                        memory.Parameters.Add(parameter);

                        offset += (int)parameter.TotalSize;
                    }

                    // Every decoded memory is marked valid, so UserMemoryBank.Encode writes it
                    // back.
                    memory.Valid = true;

                    if (isJobsFile)
                    {
                        SetJobMemoryMachineLimits(memory);
                    }

                    // Procedure files keep index 0, so each memory overwrites the previous one in
                    // slot 0 and the last one read remains.
                    uint index = 0;

                    if (!isProcedureMemoryFile)
                    {
                        index = memory.MemoryIndex;
                    }

                    if (isJobsFile && index > 0)
                    {
                        //  Schedule "0" is a Graphical Jobs schedule and causes problems in User Memories.
                        //  By convention, Schedule "0" is not to be included in user artifacts.
                        //  For this reason, we start jobs at Schedule "1" and offset the index by 1 position.
                        index--;
                    }

                    // Memories mapping to the same slot replace each other. A job with index 0 is
                    // not shifted and shares slot 0 with index 1.
                    memoryBank.UserMemories[index] = memory;
                }

                // Runs once per bank, after its memories are placed, because it reads parameters
                // from the first non-null memory. i is the bank's position in the file.
                memoryBank.SetFilterDecimalPlaces();
                if (!isJobsFile)
                {
                    memoryBank.SetWeldProcessType(i);
                }

                MemoryBanks.Add(memoryBank);

                logger.Debug(memoryBank.ToString());
            }
        }

        /// <summary>
        /// Override the unlimited defaults for job memories parameters with actual machine capabilities.
        /// The *High* and *Low* fields in the Job Memory parameters will be set to the designated machine limits obtained from PowerWave's Attributes.
        /// </summary>
        /// <param name="memory"></param>
        private void SetJobMemoryMachineLimits(UserMemory memory)
        {
            // Fills limits for job parameters that have none or a zero high limit, skipping data
            // type 14. Workpoint and weld WFS limits are queried for the memory's process control
            // mode on the first power source or PowerWave channel found, or on channel 1 when none
            // is. Other known IDs get fixed ranges. Any exception, such as a missing
            // ProcessControlMode parameter, is logged and stops the loop, leaving later parameters
            // unchanged.
            try
            {
                double min;
                double max;

                int? channel = null;

                ushort processID = (ushort)memory.Parameters.Find(p => p.ID == (ushort)GARSAREX.UserInterface.HMIMemoryParameters.ProcessControlMode).Value;

                List<ObjectClass> powerModules = new List<ObjectClass>() { ObjectClass.PowerSource, ObjectClass.PowerWave };
                List<int> channelList = GARSAREXHelper.GetObjectIdList(powerModules);

                if(channelList.Count >= 1)
                {
                    channel = channelList[0];
                }

                //  iterate through all job memory parameters (except if user defined (string) parameter)
                foreach (UserMemoryParameter param in memory.Parameters)
                {
                    if ((param.HasLimits == false || param.MachineHighLimit == 0) && param.DataType != 14)
                    {
                        // Both flags are set before the switch, so a parameter whose ID falls to
                        // default is marked as having limits while keeping its old values.
                        param.HasLimits = true;
                        param.UserLimitsAvailable = true;

                        switch ((HMIMemoryParameters)param.ID)
                        {
                            //  Workpoint
                            case HMIMemoryParameters.Workpoint:
                                GARSAREXHelper.GetWeldControllerAttributeLimits(channel ?? 1, processID, WeldController.WorkpointParameterization,
                                    out min, out max, JobMemoriesClass.DisplayMetricUnits);
                                param.MachineHighLimit = max;
                                param.MachineLowLimit = min;
                                break;
                            //  WeldWFS parameter for jobs is in Weld Volts for volts processes and WFS for inch and mm processes.
                            case HMIMemoryParameters.WeldTask_WFS:
                                GARSAREXHelper.GetWeldControllerAttributeLimits(channel ?? 1, processID, WeldController.WFSRequestRaw,
                                    out min, out max, JobMemoriesClass.DisplayMetricUnits);
                                param.MachineHighLimit = max;
                                param.MachineLowLimit = min;
                                break;
                            //  Trims
                            case HMIMemoryParameters.STODTrim:
                            case HMIMemoryParameters.EndArcTrim:
                            case HMIMemoryParameters.StartWFSTrim:
                            case HMIMemoryParameters.StartArcTrim:
                                param.MachineHighLimit = 10;
                                param.MachineLowLimit = -10;
                                break;
                            //  CWFS
                            case HMIMemoryParameters.CWFS:
                                param.MachineHighLimit = 60;
                                param.MachineLowLimit = 0;
                                break;
                            //  Run-in WFS
                            case HMIMemoryParameters.RunInWFS:
                                param.MachineHighLimit = 150;
                                param.MachineLowLimit = 50;
                                break;
                            //  Max Job Trim
                            case HMIMemoryParameters.MaxJobTrim:
                                param.MachineHighLimit = 10;
                                param.MachineLowLimit = 0;
                                break;
                            //  Start Non-Synergic WFS
                            //  Start Workpoint WFS
                            case HMIMemoryParameters.StartWFS:
                            case HMIMemoryParameters.WeldVolts:
                                param.MachineHighLimit = 800;
                                param.MachineLowLimit = 50;
                                break;
                            //  GMAW 2T/4T TS Edge Level
                            case HMIMemoryParameters.GMAW24TTSEdgeLevel:
                                param.MachineHighLimit = 1.5;
                                param.MachineLowLimit = 0.5;
                                break;
                            //  End Arc Time
                            case HMIMemoryParameters.EndArcTime:
                                param.MachineHighLimit = 10;
                                param.MachineLowLimit = 0;
                                break;
                            //  Crater Non-Synergic WFS
                            //  Crater Workpoint WFS
                            case HMIMemoryParameters.CraterWFS:
                            case HMIMemoryParameters.CraterVolts:
                                param.MachineHighLimit = 800;
                                param.MachineLowLimit = 50;
                                break;
                            //  1T/4T TS Edge Level
                            case HMIMemoryParameters.Oneand4TTSEdgeLevel:
                                param.MachineHighLimit = 1.5;
                                param.MachineLowLimit = 0.5;
                                break;
                            //  Feed Bump
                            case HMIMemoryParameters.FeedBump:
                                param.MachineHighLimit = 0.25;
                                param.MachineLowLimit = 0;
                                break;
                            //  Run In Step Length
                            case HMIMemoryParameters.RunInStepLength:
                                param.MachineHighLimit = 60;
                                param.MachineLowLimit = 0;
                                break;
                            //  Motor Accel In/Out
                            case HMIMemoryParameters.Acceleration:
                                param.MachineHighLimit = 120;
                                param.MachineLowLimit = 0;
                                break;
                            //  Past Gas Time
                            //  Pre-Gas Time
                            //  Burnback Time
                            //  Spot Time
                            case HMIMemoryParameters.PastGasTime:
                            case HMIMemoryParameters.PreGasTime:
                            case HMIMemoryParameters.BurnbackTime:
                            case HMIMemoryParameters.SpotTime:
                                param.MachineHighLimit = 100;
                                param.MachineLowLimit = 0;
                                break;
                            default:
                                break;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }


        /// <summary>
        /// Workpoint and CraterTask names depend on units. For example, Workpoint in Volts becomes
        /// "Weld Volts", in inches or cm per minute "WFS", and otherwise "Workpoint". Other listed
        /// IDs get fixed names, and the rest use the enum name split at capitals.
        /// </summary>
        private string GetParameterNameIfUndefined(UserMemoryParameter param)
        {
            string paramName;

            switch ((HMIMemoryParameters)param.ID)
            {
                case HMIMemoryParameters.Workpoint:
                    if (param.DataUnits == Units.Volts)
                    {
                        paramName = "Weld Volts";
                    }
                    else if (param.DataUnits == Units.Inches_Per_Min || param.DataUnits == Units.cm_Per_Min)
                    {
                        paramName = "WFS";
                    }
                    else
                    {
                        paramName = "Workpoint";
                    }
                    break;
                case HMIMemoryParameters.StartingArcTask:
                    paramName = "Start Volts";
                    break;
                case HMIMemoryParameters.CraterTask:
                    if (param.DataUnits == Units.Volts)
                    {
                        paramName = "Crater Volts";
                    }
                    else if (param.DataUnits == Units.Inches_Per_Min || param.DataUnits == Units.cm_Per_Min)
                    {
                        paramName = "Crater WFS";
                    }
                    else
                    {
                        paramName = "Crater Workpoint";
                    }
                    break;
                case HMIMemoryParameters.RunInWFS:
                    paramName = "Run-in WFS";
                    break;
                case HMIMemoryParameters.StrikeWFS:
                    paramName = "Strike WFS";
                    break;
                case HMIMemoryParameters.StartWFS:
                    paramName = "Start Non-Synergic WFS";
                    break;
                case HMIMemoryParameters.WeldVolts:
                    paramName = "Start Workpoint WFS";
                    break;
                case HMIMemoryParameters.StartTaskVolts:
                    paramName = "Start Workpoint KW";
                    break;
                case HMIMemoryParameters.WeldWFS:
                    paramName = "Weld Non-Synergic WFS";
                    break;
                case HMIMemoryParameters.WeldTask_Volts:
                    paramName = "Weld Workpoint WFS";
                    break;
                case HMIMemoryParameters.WeldTask_kW:
                    paramName = "Weld Workpoint KW";
                    break;
                case HMIMemoryParameters.CraterWFS:
                    paramName = "Crater Non-Synergic WFS";
                    break;
                case HMIMemoryParameters.CraterVolts:
                    paramName = "Crater Workpoint WFS";
                    break;
                case HMIMemoryParameters.CraterTask_kW:
                    paramName = "Crater Workpoint KW";
                    break;
                case HMIMemoryParameters.STTNSSTrim:
                    paramName = "NSSTT Trim";
                    break;
                default:
                    // An ID that is not a defined enum member prints as digits and passes through
                    // unchanged.
                    paramName = SplitCamelCase(((HMIMemoryParameters)param.ID).ToString());
                    break;
            }

            return paramName;
        }

        /// <summary>
        /// Inserts a space before each uppercase letter and trims. "FeedBump" becomes "Feed Bump",
        /// while runs of capitals split letter by letter, as "GMAW" becomes "G M A W".
        /// </summary>
        public string SplitCamelCase(string input)
        {
            return Regex.Replace(input, "([A-Z])", " $1").Trim();
        }

        /// <summary>
        /// Encodes banks in list order and prefixes the updated file header; no 'L','E' block is
        /// added. FileHeader must already be set, as the load methods do. FileSize becomes body
        /// length plus FileHeaderSize, so a 500-byte body with a 37-byte header gives 537.
        /// </summary>
        public byte[] ConvertToBytes()
        {
            List<byte> macroStorageBytes = new List<byte>();

            foreach (UserMemoryBank memBank in MemoryBanks)
            {
                logger.Debug(memBank.ToString());

                byte[] temp = memBank.Encode();
                macroStorageBytes.AddRange(temp);
            }

            byte[] macMemsBytes = macroStorageBytes.ToArray();


            FileHeader.FileSize = (uint)(macMemsBytes.Length + FileHeader.FileHeaderSize);

            byte[] fileHeaderBytes = FileHeader.GetBytes();

            // Computed over header bytes still holding the old checksum. It matches what Load
            // recomputes only while the checksum field lies inside the window
            // CalculateFileChecksum skips.
            FileHeader.CollectionChecksum = CalculateFileChecksum(fileHeaderBytes, macMemsBytes);

            // Again to get new checksum value
            fileHeaderBytes = FileHeader.GetBytes();

            byte[] fileBytes = new byte[fileHeaderBytes.Length + macMemsBytes.Length];
            fileHeaderBytes.CopyTo(fileBytes, 0);
            macMemsBytes.CopyTo(fileBytes, fileHeaderBytes.Length);

            return fileBytes;
        }

        /// <summary>
        /// Reads the 37-byte header and the rest of the file, then rebuilds MemoryBanks. Neither
        /// the 'L','E' block nor any checksum is handled here. The body length uses the fixed 37
        /// rather than FileHeaderSize.
        /// </summary>
        public void ConvertFromBytes(BinaryReader reader)
        {
            byte[] memFileHeaderBytes = reader.ReadBytes((int)MemoryFileHeaderSize);

            SetMemoryFileHeader(memFileHeaderBytes);

            // A negative remainder is rejected, as is one above int.MaxValue or longer than what a
            // seekable stream still holds. For example, FileSize 20 gives -17 and throws.
            long remainingSize = (long)FileHeader.FileSize - MemoryFileHeaderSize;
            if (remainingSize < 0 || remainingSize > int.MaxValue ||
                (reader.BaseStream.CanSeek && remainingSize > reader.BaseStream.Length - reader.BaseStream.Position))
            {
                throw UserMemoryException();
            }

            memoryFileBytes = reader.ReadBytes((int)FileHeader.FileSize - (int)MemoryFileHeaderSize);

            PopulateMemoryBanks(memoryFileBytes);
        }
    }
}
