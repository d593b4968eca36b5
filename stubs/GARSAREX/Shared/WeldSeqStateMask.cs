// Stand-in for the GARSAREX library: a set of weld sequence states, one bit a state (bit n for WeldSeqState n). The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum WeldSeqStateMask
    {
        None = 0,
        DEFAULT = 0x1,
        Idle = 0x1,
        Wait = 0x2,
        PRE_FLOW = 0x4,
        Purge = 0x8,
        RUN_IN = 0x10,
        CutStart = 0x20,
        WELD = 0x40,
        Weld = 0x40,
        Crater = 0x80,
        BURN_BACK = 0x100,
        CutHold = 0x200,
        Both = 0x41,
        WSS_ALL_STATES = 0xFFFF,
        BINARY_1111111111111111 = 0xFFFF,
    }
}
