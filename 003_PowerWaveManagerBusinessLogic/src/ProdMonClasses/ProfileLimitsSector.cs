/*
 * Serializes a list of profile limits into a firmware flash section and reads one back from
 * powersource memory. A section is an 8-byte header (ID 0x55AA3746, version 0), then one 34-byte
 * block per profile in list order, then a CRC. Writing and reading share that layout, so when
 * reading, the list must hold as many entries as were written. Reads and writes alternate between
 * two flash instances, chosen from the machine's primary store.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using NLog;

namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
    public class ProfileLimitsSector : FlashFileSectorBase
    {
        private NLog.Logger logger = LogManager.GetCurrentClassLogger();

        public IList<ProductionMonitoringProfileLimits> ProfileLimits { get; private set; }
        public int PMRevision { get; private set; }

        public ProfileLimitsSector(IList<ProductionMonitoringProfileLimits> profileLimits, int pmRevision)
            : base(FirmwareFileType.ProfileLimits)
        {
            this.ProfileLimits = profileLimits;
            this.PMRevision = pmRevision;
        }

        public FirmwareSectionID SectionID
        {
            get { return (FirmwareSectionID)0x55AA3746; }
        }

        public int SectionVersion
        {
            get { return 0; }
        }

        public override void ReadSectionData(int obj, ref uint dataAddress)
        {
            uint sectionId, sectionVersion;

            // ReadSectionHeader returns the address just past the header, so the profile blocks
            // are read from there.
            dataAddress = ReadSectionHeader(obj, dataAddress, out sectionId, out sectionVersion);

            // do not process limits of not defined (empty and invalid) firmware sections
            if (sectionId == UInt32.MaxValue || sectionVersion == UInt32.MaxValue)
            {
                // An all-0xFF header is what ProfileLimitsEmptySector writes; such a section
                // leaves every profile unchanged.
                return;
            }

            // do not continue processing data types that are not of interest
            if (sectionId != (uint)SectionID || sectionVersion != (uint)SectionVersion)
            {
                throw new Exception("Incorrect version of profile limits firmware");
            }

            CommonHelpers.MachineNumberOfProfilesCurrently(obj);

            foreach (var profile in this.ProfileLimits)
            {
                // ReadFromFlash parses 34 bytes and advances dataAddress by 34, so the next
                // profile starts right after the previous one.
                profile.ReadFromFlash(obj, this.PMRevision, ref dataAddress);
            }
        }

        public override void WriteSectionData(BinaryWriter writer)
        {
            uint sectionCrc = ConvertToBytes(writer);

            // write section CRC
            writer.Write(Functions.conv_endian(sectionCrc));
        }

        public override int InstanceToRead(int obj)
        {
            int rc = 0;
            if (CommonHelpers.MachineWeldProfilePrimaryStore(obj) == CommonHelpers.ProfileExtensionPrimaryStore.Flash_2)
                rc = 1;
            return rc;
        }

        /// <summary>
        /// Picks the instance not currently read. If Flash_2 is primary, InstanceToRead gives 1 and
        /// this gives (1 + 1) % 2 = 0; otherwise it gives 1.
        /// </summary>
        public override int InstanceToWrite(int obj)
        {
            // toggle between firmware instance
            return (this.InstanceToRead(obj) + 1) % 2;
        }

        private uint ConvertToBytes(BinaryWriter writer)
        {
            logger.Trace("Convert profile data to bytes before writing");
            // The CRC is chained through every ComputeChecksum call, covering the ID, the version
            // and all profile blocks in write order. The final value is what WriteSectionData
            // appends.
            uint Crc32Seed = 0;

            // convert section ID to bytes and compute CRC32
            uint sId = (uint)SectionID;
            writer.Write(Functions.conv_endian(sId));
            Functions.ComputeChecksum(ref Crc32Seed, BitConverter.GetBytes(sId));

            // convert section version to bytes and compute CRC32
            uint sVersion = (uint)SectionVersion;
            writer.Write(Functions.conv_endian(sVersion));
            Functions.ComputeChecksum(ref Crc32Seed, BitConverter.GetBytes(sVersion));

            // convert profile data to bytes
            ProductionMonitoringProfileLimits.LogProfileLimits(this.ProfileLimits);
            foreach (var profile in this.ProfileLimits)
            {
                // Passing true for streaming gives every revision the 34-byte layout that
                // ReadSectionData reads with.
                byte[] rd = profile.ConvertProfileDataToBytes(this.PMRevision, true);

                // compute CRC32 over profile data
                Functions.ComputeChecksum(ref Crc32Seed, rd);

                // The block is hashed before it is written, so the CRC covers exactly the bytes
                // stored.
                writer.Write(rd);

            }

            return Crc32Seed;
        }

    }
}
