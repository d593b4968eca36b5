// Stand-in for the GARSAREX library: the TravelCarriage attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum TravelCarriage
    {
        DATA_RANGE,
        ORIGIN,
        BaudRate,
        BusSpeed,
        CompareMask,
        CompareMaskTx,
        DNBaudRate,
        DNMACID,
        DNRttt1,
        DNState,
        DNTraceControl,
        DNTttt1,
        FirmwareRev,
        HardwareRev,
        MACID,
        MACState,
        MacID,
        MatchData,
        MatchDataTx,
        ObjectType,
        PolledIOData,
        ProductCode,
        ProtocolDefFuncsNVDev,
        ScansBetweenUpdates,
        ScansPerSecond,
        ScansSendHnd,
        TraceBufAddr,
        TraceBufSize,
        TraceBufStart,
        WeldDev11Supported,
        Travel_Speed,
        Desired_Travel_Speed,
        TRAVEL_SPEED = Desired_Travel_Speed,
    }
}
