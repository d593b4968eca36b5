/*
 * Finds production monitoring modules and wire feeders by scanning the object indexes that
 * SearchObjects returns, then reads and writes their attributes one call at a time through the
 * static GARSAREXHelper.BLConnection. Initialize must run before LoadFlashBuffer, because it sets
 * NumberOfProfiles and creates WeldScoreSector, and both are read there. Profile limits and
 * WeldScore data are either written directly or collected in flashBuffer by LoadFlashBuffer.
 * WriteToFlashAsync then sends that buffer and returns false if LoadFlashBuffer never ran. The
 * instance keeps state between calls: the module list, SystemFeederCount, the wire drive support
 * flags and the flash buffer.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using static GARSAREX.GARSAREX_Connection;
using NLog;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Reads and writes production monitoring, wire drive and user interface attributes over the
    /// shared GARSAREXHelper.BLConnection, and buffers profile limit and WeldScore sectors for a later
    /// flash write.
    /// </summary>
    public class ProdMonConfig
    {
        /// <summary>
        /// Buffered training data for WeldScore, sized by NumberOfProfiles. It stays null until
        /// Initialize creates it, and LoadFlashBuffer reads it when a WeldScore write is needed.
        /// </summary>
        public WeldScoreTrainingSector WeldScoreSector { get; private set; }
        /// <summary>
        /// Profile count that Initialize sets. LoadFlashBuffer uses it as the loop bound for direct
        /// profile limit writes.
        /// </summary>
        public int NumberOfProfiles { get; set; }
        public bool HasWireDrives { get; set; }
        /// <summary>
        /// Gates every consumable weight write in the wire package writers. Initialize sets it to
        /// true, but callers may change it afterwards.
        /// </summary>
        public bool SupportsConsumableWeights { get; set; }
        /// <summary>
        /// Module list that GetProdMonModules fills and returns. It is created once in the
        /// constructor and never cleared, so the modules from every call build up in it.
        /// </summary>
        private List<PowerWaveManagerProdMonModule> pmModules;
        /// <summary>
        /// Set together with NumberOfSupportedWireDrives by SetWireDriveSupport. It is true only
        /// when the byte read there succeeded.
        /// </summary>
        public bool ProdMonMultipleWireDrivesSupported { get; private set; }
        public ushort NumberOfSupportedWireDrives { get; private set; }
        private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Counts every feeder that SearchAndAddWireDrives accepts. It only ever goes up, so
        /// repeated scans add to the earlier total.
        /// </summary>
        public int SystemFeederCount { get; private set; } = 0;
        /// <summary>
        /// Created fresh by each LoadFlashBuffer call and consumed by WriteToFlashAsync. While it
        /// is null, WriteToFlashAsync does nothing and returns false.
        /// </summary>
        private FlashFileSendBuffer flashBuffer = null;


        /// <summary>
        /// Maps a UI selection index to a LimitAction: 0 gives LogEvent, 1 gives FaultSystem and 2
        /// gives AlarmLatch. Any other index, such as -1 or 7, also falls back to LogEvent, so an
        /// out-of-range selection never throws.
        /// </summary>
        public static LimitAction ConvertSelectionToLimitAction(int selection)
        {
            switch (selection)
            {
                case 0:
                    return LimitAction.LogEvent;
                case 1:
                    return LimitAction.FaultSystem;
                case 2:
                    return LimitAction.AlarmLatch;
                default:
                    return LimitAction.LogEvent;
            }
        }

        /// <summary>
        /// Get selection from limit action attribute
        /// </summary>
        /// <param name="action">LimitAction storage value</param>
        /// <returns>actionSelection</returns>

        public static int ConvertLimitActionToSelection(LimitAction action)
        {
            // This is the reverse of ConvertSelectionToLimitAction. Any action other than
            // FaultSystem or AlarmLatch maps to selection 0, so LogEvent and any unlisted value
            // both end up on the first choice.
            switch (action)
            {
                case LimitAction.FaultSystem:
                    return 1;
                case LimitAction.AlarmLatch:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only the module list is created here. NumberOfProfiles stays 0 and WeldScoreSector stays
        /// null until Initialize is called.
        /// </summary>
        public ProdMonConfig()
        {
            pmModules = new List<PowerWaveManagerProdMonModule>();
        }

        public void Initialize(ProfileLimitsTab listprofileLimitSettings, int numberOfProfiles)
        {
            SupportsConsumableWeights = true;
            // A backup tab takes priority only when its ProfileLimits list exists and has at least
            // one entry. For example, a tab with 50 entries sets NumberOfProfiles to 50 whatever
            // numberOfProfiles holds, while a null or empty tab uses the parameter instead.
            if (listprofileLimitSettings != null && listprofileLimitSettings.ProfileLimits?.Count > 0)
            {
                NumberOfProfiles = listprofileLimitSettings.ProfileLimits.Count;
                System.Diagnostics.Trace.WriteLine("ProdMonConfigForm BACKUP FILE VIEWER - NumberOfProfiles: " + NumberOfProfiles);
            }
            else
            {
                NumberOfProfiles = numberOfProfiles;
                System.Diagnostics.Trace.WriteLine("ProdMonConfigForm - NumberOfProfiles: " + NumberOfProfiles);
            }

            // The sector is rebuilt on every Initialize, so any training data buffered earlier is
            // dropped and the new size follows the profile count just chosen.
            WeldScoreSector = new WeldScoreTrainingSector(NumberOfProfiles);
        }


        public List<PowerWaveManagerProdMonModule> GetProdMonModules()
        {
            // Each index i returned in this array's range is treated as an object number for
            // attribute reads. The outer and inner loops both address objects by that index.
            int[] pmObjectList = GARSAREXHelper.BLConnection.SearchObjects();

            for (int i = 0; i < pmObjectList.Length; i++)
            {
                // General attribute 4 is compared with ObjectClass values to classify each object.
                // Only ProdMon objects start a new module here.
                ushort objectClass = GARSAREXHelper.BLConnection.ReadShortAttribute(i, (GARSAREX.ArcLink.Attributes.General)4);
                // Production monitoring object
                if (objectClass == (ushort)ObjectClass.ProdMon)
                {
                    PowerWaveManagerProdMonModule pmModule = new
                        PowerWaveManagerProdMonModule();
                    // EnObj keeps the index of the ProdMon object itself. PmObj, set further down,
                    // points to the waveform object whose general attribute 16 equals the module's
                    // Ssn.
                    pmModule.EnObj = i;
                    try
                    {
                        // Read from machine for control board expansion module
                        pmModule.ReadFromMachine();

                        for (int j = 0; j < pmObjectList.Length; j++)
                        {
                            objectClass = GARSAREXHelper.BLConnection.ReadShortAttribute(j, (GARSAREX.ArcLink.Attributes.General)4);
                            // Both WaveForm and InternalWaveForm objects can be the production
                            // monitoring partner of a module.
                            if (objectClass == (ushort)ObjectClass.WaveForm || objectClass == (ushort)ObjectClass.InternalWaveForm)
                            {
                                // For each waveform object whose attribute 16 matches, PmObj is
                                // overwritten and the same module instance is added to the list
                                // again.
                                if (pmModule.Ssn == GARSAREXHelper.BLConnection.ReadShortAttribute(j, (GARSAREX.ArcLink.Attributes.General)16))
                                {
                                    pmModule.PmObj = j;
                                    pmModules.Add(pmModule);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading one module is logged and the scan goes on with
                        // the next object, so the returned list holds only the modules that read
                        // cleanly.
                        logger.Error(ex);
                    }
                }
            }

            return pmModules;
        }


        /// <summary>
        /// The pmModules parameter hides the field of the same name. The search matches on Ssn and
        /// returns the first match, or -1 when selectedModule is null or nothing matches.
        /// </summary>
        public int GetSelectedModuleIndex(List<PowerWaveManagerProdMonModule> pmModules,
            PowerWaveManagerProdMonModule selectedModule)
        {
            for (int i = 0; i < pmModules.Count; i++)
            {
                if (selectedModule != null && pmModules[i].Ssn == selectedModule.Ssn)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// This works the same way as GetSelectedModuleIndex: the first Ssn match wins, and a null
        /// masterModule or no match gives -1.
        /// </summary>
        public int GetMasterModuleIndex(List<PowerWaveManagerProdMonModule> pmModules,
            PowerWaveManagerProdMonModule masterModule)
        {
            for (int i = 0; i < pmModules.Count; i++)
            {
                if (masterModule != null && pmModules[i].Ssn == masterModule.Ssn)
                {
                    return i;
                }
            }

            return -1;
        }

        public void SetWireDriveSupport(int pmObj)
        {
            try
            {
                // A successful read sets the supported flag to true even when the byte read is 0.
                // Only an exception marks support as absent.
                NumberOfSupportedWireDrives = GARSAREXHelper.BLConnection.ReadByteAttribute(pmObj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1049);
                ProdMonMultipleWireDrivesSupported = true;
            }
            catch
            {
                NumberOfSupportedWireDrives = 0;
                ProdMonMultipleWireDrivesSupported = false;
            }
        }

        public void SearchAndAddWireDrives(List<IWireFeederModule> wireDrives)
        {
            int[] machineObjList = GARSAREXHelper.BLConnection.SearchObjects();
            for (int i = 0; i < machineObjList.Length; i++)
            {

                // The short attribute is cast straight to ObjectClass, so unknown class codes
                // reach the default branch and are skipped by continue.
                ObjectClass machineObjClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(i, (GARSAREX.ArcLink.Attributes.General)4);

                IWireFeederModule wireFeederModule;
                switch (machineObjClass)
                {
                    case ObjectClass.WireDrive:
                    case ObjectClass.WelderPacInterface:
                        wireFeederModule = new PowerWaveManagerFeederModule();
                        break;
                    case ObjectClass.DualFilamentWire:
                        wireFeederModule = new DualFeederModule();
                        break;
                    default:
                        continue;
                }

                // A feeder is kept and counted only when its ReadFromMachine returns true. Objects
                // that fail to read are dropped without an exception.
                if (wireFeederModule.ReadFromMachine(i))
                {
                    // This appends to the caller's list and does not clear it, so calling the
                    // method twice with the same list adds each feeder twice.
                    wireDrives.Add(wireFeederModule);
                    SystemFeederCount++;
                }
            }
        }

        public string GetWireDriveName(int wdObj)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(wdObj,
                (GARSAREX.ArcLink.Attributes.WireDrive)31031);
        }

        public string GetWireDriveName(int wdObj, int feedhead)
        {
            // Here feedhead 1 selects attribute 31031 and every other value selects 31039, whereas
            // the feedhead write and read methods treat 0 as the first head.
            if (feedhead == 1)
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(wdObj,
                (GARSAREX.ArcLink.Attributes.WireDrive)31031);
            }
            return GARSAREXHelper.BLConnection.ReadStringAttribute(wdObj,
                (GARSAREX.ArcLink.Attributes.WireDrive)31039);
        }

        public List<AttributeEnumeration> GetEnumValues(int pmObj)
        {
            // Returns the enumeration entries of production monitoring attribute 1056.
            // GetPMWirePackageSettings converts these same entries to strings for
            // MetalDensityOptions.
            return GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(pmObj, 1056);
        }

        public void StartBlinkingIndicator(int obj)
        {
            // Writing true to general attribute 25 starts the indicator, and StopBlinkingIndicator
            // writes false to the same attribute, so every start needs a matching stop call.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj,
                (GARSAREX.ArcLink.Attributes.General)25, true);
        }

        public void StopBlinkingIndicator(int obj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj,
                (GARSAREX.ArcLink.Attributes.General)25, false);
        }

        public bool IsCheckpointEnabled(int obj)
        {
            // Reads the same SaaS attribute 31088 that SetHouskeepingAttributes writes on each
            // module's EnObj.
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(obj,
                (GARSAREX.ArcLink.Attributes.SaaS)31088);
        }

        public void ApplyProfileSettings(PowerWaveManagerProdMonModule module, PowerWaveManagerProdMonModule selectedModule, PMProfileLimitSettings settings, bool wlpUpdated, ref bool restartRequired)
        {
            // PM Module
            int pmObj = module.PmObj;
            int enObj = module.EnObj;

            // Attribute 30788 is cleared on every wire drive object of the module before the
            // profile source is set. Each write is wrapped separately, so one failing drive does
            // not stop the rest.
            DisableWireDrivePMIO(module.WdObjs);

            // Enable profile source settings for master module
            if (settings.ProfileSource == ProfileSelectionSource.AnalogIO && selectedModule.AiObjs.Count > 0)
            {
                // The guard checks the analog objects of selectedModule, and those same objects
                // are enabled, but against the PM object of module.
                EnableAnalogIOPMProfiles(pmObj, selectedModule.AiObjs);
            }
            // Only one branch of this if/else runs. For the AnalogIO source the else branch also
            // runs and writes false to 1062 again, after EnableAnalogIOPMProfiles has already
            // cleared it.
            if (settings.ProfileSource == ProfileSelectionSource.UIMemory && module.UiObjs.Count > 0)
            {
                EnableUIMemoryProfiles(pmObj, module.UiObjs);
            }
            else // Workpoint
            {
                // For the Workpoint source this writes true. For any other source that is not
                // UIMemory with UI objects, it writes false.
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1062,
                    settings.ProfileSource == ProfileSelectionSource.Workpoint);
            }

            // Disable profile source settings for non-master modules
            if (selectedModule.UiObjs.Count > 0 && settings.ProfileSource != ProfileSelectionSource.UIMemory)
            {
                // The guard looks at selectedModule's UI object count, but the objects that get
                // disabled belong to module. This call and the one below only run when the chosen
                // source is some other source.
                DisableUIMemoryProfiles(module.UiObjs);
            }
            if (selectedModule.AiObjs.Count > 0 && settings.ProfileSource != ProfileSelectionSource.AnalogIO)
            {
                DisableAnalogIOPMProfiles(module.AiObjs);
            }

            // Enable required settings
            if (GARSAREXHelper.BLConnection.AttributeExists(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1126))
            {
                SetRequiredLimits(pmObj, settings);
            }

            // Out of Limits and Missing Reference actions
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1010, (ushort)settings.StatsTimeAction);
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1020, (ushort)settings.AmpLimitAction);
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1030, (ushort)settings.VoltLimitAction);
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1040, (ushort)settings.WfsLimitAction);
            // The WeldScore action and tolerance are written only when WeldScore is enabled.
            // Otherwise the device keeps whatever values it already holds.
            if (settings.WeldScoreEnabled)
            {
                GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1101, (ushort)settings.WeldScoreLimitAction);
            }

            // Limit Tolerances
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1021,
                (ushort)settings.AmpLimitTolerance);
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1031,
                (ushort)settings.VoltLimitTolerance);
            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1041,
                (ushort)settings.WFSLimitTolerance);
            if (settings.WeldScoreEnabled)
            {
                GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1102,
                    (ushort)settings.WeldScoreLimitTolerance);
            }

            // Weld Limit Values
            if (wlpUpdated && GARSAREXHelper.BLConnection.AttributeExists(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1122))
            {
                GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1122,
                    (byte)settings.AmpWarningLevelPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1121,
                    (byte)settings.DurationWarningLevelPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1123,
                    (byte)settings.VoltWarningLevelPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1125,
                    (byte)settings.WeldScoreWarningLevelPct);
                GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1124,
                    (byte)settings.WFSWarningLevelPct);
                // restartRequired is only ever set to true here and never reset to false, so the
                // caller's earlier value carries through when this block is skipped.
                restartRequired = true;
            }

            logger.Debug("Profile settings applied");
        }

        public void DisableWireDrivePMIO(List<int> wireDriveObjects)
        {
            foreach (int wdObj in wireDriveObjects)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(wdObj,
                        (GARSAREX.ArcLink.Attributes.WireDrive)30788, false);
                }
                catch { }
            }
        }

        /// <summary>
        /// Each analog I/O object is enabled in its own try block so that one failure does not
        /// block the others. The PM object's attribute 1062 is then cleared, switching off the
        /// Workpoint source that ApplyProfileSettings would otherwise set.
        /// </summary>
        public void EnableAnalogIOPMProfiles(int pmObj, List<int> aiObjs)
        {
            foreach (int obj in aiObjs)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj,
                        (GARSAREX.ArcLink.Attributes.DeviceNetInterface)516, true);
                }
                catch { }
            }

            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1062, false);
        }

        /// <summary>
        /// Only ArcLinkError is caught per object and logged. Any other exception ends the loop and
        /// skips the final write to 1062.
        /// </summary>
        public void EnableUIMemoryProfiles(int pmObj, List<int> uiObjs)
        {
            foreach (int obj in uiObjs)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj,
                        (GARSAREX.ArcLink.Attributes.UserInterface)30821, true);
                }
                catch (ArcLinkError alex)
                {
                    logger.Error(new ApplicationException(
                        "Could not set the attribute that enables or disables UI weld profile selection", alex));
                }
            }

            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1062, false);
        }

        /// <summary>
        /// This mirrors EnableUIMemoryProfiles by writing false, but it leaves the PM object's
        /// attribute 1062 alone.
        /// </summary>
        public void DisableUIMemoryProfiles(List<int> uiObjs)
        {
            foreach (int obj in uiObjs)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj,
                        (GARSAREX.ArcLink.Attributes.UserInterface)30821, false);
                }
                catch (ArcLinkError alex)
                {
                    logger.Error(new ApplicationException(
                        "Could not set the attribute that enables or disables UI weld profile selection", alex));
                }
            }
        }

        /// <summary>
        /// Failures on individual objects are swallowed, so the caller cannot tell which analog
        /// objects were actually disabled.
        /// </summary>
        public void DisableAnalogIOPMProfiles(List<int> aiObjs)
        {
            foreach (int obj in aiObjs)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj,
                        (GARSAREX.ArcLink.Attributes.DeviceNetInterface)516, false);
                }
                catch { }
            }
        }

        /// <summary>
        /// A null feeder throws ArgumentNullException. A feeder without consumable info returns
        /// with nothing written and consumWeightChanged left as it was.
        /// </summary>
        public void WriteWDWirePackageSettings(IWireFeederModule feeder, WirePackageSettings settings, ref bool consumWeightChanged)
        {
            if (feeder == null)
            {
                throw new ArgumentNullException(nameof(feeder));
            }

            int wdObj = feeder.WireDriveObject;
            if (feeder.HasConsumableInfo)
            {
                double userDefinedMetalDensity = settings.MetalDensityUserDefined;
                // The user-defined density goes through MakeSureWithin with bounds 0.0 and 20.0
                // before it is written.
                Functions.MakeSureWithin(ref userDefinedMetalDensity, 0.0, 20.0);
                GARSAREXHelper.BLConnection.WriteFloatAttribute(wdObj,
                    (GARSAREX.ArcLink.Attributes.WireDrive)31028,
                    (float)userDefinedMetalDensity);

                // Some machines are restricted by a baud rate to just 9,600, not allowing WD attribute notifications to get through at an acceptable rate
                // This is the only notification we have seen that needs a pause between attributes
                System.Threading.Thread.Sleep(100);
                GARSAREXHelper.BLConnection.WriteShortAttribute(wdObj, (GARSAREX.ArcLink.Attributes.WireDrive)31029, (ushort)settings.MetalDensitySelection);

                // The initial, current and warning weights are written only when consumable
                // weights are supported. The density, diameter, serial number and name are written
                // in either case.
                if (SupportsConsumableWeights)
                {
                    double initialWeight = settings.InitialWeight;
                    Functions.MakeSureWithin(ref initialWeight, 1.0, 4400.0);
                    // This pause separates the density selection write from the initial weight
                    // write. The current and warning weight writes that follow have no pause
                    // between them.
                    System.Threading.Thread.Sleep(100);
                    GARSAREXHelper.BLConnection.WriteFloatAttribute(wdObj, (GARSAREX.ArcLink.Attributes.WireDrive)31025, (float)initialWeight);

                    if (consumWeightChanged)
                    {
                        double currentWeight = settings.CurrentWeight;
                        // A positive low limit on the device raises the lower bound from 0.0 to
                        // 1.0. The current weight can therefore be written as zero only when the
                        // device's minimum is not above zero.
                        if (settings.CurrentConsumableLowLimit > 0)
                        {
                            Functions.MakeSureWithin(ref currentWeight, 1.0, 4400.0);
                        }
                        else
                        {
                            Functions.MakeSureWithin(ref currentWeight, 0.0, 4400.0);
                        }
                        GARSAREXHelper.BLConnection.WriteFloatAttribute(wdObj, (GARSAREX.ArcLink.Attributes.WireDrive)31024, (float)currentWeight);
                        // The caller's flag is cleared through the ref parameter once the current
                        // weight is sent, so the next call does not overwrite the device's running
                        // weight.
                        consumWeightChanged = false;
                    }

                    double warningWeight = settings.WarningWeight;
                    Functions.MakeSureWithin(ref warningWeight, 1.0, 4400.0);
                    GARSAREXHelper.BLConnection.WriteFloatAttribute(wdObj, (GARSAREX.ArcLink.Attributes.WireDrive)31026, (float)warningWeight);
                }
                // The diameter is written through the generic WriteAttribute using the
                // WirePackageSettings value as it is. Unlike the other values, it is not checked
                // against bounds here.
                GARSAREXHelper.BLConnection.WriteAttribute(wdObj, (GARSAREX.ArcLink.Attributes.WireDrive)31027, settings.WireDiameter);

                CommonHelpers.WriteConsSerialNumber(wdObj, settings.ConsumableSerialNumber);

                CommonHelpers.WriteWireDriveName(wdObj, settings.WireDriveName);
            }
        }

        /// <summary>
        /// This is the dual feed head version. All bounds are applied up front, then feedhead 0
        /// uses the Feedhead1 setters and feedhead 1 uses the Feedhead2 setters. Any other feedhead
        /// value writes nothing.
        /// </summary>
        public void WriteWDWirePackageSettings(IWireFeederModule feeder, int feedhead, WirePackageSettings settings, ref bool consumWeightChanged)
        {
            int wdObj = feeder.WireDriveObject;
            // uiObj is read from the feeder but is not used by the writes below, which all go to
            // the wire drive object.
            int uiObj = feeder.UserInterfaceObject;
            if (feeder.HasConsumableInfo)
            {
                double userDefinedMetalDensity = settings.MetalDensityUserDefined;
                Functions.MakeSureWithin(ref userDefinedMetalDensity, 0.0, 20.0);
                double initialWeight = settings.InitialWeight;
                Functions.MakeSureWithin(ref initialWeight, 1.0, 4400.0);
                double currentWeight = settings.CurrentWeight;
                double warningWeight = settings.WarningWeight;
                Functions.MakeSureWithin(ref warningWeight, 1.0, 4400.0);
                if (settings.CurrentConsumableLowLimit > 0)
                {
                    Functions.MakeSureWithin(ref currentWeight, 1.0, 4400.0);
                }
                else
                {
                    Functions.MakeSureWithin(ref currentWeight, 0.0, 4400.0);
                }

                if (feedhead == 0)
                {
                    WriteWireDrive.SetConsumDensSelFeedhead1(wdObj, (ushort)settings.MetalDensitySelection);
                    WriteWireDrive.SetUserDefConsDensFeedhead1(wdObj, (float)userDefinedMetalDensity);
                    if (SupportsConsumableWeights)
                    {
                        WriteWireDrive.SetInitConsumWeightFeedhead1(wdObj, (float)initialWeight);
                        if (consumWeightChanged)
                        {
                            WriteWireDrive.SetCurConsumWeightFeedhead1(wdObj, (float)currentWeight);
                            // As in the single head overload, the caller's flag is cleared only
                            // after the current weight is actually written.
                            consumWeightChanged = false;
                        }
                        WriteWireDrive.SetWarnConsumWeightFeedhead1(wdObj, (float)warningWeight);
                    }
                    WriteWireDrive.SetCurWireDiamFeedhead1(wdObj, settings.WireDiameter);
                    WriteWireDrive.SetConsumSerialNumber1(wdObj, settings.ConsumableSerialNumber);
                    WriteWireDrive.SetFeederName1(wdObj, settings.WireDriveName);
                }
                else if (feedhead == 1)
                {
                    WriteWireDrive.SetConsumDensSelFeedhead2(wdObj, (ushort)settings.MetalDensitySelection);
                    WriteWireDrive.SetUserDefConsDensFeedhead2(wdObj, (float)userDefinedMetalDensity);
                    if (SupportsConsumableWeights)
                    {
                        WriteWireDrive.SetInitConsumWeightFeedhead2(wdObj, (float)initialWeight);
                        if (consumWeightChanged)
                        {
                            WriteWireDrive.SetCurConsumWeightFeedhead2(wdObj, (float)currentWeight);
                            consumWeightChanged = false;
                        }
                        WriteWireDrive.SetWarnConsumWeightFeedhead2(wdObj, (float)warningWeight);
                    }
                    WriteWireDrive.SetCurWireDiamFeedhead2(wdObj, settings.WireDiameter);
                    WriteWireDrive.SetConsumSerialNumber2(wdObj, settings.ConsumableSerialNumber);
                    WriteWireDrive.SetFeederName2(wdObj, settings.WireDriveName);
                }
            }
        }

        /// <summary>
        /// consumWeightChanged is passed by value here, so unlike the wire drive writers the
        /// caller's flag is not cleared.
        /// </summary>
        public void WritePMWirePackageSettings(int pmObj, WirePackageSettings settings, int wireDriveCount, bool consumWeightChanged)
        {
            double userDefinedMetalDensity = settings.MetalDensityUserDefined;
            Functions.MakeSureWithin(ref userDefinedMetalDensity, 0.0, 20.0);
            GARSAREXHelper.BLConnection.WriteFloatAttribute(pmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1055,
                (float)userDefinedMetalDensity);

            GARSAREXHelper.BLConnection.WriteShortAttribute(pmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1056,
                    (ushort)settings.MetalDensitySelection);

            // Consumable weight changes only supported in sync environment with only 1 nozzle message WD
            if ((SupportsConsumableWeights || wireDriveCount == 1))
            {
                double initialWeight = settings.InitialWeight;
                Functions.MakeSureWithin(ref initialWeight, 1.0, 4400.0);
                GARSAREXHelper.BLConnection.WriteFloatAttribute(pmObj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1051,
                    (float)initialWeight);
                if (consumWeightChanged)
                {
                    double currentWeight = settings.CurrentWeight;
                    // The same low limit rule as the wire drive writer applies: a positive device
                    // minimum forces the lower bound to 1.0, otherwise 0.0 is allowed.
                    if (settings.CurrentConsumableLowLimit > 0)
                    {
                        Functions.MakeSureWithin(ref currentWeight, 1.0, 4400.0);
                    }
                    else
                    {
                        Functions.MakeSureWithin(ref currentWeight, 0.0, 4400.0);
                    }
                    GARSAREXHelper.BLConnection.WriteFloatAttribute(pmObj,
                        (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1050,
                        (float)currentWeight);
                }

                double warningWeight = settings.WarningWeight;
                Functions.MakeSureWithin(ref warningWeight, 1.0, 4400.0);
                GARSAREXHelper.BLConnection.WriteFloatAttribute(pmObj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1052,
                    (float)warningWeight);
            }

            // The diameter is written to attribute 1054 outside the weight block, so it is sent
            // even when weights are skipped.
            GARSAREXHelper.BLConnection.WriteAttribute(pmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1054,
                settings.WireDiameter);
        }

        public WirePackageSettings GetWDWirePackageSettings(int obj)
        {
            // The object initializer reads each attribute in turn over BLConnection. If any read
            // throws, no settings object is returned.
            return new WirePackageSettings()
            {
                MetalDensityOptions = Array.ConvertAll(GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(obj,
                    31029).ToArray(), x => x.ToString()),
                MetalDensitySelection =
                    GARSAREXHelper.BLConnection.ReadShortAttribute(obj, (GARSAREX.ArcLink.Attributes.WireDrive)31029),
                MetalDensityUserDefined =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, (GARSAREX.ArcLink.Attributes.WireDrive)31028),
                InitialWeight =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, (GARSAREX.ArcLink.Attributes.WireDrive)31025),
                CurrentWeight =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, (GARSAREX.ArcLink.Attributes.WireDrive)31024),
                WarningWeight =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj, (GARSAREX.ArcLink.Attributes.WireDrive)31026),
                WireDiameter = GARSAREXHelper.BLConnection.ReadAttribute(obj, (GARSAREX.ArcLink.Attributes.WireDrive)31027),
                CurrentConsumableLowLimit = GARSAREXHelper.BLConnection.ReadFloatAttribute(
                    obj, (int)GARSAREX.ArcLink.Attributes.WireDrive.CurConsumWeight, WeldSeqState.Any,
                    Property.Minimum, false),
                ConsumableSerialNumber =
                    GARSAREXHelper.BLConnection.ReadStringAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.WireDrive)31030),
                WireDriveName = GARSAREXHelper.BLConnection.ReadStringAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.WireDrive)31031)
            };
        }

        public WirePackageSettings GetWDWirePackageSettings(int obj, int feedhead)
        {
            WirePackageSettings settings = new WirePackageSettings();
            // The density options are read once from the shared ConsumDensSel attribute, whichever
            // feed head is asked for.
            settings.MetalDensityOptions = Array.ConvertAll(ReadHelpers.GetAttributeEnumerationValues(obj, (int)GARSAREX.ArcLink.Attributes.WireDrive.ConsumDensSel).ToArray(), x => x.ToString());

            if (feedhead == 0)
            {
                settings.MetalDensitySelection = ReadWireDrive.GetConsumDensSelFeedhead1(obj);
                settings.MetalDensityUserDefined = ReadWireDrive.GetUserDefConsDensFeedhead1(obj);
                settings.InitialWeight = ReadWireDrive.GetInitConsumWeightFeedhead1(obj);
                settings.CurrentWeight = ReadWireDrive.GetCurConsumWeightFeedhead1(obj);
                settings.WarningWeight = ReadWireDrive.GetWarnConsumWeightFeedhead1(obj);
                string diameter = ReadWireDrive.GetCurWireDiamFeedhead1(obj);
                // Null or empty strings from the feed head readers are stored as string.Empty, so
                // callers never get null for the diameter, serial number or name.
                settings.WireDiameter = string.IsNullOrEmpty(diameter) ? string.Empty : diameter;
                // Both feed heads take their low limit from the same CurConsumWeight attribute's
                // Minimum property, not from a per-head attribute.
                settings.CurrentConsumableLowLimit = GARSAREXHelper.BLConnection.ReadFloatAttribute(
                        obj, (int)GARSAREX.ArcLink.Attributes.WireDrive.CurConsumWeight, WeldSeqState.Any,
                        Property.Minimum, false);
                string cSN = ReadWireDrive.GetConsumSerialNumberFeedhead1(obj);
                settings.ConsumableSerialNumber = string.IsNullOrEmpty(cSN) ? string.Empty : cSN;
                string wireDriveName = ReadWireDrive.GetFeederNameFeedhead1(obj);
                settings.WireDriveName = string.IsNullOrEmpty(wireDriveName) ? string.Empty : wireDriveName;
            }
            else if (feedhead == 1)
            {
                settings.MetalDensitySelection = ReadWireDrive.GetConsumDensSelFeedhead2(obj);
                settings.MetalDensityUserDefined = ReadWireDrive.GetUserDefConsDensFeedhead2(obj);
                settings.InitialWeight = ReadWireDrive.GetInitConsumWeightFeedhead2(obj);
                settings.CurrentWeight = ReadWireDrive.GetCurConsumWeightFeedhead2(obj);
                settings.WarningWeight = ReadWireDrive.GetWarnConsumWeightFeedhead2(obj);
                string diameter = ReadWireDrive.GetCurWireDiamFeedhead2(obj);
                settings.WireDiameter = string.IsNullOrEmpty(diameter) ? string.Empty : diameter;
                settings.CurrentConsumableLowLimit = GARSAREXHelper.BLConnection.ReadFloatAttribute(
                        obj, (int)GARSAREX.ArcLink.Attributes.WireDrive.CurConsumWeight, WeldSeqState.Any,
                        Property.Minimum, false);
                string cSN = ReadWireDrive.GetConsumSerialNumberFeedhead2(obj);
                settings.ConsumableSerialNumber = string.IsNullOrEmpty(cSN) ? string.Empty : cSN;
                string wireDriveName = ReadWireDrive.GetFeederNameFeedhead2(obj);
                settings.WireDriveName = string.IsNullOrEmpty(wireDriveName) ? string.Empty : wireDriveName;
            }

            // For a feedhead value other than 0 or 1, the result has only MetalDensityOptions
            // filled and every other field left at its default.
            return settings;
        }

        public WirePackageSettings GetPMWirePackageSettings(int obj)
        {
            // This reads the same fields from the PM object's attributes. The serial number and
            // wire drive name are left unset because the PM object has no matching reads here.
            return new WirePackageSettings()
            {
                MetalDensityOptions = Array.ConvertAll(GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(obj,
                    1056).ToArray(), x => x.ToString()),
                MetalDensitySelection =
                    GARSAREXHelper.BLConnection.ReadShortAttribute(obj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1056),
                MetalDensityUserDefined =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1055),
                InitialWeight =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1051),
                CurrentWeight =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1050),
                WarningWeight =
                    GARSAREXHelper.BLConnection.ReadFloatAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1052),
                WireDiameter = GARSAREXHelper.BLConnection.ReadAttribute(obj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1054),
                CurrentConsumableLowLimit = GARSAREXHelper.BLConnection.ReadFloatAttribute(
                    obj, (int)GARSAREX.ArcLink.Attributes.ProductionMonitoring.CurConsumWeight,
                    WeldSeqState.Any, Property.Minimum, false)
            };
        }

        public void SetHouskeepingAttributes(bool selectedSaaSEnabled, int pmObj,
            List<PowerWaveManagerProdMonModule> pmModules,
            PowerWaveManagerProdMonModule selectedMod, int pmRev)
        {
            // Production monitoring, attribute 998 and the SaaS flag are first switched off on
            // every module, so that only the selected module ends up enabled after the writes
            // below.
            foreach (PowerWaveManagerProdMonModule pmModule in pmModules)
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmModule.PmObj,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)999, false);
                try
                {
                    // The write to 998 is wrapped because some PM objects may reject it. A failure
                    // here is ignored so the loop still reaches the SaaS flag.
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmModule.PmObj,
                        (GARSAREX.ArcLink.Attributes.ProductionMonitoring)998, false);
                }
                catch { }

                GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmModule.EnObj,
                    (GARSAREX.ArcLink.Attributes.SaaS)31088, false);
            }

            // enable production monitoring for master
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(selectedMod.PmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)999, true);

            // enable wpc generation for master on new hardware - safely ignore for legacy hardware...
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(selectedMod.PmObj, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)998, true);
            }
            catch
            {
                // ignore
            }

            // Only the selected module's SaaS flag follows the caller's choice. Every other module
            // keeps the false written in the loop.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(selectedMod.EnObj,
                (GARSAREX.ArcLink.Attributes.SaaS)31088, selectedSaaSEnabled);

            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1063, true);

            // The byte is chosen from the revision: for example, pmRev 5 writes 2 and pmRev 4
            // writes 1.
            GARSAREXHelper.BLConnection.WriteByteAttribute(pmObj,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1069,
                (byte)(pmRev > 4 ? 2 : 1));
        }

        public bool LoadFlashBuffer(int pmObj, int pmCB, int pmRev, int pmObjSelected,
            List<ProductionMonitoringProfileLimits> profileLimits,
            ref bool limitsModified, out string errMessage)
        {
            // errMessage starts out null and is set only when an ArcLinkError is caught, so a
            // false return with a null message means nothing needed writing.
            errMessage = null;
            // A new buffer is created on every call and replaces any earlier one, even when the
            // method then returns false.
            flashBuffer = new FlashFileSendBuffer(PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection, pmObj);

            if (limitsModified)
            {
                // With the weld profile extension, the limits are collected as a sector in the
                // buffer. Without it, the limits are written straight to the device in the else
                // branch.
                if (CommonHelpers.MachineHasWeldProfileExtension(pmObjSelected))
                {
                    ProfileLimitsSector sector = new ProfileLimitsSector(profileLimits, pmRev);

                    try
                    {
                        sector.BufferWrites(flashBuffer);
                    }
                    catch (GARSAREX.ArcLinkError alex)
                    {
                        // On an ArcLinkError, limitsModified is cleared through the ref parameter
                        // and a localized message is returned. The method then returns false
                        // before any WeldScore data is added.
                        logger.Debug("ArclinkError adding file to flash buffer " + alex.Message);
                        limitsModified = false;
                        errMessage = Localizer.GetLocalizedUIString("msg_200ProfilesAddressNotFound");
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is only logged. limitsModified stays true, so the
                        // WeldScore step and the count check still run.
                        logger.Error(ex.Message);
                    }
                }
                else
                {
                    // Direct writes cover at most the first 32 profiles: with NumberOfProfiles 50,
                    // profiles 0 to 31 are written and the rest are skipped. profileLimits needs
                    // at least min(NumberOfProfiles, 32) entries.
                    for (var i = 0; i < NumberOfProfiles; i++)
                    {
                        if (i < 32)
                        {
                            profileLimits[i].Write(pmObjSelected, pmRev);
                        }
                    }
                }
            }

            if (!limitsModified)
            {
                return false;
            }

            bool hasWeldScore = false;
            bool needsToExtendProfiles = false;
            // A pmCB of -1 or less skips both checks, so no WeldScore data is buffered.
            if (pmCB > -1)
            {
                hasWeldScore = GARSAREXHelper.MachineHasWeldScore();
                needsToExtendProfiles = CommonHelpers.MachineNeedsToExtendProfiles(pmCB);
            }
            // The WeldScore sector is buffered only for the control board's own PM object, and
            // only when the machine has WeldScore and needs extended profiles.
            if (hasWeldScore && needsToExtendProfiles && pmObj == pmCB)
            {
                WeldScoreSector.BufferWrites(flashBuffer);
            }

            logger.Debug($"Flash file count = {flashBuffer.Count}");
            // After direct writes the buffer may be empty, and then this returns false even though
            // limits were written.
            return flashBuffer.Count > 0;
        }

        public async Task<bool> WriteToFlashAsync(int pmObj)
        {
            if (flashBuffer == null)
            {
                return false;
            }

            // The buffer filled by the latest LoadFlashBuffer is sent to pmObj. It is not cleared
            // here, so a second call sends the same contents again.
            return await FlashFileWriter.FlashWriteWithTimeoutAsync(pmObj, flashBuffer);
        }

        /// <summary>
        /// Initializes the PM Accessible Comm Module PM object to the one of PM Control Board so the user is able to see the
        /// PM Settings First Time. Or once they press on the Write All button then the PM Comm Board and PM Control Baord will
        /// be written with the same values.
        /// </summary>
        public void InitCommPMWithMasterPMAttributes(int controlBoardPMObject, int commModulePMObject,
            bool hasWeldScore)
        {
            // The values copied below are all read from the control board object and written to
            // the comm module object, one attribute at a time. A read or write failure stops the
            // copy partway, leaving the attributes before it already copied.
            bool weldProfileSourceUIMemory = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1062);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                commModulePMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1062, weldProfileSourceUIMemory);

            ushort measuredStatsOutOfTimeAction = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1010);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1010, measuredStatsOutOfTimeAction);

            ushort trendAmpAlarmLimitAction = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1020);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1020, trendAmpAlarmLimitAction);

            ushort trendAmpLimitTolerance = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1021);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1021, trendAmpLimitTolerance);

            ushort trendVoltAlarmLimitAction = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1030);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1030, trendVoltAlarmLimitAction);

            ushort trendVoltLimitTolerance = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1031);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1031, trendVoltLimitTolerance);

            ushort trendWFSAlarmLimitAction = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1040);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1040, trendWFSAlarmLimitAction);

            ushort trendWFSLimitTolerance = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1041);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1041, trendWFSLimitTolerance);

            // The WeldScore action and tolerance are copied only when the caller reports
            // WeldScore, which matches the gate ApplyProfileSettings uses when writing them.
            if (hasWeldScore)
            {
                ushort weldScoreAlarmLimitAction = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1101);
                PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1101, weldScoreAlarmLimitAction);

                ushort weldScoreLimitTolerance = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1102);
                PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                    (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1102, weldScoreLimitTolerance);
            }

            // Float attributes are read as double and narrowed back to float for the write.
            double userDefMetalDensity = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadFloatAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1051);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1051, (float)userDefMetalDensity);

            double cWeight = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadFloatAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1052);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1052, (float)cWeight);

            ushort measuredWireDiam = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1054);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1054, measuredWireDiam);

            double userDefConsumMetalDens = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadFloatAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1055);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1055, (float)userDefConsumMetalDens);

            ushort consumDensSelected = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1056);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1056, consumDensSelected);

            // Attributes 1072 and 1073 are copied as unsigned 32-bit values.
            uint userFlagReferenceIntrlvTime =
                PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadLongAttribute(
                    controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1072);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteLongAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1072,
                System.Convert.ToUInt32(userFlagReferenceIntrlvTime));

            uint userFlagTripIntrlvTime =
                PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadLongAttribute(
                    controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1073);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteLongAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1073,
                System.Convert.ToUInt32(userFlagTripIntrlvTime));

            double wireConsumWeight = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadFloatAttribute(
                controlBoardPMObject, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1050);
            PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteFloatAttribute(commModulePMObject,
                (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1050, (float)wireConsumWeight);
        }

        private void SetRequiredLimits(int pmObj, PMProfileLimitSettings settings)
        {
            RequiredLimits requiredLimits = RequiredLimits.None;

            // A required WeldScore limit takes the place of the current and voltage bits. Those
            // two settings are ignored while it is set, but duration and WFS are still added.
            if (settings.WeldScoreLimitRequired)
            {
                requiredLimits |= RequiredLimits.WeldScoreLow;
            }
            else
            {
                if (settings.CurrentLimitRequired)
                {
                    requiredLimits |= RequiredLimits.CurrentLow;
                    requiredLimits |= RequiredLimits.CurrentHigh;
                }
                if (settings.VoltageLimitRequired)
                {
                    requiredLimits |= RequiredLimits.VoltageLow;
                    requiredLimits |= RequiredLimits.VoltageHigh;
                }
            }
            if (settings.DurationLimitRequired)
            {
                requiredLimits |= RequiredLimits.DurationLow;
                requiredLimits |= RequiredLimits.DurationHigh;
            }
            if (settings.WFSLimitRequired)
            {
                requiredLimits |= RequiredLimits.WFSLow;
                requiredLimits |= RequiredLimits.WFSHigh;
            }

            // RequiredEnabled is added only when at least one limit bit is set. For example,
            // WeldScore plus duration gives WeldScoreLow, DurationLow, DurationHigh and
            // RequiredEnabled, while no required limits writes None.
            if (requiredLimits > 0)
            {
                requiredLimits |= RequiredLimits.RequiredEnabled;
            }

            // The flag set is sent as a 16-bit value, so every RequiredLimits flag used here must
            // fit within a ushort.
            WriteProdMon.SetRequiredLimitsConfig(pmObj, (ushort)requiredLimits);
        }
    }
}
