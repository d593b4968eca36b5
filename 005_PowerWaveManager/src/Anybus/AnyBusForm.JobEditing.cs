using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.Anybus;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using GARSAREX;
using GARSAREX.ArcLink;
using Action = PowerWaveManager.BusinessLogic.GARSAREXHelpers.Action;

namespace PowerWaveManager.Anybus
{
	/// <summary>
	/// Description of AnybusForm.
	/// </summary>
	public partial class AnyBusForm : PowerWaveManagerForm
	{
#if false // AnyBusForm.InputFormData.cs holds it, with its starting value
		private static Input_Form_Data inputFormData;
#endif

		private void btn_IJinFile_Click(object sender, EventArgs e)
		{
			// Each record in the job file is a 2-byte job number followed by a 166- or 172-byte
			// job body. These buffers hold one body at a time while the file is copied.
			byte[] JD166 = new byte[166];
			byte[] JD172 = new byte[172];
			byte[] tmp = new byte[16];
			byte[] fill = new byte[128];

			if(txt_JobFileName.Text == string.Empty) return;
			try
			{
				// The file is rebuilt into tmp.bin without the job selected in ud_SJTF. The
				// original is then replaced, so every other record keeps its order.
				using (FileStream originalFileStream = File.OpenRead(txt_JobFileName.Text))
				using (FileStream fileStream = File.Create("tmp.bin"))
				{
					BinaryReader br = new BinaryReader(originalFileStream);
					BinaryWriter bw = new BinaryWriter(fileStream);

					// The header is copied field by field. 2 + 2 + 4 + 3*16 + 4 + 4 + 128 = 192
					// bytes, which matches the 192 subtracted from the file length below.
					ushort prod = br.ReadUInt16(); bw.Write(prod);   // product
					ushort ver = br.ReadUInt16();                    // version
					// The byte-swapped version word picks the record layout. When it equals 1,
					// records are 168 bytes (2 + 166); otherwise they are 174 bytes (2 + 172).
					ushort end = Functions.conv_endian(ver);
					bw.Write(ver); 
					uint size = br.ReadUInt32(); bw.Write(size);     //total record size
					for (int i=0; i<16; i++) { byte a = br.ReadByte(); bw.Write(a); }  //Title
					for (int i=0; i<16; i++) { byte a = br.ReadByte(); bw.Write(a); }  //Version
					for (int i=0; i<16; i++) { byte a = br.ReadByte(); bw.Write(a); }  //License
					size = br.ReadUInt32(); bw.Write(size);                            //HeaderSize = 192
					size = br.ReadUInt32(); bw.Write(size);                            //FragmentSize = 166 or 172
					for (int i=0; i<128; i++) { byte a = br.ReadByte(); bw.Write(a); } //Reserved

					long fileSize = originalFileStream.Length;
					fileSize -= 192;
					// The count comes from the file length, not the FragmentSize field. For
					// example, 696 bytes with end == 1 gives (696 - 192) / 168 = 3 records. Any
					// leftover partial record is ignored.
					fileSize = (end == 1) ? fileSize / 168 : fileSize / 174;
					// When there are no records, the method returns before the original file is
					// touched, and tmp.bin holds only the header.
					if(fileSize == 0)
					{
						bw.Close();
						this.Cursor = Cursors.Default;
						return;
					}                                    // Number Of Fragments

					for (int i=0; i<fileSize; i++)
					{
						ushort JobNumber = br.ReadUInt16();
						if(end == 1) JD166 = br.ReadBytes(166);
							else JD172 = br.ReadBytes(172);
						// Records whose job number matches ud_SJTF are read but not written. That
						// drops every copy of that job from the file.
						if(JobNumber != ud_SJTF.Value)
						{
							bw.Write(JobNumber);
							if(end == 1)
							for (int j=0; j<166; j++)
							{
								bw.Write(JD166[j]);
							}
							else
							for (int j=0; j<172; j++)
							{
								bw.Write(JD172[j]);
							}
						}
					} 
						br.Close();
						bw.Flush();
						bw.Close();
				}

				// The original file is replaced only after tmp.bin has been fully written and
				// closed inside the using block.
				if (File.Exists(txt_JobFileName.Text))
				{
					File.Delete(txt_JobFileName.Text);
					File.Copy("tmp.bin", txt_JobFileName.Text);
				}
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "Done", "Delete Job In File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception f){ OnDisplayError(f.Message); }
		}

		private void lv_parms_MouseDown(object sender, MouseEventArgs e)
		{
			int maximum = 65535;
			int minimum = -100;

			// A click on the first column gives col = -1. That passes the item checks but fails
			// the (col >= 0) test below, so the click does nothing.
			ListViewHitTestInfo hit = lv_Parameters_List.HitTest(e.Location);
			ListViewItem lvi = hit.Item;
			lbl_JobNumber.Text = string.Empty;

			if (hit.Item == null) return;
			if (hit.SubItem == null) return;
			int col = hit.Item.SubItems.IndexOf(hit.SubItem) - 1;
			int row = hit.Item.Index; 
			ushort sch_index = 0;
			ushort mode = 0;
			string value = string.Empty;
			string mode_s = string.Empty;

			// jobSetupInfoIndex maps a display row to an entry in jobSetupInfoList. A value of 255
			// marks a row that has no editable entry.
			sch_index = anyBusClass.jobSetupInfoIndex[row];
			if(sch_index == 255) return;
			// Entry 0 holds the weld mode number. When it is empty, no mode info is loaded, and
			// the limits below keep whatever anyBusClass last held.
			mode_s = anyBusClass.jobSetupInfoList[0].value;
			if(!string.IsNullOrEmpty(mode_s))
			{
				mode = Convert.ToUInt16(mode_s);
				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type != 1)
				{
					if(anyBusClass.GetWeldModeInfo(mode) == -1) return;
				}
			}
			// Item types 3 to 7 depend on the workpoint when bits 1, 2, 4, 8 and 16 of
			// modeAndWorkpointDependant are set. Type 3 reads the entry one before it, type 4 the
			// entry two before it, and so on up to five entries back. That value is passed to
			// GetSynergicRange so the limits follow it.
			if(((anyBusClass.jobSetupInfoList[sch_index].Item_Type == 3) && ((anyBusClass.modeAndWorkpointDependant & 1) != 0)) ||
				 ((anyBusClass.jobSetupInfoList[sch_index].Item_Type == 4) && ((anyBusClass.modeAndWorkpointDependant & 2) != 0)) ||
				 ((anyBusClass.jobSetupInfoList[sch_index].Item_Type == 5) && ((anyBusClass.modeAndWorkpointDependant & 4) != 0)) ||
				 ((anyBusClass.jobSetupInfoList[sch_index].Item_Type == 6) && ((anyBusClass.modeAndWorkpointDependant & 8) != 0)) ||
				 ((anyBusClass.jobSetupInfoList[sch_index].Item_Type == 7) && ((anyBusClass.modeAndWorkpointDependant & 16) != 0)))
			{
				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == 3) value = anyBusClass.jobSetupInfoList[sch_index - 1].value;
				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == 4) value = anyBusClass.jobSetupInfoList[sch_index - 2].value;
				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == 5) value = anyBusClass.jobSetupInfoList[sch_index - 3].value;
				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == 6) value = anyBusClass.jobSetupInfoList[sch_index - 4].value;
				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == 7) value = anyBusClass.jobSetupInfoList[sch_index - 5].value;

				// The entry it depends on has no value yet, so no range can be fetched and the
				// edit is refused.
				if(value == string.Empty) return;	//	NOT VALID DATA AVAILABLE YET
				ushort sch = Convert.ToUInt16(value);
				anyBusClass.GetSynergicRange(mode, sch);
			}
			if((col >= 0) && (row >= 0))
			{
				inputFormData.inName = anyBusClass.jobSetupInfoList[sch_index].dsply_Name;
				inputFormData.CV = anyBusClass.jobSetupInfoList[sch_index].value;
				inputFormData.input_type = anyBusClass.jobSetupInfoList[sch_index].Item_Type;
				inputFormData.metric = false;
				
				// col is the subitem index minus one, so sch gets back the subitem index that was
				// clicked.
				inputFormData.sch = col + 1;
				inputFormData.HiLim = maximum.ToString();
				inputFormData.LoLim = minimum.ToString();
				inputFormData.NV = "0";
				inputFormData.flag = 0;

				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWeldModeNumber)
				{
					inputFormData.HiLim = "65535";
					inputFormData.LoLim = "0";
					inputFormData.DP = 0;
					inputFormData.units = 0;
					inputFormData.ALName = "Weld Mode";
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWorkpoint)
				{
					if(anyBusClass.convertWireFeedSpeedToMetric && anyBusClass.modeWorkpointName == "WFS")
					{
						// The limits are scaled by 100 after conversion, but the current value is
						// not. The dialog is shown with two decimal places in metric.
						double hi = AnyBusClass.ConvertWFSEnglishToMetric(Convert.ToDouble(anyBusClass.modeWorkpointHigh), anyBusClass.modeWorkpointDecimalPlaces) * 100;
						double lo = AnyBusClass.ConvertWFSEnglishToMetric(Convert.ToDouble(anyBusClass.modeWorkpointLow), anyBusClass.modeWorkpointDecimalPlaces) * 100;
						double cv = AnyBusClass.ConvertWFSEnglishToMetric(Convert.ToDouble(inputFormData.CV), anyBusClass.modeWorkpointDecimalPlaces);
						inputFormData.HiLim = Convert.ToString(hi, System.Globalization.CultureInfo.InvariantCulture);
						inputFormData.LoLim = Convert.ToString(lo, System.Globalization.CultureInfo.InvariantCulture);
						inputFormData.CV = Convert.ToString(cv, System.Globalization.CultureInfo.InvariantCulture);
						inputFormData.metric = true;
						inputFormData.DP = 2;
					}
					else
					{
						inputFormData.HiLim = anyBusClass.modeWorkpointHigh.ToString();
						inputFormData.LoLim = anyBusClass.modeWorkpointLow.ToString();
						inputFormData.metric = false;
						inputFormData.DP = anyBusClass.modeWorkpointDecimalPlaces;
					}
					inputFormData.units = anyBusClass.modeWorkpointUnits;
					inputFormData.ALName = anyBusClass.modeWorkpointName;
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWTrim)
				{
					inputFormData.HiLim = anyBusClass.modeTrimHi.ToString();
					inputFormData.LoLim = anyBusClass.modeTrimLow.ToString();
					inputFormData.DP = anyBusClass.modeTrimDecimalPlaces;
					inputFormData.units = anyBusClass.modeTrimUnits;
					inputFormData.ALName = anyBusClass.modeTrimName;
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControl1)
				{
					inputFormData.HiLim = anyBusClass.modeWaveController1Hi.ToString();
					inputFormData.LoLim = anyBusClass.modeWaveController1Low.ToString();
					inputFormData.DP = anyBusClass.modeWaveController1DecimalPlaces;
					inputFormData.units = anyBusClass.modeWaveController1Units;
					inputFormData.ALName = anyBusClass.modeWaveController1Name;
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControl2)
				{
					inputFormData.HiLim = anyBusClass.modeWaveController2Hi.ToString();
					inputFormData.LoLim = anyBusClass.modeWaveController2Low.ToString();
					inputFormData.DP = anyBusClass.modeWaveController2DecimalPlaces;
					inputFormData.units = anyBusClass.modeWaveController2Units;
					inputFormData.ALName = anyBusClass.modeWaveController2Name;
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControl3)
				{
					inputFormData.HiLim = anyBusClass.modeWaveController3Hi.ToString();
					inputFormData.LoLim = anyBusClass.modeWaveController3Low.ToString();
					inputFormData.DP = anyBusClass.modeWaveController3DecimalPlaces;
					inputFormData.units = anyBusClass.modeWaveController3Units;
					inputFormData.ALName = anyBusClass.modeWaveController3Name;
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControl4)
				{
					inputFormData.HiLim = anyBusClass.modeWaveController4Hi.ToString();
					inputFormData.LoLim = anyBusClass.modeWaveController4Low.ToString();
					inputFormData.DP = anyBusClass.modeWaveController4DecimalPlaces;
					inputFormData.units = anyBusClass.modeWaveController4Units;
					inputFormData.ALName = anyBusClass.modeWaveController4Name;
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWTimer1)
				{
					inputFormData.HiLim = "65535";
					inputFormData.LoLim = "0";
					inputFormData.DP = 0;
					inputFormData.units = (byte)UnitType.Seconds;
					inputFormData.ALName = "Timer";
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWJobWireFeedSpeed)
				{
					// A limit of zero on either end means the wire drive limits are unknown. In
					// that case the fixed 0 to 1200 range is used and no metric conversion is
					// done.
					if(anyBusClass.wireDriveSetWireFeedSpeedHighLimit != 0 && anyBusClass.wireDriveSetWireFeedSpeedLowLimit != 0)
					{
						if(anyBusClass.convertWireFeedSpeedToMetric)
						{
							double hi = AnyBusClass.ConvertWFSEnglishToMetric(Convert.ToDouble(anyBusClass.wireDriveSetWireFeedSpeedHighLimit), 0) * 100;
							double lo = AnyBusClass.ConvertWFSEnglishToMetric(Convert.ToDouble(anyBusClass.wireDriveSetWireFeedSpeedLowLimit), 0) * 100;
							double cv = AnyBusClass.ConvertWFSEnglishToMetric(Convert.ToDouble(inputFormData.CV), 0);
							inputFormData.HiLim = Convert.ToString(hi, System.Globalization.CultureInfo.InvariantCulture);
							inputFormData.LoLim = Convert.ToString(lo, System.Globalization.CultureInfo.InvariantCulture);
							inputFormData.CV = Convert.ToString(cv, System.Globalization.CultureInfo.InvariantCulture);
							inputFormData.metric = true;
							inputFormData.DP = 2;
						}
						else
						{
							inputFormData.HiLim = anyBusClass.wireDriveSetWireFeedSpeedHighLimit.ToString();
							inputFormData.LoLim = anyBusClass.wireDriveSetWireFeedSpeedLowLimit.ToString();
							inputFormData.metric = false;
							inputFormData.DP = 0;
						}
					}
					else
					{
						inputFormData.HiLim = "1200";
						inputFormData.LoLim = "0";
						inputFormData.metric = false;
						inputFormData.DP = 0;
					}
					inputFormData.units = (byte)UnitType.WireFeedSpeed;
					inputFormData.ALName = "WFS";
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControlFrequency)
				{
					inputFormData.HiLim = "200";
					inputFormData.LoLim = "10";
					inputFormData.DP = 0;
					inputFormData.units = (byte)UnitType.Frequency;
					inputFormData.ALName = "Frequency";
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControlPhase)
				{
					inputFormData.HiLim = "359";
					inputFormData.LoLim = "0";
					inputFormData.DP = 0;
					inputFormData.units = (byte)UnitType.Restrike;
					inputFormData.ALName = "Phase";
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWaveControlBalance)
				{
					inputFormData.HiLim = "99";
					inputFormData.LoLim = "1";
					inputFormData.DP = 0;
					inputFormData.units = (byte)UnitType.Numeric;
					inputFormData.ALName = "Balance";
				}
				else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWProfileNumber)					
				{
					inputFormData.HiLim = "200";
					inputFormData.LoLim = "1";
					inputFormData.DP = 0;
					inputFormData.units = 0;
					inputFormData.ALName = "Profile Number";
				}
				else
				{
					inputFormData.HiLim = "65535";
					inputFormData.LoLim = "0";
					inputFormData.DP = 0;
					inputFormData.units = 0;
					inputFormData.ALName = string.Empty;
				}

				// Only the weld mode uses its own list dialog. Every other type goes through the
				// shared inputForm, whose limits were set above.
				if (anyBusClass.jobSetupInfoList[sch_index].Item_Type != (byte)SchedulableParameters.AWWeldModeNumber)
				{
					if (inputForm.ShowDialog(this) != DialogResult.OK)
					{
						// On cancel, NV is reset to the current value and flag to 0, so the return
						// below leaves the entry unchanged.
						inputFormData.NV = inputFormData.CV;
						inputFormData.flag = 0;
						return;
					}
					if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWorkpoint)
					{
						if(anyBusClass.convertWireFeedSpeedToMetric && anyBusClass.modeWorkpointName == "WFS")
						{
							// A metric entry is converted back to English units and clamped to the
							// English limits, so the stored value always stays in the welder's
							// units.
							double nv = Convert.ToDouble(inputForm.txt_NV.Text);
							nv = AnyBusClass.ConvertWFSMetricToEnglish(nv, anyBusClass.modeWorkpointDecimalPlaces);
							if(nv > Convert.ToDouble(anyBusClass.modeWorkpointHigh))
							{
								nv = Convert.ToDouble(anyBusClass.modeWorkpointHigh);
							}
							if(nv < Convert.ToDouble(anyBusClass.modeWorkpointLow))
							{
								nv = Convert.ToDouble(anyBusClass.modeWorkpointLow);
							}
							inputForm.txt_NV.Text = nv.ToString(System.Globalization.CultureInfo.InvariantCulture);
							inputFormData.NV = nv.ToString(System.Globalization.CultureInfo.InvariantCulture);
							inputFormData.metric = false;
						}
					}
					else if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWJobWireFeedSpeed)
					{
						if(anyBusClass.wireDriveSetWireFeedSpeedHighLimit != 0 && anyBusClass.wireDriveSetWireFeedSpeedLowLimit != 0)
						{
							if(anyBusClass.convertWireFeedSpeedToMetric)
							{
								double nv = Convert.ToDouble(inputForm.txt_NV.Text);
								nv = AnyBusClass.ConvertWFSMetricToEnglish(nv, 0);
								if(nv > Convert.ToDouble(anyBusClass.wireDriveSetWireFeedSpeedHighLimit))
								{
									nv = Convert.ToDouble(anyBusClass.wireDriveSetWireFeedSpeedHighLimit);
								}
								if(nv < Convert.ToDouble(anyBusClass.wireDriveSetWireFeedSpeedLowLimit))
								{
									nv = Convert.ToDouble(anyBusClass.wireDriveSetWireFeedSpeedLowLimit);
								}
								inputForm.txt_NV.Text = nv.ToString(System.Globalization.CultureInfo.InvariantCulture);
								inputFormData.NV = nv.ToString(System.Globalization.CultureInfo.InvariantCulture);
								inputFormData.metric = false;
							}
						}
					}
				}
				else
				{	// Here we handle the weld mode
					WeldModeListForm modeForm = new WeldModeListForm(
						true,
						Convert.ToUInt16(inputFormData.CV),
						false,
						false,
						false,
						null
						);
					// The dialog's events are routed to this form only while it is open. They are
					// detached after ShowDialog returns so the handlers are not left attached to
					// the dialog.
					modeForm.SetCursor += TheForm_SetCursor;
					modeForm.ArclinkError += TheForm_ArclinkError;
					modeForm.ServerException += TheForm_ServerException;
					modeForm.Exception += TheForm_Exception;
					modeForm.ThreadException += TheForm_ThreadException;
					modeForm.ResetSystem += TheForm_ResetException;

					modeForm.PopulateModes(moduleList[comboModuleSelect.SelectedIndex].WeldControllerObjectId, true, null);

					if (modeForm.ShowDialog(this) == DialogResult.OK)
					{
						inputFormData.NV = Convert.ToString(modeForm.SelectedMode);
						inputFormData.flag = 1;
					}
					else
					{
						inputFormData.NV = inputFormData.CV;
						inputFormData.flag = 0;
					}
					modeForm.SetCursor -= TheForm_SetCursor;
					modeForm.ArclinkError -= TheForm_ArclinkError;
					modeForm.ServerException -= TheForm_ServerException;
					modeForm.Exception -= TheForm_Exception;
					modeForm.ThreadException -= TheForm_ThreadException;
					modeForm.ResetSystem -= TheForm_ResetException;
				}

				// Nothing is stored unless flag is 1.
				if (inputFormData.flag != 1) { return; }
		
				// Values are stored as whole numbers. For example, an NV of "12.6" is saved as
				// "13".
				anyBusClass.jobSetupInfoList[sch_index].value = Convert.ToInt32( Math.Round(Convert.ToDouble(inputFormData.NV))).ToString();

				if(anyBusClass.jobSetupInfoList[sch_index].Item_Type == (byte)SchedulableParameters.AWWeldModeNumber)
				{
					// After a mode change, the mode info is reloaded so the workpoint and trim
					// units can be copied into entries 67 and 68. This keeps the stored units
					// matched to the new mode.
					mode_s = anyBusClass.jobSetupInfoList[0].value;
					if(mode_s != string.Empty)
					{
						mode = Convert.ToUInt16(mode_s);
						// An unknown mode returns after the new mode number is stored, without
						// refreshing the units or the display.
						if(anyBusClass.GetWeldModeInfo(mode) == -1)
						{
							return;
						}
					}
					// Here we change the mode dependant units on the jobarray
					anyBusClass.GetWeldModeInfo(mode);
					byte unit = (byte)anyBusClass.modeWorkpointUnits;
					anyBusClass.jobSetupInfoList[67].value = unit.ToString();
					unit = (byte)anyBusClass.modeTrimUnits;
					anyBusClass.jobSetupInfoList[68].value = unit.ToString();
				}
				DisplayData();
			}
		}

		private void TheForm_ResetException(object sender, EventArgs e)
		{
			OnResetConnection();
		}

		private void TheForm_ThreadException(object sender, Exception e)
		{
			OnThreadException(e);
		}

		private void TheForm_Exception(object sender, Exception e)
		{
			OnException(e);
		}

		private void TheForm_ServerException(object sender, ServerException e)
		{
			OnServerException(e);
		}

		private void TheForm_ArclinkError(object sender, ArclinkErrorEventArgs e)
		{
			OnArclinkError(e.Error, false, false, null);
		}

		private void TheForm_SetCursor(object sender, Cursor e)
		{
			OnSetCursor(e);
		}

		private void btn_Get_Job_Status_Click(object sender, EventArgs e)
		{
			if(GARSAREXHelper.BLConnection == null)
			{
				MessageBox.Show(this, "First must make a connection to the welder", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			lbl_Jobs_List_status.Text = "( Job Status in Welder )";
			txt_JobFileName.Text = string.Empty;
			// A value of 2 marks the job list as coming from the welder rather than from a file.
			gotJobListFrom = 2;		// show that we did get job list from Anybus
			// All 1000 job rows are reset to " -" first, so any job that GetJobStatus does not
			// report shows as empty.
			for (int i=0; i<1000; i++) anyBusClass.JobItems[i].SubItems[1] = " -";
			lv_Jobs_List.SuspendLayout();
			GetJobStatus();
			lv_Jobs_List.Items.Clear();
			CreateJobList();
			ResizeJobsGrid();
			lv_Jobs_List.ResumeLayout();
		}

		private void btn_GetJob_Click(object sender, EventArgs e)
		{
			byte[] Index = new byte[2];
			byte[] JobData = new byte[254];

			if(GARSAREXHelper.BLConnection == null)
			{
				MessageBox.Show(this, "First must make a connection to the welder", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			try
			{
				ushort select_ = Convert.ToUInt16(ud_GetJob.Value);
				// The job number is sent big-endian: high byte first, then low byte.
				Index[0] = (byte)((select_ & 0xff00) >> 8);
				Index[1] = (byte)(select_ & 0x00ff);
				JobData = Action.AnybusAction513(anyBusClass.AnybusArcLinkAddress, Index);
			}
			catch (Exception)
			{
				anyBusClass.ClearJobDisplayData();
				lbl_JobNumber.Text = "(Job # " + ud_GetJob.Value.ToString() + " is not assigned)";
				ud_SJTF.Value = ud_GetJob.Value;
				ud_SetJob.Value = ud_GetJob.Value;
				txt_JobName.Text = string.Empty;
				DisplayData();
				return;
			}
			lbl_JobNumber.Text = "(Job # " + ud_GetJob.Value.ToString() + " in Welder)";
			anyBusClass.SetJobDisplayData(JobData, 1);
			ud_SJTF.Value = ud_GetJob.Value;
			ud_SetJob.Value = ud_GetJob.Value;
			DisplayData();
		}

		private void btn_SendJob_Click(object sender, EventArgs e)
		{
			// The frame is the 2-byte big-endian job number followed by the 166-byte job body, 168
			// bytes in total.
			byte[] send_to_welder = new byte[168];
			byte[] JD166 = new byte[166];
			ushort k = 0;

			if(GARSAREXHelper.BLConnection == null)
			{
				MessageBox.Show(this, "First must make a connection to the welder", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			ushort select_ = Convert.ToUInt16(ud_SetJob.Value);
			send_to_welder[k] = (byte)((select_ & 0xff00) >> 8);
			send_to_welder[k + 1] = (byte)(select_ & 0x00ff);
			JD166 = anyBusClass.GetJobDataToSend(anyBusClass.jobSetupInfoList, txt_JobName.Text);
			for (int i = 0; i < 166; i++)
			{
				send_to_welder[i + 2] = JD166[i];
			}
			try
			{
				Action.AnybusAction512(anyBusClass.AnybusArcLinkAddress, send_to_welder);
			}
			catch (Exception exc)
			{
				OnDisplayError(exc.Message);
				return;
			}
			// After a successful send, the job status list is refreshed so the new state of the
			// job is shown.
			btn_Get_Job_Status_Click(sender, e);
		}

		private void btn_invalidate_job_Click(object sender, EventArgs e)
		{
			// The invalidate frame carries only the job number and the word 65114 at offset 148,
			// both big-endian. Every other byte stays zero.
			byte[] send_to_welder = new byte[168];
			ushort k = 0;

			if(GARSAREXHelper.BLConnection == null)
			{
				MessageBox.Show(this, "First must make a connection to the welder", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ushort select_ = Convert.ToUInt16(ud_SetJob.Value);
			send_to_welder[k] = (byte)((select_ & 0xff00) >> 8);
			send_to_welder[k + 1] = (byte)(select_ & 0x00ff);
			k = 148;
			select_ = 65114;
			send_to_welder[k] = (byte)((select_ & 0xff00) >> 8);
			send_to_welder[k + 1] = (byte)(select_ & 0x00ff);
			try
			{
				Action.AnybusAction512(anyBusClass.AnybusArcLinkAddress, send_to_welder);
			}
			catch (Exception exc)
			{
				OnDisplayError(exc.Message);
				return;
			}
			btn_Get_Job_Status_Click(sender, e);
		}

		private void btn_save_job_to_file_Click(object sender, EventArgs e)
		{
			byte[] JD166 = new byte[166];

			if (txt_JobFileName.Text == string.Empty)
			{
				MessageBox.Show("There must be a file loaded in order to save a Job to a file.", "File Load Required", MessageBoxButtons.OK, MessageBoxIcon.None);
				return;
			}
			JD166 = anyBusClass.GetJobDataToSend(anyBusClass.jobSetupInfoList, txt_JobName.Text);
			int total = 0;
			// A body whose bytes sum to zero has no data set and is refused before the file is
			// written.
			foreach(byte b in JD166) { total += b; }
			if (total == 0)
			{
				MessageBox.Show("Attempt to save a Job with no data. Please add a new job OR choose a job that has data.", "Job has no data", MessageBoxButtons.OK, MessageBoxIcon.None);
				return;
			}
			try
			{
				anyBusClass.SaveJobToFile(txt_JobFileName.Text, txt_JobName.Text, (ushort)ud_SJTF.Value, JD166);
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "Copy Done", "Set Job In File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception exc)
			{
				OnDisplayError(exc.Message);
			}
		}

		private void btn_get_jobs_in_group_Click(object sender, EventArgs e)
		{
			byte[] tmp = new byte[1];
			tmp[0] = (byte)ud_Group_Number.Value;

			try
			{
				// The reply starts with a 32-byte group name, followed by a 125-byte bitmap
				// covering 1000 jobs.
				byte[] tmp1 = Action.AnybusAction518(anyBusClass.AnybusArcLinkAddress, tmp);
				byte[] name = new byte[32];

				lv_Jobs_in_Group.Items.Clear();
				Array.Copy(tmp1, 0, name, 0, 32);
				// The name is decoded as UTF-8, and any trailing zero bytes stay in the text.
				txt_GroupName.Text = Encoding.UTF8.GetString(name);
				for (int i = 0; i < 125; i++)
				{
					byte a = tmp1[32 + i];
					string tmp2 = string.Empty;
					// Bit n of byte i stands for job i*8 + n + 1. For example, byte 2 with value 5
					// (bits 0 and 2) gives jobs 17 and 19. Bytes with no bits set add no row.
					if(a != 0)
					{
						if((a & 1) != 0) { int b = ((i * 8) + 1); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 2) != 0) { int b = ((i * 8) + 2); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 4) != 0) { int b = ((i * 8) + 3); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 8) != 0) { int b = ((i * 8) + 4); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 16) != 0) { int b = ((i * 8) + 5); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 32) != 0) { int b = ((i * 8) + 6); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 64) != 0) { int b = ((i * 8) + 7); tmp2 = tmp2 + b.ToString() + ", "; }
						if((a & 128) != 0) { int b = ((i * 8) + 8); tmp2 = tmp2 + b.ToString() + ", "; }
						lv_Jobs_in_Group.Items.Add("Byte = " + i.ToString() + ",  Jobs = " + tmp2);
					}
				}
			}
			catch (Exception exc)
			{
				OnDisplayError(exc.Message);
			}
		}

		private void btn_GAGI_Click(object sender, EventArgs e)	// This button get all group info, shows on form
		{
			byte[] tmp = new byte[1];
			byte[] name = new byte[32];
			byte[] tmp1 = new byte[255];

			lv_Jobs_in_Group.Items.Clear();
			anyBusClass.GetAllGroupInformation();
			// Show Group List
			for (byte i = 1; i <= 100; i++)
			{
				ListViewItem lvi1 = new ListViewItem();
				lvi1.SubItems.AddRange(new ListViewItem.ListViewSubItem[] { new ListViewItem.ListViewSubItem(lvi1, anyBusClass.groupItems[i - 1].SubItems[0]), new ListViewItem.ListViewSubItem(lvi1, anyBusClass.groupItems[i - 1].SubItems[1]), new ListViewItem.ListViewSubItem(lvi1, anyBusClass.groupItems[i - 1].SubItems[2]) });
				// A new ListViewItem already has one empty subitem. It is removed so the three
				// group columns start at the first column.
				lvi1.SubItems.RemoveAt(0);
				// Even group numbers get the window colour and odd ones get WhiteSmoke, which
				// gives alternating row shading.
				Color color_ = (i % 2 == 0) ? SystemColors.Window : Color.WhiteSmoke;
				lvi1.BackColor = color_;
				lv_Jobs_in_Group.Items.Add(lvi1);
			}
			ch_GroupNumber.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
			ch_GroupName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
			ch_JobsInGroup.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
		}
	}
}
