/*
 * Finds the cooler modules and weld controllers on the machine connection, keeps them in two
 * lists, and passes one selected CoolArcModule's state and pump control through properties and
 * methods. GetModuleLists has to run first to fill the lists. SetCoolArcModule picks the current
 * module, and SetSmartWaterCooler and CheckForPumpOn also call it. The pass-through properties and
 * the pump methods use that module without a null check, so they throw until one is selected.
 * SetSmartWaterCooler and ApplySettings read and write the optional water cooler settings on the
 * first cooler's h2oObj. Each attribute gets its own try, so an unsupported attribute doesn't stop
 * the others.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PowerWaveManager.BusinessLogic.CoolerClasses
{
    public class CoolArcClass
    {
        /// <summary>
        /// The currently selected module. It stays null until SetCoolArcModule assigns it, and most
        /// members below dereference it directly.
        /// </summary>
        private CoolArcModule coolArcModule;
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Filled by GetModuleLists in scan order. Indexes given to SetCoolArcModule,
        /// CheckForPumpOn and the blinking-light methods are positions in this list.
        /// </summary>
        private List<CoolArcModule> coolarcList;
        /// <summary>
        /// Weld controller modules in scan order. ApplySettings and HasValidWeldController take
        /// their index from this list, not from coolarcList.
        /// </summary>
        private List<PowerWaveManagerWeldContModule> wcModuleList;

        public CoolArcClass()
        {
            coolarcList = new List<CoolArcModule>();
            wcModuleList = new List<PowerWaveManagerWeldContModule>();
        }

        /// <summary>
        /// Set by InitializeSettings. While it is true, CheckForPumpOn returns false without
        /// reading the machine.
        /// </summary>
        public bool PumpInitiallyOn { get; set; }

        /// <summary>
        /// Checks both the connection and a selected module. The pass-through properties don't
        /// check this themselves, so callers test it before using them.
        /// </summary>
        public bool HasValidCoolerModule
        {
            get
            {
                return GARSAREXHelper.BLConnection.Connected && coolArcModule != null;
            }
        }
        /// <summary>
        /// Calls the module's read method on every get. WaterPumpEnabled instead returns the module
        /// field theH2OCoolerManualControlValue.
        /// </summary>
        public bool PumpOn
        {
            get
            {
                return coolArcModule.GetH2OCoolerManualControlFromMachine();
            }
        }
        public bool HasSmartFault
        {
            get
            {
                return coolArcModule.hasSmartFault;
            }
        }
        public bool HasPumpEnableFlags
        {
            get
            {
                return coolArcModule.hasPumpEnableFlags;
            }
        }

        /// <summary>
        /// Set to true by SetSmartWaterCooler only when the first cooler's h2oObj is above -1. It
        /// goes back to false only in that method's outer catch.
        /// </summary>
        public bool HasSmartWaterCooler { get; private set; }
        public bool CoolerOnTimeSupported { get; private set; }
        /// <summary>
        /// Left at its previous value when the decimal-places read throws ArcLinkError. The same
        /// holds for the other DecimalPlaces properties.
        /// </summary>
        public int CoolerOnTimeDecimalPlaces { get; private set; }
        public decimal CoolerOnTime { get; private set; }
        public bool FlowErrorDelaySupported { get; private set; }
        public int FlowErrorDelayDecimalPlaces { get; private set; }
        public decimal FlowErrorDelay { get; private set; }
        public bool PumpOnDelaySupported { get; private set; }
        public int PumpOnDelayDecimalPlaces { get; private set; }
        public decimal PumpOnDelay { get; private set; }
        /// <summary>
        /// Left unchanged when the temperature read fails.
        /// </summary>
        public decimal WaterTemperature { get; private set; }
        /// <summary>
        /// True only after SetSmartWaterCooler successfully read the FactoryReset attribute from a
        /// real h2oObj.
        /// </summary>
        public bool HasFactoryReset { get; private set; } = false;
        public bool WaterFlowDetected
        {
            get
            {
                return coolArcModule.theH2OFlowSensorSwitchValue;
            }
        }
        public bool WaterFlowSensorPresent
        {
            get
            {
                return coolArcModule.hasH2OFlowSensorSwitch;
            }
        }
        public bool WaterPumpEnabled
        {
            get
            {
                return coolArcModule.theH2OCoolerManualControlValue;
            }
        }
        public bool FaultIfNoSmartCooler
        {
            get
            {
                return coolArcModule.faultIfNoSmartCooler;
            }
        }
        public bool ManualControlSupported
        {
            get
            {
                return coolArcModule.hasH2OCoolerManualControl;
            }
        }
        /// <summary>
        /// Same order as coolarcList, so an index into this array can be passed to SetCoolArcModule
        /// or the blinking-light methods.
        /// </summary>
        public string[] ModuleNames
        {
            get
            {
                return coolarcList.Select(x => x.moduleName).ToArray();
            }
        }
        public bool HasWeldController
        {
            get
            {
                return wcModuleList.Count > 0;
            }
        }
        public bool HasMultipleWeldControllers
        {
            get
            {
                return wcModuleList.Count > 1;
            }
        }
        public BindingList<CoolerPumpFlags> PumpFlagsList
        {
            get
            {
                return coolArcModule.pumpFlags.List;
            }
        }
        /// <summary>
        /// Records the pump state only when there is a connection and a selected module. Otherwise
        /// PumpInitiallyOn keeps its earlier value.
        /// </summary>
        public void InitializeSettings()
        {
            if (HasValidCoolerModule)
            {
                PumpInitiallyOn = PumpOn;
            }
        }
        /// <summary>
        /// Rebuilds both lists. It walks object numbers 0 up to the count from the first search and
        /// reads each one's module type. Controllers take the next unused h2o object and coolers
        /// take the next cooler object, both in order. A module whose ReadFromMachine throws is
        /// logged and left out of its list.
        /// </summary>
        public void GetModuleLists()
        {
            coolarcList.Clear();
            wcModuleList.Clear();

            // Only the length of this result is used. The loop passes objIndex itself as the
            // object number.
            int[] feederList = GARSAREXHelper.BLConnection.SearchObjects();

            // search for h2o objects 
            int[] h2oList = GARSAREXHelper.BLConnection.SearchObjects(0, ObjectClass.WaterCooler);
            int h2oCount = h2oList.Length;
            int h2oIndex = 0;

            // Remembers the last h2o object already checked, so the DNGEN test runs once per h2o
            // entry and not once per loop pass.
            int prevH2oObj = -1;

            // search for DNE objects
            _ = GARSAREXHelper.BLConnection.SearchObjects(0, ObjectClass.DNE).Length;

            // search for weld.cooler objects
            int[] coolerList = GARSAREXHelper.BLConnection.SearchObjects(0, ObjectClass.Cooler);
            int coolerCount = coolerList.Length;
            int coolerIndex = 0;

            // search for weld.controller objects
            int[] controllerList = GARSAREXHelper.BLConnection.SearchObjects(0, ObjectClass.WeldController);
            int controllerCount = controllerList.Length;
            int controllerIndex = 0;

            for (int objIndex = 0; objIndex < feederList.Length; objIndex++)
            {
                // This read is outside any try, so a failure ends the scan with the lists only
                // partly filled.
                ushort moduleType = GARSAREXHelper.BLConnection.ReadShortAttribute(objIndex, Attributes.General.ModuleType);

                // track current h2o object - used for 2x dngen's connected
                if ((h2oIndex < h2oCount) && (prevH2oObj != h2oList[h2oIndex]))
                {
                    try
                    {
                        int tempH2oObj = h2oList[h2oIndex];

                        // if this h2o obj is a dngen...
                        if (GARSAREXHelper.BLConnection.ReadStringAttribute(tempH2oObj, Attributes.General.AliasIdentity).Contains("DNGEN"))
                        {
                            ++h2oIndex;
                        }

                        // track
                        prevH2oObj = tempH2oObj;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }

                // if we're out of h2o, weld.cooler and weld.controller objects, move on!
                if (h2oIndex >= h2oCount && coolerIndex >= coolerCount && controllerIndex >= controllerCount)
                {
                    break;
                }

                // Module types 0 and 32768 are handled as weld controller modules.
                if (moduleType == 0 || moduleType == 32768)
                {
                    PowerWaveManagerWeldContModule newWcModule = new PowerWaveManagerWeldContModule();
                    // Takes the next h2o entry; controllers found after the h2o list runs out get -1.
                    newWcModule.eNetObj = h2oIndex < h2oCount ? h2oList[h2oIndex++] : -1;

                    try
                    {
                        newWcModule.ReadFromMachine(objIndex);
                        wcModuleList.Add(newWcModule);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }

                // Module type 29 is handled as a cooler module.
                if (moduleType == 29)
                {
                    CoolArcModule newModule = new CoolArcModule();
                    
                    // Coolers found after the cooler list runs out get wcmodObj -1.
                    if (coolerIndex < coolerList.Length)
                    {
                        newModule.wcmodObj = coolerList[coolerIndex++];
                    }
                    else
                    {
                        newModule.wcmodObj = -1;
                    }

                    try
                    {
                        newModule.ReadFromMachine(objIndex);
                        coolarcList.Add(newModule);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when disconnected, when the list is empty, or when index is -1, so the
        /// previous selection stays. Any other index outside the list throws from the List indexer.
        /// </summary>
        public void SetCoolArcModule(int index)
        {
            if (GARSAREXHelper.BLConnection.Connected && coolarcList.Count > 0 && index != -1)
            {
                coolArcModule = coolarcList[index];
            }
        }


        // READS SMART COOLER INFORMATION.
        public void SetSmartWaterCooler()
        {
            // get the first h2o object
            int h2oObj = -1;
            // Always uses the first cooler's h2oObj, whichever module was selected earlier.
            if (coolarcList.Count > 0)
            {
                h2oObj = coolarcList[0].h2oObj;
            }

            // if we've got a valiid object..
            if (h2oObj > -1)
            {
                HasSmartWaterCooler = true;
            }

            try
            {
                if (HasSmartWaterCooler)
                {
                    // Switches the current selection to the first module before reading it.
                    SetCoolArcModule(0);
                    coolArcModule?.ReadFromMachine(h2oObj);
                }
                // may not support cooling on time
                try
                {
                    // If h2oObj is still -1, these reads run against -1. An ArcLinkError only
                    // marks the setting unsupported. Any other exception jumps to the outer catch
                    // and skips every read after it.
                    CoolerOnTime = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttribute(h2oObj, Attributes.WaterCooler.CoolingTime));
                    CoolerOnTimeSupported = true;
                }
                catch (ArcLinkError)
                {
                    CoolerOnTimeSupported = false;
                }

                try
                {
                    // Failure is ignored, so the decimal places keep their earlier value even when
                    // the setting itself was read.
                    CoolerOnTimeDecimalPlaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(h2oObj, Attributes.WaterCooler.CoolingTime);
                }
                // ignore getting decimal places
                catch (ArcLinkError)
                {; }
                // may not support flow error delay
                try
                {
                    FlowErrorDelay = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttribute(h2oObj, Attributes.WaterCooler.FlowErrorDelay));
                    FlowErrorDelaySupported = true;
                }
                catch (ArcLinkError)
                {
                    FlowErrorDelaySupported = false;
                }
                try
                {
                    FlowErrorDelayDecimalPlaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(h2oObj, Attributes.WaterCooler.FlowErrorDelay);
                }
                // ignore getting decimal places
                catch (ArcLinkError)
                {; }

                // may not support pump on delay
                try
                {
                    // An ArcLinkError here marks the pump on delay unsupported, and the method
                    // continues to the temperature read.
                    PumpOnDelay = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttribute(h2oObj, Attributes.WaterCooler.PumpOnDelay));
                    PumpOnDelaySupported = true;
                }
                catch (ArcLinkError)
                {
                    PumpOnDelaySupported = false;
                }
                // get water temp
                try
                {
                    WaterTemperature = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttribute(h2oObj, Attributes.WaterCooler.WaterTemperature));
                }
                // okay to not have a temperature
                catch (ArcLinkError)
                {; }
                // ignore decimal places
                try
                {
                    PumpOnDelayDecimalPlaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(h2oObj, Attributes.WaterCooler.PumpOnDelay);
                }
                catch (ArcLinkError)
                {; }
            }
            catch
            {
                // Reached only by exceptions other than ArcLinkError, including one from the
                // module's ReadFromMachine.
                HasSmartWaterCooler = false;
            }

            // check if factory reset is there
            try
            {
                if (h2oObj != -1)
                {
                    // The value read is discarded. Only whether the read succeeds decides
                    // HasFactoryReset.
                    bool resetState = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, Attributes.WaterCooler.FactoryReset);
                    HasFactoryReset = true;
                }
                else
                {
                    HasFactoryReset = false;
                }
            }
            catch
            {
                HasFactoryReset = false;
            }
        }

        
        /// <summary>
        /// When it does read, it first changes the current selection to index. It returns false
        /// when disconnected, when PumpInitiallyOn is true, or when no module ends up selected.
        /// </summary>
        public bool CheckForPumpOn(int index)
        {
            if (GARSAREXHelper.BLConnection.Connected && !PumpInitiallyOn)
            {
                SetCoolArcModule(index);
                if (coolArcModule != null)
                {
                    return coolArcModule.GetH2OCoolerManualControlFromMachine();
                }
            }

            return false;
        }

        /// <summary>
        /// Needs a selected module, otherwise this throws NullReferenceException. TurnPumpOn has
        /// the same requirement.
        /// </summary>
        public void TurnPumpOff()
        {
            coolArcModule.SetH2OCoolerManualControlInMachine(false);
        }

        public void TurnPumpOn()
        {
            coolArcModule.SetH2OCoolerManualControlInMachine(true);
        }

        /// <summary>
        /// Reads the pump state from the machine, then writes the opposite value. These are two
        /// separate machine calls.
        /// </summary>
        public void TogglePumpState()
        {
            if (PumpOn)
            {
                TurnPumpOff();
            }
            else
            {
                TurnPumpOn();
            }
        }

        /// <summary>
        /// The guard only checks that the list is not empty, so selectedModule must be a valid
        /// index. It uses that module's h2oObj, not the first module's.
        /// </summary>
        public void StartBlinkingLight(int selectedModule)
        {
            if (coolarcList.Count > 0)
            {
                WriteGeneral.SetObjectIndicator(coolarcList[selectedModule].h2oObj, true); 
            }
        }

        public void StopBlinkingLight(int selectedModule)
        {
            if (coolarcList.Count > 0)
            {
                WriteGeneral.SetObjectIndicator(coolarcList[selectedModule].h2oObj, false);
            }
        }

        /// <summary>
        /// Needs a selected module.
        /// </summary>
        public void UpdateModuleData()
        {
            coolArcModule.UpdateFromMachine();
        }

        /// <summary>
        /// Targets the first cooler's h2oObj. Write failures are swallowed, so the caller can't
        /// tell whether the reset was sent.
        /// </summary>
        public void PerformFactoryReset()
        {
            int h2oObj = -1;
            if (coolarcList.Count > 0)
            {
                h2oObj = coolarcList[0].h2oObj;
            }

            try
            {
                if (h2oObj != -1)
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(h2oObj, Attributes.WaterCooler.FactoryReset, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The setting strings are written as given, in separate tries, so one rejected value
        /// doesn't stop the rest. wcObj is read outside any try, so a selectedModuleIndex outside
        /// wcModuleList throws before anything is written.
        /// </summary>
        public void ApplySettings(int selectedModuleIndex, string onTime, string flowErrorDelay, string pumpOnDelay, bool forceSmartCooler)
        {
            int wcObj = wcModuleList[selectedModuleIndex].wcObj;
            int h2oObj = -1;
            if (coolarcList.Count > 0)
            {
                h2oObj = coolarcList[0].h2oObj;
            }

            // USING VALUES FROM THE TEXTBOXES 
            // if this machine supports changing the cooling on time, do so at this point
            try
            {
                GARSAREXHelper.BLConnection.WriteAttribute(h2oObj, Attributes.WaterCooler.CoolingTime, onTime);
            }
            catch (Exception)
            {
            }
            // if this machine supports changing the flow error delay, do so at this point
            try
            {
                GARSAREXHelper.BLConnection.WriteAttribute(h2oObj, Attributes.WaterCooler.FlowErrorDelay, flowErrorDelay);
            }
            catch (Exception)
            {
            }
            // if this machine supports changing the pump on delay, do so at this point
            try
            {
                GARSAREXHelper.BLConnection.WriteAttribute(h2oObj, Attributes.WaterCooler.PumpOnDelay, pumpOnDelay);
            }
            catch (Exception)
            {
            }
            // check if they want to force smart cooler
            try
            {
                // On an empty coolarcList this index throws, the catch swallows it, and the
                // smart-cooler flag is not written.
                if (coolarcList[0] != null && coolarcList[0].hasSmartFault)
                {
                    // and enable/disable force smart CoolArc checking based on what the user sets
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(wcObj, Attributes.WeldController.FaultIfNoSmartCooler, forceSmartCooler);
                }
            }
            catch (Exception)
            {
            }
            // if smart cooler, write pump flags
            try
            {
                // Pump flags come from the first cooler module only, whichever module is selected.
                if (coolarcList.Count > 0 && coolarcList[0] != null && coolarcList[0].hasPumpEnableFlags)
                {
                    h2oObj = coolarcList[0].h2oObj;
                    if (coolarcList[0].pumpFlags != null && h2oObj != -1)
                    {
                        foreach (CoolerPumpFlags item in coolarcList[0].pumpFlags.List)
                        {
                            // Each flag has its own try, so one failed write doesn't skip the
                            // remaining flags.
                            try
                            {
                                int[] attrRange = item.Lookup;
                                if (attrRange != null && attrRange.Length > 0)
                                {
                                    for (int i = 0; i < attrRange.Length; i++)
                                    {
                                        // Each Lookup entry is added to the base 31504 to get the
                                        // attribute id. For example, Lookup {0, 2} writes
                                        // attributes 31504 and 31506, both with the same Enabled
                                        // value.
                                        int attr = 31504 + attrRange[i];
                                        GARSAREXHelper.BLConnection.WriteBooleanAttribute(h2oObj, attr, item.Enabled);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks only for -1 and a non-empty list. It doesn't check that the index is below the
        /// list count.
        /// </summary>
        public bool HasValidWeldController(int selectedModuleIndex)
        {
            return (selectedModuleIndex != -1) && (wcModuleList.Count > 0);
        }
    }
}
