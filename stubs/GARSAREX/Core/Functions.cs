// Stand-in for the GARSAREX library's helper functions: the conversions the suite calls, done
// for real.
using System;

namespace GARSAREX
{
    public static partial class Functions
    {
        public static ushort conv_endian(ushort value) { return (ushort)((value >> 8) | (value << 8)); }
        public static short conv_endian(short value) { return unchecked((short)conv_endian((ushort)value)); }
        public static uint conv_endian(uint value)
        {
            return (value >> 24) | ((value >> 8) & 0x0000FF00u) | ((value << 8) & 0x00FF0000u) | (value << 24);
        }
        public static int conv_endian(int value) { return unchecked((int)conv_endian((uint)value)); }
    }
}
