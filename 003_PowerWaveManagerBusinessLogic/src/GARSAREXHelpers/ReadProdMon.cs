/*
 * Reads Production Monitoring attributes of an object, such as weld scores, revision,
 * communication port, lowest weld id, operator id and the required-limits configuration. Each
 * method makes one read through GARSAREXHelper.BLConnection with no error handling. Two methods
 * reshape their value: the weld id is cast to a signed int, and the operator string is trimmed.
 */
using System;
using System.Text;
using GARSAREX;
using GARSAREX.ArcLink;

// ReSharper disable once CheckNamespace
namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class ReadProdMon
    {
        public static ushort GetWeldScoreCurrent(int objectId) 
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.ProductionMonitoring.CurrentWeldScore);
        }

        public static ushort GetWeldScoreAverage(int objectId) 
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.ProductionMonitoring.AverageWeldScore);
        }

        public static ushort GetProdMonRev(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectId, Attributes.ProductionMonitoring.Revision);
        }

        public static byte GetCommPortUsing(int objectId)
        {
            return GARSAREXHelper.BLConnection.ReadByteAttribute(objectId, Attributes.ProductionMonitoring.CommPortUsing);
        }
        
        public static Int32 GetLowWeldID(int objectId)
        {
            // The explicit cast in the default unchecked context wraps values above int.MaxValue,
            // so 0xFFFFFFFF becomes -1.
            return (Int32)GARSAREXHelper.BLConnection.ReadLongAttribute(objectId, Attributes.ProductionMonitoring.LowWeldId);
        }

        /// <summary>
        /// Gets the operator's serial number or operator's ID.
        /// </summary>
        /// <param name="objectId">The Production Monitoring object id</param>
        public static string GetOperatorSerialNum(int objectId)
        {
            const int operatorId = 1089;

            //3.23.13 TTP 227062 if no RFID card is in use, you will get back 10 spaces, so strip them off.
            return GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, operatorId,
                                                WeldSeqState.Idle, Property.Value, Encoding.UTF8, false).Trim();
        }

        public static ushort GetRequiredLimitsConfig(int objectID)
        {
            return GARSAREXHelper.BLConnection.ReadShortAttribute(objectID, Attributes.ProductionMonitoring.ReqLimitConfig);
        }
    }
}
