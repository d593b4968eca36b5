/*
 * Models one stored memory as a fixed header, an ASCII name ending in a zero byte, and a list of
 * parameters, and converts it to and from bytes with every uint passed through
 * Functions.conv_endian. DecodeHeader reads only the header, from a slice already cut to the
 * memory's header size; the caller decodes the parameters and appends them itself. Encode writes
 * the header, the name and each parameter's own encoding, then patches the real header size back
 * in, so HeaderSize always reflects the last Encode call.
 */
using System;
using System.Collections.Generic;

using GARSAREX;
using GARSAREX.UserInterface;

using NLog;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    public class UserMemory
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public bool Valid
        {
            get;
            set;
        }

        public bool Pure
        {
            get;
            set;
        }

        public uint MemoryIndex
        {
            get;
            set;
        }

        public uint NumberOfParameters
        {
            get;
            set;
        }

        public uint HeaderSize
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public List<UserMemoryParameter> Parameters
        {
            get;
            set;
        } = new List<UserMemoryParameter>();

        private uint version;

        /// <summary>
        /// Builds a copy of memory for a new slot. Parameters are cloned one by one, so edits to
        /// the copy do not reach the source. Index, name and valid flag come from the arguments,
        /// and Pure starts true. The HeaderSize set here is replaced the next time Encode runs.
        /// </summary>
        public UserMemory(UserMemory memory, int index, string name = "", bool valid = false, uint version = 0)
        {
            Valid = false;
            Pure = true;
            MemoryIndex = (uint)index;
            NumberOfParameters = memory.NumberOfParameters;
            Name = name;
            Valid = valid;
            HeaderSize = memory.HeaderSize - (uint)memory.Name.Length;
            Parameters = memory.Parameters.ConvertAll(p => p.Clone() as UserMemoryParameter);
        }

        public UserMemory(uint version = 0)
        {
            this.version = version;
        }

        /// <summary>
        /// Encodes its self into bytes.
        /// </summary>
        /// <returns>Encoded bytes.</returns>
        public byte[] Encode()
        {
            List<byte> bytes = new List<byte>();

            bytes.AddRange(BitConverter.GetBytes((Functions.conv_endian(MemoryIndex))));
            bytes.Add(Convert.ToByte(Valid));
            bytes.Add(Convert.ToByte(Pure));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(NumberOfParameters)));

            // The header-size field sits at byte 10, after the four-byte index, the two flag bytes
            // and the four-byte parameter count.
            int start = bytes.Count;  // Get head size offset
            // Temporary HeaderSize, need to encode Parameters before actually getting total HeaderSize.
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(HeaderSize)));

            // ASCIIEncoding turns any non-ASCII character into '?', and a null Name throws.
            bytes.AddRange(System.Text.ASCIIEncoding.ASCII.GetBytes(Name));
            bytes.Add(0);

            // HeaderSize counts every byte up to and including the zero terminator, but no
            // parameter bytes. For the name "Weld" it is 14 + 4 + 1 = 19.
            HeaderSize = (uint)bytes.Count;  // Actual HeaderSize

            foreach(UserMemoryParameter param in Parameters)
            {
                bytes.AddRange(param.Encode());
            }

            // Update the HeaderSize in the bytes.
            byte[] newHeaderSize = BitConverter.GetBytes((Functions.conv_endian(HeaderSize)));

            byte[] finalBytes = bytes.ToArray();
            Array.Copy(newHeaderSize, 0, finalBytes, start, 4);

            return finalBytes;
        }

        /// <summary>
        /// Expects bytes to start at the memory's first byte. A flag counts as true only when its
        /// byte is exactly 1, which matches the 0/1 that Encode writes. Name is read from byte 14,
        /// right after the header size, and Parameters is left untouched.
        /// </summary>
        public void DecodeHeader(byte[] bytes)
        {
            int offset = 0;

            MemoryIndex = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;
            Valid = (bytes[offset++]) == 1;
            Pure = (bytes[offset++]) == 1;
            NumberOfParameters = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;
            HeaderSize = Functions.conv_endian(BitConverter.ToUInt32(bytes, offset));
            offset += 4;

            Name = bytes.GetString(offset);
        }

        public override string ToString()
        {
            string s = String.Empty;

            foreach(UserMemoryParameter param in Parameters)
            {
                s += param.ToString();
            }

            return "\r\n\r\n" +
            "   Memory " + $"{MemoryIndex:G}" + "\r\n" +
            "   Valid " + $"{Valid:G}" + "\r\n" +
            "   Pure " + $"{Pure:G}" + "\r\n" +
            "   Number of Parameters = " + $"{NumberOfParameters:G}" + "\r\n" +
            "   Header Size = " + $"{HeaderSize:G}" + "\r\n" +
            "   Name = " + Name + "\r\n" +
            "   Valid = " + $"{Valid:G}" + "\r\n" +
            "   Parameters = " + s;
        }

    }
}
