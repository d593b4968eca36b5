/*
 * Lets the user view and change miscellaneous power-source settings for a selected weld controller
 * module. These cover arc time and the machine clock, settings options, a custom weld set tab,
 * blinking the status light and the weld sequencer lockout. Construction localizes every caption,
 * and passing either backup object switches the form into a read-only backup view, so Load calls
 * ConfigureSettingsForBackup instead of reading live settings through the MiscellaneousClass
 * controller. A live load creates a cancellation source and hands its token to
 * OnDisplayUpdateThread; UpdateDisplayAsync polls every 100 ms until such a token is cancelled.
 * Closing the form cancels the source, switches welder output off if it is on, and can apply
 * unsaved changes.
 */
using GarroRix;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PowerWaveManager
{
    public partial class MiscellaneousForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Non-null only when the form was built to show a saved Miscellaneous backup;
        /// ConfigureMiscSettingsBackup stores it.
        /// </summary>
        private Miscellaneous miscSettingsBackup = null;
        private AdvancedWeldController advancedWcSettingBackup = null;
        private MiscellaneousClass controller;
        /// <summary>
        /// True when either backup object was passed in. InitializeForm then locks the live-only
        /// controls, and Load takes the backup path.
        /// </summary>
        private bool lookingAtBackup = false;
        private bool lookingAtAdvancedWCBackup = false;
        private UserWeldSetSector weldSetUserSector = null;
        private bool downloadSucceeded;
        private bool uploadSucceeded;
        private string fileNameandPath;
        private string weldSetName;
        private string weldSetChecksum;
        private bool isCustomWeldSetSelected;
        private bool hasCustomWeldSetInstalled;
        private bool supportsSleepHibernate = false;
        private Logger logger = LogManager.GetCurrentClassLogger();
        private string localizedProgressFormat = string.Empty;
        private string sUsingUTCTime = String.Empty;
        private string sUsingLocalTime = String.Empty;
        /// <summary>
        /// Capability flags. ConfigureSettings sets several to false before UpdateFields runs, and
        /// DisableSettingsIfInBootstrap clears most of them while a bootstrapped module is
        /// selected.
        /// </summary>
        private bool hasWeldControllerOptions = false;
        private bool hasWorkpointTrimOptions = false;
        private bool hasAmpCTWDOptions = false;
        private bool hasSystemTypeSelection = false;
        private bool hasSelectWeldSetOptions = false;
        private bool hasAutoDrive = false;
        private bool theAutoDriveEnabledValue;
        private bool theAutoDriveEnabledModified;
        private bool hasTouchRetractStartingEnabled = false;
        private bool theTouchRetractStartingEnabledValue;
        private bool hasRetractStartRampingEnabled = false;
        private bool theRetractStartRampingEnabledValue;
        private bool hasEnableAutoDriveRollSelection = false;
        private bool theEnableAutoDriveRollSelectionValue;
        private bool hasSenseLeadLossActionOptions = false;
        private bool hasWaterCoolerOnTime = false;
        private PowerWaveManager.BusinessLogic.MiscSettingProperties ampCTWD = new PowerWaveManager.BusinessLogic.MiscSettingProperties();
        private PowerWaveManager.BusinessLogic.MiscSettingProperties systemType = new PowerWaveManager.BusinessLogic.MiscSettingProperties();
        private PowerWaveManager.BusinessLogic.MiscSettingProperties weldSet = new PowerWaveManager.BusinessLogic.MiscSettingProperties();
        private PowerWaveManager.BusinessLogic.MiscSettingProperties senseLeadLossAction = new PowerWaveManager.BusinessLogic.MiscSettingProperties();
        private const int MaxWeldSetDownloadAttempts = 4;
        private List<PowerWaveManagerWeldContModule> moduleList;
        /// <summary>
        /// Set false at the end of a live ConfigureSettings. While it is true and the connection is
        /// up, closing the form asks whether to apply the settings.
        /// </summary>
        private bool modified;
        private bool hasCompletedUpload = false;
        private bool suspendUI = false;

        /// <summary>
        /// Created only by ConfigureSettings on a live load that gets past its checks. It stays
        /// null when loading stops early or a backup is shown, hence the null-conditional cancel on
        /// close and the null check in Dispose.
        /// </summary>
        private System.Threading.CancellationTokenSource tokenSource;
        private bool userCancelledOperation = false;
        /// <summary>
        /// Read from the welder during ConfigureSettings to choose between the turn-on and turn-off
        /// captions of the ECO test button.
        /// </summary>
        private bool outputIsOn;
        private bool ecoTestRunning;

        public MiscellaneousForm(Miscellaneous miscSettingsBackup, AdvancedWeldController advancedWCSettingBackup)
        {
            // Shown, as Form1 gives its screens; closing reads the Tag as an int.
            Tag = (int)displayToolTransitionButtonState.show;
            // Either non-null backup object switches the form into backup view before any control
            // is enabled or disabled.
            InitializeForm(miscSettingsBackup, advancedWCSettingBackup);
        }
        public bool IsPerformingUpload { get; set; }
        public bool IsPerformingDownload { get; set; }

        private void InitializeForm(Miscellaneous miscSettingsBackup, AdvancedWeldController advancedWCSettingBackup)
        {
            InitializeComponent();
            GARSAREXFunctions.FixDialogFont(this);
            controller = new MiscellaneousClass(); ;

            btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
            lblModuleSelect.Text = Localizer.GetLocalizedUIString("calib_lblModuleSelect");
            lblModule.Text = Localizer.GetLocalizedUIString("calib_lblModule");
            btnResetArcTime.Text = Localizer.GetLocalizedUIString("misc_btnResetArcTime");
            btnSyncTime.Text = Localizer.GetLocalizedUIString("misc_btnSyncTime");
            lblArcTime.Text = Localizer.GetLocalizedUIString("misc_lblArcTime");
            lblCurrentTime.Text = Localizer.GetLocalizedUIString("misc_lblCurrentTime");
            gbArcTime.Text = Localizer.GetLocalizedUIString("misc_gbArcTime");
            gbMachineTime.Text = Localizer.GetLocalizedUIString("misc_gbMachineTime");
            chkShowDays.Text = Localizer.GetLocalizedUIString("misc_chkShowDays");
            btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
            gbTimeSystem.Text = Localizer.GetLocalizedUIString("misc_lblTimeFormat");
            rbUseLocalTime.Text = Localizer.GetLocalizedUIString("misc_rbUseLocalTime");
            rbUseUTCTime.Text = Localizer.GetLocalizedUIString("misc_rbUseUTCTime");
            // The two time-format captions are kept in fields because UpdateTimeTab puts one or
            // the other into lblTimeFormat on each refresh.
            sUsingUTCTime = Localizer.GetLocalizedUIString("misc_lblUsingUTCTime");
            sUsingLocalTime = Localizer.GetLocalizedUIString("misc_lblUsingLocalTime");
            chkFaultIfNoCooler.Text = Localizer.GetLocalizedUIString("msg_ForceSmartCooler");
            groupBoxNTPTimeServer.Text = Localizer.GetLocalizedUIString("misc_gbNTPServer");
            toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            toolTip1.IsBalloon = false;
            tabControl1.TabPages["tabSettings"].Text = Localizer.GetLocalizedUIString("feeder_tabSettings");
            tabControl1.TabPages["tabTime"].Text = Localizer.GetLocalizedUIString("misc_tabTime");
            tabControl1.TabPages["tabCustomWeldSet"].Text = Localizer.GetLocalizedUIString("misc_tabCustomWeldSet");
            gbWeldController.Text = Localizer.GetLocalizedUIString("misc_gbWeldController");
            chkWorkpointAmps.Text = Localizer.GetLocalizedUIString("misc_chkWorkpointAmps");
            chkTrimVolts.Text = Localizer.GetLocalizedUIString("misc_chkTrimVolts");
            chkAutoDriveEnable.Text = Localizer.GetLocalizedUIString("misc_chkAutoDrive");
            chkTouchRetractStarting.Text = Localizer.GetLocalizedUIString("misc_chkTouchRetractStarting");
            chkRetractStartRamping.Text = Localizer.GetLocalizedUIString("misc_chkRetractStartRamping");
            cbEnableAutoDriveRollSelection.Text = Localizer.GetLocalizedUIString("misc_cbEnableAutoDriveRollSelection");
            lblAmpCTWDSelection.Text = Localizer.GetLocalizedUIString("misc_lblAmpCTWDSelection");
            lblSenseLeadLossAction.Text = Localizer.GetLocalizedUIString("misc_lblSenseLeadLossAction");
            lblSystemTypeSelection.Text = Localizer.GetLocalizedUIString("misc_lblSystemTypeSelection");
            lblWeldSetSelection.Text = Localizer.GetLocalizedUIString("misc_lblWeldSetSelection");
            lblFileName.Text = Localizer.GetLocalizedUIString("misc_lblFileName");
            gbWeldSetFile.Text = Localizer.GetLocalizedUIString("misc_gbWeldSetFile");
            lbl_WeldSetName.Text = Localizer.GetLocalizedUIString("misc_lblWeldSetName");
            lbl_WeldSetChecksum.Text = Localizer.GetLocalizedUIString("misc_lblWeldSetChecksum");
            gbWeldSetPowerSourceOperations.Text = Localizer.GetLocalizedUIString("misc_gbWeldSetPowerSourceOperations");
            btnRestore.Text = Localizer.GetLocalizedUIString("misc_btnRestore");
            btnBackup.Text = Localizer.GetLocalizedUIString("misc_btnArchive");
            btnErase.Text = Localizer.GetLocalizedUIString("misc_btnRemove");
            lblCustomWelSetInfoInfo.Text = Localizer.GetLocalizedUIString("misc_lblCustomWelSetInfoInfo");
            button_weldSequencerLock.Text = Localizer.GetLocalizedUIString("misc_DisableWeldSequencerLockout");
            buttonECOTestOutput.Text = Localizer.GetLocalizedUIString("msg_TurnOutputOn");
            lblWorkpoint.Text = Localizer.GetLocalizedUIString("calib_gbWorkpoint");
            // The Miscellaneous backup is configured before the weld controller backup. Both can
            // apply at once, and each sets lookingAtBackup.
            if (miscSettingsBackup != null)
            {
                ConfigureMiscSettingsBackup(miscSettingsBackup);
            }
            if (advancedWCSettingBackup != null)
                ConfigureWCSettingBackup(advancedWCSettingBackup);
            // In backup view the clock, arc-time, trim and workpoint controls are locked, because
            // they act on a live module.
            chkShowDays.Enabled = chkTrimVolts.Enabled = chkWorkpointAmps.Enabled = btnResetArcTime.Enabled = btnSyncTime.Enabled = !lookingAtBackup;
            // Runs after the line above, so on a PipeFab machine the workpoint amps box stays
            // unchecked and disabled whether or not a backup is shown.
            if (GARSAREXHelper.IsPipeFab) chkWorkpointAmps.Enabled = chkWorkpointAmps.Checked = false;
            btnApply.Enabled = !lookingAtBackup;
            pbCloudHelp.Visible = pbCloudHelp.Enabled = false;
            btnBlinkLight.Enabled = comboModuleSelect.Enabled = !lookingAtBackup;
            lblModule.Enabled = txtModule.Enabled = txtModule.Visible = lblModule.Visible = false;
            pbCloudHelp.Visible = pbCloudHelp.Enabled = false;
            chkFaultIfNoCooler.Enabled = false;
            button_weldSequencerLock.Visible = true;
            // If the module list cannot be read, the exception is only logged and moduleList stays
            // null. A later read of moduleList in ConfigureSettings then throws and lands in
            // Load's general exception handler.
            try
            {
                moduleList = controller.GetModuleList();
                controller.InitializeOptions();
            }
            catch (Exception e)
            {
                logger.Warn(e);
            }
        }

        private void ConfigureWCSettingBackup(AdvancedWeldController advancedWCSettingBackup)
        {
            // Only marks the backup view. The workpoint/trim and weld controller option flags are
            // left as they were, unlike the Miscellaneous backup path.
            this.advancedWcSettingBackup = advancedWCSettingBackup;
            lookingAtBackup = true;
            lookingAtAdvancedWCBackup = true;
        }


        private void ConfigureMiscSettingsBackup(Miscellaneous miscSettingsBackup)
        {
            this.miscSettingsBackup = miscSettingsBackup;
            // The Miscellaneous backup view assumes both option groups exist and locks the trim
            // and amps boxes. It also drops the Time tab, so clock data appears only in live
            // views.
            hasWorkpointTrimOptions = true;
            hasWeldControllerOptions = true;
            lookingAtBackup = true;
            chkTrimVolts.Enabled = chkWorkpointAmps.Enabled = false;
            tabControl1.TabPages.Remove(tabTime);
        }

        /// <summary>
        /// Each pass waits 100 ms, then refreshes from the selected module. Cancelling during the
        /// delay throws OperationCanceledException, which ends the loop here instead of escaping an
        /// async void method, where no caller could catch it.
        /// </summary>
        private async void UpdateDisplayAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(100, token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                uint sysTime = 0;
                PowerWaveManagerWeldContModule wcmod = null;
                // With no modules listed, wcmod stays null and both helpers below return without
                // doing anything.
                if (comboModuleSelect.Items.Count > 0)
                {
                    wcmod = moduleList[comboModuleSelect.SelectedIndex];
                }
                DisableSettingsIfInBootstrap(wcmod);
                UpdateTimeTab(wcmod, ref sysTime);
            }
        }

        private void DisableSettingsIfInBootstrap(PowerWaveManagerWeldContModule wcmod)
        {
            // Nothing changes unless a module is selected and reported as bootstrapped. In that
            // case eight option flags are cleared, while hasSenseLeadLossActionOptions and
            // hasWeldControllerOptions keep their values. Because this runs on every poll, the
            // flags are cleared again on each tick for as long as the module stays bootstrapped.
            if (wcmod == null || !GARSAREXHelper.BLConnection.IsModuleBootstrapped(wcmod.wsObj)) return;

            {
                hasAmpCTWDOptions = false;
                hasSystemTypeSelection = false;
                hasSelectWeldSetOptions = false;
                hasAutoDrive = false;
                hasTouchRetractStartingEnabled = false;
                hasRetractStartRampingEnabled = false;
                hasWorkpointTrimOptions = false;
                hasWaterCoolerOnTime = false;
            }
        }

        private void UpdateTimeTab(PowerWaveManagerWeldContModule wcmod, ref uint sysTime)
        {
            bool using1904time = false;
            if (wcmod == null) return;

            UInt32 elapsed = 0;
            // ArcTimeValid fills sysTime, which is later passed to GetEventDateStamp, and elapsed,
            // which the code below treats as seconds. It also sets using1904time.
            if (controller.ArcTimeValid(wcmod, out sysTime, out elapsed, ref using1904time))
            {
                // Seconds, minutes and hours are peeled off by modulo and division. For example,
                // elapsed 93784 gives "04", then 1563 minutes giving "03:04", then 26 hours. With
                // days shown this becomes "1 days, 02:03:04"; without days it becomes "26:03:04".
                String arcTime = (elapsed % 60).ToString("00");
                elapsed /= 60;
                arcTime = (elapsed % 60).ToString("00") + ":" + arcTime;
                elapsed /= 60;
                if (chkShowDays.Checked)
                {
                    arcTime = (elapsed % 24).ToString("00") + ":" + arcTime;
                    elapsed /= 24;
                    arcTime = elapsed.ToString() + " days, " + arcTime;
                }
                else
                {
                    arcTime = elapsed.ToString("00") + ":" + arcTime;
                }

                txtArcTime.Text = arcTime;
                // If the stamp conversion throws, the exception is logged and eventTime keeps the
                // default(DateTime) value, which is still displayed.
                DateTime eventTime = default(DateTime);
                try
                {
                    eventTime = GARSAREX.Functions.GetEventDateStamp(sysTime);
                }
                catch (Exception ex)
                {
                    logger.Warn(ex);
                }
                if (using1904time)
                {
                    var cultureInfo = new System.Globalization.CultureInfo(Localizer.CultureName);
                    // With using1904time set, the stamp is treated as UTC. It is round-tripped
                    // through text in the current culture and its kind is forced to Utc, so
                    // ToLocalTime shifts it by the PC's offset. It is then formatted in the
                    // localizer's culture, "d" for short date and "T" for long time.
                    var tempTime = DateTime.SpecifyKind(DateTime.Parse(eventTime.ToString(System.Globalization.CultureInfo.CurrentCulture)), DateTimeKind.Utc);
                    lblWelderTime.Text = tempTime.ToLocalTime().ToString("d", cultureInfo) + ", " + tempTime.ToLocalTime().ToString("T", cultureInfo);
                    lblTimeFormat.Text = sUsingUTCTime;
                }
                else
                {
                    // Otherwise the stamp is shown unshifted in the current thread culture and
                    // labelled as local time.
                    lblWelderTime.Text = eventTime.ToString("d") + ", " + eventTime.ToString("T");
                    lblTimeFormat.Text = sUsingLocalTime;
                }
            }
            else
            {
                // An invalid read shows placeholder text and disables the sync button and both
                // time-format radio buttons. This method does not enable them again when later
                // reads succeed.
                lblWelderTime.Text = "--/--/-----   --:--:-- ??";
                txtArcTime.Text = "--:--:--";
                btnSyncTime.Enabled = false;
                rbUseUTCTime.Enabled = false;
                rbUseLocalTime.Enabled = false;
            }
        }

        private void btnBlinkLight_Click(object sender, EventArgs e)
        {
            try
            {
                // The message box is modal, so the light keeps blinking until the user dismisses
                // it, and only then is the stop sent. Any failure, including a bad selected index,
                // is logged and not shown to the user.
                PowerWaveManagerWeldContModule wcmod = moduleList[comboModuleSelect.SelectedIndex];
                controller.StartBlinkingIndicator(wcmod.wsObj);
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                controller.StopBlinkingIndicator(wcmod.wsObj);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void MiscellaneousForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //If the output has been turned on, we need to turn it back off.
            try
            {
                if (controller.WelderOutputIsOn())
                {
                    controller.TurnWeldControllerOutputOff();
                }
            }
            catch
            {
                //We don't want to complain about this in this one instance, just make sure that it isn't left on.
            }

            // Stops the display polling. tokenSource is null when settings were never loaded live.
            tokenSource?.Cancel();

            // When Tag equals 2 the close goes ahead with no unsaved-changes prompt. The output
            // shutoff and the cancellation above have already run.
            if ((int)Tag == 2) return;

            if (GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected && modified)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Tag becomes OK before applying, so code that reads Tag after closing sees OK
                    // even if the apply fails.
                    Tag = (int)DialogReturn.OK;
                    try
                    {
                        // Waits in 50 ms slices with DoEvents between them, so continuations that
                        // ApplySettingsAsync posts back to the UI thread can run; a single
                        // blocking Wait on the UI thread would hold them off. If the task faults,
                        // Wait throws AggregateException, only its first inner exception is
                        // logged, and closing continues.
                        Task t = ApplySettingsAsync();
                        while (!t.IsCompleted)
                        {
                            t.Wait(50);
                            Application.DoEvents();
                        }
                    }
                    catch (AggregateException ae)
                    {
                        logger.Warn(ae.InnerException);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer components and the cancellation source, which may never
                // have been created.
                if (components != null)
                {
                    components.Dispose();
                }
                if (tokenSource != null)
                {
                    tokenSource.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void MiscellaneousForm_Load(object sender, EventArgs e)
        {
            // Without a connection an error is shown and nothing is loaded. tokenSource stays null
            // and the controls keep the state InitializeForm gave them.
            if (GARSAREXHelper.BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                return;
            }
            ConfigureTimeControls();
            try
            {
                if (!lookingAtBackup)
                {
                    // ConfigureSettings throws InvalidOperationException to stop after it has
                    // shown its own message, or after reducing a bootstrapped module's view to the
                    // weld set tab. The exception is therefore swallowed here.
                    try
                    {
                        ConfigureSettings();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                else
                    ConfigureSettingsForBackup();
            }
            catch (GARSAREX.ServerException sex)
            {
                // ServerException and ArcLinkError from either load path get dedicated handlers;
                // any other exception goes to OnException.
                OnServerException(sex);
            }
            catch (GARSAREX.ArcLinkError ex)
            {
                OnArclinkError(ex, false, false, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                // Restores the cursor that ConfigureSettings set to the wait cursor, on every exit
                // path including early stops.
                Cursor = Cursors.Default;
            }
        }

        private void ConfigureSettings()
        {
            Cursor = Cursors.WaitCursor;
            if (GARSAREXHelper.BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                throw new System.InvalidOperationException();
            }
            if (moduleList.Count == 0)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Exclamation);
                throw new System.InvalidOperationException();
            }

            DisplayModuleSelection();

            // These six flags are reset before UpdateFields runs below, so no value from an
            // earlier state carries into it.
            hasAmpCTWDOptions = false;
            hasSenseLeadLossActionOptions = false;
            hasWaterCoolerOnTime = false;
            hasSelectWeldSetOptions = false;
            hasSystemTypeSelection = false;
            hasAutoDrive = false;

            // There are two cases. Without user weld set capability, a bootstrapped module is an
            // error and a normal module loses the Custom Weld Set tab. With the capability, a
            // bootstrapped module keeps only that tab and has its fields filled, and loading stops
            // before polling starts or output is read.
            if (!GARSAREXHelper.MachineHasUserWeldSetCapability())
            {
                bool bootstrapped = false;
                try
                {
                    bootstrapped = controller.IsBootstrapped(moduleList[comboModuleSelect.SelectedIndex].wsObj);
                }
                catch (Exception ex)
                {
                    OnDisplayError(ex.Message, string.Empty, SystemIcons.Exclamation);
                    // A failure while reading the bootstrap state is shown with the exception
                    // text, then turned into the InvalidOperationException that Load ignores.
                    throw new System.InvalidOperationException();
                }
                if (bootstrapped)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Exclamation);
                    throw new System.InvalidOperationException();
                }
                //there is no weld set selection capability on this machine and we found a welder that is NOT bootstrapped...
                tabControl1.TabPages.Remove(tabCustomWeldSet);
            }
            else
            {
                if (controller.IsBootstrapped(moduleList[comboModuleSelect.SelectedIndex].wsObj))
                {
                    tabControl1.TabPages.Remove(tabSettings);
                    tabControl1.TabPages.Remove(tabTime);
                    UpdateFields();
                    throw new System.InvalidOperationException();
                }
            }

            UpdateFields();
            // A new source is created on each live load. Its token goes to OnDisplayUpdateThread
            // and is cancelled when the form closes.
            tokenSource = new CancellationTokenSource();
            outputIsOn = controller.WelderOutputIsOn();
            buttonECOTestOutput.Text = Localizer.GetLocalizedUIString(outputIsOn ? "msg_TurnOutputOff" : "msg_TurnOutputOn");
            OnDisplayUpdateThread(tokenSource.Token);
            // Cleared after the fields are filled, so the close prompt only follows changes made
            // after this point.
            modified = false;

            //check for weld sequencer lockout and whether it is supported, and don't bother clicking it if it's not supported.
            try
            {
                // Reads boolean attribute 31764 of the selected controller. A false value swaps in
                // the lockout-disabled caption and disables the button.
                if (!GARSAREXHelper.BLConnection.ReadBooleanAttribute(moduleList[comboModuleSelect.SelectedIndex].wcObj, 31764))
                {
                    button_weldSequencerLock.Text = Localizer.GetLocalizedUIString("misc_WeldSequencerLockoutDisabled");
                    button_weldSequencerLock.Enabled = false;
                }
            }
            catch (GARSAREX.ArcLinkError e)
            {
                // Only "attribute was not found" errors disable the button. Every ArcLinkError is
                // caught here, so other ArcLink errors leave the button as it was and loading ends
                // normally, while other exception types still reach Load.
                if (e.Message.StartsWith("The specified attribute was not found"))
                {
                    button_weldSequencerLock.Enabled = false;
                }
            }
        }
    }
}
