using System;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// A section of a firmware flash file (user weld sets, profile limits, weld score training):
    /// read from machine memory or a file, and written to a file or into a flash send buffer.
    /// Every section starts with two big-endian words, its id or version and a second word; both
    /// all ones mark an erased section.
    /// </summary>
    public abstract class FlashFileSectorBase
    {
        protected FlashFileSectorBase(FirmwareFileType firmwareFileType)
        {
            FirmwareFileType = firmwareFileType;
        }

        public FirmwareFileType FirmwareFileType { get; private set; }

        public virtual void ReadSectionData(Stream stream)
        {
            throw new NotSupportedException(GetType().Name + " is not read from a file.");
        }

        public virtual void ReadSectionData(int obj, ref uint dataAddress)
        {
            throw new NotSupportedException(GetType().Name + " is not read from a machine.");
        }

        public abstract void WriteSectionData(BinaryWriter writer);

        /// <summary>The firmware file instance the section is read from.</summary>
        public virtual int InstanceToRead(int obj)
        {
            return 0;
        }

        /// <summary>The firmware file instance the section is written to.</summary>
        public virtual int InstanceToWrite(int obj)
        {
            return InstanceToRead(obj);
        }

        /// <summary>Reads the section from the instance InstanceToRead names on object obj.</summary>
        public void Read(int obj)
        {
            var instances = GARSAREXHelper.BLConnection.GetFirmwareFileInstances(obj, FirmwareFileType);
            int instance = InstanceToRead(obj);
            uint address = instance < instances.Count ? instances[instance].Address : 0;
            ReadSectionData(obj, ref address);
        }

        public void Read(Stream stream)
        {
            ReadSectionData(stream);
        }

        public void Write(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            WriteSectionData(writer);
            writer.Flush();
        }

        /// <summary>
        /// Adds the section's bytes to the buffer, for the instance InstanceToWrite names on the
        /// buffer's object; the buffer sends them when its files are sent.
        /// </summary>
        public void BufferWrites(GARSAREX_Connection.FlashFileSendBuffer buffer)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Write(stream);
                buffer.AddFile(FirmwareFileType, InstanceToWrite(buffer.EmbeddedObjectId), stream.ToArray());
            }
        }

        /// <summary>Reads the two header words at dataAddress and returns the address after them.</summary>
        protected uint ReadSectionHeader(int obj, uint dataAddress, out uint first, out uint second)
        {
            byte[] header = GARSAREXHelper.BLConnection.ReadMemory(obj, dataAddress, 8);
            first = Functions.conv_endian(BitConverter.ToUInt32(header, 0));
            second = Functions.conv_endian(BitConverter.ToUInt32(header, 4));
            return dataAddress + 8;
        }

        protected void ReadSectionHeader(Stream stream, out uint first, out uint second)
        {
            BinaryReader reader = new BinaryReader(stream);
            first = Functions.conv_endian(reader.ReadUInt32());
            second = Functions.conv_endian(reader.ReadUInt32());
        }
    }
}
