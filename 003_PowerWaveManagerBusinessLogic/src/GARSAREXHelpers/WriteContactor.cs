/*
 * Writes the selected process number to a contactor-controller object as a 16-bit value through
 * the shared BLConnection.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteContactor
    {
        public static void SetSelectedProcess(int objectId, ushort value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId, Attributes.ContactorController.Contactor_SELECTED_PROCESS_NUMBER_RW,
                value);
        }
    }
}
