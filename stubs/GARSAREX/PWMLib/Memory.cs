// Stand-in for the GARSAREX library's memory and flash file access on a module: the simulated
// module keeps a memory of its own (written regions, the rest reads as zero) and the flash files
// that SimulatedMachines.ini declares ("Class.File.<FirmwareFileType> = name, name, ..."), each
// instance at an address of the stand-in's own, the first one starting with the bytes
// "Class.Flash.<FirmwareFileType> = hex bytes" gives (instance n those of "...<FirmwareFileType>#n");
// "Class.Memory.<address> = hex bytes" gives a region of its memory that it starts with (a trace
// buffer, say). An object that runs on another object's
// board ("Class.Module.Board = id") uses that board's memory and files. A file written to an
// instance other than the first is taken by the module on its restart (copied to the first).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GARSAREX.ArcLink;

namespace GARSAREX
{
    /// <summary>One instance of a firmware flash file on a module.</summary>
    public class FirmwareFlashFileRecord
    {
        public FirmwareFileType Type;
        public int Instance;
        public string Name = string.Empty;
        public uint Address;
        public uint Size;
    }

    public partial class GARSAREX_Connection
    {
        /// <summary>The room each flash file instance has.</summary>
        public const uint FlashFileSize = 0x10000;

        /// <summary>Told the percentage done; answers false to stop.</summary>
        public delegate bool SendFileProgressHandler(double percent);

        public event SendFileProgressHandler OnSendFileProgress;
        public event SendFileProgressHandler OnReadMemoryProgress;

        public static uint FlashFileAddress(FirmwareFileType type, int instance)
        {
            return 0x01000000u + ((uint)type << 20) + ((uint)instance << 16);
        }

        /// <summary>The object whose memory and flash files the object uses.</summary>
        private int Board(int objectId)
        {
            object board = Get(objectId, "Module.Board");
            return board == null ? objectId : Convert.ToInt32(board);
        }

        private SortedDictionary<uint, byte[]> Memory(int objectId)
        {
            SimulatedObject obj = Obj(Board(objectId));
            lock (obj)
            {
                object memory;
                if (!obj.Values.TryGetValue("Memory", out memory))
                {
                    var regions = new SortedDictionary<uint, byte[]>();
                    foreach (var start in obj.Values.Where(v => v.Key.StartsWith("Flash.")).ToList())
                    {
                        string[] file = start.Key.Substring(6).Split('#');
                        regions[FlashFileAddress((FirmwareFileType)Enum.Parse(typeof(FirmwareFileType), file[0]), file.Length > 1 ? int.Parse(file[1]) : 0)] =
                            SimulatedObject.Bytes(start.Value);
                    }
                    foreach (var start in obj.Values.Where(v => v.Key.StartsWith("Memory.")).ToList())
                        regions[uint.Parse(start.Key.Substring(7), System.Globalization.CultureInfo.InvariantCulture)] = SimulatedObject.Bytes(start.Value);
                    obj.Values["Memory"] = memory = regions;
                }
                return (SortedDictionary<uint, byte[]>)memory;
            }
        }

        /// <summary>The module's restart: it takes the flash files written to other instances since.</summary>
        public void RestartModule(int objectId)
        {
            int board = Board(objectId);
            object pending = Get(board, "Flash.Pending");
            Set(board, "Flash.Pending", null);
            foreach (uint address in (pending as List<uint>) ?? new List<uint>())
            {
                byte[] file = ReadMemory(board, address, FlashFileSize);
                uint first = address & ~0xF0000u;
                WriteMemory(board, first, file);
                OnFlashFileTaken(board, (FirmwareFileType)((first - 0x01000000u) >> 20), file);
            }
        }

        /// <summary>What else the module does when it takes a flash file on its restart.</summary>
        partial void OnFlashFileTaken(int board, FirmwareFileType type, byte[] file);

        public byte[] ReadMemory(int objectId, uint address, uint count)
        {
            var result = new byte[count];
            SortedDictionary<uint, byte[]> memory = Memory(objectId);
            lock (memory)
            {
                foreach (KeyValuePair<uint, byte[]> region in memory)
                {
                    long from = Math.Max(address, region.Key);
                    long to = Math.Min((long)address + count, (long)region.Key + region.Value.Length);
                    if (from < to)
                        Buffer.BlockCopy(region.Value, (int)(from - region.Key), result, (int)(from - address), (int)(to - from));
                }
            }
            OnReadMemoryProgress?.Invoke(100);
            return result;
        }

