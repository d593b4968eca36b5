// Stand-in for the GARSAREX library's file operations: the 64-byte "LE" header that starts the
// files a machine keeps (memories, weld sets, traces), read and written for real.
using System;
using System.IO;
using System.Text;

namespace GARSAREX.FileOps
{
    public enum FileType : uint
    {
        Unknown = 0,
        WMMBANK = 100,
        Settings = 110,
        Backup = 120,
        TRAINING = 130,
        UserWeldBin = 2001,
        DefaultWeldBin = 3001,
        OriginalWeldBin = 4001,
        UserWeldTable = 5001,
    }

    /// <summary>
    /// The file header: "LE", the file type, a version text, the size and the byte sum of the data
    /// that follows it. Numbers are stored little-endian.
    /// </summary>
    public class FileHeader : HeaderLayout { }

    /// <summary>The 64 bytes that FileHeader and WeldSetHeader both read and write.</summary>
    public abstract class HeaderLayout
    {
        public const int Size = 64;
        private const int VersionLength = 32;

        public string magic = "LE";
        public FileType type;
        public string version = string.Empty;
        public uint size;
        public uint checksum;
        public string name = string.Empty;

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[Size];
            Encoding.ASCII.GetBytes((magic ?? "LE").PadRight(2).Substring(0, 2), 0, 2, bytes, 0);
            Buffer.BlockCopy(BitConverter.GetBytes((uint)type), 0, bytes, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(size), 0, bytes, 8, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(checksum), 0, bytes, 12, 4);
            byte[] text = Encoding.ASCII.GetBytes(version ?? string.Empty);
            Buffer.BlockCopy(text, 0, bytes, 16, Math.Min(text.Length, VersionLength - 1));
            text = Encoding.ASCII.GetBytes(name ?? string.Empty);
            Buffer.BlockCopy(text, 0, bytes, 16 + VersionLength, Math.Min(text.Length, Size - 16 - VersionLength - 1));
            return bytes;
        }

        public void SetBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 2)
                throw new InvalidDataException("File header is too short.");
            magic = Encoding.ASCII.GetString(bytes, 0, 2);
            if (bytes.Length < Size)
                return;
            type = (FileType)BitConverter.ToUInt32(bytes, 4);
            size = BitConverter.ToUInt32(bytes, 8);
            checksum = BitConverter.ToUInt32(bytes, 12);
            version = Text(bytes, 16, VersionLength);
            name = Text(bytes, 16 + VersionLength, Size - 16 - VersionLength);
        }

        public void ReadFromFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                ReadFromFile(stream);
        }

        /// <summary>Reads the header from the stream, leaving it at the data.</summary>
        public void ReadFromFile(FileStream stream)
        {
            byte[] bytes = new byte[Size];
            int read = stream.Read(bytes, 0, Size);
            if (read < Size)
                throw new InvalidDataException("File header is too short.");
            SetBytes(bytes);
        }

        private static string Text(byte[] bytes, int start, int length)
        {
            int end = start;
            while (end < start + length && bytes[end] != 0)
                end++;
            return Encoding.ASCII.GetString(bytes, start, end - start);
        }
    }

    /// <summary>The header of a user weld set file: the same 64 bytes, read as a weld set.</summary>
    public class WeldSetHeader : HeaderLayout
    {
        /// <summary>The bytes of an empty weld set: a header with no data.</summary>
        public byte[] Erase()
        {
            type = FileType.UserWeldBin;
            size = 0;
            checksum = 0;
            version = string.Empty;
            name = string.Empty;
            return GetBytes();
        }

        public static explicit operator WeldSetHeader(FileHeader header)
        {
            var result = new WeldSetHeader();
            result.SetBytes(header.GetBytes());
            return result;
        }
    }
}
