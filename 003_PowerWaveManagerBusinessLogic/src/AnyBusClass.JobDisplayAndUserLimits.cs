/*
 * Decodes raw Anybus job-setup bytes into the 80 display entries of jobSetupInfoList, clears them
 * again on demand, and fetches and lays out a 1000-row table of user-limit items.
 * SetJobDisplayData looks up each entry's byte offset from its own file_idx and reads a 16-bit
 * word, a single byte or a 16-byte text block there. It then writes the same text into both value
 * and value2. ClearJobDisplayData nulls value and display_value but leaves value2, so the last
 * decoded copy survives a clear. SetupUserLimitsGrid must run before GetUserLimits, because
 * GetUserLimits only fills sub items 1 to 4 of the rows that SetupUserLimitsGrid creates and
 * numbers. GetUserLimits requests a 250-byte status list per block, skips items whose status byte
 * is 1, and queries each remaining item one at a time.
 */
using GARSAREX;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Summary description for Anybus.
    /// </summary>
    public partial class AnyBusClass
    {
        /// <summary>
        /// This method reads the job data from the Anybus and sets it in the
        /// JobSetupInfo[] array.
        /// </summary>
        /// <param name="rs">
        /// The byte array of values read from the Anybus.
        /// </param>
        /// <param name="format">
        /// Unused but reserved to allow for more than one storage method.
        /// </param>
        public void SetJobDisplayData(byte[] rs, ushort format)
        {
            // idx and value are reused by every entry below. Each entry's offset into rs comes
            // from that entry's own file_idx, so jobSetupInfoList defines the byte layout, not
            // this method.
            ushort idx;
            ushort value;
            // Scratch buffer sized for the single 16-byte text field (entry 65). It is filled by
            // Array.Copy and decoded there.
            byte[] bval = new byte[16];

            // nominal_output_current
            idx = jobSetupInfoList[0].file_idx;
            // BitConverter.ToUInt16 needs two bytes at idx, so rs.Length must be at least file_idx
            // + 2 or it throws. An exception here or in any later entry leaves the entries before
            // it already updated. The word is passed through conv_endian before it is displayed.
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            // value and value2 receive the same decimal string here. ClearJobDisplayData later
            // nulls only value, so value2 keeps this copy.
            jobSetupInfoList[0].value = value.ToString();
            jobSetupInfoList[0].value2 = value.ToString();

            // nominal_output_voltage
            idx = jobSetupInfoList[1].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[1].value = value.ToString();
            jobSetupInfoList[1].value2 = value.ToString();

            // NOC_charge_current_setpoint
            idx = jobSetupInfoList[2].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[2].value = value.ToString();
            jobSetupInfoList[2].value2 = value.ToString();

            // CV_charge_voltage_setpoint
            idx = jobSetupInfoList[3].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[3].value = value.ToString();
            jobSetupInfoList[3].value2 = value.ToString();

            // air_flow
            idx = jobSetupInfoList[4].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[4].value = value.ToString();
            jobSetupInfoList[4].value2 = value.ToString();

            // minimum_module_voltage
            idx = jobSetupInfoList[5].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            // This entry, and every other entry that casts to short, displays the converted word
            // as signed: 65535 becomes "-1" and 32768 becomes "-32768". Entries without the cast
            // display 0 to 65535.
            short s1 = (short)value;
            jobSetupInfoList[5].value = s1.ToString();
            jobSetupInfoList[5].value2 = s1.ToString();

            // maximum_module_voltage
            idx = jobSetupInfoList[6].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[6].value = s1.ToString();
            jobSetupInfoList[6].value2 = s1.ToString();

            // minimum_output_shelf_voltage
            idx = jobSetupInfoList[7].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[7].value = s1.ToString();
            jobSetupInfoList[7].value2 = s1.ToString();

            // maximum_output_shelf_voltage
            idx = jobSetupInfoList[8].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[8].value = s1.ToString();
            jobSetupInfoList[8].value2 = s1.ToString();

            // minimum_nominal_scale
            idx = jobSetupInfoList[9].file_idx;
            // Back to unsigned display for this entry and the three after it, so 65535 stays
            // "65535".
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[9].value = value.ToString();
            jobSetupInfoList[9].value2 = value.ToString();

            // maximum_nominal_scale
            idx = jobSetupInfoList[10].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[10].value = value.ToString();
            jobSetupInfoList[10].value2 = value.ToString();

            // minimum_noc
            idx = jobSetupInfoList[11].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[11].value = value.ToString();
            jobSetupInfoList[11].value2 = value.ToString();

            // maximum_noc 
            idx = jobSetupInfoList[12].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[12].value = value.ToString();
            jobSetupInfoList[12].value2 = value.ToString();

            // minimum_cv
            idx = jobSetupInfoList[13].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[13].value = s1.ToString();
            jobSetupInfoList[13].value2 = s1.ToString();

            // maximum_cv
            idx = jobSetupInfoList[14].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[14].value = s1.ToString();
            jobSetupInfoList[14].value2 = s1.ToString();

            // minimum_cv_settling_limit
            idx = jobSetupInfoList[15].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[15].value = s1.ToString();
            jobSetupInfoList[15].value2 = s1.ToString();

            // maximum_cv_settling_limit
            idx = jobSetupInfoList[16].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[16].value = s1.ToString();
            jobSetupInfoList[16].value2 = s1.ToString();

            // minimum_cv_settling_wait
            idx = jobSetupInfoList[17].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[17].value = value.ToString();
            jobSetupInfoList[17].value2 = value.ToString();

            // maximum_cv_settling_wait
            idx = jobSetupInfoList[18].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[18].value = value.ToString();
            jobSetupInfoList[18].value2 = value.ToString();

            // cv_settling_adjustment
            idx = jobSetupInfoList[19].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[19].value = value.ToString();
            jobSetupInfoList[19].value2 = value.ToString();

            // minimum_mpd_current_limit 
            idx = jobSetupInfoList[20].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[20].value = value.ToString();
            jobSetupInfoList[20].value2 = value.ToString();

            // maximum_mpd_current_limit 
            idx = jobSetupInfoList[21].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            // Entry 21 is signed while entry 20 above it is unsigned, so the same raw word can
            // display differently in the two. Signedness is chosen per entry, not per min/max
            // pair.
            s1 = (short)value;
            jobSetupInfoList[21].value = s1.ToString();
            jobSetupInfoList[21].value2 = s1.ToString();

            // minimum_data_rate
            idx = jobSetupInfoList[22].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[22].value = s1.ToString();
            jobSetupInfoList[22].value2 = s1.ToString();

            // maximum_data_rate
            idx = jobSetupInfoList[23].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[23].value = s1.ToString();
            jobSetupInfoList[23].value2 = s1.ToString();

            // minimum_boost_timer         
            idx = jobSetupInfoList[24].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[24].value = s1.ToString();
            jobSetupInfoList[24].value2 = s1.ToString();
            // maximum_boost_timer         
            idx = jobSetupInfoList[25].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            // Entry 25 is displayed unsigned, although entry 24 before it is signed.
            jobSetupInfoList[25].value = value.ToString();
            jobSetupInfoList[25].value2 = value.ToString();

            // minimum_eco_time
            idx = jobSetupInfoList[26].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[26].value = value.ToString();
            jobSetupInfoList[26].value2 = value.ToString();

            // maximum_eco_time
            idx = jobSetupInfoList[27].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[27].value = value.ToString();
            jobSetupInfoList[27].value2 = value.ToString();

            // minimum_float_voltage
            idx = jobSetupInfoList[28].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[28].value = s1.ToString();
            jobSetupInfoList[28].value2 = s1.ToString();

            // maximum_float_voltage
            idx = jobSetupInfoList[29].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[29].value = s1.ToString();
            jobSetupInfoList[29].value2 = s1.ToString();

            // minimum_temp_compensation
            idx = jobSetupInfoList[30].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[30].value = s1.ToString();
            jobSetupInfoList[30].value2 = s1.ToString();

            // maximum_temp_compensation 
            idx = jobSetupInfoList[31].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[31].value = s1.ToString();
            jobSetupInfoList[31].value2 = s1.ToString();

            // ccl_hysteresis
            idx = jobSetupInfoList[32].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[32].value = value.ToString();
            jobSetupInfoList[32].value2 = value.ToString();

            // ccl_ramp_up_rate
            idx = jobSetupInfoList[33].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[33].value = value.ToString();
            jobSetupInfoList[33].value2 = value.ToString();

            // ccl_ramp_down_rate                 
            idx = jobSetupInfoList[34].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[34].value = value.ToString();
            jobSetupInfoList[34].value2 = value.ToString();

            // eco_mode_nominal_scale                   
            idx = jobSetupInfoList[35].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[35].value = value.ToString();
            jobSetupInfoList[35].value2 = value.ToString();

            // float_voltage_adjustment                 
            idx = jobSetupInfoList[36].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[36].value = s1.ToString();
            jobSetupInfoList[36].value2 = s1.ToString();
            // mpd_minimum_current_limit_adjustment     
            idx = jobSetupInfoList[37].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[37].value = s1.ToString();
            jobSetupInfoList[37].value2 = s1.ToString();
            // mpd_current_range                        
            idx = jobSetupInfoList[38].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[38].value = s1.ToString();
            jobSetupInfoList[38].value2 = s1.ToString();
            // mpd_power_limit                          
            idx = jobSetupInfoList[39].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[39].value = s1.ToString();
            jobSetupInfoList[39].value2 = s1.ToString();


            // charger_type                             
            idx = jobSetupInfoList[40].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[40].value = value.ToString();
            jobSetupInfoList[40].value2 = value.ToString();

            // oscillation_test                         
            idx = jobSetupInfoList[41].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[41].value = value.ToString();
            jobSetupInfoList[41].value2 = value.ToString();

            // steady_state_module_count                
            idx = jobSetupInfoList[42].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[42].value = value.ToString();
            jobSetupInfoList[42].value2 = value.ToString();

            // humidity_correction                      
            idx = jobSetupInfoList[43].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[43].value = value.ToString();
            jobSetupInfoList[43].value2 = value.ToString();

            // low_voltage_elimination                  
            idx = jobSetupInfoList[44].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[44].value = s1.ToString();
            jobSetupInfoList[44].value2 = s1.ToString();

            // minimum_calculated_mpd_limit             
            idx = jobSetupInfoList[45].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[45].value = s1.ToString();
            jobSetupInfoList[45].value2 = s1.ToString();

            // minimum_system_power_limit               
            idx = jobSetupInfoList[46].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[46].value = s1.ToString();
            jobSetupInfoList[46].value2 = s1.ToString();

            // cv_droop_adjustment                      
            idx = jobSetupInfoList[47].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[47].value = s1.ToString();
            jobSetupInfoList[47].value2 = s1.ToString();

            // constant_voltage_setpoint                
            idx = jobSetupInfoList[48].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[48].value = value.ToString();
            jobSetupInfoList[48].value2 = value.ToString();

            // temp_comp_center  człydd.dd                   
            idx = jobSetupInfoList[49].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[49].value = value.ToString();
            jobSetupInfoList[49].value2 = value.ToString();

            // derating_temp_compensation               
            idx = jobSetupInfoList[50].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[50].value = value.ToString();
            jobSetupInfoList[50].value2 = value.ToString();

            // eco_mode_temp_comp_center  ddd           
            idx = jobSetupInfoList[51].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[51].value = value.ToString();
            jobSetupInfoList[51].value2 = value.ToString();

            // eco_mode_temp_comp                       
            idx = jobSetupInfoList[52].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[52].value = s1.ToString();
            jobSetupInfoList[52].value2 = s1.ToString();

            // derating_threshold_fail_safe  człyrated_output_nominal * 10           
            idx = jobSetupInfoList[53].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[53].value = s1.ToString();
            jobSetupInfoList[53].value2 = s1.ToString();

            // derating_threshold  człyrated_output_nominal * 10           
            idx = jobSetupInfoList[54].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[54].value = s1.ToString();
            jobSetupInfoList[54].value2 = s1.ToString();

            // mpd_current_limit_derating_slope         
            idx = jobSetupInfoList[55].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[55].value = s1.ToString();
            jobSetupInfoList[55].value2 = s1.ToString();

            // power_limit_derating_slope               
            idx = jobSetupInfoList[56].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[56].value = value.ToString();
            jobSetupInfoList[56].value2 = value.ToString();

            // minimum_fail_safe_adjustment             
            idx = jobSetupInfoList[57].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[57].value = value.ToString();
            jobSetupInfoList[57].value2 = value.ToString();

            // maximum_fail_safe_adjustment             
            idx = jobSetupInfoList[58].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[58].value = value.ToString();
            jobSetupInfoList[58].value2 = value.ToString();

            // minimum_boost_time                       
            idx = jobSetupInfoList[59].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[59].value = value.ToString();
            jobSetupInfoList[59].value2 = value.ToString();

            // maximum_boost_time                       
            idx = jobSetupInfoList[60].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            // Entry 60 is signed, although entry 59 before it is unsigned.
            s1 = (short)value;
            jobSetupInfoList[60].value = s1.ToString();
            jobSetupInfoList[60].value2 = s1.ToString();

            // main_supply_voltage                      
            idx = jobSetupInfoList[61].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[61].value = s1.ToString();
            jobSetupInfoList[61].value2 = s1.ToString();

            // maximum_voltage_limit_alarm              
            idx = jobSetupInfoList[62].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[62].value = s1.ToString();
            jobSetupInfoList[62].value2 = s1.ToString();

            // noc_average_filter_count                 
            idx = jobSetupInfoList[63].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            s1 = (short)value;
            jobSetupInfoList[63].value = s1.ToString();
            jobSetupInfoList[63].value2 = s1.ToString();

            // max_scale                                
            idx = jobSetupInfoList[64].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[64].value = value.ToString();
            jobSetupInfoList[64].value2 = value.ToString();

            // format_zz
            idx = jobSetupInfoList[65].file_idx;
            // Copies exactly 16 bytes starting at file_idx, so rs must hold at least file_idx + 16
            // bytes. No endian step is applied to this text field.
            Array.Copy(rs, idx, bval, 0, 16);
            // UTF8.GetString decodes all 16 bytes and does not stop at a zero byte, so any padding
            // bytes end up inside the string. A multi-byte character cut off at byte 16 decodes as
            // a replacement character.
            jobSetupInfoList[65].value = System.Text.Encoding.UTF8.GetString(bval);
            jobSetupInfoList[65].value2 = System.Text.Encoding.UTF8.GetString(bval);

            // minimum_format_limit                     
            idx = jobSetupInfoList[66].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[66].value = value.ToString();
            jobSetupInfoList[66].value2 = value.ToString();

            // startup_fault_checking                   
            idx = jobSetupInfoList[67].file_idx;
            // Single-byte field: the byte at file_idx is widened to ushort with no endian step,
            // giving 0 to 255. Entries 67 to 69 and 75 to 79 are read this way and need only
            // file_idx + 1 bytes in rs.
            value = rs[idx];
            jobSetupInfoList[67].value = value.ToString();
            jobSetupInfoList[67].value2 = value.ToString();

            // ltvd_start_measure_time
            idx = jobSetupInfoList[68].file_idx;
            value = rs[idx];
            jobSetupInfoList[68].value = value.ToString();
            jobSetupInfoList[68].value2 = value.ToString();

            // HVSD_restart_time
            idx = jobSetupInfoList[69].file_idx;
            value = rs[idx];
            jobSetupInfoList[69].value = value.ToString();
            jobSetupInfoList[69].value2 = value.ToString();

            // minimum_current_window                   
            idx = jobSetupInfoList[70].file_idx;
            // Returns to two-byte words for entries 70 to 74, after the single-byte fields above.
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[70].value = value.ToString();
            jobSetupInfoList[70].value2 = value.ToString();

            // maximum_current_window                   
            idx = jobSetupInfoList[71].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[71].value = value.ToString();
            jobSetupInfoList[71].value2 = value.ToString();

            // minimum_ascending_voltage                
            idx = jobSetupInfoList[72].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[72].value = value.ToString();
            jobSetupInfoList[72].value2 = value.ToString();

            // maximum_ascending_voltage
            idx = jobSetupInfoList[73].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[73].value = value.ToString();
            jobSetupInfoList[73].value2 = value.ToString();

            // ltvd_input_current_limit                 
            idx = jobSetupInfoList[74].file_idx;
            value = GARSAREX.Functions.conv_endian(BitConverter.ToUInt16(rs, idx));
            jobSetupInfoList[74].value = value.ToString();
            jobSetupInfoList[74].value2 = value.ToString();

            // ltvd_low_voltage_not_fallen
            idx = jobSetupInfoList[75].file_idx;
            // From here to the end, every entry is a single byte.
            value = rs[idx];
            jobSetupInfoList[75].value = value.ToString();
            jobSetupInfoList[75].value2 = value.ToString();

            // current_mode                             
            idx = jobSetupInfoList[76].file_idx;
            value = rs[idx];
            jobSetupInfoList[76].value = value.ToString();
            jobSetupInfoList[76].value2 = value.ToString();

            // rf_mode                                  
            idx = jobSetupInfoList[77].file_idx;
            value = rs[idx];
            jobSetupInfoList[77].value = value.ToString();
            jobSetupInfoList[77].value2 = value.ToString();

            // insufficient_power_operation             
            idx = jobSetupInfoList[78].file_idx;
            value = rs[idx];
            jobSetupInfoList[78].value = value.ToString();
            jobSetupInfoList[78].value2 = value.ToString();

            // change_output_voltage                    
            idx = jobSetupInfoList[79].file_idx;
            // Entry 79 is the last, and ClearJobDisplayData's loop bound of 80 matches this count.
            value = rs[idx];
            jobSetupInfoList[79].value = value.ToString();
            jobSetupInfoList[79].value2 = value.ToString();

        }


        /// <summary>
        /// Set the ANYBUS Display Data entries to null. This is in response to an
        /// GARSAREX override action so that the user would know a change was made.
        /// </summary>
        public void ClearJobDisplayData()
        {
            // The bound 80 covers entries 0 to 79, the same entries SetJobDisplayData writes.
            // jobSetupInfoList must hold at least 80 entries.
            for (int idx = 0; idx < 80; idx++)
            {
                // The chained assignment stores null in value, then the same null in
                // display_value. value2 is not touched, so it still holds the last decoded text.
                jobSetupInfoList[idx].display_value = jobSetupInfoList[idx].value = null;
            }
        }




        /// <summary>
        /// This method will read all of the configurable USER LIMIT register Item names
        /// and values from Anybus and populate the userLimitItems array. The read is done
        /// on a block of 250 register Items at a time.
        /// </summary>
        /// <param name="anybusArcLinkAddress">
        /// The ARCLINK address of the Anybus.
        /// </param>
        public void GetUserLimits(int anybusArcLinkAddress)
        {

            // ANYBUS Macro commands that fetch occur in blocks of up to 250 requested
            // item values at a time. To retrieve all 1000 of the
            // requested the UserLimits category, a macro command is not sufficient to
            // retrieve all of the data. Therefore, the GetUserLimits routine will access the
            // Anybus by 4 blocks of 250 names and values in each block.

            byte[] sendData = new byte[3];

            // Zero-based index of the first userLimitItems row in the current block. It advances
            // by 250 per block, so block i covers rows 250*i to 250*i+249.
            int userLimitItemBlockOffset = 0;
            // Four blocks of 250 give the 1000 rows that SetupUserLimitsGrid creates.
            for (int i = 0; i < 4; i++)
            {
                ushort r2; // value of name block offset for this cycle

                // r2 is the one-based number of the block's first item (1, 251, 501 or 751), which
                // is always userLimitItemBlockOffset + 1.
                switch (i)
                {
                    case 0:
                        r2 = 1;
                        break;

                    case 1:
                        r2 = 251;
                        break;

                    case 2:
                        r2 = 501;
                        break;

                    // default covers i == 3, the only value left under the loop bound.
                    default:
                        r2 = 751;
                        break;
                }

                // The start number is sent high byte first. For 251 (0x00FB), sendData becomes
                // 0x00, 0xFB, then the count.
                sendData[0] = (byte)((r2 & 0xFF00) >> 8);
                sendData[1] = (byte)(r2 & 0x00FF);
                // The count byte is set once per block. It stays in place when the per-item
                // requests below rewrite only the first two bytes.
                sendData[2] = 250;  // number of items to access

                // Action 519 returns one status byte per item of the block. Both this call and the
                // rs[j] reads below are outside the try, so a failure here, or a reply shorter
                // than 250 bytes, ends the method with earlier rows already filled.
                byte[] rs =  GARSAREXHelper.BLConnection.Action(anybusArcLinkAddress, 519, sendData);
                for (int j = 0; j < 250; j++)
                {
                    // A status byte of 1 skips the item and leaves its sub items unchanged;
                    // straight after SetupUserLimitsGrid, they are empty strings.
                    if (rs[j] == 1)
                        continue;
                    // One-based item number for this row. In the second block (offset 250), j = 4
                    // gives 255, matching the "255" that SetupUserLimitsGrid wrote into sub item 0
                    // of row 254.
                    r2 = (ushort)(j + userLimitItemBlockOffset + 1);
                    // Reuses sendData, so the per-item request is the two item-number bytes
                    // followed by the count byte 250 left over from the block request.
                    sendData[0] = (byte)((r2 & 0xFF00) >> 8);
                    sendData[1] = (byte)(r2 & 0x00FF);

                    string formattedValue = string.Empty;

                    // Any exception from the per-item request or from decoding its reply is
                    // swallowed, so one bad item does not stop the loop. Sub items written before
                    // the failure remain, and the later ones keep their previous text. A row that
                    // SetupUserLimitsGrid never created also lands here.
                    try
                    {
                        // The reply must hold at least 10 bytes or the indexing below throws into
                        // the catch. It is read as big-endian words at bytes 0-1, 2-3, 6-7 and
                        // 8-9, with a flag byte at 4; byte 5 is not read.
                        byte[] rs2 = GARSAREXHelper.BLConnection.Action(anybusArcLinkAddress, 526, sendData);
                        byte rs2_4 = rs2[4];


                        // Bit 0 of the flag byte decides whether the word in bytes 0-1 is shown in
                        // sub item 1; otherwise the cell gets "-".
                        if ((rs2_4 & 0x01) > 0)
                        {
                            // High byte first: rs2[0] = 0x01 and rs2[1] = 0x2C give 1*256 + 44 =
                            // 300. r2 now holds the decoded value, not the item number.
                            r2 = (ushort)(rs2[1] + (rs2[0] << 8));
                            formattedValue = r2.ToString();
                            userLimitItems[j + userLimitItemBlockOffset].SubItems[1] = formattedValue;
                        }
                        else
                        {
                            userLimitItems[j + userLimitItemBlockOffset].SubItems[1] = "-";
                        }

                        // Bit 1 does the same for the word in bytes 2-3 and sub item 2. The two
                        // bits are independent, so a flag byte of 2 shows "-" in sub item 1 and a
                        // number in sub item 2.
                        if ((rs2_4 & 0x02) > 0)
                        {
                            r2 = (ushort)(rs2[3] + (rs2[2] << 8));
                            formattedValue = r2.ToString();
                            userLimitItems[j + userLimitItemBlockOffset].SubItems[2] = formattedValue;
                        }
                        else
                        {
                            userLimitItems[j + userLimitItemBlockOffset].SubItems[2] = "-";
                        }

                        // Sub items 3 and 4 are written every time, with no flag check.
                        r2 = (ushort)(rs2[7] + (rs2[6] << 8));
                        formattedValue = r2.ToString();
                        userLimitItems[j + userLimitItemBlockOffset].SubItems[3] = formattedValue;

                        r2 = (ushort)(rs2[9] + (rs2[8] << 8));
                        formattedValue = r2.ToString();
                        userLimitItems[j + userLimitItemBlockOffset].SubItems[4] = formattedValue;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Keeps the row offset in step with the next block's start number in r2.
                userLimitItemBlockOffset += 250;
            }
        }// GetUserLimits()


        /// <summary>
        /// Creates the 1000 USER LIMIT grid rows with 5 empty sub items each, numbers
        /// the first sub item and shades every other row.
        /// </summary>
        /// <returns>The initialized userLimitItems array.</returns>
        public UserLimitItems[] SetupUserLimitsGrid()
        {
            // Writes into the existing userLimitItems array, which must already have at least 1000
            // slots. Each slot gets a fresh object, so anything GetUserLimits filled earlier is
            // discarded.
            for (int row = 0; row < 1000; row++)
            {
                // Five sub items: 0 holds the row number, and 1 to 4 hold the values that
                // GetUserLimits fills.
                userLimitItems[row] = new UserLimitItems(5);
                int col = 0;
                for (; col < 5; col++)
                {
                    userLimitItems[row].SubItems[col] = string.Empty;
                    // Even rows (0, 2, 4, ...) get the shading on all five cells. Odd rows keep
                    // whatever BackColor the UserLimitItems constructor gives them.
                    if (row % 2 == 0)
                    {
                        // The colour is stored as this literal text, not as a Color object.
                        userLimitItems[row].BackColor[col] = "Color.FromArgb(0xeaeaea)";
                    }
                }
                // col is reused to hold the one-based row number: row 0 is labelled "1" and row
                // 999 "1000". This is the same numbering GetUserLimits sends as item numbers.
                col = row + 1;
                userLimitItems[row].SubItems[0] = col.ToString();
            }
            // Returns the field array itself, the same one GetUserLimits later fills, not a copy.
            return userLimitItems;
        }

    }// class AnyBusClass

}// namespace PowerWaveManager.BusinessLogic
