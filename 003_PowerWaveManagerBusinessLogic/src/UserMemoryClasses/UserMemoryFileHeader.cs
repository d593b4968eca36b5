using System;
using System.Collections.Generic;
using System.Text;
using GARSAREX;

namespace PowerWaveManager.BusinessLogic.UserMemoryClasses
{
    /// <summary>
    /// User memory file header.
    /// </summary>
    public class UserMemoryFileHeader
    {
        #region Properties

        /// <summary>
        /// Name of User Memory.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Version of the WeldView User Memory file format.
        /// </summary>
        public uint Version { get; set; }
        /// <summary>
        /// Parameter collection checksum.
        /// </summary>
        public uint CollectionChecksum { get; set; }
        /// <summary>
        /// Size of the whole user memory file. 
        /// </summary>
        public uint FileSize { get; set; }
        /// <summary>
        /// Number of memory banks in the file.
        /// </summary>
        public uint NumberOfMemoryBanks { get; set; }
        /// <summary>
        /// Size of this header, to be used to find the first byte of user parameters.
        /// </summary>
        public uint FileHeaderSize { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UserMemoryFileHeader() { }

        /// <summary>
        /// Construct from byte array
        /// </summary>
        /// <param name="bytes">The bytes to create the File Header with.</param>
        public UserMemoryFileHeader(byte[] bytes)
        {
            int currentPos = 0;
            // The layout is a 17-byte ASCII name followed by five 4-byte fields, 37 bytes in all;
            // fewer bytes make BitConverter throw. Zero padding in the name field is kept in Name
            // as '\0' characters.
            Name = ASCIIEncoding.ASCII.GetString(bytes, currentPos, 17);
            currentPos += 17;

            // Every numeric field passes through Functions.conv_endian here and in GetBytes, so
            // both directions must change together.
            Version = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;

            CollectionChecksum = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;

            FileSize = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;

            NumberOfMemoryBanks = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos));
            currentPos += 4;

            // FileHeaderSize is only read from the data; this constructor always consumes a fixed
            // 37 bytes whatever its value.
            FileHeaderSize = Functions.conv_endian(BitConverter.ToUInt32(bytes, currentPos)); 

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Convert user memory file to byte buffer.
        /// </summary>
        /// <returns>Returns byte buffer of user memory file.</returns>
        public byte[] GetBytes()
        {
            List<byte> bytes = new List<byte>();

            // The name field is always 17 bytes: shorter names are zero-padded and longer ones are
            // cut, e.g. a 20-character name loses its last 3 characters.
            byte[] nameBytes = new byte[17];
            // Characters outside ASCII are written as '?' by the ASCII encoder.
            byte[] asciiName = UTF8Encoding.ASCII.GetBytes(Name);
            Array.Copy(asciiName, nameBytes, Math.Min(asciiName.Length, nameBytes.Length));
            bytes.AddRange(nameBytes);

            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(Version)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(CollectionChecksum)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(FileSize)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(NumberOfMemoryBanks)));
            bytes.AddRange(BitConverter.GetBytes(Functions.conv_endian(FileHeaderSize)));

            return bytes.ToArray();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="PowerWaveManager.BusinessLogic.UserMemoryClasses.UserMemoryFileHeader"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="PowerWaveManager.BusinessLogic.UserMemoryClasses.UserMemoryFileHeader"/>.</returns>
        public override string ToString()
        {
            return "\n" + "Memory File Header:\r\n"
                      + "Name = " + Name + "\r\n"
                      + string.Format("File Version = {0}\r\n", Version)
                      + string.Format("File Checksum = {0}\r\n", CollectionChecksum)
                      + string.Format("File Size = {0}\r\n", FileSize)
                      + string.Format("Number of Memory Banks = {0}\r\n", NumberOfMemoryBanks)
                      + string.Format("File Header Size = {0}\r\n", FileHeaderSize);
        }
        #endregion
    }
}
