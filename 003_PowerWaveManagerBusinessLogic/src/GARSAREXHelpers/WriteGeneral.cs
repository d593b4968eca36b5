/*
 * Writes general flags to a device object through the shared BLConnection. SetReset always writes
 * true to the reset attribute, while SetObjectIndicator writes the caller's value.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteGeneral
    {
        public static void SetReset(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.General.PM_SYSTEM_RESET_RW,true);
        }

        public static void SetObjectIndicator(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId, 
                Attributes.General.OBJECT_INDICATOR_ON_RW, value);
        }
    }
}
