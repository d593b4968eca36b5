/*
 * Runs the feeder diagnostics dialog. ConfigureUI reads starting values through controller and
 * picks the module-selection and model controls from treeGroupID and the module count. It then
 * creates a cancellation token source and starts UpdateDisplayAsync, which loops every 500 ms on
 * the UI thread, fetches data for the selected tab only, and pushes the shared feederData and
 * feederCalData into labels, LEDs, combo boxes and enable and visible states.
 * EnableCalibrationControls and ShowCalibrationControls gate the calibration inputs from flags the
 * loop copies out of feederCalData. FeedHeadDiagForm_FormClosing offers to apply pending edits,
 * may veto the close while fast forward is on, and cancels the token that ends the loop; Dispose
 * then releases that token source.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CustomControls;
using PowerWaveManager.Feedhead;
using PowerWaveManager.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PowerWaveManager.Feedhead
{
	public partial class FeedHeadDiagForm : PowerWaveManagerForm
	{

        /// <summary>
        /// Must run before any polling, because the token source and the loop are only created at
        /// its end.
        /// </summary>
        private void ConfigureUI()
        {
            // The list is filled first so SetFeederModuleComboBox, called after the try block, has
            // items to index into.
            PopulateModuleComboBox();

            try
            {
				// updatingUI stays raised while controls are written from code; the finally block
				// lowers it even when an ArcLinkError cuts the reads short.
				updatingUI = true;

                string str;
                str = controller.ReadColdInchWFS(treeFeederID);
                if (this.udColdInch.Enabled)
                {
					this.udColdInch.Value = (decimal)Convert.ToDouble(string.IsNullOrEmpty(str) ? "0" : str);
                }
				if (this.enableStallFactor)
                {
					// The (sbyte) cast keeps only the low byte as a signed value, so in an
					// unchecked context a reading of 255 becomes -1 and 200 becomes -56, which
					// lets negative settings reach the up-down box.
					this.udStallFactor.Value = (decimal)((sbyte)controller.ReadStallFactor());
                }
				if (this.enableGunOffset)
				{
					// Same signed-byte conversion as the stall factor, gated by enableGunOffset.
					this.udGunOffset.Value = (decimal)((sbyte)controller.ReadGunOffset());
				}
				// These controller calls run before HasPushPullActualWFS is tested just below.
				controller.UpdateLimits();
                controller.SetPushActualWFSSupported();
				controller.SetPushActualMotorCurrentSupported();

				if (!controller.HasPushPullActualWFS)
				{
					// Disposing the TabPage removes it from the tab control, so a feeder without
					// push-pull actual WFS loses the calibration tab for the life of the form.
					this.tabCalibration.Dispose();
					controller.DisableAutoDriveSAControls();
				}

			}
            catch (ArcLinkError a)
            {
                logger.Error(a);
            }
            finally
            {
				updatingUI = false;
			}
            // Picks the module entry that matches the tree selection, now that the list is filled.
            SetFeederModuleComboBox();

            // treeGroupID picks one of three layouts. Positive shows the selector and blink button
            // only for more than one module and always shows the model box. Negative always shows
            // the selector and blink button and hides the model box. Zero shows the selector and
            // blink button only for several modules and the model box only for exactly one; for
            // example, a count of 1 hides the selector and shows the model.
            if (treeGroupID > 0)
            {
                comboModuleSelect.Enabled = lblModuleSelect.Enabled = controller.FeederModuleCount > 1;
                comboModuleSelect.Visible = lblModuleSelect.Visible = comboModuleSelect.Enabled;

                lblWDModel.Enabled = txtWDModel.Enabled = true;
                txtWDModel.Visible = lblWDModel.Visible = txtWDModel.Enabled;

                btnBlinkLight.Visible = controller.FeederModuleCount > 1;
                btnBlinkLight.Enabled = btnBlinkLight.Visible;
            }
            else if (treeGroupID < 0)
            {
                lblModuleSelect.Enabled = btnBlinkLight.Enabled = comboModuleSelect.Enabled = true;
                btnBlinkLight.Visible = comboModuleSelect.Enabled;
                lblModuleSelect.Visible = comboModuleSelect.Enabled;
                comboModuleSelect.Visible = comboModuleSelect.Enabled;

                lblWDModel.Enabled = txtWDModel.Enabled = false;
                txtWDModel.Visible = lblWDModel.Visible = txtWDModel.Enabled;
            }
            else
            {

                comboModuleSelect.Enabled = lblModuleSelect.Enabled = controller.FeederModuleCount > 1;
                lblModuleSelect.Visible = lblModuleSelect.Enabled;
                comboModuleSelect.Visible = lblModuleSelect.Enabled;

                btnBlinkLight.Enabled = controller.FeederModuleCount > 1;
                btnBlinkLight.Visible = btnBlinkLight.Enabled;

                lblWDModel.Enabled = txtWDModel.Enabled = controller.FeederModuleCount == 1;
                txtWDModel.Visible = lblWDModel.Visible = txtWDModel.Enabled;
            }

            // FeedHeadDiagForm_FormClosing cancels this source and Dispose releases it.
            tokenSource = new CancellationTokenSource();
            // The call is not awaited. It runs synchronously up to its first await, and its
            // continuations resume on the UI thread's synchronization context, which is why the
            // loop can touch controls directly.
            UpdateDisplayAsync(tokenSource.Token);
        }

        /// <summary>
        /// Alternative setup that takes gun offset and stall factor from wireFeeder instead of the
        /// controller, hides the module selector and drops the calibration tab; unlike ConfigureUI
        /// it starts no polling loop.
        /// </summary>
        private void ConfigureUIForBackup()
        {
	        controller.DisableAutoDriveSAControls();
			updatingUI = true;
			udGunOffset.Value = (decimal)wireFeeder.GunOffset;
			udStallFactor.Value = (decimal)wireFeeder.StallFactor;
			updatingUI = false;
			tableLayoutPanelModuleSelect.Visible = tableLayoutPanelModuleSelect.Enabled = false;
			tabCalibration.Dispose();
        }

		/// <summary>
		/// Starts at the first entry. Unless both tree IDs are zero, it then uses the index the
		/// controller finds for the feeder and group pair.
		/// </summary>
		private void SetFeederModuleComboBox()
        {
            comboModuleSelect.SelectedIndex = 0;
            if ((this.treeGroupID == 0) && (treeFeederID == 0))
            {
                comboModuleSelect.SelectedIndex = 0;
                return;
            }
		else comboModuleSelect.SelectedIndex = controller.FindSelectedModuleInList(treeFeederID,treeGroupID);
        }

        /// <summary>
        /// Rebuilds the list from controller.GetModuleNames; selecting index 0 expects at least one
        /// name, since a ComboBox throws ArgumentOutOfRangeException for an index past its items.
        /// </summary>
        private void PopulateModuleComboBox()
        {
            comboModuleSelect.Items.Clear();
            foreach (string value in controller.GetModuleNames())
			{
				comboModuleSelect.Items.Add(value);
			}
			comboModuleSelect.SelectedIndex = 0;
        }

		/// <summary>
		/// Reads limits and initial values only when push-pull actual WFS exists, then fits the WFS
		/// command box to the limits in feederCalData.
		/// </summary>
		private void InitializeAutoDriveSACalibration()
		{
			if (controller.HasPushPullActualWFS)
			{
				controller.AutoDriveSACalibaration_ReadLimitsandInitialValues();
			}
			if (controller.HasWFSCommand)
			{
				// Minimum and Maximum are set before Value, and the stored command is first
				// clamped into them, because NumericUpDown rejects a Value outside its range.
				// Example: limits 50 to 700 turn a stored 800 into 700 and a stored 20 into 50.
				udWFSCommand.Minimum = feederCalData.LimWFSCommandLow;
				udWFSCommand.Maximum = feederCalData.LimWFSCommandHigh;
				udWFSCommand.Increment = 1;
				if (feederCalData.WFSCommand > feederCalData.LimWFSCommandHigh)
				{
					feederCalData.WFSCommand = feederCalData.LimWFSCommandHigh;
				}
				if (feederCalData.WFSCommand < feederCalData.LimWFSCommandLow)
				{
					feederCalData.WFSCommand = feederCalData.LimWFSCommandLow;
				}
				udWFSCommand.Value = feederCalData.WFSCommand;
			}
			// Without feedback the box shows dashes; the number uses the invariant culture, so its
			// decimal separator does not follow the PC's locale.
			txtWFSFeedback.Text = feederCalData.HasWFSFeedback ? feederCalData.WFSFeedback.ToString(CultureInfo.InvariantCulture) : "-----";
			if (controller.HasWFSRatioLimits)
			{
				txtRatio.ReadOnly = true;
			}
		}

		/// <summary>
		/// Ends only when the token is cancelled. Each pass fetches data for the selected tab, then
		/// refreshes the controls common to all tabs, and always waits 500 ms in finally before the
		/// next pass.
		/// </summary>
		private async void UpdateDisplayAsync(CancellationToken token)
		{
			TabPage tab;
			tab = tabSettings;

			while (!token.IsCancellationRequested)
			{
				try
				{
					//get the tab control, so that we can only get data for the selected tab
					tab = this.tabControl1.SelectedTab;

					// continue still runs the finally block, so while no feeder is selected or no
					// connection object exists, the loop waits 500 ms and retries instead of
					// spinning.
					if (controller.SelectedFeederExists() == false || GARSAREXHelper.BLConnection == null) continue;
				

					// When disconnected the fetch is skipped, but the common section below still
					// redraws from the last feederData and feederCalData.
					if (controller.Connected())
					{

						//diagnostics
						if (tab == tabDiagnostics)
						{
							await controller.GetDiagnosticData();
							// These diagnostics-only indicators are shown or hidden from the
							// support flags here; the common section later sets their Enabled
							// state again on every pass.
							lblInchingHwF.Enabled = lblInchingHwF.Visible = ledColdInchFwdIO.Enabled = ledColdInchFwdIO.Visible = controller.SupportsInchingFwdIOStatus == true;
							lblInchingHwR.Enabled = lblInchingHwR.Visible = ledColdInchRevIO.Enabled = ledColdInchRevIO.Visible = controller.SupportsInchingRevIOStatus == true;
							if (controller.SupportsSolonoidStatus == false)
							{
								lblSolenoid.Visible = ledSolenoid.Visible = false;
								lblSolenoid.Enabled = ledSolenoid.Enabled = false;
							}
							

							if (controller.SupportsSenseLeadStatus == false)
							{
								lblSenseLead.Enabled = lblSenseLeadPol.Enabled = false;
								lblSenseLead.Visible = lblSenseLeadPol.Visible = false;
							}
							// Exceptions from these two reads are discarded, so a failed read
							// leaves both LEDs unchanged and does not reach OnThreadException.
							try
							{
								ledMotorCommand.On = controller.GetMotorCommand();
								ledMotorStatus.On = controller.GetMotorStatus();
							}
							catch
							{
							}
						}

							//settings
						else if (tab == tabSettings)
						{
							// The enable and show flags are copied into fields only on this tab,
							// so they keep their last values while another tab is selected.
							await this.controller.GetSettingsData(showFeedSelect, showGearSelect);
							enableStallFactor = feederData.EnableStallFactor;
							showStallFactor = feederData.ShowStallFactor;
							enableGunOffset = feederData.EnableGunOffset;
							showGunOffset = feederData.ShowGunOffset;
							showPushPull = feederData.ShowPushPull;
						}

						//calibration
						else if (tab == tabCalibration)
						{
							// The copied flags drive EnableCalibrationControls later in the same
							// pass.
							await controller.GetCalibrationData(comboModuleSelect.SelectedIndex,wfsCommandInput, txtWFSMeasured.Text);

							enableWFSCommand = feederCalData.EnableWFSCommand;
							enableWFSRunStop = feederCalData.EnableWFSRunStop;
							enableWFSRatioRestoreDefault = feederCalData.EnableWFSRatioRestoreDefault;
							enableWFSFeedback = feederCalData.EnableWFSFeedback;
							enableWFSMeasured = feederCalData.EnableWFSExternalMeasured;
							enableWFSRatio = feederCalData.EnableWFSRatio;
							enableWSRatioSave = feederCalData.EnableWSRatioSave;
							modifiedRatio = feederCalData.ModifiedRatio;
							strWFSMeasured = feederCalData.WFSExternalMeasuredText;
						}

						
					}


					//feeder settings data
					gbShutdownBehavior.Enabled = gbShutdownBehavior.Visible = feederData.ShowShutdown1 || feederData.ShowShutdown2;

					// The shutdown lists are cleared and refilled on each pass only while
					// shutdownDroppingDown is false. Items.Clear resets the selection, which is
					// why the index is set again.
					if (this.shutdownDroppingDown == false)
					{
						lblShutdown1.Visible = cbShutdown1.Visible = feederData.ShowShutdown1;
						// BeginUpdate and EndUpdate bracket the refill so the box repaints once.
						cbShutdown1.BeginUpdate();
						cbShutdown1.Items.Clear();
						if (feederData.Shutdown1Enums != null)
						{
							foreach (var str in feederData.Shutdown1Enums)
							{
								cbShutdown1.Items.Add(str);
							}
						}
						// The stored behaviour index is applied only when it lies within the list.
						// Example: three entries and a Shutdown1BH of 3 leave SelectedIndex at -1
						// after the Clear.
						if (cbShutdown1.Items.Count > feederData.Shutdown1BH)
						{
							cbShutdown1.SelectedIndex = (int)feederData.Shutdown1BH;
						}
						cbShutdown1.EndUpdate();

						lblShutdown2.Visible = cbShutdown2.Visible = feederData.ShowShutdown2;
						cbShutdown2.BeginUpdate();
						cbShutdown2.Items.Clear();
						if (feederData.Shutdown2Enums != null)
						{
							foreach (var str in feederData.Shutdown2Enums)
							{
								cbShutdown2.Items.Add(str);
							}
						}
						if (cbShutdown2.Items.Count > feederData.Shutdown2BH)
						{
							cbShutdown2.SelectedIndex = (int)feederData.Shutdown2BH;
						}
						cbShutdown2.EndUpdate();
					}

					gbFeederSelection.Visible = gbFeederSelection.Enabled = feederData.ShowFeedheadSelect;
					lblFeederSelect.Text = feederData.FeedheadSelect;
					lblGearSelect.Text = feederData.GearSelect;

					// Recomputed from the two visibility flags, which overrides the ShowPushPull
					// value copied on the settings tab.
					showPushPull = showGunOffset || showStallFactor;

					//Determines if the UDC should be shown based on the hard wired wfs arclink response strings, irrespective of the webdyne response settings.

					bool isSArcFeedHead = false;
					// With the feedhead selector shown, sub-arc is inferred from case-sensitive
					// substrings of the label just filled from FeedheadSelect, and the two-part
					// tests need both substrings. Otherwise the controller decides through
					// IsSubArc.
					if (feederData.ShowFeedheadSelect)
					{
                        if (lblFeederSelect.Text.Contains("10S"))
                        {
                            isSArcFeedHead = true;
                        }
                        else if (lblFeederSelect.Text.Contains("MAXsa") && lblFeederSelect.Text.Contains("22"))
                        {
							isSArcFeedHead = true;
						}
                        else if (lblFeederSelect.Text.Contains("MAXsa") && lblFeederSelect.Text.Contains("29"))
                        {
							isSArcFeedHead = true;
						}
                        else if (lblFeederSelect.Text.Contains("ACDC") || lblFeederSelect.Text.Contains("AC/DC") || lblFeederSelect.Text.Contains("SAW"))
                        {
							isSArcFeedHead = true;
						}
					}
					else isSArcFeedHead = controller.IsSubArc();

					// A sub-arc head and a false enablePushPull each hide the push-pull group and
					// both of its fields on their own.
					if (isSArcFeedHead)
					{
						showPushPull = false;
						showStallFactor = false;
						showGunOffset = false;
					}
					if (enablePushPull == false)
					{
						showStallFactor = showGunOffset = showPushPull = false;
					}
					
					lblStallFactor.Enabled = udStallFactor.Enabled = feederData.EnableStallFactor;
					lblStallFactor.Visible = udStallFactor.Visible = showStallFactor;

					lblGunOffset.Enabled = udGunOffset.Enabled = enableGunOffset;
					lblGunOffset.Visible = udGunOffset.Visible = showGunOffset;

					gbPushPull.Enabled =  enablePushPull;
					gbPushPull.Visible = showPushPull;

					// When nothing editable is shown, the notice is displayed and Apply is
					// disabled.
					if (showPushPull == false && feederData.ShowFeedheadSelect == false && feederData.ShowShutdown1 == false && feederData.ShowShutdown2 == false)
					{
						lblParameterNotice.Visible = lblParameterNotice.Enabled = true;
						btnApply.Enabled = false;
					}
					else
					{
						lblParameterNotice.Visible = lblParameterNotice.Enabled = false;
						btnApply.Enabled = true;
					}

					lblSolenoid.Enabled = ledSolenoid.Enabled = controller.SupportsSolonoidStatus == true;
					btnPurgeGas.Enabled = controller.SupportsGasPurge == true;

					lblSenseLead.Enabled = lblSenseLeadPol.Enabled = controller.SupportsSenseLeadStatus == true;
					lblGasFlowRate.Enabled = lblGasFlowRate.Visible = txtGasFlowRate.Enabled = txtGasFlowRate.Visible = controller.SupportsGasFlowRate == true;
					lblGasType.Enabled = lblGasType.Visible = txtGasType.Enabled = txtGasType.Visible = controller.SupportsGasFlowRate == true;
					lblInchingHwF.Enabled = ledColdInchFwdIO.Enabled = controller.SupportsInchingFwdIOStatus == true;
					lblInchingHwR.Enabled = ledColdInchRevIO.Enabled = controller.SupportsInchingRevIOStatus == true;
					lblFastFeedFwd.Enabled = ledFastFeedFwd.Enabled = controller.HasPushPullActualWFS == true;

					// The same button gets flux-fill text and image for sub-arc heads and
					// gas-purge text and image otherwise; SupportsGasPurge alone decides whether
					// it is enabled.
					if (isSArcFeedHead)
					{
						btnPurgeGas.Text = Localizer.GetLocalizedUIString("msg_fluxFill");
						btnPurgeGas.Image = Resources.fluxfill;
					}
					else
					{
						btnPurgeGas.Text = Localizer.GetLocalizedUIString("msg_gasPurge");
						btnPurgeGas.Image = Resources.gaspurge; 
					}
					
					// The cold-inch distance box is usable when either direction is supported.
					if (controller.SupportsColdInchForward == true || controller.SupportsColdInchReverse == true)
					{
						udColdInch.Enabled = true;
						
					}
					else
					{
						udColdInch.Enabled = false;
					}

					if (controller.SupportsColdInchForward == true)
					{
						ledColdInchFwd.Enabled = btnColdInchFwd.Enabled = lblInchingF.Enabled = true;
						ledColdInchFwd.On = feederData.ColdInchForward;
					}
					else
					{
						ledColdInchFwd.Enabled = btnColdInchFwd.Enabled = lblInchingF.Enabled = false;
						ledColdInchFwd.On = false;
					}
					
					// Unlike forward, missing reverse support hides the reverse controls,
					// including the hardware-input LED and label, rather than disabling them.
					if (controller.SupportsColdInchReverse == true)
					{
						ledColdInchRevIO.Visible = lblInchingHwR.Visible = ledColdInchRev.Visible = btnColdInchRev.Visible = lblInchingR.Visible = true;
						ledColdInchRev.Enabled = btnColdInchRev.Enabled = lblInchingR.Enabled = true;
						ledColdInchRev.On = feederData.ColdInchReverse;
					}
					else
					{
						ledColdInchRevIO.Visible = lblInchingHwR.Visible = ledColdInchRev.Visible = btnColdInchRev.Visible = lblInchingR.Visible = false;
					}
					
					if (controller.SupportsInchingFwdIOStatus == true)
						ledColdInchFwdIO.On = feederData.ColdInchFwdIo;
					if (controller.SupportsInchingRevIOStatus == true)
						ledColdInchRevIO.On = feederData.ColdInchRevIo;
					
					//push actual WFS
					if (controller.HasPushPullActualWFS == true)
						ledFastFeedFwd.On = feederData.ColdInchForward;

					//solenoid
					if (controller.SupportsSolonoidStatus == true)
						ledSolenoid.On = feederData.Solenoid;

					txtSetWfs.Text = feederData.SetWFS;
					txtActualWfs.Text = feederData.ActualWFS;

					//add auxiliary actual WFS if it exists
					if (controller.HasPushPullActualWFS == true) {
						txtActualWfsAux.Text = feederData.ActualWFSAux;
					}

					txtMinWfs.Text = feederData.SetWFSLow;
					txtMaxWfs.Text = feederData.SetWFSHigh;
					txtInputLineV.Text = feederData.InputLineVoltage;

					//motor currents
					if (controller.HasPushPullActualMotorCurrent == true) {
						// With separate currents, the main box shows pull and the auxiliary box
						// shows push; otherwise only the main box is written and the auxiliary box
						// keeps its old text.
						txtMotorA.Text = feederData.MotorPullCurrent;
						txtMotorA_Aux.Text = feederData.MotorPushCurrent;
					} else 
						txtMotorA.Text = feederData.MotorCurrent;

					txtMotorV.Text = feederData.MotorVoltage;
					txtMotorTimer.Text = feederData.MotorTotalTime;

					//sense lead
					if (controller.SupportsSenseLeadStatus == true)
					{
						// The polarity text is localized, and it reads as unknown when sense-lead
						// status is unsupported.
						lblSenseLeadPol.Text = feederData.SenseLeadNeg ? GARSAREX.Localizer.GetLocalizedUIString("msg_Negative") : GARSAREX.Localizer.GetLocalizedUIString("msg_Positive");
					}
					else
					{
						lblSenseLeadPol.Text = GARSAREX.Localizer.GetLocalizedUIString("msg_Unknown");
					}
					//gas flow rate

					lblGasFlowRate.Text = String.Format(GARSAREX.Localizer.GetLocalizedUIString("feeder_lblGasFlowRate"), feederData.GasFlowUnits);
					txtGasFlowRate.Text = feederData.GasFlowRate;
					txtGasType.Text = feederData.GasType;

					//motor timer
					btnMotorTimerClear.Enabled = lblMotorTimer.Enabled = txtMotorTimer.Enabled = feederData.MotorTotalTimeIsAvailable;
					btnMotorTimerClear.Visible = lblMotorTimer.Visible = txtMotorTimer.Visible = feederData.MotorTotalTimeIsAvailable;


					//faults
					if (feederData.FaultsEnabled)
					{
						// Each LED tests its own bit of Faults, so several can light at once.
						// Example: Faults of 258 sets bits 2 and 256, which lights the water-fault
						// and motor-over-current LEDs only.
						ledShutdown1Fault.On = (feederData.Faults & 1) > 0;
						ledWaterFault.On = (feederData.Faults & 2) > 0;
						ledMotorOverCurrent.On = (feederData.Faults & 256) > 0;
						ledMotorOverLoad.On = (feederData.Faults & 512) > 0;
						ledMotorOverVoltage.On = (feederData.Faults & 2048) > 0;
						ledMotorTemp.On = (feederData.Faults & 262144) > 0;
						ledMotorStuck.On = (feederData.Faults & 131072) > 0;
						ledMiscellaneous.On = (feederData.Faults & 524288) > 0;
					}
					else
					{
						// With faults disabled, every LED is forced off rather than left in its
						// previous state.
						ledShutdown1Fault.On = false;
						ledWaterFault.On = false;
						ledMotorOverCurrent.On = false;
						ledMotorOverLoad.On = false;
						ledMotorOverVoltage.On = false;
						ledMotorTemp.On = false;
						ledMotorStuck.On = false;
						ledMiscellaneous.On = false;
					}

					ledShutdown1Fault.Enabled = ledWaterFault.Enabled = ledMotorOverCurrent.Enabled = ledMotorOverLoad.Enabled
						= ledMotorOverVoltage.Enabled = ledMotorTemp.Enabled = ledMotorStuck.Enabled = ledMiscellaneous.Enabled = feederData.FaultsEnabled;
					lblShutdown1Fault.Enabled = lblWaterFault.Enabled = lblMotorOverA.Enabled = lblMotorOverL.Enabled
						= lblMotorOverV.Enabled = lblMotorTemp.Enabled = lblMotorStuck.Enabled = lblMiscellaneous.Enabled = feederData.FaultsEnabled;

					//check whether single push/pull actual motor current support is there (see branding; i.e. 'DuoPro \AUX'
					//if it is; remove the overvolatage faults and replace with Miscellaneous and Motor Stuck Faults - as these are served over
					//the auxilary port - by the current sensor.

					ledShutdown1Fault.Visible = ledWaterFault.Visible = ledMotorOverVoltage.Visible = !controller.HasPushPullActualMotorCurrent;
					lblShutdown1Fault.Visible = lblWaterFault.Visible = lblMotorOverV.Visible = !controller.HasPushPullActualMotorCurrent;


					// HasPushPullActualMotorCurrent swaps the two sets. With it, the temperature,
					// stuck and miscellaneous indicators show and the shutdown, water and
					// over-voltage ones hide; without it, the reverse.
					ledMotorTemp.Visible = ledMotorStuck.Visible =
						ledMiscellaneous.Visible = controller.HasPushPullActualMotorCurrent;

					lblMotorTemp.Visible = lblMotorStuck.Visible = lblMiscellaneous.Visible = controller.HasPushPullActualMotorCurrent;

					//calibration controls are only active with push actual WFS while fast forward was not already on
					var restoreEnableControls = controller.HasPushPullActualWFS && !controller.FastForwardIsAlreadyOn;
					// Both arguments get the same value here. Example: push-pull actual WFS with
					// FastForwardIsAlreadyOn true gives false, which disables the inputs but
					// leaves the fast-feed button enabled while not calibrating.
					var calibrationControlsEnabled = restoreEnableControls;
					this.EnableCalibrationControls(calibrationControlsEnabled, restoreEnableControls);

					if(enableWFSFeedback)
						txtWFSFeedback.Text = feederCalData.WFSFeedback.ToString(CultureInfo.InvariantCulture);

					// The format is built at run time; for example, theWFSRatiodecimalPlaces of 3
					// gives "{0:f3}", which turns 1.23456 into 1.235 under the current culture.
					txtRatio.Text = string.Format("{0:f" + theWFSRatiodecimalPlaces.ToString() + "}", feederCalData.TheWFSRatio);
				}
				catch (TaskCanceledException) { continue; }
				catch (Exception a)
				{
					// Any other error is reported, and the loop carries on with the next pass.
					OnThreadException(a);
				}
				finally
				{
					try
					{
						// After cancellation the delay throws, the empty catch swallows it, and
						// the while condition then ends the loop.
						await Task.Delay(500, token);
					}
					catch { }
				}
            }
        }

        //PWMLib Helper function to calibrations
        private void EnableCalibrationControls(bool enable, bool restoreEnable)
        {
            // While calibrating, every input below is disabled, but the fast-feed button stays
            // enabled.
            var calibrating = feederCalData.Calibrating;

            udWFSCommand.Enabled = this.enableWFSCommand & controller.HasWFSCommand && enable && !calibrating;
            var restoreFastFeedEnabled = !enable && !calibrating;
            var fastFeedfwdEnabled     =  this.enableWFSRunStop && enable && !calibrating;
            // The button is disabled only when enable is true, calibrating is false and run/stop
            // is not allowed. Example: enable false and calibrating false make
            // restoreFastFeedEnabled true, so it stays usable.
            btnFastFeedFwd.Enabled = fastFeedfwdEnabled | restoreFastFeedEnabled | calibrating;
            txtWFSFeedback.Enabled = this.enableWFSFeedback && controller.HasWFSFeedback && enable && !calibrating;
            txtWFSMeasured.Enabled = this.enableWFSMeasured & enable && !calibrating;
            txtRatio.Enabled = this.enableWFSRatio && enable && !calibrating;
            // Restore defaults ignores calibrating and depends only on its flag and restoreEnable.
            btnRestoreDefaults.Enabled = this.enableWFSRatioRestoreDefault && restoreEnable;
            btnApplyRatio.Enabled = this.enableWSRatioSave && controller.HasWFSRatioLimits && enable && !calibrating;
        }

        //PWMLib Helper functions to calibrations
        private void ShowCalibrationControls()
        {
            // Visibility comes only from the show flags, separately from the enable logic above.
            this.udWFSCommand.Visible = this.showWFSCommand;
            this.btnFastFeedFwd.Visible = this.showWFSRunStop;
            this.txtWFSFeedback.Visible = this.showWFSFeedback;
            this.txtWFSMeasured.Visible = this.showWFSMeasured;
            this.txtRatio.Visible = this.showWFSRatio;
            this.btnRestoreDefaults.Visible = this.showWFSRatioRestoreDefault;
            this.btnApplyRatio.Visible = this.showWFSRatioSave;
        }


        /// <summary>
        /// Offers to apply pending edits, then, for push-pull actual WFS feeders, checks fast
        /// forward and shuts down calibration. Errors go to the matching handler and do not stop
        /// the close.
        /// </summary>
        private void FeedHeadDiagForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if(GARSAREXHelper.BLConnection.Connected == true)
                {
                    if (modified || modifiedRatio)
                    {
                        if (MessageBox.Show(Localizer.GetLocalizedUIString("warning_NotApplied"), Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (modifiedRatio)
                            {
                                // When both are pending, the ratio is saved before the general
                                // apply.
                                btnRatioSave_Click(null, null); //We still want to send the "Do you Want To Save" Message. The Apply Function does not have it.
                            }
                            if (modified)
                            {
                                btnApply_Click(null, null);
                            }
                        }
                    }
                }

                // This early return still runs the finally block, so the polling token is
                // cancelled.
                if (!GARSAREXHelper.BLConnection.Connected || !controller.HasPushPullActualWFS)
                    return;

                // The prompt appears only when cold-inch forward reads on and
                // FastForwardIsAlreadyOn is false; answering No cancels the close, which keeps
                // polling alive.
                if (!controller.FastForwardIsAlreadyOn && controller.ReadColdInchForward())
                {
                    if (System.Windows.Forms.MessageBox.Show((IWin32Window) this, GARSAREX.Localizer.GetLocalizedUIString("warning_FeederCalibrationIsClosingWithFastForwardOn"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // Reached after a Yes, or when no prompt was needed.
                controller.AutoDriveSACalibration_Shutdown();
            }
            catch (ArcLinkError a)
            {
                // Each exception type goes to its own handler; e.Cancel stays false, so the token
                // is still cancelled.
                this.OnArclinkError(a, false);
            }
            catch(GARSAREX.ServerException ex)
            {
                this.OnServerException(ex);
            }
            catch(Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
				// Cancelling here is what stops the polling loop. It is skipped when closing is
				// cancelled, so a form that stays open keeps polling.
				if (!e.Cancel) tokenSource?.Cancel();
            }
        }

        /// <summary>
        /// Besides the designer components, this releases the token source created in ConfigureUI.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                if (this.tokenSource != null)
                {
                    this.tokenSource.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void HelpButtonClick(object sender, EventArgs e)
        {
            
            Point p;

            // Convert the mouse position to client coordinates.
            p = ((Control)sender).PointToClient(Cursor.Position);
            // Places the tooltip 4 pixels right of and below the cursor, in the sender's client
            // coordinates.
            p.X = p.X + 4;
            p.Y = p.Y + 4;
            toolTip2.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Help");
            // Set up the ToolTip text.
            toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTip2.IsBalloon = false;
            // The text is the localized string keyed by the sender's Tag; the 60000 ms duration
            // keeps it up for a minute unless the mouse leaves first.
            toolTip2.Show(Localizer.GetLocalizedUIString(Convert.ToString(((Control)sender).Tag)), (Control)sender, p, 60000);

        }

        private void HelpButtonMouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip and clears every tooltip registration, so the next click starts
            // fresh.
            toolTip2.Hide((Control)sender);
            toolTip2.RemoveAll();
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // Both popup events share toolTip_Popup, and each passes its own ToolTip.
            toolTip_Popup(sender, e, toolTip1);
        }

        private void toolTip2_Popup(object sender, PopupEventArgs e)
        {
            toolTip_Popup(sender, e, toolTip2);
        }



    }
}
