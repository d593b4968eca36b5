/*
 * Builds the diagnostic view of the ArcLink network. RefreshPairableModuleList collects feeders
 * and dual-sensing feeders, then pair masters, and hands the first list to each master so it can
 * match its stored pair entries. CheckAutoMapping inspects the first mapped object to decide
 * whether mapping is automatic and sets AutoMapped. CreateMappedObjectGroups then uses AutoMapped
 * to decide whether to explain where each module's group came from. GetComponentDataAsync reads
 * one module's health counters on a background task.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.ArclinkClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    public class ArclinkClass
    {
        /// <summary>
        /// Group masks are four bits wide, so this constant bounds both MappedComponents and the
        /// group bit loops. Bit 6 of dip bank 1 (value 64) disables auto-mapping, and bits 2 and 3
        /// (value 12) carry a dip-switch group assignment.
        /// </summary>
        private const int MaxNumGroups = 4;
        private const int DipBankAutoMapDisableMask = 64;
        private const int DipBankGroupMapMask = 12;

        public List<PairableModule> PairableModules { get; private set; } = new List<PairableModule>();
        public List<PairMaster> PairMasters { get; private set; } = new List<PairMaster>();
        /// <summary>
        /// Holds one list per group, indexed 0 to 3. CreateMappedObjectGroups fills it, and it
        /// stays null until that method runs.
        /// </summary>
        public List<List<ComponentDescriptor>> MappedComponents { get; set; }

        public int[] MappedObjects { get; private set; }

        private Logger logger = LogManager.GetCurrentClassLogger();
        public bool AutoMapped { get; private set; }

        public ArclinkClass()
        {
            // The object list is read once here. RefreshPairableModuleList uses it only to return
            // early when it is empty, while the mapping methods index into it.
            MappedObjects = ReadHelpers.GetObjectList();
        }

        public void RefreshPairableModuleList()
        {
            PairableModules.Clear();
            PairMasters.Clear();
            if (MappedObjects is null || MappedObjects.Length == 0)
            {
                return;
            }

            // Pairable modules must be listed first, because CreateListPairMasters passes that
            // list to each master's SetPairCandidates.
            CreateListPairableModules();
            CreateListPairMasters();
        }

        private void CreateListPairMasters()
        {
            // Pair passers and dual-schedule objects act as masters. Each master's Read loads its
            // stored pair map and its current paired silicon serials.
            List<ObjectClass> pairMasterClasses = new List<ObjectClass> { ObjectClass.PairPasser, ObjectClass.DualSchedule };
            foreach (int objId in GARSAREXHelpers.GARSAREXHelper.GetObjectIdList(pairMasterClasses))
            {
                PairMaster newPair = new PairMaster();
                newPair.Read(objId);
                PairMasters.Add(newPair);
            }
            foreach (PairMaster m in PairMasters)
            {
                m.SetPairCandidates(PairableModules);
            }
        }

        private void CreateListPairableModules()
        {
            // pairable = feeders and dual sensing modules
            List<ObjectClass> pairableModClasses = new List<ObjectClass>() { ObjectClass.Feeder, ObjectClass.RobotFeeder, ObjectClass.DualSensingFeeder};
            foreach (int objId in GARSAREXHelpers.GARSAREXHelper.GetObjectIdList(pairableModClasses))
            {
                PairableModule newPairable = new PairableModule();
                newPairable.Read(objId);
                PairableModules.Add(newPairable);
            }
        }

        /// <summary>
        /// Returns true when at least one master reports that its paired map failed, and false when
        /// there are no masters.
        /// </summary>
        public bool FailedAutoPairing()
        {
            return PairMasters.Any(m => !m.PairMapSuccess);
        }

        /// <summary>
        /// Decides the mapping mode from MappedObjects[0], so the list must hold at least one
        /// entry. With no MapMode attribute, or with auto-map enabled on the dips, it reports
        /// success or the failure event. Otherwise it reports manual mapping.
        /// </summary>
        public void CheckAutoMapping(out string maptext, out string imagekey)
        {

            bool hasMapModeAttr = ReadHelpers.AttributeExists(MappedObjects[0], Attributes.Module.MapMode);
            if (!hasMapModeAttr || IsDipBankAutoMapEnabled())
            {
                try
                {
                    if (ReadGeneral.GetMappedSuccessful(MappedObjects[0]))
                    {
                        AutoMapped = true;
                        maptext = Localizer.GetLocalizedUIString("diag_automapSuccess");
                        imagekey = "greendot";
                    }
                    else
                    {
                        // AutoMapped is cleared only when the mapping-failed event is in the log.
                        // Without that event, a failed check leaves AutoMapped at its earlier
                        // value.
                        if (MappingFailedEventOccurred())
                        {
                            AutoMapped = false;
                        }


                        maptext = string.Format(Localizer.GetLocalizedUIString("diag_automapFail"), GARSAREX.Localizer.GetEventName(MappingFailedEvent));
                        imagekey = "stop";
                    }
                }
                catch (Exception ex)
                {
                    // The exception is rethrown only when an ArcLinkError reports an unknown
                    // attribute on a module that lacks MapMode. Every other failure is shown as
                    // simple mapping with a green dot.
                    if (ex is ArcLinkError error && error.error == ErrorCode.UnknownAttribute && !hasMapModeAttr)
                    {
                        throw ex;
                    }
                    else
                    {
                        maptext = Localizer.GetLocalizedUIString("diag_simpleMap");
                        imagekey = "greendot";
                    }
                }
            }
            else
            {
                maptext = Localizer.GetLocalizedUIString("diag_manualMap");
                imagekey = "yellowdot";
            }
        }

        public bool IsDipBankAutoMapEnabled()
        {
            // For example, dips 0x48 has bit 6 set, so 0x48 & 64 is 64 and auto-map counts as
            // disabled. Dips 0x08 gives 0, so auto-map counts as enabled.
            return (ReadModule.GetDipsBank1(MappedObjects[0]) & DipBankAutoMapDisableMask) == 0;
        }

        public bool MappingFailedEventOccurred()
        {
            foreach (EventLogEntry entry in ReadHelpers.GetEventLogEntryList(MappedObjects[0]))
            {
                if (entry.Code == MappingFailedEvent)
                    return true;
            }
            return false;
        }

        public const int MappingFailedEvent = 24;
        /// <summary>
        /// A module whose SNumber equals this value matches every pair entry in
        /// PairMaster.SetPairCandidates, whatever that entry's own SNumber is.
        /// </summary>
        public const string M4UsbSNumber = "S31189";

        public string GetNodeImageKey(ushort objClass)
        {
            switch (objClass)
            {
                case (ushort)ObjectClass.Feeder:
                case (ushort)ObjectClass.RobotFeeder:
                case (ushort)ObjectClass.OtherFeeder:
                    return "feeder_gears";
                case (ushort)ObjectClass.DualSensing:
                case (ushort)ObjectClass.PairPasser:
                case (ushort)ObjectClass.DualSchedule:
                    return "ui_fresh";
                case (ushort)ObjectClass.EtherNetIP:
                case (ushort)ObjectClass.PROFINet:
                case (ushort)ObjectClass.OtherAnyBus:
                    return "enet";
                case (ushort)ObjectClass.BoardSetup:
                    return "robot";

                default:
                    // Class ids not listed above count as power sources up to
                    // ObjectClass.LastPSNumber, and those above it get the stop image.
                    if (objClass <= (ushort)ObjectClass.LastPSNumber)
                        return "powersource";
                    else
                        return "stop";

            }
        }

        /// <summary>
        /// Rebuilds MappedComponents from MappedObjects. It reads AutoMapped, so CheckAutoMapping
        /// should run first; until then AutoMapped is false, and dip or seed text is added.
        /// </summary>
        public void CreateMappedObjectGroups()
        {

            MappedComponents = new List<List<ComponentDescriptor>>();
            for (int i = 0; i < MaxNumGroups; i++)
            {
                MappedComponents.Add(new List<ComponentDescriptor>());
            }

            foreach (int objNum in MappedObjects)
            {
                // Only top-level objects, whose embedded object number is 0, become tree nodes;
                // embedded objects are skipped.
                if (ReadGeneral.GetEmbeddedObjectNumber(objNum) == 0)
                {
                    ushort occ = ReadGeneral.GetClassId(objNum);
                    byte grouping = ReadGeneral.GetGroupAssignment(objNum);
                    // A module joins every group whose bit is set, with a separate descriptor in
                    // each group. For example, grouping 0x05 puts it in lists 0 and 2.
                    for (int i = 0; i < MaxNumGroups; i++)
                    {
                        if ((grouping & (1 << i)) != 0)
                        {
                            ComponentDescriptor cd = new ComponentDescriptor();
                            MappedComponents[i].Add(cd);
                            cd.ObjectNum = objNum;
                            cd.ImageKey = GetNodeImageKey(occ);
                            string txt = ReadGeneral.GetModuleModelName(objNum).Trim();
                            // If the serial or instance cannot be read, the node shows only the
                            // model name and a warning is logged.
                            try
                            {
                                txt += ", " + Localizer.GetLocalizedUIString("arclink_serialNo") + ": " + ReadModule.GetBoardSerialNumber(objNum) + ", Instance " + ReadGeneral.GetInstanceAssign(objNum);
                            }
                            catch (Exception exception)
                            {
                                logger.Warn(exception);
                            }
                            cd.NodeText = txt;                            
                            if (!AutoMapped)
                            {
                                // A failed dip or seed read logs an error and leaves the value at
                                // 0, which counts as no dip setting or no seed.
                                byte dips = 0;
                                try
                                {
                                    dips = ReadModule.GetDipsBank1(objNum);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex);
                                }

                                byte seed = 0;
                                try
                                {
                                    seed = ReadGeneral.GetGroupAssignSeed(objNum);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex);
                                }
                                string groupList = string.Empty;
                                // A dip setting takes precedence over the seed. Dip bits 2 and 3
                                // become groups 1 and 2, so dips 12 gives "1, 2". Seed bits 0 to 3
                                // become groups 1 to 4, so seed 5 gives "1, 3". With neither set,
                                // DipOrSeedGroupText stays unset.
                                if ((dips & DipBankGroupMapMask) != 0)
                                {
                                    for (int j = 2; j < MaxNumGroups; j++)
                                    {
                                        if ((dips & (1 << j)) != 0)
                                        {
                                            if (groupList != string.Empty)
                                            {
                                                groupList += ", ";
                                            }
                                            groupList += (j - 1).ToString();
                                        }
                                    }
                                    cd.DipOrSeedGroupText = string.Format(Localizer.GetLocalizedUIString("diag_groupSetDip"), groupList);
                                }
                                else if (seed != 0)
                                {
                                    for (int j = 0; j < MaxNumGroups; j++)
                                    {
                                        if ((seed & (1 << j)) != 0)
                                        {
                                            if (groupList != string.Empty)
                                            {
                                                groupList += ", ";
                                            }
                                            groupList += (j + 1).ToString();
                                        }
                                    }
                                    cd.DipOrSeedGroupText = string.Format(Localizer.GetLocalizedUIString("diag_groupSetSeed"), groupList);
                                }
                            }
                        } // in the group                       
                    } //end for
                } // end check embedded module
            }//end for each mapped object

        }

        /// <summary>
        /// Runs the reads on the thread pool. Each counter is read separately, so a missing
        /// attribute leaves only that field at its ComponentData default. An exception other than
        /// ArcLinkError faults the returned task.
        /// </summary>
        public Task<ComponentData> GetComponentDataAsync(int deviceObj)
        {
            return Task.Run(() =>
            {
                ComponentData data = new ComponentData();
                try
                {
                    data.CPULoad = ReadModule.GetCPULoad(deviceObj);
                }
                catch (ArcLinkError)
                {

                }

                try
                {
                    data.CANLost = ReadModule.GetCANMessagesLost(deviceObj);

                }
                catch (ArcLinkError)
                {

                }

                try
                {
                    data.PowerupCount = ReadModule.GetPowerupCount(deviceObj);

                }
                catch (ArcLinkError) // May not be attribute
                {

                }

                try
                {
                    data.ResetCount = ReadModule.GetResetCount(deviceObj);

                }
                catch (ArcLinkError) // may not be attribute
                {

                }

                try
                {
                    data.EventsLost = ReadModule.GetLostEvents(deviceObj);

                }
                catch (ArcLinkError)
                {

                }

                return data;
            });

        }
    }


}
