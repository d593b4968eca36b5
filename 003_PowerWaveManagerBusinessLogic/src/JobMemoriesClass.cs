/*
 * Tracks the job memories of the job mode controllers found on a machine connection, or of one
 * controller taken from a backup, and lets a UI read, edit, save and write them back. Initialize
 * finds the controllers through GARSAREXHelper.BLConnection and picks the first one as
 * SelectedJobModeController. SetSelectedJobMemory then points SelectedMemory at one memory, and
 * most editing methods change that memory's parameter list in place. ModifiedParameters is a
 * memory-by-parameter grid of change flags that is rebuilt after every load or save. Writes to the
 * machine go through SelectedMemory.WriteToMachine or the controller's WriteToMachine, followed by
 * a refresh request.
 */
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using NLog;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Holds the selected controller, the selected memory and the change flags that the editing
    /// methods share, so the selection methods must run before the parameter methods that read
    /// SelectedMemory.
    /// </summary>
    public class JobMemoriesClass
    {
        public int GroupID { get; set; }
        public int FeederID { get; set; }
        /// <summary>
        /// Set once in the constructor from whether backup settings were passed; in backup mode the
        /// selection, change-flag and editing checks return early or return false.
        /// </summary>
        public bool LookingAtBackup { get; private set; } = false;
        /// <summary>
        /// Null until SetSelectedJobMemory finds a valid memory, and reset to null when it asks for
        /// an empty or invalid one.
        /// </summary>
        public MemoryState SelectedMemory { get; private set; } = null;
        public MemoryBankID SelectedMemoryBankID { get; set; }
        /// <summary>
        /// Row index into ModifiedParameters for the Get and Set modified-flag methods.
        /// </summary>
        public int SelectedJobNumber { get; set; }
        public JobModeController SelectedJobModeController { get; private set; }
        public Dictionary<WireType?, string> WireTypes;
        public List<JobModeController> JobModeControllers { get; private set; }
        /// <summary>
        /// Cached by SetSelectedJobMemory from the memory's ProcessType parameter; null when that
        /// parameter is missing.
        /// </summary>
        public WeldProcessType? CurrentJobProcessType = null;
        /// <summary>
        /// Rows are memory slots and columns are parameter list positions; null until
        /// ClearMemoryModifiedParameters runs with memories loaded.
        /// </summary>
        public bool[,] ModifiedParameters { get; private set; }
        /// <summary>
        /// True once the selected controller has a MemoryStates array, even if every slot in it is
        /// null.
        /// </summary>
        public bool MemoriesLoaded { get { return SelectedJobModeController?.MemoryStates != null; } }
        /// <summary>
        /// Column count for ModifiedParameters when no loaded memory reports any parameters.
        /// </summary>
        private readonly int MaxNumJobParameters = 30;
        /// <summary>
        /// The UpdateMemoryStateProcessParams overload that takes a gas type reads its own
        /// parameter of the same name, not this field.
        /// </summary>
        public bool UsesLegacyGasTypes = true;

        private Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so one setting is shared by every instance.
        /// </summary>
        public static bool DisplayMetricUnits { get; set; }

        /// <summary>
        /// A non-null settingsFromBackup puts the instance in backup mode and must be a
        /// JobModeController, or the cast throws InvalidCastException.
        /// </summary>
        public JobMemoriesClass(int groupID, int feederID, IUserInterface settingsFromBackup)
        {
            FeederID = feederID;
            GroupID = groupID;
            JobModeControllers = new List<JobModeController>();
            LookingAtBackup = settingsFromBackup != null;
            SelectedMemoryBankID = MemoryBankID.JobMemories;

            //If we are looking at a backup, just set the job mode controller to the one in the backup 
            if (LookingAtBackup) {
                SelectedJobModeController = (JobModeController)settingsFromBackup;
            } else
            {
                // Until LoadJobModeControllers finds real controllers, a placeholder on object
                // index 0 with room for 1000 job memories is used.
                SelectedJobModeController = new JobModeController(0)
                {
                    MaxJobMemories = 1000
                };
            }
        }

        /// <summary>
        /// Sets the default memory only when at least one controller was found. In backup mode a
        /// successful load still replaces the backup controller, because LoadJobModeControllers
        /// selects the first controller it finds.
        /// </summary>
        public void Initialize()
        {
            LoadJobModeControllers();

            if (JobModeControllers.Count == 0)
            {
                logger.Error("No Job Controllers found.");
                return;
            }
            SelectedJobModeController.SetDefaultMemory();
        }

        /// <summary>
        /// In backup mode selectedModule is ignored and the backup controller's model name is
        /// returned; otherwise an out-of-range index throws.
        /// </summary>
        public string GetJobModeControllerModelName(int selectedModule)
        {
            if (!LookingAtBackup)
                return JobModeControllers[selectedModule].ModuleInfo.modelName;

            return SelectedJobModeController.ModuleInfo.modelName;
        }

        /// <summary>
        /// Rebuilds the controller list from a fresh object search. If nothing matches, the list
        /// stays empty and the earlier selection is kept.
        /// </summary>
        private void LoadJobModeControllers()
        {
            int[] searchIndicies = GARSAREXHelper.BLConnection.SearchObjects();
            JobModeControllers.Clear();

            foreach (int searchIndex in searchIndicies)
            {
                int num = GARSAREXHelper.BLConnection.ReadShortAttribute(searchIndex, Attributes.General.Ident);
                // Only objects whose Ident attribute reads 78 become controllers.
                if (78 == num)
                {
                    JobModeController jobModeController = new JobModeController(searchIndex);
                    // The controller is added to the list before it reads its data, so it stays in
                    // the list even if ReadFromMachine throws.
                    JobModeControllers.Add(jobModeController);
                    jobModeController.ReadFromMachine(searchIndex);
                }
            }

            if (JobModeControllers.Count == 0)
            {
                logger.Error("No Job Mode Controllers found.");
                return;
            }

            SelectedJobModeController = JobModeControllers.First();

        }

        /// <summary>
        /// Any failure, including an out-of-range module index, is logged and swallowed, so the
        /// caller gets no error.
        /// </summary>
        public void StartBlinkingIndicator(int selectedModule)
        {
            try
            {
                blinkOn(JobModeControllers[selectedModule].JobManagerObject);
            }
            catch (Exception exc)
            {
                logger.Error(exc);
            }
        }

        public void StopBlinkingIndicator(int selectedModule)
        {
            try
            {
                blinkOff(JobModeControllers[selectedModule].JobManagerObject);
            }
            catch (Exception exc)
            {
                logger.Error(exc);
            }
        }

        private void blinkOn(int deviceIndex)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(deviceIndex, Attributes.General.Blink, true);
        }

        private void blinkOff(int deviceIndex)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(deviceIndex, Attributes.General.Blink, false);
        }

        /// <summary>
        /// With GroupID 0, or with more than one controller, the index picks the controller and
        /// throws if it is out of range. With exactly one controller in a nonzero group, that
        /// controller is used whatever the index. With none, the selection ends up null.
        /// </summary>
        public void SetSelectedJobModeControllerModule(int selectedModule)
        {
            if (LookingAtBackup)
            {
                // In backup mode the backup controller stays selected.
                return;
            }

            SelectedJobModeController = null;
            if (GroupID == 0 || (JobModeControllers.Count) > 1)
            {
                SelectedJobModeController = JobModeControllers[selectedModule];
            }
            else if (JobModeControllers.Count == 1)
            {
                SelectedJobModeController = JobModeControllers.First();
            }
        }

        /// <summary>
        /// The read, load, save and write methods below each rebuild the change flags afterwards,
        /// so every memory counts as unchanged after a transfer.
        /// </summary>
        public void ReadJobMemories()
        {
            SelectedJobModeController.ReadJobMemories();
            ClearMemoryModifiedParameters();
        }

        public void ReadJobsFromDiskFile(string filepath)
        {
            SelectedJobModeController.ReadJobMemoryFile(filepath);
            ClearMemoryModifiedParameters();
        }

        public void ReadSingleJobFromDiskFile(int jobListIndex, string filepath)
        {
            SelectedJobModeController.ReadJobMemoryFile(filepath, jobListIndex);
            ClearMemoryModifiedParameters();
        }

        public void WriteJobsToDiskFile(string filepath)
        {
            SelectedJobModeController.WriteMemoryFile(filepath);
            ClearMemoryModifiedParameters();
        }

        /// <summary>
        /// Sizes the grid from the largest parameter list among the loaded memories. For example,
        /// with three slots holding 12 parameters, 20 parameters and null, the grid is 3 by 20.
        /// When no slot has parameters, DefaultIfEmpty gives 0 and the 30-column fallback is used.
        /// </summary>
        public void ClearMemoryModifiedParameters()
        {
            if (!MemoriesLoaded)
                return;

            int maxNumParameters = SelectedJobModeController.MemoryStates.Where(mem => mem?.parameters != null).Select(mem => mem.parameters.Count).DefaultIfEmpty(0).Max();

            if(maxNumParameters == 0)
            {
                maxNumParameters = MaxNumJobParameters;
            }
            ModifiedParameters = new bool[SelectedJobModeController.MemoryStates.GetLength(0), maxNumParameters];
        }

        /// <summary>
        /// Reads the flag by list position for the current SelectedJobNumber row.
        /// </summary>
        public bool GetMemoryParameterModified(int paramIndex)
        {
            if (LookingAtBackup)
                return false;

            return ModifiedParameters[SelectedJobNumber, paramIndex];
        }

        /// <summary>
        /// Finds the parameter's position in SelectedMemory and returns false when that memory has
        /// no such parameter or the grid has not been built.
        /// </summary>
        public bool GetMemoryParameterModified(HMIMemoryParameters paramId)
        {
            if (LookingAtBackup)
                return false;

            if (ModifiedParameters == null)
                return false;

            int paramIndex = SelectedMemory.parameters.FindIndex(x => x.paramID == (byte)paramId);

            return paramIndex >= 0 && ModifiedParameters[SelectedJobNumber, paramIndex];
        }

        public void SetMemoryParamModified(int paramIndex)
        {
            ModifiedParameters[SelectedJobNumber, paramIndex] = true;
        }

        /// <summary>
        /// A parameter missing from SelectedMemory gives index -1, and the array write then throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetMemoryParamModified(HMIMemoryParameters paramId)
        {
            int paramIndex = SelectedMemory.parameters.FindIndex(x => x.paramID == (byte)paramId);
            SetMemoryParamModified(paramIndex);
        }

        public void ReadMachineParameters(IUserInterface settings, int uiObj, int wdObj, bool setupSecurityOnly = false, bool backupRestore = false)
        {
            settings.ReadFromMachine(uiObj, wdObj, setupSecurityOnly, backupRestore);
        }

        /// <summary>
        /// Throws a localized error when the controller has no bank map. Otherwise it returns every
        /// non-null, valid slot index across the whole MemoryStates array, and only when that array
        /// is longer than the bank's start index; a null array yields an empty list.
        /// </summary>
        public List<int> GetMemoryBankIndexList(MemoryBankID bankType)
        {
            if (SelectedJobModeController.MemoryBankMap.Count == 0)
            {
                throw new Exception(Localizer.GetLocalizedUIString("msg_ReadUserMemoryFailed"));
            }

            List<int> memories = new List<int>();
            int memoryIndex = SelectedJobModeController.MemoryBankMap[bankType];
            if (SelectedJobModeController.MemoryStates?.GetLength(0) > memoryIndex)
            {
                for (int i = 0; i < SelectedJobModeController.MemoryStates?.GetLength(0); i++)
                {
                    if (SelectedJobModeController.MemoryStates[i] != null && SelectedJobModeController.MemoryStates[i].valid)
                    {
                        memories.Add(i);
                    }
                }
            }
            return memories;
        }

        /// <summary>
        /// Writing 0 to the RefreshMemories attribute asks the device to refresh, and the
        /// one-second sleep blocks the calling thread to give it time.
        /// </summary>
        public void RefreshMemories(int uiObj)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(uiObj, Attributes.UserInterface.RefreshMemories, 0);
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Returns false for an invalid memory and also when any one of its parameters disallows
        /// editing.
        /// </summary>
        public bool MemoryValidAndEditingAllowed()
        {
            if (!SelectedMemory.valid)
            {
                return false;
            }

            bool editingAllowed = true;

            foreach (MemoryParameter param in SelectedMemory.parameters)
            {
                if (!param.allowEdit)
                {
                    editingAllowed = false;
                }
            }
            return editingAllowed;
        }


        public void UpdateMemoryEnableLimits(bool limitsEnabled, int memoryNum)
        {
            SelectedMemory.userLimitsEnabled = limitsEnabled;
        }

        public void AddJob(int memoryNum)
        {
            SelectedJobModeController.AddJobMemory(memoryNum);
        }

        /// <summary>
        /// A null MemoryStates array makes the null-conditional index yield null, so an unread
        /// controller clears the selection instead of throwing.
        /// </summary>
        public void SetSelectedJobMemory(int memoryNum)
        {
            //If memory hasn't been read, or memory bank is disabled return
            if (SelectedJobModeController.MemoryStates?[memoryNum] == null ||
                SelectedJobModeController.MemoryStates?[memoryNum].valid == false)
            {
                SelectedMemory = null;
                return;
            }

            SelectedMemory = SelectedJobModeController.MemoryStates[memoryNum];

            //Grab data that needs to be cached
            MemoryParameter processTypeParam = SelectedJobModeController.MemoryStates[memoryNum].parameters.FirstOrDefault(p => p.paramID == (byte)HMIMemoryParameters.ProcessType);
            // The parameter's double value is converted to the nullable enum, so a missing
            // ProcessType parameter gives null.
            CurrentJobProcessType = (WeldProcessType?)processTypeParam?.value;
        }

        /// <summary>
        /// Applies a new weld mode to the selected memory and then refreshes each parameter's
        /// description from the machine for that mode. The write and refresh come first so that the
        /// later reads reflect the new mode. A failed parameter read is logged and rethrown, and
        /// parameters already processed keep their new values.
        /// </summary>
        public void ProcessWeldModeChange(MemoryParameter selectedParameter, int selectedParameterIndex, int jmcObj, int feedhead, int selectedMemoryIndex)
        {
            // The double value is truncated to an unsigned 16-bit mode number.
            ushort newWeldMode = (ushort)selectedParameter.value;

            //write new weld mode
            SelectedMemory.userLimitsEnabled = false;
            SelectedMemory.parameters[selectedParameterIndex].value = newWeldMode;
            SetMemoryState(jmcObj, feedhead, selectedMemoryIndex);
            RefreshMemories(jmcObj);

            logger.Trace(string.Format("{0}: head{1:d} mem{2:d} - first write, new weld mode={3:d} param={4:d}.",
                    "lstParameters_DoubleClick", feedhead, selectedMemoryIndex, newWeldMode, selectedParameterIndex));

            //read min, max, default values for each param
            for (int i = 0; i < SelectedMemory.paramIdList.Count; i++)
            {
                if (SelectedMemory.parameters[i].paramID == 0) // "unused" 
                {
                    continue;
                }

                MemoryParameter newParam;
                try
                {
                    newParam = GetMemoryParameter(jmcObj, feedhead, SelectedMemory.paramIdList[i], newWeldMode);
                }
                catch (ApplicationException)
                {
                    logger.Error("Failed to read parameter info, parameter = " + SelectedMemory.parameters[i].name);
                    throw;
                }

                //Scale values
                newParam.absoluteHighLimit /= Functions.powersOfTen[(int)newParam.decimalPlaces];
                newParam.absoluteLowLimit /= Functions.powersOfTen[(int)newParam.decimalPlaces];
                newParam.lowLimit /= Functions.powersOfTen[(int)newParam.decimalPlaces];
                newParam.highLimit /= Functions.powersOfTen[(int)newParam.decimalPlaces];
                newParam.value /= Functions.powersOfTen[(int)newParam.decimalPlaces];
                newParam.offValue /= Functions.powersOfTen[(int)newParam.decimalPlaces];

                SelectedMemory.parameters[i].decimalPlaces = newParam.decimalPlaces;
                SelectedMemory.parameters[i].units = newParam.units;

                // The comparison and string building only run when trace logging is on, and they
                // log only parameters whose relevance, absolute limits or name differ from the
                // cached copy.
                if (logger.IsTraceEnabled)
                {
                    if (newParam.isRelevant != SelectedMemory.parameters[i].isRelevant ||
                        newParam.absoluteLowLimit != SelectedMemory.parameters[i].absoluteLowLimit ||
                        newParam.absoluteHighLimit != SelectedMemory.parameters[i].absoluteHighLimit ||
                        newParam.name != SelectedMemory.parameters[i].name
                        )
                    {
                        string systemBegin = string.Format("{0}: head{1:d} mem{2:d} param{3:d2}={4}",
                            "listParameters_DoubleClick", feedhead, selectedMemoryIndex, i, newParam.name);

                        string readOp = string.Format("{0} v={1} ulo={2} uhi={3} alo={4} ahi={5} rel={6}",
                            "machine",
                            newParam.value.ToString(),
                            newParam.lowLimit.ToString(),
                            newParam.highLimit.ToString(),
                            newParam.absoluteLowLimit.ToString(),
                            newParam.absoluteHighLimit.ToString(),
                            newParam.isRelevant ? "T" : "F");

                        string storeOp = string.Format("{0} v={1} ulo={2} uhi={3} alo={4} ahi={5} rel={6}",
                            "display",
                            SelectedMemory.parameters[i].value.ToString(),
                            SelectedMemory.parameters[i].lowLimit.ToString(),
                            SelectedMemory.parameters[i].highLimit.ToString(),
                            SelectedMemory.parameters[i].absoluteLowLimit.ToString(),
                            SelectedMemory.parameters[i].absoluteHighLimit.ToString(),
                            SelectedMemory.parameters[i].isRelevant ? "T" : "F");
                        logger.Trace(string.Format("{0}{1} || {2} (cached parameter name={3}).",
                            systemBegin.PadRight(68, '.'),
                            readOp.PadRight(42, '.'),
                            storeOp, SelectedMemory.parameters[i].name));
                    }

                }

                // copy values from machine to lstParameters
                SelectedMemory.parameters[i].isRelevant = newParam.isRelevant;
                SelectedMemory.parameters[i].absoluteLowLimit = newParam.absoluteLowLimit;
                SelectedMemory.parameters[i].absoluteHighLimit = newParam.absoluteHighLimit;
                // Clamps the kept value into the new absolute range; for example, a value of 50
                // with a new range of 10 to 40 becomes 40.
                if (SelectedMemory.parameters[i].value < newParam.absoluteLowLimit)
                {
                    SelectedMemory.parameters[i].value = newParam.absoluteLowLimit;
                }
                if (SelectedMemory.parameters[i].value > newParam.absoluteHighLimit)
                {
                    SelectedMemory.parameters[i].value = newParam.absoluteHighLimit;
                }
                // User limits are reset to the full absolute range, which matches
                // userLimitsEnabled being turned off above.
                if (SelectedMemory.parameters[i].hasLimits)
                {
                    SelectedMemory.parameters[i].lowLimit = newParam.absoluteLowLimit;
                    SelectedMemory.parameters[i].highLimit = newParam.absoluteHighLimit;
                }
            }
        }

        /// <summary>
        /// Returns the parameter as the machine reports it for the given mode;
        /// ProcessWeldModeChange divides the numeric fields by the decimal-place factor afterwards.
        /// </summary>
        public MemoryParameter GetMemoryParameter(int uiObj, int feedhead, byte paramId, ushort newMode)
        {
            MemoryParameter newParam = new MemoryParameter
            {
                paramID = paramId
            };
            newParam.ReadFromMachine(GARSAREXHelper.BLConnection, uiObj, feedhead, paramId, newMode);
            return newParam;
        }

        /// <summary>
        /// Writes the whole selected memory into slot memIndex on the machine.
        /// </summary>
        public void SetMemoryState(int uiObj, int feedhead, int memIndex, int paramIndex = 0)
        {
            SelectedMemory.WriteToMachine(GARSAREXHelper.BLConnection, uiObj, feedhead, memIndex);
        }

        /// <summary>
        /// Runs the controller write and the readiness wait on the thread pool and races them
        /// against a 640-second delay. Awaiting the finished task rethrows any write failure. On
        /// timeout nothing cancels the write task, so it may keep running after the
        /// TimeoutException is thrown.
        /// </summary>
        public async Task WriteMemories()
        {
                var task = Task.Run(() => {
                    SelectedJobModeController.WriteToMachine(SelectedJobModeController.JobSequencerObject);
                    CommonHelpers.WaitForSystemIsReady(10000);
                });
                var completedTask = await Task.WhenAny(task, Task.Delay(640000));
            await completedTask;

            //check if timed out
            if (completedTask != task)
            {
                logger.Error("Timed out writing user memories.");
                throw new TimeoutException("Timed out writing user memories.");
            }
        }

        public void SetMemoryName(string name)
        {
            SelectedMemory.name = name;
        }
        /// <summary>
        /// Same refresh request and one-second pause as RefreshMemories, except that a negative
        /// object index skips both.
        /// </summary>
        public void RefreshUI(int uiObj)
        {
            if (uiObj < 0)
                return;
            GARSAREXHelper.BLConnection.WriteByteAttribute(uiObj, Attributes.UserInterface.RefreshMemories, 0);
            Thread.Sleep(1000);
        }

        /// <summary>
        /// For time-based parameters, keeps operating status and value consistent: a Manual
        /// parameter with value 0 becomes Off, and an Off parameter with a positive value is set to
        /// 0.
        /// </summary>
        public void CheckTimeParamForManualOrOff(MemoryParameter parameter)
        {
            if (parameter.units == Units.Seconds || parameter.units == Units.SecondsPerInch || parameter.units == Units.SecondsPerMeter)
            {
                if (parameter.OperatingStatus == HMIParameterOperatingStatus.Manual && parameter.value == 0)
                {
                    parameter.OperatingStatus = HMIParameterOperatingStatus.Off;
                }
                else if (parameter.OperatingStatus == HMIParameterOperatingStatus.Off && parameter.value > 0)
                {
                    parameter.value = 0;
                }
            }
        }
        public bool IsWFSParameter(byte paramID)
        {
            return (paramID == (byte)HMIMemoryParameters.WeldWorkpoint_WFS || paramID == (byte)HMIMemoryParameters.CraterWorkpoint_WFS || paramID == (byte)HMIMemoryParameters.StartWorkpoint_WFS);
        }
        /// <summary>
        /// Editing is refused in backup mode and for a memory with no parameters; SelectedMemory
        /// must not be null.
        /// </summary>
        public bool IsEditingAllowed()
        {
            bool editingAllowed = true;
            if (LookingAtBackup || (SelectedMemory.parameters.Count == 0))
            {
                editingAllowed = false;
            }
            else
            {
                editingAllowed = true;
            }
            return editingAllowed;
        }

        public bool IsTimeParameter(MemoryParameter selectedParameter)
        {
            return (selectedParameter.units == Units.Seconds ||
                selectedParameter.units == Units.SecondsPerInch ||
                selectedParameter.units == Units.SecondsPerMeter);
        }

        /// <summary>
        /// Manual is offered in every case. Automatic is offered for Off or Manual parameters that
        /// can be set automatically, and for Automatic ones only while user limits are disabled;
        /// Off is offered where supported. Sorting by descending value gives, for a Manual
        /// parameter with both flags set, Automatic (2), Manual (1), Off (0).
        /// </summary>
        public List<AttributeEnumeration> GetParameterOperatingStatusOptions(MemoryParameter selectedParameter)
        {
            List<AttributeEnumeration> attributes = new List<AttributeEnumeration>();
            AttributeEnumeration eOFF = new AttributeEnumeration(0, Localizer.GetLocalizedUIString("msg_Off"));
            AttributeEnumeration eMAN = new AttributeEnumeration(1, Localizer.GetLocalizedUIString("msg_Manual"));
            AttributeEnumeration eAUTO = new AttributeEnumeration(2, Localizer.GetLocalizedUIString("msg_Automatic"));
            attributes.Add(eMAN);
            switch (selectedParameter.OperatingStatus)
            {

                case HMIParameterOperatingStatus.Off:
                    if (selectedParameter.automaticSettable)
                    {
                        attributes.Add(eAUTO);
                    }
                    if (selectedParameter.offSupported)
                    {
                        attributes.Add(eOFF);
                    }
                    break;
                case HMIParameterOperatingStatus.Manual:
                    if (selectedParameter.automaticSettable)
                    {
                        attributes.Add(eAUTO);
                    }
                    if (selectedParameter.offSupported)
                    {
                        attributes.Add(eOFF);
                    }
                    break;
                case HMIParameterOperatingStatus.Automatic:
                    if (!selectedParameter.userLimitsEnabled)
                    {
                        attributes.Add(eAUTO);
                    }
                    if (selectedParameter.offSupported)
                    {
                        attributes.Add(eOFF);
                    }
                    break;

            }
            //Order so Manual options always on top of the drop-down list.
            return attributes.OrderByDescending(s => s.EnumValue).ToList();
        }


        /// <summary>
        /// The parameter IDs are split into relAmps, relWFS and relTime groups. The first group
        /// that contains the selected parameter's ID is synchronized to it, and an ID in no group
        /// changes nothing.
        /// </summary>
        public void ModifyRelatedParameterAutoSettings(MemoryState mem, int selectedParamIndex)
        {
            int[] relAmps = { 7, 8, 9, 10, 11, 12, 13, 14, 36, 61 };
            int[] relWFS = { 23, 24, 25, 26, 27, 28, 29, 30, 38, 62 };
            int[] relTime = { 6, 39, 40, 41, 52 };

            MemoryParameter parent = mem.parameters[selectedParamIndex];
            if (relAmps.Contains(parent.paramID))
            {
                UpdateRelatedParameters(mem.parameters, parent, relAmps);
            }
            else if (relWFS.Contains(parent.paramID))
            {
                UpdateRelatedParameters(mem.parameters, parent, relWFS);
            }
            else if (relTime.Contains(parent.paramID))
            {
                UpdateRelatedParameters(mem.parameters, parent, relTime);
            }
        }

        /// <summary>
        /// Copies operating status and the manual flag to every other group member present in the
        /// list; IDs missing from the memory are skipped, and the selected parameter itself is left
        /// alone.
        /// </summary>
        private void UpdateRelatedParameters(List<MemoryParameter> parameters, MemoryParameter selectedParameter, int[] relatedParamNumbers)
        {
            foreach (int idx in relatedParamNumbers)
            {
                MemoryParameter relatedParam = parameters.FirstOrDefault(x => x.paramID == idx);

                if (relatedParam == null || relatedParam == selectedParameter)
                    continue;

                relatedParam.OperatingStatus = selectedParameter.OperatingStatus;
                relatedParam.manualEnabled = selectedParameter.manualEnabled;
                if (relatedParam.units == Units.Seconds)
                {
                    SetTimeParamToDefaultIfManualAndValueIsZero(relatedParam);
                }
            }
        }

        /// <summary>
        /// Applies only to manual parameters whose value is exactly 0.
        /// </summary>
        private void SetTimeParamToDefaultIfManualAndValueIsZero(MemoryParameter param)
        {
            if (param.manualEnabled && param.value == 0)
            {
                param.value = .1; //breaks in LPIP without some value other than 0 in manual mode.
            }
        }

        /// <summary>
        /// Keeps manualEnabled derived from the status: true only for Manual.
        /// </summary>
        public void UpdateParameterAutoSettings(MemoryParameter selectedParameter, HMIParameterOperatingStatus opStatus)
        {
            selectedParameter.OperatingStatus = opStatus;
            selectedParameter.manualEnabled = selectedParameter.OperatingStatus == HMIParameterOperatingStatus.Manual;
        }

        public string GetCategoryType(int memoryIndex)
        {
            // Queries the controller with 0 as the bank argument.
            return SelectedJobModeController.GetProcessCategoryTypeForMemory(0, memoryIndex);
        }

        public void UpdateMemoryStateProcessParams(int? weldMode,
                int memNumber,
                WireType? wireType,
                WireSize? wireSize,
                string categoryType,
                WeldProcessType? processType,
                int? gasMix,
                bool UsesLegacyGasTypes = false,
                GasType? legacyGasType = null)
        {
            MemoryParameter weldModeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldMode);
            weldModeParam.value = Convert.ToDouble(weldMode);

            if (wireType != null)
            {
                if (!SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.WireType))
                {
                    AddNewMemoryParameter(HMIMemoryParameters.WireType, "Wire Type");
                }
                MemoryParameter wireTypeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WireType);
                wireTypeParam.value = Convert.ToDouble(wireType);
            }

            if (wireSize != null)
            {
                if (!SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.WireSize))
                {
                    AddNewMemoryParameter(HMIMemoryParameters.WireSize, "Wire Size");
                }
                MemoryParameter wireSizeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WireSize);
                wireSizeParam.value = Convert.ToDouble(wireSize);
            }

            // A null processType also counts as not MIG, so it makes sure a GasType parameter
            // exists. MIG removes GasType both locally and on the controller and clears gasMix so
            // the gas step below writes nothing.
            if (processType != WeldProcessType.MIG)
            {
                if (!SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.GasType))
                {
                    AddNewMemoryParameter(HMIMemoryParameters.GasType, "Gas Type");
                }
            }
            else if (processType == WeldProcessType.MIG)
            {
                if (SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.GasType))
                {
                    DeleteMemoryParameter(memNumber, HMIMemoryParameters.GasType);
                    gasMix = null;
                }
            }

            if (!string.IsNullOrEmpty(categoryType))
            {
                // Sets the category with 0 as the bank argument, whereas the shorter overload
                // passes SelectedMemoryBankID.
                SelectedJobModeController.SetProcessCategoryForMemory(0, memNumber, categoryType);
            }

            //for datakit flow, at the moment we are ignoring syn/non-syn differences and will use the first one we find.
            if (processType != null)
            {
                if (!SelectedMemory.parameters.Exists(x => x.paramID == (byte)HMIMemoryParameters.ProcessType))
                {
                    AddNewMemoryParameter(HMIMemoryParameters.ProcessType, "Process Type");
                }
                MemoryParameter processTypeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.ProcessType);

                processTypeParam.value = Convert.ToDouble(processType);
            }

            // In legacy mode the gas parameter takes the legacy gas type, and gasMix is ignored.
            if(UsesLegacyGasTypes && legacyGasType != null)
            {
                MemoryParameter gasTypeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.GasType);
                if(gasTypeParam != null)
                {
                    gasTypeParam.value = Convert.ToDouble(legacyGasType); 
                }
            }
            else if (gasMix != null)
            {
                // Reached only when gasMix survives the MIG step, and by then a GasType parameter
                // has been ensured for every non-MIG process type.
                MemoryParameter gasTypeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.GasType);
                gasTypeParam.value = Convert.ToDouble(gasMix);
            }
        }

        /// <summary>
        /// Unlike the longer overload this one adds no parameters, so WeldMode must exist, and
        /// ProcessType must exist whenever processType is given.
        /// </summary>
        public void UpdateMemoryStateProcessParams(int? weldMode,
                int memNumber,
                string categoryType = null,
                WeldProcessType? processType = null)
        {
            MemoryParameter weldModeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldMode);
            weldModeParam.value = Convert.ToDouble(weldMode);


            //for datakit flow, at the moment we are ignoring syn/non-syn differences and will use the first one we find.
            if (processType != null)
            {
                MemoryParameter processTypeParam = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.ProcessType);
                processTypeParam.value = Convert.ToDouble(processType);
            }

            if (!string.IsNullOrEmpty(categoryType))
            {
                SelectedJobModeController.SetProcessCategoryForMemory(SelectedMemoryBankID, memNumber, categoryType);
            }
        }

        /// <summary>
        /// New parameters are appended to the end of the list, so the positions of existing entries
        /// do not change. A named parameter is made editable and relevant; an unnamed one keeps
        /// MemoryParameter's defaults.
        /// </summary>
        private void AddNewMemoryParameter(HMIMemoryParameters id, string name = null)
        {
            MemoryParameter param = new MemoryParameter
            {
                paramID = (byte)id,
            };
            if (name != null)
            {
                param.name = name;
                param.allowEdit = true;
                param.isRelevant = true;
            }
            SelectedMemory.parameters.Add(param);
        }

        /// <summary>
        /// Removes every local entry with that ID, which moves later entries down one position, and
        /// asks the controller to delete the parameter from memory memNumber in the selected bank.
        /// </summary>
        private void DeleteMemoryParameter(int memNumber, HMIMemoryParameters id)
        {
            SelectedMemory.parameters.RemoveAll(p => p.paramID == (byte)id);
            SelectedJobModeController.DeleteParameter(SelectedMemoryBankID, memNumber, (uint)id);
        }



        /// <summary>
        /// Throws NullReferenceException if the memory has no WeldMode parameter; the double value
        /// is truncated to ushort.
        /// </summary>
        public ushort GetCurrentMemoryWeldMode()
        {
            // Get weld mode
            return (ushort)SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldMode).value;
        }

        /// <summary>
        /// A mode counts as synergic only if its descriptor bits under the synergic mask equal the
        /// synergic pattern and the trim info for that mode reports a unit above zero. Any failure,
        /// including a missing weld mode, is logged at debug level and gives false.
        /// </summary>
        public bool IsModeSynergicForSelectedMemory()
        {
            try
            {
                ushort weldMode = GetCurrentMemoryWeldMode();

                WeldProcedureDataCommon modeResult = GARSAREXHelper.BLConnection.GetWeldProcedureDataExtended(1, weldMode);

                bool isModeSynergic = ((int)modeResult.modeDescriptor & (int)ModeDescriptors.SynergicModeMask) == (int)ModeDescriptors.SynergicMode;

                short paramMinValue = 0;
                short paramMaxValue = 0;
                Units paramUnit = default(Units);
                int decimalPlaces = 0;
                string paramUnitStr = null;
                GARSAREXHelper.BLConnection.GetTrimInfo(1, weldMode, Attributes.WeldController.GeneralController1,
                ref paramMinValue, ref paramMaxValue, ref paramUnit, ref decimalPlaces, ref paramUnitStr);

                return ((int)paramUnit > 0 && isModeSynergic);

            }
            catch (Exception e)
            {
                logger.Debug(e);
            }
            return false;
        }

        /// <summary>
        /// Each of the weld, start and crater WFS workpoints uses its user limits when they are
        /// enabled and its absolute limits otherwise. A workpoint missing from the memory leaves
        /// its two fields at their default values.
        /// </summary>
        public WorkpointLimits GetWorkpointLimits()
        {
            WorkpointLimits limits = new WorkpointLimits();

            // Get current weld workpoint limits
            MemoryParameter weldWorkpoint = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.WeldWorkpoint_WFS);
            if (weldWorkpoint != null)
            {
                if (weldWorkpoint.userLimitsEnabled)
                {
                    limits.WeldWorkpointLow = weldWorkpoint.lowLimit;
                    limits.WeldWorkpointHigh = weldWorkpoint.highLimit;
                }
                else
                {
                    limits.WeldWorkpointLow = weldWorkpoint.absoluteLowLimit;
                    limits.WeldWorkpointHigh = weldWorkpoint.absoluteHighLimit;
                }
            }

            // Get current start workpoint limits
            weldWorkpoint = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.StartWorkpoint_WFS);
            if (weldWorkpoint != null)
            {
                if (weldWorkpoint.userLimitsEnabled)
                {
                    limits.StartWorkpointLow = weldWorkpoint.lowLimit;
                    limits.StartWorkpointHigh = weldWorkpoint.highLimit;
                }
                else
                {
                    limits.StartWorkpointLow = weldWorkpoint.absoluteLowLimit;
                    limits.StartWorkpointHigh = weldWorkpoint.absoluteHighLimit;
                }
            }

            // Get current crater workpoint limits
            weldWorkpoint = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.CraterWorkpoint_WFS);
            if (weldWorkpoint != null)
            {
                if (weldWorkpoint.userLimitsEnabled)
                {
                    limits.CraterWorkpointLow = weldWorkpoint.lowLimit;
                    limits.CraterWorkpointHigh = weldWorkpoint.highLimit;
                }
                else
                {
                    limits.CraterWorkpointLow = weldWorkpoint.absoluteLowLimit;
                    limits.CraterWorkpointHigh = weldWorkpoint.absoluteHighLimit;
                }
            }

            return limits;
        }

        /// <summary>
        /// Each voltage trim is paired with the matching workpoint's range to get the synergic trim
        /// limits; any other parameter ID gets 0 and 0.
        /// </summary>
        public void GetTrimParameterSynergicLimits(byte paramID, out double actualLowLimit, out double actualHighLimit)
        {
            ushort weldMode = GetCurrentMemoryWeldMode();

            var workpointLimits = GetWorkpointLimits();

            switch ((HMIMemoryParameters)paramID)
            {
                case HMIMemoryParameters.WeldTrim_Volts:
                    GARSAREXHelper.GetSynergicTrimLimits(weldMode, workpointLimits.WeldWorkpointLow, workpointLimits.WeldWorkpointHigh, out actualLowLimit, out actualHighLimit);
                    break;
                case HMIMemoryParameters.StartTrim_Volts:
                    GARSAREXHelper.GetSynergicTrimLimits(weldMode, workpointLimits.StartWorkpointLow, workpointLimits.StartWorkpointHigh, out actualLowLimit, out actualHighLimit);
                    break;
                case HMIMemoryParameters.CraterTrim_Volts:
                    GARSAREXHelper.GetSynergicTrimLimits(weldMode, workpointLimits.CraterWorkpointLow, workpointLimits.CraterWorkpointHigh, out actualLowLimit, out actualHighLimit);
                    break;
                default:
                    actualLowLimit = 0;
                    actualHighLimit = 0;
                    break;

            }
        }

        /// <summary>
        /// The trim check runs first and short-circuits, so the machine is queried only for trim
        /// parameters.
        /// </summary>
        public bool AreSynergicLimitsRequiredForParameter(byte parameterID)
        {
            return (IsTrimParameter(parameterID) && IsModeSynergicForSelectedMemory());
        }

        private bool IsTrimParameter(byte paramID)
        {
            return (paramID == (byte)HMIMemoryParameters.WeldTrim_Volts ||
                paramID == (byte)HMIMemoryParameters.CraterTrim_Volts ||
                paramID == (byte)HMIMemoryParameters.StartTrim_Volts);
        }

        /// <summary>
        /// The out code is set to 0 first and stays 0. The OffPercent and AlgorithmID lookups throw
        /// NullReferenceException if either parameter is missing from SelectedMemory.
        /// </summary>
        public void CheckMemoryCompatability(out int memCompatabilityCode)
        {
            memCompatabilityCode = 0;
            ushort weldMode = GetCurrentMemoryWeldMode();
            double memOffPercentage = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.OffPercent).value;
            double algorithmID = SelectedMemory.parameters.FirstOrDefault(x => x.paramID == (byte)HMIMemoryParameters.AlgorithmID).value;
            var group = SelectedJobModeController.GetMemoryBankGroup(SelectedMemoryBankID);
            var schedule = SelectedJobModeController.GetMemoryBankSchedule(SelectedMemoryBankID);
            var name = SelectedJobModeController.GetMemoryBankName(SelectedMemoryBankID);
        }
        /// <summary>
        /// Scans row memoryNum across every column of the grid and returns true on the first set
        /// flag. Returns false in backup mode or before the grid has been built.
        /// </summary>
        public bool MemoryHasChanged(int memoryNum)
        {
            if (LookingAtBackup)
            {
                return false;
            }

            if (ModifiedParameters == null)
            {
                return false;

            }
            // GetUpperBound(1) is the last column index, so the loop covers every column.
            for (int param = 0; param <= ModifiedParameters.GetUpperBound(1); param++)
            {
                if (ModifiedParameters[memoryNum, param])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Group 0 picks by index and throws if the index is out of range. For any other group the
        /// only controller is used when exactly one exists, and otherwise the last controller whose
        /// Group matches wins. The result is null when none matches among several controllers.
        /// </summary>
        public JobModeController GetJobControllerModule(int group, int feeder, int index)
        {
            JobModeController parent = null;
            

            if (JobModeControllers == null || JobModeControllers.Count == 0)
            {
                return null;
            }

            if (group == 0)
            {
                parent = JobModeControllers[index];
            }
            else
            {
                if (JobModeControllers.Count == 1)
                {
                    parent = JobModeControllers[0];
                }
                foreach (JobModeController jmc in JobModeControllers)
                {
                    if (group == jmc.Group)
                    {
                        parent = jmc;
                    }
                }
            }

            return parent;
        }
        /// <summary>
        /// Formats numbers with the installed UI culture and pads the header to 68 characters with
        /// dots so trace lines line up.
        /// </summary>
        public void LogParameterLimits(MemoryParameter selectedParameter, int feedhead, int memoryNum)
        {
            string parameterData = string.Format("{0}: head{1:d} mem{2:d} param{3:d2}={4}",
                    "listParameters_DoubleClick", feedhead, memoryNum, selectedParameter.paramID, selectedParameter.name);

            string readOp = string.Format("{0} v={1} ulo={2} uhi={3} alo={4} ahi={5}",
                "display",
                selectedParameter.value.ToString(CultureInfo.InstalledUICulture),
                selectedParameter.lowLimit.ToString(CultureInfo.InstalledUICulture),
                selectedParameter.highLimit.ToString(CultureInfo.InstalledUICulture),
                selectedParameter.absoluteLowLimit.ToString(CultureInfo.InstalledUICulture),
                selectedParameter.absoluteHighLimit.ToString(CultureInfo.InstalledUICulture));
            logger.Trace(string.Format("{0}{1}.", parameterData.PadRight(68, '.'), readOp));

        }
        /// <summary>
        /// Runs the export on the thread pool; exceptions surface when the returned task is
        /// awaited.
        /// </summary>
        public Task ExportJobsToCSV(string filepath)
        {
            return Task.Run(() => { SelectedJobModeController.ExportJobsToCSV(filepath); });
        }
    }
}
