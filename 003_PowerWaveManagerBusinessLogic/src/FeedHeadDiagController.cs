/*
 * Drives diagnostics, settings and the AutoDrive SA wire-feed-speed calibration for wire feeder
 * modules reached through GARSAREXHelper.BLConnection. LoadModuleList finds the feeder objects of
 * this controller's group, SetActiveModule picks one as ActiveWireDrive, and later reads and
 * writes go to that module's wire drive, user interface, gas or sense lead object.
 * GetDiagnosticData and GetSettingsData run on pool threads and fill the shared Data object; they
 * probe optional attributes once and cache the outcome in the Supports flags. Calibration is a
 * state machine held in CalData.CalibrationState. CommandFastForward and ProcessWFSCommandChanged
 * move it on user input, and repeated GetCalibrationData calls do each state's device work and
 * advance it.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// State persists per instance between calls: the module list, the active module, probe
    /// results, and Data and CalData. SetActiveModule must run before any method that touches
    /// ActiveWireDrive, which is null until then.
    /// </summary>
    public class FeedHeadDiagController
    {
        /// <summary>
        /// Multiplier applied to the gas flow reading when the unit text is anything other than
        /// cfh; for example 40 becomes 40 * 0.4719 = 18.876.
        /// </summary>
        private const double CubicFeetPerHourToLitersPerMinute = 0.4719;
        /// <summary>
        /// Group this controller serves. SearchandAddFeederModules keeps modules whose Group
        /// matches it, and also negative-group modules when this value is positive.
        /// </summary>
        private readonly int groupID;
        /// <summary>
        /// Filtered module list whose indices are used by SetActiveModule, GetCalibrationData and
        /// FindSelectedModuleInList. Each LoadModuleList rebuilds it, so an index held across a
        /// reload can point at a different module.
        /// </summary>
        private List<IWireFeederModule> moduleList;
        /// <summary>
        /// Object handles from the latest SearchObjects call, used by the scan loop.
        /// </summary>
        private int[] systemObjects;
        /// <summary>
        /// Null until SetActiveModule runs. Almost every method dereferences it directly;
        /// SelectedFeederExists is the null check callers can use first.
        /// </summary>
        public IWireFeederModule ActiveWireDrive { get; private set; }
        /// <summary>
        /// Invariant-culture text of CalData.WFSCommand, written when a ratio is calculated.
        /// </summary>
        private string strWFSCommand = string.Empty;

        /// <summary>
        /// Data and CalData are created once here. Later calls mutate these same instances, so any
        /// holder of a reference sees the updates.
        /// </summary>
        public FeedHeadDiagController(int groupID)
        {
            this.groupID = groupID;
            moduleList = new List<IWireFeederModule>();
            Data = new FeederData();
            CalData = new FeederCalData();
        }

        /// <summary>
        /// Filled from the background tasks of GetDiagnosticData and GetSettingsData; read it after
        /// awaiting the returned Task to see a complete pass.
        /// </summary>
        public FeederData Data { get; private set; }

        /// <summary>
        /// Holds the calibration state, the UI enable flags and the WFS values; its
        /// CalibrationState is the value every calibration method switches on.
        /// </summary>
        public FeederCalData CalData { get; private set; }

        #region WFS Limit Properties

        /// <summary>
        /// Lower bound for the measured-to-command ratio.
        /// AutoDriveSACalibaration_ReadLimitsandInitialValues sets it to the device low limit minus
        /// 1; it is 0 until then.
        /// </summary>
        public decimal LimWFSRatioLow { get; set; }

        /// <summary>
        /// Upper ratio bound, set to the device high limit plus 1 by the same read. For example, a
        /// device range of 0.5..2 is stored as -0.5..3.
        /// </summary>
        public decimal LimWFSRatioHigh { get; set; }

        /// <summary>
        /// Feedback lower bound, taken from the calibration feed speed low limit minus 1.
        /// </summary>
        public decimal LimWFSFeedbackLow { get; set; }

        /// <summary>
        /// Feedback upper bound, taken from the calibration feed speed high limit plus 1.
        /// </summary>
        public decimal LimWFSFeedbackHigh { get; set; }

        // 200 is the minimum feed speed for Autodrive
        public const decimal AutodriveSACalMinFeedSpeed = 200;

        #endregion WFS Limit Properties

        #region Other Limit Properties

        /// <summary>
        /// Stall factor limits, widened by 1 on each side by ReadStallFactorLimits; 0 until
        /// UpdateLimits reaches that read.
        /// </summary>
        public decimal LimStallFactorLow { get; set; } = 0;

        public decimal LimStallFactorHigh { get; set; } = 0;

        /// <summary>
        /// Gun offset limits, widened by 1 by ReadGunOffsetLimits.
        /// </summary>
        public decimal LimGunOffsetLow { get; set; } = 0;

        public decimal LimGunOffsetHigh { get; set; } = 0;

        /// <summary>
        /// Cold inch speed limits from the calibration feed speed attribute, widened by 1 by
        /// ReadColdInchLimits.
        /// </summary>
        public decimal LimColdInchLow { get; set; } = default;

        public decimal LimColdInchHigh { get; set; } = default;

        #endregion Other Limit Properties

        #region AutoDrive SA diagnostics now supported properties

        /// <summary>
        /// Set by SetPushActualWFSSupported. When true, GetDiagnosticData also reads the pusher's
        /// actual speed into ActualWFSAux.
        /// </summary>
        public bool HasPushPullActualWFS { get; set; }
        /// <summary>
        /// Set by SetPushActualMotorCurrentSupported. When true, GetDiagnosticData makes separate
        /// pull and push current reads instead of one MotorCurrent read.
        /// </summary>
        public bool HasPushPullActualMotorCurrent { get; set; }
        /// <summary>
        /// True when AutoDriveSACalibaration_ReadLimitsandInitialValues read the start command and
        /// its limits without an exception. DisableAutoDriveSAControls clears it along with the
        /// other Has flags.
        /// </summary>
        public bool HasWFSCommand { get; set; }
        /// <summary>
        /// True when the feedback value and its limits were read without an exception.
        /// </summary>
        public bool HasWFSFeedback { get; set; }
        /// <summary>
        /// True when the ratio and its limits were read without an exception.
        /// </summary>
        public bool HasWFSRatioLimits { get; set; }

        #endregion AutoDrive SA diagnostics now supported properties

        #region Some models don't support certain attributes, need to track if supported since applies to both PU & PL feeders

        /// <summary>
        /// Tri-state probe result. Null means not yet tried, true means the first read succeeded,
        /// and false means an ArcLinkError was seen, so later polls skip the read. The setters are
        /// public, so setting it back to null forces a new probe.
        /// </summary>
        public bool? SupportsColdInchForward { get; set; }
        /// <summary>
        /// Same tri-state probe for cold inch reverse. GetDiagnosticData also sets both this and
        /// the forward flag to false when the cold inch WFS read fails.
        /// </summary>
        public bool? SupportsColdInchReverse { get; set; }
        public bool? SupportsInchingFwdIOStatus { get; set; }
        public bool? SupportsInchingRevIOStatus { get; set; }
        /// <summary>
        /// Solenoid and gas purge probes run only for modules that have a gas object.
        /// </summary>
        public bool? SupportsSolonoidStatus { get; set; }
        public bool? SupportsGasPurge { get; set; }
        /// <summary>
        /// Probed only for modules that have a sense lead object.
        /// </summary>
        public bool? SupportsSenseLeadStatus { get; set; }
        /// <summary>
        /// Plain bool that CheckforGasFlowRateSupport recomputes on each settings and diagnostic
        /// pass, rather than caching it like the nullable flags.
        /// </summary>
        public bool SupportsGasFlowRate { get; set; }

        #endregion Some models don't support certain attributes, need to track if supported since applies to both PU & PL feeders

        /// <summary>
        /// Incremented for every module ReadFromMachine accepts during a scan, whatever its group,
        /// so it can exceed moduleList.Count.
        /// </summary>
        public int FeederModuleCount { get; private set; }

        /// <summary>
        /// Passed to AutoDriveSACalibration_Startup as the fast forward state at start; cleared
        /// once calibration sees cold inch forward off.
        /// </summary>
        public bool FastForwardIsAlreadyOn { get; set; } = false;

        /// <summary>
        /// Id 1 selects the left head and any other id the right head. This happens only when the
        /// active module is a DualFeederModule with a user interface object; single-feeder modules
        /// are left alone.
        /// </summary>
        public void SetSelectedFeedHead(int id)
        {
            // A negative user interface handle means the module has no user interface object to
            // write to.
            if (ActiveWireDrive.UserInterfaceObject < 0) { return; }

            if (ActiveWireDrive is DualFeederModule)
            {
                if (id == 1)
                {
                    WriteUserInterface.SetActiveFeedheadLeft(ActiveWireDrive.UserInterfaceObject);
                }
                else
                {
                    WriteUserInterface.SetActiveFeedheadRight(ActiveWireDrive.UserInterfaceObject);
                }
            }
        }

        /// <summary>
        /// Rescans the machine and returns the list field itself, not a copy, so a later rescan
        /// changes the list the caller holds.
        /// </summary>
        public List<IWireFeederModule> LoadModuleList()
        {
            SearchandAddFeederModules();
            return moduleList;
        }

        /// <summary>
        /// Linear search matching both Identifier and Group. When nothing matches it returns 0, the
        /// same value as a match in the first slot.
        /// </summary>
        public int FindSelectedModuleInList(int id, int group)
        {
            for (int i = 0; i < moduleList.Count; i++)
            {
                if (moduleList[i].Identifier == id &&
                    moduleList[i].Group == group)
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Names are in list order, so index i here matches index i for SetActiveModule.
        /// </summary>
        public List<string> GetModuleNames()
        {
            var returnList = new List<string>();
            foreach (var module in moduleList)
            {
                returnList.Add(module.ModuleName);
            }

            return returnList;
        }

        /// <summary>
        /// Rebuilds moduleList from every object the connection reports. Each object's ObjectClass
        /// decides whether it becomes a single or dual feeder module, and other classes are
        /// skipped. A module is kept only if ReadFromMachine succeeds and its group qualifies.
        /// </summary>
        private void SearchandAddFeederModules()
        {
            // Cleared first so repeated loads do not duplicate entries.
            moduleList.Clear();
            systemObjects = GARSAREXHelper.BLConnection.SearchObjects();
            for (int i = 0; i < systemObjects.Length; i++)
            {
                IWireFeederModule tempModule;
                // The class is read as a short and cast to ObjectClass; WireDrive and Enhanced_Wd
                // share the single-feeder wrapper.
                switch ((ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(systemObjects[i], Attributes.General.ObjectClass))
                {
                    case ObjectClass.WireDrive:
                    case ObjectClass.Enhanced_Wd:
                        tempModule = new PowerWaveManagerFeederModule();
                        break;

                    case ObjectClass.Dual_Module:
                        tempModule = new DualFeederModule();
                        break;

                    default:
                        continue;
                }

                // ReadFromMachine loads the module's fields, including Group, so the group test
                // has to come after it.
                if (tempModule.ReadFromMachine(systemObjects[i]))
                {
                    if (tempModule.Group == groupID)
                    {
                        moduleList.Add(tempModule);
                    }
                    else if (tempModule.Group < 0 && groupID > 0) // look for a negative group for maintenance usages
                    {
                        // Example: with groupID 2, modules in group 2 and group -1 are kept and
                        // group 3 is dropped; with groupID 0, only group 0 is kept.
                        moduleList.Add(tempModule);
                    }

                    // Counted even when the group test rejected the module.
                    FeederModuleCount++;
                }
            }
        }

        /// <summary>
        /// Runs one polling pass on a pool thread and writes every result into Data. Optional
        /// values go through the Supports probes. Each other value is read in its own try, so one
        /// failing read leaves "----" in its field without stopping the rest.
        /// </summary>
        public Task GetDiagnosticData()
        {
            return Task.Run(() =>
            {
                // Probe pattern used for each optional value: the first pass tries the read and
                // records the outcome, and later passes read only if it succeeded. Once support is
                // recorded the read is no longer inside a try, so an ArcLinkError on a later poll
                // surfaces through the returned Task.
                if (!SupportsColdInchForward.HasValue)
                {
                    // first time called, no attempt has been made.. try it, and note if succeed or fail for future calls
                    try
                    {
                        Data.ColdInchForward = ReadColdInchForward();
                        SupportsColdInchForward = true;
                    }
                    catch (ArcLinkError ale)
                    {
                        SupportsColdInchForward = false;
                    }
                }
                else if (SupportsColdInchForward.Value) // save time if not supported
                {
                    Data.ColdInchForward = ReadColdInchForward();
                }

                // some systems don't support cold inch, so check support again
                if (!SupportsColdInchReverse.HasValue)
                {
                    try
                    {
                        // Reverse is probed independently of forward, so a feeder can be recorded
                        // as supporting one direction and not the other.
                        Data.ColdInchReverse = ReadColdInchReverse();
                        SupportsColdInchReverse = true;
                    }
                    catch (ArcLinkError ale)
                    {
                        SupportsColdInchReverse = false;
                    }
                }
                else if (SupportsColdInchReverse.Value)
                {
                    Data.ColdInchReverse = ReadColdInchReverse();
                }

                if (!SupportsInchingFwdIOStatus.HasValue)
                {
                    // first time called, no attempt has been made.. try it, and note if succeed or fail for future calls
                    try
                    {
                        // The inching IO status comes from the wire drive object, the same object
                        // as the cold inch status.
                        Data.ColdInchFwdIo = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.InchingFwdIoStatus);
                        SupportsInchingFwdIOStatus = true;
                    }
                    catch (ArcLinkError ale)
                    {
                        SupportsInchingFwdIOStatus = false;
                    }
                }
                else if (SupportsInchingFwdIOStatus.Value) // save time if not supported
                {
                    Data.ColdInchFwdIo = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.InchingFwdIoStatus);
                }

                // some cold inch feeder don't support, so check support again
                if (!SupportsInchingRevIOStatus.HasValue)
                {
                    try
                    {
                        Data.ColdInchRevIo = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.InchingRevIoStatus);
                        SupportsInchingRevIOStatus = true;
                    }
                    catch (ArcLinkError ale)
                    {
                        SupportsInchingRevIOStatus = false;
                    }
                }
                else if (SupportsInchingRevIOStatus.Value)
                {
                    Data.ColdInchRevIo = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.InchingRevIoStatus);
                }

                // Autodrive SA Calibration requires WFS additional calculations
                if (CalData.CalibrationState != AutoDriveSACalibrationState.Inactive &&
                    CalData.CalibrationState == AutoDriveSACalibrationState.Active_GoingInactive)
                {
                    // A calibration left in Active_GoingInactive is closed here as well, so
                    // diagnostic polling alone can turn cold inch forward off and restore the
                    // saved cold inch WFS.
                    AutoDriveSACalibration_Shutdown();
                }

                if (CalData.CalibrationState == AutoDriveSACalibrationState.Inactive)
                {
                    // With no calibration running and some cold inch direction working, the cold
                    // inch WFS read acts as one more probe. If it throws, both directions are
                    // marked unsupported and later passes stop reading them.
                    if (SupportsColdInchForward.GetValueOrDefault() ||
                        SupportsColdInchReverse.GetValueOrDefault())
                    {
                        try
                        {
                            // we need to show wfs
                            var coldInchWfs = Convert.ToDecimal(ReadColdInchWFS(ActiveWireDrive.WireDriveObject));
                        }
                        catch (ArcLinkError ale)
                        {
                            SupportsColdInchReverse = SupportsColdInchForward = false;
                        }
                    }
                }

                // -1 marks a module without a gas controller; solenoid and purge status come only
                // from that object.
                if (ActiveWireDrive.GasObject != -1)
                {
                    if (!SupportsSolonoidStatus.HasValue)
                    {
                        // first time called, no attempt has been made.. try it, and note if succeed or fail for future calls
                        try
                        {
                            Data.Solenoid = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.GasObject, GARSAREX.ArcLink.Attributes.GasController.SolenoidSwitch);
                            SupportsSolonoidStatus = true;
                        }
                        catch (ArcLinkError ale)
                        {
                            SupportsSolonoidStatus = false;
                        }
                    }
                    else if (SupportsSolonoidStatus.Value) // save time if not supported
                    {
                        Data.Solenoid = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.GasObject, GARSAREX.ArcLink.Attributes.GasController.SolenoidSwitch);
                    }
                    if (!SupportsGasPurge.HasValue)
                    {
                        // first time called, no attempt has been made.. try it, and note if succeed or fail for future calls
                        try
                        {
                            Data.GasPurge = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.GasObject, GARSAREX.ArcLink.Attributes.GasController.GasPurgeStatus);
                            SupportsGasPurge = true;
                        }
                        catch (ArcLinkError ale)
                        {
                            SupportsGasPurge = false;
                        }
                    }
                    else if (SupportsGasPurge.Value) // save time if not supported
                    {
                        Data.GasPurge = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.GasObject, GARSAREX.ArcLink.Attributes.GasController.GasPurgeStatus);
                    }
                }

                // Sense lead status is read only when the module has a sense lead object; the
                // result goes into SenseLeadNeg.
                if (ActiveWireDrive.SenseLeadObject != -1)
                {
                    if (!SupportsSenseLeadStatus.HasValue)
                    {
                        try
                        {
                            Data.SenseLeadNeg = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.SenseLeadObject, GARSAREX.ArcLink.Attributes.SenseLead.SenseLeadStatus);
                            SupportsSenseLeadStatus = true;
                        }
                        catch (ArcLinkError ale)
                        {
                            SupportsSenseLeadStatus = false;
                        }
                    }
                    else if (SupportsSenseLeadStatus.Value)
                    {
                        Data.SenseLeadNeg = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.SenseLeadObject, GARSAREX.ArcLink.Attributes.SenseLead.SenseLeadStatus);
                    }
                }

                // figure out if have gasobject and does it have Gas Flow Rate and GasType
                if (ActiveWireDrive.UserInterfaceObject != -1)
                {
                    // getGasFlowUnits rechecks gas flow support on every pass. As a side effect it
                    // refreshes SupportsGasFlowRate and Data.GasFlowUnits before the branch below
                    // uses them.
                    Data.GasFlowUnits = getGasFlowUnits(ActiveWireDrive.UserInterfaceObject, ActiveWireDrive.SenseLeadObject);
                    if (SupportsGasFlowRate)
                    {
                        try
                        {
                            // Any unit text other than cfh, compared without regard to case,
                            // triggers conversion; for example a reading of 25 becomes 11.7975.
                            var convertToMetric = !Data.GasFlowUnits.Equals("cfh", StringComparison.OrdinalIgnoreCase);

                            // The module Identifier picks the attribute pair. 1 reads GasFlowRate
                            // and GasType, 2 reads GasFlowRate2 and GasType2, and 0 or any other
                            // value shows "----" with the localized no-gas text.
                            switch (ActiveWireDrive.Identifier)
                            {
                                case 1:
                                    Data.GasFlowRate = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.UserInterfaceObject, GARSAREX.ArcLink.Attributes.UserInterface.GasFlowRate);
                                    if (convertToMetric)
                                    {
                                        Data.GasFlowRate = Convert.ToString(Convert.ToDouble(Data.GasFlowRate) * CubicFeetPerHourToLitersPerMinute, CultureInfo.InvariantCulture);
                                    }

                                    Data.GasType = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(ActiveWireDrive.UserInterfaceObject, GARSAREX.ArcLink.Attributes.UserInterface.GasType);

                                    break;

                                case 2:
                                    Data.GasFlowRate = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.UserInterfaceObject, GARSAREX.ArcLink.Attributes.UserInterface.GasFlowRate2);
                                    if (convertToMetric)
                                    {
                                        Data.GasFlowRate = Convert.ToString(Convert.ToDouble(Data.GasFlowRate) * CubicFeetPerHourToLitersPerMinute, CultureInfo.InvariantCulture);
                                    }

                                    Data.GasType = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(ActiveWireDrive.UserInterfaceObject, GARSAREX.ArcLink.Attributes.UserInterface.GasType2);

                                    break;

                                case 0:
                                    Data.GasFlowRate = "----";
                                    Data.GasType = Localizer.GetLocalizedUIString("GasType_None");

                                    break;

                                default:
                                    Data.GasFlowRate = "----";
                                    Data.GasType = Localizer.GetLocalizedUIString("GasType_None");

                                    break;
                            }
                        }
                        catch (ArcLinkError ale)
                        {
                            // A failure in either read resets both fields together, so this pass
                            // never shows a flow rate next to a gas type it did not read.
                            Data.GasFlowRate = "----";
                            Data.GasType = Localizer.GetLocalizedUIString("GasType_None");
                        }
                    }
                    else
                    {
                        // Without gas flow support only the rate is blanked; GasType keeps
                        // whatever it held.
                        Data.GasFlowRate = "----";
                    }
                }

                try
                {
                    // The commanded WFS is read three ways: the value itself, then its high and
                    // low limits through Property.High and Property.Low with
                    // WeldSeqState.Reserved.
                    Data.SetWFS = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmmd);
                }
                catch (ArcLinkError ale)
                {
                    // "----" is the placeholder text for every value in this pass that could not
                    // be read.
                    Data.SetWFS = "----";
                }

                try
                {
                    Data.SetWFSHigh = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, (int)GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmmd, WeldSeqState.Reserved, Property.High, false);
                }
                catch (ArcLinkError ale)
                {
                    Data.SetWFSHigh = "----";
                }

                try
                {
                    Data.SetWFSLow = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, (int)GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmmd, WeldSeqState.Reserved, Property.Low, false);
                }
                catch (ArcLinkError ale)
                {
                    Data.SetWFSLow = "----";
                }

                // Push/Pull motor actual wire feed speed supported
                if (HasPushPullActualWFS)
                {
                    // Push/pull feeders report two actual speeds: WireFeedSpeedActual goes into
                    // ActualWFS and PushActualWFS into ActualWFSAux. Other feeders fill only
                    // ActualWFS, and ActualWFSAux keeps its old value.
                    try
                    {
                        Data.ActualWFS = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedActual);
                    }
                    catch (ArcLinkError ale)
                    {
                        Data.ActualWFS = "----";
                    }

                    try
                    {
                        Data.ActualWFSAux = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.PushActualWFS);
                    }
                    catch (ArcLinkError ale)
                    {
                        Data.ActualWFSAux = "----";
                    }
                }
                else
                {
                    try
                    {
                        Data.ActualWFS = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedActual);
                    }
                    catch (ArcLinkError ale)
                    {
                        Data.ActualWFS = "----";
                    }
                }

                // Push/Pull motor actual motor current supported
                if (HasPushPullActualMotorCurrent)
                {
                    try
                    {
                        // When push/pull current is supported, pull and push currents go into
                        // separate fields. Otherwise one MotorCurrent is read, and the fields of
                        // the branch not taken are left as they were.
                        Data.MotorPullCurrent = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WFMotorCurrentActual);
                    }
                    catch (ArcLinkError ale)
                    {
                        Data.MotorPullCurrent = "----";
                    }

                    try
                    {
                        Data.MotorPushCurrent = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.MotorCurrentActual_Pusher);
                    }
                    catch (ArcLinkError ale)
                    {
                        Data.MotorPushCurrent = "----";
                    }
                }
                else
                {
                    try
                    {
                        Data.MotorCurrent = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WFMotorCurrentActual);
                    }
                    catch (ArcLinkError ale)
                    {
                        Data.MotorCurrent = "----";
                    }
                }

                try
                {
                    // Line voltage and motor voltage are read separately, so one missing attribute
                    // does not blank the other.
                    Data.InputLineVoltage = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WF_LineVoltageActual);
                }
                catch (ArcLinkError ale)
                {
                    Data.InputLineVoltage = "----";
                }

                try
                {
                    Data.MotorVoltage = GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorVoltageActual);
                }
                catch (ArcLinkError ale)
                {
                    Data.MotorVoltage = "----";
                }

                try
                {
                    uint time = 0;
                    // The runtime counter is read as an unsigned long and shown as decimal text.
                    // MotorTotalTimeIsAvailable records whether the read worked.
                    time = GARSAREXHelper.BLConnection.ReadLongAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.TotalWorkTimeForWFMotor_1Sec);
                    Data.MotorTotalTime = time.ToString();
                    Data.MotorTotalTimeIsAvailable = true;
                }
                catch (ArcLinkError ale)
                {
                    Data.MotorTotalTime = "----";
                    Data.MotorTotalTimeIsAvailable = false;
                }

                try
                {
                    // The latched fault bits are stored as a number. On failure Faults is 0 and
                    // FaultsEnabled is false, so a value of 0 alone does not mean there are no
                    // faults.
                    Data.Faults = GARSAREXHelper.BLConnection.ReadLongAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.FaultsLatch);
						Data.FaultsEnabled = true;
					}
					catch (ArcLinkError ale)
					{
						Data.Faults = 0;
						Data.FaultsEnabled = false;
				}
			} );
		}

		/// <summary>
		/// Unguarded read of MotorCurrentCommand from the active wire drive; an ArcLinkError passes
		/// to the caller.
		/// </summary>
		public bool GetMotorCommand()
		{
			return GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject,
												GARSAREX.ArcLink.Attributes.WireDrive.MotorCurrentCommand);
		}

		/// <summary>
		/// Unguarded read of MotorCurrentActiveStatus from the active wire drive.
		/// </summary>
		public bool GetMotorStatus()
		{
			return GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject,
												GARSAREX.ArcLink.Attributes.WireDrive.MotorCurrentActiveStatus);
		}

		/// <summary>
		/// Probes PushActualWFS once and records the outcome in HasPushPullActualWFS, which picks
		/// the push/pull branch in GetDiagnosticData. The value read is discarded.
		/// </summary>
		public void SetPushActualWFSSupported()
		{
            // this attribute is only on push pull feeders, and only once 2.37 or above
            // see if it also exists here.
            try
            {
                var probe = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.PushActualWFS);
                HasPushPullActualWFS = true;
            }
            catch (GARSAREX.ArcLinkError ale)
            {
                HasPushPullActualWFS = false;
            }
        }

        /// <summary>
        /// Probes MotorCurrentActual_Pusher the same way for HasPushPullActualMotorCurrent.
        /// </summary>
        public void SetPushActualMotorCurrentSupported()
        {
            // this attribute is only on push pull feeders, and only once 2.37 or above
            // see if it also exists here.
            try
            {
                var probe = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.MotorCurrentActual_Pusher);
                HasPushPullActualMotorCurrent = true;
            }
            catch (GARSAREX.ArcLinkError ale)
            {
                HasPushPullActualMotorCurrent = false;
            }
        }

        /// <summary>
        /// Refreshes, on a pool thread, which settings controls are available and their current
        /// values. The two flags only decide whether the feedhead select control is shown when the
        /// feeder and gearbox reads succeed.
        /// </summary>
        public Task GetSettingsData(bool showFeedSelect, bool showGearSelect)
        {
            return Task.Run(() =>
            {
                if (ActiveWireDrive.UserInterfaceObject != -1)
                {
                    // Gas flow support is computed here and reused by GetDiagnosticData through
                    // SupportsGasFlowRate.
                    SupportsGasFlowRate = CheckforGasFlowRateSupport(ActiveWireDrive.UserInterfaceObject, ActiveWireDrive.SenseLeadObject);
                }

                // doesn't exist in Aristo AF, causes exception
                if (Data.EnableStallFactor)
                {
                    try
                    {
                        // The value is discarded and every exception is swallowed, so this read
                        // does not change EnableStallFactor, which CheckForValidAttributes sets.
                        GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.StallFactorSetting);
                    }
                    catch
                    {
                        // do nothing, just needed to verify if present.
                    }
                }

                try
                {
                    // A successful gun offset read enables the control; a failure disables and
                    // hides it.
                    GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.GunOffsetSetting);
                    Data.EnableGunOffset = true;
                }
                catch (ArcLinkError ale)
                {
                    Data.EnableGunOffset = false;
                    Data.ShowGunOffset = false; // do not show widget on start, but allow it to show if exists until screen transition
                }

                // With neither stall factor nor gun offset available, the push/pull section is
                // hidden; nothing here sets it back to true.
                if (!Data.EnableStallFactor && !Data.EnableGunOffset)
                {
                    Data.ShowPushPull = false;
                }

                // 2.31.0-69 adds the FeederSelect, and Gearbox attributes.
                // these will not be supported on push/pull, only on sub-arc
                try
                {
                    // On non-GUI displays the feeder selection is read from the wire drive by
                    // fetching the byte and then its enumeration text. On GUI displays the read is
                    // skipped and FeedheadSelect keeps its old value. A failure in this read or
                    // the gear read jumps to the catch and hides the feedhead select control.
                    if (!GARSAREXHelper.UsesGUIDisplay)
                    {
                        // we can read these from Wire Drive on old systems since they are (for now) the same array indicies as the user interface
                        Data.FeedheadSelect = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SYS_FeederSelection, GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SYS_FeederSelection));
                    }

                    // have to read the attribute value for both
                    Data.GearSelect = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SYS_Gearbox, GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SYS_Gearbox));
                    // ShowFeedheadSelect is only set to true here. When both flags are false and
                    // the reads succeed, it keeps its previous value.
                    if (showGearSelect || showFeedSelect)
                    {
                        Data.ShowFeedheadSelect = true;
                    }
                }
                catch (ArcLinkError ale)
                {
                    Data.ShowFeedheadSelect = false;
                }

                // 2.21.1-99 adds the Preference settings Shutdown 1 Behavior and Shutdown 2 Behavior
                if (Data.ShowShutdown1)
                {
                    // ShowShutdown1 comes from CheckForValidAttributes. On a GUI display the
                    // option is hidden rather than read; otherwise its enumeration list and
                    // current byte are loaded. Any exception leaves the fields unchanged.
                    try
                    {
                        // only send the preference list on old display with hard keys
                        if (!GARSAREXHelper.UsesGUIDisplay)
                        {
                            Data.Shutdown1Enums = GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(ActiveWireDrive.WireDriveObject, (int)GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown_CommandForPreferenceSetting);
                            Data.Shutdown1BH = GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown_CommandForPreferenceSetting);
                        }
                        else
                        {
                            Data.ShowShutdown1 = false;
                        }
                    }
                    catch
                    {
                        // later included in Feature.Options attribute
                    }
                }

                if (Data.ShowShutdown2)
                {
                    // Same handling for the second shutdown preference.
                    try
                    {
                        // only send the preference list on old display with hard keys
                        if (!GARSAREXHelper.UsesGUIDisplay)
                        {
                            Data.Shutdown2Enums = GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(ActiveWireDrive.WireDriveObject, (int)GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown2_CommandForPreferenceSetting);
                            Data.Shutdown2BH = GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown2_CommandForPreferenceSetting);
                        }
                        else
                        {
                            Data.ShowShutdown2 = false;
                        }
                    }
                    catch
                    {
                        // later included in Feature.Options attribute
                    }
                }

                // needed for auto-drive SA

                if (CalData.CalibrationState == AutoDriveSACalibrationState.Inactive)
                {
                    // Nothing more is needed without an active calibration. Otherwise a pending
                    // Active_GoingInactive is closed here, as in GetDiagnosticData.
                    return;
                }

                if (CalData.CalibrationState == AutoDriveSACalibrationState.Active_GoingInactive)
                {
                    AutoDriveSACalibration_Shutdown();
                }
            });
        }

        /// <summary>
        /// Performs one step of the AutoDrive SA calibration on a pool thread. Each call does the
        /// device work of the current CalibrationState, sets the CalData enable flags the UI reads,
        /// and moves to the next state, so progress needs repeated calls. wfsCommandValue is the
        /// UI's command speed. wfsExtMeasured is the externally measured speed as text and is empty
        /// when nothing has been entered.
        /// </summary>
        public Task GetCalibrationData(int module, ushort wfsCommandValue, string wfsExtMeasured)
        {
            return Task.Run(() =>
            {
                // The index goes straight into moduleList, and an index outside the list throws
                // inside the task. feeder serves for Startup's null and -1 checks and as the
                // feederId passed to ReadColdInchWFS; the attribute accesses themselves go through
                // ActiveWireDrive.
                IWireFeederModule feeder = moduleList[module];
                // Once cold inch forward is recorded as unsupported, every call returns at once
                // and the state is left as it is.
                if (SupportsColdInchForward == false)
                {
                    // dont even try
                    return;
                }

                // update cold inch forward, does it exists?
                try
                {
                    // Cold inch forward is re-probed on every call, which also refreshes
                    // Data.ColdInchForward. A failure marks it unsupported and, for an active
                    // calibration, leads to the shutdown path below.
                    Data.ColdInchForward = ReadColdInchForward();
                    SupportsColdInchForward = true;
                }
                catch (GARSAREX.ArcLinkError ale)
                {
                    SupportsColdInchForward = false;
                }

                // note that GUI of the calibration menus, update dynamically based on wire feeder signals, not GUI button commands
                // take the existing values and place into calData
                if (CalData.CalibrationState == AutoDriveSACalibrationState.Inactive)
                {
                    if (SupportsColdInchForward.GetValueOrDefault())
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.Inactive_GoingActive;
                        CalData.EnableWFSCommand = true; // we could display, but can not change the ratio
                        CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatioRestoreDefault = true;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.ColdInchWfs = Convert.ToDecimal(ReadColdInchWFS(feeder.WireDriveObject));
                        CalData.PrevColdInchWFSSetting = CalData.ColdInchWfs;
                    }
                    else
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.Inactive;
                        CalData.EnableWFSCommand = false;
                        CalData.EnableWFSRunStop = false;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = CalData.EnableWFSRatioRestoreDefault = false;
                        CalData.ModifiedRatio = false;
                        CalData.Calibrating = false;
                    }
                    return;
                }

                // Losing cold inch forward support during calibration forces the shutdown case in
                // the switch.
                if (SupportsColdInchForward.GetValueOrDefault() == false)
                {
                    CalData.CalibrationState = AutoDriveSACalibrationState.Active_GoingInactive;
                }

                switch (CalData.CalibrationState)
                {
                    // Startup records whether cold inch forward is already on; the machine then
                    // waits for a WFS command.
                    case AutoDriveSACalibrationState.Inactive_GoingActive:
                        CalData.EnableWFSCommand = true;
                        CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatioRestoreDefault = true;
                        AutoDriveSACalibration_Startup(feeder, FastForwardIsAlreadyOn);
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveAwaitingWFSCommand;
                        break;

                    case AutoDriveSACalibrationState.ActiveAwaitingWFSCommand:
                        CalData.EnableWFSCommand = true;
                        CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatioRestoreDefault = true;
                        // The cold inch WFS is read again and saved as the restore value before a
                        // new command is accepted.
                        CalData.ColdInchWfs = Convert.ToDecimal(ReadColdInchWFS(feeder.WireDriveObject));
                        CalData.PrevColdInchWFSSetting = CalData.ColdInchWfs;
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
                        break;

                    case AutoDriveSACalibrationState.ActiveHaveWFSCommand:
                        CalData.EnableWFSCommand = true;
                        CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatioRestoreDefault = true;
                        // The UI's command is written as the cold inch WFS. If the write throws,
                        // the state stays ActiveHaveWFSCommand and the write is retried on the
                        // next call.
                        CalData.WFSCommand = wfsCommandValue;
                        try
                        {
                            // in some situations this attribute not exists, so it has an exception on write
                            WriteColdInchWFS(CalData.WFSCommand.ToString(CultureInfo.InvariantCulture));
                            CalData.CalibrationState = AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS;
                        }
                        catch (ArcLinkError ale)
                        {
                            CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
                        }
                        break;

                    case AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS:
                        // Waiting state: only the command and run/stop controls are enabled until
                        // CommandFastForward reports a press.
                        CalData.EnableWFSCommand = CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatioRestoreDefault = true;
                        break;

                    // Turns fast forward on. Any cold inch reverse is switched off first, and cold
                    // inch forward is switched on only while both are off. The state advances,
                    // with Calibrating set, only when a fresh read shows forward on and reverse
                    // off. An ArcLinkError keeps the state, so the next call repeats the sequence.
                    case AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn:
                        // we are showing data going to fast forward wire feed speed
                        CalData.EnableWFSCommand = CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatioRestoreDefault = false;
                        try
                        {
                            Data.ColdInchReverse = ReadColdInchReverse();
                            if (Data.ColdInchReverse)
                            {
                                TurnColdInchReverseOff();
                                Data.ColdInchReverse = ReadColdInchReverse();
                            }

                            Data.ColdInchForward = ReadColdInchForward();
                            if (!Data.ColdInchForward &&
                                !Data.ColdInchReverse)
                            {
                                TurnColdInchForwardOn();
                                Data.ColdInchForward = ReadColdInchForward();
                            }

                            if (Data.ColdInchForward && !Data.ColdInchReverse)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_EnableWFSFeedback;
                                CalData.Calibrating = true;
                            }
                        }
                        catch (ArcLinkError ale)
                        {
                            // dont change states, retry this function
                        }
                        break;

                    // While wire is feeding, the cold inch WFS is read as live feedback;
                    // HasWFSFeedback records whether that read worked.
                    case AutoDriveSACalibrationState.ActiveFastForwardOn_EnableWFSFeedback:
                        CalData.EnableWFSCommand = false;
                        CalData.EnableWFSRunStop = true;
                        CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = CalData.EnableWFSRatio = CalData.EnableWFSExternalMeasured = false;
                        // update wfs actual feedback
                        try
                        {
                            CalData.WFSFeedback = Convert.ToDecimal(ReadColdInchWFS(feeder.WireDriveObject));
                            CalData.EnableWFSFeedback = CalData.HasWFSFeedback = true;
                        }
                        catch (ArcLinkError ale)
                        {
                            CalData.HasWFSFeedback = CalData.EnableWFSFeedback = false;
                        }
                        break;

                    // Normal stop: turn cold inch forward off, and only once a read confirms it is
                    // off, restore PrevColdInchWFSSetting, clear Calibrating and
                    // FastForwardIsAlreadyOn, and wait for the measured speed. Reverse is then
                    // checked and switched off either way. A read still showing forward on keeps
                    // the state for a retry.
                    case AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOff:
                        CalData.EnableWFSCommand = false;
                        CalData.EnableWFSRunStop = CalData.EnableWFSFeedback = true;
                        CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = CalData.EnableWFSRatio = CalData.EnableWFSExternalMeasured = false;
                        try
                        {
                            Data.ColdInchForward = ReadColdInchForward();
                            if (Data.ColdInchForward)
                            {
                                TurnColdInchForwardOff();
                            }
                            Data.ColdInchForward = ReadColdInchForward();

                            if (!Data.ColdInchForward)
                            {
                                WriteColdInchWFS(CalData.PrevColdInchWFSSetting.ToString(CultureInfo.InvariantCulture));
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured;
                                CalData.Calibrating = false;   // let tie us down to active state
                                FastForwardIsAlreadyOn = false; // no longer valid, thay are no longer on
                            }

                            // safeguard, insure cold inch reverse is off
                            Data.ColdInchReverse = ReadColdInchReverse();
                            if (Data.ColdInchReverse)
                            {
                                TurnColdInchReverseOff();
                                Data.ColdInchReverse = ReadColdInchReverse();
                            }
                        }
                        catch (ArcLinkError ale)
                        {
                            // dont change states, retry this function
                        }
                        break;

                    // Abort stop: the same steps as the normal stop, but the machine returns to
                    // ActiveHaveWFSCommand because no measurement follows.
                    case AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort:
                        CalData.EnableWFSCommand = false;
                        CalData.EnableWFSRunStop = CalData.EnableWFSFeedback = true;
                        CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = CalData.EnableWFSRatio = CalData.EnableWFSExternalMeasured = false;
                        try
                        {
                            Data.ColdInchForward = ReadColdInchForward();
                            if (Data.ColdInchForward)
                            {
                                TurnColdInchForwardOff();
                            }
                            Data.ColdInchForward = ReadColdInchForward();

                            if (!Data.ColdInchForward)
                            {
                                WriteColdInchWFS(CalData.PrevColdInchWFSSetting.ToString(CultureInfo.InvariantCulture));
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand; // we did not get a ratio measured
                                CalData.Calibrating = false;   // let tie us down to active state
                                FastForwardIsAlreadyOn = false; // no longer valid, thay are no longer on
                            }

                            // safeguard, insure cold inch reverse is off
                            Data.ColdInchReverse = ReadColdInchReverse();
                            if (Data.ColdInchReverse)
                            {
                                TurnColdInchReverseOff();
                                Data.ColdInchReverse = ReadColdInchReverse();
                            }
                        }
                        catch (ArcLinkError ale)
                        {
                            // dont change states, retry this function
                        }
                        break;

                    // An empty wfsExtMeasured means nothing has been entered, and the state holds.
                    // An entry moves on only if measured / WFSCommand lies within the ratio
                    // limits, endpoints included; for example 330 over a 300 command gives 1.1. A
                    // parse failure or a zero command leaves the state as it was.
                    case AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured:
                        CalData.EnableWFSCommand = true;
                        CalData.EnableWFSRunStop = CalData.EnableWFSExternalMeasured = true;
                        CalData.EnableWFSFeedback = false;
                        CalData.EnableWFSRatioRestoreDefault = CalData.EnableWSRatioSave = CalData.EnableWFSRatio = false;
                        // pass thru to next state if got a valid measured value
                        if (!wfsExtMeasured.Equals(string.Empty))
                        {
                            try
                            {
                                var newRatio = Convert.ToDecimal(wfsExtMeasured) / CalData.WFSCommand;
                                if (newRatio <= LimWFSRatioHigh && newRatio >= LimWFSRatioLow)
                                {
                                    CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio;
                                    CalData.WFSExternalMeasuredText = wfsExtMeasured;
                                    CalData.WFSExternalMeasured = Convert.ToDecimal(CalData.WFSExternalMeasuredText);
                                }
                            }
                            catch (FormatException fe)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured;
                            }
                            catch (Exception e)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured;
                            }
                        }
                        break;

                    // Computes TheWFSRatio = WFSExternalMeasured / WFSCommand and clamps it into
                    // the ratio limits; ModifiedRatio stays true only if no clamping happened. The
                    // previous state already divided by this command, so it is non-zero here.
                    // Example: 450 over 300 gives 1.5, which with LimWFSRatioHigh 1.4 is stored as
                    // 1.4 with ModifiedRatio false.
                    case AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio:
                        CalData.EnableWFSCommand = false;
                        CalData.EnableWFSRunStop = CalData.EnableWFSFeedback = false;
                        CalData.EnableWFSExternalMeasured = true;
                        CalData.EnableWFSRatioRestoreDefault = CalData.EnableWSRatioSave = CalData.EnableWFSRatio = false;
                        CalData.TheWFSRatio = CalData.WFSExternalMeasured / CalData.WFSCommand;
                        CalData.ModifiedRatio = true;
                        if (CalData.TheWFSRatio > LimWFSRatioHigh)
                        {
                            CalData.TheWFSRatio = LimWFSRatioHigh;
                            CalData.ModifiedRatio = false;
                        }
                        if (CalData.TheWFSRatio < LimWFSRatioLow)
                        {
                            CalData.TheWFSRatio = LimWFSRatioLow;
                            CalData.ModifiedRatio = false;
                        }

                        // allow actions after these updates
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions;
                        CalData.EnableWFSRunStop = true;
                        CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = CalData.EnableWFSRatio = CalData.EnableWFSExternalMeasured = true;
                        // The measured value is stored back as invariant text so the next state
                        // can detect an edit by string comparison.
                        CalData.WFSExternalMeasuredText = CalData.WFSExternalMeasured.ToString(CultureInfo.InvariantCulture); // need strings to compare
                        strWFSCommand = CalData.WFSCommand.ToString(CultureInfo.InvariantCulture);
                        break;

                    // Ratio actions are enabled. An edited measured value is tested first, then a
                    // changed command. Either one leads back to the ratio calculation only if the
                    // new ratio lies strictly inside the limits. Because the stored limits are the
                    // device limits widened by 1, a ratio equal to a device limit still passes.
                    // Rejected or unparsable input leaves the state unchanged.
                    case AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions:
                        CalData.EnableWFSCommand = true;
                        CalData.EnableWFSRunStop = CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = CalData.EnableWFSRatio = CalData.EnableWFSExternalMeasured = CalData.EnableWFSExternalMeasured = true;
                        CalData.EnableWFSFeedback = false;

                        // wfsExtMeasured are real values, not command, so check here
                        if (!wfsExtMeasured.Equals(CalData.WFSExternalMeasuredText))
                        {
                            try
                            {
                                decimal checkRatio = Convert.ToDecimal(wfsExtMeasured) / CalData.WFSCommand;
                                if (checkRatio < LimWFSRatioHigh && checkRatio > LimWFSRatioLow)
                                {
                                    CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio;
                                    CalData.WFSExternalMeasured = Convert.ToDecimal(wfsExtMeasured);

                                }
                            }
                            catch (FormatException fe)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions;
                            }
                            catch (Exception e)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions;
                            }
                        }
                        else if (wfsCommandValue != CalData.WFSCommand)
                        {
                            try
                            {
                                decimal checkratio = (CalData.WFSExternalMeasured / Convert.ToDecimal(wfsCommandValue));
                                if (checkratio < LimWFSRatioHigh && checkratio > LimWFSRatioLow)
                                {
                                    CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio;
                                    CalData.WFSCommand = Convert.ToDecimal(wfsCommandValue);
                                }
                            }
                            catch (FormatException fe)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions;
                            }
                            catch (Exception e)
                            {
                                CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions;
                            }
                        }
                        break;

                    // Saves ColdInchWfs as the restore value and writes the new command as the
                    // cold inch WFS before fast forward is turned on again.
                    case AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn:
                        CalData.EnableWFSCommand = CalData.EnableWFSRunStop = true;
                        CalData.EnableWFSRatio = CalData.EnableWFSExternalMeasured = CalData.EnableWFSFeedback = false;
                        CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = true;
                        CalData.WFSCommand = wfsCommandValue;
                        CalData.PrevColdInchWFSSetting = CalData.ColdInchWfs;
                        try
                        {
                            // in some situations this attribute not exists, so it has an exception on write
                            WriteColdInchWFS(CalData.WFSCommand.ToString(CultureInfo.InvariantCulture));
                            CalData.CalibrationState = AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS;
                        }
                        catch (ArcLinkError ale)
                        {
                            CalData.CalibrationState = AutoDriveSACalibrationState.ActiveAwaitingWFSCommand;
                        }
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                        break;

                    // Disables every calibration control and hands over to
                    // AutoDriveSACalibration_Shutdown, which ends in Inactive.
                    case AutoDriveSACalibrationState.Active_GoingInactive:
                        CalData.EnableWFSCommand = CalData.EnableWFSRunStop = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = false;
                        AutoDriveSACalibration_Shutdown();
                        break;

                    // Any other state only disables the controls.
                    default:
                        CalData.EnableWFSCommand = CalData.EnableWFSRunStop = CalData.EnableWFSFeedback = CalData.EnableWFSExternalMeasured = false;
                        CalData.EnableWFSRatio = CalData.EnableWSRatioSave = CalData.EnableWFSRatioRestoreDefault = false;
                        break;
                }
            } );
        }

        /// <summary>
        /// Maps the fast forward button onto calibration state changes without touching the device;
        /// GetCalibrationData does the device work on its next call. pressed is the button input
        /// and fastfwdOn the reported fast forward state. The combinations marked as disobeying
        /// mostly lead to a restart or to the abort path.
        /// </summary>
        public void CommandFastForward(bool pressed, bool fastfwdOn)
        {
            switch (CalData.CalibrationState)
            {
                // The button is ignored before a command exists.
                case AutoDriveSACalibrationState.Inactive:
                case AutoDriveSACalibrationState.Inactive_GoingActive:
                case AutoDriveSACalibrationState.Active_GoingInactive:
                case AutoDriveSACalibrationState.ActiveAwaitingWFSCommand:
                    break;

                // Releasing with fast forward off drops back to awaiting a command.
                case AutoDriveSACalibrationState.ActiveHaveWFSCommand:
                    if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveAwaitingWFSCommand;
                    }
                    break;

                // From the ready state a press starts feeding whatever fastfwdOn reports, while
                // fast forward on without a press aborts.
                case AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS:
                    if (pressed == true && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == true) // user disobeying rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS;
                    }
                    else if (pressed == false && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    break;

                // While fast forward is turning on, presses are ignored. A release aborts if fast
                // forward is on and returns to ready if it is off.
                case AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn:
                    if ((pressed == true && fastfwdOn == false) ||
                        (pressed == true && fastfwdOn == true)) // user disobeying the rules!
                    {
                        // no action taken
                    }
                    else if (pressed == false && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS;
                    }
                    break;

                // While feeding, a release with fast forward on is the normal stop and a release
                // with it off takes the abort path. A press with it off restarts the turn-on step.
                case AutoDriveSACalibrationState.ActiveFastForwardOn_EnableWFSFeedback:
                    if (pressed == true && fastfwdOn == false) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == true)
                    {
                        // no action
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    else if (pressed == false && fastfwdOn == true)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOff;
                    }

                    break;

                // A press during the stop restarts feeding, and a release with fast forward off
                // aborts. A release with it on keeps stopping.
                case AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOff:
                    if (pressed == true && fastfwdOn == true)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == false) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    break;

                // Once aborting, only a press changes course, back to turning fast forward on.
                case AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort:
                    if (pressed == true && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == false) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        // no transition
                    }
                    break;

                // In this state and the two after it, a press starts a new run through
                // ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn. A release with fast
                // forward on aborts, and a plain release keeps the state.
                case AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured:
                    if (pressed == true && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured;
                    }
                    else if (pressed == false && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    break;

                case AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio:
                    if (pressed == true && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio;
                    }
                    else if (pressed == false && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    break;

                case AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions:
                    if (pressed == true && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn;
                    }
                    else if (pressed == true && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn;
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions;
                    }
                    else if (pressed == false && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    break;

                // While the new command is being set, a release with fast forward off returns to
                // ActiveHaveWFSCommand and a release with it on aborts.
                case AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn:
                    if ((pressed == true && fastfwdOn == false) ||
                        (pressed == true && fastfwdOn == true)) // user disobeying the rules!
                    {
                        // no action taken
                    }
                    else if (pressed == false && fastfwdOn == false)
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
                    }
                    else if (pressed == false && fastfwdOn == true) // user disobeying the rules!
                    {
                        CalData.CalibrationState = AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort;
                    }
                    break;

                // A state not listed here is sent to shutdown.
                default:
                    CalData.CalibrationState = AutoDriveSACalibrationState.Active_GoingInactive;
                    break;
            }
        }

        // also updates wfsCommand object, maybe not needed
        public void AutoDriveSACalibaration_ReadLimitsandInitialValues()
        {
            // get limits, and initial values
            try
            {
                // Reads start values and limits in three independent groups. A failure in one
                // group only clears that group's Has flag. Example for the command floor: a device
                // low limit of 50 is raised to AutodriveSACalMinFeedSpeed, 200, while a low limit
                // of 250 is kept.
                CalData.WFSCommand = Convert.ToDecimal(ReadColdInchWFS(ActiveWireDrive.WireDriveObject));

                CalData.LimWFSCommandLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed));
                CalData.LimWFSCommandHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed));

                // insure can not transition to <ActiveHaveWFSCommand> with WFS Command < 200
                if (CalData.LimWFSCommandLow < AutodriveSACalMinFeedSpeed)
                {
                    CalData.LimWFSCommandLow = AutodriveSACalMinFeedSpeed;
                }
                HasWFSCommand = true;
            }
            catch
            {
                HasWFSCommand = false;
            }

            try
            {
                CalData.WFSFeedback = Convert.ToDecimal(ReadColdInchWFS(ActiveWireDrive.WireDriveObject));

                // The feedback limits come from the same calibration feed speed attribute as the
                // command, widened by 1: a device range of 200..800 becomes 199..801.
                LimWFSFeedbackLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed)) - 1;
                LimWFSFeedbackHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed)) + 1;

                HasWFSFeedback = true;
            }
            catch
            {
                HasWFSFeedback = false;
            }

            try
            {
                // The ratio comes from the pusher shaft speed scale factor, and its limits are
                // widened by 1 the same way. These are the bounds GetCalibrationData checks
                // measured ratios against.
                CalData.TheWFSRatio = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.ScaleFactorPusherMotorShaftSpeed));

                LimWFSRatioLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.ScaleFactorPusherMotorShaftSpeed)) - 1;
                LimWFSRatioHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.ScaleFactorPusherMotorShaftSpeed)) + 1;

                HasWFSRatioLimits = true;
            }
            catch
            {
                HasWFSRatioLimits = false;
            }
        }

		/// <summary>
		/// Records whether cold inch forward is already on as CalData.Calibrating and sets
		/// WarningFFAccepted when it is on and ffOn was also reported. It also seeds
		/// WFSExternalMeasured with the current cold inch WFS. A null feeder, a -1 wire drive
		/// object or any exception clears Calibrating and zeroes WFSFeedback.
		/// </summary>
		private void AutoDriveSACalibration_Startup(IWireFeederModule feeder, bool ffOn)
		{
			try
			{
				if (feeder != null &&
					feeder.WireDriveObject != -1)
				{
					// Ready for cold inch forward, cold inch is also on signaling Autodrive SA Calibration is in progress
					bool CalForoff = false;
					CalForoff = ReadColdInchForward();
					CalData.Calibrating = CalForoff;

					// Both operands are already evaluated bools, so the non-short-circuit & gives
					// the same result as &&.
					if (ffOn & CalForoff)
					{
						CalData.WarningFFAccepted = true;
					}
					CalData.WFSExternalMeasured = Convert.ToDecimal(ReadColdInchWFS(feeder.WireDriveObject));
				}
				else
				{
					CalData.Calibrating = false;
					CalData.WFSFeedback = 0;
				}
			}
			catch (ArcLinkError ale)
			{
				CalData.Calibrating = false;
				CalData.WFSFeedback = 0;
			}
			catch (Exception e)
			{
				CalData.Calibrating = false;
				CalData.WFSFeedback = 0;
			}
		}

		/// <summary>
		/// Turns cold inch forward off if it is on, stores the re-read state in Calibrating, and
		/// writes PrevColdInchWFSSetting back as the cold inch WFS. Any exception sets Calibrating
		/// true. In every case the finally block returns the state to Inactive, so the state
		/// machine does not retry a failed shutdown.
		/// </summary>
		public void AutoDriveSACalibration_Shutdown()
		{
			try
			{
				Data.ColdInchForward = ReadColdInchForward();
				if (Data.ColdInchForward)
				{
					TurnColdInchForwardOff();
				}

				Data.ColdInchForward = ReadColdInchForward();
				CalData.Calibrating = Data.ColdInchForward;
				WriteColdInchWFS(CalData.PrevColdInchWFSSetting.ToString(CultureInfo.InvariantCulture));
			}
			catch (ArcLinkError ale)
			{
				CalData.Calibrating = true;
			}
			catch (ServerException se)
			{
				CalData.Calibrating = true;
			}
			catch (Exception e)
			{
				CalData.Calibrating = true;
			}
			finally
			{
				CalData.CalibrationState = AutoDriveSACalibrationState.Inactive;
			}
		}

		/// <summary>
		/// Returns the units text only when gas flow rate is supported, otherwise an empty string.
		/// The units are read into Data.GasFlowUnits by CheckforGasFlowRateSupport, which this
		/// method also uses to refresh SupportsGasFlowRate.
		/// </summary>
		private string getGasFlowUnits(int uiObj, int slObj)
		{
			SupportsGasFlowRate = CheckforGasFlowRateSupport(uiObj, slObj); // has to go with new enumerated Unit system feature
			if (!SupportsGasFlowRate) { return string.Empty; }

			return Data.GasFlowUnits;
		}

		/// <summary>
		/// Support needs both object handles above 0, a readable Units_Enum attribute (its text is
		/// stored in Data.GasFlowUnits), and a user interface preference list containing one
		/// specific 16-bit id.
		/// </summary>
		private bool CheckforGasFlowRateSupport(int uiObj, int slObj)
		{
			bool supportsGasFlowRate = false;

			if (uiObj > 0 && slObj > 0)
			{
				// GFRCalMaxGitter crashes the feeder, so do not use it, the following two attributes are added to the system
				// at the same rev, so not important to check both
				bool firstAttribute = false;
				try
				{
					Data.GasFlowUnits = GARSAREXHelper.BLConnection.ReadAttributeEnumeration(uiObj, GARSAREX.ArcLink.Attributes.UserInterface.Units_Enum);
					firstAttribute = true;
				}
				catch (ArcLinkError ale)
				{
					firstAttribute = false;
				}
				if (!firstAttribute)
				{
					return false;
				}

				// supported if action exists, and returns value of the attribute
				try
				{
					byte[] actList = GARSAREXHelper.BLConnection.Action(uiObj, GARSAREX.ArcLink.Actions.UserInterface.GetPreferenceList);
					// Walks the byte array as 16-bit entries and converts the byte order of each
					// before comparing. An odd trailing byte is ignored; for example 7 bytes give
					// 3 entries.
					for (int i = 0; i < actList.Length / 2; i++)
					{
						if (Functions.conv_endian(BitConverter.ToUInt16(actList, i * 2)) == 30873)
						{
							supportsGasFlowRate = true;
							break;
						}
					}
				}
				catch (ArcLinkError ale)
				{
					supportsGasFlowRate = false;
				}
			}
			else
			{
				supportsGasFlowRate = false;
			}

			return supportsGasFlowRate;
		}

		/// <summary>
		/// Unguarded read whose errors reach the caller, unlike the write methods, which swallow
		/// every exception.
		/// </summary>
		public byte ReadStallFactor()
		{
			return GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject,
			   GARSAREX.ArcLink.Attributes.WireDrive.StallFactorSetting);
		}

		/// <summary>
		/// Every exception is swallowed, so the caller gets no sign that the value was not written.
		/// </summary>
		public void WriteStallFactor(byte val)
		{
			try
			{
				GARSAREXHelper.BLConnection.WriteByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.StallFactorSetting, val);
			}
			catch (Exception e)
			{
				// if ASP write protect on, nothing can be done
			}
		}

		public byte ReadGunOffset()
		{
			return GARSAREXHelper.BLConnection.ReadByteAttribute(ActiveWireDrive.WireDriveObject,
				GARSAREX.ArcLink.Attributes.WireDrive.GunOffsetSetting);
		}

		/// <summary>
		/// Same swallow-all write, for the gun offset setting.
		/// </summary>
		public void WriteGunOffset(byte val)
		{
			try
			{
				GARSAREXHelper.BLConnection.WriteByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.GunOffsetSetting, val);
			}
			catch (Exception e)
			{
				// ASP write protect on, ignore
			}
		}

		public void WriteShutdown1Behavior(byte val)
		{
			try
			{
				GARSAREXHelper.BLConnection.WriteByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown_CommandForPreferenceSetting, val);
			}
			catch (Exception e)
			{
				// ASP write protect on, ignore
			}
		}

		public void WriteShutdown2Behavior(byte val)
		{
			try
			{
				GARSAREXHelper.BLConnection.WriteByteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown2_CommandForPreferenceSetting, val);
			}
			catch (Exception e)
			{
				// ASP write protect on, ignore
			}
		}

        //
        // Cold Inch Functions
        //
        public string ReadColdInchWFS(int feederId = 0)
        {
            // figure out if we have arclink device, or wiredrive, flanging PL Feeder initial cold inch wfs setting
            short sysOC = (short)GARSAREXHelper.BLConnection.ReadShortAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.General.ObjectClass);

            // Dual modules keep separate pusher and puller commands: a feederId of 1 selects the
            // pusher attribute and any other value the puller. Other object classes use the
            // calibration feed speed attribute. The object class is read from the active wire
            // drive on every call.
            if (sysOC == (short)ObjectClass.Dual_Module)
            {
                return GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, feederId == 1 ? GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmdPusher : GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmdPuller);
            }
            else
            {
                return GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed);
            }
        }

        /// <summary>
        /// Mirrors ReadColdInchWFS's choice of attribute for writing and passes the text on
        /// unchanged.
        /// </summary>
        public void WriteColdInchWFS(string val, int feederId = 0)
        {
            // figure out if we have arclink device, or wiredrive, flanging PL Feeder initial cold inch wfs setting
            short sysOC = (short)GARSAREXHelper.BLConnection.ReadShortAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.General.ObjectClass);

            if (sysOC == (short)ObjectClass.Dual_Module)
            {
                GARSAREXHelper.BLConnection.WriteAttribute(ActiveWireDrive.WireDriveObject, feederId == 1 ? GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmdPusher : GARSAREX.ArcLink.Attributes.WireDrive.WireFeedSpeedCmdPuller, val);
            }
            else
            {
                GARSAREXHelper.BLConnection.WriteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed, val);
            }
        }

        /// <summary>
        /// Cold inch forward state from the wire drive. The calibration uses it both as a support
        /// probe and as the status it waits on.
        /// </summary>
        public bool ReadColdInchForward()
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SetInchingFwdStatus);
        }

        /// <summary>
        /// On a GUI display that exposes StartFeedheadPurge, the start goes through the user
        /// interface; otherwise the wire drive's inching attribute is set directly.
        /// </summary>
        public void TurnColdInchForwardOn()
        {
            // check if we have a GUIDisplay
            if (GARSAREXHelper.UsesGUIDisplay &&
                GARSAREXHelper.BLConnection.AttributeExists(ActiveWireDrive.UserInterfaceObject, GARSAREX.ArcLink.Attributes.UserInterface.StartFeedheadPurge))
            {
                WriteUserInterface.StartFeedheadColdInch(ActiveWireDrive.WireDriveObject, ActiveWireDrive.UserInterfaceObject);
            }
            else
            {
                // older bridge based systems
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SetInchingFwdStatus, true);
            }
        }

        /// <summary>
        /// The stop likewise goes through the user interface when StopFeedheadActionOrTouchSensing
        /// exists, and otherwise clears the inching attribute.
        /// </summary>
        public void TurnColdInchForwardOff()
        {
            // check if we have a GUIDisplay
            if (GARSAREXHelper.UsesGUIDisplay &&
                GARSAREXHelper.BLConnection.AttributeExists(ActiveWireDrive.UserInterfaceObject, GARSAREX.ArcLink.Attributes.UserInterface.StopFeedheadActionOrTouchSensing))
            {
                WriteUserInterface.StopFeedheadColdPurge(ActiveWireDrive.UserInterfaceObject);
            }
            else
            {
                // OliEthernet, we know this is supported by earlier check
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SetInchingFwdStatus, false);
            }
        }

        public bool ReadColdInchReverse()
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SetInchingRevStatus);
        }

        /// <summary>
        /// Reverse has only the direct wire drive write path.
        /// </summary>
        public void TurnColdInchReverseOn()
        {
            // only supports Old wire feeders
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SetInchingRevStatus, true);
        }

        public void TurnColdInchReverseOff()
        {
            // only supports Old wire feeders
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.SetInchingRevStatus, false);
        }

        /// <summary>
        /// Gas purge picks its path by UsesGUIDisplay alone, with no attribute check; the direct
        /// path writes to the gas controller object.
        /// </summary>
        public void TurnGasPurgeOn()
        {
            // check if we have a GUIDisplay
            if (GARSAREXHelper.UsesGUIDisplay)
            {
                WriteUserInterface.StartFeedheadGasPurge(ActiveWireDrive.WireDriveObject, ActiveWireDrive.UserInterfaceObject);
            }
            else
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.GasObject, GARSAREX.ArcLink.Attributes.GasController.SetGasPurge, true);
            }
        }

        /// <summary>
        /// The GUI stop call is the same one TurnColdInchForwardOff uses.
        /// </summary>
        public void TurnGasPurgeOff()
        {
            // check if we have a GUIDisplay
            if (GARSAREXHelper.UsesGUIDisplay)
            {
                WriteUserInterface.StopFeedheadColdPurge(ActiveWireDrive.UserInterfaceObject);
            }
            else
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.GasObject, GARSAREX.ArcLink.Attributes.GasController.SetGasPurge, false);
            }
        }

        /// <summary>
        /// Sets the identification status on the wire drive; StopBlinkingIndicator clears it.
        /// </summary>
        public void StartBlinkingIndicator()
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.General.SetStatusIdentification, true);
        }

        public void StopBlinkingIndicator()
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.General.SetStatusIdentification, false);
        }

        /// <summary>
        /// Selects the module by list index, then refreshes the stall factor and shutdown
        /// availability flags for it. An index out of range throws before ActiveWireDrive changes.
        /// </summary>
        public void SetActiveModule(int module)
        {
            ActiveWireDrive = moduleList[module];
            CheckForValidAttributes();
        }

        /// <summary>
        /// Decides availability with AttributeExists only, without reading values;
        /// EnableStallFactor and ShowStallFactor get the same result.
        /// </summary>
        private void CheckForValidAttributes()
        {
            Data.EnableStallFactor= Data.ShowStallFactor = GARSAREXHelper.BLConnection.AttributeExists(ActiveWireDrive.WireDriveObject,
               GARSAREX.ArcLink.Attributes.WireDrive.StallFactorSetting);

            Data.ShowShutdown1 = GARSAREXHelper.BLConnection.AttributeExists(ActiveWireDrive.WireDriveObject,
               GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown_CommandForPreferenceSetting);

            Data.ShowShutdown2 = GARSAREXHelper.BLConnection.AttributeExists(ActiveWireDrive.WireDriveObject,
               GARSAREX.ArcLink.Attributes.WireDrive.WF_MotorStallShutDown2_CommandForPreferenceSetting);
        }

        // 2.31 attributes
        public void SetFeeder(int wdObj, byte val)
        {
            // Writes to the object passed in, which need not be the active module.
            GARSAREXHelper.BLConnection.WriteByteAttribute(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.SYS_FeederSelection, val);
        }

        public void SetGear(int wdObj, byte val)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.SYS_Gearbox, val);
        }

        /// <summary>
        /// Resets to 0 the motor runtime counter that GetDiagnosticData reads.
        /// </summary>
        public void ClearMotorTotalRuntime()
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.TotalWorkTimeForWFMotor_1Sec, 0);
        }

        // AutoDrive SA Diagnostic
        public decimal ReadWFSRatio()
        {
            // Reads the scale factor attribute that WritePullWFSScaleFactor writes and that the
            // limits read loads as TheWFSRatio.
            return Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.ScaleFactorPusherMotorShaftSpeed));
        }

        public void WritePushWFSScaleFactor(string val)
        {
            // Writes the actual WFS pusher scale factor, a different attribute from the one
            // ReadWFSRatio reads.
            GARSAREXHelper.BLConnection.WriteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.ScaleFactorActualWireFeedSpeed_pusher, val);
        }

        public void WritePullWFSScaleFactor(string val)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(ActiveWireDrive.WireDriveObject, GARSAREX.ArcLink.Attributes.WireDrive.ScaleFactorPusherMotorShaftSpeed, val);
        }

		/// <summary>
		/// Clears all five Has flags, so the diagnostic push/pull branches and the calibration
		/// controls fall back until the probes run again.
		/// </summary>
		public void DisableAutoDriveSAControls()
		{
			HasPushPullActualWFS = false;
			HasPushPullActualMotorCurrent = false;
			HasWFSCommand = false;
			HasWFSFeedback = false;
			HasWFSRatioLimits = false;
		}

        #region FRD Feedheads

        /// <summary>
        /// Reads the cold inch, stall factor and gun offset limits in that order inside one try. A
        /// failure stops the later reads and leaves their previous values.
        /// </summary>
        public void UpdateLimits()
        {
            try
            {
                ReadColdInchLimits(ActiveWireDrive.WireDriveObject);
                ReadStallFactorLimits(ActiveWireDrive.WireDriveObject);
                ReadGunOffsetLimits(ActiveWireDrive.WireDriveObject);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Stores the device limits widened by 1; for example 0..20 becomes -1..21.
        /// </summary>
        public void ReadGunOffsetLimits(int wdObj)
        {
            LimGunOffsetLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.GunOffsetSetting)) - 1;
            LimGunOffsetHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.GunOffsetSetting)) + 1;
        }

        public void ReadStallFactorLimits(int wdObj)
        {
            LimStallFactorLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.StallFactorSetting)) - 1;
            LimStallFactorHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.StallFactorSetting)) + 1;
        }

        public void ReadColdInchLimits(int wdObj)
        {
            LimColdInchLow = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed))-1;
            LimColdInchHigh = Convert.ToDecimal(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.AutodriveSACalibrationFeedSpeed))+1;
        }

        /// <summary>
        /// Tests bit 3 of the InputInformation byte: 0x08 or 0x0C give true, and 0x07 gives false.
        /// </summary>
        public bool IsSemiAutomatic(int wdObj)
        {
            byte val = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, GARSAREX.ArcLink.Attributes.General.InputInformation);

            return Convert.ToBoolean((val >> 3) & 0x01);
        }

        /// <summary>
        /// Substring test, so any model text containing PF10M matches.
        /// </summary>
        public bool IsModelPF10M(int uiObj)
        {
            string model = GARSAREXHelper.BLConnection.ReadStringAttribute(uiObj, GARSAREX.ArcLink.Attributes.General.ModelNumber);
            if (model.Contains("PF10M")) { return true; }
            return false;
        }

        // FRD only Attributes
        public string ReadFeederSelection(int wdObj)
        {
            // Reads the byte and then asks for its enumeration text, which takes two round trips
            // per call.
            return GARSAREXHelper.BLConnection.ReadAttributeEnumeration(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.SYS_FeederSelection, GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.SYS_FeederSelection));
        }

        public string ReadGearSelection(int wdObj)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeEnumeration(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.SYS_Gearbox, GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj, GARSAREX.ArcLink.Attributes.WireDrive.SYS_Gearbox));
        }

        /// <summary>
        /// Raw preference list bytes from the user interface object; CheckforGasFlowRateSupport
        /// parses the same list.
        /// </summary>
        public byte[] ActionUIGetPreferenceList(int uiObj)
        {
            return GARSAREXHelper.BLConnection.Action(uiObj, GARSAREX.ArcLink.Actions.UserInterface.GetPreferenceList);
        }

        public byte[] ActionWDGetPreferenceList(int wdObj)
        {
            return GARSAREXHelper.BLConnection.Action(wdObj, GARSAREX.ArcLink.Actions.WireDrive.GetPreferenceList);
        }

		/// <summary>
		/// Reacts to a command edit. In ActiveHaveWFSCommand the value is clamped into
		/// LimWFSCommandLow..High and stored; with 200..800, an entry of 950 becomes 800 and 120
		/// becomes 200. In the awaiting, ready and post-measurement states the edit returns the
		/// machine to ActiveHaveWFSCommand, so the next GetCalibrationData call writes a command
		/// again. States where fast forward is moving ignore it.
		/// </summary>
		public void ProcessWFSCommandChanged(decimal wfsCommand)
		{
			switch (CalData.CalibrationState)
			{
				case AutoDriveSACalibrationState.ActiveAwaitingWFSCommand:
					CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
					break;

				case AutoDriveSACalibrationState.ActiveHaveWFSCommand:
					if (wfsCommand >= CalData.LimWFSCommandHigh)
					{
						wfsCommand = CalData.LimWFSCommandHigh;
					}

					if (wfsCommand <= CalData.LimWFSCommandLow)
					{
						wfsCommand = CalData.LimWFSCommandLow;
					}

					CalData.WFSCommand = wfsCommand;
					break;

				case AutoDriveSACalibrationState.ActiveWFSCommandSetasColdInchWFS:
					CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
					break;

				case AutoDriveSACalibrationState.ActiveFastForwardOff_AwaitingWFSMeasured:
					CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
					break;

				case AutoDriveSACalibrationState.ActiveFastForwardOff_HaveWFSMeasured_CalculateRatio:
					CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
					break;

				case AutoDriveSACalibrationState.ActiveFastForwardOff_AllowRatioActions:
					CalData.CalibrationState = AutoDriveSACalibrationState.ActiveHaveWFSCommand;
					break;

				case AutoDriveSACalibrationState.Inactive:
				case AutoDriveSACalibrationState.Inactive_GoingActive:
				case AutoDriveSACalibrationState.ActiveFastForwardOff_TurnFastForwardOn:
				case AutoDriveSACalibrationState.ActiveFastForwardOn_EnableWFSFeedback:
				case AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOff:
				case AutoDriveSACalibrationState.ActiveFastForwardOff_SetFastForwardWFS_TurnFastForwardOn:
				case AutoDriveSACalibrationState.ActiveFastForwardOn_TurnFastForwardOffandAbort:
				case AutoDriveSACalibrationState.Active_GoingInactive:
				default:
					break;
			}
		}
		#endregion

		// Utility functions for UI
		public bool Connected()
		{
			// Passes through the connection's Connected flag.
			return GARSAREXHelper.BLConnection.Connected;
		}

		/// <summary>
		/// Classifies by substrings of ModelNumber. 10S, MAXsa together with 22 or 29, ACDC, AC/DC
		/// and SAW each count; for example a model containing both MAXsa and 22 returns true.
		/// </summary>
		public bool IsSubArc()
		{
			if (ActiveWireDrive.ModelNumber.Contains("10S"))
			{
				return true;
			}

			if (ActiveWireDrive.ModelNumber.Contains("MAXsa") && ActiveWireDrive.ModelNumber.Contains("22"))
			{
				return true;
			}

			if (ActiveWireDrive.ModelNumber.Contains("MAXsa") && ActiveWireDrive.ModelNumber.Contains("29"))
			{
				return true;
			}

			// 2.34, 2.35 supports only old wireDrivers on native arclink devices
			if (ActiveWireDrive.ModelNumber.Contains("ACDC") || ActiveWireDrive.ModelNumber.Contains("AC/DC") || ActiveWireDrive.ModelNumber.Contains("SAW"))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Null check on ActiveWireDrive; call it before methods that dereference the active
		/// module.
		/// </summary>
		public bool SelectedFeederExists()
		{
			if (ActiveWireDrive == null) { return false; }

			return true;
		}
	}
}
