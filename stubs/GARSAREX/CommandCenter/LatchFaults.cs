// Stand-in for the GARSAREX library: the latched fault bits of a weld controller and of a wire
// drive, and why a weld sequencer left its last state. The names and numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum WeldContLatchFault
    {
        OverCurrent = 0x01,
        OverTemperature = 0x02,
        InputVoltageLow = 0x04,
        InputVoltageHigh = 0x08,
        ArcLinkTimeout = 0x10,
    }

    [System.Flags]
    public enum WireDriveLatchFault
    {
        MotorOverload = 0x01,
        MotorShortCircuit = 0x02,
        TachLoss = 0x04,
        FeedheadOverTemperature = 0x08,
    }

    public enum WeldSeqExitCondition
    {
        None,
        StateTimerExpired,
        TriggerReleased,
        ArcEstablished,
        ArcLost,
        Fault,
        RemoteStop,
    }

    /// <summary>Arc status values a weld controller reports (ARC_STATUS).</summary>
    public static class Status
    {
        public const ushort NotWelding = 0;
    }
}
