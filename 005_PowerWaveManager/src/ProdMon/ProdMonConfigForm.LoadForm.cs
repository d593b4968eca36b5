/*
 * Fills the production monitoring configuration form, either from a live machine connection or
 * from previously loaded backup data, and then shows or hides the consumable-weight and wire-drive
 * controls. ProdMonConfig_Load detaches the change handlers and calls LoadForm or
 * LoadFormForBackup. It then chooses which help icons and weight fields are active, and in its
 * finally block it restores the cursor and reattaches the handlers. LoadForm reads the selected
 * and master modules, weld score and serial numbers, then calls SetupWireDriveSupport, which fills
 * wireDriveModuleList and calls UpdateWireDrives. UpdateWireDrives fills the module selector and
 * sets numLegacyDrives, which the load handler reads afterwards. The loaders return true to mean
 * "error shown, stop loading", and the closing handler offers to apply pending edits.
 */
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static PowerWaveManager.BusinessLogic.CommonHelpers;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.GARSAREXHelper;
using static PowerWaveManager.BusinessLogic.GARSAREXHelpers.ReadHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using Keys = System.Windows.Forms.Keys;

namespace PowerWaveManager.ProdMon
{
    public partial class ProdMonConfigForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Gives the tolerance, delay and minimum weld score spinners a uniform 3-pixel margin on
        /// all four sides.
        /// </summary>
        private void InitializeNumericUpDownMargins()
        {
            udWeldScoreLimitTol.Margin = new Padding(3);
            udAmperageLimitTol.Margin = new Padding(3);
            udVoltageLimitTol.Margin = new Padding(3);
            udWFSLimitTol.Margin = new Padding(3);
            udStartDelay.Margin = new Padding(3);
            udEndDelay.Margin = new Padding(3);
            udMinWeldScore.Margin = new Padding(3);
        }

