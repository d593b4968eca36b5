/*
 * Drives the Anybus group, trace, lookup and save/restore controls of AnyBusForm by packing
 * control values into byte buffers and passing them, with anyBusClass.AnybusArcLinkAddress, to
 * numbered Anybus actions or trace read/write helpers. Group commands re-run the get-all-group
 * button afterwards so the shown data follows the welder. The trace buttons enable one another in
 * a fixed cycle: start writes logging mode, filter and enable; stop clears enable; read loads
 * 20-byte records into anyBusClass and copies them into lv_Trace; save writes those records out as
 * text. The lookup handlers fill lv_Found_Jobs from replies made of big-endian 16-bit values. File
 * handlers switch the process current directory to the preferred save folder while their dialog is
 * open, restore it in finally, and check a file header before handing streams to anyBusClass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.Anybus
{
    public partial class AnyBusForm : PowerWaveManagerForm
    {
        #region event  handlers and form use methods for controls within the Anybus tab of PWM
        /// <summary>
        /// Sends action 522 for the group selected in ud_Group_Number, using a 159-byte buffer
        /// whose first two bytes are set and whose other bytes stay zero.
        /// </summary>
        private void btn_invalidate_group_Click(object sender, System.EventArgs e)                       // group_tab
        {
            byte[] outData = new byte[159];
            // The group number is cast straight to a byte, so the up-down control must stay within
            // 0 to 255.
            outData[0] = (byte)this.ud_Group_Number.Value;
            // Byte 1 is the fixed code 0xEA; it is the only difference from a zeroed buffer apart
            // from the group number.
            outData[1] = (byte)0xEA;

            try
            {
                BusinessLogic.GARSAREXHelpers.Action.AnybusAction522(anyBusClass.AnybusArcLinkAddress, outData);
            }
            catch (Exception ex)
            {
                // Failures are only reported, and nothing is refreshed, so the group list can lag
                // behind the welder until it is read again.
                OnDisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Writes a 34-byte record through action 516: group number in byte 0, the value 32 in byte
        /// 1, then a 32-byte name field in bytes 2 through 33.
        /// </summary>
        private void btn_Set_JG_Name_Click(object sender, System.EventArgs e)                       // group_tab
        {
            byte[] outData = new byte[34];
            byte[] byteArray = new byte[256];
            outData[0] = (byte)this.ud_Group_Number.Value;
            outData[1] = 32;
            // The UTF-8 array replaces the 256-byte array allocated above, so its length is the
            // encoded length of the text.
            byteArray = System.Text.Encoding.UTF8.GetBytes(this.txt_GroupName.Text);
            // The copy length is the character count of the text, not the byte count, so text
            // longer than 32 characters overruns the 34-byte buffer and makes Array.Copy throw
            // before the try block.
            System.Array.Copy(byteArray, 0, outData, 2, this.txt_GroupName.Text.Length);
            // Pads from the last character up to the field end. For "AB", bytes 2 and 3 hold the
            // two letters and bytes 4 through 33 are set to 32, the space character.
            if (byteArray.Length < 32)
            {
                for (int i = this.txt_GroupName.Text.Length; i < 32; i++)
                {
                    outData[2 + i] = 32;    // pad with spaces
                }
            }

            try
            {                
                BusinessLogic.GARSAREXHelpers.Action.AnybusAction516(anyBusClass.AnybusArcLinkAddress, outData);
                // Clicking the get-all button reloads the group data, so the new name shows only
                // after the action call succeeded.
                btn_Get_All_Group_Information.PerformClick();
            }
            catch (Exception ex)
            {
                OnDisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Sends action 517 with byte 1 set to 0, which separates this request from the clear
        /// handler below that sends the same layout with byte 1 set to 1.
        /// </summary>
        private void btn_Set_JG_Click(object sender, System.EventArgs e)                       // group_tab
        {
            byte[] outData = new byte[4];
            outData[0] = (byte)ud_Group_Number.Value;
            outData[1] = 0;
            // Convert.ToUInt16 throws an OverflowException for values outside 0 to 65535; this
            // happens before the try block, so the error is not shown through OnDisplayError.
            ushort job = Convert.ToUInt16(ud_Group_Job_Number.Value);
            // The job number goes out high byte first: job 300 (0x012C) gives byte 2 = 0x01 and
            // byte 3 = 0x2C.
            outData[2] = (byte)((job & 0xFF00) >> 8);
            outData[3] = (byte)(job & 0x00FF);

            try
            {
                BusinessLogic.GARSAREXHelpers.Action.AnybusAction517(anyBusClass.AnybusArcLinkAddress, outData);
                btn_Get_All_Group_Information.PerformClick();


            }
            catch (Exception ex)
            {
                OnDisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Same layout as the set handler, group in byte 0 and big-endian job in bytes 2 and 3,
        /// with byte 1 set to 1 for the clear request.
        /// </summary>
        private void btn_Clear_JB_Click(object sender, System.EventArgs e)                       // group_tab
        {
            byte[] outData = new byte[4];
            outData[0] = (byte)ud_Group_Number.Value;
            outData[1] = 1;
            ushort job = Convert.ToUInt16(ud_Group_Job_Number.Value);
            outData[2] = (byte)((job & 0xFF00) >> 8);
            outData[3] = (byte)(job & 0x00FF);

            try
            {
                BusinessLogic.GARSAREXHelpers.Action.AnybusAction517(anyBusClass.AnybusArcLinkAddress, outData);
                btn_Get_All_Group_Information.PerformClick();


            }
            catch (Exception ex)
            {
                OnDisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Starts device-side trace logging: logging mode first, then the record filter, then
        /// enable, each written to the Anybus address.
        /// </summary>
        private void btn_trace_start_Click_1(object sender, System.EventArgs e)                       // trace_tab
        {
            // Without a connection the method stops before any button state changes, so the trace
            // buttons stay as they were.
            if (GARSAREXHelper.BLConnection == null)
            {
                MessageBox.Show(this, "First must make a connection to the welder",
                    "Information", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            
            // Only Stop stays usable while tracing, so records cannot be read or saved while the
            // welder is still writing them.
            btnStopTrace.Enabled=true;
            btnStartTrace.Enabled=false;
            btnReadTrace.Enabled=false;
            btnSaveTrace.Enabled=false;

            // The logging mode is 0 when "stop on full" is selected and 1 otherwise.
            byte data = (byte)(rb_Trace_Type_Stop_on_Full.Checked ? 0 : 1);
            if (GARSAREXHelper.BLConnection != null)
            {
                WriteAnyBus.WriteTraceLogging(anyBusClass.AnybusArcLinkAddress, data);
            }
            // The same variable is reused for the filter mask, one bit per checkbox; the bit order
            // does not follow the checkbox order. With F1 and F8 checked the mask is 0x01 | 0x20 =
            // 0x21.
            data = 0;
            if (this.cb_F1_Feedbacks.Checked)
                data |= 0x01;
            if (this.cb_F2_Weld_State.Checked)
                data |= 0x04;
            if (this.cb_F3_A520.Checked)
                data |= 0x02;
            if (this.cb_F4_Set_WFS.Checked)
                data |= 0x40;
            if (this.cb_F5_Arc_Status.Checked)
                data |= 0x08;
            if (this.cb_F6_Commands.Checked)
                data |= 0x10;
            if (this.cb_F7_IO.Checked)
                data |= 0x80;
            if (this.cb_F8_Events.Checked)
                data |= 0x20;
            if (GARSAREXHelper.BLConnection != null)
            {
                WriteAnyBus.WriteTraceFilter(anyBusClass.AnybusArcLinkAddress, data);
                // Enable is written last, so logging begins only after mode and filter are in
                // place.
                WriteAnyBus.WriteTraceEnable(anyBusClass.AnybusArcLinkAddress, 1);
            }
        }

        /// <summary>
        /// Stops logging by writing 0 to the trace enable value; the buttons are switched even when
        /// no connection exists.
        /// </summary>
        private void btn_trace_stop_Click_1(object sender, System.EventArgs e)                       // trace_tab
        {
            btnStopTrace.Enabled=false;
            btnStartTrace.Enabled=true;
            if (GARSAREXHelper.BLConnection != null)
            {
                WriteAnyBus.WriteTraceEnable(anyBusClass.AnybusArcLinkAddress, 0);
            }
            // Read becomes available only here, after logging has been stopped.
            btnReadTrace.Enabled=true;
        }

        /// <summary>
        /// Reads the whole trace buffer from welder memory into anyBusClass, then copies the
        /// records into the rows of lv_Trace.
        /// </summary>
        private void btn_trace_read_Click_1(object sender, System.EventArgs e)                       // trace_tab
        {
            // Blanks columns 1 to 3 of the records from the last read; column 0 is overwritten by
            // the next read or left as it was.
            if (anyBusClass.traceRecordCount != 0)
            {
                for (int i = 0; i < anyBusClass.traceRecordCount; i++)
                {
                    anyBusClass.traceRecordItems[i].SubItems[1] = String.Empty;
                    anyBusClass.traceRecordItems[i].SubItems[2] = String.Empty;
                    anyBusClass.traceRecordItems[i].SubItems[3] = String.Empty;
                }
            }

            // The count is reset before the reads, so AddTraceRecords presumably starts at record
            // 0 and the finally block shows only records from this read.
            anyBusClass.traceRecordCount = 0;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Base address, record count and current index are read as three separate requests
                // before any memory is fetched.
                uint trace_address = ReadAnyBus.GetTraceAddress(anyBusClass.AnybusArcLinkAddress);
                uint trace_num_recs = Convert.ToUInt32(ReadAnyBus.GetTraceNumRecs(anyBusClass.AnybusArcLinkAddress));
                uint trace_index = Convert.ToUInt32(ReadAnyBus.GetTraceIndex(anyBusClass.AnybusArcLinkAddress));

                // Returning here still runs the finally block, which restores the cursor; with a
                // count of 0 it copies no rows and keeps Save disabled.
                if (trace_num_recs == 0)
                {
                    MessageBox.Show(this, "No Records to Read", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // An index past the record count is treated as invalid and nothing is read.
                if (trace_index > trace_num_recs)
                    return;

                // The buffer is read as a ring of 20-byte records, from the current index to the
                // end first and then from the start up to the index, so records arrive oldest
                // first. With 50 records and index 10, 800 bytes are read at address+200, then 200
                // bytes at the base address.
                uint bytes_to_read = (uint)20 * (trace_num_recs - trace_index);

                if (bytes_to_read > 0)
                    anyBusClass.AddTraceRecords(ReadHelpers.ReadMemory(anyBusClass.AnybusArcLinkAddress, trace_address + (uint)20 * trace_index, bytes_to_read));

                // When the index is 0 this second part is empty and the whole buffer came from the
                // first read.
                bytes_to_read = (uint)20 * trace_index;
                if (bytes_to_read > 0)
                    anyBusClass.AddTraceRecords(ReadHelpers.ReadMemory(anyBusClass.AnybusArcLinkAddress, trace_address, bytes_to_read));
            }
            catch (GARSAREX.ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError err)
            {
                OnArclinkError(err);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                // Runs even after an exception, so any records added before the failure are still
                // shown. Rows are indexed, not added, so lv_Trace must already hold at least
                // traceRecordCount rows.
                for (int i = 0; i < anyBusClass.traceRecordCount; i++)
                {
                    this.lv_Trace.Items[i].SubItems[0].Text = anyBusClass.traceRecordItems[i].SubItems[0];
                    this.lv_Trace.Items[i].SubItems[1].Text = anyBusClass.traceRecordItems[i].SubItems[1];
                    this.lv_Trace.Items[i].SubItems[2].Text = anyBusClass.traceRecordItems[i].SubItems[2];
                    // A record with no foreground colour for column 2 uses the system window text
                    // colour; otherwise the colour is looked up by name.
                    this.lv_Trace.Items[i].SubItems[2].ForeColor = (anyBusClass.traceRecordItems[i].ForeColor[2] == null) ? SystemColors.WindowText : Color.FromName(anyBusClass.traceRecordItems[i].ForeColor[2]);
                    this.lv_Trace.Items[i].SubItems[3].Text = anyBusClass.traceRecordItems[i].SubItems[3];
                    // The background colour stored for column 3 is applied to all four columns of
                    // the row.
                    this.lv_Trace.Items[i].SubItems[2].BackColor = this.lv_Trace.Items[i].SubItems[1].BackColor = this.lv_Trace.Items[i].SubItems[0].BackColor = this.lv_Trace.Items[i].SubItems[3].BackColor = Color.FromName(anyBusClass.traceRecordItems[i].BackColor[3]);
                    // Without this, WinForms draws every column with the row's own style and the
                    // per-column colours set above would not show.
                    this.lv_Trace.Items[i].UseItemStyleForSubItems = false;
                }

                if (anyBusClass.traceRecordCount != 0)
                {
                    // Save becomes available only when this read produced at least one record.
                    this.btnSaveTrace.Enabled = true;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the records from the last read to a text file, one comma-separated line per
        /// record.
        /// </summary>
        private void btn_trace_save_Click_1(object sender, System.EventArgs e)                       // trace_tab
        {
            if (anyBusClass.traceRecordCount == 0)
                return;

            try
            {
                string origDir = null;
                string fileName = null;

                // Errors in the directory change or the dialog are swallowed here so the method
                // can still reach the write below.
                try {
                    string newDir = PreferencesForm.GetSaveDirectory();
                    if (CommonHelpers.IsValidSaveDirectory(newDir))
                    {
                        origDir = Directory.GetCurrentDirectory();
                        // The current directory is changed so the dialog opens in the preferred
                        // folder; the finally block below changes it back.
                        Directory.SetCurrentDirectory(newDir);
                    }

                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        dlg.DefaultExt = ".txt";
                        dlg.OverwritePrompt = true;
                        dlg.Title = "Save Trace File...";
                        dlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                        dlg.FilterIndex = 1;
                        // The suggested name is built from the current month, day, year, hour and
                        // minute with no zero padding, so its length changes with the time.
                        dlg.FileName = "Job_Trace_" +
                            DateTime.Now.Month.ToString() + "-" +
                            DateTime.Now.Day.ToString() + "-" +
                            DateTime.Now.Year.ToString() + "_" +
                            DateTime.Now.Hour.ToString() + "." + 
                            DateTime.Now.Minute.ToString() + 
                            ".txt";
                        dlg.InitialDirectory = Directory.GetCurrentDirectory();
                        // Cancelling returns from the whole method; the finally block still
                        // restores the directory.
                        if (dlg.ShowDialog() ==
                            System.Windows.Forms.DialogResult.Cancel)
                            return;
                        fileName = dlg.FileName;
                    }
                }
                catch (Exception)
                {
                    // Prevent cases of error from not saving file
                }
                finally
                {
                    try
                    {
                        if (origDir != null)
                            Directory.SetCurrentDirectory(origDir);
                    }
                    catch (Exception)
                    {
                        // Prevent cases of error from not saving file
                    }
                }

                // If the dialog step failed, fileName is still null, File.Create throws, and the
                // outer catch reports it.
                using (FileStream file = File.Create(fileName))
                {
                    // The writer is not disposed, so Flush is what moves its buffered text into
                    // the file before the using block closes the FileStream.
                    StreamWriter stream = new StreamWriter(file);
                    for (int i = 0; i < anyBusClass.traceRecordCount; i++)
                    {
                        // The four columns are joined with a comma and two spaces, in the same
                        // order as the list columns.
                        string line = anyBusClass.traceRecordItems[i].SubItems[0] + ",  " +
                                      anyBusClass.traceRecordItems[i].SubItems[1] + ",  " +
                                      anyBusClass.traceRecordItems[i].SubItems[2] + ",  " +
                                      anyBusClass.traceRecordItems[i].SubItems[3];
                        stream.WriteLine(line);
                    }
                    stream.Flush();
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Lists every job between the start and end values that matches the checked attributes by
        /// calling action 520 again and again, each time starting just past the last job it
        /// returned.
        /// </summary>
        private void btn_job_search_Click_1(object sender, System.EventArgs e)                       // lookup_tab
        {
            byte[] xData = new byte[8];

            /* Ensure the list is refreshed every time this action takes place! */
            this.lv_Found_Jobs.Items.Clear();

            // The loop ends on an empty reply, on a job above the maximum, or on an exception.
            bool endOfRange = false;
            int processTypeIndex;

            ushort minimumJob = Convert.ToUInt16(this.ud_Starting_Job.Value);
            ushort maximumJob = Convert.ToUInt16(this.ud_Ending_Job.Value);

            // jobNumber is both the start of the next request and, inside the reply loop, the job
            // just decoded, so after each batch it points just past the last job found.
            ushort jobNumber = minimumJob;
            do
            {
                // Search this range of jobs for the given attributes.
                xData[0] = (byte)((jobNumber & 0xFF00) >> 8);                   // job number Hi
                xData[1] = (byte)(jobNumber & 0x00ff);                          // job number Lo

                // Mask bits: process type 0x01, wire type 0x02, wire size 0x04, gas 0x08. The
                // get-types handler below uses the same bits.
                xData[2] = 0;                                                   // Attribute mask
                if (this.chk_Search1_ProcessType.Checked)
                    xData[2] = (byte)(xData[2] | 0x01);                   
                if (this.chk_Search2_GasType.Checked)
                    xData[2] = (byte)(xData[2] | 0x08);                                         
                if (this.chk_Search3_WireSize.Checked)
                    xData[2] = (byte)(xData[2] | 0x04);                                     
                if (this.chk_Search4_WireType.Checked)
                    xData[2] = (byte)(xData[2] | 0x02);                   

                // The attribute value bytes 3 to 7 are filled from the combo boxes whether or not
                // their checkbox is ticked; the mask in byte 2 marks which ones apply.
                switch (this.cb_Search2_GasType.SelectedIndex)                 // gas type
                {
                    case 0:     // Argon
                        xData[3] = 0;
                        break;
                    case 1:     // 75/25
                        xData[3] = 8;
                        break;
                    case 2:     // CO2
                        xData[3] = 16;
                        break;
                    case 3:     // 92/2/c
                        xData[3] = 32;
                        break;
                    case 4:     // 95/5
                        xData[3] = 64;
                        break;
                    case 5:     // 98/2
                        xData[3] = 128;
                        break;
                    default:    // Argon
                        xData[3] = 0;
                        break;
                }
                // Combo positions map to process codes out of order, for example position 0 sends
                // 2 and position 4 sends 0. The code is sent big-endian in bytes 4 and 5, and
                // since every code is below 256 byte 4 is always 0.
                switch (this.cb_Search1_ProcessType.SelectedIndex) // proccess type
                {
                    case 0:
                        processTypeIndex = 2;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 1: 
                        processTypeIndex = 3;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 2: 
                        processTypeIndex = 6;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 3: 
                        processTypeIndex = 5;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 4: 
                        processTypeIndex = 0;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 5: 
                        processTypeIndex = 8;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 6: 
                        processTypeIndex = 1;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 7: 
                        processTypeIndex = 4;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    case 8: 
                        processTypeIndex = 7;
                        xData[5] = (byte)((processTypeIndex & 0x00FF));
                        xData[4] = (byte)((processTypeIndex & 0xFF00) >> 8);
                        break;
                    default: 
                        xData[4] = (byte)0;
                        xData[5] = (byte)0;
                        break;
                }
                // Wire size codes do not follow list order: position 3 sends 23 and position 7
                // sends 27.
                switch (this.cb_Search3_WireSize.SelectedIndex) // wird size
                {
                    case 0:     // .030
                        xData[6] = 0;
                        break;
                    case 1:     // .035
                        xData[6] = 1;
                        break;
                    case 2:     // .045
                        xData[6] = 3;
                        break;
                    case 3:     // 3/64
                        xData[6] = 23;
                        break;
                    case 4:     // 1/16
                        xData[6] = 4;
                        break;
                    case 5:     // 5/64
                        xData[6] = 5;
                        break;
                    case 6:     // 1/8
                        xData[6] = 7;
                        break;
                    case 7:     // Metric 1.2
                        xData[6] = 27;
                        break;
                    default:    // .030
                        xData[6] = 0;
                        break;
                }
                // Positions 0 to 4 send their own index; the later positions use the codes listed,
                // which are not in order.
                switch (this.cb_Search4_WireType.SelectedIndex) // wire type
                {
                    case 0:     // Innershield Fine
                        xData[7] = 0;
                        break;
                    case 1:     // Innershield Coarse
                        xData[7] = 1;
                        break;
                    case 2:     // Solid
                        xData[7] = 2;
                        break;
                    case 3:     // Metcored
                        xData[7] = 3;
                        break;
                    case 4:     // Outershield
                        xData[7] = 4;
                        break;
                    case 5:
                        xData[7] = 67;
                        break;
                    case 6:
                        xData[7] = 7;
                        break;
                    case 7:
                        xData[7] = 9;
                        break;
                    case 8:
                        xData[7] = 13;
                        break;
                    case 9:
                        xData[7] = 12;
                        break;
                    case 10:
                        xData[7] = 11;
                        break;
                    case 11:
                        xData[7] = 15;
                        break;
                    case 12:
                        xData[7] = 14;
                        break;
                    case 13:
                        xData[7] = 16;
                        break;
                    default:    // Innershield Fine
                        xData[7] = 0;
                        break;
                }
                try
                {
                    // The reply is a run of 2-byte big-endian job numbers.
                    byte[] traceData = BusinessLogic.GARSAREXHelpers.Action.AnybusAction520(anyBusClass.AnybusArcLinkAddress, xData);
                    // A reply with an odd byte count drops its last byte, because the division
                    // rounds down.
                    ushort numRecsFound = Convert.ToUInt16(traceData.Length / 2);
                    // An empty reply ends the search once this pass is done.
                    endOfRange = traceData.Length == 0;
                    for (ushort i = 0, byteArrayIndex = 0; i < numRecsFound; i++)
                    {
                        // Example: reply bytes 0x01 0x2C decode to job 300.
                        jobNumber = (ushort)((traceData[byteArrayIndex + 1]) + (traceData[byteArrayIndex] << 8));
                        byteArrayIndex += 2;
                        // A job beyond the end value stops both the reply loop and the search, and
                        // that job is not listed.
                        if (jobNumber > maximumJob)
                        {
                            endOfRange = true;
                            break;
                        }
                        this.lv_Found_Jobs.Items.Add(jobNumber.ToString());
                    }
                    // With replies 5, 12 and 40 for a search from 1 to 100, all three are listed
                    // and the next request starts at 41.
                    jobNumber++;
                }
                catch (Exception ex)
                {
                    // program currently does not use follow-up packets; this exception is generated when no jobs of that requested type are found
                    endOfRange = true;
                    // An error is shown only if nothing was found yet; when some jobs are already
                    // listed the exception is taken as the end of the search.
                    if (this.lv_Found_Jobs.Items.Count == 0)
                        OnDisplayError(ex.Message);
                    break;
                }
            } while (!endOfRange);
        }

        /// <summary>
        /// Asks the welder, through action 521, for the distinct values held for the checked
        /// attributes and lists them as text in lv_Found_Jobs.
        /// </summary>
        private void btn_get_types_Click_1(object sender, System.EventArgs e)                    // lookup_tab
        {
            byte[] xData = new byte[1];

            /* Ensure the list is refreshed every time this action takes place! */
            this.lv_Found_Jobs.Items.Clear();

            // Same mask bits as the job search, sent as a one-byte request.
            xData[0] = 0;
            if (this.chk_Search1_ProcessType.Checked)
                xData[0] = (byte)(xData[0] | 0x01);
            if (this.chk_Search2_GasType.Checked)
                xData[0] = (byte)(xData[0] | 0x08);
            if (this.chk_Search3_WireSize.Checked)
                xData[0] = (byte)(xData[0] | 0x04);
            if (this.chk_Search4_WireType.Checked)
                xData[0] = (byte)(xData[0] | 0x02);

            try
            {
                byte[] anybusData = BusinessLogic.GARSAREXHelpers.Action.AnybusAction521(anyBusClass.AnybusArcLinkAddress, xData);
                // The reply starts with a big-endian 16-bit count, followed by that many 2-byte
                // big-endian entries. Bytes 0x00 0x02 0x00 0x05 0x00 0x07 give two entries, 5 and
                // 7.
                int numRecsFound = anybusData[1] + (anybusData[0] << 8);
                for (int i = 0, nextByteIndex = 2; i < numRecsFound; i++)
                {
                    // A count larger than the entries in the reply runs past the array end; the
                    // exception is caught below and the entries already added stay listed.
                    ushort anybusAttributeEntry = (ushort)(anybusData[nextByteIndex + 1] + (anybusData[nextByteIndex] << 8));
                    nextByteIndex += 2;
                    string attributeString;

                    // Entries are named through the enum of the first checked attribute, in the
                    // order process, gas, wire size, wire type, even when several are checked;
                    // with none checked the raw number goes through the ushort overload.
                    if (this.chk_Search1_ProcessType.Checked)
                        attributeString = EnumExtensions.GetString((WeldProcessType)anybusAttributeEntry);
                    else if (this.chk_Search2_GasType.Checked)
                        attributeString = EnumExtensions.GetString((GasType)anybusAttributeEntry);
                    else if (this.chk_Search3_WireSize.Checked)
                        attributeString = EnumExtensions.GetString((WireSize)anybusAttributeEntry);
                    else if (this.chk_Search4_WireType.Checked)
                        attributeString = EnumExtensions.GetString((WireType)anybusAttributeEntry);
                    else
                        attributeString = EnumExtensions.GetString(anybusAttributeEntry);
                    this.lv_Found_Jobs.Items.Add(attributeString);
                }
            }
            catch (Exception ex)
            {
                OnDisplayError(ex.Message);
            }
        }

        /// <summary>
        /// Saves the welder's group data to a chosen binary file through
        /// anyBusClass.GroupsToFileWriteToStream and shows the text that call returns in
        /// txt_FileDate.
        /// </summary>
        private void btn_Grps_to_File_Click(object sender, System.EventArgs e)                       // save_restore
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                byte[] grData = new byte[1];
                byte[] outData = new byte[2];
                byte[] jbData = new byte[254];
                byte[] byteArray = new byte[16];
                byte[] byteArray2 = new byte[255];

                // The connection is checked before the dialog, so no file is created without a
                // link to the welder.
                if (GARSAREXHelper.BLConnection == null)
                {
                    MessageBox.Show(this, "First must make a connection to the welder",
                        "Information", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                string origDir = null;
                // The current directory is switched to the preferred folder so the dialog opens
                // there, and restored in finally on every exit path, including cancel.
                try {
                    string newDir = PreferencesForm.GetSaveDirectory();
                    if (CommonHelpers.IsValidSaveDirectory(newDir))
                    {
                        origDir = Directory.GetCurrentDirectory();
                        Directory.SetCurrentDirectory(newDir);
                    }

                    dlg.DefaultExt = ".bin";
                    dlg.OverwritePrompt = true;
                    dlg.Title = "Upload Group Data...";
                    dlg.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
                    dlg.FilterIndex = 1;
                    dlg.FileName = "Groups_" +
                                    DateTime.Now.Month.ToString() + "-" +
                                    DateTime.Now.Day.ToString() + "-" +
                                    DateTime.Now.Year.ToString() + ".bin";
                    dlg.InitialDirectory = Directory.GetCurrentDirectory();
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        return;

                    // The chosen path is shown in txt_Group_FileName before any data is read from
                    // the welder.
                    this.txt_Group_FileName.Text = dlg.FileName;
                }
                catch(Exception ex)
                {
                    // The error is reported and no file is written without a chosen name.
                    OnException(ex);
                    return;
                }
                finally
                {
                    try
                    {
                        if (origDir != null)
                            Directory.SetCurrentDirectory(origDir);
                    }
                    catch (Exception)
                    {
                        // Prevent cases of error from not saving file
                    }
                }
                
                // The wait cursor covers the whole transfer; each exit path below resets it.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    using (BinaryWriter outStream = new BinaryWriter(File.Create(dlg.FileName)))
                    {
                        // The description text is passed in to be written into the file; the value
                        // shown in the date field is whatever the write returns.
                        txt_FileDate.Text = anyBusClass.GroupsToFileWriteToStream(outStream, txt_FileDescription.Text);
                        outStream.Flush();
                        // Closing the writer here is followed by its disposal at the end of the
                        // using block; the writer allows both.
                        outStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    OnException(ex);
                    return;
                }
            }

            // The cursor is reset here after a successful write; a failed write resets it in
            // the catch above.
            this.Cursor = Cursors.Default;
            MessageBox.Show(this, "Upload Complete.", "File Upload from Welder",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lets the user pick a group file and passes its path to btn_groups_file_Load.
        /// </summary>
        private void btn_Group_FileName_Browse_Click(object sender, System.EventArgs e)                       // save_restore
        {
            string origDir = null;
            string filter = ".bin";
            string localDir = null;

            try
            {
                localDir = PreferencesForm.GetSaveDirectory();
                if (CommonHelpers.IsValidSaveDirectory(localDir))
                {
                    origDir = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(localDir);
                }

                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                dlg.DefaultExt = filter;
                dlg.CheckFileExists = true;
                dlg.Title = "Open Group file...";
                dlg.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
                dlg.FilterIndex = 1;
                dlg.FileName = "Jobs_" +
                                DateTime.Now.Month.ToString() + "-" +
                                DateTime.Now.Day.ToString() + "-" +
                                DateTime.Now.Year.ToString() + ".bin";

                // When GetSaveDirectory returns null the dialog falls back to the current
                // directory; a non-null value is used even if it did not pass the directory check.
                dlg.InitialDirectory = (localDir != null ? localDir : Directory.GetCurrentDirectory());
                if (dlg.ShowDialog(this) ==
                    System.Windows.Forms.DialogResult.Cancel)
                    return;

                txt_Group_FileName.Text = dlg.FileName;
                    // Errors from the dialog or from the load are swallowed by the empty catch
                    // below, so a failed load shows no message; finally still restores the
                    // directory.
                    btn_groups_file_Load(dlg.FileName);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    if (origDir != null)
                        Directory.SetCurrentDirectory(origDir);
                }
                catch (System.Exception)
                {
                    // still want to return to orig. folder
                }
            }
        }

        /// <summary>
        /// Sends a saved group file to the welder after checking its header, then refreshes the
        /// group display.
        /// </summary>
        private void btn_Grps_to_Welder_Click(object sender, System.EventArgs e)                       // save_restore
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                byte[] grData = new byte[166];
                byte[] byteArray = new byte[16];
                byte[] data = new byte[128];
                byte[] outData = new byte[159];

                // Without a connection nothing is opened and no dialog appears.
                if (GARSAREXHelper.BLConnection == null)
                {
                    MessageBox.Show(this, "First must make a connection to the welder",
                        "Information", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                try
                {
                    string origDir = null;
                    try {
                        string newDir = PreferencesForm.GetSaveDirectory();
                        if (CommonHelpers.IsValidSaveDirectory(newDir))
                        {
                            origDir = Directory.GetCurrentDirectory();
                            Directory.SetCurrentDirectory(newDir);
                        }

                        dlg.DefaultExt = ".bin";
                        dlg.Title = "Download Group Data...";
                        dlg.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
                        dlg.FilterIndex = 1;
                        dlg.FileName = string.Empty;
                        dlg.InitialDirectory = Directory.GetCurrentDirectory();
                        if (dlg.ShowDialog() ==
                            System.Windows.Forms.DialogResult.Cancel)
                            return;

                        this.txt_Group_FileName.Text = dlg.FileName;
                    }
                    catch (Exception)
                    {
                        // Prevent cases of error from not saving file
                    }
                    finally
                    {
                        try
                        {
                            if (origDir != null)
                                Directory.SetCurrentDirectory(origDir);
                        }
                        catch (Exception)
                        {
                            // Prevent cases of error from not saving file
                        }
                    }
                    // open group file
                    BinaryReader inStream = new BinaryReader(File.OpenRead(dlg.FileName));
                    // The first field is read in BinaryReader's little-endian order, without the
                    // conv_endian swap applied to the next two fields.
                    ushort fileType = inStream.ReadUInt16();
                    // A first field of 1 marks the older file layout, which is refused with its
                    // own message rather than the generic format error.
                    if (fileType == 1)
                    {
                        // old type file read
                        MessageBox.Show(this, "Please save Groups file in the new format.",
                            "Old File Format", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txt_Group_FileName.Text = string.Empty;
                        inStream.Close();
                        return;
                    }
                    // Any other unknown first field is refused, and the file name box is cleared
                    // so it does not point at a rejected file.
                    if (fileType != 0x454C)
                    {
                        MessageBox.Show(this, "Attempt to download an invalid Groups file format.",
                            "Wrong File Format", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txt_Group_FileName.Text = string.Empty;
                        inStream.Close();
                        return;
                    }
                    // Version and magic number are stored in the opposite byte order and are
                    // swapped before they are compared.
                    ushort fileTypeVersion = Functions.conv_endian(inStream.ReadUInt16());

                    uint magicNumber = inStream.ReadUInt32();
                    magicNumber = Functions.conv_endian(magicNumber);

                    // A file is turned away here when either the version or the magic number
                    // differs, so both must match to pass.
                    if (fileTypeVersion != 1 || magicNumber != 0x1845)
                    {
                        MessageBox.Show(this, "Attempt to download an invalid Groups file format.",
                            "Wrong File Format", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txt_Group_FileName.Text = string.Empty;
                        inStream.Close();
                        return;
                    }

					this.Cursor = Cursors.WaitCursor;
                    // GroupsToWelder reads the rest of the stream, so the reader must be left
                    // right after the 8-byte header checked above.
                    anyBusClass.GroupsToWelder(inStream);
                    inStream.Close();
					// Calls the get-all handler directly so the group display shows the data just
					// sent.
					btn_GAGI_Click(sender, e);
					this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Download Complete.", "File Download to Welder",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    // If GroupsToWelder throws, the reader is not closed on this path; the cursor
                    // is reset and the message shown.
                    OnDisplayError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Applies the configuration, node address and DN settings through their own handlers, then
        /// stores the user data.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {                     
            btn_Configuration_Set_Click(sender, e);
            btn_PB_Set_Node_Addr_Click(sender, e);
            btn_DN_Set_Click(sender, e);
            try
            {
                // Only this call's failure stops the method; the three handlers above run first
                // and their errors are not seen here.
                this.SetAnybusUserData();
            }
            catch (Exception ex)
            {
                OnDisplayError(ex.Message);
                return;
            }
            // The form is marked unmodified only after the user data call succeeded.
            modified = false;
            MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_settingsSuccess"), Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

		/// <summary>
		/// Turns a chosen job file into a CSV through anyBusClass.PrintJobFile after checking its
		/// header.
		/// </summary>
		private void btn_print_job_file_Click(object sender, System.EventArgs e)
		{		
			using(OpenFileDialog dlg = new OpenFileDialog())
			{
				byte[] grData = new byte[166];
				byte[] jbData = new byte[172];
				byte[] byteArray = new byte[16];
				byte[] data = new byte[128];
				try
				{
                    string origDir = null;
                    try {
                        string newDir = PreferencesForm.GetSaveDirectory();
                        if (CommonHelpers.IsValidSaveDirectory(newDir))
                        {
                            origDir = Directory.GetCurrentDirectory();
                            Directory.SetCurrentDirectory(newDir);
                        }
					
					    dlg.DefaultExt = ".bin";
					    dlg.Title = "Convert Job Data...";
					    dlg.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
					    dlg.FilterIndex = 1;
					    dlg.FileName = string.Empty;
					    dlg.InitialDirectory = Directory.GetCurrentDirectory();
					    if (dlg.ShowDialog() == 
						    System.Windows.Forms.DialogResult.Cancel)
						    return;

						this.txt_JobFileName.Text = dlg.FileName;
					
					    // Both the raw FileStream and the reader over it go to PrintJobFile, which
					    // also gets the chosen path.
					    FileStream fstream  = File.OpenRead(dlg.FileName);
					    BinaryReader inStream = new BinaryReader(fstream);
					    ushort fileType = inStream.ReadUInt16();
					    if(fileType == 0x1)
					    {
						    // old type file read
						    MessageBox.Show(this, "Please Save Jobs in New Format", 
							    "Old File Format", MessageBoxButtons.OK, 
							    MessageBoxIcon.Error);
						    inStream.Close();
						    return;
					    }
					    if(fileType != 0x454C)
					    {
						    MessageBox.Show(this, "Attempt to convert an invalid Groups file format.", 
							    "Wrong File Format", MessageBoxButtons.OK, 
							    MessageBoxIcon.Error);
						    inStream.Close();
						    return;
					    }
					    ushort fileTypeVersion = Functions.conv_endian(inStream.ReadUInt16());
					
					    uint magicNumber = inStream.ReadUInt32();
					    magicNumber = Functions.conv_endian(magicNumber);
					
					    // This file kind accepts versions 1 and 2 and uses magic number 0x1745,
					    // while the group download above accepts only version 1 with 0x1845.
					    if((fileTypeVersion != 1 && fileTypeVersion != 2) || 
						    magicNumber != 0x1745)
					    {
						    MessageBox.Show(this, "Attempt to convert an invalid Groups file format.", 
							    "Wrong File Format", MessageBoxButtons.OK, 
							    MessageBoxIcon.Error);
						    inStream.Close();
						    return;
					    }
					
						// PrintJobFile returns its failure as an exception object instead of
						// throwing it; null means the CSV was written.
						System.Exception ex = anyBusClass.PrintJobFile(dlg.FileName, inStream, magicNumber, fstream, fileTypeVersion);
						if (ex == null)
						{
							MessageBox.Show("CSV file created successfully.", "Job File to CSV Complete",
											MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							// A returned exception is reported the same way as an error caught in
							// this method.
							OnException(ex);
						}
                    }
                    catch (Exception)
                    {
                        // Prevent cases of error from not saving file
                    }
                    finally
                    {
                        try
                        {
                            if (origDir != null)
                                Directory.SetCurrentDirectory(origDir);
                        }
                        catch (Exception)
                        {
                            // Prevent cases of error from not saving file
                        }
                    }
				}
				catch (Exception ex)
				{
					OnException(ex);
				}
			}
		}
        #endregion
        
    }
}
