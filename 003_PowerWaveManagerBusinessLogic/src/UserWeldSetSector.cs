/*
 * Holds a user weld-set firmware sector as header bytes plus a data block, loaded from a file
 * stream or from machine memory and written back through a BinaryWriter. Each load path parses the
 * header with ParseWeldSetFileHeader, which fills Name, CheckSum and Format, and copies the header
 * bytes into Header. It then reads the data and sums a checksum over the data bytes.
 * WeldSetUserDataLoaded, WeldSetUserAddress and WeldSetUserSize record the outcome, and DataSource
 * records whether the last load came from a file or the machine. EraseSectionData swaps in an
 * erased header with empty data. WriteSectionData depends on a prior load, because it writes the
 * stored header and data.
 */
using System;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.FileOps;
using NLog;
using ObjectClass = GARSAREX.ArcLink.ObjectClass;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class UserWeldSetSector : FlashFileSectorBase
    {
        /// <summary>
        /// Raw header bytes as last parsed; ConvertToBytes writes these ahead of weldSetUserData,
        /// so both must be non-null before a write.
        /// </summary>
        private byte[] weldSetUserHeader;
        private byte[] weldSetUserData;
        /// <summary>
        /// Byte counts of the data block, of the header as returned by ParseWeldSetFileHeader, and
        /// of the machine sector reported by GetFirmwareAddress.
        /// </summary>
        private uint weldSetUserDataLength;
        private uint weldSetUserHeaderLength;
        private uint weldSetUserSectorLength;
        private Logger logger = LogManager.GetCurrentClassLogger();

        public UserWeldSetSector()
          : base(FirmwareFileType.UserWeldSet)
        {
            this.Name = string.Empty;
            this.SerNum = string.Empty;
            this.CheckSum = string.Empty;
            this.Format = -1;
            this.DataSource = UserWeldSetSectorDataSource.None;
            this.CalculatedChecksum = 0U;
            this.weldSetUserHeader = (byte[])null;
            this.weldSetUserData = (byte[])null;
            this.WeldSetUserDataLoaded = false;
            // uint.MaxValue marks an address that does not come from the machine; the file and
            // erase paths keep it, and ConvertToBytes accepts it because it only rejects zero.
            this.WeldSetUserAddress = uint.MaxValue;
            this.WeldSetUserSize = 0U;
            this.Header = new WeldSetHeader();
        }

        public string Name { get; private set; }

        public string SerNum { get; private set; }

        public string CheckSum { get; private set; }

        public int Format { get; private set; }

        public UserWeldSetSectorDataSource DataSource { get; private set; }

        public FirmwareSectionID SectionID => FirmwareSectionID.UserWeldSet;

        public int SectionVersion => 0;

        public uint CalculatedChecksum { get; private set; }

        public WeldSetHeader Header { get; private set; }

        public bool WeldSetUserDataLoaded { get; set; }

        public uint WeldSetUserAddress { get; set; }

        public uint WeldSetUserSize { get; set; }

        public bool IsSectionDataErased()
        {
            // A fresh instance counts as erased because nothing has been loaded yet.
            return !this.WeldSetUserDataLoaded;
        }

        public void EraseSectionData()
        {
            try
            {
                this.DataSource = UserWeldSetSectorDataSource.File;
                FileHeader fileHeader = new FileHeader();
                WeldSetHeader weldSetHeader = new WeldSetHeader();
                fileHeader.type = FileType.UserWeldBin;
                fileHeader.checksum = 0U;
                fileHeader.size = 0U;
                fileHeader.version = string.Empty;
                byte[] bytes1 = fileHeader.GetBytes();
                // Erase supplies the bytes of an erased weld-set header; they are parsed like a
                // file header so that Name, CheckSum and Format follow the erased state.
                byte[] numArray = weldSetHeader.Erase();
                fileHeader.SetBytes(numArray);
                WeldSetHeader hdr = (WeldSetHeader)fileHeader;
                this.weldSetUserHeaderLength = Convert.ToUInt32(this.ParseWeldSetFileHeader(hdr, numArray));
                this.weldSetUserHeader = hdr.GetBytes();
                this.Header.SetBytes(this.weldSetUserHeader);
                // Data is always empty here, so this path always ends with nothing loaded and a
                // size of 0.
                this.weldSetUserData = new byte[0];
                this.weldSetUserDataLength = 0U;
                if (this.weldSetUserData == null)
                    return;
                if (this.weldSetUserDataLength > 0U)
                {
                    this.WeldSetUserDataLoaded = true;
                    this.WeldSetUserAddress = uint.MaxValue;
                    this.WeldSetUserSize = Convert.ToUInt32(this.weldSetUserDataLength);
                }
                else
                {
                    this.WeldSetUserDataLoaded = false;
                    this.WeldSetUserAddress = uint.MaxValue;
                    this.WeldSetUserSize = Convert.ToUInt32(0);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure can leave fields partly updated.
                this.logger.Error(ex);
            }
        }

        public override void ReadSectionData(Stream stream)
        {
            uint sum = 0;
            try
            {
                this.DataSource = UserWeldSetSectorDataSource.File;
                FileHeader fileHeader = new FileHeader();
                // The stream must be a FileStream; any other type makes the cast throw, which the
                // catch below logs.
                fileHeader.ReadFromFile((FileStream)stream);
                byte[] numArray = fileHeader.GetBytes();
                fileHeader.SetBytes(numArray);
                WeldSetHeader hdr = (WeldSetHeader)fileHeader;
                this.weldSetUserHeaderLength = Convert.ToUInt32(this.ParseWeldSetFileHeader(hdr, numArray));
                this.weldSetUserHeader = hdr.GetBytes();
                this.Header.SetBytes(this.weldSetUserHeader);
                BinaryReader binaryReader = new BinaryReader(stream);
                // The data buffer is the stream length minus the header length, e.g. 1000 bytes
                // with a 64-byte header gives 936; the read starts wherever the header read left
                // the stream position.
                this.weldSetUserData = new byte[stream.Length - (long)this.weldSetUserHeaderLength];
                // The stored length is the count actually read, which can be smaller than the
                // buffer.
                this.weldSetUserDataLength = Convert.ToUInt32(binaryReader.Read(this.weldSetUserData, 0, (int)stream.Length - (int)this.weldSetUserHeaderLength));
                if (this.weldSetUserData == null)
                    return;
                if (this.weldSetUserDataLength > 0U)
                {
                    // Each data byte is widened to a short and its two bytes are fed to
                    // ComputeChecksum; every buffer entry is summed.
                    foreach (byte num in this.weldSetUserData)
                        Functions.ComputeChecksum(ref sum, BitConverter.GetBytes((short)num));
                    this.CalculatedChecksum = sum;
                    this.WeldSetUserDataLoaded = true;
                    this.WeldSetUserAddress = uint.MaxValue;
                    this.WeldSetUserSize = Convert.ToUInt32(this.weldSetUserDataLength);
                }
                else
                {
                    this.CalculatedChecksum = 0U;
                    this.WeldSetUserDataLoaded = false;
                    this.WeldSetUserAddress = uint.MaxValue;
                    this.WeldSetUserSize = Convert.ToUInt32(0);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns the header length to use: the array length when fewer than two bytes are given,
        /// 0 when the magic is not "LE" (bytes 76 and 69), otherwise the full array length after
        /// filling Name, CheckSum and Format from hdr. On the early returns those properties keep
        /// their previous values.
        /// </summary>
        private int ParseWeldSetFileHeader(WeldSetHeader hdr, byte[] readBytes)
        {
            byte[] bytes = new byte[2];
            byte[] numArray = readBytes;
            if (numArray.Length < 2)
                return numArray.Length;
            bytes[0] = numArray[0];
            bytes[1] = numArray[1];
            if ((int)bytes[0] != 76 || (int)bytes[1] != 69)
                return 0;
            hdr.SetBytes(numArray);
            if (hdr.magic != "LE")
                return 0;
            this.Name = hdr.name;
            this.SerNum = string.Empty;
            this.CheckSum = hdr.checksum.ToString();
            // For the four weld file types Format is the type value modulo 1000, or the whole
            // value when that is zero, e.g. 3005 gives 5 and 3000 gives 3000; any other type gives
            // -1.
            switch (hdr.type)
            {
                case FileType.UserWeldBin:
                    this.Format = (int)hdr.type % 1000;
                    if (this.Format == 0)
                    {
                        this.Format = (int)hdr.type;
                        break;
                    }
                    break;
                case FileType.DefaultWeldBin:
                    this.Format = (int)hdr.type % 1000;
                    if (this.Format == 0)
                    {
                        this.Format = (int)hdr.type;
                        break;
                    }
                    break;
                case FileType.OriginalWeldBin:
                    this.Format = (int)hdr.type % 1000;
                    if (this.Format == 0)
                    {
                        this.Format = (int)hdr.type;
                        break;
                    }
                    break;
                case FileType.UserWeldTable:
                    this.Format = (int)hdr.type % 1000;
                    if (this.Format == 0)
                    {
                        this.Format = (int)hdr.type;
                        break;
                    }
                    break;
                default:
                    this.Format = -1;
                    break;
            }
            return readBytes.Length;
        }

        /// <summary>
        /// Instance 0 supplies the sector's address, its length and the header; the data block is
        /// read from obj at the address plus the header length, sized by the header's size field. A
        /// zero address or length returns early with only DataSource changed.
        /// </summary>
        public override void ReadSectionData(int obj, ref uint dataAddress)
        {
            uint sum = 0;
            WeldSetHeader weldSetHeader = new WeldSetHeader();
            this.DataSource = UserWeldSetSectorDataSource.Machine;
            uint dataLength = 0;
            GARSAREXHelper.BLConnection.GetFirmwareAddress(0, FirmwareFileType.UserWeldSet, ref dataAddress, ref dataLength);
            if (dataAddress <= 0U || dataLength <= 0U)
                return;
            FileHeader fileHeader = new FileHeader();
            if ((long)dataAddress != 0L)
            {
                byte[] readBytes = GARSAREXHelper.BLConnection.ReadMemory(0, dataAddress, fileHeader.FileHeaderSize);
                int num = this.ParseWeldSetFileHeader((WeldSetHeader)fileHeader, readBytes);
                fileHeader.SetBytes(readBytes);
                weldSetHeader = (WeldSetHeader)fileHeader;
                this.weldSetUserHeader = weldSetHeader.GetBytes();
                this.Header.SetBytes(this.weldSetUserHeader);
                this.weldSetUserHeaderLength = Convert.ToUInt32(num);
            }
            try
            {
                this.weldSetUserData = new byte[(int)weldSetHeader.size];
                this.weldSetUserData = GARSAREXHelper.BLConnection.ReadMemory(obj, dataAddress + this.weldSetUserHeaderLength, weldSetHeader.size);
            }
            catch (ArcLinkError)
            {
                this.weldSetUserHeader = (byte[])null;
                this.weldSetUserData = (byte[])null;
            }
            catch (ServerException)
            {
                this.weldSetUserHeader = (byte[])null;
                this.weldSetUserData = (byte[])null;
            }
            catch (Exception)
            {
                this.weldSetUserHeader = (byte[])null;
                this.weldSetUserData = (byte[])null;
            }
            if (this.weldSetUserData != null)
            {
                foreach (byte num in this.weldSetUserData)
                    Functions.ComputeChecksum(ref sum, BitConverter.GetBytes((short)num));
                this.CalculatedChecksum = sum;
                this.WeldSetUserDataLoaded = true;
                this.weldSetUserDataLength = Convert.ToUInt32(this.weldSetUserData.Length);
                // Unlike the file paths, this keeps the real machine address, which ConvertToBytes
                // requires to be nonzero.
                this.WeldSetUserAddress = dataAddress;
                this.WeldSetUserSize = this.weldSetUserDataLength;
                this.weldSetUserSectorLength = dataLength;
            }
            else
            {
                this.CalculatedChecksum = 0U;
                this.WeldSetUserDataLoaded = false;
                this.weldSetUserDataLength = 0U;
                this.WeldSetUserAddress = dataAddress;
                this.WeldSetUserSize = this.weldSetUserDataLength;
                this.weldSetUserSectorLength = dataLength;
            }
        }

        public override void WriteSectionData(BinaryWriter writer)
        {
            // The checksum of the data just written replaces the one computed at load.
            uint num = this.ConvertToBytes(writer);
            this.CalculatedChecksum = num;
        }

        public override int InstanceToRead(int obj)
        {
            // Reads always use instance 0, so InstanceToWrite gives (0 + 1) % 2 = 1, the other
            // instance.
            return 0;
        }

        public override int InstanceToWrite(int obj)
        {
            return (this.InstanceToRead(obj) + 1) % 2;
        }

        /// <summary>
        /// Writes nothing and returns 0 when the address or size is zero. The header is copied
        /// before parsing so that SetBytes and ParseWeldSetFileHeader work on a separate array
        /// while refreshing Name, Format and the header length. Header bytes are written first,
        /// then data. Only data bytes count toward the checksum, using the same per-byte scheme as
        /// the loads, so unchanged data gives the same sum.
        /// </summary>
        private uint ConvertToBytes(BinaryWriter writer)
        {
            uint sum = 0;
            uint addr = this.WeldSetUserAddress;
            uint userSize = this.WeldSetUserSize;
            if (addr <= 0U || userSize <= 0U)
                return sum;
            FileHeader fileHeader = new FileHeader();
            byte[] readBytes = new byte[this.weldSetUserHeader.Length];
            for (int index = 0; index < readBytes.Length; ++index)
                readBytes[index] = this.weldSetUserHeader[index];
            fileHeader.SetBytes(readBytes);
            this.weldSetUserHeaderLength = Convert.ToUInt32(this.ParseWeldSetFileHeader((WeldSetHeader)fileHeader, readBytes));
            foreach (byte num in this.weldSetUserHeader)
                writer.Write(num);
            foreach (byte num in this.weldSetUserData)
            {
                writer.Write(num);
                Functions.ComputeChecksum(ref sum, BitConverter.GetBytes((short)num));
            }
            this.weldSetUserDataLength = Convert.ToUInt32(this.weldSetUserData.Length);
            this.weldSetUserSectorLength = userSize;
            return sum;
        }
    }
}
