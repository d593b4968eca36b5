/*
 * Reads weld-controller settings from the connected power source into the Miscellaneous form's
 * controls and writes the user's edits back. The Configure methods fill combo boxes and timer
 * controls from device attribute properties and set the form's `has…` flags. `ApplySettingsAsync`
 * uses those flags, plus values cached when the module was read, to decide which setters to call.
 * It then decides whether a plain connection reset or a bootstrap reset must follow. During the
 * apply, keep-alive and normal error handling are paused and `suspendUI` is set; both are always
 * restored in a `finally` block. The help buttons keep a localization key in their `Tag`, and the
 * tooltip handlers turn that key into flyover text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using NLog;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

using GARSAREX;
using GARSAREX.ArcLink;
using PWMLib;

namespace PowerWaveManager
{
  [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
  public partial class MiscellaneousForm : PowerWaveManagerForm
  {
    /// <summary>
    /// Returns the weld-sequencer object of the module picked in `comboModuleSelect`, or 0 when the
    /// combo is empty or no module list has been read. When items exist, `SelectedIndex` is used
    /// directly as an index into `moduleList`, so the two must stay in step.
    /// </summary>
    private int FindWeldSequencerObject()
    {
      int wsObj = 0;
      if (comboModuleSelect != null && comboModuleSelect.Items.Count > 0)
      {
        if (moduleList != null)
        {
          wsObj = moduleList[comboModuleSelect.SelectedIndex].wsObj;
        }
      }
      return wsObj;
    }

    /// <summary>
    /// Fills the system-type combo from the first module's weld controller. It keeps only options
    /// that pass the 4-byte range check against `LoLimit`/`HiLimit`. Controls start disabled and
    /// are enabled only after a valid list is built.
    /// </summary>
    private void ConfigureSystemTypeControls()
    {
      try
      {
        cbSystemTypeSelection.Enabled = lblSystemTypeSelection.Enabled = false;
        cbSystemTypeSelection.Items.Clear();

        if (moduleList != null)
        {
          // Properties are always read from `moduleList[0]`, not from the module selected in the
          // combo.
          systemType = controller.GetSystemTypeProperties(moduleList[0].wcObj);
        }

        if (systemType.Options.Count > 0)
        {
          systemType.DefaultValue = 0;
          cbSystemTypeSelection.Items.Clear();

          foreach (AttributeEnumeration attrEnum in systemType.Options)
          {
            if (MiscellaneousClass.IsValid4ByteEnumeratedTypeSelection(attrEnum.EnumValue, systemType.LoLimit, systemType.HiLimit))
            {
              _ = cbSystemTypeSelection.Items.Add(attrEnum.EnumString);
              if (systemType.DefaultValue < 0)
              {
                systemType.DefaultValue = attrEnum.EnumValue;
              }
            }
          }
          if (cbSystemTypeSelection.Items.Count > 0)
          {
            hasSystemTypeSelection = true;
            // The device's current value (`InitValue`) is preselected when it is in range;
            // otherwise the fallback default is used.
            int selectedValue = MiscellaneousClass.IsValid4ByteEnumeratedTypeSelection(systemType.InitValue, systemType.LoLimit, systemType.HiLimit) ? systemType.InitValue : systemType.DefaultValue;
            // Options are matched by enum value but selected by display string, because the combo
            // holds only the strings.
            foreach (AttributeEnumeration attrEnum in systemType.Options)
            {
              if (attrEnum.EnumValue == selectedValue)
              {
                cbSystemTypeSelection.SelectedItem = attrEnum.EnumString;
                break;
              }
            }
            lblSystemTypeSelection.Enabled = cbSystemTypeSelection.Items.Count > 0;
            // With a single option there is nothing to choose, so the label is enabled but the
            // combo stays read-only.
            cbSystemTypeSelection.Enabled = cbSystemTypeSelection.Items.Count > 1;
          }
        }
      }
      catch (ArcLinkError ex)
      {
        // Only an Unsupported error hides the feature; any other ArcLink error code leaves
        // `hasSystemTypeSelection` as it was.
        if (ex.error == ErrorCode.Unsupported)
        {
          hasSystemTypeSelection = false;
        }
      }
      hlpSystemTypeSelection.Visible = hasSystemTypeSelection;
      lblSystemTypeSelection.Visible = hasSystemTypeSelection;
      cbSystemTypeSelection.Visible = hasSystemTypeSelection;
    }

    /// <summary>
    /// Same pattern as the system-type setup, but for the CTWD amperage setting, using the 1-byte
    /// range check. Here `hasAmpCTWDOptions` is derived directly from whether any valid option was
    /// added.
    /// </summary>
    private void ConfigureAmpCTWDControls()
    {
      try
      {
        cbAmpCTWDSelection.Enabled = lblAmpCTWDSelection.Enabled = false;
        cbAmpCTWDSelection.Items.Clear();

        if (moduleList != null)
        {
          ampCTWD = controller.GetAmpCTWDProperties(moduleList[0].wcObj);
        }

        if (ampCTWD.Options.Count > 0)
        {
          // -1 serves as "no default yet", so the first in-range option becomes the default. For
          // example, if the options are 5, 9 and 12 and 5 is out of range, the default becomes 9.
          ampCTWD.DefaultValue = -1;

          foreach (AttributeEnumeration attrEnum in ampCTWD.Options)
          {
            if (MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection(attrEnum.EnumValue, ampCTWD.LoLimit, ampCTWD.HiLimit))
            {
              _ = cbAmpCTWDSelection.Items.Add(attrEnum.EnumString);
              if (ampCTWD.DefaultValue < 0)
              {
                ampCTWD.DefaultValue = attrEnum.EnumValue;
              }
            }
          }

          if (cbAmpCTWDSelection.Items.Count > 0)
          {
            int selectedValue = MiscellaneousClass.IsValid1ByteEnumeratedTypeSelection(ampCTWD.InitValue, ampCTWD.LoLimit, ampCTWD.HiLimit) ? ampCTWD.InitValue : ampCTWD.DefaultValue;
            foreach (AttributeEnumeration attrEnum in ampCTWD.Options)
            {
              if (attrEnum.EnumValue == selectedValue)
              {
                cbAmpCTWDSelection.SelectedItem = attrEnum.EnumString;
                break;
              }
            }
          }
        }

        // An empty list sets the flag to false, which hides all three CTWD controls below and
        // makes `ApplySettingsAsync` skip the CTWD write.
        hasAmpCTWDOptions = cbAmpCTWDSelection.Items.Count > 0;
        lblAmpCTWDSelection.Enabled = cbAmpCTWDSelection.Items.Count > 0;
        cbAmpCTWDSelection.Enabled = cbAmpCTWDSelection.Items.Count > 1;
      }
      catch (ArcLinkError ex)
      {
        if (ex.error == ErrorCode.Unsupported)
        {
          hasAmpCTWDOptions = false;
        }
      }
      hlpAmpCTWDSelection.Visible = hasAmpCTWDOptions;
      lblAmpCTWDSelection.Visible = hasAmpCTWDOptions;
      cbAmpCTWDSelection.Visible = hasAmpCTWDOptions;
    }

    /// <summary>
    /// Loads the burnback, touch-sense and arc-start supervisory timers from the first module's
    /// weld controller, but only for timers the controller reports as supported. It then shows one
    /// table row per supported timer. The device stores a "disabled" flag, so each check box shows
    /// its inverse.
    /// </summary>
    private void ConfigureSupervisoryOutputTimerControls()
    {
      if (moduleList != null)
      {
        if (controller.SupportsBurnbackTimer)
        {
          checkBoxEnableBurnbackTimer.Checked = ReadWeldController.GetBurnbackTimerDisabled(moduleList[0].wcObj) == false;
          numBurnbackTimeout.Value = (decimal)ReadWeldController.GetBurnbackTimeout(moduleList[0].wcObj);
        }
      }

      if (moduleList != null)
      {
        if (controller.SupportsTouchSenseTimer)
        {
          checkBoxEnableTouchSenseTimer.Checked = ReadWeldController.GetTouchSenseTimerDisabled(moduleList[0].wcObj) == false;
          numTouchSenseTimout.Value = (decimal)ReadWeldController.GetTouchSenseTimeout(moduleList[0].wcObj);
        }
      }

      if (moduleList != null)
      {
        if (controller.SupportsArcStartTimer)
        {
          checkBoxEnableArcStartTimer.Checked = ReadWeldController.GetArcStartTimerDisabled(moduleList[0].wcObj) == false;
          numArcStartTimeout.Value = (decimal)ReadWeldController.GetArcStartTimeout(moduleList[0].wcObj);
        }
      }

      // All rows are hidden first, so a timer that is not supported stays hidden even if it was
      // shown for an earlier module. Rows 0, 1 and 2 hold the burnback, touch-sense and arc-start
      // timers.
      tableLayoutPanelSupervisoryOutput.HideAllRows();
      groupBoxSupervisoryOutputTimers.Visible = controller.SupportsBurnbackTimer || controller.SupportsTouchSenseTimer || controller.SupportsArcStartTimer;
      groupBoxSupervisoryOutputTimers.Enabled = controller.SupportsTouchSenseTimer || controller.SupportsBurnbackTimer || controller.SupportsArcStartTimer;

      if (controller.SupportsBurnbackTimer)
      {
        tableLayoutPanelSupervisoryOutput.ShowRow(0);
      }
      if (controller.SupportsTouchSenseTimer)
      {
        tableLayoutPanelSupervisoryOutput.ShowRow(1);
      }
      if (controller.SupportsArcStartTimer)
      {
        tableLayoutPanelSupervisoryOutput.ShowRow(2);
      }
      // These tags are localization keys that `HelpButtonClick` looks up when the help icon is
      // clicked.
      helpBurnbackTimer.Tag = "msg_hlpBurnbackTimeout";
      helpTouchSenseTimer.Tag = "msg_hlpTouchSenseTimeout";
      helpArcStartTimer.Tag = "msg_hlpArcStartTimeout";

      checkBoxEnableBurnbackTimer.Text = Localizer.GetLocalizedUIString("misc_chkBurnbackTimerEnable");
      checkBoxEnableTouchSenseTimer.Text = Localizer.GetLocalizedUIString("misc_chkTouchSenseTimerEnable");
      checkBoxEnableArcStartTimer.Text = Localizer.GetLocalizedUIString("misc_chkArcStartTimerEnable");
      groupBoxSupervisoryOutputTimers.Text = Localizer.GetLocalizedUIString("misc_groupBoxSupervisoryOutputTimers");
    }

    /// <summary>
    /// Puts the weld-set backup/install/remove controls into their restricted state: backup is
    /// always allowed, restore only when a file name is entered, and erase is never allowed. The
    /// remove-help key depends on `wsObj`. A negative value means no weld sequencer and also raises
    /// an error message. A lost connection and a bootstrapped power source get their own keys.
    /// </summary>
    private void DisableOptions(int wsObj)
    {
      btnBackup.Enabled = true;
      btnRestore.Enabled = txtFileName.Text.Length > 0;
      btnErase.Enabled = false;

      hasSelectWeldSetOptions = false;

      // A weld set counts as custom-installed if either a download or an upload succeeded earlier
      // in this session.
      hasCustomWeldSetInstalled = (downloadSucceeded || uploadSucceeded);
      isCustomWeldSetSelected = false;

      hlpWeldSetBackup.Tag = "msg_hlpWeldSetBackup";
      hlpWeldSetInstall.Tag = "msg_hlpWeldSetInstall";

      if (wsObj < 0)
      {
        hlpWeldSetRemove.Tag = "error_noWeldSequencer";
        OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldSequencer"), string.Empty, SystemIcons.Exclamation);
      }
      else if (!GARSAREXHelper.BLConnection.Connected)
      {
        hlpWeldSetRemove.Tag = "error_ConnectionLost";
      }
      else
      {
        hlpWeldSetRemove.Tag = "msg_hlpWeldSetRemove_PowerSourceBootStrapped";
      }

      hlpBrowseandReleaseNotes.Tag = txtFileName.TextLength > 0 ? "msg_hlpWeldSetBrowsePopulated" : "msg_hlpWeldSetBrowseEmpty";
    }

    /// <summary>
    /// Same field setup as `DisableOptions`, but it always assumes the power source is bootstrapped
    /// and raises no error message.
    /// </summary>
    private void SetFieldsForBootstrap()
    {
      btnBackup.Enabled = true;
      btnRestore.Enabled = txtFileName.Text.Length > 0;
      btnErase.Enabled = false;

      hasSelectWeldSetOptions = false;

      hasCustomWeldSetInstalled = (downloadSucceeded || uploadSucceeded);
      isCustomWeldSetSelected = false;

      hlpWeldSetBackup.Tag = "msg_hlpWeldSetBackup";
      hlpWeldSetInstall.Tag = "msg_hlpWeldSetInstall";
      hlpWeldSetRemove.Tag = "msg_hlpWeldSetRemove_PowerSourceBootStrapped";

      hlpBrowseandReleaseNotes.Tag = txtFileName.TextLength > 0 ? "msg_hlpWeldSetBrowsePopulated" : "msg_hlpWeldSetBrowseEmpty";
    }

    /// <summary>
    /// Sets the selected module's clock after a Yes/No confirmation; answering No returns before
    /// any device call. The UTC radio button decides whether UTC is sent.
    /// </summary>
    private void btnSyncTime_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, Localizer.GetLocalizedUIString("misc_syncWarning"), Application.ProductName, MessageBoxButtons.YesNo,
        MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }

      try
      {
        controller.SetDateTime(moduleList[comboModuleSelect.SelectedIndex].wcObj, rbUseUTCTime.Checked);
        MessageBox.Show(this, Localizer.GetLocalizedUIString("misc_syncComplete"), Application.ProductName, MessageBoxButtons.OK,
          MessageBoxIcon.Information);
      }
      catch (ServerException ex)
      {
        OnServerException(ex);
      }
      catch (ArcLinkError ex)
      {
        OnArclinkError(ex);
      }
      finally
      {
        // The cursor is reset in `finally` so it is restored whether the call succeeds or fails.
        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Resets the arc-time counter of the selected module with no confirmation prompt; server and
    /// ArcLink errors go to the shared handlers.
    /// </summary>
    private void btnResetArcTime_Click(object sender, EventArgs e)
    {
      try
      {
        controller.ResetArcTime(moduleList[comboModuleSelect.SelectedIndex].wcObj);
      }
      catch (ServerException ex)
      {
        OnServerException(ex);
      }
      catch (ArcLinkError ex)
      {
        OnArclinkError(ex);
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// The hidden Ctrl+Alt+Shift+F1 combination is the only code in this form that makes the
    /// reset-arc-time button visible.
    /// </summary>
    private void MiscellaneousForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1)
      {
        btnResetArcTime.Visible = true;
      }
    }

    /// <summary>
    /// Writes every changed setting to the selected module and, when needed, resets the connection
    /// or bootstraps the power source. It then restores the controls. It returns true on every
    /// path, including cancel and early exit, so callers cannot use the result to tell whether
    /// anything was applied.
    /// </summary>
    private async Task<bool> ApplySettingsAsync()
    {
      PowerWaveManagerWeldContModule wcmod = moduleList[comboModuleSelect.SelectedIndex];
      // The check-box states are captured first as a fallback. If the device read below is skipped
      // or fails, these equal the current check boxes, so the workpoint and trim writes are
      // skipped.
      bool workpointInAmpsValueWhenModuleWasRead = chkWorkpointAmps.Checked;
      bool trimInVoltsValueWhenModuleWasRead = chkTrimVolts.Checked;
      OnSetStatusLabel(string.Empty);

      bool isModuleInBootStrap = ReadHelpers.IsModuleBootstrapped(wcmod.wsObj);
      bool someResetIsRequred;
      if (!isModuleInBootStrap)
      {
        try
        {
          // On success, the out parameters replace the fallback values with what the device
          // actually holds, so the change tests further down compare the UI against the device.
          someResetIsRequred = IsSomeKindOfResetRequired(wcmod, out workpointInAmpsValueWhenModuleWasRead, out trimInVoltsValueWhenModuleWasRead);
        }
        catch (ArcLinkError)
        {
          someResetIsRequred = true;
        }
        catch (ServerException)
        {
          someResetIsRequred = true;
        }
        catch (Exception ex)
        {
          OnException(ex);
          someResetIsRequred = true;
        }
      }
      else
      {
        someResetIsRequred = true;
      }

      if (Tag != null)
      {
        // With `Tag` equal to 1, no confirmation is asked; with `Tag` null, the prompt block is
        // skipped as well. Otherwise the user sees either the machine-reset warning or the plain
        // "apply?" question, based on whether a reset is expected.
        if ((int)Tag != 1)
        {
          if (!isModuleInBootStrap)
          {
            string resetMessage = someResetIsRequred ? Localizer.GetLocalizedUIString("warning_MachineReset") : Localizer.GetLocalizedUIString("msg_wantApply");

            if (MessageBox.Show(
            this,
            resetMessage,
            Application.ProductName,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.No)
            {
              // Declining leaves the device untouched and returns before keep-alive is paused.
              return true;
            }
          }
        }
      }

      bool resetRequired = false;
      bool bootstrapReset = false;
      bool editsApplied = false;
      bool resetCompleted = false;

      try
      {
        suspendUI = true;
        // Keep-alive is paused so the device writes and any reset are not disturbed by the normal
        // connection checks. The outer `finally` resumes it on every path, including the early
        // return below.
        PauseKeepAliveThreadAndNormalErrorHandling();
        btnApply.Enabled = false;
        gbWeldController.Enabled = false;
        gbSleepHibernate.Enabled = false;
        gbArcTime.Enabled = false;
        gbMachineTime.Enabled = false;

        if (isModuleInBootStrap)
        {
          string message = Localizer.GetLocalizedUIString("error_noWeldController");
          hasWeldControllerOptions = false;
          _ = MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          Cursor = Cursors.Default;
          suspendUI = false;
          // A bootstrapped module has no weld controller to write to, so the method warns and
          // returns without writing.
          return true;
        }

        try
        {
          // `resetRequired` marks changes that need a connection reset. `bootstrapReset`
          // (auto-drive and weld set) marks changes that need a full bootstrap reset, which takes
          // priority below.
          if (workpointInAmpsValueWhenModuleWasRead != chkWorkpointAmps.Checked)
          {
            controller.SetWorkpointInAmps(wcmod.wcObj, chkWorkpointAmps.Checked);
            resetRequired = true;
          }

          if (trimInVoltsValueWhenModuleWasRead != chkTrimVolts.Checked)
          {
            controller.SetTrimInVolts(wcmod.wcObj, chkTrimVolts.Checked);
            resetRequired = true;
          }

          if (hasAutoDrive)
          {
            if (theAutoDriveEnabledModified)
            {
              controller.SetAutoDriveEnabled(wcmod.wcObj, chkAutoDriveEnable.Checked);
              theAutoDriveEnabledModified = false;
              bootstrapReset = true;
            }
          }

          if (hasTouchRetractStartingEnabled)
          {
            if (theTouchRetractStartingEnabledValue != chkTouchRetractStarting.Checked)
            {
              controller.SetTouchRetractStartingEnabled(wcmod.wcObj, chkTouchRetractStarting.Checked);
              // The value is read back from the device instead of taken from the check box. When
              // touch-retract starting ends up off, retract ramping is unchecked as well, so the
              // next block writes it off.
              theTouchRetractStartingEnabledValue = ReadWeldController.GetEnableTouchRetractStarting(wcmod.wcObj);

              if (theTouchRetractStartingEnabledValue == false && hasRetractStartRampingEnabled)
              {
                chkRetractStartRamping.Checked = false;
              }
            }
          }

          if (hasRetractStartRampingEnabled)
          {
            if (theRetractStartRampingEnabledValue != chkRetractStartRamping.Checked)
            {
              controller.SetRetractRampingEnabled(wcmod.wcObj, chkRetractStartRamping.Checked);
              theRetractStartRampingEnabledValue = ReadWeldController.GetEnableRetractRamping(wcmod.wcObj);
            }
          }

          if (hasEnableAutoDriveRollSelection)
          {
            if (theEnableAutoDriveRollSelectionValue != cbEnableAutoDriveRollSelection.Checked)
            {
              WriteWeldController.SetEnableAutoDriveRollSelection(wcmod.wcObj, cbEnableAutoDriveRollSelection.Checked);
              theEnableAutoDriveRollSelectionValue = ReadWeldController.GetEnableAutoDriveRollSelection(wcmod.wcObj);
            }
          }

          if (hasAmpCTWDOptions)
          {
            // The selected display string is mapped back to its enum value; only the first option
            // with that string is considered. A write happens only when the controller reports the
            // value differs from the device.
            string selectedOffset = (string)cbAmpCTWDSelection.SelectedItem;
            if (selectedOffset != null)
            {
              foreach (AttributeEnumeration attrEnum in ampCTWD.Options)
              {
                if (selectedOffset == attrEnum.EnumString)
                {
                  if (controller.SelectedCTWDAmperageChanged(wcmod.wcObj, attrEnum.EnumValue))
                  {
                    controller.SetCTWDAmperage(wcmod.wcObj, (byte)attrEnum.EnumValue);
                    resetRequired = true;
                  }
                  break;
                }
              }
            }
          }
          if (hasSystemTypeSelection)
          {
            string selectedIndex = (string)cbSystemTypeSelection.SelectedItem;
            if (selectedIndex != null)
            {
              foreach (AttributeEnumeration attrEnum in systemType.Options)
              {
                if (selectedIndex == attrEnum.EnumString)
                {
                  if (controller.SelectedSystemTypeChanged(wcmod.wcObj, attrEnum.EnumValue))
                  {
                    controller.SetSelectedSystemType(wcmod.wcObj, (byte)attrEnum.EnumValue);
                    resetRequired = true;
                  }
                  break;
                }
              }
            }
          }
          if (hasSelectWeldSetOptions)
          {
            string selectedIndex = (string)cbWeldSetSelection.SelectedItem;
            if (selectedIndex != null)
            {
              foreach (AttributeEnumeration attrEnum in weldSet.Options)
              {
                if (selectedIndex == attrEnum.EnumString)
                {
                  if (controller.SelectedWeldSetChanged(wcmod.wcObj, attrEnum.EnumValue))
                  {
                    controller.SetSelectedWeldSet(wcmod.wcObj, (byte)attrEnum.EnumValue);
                    bootstrapReset = true;
                  }
                  break;
                }
              }
            }
          }

          if (hasSenseLeadLossActionOptions)
          {
            string selectedIndex = (string)cbSenseLeadLossAction.SelectedItem;
            if (selectedIndex != null)
            {
              foreach (AttributeEnumeration attrEnum in senseLeadLossAction.Options)
              {
                if (selectedIndex == attrEnum.EnumString)
                {
                  if (controller.SelectedSenseLeadLossChanged(wcmod.wcObj, attrEnum.EnumValue))
                  {
                    controller.SetSelectedSenseLeadLoss(wcmod.wcObj, (byte)attrEnum.EnumValue);
                    resetRequired = true;
                  }
                  break;
                }
              }
            }
          }

          if (supportsSleepHibernate)
          {
            SleepHibernateSettings settings = new SleepHibernateSettings();

            settings.UISleepTimeout = (ushort)numUISleepTimeout.Value;
            settings.HibernateTimeout = (ushort)numHibernationTimeout.Value;
            settings.HibernateEnable = chkHibernationEnable.Checked;

            // Sleep/hibernate settings go to the weld-sequencer object, not the weld controller,
            // and are written on every apply without a change check.
            controller.SetSleepHibernateSettings(wcmod.wsObj, settings);
          }

          // The three supervisory timers are written unconditionally, from the check-box state and
          // the timeout in the numeric box.
          controller.SetBurnbackTimer(checkBoxEnableBurnbackTimer.Checked, (double)numBurnbackTimeout.Value);
          controller.SetTouchSenseTimer(checkBoxEnableTouchSenseTimer.Checked, (double)numTouchSenseTimout.Value);
          controller.SetArcStartTimer(checkBoxEnableArcStartTimer.Checked, (double)numArcStartTimeout.Value);

          try
          {
            // Any failure while setting the smart-cooler fault is ignored, so it cannot stop the
            // rest of the apply.
            if (wcmod.hasSmartFault)
            {
              controller.SetSmartCoolerFault(wcmod.wcObj, chkFaultIfNoCooler.Checked);
            }
          }
          catch (Exception)
          {
            // swallow
          }
        }
        catch (ServerException ex)
        {
          // A server or ArcLink error here skips the remaining writes, but execution continues to
          // the reset logic with whatever flags were set so far.
          OnServerException(ex);
        }
        catch (ArcLinkError ex)
        {
          OnArclinkError(ex);
        }

        // The start and end ticks are read one after the other, so their difference is close to
        // zero. The sleep then lasts nearly the whole `EEPROMUpdateTimeInterval`; with 3 ms
        // elapsed, it sleeps the interval minus 3 ms before any reset is issued.
        int ticksStartReset = Environment.TickCount;
        if (resetRequired || bootstrapReset)
        {
          int ticksEndReset = Environment.TickCount;
          logger.Trace($"MiscellaneousForm Before reset - schedule sleep if needed - ticks since the last attribute update {ticksEndReset - ticksStartReset}");
          if (PWMConstants.EEPROMUpdateTimeInterval > ticksEndReset - ticksStartReset)
          {
            System.Threading.Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval - (ticksEndReset - ticksStartReset));
          }

          if (!bootstrapReset)
          {
            editsApplied = true;
            // A reset that needs no bootstrap only re-establishes the connection; `resetCompleted`
            // stays false, so the `finally` block does not reload the module list.
            OnResetConnection();
          }
          else
          {
            int bootstrapTimeout = 1000;
            // The bootstrap reset gets 1000 + 640000 = 641000 ms (about 10.7 minutes) before the
            // delay task wins the race.
            bootstrapTimeout += 640000;
            Task<bool> aTaskWithATimeout = controller.BootstrapReset(wcmod.wsObj);
            Task completedTask = await Task.WhenAny(aTaskWithATimeout, Task.Delay(bootstrapTimeout));
            // Awaiting the winning task rethrows any exception from a faulted bootstrap task into
            // the outer catch blocks; awaiting a completed delay does nothing.
            await completedTask;

            if (completedTask == aTaskWithATimeout)
            {
              editsApplied = true;
              // `Result` cannot block here because this task has already completed. On timeout,
              // `editsApplied` and `resetCompleted` stay false.
              resetCompleted = aTaskWithATimeout.Result;
            }

            Task isReady = controller.WaitUntilSystemReady();
            // The wait for the system to become ready is limited to 10 s, and the result of the
            // wait is not checked.
            _ = await Task.WhenAny(isReady, Task.Delay(10000));
          }
        }

        // The success label is shown only if the system reports ready, whatever writes or resets
        // happened before.
        if (GARSAREXHelper.SystemIsReady())
        {
          OnSetStatusLabel(Localizer.GetLocalizedUIString("msg_settingsSuccess"));
        }
        int ticksEnd = Environment.TickCount;
        logger.Trace($"MiscellaneousForm Before exit - schedule sleep if needed - ticks since the last attribute update {ticksEnd - ticksStartReset}");
        // A second settle delay, measured from the same start tick, so it shrinks by however long
        // the reset took. For a long bootstrap it is skipped entirely.
        if (PWMConstants.EEPROMUpdateTimeInterval > ticksEnd - ticksStartReset)
        {
          System.Threading.Thread.Sleep(PWMConstants.EEPROMUpdateTimeInterval - (ticksEnd - ticksStartReset));
        }

        // With no reset required, reaching this point counts as a successful apply.
        if (resetRequired == false && bootstrapReset == false)
        {
          editsApplied = true;
        }
      }
      catch (ServerException ex)
      {
        OnServerException(ex);
      }
      catch (ArcLinkError ex)
      {
        OnArclinkError(ex);
      }
      catch (Exception ex)
      {
        OnException(ex);
      }
      finally
      {
        logger.Debug("Resume KA");
        ResumeKeepAliveThreadAndNormalErrorHandling();
        gbWeldController.Enabled = true;
        gbSleepHibernate.Enabled = true;
        gbArcTime.Enabled = true;
        gbMachineTime.Enabled = true;

        // The module list and fields are reloaded only when a reset was expected and a bootstrap
        // reset reported completion. In every other case the existing controls are re-enabled from
        // the current `has…` flags.
        if ((someResetIsRequred && resetCompleted))
        {
          moduleList = controller.GetModuleList();
          DisplayModuleSelection();
          UpdateFields();
        }
        else
        {
          cbSystemTypeSelection.Enabled = (cbSystemTypeSelection.Items.Count > 1 && hasSystemTypeSelection);
          lblSystemTypeSelection.Enabled = hasSystemTypeSelection;
          cbWeldSetSelection.Enabled = (cbWeldSetSelection.Items.Count > 1 && hasSelectWeldSetOptions);
          lblWeldSetSelection.Enabled = hasSelectWeldSetOptions;
          cbAmpCTWDSelection.Enabled = (cbAmpCTWDSelection.Items.Count > 1 && hasAmpCTWDOptions);
          lblAmpCTWDSelection.Enabled = hasAmpCTWDOptions;
          chkWorkpointAmps.Enabled = !GARSAREXHelper.IsTrueEnergy && hasWorkpointTrimOptions;
          chkTrimVolts.Enabled = !GARSAREXHelper.IsTrueEnergy && hasWorkpointTrimOptions;

          // The auto-drive dependent controls are enabled only when auto-drive exists and its
          // cached value is on. Retract ramping also needs touch-retract starting, either on the
          // device or checked in the UI.
          chkAutoDriveEnable.Enabled = (hasAutoDrive && theAutoDriveEnabledValue);
          chkTouchRetractStarting.Enabled = (hasTouchRetractStartingEnabled && (hasAutoDrive && theAutoDriveEnabledValue));
          chkRetractStartRamping.Enabled = (hasRetractStartRampingEnabled && hasTouchRetractStartingEnabled && (theTouchRetractStartingEnabledValue || chkTouchRetractStarting.Checked) && (hasAutoDrive && theAutoDriveEnabledValue));
          cbEnableAutoDriveRollSelection.Enabled = (hasEnableAutoDriveRollSelection && (hasAutoDrive && theAutoDriveEnabledValue));

          chkShowDays.Enabled = true;

          btnSyncTime.Enabled = !pbCloudHelp.Enabled;
          btnResetArcTime.Enabled = !lookingAtBackup;
          btnApply.Enabled = hasWeldControllerOptions && !lookingAtBackup;
        }
        if (editsApplied == true)
        {
          // `modified` is cleared only when the edits are known to be applied, so a bootstrap that
          // timed out or an exception keeps the form marked as changed.
          modified = false;
        }
        Cursor = Cursors.Default;
        suspendUI = false;
      }
      return true;
    }

    /// <summary>
    /// `async void` event handler: it disables the form's controls around the apply and reports any
    /// exception itself, because nothing awaits this method.
    /// </summary>
    private async void btnApply_Click(object sender, EventArgs e)
    {
      try
      {
        OnDisableControls();
        _ = await ApplySettingsAsync();
      }
      catch (Exception ex)
      {
        OnException(ex);
      }
      finally
      {
        OnEnableControls();
      }
    }

    /// <summary>
    /// Reports whether the UI differs from the device in any setting that needs a reset. It also
    /// returns the device's workpoint-in-amps and trim-in-volts values for the later change checks.
    /// Unlike the apply path, a changed weld set is counted here as an ordinary reset.
    /// </summary>
    private bool IsSomeKindOfResetRequired(PowerWaveManagerWeldContModule wcmod, out bool workPointInAmpsValue, out bool trimVoltsValue)
    {
      bool resetRequired = false;
      string selection = string.Empty;

      // These device reads happen before any comparison, so an exception here means neither out
      // value was assigned by a completed call. The caller then treats the reset as required.
      workPointInAmpsValue = ReadWeldController.GetWorkpointInAmps(wcmod.wcObj);
      if (workPointInAmpsValue != chkWorkpointAmps.Checked)
      {
        resetRequired = true;
      }

      trimVoltsValue = ReadWeldController.TrimInVolts(wcmod.wcObj);
      if (trimVoltsValue != chkTrimVolts.Checked)
      {
        resetRequired = true;
      }

      if (hasAutoDrive)
      {
        // The auto-drive change comes from a flag kept by the form, not from a device read.
        if (theAutoDriveEnabledModified)
        {
          resetRequired = true;
        }
      }

      if (hasAmpCTWDOptions)
      {
        selection = (string)cbAmpCTWDSelection.SelectedItem;
        if (selection != null)
        {
          foreach (AttributeEnumeration attrEnum in ampCTWD.Options)
          {
            if (selection == attrEnum.EnumString)
            {
              if (controller.SelectedCTWDAmperageChanged(wcmod.wcObj, attrEnum.EnumValue))
              {
                resetRequired = true;
              }
              break;
            }
          }
        }
      }

      if (hasSystemTypeSelection)
      {
        selection = (string)cbSystemTypeSelection.SelectedItem;
        if (selection != null)
        {
          foreach (AttributeEnumeration attrEnum in systemType.Options)
          {
            if (selection == attrEnum.EnumString)
            {
              if (controller.SelectedSystemTypeChanged(wcmod.wcObj, attrEnum.EnumValue))
              {
                resetRequired = true;
              }
              break;
            }
          }
        }
      }

      if (hasSelectWeldSetOptions)
      {
        selection = (string)cbWeldSetSelection.SelectedItem;
        if (selection != null)
        {
          foreach (AttributeEnumeration attrEnum in weldSet.Options)
          {
            if (selection == attrEnum.EnumString)
            {
              if (controller.SelectedWeldSetChanged(wcmod.wcObj, attrEnum.EnumValue))
              {
                resetRequired = true;
              }
              break;
            }
          }
        }
      }

      if (hasSenseLeadLossActionOptions)
      {
        selection = (string)cbSenseLeadLossAction.SelectedItem;
        if (selection != null)
        {
          foreach (AttributeEnumeration attrEnum in senseLeadLossAction.Options)
          {
            if (selection == attrEnum.EnumString)
            {
              if (controller.SelectedSenseLeadLossChanged(wcmod.wcObj, attrEnum.EnumValue))
              {
                resetRequired = true;
              }
              break;
            }
          }
        }
      }
      return resetRequired;
    }

    /// <summary>
    /// Shows the help text for the clicked icon: its `Tag` is a localization key, which is
    /// converted with `Convert.ToString` and looked up. The tooltip appears 4 px right of and below
    /// the cursor and stays for up to 60000 ms (one minute).
    /// </summary>
    private void HelpButtonClick(object sender, EventArgs e)
    {
      System.Drawing.Point p = ((Control)sender).PointToClient(Cursor.Position);

      p.X = p.X + 4;
      p.Y = p.Y + 4;

      toolTip1.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender, p, 60000);
    }

    /// <summary>
    /// Hides the tooltip and clears all tooltip associations as the pointer leaves the help icon.
    /// </summary>
    private void HelpButtonMouseLeave(object sender, EventArgs e)
    {
      toolTip1.Hide((Control)sender);
      toolTip1.RemoveAll();
    }

    /// <summary>
    /// Resizes the help tooltip only for cultures flagged as needing it, and only when the tooltip
    /// is wider than the associated control's `MaximumSize`. A `MaximumSize` width of 0 means no
    /// limit is set, so no resizing happens then.
    /// </summary>
    private void toolTip1_Popup(object sender, PopupEventArgs e)
    {
      if (!Localizer.CultureRequiresHelpWithFlyOverSizing)
      {
        return;
      }
      System.Drawing.Font fnt = e.AssociatedControl.Font;
      if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width)
      {
        if (e.AssociatedControl.MaximumSize.Width > 0)
        {
          e.ToolTipSize = UILocalizer.AdjustFlyoverHelpSize(toolTip1.GetToolTip(e.AssociatedControl), ((ToolTip)sender).ToolTipTitle, e.AssociatedControl.Font, e.ToolTipSize, e.AssociatedControl.MaximumSize, e.AssociatedControl.MinimumSize, toolTip1.IsBalloon);
        }
      }
    }
  }
}
