/*
 * Backs the Anybus tab of the form: it reads and writes welder configuration flags, the Profibus
 * node address, and the DeviceNet MAC ID and baud rate, and it moves job tables between the welder
 * and .bin files. The Get handlers read live attributes at anyBusClass.AnybusArcLinkAddress when
 * lookingAtBackup is false, and read the loaded anybusSettings otherwise. Get caches attribute
 * limits on anyBusClass, and the Set and ValueChanged handlers use those limits to clamp values
 * and report errors, so a Get normally comes before a Set. Each job-file handler points the
 * process current directory at the preferred save directory while its dialog is open and restores
 * the old directory in a finally block.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PowerWaveManager.Anybus
{
	/// <summary>Anybus form.</summary>
	public partial class AnyBusForm : PowerWaveManagerForm
	{
		#region PowerWaveConfiguration
		/// <summary>
		/// Fills the configuration radio pairs, then the user adjust limits. Each pair is set
		/// explicitly on both buttons so the pair never shows two or zero selections, whatever
		/// state it held before.
		/// </summary>
		private void btn_Configuration_Get_Click (object sender, System.EventArgs e)
		{
			// A failure here goes to OnException, but the user adjust block below still runs
			// because it has its own try.
			try
			{
				// Live mode reads each flag from the welder. Backup mode copies it from
				// anybusSettings and disables any pair the backup does not contain.
				if (!this.lookingAtBackup)
                {
					if (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetWireStickCheckEnabled (this.anyBusClass.AnybusArcLinkAddress))
					{
						this.rb_WireStickCheck_Enable.Checked = true;
						this.rb_WireStickCheck_Disable.Checked = false;
					}
					else
					{
						this.rb_WireStickCheck_Enable.Checked = false;
						this.rb_WireStickCheck_Disable.Checked = true;
					}

					if (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetPMProfileWriteEnabled (this.anyBusClass.AnybusArcLinkAddress))
					{
						this.rb_PM_Profile_Write_Enable.Checked = true;
						this.rb_PM_Profile_Write_Disable.Checked = false;
					}
					else
					{
						this.rb_PM_Profile_Write_Enable.Checked = false;
						this.rb_PM_Profile_Write_Disable.Checked = true;
					}

					// Derived from the radio button set just above, so the select-method group is
					// only usable when profile writing is enabled on the device.
					if (this.rb_PM_Profile_Write_Enable.Checked == true)
					{
						this.gb_PM_Profile_SelectMethod.Enabled = true;
						this.rb_PM_Profile_SelectMethod_UsingIO.Enabled = true;
						this.rb_PM_Profile_SelectMethod_UsingJobParameters.Enabled = true;
					}
					else 
					{
						this.gb_PM_Profile_SelectMethod.Enabled = false;
						this.rb_PM_Profile_SelectMethod_UsingIO.Enabled = false;
						this.rb_PM_Profile_SelectMethod_UsingJobParameters.Enabled = false;
					}

					if (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetSetPMProfileFromIO (this.anyBusClass.AnybusArcLinkAddress))
					{
						this.rb_PM_Profile_SelectMethod_UsingIO.Checked = true;
						this.rb_PM_Profile_SelectMethod_UsingJobParameters.Checked = false;
					}
					else
					{
						this.rb_PM_Profile_SelectMethod_UsingIO.Checked = false;
						this.rb_PM_Profile_SelectMethod_UsingJobParameters.Checked = true;
					}

					if (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetEnableBurnBackOnFault (this.anyBusClass.AnybusArcLinkAddress))
					{
						this.rb_BurnBack_on_Fault_Enable.Checked = true;
						this.rb_BurnBack_on_Fault_Disable.Checked = false;
					}
					else
					{
						this.rb_BurnBack_on_Fault_Enable.Checked = false;
						this.rb_BurnBack_on_Fault_Disable.Checked = true;
					}
					// The device reports units as a number: 0 selects English and any other value,
					// for example 1, selects Metric.
					if (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetWireFeedSpeedFeedbackUnits (this.anyBusClass.AnybusArcLinkAddress) == 0)
					{
						this.rb_WFS_Units_English.Checked = true;
						this.rb_WFS_Units_Metric.Checked = false;
					}
					else
					{
						this.rb_WFS_Units_English.Checked = false;
						this.rb_WFS_Units_Metric.Checked = true;
					}
				}
				else
				{
					// When a Has flag is false the pair is disabled and its Checked state is left
					// as it was.
					if (this.anybusSettings.HasWireStickCheck == true)
					{
						if (this.anybusSettings.WireStickCheck == true)
						{
							this.rb_WireStickCheck_Enable.Checked = true;
							this.rb_WireStickCheck_Disable.Checked = false;
						}
						else
						{
							this.rb_WireStickCheck_Enable.Checked = false;
							this.rb_WireStickCheck_Disable.Checked = true;
						}
					}
					else
					{
						this.rb_WireStickCheck_Disable.Enabled = false;
						this.rb_WireStickCheck_Enable.Enabled = false;
					}

					if (this.anybusSettings.HasSetProductionMonitoringProfile == true)
					{
						if (this.anybusSettings.SetProductionMonitoringProfile == true)
						{
							this.rb_PM_Profile_Write_Enable.Checked = true;
							this.rb_PM_Profile_Write_Disable.Checked = false;
						}
						else
						{
							this.rb_PM_Profile_Write_Enable.Checked = false;
							this.rb_PM_Profile_Write_Disable.Checked = true;
						}
					}
					else
					{
						this.rb_PM_Profile_Write_Disable.Enabled = false;
						this.rb_PM_Profile_Write_Enable.Enabled = false;
					}

					// The same gating as in live mode, applied after the backup value has set the
					// write radio buttons.
					if (this.rb_PM_Profile_Write_Enable.Checked == true)
					{
						this.gb_PM_Profile_SelectMethod.Enabled = true;
						this.rb_PM_Profile_SelectMethod_UsingIO.Enabled = true;
						this.rb_PM_Profile_SelectMethod_UsingJobParameters.Enabled = true;
					}
					else
					{
						this.gb_PM_Profile_SelectMethod.Enabled = false;
						this.rb_PM_Profile_SelectMethod_UsingIO.Enabled = false;
						this.rb_PM_Profile_SelectMethod_UsingJobParameters.Enabled = false;
					}

					if (this.anybusSettings.HasSetProductionMonitoringProfileMethod == true)
					{
						if (this.anybusSettings.SetProductionMonitoringProfileMethod == true)
						{
							this.rb_PM_Profile_SelectMethod_UsingIO.Checked = true;
							this.rb_PM_Profile_SelectMethod_UsingJobParameters.Checked = false;
						}
						else
						{
							this.rb_PM_Profile_SelectMethod_UsingIO.Checked = false;
							this.rb_PM_Profile_SelectMethod_UsingJobParameters.Checked = true;
						}
					}
					else
					{
						this.rb_PM_Profile_Write_Disable.Enabled = false;
						this.rb_PM_Profile_Write_Enable.Enabled = false;
					}

					if (this.anybusSettings.HasBurnBackOnFaultEnable == true)
					{
						if (this.anybusSettings.BurnBackOnFaultEnable == true)
						{
							this.rb_BurnBack_on_Fault_Enable.Checked = true;
							this.rb_BurnBack_on_Fault_Disable.Checked = false;
						}
						else
						{
							this.rb_BurnBack_on_Fault_Enable.Checked = false;
							this.rb_BurnBack_on_Fault_Disable.Checked = true;
						}
					}
					else
					{
						this.rb_BurnBack_on_Fault_Disable.Enabled = false;
						this.rb_BurnBack_on_Fault_Enable.Enabled = false;
					}

					// In the backup, true means English. The live read above instead uses 0 for
					// English.
					if (this.anybusSettings.HasWFSFeedbackUnits == true)
					{
						if (this.anybusSettings.WFSFeedbackUnits == true)
						{
							this.rb_WFS_Units_English.Checked = true;
							this.rb_WFS_Units_Metric.Checked = false;
						}
						else
						{
							this.rb_WFS_Units_English.Checked = false;
							this.rb_WFS_Units_Metric.Checked = true;
						}
					}
					else
					{
						this.rb_WFS_Units_English.Enabled = false;
						this.rb_WFS_Units_Metric.Enabled = false;
					}
				}
			}

			catch (Exception Ex)
			{
				OnException (Ex);
			}
			
			// Runs in both live and backup mode and always reads from the welder. The four values
			// are converted to decimal for the up-down controls.
			try
			{
				this.nup_WP_User_Adj_Hi.Value = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetWFSUserAdjHigh (this.anyBusClass.AnybusArcLinkAddress));
				this.nup_WP_User_Adj_Low.Value = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetWFSUserAdjLow (this.anyBusClass.AnybusArcLinkAddress));
				this.nup_Trim_User_Adj_Hi.Value = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetVoltsUserAdjHigh (this.anyBusClass.AnybusArcLinkAddress));
				this.nup_Trim_User_Adj_Low.Value = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetVoltsUserAdjLow (this.anyBusClass.AnybusArcLinkAddress));
			}
			catch (Exception)
			{
				// Any failure, including a value outside a control's Minimum and Maximum, disables
				// all four controls and the user data button and list, so partial values are not
				// left editable.
				this.nup_WP_User_Adj_Hi.Enabled = false;
				this.nup_WP_User_Adj_Low.Enabled = false;
				this.nup_Trim_User_Adj_Hi.Enabled = false;
				this.nup_Trim_User_Adj_Low.Enabled = false;
				this.btn_Get_AB_UserData.Enabled = false;
				this.lv_ULimits.Enabled = false;
			}
		}
		/// <summary>
		/// Sends the five configuration choices in one call. The argument order is wire stick
		/// check, profile write, select by IO, burn back on fault, English units. The matching
		/// Disable buttons and the Metric button are implied by these five.
		/// </summary>
		private void btn_Configuration_Set_Click (object sender, System.EventArgs e)
		{

			// SetConfiguration reports failure by returning the exception instead of throwing it;
			// null means success.
			Exception ex = this.anyBusClass.SetConfiguration (this.rb_WireStickCheck_Enable.Checked,
				this.rb_PM_Profile_Write_Enable.Checked,
				this.rb_PM_Profile_SelectMethod_UsingIO.Checked,
				this.rb_BurnBack_on_Fault_Enable.Checked,
				this.rb_WFS_Units_English.Checked);

			if (ex != null)
			{
				OnException (ex);
			}
		}
		#endregion

		#region Profibus
		/// <summary>
		/// Reads the node address and its permitted range from the welder. In backup mode it does
		/// nothing.
		/// </summary>
		private void btn_PB_Get_Node_Addr_Click (object sender, System.EventArgs e)
		{
			try
			{
				if (this.lookingAtBackup == false)
				{
					this.ud_PB_Node_Addr.Value = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetEEProfiBusNodeAddress (this.anyBusClass.AnybusArcLinkAddress));

					try
					{
						// The limits are stored on anyBusClass so that
						// ud_PB_Node_Addr_ValueChanged and the Set error handler use the same
						// range as the control.
						this.anyBusClass.pbNodeAddressLowLimit = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadHelpers.GetAttributeLowLimitProperty (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.PROFIBUSNodeAddress));
						this.ud_PB_Node_Addr.Minimum = this.anyBusClass.pbNodeAddressLowLimit;
						this.anyBusClass.pbNodeAddressHighLimit = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadHelpers.GetAttributeHighLimitProperty (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.PROFIBUSNodeAddress));
						this.ud_PB_Node_Addr.Maximum = this.anyBusClass.pbNodeAddressHighLimit;
					}
					catch (GARSAREX.ArcLinkError)
					{
						// Fallback range when the welder cannot report limits. The control's
						// Minimum and Maximum are not changed here and may already hold a low
						// limit if only the high limit read failed.
						this.anyBusClass.pbNodeAddressLowLimit = -1;
						this.anyBusClass.pbNodeAddressHighLimit = 126;
					}
				}
			}
			catch (Exception Ex)
			{
				OnException (Ex);
			}
		}
		/// <summary>
		/// Writes the node address as a single byte attribute.
		/// </summary>
		private void btn_PB_Set_Node_Addr_Click (object sender, System.EventArgs e)
		{
			try
			{
				// Convert.ToByte rounds the decimal and throws OverflowException outside 0–255,
				// which falls through to the general catch below.
				BusinessLogic.GARSAREXHelpers.WriteHelpers.WriteByteAttribute (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.PROFIBUSNodeAddress, Convert.ToByte (this.ud_PB_Node_Addr.Value));
			}
			catch (GARSAREX.ArcLinkError Ex)
			{
				// HandleAttributeError gets the label, value and cached limits. When it returns
				// true the error is rethrown and leaves this method, because an exception thrown
				// inside one catch clause is not caught by a sibling catch clause.
				if (BusinessLogic.UtilityClasses.ErrorUtilities.HandleAttributeError (ref Ex, this.lbl_PB_Node_Addr.Text, this.ud_PB_Node_Addr.Value, this.anyBusClass.pbNodeAddressLowLimit, this.anyBusClass.pbNodeAddressHighLimit, true, false))
				{
					throw Ex;
				}
			}
			catch (Exception Ex)
			{
				OnException (Ex);
			}
		}
		/// <summary>
		/// Keeps the value within the cached limits and marks the form as modified.
		/// </summary>
		private void ud_PB_Node_Addr_ValueChanged (object sender, System.EventArgs e)
		{
			// Assigning Value raises ValueChanged again, and that second pass finds the value in
			// range. For example, with a high limit of 126, a value of 130 becomes 126.
			if (this.ud_PB_Node_Addr.Value > this.anyBusClass.pbNodeAddressHighLimit)
			{
				this.ud_PB_Node_Addr.Value = this.anyBusClass.pbNodeAddressHighLimit;
			}
			if (this.ud_PB_Node_Addr.Value < this.anyBusClass.pbNodeAddressLowLimit)
			{
				this.ud_PB_Node_Addr.Value = this.anyBusClass.pbNodeAddressLowLimit;
			}
			// Set on every change, including changes made by the clamping above.
			this.modified = true;
		}
		#endregion
		
		#region Devicenet
		/// <summary>
		/// Reads the DeviceNet MAC ID, its limits and the baud rate in live mode, or takes them
		/// from anybusSettings in backup mode.
		/// </summary>
		private void btn_DN_Get_Click (object sender, System.EventArgs e)
		{
			try
			{
				if (this.lookingAtBackup == false)
				{
					this.ud_DN_MacID.Value = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadHelpers.GetByteAttribute (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.DevicenetMacAddress));

					try
					{
						// Same caching as for Profibus. On an ArcLinkError the fallback range is
						// -1 to 64.
						this.anyBusClass.deviceNetMacIdLowLimit = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadHelpers.GetAttributeLowLimitProperty (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.DevicenetMacAddress));
						this.ud_DN_MacID.Minimum = this.anyBusClass.deviceNetMacIdLowLimit;
						this.anyBusClass.deviceNetMacIdHighLimit = Convert.ToDecimal (BusinessLogic.GARSAREXHelpers.ReadHelpers.GetAttributeHighLimitProperty (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.DevicenetMacAddress));
						this.ud_DN_MacID.Maximum = this.anyBusClass.deviceNetMacIdHighLimit;
					}
				
					catch (GARSAREX.ArcLinkError)
					{
						this.anyBusClass.deviceNetMacIdLowLimit = -1;
						this.anyBusClass.deviceNetMacIdHighLimit = 64;
					}

					// The raw byte attribute is used directly as the combo box index, so the item
					// order must match the device's baud rate numbering.
					this.cb_DN_BaudRate.SelectedIndex = BusinessLogic.GARSAREXHelpers.ReadHelpers.GetByteAttribute (this.anyBusClass.AnybusArcLinkAddress, GARSAREX.ArcLink.Attributes.Anybus.DevicenetBaudRate);

					// If the Encore is designed to support being able to query the permitted attribute values, set up the list with permitted values (non-custom baud rates).
					this.anyBusClass.GetDeviceNetBaudRateList ();

					// The list stays null or empty when the device does not report permitted
					// values, and then the designer items are kept.
					if (this.anyBusClass.deviceNetBaudRateList != null)
					{
						if (this.anyBusClass.deviceNetBaudRateList.Count > 0)
						{
							// Items.Clear resets SelectedIndex to -1, so the index read from the
							// device is saved first and reapplied after the list is rebuilt.
							int baudRateIndex = this.cb_DN_BaudRate.SelectedIndex;
							this.cb_DN_BaudRate.Items.Clear ();
							foreach (GARSAREX.ArcLink.AttributeEnumeration aa in this.anyBusClass.deviceNetBaudRateList)
							{
								this.cb_DN_BaudRate.Items.Add (aa);
							}
							this.cb_DN_BaudRate.SelectedIndex = baudRateIndex;
						}
					}
				}
				else
				{
					// Missing backup values leave the controls as they were.
					if (this.anybusSettings.HasDevicenetMacAddress == true)
					{
						this.ud_DN_MacID.Value = Convert.ToDecimal (this.anybusSettings.DevicenetMacAddress);
					}

					if (this.anybusSettings.HasDevicenetBaudRate == true)
					{
						// Checking again because, if a .32CESET file is loaded SelectedIndexChanged event won't fire if the index is same as loaded value
						if ((byte) this.anybusSettings.DevicenetBaudRate != (byte) this.cb_DN_BaudRate.SelectedIndex)
						{
							this.cb_DN_BaudRate.SelectedIndex = (int) this.anybusSettings.DevicenetBaudRate;
						}

						// The baud rate list is the one cached by an earlier live read. It is null
						// when no live read has filled it.
						if (this.anyBusClass.deviceNetBaudRateList != null)
						{
							if (this.anyBusClass.deviceNetBaudRateList.Count > 0)
							{
								this.cb_DN_BaudRate.Items.Clear ();
								foreach (GARSAREX.ArcLink.AttributeEnumeration aa in this.anyBusClass.deviceNetBaudRateList)
								{
									this.cb_DN_BaudRate.Items.Add (aa);
								}
							}
						}
					}
				}
			}
			catch (Exception Ex)
			{
				OnException (Ex);
			}
		}
		/// <summary>
		/// Writes the MAC ID and then the baud rate, each in its own try, so a handled MAC failure
		/// does not stop the baud write. A rethrown MAC error does stop it.
		/// </summary>
		private void btn_DN_Set_Click (object sender, System.EventArgs e)
		{
			try
			{
				BusinessLogic.GARSAREXHelpers.WriteHelpers.WriteByteAttribute (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.DevicenetMacAddress, Convert.ToByte (this.ud_DN_MacID.Value));
			}
			catch (GARSAREX.ArcLinkError Ex)
			{
				if (BusinessLogic.UtilityClasses.ErrorUtilities.HandleAttributeError (ref Ex, this.lbl_DN_MacID.Text, this.ud_DN_MacID.Value, this.anyBusClass.deviceNetMacIdLowLimit, this.anyBusClass.deviceNetMacIdHighLimit, true, false))
				{
					throw Ex;
				}
			}
			catch (Exception Ex)
			{
				OnException (Ex);
			}

			try
			{
				// The baud rate is written as the combo index. An index of -1 (nothing selected)
				// makes Convert.ToByte throw, and that goes to OnException.
				BusinessLogic.GARSAREXHelpers.WriteHelpers.WriteByteAttribute (this.anyBusClass.AnybusArcLinkAddress, (int) GARSAREX.ArcLink.Attributes.Anybus.DevicenetBaudRate, Convert.ToByte (this.cb_DN_BaudRate.SelectedIndex));
			}
			catch (Exception Ex)
			{
				OnException (Ex);
			}
		}
		#endregion

		#region AnybusJobs
		/// <summary>
		/// Asks for a target file and has anyBusClass read the welder's jobs into it, together with
		/// the description text.
		/// </summary>
		private void btn_job_uploadfromwelder_Click (object sender, System.EventArgs e)
		{
			using (SaveFileDialog saveFileDialog1 = new SaveFileDialog ())
            {
                // Cleared below if the welder cannot answer the user adjust read. That selects the
                // job layout used by the upload.
                bool isGreaterType = true;

                // Without a connection nothing is read and no dialog is shown.
                if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
                {
                    MessageBox.Show(this, "First must make a connection to the welder", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
    

                string saveDataDir = null;
                Exception Ex;
                try
                {
                    // The current directory is switched only when the preferred directory is
                    // valid. saveDataDir stays null otherwise, and the finally block then leaves
                    // the directory alone.
                    string saveDataBaseDir = PreferencesForm.GetSaveDirectory();
                    if (BusinessLogic.CommonHelpers.IsValidSaveDirectory(saveDataBaseDir) == true)
                    {
                        saveDataDir = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(saveDataBaseDir);
                    }
                    else
                    {
                        saveDataBaseDir = null;
                    }

                    saveFileDialog1.DefaultExt = ".bin";
                    saveFileDialog1.OverwritePrompt = true;
                    saveFileDialog1.Title = "Upload Job Data...";
                    saveFileDialog1.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
                    saveFileDialog1.FilterIndex = 1;
                    // The default name uses month-day-year without zero padding.
                    saveFileDialog1.FileName = "Jobs_" + DateTime.Now.Month.ToString () + "-" + DateTime.Now.Day.ToString () + "-" + DateTime.Now.Year.ToString () + ".bin";
                    saveFileDialog1.InitialDirectory = Directory.GetCurrentDirectory ();
 
                    // A return from inside the try still runs the finally block, so the directory
                    // is restored on cancel as well.
                    if (saveFileDialog1.ShowDialog () == DialogResult.Cancel)
                    {
                        return;
                    }

                    this.txt_JobFileName.Text = saveFileDialog1.FileName;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Any error while restoring the directory is swallowed, so it cannot hide the
                    // dialog result.
                    try
                    {
                        if (saveDataDir != null)
                        {
                            Directory.SetCurrentDirectory(saveDataDir);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                try
                {
                    // Only whether this read throws matters. The value itself is discarded.
                    BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetWFSUserAdjHigh(this.anyBusClass.AnybusArcLinkAddress);
                }
                catch
                {
                    isGreaterType = false;
                }
    
                this.Cursor = Cursors.WaitCursor;

                // UploadFromWelder returns an exception instead of throwing one. On failure the
                // cursor is reset before the error is shown, and no success message appears.
                Ex = this.anyBusClass.UploadFromWelder (saveFileDialog1.FileName, isGreaterType, this.txt_FileDescription.Text);

                if (Ex != null)
                {
                    this.Cursor = Cursors.Default;
                    OnDisplayError (Ex.Message);
                    return;
                }
            }
			
			// Reached only after a successful upload, because every failure path returns earlier.
			this.Cursor = Cursors.Default;
			MessageBox.Show (this, "Upload Done", "File Upload from Welder", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// Lets the user pick an existing job file and loads it with btn_jobs_file_Load. Any
		/// exception, including one from the load, is swallowed silently.
		/// </summary>
		private void btn_JobFileName_Browse_Click (object sender, System.EventArgs e)
		{
			string defaultExtension = ".bin";
			string saveDataDir = null;
			string saveDataBaseDir = null;
			try
			{
				saveDataBaseDir = PreferencesForm.GetSaveDirectory();
				if (BusinessLogic.CommonHelpers.IsValidSaveDirectory(saveDataBaseDir) == true)
                {
					saveDataDir = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(saveDataBaseDir);
                }
                else
                {
					saveDataBaseDir = null;
                }

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
				openFileDialog1.DefaultExt = defaultExtension;
				openFileDialog1.CheckFileExists = true;
				openFileDialog1.Title = "Open Job file...";
				openFileDialog1.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
				openFileDialog1.FilterIndex = 1;
				openFileDialog1.FileName = "Jobs_" + DateTime.Now.Month.ToString () + "-" + DateTime.Now.Day.ToString () + "-" + DateTime.Now.Year.ToString () + ".bin";
				// Unlike the other dialogs, this one points at the preferred directory directly
				// and only falls back to the current directory.
				openFileDialog1.InitialDirectory = saveDataBaseDir != null ? saveDataBaseDir : Directory.GetCurrentDirectory ();

                if (openFileDialog1.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
				
				this.txt_JobFileName.Text = openFileDialog1.FileName;
				// The text box is filled before loading, so it shows the chosen path even if the
				// load fails.
				btn_jobs_file_Load (openFileDialog1.FileName);
			}
			catch (Exception)
			{
			}
			finally
			{
				try
				{
					if (saveDataDir != null)
					{
						Directory.SetCurrentDirectory (saveDataDir);
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Reads a job .bin file and sends each job record to the welder with one Anybus action per
		/// record.
		/// </summary>
		private void btn_job_downloadtowelder_Click (object sender, System.EventArgs e)
		{
			using (OpenFileDialog openFileDialog1 = new OpenFileDialog ())
            {
                // fm holds a 2-byte slot followed by a 166-byte record (168 bytes). fd holds a
                // 2-byte slot followed by a 171-byte record (173 bytes). Both are reused for every
                // job. pk and pd are replaced by ReadBytes.
                byte[] pk = new byte[166];
                byte[] pd = new byte[171];
                byte[] fm = new byte[168];
                byte[] fd = new byte[173];
                bool isGreaterType = true;
                if (BusinessLogic.GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
                {
                    MessageBox.Show(this, "First must make a connection to the welder", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                try
                {
                    string saveDataDir = null;
                    try
                    {
                        string saveDataBaseDir = PreferencesForm.GetSaveDirectory();
                        if (BusinessLogic.CommonHelpers.IsValidSaveDirectory(saveDataBaseDir) == true)
                        {
                            saveDataDir = Directory.GetCurrentDirectory();
                            Directory.SetCurrentDirectory(saveDataBaseDir);
                        }
                        else
                        {
                            saveDataBaseDir = null;
                        }

                        openFileDialog1.DefaultExt = ".bin";
                        openFileDialog1.Title = "Download Job Data...";
                        openFileDialog1.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
                        openFileDialog1.FilterIndex = 1;
                        openFileDialog1.FileName = "";
                        openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();


                        if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                        this.txt_JobFileName.Text = openFileDialog1.FileName;
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        try
                        {
                            if (saveDataDir != null)
                            {
                                Directory.SetCurrentDirectory(saveDataDir);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // From here on, any exception, including a short read at the end of the file,
                    // is reported through OnDisplayError by the outer catch.
                    this.Cursor = Cursors.WaitCursor;


				// The header is 192 bytes: magic 2, version 2, id 4, product code 16, date 16,
				// time 16, two skipped 4-byte words, and description 128.
				FileStream fileStream1 = File.OpenRead(openFileDialog1.FileName);
				BinaryReader rdr = new BinaryReader (fileStream1);

				try
				{
					BusinessLogic.GARSAREXHelpers.ReadAnyBus.GetWFSUserAdjHigh(this.anyBusClass.AnybusArcLinkAddress);
				}
				catch
				{
					isGreaterType = false;
				}

				// The first word identifies the file. A value of 1 marks the old format, and any
				// value other than the expected one is rejected.
				ushort sl = rdr.ReadUInt16 ();
				if (sl == 1)
				{
					MessageBox.Show (this, "Please Save Jobs in New Format", "Old File Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
					rdr.Close ();
					return;
				}
				else if (sl != 0x454c)
				{
					MessageBox.Show (this, "Wrong File Format", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					rdr.Close ();
					return;
				}
				
				// sl is reused to hold the byte-swapped version. Only versions 1 and 2 with the
				// expected id are accepted.
				ushort sh = rdr.ReadUInt16 ();
				sl = (ushort) GARSAREX.Functions.conv_endian (sh);
				uint ul = rdr.ReadUInt32 ();
				ul = GARSAREX.Functions.conv_endian (ul);
				if (((sl != 1) && (sl != 2)) || (ul != 0x00001745))
				{
					MessageBox.Show (this, "Wrong File Format", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
					rdr.Close ();
					return;
				}
				
				for (int i = 0; i < 16; i++)
				{
					rdr.ReadByte ();
				} // skip over prodCode
				
				char ch;
				string dtStr = string.Empty;
				// Date bytes are mapped one byte per char, and zero bytes are dropped rather than
				// ending the string.
				for (int i = 0; i < 16; i++)
				{
					ch = Convert.ToChar (rdr.ReadByte ());
					if (ch != 0)
					{
						dtStr = dtStr + ch.ToString ();
					}
				}
				string tmStr = string.Empty;
				for (int i = 0; i < 16; i++)
				{
					// The time and description are read one byte per character too, so non-ASCII
					// text still takes exactly its field.
					ch = Convert.ToChar (rdr.ReadByte ());
					if (ch != 0)
					{
						tmStr = tmStr + ch.ToString ();
					}
				}
				this.txt_FileDate.Text = dtStr + ", " + tmStr;
				
				// Both words are read only to move past them. Their values are not used.
				ul = rdr.ReadUInt32 ();
				ul = rdr.ReadUInt32 ();
				
				dtStr = string.Empty;
				for (int i = 0; i < 128; i++)
				{
					ch = Convert.ToChar (rdr.ReadByte ());
					if (ch != 0)
					{
						dtStr = dtStr + ch.ToString ();
					}
				}
				this.txt_FileDescription.Text = dtStr;
				
				// Each record is 168 bytes for version 1 (slot plus 166) and 174 for version 2
				// (slot plus 171 plus one CRC byte). For example, a version 2 file of 192 + 3×174
				// = 714 bytes gives 3 jobs. Integer division ignores a trailing partial record.
				long jobsCount = fileStream1.Length;
				jobsCount -= 192;
				jobsCount = (sl == 1) ? jobsCount / 168 : jobsCount / 174;
				// A file with only a header sends nothing and shows no completion message.
				if (jobsCount == 0)
				{
					rdr.Close ();
					this.Cursor = Cursors.Default;
					return;
				}
				
				if (sl == 1)
				{
					ushort slot;
					for (int i = 0; i < jobsCount; i++)
					{
						slot = rdr.ReadUInt16 ();
						pk = rdr.ReadBytes (166);
						sh = Convert.ToUInt16 (slot);
						// The slot is written high byte first. For example, slot 300 (0x012C)
						// gives fm[0]=0x01 and fm[1]=0x2C.
						fm[0] = (byte) ((sh & 0xFF00) >> 8);
						fm[1] = (byte) (sh & 0x00FF);
						for (int j = 0; j < 166; j++)
						{
							fm[2 + j] = pk[j];
						}
						BusinessLogic.GARSAREXHelpers.Action.AnybusAction512 (this.anyBusClass.AnybusArcLinkAddress, fm);
					}
				}
				else
				{
					ushort slot;
					// Welders that answered the user adjust probe get the full 171-byte record
					// through action 527.
					if (isGreaterType == true)
					{
						for (int i = 0; i < jobsCount; i++)
						{
							slot = rdr.ReadUInt16 ();
							pd = rdr.ReadBytes (171);
							rdr.ReadByte (); // skip first byte of CRC16
							sh = Convert.ToUInt16 (slot);
							fd[0] = (byte) ((sh & 0xFF00) >> 8);
							fd[1] = (byte) (sh & 0x00FF);
							for (int j = 0; j < 171; j++)
							{
								fd[2 + j] = pd[j];
							}
							BusinessLogic.GARSAREXHelpers.Action.AnybusAction527 (this.anyBusClass.AnybusArcLinkAddress, fd);
						}
					}
					else
					{
						// Other welders get version 2 records cut down to 166 bytes and sent
						// through action 512. Each iteration still consumes 2 + 166 + 1 + 5 = 174
						// bytes, so the reader stays aligned with the next record.
						for (int i = 0; i < jobsCount; i++)
						{
							slot = rdr.ReadUInt16 ();
							pk = rdr.ReadBytes (166);
							rdr.ReadByte (); // skip first byte of CRC16

							// Read and discard removed values for SWEEP_UP, VSET_UP, AUTOARC_ENABLE, IPEAK, PEAK_EXTEND, TOP_BALANCE
							// SWEEP_UP           9 bits;  bit pos 6 ;  DEF_VALUE 0   ;  offset  154  address:0x11D02
							// VSET_UP            7 bits;  bit pos 3 ;  DEF_VALUE 0   ;  offset  155  address:0x11D03
							// AUTOARC_ENABLE     1 bits;  bit pos 2 ;  DEF_VALUE 0   ;  offset  156  address:0x11D04
							// IPEAK              9 bits;  bit pos 7 ;  DEF_VALUE 0   ;  offset  156  address:0x11D04
							// PEAK_EXTEND        7 bits;  bit pos 0 ;  DEF_VALUE 0   ;  offset  158  address:0x11D06
							// TOP_BALANCE       10 bits;  bit pos 7 ;  DEF_VALUE 0   ;  offset  159  address:0x11D07
							rdr.ReadByte ();
							rdr.ReadByte ();
							rdr.ReadByte ();
							rdr.ReadByte ();
							rdr.ReadByte ();

							sh = Convert.ToUInt16 (slot);
							fm[0] = (byte) ((sh & 0xFF00) >> 8);
							fm[1] = (byte) (sh & 0x00FF);
							for (int j = 0; j < 166; j++)
							{
								fm[2 + j] = pk[j];
							}
							BusinessLogic.GARSAREXHelpers.Action.AnybusAction512 (this.anyBusClass.AnybusArcLinkAddress, fm);
						}
					}
				}
				// Closing the reader also closes fileStream1.
				rdr.Close ();
				this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Download Complete.", "File Download to Welder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception Ex)
                {
                    OnDisplayError(Ex.Message);
                    return;
                }
            }
		}
		/// <summary>
		/// Loads a job file for viewing only, then rewrites the display columns of the loaded job
		/// items from the weld mode table and rebuilds the list view.
		/// </summary>
		private void btn_jobs_select_file_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog openFileDialog1 = new OpenFileDialog ())
            {
                try
                {
                    string saveDataDir = null;
                    try
                    {
                        string saveDataBaseDir = PreferencesForm.GetSaveDirectory();
                        if (BusinessLogic.CommonHelpers.IsValidSaveDirectory(saveDataBaseDir) == true)
                        {
                            saveDataDir = Directory.GetCurrentDirectory();
                            Directory.SetCurrentDirectory(saveDataBaseDir);
                        }
                        else
                        {
                            saveDataBaseDir = null;
                        }

                        openFileDialog1.DefaultExt = ".bin";
                        openFileDialog1.Title = "View Job Data...";
                        openFileDialog1.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
                        openFileDialog1.FilterIndex = 1;
                        openFileDialog1.FileName = "";
                        openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();

                        if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }

                        this.txt_JobFileName.Text = openFileDialog1.FileName;

                        // btn_jobs_file_Load fills anyBusClass.JobItems, which the loop below then
                        // edits.
                        this.btn_jobs_file_Load(openFileDialog1.FileName);

                        // Walks exactly 1000 items, so JobItems must hold at least that many.
                        // Otherwise the resulting exception is swallowed by the catch below and
                        // the list is not rebuilt.
                        for (int i = 0; i < 1000; i++)
                        {
                            this.anyBusClass.JobItems[i].SubItems[0] = (i + 1).ToString();
                            this.anyBusClass.JobItems[i].SubItems[1] = "-";
                            if (this.anyBusClass.JobItems[i].SubItems[3].Length > 0)
                            {
                                // Column 3 holds the weld mode number as text. It is matched as a
                                // string against ModeNumber, so "94" matches a mode whose
                                // ModeNumber is "94".
                                ushort _data = (ushort)Convert.ToInt32(this.anyBusClass.JobItems[i].SubItems[3]);

                                var weldMode = this.weldModeData.FirstOrDefault(m => m.ModeNumber == _data.ToString());

                                // Every column defaults to the localized unknown text, so a mode
                                // number missing from weldModeData still fills the row.
                                var unknown = GARSAREX.Localizer.GetLocalizedUIString("msg_Unknown");

                                var process = unknown;
                                var wire = unknown;
                                var size = unknown;
                                var extended = unknown;
                                var processname = unknown;
                                var description = unknown;
                                var gastype = unknown;

                                if (weldMode != null)
                                {
                                    process = weldMode.ProcessType;
                                    wire = weldMode.WireType;
                                    size = weldMode.WireSize;
                                    if (this.weldModeListClass.SupportsExtended)
                                    {
                                        extended = weldMode.Waveform;
                                    }
                                    description = weldMode.Description;

                                    if (this.weldModeListClass.SupportsProcessName)
                                    {
                                        processname = weldMode.ProcessName;
                                    }

                                    gastype = weldMode.GasType;
                                }

                                this.anyBusClass.JobItems[i].SubItems[4] = process;
                                this.anyBusClass.JobItems[i].SubItems[5] = wire;
                                this.anyBusClass.JobItems[i].SubItems[6] = size;
                                if (this.weldModeListClass.SupportsExtended)
                                {
                                    this.anyBusClass.JobItems[i].SubItems[7] = extended;
                                }
                                // Columns 7 is shared. When both features are supported, the
                                // process name is written last and replaces the waveform.
                                if (this.weldModeListClass.SupportsProcessName)
                                {
                                    this.anyBusClass.JobItems[i].SubItems[7] = processname;
                                }
                                this.anyBusClass.JobItems[i].SubItems[8] = description;
                                this.anyBusClass.JobItems[i].SubItems[9] = gastype;

                            }
                            else
                            {
                                // Rows with no mode number are treated as empty slots and get dash
                                // placeholders in every descriptive column.
                                this.anyBusClass.JobItems[i].SubItems[2] = "                     ";
                                this.anyBusClass.JobItems[i].SubItems[3] = "----";
                                this.anyBusClass.JobItems[i].SubItems[4] = "----";
                                this.anyBusClass.JobItems[i].SubItems[5] = "----";
                                this.anyBusClass.JobItems[i].SubItems[6] = "----";
                                this.anyBusClass.JobItems[i].SubItems[7] = "----";
                                this.anyBusClass.JobItems[i].SubItems[8] = "----";
                                this.anyBusClass.JobItems[i].SubItems[9] = "----";
                            }
                        }

                        // The list view is cleared before CreateJobList so that rows from a
                        // previous file are not kept, and then the grid is resized to the new
                        // content.
                        lv_Jobs_List.Items.Clear();
                        this.CreateJobList();
                        this.ResizeJobsGrid();

                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        try
                        {
                            if (saveDataDir != null)
                            {
                                Directory.SetCurrentDirectory(saveDataDir);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception Ex)
                {
                    OnException(Ex);
                    return;
                }
            }
        }
        #endregion
    }
}
