/*
 * Queries and configures a welding machine over one shared GARSAREX connection. SetConnection
 * stores the connection in BLConnection and derives the model flags, and the other helpers and the
 * Read* classes then read attributes through it. Most finders walk ReadHelpers.GetObjectList and
 * pick an object by its class ID and by which classes came before it, returning -1 or null when
 * nothing matches. Capability checks look for firmware file addresses, the trim helpers decode
 * big-endian limit replies and scale them by a reported power of ten, and VerifyGarsarexHeader
 * checks a firmware file's magic bytes, length and byte-sum checksum. Many helpers swallow errors
 * and return a default, while SystemIsReady logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.FileOps;
using NLog;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class GARSAREXHelper
    {
        //-------------------------------------------------------------------

        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Length of the fixed header at the start of a firmware file; VerifyGarsarexHeader copies and
        /// checks exactly this many bytes.
        /// </summary>
        public static int FileHeaderSize
        {
            get { return 64; }       
        }

        /// <summary>
        /// Used by every method here and by ReadAnyBus, ReadAnybusCompactCom, ReadContactor and
        /// ReadDeviceNet. It changes only through SetConnection and is null until then, so
        /// GetWorkpointRelativeLimits returns null and direct uses elsewhere throw
        /// NullReferenceException.
        /// </summary>
        public static GARSAREX_Connection BLConnection { get; private set; }

        /// <summary>
        /// True when ReadUserInterface.CheckForGUIDisplay returned a value during SetConnection.
        /// </summary>
        public static bool UsesGUIDisplay { get; private set; }

        /// <summary>
        /// Set in SetConnection when the software version string contains "S33329".
        /// </summary>
        public static bool IsPipeFab { get; private set; }

        /// <summary>
        /// Assigned only by SetTrueEnergy, not by SetConnection, so it holds the result of the last
        /// SetTrueEnergy or MachineHasWeldScore call.
        /// </summary>
        public static bool IsTrueEnergy { get; private set; }

        /// <summary>
        /// Set in SetConnection when the model number contains "flextec", matched
        /// case-insensitively.
        /// </summary>
        public static bool IsFlextec { get; private set; }

        /// <summary>
        /// Stores the connection first and then reads the three flags over it. A null connection is
        /// stored, but the flags keep their values from the previous connection.
        /// </summary>
        public static void SetConnection(GARSAREX_Connection connection)
        {
            BLConnection = connection;

            if (connection == null)
            {
                return;
            }

            IsPipeFab = ReadGeneral.GetSoftwareVersion().Contains("S33329");
            UsesGUIDisplay = ReadUserInterface.CheckForGUIDisplay().HasValue;

            var mn = ReadGeneral.GetModelNumber();
            IsFlextec = mn.ToLower().Contains("flextec");
        }

        /// <summary>
        /// Returns the first object ID, in list order, whose class ID equals the requested class.
        /// Returns -1 when no object matches, including when the list is empty.
        /// </summary>
        public static int GetObjectId(ObjectClass objToSearch)
        { 
            var objects = ReadHelpers.GetObjectList();
            foreach (var index in objects)
            {
                if (ReadGeneral.GetClassId(index) == (ushort)objToSearch)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// The object list's order decides the result, not the order of objsToSearch. With [A, B],
        /// the first object of class A or B wins.
        /// </summary>
        public static int GetObjectId(List<ObjectClass> objsToSearch)
        {
            var objects = ReadHelpers.GetObjectList();
            foreach (var index in objects)
            {
                ObjectClass classId = (ObjectClass)ReadGeneral.GetClassId(index);
                if (objsToSearch.Contains(classId))
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Collects matches class by class, so results are grouped in the order of classTypes. A
        /// class listed twice adds its matches twice. Each entry is the match's position in the
        /// object list.
        /// </summary>
        public static List<int> GetObjectIdList(List<ObjectClass> classTypes)
        {
            var foundObjects = new List<int>();

            var objects = ReadHelpers.GetObjectList();
            foreach (var objectClass in classTypes)
            {
                for (int i = 0; i < objects.Length; ++i)
                {
                    if (BLConnection.ReadShortAttribute(objects[i], Attributes.General.ObjectClass) == (ushort)objectClass)
                        foundObjects.Add(i);
                }
            }
            return foundObjects;
        }

        /// <summary>
        /// True when the firmware directory of prodMonObjId reports a nonzero start address for the
        /// weld_score file. Errors from the address lookup or the memory read propagate.
        /// </summary>
        public static bool MachineHasWeldScore(int prodMonObjId)
        {
            bool hasWeldScore = false;
            UInt32 startAddress = 0;
            UInt32 size = 0;
            ReadHelpers.GetFirmwareAddress(prodMonObjId, FirmwareFileType.weld_score, ref startAddress, ref size);
            if (size>0 && startAddress>0)
            {
                Functions.conv_endian( BitConverter.ToUInt32( ReadHelpers.ReadMemory(prodMonObjId, startAddress, 8), 0));
            }
            if (startAddress != 0)
                hasWeldScore = true;

            // Rescanning here refreshes IsTrueEnergy on every weld-score check, and a TrueEnergy
            // machine always reports no weld score.
            SetTrueEnergy();
            if (IsTrueEnergy)
                hasWeldScore = false;

            return hasWeldScore;
        }

        /// <summary>
        /// Uses the first production monitoring object; when there is none, -1 is passed on
        /// unchanged.
        /// </summary>
        public static bool MachineHasWeldScore()
        {
            return MachineHasWeldScore(GetMasterProdMonObject());
        }
       //---------------------------------------------------------

        public static void SetTrueEnergy()
        {
            IsTrueEnergy = false;
            int currentObject = -1;
            try
            {
                var objects = ReadHelpers.GetObjectList();
                for (int i = 0; i < objects.Length; ++i)
                {
                    var classID = ReadGeneral.GetClassId(i);
                    if (classID == (int)ObjectClass.WeldController)
                    {
                        if (logger.IsDebugEnabled)
                            currentObject = i;
                        ReadWeldController.GetMeterBoxVersion(i);
                        IsTrueEnergy = true;
                    }
                }
            }
            catch
            {
                IsTrueEnergy = false;
            }
            finally
            {
                logger.Trace("IsTrueEnergyBox: WC={0} isTrueEnergy={1}", currentObject, IsTrueEnergy);
            }
        }

        /// <summary>
        /// Same firmware-address test as MachineHasWeldScore, but for the user_preset file on
        /// object 0 and without the TrueEnergy override.
        /// </summary>
        public static bool MachineHasUserWeldSetCapability()
        {
            bool hasUserWeldSetCapability = false;
            UInt32 startAddress = 0;
            UInt32 size = 0;
            ReadHelpers.GetFirmwareAddress(0, FirmwareFileType.user_preset, ref startAddress, ref size);
            if (size > 0 && startAddress > 0)
            {
                Functions.conv_endian(BitConverter.ToUInt32(ReadHelpers.ReadMemory(0, startAddress, 8), 0));
            }
            if (startAddress != 0)
                hasUserWeldSetCapability = true;


            return hasUserWeldSetCapability;
        }

        /// <summary>
        /// A user interface ID above 0 gives true without any read. Otherwise the wire drive's
        /// preference list is read, and true needs a length of at least 2, since integer halving
        /// turns a length of 1 into 0. IDs of 0 or below count as absent, and an ArcLinkError gives
        /// false.
        /// </summary>
        public static bool WireDriveHasSetupParameters(int uiObjID, int wdObjID)
        {
            bool wireDriveSetUpParameters = false;

            if (uiObjID > 0)
            {
                wireDriveSetUpParameters = true;
            }
            else if (wdObjID > 0)  // only use the WCwdObjID if no UI is present
            {
                try
                {
                    wireDriveSetUpParameters = (Action.WireDriveGetPreferenceList(wdObjID).Length / 2) != 0;
                }
                catch (ArcLinkError)
                {
                    wireDriveSetUpParameters = false;
                }
                

            }
            else
            {
                wireDriveSetUpParameters = false;
            }
            return wireDriveSetUpParameters;
        }

        /// <summary>
        /// Returns "default" when there is no master ethernet object or when reading its e-mail
        /// machine name throws ArcLinkError. Other exceptions propagate.
        /// </summary>
        public static string GetMachineName()
        {
            string m = "default";

            int emailEmbObj = FindMasterEthernetObject();

            if (emailEmbObj < 0)
                return m;

            try
            {
                m = ReadEthernet.GetEmailMachineName(emailEmbObj);
                
            }
            catch (ArcLinkError)
            {
            }
            return m;
        }

        /// <summary>
        /// Find the master ethernet object.
        /// If not found, return -1
        /// Otherwise, returns an object ID
        /// </summary>
        /// <returns>object id or -1</returns>
        public static int FindMasterEthernetObject()
        {
            int mEthernetObjID = -1;

            // Find the master ethernet object
            try
            {
                // Looping through all the objects to get their ID.
                var objects = ReadHelpers.GetObjectList();

                // The flag is armed by class ID 0 or 1. It is cleared by class 32768 or 32769, or
                // once an Ethernet object has been taken. A later qualifying Ethernet object
                // overwrites an earlier one, so the last match wins. Example: classes [1,
                // Ethernet] give 1, while [1, 32768, Ethernet] give -1.
                bool masterEthernetObject = false;
                for (int i = 0; i < objects.Length; ++i)
                {
                    var classId = ReadGeneral.GetClassId(i);

                    switch (classId)
                    {
                        case 0:
                        case 1: //weldController
                            {
                                masterEthernetObject = true; // need to reset
                                break;
                            }
                        case (UInt16)ObjectClass.Ethernet: // Ethernet
                            {
                                if (masterEthernetObject)
                                {
                                    string part_number = ReadGeneral.GetModelNumber(i);
                                    // A model number containing "DNGEN" skips this object and
                                    // leaves the flag armed, so a later Ethernet object can still
                                    // be chosen.
                                    if (part_number.Contains("DNGEN"))
                                        break;
                                    mEthernetObjID = i;
                                }
                                masterEthernetObject = false;
                                break;
                            }
                        case (32768):
                        case (32769):
                            {
                                masterEthernetObject = false;
                                break;
                            }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception discards a match already found.
                mEthernetObjID = -1;
            }
            return mEthernetObjID;
        }

        /// <summary>
        /// Returns the first Ethernet object that appears after any DigitalIO object. The flag is
        /// never cleared, so Ethernet objects before the first DigitalIO are ignored. Returns null
        /// when none follows or on any exception.
        /// </summary>
        public static int? FindAutomationInterfaceEthernetObject()
        {
            try
            {
                // Looping through all the objects to get their ID.
                var objects = ReadHelpers.GetObjectList();

                bool ethernetObject = false;
                for (int i = 0; i < objects.Length; ++i)
                {
                    var classId = ReadGeneral.GetClassId(i);

                    if (classId == (int)ObjectClass.Ethernet)
                    {
                        if (ethernetObject)
                            return i;
                    }
                    else if (classId == (int)ObjectClass.DigitalIO)
                    {
                        ethernetObject = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Same pattern as FindAutomationInterfaceEthernetObject, but for the first
        /// AnybusCompactCom object after a DigitalIO object. Returns null when none follows or on
        /// any exception.
        /// </summary>
        public static int? FindAnybusCompactComObject()
        {
            try
            {
                // Looping through all the objects to get their ID.
                var objects = ReadHelpers.GetObjectList();

                bool masterEthernetObject = false;
                for (int i = 0; i < objects.Length; ++i)
                {
                    var classId = ReadGeneral.GetClassId(i);

                    switch (classId)
                    {
                        case (int)ObjectClass.AnybusCompactCom:
                            {
                                if (masterEthernetObject)
                                    return i;
                                break;
                            }
                        case (int)ObjectClass.DigitalIO:
                            {
                                masterEthernetObject = true;
                                break;
                            }

                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }


        /// <summary>
        /// A negative ID, such as the -1 from GetMasterProdMonObject, returns 0 without a read;
        /// read errors propagate.
        /// </summary>
        public static UInt16 CheckProdMonVersion(int pmObj)
        {
            if (pmObj >= 0)
            {
                return BLConnection.ReadShortAttribute(pmObj, Attributes.ProductionMonitoring.VersionX100_BCD);
            }
            return 0;
        }

        /// <summary>
        /// Is the machine's clock set to UTC?
        /// </summary>
        public static bool IsMachineOnUtcTime(int ethernetObj)
        {
            // Any exception reads as not UTC, so a failed read cannot be told apart from a non-UTC
            // clock.
            try
            {
                return ReadEthernet.IsUTCTime(ethernetObj);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Does the machine have the cloud attribute?
        /// </summary>
        public static bool DoesMachineHaveCloud(int enObj)
        {
            // The value read is discarded; the result only records whether the read succeeded. A
            // machine whose cloud setting reads false still returns true.
            try
            {
                bool cloudEnabled = ReadSaaS.GetSaasEnabled(enObj);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks the MivaVio-vendor objects in list order and stops at the first that is in boot or
        /// whose ready status is not 0xff. Returns true only when none stops it. An empty object
        /// list gives false, but a list with no MivaVio object keeps readyStatus at 0xff and gives
        /// true. Exceptions are logged and rethrown.
        /// </summary>
        public static bool SystemIsReady()
        {
            int i = -1;
            int[] objects = null;
            bool isFaulted = false;
            bool isInBoot = false;
            byte readyStatus = 0xff;
            try
            {
                objects = ReadHelpers.GetObjectList();

                logger.Trace("SystemIsReady: number of objects {0}", objects.Length);

                if (objects.Length == 0)
                    return false;
                
                i = 0;
                for (; i < objects.Length; i++)
                {
                    if (ReadGeneral.GetVendorId(objects[i]) == (ushort)PowerWaveManager.Common.Enums.Vendor.MivaVio)
                    {
                        readyStatus = ReadGeneral.GetReadyStatus(objects[i]);

                        ObjectClass objectClass = (ObjectClass)ReadGeneral.GetClassId(objects[i]);

                        switch (objectClass)
                        {
                            case ObjectClass.SetupCommFactory:
                            case ObjectClass.PassThruWithCommFactory:
                                // If we are in boot mode, mappedSuccessful will be false, or
                                // more objects will be mapped than were found.
                                // In this case exit the loop
                                bool mapped = false;
                                // An ArcLinkError from either read is ignored, leaving isInBoot
                                // unchanged, so this object is judged by its ready status alone.
                                try
                                {
                                    mapped = ReadGeneral.GetMappedSuccessful(i);
                                    if (mapped == false)
                                    {
                                        // mapping failed
                                        isInBoot = true;
                                    }
                                    else
                                    {
                                        byte numMapped = ReadGeneral.GetNumOfObjectsMapped(i);
                                        // A mapped count of 0 passes. Example: 5 mapped with 4
                                        // objects found means boot.
                                        if ((numMapped > 0) && (numMapped > objects.Length))
                                        {
                                            isInBoot = true;
                                        }
                                    }
                                }
                                catch (ArcLinkError)
                                {
                                }
                                break;

                            // Weld controller, ready status and heartbeat objects are judged only
                            // by their ready status.
                            case ObjectClass.WeldController:
                                break;

                            case ObjectClass.ReadyStatus:
                                break;

                            case ObjectClass.HeartBeat:
                                break;

                            // These classes always set isInBoot.
                            case ObjectClass.Downloader:
                            case ObjectClass.Scratchpad:
                            case ObjectClass.Exception:
                            case ObjectClass.Boot:
                                isInBoot = true;
                                break;
                        }

                        // Stopping at the first failing object makes i and readyStatus in the
                        // trace below point at it.
                        if ((isFaulted) || (isInBoot) || (readyStatus != 0xff))
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Info(ex);
                logger.Trace("SystemIsReady: object {0} Exception {1}", i, ex.Message);
                throw;
            }
            if ((isInBoot) || (isFaulted) || (readyStatus != 0xff))
            {
                logger.Trace("SystemIsReady: object {0} has ready status 0x{1:x2} is faulted {2} is in boot {3}",
                    i, readyStatus, isFaulted, isInBoot);
                return false;
            }

            // After a full pass, i equals objects.Length.
            logger.Trace("SystemIsReady: system is ready, checked {0} of {1} objects.", i, objects.Length);

            return true;
        }
        /// <summary>
        /// Only the exact value 255 counts as ready; errors from the read propagate.
        /// </summary>
        public static bool ArcLinkObjectIsReady(int obj)
        {
            byte readyStatus = ReadGeneral.GetReadyStatus(obj);
            logger.Trace("ArcLinkObjectIsReady: object {0} ready 0x{1:x2}.", obj, readyStatus);
            return (readyStatus == 255);
        }

        /// <summary>
        /// Weld IDs 0 and 1 both count as not initialized; only values above 1 pass.
        /// </summary>
        public static bool ProcessMonitorObjectIsInitialized(int pmObj)
        {
            uint currentWeldId = BLConnection.ReadLongAttribute(pmObj, Attributes.ProductionMonitoring.CurrentWeldId);
            logger.Trace("ProcessMonitorObjectIsInitialized: object {0} currentWeldId {1}.", pmObj.ToString(), currentWeldId);
            return (currentWeldId > 1);
        }

        /// <summary>
        /// Fills a 62-byte buffer with the ASCII name from byte 0, zeros after it and 0x10 at byte
        /// 60. A name over 62 characters makes Array.Copy throw, and in a name of 61 or 62
        /// characters the character at index 60 is replaced by the flag. Non-ASCII characters
        /// become '?', so byte and character counts match.
        /// </summary>
        public static void WriteMachineName(int objectId, string machineName)
        {
            var nameArray = new byte[62];   
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(machineName), 0, nameArray, 0, machineName.Length);
            nameArray[60] = 0x10; // Nodename is master or server

            BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.Ethernet.SetNodename, nameArray);
        }

        /// <summary>
        /// Only the first four address bytes go into the 42-byte buffer, and the rest stay zero. An
        /// ArcLinkError is logged, not thrown; other exceptions, such as from a null ip, propagate.
        /// </summary>
        public static void WriteDNSServerIP(int objectId, IPAddress ip)
        {
            try
            {
                var ipArray = new byte[42];   
                Array.Copy(ip.GetAddressBytes(), 0, ipArray, 0, 4);

                BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.Ethernet.CustomDns1, ipArray);
            }
            catch (ArcLinkError ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns the master production monitoring object.
        /// To be used to check things like: machine has weld score,
        /// user weld set version, teeh field.
        /// Returns -1 if not found
        /// </summary>
        public static int GetMasterProdMonObject()
        {
            var objects = ReadHelpers.GetObjectList();

            foreach (var i in objects)
            {
                var classId = ReadGeneral.GetClassId(i);
                var objectClass = (ObjectClass)classId;

                if ((objectClass == ObjectClass.ProductionMonitoring) ||
                    (objectClass == ObjectClass.ProductionMonitoring2))
                {
                    // This code will only work for machines with a single
                    // PM object - don't see how PW_Manager can connect
                    // to robot controller tethered to a machine
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Low limit comes from the minimum workpoint and high limit from the maximum. Both are 0
        /// when the first lookup fails. A failure on the second lookup gives a high limit of 0.
        /// </summary>
        public static void GetSynergicTrimLimits(UInt16 weldMode, double workpointMin, double workpointMax, out double lowLimit, out double highLimit)
        {
            // Workpoints are cast to UInt16, which drops any fraction, so 12.7 becomes 12. The
            // high limit is looked up only when the low lookup succeeded.
            var limits = GetWorkpointRelativeLimits(weldMode, (UInt16)workpointMin);
            if(limits != null)
            {
                lowLimit = limits.TrimMin;
                limits = GetWorkpointRelativeLimits(weldMode, (UInt16)workpointMax);
                highLimit = limits != null ? limits.TrimMax : 0;
            } else
            {
                lowLimit = 0;
                highLimit = 0;
            }
        }

        /// <summary>
        /// Get a trim limit for one of the wave controllers provided.
        /// </summary>
        public static WeldControllerLimits GetWorkpointRelativeLimits(UInt16 weldMode, UInt16 workpoint)
        {
            var args = new byte[4];
            var returnValue = new byte[40];
            
            if (BLConnection == null)
            {
                return null;
            }

            // Arguments are big-endian, workpoint first and then weld mode. Example: workpoint 300
            // (0x012C) gives args[0]=0x01 and args[1]=0x2C.
            args[0] = (byte)((workpoint & 0xFF00) >> 8);
            args[1] = (byte)(workpoint & 0xFF);
            args[2] = (byte)((weldMode & 0xFF00) >> 8);
            args[3] = (byte)(weldMode & 0xFF);
            var result = new WeldControllerLimits();

            short outLow;
            short outHigh;
            Units outUnits;
            int outPowerOfTen;
            string outUnitsSetting;
            
            // Fetch the trim range for the workpoint
            try
            {
                // Trim info is fetched for object 1, and only its power of ten is used below to
                // scale every limit. A failure here or in the action returns null.
                BLConnection.GetTrimInfo(1, weldMode, Attributes.WeldController.Trim, out outHigh, out outLow, out outUnits, out outPowerOfTen, out outUnitsSetting);
                returnValue = Action.WeldControllerGetWorkpointRelativeLimits(args);
                // Each limit is a big-endian 16-bit pair cast to short, so values above 0x7FFF
                // become negative: bytes 0xFF,0x9C give -100 before scaling. Trim limits sit at
                // bytes 0-3. Each wave controller's low/high pair starts 6 bytes after the
                // previous one, at 6, 12, 18 and 24.
                result.TrimMin = (short)((returnValue[1]) + (returnValue[0] << 8))/Functions.powersOfTen[outPowerOfTen];
                result.TrimMax = (short)((returnValue[3]) + (returnValue[2] << 8))/Functions.powersOfTen[outPowerOfTen];

                result.WaveController1Low = (short)((returnValue[7]) + (returnValue[6] << 8)) / Functions.powersOfTen[outPowerOfTen];
                result.WaveController1High = (short)((returnValue[9]) + (returnValue[8] << 8)) / Functions.powersOfTen[outPowerOfTen];

                result.WaveController2Low = (short)((returnValue[13]) + (returnValue[12] << 8)) / Functions.powersOfTen[outPowerOfTen];
                result.WaveController2High = (short)((returnValue[15]) + (returnValue[14] << 8)) / Functions.powersOfTen[outPowerOfTen];

                result.WaveController3Low = (short)((returnValue[19]) + (returnValue[18] << 8)) / Functions.powersOfTen[outPowerOfTen];
                result.WaveController3High = (short)((returnValue[21]) + (returnValue[20] << 8)) / Functions.powersOfTen[outPowerOfTen];

                result.WaveController4Low = (short)((returnValue[25]) + (returnValue[24] << 8)) / Functions.powersOfTen[outPowerOfTen];
                result.WaveController4High = (short)((returnValue[27]) + (returnValue[26] << 8)) / Functions.powersOfTen[outPowerOfTen];


            }
            catch (Exception)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// A power factor correction ID of 0 or less counts as absent and gives false. Otherwise
        /// the result is true when the object lacks the WhetherInHibernateMode attribute.
        /// </summary>
        public static bool HasPFCWithoutHibernateSupport()
        {
            var pfcObj = BLConnection.SearchForObject(ObjectClass.PowerFactorCorrection);
            return pfcObj > 0 && !ReadHelpers.AttributeExists(pfcObj, (int)Attributes.PowerFactorCorrection.WhetherInHibernateMode);
        }

        /// <summary>
        /// Uses the first object, in search order, of any of the three user interface classes. The
        /// inner break leaves the switch and the outer break ends the loop. Returns null only when
        /// no such object exists. A language attribute type other than ENUM or BOOLEAN, or any
        /// exception, gives false rather than null.
        /// </summary>
        public static bool? UISetForMetricUnits()
        {
            int? oid = null;
            bool isMetric = false;

            try
            {
                foreach (var objectId in BLConnection.SearchObjects())
                {
                    var objectType = BLConnection.ReadShortAttribute(objectId, Attributes.General.ObjectClass);
                    switch (objectType)
                    {
                        case (int)ObjectClass.UserInterfaceDisplay:
                        case (int)ObjectClass.UserInterface:
                        case (int)ObjectClass.UserInterfaceCore:
                            oid = objectId;
                            break;
                        default:
                            continue;
                    }
                    break;
                }
                if (!oid.HasValue)
                    return null;

                var aType = BLConnection.ReadAttributeType(oid.Value, Attributes.UserInterface.UserLanguageSelection);
                switch (aType)
                {
                    case PropertyType.ENUM:
                        isMetric = ReadUserInterface.IsDeviceMetric(oid.Value);
                        break;
                    case PropertyType.BOOLEAN:
                        isMetric = ReadUserInterface.IsDeviceMetric(oid.Value);
                        break;
                }
            }
            catch
            {
            }
          
            return isMetric;
        }

        /// <summary>
        /// Every failure throws InvalidDataException with the same message, after logging size or
        /// checksum details. An array shorter than FileHeaderSize throws from the indexing or from
        /// BlockCopy instead.
        /// </summary>
        public static void VerifyGarsarexHeader(byte[] fileBytes)
        {
            // byte 0-1: check for "LE"
            if (fileBytes[0] != 'L' || fileBytes[1] != 'E')
                throw new InvalidDataException("File GARSAREX header is invalid.");

            var fileHeader = new FileHeader();
            var headerBytes = new byte[FileHeaderSize];
            Buffer.BlockCopy(fileBytes, 0,
                headerBytes, 0, FileHeaderSize);
            fileHeader.SetBytes(headerBytes);

            logger.Debug(BitConverter.ToString(headerBytes));

            // file size    
            if ((long)fileHeader.size != fileBytes.Length - FileHeaderSize)
            {
                // Reached when the header size differs from the bytes after the header; a
                // 1,064-byte file needs size 1000.
                logger.Error(
                    string.Format("File actual size = {0}, expected size = {1}", fileBytes.Length,
                        fileHeader.size));
                throw new InvalidDataException("File GARSAREX header is invalid.");
            }

            // check sum
            int checkSum = 0;
            // The checksum is the plain sum of the payload bytes, header excluded; payload {1, 2,
            // 3} needs checksum 6.
            for (int i = FileHeaderSize; i < fileBytes.Length; i++)
            {
                checkSum += fileBytes[i];
            }

            if (checkSum != (long)fileHeader.checksum)
            {
                logger.Error(
                    string.Format("File actual checksum = {0}, expected checksum = {1}", checkSum,
                    fileHeader.checksum));
                throw new InvalidDataException("File GARSAREX header is invalid.");
            }
        }

        /// <summary>
        /// Converts the WiFi object's IP with conv_endian and requires an exact string match with
        /// the connection's address. Without a WiFi object the read uses ID -1, and any exception
        /// gives false.
        /// </summary>
        public static bool IsWiFiConnection()
        {
            int wpe = GetObjectId(ObjectClass.WiFi);

            try
            {
                IPAddress destIP = new IPAddress(BitConverter.GetBytes(GARSAREX.Functions.conv_endian(ReadWiFi.GetIPAddress(wpe))));
                if (BLConnection.Address == destIP.ToString())
                {
                    return true;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Scans the group of embedded objects that holds the WiFi object, starting at the WiFi ID
        /// minus its embedded position, and returns the first Ethernet member. Example: WiFi at 7
        /// with position 2 and 4 embedded objects checks 5 through 8. A WiFi ID of 0 or less, or no
        /// Ethernet member, gives null.
        /// </summary>
        public static int? GetWifiEthernetObject()
        {
            int ethType = (int)ObjectClass.Ethernet;
            int wifiObj = GetObjectId(ObjectClass.WiFi);
            if (wifiObj > 0)
            {
                byte embPos = ReadGeneral.GetEmbeddedObjectNumber(wifiObj);
                int baseObj = wifiObj - embPos;
                byte numEmb = ReadGeneral.GetNumberOfEmbeddedObjects(wifiObj);
                for (byte i = 0; i < numEmb; i++)
                {
                    if (ReadGeneral.GetClassId(baseObj + i) == ethType)
                    {
                        return baseObj + i;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scales the raw limits by the reported decimal places. Only for the "WFS" units setting
        /// with a wire drive given is the maximum capped by the drive's WFS high limit, and the cap
        /// comes before any metric conversion. Conversion uses two extra decimal places and runs
        /// when the UI reports metric, or, with no UI object, when userPrefMetric is true. Errors
        /// from GetTrimInfo propagate.
        /// </summary>
        public static void GetWeldControllerAttributeLimits(int wcObj, UInt16 weldMode,
            Attributes.WeldController attribute, out double minLimit, out double maxLimit, bool userPrefMetric = false,
            int? wdObj = null)
        {
            short limitHigh, limitLow;
            Units units;
            int decimalPlace;
            string unitsSetting;
            BLConnection.GetTrimInfo(wcObj, weldMode, attribute, out limitHigh, out limitLow,
                out units, out decimalPlace, out unitsSetting);

            minLimit = (double)limitLow / Functions.powersOfTen[decimalPlace];
            maxLimit = (double)limitHigh / Functions.powersOfTen[decimalPlace];
            if (unitsSetting == "WFS" && wdObj.HasValue)
            {
                var hardLimit = ReadWireDrive.GetWFSHighLimit(wdObj.Value);
                maxLimit = Math.Min(maxLimit, hardLimit);

                if (UISetForMetricUnits().GetValueOrDefault(userPrefMetric))
                {
                    units = Units.Metric;
                    decimalPlace += 2;
                    minLimit = minLimit.ConvertWFSEnglishToMetric(decimalPlace);
                    maxLimit = maxLimit.ConvertWFSEnglishToMetric(decimalPlace);
                }
            }
        }

        /// <summary>
        /// True when the hardware version starts with "G9991"; any exception gives false.
        /// </summary>
        public static bool IsConnectivityHub(int objectId)
        {
            try
            {
                return ReadGeneral.GetHardwareVersion(objectId).StartsWith("G9991");
            }
            catch
            {
                return false;
            }
        }
    }
}