        public void WriteMemory(int objectId, uint address, byte[] data)
        {
            SortedDictionary<uint, byte[]> memory = Memory(objectId);
            lock (memory)
            {
                // Joins the new bytes with the regions they touch into one region.
                long start = address, end = (long)address + data.Length;
                var touched = memory.Where(r => r.Key <= end && r.Key + r.Value.Length >= start).ToList();
                foreach (var r in touched)
                {
                    start = Math.Min(start, r.Key);
                    end = Math.Max(end, r.Key + r.Value.Length);
                }
                var joined = new byte[end - start];
                foreach (var r in touched)
                {
                    Buffer.BlockCopy(r.Value, 0, joined, (int)(r.Key - start), r.Value.Length);
                    memory.Remove(r.Key);
                }
                Buffer.BlockCopy(data, 0, joined, (int)(address - start), data.Length);
                memory[(uint)start] = joined;
            }
        }

        public void WriteMemoryLong(int objectId, uint address, uint value)
        {
            WriteMemory(objectId, address, BitConverter.GetBytes(value));
        }

        /// <summary>The instances of the flash file that the module holds.</summary>
        public List<FirmwareFlashFileRecord> GetFirmwareFileInstances(int objectId, FirmwareFileType type)
        {
            // A file type has one number under several names: the file is declared under any of them.
            object names = Enum.GetNames(typeof(FirmwareFileType)).Where(n => Enum.Parse(typeof(FirmwareFileType), n).Equals(type))
                .Select(n => Get(Board(objectId), "File." + n)).FirstOrDefault(v => v != null);
            var result = new List<FirmwareFlashFileRecord>();
            if (names == null)
                return result;
            string[] list = Convert.ToString(names).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            for (int i = 0; i < list.Length; i++)
                result.Add(new FirmwareFlashFileRecord { Type = type, Instance = i, Name = list[i], Address = FlashFileAddress(type, i), Size = FlashFileSize });
            return result;
        }

        /// <summary>Where the first instance of the file starts and its room; 0 and 0 when the module has none.</summary>
        public void GetFirmwareAddress(int objectId, FirmwareFileType type, ref uint address, ref uint size)
        {
            FirmwareFlashFileRecord first = GetFirmwareFileInstances(objectId, type).FirstOrDefault();
            address = first == null ? 0 : first.Address;
            size = first == null ? 0 : first.Size;
        }

        /// <summary>Writes the stream's bytes to the module's memory at the address.</summary>
        public void SendFile(int objectId, Stream data, uint address, int instance, bool restart)
        {
            using (var copy = new MemoryStream())
            {
                data.CopyTo(copy);
                WriteMemory(objectId, address, copy.ToArray());
                OnFileSent(Board(objectId), address, copy.ToArray());
            }
            int board = Board(objectId);
            if (instance > 0)
                lock (Obj(board))
                {
                    var pending = (Get(board, "Flash.Pending") as List<uint>) ?? new List<uint>();
                    pending.Add(address);
                    Set(board, "Flash.Pending", pending);
                }
            OnSendFileProgress?.Invoke(100);
            if (restart)
                RestartModule(objectId);
        }

        /// <summary>What else the module does with a file written to it, as it was written.</summary>
        partial void OnFileSent(int board, uint address, byte[] file);

        /// <summary>Flash files gathered for one module and written to it in one go.</summary>
        public class FlashFileSendBuffer
        {
            private readonly GARSAREX_Connection connection;
            private readonly List<Tuple<FirmwareFileType, int, byte[]>> files = new List<Tuple<FirmwareFileType, int, byte[]>>();

            public FlashFileSendBuffer(GARSAREX_Connection connection, int objectId)
            {
                this.connection = connection;
                ModuleId = objectId;
                EmbeddedObjectId = objectId;
            }

            public int ModuleId { get; private set; }
            public int EmbeddedObjectId { get; private set; }
            public bool SaveFlashSavedAttributes { get; set; }
            public int Count { get { return files.Count; } }

            public void AddFile(FirmwareFileType type, int instance, byte[] data)
            {
                files.Add(Tuple.Create(type, instance, data));
            }

            /// <summary>Writes each gathered file to its instance on the module.</summary>
            public bool SaveAttributesAndSendFiles(bool restart)
            {
                foreach (var file in files)
                    using (var data = new MemoryStream(file.Item3))
                        connection.SendFile(EmbeddedObjectId, data, FlashFileAddress(file.Item1, Math.Max(0, file.Item2)), file.Item2, restart);
                return true;
            }
        }
    }
}
