using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.UserMemoryClasses;
using ArcLinkError = GARSAREX.ArcLinkError;
using ServerException = GARSAREX.ServerException;

namespace PowerWaveManager.BusinessLogic;

public class MiscellaneousClass
{
    private readonly List<PowerWaveManagerWeldContModule> moduleList;
    public int? EcoMode;

    /// <summary>
    /// class to hold a list of miscellaneous, typically single setting items
    /// ECO Test,  WFI Information, Setup tab stuff, Update Firmware tab stuff,
    /// Scratch Start Settings, Weld Timers (don't exist in every machine - need to be enabled run time)
    /// </summary>
    private int? savedWeldMode;

    private byte savedWeldProcess;
    private uint savedGunStatus;
    private ushort EcoWorkpoint;

    /// <summary>
    /// diagnostic logging
    /// </summary>
    private readonly Logger logger = LogManager.GetCurrentClassLogger();

    private GUIDisplay ui;

    /// <summary>
    /// constructor creates the module list and looks up the WiFi adapter
    /// </summary>
    public MiscellaneousClass()
    {
        moduleList = new List<PowerWaveManagerWeldContModule>();
        WiFiObj = GARSAREXHelper.GetObjectId(ObjectClass.Power_WAVE_Wifi_Adapter);
    }

    public int WeldContObj { get; set; }
    public int WeldSeqObj { get; set; }

    public int WiFiObj { get; private set; }

    public int UIObj { get; set; }
    public short EcoMinWorkpoint { get; private set; }
    public short EcoMaxWorkpoint { get; private set; }

    public bool S700Eco { get; private set; }
    
    public int? WifiEthernetObj { get; private set; }
    public bool SupportsBurnbackTimer { get; private set; }
    public bool SupportsTouchSenseTimer { get; private set; }
    public bool SupportsArcStartTimer { get; private set; }
    
    public bool SupportsWiFiNTPServer { get; private set; }

    /// <summary>
    /// If the module list exists, cache the answers to these questions at the start of the screen.  No point in doing this
    /// for every call that asks about this value.
    /// </summary>
    public void InitializeOptions()
    {
        // An empty list means GetModuleList has not filled it yet. The timer flags then stay at
        // their previous values and the WiFi lookup is skipped too.
        if (moduleList?.Count == 0)
            return;
        if (moduleList != null)
        {
            // Timer support is probed only on the first module's weld controller. The Set*Timer
            // methods later write to that same module.
            SupportsBurnbackTimer = BurnbackTimerExists(moduleList[0].wcObj);
            SupportsTouchSenseTimer = TouchSenseTimerExists(moduleList[0].wcObj);
            SupportsArcStartTimer = ArcStartTimerExists(moduleList[0].wcObj);
        }

        WifiEthernetObj = GARSAREXHelper.GetWifiEthernetObject();
        // NTP support needs both a positive WiFi/Ethernet object id and the NTP hostname attribute
        // on it.
        SupportsWiFiNTPServer = WifiEthernetObj is > 0 &&
                                ReadHelpers.AttributeExists(WifiEthernetObj!.Value,
                                   Attributes.Ethernet.Ntp_Hostname);
    }

    /// <summary>
    /// one byte enumerated types include bank-switching, where the top bit indicates a second bank in the enum.
    /// if we ever support bank-switched values, this will need updated to handle the second set of values
    /// </summary>
    /// <param name="enumSelection">selection</param>
    /// <param name="enumLoLimit">low limit lookup</param>
    /// <param name="enumHiLimit">high limit lookup</param>
    /// <returns>bool</returns>
    public static bool IsValid1ByteEnumeratedTypeSelection(int enumSelection, int enumLoLimit, int enumHiLimit)
    {
        return IsValidEnumeratedTypeSelection(enumSelection, enumLoLimit, enumHiLimit);
    }

    /// <summary>
    /// two byte enumerated types don't have bank-switched values
    /// </summary>
    /// <param name="enumSelection">selection</param>
    /// <param name="enumLoLimit">low limit lookup</param>
    /// <param name="enumHiLimit">high limit lookup</param>
    /// <returns>bool</returns>
    [Obsolete("Leaving here for possible use in future")]
    public static bool IsValid2ByteEnumeratedTypeSelection(int enumSelection, int enumLoLimit, int enumHiLimit)
    {
        return IsValidEnumeratedTypeSelection(enumSelection, enumLoLimit, enumHiLimit, 2);
    }

    /// <summary>
    /// four byte enumerated types don't have bank-switched values
    /// </summary>
    /// <param name="enumSelection">selection</param>
    /// <param name="enumLoLimit">low limit lookup</param>
    /// <param name="enumHiLimit">high limit lookup</param>
    /// <returns>bool</returns>
    public static bool IsValid4ByteEnumeratedTypeSelection(int enumSelection, int enumLoLimit, int enumHiLimit)
    {
        return IsValidEnumeratedTypeSelection(enumSelection, enumLoLimit, enumHiLimit, 4);
    }

