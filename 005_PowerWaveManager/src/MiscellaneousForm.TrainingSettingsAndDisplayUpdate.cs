/*
 * ApplyTrainingSettings writes or erases the user weld set in the selected module's flash and
 * reports the outcome. It buffers the weld set sector's writes, sends them on a worker task,
 * bootstraps the module, and waits for the system to be ready, retrying for up to four passes.
 * OnDisplayUpdateThread refreshes the Time or Settings tab once a second for the selected module.
 * The two share suspendUI: ApplyTrainingSettings sets it for the whole download, and the display
 * loop only idles while it is set. The weldSetUserSector, downloadSucceeded and
 * hasCustomWeldSetInstalled fields carry the download result to the rest of the form.
 */
using System;
using System.Windows.Forms;

using PowerWaveManager.BusinessLogic.ProdMonClasses;

using System.Drawing;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using System.Diagnostics;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.FileOps;
using System.Threading;
using System.Threading.Tasks;

namespace PowerWaveManager
{
    public partial class MiscellaneousForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Runs the whole apply sequence on the UI thread's async context, so the message boxes and
        /// status updates it shows are safe to raise directly.
        /// </summary>
        private async Task ApplyTrainingSettings()
        {
            // ProdMon classes
            PowerWaveManagerWeldContModule module = moduleList[comboModuleSelect.SelectedIndex];
            // Copied to a local because ModuleBootstrap takes it by ref and the lambdas below
            // capture it.
            int wsObj = module.wsObj;

            // Set only when buffering the sector's writes fails, so that the outer handler stops
            // retrying at once instead of attempting the load again.
            bool installFailure = false;

            // Cleared again only after the retry loop ends, whichever way it exits.
            IsPerformingDownload = true;

            // Start the timer
            int reference_tick = Environment.TickCount;

            bool machineHasUserWeldSetCapability = GARSAREXHelper.MachineHasUserWeldSetCapability();

            // Holds the error text that is shown if buffering the sector's writes throws; the
            // branches below overwrite it before that can happen.
            string message = Localizer.GetLocalizedUIString("msg_error");
            string statusText = Localizer.GetLocalizedUIString("misc_waitForMachineUpdatestoComplete");
            // Pauses the display update loop, which only polls every 200 ms while this is true.
            suspendUI = true;
            // Counts passes; each pass increments it, and the fourth pass leads to the final
            // bootstrap check and an exit.
            int retry = 0;

            while (true) // Retry loop, not dead
            {
                retry++;

                try
                {
                    // A new send buffer is built on every pass, so writes buffered in a failed
                    // pass are not carried over.
                    GARSAREX_Connection.FlashFileSendBuffer sendBuffer = new GARSAREX_Connection.FlashFileSendBuffer(GARSAREXHelper.BLConnection, wsObj);

                    if (machineHasUserWeldSetCapability)
                    {
                        if (weldSetUserSector != null)
                        {
                            uint address = 0;
                            uint dataSize = 0;

                            // Reads the flash region for the user weld set file type and stores
                            // its address and size on the sector before its writes are buffered.
                            GARSAREXHelper.BLConnection.GetFirmwareAddress(0, FirmwareFileType.WUSR, ref address, ref dataSize);
                            weldSetUserSector.WeldSetUserAddress = address;
                            weldSetUserSector.WeldSetUserSize = dataSize;

                            // Uses the install-failure text when user data is loaded and the
                            // remove-failure text otherwise, matching what the write would have
                            // done.
                            message = weldSetUserSector.WeldSetUserDataLoaded ? Localizer.GetLocalizedUIString("msg_installFailure") : Localizer.GetLocalizedUIString("msg_removeFailure");

                            try
                            {
                                weldSetUserSector.BufferWrites(sendBuffer);
                            }
                            catch (ArcLinkError ex)
                            {
                                UserMessage.Display(message, string.Empty, FormStartPosition.CenterScreen, SystemIcons.Error);
                                // Incapacitated ARM500s have no way to recover from bad firmware so an invalid user weld set could lead to bad things.
                                // This introduces a need to roll back a bunch of things and measures must be taken to avoiding double loading when the user weld set select is selected after failure
                                installFailure = true;
                                weldSetUserSector = null;
                                // Rethrown to the outer ArcLinkError handler, which sees
                                // installFailure and leaves the retry loop. The sector is already
                                // null, so no final result box appears after the error box above.
                                throw ex;
                            }
                        }
                        else
                        {
                            message = Localizer.GetLocalizedUIString("msg_UserWeldSetDataMissing");
                        }
                    }
                    else
                    {
                        message = Localizer.GetLocalizedUIString("msg_UserWeldSetNotSupported");
                    }

                    int tick_count_1 = Environment.TickCount;
                    logger.Trace("Training Apply - Start delay - ticks since apply began " + (tick_count_1 - reference_tick));
                    DisplayStatus(statusText);

 
                    // Waits the EEPROM update interval before sending anything.
                    await Task.Delay(PWMConstants.EEPROMUpdateTimeInterval);
                    int tick_count_2 = Environment.TickCount;
                    logger.Trace("Training Apply - Entering bootstrap - ticks since apply began " + (tick_count_2 - reference_tick));
                    // Replaced here so that later passes show the retrying text instead of the
                    // initial wait text.
                    statusText = Localizer.GetLocalizedUIString("misc_lblProgress_RetryingTransferPleaseWait");

                    // When nothing was buffered, this pass neither transfers nor bootstraps, and
                    // downloadSucceeded keeps whatever value it already held.
                    if (sendBuffer.Count > 0)
                    {
                        try
                        {
                            // Paired with OnDisableHandlingError in the finally below, so the
                            // handling mode is switched off even when the transfer or the
                            // bootstrap throws.
                            OnEnableHandlingError();

                            try
                            {
                                InitProgress(Localizer.GetLocalizedUIString("msg_writePercentComplete"));

                                GARSAREXHelper.BLConnection.OnSendFileProgress += new GARSAREX.GARSAREX_Connection.SendFileProgressHandler(ProgressCallback);

                                // The flash write runs off the UI thread so the progress callback
                                // and the form stay responsive. Errors are logged and rethrown,
                                // leaving the task faulted.
                                Task<bool> task = Task.Run(() =>
                                {
                                    try
                                    {
                                        return sendBuffer.SaveAttributesAndSendFiles(false);
                                    }
                                    catch (Exception exc)
                                    {
                                        // log here
                                        logger.Error(exc);
                                        throw;
                                    }
                                });

                                // Waits at most 640000 ms (640 seconds) for the transfer.
                                Task completedTask = await Task.WhenAny(task, Task.Delay(640000));

                                // A timeout counts as a failed download
                                downloadSucceeded = completedTask == task && task.Result;

                                int tick_count_3 = Environment.TickCount;
                                logger.Trace("Training Apply - Flash write completed - ticks since apply began " + (tick_count_3 - reference_tick));

                                task = null;
                            }
                            finally
                            {
                                // Pumps pending window messages before the progress handler is
                                // detached. Removing a new delegate instance works because
                                // delegates compare equal by target and method.
                                Application.DoEvents();
                                GARSAREXHelper.BLConnection.OnSendFileProgress -= new GARSAREX.GARSAREX_Connection.SendFileProgressHandler(ProgressCallback);
                                ClearProgress();
                            }

                            DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgress_TransferCompleteWaitForProgramming"));
                            string boot_recovery_message = string.Empty;

                            if (weldSetUserSector != null)
                            {
                                // Picks one of four texts from the erased state and the result.
                                // For example, a section that is not erased after a successful
                                // download gives msg_installComplete_BootRecoveryFailure. The text
                                // stays empty when there is no sector.
                                boot_recovery_message = !weldSetUserSector.IsSectionDataErased()
                                                            ? Localizer.GetLocalizedUIString(downloadSucceeded
                                                                                                ? "msg_installComplete_BootRecoveryFailure"
                                                                                                : "msg_installFailure_BootRecoveryFailure")
                                                            : Localizer.GetLocalizedUIString(downloadSucceeded
                                                                                                ? "msg_removeComplete_BootRecovery_BootRecoveryFailure"
                                                                                                : "msg_removeFailure_BootRecovery_BootRecoveryFailure");
                            }

                            // Bootstraps the module on a worker task, and the next line waits at
                            // most 10 seconds for it before moving on. Exceptions from this task
                            // are not observed here.
                            Task bootstrapTask = Task.Run(() => {
                                GARSAREXHelper.BLConnection.ModuleBootstrap(ref wsObj, false, true, boot_recovery_message, 15000, true);
                            });

                            await Task.WhenAny(bootstrapTask, Task.Delay(10000));

                            // The module is only treated as usable again after the controller
                            // reports it ready.
                            await controller.WaitUntilSystemReady();

                            if (downloadSucceeded)
                            {
                                // Set a flag to signal that a difference weldset has been downloaded, and should NOT be reloaded. The selected
                                // (new) weld set will be immediately downloaded when the user chooses it.
                                if (cbWeldSetSelection.Items.Count != 0)
                                {
                                    // With items present, a custom weld set counts as installed
                                    // only when the list has more than two entries: three items
                                    // gives true, two gives false. An empty list gives true below.
                                    hasCustomWeldSetInstalled = cbWeldSetSelection.Items.Count > 2;
                                }
                                else
                                {
                                    hasCustomWeldSetInstalled = true;
                                }

                                // isCustomWeldSetSelected indicates only that the user weld set has been selected. It does not provide
                                // information about whether a weld set has been loaded into the user weld set section of the ADM. Custom
                                // weld sets may be installed, and may still be selected, or the option may have been changed by the user.
                                // In that case isCustomWeldSetSelected would require reloading the default settings on form closing.
                                isCustomWeldSetSelected = cbWeldSetSelection.SelectedIndex == 2;
                            }

                            int tick_count_5 = Environment.TickCount;
                            logger.Trace("Training Apply - System ready - ticks since apply began " + (tick_count_5 - reference_tick));
                        }
                        finally
                        {
                            OnDisableHandlingError();
                        }
                    }
                }
                catch (ArcLinkError)
                {
                    // Any ArcLinkError marks the pass failed. Only a buffering failure ends the
                    // loop at once; other failures fall through to the retry checks.
                    downloadSucceeded = false;
                    if (installFailure)
                    {
                        break;
                    }
                }
                catch (GARSAREX.ServerException exServer)
                {
                    switch (exServer.error)
                    {
                        case ServerError.ConnectionDropped:
                            // The connection is reset only when it is the serial connection type.
                            if (GARSAREXHelper.BLConnection as GARSAREXSerial.GARSAREX_SerialConnection != null)
                            {
                                GARSAREXHelper.BLConnection.ResetConnection();
                            }
                            // Forces the retry limit, so after the ShouldContinue check this pass
                            // runs the final bootstrap check and leaves the loop.
                            retry = 4;
                            break;
                        case ServerError.Cancel:
                            // Only records the cancellation; ShouldContinue below decides whether
                            // the loop ends.
                            userCancelledOperation = true;
                            break;
                        default:
                            OnDisplayError(exServer.Message);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Also catches the AggregateException raised by reading the result of a
                    // faulted send task, so a failed write is reported and retried.
                    OnDisplayError(ex.Message);
                }
                finally
                {
                    ClearProgress();
                }
                // Checked on every pass before the retry count, so this check can end the loop
                // even after a successful download.
                if (!ShouldContinue())
                {
                    break;
                }

                if (retry >= 4)
                {
                    retry = 0;
                    {
                        // A reset here would help but, would not restore state to the beginning of the sequence.

                        string moduleName = string.Empty;
                        string moduleModelName = null;
                        try
                        {
                            // Either read may fail; failures are ignored and the model name falls
                            // back to the class name.
                            moduleName = ReadGeneral.GetClassName(wsObj);
                            moduleModelName = ReadGeneral.GetModuleModelName(wsObj);
                        }
                        catch (Exception)
                        {

                        }

                        if (moduleModelName == null)
                        { 
                            moduleModelName = moduleName;
                        }

                        // After the last pass, a module left in bootstrap is bootstrapped again,
                        // waiting at most 10 seconds for the call and then for system ready. The
                        // loop then always ends, success or not.
                        if (GARSAREXHelper.BLConnection.IsModuleBootstrapped(wsObj))
                        {
                            Task task = Task.Run(() =>
                            {
                                GARSAREXHelper.BLConnection.ModuleBootstrap(ref wsObj, false, true, null, 15000, true);
                            });

                            await Task.WhenAny(task, Task.Delay(10000));

                            await controller.WaitUntilSystemReady();
                        }

                        
                        break;
                    }

                }
                else
                {
                    // Below the retry limit, success ends the loop; a failure starts another pass
                    // with the counter incremented.
                    if (downloadSucceeded)
                        break;
                }
            }

            suspendUI = false;
            IsPerformingDownload = false;

            // A result box appears only while a sector exists. Its erased state selects install
            // versus remove wording, and downloadSucceeded selects success versus failure.
            if (weldSetUserSector != null)
            {
                if (!weldSetUserSector.IsSectionDataErased())
                {
                    if (downloadSucceeded)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_installComplete"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_installFailure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (downloadSucceeded)
                    {
                        // After an attempt to erase the user weld set, the flag indicating the presence
                        // of the user weld set may not be valid. The SectionData should be re-read, but 
                        // the ADM with the factory default weld sets may never contain the section. 
                        // 
                        // Clear the flag and exit without the section. 

                        hasCustomWeldSetInstalled = false;

                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_removeComplete"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(Localizer.GetLocalizedUIString("msg_removeFailure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                int tick_count_4 = Environment.TickCount;
                logger.Trace("Training Apply - Ending apply - ticks since apply began " + (tick_count_4 - reference_tick));
            }
        }

        /// <summary>
        /// Polls once a second until the token is cancelled. module and activityState persist
        /// across passes, so the last valid module stays in use while no module is selected.
        /// </summary>
        private async void OnDisplayUpdateThread(CancellationToken token)
        {
            PowerWaveManagerWeldContModule module = null;
            uint activityState = 0;
            TabPage currentTab = tabSettings;
            FileHeader hdr = new FileHeader();
            // Clears any leftover pause so the first pass refreshes immediately.
            suspendUI = false;

            while (!token.IsCancellationRequested)
            {
                if (suspendUI)
                {
                    // While a download runs, the loop only polls every 200 ms; cancellation during
                    // this delay is swallowed and the while condition ends the loop.
                    try
                    {
                        await Task.Delay(200, token);
                    }
                    catch (TaskCanceledException)
                    {
                    }
                    continue;
                }

                try
                {
                    try
                    {
                        // The module changes only for a valid selection; index -1 keeps the
                        // previous module.
                        if (moduleList.Count > 0 && comboModuleSelect.SelectedIndex != -1)
                        {
                            module = moduleList[comboModuleSelect.SelectedIndex];
                        }

                        // Get the current tab
                        currentTab = tabControl1.SelectedTab;

                        // Don't need to refresh if there are no modules
                        if (module != null)
                        {
                            if (currentTab == tabTime)
                            {
                                // activityState is passed by ref so the Time tab update can
                                // compare against the value from the previous pass.
                                UpdateTimeTab(module, ref activityState);
                            }
                            else if (currentTab == tabSettings)
                            {
                                // Disable if module is in bootstrap
                                DisableSettingsIfInBootstrap(module);

                                if (gbEcoDesign.Visible)
                                {
                                    // The button text is rewritten only when the output state
                                    // differs from the cached outputIsOn.
                                    bool outputStateChanged = controller.WelderOutputIsOn();

                                    if (outputIsOn != outputStateChanged)
                                    {
                                        outputIsOn = outputStateChanged;
                                        buttonECOTestOutput.Text = (outputIsOn == true) ? Localizer.GetLocalizedUIString("msg_TurnOutputOff") : Localizer.GetLocalizedUIString("msg_TurnOutputOn");
                                    }

                                    // Flip the light bulb
                                    ledOutput.On = (outputIsOn == true) && (!ledOutput.On);
                                }
                            }
                        }
                    }
                    catch (TaskCanceledException)
                    {
                    }
                    catch (Exception exc)
                    {
                        // Any other error is reported, and tokenSource is cancelled when it
                        // exists.
                        OnThreadException(exc);

                        // just let the thread end....user is probably close to timing out anyway at this point.
                        if (tokenSource != null)
                        {
                            tokenSource.Cancel();
                        }
                    }
                }
                finally
                {
                    try
                    {
                        // Runs after every refresh, including failed ones, and spaces the passes
                        // one second apart. A cancellation during this wait is swallowed, and the
                        // while condition then ends the loop.
                        await Task.Delay(1000, token);
                    }
                    catch
                    {

                    }
                }
            }
        }
    }
}
