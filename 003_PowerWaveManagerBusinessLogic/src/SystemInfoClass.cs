using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NLog;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Holds one module's identity, versions and checksums, and runs the log clearing and latched
    /// fault queries that act on all connected modules.
    /// </summary>
    public class SystemInfoClass
    {
        private const string Information = "information";
        private const string Error = "error";
        private const string Card = "card";
        private const string Check = "check";
        private const string Exclamation = "exclamation";
        private const string BookEvent = "book_event";
        private const string Pw455M = "pw455m";
        private Logger logger = LogManager.GetCurrentClassLogger();

        public SystemInfoClass(bool utc)
        {
            UsingUtc = utc;
        }

        /// <summary> Gets a value indicating whether the current system is running on UTC time.</summary>
        public bool UsingUtc { get; private set; }

        /// <summary> Gets the GARSAREX object ID.</summary>
        public int ObjectId { get; private set; }

        /// <summary> Gets the software version.</summary>
        public string SoftwareVersion { get; private set; }

        /// <summary> Gets the hardware version.</summary>
        public string HardwareVersion { get; private set; }

        /// <summary> Gets the serial number of this system.</summary>
        public string SerialNumber { get; private set; }

        /// <summary> Gets the main code version.</summary>
        public string MainCodeVersion { get; private set; }

        /// <summary> Gets the boot code version.</summary>
        public string BootCodeVersion { get; private set; }

        /// <summary> Gets the parameter version.</summary>
        public string ParamVersion { get; private set; }

        /// <summary> Gets the FPGA version.</summary>
        public string FpgaVersion { get; private set; }

        /// <summary> Gets the DSP version.</summary>
        public string DspVersion { get; private set; }

        /// <summary> Gets the weld set version.</summary>
        public string WeldSetVersion { get; private set; }

        /// <summary> Gets the weld set format.</summary>
        public string WeldSetFormat { get; private set; }

        /// <summary> Gets the weld set 1 version.</summary>
        public string WeldSet1Version { get; private set; }

        /// <summary> Gets the weld set 2 version.</summary>
        public string WeldSet2Version { get; private set; }

        /// <summary> Gets the weld set user version.</summary>
        public string WeldSetUserVersion { get; private set; }

        /// <summary> Gets the fgen engine version.</summary>
        public string FgeNversion { get; private set; }

        /// <summary> Gets the weld set chosen by the select weld set io.</summary>
        public uint TheSelectWeldSet { get; private set; }

        /// <summary> Gets the check sum of the main code.</summary>
        public uint MainCodeChecksum { get; private set; }

        /// <summary> Gets the check sum of the boot code.</summary>
        public uint BootCodeChecksum { get; private set; }

        /// <summary> Gets the check sum of the parameters code.</summary>
        public uint ParamChecksum { get; private set; }

        /// <summary> Gets the check sum of the weld set.</summary>
        public uint WeldSetChecksum { get; private set; }

        /// <summary> Gets the check sum of the weld set 1.</summary>
        public uint WeldSet1Checksum { get; private set; }

        /// <summary> Gets the check sum of the weld set 2.</summary>
        public uint WeldSet2Checksum { get; private set; }

        /// <summary> Gets the checksum of the user weld set.</summary>
        public uint WeldSetUserChecksum { get; private set; }

        /// <summary> Gets a value indicating whether this module has select weldset options.</summary>
        public bool HasSelectWeldSetOptions { get; private set; }

        /// <summary> Gets the model name of the current module.</summary>
        public string ModelName { get; private set; }

        /// <summary>
        /// Clears the fatal and event logs on all of the modules.
        /// </summary>
        public async Task ClearSystemLogs()
        {
            // Collects one silicon serial number per physical module so that each module's fatal
            // log is cleared once, even when it has several objects.
            var moduleSSNList = new List<ushort>();

            int[] objects = GARSAREXHelper.BLConnection.SearchObjects();
            int pfcAddr = GARSAREXHelper.BLConnection.SearchForObject(ObjectClass.PFC);
            ushort pfcSSN = 0;
            if (pfcAddr != 0)
            {
                pfcSSN = ReadGeneral.GetSiliconSerialNumber(pfcAddr);
            }

            foreach (int obj in objects)
            {
                // Only vendor 1 objects at embedded object 0 are taken, so each module shows up
                // through its first object only.
                if (ReadGeneral.GetVendorId(obj, false) == 1 &&
                    ReadGeneral.GetEmbeddedObjectNumber(obj) == 0)
                {
                    // retrieve the ssn
                    ushort ssn = ReadGeneral.GetSiliconSerialNumber(obj);
                    // The PFC is left out here and cleared on its own after all other modules have
                    // recovered.
                    if (pfcAddr != 0)
                    {
                        // we have a pfc, weed out duplicate entries and clear log for pfc later
                        if (ssn != pfcSSN)
                        {
                            moduleSSNList.Add(ssn);
                        }
                    }
                    else
                    {
                        // no pfc, no duplicates, just add the module to the list
                        moduleSSNList.Add(ssn);
                    }
                }
            }

            if (logger.IsTraceEnabled)
            {
                for (int i = 0; i < moduleSSNList.Count; i++)
                {
                    System.Diagnostics.Trace.WriteLine(
                        string.Format("SystemInfoForm:btnClearLogs_Click - moduleSSNList[{0:d}]={1:d}", i, moduleSSNList[i]));
                }
            }

            // The object list is searched again after each clear, since object numbers can change
            // while a module restarts; stale numbers must not be reused.
            foreach (ushort ssn in moduleSSNList)
            {
                // loop through all our objects
                foreach (int obj in objects)
                {
                    logger.Trace(string.Format(
                        "SystemInfoForm:btnClearLogs_Click - clear fatals: object={0:d} classID={1:d} readyStatus {2:d}",
                        obj,
                        General.numFatalErrors,
                        General.readyStatus));

                    if (ReadGeneral.GetSiliconSerialNumber(obj) == ssn)
                    {
                        logger.Trace(string.Format("SystemInfoForm:btnClearLogs_Click - clear fatals: ssn {0:d} obj {1:d}", ssn, obj));

                        try
                        {
                            GARSAREXHelper.BLConnection.ClearFatalLog(obj, true);
                            // One clear per serial number is enough, and the break stops the other
                            // objects of the same module from being cleared again.
                            break;
                        }
                        catch (Exception)
                        {
                            // for now I would like to ignore any exceptions. Otherwise we
                            // would have duplicate error messages presented to the user
                            break;
                        }
                    }
                }

                // give the system some time to recover
                await Task.Run(() => CommonHelpers.WaitForSystemIsReady(10000));

                // update objects list
                objects = GARSAREXHelper.BLConnection.SearchObjects();

                logger.Trace(
                    string.Format("SystemInfoForm:btnClearLogs_Click - recovering from clear fatals: number of objects found={0}", objects.Length));
            }

            // The PFC is cleared last and with PFC.resetFault, after the other modules are ready
            // again.
            if (pfcAddr != 0)
            {
                foreach (int obj in objects)
                {
                    logger.Trace(
                        string.Format("SystemInfoForm:btnClearLogs_Click - clear fatals: object={0:d} classID={1:d} readyStatus {2:d}", obj, 0, 1),
                        GARSAREXHelper.BLConnection.ReadShortAttribute(obj, General.numFatalErrors),
                        GARSAREXHelper.BLConnection.ReadByteAttribute(obj, General.readyStatus));

                    if (ReadGeneral.GetSiliconSerialNumber(obj) == pfcSSN)
                    {
                        logger.Trace(string.Format("SystemInfoForm:btnClearLogs_Click - clear PFC fatals: ssn {0:d} obj {1:d}", pfcSSN, obj));

                        try
                        {
                            GARSAREXHelper.BLConnection.ClearFatalLog(obj, PFC.resetFault, true);
                        }
                        catch (Exception)
                        {
                            // for now I would like to ignore any exceptions. Otherwise we
                            // would have duplicate error messages presented to the user
                        }

                        // The break is outside the try, so a failed PFC clear still ends the
                        // search and is not tried on another object.
                        break;
                    }
                }

                // give the system some time to recover
                await Task.Run(() => CommonHelpers.WaitForSystemIsReady(10000));

                // update objects list
                objects = GARSAREXHelper.BLConnection.SearchObjects();

                logger.Trace(string.Format(
                    "SystemInfoForm:btnClearLogs_Click - recovering from clear PFC fatals: number of objects found={0}",
                    objects.Length));
            }

            // Event logs are cleared on every object found, not only on the objects in the serial
            // number list.
            ClearEventLogs(objects, moduleSSNList);

            // The PFC serial number is added back only now, so the clear date is written to it
            // along with the other modules.
            if (pfcAddr != 0)
            {
                // add the pfc back to the list
                moduleSSNList.Add(pfcSSN);
            }

            // write the clear log date to all generic modules
            WriteClearLogDate(objects, moduleSSNList);
        }

        /// <summary>
        /// Gets the list of system information for all connected modules.
        /// </summary>
        /// <param name="systemInfo">An empty instance of a SystemInfoClass.</param>
        /// <returns>A list of SystemInfoClass objects.</returns>
        public List<SystemInfoClass> GetInfoList(SystemInfoClass systemInfo)
        {
            // The instance passed in is filled with the first module and put into the list, so the
            // caller must not reuse it afterwards.
            var infoList = new List<SystemInfoClass>();

            // get all the objects
            int[] objects = GARSAREXHelper.BLConnection.SearchObjects();

            // find the master Ethernet and determine if it is using UTC
            int masterEnetObj = GARSAREXHelper.FindMasterEthernetObject();
            // UsingUtc keeps its constructor value when no master Ethernet object is found (-1);
            // new entries take on whatever value it has then.
            if (masterEnetObj != -1)
            {
                UsingUtc = GARSAREXHelper.IsMachineOnUtcTime(masterEnetObj);
            }

            // loop through all of the objects
            ushort ssnOfLastObj = 0;
            for (int i = 0; i < objects.Length; i++)
            {
                ushort ssn = ReadGeneral.GetSiliconSerialNumber(objects[i]);
                // Neighbouring objects with the same serial number belong to one module and are
                // skipped; i == 0 is needed because the first module may have serial number 0,
                // which is also the start value. Objects of one module that are not next to each
                // other are listed again.
                if (ssn != ssnOfLastObj || i == 0)
                {
                    ssnOfLastObj = ssn;
                    systemInfo.ReadFromMachine(objects[i]);

                    // add it to the list
                    infoList.Add(systemInfo);
                    // A fresh instance is made for each module so that list entries do not share
                    // state.
                    systemInfo = new SystemInfoClass(UsingUtc);
                }
            }

            return infoList;
        }

        /// <summary>
        /// Gets a list of system information for all connected modules.
        /// </summary>
        /// <param name="backupSystemInfo">Backed up module info.</param>
        /// <returns>A list of SystemInfo objects.</returns>
        public List<SystemInfoClass> GetInfoListForBackup(List<PowerWaveManager.BusinessLogic.BackupClasses.SystemInfo> backupSystemInfo)
        {
            var infoList = new List<SystemInfoClass>();

            foreach (PowerWaveManager.BusinessLogic.BackupClasses.SystemInfo info in backupSystemInfo)
            {
                // The backup holds no weld set format or fgen version, so both are set to empty;
                // the split weld set fields stay null and are left out of the report.
                var infoClass = new SystemInfoClass(UsingUtc)
                {
                    BootCodeChecksum = info.bootChecksum,
                    BootCodeVersion = info.bootVer,
                    DspVersion = info.dspVer,
                    FpgaVersion = info.fpgaVer,
                    HardwareVersion = info.hardwareRev,
                    MainCodeChecksum = info.mainChecksum,
                    MainCodeVersion = info.mainVer,
                    ModelName = info.moduleName,
                    ParamChecksum = info.paramChecksum,
                    ObjectId = (int)info.obj0Class,
                    ParamVersion = info.paramVer,
                    SerialNumber = info.serialNo,
                    SoftwareVersion = info.firmwareRev,
                    WeldSetChecksum = info.weldSetChecksum,
                    WeldSetVersion = info.weldSet,
                    WeldSetFormat = string.Empty,
                    FgeNversion = string.Empty,
                };
                infoList.Add(infoClass);
            }

            return infoList;
        }

        /// <summary>
        /// Reads the module info from a correct Object Id.
        /// </summary>
        /// <param name="obj">Object Id</param>
        public void ReadFromMachine(int obj)
        {
            ObjectId = obj;

            ModelName = ReadGeneral.GetModuleModelName(ObjectId);
            SoftwareVersion = ReadGeneral.GetSoftwareVersion(ObjectId);
            ObjectClass classId = (ObjectClass)ReadGeneral.GetClassId(ObjectId);
            HardwareVersion = ReadGeneral.GetHardwareVersion(ObjectId);

            // Only get serial number and other attribute of embedded object 0
            int embObj = -1;
            try
            {
                embObj = ReadGeneral.GetEmbeddedObjectNumber(ObjectId);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }

            // The Ethernet module and objects other than embedded object 0 get "unknown" as serial
            // number. embObj stays -1 when reading it fails, which gives the same result.
            if (embObj == 0 && classId != ObjectClass.ArcLinkEnetModule)
            {
                // read serial number
                SerialNumber = ReadModule.GetBoardSerialNumber(ObjectId);

                // read additional information
                MainCodeVersion = ReadModule.GetMainCodeVersion(ObjectId);
                MainCodeChecksum = ReadModule.GetMainCodeChecksum(ObjectId);
                BootCodeVersion = ReadModule.GetBootCodeVersion(ObjectId);
                BootCodeChecksum = ReadModule.GetBootCodeChecksum(ObjectId);
                ParamVersion = ReadModule.GetParametersVersion(ObjectId);
                ParamChecksum = ReadModule.GetParametersChecksum(ObjectId);
                // Weld set, FPGA and DSP data are read only for inverter power modules; other
                // modules return here with those fields left as they were.
                if ((ObjectClass)ReadGeneral.GetClassId(ObjectId) != ObjectClass.InverterPower)
                {
                    return;
                }

                // read weld set info
                FpgaVersion = ReadModule.GetFPGAVersion(ObjectId);
                DspVersion = ReadModule.GetDSPVersion(ObjectId);

                // clear these every time
                HasSelectWeldSetOptions = false;

                // inverter should be the following embedded object
                int weldCont = ObjectId + 1;

                HasSelectWeldSetOptions = ReadWeldController.GetWeldSetSelectOptions(weldCont);
                if (HasSelectWeldSetOptions)
                {
                    TheSelectWeldSet = ReadWeldController.GetSelectWeldSet(weldCont);

                    WeldSet1Version = ReadWeldController.GetTheWeldSet1Version(weldCont);
                    WeldSet1Checksum = ReadWeldController.GetTheWeldSet1Checksum(weldCont);
                    WeldSet2Version = ReadWeldController.GetWeldSet2Version(weldCont);
                    WeldSet2Checksum = ReadWeldController.GetWeldSet2Checksum(weldCont);
                    WeldSetUserVersion = ReadWeldController.GetWeldSetUserVersion(weldCont);
                    WeldSetUserChecksum = ReadWeldController.GetWeldSetUserChecksum(weldCont);

                    // When all three split weld set versions are empty, only the single weld set
                    // version and checksum are read.
                    if (WeldSet1Version == string.Empty && WeldSet2Version == string.Empty && WeldSetUserVersion == string.Empty)
                    {
                        // this is most likely an older module and the weld sets
                        // will be displayed only under weldset version
                        WeldSetVersion = ReadWeldController.GetWeldSetVersion(weldCont);
                        WeldSetChecksum = ReadHelpers.GetWeldSetChecksum(weldCont, WeldController.weldSetChksum);
                    }
                }
                else
                {
                    WeldSetVersion = ReadWeldController.GetWeldSetVersion(weldCont);
                    WeldSetChecksum = ReadHelpers.GetWeldSetChecksum(weldCont, WeldController.weldSetChksum);
                }

                WeldSetFormat = ReadWeldController.GetWeldSetFormat(ObjectId);
                FgeNversion = ReadWeldSequencer.GetFgenVersion(ObjectId);
            }
            else
            {
                // objects on additional PS do not have serial number information
                SerialNumber = Localizer.GetLocalizedUIString("msg_Unknown");
            }
        }

        /// <summary>
        /// Generates a log clear date.
        /// </summary>
        /// <returns>The newly generated date.</returns>
        public uint GenerateLogClearDate()
        {
            // Tries again every 500 ms while the encoded date equals ClearLogTimeDefault, so the
            // value written can be told apart from the default. It can block the caller for as
            // long as the date keeps encoding to that default.
            uint date;

            for (;;)
            {
                date = Functions.DateTimeToLogClearDate(DateTime.Now);
                if (date != Functions.ClearLogTimeDefault)
                {
                    break;
                }

                System.Threading.Thread.Sleep(500);
            }

            return date;
        }

        /// <summary>
        /// Clears the event log for each module.
        /// </summary>
        /// <param name="objects">int list of objects.</param>
        /// <param name="moduleSSNList">list of SSNs.</param>
        public void ClearEventLogs(int[] objects, List<ushort> moduleSSNList)
        {
            foreach (int eventObj in objects) // clear event logs
            {
                try
                {
                    // An ArcLinkError from one object is skipped so the remaining objects are
                    // still cleared.
                    GARSAREXHelper.BLConnection.ClearEventLog(eventObj);
                }
                catch (ArcLinkError)
                {
                    ////do not mark as an exception
                    ////catch error because memory(FRAM) capacity of the module is too small
                }
            }
        }

        /// <summary>
        /// Writes the LogClearDate attribute.
        /// </summary>
        /// <param name="objects">int list of objects.</param>
        /// <param name="moduleSSNList">list of SSNs.</param>
        public void WriteClearLogDate(int[] objects, List<ushort> moduleSSNList)
        {
            // One date is made once and shared, so every module gets the same clear date.
            uint date = GenerateLogClearDate();
            foreach (ushort ssn in moduleSSNList)
            {
                foreach (int obj in objects)
                {
                    if (ReadGeneral.GetSiliconSerialNumber(obj) == ssn)
                    {
                        try
                        {
                            GARSAREXHelper.BLConnection.WriteLongAttribute(obj, Module.logDate, date);
                        }
                        catch
                        {
                            // continue anyway: probably just not a generic module
                            // no harm in not clearing the log data
                        }

                        // Only the first object with a matching serial number gets the date,
                        // whether or not the write worked.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the list of Wire Drive latched errors.
        /// </summary>
        /// <param name="objectId">The object ID.</param>
        /// <returns>A string list containing the errors.</returns>
        public List<string> GetWireDriveLatchedErrors(int objectId)
        {
            // The loop below sets this to the last enum value, which it takes as the highest known
            // fault bit. Bits above it are then reported as unknown.
            int wcOkToWeldMask = (int)WeldContLatchFault.wvtErrorLatchMask;
            // int.MinValue is the sign bit 0x80000000. The shift loop stops when it gets there,
            // and this bit is checked on its own afterwards.
            int noFaults = int.MinValue;
            var messageStrings = new List<string>();

            uint faults;
            try
            {
                // If the read fails, faults is 0 and an empty list is returned.
                faults = ReadHelpers.GetFirstLatchFault(objectId, WireDrive.wvtLatchStatus);
            }
            catch
            {
                faults = 0;
            }

            // check which bit is set
            foreach (WireDriveLatchFault status in Enum.GetValues(typeof(WireDriveLatchFault)))
            {
                // check which bit is set
                if ((faults & (int)status) != 0)
                {
                    // bit is set - add error name message
                    messageStrings.Add(GARSAREXGetLocalizedEnumString(status));
                }

                wcOkToWeldMask = (int)status;
            }

            // if we already found one or more faults, return now
            if (messageStrings.Count != 0)
            {
                // Unknown bits are reported only when no known fault bit is set.
                return messageStrings;
            }

            // starting to declare unknown because there is no other fault to be detected
            // report unknown faults in bits that are higher than any known fault
            for (int uknown = wcOkToWeldMask << 1; uknown != noFaults; uknown <<= 1)
            {
                // check if unknown bit is set
                if ((faults & uknown) != 0)
                {
                    // bit is set - add unknown -0x00000000 error name message
                    messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", uknown));
                }
            }

            // report unknown fault in MSB if any
            if ((faults & noFaults) != 0)
            {
                messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", noFaults));
            }

            // report unknown faults in bits that are lower than any known fault
            int uknownPrev = 0x00000002;
            const int uknownMask = 0x00000100;
            for (int uknown = uknownPrev << 1; uknown != uknownMask; uknown <<= 1)
            {
                // check if unknown bit is set
                if ((faults & uknown) != 0)
                {
                    // bit is set - add unknown -0x00000000 error name message
                    messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", uknown));
                }
            }

            // report unknown faults in bits that are higher than any known fault MSB
            // E-0663 (Bit 10 Bad Key)
            // E-0665 (Bit 12 Bad Key)
            // E-0667 (Bit 14 Bad Key)
            // E-0668 (Bit 15 Bad Key)
            if ((faults & 0x0000400) != 0)
            {
                messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", 0x00000400));
            }

            if ((faults & 0x0001000) != 0)
            {
                messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", 0x00001000));
            }

            if ((faults & 0x0004000) != 0)
            {
                messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", 0x00004000));
            }

            if ((faults & 0x0008000) != 0)
            {
                messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", 0x00008000));
            }

            return messageStrings;
        }

        /// <summary>
        /// Gets the list of Water Cooler Latched Errors.
        /// </summary>
        /// <param name="objectId">The object ID.</param>
        /// <returns>A string list containing the errors.</returns>
        public List<string> GetWaterCoolerLatchedErrors(int objectId)
        {
            int wcOkToWeldMask = (int)WeldContLatchFault.wvtErrorLatchMask;
            int noFaults = int.MinValue;
            var messageStrings = new List<string>();

            // Unlike the wire drive method, a failed read is not caught here and reaches the
            // caller.
            uint faults = ReadHelpers.GetFirstLatchFault(objectId, WeldController.wvtLatchStatus);

            // check which bit is set
            foreach (WeldContLatchFault status in Enum.GetValues(typeof(WeldContLatchFault)))
            {
                // check which bit is set
                if ((faults & (int)status) != 0)
                {
                    // bit is set - add error name message
                    messageStrings.Add(GARSAREXGetLocalizedEnumString(status));
                }

                // As in the wire drive method, this ends up as the last enum value and sets where
                // the unknown-bit search starts.
                wcOkToWeldMask = (int)status;
            }

            // if we already found one or more faults, return now
            if (messageStrings.Count != 0)
            {
                return messageStrings;
            }

            // starting to declare unknown because there is no other fault to be detected
            // report unknown faults in bits that are higher than any known fault
            for (int uknown = wcOkToWeldMask << 1; uknown != noFaults; uknown <<= 1)
            {
                // check if unknown bit is set
                if ((faults & uknown) != 0)
                {
                    // bit is set - add unknown -0x00000000 error name message
                    messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", uknown));
                }
            }

            // report unknown fault in MSB if any
            if ((faults & noFaults) != 0)
            {
                messageStrings.Add(GARSAREXGetLocalizedUIString("msg_Unknown") + string.Format("- 0x{0:x8}", noFaults));
            }

            return messageStrings;
        }

        /// <summary>
        /// Adds the module information to the report text.
        /// </summary>
        /// <param name="moduleInfo">Module info.</param>
        /// <returns>module info text.</returns>
        public System.Text.StringBuilder AddModuleInfoToReport(SystemInfoClass moduleInfo)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("===========================================");
            sb.Append(Environment.NewLine);
            sb.Append("Module Name: " + moduleInfo.ModelName);
            sb.Append(Environment.NewLine);
            sb.Append("Basic Information--------------------------");
            sb.Append(Environment.NewLine);
            sb.Append("Software Version: " + moduleInfo.SoftwareVersion);
            sb.Append(Environment.NewLine);
            sb.Append("Hardware Version: " + moduleInfo.HardwareVersion);
            sb.Append(Environment.NewLine);
            sb.Append("Serial Number: " + moduleInfo.SerialNumber);
            sb.Append(Environment.NewLine);
            sb.Append("Advanced Information-----------------------");
            sb.Append(Environment.NewLine);
            sb.Append("Boot Code Version: " + moduleInfo.BootCodeVersion);
            sb.Append(Environment.NewLine);
            sb.Append("Boot Code Check Sum: " + moduleInfo.BootCodeChecksum.ToString("X") + " (h)");
            sb.Append(Environment.NewLine);
            sb.Append("Main Code Version: " + moduleInfo.MainCodeVersion);
            sb.Append(Environment.NewLine);
            sb.Append("Main Code Check Sum: " + moduleInfo.MainCodeChecksum.ToString("X") + " (h)");
            sb.Append(Environment.NewLine);
            sb.Append("Parameter Table Version: " + moduleInfo.ParamVersion);
            sb.Append(Environment.NewLine);
            sb.Append("Parameter Table Check Sum: " + moduleInfo.ParamChecksum.ToString("X") + " (h)");
            sb.Append(Environment.NewLine);
            // FPGA is left out only when null, as for modules other than inverters; an empty
            // version still prints a line.
            if (moduleInfo.FpgaVersion != null)
            {
                sb.Append("FPGA Version: " + moduleInfo.FpgaVersion);
                sb.Append(Environment.NewLine);
            }

            // Each weld set block starts with its own line break, and two line breaks end the
            // module block.
            if (!string.IsNullOrEmpty(moduleInfo.WeldSetVersion))
            {
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set Filename: " + moduleInfo.WeldSetVersion);
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set Check Sum: " + moduleInfo.WeldSetChecksum.ToString("X") + " (h)");
            }

            if (!string.IsNullOrEmpty(moduleInfo.WeldSet1Version))
            {
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set 1 Filename: " + moduleInfo.WeldSet1Version);
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set 1 Check Sum: " + moduleInfo.WeldSet1Checksum.ToString("X") + " (h)");
            }

            if (!string.IsNullOrEmpty(moduleInfo.WeldSet2Version))
            {
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set 2 Filename: " + moduleInfo.WeldSet2Version);
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set 2 Check Sum: " + moduleInfo.WeldSet2Checksum.ToString("X") + " (h)");
            }

            if (!string.IsNullOrEmpty(moduleInfo.WeldSetUserVersion))
            {
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set User Filename: " + moduleInfo.WeldSetUserVersion);
                sb.Append(Environment.NewLine);
                sb.Append("Weld Set User Check Sum: " + moduleInfo.WeldSetUserChecksum.ToString("X") + " (h)");
            }

            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);

            return sb;
        }

        /// <summary>
        /// Gets the complete list of fatal log entries.
        /// </summary>
        /// <param name="objectId">The object ID.</param>
        /// <returns>The complete list.</returns>
        public List<FatalLogEntry> GetFatalLogEntries(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadFatalLogFull(objectId);
        }

        /// <summary>
        /// Gets the localized version of a string.
        /// </summary>
        /// <param name="enumValue">String to localize.</param>
        /// <returns>Newly localized string.</returns>
        public string GARSAREXGetLocalizedEnumString(object enumValue)
        {
            return GARSAREX.Localizer.GetLocalizedEnumString(enumValue);
        }

        /// <summary>
        /// Gets the localized version of a string.
        /// </summary>
        /// <param name="uiString">String to localize.</param>
        /// <returns>Newly localized string.</returns>
        public string GARSAREXGetLocalizedUIString(string uiString)
        {
            return GARSAREX.Localizer.GetLocalizedUIString(uiString);
        }
    }
}
