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
        TRAINING_FILE = 131,
        UserWeldBin = 1011,
        DefaultWeldBin = 3001,
        OriginalWeldBin = 4001,
        UserWeldTable = 5001,
    }

    /// <summary>
    /// The file header: "LE", the file type, the size and the byte sum of the data that follows
    /// it (numbers little-endian), then the version, date, time and name as text.
    /// </summary>
    public class FileHeader : HeaderLayout { }

    /// <summary>The 64 bytes that FileHeader and WeldSetHeader both read and write.</summary>
    public abstract class HeaderLayout
    {
        public const int Size = 64;

        /// <summary>The bytes the header takes at the start of a file.</summary>
        public uint FileHeaderSize { get { return Size; } }

        public string magic = "LE";
        public FileType type;
        public string version = string.Empty;
        public uint size;
        public uint checksum;
        public string date = string.Empty;
        public string time = string.Empty;
        public string name = string.Empty;

        public byte[] GetBytes()
        {
            byte[] bytes = new byte[Size];
            Encoding.ASCII.GetBytes((magic ?? "LE").PadRight(2).Substring(0, 2), 0, 2, bytes, 0);
            Buffer.BlockCopy(BitConverter.GetBytes((uint)type), 0, bytes, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(size), 0, bytes, 8, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(checksum), 0, bytes, 12, 4);
            PutText(bytes, version, 16, 16);
            PutText(bytes, date, 32, 12);
            PutText(bytes, time, 44, 8);
            PutText(bytes, name, 52, 12);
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
            version = Text(bytes, 16, 16);
            date = Text(bytes, 32, 12);
            time = Text(bytes, 44, 8);
            name = Text(bytes, 52, 12);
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

        /// <summary>The text, cut to leave a closing zero in its field.</summary>
        private static void PutText(byte[] bytes, string text, int start, int length)
        {
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Buffer.BlockCopy(ascii, 0, bytes, start, Math.Min(ascii.Length, length - 1));
        }

        private static string Text(byte[] bytes, int start, int length)
        {
            int end = start;
            while (end < start + length && bytes[end] != 0)
                end++;
            return Encoding.ASCII.GetString(bytes, start, end - start);
        }
    }

    /// <summary>Looks at a file's header.</summary>
    public static class FileFunctions
    {
        /// <summary>True when the file starts with the "LE" header.</summary>
        public static bool IsZalberixFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                return stream.Length >= FileHeader.Size && stream.ReadByte() == 'L' && stream.ReadByte() == 'E';
        }

        public static FileType GetFileType(string fileName)
        {
            var header = new FileHeader();
            header.ReadFromFile(fileName);
            return header.type;
        }
    }

    /// <summary>The header of a user weld set file: the same 64 bytes, read as a weld set.</summary>
    public partial class WeldSetHeader : HeaderLayout
    {
        /// <summary>The layout version of the weld set, from the header's version text (0 when it has none).</summary>
        public int headerVersion
        {
            get { int v; return int.TryParse(version, out v) ? v : 0; }
        }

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
