/*
 * Carries the per-profile production-monitoring limits for a backup: high and low bounds for
 * amperage, voltage, wire feed speed, duration and weld score, plus delays and enable flags. It
 * moves them between the machine, a binary stream and a flash send buffer. The object id chosen by
 * a constructor, or set by the three-argument WriteToMachineOrBuffer, is the one every later
 * machine call uses. ReadFromMachine and ReadFromStream replace CurrentModule and append to
 * ProfileLimits. WriteToStream needs CurrentModule set and writes the exact field order
 * ReadFromStream expects. Writing goes either profile by profile straight to the machine, or as a
 * whole sector through a send buffer.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using static GARSAREX.GARSAREX_Connection;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class ProfileLimitsTab
    {
        /// <summary>
        /// Any negative pmObj, including the default -1, triggers a lookup on the connected
        /// machine. A non-negative one is used as given.
        /// </summary>
        public ProfileLimitsTab(int pmObj = -1)
        {
            if (pmObj < 0)
            {
                objectId = GARSAREXHelper.GetObjectId(ObjectClass.PRODUCTION_MONITORING);
                if (objectId < 0)
                {
                    // Found no ObjectClass.PRODUCTION_MONITORING, let's see if there is 
                    // ObjectClass.PRODUCTION_MONITORING_INT_SEN
                    objectId = GARSAREXHelper.GetObjectId(
                                            ObjectClass.PRODUCTION_MONITORING_INT_SEN);
                }
            }
            else
            {
                objectId = pmObj;
            }
        }

        /// <summary>
        /// Copies another instance, optionally keeping only its first profiles. A null original
        /// leaves objectId at 0, CurrentModule null and ProfileLimits empty.
        /// </summary>
        public ProfileLimitsTab(ProfileLimitsTab original, int numberOfProfiles = -1)
        {
            if (original == null)
            {
                return;
            }
            objectId = original.objectId;

            CurrentModule = new ModuleInfo(original.CurrentModule);

            int count = original.ProfileLimits.Count;
            // Truncation applies only for a count from 0 up to the original's count. With 40
            // profiles, a request for 32 keeps 32, while 50 or a negative value keeps all 40.
            if ((numberOfProfiles >= 0) && (numberOfProfiles <= count)) 
            {
                count = numberOfProfiles;
            }

            // GetRange gives a new list of the first count entries, so adding or removing profiles
            // here does not change the original's list.
            ProfileLimits = new List<ProductionMonitoringProfileLimits>(original.ProfileLimits.GetRange(0, count));
        }

        /// <summary>
        /// Object id shared by every machine read and write. The three-argument
        /// WriteToMachineOrBuffer overwrites it for later calls as well.
        /// </summary>
        private int objectId;
        private Logger logger = LogManager.GetCurrentClassLogger();

        public ModuleInfo CurrentModule { get; set; }

        /// <summary>
        /// The property is read-only but the list is mutable. Both read methods append to it rather
        /// than replacing it.
        /// </summary>
        public List<ProductionMonitoringProfileLimits> ProfileLimits { get; } = new List<ProductionMonitoringProfileLimits>();

        /// <summary>
        /// Sets objectId for this write and for every later call, then delegates.
        /// </summary>
        public void WriteToMachineOrBuffer(int prodMonVersion, FlashFileSendBuffer sendBuffer, int pmObj)
        {
            objectId = pmObj;
            WriteToMachineOrBuffer(prodMonVersion, sendBuffer);
        }

        public void WriteToMachineOrBuffer(int prodMonVersion, FlashFileSendBuffer sendBuffer)
        {
            // Profiles are written directly when the machine lacks the weld profile extension or
            // exactly 32 profiles are held. Any other count on an extended machine goes through
            // ProfileLimitsSector.
            if ((!CommonHelpers.MachineHasWeldProfileExtension(objectId)) || 
                (ProfileLimits.Count == 32))
            {
                foreach (ProductionMonitoringProfileLimits profile in ProfileLimits)
                {
                    profile.Write(objectId, prodMonVersion);
                }
            }
            else
            {
                // On this branch a null sendBuffer means nothing is written and no error is
                // raised.
                if (sendBuffer != null)
                {
                    ProfileLimitsSector writer = new ProfileLimitsSector(ProfileLimits, prodMonVersion);
                    writer.BufferWrites(sendBuffer);
                }
            }
        }

        /// <summary>
        /// Reads as many profiles as the machine currently reports, each built with its index and
        /// read at the current revision. Profiles are appended, so any already held stay ahead of
        /// the new ones.
        /// </summary>
        public void ReadFromMachine()
        {
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromMachine(objectId);

            int prodMonVersion = GARSAREXHelper.CheckProdMonVersion(objectId);
            int numberOfProfiles = CommonHelpers.MachineNumberOfProfilesCurrently(objectId);

            logger.Trace(string.Format("Backup object {0}", objectId));
            for (int i = 0; i < numberOfProfiles; i++)
            {
                ProductionMonitoringProfileLimits myProductionMonitoringProfileLimits
                    = new ProductionMonitoringProfileLimits(i);
                myProductionMonitoringProfileLimits.Read(objectId, prodMonVersion);
                ProfileLimits.Add(myProductionMonitoringProfileLimits);

                logger.Trace(string.Format("Profile {0}: S:{1}, T:{2}, A:{3}, V:{4}, W:{5} ",
                    new string[] { i.ToString(), myProductionMonitoringProfileLimits.LimitsEnabledS.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledT.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledA.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledV.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledW.ToString()}));
                // Trace output only. This line logs weldScoreLow under the S label, alongside the
                // low/high pairs of the other limits.
                logger.Trace(string.Format("Profile {0}: S:{1}, T:{2},{3}, A:{4},{5}, V:{6},{7}, W:{8},{9} ",
                    new string[] {i.ToString(),
                        myProductionMonitoringProfileLimits.weldScoreLow.ToString(),
                        myProductionMonitoringProfileLimits.durationLow.ToString(),
                        myProductionMonitoringProfileLimits.durationHigh.ToString(),
                        myProductionMonitoringProfileLimits.amperageLow.ToString(),
                        myProductionMonitoringProfileLimits.amperageHigh.ToString(),
                        myProductionMonitoringProfileLimits.voltageLow.ToString(),
                        myProductionMonitoringProfileLimits.voltageHigh.ToString(),
                        myProductionMonitoringProfileLimits.wfsLow.ToString(),
                        myProductionMonitoringProfileLimits.wfsHigh.ToString()}));
            }
        }

        /// <summary>
        /// Parses what WriteToStream produces: module info, an Int32 profile count, then that many
        /// fixed-size profile records.
        /// </summary>
        public void ReadFromStream(BinaryReader binaryReader)
        {
            CurrentModule = new ModuleInfo(null);
            CurrentModule.ReadFromStream(binaryReader);

            // This count alone decides how many records are read. Each profile's index is its
            // record's position in the stream.
            int numberOfProfiles = binaryReader.ReadInt32();

            for (int i = 0; i < numberOfProfiles; i++)
            {
                // Object initializer assignments run in textual order, so this list is the byte
                // order of a record: 12 doubles and 7 booleans, 103 bytes per profile. For
                // example, 32 profiles take 4 plus 32 times 103, or 3300 bytes after the module
                // info.
                ProductionMonitoringProfileLimits
                    myProductionMonitoringProfileLimits =
                        new ProductionMonitoringProfileLimits(i)
                        {
                            amperageHigh = binaryReader.ReadDouble(),
                            amperageLow = binaryReader.ReadDouble(),
                            DiscardStartPlusEnd = binaryReader.ReadBoolean(),
                            durationHigh = binaryReader.ReadDouble(),
                            durationLow = binaryReader.ReadDouble(),
                            endDelay = binaryReader.ReadDouble(),
                            LimitsEnabledA = binaryReader.ReadBoolean(),
                            LimitsEnabledAll = binaryReader.ReadBoolean(),
                            LimitsEnabledS = binaryReader.ReadBoolean(),
                            LimitsEnabledT = binaryReader.ReadBoolean(),
                            LimitsEnabledV = binaryReader.ReadBoolean(),
                            LimitsEnabledW = binaryReader.ReadBoolean(),
                            startDelay = binaryReader.ReadDouble(),
                            voltageHigh = binaryReader.ReadDouble(),
                            voltageLow = binaryReader.ReadDouble(),
                            weldScoreHigh = binaryReader.ReadDouble(),
                            weldScoreLow = binaryReader.ReadDouble(),
                            wfsHigh = binaryReader.ReadDouble(),
                            wfsLow = binaryReader.ReadDouble()
                        };
                ProfileLimits.Add(myProductionMonitoringProfileLimits);

                logger.Trace(string.Format("Profile {0}: S:{1}, T:{2}, A:{3}, V:{4}, W:{5} ",
                    new string[] { i.ToString(), myProductionMonitoringProfileLimits.LimitsEnabledS.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledT.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledA.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledV.ToString(),
                                    myProductionMonitoringProfileLimits.LimitsEnabledW.ToString()}));
                logger.Trace(string.Format("Profile {0}: S:{1}, T:{2},{3}, A:{4},{5}, V:{6},{7}, W:{8},{9} ",
                    new string[] {i.ToString(),
                        myProductionMonitoringProfileLimits.weldScoreLow.ToString(),
                        myProductionMonitoringProfileLimits.durationLow.ToString(),
                        myProductionMonitoringProfileLimits.durationHigh.ToString(),
                        myProductionMonitoringProfileLimits.amperageLow.ToString(),
                        myProductionMonitoringProfileLimits.amperageHigh.ToString(),
                        myProductionMonitoringProfileLimits.voltageLow.ToString(),
                        myProductionMonitoringProfileLimits.voltageHigh.ToString(),
                        myProductionMonitoringProfileLimits.wfsLow.ToString(),
                        myProductionMonitoringProfileLimits.wfsHigh.ToString()}));
            }
        }

        /// <summary>
        /// Writes module info, then the count as a 4-byte Int32, then each profile's fields in the
        /// order ReadFromStream assigns them. Reordering either side alone shifts every following
        /// field. CurrentModule must be set beforehand.
        /// </summary>
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            CurrentModule.WriteToStream(binaryWriter);

            binaryWriter.Write(ProfileLimits.Count);
            foreach (ProductionMonitoringProfileLimits prodMonProfile in ProfileLimits)
            {
                binaryWriter.Write(prodMonProfile.amperageHigh);
                binaryWriter.Write(prodMonProfile.amperageLow);
                binaryWriter.Write(prodMonProfile.DiscardStartPlusEnd);
                binaryWriter.Write(prodMonProfile.durationHigh);
                binaryWriter.Write(prodMonProfile.durationLow);
                binaryWriter.Write(prodMonProfile.endDelay);
                binaryWriter.Write(prodMonProfile.LimitsEnabledA);
                binaryWriter.Write(prodMonProfile.LimitsEnabledAll);
                binaryWriter.Write(prodMonProfile.LimitsEnabledS);
                binaryWriter.Write(prodMonProfile.LimitsEnabledT);
                binaryWriter.Write(prodMonProfile.LimitsEnabledV);
                binaryWriter.Write(prodMonProfile.LimitsEnabledW);
                binaryWriter.Write(prodMonProfile.startDelay);
                binaryWriter.Write(prodMonProfile.voltageHigh);
                binaryWriter.Write(prodMonProfile.voltageLow);
                binaryWriter.Write(prodMonProfile.weldScoreHigh);
                binaryWriter.Write(prodMonProfile.weldScoreLow);
                binaryWriter.Write(prodMonProfile.wfsHigh);
                binaryWriter.Write(prodMonProfile.wfsLow);

            }
        }
    }
}
