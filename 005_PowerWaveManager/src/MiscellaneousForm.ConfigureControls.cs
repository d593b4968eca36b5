/*
 * Fills in the controls of the miscellaneous settings form, either from a saved backup or by
 * reading a connected machine. UpdateFields drives the live path: it finds the weld sequencer,
 * probes trim and workpoint support, then calls the Configure* helpers in a fixed order. That
 * order matters because the auto drive, touch retract and retract ramping helpers each read flags
 * and values left by the one before, through fields shared across the class.
 * ConfigureSettingsForBackup instead copies single stored values into the same fields and
 * controls. Visibility comes from the has* flags; Enabled also requires that a backup is not being
 * viewed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using GARSAREX;
using GARSAREX.ArcLink;
using ProdMonClasses = PowerWaveManager.BusinessLogic.ProdMonClasses;

namespace PowerWaveManager
{
    public partial class MiscellaneousForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Shows a backup's stored values as fixed, single-choice settings. Machine-only controls
        /// are disabled, and the Time and Custom Weld Set tabs are removed.
        /// </summary>
        private void ConfigureSettingsForBackup()
        {
            this.chkTrimVolts.Checked = miscSettingsBackup.TrimInVolts;
            this.chkWorkpointAmps.Checked = (this.chkWorkpointAmps.Enabled && miscSettingsBackup.WorkpointInAmps);
            this.chkTrimVolts.Enabled = false;
            this.chkWorkpointAmps.Enabled = false;
            this.gbSleepHibernate.Enabled = false;
            this.gbWeldController.Enabled = false;
            this.groupBoxSupervisoryOutputTimers.Enabled = false;

            // In the advanced weld controller backup, each setting's init, default, low and high
            // limits all take the one stored value, so that value is the only valid one. Each
            // Options list is replaced with an empty list, and the raw value is added to its combo
            // box as its only item.
            if (lookingAtAdvancedWCBackup)
            {
                hasAmpCTWDOptions = advancedWcSettingBackup.HasAmpCTWDSetting;
                ampCTWD.InitValue = ampCTWD.DefaultValue = ampCTWD.LoLimit = ampCTWD.HiLimit = advancedWcSettingBackup.AmpCTWDSetting;
                ampCTWD.Options = new List<AttributeEnumeration>();
                cbAmpCTWDSelection.Items.Add(ampCTWD.InitValue);

                hasSenseLeadLossActionOptions = advancedWcSettingBackup.HasSenseLeadLossSetting;
                senseLeadLossAction = new MiscSettingProperties();
                senseLeadLossAction.InitValue = senseLeadLossAction.DefaultValue = senseLeadLossAction.LoLimit = senseLeadLossAction.HiLimit = advancedWcSettingBackup.SenseLeadLossActionSetting;
                senseLeadLossAction.Options = new List<AttributeEnumeration>();
                cbSenseLeadLossAction.Items.Add(senseLeadLossAction.InitValue);

                hasWaterCoolerOnTime = advancedWcSettingBackup.HasWaterCoolerOnTimeSetting;

                hasSelectWeldSetOptions = advancedWcSettingBackup.HasWeldSetSelection;
                weldSet.InitValue = weldSet.DefaultValue = weldSet.LoLimit = weldSet.HiLimit = advancedWcSettingBackup.WeldSetSelection;
                weldSet.Options = new List<AttributeEnumeration>();

                hasSystemTypeSelection = advancedWcSettingBackup.HasSystemTypeSelection;
                // SystemTypeSelection is converted to int so it fits the same int-valued
                // properties the other settings use.
                systemType.InitValue = systemType.DefaultValue = systemType.LoLimit = systemType.HiLimit = Convert.ToInt32(advancedWcSettingBackup.SystemTypeSelection);                
                systemType.Options = new List<AttributeEnumeration>();
                cbSystemTypeSelection.Items.Add(systemType.InitValue);
                cbWeldSetSelection.Items.Add(weldSet.InitValue);

                hasAutoDrive = advancedWcSettingBackup.HasAutoDriveEnable;
                chkAutoDriveEnable.Checked = advancedWcSettingBackup.AutoDriveEnable;

                hasTouchRetractStartingEnabled = advancedWcSettingBackup.HasTouchRetractStartingEnable;
                chkTouchRetractStarting.Checked = advancedWcSettingBackup.TouchRetractStartingEnable;

                hasRetractStartRampingEnabled = advancedWcSettingBackup.HasRetractRampingEnable;
                chkRetractStartRamping.Checked = advancedWcSettingBackup.RetractRampingEnable;
                cbEnableAutoDriveRollSelection.Enabled = advancedWcSettingBackup.HasEnableAutoDriveRollSelection;
                cbEnableAutoDriveRollSelection.Checked = advancedWcSettingBackup.EnableAutoDriveRollSelection;
            }
            else
            {
                hasWaterCoolerOnTime = false;
                hasSystemTypeSelection = false;
                hasSelectWeldSetOptions = false;
                hasAmpCTWDOptions = false;
                hasSenseLeadLossActionOptions = false;
                hasAutoDrive = false;
                hasTouchRetractStartingEnabled = false;
                hasRetractStartRampingEnabled = false;
                hasEnableAutoDriveRollSelection = false;
            }

            // The two checkboxes stay visible in every case; they can be changed only when a
            // backup is not being viewed.
            this.chkTrimVolts.Visible = true;
            this.chkTrimVolts.Enabled = (! this.lookingAtBackup);

            this.chkWorkpointAmps.Visible = true;
            this.chkWorkpointAmps.Enabled = (! this.lookingAtBackup);

            // Each optional setting follows the same pattern: the combo, label and help icon are
            // shown only when the setting is supported. The label is enabled only outside backup
            // view, while the combo and help icon follow the support flag alone.
            this.cbSystemTypeSelection.Visible = this.lblSystemTypeSelection.Visible = this.hlpSystemTypeSelection.Visible = hasSystemTypeSelection;
            this.lblSystemTypeSelection.Enabled = (hasSystemTypeSelection && ! this.lookingAtBackup);
            this.cbSystemTypeSelection.Enabled = this.hlpSystemTypeSelection.Enabled = hasSystemTypeSelection;

            this.cbWeldSetSelection.Visible = this.lblWeldSetSelection.Visible = this.hlpWeldSetSelection.Visible = hasSelectWeldSetOptions;
            this.lblWeldSetSelection.Enabled = (hasSelectWeldSetOptions && ! this.lookingAtBackup);
            this.cbWeldSetSelection.Enabled = this.hlpWeldSetSelection.Enabled = hasSelectWeldSetOptions;

            this.cbAmpCTWDSelection.Visible = this.lblAmpCTWDSelection.Visible = this.hlpAmpCTWDSelection.Visible = hasAmpCTWDOptions;
            this.lblAmpCTWDSelection.Enabled = (hasAmpCTWDOptions && ! this.lookingAtBackup);
            this.cbAmpCTWDSelection.Enabled = this.hlpAmpCTWDSelection.Enabled = hasAmpCTWDOptions;

            this.cbSenseLeadLossAction.Visible = this.lblSenseLeadLossAction.Visible = this.hlpSenseLeadLossAction.Visible = hasSenseLeadLossActionOptions;
            this.lblSenseLeadLossAction.Enabled = (hasSenseLeadLossActionOptions && ! this.lookingAtBackup);
            this.cbSenseLeadLossAction.Enabled = this.hlpSenseLeadLossAction.Enabled = hasSenseLeadLossActionOptions;

            this.chkAutoDriveEnable.Visible = this.hlpAutoDrive.Visible = this.hlpAutoDrive.Enabled = hasAutoDrive;
            this.chkAutoDriveEnable.Enabled = hasAutoDrive && ! this.lookingAtBackup;
            
            this.chkTouchRetractStarting.Visible = this.hlpTouchRetractStarting.Visible = this.hlpTouchRetractStarting.Enabled = hasTouchRetractStartingEnabled;
            this.chkTouchRetractStarting.Enabled = hasTouchRetractStartingEnabled && !this.lookingAtBackup;

            // Retract start ramping is shown only when touch retract starting is supported. It can
            // be changed only when touch retract starting is also currently on and a backup is not
            // being viewed.
            this.chkRetractStartRamping.Visible = this.hlpRetractStartRamping.Visible = hasTouchRetractStartingEnabled;
            this.chkRetractStartRamping.Enabled = this.hlpRetractStartRamping.Enabled = hasRetractStartRampingEnabled && hasTouchRetractStartingEnabled && this.theTouchRetractStartingEnabledValue && !this.lookingAtBackup;

            this.cbEnableAutoDriveRollSelection.Visible = this.hlpForEnableAutoDriveRollSelection.Visible = this.hlpForEnableAutoDriveRollSelection.Enabled = hasEnableAutoDriveRollSelection;

            // Time and custom weld set settings do not apply to a backup, so their tabs are taken
            // off the tab control.
            this.tabControl1.TabPages.Remove(this.tabTime);
            this.tabControl1.TabPages.Remove(this.tabCustomWeldSet);
        }

        /// <summary>
        /// Sets up the time tab from the master Ethernet object. Any exception is swallowed, so the
        /// controls keep whatever state they reached before the failure.
        /// </summary>
        private void ConfigureTimeControls()
        {
            try
            {
                int eNetObj = GARSAREXHelper.FindMasterEthernetObject();
                // A negative id means no master Ethernet object was found; the time controls are
                // then left at their designer state.
                if (eNetObj < 0)
                {
                    return;
                }

                // Check if we are disabling Control Checkpoint
                ProdMonClasses.ProductionMonitoringMachine cloudProxyInstance = new ProdMonClasses.ProductionMonitoringMachine();
                // When checkpoint is enabled for the production monitoring machine, time sync and
                // time zone choices are locked, and the cloud help icon is shown in their place.
                if (controller.IsCheckpointEnabled(cloudProxyInstance) == true)
                {
                    btnSyncTime.Enabled = false;
                    rbUseUTCTime.Enabled = false;
                    rbUseLocalTime.Enabled = false;
                    pbCloudHelp.Visible = pbCloudHelp.Enabled = true;
                }

                try
                {
                    // The two radio buttons are set explicitly as a pair. If the UTC flag cannot
                    // be read, local time is shown.
                    if (ReadEthernet.IsUTCTime(eNetObj))
                    {
                        rbUseUTCTime.Checked = true;
                        rbUseLocalTime.Checked = false;
                    }
                    else
                    {
                        rbUseLocalTime.Checked = true;
                        rbUseUTCTime.Checked = false;
                    }
                }
                catch
                {
                    rbUseUTCTime.Checked = false;
                    rbUseLocalTime.Checked = true;
                }

                // The NTP server group appears only when the controller reports WiFi NTP server
                // support.
                groupBoxNTPTimeServer.Visible = controller.SupportsWiFiNTPServer;

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fills the module selector. Each entry is the module name followed by its power source
        /// role, and the first module is selected.
        /// </summary>
        private void DisplayModuleSelection()
        {
            comboModuleSelect.Items.Clear();
            string psRole = string.Empty;

            foreach (PowerWaveManagerWeldContModule module in moduleList)
            {
                psRole = CommonHelpers.GetMachinePowerSourceRole(module.wsObj, module.eNetObj);
                comboModuleSelect.Items.Add(module.moduleName + psRole);
            }
            if (moduleList.Count > 0)
            {
                this.txtModule.Text = moduleList[0].moduleName + psRole;
            }

            if (comboModuleSelect.Items.Count > 0)
            {
                comboModuleSelect.SelectedIndex = 0;

                // With more than one module the user picks from the combo and can use the blink
                // button. With one module a read-only text box shows the name instead.
                this.lblModuleSelect.Enabled = this.comboModuleSelect.Enabled = this.btnBlinkLight.Enabled =
                this.lblModuleSelect.Visible = this.comboModuleSelect.Visible = this.btnBlinkLight.Visible = (moduleList.Count > 1);

                this.lblModule.Enabled = this.txtModule.Enabled =
                this.lblModule.Visible = this.txtModule.Visible = (moduleList.Count <= 1);
                // The smart cooler fault checkbox follows the module at the selected index, which
                // is always 0 here; its help icon is hidden only when the checkbox is hidden.
                if (moduleList[comboModuleSelect.SelectedIndex].hasSmartFault)
                {
                    chkFaultIfNoCooler.Enabled = true;
                    chkFaultIfNoCooler.Visible = true;
                    chkFaultIfNoCooler.Checked = moduleList[comboModuleSelect.SelectedIndex].faultIfNoSmartCooler;
                }
                else
                {
                    hlpForceSmartCooler.Visible = false;
                    chkFaultIfNoCooler.Enabled = false;
                    chkFaultIfNoCooler.Visible = false;
                }
            }
            else
            {
                // With an empty list the selector stays visible but disabled, and the
                // single-module text box is hidden.
                this.lblModuleSelect.Enabled = this.comboModuleSelect.Enabled = this.btnBlinkLight.Enabled = false;
                this.lblModuleSelect.Visible = this.comboModuleSelect.Visible = this.btnBlinkLight.Visible = true;

                this.lblModule.Enabled = this.txtModule.Enabled = false;
                this.lblModule.Visible = this.txtModule.Visible = false;
            }
        }

        /// <summary>
        /// Reads every supported weld controller setting from the connected machine and configures
        /// its controls, then decides whether the group box and Apply button are shown.
        /// </summary>
        private void UpdateFields()
        {
            gbWeldController.Tag = 1;
            int portObj = FindWeldSequencerObject();
            if ((portObj < 0) || (!GARSAREXHelper.BLConnection.Connected))
            {
                DisableOptions(portObj);
                return;
            }

            // A bootstrapped module is handled by SetFieldsForBootstrap instead of reading
            // settings.
            if (GARSAREXHelper.BLConnection.IsModuleBootstrapped(portObj))
            {
                SetFieldsForBootstrap();
                return;
            }

            //  This is required to display the UI speed/voltage adjust popup screens
            if(moduleList!=null && moduleList[0].wcObj < 0)
            {
                // When no weld controller object is known, the id right after the weld sequencer's
                // is used; for example wsObj 4 gives wcObj 5. The helpers below all read from
                // moduleList[0].wcObj.
                moduleList[0].wcObj = moduleList[0].wsObj + 1;
            }

            hasWorkpointTrimOptions = false;
            if (!GARSAREXHelper.IsTrueEnergy)
            {
                try
                {
                    if (moduleList != null)
                    {
                        // The returned value is discarded; the call only probes whether trim
                        // options exist, since an ArcLinkError means they are not supported. On
                        // True Energy machines no probe is made and the options stay off.
                        ReadWeldController.TrimInVolts(moduleList[0].wcObj);
                    }
                    hasWorkpointTrimOptions = true;
                }
                catch (ArcLinkError) { hasWorkpointTrimOptions = false; }
            }

            if (!hasWorkpointTrimOptions)
            {
                chkTrimVolts.Enabled = chkWorkpointAmps.Enabled = false;
                chkTrimVolts.Checked = chkWorkpointAmps.Checked = false;
            }
            else
            {
                chkTrimVolts.Enabled = true;
                // On pipe fabrication machines workpoint in amps is always unchecked and locked.
                // Trim in volts stays available.
                if (GARSAREXHelper.IsPipeFab)
                {
                    chkWorkpointAmps.Enabled = false;
                    chkWorkpointAmps.Checked = false;
                }
                else
                {
                    chkWorkpointAmps.Enabled = true;
                }
                // The actual values are read from whichever weld control or simulated weld control
                // object the helper finds, not from moduleList[0].wcObj. A read failure here
                // clears the options flag but leaves the checkboxes enabled.
                int moduleObj = GARSAREXHelper.GetObjectId(new List<ObjectClass>() { ObjectClass.WELD_CONTROL, ObjectClass.WELD_CONT_SIM });
                try
                {
                    chkTrimVolts.Checked = ReadWeldController.TrimInVolts(moduleObj);
                    chkWorkpointAmps.Checked = (chkWorkpointAmps.Enabled && ReadWeldController.GetWorkpointInAmps(moduleObj));
                }
                catch (ArcLinkError) { hasWorkpointTrimOptions = false; }
            }
            chkTrimVolts.Visible = true;
            chkWorkpointAmps.Visible = true;

            // Order matters here. Auto drive sets hasAutoDrive and theAutoDriveEnabledValue, which
            // touch retract uses. Touch retract then sets its own flag and value, which retract
            // ramping uses. Reordering these calls would base enablement on stale values.
            ConfigureAmpCTWDControls();
            ConfigureSystemTypeControls();
            ConfigureWeldSetControls();
            ConfigureSenseLeadLossControls();
            CheckWaterCoolerOnTimeSupport();
            ConfigureAutoDriveControls();
            ConfigureTouchRetractStartingControls();
            ConfigRetractRampingControls();
            ConfigureSupervisoryOutputTimerControls();

            //Enable AutoDrive Roll Selection
            try
            {
                this.theEnableAutoDriveRollSelectionValue = ReadWeldController.GetEnableAutoDriveRollSelection(moduleList[0].wcObj);
                hasEnableAutoDriveRollSelection = true;
                cbEnableAutoDriveRollSelection.Checked = (theEnableAutoDriveRollSelectionValue);
            }
            catch (ArcLinkError)
            {
                hasEnableAutoDriveRollSelection = false;
            }
            this.cbEnableAutoDriveRollSelection.Visible = this.hlpForEnableAutoDriveRollSelection.Visible = this.hlpForEnableAutoDriveRollSelection.Enabled = (hasEnableAutoDriveRollSelection && hasAutoDrive); 
            this.cbEnableAutoDriveRollSelection.Enabled = (hasEnableAutoDriveRollSelection && hasAutoDrive && theAutoDriveEnabledValue);
            // The group counts as having options if any single setting is supported. Apply is
            // enabled only then, and only outside backup view.
            this.hasWeldControllerOptions = (hasWorkpointTrimOptions || hasSystemTypeSelection || hasSelectWeldSetOptions || hasAmpCTWDOptions || hasSenseLeadLossActionOptions || hasWaterCoolerOnTime || hasAutoDrive || hasTouchRetractStartingEnabled || hasRetractStartRampingEnabled || hasEnableAutoDriveRollSelection);
            gbWeldController.Visible = (hasWeldControllerOptions || chkTrimVolts.Visible || chkWorkpointAmps.Visible);

            gbWeldController.Tag = null;

            ConfigureSleepHibernateControls();

            btnApply.Enabled = (hasWeldControllerOptions && !lookingAtBackup);
        }

        /// <summary>
        /// Reads sleep and hibernate timeouts for the first module's weld sequencer object and
        /// localizes the group's texts.
        /// </summary>
        private void ConfigureSleepHibernateControls()
        {
            try
            {
                // Any exception from the support check is treated as no sleep or hibernate
                // support, and the whole group is hidden.
                supportsSleepHibernate = controller.SleepTimeoutExists(moduleList[0].wsObj);
            }
            catch
            {
                supportsSleepHibernate = false;
            }

            this.gbSleepHibernate.Visible = this.gbSleepHibernate.Enabled = supportsSleepHibernate;

            if (supportsSleepHibernate)
            {
                SleepHibernateSettings sleepHibernateSettings = controller.GetSleepHibernateSettings(moduleList[0].wsObj);
                this.numUISleepTimeout.Value = sleepHibernateSettings.UISleepTimeout;
                this.numHibernationTimeout.Value = sleepHibernateSettings.HibernateTimeout;
                this.chkHibernationEnable.Checked = sleepHibernateSettings.HibernateEnable;

                // Machines with a GUI display have no UI sleep timeout, so its table row and
                // numeric box are hidden.
                if (GARSAREXHelper.UsesGUIDisplay)
                {
                    this.tableLayoutPanelSleepHibernate.HideRow(0);
                    numUISleepTimeout.Visible = false;
                }
            }

            // This check runs whether or not sleep is supported; the listed PFC configuration
            // forces hibernation off and locks its controls.
            if (GARSAREXHelper.HasPFCWithoutHibernateSupport())
            {
                chkHibernationEnable.Checked = false;
                chkHibernationEnable.Enabled = numHibernationTimeout.Enabled = false;
            }

            // The help icon Tags hold localization keys for their help messages, not the text
            // itself.
            hlpUISleepTimeout.Tag = "msg_hlpUISleepTimeout";
            hlpHibernationTimeout.Tag = "msg_hlpHibernationTimeout";
            lblUISleepTimeout.Text = Localizer.GetLocalizedUIString("misc_lblUISleepTimeout");
            chkHibernationEnable.Text = Localizer.GetLocalizedUIString("misc_lblHibernationTimeout");
            gbSleepHibernate.Text = Localizer.GetLocalizedUIString("misc_gbSleepHibernate");
        }

        /// <summary>
        /// Reads the retract ramping enable flag. Whether it can be changed depends on the touch
        /// retract and auto drive state set by the two preceding helpers.
        /// </summary>
        private void ConfigRetractRampingControls()
        {
            try
            {
                if (moduleList != null)
                {
                    this.theRetractStartRampingEnabledValue = ReadWeldController.GetEnableRetractRamping(moduleList[0].wcObj);
                    hasRetractStartRampingEnabled = true;
                    chkRetractStartRamping.Checked = theRetractStartRampingEnabledValue;
                }
                else
                {
                    // With no module list the value is cleared but the support flag is left
                    // unchanged.
                    theRetractStartRampingEnabledValue = false;
                }
            }
            catch (ArcLinkError)
            {
                hasRetractStartRampingEnabled = false;
            }
            this.hlpRetractStartRamping.Visible = this.hlpRetractStartRamping.Enabled = hasTouchRetractStartingEnabled && hasAutoDrive;
            this.chkRetractStartRamping.Visible = hasTouchRetractStartingEnabled && hasAutoDrive;
            // Editing needs ramping support, touch retract support and auto drive that is both
            // supported and currently on. Touch retract counts as on if the value read or its
            // checkbox says so.
            this.chkRetractStartRamping.Enabled = (hasRetractStartRampingEnabled && hasTouchRetractStartingEnabled && (theTouchRetractStartingEnabledValue || chkTouchRetractStarting.Checked) && hasAutoDrive && theAutoDriveEnabledValue);
        }

        /// <summary>
        /// Reads the touch retract starting flag. It is shown only alongside auto drive and is
        /// editable only while auto drive is on.
        /// </summary>
        private void ConfigureTouchRetractStartingControls()
        {
            try
            {
                if (moduleList != null)
                {
                    this.theTouchRetractStartingEnabledValue = ReadWeldController.GetEnableTouchRetractStarting(moduleList[0].wcObj);
                    hasTouchRetractStartingEnabled = true;
                    chkTouchRetractStarting.Checked = theTouchRetractStartingEnabledValue;
                }
                else
                {
                    hasTouchRetractStartingEnabled = false;
                }
            }
            catch (ArcLinkError)
            {
                hasTouchRetractStartingEnabled = false;
            }
            this.hlpTouchRetractStarting.Enabled = this.hlpTouchRetractStarting.Visible = hasTouchRetractStartingEnabled && hasAutoDrive;
            this.chkTouchRetractStarting.Visible = hasTouchRetractStartingEnabled && hasAutoDrive;
            this.chkTouchRetractStarting.Enabled = hasTouchRetractStartingEnabled && hasAutoDrive && theAutoDriveEnabledValue;
        }

        /// <summary>
        /// Reads the auto drive enable flag and sets the auto drive and roll selection controls
        /// from it. The support flags are cleared when there is no module list or the read fails.
        /// </summary>
        private void ConfigureAutoDriveControls()
        {
            try
            {
                if (moduleList != null)
                {
                    this.theAutoDriveEnabledValue = ReadWeldController.GetEnableAutoDrive(moduleList[0].wcObj);
                    hasAutoDrive = true;
                    chkAutoDriveEnable.Checked = theAutoDriveEnabledValue;
                }
                else
                {
                    hasAutoDrive = false;
                }
            }
            catch (ArcLinkError)
            {
                hasAutoDrive = false;
            }
            this.hlpAutoDrive.Visible = hasAutoDrive;
            this.hlpAutoDrive.Enabled = hasAutoDrive;
            this.chkAutoDriveEnable.Visible = hasAutoDrive;
            // The checkbox is editable only while auto drive is currently on, so a machine
            // reporting it off shows a disabled box.
            this.chkAutoDriveEnable.Enabled = hasAutoDrive && theAutoDriveEnabledValue;

            // Roll selection uses hasEnableAutoDriveRollSelection as it stood before this call;
            // UpdateFields recomputes it after reading that flag.
            this.hlpForEnableAutoDriveRollSelection.Visible = this.hlpForEnableAutoDriveRollSelection.Enabled = hasEnableAutoDriveRollSelection && hasAutoDrive;
            this.cbEnableAutoDriveRollSelection.Visible = hasEnableAutoDriveRollSelection && hasAutoDrive;
            this.cbEnableAutoDriveRollSelection.Enabled = hasEnableAutoDriveRollSelection && hasAutoDrive && theAutoDriveEnabledValue;
        }


        /// <summary>
        /// Probes water cooler support by reading its properties and discarding the result. The
        /// flag is only ever cleared here, never set to true.
        /// </summary>
        private void CheckWaterCoolerOnTimeSupport()
        {
            if (moduleList == null)
            {
                hasWaterCoolerOnTime = false;
                return;
            }

            try
            {
                controller.GetWaterCoolerProperties(moduleList[0].wcObj);
            }
            catch (ArcLinkError ex)
            {
                // An ArcLinkError with any other code is caught here and not by the general
                // handler, so the flag keeps its prior value.
                if (ex.error == ErrorCode.InvalidObject)
                {
                    hasWaterCoolerOnTime = false;
                }
            }
            catch (ServerException)
            {
                hasWaterCoolerOnTime = false;
            }
            catch (Exception)
            {
                hasWaterCoolerOnTime = false;
            }
        }

        /// <summary>
        /// Builds the sense lead loss action choices from the properties read from the weld
        /// controller, keeping only options within the low and high limits.
        /// </summary>
        private void ConfigureSenseLeadLossControls()
        {
            try
            {
                this.cbSenseLeadLossAction.Enabled = this.lblSenseLeadLossAction.Enabled = false;
                this.cbSenseLeadLossAction.Items.Clear();

                if (moduleList != null)
                {
                    // With no module list, the previously held properties, such as those set from
                    // a backup, are used unchanged.
                    senseLeadLossAction = controller.GetSenseLeadLossProperties(moduleList[0].wcObj);
                }

                if (senseLeadLossAction.Options.Count > 0)
                {
                    // Resetting the default to -1 lets the loop adopt the first valid option as
                    // the default.
                    senseLeadLossAction.DefaultValue = -1;
                    foreach (AttributeEnumeration enumField in senseLeadLossAction.Options)
                    {
                        // Example: options 0, 1 and 2 with limits 1 to 2 list only 1 and 2, and
                        // the default becomes 1.
                        if (MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection((int)enumField.EnumValue, senseLeadLossAction.LoLimit, senseLeadLossAction.HiLimit))
                        {
                            this.cbSenseLeadLossAction.Items.Add(enumField.EnumString);
                            if (senseLeadLossAction.DefaultValue < 0)
                            {
                                senseLeadLossAction.DefaultValue = (int)enumField.EnumValue;
                            }
                        }
                    }
                    if (this.cbSenseLeadLossAction.Items.Count > 0)
                    {
                        // The initial value is selected if it is within limits, otherwise the
                        // default; with limits 1 to 2, an initial value of 5 selects option 1.
                        int value = MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection(senseLeadLossAction.InitValue, senseLeadLossAction.LoLimit, senseLeadLossAction.HiLimit) ? senseLeadLossAction.InitValue : senseLeadLossAction.DefaultValue;
                        foreach (AttributeEnumeration enumField in senseLeadLossAction.Options)
                        {
                            if (enumField.EnumValue == value)
                            {
                                this.cbSenseLeadLossAction.SelectedItem = enumField.EnumString;
                                break;
                            }
                        }
                    }
                }
                // The label is enabled with one valid option, but the combo needs at least two,
                // since a single choice cannot be changed.
                hasSenseLeadLossActionOptions = (this.cbSenseLeadLossAction.Items.Count > 0);
                this.lblSenseLeadLossAction.Enabled = (this.cbSenseLeadLossAction.Items.Count > 0);
                this.cbSenseLeadLossAction.Enabled = (this.cbSenseLeadLossAction.Items.Count > 1);
            }
            catch (ArcLinkError ex)
            {
                if (ex.error == ErrorCode.InvalidObject)
                {
                    hasSenseLeadLossActionOptions = false;
                }
            }
            catch (ServerException)
            {
                hasSenseLeadLossActionOptions = false;
            }
            catch (Exception)
            {
                hasSenseLeadLossActionOptions = false;
            }
            this.hlpSenseLeadLossAction.Visible = hasSenseLeadLossActionOptions;
            this.lblSenseLeadLossAction.Visible = hasSenseLeadLossActionOptions;
            this.cbSenseLeadLossAction.Visible = hasSenseLeadLossActionOptions;
        }
        /// <summary>
        /// Builds the weld set choices like ConfigureSenseLeadLossControls does, and also sets up
        /// the custom weld set backup, restore and erase buttons.
        /// </summary>
        private void ConfigureWeldSetControls()
        {
            try
            {
                this.cbWeldSetSelection.Enabled = this.lblWeldSetSelection.Enabled = false;
                if (moduleList != null)
                {
                    weldSet = controller.GetWeldSetProperties(moduleList[0].wcObj);
                }
                if (weldSet.Options.Count > 0)
                {
                    weldSet.DefaultValue = -1; // Ensure we select the same choice as default or initial value
                    this.cbWeldSetSelection.Items.Clear();
                    foreach (AttributeEnumeration enumField in weldSet.Options)
                    {
                        if (MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection((int)enumField.EnumValue, weldSet.LoLimit, weldSet.HiLimit))
                        {
                            this.cbWeldSetSelection.Items.Add(enumField.EnumString);
                            if (weldSet.DefaultValue < 0)
                            {
                                weldSet.DefaultValue = (int)enumField.EnumValue;
                            }
                        }
                    }
                    if (this.cbWeldSetSelection.Items.Count > 0)
                    {
                        hasSelectWeldSetOptions = true;
                        // More than two valid entries counts as a custom weld set being installed,
                        // and selected value 2 counts as the custom set being in use.
                        hasCustomWeldSetInstalled = (this.cbWeldSetSelection.Items.Count > 2);
                        int value = MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection(weldSet.InitValue, weldSet.LoLimit, weldSet.HiLimit) ? weldSet.InitValue : weldSet.DefaultValue;
                        isCustomWeldSetSelected = (value == 2);
                        // The custom set's name and checksum are read only when no file has been
                        // chosen yet.
                        if (hasCustomWeldSetInstalled && txtFileName.Text.Length <= 0 && moduleList != null)
                        {
                            string cwsName = ReadWeldController.GetWeldSetUserVersion(moduleList[0].wcObj);
                            UInt32 cwsValue = controller.GetWeldSetUserChecksum(moduleList[0].wcObj);

                            try
                            {
                                if (!string.IsNullOrEmpty(cwsName))
                                {
                                    this.txtWeldSetName.Text = cwsName;
                                    // The checksum is shown in decimal and as eight hex digits,
                                    // for example 255 becomes "255 (0x000000FF)".
                                    this.txtWeldSetChecksum.Text = cwsValue.ToString() + " (0x" + cwsValue.ToString("X8") + ")";
                                }
                            }
                            catch (Exception) { }
                        }

                        this.btnRestore.Enabled = (hasSelectWeldSetOptions && (txtFileName.Text.Length > 0));
                        this.btnBackup.Enabled = (isCustomWeldSetSelected || hasCustomWeldSetInstalled); // enabled when Custom is selected or if there is a Custom Set installed
                        this.btnErase.Enabled = (!isCustomWeldSetSelected && hasCustomWeldSetInstalled);

                        this.hlpWeldSetBackup.Tag = "msg_hlpWeldSetBackup";
                        this.hlpWeldSetInstall.Tag = "msg_hlpWeldSetInstall";
                        // The help Tags select message keys that match the current state: custom
                        // or factory set selected, and whether a file has been browsed.
                        this.hlpWeldSetRemove.Tag = isCustomWeldSetSelected ? "msg_hlpWeldSetRemove_CustomSelected" : "msg_hlpWeldSetRemove_FactorySelected";
                        this.hlpBrowseandReleaseNotes.Tag = (txtFileName.TextLength > 0) ? "msg_hlpWeldSetBrowsePopulated" : "msg_hlpWeldSetBrowseEmpty";
                        foreach (AttributeEnumeration enumField in weldSet.Options)
                        {
                            if (enumField.EnumValue == value)
                            {
                                this.cbWeldSetSelection.SelectedItem = enumField.EnumString;
                                break;
                            }
                        }
                        this.lblWeldSetSelection.Enabled = (this.cbWeldSetSelection.Items.Count > 0 && hasSelectWeldSetOptions);
                        this.cbWeldSetSelection.Enabled = (this.cbWeldSetSelection.Items.Count > 1 && hasSelectWeldSetOptions);
                    }
                }
                else if (moduleList != null && GARSAREXHelper.BLConnection.IsModuleBootstrapped(moduleList[this.comboModuleSelect.SelectedIndex].wsObj))
                {
                    this.btnRestore.Enabled = (txtFileName.Text.Length > 0);
                    this.btnBackup.Enabled = true;
                    this.btnErase.Enabled = false;
                }
            }
            catch (ArcLinkError ex)
            {
                if (ex.error == ErrorCode.InvalidObject)
                {
                    hasSelectWeldSetOptions = false;
                }
            }
            // These final assignments run after the try block and take precedence over every
            // button state set inside it. Backup ends up depending only on whether a custom set is
            // installed.
            this.hlpWeldSetSelection.Visible = hasSelectWeldSetOptions;
            this.lblWeldSetSelection.Visible = hasSelectWeldSetOptions;
            this.cbWeldSetSelection.Visible = hasSelectWeldSetOptions;
            this.btnRestore.Enabled = (hasSelectWeldSetOptions && (txtFileName.Text.Length > 0));
            this.btnBackup.Enabled = hasCustomWeldSetInstalled;
            this.btnErase.Enabled = (!isCustomWeldSetSelected && hasCustomWeldSetInstalled && hasSelectWeldSetOptions);
        }
    }
}
