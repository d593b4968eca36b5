// Stand-in for the GARSAREX library: the states of a machine's weld sequencer. The names are those
// the suite calls; the numbers are the stand-in's own (a state's bit in WeldSeqStateMask is 1 << state).
namespace GARSAREX.ArcLink
{
    public enum WeldSeqState
    {
        Idle = 0,
        None = 0,
        DEFAULT = 0,
        Reserved = 0,
        sawReady = 0,
        NOT_FAULTED = 0,
        SqrInactive = 0,
        PreflowRun = 1,
        WS_PREWELD = 1,
        RunIn = 2,
        Start = 3,
        Upslope = 4,
        CutStart = 5,
        Weld = 6,
        WeldWeld = 6,
        WeldState = 6,
        Static = 6,
        GROUP_1 = 6,
        CutHold = 7,
        Crater = 8,
        Downslope = 9,
        Burnback = 10,
        Postflow = 11,
        Wait = 12,
        Resetting = 13,
        FAULT = 14,
        Faulted = 14,
        SqrSequenceTimeout = 15,
        Any = 255,
    }
}
