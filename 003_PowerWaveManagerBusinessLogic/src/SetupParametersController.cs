/*
 * Discovers the modules on the connected welding system and serves the setup-parameter screen. It
 * collects user-interface-class modules, or wire drives as stand-alone modules when no UI exists.
 * It then attaches each wire drive, spool, power source and motor coil object to a module with a
 * port group. It also writes single setup attributes and identify flags back to the machine. The
 * constructor snapshots the object handles that every discovery pass walks, and the blink and
 * lookup methods read the module list that ConfigureModuleList fills, so it has to run first. All
 * machine access goes through the shared GARSAREXHelper.BLConnection.
 */
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.Feedhead;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Helper methods for the SetupParameters screen which allows a user to specify 
    /// attribute values for a wire drive.  Refer to PWM requirements document.
    /// </summary>
    public class SetupParametersController
    {
        /// <summary>
        /// Compared against each module's group, which discovery sets to 1 to 4 or -1; GetUIModule
        /// treats 0 as every welding system.
        /// </summary>
        private readonly int groupID;
        /// <summary>
        /// Modules found by the last discovery pass: cleared and rebuilt by SearchandAddUIModules
        /// or AddHeadlessUIModules, then filled in place by UpdateModulesInList, and handed out by
        /// reference from ConfigureModuleList, so callers see later changes.
        /// </summary>
        private List<UserInterfaceModule> moduleList;
        /// <summary>
        /// Object handles returned by SearchObjects when the controller was built; only assigned
        /// here, so devices that join the network later are not seen until a new controller is
        /// created.
        /// </summary>
        private int[] systemObjects;
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// List of parameters which can be seen when 
        /// in setup mode.  
        /// </summary>
        public static List<SetupAttribute> SetupParams= new List<SetupAttribute> {
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.WIRE_FEED_SPEED_DISPLAY_UNITS,
                false,
                "Wire Feed Speed Units (P.1)",
                "Wire Feed Speed Units: This sets the units in which " +
                "Wire Feed Speed is displayed. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.ARC_DISPLAY_MODE,
                false,
                "Arc Display Mode (P.2)",
                "Arc Display Mode: When welding, this setting will make the User Interface " +
                "show either Set Wire Feed Speed or Arc Current. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.MEMORY_DECODES_TRIGGER,
                false,
                "Set Memory By Trigger (P.4)",
                "Memory Set By Trigger: If this is set to Yes, the operator will be able to recall Memory settings by toggling the trigger (while not welding). " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.PROCEDURE_CHANGES_METHOD,
                false,
                "Procedure Change Method (P.5)",
                "Procedure Change Method: This determines the method by which the welding procedure can be changed. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.WireDrive,
                Attributes.WireDrive.STALL_FACTOR,
                true,
                "Stall Factor (P.6)",
                "Stall Factor (Push-Pull systems only): Determines how easily the push motor stalls. " +
                "The lower the number, the more easily the push motor will stall.  A low stall factor " +
                "will help prevent bird-nesting but can also cause false stalling during normal welding " +
                "resulting in a burnback to the tip.  A high stall factor will not prevent bird-nesting " +
                "but will prevent false stalling and burning back to the tip. " +
                "A high stall factor is recommended because false stalling and burned-up tips is more problematic " +
                "than bird-nesting. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.WireDrive,
                Attributes.WireDrive.GUN_OFFSET,
                true,
                "Gun Offset (P.7)",
                "Gun Offset (Push-Pull systems only): Used to synchronize the push and pull motors. The pull motor speed can vary from motor to motor. The Gun Offset allows the user to increase or decrease the pull motor speed relative to the push motor. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.PROCESS_OPTION_FOR_GTAW,
                false,
                "TIG Gas Control (P.8)",
                "TIG Gas Control: When this parameter is set to \"Valve (manual)\", the internal solenoid will not " +
                "actuate while TIG welding; gas flow is manually controlled by an external valve.  When set to \"Solenoid (auto)\", " +
                "the internal gas solenoid will turn on and off automatically while TIG welding. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.TRAVEL_START_CONDITION,
                false,
                "Travel Start Option (P.12)",
                "Travel Start Option: Select the condition on which travelling will begin. " +
                "Double-click this parameter to change it. (This parameter applies only to PF10A controllers)"
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.TRAVEL_END_CONDITION,
                false,
                "Travel End Option (P.12)",
                "Travel End Option: Select the condition on which travelling will end. " +
                "Double-click this parameter to change it. (This parameter applies only to PF10A controllers)"
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.LIMIT_ADJUSTMENT_ENCODER,
                false,
                "Encoder Lockout (P.501)",
                "Encoder Lockout: Locks one or both of the front panel encoders. Note that when a constant current weld mode " +
                "is selected, the right encoder will always function as an ON/OFF switch even if the right encoder is locked. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.LIMIT_ADJUSTMENT_MEMORY,
                false,
                "Memory Change Lockout (P.502)",
                "Memory Change Lockout: Prevents the user from performing a memory save, setting limits, " +
                "or enabling/disabling limits from the front panel of the machine. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.LIMIT_ADJUSTMENT_MEMORY_BUTTON,
                false,
                "Memory Button Disable (P.503)",
                "Memory Button Disable: Disables one or more memory buttons. When a memory button is disabled, " +
                "the user cannot save or recall that memory. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.LIMIT_ADJUSTMENT_SP_PANEL,
                false,
                "Mode Select Panel Lock (P.504)",
                "MSP (Mode Select Panel) Lockout: Locks various parameters that can be adjusted using the " +
                "Mode Select Panel. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.SET_PROCEDURE_VIA_UI,
                false,
                "Preference Lock (P.505)",
                "Preference Lock: The Setup Parameters listed in this section can also be configured " +
                "from the machine's User Interface. " +
                "If this is set to True, configuring these parameters from the User Interface will require " +
                "the passcode to be entered. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.CODE_AT_SET_PROCEDURE_VIA_UI,
                false,
                "UI Passcode (P.506)",
                "UI Passcode: " +
                "This is the code that must be entered on the handheld computer (or on the machine's User Interface) before configuring any settings. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.LIMIT_ADJUSTMENT_USER_INTERFACE,
                false,
                "UI Master Lockout (P.509)",
                "Master Lockout: Locks all of the User Interface front panel controls. " +
                "When the master lockout is applied, the user will be unable to change " +
                "any aspect of the machine's operation via front panel controls. " +
                "Double-click this parameter to change it."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.DISPLAY_TRUE_ENERGY,
                false,
                "Display True Energy (P.3)",
                "Display True Energy: Enables displaying of Energy on the Mode Select display while welding."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.CRATER_DELAY,
                false,
                "Feedhead 1 Crater Delay (P.9)",
                "Crater Delay: Maximum amount of welding time (seconds) without Crater fill."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.CRATER_DELAY2,
                false,
                "Feedhead 2 Crater Delay (P.9)",
                "Crater Delay: Maximum amount of welding time (seconds) without Crater fill."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.INCH_TOUCH_SENSE,
                false,
                "Inch Touch Sense (P.15)",
                "Inch Touch Sense: Enable or disable touch sense when inching down wire."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.PUSH_PULL_POT_OPTION,
                false,
                "Push-Pull Pot Option (P.16)",
                "Push-Pull Pot Option: Allows enabling or disabling the remote potentiometer."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.SPOOL_GUN_MODE,
                false,
                "Spool/Push-Pull Select (P.17)",
                "Spool/Push-Pull Select: Select between Spool or Push-Pull operation."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.TRIM_DISPLAYED_AS_VOLTS,
                false,
                "Trim Displayed as Volts (P.20)",
                "Trim Displayed as Volts: Enables Trim to be displayed as Volts."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.SHUTDOWN_2_MODE,
                false,
                "Shutdown-2 Select (P.21)",
                "Shutdown-2 Select: Select the effect that the Shutdown-2 input will have on the system."
            ),
            new SetupAttribute(
                ObjectClass.UserInterface,
                Attributes.UserInterface.ARC_ERROR_TIME,
                false,
                "Arc Error Time (P.22)",
                "Arc Error Time: If greater than 0, this is used to shut off output if an arc is not established or is lost for the amount of time specified."
            )
        };

        /// <summary>
        /// Snapshots the object list immediately, so construction needs a live BLConnection;
        /// NoConnection can be used beforehand to check for one.
        /// </summary>
        public SetupParametersController(int groupID)
        {
            this.groupID = groupID;
            moduleList = new List<UserInterfaceModule>();
            systemObjects = GARSAREXHelper.BLConnection.SearchObjects();
        }

        /// <summary>
        /// Only checks the static connection reference; it does not query the device.
        /// </summary>
        public bool NoConnection()
        {
            return GARSAREXHelper.BLConnection == null;
        }

        /// <summary>
        /// Sets the identify flag on the UI object of the module chosen by getBlinkObjects and on
        /// up to two of its wire drives. Any exception, including an out-of-range selectedModule,
        /// is logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        public void StartBlinkingIndicator(int selectedModule)
        {
            try
            {
                int wdObj1, wdObj2;
                UserInterfaceModule uiModule;

                // A group match can replace the module picked by selectedModule; see
                // getBlinkObjects.
                getBlinkObjects(selectedModule, out wdObj1, out wdObj2, out uiModule);

                // The UI object is written first, so if that write throws, neither wire drive is
                // touched.
                blinkOn(uiModule.uiObj);

                // -1 means no drive was resolved for that head, and the write is skipped.
                if (wdObj1 >= 0)
                {
                    blinkOn(wdObj1);
                }

                if (wdObj2 >= 0)
                {
                    blinkOn(wdObj2);
                }
            }
            catch (Exception ex)
            {
                // Logged only; a partly applied blink (UI on, drives not) is left as it is.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Clears the identify flag on the objects StartBlinkingIndicator sets. It resolves them
        /// again from moduleList, so it clears what was lit only if the list and its groups have
        /// not changed in between.
        /// </summary>
        public void StopBlinkingIndicator(int selectedModule)
        {
            try
            {
                int wdObj1, wdObj2;
                UserInterfaceModule uiModule;

                getBlinkObjects(selectedModule, out wdObj1, out wdObj2, out uiModule);

                blinkOff(uiModule.uiObj);

                if (wdObj1 >= 0)
                {
                    blinkOff(wdObj1);
                }

                if (wdObj2 >= 0)
                {
                    blinkOff(wdObj2);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// The default is moduleList[selectedModule], but the first module whose group equals
        /// groupID replaces it and supplies its drives. numFeedHeads decides how many: 1 gives
        /// wd1Obj only, while 2 or more gives both. Example: groupID 2 and modules with groups 1
        /// and 2, where the second has numFeedHeads 2, returns the second module plus its wd1Obj
        /// and wd2Obj whatever selectedModule was.
        /// </summary>
        private void getBlinkObjects(int selectedModule, out int wdObj1, out int wdObj2, out UserInterfaceModule uiModule)
        {
            // Start at -1 so callers skip drive writes when nothing matches or the module has no
            // feed heads.
            wdObj1 = -1;
            wdObj2 = -1;
            // Indexed before the search, so an invalid selectedModule throws even when a group
            // match would have been found.
            uiModule = moduleList[selectedModule];

            foreach (UserInterfaceModule module in moduleList)
            {
                if (groupID == module.group)
                {
                    uiModule = module;
                    if (module.numFeedHeads > 0)
                    {
                        wdObj1 = module.wd1Obj;
                    }
                    if (module.numFeedHeads > 1)
                    {
                        wdObj2 = module.wd2Obj;
                    }
                    // Stops at the first match; GetUIModule, by contrast, keeps the last matching
                    // module.
                    break;
                }
            }
        }

        /// <summary>
        /// Writes true to DEVICE_STATUS_IDENTIFY on the given object handle; blinkOff writes false
        /// to the same attribute.
        /// </summary>
        private void blinkOn(int deviceIndex)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(deviceIndex, Attributes.General.DEVICE_STATUS_IDENTIFY,true);
        }

        private void blinkOff(int deviceIndex)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(deviceIndex, Attributes.General.DEVICE_STATUS_IDENTIFY, false);
        }

        /// <summary>
        /// Note that if a user hasn't been logged in yet and setupSecurityOnly is true
        /// then just the security settings will be read from the machine and a user name 
        /// will be requested.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="uiObj"></param>
        /// <param name="wdObj"></param>
        /// <param name="setupSecurityOnly"></param>
        public void ReadMachineParameters(IUserInterface settings, int uiObj, int wdObj, bool setupSecurityOnly=false, bool backupRestore = false)
        {
            // Passes every argument straight through, so the reading logic and the security-only
            // behaviour live in the IUserInterface implementation; a null settings throws.
            settings.ReadFromMachine(uiObj, wdObj, setupSecurityOnly, backupRestore);
        }

        /// <summary>
        /// Runs discovery in a fixed order. UI modules come first, and wire drives are added as
        /// stand-alone modules only when no UI was found. UpdateModulesInList then attaches the
        /// remaining objects and assigns groups. The two ref flags report what was found and also
        /// steer how UpdateModulesInList reads port bits.
        /// </summary>
        public List<UserInterfaceModule> ConfigureModuleList(
            ref bool uiDetected, 
            ref bool wireDriveDetected
        )
        {
            SearchandAddUIModules();
            // Set from the UI scan alone, before the fallback can add entries.
            uiDetected = moduleList.Count > 0;

            if (!uiDetected)
            {
                // Replaces the empty list with one module per wire drive, each acting as its own
                // single-head master.
                AddHeadlessUIModules();
            }

            // Counts the list after the fallback, so it is also true whenever UI modules were
            // found, not only when stand-alone drives were added; it is false only when the system
            // has neither.
            wireDriveDetected = moduleList.Count > 0;

            // Passes the field itself, so the list returned below carries the updates.
            UpdateModulesInList(moduleList, uiDetected, wireDriveDetected);

            return moduleList;
        }

        /// <summary>
        /// Rebuilds moduleList from scratch with one module per user-interface-class object; each
        /// module loads its own details and gets a feed-head count from its class.
        /// </summary>
        private void SearchandAddUIModules()
        {
            moduleList.Clear();

            foreach (int index in systemObjects)
            {
                ObjectClass objectClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(index, Attributes.General.OBJECT_CLASS);

                // PowerWave912UI counts only when GARSAREXHelper.UsesGUIDisplay is set; wire
                // drives and all other classes are left for UpdateModulesInList.
                if ((objectClass == ObjectClass.UserInterface ||
                    objectClass == ObjectClass.PowerWave932UI ||
                    objectClass == ObjectClass.BaseB ||
                    (objectClass == ObjectClass.PowerWave912UI && GARSAREXHelper.UsesGUIDisplay)))
                {
                    UserInterfaceModule module = new UserInterfaceModule();
                    // Loads the module's fields for this handle before numFeedHeads is overridden
                    // below.
                    module.ReadFromMachine(index);

                    // UserInterface drives one feed head and the 932 and 912 UIs drive two, while
                    // BaseB falls to default with none. UpdateModulesInList uses this count to
                    // choose between one-head and two-head placement.
                    switch (objectClass)
                    {
                        case ObjectClass.UserInterface:
                            module.numFeedHeads = 1;
                            break;
                        case ObjectClass.PowerWave932UI:
                        case ObjectClass.PowerWave912UI:
                            module.numFeedHeads = 2;
                            break;
                        default:
                            module.numFeedHeads = 0;
                            break;
                    }
                    moduleList.Add(module);
                }

            }
        }

        /// <summary>
        /// Clears the list and adds a module for each WireDrive or WireDrive945, filling name,
        /// serial number and supply serial number from the machine. Being public, a direct call
        /// also discards any UI modules already in the list.
        /// </summary>
        public void AddHeadlessUIModules()
        {
            moduleList.Clear();

            for (int i = 0; i < systemObjects.Length; i++)
            {
                ObjectClass objectClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(systemObjects[i], Attributes.General.OBJECT_CLASS);

                if (objectClass == ObjectClass.WireDrive ||
                    objectClass == ObjectClass.WireDrive945)
                {
                    UserInterfaceModule module = new UserInterfaceModule();
                    module.wd1Obj = i;

                    module.moduleName = ReadGeneral.GetModuleModelName(i);
                    module.moduleSNumber = GARSAREXHelper.BLConnection.ReadStringAttribute(i, Attributes.General.SERIAL_NUMBER);
                    module.ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(i, Attributes.General.SUPPLY_SERIAL_NUMBER);
                    // UpdateModulesInList relies on numFeedHeads == 1 to read a stand-alone
                    // master's port from wd1Obj.
                    module.numFeedHeads = 1;
                    moduleList.Add(module);
                }
            }
        }

        /// <summary>
        /// Walks every object once and attaches it to modules by class. Wire drives go to the
        /// module sharing a network port bit, as head 1 or 2 with a port group. BaseB objects set
        /// their module's group and clear its drives, and spools, power sources and coil drives
        /// fill the first free slot of every module. Ports are bit masks whose low four bits stand
        /// for ports 1 to 4, and a group is the lowest set bit. Later objects can overwrite earlier
        /// assignments, so results depend on the order of systemObjects.
        /// </summary>
        public void UpdateModulesInList(
            List<UserInterfaceModule> moduleList, 
            bool uiDetected, 
            bool wireDriveDetected
        )
        {
            foreach (int index in systemObjects)
            {
                int tmp1, tmp2;

                ObjectClass objectClass = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(index, Attributes.General.OBJECT_CLASS);
                // MotorCoilWireDrive1 takes this branch but can never match a stand-alone module,
                // because for it that module's port is forced to -1 below.
                if ((objectClass == ObjectClass.WireDrive) ||
                    (objectClass == ObjectClass.MotorCoilWireDrive1) ||
                    (objectClass == ObjectClass.WireDrive945))
                {
                    // Receives the master module for this drive; it stays null if no module shares
                    // a port.
                    UserInterfaceModule tmpModule = null;

                    // Find a UI module in the list with the same port assigned as this wire drive.
                    // If found, it is this wire drive's master feed head
                    int networkPortWire = GARSAREXHelper.BLConnection.ReadByteAttribute(index, Attributes.General.NETWORK_PORT);
                    // Scans all modules without stopping, so with several matches the last one in
                    // the list wins.
                    foreach (UserInterfaceModule module in moduleList)
                    {
                        int networkPortUI = 0;
                        // With UIs present the module's own UI port is compared, and stand-alone
                        // modules compare the port of their wd1Obj drive. If no branch applies the
                        // port stays 0 and cannot match.
                        if (uiDetected && module.uiObj > -1)
                        {
                            networkPortUI = GARSAREXHelper.BLConnection.ReadByteAttribute(module.uiObj, Attributes.General.NETWORK_PORT);
                        }
                        else if (wireDriveDetected && module.uiObj == -1 && objectClass != ObjectClass.MotorCoilWireDrive1)
                        {
                            networkPortUI = GARSAREXHelper.BLConnection.ReadByteAttribute(module.wd1Obj, Attributes.General.NETWORK_PORT);
                        }
                        else if (wireDriveDetected && module.uiObj == -1 && objectClass == ObjectClass.MotorCoilWireDrive1)
                        {
                            // -1 marks no port, so the match test below rejects it outright.
                            networkPortUI = -1;
                        }

                        // If they have a connection in common, they are on the same port
                        if (((networkPortWire & networkPortUI) & 0x0F) > 0 && networkPortUI > -1)
                        {
                            // Example: drive port 0x06 and UI port 0x02 share bit 0x02, so (0x06 &
                            // 0x02 & 0x0F) is 2 and this module becomes the master; a port of 0 on
                            // either side never matches.
                            tmpModule = module; 
                        }
                    }

                    if (tmpModule != null)
                    {
                        // tmp2 stays 0, and the group falls to -1, for a master that has no UI and
                        // is not a single-head stand-alone module.
                        tmp1 = 0; tmp2 = 0;
                        // Determine port of master feed head
                        if (tmpModule.uiObj > -1)
                        {
                            tmp2 = GARSAREXHelper.BLConnection.ReadByteAttribute(tmpModule.uiObj, Attributes.General.NETWORK_PORT);
                        }
                        else if (tmpModule.wd1Obj > -1 && tmpModule.wd2Obj < 0 && tmpModule.numFeedHeads == 1)
                        {
                            tmp2 = GARSAREXHelper.BLConnection.ReadByteAttribute(tmpModule.wd1Obj, Attributes.General.NETWORK_PORT);
                        }

                        // Find out what port number the master head has (1,2,3,4?)
                        if (Convert.ToBoolean(tmp2 & 0x01))
                        {
                            // Lowest set bit wins: a master port of 0x06 gives group 2, 0x08 gives
                            // group 4, and no bit in the low nibble gives -1.
                            tmpModule.group = 1;
                        }
                        else if (Convert.ToBoolean((tmp2 & 0x02) >> 1))
                        {
                            tmpModule.group = 2;
                        }
                        else if (Convert.ToBoolean((tmp2 & 0x04) >> 2))
                        {
                            tmpModule.group = 3;
                        }
                        else if (Convert.ToBoolean((tmp2 & 0x08) >> 3))
                        {
                            tmpModule.group = 4;
                        }
                        else
                        {
                            tmpModule.group = -1;
                        }

                        // From here tmp1 holds the master's group, and tmp2 is reused for this
                        // drive's own port.
                        tmp1 = tmpModule.group; // master head port number

                        // Determine this wire drive's feed head number
                        tmp2 = GARSAREXHelper.BLConnection.ReadByteAttribute(index, Attributes.General.NETWORK_PORT);

                        int guess = 0;
                        // Two-head masters (the 932 and 912 UIs) must decide whether this drive is
                        // head 1 or head 2; any other master takes it as its single head in the
                        // else branch.
                        if (tmpModule.numFeedHeads > 1)
                        {
                            // Port 1 is always head 1 and port 4 always head 2. Ports 2 and 3 are
                            // head 1 when they equal the master's group and head 2 when they are
                            // one above it. Example: master group 1 with drive port 0x02 gives
                            // guess 2, master group 2 with the same drive gives 1, and master
                            // group 3 or 4 leaves guess at 0.
                            if (Convert.ToBoolean((tmp2 & 0x01))) guess = 1;
                            else if (Convert.ToBoolean((tmp2 & 0x02) >> 1))
                            {
                                if (tmp1 == 2) guess = 1; else if (tmp1 == 1) guess = 2;
                            }
                            else if (Convert.ToBoolean((tmp2 & 0x04) >> 2))
                            {
                                if (tmp1 == 3) guess = 1; else if (tmp1 == 2) guess = 2;
                            }
                            else if (Convert.ToBoolean((tmp2 & 0x08) >> 3))
                            {
                                guess = 2;
                            }
                            else
                            {
                                guess = 0;
                            }

                            // Head 1 goes into wd1Obj and head 2 into wd2Obj; a later drive with
                            // the same head number overwrites the earlier one.
                            switch (guess)
                            {
                                case 1:
                                    tmpModule.wd1Obj = index;
                                    tmpModule.group = tmp1;
                                    tmpModule.feedHeadIdentifier1 = guess;
                                    break;
                                case 2:
                                    tmpModule.wd2Obj = index;
                                    tmpModule.group = tmp1;
                                    tmpModule.feedHeadIdentifier2 = guess;
                                    break;
                                default:
                                    // No head resolved: the drive handle is not stored, and the
                                    // identifiers are set to -1 and 1.
                                    tmpModule.group = tmp1;
                                    tmpModule.feedHeadIdentifier1 = -1;
                                    tmpModule.feedHeadIdentifier2 = 1;
                                    break;
                            }
                        }
                        else
                        {
                            // Single-head master: the drive becomes wd1Obj, and the group and the
                            // first identifier both take the master's group, e.g. 3 for a master
                            // on port 0x04.
                            tmpModule.wd1Obj = index;
                            tmpModule.group = tmp1;
                            tmpModule.feedHeadIdentifier1 = tmp1;
                            tmpModule.feedHeadIdentifier2 = 0;
                        }

                    }
                    else if (moduleList.Count > 0)
                    {
                        // No module shares a port with this drive, so the first module gets a
                        // group derived from its own master port; the drive's handle itself is not
                        // recorded in this branch.
                        int tmp3 = 0, tmp4 = 0, tmp5 = 0, tmp6 = 0, tmp7 = 0;

                        // Find out what port number this wire drive has (1,2,3,4?)
                        if (uiDetected)
                        {
                            // The first module's port comes from its UI object when UIs exist,
                            // otherwise from its wd1Obj; a MotorCoilWireDrive1 with stand-alone
                            // modules yields -1 and so group -1.
                            tmp7 = GARSAREXHelper.BLConnection.ReadByteAttribute(moduleList[0].uiObj, Attributes.General.NETWORK_PORT);
                        }
                        else if (wireDriveDetected && objectClass != ObjectClass.MotorCoilWireDrive1)
                        {
                            tmp7 = GARSAREXHelper.BLConnection.ReadByteAttribute(moduleList[0].wd1Obj, Attributes.General.NETWORK_PORT);
                        }
                        else if (wireDriveDetected && objectClass == ObjectClass.MotorCoilWireDrive1)
                        {
                            tmp7 = -1;
                        }

                        // Same lowest-bit decoding as above: 0x01 gives 1 and 0x04 gives 3, while
                        // -1 or no low bit gives -1.
                        if (tmp7 == -1)
                        {
                            tmp5 = -1;
                        }
                        else if (Convert.ToBoolean(tmp7 & 0x01))
                        {
                            tmp5 = 1;
                        }
                        else if (Convert.ToBoolean((tmp7 & 0x02) >> 1))
                        {
                            tmp5 = 2;
                        }
                        else if (Convert.ToBoolean((tmp7 & 0x04) >> 2))
                        {
                            tmp5 = 3;
                        }
                        else if (Convert.ToBoolean((tmp7 & 0x08) >> 3))
                        {
                            tmp5 = 4;
                        }
                        else
                        {
                            tmp5 = -1;
                        }

                        tmp6 = tmp5; // port number

                        // tmp1 stays -1 for MotorCoilWireDrive1, so that class leaves
                        // moduleList[0] untouched here; other drive classes take the port read.
                        tmp1 = -1;
                        if (objectClass != ObjectClass.MotorCoilWireDrive1)
                        {
                            tmp1 = GARSAREXHelper.BLConnection.ReadByteAttribute(index, Attributes.General.NETWORK_PORT);
                        }

                        // Set drive as the first feed head unless found to be a second
                        // feed head below.
                        if (tmp1 > -1)
                        {
                            // tmp3 is still 0, so the first module ends up with no feed heads, and
                            // getBlinkObjects then returns no drives for it; group and
                            // feedHeadIdentifier1 both become the decoded port number.
                            tmp4 = tmp6;
                            moduleList[0].group = tmp5;
                            moduleList[0].numFeedHeads = tmp3;
                            moduleList[0].feedHeadIdentifier1 = tmp4;
                        }
                    }
                }
                else if (objectClass == ObjectClass.BaseB)
                {
                    // moduleCount is not changed before it is used below, so a matched BaseB
                    // module always ends with numFeedHeads 0 and feedHeadIdentifier1 -1.
                    int moduleCount = 0;
                    UserInterfaceModule tmpModule = null;
                    // A BaseB object finds its UI module by shared port bit, as a wire drive does,
                    // and the last match wins; without UIs every module's port counts as 0, so
                    // nothing matches.
                    int networkPortWF = GARSAREXHelper.BLConnection.ReadByteAttribute(index, Attributes.General.NETWORK_PORT);

                    foreach (UserInterfaceModule module in moduleList)
                    {
                        int networkPortUI = 0;

                        // For 620 modes, we do not look for WireDrives
                        if (uiDetected)
                        {
                            networkPortUI = GARSAREXHelper.BLConnection.ReadByteAttribute(module.uiObj, Attributes.General.NETWORK_PORT);
                        }
                        // If they have a connection in common, they are on the same port
                        if (((networkPortWF & networkPortUI) & 0x0F) > 0)
                        {
                            tmpModule = module;
                        }
                    }

                    if (tmpModule != null)
                    {
                        int tempPort = 0;
                        if (uiDetected)
                        {
                            // A match is only possible with uiDetected true, so this always reads
                            // the UI port; its lowest set bit gives the group as before.
                            tempPort = GARSAREXHelper.BLConnection.ReadByteAttribute(tmpModule.uiObj, Attributes.General.NETWORK_PORT);
                        }
   
                        int tmp6 = 0;

                        if (Convert.ToBoolean(tempPort & 0x01))
                        {
                            tmp6 = 1;
                        }
                        else if (Convert.ToBoolean((tempPort & 0x02) >> 1))
                        {
                            tmp6 = 2;
                        }
                        else if (Convert.ToBoolean((tempPort & 0x04) >> 2))
                        {
                            tmp6 = 3;
                        }
                        else if (Convert.ToBoolean((tempPort & 0x08) >> 3))
                        {
                            tmp6 = 4;
                        }
                        else
                        {
                            tmp6 = -1;
                        }

                        // Clearing both drive handles drops any wire drive attached to this module
                        // earlier in the object loop; a drive visited after the BaseB can still
                        // attach, as a single head.
                        tmpModule.wd1Obj = -1;
                        tmpModule.wd2Obj = -1;
                        tmpModule.group = tmp6;
                        tmpModule.numFeedHeads = moduleCount;

                        if (tmpModule.numFeedHeads == 0)
                        {
                            tmpModule.feedHeadIdentifier1 = -1;
                        }
                        else
                        {
                            tmpModule.feedHeadIdentifier1 = tmp6;
                        }
                    }

                }

                // Runs for every object, but only the classes below act, and none of them is a
                // wire drive or BaseB class, so this never overlaps the branches above.
                switch (objectClass)
                {
                    case ObjectClass.WireSpool:
                    case ObjectClass.MotorCoilWireSpool:
                        // Every module still without a spool (wsObj == -1) takes this one, so with
                        // several spools each module gets the first one visited, not one per
                        // module.
                        foreach (UserInterfaceModule module in moduleList)
                        {
                            if (module.wsObj == -1)
                            {
                                module.wsObj = index;
                            }
                        }
                        break;
                    case ObjectClass.PowerSupply: // something more than just a wire drive
                       // Same first-free rule for the power source handle in pmObj.
                       foreach (UserInterfaceModule module in moduleList)
                       {
                           if (module.pmObj == -1)
                           {
                               module.pmObj = index;
                           }
                       }
                       break;
                    case ObjectClass.MotorCoilWireDrive2:
                    case ObjectClass.MotorCoilWireDrive3:
                        // Same first-free rule for coil drives 2 and 3, stored in wcObj.
                        foreach (UserInterfaceModule module in moduleList)
                        {
                            if (module.wcObj == -1)
                            {
                                module.wcObj = index;
                            }
                        }
                        break;
                }


            }
        }

        /// <summary>
        /// Chooses the module whose settings the screen edits. For a non-zero groupID, a
        /// single-module list returns that module, and any module with a matching group replaces
        /// it, the last match winning. Only when nothing was chosen in a list of two or more does
        /// selectedModule decide. Example: groupID 2 with module groups [1, 2, 2] returns index 2;
        /// an empty list returns null, except with groupID 0, where the index throws.
        /// </summary>
        public UserInterfaceModule GetUIModule(int selectedModule)
        {
            UserInterfaceModule uiInterface = null;

            if (groupID == 0) // all welding systems, we can configure params directly
            {
                uiInterface = moduleList[selectedModule];
            }
            else // feed heads on port 1, 2, 3 or 4
            {
                if (moduleList.Count == 1)
                {
                    uiInterface = moduleList[0];
                }
                foreach (UserInterfaceModule module in moduleList)
                {
                    if (groupID == module.group)
                    {
                        uiInterface = module;
                    }
                }
                if (uiInterface == null && moduleList.Count > 1)
                {
                    uiInterface = moduleList[selectedModule];
                }
            }

            return uiInterface;
        }

        /// <summary>
        /// Does nothing for a null module. Attributes whose objClass is a wire drive class go to
        /// the module's first drive (wd1Obj), and all others go to its UI object. So in SetupParams
        /// only Stall Factor and Gun Offset reach a drive, and never the second head's drive.
        /// </summary>
        public void SetSelectedParameter(SetupAttribute selectedParameter,
            UserInterfaceModule module, bool val)
        {
            if(module == null)
            {
                return;
            }

            GARSAREXHelper.BLConnection.WriteBooleanAttribute(
                (selectedParameter.objClass == ObjectClass.WireDrive ||
                 selectedParameter.objClass == ObjectClass.WireDrive945) ?
                    module.wd1Obj : module.uiObj,
                selectedParameter.alid, val
            );
        }

        /// <summary>
        /// String overload with the same null check and target choice, writing through
        /// WriteAttribute instead of WriteBooleanAttribute.
        /// </summary>
        public void SetSelectedParameter(
            SetupAttribute selectedParameter,
            UserInterfaceModule module,
            string val)
        {
            if(module == null)
            {
                return;
            }

            GARSAREXHelper.BLConnection.WriteAttribute(
                (selectedParameter.objClass == ObjectClass.WireDrive ||
                 selectedParameter.objClass == ObjectClass.WireDrive945) ?
                    module.wd1Obj : module.uiObj,
                selectedParameter.alid, val
            );
        }
    }
}
