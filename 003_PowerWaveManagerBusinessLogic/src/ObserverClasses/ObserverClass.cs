/*
 * Finds a welding machine's objects over GARSAREXHelper.BLConnection and gathers the ones that
 * share the first logical object's source serial number into one ObserverModule, while also
 * building wire feeders and reading the user interface's unit setting. After
 * InitObserverModuleObjectMap runs, InitGroupSettings must run before ReadActiveGroupAndSchedule.
 * SetDecimalPlacesAndUnits then fills the DecimalPlaces and ObserverUnits that the scaling getters
 * and SaveData read. Raw machine integers become doubles by dividing by a power of ten. Samples
 * and logged welds are written as tab-separated text in the localizer's culture, and chart
 * settings are saved to and restored from the current user's registry.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NLog;

using PowerWaveManager;

using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic;
using System.Text;

namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    /// <summary>
    /// Holds the state for one observed module through discovery, live reads and file saving; all
    /// methods share these fields, so the order in which they are called matters.
    /// </summary>
    public class ObserverClass
    {
        Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Filled by SetDecimalPlacesAndUnits; the scaling getters and SaveData read these counts,
        /// so calling them first uses whatever ObserverDecimalPlaces starts with.
        /// </summary>
        public ObserverDecimalPlaces DecimalPlaces { get; set; } = new ObserverDecimalPlaces();
        public ObserverUnits ObserverUnits { get; set; } = new ObserverUnits();
        public PowerWaveManagerObserverModule ObserverModule { get; private set; } = new PowerWaveManagerObserverModule();

        /// <summary>
        /// Last accepted average weld score, kept between calls so that an out-of-range reading can
        /// fall back to it.
        /// </summary>
        private ushort averageWeldScore = 0;
        /// <summary>
        /// Sized in InitGroupSettings to the group count; ReadActiveGroupAndSchedule fills only the
        /// entries of enabled groups.
        /// </summary>
        private bool[] weldGroupTrigger;
        /// <summary>
        /// Feeders whose read succeeded during discovery; GetGroupNames, GetWireDrive and
        /// HasDualFeederModule search this list.
        /// </summary>
        List<IWireFeederModule> feedHeadModuleList;

        public ObserverClass()
        {
            feedHeadModuleList = new List<IWireFeederModule>();
        }

        /// <summary>
        /// Set only when a production monitoring object answers the weld score probe; SaveData
        /// formats its weld score column with the average count.
        /// </summary>
        public int WcWeldScoreInstDecimalPlaces { get; private set; }
        public int WcWeldScoreAvgDecimalPlaces { get; private set; }

        public bool UserInterfaceIsMetric { get; private set; }
        public bool HasUserInterface { get; private set; }
        /// <summary>
        /// Allocated together with weldGroupTrigger, so it stays null until InitGroupSettings runs.
        /// </summary>
        public bool[] WeldScheduleSelect { get; private set; }

        /// <summary>
        /// Reads the decimal count the link reports for an attribute; any exception returns
        /// defaultPlaces instead, so an object that lacks the attribute does not stop discovery.
        /// </summary>
        public int GetDecimalPlaces(int obj, int attribute, int defaultPlaces)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadAttributeDecimal(obj, attribute, false);
            }
            catch
            {
                return defaultPlaces;
            }
        }

        /// <summary>
        /// Visits each index up to the length of the SearchObjects result once and branches on the
        /// object class read for it: logical classes start the module scan, feeder classes build
        /// feeders, and interface classes set the metric flag. The module is in the returned list
        /// only if its scan found a weld controller with the same serial number.
        /// </summary>
        public List<PowerWaveManagerObserverModule> InitObserverModuleObjectMap()
        {
            List<PowerWaveManagerObserverModule> moduleList = new List<PowerWaveManagerObserverModule>();

            int[] objects = GARSAREXHelper.BLConnection.SearchObjects();
            for (int i = 0; i < objects.Length; i++)
            {
                // Get the Object Class from the attribute bank
                ushort objClass = GARSAREXHelper.BLConnection.ReadShortAttribute(i, Attributes.General.ObjectClass);

                // Logical objects have an object classes of zero or 32768
                if (objClass == 0 || objClass == 32768)
                    objClass = InitializeObserverModule(i, objClass, moduleList);

                // objClass may already hold InitializeObserverModule's return value here. A feeder
                // that fails to read returns true and the loop moves on; a stored one returns
                // false and falls through to the interface check, which does not match classes 2
                // or 60.
                if (((objClass == 2) || (objClass == 60)) && InitializeWireFeeder(objClass, i))
                    continue;

                // Only the first object that qualifies sets the flags; once HasUserInterface is
                // true, later interface objects are skipped.
                if ((objClass == 3) || (objClass == 14) || (objClass == 23))
                {
                    // If no UIs have been loaded, then see if this is one, and get info
                    if (!HasUserInterface)
                    {
                        // Only P5M UI has property type defined
                        try
                        {
                            // The type query throws for objects without the LogMetric attribute,
                            // and the empty catch treats that as no interface; any type other than
                            // the two cases also leaves HasUserInterface false, so a later object
                            // can still qualify.
                            switch (GARSAREXHelper.BLConnection.ReadAttributeType(i, Attributes.UserInterface.LogMetric, false))
                            {
                                // P5M UIs return as type uint8
                                case (PropertyType.UINT8):
                                    UserInterfaceIsMetric = ReadUserInterface.IsDeviceMetric(i);
                                    HasUserInterface = true;
                                    break;

                                // AccuLink UIs return as type bitset8
                                case (PropertyType.BITSET8):
                                    UserInterfaceIsMetric = ReadUserInterface.IsDeviceMetric(i);
                                    HasUserInterface = true;
                                    break;
                            }
                        }
                        catch
                        { }
                    }
                }
            }

            return moduleList;
        }

        /// <summary>
        /// Builds a DualFeederModule for class 60 and a PowerWaveManagerFeederModule otherwise,
        /// reads it from object i, and keeps it only if the read succeeds; returns true on a failed
        /// read and false after storing.
        /// </summary>
        private bool InitializeWireFeeder(ushort objClass, int i)
        {
            IWireFeederModule feeder;
            if (objClass == 60)
            {
                feeder = new DualFeederModule();
            }
            else
            {
                feeder = new PowerWaveManagerFeederModule();
            }

            if (feeder.ReadFromMachine(i) == false)
                return true;

            // got all the data, so save module
            feedHeadModuleList.Add(feeder);
            return false;
        }

        public bool HasDualFeederModule()
        {
            // False before InitObserverModuleObjectMap runs or when no dual feeder read succeeded.
            return feedHeadModuleList.Any(m => m is DualFeederModule);
        }

        /// <summary>
        /// Uses the recorded WsObj's serial number as the key and scans from wsObj to the end,
        /// storing object indices in ObserverModule. Most slots keep their first match because they
        /// are set only while still -1; RobotObj ends on the last class 10 object. An exception
        /// ends the scan and is logged, and whatever was recorded stays.
        /// </summary>
        private ushort InitializeObserverModule(int wsObj, ushort objClass, List<PowerWaveManagerObserverModule> moduleList)
        {
            int[] objects = GARSAREXHelper.BLConnection.SearchObjects();

            // Record the WS obejct if this is the first time thru
            if (ObserverModule.WsObj == -1)
            {
                // Later calls keep this first WsObj, so every scan compares against its serial
                // number.
                ObserverModule.WsObj = wsObj;
            }

            try
            {
                // Get the Source Serial Number from this module
                ObserverModule.Ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(ObserverModule.WsObj, Attributes.General.SourceSerialNumber);

                // Hunt for other modules that match the Source Serial Number, starting with current object
                for (int i = wsObj; i < objects.Length; i++)
                {
                    // Get the Object Class from the attribute bank
                    objClass = GARSAREXHelper.BLConnection.ReadShortAttribute(i, Attributes.General.ObjectClass);

                    // Get the Source Serial Number from the attribute bank
                    if (ObserverModule.Ssn == GARSAREXHelper.BLConnection.ReadShortAttribute(i, Attributes.General.SourceSerialNumber))
                    {
                        // Get the Weld Controller objects
                        if (((objClass == 1) || (objClass == 32769)))
                        {
                            // Contains guards the add, so the module enters moduleList once even
                            // when several weld controllers match.
                            if (ObserverModule.WcObj == -1)
                            {
                                ObserverModule.WcObj = i;
                            }
                            if (moduleList.Contains(ObserverModule) == false)
                            {
                                moduleList.Add(ObserverModule);
                            }
                        }
                    }


                    // Get the Wire Drive objects for module/s
                    if ((objClass == 2) || (objClass == 60) || (objClass == 21))
                    {
                        // Wire drive objects are recorded without a serial number check;
                        // GetScaledWFS, GetMotorAmps and SetDecimalPlacesAndUnits all use
                        // WdObj[0].
                        ObserverModule.WdObj.Add(i);
                    }

                    // Get the Source Network Card objects
                    if (objClass == 6)
                    {
                        // Only the first class 6 object is kept.
                        if (ObserverModule.DnObj == -1)
                            ObserverModule.DnObj = i;
                    }

                    // Get the Source Ethernet Card object
                    if (objClass == 12)
                    {
                        if (ObserverModule.AoObj == -1)
                        {
                            ObserverModule.AoObj = i;
                        }
                    }

                    // Get the Ethernet Card for Actual Wire Feed Speed
                    if (objClass == 8)
                    {
                        // not a ACDC1000 Red machine 
                        if (CommonHelpers.IsMachineACDC1000RedMachine() == false)
                        {
                            // When IsMachineACDC1000RedMachine returns false the first class 8
                            // object is taken; otherwise the first one whose LexiconDescription
                            // lacks the "DNGEN" text.
                            if (ObserverModule.EnObj == -1)
                            {
                                ObserverModule.EnObj = i;
                            }
                        }
                        else if ((GARSAREXHelper.BLConnection.ReadStringAttribute(i, Attributes.General.LexiconDescription).Contains("DNGEN") == false) && (ObserverModule.EnObj == -1))
                        {
                            ObserverModule.EnObj = i;
                        }
                    }

                    // Get the Source Robot Comm. Object
                    if (objClass == 10)
                    {
                        ObserverModule.RobotObj = i;
                        try
                        {
                            // The servo torch flag is read only when Flags equals 2; a failed read
                            // clears it.
                            if (GARSAREXHelper.BLConnection.ReadShortAttribute(ObserverModule.RobotObj, Attributes.General.Flags) == 2)
                            {
                                bool torch = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ObserverModule.RobotObj, 538);
                                ObserverModule.HaveServoTorch = torch;
                            }
                        }
                        catch
                        {
                            ObserverModule.HaveServoTorch = false;
                        }
                    }

                    // Get the Source Production Monitoring
                    if (objClass == 17 && ObserverModule.PmObj < 0)
                    {
                        // The PmObj < 0 guard means only the first class 17 object is used.
                        ObserverModule.PmObj = i;
                        try
                        {
                            // Probe read: if the weld score attribute can't be read, the catch
                            // marks weld score as unsupported.
                            GARSAREXHelper.BLConnection.ReadBooleanAttribute((ushort)ObserverModule.PmObj, Attributes.ProductionMonitoring.WeldScoreInstantaneous);
                            ObserverModule.HaveWeldScore = true;
                            // Both counts fall back to 1 when the attribute has no readable
                            // decimal count.
                            WcWeldScoreInstDecimalPlaces = GetDecimalPlaces((ushort)ObserverModule.PmObj, 1201, 1);
                            WcWeldScoreAvgDecimalPlaces = GetDecimalPlaces((ushort)ObserverModule.PmObj, 1202, 1);
                        }
                        catch
                        {
                            ObserverModule.HaveWeldScore = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            // The caller goes on using this value as its object class.
            return objClass;
        }

        public void InitGroupSettings()
        {
            // Reads the module first because both arrays are sized from WeldGroupEnabled; calling
            // again discards earlier trigger and schedule flags.
            ObserverModule.ReadFromMachine();
            weldGroupTrigger = new bool[ObserverModule.WeldGroupEnabled.Length];
            WeldScheduleSelect = new bool[ObserverModule.WeldGroupEnabled.Length];
        }

        public int ReadActiveGroupAndSchedule()
        {
            // Returns the active group as read and, as a side effect, refreshes the flags of
            // enabled groups. Attribute ids are consecutive, so group i+1 uses Group1Trigger + i
            // and Group1Schedule + i.
            int activeGroup = GARSAREXHelper.BLConnection.ReadByteAttribute(ObserverModule.WsObj, Attributes.WeldSequencer.ActiveGroup);
            for (int i = 0; i < ObserverModule.WeldGroupEnabled.Length; ++i)
            {
                if (ObserverModule.WeldGroupEnabled[i])
                {
                    weldGroupTrigger[i] = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ObserverModule.WsObj, Attributes.WeldSequencer.Group1Trigger + i);
                    WeldScheduleSelect[i] = GARSAREXHelper.BLConnection.ReadBooleanAttribute(ObserverModule.WsObj, Attributes.WeldSequencer.Group1Schedule + i);
                }
            }

            return activeGroup;
        }

        /// <summary>
        /// Gives one name per enabled group, numbered from one, with the first matching feeder's
        /// name appended; for example index 1 enabled with feeder X gives "Group 2 (X)", or just
        /// "Group 2" without a feeder.
        /// </summary>
        public string[] GetGroupNames()
        {
            List<String> nameslist = new List<String>();

            for (int i = 0; i < ObserverModule.WeldGroupEnabled.Length; ++i)
            {
                if (ObserverModule.WeldGroupEnabled[i])
                {
                    int groupNumber = i + 1;
                    string modelName = string.Empty;
                    // Try to find the wire drive name
                    foreach (IWireFeederModule feeder in feedHeadModuleList)
                    {
                        if (feeder.Group == groupNumber)
                        {
                            modelName += feeder.ModuleName;
                            break;
                        }
                    }

                    string groupName = "Group " + groupNumber.ToString();
                    if (string.IsNullOrEmpty(modelName) == false)
                    {
                        groupName = groupName + " (" + modelName + ")";
                    }

                    nameslist.Add(groupName);
                }
            }

            return nameslist.ToArray();
        }

        public bool WeldScoreSupported()
        {
            return ObserverModule.HaveWeldScore;
        }

        public bool TrueEnergyExists()
        {
            // Checks only that the weld controller object has the attribute, without reading it.
            return GARSAREXHelper.BLConnection.AttributeExists(ObserverModule.WcObj, Attributes.WeldController.TrueEnergy);
        }

        /// <summary>
        /// Two schedules belong to each group: schedule 3 gives 3 / 2 + 1 = 2, so the first feeder
        /// in group 2 is used. Returns -1 when no feeder has that group.
        /// </summary>
        public int GetWireDrive(GroupSchedule groupSchedule)
        {
            // if groupNumber = 1 -> schedule 0 or 1, groupNumber = 2 -> schedule 2 or 3
            int groupNumber = (int)groupSchedule / 2 + 1;

            foreach (IWireFeederModule feeder in feedHeadModuleList)
            {
                if (feeder.Group == groupNumber)
                {
                    return feeder.WireDriveObject;
                }
            }

            return -1;
        }

        /// <summary>
        /// Prefers the ethernet object when EnObj is positive and falls back to the first wire
        /// drive when that read throws or there is none, so WdObj needs at least one entry.
        /// ethernetExists is only local.
        /// </summary>
        public void GetScaledWFS(int wfsDecimal, out double scaledWFS, out double scaledWFSMetric)
        {
            ushort actWFS = 0;

            bool ethernetExists = (ObserverModule.EnObj > 0);
            if (ethernetExists)
            {
                try
                {
                    actWFS = ReadEthernet.GetActualWFS(ObserverModule.EnObj);
                }
                catch
                {
                    // if we can't get the value from the ethernet card, use the wire drive (less accurate)
                    actWFS = ReadWireDrive.GetActualWFS(ObserverModule.WdObj[0]);
                    ethernetExists = false;
                }
            }
            else
            {
                // if we can't get the value from the ethernet card, use the wire drive (less accurate)
                actWFS = ReadWireDrive.GetActualWFS(ObserverModule.WdObj[0]);
            }

            // The raw value is read as signed 16 bit, so 65535 becomes -1. It is then divided by
            // the power of ten for wfsDecimal, so 3005 with one decimal gives 300.5; the metric
            // value is derived from that English value.
            scaledWFS = (short)actWFS / Functions.powersOfTen[wfsDecimal];
            scaledWFSMetric = MemoryParameterExtensions.ConvertWFSEnglishToMetric(scaledWFS, wfsDecimal);
        }

        public double GetScaledGlobalScaleFactor()
        {
            ushort factor = ReadWeldController.GetGlobalScaleFactor(ObserverModule.WcObj);
            // A signed raw value over 32767 gives roughly -1 to 1, so 16384 gives about 0.5; the
            // divisor is a double, so no integer division happens.
            return ((short)factor) / Decimal.ToDouble(32767);
        }

        public double GetScaledTrueEnergy(int totalEnergyDecimal)
        {
            // Stays 0 when the read throws, so a failed read returns 0.
            uint totalEnergy = 0; // Float32 doesn't seem to function

            try
            {
                totalEnergy = ReadWeldController.GetTrueEnergy(ObserverModule.WcObj);
            }
            catch
            { }

            return totalEnergy / Functions.powersOfTen[totalEnergyDecimal];
        }

        public double GetScaledAmps()
        {
            ushort amps = ReadWeldController.GetArcCurrent(ObserverModule.WcObj);
            // For example, 2503 with one amperage decimal gives 250.3.
            return amps / Functions.powersOfTen[DecimalPlaces.Amperage];
        }

        public double GetMotorAmps()
        {
            try 
            {
                // Any failure returns 0, including an empty WdObj.
                return Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttribute(ObserverModule.WdObj[0], Attributes.WireDrive.MotorAmperage));
            }
            catch
            {
                return 0;
            }

        }

        public double GetScaledVolts()
        {
            ushort volts = ReadWeldController.GetArcVoltage(ObserverModule.WcObj);
            return volts / Functions.powersOfTen[DecimalPlaces.Voltage];
        }

        /// <summary>
        /// Returns 0 when weld score is unsupported or the raw value is above 100 in raw units:
        /// with one decimal place, anything over 1000 becomes 0.
        /// </summary>
        public ushort GetCurrentWeldScore(int decimalPlaces)
        {
            ushort weldScore = 0;
            if (ObserverModule.HaveWeldScore)
            {
                weldScore = ReadProdMon.GetWeldScoreCurrent((ushort)ObserverModule.PmObj);

                // check if we read a ridiculous value
                if ((weldScore < 0) || (weldScore > (100 * Functions.powersOfTen[decimalPlaces])))
                {
                    weldScore = (ushort)0;
                }
            }

            return weldScore;
        }

        /// <summary>
        /// Unlike the current score, an out-of-range average keeps the previous accepted value,
        /// which is 0 if none has been accepted yet.
        /// </summary>
        public ushort GetAverageWeldScore(int decimalPlaces)
        {
            if (ObserverModule.HaveWeldScore)
            {
                ushort previousWeldScore = averageWeldScore;
                averageWeldScore = ReadProdMon.GetWeldScoreAverage((ushort)ObserverModule.PmObj);

                // check if we read a ridiculous value
                if ((averageWeldScore < 0) || (averageWeldScore > (100 * Functions.powersOfTen[decimalPlaces])))
                {
                    averageWeldScore = (ushort)((previousWeldScore > 0) ? previousWeldScore : 0);
                }
            }

            return averageWeldScore;
        }

        /// <summary>
        /// Gives back englishValue unchanged unless conversion is asked for.
        /// </summary>
        public double EnglishOrMetricValue(bool convertToMetric, int decimalPlaces, double englishValue)
        {
            if (convertToMetric == false)
                return englishValue;

            return MemoryParameterExtensions.ConvertWFSEnglishToMetric(englishValue, decimalPlaces);
        }

        /// <summary>
        /// Writes a localized header line, then one tab-separated line per point in the order of
        /// the header.
        /// </summary>
        public void SaveData(string fileName, List<ObserverDataPoint> observerDataPointsCollected, bool metricWFS)
        {
            string timeUnits = " (" + GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.SECONDS) + ")";
            string ampUnits = " (" + GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.AMPS) + ")";
            string voltsUnits = " (" + GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.VOLTS) + ")";
            string wfsUnits = " (" + (metricWFS ? GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.M_PM) : GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.IPM)) + ")";
            string scoreUnits = " (" + GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.POINTS) + ")";
            string energyUnits = " (" + GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.KJ) + ")";

            string colHeaders = Localizer.GetLocalizedUIString("misc_gbArcTime") + timeUnits + "\t" + Localizer.GetLocalizedUIString("msg_Amperage") + ampUnits + "\t" + Localizer.GetLocalizedUIString("msg_Voltage") + voltsUnits + "\t" + Localizer.GetLocalizedUIString("msg_WFS") + wfsUnits + "\t" + Localizer.GetLocalizedUIString("msg_WeldScore") + scoreUnits + "\t" + Localizer.GetLocalizedUIString("msg_GSF") + "\t" + Localizer.GetLocalizedUIString("msg_TrueEnergy") + energyUnits + "\t" + Localizer.GetLocalizedUIString("msg_MotorAmperage") + ampUnits;
            using (StreamWriter file = new System.IO.StreamWriter(fileName))
            {
                CultureInfo cultureInfo = new CultureInfo(GARSAREX.Localizer.CultureName);
                file.WriteLine(colHeaders);

                double baseArcSeconds = 0.0;
                foreach (ObserverDataPoint dataset in observerDataPointsCollected)
                {
                    // if unplugged, separate each group
                    if (dataset.pc_time != 0)
                    {
                        // A nonzero pc_time starts a new run: its date and time go on their own
                        // line and the base resets, so times restart at zero. For example, a run
                        // starting at 12.5 writes 0.000, and the next point at 13.0 writes 0.500.
                        // Before the first such point the base is 0.
                        string dataString = System.DateTime.FromBinary(dataset.pc_time).ToString("d", cultureInfo) + " " + System.DateTime.FromBinary(dataset.pc_time).ToString("T", cultureInfo);
                        file.WriteLine(dataString);
                        baseArcSeconds = (double)dataset.time;
                    }

                    double wfsValue = EnglishOrMetricValue(metricWFS, DecimalPlaces.WFS, dataset.wfs);
                    // Time uses three decimals, metric WFS gets two decimals more than English
                    // WFS, and weld score uses the average decimal count.
                    string data = ((double)dataset.time - baseArcSeconds).ToString(Functions.fixedDecimalFormat[3], cultureInfo) + "\t" + dataset.a.ToString(Functions.fixedDecimalFormat[DecimalPlaces.Amperage], cultureInfo) + "\t" + dataset.v.ToString(Functions.fixedDecimalFormat[DecimalPlaces.Voltage], cultureInfo) + "\t" + wfsValue.ToString(Functions.fixedDecimalFormat[metricWFS ? DecimalPlaces.WFS + 2 : DecimalPlaces.WFS], cultureInfo) + "\t" + dataset.weldscore.ToString(Functions.fixedDecimalFormat[WcWeldScoreAvgDecimalPlaces], cultureInfo) + "\t" + dataset.gsf.ToString(Functions.fixedDecimalFormat[DecimalPlaces.GlobalScaleFactor], cultureInfo) + "\t" + dataset.te.ToString(Functions.fixedDecimalFormat[DecimalPlaces.TE], cultureInfo) + "\t" + dataset.motorAmperage.ToString(Functions.fixedDecimalFormat[DecimalPlaces.MotorAmperage], cultureInfo);

                    file.WriteLine(data);
                }

                // Sends the buffered lines to the file before the using block disposes the writer.
                file.Flush();
            }
        }

        /// <summary>
        /// Reads amperage and voltage decimals and units from the weld controller, and errors there
        /// are not caught. Motor amperage falls back to the amperage settings, and TE keeps its
        /// earlier count on failure. With no wire drive the method returns before WFS and GSF are
        /// set, so they keep earlier values.
        /// </summary>
        public void SetDecimalPlacesAndUnits(PowerWaveManagerObserverModule observerModule, GroupSchedule currentGroupSchedule)
        {
            // need to get the amperage, voltage, motor amperage, wfs, and gsf data from the right spot
            DecimalPlaces.Amperage = GARSAREXHelper.BLConnection.ReadAttributeDecimal(observerModule.WcObj, Attributes.WeldController.Amperage, false);
            DecimalPlaces.Voltage = GARSAREXHelper.BLConnection.ReadAttributeDecimal(observerModule.WcObj, Attributes.WeldController.Voltage, false);
            ObserverUnits.Amperage = GARSAREXHelper.BLConnection.ReadAttributeUnits(observerModule.WcObj, Attributes.WeldController.Amperage, false);
            ObserverUnits.Voltage = GARSAREXHelper.BLConnection.ReadAttributeUnits(observerModule.WcObj, Attributes.WeldController.Voltage, false);
            try
            {
                DecimalPlaces.MotorAmperage = GARSAREXHelper.BLConnection.ReadAttributeDecimal(observerModule.WdObj[0], Attributes.WireDrive.MotorAmperage, false);
                ObserverUnits.MotorAmperage = GARSAREXHelper.BLConnection.ReadAttributeUnits(observerModule.WdObj[0], Attributes.WireDrive.MotorAmperage, false);
            }
            catch
            {
                DecimalPlaces.MotorAmperage = DecimalPlaces.Amperage; // force it to plot (74.5 cannot convert exceptions)
                ObserverUnits.MotorAmperage = ObserverUnits.Amperage;
            }

            // WFS units are slightly different from the units on the observer form, so hard code it...
            ObserverUnits.WFS = Units.IPM;

            try
            {
                DecimalPlaces.TE = GARSAREXHelper.BLConnection.ReadAttributeDecimal(observerModule.WcObj, Attributes.WeldController.TrueEnergy, false);
            }
            catch
            { }

            // check if any feeders are in this module
            if (observerModule.WdObj.Count <= 0) { return; }

            // get the right decimal places and units based on the current group & schedule
            int cRef = -1;
            try
            {
                // The schedule value is split into group schedule / 2 and sub-schedule schedule %
                // 2, so schedule 3 gives group 1 and sub-schedule 1; the first wire drive's class
                // and group ID complete the lookup. An ArcLinkError leaves cRef at -1.
                cRef = GARSAREXHelper.BLConnection.GetCrossRefAttribute(observerModule.WsObj, Attributes.WireDrive.WFS, (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(observerModule.WdObj[0], Attributes.General.ObjectClass), (byte)((int)currentGroupSchedule / 2), GARSAREXHelper.BLConnection.ReadByteAttribute(observerModule.WdObj[0], Attributes.General.GroupID), (byte)((int)currentGroupSchedule % 2));
            }
            catch (ArcLinkError)
            { }

            try
            {
                // When a cross-reference is found it is read on the sequencer object; otherwise
                // the wire drive's own WFS attribute is used. A failure keeps IPM and the earlier
                // decimal count.
                if (cRef > -1)
                {
                    DecimalPlaces.WFS = GARSAREXHelper.BLConnection.ReadAttributeDecimal(observerModule.WsObj, (ushort)cRef, false);
                    ObserverUnits.WFS = GARSAREXHelper.BLConnection.ReadAttributeUnits(observerModule.WsObj, (ushort)cRef, false);
                }
                else
                {
                    DecimalPlaces.WFS = GARSAREXHelper.BLConnection.ReadAttributeDecimal(observerModule.WdObj[0], Attributes.WireDrive.WFS, false);
                    ObserverUnits.WFS = GARSAREXHelper.BLConnection.ReadAttributeUnits(observerModule.WdObj[0], Attributes.WireDrive.WFS, false);
                }
            }
            catch (ArcLinkError)
            { }

            // Global scale factor is always shown with four decimals.
            DecimalPlaces.GlobalScaleFactor = 4;
        }

        public String GetAmpUnitsString()
        {
            // These return localized names of the units chosen in SetDecimalPlacesAndUnits.
            return GARSAREX.Localizer.GetLocalizedEnumString(ObserverUnits.Amperage);
        }
        public String GetVoltsUnitsString()
        {
            return GARSAREX.Localizer.GetLocalizedEnumString(ObserverUnits.Voltage);
        }

        public String GetWFSUnitsString()
        {
            return GARSAREX.Localizer.GetLocalizedEnumString(ObserverUnits.WFS);
        }

        public String GetWFSMetricUnitsString()
        {
            // Always gives the metric name, whatever ObserverUnits.WFS holds.
            return GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.Units.M_PM);
        }

        public String GetMotorAmpUnitsString()
        {
            return GARSAREX.Localizer.GetLocalizedEnumString(ObserverUnits.MotorAmperage);
        }

        /// <summary>
        /// Writes under the current user hive; CreateSubKey creates the key if needed, and a null
        /// key saves nothing.
        /// </summary>
        public void SaveSettings(ObserverSettings settings)
        {
            string regpath = "Software\\Zalberix Electric\\PowerWaveManager";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regpath);
            if (key == null)
                return;

            key.SetValue("chkChartAVis", settings.ShowAmpsChart);
            key.SetValue("chkChartVVis", settings.ShowVoltageChart);
            key.SetValue("chkChartWVis", settings.ShowWFSChart);
            key.SetValue("chkChartSVis", settings.ShowWeldScoreChart);
            key.SetValue("chkChartGVis", settings.ShowGSFChart);
            key.SetValue("chkShowOnButton", settings.ShowOnOffButton);
            key.SetValue("stateFanout", settings.Fanout);
            key.SetValue("panelSettingsHeight", settings.Height);
            key.SetValue("chkChartTEVis", settings.ShowTEChart);
            key.Close();
        }

        public ObserverSettings RestoreSettings()
        {
            string regpath = "Software\\Zalberix Electric\\PowerWaveManager";
            // A missing key gives a new ObserverSettings; a missing value reaches Convert as null
            // and becomes false or 0.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regpath);
            if (key != null)
            {
                ObserverSettings settings = new ObserverSettings();
                settings.ShowAmpsChart = Convert.ToBoolean(key.GetValue("chkChartAVis"));
                settings.ShowVoltageChart = Convert.ToBoolean(key.GetValue("chkChartVVis"));
                settings.ShowWFSChart = Convert.ToBoolean(key.GetValue("chkChartWVis"));
                settings.ShowWeldScoreChart = Convert.ToBoolean(key.GetValue("chkChartSVis"));
                settings.ShowGSFChart = Convert.ToBoolean(key.GetValue("chkChartGVis"));
                settings.ShowOnOffButton = Convert.ToBoolean(key.GetValue("chkShowOnButton"));
                settings.ShowTEChart = Convert.ToBoolean(key.GetValue("chkChartTEVis"));
                settings.Fanout = Convert.ToInt32(key.GetValue("stateFanout"));
                // Height goes through ToDecimal and is truncated to int by the cast.
                settings.Height = (int)Convert.ToDecimal(key.GetValue("panelSettingsHeight"));
                key.Close();

                return settings;
            }

            return new ObserverSettings();
        }

        /// <summary>
        /// Writes one line per weld: index from 1, timestamp, duration, mode, work point, weld
        /// score, average amps and volts, last true energy, and average motor amps. Each weld must
        /// hold at least one data point, since the first and last points are read directly.
        /// </summary>
        public void SaveLog(string fileName, List<ObserverLoggedWeld> loggedWelds, string colHeaders)
        {
            using (StreamWriter file = new System.IO.StreamWriter(fileName))
            {
                StringBuilder theWeld = new StringBuilder();
                CultureInfo cultureInfo = new CultureInfo(GARSAREX.Localizer.CultureName);

                file.WriteLine(colHeaders);
                for (int i = 0; i < loggedWelds.Count; i++)
                {
                    ObserverLoggedWeld weld = loggedWelds[i];
                    theWeld.Append((i + 1).ToString() + "\t");
                    theWeld.Append(weld.timestamp.ToString(cultureInfo) + "\t");
                    // Duration is the last point's time minus the first's, with two decimals:
                    // 10.25 to 14.75 gives 4.50.
                    theWeld.Append((weld.dataPoints[weld.dataPoints.Count - 1].time - weld.dataPoints[0].time).ToString(Functions.fixedDecimalFormat[2], cultureInfo) + "\t");
                    theWeld.Append(weld.weldMode.ToString(cultureInfo) + "\t");
                    // An IPM work point may be converted to metric with two extra decimals; other
                    // units are printed as they are, and NONE gets no suffix.
                    if (weld.workpointunits == Units.IPM) // WFS Units Exception (In PWM The Option is IPM Instead of IPM_metric)
                    {
                        double workpointValue = EnglishOrMetricValue(weld.convertWFSToMetric, weld.workpointplaces, weld.workpoint);

                        string metricIpmName = GARSAREX.Localizer.GetLocalizedEnumString(Units.M_PM);
                        string englishIpmName = GARSAREX.Localizer.GetLocalizedEnumString(Units.IPM);
                        string workPointUnit = " (" + (weld.convertWFSToMetric ? metricIpmName : englishIpmName) + ")";

                        int decimalPlaces = weld.convertWFSToMetric ? weld.workpointplaces + 2 : weld.workpointplaces;

                        theWeld.Append(workpointValue.ToString(Functions.fixedDecimalFormat[decimalPlaces], cultureInfo) + workPointUnit + "\t");
                    }
                    else // Standard Handeling for Any Other Unit Type
                    {
                        string workPointUnit = GARSAREX.Localizer.GetLocalizedEnumString(weld.workpointunits);
                        workPointUnit = weld.workpointunits != Units.NONE ? " (" + workPointUnit + ")" : string.Empty;
                        string workPointDecimalPlaces = Functions.fixedDecimalFormat[weld.workpointplaces];
                        theWeld.Append(weld.workpoint.ToString(workPointDecimalPlaces, cultureInfo) + workPointUnit + "\t");
                    }

                    string weldScoreDecimalPlaces = Functions.fixedDecimalFormat[weld.weldscoreplaces];
                    theWeld.Append(weld.weldScore.ToString(weldScoreDecimalPlaces, cultureInfo) + "\t");

                    // calculate averages
                    double arcAmp = 0;
                    double arcVolt = 0;
                    double motorAmp = 0;
                    // Plain means over all points of the weld.
                    foreach (ObserverDataPoint point in weld.dataPoints)
                    {
                        arcAmp += point.a;
                        arcVolt += point.v;
                        motorAmp += point.motorAmperage;
                    }

                    arcAmp /= weld.dataPoints.Count;
                    arcVolt /= weld.dataPoints.Count;
                    motorAmp /= weld.dataPoints.Count;
                    String thisPlace = Functions.fixedDecimalFormat[weld.aplaces];
                    theWeld.Append(arcAmp.ToString(thisPlace, cultureInfo) + "\t");
                    theWeld.Append(arcVolt.ToString(Functions.fixedDecimalFormat[weld.vplaces], cultureInfo) + "\t");
                    // True energy is taken from the last point and uses the class's
                    // DecimalPlaces.TE, not a per-weld count.
                    theWeld.Append((weld.dataPoints.Last().te).ToString(Functions.fixedDecimalFormat[DecimalPlaces.TE], cultureInfo) + "\t");
                    theWeld.Append(motorAmp.ToString(Functions.fixedDecimalFormat[weld.maplaces], cultureInfo) + "\t");

                    file.WriteLine(theWeld);
                    // The builder is reused for each weld, so it is cleared after each line.
                    theWeld.Clear();
                }

                file.Flush();
            }
        }
    }
}
