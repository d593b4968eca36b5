using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using NLog;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using UIModules = PowerWaveManager.BusinessLogic.BackupClasses.GUIDisplay;
using UserInterfaceAttributes = GARSAREX.ArcLink.Attributes.UserInterface;
using UserInterface3Attributes = GARSAREX.ArcLink.Attributes.UserInterface;
using WireDriveAttributes = GARSAREX.ArcLink.Attributes.WireDrive;
using GeneralAttributes = GARSAREX.ArcLink.Attributes.General;
using WeldController2Attributes = GARSAREX.ArcLink.Attributes.WeldController;

namespace PowerWaveManager.BusinessLogic
{
    public class UserInterfaceController
    {
        #region Fields
        public const int ManualEnableID = 59;
        public WeldProcessType? CurrentMemoryBankProcessType;
        public Dictionary<WireType?, string> WireTypes;

        #endregion

        #region properties
        /// <summary>
        /// GroupId the current user interface device is interacting with: See ManualControlGroups as param1
        /// </summary>
        public int GroupID{ get; set; }

        /// <summary>
        /// FeederId the current user interface device is interacting with: See ManualControlGroups as param2
        /// </summary>
        public int FeederID{ get; set; }
        
        /// <summary>
        /// Indicates to the view that the memory data being written/read is coming
        /// from a backup file and not the machine. 
        /// </summary>
        public bool LookingAtBackup { get; private set; }

        /// <summary>
        /// User selected memory
        /// </summary>
        public MemoryState SelectedMemory { get; private set; }

        /// <summary>
        /// Represents all the user interface attributes read from all possible UI devices in the machine.
        /// </summary>
        public IUserInterface UISettings { get; private set; }

        /// <summary>
        /// User selected feedhead
        /// </summary>
        public int SelectedFeedhead{ get; set; }

        /// <summary>
        /// User selected memory bank
        /// </summary>
        public MemoryBankID SelectedMemoryBankID{ get; set; }

        /// <summary>
        /// User selected memory number
        /// </summary>
        public int SelectedMemoryNumber{ get; set; }

        /// <summary>
        /// Represents the current UI module we are interacting with.
        /// </summary>
        public UserInterfaceModule SelectedUIModule{ get; private set; }

        /// <summary>
        /// Represents all the UI modules we can interactive with along with their topology information.
        /// </summary>
        public List<UserInterfaceModule> UIModuleList { get; private set; }

        /// <summary>
        /// a 3-dimensional array of booleans representing user changes to memory parameters cached on the PC
        /// Index 1 is memory bank (a memory bank represents a set of memories)
        /// Index 2 is memory number
        /// Index 3 is the number of parameters in the memory (1024 theoretical max)
        /// </summary>
        public bool[,,] ModifiedParameters{ get; private set; }

        public int WeldControllerObject => SelectedUIModule.wcObj;

        public bool MemoriesLoaded => UISettings.MemoryStates != null;
        public bool MemoryCompatibilityCheckSupported { get; set; }
        #endregion

        #region Fields

        private readonly int MaxNumMemoryParameters = 30;//Default in arclink.UserMemoryParameters

        private Logger logger = LogManager.GetCurrentClassLogger();

        private Dictionary<ObjectClass, int> UINumFeedheadsSupported = new Dictionary<ObjectClass, int>
        {
            {ObjectClass.UserInterface, 2},
            {ObjectClass.ControlLogic, 2},
            {ObjectClass.UserInterface_Simple, 1},
            {ObjectClass.UserInterfaceProgramming, 0},
        };

        private Dictionary<string, byte> SelectedProcessEnums;
        #endregion

        #region Methods

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="groupID">This is the user selected group in the GUI the UserInterfaceController is interacting with</param>
        /// <param name="feederID">This is the user selected feeder in the GUI the UserInterfaceController is interacting with</param>
        /// <param name="settingsFromBackup">This is the settings we are interacting with passed to us from the BackupMehtods.
        /// If this is null we are interacting with the settings associated with the machine.</param>
        /// <param name="currentMemoryBankProcessType"></param>
        public UserInterfaceController(int groupID, int feederID, IUserInterface settingsFromBackup, WeldProcessType? currentMemoryBankProcessType = null)
        {
            FeederID = feederID;
            GroupID = groupID;

            CurrentMemoryBankProcessType = currentMemoryBankProcessType;
            UIModuleList = new List<UserInterfaceModule>();
            LookingAtBackup = settingsFromBackup != null;
            if (LookingAtBackup)
            {
                UISettings = settingsFromBackup;
            }
        }

        /// <summary>
        /// This method is used to lookup all user interfaces that we can interact with.
        /// It contains all the connection information relevant for the user interfaces.
        /// </summary>
        public void Initialize()
        {
            // The object search must run before the module list is built from the objects it
            // finds.
            GARSAREXHelper.BLConnection.SearchObjects();

            InitializeUIModuleList();    //Get all possible Simple or programming UI modules
            SetUIModuleGroupAndFeedheadIds();  //Get the UI's Group and feeder values
            SetObjectsCommonToAllUIs();   //Get the Weld_controller object and weld_system object as well as powermanagment object
            if (UIModuleList.Count != 0)
            {
                // This runs after the wire drive matching above, so only modules that were left
                // without a group are assigned here.
                SetGroupForUIsWithoutWireDrives();
            }
            else
            {
                logger.Error("No User Interface found.");
            }

            if (GARSAREXHelper.UsesGUIDisplay)
            {
                try
                {
                    // This indexes UIModuleList[0], so with a GUI display and no module found,
                    // the fallback below is used.
                    SelectedProcessEnums = ReadUserInterface.CreateSelectedProcessDictionary(UIModuleList[0].uiObj);
                }
                catch (Exception ex) when (ex is ArcLinkError || ex is ArgumentOutOfRangeException)
                {
                    // Fallback if the machine does not support this attribute.
                    SelectedProcessEnums = new Dictionary<string, byte>()
                    {
                        {"SMAW", 0},
                        {"GTAW", 1},
                        {"Left GMAW", 2},
                        {"Right GMAW", 3},
                        {"LeftFCAW", 4},
                        {"RightFCAW", 5}
                    };
                }

                MemoryCompatibilityCheckSupported = UIModuleList.Count != 0 && ReadUserInterface.IsSetupMemoryActionSupported(UIModuleList[0].uiObj);

                //Get the settings now, after we have SelectedProcessEnums initialized.
                if (UISettings == null)
                {
                    UISettings = GetUserInterface(); //Programming_UI
                }
            }
            else
            {
                if (UISettings == null)
                {
                    UISettings = GetUserInterface(); //Non-GUI Synergy UI
                }
            }
        }

        private void InitializeUIModuleList()
        {
            UIModuleList.Clear();
            List<ObjectClass> uiTypes = new List<ObjectClass>
            {
                ObjectClass.UserInterface_Simple,
                ObjectClass.UserInterface,
                ObjectClass.UserInterfaceProgramming,
                ObjectClass.ControlLogic
            };
            List<int> uiObjList = GARSAREXHelper.GetObjectIdList(uiTypes);
            foreach (int uiObj in uiObjList)
            {
                ObjectClass module = (ObjectClass)ReadGeneral.GetClassId(uiObj);
                // Skip the GUI if we don't use a GUI display
                if (module == ObjectClass.ControlLogic && !GARSAREXHelper.UsesGUIDisplay)
                {
                    continue;
                }

                UserInterfaceModule tempUIModule = new UserInterfaceModule();
                tempUIModule.ReadFromMachine(uiObj);
                // The feedhead count comes from the module class: UserInterface and ControlLogic
                // have 2, Simple has 1, Programming has 0.
                tempUIModule.numFeedHeads = UINumFeedheadsSupported[module];
                UIModuleList.Add(tempUIModule);
            }
        }