    /// <summary>
    /// if the limit lookup has the bit set that matches the command, it's in range
    /// </summary>
    /// <param name="enumSelection">selection</param>
    /// <param name="enumLoLimit">low limit lookup</param>
    /// <param name="enumHiLimit">hight limit lookup</param>
    /// <param name="numBytes">size of the enumerable type being checked</param>
    /// <returns>bool</returns>
    private static bool IsValidEnumeratedTypeSelection(
        int enumSelection, int enumLoLimit, int enumHiLimit, int numBytes = 1)
    {
        var limitLookup = 0;

        switch (numBytes)
        {
            case 1:
            {
                if (enumSelection is >= 0 and <= 7)
                    limitLookup = enumLoLimit;
                else if (enumSelection is >= 8 and <= 15)
                    limitLookup = enumHiLimit;
                // Bit n of enumLoLimit covers selections 0-7 and bit n-8 of enumHiLimit covers
                // 8-15. Example: selection 10 tests bit 2 of enumHiLimit. Out-of-range or negative
                // selections leave limitLookup at 0, so they fail.
                return enumSelection >= 0 && (limitLookup >> (enumSelection % 8) & 0x01) != 0;
            }
            case 2:
            {
                if (enumSelection is >= 0 and <= 15)
                    limitLookup = enumLoLimit;
                else if (enumSelection is >= 16 and <= 31)
                    limitLookup = enumHiLimit;
                // Same scheme at 16 bits per mask: selection 20 tests bit 4 of enumHiLimit.
                // Anything above 31 tests a zero mask and is rejected.
                return enumSelection >= 0 && (limitLookup >> (enumSelection % 16) & 0x01) != 0;
            }
            case 4:
            {
                if (enumSelection is >= 0 and <= 31)
                    limitLookup = enumLoLimit;
                else if (enumSelection is >= 32 and <= 63)
                    limitLookup = enumHiLimit;
                // Same scheme at 32 bits per mask: selection 40 tests bit 8 of enumHiLimit.
                // Selections above 63 are rejected.
                return enumSelection >= 0 && (limitLookup >> (enumSelection % 32) & 0x01) != 0;
            }
            default:
                // Only sizes 1, 2 and 4 are defined; any other size treats every selection as
                // invalid.
                return false;
        }
    }

    /// <summary>
    /// gets the bootstrapped status of the WS module,
    /// swallows an exception paired with an error if we are being interrupted (presumably by
    /// a reboot, Flash load, or Reset All)
    /// </summary>
    /// <param name="weldSequencerObj">ws module</param>
    /// <returns>bool</returns>
    public bool IsBootstrapped(int weldSequencerObj)
    {
        try
        {
            return ReadHelpers.IsModuleBootstrapped(weldSequencerObj);
        }
        catch (ArcLinkError)
        {
            // A link or server error here is taken to mean the module is being restarted or
            // reflashed, and it is reported as bootstrapped rather than thrown.
            return true;
        }
        catch (ServerException)
        {
            return true;
        }
    }

    /// <summary>
    /// sets the trim in voltage off or on
    /// </summary>
    /// <param name="weldControllerObj">WC module</param>
    /// <param name="value">on or off</param>
    public void SetTrimInVolts(int weldControllerObj, bool value)
    {
        WriteWeldController.SetTrimInVolts(weldControllerObj, value);
    }

    public void SetWorkpointInAmps(int weldControllerObj, bool value)
    {
        WriteWeldController.SetWorkpointInAmps(weldControllerObj, value);
    }

    /// <summary>
    /// sets auto drive enabled
    /// </summary>
    /// <param name="weldControllerObj">WC module</param>
    /// <param name="value">on or off</param>
    public void SetAutoDriveEnabled(int weldControllerObj, bool value)
    {
        WriteWeldController.SetEnableAutoDrive(weldControllerObj, value);
    }

    /// <summary>
    /// sets Touch Retract Starting on/off
    /// </summary>
    /// <param name="weldControllerObj">WC module</param>
    /// <param name="value">on or off</param>
    public void SetTouchRetractStartingEnabled(int weldControllerObj, bool value)
    {
        WriteWeldController.SetEnableTouchRetractStarting(weldControllerObj, value);
    }

    /// <summary>
    /// sets Auto Retract Ramping on/off
    /// </summary>
    /// <param name="weldControllerObj">WC module</param>
    /// <param name="value">on or off</param>
    public void SetRetractRampingEnabled(int weldControllerObj, bool value)
    {
        WriteWeldController.SetEnableRetractRamping(weldControllerObj, value);
    }

    /// <summary>
    /// sets hibernate and sleep settings
    /// </summary>
    /// <param name="wsObj">WS module</param>
    /// <param name="settings">struct with settings</param>
    public void SetSleepHibernateSettings(int wsObj, SleepHibernateSettings settings)
    {
        WriteWeldSequencer.SetSleepHibernateSettings(wsObj, settings);
    }

    /// <summary>
    /// sets the burnback timer values if it exists in the machine
    /// </summary>
    /// <param name="enabled">setting for the timer</param>
    /// <param name="timeout">setting for the time in milliseconds</param>
    public void SetBurnbackTimer(bool enabled, double timeout)
    {
        // only if we know we support it
        if (!SupportsBurnbackTimer)
            return;

        // enable or disable
        if (enabled)
            WriteWeldController.EnableBurnbackTimer(moduleList[0].wcObj);
        else
            WriteWeldController.DisableBurnbackTimer(moduleList[0].wcObj);

        // set timeout
        WriteWeldController.SetBurnbackTimeout(moduleList[0].wcObj, timeout);
    }

    /// <summary>
    /// sets the touch sense timer values if it exists in the machine
    /// </summary>
    /// <param name="enabled">setting for the timer</param>
    /// <param name="timeout">setting for the time in milliseconds</param>
    public void SetTouchSenseTimer(bool enabled, double timeout)
    {
        // only if we know we support it
        if (!SupportsTouchSenseTimer)
            return;

        // enable or disable
        if (enabled)
            WriteWeldController.EnableTouchSenseTimer(moduleList[0].wcObj);
        else
            WriteWeldController.DisableTouchSenseTimer(moduleList[0].wcObj);

        // set timeout
        WriteWeldController.SetTouchSenseTimeout(moduleList[0].wcObj, timeout);
    }

    /// <summary>
    /// sets the arc start timer values if it exists in the machine
    /// </summary>
    /// <param name="enabled">setting for the timer</param>
    /// <param name="timeout">setting for the time in milliseconds</param>
    public void SetArcStartTimer(bool enabled, double timeout)
    {
        // only if we know we support it
        if (!SupportsArcStartTimer)
            return;

        // enable or disable
        if (enabled)
            WriteWeldController.EnableArcStartTimer(moduleList[0].wcObj);
        else
            WriteWeldController.DisableArcStartTimer(moduleList[0].wcObj);

        // set timeout
        WriteWeldController.SetArcStartTimeout(moduleList[0].wcObj, timeout);
    }
    
