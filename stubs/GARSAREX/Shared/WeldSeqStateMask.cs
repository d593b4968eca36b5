// Stand-in for the GARSAREX library: a set of weld sequencer states, one bit a state
// (bit n is WeldSeqState n). The names are those the suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum WeldSeqStateMask
    {
        None = 0,
        Idle = 1 << 0,
        DEFAULT = 1 << 0,
        Purge = 1 << 2,
        PRE_FLOW = 1 << 2,
        RUN_IN = 1 << 2,
        CutStart = 1 << 5,
        Weld = 1 << 6,
        WELD = 1 << 6,
        CutHold = 1 << 7,
        Crater = 1 << 9,
        BURN_BACK = 1 << 10,
        Wait = 1 << 12,
        Both = Weld | CutHold,
        WSS_ALL_STATES = 0xFFFF,
        BINARY_1111111111111111 = 0xFFFF,
    }
}
