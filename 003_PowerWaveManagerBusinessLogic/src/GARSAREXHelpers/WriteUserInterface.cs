/*
 * Drives user-interface settings on a device through the shared BLConnection. Most methods are
 * single writes. The cold-inch and gas-purge starters first read the gear-ratio selection from a
 * wire-drive object, then use it to pick which feedhead code to write to the user-interface
 * object. StopFeedheadColdPurge writes Off to that same attribute, and the nested enum holds the
 * codes.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteUserInterface
    {
        /// <summary>
        /// Implicit numbering gives Off 0, Feedhead1ColdInch 1, Feedhead1GasPurge 2,
        /// Feedhead2ColdInch 3, Feedhead2GasPurge 4 and TIGGasPurge 5. Reordering the members
        /// changes the numbers written to the device.
        /// </summary>
        public enum UIColdInchPurge
        {
            Off = 0,
            Feedhead1ColdInch,
            Feedhead1GasPurge,
            Feedhead2ColdInch,
            Feedhead2GasPurge,
            TIGGasPurge,
        }

        public static void SetBluetoothLockout(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                GARSAREX.ArcLink.Attributes.PowerMeterUI.POWER_METER_BT_LOCKOUT_RW, value);
        }

        public static void SetSetupLED(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.UserInterface.UI_SETUP_LED_RW, value);
        }
        
        /// <summary>
        /// Writes true to trigger output 1 only and leaves output 2 alone. SetActiveFeedheadRight
        /// likewise writes only output 2.
        /// </summary>
        public static void SetActiveFeedheadLeft(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.UserInterface.UI_FEEDER_TRIGGER_OUTPUT_1, true);
        }
        
        public static void SetActiveFeedheadRight(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.UserInterface.UI_FEEDER_TRIGGER_OUTPUT_2, true);
        }
        
        public static void StartFeedheadColdInch(
            int wdObj, int uiObj)
        {
            // Only a gear byte of exactly 1 selects feedhead 1. For example, 1 sends code 1, while
            // 0, 2 or any other value sends code 3.
            var curGear = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj,
                GARSAREX.ArcLink.Attributes.WireDrive.GEAR_RATIO_SELECTION_RO);

            GARSAREXHelper.BLConnection.WriteLongAttribute(uiObj,
                Attributes.UserInterface.UI_COLD_INCH_GAS_PURGE_RW,
                curGear == 1 ? (uint) UIColdInchPurge.Feedhead1ColdInch : (uint) UIColdInchPurge.Feedhead2ColdInch);
        }

        public static void StartFeedheadGasPurge(
            int wdObj, int uiObj)
        {
            var curGear = GARSAREXHelper.BLConnection.ReadByteAttribute(wdObj,
                GARSAREX.ArcLink.Attributes.WireDrive.GEAR_RATIO_SELECTION_RO);

            // The same choice applies to gas purge: gear 1 sends code 2, and any other value sends
            // code 4.
            GARSAREXHelper.BLConnection.WriteLongAttribute(uiObj, 
                Attributes.UserInterface.UI_COLD_INCH_GAS_PURGE_RW,
                curGear == 1 ? (uint) UIColdInchPurge.Feedhead1GasPurge : (uint) UIColdInchPurge.Feedhead2GasPurge);
        }
        
        public static void StopFeedheadColdPurge(int uiObj)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(uiObj, 
                Attributes.UserInterface.UI_COLD_INCH_GAS_PURGE_RW, 
                (uint)UIColdInchPurge.Off);
        }

        public static void SetSelectedProcess(int uiObj, byte value)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(uiObj, 
                Attributes.UserInterface.UI_SELECTED_PROCESS_NUMBER_RW, value);
        }

        /// <summary>
        /// This pair writes true and false to one attribute, so an off call reverses an on call.
        /// </summary>
        public static void TurnOutputOnLeftFeederTrigger(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.UserInterface.UI_LEFT_FEEDER_TRIGGER_OUTPUT_RW, true);
        }

        public static void TurnOutputOffLeftFeederTrigger(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.UserInterface.UI_LEFT_FEEDER_TRIGGER_OUTPUT_RW, false);
        }

        public static void WriteGunStatus(int objectId, uint val)
        {
            GARSAREXHelper.BLConnection.WriteLongAttribute(objectId, 
                (int) GARSAREX.ArcLink.Attributes.UserInterface.UI_GUN_STATUS_RO,
                val);
        }
    }
}