    /// <summary>
    /// sets the sense lead loss attribute
    /// </summary>
    /// <param name="wcObj">weld controller module</param>
    /// <param name="val">value</param>
    public void SetSelectedSenseLeadLoss(int wcObj, byte val)
    {
        // This setter is reached through ReadWeldController, while the other setters here go
        // through WriteWeldController.
        ReadWeldController.SetSenseLeadLossConfig(wcObj, val);
    }

    /// <summary>
    /// sets the Smart Cooler Fault attribute
    /// </summary>
    /// <param name="wcObj">weld controller module</param>
    /// <param name="val">value</param>
    public void SetSmartCoolerFault(int wcObj, bool val)
    {
        WriteWeldController.SetNoSmartFault(wcObj, val);
    }

    /// <summary>
    /// sets the selected CTWD Amperage attribute
    /// </summary>
    /// <param name="wcObj">weld controller module</param>
    /// <param name="val">value</param>
    public void SetCTWDAmperage(int wcObj, byte val)
    {
        WriteWeldController.SetCTWDAmperage(wcObj, val);
    }

    /// <summary>
    /// The clock is written as packed decimals. Date is MMDDYY and time is HHMMSS, so 7 March 2024
    /// 14:05:09 becomes date 70324 and time 140509. The two-digit year drops the century.
    /// </summary>
    public void SetDateTime(int wcObj, bool isUTC)
    {
        int eNetObj = ReadHelpers.GetObject(wcObj, ObjectClass.Power_WAVE_Ethernet);
        DateTime dtLocal = DateTime.Now;
        DateTime dtUtc = DateTime.UtcNow;

        int date = 0;
        int time = 0;

        if (!isUTC)
        {
            date += dtLocal.Month * 10000;
            date += dtLocal.Day * 100;
            date += dtLocal.Year % 100;

            time = dtLocal.Hour * 10000 +
                   dtLocal.Minute * 100 +
                   dtLocal.Second;

        }
        else
        {
            date += dtUtc.Month * 10000;
            date += dtUtc.Day * 100;
            date += dtUtc.Year % 100;

            time = dtUtc.Hour * 10000 +
                   dtUtc.Minute * 100 +
                   dtUtc.Second;
        }
        
        // Date and time go as two separate writes, so a second boundary that passes between
        // DateTime.Now and these writes is not corrected.
        WriteEthernet.SetRealtimeDate(eNetObj, date);
        WriteEthernet.SetRealtimeTime(eNetObj, time);
        // The UTC flag is written last, after date and time, and tells the Ethernet module how to
        // read the values just written.
        WriteEthernet.SetUsingUTTime(eNetObj, isUTC);
    }

    /// <summary>
    /// sets the selected system type attribute
    /// </summary>
    /// <param name="wcObj">weld controller module</param>
    /// <param name="val">value</param>
    public void SetSelectedSystemType(int wcObj, byte val)
    {
        WriteWeldController.SetSystemTypeSelection(wcObj, val);
    }

    /// <summary>
    /// sets the selected weld set attribute
    /// </summary>
    /// <param name="wcObj">weld controller module</param>
    /// <param name="val">value</param>
    public void SetSelectedWeldSet(int wcObj, int val)
    {
        WriteWeldController.SetSelectWeldSet(wcObj, val);
    }

    /// <summary>
    /// tells the sys status light to blink indicating the E-Net connection was found
    /// </summary>
    /// <param name="wsObj"></param>
    /// <throws>SOURCE CONNECTION METHOD</throws>
    public void StartBlinkingIndicator(int wsObj)
    {
        WriteGeneral.SetObjectIndicator(wsObj, true);
    }

    /// <summary>
    /// tells the sys status light to stop blinking
    /// </summary>
    /// <param name="wsObj"></param>
    /// <throws>SOURCE CONNECTION METHOD</throws>
    public void StopBlinkingIndicator(int wsObj)
    {
        WriteGeneral.SetObjectIndicator(wsObj, false);
    }

    /// <summary>
    /// Resets the Arc Timers
    /// </summary>
    /// <param name="wcObj"></param>
    public void ResetArcTime(int wcObj)
    {
        WriteWeldController.ResetArcTime(wcObj);
    }

    /// <summary>
    /// gets the settings related to hibernation and sleep
    /// </summary>
    /// <param name="wsObj">object to get from</param>
    /// <returns>SleepHibernateSettings struct with properties</returns>
    public SleepHibernateSettings GetSleepHibernateSettings(int wsObj)
    {
        SleepHibernateSettings settings =
                new SleepHibernateSettings
                {
                    UISleepTimeout = ReadWeldSequencer.GetUISleepTimeout(wsObj),
                    HibernateTimeout = ReadWeldSequencer.GetSystemHibernationTimeout(wsObj),
                    HibernateEnable = ReadWeldSequencer.GetSystemHibernationTimerEnable(wsObj)
                };
        return settings;
    }

    /// <summary>
    /// gets the user weld set checksum
    /// returns 0 if anything fails such as EJsonComm
    /// </summary>
    /// <param name="weldControllerObj"></param>
    /// <returns></returns>
    public uint GetWeldSetUserChecksum(int weldControllerObj)
    {
        uint csum = 0;

        try
        {
            // An ArcLinkError gives 0. Any other exception is logged and also leaves 0, so a real
            // checksum of 0 cannot be told apart from a failure.
            csum = ReadWeldController.GetWeldSetUserChecksum(weldControllerObj);
        }
        catch (ArcLinkError)
        {
            csum = 0;
        }
        catch (Exception e)
        {
            logger.Warn(e);
        }
        return csum;
    }

