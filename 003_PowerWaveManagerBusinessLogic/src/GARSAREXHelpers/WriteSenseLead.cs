/*
 * Writes two voltage-sense flags, connection and location, as booleans to the given object through
 * the shared BLConnection, one attribute per call.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteSenseLead
    {
        public static void SetVoltageSenseConnection(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.SenseLead.VOLTAGE_SENSE_CONNECTION_RW, value);
        }

        public static void SetVoltageSenseLocation(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.SenseLead.VOLTAGE_SENSE_LOCATION_RW, value);
        }
    }
}