        private void SetUIModuleGroupAndFeedheadIds()
        {
            List<ObjectClass> wireDriveOrGun = new List<ObjectClass>
            {
                ObjectClass.WireDrive,
                ObjectClass.GunTrigger_F1_Mig_Sg
            };
            List<int> wireDriveObjIds = GARSAREXHelper.GetObjectIdList(wireDriveOrGun);
            int pmStpId = GARSAREXHelper.GetObjectId(ObjectClass.PowerModeStpWd2);
            if (GARSAREXHelper.UsesGUIDisplay && pmStpId != -1)
            {
                // In GUI mode every UI that shares a group with the PowerModeStpWd2 object gets it
                // as wire drive 1 and uses feedhead identifiers 1 and 2.
                List<UserInterfaceModule> uis = GetUIModulesInSameGroupAsWireDrive(pmStpId);
                if (uis.Count > 0)
                {
                    foreach (UserInterfaceModule ui in uis)
                    {
                        ui.wd1Obj = pmStpId;
                        ui.group = GetUIBaseGroup(ui.uiObj);
                        ui.feedHeadIdentifier1 = 1;
                        ui.feedHeadIdentifier2 = 2;
                    }
                }
            }
            else
            {
                //Assign WD objects to PmObjects' feedhead identifiers based on group id value.
                foreach (int wdObj in wireDriveObjIds)
                {
                    //Get the actual UI module
                    UserInterfaceModule correctUIModule = GetUIModuleInSameGroupAsWireDrive(wdObj);
                    if (correctUIModule != null)
                    {
                        int uiGroup = GetUIBaseGroup(correctUIModule.uiObj);
                        correctUIModule.group = uiGroup;
                        // Multi-feedhead UIs map the wire drive to identifier 1 or 2. A result of
                        // -1, or 0 from an unhandled group, clears both identifiers.
                        if (correctUIModule.numFeedHeads > 1)
                        {
                            int feedheadIdentifier = GetFeedHeadIdentifier(wdObj, uiGroup);
                            switch (feedheadIdentifier)
                            {
                                case 1:
                                    correctUIModule.wd1Obj = wdObj;
                                    correctUIModule.feedHeadIdentifier1 = feedheadIdentifier;
                                    break;
                                case 2:
                                    correctUIModule.wd2Obj = wdObj;
                                    correctUIModule.feedHeadIdentifier2 = feedheadIdentifier;
                                    break;
                                default:
                                    correctUIModule.feedHeadIdentifier1 = -1;
                                    correctUIModule.feedHeadIdentifier2 = -1;
                                    break;
                            }
                        }
                        else
                        {
                            //single feedhead
                            correctUIModule.wd1Obj = wdObj;
                            // A single-feedhead UI uses its group number as the feedhead
                            // identifier.
                            correctUIModule.feedHeadIdentifier1 = uiGroup;
                            correctUIModule.feedHeadIdentifier2 = 0;
                        }
                    }
                    else if ((UIModuleList.Count == 1) && (!FoundMatchingUIandWireDrive()))//If we didn't find a matching ui use the first one.
                    {
                        int uiGroup = GetUIBaseGroup(UIModuleList[0].uiObj);
                        UIModuleList[0].wd1Obj = wdObj;
                        UIModuleList[0].group = uiGroup;
                        UIModuleList[0].numFeedHeads = 1;
                        UIModuleList[0].feedHeadIdentifier1 = uiGroup;
                    }
                }
            }
        }

        /// <summary>
        /// This method gets the UI modules in the same group as given wire drive obj
        /// </summary>
        /// <param name="wdObj">The wire drive objext</param>
        /// <returns>A list of UI modules in same group a wire drive</returns>
        private List<UserInterfaceModule> GetUIModulesInSameGroupAsWireDrive(int wdObj)
        {
            List<UserInterfaceModule> foundUIs = new List<UserInterfaceModule>();
            byte wdControlGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, (object)UserInterfaceAttributes.ControlGroup);

            foreach (UserInterfaceModule userInterfaceModule in UIModuleList)
            {
                byte uiControlGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(userInterfaceModule.uiObj,
                        (object)UserInterfaceAttributes.ControlGroup);
                if (((wdControlGroup & uiControlGroup) & 0x0f) > 0)//LOGICAL AND THE FIRST FOUR BITS
                {
                    foundUIs.Add(userInterfaceModule);
                }
            }
            return foundUIs;
        }
        /// <summary>
        /// This method gets the user interface module that matches the given wire drive objext
        /// </summary>
        /// <param name="wdObj">The wire drive objext</param>
        /// <returns>The UI module of the wire drive</returns>
        private UserInterfaceModule GetUIModuleInSameGroupAsWireDrive( int wdObj)
        {
            byte wdControlGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, (object)UserInterfaceAttributes.ControlGroup);

            foreach (UserInterfaceModule userInterfaceModule in UIModuleList)
            {
                byte uiControlGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(userInterfaceModule.uiObj,
                    (object)UserInterfaceAttributes.ControlGroup);

                // Returns the first UI whose low four control-group bits overlap the wire drive's,
                // so when several UIs overlap, list order decides which one is chosen.
                if (((wdControlGroup & uiControlGroup) & 0x0f) > 0)//if the logical AND of the first four bits are non-zero
                {
                    return userInterfaceModule;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the group id of the user interface
        /// </summary>
        /// <param name="uiObj"> User interface object id</param>
        /// <returns></returns>
        private static int GetUIBaseGroup(int uiObj)
        {
            int group;
            byte uiGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(uiObj, (object)UserInterfaceAttributes.ControlGroup);
            // The lowest set bit among bits 0-3 gives the group number 1-4; if none of those bits
            // is set the result is -1.
            if (CommonHelpers.IsBitSet(uiGroup, 0))
            {
                group = 1;
            }
            else if (CommonHelpers.IsBitSet(uiGroup, 1))
            {
                group = 2;
            }
            else if (CommonHelpers.IsBitSet(uiGroup, 2))
            {
                group = 3;
            }
            else if (CommonHelpers.IsBitSet(uiGroup, 3))
            {
                group = 4;
            }
            else
            {
                group = -1;
            }
            return group;
        }

        /// <summary>
        /// This method checks if any wire drive has a matching user interface.
        /// If it does, it returns true, if not, it returns false.
        /// </summary>
        /// <returns></returns>
        private bool FoundMatchingUIandWireDrive()
        {
            List<ObjectClass> WireDriveOrGun = new List<ObjectClass>
            {
                ObjectClass.WireDrive,
                ObjectClass.GunTrigger_F1_Mig_Sg,
                ObjectClass.PowerModeStpWd2
            };
            List<int> wireDriveObjIds = GARSAREXHelper.GetObjectIdList(WireDriveOrGun);
            foreach (int wdObj in wireDriveObjIds)
            {
                if (GetUIModuleInSameGroupAsWireDrive(wdObj) != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Workcell controls don't have wire drives, so we don't know how many feed heads this UI supports.
        /// This function assumes that the machine will request a UI from the first group that does not have a wire drive.
        /// </summary>
        private void SetGroupForUIsWithoutWireDrives()
        {
            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                // Only modules that still have group 0 and no wire drives are changed. They get a
                // group from their lowest control-group bit, zero feedheads and identifier -1.
                if (tempUIModule.group == 0 && tempUIModule.wd1Obj == -1 && tempUIModule.wd2Obj == -1)
                {
                    int feedheads = 0;
                    int feedheadIdentifier = -1;
                    byte uiGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(tempUIModule.uiObj, (object)UserInterfaceAttributes.ControlGroup);
                    //controlGroup bitmap bits 0-3
                    if (Convert.ToBoolean(uiGroup & 0x0001))
                    {
                        tempUIModule.group = 1;
                    }
                    else if (Convert.ToBoolean((uiGroup & 0x0002) >> 1))
                    {
                        tempUIModule.group = 2;
                    }
                    else if (Convert.ToBoolean((uiGroup & 0x0004) >> 2))
                    {
                        tempUIModule.group = 3;
                    }
                    else if (Convert.ToBoolean((uiGroup & 0x0008) >> 3))
                    {
                        tempUIModule.group = 4;
                    }
                    else
                    {
                        tempUIModule.group = -1;
                    }
                    tempUIModule.wd1Obj = -1;
                    tempUIModule.wd2Obj = -1;
                    tempUIModule.numFeedHeads = feedheads;
                    tempUIModule.feedHeadIdentifier1 = feedheadIdentifier;
                }
            }
        }

        /// <summary>
        /// Sets the object id's common to all user interfaces.
        /// </summary>
        private void SetObjectsCommonToAllUIs()
        {
            List<ObjectClass> wecl;
            int wclObj;
            wecl = new List<ObjectClass>
            {
                ObjectClass.WeldControl2,
                ObjectClass.WeldControlProgramming2
            };
            // Every module gets the same weld control, weld system and power manager object ids.
            wclObj = GARSAREXHelper.GetObjectId(wecl);
            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                tempUIModule.wcObj = wclObj;
            }

            wecl = new List<ObjectClass>
            {
                ObjectClass.WeldSystem2,
                ObjectClass.WeldSystemProgramming2
            };
            int wsObj = GARSAREXHelper.GetObjectId(wecl);
            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                tempUIModule.wsObj = wsObj;
            }

            wecl = new List<ObjectClass> { ObjectClass .PowerManagerManufacturing_F1};
            int pmObj = GARSAREXHelper.GetObjectId(wecl);
            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                tempUIModule.pmObj = pmObj;
            }
        }

        /// <summary>
        /// Gets the current UI module associated with the Group and FeederID (c_group/c_feeder) values
        /// </summary>
        /// <returns></returns>
        public int GetCurrentUIModule()
        {
            int selectedModule = 0;

            // Index 0 is used when no group and feeder are selected or when only one module
            // exists.
            if ((GroupID == 0 && FeederID == 0) || UIModuleList.Count == 1)
            {
                return 0;
            }

            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                if (tempUIModule.feedHeadIdentifier1 == FeederID ||
                    tempUIModule.feedHeadIdentifier2 == FeederID)
                {
                    if (tempUIModule.group == GroupID)
                    {
                        break;
                    }
                }
                // When nothing matches, the returned index equals UIModuleList.Count, which is
                // past the end of the list.
                selectedModule += 1;
            }
            return selectedModule;
        }
        

