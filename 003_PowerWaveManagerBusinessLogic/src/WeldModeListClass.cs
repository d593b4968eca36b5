/*
 * Reads the weld modes stored on a weld controller and turns each one into a WeldModeData row for
 * display, holding attribute text, workpoint limits per wire drive, wave control ranges,
 * categories and a favorite flag. The constructor collects the wire drive and force arc object ids
 * once, and those ids decide how many workpoint limit strings each mode gets. GetWeldProcedureData
 * first probes the controller for category and extended-data support and reads the favorites
 * bitmap, then yields modes one at a time. IsFavorite depends on that bitmap, so it works only
 * after enumeration has started with favorites requested. Every range string comes from
 * GetAttributeNameAndLimits, which scales raw trim limits by their decimal places, and the
 * favorites bitmap can also be copied to and from a binary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.ArcLink.Attributes;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class WeldModeListClass
    {
        /// <summary>
        /// Set by InitializeWeldProcedureProperties: true when the controller answers an extended
        /// procedure read. SupportsProcessName is set to its opposite in both branches.
        /// </summary>
        public bool SupportsExtended { get; set; }
        public bool SupportsProcessName { get; set; }

        private bool displayMetric;
        private const ushort NumWeldBytes = 128; // number of bytes in weld mode map. 8 bits and 128 bytes = 1024 bits for 1024 modes.
        /// <summary>
        /// Favorites bitmap read by GetWeldProcedureData, with one bit per mode number and the
        /// least significant bit first in each byte; it is null when favorites are not requested.
        /// </summary>
        private byte[] favorites;
        /// <summary>
        /// Category names indexed by category id. This list is filled only when the extended probe
        /// succeeds, and it is read by GetCategoryName.
        /// </summary>
        private List<string> listCategories;

        public bool SupportsCategories;
        public int NumberOfCategories;
        public int NumberOfModesWithProcessName;
        /// <summary>
        /// Incremented while modes are enumerated and not reset by any shown method, so the count
        /// carries over across repeated enumerations.
        /// </summary>
        public int NumberOfModesWithCategories;
        private List<int> wireDrives;
        /// <summary>
        /// Fixed at construction. With no wire drive, GetWorkpointLimits returns an empty list.
        /// </summary>
        public int NumberOfWireDrives { get { return wireDrives.Count; } }

        public WeldModeListClass()
        {
            // Wire drives and force arc objects share one list, so both kinds count as wire drives
            // for the workpoint limits and for the metric wire size lookup.
            this.wireDrives = GARSAREXHelper.GetObjectIdList(new List<ObjectClass>
                                                             {
                                                                 ObjectClass.WireDrive,
                                                                 ObjectClass.ForceArc
                                                             });
        }

        public Task SetFavoritesFromFile(string filename, int objectId)
        {
            return Task.Run(() =>
                          {
                              using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                              {
                                  BinaryReader reader = new BinaryReader(fs);
                                  // ReadBytes returns fewer than 128 bytes when the file is
                                  // shorter, and that shorter array is passed on as it is.
                                  byte[] favs = reader.ReadBytes(NumWeldBytes);
                                  GARSAREXHelpers.Action.SetFavoritesID(objectId, favs);
                              }
                              // The task completes only one second after the favorites were sent,
                              // so awaiting callers are held back by that pause.
                              System.Threading.Thread.Sleep(1000);
                          });
        }

        public Task SaveFavoritiesToFile(string filename, int objectId)
        {
            return Task.Run(() =>
            {
                FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                BinaryWriter writer = new BinaryWriter(fs);
                // The stream is closed on both the failure path and the success path. A failure is
                // rethrown after closing, so the file may be left empty.
                try
                {
                    byte[] favs = GARSAREXHelpers.Action.GetFavoritesID(objectId);
                    writer.Write(favs);
                }
                catch (Exception)
                {
                    fs.Close();
                    throw;
                }
                fs.Close();
            });
        }

        private void InitializeWeldProcedureProperties(int obj)
        {
            try
            {
                // Any exception from the category count marks categories as unsupported.
                NumberOfCategories = ReadWeldController.GetNumberOfCategories(obj);
                SupportsCategories = true;
            }
            catch
            {
                NumberOfCategories = 0;
                SupportsCategories = false;
            }
            try
            {
                // Probes extended support by reading the first mode. An empty mode list makes
                // First throw an exception other than ArcLinkError, and that exception is not
                // caught here.
                List<ushort> listWeldMode = ReadWeldController.GetWeldModeNumbers(obj);
                ReadWeldController.GetExtendedWeldProcedureData(obj, listWeldMode.First());
                this.listCategories = ReadWeldController.GetCategories(obj);
                SupportsExtended = true;
                SupportsProcessName = false;
            }
            catch (ArcLinkError)
            {
                // Without extended data, categories are turned off even if the category count
                // above was read, and process names are used instead.
                SupportsExtended = false;
                SupportsCategories = false;
                SupportsProcessName = true;
            }
        }

        /// <summary>
        /// The body is an iterator, so nothing runs until the caller starts enumerating, including
        /// the support probe and the favorites read. Each mode then costs several controller reads
        /// for its limits and wave controls.
        /// </summary>
        public IEnumerable<WeldModeData> GetWeldProcedureData(int obj, bool supportsFavorites = false, bool hideTestModes = false, bool userPrefMetric = false, List<int> modes = null)
        {
            // Attribute keys are looked up by position: wire, gas, two process names and wire size,
            // then the workpoint limits (517) and the wave controls (519) that follow them.
            Dictionary<int, string> names = new Dictionary<int, string>();
            names.Add(0, "21640");
            names.Add(1, "210");
            names.Add(2, "320");
            names.Add(3, "215");
            names.Add(4, "330");
            names.Add(5, "517");
            names.Add(6, "519");

            // Must run before the loop, because SupportsCategories, SupportsProcessName and
            // listCategories decide the category and mode-list handling below.
            InitializeWeldProcedureProperties(obj);
            favorites = supportsFavorites ? GARSAREXHelpers.Action.GetFavoritesID(obj) : null;

            // In order to write out and save the extended data, an ExecuteStart command seems to have to been done at least once to avoid a DENIED response.
            IEnumerator<WeldProcedureDataExtended> enumerator;
            try
            {
                // If the first extended read fails for any reason, ExecuteStart is sent and the
                // read is retried once; a second failure propagates to the caller.
                enumerator = ReadWeldController.GetExtendedWeldProcedureData(obj);
            }
            catch (Exception)
            {
                GARSAREXHelper.BLConnection.ExecuteStart(obj);
                enumerator = ReadWeldController.GetExtendedWeldProcedureData(obj);
            }
            using (enumerator)
            {
                while (enumerator.MoveNext())
                {
                    WeldProcedureDataExtended weldMode = enumerator.Current;
                    // A mode is flagged as a test mode when either the 128 bit or the 8388608 bit
                    // of its descriptor is set. Metric is always left false.
                    WeldModeData modeData = new WeldModeData
                    {
                        ModeNumber = weldMode.modeNumber.ToString(),
                        WireType = weldMode.wireTypeDescr,
                        GasType = weldMode.gasDescr,
                        ProcessType = weldMode.processDescr,
                        VariAPulse = weldMode.variablePolarity.ToString(),
                        IsFavorite = supportsFavorites ? IsFavorite(weldMode.modeNumber) : false,
                        Metric = false,
                        TestMode = (((int)weldMode.modeDescriptor & 128) == 128) || (((int)weldMode.modeDescriptor & 8388608) == 8388608),
                        ProcessAndSpecialModeType = weldMode.processAndSpecialModeType.ToString()
                    };

                    // Each Add takes the next key by position and advances CurrentAttribute, so a
                    // key depends on how many values came before it. Dictionary.Add throws if a
                    // key repeats.
                    modeData.Attributes.Add(names[modeData.CurrentAttribute++], weldMode.wireTypeDescr);
                    modeData.Attributes.Add(names[modeData.CurrentAttribute++], weldMode.gasDescr);

                    // Each comma-separated part takes its own key. With one part the wire size
                    // lands under names[3], and with two parts it lands under names[4].
                    var processNames = weldMode.processDescr.Split(',');
                    for (int i = 0; i < processNames.Length; i++)
                        modeData.Attributes.Add(names[modeData.CurrentAttribute++], processNames[i]);

                    if (userPrefMetric)
                    {
                        // The metric wire size is the limit text of attribute 528 read against the
                        // first wire drive, so this branch needs at least one wire drive.
                        GetAttributeNameAndLimits(obj, weldMode.modeNumber, (WeldController)528, out string _, out string wireSizeLimits, wireDrives[0]);
                        modeData.Attributes.Add(names[modeData.CurrentAttribute++], wireSizeLimits);
                    }
                    else
                    {
                        // In English units the wire size is the localized unit text followed
                        // directly by the inch offset, with no separator between them.
                        modeData.Attributes.Add(names[modeData.CurrentAttribute++], Localizer.GetLocalizedEnumString(weldMode.wireSizeUnits) + weldMode.inchOffset);
                    }
                    // Reads back the value added last, which is the wire size just stored.
                    modeData.WireSize = modeData.Attributes[names[modeData.CurrentAttribute - 1]];

                    var wpLimits1 = this.GetWorkpointLimits(obj, (ushort)weldMode.modeNumber);
                    modeData.WorkpointLimits = wpLimits1;
                    // A list of several empty strings still joins to non-empty text such as ", ",
                    // so it is added. Only a list with a single empty entry is left out.
                    if (wpLimits1.Count > 0 && string.Join(", ", wpLimits1) != "")
                        modeData.Attributes.Add(names[modeData.CurrentAttribute++], string.Join(", ", wpLimits1));

                    var waveControl = this.GetWaveControls(obj, (ushort)weldMode.modeNumber);
                    modeData.WaveControls = waveControl;
                    // GetWaveControls always returns four entries, so this join is never empty and
                    // the wave controls are always added.
                    if (waveControl.Count > 0 && string.Join(", ", waveControl) != "")
                        modeData.Attributes.Add(names[modeData.CurrentAttribute++], string.Join(", ", waveControl));

                    // Category names are attached only when the controller supports categories and
                    // the mode lists at least one category id.
                    if (SupportsCategories && weldMode.categories != null && weldMode.categories.Count > 0)
                    {
                        NumberOfModesWithCategories++;
                        modeData.ModeCategory = this.GetCategoryName(weldMode.categories);
                    }
                    // The mode number is collected only when extended data is supported; a null
                    // list is skipped.
                    if (!SupportsProcessName)
                        modes?.Add(weldMode.modeNumber);

                    yield return modeData;
                }
            }
        }

        /// <summary>
        /// Yields the name and limits of five fixed attributes of one mode and skips any attribute
        /// the controller rejects with ArcLinkError. Any other exception ends the enumeration.
        /// </summary>
        public IEnumerable<WeldModeDetails> GetModeDetails(int obj, ushort weldMode)
        {
            // gather details for columns 0-4
            WeldController[] details = new[]
            {
                (WeldController)518,
                (WeldController)519,
                (WeldController)520,
                (WeldController)521,
                (WeldController)522,
            };
            foreach (WeldController att in details)
            {
                var info = new WeldModeDetails();
                bool successfulRead = true;
                try
                {
                    string name;
                    string limits;

                    // No wire drive is passed, so WFS limits read here are not capped by a wire
                    // drive high limit.
                    int? objId = null; // empty objId
                    GetAttributeNameAndLimits(obj, weldMode, att, out name, out limits, objId);
                    info.Attribute = att.ToString();
                    info.Name = name;
                    info.Limits = limits;
                }
                catch (ArcLinkError)
                {
                    successfulRead = false;
                }

                if (successfulRead)
                    yield return info;
            }
        }

        /// <summary>
        /// Joins the names of known category ids with a comma and a line break, skipping ids at or
        /// above NumberOfCategories. For ids 0 and 2 with names A, B, C, the text grows to
        /// "A,&lt;newline&gt;C,&lt;newline&gt;", and cutting at the final comma leaves
        /// "A,&lt;newline&gt;C".
        /// </summary>
        private string GetCategoryName(List<ushort> categoryIds)
        {
            string catName = "";
            foreach (ushort num in categoryIds)
            {
                if ((int)num < NumberOfCategories)
                {
                    catName += listCategories[(int)num];
                    if (catName.Length > 0)
                        catName = catName + "," + Environment.NewLine;
                }
            }
            int startIndexOfFinalComma = catName.LastIndexOf(',');
            if (catName.LastIndexOf(',') >= 0)
                catName = catName.Substring(0, startIndexOfFinalComma);
            // A mode whose ids all fall outside the list gets an empty name and is not counted
            // here.
            if (SupportsCategories && !string.IsNullOrEmpty(catName.Trim()))
                NumberOfModesWithCategories++;
            return catName;
        }

        /// <summary>
        /// Returns one workpoint limit text for each of at most the first four wire drives. A
        /// failing read is not caught, so it ends the enumeration of modes.
        /// </summary>
        private List<string> GetWorkpointLimits(int obj, ushort modeNum)
        {
            var wpLimits = new List<string>();
            if (wireDrives.Count >= 1)
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)517, out string _, out string workLimits, wireDrives[0]);
                wpLimits.Add(workLimits);
            }
            if (wireDrives.Count >= 2)
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)517, out string _, out string workLimits, wireDrives[1]);
                wpLimits.Add(workLimits);
            }
            if (wireDrives.Count >= 3)
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)517, out string _, out string workLimits, wireDrives[2]);
                wpLimits.Add(workLimits);
            }
            if (wireDrives.Count >= 4)
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)517, out string _, out string workLimits, wireDrives[3]);
                wpLimits.Add(workLimits);
            }

            return wpLimits;
        }

        /// <summary>
        /// Always returns four entries, one per wave control attribute in order, with an empty
        /// string in place of any read that fails. This keeps positions aligned even when a control
        /// is missing.
        /// </summary>
        private List<string> GetWaveControls(int obj, ushort modeNum)
        {
            var waveControls = new List<string>();

            try
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)519, out string wc1, out string wc1Limits);
                waveControls.Add(string.Format($"{wc1} {wc1Limits}", Array.Empty<object>()));
            }
            catch
            {
                waveControls.Add(string.Empty);
            }
            try
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)520, out string wc2, out string wc2Limits);
                waveControls.Add(string.Format($"{wc2}  {wc2Limits}", Array.Empty<object>()));
            }
            catch
            {
                waveControls.Add(string.Empty);
            }
            try
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)521, out string wc3, out string wc3Limits);
                waveControls.Add(string.Format($"{wc3}  {wc3Limits}", Array.Empty<object>()));
            }
            catch
            {
                waveControls.Add(string.Empty);
            }
            try
            {
                GetAttributeNameAndLimits(obj, modeNum, (WeldController)522, out string wc4, out string wc4Limits);
                waveControls.Add(string.Format($"{wc4}  {wc4Limits}", Array.Empty<object>()));
            }
            catch
            {
                waveControls.Add(string.Empty);
            }
            return waveControls;
        }

        /// <summary>
        /// Reads the raw trim limits, unit, decimal places and display name for one attribute of a
        /// mode, then divides the limits by the powersOfTen entry for that number of decimal
        /// places. With raw limits 50 and 700, one decimal place and an entry of 10, the limits
        /// become 5.0 and 70.0 and are shown as "5.0 &lt;to&gt; 70.0 &lt;unit&gt;", where
        /// &lt;to&gt; is the localized msg_To text.
        /// </summary>
        public void GetAttributeNameAndLimits(int wcObj, ushort weldMode, WeldController attribute, out string name, out string limits, int? wdObj = null)
        {
            short maxLimit;
            short minLimit;
            Units units;
            int decimalPlaces;
            GARSAREXHelper.BLConnection.GetTrimInfo(wcObj, weldMode, attribute, out maxLimit, out minLimit, out units, out decimalPlaces, out name);
            double min = minLimit / (double)Functions.powersOfTen[decimalPlaces];
            double max = maxLimit / (double)Functions.powersOfTen[decimalPlaces];

            // Only a WFS attribute read with a wire drive has its maximum lowered to that drive's
            // high limit, and the high limit is compared without scaling.
            if (name == "WFS" && wdObj != null)
            {
                ushort wfsHighLimit = ReadWireDrive.GetWFSHighLimit((int)wdObj);
                max = Math.Min(max, (double)wfsHighLimit);

                // Metric display switches the unit to M_PM and shows two more decimal places; the
                // conversion is given this widened count.
                if (displayMetric)
                {
                    units = Units.M_PM;
                    decimalPlaces = decimalPlaces + 2;
                    min = MemoryParameterExtensions.ConvertWFSEnglishToMetric(min, decimalPlaces);
                    max = MemoryParameterExtensions.ConvertWFSEnglishToMetric(max, decimalPlaces);
                }
            }

            // For a unitless attribute the unit slot is empty, so the limit text ends in a space.
            string unitsString = units == Units.NONE ? string.Empty : " " + Localizer.GetLocalizedEnumString(units);
            limits = string.Format("{0:f" + decimalPlaces + "} " + Localizer.GetLocalizedUIString("msg_To") + " {1:f" + decimalPlaces + "} {2}", min, max, unitsString);
        }

        /// <summary>
        /// Finds the byte and bit for a mode: the loop subtracts 8 until the remainder is at most
        /// 7. Mode 13 gives byte 1 and bit 5, so it tests favorites[1] against the mask 32. The
        /// mode number is cut to 16 bits first, and the favorites must already be loaded.
        /// </summary>
        public bool IsFavorite(int modeNum)
        {
            uint num = (ushort)modeNum;
            uint byteNo = 0;
            while(num > 7)
            {
                num -= 8;
                byteNo++;
            }
            // The favorites are those GetWeldProcedureData read from the machine.
            return (favorites[(int)byteNo] & (byte)Math.Pow(2, (double)num)) > 0;
        }
    }
}
