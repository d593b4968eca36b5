/*
 * Reads weld sequencer attributes through the shared GARSAREXHelper.BLConnection, one live read
 * per call with errors reaching the caller. The exception is GetFgenVersion, which logs any
 * failure and returns an empty string. Group trigger and schedule select ids are computed from the
 * group number, and the user checksum reader applies a weld controller attribute member to the
 * object id passed in.
 */
using System;
using NLog;

using Att = GARSAREX.ArcLink.Attributes;


namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadWeldSequencer
    {         
        public static ushort GetWeldSeqControlledStatus(int objectid)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectid, Att.WeldSequencer.GetWeldSeqControlledStatus);
        }

        
        public static byte GetWeldSequencerState(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldSequencer.GetWeldSequencerState);
        }

        
        public static byte GetWeldSequencerPreviousState(int objectId)
        {
           return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Att.WeldSequencer.GetWeldSequencerPreviousState);
        }
        
        
        public static ushort GetWelsSequencerExitCondition(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldSequencer.GetWelsSequencerExitCondition);
        }


        public static string GetFgenVersion(int objectId)
        {
            try
            {
                return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Att.WeldSequencer.GetSetFgenVersion);
            }
            catch (Exception ex)
            {
                logger.Warn(ex);
                return string.Empty;
            }
        }

        public static ushort GetUISleepTimeout(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldSequencer.GetUISleepTimeout);
        }

        public static ushort GetSystemHibernationTimeout(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldSequencer.GetSystemHibernationTimeout);
        }

        public static bool GetSystemHibernationTimerEnable(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, Att.WeldSequencer.GetSystemHibernationTimerEnable);
        }

        public static uint GetWeldSetUserCheckSum(int objectId)
        {
            // Uses the WeldController attribute member, not a WeldSequencer one, on whatever
            // object id is given.
            return GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Att.WeldController.GetWeldSetUserChecksum);
        }


        /// <summary>
        /// The attribute id is 512 plus group, so group 2 reads 514. Group 4 would reach 516, the
        /// id GetGroupScheduleSelect uses for group 0.
        /// </summary>
        public static bool GetGroupTrigger(int objectId, int group)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, 512 + group);
        }

        /// <summary>
        /// The attribute id is 516 plus group, so group 1 reads 517.
        /// </summary>
        public static bool GetGroupScheduleSelect(int objectId, int group)
        {
            return GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId, 516 + group);
        }

        public static ushort GetWeldMode(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Att.WeldSequencer.GetWeldMode);
        }

        /// <summary>
        /// Used only by GetFgenVersion.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
