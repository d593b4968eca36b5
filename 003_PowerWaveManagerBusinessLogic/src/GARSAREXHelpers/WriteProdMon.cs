/*
 * Writes production-monitoring settings, forwarding the object id and one value to a typed write
 * on the shared GARSAREXHelper.BLConnection. The port and history format use WriteByteAttribute,
 * the alarm-reset and MQTT flags use WriteBooleanAttribute, and the required-limits configuration
 * is a 16-bit WriteShortAttribute.
 */
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    public static class WriteProdMon
    {
        public static void SetCommPortUsing(int objectId, byte selection)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId, 
                Attributes.ProductionMonitoring.COMM_PORT_USING_RW, selection);
        }

        public static void SetWeldHistoryFormat(int objectId, byte format)
        {
            GARSAREXHelper.BLConnection.WriteByteAttribute(objectId,
                Attributes.ProductionMonitoring.WELD_HISTORY_FORMAT_RW, format);
        }

        /// <summary>
        /// Unlike WriteGeneral.SetReset, the caller chooses the value written here.
        /// </summary>
        public static void SetAlarmReset(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.ProductionMonitoring.ALARM_RESET_RW, value);
        }

        public static void SetMQTTEnable(int objectId, bool value)
        {
            GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId,
                Attributes.ProductionMonitoring.MQTT_ENABLE_RW, value);
        }

        public static void SetRequiredLimitsConfig(int objectID, ushort value)
        {
            GARSAREXHelper.BLConnection.WriteShortAttribute(objectID,
                Attributes.ProductionMonitoring.REQUIRED_LIMITS_CONFIG_RW, value);
        }
    }
}
