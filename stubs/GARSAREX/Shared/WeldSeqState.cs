// Stand-in for the GARSAREX library: the states of the weld sequence, whose attributes can hold one value per state. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum WeldSeqState
    {
        Idle = 0,
        None = 0,
        DEFAULT = 0,
        Static = 0,
        Start = 1,
        PreflowRun = 2,
        WS_PREWELD = 3,
        Weld = 4,
        WeldWeld = 4,
        Burnback = 5,
        Postflow = 6,
        Faulted = 7,
        FAULT = 7,
        NOT_FAULTED = 8,
        Resetting = 9,
        SqrInactive = 10,
        SqrSequenceTimeout = 11,
        sawReady = 12,
        WeldState = 13,
        GROUP_1 = 14,
        Reserved = 15,
        Any = 255,
    }
}
