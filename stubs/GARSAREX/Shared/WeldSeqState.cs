// Stand-in for the GARSAREX library: the states of a machine's weld sequencer. The names are those
// the suite calls; the numbers are those Command Center gives the states (2 preflow, 3 strike,
// 4 starting, 5 upslope, 6 weld, 8 downslope, 9 crater, 10 burnback, 12 restrike); a state's bit
// in WeldSeqStateMask is 1 << state.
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
        WS_PREWELD = 1,
        PreflowRun = 2,
        Start = 3,
        Starting = 4,
        Upslope = 5,
        Weld = 6,
        WeldWeld = 6,
        WeldState = 6,
        Static = 6,
        GROUP_1 = 6,
        CutHold = 7,
        Downslope = 8,
        Crater = 9,
        Burnback = 10,
        Postflow = 11,
        Restrike = 12,
        Resetting = 13,
        FAULT = 14,
        Faulted = 14,
        SqrSequenceTimeout = 15,
        Any = 255,
    }
}
