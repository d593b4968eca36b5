// Stand-in for the GARSAREX library: the bits of a weld mode's descriptor. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    [System.Flags]
    public enum ModeDescriptors
    {
        None = 0,
        SynergicMode = 0x1,
        SynergicModeMask = 0x1,
    }
}
