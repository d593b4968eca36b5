// Stand-in for the GARSAREX library: the ArcObject attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum ArcObject
    {
        ACTUAL_AMPS,
        ACTUAL_VOLTS,
        ACTUAL_WIRE_FEED_SPEED,
        ARC_NUMBER_MSG,
        ARC_STATUS,
        COLD_INCH_FORWARD,
        COLD_INCH_SPEED,
        COLD_REVERSE,
        Current_Weld_Mode_Valid_Values_Current,
        ExtMasterObjNbr,
        ExtPhaseGenIpAddr,
        ExtPhaseNbr,
        ExtSlaveIpAddr1,
        FaultsLatch,
        GTAW_OFFSET,
        OUTPUT_ENABLE,
        ProcessAdjust1,
        ProcessAdjust2,
        ProcessAdjust3,
        ProcessAdjust4,
        REFERENCE_PHASE_MSG,
        SET_WIRE_FEED_SPEED,
        TRIM,
        TorchTrim,
        WAVE_CONTROL_1,
        WAVE_CONTROL_2,
        WAVE_CONTROL_3,
        WAVE_CONTROL_4,
        WELD_MODE,
        Weld_Mode_Checksum,
        WireFeedSpeed,
        WorksetDataInvalid,
    }
}
