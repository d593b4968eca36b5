// Stand-in for the GARSAREX library: the bits of a weld mode's descriptor. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum WeldModeDescriptor : uint
    {
        None = 0,
        Synergic = 0x1,
        HighFrequencyWithNoPot = 0x4,
        IsWeldTestMode = 0x80,
        Pulse180 = 0x10000,
        SineWave = 0x80000,
        Pulse180Extended = 0x1000000,
    }
}
