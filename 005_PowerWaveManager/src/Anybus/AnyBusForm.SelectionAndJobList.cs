/*
 * Handles the Anybus form's job list, job detail view, module selection and user-limit refresh
 * against a connected welder or a saved job file. Job rows are cached in anyBusClass.JobItems as
 * 1000 entries. GetJobStatus fills them from the welder in four 250-job blocks, btn_jobs_file_Load
 * fills them from a file, and CreateJobList copies them into lv_Jobs_List. gotJobListFrom records
 * the source, with 1 read as a file and 2 as the welder. Selecting a row re-reads that one job
 * from the same source, passes its bytes to anyBusClass.SetJobDisplayData and shows them through
 * DisplayData. Choosing a module first copies its addresses into anyBusClass, because the later
 * reads all target anyBusClass.AnybusArcLinkAddress.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using GarroRix;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Action = PowerWaveManager.BusinessLogic.GARSAREXHelpers.Action;

namespace PowerWaveManager.Anybus
{
    public partial class AnyBusForm : PowerWaveManagerForm
    {
        #region Methods 

        /// <summary>
        /// Refreshes the user-limit table. It needs a live welder connection, blanks columns 1 to 4
        /// of all 1000 cached limit rows, clears the list view, then reads and redraws. An
        /// exception ends the refresh without a message. The finally block restores the cursor
        /// whether or not the read worked.
        /// </summary>
        private void BtnGetAbUserDataClick(object sender, EventArgs e)
        {
            if (GARSAREXHelper.BLConnection == null)
            {
                MessageBox.Show(this, "First must make a connection to the welder", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                // Blanking the cached columns first means values from a previous module cannot
                // show if the new read fills fewer rows. The fixed range 0..999 requires
                // userLimitItems to hold at least 1000 entries.
                for (int z = 0; z < 1000; z++)
                {
                    anyBusClass.userLimitItems[z].SubItems[1] = string.Empty;
                    anyBusClass.userLimitItems[z].SubItems[2] = string.Empty;
                    anyBusClass.userLimitItems[z].SubItems[3] = string.Empty;
                    anyBusClass.userLimitItems[z].SubItems[4] = string.Empty;
                }
                lv_ULimits.Items.Clear();
                // Order matters here: limits must be read into anyBusClass before
                // PopulateUserLimitsGrid draws them.
                GetUserLimits();
                PopulateUserLimitsGrid();
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the form's client size between SuspendLayout and ResumeLayout(false), so no layout
        /// pass is forced at this point.
        /// </summary>
        private void InitializeThisComponent()
        {
            SuspendLayout();
            // 
            // AnyBusForm
            // 
            ClientSize = new System.Drawing.Size(116, 0);
            ResumeLayout(false);
        }

        /// <summary>
        /// Copies the job-list selection into the group number. It starts from
        /// ud_Group_Job_Number's value and, when exactly one row is selected, uses that row's
        /// 1-based position instead. For example, selecting the third row sets ud_Group_Number to
        /// 3. With no row or several rows selected, the group-job number is copied unchanged.
        /// </summary>
        private void lv_Jobs_in_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            int groupid = Convert.ToInt32(ud_Group_Job_Number.Value);
            if (lv_Jobs_in_Group.SelectedIndices.Count == 1)
            {
                foreach (ListViewItem i in lv_Jobs_in_Group.SelectedItems)
                {
                    groupid = i.Index + 1;
                }
            }
            ud_Group_Number.Value = groupid;
        }

        /// <summary>
        /// Any configuration radio change marks the form as modified. Other handlers call this one
        /// to set the same flag.
        /// </summary>
        private void rb_Configuration_CheckChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        /// <summary>
        /// Enables the PM-profile select-method group and both of its radio buttons only when
        /// write-enable is checked and write-disable is not. Any other combination disables all
        /// three. The form is then flagged as modified.
        /// </summary>
        private void rb_Configuration_PM_Profile_CheckChanged(object sender, EventArgs e)
        {
            if (rb_PM_Profile_Write_Enable.Checked && !rb_PM_Profile_Write_Disable.Checked)
            {
                gb_PM_Profile_SelectMethod.Enabled = true;
                rb_PM_Profile_SelectMethod_UsingIO.Enabled = true;
                rb_PM_Profile_SelectMethod_UsingJobParameters.Enabled = true;
            }
            else
            {
                gb_PM_Profile_SelectMethod.Enabled = false;
                rb_PM_Profile_SelectMethod_UsingIO.Enabled = false;
                rb_PM_Profile_SelectMethod_UsingJobParameters.Enabled = false;
            }
            rb_Configuration_CheckChanged(sender, e);
        }

        /// <summary>
        /// Switches the form to the module chosen in comboModuleSelect. The module's addresses and
        /// wire-feed-speed limits must be copied into anyBusClass first. Every read that follows
        /// targets anyBusClass.AnybusArcLinkAddress: status attributes, configuration, Profibus
        /// node address, DeviceNet settings and bus type.
        /// </summary>
        private void combModuleSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex indexes moduleList directly, so the combo items and moduleList must
            // stay in the same order. An index of -1 (no selection) would throw here.
            AnyBusModuleClass m = moduleList[comboModuleSelect.SelectedIndex];

            Cursor = Cursors.WaitCursor;
            anyBusClass.AnybusArcLinkAddress = m.AnybusObjectId;
            anyBusClass.phaseGeneratorArcLinkAddress = m.PhaseGeneratorObjectId;
            anyBusClass.wireDriveSetWireFeedSpeedHighLimit = m.WD_Set_WFS_HighLimit;
            anyBusClass.wireDriveSetWireFeedSpeedLowLimit = m.WD_Set_WFS_LowLimit;
            anyBusClass.wireDriveSetWireFeedSpeedDecimalPlaces = m.WD_Set_WFS_Decimal;
            DisplayStatusAttribute(m);
            DisplayStatusAttribute3(m);
            // The trace button is enabled only when the module's trace record count is non-zero.
            btnReadTrace.Enabled = m.TraceNumberofRecords == 0 ? false : true;
            // An address of zero or less skips the model-name read, and txtModule keeps its
            // previous text.
            if (anyBusClass.AnybusArcLinkAddress > 0)
            {
                string model = ReadGeneral.GetModuleModelName(anyBusClass.AnybusArcLinkAddress);
                txtModule.Text = model;
            }

            btn_Configuration_Get_Click(sender, e);
            btn_PB_Get_Node_Addr_Click(sender, e);
            btn_DN_Get_Click(sender, e);
            // With metric wire-feed units, the wire-size search list is rebuilt from a mix of inch
            // sizes and metric sizes converted for UI display, and defaults to the first entry.
            // With other units the list is left as it was.
            if (rb_WFS_Units_Metric.Checked)
            {
                cb_Search3_WireSize.Items.Clear();
                cb_Search3_WireSize.Items.AddRange(new object[] {
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WireSize.WIRE_SIZE_0_025_IN),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WireSize.WIRE_SIZE_0_030_IN),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WeldProcedureDataCommon.ConvertWireSizeToMetricForUIDisplay(GARSAREX.ArcLink.WireSize.WIRE_SIZE_0_9_MM)),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WireSize.WIRE_SIZE_0_035_IN),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WeldProcedureDataCommon.ConvertWireSizeToMetricForUIDisplay(GARSAREX.ArcLink.WireSize.WIRE_SIZE_1_1_MM)),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WeldProcedureDataCommon.ConvertWireSizeToMetricForUIDisplay(GARSAREX.ArcLink.WireSize.WIRE_SIZE_1_14_MM)),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WeldProcedureDataCommon.ConvertWireSizeToMetricForUIDisplay(GARSAREX.ArcLink.WireSize.WIRE_SIZE_1_2_MM)),
                GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WireSize.WIRE_SIZE_0_040_IN)});
                cb_Search3_WireSize.Text = GARSAREX.Localizer.GetLocalizedEnumString(GARSAREX.ArcLink.WireSize.WIRE_SIZE_0_025_IN);
            }

            // Bus type starts at 0. An ArcLink or server error, or any other exception after
            // OnException reports it, therefore falls through to the branch that hides both
            // fieldbus groups.
            ushort bustype = 0;
            try
            {
                bustype = ReadAnyBus.GetBusType(anyBusClass.AnybusArcLinkAddress);
            }
            catch (ArcLinkError)
            {
                bustype = 0;
            }
            catch (ServerException)
            {
                bustype = 0;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            // A reading of 37 shows and enables the DeviceNet group, and 5 does the same for the
            // Profibus group. Any other value hides and disables both. A matched branch does not
            // touch the other group, so that group keeps whatever state it had from the previous
            // module.
            if (bustype == 37)
            {
                gbDeviceNet.Enabled = gbDeviceNet.Visible = true;
            }
            else
                if (bustype == 5)
                {
                    gbProfibus.Enabled = gbProfibus.Visible = true;
                }
                else
                {
                    gbProfibus.Enabled = gbDeviceNet.Visible = gbDeviceNet.Enabled = gbProfibus.Visible = false;
                }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the details of the single selected job, re-reading it from the source the list
        /// came from: the job file when gotJobListFrom is 1, or the welder when it is 2. Any other
        /// value does nothing. The job number is the row position plus one, so the tenth row is job
        /// 10. Errors are reported through OnDisplayError.
        /// </summary>
        private void lv_jobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            int jobno = 0;
            byte[] temp166 = new byte[166];
            byte[] temp172 = new byte[172];
            byte[] temp16 = new byte[16];
            byte[] temp256 = new byte[256];

            // An empty or multiple selection leaves the current detail view untouched.
            if (lv_Jobs_List.SelectedIndices.Count != 1)
            {
                return;
            }
            foreach (ListViewItem i in lv_Jobs_List.SelectedItems)
            {
                jobno = i.Index + 1;
            }
            try
            {
                UInt16 twrd;
                switch (gotJobListFrom)
                {
                    case 1:
                        // An empty file name means there is nothing to read, and the view stays as
                        // it is.
                        if (txt_JobFileName.Text == string.Empty)
                        {
                            return;
                        }
                        FileStream jobsfile = File.OpenRead(txt_JobFileName.Text);
                        BinaryReader binreader = new BinaryReader(jobsfile);

                        twrd = binreader.ReadUInt16(); //read intel signage
                        twrd = binreader.ReadUInt16(); //read format type
                        // conv_endian converts the stored format word before it is compared.
                        // Format 1 means 166-byte job bodies, and any other value means 172-byte
                        // bodies.
                        UInt16 jobFileFormatType = Functions.conv_endian(twrd);

                        binreader.ReadUInt32(); //read the number of jobs stored in the file
                        // The 8 bytes already read, plus the three 16-byte blocks, two 4-byte
                        // words and 128 bytes skipped below, make a 192-byte header. That is why
                        // 192 is subtracted from the file length.
                        for (int i = 0; i < 16; i++)
                        {
                            binreader.ReadByte();
                        }
                        for (int j = 0; j < 16; j++)
                        {
                            binreader.ReadByte();
                        }
                        for (int k = 0; k < 16; k++)
                        {
                            binreader.ReadByte();
                        }
                        binreader.ReadUInt32();
                        binreader.ReadUInt32();
                        for (int r = 0; r < 128; r++)
                        {
                            binreader.ReadByte();
                        }
                        long jobitemcount;
                        jobitemcount = jobsfile.Length;
                        jobitemcount -= 192;
                        // Each record is a 2-byte job number plus its body, giving 168 or 174
                        // bytes. For example, a 16,992-byte format-1 file gives (16992 - 192) /
                        // 168 = 100 records. Integer division drops any trailing partial record.
                        jobitemcount = jobFileFormatType == 1 ? jobitemcount / 168 : jobitemcount / 174;
                        // A file holding no full record closes the reader and leaves the view
                        // unchanged.
                        if (jobitemcount == 0)
                        {
                            binreader.Close();
                            return;
                        }
                        // Records are scanned in file order, and the scan stops at the first
                        // record equal to or greater than jobno. This relies on records being
                        // sorted by ascending job number. If no record reaches jobno, the loop
                        // ends without changing the display.
                        for (int l = 0; l < jobitemcount; l++)
                        {
                            UInt16 n = binreader.ReadUInt16();

                            if (jobFileFormatType == 1)
                            {
                                temp166 = binreader.ReadBytes(166);
                            }
                            else
                            {
                                temp172 = binreader.ReadBytes(172);
                            }
                            if (jobno == n)
                            {
                                // On a match, the three job spinners are also set to this job
                                // number, so they follow the viewed job.
                                lbl_JobNumber.Text = @" (Job # " + jobno + @" in File)";
                                ud_SJTF.Value = jobno;
                                ud_SetJob.Value = jobno;
                                ud_GetJob.Value = jobno;
                                // SetJobDisplayData receives only the record body, without its
                                // 2-byte job number, sized by the file's format.
                                anyBusClass.SetJobDisplayData(jobFileFormatType == 1 ? temp166 : temp172, 1);
                                DisplayData();
                                break;
                            }
                            // Passing the selected number without a match means the job is absent
                            // from the file, so the details are cleared and labelled as missing.
                            if (jobno < n)
                            {
                                anyBusClass.ClearJobDisplayData();
                                lbl_JobNumber.Text = @"(Job # " + jobno + @" is not in the file)";
                                ud_SJTF.Value = jobno;
                                ud_SetJob.Value = jobno;
                                ud_GetJob.Value = jobno;
                                txt_JobName.Text = string.Empty;
                                DisplayData();
                                break;
                            }
                        }
                        binreader.Close();
                        break;

                    case 2:
                        byte[] dataToSend = new byte[2];
                        byte[] temp254 = new byte[254];
                        // The status text " -" is what GetJobStatus writes for status code 1, so
                        // such a job is shown as unassigned without asking the welder.
                        if (anyBusClass.JobItems[jobno - 1].SubItems[1] == " -")
                        {
                            anyBusClass.ClearJobDisplayData();
                            lbl_JobNumber.Text = @"(Job # " + jobno + @" is not assigned)";
                            ud_SJTF.Value = jobno;
                            ud_SetJob.Value = jobno;
                            ud_GetJob.Value = jobno;
                            txt_JobName.Text = string.Empty;
                            DisplayData();
                            return;
                        }
                        try
                        {
                            // The job number is sent as two bytes, high byte first. For example,
                            // job 300 (0x012C) becomes {0x01, 0x2C}.
                            twrd = (UInt16)jobno;
                            dataToSend[0] = (byte)((twrd & 0xFF00) >> 8);
                            dataToSend[1] = (byte)(twrd & 0x00FF);
                            // If this read throws, the error is shown and temp254 keeps its
                            // zero-filled 254 bytes, which are still passed on for display below.
                            temp254 = Action.AnybusAction513(anyBusClass.AnybusArcLinkAddress, dataToSend);
                        }
                        catch (Exception nm)
                        {
                            OnDisplayError(nm.Message);
                        }
                        lbl_JobNumber.Text = @"(Job # " + jobno + @" in Welder)";
                        ud_SJTF.Value = jobno;
                        ud_SetJob.Value = jobno;
                        ud_GetJob.Value = jobno;
                        anyBusClass.SetJobDisplayData(temp254, 1);
                        DisplayData();
                        break;
                }
            }
            catch (Exception nm)
            {
                OnDisplayError(nm.Message);
            }
        }

        /// <summary>
        /// Clamps the DeviceNet MAC ID into the module's low and high limits before marking the
        /// form modified. Setting Value inside this handler raises ValueChanged again, but the
        /// second pass finds the value in range and only sets the flag again.
        /// </summary>
        private void ud_DN_MacID_ValueChanged(object sender, EventArgs e)
        {
            if (ud_DN_MacID.Value > anyBusClass.deviceNetMacIdHighLimit)
            {
                ud_DN_MacID.Value = anyBusClass.deviceNetMacIdHighLimit;
            }
            if (ud_DN_MacID.Value < anyBusClass.deviceNetMacIdLowLimit)
            {
                ud_DN_MacID.Value = anyBusClass.deviceNetMacIdLowLimit;
            }
            modified = true;
        }

        /// <summary>
        /// Forces the job-number spinner to repaint immediately after code changes its value, for
        /// example while a job row is being selected.
        /// </summary>
        private void ud_SJTF_ValueChanged(object sender, EventArgs e)
        {
            ud_SJTF.Refresh();
            ud_SJTF.Update();
        }
        #region File

        /// <summary>
        /// Loads a job file into anyBusClass and sets gotJobListFrom to 1 before reading, so later
        /// row selections re-read jobs from the file; the flag is set even if validation then
        /// fails. The header is checked in steps. A first word of 1 is refused as the old format,
        /// and anything other than 0x454C is refused as a wrong format. Then the converted format
        /// type must be 1 or 2, and the converted 32-bit value after it must be 5957.
        /// </summary>
        void btn_jobs_file_Load(string jobFileNamePath)
        {
            byte[] temp166 = new byte[166];
            byte[] temp172 = new byte[172];
            byte[] temp16 = new byte[16];
            byte[] temp128 = new byte[128];

            lbl_Jobs_List_status.Text = @"( Jobs in File )";
            gotJobListFrom = 1;
            try
            {
                anyBusClass.InitializeJobItemsList();
                FileStream jobsfile = File.OpenRead(jobFileNamePath);
                BinaryReader binreader = new BinaryReader(jobsfile);

                UInt16 temp = binreader.ReadUInt16();
                if (temp == 1)
                {
                    MessageBox.Show(this, "Please Save Jobs in New Format", "Old File Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    binreader.Close();
                    return;
                }
                if (temp != 0x454C)
                {
                    MessageBox.Show(this, "Wrong File Format", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    binreader.Close();
                    return;
                }
                temp = binreader.ReadUInt16();
                // Both header values pass through conv_endian before comparison, so the expected
                // constants are compared in converted form.
                temp = Functions.conv_endian(temp);
                UInt32 temp1 = binreader.ReadUInt32();
                temp1 = Functions.conv_endian(temp1);
                if ((temp != 1 && temp != 2) || temp1 != 5957)
                {
                    MessageBox.Show(this, "Wrong File Format", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    binreader.Close();
                    return;
                }
                // The converted format type (1 or 2) is passed on so the loader can choose the
                // record layout. The reader is positioned just past the 8 header bytes checked
                // here.
                anyBusClass.LoadJobsFromFile(binreader, jobsfile, temp);
                binreader.Close();
            }
            catch (Exception nm)
            {
                OnException(nm);
            }
        }
        #endregion

        void btn_groups_file_Load(string groupFileName)
        {
            MessageBox.Show(this, "View Groups in File not supported at this time.", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills the 1000 job rows from the welder in four blocks of 250. Each block requests
        /// status bytes for the jobs starting at 1, 251, 501 and 751 and writes a status text per
        /// job. For every job whose status is not 1, it also fetches the full job to fill the name,
        /// weld mode and mode details. One exception stops the whole scan, leaves later rows as
        /// they were, and is reported through OnDisplayError.
        /// </summary>
        public void GetJobStatus()
        {
            byte[] dataToSend = new byte[3];
            byte[] dataToSend1 = new byte[2];
            byte[] temp254 = new byte[254];
            byte[] temp16 = new byte[16];

            int iStart = 0;
            try
            {
                for (int j = 0; j < 4; j++)
                {
                    ushort twrd;
                    switch (j)
                    {
                        case 0:
                            twrd = 1;
                            break;
                        case 1:
                            twrd = 251;
                            break;
                        case 2:
                            twrd = 501;
                            break;
                        default:
                            twrd = 751;
                            break;
                    }
                    // The request is the start job as two bytes (high byte first) followed by a
                    // count of 250. For example, the second block sends {0x00, 0xFB, 250}.
                    dataToSend[0] = (byte)((twrd & 0xFF00) >> 8);
                    dataToSend[1] = (byte)(twrd & 0x00FF);
                    dataToSend[2] = 250;
                    byte[] temp250 = Action.AnybusAction519(anyBusClass.AnybusArcLinkAddress, dataToSend);

                    // Status codes map as follows: 0 to "OK", 1 to " -", 2 to "Invalid Weld Mode"
                    // and 3 to "Limits Issue". Code 1 is also tested by
                    // lv_jobs_SelectedIndexChanged. Any other code leaves the status blank but
                    // still fetches the job.
                    for (int i = 0; i < 250; i++)
                    {
                        string s = string.Empty;
                        if (temp250[i] == 0)
                        {
                            s = @"OK";
                        }
                        if (temp250[i] == 1)
                        {
                            s = @" -";
                        }
                        if (temp250[i] == 2)
                        {
                            s = @"Invalid Weld Mode";
                        }
                        if (temp250[i] == 3)
                        {
                            s = @"Limits Issue";
                        }
                        // i + iStart is the zero-based row index, and the job number is one more.
                        // For example, i = 4 in the third block gives index 504, which is job 505.
                        anyBusClass.JobItems[i + iStart].SubItems[1] = s;
                        if (temp250[i] != 1)
                        {
                            twrd = (UInt16)(i + iStart + 1);

                            dataToSend1[0] = (byte)((twrd & 0xFF00) >> 8);
                            dataToSend1[1] = (byte)(twrd & 0x00FF);
                            temp254 = Action.AnybusAction513(anyBusClass.AnybusArcLinkAddress, dataToSend1);
                            // The job name is the 16 bytes at offset 130 of the job data, decoded
                            // as UTF-8. Zero padding bytes stay in the string as characters.
                            Array.Copy(temp254, 130, temp16, 0, 16);
                            anyBusClass.JobItems[i + iStart].SubItems[2] = Encoding.UTF8.GetString(temp16);

                            // The first two bytes are the weld mode number. They are converted by
                            // conv_endian, then used both as column text and as the lookup key
                            // into weldModeData.
                            twrd = BitConverter.ToUInt16(temp254, 0);
                            twrd = Functions.conv_endian(twrd);

                            anyBusClass.JobItems[i + iStart].SubItems[3] = twrd.ToString();

                            string wm_num_string = string.Empty;
                            // Weld modes are matched on their string ModeNumber. Without a match,
                            // every detail column shows the localized "unknown" text.
                            var wm = weldModeData.FirstOrDefault(m => (m.ModeNumber == twrd.ToString()));
                            string process_type = GARSAREX.Localizer.GetLocalizedUIString("msg_Unknown");
                            string wire_type = process_type;
                            string wire_size = process_type;
                            string wave_type = process_type;
                            string process_name = process_type;
                            string process_description = process_type;
                            string process_gastype = process_type;
                            if (wm != null)
                            {
                                process_type = wm.ProcessType;
                                wire_type = wm.WireType;
                                wire_size = wm.WireSize;
                                if (weldModeListClass.SupportsExtended)
                                {
                                    wave_type = wm.Waveform;
                                }
                                if (weldModeListClass.SupportsProcessName)
                                {
                                    process_name = wm.ProcessName;
                                }
                                process_description = wm.Description;
                                process_gastype = wm.GasType;
                            }
                            anyBusClass.JobItems[i + iStart].SubItems[4] = process_type;
                            anyBusClass.JobItems[i + iStart].SubItems[5] = wire_type;
                            anyBusClass.JobItems[i + iStart].SubItems[6] = wire_size;
                            // Column 7 holds the waveform when extended data is supported and the
                            // process name when process names are supported. When both are
                            // supported, the process name is written last and is the one shown.
                            if (weldModeListClass.SupportsExtended)
                            {
                                anyBusClass.JobItems[i + iStart].SubItems[7] = wave_type;
                            }
                            if (weldModeListClass.SupportsProcessName)
                            {
                                anyBusClass.JobItems[i + iStart].SubItems[7] = process_name;
                            }
                            anyBusClass.JobItems[i + iStart].SubItems[8] = process_description;
                            anyBusClass.JobItems[i + iStart].SubItems[9] = process_gastype;
                        }
                        else
                        {
                            // Unassigned jobs get a blank name and dashes in every detail column,
                            // so the row still shows all columns.
                            anyBusClass.JobItems[i + iStart].SubItems[2] = @"                     ";
                            anyBusClass.JobItems[i + iStart].SubItems[3] = @"----";
                            anyBusClass.JobItems[i + iStart].SubItems[4] = @"----";
                            anyBusClass.JobItems[i + iStart].SubItems[5] = @"----";
                            anyBusClass.JobItems[i + iStart].SubItems[6] = @"----";
                            anyBusClass.JobItems[i + iStart].SubItems[7] = @"----";
                            anyBusClass.JobItems[i + iStart].SubItems[8] = @"----";
                            anyBusClass.JobItems[i + iStart].SubItems[9] = @"----";
                        }
                    }
                    // iStart advances to the next 250-job block, so the row indexes run from 0 to
                    // 999 across the four requests.
                    iStart = iStart + 250;
                }
            }
            catch (Exception nm)
            {
                OnDisplayError(nm.Message);
            }
        }

        /// <summary>
        /// Writes the four user adjustment limits to the current module only when the work-point
        /// high field is enabled. Otherwise nothing is sent.
        /// </summary>
        private void SetAnybusUserData()
        {
            if (nup_WP_User_Adj_Hi.Enabled == false)
            {
                return;
            }
            AnyBusClass.SetAnybusUserData(nup_WP_User_Adj_Hi.Value, nup_WP_User_Adj_Low.Value, nup_Trim_User_Adj_Hi.Value, 
                nup_Trim_User_Adj_Low.Value, anyBusClass.AnybusArcLinkAddress);
        }

        /// <summary>
        /// Reads the user limits into anyBusClass. A failure is shown in a message box instead of
        /// being thrown, so the caller goes on to redraw whatever the read left.
        /// </summary>
        private void GetUserLimits()
        {
            try
            {
                anyBusClass.GetUserLimits(anyBusClass.AnybusArcLinkAddress);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message,
                Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Copies anyBusClass's job settings into the first 90 rows of lv_Parameters_List, which
        /// must already hold at least 90 items. The weld mode in jobSetupInfoList[0] decides the
        /// path. When GetWeldModeInfo returns -1, unformatted values are shown. Otherwise display
        /// information is prepared, the name in entry 65 fills txt_JobName, and the columns are
        /// resized. Value cells use the color named in ForeColor[1], or WindowText when none is
        /// set.
        /// </summary>
        private void DisplayData()
        {
            //get user unit preference
            anyBusClass.userPreferenceIsMetric = PreferencesForm.UserPreferenceIsConvertToMetric;

            ushort wm_no = Convert.ToUInt16(anyBusClass.jobSetupInfoList[0].value);
            int n = anyBusClass.GetWeldModeInfo(wm_no);
            if (n == -1)
            {
                anyBusClass.DisplayUnformattedData();
                for (int i = 0; i < 90; i++)
                {
                    lv_Parameters_List.Items[i].SubItems[0].Text = anyBusClass.jobSettingsItems[i].SubItems[0] ?? string.Empty;
                    lv_Parameters_List.Items[i].SubItems[1].Text = anyBusClass.jobSettingsItems[i].SubItems[1] ?? string.Empty;

                    lv_Parameters_List.Items[i].SubItems[1].ForeColor = anyBusClass.jobSettingsItems[i].ForeColor[1] == null ? SystemColors.WindowText : Color.FromName(anyBusClass.jobSettingsItems[i].ForeColor[1]);
                    // UseItemStyleForSubItems must be false; otherwise the item's style overrides
                    // the subitem ForeColor set just above.
                    lv_Parameters_List.Items[i].UseItemStyleForSubItems = false;
                }
            }
            else
            {
                anyBusClass.SetupDisplayInformation();
                for (int i = 0; i < 90; i++)
                {
                    lv_Parameters_List.Items[i].SubItems[0].Text = anyBusClass.jobSettingsItems[i].SubItems[0] ?? string.Empty;
                    lv_Parameters_List.Items[i].SubItems[1].Text = anyBusClass.jobSettingsItems[i].SubItems[1] ?? string.Empty;

                    lv_Parameters_List.Items[i].SubItems[1].ForeColor = anyBusClass.jobSettingsItems[i].ForeColor[1] == null ? SystemColors.WindowText : Color.FromName(anyBusClass.jobSettingsItems[i].ForeColor[1]);
                    lv_Parameters_List.Items[i].UseItemStyleForSubItems = false;
                }
                // A null job name leaves the previous text in txt_JobName.
                if (anyBusClass.jobSetupInfoList[65].display_value != null)
                {
                    txt_JobName.Text = anyBusClass.jobSetupInfoList[65].display_value;
                }

                ch_Parameter.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                ch_Value.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }
        /// <summary>
        /// Rebuilds lv_Jobs_List from all 1000 cached job rows. Rows alternate backgrounds, with
        /// even indexes in WhiteSmoke and odd ones in Window.
        /// </summary>
        private void CreateJobList()
        {
            lv_Jobs_List.Items.Clear();
            for (int i = 0; i < 1000; i++)
            {
                ListViewItem itm = new ListViewItem();
                itm.SubItems.AddRange(new ListViewItem.ListViewSubItem[]
                                          {
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[0]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[1]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[2]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[3]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[4]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[5]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[6]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[7]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[8]),
                                              new ListViewItem.ListViewSubItem(itm,anyBusClass.JobItems[i].SubItems[9])
                                          });
                // A new ListViewItem starts with one empty subitem. Removing it makes list column
                // n show JobItems[i].SubItems[n].
                itm.SubItems.RemoveAt(0);
                itm.BackColor = i % 2 == 0 ? Color.WhiteSmoke : SystemColors.Window;
                itm.ForeColor = SystemColors.WindowText;
                lv_Jobs_List.Items.Add(itm);
            }
        }
        /// <summary>
        /// Column 7 carries either the waveform or the process name, so only the header matching
        /// the extended-data setting is resized.
        /// </summary>
        private void ResizeJobsGrid()
        {
            ch_JobNumber.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            ch_JobStatus.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobName.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobWeldMode.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobWeldMode_gasType.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobWeldMode_wireType.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobWeldMode_procType.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobWeldMode_wireSize.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (weldModeListClass.SupportsExtended)
            {
                ch_JobWeldMode_procWaveform.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                ch_JobWeldMode_procName.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            ch_JobWeldMode_procDesc.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            ch_JobWeldMode_gasType.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods 
    }

}
