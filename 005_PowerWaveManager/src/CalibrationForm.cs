/*
 * Runs a calibration screen for a connected power source: the user picks a weld controller module,
 * switches its output on and off, trims voltage and current, restores trim defaults and, where the
 * controller reports support, runs a feedforward ratio calibration. Load checks for a connection
 * and modules, selects the first module, initializes the CalibrationClass controller and starts a
 * polling loop. Every 500 ms that loop reads CalibrationData for weldContMod and hands it to
 * either the standard or the feedforward updater, depending on the feedforwardCal flag. Button
 * handlers act through the same controller. Closing may turn the output off and then cancels the
 * polling token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
	/// <summary>
	/// Every handler and the polling loop go through the single controller field, and weldContMod
	/// names the module they act on.
	/// </summary>
	public class CalibrationForm : PowerWaveManagerForm
	{
		#region Private Member Variables

		/// <summary>
		/// Created in the constructor, so it is non-null in every handler, even when Load exits
		/// early.
		/// </summary>
		CalibrationClass controller;
		/// <summary>
		/// Created only after Load passes its connection and module checks; it stays null on an
		/// early exit, which is why closing and disposing use ?. on it.
		/// </summary>
		CancellationTokenSource tokenSource;

		// Weld computer modules 
		List<PowerWaveManagerWeldContModule> moduleList;
		/// <summary>
		/// Assigned only in comboModuleSelect_SelectedIndexChanged. ConfigureModuleUI sets the
		/// combo's index to 0, which sets this before polling starts.
		/// </summary>
		PowerWaveManagerWeldContModule weldContMod;

        /// <summary>
        /// Picks the updater the polling loop calls. The feedforward button sets it to true while
        /// the controller reports Calibrating, and back to false once the ratio is saved.
        /// </summary>
        private bool feedforwardCal = false;
		/// <summary>
		/// Counts polling ticks with output on during feedforward calibration. The check
		/// `calibrationCounter++ &gt; 5` first passes when the counter already holds 6, i.e. on the
		/// seventh on-tick, about 3.5 s at 500 ms per tick.
		/// </summary>
		private int calibrationCounter = 0;

		#endregion

		#region Controls

		private System.Windows.Forms.ToolTip toolTip1;
		private IContainer components;
		private System.Windows.Forms.HelpProvider helpProvider1;

		private System.Windows.Forms.Label lblModuleSelect;
		private System.Windows.Forms.ComboBox comboModuleSelect;
		private System.Windows.Forms.Button btnBlinkLight;
		private System.Windows.Forms.Label lblWarning;
		private System.Windows.Forms.PictureBox imgWarning;

		private System.Windows.Forms.GroupBox gbFeedback;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFeedback;
		private System.Windows.Forms.Label lblOutputAmps;
		private System.Windows.Forms.Label lblOutputVolts;
		private System.Windows.Forms.Label lblCapA;
		private System.Windows.Forms.Label lblCapB;
		private System.Windows.Forms.Label lblVSense;

		private TextBox txtOutputAmps;
		private TextBox txtOutputVolts;
		private TextBox txtCapAVolts;
		private TextBox txtCapBVolts;

		private PictureBox imgShock;
		private NumericUpDown udWorkpoint;
		private System.Windows.Forms.Label lblWorkpoint;
		private TableLayoutPanel tableLayoutPanelModuleSelect;
		private TableLayoutPanel tableLayoutPanelAmpSetpoint;
		private TextBox txtVoltageSense;
		private TableLayoutPanel tableLayoutPanelBottom;
		private GroupBox gbAdjustments;
		private TableLayoutPanel tableLayoutPanelAdjustments;
		private Button btnRestoreDefaults;
		private Label lblAdjustV;
		private Button btnCurrentDown;
		private Button btnVoltageDown;
		private Button btnCurrentUp;
		private Label lblAdjustA;
		private Button btnVoltageUp;
		private TableLayoutPanel tableLayoutPanelTop;
		private TableLayoutPanel tableLayoutPanelMain;
		private TableLayoutPanel tableLayoutPanelOutput;
		private Label lblOutput;
        private CustomControls.LEDLight ledOutput;
		private TableLayoutPanel tableLayoutPanelTurnOutput;
		private Button btnOutput;
		private PictureBox imgWarnSmall;
		private Panel panelModeSelect;
		private TableLayoutPanel tableLayoutPanelModeSelect;
		private Label lblModeSelect;
		private RadioButton rbModeDCPlus;
		private RadioButton rbModeDCMinus;
		private RadioButton rbModeAC;
		private Label lblModule;
		private Label txtModule;
		private GroupBox gbACInfo;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lblFreq;
		private Label lblOffset;
		private Label lblBalance;
		private TextBox txtFreq;
		private TextBox txtOffset;
		private TextBox txtBalance;
        private GroupBox gbFeedForward;
        private TableLayoutPanel tableLayoutPanel2;
        private Label CurrentFeedforwardRatioLabel;
        private Label SelectedModeValue;
        private Label SavedFeedforwardRatioLabel;
        private TableLayoutPanel tableLayoutPanelFFOutput;
        private Label labelOutputFF;
        private CustomControls.LEDLight ledFeedForward;
        private Label SelectedModeLabel;
        private Button btnRestoreFactoryFFDefaults;
        private TextBox txtCurrentFFRatioValue;
        private TextBox txtSavedFFValue;
        private TableLayoutPanel tableTurnFF;
        private PictureBox imgWarnSmallFF;
        private Button buttonFeedforwardCal;
		#endregion

		#region Constructor and Form Load

		/// <summary>
		/// Default constructor
		/// </summary>
		public CalibrationForm()
		{
			// Must run first, because every following call writes to controls it creates.
			InitializeComponent();

			ResetSetpointControlMargins();

			GARSAREXFunctions.FixDialogFont(this);

			SetLocalizedTextOnUI();

			// The controller is not used until Load, which needs the connection that is checked
			// there.
			controller = new CalibrationClass();
		}

        private void ResetSetpointControlMargins()
        {
            // work around to set the numeric up margins at runtime.
            // if done in design view, they tend to revert back.
            this.udWorkpoint.Margin = new Padding(3,3,3,3);
        }
		#endregion

		#region Help File/Localized Text

		/// <summary>
		/// Overwrites the designer's English texts with localized strings; it runs once, before the
		/// form loads.
		/// </summary>
		private void SetLocalizedTextOnUI()
		{
			this.btnBlinkLight.Text = Localizer.GetLocalizedUIString("msg_blinkLight");
			this.btnOutput.Text = Localizer.GetLocalizedUIString("msg_TurnOutputOn");
			this.btnRestoreDefaults.Text = Localizer.GetLocalizedUIString("calib_btnRestoreDefaults");
            // Both restore buttons share one localized key, so they always show the same caption.
            this.btnRestoreFactoryFFDefaults.Text = Localizer.GetLocalizedUIString("calib_btnRestoreDefaults");
			this.gbAdjustments.Text = Localizer.GetLocalizedUIString("calib_gbAdjustments");
			this.gbFeedback.Text = Localizer.GetLocalizedUIString("calib_gbFeedback");
			this.lblModeSelect.Text = Localizer.GetLocalizedUIString("calib_gbModeSelect");
			this.lblWorkpoint.Text = Localizer.GetLocalizedUIString("calib_gbWorkpoint");
			this.lblAdjustA.Text = Localizer.GetLocalizedUIString("calib_lblAdjustA");
			this.lblAdjustV.Text = Localizer.GetLocalizedUIString("calib_lblAdjustV");
			this.lblCapA.Text = Localizer.GetLocalizedUIString("calib_lblCapA");
			this.lblCapB.Text = Localizer.GetLocalizedUIString("calib_lblCapB");
			this.lblModuleSelect.Text = Localizer.GetLocalizedUIString("calib_lblModuleSelect");
			this.lblModule.Text = Localizer.GetLocalizedUIString("calib_lblModule");
			this.lblOutput.Text = Localizer.GetLocalizedUIString("msg_OutputOff");
			this.lblOutputAmps.Text = Localizer.GetLocalizedUIString("calib_lblOutputAmps");
			this.lblOutputVolts.Text = Localizer.GetLocalizedUIString("calib_lblOutputVolts");
			this.lblVSense.Text = Localizer.GetLocalizedUIString("calib_lblVSense");
			this.lblWarning.Text = Localizer.GetLocalizedUIString("calib_lblWarning");
            // The balloon tooltip titled Warning is shared by the shock image and both warning
            // images.
            this.toolTip1.ToolTipTitle = Localizer.GetLocalizedUIString("msg_Warning");
            this.toolTip1.SetToolTip(this.imgShock, Localizer.GetLocalizedUIString("calib_imgShock"));
            this.toolTip1.SetToolTip(this.imgWarning, Localizer.GetLocalizedUIString("calib_imgWarning"));
            this.toolTip1.SetToolTip(this.imgWarnSmall, Localizer.GetLocalizedUIString("calib_imgWarning"));
            this.gbFeedForward.Text = Localizer.GetLocalizedUIString("calib_FeedforwardRatio");
            CurrentFeedforwardRatioLabel.Text = Localizer.GetLocalizedUIString("calib_CurrentFeedforwardRatio");
            SavedFeedforwardRatioLabel.Text = Localizer.GetLocalizedUIString("calib_SavedFeedforwardRatio");
			buttonFeedforwardCal.Text = Localizer.GetLocalizedUIString("calib_CalibrateEnableOutput");
		}

		#endregion Help File/Localized Text

		#region Form Load

		/// <summary>
		/// Load order matters: connection check, module list, module UI (which selects a module),
		/// controller.Initialize, then polling. Any early return leaves polling unstarted.
		/// </summary>
		private void CalibrationForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The finally block restores the cursor on every path, early returns included.
				Cursor = Cursors.WaitCursor;

				// don't let user open form without a connection
				if (GARSAREXHelper.BLConnection == null)
				{
					// Without a connection the method returns here, so tokenSource stays null and
					// no polling runs.
					OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
					return;
				}

				// Populate combo with available power sources
				moduleList = controller.GetModuleList();
				// An empty module list also ends loading before polling.
				if (moduleList.Count == 0)
				{
					OnDisplayError(Localizer.GetLocalizedUIString("error_noWeldController"), string.Empty, SystemIcons.Exclamation);
					return;
				}

				// Selecting the first combo entry here sets weldContMod and the controller's
				// WeldContObj and WeldSeqObj before controller.Initialize runs.
				ConfigureModuleUI();

				controller.Initialize();

                // The feedforward group is shown and filled only when supported; otherwise its
                // text boxes are never read on load.
                if ( controller.FeedForwardSupported )
                {
                    gbFeedForward.Visible = true;
                    UpdateFFValues();
                }
                else
                {
                    gbFeedForward.Visible = false;
                }

                // A fresh token source exists only once every check has passed.
                tokenSource = new CancellationTokenSource();
                // UpdateDisplay is async void, so this call returns at its first await and Load
                // finishes while the loop keeps running on the UI thread.
                UpdateDisplay(tokenSource.Token);                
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
        /// Both ratios are written with the invariant culture, e.g. "1.25" rather than "1,25", so
        /// that decimal.Parse with the same culture in buttonFeedforwardCal_Click reads them back.
        /// </summary>
        private void UpdateFFValues()
        {
            try
            {
                txtCurrentFFRatioValue.Text = controller.GetCurrentFFRatio().ToString(CultureInfo.InvariantCulture);
                txtSavedFFValue.Text = controller.GetSavedFFRatio().ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // If either read fails, both boxes are emptied rather than keeping a stale value,
                // so a calibration finish cannot parse and save a ratio that was never read.
                txtCurrentFFRatioValue.Text = string.Empty;
                txtSavedFFValue.Text = string.Empty;

            }
        }

		/// <summary>
		/// Setup UI for power source
		/// </summary>
		private void ConfigureModuleUI()
		{
            // Holds the role of the module handled in the latest loop pass; after the loop it is
            // the last module's role.
            string role = string.Empty;

            // Initialize
            btnBlinkLight.Enabled = comboModuleSelect.Enabled = false;
            lblModule.Visible = txtModule.Visible = false;
            lblModule.Enabled = txtModule.Enabled = false;

			// Clearing the items resets SelectedIndex to -1, which the change handler ignores.
			comboModuleSelect.Items.Clear();
			foreach (PowerWaveManagerWeldContModule mod in moduleList)
			{
                // The role text is appended to each module name in the combo.
                role = CommonHelpers.GetMachinePowerSourceRole(mod.wsObj, mod.eNetObj);

                // setup combobox for modules
				comboModuleSelect.Items.Add(mod.moduleName + role);
			}

            // setup textfield for non-modules
            if (moduleList.Count > 0)
            {
                // In the single-module layout, where this label is shown, the name and the role
                // both come from the one module.
                txtModule.Text = moduleList[0].moduleName + role;
            }

			if (comboModuleSelect.Items.Count > 0)
			{
				// Setting the index raises SelectedIndexChanged, and that handler assigns
				// weldContMod, which the polling loop needs.
				comboModuleSelect.SelectedIndex = 0;

                // With more than one module the user picks from the combo and can blink a status
                // light to identify it. With one module a read-only label replaces the combo.
                bool twoModules = (moduleList.Count > 1);

                if (twoModules)
                {
                    // more than one computer, show combo
                    btnBlinkLight.Enabled = comboModuleSelect.Enabled = lblModuleSelect.Enabled = true;
                    btnBlinkLight.Visible = comboModuleSelect.Visible = lblModuleSelect.Visible = true;

                    // hide text field
                    txtModule.Enabled = lblModule.Enabled = false;
                    txtModule.Visible = lblModule.Visible = false;
                }
                else 
                {

                    // one computer, hide blink and combo
                    btnBlinkLight.Enabled = comboModuleSelect.Enabled = lblModuleSelect.Enabled = false;
                    btnBlinkLight.Visible = comboModuleSelect.Visible = lblModuleSelect.Visible = false;

                    // show text field
                    txtModule.Enabled = lblModule.Enabled = true;
                    txtModule.Visible = lblModule.Visible = true;
                }
			}
			else
			{
                // no modules
				comboModuleSelect.Enabled = lblModuleSelect.Enabled = false;
				// This branch runs only when moduleList is empty: the combo stays visible but
				// disabled and the label is hidden.
				btnBlinkLight.Enabled = false;
				comboModuleSelect.Visible = lblModuleSelect.Visible = true;
				btnBlinkLight.Visible = true;

                // hide text field
                txtModule.Enabled = lblModule.Enabled = false;
                txtModule.Visible = lblModule.Visible = false;
            }
		}

		#endregion Form Load

        #region ValueChanged Events

		/// <summary>
		/// The modal message box blocks until the user closes it, so the light blinks for as long
		/// as the box is open. Errors are only logged.
		/// </summary>
		private void btnBlinkLight_Click(object sender, EventArgs e)
		{
			try
			{
				controller.StartBlink();
				MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				controller.StopBlink();
			}
			catch (Exception ex)
			{
				Program.Log(ex, TraceEventType.Error);
			}
		}

        /// <summary>
        /// Asks before closing only when this form switched the output on: the output was off at
        /// load, the connection is up, and the welder output is currently on.
        /// </summary>
        private void CalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // if the user isn't turning the output for the open, then turn it off 
                // when the cal form is being closed..
                // when output is being turned on they get a second warning.
                // if calibration form is being opened and they turn on the output, then they get no warning on form open
                // they should get a warning before closing the form and turning the output off since they did not
                // explicilty to it.
                // only show the message if we are attached to the weldcontroller and if we are in a weld mode.
                if (!this.controller.OutputOnAtLoad)
                {
                    if (GARSAREXHelper.BLConnection.Connected)
                    {
                        if (controller.WelderOutputIsOn())
                        {
                            // Answering No cancels the close and leaves the output on. Yes turns
                            // it off and calls CheckAndEnableCheckpoint before the form goes away.
                            if (DialogResult.No == MessageBox.Show(this,Localizer.GetLocalizedUIString("warning_CalibrationIsClosingWithOutputOn"), Application.ProductName,
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                e.Cancel = true;
                                return;
                            }
                            controller.TurnWeldControllerOutputOff();
							controller.CheckAndEnableCheckpoint();
						}
                    }
                }
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (ServerException err)
            {
                OnServerException(err);
            }
            catch (Exception err)
            {
                OnException(err);
            }
            finally
            {
                // Polling stops only when the close goes ahead. After e.Cancel the form stays
                // open and keeps polling.
                if (!e.Cancel)
                {
                    tokenSource?.Cancel();
                }
            }

        }

		/// <summary>
		/// Disposes the designer components and the token source. Cancelling the polling happens
		/// earlier, in FormClosing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

                tokenSource?.Dispose();
            }

			base.Dispose(disposing);
		}

		/// <summary>
		/// Each pass awaits machine data, updates controls and waits 500 ms. Because the await
		/// resumes on the WinForms context, the updaters run on the UI thread. The loop ends once
		/// the token is cancelled.
		/// </summary>
		private async void UpdateDisplay(CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				try
				{
					// Reads data for the module currently selected in weldContMod.
					CalibrationData data = await controller.GetMachineDataAsync(weldContMod);

					// feedforwardCal routes each reading either to the feedforward group or to the
					// standard calibration controls.
					if (feedforwardCal)
					{
						UpdateFeedforwardUIData(data);
					}
					else
					{
						UpdateStandardCalData(data);
					}
				}
				catch (TaskCanceledException)
				{ // host is about to close.. this is OK, we know about it, so ignore the exception.
				}
				catch (Exception ex) //App logic, DB exceptions
				{
					// Other errors are reported but do not stop the loop; the next pass retries
					// after the delay.
					OnThreadException(ex);
				}
				finally
				{
					try
					{
						// The delay sits in finally, so a failed read also waits 500 ms.
						// Cancelling ends the delay at once; the exception this raises is
						// swallowed and the while condition then exits the loop.
						await Task.Delay(500, token);
                    }
					catch
					{
						// Task cancelled... ok to swallow
					}
				}
			}
		}

		/// <summary>
		/// Refreshes output status, feedback values, control enablement and the setpoint from one
		/// reading. It runs on every tick while no feedforward calibration is active.
		/// </summary>
		private void UpdateStandardCalData(CalibrationData data)
		{
            // Output status
            lblOutput.Text = data.OutputOn ? Localizer.GetLocalizedUIString("msg_OutputOn") : Localizer.GetLocalizedUIString("msg_OutputOff");
            btnOutput.Text = data.OutputOn ? Localizer.GetLocalizedUIString("msg_TurnOutputOff") : Localizer.GetLocalizedUIString("msg_TurnOutputOn");

            if (data.OutputOn)
            {
                // A voltage string of exactly "0" while the output is on is shown as OCV instead.
                txtOutputVolts.Text = data.OutputVolts != "0" ? data.OutputVolts : "OCV";
                txtOutputAmps.Text = data.OutputAmps;
                txtVoltageSense.Text = data.SenseLocation;

                // blink the led feedback while output is on
                ledOutput.On = !ledOutput.On;
            }
            else
            {
                ledOutput.On = false;
                txtOutputVolts.Text = "-";
                txtOutputAmps.Text = "-";
                txtVoltageSense.Text = "-";
            }

            // UI calibration specific stuff
            bool isAcMachine = weldContMod.isAcDc || controller.HasACSwitchModule;

			// need restore defaults only on external machines or on output off-and on.
            bool restoreEnabled = (weldContMod.calibrationType == CalibrationType.External || weldContMod.calibrationType == CalibrationType.ExternalFlash) || controller.RestoreDefaultOverride;

            // need output control if not a checkpoint external machine that is turned on at calibration form load
            // this is regardless of whether or not the checkpoint external machine is outputting or not
            // as long as the output is on when the cal form is loaded, then there
            // is no output control for the cal form
            // when the output is no on when the cal form is loaded, the we have a control for the cal form
            bool outputControls= (weldContMod.calibrationType != CalibrationType.Checkpoint) && (!controller.OutputOnAtLoad);

            // Passing data.OutputOn keeps btnOutput enabled whenever the output is on, even when
            // outputControls is false.
            EnableCalibrationControls(outputControls, controller.Calibrating, restoreEnabled, isAcMachine, data.OutputOn);

			// A module whose calibration type is None shows no trim adjustments at all.
			gbAdjustments.Visible = weldContMod.calibrationType != CalibrationType.None;

			// Enable/Disable Cap controls
            if (!controller.HasCapacitors || !controller.MachineHasCapacitors)
            {
				txtCapAVolts.Enabled = txtCapBVolts.Enabled = false;
                txtCapAVolts.Visible = txtCapBVolts.Visible = false;
                lblCapA.Visible = lblCapB.Visible = false;
                lblCapA.Enabled = lblCapB.Enabled = false;
                txtCapAVolts.Text = txtCapBVolts.Text = string.Empty;
            }
			else
			{
				txtCapAVolts.Text = data.CapAVolts.ToString();
				txtCapBVolts.Text = data.CapBVolts.ToString();
			}

            // This is written on every tick; when the value differs it raises ValueChanged and
            // sends the setpoint back through the controller. A value outside the designer range
            // of -32768 to 32767 would throw, and the loop's catch reports it.
            udWorkpoint.Value = data.Workpoint;
		}

        /// <summary>
        /// Runs instead of the standard updater while feedforwardCal is set. After seven polls with
        /// output on it finishes the calibration by calling the button handler.
        /// </summary>
        private void UpdateFeedforwardUIData(CalibrationData data)
        {
            labelOutputFF.Text = data.OutputOn ? Localizer.GetLocalizedUIString("msg_OutputOn") : Localizer.GetLocalizedUIString("msg_OutputOff");

            // The button stays disabled while the output is on, so it cannot be pressed again
            // mid-calibration.
            if (data.OutputOn)
            {
                buttonFeedforwardCal.Text = "Calibrating...";
                buttonFeedforwardCal.Enabled = false;
                buttonFeedforwardCal.Text = Localizer.GetLocalizedUIString("msg_OutputOn");
            }
            else
            {
                buttonFeedforwardCal.Text = "Calibrate/Enable output";
                buttonFeedforwardCal.Enabled = true;
            }

            // These reads are not wrapped; a failure goes to the polling loop's catch, unlike
            // UpdateFFValues, which clears the boxes.
            txtCurrentFFRatioValue.Text = controller.GetCurrentFFRatio().ToString(CultureInfo.InvariantCulture);
            txtSavedFFValue.Text = controller.GetSavedFFRatio().ToString(CultureInfo.InvariantCulture);

            if (data.OutputOn)
            {
                // blink the led while calibrating, finish after a few updates
                ledFeedForward.On = !ledFeedForward.On;

                if (calibrationCounter++ > 5)
                {
                    // With the output on, the handler turns it off and, if the controller no
                    // longer reports Calibrating, saves the ratio parsed from
                    // txtCurrentFFRatioValue and clears feedforwardCal.
                    buttonFeedforwardCal_Click(this, EventArgs.Empty);
                    calibrationCounter = 0;
                    buttonFeedforwardCal.Text = "Calibrate/Enable output";
                    buttonFeedforwardCal.Enabled = true;
                    labelOutputFF.Text = Localizer.GetLocalizedUIString("msg_OutputOff");
                    // Reloads both ratios so the saved value shows what was just written.
                    UpdateFFValues();
                }
            }
            else
            {
                // If the output goes off by any path, the counter restarts from 0 on the next
                // calibration.
                ledFeedForward.On = false;
                labelOutputFF.Text = Localizer.GetLocalizedUIString("msg_OutputOff");
                calibrationCounter = 0;
                UpdateFFValues();
            }
        }

		#endregion

		/// <summary>
		/// This also fires when the polling loop assigns the value, not only on user edits. A
		/// negative value makes the decimal-to-ushort cast throw OverflowException, which is
		/// logged, and no setpoint is sent.
		/// </summary>
		private void udWorkpoint_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				ushort setpoint = (ushort)udWorkpoint.Value;

				controller.SetCurrentSetpoint(setpoint);
			}
			catch (Exception ex)
			{
				Program.Log(ex, TraceEventType.Error);
			}
		}

		#region Output Control

		/// <summary>
		/// Turn power source output on/off
		/// </summary>
		private void btnOutput_Click(object sender, EventArgs e)
		{
            // first check if we have to show the warning- may or may not need a warning.
            if (!controller.OutputWarningAccepted)
            {
                // ShowWarning asks only when the output was off at load; declining returns without
                // touching the output.
                if (!ShowWarning())
                {
                    return;
                }
            }

			try
			{
				// The branch follows the machine's actual output state, not the button caption.
				if (controller.WelderOutputIsOn())
				{
					controller.TurnOutputOff();
                    buttonFeedforwardCal.Enabled = true;
                }
				else
				{
                    // Make sure we've checkpointed the correct form
                    controller.SetWeldMode(rbModeDCMinus.Checked, rbModeAC.Checked);

                    // SetWeldMode receives the DC- and AC radio states; DC+ is the case where both
                    // are false.
                    controller.TurnOutputOn();
                    // The feedforward button is disabled while this button has the output on, and
                    // enabled again on every off or failure path below.
                    buttonFeedforwardCal.Enabled = false;
                }
            }
			catch (NotSupportedException supEx)
			{
                // A NotSupportedException shows the missing-mode message and forces the output
                // off.
                string message = Localizer.GetLocalizedUIString("warning_ModeIsMissing") + Environment.NewLine + "Mode: " + supEx.Message;

                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                buttonFeedforwardCal.Enabled = true;
                controller.TurnOutputOff();
			}
			catch (Exception ex)
			{
                buttonFeedforwardCal.Enabled = true;
                // The inner try ensures that a failing turn-off is only logged, and the original
                // error is still reported.
                try
                {
                    controller.TurnOutputOff();
                }
                catch (Exception offEx)
                {
                    Program.Log(offEx, TraceEventType.Error);
                }
                OnException(ex);
			}
		}

        // should show this warning only when turning on the output manually
        // this means that they did not open the cal form with the output on.
        private bool ShowWarning()
        {
            // If the output was already on when the form opened, no prompt is shown and true is
            // returned.
            if(this.controller.OutputOnAtLoad==false)
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_CalibrationOutput"), Application.ProductName,
                       MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return false;
                };
            }
            return true;
        }
        #endregion

		#region Restore Default Settings

		/// <summary>
		/// Restores trim defaults for weldContMod. If the output was on, it is turned off first and
		/// back on afterwards.
		/// </summary>
		private void btnRestoreDefaults_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_RestoreDefaults"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				// Records the state before switching off, so only an output that was on gets
				// restarted.
				bool turnOutputOnAfter = controller.WelderOutputIsOn();
				if (turnOutputOnAfter)
				{
					// If the output is on
					// turn output off & turn output back on after restore,
					// this is what was happening before and its normally how
					// the user sees the operation. The restore is done while the output is on
					controller.TurnWeldControllerOutputOff();
				}
                // When stored defaults are invalid, the user is asked about restoring from flash.
                // Answering No returns here, after any output-off step above has already run.
                if (!controller.AreDefaultTrimSettingsValid(this.weldContMod))
                {
                    if (MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_restoreFromFlash"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
                controller.RestoreDefaultTrimSettings(weldContMod);

				if (turnOutputOnAfter)
				{
					// This assumes that the machine has a single mode, in that you can't turn the output
					// on without setting the mode, since out only mode is setup when the output
					// is turned on, we don't need to do anthing specific to AC or DC here.
					controller.TurnWeldControllerOutputOn();
				}

                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_DefaultsRestored"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (NotSupportedException ex)
			{
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (GARSAREX.ArcLinkError refLnkEx)
			{
				OnArclinkError(refLnkEx);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Ctrl+Shift+Alt+F1 sets RestoreDefaultOverride; the next poll then enables Restore
		/// Defaults regardless of calibration type.
		/// </summary>
		private void CalibrationForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.Shift && e.Alt)
			{
				if (e.KeyCode == Keys.F1)
				{
					controller.RestoreDefaultOverride = true;
				}
			}
		}
		#endregion

		#region UI Control Functions

		/// <summary>
		/// Enable/Disable various UI controls based on conditions
		/// </summary>
		private void EnableCalibrationControls(bool enable, bool calibrating, bool restoreEnable, bool selectMode, bool outputAllreadyOn)
		{
			// btnOutput stays usable whenever the output is on, so the user can always switch it
			// off.
			btnOutput.Enabled = enable | outputAllreadyOn;
			udWorkpoint.Enabled = enable;

			// only male mode selection directly if machine is not ac.
			panelModeSelect.Enabled = enable & (!calibrating) & selectMode; 

			// Enable all trim / cal controls only when output is off
			btnCurrentDown.Enabled=enable && rbModeDCPlus.Checked;  // button is always "+"
            // Each trim button requires both output control and DC+ mode. For example, a
            // Checkpoint machine gives enable = false, so all four stay disabled.
            btnCurrentUp.Enabled = enable && rbModeDCPlus.Checked;
			btnVoltageDown.Enabled = enable && rbModeDCPlus.Checked; //button is always "+"
			btnVoltageUp.Enabled = enable && rbModeDCPlus.Checked;

			// Disable Restore Defaults until output is turned back on again
			btnRestoreDefaults.Enabled = enable & restoreEnable && rbModeDCPlus.Checked;

            // adjusting parameters are not valid in  dc negative or ac
            gbAdjustments.Enabled = enable  && rbModeDCPlus.Checked;

        }
		#endregion

		/// <summary>
		/// This handler is attached to all five feedback text boxes, so they ignore typed
		/// characters.
		/// </summary>
		private void txtOutputAmps_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Suppress Key Press
			e.Handled = true;
		}

		/// <summary>
		/// The AC information group is only ever hidden here; nothing in this form shows it.
		/// </summary>
		private void rbModeAC_CheckedChanged(object sender, EventArgs e)
		{
			if (rbModeAC.Checked == false)
			{
				gbACInfo.Enabled = false;
				gbACInfo.Visible = false;
			}
		}

		#region Trim up/down 

		/// <summary>
		/// Each trim handler sends one step for weldContMod through the controller. ArcLink errors
		/// get their own handler, and anything else goes to OnException.
		/// </summary>
		private void btnVoltageUp_Click(object sender, EventArgs e)
		{
			try
			{
				controller.TrimVoltageUp(weldContMod);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		private void btnVoltageDown_Click(object sender, EventArgs e)
		{
			try
			{
				controller.TrimVoltageDown(weldContMod);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		private void btnCurrentUp_Click(object sender, EventArgs e)
		{
			try
			{
				controller.TrimCurrentUp(weldContMod);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		private void btnCurrentDown_Click(object sender, EventArgs e)
		{
			try
			{
				controller.TrimCurrentDown(weldContMod);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Ignores calls before the list exists and the -1 index raised when the items are cleared.
		/// </summary>
		private void comboModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (moduleList == null || moduleList.Count <= 0)
				return;

			if (comboModuleSelect.SelectedIndex == -1)
				return;

			// Get new weld controller instance based on user selection
			weldContMod = moduleList[comboModuleSelect.SelectedIndex];
			// The controller's weld objects switch together with weldContMod, so polling and
			// commands target the same module.
			controller.WeldContObj = weldContMod.wcObj;
			controller.WeldSeqObj = weldContMod.wsObj;
		}

        #endregion

        /// <summary>
        /// Toggles the output the same way btnOutput does, then decides from controller.Calibrating
        /// whether to save the current ratio or to keep polling in feedforward mode.
        /// </summary>
        private void buttonFeedforwardCal_Click(object sender, EventArgs e)
        {
			// first check if we have to show the warning- may or may not need a warning.
			if (!controller.OutputWarningAccepted)
			{
				if (!ShowWarning())
				{
					return;
				}
			}

			try
            {
                if (controller.WelderOutputIsOn())
                {
                    controller.TurnOutputOff();
                }
                else
                {
                    // The button is disabled before the output turns on and stays disabled until
                    // calibration ends or an error path enables it.
                    buttonFeedforwardCal.Enabled = false;
                    controller.SetWeldMode(rbModeDCMinus.Checked, rbModeAC.Checked);

					controller.TurnOutputOn();
                }

                if (!controller.Calibrating)
                {
                    // If UpdateFFValues cleared the box, decimal.Parse throws FormatException,
                    // which the general catch reports without saving.
                    controller.SaveFeedforwardRatio(decimal.Parse(txtCurrentFFRatioValue.Text, CultureInfo.InvariantCulture));
                    buttonFeedforwardCal.Text = "Calibrate/Enable output";
					buttonFeedforwardCal.Enabled = true;
					ledFeedForward.On = false;
                    calibrationCounter = 0;
                    feedforwardCal = false;
                }
                else
                {
                    // Switches the polling loop to UpdateFeedforwardUIData, which counts ticks and
                    // finishes the calibration.
                    feedforwardCal = true;
                }
            }
			catch (NotSupportedException supEx)
			{
				/*
                 * Allow the user to try the mode selection again.. 
                 * some machines such as AC machines, don't support DC + mode untill outpur had been turned on then off..
                 */
				string message = Localizer.GetLocalizedUIString("warning_ModeIsMissing") + Environment.NewLine + "Mode: " + supEx.Message;

				MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// After a missing-mode error the checkpoint check runs and the button is
				// re-enabled, so the user can choose a mode and retry.
				controller.CheckAndEnableCheckpoint();

				// anable button so the user can try again..
				buttonFeedforwardCal.Enabled = true;
			}
			catch (Exception ex)
			{
				buttonFeedforwardCal.Enabled = true;
				OnException(ex);
			}
		}

        /// <summary>
        /// Mirrors btnRestoreDefaults_Click for the feedforward ratio: output off if on, restore,
        /// refresh both ratio boxes, then output back on.
        /// </summary>
        private void btnRestoreFactoryFFDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_RestoreDefaults"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                bool turnOutputOnAfter = controller.WelderOutputIsOn();

                if (turnOutputOnAfter)
                {
                    controller.TurnWeldControllerOutputOff();
                }

                controller.RestoreDefaultFeedforwardSetting(weldContMod);
                // The boxes are refreshed before the output comes back on, so they show the
                // restored ratio.
                UpdateFFValues();

                if (turnOutputOnAfter)
                {
                    controller.TurnWeldControllerOutputOn();
                }

                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_DefaultsRestored"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (NotSupportedException ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ArcLinkError refLnkEx)
            {
                OnArclinkError(refLnkEx);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the nested table layouts and wires every event handler. udWorkpoint is given
		/// steps of 10 and a range of -32768 to 32767 through decimal constructors whose last
		/// element carries the sign bit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationForm));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.buttonFeedforwardCal = new System.Windows.Forms.Button();
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelModuleSelect = new System.Windows.Forms.TableLayoutPanel();
			this.lblModuleSelect = new System.Windows.Forms.Label();
			this.lblModule = new System.Windows.Forms.Label();
			this.comboModuleSelect = new System.Windows.Forms.ComboBox();
			this.txtModule = new System.Windows.Forms.Label();
			this.btnBlinkLight = new System.Windows.Forms.Button();
			this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
			this.lblWarning = new System.Windows.Forms.Label();
			this.imgShock = new System.Windows.Forms.PictureBox();
			this.imgWarning = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
			this.gbFeedForward = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableTurnFF = new System.Windows.Forms.TableLayoutPanel();
			this.imgWarnSmallFF = new System.Windows.Forms.PictureBox();
			this.txtSavedFFValue = new System.Windows.Forms.TextBox();
			this.txtCurrentFFRatioValue = new System.Windows.Forms.TextBox();
			this.CurrentFeedforwardRatioLabel = new System.Windows.Forms.Label();
			this.SelectedModeValue = new System.Windows.Forms.Label();
			this.SavedFeedforwardRatioLabel = new System.Windows.Forms.Label();
			this.tableLayoutPanelFFOutput = new System.Windows.Forms.TableLayoutPanel();
			this.labelOutputFF = new System.Windows.Forms.Label();
			this.ledFeedForward = new PowerWaveManager.CustomControls.LEDLight();
			this.SelectedModeLabel = new System.Windows.Forms.Label();
			this.btnRestoreFactoryFFDefaults = new System.Windows.Forms.Button();
			this.tableLayoutPanelAmpSetpoint = new System.Windows.Forms.TableLayoutPanel();
			this.lblWorkpoint = new System.Windows.Forms.Label();
			this.udWorkpoint = new System.Windows.Forms.NumericUpDown();
			this.gbFeedback = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelFeedback = new System.Windows.Forms.TableLayoutPanel();
			this.txtOutputAmps = new System.Windows.Forms.TextBox();
			this.txtOutputVolts = new System.Windows.Forms.TextBox();
			this.txtCapAVolts = new System.Windows.Forms.TextBox();
			this.txtCapBVolts = new System.Windows.Forms.TextBox();
			this.txtVoltageSense = new System.Windows.Forms.TextBox();
			this.lblOutputVolts = new System.Windows.Forms.Label();
			this.lblCapA = new System.Windows.Forms.Label();
			this.lblCapB = new System.Windows.Forms.Label();
			this.lblVSense = new System.Windows.Forms.Label();
			this.lblOutputAmps = new System.Windows.Forms.Label();
			this.panelModeSelect = new System.Windows.Forms.Panel();
			this.tableLayoutPanelModeSelect = new System.Windows.Forms.TableLayoutPanel();
			this.lblModeSelect = new System.Windows.Forms.Label();
			this.rbModeDCPlus = new System.Windows.Forms.RadioButton();
			this.rbModeDCMinus = new System.Windows.Forms.RadioButton();
			this.rbModeAC = new System.Windows.Forms.RadioButton();
			this.tableLayoutPanelTurnOutput = new System.Windows.Forms.TableLayoutPanel();
			this.btnOutput = new System.Windows.Forms.Button();
			this.imgWarnSmall = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanelOutput = new System.Windows.Forms.TableLayoutPanel();
			this.lblOutput = new System.Windows.Forms.Label();
			this.ledOutput = new PowerWaveManager.CustomControls.LEDLight();
			this.gbAdjustments = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelAdjustments = new System.Windows.Forms.TableLayoutPanel();
			this.btnRestoreDefaults = new System.Windows.Forms.Button();
			this.lblAdjustV = new System.Windows.Forms.Label();
			this.btnCurrentDown = new System.Windows.Forms.Button();
			this.btnVoltageDown = new System.Windows.Forms.Button();
			this.btnCurrentUp = new System.Windows.Forms.Button();
			this.lblAdjustA = new System.Windows.Forms.Label();
			this.btnVoltageUp = new System.Windows.Forms.Button();
			this.gbACInfo = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblOffset = new System.Windows.Forms.Label();
			this.lblBalance = new System.Windows.Forms.Label();
			this.txtFreq = new System.Windows.Forms.TextBox();
			this.txtOffset = new System.Windows.Forms.TextBox();
			this.txtBalance = new System.Windows.Forms.TextBox();
			this.lblFreq = new System.Windows.Forms.Label();
			this.tableLayoutPanelMain.SuspendLayout();
			this.tableLayoutPanelModuleSelect.SuspendLayout();
			this.tableLayoutPanelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgShock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgWarning)).BeginInit();
			this.tableLayoutPanelBottom.SuspendLayout();
			this.gbFeedForward.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableTurnFF.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgWarnSmallFF)).BeginInit();
			this.tableLayoutPanelFFOutput.SuspendLayout();
			this.tableLayoutPanelAmpSetpoint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udWorkpoint)).BeginInit();
			this.gbFeedback.SuspendLayout();
			this.tableLayoutPanelFeedback.SuspendLayout();
			this.panelModeSelect.SuspendLayout();
			this.tableLayoutPanelModeSelect.SuspendLayout();
			this.tableLayoutPanelTurnOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall)).BeginInit();
			this.tableLayoutPanelOutput.SuspendLayout();
			this.gbAdjustments.SuspendLayout();
			this.tableLayoutPanelAdjustments.SuspendLayout();
			this.gbACInfo.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 200;
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 200;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 40;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
			this.toolTip1.ToolTipTitle = "Warning";
			// 
			// buttonFeedforwardCal
			// 
			this.buttonFeedforwardCal.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonFeedforwardCal.AutoSize = true;
			this.buttonFeedforwardCal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.buttonFeedforwardCal.Image = ((System.Drawing.Image)(resources.GetObject("buttonFeedforwardCal.Image")));
			this.buttonFeedforwardCal.Location = new System.Drawing.Point(3, 3);
			this.buttonFeedforwardCal.Name = "buttonFeedforwardCal";
			this.buttonFeedforwardCal.Padding = new System.Windows.Forms.Padding(3);
			this.helpProvider1.SetShowHelp(this.buttonFeedforwardCal, false);
			this.buttonFeedforwardCal.Size = new System.Drawing.Size(174, 29);
			this.buttonFeedforwardCal.TabIndex = 10;
			this.buttonFeedforwardCal.Text = "Calibrate/Enable output";
			this.buttonFeedforwardCal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonFeedforwardCal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonFeedforwardCal.UseVisualStyleBackColor = true;
			this.buttonFeedforwardCal.Click += new System.EventHandler(this.buttonFeedforwardCal_Click);
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelModuleSelect, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelTop, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelBottom, 0, 2);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 3;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(800, 666);
			this.tableLayoutPanelMain.TabIndex = 4;
			// 
			// tableLayoutPanelModuleSelect
			// 
			this.tableLayoutPanelModuleSelect.AutoSize = true;
			this.tableLayoutPanelModuleSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelModuleSelect.ColumnCount = 3;
			this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelModuleSelect, 6);
			this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelModuleSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModuleSelect, 0, 0);
			this.tableLayoutPanelModuleSelect.Controls.Add(this.lblModule, 0, 1);
			this.tableLayoutPanelModuleSelect.Controls.Add(this.comboModuleSelect, 1, 0);
			this.tableLayoutPanelModuleSelect.Controls.Add(this.txtModule, 1, 1);
			this.tableLayoutPanelModuleSelect.Controls.Add(this.btnBlinkLight, 2, 0);
			this.tableLayoutPanelModuleSelect.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelModuleSelect.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelModuleSelect.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelModuleSelect.Name = "tableLayoutPanelModuleSelect";
			this.tableLayoutPanelModuleSelect.RowCount = 2;
			this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelModuleSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelModuleSelect.Size = new System.Drawing.Size(800, 48);
			this.tableLayoutPanelModuleSelect.TabIndex = 3;
			// 
			// lblModuleSelect
			// 
			this.lblModuleSelect.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblModuleSelect.AutoEllipsis = true;
			this.lblModuleSelect.AutoSize = true;
			this.lblModuleSelect.Location = new System.Drawing.Point(3, 8);
			this.lblModuleSelect.Margin = new System.Windows.Forms.Padding(3);
			this.lblModuleSelect.MaximumSize = new System.Drawing.Size(200, 0);
			this.lblModuleSelect.Name = "lblModuleSelect";
			this.lblModuleSelect.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblModuleSelect.Size = new System.Drawing.Size(120, 13);
			this.lblModuleSelect.TabIndex = 0;
			this.lblModuleSelect.Text = "Selected Power source:";
			this.lblModuleSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblModule
			// 
			this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblModule.AutoEllipsis = true;
			this.lblModule.AutoSize = true;
			this.lblModule.Enabled = false;
			this.lblModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblModule.Location = new System.Drawing.Point(48, 32);
			this.lblModule.Margin = new System.Windows.Forms.Padding(3);
			this.lblModule.MaximumSize = new System.Drawing.Size(200, 0);
			this.lblModule.Name = "lblModule";
			this.lblModule.Size = new System.Drawing.Size(75, 13);
			this.lblModule.TabIndex = 23;
			this.lblModule.Text = "Power source:";
			this.lblModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblModule.Visible = false;
			// 
			// comboModuleSelect
			// 
			this.comboModuleSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboModuleSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboModuleSelect.DropDownWidth = 200;
			this.comboModuleSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.comboModuleSelect.FormattingEnabled = true;
			this.comboModuleSelect.Location = new System.Drawing.Point(129, 4);
			this.comboModuleSelect.Name = "comboModuleSelect";
			this.comboModuleSelect.Size = new System.Drawing.Size(568, 21);
			this.comboModuleSelect.TabIndex = 1;
			this.comboModuleSelect.SelectedIndexChanged += new System.EventHandler(this.comboModuleSelect_SelectedIndexChanged);
			// 
			// txtModule
			// 
			this.txtModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtModule.AutoEllipsis = true;
			this.txtModule.AutoSize = true;
			this.txtModule.Enabled = false;
			this.txtModule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.txtModule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtModule.Location = new System.Drawing.Point(128, 32);
			this.txtModule.Margin = new System.Windows.Forms.Padding(2);
			this.txtModule.Name = "txtModule";
			this.txtModule.Size = new System.Drawing.Size(27, 13);
			this.txtModule.TabIndex = 24;
			this.txtModule.Text = "n/a";
			this.txtModule.Visible = false;
			// 
			// btnBlinkLight
			// 
			this.btnBlinkLight.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnBlinkLight.AutoSize = true;
			this.btnBlinkLight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBlinkLight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBlinkLight.Location = new System.Drawing.Point(703, 3);
			this.btnBlinkLight.Name = "btnBlinkLight";
			this.btnBlinkLight.Size = new System.Drawing.Size(94, 23);
			this.btnBlinkLight.TabIndex = 2;
			this.btnBlinkLight.Text = "Blink status light";
			this.btnBlinkLight.UseVisualStyleBackColor = true;
			this.btnBlinkLight.Click += new System.EventHandler(this.btnBlinkLight_Click);
			// 
			// tableLayoutPanelTop
			// 
			this.tableLayoutPanelTop.AutoSize = true;
			this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelTop.ColumnCount = 2;
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTop.Controls.Add(this.lblWarning, 0, 0);
			this.tableLayoutPanelTop.Controls.Add(this.imgShock, 1, 1);
			this.tableLayoutPanelTop.Controls.Add(this.imgWarning, 1, 0);
			this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 48);
			this.tableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
			this.tableLayoutPanelTop.RowCount = 3;
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTop.Size = new System.Drawing.Size(800, 133);
			this.tableLayoutPanelTop.TabIndex = 4;
			// 
			// lblWarning
			// 
			this.lblWarning.AutoEllipsis = true;
			this.lblWarning.AutoSize = true;
			this.lblWarning.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWarning.ForeColor = System.Drawing.Color.Red;
			this.lblWarning.Location = new System.Drawing.Point(3, 3);
			this.lblWarning.Margin = new System.Windows.Forms.Padding(3);
			this.lblWarning.Name = "lblWarning";
			this.tableLayoutPanelTop.SetRowSpan(this.lblWarning, 2);
			this.lblWarning.Size = new System.Drawing.Size(700, 26);
			this.lblWarning.TabIndex = 0;
			this.lblWarning.Text = "Warning: Connect welding cables to load bank before testing. Do not make changes on this screen while welding.  Incorrect calibration may prevent the machine from welding properly.";
			// 
			// imgShock
			// 
			this.imgShock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.imgShock.Image = global::PowerWaveManager.Properties.Resources.shockhazard_64;
			this.imgShock.Location = new System.Drawing.Point(733, 73);
			this.imgShock.MaximumSize = new System.Drawing.Size(840, 0);
			this.imgShock.Name = "imgShock";
			this.imgShock.Size = new System.Drawing.Size(64, 57);
			this.imgShock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgShock.TabIndex = 0;
			this.imgShock.TabStop = false;
			// 
			// imgWarning
			// 
			this.imgWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.imgWarning.Image = global::PowerWaveManager.Properties.Resources.caution_64;
			this.imgWarning.Location = new System.Drawing.Point(733, 3);
			this.imgWarning.MaximumSize = new System.Drawing.Size(840, 0);
			this.imgWarning.Name = "imgWarning";
			this.imgWarning.Size = new System.Drawing.Size(64, 64);
			this.imgWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgWarning.TabIndex = 1;
			this.imgWarning.TabStop = false;
			// 
			// tableLayoutPanelBottom
			// 
			this.tableLayoutPanelBottom.AutoScroll = true;
			this.tableLayoutPanelBottom.AutoSize = true;
			this.tableLayoutPanelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelBottom.ColumnCount = 4;
			this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelBottom.Controls.Add(this.gbFeedForward, 0, 8);
			this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanelAmpSetpoint, 0, 0);
			this.tableLayoutPanelBottom.Controls.Add(this.gbFeedback, 0, 2);
			this.tableLayoutPanelBottom.Controls.Add(this.panelModeSelect, 1, 3);
			this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanelTurnOutput, 1, 5);
			this.tableLayoutPanelBottom.Controls.Add(this.tableLayoutPanelOutput, 1, 4);
			this.tableLayoutPanelBottom.Controls.Add(this.gbAdjustments, 0, 7);
			this.tableLayoutPanelBottom.Controls.Add(this.gbACInfo, 2, 2);
			this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 181);
			this.tableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
			this.tableLayoutPanelBottom.RowCount = 9;
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBottom.Size = new System.Drawing.Size(800, 485);
			this.tableLayoutPanelBottom.TabIndex = 3;
			// 
			// gbFeedForward
			// 
			this.tableLayoutPanelBottom.SetColumnSpan(this.gbFeedForward, 4);
			this.gbFeedForward.Controls.Add(this.tableLayoutPanel2);
			this.gbFeedForward.Location = new System.Drawing.Point(3, 323);
			this.gbFeedForward.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.gbFeedForward.Name = "gbFeedForward";
			this.gbFeedForward.Size = new System.Drawing.Size(554, 159);
			this.gbFeedForward.TabIndex = 11;
			this.gbFeedForward.TabStop = false;
			this.gbFeedForward.Text = "Feedforward Ratio";
			this.gbFeedForward.Visible = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tableLayoutPanel2.Controls.Add(this.tableTurnFF, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.txtSavedFFValue, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.txtCurrentFFRatioValue, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.CurrentFeedforwardRatioLabel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.SelectedModeValue, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.SavedFeedforwardRatioLabel, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanelFFOutput, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.SelectedModeLabel, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.btnRestoreFactoryFFDefaults, 0, 3);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(548, 140);
			this.tableLayoutPanel2.TabIndex = 18;
			// 
			// tableTurnFF
			// 
			this.tableTurnFF.AutoSize = true;
			this.tableTurnFF.ColumnCount = 2;
			this.tableLayoutPanel2.SetColumnSpan(this.tableTurnFF, 2);
			this.tableTurnFF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableTurnFF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableTurnFF.Controls.Add(this.imgWarnSmallFF, 1, 0);
			this.tableTurnFF.Controls.Add(this.buttonFeedforwardCal, 0, 0);
			this.tableTurnFF.Location = new System.Drawing.Point(206, 49);
			this.tableTurnFF.Name = "tableTurnFF";
			this.tableTurnFF.RowCount = 1;
			this.tableTurnFF.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableTurnFF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableTurnFF.Size = new System.Drawing.Size(208, 35);
			this.tableTurnFF.TabIndex = 20;
			// 
			// imgWarnSmallFF
			// 
			this.imgWarnSmallFF.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imgWarnSmallFF.Image = global::PowerWaveManager.Properties.Resources.warning;
			this.imgWarnSmallFF.Location = new System.Drawing.Point(183, 6);
			this.imgWarnSmallFF.MaximumSize = new System.Drawing.Size(840, 0);
			this.imgWarnSmallFF.Name = "imgWarnSmallFF";
			this.imgWarnSmallFF.Size = new System.Drawing.Size(22, 22);
			this.imgWarnSmallFF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgWarnSmallFF.TabIndex = 11;
			this.imgWarnSmallFF.TabStop = false;
			// 
			// txtSavedFFValue
			// 
			this.txtSavedFFValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtSavedFFValue.BackColor = System.Drawing.SystemColors.Control;
			this.txtSavedFFValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSavedFFValue.Location = new System.Drawing.Point(140, 56);
			this.txtSavedFFValue.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtSavedFFValue.Name = "txtSavedFFValue";
			this.txtSavedFFValue.Size = new System.Drawing.Size(60, 21);
			this.txtSavedFFValue.TabIndex = 19;
			// 
			// txtCurrentFFRatioValue
			// 
			this.txtCurrentFFRatioValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtCurrentFFRatioValue.BackColor = System.Drawing.SystemColors.Control;
			this.txtCurrentFFRatioValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCurrentFFRatioValue.Location = new System.Drawing.Point(140, 12);
			this.txtCurrentFFRatioValue.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtCurrentFFRatioValue.Name = "txtCurrentFFRatioValue";
			this.txtCurrentFFRatioValue.Size = new System.Drawing.Size(60, 21);
			this.txtCurrentFFRatioValue.TabIndex = 18;
			// 
			// CurrentFeedforwardRatioLabel
			// 
			this.CurrentFeedforwardRatioLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.CurrentFeedforwardRatioLabel.AutoSize = true;
			this.CurrentFeedforwardRatioLabel.Location = new System.Drawing.Point(3, 16);
			this.CurrentFeedforwardRatioLabel.Name = "CurrentFeedforwardRatioLabel";
			this.CurrentFeedforwardRatioLabel.Size = new System.Drawing.Size(131, 13);
			this.CurrentFeedforwardRatioLabel.TabIndex = 11;
			this.CurrentFeedforwardRatioLabel.Text = "Current Feedforward Ratio";
			// 
			// SelectedModeValue
			// 
			this.SelectedModeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.SelectedModeValue.Location = new System.Drawing.Point(140, 87);
			this.SelectedModeValue.Name = "SelectedModeValue";
			this.SelectedModeValue.Size = new System.Drawing.Size(60, 13);
			this.SelectedModeValue.TabIndex = 16;
			this.SelectedModeValue.Text = "0";
			this.SelectedModeValue.Visible = false;
			// 
			// SavedFeedforwardRatioLabel
			// 
			this.SavedFeedforwardRatioLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.SavedFeedforwardRatioLabel.AutoSize = true;
			this.SavedFeedforwardRatioLabel.Location = new System.Drawing.Point(6, 60);
			this.SavedFeedforwardRatioLabel.Name = "SavedFeedforwardRatioLabel";
			this.SavedFeedforwardRatioLabel.Size = new System.Drawing.Size(128, 13);
			this.SavedFeedforwardRatioLabel.TabIndex = 13;
			this.SavedFeedforwardRatioLabel.Text = "Saved Feedforward Ratio";
			// 
			// tableLayoutPanelFFOutput
			// 
			this.tableLayoutPanelFFOutput.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tableLayoutPanelFFOutput.AutoSize = true;
			this.tableLayoutPanelFFOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelFFOutput.ColumnCount = 2;
			this.tableLayoutPanelFFOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelFFOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelFFOutput.Controls.Add(this.labelOutputFF, 1, 0);
			this.tableLayoutPanelFFOutput.Controls.Add(this.ledFeedForward, 0, 0);
			this.tableLayoutPanelFFOutput.Location = new System.Drawing.Point(206, 3);
			this.tableLayoutPanelFFOutput.Name = "tableLayoutPanelFFOutput";
			this.tableLayoutPanelFFOutput.RowCount = 1;
			this.tableLayoutPanelFFOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFFOutput.Size = new System.Drawing.Size(127, 40);
			this.tableLayoutPanelFFOutput.TabIndex = 8;
			// 
			// labelOutputFF
			// 
			this.labelOutputFF.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelOutputFF.AutoEllipsis = true;
			this.labelOutputFF.AutoSize = true;
			this.labelOutputFF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOutputFF.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelOutputFF.Location = new System.Drawing.Point(43, 13);
			this.labelOutputFF.Margin = new System.Windows.Forms.Padding(3);
			this.labelOutputFF.Name = "labelOutputFF";
			this.labelOutputFF.Size = new System.Drawing.Size(81, 13);
			this.labelOutputFF.TabIndex = 4;
			this.labelOutputFF.Text = "Output is OFF";
			this.labelOutputFF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ledFeedForward
			// 
			this.ledFeedForward.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ledFeedForward.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ledFeedForward.BackColor = System.Drawing.Color.Transparent;
			this.ledFeedForward.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Red;
			this.ledFeedForward.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Large;
			this.ledFeedForward.Location = new System.Drawing.Point(4, 4);
			this.ledFeedForward.Margin = new System.Windows.Forms.Padding(4);
			this.ledFeedForward.Name = "ledFeedForward";
			this.ledFeedForward.On = false;
			this.ledFeedForward.Size = new System.Drawing.Size(32, 32);
			this.ledFeedForward.TabIndex = 3;
			this.ledFeedForward.TabStop = false;
			// 
			// SelectedModeLabel
			// 
			this.SelectedModeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.SelectedModeLabel.AutoSize = true;
			this.SelectedModeLabel.Location = new System.Drawing.Point(52, 87);
			this.SelectedModeLabel.Name = "SelectedModeLabel";
			this.SelectedModeLabel.Size = new System.Drawing.Size(82, 13);
			this.SelectedModeLabel.TabIndex = 15;
			this.SelectedModeLabel.Text = "Selected Mode:";
			this.SelectedModeLabel.Visible = false;
			// 
			// btnRestoreFactoryFFDefaults
			// 
			this.btnRestoreFactoryFFDefaults.AutoSize = true;
			this.btnRestoreFactoryFFDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.SetColumnSpan(this.btnRestoreFactoryFFDefaults, 2);
			this.btnRestoreFactoryFFDefaults.Location = new System.Drawing.Point(3, 103);
			this.btnRestoreFactoryFFDefaults.Name = "btnRestoreFactoryFFDefaults";
			this.btnRestoreFactoryFFDefaults.Size = new System.Drawing.Size(129, 23);
			this.btnRestoreFactoryFFDefaults.TabIndex = 17;
			this.btnRestoreFactoryFFDefaults.Text = "Restore factory defaults";
			this.btnRestoreFactoryFFDefaults.UseVisualStyleBackColor = true;
			this.btnRestoreFactoryFFDefaults.Click += new System.EventHandler(this.btnRestoreFactoryFFDefaults_Click);
			// 
			// tableLayoutPanelAmpSetpoint
			// 
			this.tableLayoutPanelAmpSetpoint.AutoSize = true;
			this.tableLayoutPanelAmpSetpoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelAmpSetpoint.ColumnCount = 3;
			this.tableLayoutPanelAmpSetpoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelAmpSetpoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAmpSetpoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAmpSetpoint.Controls.Add(this.lblWorkpoint, 1, 0);
			this.tableLayoutPanelAmpSetpoint.Controls.Add(this.udWorkpoint, 2, 0);
			this.tableLayoutPanelAmpSetpoint.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelAmpSetpoint.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelAmpSetpoint.Name = "tableLayoutPanelAmpSetpoint";
			this.tableLayoutPanelAmpSetpoint.Padding = new System.Windows.Forms.Padding(3);
			this.tableLayoutPanelAmpSetpoint.RowCount = 1;
			this.tableLayoutPanelAmpSetpoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelAmpSetpoint.Size = new System.Drawing.Size(195, 33);
			this.tableLayoutPanelAmpSetpoint.TabIndex = 7;
			// 
			// lblWorkpoint
			// 
			this.lblWorkpoint.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWorkpoint.AutoEllipsis = true;
			this.lblWorkpoint.AutoSize = true;
			this.lblWorkpoint.Location = new System.Drawing.Point(24, 10);
			this.lblWorkpoint.Margin = new System.Windows.Forms.Padding(3);
			this.lblWorkpoint.Name = "lblWorkpoint";
			this.lblWorkpoint.Size = new System.Drawing.Size(98, 13);
			this.lblWorkpoint.TabIndex = 6;
			this.lblWorkpoint.Text = "Amperage setpoint:";
			this.lblWorkpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// udWorkpoint
			// 
			this.udWorkpoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.udWorkpoint.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.udWorkpoint.Location = new System.Drawing.Point(128, 6);
			this.udWorkpoint.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
			this.udWorkpoint.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
			this.udWorkpoint.Name = "udWorkpoint";
			this.udWorkpoint.Size = new System.Drawing.Size(61, 21);
			this.udWorkpoint.TabIndex = 1;
			this.udWorkpoint.ValueChanged += new System.EventHandler(this.udWorkpoint_ValueChanged);
			// 
			// gbFeedback
			// 
			this.gbFeedback.AutoSize = true;
			this.gbFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbFeedback.Controls.Add(this.tableLayoutPanelFeedback);
			this.gbFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFeedback.Location = new System.Drawing.Point(3, 42);
			this.gbFeedback.Name = "gbFeedback";
			this.tableLayoutPanelBottom.SetRowSpan(this.gbFeedback, 5);
			this.gbFeedback.Size = new System.Drawing.Size(195, 158);
			this.gbFeedback.TabIndex = 0;
			this.gbFeedback.TabStop = false;
			this.gbFeedback.Text = "Feedback";
			// 
			// tableLayoutPanelFeedback
			// 
			this.tableLayoutPanelFeedback.AutoSize = true;
			this.tableLayoutPanelFeedback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelFeedback.ColumnCount = 2;
			this.tableLayoutPanelFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelFeedback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelFeedback.Controls.Add(this.txtOutputAmps, 1, 0);
			this.tableLayoutPanelFeedback.Controls.Add(this.txtOutputVolts, 1, 1);
			this.tableLayoutPanelFeedback.Controls.Add(this.txtCapAVolts, 1, 2);
			this.tableLayoutPanelFeedback.Controls.Add(this.txtCapBVolts, 1, 3);
			this.tableLayoutPanelFeedback.Controls.Add(this.txtVoltageSense, 1, 4);
			this.tableLayoutPanelFeedback.Controls.Add(this.lblOutputVolts, 0, 1);
			this.tableLayoutPanelFeedback.Controls.Add(this.lblCapA, 0, 2);
			this.tableLayoutPanelFeedback.Controls.Add(this.lblCapB, 0, 3);
			this.tableLayoutPanelFeedback.Controls.Add(this.lblVSense, 0, 4);
			this.tableLayoutPanelFeedback.Controls.Add(this.lblOutputAmps, 0, 0);
			this.tableLayoutPanelFeedback.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelFeedback.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanelFeedback.Name = "tableLayoutPanelFeedback";
			this.tableLayoutPanelFeedback.RowCount = 5;
			this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFeedback.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFeedback.Size = new System.Drawing.Size(189, 139);
			this.tableLayoutPanelFeedback.TabIndex = 0;
			// 
			// txtOutputAmps
			// 
			this.txtOutputAmps.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtOutputAmps.BackColor = System.Drawing.SystemColors.Control;
			this.txtOutputAmps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOutputAmps.Location = new System.Drawing.Point(126, 3);
			this.txtOutputAmps.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtOutputAmps.Name = "txtOutputAmps";
			this.txtOutputAmps.Size = new System.Drawing.Size(60, 21);
			this.txtOutputAmps.TabIndex = 0;
			this.txtOutputAmps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputAmps_KeyPress);
			// 
			// txtOutputVolts
			// 
			this.txtOutputVolts.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtOutputVolts.BackColor = System.Drawing.SystemColors.Control;
			this.txtOutputVolts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOutputVolts.Location = new System.Drawing.Point(126, 30);
			this.txtOutputVolts.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtOutputVolts.Name = "txtOutputVolts";
			this.txtOutputVolts.Size = new System.Drawing.Size(60, 21);
			this.txtOutputVolts.TabIndex = 1;
			this.txtOutputVolts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputAmps_KeyPress);
			// 
			// txtCapAVolts
			// 
			this.txtCapAVolts.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtCapAVolts.BackColor = System.Drawing.SystemColors.Control;
			this.txtCapAVolts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCapAVolts.Location = new System.Drawing.Point(126, 57);
			this.txtCapAVolts.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtCapAVolts.Name = "txtCapAVolts";
			this.txtCapAVolts.Size = new System.Drawing.Size(60, 21);
			this.txtCapAVolts.TabIndex = 2;
			this.txtCapAVolts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputAmps_KeyPress);
			// 
			// txtCapBVolts
			// 
			this.txtCapBVolts.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtCapBVolts.BackColor = System.Drawing.SystemColors.Control;
			this.txtCapBVolts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCapBVolts.Location = new System.Drawing.Point(126, 84);
			this.txtCapBVolts.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtCapBVolts.Name = "txtCapBVolts";
			this.txtCapBVolts.Size = new System.Drawing.Size(60, 21);
			this.txtCapBVolts.TabIndex = 3;
			this.txtCapBVolts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputAmps_KeyPress);
			// 
			// txtVoltageSense
			// 
			this.txtVoltageSense.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.txtVoltageSense.BackColor = System.Drawing.SystemColors.Control;
			this.txtVoltageSense.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtVoltageSense.Location = new System.Drawing.Point(126, 113);
			this.txtVoltageSense.MinimumSize = new System.Drawing.Size(60, 21);
			this.txtVoltageSense.Name = "txtVoltageSense";
			this.txtVoltageSense.Size = new System.Drawing.Size(60, 21);
			this.txtVoltageSense.TabIndex = 4;
			this.txtVoltageSense.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputAmps_KeyPress);
			// 
			// lblOutputVolts
			// 
			this.lblOutputVolts.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOutputVolts.AutoEllipsis = true;
			this.lblOutputVolts.AutoSize = true;
			this.lblOutputVolts.Location = new System.Drawing.Point(40, 34);
			this.lblOutputVolts.Margin = new System.Windows.Forms.Padding(3);
			this.lblOutputVolts.Name = "lblOutputVolts";
			this.lblOutputVolts.Size = new System.Drawing.Size(80, 13);
			this.lblOutputVolts.TabIndex = 6;
			this.lblOutputVolts.Text = "Output voltage:";
			this.lblOutputVolts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCapA
			// 
			this.lblCapA.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCapA.AutoEllipsis = true;
			this.lblCapA.AutoSize = true;
			this.lblCapA.Location = new System.Drawing.Point(43, 61);
			this.lblCapA.Margin = new System.Windows.Forms.Padding(3);
			this.lblCapA.Name = "lblCapA";
			this.lblCapA.Size = new System.Drawing.Size(77, 13);
			this.lblCapA.TabIndex = 7;
			this.lblCapA.Text = "Cap A voltage:";
			this.lblCapA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCapB
			// 
			this.lblCapB.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCapB.AutoEllipsis = true;
			this.lblCapB.AutoSize = true;
			this.lblCapB.Location = new System.Drawing.Point(43, 88);
			this.lblCapB.Margin = new System.Windows.Forms.Padding(3);
			this.lblCapB.Name = "lblCapB";
			this.lblCapB.Size = new System.Drawing.Size(77, 13);
			this.lblCapB.TabIndex = 8;
			this.lblCapB.Text = "Cap B voltage:";
			this.lblCapB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVSense
			// 
			this.lblVSense.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblVSense.AutoEllipsis = true;
			this.lblVSense.AutoSize = true;
			this.lblVSense.Location = new System.Drawing.Point(3, 117);
			this.lblVSense.Margin = new System.Windows.Forms.Padding(3);
			this.lblVSense.Name = "lblVSense";
			this.lblVSense.Size = new System.Drawing.Size(117, 13);
			this.lblVSense.TabIndex = 9;
			this.lblVSense.Text = "Voltage sense location:";
			this.lblVSense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOutputAmps
			// 
			this.lblOutputAmps.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOutputAmps.AutoEllipsis = true;
			this.lblOutputAmps.AutoSize = true;
			this.lblOutputAmps.Location = new System.Drawing.Point(28, 7);
			this.lblOutputAmps.Margin = new System.Windows.Forms.Padding(3);
			this.lblOutputAmps.Name = "lblOutputAmps";
			this.lblOutputAmps.Size = new System.Drawing.Size(92, 13);
			this.lblOutputAmps.TabIndex = 5;
			this.lblOutputAmps.Text = "Output amperage:";
			this.lblOutputAmps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelModeSelect
			// 
			this.panelModeSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelModeSelect.AutoSize = true;
			this.panelModeSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelModeSelect.Controls.Add(this.tableLayoutPanelModeSelect);
			this.panelModeSelect.Location = new System.Drawing.Point(201, 39);
			this.panelModeSelect.Margin = new System.Windows.Forms.Padding(0);
			this.panelModeSelect.Name = "panelModeSelect";
			this.panelModeSelect.Size = new System.Drawing.Size(166, 42);
			this.panelModeSelect.TabIndex = 9;
			// 
			// tableLayoutPanelModeSelect
			// 
			this.tableLayoutPanelModeSelect.AutoSize = true;
			this.tableLayoutPanelModeSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelModeSelect.ColumnCount = 4;
			this.tableLayoutPanelModeSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelModeSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModeSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModeSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelModeSelect.Controls.Add(this.lblModeSelect, 0, 0);
			this.tableLayoutPanelModeSelect.Controls.Add(this.rbModeDCPlus, 1, 1);
			this.tableLayoutPanelModeSelect.Controls.Add(this.rbModeDCMinus, 2, 1);
			this.tableLayoutPanelModeSelect.Controls.Add(this.rbModeAC, 3, 1);
			this.tableLayoutPanelModeSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelModeSelect.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelModeSelect.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelModeSelect.Name = "tableLayoutPanelModeSelect";
			this.tableLayoutPanelModeSelect.RowCount = 2;
			this.tableLayoutPanelModeSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelModeSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelModeSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelModeSelect.Size = new System.Drawing.Size(166, 42);
			this.tableLayoutPanelModeSelect.TabIndex = 3;
			// 
			// lblModeSelect
			// 
			this.lblModeSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblModeSelect.AutoEllipsis = true;
			this.lblModeSelect.AutoSize = true;
			this.tableLayoutPanelModeSelect.SetColumnSpan(this.lblModeSelect, 4);
			this.lblModeSelect.Location = new System.Drawing.Point(3, 3);
			this.lblModeSelect.Margin = new System.Windows.Forms.Padding(3);
			this.lblModeSelect.Name = "lblModeSelect";
			this.lblModeSelect.Size = new System.Drawing.Size(79, 13);
			this.lblModeSelect.TabIndex = 3;
			this.lblModeSelect.Text = "Mode selection";
			// 
			// rbModeDCPlus
			// 
			this.rbModeDCPlus.AutoSize = true;
			this.rbModeDCPlus.Checked = true;
			this.rbModeDCPlus.Location = new System.Drawing.Point(23, 22);
			this.rbModeDCPlus.Name = "rbModeDCPlus";
			this.rbModeDCPlus.Size = new System.Drawing.Size(46, 17);
			this.rbModeDCPlus.TabIndex = 0;
			this.rbModeDCPlus.TabStop = true;
			this.rbModeDCPlus.Text = "DC+";
			this.rbModeDCPlus.UseVisualStyleBackColor = true;
			// 
			// rbModeDCMinus
			// 
			this.rbModeDCMinus.AutoSize = true;
			this.rbModeDCMinus.Location = new System.Drawing.Point(75, 22);
			this.rbModeDCMinus.Name = "rbModeDCMinus";
			this.rbModeDCMinus.Size = new System.Drawing.Size(43, 17);
			this.rbModeDCMinus.TabIndex = 1;
			this.rbModeDCMinus.Text = "DC-";
			this.rbModeDCMinus.UseVisualStyleBackColor = true;
			// 
			// rbModeAC
			// 
			this.rbModeAC.AutoSize = true;
			this.rbModeAC.Location = new System.Drawing.Point(124, 22);
			this.rbModeAC.Name = "rbModeAC";
			this.rbModeAC.Size = new System.Drawing.Size(39, 17);
			this.rbModeAC.TabIndex = 2;
			this.rbModeAC.Text = "AC";
			this.rbModeAC.UseVisualStyleBackColor = true;
			this.rbModeAC.CheckedChanged += new System.EventHandler(this.rbModeAC_CheckedChanged);
			// 
			// tableLayoutPanelTurnOutput
			// 
			this.tableLayoutPanelTurnOutput.AutoSize = true;
			this.tableLayoutPanelTurnOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelTurnOutput.ColumnCount = 2;
			this.tableLayoutPanelTurnOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTurnOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTurnOutput.Controls.Add(this.btnOutput, 0, 0);
			this.tableLayoutPanelTurnOutput.Controls.Add(this.imgWarnSmall, 1, 0);
			this.tableLayoutPanelTurnOutput.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanelTurnOutput.Location = new System.Drawing.Point(204, 130);
			this.tableLayoutPanelTurnOutput.Name = "tableLayoutPanelTurnOutput";
			this.tableLayoutPanelTurnOutput.RowCount = 2;
			this.tableLayoutPanelTurnOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelTurnOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanelTurnOutput.Size = new System.Drawing.Size(160, 70);
			this.tableLayoutPanelTurnOutput.TabIndex = 8;
			// 
			// btnOutput
			// 
			this.btnOutput.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnOutput.AutoSize = true;
			this.btnOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnOutput.Image = ((System.Drawing.Image)(resources.GetObject("btnOutput.Image")));
			this.btnOutput.Location = new System.Drawing.Point(3, 3);
			this.btnOutput.Name = "btnOutput";
			this.btnOutput.Padding = new System.Windows.Forms.Padding(3);
			this.btnOutput.Size = new System.Drawing.Size(124, 29);
			this.btnOutput.TabIndex = 3;
			this.btnOutput.Text = "Turn output ON";
			this.btnOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOutput.UseVisualStyleBackColor = true;
			this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
			// 
			// imgWarnSmall
			// 
			this.imgWarnSmall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imgWarnSmall.Image = global::PowerWaveManager.Properties.Resources.warning;
			this.imgWarnSmall.Location = new System.Drawing.Point(133, 6);
			this.imgWarnSmall.MaximumSize = new System.Drawing.Size(840, 0);
			this.imgWarnSmall.Name = "imgWarnSmall";
			this.imgWarnSmall.Size = new System.Drawing.Size(22, 22);
			this.imgWarnSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgWarnSmall.TabIndex = 5;
			this.imgWarnSmall.TabStop = false;
			// 
			// tableLayoutPanelOutput
			// 
			this.tableLayoutPanelOutput.AutoSize = true;
			this.tableLayoutPanelOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelOutput.ColumnCount = 2;
			this.tableLayoutPanelOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelOutput.Controls.Add(this.lblOutput, 1, 0);
			this.tableLayoutPanelOutput.Controls.Add(this.ledOutput, 0, 0);
			this.tableLayoutPanelOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanelOutput.Location = new System.Drawing.Point(204, 84);
			this.tableLayoutPanelOutput.Name = "tableLayoutPanelOutput";
			this.tableLayoutPanelOutput.RowCount = 1;
			this.tableLayoutPanelOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelOutput.Size = new System.Drawing.Size(160, 40);
			this.tableLayoutPanelOutput.TabIndex = 7;
			// 
			// lblOutput
			// 
			this.lblOutput.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblOutput.AutoEllipsis = true;
			this.lblOutput.AutoSize = true;
			this.lblOutput.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOutput.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblOutput.Location = new System.Drawing.Point(43, 13);
			this.lblOutput.Margin = new System.Windows.Forms.Padding(3);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(81, 13);
			this.lblOutput.TabIndex = 4;
			this.lblOutput.Text = "Output is OFF";
			this.lblOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ledOutput
			// 
			this.ledOutput.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.ledOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ledOutput.BackColor = System.Drawing.Color.Transparent;
			this.ledOutput.BulbColor = PowerWaveManager.CustomControls.LEDLight.ledColor.Red;
			this.ledOutput.BulbSize = PowerWaveManager.CustomControls.LEDLight.ledSize.Large;
			this.ledOutput.Location = new System.Drawing.Point(4, 4);
			this.ledOutput.Margin = new System.Windows.Forms.Padding(4);
			this.ledOutput.Name = "ledOutput";
			this.ledOutput.On = false;
			this.ledOutput.Size = new System.Drawing.Size(32, 32);
			this.ledOutput.TabIndex = 3;
			this.ledOutput.TabStop = false;
			// 
			// gbAdjustments
			// 
			this.gbAdjustments.AutoSize = true;
			this.gbAdjustments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelBottom.SetColumnSpan(this.gbAdjustments, 2);
			this.gbAdjustments.Controls.Add(this.tableLayoutPanelAdjustments);
			this.gbAdjustments.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbAdjustments.Location = new System.Drawing.Point(3, 206);
			this.gbAdjustments.Name = "gbAdjustments";
			this.gbAdjustments.Size = new System.Drawing.Size(361, 104);
			this.gbAdjustments.TabIndex = 1;
			this.gbAdjustments.TabStop = false;
			this.gbAdjustments.Text = "Adjustments";
			// 
			// tableLayoutPanelAdjustments
			// 
			this.tableLayoutPanelAdjustments.AutoSize = true;
			this.tableLayoutPanelAdjustments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelAdjustments.ColumnCount = 6;
			this.tableLayoutPanelAdjustments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAdjustments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAdjustments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAdjustments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAdjustments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelAdjustments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelAdjustments.Controls.Add(this.btnRestoreDefaults, 0, 2);
			this.tableLayoutPanelAdjustments.Controls.Add(this.lblAdjustV, 0, 0);
			this.tableLayoutPanelAdjustments.Controls.Add(this.btnCurrentDown, 3, 1);
			this.tableLayoutPanelAdjustments.Controls.Add(this.btnVoltageDown, 1, 1);
			this.tableLayoutPanelAdjustments.Controls.Add(this.btnCurrentUp, 3, 0);
			this.tableLayoutPanelAdjustments.Controls.Add(this.lblAdjustA, 2, 0);
			this.tableLayoutPanelAdjustments.Controls.Add(this.btnVoltageUp, 1, 0);
			this.tableLayoutPanelAdjustments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelAdjustments.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanelAdjustments.Name = "tableLayoutPanelAdjustments";
			this.tableLayoutPanelAdjustments.RowCount = 3;
			this.tableLayoutPanelAdjustments.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelAdjustments.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelAdjustments.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelAdjustments.Size = new System.Drawing.Size(355, 85);
			this.tableLayoutPanelAdjustments.TabIndex = 0;
			// 
			// btnRestoreDefaults
			// 
			this.btnRestoreDefaults.AutoSize = true;
			this.btnRestoreDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelAdjustments.SetColumnSpan(this.btnRestoreDefaults, 4);
			this.btnRestoreDefaults.Location = new System.Drawing.Point(3, 59);
			this.btnRestoreDefaults.Name = "btnRestoreDefaults";
			this.btnRestoreDefaults.Size = new System.Drawing.Size(129, 23);
			this.btnRestoreDefaults.TabIndex = 4;
			this.btnRestoreDefaults.Text = "Restore factory defaults";
			this.btnRestoreDefaults.UseVisualStyleBackColor = true;
			this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
			// 
			// lblAdjustV
			// 
			this.lblAdjustV.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAdjustV.AutoEllipsis = true;
			this.lblAdjustV.AutoSize = true;
			this.lblAdjustV.Location = new System.Drawing.Point(3, 21);
			this.lblAdjustV.Margin = new System.Windows.Forms.Padding(3);
			this.lblAdjustV.Name = "lblAdjustV";
			this.tableLayoutPanelAdjustments.SetRowSpan(this.lblAdjustV, 2);
			this.lblAdjustV.Size = new System.Drawing.Size(74, 13);
			this.lblAdjustV.TabIndex = 6;
			this.lblAdjustV.Text = "Voltage adjust";
			this.lblAdjustV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCurrentDown
			// 
			this.btnCurrentDown.AutoSize = true;
			this.btnCurrentDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCurrentDown.Image = ((System.Drawing.Image)(resources.GetObject("btnCurrentDown.Image")));
			this.btnCurrentDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCurrentDown.Location = new System.Drawing.Point(203, 31);
			this.btnCurrentDown.Name = "btnCurrentDown";
			this.btnCurrentDown.Size = new System.Drawing.Size(22, 22);
			this.btnCurrentDown.TabIndex = 3;
			this.btnCurrentDown.Tag = "-1";
			this.btnCurrentDown.UseVisualStyleBackColor = true;
			this.btnCurrentDown.Click += new System.EventHandler(this.btnCurrentDown_Click);
			// 
			// btnVoltageDown
			// 
			this.btnVoltageDown.AutoSize = true;
			this.btnVoltageDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnVoltageDown.Image = ((System.Drawing.Image)(resources.GetObject("btnVoltageDown.Image")));
			this.btnVoltageDown.Location = new System.Drawing.Point(83, 31);
			this.btnVoltageDown.Name = "btnVoltageDown";
			this.btnVoltageDown.Size = new System.Drawing.Size(22, 22);
			this.btnVoltageDown.TabIndex = 1;
			this.btnVoltageDown.Tag = "-1";
			this.btnVoltageDown.UseVisualStyleBackColor = true;
			this.btnVoltageDown.Click += new System.EventHandler(this.btnVoltageDown_Click);
			// 
			// btnCurrentUp
			// 
			this.btnCurrentUp.AutoSize = true;
			this.btnCurrentUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCurrentUp.Image = ((System.Drawing.Image)(resources.GetObject("btnCurrentUp.Image")));
			this.btnCurrentUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCurrentUp.Location = new System.Drawing.Point(203, 3);
			this.btnCurrentUp.Name = "btnCurrentUp";
			this.btnCurrentUp.Size = new System.Drawing.Size(22, 22);
			this.btnCurrentUp.TabIndex = 2;
			this.btnCurrentUp.Tag = "1";
			this.btnCurrentUp.UseVisualStyleBackColor = true;
			this.btnCurrentUp.Click += new System.EventHandler(this.btnCurrentUp_Click);
			// 
			// lblAdjustA
			// 
			this.lblAdjustA.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblAdjustA.AutoEllipsis = true;
			this.lblAdjustA.AutoSize = true;
			this.lblAdjustA.Location = new System.Drawing.Point(111, 21);
			this.lblAdjustA.Margin = new System.Windows.Forms.Padding(3);
			this.lblAdjustA.Name = "lblAdjustA";
			this.tableLayoutPanelAdjustments.SetRowSpan(this.lblAdjustA, 2);
			this.lblAdjustA.Size = new System.Drawing.Size(86, 13);
			this.lblAdjustA.TabIndex = 7;
			this.lblAdjustA.Text = "Amperage adjust";
			this.lblAdjustA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnVoltageUp
			// 
			this.btnVoltageUp.AutoSize = true;
			this.btnVoltageUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnVoltageUp.Image = ((System.Drawing.Image)(resources.GetObject("btnVoltageUp.Image")));
			this.btnVoltageUp.Location = new System.Drawing.Point(83, 3);
			this.btnVoltageUp.Name = "btnVoltageUp";
			this.btnVoltageUp.Size = new System.Drawing.Size(22, 22);
			this.btnVoltageUp.TabIndex = 0;
			this.btnVoltageUp.Tag = "1";
			this.btnVoltageUp.UseVisualStyleBackColor = true;
			this.btnVoltageUp.Click += new System.EventHandler(this.btnVoltageUp_Click);
			// 
			// gbACInfo
			// 
			this.gbACInfo.AutoSize = true;
			this.gbACInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbACInfo.Controls.Add(this.tableLayoutPanel1);
			this.gbACInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbACInfo.Enabled = false;
			this.gbACInfo.Location = new System.Drawing.Point(370, 42);
			this.gbACInfo.Name = "gbACInfo";
			this.tableLayoutPanelBottom.SetRowSpan(this.gbACInfo, 4);
			this.gbACInfo.Size = new System.Drawing.Size(138, 97);
			this.gbACInfo.TabIndex = 8;
			this.gbACInfo.TabStop = false;
			this.gbACInfo.Text = "AC Information";
			this.gbACInfo.Visible = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblOffset, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblBalance, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtFreq, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtOffset, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtBalance, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblFreq, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(132, 78);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblOffset
			// 
			this.lblOffset.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOffset.AutoSize = true;
			this.lblOffset.Location = new System.Drawing.Point(25, 32);
			this.lblOffset.Name = "lblOffset";
			this.lblOffset.Size = new System.Drawing.Size(38, 13);
			this.lblOffset.TabIndex = 1;
			this.lblOffset.Text = "Offset:";
			// 
			// lblBalance
			// 
			this.lblBalance.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblBalance.AutoSize = true;
			this.lblBalance.Location = new System.Drawing.Point(14, 58);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(49, 13);
			this.lblBalance.TabIndex = 2;
			this.lblBalance.Text = "Balance:";
			// 
			// txtFreq
			// 
			this.txtFreq.Location = new System.Drawing.Point(69, 3);
			this.txtFreq.Name = "txtFreq";
			this.txtFreq.ReadOnly = true;
			this.txtFreq.Size = new System.Drawing.Size(60, 20);
			this.txtFreq.TabIndex = 3;
			// 
			// txtOffset
			// 
			this.txtOffset.Location = new System.Drawing.Point(69, 29);
			this.txtOffset.Name = "txtOffset";
			this.txtOffset.ReadOnly = true;
			this.txtOffset.Size = new System.Drawing.Size(60, 20);
			this.txtOffset.TabIndex = 4;
			// 
			// txtBalance
			// 
			this.txtBalance.Location = new System.Drawing.Point(69, 55);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.ReadOnly = true;
			this.txtBalance.Size = new System.Drawing.Size(60, 20);
			this.txtBalance.TabIndex = 5;
			// 
			// lblFreq
			// 
			this.lblFreq.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFreq.AutoSize = true;
			this.lblFreq.Location = new System.Drawing.Point(3, 6);
			this.lblFreq.Name = "lblFreq";
			this.lblFreq.Size = new System.Drawing.Size(60, 13);
			this.lblFreq.TabIndex = 0;
			this.lblFreq.Text = "Frequency:";
			// 
			// CalibrationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(800, 666);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "CalibrationForm";
			this.Text = "CalibrationForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationForm_FormClosing);
			this.Load += new System.EventHandler(this.CalibrationForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CalibrationForm_KeyDown);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.tableLayoutPanelModuleSelect.ResumeLayout(false);
			this.tableLayoutPanelModuleSelect.PerformLayout();
			this.tableLayoutPanelTop.ResumeLayout(false);
			this.tableLayoutPanelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgShock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgWarning)).EndInit();
			this.tableLayoutPanelBottom.ResumeLayout(false);
			this.tableLayoutPanelBottom.PerformLayout();
			this.gbFeedForward.ResumeLayout(false);
			this.gbFeedForward.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableTurnFF.ResumeLayout(false);
			this.tableTurnFF.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgWarnSmallFF)).EndInit();
			this.tableLayoutPanelFFOutput.ResumeLayout(false);
			this.tableLayoutPanelFFOutput.PerformLayout();
			this.tableLayoutPanelAmpSetpoint.ResumeLayout(false);
			this.tableLayoutPanelAmpSetpoint.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udWorkpoint)).EndInit();
			this.gbFeedback.ResumeLayout(false);
			this.gbFeedback.PerformLayout();
			this.tableLayoutPanelFeedback.ResumeLayout(false);
			this.tableLayoutPanelFeedback.PerformLayout();
			this.panelModeSelect.ResumeLayout(false);
			this.panelModeSelect.PerformLayout();
			this.tableLayoutPanelModeSelect.ResumeLayout(false);
			this.tableLayoutPanelModeSelect.PerformLayout();
			this.tableLayoutPanelTurnOutput.ResumeLayout(false);
			this.tableLayoutPanelTurnOutput.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgWarnSmall)).EndInit();
			this.tableLayoutPanelOutput.ResumeLayout(false);
			this.tableLayoutPanelOutput.PerformLayout();
			this.gbAdjustments.ResumeLayout(false);
			this.gbAdjustments.PerformLayout();
			this.tableLayoutPanelAdjustments.ResumeLayout(false);
			this.tableLayoutPanelAdjustments.PerformLayout();
			this.gbACInfo.ResumeLayout(false);
			this.gbACInfo.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
    }
}
