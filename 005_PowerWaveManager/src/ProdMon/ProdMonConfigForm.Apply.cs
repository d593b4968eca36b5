/*
 * Applies the production monitoring settings shown on the form to every module in pmModuleList and
 * then writes each module's settings to flash. The first pass builds a PMProfileLimitSettings from
 * the form controls, hands it to formController, writes wire package or material attributes, sets
 * housekeeping attributes and pushes changed serial numbers. The second pass loads each module's
 * flash buffer and, if that succeeds, awaits the flash write while a progress callback is
 * attached. The resetRequired, settingsModified, wdSettingsModified and profileLimitsModified
 * flags are shared between these passes and other members of the form, and the form is disabled
 * for the whole sequence and re-enabled at the end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PWMProdMon = PowerWaveManager.BusinessLogic.ProdMonClasses.ProductionMonitoringMachine;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using NLog;

namespace PowerWaveManager.ProdMon
{
    public partial class ProdMonConfigForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Runs only when all start/end delays are valid, at least one module exists and the user
        /// confirms; the &amp;&amp; chain short-circuits, so the prompt appears only after the
        /// first two checks pass, and if any check fails nothing is disabled or written. After the
        /// try block the values are always reloaded and the form re-enabled, but the success box
        /// appears only when the try reached its end.
        /// </summary>
        private async Task Apply_Click(object sender, EventArgs e)
        {
            int mainPmObj;
            // Passed by ref into ApplyProfileSettings and later assigned directly; if it is still
            // true after the flash pass, the connection is reset.
            bool resetRequired = false;
            // Set only at the very end of the try block, so any exception routed to the catch
            // handlers suppresses the success message.
            bool opCompleted = false;

            this.logger.Debug("Apply ProdMon Configuration Settings");

            if (AreAllStartEndDelaysValid()
                && this.pmModuleList.Count > 0
                && this.PromptToContinue())
            {                
                try
                {
                    this.DisableForm();

                    // Read once, before the module loop writes anything, so every module's
                    // housekeeping call receives the checkpoint state as it was before this apply.
                    bool oldCheckpoint = formController.IsCheckpointEnabled(selectedPMModule.EnObj);
                                        
                    foreach (PowerWaveManagerProdMonModule pmModule in this.pmModuleList)
                    {
                        mainPmObj = pmModule.PmObj;
                        int enObj = pmModule.EnObj;

                        // Create/Reference a PMProfileLimitSettings object which will have limit, rest enabled, and warning level settings
                        PMProfileLimitSettings limits = new PMProfileLimitSettings
                        {
                            WeldScoreEnabled = this.prodMonRev > 4 && this.haveWeldScore,
                            ProfileSource = ConvertSelectionToProfileSource(),
                            StatsTimeAction = ProdMonConfig.ConvertSelectionToLimitAction(this.cbDurationLimit.SelectedIndex),
                            AmpLimitAction = ProdMonConfig.ConvertSelectionToLimitAction(this.cbAmperageLimit.SelectedIndex),
                            VoltLimitAction = ProdMonConfig.ConvertSelectionToLimitAction(this.cbVoltageLimit.SelectedIndex),
                            WfsLimitAction = ProdMonConfig.ConvertSelectionToLimitAction(this.cbWFSLimit.SelectedIndex),
                            WeldScoreLimitAction = ProdMonConfig.ConvertSelectionToLimitAction(this.cbWeldScoreLimit.SelectedIndex),
                            AmpLimitTolerance = Convert.ToDouble(this.udAmperageLimitTol.Value) * 50.0,
                            VoltLimitTolerance = Convert.ToDouble(this.udVoltageLimitTol.Value) * 50.0,
                            WFSLimitTolerance = Convert.ToDouble(this.udWFSLimitTol.Value) * 50.0,
                            WeldScoreLimitTolerance = Convert.ToDouble(this.udWeldScoreLimitTol.Value) * 50.0,
                            AmpWarningLevelPct = this.udCurrentWLP.Value,
                            VoltWarningLevelPct = this.udVoltWLP.Value,
                            DurationWarningLevelPct = this.udDurationWLP.Value,
                            WFSWarningLevelPct = this.udWFSWLP.Value,
                            WeldScoreWarningLevelPct = this.udWeldScoreWLP.Value,

                            WeldScoreLimitRequired = this.chkWeldScoreLimitRequired.Checked,
                            CurrentLimitRequired = this.chkCurrentLimitRequired.Checked,
                            VoltageLimitRequired = this.chkVoltageLimitRequired.Checked,
                            DurationLimitRequired = this.chkDurationLimitRequired.Checked,
                            WFSLimitRequired = this.chkWFSLimitRequired.Checked
                        };

                        // Receives both the module being processed and the module picked in the
                        // selector, so every module is written with the same limits object built
                        // from the form.
                        formController.ApplyProfileSettings(
                            pmModule,
                            pmModuleList[GetModuleSelectedIndex()],
                            limits,
                            this.warningLevelPercentUpdated,
                            ref resetRequired);                       

                        // This flag is checked for every module and cleared only after the loop,
                        // so modified wire drive settings are written to each module in turn.
                        if (this.wdSettingsModified)
                        {
                            if (formController.ProdMonMultipleWireDrivesSupported)
                            {
                                // In this branch resetRequired is taken from settingsModified,
                                // replacing the value ApplyProfileSettings produced for this
                                // module.
                                resetRequired = this.settingsModified;
                                this.SaveWirePackageSettings(mainPmObj, false);
                            }
                            else
                            {
                                if (this.wireDriveModuleList.Count > 1)
                                {
                                    double mtlDensity = Convert.ToDouble(this.txtMetalDensity.Text);
                                    // The density is passed by ref with bounds 0 and 20 before
                                    // being written as a float attribute.
                                    Functions.MakeSureWithin(ref mtlDensity, 0, 20);
                                    GARSAREXHelper.BLConnection.WriteFloatAttribute(
                                        mainPmObj,
                                        GARSAREX.ArcLink.Attributes.ProductionMonitoring.MaterialDensity,
                                        (float)mtlDensity);
                                    GARSAREXHelper.BLConnection.WriteAttribute(
                                        mainPmObj,
                                        GARSAREX.ArcLink.Attributes.ProductionMonitoring.WireSize,
                                        this.txtWireDiameter.Text);
                                    GARSAREXHelper.BLConnection.WriteShortAttribute(
                                        mainPmObj,
                                        GARSAREX.ArcLink.Attributes.ProductionMonitoring.MaterialType,
                                        (ushort)this.cbMetalDensity.SelectedIndex);
                                    // The WFS, voltage and current adjustments are all written as
                                    // 0.0f for this module whenever this multi-drive branch runs.
                                    GARSAREXHelper.BLConnection.WriteFloatAttribute(
                                        mainPmObj,
                                        GARSAREX.ArcLink.Attributes.ProductionMonitoring.WFSAdjustment,
                                        0.0f);
                                    GARSAREXHelper.BLConnection.WriteFloatAttribute(
                                        mainPmObj,
                                        GARSAREX.ArcLink.Attributes.ProductionMonitoring.VoltAdjustment,
                                        0.0f);
                                    GARSAREXHelper.BLConnection.WriteFloatAttribute(
                                        mainPmObj,
                                        GARSAREX.ArcLink.Attributes.ProductionMonitoring.CurrentAdjustment,
                                        0.0f);
                                }
                                else
                                {
                                    this.SaveWirePackageSettings(mainPmObj, false);
                                }
                            }
                        }

                        // Gets oldCheckpoint captured before the loop together with the whole
                        // module list and the selected module, and is called once per module with
                        // that module's object.
                        formController.SetHouskeepingAttributes(
                            oldCheckpoint,
                            mainPmObj,
                            this.pmModuleList,
                            this.selectedPMModule,
                            this.prodMonRev);                       

                        // A serial number is sent only when the text box is non-empty and differs
                        // from its label. The text box is cleared in either case, so later
                        // iterations of the module loop see empty text and the update happens at
                        // most once per apply.
                        if (this.txtPartSerialNo.Text.Length > 0)
                        {
                            if (this.txtPartSerialNo.Text != this.lblPartSerialNo.Text)
                            {
                                this.UpdateSerialNumberSetting(
                                    ref this.lblPartSerialNo,
                                    ref this.txtPartSerialNo,
                                    PWMProdMon.SerialNumID.PartSerialNumID);
                            }
                            this.txtPartSerialNo.Text = string.Empty;
                        }
                        // Operator and consumable serial numbers are handled only for prodMonRev
                        // above 4. Older revisions leave those text boxes untouched.
                        if (this.prodMonRev > 4)
                        {
                            if (this.txtOperSerialNo.Text.Length > 0)
                            {
                                if (this.txtOperSerialNo.Text != this.lblOperSerialNo.Text)
                                {
                                    this.UpdateSerialNumberSetting(
                                        ref this.lblOperSerialNo,
                                        ref this.txtOperSerialNo,
                                        PWMProdMon.SerialNumID.OperatorSerialNumID);
                                }
                                this.txtOperSerialNo.Text = string.Empty;
                            }

                            if (this.txtConsSerialNo.Text.Length > 0)
                            {
                                if (this.txtConsSerialNo.Text != this.lblConsSerialNo.Text)
                                {
                                    this.UpdateSerialNumberSetting(
                                        ref this.lblConsSerialNo,
                                        ref this.txtConsSerialNo,
                                        PWMProdMon.SerialNumID.ConsumableSerialNumID);
                                }
                                this.txtConsSerialNo.Text = string.Empty;
                            }                            
                        }
                    }

                    this.wdSettingsModified = false;

                    if (formController.ProdMonMultipleWireDrivesSupported)
                    {
                        // The selector index is saved before UpdateWireDrives and restored
                        // afterwards, unless it was -1, meaning nothing was selected.
                        int index = this.comboModuleSelect.SelectedIndex;
                        this.UpdateWireDrives();
                        if (index != -1)
                        {
                            this.comboModuleSelect.SelectedIndex = index;
                        }
                    }

                    // Flash load using Limit Data member and Data Member
                    foreach (PowerWaveManagerProdMonModule pmModule in this.pmModuleList)
                    {
                        bool complete = false;
                        int profilePmObj = pmModule.PmObj;
                        // Stays -1 when masterModuleIndex is negative, so LoadFlashBuffer is given
                        // -1 as the master object in that case.
                        int masterPmObj = -1;

                        if (this.masterModuleIndex > -1)
                        {
                            masterPmObj = this.pmModuleList[this.masterModuleIndex].PmObj;
                        }

                        this.logger.Debug(
                            string.Format("Write to flash, PM object {0}", profilePmObj));

                        string msg = null;
                        // On failure this module's flash write is skipped and the loop moves to
                        // the next module. A message box is shown only when LoadFlashBuffer
                        // supplied a non-null message.
                        if (!formController.LoadFlashBuffer(
                                profilePmObj,
                                masterPmObj,
                                this.prodMonRev,
                                this.pmModuleList[GetModuleSelectedIndex()].PmObj,
                                profileLimits,
                                ref profileLimitsModified,
                                out msg))
                        {
                            this.logger.Debug(
                                string.Format(
                                    "Failed to load flash buffer,  pmobj={0} limits modified={1}",
                                    pmModule.PmObj,
                                    this.profileLimitsModified));
                            if (msg != null)
                            {
                                UserMessage.Display(
                                    msg,
                                    string.Empty,
                                    FormStartPosition.CenterScreen,
                                    SystemIcons.Error);
                            }
                        }
                        else
                        {
                            // Blocks the calling thread for PWMConstants.EEPROMUpdateTimeInterval
                            // between loading the buffer and starting the flash write.
                            Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval);
                            Exception t = null;

                            try
                            {
                                this.InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));
                                // The handler is attached just for this write, and the finally
                                // block detaches it even if the write throws. Without that,
                                // repeated applies would keep adding the same callback to the
                                // shared connection.
                                GARSAREXHelper.BLConnection.OnSendFileProgress += this.ProgressCallback;
                                complete = await formController.WriteToFlashAsync(profilePmObj);
                                this.logger.Debug(
                                    "Flash write {0}.",
                                    complete ? "successful" : "failed");
                            }
                            catch (Exception ex)
                            {
                                this.logger.Error(ex);
                                t = ex;
                            }
                            finally
                            {
                                GARSAREXHelper.BLConnection.OnSendFileProgress -= this.ProgressCallback;
                                this.ClearProgress();
                            }

                            // An exception from the write is held until the handler is removed and
                            // the progress display cleared, then rethrown so the outer catch
                            // blocks report it and the remaining modules are not flashed.
                            if (t != null)
                            {
                                throw t;
                            }

                            if (complete)
                            {
                                // After a successful write, the method waits on a thread-pool task
                                // for the system to become ready and clears resetRequired. A later
                                // module whose flash write is not completed does not set it back
                                // to true.
                                await Task.Run(() => CommonHelpers.WaitForSystemIsReady());
                                resetRequired = false;
                            }
                        }
                    }

                    this.settingsModified = false;

                    // Every top-level profile node gets the "graydot" image for both its normal
                    // and selected states once the settings have been applied.
                    for (int i = 0; i < this.treeProfiles.Nodes.Count; i++)
                    {
                        this.treeProfiles.Nodes[i].ImageKey = this.treeProfiles.Nodes[i].SelectedImageKey = "graydot";
                    }
                    if (this.activePMSupportsRequiredLimits)
                    {
                        DisplayAsteriskForRequiredLimits(this.selectedPMModule.PmObj);
                    }

                    if (resetRequired)
                    {
                        // Waits one second before resetting the connection. The reset runs only if
                        // no completed flash write cleared resetRequired.
                        Thread.Sleep(1000);
                        this.OnResetConnection();
                        resetRequired = false;
                    }

                    opCompleted = true;
                }
                catch (ServerException ex)
                {
                    this.OnServerException(ex);
                }
                catch (ArcLinkError ex)
                {
                    this.OnArclinkError(ex);
                }
                catch (Exception ex)
                {
                    this.OnException(ex);
                }
                finally
                {
                    // These flags are cleared whether the apply succeeded or threw, so a failed
                    // apply does not carry pending changes into the next click.
                    this.consumWeightChanged = false;
                    this.profileLimitsModified = false;
                    this.warningLevelPercentUpdated = false;
                }

                // Runs after the try/catch on both success and failure, waiting for the selected
                // module before the form values are reloaded.
                await CommonHelpers.WaitForProcessMonitorReady(this.pmModuleList[GetModuleSelectedIndex()].PmObj);
                this.treeProfiles.BeginUpdate();
                this.UpdateValues();
                this.treeProfiles.EndUpdate();
                // The top node and selected node are set again by their indices after
                // UpdateValues, so the tree keeps its scroll position and selection.
                this.treeProfiles.TopNode = this.treeProfiles.Nodes[this.treeProfiles.TopNode.Index];
                this.treeProfiles.SelectedNode = this.treeProfiles.Nodes[this.treeProfiles.SelectedNode.Index];
                // Cleared again here because the failure path may skip the clearing that follows
                // the module loop.
                this.wdSettingsModified = false;
                this.EnableForm();

                if (opCompleted)
                {
                    MessageBox.Show(
                        this,
                        Localizer.GetLocalizedUIString("msg_settingsSuccess"),
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
        }
    }
}
