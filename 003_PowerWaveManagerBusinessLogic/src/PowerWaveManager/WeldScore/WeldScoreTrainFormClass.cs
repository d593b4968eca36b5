/*
 * Talks to a welding machine over GARSAREXHelper.BLConnection to find production-monitoring
 * modules, read and write per-profile limits, capture training welds with their weld-score
 * metrics, and keep an XML index of saved weld files per machine. GetProdMonModuleList fills the
 * shared module list that SetProdMonObjects, GetWeldFileName, HasValidGetMachineName, ReadNewWeld
 * and LoadWeldsFromXML read, mostly through index 0, so it must run before them. ReadProfileLimits
 * caches the machine's limits in a field that WriteLimitsToFlashBuffer later merges with edited
 * values before buffering a full limits sector. Weld files are written as binary streams, while
 * GetWeldXmlDocument locates or seeds the loaded-welds XML that the link, unlink, rename and
 * lookup methods edit and save to the path in the document's BaseURI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using GARSAREX;
using GARSAREX.ArcLink;
using static GARSAREX.GARSAREX_Connection;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.BusinessLogic.WeldScoreClasses;

// ReSharper disable once CheckNamespace
namespace PowerWaveManager.WeldScore
{
    public class WeldScoreTrainFormClass
    {
        #region Properties

        /// <summary>
        /// Modules found by GetProdMonModuleList; the list is only ever appended to, and no method
        /// in this class removes entries.
        /// </summary>
        private readonly List<PowerWaveManagerWeldScoreModule> pmModules;
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Limits for every profile slot as read by ReadProfileLimits; null until that runs, after
        /// which WriteLimitsToFlashBuffer overlays edits onto it and sends the whole array.
        /// </summary>
        private ProductionMonitoringProfileLimits[] flashProfileLimits;

        /// <summary>
        /// Scale factors for decoding raw samples in ReadNewWeld; these starting values match the
        /// fallbacks SetDecimalPlaces uses when no module is found.
        /// </summary>
        private int amperageDecimalPlaces = 1;
        private int voltageDecimalPlaces = 1;
        private int wfsDecimalPlaces;

        #endregion Properties

        public WeldScoreTrainFormClass()
        {
            pmModules = new List<PowerWaveManagerWeldScoreModule>();
            // Decimal places are taken from the machine at construction, so the connection must be
            // usable before this class is created.
            SetDecimalPlaces();
        }

        private void SetDecimalPlaces()
        {
            // A wire-feeder lookup result of -1 triggers a second lookup for the UIModuleEE
            // object; a null result keeps one decimal for amps and volts and zero for wire feed
            // speed.
            int? UImodule = ReadHelpers.GetObject(0, ObjectClass.UIModule);
            int? WFSmodule = ReadHelpers.GetObject(0, ObjectClass.WireFeeder);
            if (WFSmodule == -1) WFSmodule = ReadHelpers.GetObject(0, ObjectClass.UIModuleEE);

            amperageDecimalPlaces = UImodule == null ? 1 : GARSAREXHelper.BLConnection.ReadAttributeDecimal((int)UImodule, Attributes.WeldController.WeldCurrent);
            voltageDecimalPlaces = UImodule == null ? 1 : GARSAREXHelper.BLConnection.ReadAttributeDecimal((int)UImodule, Attributes.WeldController.WeldVoltage);

            wfsDecimalPlaces = WFSmodule == null ? 0 : GARSAREXHelper.BLConnection.ReadAttributeDecimal((int)WFSmodule, Attributes.WireDrive.WireVelocity);
        }

        /// <summary>
        /// Quotes a string for an XPath 1.0 expression, which has no escape character: plain values
        /// get single quotes, values with an apostrophe but no double quote get double quotes, and
        /// values holding both are split into concat pieces. For a'b"c the result is
        /// concat('a',"'",'b"c'). Null becomes the empty literal ''.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null) return "''";
            if (!value.Contains("'")) return "'" + value + "'";
            if (!value.Contains("\"")) return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Pairs each control board (class code 8) with the production-monitor object (class 0x0011
        /// or 0x8011) whose serial equals the ssn that ReadFromMachine filled in. The inner search
        /// stops at the first match, so each board is added at most once per call, and a board with
        /// no matching monitor is not added.
        /// </summary>
        public List<PowerWaveManagerWeldScoreModule> GetProdMonModuleList()
        {
            // scan all modules, looking for weldscore capable modules
            // type 8 are power waves, class 17 is prodmon
            // (WS family module) or 32785 (HP Family module 0x8011)
            int[] objects = GARSAREXHelper.BLConnection.SearchObjects();

            for (int n = 0; n < objects.Length; n++)
            {
                ushort classCode = GARSAREXHelper.BLConnection.ReadShortAttribute(n, ArcLink.Attributes.General.ClassCode);
                if (classCode != 8) { continue; }

                // found a PowerWave control board that supports production monitor, 
                // so find the associated prodmon object
                PowerWaveManagerWeldScoreModule module = new PowerWaveManagerWeldScoreModule();
                
                // The control board's object is kept in enObj; GetMachineName later reads the
                // machine name from it.
                module.enObj = n;

                // An exception on one board is logged and the scan moves on to the next index, so
                // one unreadable object does not end the search.
                try
                {
                    module.ReadFromMachine();

                    // find the prod mon object on the same
                    // node as the control board object
                    for (int k = 0; k < objects.Length; k++)
                    {
                        classCode = GARSAREXHelper.BLConnection.ReadShortAttribute(k, ArcLink.Attributes.General.ClassCode);
                        if (classCode == 0x0011 || classCode == 0x8011)
                        {
                            // Only class code and serial are compared, so two monitors sharing a
                            // serial would pair with whichever comes first.
                            if (module.ssn == GARSAREXHelper.BLConnection.ReadShortAttribute(k, ArcLink.Attributes.General.Serial))
                            {
                                module.pmObj = k;
                                pmModules.Add(module);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }

            return pmModules;
        }

        /// <summary>
        /// Chooses which monitor objects callers talk to from the list filled by
        /// GetProdMonModuleList. With one module both outputs get its pmObj; with two or more, the
        /// control-board output gets module 0 and the monitor output follows module 1's
        /// extended-port setting. With no modules it looks for an object whose class code reads
        /// 0xFFFF, reports it through inBootstrap and moduleName, and sets enetNotFound only when
        /// no such object exists. The ref arguments keep their incoming values when no module was
        /// found.
        /// </summary>
        public void SetProdMonObjects(ref int prodMonObjControlBoard, ref int prodMonObject, out bool enetNotFound, out bool inBootstrap, out string moduleName)
        {
            inBootstrap = false;
            enetNotFound = false;
            moduleName = String.Empty;

            int[] objects = GARSAREXHelper.BLConnection.SearchObjects();

            // no support for external PWS prior to EnWeld package 6.0
            if (pmModules.Count == 1)
            {
                prodMonObjControlBoard = prodMonObject = pmModules[0].pmObj;
            }
            else if (pmModules.Count > 1)
            {
                prodMonObjControlBoard = pmModules[0].pmObj;
                // A zero EnableExtendedPort byte on module 1 means monitoring runs through the
                // control board's port, so module 0's object is used; any other value selects
                // module 1.
                if (UsingControlBoardCommPort(pmModules[1].pmObj))
                {
                    // assume module 0 is director for production monitoring device...
                    prodMonObject = pmModules[0].pmObj; 
                }
                else
                {
                    // assume module 1 is supplemental module with production monitoring device...
                    prodMonObject = pmModules[1].pmObj;
                }
            }
            // Once a module was found, the bootstrap search below is skipped and both flags stay
            // false.
            if (pmModules.Count != 0)
            {
                return;
            }

            for (int i = 0; i < objects.Length; i++)
            {
                try
                {
                    // An object whose class-code read throws is skipped by the outer catch; only
                    // the first 0xFFFF object is reported, since the method returns right after
                    // handling it.
                    if (GARSAREXHelper.BLConnection.ReadShortAttribute(i, ArcLink.Attributes.General.ClassCode) != 0xFFFF)
                    {
                        continue;
                    }

                    inBootstrap = true;
                    string className = string.Empty;
                    moduleName = null;
                    // Naming failures are swallowed: if GetClassName throws, moduleName ends as
                    // the empty string; if only GetModuleModelName throws or returns null, the
                    // class name is used.
                    try
                    {
                        className = ReadGeneral.GetClassName(objects[i]);
                        moduleName = ReadGeneral.GetModuleModelName(objects[i]);

                    }
                    catch
                    {
                        // do nothing, keep trying
                    }
                    if (moduleName == null)
                    {
                        moduleName = className;
                    }
                }
                catch
                {
                    continue;
                }
                return;
            }
            // Reached only when no module was found and no object read 0xFFFF.
            enetNotFound = true;
        }

        /// <summary>
        /// SetProdMonObjects calls this on module 1 to choose between module 0 and module 1 as the
        /// monitor object.
        /// </summary>
        public bool UsingControlBoardCommPort(int obj)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(obj, ArcLink.Attributes.ProductionMonitoring.EnableExtendedPort) == 0;
        }

        /// <summary>
        /// The enable and disable pairs below each write one boolean attribute;
        /// IsStatsAcquireEnabled reads back the same attribute the stats pair writes.
        /// </summary>
        public void EnableStatsAcquire(int pmObj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, ArcLink.Attributes.ProductionMonitoring.EnableWeldStatsAcquire, true);
        }

        public void DisableStatsAcquire(int pmObj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, ArcLink.Attributes.ProductionMonitoring.EnableWeldStatsAcquire, false);
        }

        public bool IsStatsAcquireEnabled(int pmObj)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(pmObj, ArcLink.Attributes.ProductionMonitoring.EnableWeldStatsAcquire);
        }

        public void EnableWeldScoreTraining(int pmObj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, ArcLink.Attributes.ProductionMonitoring.WeldScoreTrainingEnable, true);
        }

        public void DisableWeldScoreTraining(int pmObj)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(pmObj, ArcLink.Attributes.ProductionMonitoring.WeldScoreTrainingEnable, false);
        }

        public int GetProdMonRevision(int obj)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(obj, ArcLink.Attributes.ProductionMonitoring.ProductionMonitorRevision);
        }

        public string GetMachineName(int obj)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(obj, ArcLink.Attributes.Ethernet.MachineName);
        }

        /// <summary>
        /// Returns true only when the weld file exists on disk and the loaded-welds XML holds,
        /// under this machine name, an entry for its full path that is linked and stores the same
        /// profile number. A missing directory name or file returns false before the XML is read. A
        /// machine element created here when none exists stays in the in-memory document, which
        /// this method never saves.
        /// </summary>
        public bool DoesWeldFileExist(int profileNum, FileInfo weldFile, string machineName)
        {
            bool ret = false;
            if (weldFile.DirectoryName == null 
                || Directory.GetFiles(weldFile.DirectoryName, weldFile.Name).GetLength(0) <= 0) return ret;

            XmlDocument xmlDoc = GetWeldXmlDocument();
            XmlNode machineNode;

            // See if this machine already has an entry in LoadedWelds
            XmlNodeList nodeList = xmlDoc.SelectNodes("//loadedWelds//machine[@name=" + ToXPathLiteral(machineName) + "]");
            if (nodeList != null && nodeList.Count == 0)
            {
                machineNode = xmlDoc.CreateNode(XmlNodeType.Element, "machine", null);
                XmlAttribute machineNameAttribute1 = xmlDoc.CreateAttribute("name");
                machineNameAttribute1.Value = machineName;
                machineNode.Attributes?.Append(machineNameAttribute1);
                xmlDoc.DocumentElement?.AppendChild(machineNode);
            }
            else
            {
                machineNode = nodeList?[0];
            }

            // Get this machine's welds
            XmlNodeList weldsNodeList = machineNode?.SelectNodes("//loadedWelds//machine[@name=" + ToXPathLiteral(machineName) + "]//weld[@filePath=" + ToXPathLiteral(weldFile.FullName) + "]");

            //now find the correct weld node.  get the file path and profile number
            if (weldsNodeList == null) return ret;

            // The loop does not stop early, so any one matching entry is enough for true; profile
            // 3 matches only the stored text 3, not 03.
            foreach (XmlNode weldNode in weldsNodeList)
            {
                // Already trained
                if (weldNode.Attributes != null && weldNode.Attributes["linked"].Value == "true" 
                    && weldNode.Attributes["profileNumber"].Value == profileNum.ToString()) ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Finds the loaded-welds XML in this order: the copy in the save directory; otherwise a
        /// copy at the startup location, handed to InitializeSaveDirectory when larger than 100
        /// bytes or loaded and saved as a seed when 100 bytes or smaller; otherwise a default
        /// document is built and saved. An invalid save directory throws FileNotFoundException with
        /// a localized message.
        /// </summary>
        public XmlDocument GetWeldXmlDocument()
        {
            XmlDocument weldXmlDocument = new XmlDocument();
            string saveDirectory = CommonHelpers.GetSaveDirectory();
            string fileName = CommonHelpers.LoadedWeldsFileName;
            // Plain concatenation, so the save directory string must already end in a separator
            // for filePath to fall inside it.
            string filePath = saveDirectory + fileName;
            if (CommonHelpers.IsValidSaveDirectory(saveDirectory))
            {
                logger.Trace("WeldScoreTrainForm.GetWeldXmlDocument: " + saveDirectory + " is valid save directory.");
                FileInfo weldFile = new FileInfo(filePath);
                if (weldFile.Exists)
                {
                    logger.Trace("WeldScoreTrainForm.GetWeldXmlDocument: loading file " + filePath);
                    weldXmlDocument.Load(filePath);
                }
                else
                {
                    // do we have an old file?
                    FileInfo originalFile = new FileInfo(String.Format("{0}//" + fileName, CommonHelpers.StartUpFileLocation()));
                    if (originalFile.Exists)
                    {
                        // CompareTo is positive only when the length exceeds 100 bytes; anything
                        // at or under that is treated as a seed and copied instead.
                        if (originalFile.Length.CompareTo(100L) > 0)
                        {
                            // yes, lets move it
                            CommonHelpers.InitializeSaveDirectory(CommonHelpers.GetSaveDirectory(), saveDirectory);
                            // If InitializeSaveDirectory did not produce the save-directory copy,
                            // the startup copy is loaded, and later saves through BaseURI go back
                            // to that startup file.
                            if (new FileInfo(filePath).Exists)
                            {
                                logger.Trace("WeldScoreTrainForm.GetWeldXmlDocument: loading relocated file " + filePath);
                                weldXmlDocument.Load(filePath);
                            }
                            else
                            {
                                logger.Trace("WeldScoreTrainForm.GetWeldXmlDocument: loading unrelocated file " + fileName + ".");
                                weldXmlDocument.Load(CommonHelpers.StartUpFileLocation(fileName));
                            }
                        }
                        else
                        {
                            logger.Trace("WeldScoreTrainForm.GetWeldXmlDocument: found seed file, copying from " + fileName + " to " + filePath);
                            weldXmlDocument.Load(CommonHelpers.StartUpFileLocation(fileName));
                            // Save does not change BaseURI, so this document still names the
                            // startup file it was loaded from.
                            weldXmlDocument.Save(filePath);
                        }
                    }
                    else
                    {
                        // no original either, lets create a new one
                        logger.Trace("WeldScoreTrainForm.GetWeldXmlDocument: creating seed file in " + filePath);
                        CommonHelpers.InitializeDefaultLoadedWeldsXML(ref weldXmlDocument);
                        weldXmlDocument.Save(filePath);
                    }
                }
            }
            else
            {
                throw new FileNotFoundException(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"));
            }
            
            return weldXmlDocument;
        }

        /// <summary>
        /// Records a weld file as linked for a machine: an existing entry with the same filePath
        /// under that machine name is set back to linked and keeps its stored profile number, while
        /// a new entry gets linked, filePath and profileNumber attributes. A missing machine
        /// element is created first. The document is saved to the path in its BaseURI, and any
        /// exception, including a missing save directory, is logged and not rethrown.
        /// </summary>
        public void WriteTrainingWeldToXml(string machineName, string weldFileName, int profileNumber)
        {
            try
            {
                XmlDocument xmlDoc = GetWeldXmlDocument();

                XmlNodeList nodeList = xmlDoc.SelectNodes("//loadedWelds//machine[@name=" + ToXPathLiteral(machineName) + "]");

                XmlNode machineNode = null;
                if (nodeList != null && nodeList.Count == 0)
                {
                    machineNode = xmlDoc.CreateNode(XmlNodeType.Element, "machine", null);
                    XmlAttribute machineNameAttribute1 = xmlDoc.CreateAttribute("name");
                    machineNameAttribute1.Value = machineName;
                    machineNode.Attributes?.Append(machineNameAttribute1);
                    xmlDoc.DocumentElement?.AppendChild(machineNode);
                }
                else
                {
                    machineNode = nodeList?[0];
                }

                XmlNodeList weldFileNodeList = machineNode?.SelectNodes("//loadedWelds//machine[@name=" + ToXPathLiteral(machineName) + "]//weld[@filePath=" + ToXPathLiteral(weldFileName) + "]");

                // Already exists
                if (weldFileNodeList != null && weldFileNodeList.Count > 0)
                {
                    foreach (XmlNode weldNode in weldFileNodeList)
                    {
                        if (weldNode.Attributes != null)
                            weldNode.Attributes["linked"].Value = "true";
                    }
                }
                else
                {
                    XmlNode weldNode = xmlDoc.CreateNode(XmlNodeType.Element, "weld", null);
                    XmlAttribute weldFilePathAttribute1 = xmlDoc.CreateAttribute("linked");
                    weldFilePathAttribute1.Value = "true";
                    XmlAttribute weldFilePathAttribute2 = xmlDoc.CreateAttribute("filePath");
                    weldFilePathAttribute2.Value = weldFileName;
                    XmlAttribute weldFilePathAttribute3 = xmlDoc.CreateAttribute("profileNumber");
                    weldFilePathAttribute3.Value = profileNumber.ToString();
                    weldNode.Attributes?.Append(weldFilePathAttribute1);
                    weldNode.Attributes?.Append(weldFilePathAttribute2);
                    weldNode.Attributes?.Append(weldFilePathAttribute3);
                    machineNode?.AppendChild(weldNode);
                }
                
                xmlDoc.Save(new Uri(xmlDoc.BaseURI).LocalPath);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds save directory, machine name, two-digit profile folder and fileName plus .weld,
        /// creating the folder if missing. For profile 3 and name run1 the tail is
        /// machine/03/run1.weld; profiles of 100 or more keep all their digits, since PadLeft only
        /// adds characters. The machine name comes from module 0, so a module must already have
        /// been found.
        /// </summary>
        public string GetWeldFileName(int weldProfileNumber, string fileName)
        {
            string machineName = GetMachineName(pmModules[GetControlModuleSelectedIndex()].enObj);
            FileInfo weldFileInfo = new FileInfo(CommonHelpers.GetSaveDirectory() + machineName + Path.DirectorySeparatorChar + weldProfileNumber.ToString().PadLeft(2, '0') + Path.DirectorySeparatorChar + fileName + ".weld");

            if (weldFileInfo.Directory != null && !weldFileInfo.Directory.Exists)
            {
                weldFileInfo.Directory.Create();
            }
            
            return weldFileInfo.FullName;
        }

        /// <summary>
        /// Always 0, so every caller here works with the first entry of pmModules.
        /// </summary>
        public int GetControlModuleSelectedIndex()
        {
            return 0; 
        }

        /// <summary>
        /// Indexes pmModules like GetWeldFileName, so it throws if no module has been found.
        /// </summary>
        public bool HasValidGetMachineName()
        {
            return CommonHelpers.IsValidMachineName(GetMachineName(pmModules[GetControlModuleSelectedIndex()].enObj));
        }

        /// <summary>
        /// Returns early when monitoring already reads as enabled, so the M275_1Installed write
        /// happens only on the call that turns monitoring on. A failure of that second write is
        /// ignored, while a failure of the first write propagates.
        /// </summary>
        public void EnableProdMon(int prodMonObject)
        {
            if (GARSAREXHelper.BLConnection.ReadBooleanAttribute(prodMonObject, ArcLink.Attributes.ProductionMonitoring.ProductionMonitorEnabled))
                return;

            GARSAREXHelper.BLConnection.WriteBooleanAttribute(prodMonObject, ArcLink.Attributes.ProductionMonitoring.ProductionMonitorEnabled, true);

            // Seagull10 version
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(prodMonObject, ArcLink.Attributes.ProductionMonitoring.M275_1Installed, true);
            }
            catch { }
        }

        /// <summary>
        /// Fills flashProfileLimits with one entry per slot of the machine's capacity; only slots
        /// below the current profile count are read from the machine, and the rest keep freshly
        /// constructed values. For capacity 50 and 10 profiles, entries 0 to 9 are read and 10 to
        /// 49 stay as constructed.
        /// </summary>
        public void ReadProfileLimits(int pmObj, int pmRev)
        {
            logger.Debug(String.Format("PM Obj {0}: Read limits for all profiles", pmObj));
            int capacity = CommonHelpers.MachineWeldProfileCapacity(pmObj);
            int profiles = CommonHelpers.MachineNumberOfProfilesCurrently(pmObj);

            flashProfileLimits = new ProductionMonitoringProfileLimits[capacity];

            for (int n = 0; n < capacity; ++n)
            {
                flashProfileLimits[n] = new ProductionMonitoringProfileLimits(n);
                if (n < profiles)
                {
                    flashProfileLimits[n].Read(pmObj, pmRev);
                }
            }
            ProductionMonitoringProfileLimits.LogProfileLimits(flashProfileLimits);
        }

        /// <summary>
        /// Overlays the caller's limits onto the cached flashProfileLimits for selected profiles
        /// only, then buffers a sector built from the whole cached array, so unselected profiles
        /// are resent with the values ReadProfileLimits read. ReadProfileLimits must run first, and
        /// selectedProfiles and flashProfileLimits must be at least as long as profileLimits.
        /// </summary>
        public void WriteLimitsToFlashBuffer(bool[] selectedProfiles, ProductionMonitoringProfileLimits[] profileLimits, int pmObj, FlashFileSendBuffer sendBuffer, int pmRev)
        {
            for (int profile = 0; profile < profileLimits.Length; profile++)
            {
                if (selectedProfiles[profile])
                {
                    flashProfileLimits[profile].InitValues(profileLimits[profile]);
                }
            }

            ProfileLimitsSector pmProfileLimitsSector = new ProfileLimitsSector(flashProfileLimits, pmRev);
            pmProfileLimitsSector.BufferWrites(sendBuffer);
        }

        /// <summary>
        /// Reads a captured weld in two parts: the sample records from the monitor object, then the
        /// training metrics from wsObj. Each sample record takes 8 bytes: amperage, voltage and
        /// wire feed speed as signed 16-bit values after Functions.conv_endian, each divided by the
        /// Functions.powersOfTen entry for its decimal-place count, then 2 filler bytes. Record 3
        /// therefore spans bytes 24 to 31.
        /// </summary>
        public ProductionMonitoringTrainingWeld ReadNewWeld(int pmObj, int wsObj, int profileNumber, uint numRecords, int weldNum, bool weldScoreSupported, int numProfiles)
        {
            uint completeWeldProfileDataPtr = GARSAREXHelper.BLConnection.ReadLongAttribute(pmObj, ArcLink.Attributes.ProductionMonitoring.CompleteWeldProfileDataPtr);
            byte[] completeWeld = GARSAREXHelper.BLConnection.ReadMemory(pmObj, completeWeldProfileDataPtr, numRecords * 8);
            ProductionMonitoringTrainingWeld trainingWeld = new ProductionMonitoringTrainingWeld((int)numRecords);
            int reader = 0;
            for (int n = 0; n < numRecords; n++)
            {
                trainingWeld.amperage[n] = ((short)Functions.conv_endian(BitConverter.ToUInt16(completeWeld, reader))) / Functions.powersOfTen[amperageDecimalPlaces];
                reader += 2;
                trainingWeld.voltage[n] = ((short)Functions.conv_endian(BitConverter.ToUInt16(completeWeld, reader))) / Functions.powersOfTen[voltageDecimalPlaces];
                reader += 2;
                trainingWeld.wfs[n] = ((short)Functions.conv_endian(BitConverter.ToUInt16(completeWeld, reader))) / Functions.powersOfTen[wfsDecimalPlaces];
                reader += 2;
                reader += 2;    // skip filler
            }

            trainingWeld.weldNumber = weldNum;
            trainingWeld.weldProfileNumber = profileNumber;
            trainingWeld.weldMachineName = GetMachineName(pmModules[GetControlModuleSelectedIndex()].enObj);

            // Without weld score, or with fewer than 100 records, the weld comes back with only
            // its sample arrays and no weld-score points added.
            if (!weldScoreSupported || numRecords < 100) return trainingWeld;
            completeWeldProfileDataPtr = GARSAREXHelper.BLConnection.ReadLongAttribute(wsObj, ArcLink.Attributes.ProductionMonitoring.WeldScoreTrainingPtr);

            uint numMetrics = GARSAREXHelper.BLConnection.ReadLongAttribute(wsObj, ArcLink.Attributes.ProductionMonitoring.WeldScoreTrainingNumMetrics);
            // numMetrics is unsigned, so this test only catches zero.
            if (numMetrics <= 0) return trainingWeld;

            completeWeld = GARSAREXHelper.BLConnection.ReadMemory(wsObj, completeWeldProfileDataPtr, numMetrics * 648);
            reader = 0;
            // Per metric the reader takes a 4-byte value that is converted and discarded, the
            // 4-byte totalExecCount, then for each of WeldScoreTrainingSector.MaxNumStates states
            // five 4-byte fields: execCount, vAvg, vRMS, iAvg and iRMS.
            for (int n = 0; n < numMetrics; n++)
            {
                Functions.conv_endian(BitConverter.ToUInt32(completeWeld, reader));
                reader += 4;

                // profileNumber does not change inside the loop, so an out-of-range value breaks
                // on the first metric and no points are added; values from 0 up to and including
                // numProfiles pass.
                if ((profileNumber > numProfiles) || ((profileNumber < 0)))
                {
                    break;
                }
                WeldScoreTrainingDataPoint point = new WeldScoreTrainingDataPoint();
                trainingWeld.weldScorePoints.Add(point);
                // S10 version
                point.totalExecCount = Functions.conv_endian(BitConverter.ToUInt32(completeWeld, reader));
                reader += 4;
                for (int i = 0; i < WeldScoreTrainingSector.MaxNumStates; i++)
                {
                    point.execCount[i] = Functions.conv_endian(BitConverter.ToUInt32(completeWeld, reader));
                    reader += 4;
                    point.vAvg[i] = Functions.conv_endian(BitConverter.ToSingle(completeWeld, reader));
                    reader += 4;
                    point.vRMS[i] = Functions.conv_endian(BitConverter.ToSingle(completeWeld, reader));
                    reader += 4;
                    point.iAvg[i] = Functions.conv_endian(BitConverter.ToSingle(completeWeld, reader));
                    reader += 4;
                    point.iRMS[i] = Functions.conv_endian(BitConverter.ToSingle(completeWeld, reader));
                    reader += 4;
                }
            }

            return trainingWeld;
        }

        /// <summary>
        /// Returns null when the two values differ by no more than Double.Epsilon, so in practice
        /// only an exact match gives null. itemNumber is cast to LimitFields without a range check.
        /// The Change block has no new, so it sets NewValue and OldValue on the Change object the
        /// instance already holds instead of creating one.
        /// </summary>
        public TrainingModelChange GetNewTrainingModelChange(int profileNumber, int itemNumber, double oldValue, double newValue)
        {
            TrainingModelChange weldProfileModelChange = null;

            if (Math.Abs(oldValue - newValue) > Double.Epsilon)
            {
                weldProfileModelChange = new TrainingModelChange
                                         {
                                             ModifiedTimeStamp = DateTime.Now,
                                             WeldProfileNumber = profileNumber,
                                             FieldChanged = (TrainingModelChange.LimitFields)itemNumber,
                                             Change =
                                             {
                                                 NewValue = newValue,
                                                 OldValue = oldValue
                                             }
                                         };
            }

            return weldProfileModelChange;
        }

        /// <summary>
        /// Writes the weld's binary form to weld.weldFileName, passing whether the machine has weld
        /// score and whether the monitor object is on UTC time, then, when asked, links the file in
        /// the loaded-welds XML. The link is written after the writer is closed, and a failure
        /// there is logged inside WriteTrainingWeldToXml without reaching this caller.
        /// </summary>
        public void SaveWeldToFile(ProductionMonitoringTrainingWeld weld, bool writeToXml, int pmObj, int pmCBObj)
        {
            bool hasWeldScore = GARSAREXHelper.MachineHasWeldScore();
            bool isMachineOnUtc = GARSAREXHelper.IsMachineOnUtcTime(pmObj);
            using (FileStream outStream = new FileStream(weld.weldFileName, FileMode.OpenOrCreate))
            {
                using (BinaryWriter outWriter = new BinaryWriter(outStream))
                {
                    weld.WriteToStream(outWriter, hasWeldScore, isMachineOnUtc);
                    outWriter.Close();
                    if (writeToXml)
                    {
                        WriteTrainingWeldToXml(weld.weldMachineName, weld.weldFileName, weld.weldProfileNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds per-profile weld lists for one machine from the loaded-welds XML. The stored
        /// profileNumber is taken as 1-based, so a weld saved as 3 goes to list index 2. A linked
        /// weld whose file is missing is still added but also listed in filesNotLoaded as
        /// index|path with the zero-based index; a weld that throws while loading, or whose index
        /// falls outside numProfiles, is only listed there. With no element for the machine, every
        /// list comes back empty.
        /// </summary>
        public List<ProductionMonitoringTrainingWeld>[] LoadWeldsFromXML(string machineName, int numProfiles, out List<string> filesNotLoaded)
        {
            // temporary structure to store welds
            List<ProductionMonitoringTrainingWeld>[] trainingWelds = new List<ProductionMonitoringTrainingWeld>[numProfiles];        // listed by profile, but some are empty
            filesNotLoaded = new List<string>();

            for (int n = 0; n < numProfiles; ++n)
            {
                trainingWelds[n] = new List<ProductionMonitoringTrainingWeld>();
            }

            string filePath = string.Empty;

            // Only the first machine element with this name is read.
            XmlNode weldListNode = GetWeldXmlDocument().SelectSingleNode("//loadedWelds//machine[@name=" + ToXPathLiteral(machineName) + "]");
            if (weldListNode == null) return trainingWelds;

            foreach (XmlNode weldNode in weldListNode.ChildNodes)
            {
                int profileNum = Convert.ToInt32(weldNode.Attributes?["profileNumber"].Value) - 1;
                filePath = weldNode.Attributes?["filePath"].Value;

                // Entries set to false by RemoveWeldLinkInXmlFile are skipped here.
                if (weldNode.Attributes?["linked"].Value != "true") continue;

                try
                {
                    ProductionMonitoringTrainingWeld trainingWeld = new ProductionMonitoringTrainingWeld(filePath, GARSAREXHelper.IsMachineOnUtcTime(pmModules[GetControlModuleSelectedIndex()].enObj))
                                                                    {
                                                                        weldMachineName = machineName
                                                                    };
                    if (!trainingWeld.Exists)
                    {
                        filesNotLoaded.Add((profileNum) + "|" + filePath);
                    }
                    trainingWelds[profileNum].Add(trainingWeld);
                }
                catch
                {
                    filesNotLoaded.Add((profileNum) + "|" + filePath);
                }
            }
            return trainingWelds;
        }

        /// <summary>
        /// Marks every entry for this machine and file path as unlinked without deleting it, so
        /// WriteTrainingWeldToXml can later relink the same entry. A FileNotFoundException, such as
        /// the missing save directory error from GetWeldXmlDocument, reaches the caller; other
        /// errors are only logged.
        /// </summary>
        public void RemoveWeldLinkInXmlFile(ProductionMonitoringTrainingWeld weld)
        {
            XmlDocument xmlDoc;
            try
            {
                xmlDoc = GetWeldXmlDocument();
                XmlNodeList nodeList = xmlDoc.SelectNodes("//loadedWelds//machine[@name=" + ToXPathLiteral(weld.weldMachineName) + "]//weld[@filePath=" + ToXPathLiteral(weld.weldFileName) + "]");

                if (nodeList != null)
                    foreach (XmlNode weldNode in nodeList)
                    {
                        if (weldNode.Attributes != null)
                            weldNode.Attributes["linked"].Value = "false";
                    }

                string path = new Uri(xmlDoc.BaseURI).LocalPath;
                xmlDoc.Save(path);
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Rewrites the filePath of matching weld entries under every machine, not just one, and
        /// saves to BaseURI. There is no catch here, so load and save errors reach the caller.
        /// </summary>
        public void UpdateWeldFileNameInXML(string oldFilePath, string newfilePath)
        {
            XmlDocument xmlDoc = GetWeldXmlDocument();

            XmlNodeList fileInfo = xmlDoc.SelectNodes("//loadedWelds//machine//weld[@filePath=" + ToXPathLiteral(oldFilePath) + "]");
            // Update file info
            if (fileInfo != null)
                foreach (XmlNode weldNode in fileInfo)
                {
                    if (weldNode.Attributes != null)
                        weldNode.Attributes["filePath"].Value = newfilePath;
                }

            string path = new Uri(xmlDoc.BaseURI).LocalPath;
            xmlDoc.Save(path);
        }

        /// <summary>
        /// Concatenates the weld-score points of every weld in a profile after trimming the start
        /// and end by the profile's delays, converted to ticks and rounded half up. For startDelay
        /// 1.3 and endDelay 0.5 on a 100-point weld, delay is 5 and the end trim is 2, so points 5
        /// through 97 are kept. When the two trims together reach the point count, that weld
        /// contributes nothing.
        /// </summary>
        public List<WeldScoreTrainingDataPoint> GetWeldScoreTrainingPoints(List<ProductionMonitoringTrainingWeld> trainingWeldsProfile, ProductionMonitoringProfileLimits profileLimits)
        {
            List<WeldScoreTrainingDataPoint> weldScorePoints = new List<WeldScoreTrainingDataPoint>();

            foreach (ProductionMonitoringTrainingWeld trainingWeld in trainingWeldsProfile)
            {
                int delay = (int)(profileLimits.startDelay * 4d + 0.5d);  // * 0.25s/tick + round
                int endDelay = trainingWeld.weldScorePoints.Count - (int)(profileLimits.endDelay * 4d + 0.5d);
                for (int n = delay; n < endDelay; n++)
                {
                    weldScorePoints.Add(trainingWeld.weldScorePoints[n]);
                }
            }
            return weldScorePoints;
        }

        /// <summary>
        /// Regenerates weld-score training into weldScoreSector.profiles for each selected profile
        /// from that profile's trimmed points. The sector is queued on sendBuffer only when at
        /// least one profile was selected and the monitor object equals the control-board object;
        /// otherwise it changes in memory only. selectedProfiles, trainingWelds and profileLimits
        /// must each cover weldScoreSector.profiles.Length entries.
        /// </summary>
        public void WriteWeldScoreSectorToFlashBuffer(List<ProductionMonitoringTrainingWeld>[] trainingWelds, ProductionMonitoringProfileLimits[] profileLimits,
            WeldScoreTrainingSector weldScoreSector, bool[] selectedProfiles, int pmObj, int pmObjCB, FlashFileSendBuffer sendBuffer)
        {
            bool atLeastOne = false;
            for (int n = 0; n < weldScoreSector.profiles.Length; n++)
            {
                if (selectedProfiles[n])
                {
                    WeldScoreAlgorithms.GenerateWeldScoreTraining(GetWeldScoreTrainingPoints(trainingWelds[n], profileLimits[n]), ref weldScoreSector.profiles[n]);
                    atLeastOne = true;

                }
            }

            // method of writing
            if (atLeastOne && pmObj == pmObjCB)
            {
                weldScoreSector.BufferWrites(sendBuffer);
            }
        }

        /// <summary>
        /// Resets one profile's limits in the caller's array. With the weld profile extension the
        /// reset is sent as a full limits sector: a fresh array is built, profiles below the
        /// current count are read from the machine, the chosen slot is reset, and the sector is
        /// queued on sendBuffer. Otherwise the entry is written straight to the monitor object, and
        /// only for indexes below 32; higher indexes are reset in the array alone.
        /// </summary>
        public void ClearLimitsForSingleProfile(int profile, int prodMonObject, int prodMonRev, ProductionMonitoringProfileLimits[] profileLimits, FlashFileSendBuffer sendBuffer)
        {
            profileLimits[profile].InitValues(profile);

            // *** For cloned profiles ***
            if (CommonHelpers.MachineHasWeldProfileExtension(prodMonObject))
            {
                int capacity = CommonHelpers.MachineWeldProfileCapacity(prodMonObject);
                int profiles = CommonHelpers.MachineNumberOfProfilesCurrently(prodMonObject);

                ProductionMonitoringProfileLimits[] tmpProfileLimits = new ProductionMonitoringProfileLimits[capacity];

                for (int n = 0; n < capacity; ++n)
                {
                    tmpProfileLimits[n] = new ProductionMonitoringProfileLimits(n);
                }
                ProfileLimitsSector pmProfileLimitsSector = new ProfileLimitsSector(tmpProfileLimits, prodMonRev);

                for (int n = 0; n < capacity; ++n)
                {
                    tmpProfileLimits[n] = new ProductionMonitoringProfileLimits(n);
                    if (n < profiles)
                    {
                        tmpProfileLimits[n].Read(prodMonObject, prodMonRev);
                    }
                }

                // The reset must follow the re-read loop, which would otherwise refill this slot
                // with the machine's current values.
                tmpProfileLimits[profile].InitValues(profile);
                pmProfileLimitsSector.BufferWrites(sendBuffer);
            }
            else
            {
                if (profile < 32)
                    profileLimits[profile].Write(prodMonObject, prodMonRev);
            }
        }

        /// <summary>
        /// Writes each selected profile's limits straight to the monitor object, one Write per
        /// profile, with no flash buffer. It returns true unconditionally; a failing Write throws
        /// rather than producing false.
        /// </summary>
        public bool WriteLimitsToPMObject(int pmObj, int prodMonRev, bool[] selectedProfiles, ProductionMonitoringProfileLimits[] profileLimits)
        {
            for (int n = 0; n < profileLimits.Length; n++)
            {
                if (selectedProfiles[n])
                {
                    profileLimits[n].Write(pmObj, prodMonRev);
                }
            }

            return true;
        }
    }
}
