/*
 * Handles the events of the feed head diagnostic form and turns them into controller calls. Cold
 * inch, gas purge and fast feed buttons run a function while the mouse is held down and stop it on
 * release, and the cold inch and fast feed buttons ask for a warning confirmation first. Numeric
 * boxes are clamped to the controller's limits, and Apply writes stall factor, gun offset and
 * shutdown settings. Changing the module re-reads the active wire drive and sets the show/enable
 * flags, using device preference lists that are retried with delays. The WFS ratio handlers move a
 * calibration state held in feederCalData and write the ratio as both the push and pull scale
 * factors.
 */
namespace PowerWaveManager.Feedhead
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Resources;
	using System.Windows.Forms;
	using NLog;
	using PowerWaveManager.BusinessLogic;
	using PowerWaveManager.BusinessLogic.UtilityClasses;
	using GARSAREX;
	using Localizer = PowerWaveManager.Localizer;
	using GARSAREXHelpers = PowerWaveManager.BusinessLogic.GARSAREXHelpers;

	public partial class FeedHeadDiagForm : PowerWaveManagerForm
	{
		/// <summary>
		/// Takes an extra ToolTip argument, so it is wired in through a wrapper rather than
		/// directly as a Popup handler. The tip text is read from that toolTip, while the title
		/// comes from the sender cast to ToolTip. The size is only adjusted when the culture needs
		/// help with sizing and the proposed tip is wider than the control's MaximumSize.
		/// </summary>
		private void toolTip_Popup(object sender, PopupEventArgs e, ToolTip toolTip)
		{
			if (!PowerWaveManager.Localizer.CultureRequiresHelpWithFlyOverSizing) return;

			Font font = e.AssociatedControl.Font;

			if (e.ToolTipSize.Width > e.AssociatedControl.MaximumSize.Width)
			{
				// A MaximumSize width of 0 means the control sets no maximum, so there is no box
				// to fit the tip into and the proposed size is kept.
				if (e.AssociatedControl.MaximumSize.Width > 0)
				{
					e.ToolTipSize =
					UILocalizer.AdjustFlyoverHelpSize(
					toolTip.GetToolTip(e.AssociatedControl),
					((ToolTip)sender).ToolTipTitle,
					e.AssociatedControl.Font,
					e.ToolTipSize, // Current box width and height
					e.AssociatedControl.MaximumSize,
					e.AssociatedControl.MinimumSize,
					toolTip.IsBalloon); // UI style is balloon or box option.
				}
			}
		}

		/// <summary>
		/// Shared by the forward and reverse cold inch buttons, which are told apart by sender. If
		/// the warning has not been accepted and the motor was not already on, this press only
		/// shows the warning. Answering Yes sets warningAccepted but does not start the motor, so
		/// the user has to press again.
		/// </summary>
		private void btnColdInchFwdRev_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (!warningAccepted && !feedMotorIsAlreadyOn)
				{
					if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_FeedMotor"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						warningAccepted = true;
					}
				}
				else
				{
					if (sender == btnColdInchFwd)
					{
						controller.TurnColdInchForwardOn();
					}
					else
					{
						controller.TurnColdInchReverseOn();
					}
				}
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				// The button caption is passed as the attribute name. The user sees
				// ex.customMessage only when HandleAttributeError returns true, and the error is
				// logged in both cases.
				if (ErrorUtilities.HandleAttributeError(ref ex, ((Button)sender).Text, 0M, 0M, 1M, true, true))
				{
					UserMessage.Display(ex.customMessage, String.Empty, FormStartPosition.CenterParent, SystemIcons.Error);
				}
				logger.Error(ex.Message);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns early under the same condition in which MouseDown only showed the warning. Once
		/// past that check, the matching off command is sent even on the release right after the
		/// warning was accepted.
		/// </summary>
		private void btnColdInchFwdRev_MouseUp(object sender, MouseEventArgs e)
		{
			if (!warningAccepted && !feedMotorIsAlreadyOn) return;

			// When the motor was flagged as already on, its current state is read. A true reading
			// clears feedMotorIsAlreadyOn, so later presses depend on warningAccepted alone. A
			// failed read counts as off and leaves the flag set.
			if (feedMotorIsAlreadyOn)
			{
				bool motorIsOn = false;

				try
				{
					if (sender == btnColdInchFwd)
					{
						motorIsOn = controller.ReadColdInchForward();
					}
					else
					{
						motorIsOn = controller.ReadColdInchReverse();
					}
				}
				catch (ServerException)
				{
					motorIsOn = false;
				}
				catch (ArcLinkError)
				{
					motorIsOn = false;
				}
				catch (Exception)
				{
				}
				if (motorIsOn)
				{
					feedMotorIsAlreadyOn = false;
				}
			}
			try
			{
				if (sender == btnColdInchFwd)
				{
					controller.TurnColdInchForwardOff();
				}
				else
				{
					controller.TurnColdInchReverseOff();
				}
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Gas purge runs only while the button is held: MouseDown turns it on and MouseUp turns it
		/// off. No confirmation is asked for.
		/// </summary>
		private void btnPurgeGas_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				controller.TurnGasPurgeOn();
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception)
			{
			}
		}

		private void btnPurgeGas_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				controller.TurnGasPurgeOff();
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The indicator blinks for as long as the modal message box stays open, and
		/// StopBlinkingIndicator runs once the box is dismissed. If the start call throws, the box
		/// is not shown and the error is only logged.
		/// </summary>
		private void btnBlinkLight_Click(object sender, EventArgs e)
		{
			try
			{
				controller.StartBlinkingIndicator();

				MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_StatusBlinking"), Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information);

				controller.StopBlinkingIndicator();
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		/// <summary>
		/// The handler returns while updatingUI is set or while the box lacks focus, so only edits
		/// the user makes reach the device. Programmatic refreshes do not write anything.
		/// </summary>
		private void udColdInch_ValueChanged(object sender, EventArgs e)
		{
			if (updatingUI || !udColdInch.Focused)
			{
				return;
			}

			// The limits are exclusive: a value at or above the high limit becomes high minus 1.
			// For example, with a high limit of 700, an entry of 700 becomes 699. Setting Value
			// here raises ValueChanged again, and that nested call sees the clamped value.
			if (udColdInch.Value >= controller.LimColdInchHigh)
			{
				udColdInch.Value = controller.LimColdInchHigh - Decimal.One;
			}

			if (udColdInch.Value <= controller.LimColdInchLow)
			{
				udColdInch.Value = controller.LimColdInchLow + Decimal.One;
			}

			try
			{
				// The value is formatted with the invariant culture so the device always receives
				// '.' as the decimal separator, whatever the UI locale.
				controller.WriteColdInchWFS(udColdInch.Value.ToString(CultureInfo.InvariantCulture), treeFeederID);
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception ex)
			{
				base.OnException(ex);
			}
		}

		/// <summary>
		/// Opens the selection dialog for the active wire drive object. After OK, the user confirms
		/// a machine reset. Yes waits one second and raises OnResetConnection without writing
		/// anything here. Any exception is only logged.
		/// </summary>
		private void btnChangeFeederSelect_Click(object sender, EventArgs e)
		{
			try
			{
				int feedObject = controller.ActiveWireDrive.WireDriveObject;

				using (FeedheadSelectForm sf = new FeedheadSelectForm(feedObject))
				{
					if (sf.ShowDialog(this) == DialogResult.OK)
					{
						DialogResult r;
						r = MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_MachineReset"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

						if (r == DialogResult.Yes)
						{
							// Give time for the user to see the confirmation before reset occurs
							System.Threading.Thread.Sleep(1000);

							// Raise event and return without resetting WD
							OnResetConnection();
						}
						else
						{
							// On No, the dialog's InitialFeederSelect and InitialGearSelect values
							// are written back for the same wire drive object, feeder first and
							// then gear.
							controller.SetFeeder(feedObject, sf.InitialFeederSelect);
							controller.SetGear(feedObject, sf.InitialGearSelect);
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		/// <summary>
		/// shutdownDroppingDown is true only while the shutdown 1 list is open, and the
		/// DropDownClosed handler below clears it.
		/// </summary>
		private void cbShutdown1_DropDown(object sender, EventArgs e)
		{
			shutdownDroppingDown = true;
		}

		private void cbShutdown1_DropDownClosed(object sender, EventArgs e)
		{
			shutdownDroppingDown = false;
		}

		/// <summary>
		/// The four writes run in order, and the first failure skips the rest. A failure also skips
		/// the success message and leaves modified true, so the form still counts as changed. The
		/// inner catch rethrows unchanged, so the outer handlers deal with every failure.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// Convert.ToSByte rounds the decimal and throws OverflowException outside
					// -128..127. The signed result is then sent as a byte, so -1 goes out as 255.
					// The shutdown behaviors are sent as the combo boxes' selected indexes.
					controller.WriteStallFactor((Byte)Convert.ToSByte(udStallFactor.Value));
					controller.WriteGunOffset((Byte)Convert.ToSByte(udGunOffset.Value));

					//Save the shutdown settings
					controller.WriteShutdown1Behavior((Byte)cbShutdown1.SelectedIndex);
					controller.WriteShutdown2Behavior((Byte)cbShutdown2.SelectedIndex);
				}
				catch
				{
					throw;
				}

				MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				modified = false;
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Same exclusive clamp as cold inch, but there is no focus check and nothing is written.
		/// Setting modified defers the write to Apply.
		/// </summary>
		private void udStallFactor_ValueChanged(object sender, EventArgs e)
		{
			if (updatingUI)
			{
				return;
			}

			if (udStallFactor.Value >= controller.LimStallFactorHigh)
			{
				udStallFactor.Value = controller.LimStallFactorHigh - Decimal.One;
			}

			if (udStallFactor.Value <= controller.LimStallFactorLow)
			{
				udStallFactor.Value = controller.LimStallFactorLow + Decimal.One;
			}

			modified = true;
		}

		/// <summary>
		/// Mirrors the stall factor handler using the gun offset limits. Setting modified means
		/// Apply has to be pressed to send the value.
		/// </summary>
		private void udGunOffset_ValueChanged(object sender, EventArgs e)
		{
			if (updatingUI)
			{
				return;
			}

			if (udGunOffset.Value >= controller.LimGunOffsetHigh)
			{
				udGunOffset.Value = controller.LimGunOffsetHigh - Decimal.One;
			}

			if (udGunOffset.Value <= controller.LimGunOffsetLow)
			{
				udGunOffset.Value = controller.LimGunOffsetLow + Decimal.One;
			}

			modified = true;
		}

		/// <summary>
		/// SelectionChangeCommitted fires only when the user changes the selection, so the limits
		/// are refreshed after the user picks a module, not after programmatic changes.
		/// </summary>
		private void comboModuleSelect_SelectionChangeCommitted(object sender, EventArgs e)
		{
			controller.UpdateLimits();
		}

		/// <summary>
		/// updatingUI stays true for the whole reconfiguration so that value handlers triggered by
		/// setting controls skip their clamps and writes. The finally block clears it even after an
		/// error. Only ArcLinkError is caught, and any other exception propagates to the caller.
		/// </summary>
		private void comboModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				updatingUI = true;

				// While lookingAtBackup is set, the controller's active module is left unchanged
				// and only the UI is rebuilt.
				if (!lookingAtBackup)
				{
					controller.SetActiveModule(comboModuleSelect.SelectedIndex);
				}

				// These stay -1 when no wire drive is active, and that value is what the configure
				// methods receive in that case.
				int wdObj = -1;
				int uiObj = -1;

				if (controller.ActiveWireDrive != null)
				{
					lblWDModel.Text = controller.ActiveWireDrive.ModelNumber;
					wdObj = controller.ActiveWireDrive.WireDriveObject;

					uiObj = controller.ActiveWireDrive.UserInterfaceObject;

					// These are the starting visibility defaults. The configure methods below only
					// clear the show flags, except that a PF10M UI or a fallback branch can turn
					// stall factor or push-pull back on.
					showStallFactor = false;
					showGunOffset = true;
					showFeederSelection = false;
					showFeedSelect = true;
					showGearSelect = true;

					// initializes hasPushPullActualWFS
					controller.SetPushActualWFSSupported();

					// SetPushActualWFSSupported has to run first because it sets the value
					// HasPushPullActualWFS reports.
					if (controller.HasPushPullActualWFS)
					{
						//initialization of the feeder calibration structure when using autodrive with PushPullActualWFS
						InitializeAutoDriveSACalibration();
					}
				}
				else
				{
					// With no active wire drive, the model label is set to Unknown and then
					// hidden, and the whole form is disabled.
					lblWDModel.Text = GARSAREX.Localizer.GetLocalizedUIString("msg_Unknown");

					lblWDModel.Enabled = lblWDModel.Visible = false;

					this.Enabled = false;
				}

				if (lookingAtBackup)
				{
					lblWDModel.Enabled = lblWDModel.Visible = false;
				}

				// A UI object above 0 forces the semi-automatic path even when the wire drive
				// itself does not report as semi-automatic.
				if (controller.IsSemiAutomatic(wdObj) || uiObj > 0)
				{
					ConfigureForSemiAutomatic(wdObj, uiObj);
				}
				else
				{
					ConfigureForAutomatic(uiObj, wdObj);
				}
			}
			catch (ArcLinkError ex)
			{
				logger.Error(ex);
			}
			finally
			{
				updatingUI = false;
			}
		}

		/// <summary>
		/// Each capability is probed with its own read, and an ArcLinkError marks it as
		/// unavailable. The stall factor and gun offset enable flags are only cleared here, never
		/// set, so they keep any earlier true value.
		/// </summary>
		private void ConfigureForSemiAutomatic(int wdObj, int uiObj)
		{
			try
			{
				// The value is cast to sbyte, so a raw 255 shows as -1. This mirrors the byte cast
				// Apply uses when writing.
				udStallFactor.Value = (sbyte)controller.ReadStallFactor();
			}
			catch (ArcLinkError)
			{
				enableStallFactor = false;
				showStallFactor = false;
			}

			try
			{
				udGunOffset.Value = (sbyte)controller.ReadGunOffset();
			}
			catch (ArcLinkError)
			{
				enableGunOffset = false;
				showGunOffset = false;
			}

			// A PF10M user interface brings stall factor back into view, even though the wire
			// drive default leaves it hidden.
			if (uiObj > 0 && controller.IsModelPF10M(uiObj))
			{
				showStallFactor = true;
			}

			try
			{
				controller.ReadFeederSelection(wdObj);
				enableFeedSelect = true;
			}
			catch (ArcLinkError)
			{
				enableFeedSelect = false;
			}

			try
			{
				controller.ReadGearSelection(wdObj);
				enableGearSelect = true;
			}
			catch (ArcLinkError)
			{
				enableGearSelect = false;
			}

			// Visibility is only refined from a preference list when at least one capability is
			// usable. The list comes from the UI object when there is one, and from the wire drive
			// otherwise.
			if (enableStallFactor || enableGunOffset || enableFeedSelect || enableGearSelect)
			{
				try
				{
					if (uiObj > 0)
					{
						ConfigureForUserInterface(uiObj);
					}
					else
					{
						ConfigureNoUserInterface(wdObj);
					}

					// The push-pull group follows stall factor and gun offset visibility, and the
					// feeder selection group follows feed and gear visibility. The parameter
					// notice shows only when neither group is visible.
					if (showStallFactor || showGunOffset)
					{
						showPushPull = true;
						enablePushPull = true;
					}
					else
					{
						showPushPull = false;
						enablePushPull = false;
					}

					if (showFeedSelect || showGearSelect)
					{
						showFeederSelection = true;
					}
					else
					{
						showFeederSelection = false;
					}

					if (showPushPull || showFeederSelection)
					{
						lblParameterNotice.Enabled = lblParameterNotice.Visible = false;
					}
					else
					{
						lblParameterNotice.Enabled = lblParameterNotice.Visible = true;
						lblParameterNotice.Text = Localizer.GetLocalizedUIString("feeder_lblNoSettings") + Environment.NewLine + Environment.NewLine + Localizer.GetLocalizedUIString("feeder_lblParameterNotice");
					}
				}
				catch (ArcLinkError)
				{
					// If the preference list cannot be read, push-pull is shown and enabled and
					// the notice is hidden. The feeder selection flags keep the values set before.
					showPushPull = true;
					enablePushPull = true;
					lblParameterNotice.Enabled = lblParameterNotice.Visible = false;
				}
			}
			else
			{
				showPushPull = false;
				enablePushPull = false;
			}

			try
			{
				// The limits are read last. If the stall factor limits fail, the gun offset limits
				// are not read at all, and the error is dropped.
				controller.ReadStallFactorLimits(wdObj);
				controller.ReadGunOffsetLimits(wdObj);
			}
			catch (ArcLinkError) { };
		}

		/// <summary>
		/// Stall factor, gun offset and push-pull are always hidden and disabled on the automatic
		/// path. Only the feeder and gear selection can become available.
		/// </summary>
		private void ConfigureForAutomatic(int uiObj, int wdObj)
		{
			showStallFactor = false;
			enableStallFactor = false;

			showGunOffset = false;
			enableGunOffset = false;

			showPushPull = false;
			enablePushPull = false;

			try
			{
				controller.ReadFeederSelection(wdObj);
				enableFeedSelect = true;
			}
			catch (ArcLinkError)
			{
				enableFeedSelect = false;
			}

			try
			{
				controller.ReadGearSelection(wdObj);
				enableGearSelect = true;
			}
			catch (ArcLinkError)
			{
				enableGearSelect = false;
			}

			if (enableFeedSelect || enableGearSelect)
			{
				// With a UI object present, the feeder selection is hidden and disabled without
				// reading any list.
				if (uiObj <= 0)
				{
					// The Feeder Selection hide/show is controlled by the supported Pref Lists
					try
					{
						// When wdObj is 0 or less, no list is read and showFeederSelection comes
						// from the current feed and gear flags.
						if (wdObj > 0)
						{
							int index = 0;
							int sleepMS = 0;
							byte[] prefList = null;
							// index counts attempts. A read is repeated while it returns an empty
							// list, up to three attempts, with a 5 s sleep on the UI thread before
							// the second and third. For example, two empty reads followed by data
							// give index 3 and sleepMS 10000, which is logged as 10 sec.
							do
							{
								// Add a 5 second delay after failure and repeat the read
								if (index++ > 0)
								{
									System.Threading.Thread.Sleep(5000);
									sleepMS += 5000;
								}
								prefList = GARSAREXHelpers.Action.UserInterfaceGetPreferenceList(wdObj);
							} while (prefList.Length == 0 && index < 3);

							logger.Trace("FeadHeadDiagForm - Read WD obj " + wdObj.ToString() + " preferences list of length " + prefList.Length.ToString() + " in " + index.ToString() + " attempts with total delay of " + ((Decimal)sleepMS / (Decimal)1000).ToString(CultureInfo.InstalledUICulture) + " sec.");


							// each word is (2 bytes) .... 
							for (int i = 0; i < (prefList.Length / 2); ++i)
							{
								// Words are taken two bytes at a time from even offsets and passed
								// through Functions.conv_endian before the comparison. Because
								// Length / 2 rounds down, an odd trailing byte is ignored: 7 bytes
								// give 3 words.
								int pref = Functions.conv_endian(BitConverter.ToUInt16(prefList, i * 2));

								switch (pref)
								{
									// A feeder object code in the list hides the feed selection
									// and a gear object code hides the gear selection. The scan
									// stops once both are hidden.
									case GARSAREX.WireDrive.Support.Object.AttributeCode.K_FeederObj:
										showFeedSelect = false;
										break;
									case GARSAREX.WireDrive.Support.Object.AttributeCode.K_GearObj:
										showGearSelect = false;
										break;
									default:
										break;
								}
								if (!showFeedSelect && !showGearSelect) break;
							}
						}
						showFeederSelection = showFeedSelect || showGearSelect;
					}
					catch (ArcLinkError)
					{
						// If the list cannot be read, both selections are enabled and the feeder
						// selection group is shown.
						enableGearSelect = true;
						enableFeedSelect = true;
						showFeederSelection = true;
					}
				}
				else // UI object is something
				{
					enableGearSelect = false;
					enableFeedSelect = false;
					showFeederSelection = false;
				}
			}
			else
			{
				enableGearSelect = false;
				enableFeedSelect = false;
				showFeederSelection = false;
			}

			// showPushPull was cleared at the top of this method, so showFeederSelection alone
			// decides whether the notice appears.
			if (showPushPull || showFeederSelection)
			{
				lblParameterNotice.Enabled = lblParameterNotice.Visible = false;
				lblParameterNotice.Text = Localizer.GetLocalizedUIString("feeder_lblNoSettings");
			}
			else
			{
				lblParameterNotice.Enabled = lblParameterNotice.Visible = true;
				lblParameterNotice.Text = Localizer.GetLocalizedUIString("feeder_lblNoSettings") + Environment.NewLine + Environment.NewLine + Localizer.GetLocalizedUIString("feeder_lblParameterNotice");
			}
		}

		/// <summary>
		/// Uses the same three-attempt, 5 s retry as the wire drive path, but reads the UI object's
		/// list. The plain and RCS variants of each code both hide the matching control. Read
		/// errors propagate to the caller's ArcLinkError handler.
		/// </summary>
		private void ConfigureForUserInterface(int uiObj)
		{
			// The UI is semi-automatic, but the Feeder Selection hide/show is controlled by the supported Pref Lists
			byte[] prefList = null;
			int index = 0;
			int sleepMS = 0;
			do
			{
				// Add a 5 second delay after failure and repeat the read
				if (index++ > 0)
				{
					System.Threading.Thread.Sleep(5000);
					sleepMS += 5000;
				}
				prefList = controller.ActionUIGetPreferenceList(uiObj);
			} while (prefList.Length == 0 && index < 3);

			logger.Trace(String.Format("FeadHeadDiagForm - Read UI obj {0} preferences list of length {1} in {2} attempts with total delay of {3} sec.",
				uiObj.ToString(), prefList.Length.ToString(), index.ToString(), ((Decimal)sleepMS / (Decimal)1000).ToString(CultureInfo.InstalledUICulture)));

			for (int i = 0; i < (prefList.Length / 2); ++i)
			{
				ushort pref = Functions.conv_endian(BitConverter.ToUInt16(prefList, i * 2));

				if (pref == GARSAREX.UserInterface.Support.Object.AttributeCode.StallFactorNoAutomResetQuickStart)
				{
					showStallFactor = false;
				}

				if (pref == GARSAREX.UserInterface.Support.Object.AttributeCode.GunOffsetNoAutomResetQuickStart)
				{
					showGunOffset = false;
				}

				if (pref == GARSAREX.UserInterface.Support.Object.AttributeCode.RCSStallFactorNoAutomResetQuickStart)
				{
					showStallFactor = false;
				}

				if (pref == GARSAREX.UserInterface.Support.Object.AttributeCode.RCSGunOffsetNoAutomResetQuickStart)
				{
					showGunOffset = false;
				}

				// Scanning stops once stall factor and gun offset are both hidden, because no
				// further code can change anything.
				if (!showStallFactor && !showGunOffset) break;
			}
		}

		/// <summary>
		/// Reads the wire drive's list with the same retry. The list can hide any of four controls:
		/// stall factor, gun offset, feed selection and gear selection. The flags are only cleared
		/// here, and scanning ends once all four are hidden.
		/// </summary>
		private void ConfigureNoUserInterface(int wdObj)
		{
			// The UI is semi-automatic, but the Feeder Selection hide/show is controlled by the supported Pref Lists
			byte[] prefList = null;
			int index = 0;
			int sleepMS = 0;
			do
			{
				// Add a 5 second delay after failure and repeat the read
				if (index++ > 0)
				{
					System.Threading.Thread.Sleep(5000);
					sleepMS += 5000;
				}
				prefList = controller.ActionWDGetPreferenceList(wdObj);
			} while (prefList.Length == 0 && index < 3);

			logger.Trace("FeadHeadDiagForm - Read WD obj " + wdObj.ToString() + " preferences list of length " + prefList.Length.ToString() + " in " + index.ToString() + " attempts with total delay of " + ((Decimal)sleepMS / (Decimal)1000).ToString(CultureInfo.InstalledUICulture) + " sec.");

			for (int i = 0; i < (prefList.Length / 2); ++i)
			{
				ushort pref = Functions.conv_endian(BitConverter.ToUInt16(prefList, i * 2));

				if (pref == GARSAREX.WireDrive.Support.Object.AttributeCode.StallFactorNoAutomResetQuickStart)
				{
					showStallFactor = false;
				}

				if (pref == GARSAREX.WireDrive.Support.Object.AttributeCode.GunOffsetNoAutomResetQuickStart)
				{
					showGunOffset = false;
				}

				if (pref == GARSAREX.WireDrive.Support.Object.AttributeCode.K_FeederObj)
				{
					showFeedSelect = false;
				}

				if (pref == GARSAREX.WireDrive.Support.Object.AttributeCode.K_GearObj)
				{
					showGearSelect = false;
				}

				if (!showStallFactor && !showGunOffset && !showFeedSelect && !showGearSelect) break;
			}
		}

		/// <summary>
		/// Only controller-related exceptions are caught here. The cursor is reset to the default
		/// in every case.
		/// </summary>
		private void btnResetMotorRuntimeTimer_Click(object sender, EventArgs e)
		{
			try
			{
				controller.ClearMotorTotalRuntime();
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void udWFSCommand_ValueChanged(object sender, EventArgs e)
		{
			// The explicit conversion drops the fraction, so 250.7 becomes 250, and a value
			// outside 0..65535 throws OverflowException. There is no updatingUI guard, so
			// programmatic changes are processed too.
			wfsCommandInput = (ushort)udWFSCommand.Value;
			// process the change
			controller.ProcessWFSCommandChanged((Decimal)wfsCommandInput);
		}

		/// <summary>
		/// Fast feed has its own warning flag in feederCalData, separate from the cold inch flag.
		/// The first accepted press only records acceptance. Later presses pass the current cold
		/// inch forward state along with the start request.
		/// </summary>
		private void btnFastFeedFwd_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (!feederCalData.WarningFFAccepted)
				{
					if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_FeedMotor"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						feederCalData.WarningFFAccepted = true;
					}
				}
				else
				{
					bool isColdInchForward = controller.ReadColdInchForward();

					controller.CommandFastForward(true, isColdInchForward);
				}
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception ex)
			{
				base.OnException(ex);
			}
		}

		/// <summary>
		/// If the warning was never accepted, nothing was started, so release does nothing.
		/// Otherwise the stop request carries a fresh reading of the cold inch forward state.
		/// </summary>
		private void btnFastFeedFwd_MouseUp(object sender, MouseEventArgs e)
		{
			if (!feederCalData.WarningFFAccepted) return;
			try
			{
				bool isColdInchForward = controller.ReadColdInchForward();

				controller.CommandFastForward(false, isColdInchForward);
			}
			catch (ServerException sex)
			{
				base.OnServerException(sex);
			}
			catch (ArcLinkError ex)
			{
				OnArclinkError(ex, false, false, null);
			}
			catch (Exception ex)
			{
				base.OnException(ex);
			}
		}

		/// <summary>
		/// Clearing the box reloads the ratio from the device, shows it with
		/// theWFSRatiodecimalPlaces decimals (3 places turn 1.05 into "1.050"), and moves an
		/// accepting or restoring state back to NewFSMEnteredGetRatio. The code then falls through:
		/// converting the empty string throws FormatException and the handler returns.
		/// </summary>
		private void txtWFSMeasured_TextChanged(object sender, EventArgs e)
		{
			String tmpStr = txtWFSMeasured.Text;
			Decimal tmpMeasured = new Decimal();

			if (tmpStr == String.Empty)
			{
				txtWFSMeasured.ResetText();
				strWFSMeasured = String.Empty;
				txtRatio.ResetText();

				try
				{
					feederCalData.TheWFSRatio = controller.ReadWFSRatio();

					// The format string is built at runtime, so "{0:f" plus 2 plus "}" gives
					// "{0:f2}".
					txtRatio.Text = String.Format("{0:f" + theWFSRatiodecimalPlaces + "}", feederCalData.TheWFSRatio);

					modifiedRatio = false;
				}
				catch (ArcLinkError) { }
				catch (ServerException sex)
				{
					base.OnServerException(sex);
				}
				catch (Exception ex)
				{
					base.OnException(ex);
				}

				if (feederCalData.CalibrationState == AutoDriveSACalibrationState.AcceptMeasuredGetValidInput ||
					feederCalData.CalibrationState == AutoDriveSACalibrationState.RestoreUserSettingOrGetValidInput)
				{
					feederCalData.CalibrationState = AutoDriveSACalibrationState.NewFSMEnteredGetRatio;
				}
			}

			try
			{
				//Convert the textbox value to a decimal
				tmpMeasured = Convert.ToDecimal(tmpStr);
			}
			catch (FormatException)
			{
				//Restore the previous textbox value
				txtWFSMeasured.Text = strWFSMeasured;

				return;
			}

			/*Get new data when given a new user input */
			if (feederCalData.CalibrationState == AutoDriveSACalibrationState.NewFSMEnteredGetRatio ||
				feederCalData.CalibrationState == AutoDriveSACalibrationState.RestoreUserSettingOrGetValidInput)
			{
				// Only the NewFSMEnteredGetRatio and RestoreUserSettingOrGetValidInput states take
				// a new measurement. The ratio is measured / command, and values outside the
				// limits are shown as the nearest limit. For example, 420 / 400 gives 1.05, and
				// with a high limit of 1.2, a measurement of 600 shows 1.2. A zero WFSCommand
				// throws and is logged.
				try
				{
					feederCalData.WFSExternalMeasured = tmpMeasured;

					Decimal tmpRatio = feederCalData.WFSExternalMeasured / feederCalData.WFSCommand;

					if ((tmpRatio <= controller.LimWFSRatioHigh) && (tmpRatio >= controller.LimWFSRatioLow))
					{
						feederCalData.CalibrationState = AutoDriveSACalibrationState.AcceptMeasuredGetValidInput;
						txtRatio.Text = String.Format("{0:f" + theWFSRatiodecimalPlaces + "}", (feederCalData.WFSExternalMeasured / udWFSCommand.Value));
					}
					else if (tmpRatio > controller.LimWFSRatioHigh)
					{
						feederCalData.CalibrationState = AutoDriveSACalibrationState.AcceptMeasuredGetValidInput;
						txtRatio.Text = String.Format("{0:f" + theWFSRatiodecimalPlaces + "}", controller.LimWFSRatioHigh);
					}
					else if (tmpRatio < controller.LimWFSRatioLow)
					{
						feederCalData.CalibrationState = AutoDriveSACalibrationState.AcceptMeasuredGetValidInput;
						txtRatio.Text = String.Format("{0:f" + theWFSRatiodecimalPlaces + "}", controller.LimWFSRatioLow);
					}
				}

				//Restore the previous textbox value
				catch (FormatException)
				{
					txtWFSMeasured.Text = strWFSMeasured;
				}
				catch (Exception ex)
				{
					logger.Error(ex);
				}
			}
		}

		private void btn_ApplyRatio(object sender, EventArgs e)
		{
			// Forwards to the save handler with the same arguments, so the same state check
			// applies.
			btnRatioSave_Click(sender, e);
		}

		private void btnRatioSave_Click(object sender, EventArgs e)
		{
			// Writes happen only in the RestoreUserSettingOrGetValidInput state, or when the
			// handler is called with both arguments null while modifiedRatio is set.
			if (feederCalData.CalibrationState == AutoDriveSACalibrationState.RestoreUserSettingOrGetValidInput ||
				(sender == null && e == null && modifiedRatio))
			{
				try
				{
					//Write the new Value to the Feeder Head
					string ratioString = feederCalData.TheWFSRatio.ToString(CultureInfo.InvariantCulture);
					// The same invariant-culture string is written as the push factor and then the
					// pull factor.
					controller.WritePushWFSScaleFactor(ratioString);

					//Must write the pull scale factor as well when operating in simul-push-pull
					controller.WritePullWFSScaleFactor(ratioString);

					feederCalData.ModifiedRatio = false;

				}
				catch (ArcLinkError)
				{
					// An ArcLinkError from either write sets HasWFSRatioLimits on the controller
					// to false.
					controller.HasWFSRatioLimits = false;
				}
				catch (ServerException sex)
				{
					base.OnServerException(sex);
				}
				catch (Exception ex)
				{
					base.OnException(ex);
				}
			}
		}

		private void btnRestoreDefaults_Click(object sender, EventArgs e)
		{
			Decimal oldValue;

			// Restoring is allowed only in these four states. NewFSMEnteredGetRatio is left out so
			// the ratio does not need recalculating.
			if (feederCalData.CalibrationState == AutoDriveSACalibrationState.WFSCommandEnteredGetMeasured ||
				feederCalData.CalibrationState == AutoDriveSACalibrationState.MeasuredEnteredGetRatio ||
				feederCalData.CalibrationState == AutoDriveSACalibrationState.CalibrationCompleteDataValid ||
				feederCalData.CalibrationState == AutoDriveSACalibrationState.RestoreUserSettingOrGetValidInput)
			{
				//Save the old value in case we need to restore later
				oldValue = feederCalData.TheWFSRatio;

				//Set the value back to default (1)
				feederCalData.TheWFSRatio = 1;
				txtRatio.Text = String.Format("{0:f" + theWFSRatiodecimalPlaces + "}", feederCalData.TheWFSRatio);

				//No need to re-calculate the InN with NewFSMEnteredGetRatio. 
				//This is why we do not handle NewFSMEnteredGetRatio here

				try
				{
					//Write the new Value to the Feeder Head
					controller.WritePushWFSScaleFactor(feederCalData.TheWFSRatio.ToString(CultureInfo.InvariantCulture));

					// If either write throws an ArcLinkError, the in-memory ratio and the text box
					// go back to oldValue.
					controller.WritePullWFSScaleFactor(feederCalData.TheWFSRatio.ToString(CultureInfo.InvariantCulture));
				}
				catch (ArcLinkError)
				{
					//Restore the previous value because this one didn't take
					feederCalData.TheWFSRatio = oldValue;
					txtRatio.Text = String.Format("{0:f" + theWFSRatiodecimalPlaces + "}", oldValue);

				}
				catch (ServerException sex)
				{
					base.OnServerException(sex);
				}
				catch (Exception ex)
				{
					base.OnException(ex);
				}
			}
		}

		private void tabControls_Selected(object sender, TabControlEventArgs e)
		{
			// Leaving the tab during any calibration other than idle moves the state to
			// CalibrationResetKeepCurrentData.
			if (feederCalData.CalibrationState != AutoDriveSACalibrationState.IdleNoEditDone)
			{
				//Reset/cancel calibration state when the user goes to another tab
				feederCalData.CalibrationState = AutoDriveSACalibrationState.CalibrationResetKeepCurrentData;
			}

		}

	}
}
