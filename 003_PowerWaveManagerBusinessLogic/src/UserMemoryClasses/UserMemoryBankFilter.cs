/*
 * Holds one bank filter entry and converts it to and from bytes. The layout is entry index and
 * entry size as uints passed through Functions.conv_endian, two single-byte fields, then a value
 * filling the rest of the entry.
 */
using System;
using System.Collections.Generic;

using GARSAREX;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    public class UserMemoryBankFilter
    {
        public uint EntryIndex
        {
            get;
            set;
        }

        public uint EntrySize
        {
            get;
            set;
        }

        public byte Equality
        {
            get;
            set;
        }

        public byte Rule
        {
            get;
            set;
        }


        public double Value
        {
            get;
            set;
        }

        /// <summary>
        /// Encodes its self into bytes.
        /// </summary>
        /// <returns>Encoded bytes.</returns>
        public byte[] Encode()
        {
            List<byte> bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(EntryIndex)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(EntrySize)));
            bytes.Add(Equality);
            bytes.Add(Rule);
            // The fixed fields take 10 bytes, so the value gets EntrySize minus 10. For EntrySize
            // 14 that is a 4-byte value.
            int valueSize = (int)EntrySize - bytes.Count;

            bytes.AddRange(Value.ToBytes(valueSize, 0));

            return bytes.ToArray();
        }

        public void Decode(byte[] bytes)
        {
            int offset = 0;
            EntryIndex = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;
            EntrySize = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;
            Equality = bytes[offset++];
            Rule = bytes[offset++];
            // offset is 10 here, matching the size Encode used. bytes must hold this entry alone,
            // starting at its first byte.
            int valueSize = (int)EntrySize - offset;
            Value = bytes.GetDouble(valueSize, 0, offset);
        }
    }
}
