// Stand-in for the GARSAREX library's helper functions that PowerWaveManager calls: number
// formats, limits, checksums, zlib compression (through the framework's deflate), MAC text and
// the log clear date, done for real.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace GARSAREX
{
    /// <summary>The zlib result codes.</summary>
    public enum ZLibError
    {
        Z_OK = 0,
        Z_STREAM_END = 1,
        Z_DATA_ERROR = -3,
        Z_MEM_ERROR = -4,
        Z_BUF_ERROR = -5,
    }

    public static partial class Functions
    {
        /// <summary>Format strings with 0 to 9 fixed decimal places, by the number of places.</summary>
        public static readonly string[] fixedDecimalFormat = Enumerable.Range(0, 10).Select(n => "F" + n).ToArray();

        /// <summary>The stamp that a log never cleared holds.</summary>
        public const uint ClearLogTimeDefault = 0xFFFFFFFF;

        public static void MakeSureWithin(ref double value, double low, double high) { value = Math.Max(low, Math.Min(high, value)); }
        public static void MakeSureWithin(ref decimal value, decimal low, decimal high) { value = Math.Max(low, Math.Min(high, value)); }
        public static void MakeSureWithin(ref float value, float low, float high) { value = Math.Max(low, Math.Min(high, value)); }
        public static void MakeSureWithin(ref int value, int low, int high) { value = Math.Max(low, Math.Min(high, value)); }

        public static float conv_endian(float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToSingle(bytes, 0);
        }

        /// <summary>Adds the bytes to the running byte sum.</summary>
        public static void ComputeChecksum(ref uint checksum, byte[] bytes)
        {
            foreach (byte b in bytes)
                checksum += b;
        }

        public static string MacToString(byte[] mac)
        {
            return mac == null ? string.Empty : string.Join(":", mac.Select(b => b.ToString("X2")));
        }

        /// <summary>The log clear date: seconds since 2000-01-01, as the event stamps count.</summary>
        public static uint DateTimeToLogClearDate(DateTime when)
        {
            return (uint)Math.Max(0, (when - EventEpoch).TotalSeconds);
        }

        public static DateTime LogClearDateToDateTime(uint date)
        {
            return GetEventDateStamp(date);
        }

        /// <summary>Compresses source into dest in the zlib format; destLen gives dest's room and gets the length used.</summary>
        public static ZLibError Compress(byte[] dest, ref int destLen, byte[] source, int sourceLen)
        {
            byte[] result;
            using (var output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                using (var deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
                    deflate.Write(source, 0, sourceLen);
                uint adler = Adler32(source, sourceLen);
                output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
                result = output.ToArray();
            }
            if (result.Length > destLen || result.Length > dest.Length)
                return ZLibError.Z_BUF_ERROR;
            Buffer.BlockCopy(result, 0, dest, 0, result.Length);
            destLen = result.Length;
            return ZLibError.Z_OK;
        }

        /// <summary>Uncompresses zlib data from source into dest; destLen gives dest's room and gets the length used.</summary>
        public static ZLibError Uncompress(byte[] dest, ref int destLen, byte[] source, int sourceLen)
        {
            if (sourceLen < 6 || (source[0] & 0x0F) != 8)
                return ZLibError.Z_DATA_ERROR;
            try
            {
                using (var input = new MemoryStream(source, 2, sourceLen - 2))
                using (var inflate = new DeflateStream(input, CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    inflate.CopyTo(output);
                    if (output.Length > destLen || output.Length > dest.Length)
                        return ZLibError.Z_BUF_ERROR;
                    output.Position = 0;
                    destLen = output.Read(dest, 0, (int)output.Length);
                }
            }
            catch (InvalidDataException)
            {
                return ZLibError.Z_DATA_ERROR;
            }
            return ZLibError.Z_OK;
        }

        private static uint Adler32(byte[] data, int length)
        {
            uint a = 1, b = 0;
            for (int i = 0; i < length; i++)
            {
                a = (a + data[i]) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }
    }
}

namespace GARSAREX
{
    /// <summary>The byte order swaps as extension methods, for calls such as "0.conv_endian()".</summary>
    public static class FunctionsExtensions
    {
        public static ushort conv_endian(this ushort value) { return Functions.conv_endian(value); }
        public static short conv_endian(this short value) { return Functions.conv_endian(value); }
        public static uint conv_endian(this uint value) { return Functions.conv_endian(value); }
        public static int conv_endian(this int value) { return Functions.conv_endian(value); }
    }
}
