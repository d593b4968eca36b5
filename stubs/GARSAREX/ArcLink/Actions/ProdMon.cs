// Stand-in for the GARSAREX library: the ProdMon actions of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Actions
{
    public enum ProdMon
    {
        GetNewWeld,
        GetProfileLimits,
        GetProfileLimitsOldRevision,
        HistoryRecord,
        HistoryRecordV2,
        HistoryRecordV3,
        SaasServerName,
        SetProfileLimits,
        SetProfileLimitsOldRevision,
        Write_SerialNo_With_Type,
        MQTT_CA_SetFilePart,
        MQTT_Client_SetFilePart,
        MQTT_PK_SetFilePart,
        MQTT_DeleteFiles,
    }
}
