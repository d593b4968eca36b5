/*
 * Reads welding accessory modules from a machine over the ArcLink connection and keeps their
 * settings in memory. AccessoryInfoClass classifies one accessory object by its class and reads
 * which group, if any, it is assigned to. AdvancedModule finds a few objects at fixed offsets from
 * a module object in ReadFromMachine and tries a first read of each attribute there. It records in
 * has* flags which attributes answered, and later reads or writes only those; a failed read or
 * write clears the flag, so that attribute is skipped from then on. AdvancedModuleClass walks the
 * machine's object list and builds weld control and advanced module entries. It pairs each one
 * with a related object taken in list order.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Value type describing one accessory: its kind and its group number. Every property is filled
    /// in the constructor from reads against the machine.
    /// </summary>
    public struct AccessoryInfoClass
    {
        public AccessoryInfoClass(int accyObj, ObjectClass accyClass)
        {
            IsAdvancedModule = false;
            IsCoolArc = false;

            // ac_module_6000 marks an advanced module and coolarc_module marks a CoolArc module.
            // ac_module, or any other class, leaves both flags false.
            switch (accyClass)
            {
                case ObjectClass.ac_module_6000:
                    IsAdvancedModule = true; IsCoolArc = false;
                    break;
                case ObjectClass.ac_module:
                    IsAdvancedModule = false; IsCoolArc = false;
                    break;
                case ObjectClass.coolarc_module:
                    IsCoolArc = true;
                    IsAdvancedModule = false; 
                    break;
                default:
                    IsAdvancedModule = false; IsCoolArc = false;
                    break;
            }

            // Default used when no group bit is set: Group is -1 and GRPID holds the text "Minus".
            Group = -1;
            GRPID = "Minus";

            int theGroupValue;
            // The group assignment is a bit mask, and the lowest set bit among the low four picks
            // the group: bit 0 gives group 1, up to bit 3 for group 4. For example a mask of 6
            // (binary 110) has bit 0 clear and bit 1 set, so the result is group 2. A mask of 0,
            // or one with only higher bits set, falls through to -1.
            theGroupValue = ReadGeneral.GetGroupAssignment(accyObj);
            if (Convert.ToBoolean(theGroupValue & 1))
            {
                Group = 1;
                GRPID = "1";
            }
            else if (Convert.ToBoolean((theGroupValue & 2) >> 1))
            {
                Group = 2;
                GRPID = "2";
            }
            else if (Convert.ToBoolean((theGroupValue & 4) >> 2))
            {
                Group = 3;
                GRPID = "3";
            }
            else if (Convert.ToBoolean((theGroupValue & 8) >> 3))
            {
                Group = 4;
                GRPID = "4";
            }
            else
            {
                Group = -1;
                GRPID = "Minus";
            }

            var objects_i = ReadHelpers.GetObjectList();
            for (var obj = 0; obj < objects_i.Length; obj++)
            {
                ObjectClass classId_o = (ObjectClass)ReadGeneral.GetClassId(obj);

                if ((classId_o == ObjectClass.eucnf) || (classId_o == (ObjectClass.ActionFactory | ObjectClass.eucnf)))
                {
                    var euFlags_i = ReadGeneral.GetGroupAssignment(obj);
                }
            }
        }

        public bool IsCoolArc { get; set; }
        public bool IsAdvancedModule { get; set; }
        public int Group { get; set; }
        public string GRPID { get; set; }
    }

    /// <summary>
    /// Cached settings of one advanced module: its STT switch, the high-frequency switch and the
    /// TIG gas objects that follow it in the object list. The Update, Write and Set/Get methods
    /// talk to the machine for an attribute only while its has* flag is true.
    /// </summary>
    public class AdvancedModule
    {
        public string moduleName { get; set; }
        public bool hasHFSwitchHiFreqCommand { get; set; }
        public decimal theHFSwitchMaxHiFreqOnTimeValue { get; set; }
        public decimal limHFSwitchMaxHighFreqDuration_High { get; set; }
        public decimal limHFSwitchMaxHighFreqDuration_Low { get; set; }
        public bool hasTIGGasPurge { get; set; }

        private int acSwObj = -1; //No longer used
        /// <summary>
        /// Object indices are derived in ReadFromMachine. A value of -1 means not yet derived, and
        /// every method below skips an object still at -1.
        /// </summary>
        private int hfSwObj = -1;
        private int tigGasObj = -1;

        private ushort ssn;
        private string modelName;

        private bool hasSTTSwitch;
        /// <summary>
        /// Cached value that is true when the STT switch object's fault status is anything other
        /// than 132.
        /// </summary>
        private bool theSTTSwitchValue;
        private bool hasCPUTemp;
        private ushort theCPUTempValue;
        private bool theHFSwitchHiFreqCommandValue;
        private bool hasHFSwitchMaxHiFreqOnTime;
        private bool theTIGGasPurgeValue;

        /// <summary>
        /// After ReadFromMachine, sttSwObj is the module object itself. AdvancedModuleClass sets
        /// wcmodObj to the paired eucnf object, or to -1 when none is left.
        /// </summary>
        public int sttSwObj { get; set; } = -1;
        public int wcmodObj { get; set; } = -1;


        /// <summary>
        /// Must run before any other method, because it fixes the object indices and sets each has*
        /// flag by trying a first read. The indices are offsets from obj that depend on the display
        /// type. With obj = 10, a GUI display gives HF switch 12 and TIG gas 13; otherwise HF
        /// switch 11 and TIG gas 13. The name, model and serial reads sit outside any try, so their
        /// exceptions reach the caller.
        /// </summary>
        public void ReadFromMachine(int obj)
        {
            sttSwObj = obj;
            if (GARSAREXHelpers.GARSAREXHelper.UsesGUIDisplay)
            {
                hfSwObj = sttSwObj + 2;
                tigGasObj = sttSwObj + 3;
            }
            else
            {
                hfSwObj = sttSwObj + 1;
                acSwObj = sttSwObj + 2;
                tigGasObj = sttSwObj + 3;
            }

            moduleName = ReadGeneral.GetModuleModelName(obj);
            modelName = ReadGeneral.GetModelNumber(obj);
            ssn = ReadGeneral.GetSiliconSerialNumber(obj);

            if (sttSwObj != -1)
            {
                // Each attribute has its own try, so a failing read clears only its own flag and
                // the remaining attributes are still probed.
                try
                {
                    theSTTSwitchValue = ReadGeneral.GetFaultStatus(sttSwObj) != 132;
                    hasSTTSwitch = true;
                }
                catch (ArcLinkError)
                {
                    hasSTTSwitch = false;
                }
            }
            else
            {
                hasSTTSwitch = false;
            }

            // CPU temperature, HF state and maximum on-time all live on the HF switch object. They
            // are probed in separate tries, so each gets its own has* flag.
            if (hfSwObj != -1)
            {
                try
                {
                    theCPUTempValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.CPU_Temp);
                    hasCPUTemp = true;
                }
                catch (ArcLinkError)
                {
                    hasCPUTemp = false;
                }
            }
            else
            {
                hasCPUTemp = false;
            }

            if (hfSwObj != -1)
            {
                try
                {
                    theHFSwitchHiFreqCommandValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.HF_Switch_State);
                    hasHFSwitchHiFreqCommand = true;
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchHiFreqCommand = false;
                }
            }
            else
            {
                hasHFSwitchHiFreqCommand = false;
            }

            // Besides the current value, reads the attribute's low and high limits and widens them
            // by one on each side, so limits of 5 and 600 are stored as 4 and 601. If any of the
            // three reads fails, both limits become 0 and the on-time is marked unavailable.
            if (hfSwObj != -1)
            {
                try
                {
                    theHFSwitchMaxHiFreqOnTimeValue = (decimal)GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.Max_HF_On_Time);
                    hasHFSwitchMaxHiFreqOnTime = true;

                    limHFSwitchMaxHighFreqDuration_Low = Convert.ToDecimal(GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadAttributeLowLimit(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.Max_HF_On_Time)) - 1.0M;
                    limHFSwitchMaxHighFreqDuration_High = Convert.ToDecimal(GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadAttributeHighLimit(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.Max_HF_On_Time)) + 1.0M;
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchMaxHiFreqOnTime = false;
                    decimal tempDeci;
                    tempDeci = 0M;
                    limHFSwitchMaxHighFreqDuration_Low = tempDeci;
                    limHFSwitchMaxHighFreqDuration_High = tempDeci;
                }
            }
            else
            {
                hasHFSwitchMaxHiFreqOnTime = false;
            }

            if (tigGasObj != -1)
            {
                try
                {
                    theTIGGasPurgeValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(tigGasObj, (Attributes.TigGas)TIGGasConstants.TIGGas_TIGGasPurge);
                    hasTIGGasPurge = true;
                }
                catch (ArcLinkError)
                {
                    hasTIGGasPurge = false;
                }
            }
            else
            {
                hasTIGGasPurge = false;
            }
        }

        /// <summary>
        /// Refreshes the cached values on a thread-pool thread. The fields change while the task
        /// runs, so callers should read them after awaiting the returned task. Only attributes
        /// whose flag is still true are read again, and a failure here turns the flag off until
        /// ReadFromMachine runs again.
        /// </summary>
        public Task UpdateFromMachine()
        {
            Task t = Task.Run(() =>
            {
                if ((sttSwObj != -1) && (hasSTTSwitch))
                {
                    try
                    {
                        theSTTSwitchValue = ReadGeneral.GetFaultStatus(sttSwObj) != 132;
                    }
                    catch (ArcLinkError)
                    {
                        hasSTTSwitch = false;
                    }
                }
                else
                {
                    hasSTTSwitch = false;
                }

                if ((hfSwObj != -1) && (hasCPUTemp))
                {
                    try
                    {
                        theCPUTempValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.CPU_Temp);
                    }
                    catch (ArcLinkError)
                    {
                        hasCPUTemp = false;
                    }
                }
                else
                {
                    hasCPUTemp = false;
                }

                if ((hfSwObj != -1) && (hasHFSwitchHiFreqCommand))
                {
                    try
                    {
                        theHFSwitchHiFreqCommandValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.HF_Switch_State);
                    }
                    catch (ArcLinkError)
                    {
                        hasHFSwitchHiFreqCommand = false;
                    }
                }
                else
                {
                    hasHFSwitchHiFreqCommand = false;
                }

                if ((hfSwObj != -1) && (hasHFSwitchMaxHiFreqOnTime))
                {
                    try
                    {
                        theHFSwitchMaxHiFreqOnTimeValue = (decimal)GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.Max_HF_On_Time);
                    }
                    catch (ArcLinkError)
                    {
                        hasHFSwitchMaxHiFreqOnTime = false;
                    }
                }
                else
                {
                    hasHFSwitchMaxHiFreqOnTime = false;
                }

                if ((tigGasObj != -1) && (hasTIGGasPurge))
                {
                    try
                    {
                        theTIGGasPurgeValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(tigGasObj, (Attributes.TigGas)TIGGasConstants.TIGGas_TIGGasPurge);
                    }
                    catch (ArcLinkError)
                    {
                        hasTIGGasPurge = false;
                    }
                }
                else
                {
                    hasTIGGasPurge = false;
                }
            });

            return t;
        }
        /// <summary>
        /// Pushes the cached HF state, maximum on-time and TIG purge values back to the machine,
        /// each only if its flag is set. The STT switch and CPU temperature values are not written.
        /// </summary>
        public void WriteToMachine()
        {
            if (((hfSwObj != -1) && (hasHFSwitchHiFreqCommand)))
            {
                try
                {
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.HF_Switch_State, theHFSwitchHiFreqCommandValue);
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchHiFreqCommand = false;
                }
            }
            else
            {
                hasHFSwitchHiFreqCommand = false;
            }

            if (((hfSwObj != -1) && (hasHFSwitchMaxHiFreqOnTime)))
            {
                try
                {
                    // The decimal on-time is cast to ushort, which drops any fraction, so 12.7 is
                    // written as 12. A value below 0 or above 65535 raises OverflowException,
                    // which the ArcLinkError handler does not catch.
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.Max_HF_On_Time, (ushort)theHFSwitchMaxHiFreqOnTimeValue);
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchMaxHiFreqOnTime = false;
                }
            }
            else
            {
                hasHFSwitchMaxHiFreqOnTime = false;
            }
            if (((tigGasObj != -1) && (hasTIGGasPurge)))
            {
                try
                {
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(tigGasObj, (Attributes.TigGas)TIGGasConstants.TIGGas_TIGGasPurge, theTIGGasPurgeValue);
                }
                catch (ArcLinkError)
                {
                    hasTIGGasPurge = false;
                }
            }
            else
            {
                hasTIGGasPurge = false;
            }
        }

        /// <summary>
        /// Stores the new value and writes it at once. When the attribute is unavailable, the value
        /// is neither stored nor written.
        /// </summary>
        public void SetHFSwitchHiFreqCommandInMachine(bool value)
        {
            if ((hfSwObj != -1) && (hasHFSwitchHiFreqCommand))
            {
                theHFSwitchHiFreqCommandValue = value;

                try
                {
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.HF_Switch_State, theHFSwitchHiFreqCommandValue);
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchHiFreqCommand = false;
                }
            }
            else
            {
                hasHFSwitchHiFreqCommand = false;
            }
        }

        /// <summary>
        /// Reads the HF state from the machine when it is available and returns it. If the
        /// attribute is unavailable or the read fails, the last cached value is returned instead.
        /// </summary>
        public bool GetHFSwitchHiFreqCommandFromMachine()
        {
            if ((hfSwObj != -1) && (hasHFSwitchHiFreqCommand))
            {
                try
                {
                    theHFSwitchHiFreqCommandValue = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadBooleanAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.HF_Switch_State);
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchHiFreqCommand = false;
                }
            }
            return theHFSwitchHiFreqCommandValue;
        }

        /// <summary>
        /// Same pattern as the HF state setter. The value goes through the same ushort cast as in
        /// WriteToMachine, with the same fraction and range behaviour.
        /// </summary>
        public void SetHFSwitchMaxHighOnTimeInMachine(decimal value)
        {
            if ((hfSwObj != -1) && (hasHFSwitchMaxHiFreqOnTime))
            {
                theHFSwitchMaxHiFreqOnTimeValue = value;

                try
                {
                    GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteShortAttribute(hfSwObj, (Attributes.HFSwitch)HighFrequencySwitch.Max_HF_On_Time, (ushort)theHFSwitchMaxHiFreqOnTimeValue);
                }
                catch (ArcLinkError)
                {
                    hasHFSwitchMaxHiFreqOnTime = false;
                }
            }
            else
            {
                hasHFSwitchMaxHiFreqOnTime = false;
            }
        }

        /// <summary>
        /// Availability is still judged from the TIG gas object, but with a GUI display the write
        /// goes to the first object of class cloo instead. WriteToMachine, by contrast, always
        /// writes to the TIG gas object.
        /// </summary>
        public void SetTigGasPurgeInMachine(bool value)
        {
            if ((tigGasObj != -1) && (hasTIGGasPurge))
            {
                theTIGGasPurgeValue = value;

                try
                {
                    if (GARSAREXHelper.UsesGUIDisplay)
                    {
                        int obj = ReadHelpers.GetObject(0, ObjectClass.cloo);
                        GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(obj, (Attributes.TigGas)TIGGasConstants.TIGGas_TIGGasPurge, theTIGGasPurgeValue);

                    }
                    else
                    {
                        GARSAREXHelpers.GARSAREXHelper.BLConnection.WriteBooleanAttribute(tigGasObj, (Attributes.TigGas)TIGGasConstants.TIGGas_TIGGasPurge, theTIGGasPurgeValue);
                    }
                }
                catch (ArcLinkError)
                {
                    hasTIGGasPurge = false;
                }
            }
            else
            {
                hasTIGGasPurge = false;
            }
        }
    }

    /// <summary>
    /// Builds the machine's module lists in one pass over all objects. Each weld control is paired
    /// with an assembly and each ac_module with a eucnf object, both taken in list order.
    /// </summary>
    public class AdvancedModuleClass
    {
        NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Both lists are emptied first, so entries from an earlier call do not remain. A module
        /// whose ReadFromMachine throws is logged and left out. Its assembly or eucnf partner has
        /// already been taken by then, so the next module gets the following one.
        /// </summary>
        public void GenerateModuleLists(ref List<PowerWaveManagerWeldContModule> wcModuleList, ref List<AdvancedModule> advancedList)
        {
            wcModuleList.Clear();
            advancedList.Clear();

            var objects = ReadHelpers.GetObjectList();
            var eucAssys_i = ReadHelpers.GetObjectList(0, ObjectClass.eucassy);
            int eucAssysLength = eucAssys_i.Length;
            int eucAssysCount = 0;
            int euIndex = -1;

            var modules = ReadHelpers.GetObjectList(0, ObjectClass.ac_module);
            int moduleCount = modules.Length;

            var modules6000 = ReadHelpers.GetObjectList(0, ObjectClass.eucnf);
            int _modCount = modules6000.Length;
            int module6000Count = 0;

            var modulesCA = ReadHelpers.GetObjectList(0, ObjectClass.coolarc_module);
            int _coolarcCount = modulesCA.Length;
            int moduleCACount = 0;

            for (int child = 0; child < objects.Length; child++)
            {
                var classId = ReadGeneral.GetClassId(child);

                // Examines the next unassigned assembly once; euIndex remembers the last one
                // checked so its model is not read again for every object. An assembly whose model
                // number contains "DNGEN" is skipped, at most one per object visited. Example with
                // assemblies 5 (DNGEN) and 7: on the first object 5 is skipped, on the second 7 is
                // checked and kept, and the next weld control gets 7. If the model read throws,
                // euIndex is not updated and the same assembly is retried on the next object.
                if ((eucAssysCount < eucAssysLength) && (euIndex != eucAssys_i[eucAssysCount]))
                    try
                    {
                        int euObj = eucAssys_i[eucAssysCount];
                        var euModel = ReadGeneral.GetModelNumber(euObj);
                        if (euModel.Contains("DNGEN"))
                        {
                            eucAssysCount++;
                        }
                        euIndex = euObj;
                    }
                    catch (Exception ex) { logger.Error(ex); }

                // Stops scanning early once the assembly, eucnf and CoolArc counters have each
                // reached their list lengths.
                if (eucAssysCount >= eucAssysLength && module6000Count >= _modCount && moduleCACount >= _coolarcCount)
                    break;

                switch ((ObjectClass)classId)
                {
                    // Assemblies produce no entry of their own; they are only taken as partners
                    // for weld controls.
                    case ObjectClass.eucassy:
                        break;
                    // Both the plain class id and the id combined with ActionFactory count as a
                    // weld control.
                    case ObjectClass.weld_control:
                    case ObjectClass.ActionFactory | ObjectClass.weld_control:
                        {
                            PowerWaveManagerWeldContModule wcModule = new PowerWaveManagerWeldContModule();
                            // Takes the next assembly; weld controls found after the assemblies run
                            // out get -1.
                            wcModule.eNetObj = eucAssysCount < eucAssysLength ? eucAssys_i[eucAssysCount] : -1;
                            eucAssysCount++;

                            try
                            {
                                wcModule.ReadFromMachine(child);
                                wcModuleList.Add(wcModule);
                            }
                            catch (Exception ex) { logger.Error(ex); }
                            break;
                        }
                    case ObjectClass.ac_module:
                        {
                            AdvancedModule advancedModule = new AdvancedModule();
                            // Each ac_module takes the next eucnf object. With three ac_modules
                            // and two eucnf objects, the third gets -1.
                            if (module6000Count < _modCount)
                            {
                                advancedModule.wcmodObj = modules6000[module6000Count];
                                module6000Count++;
                            }
                            else
                            {
                                advancedModule.wcmodObj = -1;
                            }

                            try
                            {
                                advancedModule.ReadFromMachine(child);
                                advancedList.Add(advancedModule);
                            }
                            catch (Exception ex) { logger.Error(ex); }
                            break;
                        }
                }
            }
        }
    }
}
