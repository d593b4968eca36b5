/*
 * Reads, and in one case writes, attributes of a weld controller over the shared static
 * GARSAREXHelper.BLConnection, one ArcLink object id per call. Most methods are a single typed
 * read whose errors reach the caller. The scaled readers make a second read for the attribute's
 * decimal position and divide by a power of ten. The weld set version and checksum readers turn an
 * ArcLinkError into an empty string or zero. The procedure helpers chain extended procedure data,
 * the gas mix map and localized category names, and eco test mode detection probes each weld mode
 * with a raw action call; the only shared state is the connection and the class logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NLog;
using Att = GARSAREX.ArcLink.Attributes;
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    /// <summary>
    /// Thin static wrappers that read weld controller attributes through GARSAREXHelper.BLConnection.
    /// Each call takes the ArcLink object id of the controller and performs one or more live reads.
    /// </summary>
    public static class ReadWeldController
    {        
        /// <summary>
        /// A live read on every call with no caching; like the other plain getters here, any
        /// ArcLink error goes straight to the caller.
        /// </summary>
        public static bool GetOutputDisable(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetOutputDisable);
        }

        public static bool GetTouchSenseCommand(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetTouchSenseCommand);
        }

        public static bool GetEnableTouchRetractStarting(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetEnableTouchRetractStarting);
        }

        public static bool GetEnableRetractRamping(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetEnableRetractRamping);
        }

        public static bool GetOutputCommand(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetOutputCommand);
        }

        /// <summary>
        /// Converts the raw workpoint to whole units by dividing it by 10 raised to the attribute's
        /// decimal position, with integer division, so fractions are dropped: raw 2505 with decimal
        /// position 1 gives 2505 / 10 = 250.
        /// </summary>
        public static ushort GetWorkpoint(int objectId)
        {
            ushort scaledWP = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetWorkpoint);
            int decimalPos = GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId, Att.WeldController.GetWorkpoint, false);
            // Convert.ToInt16 throws an OverflowException for a decimal position of 5 or more,
            // since 100000 does not fit in Int16.
            int scaleFactor = Convert.ToInt16(Math.Pow(10.0, decimalPos));
            return (ushort)(scaledWP / scaleFactor);
        }

        public static bool GetWorkpointInAmps(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetWorkpointInAmps);
        }

        /// <summary>
        /// Returns the raw short with no decimal scaling, unlike GetWorkpoint.
        /// </summary>
        public static ushort GetTrim(int objectId)
        {
          return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetTrim);
        }

        public static bool TrimInVolts(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.TrimInVolts);
        }

        /// <summary>
        /// Each of the four wave control readers returns the raw short of its own attribute,
        /// unscaled.
        /// </summary>
        public static ushort GetWaveControl1(int objectId)
        {
         return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetWaveControl1);
        }
       
        
        public static ushort GetWaveControl2(int objectId)
        {
         return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetWaveControl2);
        }

        
        public static ushort GetWaveControl3(int objectId)
        {
          return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetWaveControl3);
        }

        
        public static ushort GetWaveControl4(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetWaveControl4);
        }

        public static ushort GetWeldMode(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetWeldMode);
        }

        public static ushort GetSBDigitalPotAB1Factory(int objectId)
        {
             return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetSBDigitalPotAB1Factory);
        }
        public static ushort GetSBDigitalPotAB4Factory(int objectId)
        {
             return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetSBDigitalPotAB4Factory);
        }

        public static bool GetEnableAutoDrive(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetEnableAutoDrive);
        }

        public static byte GetAutoDriveSAControllersExpected(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetAutoDriveSAControllersExpected);
        }

        public static bool GetEnableAutoDriveRollSelection(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetEnableAutoDriveRollSelection);
        }

        public static byte GetCTWDAmperage(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetCTWDAmperage);
        }

        public static byte GetNumberOfAutoDriveControllers(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetNumberOfAutoDriveControllers);
        }

       /// <summary>
       /// The 32-bit result of ReadLongAttribute is returned as uint without scaling.
       /// </summary>
       public static uint GetSystemTypeSelection(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetSystemTypeSelection);
        }
       /// <summary>
       /// The only write in this class; it uses the Set member, which is separate from the Get
       /// member that GetSenseLeadLossConfig reads.
       /// </summary>
       public static void SetSenseLeadLossConfig(int objectId, byte val)
       {
           GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Att.WeldController.SetSenseLeadLossConfig, val);
       }


       /// <summary>
       /// Works as a probe. It returns true when the byte read succeeds and discards the value. It
       /// returns false when the read throws: silently for an ArcLinkError, and after logging for
       /// any other exception.
       /// </summary>
       public static bool GetWeldSetSelectOptions(int objectId)
        {
            try
            {
                byte val = GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetWeldSetSelectOptions);
                return true;
            }
            catch (ArcLinkError error)
            {
                return false;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return false;
            }
        }

       /// <summary>
       /// Reads the same attribute member as GetWeldSetSelectOptions, with its id passed through
       /// Convert.ToInt32, and returns the byte itself. An ArcLinkError is rethrown without
       /// logging, and any other exception is logged and then rethrown, so the caller sees every
       /// failure.
       /// </summary>
       public static byte GetSelectWeldSet(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Convert.ToInt32(Att.WeldController.GetWeldSetSelectOptions));
            }
            catch (ArcLinkError error)
            {
                throw;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                throw;
            }
        }

       public static byte GetSenseLeadLossConfig(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetSenseLeadLossConfig);
        }


        public static byte GetVoltageFeedbackFactory(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetVoltageFeedbackFactory);
        }


        public static byte GetCurrentFeedbackFactory(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetCurrentFeedbackFactory);
        }

        public static string GetSenseLeadConfig(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.WeldController.GetSenseLeadConfig);
        }

        /// <summary>
        /// Returns an empty string when the read fails, silently for an ArcLinkError and after
        /// logging for anything else. An empty result can therefore mean either an empty value or a
        /// failed read.
        /// </summary>
        public static string GetTheWeldSet1Version(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.WeldController.GetTheWeldSet1Version);
            }
            catch (ArcLinkError error)
            {
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns 0 on an ArcLinkError but logs and rethrows other exceptions, unlike the version
        /// readers, which never throw. A 0 result cannot be told apart from a real zero checksum.
        /// </summary>
        public static uint GetTheWeldSet1Checksum(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetTheWeldSet1Checksum);
            }
            catch (ArcLinkError error)
            {
                return 0;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                throw;
            }
        }

        /// <summary>
        /// Same failure handling as GetTheWeldSet1Version: an empty string on any exception, with
        /// every exception except ArcLinkError logged.
        /// </summary>
        public static string GetWeldSet2Version(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.WeldController.GetWeldSet2Version);
            }
            catch (ArcLinkError error)
            {
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// Same as GetTheWeldSet1Checksum: 0 on an ArcLinkError, while other exceptions are logged
        /// and rethrown.
        /// </summary>
        public static uint GetWeldSet2Checksum(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetWeldSet2Checksum);
            }
            catch (ArcLinkError error)
            {
                return 0;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                throw;
            }
        }

        /// <summary>
        /// Same pattern: 0 on an ArcLinkError, while other exceptions are logged and rethrown.
        /// </summary>
        public static uint GetWeldSetUserChecksum(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetWeldSetUserChecksum);
            }
            catch (ArcLinkError error)
            {
                return 0;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                throw;
            }
        }

        /// <summary>
        /// An empty string on any failure, with every failure except ArcLinkError logged.
        /// </summary>
        public static string GetWeldSetUserVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.WeldController.GetWeldSetUserVersion);
            }
            catch (ArcLinkError error)
            {
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Has no separate ArcLinkError branch, so every failure, ArcLinkError included, is logged
        /// before the empty string is returned.
        /// </summary>
        public static string GetWeldSetVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.WeldController.GetWeldSetVersion);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the raw value and its decimal position from objectId + 1, the next object id, not
        /// from the id passed in. The value is divided by the Functions.powersOfTen entry at that
        /// decimal position and printed with that many decimals; decimal position 2 builds the
        /// format {0:f2}. Any exception is logged and yields an empty string.
        /// </summary>
        public static string GetWeldSetFormat(int objectId)
        {
            try
            {
                // In the default unchecked context, a raw value above Int32.MaxValue wraps to a
                // negative int here.
                int value = (int)GARSAREXHelper.BLConnection.ReadLongAttribute(objectId + 1, Att.WeldController.GetWeldSetFormat);
                int decimalPos = GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId + 1, Att.WeldController.GetWeldSetFormat, false);
                // A decimal position outside the Functions.powersOfTen table throws here, and
                // through the catch the method returns an empty string.
                return string.Format("{0:f" + decimalPos.ToString() + "}", value / (double)Functions.powersOfTen[decimalPos]);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            return string.Empty;
        }


        public static bool GetFavoritesEnable(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetFavoritesEnable);
        }
        
        public static byte GetMeterBoxVersion(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetMeterBoxVersion);
        }

        public static byte GetVoltageMatrixManualSel(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldController.GetVoltageMatrixManualSel);
        }

        public static bool GetAutosenseLeadEnable(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetAutosenseLeadEnable);
        }
        
        public static bool GetEnableRemoteSenseLeads(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetEnableRemoteSenseLeads);
        }

        public static bool GetForceNegWeldPolarity(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetForceNegWeldPolarity);
        }

        public static bool GetAutoHWSenseLeadSel(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetAutoHWSenseLeadSel);
        }

        
        public static ushort GetCapAVoltage(int objectId)
        {
          return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetCapAVoltage);
        }
        
        public static ushort GetCapBVoltage(int objectId)
        {
         return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetCapBVoltage);
        }

        public static uint GetPowerSelectionType(int objectId)
        {
          return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetPowerSelectionType);
        }
        public static uint GetDSPControlFreq(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetDSPControlFreq);
        }
        public static ushort GetArcStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetArcStatus);
        }
        public static ushort GetArcCurrent(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetArcCurrent);
        }

        
        public static ushort GetArcVoltage(int objectId)
        {
         return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetArcVoltage);
        }

        
        /// <summary>
        /// Reads the same attribute as GetArcCurrent, but through ReadAttribute, which returns a
        /// string instead of the raw short.
        /// </summary>
        public static string GetArcCurrentText(int objectId)
        {
          return GARSAREXHelper.BLConnection.ReadAttribute(objectId, Att.WeldController.GetArcCurrent);
        }
        
        /// <summary>
        /// The text counterpart of GetArcVoltage, reading the same attribute through ReadAttribute.
        /// </summary>
        public static string GetArcVoltageText(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttribute(objectId, Att.WeldController.GetArcVoltage);
        }

        public static ushort GetGlobalScaleFactor(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetGlobalScaleFactor);
        }

        public static uint GetTrueEnergy(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetTrueEnergy);
        }

        public static ushort GetNumberOfCategories(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetNumberOfCategories);
        }

        /// <summary>
        /// Covers a single mode; the overload that takes only objectId calls this once for every
        /// mode.
        /// </summary>
        public static WeldProcedureDataExtended GetExtendedWeldProcedureData(int objectId, int mode)
        {
            return GARSAREXHelper.BLConnection.GetWeldProcedureDataExtended(objectId, mode);       
        }

        /// <summary>
        /// The extended data of every weld mode of the weld controller, read before the first is
        /// returned, so a failing read throws here.
        /// </summary>
        public static IEnumerator<WeldProcedureDataExtended> GetExtendedWeldProcedureData(int objectId)
        {
            // Modes are taken in the order GetWeldModeNumbers returns them, with one live read per
            // mode.
            return GetWeldModeNumbers(objectId).Select(mode => GetExtendedWeldProcedureData(objectId, mode)).ToList().GetEnumerator();
        }

        /// <summary>
        /// Calls the connection's GetWeldProcedureData, yet returns the same
        /// WeldProcedureDataExtended type as the extended reader.
        /// </summary>
        public static WeldProcedureDataExtended GetWeldProcedureData(int objectId, int mode)
        {   
            return GARSAREXHelper.BLConnection.GetWeldProcedureData(objectId, mode);
        }

        /// <summary>
        /// The mode numbers come in the order the connection's SearchWeldModes returns them;
        /// GetExtendedWeldProcedureData and GetEcoTestMode walk this list in that order.
        /// </summary>
        public static List<ushort> GetWeldModeNumbers(int objectId)
        {
            return GARSAREXHelper.BLConnection.SearchWeldModes(objectId);
        }

        public static string GetWaterCoolerOnTimeString(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttribute(objectId, Att.WeldController.GetWaterCoolerOnTime);
        }

        /// <summary>
        /// Returns what ReadAttributeDecimal gives for the on-time attribute, the same call
        /// GetWorkpoint uses to get a decimal position. GetWaterCoolerOnTimeString reads the value
        /// itself as text.
        /// </summary>
        public static int GetWaterCoolerOnTime(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId, Att.WeldController.GetWaterCoolerOnTime, false);
        }

        public static bool GetWaterCoolerStatus(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetWaterCoolerStatus);
        }

        public static bool GetWaterCoolerControl(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetWaterCoolerControl);
        }

        /// <summary>
        /// Checks only whether the attribute read by GetCurrentFeedforwardRatio exists, without
        /// reading it.
        /// </summary>
        public static bool SupportsFeedforwardRatio(int objectId)
        {
            return GARSAREXHelper.BLConnection.AttributeExists(objectId, Att.WeldController.GetCurrentFeedforwardRatio);
        }

        /// <summary>
        /// The unsigned result of ReadLongAttribute widens to long, so the returned value is never
        /// negative.
        /// </summary>
        public static long GetCurrentFeedforwardRatio(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetCurrentFeedforwardRatio);
        }

        public static long GetSavedFeedforwardRatio(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetSavedFeedforwardRatio);
        }
        
        /// <summary>
        /// Fetches the whole gas mix map through FlexibleWeldTableSearchRequest on every call. It
        /// returns the entry for the mode, or an empty string when the map has no such key.
        /// </summary>
        public static string GetModeGasMix(int objectId, int mode)
        {
            var gasMixMap = FlexibleWeldTableSearchRequest.GetModeGasMixMap(GARSAREXHelper.BLConnection, objectId);

            if (!gasMixMap.ContainsKey(mode))
                return string.Empty;

            return gasMixMap[mode];
        }


        /// <summary>
        /// Strips NUL characters from both ends of each category name returned by the connection
        /// and keeps the list order.
        /// </summary>
        public static List<string> GetCategories(int objectId, int numberOfCategories, char[] languageID, bool returnDefault)
        {
            return GARSAREXHelper.BLConnection.GetWeldModeCategories(objectId, numberOfCategories, languageID, returnDefault).Select(x => x.Trim(new char[] { '\0' })).ToList();
        }

        /// <summary>
        /// Returns null when the category count read fails or the count is 0. The inner catch takes
        /// every exception, so a failed count read never leaves this method as an exception.
        /// </summary>
        public static List<string> GetCategories(int objectId)
        {
            ushort numberOfCategories = 0;
            bool bRes;
            List<string> languageCategories = null;
            try
            {
                try
                {
                    numberOfCategories = GetNumberOfCategories(objectId);
                    bRes = true;
                }
                catch
                {
                    numberOfCategories = 0;
                    bRes = false;
                }
            }
            catch (ArcLinkError error)
            {
                bRes = false;
            }

            if (bRes && (numberOfCategories > 0))
            {
                // The language code defaults to "und". isEmpty is passed on as returnDefault, so
                // that flag is true only when no localized code was found.
                char[] languageIso639 = new char[3]{'u','n','d'};
                string value = Localizer.GetLocalizedUIString("msg_Lang_ISO_689_3_Str");
                bool isEmpty = string.IsNullOrEmpty(value);
                if (isEmpty)
                {
                    languageIso639[0] = 'u';
                    languageIso639[1] = 'n';
                    languageIso639[2] = 'd';
                }
                else
                {
                    // Copies the first three characters of the localized code, so a non-empty
                    // value shorter than three characters throws an IndexOutOfRangeException.
                    languageIso639[0] = value[0];
                    languageIso639[1] = value[1];
                    languageIso639[2] = value[2];
                }
                languageCategories = GetCategories(objectId, numberOfCategories, languageIso639, isEmpty);
            }


            return languageCategories;
        }


        /// <summary>
        /// Gathers the mode's wire type, wire size and process type from the extended procedure
        /// data, the gas mix from GetModeGasMix, and the mig type from the category list. Each call
        /// makes several live reads, including fetching a fresh category list.
        /// </summary>
        public static void GetWeldModeProcData(int objectId, int mode, out GARSAREX.ArcLink.WireType wireType, out GARSAREX.ArcLink.WireSize wireSize, out string gasType, out string migType, out GARSAREX.ArcLink.WeldProcessType processType)
        {
            GARSAREX.WeldProcedureDataExtended procDataExt = GetExtendedWeldProcedureData(objectId, mode);
            wireType = procDataExt.wireType;
            wireSize = procDataExt.wireSize;
            gasType = GetModeGasMix(objectId, mode);
            // The mode's first category id indexes the list from GetCategories. migType is null
            // when that list is null and empty when the mode lists no category. A category id past
            // the end of the list throws an ArgumentOutOfRangeException.
            if (procDataExt.categoryID.Count > 0)
            {
                List<string> categories = GetCategories(objectId);
                migType = categories == null ? null : categories[procDataExt.categoryID[0]];
            }
            else
            {
                migType = string.Empty;
            }
            processType = (GARSAREX.ArcLink.WeldProcessType)procDataExt.processType;

        }

        /// <summary>
        /// Divides the raw short by the Functions.powersOfTen entry at the attribute's decimal
        /// position, giving a fractional result where GetWorkpoint truncates. A decimal position
        /// outside that table throws.
        /// </summary>
        public static double GetBurnbackTimeout(int objectId)
        {
            ushort scaledTimout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetBurnbackTimeout);
            int decimalPos = GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId, Att.WeldController.GetBurnbackTimeout, false);
            return scaledTimout / (double)Functions.powersOfTen[decimalPos];
        }

        public static bool GetBurnbackTimerDisabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetBurnbackTimerDisabled);
        }

        /// <summary>
        /// Same scaling as GetBurnbackTimeout, applied to the touch sense timeout attribute.
        /// </summary>
        public static double GetTouchSenseTimeout(int objectId)
        {
            ushort scaledTimout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetTouchSenseTimeout);
            int decimalPos = GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId, Att.WeldController.GetTouchSenseTimeout, false);
            return scaledTimout / (double)Functions.powersOfTen[decimalPos];
        }

        public static bool GetTouchSenseTimerDisabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetTouchSenseTimerDisabled);
        }

        /// <summary>
        /// Same scaling as GetBurnbackTimeout, applied to the arc start timeout attribute.
        /// </summary>
        public static double GetArcStartTimeout(int objectId)
        {
            ushort scaledTimout = GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldController.GetArcStartTimeout);
            int decimalPos = GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId, Att.WeldController.GetArcStartTimeout, false);
            return scaledTimout / (double)Functions.powersOfTen[decimalPos];
        }
        public static bool GetArcStartTimerDisabled(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldController.GetArcStartTimerDisabled);
        }

        public static string FixWireTypeDescription(GARSAREX.ArcLink.WireType wireType, string wireDesc)
        {
            // Some descriptions are missing the ending 'ss' for 'Stainless'
            switch (wireType)
            {
                case ArcLink.WireType.STNLS_IN625:
                case ArcLink.WireType.STNLS_IN825:
                case ArcLink.WireType.STNLS_560:
                    // Replace changes every occurrence of "Stnles" in the description. Only the
                    // three listed wire types are touched; all others come back unchanged.
                    return wireDesc.Replace("Stnles", "Stainless");
                default:
                    return wireDesc;
            }
        }

        /// <summary>
        /// Returns the first mode, in the order GetWeldModeNumbers lists them, that
        /// IsModeEcoTestMode accepts. An empty list or no match throws NotSupportedException, and
        /// every mode checked costs two action calls.
        /// </summary>
        public static int GetEcoTestMode(int wcobj)
        {
            foreach (var mode in ReadWeldController.GetWeldModeNumbers(wcobj))
            {
                if (IsModeEcoTestMode(wcobj, mode))
                    return mode;
            }
            throw new NotSupportedException("Machine does not support eco test mode.");
        }

        /// <summary>
        /// Sends action 556 twice with 6-byte requests: the first two bytes hold the mode passed
        /// through Functions.conv_endian, and the last four are fixed. The mode passes only when
        /// the first reply's leading short, converted back the same way, is 4 and the second's is
        /// 42. These are the same values written into byte 3 of the respective requests.
        /// </summary>
        public static bool IsModeEcoTestMode(int obj, ushort mode)
        {
                   
            byte[] modeProcType = new byte[6];
            byte[] modePrimaryGas = new byte[6];
            // Only the first two bytes of the BitConverter output are copied, filling bytes 0 and
            // 1 of the request.
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(mode)), 0, modeProcType, 0, 2);
            modeProcType[2] = 0;
            modeProcType[3] = 4;
            modeProcType[4] = 0;
            modeProcType[5] = 1;
            Array.Copy(BitConverter.GetBytes(Functions.conv_endian(mode)), 0, modePrimaryGas, 0, 2);
            modePrimaryGas[2] = 0;
            modePrimaryGas[3] = 42;
            modePrimaryGas[4] = 0;
            modePrimaryGas[5] = 1;


            try
            {
                var pType = Functions.conv_endian(BitConverter.ToUInt16(GARSAREXHelper.BLConnection.Action(obj, 556, modeProcType), 0));
                var pMode = Functions.conv_endian(BitConverter.ToUInt16(GARSAREXHelper.BLConnection.Action(obj, 556, modePrimaryGas), 0));
                return (pType == 4) && (pMode == 42);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shared by all the catch blocks above; NLog names it after this class.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
