/*
 * Runs the DeviceNet setup form's display and input checks. On a live connection the form fills
 * the module selector from the controller and starts a polling loop. From a backup it copies saved
 * settings into the controls instead. Every 500 ms the loop reads status, monitor I/O or trace
 * information for the selected module, depending on which tab is active. The numeric handlers keep
 * entries strictly inside the controller's limits and set the shared `modified` flag. On closing,
 * the form may apply pending changes, unhooks and closes its child forms, and cancels the loop
 * through the shared `cancellationToken`.
 */
namespace PowerWaveManager.DeviceNet
{
    using BusinessLogic;
    using BusinessLogic.BackupClasses;
    using BusinessLogic.GARSAREXHelpers;
    using CustomControls;
    using GARSAREX;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class DeviceNetSetupForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Prepares the form for a live device. It needs a connection and at least one module, and
        /// otherwise shows an error and returns. It fills the module list, shows either a selector
        /// or a fixed module name, and then starts polling.
        /// </summary>
        private void ConfigureScreenNormal()
        {
            Cursor = Cursors.WaitCursor;
            if (GARSAREXHelper.BLConnection == null) 
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), System.Drawing.SystemIcons.Information);
                return;
            }

            controller.Initialize();

            if (controller.ModuleCount == 0)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_noDeviceNet"), string.Empty, SystemIcons.Exclamation);
                return;
            }

            // `comboModuleSelect` is filled in the order `GetModuleList` returns. Later code uses
            // its `SelectedIndex` directly as an index into `controller.Modules`.
            List<string> dNetList = controller.GetModuleList();
            this.comboModuleSelect.Items.Clear();
            this.comboModuleSelect.Items.AddRange(dNetList.ToArray());

            if (controller.ModuleCount > 0)
            {
                // The first module's name goes into the read-only text box, which stays visible
                // only when there is a single module.
                this.txtModule.Text = dNetList[0];
            }
            
            if (comboModuleSelect.Items.Count > 0)
            {
                comboModuleSelect.SelectedIndex = 0;

                // With two or more modules, `enableItem` is true, so the selector and blink button
                // are shown and `txtModule` is hidden. With exactly one module the reverse
                // happens.
                bool enableItem = controller.ModuleCount > 1;
                lblModuleSelect.Enabled = comboModuleSelect.Enabled = btnBlinkLight.Enabled = enableItem;
                lblModuleSelect.Visible = comboModuleSelect.Visible = btnBlinkLight.Visible = enableItem;
                lblModule.Enabled = txtModule.Enabled = !enableItem;
                lblModule.Visible = txtModule.Visible = !enableItem;
            }
            else
            {
                // Disable top tab content.
                lblModuleSelect.Enabled = comboModuleSelect.Enabled = btnBlinkLight.Enabled = false;
                // This branch runs only when `GetModuleList` returns an empty list even though
                // `ModuleCount` is above zero. In that case the lower tabs and the Apply button
                // are locked.
                lblModuleSelect.Visible = comboModuleSelect.Visible = btnBlinkLight.Visible = true;
                lblModule.Enabled = txtModule.Enabled = false;
                lblModule.Visible = txtModule.Visible = false;

                // disable bottom tabs.
                tabControl1.Enabled = false;

                // disable buttons.
                btnApply.Enabled = false;
            }

            // read data
            cancellationToken = new CancellationTokenSource();
            // The call is not awaited, so it returns at the loop's first `await` and the loop
            // keeps running on the form's context. The token source is kept in a field so that
            // `FormClosing` can stop it.
            UpdateDisplayAsync(cancellationToken.Token);
        }

        /// <summary>
        /// Fills the controls from saved backup settings instead of a device. `InitializeLimits`
        /// runs first because setting a `Value` here can raise the ValueChanged handlers below, and
        /// those handlers read `controller.Config.Limits`.
        /// </summary>
        private void ConfigureScreenFromBackupFile()
        {
            controller.InitializeLimits();

            this.udMacID.Value = deviceNetSettings.DNMacId;
            // The stored baud-rate selection is used directly as a list index. It must fall inside
            // `cbBaudRate`'s item range, or setting `SelectedIndex` throws
            // `ArgumentOutOfRangeException`.
            this.cbBaudRate.SelectedIndex = Convert.ToInt16(deviceNetSettings.DNBaudRateSelect);
            this.chkLogCnxTimeout.Checked = deviceNetSettings.LogConnectionTimeout;
            this.chkLogDeallocEvents.Checked = deviceNetSettings.LogDeallocationEvents;
            this.chkLogBusErrors.Checked = deviceNetSettings.LogBusErrors;
            this.chkLogSwErrors.Checked = deviceNetSettings.LogSWErrors;
            this.chkLogInitErrors.Checked = deviceNetSettings.LogInitErrors;
            this.chkPassiveMode.Checked = deviceNetSettings.PassiveMode;
            this.chkRestoreSettings.Checked = deviceNetSettings.RestoreMemory;
            this.chkFaultNoPolled.Checked = deviceNetSettings.RequirePollConnection;
            this.chkReportOuterLim.Checked = deviceNetSettings.UseWaveOuterLimits;

            this.udTAST.Value = deviceNetSettings.BlockMeterFrequency;
            this.udMeterTimeConst.Value = deviceNetSettings.MeteringTimeConstant;
            this.udAnScansBtwUpdates.Value = deviceNetSettings.AnalogScansBetweenUpdates;
            this.udColdInchWFS.Value = deviceNetSettings.ColdInchWFS;

            this.udAn1Hyst.Value = deviceNetSettings.AnalogIn1Hysteresis;
            this.chkAn1Active.Checked = deviceNetSettings.AnalogIn1Active;

            this.udAn2Hyst.Value = deviceNetSettings.AnalogIn2Hysteresis;
            this.chkAn2Active.Checked = deviceNetSettings.AnalogIn2Active;

            this.udAn3Hyst.Value = deviceNetSettings.AnalogIn3Hysteresis;
            this.chkAn3Active.Checked = deviceNetSettings.AnalogIn3Active;

            // Both buttons of each radio pair are set from one flag, so exactly one of each pair
            // ends up checked.
            this.rbWPUnscaled.Checked = !deviceNetSettings.UseWorkPointEngUnits;
            this.rbWPEng.Checked = deviceNetSettings.UseWorkPointEngUnits;

            this.rbTrimUnscaled.Checked = !deviceNetSettings.UseTrimEngUnits;
            this.rbTrimEng.Checked = deviceNetSettings.UseTrimEngUnits;

            this.rbActualWFS.Checked = !deviceNetSettings.DNAnOut2Sel;
            this.rbCommandedWFS.Checked = deviceNetSettings.DNAnOut2Sel;

			// `DoAOControls` true selects the second interface-support entry; false selects the
			// first.
			this.cbInterfaceSupport.SelectedIndex = this.deviceNetSettings.DoAOControls ? 1 : 0;

			// The polled I/O group is locked while a backup is being viewed.
			gbPolledIO.Enabled = false;
        }

        /// <summary>
        /// Fills tab content when a tab is opened, for the module chosen in the selector. Weld
        /// modes are loaded only while the list is still empty, so only once. The sequencer
        /// attributes are read again on every visit.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabWeldLimits)
            {
                // instead of getting it directly from the UI get it from the controller
                var device = controller.Modules[comboModuleSelect.SelectedIndex];
                
                Cursor = Cursors.WaitCursor;
                if (weldModeForm.listViewModes.Items.Count == 0)
                    weldModeForm.PopulateModes(device.WeldControllerObject, true, null);
  
                Cursor = Cursors.Default;
            }

            if (tabControl1.SelectedTab == tabSeqMemory)
            {
                // instead of getting it directly from the UI get it from the controller
                var device = controller.Modules[comboModuleSelect.SelectedIndex];

                Cursor = Cursors.WaitCursor;
                weldSeqForm.UpdateAttributes(device.WeldSequencerObject);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Polls the selected module until the token is cancelled. `devIndex` keeps the last valid
        /// selection when the selector briefly reports -1. A `continue` inside `try` still runs the
        /// `finally` block, so even a pass with no module waits 500 ms rather than spinning.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            int devIndex = -1;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (controller.ModuleCount > 0 && comboModuleSelect.SelectedIndex != -1)
                    {
                        devIndex = comboModuleSelect.SelectedIndex;
                    }

                    if ((devIndex == -1) || (controller.Modules[devIndex] == null))
                    {
                        continue;
                    }

                    // Each pass reads data only for the tab that is visible, so hidden tabs cost
                    // no device traffic.
                    if (tabControl1.SelectedTab == tabStatus)
                    {
                        // show status.
                        var statusStructure = await controller.GetStatusDataAsync(devIndex);
                        
                        txtProdCode.Text = statusStructure.ProductCode.ToString();
                        // The revision is stored in thousandths, so 2150 shows as "2.15".
                        // Invariant culture keeps the decimal point a dot in every locale.
                        txtVendorRev.Text = (statusStructure.VendorRev / 1000.0).ToString(CultureInfo.InvariantCulture);

                        txtPolledEPR.Text = statusStructure.PolledEPR.ToString();
                        txtIoScansPerSec.Text = statusStructure.ScansPerSecond.ToString();
                        txtPolledState.Text = Localizer.GetLocalizedEnumString(statusStructure.PolledConnState);
                        txtExpState.Text = Localizer.GetLocalizedEnumString(statusStructure.ExplicitConnState);

                        string ec = string.Empty;
                        // Each error-bit enum value is tested as a mask against `ErrorCode`. The
                        // localized names of all set bits are joined, each followed by a space.
                        foreach (GARSAREX.ArcLink.DeviceNetErrorBit bit in Enum.GetValues(typeof(GARSAREX.ArcLink.DeviceNetErrorBit)))
                        {
                            if ((statusStructure.ErrorCode & (ushort)bit) != 0)
                                ec = ec + Localizer.GetLocalizedEnumString(bit) + " ";
                        }
                        
                        this.txtDnErrors.Enabled = false;

                        // The text "None" is not localized, unlike the error names.
                        this.txtDnErrors.Text = statusStructure.ErrorCode != 0 ? ec : "None";

                        // Any set error bit turns the LED yellow; a zero code turns it green.
                        this.ledErrors.BulbColor = statusStructure.ErrorCode != 0 ? 
                            CustomControls.LEDLight.ledColor.Yellow : 
                            CustomControls.LEDLight.ledColor.Green
                        ; 
                    }
                    else if (tabControl1.SelectedTab == tabMonitor)
                    {

                        // display IO
                        {
                            var monitoredData = await controller.GetMonitoredDataAsync(devIndex);

                            txtRawPollIOData.Text = monitoredData.PolledIOData;
                            DisplayIOData(monitoredData.IOData);

                            txtAN1Fanout.Text = monitoredData.AIFanout1;
                            txtAN2Fanout.Text = monitoredData.AIFanout2;
                            txtAN3Fanout.Text = monitoredData.AIFanout3;

                            txtStateEn1.Text = monitoredData.StateEnable1;
                            txtStateEn2.Text = monitoredData.StateEnable2;
                        }
                    }
                    else if (tabControl1.SelectedTab == tabTrace)
                    {
                        // The Read Trace button is usable only when the device reports at least
                        // one trace record.
                        btnReadTrace.Enabled = controller.ReadNumberOfTraceRecords(devIndex) != 0;
                    }
                }
                catch (TaskCanceledException)
                {
                    // Do Nothing.
                }
                catch (Exception exda)
                {
                    // Any other failure is reported and the loop carries on with its next pass.
                    OnThreadException(exda);
                }
                finally
                {
                    // Cancelling the token ends this delay with `TaskCanceledException`. The empty
                    // `catch` swallows it, and the `while` condition then sees the cancellation
                    // and exits the loop.
                    try
                    {
                        // Delay before next check.
                        await Task.Delay(500, token);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Asks about unapplied changes only when `Tag` is not 2, the connection is up and
        /// `modified` is set. `Tag` must hold a boxed `int` for the cast to succeed. `Tag` is set
        /// to 0 before Apply runs.
        /// </summary>
        private void DeviceNetSetupForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (((int) Tag != 2) &&
                GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected && modified
                && MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"),
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                Tag = 0;
                this.btnApply_Click(sender, e);
            }

            // The handlers are removed from the child forms before those forms are closed.
            weldModeForm.SetCursor -= WeldModeForm_SetCursor;
            weldModeForm.ArclinkError -= WeldModeForm_ArclinkError;
            weldModeForm.ServerException -= WeldModeForm_ServerException;
            weldModeForm.Exception -= WeldModeForm_Exception;
            weldModeForm.ThreadException -= WeldModeForm_ThreadException;

            // The sequencer form's handlers are removed only when a backup is not being viewed.
            if (!lookingAtBackup)
            {
                weldSeqForm.SetCursor -= WeldModeForm_SetCursor;
                weldSeqForm.ArclinkError -= WeldModeForm_ArclinkError;
                weldSeqForm.ServerException -= WeldModeForm_ServerException;
                weldSeqForm.Exception -= WeldModeForm_Exception;
                weldSeqForm.ThreadException -= WeldModeForm_ThreadException;
            }
            
            weldModeForm.Close();
            weldSeqForm.Activate();
            weldSeqForm.Close();

            // The null check is needed because the token source exists only after
            // `ConfigureScreenNormal` has reached its last step. The backup path and the early
            // returns never create it.
            cancellationToken?.Cancel();
        }

        /// <summary>
        /// Starts the selected module's indicator blinking. It waits on a modal message box until
        /// the user clicks OK, then stops the blinking. Failures are only logged, with no message
        /// to the user.
        /// </summary>
        private void btnBlinkLight_Click(object sender, EventArgs e)
        {
            try
            {
                var idx = controller.Modules[comboModuleSelect.SelectedIndex].DeviceNetObject;

                controller.StartBlinkingIndicator(idx);
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                controller.StopBlinkingIndicator(idx);
            }
            catch (Exception ex)
            {
                Program.Log(ex, System.Diagnostics.TraceEventType.Error);
            }
        }
        
        /// <summary>
        /// Shows one module's I/O words. Each status bit colours its own label: `Highlight` when
        /// set and `GrayText` when clear. The fault bits 0x04 to 0x80 of `OutStat1` use red
        /// instead.
        /// </summary>
        private void DisplayIOData(PowerWaveManager.BusinessLogic.DNIOData data)
        {
            lbl0FaultReset.ForeColor = (data.InStat1 & 0x40) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0DisableOut.ForeColor = (data.InStat1 & 0x20) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0ColdInchRev.ForeColor = (data.InStat1 & 0x10) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0ColdInchFwd.ForeColor = (data.InStat1 & 0x08) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0TouchSense.ForeColor = (data.InStat1 & 0x04) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0GasPurge.ForeColor = (data.InStat1 & 0x02) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0Trigger.ForeColor = (data.InStat1 & 0x01) != 0 ? SystemColors.Highlight : SystemColors.GrayText;

            // For example, `InStat2` = 0x3B shows as 3 in the schedule value, because bits 0x08,
            // 0x10 and 0x20 are removed. Bits 0x40 and 0x80, if set, still count toward that
            // number.
            lbl1PMAlarmReset.ForeColor = (data.InStat2 & 0x20) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1AttrRq.ForeColor = (data.InStat2 & 0x10) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1ProcSelReady.ForeColor = (data.InStat2 & 0x08) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            // The low byte of InStat2 is shown as a number, leaving out bits 0x08 to 0x20 that are
            // shown on their own labels above.
            lbl1SchedSelectVal.Text = (data.InStat2 & 0xff & ~(0x08 | 0x10 | 0x20)).ToString();

            lbl0DNFault.ForeColor = (data.OutStat1 & 0x80) != 0 ? Color.Red : SystemColors.GrayText;
            lbl0WireStick.ForeColor = (data.OutStat1 & 0x40) != 0 ? Color.Red : SystemColors.GrayText;
            lbl0InvFault.ForeColor = (data.OutStat1 & 0x20) != 0 ? Color.Red : SystemColors.GrayText;
            lbl0WaterFault.ForeColor = (data.OutStat1 & 0x10) != 0 ? Color.Red : SystemColors.GrayText;
            lbl0WireFault.ForeColor = (data.OutStat1 & 0x08) != 0 ? Color.Red : SystemColors.GrayText;
            lbl0GasFault.ForeColor = (data.OutStat1 & 0x04) != 0 ? Color.Red : SystemColors.GrayText;
            lbl0TouchSensed.ForeColor = (data.OutStat1 & 0x02) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl0ArcDetect.ForeColor = (data.OutStat1 & 0x01) != 0 ? SystemColors.Highlight : SystemColors.GrayText;

            lbl1AttrRes.ForeColor = (data.OutStat2 & 0x80) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1ToggleBit.ForeColor = (data.OutStat2 & 0x40) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            // Bit 0x20 of `OutStat2` picks feed head 2 when set and head 1 when clear.
            lbl1FeedHeadSel.Text = (data.OutStat2 & 0x20) != 0 ? "2" : "1";
            lbl1GasPurge.ForeColor = (data.OutStat2 & 0x10) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1PMAlarm.ForeColor = (data.OutStat2 & 0x08) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1WeldComp.ForeColor = (data.OutStat2 & 0x04) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1LimError.ForeColor = (data.OutStat2 & 0x02) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            lbl1ProcSelAck.ForeColor = (data.OutStat2 & 0x01) != 0 ? SystemColors.Highlight : SystemColors.GrayText;
            
            // Each analog value is a high byte shifted left by 8 plus a low byte, read as signed
            // 16-bit. For example, high 0xFF and low 0xFE give 0xFFFE, which the `Int16` cast
            // turns into -2 in an unchecked context.
            lblANRef1.Text = ((Int16) ((data.InAn1High << 8) + data.InAn1Low)).ToString(CultureInfo.InvariantCulture);
            lblANRef2.Text = ((Int16) ((data.InAn2High << 8) + data.InAn2Low)).ToString(CultureInfo.InvariantCulture);
            lblANRef3.Text = ((Int16) ((data.InAn3High << 8) + data.InAn3Low)).ToString(CultureInfo.InvariantCulture);
            lblANFbk1.Text = ((Int16) ((data.OutAn1High << 8) + data.OutAn1Low)).ToString(CultureInfo.InvariantCulture);
            lblANFbk2.Text = ((Int16) ((data.OutAn2High << 8) + data.OutAn2Low)).ToString(CultureInfo.InvariantCulture);
            lblANFbk3.Text = ((Int16) ((data.OutAn3High << 8) + data.OutAn3Low)).ToString(CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// The limits are treated as exclusive. For example, with Low=0 and High=64, an entry of 64
        /// becomes 63 and 0 becomes 1. Setting `Value` here raises this handler once more with the
        /// in-range value, which then passes. Any change, including a programmatic one, sets
        /// `modified`.
        /// </summary>
        private void udMacID_ValueChanged(object sender, EventArgs e)
        {
            if (udMacID.Value >= controller.Config.Limits.MacIDHigh)
            {
                udMacID.Value = controller.Config.Limits.MacIDHigh - 1;
            }

            if (udMacID.Value <= controller.Config.Limits.MacIDLow)
            {
                udMacID.Value = controller.Config.Limits.MacIDLow + 1;
            }

            modified = true;
        }

        /// <summary>
        /// Scans between updates follow the same exclusive clamping against
        /// `ScansBetweenUpdatesLow` and `ScansBetweenUpdatesHigh`.
        /// </summary>
        private void udAnScansBtwUpdate_ValueChanged(object sender, EventArgs e)
        {
            if (udAnScansBtwUpdates.Value >= controller.Config.Limits.ScansBetweenUpdatesHigh)
            {
                udAnScansBtwUpdates.Value = controller.Config.Limits.ScansBetweenUpdatesHigh - 1;
            }

            if (udAnScansBtwUpdates.Value <= controller.Config.Limits.ScansBetweenUpdatesLow)
            {
                udAnScansBtwUpdates.Value = controller.Config.Limits.ScansBetweenUpdatesLow + 1;
            }

            modified = true;
        }

        /// <summary>
        /// While the control is disabled, the handler neither clamps nor sets `modified`, so
        /// changes made to a disabled control leave the form unmarked.
        /// </summary>
        private void udAn1Hyst_ValueChanged(object sender, EventArgs e)
        {
            if (!udAn1Hyst.Enabled) return;

            if (udAn1Hyst.Value >= controller.Config.Limits.Hysteresis1High)
            {
                udAn1Hyst.Value = controller.Config.Limits.Hysteresis1High - 1;
            }

            if (udAn1Hyst.Value <= controller.Config.Limits.Hysteresis1Low)
            {
                udAn1Hyst.Value = controller.Config.Limits.Hysteresis1Low + 1;
            }

            modified = true;
        }

        /// <summary>
        /// Same clamp as input 1, using the `Hysteresis2` limits.
        /// </summary>
        private void udAn2Hyst_ValueChanged(object sender, EventArgs e)
        {
            if (!udAn2Hyst.Enabled) return;

            if (udAn2Hyst.Value >= controller.Config.Limits.Hysteresis2High)
            {
                udAn2Hyst.Value = controller.Config.Limits.Hysteresis2High - 1;
            }

            if (udAn2Hyst.Value <= controller.Config.Limits.Hysteresis2Low)
            {
                udAn2Hyst.Value = controller.Config.Limits.Hysteresis2Low + 1;
            }

            modified = true;
        }

        /// <summary>
        /// Same clamp, using the `Hysteresis3` limits.
        /// </summary>
        private void udAn3Hyst_ValueChanged(object sender, EventArgs e)
        {
            if (!udAn3Hyst.Enabled) return;

            if (udAn3Hyst.Value >= controller.Config.Limits.Hysteresis3High)
            {
                udAn3Hyst.Value = controller.Config.Limits.Hysteresis3High - 1;
            }

            if (udAn3Hyst.Value <= controller.Config.Limits.Hysteresis3Low)
            {
                udAn3Hyst.Value = controller.Config.Limits.Hysteresis3Low + 1;
            }

            modified = true;
        }

        /// <summary>
        /// Cold-inch wire feed speed is clamped inside `ColdInchWFSLow` and `ColdInchWFSHigh`, and
        /// is skipped while the control is disabled.
        /// </summary>
        private void udColdInchWFS_ValueChanged(object sender, EventArgs e)
        {
            if (!udColdInchWFS.Enabled) return;

            if (udColdInchWFS.Value >= controller.Config.Limits.ColdInchWFSHigh)
            {
                udColdInchWFS.Value = controller.Config.Limits.ColdInchWFSHigh - 1;
            }

            if (udColdInchWFS.Value <= controller.Config.Limits.ColdInchWFSLow)
            {
                udColdInchWFS.Value = controller.Config.Limits.ColdInchWFSLow + 1;
            }

            modified = true;
        }

        /// <summary>
        /// `TASTLow` and `TASTHigh` bound this value exclusively, as in the other handlers.
        /// </summary>
        private void udTAST_ValueChanged(object sender, EventArgs e)
        {
            if (!udTAST.Enabled) return;

            if (udTAST.Value >= controller.Config.Limits.TASTHigh)
            {
                udTAST.Value = controller.Config.Limits.TASTHigh - 1;
            }

            if (udTAST.Value <= controller.Config.Limits.TASTLow)
            {
                udTAST.Value = controller.Config.Limits.TASTLow + 1;
            }

            modified = true;
        }

        /// <summary>
        /// The metering time constant is clamped strictly inside its limits, and is skipped while
        /// the control is disabled.
        /// </summary>
        private void udMeterTimeConst_ValueChanged(object sender, EventArgs e)
        {
            if (!udMeterTimeConst.Enabled)
            {
                return;
            }

            if (udMeterTimeConst.Value >= controller.Config.Limits.MeteringTimeConstantHigh)
            {
                udMeterTimeConst.Value = controller.Config.Limits.MeteringTimeConstantHigh - 1;
            }

            if (udMeterTimeConst.Value <= controller.Config.Limits.MeteringTimeConstantLow)
            {
                udMeterTimeConst.Value = controller.Config.Limits.MeteringTimeConstantLow + 1;
            }

            modified = true;
        }
    }
}
