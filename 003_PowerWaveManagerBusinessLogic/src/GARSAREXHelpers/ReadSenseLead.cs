/*
 * Reads two boolean sense-lead attributes of an object, the voltage sense connection and its
 * location, through the shared GARSAREXHelper.BLConnection, with no conversion or error handling.
 */
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadSenseLead
    {
        public static bool GetVoltageSenseConnection(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.SenseLead.VoltageSenseConnection);
        }

        public static bool GetVoltageSenseLocation(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.SenseLead.VOLTAGE_SENSE_LOCATION_RW);
        }
    }
}
