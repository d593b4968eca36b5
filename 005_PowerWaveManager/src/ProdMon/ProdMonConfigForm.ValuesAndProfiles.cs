using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using NLog;
using NLog.Fluent;
using NLog.Targets;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.ProdMonClasses;

namespace PowerWaveManager.ProdMon
{
	public partial class ProdMonConfigForm : PowerWaveManagerForm
	{
		private void UpdateValues()
		{
			// With no production monitoring modules there is nothing to read, so the form keeps
			// whatever it already shows.
			if (this.pmModuleList.Count == 0)
			{
				return;
			}
			try
			{
				Cursor = Cursors.WaitCursor;
				// Tag is set to 1 while controls are filled so change handlers that check it can
				// exit early; the finally block always resets it to 0, even on the early return
				// below.
				this.Tag = 1;

				// A negative index means no module is selected; returning here still runs the
				// finally block, restoring the cursor and Tag.
				if (GetModuleSelectedIndex() < 0)
				{
					return;
				}
				int pmObjNum = pmModuleList[GetModuleSelectedIndex()].PmObj;

				double numericUpDownValue;

				if (prodMonRev <= 4)
				{
					// Both revision branches set the same maximum and differ only in the part
					// serial length, 16 characters up to revision 4 and 32 above it.
					udAmperageLimitTol.Maximum = udVoltageLimitTol.Maximum = udWFSLimitTol.Maximum = udWeldScoreLimitTol.Maximum = (decimal)1310.0;
					this.txtPartSerialNo.MaxLength = 16;
				}
				else
				{
					udWeldScoreLimitTol.Maximum = udAmperageLimitTol.Maximum = udVoltageLimitTol.Maximum = udWFSLimitTol.Maximum = (decimal)1310.0;
					this.txtPartSerialNo.MaxLength = 32;
				}

				// Limits are always shown as enabled here; enableAllLimitControls also forces this
				// checkbox on and disables it.
				chkEnableLimits.Checked = true;

				this.chkEnableT.Enabled = this.chkEnableV.Enabled = this.chkEnableW.Enabled = this.chkEnableA.Enabled = true;

				// PM4 or greater is required to set the discard start and end, individual T, V, W A PM limits controls are visible.
				if (prodMonRev <= 4)
				{
					// Revisions 4 and below get an upgrade notice on every load, and the weld
					// score checkbox stays disabled.
					UserMessage.Display(Localizer.GetLocalizedUIString("config_msgUpgradeRevision"), String.Empty, FormStartPosition.CenterParent, SystemIcons.Information);
					chkEnableS.Enabled = false;
					this.chkEnableT.Enabled = this.chkEnableA.Enabled = this.chkEnableV.Enabled = this.chkEnableW.Enabled = true;
				}
				else
				{
					chkEnableS.Enabled = true;
					// by default disable the individual Volt, WFS, and Amperage controls if weld score is enabled
					this.chkEnableA.Enabled = this.chkEnableV.Enabled = false;
					enableAllLimitControls();
				}

				// Weld score support needs both a master module and machine support; it gates the
				// weld score controls, reads and TrueEnergy reset below.
				haveWeldScore = masterModuleIndex > -1 && GARSAREXHelper.MachineHasWeldScore();

				this.udWeldScoreLimitTol.Enabled = this.lblWeldScoreLimAct.Enabled = this.cbWeldScoreLimit.Enabled = this.udWeldScoreWLP.Enabled = haveWeldScore;

				this.rbProfileMemory.Visible = this.hlpProfileMemory.Visible = pmModuleList[GetModuleSelectedIndex()].UiObjs.Count > 0;
				this.rbProfileAI.Visible = this.hlpProfileAI.Visible = pmModuleList[GetModuleSelectedIndex()].AiObjs.Count > 0;

				bool profileMemory = false;
				bool profileAI = false;
				bool profileWorkpoint;
				// Determine which RadioButton to select
				if (pmModuleList[GetModuleSelectedIndex()].AiObjs.Count > 0)
				{
					try
					{
						// If the AI profile attribute cannot be read, the AI choice is hidden and
						// profileAI stays false, so the selection falls through to the next
						// source.
						profileAI = GARSAREXHelper.BLConnection.ReadBooleanAttribute(pmModuleList[GetModuleSelectedIndex()].AiObjs[0], (GARSAREX.ArcLink.Attributes.DeviceNetInterface)516);
					}
					catch
					{
						// Hide irrelevant onscreen choices presented to users
						this.rbProfileAI.Visible = this.hlpProfileAI.Visible = false;
					}
				}
				if (pmModuleList[GetModuleSelectedIndex()].UiObjs.Count > 0)
				{
					try
					{
						profileMemory = GARSAREXHelper.BLConnection.ReadBooleanAttribute(pmModuleList[GetModuleSelectedIndex()].UiObjs[0], (GARSAREX.ArcLink.Attributes.UserInterface)30821);
					}
					catch
					{
						// Hide irrelevant onscreen choices presented to users
						this.rbProfileMemory.Visible = this.hlpProfileMemory.Visible = false;
					}
				}
				// Unlike the AI and memory reads, this read has no local catch, so a failure here
				// aborts the whole load through the outer handlers.
				profileWorkpoint = GARSAREXHelper.BLConnection.ReadBooleanAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1062);
				// only set the profile to be active in the form if we found the name
				// if no name was found, the set is probably empty, and none of the radio buttons would be selected until the user clicks on Activate for one of them
				if (profileAI)
				{
					this.rbProfileAI.Checked = true;
				}
				else if (profileMemory)
				{
					this.rbProfileMemory.Checked = true;
				}
				else if (profileWorkpoint)
				{
					this.rbProfileWorkpoint.Checked = true;
				}
				else
				{
					this.rbProfileExternal.Checked = true;
				}

				// No need to read profile status, any profiles we could add to the gui on powerwave (we only support 1 though) would be active and the gui doesn't setup a list.
				UInt16 rawData;

				rawData = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1010);
				// The raw limit action is used only when it is below item count plus one, so a
				// value equal to the item count still reaches ConvertLimitActionToSelection; any
				// larger value leaves the previous selection in place.
				if (rawData < (cbDurationLimit.Items.Count + 1))
				{
					cbDurationLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)rawData);
				}
				rawData = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1020);
				if (rawData < (cbAmperageLimit.Items.Count + 1))
				{
					cbAmperageLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)rawData);
				}
				// The attribute holds the tolerance in fiftieths, so a raw 125 divided by 50.0
				// gives 2.5; the same scale is used for voltage, WFS and weld score tolerances.
				numericUpDownValue = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1021) / 50.0;
				// Rounding before the cast keeps the decimal at one place, matching the
				// one-decimal display; a value above the control's Maximum of 1310 would make the
				// Value assignment throw and end the whole load in the catch blocks.
				numericUpDownValue = Math.Round(numericUpDownValue, 1, MidpointRounding.AwayFromZero);  // Need to round to 1 decimal place
				udAmperageLimitTol.Value = (decimal)numericUpDownValue;

				rawData = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1030);
				if (rawData < (cbVoltageLimit.Items.Count + 1))
				{
					cbVoltageLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)rawData);
				}
				numericUpDownValue = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1031) / 50.0;
				numericUpDownValue = Math.Round(numericUpDownValue, 1, MidpointRounding.AwayFromZero);  // Need to round to 1 decimal place
				udVoltageLimitTol.Value = (decimal)numericUpDownValue;

				rawData = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1040);
				if (rawData < (cbWFSLimit.Items.Count + 1))
				{
					cbWFSLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)rawData);
				}
				numericUpDownValue = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1041) / 50.0;
				numericUpDownValue = Math.Round(numericUpDownValue, 1, MidpointRounding.AwayFromZero);  // Need to round to 1 decimal place
				udWFSLimitTol.Value = (decimal)numericUpDownValue;

				// Repeated here so the weld score controls match haveWeldScore after the tolerance
				// reads above.
				this.udWeldScoreLimitTol.Enabled = this.lblWeldScoreLimAct.Enabled = this.cbWeldScoreLimit.Enabled = this.udWeldScoreWLP.Enabled = haveWeldScore;

				// Weld score limit and tolerance are only read on revision 5 and above with weld
				// score present; otherwise the controls keep their previous values.
				if (haveWeldScore && prodMonRev > 4)
				{
					rawData = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1101);
					if (rawData < (cbWeldScoreLimit.Items.Count + 1))
					{
						cbWeldScoreLimit.SelectedIndex = ProdMonConfig.ConvertLimitActionToSelection((LimitAction)rawData);
					}

					numericUpDownValue = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1102) / 50.0;
					numericUpDownValue = Math.Round(numericUpDownValue, 1, MidpointRounding.AwayFromZero);  // Need to round to 1 decimal place
					this.udWeldScoreLimitTol.Value = (decimal)numericUpDownValue;
				}

				// The weld limit parameter controls are both enabled and made visible only when
				// the active module supports them, and fully hidden otherwise.
				if (activePMSupportsWLP)
				{
					this.lblWLP.Enabled = this.hlpWLP.Enabled = this.udWeldScoreWLP.Enabled = this.udWFSWLP.Enabled = this.udVoltWLP.Enabled = this.udDurationWLP.Enabled = this.udCurrentWLP.Enabled = true;
					this.lblWLP.Visible = this.hlpWLP.Visible = this.udWeldScoreWLP.Visible = this.udWFSWLP.Visible = this.udVoltWLP.Visible = this.udDurationWLP.Visible = this.udCurrentWLP.Visible = true;

					numericUpDownValue = GARSAREXHelper.BLConnection.ReadByteAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1122);
					this.udCurrentWLP.Value = (decimal)numericUpDownValue;

					numericUpDownValue = GARSAREXHelper.BLConnection.ReadByteAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1121);
					this.udDurationWLP.Value = (decimal)numericUpDownValue;

					numericUpDownValue = GARSAREXHelper.BLConnection.ReadByteAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1123);
					this.udVoltWLP.Value = (decimal)numericUpDownValue;

					numericUpDownValue = GARSAREXHelper.BLConnection.ReadByteAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1125);
					this.udWeldScoreWLP.Value = (decimal)numericUpDownValue;

					numericUpDownValue = GARSAREXHelper.BLConnection.ReadByteAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1124);
					this.udWFSWLP.Value = (decimal)numericUpDownValue;
				}
				else
				{
					this.lblWLP.Enabled = this.hlpWLP.Enabled = this.udWeldScoreWLP.Enabled = this.udWFSWLP.Enabled = this.udVoltWLP.Enabled = this.udDurationWLP.Enabled = this.udCurrentWLP.Enabled = false;
					this.lblWLP.Visible = this.hlpWLP.Visible = this.udWeldScoreWLP.Visible = this.udWFSWLP.Visible = this.udVoltWLP.Visible = this.udDurationWLP.Visible = this.udCurrentWLP.Visible = false;
				}

				if (activePMSupportsRequiredLimits)
				{
					this.UpdateRequiredLimitsCheckboxes(pmObjNum);
					this.DisplayAsteriskForRequiredLimits(pmObjNum);
				}

				// On TrueEnergy machines every limit action is reset to the first entry regardless
				// of what was read from the device.
				if (GARSAREXHelper.IsTrueEnergy)
				{
					this.cbDurationLimit.SelectedIndex = this.cbWFSLimit.SelectedIndex = 0;
					this.cbVoltageLimit.SelectedIndex = this.cbAmperageLimit.SelectedIndex = 0;
					if (haveWeldScore && prodMonRev > 4)
					{
						this.cbWeldScoreLimit.SelectedIndex = 0;
					}
				}

				// Read and display metal density and wire weight data for each wire drive module
				if (formController.ProdMonMultipleWireDrivesSupported)  // ANY_UPDATER_OR_IP_SENSE_PI
				{
					ReadWirePackageSettings(myFeederModule);
				}
				else
				{
					// This section of the code execute for single wire drive systems AND for older configuration systems
					List<AttributeEnumeration> enumerationValues = GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(pmObjNum, 1056);
					// The density list is rebuilt from the device's enumeration each load so the
					// indices match the values read next.
					this.cbMetalDensity.Items.Clear();
					this.cbMetalDensity.Items.AddRange(enumerationValues.ToArray());
					int density = GARSAREXHelper.BLConnection.ReadShortAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1056);
					// A density index outside the list leaves no new selection, but the text box
					// enablement below still uses the raw value.
					if (density < cbMetalDensity.Items.Count)
					{
						cbMetalDensity.SelectedIndex = density;
					}
					// Index 0 is the custom density entry, the only case where the density value
					// can be typed.
					this.txtMetalDensity.Enabled = ((density == 0) ? true : false); // Internal metal density, init metal density value
					this.txtMetalDensity.Text = GARSAREXHelper.BLConnection.ReadFloatAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1055).ToString("0.######");

					// With more than one wire drive, weights are not shown per drive, so
					// placeholders are displayed and the consumable serial controls are hidden.
					if (wireDriveModuleList.Count > 1)
					{
						this.txtInitialWeight.Text = "----";
						this.txtCurrentWeight.Text = "----";
						this.txtWarningWeight.Text = "----";
						this.txtWireDiameter.Text = GARSAREXHelper.BLConnection.ReadAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1054);

						this.lblConsSerialNum.Visible = false;
						this.txtConsSerialNum.Enabled = this.txtConsSerialNum.Visible = false;
						this.lblWireDriveName.Visible = false;
					}
					else
					{
						this.txtInitialWeight.Text = GARSAREXHelper.BLConnection.ReadFloatAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1051).ToString("0.##");
						this.txtCurrentWeight.Text = GARSAREXHelper.BLConnection.ReadFloatAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1050).ToString("0.##");
						this.txtWarningWeight.Text = GARSAREXHelper.BLConnection.ReadFloatAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1052).ToString("0.##");
						this.txtWireDiameter.Text = GARSAREXHelper.BLConnection.ReadAttribute(pmObjNum, (GARSAREX.ArcLink.Attributes.ProductionMonitoring)1054);

						// The minimum of the current weight attribute is kept so later entries can
						// be compared against the device's lower bound.
						currentConsumLowLimit = GARSAREXHelper.BLConnection.ReadFloatAttribute(pmObjNum, 1050, WeldSeqState.WS_PREWELD, Property.MINIMUM, false);
					}
				}

				// Operator and consumable serial numbers need revision 5 or above; the part serial
				// number needs revision 3 or above.
				this.gbOperSerialNo.Enabled = this.gbConsSerialNo.Enabled = prodMonRev > 4;

				this.gbPartSerialNo.Enabled = prodMonRev > 2;
				if (prodMonRev > 2)
				{
					this.lblPartSerialNo.Text = GARSAREXHelper.BLConnection.ReadStringAttribute(pmObjNum, 1070, WeldSeqState.WS_PREWELD, Property.VALUE, Encoding.UTF8).Trim();
				}
				if (prodMonRev > 4)
				{
					this.lblOperSerialNo.Text = GARSAREXHelper.BLConnection.ReadStringAttribute(pmObjNum, 1089, WeldSeqState.WS_PREWELD, Property.VALUE, Encoding.UTF8).Trim();
					this.lblConsSerialNo.Text = GARSAREXHelper.BLConnection.ReadStringAttribute(pmObjNum, 1090, WeldSeqState.WS_PREWELD, Property.VALUE, Encoding.UTF8).Trim();
				}
				// Create a profile limits object for each profile
				profileLimits.Clear();
				// Profiles beyond what the machine currently holds are still added to the list,
				// but with default values because Read is skipped for them.
				int maxProfiles = CommonHelpers.MachineNumberOfProfilesCurrently(pmObjNum);
				if (logger.IsDebugEnabled)
				{
					Trace.WriteLine(String.Format("ProdMonConfigForm.UpdateValues this.NumberOfProfiles: {0}, number of profiles currently on the machine: {1}", this.formController.NumberOfProfiles, maxProfiles));
					//wait for the arclink object, if it is not already ready
					GARSAREXHelper.ArcLinkObjectIsReady(pmObjNum);
					Trace.Write("ProdMonConfigForm.UpdateValues read profiles:");
				}
				for (int index = 0; index < this.formController.NumberOfProfiles; index++)
				{
					ProductionMonitoringProfileLimits prodMonProfile = new ProductionMonitoringProfileLimits(index);
					if (index < maxProfiles)
					{
						prodMonProfile.Read(pmObjNum, prodMonRev);
					}
					this.profileLimits.Add(prodMonProfile);
				}
				logger.Trace(String.Empty);

				//Update the tree view
				logger.Trace("ProdMonConfigForm.UpdateValues set tree node:");
				populateProfileTree();
				logger.Trace(String.Empty);

				// Selecting the first node raises AfterSelect, which loads that profile's limits
				// into the controls; Nodes[0] assumes the tree has at least one profile.
				this.treeProfiles.SelectedNode = this.treeProfiles.Nodes[0];
				this.Tag = 1;
				//the event handler will still fire, though it will exit immediately
				logger.Trace(String.Format("ProdMonConfigForm.UpdateValues: selectedNode {0}", this.treeProfiles.SelectedNode));
				// Tag is cleared after the selection so later user edits are tracked again.
				this.Tag = 0;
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
				Cursor = Cursors.Default;
				this.Tag = 0;
			}
		}

		/// <summary>
		/// Track when the user makes changes to the configuration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbProfileWorkpoint_CheckedChanged(object sender, EventArgs e)
		{
			this.settingsModified = true;
		}

		/// <summary>
		/// Mark that changes have been made
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbMetalDensity_SelectedIndexChanged(object sender, EventArgs e)
		{
			// enable density dropdown if custom is selected
			if (!lookingAtBackup)
				this.txtMetalDensity.Enabled = (cbMetalDensity.SelectedIndex == 0) ? true : false;

			wdSettingsModified = true;
		}

		/// <summary>
		/// Set the background color of the combo boxes based on their value
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbLimitAction_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cbLimitAction = (ComboBox)sender;
			// None keeps the normal background, Warn shows gold and any other action shows
			// orange-red, so the severity is visible at a glance.
			if (ProdMonConfig.ConvertSelectionToLimitAction(cbLimitAction.SelectedIndex) == LimitAction.None)
			{
				cbLimitAction.BackColor = SystemColors.Window;
			}
			else if (ProdMonConfig.ConvertSelectionToLimitAction(cbLimitAction.SelectedIndex) == LimitAction.Warn)
			{
				cbLimitAction.BackColor = Color.Gold;
			}
			else
			{
				cbLimitAction.BackColor = Color.OrangeRed;
			}

			// Forwarding to the shared handler marks the configuration as modified like any other
			// limit edit.
			LimitSetting_ValueChanged(this, EventArgs.Empty);
		}

		private void btnReplenish_Click(object sender, EventArgs e)
		{
			// Nothing is marked modified when the weight is already at its initial value.
			if (txtCurrentWeight.Text == txtInitialWeight.Text)
			{
				return;
			}
			this.txtCurrentWeight.Text = (this.txtInitialWeight.Text);

			// Since the user is programming this form, mark that the settings have been modified to they will be saved if they click Configure
			this.wdSettingsModified = true;
		}

		/// <summary>
		/// Load the limits for the selected profile when the profile tree node is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeProfiles_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node == null)
			{
				//this shouldn't happen
				return;
			}
			int profile = e.Node.Index;

			// Tag is held at 1 so the checkbox and value assignments below do not mark the
			// settings as modified.
			this.Tag = 1;
			//the event handler will still fire, though it will exit immediately
			try
			{
				gbProfileLimits.Text = String.Format(Localizer.GetLocalizedUIString("pmcfg_gbProfileLimits"), (profile + 1).ToString());
				this.chkEnableLimits.Checked = profileLimits[profile].LimitsEnabledAll;

				this.chkEnableA.Checked = profileLimits[profile].LimitsEnabledA;
				this.chkEnableS.Checked = profileLimits[profile].LimitsEnabledS;
				this.chkEnableT.Checked = profileLimits[profile].LimitsEnabledT;
				this.chkEnableV.Checked = profileLimits[profile].LimitsEnabledV;
				this.chkEnableW.Checked = profileLimits[profile].LimitsEnabledW;
				this.chkDiscardStartEnd.Checked = profileLimits[profile].DiscardStartPlusEnd;
				this.chkDiscardStartEnd.Text = String.Format(Localizer.GetLocalizedUIString("pmcfg_chkDiscardStartEnd"),
					profileLimits[profile].discardStartEndText);
				this.udStartDelay.Value = profileLimits[profile].startDelayRounded;
				this.udEndDelay.Value = profileLimits[profile].endDelayRounded;
				this.txtMinDuration.Text = profileLimits[profile].durationLowText;
				this.txtMaxDuration.Text = profileLimits[profile].durationHighText;
				this.txtMinA.Text = profileLimits[profile].amperageLowText;
				this.txtMaxA.Text = profileLimits[profile].amperageHighText;
				this.txtMinV.Text = profileLimits[profile].voltageLowText;
				this.txtMaxV.Text = profileLimits[profile].voltageHighText;
				this.txtMinW.Text = profileLimits[profile].wfsLowText;
				this.txtMaxW.Text = profileLimits[profile].wfsHighText;
				if (haveWeldScore)
				{
					// A zero stored weld score low limit is replaced by the control's minimum so
					// the assignment below stays within range.
					if (Math.Abs(profileLimits[profile].weldScoreLow) < double.Epsilon)
						profileLimits[profile].weldScoreLow = (double)udMinWeldScore.Minimum;
					this.udMinWeldScore.Value = profileLimits[profile].weldScoreLowRounded;
				}
				// For a profile whose weld score sector entry is not valid, weld score cannot be
				// toggled, and edits are denied when it is currently off.
				if (formController.WeldScoreSector != null && haveWeldScore && !formController.WeldScoreSector.profiles[profile].valid)
				{
					this.chkEnableS.Enabled = false;
					denyWeldScoreEdits = !chkEnableS.Checked;
				}
				else
				{
					this.chkEnableS.Enabled = haveWeldScore;
					denyWeldScoreEdits = false;
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
			// calling the function to enable or disable all the limits controls needs to be done after assigning the values above
			enableAllLimitControls();
			this.Tag = 0;
		}


		private void enableAllLimitControls()
		{
			// enablement of other limits in disabled if the entire group of limits is disabled
			// we force the limits to be enabled for V6
			chkEnableLimits.Enabled = false;
			chkEnableLimits.Checked = true;

			gbProfileLimits.Enabled = this.chkEnableLimits.Checked;

			if (!gbProfileLimits.Enabled)
			{
				// do not need to continue if the limits are disabled
				return;
			}

			// if there is no weld score the user cannot enable it
			this.chkEnableS.Enabled = haveWeldScore && !denyWeldScoreEdits;
			// if there is not weld score hide the weld score
			this.lblMinWeldScore.Enabled = this.udMinWeldScore.Enabled = (haveWeldScore && chkEnableS.Checked);
			if (!haveWeldScore)
			{
				chkEnableS.Checked = false;
			}


			if (prodMonRev > 4)
			{
				// Prod monitoring revision 5 or greater
				if (!lookingAtBackup)
				{
					// when weld score is turned off, the volt, wfs and amperage is always on, therefore the amperage, volt and wfs limits controls are always on.
					// when weld score is turned on, the user can choose whether to turn on the volt and wfs or T
					// but the amperage must always be on per requirements
					// so there are two cases:
					// Case 1: when weld score is turned off, all t, w, v and a limits controls are turned on
					// Case 2: when weld score is turned on:
					// Case 2.1: w limits control is always turned on
					// Case 2.2: amperage limits control is always turned off
					// Case 2.3: t limits control and volt limits control can be both on or both off
					this.chkDiscardStartEnd.Enabled = true;

					// Without weld score every individual limit checkbox can be changed.
					if (!haveWeldScore)
					{
						// case 1: weld score is turned OFF, volt, amperage and T doesnt depends on weld score.
						// all the limits controls can be enabled either way
						this.chkEnableT.Enabled = true;
						this.chkEnableA.Enabled = true;
						this.chkEnableV.Enabled = true;
						this.chkEnableW.Enabled = true;

					}
					else if (chkEnableS.Checked)
					{
						// case 2: weld score is turned ON
						// case 2.1 and 2.2: volt and amperage limits controls are turned OFF. Wfs limits control is always ON
						this.chkEnableA.Enabled = false;
						this.chkEnableV.Enabled = false;
						this.chkEnableW.Enabled = true;
					}
					else
					{
						// case 2.3 and weld score is ON: weld score depends on T and V (which WEL calculates internally), 
						// so if weld score is turned ON first, the user won't be able to turn V and T ON
						this.chkEnableT.Enabled = true;
						this.chkEnableA.Enabled = true;
						this.chkEnableV.Enabled = true;
						this.chkEnableW.Enabled = true;
					}

					// turn W, V, and T enabled or disabled for each individual limit
					EnableTAVWLimitsControls();
				}
				else
				{
					// a backup is only viewed, so none of the limits can be edited
					this.chkEnableLimits.Enabled = this.udStartDelay.Enabled = this.udEndDelay.Enabled = this.chkDiscardStartEnd.Enabled
						= this.udMinWeldScore.Enabled = this.chkEnableS.Enabled = this.txtMinDuration.Enabled = this.txtMaxDuration.Enabled
						= this.chkEnableT.Enabled = this.txtMinA.Enabled = this.txtMaxA.Enabled = this.chkEnableA.Enabled
						= this.txtMinV.Enabled = this.txtMaxV.Enabled = this.chkEnableV.Enabled = this.txtMinW.Enabled
						= this.txtMaxW.Enabled = this.chkEnableW.Enabled = false;
				}

			}// End of if prod mon revision greater than 4
			else
			{
				// all the other prod mon revisions
				if (!lookingAtBackup)
				{
					// because revision 4 and below doesnt have weld score, the individual limit check boxes cannot be changed
					this.chkEnableA.Enabled = this.chkEnableT.Enabled = this.chkEnableV.Enabled = this.chkEnableW.Enabled
						= this.chkDiscardStartEnd.Enabled = this.chkEnableS.Enabled = false;

					// all the individual limits are editable
					this.lblTimeLim.Enabled = this.txtMinDuration.Enabled = this.lblTo1.Enabled = this.txtMaxDuration.Enabled
						= this.lblAmpLim.Enabled = this.txtMinA.Enabled = this.lblTo2.Enabled = this.txtMaxA.Enabled
						= this.lblVoltLim.Enabled = this.txtMinV.Enabled = this.lblTo3.Enabled = this.txtMaxV.Enabled
						= this.lblWfsLim.Enabled = this.txtMinW.Enabled = this.lblTo4.Enabled = this.txtMaxW.Enabled = true;
				}
				else
				{
					// a backup is only viewed, so none of the limits can be edited
					this.chkEnableLimits.Enabled = this.udStartDelay.Enabled = this.udEndDelay.Enabled = this.chkDiscardStartEnd.Enabled
						= this.udMinWeldScore.Enabled = this.chkEnableS.Enabled = this.txtMinDuration.Enabled = this.txtMaxDuration.Enabled
						= this.chkEnableT.Enabled = this.txtMinA.Enabled = this.txtMaxA.Enabled = this.chkEnableA.Enabled
						= this.txtMinV.Enabled = this.txtMaxV.Enabled = this.chkEnableV.Enabled = this.txtMinW.Enabled
						= this.txtMaxW.Enabled = this.chkEnableW.Enabled = false;
				}

			}//End of if prod mon prod revision less than 5, else
		}//End of enable all limit controls

		/// <summary>
		/// Each call ties a limit's label and min and max fields to the state of its enable
		/// checkbox.
		/// </summary>
		private void EnableTAVWLimitsControls()
		{
			EnableIndividualLimitsControls(this.chkEnableT, this.lblTimeLim, this.txtMinDuration, this.lblTo1, this.txtMaxDuration);
			EnableIndividualLimitsControls(this.chkEnableA, this.lblAmpLim, this.txtMinA, this.lblTo2, this.txtMaxA);
			EnableIndividualLimitsControls(this.chkEnableV, this.lblVoltLim, this.txtMinV, this.lblTo3, this.txtMaxV);
			EnableIndividualLimitsControls(this.chkEnableW, this.lblWfsLim, this.txtMinW, this.lblTo4, this.txtMaxW);
		}
	}//End of prod mon form class
}//End of proc mon name space
