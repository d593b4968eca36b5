/*
 * Runs cable and sense-lead diagnostics on a connected welding power source and reports the
 * results. The init methods scan the object list to fill the weld controller, wire feeder and
 * sense lead lists and to find switch modules, and SetActiveWCModule picks the controller that
 * later calls use. TestSenseLeadSelection saves the controller settings into fields, then drives
 * RunSenseLeadObjectTest, which runs four voltage checks per sense lead and appends them to
 * SenseLeadTestResults. CleanupAfterSenseLeadTest writes the saved values back, so it must follow
 * a test run. PerformSTTTest and PerformInductanceTest are separate checks on the selected
 * controller.
 */
using System;
using System.Collections.Generic;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class CableSettingsClass
    {
        /// <summary>
        /// Object id of the AC switch module found by InitializeObjects; -1 means none was found,
        /// and the presence checks treat any value above zero as found.
        /// </summary>
        private int acSwitchObj = -1;

        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Ethernet object whose cloud connection is switched off during sense lead tests; it is
        /// also passed to the inductance test.
        /// </summary>
        private readonly int masterEthernetObject;

        /// <summary>
        /// Object id of the STT switch module, with the same -1 convention as acSwitchObj.
        /// </summary>
        private int sttSwitchObj = -1;

        //Disables the Ethernet cloud connection while tests run
        private readonly bool isCheckpointEnabled;

        public List<PowerWaveManagerWeldContModule> WCModules = new List<PowerWaveManagerWeldContModule>();

        /// <summary>
        /// Filled together by InitializeSenseLeadObjects, so entry n of senseLeadStates is the
        /// connection state that lead n had before the tests; CleanupAfterSenseLeadTest relies on
        /// the two lists lining up by index.
        /// </summary>
        private List<int> senseLeadObjects = new List<int>();
        private List<bool> senseLeadStates = new List<bool>();

        public PowerWaveManagerWeldContModule SelectedWCModule;

        /// <summary>
        /// Each lead object tested adds four entries, one per voltage sense configuration;
        /// TestSenseLeadSelection clears it before a run.
        /// </summary>
        public List<SenseLeadTestResult> SenseLeadTestResults = new List<SenseLeadTestResult>();

        /// <summary>
        /// A sense test step counts as Connected when the measured arc voltage is at least this
        /// value; for example 65.2 V passes and 58.0 V does not.
        /// </summary>
        public double TestVoltageLimit { get; set; } = 60.0;
        public List<IWireFeederModule> WireDriveObjects { get; set; } = new List<IWireFeederModule>();

        /// <summary>
        /// Neither argument is checked; the master Ethernet object is only written to when
        /// checkpoints are enabled, or when the inductance test uses it.
        /// </summary>
        public CableSettingsClass(int masterEthernetObject, bool isCheckpointEnabled)
        {
            this.isCheckpointEnabled = isCheckpointEnabled;
            this.masterEthernetObject = masterEthernetObject;
        }

        public string ArcVoltage { get; private set; }

        public STTTestStatus STTTestResult { get; private set; }
        public string STTTestErrorText { get; private set; }
        public string STTTestCause1Text { get; private set; }
        public string STTTestCause2Text { get; private set; }

        /// <summary>
        /// Throws if index is outside WCModules; most of the other public methods read
        /// SelectedWCModule, so this must be called (or the field set) before them.
        /// </summary>
        public void SetActiveWCModule(int index)
        {
            SelectedWCModule = WCModules[index];
        }

        public bool IsAutosenseLeadEnabled()
        {
            return ReadWeldController.GetAutosenseLeadEnable(SelectedWCModule.wcObj);
        }

        /// <summary>
        /// The folder and name are joined with no separator added, so pathToPreferences should end
        /// with one; with both arguments empty the result is "C:\default_InductanceTest_" plus a
        /// MM-dd-yy_hh-mm-ss timestamp (hh is the 12-hour clock) and ".txt".
        /// </summary>
        public static string GetInductanceTestLogFileName(string pathToPreferences, string powerSourceName)
        {
            string filename;

            if (string.IsNullOrEmpty(pathToPreferences))
            {
                pathToPreferences = "C:\\";
            }
            if (string.IsNullOrEmpty(powerSourceName))
            {
                powerSourceName = "default";
            }

            filename = string.Format("{0}{1}_InductanceTest_{2}.txt", pathToPreferences, powerSourceName, DateTime.Now.ToString("MM-dd-yy_hh-mm-ss"));

            return filename;
        }

        /// <summary>
        /// Asks the machine how many decimal places an attribute carries; any exception falls back
        /// to defaultPlaces, and every caller here passes 0, so a failed read leaves the raw
        /// reading unscaled.
        /// </summary>
        private int GetDecimalPlaces(int obj, int attribute, int defaultPlaces)
        {
            int decimalPlaces;

            try
            {
                decimalPlaces = GARSAREXHelper.BLConnection.ReadAttributeDecimal(obj, attribute, false);
            }
            catch
            {
                decimalPlaces = defaultPlaces;
            }

            return decimalPlaces;
        }

        #region Sense Wire Code
        /// <summary>
        /// Runs the four sense configuration steps against one lead object, or against the weld
        /// controller itself when senseLeadObj is null, tagging each result with a group label for
        /// display. Output must be allowed in the current weld mode, which TestSenseLeadSelection
        /// sets up first.
        /// </summary>
        public void RunSenseLeadObjectTest(
            PowerWaveManagerWeldContModule wcmod, 
            int? senseLeadObj, 
            int sleepTime, 
            IWireFeederModule wdObject)
        {
            bool hasWireDrive = false;

            // With a lead object, its voltage sense connection is turned on and the code waits
            // sleepTime so the lead settles; any failure here is ignored and the tests still run.
            if (senseLeadObj != null)
            {
                //Toggle remote sense leads ON
                try
                {
                    WriteSenseLead.SetVoltageSenseConnection((int)senseLeadObj, true);

                    if (wdObject != null)
                    {
                        // Only drives whose assembly number contains this prefix get Device3 on
                        // the gas object switched on; hasWireDrive is kept so the same drive is
                        // switched back off after the tests.
                        hasWireDrive = GARSAREXHelper.BLConnection.ReadStringAttribute(wdObject.UserInterfaceObject, Attributes.General.ASSEMBLY_NUM, true).Contains("S29865-");

                        if (hasWireDrive)
                        {
                            WriteWireDrive.SetDevice3State(wdObject.GasObject, true);
                        }
                    }

                    System.Threading.Thread.Sleep(sleepTime);
                }
                catch (Exception)
                {
                }
            }

            // The finally block turns the cloud connection back on even if a test step throws.
            try
            {
                //Disable internet connection so no alerts appear
                if (isCheckpointEnabled)
                {
                    WriteEthernet.SetCloudEnabled(masterEthernetObject, false);
                }

                // Group and instance come from the lead object when one is given, otherwise from
                // the weld controller.
                byte group = ReadGeneral.GetGroupAssignment(senseLeadObj == null ? wcmod.wcObj : (int)senseLeadObj);
                byte instance = ReadGeneral.GetInstanceAssign(senseLeadObj == null ? wcmod.wcObj : (int)senseLeadObj);
                SenseLeadTestGroup group_or_instance = new SenseLeadTestGroup();

                if (senseLeadObj != null)
                {
                    if (wdObject != null)
                    {
                        // Id is the lead's position in senseLeadObjects, or -1 if it is not there;
                        // with a lead object but no wire drive, Id stays 0 and Name stays null.
                        group_or_instance.Id = senseLeadObjects.IndexOf(wdObject.SenseLeadObject);
                        group_or_instance.Name = GARSAREXHelper.BLConnection.ReadStringAttribute(wdObject.SenseLeadObject, Attributes.General.MODEL_NUM_GARSAREX) + " (Group " + group.ToString() + ", Instance " + instance.ToString() + ")";
                    }
                }
                else
                {
                    // The no-lead case always gets Id 1 and the controller's model number as its
                    // label.
                    group_or_instance.Id = 1;
                    group_or_instance.Name = ReadGeneral.GetModelNumber(wcmod.wcObj) + " (Group " + group.ToString() + ", Instance " + instance.ToString() + ")";
                }

                // Results are appended for each lead object, so after a loop over several wire
                // drives every drive's four results remain for TestSenseLeadSelection to inspect.

                //Set workpoint of 70
                WriteWeldController.SetWorkPoint(wcmod.wcObj, "70");

                // The steps run in this order with matrix configurations 0, 2, 3 and 1; each one
                // leaves output off when it returns.
                SenseLeadTestResult result = SenseLeadStudsTest(wcmod, senseLeadObj, sleepTime);
                result.Group = group_or_instance;
                SenseLeadTestResults.Add(result);

                result = SenseLead67NegativeTest(wcmod, senseLeadObj, sleepTime);
                result.Group = group_or_instance;
                SenseLeadTestResults.Add(result);


                result = SenseLead67PositiveTest(wcmod, senseLeadObj, sleepTime);
                result.Group = group_or_instance;
                SenseLeadTestResults.Add(result);


                result = SenseLead67and21Test(wcmod, senseLeadObj, sleepTime);
                result.Group = group_or_instance;
                SenseLeadTestResults.Add(result);

                // Turns the tested lead back off so only one lead is connected during each later
                // test; final states are restored from senseLeadStates in
                // CleanupAfterSenseLeadTest.
                if (senseLeadObj != null)
                {
                    try
                    {
                        //Toggle remote sense lead attribute back off
                        WriteSenseLead.SetVoltageSenseConnection((int)senseLeadObj,false);

                        if (hasWireDrive && wdObject != null)
                        {
                            WriteWireDrive.SetDevice3State(wdObject.GasObject, false);
                        }

                        System.Threading.Thread.Sleep(sleepTime);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                //Enable internet connection if it was disabled by this toggle
                if (isCheckpointEnabled)
                {
                    WriteEthernet.SetCloudEnabled(masterEthernetObject, true);
                }
            }
        }

        /// <summary>
        /// Step using matrix configuration 0; Completed is false when any watched setting changed
        /// during the step.
        /// </summary>
        SenseLeadTestResult SenseLeadStudsTest(PowerWaveManagerWeldContModule wcmod, int? senseLeadObject, int sleepTime)
        {
            double outputVolts;
            SenseLeadTestResult result = new SenseLeadTestResult();


            //Configure Electrode Stud sense configuration(Studs)
            outputVolts = PerformSenseLeadTest(wcmod, 0, sleepTime);
            result.Name = "Stud sense configuration(Studs)";
            result.Completed = !TestSettingsHaveBeenChanged(wcmod, senseLeadObject, 0);
            result.Connected = (outputVolts >= TestVoltageLimit);

            return result;
        }


        /// <summary>
        /// Step using matrix configuration 2.
        /// </summary>
        SenseLeadTestResult SenseLead67NegativeTest(PowerWaveManagerWeldContModule wcmod, int? senseLeadObject, int sleepTime)
        {
            double outputVolts;
            SenseLeadTestResult result = new SenseLeadTestResult();

            //Negative polarity configures
            outputVolts = PerformSenseLeadTest(wcmod, 2, sleepTime);
            result.Name = "Electrode negative configuration (67 negative)";
            result.Completed = !TestSettingsHaveBeenChanged(wcmod, senseLeadObject, 2);
            result.Connected = (outputVolts >= TestVoltageLimit);
            return result;
        }

        /// <summary>
        /// Step using matrix configuration 3; Completed and the local flag come from the same
        /// check, read twice from the machine.
        /// </summary>
        SenseLeadTestResult SenseLead67PositiveTest(PowerWaveManagerWeldContModule wcmod, int? slObject, int sleepTime)
        {
            double outputVolts;
            SenseLeadTestResult result = new SenseLeadTestResult();

            //Positive polarity configures
            outputVolts = PerformSenseLeadTest(wcmod, 3, sleepTime);

            bool failed = TestSettingsHaveBeenChanged(wcmod, slObject, 3);

            result.Name = "Electrode positive configuration (67 positive)";
            result.Completed = (!TestSettingsHaveBeenChanged(wcmod, slObject, 3));
            result.Connected = (outputVolts >= TestVoltageLimit);

            return result;
        }

        /// <summary>
        /// Step using matrix configuration 1.
        /// </summary>
        SenseLeadTestResult SenseLead67and21Test(PowerWaveManagerWeldContModule wcmod, int? slObject, int sleepTime)
        {
            double outputVolts;
            SenseLeadTestResult result = new SenseLeadTestResult();

            outputVolts = PerformSenseLeadTest(wcmod, 1, sleepTime);

            result.Name = "Both remote sense leads connected (67 and 21)";

            result.Completed = !TestSettingsHaveBeenChanged(wcmod, slObject, 1);
            result.Connected = (outputVolts >= TestVoltageLimit);
            return result;
        }

        /// <summary>
        /// Selects the voltage sense configuration, waits half a second, turns output on, waits
        /// sleepTime, reads arc voltage and turns output off. The raw reading is divided by the
        /// table entry for the attribute's decimal places, so a raw 652 with one decimal place
        /// reads as 65.2 V.
        /// </summary>
        private double PerformSenseLeadTest(PowerWaveManagerWeldContModule wcmod, int senseLeadConfig, int sleepTime)
        {
            double outputVolts;
            WriteWeldController.SetVoltageMatrixManualSel(wcmod.wcObj, (byte)senseLeadConfig);
            System.Threading.Thread.Sleep(500);
            WriteWeldController.TurnOnOutput(wcmod.wcObj);
            //Wait for output to come on
            System.Threading.Thread.Sleep(sleepTime);

            //Grab output volts
            outputVolts = Convert.ToDouble(ReadWeldController.GetArcVoltage(wcmod.wcObj)) / Functions.powersOfTen[GetDecimalPlaces(wcmod.wcObj, (int)Attributes.WeldController.ARC_VOLTAGE, 0)];

            //Turn off Output
            WriteWeldController.TurnOffOutput(wcmod.wcObj);

            return outputVolts;
        }

        /// <summary>
        /// This is called after a sense lead test step runs.  If the weld mode, workpoint,
        /// sense lead connection or voltage sense selection changed during the test, the
        /// test is considered not completed.
        /// </summary>
        /// <returns>
        /// true if the power source settings changed during the test, or if the sense lead is no longer connected.
        /// false otherwise
        /// </returns>
        public bool TestSettingsHaveBeenChanged(PowerWaveManagerWeldContModule wcmod, int? slobj, int selected_sense)
        {
            // Returns true at the first mismatch: weld mode not 212, workpoint not "70" (the value
            // RunSenseLeadObjectTest writes), lead no longer connected, or matrix selection not
            // the one the step set. The lead check is skipped when slobj is null.
            if (ReadWeldController.GetWeldMode(wcmod.wcObj) != 212)
            {
                return true;
            }

            if (ReadWeldController.GetWorkpoint(wcmod.wcObj).ToString() != "70")
            {
                return true;
            }

            if (slobj != null && !ReadSenseLead.GetVoltageSenseConnection((int)slobj))
            {
                return true;
            }

            if (ReadWeldController.GetVoltageMatrixManualSel(wcmod.wcObj) != selected_sense)
            {
                return true;
            }
                   

            return false;
        }
        #endregion

        /// <summary>
        /// Turns the selected controller's indicator blinking on or off.
        /// </summary>
        public void BlinkStatusLight(bool blinking)
        {
            WriteGeneral.SetObjectIndicator(SelectedWCModule.wcObj, blinking);
        }

        /// <summary>
        /// Writes the manual voltage sense matrix selection directly; the sense lead tests use the
        /// values 0 to 3.
        /// </summary>
        public void SetVoltageSenseSource(byte value)
        {
            WriteWeldController.SetVoltageMatrixManualSel(SelectedWCModule.wcObj, value);
        }

        public void ApplyAutoSenseLeadSelection(bool isEnabled)
        {
            WriteWeldController.SetAutoSenseLeadEnable(SelectedWCModule.wcObj, isEnabled);
        }

        /// <summary>
        /// The three writes happen in this order, and an exception on one stops the ones after it.
        /// </summary>
        public void ApplySettings(bool enableRemoteSense, bool ForceNegPolarity, bool AutoSenseLead)
        {
            WriteWeldController.SetEnableRemoteSenseLeads(SelectedWCModule.wcObj, enableRemoteSense);
            WriteWeldController.SetForceNegWeldPolarity(SelectedWCModule.wcObj, ForceNegPolarity);
            WriteWeldController.SetAutoHWSenseLeadSel(SelectedWCModule.wcObj, AutoSenseLead);
        }

        /// <summary>
        /// data stays null when no controller is selected, but resistance and inductance are still
        /// read from the test object in that case.
        /// </summary>
        public void PerformInductanceTest(out double[,] data, out double resistance, out double inductance)
        {
            data = null;

            InductanceTest inductanceTest = new InductanceTest();

            // The log name combines the save directory and machine name with the current time, so
            // each run writes a new file.
            string filename = GetInductanceTestLogFileName(CommonHelpers.GetSaveDirectory(), GARSAREXHelper.GetMachineName());

            if (SelectedWCModule != null)

                data = inductanceTest.DoTest(GARSAREXHelper.BLConnection, SelectedWCModule.wsObj, SelectedWCModule.wcObj, masterEthernetObject, filename);

            resistance = inductanceTest.Resistance;
            inductance = inductanceTest.Inductance;
        }

        /// <summary>
        /// Sets the sequencer to stickMode, pulls the group 1 trigger, turns output on and after
        /// seven seconds classifies the arc voltage. The result and texts stay in the STT
        /// properties until the next run.
        /// </summary>
        public void PerformSTTTest()
        {
            int weldControllerObject = SelectedWCModule.wcObj;
            int stickMode = 208;

            // Output is turned off first so the sequencer settings are written with output off.
            if (WelderOutputIsOn())
                WriteWeldController.TurnOffOutput(weldControllerObject);

            SetWeldSequencerAttributesForSTT(SelectedWCModule.wsObj, stickMode.ToString(), WeldSeqState.GROUP_1);
            System.Threading.Thread.Sleep(500);

            Group1TriggerOn(SelectedWCModule.wsObj);
            System.Threading.Thread.Sleep(500);

            WriteWeldController.TurnOnOutput(weldControllerObject);
            System.Threading.Thread.Sleep(7000);

            // Scaled the same way as in PerformSenseLeadTest, so a raw 80 with one decimal place
            // gives 8.0 V.
            double outputVolts = Convert.ToDouble(ReadWeldController.GetArcVoltage(weldControllerObject))
                                 / Functions.powersOfTen[GetDecimalPlaces(weldControllerObject, (int)Attributes.WeldController.ARC_VOLTAGE, 0)];

            this.ArcVoltage = ReadWeldController.GetArcVoltageText(weldControllerObject);

            //STT (normal up to 40 volts)
            //a reading between 5 and 11 volts is a pass
            this.STTTestResult = STTTestStatus.Undetermined;
            // Example readings: 8.0 V passes, 3.5 V or 25 V stay Undetermined, 1.2 V fails as
            // shorted and 45 V fails as open.
            if (outputVolts >= 5.0 && outputVolts <= 11.0)
            {
                this.STTTestResult = STTTestStatus.Passed;
            }

            // Texts are cleared on every run so a pass never shows the causes from an earlier
            // failure.
            this.STTTestCause1Text = this.STTTestCause2Text = this.STTTestErrorText = string.Empty;
            //below 2 volts the switch is shorted and above 40 volts it is open
            if (outputVolts < 2.0)
            {
                //Short
                STTTestResult = STTTestStatus.Failed;
                this.STTTestErrorText = Localizer.GetLocalizedUIString("cable_STTSwitchShorted");
                this.STTTestCause1Text = Localizer.GetLocalizedUIString("cable_STTSwitchShortedCause1");
                this.STTTestCause2Text = Localizer.GetLocalizedUIString("cable_STTSwitchShortedCause2");
            }
            else if (outputVolts > 40.0)
            {
                //Open
                STTTestResult = STTTestStatus.Failed;
                this.STTTestErrorText = Localizer.GetLocalizedUIString("cable_STTSwitchOpen");
                this.STTTestCause1Text = Localizer.GetLocalizedUIString("cable_STTSwitchOpenCause1");
                this.STTTestCause2Text = Localizer.GetLocalizedUIString("cable_STTSwitchOpenCause2");
            }
            else if (STTTestResult != STTTestStatus.Passed)
            {
                STTTestResult = STTTestStatus.Undetermined;
            }

            // Trigger is released before output is turned off, and both happen only if nothing
            // above threw.
            Group1TriggerOff(SelectedWCModule.wsObj);
            WriteWeldController.TurnOffOutput(weldControllerObject);
        }

        public bool WelderOutputIsOn()
        {
            return ReadWeldController.GetOutputCommand(SelectedWCModule.wcObj);
        }

        /// <summary>
        /// Attributes are addressed by adding group * 0x1000 to the base attribute; group is 0, so
        /// the base attributes are written. The mode string and a start speed of 100 go to that
        /// group.
        /// </summary>
        private void SetWeldSequencerAttributesForSTT(int weldSeqObject, string mode, WeldSeqState state)
        {
            int group = 0;
            int weldCycleAttribute = (int)Attributes.WeldSequencer.WD_WELD_MODE_CYCLE + group * 0x1000;

            GARSAREXHelper.BLConnection.WriteAttribute(weldSeqObject, (Attributes.WeldSequencer)weldCycleAttribute, mode, state);
            GARSAREXHelper.BLConnection.WriteShortAttribute(weldSeqObject, (int)Attributes.WeldSequencer.WD_STRT_SPEED + group * 0x1000, (ushort)100);
        }

        /// <summary>
        /// The half-second wait is inside this method, so callers that sleep again afterwards add
        /// to it.
        /// </summary>
        public void Group1TriggerOn(int weldSeqObject)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(weldSeqObject, (int)Attributes.WeldSequencer.GRP1_TRIG, true);
            System.Threading.Thread.Sleep(500); //Wait for a half second for everything to set	
        }

        public void Group1TriggerOff(int weldSeqObject)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(weldSeqObject, (int)Attributes.WeldSequencer.GRP1_TRIG, false);
            System.Threading.Thread.Sleep(100); //Wait briefly for everything to set
        }

        /// <summary>
        /// Turns on voltage sensing for every sense lead object on the machine, with no record of
        /// earlier states.
        /// </summary>
        public void EnableVoltageSenseLeadsConnection()
        {
            int[] objs = PowerWaveManager.BusinessLogic.GARSAREXHelpers.ReadHelpers.GetObjectList();
            foreach (int obj in objs)
            {
                ushort current_class_id = PowerWaveManager.BusinessLogic.GARSAREXHelpers.ReadGeneral.GetClassId(obj);
                if (current_class_id == (int)ClassIds.SenseLead)
                {
                    PowerWaveManager.BusinessLogic.GARSAREXHelpers.WriteSenseLead.SetVoltageSenseConnection(obj, true);
                }
            }
        }

        public string GetAccessoryModuleName(int accessoryObjectId)
        {
            return ReadGeneral.GetModuleModelName(accessoryObjectId);
        }

        /// <summary>
        /// Returns an empty string when no controller is selected, no connection object exists, or
        /// the connection is down.
        /// </summary>
        public string GetVoltageSenseLocation()
        {
            if (SelectedWCModule == null || GARSAREXHelper.BLConnection == null)
            {
                return string.Empty;
            }

            if (GARSAREXHelper.BLConnection.Connected)
            {
                return ReadWeldController.GetSenseLeadConfig(SelectedWCModule.wcObj);
            }

            return string.Empty;
        }

        /// <summary>
        /// Values captured by TestSenseLeadSelection and written back by CleanupAfterSenseLeadTest.
        /// </summary>
        private bool saveAutoSenseEnable;
        private byte saveVoltageMatrix;
        private ushort saveWeldMode;
        private byte saveSenseLeadLossConfig;
        private bool hasSenseLeadLossConfig;

        /// <summary>
        /// Set by InitializeObjects from the presence checks; GetAccessoryModuleName reads them.
        /// </summary>
        bool hasACSwitchModule = false;
        bool hasSTTSwitchModule = false;
        bool isAdvancedAccessoryModuleAttached = false;
        bool isSTTAccessoryModuleAttached = false;

        /// <summary>
        /// Saves the controller settings, switches auto sense selection off, sets the loss config
        /// to 0 and weld mode 212, then runs the lead tests. noOCVWeldMode is set when the weld
        /// mode write fails; noSenseLeadDetected is set when no result is both Completed and
        /// Connected.
        /// </summary>
        public void TestSenseLeadSelection(out bool noOCVWeldMode, out bool noSenseLeadDetected)
        {
            noOCVWeldMode = false;
            noSenseLeadDetected = false;

            //Capture settings to revert back to
            saveAutoSenseEnable = true;
            saveVoltageMatrix = 0;
            saveWeldMode = 0;
            // Starts as true so the loss config is read; a read that throws ArcLinkError marks the
            // attribute as absent, and then it is neither written nor restored.
            hasSenseLeadLossConfig = true;
            saveSenseLeadLossConfig = 0;

            //Grab current autoSenseLead and config selection value
            saveAutoSenseEnable = GARSAREXHelper.BLConnection.ReadBooleanAttribute(SelectedWCModule.wcObj, Attributes.WeldController.AUTOSENSE_LEAD_ENABLE);
            saveVoltageMatrix = GARSAREXHelper.BLConnection.ReadByteAttribute(SelectedWCModule.wcObj, Attributes.WeldController.VOLT_MATRIX_MANUAL_SEL);

            if (hasSenseLeadLossConfig)
            {
                try
                {
                    //Grab current "Force 70V" Config value
                    saveSenseLeadLossConfig = GARSAREXHelper.BLConnection.ReadByteAttribute(SelectedWCModule.wcObj, Attributes.WeldController.SLOSS_CONFIG);
                }
                catch (ArcLinkError)
                {
                    hasSenseLeadLossConfig = false;
                }
            }

            //Set autoSenseLead to off
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(SelectedWCModule.wcObj, Attributes.WeldController.AUTOSENSE_LEAD_ENABLE, false);

            if (hasSenseLeadLossConfig)
            {
                //Set config to Monitor
                GARSAREXHelper.BLConnection.WriteByteAttribute(SelectedWCModule.wcObj, Attributes.WeldController.SLOSS_CONFIG, (byte)0);
            }

           
            //Save current machine weld mode
            saveWeldMode = ReadWeldController.GetWeldMode(SelectedWCModule.wcObj);

            try
            {
                //Set weld mode to 212
                WriteWeldController.SetWeldMode(SelectedWCModule.wcObj, 212);
            }
            catch (ArcLinkError)
            {
                // Returning here leaves auto sense selection off and the loss config at 0 until
                // CleanupAfterSenseLeadTest runs.
                noOCVWeldMode = true;
                return;
            }

            //Clear cache
            WriteHelpers.ClearAttributeCache();

            int sleepTime = 2000;

            //Delay to allow Remote Sense Leads to react
            System.Threading.Thread.Sleep(sleepTime);

            //TEST
            SenseLeadTestResults.Clear();
            // With no sense lead objects the controller alone is tested once; otherwise one run is
            // made per wire drive, using that drive's lead. With leads but an empty
            // WireDriveObjects list, nothing runs and noSenseLeadDetected stays true.
            if (senseLeadObjects.Count == 0)
            {
                RunSenseLeadObjectTest(SelectedWCModule, null, sleepTime, null);
            }
            else
            {
                foreach (IWireFeederModule wdObject in WireDriveObjects)
                {
                    RunSenseLeadObjectTest(SelectedWCModule, wdObject.SenseLeadObject, sleepTime, wdObject);
                }
            }

            noSenseLeadDetected = true;

            foreach (SenseLeadTestResult result in SenseLeadTestResults)
            {
                if (result.Completed && result.Connected)
                {
                    noSenseLeadDetected = false;
                }
            }
        }

        /// <summary>
        /// Uses the fields saved by TestSenseLeadSelection and the states saved by
        /// InitializeSenseLeadObjects, so both must have run first.
        /// </summary>
        public void CleanupAfterSenseLeadTest()
        {
            //Turn off Output
            WriteWeldController.TurnOffOutput(SelectedWCModule.wcObj);

            //Set back autoSenseLeadEnable to original state
            WriteWeldController.SetAutoSenseLeadEnable(SelectedWCModule.wcObj, saveAutoSenseEnable);

            //Set back voltageMatrix value to original state
            WriteWeldController.SetVoltageMatrixManualSel(SelectedWCModule.wcObj, saveVoltageMatrix);

            //Restore machines Weld Mode
            WriteWeldController.SetWeldMode(SelectedWCModule.wcObj, saveWeldMode);

            if (hasSenseLeadLossConfig)
            {
                //Restore Force 70V config
                WriteWeldController.SetSenseLeadLossConfig(SelectedWCModule.wcObj, saveSenseLeadLossConfig);
            }

            //Clear cache
            WriteHelpers.ClearAttributeCache();

            //Toggle the Remote Sense Leads back that we tested to their original states.
            for (int ctr = 0; ctr < senseLeadObjects.Count; ctr++)
            {
                // Restores each lead to the connection state it had when
                // InitializeSenseLeadObjects ran.
                WriteSenseLead.SetVoltageSenseConnection(senseLeadObjects[ctr], senseLeadStates[ctr]);
            }
        }

        /// <summary>
        /// Rebuilds WCModules from the machine's object list and records the switch module ids. The
        /// switch ids are not reset to -1 here, so a module found on an earlier call is still
        /// counted.
        /// </summary>
        public void InitializeObjects()
        {
            WCModules.Clear();
            int[] objs = PowerWaveManager.BusinessLogic.GARSAREXHelpers.ReadHelpers.GetObjectList();

            for (int i = 0; i < objs.Length; i++)
            {
                int obj = objs[i];
                ushort current_class_id = PowerWaveManager.BusinessLogic.GARSAREXHelpers.ReadGeneral.GetClassId(obj);

                if ((int)current_class_id == (int)ClassIds.Basic_WC ||
                    (int)current_class_id == (int)ClassIds.Basic_XT_WC)
                {
                    PowerWaveManagerWeldContModule pwmwcMod = new PowerWaveManagerWeldContModule(); 
                    try
                    {
                        // A controller whose read throws is logged and left out, so WCModules can
                        // hold fewer entries than the machine has controllers.
                        pwmwcMod.ReadFromMachine(obj);
                        WCModules.Add(pwmwcMod);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                }
                else if ((int)current_class_id == (int)ClassIds.ACSwitchModule)
                {
                    // If several objects match, the last one in the list is kept.
                    acSwitchObj = obj;
                }
                else if ((int)current_class_id == (int)ClassIds.STTSwitchModule)
                {
                    sttSwitchObj = obj;
                }
            }

            // Each switch pair of flags is always assigned the same value.
            isAdvancedAccessoryModuleAttached = hasACSwitchModule = IsAdvancedModulePresent();
            isSTTAccessoryModuleAttached = hasSTTSwitchModule = IsSTTSwitchPresent();
        }

        /// <summary>
        /// Both modules must be present; for example ac 5 and stt 7 gives true, while ac -1 and stt
        /// 7 gives false.
        /// </summary>
        public bool IsAdvancedModulePresent()
        {
            return acSwitchObj > 0 && sttSwitchObj > 0;
        }

        /// <summary>
        /// True only when no AC switch was found but an STT switch was; the two checks cannot both
        /// be true.
        /// </summary>
        public bool IsSTTSwitchPresent()
        {
            return acSwitchObj < 0 && sttSwitchObj > 0;
        }
        /// <summary>
        /// Picks the STT switch when only it is present, or the AC switch when both are. With
        /// neither, -1 is passed, and any exception from the lookup yields the localized unknown
        /// text.
        /// </summary>
        public string GetAccessoryModuleName()
        {
            string name = string.Empty;
            int accessoryObject = -1;

            if (isSTTAccessoryModuleAttached && hasSTTSwitchModule)
            {
                accessoryObject = sttSwitchObj;
            }
            if (isAdvancedAccessoryModuleAttached && hasACSwitchModule)
            {
                accessoryObject = acSwitchObj;
            }
            try
            {
                name = GetAccessoryModuleName(accessoryObject);
            }
            catch
            {
                name = Localizer.GetLocalizedUIString("msg_unknown");
            }
            return name;
        }

        /// <summary>
        /// WireDriveObjects is not cleared, so calling this again appends each feeder a second
        /// time.
        /// </summary>
        public void InitializeWireFeeders()
        {
            int[] objs = ReadHelpers.GetObjectList();

            foreach (int obj in objs)
            {
                ushort current_class_id = ReadGeneral.GetClassId(obj);
                if (current_class_id == (int)ClassIds.WireFeeder || 
                    current_class_id == (int)ClassIds.DualWireFeeder)
                {
                    IWireFeederModule newWireDriveObject;
                    // Dual feeders get DualFeederModule, single feeders get
                    // PowerWaveManagerFeederModule; a read failure here throws to the caller.
                    if (current_class_id == (int)ClassIds.DualWireFeeder)
                    {
                        newWireDriveObject = new DualFeederModule();
                    }
                    else
                    {
                        newWireDriveObject = new PowerWaveManagerFeederModule();
                    }
                   
                    newWireDriveObject.ReadFromMachine(obj);
                    WireDriveObjects.Add(newWireDriveObject);
                }
            }
        }

        /// <summary>
        /// Lists every sense lead, then records its current connection state and turns it off, so
        /// the later tests start with all leads disconnected.
        /// </summary>
        public void InitializeSenseLeadObjects()
        {
            //Clear objects just to be safe
            senseLeadObjects.Clear();
            senseLeadStates.Clear();

            //Grab a list of all the objects
            int[] objs = ReadHelpers.GetObjectList();

            //Determine which objects are Remote Sense Leads and create their own objects
            foreach (int obj in objs)
            {
                ushort current_class_id = ReadGeneral.GetClassId(obj);
                if (current_class_id == (int)ClassIds.SenseLead)
                {
                    senseLeadObjects.Add(obj);
                }
            }

            //Save off current state of remote sense leads and turn them off
            foreach (int sense_lead in senseLeadObjects)
            {
                // Reading before writing matters: the saved value is what
                // CleanupAfterSenseLeadTest restores.
                senseLeadStates.Add(ReadSenseLead.GetVoltageSenseConnection(sense_lead));
                WriteSenseLead.SetVoltageSenseConnection(sense_lead, false);
            }
        }
    }

    /// <summary>
    /// Result of one sense configuration step: Completed is false when settings changed mid-step,
    /// and Connected is true when the voltage reached TestVoltageLimit.
    /// </summary>
    public class SenseLeadTestResult
    {
        public string Name { get; set; }

        public bool Completed { get; set; }

        public bool Connected { get; set; }

        public SenseLeadTestGroup Group { get; set; }
    }

    /// <summary>
    /// Label shared by the four results from one lead object; Id is its position in the lead list,
    /// or 1 for the controller-only run.
    /// </summary>
    public class SenseLeadTestGroup
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Holds output readings and capacitor voltages along with the workpoint and output state; this
    /// class does not fill it.
    /// </summary>
    public class CalibrationData
    {
        public string OutputVolts { get; set; }
        public string OutputAmps { get; set; }
        public string SenseLocation { get; set; }
        public ushort CapAVolts { get; set; }
        public ushort CapBVolts { get; set; }
        public short Workpoint { get; set; }
        public bool OutputOn { get; set; }
    }
}
