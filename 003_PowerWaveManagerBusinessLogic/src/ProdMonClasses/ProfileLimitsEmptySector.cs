/*
 * Produces a flash image section that holds no usable profile limits, and resets the limits kept
 * on the powersource. WriteSectionData emits an ID and a version made only of 0xFF bytes, then
 * ProfileCapacity blocks from InvalidProfileBytes, then an all-0xFF CRC. A reader that checks the
 * header for UInt32.MaxValue can therefore skip the whole section.
 */
using System;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
    public class ProfileLimitsEmptySector : FlashFileSectorBase
    {
        public int ProfileCapacity { get; private set; }
        public int PMRevision { get; private set; }

        public ProfileLimitsEmptySector(int profileCapacity)
            : base(FirmwareFileType.ProfileLimits)
        {
            this.ProfileCapacity = profileCapacity;
        }

        /// <summary>
        /// Writes default limits to profiles 0 through 31, one at a time, through the powersource.
        /// Only ArcLinkError is swallowed, so the loop stops at the first such error and any other
        /// exception propagates.
        /// </summary>
        public static void ClearProfileLimitsBatteryBackedRAM(int pmObj, int prodMonVersion)
        {
            try
            {
                ProductionMonitoringProfileLimits oneProfileLimits = new ProductionMonitoringProfileLimits();
                for (int i = 0; i < 32; i++)
                {
                    oneProfileLimits.InitValues(i);
                    oneProfileLimits.Write(pmObj, prodMonVersion);
                }
            }
            catch (ArcLinkError)
            {
                // this should not break the process of deactivating the configuration, if any
            }
        }

        public override void WriteSectionData(BinaryWriter writer)
        {
            ConvertToBytes(writer);

            // write empty section CRC
            writer.Write(Functions.conv_endian(UInt32.MaxValue));
        }

        private void ConvertToBytes(BinaryWriter writer)
        {
            // write empty section ID and empty section version
            writer.Write(Functions.conv_endian(UInt32.MaxValue));
            writer.Write(Functions.conv_endian(UInt32.MaxValue));

            // write empty data extensions
            for (int i = 0; i < this.ProfileCapacity; i++)
            {
                // Each block is NewProfileDataArraySize (34) bytes, all 0xFF. This matches the
                // fixed size that ReadFromFlash steps over for each profile.
                byte[] rd = ProductionMonitoringProfileLimits.InvalidProfileBytes();
                writer.Write(rd);
            }
        }
    }
}
