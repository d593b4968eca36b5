/*
 * Writes weld-sequencer settings through the shared BLConnection. The group setters compute the
 * attribute id by adding the group number to the group-A id. The ushort SetWorkPoint1 writes one
 * value together with a mask of sequence states, while the other methods are single typed writes.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteWeldSequencer
    {
        /// <summary>
        /// Makes three writes in a fixed order: sleep timeout, hibernate delay, then hibernate
        /// enable. Nothing is rolled back, so if a later write throws, the earlier ones stay
        /// written.
        /// </summary>
        public static void SetSleepHibernateSettings(int wsObj, SleepHibernateSettings settings)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(wsObj,
                Attributes.WeldSequencer.WS_USER_INACTIVITY_SLEEP_TIMEOUT_RW,
                settings.UISleepTimeout);
            GARSAREXHelper.BLConnection.WriteShortAttribute(wsObj,
                Attributes.WeldSequencer.WS_HIBERNATE_DELAY_RW,
                settings.HibernateTimeout);
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(wsObj,
                Attributes.WeldSequencer.WS_HIBERNATE_ENABLE_MASK_RW,
                settings.HibernateEnable);
        }

        
        public static void SetGroupTrigger(int objectId, int group, bool value)
        {
            // Group 0 writes WS_GROUPA_TRIGGER_RW itself, and group 1 writes the next id. The
            // group number is not checked here, so any int is simply added to the id.
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                (int)Attributes.WeldSequencer.WS_GROUPA_TRIGGER_RW + group,
                value);
        }
        
        public static void SetGroupScheduleSelect(int objectId, int group, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                (int)Attributes.WeldSequencer.WS_GROUPA_SCHEDULE_SELECT_RW + group,
                value);
        }
        
        public static void PutIntoHibernation(int objectId)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                (int)Attributes.WeldSequencer.WS_SLEEP_MODE_RW, true);
        }
        
        public static void SetWorkPoint1(int objectId, string value)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(objectId,
                (int)Attributes.WeldSequencer.WS_USER_WORKPOINT_1_RW, value);
        }
        
        public static void SetWorkPoint1(int objectId, ushort value)
        {
            // The five state flags are ORed into one mask, which is passed with the value to
            // WriteShortAttributeStateFanout. The string overload above and SetWorkPoint2 make
            // plain writes with no mask.
            var stateMaskWP1 =
                GARSAREX.ArcLink.WeldSeqStateMask.DEFAULT |
                GARSAREX.ArcLink.WeldSeqStateMask.PRE_FLOW |
                GARSAREX.ArcLink.WeldSeqStateMask.RUN_IN |
                GARSAREX.ArcLink.WeldSeqStateMask.WELD |
                GARSAREX.ArcLink.WeldSeqStateMask.BURN_BACK;
            
            GARSAREXHelper.BLConnection.WriteShortAttributeStateFanout(objectId,
                (int)Attributes.WeldSequencer.WS_USER_WORKPOINT_1_RW, value,
                stateMaskWP1);
        }
        
        public static void SetWorkPoint2(int objectId, ushort value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                (int)Attributes.WeldSequencer.WS_USER_WORKPOINT_2_RW, value);
        }
        
        public static void SetWeldMode(int objectId, int value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectId,
                Attributes.WeldSequencer.WS_WELD_MODE_RW, (ushort)value);
        }

    }
}