        /// <summary>
        /// Determines the feedhead identifier associated with a wire drive object.
        /// For say group three, which could have two feeders, we need to know which one we control.
        /// </summary>
        /// <param name="wdObj"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        private static int GetFeedHeadIdentifier(int wdObj, int group)
        {
            int feedheadIdentifier = 0;
            byte wdControlGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj,
                (object)UserInterfaceAttributes.ControlGroup);
            //controlGroup bitmap bits 0-3
            if (CommonHelpers.IsBitSet(wdControlGroup, 0))
            {
                feedheadIdentifier = 1;
            }
            else if (CommonHelpers.IsBitSet(wdControlGroup, 1))
            {
                if (group == 1)
                {
                    feedheadIdentifier = 2;
                }
                else if (group == 2)
                {
                    feedheadIdentifier = 1;
                }
            }
            else if (CommonHelpers.IsBitSet(wdControlGroup, 2))
            {
                if (group == 2)
                {
                    feedheadIdentifier = 2;
                }
                else if (group == 3)
                {
                    feedheadIdentifier = 1;
                }
            }
            else if (CommonHelpers.IsBitSet(wdControlGroup, 3))
            {
                feedheadIdentifier = 2;
            }
            else
            {
                feedheadIdentifier = -1;
            }
            return feedheadIdentifier;
        }

        /// <summary>
        /// Gets the model name of the selected UI Module
        /// </summary>
        /// <param name="selectedModule"></param>
        /// <returns></returns>
        public string GetUIModelName(int selectedModule)
        {
            if (!LookingAtBackup)
            {
                return UIModuleList[selectedModule].moduleName;
            }
            return UISettings.ModuleInfo.modelName;
        }

        /// <summary>
        /// Sets the UI indicator to the proper active state.  If it is currently off - it will turn on.
        /// </summary>
        /// <param name="selectedModule"></param>
        public void StartBlinkingIndicator(int selectedModule)
        {
            try
            {
                getBlinkObjects(selectedModule, out UserInterfaceModule ui, out int wdObj);//Note wdObj is not necessarily valid.

                //Blink the user interface if it's available
                blinkOn(ui.uiObj);
                //Blink the wire drive if it's available
                if (wdObj >= 0)
                {
                    blinkOn(wdObj);
                }
            }
            catch (Exception Ex)
            {
                logger.Error(Ex);
            }
        }

        public void StopBlinkingIndicator(int selectedModule)
        {
            try
            {
                getBlinkObjects(selectedModule, out UserInterfaceModule ui, out int wdObj);//Note wdObj is not necessarily valid.

                //Blink the user interface if it's available
                blinkOff(ui.uiObj);
                //Blink the wire drive if it's available
                if (wdObj >= 0)
                {
                    blinkOff(wdObj);
                }
            }
            catch (Exception Ex)
            {
                logger.Error(Ex);
            }
        }

        /// <summary>
        /// Updates blinking objects based on UI Module objects selected and feedheads.
        /// </summary>
        /// <param name="selectedModule"></param>
        /// <param name="ui"></param>
        /// <param name="wdObj"></param>
        private void getBlinkObjects(int selectedModule, out UserInterfaceModule ui, out int wdObj)
        {
            wdObj = -1;
            ui = null;
            // With group 0 the caller's index picks the module; otherwise the module is looked up
            // by group and feeder identifier.
            if (GroupID == 0)
            {
                ui = UIModuleList[selectedModule];
                if (FeederID == ui.feedHeadIdentifier1)
                {
                    wdObj = ui.wd1Obj;
                }
                else if (FeederID == ui.feedHeadIdentifier2)
                {
                    wdObj = ui.wd2Obj;
                }
            }
            else
            {
                // A lone module is the fallback when no module matches the group and feeder, and
                // wdObj stays -1 in that case.
                if (UIModuleList.Count == 1) // old synergy robot? no group/feeder but only one UI module!
                {
                    ui = UIModuleList[0];
                }

                foreach (UserInterfaceModule tempUIModule in UIModuleList)
                {
                    if ((GroupID == tempUIModule.group && FeederID == tempUIModule.feedHeadIdentifier1) ||
                        (GroupID == tempUIModule.group && FeederID == tempUIModule.feedHeadIdentifier2))
                    {
                        ui = tempUIModule;
                        if (FeederID == tempUIModule.feedHeadIdentifier1)
                        {
                            wdObj = tempUIModule.wd1Obj;
                        }
                        else if (FeederID == tempUIModule.feedHeadIdentifier2)
                        {
                            wdObj = tempUIModule.wd2Obj;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the blinking indicator on device index.
        /// </summary>
        /// <param name="deviceIndex"></param>
        private void blinkOn(int deviceIndex)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(deviceIndex, (object)GeneralAttributes.ManfIdentifyMode, true);
        }

        /// <summary>
        /// Turns off the blinking indicator on device index.
        /// </summary>
        /// <param name="deviceIndex"></param>
        private void blinkOff(int deviceIndex)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(deviceIndex, (object)GeneralAttributes.ManfIdentifyMode, false);
        }

        /// <summary>
        /// This method initializes which UI module (found in SetUIModuleGroupAndFeedheadIDs) we want to
        /// use based on the passed in selectedModule selection value.
        /// 
        /// </summary>
        /// <param name="selectedModule"></param>
        public void SetSelectedUIModule(int selectedModule)
        {
            if (LookingAtBackup)
            {
                SelectedUIModule = null;
                return;
            }


            SelectedUIModule = null;
            // With group 0, or a GUI display with several modules, the index decides directly.
            if (GroupID == 0 || (GARSAREXHelper.UsesGUIDisplay && UIModuleList.Count > 1))
            {
                SelectedUIModule = UIModuleList[selectedModule];
                return;
            }

            if (UIModuleList.Count == 1) // old synergy robot? no group or feeder selected
            {
                SelectedUIModule = UIModuleList.First();
            }

            // If more than one module matches, the last one wins, because the loop does not break.
            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                if ((GroupID == tempUIModule.group && FeederID == tempUIModule.feedHeadIdentifier1) ||
                    (GroupID == tempUIModule.group && FeederID == tempUIModule.feedHeadIdentifier2))
                {
                    SelectedUIModule = tempUIModule;
                }
            }
        }

        #region Relating to user memories

        /// <summary>
        /// Reads the setup parameter P values (not memory values) from the machine.
        /// </summary>
        public void ReadSetupParameterPValues()
        {
            // Wire drive 1 is preferred; wire drive 2 is used only when 1 is not set. With
            // neither, nothing is read.
            if (SelectedUIModule.wd1Obj > 0)
            {
                ReadMachineParameters(UISettings, SelectedUIModule.uiObj, SelectedUIModule.wd1Obj, true);
            }
            else if (SelectedUIModule.wd2Obj > 0)
            {
                ReadMachineParameters(UISettings, SelectedUIModule.uiObj, SelectedUIModule.wd2Obj, true);
            }
        }

        /// <summary>
        /// Read memories from the machine.
        /// </summary>
        public void ReadMemories()
        {
            UISettings.ReadFromMachine(SelectedUIModule.uiObj, SelectedUIModule.wd1Obj);
            ClearMemoryModifiedParameters();
        }

        public void ReadMemoriesFromDiskFile(string filepath)
        {
            // Only GUI settings can load a memory file, but the modified flags are reset either
            // way.
            if (UISettings is UIModules)
            {
                (UISettings as UIModules).ReadUserMemoryFile(filepath);
            }
            ClearMemoryModifiedParameters();
        }

        /// <summary>
        /// Initializes the array we use to determine if users have modified a memory bank that has already been read.
        /// </summary>
        public void ClearMemoryModifiedParameters()
        {
            if (!MemoriesLoaded)
            {
                return;
            }

            //find the maximum number of parameters (auto relative to ArcLink.UserInterface.Memory.UserMemoryParameters
            int paramsCount = UISettings.MemoryStates
                .OfType<MemoryState>()
                .Where(mem => mem?.parameters != null)
                .Select(mem => mem.parameters.Count)
                .DefaultIfEmpty(0).Max();
            if (paramsCount == 0)
            {
                paramsCount = MaxNumMemoryParameters;
            }
            // The first two dimensions match the bank and memory dimensions of MemoryStates, so
            // the same indices address both arrays.
            ModifiedParameters = new bool[UISettings.MemoryStates.GetLength(0), UISettings.MemoryStates.GetLength(1), paramsCount];
            
        }

        /// <summary>
        /// Gets a memory parameter modified value
        /// </summary>
        /// <param name="paramIndex"></param>
        /// <returns></returns>
        public bool GetMemoryParameterModified(int paramIndex)
        {
            if (LookingAtBackup)
            {
                return false;
            }

            // This indexes without a null check; ModifiedParameters must already be allocated by
            // ClearMemoryModifiedParameters.
            int memoryBank = (UISettings as UIModules).MemoryBankMap[SelectedMemoryBankID];
            return ModifiedParameters[memoryBank, SelectedMemoryNumber, paramIndex];
        }

        /// <summary>
        /// Returns if the memory parameter has been modified.
        /// </summary>
        /// <param name="paramId"></param>
        /// <returns></returns>
        public bool GetMemoryParameterModified(HMIMemoryParameters paramId)
        {
            if (LookingAtBackup)
            {
                return false;
            }
            if (ModifiedParameters == null)
            {
                return false;
            }
            int memoryBank = (UISettings as UIModules).MemoryBankMap[SelectedMemoryBankID];
            int paramIndex = SelectedMemory.parameters.FindIndex(x => x.paramID == (byte)paramId);
            // A parameter id that is not in the selected memory reads as unmodified instead of
            // throwing.
            return (paramIndex >= 0) && ModifiedParameters[memoryBank, SelectedMemoryNumber, paramIndex];
        }

        /// <summary>
        /// Sets a memory parameter as modified.
        /// </summary>
        /// <param name="paramIndex"></param>
        public void SetMemoryParamModified(int paramIndex)
        {
            int memoryBank = (UISettings as UIModules).MemoryBankMap[SelectedMemoryBankID];
            ModifiedParameters[memoryBank, SelectedMemoryNumber, paramIndex] = true;
        }

        /// <summary>
        /// Sets a memory parameter as modified.
        /// </summary>
        /// <param name="paramId"></param>
        public void SetMemoryParamModified(HMIMemoryParameters paramId)
        {
            // FindIndex returns -1 for a missing id, which makes the array write below throw.
            int paramIndex = SelectedMemory.parameters.FindIndex(x => x.paramID == (byte)paramId);
            SetMemoryParamModified(paramIndex);
        }

        /// <summary>
        /// This reads ALL memory parameter info.
        /// </summary>
        /// <param name="settings">The object we are reading info into.</param>
        /// <param name="uiObj"></param>
        /// <param name="wdObj"></param>
        /// <param name="setupSecurityOnly"></param>
        /// <param name="backupRestore"></param>
        public void ReadMachineParameters(IUserInterface settings, int uiObj, int wdObj, bool setupSecurityOnly = false, bool backupRestore = false)
        {
            settings.ReadFromMachine(uiObj, wdObj, setupSecurityOnly, backupRestore);
        }

        /// <summary>
        /// Gets a list of the given user memories in an active memory bank.
        /// </summary>
        /// <returns></returns>
        public List<int> GetUserMemoryIndexList()
        {
            List<int> indexList = new List<int>();
            if (UISettings is UIModules)
            {
                SetMemoryBankID();
                indexList = GetMemoryBankIndexList(SelectedMemoryBankID);
            }
            else
            {
                // Non-GUI UIs report how many memories they have; their indices run from 0 to that
                // count minus 1.
                byte memories = GARSAREXHelper.BLConnection.ReadByteAttribute(SelectedUIModule.uiObj, (int)UserInterface3Attributes.MemoryId, WeldSeqState.None, GARSAREX.ArcLink.Property.USER_LIMITS_ENABLED);
                for (int i = 0; i < memories; i++)
                {
                    indexList.Add(i);
                }
            }
            return indexList;
        }

        public List<int> GetMemoryBankIndexList(MemoryBankID bankType)
        {
            // An empty bank map means the memories were not read, and the read-failed message is
            // thrown.
            if ((UISettings as UIModules).MemoryBankMap.Count == 0)
            {
                throw new Exception(Localizer.GetLocalizedUIString("msg_ReadUserMemoryFailed"));
            }
            List<int> indexList = new List<int>();


            int memoryBank = (UISettings as UIModules).MemoryBankMap[bankType];

            // An unloaded or too small state array gives an empty list; only non-null memories
            // marked valid are listed.
            if (UISettings.MemoryStates?.GetLength(0) > memoryBank)
            {
                for (int memIndex = 0; memIndex < UISettings.MemoryStates?.GetLength(1); memIndex++)
                {
                    if (UISettings.MemoryStates[memoryBank, memIndex] != null && UISettings.MemoryStates[memoryBank, memIndex].valid)
                    {
                        indexList.Add(memIndex);
                    }
                }
            }

            return indexList;
        }

        public void RefreshMemories(int uiObj)
        {
            // Writing MemoryId 0 signals the UI, and the one-second sleep gives the device time to
            // act on it.
            GARSAREXHelper.BLConnection.WriteByteAttribute(uiObj, (object)UserInterface3Attributes.MemoryId, 0);//dummy write to indicate we are doing a setup read/save
            Thread.Sleep(1000);
        }

        /// <summary>
        /// This indicates if we can set the parameter values in the current SelectedMemory
        /// </summary>
        /// <returns></returns>
        public bool MemoryValidAndEditingAllowed()
        {
            // An invalid memory is never editable; otherwise every parameter must allow editing.
            if (!SelectedMemory.valid)
            {
                return false;
            }
            bool editingAllow = true;

            foreach (MemoryParameter parameter in SelectedMemory.parameters)
            {
                if (!parameter.allowEdit)
                {
                    editingAllow = false;
                }
            }
            return editingAllow;
        }

        /// <summary>
        /// This updates the memory parameter limit settings
        /// </summary>
        /// <param name="limitsEnabled"></param>
        /// <param name="memoryNum"></param>
        public void UpdateMemoryEnableLimits(bool limitsEnabled, int memoryNum)
        {
            SelectedMemory.userLimitsEnabled = limitsEnabled;

            if (!(UISettings is UIModules))
            {
                // Non-GUI devices get the change written straight away; GUI memories keep it in
                // UISettings until written.
                SetMemoryState(SelectedUIModule.uiObj, SelectedFeedhead, memoryNum);
            }
        }

        /// <summary>
        /// Sets the user interface that was selected.
        /// </summary>
        /// <param name="memoryNum"></param>
        public void SetSelectedUserMemory(int memoryNum)
        {
            if (UISettings is UIModules)
            {
                if (!LookingAtBackup && !MemoriesLoaded)
                {
                    ReadMemories();
                }

                int memoryBank = (UISettings as UIModules).MemoryBankMap[SelectedMemoryBankID];

                // A bank index beyond the loaded states is logged and SelectedMemory is left
                // unchanged.
                if (memoryBank > UISettings.MemoryStates.GetUpperBound(0))
                {
                    logger.Error("Error in Memory State.  Memory file may be invalid.");
                    return;
                }
                SelectedMemory = UISettings.MemoryStates[memoryBank, memoryNum];
            }
            else
            {
                if (LookingAtBackup)
                {
                    // Backup memory states of a non-GUI UI are indexed by feedhead, not by bank.
                    SelectedMemory = UISettings.MemoryStates[SelectedFeedhead, memoryNum];
                }
                else
                {
                    SelectedMemory = new MemoryState();
                    SelectedMemory.ReadFromMachine(GARSAREXHelper.BLConnection, SelectedUIModule.uiObj, SelectedFeedhead, memoryNum);
                }
            }
        }

        /// <summary>
        /// This method is called when the memory mode changes.
        /// It changes the weld mode for the memory and reads all the relevant parameters.
        /// </summary>
        /// <param name="selectedParameter"></param>
        public void ProcessWeldModeChange(MemoryParameter selectedParameter, int selectedParameterIndex, int uiObj, int feedhead, int selectedMemoryIndex)
        {
            ushort mode = (ushort)selectedParameter.value;

            // User limits are turned off and the new mode is written and refreshed on the machine
            // before any per-parameter info is read, so the reads reflect the new mode.
            SelectedMemory.userLimitsEnabled = false;
            SelectedMemory.parameters[selectedParameterIndex].value = mode;
            SetMemoryState(uiObj, feedhead, selectedMemoryIndex);
            RefreshMemories(uiObj);

            logger.Trace($"{"lstParameters_DoubleClick"}: head{feedhead:d} mem{selectedMemoryIndex:d} - first write, new weld mode={mode:d} param={selectedParameterIndex:d}.");

            //Get the limits for the new weld mode param0 value...
            for (int i = 0; i < SelectedMemory.paramIdList.Count; i++)
            {
                // The weld mode select parameter itself was already written above and needs no
                // limit lookup.
                if (SelectedMemory.parameters[i].paramID == (byte)HMIMemoryParameters.WeldModeSelect)
                {
                    continue;//Skip over the weldMode Select Parameter
                }

                MemoryParameter param;

                try
                {
                    //Get the lower low and highest high this parameter can have in Weld Mode
                    param = GetMemoryParameter(uiObj, feedhead, SelectedMemory.paramIdList[i], mode);
                }
                catch (ApplicationException)
                {
                    logger.Error("Failed to read parameter info, parameter = " + SelectedMemory.parameters[i].name);
                    // The exception is rethrown after logging, so parameters later in the list
                    // keep their old limits.
                    throw;
                }

                //Parm info returns values with precision scale associated whereas user memories do not - fix.
                param.absoluteHighLimit /= Functions.powersOfTen[param.decimalPlaces];
                param.absoluteLowLimit /= Functions.powersOfTen[param.decimalPlaces];
                param.lowLimit /= Functions.powersOfTen[param.decimalPlaces];
                param.highLimit /= Functions.powersOfTen[param.decimalPlaces];
                param.value /= Functions.powersOfTen[param.decimalPlaces];
                param.offValue /= Functions.powersOfTen[param.decimalPlaces];

                //Update relevant values in the memory we are working on.
                SelectedMemory.parameters[i].decimalPlaces = param.decimalPlaces;
                SelectedMemory.parameters[i].units = param.units;
                if (logger.IsTraceEnabled)
                {
                    if (param.isRelevant != SelectedMemory.parameters[i].isRelevant  ||
                        param.absoluteLowLimit != SelectedMemory.parameters[i].absoluteLowLimit ||
                        param.absoluteHighLimit != SelectedMemory.parameters[i].absoluteHighLimit ||
                        param.name != SelectedMemory.parameters[i].name)
                    {
                        var str1 = $"{"listParameters_DoubleClick"}: head{feedhead:d} mem{selectedMemoryIndex:d} param{i:d2}={param.name}";
                        var str2 = $"{"machine"} v={param.value} ulo={param.lowLimit} uhi={param.highLimit} alo={param.absoluteLowLimit} ahi={param.absoluteHighLimit} rel={(param.isRelevant ? "T" : "F")}";
                        var str3 = $"{"display"} v={SelectedMemory.parameters[i].value} ulo={SelectedMemory.parameters[i].lowLimit} uhi={SelectedMemory.parameters[i].highLimit} alo={SelectedMemory.parameters[i].absoluteLowLimit} ahi={SelectedMemory.parameters[i].absoluteHighLimit} rel={(SelectedMemory.parameters[i].isRelevant ? "T" : "F")}";
                        logger.Trace($"{str1.PadRight(68, '.')}{str2.PadRight(42, '.')} || {str3} (cached parameter name={SelectedMemory.parameters[i].name}).");
                    }
                }

                SelectedMemory.parameters[i].isRelevant = param.isRelevant;
                SelectedMemory.parameters[i].absoluteLowLimit = param.absoluteLowLimit;
                SelectedMemory.parameters[i].absoluteHighLimit = param.absoluteHighLimit;
                //At this point the MemoryState object should relfecting the proper absolute limits for new weld mode.
                if (SelectedMemory.parameters[i].value < param.absoluteLowLimit)
                {
                    SelectedMemory.parameters[i].value = param.absoluteLowLimit;
                }
                if (SelectedMemory.parameters[i].value > param.absoluteHighLimit)
                {
                    SelectedMemory.parameters[i].value = param.absoluteHighLimit;
                }

                // User limits are reset to the full absolute range of the new mode, which discards
                // the earlier user limits.
                if (SelectedMemory.parameters[i].hasLimits)
                {
                    SelectedMemory.parameters[i].lowLimit = param.absoluteLowLimit;
                    SelectedMemory.parameters[i].highLimit = param.absoluteHighLimit;
                }
            }
        }

        public MemoryParameter GetMemoryParameter(int uiObj, int feedhead, byte paramId, ushort newMode)
        {
            MemoryParameter memParam = new MemoryParameter();

            memParam.paramID = paramId;
            memParam.ReadFromMachine(GARSAREXHelper.BLConnection, uiObj, feedhead, paramId, newMode);
            return memParam;
        }

        /// <summary>
        /// This method writes the values in the memory to the actual connected device.
        /// </summary>
        /// <param name="uiObj"></param>
        /// <param name="feedhead"></param>
        /// <param name="memIndex"></param>
        /// <param name="paramIndex"></param>
        public void SetMemoryState(int uiObj, int feedhead, int memIndex, int paramIndex = 0)
        {
            SelectedMemory.WriteToMachine(GARSAREXHelper.BLConnection, uiObj, feedhead, memIndex);
        }

        public async Task WriteMemories()
        {

            Task task = Task.Run(() =>
            {
                UISettings.WriteToMachine(SelectedUIModule.uiObj, SelectedUIModule.wd1Obj, false, true, false);
                CommonHelpers.WaitForSystemIsReady(10000);
            });

            // The write gets 640000 ms (40000 * 16, about 10.7 minutes) before it counts as timed
            // out. Awaiting the finished task afterwards passes on any exception the write threw.
            Task completedTask = await Task.WhenAny(task, Task.Delay(40000 * 16));
            await completedTask;
            // On timeout the background write is not cancelled and keeps running after the
            // TimeoutException is thrown.
            if (completedTask != task)
            {
                logger.Error("Timed out writing user memories.");
                throw new TimeoutException("Timed out writing user memories.");
            }
        }

        /// <summary>
        /// Sets the memory number, feedhead (uiObj) and memory number, sets the name
        /// </summary>
        /// <param name="uiObj"></param>
        /// <param name="head"></param>
        /// <param name="memory"></param>
        /// <param name="name"></param>
        public void SetMemoryName(int uiObj, int head, int memory, string name)
        {
            // A GUI memory name changes only in the cached settings; otherwise it is written to
            // the device at once.
            if (UISettings is UIModules)//GUI can change the memory name after a change to the memory file.
            {
                SelectedMemory.name = name;
            }
            else
            {
                UIFunctions.WriteMemoryName(GARSAREXHelper.BLConnection, uiObj, head, memory, name);
            }
        }

        /// <summary>
        /// This lets the UI know that we are no longer doing backups or restores saves (allows normal operations).
        /// </summary>
        /// <param name="uiObj"></param>
        public void RefreshUI(int uiObj)
        {
            // The same MemoryId write with value 0 as in RefreshMemories, followed by the same
            // one-second wait.
            GARSAREXHelper.BLConnection.WriteByteAttribute(uiObj, (object)UserInterface3Attributes.MemoryId, 0);
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Restricts the pulse on trigger setup enumerations to the ones the wire drive supports.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="wdObj"></param>
        /// <returns></returns>
        public bool P58_Pulse_Trigger_Setup_Supported_Enums(ref MemoryParameter param, int wdObj)
        {
            if (param.paramID != (byte)HMIMemoryParameters.PulseOnTriggerSetup)
            {
                return false;
            }

            byte pmCntrlMap = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, (object)WireDriveAttributes.PmControlMap);
            ushort appId = GARSAREXHelper.BLConnection.ReadShortAttribute(wdObj, (object)WireDriveAttributes.ApplicationId);
            // Only the BasicTig and BasicTigAdvanced applications get their enumerations
            // restricted.
            if (!(appId == (ushort)TargetApplication.BasicTig ||
                  appId == (ushort)TargetApplication.BasicTigAdvanced))
                return false;
            // Bit 3 of the PM control map must be set; if it is clear the enumerations stay as
            // they are and false is returned.
            if (!Convert.ToBoolean((pmCntrlMap >> 3) & 0x01))
            {
                return false;
            }


            int numParamEnums = param.enumerations.Count;

            // These values are used when the wire drive does not supply the MIG ids and the read
            // throws ArcLinkError.
            int synMig = 2;
            int txfMig = 4;
            try
            {
                synMig = GARSAREXHelper.BLConnection.ReadShortAttribute(wdObj, WireDriveAttributes.SynergicMigId);
                txfMig = GARSAREXHelper.BLConnection.ReadShortAttribute(wdObj, WireDriveAttributes.TransformerMigId);
            }
            catch (ArcLinkError)
            {
                synMig = 2;

                txfMig = 4;
            }

            // Removing an element sets i to -1, so the loop starts over at index 0 after the
            // increment. Only enumerations equal to the synergic or transformer MIG id stay in the
            // list.
            for (int i = 0; i < numParamEnums; i++)
            {
                if (param.enumerations[i].EnumValue != synMig &&
                    param.enumerations[i].EnumValue != txfMig)
                {
                    param.enumerations.Remove(param.enumerations[i]);
                    i = 0;
                    i--;
                    numParamEnums--;
                }
                // Stops once every enumeration has been removed; otherwise the loop ends when i
                // reaches the shrinking count.
                if (numParamEnums < 1)
                    break;
            }

            return true;
        }
        
        
        public void CheckTimeParamForManualOrOff(MemoryParameter parameter)
        {
            if (parameter.units == Units.Seconds || parameter.units == Units.CyclesOf60Hz ||
                parameter.units == Units.CyclesOf50Hz)
            {
                // For time parameters, Manual with value 0 becomes Off, and Off forces the value
                // to 0.
                if ((parameter.OperatingStatus == HMIParameterOperatingStatus.Manual) && (parameter.value == 0))
                    parameter.OperatingStatus = HMIParameterOperatingStatus.Off;
                else if ((parameter.OperatingStatus == HMIParameterOperatingStatus.Off) && (parameter.value > 0))
                    parameter.value = 0;
            }
        }

        public bool IsWFSParameter(byte paramID)
        {
            switch ((HMIMemoryParameters)paramID)
            {
                case HMIMemoryParameters.WeldWorkpoint:
                case HMIMemoryParameters.StartWorkpoint:
                case HMIMemoryParameters.CraterWorkpoint:
                    return true;

                default:
                    return false;
            }
        }
        public void SetActiveUIModule(int uiIndex)
        {
            // In live GUI mode the selected module is not replaced here.
            if (GARSAREXHelper.UsesGUIDisplay && !LookingAtBackup)
            {
                return;//GUI doesn't reference it.
            }

            // When looking at a backup an empty module is used, unless a listed module matches the
            // group and feeder.
            SelectedUIModule = !LookingAtBackup ? UIModuleList[uiIndex] : new UserInterfaceModule();
            foreach (UserInterfaceModule tempUIModule in UIModuleList)
            {
                if ((GroupID == tempUIModule.group && FeederID == tempUIModule.feedHeadIdentifier1) ||
                    (GroupID == tempUIModule.group && FeederID == tempUIModule.feedHeadIdentifier2))
                {
                    SelectedUIModule = tempUIModule;
                }
            }
        }

        /// <summary>
        /// This method is called to set the memorybank - determine the feed head based on current feedhead.
        /// </summary>
        /// <param name="feedhead"></param>
        /// <returns></returns>
        public int SetActiveFeedhead(int feedhead)
        {
            if (!LookingAtBackup && UISettings is UIModules)
            {
                SetMemoryBankID();
            }
            else
            {
                SelectedFeedhead = feedhead;
                // For multi-feedhead modules the feeder identifier overrides the argument:
                // identifier 1 gives 0, identifier 2 gives 1.
                if (SelectedUIModule.numFeedHeads > 1)
                {
                    if ((GroupID == SelectedUIModule.group && FeederID == SelectedUIModule.feedHeadIdentifier1))
                    {
                        SelectedFeedhead = 0;
                    }
                    else if ((GroupID == SelectedUIModule.group && FeederID == SelectedUIModule.feedHeadIdentifier2))
                    {
                        SelectedFeedhead = 1;
                    }
                }
            }
            return SelectedFeedhead;
        }

        /// <summary>
        /// This method returns true if we should allow editing of the displayed memory.
        /// </summary>
        /// <returns></returns>
        public bool IsEditingAllowed()
        {
            bool editingAllowed = true;
            if (LookingAtBackup || SelectedMemory.parameters.Count == 0)
            {
                editingAllowed = false;
            }
            else
            {
                // GUI memories are always editable unless viewed from a backup or empty.
                if (UISettings is UIModules)
                {
                    editingAllowed = true;
                }
                else
                {
                    foreach (MemoryParameter parameter in SelectedMemory.parameters)
                    {
                        if (!parameter.allowEdit)
                        {
                            editingAllowed = false;
                        }
                    }
                }
            }
            return editingAllowed;
        }

        public bool IsTimeParameter(MemoryParameter selectedParameter)
        {
            return (selectedParameter.units == Units.Seconds || 
                    selectedParameter.units == Units.CyclesOf60Hz || 
                    selectedParameter.units == Units.CyclesOf50Hz);
        }

        public List<AttributeEnumeration> GetParameterOperatingStatusOptions(MemoryParameter selectedParameter)
        {
            //create options(GARSAREX.ArcLink.AttributeEnumeration objs) for the opStatus context menu
            List<AttributeEnumeration> options = new List<AttributeEnumeration>();
            AttributeEnumeration offOption =
                new AttributeEnumeration((int)HMIParameterOperatingStatus.Off, Localizer.GetLocalizedUIString("msg_Off"));
            AttributeEnumeration manualOption =
                new AttributeEnumeration((int)HMIParameterOperatingStatus.Manual, Localizer.GetLocalizedUIString("msg_Manual"));
            AttributeEnumeration automaticOption =
                new AttributeEnumeration((int)HMIParameterOperatingStatus.Automatic,
                    Localizer.GetLocalizedUIString("msg_Automatic"));

            //Add the manual option for each param value (Off, Manual or Auto), where manual is available

            //Add the auto option and/or off option for each param value (Off, Manual or Auto), if automaticSettable and/or offSupported
            options.Add(manualOption);

            switch (selectedParameter.OperatingStatus)
            {
                case HMIParameterOperatingStatus.Off:
                    // Only the control-group bits 0-3 count; a wire drive and a UI belong together
                    // when they share at least one group bit. Example: wire drive 0x06 and UI 0x04
                    // give 0x04, a match; 0x01 and 0x02 give 0, no match.
                    if (selectedParameter.automaticSettable)
                    {
                        options.Add(automaticOption);
                    }
                    if (selectedParameter.offSupported)
                    {
                        options.Add(offOption);
                    }
                    break;

                case HMIParameterOperatingStatus.Manual:
                    if (selectedParameter.automaticSettable)
                    {
                        options.Add(automaticOption);
                    }
                    if (selectedParameter.offSupported)
                    {
                        options.Add(offOption);
                    }
                    break;

                case HMIParameterOperatingStatus.Automatic:
                    {
                        // In Automatic, Automatic is offered only when user limits are off.
                        if (!selectedParameter.userLimitsEnabled)
                        {
                            options.Add(automaticOption);
                        }
                        if (selectedParameter.offSupported)
                        {
                            options.Add(offOption);
                        }
                    }
                    break;
            }

            // Options are sorted by descending enum value, so their order does not depend on the
            // order they were added in.
            return options.OrderByDescending(s => s.EnumValue).ToList();
        }

        /// <summary>
        /// This method updates the related user memory parameters
        /// </summary>
        /// <param name="mem"></param>
        /// <param name="selectedParamIndex"></param>
        public void ModifyRelatedParameterAutoSettings(MemoryState mem, int selectedParamIndex)
        {
            // Parameters in one group share operating status and manual-enabled state; changing
            // one member changes the others.
            int[] modeFixedGroup = { 7, 8, 9, 10, 11, 12, 13, 14, 36, 61 };
            int[] modeSynergicGroup = { 23, 24, 25, 26, 27, 28, 29, 30, 38, 62 };
            int[] ibgGroup = { 6, 39, 40, 41, 52 };//ignite burn group (not weldMode)

            MemoryParameter selectedParameter = mem.parameters[selectedParamIndex];
            if (modeFixedGroup.Contains(selectedParameter.paramID))
            {
                UpdateRelatedParameters(mem.parameters, selectedParameter, modeFixedGroup);
            }
            else if (modeSynergicGroup.Contains(selectedParameter.paramID))
            {
                UpdateRelatedParameters(mem.parameters, selectedParameter, modeSynergicGroup);
            }
            else if (ibgGroup.Contains(selectedParameter.paramID))
            {
                UpdateRelatedParameters(mem.parameters, selectedParameter, ibgGroup);
            }
        }

        private void UpdateRelatedParameters(List<MemoryParameter> parameters, MemoryParameter selectedParameter, int[] relatedParamNumbers)
        {
            foreach (int paramId in relatedParamNumbers)
            {
                MemoryParameter parameterInGroup = parameters.FirstOrDefault(x => x.paramID == paramId);
                if (parameterInGroup != null && parameterInGroup != selectedParameter)
                {
                    parameterInGroup.OperatingStatus = selectedParameter.OperatingStatus;
                    parameterInGroup.manualEnabled = selectedParameter.manualEnabled;
                    if (parameterInGroup.units == Units.Seconds)
                    {
                        SetTimeParamToDefaultIfManualAndValueIsZero(parameterInGroup);
                    }
                }
            }
        }

        private void SetTimeParamToDefaultIfManualAndValueIsZero(MemoryParameter param)
        {
            // A seconds parameter left at 0 while manual is enabled is set to 0.1.
            if (param.manualEnabled && (param.value == 0))
            {
                param.value = 0.1;
            }
        }

        /// <summary>
        /// Updates the moficiation status of the given parameter.
        /// </summary>
        /// <param name="selectedParameter"></param>
        /// <param name="opStatus"></param>
        public void UpdateParameterAutoSettings(MemoryParameter selectedParameter, HMIParameterOperatingStatus opStatus)
        {
            selectedParameter.OperatingStatus = opStatus;
            selectedParameter.manualEnabled = selectedParameter.OperatingStatus == HMIParameterOperatingStatus.Manual;
        }

        /// <summary>
        /// Sets the memory bank id based on the active feedhead.
        /// </summary>
        private void SetMemoryBankID()
        {
            switch (CurrentMemoryBankProcessType)
            {
                case WeldProcessType.FCAW_Synergic:
                    // The left bank is chosen when the feeder is feedhead identifier 1; any other
                    // feeder selects the right bank.
                    SelectedMemoryBankID = FeederID == SelectedUIModule.feedHeadIdentifier1 ? MemoryBankID.FCAW1Memories : MemoryBankID.FCAW2Memories;
                    break;

                case WeldProcessType.GMAW_Synergic:
                    SelectedMemoryBankID = FeederID == SelectedUIModule.feedHeadIdentifier1 ? MemoryBankID.GMAW1Memories : MemoryBankID.GMAW2Memories;
                    break;

                case WeldProcessType.GTAW_P_NonSynergic:
                    SelectedMemoryBankID = (MemoryBankID.GTAWMemories);
                    break;

                // Any other process type, including null, selects the SMAW bank.
                default:
                    SelectedMemoryBankID = MemoryBankID.SMAWMemories;
                    break;
            }
        }

        public string GetCategoryType(int memoryIndex)
        {
            return (UISettings as UIModules).GetProcessCategoryTypeForMemory(SelectedMemoryBankID, memoryIndex);
        }

        public void UpdateMemoryStateProcessParams(
          int? weldMode,
          int memNumber,
          WireType? wireType,
          WireSize? wireSize,
          int? gasMix,
          string categoryType,
          WeldProcessType? processType)
        {
            // FirstOrDefault is dereferenced without a null check, so each of these parameters
            // must exist in the memory.
            SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldModeSelect).value = Convert.ToDouble((object)weldMode);
            SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WireType).value = Convert.ToDouble((object)wireType);
            SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WireSize).value = Convert.ToDouble((object)wireSize);

            // Non-FCAW processes get a gas type parameter when it is missing. FCAW removes it, and
            // gasMix is ignored after that.
            if (processType != WeldProcessType.FCAW_Synergic && !SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.GasType))
            {
                AddNewMemoryParameter(HMIMemoryParameters.GasType);
            }
            else if (processType == WeldProcessType.FCAW_Synergic && SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.GasType))
            {
                DeleteMemoryParameter(memNumber, HMIMemoryParameters.GasType);
                gasMix = null;
            }
            if (gasMix.HasValue)
                SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.GasType).value = Convert.ToDouble((object)gasMix);
            if (!string.IsNullOrEmpty(categoryType))
                (UISettings as UIModules).SetProcessCategoryForMemory(SelectedMemoryBankID, memNumber, categoryType);
            // Parameter id 63 receives the process type only when one is given.
            if (!processType.HasValue)
                return;
            SelectedMemory.parameters.FirstOrDefault(x => x.paramID == 63).value = Convert.ToDouble((object)processType);
        }

        public void UpdateMemoryStateProcessParams(int? weldMode, int memNumber, string categoryType = null, WeldProcessType? processType = null)
        {
            SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldModeSelect).value = Convert.ToDouble((object)weldMode);
            if (processType.HasValue)
                SelectedMemory.parameters.FirstOrDefault(x => x.paramID == 63).value = Convert.ToDouble((object)processType);
            if (!string.IsNullOrEmpty(categoryType))
                (UISettings as UIModules).SetProcessCategoryForMemory(SelectedMemoryBankID, memNumber, categoryType);
        }

        private void AddNewMemoryParameter(HMIMemoryParameters id)
        {
            MemoryParameter memoryParameter = new MemoryParameter() { paramID = (byte)id };
            SelectedMemory.parameters.Add(memoryParameter);
        }

        private void DeleteMemoryParameter(int memNumber, HMIMemoryParameters id)
        {
            SelectedMemory.parameters.RemoveAll(p => p.paramID == (byte)id);
            (UISettings as UIModules).DeleteParameter(SelectedMemoryBankID, memNumber, (uint)id);
        }

        public ushort GetCurrentMemoryWeldMode()
        {
            // A null memory or a missing weld mode parameter makes the cast throw
            // InvalidOperationException.
            return (ushort)SelectedMemory?.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldModeSelect)?.value;
        }

        public bool IsModeSynergicForSelectedMemory()
        {
            try
            {
                ushort mode = GetCurrentMemoryWeldMode();

                // Bit 0 of the mode descriptor marks a synergic mode; the mode also needs trim
                // units other than 0. Any failure reports false.
                bool isSynergic = ((int)GARSAREXHelper.BLConnection.GetWeldProcedureDataExtended(UIModuleList[0].wcObj, mode).modeDescriptor & 1) == 1;

                short trimLow = 0;
                short trimHigh = 0;
                Units trimUnits = default(Units);
                int trimDecimalPlaces = 0;
                string trimName = null;
                GARSAREXHelper.BLConnection.GetTrimInfo(UIModuleList[0].wcObj, mode, WeldController2Attributes.TrimDeviceType, ref trimLow, ref trimHigh, ref trimUnits, ref trimDecimalPlaces, ref trimName);
                return (int)trimUnits != 0 && isSynergic;
            }
            catch (Exception ex)
            {
                logger.Debug(ex);
                return false;
            }
        }

        public WorkpointLimits GetWorkpointLimits()
        {
            WorkpointLimits wpLimits = new WorkpointLimits();
            MemoryParameter param = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (int)HMIMemoryParameters.WeldWorkpoint);
            if (param != null)
            {
                // With user limits on, the user limits are reported; otherwise the absolute limits
                // are. A missing parameter leaves its fields at their defaults.
                if (param.userLimitsEnabled)
                {
                    wpLimits.WeldWorkpointLow = param.lowLimit;
                    wpLimits.WeldWorkpointHigh = param.highLimit;
                }
                else
                {
                    wpLimits.WeldWorkpointLow = param.absoluteLowLimit;
                    wpLimits.WeldWorkpointHigh = param.absoluteHighLimit;
                }
            }

            param = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (int)HMIMemoryParameters.StartWorkpoint);
            if (param != null)
            {
                if (param.userLimitsEnabled)
                {
                    wpLimits.StartWorkpointLow = param.lowLimit;
                    wpLimits.StartWorkpointHigh = param.highLimit;
                }
                else
                {
                    wpLimits.StartWorkpointLow = param.absoluteLowLimit;
                    wpLimits.StartWorkpointHigh = param.absoluteHighLimit;
                }
            }

            param = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (int)HMIMemoryParameters.CraterWorkpoint);
            if (param != null)
            {
                if (param.userLimitsEnabled)
                {
                    wpLimits.CraterWorkpointLow = param.lowLimit;
                    wpLimits.CraterWorkpointHigh = param.highLimit;
                }
                else
                {
                    wpLimits.CraterWorkpointLow = param.absoluteLowLimit;
                    wpLimits.CraterWorkpointHigh = param.absoluteHighLimit;
                }
            }
            return wpLimits;
        }

        public void GetTrimParameterSynergicLimits(byte paramID, out double actualLowLimit, out double actualHighLimit)
        {
            ushort mode = GetCurrentMemoryWeldMode();
            WorkpointLimits wpLimits = GetWorkpointLimits();

            // Each trim type takes its limits from the matching workpoint's range; parameters that
            // are not trim get 0 and 0.
            switch ((HMIMemoryParameters)paramID)
            {
                case HMIMemoryParameters.Trim:
                    GARSAREXHelper.GetSynergicTrimLimits(mode, wpLimits.WeldWorkpointLow, wpLimits.WeldWorkpointHigh, out actualLowLimit, out actualHighLimit);
                    break;
                case HMIMemoryParameters.StartTrim:
                    GARSAREXHelper.GetSynergicTrimLimits(mode, wpLimits.StartWorkpointLow, wpLimits.StartWorkpointHigh, out actualLowLimit, out actualHighLimit);
                    break;
                case HMIMemoryParameters.CraterTrim:
                    GARSAREXHelper.GetSynergicTrimLimits(mode, wpLimits.CraterWorkpointLow, wpLimits.CraterWorkpointHigh, out actualLowLimit, out actualHighLimit);
                    break;
                default:
                    actualLowLimit = 0;
                    actualHighLimit = 0;
                    break;
            }
        }

        public bool AreSynergicLimitsRequiredForParameter(byte parameterID)
        {
            // Requires GUI settings, a trim parameter and a synergic mode with trim units.
            return ((UISettings is UIModules) && IsTrimParameter(parameterID) && IsModeSynergicForSelectedMemory());
        }

        /// <summary>
        /// A trim parameter is anything that involves trim or wirefeedspeed, except for WireFeedControlStart.
        /// Synergic memories need only have trim parameters of 1.0.
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        private bool IsTrimParameter(byte paramID)
        {
            switch ((HMIMemoryParameters)paramID)
            {
                case HMIMemoryParameters.Trim:
                case HMIMemoryParameters.CraterTrim:
                case HMIMemoryParameters.StartTrim:
                    return true;
                default:
                    return false;
            }
        }
        public void CheckMemoryCompatability(out int memCompatabilityCode)
        {
            UIModules moduleConnection = UISettings as UIModules;

            // The code is always 0.
            memCompatabilityCode = 0;
            GetCurrentMemoryWeldMode();

            _ = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.IgnitionBurnBack).value;
            _ = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.PulseOnTriggerSetup).value;

            moduleConnection.GetMemoryBankGroup(SelectedMemoryBankID);

            moduleConnection.GetMemoryBankSchedule(SelectedMemoryBankID);

            moduleConnection.GetMemoryBankName(SelectedMemoryBankID);
        }

        /// <summary>
        /// This method determines whether the open memory has changed since it was last saved to the machine
        /// or refreshed from the machine.
        /// </summary>
        /// <param name="memoryNum"></param>
        /// <returns></returns>
        public bool MemoryHasChanged(int memoryNum)
        {
            if (LookingAtBackup)
            {
                return false;
            }
            int memoryBank = (UISettings as UIModules).MemoryBankMap[SelectedMemoryBankID];
            // Every parameter slot of the memory is scanned; a bank index past the array's first
            // dimension reports no change.
            for (int x = 0; x <= ModifiedParameters.GetUpperBound(2); x++)
            {
                if (memoryBank <= ModifiedParameters.GetUpperBound(0))
                {
                    if (ModifiedParameters[memoryBank, memoryNum, x])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets what type of user interface interface we are interacting with
        /// </summary>
        /// <returns></returns>
        public static IUserInterface GetUserInterface()
        {
            if (GARSAREXHelper.UsesGUIDisplay)
            {
                // GUI-display machines use GUIDisplay settings; all others use the plain
                // UserInterface settings.
                return new GUIDisplay(null, false);
            }


            return new BackupClasses.UserInterface();
            
        }

        /// <summary>
        /// Gets the relevant user interface model.
        /// </summary>
        /// <param name="group"></param>
        /// <param name="feeder"></param>
        /// <param name="uiIndex"></param>
        /// <returns></returns>
        public UserInterfaceModule GetUIModule(int group, int feeder, int uiIndex)
        {
            UserInterfaceModule uiModule = null;
            if (group == 0)
            {
                uiModule = UIModuleList[uiIndex];
            }
            else
            {
                // With one module it is the fallback; a later match replaces it, and the last
                // match wins.
                if (UIModuleList.Count == 1)// the only reason there is no group zero and only one UI is old synergy robots. select the only one there is.
                {
                    uiModule = UIModuleList[0];
                }
                foreach (UserInterfaceModule userInterfaceModule in UIModuleList)
                {
                    if ((group == userInterfaceModule.group && feeder == userInterfaceModule.feedHeadIdentifier1) ||
                        (group == userInterfaceModule.group && feeder == userInterfaceModule.feedHeadIdentifier2))
                    {
                        uiModule = userInterfaceModule;
                    }
                }
            }
            return uiModule;
        }


        /// <summary>
        /// Writes the displayed value and limits of a parameter to the trace log.
        /// </summary>
        /// <param name="selectedParameter"></param>
        /// <param name="feedhead"></param>
        /// <param name="memoryNum"></param>
        public void LogParameterLimits(MemoryParameter selectedParameter, int feedhead, int memoryNum)
        {
            // This also updates SelectedFeedhead or SelectedMemoryBankID as a side effect.
            int mem = SetActiveFeedhead(feedhead);

            var str1 = $"{"listParameters_DoubleClick"}: head{mem:d} mem{memoryNum:d} param{selectedParameter.paramID:d2}={selectedParameter.name}";
            var str2 = $"{"display"} v={selectedParameter.value.ToString(System.Globalization.CultureInfo.InstalledUICulture)} ulo={selectedParameter.lowLimit.ToString(System.Globalization.CultureInfo.InstalledUICulture)} uhi={selectedParameter.highLimit.ToString(System.Globalization.CultureInfo.InstalledUICulture)} alo={selectedParameter.absoluteLowLimit.ToString(System.Globalization.CultureInfo.InstalledUICulture)} ahi={selectedParameter.absoluteHighLimit.ToString(System.Globalization.CultureInfo.InstalledUICulture)}";
            logger.Trace($"{str1.PadRight(68, '.')}{str2}.");
        }

        public void VerifyProcessMemoryCompatability(int? mode = null)
        {
            if (!MemoryCompatibilityCheckSupported)
            {
                return;
            }
            // Without a mode argument, the mode comes from parameter id 0, which must exist.
            if (mode == null)
            {
                var param0 = SelectedMemory.parameters.FirstOrDefault(p => p.paramID == 0);
                mode = (int)param0.value;
            }
            (this.UISettings as UIModules).GUISetupMemory(mode, RemoteAccessory.None);
        }

        public bool LoadSampleProcessMemoryIntoUserMemories()
        {
            // Any failure while replacing the memory is reported as false, not thrown.
            try
            {
                (UISettings as UIModules).ReplaceMemoryWithSample(SelectedMemoryNumber, CurrentMemoryBankProcessType, GroupID);
            }
            catch 
            {
                return false;
            }
            return true;
        }
    }

    #endregion
    #endregion
}