    /// <summary>
    /// determines if sleep timer is supported
    /// </summary>
    /// <param name="weldSequencerObj">object to test support</param>
    /// <returns>bool</returns>
    public bool SleepTimeoutExists(int weldSequencerObj)
    {
        return ReadHelpers.AttributeExists(weldSequencerObj, Attributes.WeldSequencer.Sleep_Timer);
    }

    /// <summary>
    /// determines if Burnback Timer is supported
    /// </summary>
    /// <param name="weldControllerObj">object to test support</param>
    /// <returns>bool</returns>
    public bool BurnbackTimerExists(int weldControllerObj)
    {
        // A timer counts as supported only when both its enable attribute and its timeout
        // attribute exist.
        return ReadHelpers.AttributeExists(weldControllerObj, Attributes.WeldController.Burnback_Timer_Enable) &&
               ReadHelpers.AttributeExists(weldControllerObj, Attributes.WeldController.Burnback_Timeout);
    }

    /// <summary>
    /// determines if Touch Sense Timer is supported
    /// </summary>
    /// <param name="weldControllerObj">object to test support</param>
    /// <returns>bool</returns>
    public bool TouchSenseTimerExists(int weldControllerObj)
    {
        return ReadHelpers.AttributeExists(weldControllerObj, Attributes.WeldController.Touch_Sense_Timer_Enable) &&
               ReadHelpers.AttributeExists(weldControllerObj, Attributes.WeldController.Touch_Sense_Timeout);
    }

    /// <summary>
    /// determines if Arc Start Timer is supported
    /// </summary>
    /// <param name="weldControllerObj">object to test support</param>
    /// <returns>bool</returns>
    public bool ArcStartTimerExists(int weldControllerObj)
    {
        return ReadHelpers.AttributeExists(weldControllerObj, Attributes.WeldController.Arc_Start_Timer_Enable) &&
               ReadHelpers.AttributeExists(weldControllerObj, Attributes.WeldController.Arc_Start_Timeout);
    }

