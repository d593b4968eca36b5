/*
 * Reads and controls a water cooler's settings through GARSAREXHelper.BLConnection. It uses the
 * cooler's object id for most attributes and a separate weld-controller id for the smart-cooler
 * fault flag. ReadFromMachine must run first: it records whether a cooler id was given, probes
 * which optional attributes exist through the has-flags, and fills a per-process pump-enable list.
 * The later update, set and get methods act only on what that probe found. CoolerPumpFlagList
 * gives each welding process the offset used to locate its pump-enable attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System.ComponentModel;

namespace PowerWaveManager.BusinessLogic.CoolerClasses
{
    public class CoolArcModule
    {
        /// <summary>
        /// Becomes false when ReadFromMachine gets -1 or UpdateFromMachine finds h2oObj at -1. Once
        /// it is false, UpdateFromMachine performs no further reads.
        /// </summary>
        private bool hasCoolArc;

        public string moduleName { get; set; }

        /// <summary>
        /// -1 means no object. ReadFromMachine never assigns wcmodObj, so the smart-fault read
        /// happens only if a caller sets it beforehand.
        /// </summary>
        public int h2oObj { get; set; } = -1;
        public int wcmodObj { get; set; } = -1;
        private ushort ssn;
        private string modelName;

        public bool hasH2OCoolerManualControl { get; set; }
        public bool theH2OCoolerManualControlValue { get; set; }
        public bool hasH2OFlowSensorSwitch { get; set; }
        public bool theH2OFlowSensorSwitchValue { get; set; }
        public bool hasSmartFault { get; set; }
        public bool faultIfNoSmartCooler { get; set; }
        public bool hasPumpEnableFlags { get; set; }
        public CoolerPumpFlagList pumpFlags { get; set; }

        /// <summary>
        /// Any negative id returns before anything is read. The module name, model name and
        /// subsystem number are read without try blocks, so their failures propagate to the caller.
        /// Each optional attribute after them sets its has-flag according to whether its read
        /// throws ArcLinkError.
        /// </summary>
        public void ReadFromMachine(int obj)
        {
            this.h2oObj = obj;
            if (h2oObj == -1)
                hasCoolArc = false;
            else
                hasCoolArc = true;

            if (obj < 0)
                return;

            moduleName = ReadGeneral.GetModuleModelName(obj);
            modelName = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, GARSAREX.ArcLink.Attributes.General.ModelName);
            ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, GARSAREX.ArcLink.Attributes.General.SubSystemNumber);

            if (h2oObj != -1)
            {
                try
                {
                    theH2OCoolerManualControlValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, GARSAREX.ArcLink.Attributes.WaterCooler.ManualEnable);
                    hasH2OCoolerManualControl = true;
                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OCoolerManualControl = false;
                }
            }

            if (h2oObj != -1)
            {
                try
                {
                    theH2OFlowSensorSwitchValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, PowerWaveManager.BusinessLogic.GARSAREXHelpers.AttributesMissing.WaterCooler_FlowSensorSwitch);
                    hasH2OFlowSensorSwitch = true;
                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OFlowSensorSwitch = false;
                }
            }

            if (wcmodObj != -1)
            {
                try
                {
                    // This catch takes every exception, not only ArcLinkError, and resets both
                    // fields.
                    faultIfNoSmartCooler = GARSAREXHelper.BLConnection.ReadBooleanAttribute(wcmodObj, GARSAREX.ArcLink.Attributes.WeldController.MachineFaultOnSmartWCError);

                    hasSmartFault = true;
                }
                catch
                {
                    faultIfNoSmartCooler = false;
                    hasSmartFault = false;
                }
            }

            if (h2oObj != -1)
            {
                try
                {
                    // The value read here is discarded. The call only checks whether process
                    // enable flags exist at all.
                    GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, GARSAREX.ArcLink.Attributes.WaterCooler.ProcessEnableFlag_Base);
                    hasPumpEnableFlags = true;
                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasPumpEnableFlags = false;
                }
            }
            // Without process enable flags, an existing pumpFlags list is left untouched.
            if (!hasPumpEnableFlags) return;

            // Now read the Enable states of the various welding processes
            if (pumpFlags == null)
                pumpFlags = new CoolerPumpFlagList();

            foreach (CoolerPumpFlags c in pumpFlags.List)
            {
                try
                {
                    int[] l = c.Lookup;
                    if (l == null || l.Length < 1)
                        continue;
                    // Only the first lookup entry is used as the offset. GTAW's {2, 10} reads
                    // ProcessEnableFlag_Base + 2, and PAC's {14} reads Base + 14. A failed read
                    // leaves that entry's Enabled as it was.
                    int attId = (int)GARSAREX.ArcLink.Attributes.WaterCooler.ProcessEnableFlag_Base + l[0];

                    c.Enabled = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, attId);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Refreshes only the manual-control and flow-sensor values. Each read is tried again even
        /// if its has-flag was false, and each succeeds or fails independently.
        /// </summary>
        public void UpdateFromMachine()
        {
            if (h2oObj != -1 && hasCoolArc)
            {
                try
                {
                    theH2OCoolerManualControlValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, GARSAREX.ArcLink.Attributes.WaterCooler.ManualEnable);
                    hasH2OCoolerManualControl = true;
                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OCoolerManualControl = false;
                }
            }
            else
            {
                hasCoolArc = false;
            }
            if (h2oObj != -1 && hasCoolArc)
            {
                try
                {
                    theH2OFlowSensorSwitchValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, PowerWaveManager.BusinessLogic.GARSAREXHelpers.AttributesMissing.WaterCooler_FlowSensorSwitch);
                    hasH2OFlowSensorSwitch = true;
                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OFlowSensorSwitch = false;
                }
            }
            else
            {
                hasCoolArc = false;
            }
        }

        /// <summary>
        /// Some coolers have a software enable. 
        /// This writes this setting to the machine
        /// </summary>
        [ObsoleteAttribute("Method is not used")]
        public void WriteToMachine()
        {
            // Does nothing when there is no cooler object. A failed write clears the has-flag, so
            // later writes are skipped.
            if (h2oObj == -1)
                return;

            if (hasH2OCoolerManualControl)
            {
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(h2oObj, GARSAREX.ArcLink.Attributes.WaterCooler.ManualEnable, theH2OCoolerManualControlValue);

                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OCoolerManualControl = false;
                }
            }

        }

        /// <summary>
        /// Some coolers have a software enable. 
        /// This writes this setting to the machine
        /// </summary>
        public void SetH2OCoolerManualControlInMachine(Boolean value)
        {
            if (h2oObj == -1)
                return;

            // The value is stored only when manual control was found, so otherwise the call is
            // ignored. On a write error the stored value keeps the new setting while the has-flag
            // is cleared.
            if (hasH2OCoolerManualControl)
            {
                this.theH2OCoolerManualControlValue = value;
                try
                {
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(h2oObj, GARSAREX.ArcLink.Attributes.WaterCooler.ManualEnable, theH2OCoolerManualControlValue);

                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OCoolerManualControl = false;
                }
            }

        }

        /// <summary>
        /// Some coolers have a software enable. 
        /// This returns this setting from the machine
        /// </summary>
        public bool GetH2OCoolerManualControlFromMachine()
        {
            // Returns the cached value without reading when there is no cooler or no manual
            // control. If the read fails, it also returns the cached value and clears the has-flag
            // so later calls stop reading.
            if (h2oObj == -1)
                return theH2OCoolerManualControlValue;

            if (hasH2OCoolerManualControl)
            {
                try
                {
                    theH2OCoolerManualControlValue = GARSAREXHelper.BLConnection.ReadBooleanAttribute(h2oObj, GARSAREX.ArcLink.Attributes.WaterCooler.ManualEnable);
                }
                catch (GARSAREX.ArcLinkError)
                {
                    hasH2OCoolerManualControl = false;
                }
            }
            return theH2OCoolerManualControlValue;
        }

    }

    
    /// <summary>
    /// Builds a fixed list of eight process entries for GUI binding, in the same order as
    /// AbridgedWeldProcessType. The setter is private, so callers can change the entries but not
    /// replace the list.
    /// </summary>
    public class CoolerPumpFlagList
    {
        public BindingList<CoolerPumpFlags> List { get; private set; }
        public enum AbridgedWeldProcessType
        {
            SMAW = 0,
            FCAW = 1,
            GTAW = 2,
            GMAW = 3,
            Gouge = 4,
            PAW = 5,
            SAW = 6,
            PAC = 7
        }

        /// <summary>
        /// The first element of each array is the offset that ReadFromMachine adds to
        /// ProcessEnableFlag_Base, and the extra entries are not read there. PAC's array holds 14
        /// rather than its enum value 7.
        /// </summary>
        static readonly int[] SMAWArray = new int[] { (int)AbridgedWeldProcessType.SMAW};
        static readonly int[] FCAWArray = new int[] { (int)AbridgedWeldProcessType.FCAW, 8,9};
        static readonly int[] GTAWArray = new int[] { (int)AbridgedWeldProcessType.GTAW, 10};
        static readonly int[] GMAWArray = new int[] { (int)AbridgedWeldProcessType.GMAW, 11, 12};
        static readonly int[] GougeArray = new int[] { (int)AbridgedWeldProcessType.Gouge };
        static readonly int[] PAWArray = new int[] { (int)AbridgedWeldProcessType.PAW };
        static readonly int[] SAWArray = new int[] { (int)AbridgedWeldProcessType.SAW, 13 };
        static readonly int[] PACArray = new int[] { 14 };

        public CoolerPumpFlagList()
        {
            string[] AbridgedWeldProcessTypeNames = Enum.GetNames(typeof(AbridgedWeldProcessType));

            List = new BindingList<CoolerPumpFlags>();
            List.Add(new CoolerPumpFlags(false, "SMAW - Shielded Metal Arc Welding", SMAWArray));
            List.Add(new CoolerPumpFlags(false, "FCAW - Flux Cored Arc Welding", FCAWArray));
            List.Add(new CoolerPumpFlags(false, "GTAW - Gas Tungsten Arc Welding (TIG)", GTAWArray));
            List.Add(new CoolerPumpFlags(false, "GMAW - Gas Metal Arc Welding (MIG)", GMAWArray));
            List.Add(new CoolerPumpFlags(false, "Gouge- Arc Gouging", GougeArray));
            List.Add(new CoolerPumpFlags(false, "PAW  - Plasma Arc Welding", PAWArray));
            List.Add(new CoolerPumpFlags(false, "SAW  - SubMerged Arc Welding (Sub-Arc)", SAWArray));
            List.Add(new CoolerPumpFlags(false, "PAC  - Plasma Arc Cutting", PACArray));
        }
    }
}
