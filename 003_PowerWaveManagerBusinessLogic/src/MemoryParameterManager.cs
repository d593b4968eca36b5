/*
 * Builds the display rows (ParameterInfo) for a welding memory's parameters and answers questions
 * about its process, wire and gas settings. A MemoryState supplies the raw parameter list. Either
 * of the two Create methods clears and refills Parameters, formatting each entry through
 * GetParameterDisplayInfo. For standard memories they also derive per-parameter manual-enable
 * flags and auto-setting labels from the bit field held in parameter 59. Wire-type descriptions
 * and gas-mix names are loaded once in the static constructor and shared by all instances, and
 * several lookups find parameters by fixed paramID (0, 63, 65, 66, 67) rather than by position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using Convert = System.Convert;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Each instance is tied to one MemoryState; Parameters, AutoSettingsEnabled and
    /// ManualEnableParamExists are outputs rewritten by each build call, so they are only
    /// meaningful after one of the Create methods has run.
    /// </summary>
    public class MemoryParameterManager
    {
        /// <summary>
        /// Maps wire types to descriptions; GetWireTypeText uses the localized enum name for any
        /// type missing from this map.
        /// </summary>
        private static Dictionary<WireType?, string> WireTypes;
        /// <summary>
        /// Gas-mix names indexed by the gas-mix ID stored in parameter 67; an ID at or past the
        /// count makes GetGasMixString return null.
        /// </summary>
        private static List<string> GasMixStrings;

        /// <summary>
        /// Each row's ID is the index of its source entry in memoryState.parameters, not its
        /// position in this list, so the two differ once any entry is skipped.
        /// </summary>
        public List<ParameterInfo> Parameters { get; set; } = new List<ParameterInfo>();
        /// <summary>
        /// Both constants are compared with MemoryParameter.paramID, never with list indexes.
        /// </summary>
        public const Int32 WeldProfileID = 57;
        public const Int32 ManualEnableID = 59;
        public bool AutoSettingsEnabled { get; set; }
        public bool ManualEnableParamExists { get; set; }

        /// <summary>
        /// Runs once before the class is first used and needs a live BLConnection. If ReadHelpers
        /// returns no program number, programNumber.Value throws, the type fails to initialize, and
        /// every later use of the class throws TypeInitializationException.
        /// </summary>
        static MemoryParameterManager()
        {
            WeldSetHelper weldSetHelper = new WeldSetHelper();
            WireTypes = weldSetHelper.GetWireTypesAndDescriptions(null);
            int? programNumber = ReadHelpers.GetObject(0, ObjectClass.Program);
            GasMixStrings = FlexibleWeldTableSearchRequest.GetAllGasMixes(GARSAREXHelpers.GARSAREXHelper.BLConnection, programNumber.Value);
        }
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private bool metricWFS;
        private MemoryState memoryState;

        /// <summary>
        /// Keeps the MemoryState by reference: the build methods write allowEdit and manualEnabled
        /// straight back into its parameter objects.
        /// </summary>
        public MemoryParameterManager(MemoryState memoryState, bool metricWFS)
        {
            this.memoryState = memoryState;
            this.metricWFS = metricWFS;
        }

        /// <summary>
        /// Single pass over the memory's parameters that locks some entries, derives manual and
        /// auto settings from parameter 59, and adds a row for each relevant entry whose name
        /// passes IsParameterNameValid. The flags are reset first because every branch only sets
        /// them, and a stale value would leak into the final step.
        /// </summary>
        public void CreateParameterInfoListForStandardMemory(UserInterfaceModule uiModule)
        {
            // Tracks whether parameter 59 is relevant; it is set either directly or through
            // ConfigAutoSettingsForP59, and a false value with auto settings on turns every row to
            // N/A after the loop.
            Boolean p59ManualP11Enabled = false;
            this.ManualEnableParamExists = false;
            this.AutoSettingsEnabled = false;
            Parameters.Clear();
            for (int i = 0; i < memoryState.parameters.Count; i++)
            {
                // The weld-profile entry is made read-only when the module lacks new production
                // monitoring, or when its absolute high limit is below 32, for example 31.
                if (memoryState.parameters[i].paramID == MemoryParameterManager.WeldProfileID && 
                    (!CommonHelpers.IsNewProdMonSupported(uiModule.pmObj) || memoryState.parameters[i].absoluteHighLimit < 32))
                {
                    memoryState.parameters[i].allowEdit = false;
                }

                // ManualEnableParamExists is set even when the module is unsupported, so the
                // post-loop check can tell "absent" from "present but not relevant".
                if (memoryState.parameters[i].paramID == MemoryParameterManager.ManualEnableID)
                {
                    this.ManualEnableParamExists = true;
                    if (!CommonHelpers.IsNewProdMonSupported(uiModule.pmObj))
                    {
                        memoryState.parameters[i].allowEdit = false;
                        this.AutoSettingsEnabled = false;
                    }
                    else
                    {
                        // Queries the weld controller for the current weld mode, then spreads
                        // parameter 59's bits into each entry's manualEnabled flag.
                        this.AutoSettingsEnabled = GetAutoSettingsEnabled(uiModule.wcObj);
                        p59ManualP11Enabled = memoryState.parameters[i].isRelevant;
                        SetParameterManualEnabledFlags(i);
                    }
                }

                // Rows are built only here; entries that are not relevant or that have names with
                // other characters never reach Parameters.
                if (memoryState.parameters[i].isRelevant && IsParameterNameValid(memoryState.parameters[i].name))
                {
                    ParameterInfo paramInfo = CreateStandardMemoryParameterInfo(i, memoryState.parameters[i]);
                    // Entries enumerated by ParamIndex get no row of their own; for parameter 59
                    // that branch instead labels the rows already added and overwrites both
                    // AutoSettingsEnabled and the relevance flag.
                    if (!memoryState.parameters[i].hasEnumerations || 
                        memoryState.parameters[i].enumerationType != GARSAREX.UserInterface.UIFunctions.ParamEnumType.ParamIndex)
                    {
                        this.Parameters.Add(paramInfo);
                    }
                    else if (memoryState.parameters[i].paramID == MemoryParameterManager.ManualEnableID)
                    {
                        this.AutoSettingsEnabled = ConfigAutoSettingsForP59(uiModule, memoryState.parameters[i], out p59ManualP11Enabled);
                    }
                }
            }
            
            // With auto settings on but parameter 59 present and not relevant, per-phase settings
            // cannot apply, so all rows show N/A and every covered entry becomes manually
            // editable.
            if (AutoSettingsEnabled && ManualEnableParamExists && !p59ManualP11Enabled)
            {
                SetAutoSettingNA(memoryState.parameters);
            }
        }

        /// <summary>
        /// Reports only the overall auto-data state for the memory's weld mode; the six per-phase
        /// results are fetched and discarded.
        /// </summary>
        private bool GetAutoSettingsEnabled(int weldControllerObj)
        {
            // Weld mode lives in the entry with paramID 0; First throws InvalidOperationException
            // if the memory has no such entry.
            ushort weldMode = Convert.ToUInt16(memoryState.parameters.Where(p => p.paramID == 0).First().value);
            bool startAutoEnabled;
            bool craterAutoEnabled;
            bool burnBackAutoEnabled;
            bool preflowAutoEnabled;
            bool runInAutoEnabled;
            bool postflowAutoEnabled;
            return GARSAREXHelper.BLConnection.GetAutoDataEnabledStates(weldControllerObj, weldMode, out preflowAutoEnabled,
                out runInAutoEnabled, out startAutoEnabled, out craterAutoEnabled, out burnBackAutoEnabled, out postflowAutoEnabled);
        }

        /// <summary>
        /// Same query as the overload above, but returns the per-phase enabled states for
        /// ConfigAutoSettingsForP59 to pair with parameter 59's bits.
        /// </summary>
        private bool GetAutoSettingsEnabled(UserInterfaceModule uiModule, out bool preflowAutoEnabled,
            out bool runInAutoEnabled, out bool startAutoEnabled, out bool craterAutoEnabled, out bool burnBackAutoEnabled, out bool postflowAutoEnabled)
        {
            ushort weldMode = Convert.ToUInt16(memoryState.parameters.Where(p => p.paramID == 0).First().value);
            return GARSAREXHelper.BLConnection.GetAutoDataEnabledStates(uiModule.wcObj, weldMode, out preflowAutoEnabled, 
                out runInAutoEnabled, out startAutoEnabled, out craterAutoEnabled, out burnBackAutoEnabled, out postflowAutoEnabled);
        }

        /// <summary>
        /// i is the index of parameter 59 in memoryState.parameters. Its enumeration list is read
        /// in step with the parameter list, so enumeration j names the phase that parameter j
        /// belongs to. That list must therefore be at least as long as the parameter list, or
        /// indexing throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetParameterManualEnabledFlags(int i)
        {
            // The bit field is read as a 16-bit signed value; Convert.ToInt16 throws
            // OverflowException if the value is outside that range.
            Int16 manualEnableParamValue = Convert.ToInt16(memoryState.parameters[i].value);            
            for (int j = 0; j < memoryState.parameters.Count; j++)
            {
                // Entries mapped to NA, and any mapping not handled below, are always treated as
                // manually enabled.
                if (memoryState.parameters[i].enumerations[j].EnumValue != (int)ManualEnableMapping.NA)
                {
                    switch (memoryState.parameters[i].enumerations[j].EnumValue)
                    {
                        case (int)ManualEnableMapping.Preflow:
                            // Each case masks the field with that phase's bit; Convert.ToBoolean
                            // is true for any nonzero result, so the right shifts only scale the
                            // value and do not change the outcome.
                            memoryState.parameters[j].manualEnabled = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Preflow));
                            break;
                        case (int)ManualEnableMapping.Runin:
                            memoryState.parameters[j].manualEnabled = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Runin) >> 1);
                            break;
                        case (int)ManualEnableMapping.Start:
                            memoryState.parameters[j].manualEnabled = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Start) >> 2);
                            break;
                        case (int)ManualEnableMapping.Crater:
                            memoryState.parameters[j].manualEnabled = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Crater) >> 3);
                            break;
                        case (int)ManualEnableMapping.Burnback:
                            memoryState.parameters[j].manualEnabled = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Burnback) >> 4);
                            break;
                        case (int)ManualEnableMapping.Postflow:
                            memoryState.parameters[j].manualEnabled = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Postflow) >> 5);
                            break;
                        default:
                            memoryState.parameters[j].manualEnabled = true;
                            break;
                    }
                }
                else
                {
                    memoryState.parameters[j].manualEnabled = true;
                }
            }
        }

        /// <summary>
        /// Standard memories use the plain display info, without the operating-status overrides
        /// that CreateProcessMemoryParameterInfo applies.
        /// </summary>
        private ParameterInfo CreateStandardMemoryParameterInfo(int paramIndex, MemoryParameter parameter)
        {
            return GetParameterDisplayInfo(paramIndex, parameter);
        }

        /// <summary>
        /// Process memories list every entry with a valid name except the process-search ones.
        /// Relevance is not checked here, and the manual and auto flags are not touched.
        /// </summary>
        public void CreateParameterInfoListForProcessMemory()
        {
            Parameters.Clear();
            for (int i = 0; i < memoryState.parameters.Count; i++)
            {
                // Here the auto-setting column comes from each entry's own operating status rather
                // than from parameter 59.
                if (!IsProcessSearchParameter(memoryState.parameters[i].paramID) && IsParameterNameValid(memoryState.parameters[i].name))
                {
                    ParameterInfo paramInfo = this.CreateProcessMemoryParameterInfo(i, memoryState.parameters[i]);
                    this.Parameters.Add(paramInfo);
                }
            }
        }
        /// <summary>
        /// True for paramID 0 and for 63 through 67 inclusive; for example 65 returns true, while
        /// 62 and 68 return false.
        /// </summary>
        private bool IsProcessSearchParameter(byte paramID)
        {
            if (paramID == 0 || (paramID > 62 && paramID < 68))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allows only whitespace, letters, digits and hyphens: "Wire Feed-Speed" passes, "Trim%"
        /// fails, and an empty name passes because All is true on an empty sequence.
        /// </summary>
        private bool IsParameterNameValid(string name)
        {
            return name.All(c => char.IsWhiteSpace(c) || char.IsLetterOrDigit(c) || c == '-');
        }

        /// <summary>
        /// Fills the type, subtype, wire, size and gas fields according to the memory's process
        /// type. A process type outside the listed cases, or no type at all, returns an object with
        /// every field left unset.
        /// </summary>
        public ProcessDescriptionText GetProcessDescriptionText(String categoryType, WeldProcessType? defaultProcessType, int weldControllerObject = 1)
        {
            ProcessDescriptionText result = new ProcessDescriptionText();
            // Read before the switch, so a memory without a paramID 0 entry throws
            // NullReferenceException here, even for processes that never use the weld mode.
            var weldMode = GetMemoryWeldMode();
            // GetMemoryOrDefaultProcessType already returns defaultProcessType when parameter 63
            // is absent; the null-coalescing operator only repeats that fallback.
            var processType = GetMemoryOrDefaultProcessType(defaultProcessType) ?? defaultProcessType;
            if (processType.HasValue)
            {
                switch (processType.Value)
                {
                    case WeldProcessType.GMAW:
                        result.Type = "GMAW";
                        result.SubType = categoryType;
                        result.WireType = GetWireTypeText();
                        result.WireSize = GetWireSizeText();
                        result.GasType = GetGasMixString();
                        break;

                    case WeldProcessType.FCAW:
                    case WeldProcessType.FluxPulse:
                    case WeldProcessType.FluxSpray:
                        result.Type = "FCAW";
                        result.SubType = categoryType;

                        // Self-shielded flux-core wire leaves the wire, size and gas fields empty;
                        // any other wire type, or no wire-type entry, shows all three.
                        bool isSelfShielded = IsSelectedMemoryWireSelfShielded();
                        if (!isSelfShielded)
                        {
                            result.WireType = GetWireTypeText();
                            result.WireSize = GetWireSizeText();
                            result.GasType = GetGasMixString();
                        }
                        else
                        {
                            result.WireType = result.WireSize = result.GasType = string.Empty;
                        }
                        break;

                    case WeldProcessType.GTAW:
                    case WeldProcessType.GTAWDCN_HW:
                        // TIG subtypes come from the weld controller's start type for the current
                        // weld mode, not from categoryType.
                        var startType = WeldSetHelper.GetTIGStartType(weldControllerObject, weldMode);
                        result.Type = processType.ToString();
                        result.SubType = startType;
                        result.WireType = result.WireSize = result.GasType = string.Empty;
                        break;

                    case WeldProcessType.SMAW:
                    case WeldProcessType.Gouge:
                        // Stick and gouge subtypes are a controller-provided description for the
                        // weld mode; the wire and gas fields do not apply and are cleared.
                        var desc = WeldSetHelper.GetSMAWOrGougeDescription(weldControllerObject, weldMode);
                        result.Type = processType.ToString();
                        result.SubType = desc;
                        result.WireType = result.WireSize = result.GasType = string.Empty;
                        break;

                    default:
                        break;
                }
            }

            return result;
        }

        public ushort GetMemoryWeldMode()
        {
            var paramWeldMode = memoryState.parameters.FirstOrDefault(x => x.paramID == 0);
            // Casts without a null check, so a missing paramID 0 entry throws
            // NullReferenceException rather than returning a default.
            return (ushort)paramWeldMode.value;
        }

        /// <summary>
        /// Parameter 63 holds the process type as a number that is cast to the enum; only a missing
        /// entry returns defaultType.
        /// </summary>
        public WeldProcessType? GetMemoryOrDefaultProcessType(WeldProcessType? defaultType)
        {
            var paramWeldProcessType = memoryState.parameters.FirstOrDefault(x => x.paramID == 63);
            if (paramWeldProcessType == null) { return defaultType; }

            return (WeldProcessType)(int)paramWeldProcessType.value;
        }

        /// <summary>
        /// A missing wire-type entry counts as not self-shielded, so FCAW descriptions then include
        /// the wire and gas fields.
        /// </summary>
        public bool IsSelectedMemoryWireSelfShielded()
        {
            var wireType = GetWireType();
            if (wireType == null) { return false; }

            return wireType == WireType.FluxCoreSelfShielded;
        }

        public WireType? GetWireType()
        {
            // Parameter 65 holds the wire type; null means the memory does not carry one.
            var paramWireType = memoryState.parameters.FirstOrDefault(x => x.paramID == 65);
            if (paramWireType == null) { return null; }

            return (WireType)(int)paramWireType.value;
        }

        /// <summary>
        /// Returns null when there is no wire-type entry, and prefers the description loaded by the
        /// static constructor over the localized enum name.
        /// </summary>
        private string GetWireTypeText()
        {
            var wireType = GetWireType();
            if (wireType == null) { return null; }

            if (WireTypes.ContainsKey(wireType))
            {
                return WireTypes[wireType];
            }

            return GARSAREX.Localizer.GetLocalizedEnumString(wireType);
        }

        public string GetGasMixString()
        {
            var gasMixID = GetGasMixID();
            if (gasMixID == null) { return null; }

            // Bounds check against the shared list, for example with five names ID 3 returns
            // GasMixStrings[3] and ID 5 returns null.
            if (gasMixID < GasMixStrings.Count)
            {
                return GasMixStrings[gasMixID.Value];
            }

            return null;
        }

        public Int32? GetGasMixID()
        {
            var paramGasMixID = memoryState.parameters.FirstOrDefault(x => x.paramID == 67);
            if (paramGasMixID == null) { return null; }

            return (int)paramGasMixID.value;
        }

        public WireSize? GetWireSize()
        {
            // Parameter 66 holds the wire size; null means the memory has no such entry.
            var paramWireSize = memoryState.parameters.FirstOrDefault(x => x.paramID == 66);
            if (paramWireSize == null) { return null; }

            return (WireSize)(int)paramWireSize.value;
        }

        public string GetWireSizeText()
        {
            var wireSize = GetWireSize();
            if (wireSize == null) { return null; }

            // WireSize.None is shown as an empty string, which callers can tell apart from null
            // (no entry at all).
            if (wireSize == WireSize.None)
            {
                return String.Empty;
            }

            return GARSAREX.Localizer.GetLocalizedEnumString(wireSize);
        }

        /// <summary>
        /// The steps run in order and later ones overwrite earlier ones. GetParameterDisplayInfo
        /// sets the value, limits and image. The image key is then replaced for out-of-range
        /// values, and the limits and image are replaced when limits are absent or disabled.
        /// Finally the value text is overridden by operating status.
        /// </summary>
        private ParameterInfo CreateProcessMemoryParameterInfo(Int32 paramIndex, MemoryParameter parameter)
        {
            ParameterInfo paramInfo = GetParameterDisplayInfo(paramIndex, parameter);
            SetProcessMemoryParameterImageKey(parameter, paramInfo);
            SetProcessMemoryParameterUserLimitsText(parameter, paramInfo, paramInfo.ImageKey);
            // An automatic parameter shows "Automatic" in place of its number; the next check can
            // still replace that with N/A.
            if (parameter.OperatingStatus == HMIParameterOperatingStatus.ParameterAutomatic)
            {
                paramInfo.Value = Localizer.GetLocalizedUIString("msg_Automatic");
            }
            // A non-enumerated value that is only displayed, with no lower-limit-off setting,
            // shows N/A instead of its number.
            if (!parameter.hasEnumerations && parameter.OperatingStatus == HMIParameterOperatingStatus.ValueDisplayed && !parameter.lowerLimitOff)
            {
                paramInfo.Value = Localizer.GetLocalizedUIString("msg_NA");
            }

            // Auto-setting column: Off or N/A for displayed values depending on offSupported;
            // Manual unless the parameter supports neither off nor automatic; Automatic; N/A for
            // any other status.
            switch (parameter.OperatingStatus)
            {
                case HMIParameterOperatingStatus.ValueDisplayed:
                    if (parameter.offSupported)
                    {
                        paramInfo.AutoSetting = Localizer.GetLocalizedUIString("msg_Off");
                    }
                    else
                    {
                        paramInfo.AutoSetting = Localizer.GetLocalizedUIString("msg_NA");
                    }
                    break;
                case HMIParameterOperatingStatus.ParameterManual:
                    if (!parameter.offSupported && !parameter.automaticSupported)
                    {
                        paramInfo.AutoSetting = Localizer.GetLocalizedUIString("msg_NA");
                    }
                    else
                    {
                        paramInfo.AutoSetting = Localizer.GetLocalizedUIString("msg_Manual");
                    }
                    break;
                case HMIParameterOperatingStatus.ParameterAutomatic:
                    paramInfo.AutoSetting = Localizer.GetLocalizedUIString("msg_Automatic");
                    break;
                default:
                    paramInfo.AutoSetting = Localizer.GetLocalizedUIString("msg_NA");
                    break;
            }
            return paramInfo;
        }

        /// <summary>
        /// Changes the image only for values outside lowLimit to highLimit; manual parameters get
        /// the warning image, all others the information image.
        /// </summary>
        private static void SetProcessMemoryParameterImageKey(MemoryParameter parameter, ParameterInfo paramInfo)
        {
            if (parameter.value < parameter.lowLimit || parameter.value > parameter.highLimit)
            {
                if (parameter.OperatingStatus == HMIParameterOperatingStatus.ParameterManual)
                {
                    paramInfo.ImageKey = "emblem-important.png";
                }
                else
                {
                    paramInfo.ImageKey = "information.png";
                }
            }
        }

        /// <summary>
        /// Overrides the limits text when the parameter has no limits (N/A) or has user limits
        /// turned off (Disabled), resetting the image key in both cases; otherwise the text from
        /// GetParameterDisplayInfo stays.
        /// </summary>
        private void SetProcessMemoryParameterUserLimitsText(MemoryParameter param, ParameterInfo paramInfo, string imageKey)
        {
            if (!param.hasLimits)
            {
                paramInfo.Limits = Localizer.GetLocalizedUIString("msg_NA");
                paramInfo.ImageKey = imageKey = "information";
            }
            else
            {
                if (!param.userLimitsEnabled)
                {
                    paramInfo.Limits = Localizer.GetLocalizedUIString("msg_Disabled");
                    paramInfo.ImageKey = imageKey = "information";
                }
            }
        }

        /// <summary>
        /// Builds one row with a formatted value, a limits range and an image key, recording
        /// paramIndex as the row ID. Enumerated values are shown as their enum string. Other values
        /// are formatted with the parameter's decimal places and units, after metric conversion
        /// when metricWFS is set.
        /// </summary>
        public ParameterInfo GetParameterDisplayInfo(Int32 paramIndex, MemoryParameter parameter)
        {
            MemoryParameter displayParameter = null;

            ParameterInfo paramInfo = new ParameterInfo
            {
                Name = parameter.name,
                Value = string.Empty
            };
            paramInfo.ID = paramIndex;

            // Enumerated values pick an enumeration entry. Binary uses the value itself as the
            // index, ParamIndex uses the parameter's own list index, and ParamValue or any other
            // type searches for an EnumValue whose text equals the value's invariant-culture text,
            // for example value 2 matches EnumValue 2.
            if (parameter.hasEnumerations)
            {
                //Calculate mapped value enumeration index and set parameter value
                string valueStr = parameter.value.ToString(CultureInfo.InvariantCulture);
                var searchIndex = 0;

                switch (parameter.enumerationType)
                {
                    case UIFunctions.ParamEnumType.Binary:
                        searchIndex = (Int32)parameter.value;
                        break;
                    case UIFunctions.ParamEnumType.ParamIndex:
                        searchIndex = paramIndex;
                        break;
                    case UIFunctions.ParamEnumType.ParamValue:
                        if (parameter.enumerations == null || parameter.enumerations.Count == 0)
                        {
                            searchIndex = -1;
                        }
                        else
                        {
                            searchIndex = parameter.enumerations.FindIndex(p => (valueStr == p.EnumValue.ToString()));
                        }
                        break;
                    default:
                        searchIndex = parameter.enumerations.FindIndex(p => (valueStr == p.EnumValue.ToString()));
                        break;
                }

                // With a null enumeration list the value text stays empty and displayParameter
                // stays null, so the limits below remain N/A.
                if (parameter.enumerations != null)
                {
                    // A value with no matching enumeration is shown as its raw invariant-culture
                    // number.
                    if (searchIndex >= 0)
                    {
                        paramInfo.Value = parameter.enumerations[searchIndex].EnumString;
                    }
                    else
                    {
                        paramInfo.Value = parameter.value.ToString(CultureInfo.InvariantCulture);
                    }
                    displayParameter = parameter;
                }
            }
            else
            {
                // Conversion and formatting apply only to non-enumerated values, and the converted
                // parameter also drives the limits text below.
                displayParameter = metricWFS ? parameter.ConvertInchesPerMinToMetersPerMin() : parameter;
                // Builds a format such as "{0:f2}" from decimalPlaces, so a value of 12.5 with two
                // places becomes "12.50".
                paramInfo.Value = string.Format("{0:f" + displayParameter.decimalPlaces + "}", (displayParameter.value));
                if (displayParameter.units > Units.NONE)
                {
                    paramInfo.Value += " " + GARSAREX.Localizer.GetLocalizedEnumString(displayParameter.units);
                }

                // Appends "(Off)" when the parameter uses an off value and its current value
                // equals it exactly.
                if (displayParameter.useOffValue && displayParameter.offValue == displayParameter.value)
                {
                    paramInfo.Value = paramInfo.Value + " (Off)";
                }
            }

            // Defaults that later steps overwrite when limits exist.
            paramInfo.Limits = Localizer.GetLocalizedUIString("msg_NA");
            paramInfo.ImageKey = "information";
            if (displayParameter != null && displayParameter.hasLimits)
            {
                // With one decimal place and limits 1 and 20 this yields "1.0 to 20.0", with the
                // localized "to" word in the middle; the warning image is set when the value falls
                // outside that range.
                paramInfo.Limits = string.Format("{0:f" + displayParameter.decimalPlaces + "} " + Localizer.GetLocalizedUIString("msg_To") + " {1:f" + displayParameter.decimalPlaces + "}", displayParameter.lowLimit, displayParameter.highLimit);
                if (displayParameter.value < displayParameter.lowLimit || displayParameter.value > displayParameter.highLimit)
                {
                    paramInfo.ImageKey = "emblem-important.png";
                }
            }

            return paramInfo;
        }

        /// <summary>
        /// Walks the memory parameter list but only touches indexes that also exist in Parameters,
        /// setting the row's auto setting to N/A and the memory entry at the same index to manually
        /// enabled.
        /// </summary>
        private void SetAutoSettingNA(List<MemoryParameter> parameters)
        {
            for (var i = 0; i < parameters.Count; i++)
            {
                if (i < Parameters.Count)
                {
                    Parameters[i].AutoSetting = Localizer.GetLocalizedUIString("msg_NA");
                    parameters[i].manualEnabled = true;
                }
            }
        }

        /// <summary>
        /// Labels each row's auto-setting column from parameter 59's bits and the controller's
        /// per-phase auto states, and sets manualEnabled on each relevant memory entry. It returns
        /// the overall auto state and passes out parameter 59's relevance. It runs mid-loop, so
        /// Parameters then holds only the rows added for earlier entries.
        /// </summary>
        private bool ConfigAutoSettingsForP59(UserInterfaceModule uiModule, MemoryParameter P59Param, out Boolean p59IsRelevant)
        {
            Boolean autoSettingsEnabled;

            bool preflowAutoEnabled;
            bool runInAutoEnabled;
            bool startAutoEnabled;
            bool craterAutoEnabled;
            bool burnBackAutoEnabled;
            bool postflowAutoEnabled;
            autoSettingsEnabled = this.GetAutoSettingsEnabled(uiModule, out preflowAutoEnabled, out runInAutoEnabled, out startAutoEnabled, out craterAutoEnabled, out burnBackAutoEnabled, out postflowAutoEnabled);
            p59IsRelevant = P59Param.isRelevant;

            // Order matters: Auto at index 0 and Manual at index 1 are picked directly by the
            // phase bit, and N/A must stay last.
            List<AttributeEnumeration> autoSettingEnums = new List<AttributeEnumeration>();
            var autoEnum = new AttributeEnumeration((int)AutoSettingsMapping.Auto, Localizer.GetLocalizedUIString("msg_Automatic"));
            autoSettingEnums.Add(autoEnum);
            var manualEnum = new AttributeEnumeration((int)AutoSettingsMapping.Manual, Localizer.GetLocalizedUIString("msg_Manual"));
            autoSettingEnums.Add(manualEnum);
            var naEnum = new AttributeEnumeration((int)AutoSettingsMapping.NA, Localizer.GetLocalizedUIString("msg_NA"));
            autoSettingEnums.Add(naEnum);
            // Row cursor into Parameters that advances once per relevant memory entry, in parallel
            // with i.
            Int32 paramIdx = 0;
            for (var i = 0; i < memoryState.parameters.Count; i++)
            {
                // As in SetParameterManualEnabledFlags, enumeration i of parameter 59 is read in
                // step with parameter i, so that list must be at least as long as the parameter
                // list.
                if (P59Param.enumerations[i].EnumValue != (int)ManualEnableMapping.NA && memoryState.parameters[i].isRelevant)
                {
                    bool flag = false;
                    Boolean parameterAutoSettingsEnabled = true;
                    Int16 manualEnableParamValue = Convert.ToInt16(P59Param.value);
                    switch (P59Param.enumerations[i].EnumValue)
                    {
                        case (int)ManualEnableMapping.Preflow:
                            flag = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Preflow));
                            parameterAutoSettingsEnabled = preflowAutoEnabled;
                            break;
                        case (int)ManualEnableMapping.Runin:
                            flag = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Runin) >> 1);
                            parameterAutoSettingsEnabled = runInAutoEnabled;
                            break;
                        case (int)ManualEnableMapping.Start:
                            flag = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Start) >> 2);
                            parameterAutoSettingsEnabled = startAutoEnabled;
                            break;
                        case (int)ManualEnableMapping.Crater:
                            flag = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Crater) >> 3);
                            parameterAutoSettingsEnabled = craterAutoEnabled;
                            break;
                        case (int)ManualEnableMapping.Burnback:
                            flag = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Burnback) >> 4);
                            parameterAutoSettingsEnabled = burnBackAutoEnabled;
                            break;
                        case (int)ManualEnableMapping.Postflow:
                            flag = Convert.ToBoolean((manualEnableParamValue & (Int16)ManualEnableBits.Postflow) >> 5);
                            parameterAutoSettingsEnabled = postflowAutoEnabled;
                            break;
                    }

                    // An entry is manually editable when its phase has no auto data, or when its
                    // manual bit is set; an unmapped enumeration value leaves flag false and auto
                    // enabled, so it becomes not editable.
                    memoryState.parameters[i].manualEnabled = (!parameterAutoSettingsEnabled) || flag;
                    
                    // Rows beyond those already built are skipped, but manualEnabled is still set
                    // for their entries.
                    if (paramIdx < Parameters.Count)
                    {
                        String autoSetting = null;
                        if (parameterAutoSettingsEnabled)
                        {
                            // A clear bit gives index 0 (Automatic) and a set bit index 1
                            // (Manual); phases without auto data fall through to the last entry,
                            // N/A.
                            autoSetting = autoSettingEnums[Convert.ToInt16(flag)].EnumString;
                        }
                        else
                        {
                            autoSetting = autoSettingEnums[autoSettingEnums.Count - 1].EnumString;
                        }
                        Parameters[paramIdx].AutoSetting = autoSetting;
                        ++paramIdx;
                    }                    
                }
                else if (memoryState.parameters[i].isRelevant && paramIdx < Parameters.Count)
                {
                    Parameters[paramIdx].AutoSetting = Localizer.GetLocalizedUIString("msg_NA");
                    ++paramIdx;
                }
            }

            return autoSettingsEnabled;
        }

        /// <summary>
        /// paramIndex is a position in Parameters and must be valid there, otherwise
        /// IsCraterParameter throws ArgumentOutOfRangeException. Nothing is hidden unless the
        /// module is recognized as an analog interface.
        /// </summary>
        public bool IsHiddenParameter(UserInterfaceModule uiModule, int paramIndex)
        {
            if (this.IsAnalogInterfaceUI(uiModule))
            {
                // remove Crater step out parameters from memory parameters list if UI = Analog
                if (this.IsCraterParameter(paramIndex))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsAnalogInterfaceUI(UserInterfaceModule uiModule)
        {
            // Recognized only by these two serial-number prefixes; any other module returns false.
            return uiModule.moduleSNumber.StartsWith("S29406") || uiModule.moduleSNumber.StartsWith("S28290");
        }

        /// <summary>
        /// Tests the row's ID, meaning its source index in memoryState.parameters, for the
        /// inclusive range 23 to 30, so ID 30 returns true and ID 31 returns false.
        /// </summary>
        private bool IsCraterParameter(Int32 index)
        {
            return this.Parameters[index].ID >= 23 && this.Parameters[index].ID <= 30;
        }
    }
}
