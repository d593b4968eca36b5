/*
 * Loads wire-package (consumable) settings into the wire tab, shows the required-limits flags as
 * checkboxes and asterisk labels, and handles the profile-limits tab events.
 * ReadWirePackageSettings reads either through the production-monitoring object or through the
 * feeder's wire-drive object, depending on whether the feeder reports consumable info. It then
 * decides which weight controls can be edited. UpdateRequiredLimitsCheckboxes sets the checkboxes,
 * and DisplayAsteriskForRequiredLimits reads their state, so calling them in that order keeps the
 * asterisks consistent. The change handlers only raise the dirty flags wdSettingsModified,
 * settingsModified, warningLevelPercentUpdated and profileLimitsModified. A hidden key combination
 * reveals controls that copy chosen limit groups from the selected profile to the checked
 * profiles.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.CustomControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace PowerWaveManager.ProdMon
{
    public partial class ProdMonConfigForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Returns true once every read and control update has finished, and false when an
        /// ArcLinkError is thrown; other exception types are not caught here. In both cases
        /// wdSettingsModified is cleared at the end, so a fresh load counts as unmodified even
        /// though assigning the Text properties below may fire WirePackageProperty_TextChanged.
        /// </summary>
        private bool ReadWirePackageSettings(IWireFeederModule feederModule)
        {
            bool readWireDriveObjectSuccess = false;
            bool showMultipleLegacyInfo = false;

            try
            {
                int pmcfgObj = -1;
                // The production-monitoring object comes from the selected entry in pmModuleList;
                // when no entry is selected pmcfgObj stays -1 and that value is passed on.
                int selected = GetModuleSelectedIndex();
                if (selected > -1)
                {
                    pmcfgObj = pmModuleList[selected].PmObj;
                }
                else
                {
                    selected = GetModuleSelectedIndex();
                    if (selected > -1) pmcfgObj = pmModuleList[selected].PmObj;
                }

                WirePackageSettings wd;
                int ms;
                // With no feeder, or a feeder without consumable info, the settings are read
                // through the production-monitoring object. The serial-number and drive-name
                // fields are then cleared and hidden, and the consumable-weights help replaces the
                // warning-weight help.
                if (feederModule == null || !feederModule.HasConsumableInfo)
                {
                    // part of this does not require feederModule cause the wireDriveObject is pmcfgObj
                    wd = formController.GetPMWirePackageSettings(pmcfgObj);
                    // The density options are reloaded on every read, so the list always matches
                    // the connected equipment before the selection index is applied.
                    cbMetalDensity.Items.Clear();
                    cbMetalDensity.Items.AddRange(wd.MetalDensityOptions);
                    ms = wd.MetalDensitySelection;

                    // The stored selection is applied only when it falls inside the option list;
                    // otherwise the combo keeps no selection after the Clear above.
                    if (ms < cbMetalDensity.Items.Count)
                        cbMetalDensity.SelectedIndex = ms;
                    // Only selection 0 lets the user type a density; any other selection leaves
                    // the box read-only while it still shows the user-defined value.
                    txtMetalDensity.Enabled = ms == 0;
                    // Density keeps up to six decimals and weights up to two, with trailing zeros
                    // dropped; for example a weight of 30 shows as "30" and 12.5 as "12.5".
                    txtMetalDensity.Text = wd.MetalDensityUserDefined.ToString("0.######");
                    txtInitialWeight.Text = wd.InitialWeight.ToString("0.##");
                    txtCurrentWeight.Text = wd.CurrentWeight.ToString("0.##");
                    // Reset after the weight boxes are filled, so loading values does not count as
                    // a user edit of the weights.
                    consumWeightChanged = false;
                    txtWarningWeight.Text = wd.WarningWeight.ToString("0.##");
                    txtWireDiameter.Text = wd.WireDiameter;
                    // Kept in a field so other parts of the form can compare weights against the
                    // consumable low limit.
                    currentConsumLowLimit = wd.CurrentConsumableLowLimit;

                    lblConsSerialNum.Visible = false;
                    txtConsSerialNum.Text = string.Empty;
                    txtConsSerialNum.Visible = txtConsSerialNum.Enabled = false;

                    txtWireDriveName.Text = string.Empty;
                    lblWireDriveName.Visible = false;
                    txtWireDriveName.Visible = txtWireDriveName.Enabled = false;

                    // If this is a dual, chances are there are 2 legacy drives accessible via wire power module, up to 4 total.
                    // Warn of this possibility.
                    if (feederModule != null)
                    {
                        // The multiple-legacy warning can only come from this branch: a feeder is
                        // present but lacks consumable info, and numLegacyDrives (set elsewhere)
                        // is above 1.
                        showMultipleLegacyInfo = numLegacyDrives > 1;
                    }
                    hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = true;
                    hlpWarningWeight.Visible = hlpWarningWeight.Enabled = false;
                }
                else
                {
                    // For feeders with consumable info the settings come from the wire-drive
                    // object, and the model and board serial number labels are filled from the
                    // module.
                    int wdObj = feederModule.WireDriveObject;
                    int uiObj = feederModule.UserInterfaceObject;

                    lblWDModel.Text = feederModule.ModelNumber;
                    ssnLabel.Text =
                        "Board Serial Number: " + feederModule.BoardSerialNumber;
                    // A dual feeder also passes comboModuleSelect's selected index, so the
                    // controller receives which entry of the dual module is meant.
                    if (feederModule is DualFeederModule)
                    {
                        wd = formController.GetWDWirePackageSettings(wdObj, comboModuleSelect.SelectedIndex);
                    }
                    else
                    {
                        wd = formController.GetWDWirePackageSettings(wdObj);
                    }

                    cbMetalDensity.Items.Clear();
                    cbMetalDensity.Items.AddRange(wd.MetalDensityOptions);
                    int matSel = wd.MetalDensitySelection;

                    if (matSel < cbMetalDensity.Items.Count)
                        cbMetalDensity.SelectedIndex = matSel;
                    txtMetalDensity.Enabled = matSel == 0;

                    // Same six-decimal format as the other branch, written here as an interpolated
                    // string.
                    txtMetalDensity.Text = $"{wd.MetalDensityUserDefined:0.######}";
                    txtInitialWeight.Text = wd.InitialWeight.ToString("0.##");
                    txtCurrentWeight.Text = wd.CurrentWeight.ToString("0.##");
                    consumWeightChanged = false;
                    txtWarningWeight.Text = wd.WarningWeight.ToString("0.##");
                    txtWireDiameter.Text = wd.WireDiameter;
                    currentConsumLowLimit = wd.CurrentConsumableLowLimit;
                    // This branch shows the consumable serial number and wire drive name, and
                    // swaps the help icons the opposite way from the branch above.
                    lblConsSerialNum.Visible = true;
                    txtConsSerialNum.Visible = txtConsSerialNum.Enabled = true;
                    txtConsSerialNum.Text = wd.ConsumableSerialNumber;
                    lblWireDriveName.Visible = true;
                    txtWireDriveName.Visible = txtWireDriveName.Enabled = true;
                    txtWireDriveName.Text = wd.WireDriveName;
                    hlpConsumableWeightsDisabled.Visible = hlpConsumableWeightsDisabled.Enabled = false;
                    hlpWarningWeight.Visible = hlpWarningWeight.Enabled = true;
                }

                // With several legacy drives, the weights are masked as "----" and weight editing
                // and replenish are disabled. Density and diameter stay editable.
                if (showMultipleLegacyInfo)
                {
                    lblMultipleLegacyInfo.Visible = true;
                    txtInitialWeight.Enabled = txtCurrentWeight.Enabled =
                        txtWarningWeight.Enabled = btnReplenish.Enabled = false;
                    txtInitialWeight.Text = txtCurrentWeight.Text = txtWarningWeight.Text = "----";
                    // enable the following items to handle multiple-wire legacy systems
                    cbMetalDensity.Enabled = txtWireDiameter.Enabled = true;
                    // Re-evaluated because the density combo was just enabled; selection 0 again
                    // means a user-typed density.
                    txtMetalDensity.Enabled = (cbMetalDensity.SelectedIndex == 0);
                }
                else
                {
                    lblMultipleLegacyInfo.Visible = false;
                    // Otherwise editability follows lookingAtBackup, so all these controls,
                    // including the blink-light button, are disabled while a backup is being
                    // viewed. The density text box keeps the state set in the branch above.
                    btnBlinkLight.Enabled = txtInitialWeight.Enabled = txtCurrentWeight.Enabled =
                        txtWarningWeight.Enabled = txtWireDiameter.Enabled =
                            cbMetalDensity.Enabled = btnReplenish.Enabled = !lookingAtBackup;
                }

                readWireDriveObjectSuccess = true;
            }
            catch (ArcLinkError ae)
            {
                // The ArcLink failure is logged and reported only through the false return value.
                logger.Error(ae);
                readWireDriveObjectSuccess = false;
            }

            wdSettingsModified = false;
            return readWireDriveObjectSuccess;
        }

        #region Event Handlers
        //! This is the event handler for the event TextChanges (same for the three Text Box Control).
        /*!
        Sets wdSettingsModified = true
        \sa
            wdSettingsModified
        */
        private void WirePackageProperty_TextChanged(object sender, EventArgs e)
        {
            // Any edit to a wire-package field marks the settings dirty; ReadWirePackageSettings
            // clears the flag after a reload.
            wdSettingsModified = true;
        }

        private void UpdateRequiredLimitsCheckboxes(int pmObj)
        {
            RequiredLimits requiredLimitsConfig = 0;
            // The required-limits configuration is a flags value; each limit kind has separate
            // high and low bits.
            requiredLimitsConfig = (RequiredLimits)ReadProdMon.GetRequiredLimitsConfig(pmObj);
            // If this bit isn't set, the loaded HW config doesn't support Required Limits, exit here
            if ((requiredLimitsConfig & RequiredLimits.RequiredLimitsDetected) == 0) return;

            // When the RequiredLimitsDetected bit is missing the method returns above and leaves
            // the checkboxes unchanged. Each checkbox is checked when either its high or its low
            // bit is set; for example, AmpLow alone checks the current checkbox.
            chkWeldScoreLimitRequired.Checked = (requiredLimitsConfig & RequiredLimits.WeldScore) != 0;
            chkCurrentLimitRequired.Checked =
                (requiredLimitsConfig & RequiredLimits.AmpHigh) != 0 || (requiredLimitsConfig & RequiredLimits.AmpLow) != 0;
            chkVoltageLimitRequired.Checked =
                (requiredLimitsConfig & RequiredLimits.VoltHigh) != 0 || (requiredLimitsConfig & RequiredLimits.VoltLow) != 0;
            chkWFSLimitRequired.Checked = (requiredLimitsConfig & RequiredLimits.WFSHigh) != 0 ||
                                          (requiredLimitsConfig & RequiredLimits.WFSLow) != 0;
            chkDurationLimitRequired.Checked = (requiredLimitsConfig & RequiredLimits.DurationHigh) != 0 ||
                                               (requiredLimitsConfig & RequiredLimits.DurationLow) != 0;
        }

        /// <summary>
        /// Responsible for showing the footnote for Required Limits
        /// </summary>
        /// <param name="pmObj">The ProdMon</param>
        private void DisplayAsteriskForRequiredLimits(int pmObj)
        {
            RequiredLimits requiredLimitsConfig = 0;
            // Reads the attribute directly over BLConnection and does not check
            // RequiredLimitsDetected, so every label here is driven by the raw bits.
            requiredLimitsConfig = (RequiredLimits)GARSAREXHelper.BLConnection.ReadShortAttribute(pmObj, Attributes.ProductionMonitoring.RequiredLimitsConfig);

            labelWeldScoreLimitRequired.Visible = (requiredLimitsConfig & RequiredLimits.WeldScore) != 0;

            if ((requiredLimitsConfig & RequiredLimits.AmpHigh) != 0 ||
                (requiredLimitsConfig & RequiredLimits.AmpLow) != 0)
            {
                // The amps and volts asterisks are suppressed while weld score is required,
                // matching chkWeldScoreLimitRequired_CheckedChanged, which clears and disables
                // those two checkboxes. This depends on the checkbox state being set before this
                // call.
                labelAmpsLimitRequired.Visible = !chkWeldScoreLimitRequired.Checked;
            }
            else
            {
                labelAmpsLimitRequired.Visible = false;
            }

            if ((requiredLimitsConfig & RequiredLimits.VoltHigh) != 0 ||
                (requiredLimitsConfig & RequiredLimits.VoltLow) != 0)
            {
                labelVoltsLimitRequired.Visible = !chkWeldScoreLimitRequired.Checked;
            }
            else
            {
                labelVoltsLimitRequired.Visible = false;
            }

            if ((requiredLimitsConfig & RequiredLimits.WFSHigh) != 0 ||
                (requiredLimitsConfig & RequiredLimits.WFSLow) != 0)
            {
                // WFS and duration asterisks do not depend on the weld-score checkbox.
                labelWFSLimitRequired.Visible = true;
            }
            else
            {
                labelWFSLimitRequired.Visible = false;
            }

            if ((requiredLimitsConfig & RequiredLimits.DurationHigh) != 0 ||
                (requiredLimitsConfig & RequiredLimits.DurationLow) != 0)
            {
                labelWeldDurationRequired.Visible = true;
            }
            else
            {
                labelWeldDurationRequired.Visible = false;
            }

            // The footnote and the warning icon are shown together when at least one asterisk is
            // visible, and hidden otherwise.
            lblRequiredLimitsFootnote.Visible = warnRequiredLimits.Visible =
                labelWeldScoreLimitRequired.Visible || labelAmpsLimitRequired.Visible ||
                labelVoltsLimitRequired.Visible || labelWFSLimitRequired.Visible || labelWeldDurationRequired.Visible;
        }




        /// <summary>
        /// Hiding collapses column 0 to an absolute width of 0, and showing switches it back to
        /// AutoSize, where the stored width is not used.
        /// </summary>
        private void ShowRequiredLimitsColumn(bool show)
        {
            if (show)
            {
                tableLayoutPanel_tabLimitActions.ColumnStyles[0].SizeType = SizeType.AutoSize;
                chkWeldScoreLimitRequired.Visible = true;
                chkCurrentLimitRequired.Visible = true;
                chkDurationLimitRequired.Visible = true;
                chkWFSLimitRequired.Visible = true;
                chkVoltageLimitRequired.Visible = true;
                lblLimRequired.Visible = true;
            }
            else
            {
                // Hiding also clears the footnote and warning icon, but showing does not restore
                // them; DisplayAsteriskForRequiredLimits decides their visibility.
                tableLayoutPanel_tabLimitActions.ColumnStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel_tabLimitActions.ColumnStyles[0].Width = 0;
                chkWeldScoreLimitRequired.Visible = false;
                chkCurrentLimitRequired.Visible = false;
                chkDurationLimitRequired.Visible = false;
                chkWFSLimitRequired.Visible = false;
                chkVoltageLimitRequired.Visible = false;
                lblRequiredLimitsFootnote.Visible = false;
                warnRequiredLimits.Visible = false;
                lblLimRequired.Visible = false;
            };
        }

        /// <summary>
        /// Requiring weld score excludes required current and voltage limits: those boxes are
        /// unchecked and locked until weld score is unchecked again.
        /// </summary>
        private void chkWeldScoreLimitRequired_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWeldScoreLimitRequired.Checked)
            {
                chkCurrentLimitRequired.Checked = false;
                chkVoltageLimitRequired.Checked = false;
                chkCurrentLimitRequired.Enabled = false;
                chkVoltageLimitRequired.Enabled = false;
            }
            else
            {
                chkCurrentLimitRequired.Enabled = true;
                chkVoltageLimitRequired.Enabled = true;
            }

            // Any change here also marks the limit settings as modified.
            LimitSetting_ValueChanged(this, EventArgs.Empty);
        }

        private void warnRequiredLimits_Click(object sender, EventArgs e)
        {
            // The tooltip is placed 4 pixels right of and below the cursor, relative to the
            // clicked control, and stays for 60000 ms (one minute) unless the mouse leaves.
            Point p = ((Control)sender).PointToClient(Cursor.Position);
            p.X += 4;
            p.Y += 4;
            toolTipRequiredLimits.Show(Localizer.GetLocalizedUIString("pmcfg_warnRequiredLimits"), (Control)sender, p, 60000);
        }

        private void warnRequiredLimits_MouseLeave(object sender, EventArgs e)
        {
            // Hiding and then clearing all tooltip associations means the text appears only again
            // after a new click.
            toolTipRequiredLimits.Hide((Control)sender);
            toolTipRequiredLimits.RemoveAll();
        }

        private void hlpRequiredLimits_MouseLeave(object sender, EventArgs e)
        {
            // The required-limits help icon uses the shared toolTip1, which is cleared completely
            // when the mouse leaves.
            toolTip1.Hide((Control)sender);
            toolTip1.RemoveAll();
        }
        #endregion

        #region Profile Limits Events

        #region Limit Setting Event Handlers
        /// <summary>
        /// Event handler specifically for the user changing a Limit Setting, this method sets the proper controller variables
        /// accordingly.
        /// </summary>
        /// <param name="sender">Control invoking the event handler.</param>
        /// <param name="e">Event arguments.</param>
        private void LimitSetting_ValueChanged(object sender, EventArgs e)
        {
            // Only raises the dirty flag; the new values are read from the controls elsewhere.
            settingsModified = true;
        }

        private void WLP_ValueChanged(object sender, EventArgs e)
        {
            // The warning-level percent has its own flag, in addition to the general settings
            // flag.
            warningLevelPercentUpdated = true;
            settingsModified = true;
        }

        private void btnClearProfileLimitsAll_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves every limit unchanged.
            if (MessageBox.Show(this, "Do you wish to disable all limits for all profiles?",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Only the enable flags are cleared in memory, then Apply_Click is invoked right away;
            // its return value is discarded.
            DisableAllLimits();
            _ = Apply_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// A cheesy way to extra profile lmits settings to replicate them over to extra SSNs.
        /// pressed, enables that button and reveals the associated checkboxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProdMonConfigForm_KeyDown(object sender, KeyEventArgs e)
        {
            // shift-cntrl-alt-f1
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1)
            {
                // The hidden controls appear only when the combination is pressed on the profile
                // limits tab, and nothing in this handler hides them again.
                if (tabControl1.SelectedTab == tabProfileLimits)
                {
                    btnClearProfileLimitsAll.Enabled = btnClearProfileLimitsAll.Visible = true;
                    chkStartDelay.Visible = true;
                    chkEndDelay.Visible = true;
                    chkDiscardWelds.Visible = true;
                    chkMinWeldScore.Visible = true;
                    chkWeldDuration.Visible = true;
                    chkAmpLimits.Visible = true;
                    chkVoltLimits.Visible = true;
                    chkWFSLimits.Visible = true;
                    treeProfiles.CheckBoxes = true;
                    buttonCopyProfileLimits.Visible = true;
                    hlpCopyProfileLimits.Visible = true;
                }
            }
        }

        /// <summary>
        /// Clears the five enable flags of every profile and keeps the stored limit values, so
        /// re-enabling a limit brings back its earlier numbers.
        /// </summary>
        private void DisableAllLimits()
        {
            foreach (ProductionMonitoringProfileLimits profileLimit in profileLimits)
            {
                profileLimit.LimitsEnabledS = false;
                profileLimit.LimitsEnabledA = false;
                profileLimit.LimitsEnabledV = false;
                profileLimit.LimitsEnabledT = false;
                profileLimit.LimitsEnabledW = false;
            }

            // Marks the profile list dirty so the cleared flags are written on apply.
            profileLimitsModified = true;
        }

        /// <summary>
        /// Copies the groups whose checkboxes are ticked from the selected tree node's profile to
        /// every checked node's profile. Tree node Index is used directly as the index into
        /// profileLimits, so node order must match list order.
        /// </summary>
        private void buttonCopyProfile_Click(object sender, EventArgs e)
        {
            TreeNodeCollection tn = treeProfiles.Nodes;
            int numChecked = 0;
            int sourceIndex = -1;

            if (treeProfiles.SelectedNode != null)
                sourceIndex = treeProfiles.SelectedNode.Index;
            foreach (TreeNode node in tn)
            {
                if (node.Checked)
                {
                    numChecked++;
                    // With no selected node, checked nodes are counted but nothing is copied, and
                    // they stay checked.
                    if (sourceIndex != -1)
                    {
                        if (chkStartDelay.Checked)
                        {
                            profileLimits[node.Index].startDelay = profileLimits[sourceIndex].startDelay;
                        }

                        if (chkEndDelay.Checked)
                        {
                            profileLimits[node.Index].endDelay = profileLimits[sourceIndex].endDelay;
                        }

                        if (chkDiscardWelds.Checked)
                        {
                            profileLimits[node.Index].DiscardStartPlusEnd =
                                profileLimits[sourceIndex].DiscardStartPlusEnd;
                        }

                        if (chkMinWeldScore.Checked)
                        {
                            // The weld score group copies only the rounded low threshold plus its
                            // enable flag.
                            profileLimits[node.Index].weldScoreLowRounded =
                                profileLimits[sourceIndex].weldScoreLowRounded;
                            profileLimits[node.Index].LimitsEnabledS = profileLimits[sourceIndex].LimitsEnabledS;
                        }

                        if (chkWeldDuration.Checked)
                        {
                            profileLimits[node.Index].durationLow =
                                profileLimits[sourceIndex].durationLow;
                            profileLimits[node.Index].durationHigh =
                                profileLimits[sourceIndex].durationHigh;
                            profileLimits[node.Index].LimitsEnabledT = profileLimits[sourceIndex].LimitsEnabledT;
                        }

                        if (chkAmpLimits.Checked)
                        {
                            profileLimits[node.Index].amperageLow =
                                profileLimits[sourceIndex].amperageLow;
                            profileLimits[node.Index].amperageHigh =
                                profileLimits[sourceIndex].amperageHigh;
                            profileLimits[node.Index].LimitsEnabledA = profileLimits[sourceIndex].LimitsEnabledA;
                        }

                        if (chkVoltLimits.Checked)
                        {
                            profileLimits[node.Index].voltageLow =
                                profileLimits[sourceIndex].voltageLow;
                            profileLimits[node.Index].voltageHigh =
                                profileLimits[sourceIndex].voltageHigh;
                            profileLimits[node.Index].LimitsEnabledV = profileLimits[sourceIndex].LimitsEnabledV;
                        }

                        if (chkWFSLimits.Checked)
                        {
                            profileLimits[node.Index].wfsLow =
                                profileLimits[sourceIndex].wfsLow;
                            profileLimits[node.Index].wfsHigh =
                                profileLimits[sourceIndex].wfsHigh;
                            profileLimits[node.Index].LimitsEnabledW = profileLimits[sourceIndex].LimitsEnabledW;
                        }

                        // Each target is unchecked and marked with the "reddot" image. A checked
                        // source node is copied onto itself and is marked the same way.
                        node.Checked = false;
                        if (treeProfiles.Nodes[node.Index].ImageKey != "reddot")
                        {
                            treeProfiles.Nodes[node.Index].ImageKey =
                                treeProfiles.Nodes[node.Index].SelectedImageKey = "reddot";
                        }

                    }
                }
            }
            // Repaints the tree so the new check states and images show at once.
            treeProfiles.Invalidate();
        }
        #endregion

        #endregion

        /// <summary>
        /// Disposes the designer component container only during explicit disposal, then lets the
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
