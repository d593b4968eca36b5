/*
 * Builds the rows of a job-settings table from jobSetupInfoList. Each row gets a label in
 * SubItems[0] and a value-plus-unit string in SubItems[1], and most value rows also get a
 * ForeColor[1] name from CheckItemLimits. jobSetupInfoIndex records which jobSetupInfoList entry
 * each row shows, after its first 80 slots are reset to 255. Rows come in fixed groups: a time
 * setting, a workpoint value, optional trim and four wave-controller values chosen by bits of
 * modeRelevantMask, and a motor-speed value, with an index left unwritten as a blank separator
 * between groups. Null entries are filled with a literal "0" or "1", or with modeDefaultValue,
 * which is read straight after each GetDefaultsForNewJob call. Because row positions shift with
 * the mask bits, the motor-speed hide bit and usedwithACDC, a row number maps to an entry only
 * through jobSetupInfoIndex.
 */
#region Includes
using System;
using System.IO.Ports;
using System.Linq.Expressions;
using System.Resources;
using NLog;
using Microsoft.Win32;

#endregion // Includes
namespace PowerWaveManager.BusinessLogic
{
    public partial class AnyBusClass
    {
        /// <summary>
        /// Rebuilds the whole table on every call. It first blanks the display rows and resets the
        /// row map, then walks the setup entries in a fixed order, placing each shown entry at the
        /// next free row. It reads mode state that must already describe the current mode:
        /// modeRelevantMask, modeDescriptor, the workpoint, trim and wave-controller name, unit and
        /// decimal fields, convertWireFeedSpeedToMetric and usedwithACDC. It also writes defaults
        /// back into jobSetupInfoList, so a call completes missing entries in the job data as well
        /// as the display.
        /// </summary>
        public void SetupDisplayInformation()
        {
            // Row cursor shared by jobSettingsItems and jobSetupInfoIndex. Each shown entry writes
            // at the cursor and then advances it by one, and an extra increment with no write
            // leaves a blank separator row. With every trim and wave-controller bit set and motor
            // speed shown, the cursor reaches 72 before the ACDC section and the last row written
            // is 82, inside the 90 rows cleared below.
            UInt16 display_index = 0;
            // Parsed from the JobDescription entry's raw value before display values are copied,
            // then passed unchanged to every CheckItemLimits call. Convert.ToUInt16 returns 0 for
            // a null string but throws on text that is not an unsigned whole number or that
            // exceeds 65535, so such a value stops the method before any row is built.
            UInt16 maxRMDValue = Convert.ToUInt16(jobSetupInfoList[(int)(EIdSetupJobsIndex.JobDescription)].value);

            #region Initalizes the dispaly values of the job settings
            // Clears label and value text of all 90 rows, so rows this call skips (separators and
            // hidden trim, wave-controller or motor-speed rows) show nothing rather than text from
            // an earlier layout. Only SubItems are cleared here; ForeColor entries keep whatever
            // an earlier call set, and rows that get no CheckItemLimits call below, such as the
            // time rows, never have their color written by this method.
            for (int iCount = 0; iCount < 90; iCount++)
            {
                this.jobSettingsItems[iCount].SubItems[0] = string.Empty;
                this.jobSettingsItems[iCount].SubItems[1] = string.Empty;
            }
            // Restores each of the first 80 entries' display_value from its raw value. Later steps
            // overwrite display_value with AdjustForDecimalPlace output, so without this reset a
            // second call would adjust text that was already adjusted. A null value stays null
            // here, and the later null checks use that to decide whether to load a default.
            for (int idx = 0; idx < 80; idx++)
            {
                
                jobSetupInfoList[idx].display_value = jobSetupInfoList[idx].value;
                // 255 marks a row slot with no entry, so a separator row can be told apart from a
                // row that shows entry 0.
                jobSetupInfoIndex[idx] = 255;
            }
            #endregion


            // Row 0 shows the JobDescription entry. Unlike the value rows below, a null
            // display_value is not replaced by a default; the value cell simply stays empty from
            // the clearing loop, and no limit check is made for this row.
            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.JobDescription;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.JobDescription].dsply_Name;
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.JobDescription].display_value != null)
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.JobDescription].display_value;
            display_index++;


            // Row 1 is a time row. A null entry is set to "0" in both display_value and value, so
            // the job data is completed as well as the display, and the text carries the
            // UnitsTime1 unit string. Time rows get no CheckItemLimits call.
            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.CurrentRamp;
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.CurrentRamp].display_value == null)
            {
                jobSetupInfoList[(int)EIdSetupJobsIndex.CurrentRamp].display_value = "0";
                jobSetupInfoList[(int)EIdSetupJobsIndex.CurrentRamp].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.CurrentRamp].dsply_Name;
            // Value text is display_value, two spaces, then the unit string from GetUnitString
            // with false; every row with a unit uses this same two-space join.
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.CurrentRamp].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            // Two increments leave row 2 blank as a separator and put SlopeTime on row 3.
            display_index++;
            display_index++;
            


            // SlopeTime follows the time-row pattern of CurrentRamp: a "0" default written to both
            // fields, the UnitsTime1 unit, and no limit check.
            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.SlopeTime;
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.SlopeTime].display_value == null)
            {
                jobSetupInfoList[(int)EIdSetupJobsIndex.SlopeTime].display_value = "0";
                jobSetupInfoList[(int)EIdSetupJobsIndex.SlopeTime].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.SlopeTime].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.SlopeTime].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;

            // Start_Mode is this group's workpoint. The code reads modeDefaultValue right after
            // calling GetDefaultsForNewJob with the entry's own Item_Type, so the two steps must
            // stay together and in this order. The default is loaded only when display_value is
            // null, so an existing value is never replaced, and it is copied into both
            // display_value and value.
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].Item_Type);
                jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].display_value = modeDefaultValue;
                jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value = modeDefaultValue;
            }
            // When the workpoint has decimal places, only display_value is reformatted with
            // AdjustForDecimalPlace; value keeps the raw text, and that raw text is what
            // CheckItemLimits receives below. Because display_value was reset from value at the
            // top, the adjustment is applied once per call. With zero decimal places the text is
            // shown exactly as stored.
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_Mode;
            // The label appends the current workpoint name in parentheses after the entry's
            // display name, so the same entry reads differently after a mode change.
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {                             
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].display_value), (int)modeWorkpointDecimalPlaces);
                // value.ToString() uses the current culture and default double formatting, so the
                // digits shown come from the ConvertWFSEnglishToMetric result rather than from
                // display_value's text, and GetUnitString is called with true for the converted
                // form.
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);

             // The value cell's ForeColor takes the Name of what CheckItemLimits returns. The
             // first argument is a row-kind code used the same way throughout the method: 0 for
             // workpoint rows, 1 for trim, 2 to 5 for wave controllers 1 to 4, and 6 for motor
             // speed. Workpoint rows pass their own raw value as both the workpoint and the item
             // argument.
             jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value).Name;
             display_index++;


            // A trim row appears only when BIT1_TRIM_PARAMETER is set in modeRelevantMask. For
            // example, with only the trim and first wave-controller bits set, Start_Mode sits on
            // row 4, trim on 5, wave controller 1 on 6 and Start_Motor_Speed on 7, because skipped
            // blocks do not advance the cursor.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].value = modeDefaultValue;
                }
                // Trim has its own decimal count, name and unit fields, separate from the
                // workpoint's, so its text can carry different precision and units from the
                // Start_Mode row above it.
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_Trim;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                // The trim check passes Start_Mode's raw value as the workpoint argument alongside
                // the trim's raw value, with kind code 1.
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Trim].value).Name;
                display_index++;
            }


            // Wave controllers 1 to 4 depend on BIT4 to BIT7 of modeRelevantMask, each tested on
            // its own, so any subset can be shown. A cleared bit skips the whole block, default
            // loading included, so a hidden entry whose value is null stays null in
            // jobSetupInfoList.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].display_value, modeWaveController1DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_WC1;               
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                // Each wave-controller check passes Start_Mode's raw value, not its
                // decimal-adjusted display text, together with the controller's raw value; wave
                // controller 1 uses kind code 2.
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC1].value).Name;
                display_index++;
            }

            // Wave controller 2 uses its own decimal, name and unit fields and kind code 3 in
            // CheckItemLimits.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_WC2;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC2].value).Name;
                display_index++;
            }

            // Wave controller 3 follows the same steps with its own fields and kind code 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_WC3;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC3].value).Name;
                display_index++;
            }

            // Wave controller 4 uses kind code 5. With trim and all four wave-controller bits set,
            // Start_Mode through wave controller 4 fill rows 4 to 9 and Start_Motor_Speed lands on
            // row 10.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_WC4;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_WC4].value).Name;
                display_index++;
            }

            // Start_Motor_Speed is always shown; unlike the peak motor-speed row and entries 32
            // and 48, it has no BIT0_HIDE_MOTORSPEED_MODE test. Its row-map slot is written before
            // any default is loaded, which has no effect on the result because the map holds only
            // the entry number.
            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Start_Motor_Speed;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].dsply_Name;
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].Item_Type);
                jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].display_value = modeDefaultValue;
                jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].value = modeDefaultValue;
            }
            // Motor speed converts whenever convertWireFeedSpeedToMetric is set, whatever the
            // workpoint name, and uses 0 decimal places. The unit is always looked up as
            // WireUnitsEnglish, with the second GetUnitString argument saying whether the
            // converted form is shown. Motor-speed rows get no AdjustForDecimalPlace step.
            if (convertWireFeedSpeedToMetric)
            {                            
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].display_value), 0);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
            // Motor-speed checks pass string.Empty instead of a workpoint value, with kind code 6.
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[(int)EIdSetupJobsIndex.Start_Motor_Speed].value).Name;
            display_index++;
            // The second increment leaves a blank separator; with no trim or wave-controller rows
            // this is row 6, and DeltaTimeTSMRamp goes on row 7.
            display_index++;


            // DeltaTimeTSMRamp opens the peak group as a time row with the same "0" default,
            // UnitsTime1 unit and no limit check.
            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.DeltaTimeTSMRamp;
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.DeltaTimeTSMRamp].display_value == null)
            {
                jobSetupInfoList[(int)EIdSetupJobsIndex.DeltaTimeTSMRamp].display_value = "0";
                jobSetupInfoList[(int)EIdSetupJobsIndex.DeltaTimeTSMRamp].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.DeltaTimeTSMRamp].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.DeltaTimeTSMRamp].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;

            // Peak_Mode repeats the Start_Mode steps: default loading, decimal adjustment,
            // workpoint-name label and conditional metric conversion, all driven by the same
            // workpoint fields.
            if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].Item_Type);
                jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].display_value = modeDefaultValue;
                jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_Mode;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {                
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            // Peak_Mode uses the same kind code 0 as Start_Mode; only the values passed differ,
            // here Peak_Mode's raw value in both positions.
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value).Name;

            display_index++;

            // The peak group's trim and wave-controller blocks test the same mask bits as the
            // start group. Their limit checks pass Peak_Mode's raw value as the workpoint instead
            // of Start_Mode's.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0) 
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_Trim;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Trim].value).Name;
                display_index++;
            }         


            // Peak wave controller 1 checks against Peak_Mode with kind code 2, matching the start
            // group's layout.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].display_value, modeWaveController1DecimalPlaces);
                }
                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_WC1;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC1].value).Name;
                display_index++;
            }

            // Peak wave controller 2, kind code 3, using the second controller's decimal, name and
            // unit fields.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_WC2;           
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC2].value).Name;
                display_index++;
            }

            // Peak wave controller 3, kind code 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_WC3;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC3].value).Name;
                display_index++;
            }

            // With all optional bits set, the peak group fills rows 12 to 19: DeltaTimeTSMRamp,
            // Peak_Mode, trim, four wave controllers and Peak_Motor_Speed.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].display_value = AdjustForDecimalPlace(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_WC4;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Mode].value, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_WC4].value).Name;
                display_index++;
            }


            // Peak_Motor_Speed is shown only when BIT0_HIDE_MOTORSPEED_MODE is clear in
            // modeDescriptor. When hidden, its default is not loaded either, and its row slot goes
            // to the next entry.
            if ((modeDescriptor & Parameters.BIT0_HIDE_MOTORSPEED_MODE) == 0)
            {
                jobSetupInfoIndex[display_index] = (byte)EIdSetupJobsIndex.Peak_Motor_Speed;
                if (jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].Item_Type);
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].display_value = modeDefaultValue;
                    jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].value = modeDefaultValue;
                }
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].dsply_Name;
                if (convertWireFeedSpeedToMetric)
                {
                    double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].display_value), 0);
                    jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
                }
                else
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[(int)EIdSetupJobsIndex.Peak_Motor_Speed].value).Name;
                display_index++;
            }
            // This separator increment sits outside the hide test, so the blank row stays whether
            // or not Peak_Motor_Speed is shown. With it hidden and no optional rows, row 9 is
            // blank and entry 18 lands on row 10.
            display_index++;


            // From here entries are addressed by plain number rather than by EIdSetupJobsIndex
            // names. Entry 18 opens the next group (entries 18 to 25) as a time row with the "0"
            // default.
            jobSetupInfoIndex[display_index] = 18;
            if (jobSetupInfoList[18].display_value == null)
            {
                jobSetupInfoList[18].display_value = "0";
                jobSetupInfoList[18].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[18].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[18].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;


            // Entry 19 is this group's workpoint and goes through the Start_Mode steps: default,
            // decimal adjustment, workpoint-name label, conversion only for the wire-feed-speed
            // family, and kind code 0 with its own raw value in both positions.
            if (jobSetupInfoList[19].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[19].Item_Type);
                jobSetupInfoList[19].display_value = modeDefaultValue;
                jobSetupInfoList[19].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[19].display_value = AdjustForDecimalPlace(jobSetupInfoList[19].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = 19;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[19].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[19].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[19].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[19].value, jobSetupInfoList[19].value).Name;
            display_index++;


            // Entries 20 to 24 are this group's trim and wave controllers, gated by the same mask
            // bits, and each limit check passes entry 19's raw value as the workpoint.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[20].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[20].Item_Type);
                    jobSetupInfoList[20].display_value = modeDefaultValue;
                    jobSetupInfoList[20].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[20].display_value = AdjustForDecimalPlace(jobSetupInfoList[20].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 20;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[20].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[20].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[19].value, jobSetupInfoList[20].value).Name;
                display_index++;
            }


            // Wave controller 1 of this group is entry 21, kind code 2.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[21].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[21].Item_Type);
                    jobSetupInfoList[21].display_value = modeDefaultValue;
                    jobSetupInfoList[21].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[21].display_value = AdjustForDecimalPlace(jobSetupInfoList[21].display_value, modeWaveController1DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 21;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[21].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[21].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[19].value, jobSetupInfoList[21].value).Name;
                display_index++;
            }


            // The default for entry 22 is looked up by entry 22's own Item_Type, not by the
            // group's workpoint entry.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[22].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[22].Item_Type);
                    jobSetupInfoList[22].display_value = modeDefaultValue;
                    jobSetupInfoList[22].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[22].display_value = AdjustForDecimalPlace(jobSetupInfoList[22].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 22;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[22].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[22].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[19].value, jobSetupInfoList[22].value).Name;
                display_index++;
            }


            // Entry 23 is wave controller 3 of this group, checked against entry 19 with kind code
            // 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[23].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[23].Item_Type);
                    jobSetupInfoList[23].display_value = modeDefaultValue;
                    jobSetupInfoList[23].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[23].display_value = AdjustForDecimalPlace(jobSetupInfoList[23].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 23;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[23].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[23].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[19].value, jobSetupInfoList[23].value).Name;
                display_index++;
            }


            // Entry 24 is wave controller 4 of this group, kind code 5.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[24].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[24].Item_Type);
                    jobSetupInfoList[24].display_value = modeDefaultValue;
                    jobSetupInfoList[24].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[24].display_value = AdjustForDecimalPlace(jobSetupInfoList[24].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 24;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[24].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[24].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[19].value, jobSetupInfoList[24].value).Name;
                display_index++;
            }


            // Entry 25 is this group's motor speed and, like Start_Motor_Speed, has no hide test.
            // With every optional row on it lands on row 28, followed by blank row 29.
            jobSetupInfoIndex[display_index] = 25;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[25].dsply_Name;
            if (jobSetupInfoList[25].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[25].Item_Type);
                jobSetupInfoList[25].display_value = modeDefaultValue;
                jobSetupInfoList[25].value = modeDefaultValue;
            }
            if (convertWireFeedSpeedToMetric)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[25].display_value), 0);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[25].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[25].value).Name;
            display_index++;
            display_index++;


            // Entry 26 begins a group with no time row: the blank row is followed directly by this
            // workpoint. In the full layout it sits on row 30.
            if (jobSetupInfoList[26].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[26].Item_Type);
                jobSetupInfoList[26].display_value = modeDefaultValue;
                jobSetupInfoList[26].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[26].display_value = AdjustForDecimalPlace(jobSetupInfoList[26].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = 26;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[26].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[26].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[26].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[26].value, jobSetupInfoList[26].value).Name;
            display_index++;


            // Entries 27 to 31 are this group's trim and wave controllers; each limit check passes
            // entry 26's raw value as the workpoint.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[27].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[27].Item_Type);
                    jobSetupInfoList[27].display_value = modeDefaultValue;
                    jobSetupInfoList[27].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[27].display_value = AdjustForDecimalPlace(jobSetupInfoList[27].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 27;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[27].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[27].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[26].value, jobSetupInfoList[27].value).Name;
                display_index++;
            }


            // Entry 28 is wave controller 1 of this group, kind code 2.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[28].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[28].Item_Type);
                    jobSetupInfoList[28].display_value = modeDefaultValue;
                    jobSetupInfoList[28].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[28].display_value = AdjustForDecimalPlace(jobSetupInfoList[28].display_value, modeWaveController1DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 28;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[28].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[28].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[26].value, jobSetupInfoList[28].value).Name;
                display_index++;
            }


            // Entry 29, wave controller 2, kind code 3.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[29].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[29].Item_Type);
                    jobSetupInfoList[29].display_value = modeDefaultValue;
                    jobSetupInfoList[29].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[29].display_value = AdjustForDecimalPlace(jobSetupInfoList[29].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 29;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[29].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[29].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[26].value, jobSetupInfoList[29].value).Name;
                display_index++;
            }


            // Entry 30, wave controller 3, kind code 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[30].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[30].Item_Type);
                    jobSetupInfoList[30].display_value = modeDefaultValue;
                    jobSetupInfoList[30].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[30].display_value = AdjustForDecimalPlace(jobSetupInfoList[30].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 30;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[30].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[30].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[26].value, jobSetupInfoList[30].value).Name;
                display_index++;
            }


            // Entry 31, wave controller 4, kind code 5; in the full layout this is row 35.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[31].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[31].Item_Type);
                    jobSetupInfoList[31].display_value = modeDefaultValue;
                    jobSetupInfoList[31].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[31].display_value = AdjustForDecimalPlace(jobSetupInfoList[31].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 31;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[31].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[31].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[26].value, jobSetupInfoList[31].value).Name;
                display_index++;
            }


            // Entry 32 is this group's motor speed and, like Peak_Motor_Speed, is hidden by
            // BIT0_HIDE_MOTORSPEED_MODE. The separator increment after the block runs either way.
            if ((modeDescriptor & Parameters.BIT0_HIDE_MOTORSPEED_MODE) == 0)
            {
                jobSetupInfoIndex[display_index] = 32;
                if (jobSetupInfoList[32].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[32].Item_Type);
                    jobSetupInfoList[32].display_value = modeDefaultValue;
                    jobSetupInfoList[32].value = modeDefaultValue;
                }
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[32].dsply_Name;
                if (convertWireFeedSpeedToMetric)
                {
                    double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[32].display_value), 0);
                    jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
                }
                else
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[32].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[32].value).Name;
                display_index++;
            }
            display_index++;


            // Entry 33 is a time row opening the group of entries 33 to 40; with every optional
            // row on it sits on row 38.
            jobSetupInfoIndex[display_index] = 33;
            if (jobSetupInfoList[33].display_value == null)
            {
                jobSetupInfoList[33].display_value = "0";
                jobSetupInfoList[33].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[33].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[33].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;


            // Entry 34 is this group's workpoint, handled with the same default, decimal, label
            // and conversion steps as entry 19.
            if (jobSetupInfoList[34].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[34].Item_Type);
                jobSetupInfoList[34].display_value = modeDefaultValue;
                jobSetupInfoList[34].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[34].display_value = AdjustForDecimalPlace(jobSetupInfoList[34].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = 34;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[34].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[34].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[34].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[34].value, jobSetupInfoList[34].value).Name;
            display_index++;


            // Entries 35 to 39 are gated by the same mask bits and check against entry 34's raw
            // value.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[35].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[35].Item_Type);
                    jobSetupInfoList[35].display_value = modeDefaultValue;
                    jobSetupInfoList[35].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[35].display_value = AdjustForDecimalPlace(jobSetupInfoList[35].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 35;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[35].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[35].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[34].value, jobSetupInfoList[35].value).Name;
                display_index++;
            }


            // Entry 36 is wave controller 1 of this group, kind code 2.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[36].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[36].Item_Type);
                    jobSetupInfoList[36].display_value = modeDefaultValue;
                    jobSetupInfoList[36].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[36].display_value = AdjustForDecimalPlace(jobSetupInfoList[36].display_value, modeWaveController1DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 36;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[36].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[36].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[34].value, jobSetupInfoList[36].value).Name;
                display_index++;
            }


            // Entry 37, wave controller 2, kind code 3.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[37].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[37].Item_Type);
                    jobSetupInfoList[37].display_value = modeDefaultValue;
                    jobSetupInfoList[37].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[37].display_value = AdjustForDecimalPlace(jobSetupInfoList[37].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 37;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[37].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[37].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[34].value, jobSetupInfoList[37].value).Name;
                display_index++;
            }


            // Entry 38, wave controller 3, kind code 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[38].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[38].Item_Type);
                    jobSetupInfoList[38].display_value = modeDefaultValue;
                    jobSetupInfoList[38].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[38].display_value = AdjustForDecimalPlace(jobSetupInfoList[38].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 38;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[38].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[38].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[34].value, jobSetupInfoList[38].value).Name;
                display_index++;
            }


            // Entry 39, wave controller 4, kind code 5.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[39].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[39].Item_Type);
                    jobSetupInfoList[39].display_value = modeDefaultValue;
                    jobSetupInfoList[39].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[39].display_value = AdjustForDecimalPlace(jobSetupInfoList[39].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 39;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[39].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[39].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[34].value, jobSetupInfoList[39].value).Name;
                display_index++;
            }


            // Entry 40 is always shown and converts differently from the other motor-speed rows.
            // It converts when the workpoint is the wire-feed-speed family or when its display
            // name is exactly "DownSlope - WFS", and in both branches it passes the workpoint's
            // decimal places rather than 0.
            jobSetupInfoIndex[display_index] = 40;
            if (jobSetupInfoList[40].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[40].Item_Type);
                jobSetupInfoList[40].display_value = modeDefaultValue;
                jobSetupInfoList[40].value = modeDefaultValue;
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[40].dsply_Name;
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[40].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
            }
            else if (convertWireFeedSpeedToMetric && jobSetupInfoList[40].dsply_Name == "DownSlope - WFS")
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[40].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[40].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[40].value).Name;
            display_index++;
            // Blank separator after entry 40; in the full layout this is row 46.
            display_index++;


            // Entry 41 opens the group of entries 41 to 48, laid out like the 33 to 40 group
            // except that its motor-speed row can be hidden.
            jobSetupInfoIndex[display_index] = 41;
            if (jobSetupInfoList[41].display_value == null)
            {
                jobSetupInfoList[41].display_value = "0";
                jobSetupInfoList[41].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[41].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[41].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;


            // Entry 42 is this group's workpoint, with the same steps as entry 34.
            if (jobSetupInfoList[42].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[42].Item_Type);
                jobSetupInfoList[42].display_value = modeDefaultValue;
                jobSetupInfoList[42].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[42].display_value = AdjustForDecimalPlace(jobSetupInfoList[42].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = 42;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[42].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[42].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[42].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[42].value, jobSetupInfoList[42].value).Name;
            display_index++;


            // Entries 43 to 47 are gated by the same mask bits and check against entry 42's raw
            // value.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[43].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[43].Item_Type);
                    jobSetupInfoList[43].display_value = modeDefaultValue;
                    jobSetupInfoList[43].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[43].display_value = AdjustForDecimalPlace(jobSetupInfoList[43].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 43;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[43].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[43].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[42].value, jobSetupInfoList[43].value).Name;
                display_index++;
            }


            // Entry 44 is wave controller 1 of this group, kind code 2.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[44].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[44].Item_Type);
                    jobSetupInfoList[44].display_value = modeDefaultValue;
                    jobSetupInfoList[44].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[44].display_value = AdjustForDecimalPlace(jobSetupInfoList[44].display_value, modeWaveController1DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 44;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[44].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[44].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[42].value, jobSetupInfoList[44].value).Name;
                display_index++;
            }


            // Entry 45, wave controller 2, kind code 3.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[45].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[45].Item_Type);
                    jobSetupInfoList[45].display_value = modeDefaultValue;
                    jobSetupInfoList[45].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[45].display_value = AdjustForDecimalPlace(jobSetupInfoList[45].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 45;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[45].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[45].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[42].value, jobSetupInfoList[45].value).Name;
                display_index++;
            }


            // Entry 46, wave controller 3, kind code 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[46].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[46].Item_Type);
                    jobSetupInfoList[46].display_value = modeDefaultValue;
                    jobSetupInfoList[46].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[46].display_value = AdjustForDecimalPlace(jobSetupInfoList[46].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 46;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[46].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[46].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[42].value, jobSetupInfoList[46].value).Name;
                display_index++;
            }


            // Entry 47, wave controller 4, kind code 5.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[47].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[47].Item_Type);
                    jobSetupInfoList[47].display_value = modeDefaultValue;
                    jobSetupInfoList[47].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[47].display_value = AdjustForDecimalPlace(jobSetupInfoList[47].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 47;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[47].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[47].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[42].value, jobSetupInfoList[47].value).Name;
                display_index++;
            }


            // Entry 48 is hidden by the motor-speed hide bit, like entry 32 and Peak_Motor_Speed;
            // the following separator increment runs either way.
            if ((modeDescriptor & Parameters.BIT0_HIDE_MOTORSPEED_MODE) == 0)
            {
                jobSetupInfoIndex[display_index] = 48;
                if (jobSetupInfoList[48].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[48].Item_Type);
                    jobSetupInfoList[48].display_value = modeDefaultValue;
                    jobSetupInfoList[48].value = modeDefaultValue;
                }
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[48].dsply_Name;
                if (convertWireFeedSpeedToMetric)
                {
                    double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[48].display_value), 0);
                    jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
                }
                else
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[48].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[48].value).Name;
                display_index++;
            }
            display_index++;


            // Entry 49 opens a group with no motor-speed row: after its workpoint and optional
            // entries 51 to 55, only a separator follows.
            jobSetupInfoIndex[display_index] = 49;
            if (jobSetupInfoList[49].display_value == null)
            {
                jobSetupInfoList[49].display_value = "0";
                jobSetupInfoList[49].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[49].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[49].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;


            // Entry 50 is this group's workpoint, handled like entry 42.
            if (jobSetupInfoList[50].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[50].Item_Type);
                jobSetupInfoList[50].display_value = modeDefaultValue;
                jobSetupInfoList[50].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[50].display_value = AdjustForDecimalPlace(jobSetupInfoList[50].display_value, modeWorkpointDecimalPlaces);
            }

            jobSetupInfoIndex[display_index] = 50;
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[50].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[50].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[50].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[50].value, jobSetupInfoList[50].value).Name;
            display_index++;


            // Entries 51 to 55 check against entry 50's raw value and use the same mask bits as
            // the earlier groups.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[51].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[51].Item_Type);
                    jobSetupInfoList[51].display_value = modeDefaultValue;
                    jobSetupInfoList[51].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[51].display_value = AdjustForDecimalPlace(jobSetupInfoList[51].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 51;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[51].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[51].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[50].value, jobSetupInfoList[51].value).Name;
                display_index++;
            }


            // Entry 52 is wave controller 1 of this group, kind code 2.
            if ((modeRelevantMask & Parameters.BIT4_WAVECONTROLLER1_PARAMETER) != 0)
            {
                if (jobSetupInfoList[52].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[52].Item_Type);
                    jobSetupInfoList[52].display_value = modeDefaultValue;
                    jobSetupInfoList[52].value = modeDefaultValue;
                }
                if (modeWaveController1DecimalPlaces != 0)
                {
                    jobSetupInfoList[52].display_value = AdjustForDecimalPlace(jobSetupInfoList[52].display_value, modeWaveController1DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 52;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[52].dsply_Name + "  (" + modeWaveController1Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[52].display_value + "  " + GetUnitString((int)modeWaveController1Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)2, maxRMDValue, jobSetupInfoList[50].value, jobSetupInfoList[52].value).Name;
                display_index++;
            }


            // Entry 53, wave controller 2, kind code 3.
            if ((modeRelevantMask & Parameters.BIT5_WAVECONTROLLER2_PARAMETER) != 0)
            {
                if (jobSetupInfoList[53].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[53].Item_Type);
                    jobSetupInfoList[53].display_value = modeDefaultValue;
                    jobSetupInfoList[53].value = modeDefaultValue;
                }
                if (modeWaveController2DecimalPlaces != 0)
                {
                    jobSetupInfoList[53].display_value = AdjustForDecimalPlace(jobSetupInfoList[53].display_value, modeWaveController2DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 53;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[53].dsply_Name + "  (" + modeWaveController2Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[53].display_value + "  " + GetUnitString((int)modeWaveController2Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)3, maxRMDValue, jobSetupInfoList[50].value, jobSetupInfoList[53].value).Name;
                display_index++;
            }


            // Entry 54, wave controller 3, kind code 4.
            if ((modeRelevantMask & Parameters.BIT6_WAVECONTROLLER3_PARAMETER) != 0)
            {
                if (jobSetupInfoList[54].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[54].Item_Type);
                    jobSetupInfoList[54].display_value = modeDefaultValue;
                    jobSetupInfoList[54].value = modeDefaultValue;
                }
                if (modeWaveController3DecimalPlaces != 0)
                {
                    jobSetupInfoList[54].display_value = AdjustForDecimalPlace(jobSetupInfoList[54].display_value, modeWaveController3DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 54;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[54].dsply_Name + "  (" + modeWaveController3Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[54].display_value + "  " + GetUnitString((int)modeWaveController3Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)4, maxRMDValue, jobSetupInfoList[50].value, jobSetupInfoList[54].value).Name;
                display_index++;
            }


            // Entry 55, wave controller 4, kind code 5.
            if ((modeRelevantMask & Parameters.BIT7_WAVECONTROLLER4_PARAMETER) != 0)
            {
                if (jobSetupInfoList[55].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[55].Item_Type);
                    jobSetupInfoList[55].display_value = modeDefaultValue;
                    jobSetupInfoList[55].value = modeDefaultValue;
                }
                if (modeWaveController4DecimalPlaces != 0)
                {
                    jobSetupInfoList[55].display_value = AdjustForDecimalPlace(jobSetupInfoList[55].display_value, modeWaveController4DecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 55;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[55].dsply_Name + "  (" + modeWaveController4Name + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[55].display_value + "  " + GetUnitString((int)modeWaveController4Units, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)5, maxRMDValue, jobSetupInfoList[50].value, jobSetupInfoList[55].value).Name;
                display_index++;
            }
            // Blank row closing the group of entries 49 to 55; with every optional row on it is
            // row 63.
            display_index++;


            // Entry 56 is a lone time row between two blank rows, rows 63 and 65 in the full
            // layout.
            jobSetupInfoIndex[display_index] = 56;
            if (jobSetupInfoList[56].display_value == null)
            {
                jobSetupInfoList[56].display_value = "0";
                jobSetupInfoList[56].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[56].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[56].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;
            display_index++;

            // Entry 57 is a time row that starts the last group, which has a workpoint (58), an
            // optional trim (59) and a motor speed (64) but no wave-controller rows. Entries 60 to
            // 63 and 65 get no row in this method.
            jobSetupInfoIndex[display_index] = 57;
            if (jobSetupInfoList[57].display_value == null)
            {
                jobSetupInfoList[57].display_value = "0";
                jobSetupInfoList[57].value = "0";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[57].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[57].display_value + "  " + GetUnitString((int)EUnits.UnitsTime1, false);
            display_index++;


            // Entry 58 is this group's workpoint. Here the row-map slot is written before the
            // default is loaded, which has no effect since only the entry number is stored.
            jobSetupInfoIndex[display_index] = 58;
            if (jobSetupInfoList[58].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[58].Item_Type);
                jobSetupInfoList[58].display_value = modeDefaultValue;
                jobSetupInfoList[58].value = modeDefaultValue;
            }
            if (modeWorkpointDecimalPlaces != 0)
            {
                jobSetupInfoList[58].display_value = AdjustForDecimalPlace(jobSetupInfoList[58].display_value, modeWorkpointDecimalPlaces);
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[58].dsply_Name + "  (" + modeWorkpointName + ")";
            if (convertWireFeedSpeedToMetric && modeWorkpointName == Parameters.JOB_NAME_FAMILY_WFS)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[58].display_value), (int)modeWorkpointDecimalPlaces);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)modeWorkpointUnits, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[58].display_value + "  " + GetUnitString((int)modeWorkpointUnits, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)0, maxRMDValue, jobSetupInfoList[58].value, jobSetupInfoList[58].value).Name;
            display_index++;


            // Only the trim bit is tested for this group, so the wave-controller bits have no
            // effect on its layout. Entry 59 checks against entry 58's raw value.
            if ((modeRelevantMask & Parameters.BIT1_TRIM_PARAMETER) != 0)
            {
                if (jobSetupInfoList[59].display_value == null)
                {
                    GetDefaultsForNewJob(jobSetupInfoList[59].Item_Type);
                    jobSetupInfoList[59].display_value = modeDefaultValue;
                    jobSetupInfoList[59].value = modeDefaultValue;
                }
                if (modeTrimDecimalPlaces != 0)
                {
                    jobSetupInfoList[59].display_value = AdjustForDecimalPlace(jobSetupInfoList[59].display_value, modeTrimDecimalPlaces);
                }

                jobSetupInfoIndex[display_index] = 59;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[59].dsply_Name + "  (" + modeTrimName + ")";
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[59].display_value + "  " + GetUnitString((int)modeTrimUnits, false);
                jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)1, maxRMDValue, jobSetupInfoList[58].value, jobSetupInfoList[59].value).Name;
                display_index++;
            }


            // Entry 64 follows straight after the workpoint or trim row with no hide test, and
            // converts with 0 decimal places like the other motor-speed rows.
            jobSetupInfoIndex[display_index] = 64;
            if (jobSetupInfoList[64].display_value == null)
            {
                GetDefaultsForNewJob(jobSetupInfoList[64].Item_Type);
                jobSetupInfoList[64].display_value = modeDefaultValue;
                jobSetupInfoList[64].value = modeDefaultValue;
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[64].dsply_Name;
            if (convertWireFeedSpeedToMetric)
            {
                double value = ConvertWFSEnglishToMetric(Convert.ToDouble(jobSetupInfoList[64].display_value), 0);
                jobSettingsItems[display_index].SubItems[1] = value.ToString() + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, true);
            }
            else
                jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[64].display_value + "  " + GetUnitString((int)EUnits.WireUnitsEnglish, false);
            jobSettingsItems[display_index].ForeColor[1] = CheckItemLimits((byte)6, maxRMDValue, string.Empty, jobSetupInfoList[64].value).Name;
            display_index++;
            // Separator after entry 64; in the full layout this is row 70.
            display_index++;


            // Entry 66 is shown as plain text with no unit and no limit check. Its default is "1"
            // rather than "0", written to both display_value and value.
            jobSetupInfoIndex[display_index] = 66;
            if (jobSetupInfoList[66].display_value == null)
            {
                jobSetupInfoList[66].display_value = "1";
                jobSetupInfoList[66].value = "1";
            }
            jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[66].dsply_Name;
            jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[66].display_value;
            // After this increment the cursor is 72 when every optional row is on, and 36 when
            // none is on and motor speed is shown.
            display_index++;


            // Entries 70 to 79 are shown only when usedwithACDC is set. Their null values are not
            // defaulted: a null leaves the value cell empty, and each row passes a fixed unit code
            // to GetUnitString instead of a mode unit field.
            if (usedwithACDC)
            {
                // When phaseGeneratorArcLinkAddress is -1 the method returns here, so these rows
                // stay as cleared at the top.
                if (phaseGeneratorArcLinkAddress == -1)
                    return;

                // An extra increment leaves one blank row between entry 66 and entry 70. In the
                // full layout entry 70 lands on row 73 and entry 79 on row 82.
                display_index++;
                jobSetupInfoIndex[display_index] = 70;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[70].dsply_Name;
                if (jobSetupInfoList[70].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[70].display_value + "  " + GetUnitString(10, false);
                display_index++;

                // Entries 71 to 74 share one unit code, entry 70 uses another, and entries 75 to
                // 79 a third.
                jobSetupInfoIndex[display_index] = 71;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[71].dsply_Name;
                if (jobSetupInfoList[71].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[71].display_value + "  " + GetUnitString(61, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 72;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[72].dsply_Name;
                if (jobSetupInfoList[72].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[72].display_value + "  " + GetUnitString(61, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 73;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[73].dsply_Name;
                if (jobSetupInfoList[73].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[73].display_value + "  " + GetUnitString(61, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 74;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[74].dsply_Name;
                if (jobSetupInfoList[74].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[74].display_value + "  " + GetUnitString(61, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 75;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[75].dsply_Name;
                if (jobSetupInfoList[75].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[75].display_value + "  " + GetUnitString(48, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 76;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[76].dsply_Name;
                if (jobSetupInfoList[76].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[76].display_value + "  " + GetUnitString(48, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 77;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[77].dsply_Name;
                if (jobSetupInfoList[77].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[77].display_value + "  " + GetUnitString(48, false);
                display_index++;

                jobSetupInfoIndex[display_index] = 78;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[78].dsply_Name;
                if (jobSetupInfoList[78].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[78].display_value + "  " + GetUnitString(48, false);
                display_index++;

                // Entry 79 is the last row written, so the cursor is not advanced after it.
                jobSetupInfoIndex[display_index] = 79;
                jobSettingsItems[display_index].SubItems[0] = jobSetupInfoList[79].dsply_Name;
                if (jobSetupInfoList[79].display_value != null)
                    jobSettingsItems[display_index].SubItems[1] = jobSetupInfoList[79].display_value + "  " + GetUnitString(48, false);
            }
            else
            {
                // Without ACDC, the loop advances the cursor before blanking each value cell, so
                // it covers the same ten rows that entries 70 to 79 would occupy, rows 73 to 82 in
                // the full layout. Labels in those rows were already cleared at the top, and
                // jobSetupInfoIndex is not written for them here.
                for (int iCount = 0; iCount < 10; iCount++)
                {
                    display_index++;
                    jobSettingsItems[display_index].SubItems[1] = string.Empty;
                }
            }
        }
    }
}
