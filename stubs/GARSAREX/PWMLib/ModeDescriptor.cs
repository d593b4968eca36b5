// Stand-in for the GARSAREX library: the bits of a weld mode's descriptor. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum ModeDescriptor
    {
        None = 0,
        Synergic = 0x1,
        WeldMode_GTAW_HighFrequencyWithNoPot = 0x4,
        TESTMODE = 0x80,
    }
}