        /// <summary>
        /// The Ctrl+Alt+Shift+F1 chord only makes ssnLabel visible; nothing in this code hides it
        /// again.
        /// </summary>
        private void ProdMonConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1)
            {
                ssnLabel.Visible = true;
            }
        }

        /// <summary>
        /// An async void handler returns to WinForms at its first await, so e.Cancel must be set
        /// before any await for the form to see it.
        /// </summary>
        private async void ProdMonConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A disabled form refuses to close, so a close request during a long-running operation
            // is ignored.
            if (!Enabled)
            {
                e.Cancel = true;
                return;
            }

            logger.Trace($"ProdMonConfig_FormClosing: Tag {Tag}");
            // The cast requires Tag to hold a boxed int. Tag 2, no connection, or a dropped
            // connection all let the form close without the pending-changes prompt.
            if ((int)Tag == 2 || GARSAREXHelper.BLConnection == null || !GARSAREXHelper.BLConnection.Connected)
            {
                return;
            }

            // Edits are pending when either modified flag is set or a serial-number box holds text
            // that differs from its matching label; an empty box never counts, so clearing one
            // does not trigger the prompt.
            if (settingsModified || wdSettingsModified ||
                (txtPartSerialNo.Text.Length > 0 && txtPartSerialNo.Text != lblPartSerialNo.Text) ||
                (txtOperSerialNo.Text.Length > 0 && txtOperSerialNo.Text != lblOperSerialNo.Text) ||
                (txtConsSerialNo.Text.Length > 0 && txtConsSerialNo.Text != lblConsSerialNo.Text))
            {
                // Answering No lets the close go ahead without applying anything; answering Yes
                // keeps the form open and applies the edits.
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Tag = 1;
                    // Cancel the close so the settings can be applied
                    e.Cancel = true;
                    // e.Cancel was already set above, so the close stays cancelled even though
                    // Apply_Click completes after this handler has returned to WinForms.
                    await Apply_Click(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The change handlers are detached first so that filling the controls does not run them;
        /// the finally block reattaches them on every path, including the early returns.
        /// </summary>
        public async void ProdMonConfig_Load(object sender, EventArgs e)
        {
            UnsubscribeChangedEvents();
            try
            {
                // An early return still runs the finally block, so the cursor,
                // warningLevelPercentUpdated and the handlers are always restored.
                if (lookingAtBackup)
                {
                    if (LoadFormForBackup()) { return; }
                }
                else
                {
                    // The wait cursor is shown only for the live load; finally resets it to the
                    // default.
                    Cursor = Cursors.WaitCursor;
                    if (await LoadForm()) { return; }
                }
                // Example: if the controller does not support consumable weights and two legacy
                // drives were counted, the weight boxes are disabled and show "----", Replenish is
                // disabled, and the consumable serial and wire drive name fields are hidden.
                if (!formController.SupportsConsumableWeights && numLegacyDrives > 1)
                {
                    hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = true;
                    hlpWarningWeight.Visible = hlpWarningWeight.Enabled = false;
                    btnReplenish.Enabled = false;
                    txtInitialWeight.Enabled = txtCurrentWeight.Enabled = txtWarningWeight.Enabled = false;
                    txtInitialWeight.Text = txtCurrentWeight.Text = txtWarningWeight.Text = "----";
                    lblConsSerialNum.Visible = false;
                    txtConsSerialNum.Visible = txtConsSerialNum.Enabled = false;
                    lblWireDriveName.Visible = false;
                    txtWireDriveName.Visible = txtWireDriveName.Enabled = false;
                }
                else if (formController.NumberOfSupportedWireDrives > 0 && myFeederModule.HasConsumableInfo)
                {
                    // This branch is taken when weights are supported, at least one supported wire
                    // drive exists and myFeederModule reports consumable info; the warning-weight
                    // help then replaces the disabled notice.
                    hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = false;
                    hlpWarningWeight.Visible = hlpWarningWeight.Enabled = true;
                }
                else
                {
                    // In every other case the disabled-weights notice is shown and the
                    // warning-weight help is hidden.
                    hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = true;
                    hlpWarningWeight.Visible = hlpWarningWeight.Enabled = false;
                }
                // This is reached only when neither loader asked to stop. It clears any wire-drive
                // change flag raised while the controls were being filled.
                wdSettingsModified = false;
            }
            catch (ServerException se)
            {
                // The handlers run from most specific to most general, so server and ArcLink
                // failures get their own reporting before the catch-all.
                OnServerException(se);
            }
            catch (ArcLinkError ale)
            {
                OnArclinkError(ale);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
                // This flag is cleared on every exit, whether loading succeeded, stopped early or
                // threw.
                warningLevelPercentUpdated = false;
                SubscribeToChangedEvents();
            }
        }

        /// <summary>
        /// Returns true when an error was shown and the caller must stop; returns false after a
        /// full load.
        /// </summary>
        private async Task<bool> LoadForm()
        {
            if (BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), System.Drawing.SystemIcons.Information);
                return true;
            }
            var pmMachine = new ProductionMonitoringMachine();

            // The emptiness check below runs on pmModuleList after RealizeObjects has been given
            // it.
            pmMachine.RealizeObjects(pmModuleList);

            // With no module, the bootstrap message is shown first if the machine is in boot, and
            // the no-Ethernet error is shown in every case, so a machine in boot gets both
            // messages.
            if (pmModuleList.Count == 0)
            {
                // NULL module
                if (pmMachine.isInBootStrap())
                {
                    OnDisplayError(string.Format(Localizer.GetLocalizedUIString("diag_inBoot"), pmMachine.GetModuleName()), string.Empty, System.Drawing.SystemIcons.Exclamation);
                }
                OnDisplayError(Localizer.GetLocalizedUIString("error_noEthernet"), string.Empty, System.Drawing.SystemIcons.Exclamation);
                return true;
            }
            // Both modules and their positions in pmModuleList are kept in fields. The backup
            // loader later tests masterModuleIndex > -1 to decide whether weld score can be
            // present.
            selectedPMModule = pmMachine.GetSelectedProdMonModule();
            masterModule = pmMachine.GetMasterProdMonModule();
            selectedModuleIndex = formController.GetSelectedModuleIndex(pmModuleList, selectedPMModule);
            masterModuleIndex = formController.GetMasterModuleIndex(pmModuleList, masterModule);

            // The revision is stored before the null check, so it is set even when no module is
            // selected.
            prodMonRev = pmMachine.CheckProdMonVersion();
            // When no module is selected this whole block is skipped, and haveWeldScore keeps
            // whatever value it held before.
            if (selectedPMModule != null)
            {
                // The flag from this check controls whether the required-limits column is shown.
                activePMSupportsRequiredLimits = AttributeExists(selectedPMModule.PmObj, GARSAREX.ArcLink.Attributes.ProductionMonitoring.PmLimitsFlags);
                ShowRequiredLimitsColumn(activePMSupportsRequiredLimits);

                activePMSupportsWLP = BLConnection.AttributeExists(selectedPMModule.PmObj, GARSAREX.ArcLink.Attributes.ProductionMonitoring.ProcessLimitWarningLevelPercent);
                // Only require selecting WD when both a CM and WD exist
                btn_SetupCommModule.Enabled = pmModuleList.Count > 1;

                // Load the initial values
                var objIndex = selectedPMModule.PmObj;
                // UpdateValues runs here and again after the serial numbers are read, so the
                // controls are refreshed twice during one load.
                UpdateValues();
                // The object-count trace, the readiness check and the weld score read below run
                // only after this wait finishes.
                await WaitForProcessMonitorReady(objIndex);

                logger.Trace($"{nameof(ProdMonConfig_Load)}: number of objects {BLConnection.SearchObjects().Length.ToString()}: PM={objIndex.ToString()} PM rev={prodMonRev.ToString()}");
                ArcLinkObjectIsReady(objIndex);
                haveWeldScore = MachineHasWeldScore(objIndex);
                logger.Trace($"{nameof(ProdMonConfig_Load)}: haveWeldScore {haveWeldScore.ToString()}");
                if (haveWeldScore)
                {
                    // The weld score sector is read only from a machine that reports weld score.
                    formController.WeldScoreSector.Read(objIndex);
                }
            }

            // UpdateWireDrives may later set this to true when any wire drive has consumable info,
            // which overrides the machine value copied here.
            formController.SupportsConsumableWeights = pmMachine.SupportsConsumableWeights;
            // Tag holds a localization key, not display text; hlpToolTipClick looks it up when the
            // icon is clicked.
            hlpWeldScoreLimitTolerance.Tag = haveWeldScore ? "msg_hlpWeldScoreOOLimitAction" : "msg_hlpNoWeldScore";

            // Read from PM
            pmSerialNumbers = new ProductionMonitoringMachineSerialNumbers(pmMachine);
            // The serial numbers are corrected on the machine before the second UpdateValues call.
            pmSerialNumbers.CorrectBadSerialNumbersOnTheMachine();
            UpdateValues();
            // A true result (no connection or no wire drives found) makes ProdMonConfig_Load skip
            // its consumable-weight branch.
            if (SetupWireDriveSupport()) return true;
            // The assignment expression clears settingsModified and yields false, which tells the
            // caller that the load succeeded.
            return settingsModified = false;
        }

        /// <summary>
        /// Returns true when loading should stop. Any exception inside the try is swallowed and the
        /// method returns false, so loading carries on.
        /// </summary>
        private bool SetupWireDriveSupport()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (BLConnection == null)
                {
                    OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), System.Drawing.SystemIcons.Information);
                    return true;
                }

                // read wire drive support
                var pm = pmModuleList[GetModuleSelectedIndex()];
                // The module is taken from pmModuleList at the selector index; an out-of-range
                // index throws and falls into the empty catch.
                formController.SetWireDriveSupport(pm.PmObj);

                //read wire drives
                wireDriveModuleList.Clear();
                // The list is cleared before the search so that repeated loads do not append
                // duplicate drives.
                formController.SearchAndAddWireDrives(wireDriveModuleList);
                // With no wire drives, HasWireDrives becomes false, every per-drive control is
                // hidden and disabled, settingsModified is cleared, and true is returned.
                if (wireDriveModuleList.Count == 0)
                {
                    formController.HasWireDrives = txtWireDriveName.Visible = txtConsSerialNum.Visible = lblConsSerialNum.Visible = lblWireDriveName.Visible = false;
                    comboModuleSelect.Enabled = comboModuleSelect.Visible = txtWDModel.Visible = lblWDModel.Visible = btnBlinkLight.Visible = btnBlinkLight.Enabled = false;
                    lblModuleSelect.Visible = settingsModified = false;
                    return true;
                }

                // UpdateWireDrives needs HasWireDrives and a filled wireDriveModuleList.
                formController.HasWireDrives = true;
                UpdateWireDrives();

                // Selector entries and list entries do not line up one to one: a DualFeederModule
                // adds two selector entries. Index 0 still maps to the first module, and the
                // selector cannot be empty here because every module adds at least one entry.
                if (formController.ProdMonMultipleWireDrivesSupported)
                {
                    wdSettingsModified = false;
                    comboModuleSelect.SelectedIndex = 0;
                    myFeederModule = wireDriveModuleList[comboModuleSelect.SelectedIndex];
                }

            }
            catch { };

            return false;
        }

        /// <summary>
        /// Fills the controls from the backup objects. Each of the four sections is skipped when
        /// its object is null, and the method returns true only when there is no connection or no
        /// module.
        /// </summary>
        private bool LoadFormForBackup()
        {
            if (BLConnection == null)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), System.Drawing.SystemIcons.Information);
                return true;
            }
            pmModuleList = formController.GetProdMonModules();
            if (pmModuleList.Count == 0)
            {
                OnDisplayError(Localizer.GetLocalizedUIString("error_noEthernet"), string.Empty, System.Drawing.SystemIcons.Exclamation);
                return true;
            }
            // masterModuleIndex comes from an earlier live load. A value of -1 short-circuits, so
            // MachineHasWeldScore is not called.
            haveWeldScore = masterModuleIndex > -1 && MachineHasWeldScore();
            hlpWeldScoreLimitTolerance.Tag = haveWeldScore ? "msg_hlpWeldScoreOOLimitAction" : "msg_hlpNoWeldScore";
            if (listWeldProfile != null)
            {
                // Values 0 to 3 select External, Workpoint, Memory and AI in that order; any other
                // value leaves the radio buttons as they were.
                switch (listWeldProfile.WP_Select_Type)
                {
                    case 0:
                        rbProfileExternal.Checked = true;
                        rbProfileWorkpoint.Checked = rbProfileMemory.Checked = rbProfileAI.Checked = false;
                        break;
                    case 1:
                        rbProfileWorkpoint.Checked = true;
                        rbProfileExternal.Checked = rbProfileMemory.Checked = rbProfileAI.Checked = false;
                        break;
                    case 2:
                        rbProfileMemory.Checked = true;
                        rbProfileExternal.Checked = rbProfileWorkpoint.Checked = rbProfileAI.Checked = false;
                        break;
                    case 3:
                        rbProfileAI.Checked = true;
                        rbProfileExternal.Checked = rbProfileWorkpoint.Checked = rbProfileMemory.Checked = false;
                        break;
                }

                // The AI and Memory options are shown only when the selected module has AI or UI
                // objects.
                rbProfileAI.Visible = hlpProfileAI.Visible = pmModuleList[GetModuleSelectedIndex()].AiObjs.Count > 0;
                rbProfileMemory.Visible = hlpProfileMemory.Visible = pmModuleList[GetModuleSelectedIndex()].UiObjs.Count > 0;
            }

            if (listWirePackage != null)
            {
                // The "0.##" format gives at most two decimals, for example 12.5 becomes "12.5"
                // and 12.0 becomes "12".
                txtInitialWeight.Text = listWirePackage.InitConsumableWeight1.ToString("0.##");
                txtCurrentWeight.Text = listWirePackage.CurrentConsumableWeight1.ToString("0.##");
                txtWarningWeight.Text = listWirePackage.WarningConsumableWeight1.ToString("0.##");
                txtWireDiameter.Text = listWirePackage.CurrentWireDiameter1;
                // The density list is rebuilt from the selected module. ConsumableDensitySel1 is
                // then used as a list index, so it must be below the item count or the setter
                // throws.
                var enums = formController.GetEnumValues(pmModuleList[GetModuleSelectedIndex()].PmObj);
                cbMetalDensity.Items.Clear();
                cbMetalDensity.Items.AddRange(enums.ToArray());
                cbMetalDensity.SelectedIndex = (int)listWirePackage.ConsumableDensitySel1;
                // This format keeps up to six decimals, for example 7.85 becomes "7.85".
                txtMetalDensity.Text = listWirePackage.UserDefinedConsumableDensity1.ToString("0.######");
            }

            if (listLimitActions != null)
            {
                // Under IsTrueEnergy all five actions are forced to the first entry. Otherwise
                // each stored action is cast to int, then to LimitAction, and mapped to a selector
                // index.
                if (!GARSAREXHelper.IsTrueEnergy)
                {
                    cbDurationLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)(int)listLimitActions.StatsTimeAction);
                    cbWeldScoreLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)(int)listLimitActions.WeldScoreLimAct);
                    cbAmperageLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)(int)listLimitActions.AmpLimitAction);
                    cbVoltageLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)(int)listLimitActions.VoltLimitAction);
                    cbWFSLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)(int)listLimitActions.WfsLimitAction);
                }
                else
                {
                    cbDurationLimit.SelectedIndex = 0;
                    cbWeldScoreLimit.SelectedIndex = 0;
                    cbAmperageLimit.SelectedIndex = 0;
                    cbVoltageLimit.SelectedIndex = 0;
                    cbWFSLimit.SelectedIndex = 0;
                }
                // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
                // Minimum..Maximum, so the backup values must fall within each control's range.
                udWeldScoreLimitTol.Value = (decimal)listLimitActions.WeldScoreLimitSamples;
                udAmperageLimitTol.Value = (decimal)listLimitActions.AmpLimitSamples;
                udVoltageLimitTol.Value = (decimal)listLimitActions.VoltLimitSamples;
                udWFSLimitTol.Value = (decimal)listLimitActions.WfsLimitSamples;
                // Each required check box is ticked when either its Over or its Under flag is set.
                // Example: req holding only CurrentUnder ticks chkCurrentLimitRequired and no
                // other box.
                var req = (RequiredLimits)listLimitActions.RequiredLimits;
                chkWeldScoreLimitRequired.Checked = req.HasFlag(RequiredLimits.WeldScoreOver) || req.HasFlag(RequiredLimits.WeldScoreUnder);
                chkCurrentLimitRequired.Checked = req.HasFlag(RequiredLimits.CurrentOver) || req.HasFlag(RequiredLimits.CurrentUnder);
                chkVoltageLimitRequired.Checked = req.HasFlag(RequiredLimits.VoltageOver) || req.HasFlag(RequiredLimits.VoltageUnder);
                chkWFSLimitRequired.Checked = req.HasFlag(RequiredLimits.WfsOver) || req.HasFlag(RequiredLimits.WfsUnder);
                chkDurationLimitRequired.Checked = req.HasFlag(RequiredLimits.DurationOver) || req.HasFlag(RequiredLimits.DurationUnder);
                // The warning-level percentages are assigned without clamping, so the same range
                // rule applies to them.
                udDurationWLP.Value = listLimitActions.WeldTimeWarningLevelPercent;
                udCurrentWLP.Value = listLimitActions.AmpWarningLevelPercent;
                udVoltWLP.Value = listLimitActions.VoltWarningLevelPercent;
                udWFSWLP.Value = listLimitActions.WfsWarningLevelPercent;
                udWeldScoreWLP.Value = listLimitActions.WeldScoreWarningLevelPercent;
            }

            // Only profile 0 fills the edit controls; populateProfileTree builds the tree for all
            // profiles.
            if (listprofileLimitSettings?.ProfileLimits != null && listprofileLimitSettings.ProfileLimits.Count > 0)
            {
                profileLimits = listprofileLimitSettings.ProfileLimits;
                // The tree reads profileLimits for indices 0 to NumberOfProfiles - 1, so the list
                // needs at least that many entries. Nodes[0] requires NumberOfProfiles to be at
                // least 1.
                populateProfileTree();
                treeProfiles.SelectedNode = treeProfiles.Nodes[0];

                // Load from array of profiles to the controls
                chkEnableLimits.Checked = listprofileLimitSettings.ProfileLimits[0].LimitsEnabledAll;
                udStartDelay.Value = Convert.ToDecimal(listprofileLimitSettings.ProfileLimits[0].startDelayRounded);
                udEndDelay.Value = Convert.ToDecimal(listprofileLimitSettings.ProfileLimits[0].endDelayRounded);
                chkDiscardStartEnd.Checked = listprofileLimitSettings.ProfileLimits[0].DiscardStartPlusEnd;
                // Math.Max raises a value below the control Minimum up to the Minimum. Values
                // above Maximum are not clamped and would throw.
                udMinWeldScore.Value = Math.Max(udMinWeldScore.Minimum, Convert.ToDecimal(listprofileLimitSettings.ProfileLimits[0].weldScoreLowRounded));

                chkEnableS.Checked = listprofileLimitSettings.ProfileLimits[0].LimitsEnabledS;
                txtMinDuration.Text = listprofileLimitSettings.ProfileLimits[0].durationLowText;
                txtMaxDuration.Text = listprofileLimitSettings.ProfileLimits[0].durationHighText;

                chkEnableT.Checked = listprofileLimitSettings.ProfileLimits[0].LimitsEnabledT;
                txtMinA.Text = listprofileLimitSettings.ProfileLimits[0].amperageLowText;
                txtMaxA.Text = listprofileLimitSettings.ProfileLimits[0].amperageHighText;

                chkEnableA.Checked = listprofileLimitSettings.ProfileLimits[0].LimitsEnabledA;
                txtMinV.Text = listprofileLimitSettings.ProfileLimits[0].voltageLowText;
                txtMaxV.Text = listprofileLimitSettings.ProfileLimits[0].voltageHighText;

                chkEnableV.Checked = listprofileLimitSettings.ProfileLimits[0].LimitsEnabledV;
                txtMinW.Text = listprofileLimitSettings.ProfileLimits[0].wfsLowText;
                txtMaxW.Text = listprofileLimitSettings.ProfileLimits[0].wfsHighText;

                chkEnableW.Checked = listprofileLimitSettings.ProfileLimits[0].LimitsEnabledW;

                // These three tabs are locked only when backup profile limits were loaded;
                // otherwise they stay as they were.
                tableLayoutPanel_tabLimitActions.Enabled = false;
                tableLayoutPanel_tabWirePackage.Enabled = false;
                tableLayoutPanel_tabMisc.Enabled = false;
            }
            return false;
        }

        /// <summary>
        /// Builds one gray-dot node per profile with a 1-based label (i = 0 becomes "1"). It also
        /// normalizes each profile's values in place while it builds the tree.
        /// </summary>
        private void populateProfileTree()
        {
            // BeginUpdate and EndUpdate suspend redrawing, so the tree repaints once instead of
            // once per added node.
            treeProfiles.BeginUpdate();
            treeProfiles.Nodes.Clear();
            for (var i = 0; i < formController.NumberOfProfiles; i++)
            {
                var node = new TreeNode(string.Format(Localizer.GetLocalizedUIString("msg_ProfileNo"), (i + 1).ToString()))
                {
                    ImageKey = "graydot",
                    SelectedImageKey = "graydot"
                };
                profileLimits[i].NormalizeValues();
                treeProfiles.Nodes.Add(node);
            }
            treeProfiles.EndUpdate();
        }

        /// <summary>
        /// Converts the screen cursor position to the control's own coordinates, moves it 4 pixels
        /// right and down, and shows the help text for 60000 ms (one minute). The text is found by
        /// using the control's Tag as a localization key.
        /// </summary>
        private void hlpToolTipClick(object sender, EventArgs e)
        {
            var pt = ((Control)sender).PointToClient(Cursor.Position);
            pt.X += 4;
            pt.Y += 4;
            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender, pt, 60000);
        }

        private void hlpToolTip_MouseLeave(object sender, EventArgs e)
        {
            // RemoveAll clears every tooltip text assigned through toolTip1, not only the one for
            // this control.
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
        }

        private void hlpConsumableWeightsDisabled_Click(object sender, EventArgs e)
        {
            // Same placement, key lookup and one-minute duration as hlpToolTipClick.
            var pt = ((Control)sender).PointToClient(Cursor.Position);
            pt.X += 4;
            pt.Y += 4;
            toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender, pt, 60000);
        }

        private void hlpConsumableWeightsDisabled_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
        }

        /// <summary>
        /// Runs only for cultures that need flyover resizing. The size is adjusted only when the
        /// tip is wider than the control's MaximumSize width and that width is set (a width of 0
        /// means no maximum).
        /// </summary>
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            if (!Localizer.CultureRequiresHelpWithFlyOverSizing) return;
            var font = e.AssociatedControl.Font;
            if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width)
            {
                if (e.AssociatedControl.MaximumSize.Width > 0)
                {
                    e.ToolTipSize = UILocalizer.AdjustFlyoverHelpSize(toolTip1.GetToolTip(e.AssociatedControl), ((ToolTip)sender).ToolTipTitle, e.AssociatedControl.Font, e.ToolTipSize, e.AssociatedControl.MaximumSize, e.AssociatedControl.MinimumSize, toolTip1.IsBalloon);
                }
            }
        }

        /// <summary>
        /// Rebuilds the selector entries and numLegacyDrives from wireDriveModuleList. Example: one
        /// dual feeder with consumable info plus one legacy drive gives three entries and
        /// numLegacyDrives = 1.
        /// </summary>
        private void UpdateWireDrives()
        {
            string wireDriveName;
            bool HasConsInfo = false; // At least one wire drive has consumable info

            bool showWDWarning = false;
            comboModuleSelect.Items.Clear();
            // The legacy count starts at zero on each call, so repeated loads do not add to it.
            numLegacyDrives = 0;

            if (formController.ProdMonMultipleWireDrivesSupported)
            {
                foreach (IWireFeederModule wd in wireDriveModuleList)
                {
                    if (wd.HasConsumableInfo)
                    {
                        // Any drive with consumable info turns on weight support, overriding the
                        // machine value copied in LoadForm.
                        formController.SupportsConsumableWeights = true;
                        if (wd is DualFeederModule)
                        {
                            // Populate both feeders
                            wireDriveName = formController.GetWireDriveName(wd.WireDriveObject, 1);
                            // A missing or empty feeder name falls back to "Feeder 1" or "Feeder
                            // 2".
                            comboModuleSelect.Items.Add(string.IsNullOrEmpty(wireDriveName) ? "Feeder 1" : wireDriveName);
                            wireDriveName = formController.GetWireDriveName(wd.WireDriveObject, 2);
                            comboModuleSelect.Items.Add(string.IsNullOrEmpty(wireDriveName) ? "Feeder 2" : wireDriveName);
                        }
                        else
                        {
                            wireDriveName = formController.GetWireDriveName(wd.WireDriveObject);
                            // A single feeder without a configured name is listed under its module
                            // name.
                            comboModuleSelect.Items.Add(string.IsNullOrEmpty(wireDriveName) ? wd.ModuleName : wireDriveName);
                        }

                        HasConsInfo = true;
                    }
                    else
                    {
                        numLegacyDrives++;
                        // Legacy drives get a selector entry too, so the entry count still
                        // includes them.
                        comboModuleSelect.Items.Add(wd.ModuleName + " [Legacy Wire Drive]");
                    }
                }
                if (HasConsInfo)
                {
                    if (!formController.ProdMonMultipleWireDrivesSupported)
                    {
                        showWDWarning = true;
                    }
                    else if (formController.NumberOfSupportedWireDrives != wireDriveModuleList.Count)
                    {
                        if (!wireDriveModuleList.Any(wd => wd is DualFeederModule)) // If there are any dual feeders, it's ok to not have the right number
                        {
                            showWDWarning = true;
                            lblNeedUpdatedPMFirmware.Text = "Warning: The number of supported Wire Drives does not match the number detected!";
                        }
                    }
                }
                // The warning label's visibility is set on every call, so it is hidden again once
                // the counts match. Example: 2 supported drives against 3 detected, none dual,
                // shows the warning.
                lblNeedUpdatedPMFirmware.Visible = showWDWarning;
            }
            else
            {
                // Without multiple-drive support, only the legacy drives are counted, and the
                // disabled-weights notice is shown in every case.
                foreach (IWireFeederModule wd in wireDriveModuleList)
                if (!wd.HasConsumableInfo)
                {
                    numLegacyDrives++;
                }

                hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = true;
                hlpWarningWeight.Visible = hlpWarningWeight.Enabled = false;
                // Example: a single drive with consumable info keeps the weight boxes editable;
                // two drives of any kind disable them, show "----" and hide Replenish.
                if (numLegacyDrives > 1 || wireDriveModuleList.Count > 1)
                {
                    txtInitialWeight.Enabled = txtCurrentWeight.Enabled = txtWarningWeight.Enabled = false;
                    txtInitialWeight.Text = txtCurrentWeight.Text = txtWarningWeight.Text = "----";

                    btnReplenish.Enabled = false;
                    btnReplenish.Visible = false;
                }

                // The per-drive selection controls are hidden because only one set of values
                // applies here.
                HideNonLegacyWDFields();
            }
        }

        private void HideNonLegacyWDFields()
        {
            // Hides the selector, model and blink-light controls, and both hides and disables the
            // consumable serial and wire drive name boxes so they cannot take input.
            comboModuleSelect.Visible = txtWDModel.Visible = lblWDModel.Visible
                = lblModuleSelect.Visible = btnBlinkLight.Visible = false; 
            txtConsSerialNum.Visible = txtConsSerialNum.Enabled = false;
            lblConsSerialNum.Visible = lblWireDriveName.Visible = false;
            txtWireDriveName.Visible = txtWireDriveName.Enabled = false;
        }
    }
}
