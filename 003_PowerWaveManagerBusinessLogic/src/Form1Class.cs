/*
 * Gathers facts about the machine behind the shared GARSAREXHelper.BLConnection by walking its
 * object list and sorting objects by class id into user interfaces, wire drives, accessories,
 * network modules and the weld controller. Many methods store what they find in public flags,
 * lists and WeldControllerModule, and later calls read that state, so call order matters:
 * ReadListofAccessories sets HasSmartCooler before HasDumbCooler reads it, and the Set methods
 * must run before GetMachineOptions copies the flags. Group membership comes from each object's
 * group-assignment bits, which are compared between user interfaces and wire drives. A few methods
 * write server addresses back to the machine.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.MQTT;

namespace PowerWaveManager.BusinessLogic
{

    /// <summary>
    /// Class for containing objects found when PowerWaveManager searches for the machine and populates the Form1 screen
    /// </summary>
    /// <remarks>This class contains all of the extra stuff that we need for the machine that does not directly
    /// relate to WeldCell.Machine</remarks>
    public class Form1Class
    {
        #region Private members and constructor
        /// <summary>
        /// When the software version of object 0 contains this text, NumberOfFeedheads returns 2
        /// without scanning any objects.
        /// </summary>
        public const string PipeFabSNumber = "S33329";

        /// <summary>
        /// Raw class ids compared with ReadGeneral.GetClassId results where no named ObjectClass
        /// member is used. 24 and 25 drive the pairing logic in ReadListofAccessories, and 29 is
        /// recorded there as an advanced module.
        /// </summary>
        private const ushort CcmClassId = 24;
        private const ushort PmInstrumentClassId = 25;
        private const ushort AdvancedModuleClassId = 29;
        /// <summary>
        /// Cast to ObjectClass so it can sit in switch cases beside DigitalMeter and WireFeeder,
        /// where it is handled as another kind of wire drive.
        /// </summary>
        private const ushort ExtendedWireDriveClassId = 32770;

        /// <summary>
        /// The NLog logger instance
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();

        public bool IsPipefabOr300C = false;

        /// <summary>
        /// Cleared and rebuilt by ReadListofAccessories. NumberOfAccessories,
        /// NumberOfAdvancedModules and HasSmartCooler all read from it.
        /// </summary>
        public List<AccessoryInfoClass> Accessories = new List<AccessoryInfoClass>();

        /// <summary>
        /// Replaced with a new list object on each ReadListofEthernetModules call, so references
        /// held from before keep the old contents.
        /// </summary>
        public List<PowerWaveManagerEthernetModule> EthernetModules = new List<PowerWaveManagerEthernetModule>();

        public Form1Class()
        {
        }

        #endregion Private members and constructor

        /// <summary>
        /// Tells whether or not the machine has an ANYBUS module
        /// </summary>
        public bool HasAnybus { get; set; }

        /// <summary>
        /// Tells whether or not the machine has a WiFi module
        /// </summary>
        public bool HasWifi { get; set; }

        /// <summary>
        /// Tells whether or not the machine has a WiFi device connected
        /// </summary>
        public bool HasWifiDevice { get; set; }

        /// <summary>
        /// Tells whether or not the machine has a Bluetooth module
        /// </summary>
        public bool HasBluetooth { get; set; }

        /// <summary>
        /// Tells whether or not the machine has an on-board Smart Cooler
        /// </summary>
        public bool HasSmartCooler { get; set; }

        /// <summary>
        /// Tells whether or not the machine has an Automation Interface module
        /// </summary>
        public bool HasAutomationInterface { get; set; }

        /// <summary>
        /// The number of wire feeders in the system
        /// </summary>
        public int NumberofWireFeeders { get; set; }

        /// <summary>
        /// Tells whether or not the power source supports full sleep or hibernation
        /// </summary>
        public bool SupportsSleepHibernate { get; set; }

        /// <summary>
        /// Tells whether or not the power source supports Supervisory Timers
        /// </summary>
        public bool SupportsSupervisoryTimers { get; set; }

        /// <summary>
        /// Tells whether or not the power source supports Favorite Weld Modes
        /// </summary>
        public bool SupportsFavorites { get; set; }

        /// <summary>
        /// Set only by SetSupportsMQTT: true once a Production Monitoring module exposes the
        /// message broker attribute, false otherwise.
        /// </summary>
        public bool SupportsMQTT { get; set; }

        /// <summary>
        /// Assigned by SetWeldController. It is null until a BulkModule or ArcLinkDevice object is
        /// found, and it keeps its earlier value when a later scan finds none. HasDumbCooler and
        /// SupportsCalibration both test it for null.
        /// </summary>
        public PowerWaveManagerWeldContModule WeldControllerModule { get; private set; }

        /// <summary>
        /// Checks if preferences directory is invalidated
        /// </summary>
        /// <param name="appPath"></param>
        /// <returns></returns>
        public bool IsPreferencesDirectoryInvalid(string appPath)
        {
            // The directory is invalid when it does not exist, or when it equals the application
            // path plus a trailing backslash, compared case-insensitively. For example, appPath
            // C:\App with save directory c:\app\ is invalid. Only a valid directory is logged.
            var directory = CommonHelpers.GetSaveDirectory();
            var appDirectory = appPath + "\\";
            if (!System.IO.Directory.Exists(directory) || directory.Equals(appDirectory, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            logger.Info("File Save Directory: " + directory);
            return false;
        }
        /// <summary>
        /// Tells whether or not the system has a Multi-Process User Interface
        /// </summary>
        /// <returns>true if a Multi-Process User Interface is present, false otherwise</returns>
        public bool HasUserInterface()
        {
            bool returnValue = false;

            if (GARSAREXHelper.BLConnection == null)
            {
                return returnValue;
            }
            // Iterates the ids returned by SearchObjects and reads each class directly from them.
            // It stops at the first match, and a ConnectedDevice counts as a user interface just
            // like the two UI classes.
            foreach (int i in GARSAREXHelper.BLConnection.SearchObjects())
            {

                ObjectClass objectClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(i, Attributes.General.ObjectClass);
                switch (objectClass)
                {
                    case ObjectClass.ConnectedDevice:
                    case ObjectClass.UserInterfaceDeluxe:
                    case ObjectClass.UserInterface:
                        returnValue = true;
                        break;
                }
                if (returnValue)
                {
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Tells whether or not the memories are present for a given feedhead
        /// on a given group
        /// </summary>
        /// <param name="groupId">Group number of interested</param>
        /// <param name="feedheadId">Feedhead number of interested</param>
        /// <returns>True if memories are present on given group and feedhead</returns>
        public bool AreMemoriesPresent(int groupId, int feedheadId)
        {
            // Any group or feedhead above 1 is reported as having memories without touching the
            // machine. Only requests for group 1 or lower and feedhead 1 or lower are checked
            // against the connection.
            if (groupId > 1 || feedheadId > 1)
            {
                return true;
            }

            if (GARSAREXHelper.BLConnection == null)
            {
                return false;
            }

            int[] machineObjects = ReadHelpers.GetObjectList();

            // The loop index itself is passed as the object number, so objects are taken as
            // numbered 0 to Length-1.
            for (int i = 0; i < machineObjects.Length; i++)
            {
                ObjectClass objectClass = (ObjectClass)ReadGeneral.GetClassId(i);
                switch (objectClass)
                {
                    case ObjectClass.ConnectedDevice:
                    case ObjectClass.UserInterfaceDeluxe:
                    case ObjectClass.UserInterface:
                        break;
                    default:
                        continue;
                }


                // The group masks are tested in order Group1 to Group4, and the first one that
                // matches sets the group. An object assigned to several groups therefore takes the
                // earliest, and -1 means no mask matched.
                int groupIdentifier = 0;
                byte groupAssignment = ReadGeneral.GetGroupAssignment(i);
                if (Convert.ToBoolean(groupAssignment & ReadGeneral.Group1Mask))
                {
                    groupIdentifier = ReadGeneral.Group1;
                }
                else if (Convert.ToBoolean((groupAssignment & ReadGeneral.Group2Mask) >> 1))
                {
                    groupIdentifier = ReadGeneral.Group2;
                }
                else if (Convert.ToBoolean((groupAssignment & ReadGeneral.Group3Mask) >> 2))
                {
                    groupIdentifier = ReadGeneral.Group3;
                }
                else if (Convert.ToBoolean((groupAssignment & ReadGeneral.Group4Mask) >> 3))
                {
                    groupIdentifier = ReadGeneral.Group4;
                }
                else
                {
                    groupIdentifier = -1;
                }
                if (groupId == groupIdentifier)
                {
                    int memoriesIndex;
                    int objectIndex = i;
                    // A missing memories attribute surfaces as ArcLinkError. In that case the
                    // count is inferred from the controller architecture: a B500 controller means
                    // no memories, and any other architecture is given the fixed
                    // UIMemoriesFetchClass count.
                    try
                    {

                        memoriesIndex = ReadHelpers.GetUserInterfaceMemoriesHigh(objectIndex);
                    }
                    catch (GARSAREX.ArcLinkError)
                    {
                        memoriesIndex = ReadHelpers.GetArchitecture(ReadHelpers.GetObject(0,
                            ObjectClass.ControllerModule)) == PowerWaveArchitecture.B500 ?
                            0 : UIMemoriesFetchClass.NumberOfUserInterfaceMemories;
                    }

                    // Returns at the first user interface found in the requested group, so later
                    // interfaces in the same group are never read. If no interface is in that
                    // group, the method falls through to false.
                    return memoriesIndex > 0;
                }
            }
            return false;
        }

        /// <summary>
        /// 	Determines whether the specified Feedhead is present.
        /// </summary>
        /// <param name="groupID">GroupID</param>
        /// <param name="feedheadID">FeedheadID</param>
        /// <returns>
        ///     <c>true</c> 
        ///         if the specified Feedhead is present; 
        ///     otherwise, <c>false</c>.
        ///</returns>
        public bool IsFeedheadPresent(int groupID, int feedheadID)
        {
            bool isPresent = false;
            List<ControllerModuleClass> ControllerList = new List<ControllerModuleClass>();
            ControllerList.Clear(); //should already be empty//
            // Requires a live GARSAREXHelper.BLConnection. The method makes two passes over the
            // same ids: the first builds a controller record per user-interface object, and the
            // second matches each wire drive to one of those records.
            int[] machineObjects = GARSAREXHelper.BLConnection.SearchObjects();

            foreach (var t in machineObjects)
            {
                ObjectClass objectClass = (ObjectClass)ReadGeneral.GetClassId(t);
                switch (objectClass)
                {
                    case ObjectClass.ConnectedDevice:
                    case ObjectClass.UserInterfaceDeluxe:
                    case ObjectClass.UserInterface:
                        break;
                    default:
                        continue;
                }
                // ReadFromMachine fills the record from the UI object, and the feedhead count is
                // then overridden. Deluxe interfaces get the dual maximum, ConnectedDevice gets
                // zero, and plain interfaces keep what was read.
                ControllerModuleClass aController = new ControllerModuleClass();
                aController.ReadFromMachine(t);
                
                switch (objectClass)
                {
                    case ObjectClass.UserInterfaceDeluxe:
                        aController.NumberOfFeedHeads = GeneralConstants.MaxFeedheadCountDuallInterface;
                        break;
                    case ObjectClass.ConnectedDevice:
                        aController.NumberOfFeedHeads = 0;
                        break;
                    default:
                        break;
                }

                ControllerList.Add(aController);
            }

            // Second pass: only DigitalMeter, WireFeeder and the extended wire drive class are
            // treated as feedheads here.
            foreach (int t in machineObjects)
            {
                ObjectClass objectClass = (ObjectClass)ReadGeneral.GetClassId(t);
                switch (objectClass)
                {
                    case ObjectClass.DigitalMeter:
                    case ObjectClass.WireFeeder:
                    case (ObjectClass)ExtendedWireDriveClassId:
                        break;
                    default:
                        continue;
                }
                ControllerModuleClass foundController = null;
                int groupAssignment = ReadGeneral.GetGroupAssignment(t);

                // The loop does not break, so when several controllers share group bits with the
                // drive, the last one in ControllerList is chosen.
                foreach (ControllerModuleClass controlModule in ControllerList)
                {
                    byte uiGroupAssignment = ReadGeneral.GetGroupAssignment(controlModule.UserInterfaceObject);

                    // Only the low four group bits are compared. For example, drive 0x06 with UI
                    // 0x02 gives 0x02, which is a match. Drive 0x04 with UI 0x02 gives 0, so that
                    // controller is not chosen.
                    int groupMask = (groupAssignment & uiGroupAssignment) & 0x0F;

                    if (groupMask > 0)
                    {
                        foundController = controlModule;
                    }
                }

                if (foundController != null)
                {
                    int groupIdentifier = 0;
                    byte uiGroupAssignment =
                        ReadGeneral.GetGroupAssignment(foundController.UserInterfaceObject);

                    // The controller's group is recomputed from its UI object each time a drive
                    // matches it, using the same first-mask-wins order as elsewhere.
                    if (Convert.ToBoolean(uiGroupAssignment & ReadGeneral.Group1Mask))
                    {
                        foundController.Group = ReadGeneral.Group1;
                    }
                    else if (Convert.ToBoolean((uiGroupAssignment & ReadGeneral.Group2Mask) >> 1))
                    {
                        foundController.Group = ReadGeneral.Group2;
                    }
                    else if (Convert.ToBoolean((uiGroupAssignment & ReadGeneral.Group3Mask) >> 2))
                    {
                        foundController.Group = ReadGeneral.Group3;
                    }
                    else if (Convert.ToBoolean((uiGroupAssignment & ReadGeneral.Group4Mask) >> 3))
                    {
                        foundController.Group = ReadGeneral.Group4;
                    }
                    else
                    {
                        foundController.Group = -1;
                    }
                    groupIdentifier = foundController.Group;


                    groupAssignment = ReadGeneral.GetGroupAssignment(t);
                    // A multi-feedhead controller places each drive in slot 1 or slot 2 by
                    // comparing the drive's group with its own. A controller in Group1 with a
                    // drive in Group2 fills slot 2. A controller in Group2 with a drive in Group2
                    // fills slot 1. A Group4 drive always fills slot 2, and a drive with no group
                    // bits clears both identifiers.
                    if (foundController.NumberOfFeedHeads > 1)
                    {
                        if (Convert.ToBoolean(groupAssignment & ReadGeneral.Group1Mask))
                        {
                            foundController.FeedHeadIdentifier1 = ReadGeneral.Group1;
                            foundController.WireDrive1Object = t;
                        }
                        else if (Convert.ToBoolean((groupAssignment & ReadGeneral.Group2Mask) >> 1))
                        {
                            if (groupIdentifier == ReadGeneral.Group1)
                            {
                                foundController.FeedHeadIdentifier2 = ReadGeneral.Group2;
                                foundController.WireDrive2Object = t;
                            }
                            else if (groupIdentifier == ReadGeneral.Group2)
                            {
                                foundController.FeedHeadIdentifier1 = 1;
                                foundController.WireDrive1Object = t;
                            }
                        }
                        else if (Convert.ToBoolean((groupAssignment & ReadGeneral.Group3Mask) >> 2))
                        {
                            if (groupIdentifier == ReadGeneral.Group2)
                            {
                                foundController.FeedHeadIdentifier2 = 2;
                                foundController.WireDrive2Object = t;
                            }
                            else if (groupIdentifier == ReadGeneral.Group3)
                            {
                                foundController.FeedHeadIdentifier1 = 1;
                                foundController.WireDrive1Object = t;
                            }
                        }
                        else if (Convert.ToBoolean((groupAssignment & ReadGeneral.Group4Mask) >> 3))
                        {
                            foundController.FeedHeadIdentifier2 = 2;
                            foundController.WireDrive2Object = t;
                        }
                        else
                        {
                            foundController.FeedHeadIdentifier1 = -1;
                            foundController.FeedHeadIdentifier2 = -1;
                        }
                    }
                    else
                    {
                        // A single-feedhead controller uses its group as the slot-1 identifier.
                        // The presence test below then needs feedheadID to equal that group value
                        // as well as groupID.
                        foundController.FeedHeadIdentifier1 = groupIdentifier;
                        foundController.WireDrive1Object = t;
                    }
                    int searchID = 0;
                    // Only feedhead 1 or 2 selects a slot. Any other id searches for 0, so it can
                    // match only when feedheadID itself is 0.
                    switch (feedheadID)
                    {
                        case 1:
                            searchID = foundController.FeedHeadIdentifier1;
                            break;
                        case 2:
                            searchID = foundController.FeedHeadIdentifier2;
                            break;
                        default:
                            searchID = 0;//If not found, search id must be zero
                            break;
                    }
                    //Now determine presence
                    if (feedheadID == searchID && groupID == foundController.Group)
                    {
                        isPresent = true;
                        break;
                    }
                    // Once a controller has matched, the old-interface fallback below is skipped
                    // for this drive, even when the requested feedhead was not found.
                    continue;
                }

                //Assume old Multi-Process U/I
                if (ControllerList.Count > 0)
                {
                    int trueSearchFeedheadID = 0;
                    int groupIdentifier = 0;
                    int ControlsgroupAssignment = ReadGeneral.GetGroupAssignment(ControllerList[0].UserInterfaceObject);
                    if (Convert.ToBoolean(ControlsgroupAssignment & ReadGeneral.Group1Mask))
                    {
                        groupIdentifier = ReadGeneral.Group1;
                    }
                    else if (Convert.ToBoolean((ControlsgroupAssignment & ReadGeneral.Group2Mask) >> 1))
                    {
                        groupIdentifier = ReadGeneral.Group2;
                    }
                    else if (Convert.ToBoolean((ControlsgroupAssignment & ReadGeneral.Group3Mask) >> 2))
                    {
                        groupIdentifier = ReadGeneral.Group3;
                    }
                    else if (Convert.ToBoolean((ControlsgroupAssignment & ReadGeneral.Group4Mask) >> 3))
                    {
                        groupIdentifier = ReadGeneral.Group4;
                    }
                    else
                    {
                        groupIdentifier = -1;
                    }

                    groupAssignment = ReadGeneral.GetGroupAssignment(t);
                    trueSearchFeedheadID = groupIdentifier;


                    switch (groupIdentifier)
                    {
                        case 1:
                            ControllerList[0].WireDrive1Object = t;
                            break;
                        case 2:
                            ControllerList[0].WireDrive2Object = t;
                            break;
                        default:
                            trueSearchFeedheadID = 0; //if not found, search id must be zero
                            break;
                    }

                    // Presence here needs feedheadID and groupID both equal to the first
                    // controller's group (or feedheadID 0 when the group is neither 1 nor 2). With
                    // an empty ControllerList this branch never runs and the drive is ignored.
                    if (feedheadID == trueSearchFeedheadID && groupID == groupIdentifier)
                    {
                        isPresent = true;
                        break;
                    }
                }

            }
            // The outer loop breaks at the first match. Otherwise the result stays false after
            // every drive has been tried.
            return isPresent;
        }

        public List<string> GetTrueEnergyForms()
        {
            // A new list is built on every call, so a caller can modify what it gets back without
            // changing later results.
            return new List<string>()
           {
               "nodeConnection",
               "nodeErrorLookup",
               "weldView",
               "nodeSysInfo",
               "nodeEthernet",
               "nodeCommunicationStatus",
               "nodeMiscellaneous",
               "nodeSnapShot",
               "nodeProdMonConfig",
               "nodeProdMonInstall",
               "nodeWeldScoreTrain",
               "nodeObserver",
               "nodeBackupRestore",
           };
        }
        public List<string> GetFormsWithoutConnection()
        {
            // Screen node names listed as usable without a machine connection. Each call returns a
            // fresh list.
            return new List<string>()
			{
                "nodeConnection",
				"nodeErrorLookup",
				"nodeUSBOperKey",
				"weldView", // This Form is special
                "nodeSysInfo",
			};
        }

        public List<string> GetFormsWhileAutoUpdateIsActive()
        {
            // While auto-update is active, the connection screen is the only entry.
            return new List<string>()
            {
                "nodeConnection"
            };
        }


        public void CorrectBadSerialNumbersOnTheMachine()
        {
        }

        /// <summary>
        /// Sets whether or not the power source has WiFi
        /// </summary>
        public void SetHasWifi()
        {
            // With no connection both flags are reset to false, so values left from a previous
            // machine do not carry over.
            if (GARSAREXHelper.BLConnection == null)
            {
                HasWifi = false;
                HasWifiDevice = false;
                return;
            }
            // Each Ethernet object found overwrites HasWifiDevice, so the last one found decides
            // it. HasWifi is cleared first: a machine without an Ethernet object loses the node
            // left by the one connected before.
            HasWifi = false;
            // The loop index is used as the object number, as in the other scans in this class.
            int[] machineObjects = ReadHelpers.GetObjectList();
            for (int i = 0; i < machineObjects.Length; i++)
            {
                if (ReadGeneral.GetClassId(i) == (ushort)ObjectClass.Ethernet)
                {
                    HasWifi = true; //A Wifi device would be identified with class Ethernet
                    // An empty device string from ReadWiFi.GetDevice means no device is attached.
                    // Because each Ethernet object overwrites this flag, an earlier true can be
                    // replaced by false.
                    HasWifiDevice = (ReadWiFi.GetDevice(i) != string.Empty); //If there's a device, we HAVE WIFI.
                }
            }
        }

        /// <summary>
        /// Sets whether or not the power source has Bluetooth
        /// </summary>
        public void SetHasBluetooth()
        {
            int bluetoothObject;

            if (GARSAREXHelper.BLConnection == null)
            {
                HasBluetooth = false;
                return;
            }
            // Bluetooth is detected on the Ethernet class object. If that object is absent, the
            // machine has none (the one connected before may have had it).
            HasBluetooth = false;
            // GetObjectId returns -1 when there is no Ethernet object. Otherwise Bluetooth is
            // reported exactly when that object has the Wifi Device attribute.
            bluetoothObject = GARSAREXHelper.GetObjectId(ObjectClass.Ethernet);
            if (bluetoothObject != -1)
            {
                HasBluetooth = GARSAREXHelper.BLConnection.AttributeExists(bluetoothObject, Attributes.Wifi.Device);
            }
        }

        public void SetHasAnybus()
        {
            if (GARSAREXHelper.BLConnection == null)
            {
                HasAnybus = false;
                return;
            }

            int[] machineObjects = ReadHelpers.GetObjectList();

            // Cleared first: a machine without an ANYBUS object loses the node left by the one
            // connected before.
            HasAnybus = false;
            // Any single ANYBUS object sets the flag. The loop keeps scanning but nothing inside
            // it clears the flag again.
            for (int i = 0; i < machineObjects.Length; i++)
            {
                if (ReadGeneral.GetClassId(i) == (ushort)ObjectClass.ANYBUS)
                {
                    HasAnybus = true;
                }
            }
        }

        public bool HasSetupParameters()
        {
            // Both stay -1 when no object of their kind is found, and -1 is passed on to
            // WireDriveHasSetupParameters as is.
            int machineObject = -1;
            int wireDriveObject = -1;
            int[] machineObjects = ReadHelpers.GetObjectList();

            // Only the first user-interface-like object and the first wire drive found are kept.
            // Later ones are ignored by the == -1 checks.
            for (int i = 0; i < machineObjects.Length; i++)
            {
                switch ((ObjectClass)ReadGeneral.GetClassId(machineObjects[i]))
                {
                    case ObjectClass.ConnectedDevice:
                    case ObjectClass.UserInterfaceDeluxe:
                    case ObjectClass.UserInterface:
                        if (machineObject == -1)
                        {
                            machineObject = i;
                        }
                        break;
                    case ObjectClass.DigitalMeter:
                    case ObjectClass.WireFeeder:
                    case (ObjectClass)ExtendedWireDriveClassId:
                        if (wireDriveObject == -1)
                        {
                            wireDriveObject = i;
                        }
                        break;
                    default:
                        break;
                }
            }
            return GARSAREXHelper.WireDriveHasSetupParameters(machineObject, wireDriveObject);
        }


        /// <summary>
        /// Reads the weldcontroller module from the machine and assembles it as it should
        /// </summary>
        private void SetWeldController()
        {
            if (GARSAREXHelper.BLConnection == null)
            {
                return;
            }
            int[] machineObjects = ReadHelpers.GetObjectList();

            for (int i = 0; i < machineObjects.Length; i++)
            {
                ushort classId = ReadGeneral.GetClassId(i);
                // The first BulkModule or ArcLinkDevice that reads without an exception ends the
                // search. A failed read is logged and the scan moves on, but the partly read
                // module stays assigned if no later object succeeds.
                if (classId == (ushort)ObjectClass.BulkModule || classId == (ushort)ObjectClass.ArcLinkDevice)
                {
                    WeldControllerModule = new PowerWaveManagerWeldContModule();
                    try
                    {
                        WeldControllerModule.ReadFromMachine(i);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e);
                        continue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Disable DeviceNet if present
        /// </summary>
        /// <returns></returns>
        public bool DisableDeviceNet()
        {
            // Returns true when any DeviceNet or DeviceNetNode object exists. For every
            // DeviceNetServer object found, it writes the fixed address below as the SaaS default
            // server. The DeviceNet objects themselves are not written to here.
            int[] machineObjects = ReadHelpers.GetObjectList();
            bool dnetPresent = false;
            IPAddress saasServerIP = IPAddress.Parse("203.0.113.2");

            for (int i = 0; i < machineObjects.Length; i++)
            {
                ushort obj_class = ReadGeneral.GetClassId(i);
                switch (obj_class)
                {
                    case (ushort)ObjectClass.DeviceNet:
                        dnetPresent = true;
                        continue;
                    case (ushort)ObjectClass.DeviceNetServer:
                        SetSaasServerIps(i, saasServerIP);
                        break;
                    case (ushort)ObjectClass.DeviceNetNode:
                        dnetPresent = true;
                        break;
                }
            }
            return dnetPresent;
        }

        /// <summary>
        /// Writes the given address as the SaaS default server IP of object i through WriteHelpers.
        /// </summary>
        private void SetSaasServerIps(int i, IPAddress saasServerIP)
        {
            WriteHelpers.SetSaaSDefaultServerIP(i, saasServerIP);
        }

        /// <summary>
        /// Gets the number of feedheads that are found on a given group.
        /// </summary>
        /// <returns>The number of feedheads found.</returns>
        public int NumberOfFeedheads()
        {
            // Counts DigitalMeter, WireFeederModule and WireFeeder objects. With no connection the
            // result is 0.
            int returnValue = 0;
            if (GARSAREXHelper.BLConnection == null)
            {
                return returnValue;
            }
            try
            {
                // Reading the version of object 0 can throw, and that is caught below. In that
                // case the method returns 0 without counting.
                if (ReadGeneral.GetSoftwareVersion(0).Contains(PipeFabSNumber))
                {
                    return 2;
                }
                int[] machineObjects = ReadHelpers.GetObjectList();
                for (int i = 0; i < machineObjects.Length; i++)
                {
                    ObjectClass objectClass = (ObjectClass)ReadGeneral.GetClassId(i);
                    switch (objectClass)
                    {
                        case ObjectClass.DigitalMeter:
                        case ObjectClass.WireFeederModule:
                        case ObjectClass.WireFeeder:
                            break;
                        default:
                            continue;
                    }
                    returnValue++;
                }
            }
            catch (Exception)
            {
            }

            return returnValue;
        }

        public void ReadListofEthernetModules()
        {
            // find the InterfaceModule object ids, plural interfaces can be a dual assembly.
            EthernetClass aEthernetClass = new EthernetClass();
            // The list is filled by PopulateModuleList and then taken as the new EthernetModules.
            aEthernetClass.PopulateModuleList();
            EthernetModules = aEthernetClass.GetModuleList();
        }

        /// <summary>
        /// Searches the GARSAREX tree to find objects of Service Advanced Modules
        /// or ADAPT modules. Populates the Accessory list with accessories installed to machine.
        /// </summary>
        public void ReadListofAccessories()
        {
            // The list is cleared before the connection check. With no connection it ends empty,
            // but HasSmartCooler keeps its previous value because the method returns early.
            Accessories.Clear();
            if (GARSAREXHelper.BLConnection == null)
            {
                return;
            }

            int[] machineObjects = ReadHelpers.GetObjectList();

            for (int i = 0; i < machineObjects.Length; i++)
            {
                ushort classId = ReadGeneral.GetClassId(i);
                AccessoryInfoClass info;
                switch (classId)
                {
                    case CcmClassId:
                        // A class 24 object starts a run of embedded objects. The inner scan
                        // covers numbers i to i + (numberTrees - treeNumber) - 1. For example, 3
                        // trees at tree number 1 scans i and i+1.
                        int numberTrees = ReadGeneral.GetNumberOfEmbeddedObjects(i);
                        int treeNumber = ReadGeneral.GetEmbeddedObjectNumber(i);
                        int ccObj = i;
                        // -1 means no class 25 object was found in the scanned range. ccObj starts
                        // at i and moves to the last class 24 object seen.
                        int pmmObj = -1;
                        for (int j = i; j < i + (numberTrees - treeNumber); j++)
                        {

                            switch (ReadGeneral.GetClassId(j))
                            {
                                case CcmClassId: //CCM
                                    ccObj = j;
                                    break;
                                case PmInstrumentClassId: //PM instrument
                                    pmmObj = j;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // With a class 25 object in range, the accessory is recorded as class 25;
                        // otherwise it is recorded as class 24. Both tests need values above 0, so
                        // a class 24 object at number 0 adds nothing.
                        if (pmmObj > 0 && ccObj > 0)
                        {
                            info = new AccessoryInfoClass(i, (ObjectClass)PmInstrumentClassId);
                            Accessories.Add(info);
                        }
                        else if (pmmObj < 0 && ccObj > 0)
                        {
                            info = new AccessoryInfoClass(i, (ObjectClass)CcmClassId);
                            Accessories.Add(info);
                        }

                        break;
                    // Each advanced-module object is added on its own, with no embedded-object
                    // scan.
                    case AdvancedModuleClassId:
                        info = new AccessoryInfoClass(i, (ObjectClass)AdvancedModuleClassId);
                        Accessories.Add(info);
                        break;
                    default:
                        break;
                }
            }

            // True when any recorded accessory reports IsCoolArc. HasDumbCooler relies on this
            // being set first.
            HasSmartCooler = Accessories.Exists(info => info.IsCoolArc);
        }

        /// <summary>
        /// Gets the number of present accessories.
        /// </summary>
        /// <returns>The number of accessories found.</returns>
        public int NumberOfAccessories()
        {
            // A null or empty list both give 0.
            if (Accessories != null && Accessories.Count > 0)
            {
                return Accessories.Count;
            }
            return 0;
        }
        /// <summary>
        /// Gets the number of present advanced modules.
        /// </summary>
        /// <returns>The number of advanced modules found.</returns>
        public int NumberOfAdvancedModules()
        {
            if (Accessories != null && Accessories.Count > 0)
            {
                // Counts only the accessories whose IsAdvancedModule is true, which come from the
                // class 29 case above.
                return Accessories.FindAll(info => info.IsAdvancedModule).Count;
            }
            return 0;
        }

        /// <summary>
        /// Searches the GARSAREX tree to find objects of Users Interfaces.
        /// Populates the User Interface information list. Also populates the WireFeeder tabs
        /// </summary>
        /// <returns>The populated User Interface information list. Includes both 
        /// multi-process and dual UI units</returns>
        public List<UIFeedheadInfoClass> ReadListofUserInterfaces()
        {
            List<UIFeedheadInfoClass> uiInformationList = new List<UIFeedheadInfoClass>();
            int numOfObjects = ReadHelpers.GetObjectList().Length;

            if (GARSAREXHelper.BLConnection == null)
            {
                return uiInformationList;
            }
            for (int i = 0; i < numOfObjects; i++)
            {
                ushort classId = ReadGeneral.GetClassId(i);
                UIFeedheadInfoClass info;
                switch (classId)
                {
                    case (ushort)ObjectClass.UserInterfaceDeluxe:
                        info = new UIFeedheadInfoClass(i, true);
                        uiInformationList.Add(info);
                        break;
                    case (ushort)ObjectClass.UserInterface:

                        info = new UIFeedheadInfoClass(i, false);
                        uiInformationList.Add(info);
                        break;
                    case (ushort)ObjectClass.ConnectedDevice:
                        info = new UIFeedheadInfoClass(i, false);
                        // ConnectedDevice is listed as a single interface, with its feedhead count
                        // forced to 0.
                        info.NumFeedHeads = 0; //Special case
                        uiInformationList.Add(info);
                        break;
                    case (ushort)ObjectClass.DigitalMeter:
                    case (ushort)ObjectClass.WireFeeder:
                        // NumberofWireFeeders is only incremented here and never reset, so it
                        // accumulates across calls. For example, two feeders read twice give 4.
                        // WireFeederModule objects are not counted here, unlike in
                        // NumberOfFeedheads.
                        NumberofWireFeeders++;
                        break;
                    default:
                        break;
                }
            }
            return uiInformationList;
        }

        public List<UIFeedheadInfoClass> GetHMIUserInterface()
        {
            List<UIFeedheadInfoClass> uiInformationList = new List<UIFeedheadInfoClass>();
            int numOfObjects = ReadHelpers.GetObjectList().Length;

            if (GARSAREXHelper.BLConnection == null)
            {
                return uiInformationList;
            }

            // Same scan as ReadListofUserInterfaces, but it keeps only UserInterface and
            // UserInterfaceDeluxe objects and leaves the wire feeder count alone.
            for (int i = 0; i < numOfObjects; i++)
            {
                ObjectClass classId = ObjectClass.NA;
                classId = (ObjectClass)ReadGeneral.GetClassId(i);

                switch (classId)
                {
                    case ObjectClass.UserInterface:
                        uiInformationList.Add(new UIFeedheadInfoClass(i, false));
                        break;
                    case ObjectClass.UserInterfaceDeluxe:
                        uiInformationList.Add(new UIFeedheadInfoClass(i, true));
                        break;
                    default:
                        break;
                }
            }
            return uiInformationList;
        }

        public int NumberOfUserInterfaces(List<UIFeedheadInfoClass> uiInformationList)
        {
            // Returns the list's count, or 0 for a null or empty list.
            if (uiInformationList != null && uiInformationList.Count > 0)
            {
                return uiInformationList.Count;
            }
            return 0;
        }

        public int NumberOfSingleUserInterfaces(List<UIFeedheadInfoClass> uiInformationList)
        {
            if (uiInformationList != null && uiInformationList.Count > 0)
            {
                // IsDual comes from the flag passed at construction, which is false for plain
                // interfaces and ConnectedDevice entries.
                return uiInformationList.FindAll(info => info.IsDual == false).Count;
            }
            return 0;
        }

        public int NumberOfDualUserInterfaces(List<UIFeedheadInfoClass> uiInformationList)
        {
            if (uiInformationList != null && uiInformationList.Count > 0)
            {
                // Counts entries created with the dual flag set, which are the UserInterfaceDeluxe
                // objects.
                return uiInformationList.FindAll(info => info.IsDual == true).Count;
            }
            return 0;
        }

        /// <summary>
        /// Test to see if the current connection is stable
        /// NLog will catch it and display the error message
        /// </summary>
        public System.Threading.Tasks.Task TestConnection()
        {
            // Reads the vendor id of object 0 on a pool thread. Any exception from the read
            // surfaces only through the returned task, so the caller has to await or inspect it.
            // With no connection the task completes without reading.
            return System.Threading.Tasks.Task.Run(() =>
            {
                if (GARSAREXHelper.BLConnection != null)
                {
                    ReadGeneral.GetVendorId(0, true);
                }
            });
        }

        /// <summary>
        /// Sets SupportsMQTT depending on the presence or absence of
        /// Production Monitoring instruments(s).  Also finds the highest attached
        /// object for use with MQTT
        /// </summary>
        public void SetSupportsMQTT()
        {
            ProductionMonitoringMachine prodMonMachine = new ProductionMonitoringMachine();
            List<PowerWaveManagerProdMonModule> PMMods = new List<PowerWaveManagerProdMonModule>();

            // RealizeObjects fills PMMods with the Production Monitoring modules found on the
            // machine.
            prodMonMachine.RealizeObjects(PMMods);
            //With the Matrix 300, finding any one instrument is enough,
            //as all will be set to MQTT 0
            foreach (PowerWaveManagerProdMonModule pmmod in PMMods.Where(pmmod => GARSAREXHelper.BLConnection.
                AttributeExists(pmmod.PmObj, Attributes.ProductionMonitoring.MessageBroker)))
            {
                // The first module with the MessageBroker attribute becomes
                // MQTTController.ProdMonObject. When none has it, SupportsMQTT is false and
                // ProdMonObject keeps its earlier value.
                MQTTController.ProdMonObject = pmmod.PmObj;
                SupportsMQTT = true;
                return;
            }
            SupportsMQTT = false;
        }

        /// <summary>
        /// Because of Client's ultimatum
        /// </summary>
        public void ValidateCheckPointIPAddress()
        {

            ProductionMonitoringMachine prodMonMachine = new ProductionMonitoringMachine();
            List<PowerWaveManagerProdMonModule> pmmList = new List<PowerWaveManagerProdMonModule>();
            prodMonMachine.RealizeObjects(pmmList);
            IPAddress fromIPAddress = IPAddress.Parse("203.0.113.2");
            IPAddress searchIPAddress = IPAddress.Parse("203.0.113.3");
            // Modules with EnObj of -1 have no Ethernet object and are skipped.
            foreach (PowerWaveManagerProdMonModule pmMach in pmmList)
            {
                if (pmMach.EnObj > -1)
                {
                    try
                    {
                        // Both stored addresses are read before anything is written. A failure on
                        // the backup read therefore skips both writes for that module.
                        IPAddress primaryIP = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(
                            GARSAREXHelper.BLConnection.ReadLongAttribute(pmMach.EnObj,
                            Attributes.SaaS.SaasDataPrimary))));
                        IPAddress backupIP = new IPAddress(BitConverter.GetBytes(Functions.conv_endian(
                            GARSAREXHelper.BLConnection.ReadLongAttribute(pmMach.EnObj,
                            Attributes.SaaS.SaasDataBackup))));
                        // Primary and backup are checked independently, and each is replaced by
                        // fromIPAddress only when it equals searchIPAddress exactly.
                        if (primaryIP.Equals(searchIPAddress))
                        {
                            // The write turns the address bytes into a 32-bit value and passes it
                            // through conv_endian, mirroring the conversion on the read path.
                            GARSAREXHelper.BLConnection.WriteLongAttribute(pmMach.EnObj,
                            Attributes.SaaS.SaasDataPrimary,
                            Functions.conv_endian(BitConverter.ToUInt32(fromIPAddress.GetAddressBytes(), 0)));
                        }

                        if (backupIP.Equals(searchIPAddress))
                        {
                            GARSAREXHelper.BLConnection.WriteLongAttribute(pmMach.EnObj,
                                Attributes.SaaS.SaasDataBackup,
                                Functions.conv_endian(BitConverter.ToUInt32(fromIPAddress.GetAddressBytes(), 0)));
                        }
                    }
                    catch (Exception)
                    {
                        /* Do nothing */
                    }
                }
            }
        }


        public MachineOptions GetMachineOptions()
        {
            // Copies the current flags without reading the machine. The Set and Read methods must
            // run first for these values to describe the connected machine.
            return new MachineOptions
            {
                HasAnybus = HasAnybus,
                HasWifi = HasWifi,
                HasSmartCooler = HasSmartCooler,
                HasBluetooth = HasBluetooth,
                SupportsSleepHibernate = SupportsSleepHibernate,
                SupportsFavorites = SupportsFavorites,
                SupportsMQTT = SupportsMQTT,
                SupportsSupervisoryTimers = SupportsSupervisoryTimers
            };
        }

     
        public void SetMachineParticulars()
        {
            // Runs first so the attribute checks below use the current controller's object ids.
            // SupportsCalibration reads the controller again, and its result is discarded here.
            SetWeldController();
            SupportsCalibration();
            // A null WeldControllerModule makes each check throw. The exception is caught and the
            // flag keeps its previous value.
            try
            {
                SupportsSleepHibernate = ReadHelpers.AttributeExists(WeldControllerModule.wsObj, Attributes.WeldSequencer.WeldSequencerVersion);
            }
            catch (Exception)
            {
                // it doesn't support sleep flag
            }
            try
            {
                SupportsSupervisoryTimers = ReadHelpers.AttributeExists(WeldControllerModule.wcObj, Attributes.WeldController.IHBHeatMode);
            }
            catch (Exception)
            {
                //No Supervisory Timer Support
            }
            try
            {
                SupportsFavorites = ReadHelpers.AttributeExists(WeldControllerModule.wcObj, Attributes.WeldController.CheckFavorite);
                if (GARSAREXHelper.UsesGUIDisplay)
                {
                    // Obsolete functionality, but don't want to affect existing code
                    SupportsFavorites = false;
                }
            }
            catch (Exception)
            {
                //No favorites functionality
            }
        }

        /// <summary>
        /// Re-reads the weld controller on every call. A null module counts as supporting
        /// calibration; otherwise any nonzero calibrationType does.
        /// </summary>
        public bool SupportsCalibration()
        {
            SetWeldController();

            //It should never be null, but I'll leave it like this just in case
            return WeldControllerModule == null || (int)WeldControllerModule.calibrationType != 0;
        }

        public bool HasDumbCooler()
        {
            // Needs no smart cooler from ReadListofAccessories, a known controller, and a
            // WCCoolTime attribute whose name matches the text exactly. The && short-circuits, so
            // the name is read only when the attribute exists.
            return !HasSmartCooler && WeldControllerModule != null &&
                GARSAREXHelper.BLConnection.AttributeExists(WeldControllerModule.wcObj,
                Attributes.WeldController.WCCoolTime) &&
                GARSAREXHelper.BLConnection.ReadAttributeName(WeldControllerModule.wcObj,
                Attributes.WeldController.WCCoolTime, false) == "Water Cooler On Time";
        }

        /// <summary>
        /// Any exception from the action, including one from a null WeldControllerModule or a
        /// missing connection, is taken to mean there is no support.
        /// </summary>
        public bool SupportsWeldModeFavorites()
        {
            try
            {
                // Detected by reading the favorites, which leaves them as they are.
                GARSAREXHelper.BLConnection.Action(WeldControllerModule.wcObj,
                Actions.WeldController.GetFavoritesID);
                return true;
            }
            catch (Exception)
            {
                //WMFavorites not supported
                return false;
            }
        }
    }

}
