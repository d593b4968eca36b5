/*
 * Restores a welding machine's settings from a backup file and writes new backup files, using the
 * machine connection and helper classes. ImportBackupData must run first: it parses the file's
 * segments into the per-category lists held on this instance and returns RestoreOptions flags for
 * the segments it found. RestoreSelectedSettingsAsync then walks the machine's object list and
 * branches on each object's class id. For each object it pairs the object with a backed-up entry
 * through FindMatchingModule and writes that entry, while ProdMon and profile-conversion data are
 * gathered into FlashFileSendBuffer instances that are flashed after the loop. WDRestoreMap,
 * filled by GetListOfWireDriveModulesNotInBackup or AddWDToRestoreMap, links wire-drive objects to
 * imported wire packages. Progress goes out through the RestoreProgressChanged and
 * BackupProgressChanged events.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.FileOps;
using static GARSAREX.GARSAREX_Connection;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.Anybus;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.USBClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static GARSAREX.Functions;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    /// <summary>
    /// An instance keeps imported backup data between ImportBackupData and
    /// RestoreSelectedSettingsAsync. Every import clears all lists first, so one instance can be
    /// reused for several files, but only the most recent import is restored.
    /// </summary>
    public class BackupRestoreClass
    {
        /// <summary>
        /// Compared with the raw ClassID attribute read from each object in GetDeviceNetObject. The
        /// restore loop itself branches on ObjectClass values instead.
        /// </summary>
        private const int DeviceNetInterfaceClassId = 27;

        /// <summary>
        /// Filled from SaaS segments during import. It is only imported when a master Ethernet
        /// object is found. RestoreSaaS matches entries by their moduleInfo field.
        /// </summary>
        List<SaaS> listSaaS = new List<SaaS>();
        /// <summary>
        /// Stays null until a WeldScoreSector segment is imported. Null means the file had no
        /// WeldScore data, and several restore branches check for it before copying profiles.
        /// </summary>
        private WeldScoreTrainingSector weldScoreSector = null;
        /// <summary>
        /// When an entry exists, the ProdMonVersion of the first entry replaces the version read
        /// from the machine when profile limits are written, both in RestoreProdMon and in the
        /// deferred 200-to-32 path.
        /// </summary>
        private List<ProdMonRev> listProdMonRev = new List<ProdMonRev>();
        private List<WiFi> listWifiSettings = new List<WiFi>();
        private List<CoolArc> listCoolArcSettings = new List<CoolArc>();
        private List<SleepHibernate> listSleepHibernateSettings = new List<SleepHibernate>();
        private List<SupervisoryOutputTimers> listSupervisoryOutputTimers = new List<SupervisoryOutputTimers>();
        private List<WeldModeFavorites> listWeldModeFavoritesSettings = new List<WeldModeFavorites>();
        private List<MQTTBackupSettings> listMQTTSettings = new List<MQTTBackupSettings>();
        private NLog.Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Each flash-buffer write counts as this many objects in the progress budget. For example,
        /// with 20 objects and 2 profile-limit modules the per-object step is 100 / (20 + 2*5) = 3,
        /// and each flash write then adds 3*5 = 15.
        /// </summary>
        private int flashProgressScaleFactor = 5;
        /// <summary>
        /// Wire-package segments that came from wire-drive objects. They are addressed only through
        /// the indexes stored as values in WDRestoreMap.
        /// </summary>
        public List<WirePackageTab> ListWDWirePackage { get; private set; } = new List<WirePackageTab>();
        /// <summary>
        /// Maps a machine wire-drive object id to an index in ListWDWirePackage. It is rebuilt by
        /// GetListOfWireDriveModulesNotInBackup, can be extended by AddWDToRestoreMap, and is read
        /// by RestoreWireDrive. An object id that has no key is skipped during restore.
        /// </summary>
        public Dictionary<int, int> WDRestoreMap { get; set; } = new Dictionary<int, int>();
        public List<EthernetSettings> ListEthernetSettings { get; private set; } = new List<EthernetSettings>();
        /// <summary>
        /// Holds entries from both UIMemory segments and SetupSettings segments. Both
        /// RestoreUserInterface and the setup part of RestoreWireDrive search this same list.
        /// </summary>
        public List<IUserInterface> ListUISettings { get; private set; } = new List<IUserInterface>();
        public List<IJobMemoryManager> ListJobModeControllers { get; private set; } = new List<IJobMemoryManager>();
        public List<DeviceNet> ListDeviceNetSettings { get; private set; } = new List<DeviceNet>();
        public List<Miscellaneous> ListMiscSettings { get; private set; } = new List<Miscellaneous>();
        public List<CableSettings> ListCableSettings { get; private set; } = new List<CableSettings>();
        public List<WireFeeder> ListWireFeederSettings { get; private set; } = new List<WireFeeder>();
        public List<WirePackageTab> ListWirePackageSettings { get; private set; } = new List<WirePackageTab>();
        public List<WeldProfileSelection> ListWeldProfileSelectionSettings { get; private set; } = new List<WeldProfileSelection>();
        public List<OutOfLimitActions> ListOutOfLimitActions { get; private set; } = new List<OutOfLimitActions>();
        public List<ProfileLimitsTab> ListProfileLimits { get; private set; } = new List<ProfileLimitsTab>();
        public List<SystemInfo> ListSysInfo { get; private set; } = new List<SystemInfo>();
        public List<AdvancedWeldController> ListAdvancedWeldControllerSettings { get; private set; } = new List<AdvancedWeldController>();
        /// <summary>
        /// Used to restore the options to the machine. 
        /// </summary>
        public List<Anybus> ListAnybusSettings { get; private set; } = new List<Anybus>();

        /// <summary>
        /// Locates a module which (if possible) has the same serial number and silisconid as the module being examined.
        /// If that can't be found, it first tries for a matching serial number regardless of siliconid. If that fails, we
        /// use any module with a serial number that begins with the same letter.
        /// <param name="moduleInfo"></param>
        /// <param name="backupModules"></param>
        /// <returns></returns>
        public ModuleInfo FindMatchingModule(ModuleInfo moduleInfo, List<ModuleInfo> backupModules)
        {
            // First pass: both sNumber and ssn must be equal. The first such entry in list order
            // wins.
            foreach (ModuleInfo module in backupModules)
            {
                if (moduleInfo.sNumber == module.sNumber && moduleInfo.ssn == module.ssn)
                {
                    return module;
                }
            }
            // Second pass, used only when no exact pair exists: any entry whose sNumber is equal,
            // whatever its ssn.
            foreach (ModuleInfo module in backupModules)
            {
                if (moduleInfo.sNumber == module.sNumber)
                {
                    return module;
                }
            }

            // Third pass: compares only the text before the first '-' of each sNumber. "ABC-12"
            // and "ABC-99" match, but "ABC-12" and "ABD-12" don't. A serial with no '-' is
            // compared as a whole.
            foreach (ModuleInfo module in backupModules)
            {
                string[] machineModuleSernoParts = moduleInfo.sNumber.Split(new[] { '-' });
                string[] backupModuleSernoParts = module.sNumber.Split(new[] { '-' });

                if (machineModuleSernoParts[0] == backupModuleSernoParts[0])
                {
                    return module;
                }
            }

            // Last resort: any non-empty list yields its first entry, so null comes back only for
            // an empty list. Callers get the position back with IndexOf on the same list they
            // passed in.
            if (backupModules.Count > 0)
            {
                return backupModules[0];
            }
                
            // Return null by default
            return null;
        }


        /// <summary>
        /// Used by feeder restore code.  When older feeder backup files are restored, we shouldn't try to extend.
        /// </summary>
        /// <param name="moduleInfo"></param>
        /// <param name="matchList"></param>
        /// <returns></returns>
        private ModuleInfo FindExactMatchingModule(ModuleInfo moduleInfo, List<ModuleInfo> matchList)
        {
            // Same test as the first pass of FindMatchingModule, with no looser fallbacks.
            // GetListOfWireDriveModulesNotInBackup uses it when several wire packages were
            // imported, so each wire drive pairs only with its own package.
            foreach (ModuleInfo module in matchList)
            {
                if (moduleInfo.sNumber == module.sNumber && moduleInfo.ssn == module.ssn)
                {
                    return module;
                }
            }

            return null;
        }

        /// <summary>
        /// Calculates the amount by which to increment the progress bar each time a machine object has been restored.
        /// </summary>
        /// <param name="numObjects"></param>
        /// <param name="flashWrites"></param>
        /// <returns></returns>
        private int CalculateProgressIncrement(int numObjects, int flashWrites = 0)
        {
            // Integer division, so the steps add up to at most 100 and often less. For example, 40
            // objects gives 100 / 40 = 2, reaching only 80 after the loop. That is why the restore
            // reports 100 on its own at the end. An all-zero denominator is not guarded here.
            return 100 / (numObjects + (flashWrites * flashProgressScaleFactor));
        }

        /// <summary>
        /// Restores the machine settings specified in the Restore options as an asynchronous operation.
        /// </summary>
        /// <param name="restore"></param>
        /// <param name="progressHandler"></param>
        /// <param name="miscOptions"></param>
        /// <returns>
        /// A task that represents the asynchronous operation and contains a tuple of results. The first tuple member is <c>true</c>  
        /// if the operation completed successfully, and <c>false</c> if the machine had to be restarted before the process could complete. 
        /// The second is <c>true</c> if the operation completed successfully, and there were Weld Controller settings to be danced with.  
        /// The third member is <c>true</c> if the profile limits write was deferred because the machine number of profiles has not yet been changed.
        /// </returns>
        public async Task<Tuple<bool, bool, bool>> RestoreSelectedSettingsAsync(RestoreOptions restore, IProgress<int> progressHandler, MachineOptions miscOptions)
        {
            // Starts true and changes only through the flash-write results or a failed deferred
            // write. With no buffers to flash, it stays true.
            bool machineRestarted = true;
            bool danceWeldController = false;
            bool profileLimitsWriteDeferred = false;
            // -1 means no profile-limits write has been deferred. The first ProdMon module that
            // needs a 200-to-32 conversion sets it, and later ones leave it alone.
            int deferredProfileLimitsIndex = -1;
            int deferredProdMonVersion = 0;
            bool convert32to200profiles = false;
            bool convert200to32profiles = false;
            bool haveWeldScore = false;
            // Object id of the first ProdMon object that reports WeldScore. It stays -1 when none
            // does, and the WeldScore conversion branches require it to be 0 or more.
            int prodMonId = -1;

            SendFileProgressHandler onePercentProgressHandler = null;

            List<FlashFileSendBuffer> sendBufferList = new List<FlashFileSendBuffer>();

            int comPortUsing = -1;
            // RealizeObjects fills prodMonModuleList. The code after it reads element 0, so at
            // least one ProdMon module must exist for the restore to go on.
            ProductionMonitoringMachine prodMonMachine = new ProductionMonitoringMachine();
            var prodMonModuleList = new List<PowerWaveManagerProdMonModule>();
            prodMonMachine.RealizeObjects(prodMonModuleList);
            bool profileLimitsConverted = false;

            // pmObj is the first object with one class id, or with a second id when none has the
            // first. The machine profile count, capacity and conversion reads after the loop are
            // taken from it.
            int pmObj = CommonHelpers.FirstObjectWithClassID(17);
            if (pmObj < 0)
            {
                pmObj = CommonHelpers.FirstObjectWithClassID(32785);
            }
            // The shared sendBuffer targets the first ProdMon module. Other ProdMon objects get
            // their own buffers inside the loop, and conversion data after the loop goes into this
            // shared one.
            int newPmObj = prodMonModuleList[0].PmObj;
            FlashFileSendBuffer sendBuffer = new FlashFileSendBuffer(GARSAREXHelper.BLConnection, newPmObj);

            int[] objList = ReadHelpers.GetObjectList();
            // Flash writes are budgeted only when profile limits are selected, one per ProdMon
            // module, so that the per-object step leaves room for the larger flash steps.
            int numProfileLimitsObjs = restore.ProdMon.HasFlag(RestoreProdMonOptions.WeldProfileLimits) ? prodMonModuleList.Count() : 0;
            int progressIncrement = CalculateProgressIncrement(objList.Length, numProfileLimitsObjs);
            int currentProgress = 0;
            foreach (int objID in objList)
            {
                // Progress advances before the object is handled, so objects that are skipped
                // still move the bar.
                currentProgress += progressIncrement;
                OnRestoreProgressChanged(currentProgress);
                var classID = (ObjectClass)ReadGeneral.GetClassId(objID);
                ushort siliconId = ReadGeneral.GetSiliconSerialNumber(objID);
                // The switch is the last statement in the loop body, so 'break' and 'continue'
                // both just move on to the next object. Classes with no case are ignored.
                switch (classID)
                {
                    case ObjectClass.UIMemory:
                    case ObjectClass.UIConfiguration:
                    case ObjectClass.UIMemories_2:
                        if (restore.UserInterface.HasFlag(RestoreUserInterfaceOptions.UserInterfaceSettings))
                        {
                            // Pairs the UI with the wire-drive object whose silicon serial number
                            // equals the UI's. The last match wins, and -1 is passed when none
                            // matches.
                            int wireFeederObject = GetWireDriveObject(objList, siliconId);
                            RestoreUserInterface(restore, objID, wireFeederObject);
                        }

                        continue;
                    case ObjectClass.Ethernet:

                        // Network and checkpoint settings are both kept on the Ethernet object, so
                        // both restores run against the same objID, each under its own flag.
                        if (restore.Network.HasFlag(RestoreNetworkOptions.NetworkSettings))
                        {
                            RestoreEthernet(objID, restore.Network);
                        }

                        if (restore.Checkpoint.HasFlag(RestoreCheckpointOptions.CheckpointSettings))
                        {
                            RestoreSaaS(objID, restore.Checkpoint);
                        }

                        continue;
                    case ObjectClass.WCPrimary:
                    case ObjectClass.WCSecondary:
                        if (restore.Miscellaneous.HasFlag(RestoreMiscellaneousOptions.WeldControllerOptions) ||
                            restore.Miscellaneous.HasFlag(RestoreMiscellaneousOptions.SupervisoryOutputTimers) ||
                            restore.WeldMode.HasFlag(RestoreWeldModeOptions.WeldModeFavorites))
                        {
                            // This call may set danceWeldController to true through the ref. That
                            // value becomes the second member of the returned tuple.
                            RestoreWeldController(objID, restore, sendBuffer, ref danceWeldController);
                        }

                        continue;
                    case ObjectClass.Sequencer:
                    case ObjectClass.SequencerModule:
                        // Called without a flag check here because RestoreWeldSequencer tests the
                        // cable and sleep/hibernate flags itself. RestoreWireDrive below does the
                        // same with its own flags.
                        RestoreWeldSequencer(objID, restore);
                        continue;
                    case ObjectClass.DeviceNet:
                        if (restore.DeviceNet.HasFlag(RestoreDeviceNetOptions.DeviceNetSettings))
                        {
                            RestoreDeviceNet(objID, restore);
                            continue;
                        }
                        break;
                    case ObjectClass.WDIndexNormal:
                    case ObjectClass.WDIndexSimple:
                        RestoreWireDrive(objID, restore);
                        continue;
                    case ObjectClass.ProductMonitoring:
                    case ObjectClass.ProductMonitoringModule:
                        if (restore.ProdMon.HasFlag(RestoreProdMonOptions.ProdMonConfiguration) || restore.WeldScore.HasFlag(RestoreWeldScoreOptions.WeldScoreParameters))
                        {
                            // The UI and DeviceNet lookups are repeated for every ProdMon object.
                            // Each one reads the ClassID attribute of every object on the machine.
                            int[] uiObjects = GetUserInterfaceObjects(objList);
                            int deviceNetObject = GetDeviceNetObject(objList);

                            // The first ProdMon module writes into the shared sendBuffer. It is
                            // added to sendBufferList here only if this restore queued data into
                            // it, and the Contains check after the loop stops it being added
                            // twice.
                            if (objID == newPmObj)
                            {
                                RestoreProdMon(
                                    objID,
                                    restore,
                                    uiObjects,
                                    deviceNetObject,
                                    ref comPortUsing,
                                    sendBuffer,
                                    ref convert32to200profiles,
                                    ref convert200to32profiles,
                                    ref deferredProfileLimitsIndex,
                                    ref deferredProdMonVersion,
                                    ref haveWeldScore,
                                    ref prodMonId);

                                if(sendBuffer.Count > 0)
                                {
                                    sendBufferList.Add(sendBuffer);
                                }

                            }
                            else
                            {
                                // Every other ProdMon object gets a buffer of its own, which is
                                // flashed only if RestoreProdMon queued something into it.
                                var extrasBuffer = new FlashFileSendBuffer(GARSAREXHelper.BLConnection, objID);
                                RestoreProdMon(
                                    objID,
                                    restore,
                                    uiObjects,
                                    deviceNetObject,
                                    ref comPortUsing,
                                    extrasBuffer,
                                    ref convert32to200profiles,
                                    ref convert200to32profiles,
                                    ref deferredProfileLimitsIndex,
                                    ref deferredProdMonVersion,
                                    ref haveWeldScore,
                                    ref prodMonId);
                                if (extrasBuffer.Count > 0)
                                {
                                    sendBufferList.Add(extrasBuffer);
                                }
                            }
                        }

                        continue;
                    case ObjectClass.AnybusCommunicationModulePrimary:
                        // Both the user's flag and the machine capability must be present, and the
                        // same applies to Wifi, the water cooler and the job-mode interface below.
                        // Otherwise the case breaks and the object is skipped.
                        if (restore.Anybus.HasFlag(RestoreAnybusOptions.AnybusSettings) && miscOptions.HasAnybus)
                        {
                            RestoreAnybus(objID, restore);
                            continue;
                        }

                        break;
                    case ObjectClass.Wifi:
                        if (restore.Wifi.HasFlag(RestoreWifiOptions.WifiSettings) && miscOptions.HasWifi)
                        {
                            RestoreWifi(objID, restore);

                            // MQTT is restored only inside the Wifi branch, so choosing MQTT
                            // without WifiSettings restores nothing.
                            if (restore.Wifi.HasFlag(RestoreWifiOptions.MQTTSettings) && miscOptions.SupportsMQTT)
                            {
                                RestoreMQTT(objID, restore);
                            }

                            continue;
                        }
                        break;
                    case ObjectClass.CoolArc:
                        if (restore.WaterCooler.HasFlag(RestoreWaterCoolerOptions.WaterCoolerSettings) && miscOptions.HasSmartCooler)
                        {
                            RestoreWaterCooler(objID);
                            continue;
                        }
                        break;

                    case ObjectClass.JMA:
                    {
                        if (restore.JobModeInterface.HasFlag(RestoreJobModeInterfaceOptions.JobModeSettings) && miscOptions.HasAutomationInterface)
                        { 
                            RestoreJobModeControllerMemories(objID);
                            continue;
                        }
                        break;
                    }
                }
            }


            var afterLoopTime = Environment.TickCount;
            logger.Trace("Restore - Attribute values written - ticks since restore began " + afterLoopTime.ToString());

            // Profile count and capacity are read before any flash write changes them. They size
            // the WeldScore sectors built in the conversion branches below.
            ushort oldMachineProfileCount = CommonHelpers.MachineNumberOfProfilesCurrently(pmObj);
            ushort oldMachineProfileCapacity = CommonHelpers.MachineWeldProfileCapacity(pmObj);

            // comPortUsing is 0 or more only when a matched profile-selection backup reported
            // HasComPortUsing. The ports are first cleared on every ProdMon module, then set on
            // the selected one, so only that module ends with the port flags on. A failed
            // SecondaryCommunicationPort write is ignored and the loop goes on.
            if (comPortUsing >= 0)
            {
                PowerWaveManagerProdMonModule selectedProdMonModule = null;
                selectedProdMonModule = prodMonMachine.GetSelectedProdMonModule();


                if (selectedProdMonModule != null)
                {
                    foreach (PowerWaveManagerProdMonModule prodMonModule in prodMonModuleList)
                    {
                        GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(prodMonModule.PmObj, Attributes.ProductionMonitoring.PrimaryCommunicationPort, false);
                        try
                        {
                            GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(prodMonModule.PmObj, Attributes.ProductionMonitoring.SecondaryCommunicationPort, false);
                        }
                        catch (Exception)
                        {

                        }
                    }
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(selectedProdMonModule.PmObj, Attributes.ProductionMonitoring.PrimaryCommunicationPort, true);

                    try
                    {
                        GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(selectedProdMonModule.PmObj, Attributes.ProductionMonitoring.SecondaryCommunicationPort, true);
                    }
                    catch (Exception)
                    {

                    }

                }
            }

            // 32-to-200 extension. When profile limits are not part of this restore, a 200-entry
            // tab is built that keeps the machine's current limits. For example, with 32 on the
            // machine, entries 0..31 copy the current values and 32..199 are freshly constructed.
            if (convert32to200profiles)
            {
                if (!restore.ProdMon.HasFlag(RestoreProdMonOptions.WeldProfileLimits))
                {
                    ProfileLimitsTab profileLimitsTab = new ProfileLimitsTab(pmObj);
                    ProfileLimitsTab machineProfileLimitsTab = new ProfileLimitsTab(pmObj);
                    machineProfileLimitsTab.ReadFromMachine();
                    for (int i = 0; i < 200; i++)
                    {
                        var newProfile = new ProductionMonitoringProfileLimits(i);
                        if (i < machineProfileLimitsTab.ProfileLimits.Count)
                        {
                            newProfile.InitValues(machineProfileLimitsTab.ProfileLimits[i]);
                        }

                        profileLimitsTab.ProfileLimits.Add(newProfile);
                    }

                    int prodVersion = GARSAREXHelpers.GARSAREXHelper.CheckProdMonVersion(pmObj);
                    profileLimitsTab.WriteToMachineOrBuffer(prodVersion, sendBuffer);
                }

                // The new WeldScore sector is sized to the old capacity. Profiles come from the
                // imported sector when WeldScore is selected and was imported, or else from the
                // machine's current sector read at its old profile count. Copies stop at the
                // shorter of the two lengths.
                if (haveWeldScore && prodMonId >= 0)
                {
                    var newWeldScoreSector = new WeldScoreTrainingSector(oldMachineProfileCapacity);


                    if (restore.WeldScore.HasFlag(RestoreWeldScoreOptions.WeldScoreParameters) && weldScoreSector != null)
                    {
                        for (int i = 0; i < weldScoreSector.profiles.Length; i++)
                        {
                            if (i < newWeldScoreSector.profiles.Length)
                            {
                                newWeldScoreSector.profiles[i].CopyProfile(weldScoreSector.profiles[i]);
                            }
                        }
                    }
                    else
                    {
                        var machineWeldScore = new WeldScoreTrainingSector(oldMachineProfileCount);
                        machineWeldScore.Read(prodMonId);
                        for (int i = 0; i < machineWeldScore.profiles.Length; i++)
                        {
                            if (i < newWeldScoreSector.profiles.Length)
                            {
                                newWeldScoreSector.profiles[i].CopyProfile(machineWeldScore.profiles[i]);
                            }
                        }
                    }
                    newWeldScoreSector.BufferWrites(sendBuffer);
                    profileLimitsConverted = true;
                }
            }
            else if (convert200to32profiles)
            {
                // 200-to-32 trim without restoring profile limits. The machine's current limits
                // are read and cut to 32, and the result replaces the matching entry in
                // ListProfileLimits. The write waits until after the flash writes, and a later
                // restore from the same import sees this replaced entry.
                if (!restore.ProdMon.HasFlag(RestoreProdMonOptions.WeldProfileLimits))
                {
                    ModuleInfo prodMonModule = new ModuleInfo();

                    prodMonModule.ReadFromMachine(pmObj);

                    List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
                    foreach (ProfileLimitsTab profileLimitsTab in this.ListProfileLimits)
                    {
                        matchingModuleList.Add(profileLimitsTab.CurrentModule);
                    }

                    ModuleInfo matchingProdMonModule = FindMatchingModule(prodMonModule, matchingModuleList);

                    if (matchingProdMonModule != null)
                    {
                        if (this.ListProfileLimits.Count > 0)
                        {
                            int index = matchingModuleList.IndexOf(matchingProdMonModule);
                            ushort prodMonVersion = GARSAREXHelper.CheckProdMonVersion(pmObj);

                            if (listProdMonRev != null && listProdMonRev.Count > 0)
                            {
                                prodMonVersion = listProdMonRev[0].ProdMonVersion;
                            }

                            // Recorded only if RestoreProdMon did not already defer a write, so
                            // the first deferral wins and its version is kept.
                            if (deferredProfileLimitsIndex < 0)
                            {
                                deferredProfileLimitsIndex = index;
                                deferredProdMonVersion = prodMonVersion;
                                ProfileLimitsTab profileLimitsTab = new ProfileLimitsTab(pmObj);
                                profileLimitsTab.ReadFromMachine();
                                ProfileLimitsTab newProfileLimitsTab = new ProfileLimitsTab(profileLimitsTab, 32);
                                ListProfileLimits[deferredProfileLimitsIndex] = newProfileLimitsTab;
                            }
                        }
                    }

                }

                // An empty sector sized to the old capacity is always buffered in the trim path,
                // before any WeldScore data is queued into the same buffer.
                var emptyWeldScore = new ProfileLimitsEmptySector(oldMachineProfileCapacity);
                emptyWeldScore.BufferWrites(sendBuffer);
                if (haveWeldScore && prodMonId >= 0)
                {
                    // Write WS Distribuited
                    var newWeldScoreSector = new WeldScoreTrainingSector(oldMachineProfileCapacity);

                    if (restore.WeldScore.HasFlag(RestoreWeldScoreOptions.WeldScoreParameters) && weldScoreSector != null)
                    {
                        // Only profiles below 32 are copied, and the rest are flagged delete. With
                        // a capacity of 200, profiles 0..31 are copied and 168 are marked for
                        // deletion.
                        for (int i = 0; i < newWeldScoreSector.profiles.Length; i++)
                        {
                            if (i < 32)
                            {
                                if (i < weldScoreSector.profiles.Length)
                                {
                                    newWeldScoreSector.profiles[i].CopyProfile(weldScoreSector.profiles[i]);
                                }
                            }
                            else
                            {
                                newWeldScoreSector.profiles[i].delete = true;
                            }
                        }
                    }
                    else
                    {
                        var weldScore = new WeldScoreTrainingSector(oldMachineProfileCount);
                        weldScore.Read(prodMonId);
                        for (int i = 0; i < newWeldScoreSector.profiles.Length; i++)
                        {
                            if (i < 32)
                            {
                                if (i < weldScore.profiles.Length)
                                {
                                    newWeldScoreSector.profiles[i].CopyProfile(weldScore.profiles[i]);
                                }
                            }
                            else
                            {
                                newWeldScoreSector.profiles[i].delete = true;
                            }

                        }
                    }
                    newWeldScoreSector.BufferWrites(sendBuffer);
                    profileLimitsConverted = true;
                }

            }
            else if (haveWeldScore && prodMonId >= 0 && weldScoreSector != null)
            {
                weldScoreSector.BufferWrites(sendBuffer);
            }

            if (sendBuffer.Count > 0 && !sendBufferList.Contains(sendBuffer))
            {
                sendBufferList.Add(sendBuffer);
            }

            // Buffers are flashed one at a time in list order, with a pause of
            // PWMConstants.EEPROMUpdateTimeInterval before each.
            foreach (var flashbuf in sendBufferList)
            {
                var success = false;
                try
                {
                    Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval);
                    if (onePercentProgressHandler == null)
                    {
                        onePercentProgressHandler = new SendFileProgressHandler(delegate (double percent)
                        {
                            progressHandler.Report((int)percent);
                            Console.WriteLine("Update progress {0}", percent);
                            return true;
                        });

                    }
                    LogFlashBufferInfo(flashbuf);
                    // The result of the last write decides machineRestarted. Any exception is
                    // logged and rethrown, which leaves the remaining buffers unsent and returns
                    // no tuple.
                    success = await FlashFileWriter.FlashWriteWithTimeoutAsync(flashbuf.EmbeddedObjectId, flashbuf);
                    machineRestarted = success;
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    throw;
                }
                if (machineRestarted)
                {
                    // After a write that succeeds, waits on a pool thread for the system to report
                    // ready, passing 10000 as the limit.
                    success = await Task.Run(() => { return CommonHelpers.WaitForSystemIsReady(10000); });
                }

                currentProgress += progressIncrement * flashProgressScaleFactor;
                OnRestoreProgressChanged(currentProgress);
            }
            var afterFlashWriteTime = Environment.TickCount;
            logger.Trace(String.Format("Restore - Flash writes completed - ticks since restore began " + afterFlashWriteTime.ToString()));

            // profileLimitsConverted is set only by the two WeldScore conversion branches. When
            // the file holds 32 profile limits, the deferred tab is written straight to the
            // machine (null buffer) now that the flash writes are done. Otherwise the write is
            // only reported as deferred through the third tuple member.
            if (profileLimitsConverted)
            {
                if (NumberOfProfileLimitsToRestore == 32)
                {
                    try
                    {
                        logger.Trace(String.Format("BackupRestoreForm - deferred write of profile limits, number of profiles: {0}", NumberOfProfileLimitsToRestore));
                        if (deferredProfileLimitsIndex >= 0)
                        {
                            ListProfileLimits[deferredProfileLimitsIndex].WriteToMachineOrBuffer(deferredProdMonVersion, null);
                        }
                        profileLimitsWriteDeferred = true;
                    }
                    catch (ArcLinkError)
                    {
                        machineRestarted = false;
                        throw;
                    }
                    catch (ServerException)
                    {
                        machineRestarted = false;
                        throw;
                    }
                }
                else
                {
                    profileLimitsWriteDeferred = true;
                }
            }
            var afterBBRAMUpdateTime = Environment.TickCount;
            logger.Trace(String.Format("Restore - BBRAM update completed - ticks since restore began " + afterBBRAMUpdateTime.ToString()));

            // 100 is reported only when the last flash result was success. A failed restart leaves
            // the bar at its partial value.
            if (machineRestarted)
            {
                OnRestoreProgressChanged(100);
            }
            return new Tuple<bool, bool, bool>(machineRestarted, danceWeldController, profileLimitsWriteDeferred);
        }

        /// <summary>
        /// Restores the Light Weight Cooler settings from backed up data into the machine
        /// </summary>
        /// <param name="obj">The object that represents the Light Weight Cooler on the machine.</param>
        private void RestoreWaterCooler(int obj)
        {
            // Every single-module restore follows the same pattern: read the machine object's
            // ModuleInfo, build a list of the backed-up modules in the same order as the settings
            // list, match, and then use IndexOf so the index also addresses the settings list.
            // Null only happens when nothing was imported.
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ReadFromMachine(obj);

            List<ModuleInfo> matchingModules = new List<ModuleInfo>();
            foreach (CoolArc item in listCoolArcSettings)
            {
                matchingModules.Add(item.CurrentModule);
            }

            ModuleInfo matchingModule = FindMatchingModule(moduleInfo, matchingModules);

            if (matchingModule == null)
            {
                return;
            }

            int matchIndex = matchingModules.IndexOf(matchingModule);
            listCoolArcSettings[matchIndex].WriteToMachine();
        }

        /// <summary>
        /// Restores the wifi settings from backed up data into the machine
        /// </summary>
        /// <param name="obj">The object that represents the wifi system on the machine.</param>
        private void RestoreWifi(int obj, RestoreOptions restore)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ReadFromMachine(obj);

            List<ModuleInfo> matchingModules = new List<ModuleInfo>();
            foreach (var item in listWifiSettings)
            {
                matchingModules.Add(item.CurrentModule);
            }

            ModuleInfo matchingModule = FindMatchingModule(moduleInfo, matchingModules);

            if (matchingModule == null)
            {
                return;
            }

            int matchIndex = matchingModules.IndexOf(matchingModule);
            // The three Wifi sub-flags pick which groups the stored entry writes: static,
            // configuration and direct-connection settings.
            listWifiSettings[matchIndex].WriteToMachine(restore.Wifi.HasFlag(RestoreWifiOptions.StaticSettings), restore.Wifi.HasFlag(RestoreWifiOptions.ConfigurationSettings), restore.Wifi.HasFlag(RestoreWifiOptions.DirectConnectionSettings));
        }

        /// <summary>
        /// Restores the MQTT backup settings from backed up data into the machine
        /// </summary>
        /// <param name="obj">The object that represents the mqtt system on the machine.</param>
        private void RestoreMQTT(int obj, RestoreOptions restore)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ReadFromMachine(obj);

            List<ModuleInfo> matchingModules = new List<ModuleInfo>();
            matchingModules.Clear();
            foreach (var item in listMQTTSettings)
            {
                matchingModules.Add(item.CurrentModule);
            }

            ModuleInfo matchingModule = FindMatchingModule(moduleInfo, matchingModules);

            if (matchingModule == null)
            {
                return;
            }

            int matchIndex = matchingModules.IndexOf(matchingModule);
            // Entries come only from MQTT segments that were imported while the machine supported
            // MQTT. No match means nothing is written.
            listMQTTSettings[matchIndex].WriteToMachine();
        }

        /// <summary>
        /// Restores the Anybus system settings from backed up data into the machine
        /// </summary>
        /// <param name="obj">The object that represents the Anybus system on the machine.</param>
        private void RestoreAnybus(int obj, RestoreOptions restore)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ReadFromMachine(obj);

            List<ModuleInfo> matchingModules = new List<ModuleInfo>();
            // The module info is read before this check, so the machine is queried even when
            // Anybus settings are not selected.
            if (!restore.Anybus.HasFlag(RestoreAnybusOptions.AnybusSettings))
            {
                return;
            }

            foreach (var item in ListAnybusSettings)
            {
                matchingModules.Add(item.CurrentModule);
            }

            ModuleInfo matchingModule = FindMatchingModule(moduleInfo, matchingModules);

            if (matchingModule == null)
            {
                return;
            }

            int matchIndex = matchingModules.IndexOf(matchingModule);
            ListAnybusSettings[matchIndex].WriteToMachine();
        }


        /// <summary>
        /// Restores a single job memory "have" memory.
        /// </summary>
        /// <param name="obj">Represents the object id of the JobModeController</param>
        private void RestoreJobModeControllerMemories(int obj)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ReadFromMachine(obj);

            List<ModuleInfo> matchingModules = new List<ModuleInfo>();
            foreach (var item in this.ListJobModeControllers)
            {
                matchingModules.Add(item.ModuleInfo);
            }

            ModuleInfo matchingModule = FindMatchingModule(moduleInfo, matchingModules);

            if (matchingModule == null)
            {
                return;
            }

            int matchIndex = matchingModules.IndexOf(matchingModule);
            int numJobMemories = (int)ListJobModeControllers[matchIndex].NumJobMemories;

            // The stored entry is written to the live object id, not to an id kept in the backup.
            ListJobModeControllers[matchIndex].WriteToMachine(obj);
        }

        /// <summary>
        /// This restores the Production Monitoring data - settings, limits, and Weld Score - according to the properties of RestoreOptions
        /// </summary>
        /// <param name="pmObj">The object that represents the ProdMon on the machine.</param>
        /// <param name="restore">An object used to index which ProdMon data to backup.</param>
        /// <param name="uiObjects">Represents the ids of the UserInterface on the machine.  Used for updating what com port ProdMon is using.</param>
        /// <param name="analogInputObject">Represents the DeviceNet object found on the machine.</param>
        ///  <param name="comPortUsing">Represents the ports that profile selection is using.</param>
        /// <param name="sendBuffer">The flash buffer containing settings to write to ProdMon in addition to ""restored"" settings.</param>
        /// <param name="convert32to200profiles">Flag to indicate the need to extend profiles after restore.</param>
        /// <param name="convert200to32profiles">Flag to indicate the need to trim profiles after restore.</param>
        /// <param name="deferredProfileLimitsIndex">Deferral of the action to write profiles limits, if that is going to happen.</param>
        /// <param name="deferredProdMonVersion">Deferral value of the ProdMon version, set if profiles limits are being deferred.</param>
        /// <param name="haveWeldScore">Flag to indicate whether the machine has Weld Score.</param>
        /// <param name="prodMonId">The object id of the ProdMon that has Weld Score.</param>
        /// <returns>The comm port associated with the ProdMon.</returns>
        private int RestoreProdMon(
            int pmObj,
            RestoreOptions restore,
            int[] uiObjects,
            int analogInputObject,
            ref int comPortUsing,
            FlashFileSendBuffer sendBuffer,
            ref bool convert32to200profiles,
            ref bool convert200to32profiles,
            ref int deferredProfileLimitsIndex,
            ref int deferredProdMonVersion,
            ref bool haveWeldScore,
            ref int prodMonId)
        {
            ModuleInfo prodMonModule = new ModuleInfo();

            prodMonModule.ReadFromMachine(pmObj);

            List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
            // Each ProdMon section builds its own module list because each backed-up list has its
            // own order. The index found in one list is only valid for that same list.
            if (restore.ProdMon.HasFlag(RestoreProdMonOptions.WeldProfileSelectionMethod))
            {
                if (this.ListWeldProfileSelectionSettings.Count > 0)
                {
                    foreach (WeldProfileSelection weldProfileSelect in this.ListWeldProfileSelectionSettings)
                    {
                        matchingModuleList.Add(weldProfileSelect.ModuleInfo);
                    }

                    ModuleInfo matchingProdMonModule = FindMatchingModule(prodMonModule, matchingModuleList);

                    if (matchingProdMonModule != null)
                    {
                        int index = matchingModuleList.IndexOf(matchingProdMonModule);

                        // GetUserInterfaceObjects pads unused slots with 0, so only real UI object
                        // ids get a profile-selection write. The entry is written once per UI
                        // object.
                        foreach (int obj in uiObjects)
                        {
                            if (obj > 0)
                            {
                                ListWeldProfileSelectionSettings[index].WriteToMachine(
                                    pmObj,
                                    obj,
                                    analogInputObject,
                                    restore.ProdMon.HasFlag(RestoreProdMonOptions.WeldProfileSelectionMethod));
                            }
                        }
                        // comPortUsing is overwritten only when the entry carries a port.
                        // Otherwise it keeps the value from an earlier ProdMon object, or -1.
                        if (ListWeldProfileSelectionSettings[index].HasComPortUsing)
                        {
                            comPortUsing = ListWeldProfileSelectionSettings[index].ComPortUsing;
                        }
                    }
                }
            }

            if (restore.ProdMon.HasFlag(RestoreProdMonOptions.OutOfLimitActionSettings))
            {
                if (ListOutOfLimitActions.Count > 0)
                {
                    matchingModuleList = new List<ModuleInfo>();
                    foreach (OutOfLimitActions ool in ListOutOfLimitActions)
                    {
                        matchingModuleList.Add(ool.CurrentModule);
                    }

                    ModuleInfo matchingProdMonModule = FindMatchingModule(prodMonModule, matchingModuleList);

                    if (matchingProdMonModule != null)
                    {
                        int index = matchingModuleList.IndexOf(matchingProdMonModule);
                        ListOutOfLimitActions[index].WriteToMachine(pmObj);
                    }
                }
            }

            if (restore.ProdMon.HasFlag(RestoreProdMonOptions.WeldProfileLimits))
            {
                matchingModuleList = new List<ModuleInfo>();
                foreach (ProfileLimitsTab profileLimitsTab in ListProfileLimits)
                {
                    matchingModuleList.Add(profileLimitsTab.CurrentModule);
                }

                ModuleInfo matchingProdMonModule = FindMatchingModule(prodMonModule, matchingModuleList);
                if ((matchingProdMonModule != null) && (ListProfileLimits.Count > 0))
                {
                    int index = matchingModuleList.IndexOf(matchingProdMonModule);

                    // The machine's ProdMon version is used unless a ProdMonRev segment was
                    // imported, in which case the first imported version is used.
                    ushort prodMonVersion = GARSAREXHelper.CheckProdMonVersion(pmObj);
                    if (this.listProdMonRev != null && this.listProdMonRev.Count > 0)
                    {
                        prodMonVersion = this.listProdMonRev[0].ProdMonVersion;

                    }

                    // The conversion flags can only be set to true and are shared through ref
                    // across all ProdMon objects. Once any module needs a trim, every later module
                    // defers as well.
                    CheckForWeldProfileConversion(pmObj, this.NumberOfProfileLimitsToRestore, ref convert32to200profiles, ref convert200to32profiles);

                    if (convert200to32profiles)
                    {
                        if (deferredProfileLimitsIndex < 0)
                        {
                            deferredProfileLimitsIndex = index;
                            deferredProdMonVersion = prodMonVersion;
                        }
                    }
                    else
                    {
                        // With no trim pending, the imported limits are written for this pmObj,
                        // directly or through the buffer, whichever WriteToMachineOrBuffer picks.
                        logger.Debug("Restore PM Profile Limits to machine, object {0}, module SSN {1}", pmObj, matchingProdMonModule.ssn);
                        var profileLimitsTab = ListProfileLimits[index];
                        profileLimitsTab.WriteToMachineOrBuffer(prodMonVersion, sendBuffer, pmObj);
                    }
                }
            }

            if (restore.ProdMon.HasFlag(RestoreProdMonOptions.WirePackageSettings))
            {
                if (ListWirePackageSettings.Count > 0)
                {
                    matchingModuleList = new List<ModuleInfo>();
                    foreach (WirePackageTab wp in ListWirePackageSettings)
                    {
                        matchingModuleList.Add(wp.CurrentModule);
                    }

                    ModuleInfo matchingProdMonModule = FindMatchingModule(prodMonModule, matchingModuleList);
                    if (matchingProdMonModule != null)
                    {
                        int index = matchingModuleList.IndexOf(matchingProdMonModule);
                        ListWirePackageSettings[index].WriteToMachine(pmObj);
                    }
                }
            }

            // Returns early when there is no WeldScore data to restore and no conversion is
            // pending. In that case haveWeldScore and prodMonId keep their values from earlier
            // calls.
            if (!restore.WeldScore.HasFlag(RestoreWeldScoreOptions.WeldScoreParameters) || weldScoreSector == null)
            {
                if (!convert32to200profiles && !convert200to32profiles)
                {
                    return comPortUsing;
                }
            }
            // haveWeldScore is overwritten on every call that gets this far, so the last ProdMon
            // object handled decides it. prodMonId only records the first object with WeldScore.
            haveWeldScore = GARSAREXHelper.MachineHasWeldScore(pmObj);
            if (haveWeldScore && prodMonId < 0)
            {
                prodMonId = pmObj;
            }
            if (restore.WeldScore.HasFlag(RestoreWeldScoreOptions.WeldScoreParameters))
            {
                // Checks if we will need to extend the number of profiles (32->200).
                // Act case we need to restore then save to file the available limits (32).

                CheckForWeldProfileConversion(prodMonId, this.NumberOfWeldScoreProfilesToRestore, ref convert32to200profiles, ref convert200to32profiles);
            }
            return comPortUsing;
        }



        /// <summary>
        /// A utility method to find which objects attached to the backup ProductionMonitoring module are user interfaces
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        private int[] GetUserInterfaceObjects(int[] objects)
        {
            // Starts with two slots and grows when more user-interface objects are found. Slots with no UI object found stay 0.
            int[] uiObjects = new int[2];
            int objsFound = 0;
            for (int i = 0; i < objects.Length; i++)
            {
                // Reads the raw ClassID of every object. Only the three UI classes are kept, in
                // object-list order.
                var classID = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(objects[i], GARSAREX.ArcLink.Attributes.General.ClassID);
                switch (classID)
                {
                    case ObjectClass.UIMemory:
                    case ObjectClass.UIConfiguration:
                    case ObjectClass.UIMemories_2:
                        // Grows by one slot once the first two are full. Three UI objects give a
                        // length of 3, while one gives {id, 0}.
                        if (objsFound == uiObjects.Length)
                        {
                            Array.Resize(ref uiObjects, objsFound + 1);
                        }
                        uiObjects[objsFound] = objects[i];
                        objsFound++;
                        break;
                    default:
                        continue;
                }
            }
            return uiObjects;
        }



        /// <summary>
        /// This method queries the existing list of objets to find the DeviceNet object and returns the value
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        private int GetDeviceNetObject(int[] objects)
        {
            // The result is the object id of the DeviceNet interface. -1 means no
            // DeviceNet interface was found. When several are present, the last one wins.
            int deviceNetObject = -1;
            for (int i = 0; i < objects.Length; i++)
            {
                if (GARSAREXHelper.BLConnection.ReadShortAttribute(objects[i], GARSAREX.ArcLink.Attributes.General.ClassID) == DeviceNetInterfaceClassId)
                    deviceNetObject = objects[i];
            }
            return deviceNetObject;
        }


        /// <summary>
        /// Restores the wire feeder, setup and wire package settings of a wire drive.
        /// </summary>
        /// <param name="wdObj"></param>
        /// <param name="restore"></param>
        private void RestoreWireDrive(int wdObj, RestoreOptions restore)
        {
            // Wire-feeder data and setup data are both gated by WireFeederSettings. The
            // wire-package part further down has its own flag.
            if (restore.WireFeeder.HasFlag(RestoreWireFeederOptions.WireFeederSettings))
            {
                ModuleInfo wdModule = new ModuleInfo();

                wdModule.ReadFromMachine(wdObj);

                List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
                foreach (var wf in this.ListWireFeederSettings)
                {
                    matchingModuleList.Add(wf.CurrentModule);
                }

                var matchingUIModule = FindMatchingModule(wdModule, matchingModuleList);

                if (matchingUIModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingUIModule);
                    if (this.ListWireFeederSettings != null && this.ListWireFeederSettings.Count > 0)
                    {
                        // Push-pull options are written only when their sub-flag is set. The live
                        // wire-drive object id is passed in.
                        this.ListWireFeederSettings[index].WriteToMachine(restore.WireFeeder.HasFlag(RestoreWireFeederOptions.PushPullOptions), wdObj);
                    }
                }

                matchingModuleList = new List<ModuleInfo>();

                foreach (var ui in this.ListUISettings)
                {
                    matchingModuleList.Add(ui.ModuleInfo);
                }

                // Setup entries live in ListUISettings, so the wire drive is matched against that
                // list too. Because of the fallback, any non-empty list yields some entry.
                matchingUIModule = FindMatchingModule(wdModule, matchingModuleList);


                if (matchingUIModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingUIModule);
                    bool restoreSaveSettings = false;
                    bool restoreNonSaveSettings = false;
                    if (restore.WireFeeder.HasFlag(RestoreWireFeederOptions.SetupSettings))
                    {
                        foreach (var setupItem in this.ListUISettings[index].SetupSecurityAttributes)
                        {
                            if (setupItem.valid)
                            {
                                restoreSaveSettings = true;
                                break;
                            }
                        }
                    }
                    // Only saved setup settings are written, and only when the SetupSettings flag
                    // is set and at least one attribute of the entry is valid. The wire drive is
                    // passed as both target objects, with non-saved and procedure writes off.
                    if (restoreSaveSettings)
                    {
                        this.ListUISettings[index].WriteToMachine(wdObj, wdObj, restoreSaveSettings, restoreNonSaveSettings, false);
                    }
                }
            }

            bool isGMAWOrFCAW = false;
            try
            {
                // Reading WireDriveWireStickout works as a probe. A successful read means the
                // drive takes wire packages, and any exception means it doesn't, so the
                // wire-package step is skipped.
                GARSAREXHelper.BLConnection.ReadFloatAttribute(wdObj, Attributes.WireDrive.WireDriveWireStickout);
                isGMAWOrFCAW = true;
            }
            catch
            {
                isGMAWOrFCAW = false;
            }


            if (!isGMAWOrFCAW)
            {
                return;
            }


            if (restore.ProdMon.HasFlag(RestoreProdMonOptions.WirePackageSettings))
            {
                // A drive with no key in WDRestoreMap is not restored, so the map must be built
                // before the restore starts.
                if (this.ListWDWirePackage.Count > 0 && WDRestoreMap.ContainsKey(wdObj))
                {
                    this.ListWDWirePackage[WDRestoreMap[wdObj]].WriteToMachine(wdObj);
                }
            }
        }

        /// <summary>
        /// This is used by the UI to notify the user about any feeder/wp objects that won't
        /// be restored
        /// </summary>
        /// <returns></returns>
        public List<int> GetListOfWireDriveModulesNotInBackup()
        {
            // An empty result means either that every drive with wire packages found a backup or
            // that no wire packages were imported. In the second case WDRestoreMap is left as it
            // was.
            List<int> result = new List<int>();
            if (this.ListWDWirePackage.Count > 0)
            {
                List<ModuleInfo> matchingModuleList = ListWDWirePackage.Select(x => x.CurrentModule).ToList<ModuleInfo>();
                List<int> objects = PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper.GetObjectIdList(new List<ObjectClass>() {
                                                                                                        ObjectClass.WDIndexNormal,
                                                                                                        ObjectClass.WDIndexSimple
                                                                                                        });
                if (objects != null)
                {
                    // The map is rebuilt from scratch each time, so earlier AddWDToRestoreMap
                    // entries are discarded.
                    WDRestoreMap.Clear();

                    foreach (int wdObj in objects)
                    {
                        // Only drives that have the WireDriveWireStickout attribute are
                        // considered, the same test RestoreWireDrive applies when it probes with a
                        // read.
                        bool hasWirePackage = GARSAREXHelper.BLConnection.AttributeExists(wdObj, Attributes.WireDrive.WireDriveWireStickout);
                        if (hasWirePackage)
                        {

                            ModuleInfo wdModule = new ModuleInfo();

                            wdModule.ReadFromMachine(wdObj);
                            // With one imported package the loose match is used, and it always
                            // succeeds, so every drive maps to index 0. With several packages only
                            // exact sNumber and ssn pairs count, and drives without one are
                            // returned to the UI.
                            ModuleInfo matchingModule = matchingModuleList.Count == 1 ? FindMatchingModule(wdModule, matchingModuleList) :
                                                                                        FindExactMatchingModule(wdModule, matchingModuleList);

                            if (matchingModule == null)
                            {
                                result.Add(wdObj);
                                continue;
                            }

                            int index = matchingModuleList.IndexOf(matchingModule);

                            WDRestoreMap.Add(wdObj, index);
                        }

                    }

                }
            }
            return result;
        }

        /// <summary>
        /// True when a ProdMon module on the machine matches a backed-up profile selection that
        /// uses a DeviceNet byte, while no DeviceNet object is found. Returns false when no profile
        /// selection was imported.
        /// </summary>
        public bool AnalogInterfaceRequiredButMissing()
        {
            if (this.ListWeldProfileSelectionSettings.Count == 0)
            {
                return false;
            }

            
            List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
            foreach (WeldProfileSelection weldProfileSelection in this.ListWeldProfileSelectionSettings)
            {
                matchingModuleList.Add(weldProfileSelection.ModuleInfo);
            }

            List<ObjectClass> obj = new List<ObjectClass>();
            obj.Add(ObjectClass.ProductMonitoring);
            obj.Add(ObjectClass.ProductMonitoringModule);
            List<int> pmObjects = GARSAREXHelpers.GARSAREXHelper.GetObjectIdList(obj);

            foreach (int pmObj in pmObjects)
            {
                ModuleInfo existingModule = new ModuleInfo();
                existingModule.ReadFromMachine(pmObj);
                ModuleInfo matchingModule = FindMatchingModule(existingModule, matchingModuleList);

                if (matchingModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingModule);
                    int[] objList = ReadHelpers.GetObjectList();
                    int deviceNetObject = GetDeviceNetObject(objList);
                    // A backed-up profile selection that uses a DeviceNet byte needs a DeviceNet
                    // interface on the machine. A result below 1 is treated as missing.
                    if (deviceNetObject < 1 && this.ListWeldProfileSelectionSettings[index].WP_Select_Type == (int)SelectVariable.DEVICENET_BYTE)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        public void AddWDToRestoreMap(int wdObj, ModuleInfo wdModule)
        {
            if (wdModule == null)
            {
                return;
            }
            // The index comes from the order of ListWDWirePackage. Dictionary.Add throws if wdObj
            // already has an entry.
            List<ModuleInfo> wdmodules = ListWDWirePackage.Select(x => x.CurrentModule).ToList<ModuleInfo>();
            int index = wdmodules.IndexOf(wdModule);
            WDRestoreMap.Add(wdObj, index);
        }

        private void RestoreDeviceNet(int dnObj, RestoreOptions restore)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ReadFromMachine(dnObj);

            List<ModuleInfo> matchingModules = new List<ModuleInfo>();
            foreach (var item in ListDeviceNetSettings)
            {
                matchingModules.Add(item.CurrentModule);
            }

            ModuleInfo matchingModule = FindMatchingModule(moduleInfo, matchingModules);

            if (matchingModule == null)
            {
                return;
            }

            int matchIndex = matchingModules.IndexOf(matchingModule);
            // DeviceNet setup and the MACId are each written only when their sub-flag is set.
            ListDeviceNetSettings[matchIndex].WriteToMachine(
                restore.DeviceNet.HasFlag(RestoreDeviceNetOptions.DeviceNetSetup),
                restore.DeviceNet.HasFlag(RestoreDeviceNetOptions.MACId));
        }


        /// <summary>
        /// This is used to restore the Sequencer cable, sense lead and sleep/hibernate settings
        /// </summary>
        /// <param name="wsObj"></param>
        /// <param name="restore"></param>
        private void RestoreWeldSequencer(int wsObj, RestoreOptions restore)
        {

            // The cable and sleep/hibernate sections are independent. Each reads the module info
            // again and matches against its own list.
            if (restore.CableSettings.HasFlag(RestoreCableSettingsOptions.CableSettings))
            {
                ModuleInfo wsModule = new ModuleInfo();

                wsModule.ReadFromMachine(wsObj);

                List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
                foreach (var wp in this.ListCableSettings)
                {
                    matchingModuleList.Add(wp.CurrentModule);
                }

                ModuleInfo matchingWSModule = FindMatchingModule(wsModule, matchingModuleList);

                if (matchingWSModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingWSModule);
                    // Sense-lead settings ride along with the cable settings under a sub-flag of
                    // their own.
                    ListCableSettings[index].WriteToMachine(restore.CableSettings.HasFlag(RestoreCableSettingsOptions.SenseLeadSettings));
                }
            }

            if (restore.Miscellaneous.HasFlag(RestoreMiscellaneousOptions.SleepAndHibernate))
            {

                ModuleInfo wsModule = new ModuleInfo();

                wsModule.ReadFromMachine(wsObj);

                List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
                foreach (var sh in this.listSleepHibernateSettings)
                {
                    matchingModuleList.Add(sh.CurrentModule);
                }

                ModuleInfo matchingSWModule = FindMatchingModule(wsModule, matchingModuleList);

                if (matchingSWModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingSWModule);
                    this.listSleepHibernateSettings[index].WriteToMachine();
                }
            }
        }

        private bool RestoreWeldController(int wcObj, RestoreOptions restore, FlashFileSendBuffer sendBuffer, ref bool restart)
        {

            ModuleInfo weldControlModule = new ModuleInfo();

            weldControlModule.ReadFromMachine(wcObj);

            List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();

            if (restore.Miscellaneous.HasFlag(RestoreMiscellaneousOptions.WeldControllerCommandOptions))
            {
                foreach (Miscellaneous misc in this.ListMiscSettings)
                {
                    matchingModuleList.Add(misc.CurrentModule);
                }

                var matchingWCModule = FindMatchingModule(weldControlModule, matchingModuleList);

                if (matchingWCModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingWCModule);
                    ListMiscSettings[index].WriteToMachine();
                }
            }

            if (restore.Miscellaneous.HasFlag(RestoreMiscellaneousOptions.WeldControllerAdvancedOptions))
            {
                bool saveAllowArcControlOff = false;

                matchingModuleList = new List<ModuleInfo>();
                ushort allowArcControlFileValue = 0;

                // Reads WCAllowArcControlOff before the advanced write. If the attribute can't be
                // read, the before/after comparison below is skipped.
                try
                {
                    allowArcControlFileValue = GARSAREXHelper.BLConnection.ReadByteAttribute(wcObj, Attributes.WeldController.WCAllowArcControlOff);
                    saveAllowArcControlOff = true;
                }
                catch (ArcLinkError)
                {
                }

                foreach (AdvancedWeldController adv in this.ListAdvancedWeldControllerSettings)
                {
                    matchingModuleList.Add(adv.CurrentModule);
                }

                var matchingWCModule = FindMatchingModule(weldControlModule, matchingModuleList);

                if (matchingWCModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingWCModule);
                    ListAdvancedWeldControllerSettings[index].WriteToMachine();
                }


                // When the advanced write changed WCAllowArcControlOff, for example from 0 to 1,
                // the shared sendBuffer is marked to save flash-saved attributes. The flag is only
                // ever set here, never cleared. A failed second read compares 0 with the value
                // read before.
                if (saveAllowArcControlOff && (!sendBuffer.SaveFlashSavedAttributes))
                {
                    ushort newAllowArcControlValue = 0;
                    try
                    {
                        newAllowArcControlValue = GARSAREXHelper.BLConnection.ReadByteAttribute(wcObj, Attributes.WeldController.WCAllowArcControlOff);

                    }
                    catch (ArcLinkError)
                    {
                    }
                    if (newAllowArcControlValue != allowArcControlFileValue)
                    {
                        sendBuffer.SaveFlashSavedAttributes = true;
                    }
                }

            }


            if (restore.Miscellaneous.HasFlag(RestoreMiscellaneousOptions.SupervisoryOutputTimers))
            {
                // The module info is read again here and then reused by the favorites section
                // below.
                weldControlModule = new ModuleInfo();

                weldControlModule.ReadFromMachine(wcObj);

                matchingModuleList = new List<ModuleInfo>();

                foreach (var so in this.listSupervisoryOutputTimers)
                {
                    matchingModuleList.Add(so.CurrentModule);
                }

                var matchingSOModule = FindMatchingModule(weldControlModule, matchingModuleList);

                if (matchingSOModule != null)
                {
                    int index = matchingModuleList.IndexOf(matchingSOModule);
                    this.listSupervisoryOutputTimers[index].WriteToMachine();
                }
            }

            if (restore.WeldMode.HasFlag(RestoreWeldModeOptions.WeldModeFavorites))
            {
                matchingModuleList = new List<ModuleInfo>();
                foreach (var item in listWeldModeFavoritesSettings)
                {
                    matchingModuleList.Add(item.CurrentModule);
                }

                var matchingWCModule = FindMatchingModule(weldControlModule, matchingModuleList);

                if (matchingWCModule == null)
                {
                    return restart;
                }

                int index = matchingModuleList.IndexOf(matchingWCModule);
                // WCUsesComfortArcWelding is read on the object id stored in the backup entry,
                // both before and after the favorites write.
                bool oldComfortFavoritesValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    listWeldModeFavoritesSettings[index].ObjId,
                    Attributes.WeldController.WCUsesComfortArcWelding);

                listWeldModeFavoritesSettings[index].WriteToMachine();

                bool newComfortFavoritesValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(
                    listWeldModeFavoritesSettings[index].ObjId,
                    Attributes.WeldController.WCUsesComfortArcWelding);


                // This is true unless the value is false both before and after. False then true,
                // true then false and true then true all set restart, which reaches the caller as
                // danceWeldController.
                if ((oldComfortFavoritesValue != newComfortFavoritesValue) || oldComfortFavoritesValue || newComfortFavoritesValue)
                {
                    restart = true;
                }
            }
            return restart;
        }


        private void RestoreUserInterface(RestoreOptions restore, int uiObj, int wdObj)
        {
            ModuleInfo uiModule = new ModuleInfo();
            uiModule.ReadFromMachine(uiObj);
            // For each UI - the way we connect a ui to the object is checking the SSN
            List<ModuleInfo> matchingModuleList = new List<ModuleInfo>();
            foreach (var ui in this.ListUISettings)
            {
                matchingModuleList.Add(ui.ModuleInfo);
            }

            ModuleInfo matchingUIModule = FindMatchingModule(uiModule, matchingModuleList);

            if (matchingUIModule == null)
            {
                return;
            }

            int index = matchingModuleList.IndexOf(matchingUIModule);
            bool restoreSaveSettings = false;
            bool restoreNonSaveSettings = false;
            bool restoreProcedureSettings = false;
            // Saved settings are restored only when SetupSecuritySettings is selected and the
            // entry has at least one valid setup attribute.
            if (restore.UserInterface.HasFlag(RestoreUserInterfaceOptions.SetupSecuritySettings))
            {
                foreach (var setupItem in this.ListUISettings[index].SetupSecurityAttributes)
                {
                    if (setupItem.valid)
                    {
                        restoreSaveSettings = true;
                        break;
                    }
                }
            }


            // Non-saved settings depend on user memories and procedure settings depend on
            // procedure memories. Both require MemoriesAndLimits, so an entry with 0 memories of a
            // kind skips that kind.
            bool isMemoryLimits = restore.UserInterface.HasFlag(RestoreUserInterfaceOptions.MemoriesAndLimits) &&
                                  this.ListUISettings[index].NumUserMemories != 0;
            restoreProcedureSettings = isMemoryLimits;
            restoreNonSaveSettings = isMemoryLimits;

            restoreProcedureSettings = restore.UserInterface.HasFlag(RestoreUserInterfaceOptions.MemoriesAndLimits) &&
                                       this.ListUISettings[index].NumProcedureMemories != 0;

            // wdObj may be -1 when GetWireDriveObject found no drive with the same silicon serial
            // number.
            this.ListUISettings[index].WriteToMachine(uiObj, wdObj, restoreSaveSettings, restoreNonSaveSettings, restoreProcedureSettings);


        }

        /// <summary>
        /// Finds a wire drive with the correct SSN in the provided set of objects.  A -1 signifies no wire drive found with a matching Serial Number.
        /// </summary>
        /// <param name="objects"></param>
        /// <param name="ssn"></param>
        /// <returns></returns>
        private int GetWireDriveObject(int[] objects, ushort ssn)
        {
            // This returns the object id, and the last matching wire drive wins.
            // The parent wire-drive class is accepted here, although RestoreSelectedSettingsAsync
            // does not handle that class itself.
            int wireDriveObject = -1;
            for (int i = 0; i < objects.Length; i++)
            {
                var classID = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(objects[i], GARSAREX.ArcLink.Attributes.General.ClassID);
                switch (classID)
                {
                    case ObjectClass.WDIndexNormal:
                    case ObjectClass.WDIndexSimple:
                    case ObjectClass.WDParent:
                        // Each wire-drive object's SiliconSerialNumber is compared with ssn, and a
                        // later match replaces an earlier one.
                        if (ssn == GARSAREXHelper.BLConnection.ReadShortAttribute(objects[i], GARSAREX.ArcLink.Attributes.General.SiliconSerialNumber))
                        {
                            wireDriveObject = objects[i];
                        }
                        break;
                    default:
                        continue;
                }
            }
            return wireDriveObject;
        }


        /// <summary>
        /// Sends a data write to a bump-less module.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private Task<bool> SendFile(FlashFileSendBuffer buffer)
        {
            // Runs SaveAttributesAndSendFiles(true) on a pool thread. Any exception is logged and
            // rethrown into the returned task.
            return Task.Run(() =>
            {

                try
                {
                    return buffer.SaveAttributesAndSendFiles(true);
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    throw;
                }
            });
        }



        private void CheckForWeldProfileConversion(int pmObj, int numberOfProfilesToRestore, ref bool convert32to200profiles, ref bool convert200to32profiles)
        {
            // Both values are read from the live object, and profile counts other than 32 or 200
            // set nothing. For example, extension present, no extension needed and 32 profiles in
            // the file leads to a trim, while extension present, extension needed and 200 profiles
            // leads to an extension.
            bool fileHasProfileExtension = CommonHelpers.MachineHasWeldProfileExtension(pmObj);
            bool machineNeedsToExtendProfiles = CommonHelpers.MachineNeedsToExtendProfiles(pmObj);
            if (fileHasProfileExtension && !machineNeedsToExtendProfiles && numberOfProfilesToRestore == 32)
            {
                convert200to32profiles = true;
            }
            else if (fileHasProfileExtension && machineNeedsToExtendProfiles && numberOfProfilesToRestore == 200)
            {
                convert32to200profiles = true;
            }
        }


        public void RestoreEthernet(int objectId, RestoreNetworkOptions restoreOptions)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            List<ModuleInfo> matchingModules = new List<ModuleInfo>();

            moduleInfo.ReadFromMachine(objectId);
            foreach(var item in this.ListEthernetSettings)
                matchingModules.Add(item.moduleInfo);


            var matchingModule = this.FindMatchingModule(moduleInfo, matchingModules);        
            if (matchingModule == null)
                return;

            int index = matchingModules.IndexOf(matchingModule);

            // Builds the module list from each entry's moduleInfo field. TCP/IP, security and comm
            // setup are each written only when their flag is set.
            this.ListEthernetSettings[index].WriteToMachine(
                objectId,
                restoreOptions.HasFlag(RestoreNetworkOptions.TCPIP),
                restoreOptions.HasFlag(RestoreNetworkOptions.Security),
                restoreOptions.HasFlag(RestoreNetworkOptions.CommSetup));
        }


        public void RestoreSaaS(int objectId, RestoreCheckpointOptions options)
        {
            ModuleInfo moduleInfo = new ModuleInfo();
            List<ModuleInfo> matchingModules = new List<ModuleInfo>();

            moduleInfo.ReadFromMachine(objectId);
            foreach (var item in this.listSaaS)
                matchingModules.Add(item.moduleInfo);


            var matchingModule = this.FindMatchingModule(moduleInfo, matchingModules);
            if (matchingModule == null)
                return;

            int index = matchingModules.IndexOf(matchingModule);

            // The checkpoint flags are passed on whole, and the entry decides which parts to
            // write.
            this.listSaaS[index].WriteToMachine(objectId, options);
        }

        private void OnRestoreProgressChanged(int progress)
        {
            // Raised on whatever thread is running the restore loop. Nothing happens when no
            // handler is attached.
            RestoreProgressChanged?.Invoke(progress);
        }

        private void OnBackupProgressChanged(int progress)
        {
            // Raised from the pool thread that BackupToFileAsync runs on, so UI handlers must
            // marshal to their own thread.
            BackupProgressChanged?.Invoke(progress);
        }

        public event Action<int> RestoreProgressChanged;

        public event Action<int> BackupProgressChanged;

        /// <summary>
        /// Reset to 200 by each import and replaced with the count derived from a WeldScoreSector
        /// segment's size.
        /// </summary>
        public int NumberOfWeldScoreProfilesToRestore { get; private set; }

        /// <summary>
        /// Reset to 200 by each import. Each PM_Profile segment overwrites it with its own count,
        /// so the last such segment wins.
        /// </summary>
        public int NumberOfProfileLimitsToRestore { get; private set; }


        /// <summary>
        /// Reads the segments of a backup file and keeps them for a later restore.
        /// </summary>
        /// <param name="fileName"></param>
        public void ImportBackupData(string fileName, MachineOptions miscOptions, out RestoreOptions restoreOptions, out BackupFileSections backupFileSections)
        {
            // Class of the machine's first UI-memory object and first wire-drive object, or 0 when
            // none is found. They are used to tell UIMemory segments apart by the class recorded
            // in each segment.
            ObjectClass uiClass = 0, wdClass = 0;

            ListEthernetSettings.Clear();
            ListSysInfo.Clear();

            ListUISettings.Clear();
            weldScoreSector = null;

            // Defaults used when the file has no WeldScore or profile-limit segment. Conversion
            // checks compare against them.
            NumberOfWeldScoreProfilesToRestore = 200;
            NumberOfProfileLimitsToRestore = 200;

            // Stays true only while every segment read so far is UIMemory. It is cleared before
            // the switch at the first other segment, so a UIMemory segment that follows any other
            // segment is flagged false.
            bool isUSBContent = true;
            ListDeviceNetSettings.Clear();
            ListOutOfLimitActions.Clear();
            ListCableSettings.Clear();
            ListMiscSettings.Clear();
            ListWirePackageSettings.Clear();
            ListWeldProfileSelectionSettings.Clear();
            ListProfileLimits.Clear();
            ListWireFeederSettings.Clear();
            listProdMonRev.Clear();
            listSaaS.Clear();
            ListAnybusSettings.Clear();
            listWifiSettings.Clear();
            listMQTTSettings.Clear();
            listSleepHibernateSettings.Clear();
            listSupervisoryOutputTimers.Clear();
            ListJobModeControllers.Clear();
            ListWDWirePackage.Clear();
            listCoolArcSettings.Clear();
            listWeldModeFavoritesSettings.Clear();
            ListAdvancedWeldControllerSettings.Clear();

            List<ObjectClass> firstUIMemory = new List<ObjectClass>();
            firstUIMemory.Add(GARSAREX.ArcLink.ObjectClass.UIMemory);
            firstUIMemory.Add(GARSAREX.ArcLink.ObjectClass.UIMemories_2);
            List<ObjectClass> firstWireDrive = new List<ObjectClass>();
            firstWireDrive.Add(GARSAREX.ArcLink.ObjectClass.WDIndexNormal);
            firstWireDrive.Add(GARSAREX.ArcLink.ObjectClass.WDIndexSimple);


            int uiObject = GARSAREXHelper.GetObjectId(firstUIMemory);
            if (uiObject > 0)
                uiClass = (ObjectClass)ReadGeneral.GetClassId(uiObject);


            int wdObject = GARSAREXHelper.GetObjectId(firstWireDrive);
            if (wdObject > 0)
                wdClass = (ObjectClass)ReadGeneral.GetClassId(wdObject);

            // A fresh RestoreOptions, so only segments present in this file set flags.
            restoreOptions = new RestoreOptions();

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Throws ApplicationException when the header type is not Backup. The stream is
                // left just past the header, where the first segment starts.
                VerifyFileHeader(fs);
                BinaryReader br = new BinaryReader(fs);

                while (fs.Position < fs.Length)
                {
                    // Each segment opens with an id and a payload length, both passed through
                    // conv_endian, and then a reserved word read as is. A non-zero reserved word
                    // is only traced.
                    BackupSegment seg = (BackupSegment)conv_endian(br.ReadUInt32());
                    uint len = conv_endian(br.ReadUInt32());
                    logger.Debug("Segment: {0}", seg);
					logger.Debug(" expected: {0} bytes", len);

                    var reserved = br.ReadUInt32();
                    if (reserved != 0)
                    {
                        Trace.WriteLine("Reserved");
                    }

                    if (seg != BackupSegment.UIMemory)
                    {
                       isUSBContent = false;
                    }
                    // read the segment - no verification is done, other than having a valid file type and version number
                    long startPosition = fs.Position;
                    switch (seg)
                    {
	                    case BackupSegment.ProdMonRev:
		                    ProdMonRev prodMonRev = new ProdMonRev();
		                    prodMonRev.ReadFromStream(br);
		                    listProdMonRev.Add(prodMonRev);
		                    break;

	                    case BackupSegment.SystemInfo:
                            SystemInfo newSysInfo = new SystemInfo();
                            newSysInfo.ReadFromStream(br, len);
                            ListSysInfo.Add(newSysInfo);
                            break;
                        case BackupSegment.EthernetSettings:
                            EthernetSettings eth = new EthernetSettings();
                            eth.ReadFromStream(br, len);
                            this.ListEthernetSettings.Add(eth);
                            // Some segments assign their option group outright, which replaces any
                            // flag set earlier in the same group. The UI, setup, wire feeder, miscellaneous,
                            // advanced weld controller, ProdMon, sleep/hibernate and
                            // supervisory-timer segments combine flags with |=.
                            restoreOptions.Network = RestoreNetworkOptions.NetworkSettings;
                            // Ethernet, job memory, WeldScore, cable, DeviceNet, SaaS, Anybus,
                            // Wifi, water cooler and favorites segments assign their option group
                            // outright.
                            break;
                        case BackupSegment.UIMemory:
                            var userInterface = UserInterfaceController.GetUserInterface();
                            userInterface.IsUSBContent = isUSBContent;                            
                            userInterface.ReadFromStream(br, len);
                            this.ListUISettings.Add(userInterface);
                            // A UIMemory segment recorded with the machine's UI class counts as UI
                            // settings. One recorded with the machine's wire-drive class counts as
                            // wire-feeder and setup settings. Any other class is stored without
                            // setting a flag.
                            if (userInterface.ModuleInfo.objClass == uiClass)
                            {
                                restoreOptions.UserInterface = RestoreUserInterfaceOptions.UserInterfaceSettings;
                            }
                            else if (userInterface.ModuleInfo.objClass == wdClass)
                            {
                                restoreOptions.WireFeeder |= RestoreWireFeederOptions.WireFeederSettings;
                                restoreOptions.WireFeeder |= RestoreWireFeederOptions.SetupSettings;
                            }
                            break;
                        case BackupSegment.JobMemories:
                            IJobMemoryManager jobMemoryManager = new JobModeController(0);
                            jobMemoryManager.ReadFromStream(br, len);
                            ListJobModeControllers.Add(jobMemoryManager);
                            restoreOptions.JobModeInterface = RestoreJobModeInterfaceOptions.JobModeSettings;
                            break;
                        case BackupSegment.WeldScoreSector:
                            // The WeldScore profile count is derived from the segment length, and
                            // the sector then reads its payload straight from the FileStream
                            // instead of the BinaryReader.
                            NumberOfWeldScoreProfilesToRestore = WeldScoreTrainingSector.NumberOfProfilesFromSegmentSize((int)len);
                            weldScoreSector = new WeldScoreTrainingSector(NumberOfWeldScoreProfilesToRestore);
                            weldScoreSector.Read(fs);
                            restoreOptions.WeldScore = RestoreWeldScoreOptions.WeldScoreParameters;
                            break;

                        case BackupSegment.CableSettings:
                            var cabsetting = new CableSettings();
                            cabsetting.ReadFromStream(br);
                            ListCableSettings.Add(cabsetting);
                            restoreOptions.CableSettings = RestoreCableSettingsOptions.CableSettings;
                            break;

                        case BackupSegment.Miscellaneous:
                            var misc = new Miscellaneous();
                            misc.ReadFromStream(br, len);
                            ListMiscSettings.Add(misc);
                            restoreOptions.Miscellaneous |= RestoreMiscellaneousOptions.WeldControllerOptions;
                            break;

                        case BackupSegment.AdvancedWeldControllerSettings:
                            var adv = new AdvancedWeldController(0, 0, 0, 0, false,false, false, false);
                            adv.ReadFromStream(br, len);
                            ListAdvancedWeldControllerSettings.Add(adv);
                            restoreOptions.Miscellaneous |= RestoreMiscellaneousOptions.WeldControllerAdvancedOptions;
                            break;

                        case BackupSegment.DeviceNet:
                            var dn = new DeviceNet();
                            dn.ReadFromStream(br);
                            ListDeviceNetSettings.Add(dn);
                            restoreOptions.DeviceNet = RestoreDeviceNetOptions.DeviceNetSettings;
                            break;

                        case BackupSegment.PM_Wire_Package:
                            var wpProcModule = new WirePackageTab(ObjectClass.ProductMonitoring, -1);
                            wpProcModule.ReadFromStream(br);
                            ListWirePackageSettings.Add(wpProcModule);
                            restoreOptions.ProdMon |= RestoreProdMonOptions.WirePackageSettings;
                            break;

                        case BackupSegment.WireFeeder:
                            var wfeed = new WireFeeder(-1);
                            wfeed.ReadFromStream(br, len);
                            ListWireFeederSettings.Add(wfeed);
                            restoreOptions.WireFeeder |= RestoreWireFeederOptions.WireFeederSettings;
                            break;

                        case BackupSegment.SetupSettings:
                            var setup = new SetupParameters();
                            setup.ReadFromStream(br, len);
                            ListUISettings.Add((IUserInterface)(UserInterface)setup);
                            // Both branches leave SetupSettings set and keep any flags already
                            // there.
                            if (restoreOptions.WireFeeder == RestoreWireFeederOptions.None)
                                restoreOptions.WireFeeder = RestoreWireFeederOptions.SetupSettings;
                            else
                                restoreOptions.WireFeeder |= RestoreWireFeederOptions.SetupSettings;
                            break;

                        case BackupSegment.PM_OOL_Actions:
                            var ool = new OutOfLimitActions();
                            ool.ReadFromStream(br, len);
                            ListOutOfLimitActions.Add(ool);
                            restoreOptions.ProdMon |= RestoreProdMonOptions.OutOfLimitActionSettings;
                            break;

                        case BackupSegment.PM_Profile:
                            var profileLimits = new ProfileLimitsTab(-1);
                            profileLimits.ReadFromStream(br);
                            ListProfileLimits.Add(profileLimits);
                            NumberOfProfileLimitsToRestore = profileLimits.ProfileLimits.Count;
                            restoreOptions.ProdMon |= RestoreProdMonOptions.WeldProfileLimits;
                            break;


                        case BackupSegment.PM_Profile_Selection:
                            var profSelection = new WeldProfileSelection();

                            profSelection.ReadFromStream(br, len);
                            ListWeldProfileSelectionSettings.Add(profSelection);
                            restoreOptions.ProdMon |= RestoreProdMonOptions.WeldProfileSelectionMethod;
                            break;

                        case BackupSegment.SaaS:
                            try
                            {
                                // SaaS data is imported only when a master Ethernet object exists
                                // and its SaaSMode attribute can be read. Otherwise, or on any
                                // exception during the read, the stream is moved to the segment's
                                // end so the length check still passes.
                                var objectId = GARSAREXHelpers.GARSAREXHelper.FindMasterEthernetObject();
                                if (objectId >= 0)
                                {
                                    GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, GARSAREX.ArcLink.Attributes.SaaS.SaaSMode);
                                    var saas = new SaaS(objectId);
                                    saas.ReadFromStream(br, len);
                                    this.listSaaS.Add(saas);
                                    restoreOptions.Checkpoint = RestoreCheckpointOptions.CheckpointSettings;
                                }
                                else
                                {
                                    fs.Position = startPosition + len;
                                }
                            }
                            catch
                            {
                                fs.Position = startPosition + len;
                            }

                            break;

                        case BackupSegment.AnyBus:
                            // 'continue' here skips both the debug log and the length check. The
                            // seek has already aligned the stream on the next segment. The Wifi
                            // case does the same.
                            if (!miscOptions.HasAnybus)
                            {
                                fs.Position += len;
                                continue;
                            }
                            var ab = new Anybus(false, false, false, false, false, 0, 0, 0);
                            ab.ReadFromStream(br, len);
                            ListAnybusSettings.Add(ab);
                            restoreOptions.Anybus = RestoreAnybusOptions.AnybusSettings;
                            break;
                        case BackupSegment.WiFi:
                            if (!miscOptions.HasWifi)
                            {
                                fs.Position += len;
                                continue;
                            }
                            var wifi = new WiFi();
                            wifi.ReadFromStream(br, len);
                            this.listWifiSettings.Add(wifi);
                            restoreOptions.Wifi = RestoreWifiOptions.WifiSettings;
                            break;
                        case BackupSegment.MQTT:
                            // No option flag is set for MQTT. Restoring it depends on
                            // RestoreWifiOptions.MQTTSettings being set by the caller.
                            if (miscOptions.SupportsMQTT)
                            {
                                var mqtt = new MQTTBackupSettings();
                                mqtt.ReadFromStream(br, len);
                                this.listMQTTSettings.Add(mqtt);
                            }
                            else
                            {
                                fs.Position += len;
                            }
                            break;
                        case BackupSegment.SmartWaterCooler:
                            if (miscOptions.HasSmartCooler)
                            {
                                var ca = new CoolArc();
                                ca.ReadFromStream(br, len);
                                this.listCoolArcSettings.Add(ca);
                                restoreOptions.WaterCooler = RestoreWaterCoolerOptions.WaterCoolerSettings;
                            }
                            else
                            {
                                fs.Position += len;
                            }
                            break;
                        case BackupSegment.SleepHibernate:
                            if (miscOptions.SupportsSleepHibernate)
                            {
                                var sh = new SleepHibernate();
                                sh.ReadFromStream(br);
                                this.listSleepHibernateSettings.Add(sh);
                                restoreOptions.Miscellaneous |= RestoreMiscellaneousOptions.SleepAndHibernate;
                            }
                            else
                            {
                                fs.Position += len;
                            }
                            break;
                        case BackupSegment.SupervisoryOutputTimers:
                            if (miscOptions.SupportsSupervisoryTimers)
                            {
                                var so = new SupervisoryOutputTimers();
                                so.ReadFromStream(br, len);
                                this.listSupervisoryOutputTimers.Add(so);
                                restoreOptions.Miscellaneous |= RestoreMiscellaneousOptions.SupervisoryOutputTimers;
                            }
                            else
                            {
                                fs.Position += len;
                            }
                            break;
                        case BackupSegment.WeldModeFavorites:
                            if (miscOptions.SupportsFavorites)
                            {
                                var favorites = new WeldModeFavorites();
                                favorites.ReadFromStream(br);
                                this.listWeldModeFavoritesSettings.Add(favorites);
                                restoreOptions.WeldMode = RestoreWeldModeOptions.WeldModeFavorites;
                            }
                            else
                            {
                                fs.Position += len;
                            }
                            break;
                        // Wire-drive packages are typed with the machine's first wire-drive class,
                        // and they set the same WirePackageSettings flag as ProdMon packages.
                        case BackupSegment.WD_Wire_Package:
                            var wp = new WirePackageTab(wdClass, -1);
                            wp.ReadFromStream(br);
                            ListWDWirePackage.Add(wp);
                            restoreOptions.ProdMon |= RestoreProdMonOptions.WirePackageSettings;
                            break;
                        default:
                            // Unknown segment ids are skipped by their length, so files with newer
                            // segments still import.
                            fs.Position += len;
                            break;
                    }
                    logger.Debug(" actual:   {0} bytes", fs.Position - startPosition);
                    // A reader that took more or fewer bytes than the declared length aborts the
                    // whole import. The lists already filled by then are kept on the instance.
                    if (fs.Position - startPosition != len)
					{
						logger.Error("Invalid {0} segment in backup file. Expected {1} bytes. Read {2} bytes.", seg, len, fs.Position - startPosition);
						throw new InvalidDataException("Error reading backup file.");
					}
                }
            }


            // Each section flag is true when at least one segment of that kind was imported.
            backupFileSections = new BackupFileSections()
            {
                UI = (this.ListUISettings.Count > 0),
                Ethernet = (this.ListEthernetSettings.Count > 0),
                WeldScoreSector = (this.weldScoreSector != null),
                CableSettings = (this.ListCableSettings.Count > 0),
                Misc = (this.ListMiscSettings.Count > 0),
                AdvancedWeldController = (this.ListAdvancedWeldControllerSettings.Count > 0),
                DeviceNet = (this.ListDeviceNetSettings.Count > 0),
                OutOfLimitActions = (this.ListOutOfLimitActions.Count > 0),
                ProfileLimits = (this.ListProfileLimits.Count > 0),
                WeldProfileSelection = (this.ListWeldProfileSelectionSettings.Count > 0),
                WirePackage = (this.ListWirePackageSettings.Count > 0),
                WireFeeder = (this.ListWireFeederSettings.Count > 0),
                SaaS = (this.listSaaS.Count > 0),
                SleepHibernate = (this.listSleepHibernateSettings.Count > 0),
                Wifi = (this.listWifiSettings.Count > 0),
                SupervisoryTimers = (this.listSupervisoryOutputTimers.Count > 0),
                JobMemories = (this.ListJobModeControllers.Count > 0)
            };
        }

        /// <summary>
        /// This method verifies that the specified fileStream matches the Backup type file and the version of the file
        /// </summary>
        /// <param name="fileStream">represents the filestream to be examined</param>
        private static void VerifyFileHeader(FileStream fileStream)
        {
            FileHeader header = new FileHeader();
            header.ReadFromFile(fileStream);
            // Only the type field is checked here. A wrong type ends the import before any segment
            // is read.
            if (header.type != FileType.Backup)
            {
                throw new ApplicationException(Localizer.GetLocalizedUIString("msg_incorrectFileType"));
            }
        }

        /// <summary>
        /// Creates a backup file of the connected machine.
        /// </summary>
        /// <param name="filename">The name of the file to be written</param>
        /// <param name="options">The asset options of the machine being written - used for gating options</param>
        /// <returns></returns>
        public Task BackupToFileAsync(string filename, MachineOptions options)
        {
            // Runs entirely on a pool thread. FileMode.Create replaces an existing file of the
            // same name.
            return Task.Run(() =>
            {
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    BinaryWriter bw = new BinaryWriter(fs);
                    // The header carries the current local time and date as short strings
                    // formatted for the current culture.
                    FileHeader fh = new FileHeader()
                    {
                        type = FileType.Backup,
                        time = DateTime.Now.ToShortTimeString(),
                        date = DateTime.Now.ToShortDateString()
                    };

                    bw.Write(fh.GetBytes());

                    ProdMonRev prodMonRev = new ProdMonRev();
                    prodMonRev.ReadFromMachine();
                    // Write the prodmon rev
                    bw.Write(conv_endian((uint)BackupSegment.ProdMonRev));

                    BackupWriter.WriteToStream prodMonRevWriteToStream = prodMonRev.WriteToStream;
                    BackupWriter.WriteSegment(fs, bw, prodMonRevWriteToStream);

                    int[] objList = GARSAREXHelper.BLConnection.SearchObjects();
                    byte[] backup = new byte[0];
                    int progressIncrement = CalculateProgressIncrement(objList.Length);
                    int currentProgress = 0;
                    foreach (int obj in objList)
                    {
                        currentProgress += progressIncrement;
                        OnBackupProgressChanged(currentProgress);
                        int backupLength = backup.Length;

                        // Objects that produce no bytes for the given options are skipped. The
                        // others are appended to one array in object-list order.
                        byte[] segBytes = BackupWriter.GetBackupSegmentBytes(obj, options);

                        if (segBytes.Length != 0)
                        {
                            Array.Resize(ref backup, backup.Length + segBytes.Length);
                            Array.Copy(segBytes, 0, backup, backupLength, segBytes.Length);
                        }
                    }
                    OnBackupProgressChanged(100);
                    // All object segments are written in one block after the loop, so a failure
                    // partway through leaves only the header and the ProdMonRev segment in the
                    // file.
                    bw.Write(backup);
                    bw.Flush();
                }
            });
        }

        /// <summary>
        /// Without a USB drive, returns the save directory, and the ref parameters are left
        /// unchanged.
        /// </summary>
        public string GetBackupFileDirectory(DriveInfo usbDrive, ref string defaultFileExtension, ref DirectoryInfo newWorkFolder)
        {
            string initialDirectory;
            if (usbDrive != null)
            {
                DirectoryInfo driveRoot = usbDrive.RootDirectory;
                string zalberixFolderPath = driveRoot.FullName + USBDrive.LEMRootFolder;
                defaultFileExtension = USBDrive.LEMFileNameDotExtension(LEMWorkType.Memories);

                // When the root folder is absent, the drive root is offered and nothing is
                // created. The work subfolder is created only when the root folder exists but the
                // subfolder doesn't, and only then is newWorkFolder set.
                if (!Directory.Exists(zalberixFolderPath))
                {
                    initialDirectory = driveRoot.FullName;
                }
                else
                {

                    initialDirectory = driveRoot.FullName + USBDrive.LEMSubfolder(LEMWorkType.Memories);

                    // Check if WorkFolder exists and handle cases when it does not
                    if (Directory.Exists(initialDirectory))
                    {
                        return initialDirectory;
                    }

                    newWorkFolder = driveRoot.Root.CreateSubdirectory(USBDrive.LEMSubfolder(LEMWorkType.Memories));
                    initialDirectory = newWorkFolder.FullName;
                }
            }
            else
            {
                initialDirectory = CommonHelpers.GetSaveDirectory();
            }
            return initialDirectory;
        }

        /// <summary>
        /// Verifies the user has sufficient access to the USB drive.
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        /// 
        public bool CheckForUSBDriveAccess(DirectoryInfo root)
        {
            bool hasCorrectAccess = false;
            //try creating a subfolder in Zalberix USB directory (need to dothis so as not to conflict
            //with other processes that could delete the file.
            string testDir = root.FullName + USBDrive.LEMRootFolder + System.IO.Path.DirectorySeparatorChar + "TestTemp";

            var newDir = new DirectoryInfo(testDir);

            if (!Directory.Exists(testDir))
                Directory.CreateDirectory(testDir);

            //create a temp file  
            string testFileName = @"unused.txt";
            // Access counts as confirmed once the text is written and the stream closed. Failures
            // in creating the folder or opening the file come out as exceptions, not as false.
            using (FileStream fs = File.OpenWrite(testDir + System.IO.Path.DirectorySeparatorChar + testFileName))
            {
                byte[] info = Encoding.Default.GetBytes(@"’This file is used for testing write access to the Zalberix USB by Power Wave Manager during Zalberix USB Backup operations.   If this file is found left on a Zalberix USB, it can safely be deleted.   It is normally deleted by Power Wave Manager after each write access test.");
                fs.Write(info, 0, info.Length);
                fs.Close();

                hasCorrectAccess = true;

                // Failure to delete the test file is ignored, since access has already been
                // confirmed.
                try
                {
                    FileInfo tempFile = new FileInfo(testDir + System.IO.Path.DirectorySeparatorChar + testFileName);
                    tempFile.Delete();
                }
                catch (Exception)
                {

                }
            }

            return hasCorrectAccess;
        }

        /// <summary>
        /// Writes diagnostic message to NLog
        /// </summary>
        /// <param name="flashbuf"></param>
        private void LogFlashBufferInfo(FlashFileSendBuffer flashbuf)
        {
            // Written at Trace level: file count, embedded object id and module id of each buffer
            // just before it is flashed.
            logger.Trace("FlashBufferInfo");
            logger.Trace(String.Format("Filecount: {0}", flashbuf.Count));
            logger.Trace(String.Format("Embedded object id: {0}", flashbuf.EmbeddedObjectId));
            logger.Trace(String.Format("ModuleId: {0}", flashbuf.ModuleId));
        }

    }
}
