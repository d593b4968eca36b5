/*
 * Moves DeviceNet module settings between this form and the selected module, and runs a bus trace
 * on that module. Choosing a module awaits controller.ReadConfigData and copies controller.Config
 * into the controls; Apply writes the controls back one attribute at a time through
 * controller.ApplySetting. The trace handlers send the filters, start or stop the trace, and read
 * records into the controller. The virtual list and the text export then both read those records.
 * comboModuleSelect.SelectedIndex picks the module for every call, and the modified flag is
 * cleared after a load or a successful apply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREXSerial;

using GarroRix;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UtilityClasses;

using System.Globalization;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.DeviceNet
{
    public partial class DeviceNetSetupForm : PowerWaveManagerForm
    {
        #region Private methods
        /// <summary>
        /// A nonzero integer Tag makes the form ask first, and any answer but Yes returns before
        /// anything is written. For system interface modules, MAC ID, baud rate and scans between
        /// updates go to TravelCarriage attribute ids instead of DeviceNet ones. Most other writes
        /// are skipped for those modules.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // if tagged, ask to verify
            if (Tag != null && (int)Tag != 0 && MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_wantApply"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Writes run in order. A ServerException or ArcLinkError stops the sequence, so
            // settings before the failing one stay written and later ones are not sent. In that
            // case modified stays set and no success message appears.
            try
            {
                // get selected module item
                PowerWaveManagerDeviceNetModule module = controller.Modules[comboModuleSelect.SelectedIndex];

                // specify how a setting is handled if the new value cannot be verified
                DevNetSettingExceptionData dataToWarn = new DevNetSettingExceptionData
                {
                    Description = lblMacId.Text,
                    LowLimit = controller.Config.Limits.MacIDLow,
                    HighLimit = controller.Config.Limits.MacIDHigh,
                    IgnoreFail = true
                };

                // mac id
                controller.ApplySetting(module.DeviceNetObject,
                    (module.IsSystemInterface ? (object)Attributes.TravelCarriage.MACID :
                        (object)Attributes.DeviceNet.MACID),
                    (byte)udMacID.Value, dataToWarn);

                // baud rate
                controller.ApplySetting(module.DeviceNetObject,
                    (module.IsSystemInterface ? (object)Attributes.TravelCarriage.BaudRate :
                    (object)Attributes.DeviceNet.BaudRate),
                    (byte)cbBaudRate.SelectedIndex, false);

                // scans between updates
                dataToWarn = new DevNetSettingExceptionData
                {
                    Description = lblAnScansBtwUpdates.Text,
                    LowLimit = controller.Config.Limits.ScansBetweenUpdatesLow,
                    HighLimit = controller.Config.Limits.ScansBetweenUpdatesHigh,
                    IgnoreFail = true
                };
                // Scans between updates is sent as a ushort, while MAC ID goes as a byte. The baud
                // rate goes as the raw combo index, the same index the load handler sets from
                // config.BaudIndex, so the combo's item order must match the module's baud codes.
                controller.ApplySetting(module.DeviceNetObject,
                    (module.IsSystemInterface ? (object)Attributes.TravelCarriage.ScansBetweenUpdates :
                    (object)Attributes.DeviceNet.ScansBetweenUpdates),
                    (ushort)udAnScansBtwUpdates.Value, dataToWarn);

                // The analog out choice is written as a bool taken from combo index 1. The load
                // handler uses the same mapping: true shows index 1 and false shows index 0.
                if (module.IsAcDc)
                {
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = cbInterfaceSupport.Text,
                        LowLimit = decimal.Zero,
                        HighLimit = decimal.One,
                        IgnoreFail = true,
                        IgnoreLimits = true
                    };
                    // IgnoreLimits is set here, so the 0 to 1 limits in dataToWarn only describe
                    // the setting.
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AOSelect,
                        cbInterfaceSupport.SelectedIndex == 1, dataToWarn);
                }

                // AOSelect2 gets 1 for commanded WFS and 0 otherwise, the codes the load handler
                // decodes. On an AC/DC module that is not a system interface, AOSelect2 is written
                // again further down with AnalogFeedback3Source, and that later write is the last
                // one sent.
                if (module.IsAcDc)
                {
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AOSelect2,
                        (byte)(rbCommandedWFS.Checked ? 1 : 0), false);
                }

                // Hysteresis, analog input mask, flags, timing values, logging mask and trim units
                // are written only for modules that are not system interfaces. The load handler
                // disables and clears these controls for system interfaces.
                if (!module.IsSystemInterface)
                {
                    // hyst 1
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = lblAn1Hyst.Text,
                        LowLimit = controller.Config.Limits.Hysteresis1Low,
                        HighLimit = controller.Config.Limits.Hysteresis1High,
                        IgnoreFail = true
                    };
                    // Each hysteresis value goes as a ushort and is checked against its own low
                    // and high limit from controller.Config.Limits. Those limits come from the
                    // last ReadConfigData.
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AI1Hysteresis,
                        (ushort)udAn1Hyst.Value, dataToWarn);

                    // hyst 2
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = lblAn2Hyst.Text,
                        LowLimit = controller.Config.Limits.Hysteresis2Low,
                        HighLimit = controller.Config.Limits.Hysteresis2High,
                        IgnoreFail = true
                    };
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AI2Hysteresis,
                        (ushort)udAn2Hyst.Value, dataToWarn);

                    // hyst 3
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = lblAn3Hyst.Text,
                        LowLimit = controller.Config.Limits.Hysteresis3Low,
                        HighLimit = controller.Config.Limits.Hysteresis3High,
                        IgnoreFail = true
                    };
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AI3Hysteresis,
                        (ushort)udAn3Hyst.Value, dataToWarn);

                    // the analog input detection map
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AIOptions,
                        AnalogInputMap, true);

                    // the passive mode
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.PassiveMode,
                        chkPassiveMode.Checked);

                    // restore settings
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.RestoreSettings,
                        chkRestoreSettings.Checked);

                    // fault no polled
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.RequiredPollConn,
                        chkFaultNoPolled.Checked);

                    // use wp engineering units
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.WPEngUnits,
                        rbWPEng.Checked);

                    //  report outer limits
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.ReportOuterWaveLim,
                        chkReportOuterLim.Checked);

                    // cold inch wfs
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = lblColdInchWFS.Text,
                        LowLimit = controller.Config.Limits.ColdInchWFSLow,
                        HighLimit = controller.Config.Limits.ColdInchWFSHigh,
                        IgnoreFail = true,
                        IgnoreLimits = true
                    };
                    // Cold inch WFS is sent as text in the invariant culture, so the decimal
                    // separator is always a dot. For example, 2.5 becomes "2.5" even on a locale
                    // that shows "2,5".
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.ColdInchWFS,
                        (udColdInchWFS.Value).ToString(CultureInfo.InvariantCulture), dataToWarn);

                    // tast
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = lblTAST.Text,
                        LowLimit = controller.Config.Limits.TASTLow,
                        HighLimit = controller.Config.Limits.TASTHigh,
                        IgnoreFail = true
                    };
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.TAST,
                        (byte)udTAST.Value, dataToWarn);

                    // metering time const slow
                    dataToWarn = new DevNetSettingExceptionData
                    {
                        Description = lblMeterTimeConst.Text,
                        LowLimit = controller.Config.Limits.MeteringTimeConstantLow,
                        HighLimit = controller.Config.Limits.MeteringTimeConstantHigh,
                        IgnoreFail = true
                    };
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.MeteringTimeConstant,
                        (ushort)udMeterTimeConst.Value, dataToWarn);

                    // event logging flags
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.EventLoggingMask,
                        LoggingMap, true);

                    // trim units
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.TrimEngUnits,
                        rbTrimEng.Checked);

                    // The trim units flag is also written directly through the shared
                    // BLConnection, right after the controller write of the same attribute.
                    GARSAREXHelper.BLConnection.WriteBooleanAttribute(module.DeviceNetObject,
                        Attributes.DeviceNet.TrimEngUnits, rbTrimEng.Checked);

                    // AnalogFeedback3Source zero is normal, most are Weld Score
                    controller.ApplySetting(module.DeviceNetObject, Attributes.DeviceNet.AOSelect2,
                        AnalogFeedback3Source, true);
                }

                // Reached only when every write above returned without throwing.
                modified = false;
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ServerException ex)
            {
                // Exceptions other than these two types are not caught here and leave the handler.
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, (ErrorUtilities.IsAttributeError(ex)), null);
            }
            finally
            {
                // This handler never sets the wait cursor itself. The reset only restores the
                // default if another path left a different cursor.
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Async so the UI keeps running while the module configuration is read. All exceptions are
        /// caught inside, because an async void handler has no caller to pass them to.
        /// </summary>
        private async void comboModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cursor is restored in the finally block, after the awaited read completes or
            // fails.
            Cursor = Cursors.WaitCursor;

            try
            {
                PowerWaveManagerDeviceNetModule module = controller.Modules[comboModuleSelect.SelectedIndex];

                // Must finish before the lines below run, since they all read controller.Config
                // for the module just chosen.
                await controller.ReadConfigData(module);

                ConfigData config = controller.Config;
                // NumericUpDown throws ArgumentOutOfRangeException when set outside its Minimum or
                // Maximum. Such a value lands in the final catch, and every control after it keeps
                // its earlier content.
                udMacID.Value = (decimal)config.MacID;
                cbBaudRate.SelectedIndex = (int)config.BaudIndex;
                udAnScansBtwUpdates.Value = (decimal)config.ScansBetweenUpdates;

                // A null AOSupported hides the interface support pair. A value shows the pair only
                // on AC/DC modules, the only modules whose apply writes AOSelect.
                if (config.AOSupported == null)
                {
                    lblInterfaceSupport.Visible = cbInterfaceSupport.Visible = false;
                }
                else
                {
                    cbInterfaceSupport.SelectedIndex = (config.AOSupported ?? false) ? 1 : 0;
                    lblInterfaceSupport.Visible = module.IsAcDc;
                    cbInterfaceSupport.Visible = module.IsAcDc;
                }

                // A null MonitorDNBus disables and unchecks the box. btnStartTrace_Click sends the
                // monitor setting only while the box is enabled.
                chkMonitorBus.Enabled = config.MonitorDNBus != null;
                chkMonitorBus.Checked = config.MonitorDNBus ?? false;

                // Controls for settings a system interface does not carry are disabled and reset
                // to false or zero. This keeps values from a previously selected module from
                // showing.
                if (module.IsSystemInterface)
                {
                    gbEventLogging.Enabled = gbPolledIO.Enabled = gbANChannels.Enabled = false;
                    chkPassiveMode.Enabled = chkRestoreSettings.Enabled = chkFaultNoPolled.Enabled = chkReportOuterLim.Enabled = false;
                    udColdInchWFS.Enabled = udTAST.Enabled = udMeterTimeConst.Enabled = false;
                    lblColdInchWFS.Enabled = lblTAST.Enabled = lblMeterTimeConst.Enabled = false;

                    chkLogInitErrors.Checked = chkLogBusErrors.Checked = chkLogSwErrors.Checked = chkLogCnxTimeout.Checked = chkLogDeallocEvents.Checked = false;
                    chkAn1Active.Checked = chkAn2Active.Checked = chkAn3Active.Checked = false;
                    chkPassiveMode.Checked = chkRestoreSettings.Checked = chkFaultNoPolled.Checked = chkReportOuterLim.Checked = false;
                    rbWPEng.Checked = rbTrimEng.Checked = rbWPUnscaled.Checked = rbTrimUnscaled.Checked = false;
                    rbActualWFS.Checked = rbCommandedWFS.Checked = false;
                    udAn1Hyst.Value = udAn2Hyst.Value = udAn3Hyst.Value = 0;
                    udColdInchWFS.Value = udTAST.Value = udMeterTimeConst.Value = 0;
                }
                else
                {
                    // chkRestoreSettings is not enabled here. Its state depends on the module type
                    // and is set further down.
                    gbEventLogging.Enabled = gbPolledIO.Enabled = gbANChannels.Enabled = true;
                    chkPassiveMode.Enabled = chkFaultNoPolled.Enabled = chkReportOuterLim.Enabled = true;
                    udColdInchWFS.Enabled = udTAST.Enabled = udMeterTimeConst.Enabled = true;
                    lblColdInchWFS.Enabled = lblTAST.Enabled = lblMeterTimeConst.Enabled = true;

                    // snag data from config
                    udAn1Hyst.Value = config.Hysteresis1;
                    // Any of these assignments can throw if the config value is outside the
                    // control's range; the outer catch then handles it.
                    udAn2Hyst.Value = config.Hysteresis2;
                    udAn3Hyst.Value = config.Hysteresis3;

                    // Any of these config reads that throws ArcLinkError ends this block and is reported.
                    // Controls after the failing read keep whatever they showed before, while trim
                    // units and the analog out 2 choice below are still loaded.
                    try
                    {
                        // Bits 0 to 2 of the mask are analog inputs 1 to 3. For example, a mask of
                        // 0x05 checks inputs 1 and 3 and clears input 2.
                        chkAn1Active.Checked = (config.AnalogInputMask & 0x01) != 0;
                        chkAn2Active.Checked = (config.AnalogInputMask & 0x02) != 0;
                        chkAn3Active.Checked = (config.AnalogInputMask & 0x04) != 0;

                        chkPassiveMode.Checked = config.PassiveMode;
                        chkFaultNoPolled.Checked = config.RequiredPollConn;

                        // Both radio buttons are set explicitly, so the pair is never left with
                        // neither checked.
                        if (config.UseWPEngUnits)
                        {
                            rbWPUnscaled.Checked = false;
                            rbWPEng.Checked = true;
                        }
                        else
                        {
                            rbWPUnscaled.Checked = true;
                            rbWPEng.Checked = false;
                        }

                        chkReportOuterLim.Checked = config.UseWaveOuterLimits;

                        udColdInchWFS.Value = (decimal)config.ColdInchWFS;
                        udTAST.Value = (decimal)config.TAST;
                        udMeterTimeConst.Value = (decimal)config.MeteringTimeConstant;

                        // Bits 0x01 to 0x10 map to timeout, deallocation, bus, software and init
                        // errors in that order. For example, 0x0C checks bus and software errors
                        // only.
                        chkLogCnxTimeout.Checked = (config.EventLoggingFlags & 0x01) != 0;
                        chkLogDeallocEvents.Checked = (config.EventLoggingFlags & 0x02) != 0;
                        chkLogBusErrors.Checked = (config.EventLoggingFlags & 0x04) != 0;
                        chkLogSwErrors.Checked = (config.EventLoggingFlags & 0x08) != 0;
                        chkLogInitErrors.Checked = (config.EventLoggingFlags & 0x10) != 0;
                    }
                    catch (ArcLinkError ex)
                    {
                        OnArclinkError(ex, false, false, null);
                    }

                    // This sits outside the inner try, so trim units load even when an
                    // ArcLinkError ends the block above.
                    if (config.UseTrimEngUnits)
                    {
                        rbTrimUnscaled.Checked = false;
                        rbTrimEng.Checked = true;
                    }
                    else
                    {
                        rbTrimUnscaled.Checked = true;
                        rbTrimEng.Checked = false;
                    }

                    // This is an exact string comparison with the low limit. Only the text "7"
                    // shows the button.
                    rbWeldScore.Visible = (config.Limits.AnalogOut2SelectLow == "7");   // Weld Score:7 only 

                    // 1 is commanded WFS and 0 is actual WFS. Any other value, for example 7,
                    // selects weld score.
                    if (config.AnalogOut2Select == 1)           // Commanded WFS
                    {
                        rbActualWFS.Checked = false;
                        rbCommandedWFS.Checked = true;
                        rbWeldScore.Checked = false;
                    }
                    else if (config.AnalogOut2Select == 0)      // Actual WFS
                    {
                        rbActualWFS.Checked = true;
                        rbCommandedWFS.Checked = false;
                        rbWeldScore.Checked = false;
                    }
                    else                                        // Weld Score
                    {
                        rbActualWFS.Checked = false;
                        rbCommandedWFS.Checked = false;
                        rbWeldScore.Checked = true;
                    }

                    // AC/DC has restore for page, EHM only for all
                    if (module.IsAcDc)
                    {
                        // Falls back to the English literal when the localized lookup returns an
                        // empty string.
                        rbCommandedWFS.Text = (Localizer.GetLocalizedUIString("dnet_btnCommandedWFS") != string.Empty) ? Localizer.GetLocalizedUIString("dnet_btnCommandedWFS") : "Commanded WFS";
                        // The chained assignment sets both Enabled and Checked from support. An
                        // unsupported module therefore ends up disabled and unchecked, and a
                        // supported one then shows the stored flag, with null read as false.
                        chkRestoreSettings.Enabled = chkRestoreSettings.Checked = module.IsRestoreMemorySupported;

                        if (module.IsRestoreMemorySupported)
                            chkRestoreSettings.Checked = config.RestoreMemory ?? false;
                    }
                    else
                    {
                        // The fallback text spans two lines in the button.
                        rbCommandedWFS.Text = (Localizer.GetLocalizedUIString("dnet_btnCommandedWFS_AlternateText") != string.Empty) ? Localizer.GetLocalizedUIString("dnet_btnCommandedWFS_AlternateText") : "Wire Drive" + Environment.NewLine + "Motor Current";
                        chkRestoreSettings.Enabled = true;
                        chkRestoreSettings.Checked = config.RestoreMemory ?? false;
                    }
                }

                 // trace tab

                 Refresh();
                 // Paired with ResumeLayout in the finally block, so layout resumes even if a
                 // later line throws.
                 this.SuspendLayout();

                 // The masks are cleared first. A WeldDevice 1.1 module never has masks loaded, so
                 // it shows blanks instead of the previous module's values.
                 txtTraceRxCare.Text = string.Empty;
                 txtTraceRxMatch.Text = string.Empty;
                 txtTraceTxCare.Text = string.Empty;
                 txtTraceTxMatch.Text = string.Empty;

                 rbTraceIn0.Text = string.Empty;
                 rbTraceIn1.Text = string.Empty;
                 rbTraceIn2.Text = string.Empty;
                 rbTraceIn3.Text = string.Empty;
                 rbTraceOut0.Text = string.Empty;
                 rbTraceOut1.Text = string.Empty;
                 rbTraceOut2.Text = string.Empty;
                 rbTraceOut3.Text = string.Empty;

                 // On WeldDevice 1.1 modules only the first two receive filters are offered and no
                 // mask fields are shown. btnStartTrace_Click relies on this visibility to pick
                 // the call without masks.
                 rbTraceIn2.Visible = !module.SupportsWeldDev11;
                 rbTraceIn3.Visible = !module.SupportsWeldDev11;
                 txtTraceRxCare.Visible = !module.SupportsWeldDev11;
                 lblTraceRxEquals.Visible = !module.SupportsWeldDev11;
                 txtTraceRxMatch.Visible = !module.SupportsWeldDev11;

                 // these are hidden for the WeldDevice 1.1's
                 txtTraceTxCare.Visible = !module.SupportsWeldDev11;
                 lblTraceTxEquals.Visible = !module.SupportsWeldDev11;
                 txtTraceTxMatch.Visible = !module.SupportsWeldDev11;

                 // The first two transmit labels are shared by both kinds of module. Options 2 and
                 // 3 get different meanings on WeldDevice 1.1.
                 rbTraceOut0.Text = withoutRestrictions;
                 rbTraceOut1.Text = onlyIfDataHasChanged;

                 if (module.SupportsWeldDev11)
                 {
                     rbTraceOut2.Text = onlyIfDigitalIOChanges;
                     rbTraceOut3.Text = onlyIfLargeFeedbackChanges;
                 }
                 else
                 {
                     rbTraceOut2.Text = onlyIfIdDataHaveChanged;
                     rbTraceOut3.Text = onlyIfMaskedIdMatchesValue;
                 }

                 rbTraceIn0.Text = withoutRestrictions;
                 rbTraceIn1.Text = onlyIfDataHasChanged;
                 rbTraceIn2.Text = onlyIfIdDataHaveChanged;
                 rbTraceIn3.Text = onlyIfMaskedIdMatchesValue;

                 // Zero means no trace is running, so only Start is enabled; any other value
                 // enables only Stop. The code 2 selects stop mode, and 1 or any other value
                 // selects continuous mode, matching the 1 or 2 that btnStartTrace_Click sends.
                 int selVal = config.TraceStartType;
                 btnStartTrace.Enabled = (selVal == 0);
                 btnStopTrace.Enabled = (selVal != 0);
                 switch (selVal)
                 {
                     case 1:
                         rbTraceCont.Checked = true;
                         break;
                     case 2:
                         rbTraceStop.Checked = true;
                         break;
                     default:
                         rbTraceCont.Checked = true;
                         break;
                 }

                 selVal = config.TraceRxFilter;
                 if (module.SupportsWeldDev11)
                 {
                     // Only filters 0 and 1 exist here, so a stored 2 or 3 falls back to option 0.
                     if (selVal == 1)
                         rbTraceIn1.Checked = true;
                     else
                         rbTraceIn0.Checked = true;
                 }
                 else
                 {
                     switch (selVal)
                     {
                         default:
                             rbTraceIn0.Checked = true;
                             break;
                         case 1:
                             rbTraceIn1.Checked = true;
                             break;
                         case 2:
                             rbTraceIn2.Checked = true;
                             break;
                         case 3:
                             rbTraceIn3.Checked = true;
                             break;
                     }

                     // The masks are shown as stored. btnStartTrace_Click later parses these boxes
                     // as hexadecimal.
                     txtTraceRxCare.Text = config.TraceRxCareMask;
                     txtTraceRxMatch.Text = config.TraceRxMatchMask;
                 }

                 // The same codes 0 to 3 are used for both module kinds. Only the labels set above
                 // differ.
                 selVal = config.TraceTxFilter;
                 switch (selVal)
                 {
                     default:
                         rbTraceOut0.Checked = true;
                         break;
                     case 1:
                         rbTraceOut1.Checked = true;
                         break;
                     case 2:
                         rbTraceOut2.Checked = true;
                         break;
                     case 3:
                         rbTraceOut3.Checked = true;
                         break;

                 }

                 if (!module.SupportsWeldDev11)
                 {
                     txtTraceTxCare.Text = config.TraceTxCareMask;
                     txtTraceTxMatch.Text = config.TraceTxMatchMask;
                 }

            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                ResumeLayout();
                Cursor = Cursors.Default;
            }

            // Runs after the finally block, so a load that ended in a caught error also clears the
            // flag.
            modified = false;
        }
        /// <summary>
        /// Turns the radio selections into filter codes 0 to 3 and sends the receive filter, then
        /// the transmit filter, then the monitor setting, then the start command. Start and Stop
        /// swap only after all of these return.
        /// </summary>
        private void btnStartTrace_Click(object sender, EventArgs e)
        {
            try
            {
                // receive filter
                int selVal = 0;

                if (rbTraceIn1.Checked)
                    selVal = 1;
                else if (rbTraceIn2.Checked)
                    selVal = 2;
                else if (rbTraceIn3.Checked)
                    selVal = 3;

                // Masks are parsed as plain hexadecimal digits, so "FF" gives 255. A "0x" prefix,
                // empty text or a value above FFFFFFFF throws, the general catch reports it, and
                // the trace is not started.
                if (txtTraceRxCare.Visible)
                    controller.SetTraceRxFilter(comboModuleSelect.SelectedIndex, selVal, uint.Parse(txtTraceRxCare.Text, NumberStyles.HexNumber), uint.Parse(txtTraceRxMatch.Text, NumberStyles.HexNumber));
                else
                    controller.SetTraceRxFilter(comboModuleSelect.SelectedIndex, selVal);

                // transmit
                selVal = 0;
                if (rbTraceOut1.Checked)
                    selVal = 1;
                else if (rbTraceOut2.Checked)
                    selVal = 2;
                else if (rbTraceOut3.Checked)
                    selVal = 3;

                if (txtTraceTxCare.Visible)
                    controller.SetTraceTxFilter(comboModuleSelect.SelectedIndex, selVal, uint.Parse(txtTraceTxCare.Text, NumberStyles.HexNumber), uint.Parse(txtTraceTxMatch.Text, NumberStyles.HexNumber));
                else
                    controller.SetTraceTxFilter(comboModuleSelect.SelectedIndex, selVal);

                // An ArcLinkError from the monitor setting is ignored, so the trace still starts.
                try
                {
                    if (chkMonitorBus.Enabled)
                        controller.SetMonitorDeviceNetBus(comboModuleSelect.SelectedIndex, chkMonitorBus.Checked);
                }
                catch (ArcLinkError) { }

                // 2 asks for stop mode and 1 for continuous mode. These are the codes the load
                // handler reads from TraceStartType.
                controller.TraceStart(comboModuleSelect.SelectedIndex,
                    (byte)(rbTraceStop.Checked ? 2 : 1));

                btnStopTrace.Enabled = true;
                btnStartTrace.Enabled = false;
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// The buttons swap only when TraceStop returns without throwing.
        /// </summary>
        private void btnStopTrace_Click(object sender, EventArgs e)
        {
            try
            {
                controller.TraceStop(comboModuleSelect.SelectedIndex);

                btnStopTrace.Enabled = false;
                btnStartTrace.Enabled = true;
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        /// <summary>
        /// Clears the virtual list, reports read progress through ProgressCallback, and awaits the
        /// record read. Every exit, including the early return when no records exist, passes
        /// through the finally block.
        /// </summary>
        private async void btnReadTrace_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting VirtualListSize to zero stops the list from asking for rows from the
                // record store while it is being refilled.
                Cursor = Cursors.WaitCursor;
                ((ListView)lstTrace).VirtualListSize = 0;

                // The handler is added here and removed in the finally block, so repeated reads do
                // not stack callbacks.
                GARSAREXHelper.BLConnection.OnReadMemoryProgress += new GARSAREX_Connection.SendFileProgressHandler(ProgressCallback);

                OnDisableControls();

                if (!controller.TraceRecordsExist(comboModuleSelect.SelectedIndex))
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("error_noTraceRecs"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Awaiting keeps the UI responsive, so progress updates posted by ProgressCallback
                // can be shown during the read.
                await controller.ReadTraceRecords(comboModuleSelect.SelectedIndex);
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                // Removal works with a new delegate instance because delegates compare equal when
                // target and method match.
                GARSAREXHelper.BLConnection.OnReadMemoryProgress -= new GARSAREX_Connection.SendFileProgressHandler(ProgressCallback);

                OnSetStatusLabel(String.Empty);
                Cursor = Cursors.Default;

                ((ListView)lstTrace).VirtualListSize = controller.GetTraceRecordCount();
                // The new VirtualListSize is set just before this line, from the controller's
                // record count, even after a failed or empty read.
                OnEnableControls();
            }
        }
        /// <summary>
        /// Posts the status update to the UI thread with BeginInvoke, so the caller does not wait
        /// for the label to change. It returns true in every case.
        /// </summary>
        private bool ProgressCallback(double percent)
        {
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                // The percentage is truncated, not rounded; for example, 42.9 is shown as 42.
                OnSetStatusLabel(String.Format(Localizer.GetLocalizedUIString("msg_readPercentComplete"), ((int)percent).ToString()));
                Application.DoEvents();
            }));

            return true;
        }
        /// <summary>
        /// Builds one row on demand from the controller's record at e.ItemIndex. The sub-item order
        /// must match lstTrace's columns, because btnSave_Click exports those column headers.
        /// </summary>
        private void lstTrace_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem();
            ListViewItem item = e.Item;

            DeviceNetClass.DNTraceRecord record = controller.GetTraceRecord(e.ItemIndex);

            item.Text = record.Timestamp.ToString();
            item.SubItems.Add(record.Type.ToString());

            string dataString = String.Empty, translation, dataType;
            // Each data byte becomes two uppercase hex digits, separated by single spaces. For
            // example, bytes 0x0A and 0xFF become "0A FF", and an empty array gives an empty
            // string.
            for (int i = 0; i < record.Data.Length; i++)
            {
                if (i > 0)
                    dataString += " ";

                dataString += record.Data[i].ToString("X2");
            }

            dataType = String.Empty;
            translation = String.Empty;
            // Both strings start empty because ref arguments must be assigned. Whatever the
            // controller leaves in them goes into the data type and translation columns.
            controller.GetTraceItemTranslation(record, ref translation, ref dataType);

            item.SubItems.Add(dataType);
            // The arbitration value is padded to three hex digits; for example, 0x3F is shown as
            // "03F".
            item.SubItems.Add(record.Arb.ToString("X3"));
            item.SubItems.Add(dataString);
            item.SubItems.Add(translation);

            // Odd-numbered rows get a light gray background and even ones the window color, which
            // gives alternating bands.
            item.BackColor = e.ItemIndex % 2 != 0 ? Color.FromArgb(0xea, 0xea, 0xea) : SystemColors.Window;
        }
        /// <summary>
        /// Exports the trace records already read into the controller, with the list's column
        /// headers as the first line.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string dir = PreferencesForm.GetSaveDirectory();
            // The save directory is checked before the list, so an unusable directory warns even
            // when there is nothing to save.
            if (!CommonHelpers.IsValidSaveDirectory(dir))
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // In virtual mode this count follows VirtualListSize, which btnReadTrace_Click sets
            // from the record count. An empty trace returns silently.
            if (((ListView)lstTrace).Items.Count == 0)
                return;

            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.DefaultExt = ".txt";
                    dlg.OverwritePrompt = true;
                    dlg.Title = "Save file...";
                    dlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                    dlg.FilterIndex = 1;
                    // The suggested name comes from CommonHelpers with a "DNTrace_" prefix and a
                    // .txt extension.
                    dlg.FileName = CommonHelpers.SaveFileName("DNTrace_", ".txt");
                    dlg.InitialDirectory = dir;

                    if (dlg.ShowDialog() == DialogResult.Cancel)
                        return;

                    // column headers
                    string columnHeaders = String.Empty;
                    // Headers are joined with tabs and no trailing tab. For example, three columns
                    // A, B and C give "A\tB\tC".
                    for (int i = 0; i < ((ListView)lstTrace).Columns.Count; i++)
                    {
                        if( i > 0 )
                            columnHeaders += "\t";
                        columnHeaders += ((ListView)lstTrace).Columns[i].Text;
                    }

                    // The controller writes the records itself. This form passes only the chosen
                    // path and the header line.
                    controller.WriteTraceFile(dlg.FileName, columnHeaders);
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion Private methods

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
