/*
 * Writes weld-controller settings, sending the caller's value to one WeldController attribute
 * through the shared GARSAREXHelper.BLConnection. Most methods are direct typed writes. The
 * Enable/Disable and TurnOn/TurnOff pairs write a fixed value. The three timeout setters first
 * read the attribute's decimal place count, then scale the seconds given before writing a 16-bit
 * value.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteWeldController
    {
        public static void SetEnableAutoDriveRollSelection(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                    Attributes.WeldController.WC_AUTO_DRIVE_ROLL_ENABLE_RW, value);
        }

        /// <summary>
        /// The byte is widened to uint and sent with a 32-bit WriteLongAttribute, so 3 is written
        /// as 3.
        /// </summary>
        public static void SetSystemTypeSelection(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, 
                Attributes.WeldController.WC_SYSTEM_TYPE_RO, 
                (uint)value);
        }

        /// <summary>
        /// The int is cast to byte, which keeps only the low 8 bits in an unchecked context. For
        /// example, 257 becomes 1 and -1 becomes 255.
        /// </summary>
        public static void SetSelectWeldSet(int objectId, int value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, 
                Attributes.WeldController.WC_SELECT_WELD_SET_RW, (byte)value);
        }
        
        /// <summary>
        /// Writes 0 to the timer reset attribute and takes no value from the caller.
        /// </summary>
        public static void ResetArcTime(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId,
                Attributes.WeldController.WC_WELD_TIMER_RESET_RW, 0);
        }

        public static void SetTrimInVolts(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_TRIM_SCALE_SWITCH_RW, value);
        }
        
        public static void SetWorkpointInAmps(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_WORKPOINT_SCALE_SWITCH_RW, value);
        }
        
        /// <summary>
        /// Writes AB_AUTO_DRIVE_ENABLE_RW, an attribute separate from the drive-roll flag set by
        /// SetEnableAutoDriveRollSelection.
        /// </summary>
        public static void SetEnableAutoDrive(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.AB_AUTO_DRIVE_ENABLE_RW, value);
        }
        
        public static void SetEnableTouchRetractStarting(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_TOUCH_RETRACT_STARTING_RW, value);
        }
        
        public static void SetEnableRetractRamping(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_ENABLE_RETRACT_RAMPING_RW, value);
        }
        
        public static void SetNoSmartFault(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_NO_SMART_FAULT_RW, value);
        }
        
        /// <summary>
        /// The amperage adjustment is one byte, so the parameter type limits it to 0..255.
        /// </summary>
        public static void SetCTWDAmperage(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.WeldController.WC_ADJUST_CTWD_AMPERAGE_RW, value);
        }
        
        /// <summary>
        /// Both SetWorkPoint overloads write the same attribute. The string form goes through
        /// WriteAttribute as text, and the ushort form goes through WriteShortAttribute as a raw
        /// 16-bit number, so which path runs depends on the argument type at the call site.
        /// </summary>
        public static void SetWorkPoint(int objectId, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId,
                Attributes.WeldController.WC_WORKPOINT_ADJUST_RW, value);
        }

        public static void SetWorkPoint(int objectId, ushort value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_WORKPOINT_ADJUST_RW, value);
        }

        public static void SetVoltageMatrixManualSel(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.WeldController.AB_VOLTAGE_MATRIX_MANUAL_SELECT_RW, value);
        }

        /// <summary>
        /// TurnOnOutput and TurnOffOutput write true and false to the same output-control
        /// attribute.
        /// </summary>
        public static void TurnOnOutput(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_OUTPUT_CONTROL_RW, true);
        }

        public static void TurnOffOutput(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_OUTPUT_CONTROL_RW, false);
        }

        /// <summary>
        /// Casting the int to ushort keeps the low 16 bits in an unchecked context, so 65536 is
        /// sent as 0 and -1 as 65535. WriteWeldSequencer.SetWeldMode uses the same cast on a
        /// sequencer attribute.
        /// </summary>
        public static void SetWeldMode(int objectId, int value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_WELD_MODE_RW, (ushort)value);
        }
        
        public static void SetAutoSenseLeadEnable(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_AUTO_SENSE_LEADS_ENABLE_RW, value);
        }

        /// <summary>
        /// The ratio goes straight to a 32-bit write with no decimal scaling, unlike the timeout
        /// setters below.
        /// </summary>
        public static void SetSavedFeedforwardRatio(int objectId, uint value)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId,
                Attributes.WeldController.WC_SAVED_FEEDFORWARD_RATIO_RW, value);
        }

        public static void SetSenseLeadLossConfig(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.WeldController.WC_SENSE_LEAD_LOSS_CONFIG_RW, value);
        }
        
        /// <summary>
        /// The two trimmer maximums are separate byte attributes, written one per call with no
        /// range check here.
        /// </summary>
        public static void SetTrimmerVFeedHigh(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.WeldController.AB_MAX_TRIM_IN_USERINPUT_RW, value);
        }
        
        public static void SetTrimmerIFeedHigh(int objectId, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.WeldController.AB_MAX_TRIM_I_FEED_HIGH_RW, value);
        }
        
        /// <summary>
        /// Voltage and current feedback adjustments are sent as text through WriteAttribute, so
        /// turning the string into a device value is left to that call.
        /// </summary>
        public static void SetVoltageFeedbackAdj(int objectId, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId,
                Attributes.WeldController.WC_USER_VOLTAGE_SCALE_ADJUST_RW, value);
        }

        public static void SetCurrentFeedbackAdj(int objectId, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId,
                Attributes.WeldController.WC_USER_CURRENT_SCALE_ADJUST_RW, value);
        }
        
        /// <summary>
        /// The AB1 and AB4 pot step counts are separate 16-bit attributes, each written by its own
        /// call.
        /// </summary>
        public static void SetSBDigitalPotAB1Saved(int objectId, ushort value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_DIGITAL_POT_STEPS_AB1_RW, value);
        }
        
        public static void SetSBDigitalPotAB4Saved(int objectId, ushort value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_DIGITAL_POT_STEPS_AB4_RW, value);
        }
        
        public static void SetFavoritesEnable(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_FAVORITES_ENABLE_RW, value);
        }
        
        /// <summary>
        /// The water-cooler on time is also sent as text, while the on/off control below is a
        /// boolean.
        /// </summary>
        public static void SetWaterCoolerOnTime(int objectId, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId,
                Attributes.WeldController.WC_WTR_CLR_ON_TIME_SEC_RW, value);
        }
        
        public static void SetWaterCoolerControl(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_WTR_CLR_SUPP_ON_OFF_RW, value);
        }
        
        /// <summary>
        /// Remote sense-lead compensation, forced negative polarity and hardware sense-lead
        /// selection are independent boolean writes. None of these setters reads or changes another
        /// attribute.
        /// </summary>
        public static void SetEnableRemoteSenseLeads(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_REMOTE_SENSE_LEAD_VOLT_COMP_RW, value);
        }
        
        public static void SetForceNegWeldPolarity(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_FORCE_NEG_POLARITY_RW, value);
        }
        
        public static void SetAutoHWSenseLeadSel(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_AUTO_HW_SENSE_LEAD_SEL_RW, value);
        }
       
        /// <summary>
        /// Reads the attribute's decimal place count and scales the seconds value to the device's
        /// integer form. With 1 decimal place, 2.5 becomes 25. The product is rounded, so 1.15 with 2
        /// places becomes 115, and results above 65535 wrap.
        /// </summary>
        public static void SetBurnbackTimeout(int objectId, double value)
        {
            // The decimal count is read through BLConnection on every call, so the same seconds
            // value scales differently if that count changes. A count outside the range of
            // powersOfTen throws before anything is written.
            var valueMagnitude=GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId,
                Attributes.WeldController.WC_BURNBACK_TIMEOUT_RW, false);
            
            // Math.Round rounds halves to even by default. For example, 2.25 seconds with 1
            // decimal place gives 22.5, which becomes 22, not 23.
            var tmpUShort =(ushort)System.Math.Round(value * GARSAREX.Functions.powersOfTen[valueMagnitude]);
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_BURNBACK_TIMEOUT_RW, tmpUShort);
        }

        /// <summary>
        /// The timer attributes are disable flags, so Enable writes false and Disable writes true.
        /// The touch-sense and arc-start timer pairs below follow the same pattern.
        /// </summary>
        public static void EnableBurnbackTimer(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_BURNBACK_TIMER_DIS_RW, false);
        }

        public static void DisableBurnbackTimer(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_BURNBACK_TIMER_DIS_RW, true);
        }

        /// <summary>
        /// Follows the same read, scale and write steps as SetBurnbackTimeout. For example, 0.5
        /// seconds with 2 decimal places is written as 50.
        /// </summary>
        public static void SetTouchSenseTimeout(int objectId, double value)
        {
            var valueMagnitude=GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId,
                Attributes.WeldController.WC_TOUCH_SNS_TIMEOUT_RW, false);
            
            var tmpUShort =(ushort)System.Math.Round(value * GARSAREX.Functions.powersOfTen[valueMagnitude]);
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_TOUCH_SNS_TIMEOUT_RW, tmpUShort);
        }

        public static void EnableTouchSenseTimer(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_TOUCH_SNS_TIMER_DIS_RW, false);
        }

        public static void DisableTouchSenseTimer(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_TOUCH_SNS_TIMER_DIS_RW, true);
        }

        public static void EnableArcStartTimer(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_ARC_START_TIMER_DIS_RW, false);
        }

        public static void DisableArcStartTimer(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.WC_ARC_START_TIMER_DIS_RW, true);
        }
        
        /// <summary>
        /// Same decimal scaling and rounding as the other timeout setters.
        /// </summary>
        public static void SetArcStartTimeout(int objectId, double value)
        {
            // The decimal read and the write use the same attribute id, so the scale always
            // matches the attribute being written.
            var valueMagnitude=GARSAREXHelper.BLConnection.ReadAttributeDecimal(objectId,
                Attributes.WeldController.WC_ARC_START_TIMEOUT_RW, false);
            
            var tmpUShort =(ushort)System.Math.Round(value * GARSAREX.Functions.powersOfTen[valueMagnitude]);
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldController.WC_ARC_START_TIMEOUT_RW, tmpUShort);
        }
        
        /// <summary>
        /// Unlike the timer flags above, this attribute is an enable flag: Enable writes true and
        /// Disable writes false.
        /// </summary>
        public static void EnableLowPowerDiagnostics(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.ENABLE_LOW_POWER_DIAGNOSTICS_RW, true);
        }

        public static void DisableLowPowerDiagnostics(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.WeldController.ENABLE_LOW_POWER_DIAGNOSTICS_RW, false);
        }

    }
}