    /// <summary>
    /// get the list of L-Bootstrap modules and full modules
    /// if we only have a larger number of S-modules and no MX-Modules
    /// there's no point in even doing any updating
    /// </summary>
    /// <returns></returns>
    public List<PowerWaveManagerWeldContModule> GetModuleList()
    {
        //
        // strategy here - all machines except HIS have the same number of modules
        // greater than 1.  Filter out the systemwaves (DNGEN) and 
        // look at the remaining ports until you find the end of the list
        //
        var oblist = ReadHelpers.GetObjectList();
        // Modules are paired with Ethernet objects by position. enetix moves forward once for each
        // controller, sequencer or bootstrap module it consumes.
        var enetobjs = GARSAREXHelper.BLConnection.SearchObjects(0, ObjectClass.Power_WAVE_Ethernet);
        var nEncobjs = enetobjs.Length;
        var enetix = 0;
        // prevobj keeps the DNGEN model check from running twice on the same Ethernet object while
        // the loop waits on other object classes.
        var prevobj = -1;

        // just in case we need to update this after having been on the screen
        moduleList.Clear();

        for (var idx = 0; idx < oblist.Length; idx++)
        {
            // The class id is read by object index idx, which assumes object ids match positions
            // in oblist.
            var icid = ReadGeneral.GetClassId(idx);
            PowerWaveManagerWeldContModule newmod;

            // we've found enet ports greater than the number of converters in the system
            // this must be a networkwave - skip the enet port.
            if (enetix < nEncobjs && prevobj != enetobjs[enetix])
            {
                try
                {
                    var objid = enetobjs[enetix];
                    // An Ethernet port whose model contains "DNGEN" is skipped and not paired with
                    // a module.
                    if (ReadGeneral.GetModelNumber(objid).Contains("DNGEN"))
                    {
                        enetix++;
                    }

                    prevobj = objid;
                }
                catch (Exception e)
                {
                    // If the model read fails, prevobj is not updated, so the same port is tried
                    // again on the next index.
                    logger.Error(e);
                }
            }

            // we're at the end of the list, or we found systemwave
            // we should be finished looking
            if (enetix >= nEncobjs)
                break;

            switch (icid)
            {
                // skip if this is us
                case (ushort)ObjectClass.Power_WAVE_Ethernet:
                    continue;

                // networkwave modules and wc/ws modules in lboot state
                case (ushort)ObjectClass.Power_WAVE_Weld_Controller:
                case (ushort)ObjectClass.Power_WAVE_Weld_Sequencer:
                    newmod = new PowerWaveManagerWeldContModule { eNetObj = enetobjs[enetix] };
                    // The Ethernet slot is used up even if ReadFromMachine throws, so a failed
                    // module does not shift the pairing of later ones.
                    enetix++;
                    try
                    {
                        newmod.ReadFromMachine(idx);
                        moduleList.Add(newmod);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e);
                    }

                    break;

                // in lboot state, these are HIS modules
                case (ushort)ObjectClass.Bootstrap:
                case (ushort)ObjectClass.Global:
                    newmod = new PowerWaveManagerWeldContModule
                    {
                        wsObj = idx,
                        wcObj = -1,
                        eNetObj = enetobjs[enetix]
                    };
                    enetix++;
                    try
                    {
                        newmod.ReadFromMachineinBootstrap(idx, (ObjectClass)icid);
                        moduleList.Add(newmod);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e);
                    }

                    break;
            }
        }

        return moduleList;
    }

    public MiscSettingProperties GetAmpCTWDProperties(int weldControllerObj)
    {
        return new MiscSettingProperties
        {
            InitValue =
                ReadWeldController.GetCTWDAmperage(weldControllerObj),
            Options =
                ReadHelpers.GetAttributeEnumerationValues(weldControllerObj, Attributes.WeldController.Selected_CTWD_Amperage),
            LoLimit =
                ReadHelpers.GetAttributeLowLimitProperty(weldControllerObj, Attributes.WeldController.Selected_CTWD_Amperage),
            HiLimit =
                ReadHelpers.GetAttributeHighLimitProperty(weldControllerObj, Attributes.WeldController.Selected_CTWD_Amperage)
        };
    }

    public MiscSettingProperties GetSystemTypeProperties(int weldControllerObj)
    {
        return new MiscSettingProperties
        {
            InitValue =
                Convert.ToInt32(
                    ReadWeldController.GetSystemTypeSelection(weldControllerObj)),
            Options =
                ReadHelpers.GetAttributeEnumerationValues(
                    weldControllerObj,
                    Convert.ToInt32(
                        Attributes.WeldController.System_Type)),
            LoLimit =
                Convert.ToInt32(ReadHelpers.GetLongAttributeLowLimitProperty(weldControllerObj,
                    Attributes.WeldController.System_Type)),
            HiLimit =
                Convert.ToInt32(ReadHelpers.GetLongAttributeHighLimitProperty(weldControllerObj,
                    Attributes.WeldController.System_Type))
        };
    }

    public MiscSettingProperties GetWeldSetProperties(int weldControllerObj)
    {
        MiscSettingProperties retval = new MiscSettingProperties
        {
            InitValue = GARSAREXHelper.BLConnection.ReadByteAttribute(weldControllerObj,
                Convert.ToInt32(Attributes.WeldController.Selected_Weld_Set)),
            Options =
                GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(weldControllerObj,
                    Convert.ToInt32(Attributes.WeldController.Selected_Weld_Set)),
            LoLimit = GARSAREXHelper.BLConnection.ReadByteAttribute(weldControllerObj,
                Convert.ToInt32(Attributes.WeldController.Selected_Weld_Set), (WeldSeqState)0, Property.LowLimit),
            HiLimit =
                GARSAREXHelper.BLConnection.ReadByteAttribute(weldControllerObj,
                    Convert.ToInt32(Attributes.WeldController.Selected_Weld_Set), (WeldSeqState)0, Property.High_Limit)
        };

        // The raw byte reads are passed through WeldSetSelectionAdjust, which may rewrite options,
        // the initial value and both limits together.
        GARSAREXHelper.BLConnection.WeldSetSelectionAdjust(ref retval.Options, ref retval.InitValue, ref retval.LoLimit,
            ref retval.HiLimit);

        return retval;
    }

    public MiscSettingProperties GetSenseLeadLossProperties(int weldControllerObj)
    {
        return new MiscSettingProperties
        {
            InitValue =
                GARSAREXHelper.BLConnection.ReadByteAttribute(weldControllerObj,
                    Convert.ToInt32(Attributes.WeldController.Sense_Lead_Loss_Config)),
            Options =
                GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(weldControllerObj,
                    Convert.ToInt32(Attributes.WeldController.Sense_Lead_Loss_Config)),
            LoLimit = GARSAREXHelper.BLConnection.ReadByteAttribute(weldControllerObj,
                Convert.ToInt32(Attributes.WeldController.Sense_Lead_Loss_Config), (WeldSeqState)0, Property.LowLimit),
            HiLimit =
                GARSAREXHelper.BLConnection.ReadByteAttribute(weldControllerObj,
                    Convert.ToInt32(Attributes.WeldController.Sense_Lead_Loss_Config), (WeldSeqState)0,
                    Property.High_Limit)
        };
    }

    public MiscSettingProperties GetWaterCoolerProperties(int weldControllerObj)
    {
        return new MiscSettingProperties
        {
            DefaultValue =
                GARSAREXHelper.BLConnection.ReadShortAttribute(weldControllerObj,
                    Convert.ToInt32(Attributes.WeldController.Smart_Cooler_Default_Gas_Flow)),
            LoLimit = GARSAREXHelper.BLConnection.ReadShortAttribute(weldControllerObj,
                Convert.ToInt32(Attributes.WeldController.Smart_Cooler_Default_Gas_Flow), (WeldSeqState)0,
                Property.LowLimit),
            HiLimit = GARSAREXHelper.BLConnection.ReadShortAttribute(weldControllerObj,
                Convert.ToInt32(Attributes.WeldController.Smart_Cooler_Default_Gas_Flow), (WeldSeqState)0,
                Property.High_Limit)
        };
    }

    public bool ArcTimeValid(PowerWaveManagerWeldContModule wcmod, out uint sysTime, out uint arcTime, ref bool isUtc)
    {
        var retVal = true;

        sysTime = 0;

        try
        {
            // A failed arc-time read makes the result false. A failed system-time or UTC read only
            // leaves sysTime at 0 and isUtc as it was passed in.
            arcTime = GARSAREXHelper.BLConnection.ReadLongAttribute(wcmod.wcObj, Attributes.WeldController.Arc_Time_Seconds);
        }
        catch (ArcLinkError)
        {
            retVal = false;
            arcTime = 0;
        }

        try
        {
            isUtc = GARSAREXHelper.IsMachineOnUtcTime(wcmod.eNetObj);
            sysTime = GARSAREXHelper.BLConnection.ReadLongAttribute(wcmod.wsObj, Attributes.Module.uTime_Lo);
        }
        catch (ArcLinkError)
        {
        }

        return retVal;
    }

    public bool ReadandVerifyFile(string fileName, ref UserWeldSetSector weldSetUserSector, int wsObj)
    {
        var blIsFileValid = false;
        using var weldSetFile = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
        // The whole sector is read before validation. The stream is disposed at the end of the
        // method, also when an exception is thrown.
        weldSetUserSector.ReadSectionData(weldSetFile);

        var isValidChecksum = ValidateWeldSetChecksum(weldSetUserSector, wsObj);
        if (!isValidChecksum)
        {
            // Formats below 11 are reported as the wrong file type even when the checksum also
            // fails, so this message wins over the checksum one.
            if (weldSetUserSector.Format < 11)
            {
                weldSetUserSector.WeldSetUserDataLoaded = false;
                throw new ApplicationException(Localizer.GetLocalizedUIString("msg_incorrectFileType"));
            }

            weldSetUserSector.WeldSetUserDataLoaded = false;
            throw new ApplicationException(Localizer.GetLocalizedUIString("msg_BadChecksum"));
        }

        // A file with a valid checksum but a format below 11 is still rejected.
        if (weldSetUserSector.Format < 11)
        {
            weldSetUserSector.WeldSetUserDataLoaded = false;
            throw new ApplicationException(Localizer.GetLocalizedUIString("msg_incorrectFileType"));
        }

        blIsFileValid = true;

        return blIsFileValid;
    }

    public bool ValidateWeldSetChecksum(UserWeldSetSector userWeldSet, int wsObj)
    {
        var blRetVal = false;
        switch (userWeldSet.DataSource)
        {
            case UserWeldSetSectorDataSource.File:
                // An empty stored checksum fails without calling Convert.ToInt32. A non-numeric
                // string would still throw here.
                if (userWeldSet.CheckSum == string.Empty)
                    blRetVal = false;
                else
                    blRetVal = userWeldSet.CalculatedChecksum == Convert.ToInt32(userWeldSet.CheckSum);
                break;
            case UserWeldSetSectorDataSource.Machine:
                // Machine data must match the checksum read from the machine and also its own
                // stored checksum.
                blRetVal = CompareWeldSetCalculatedChecksumWithMachine(userWeldSet, wsObj);
                if (blRetVal)
                {
                    blRetVal = userWeldSet.CalculatedChecksum == Convert.ToInt32(userWeldSet.CheckSum);
                }
                break;
            case UserWeldSetSectorDataSource.Erase:
                blRetVal = false;
                break;
            case UserWeldSetSectorDataSource.None:
                blRetVal = false;
                break;
            default:
                blRetVal = false;
                break;
        }
        return blRetVal;
    }

    private bool CompareWeldSetCalculatedChecksumWithMachine(UserWeldSetSector userWeldSet, int wsObj)
    {
        uint weldSetChecksum;
        bool blRetVal = false;
        if (!ReadHelpers.IsModuleBootstrapped(wsObj))
        {
            try
            {
                // The checksum is read from the object after wsObj, which relies on that object
                // ordering.
                weldSetChecksum = ReadWeldSequencer.GetWeldSetUserCheckSum(wsObj + 1);
            }
            catch (ArcLinkError)
            {
                // If the read fails, or the module is bootstrapped, the stored checksum stands in
                // for the machine value. The comparison then checks only the data against itself.
                weldSetChecksum = Convert.ToUInt32(userWeldSet.CheckSum);
            }
        }
        else
        {
            weldSetChecksum = Convert.ToUInt32(userWeldSet.CheckSum);
        }
        blRetVal = (userWeldSet.CalculatedChecksum == weldSetChecksum);
        return blRetVal;
    }
    public bool SelectedCTWDAmperageChanged(int wcObj, int val)
    {
        return val != ReadWeldController.GetCTWDAmperage(wcObj);
    }

    public bool SelectedSystemTypeChanged(int wcObj, int val)
    {
        return val != ReadWeldController.GetSystemTypeSelection(wcObj);
    }

    public bool SelectedWeldSetChanged(int wcObj, int val)
    {
        return val != ReadWeldController.GetSelectWeldSet(wcObj);
    }

    public bool SelectedSenseLeadLossChanged(int wcObj, int val)
    {
        return val != ReadWeldController.GetSenseLeadLossConfig(wcObj);
    }

    public bool IsWeldSetEmpty(UserWeldSetSector userWeldSet)
    {
        // A sector counts as empty only when every header field matches: magic "LE", size 0,
        // checksum 0, empty name, and type 1011.
        return userWeldSet.Header.magic == "LE"
               && userWeldSet.Header.size == 0
               && userWeldSet.Header.checksum == 0
               && userWeldSet.Header.name == string.Empty
               && (int)userWeldSet.Header.type == 1011;

    }

    public bool IsBluetoothConnection()
    {
        return GARSAREXHelper.BLConnection is GARSAREXSerial.GARSAREX_SerialConnection && ((GARSAREXSerial.GARSAREX_SerialConnection)GARSAREXHelper.BLConnection).BlueTooth;
    }

    public string GenerateWeldSetFileName(string wt_fn, string wt_sn, ulong cksum, int weldSetFormat)
    {

        char[] c_filename = null;
        char[] c_serialnumber = null;

        // These arrays are replaced straight away by ToCharArray.
        c_filename = new char[wt_fn.Length + 1];
        c_serialnumber = new char[wt_sn.Length + 1];

        // actually make these copies so we can filter out illegal characters
        c_filename = wt_fn.ToCharArray();
        c_serialnumber = wt_sn.ToCharArray();

        // filter fn
        for (uint i = 0; i < c_filename.Length; ++i)
        {
            if (!char.IsLetterOrDigit(c_filename[i]) &&
                !c_filename[i].Equals('-') &&
                !c_filename[i].Equals('\0'))
            {
                // Anything other than a letter, digit, '-' or NUL becomes '_', so the name is safe
                // to use in a file path.
                c_filename[i] = '_';
            }
        }

        // filter sn
        for (uint i = 0; i < c_serialnumber.Length; ++i)
        {
            if (!char.IsLetterOrDigit(c_serialnumber[i]) &&
                !c_serialnumber[i].Equals('-') &&
                !c_serialnumber[i].Equals('\0'))
            {
                c_serialnumber[i] = '_';
            }
        }

        // The checksum is written as uppercase hex with no padding, for example 48879 becomes
        // "BEEF".
        var strchecksum = string.Format("{0:X}", cksum);
        var strPathandfile = new string(c_filename) + "_" + strchecksum;

        // only stick serial number on the end if we have a serial number
        if (wt_sn.Length > 0)
            strPathandfile = strPathandfile + "_" + new string(c_serialnumber);

        //
        // add the extension for the weld set format
        // 
        if(weldSetFormat<=1)
            strPathandfile = strPathandfile + ".pwz";
        else
            strPathandfile = strPathandfile + ".weldsetv" + weldSetFormat.ToString();
        return strPathandfile;
    }
    
    #region update files

    /// <summary>
    /// executes a bootstrap write reset command
    /// </summary>
    /// <param name="wsObj">welding sequencer object</param>
    /// <returns>true for success</returns>
    public Task<bool> BootstrapReset(int wsObj)
    {
        return Task.Run(() =>
        {
            try
            {
                // SaveFlashAttributes with true triggers the reset. Errors are logged and then
                // rethrown to whoever awaits the task.
                GARSAREXHelper.BLConnection.SaveFlashAttributes(wsObj, true);
                return true;
            }
            catch (Exception e)
            {
                logger.Warn(e);
                throw;
            }
        });
    }

    /// <summary>
    /// reads the weld set user sector data
    /// </summary>
    /// <returns>data</returns>
    public Task<UserWeldSetSector> ReadWeldSetSector()
    {
        return Task.Run(() =>
        {
            UserWeldSetSector uSector = new UserWeldSetSector();
            uSector.Read(0);
            return uSector;
        });
    }

    public Task WaitUntilSystemReady()
    {
        return Task.Run(() =>
        {
            // wait for the machine to respond then go to the next screen
            // 10 second is the max
            return CommonHelpers.WaitForSystemIsReady(10000);
        });
    }
    #endregion

    /// <summary>
    /// method to determine if the attributes needed for Remote Troubleshooting (checkpoints)
    /// are available - if so we should prompt the user
    /// </summary>
    /// <param name="pmMachine"></param>
    /// <returns>true if remote troubleshooting is possible</returns>
    public bool IsCheckpointEnabled(ProductionMonitoringMachine pmMachine)
    {
        List<PowerWaveManagerProdMonModule> prodMonmodules = new();
        pmMachine.RealizeObjects(prodMonmodules);

        foreach (PowerWaveManagerProdMonModule pwmod in prodMonmodules)
        {
            if (ReadSaaS.GetSaasEnabled(pwmod.EnObj))
            {
                // A module qualifies only when SaaS is enabled on it and its diagnostics level
                // reads exactly 17.
                if (GARSAREXHelper.BLConnection.ReadShortAttribute(pwmod.PmObj, Attributes.General.Diagnostics_Level) ==
                    17)
                    return true;
            }
        }

        return false;
    }

    public void SetECOTestMode()
    {
        if (WeldContObj <= 0)
            return;

        EcoMode = ReadWeldController.GetEcoTestMode(WeldContObj);
        // This is the S700 path only when the ECO mode was read and software version 0 contains
        // "S36600". It decides between the two test sequences.
        S700Eco = EcoMode is not null && ReadGeneral.GetSoftwareVersion(0).Contains("S36600");

        // EcoMode.Value throws if the ECO test mode read returned null.
        WeldProcedureDataExtended wpd = ReadWeldController.GetExtendedWeldProcedureData(WeldContObj, EcoMode.Value);
        EcoMinWorkpoint = wpd.workpointLowLim;
        EcoMaxWorkpoint = wpd.workpointHighLim;
    }

    public void SetECOTestCurrentSetpoint(ushort val)
    {
        // store it
        EcoWorkpoint = val;
        // Only the S700 path writes the setpoint at once. The other path applies EcoWorkpoint
        // later, in StartECOModeTest.
        if (S700Eco)
            WriteWeldController.SetWorkPoint(WeldContObj, val);
    }

    public bool WelderOutputIsOn()
    {
        return ReadWeldController.GetOutputCommand(WeldContObj);
    }

    public void TurnWeldControllerOutputOff()
    {
        WriteWeldController.TurnOffOutput(WeldContObj);
    }

    public void TurnWeldControllerOutputOn()
    {
        WriteWeldController.TurnOnOutput(WeldContObj);
    }

    public bool WeldSequencerFeederTriggerIsOn()
    {
        return ReadWeldSequencer.GetGroupTrigger(WeldSeqObj, 0);
    }

    public void TurnOffWeldSequencerFeederTrigger()
    {
        try
        {
            int triggerSource = 0;
            bool triggerOn = ReadWeldSequencer.GetGroupTrigger(WeldSeqObj, triggerSource);
            if (triggerOn)
            {
                WriteWeldSequencer.SetGroupTrigger(WeldSeqObj, triggerSource, false);
            }
        }
        catch (Exception e)
        {
            logger.Error(e.Message);
        }
    }

    public void RestoreAfterECOTest()
    {
        // savedWeldMode is set by StartECOModeTest. Until that has run it stays null, so this
        // restore returns without doing anything.
        if (savedWeldMode == null)
            return;

        // push back in the saved weld mode
        if (S700Eco)
        {
            WriteWeldController.SetWeldMode(WeldContObj, savedWeldMode.Value);
        }
        else
        {
            // The trigger and output are switched off and given 500 ms to settle before the
            // process is changed back.
            TurnOffWeldSequencerFeederTrigger();
            TurnWeldControllerOutputOff();
            Thread.Sleep(500);

            // Set the saved process back
            WriteUserInterface.SetSelectedProcess(UIObj, savedWeldProcess);
            // ui was created in StartECOModeTest. Calling this without that method having run
            // first leaves ui null.
            ui.SendProcedureMemories();
            WriteUserInterface.WriteGunStatus(UIObj, savedGunStatus);
        }
    }

    public Task StartECOModeTest()
    {
        return Task.Run(() =>
        {
            // this should have been set this during the task to set this true, but if
            // we end up here with S700 support and it is null - just set it again
            EcoMode ??= ReadWeldController.GetEcoTestMode(WeldContObj);

            if (S700Eco)
            {
                // Set the ECO mode weld mode
                savedWeldMode = (int)ReadWeldController.GetWeldMode(WeldContObj);
                WriteWeldController.SetWeldMode(WeldContObj, EcoMode.Value);
                
                // Output is enabled only 500 ms after the weld mode write, so the mode change is
                // in place before the output comes on.
                Thread.Sleep(500);
                
                // Turn weld output on
                // Must delay this until arc-in and .5 seconds 
                TurnWeldControllerOutputOn();
                return;
            }

            // get User Interface with the highest valid weld process and
            // save it away for restoring when we're finished
            int? ui2Obj = ReadUserInterface.CheckForGUIDisplay();
            // .Value throws when no GUI display is found.
            UIObj = ui2Obj.Value;
            savedWeldProcess = ReadUserInterface.GetSelectedProcess(UIObj);
            savedWeldMode = (int)ReadWeldController.GetWeldMode(WeldContObj);

            ui = new GUIDisplay(UIObj, false);
            ui.GUISetupMemory((ushort)EcoMode.Value, RemoteAccessory.None);
            
            // fills memory with default MIG memory,
            // this is the best way to fill this memory so
            // we're not transmitting potentially illegal settings during the mode change
            ui.ReadProcedureMemories();
            
            //
            // now say we're SMAW and set workpoint
            //
            var gsm = ui.ReadSampleMemory();
            // The file type and parameter ID 60 are fixed values used to select the workpoint
            // parameter. Only the first matching parameter is changed.
            gsm.FirmwareFileType = (FirmwareFileType)31;
            foreach (var gsp in gsm.MemoryFiles[0].MemoryBanks[0].UserMemories[0].Parameters)
            {
                // set workpoint to starting value
                if (gsp.ID != 60) continue;
                gsp.Value = EcoWorkpoint;
                break;
            }

            // save it away...we'll need it again later.
            savedGunStatus = ReadUserInterface.ReadGunStatus(UIObj);

            // Turn off gun functions:
            //    - jog lock on
            //    - autocheck test button disable
            //    - preflow / postflow
            uint gunStatus = savedGunStatus & 0xFFFFFFF7;  // clear jog lock
            // The mask 0xFFF7FFFF clears bit 19. The original value is kept in savedGunStatus.
            gunStatus &= 0xFFF7FFFF;  // disable test button AND preflow/postflow
            WriteUserInterface.WriteGunStatus(UIObj, gunStatus);

            // copy memory to onboard
            gsm.SendMemoryToMachineProcedureMemory(ui.ObjAddress, 0, 1, 1, gsm.MemoryFiles[0].MemoryBanks[0].ProcessType.Value);

            // Wait for weld controller to set specified weld mode 
            Thread.Sleep(1000);
        
            // Set the SMAW process
            // used in eco to make graphics look better
            var smaw = GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(UIObj,
                Attributes.UserInterface.Selected_Process).Where(v => v.EnumString.StartsWith("SMAW")).FirstOrDefault();
            // If no process starts with "SMAW", smaw is null and this line throws.
            WriteUserInterface.SetSelectedProcess(UIObj, (byte)smaw.EnumValue);

            // wait
            Thread.Sleep(1000);

            // enable the feeder trigger to really make it look like we're arcing
            // for this exercise the trigger is group 0
            WriteWeldSequencer.SetGroupTrigger(WeldSeqObj, 0, true);

            // check that we made it
            Thread.Sleep(1000);
            // indicates we did it right
            if (ReadWeldSequencer.GetWeldMode(WeldSeqObj) != EcoMode)
                throw new InvalidOperationException("Unable to switch to ECO test mode.");
        });
    }

    public void PutMachineIntoHibernation(int wsObj)
    {
        WriteWeldSequencer.PutIntoHibernation(wsObj);
    }

    public void SetupECOMemory(int mode)
    {
        //
        // SetUpEcoMemory action is formatted like this:
        // mode selection  [range 0 - 63]
        // target UI       [range 0 - 16]
        // command         [0 = set eco type, 1 = Save Memory]
        // Memory Select   [Uimem - 0, Jogmem - 1]  (irrelevant for Set eco type command)
        // Memory Index    [Invalid - 0, Accept button, Cancel button, Test Button (15)] (Irrelevant for Set Eco type command)
        // Alloc Override  [0] - doesn't seem to be used
        var param = new byte[12];
        
        // The layout is: bytes 0-1 hold the mode, bytes 2-5 are zero, bytes 6-7 are zero, and
        // bytes 8-11 are zero, all after conv_endian.
        Array.Copy(BitConverter.GetBytes(((ushort)mode).conv_endian()), 0, param, 0, 2);
        Array.Copy(BitConverter.GetBytes(0.conv_endian()), 0,
            param, 2, 4);
        param[6] = 0x00;
        param[7] = 0x00;
        Array.Copy(BitConverter.GetBytes(0.conv_endian()), 0,
            param, 8, 4);

        var ui2Obj = ReadUserInterface.CheckForGUIDisplay();
        // Unlike StartECOModeTest, a missing UI is reported as an InvalidOperationException.
        if (ui2Obj == null)
            throw new InvalidOperationException("No valid User Interface exists.");
        GARSAREXHelper.BLConnection.Action(ui2Obj.Value, Actions.UserInterface.Set_Up_ECO_Memory, param);
    }

    public static bool NTPHostnameIsInvalidOrUnspecified(string hostname)
    {
        // Hostnames of fewer than 3 characters are treated as unset. No other check is made on the
        // format.
        return string.IsNullOrEmpty(hostname) || hostname.Length < 3;
    }
}
