/*
 * Handles the control events of the miscellaneous form and the custom weld set file workflow. Auto
 * drive related checkboxes cascade their enabled and checked states into one another and set the
 * shared modified flag. ECO test controls and module selection drive the controller's ECO test
 * mode. A weld set is loaded from a file into weldSetUserSector by browsing or drag and drop, read
 * from the machine and archived to a file by backup, and pushed back by restore or erase through
 * DownloadUserWeldSet. The selected module in comboModuleSelect indexes moduleList to pick the
 * weld sequencer and weld controller objects that most calls need. After each workflow
 * UpdateFields refreshes the controls while the modified flag is saved and restored around it.
 */
using GARSAREX;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;
using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PowerWaveManager
{
    public partial class MiscellaneousForm : PowerWaveManagerForm
    {
        /// <summary>
        /// Runs only when the machine reports auto drive and its stored auto drive value is on;
        /// otherwise the dependent boxes keep their state. The dependent options cascade in turn:
        /// touch retract starting follows the auto drive box, retract start ramping follows touch
        /// retract starting, and roll selection follows auto drive again. When a parent is checked,
        /// the child gets back its stored value. When the parent is cleared, the child is
        /// unchecked.
        /// </summary>
        private void chkAutoDriveDisable_CheckChanged(object sender, EventArgs e)
        {
            if (hasAutoDrive && theAutoDriveEnabledValue)
            {
                // Stores the inverse of the checkbox: clearing the box records true and checking
                // it records false.
                theAutoDriveEnabledModified = !chkAutoDriveEnable.Checked;
                modified = true;
                if (hasTouchRetractStartingEnabled)
                {
                    chkTouchRetractStarting.Enabled = chkAutoDriveEnable.Checked;
                    if (chkAutoDriveEnable.Checked)
                    {
                        chkTouchRetractStarting.Checked = theTouchRetractStartingEnabledValue;
                        // Under the guards already passed, every operand in these assignments is
                        // true, so the touch retract box and its help control end visible and
                        // enabled.
                        hlpTouchRetractStarting.Visible = hlpTouchRetractStarting.Enabled = hasAutoDrive;
                        chkTouchRetractStarting.Visible = hasAutoDrive;
                        chkTouchRetractStarting.Enabled = hasTouchRetractStartingEnabled && hasAutoDrive && theAutoDriveEnabledValue;
                    }
                    else
                        chkTouchRetractStarting.Checked = false;
                }
                // Without retract start ramping the handler stops here, so the roll selection step
                // further down is skipped as well.
                if (!hasRetractStartRampingEnabled)
                {
                    return;
                }
                // Reads the touch retract box state that the step above may just have set, so
                // ramping becomes unavailable whenever touch retract ends up unchecked.
                chkRetractStartRamping.Enabled = chkTouchRetractStarting.Checked;
                if (chkTouchRetractStarting.Checked)
                {
                    chkRetractStartRamping.Checked = theRetractStartRampingEnabledValue;
                    hlpRetractStartRamping.Visible = hlpRetractStartRamping.Enabled = hasTouchRetractStartingEnabled && hasAutoDrive;
                    chkRetractStartRamping.Visible = hasTouchRetractStartingEnabled && hasAutoDrive;
                    // Ramping is visible and enabled only if the machine also has touch retract
                    // starting. The OR lets a touch retract box that was just checked enable
                    // ramping even when its stored value is off.
                    chkRetractStartRamping.Enabled = hasRetractStartRampingEnabled && hasTouchRetractStartingEnabled && (theTouchRetractStartingEnabledValue || chkTouchRetractStarting.Checked) && hasAutoDrive && theAutoDriveEnabledValue;
                }
                else
                    chkRetractStartRamping.Checked = false;
                // As with ramping, a machine without roll selection ends the handler here.
                if (!hasEnableAutoDriveRollSelection)
                {
                    return;
                }
                // Roll selection depends on the auto drive box directly, not on touch retract
                // starting.
                cbEnableAutoDriveRollSelection.Enabled = chkAutoDriveEnable.Checked;
                if (chkAutoDriveEnable.Checked)
                {
                    cbEnableAutoDriveRollSelection.Checked = theEnableAutoDriveRollSelectionValue;
                    hlpForEnableAutoDriveRollSelection.Visible = hlpForEnableAutoDriveRollSelection.Enabled = hasEnableAutoDriveRollSelection && hasAutoDrive;
                    cbEnableAutoDriveRollSelection.Visible = hasEnableAutoDriveRollSelection && hasAutoDrive;
                    cbEnableAutoDriveRollSelection.Enabled = hasEnableAutoDriveRollSelection && hasAutoDrive && theAutoDriveEnabledValue;
                }
                else
                    cbEnableAutoDriveRollSelection.Checked = false;
            }
        }
    
        /// <summary>
        /// Repeats the ramping cascade from the auto drive handler for direct changes to the touch
        /// retract box. It marks the form modified whenever the machine has both auto drive and
        /// touch retract starting, even if ramping is not supported.
        /// </summary>
        private void chkTouchRetractStarting_CheckChanged(object sender, System.EventArgs e)
        {
            if (this.hasAutoDrive && this.hasTouchRetractStartingEnabled)
            {
                this.modified = true;
                if (this.hasRetractStartRampingEnabled)
                {
                    this.chkRetractStartRamping.Enabled = this.chkTouchRetractStarting.Checked;
                    if (this.chkTouchRetractStarting.Checked)
                    {
                        this.chkRetractStartRamping.Checked = this.theRetractStartRampingEnabledValue;
                        this.hlpRetractStartRamping.Visible = (this.hlpRetractStartRamping.Enabled = (this.hasTouchRetractStartingEnabled && this.hasAutoDrive));
                        this.chkRetractStartRamping.Visible = (this.hasTouchRetractStartingEnabled && this.hasAutoDrive);
                        this.chkRetractStartRamping.Enabled = (this.hasRetractStartRampingEnabled && this.hasTouchRetractStartingEnabled && (this.theTouchRetractStartingEnabledValue || this.chkTouchRetractStarting.Checked) && this.hasAutoDrive && this.theAutoDriveEnabledValue);
                    }
                    else
                    {
                        this.chkRetractStartRamping.Checked = false;
                        return;
                    }
                }
            }
        }
    
        /// <summary>
        /// Marks the form modified only on a machine that has both auto drive and ramping, so the
        /// flag is not raised for a feature the machine lacks.
        /// </summary>
        private void chkRetractStartRamping_CheckChanged(object sender, System.EventArgs e)
        {
            if (this.hasAutoDrive && this.hasRetractStartRampingEnabled)
            {
                this.modified = true;
            }
        }
    
        /// <summary>
        /// Marks the form modified only when the machine supports both roll selection and auto
        /// drive.
        /// </summary>
        private void cbEnableAutoDriveRollSelection_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.hasEnableAutoDriveRollSelection && this.hasAutoDrive)
            {
                this.modified = true;
            }
        }
    
        /// <summary>
        /// Marks the form modified only when the machine supports water cooler on time.
        /// </summary>
        private void udCoolerOnTime_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.hasWaterCoolerOnTime)
            {
                this.modified = true;
            }
        }
    
        /// <summary>
        /// Shared change handler for controls that need no capability check: any change marks the
        /// form modified.
        /// </summary>
        private void Modified(object sender, System.EventArgs e)
        {
            this.modified = true;
        }
        /// <summary>
        /// Returns the weld sequencer object of the selected module. It returns 0 when the combo
        /// box is missing or empty or moduleList is null. A SelectedIndex of -1, or any other
        /// failure in the lookup, throws inside the try and also yields 0.
        /// </summary>
        private int GetCurrentWeldSequencerObject()
        {
            int result = 0;
            try
            {
                if (this.comboModuleSelect != null && this.comboModuleSelect.Items.Count > 0 && this.moduleList != null)
                {
                    result = this.moduleList[this.comboModuleSelect.SelectedIndex].wsObj;
                }
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }
        
        /// <summary>
        /// Writes false to a boolean attribute of the selected module's weld controller object. On
        /// success the button shows the localized disabled text and is greyed out so it cannot be
        /// pressed again. Only ArcLinkError is caught and shown to the user; any other exception
        /// propagates out of the handler.
        /// </summary>
        private void button_weldSequencerLock_Click(object sender, System.EventArgs e)
        {
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(this.moduleList[this.comboModuleSelect.SelectedIndex].wcObj, 31764, false);
                this.button_weldSequencerLock.Text = Localizer.GetLocalizedUIString("misc_WeldSequencerLockoutDisabled");
                this.button_weldSequencerLock.Enabled = false;
            }
            catch (ArcLinkError arcLinkError)
            {
                MessageBox.Show(arcLinkError.Message);
            }
        }

        /// <summary>
        /// Toggles the ECO mode test, using one of two paths chosen by the controller's S700Eco
        /// flag. The S700Eco path decides from the live welder output state. The other path decides
        /// from the form's ecoTestRunning flag, and it first clears a feeder trigger that is still
        /// on.
        /// </summary>
        private async void buttonECOTestOutput_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // On this path the workpoint control stays enabled throughout, and a failure only
            // clears ecoTestRunning and reports the error.
            if (this.controller.S700Eco)
            {
                updnECOWorkpoint.Enabled = true;
                try
                {
                    // Output on means a test is in progress: output is switched off and the
                    // controller is restored. Otherwise a new test is started and awaited.
                    if (controller.WelderOutputIsOn())
                    {
                        controller.TurnWeldControllerOutputOff();
                        controller.RestoreAfterECOTest();
                        ecoTestRunning = false;
                    }
                    else
                    {
                        await controller.StartECOModeTest();
                        ecoTestRunning = true;
                    }
                }
                catch (Exception ex)
                {
                    this.ecoTestRunning = false;
                    this.OnException(ex);
                }
            }
            else
            {
                try
                {
                    // With no test running but the feeder trigger still on, this click only turns
                    // the trigger off and waits one second; no test starts until the next click.
                    if (!this.ecoTestRunning && controller.WeldSequencerFeederTriggerIsOn())
                    {
                        controller.TurnOffWeldSequencerFeederTrigger();
                        System.Threading.Thread.Sleep(1000);
                        return;
                    }
                    // A running test is restored and the workpoint is editable again.
                    if (this.ecoTestRunning)
                    {
                        this.controller.RestoreAfterECOTest();
                        this.ecoTestRunning = false;
                        this.updnECOWorkpoint.Enabled = true;
                    }
                    else
                    {
                        // The workpoint is locked while the test starts, and ecoTestRunning is set
                        // only after StartECOModeTest completes without throwing.
                        this.updnECOWorkpoint.Enabled = false;
                        await this.controller.StartECOModeTest();
                        this.ecoTestRunning = true;
                    }
                }
                catch (Exception ex)
                {
                    // On failure the weld output is forced off and the handler waits half a
                    // second, then resets the running flag and re-enables the workpoint before
                    // reporting.
                    controller.TurnWeldControllerOutputOff();
                    System.Threading.Thread.Sleep(500);
                    this.ecoTestRunning = false;
                    this.updnECOWorkpoint.Enabled = true;
                    this.OnException(ex);
                }
                finally
                {
                    // Needed because the early return above skips the cursor reset at the end of
                    // the method.
                    this.Cursor = Cursors.Default;
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sends the spin box value as the ECO test current setpoint; the cast to ushort drops any
        /// fractional part. Errors are only logged, so the control can show a value the controller
        /// did not accept.
        /// </summary>
        private void updnECOWorkpoint_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                controller.SetECOTestCurrentSetpoint((ushort)updnECOWorkpoint.Value);
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
        }

        /// <summary>
        /// Points the controller at the selected module's weld controller object, then probes for
        /// ECO test support to decide whether the ECO group box is shown.
        /// </summary>
        private void comboModuleSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            controller.WeldContObj = this.moduleList[comboModuleSelect.SelectedIndex].wcObj;
            try
            {
                // Throws NotSupportedException when the module has no ECO test mode. The group is
                // then hidden quietly, without the error report that other exceptions get.
                this.controller.SetECOTestMode();
                this.gbEcoDesign.Visible = true;
                // Setting Minimum or Maximum can clamp the current value (for example, a value of
                // 0 with a new minimum of 10 becomes 10). That raises ValueChanged, which sends
                // the clamped setpoint to the controller.
                this.updnECOWorkpoint.Minimum = controller.EcoMinWorkpoint;
                this.updnECOWorkpoint.Maximum = controller.EcoMaxWorkpoint;
            }
            catch (NotSupportedException)
            {
                this.gbEcoDesign.Visible = false;
            }
            catch (Exception ex)
            {
                this.OnException(ex);
                this.gbEcoDesign.Visible = false;
            }
        }

        private void buttonECOHibernate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Hibernation is addressed by the selected module's weld sequencer object, not its
                // weld controller object.
                this.controller.PutMachineIntoHibernation(this.moduleList[this.comboModuleSelect.SelectedIndex].wsObj);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
        }

        /// <summary>
        /// Writes the NTP server name only when the controller supports a WiFi NTP server;
        /// otherwise the click does nothing.
        /// </summary>
        private void btnSetNTPServer_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.controller.SupportsWiFiNTPServer)
                {
                    // A host name that is invalid or left blank is rejected with a warning and
                    // nothing is written.
                    if (MiscellaneousClass.NTPHostnameIsInvalidOrUnspecified(this.txtNTPServer.Text))
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("misc_InvalidNTPServerHostname"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Reading .Value on the WiFi Ethernet object throws if it holds no value;
                        // like any other failure here, that is only logged and the user sees no
                        // message.
                        WriteWiFi.WriteNTPServerName(this.controller.WifiEthernetObj.Value, this.txtNTPServer.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }
        }
        
        /// <summary>
        /// Accepts file drops only while the custom weld set tab is selected. Otherwise Effect
        /// keeps its incoming value, and the drop is refused when that value is None.
        /// </summary>
        private void MiscellaneousForm_DragEnter(object sender, DragEventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.tabCustomWeldSet)
            {
                return;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }
        
        /// <summary>
        /// Loads only the first dropped file, and only on the custom weld set tab.
        /// </summary>
        private void MiscellaneousForm_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length == 0 || this.tabControl1.SelectedTab != this.tabCustomWeldSet)
            {
                return;
            }
            // previousDirectory stays null unless the save directory is valid, so the finally
            // block changes the working directory back only when this method changed it.
            string path = null;
            string previousDirectory = null;
            try
            {
                path = PreferencesForm.GetSaveDirectory();
                if (CommonHelpers.IsValidSaveDirectory(path))
                {
                    previousDirectory = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(path);
                }
                else
                {
                    path = null;
                }
                // LoadFile runs with the save directory as the working directory, so a relative
                // path resolves against it.
                this.LoadFile(files[0]);
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                // UpdateFields can change control values and so raise handlers such as Modified.
                // Saving and restoring the flag keeps the reload from marking the form modified.
                bool wasModified = this.modified;
                this.UpdateFields();
                this.modified = wasModified;
                this.DisplayStatus(string.Empty);
                // A failure to restore the previous working directory is swallowed so it cannot
                // hide the result of the load.
                try
                {
                    if (previousDirectory != null)
                    {
                        Directory.SetCurrentDirectory(previousDirectory);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// Lets the user pick a weld set file and loads it, with the same working directory switch
        /// and restore that drag and drop uses.
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            string path = null;
            string directory = ".weldsetv11";
            string previousDirectory = null;
            try
            {
                path = PreferencesForm.GetSaveDirectory();
                if (CommonHelpers.IsValidSaveDirectory(path))
                {
                    previousDirectory = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(path);
                }
                else
                {
                    path = null;
                }
                // The filter accepts both the full and the stripped weld set extensions, with an
                // all-files fallback as the second filter entry.
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    DefaultExt = directory,
                    CheckFileExists = true,
                    Title = "Open file...",
                    Filter = "Weld set files (*.weldsetv11;*.stripped_weldsetv11)|*.weldsetv11;*.stripped_weldsetv11|All files (*.*)|*.*",
                    FilterIndex = 1
                };
                if (path != null)
                {
                    openFileDialog.InitialDirectory = path;
                }
                // Anything other than Cancel loads the chosen file. CheckFileExists means the name
                // returned refers to an existing file.
                if (openFileDialog.ShowDialog(this) != DialogResult.Cancel)
                {
                    this.LoadFile(openFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                bool wasModified = this.modified;
                this.UpdateFields();
                this.modified = wasModified;
                this.DisplayStatus(string.Empty);
                try
                {
                    if (previousDirectory != null)
                    {
                        Directory.SetCurrentDirectory(previousDirectory);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
           
        /// <summary>
        /// Reads the user weld set sector at index 0 and archives it to a file only when its
        /// checksum validates against the current weld sequencer object and the set is not empty.
        /// It returns true when a file was written. Otherwise it clears fileNameandPath and returns
        /// false.
        /// </summary>
        private bool ReadUserWeldSet() 
        {       
            this.weldSetUserSector = new UserWeldSetSector();
            this.weldSetUserSector.Read(0);
            if(this.controller.ValidateWeldSetChecksum(this.weldSetUserSector, this.GetCurrentWeldSequencerObject()) &&
                    !this.controller.IsWeldSetEmpty(this.weldSetUserSector))
            {
                this.fileNameandPath = this.GetWeldSetFileNameandPath(this.weldSetUserSector);
                // File.OpenWrite opens an existing file or creates a new one, and it writes from
                // the start without truncating. An empty path from GetWeldSetFileNameandPath
                // throws here, and the exception propagates to the caller.
                using (FileStream fileStream = File.OpenWrite(this.fileNameandPath))
                {
                    BinaryWriter write = new BinaryWriter(fileStream);
                    this.weldSetUserSector.WriteSectionData(write);
                    write.Close();
                    fileStream.Close();
                }        
                return true;
            }
            this.fileNameandPath = String.Empty;
            return false;
        }

        /// <summary>Sends the user weld set sector (or its erasure) to the machine: ApplyTrainingSettings does it.</summary>
        private Task DownloadUserWeldSet()
        {
            return this.ApplyTrainingSettings();
        }

        /// <summary>
        /// Builds the archive path for a weld set from its name, serial number, checksum and
        /// format, stores it in fileNameandPath and returns it. If the save directory is invalid,
        /// the user is warned and an empty string is returned without changing the field. The
        /// directory and file name are joined by plain concatenation, so any path separator must
        /// already be in one of them.
        /// </summary>
        public string GetWeldSetFileNameandPath(UserWeldSetSector userWeldSet)
        {
            try
            {
                string sSaveDirectory = PreferencesForm.GetSaveDirectory();
                //if the save directory has not been set, inform the user
                if (!CommonHelpers.IsValidSaveDirectory(sSaveDirectory))
                {
                    MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"),
                                        Application.ProductName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    return string.Empty;
                }
         
                string fileName = string.Empty;
                if (sSaveDirectory != null)
                {
                    // The checksum text goes through Convert.ToUInt32, so text that is not numeric
                    // throws; this method reports that error and returns the previous field value.
                    fileName = this.controller.GenerateWeldSetFileName(userWeldSet.Name, userWeldSet.SerNum, Convert.ToUInt32(userWeldSet.CheckSum), userWeldSet.Format);
                    if (fileName != null)
                    {
                        if (fileName != string.Empty)
                        {
                            this.fileNameandPath = sSaveDirectory + fileName;
                        }
                        else
                        {
                            // A generated name that is empty is stored as the literal text
                            // "empty", and a null name as "null", rather than as a path.
                            this.fileNameandPath = "empty";
                        }
                    }
                    else
                    {
                        this.fileNameandPath = "null";
                    }
                }
            }
            catch (Exception e)
            {
                // After any exception the method still returns whatever fileNameandPath already
                // held.
                this.OnException(e);
            }
            return this.fileNameandPath;
        }

        /// <summary>
        /// Clears the displayed name, the checksum and the sector first, so a file that fails
        /// verification leaves these fields blank. The file name box is also left as it was in that
        /// case.
        /// </summary>
        public void LoadFile(string fileName)
        {
            this.txtWeldSetName.Text = this.weldSetName = String.Empty;
            this.txtWeldSetChecksum.Text = this.weldSetChecksum = String.Empty;
            this.weldSetUserSector = new UserWeldSetSector();
            // The sector is passed by ref, so on success weldSetUserSector holds the verified file
            // contents read against the current weld sequencer object.
            if (!this.controller.ReadandVerifyFile(fileName, ref this.weldSetUserSector, GetCurrentWeldSequencerObject()))
            {
                return;
            }
            this.txtWeldSetName.Text = this.weldSetName = this.weldSetUserSector.Name;
            this.txtWeldSetChecksum.Text = this.weldSetChecksum = this.weldSetUserSector.CheckSum;
            try
            {
                long value = long.Parse(this.weldSetUserSector.CheckSum);
                // Appends the hexadecimal form of a decimal checksum; for example, "255" is shown
                // as "255 (0xFF)". A checksum that does not parse keeps its plain text.
                this.txtWeldSetChecksum.Text = this.txtWeldSetChecksum.Text + " (0x" + value.ToString("X") + ")";
            }
            catch (Exception){}
            this.txtFileName.Text = fileName;
        }      

        /// <summary>
        /// Reads the weld set from the machine and archives it to a file in the save directory.
        /// Controls and the keep-alive thread are suspended during the read and restored in
        /// finally, whatever the outcome. The result goes to the user through
        /// ShowWeldSetUploadSucceeded or ShowWeldSetUploadFailed.
        /// </summary>
        private async void btnBackup_Click(object sender, System.EventArgs e)
        {
            this.btnErase.Enabled = this.btnBrowse.Enabled = this.btnRestore.Enabled = this.btnBackup.Enabled = false;
            this.OnDisableControls();
            PauseKeepAliveThreadAndNormalErrorHandling();
            this.Refresh();
            this.uploadSucceeded = false;
            this.IsPerformingUpload = true;
            try
            {
                // A negative weld sequencer object skips the read and counts as a failed upload
                // with a blank sector.
                if (moduleList[comboModuleSelect.SelectedIndex].wsObj > -1)
                {
                    try
                    {
                        this.InitProgress(Localizer.GetLocalizedUIString("msg_readPercentComplete"));
                        // The progress handler is attached only for this read and is removed in
                        // the inner finally, so repeated backups do not stack handlers.
                        GARSAREXHelper.BLConnection.OnReadMemoryProgress += ProgressCallback;
                        Task<UserWeldSetSector> readTask = this.controller.ReadWeldSetSector();

                        // Races the read against a 640000 ms delay, which is 640 seconds (10
                        // minutes 40 seconds).
                        Task taskCompleted = await Task.WhenAny(readTask, Task.Delay(640000));
                        // Awaiting the winner rethrows the read's exception if the read faulted,
                        // so the inner catch handles it. A winning delay completes normally and
                        // leads to the timeout branch.
                        await taskCompleted;
                        if (taskCompleted == readTask)
                        {                          
                            this.weldSetUserSector = readTask.Result;

                            // The file is written only when the checksum validates and the set is
                            // not empty; a valid but empty set archives nothing and counts as a
                            // failure.
                            if (this.controller.ValidateWeldSetChecksum(this.weldSetUserSector, GetCurrentWeldSequencerObject()) &&
                                    !this.controller.IsWeldSetEmpty(this.weldSetUserSector))
                            {
                                this.fileNameandPath = this.GetWeldSetFileNameandPath(this.weldSetUserSector);
                                // As in ReadUserWeldSet, OpenWrite writes over an existing file
                                // from its start.
                                using (FileStream fileStream = File.OpenWrite(this.fileNameandPath))
                                {
                                    BinaryWriter write = new BinaryWriter(fileStream);
                                    this.weldSetUserSector.WriteSectionData(write);
                                    write.Close();
                                    fileStream.Close();
                                }
                                this.uploadSucceeded = true;
                            }
                            else
                            {
                                this.fileNameandPath = String.Empty;
                                this.uploadSucceeded = false;
                            }
                        }
                        else
                        {
                            logger.Error("Timed out while archiving custom weld set");
                            uploadSucceeded = false;
                            weldSetUserSector = new UserWeldSetSector();
                        }
                    }
                    catch (Exception e2)
                    {
                        // A read or write failure is logged. The sector is then replaced with a
                        // blank one, so the failure message reflects that blank sector.
                        this.logger.Error(e2);
                        this.uploadSucceeded = false;
                        this.weldSetUserSector = new UserWeldSetSector();
                    }
                    finally
                    {
                        GARSAREXHelper.BLConnection.OnReadMemoryProgress -= ProgressCallback;
                    }
                }
                else
                {
                    this.uploadSucceeded = false;
                    this.weldSetUserSector = new UserWeldSetSector();
                }

                if (this.uploadSucceeded)
                {
                    this.txtFileName.Text = this.fileNameandPath;
                    this.txtWeldSetName.Text = this.weldSetName = this.weldSetUserSector.Name;
                    this.txtWeldSetChecksum.Text = this.weldSetChecksum = this.weldSetUserSector.CheckSum;
                }
                else
                {
                    this.txtFileName.Text = String.Empty;
                    // On failure the name box still shows the sector name, which is blank when the
                    // sector was replaced after an error or timeout.
                    this.txtWeldSetName.Text = this.weldSetUserSector.Name;
                }
                // The checksum is rechecked for display: a bad checksum shows the localized
                // warning in the box but keeps the raw checksum in weldSetChecksum.
                if (this.controller.ValidateWeldSetChecksum(this.weldSetUserSector, this.GetCurrentWeldSequencerObject()))
                {
                    this.txtWeldSetChecksum.Text = this.weldSetChecksum = this.weldSetUserSector.CheckSum;
                }
                else
                {
                    this.txtWeldSetChecksum.Text = Localizer.GetLocalizedUIString("msg_BadChecksum");
                    this.weldSetChecksum = this.weldSetUserSector.CheckSum;
                }
                // An empty set overrides everything above: the fields are blanked, the sector is
                // marked as not loaded and the backup counts as failed.
                if (this.controller.IsWeldSetEmpty(this.weldSetUserSector))
                {
                    this.txtFileName.Text = String.Empty;
                    this.txtWeldSetName.Text = this.weldSetUserSector.Name;
                    this.txtWeldSetChecksum.Text = String.Empty;
                    this.weldSetUserSector.WeldSetUserDataLoaded = false;
                    this.uploadSucceeded = false;
                }
            }
            catch (ArcLinkError)
            {
                // ArcLinkError is not reported here; the finally block still shows the archive
                // failure message.
                this.uploadSucceeded = false;
            }
            catch (Exception e1)
            {
                this.OnException(e1);
                this.uploadSucceeded = false;
            }
            finally
            {
                ResumeKeepAliveThreadAndNormalErrorHandling();
                OnEnableControls();
                this.suspendUI = false;
                this.IsPerformingUpload = false;
                ClearProgress();
                if (this.uploadSucceeded)
                {
                    this.ShowWeldSetUploadSucceeded();
                }
                else
                {
                    this.ShowWeldSetUploadFailed();
                }
                // As elsewhere, the modified flag survives the control refresh. The browse button
                // is then re-enabled, while the other weld set buttons are left to UpdateFields.
                bool wasModified = this.modified;
                this.UpdateFields();
                this.modified = wasModified;
                this.btnBrowse.Enabled = true;

            }
        }
        
        /// <summary>
        /// Clears hasCompletedUpload, which btnErase_Click reads, and shows the most specific
        /// reason it can find. The header checks run in order: magic text, header checksum against
        /// the calculated checksum, header version 0, type 0x3f3, then emptiness. The first failing
        /// check picks the message, and a generic archive failure is the fallback.
        /// </summary>
        private void ShowWeldSetUploadFailed()
        {
            this.hasCompletedUpload = false;
            this.DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgressWeldSetHasNotBeenArchived"));
            if (!this.weldSetUserSector.Header.magic.Equals("LE"))
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_WeldSet_BadHeader"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.weldSetUserSector.Header.checksum != this.weldSetUserSector.CalculatedChecksum)
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_WeldSet_BadHeader") + " - " + Localizer.GetLocalizedUIString("msg_BadChecksum"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.weldSetUserSector.Header.headerVersion != 0)
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_WeldSet_BadHeader") + " - " + Localizer.GetLocalizedUIString("msg_Version"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((int)this.weldSetUserSector.Header.type != 0x3f3)
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_WeldSet_BadHeader") + " - " + Localizer.GetLocalizedUIString("msg_Type"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (this.controller.IsWeldSetEmpty(this.weldSetUserSector))
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_Empty"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_archiveFailure"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Sets hasCompletedUpload so a later erase does not ask whether the installed set matches
        /// the selected file.
        /// </summary>
        private void ShowWeldSetUploadSucceeded()
        {
            this.hasCompletedUpload = true;
            this.DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgressWeldSetHasBeenArchived"));
            MessageBox.Show(Localizer.GetLocalizedUIString("msg_archiveComplete"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Extracts the format number that follows the first 'v' or 'V' after the first character
        /// of an extension. For example, ".weldsetv11" has its 'v' at index 8, so the last 11 - 8 -
        /// 1 = 2 characters, "11", give 11.
        /// </summary>
        private int GetWeldSetFormatFromFileExtension(string wt_ext)
        {
            int wt_version = 1;

            // ".pwz" in either all-lower or all-upper case is format 1.
            if ((wt_ext == ".pwz") || (wt_ext == ".PWZ"))
                return (wt_version);

            string filestring = wt_ext;
            int index = -1;

            // The scan starts at index 1, so a 'v' in the first position is never taken as the
            // marker.
            for (int i = 1; i < filestring.Length; i++)
            {
                if ((filestring[i] == 'v') || (filestring[i] == 'V'))
                {
                    index = i;
                    break;
                }
            }
            // No 'v' gives 1. Digits after the 'v' that are missing or not numeric make
            // Convert.ToInt32 throw FormatException; for example, ".v" has an empty remainder.
            if (index > 0)
            {
                int size = filestring.Length - index - 1;
                wt_version = Convert.ToInt32(wt_ext.Substring(index+1, size));
            }
            else
                wt_version = 1;

            return (wt_version);
        }

        /// <summary>
        /// Removes the custom weld set from the machine by clearing the local sector and
        /// downloading it. First it can ask the user to confirm when the file shown does not match
        /// the set archived from the machine. Status text after the erase depends on
        /// hasCustomWeldSetInstalled as refreshed by UpdateFields.
        /// </summary>
        private async void btnErase_Click(object sender, System.EventArgs e)
        {
            bool cancelErase = false;

            this.btnErase.Enabled = this.btnBrowse.Enabled = this.btnBackup.Enabled = this.btnRestore.Enabled = false;
            this.OnDisableControls();
            this.Cursor = Cursors.WaitCursor;
            this.OnPauseKeepAlive();
            this.Refresh();
            uploadSucceeded = this.downloadSucceeded = false;
            try
            {
                string weldSetFileName = string.Empty;
                string weldSetFileandPath = string.Empty;
                string saveDirectory = PreferencesForm.GetSaveDirectory();

                if (moduleList[comboModuleSelect.SelectedIndex].wsObj > -1)
                {
                    // Rebuilds the archive path that a backup of the machine's current set would
                    // produce, from its stored checksum and version with format 11.
                    uint weldSetChecksum = ReadWeldController.GetWeldSetUserChecksum(this.moduleList[this.comboModuleSelect.SelectedIndex].wcObj);
                    string weldSetFormat = ReadWeldController.GetWeldSetUserVersion(this.moduleList[this.comboModuleSelect.SelectedIndex].wcObj);
                    int format = 11;
                    string weldSetName = string.Empty;
                    weldSetFileName = this.controller.GenerateWeldSetFileName(weldSetFormat, weldSetName, Convert.ToUInt64(weldSetChecksum), format);
                    if (weldSetFileName != null)
                    {
                        if (weldSetFileName != string.Empty)
                        {
                            weldSetFileandPath = saveDirectory + weldSetFileName;
                        }
                        else
                        {
                            weldSetFileandPath = "empty";
                        }
                    }
                    else
                    {
                        weldSetFileandPath = "null";
                    }

                    // Asks only when the file shown differs from that path and no backup has
                    // completed since. On a machine without weld set selection options no question
                    // is asked and the erase goes ahead.
                    if (this.txtFileName.Text != weldSetFileandPath && this.hasCompletedUpload == false)     //Weld Set has been changed
                    {
                        if (this.hasSelectWeldSetOptions)
                        {
                            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_CustomWeldSetDoesnotMatchSelectedFile"), Application.ProductName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                cancelErase = true;
                            }
                        }
                        else
                        {
                            cancelErase = false;
                        }
                    }

                    weldSetFileName = string.Empty;
                }
                // Returning here still runs the finally block, which shows the not-removed status.
                if (cancelErase == true)
                {
                    return;
                }
                if (moduleList[comboModuleSelect.SelectedIndex].wsObj > -1)
                {
                    weldSetFileName = this.txtFileName.Text;
                    // Replaces weldSetUserSector with an erased sector, and DownloadUserWeldSet
                    // then sends that sector to the machine.
                    this.EraseFile();
                    await this.DownloadUserWeldSet();
                }
                else
                {
                    // Setting this true when there is no weld sequencer keeps the finally block
                    // from reporting a removal.
                    this.hasCustomWeldSetInstalled = true;
                }
            }
            catch (Exception e1)
            {
                this.OnException(e1);
            }
            finally
            {
                this.OnResumeKeepAlive();
                this.OnEnableControls();
                bool wasModified = this.modified;
                this.UpdateFields();
                this.modified = wasModified;

                if (cancelErase == true)
                {
                    this.DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgressWeldSetHasNotBeenRemoved"));
                }
                else if (this.hasCustomWeldSetInstalled == false)
                {
                    // Reached only after UpdateFields reports no custom set installed, and the
                    // name and checksum boxes are cleared to match.
                    this.DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgressWeldSetHasBeenRemoved"));
                    this.txtWeldSetName.Text = string.Empty;
                    this.txtWeldSetChecksum.Text = string.Empty;
                }
                // Any erase that was not cancelled requires a new backup before the next erase
                // skips its confirmation.
                if (cancelErase == false)
                {
                    this.hasCompletedUpload = false;
                }
                this.btnBrowse.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the sector with a fresh one whose data is erased and shows its name. The
        /// checksum box is left blank when the calculated checksum is 0.
        /// </summary>
        private void EraseFile()
        {
            this.txtWeldSetName.Text = this.weldSetName = String.Empty;
            this.txtWeldSetChecksum.Text = this.weldSetChecksum = String.Empty;
            this.weldSetUserSector = new UserWeldSetSector();
            this.weldSetUserSector.EraseSectionData();
            this.txtWeldSetName.Text = this.weldSetName = this.weldSetUserSector.Name;
            this.txtWeldSetChecksum.Text = this.weldSetChecksum = this.weldSetUserSector.CalculatedChecksum == 0 ? String.Empty : this.weldSetUserSector.CheckSum;
            this.txtFileName.Text = String.Empty;
        }
       
        /// <summary>
        /// Installs the weld set file named in txtFileName on the machine. This is refused over
        /// Bluetooth before any control is disabled, so that early return needs no cleanup. After a
        /// successful download it can offer to switch the weld set selection and apply settings.
        /// </summary>
        private async void btnRestore_Click(object sender, System.EventArgs e)
        {
            bool cancelInstall = false;
            if(this.controller.IsBluetoothConnection())
            {
                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_InstallingCustomWeldSetNotAllowedOverBT"), Application.ProductName, 
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            this.btnErase.Enabled = this.btnBrowse.Enabled = this.btnBackup.Enabled = this.btnRestore.Enabled = false;
            this.OnDisableControls();
            this.Cursor = Cursors.WaitCursor;
            this.OnPauseKeepAlive();
            this.Refresh();
            uploadSucceeded = this.downloadSucceeded = false;
            try
            {
                string weldSetFileName = string.Empty;
                string weldSetFileandPath = string.Empty;
                string saveDirectory = PreferencesForm.GetSaveDirectory();

                int weldSequencerObj = this.moduleList[this.comboModuleSelect.SelectedIndex].wsObj;
                int weldControllerObj = this.moduleList[this.comboModuleSelect.SelectedIndex].wcObj;

                if (weldSequencerObj > -1)
                {
                    // CheckForArchive returns true to cancel the install. The return still runs
                    // the finally block, which shows the not-installed status.
                    cancelInstall = CheckForArchive(weldControllerObj, saveDirectory);
                    if (cancelInstall == true)
                    {
                        return;
                    }

                    weldSetFileName = this.txtFileName.Text;
                    // Re-reads and verifies the file into weldSetUserSector right before the
                    // download, so the data sent matches the file currently named.
                    this.LoadFile(txtFileName.Text);
                    await this.DownloadUserWeldSet();
                }
                else
                {
                    this.hasCustomWeldSetInstalled = false;
                }
                // Refreshes the controls before the checks below, which read
                // hasCustomWeldSetInstalled and isCustomWeldSetSelected.
                bool wasModified = this.modified;
                this.UpdateFields();
                this.modified = wasModified;
          
                // Offers to switch selection only when a custom set is installed and downloaded
                // successfully but is not the one selected.
                if (this.hasCustomWeldSetInstalled == true && this.isCustomWeldSetSelected == false && this.downloadSucceeded == true)
                {
                    // Without weld set selection options, the user is only told the selection
                    // cannot be changed.
                    if (this.hasSelectWeldSetOptions == false)
                    {
                        MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_WeldSetSelect_CannotSetWhileInBootstrap"), 
                                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_WeldSetSelect_NotSetToCustomWeldSet"),
                                            Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Selects entry 2 and marks the form modified before applying
                            // settings, so the change is written like a user edit.
                            this.cbWeldSetSelection.SelectedIndex = 2;
                            this.modified = true;
                            await this.ApplySettingsAsync();
                        }
                    }
                }
            }
            catch (ServerException e2)
            {
                // Server error 19300 is only logged and skips the server error report; the finally
                // block still runs.
                if ((int)e2.error == 19300)
                {
                    this.logger.Error(e2);
                    return;
                }
                this.OnServerException(e2);
            }
            catch (Exception e1)
            {
                this.OnException(e1);
            }
            finally
            {
                this.OnResumeKeepAlive();
                this.OnEnableControls();
                bool wasModified = this.modified;
                this.UpdateFields();
                this.modified = wasModified;

                // A cancelled install or a failed download both show the not-installed status.
                // Success is reported only when UpdateFields finds a custom set installed.
                if (cancelInstall == true || this.downloadSucceeded == false)
                {
                    this.DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgressWeldSetHasNotBeenInstalled"));
                }
                else if (this.hasCustomWeldSetInstalled == true)
                {
                    this.DisplayStatus(Localizer.GetLocalizedUIString("misc_lblProgressWeldSetHasBeenInstalled"));
                }
                // As with erase, an install that was not cancelled clears hasCompletedUpload.
                if (cancelInstall == false)
                {
                    this.hasCompletedUpload = false;
                }
                this.btnBrowse.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

    }
}
