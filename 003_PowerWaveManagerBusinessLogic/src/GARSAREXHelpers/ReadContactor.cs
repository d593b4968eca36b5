/*
 * Reads both contactor states and the selected process of a feed head contactor controller object
 * through GARSAREXHelper.BLConnection. The selected process comes back as the raw 32-bit value,
 * and errors propagate.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadContactor
    {
        public static bool GetContactor1State(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.FeedHeadContactorController.Contactor1State);
        }

        public static bool GetContactor2State(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Attributes.FeedHeadContactorController.Contactor2State);
        }

        public static UInt32 GetSelectedProcess(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.FeedHeadContactorController.SelectedProcess);
        }
    }
}
