/*
 * Writes Anybus settings to a device object. Each method forwards the caller's object id and one
 * value to a typed write on the shared GARSAREXHelper.BLConnection, with no checks, conversion or
 * state of its own. Byte parameters go to WriteByteAttribute and bool parameters go to
 * WriteBooleanAttribute, so the write type is fixed by which method is called.
 */
using GARSAREX.ArcLink;
using NLog;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteAnyBus
    {
        /// <summary>
        /// The WFS adjustment is split into separate high and low attributes, each set by its own
        /// call. Setting both takes two writes, and nothing here pairs or orders them.
        /// </summary>
        public static void WriteWFSUserAdjHigh(int objectId, byte mybyte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Anybus.AB_USER_WFS_ADJ_HIGH_RW, mybyte);
        }

        public static void WriteWFSUserAdjLow(int objectId, byte mybyte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Anybus.AB_USER_WFS_ADJ_LOW_RW, mybyte);
        }

        /// <summary>
        /// The output-volts adjustment uses the same high/low split as the WFS pair above.
        /// </summary>
        public static void WriteVoltsUserAdjHigh(int objectId, byte mybyte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Anybus.AB_USER_OUT_VOLTS_ADJ_HIGH_RW, mybyte);
        }

        public static void WriteVoltsUserAdjLow(int objectId, byte mybyte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.Anybus.AB_USER_OUT_VOLTS_ADJ_LOW_RW, mybyte);
        }

        public static void WriteWireStickCheckEnabled(int objectId, bool myBool)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Anybus.AB_WIRE_STICK_CHECK_ENABLED_RW,
                myBool);
        }

        public static void WritePMProfileWriteEnabled(int objectId, bool myBool)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Anybus.AB_PM_PROFILE_WRITE_ENABLED_RW,
                myBool);
        }

        /// <summary>
        /// Writes the AB_PM_AUTO_SELECT_ENABLED attribute with the caller's flag.
        /// </summary>
        public static void WriteSetPMProfileFromIO(int objectId, bool myBool)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Anybus.AB_PM_AUTO_SELECT_ENABLED,
                myBool);
        }

        public static void WriteEnableBurnBackOnFault(int objectId, bool myBool)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, Attributes.Anybus.AB_BURN_BACK_ON_FAULT, myBool);
        }

        public static void WriteWireFeedSpeedFeedbackUnits(int objectId, byte myByte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, 
                Attributes.Anybus.AB_FEEDBK_FEEDSPD_UNITS, myByte);
        }

        /// <summary>
        /// The three trace setters write AB_AB_TRACE_L, AB_AB_TRACE_F and AB_AB_TRACE_M
        /// respectively, passing the byte through unchanged.
        /// </summary>
        public static void WriteTraceLogging(int objectId, byte myByte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Attributes.Anybus.AB_AB_TRACE_L, myByte);
        }

        public static void WriteTraceFilter(int objectId, byte myByte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Attributes.Anybus.AB_AB_TRACE_F, myByte);
        }

        public static void WriteTraceEnable(int objectId, byte myByte)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, Attributes.Anybus.AB_AB_TRACE_M, myByte);
        }
    }
}
