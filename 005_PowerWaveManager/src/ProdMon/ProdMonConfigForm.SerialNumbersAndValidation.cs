/*
 * Handles the profile limits tab, the serial number entry boxes, the wire package settings and the
 * progress and confirmation steps around writing to the machine. limitSettingChanged copies the
 * limit controls into profileLimits at the selected tree node's index, marks that node with a red
 * dot and sets the modified flags. treeProfiles_DrawNode reads the same profileLimits entries to
 * draw the indicator images beside each node. The form's Tag holds a PMOperationStatus value:
 * DisableForm sets it to InUse and EnableForm back to NotInUse. limitSettingChanged,
 * PromptToContinue and btn_SetupCommModule_Click check it to decide whether to act or to prompt.
 * The three serial number buttons, and the Enter key in their boxes, all go through
 * UpdateSerialNumberSetting.
 */
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using PowerWaveManager.Properties;
using GARSAREX;
using static GARSAREX.GARSAREX_Connection;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PowerWaveManager.ProdMon
{
    public partial class ProdMonConfigForm : PowerWaveManagerForm
    {
        /// <summary>
        /// The from/to labels and boxes are enabled only when the checkbox is both enabled and
        /// checked, so a checked but disabled checkbox still greys them out.
        /// </summary>
        private void EnableIndividualLimitsControls(CheckBox cb, Label lbFrom, TextBox txtFrom, Label lbTo, TextBox txtTo)
        {
            if (cb.Enabled == true && cb.Checked == true)
            {
                lbFrom.Enabled = txtFrom.Enabled = lbTo.Enabled = txtTo.Enabled = true;
            }
            else
            {
                lbFrom.Enabled = txtFrom.Enabled = lbTo.Enabled = txtTo.Enabled = false;
            }
        }

        /// <summary>
        /// Shared handler for the limit controls. It returns early unless Tag is NotInUse, so
        /// control changes made while DisableForm has set Tag to InUse are not copied into
        /// profileLimits and do not set the modified flags.
        /// </summary>
        private void limitSettingChanged(object sender, EventArgs e)
        {
            if ((int)this.Tag != (int)PMOperationStatus.NotInUse)
                return;

            if (treeProfiles.SelectedNode == null)
            {
                return;
            }

            // The selected node's position in the tree is used directly as the profileLimits
            // index, so tree nodes must stay in the same order as the profiles.
            Int32 selectProfileNumber = treeProfiles.SelectedNode.Index;

            // Above revision 4, weld score excludes the A and V limits: checking S when weld score
            // is available unchecks A and V. At revision 4 or below the toggles are forced, with
            // T, A, V and W on and S off, so any change the user makes to them is undone here.
            if (prodMonRev > 4)
            {
                if (chkEnableS.Checked == true && haveWeldScore == true)
                {
                    chkEnableA.Checked = false;
                    chkEnableV.Checked = false;
                }
            }
            else
            {
                chkEnableT.Checked = true;
                chkEnableA.Checked = true;
                chkEnableV.Checked = true;
                chkEnableW.Checked = true;
                chkEnableS.Checked = false;
            }

            profileLimits[selectProfileNumber].LimitsEnabledAll = this.chkEnableLimits.Checked;
            profileLimits[selectProfileNumber].LimitsEnabledT = this.chkEnableT.Checked;
            profileLimits[selectProfileNumber].LimitsEnabledS = this.chkEnableS.Checked;
            profileLimits[selectProfileNumber].LimitsEnabledA = this.chkEnableA.Checked;
            profileLimits[selectProfileNumber].LimitsEnabledV = this.chkEnableV.Checked;
            profileLimits[selectProfileNumber].LimitsEnabledW = this.chkEnableW.Checked;
            profileLimits[selectProfileNumber].DiscardStartPlusEnd = this.chkDiscardStartEnd.Checked;
            // If an assignment throws, the exception is logged as a warning and the handler goes
            // on. The fields after the failing one keep their previous values, and the node is
            // still marked as modified.
            try
            {
                profileLimits[selectProfileNumber].startDelayRounded = udStartDelay.Value;
                profileLimits[selectProfileNumber].endDelayRounded = udEndDelay.Value;
                profileLimits[selectProfileNumber].durationLowText = txtMinDuration.Text;
                profileLimits[selectProfileNumber].durationHighText = txtMaxDuration.Text;
                profileLimits[selectProfileNumber].amperageLowText = txtMinA.Text;
                profileLimits[selectProfileNumber].amperageHighText = txtMaxA.Text;
                profileLimits[selectProfileNumber].voltageLowText = txtMinV.Text;
                profileLimits[selectProfileNumber].voltageHighText = txtMaxV.Text;
                profileLimits[selectProfileNumber].wfsLowText = txtMinW.Text;
                profileLimits[selectProfileNumber].wfsHighText = txtMaxW.Text;
                profileLimits[selectProfileNumber].weldScoreLowRounded = udMinWeldScore.Value;
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
            }
            // The checkbox caption is rebuilt from the localized format using discardStartEndText,
            // so it reflects the delay values stored just above.
            chkDiscardStartEnd.Text = String.Format(Localizer.GetLocalizedUIString("pmcfg_chkDiscardStartEnd"), profileLimits[selectProfileNumber].discardStartEndText);

            // The red dot marks a profile with unapplied edits. The image keys are changed, and
            // the tree invalidated, only when the node does not already show it.
            if (treeProfiles.Nodes[selectProfileNumber].ImageKey != "reddot")
            {
                treeProfiles.Nodes[selectProfileNumber].ImageKey = treeProfiles.Nodes[selectProfileNumber].SelectedImageKey = "reddot";
                treeProfiles.Invalidate();
            }

            enableAllLimitControls();
            treeProfiles.Refresh();
            // These flags tell the apply path and PromptToContinue that the profile limits and the
            // general settings need writing.
            profileLimitsModified = true;
            settingsModified = true;
        }

        private void btnSetPartSerialNo_Click(object sender, EventArgs e)
        {
            // With no production monitoring modules listed, there is nothing to write to.
            if (pmModuleList.Count == 0)
            {
                return;
            }

            try
            {
                // A write happens only when the typed text differs from the value shown in the
                // label. UpdateSerialNumberSetting returns the flag from CleanSerialNumber. When
                // that flag is true the box is emptied; when it is false the box keeps the text
                // written back into it.
                if (txtPartSerialNo.Text != lblPartSerialNo.Text)
                {
                    if (UpdateSerialNumberSetting(ref lblPartSerialNo, ref txtPartSerialNo, ProductionMonitoringMachine.SerialNumID.PartSerialNum))
                    {
                        txtPartSerialNo.Text = string.Empty;
                    }
                }
            }
            catch (ServerException se)
            {
                OnServerException(se);
            }
            catch (ArcLinkError arcErr)
            {
                OnArclinkError(arcErr);
            }
            catch (Exception x)
            {
                OnException(x);
            }
        }

        //----Display allowable keys and accept ENTER key as set. Once Accepted the line is cleared to act as a toggle for both the serial number and operator number
        private void txtSerialNumber_KeyDown1(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a write; every other key passes through to the box unchanged.
            if (e.KeyCode != Keys.Return)
                return;

            // The click handler ignores its arguments, so nulls are passed. The box is then
            // cleared whatever the outcome of the write.
            btnSetPartSerialNo_Click(null, null);
            this.txtPartSerialNo.Clear();
        }

        //----Key values allowed for entering the serial number.
        private void txtSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key passes if CommonHelpers accepts it as a serial number character or as a key
            // that must be handled. Any other key is swallowed by setting Handled.
            if (CommonHelpers.IsValidSerialNumberKey(e.KeyChar))
                return;

            if (CommonHelpers.IsAKeyThatMustBeHandled(e.KeyChar))
                return;

            e.Handled = true;
        }

        private void btnSetOperatorSerialNo_Click(object sender, EventArgs e)
        {
            if (pmModuleList.Count == 0)
            {
                return;
            }

            try
            {
                // Operator serial numbers are written only above revision 4. On older revisions
                // the click does nothing.
                if (prodMonRev > 4 && txtOperSerialNo.Text != lblOperSerialNo.Text)
                {
                    if (UpdateSerialNumberSetting(ref lblOperSerialNo, ref txtOperSerialNo, ProductionMonitoringMachine.SerialNumID.OperatorSerialNum))
                    {
                        txtOperSerialNo.Text = string.Empty;
                    }
                }
            }
            catch (ServerException se)
            {
                OnServerException(se);
            }
            catch (ArcLinkError arcErr)
            {
                OnArclinkError(arcErr);
            }
            catch (Exception x)
            {
                OnException(x);
            }
        }

        private void txtSerialNumber_KeyDown2(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            btnSetOperatorSerialNo_Click(null, null);
            // The box is cleared only above revision 4, matching the click handler, so on older
            // revisions the typed text stays in place.
            if (prodMonRev > 4)
                this.txtOperSerialNo.Clear();
        }

        /// <summary>
        /// Same flow as the part serial number, using the consumable slot. Above revision 4 is
        /// required, as for the operator number.
        /// </summary>
        private void btnSetConsumableSerialNo_Click(object sender, EventArgs e)
        {
            if (pmModuleList.Count == 0)
            {
                return;
            }

            try
            {
                if (prodMonRev > 4 && txtConsSerialNo.Text != lblConsSerialNo.Text)
                {
                    if (UpdateSerialNumberSetting(ref lblConsSerialNo, ref txtConsSerialNo, ProductionMonitoringMachine.SerialNumID.ConsumableSerialNum))
                    {
                        txtConsSerialNo.Text = string.Empty;
                    }
                }
            }
            catch (ServerException se)
            {
                OnServerException(se);
            }
            catch (ArcLinkError arcErr)
            {
                OnArclinkError(arcErr);
            }
            catch (Exception x)
            {
                OnException(x);
            }
        }

        private void txtSerialNumber_KeyDown3(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            btnSetConsumableSerialNo_Click(null, null);
            // As with the operator number, the box is cleared only on revisions that accept the
            // write.
            if (prodMonRev > 4)
                this.txtConsSerialNo.Clear();
        }

        /// <summary>
        /// Serial numbers are passed to pmSerialNumbers as fixed-length space-padded byte buffers,
        /// 32 bytes above revision 4 and 16 bytes otherwise. Both the new-value buffer and the
        /// current-value buffer start as all spaces. After the write, both are decoded as ASCII and
        /// trimmed back into the label and the text box.
        /// </summary>
        private bool UpdateSerialNumberSetting(ref Label lblCurrentSerialNo, ref TextBox txtNewSerialNo, ProductionMonitoringMachine.SerialNumID typeSerialNumberID)
        {
            bool stripped = false;
            byte[] currentNumber = null;
            byte[] newNumber = null;
            string tempStr = string.Empty;

            for (int i = 0; i < 32; i++)
            {
                tempStr += " ";
            }

            // A space encodes to one byte in UTF-8, so this yields 32 space bytes, enough to fill
            // either buffer size.
            byte[] pad = UTF8Encoding.UTF8.GetBytes(tempStr);

            if (prodMonRev > 4)
            {
                currentNumber = new byte[32];               //Need a blank 32 byte string to pad the current serial number
                Array.Copy(pad, currentNumber, 32);

                newNumber = new byte[32];                   //Need a blank 32 byte string to pad the new serial number
                Array.Copy(pad, newNumber, 32);

            }
            else
            {
                currentNumber = new byte[16];               //Need a blank 16 byte string to pad the current serial number
                Array.Copy(pad, currentNumber, 16);

                newNumber = new byte[16];                   //Need a blank 16 byte string to pad the new serial number
                Array.Copy(pad, newNumber, 16);
            }
            //--------------------------------------------------------------------------------
            //Read the serial number from the window and copy into the swap buffer
            Array.Copy(Encoding.ASCII.GetBytes(txtNewSerialNo.Text), newNumber, txtNewSerialNo.Text.Length);

            // The flag returned by CleanSerialNumber is passed to WriteSerialNumber and is also
            // this method's return value, which decides whether the caller empties the box.
            stripped = pmSerialNumbers.CleanSerialNumber(ref newNumber, new byte[] { });
            pmSerialNumbers.WriteSerialNumber(ref newNumber, ref currentNumber, typeSerialNumberID, stripped);
            // Trim removes the space padding, so the label shows only the characters the buffer
            // holds after WriteSerialNumber.
            lblCurrentSerialNo.Text = Encoding.ASCII.GetString(currentNumber).Trim();
            txtNewSerialNo.Text = Encoding.ASCII.GetString(newNumber).Trim();
            return stripped;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The task from Apply_Click is discarded, so this handler returns at once and does not
            // observe the task's completion or exceptions.
            _ = Apply_Click(sender, e);
        }

        //--------------------------------------------------------------------------------
        // 
        // Collect the selection of the radio buttons which control the source of usage
        // of the profile limits.
        //
        private ProfileSelectionSource ConvertSelectionToProfileSource()
        {
            // If none of the three radio buttons is checked, Front is the result.
            ProfileSelectionSource source;

            if (rbProfileAI.Checked)
            {
                source = ProfileSelectionSource.Analog;
            }
            else if (rbProfileMemory.Checked)
            {
                source = ProfileSelectionSource.Memory;
            }
            else if (rbProfileWorkpoint.Checked)
            {
                source = ProfileSelectionSource.Discrete;
            }
            else
            {
                source = ProfileSelectionSource.Front;
            }

            return source;
        }

        //--------------------------------------------------------------------------------
        //
        // Provide a common set of statements for the different process encountered
        // when an error has occurred during the process of updating the system.
        //
        private void DisableForm()
        {
            // The form is locked before Tag is set to InUse. That value makes limitSettingChanged
            // ignore control events and makes PromptToContinue skip its first prompt. Keep-alive
            // is paused last.
            Enabled = false;
            OnDisableControls();
            Cursor = Cursors.WaitCursor;
            this.Tag = PMOperationStatus.InUse;
            OnPauseKeepAlive();
        }

        //--------------------------------------------------------------------------------
        //
        // Provide a common set of statements for the different process encountered
        // when an error has occurred during the process of updating the system.
        //
        private void EnableForm()
        {
            // This reverses DisableForm in the opposite order: keep-alive resumes first and Tag
            // returns to NotInUse last.
            OnResumeKeepAlive();
            OnEnableControls();
            Enabled = true;
            Cursor = Cursors.Default;
            this.Tag = PMOperationStatus.NotInUse;
        }

        //--------------------------------------------------------------------------------
        //
        // Validate whether to proceed with the apply operation because the changes made
        // by the user are going to put the system off-line, or there are conditions that
        // could result in unwanted operation.
        //
        private bool PromptToContinue()
        {
            // goOffLine records whether the separate offline warning is still needed. It is set to
            // false when the offline text has already been added to the first prompt.
            bool goOffLine = true;

            // The first confirmation is asked only when Tag is set and not InUse. When Tag is
            // InUse or null, it is skipped.
            if (this.Tag != null && (int)this.Tag != (int)PMOperationStatus.InUse)
            {
                string msg = Localizer.GetLocalizedUIString("msg_wantApply");

                // When limits were edited on a machine with the weld profile extension, the
                // offline notice is joined to the same prompt. Example: limits edited on such a
                // machine with the warning level also changed gives a single dialog with both
                // texts, and no second dialog.
                if (profileLimitsModified && CommonHelpers.MachineHasWeldProfileExtension(pmModuleList[GetModuleSelectedIndex()].PmObj))
                {
                    msg += " " + Localizer.GetLocalizedUIString("msg_willGoOffline");
                    goOffLine = false;
                }
                if (MessageBox.Show(this, msg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
            }

            if (goOffLine)
            {
                // A change to the warning level percent needs its own confirmation, unless the
                // offline notice was already shown in the first prompt.
                if (this.warningLevelPercentUpdated == true)
                {
                    //Update warning percent if wire drive is attached, but no wire package semi-ci2v2 is present. 
                    if (System.Windows.Forms.MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_willGoOffline"), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }
            // Reaching here means every prompt shown was answered Yes, or none was shown.
            return true;
        }

        //--------------------------------------------------------------------------------
        //
        // This is an internal validation operation to confirm that the delays defined for
        // the system are within the defined system parameters.
        //
        private bool AreAllStartEndDelaysValid()
        {
            // Profiles are checked in order, and the first failing profile stops the check. The
            // check applies only at revision exactly 4; other revisions always pass.
            for (int i = 0; i < formController.NumberOfProfiles; i++)
            {
                // If at least one limit/parameter is saved as nonzero, validate startEnd is >= 700mS
                double limitSum = profileLimits[i].durationLow + profileLimits[i].durationHigh + profileLimits[i].amperageLow + profileLimits[i].amperageHigh + profileLimits[i].voltageLow + profileLimits[i].voltageHigh + profileLimits[i].wfsLow + profileLimits[i].wfsHigh;

                // Example: startDelay 0.3 plus endDelay 0.3 is 0.6, below 0.7, so it is invalid.
                // With amperageHigh 200 the limit sum is above zero, and at revision 4 profile
                // index 2 is reported as profile 3.
                bool startEndValid = !((profileLimits[i].startDelay + profileLimits[i].endDelay) < .7);

                bool limitsExist = (limitSum > 0);
                bool pm4Condition = (prodMonRev == 4);
                bool invalidValues = !startEndValid;

                Boolean A = pm4Condition && limitsExist && invalidValues;

                if (A)
                {
                    UserMessage.Display(String.Format(Localizer.GetLocalizedUIString("msg_startEndDelayLow"), (i + 1)), String.Empty,
                        FormStartPosition.CenterParent, SystemIcons.Exclamation);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Owner-draws the profile tree nodes, but only while the profile limits tab is selected.
        /// On any other tab the handler does nothing. Indicator images are drawn to the right of
        /// the node's bounds, and each one is placed after the ones before it by adding their
        /// widths to imageOffset.
        /// </summary>
        private void treeProfiles_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            int nodeIndex;
            int imageOffset;

            //-- If this the profile limits tab, draw the color combinations
            if ((tabProfileLimits != null) && (tabControl1.SelectedTab == tabControl1.TabPages["tabProfileLimits"]))
            {
                //-- Draw the background and node text for a selected node.
                if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
                {
                    //-- Draw the background for a selected node.  
                    TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont, e.Bounds, Color.Black);
                    // The selected node gets black text and a dotted frame in the node's fore
                    // colour. The frame is shrunk by one pixel in width and height so that its
                    // right and bottom edges fall inside the bounds.
                    using (var fg = new Pen(e.Node.ForeColor))
                    {
                        fg.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                        var Size = e.Bounds;

                        Size.Width = Size.Width - 1;
                        Size.Height = Size.Height - 1;

                        e.Graphics.DrawRectangle(fg, Size);
                    }
                }
                // Use the default background and draw the non-selected node text
                else
                {
                    e.DrawDefault = true;
                }

                nodeIndex = e.Node.Index;
                imageOffset = 0;

                // When weld score is available, the width of the S image is reserved even when
                // neither S image is drawn, so the T, A, V and W images stay in fixed columns
                // across nodes. S is drawn in colour when enabled, and grey when disabled but the
                // weld score sector reports the profile as valid.
                if (haveWeldScore == true)
                {
                    if (profileLimits[nodeIndex].LimitsEnabledS)
                    {
                        e.Graphics.DrawImageUnscaled(Resources.haveS, e.Bounds.Right + imageOffset, e.Bounds.Top);
                    }
                    if ((profileLimits[nodeIndex].LimitsEnabledS == false) && (formController.WeldScoreSector.profiles[nodeIndex].valid == true))
                    {
                        e.Graphics.DrawImageUnscaled(Resources.haveS_gray, e.Bounds.Right + imageOffset, e.Bounds.Top);
                    }
                    imageOffset += Resources.haveS.Width;
                }
                //Don't draw T if PM is rev 5 and toggle is disabled. If PM is rev 4 draw regardless.    
                if ((prodMonRev <= 4) || profileLimits[nodeIndex].LimitsEnabledT)
                {
                    // An image is drawn only when at least one of the two limits is nonzero, and
                    // the next image shifts right by its width. A and V below follow the same
                    // rule.
                    if ((profileLimits[nodeIndex].durationLow != 0) || (profileLimits[nodeIndex].durationHigh != 0))
                    {
                        e.Graphics.DrawImageUnscaled(Resources.haveT, e.Bounds.Right + imageOffset, e.Bounds.Top);
                        imageOffset += Resources.haveT.Width;
                    }
                }

                if ((prodMonRev <= 4) || profileLimits[nodeIndex].LimitsEnabledA)
                {
                    if ((profileLimits[nodeIndex].amperageLow != 0) || (profileLimits[nodeIndex].amperageHigh != 0))
                    {
                        e.Graphics.DrawImageUnscaled(Resources.haveA, e.Bounds.Right + imageOffset, e.Bounds.Top);
                        imageOffset += Resources.haveA.Width;
                    }
                }

                if ((prodMonRev <= 4) || profileLimits[nodeIndex].LimitsEnabledV)
                {
                    if ((profileLimits[nodeIndex].voltageLow != 0) || (profileLimits[nodeIndex].voltageHigh != 0))
                    {
                        e.Graphics.DrawImageUnscaled(Resources.haveV, e.Bounds.Right + imageOffset, e.Bounds.Top);
                        imageOffset += Resources.haveV.Width;
                    }
                }

                // W is the last image, so returning here just skips it. Example: revision 5 with W
                // enabled, wfsLow 0 and wfsHigh 0 draws no W; with wfsHigh 300 the next block
                // draws it.
                if ((prodMonRev <= 4) || profileLimits[nodeIndex].LimitsEnabledW)
                {
                    //Don't show W if both limits are 0.                    
                    if ((profileLimits[nodeIndex].wfsLow == 0) && (profileLimits[nodeIndex].wfsHigh == 0))
                    {
                        return;
                    }
                }

                //Don't draw W if PM is rev 5 and toggle is disabled. If PM is rev 4 draw regardless.                    
                if ((prodMonRev <= 4) || profileLimits[nodeIndex].LimitsEnabledW)
                {
                    e.Graphics.DrawImageUnscaled(Resources.haveW, e.Bounds.Right + imageOffset, e.Bounds.Top);
                    imageOffset += Resources.haveW.Width;
                }
            }
        }

        //  The current weight of the wire cannot be less than one. 
        private void txtCurrentWeight_Validated(object sender, EventArgs e)
        {
            try
            {
                double value = Convert.ToDouble(this.txtCurrentWeight.Text);

                // The 1.0 minimum is enforced only when currentConsumLowLimit is above zero. For
                // example, 0.4 becomes "1.0", and with a zero low limit 0.4 stays.
                if ((currentConsumLowLimit > 0.0) && value < 1.0)
                {
                    this.txtCurrentWeight.Text = "1.0";
                }
            }
            catch (Exception x)
            {
                OnException(x);
            }
        }

        private void txtCurrentWeight_TextChanged(object sender, EventArgs e)
        {
            // These flags make the next module switch, or a save, write the wire package settings,
            // including the changed current weight.
            this.consumWeightChanged = true;
            this.wdSettingsModified = true;
        }

        private bool ValidateInputFields(string maxDuration)
        {
            // Empty text, or a lone ".", is checked as zero, so a box that is cleared or only just
            // started passes.
            string maxDur = "0";
            if (!string.IsNullOrEmpty(maxDuration) && (string.Compare(maxDuration, ".") != 0))
            {
                maxDur = maxDuration;
            }

            // The maximum accepted depends on the revision: at most 6553 at revision 4 or below,
            // and at most 429496729 at revision 5. Revisions above 5 are not range-checked here.
            // Example: "7000" at revision 4 shows the warning and returns false.
            if (prodMonRev <= 4)
            {
                if (Convert.ToDouble(maxDur) > 6553)
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_incorrectWeldDurationLimit4"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else if (prodMonRev == 5)
            {
                if (Convert.ToDouble(maxDur) > 429496729)
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_incorrectWeldDurationLimit5"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        //---Limits the settings to form X.X
        private void txtMaxDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            string keypressValue = e.KeyChar.ToString();
            string whyMe = ((TextBox)sender).Text;

            // A second decimal separator is blocked only when the text already contains the
            // culture's decimal separator. The codes allowed through the else branch are
            // backspace (8), '.' (46) and Enter (13).
            if (keypressValue.Equals(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                if (whyMe.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != 46 && e.KeyChar != 13)
            {
                e.Handled = true;
                return;
            }

            // The handler is shared among text boxes, and the range check applies only to the one
            // with this name.
            if (((TextBox)sender).Name == "txtMaxDuration")
            {
                if (e.KeyChar != 8)
                {
                    //Validate Input fields
                    e.Handled = !ValidateInputFields(((TextBox)sender).Text);
                }
            }
        }

        private void txtMaxDuration_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the box until its value is within range for the revision.
            if (!ValidateInputFields(((TextBox)sender).Text))
            {
                e.Cancel = true;
            }
        }

        private void txtMachineName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char chMachineName = e.KeyChar;
            Boolean bCancel = false;
            // The helper may replace the typed character through the ref argument and decides
            // through bCancel whether to drop it. Both results are copied back into the event.
            CommonHelpers.FilterMachineNameKeyPress(((TextBoxBase)sender).Text, ref chMachineName, out bCancel);
            e.KeyChar = chMachineName;
            e.Handled = bCancel;
        }

        private void txtCompanyName_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            Boolean bCancel = false;
            // Same pattern as the machine name filter, using the company name rules.
            CommonHelpers.FilterCompanyNameKeyPress(((TextBoxBase)sender).Text, ref ch, out bCancel);
            e.KeyChar = ch;
            e.Handled = bCancel;
        }

        /// <summary>
        /// Subscribed to the connection's OnSendFileProgress during a flash write. When called off
        /// the UI thread, it queues the update with BeginInvoke, which does not wait for it. It
        /// returns true in both cases.
        /// </summary>
        private bool ProgressCallback(double percent)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    UpdateProgress(percent);
                });
            }
            else
            {
                UpdateProgress(percent);
            }

            return true;
        }

        private void InitProgress(string format)
        {
            // A format without a {0} placeholder is dropped, and progress updates then show
            // nothing.
            localizedProgressFormat = format.Contains("{0}") ? format : null;
        }

        private void UpdateProgress(double percent)
        {
            if (localizedProgressFormat != null)
            {
                // The percent is truncated to a whole number, so 57.9 shows as 57.
                OnSetStatusLabel(String.Format(localizedProgressFormat, ((int)percent).ToString()));
            }
            // DoEvents lets pending window messages, such as the status label repaint, be
            // processed during the write.
            Application.DoEvents();
        }

        private void ClearProgress()
        {
            OnSetStatusLabel(String.Empty);
            // Clearing the format also stops any late progress callbacks from writing to the
            // status label.
            localizedProgressFormat = null;
        }

        /// <summary>
        /// Helper method to choose the current PM module.
        /// </summary>
        /// <returns> Returns the selected module index, or 0 when the selected index is less than 0</returns>
        private int GetModuleSelectedIndex()
        {
            if (selectedModuleIndex >= 0)
            {
                return selectedModuleIndex;
            }

            return 0;
        }

        private async void btn_SetupCommModule_Click(object sender, EventArgs e)
        {
            // The first two entries of pmModuleList are taken as the master and comm modules. When
            // both refer to the same object, there is nothing to copy.
            int arrayMasterPMObj = pmModuleList[0].PmObj;
            int arrayCommPMObj = pmModuleList[1].PmObj;

            //Don't waste your time.
            if (arrayMasterPMObj == arrayCommPMObj)
            {
                return;
            }

            List<ProductionMonitoringProfileLimits> profLimitsMaster = new List<ProductionMonitoringProfileLimits>();
            // The number of profiles the master currently holds decides how many entries are read
            // from it below.
            int numberLimitsMaster = CommonHelpers.MachineNumberOfProfilesCurrently(arrayMasterPMObj);
            
            //force save prod mon changes first?
            if (this.Tag != null && (int)this.Tag != (int)PMOperationStatus.InUse)
            {
                string msg = Localizer.GetLocalizedUIString("msg_wantApply");
                msg += " " + Localizer.GetLocalizedUIString("msg_willGoOffline");
                if (MessageBox.Show(this, msg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            //-- generate combined Prod Mon profile Array
            for (Int32 prof = 0; prof < formController.NumberOfProfiles; prof++)
            {
                ProductionMonitoringProfileLimits newLimit = new ProductionMonitoringProfileLimits(prof);
                // Profiles beyond the master's count are left as freshly constructed limits.
                // Example: a master with 50 profiles and a form with 200 reads profiles 0 to 49,
                // and 150 defaults follow.
                if (prof < numberLimitsMaster)
                {
                    newLimit.Read(arrayMasterPMObj, prodMonRev);
                }
                profLimitsMaster.Add(newLimit);
            }

            try
            {

                //Generate a brand new prod mon object based on the master
                DisableForm();
                // The send buffer is opened for the module chosen by GetModuleSelectedIndex.
                GARSAREX_Connection.FlashFileSendBuffer sendBuffer = new GARSAREX_Connection.FlashFileSendBuffer(GARSAREXHelper.BLConnection, pmModuleList[GetModuleSelectedIndex()].PmObj);
                // Weld score attributes are included only above revision 4 and when weld score is
                // available.
                formController.InitCommPMWithMasterPMAttributes(arrayMasterPMObj, arrayCommPMObj, prodMonRev > 4 && haveWeldScore);
                ProfileLimitsSector WDSProfLimitsComm = new ProfileLimitsSector(profLimitsMaster, prodMonRev);

                try
                {
                    // If buffering fails, a message is shown and the limits flag is cleared, but
                    // the method goes on to the flash write with whatever was buffered.
                    WDSProfLimitsComm.BufferWrites(sendBuffer);
                }
                catch (ArcLinkError)
                {
                    UserMessage.Display(Localizer.GetLocalizedUIString("msg_200ProfilesAddressNotFound"),
                        string.Empty, FormStartPosition.CenterScreen, SystemIcons.Error);
                    this.profileLimitsModified = false;
                }

                // This pause runs before the first await, so it blocks the UI thread for
                // PWMConstants.EEPROMUpdateTimeInterval.
                Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval);

                bool success = true;
                try
                {
                    InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                    // The progress handler is attached only for the flash write. It is detached in
                    // the finally block, which also clears the status label, even when the write
                    // throws.
                    GARSAREXHelper.BLConnection.OnSendFileProgress += ProgressCallback;
                    success = await FlashFileWriter.FlashWriteWithTimeoutAsync(pmModuleList[GetModuleSelectedIndex()].PmObj, sendBuffer);
                }
                finally
                {
                    GARSAREXHelper.BLConnection.OnSendFileProgress -= ProgressCallback;
                    ClearProgress();
                }

                if (success)
                {
                    // The readiness wait, with 10000 passed as its limit, runs on a worker thread
                    // so the form can repaint. Its result is not checked: the success message
                    // depends only on the flash write result.
                    await System.Threading.Tasks.Task.Run(() => { return CommonHelpers.WaitForSystemIsReady(10000); });
                }

                if (success == true)
                {
                    MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (ServerException se)
            {
                OnServerException(se);
            }
            catch (ArcLinkError arcErr)
            {
                OnArclinkError(arcErr);
            }
            catch (Exception x)
            {
                OnException(x);
            }
            finally
            {
                // Whatever the outcome, the limits flag is reset and the form is unlocked.
                profileLimitsModified = false;
                EnableForm();
            }

            // This wait runs after the form is re-enabled and outside the try block, so its
            // exceptions are not handled by the catches above.
            await CommonHelpers.WaitForProcessMonitorReady(pmModuleList[GetModuleSelectedIndex()].PmObj);

        }

        private void udDurationWLP_ValueChanged(object sender, EventArgs e)
        {
            // This flag makes PromptToContinue ask for the extra offline confirmation on the next
            // apply.
            this.warningLevelPercentUpdated = true;
            this.settingsModified = true;

        }

        private void btnBlinkLight_Click(object sender, EventArgs e)
        {
            try
            {
                // With no wire drives, there is nothing to blink.
                if (formController.HasWireDrives == false)
                {
                    return;
                }

                // The combo box index is used directly as the wireDriveModuleList index.
                IWireFeederModule myFeeder = wireDriveModuleList[comboModuleSelect.SelectedIndex];
                formController.StartBlinkingIndicator(myFeeder.WireDriveObject);
                // The modal message box holds the indicator blinking until the user dismisses it.
                // Exceptions anywhere in the sequence are only logged.
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                formController.StopBlinkingIndicator(myFeeder.WireDriveObject);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

        }

        private void comboModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Pending wire-drive edits are offered for saving before the new module is read.
                // Passing -1 as pmObj means the power source write path is not used. The modified
                // flag is cleared whether the user saved, declined or hit a parse error, so
                // declined edits are not offered again.
                if (this.wdSettingsModified)
                {
                    try
                    {
                        this.SaveWirePackageSettings(-1, true);
                    }
                    catch (FormatException fx)
                    {
                        OnException(fx);
                    }
                    this.wdSettingsModified = false;
                }

                Cursor.Current = Cursors.WaitCursor;

                // When viewing backup data, myFeederModule is kept as it is and only re-read.
                if (!this.lookingAtBackup)
                {
                    //-- Dual feeders need to be read off the first selection. The only
                    //-- selection available is Dual or 1+2. Both read from the Dual.
                    if (wireDriveModuleList[0] is DualFeederModule)
                    {
                        myFeederModule = wireDriveModuleList[0];
                    }
                    else
                    {
                        myFeederModule = wireDriveModuleList[comboModuleSelect.SelectedIndex];
                    }
                }
                // Reading refills the wire package controls from the chosen module.
                ReadWirePackageSettings(myFeederModule);

            }
            catch (ArcLinkError alErr)
            {
                // Link errors are logged only. The finally block still restores the default
                // cursor.
                logger.Error(alErr);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void SaveWirePackageSettings(int pmObj, bool bPromptForSave)
        {
            // The method does nothing unless wire-drive settings were edited. With a prompt, a No
            // answer also skips the write.
            if (!wdSettingsModified)
                return;

            if (bPromptForSave)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            // "----" is the placeholder for a weight with no value and is stored as 0.0. The other
            // numeric boxes are parsed with the current culture before the try block, so a
            // FormatException reaches the caller, which comboModuleSelect_SelectedIndexChanged
            // reports.
            WirePackageSettings wireSettings = new WirePackageSettings()
            {
                MetalDensitySelection = (ushort)this.cbMetalDensity.SelectedIndex,
                MetalDensityUserDefined = Convert.ToDouble(this.txtMetalDensity.Text),
                InitialWeight = this.txtInitialWeight.Text == "----" ? 0.0 : Convert.ToDouble(this.txtInitialWeight.Text),
                CurrentWeight = this.txtCurrentWeight.Text == "----" ? 0.0 : Convert.ToDouble(this.txtCurrentWeight.Text),
                WarningWeight = this.txtWarningWeight.Text == "----" ? 0.0 : Convert.ToDouble(this.txtWarningWeight.Text),
                WireDiameter = this.txtWireDiameter.Text,
                ConsumableSerialNumber = this.txtConsSerialNum.Text,
                WireDriveName = this.txtWireDriveName.Text,
                CurrentConsumableLowLimit = this.currentConsumLowLimit
            };

            try
            {
                // With neither a feeder module nor a valid pmObj, there is no target to write to.
                if (myFeederModule == null && pmObj < 0)
                    return;

                // Without a feeder, or with one lacking consumable info, the settings go to the
                // power source, but only when pmObj is 0 or above. Called with -1, nothing is
                // written. A dual feeder also passes the combo index. consumWeightChanged is
                // passed by ref to the wire drive writers.
                if (myFeederModule == null || !myFeederModule.HasConsumableInfo)
                {
                    if (pmObj >= 0)
                        formController.WritePMWirePackageSettings(pmObj, wireSettings, wireDriveModuleList.Count, this.consumWeightChanged);
                }
                else if (myFeederModule is DualFeederModule)
                {
                    formController.WriteWDWirePackageSettings(this.myFeederModule, this.comboModuleSelect.SelectedIndex, wireSettings, ref this.consumWeightChanged);
                }
                else
                {
                    formController.WriteWDWirePackageSettings(this.myFeederModule, wireSettings, ref this.consumWeightChanged);
                }
            }
            catch (ArcLinkError arcErr)
            {
                logger.Error(arcErr);

                // Only these three error codes show a message; other link errors are logged
                // silently.
                if (arcErr.error == GARSAREX.ArcLink.ErrorCode.ARGUMENT_ERROR ||
                    arcErr.error == GARSAREX.ArcLink.ErrorCode.ATTRIBUTE_WRITE_INVALID ||
                    arcErr.error == GARSAREX.ArcLink.ErrorCode.INVALID_OBJECT)
                {
                    MessageBox.Show(this, "Error updating Wiredrive package information!" + Environment.NewLine +
                        "This may indicate that the Power Source firmware needs to be updated!",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return;
            }

            return;
        }
    }
}
